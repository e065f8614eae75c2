using System;
using System.Runtime.InteropServices;

namespace ClassList
{
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct ADIntFloatType2
    {
        [FieldOffset(0)]
        public double _IntFloatTypeFloat;
        [FieldOffset(0)]
        public ulong _IntFloatTypeInteger;
    }
    public enum AddNode
    {
        NodeAddressPresent, NodeAddressPresentOnCom1, NodeAddressPresentOnCom2,
        NodeAddressPresentOnCom3, NodeNamePresent, InvalidProtocol, MultiNodeNotValid, 
        NodeLimitExceed, MultiNodeNotValidForPrduct,
        None
    }
    public enum AddAlarmTag
    {
        TagAlreadyAssigned,AlarmPresnt,GroupPresent,
        None
    }
    public enum AddDefaultTagError
    {
        TagAddressAlareadyPresent,
        TagAlreadyPresent,
        InvalidePrefix,
        AddressOutOfRange,
        None
    }
    public enum DeleteScreenMessage
    {
        UsedInPowerOnTask, UsedInGotoScreenTask, UsedInAssociatedScreen,
        DataEntryObjectAssigned, None,UsedInAlarm
    }
    public enum DeleteTagMessage
    {
        UsedTag, SystemTag, UsedInDataLogger,UsedInLadder,UsedInAlarm, UsedInDataWindow,UsedInSerialDriver, None , UsedInDataLoggerExternal , UsedInFTP,UsedInNode,UsedInTimerElement,UsedInRecipe, UsedInDataLoggerQT
    }
    public enum DirtyFlagType { PROJECT, USER, BOTH, NONE }
    public enum AnimationID
    {
        ShowHide = 1 << 0,
        Blink = 1 << 1,
        Color = 1 << 2,
        MoveHorizontal = 1 << 3,
        MoveVertical = 1 << 4,
        StretchHorizontal = 1 << 5,
        StretchVertical = 1 << 6,
        Rotate = 1 << 7,
        Slider = 1 << 8,
        ShowValue = 1 << 9,
        EnterData = 1 << 10,
        Action = 1 << 11
    }
    public enum CommunicationType { USB, Serial ,Ethernet }
    public enum DataType { UNSIGNED, SIGNED, HEXADECIMAL, BCD, FLOAT, ASCII }
    public enum DataTypePrintingTags { UNSIGNED_INT, SIGNED_INT, HEX, BCD, FLOAT }
    public enum BorderType
    {
        NONE, SINGLE, DOUBLE
    }
    public enum BoolValues { NO, YES }
    public enum ClassIdentification
    {
        PROJECT_CLASS, TASK_CLASS, SCREEN_CLASS, SHAPE_CLASS, ALARM_CLASS, LOGGER_CLASS, LADDER_CLASS, LADDER_SHAPE_CLASS, KEYTASK_CLASS, KEYGLOBALTASK_CLASS, LOGGER_CLASS_EXTERNAL, FTP_CLASS, NODE_CLASS, TIMER_ELEMENT, RECIPE, LOGGER_CLASS_QT , DATAWINDOW, ALARM_WINDOW
    }
    public enum AlignMiddle { Horizontal, Vertical, HorizontalwrtShape, VerticalwrtShape }
    public enum AlarmType
    {
        Consicutive_Words_16, Words_16, Alarms_256
    }
    public enum DownloadType
    {
        Serial, Ethernet, Invalid,Usb
    }
    public enum ActionID
    {
        Add, Select,UnSelect, Delete, Change, Cut, Paste, SelectMulti,Layout,
        MakeGroup,BreakGroup, MakeComponent, BreakComponent, FontChange, MultiChange, 
		MultiAdd, PropertyChange,RungLayout,LadderObjectLayout, SendToBack, BringToFront,
        None
    }
    public enum AlignTo { Left, Right, Top, Bottom }
    public enum DownloadingStatusMessages
    {
        strConnectingtoPrizm, strSearchingPrizm, strUploading, strDownloading, strReady,
        strProductMismatch, strCRCMismatch, strPrizmNotReady, strPrizmNotResponding, strCommunicationTimeout,
        strReconnectUnitProperly, strProductNotSupported, strErrorFirmwareFileCreation,
        strErrorApplicationFileCreation, strPortIsBusyOrUnavailable, strProjectCompiling, strProjectSaving,
        strDownloadComplete, strUploadComplete, strCommunicationAborted,strModeMismatch,strErrorModeMismatch,
        strExpansionMismatch,strDataLogNotSupported,strHisAlarmNotSupported,
        strApplicationNotPresent,strPLCNotSupportedToMPLC,
        strWaitDeviceIsInitializing, strHisAlarmAndLoggedDataNotSupported,
        strApplication = 0x100, strFirmware = 0x200, strLadder = 0x400, strFont = 0x800, strLoggedData = 0x1000, strHistAlarmData = 0x2000,
        strExpansionFirmware = 0x4000,strDownloadEthernetSettings = 0x8000,strVerifyingPassword = 29,strPasswordMismatch,strCheckingDeviceInformation,strExpansionUpGradeFail
        ,strConverting,strExpConversionCompleted,strExpUpgradingExp,strExpUpgradeCompleted,strExpConversionFailed,strExpFileNotFound
    }
    public enum DownloadingStatusMessagesForQT
    {
        strUploading,strDownloading,strReady,strProductMismatch,strCRCMismatch,strPrizmNotReady,strPrizmNotResponding,strCommunicationTimeout,
    strProjectCompiling,strProjectSaving,strDownloadComplete,strUploadComplete,strCommunicationAborted,
    strApplicationNotPresent,strDeviceIsNotConnected,strRestartDevice,strConnectingtoPrizm,strVersionUpdateAvilable,
    strUploadingApplication,strUploadingLoggedData,strUploadingHistoricalAlarmData,strLoggedDataNotPresent,strHistoricalDataNotPresent,
    strVerifyingPassword,strPasswordMismatch,strUploadingLogic,strUploadingRecipe,strMatrixMismatch,strRecipeNotPresent,strBootupSplashNotPresent
    }
    public enum DownloadingStatusMessagesQT
    {
        strPrizmNotConnected
    }
    public enum AdditionalRights : byte
    {
        NORIGHTS = 0, CANCONFIGURE = 1, CANEXECUTE = 2, CANUPLOAD = 3, CANDOWNLOAD = 4, CANCONFIGURELADDERLOGIC = 5, CANCREATENEWPROJECT = 6
    }

    public enum ColorPanelState { NEUTRAL, MOUSE_OVER, CLICKED }

    public enum AdvanceMeterStyle { ANALOG_METER, DIGITAL_METER }

    public enum AGaugeNeedleColor { Gray, Red, Green, Blue, Yellow, Violet, Magenta };

    public enum BrushType { Solid, Hatch, Texture }

    public enum CloseAction { YES, NO , NONE }

    public enum CoilTagOperationType { COIL_ON, COIL_OFF }

    public enum AsciiKeypadStyles
    {
        AsciiKeypad_Style = 1,
        AsciiNumericKeyPad_Style
    };

    public enum AsciiValueOfNumbers { ZERO = 0x30, ONE = 0x31, TWO = 0x32, THREE = 0x33, FOUR = 0x34, FIVE = 0x35, SIX = 0x36, SEVEN = 0x37, EIGHT = 0x38, NINE = 0x39, TEN = 0x3A, ELEVEN = 0x3B, TWELVE = 0x3C, THIRTEEN = 0x3D, FOURTEEN = 0x3E, FIFTEEN = 0x3F, SIXTEEN = 0x40, SEVENTEEN = 0x41, EIGHTEEN = 0x42, NINETEEN = 0x43, TWENTY = 0x44, TWENTYONE = 0x45, TWENTYTWO = 0x46, TWENTYTHREE = 0x47, TWENTYFOUR = 0x48, TWENTYFIVE = 0x49, TWENTYSIX = 0x4A, TWENTYSEVEN = 0x4B, TWENTYEIGHT = 0x4C, TWENTYNINE = 0x4D, THIRTY = 0x4E, THIRTYONE = 0x4F, THIRTYTWO = 0x50, THIRTYTHREE = 0x51, THIRTYFOUR = 0x52, THIRTYFIVE = 0x53, THIRTYSIX = 0x54, THIRTYSEVEN = 0x55, THIRTYEIGHT = 0x56, THIRTYNINE = 0x57, FOURTY = 0x58 };
    public struct Config
    {
        public string Name;
        public string Value;
    };
    public enum DebugFileStatus
    {
        AlreadyOpend,CannotOpen,FileNotFound,Success,OtherError
    }
    public struct DebugPrizmHeaderStructure
    {
        public Int32 ApplicationSize;
        public Int32 TotalNodes;
        public Int32 NodeBytes;
        public Int32 TotalScreens;
        public Int32 ScreenBytes;
        public Int32 TotalGlobalKeys;
        public Int32 GlobalKeysBytes;
        public Int32 TotalPowerOnTask;
        public Int32 PowerOnTaskBytes;
        public Int32 TotalAlarms;
        public Int32 AlarmsBytes;
    };
    public struct DebugScreenStructure
    {
        public string ScreenName;
        public Int32 TotalBytes;
        public Int32 NoOfObjects;
        public Int32 ScreenNo;
    };
    public struct DebugObjectStructure
    {
        public string BytesForObject;
        public Int32 ObjectSize;
        public Int64 Start;
        public Int64 End;
        public Int32 Diff;
        public Int32 ScreenNo;
    };
    
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct AdIntFloatType
    {
        [FieldOffset(0)]
        public float _IntFloatTypeFloat;
        [FieldOffset(0)]
        public UInt32 _IntFloatTypeInteger;
    }

    public enum CommunicationOperationType { DOWNLOAD, UPLOAD, NONE }

    /// <summary>
    /// A count from 0 to 39. Each member is its AsciiValueOfNumbers twin minus 0x30.
    /// </summary>
    public enum Numbers
    {
        ZERO, ONE, TWO, THREE, FOUR, FIVE, SIX, SEVEN, EIGHT, NINE, TEN, ELEVEN, TWELVE, THIRTEEN,
        FOURTEEN, FIFTEEN, SIXTEEN, SEVENTEEN, EIGHTEEN, NINETEEN, TWENTY, TWENTYONE, TWENTYTWO,
        TWENTYTHREE, TWENTYFOUR, TWENTYFIVE, TWENTYSIX, TWENTYSEVEN, TWENTYEIGHT, TWENTYNINE,
        THIRTY, THIRTYONE, THIRTYTWO, THIRTYTHREE, THIRTYFOUR, THIRTYFIVE, THIRTYSIX, THIRTYSEVEN,
        THIRTYEIGHT, THIRTYNINE
    }

    /// <summary>
    /// Lengths in bytes of the read and write buffers.
    /// </summary>
    public enum DataLength { ZERO = 0, ONE = 1, TWO = 2, FOUR = 4 }

    /// <summary>
    /// Shape animation byte (_Animation) as the screen objects and the SQLite converter test it.
    /// </summary>
    public enum AnimationType
    {
        No_Animation = 0,
        Visibility_Animation = 1,
        Flash_Animation = 2,
        Visibility_And_Flash_Animation = 3
    }

    /// <summary>
    /// Data types of ladder operands and blocks. Draw labels 0 "UW", 1 "SW" and other values
    /// "F"; the tag formatter shows 4 as float. WORD_SIZE is a byte count (a word is 2 bytes).
    /// eFLOAT and ASCII are compared with the NumberType byte of register objects. FLOAT_DATA = 2
    /// is a guess: the code only shows it is a float type other than DOUBLE_DATA.
    /// </summary>
    public enum DataTypes
    {
        WORD_DATA = 0,
        VINT_DATA = 1,
        FLOAT_DATA = 2,
        DOUBLE_DATA = 4,
        WORD_SIZE = 2,
        eFLOAT = (int)NumberType.FLOAT,
        ASCII = (int)NumberType.ASCII
    }

    /// <summary>
    /// Operand kinds of ladder instructions; a tag operand is 1, as the sibling instructions write.
    /// </summary>
    public enum LadderOperandType { LADDEROPERANDTYPE_TAG = 1 }

    /// <summary>
    /// The Add argument of GetAddressList: 0 collects addresses without repeats, 1 collects matches.
    /// </summary>
    public enum FindORAdd { ADDRESSTYPE_ADD = 0, ADDRESSTYPE_FIND = 1 }

    /// <summary>
    /// Key layouts of the ASCII keypad, passed to KeypadKeys.SetDefaultPropertiesOfKeys as the
    /// keypad style: 10 is the ASCII keypad and 11 the ASCII numeric keypad.
    /// </summary>
    public enum MinimumKeyWidth { Layout1 = 10, Layout_2 = 11 }

    /// <summary>
    /// 90 is the style byte of a key slot that has no partner key.
    /// </summary>
    public enum AsciiKeypad_DefaultKeys { NoOfKeypadStylesForAKey = 90 }

    /// <summary>
    /// Task codes of the ASCII keypad keys. A key's code is its key number plus 100, the rule
    /// GetAsciiKeyTaskCode applies to keys above 46 (key 51 gives KeyTaskCode.BackSpaceKey, 151);
    /// codes 100 to 146 are free in KeyTaskCode. The values are a guess from that rule.
    /// </summary>
    public enum AsciiKeyTaskCode
    {
        TildaKey = 100, NumericKeyOne, NumericKeyTwo, NumericKeyThree, NumericKeyFour, NumericKeyFive,
        NumericKeySix, NumericKeySeven, NumericKeyEight, NumericKeyNine, NumericKeyZero, MinusKey,
        EqualToKey, CommaKey, FullStopKey, SemiColonKey, NumericKeyA, NumericKeyB, NumericKeyC,
        NumericKeyD, NumericKeyE, NumericKeyF, NumericKeyG, NumericKeyH, NumericKeyI, NumericKeyJ,
        NumericKeyK, NumericKeyL, NumericKeyM, NumericKeyN, NumericKeyO, NumericKeyP, NumericKeyQ,
        NumericKeyR, NumericKeyS, NumericKeyT, NumericKeyU, NumericKeyV, NumericKeyW, NumericKeyX,
        NumericKeyY, NumericKeyZ, OpeningBrace, ClosingBrace, BackSlashKey, SlashKey, SingleQuote
    }

    /// <summary>
    /// Task codes of the ASCII numeric keypad keys: a digit is 100 plus the digit (the "0" key is
    /// given 100 in SetDefaultPropertiesOfKeys), then the full stop and Enter. A guess from that
    /// literal.
    /// </summary>
    public enum AsciiNumericKeyTaskCode
    {
        NumericKeyZero = 100, NumericKeyOne, NumericKeyTwo, NumericKeyThree, NumericKeyFour,
        NumericKeyFive, NumericKeySix, NumericKeySeven, NumericKeyEight, NumericKeyNine,
        FullStopKey, EnterKey
    }

    public static class CoreConstEnum
    {
        /// <summary>
        /// The five panel keypads whose range display flag is kept in the project. The values
        /// follow the write order NUM to BITS and start at 1 like the other keypad enums (a guess).
        /// </summary>
        public enum LXKeypadType { NUM = 1, DEC, HEX, BIN, BITS }
    }
}
