using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ClassList
{
    public static partial class CommonConstants
    {
        #region Nested structures

        /// <summary>
        /// Tag record of the project tag database (DataSet "Prizm3Tag"). Not the download record Tag.Prizm3TagStructure (Tag.cs).
        /// </summary>
        public struct Prizm3TagStructure
        {
            public string _TagAddress;
            public byte _NoOfBytes;
            public int _TagTagID;
            public byte _TagType;
            public int _NodeID;
            public string _strPrefix;
            public string _TagName;
            public byte _TagBy;
            public byte _LowHigh;
            public int _TagValue;
            public byte _BitNumber;
            public string _NodeName;
            public string _Dimension;
            public string _StratonDataType;
            public byte _IsExpansionTag;
            public int _ComID;
            public string _nativePrefix;
            public string _nativeAddress;
            public string _strSuffix;
            public string _StratonInitialValue;
            public byte _ReadWrite;
            public byte _StratonBlockType;
            public string _ArrTagInfo;
            public int _TagValue2;
            public string _nativeAddrVal;
            public bool _IsTagSystem;
            public int _StratonDataTypeStringLength;
            public byte _IsRetentiveRegister;
            public byte _slotNo;
            public bool _IsNodeStatusTag;
            public byte _StatusNodePort;
            public ushort _StatusNodeAddr;
            public bool _IsTagUsed;
            public ushort _TagSize;
            public int _TagGroup;
            public int _PLCCode;
            public int _RegMaxRange;
            public int _RegNo;
            public bool _IsSpecialRangePLCTag;
            public string _StructureName;
            public string _StructureObjName;
            public bool _IsSpecialCharPresentInTagAddr;
            public byte IsLocalIOTag;
            public int _RegMinRange;
            public int _NoofParts;
            public string _DataTypePart1;
            public string _DataTypePart2;
            public string _MQTTTopicName;
            public int _LengthPart1;
            public int _blockNumber;
            public int _TagNumber;
            public string _blockStartAdderess;
            public bool _ForExport;
            public bool _IsPublished;
            public bool _IsSubscribed;
            public int _SubNodeID;
            public bool _IsMQTTPublish;
            public bool _IsMQTTSubscribe;
            public int _LengthPart2;
            public int _RegMinRange2;
            public int _RegMaxRange2;
            public ushort _blockSize;
        }

        /// <summary>
        /// Operand of a ladder instruction under the mouse: its text, rectangle, type, byte count and owner (the type of objLadderOperandInfo).
        /// </summary>
        public struct LadderOperandInfo
        {
            public int intOperandNumber;
            public string strOperandText;
            public Rectangle objOperandTextRect;
            public int intOperandType;
            public int intBytes;
            public int intFieldType;
            public int intShapeID;
            public InstructionType InstType;
            public int intTxtFontSize;
            public string strOperandName;
            public int intObjectID;
            public int intDataType;
        }

        /// <summary>
        /// Settings of one node (PLC or device connection) as NodeManager adds, edits and lists it: port, address, name, protocol,
        /// model, serial and Ethernet settings. Not marshalled; the download record is Node.Prizm3NodeInfoProp.
        /// </summary>
        public struct NodeInfo
        {
            public byte _btPLCCode;
            public byte _btPort;
            public ushort _usAddress;
            public string _strName;
            public int _iNodeId;
            public string _strProtocol;
            public string _strModel;
            public byte _btPLCModel;
            public byte _btBaudRate;
            public byte _btDataBits;
            public byte _btParity;
            public byte _btStopBits;
            public string _strPortName;
            public byte _btSpecialData1;
            public byte _modbusSlaveID;
            public byte _btRegLength;
            public byte _btType;
            public byte _btFloatFormat;
            public byte _btIntFormat;
            public byte _btModbusBlkSz;
            public ushort _usInterframeDelay;
            public byte _btIntFourFormat;
            public byte _btFloatFormatfor8byte;
            public byte _btSpecialData2;
            public ushort _usResponseTime;
            public byte _btModbus_MRead;
            public byte _dwnldSerialParams;
            public byte _btExpansionType;
            public byte _btSpecialData3;
            public byte _btReconnectCntrl;
            public int _ReconnectTag;
            public string _strMQTTTokenID;
            public byte _btInterByteDelay;
            public uint _uiEthernetIpAddress;
            public byte _btRetryCount;
            public byte _btHasTag;
            public ushort _usTotalBlocks;
            public ushort _usEthernetScanTime;
            public ushort _usEthernetResponseTimeOut;
            public ushort _usEthernetPortNumber;
        }

        /// <summary>
        /// One I/O module of the PLC configuration: type, register counts and RAM offsets.
        /// </summary>
        public struct PlcModuleInfo
        {
            public int intModuleType;
            public int intRAM_OffsetMW;
            public int intRAM_OffsetXW;
            public int intRAM_OffsetYW;
            public int intNumRegisterXW;
            public int intNumRegisterYW;
            public int intNumRegisterMW;
            public int intNumberOfYCOils;
            public int intNumberOfXCOils;
            public int intModuleNO;
        }

        /// <summary>
        /// Tag of a ladder instruction shown in the online monitor.
        /// </summary>
        public struct LadderMonitorTagInfo
        {
            public string TagAddress;
            public int DataSize;
            public int DataType;
            public double value;
            public int OperandType;
            public InstructionType InstType;
        }

        /// <summary>
        /// Font record written raw (RawSerialize) in screen and ladder files; the face name follows it
        /// as a 16-bit length and 16-bit characters (LadderScreen.FileReadWrite.cs WriteFontInfo/ReadFontInfo).
        /// The order is the LOGFONT order the callers fill (TextWizard.cs:195-209, BitWizard.FactoryScreenTasks.cs:410-440):
        /// the LONG members as int, the BYTE members as byte, then the point size (always set as a short),
        /// the face-name length (set as a byte) and the adjust byte that pads the record to 32 bytes.
        /// The widths are a guess from those assignments; nothing in the tree reads the record field by field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FontInfo
        {
            public int _fFontHeight;
            public int _fFontWidth;
            public int _fEscapement;
            public int _fOrientation;
            public int _fWeight;
            public byte _fItalic;
            public byte _fUnderline;
            public byte _fStrikeOut;
            public byte _fCharSet;
            public byte _fOutPrecision;
            public byte _fClipPrecision;
            public byte _fQuality;
            public byte _fPitchFamily;
            public short _fPtSzForFont;
            public byte _fLenOfFaceName;
            public byte _fFontAdjByte;
        }

        /// <summary>
        /// Step of the ladder debugger: rung, cell, operand and start address.
        /// </summary>
        public struct DebugStepInfo
        {
            public int runNo;
            public int Row;
            public int Column;
            public long startAddress;
            public string Operand;
            public int StepNo;
            public uint ObjectID;
        }

        /// <summary>
        /// Screen properties as ScreenManager fills them for the screen dialogs (FillScreenInfo) and applies them back.
        /// </summary>
        public struct ScreenInfo
        {
            public short sTopLeftX;
            public short sTopLeftY;
            public string strScrName;
            public byte btScrType;
            public ushort sWidth;
            public ushort sHeight;
            public ushort usScrNumber;
            public string strDescription;
            public short sPassword;
            public byte btNewlyCreatedScreen;
            public byte btBGColor;
            public byte btGradient;
            public uint uiGradientTrueColor;
            public uint uiScreenBgTrueColor;
            public byte btScrProperties;
            public List<int> lstAssociatedScreenList;
            public int accessLevelScr;
            public ushort sScreenPrintColumns;
            public ushort sCharactersToPrint;
            public string[] TemplatesList;
            public byte scrnAttach;
            public string strScrSubject;
            public byte scrnCsvComm;
            public byte btBookmarks;
            public byte btWaitForPLC;
            public bool useTemplate;
            public ushort NoofTemplates;
            public bool blTaskAssociate;
            public bool blDataEntryObjectPresent;
        }

        /// <summary>
        /// Operand address of a ladder instruction, as listed for tag address checks.
        /// </summary>
        public struct LadderTagAddressInfo
        {
            public int intBytes;
            public string strOperandText;
            public int intOperandNumber;
            public int intShapeID;
            public InstructionType InstType;
            public int intOperandType;
            public int intObjectID;
            public int intTableSize;
        }

        /// <summary>
        /// Operand address of a ladder instruction, as listed for address lists.
        /// </summary>
        public struct LadderAddressListInfo
        {
            public InstructionType InstType;
            public int intBytes;
            public string strOperandText;
            public int intOperandType;
            public int intOperandNumber;
            public int intShapeID;
            public int intObjectID;
            public Rectangle objRect;
        }

        /// <summary>
        /// Array tag information of projects saved with the old array layout.
        /// </summary>
        public struct oldArrayInformation
        {
            public int baseTagId;
            public int setIndex1;
            public int setIndex2;
            public int setIndex3;
            public uint maxIndex1;
            public uint maxIndex2;
            public uint maxIndex3;
            public int TagId;
        }

        /// <summary>
        /// One place where a tag is used (screen object, task, alarm, ladder rung ...).
        /// </summary>
        public struct TagUsageInformation
        {
            public ClassIdentification iClassIdentification;
            public string strEntityName;
            public int iEntityId;
            public int screenTaskType;
            public int screenTaskID;
            public string strInstructionName;
            public int intRungNumber;
            public int intLineNumber;
        }

        /// <summary>
        /// Win32 LOGFONT. A class, because Font.ToLogFont and ConvertFontToLogFont fill the object the caller
        /// passes and the callers read lfFaceName back from that same object.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class LOGFONT
        {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName;
        }

        /// <summary>
        /// Universal serial (ASCII) driver settings of one node, written raw, one record per node
        /// (UniversalSerialDriverManager.cs:151, .5.cs:362-406). The tree shows the order nowhere else, so the
        /// fields follow the order the transmit, receive and settings fills set them
        /// (UniversalSerialDriverManager.XmlRowReading.cs:22-140): each setting as enable/type/adjust bytes and a 16-bit
        /// address.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct UniversalSerialDriver
        {
            public byte _btStartAddrType;
            public byte _btStartAddrAdjust;
            public ushort _usStartAddress;
            public byte _btNoOfBytesType;
            public byte _btNoOfBytesAdjust;
            public ushort _usNoOfBytesAddress;
            public byte _btTransSignature;
            public byte _btNoOfBytesSTXEnable;
            public byte _btNoOfBytesSTX;
            public ushort _usSTXFrame0;
            public ushort _usSTXFrame1;
            public ushort _usSTXFrame2;
            public ushort _usSTXFrame3;
            public ushort _usSTXFrame4;
            public byte _btNoOfBytesETXEnable;
            public byte _btNoOfBytesETX;
            public ushort _usETXFrame0;
            public ushort _usETXFrame1;
            public ushort _usETXFrame2;
            public ushort _usETXFrame3;
            public ushort _usETXFrame4;
            public byte _btChecksumTransEnable;
            public byte _btChecksumType1;
            public byte _btChecksumType2;
            public byte _btChecksumTransTimeout;
            public byte _btSilentIntervalSTXEnable;
            public byte _btSilentIntervalSTXAdjust;
            public byte _btSilentIntervalSTXType;
            public ushort _usSilentIntervalSTX;
            public byte _btStartTransEnable;
            public byte _btStartTransType;
            public byte _btStartTransAdjust;
            public ushort _usStartTransAddr;
            public byte _btTransComplEnable;
            public byte _btTransComplType;
            public byte _btTransComplAdjust;
            public ushort _usTransComplAddr;
            public byte _btRxEnableBit;
            public byte _btRecStartAddrType;
            public byte _btRecStartAddrAdjust;
            public ushort _usRecStartAddress;
            public byte _btRecAsByteRecEnable;
            public byte _btRecNoOfBytesSTXEnable;
            public byte _btRecNoOfBytesSTX;
            public ushort _usRecSTXFrame0;
            public ushort _usRecSTXFrame1;
            public ushort _usRecSTXFrame2;
            public ushort _usRecSTXFrame3;
            public ushort _usRecSTXFrame4;
            public byte _btRecOnBitEnable;
            public byte _btRecOnBitType;
            public byte _btRecOnBitAdjust;
            public ushort _usRecOnBitAddress;
            public byte _btRecAfterBreakOfEnable;
            public byte _btRecAfterBreakOfType;
            public byte _btRecAfterBreakOfAdjust;
            public ushort _usRecAfterBreakOfAddress;
            public byte _btRecNoOfByteEnable;
            public byte _btRecNoOfByteType;
            public byte _btRecNoOfByteAdjust;
            public ushort _usRecNoOfByteAddress;
            public byte _btRecNoOfBytesETXEnable;
            public byte _btRecNoOfBytesETX;
            public ushort _usRecETXFrame0;
            public ushort _usRecETXFrame1;
            public ushort _usRecETXFrame2;
            public ushort _usRecETXFrame3;
            public ushort _usRecETXFrame4;
            public byte _btRecComplEnable;
            public byte _btRecComplType;
            public byte _btRecComplAdjust;
            public ushort _usRecComplAddress;
            public byte _btRecChecksumEnable;
            public byte _btRecChecksumType1;
            public byte _btRecChecksumType2;
            public byte _btRecCheksumErrBitEnable;
            public byte _btRecCheksumErrBitType;
            public byte _btRecCheksumErrBitAdjust;
            public ushort _usRecCheksumErrBitAddress;
            public byte _btSettRespToutMSecEnable;
            public byte _btSettRespToutMSecNoOfBytesType;
            public byte _btSettRespToutMSecAdjust;
            public ushort _usSettRespToutMSecAddress;
            public byte _btSettRespToutBitEnable;
            public byte _btSettRespToutBitNoOfBytesType;
            public byte _btSettRespToutBitAdjust;
            public ushort _usSettRespToutBitAddress;
            public byte _btSettIRDelayEnable;
            public byte _btSettIRDelayNoOfBytesType;
            public byte _btSettIRDelayAdjust;
            public ushort _usSettIRDelayAddress;
            public byte _btSettRetryCountEnable;
            public byte _btSettRetryCountNoOfBytesType;
            public byte _btSettRetryCountAdjust;
            public ushort _usSettRetryCountAddress;
        }

        /// <summary>
        /// Instruction name, type and byte count of a ladder instruction.
        /// </summary>
        public struct LadderInstructionListInfo
        {
            public int intBytes;
            public string Instruction_Name;
            public InstructionType InstType;
        }

        /// <summary>
        /// A project language: id, name and keyboard layout.
        /// </summary>
        public struct LanguageInformation
        {
            public int LanguageId;
            public string LanguageName;
            public string KeyboardLayout;
        }

        /// <summary>
        /// QT data logger group settings; same byte order as LoggerGroupInfo (DataLoggerQT.cs:1287-1300), plus the
        /// sampling settings kept in the XML.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct LoggerGroupInfoQT
        {
            public byte LoggerMode;
            public byte LoggerFrequencyHour;
            public byte LoggerFrequencyMinute;
            public byte LoggerFrequencySecond;
            public byte Reserved1;
            public byte LoggerStartTimeHour;
            public byte LoggerStartTimeMinute;
            public byte LoggerStartTimeSecond;
            public byte LoggerStopTimeHour;
            public byte LoggerStopTimeMinute;
            public byte LoggerStopTimeSecond;
            public byte DataType;
            public byte LoggedTags;
            public byte Reserved3;
            public byte LoggingMode;
            public byte LoggedTagsDataType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string LoggingFileName;
            public uint _sampleNumber;
            public byte _SamplingType;
        }

        /// <summary>
        /// Win32 TEXTMETRIC. A class, because GetTextMetrics(hdc, metric) fills the object the caller passes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class TEXTMETRIC
        {
            public int tmHeight;
            public int tmAscent;
            public int tmDescent;
            public int tmInternalLeading;
            public int tmExternalLeading;
            public int tmAveCharWidth;
            public int tmMaxCharWidth;
            public int tmWeight;
            public int tmOverhang;
            public int tmDigitizedAspectX;
            public int tmDigitizedAspectY;
            public char tmFirstChar;
            public char tmLastChar;
            public char tmDefaultChar;
            public char tmBreakChar;
            public byte tmItalic;
            public byte tmUnderlined;
            public byte tmStruckOut;
            public byte tmPitchAndFamily;
            public byte tmCharSet;
        }

        /// <summary>
        /// Data logger group settings. The first 14 bytes follow the timed group record that Write emits byte
        /// by byte (DataLogger.cs:598-612); the file-send time and the 8-byte file name follow the tag list
        /// when logging to a file. Its marshalled size is taken with SizeOf(typeof(...)).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct LoggerGroupInfo
        {
            public byte LoggerMode;
            public byte LoggerFrequencyHour;
            public byte LoggerFrequencyMinute;
            public byte LoggerFrequencySecond;
            public byte Reserved1;
            public byte LoggerStartTimeHour;
            public byte LoggerStartTimeMinute;
            public byte LoggerStartTimeSecond;
            public byte LoggerStopTimeHour;
            public byte LoggerStopTimeMinute;
            public byte LoggerStopTimeSecond;
            public byte DataType;
            public byte LoggedTags;
            public byte Reserved3;
            public byte LoggingMode;
            public byte FileSendAtEveryHour;
            public byte FileSendAtEveryMinute;
            public byte FileSendAtEverySecond;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string LoggingFileName;
        }

        /// <summary>
        /// A logged tag as printed by a data logger group.
        /// </summary>
        public struct PrintTagsInformation
        {
            public string HeaderName;
            public ushort ColumnWidth;
            public byte Format;
            public byte DecimalPointLocation;
            public byte DataType;
            public byte GroupofTag;
            public byte TagIndex;
            public int TagId;
            public TaskArrayIndex ArrayInfo;
        }

        /// <summary>
        /// External data logger group settings; same byte order as LoggerGroupInfo (DataLoggerExternal.cs:772-792).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct LoggerGroupInfoExternal
        {
            public byte LoggerMode;
            public byte LoggerFrequencyHour;
            public byte LoggerFrequencyMinute;
            public byte LoggerFrequencySecond;
            public byte Reserved1;
            public byte LoggerStartTimeHour;
            public byte LoggerStartTimeMinute;
            public byte LoggerStartTimeSecond;
            public byte LoggerStopTimeHour;
            public byte LoggerStopTimeMinute;
            public byte LoggerStopTimeSecond;
            public byte DataType;
            public byte LoggedTags;
            public byte Reserved3;
            public byte LoggingMode;
            public byte LoggedTagsDataType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string LoggingFileName;
        }

        /// <summary>
        /// Universal serial driver settings of one node for IEC projects: the native settings plus the tag IDs
        /// and constant-or-tag choices; converted to UniversalSerialDriver before it is written.
        /// </summary>
        public struct UniversalSerialDriverIEC
        {
            public byte _btStartAddrType;
            public byte _btStartAddrAdjust;
            public ushort _usStartAddress;
            public int _transStartTagID;
            public byte _btNoOfBytesType;
            public byte _btNoOfBytesAdjust;
            public ushort _usNoOfBytesAddress;
            public int _transNoOfBytesConstOrTag;
            public int _transNoOfBytesTagID;
            public byte _btTransSignature;
            public byte _btNoOfBytesSTXEnable;
            public byte _btNoOfBytesSTX;
            public ushort _usSTXFrame0;
            public ushort _usSTXFrame1;
            public ushort _usSTXFrame2;
            public ushort _usSTXFrame3;
            public ushort _usSTXFrame4;
            public byte _btNoOfBytesETXEnable;
            public byte _btNoOfBytesETX;
            public ushort _usETXFrame0;
            public ushort _usETXFrame1;
            public ushort _usETXFrame2;
            public ushort _usETXFrame3;
            public ushort _usETXFrame4;
            public byte _btChecksumTransEnable;
            public byte _btChecksumType1;
            public byte _btChecksumType2;
            public byte _btChecksumTransTimeout;
            public byte _btSilentIntervalSTXEnable;
            public byte _btSilentIntervalSTXAdjust;
            public byte _btSilentIntervalSTXType;
            public ushort _usSilentIntervalSTX;
            public int _silentIntervalConstOrTag;
            public int _silentIntervalTagID;
            public byte _btStartTransEnable;
            public byte _btStartTransType;
            public byte _btStartTransAdjust;
            public ushort _usStartTransAddr;
            public int _transStartBitTagID;
            public byte _btTransComplEnable;
            public byte _btTransComplType;
            public byte _btTransComplAdjust;
            public ushort _usTransComplAddr;
            public int _transCmpltBitTagID;
            public byte _btRxEnableBit;
            public byte _btRecStartAddrType;
            public byte _btRecStartAddrAdjust;
            public ushort _usRecStartAddress;
            public int _RecStartTagID;
            public byte _btRecAsByteRecEnable;
            public byte _btRecNoOfBytesSTXEnable;
            public byte _btRecNoOfBytesSTX;
            public ushort _usRecSTXFrame0;
            public ushort _usRecSTXFrame1;
            public ushort _usRecSTXFrame2;
            public ushort _usRecSTXFrame3;
            public ushort _usRecSTXFrame4;
            public byte _btRecOnBitEnable;
            public byte _btRecOnBitType;
            public byte _btRecOnBitAdjust;
            public ushort _usRecOnBitAddress;
            public int _RecOnBitTagID;
            public byte _btRecAfterBreakOfEnable;
            public byte _btRecAfterBreakOfType;
            public byte _btRecAfterBreakOfAdjust;
            public ushort _usRecAfterBreakOfAddress;
            public int _RecAfterBreakOfConstOrTag;
            public int _RecAfterBreakOfTagID;
            public byte _btRecNoOfByteEnable;
            public byte _btRecNoOfByteType;
            public byte _btRecNoOfByteAdjust;
            public ushort _usRecNoOfByteAddress;
            public int _RecNoOfByteConstOrTag;
            public int _RecNoOfByteTagID;
            public byte _btRecNoOfBytesETXEnable;
            public byte _btRecNoOfBytesETX;
            public ushort _usRecETXFrame0;
            public ushort _usRecETXFrame1;
            public ushort _usRecETXFrame2;
            public ushort _usRecETXFrame3;
            public ushort _usRecETXFrame4;
            public byte _btRecComplEnable;
            public byte _btRecComplType;
            public byte _btRecComplAdjust;
            public ushort _usRecComplAddress;
            public int _RecComplTagID;
            public byte _btRecChecksumEnable;
            public byte _btRecChecksumType1;
            public byte _btRecChecksumType2;
            public byte _btRecCheksumErrBitEnable;
            public byte _btRecCheksumErrBitType;
            public byte _btRecCheksumErrBitAdjust;
            public ushort _usRecCheksumErrBitAddress;
            public int _RecChcksumErrBitTagID;
            public byte _btSettRespToutMSecEnable;
            public byte _btSettRespToutMSecNoOfBytesType;
            public byte _btSettRespToutMSecAdjust;
            public ushort _usSettRespToutMSecAddress;
            public int _SettRespToutMSecConstOrTag;
            public int _SettRespToutMSecTagID;
            public byte _btSettRespToutBitEnable;
            public byte _btSettRespToutBitNoOfBytesType;
            public byte _btSettRespToutBitAdjust;
            public ushort _usSettRespToutBitAddress;
            public int _SettRespToutBitTagID;
            public byte _btSettIRDelayEnable;
            public byte _btSettIRDelayNoOfBytesType;
            public byte _btSettIRDelayAdjust;
            public ushort _usSettIRDelayAddress;
            public int _SettIRDelayConstOrTag;
            public int _SettIRDelayTagID;
            public byte _btSettRetryCountEnable;
            public byte _btSettRetryCountNoOfBytesType;
            public byte _btSettRetryCountAdjust;
            public ushort _usSettRetryCountAddress;
            public int _SettRetryCountConstOrTag;
            public int _SettRetryCountTagID;
            public byte _NibbleFormat;
        }

        /// <summary>
        /// Bit alarm group record, read and written raw (AlarmManager.cs:84, 557). Group number, adjust byte and the
        /// 6-byte direct and indirect tag addresses; direct before indirect as in every other tag record of the
        /// alarm file (BitAlarm.cs:344-363). The order of the two addresses is a guess.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AlarmGroup
        {
            public byte GroupNumber;
            public byte adjbyte;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DirectAddressTag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] IndirectAddressTag;
        }

        /// <summary>
        /// Source and destination product of a product conversion.
        /// </summary>
        public struct ProductConversionParameters
        {
            public ProductInformation destination;
            public ProductInformation source;
        }

        /// <summary>
        /// One decoded ladder cell of an uploaded ladder program.
        /// </summary>
        public struct LadderUploadInfo
        {
            public int InstrType;
            public short IndexType1;
            public string strOprand1;
            public short IndexType2;
            public string strOprand2;
            public int TableSize;
            public int AddressTypeOprand1;
            public long Constant1;
            public string strOprand3;
            public int AddressTypeOprand2;
            public int DataType;
            public short IndexType3;
            public long Constant2;
            public int VerticalLink;
            public int DataSize;
            public int AddressTypeOprand3;
            public long Constant3;
            public float floatConstant1;
            public string Constant_String;
            public float floatConstant2;
            public string strOprand4;
            public int intRow;
            public short ByteOrderValue;
            public float floatConstant3;
        }

        /// <summary>
        /// Register counts and RAM offsets of the PLC module header.
        /// </summary>
        public struct PlcModuleHeaderInfo
        {
            public int intRAM_OffsetXW;
            public int intRAM_OffsetYW;
            public int intRAM_OffsetMW;
            public int intNoModules;
            public int intNumRegisterXW;
            public int intNumRegisterYW;
            public int intNumRegisterMW;
        }

        /// <summary>
        /// Print settings of a data logger group.
        /// </summary>
        public struct PrintPropertiesInfo
        {
            public byte PrintingStatus;
            public ushort GroupBytes;
            public byte PaperSize;
            public ushort LeftMargin;
            public ushort RightMargin;
            public ushort TopMargin;
            public ushort BottomMargin;
            public byte HeaderDateDisplay;
            public byte TimeColumnDisplay;
            public byte TimeColumnWidth;
            public byte FooterDateDisplay;
            public byte NoofTagstobePrinted;
            public string HeaderLine1;
            public string HeaderLine2;
            public string HeaderLine3;
            public string HeaderLine4;
            public string FooterLine1;
            public string FooterLine2;
            public string FooterLine3;
            public string FooterLine4;
            public string PowerFailure;
            public string CommBreak;
            public string PowerUp;
            public byte TagTypeForPageLines;
            public byte PageLines;
            public int TagIdForPageLines;
        }

        /// <summary>
        /// Settings of the selected product (the type of ProductDataInfo). ColorArray is the palette:
        /// [colour index, 0..2] = red, green, blue.
        /// </summary>
        public struct ProductData
        {
            public int iProductID;
            public int[,] ColorArray;
            public bool IsColorReverse;
            public Size SzAlphanumericGridSize;
            public short ScreenHeight;
            public short ScreenWidth;
            public bool BlSnapToGrid;
            public bool IsOverlapAllowed;
            public int UnitType;
            public int Orientation;
            public int DataColorSupported;
            public ushort NoOfCharactersToPrint;
            public ushort ScreenColumns;
            public int _accesslevlscr;
            public int iPopUpScreenWidth;
            public int iPopUpScreenHeight;
            public WindowsColorIndex WindowsColor;

            // Product IDs that callers read through the instance (BitWizard.MenuScreenPresets.cs:44-54); the ID is the number
            // in each name.
            public int P1230_TINY10_PROGRAM_IDENTIFIER { get { return 1230; } }
            public int P1250_MICRO24_DB9PORTS_PROGRAM_IDENTIFIER { get { return 1250; } }
            public int P3503_MICRO24_PROGRAM_IDENTIFIER { get { return 3503; } }
            public int P3801_MICRO24_PROGRAM_IDENTIFIER { get { return 3801; } }
            public int P5706_SERIES_PROGRAM_IDENTIFIER { get { return 5706; } }
            public int P5710_PROGRAM_IDENTIFIER { get { return 5710; } }
            public int P5712_SERIES_PROGRAM_IDENTIFIER { get { return 5712; } }
        }

        /// <summary>
        /// Yes/no texts of the alarm window for one language.
        /// </summary>
        public struct AlarmParameters
        {
            public string _strY;
            public string _strN;
            public string _strYes;
            public string _strNo;
            public int LanguageId;
        }

        /// <summary>
        /// Settings of one bit alarm as the alarm dialogs read and write them.
        /// </summary>
        public struct AlarmInfo
        {
            public string[] AlarmText;
            public byte NoOfLanguges;
            public byte GroupNumber;
            public int TagId;
            public byte ConditionAlarmFlag;
            public byte BitAlarmNumber;
            public byte[] LanguageIndex;
            public byte CompareWith;
            public byte AutoAck;
            public ushort CondConstantValue;
            public byte IsAlarmAssign;
            public ushort AlarmNumber;
            public byte AlarmAttribute;
            public byte Severity;
            public byte Print;
            public int AutoAckTagId;
            public int AutoAckTagValue;
            public byte ConditionalOpretor;
            public byte[] DirectAddressTag;
            public byte[] IndirectAddressTag;
            public uint AlarmId;
            public bool AlarmActions;
            public byte[] DirectAddressAutoAckTag;
            public byte[] IndirectAddressAutoAckTag;
        }

        /// <summary>
        /// Rung and object of a FOR or NEXT instruction.
        /// </summary>
        public struct ForNextInfo
        {
            public int RungNo;
            public uint ObjectID;
        }

        /// <summary>
        /// Settings of a G9SP safety controller node (serial settings plus source and destination addresses).
        /// </summary>
        public struct G9SPNodeInfo
        {
            public ushort _usAddress;
            public byte _btPLCCode;
            public byte _btPort;
            public string _strName;
            public byte _btBaudRate;
            public byte _btDataBits;
            public byte _btRegLength;
            public string _strModel;
            public byte _btParity;
            public byte _btStopBits;
            public string _strPortName;
            public string _strProtocol;
            public ushort _usInterframeDelay;
            public byte _btInterByteDelay;
            public byte _btExpansionType;
            public byte _btPLCModel;
            public byte _btSpecialData1;
            public byte _btSpecialData2;
            public byte _btSpecialData3;
            public int _iNodeId;
            public ushort _usEthernetScanTime;
            public ushort _usEthernetResponseTimeOut;
            public byte _btType;
            public byte _btHasTag;
            public ushort _usTotalBlocks;
            public uint _uiEthernetIpAddress;
            public ushort _usEthernetPortNumber;
            public byte _btRetryCount;
            public ushort _usResponseTime;
            public byte _btFloatFormat;
            public byte _btIntFormat;
            public byte _btG9SPSrcNetwork;
            public byte _btG9SPSrcNode;
            public byte _btG9SPSrcID;
            public byte _btG9SPDestNetwork;
            public byte _btG9SPDestNode;
            public byte _btG9SPDestID;
            public byte _btReserved;
        }

        /// <summary>
        /// Column of a historical trend table (QT products).
        /// </summary>
        public struct DHistTrendLoggerGroupInfoQT
        {
            public string _Alignment;
            public string _selectedTagName;
            public uint _ColumnWidth;
            public int _DisplayTag;
            public string _HeaderName;
            public uint _Color;
            public byte GrpIndex;
            public byte _Thickness;
            public string _PrefixZero;
            public int _MinValue;
            public int _MaxValue;
            public string _DispalyDataFormat;
            public string _DataType;
            public byte _Digits;
            public int _Decimal;
        }

        /// <summary>
        /// A user of the application and the rights given to it.
        /// </summary>
        public struct UserData
        {
            public string _userName;
            public int _userID;
            public string _userPassword;
            public bool _userPermToCreateNewProject;
            public byte _userAccessLevel;
            public byte _userType;
            public bool _userConfigure;
            public bool _userExecute;
            public bool _userPermToDownload;
            public bool _userPermToUpload;
            public bool _userPermToConfLadderLogic;
            public string _userDescription;
            public string _userEmail;
            public string _userTelephone;
            public string _userSecretQuestion;
            public string _userAnswer;
        }

        /// <summary>
        /// Alarm configuration: type, scan time, acknowledgement and error text.
        /// </summary>
        public struct AlarmConfigInfo
        {
            public byte almType;
            public byte almAutoAck;
            public byte almScanTime;
            public string almErrText;
            public byte almActIfBufferFull;
        }

        /// <summary>
        /// Modbus broadcast settings of a master node, written raw per broadcasting node
        /// (NodeManager.cs:2798) and counted with SizeOf (GetBytesForBroadcastSettigs); field order as the
        /// XML table ModBrdcastSetgs stores them (NodeManager.cs:320-326).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BroadcastSettings
        {
            public ushort _usBroadcastEnableBit;
            public byte _btTypeNoOfRegister;
            public ushort _usNoOfRegisterData;
            public byte _btModbusTagType;
            public ushort _usModbusTagStartAddr;
            public ushort _usPrizmTagStartAddr;
        }

        /// <summary>
        /// Column of a data logger group table (QT products).
        /// </summary>
        public struct DLoggerGroupInfoQT
        {
            public string _selectedTagName;
            public string _HeaderName;
            public string _DispalyDataFormat;
            public string _DataType;
            public byte GrpIndex;
            public byte Digits;
            public int Decimal;
        }

        /// <summary>
        /// Block information passed with a tag when a tag is added; callers only pass it through.
        /// </summary>
        public struct Prizm3BlockStructure
        {
        }

        /// <summary>
        /// Use of a ladder block in the screen tasks of a screen.
        /// </summary>
        public struct ScreenLadderTaskInfo
        {
            public int ScreenNo;
            public bool IsUsedInWhileShowingTasks;
            public bool IsUsedInBeforeShowingTasks;
            public bool IsUsedInAfterHidingTasks;
            public string BlockName;
            public string ScreenName;
        }

        /// <summary>
        /// Touch-key task header shared by all states, written raw (WordWizard.TasksAndDraw.cs). Same 26-byte record
        /// that KeypadKeys.cs:332-365 reads by hand and SetTouchKeyByteSize counts (4 + 11 * 2): the
        /// touch-key byte count, the four corners, the three task counts, the three task byte totals and
        /// the key length word.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TaskListInfo4AS
        {
            public int iTouchKeyByte;
            public short sTopLeftX;
            public short sTopLeftY;
            public short sBottomRtX;
            public short sBottomRtY;
            public short sNoOfPressTasks;
            public short sNoOfPressedTasks;
            public short sNoOfReleaseTasks;
            public short sTotalPressTasks;
            public short sTotalPressedTasks;
            public short sTotalReleaseTasks;
            // key length word (KeypadKeys writes a fixed 2 here); no caller names it, the name is a guess
            public short sKeyLength;
        }

        /// <summary>
        /// One entry of the compile error list.
        /// </summary>
        public struct ErrorInfo
        {
            public int usScreenNumber;
            public string strErrorSourceName;
            public string strScreenName;
            public uint uiErrorSourceID;
            public byte btErrorType;
            public byte btWarningType;
            public string strScreenNotDefined;
        }

        /// <summary>
        /// Channel of a hardware pulse accumulator block: number and counted edges.
        /// </summary>
        public struct HWChannel_ConfigInfo
        {
            public byte btChannelNumber;
            public bool bRisingEdge;
            public bool bFallingEdge;
        }

        /// <summary>
        /// Serial-number, date and time columns of a historical trend table (QT products).
        /// </summary>
        public struct HisTrendGrpSetingDateTimeInfoQT
        {
            public bool blShowTitle;
            public uint SrAlignMent;
            public uint DateAlignMent;
            public uint TimeAlignMent;
            public string SrColumnName;
            public string DateColumnName;
            public string TimeColumnName;
            public uint SrColumnWidth;
            public uint SrColor;
            public uint DateColumnWidth;
            public uint DateColor;
            public uint TimeColumnWidth;
            public uint TimeColor;
            public int GrpNo;
            public uint SrColumnType;
            public uint DateColumnType;
            public uint TimeColumnType;
        }

        /// <summary>
        /// Per-state task header of a word button or lamp, written raw after each state (WordWizard.TasksAndDraw.cs:375).
        /// SetTouchKeyByteSize counts it as 1 + 1 + 9 * 2 = 20 bytes: the state number, an adjust byte and
        /// nine words. The order of the nine words is a guess (touch-key bytes, limits, counts, totals, in
        /// the order of the 4AS record).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TaskListInfo4ES
        {
            public byte btStateNo;
            public byte btAdjByte;
            public short sTouchKeyByte;
            public ushort usLowLimit;
            public ushort usHighLimit;
            public short sNoOfPressTasks;
            public short sNoOfPressedTasks;
            public short sNoOfReleaseTasks;
            public short sTotalPressTasks;
            public short sTotalPressedTasks;
            public short sTotalReleaseTasks;
        }

        /// <summary>
        /// A user of the access-level user list.
        /// </summary>
        public struct AccessLevelUserData
        {
            public int _userID;
            public string _userName;
            public string _userPassword;
            public int _userAccessLevel;
            public string _userDsc;
        }

        /// <summary>
        /// Tag used indirectly on a screen.
        /// </summary>
        public struct ScreenTagIDList
        {
            public ushort screenNumber;
            public int TagID;
        }

        /// <summary>
        /// MQTT publish grid: rows, columns and cell values.
        /// </summary>
        public struct structMQTTPublishInfo
        {
            public MQTTPublishDataInfo[,] ArrCellInfo;
            public int countRows;
            public byte publishDefined;
            public int countColmns;
        }

        /// <summary>
        /// MQTT subscribe grid: rows, columns and cell values.
        /// </summary>
        public struct structMQTTSubscribeInfo
        {
            public MQTTSubscribeDataInfo[,] ArrCellInfo;
            public int countRows;
            public byte subscribeDefined;
            public int countColmns;
        }

        /// <summary>
        /// Blocks of a node on a port.
        /// </summary>
        public struct BlockList
        {
            public List<ushort> _usBlockNumber;
            public byte _btPort;
            public ushort _usNodeAddress;
        }

        /// <summary>
        /// Conditional task of a word button or lamp, written raw (WordWizard.BinaryBlocks.cs:380-390). SetTouchKeyByteSize
        /// counts it as 1 + 1 + 2 + 6 + 1 + 2 + 1 = 14 bytes; the fields are laid out in that pattern (task
        /// code, operation value, operand number, the 6-byte indirect address, number of states, byte count
        /// of the conditional task and a trailing adjust byte). The placement is a guess from that count.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CondTaskInfo
        {
            public byte btTaskCode;
            public byte btOpnVal;
            public short sOpdNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] btIndirectAddrOfTask;
            public byte sNoOfState;
            public short sBytes4CondTask;
            public byte btAdjByte;
        }

        /// <summary>
        /// One node read from a node import file.
        /// </summary>
        public struct ImportNodeData
        {
            public string _Port;
            public string _NodeName;
            public int _NodeError;
            public string _Protocol;
            public string _Model;
            public int _slaveID;
            public int _ModbusBlkSz;
            public string _BaudRate;
            public string _Parity;
            public string _DataBit;
            public string _StopBit;
            public string _EthernetIPAddress;
            public string _NodeAddress;
        }

        /// <summary>
        /// One tag read from a tag import file.
        /// </summary>
        public struct ImportTagData
        {
            public string _TagNodeName;
            public string _Com1MappingAddress;
            public string _Com2MappingAddress;
            public string _TagPort;
            public string _TagPrefix;
            public string _Com3MappingAddress;
            public string _TagAddress;
            public int _TagBytes;
            public string _stratonDataType;
            public string _NativePrefix;
            public string _NativeAddr;
            public string _NativeAddrVal;
            public string _StratonInitialValue;
            public string _Dimension;
            public string _StringLength;
            public int _LowHigh;
            public int _SlotNo;
            public string _StratonBlockName;
            public byte _IsRetentive;
            public string _ArrTagInfo;
            public int _TagError;
            public string _TagName;
            public string _TagType;
            public byte _StratonBlockType;
        }

        /// <summary>
        /// Object, key, task and block counts and sizes of a screen.
        /// </summary>
        public struct ScreenMemoryStatus
        {
            public int _ScreenKeysSize;
            public int _noOfObject;
            public int _noofDataEntries;
            public int _Blocks_to_be_Read;
            public int _ScreenKeysCount;
            public int _BeforeShowingTaskCount;
            public int _WhileShowingTaskCount;
            public int _AfterHidingTaskCount;
            public int _ObjectsSize;
            public int _BlockSize;
            public int _BeforeShowingTaskSize;
            public int _WhileShowingTaskSize;
            public int _AfterHidingTaskSize;
            public int _ScreenBytes;
        }

        /// <summary>
        /// FTP host settings.
        /// </summary>
        public struct structFTPHostInfo
        {
            public byte _btEnableFTPHost;
            public string _strPort;
            public string _strUserName;
            public string _strPassword;
            public byte _btAnonymous;
            public string _strRootDirectory;
            public byte _btReadOnly;
        }

        /// <summary>
        /// FTP client settings: the tags and constant values of each FTP parameter.
        /// </summary>
        public struct structFTPInfo
        {
            public structFTPInfoArray _ArrayInfo;
            public int _tagIDMediaStatus;
            public int _tagIDNetConnStatus;
            public int _tagIDFileSendStatus;
            public int _tagIDFTPStatus;
            public int _tagIDFTPBlkStatus;
            public int _tagIDEnableBit;
            public int _tagIDResendBit;
            public int _tagIDGrpNumber;
            public int _tagIDSourceMedia;
            public int _tagIDDestMedia;
            public int _tagIDFileSendAtEvery;
            public int _tagIDAPN;
            public int _tagIDUserName;
            public int _tagIDPassword;
            public int _tagIDServerAddr;
            public int _tagIDDestPath;
            public byte _btGroupNumber;
            public byte _btSourceMedia;
            public byte _btDestMedia;
            public byte _btAPN;
            public byte _btUsername;
            public byte _btPassword;
            public byte _btServerAddr;
            public byte _btdestPath;
            public byte _btSendFileAtEvery;
            public int _btFTPConfig;
            public string _strGroupNumber;
            public string _strAPN;
            public string _strUsername;
            public string _strPassword;
            public string _strServerAddr;
            public string _strdestPath;
            public byte _SourceMedia;
            public byte _DestinationMedia;
            public byte _btFileSendHour;
            public byte _btFileSendMinute;
            public byte _btFileSendSeconds;
        }

        /// <summary>
        /// MQTT broker settings.
        /// </summary>
        public struct structMQTTBrokerInfo
        {
            public string _strMQTTCloud;
            public string _strMQTTProtocol;
            public string _strBrokerServerAddress;
            public string _strPort;
            public string _strUserName;
            public string _strPassword;
            public byte _btSSLEnable;
            public string _strKeepAliveTime;
            public string _strRegistrationID;
        }

        /// <summary>
        /// Register or coil type of a PLC for gateway mapping.
        /// </summary>
        public struct GwyRegCoilInfo
        {
            public string strHiLimit_Part1;
            public string strHiLimit_Part2;
            public string strLoLimit_Part1;
            public string strDataType_Part2;
            public int Len_Part2;
            public string strSuffix;
            public int Len_Part1;
            public string strLoLimit_Part2;
            public int NoParts;
            public string strDataType_Part1;
            public string strName;
            public string strPrefix;
            public string strType;
            public string strRWType;
            public string strBlockSize;
        }

        /// <summary>
        /// Register range of a PLC model (from ModelInformation.xml).
        /// </summary>
        public struct PLCRangeInfo
        {
            public string _Prefix;
            public string _Suffix;
            public int _BlockSize;
            public string _RegMinRange;
            public string _RegMaxRange;
            public string _RegMinRange2;
            public string _RegMaxRange2;
            public string _DataTypePart1;
            public string _DataTypePart2;
            public int _LengthPart1;
            public int _RegNo;
            public int NoOfParts;
            public int _LengthPart2;
        }

        /// <summary>
        /// An MQTT publish topic.
        /// </summary>
        public struct PublishTopicInfo
        {
            public int _iId;
            public string _strDescription;
            public string _strTopicName;
            public string _strQoS;
        }

        /// <summary>
        /// Screen number and name.
        /// </summary>
        public struct ScreenInformation
        {
            public string _ScreenNumber;
            public string _ScreenName;
        }

        /// <summary>
        /// An MQTT subscribe topic.
        /// </summary>
        public struct SubscribeTopicInfo
        {
            public int _iId;
            public string _strDescription;
            public string _strTopicName;
            public string _strQoS;
        }

        /// <summary>
        /// XY plot settings written to the firmware file by XYPlotInfoClass.
        /// </summary>
        public struct XYPlotInfoForFirmwareStructure
        {
            public int NoOfPoint;
            public byte XAxisDataType;
            public List<byte[]> _DirectTagAddrArray_X;
            public List<byte[]> _IndirectTagAddrArray_X;
            public List<byte[]> _DirectTagAddrArray_Y;
            public List<byte[]> _IndirectTagAddrArray_Y;
            public byte ActionAftMemFull;
            public byte[] _xDirectTagAddr;
            public byte[] _xIndirectTagAddr;
            public byte[] _yDirectTagAddr;
            public byte[] _yIndirectTagAddr;
            public byte[] _DirectTagAddrStartCoil;
            public byte[] _IndirectTagAddrStartCoil;
            public byte[] _DirectTagAddrStopCoil;
            public byte[] _IndirectTagAddrStopCoil;
            public byte[] _DirectTagAddrArrayIndex;
            public byte[] _IndirectTagAddrArrayIndex;
            public byte YAxisDataType;
        }

        /// <summary>
        /// Analog input channel settings kept by the project. Nothing in the tree reads or writes the fields
        /// beyond copying them (Application.HelpersAndPortFormats.cs:600-680); the field types are a guess from their names.
        /// </summary>
        public struct AnalogInputConfiguration
        {
            public byte AdjustingByte1;
            public byte BaudRate;
            public byte DataBit;
            public byte DeviceId;
            public short InputCalibration;
            public byte InputChannelDependentTypeIndex;
            public byte InputChannelIndex;
            public byte InputChannelNo;
            public byte InputChannelTypeChar;
            public byte InputChannelTypeIndex;
            public byte InputDataRegister1TypeIndex;
            public ushort InputDataRegister1Value;
            public byte InputDataRegister2TypeIndex;
            public ushort InputDataRegister2Value;
            public byte InputDataRegister3TypeIndex;
            public ushort InputDataRegister3Value;
            public byte InputDataRegister4TypeIndex;
            public ushort InputDataRegister4Value;
            public ushort NormalizationFactor;
            public byte Parity;
            public byte[] ReservedBytes;
            public byte StopBit;
        }

        /// <summary>
        /// Analog output channel settings kept by the project; field types are a guess from their names
        /// (see AnalogInputConfiguration).
        /// </summary>
        public struct AnalogOutputConfiguration
        {
            public byte AdjustingByte3;
            public byte AdjustingByte4;
            public short OutputCalibration;
            public byte OutputChannelDependentTypeIndex;
            public byte OutputChannelIndex;
            public byte OutputChannelNo;
            public byte OutputChannelTypeChar;
            public byte OutputChannelTypeIndex;
            public byte OutputDataRegister1TypeIndex;
            public ushort OutputDataRegister1Value;
            public byte OutputDataRegister2TypeIndex;
            public ushort OutputDataRegister2Value;
            public byte OutputDataRegister3TypeIndex;
            public ushort OutputDataRegister3Value;
            public byte OutputDataRegister4TypeIndex;
            public ushort OutputDataRegister4Value;
            public byte[] ReservedBytes;
        }

        /// <summary>
        /// A ladder breakpoint.
        /// </summary>
        public struct BreakPointInfo
        {
            public long StepAddress;
            public uint ObjectID;
            public ushort ScreenNumber;
        }

        /// <summary>
        /// Address of a counter operand.
        /// </summary>
        public struct CounterAddressListInfo
        {
            public string TagAddress;
            public string Prefix;
            public int value;
            public int OperandType;
        }

        /// <summary>
        /// One decoded cell of a rung while the ladder is compiled.
        /// </summary>
        public struct LadderCompilationRungInfo
        {
            public string Operand;
            public int SourceTagIndex;
            public int InstructuonType;
            public int Datatype;
            public int TableSize;
            public int Leading_Trailing_Count;
            public int DestinationTagIndex;
            public int ByteFormat;
            public string Constant_String;
            public int ThirdOprandTagIndex;
            public int FW_Link;
            public int FW_End_Position;
            public int BK_End_Position;
            public int VLinkVariable;
            public int BK_Link;
            public int Constant;
            public int ByteOrderValue;
            public byte[] Direct_Address_Source;
            public byte[] Indirect_Address_Source;
            public byte[] Direct_Address_Dest;
            public byte[] Indirect_Address_Dest;
        }

        /// <summary>
        /// Settings of a ladder block screen.
        /// </summary>
        public struct LadderScreenInfo
        {
            public string LadderBlockName;
            public RungManager RungManager;
            public int LadderCommentTextColor;
            public int LadderCommentBackColor;
            public Font LadderCommentFont;
            public int LadderBlockTypeIndex;
            public int BlockType;
            public int GrpNumber;
            public ArrayList ListChannelInfo;
            public string strPassword;
        }

        /// <summary>
        /// Mitsubishi Q settings of a node.
        /// </summary>
        public struct MITQSettings
        {
            public byte NodeAddress;
            public byte Port;
            public byte NetworkNumber;
            public byte PCNumber;
            public ushort DestModuleIONo;
            public byte DestModuleStNo;
        }

        /// <summary>
        /// A task used on a screen object.
        /// </summary>
        public struct ScreenTaskUsage
        {
            public string ObjectText;
            public int ScreenNumber;
            public string Coordinate;
            public string TaskName;
            public ClassIdentification iClassIdentification;
            public int iEntityId;
            public int screenTaskType;
            public int screenTaskID;
        }

        /// <summary>
        /// Address of a timer operand.
        /// </summary>
        public struct TimerAddressListInfo
        {
            public string TagAddress;
            public string Prefix;
            public double value;
            public int OperandType;
        }

        /// <summary>
        /// Siemens USS settings of a node.
        /// </summary>
        public struct USSDriverInfo
        {
            public byte _btPort;
            public byte _btNodeAddress;
            public ushort _usControlWord1;
            public ushort _usControlWord2;
            public ushort _usControlWord3;
            public ushort _usStatusWord1;
            public ushort _usStatusWord2;
        }

        /// <summary>
        /// Ethernet settings of the unit.
        /// </summary>
        public struct EthernetSettings
        {
            public string _IPAdderess;
            public bool _DHCP;
            public int _DownloadPort;
            public string _SubnetMask;
            public string _DefaultGateway;
            public int _MonitoringPort;
        }

        /// <summary>
        /// Download-configuration check boxes of the base and the 16 expansion slots.
        /// </summary>
        public struct ExpansionSlotsCheckBox
        {
            public uint uiChkBoxBase_DownloadConfigSettings;
            public uint uiChkBoxSlot1_DownloadConfigSettings;
            public uint uiChkBoxSlot2_DownloadConfigSettings;
            public uint uiChkBoxSlot3_DownloadConfigSettings;
            public uint uiChkBoxSlot4_DownloadConfigSettings;
            public uint uiChkBoxSlot5_DownloadConfigSettings;
            public uint uiChkBoxSlot6_DownloadConfigSettings;
            public uint uiChkBoxSlot7_DownloadConfigSettings;
            public uint uiChkBoxSlot8_DownloadConfigSettings;
            public uint uiChkBoxSlot9_DownloadConfigSettings;
            public uint uiChkBoxSlot10_DownloadConfigSettings;
            public uint uiChkBoxSlot11_DownloadConfigSettings;
            public uint uiChkBoxSlot12_DownloadConfigSettings;
            public uint uiChkBoxSlot13_DownloadConfigSettings;
            public uint uiChkBoxSlot14_DownloadConfigSettings;
            public uint uiChkBoxSlot15_DownloadConfigSettings;
            public uint uiChkBoxSlot16_DownloadConfigSettings;
        }

        /// <summary>
        /// Options of an object export.
        /// </summary>
        public struct ExportObjectsInfo
        {
            public List<string> _ScreenNo;
            public bool _IsAscii;
            public string _ProjectName;
            public string _FileName;
        }

        /// <summary>
        /// A gateway block; callers only pass it through.
        /// </summary>
        public struct GwyBlockInfo
        {
        }

        /// <summary>
        /// Ladder block settings written raw after the block's font (LadderScreen.FileReadWrite.cs:217-233), in the order they
        /// are filled and read back.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LadderSaveBlockInfo
        {
            public int BlockType;
            public int TotalRungs;
            public int TotalColumns;
            public int Commenttextcolor;
            public int CommentBackcolor;
            public int Rung1Backcolor;
            public int Rung2Backcolor;
        }

        /// <summary>
        /// One rung's settings, written raw before its comment (LadderScreen.FileReadWrite.cs:294-313). The comment height
        /// is kept in cell units.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LadderSaveRungInfo
        {
            public bool ShowCommentArea;
            public int HeightCommentArea;
            public int NoRungCells;
        }

        /// <summary>
        /// Value of a cell of the MQTT publish grid.
        /// </summary>
        public struct MQTTPublishDataInfo
        {
            public string Value;
        }

        /// <summary>
        /// Value of a cell of the MQTT subscribe grid.
        /// </summary>
        public struct MQTTSubscribeDataInfo
        {
            public string Value;
        }

        /// <summary>
        /// Node name and id as listed in the property grid.
        /// </summary>
        public struct PropertyGridNodeInfo
        {
            public string _strNodeName;
            public int _iNodeId;
        }

        /// <summary>
        /// A tag entered in the property grid (Application.AddPropertyGridTagData).
        /// </summary>
        public struct PropertyGridAddTagData
        {
            public string _TagName;
            public string _TagAddress;
            public string _strPrefix;
            public string _NodeName;
            public byte _TagType;
            public byte _NoOfBytes;
            public string _StratonDataType;
        }

        /// <summary>
        /// Register and coil types and ranges of a node as listed in the property grid.
        /// </summary>
        public struct PropertyGridRegCoilType
        {
            public int _iNodeId;
            public List<string> _lstStrRegCoilType;
            public List<string> _lstStrPrefix;
            public List<int> _lstIntMinRange;
            public List<int> _lstIntMaxRange;
            public List<string> _lstStrPrefixRange;
            public List<string> _lstStrBitRegType;
        }

        /// <summary>
        /// An object read from an object import file.
        /// </summary>
        public struct ImportObj
        {
            public uint _ObjId;
            public string _ScreenName;
            public string ShapeType;
            public string[][] _LanguageText;
        }

        /// <summary>
        /// Options of an object import.
        /// </summary>
        public struct ImportObjectsInfo
        {
            public bool _IsAscii;
            public string _ProjectName;
            public string _FileName;
        }

        /// <summary>
        /// Options and column positions of a tag import.
        /// </summary>
        public struct ImportTagInfo
        {
            public int _BytesColumn;
            public int _SlotNumberColumn;
            public int _modbusSlaveIDColumn;
            public int _modbusWordsColumn;
            public int _IsRetentiveColumn;
            public int _NativePrefixColumn;
            public int _NativeAddressColumn;
            public int _NativeAddrValColumn;
            public int _StratonBlockTypeColumn;
            public int _Com1MappingAddressColumn;
            public int _Com2MappingAddressColumn;
            public int _Com3MappingAddressColumn;
            public int _NodeName1Column;
            public int _ProtocolColumn;
            public int _ModelColumn;
            public int _PortColumn;
            public int _TagNameColumn;
            public int _TagTypeColumn;
            public int _TagPrefixColumn;
            public int _TagAddressColumn;
            public int _TagPortcolumn;
            public int _NodeName2Column;
            public int _StratonBlockNameColumn;
            public int _StratonInitialValueColumn;
            public int _StringLength;
            public int _dimensionColumn;
            public int _arrTagInfoColumn;
            public string _ImportFileName;
            public int _BaudRate;
            public int _Parity;
            public int _DataBit;
            public int _StopBit;
            public int _EthernetIPAddress;
            public int _NodeAddress;
            public bool _IsAscii;
            public bool _ViewLogFile;
        }

        /// <summary>
        /// Name, type and screen of a ladder block.
        /// </summary>
        public struct LadderBlockListInfo
        {
            public string BlockName;
            public int BlockType;
            public ushort ScreenNumber;
        }

        /// <summary>
        /// Printer port settings; callers only pass them through.
        /// </summary>
        public struct PrinterPortSettings
        {
        }

        /// <summary>
        /// Column headers of an alarm import file.
        /// </summary>
        public struct ReadHeader
        {
            public string TagName;
            public string ConditionalOperator;
            public string Severity;
            public string AcknowledgeTag;
            public string Print;
            public string History;
            public string IsAlarmAssign;
            public string AlarmNumber;
            public string TagAddress;
            public string Language1;
        }

        /// <summary>
        /// One alarm read from an alarm import file.
        /// </summary>
        public struct ReadImportAlarmData
        {
            public uint AlarmID;
            public string[] AlarmText;
            public byte Severity;
            public string AutoAckTag;
            public byte AutoAck;
            public byte NoOfLanguages;
            public ushort CondConstantValue;
            public byte[] LanguageIndex;
            public string TagName;
            public byte AlarmAttribute;
            public int AutoAckTagId;
            public int AutoAckTagValue;
            public byte[] DirectAddressAutoAckTag;
            public byte[] IndirectAddressAutoAckTag;
            public byte Print;
            public byte CompareWith;
            public byte GroupNumber;
            public byte IsAlarmAssign;
            public int TagId;
            public byte ConditionAlarmFlag;
            public byte ConditionalOperator;
            public byte[] DirectAddressTag;
            public byte[] IndirectAddressTag;
            public bool AlarmActions;
        }

        /// <summary>
        /// IEC (Straton) settings of a tag, written field by field (Block.cs WriteStratonTagInfo).
        /// </summary>
        public struct StratonTagStructure
        {
            public string _initalValue;
            public string _Dimension;
            public string _StructureName;
            public string _nativePrefix;
            public string _nativeAddrVal;
            public string _nativeAddress;
            public string _ArrTagInfo;
            public string _StructureObjName;
            public byte _dataType;
            public byte _blockType;
            public byte _stringLength;
            public byte _IsRetentiveRegister;
            public byte _IsSystemTag;
            public byte _slotNo;
            public byte _reserved5;
        }

        /// <summary>
        /// Reconnect entry of a node: its address and the 6-byte indirect address of its reconnect bit
        /// (NodeManager.cs:1647-1668).
        /// </summary>
        public struct stReconnectNode
        {
            public ushort _usAddr;
            public byte[] _BitAddr;

            public stReconnectNode(int pBitAddrSize)
            {
                _usAddr = 0;
                _BitAddr = new byte[pBitAddrSize];
            }
        }

        /// <summary>
        /// Alarm information for printing; callers only pass it through.
        /// </summary>
        public struct AlarmInformation
        {
        }

        /// <summary>
        /// Application information; callers only pass it through.
        /// </summary>
        public struct ApplicationInformation
        {
        }

        /// <summary>
        /// A base screen and the template screens associated with it.
        /// </summary>
        public struct AssociatedScreenInfo
        {
            public List<int> AssoTemplateList;
            public List<string> AssoTemplateNames;
            public ushort BaseScreenNo;
        }

        /// <summary>
        /// A gateway control word; callers only pass it through.
        /// </summary>
        public struct GwyContolWordInfo
        {
        }

        /// <summary>
        /// Gateway PLC information; callers only pass it through.
        /// </summary>
        public struct GwyPLCInfo
        {
        }

        /// <summary>
        /// Project memory status; callers only pass it through.
        /// </summary>
        public struct MemoryStatus
        {
        }

        /// <summary>
        /// Node information for printing; callers only pass it through.
        /// </summary>
        public struct NodeInformation
        {
        }

        /// <summary>
        /// Array tag index of an object: the object's name, its tag and the index entry.
        /// </summary>
        public struct ObjectArrayTagIndex
        {
            public string ObjectName;
            public int TagID;
            public TaskArrayIndex ArrayIndex;
        }

        /// <summary>
        /// Prefix and suffix of a PLC register type.
        /// </summary>
        public struct PLCGeneralInfo
        {
            public string _Prefix;
            public string _Suffix;
        }

        /// <summary>
        /// Unit settings for printing; callers only pass them through.
        /// </summary>
        public struct PrizmUnitInformation
        {
        }

        /// <summary>
        /// Communication module settings; callers only pass them through.
        /// </summary>
        public struct CommnicationModuleInfo
        {
        }

        /// <summary>
        /// E-mail settings; callers only pass them through.
        /// </summary>
        public struct EmailConfigData
        {
        }

        /// <summary>
        /// Error message settings (QT products); callers only pass them through.
        /// </summary>
        public struct ErrorMessageInfoQT
        {
        }

        /// <summary>
        /// Options and column positions of a tag export.
        /// </summary>
        public struct ExportTagInfo
        {
            public bool _Ascii;
            public string _FileName;
            public bool _OverWrite;
            public int _TagNameColumn;
            public int _TagTypeColumn;
            public int _TagPrefixColumn;
            public int _TagAddressColumn;
            public int _BytesColumn;
            public int _TagPortcolumn;
            public int _NodeName2Column;
            public int _NativePrefixColumn;
            public int _NativeAddressColumn;
            public int _NativeAddrValColumn;
            public int _SlotNumberColumn;
            public int _StratonBlockTypeColumn;
            public int _StratonBlockNameColumn;
            public int _StratonInitialValueColumn;
            public int _IsRetentiveColumn;
            public int _StringLength;
            public int _DimensionColumn;
            public int _arrTagInfoColumn;
            public int _NodeName1Column;
            public int _ProtocolColumn;
            public int _ModelColumn;
            public int _PortColumn;
            public int _ModbusSlaveIDColumn;
            public int _ModbusBlkSzColumn;
            public int _BaudRate;
            public int _Parity;
            public int _DataBit;
            public int _StopBit;
            public int _EthernetIPAddress;
            public int _NodeAddress;
        }

        /// <summary>
        /// A match of a ladder search.
        /// </summary>
        public struct FindInfo
        {
            public uint ObjectID;
            public int RungNo;
            public string BlockName;
            public string InstName;
            public int LineNo;
        }

        /// <summary>
        /// Gateway error bit settings; callers only pass them through.
        /// </summary>
        public struct GwyErrorBitInfo
        {
        }

        /// <summary>
        /// Size and name of a ladder block as printed.
        /// </summary>
        public struct LadderBlockPrintInfo
        {
            public int PrintHeight;
            public ushort ScreenNumber;
            public string BlockName;
            public int PrintWidth;
            public int IECBlockType;
        }

        /// <summary>
        /// Model number and resolution of a product (product conversion).
        /// </summary>
        public struct ProductInformation
        {
            public int ModelNo;
            public float ResolutionX;
            public float ResolutionY;
        }

        /// <summary>
        /// Alarm configuration of QT products; callers only pass it through.
        /// </summary>
        public struct QT_AlarmConfigInfo
        {
        }

        /// <summary>
        /// Alarm settings of QT products; callers only pass them through.
        /// </summary>
        public struct QT_AlarmSettings
        {
        }

        /// <summary>
        /// Recipe configuration; callers only pass it through.
        /// </summary>
        public struct RecipeConfigInfo
        {
        }

        /// <summary>
        /// Screen saver settings; callers only pass them through.
        /// </summary>
        public struct ScreenSaverSettings
        {
        }

        /// <summary>
        /// Power-on message settings; callers only pass them through.
        /// </summary>
        public struct SetPowerOnMessage
        {
        }

        /// <summary>
        /// Totalizer settings; callers only pass them through.
        /// </summary>
        public struct TotalizerInfo
        {
        }

        /// <summary>
        /// Array index information of the FTP parameter tags.
        /// </summary>
        public struct structFTPInfoArray
        {
            public TaskArrayIndex _EnableBitArray;
            public TaskArrayIndex _ResendBitArray;
            public TaskArrayIndex _GrpNumberArray;
            public TaskArrayIndex _SourceMediaArray;
            public TaskArrayIndex _DestMediaArray;
            public TaskArrayIndex _FileSendAtEveryArray;
            public TaskArrayIndex _MediaStatusArray;
            public TaskArrayIndex _NetConnStatusArray;
            public TaskArrayIndex _FileSendStatusArray;
            public TaskArrayIndex _FTPStatusArray;
            public TaskArrayIndex _FTPBlkStatusArray;
        }

        /// <summary>
        /// Task import information; callers only pass it through.
        /// </summary>
        public struct ImportTaskInfo
        {
        }

        /// <summary>
        /// A retained IEC variable; callers only pass it through.
        /// </summary>
        public struct Retain_VMDBInfo
        {
        }

        /// <summary>
        /// Palette indexes that callers read through ProductDataInfo.WindowsColor and use as ColorArray rows;
        /// the index is the number at the end of each name.
        /// </summary>
        public struct WindowsColorIndex
        {

            public int PALETTERELATIVE_WHITE_INDEX_15 { get { return 15; } }
            public int PALETTERELATIVE_LIGHT_GREEN_INDEX_19 { get { return 19; } }
            public int PALETTERELATIVE_LIGHT_CYAN_INDEX_26 { get { return 26; } }
            public int PALETTERELATIVE_DARK_MAGENTA_INDEX_48 { get { return 48; } }
            public int PALETTERELATIVE_LIGHT_CYAN_INDEX_57 { get { return 57; } }
            public int PALETTERELATIVE_GREEN_INDEX_97 { get { return 97; } }
            public int PALETTERELATIVE_LIGHT_YELLOW_INDEX_101 { get { return 101; } }
            public int PALETTERELATIVE_LIGHT_MAGENTA_INDEX_112 { get { return 112; } }
            public int PALETTERELATIVE_ORANGE_INDEX_133 { get { return 133; } }
            public int PALETTERELATIVE_LIGHT_GREEN_INDEX_240 { get { return 240; } }
        }

        /// <summary>
        /// Object being resized and the side and offset of the drag (the type of g_Resize_ObjectInfo,
        /// Rectangular.cs:511-514).
        /// </summary>
        public struct ResizeObjectInfo
        {
            public uint ObjectID;
            public int Side;
            public int dx;
            public int dy;
        }

        /// <summary>
        /// Orders boxed stReconnectNode entries by node address, lowest first, so the reconnect
        /// list is written in ascending address order.
        /// </summary>
        public class StructReconnectNodeComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return ((stReconnectNode)x)._usAddr.CompareTo(((stReconnectNode)y)._usAddr);
            }
        }

        #endregion
    }
}
