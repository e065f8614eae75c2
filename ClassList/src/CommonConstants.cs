using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace ClassList
{
    /// <summary>
    /// Shared constants, enums and application-wide state of the project model. The nested
    /// structs live in CommonConstants.Structs.cs and the helper methods in
    /// CommonConstants.Methods.cs.
    /// </summary>
    public static partial class CommonConstants
    {
        #region Nested enums

        /// <summary>
        /// Product IDs of the panel groups whose clock-setting screen has its own layout
        /// (Screen.RTCSetting.cs). The tree names the groups but not their IDs, so these are placeholders
        /// outside the product IDs the code compares with.
        /// </summary>
        public enum ProductIDCodes
        {
            PX5_512_384 = 9201,
            PX5_256_192 = 9202,
            PX3_PV3 = 9203,
            PX3_PV3_HMI_3_8 = 9204,
            T2_T3_T6 = 9205,
            T40_Prv3 = 9206,
            Touch_4_8 = 9207,
            Touch_5_4 = 9208
        }

        /// <summary>
        /// Address kind of a ladder operand. 0 is a direct address and 1 a constant, as the
        /// instructions store them (_intAddressTypeRegA == 0 is the address case, Compare.cs).
        /// </summary>
        public enum AddressType
        {
            DIRECT_ADDRESS = 0,
            ADDRESS_TYPE_ABSOLUTE = 0,
            ADDRESS_TYPE_INDIRECT = 1
        }

        /// <summary>
        /// Bit and register tag types as the tag table stores them in TgType: 49 coil, 50
        /// register (ImportFileHandler.GetTagType). Compared with int values without a cast.
        /// </summary>
        public static class TagTypeBitRegCoil
        {
            public const int COIL = 49;
            public const int REGISTER = 50;
        }

        /// <summary>
        /// Operand of a data transfer: an address (0) or a constant (1).
        /// </summary>
        public enum ADDRESS_TYPE
        {
            ADDR_TYPE_ADDRESS = 0,
            ADDR_TYPE_CONST = 1
        }

        /// <summary>
        /// Data type of a compare instruction, in the numbering of FormatTagValueString
        /// (0 unsigned, 1 signed, 2 and 3 hex, 4 float).
        /// </summary>
        public enum DataTypeInfo
        {
            kSInt32 = 1,
            kReal = 4
        }

        /// <summary>
        /// Instruction codes stored by version 2 and later ladder block files in place of the
        /// drawing object ID (LadderScreen.FileReadWrite.cs). The writer (GetInstructionID_FromShapeID) and the
        /// reader (GetShapeID_FromInstructionID) of LadderScreen both take them from this enum; 0
        /// stands for "not an instruction". The numbers are a guess.
        /// </summary>
        public enum InstructionCategory
        {
            BACBIT = 1,
            COUNTER,
            TIMERS,
            DATATRANS,
            MULTPLEXR,
            MATHMTIC,
            SFTBIT,
            SFTMBIT,
            SFTREG,
            CMPINST,
            PRGCTL,
            DATACNVSN,
            DATAPRCS,
            FUNCTIONS,
            FLIPFLOP,
            UPLOADLOGGEDDATA,
            FLOAT_DATACNVSN,
            LOGICALCNVSN,
            BLOCK_COPY
        }

        /// <summary>
        /// Older product identifiers used when screens of older products are converted.
        /// Distinct from the top-level Product_Identifier. The tree does not show their numbers,
        /// so these are placeholders outside the product IDs the code compares with.
        /// </summary>
        public enum Product_Identifier
        {
            iGT175 = 9101,
            iGT510 = 9102,
            iGT512 = 9103,
            iGT515 = 9104,
            iNQ5 = 9105,
            iNQ810 = 9106,
            iINFITOUCH8 = 9107
        }

        /// <summary>
        /// TgType values of the tag table: 49 bit, 51 bit-addressed register
        /// (ImportFileHandler.GetTagType). DISPLAYDATATYPE marks a display-data block; it only
        /// has to differ from the default block type 0 (Block.GetTagType), its value is a guess.
        /// </summary>
        public enum DataTypeFlag
        {
            BITTYPE = 49,
            BITADDRREGTYPE = 51,
            DISPLAYDATATYPE = 52
        }

        /// <summary>
        /// Operand type of a ladder monitor entry: 1 is a register/tag address (the literal
        /// OperandType = 1 of the sibling instructions).
        /// </summary>
        public enum LadderTagOperandType
        {
            TYPE_REGISTER = 1
        }

        /// <summary>
        /// Draw style of a bit wizard; the same members and values as the top-level
        /// WizardDrawStyle, which stores the ButtonStyle byte.
        /// </summary>
        public enum WizardDrawStyle
        {
            RECTANGLE = (int)global::ClassList.WizardDrawStyle.RECTANGLE,
            ELLIPSE = (int)global::ClassList.WizardDrawStyle.ELLIPSE,
            ROUNDEDRECTANGLE = (int)global::ClassList.WizardDrawStyle.ROUNDEDRECTANGLE,
            INVISIBLE = (int)global::ClassList.WizardDrawStyle.INVISIBLE,
            BITMAP = (int)global::ClassList.WizardDrawStyle.BITMAP,
            USERDEFINEDIMAGES = (int)global::ClassList.WizardDrawStyle.USERDEFINEDIMAGES,
            FROMPICTURELIBRARY = (int)global::ClassList.WizardDrawStyle.FROMPICTURELIBRARY,
            FLIPPABLE = (int)global::ClassList.WizardDrawStyle.FLIPPABLE
        }

        /// <summary>
        /// Operand type of a ladder monitor entry: 1 is a tag address.
        /// </summary>
        public enum OperandType
        {
            TAG_ADDRESS = 1
        }

        /// <summary>
        /// Screen type byte of a screen header; the same values as the top-level ScreenType.
        /// </summary>
        public enum ScreenType
        {
            Ladder = (int)global::ClassList.ScreenType.Ladder
        }

        /// <summary>
        /// Screen property byte of a screen header; the same values as the top-level
        /// ScreenProperties.
        /// </summary>
        public enum ScreenProperties
        {
            DisplayScreen = (int)global::ClassList.ScreenProperties.DisplayScreen
        }

        /// <summary>
        /// Operand number inside a math instruction: A, B and the result (0, 1, 2 as the
        /// instructions number their operands).
        /// </summary>
        public enum LadderInstructionOperandNumber
        {
            NUM_A = 0,
            NUM_B = 1,
            NUM_RESULT = 2
        }

        /// <summary>
        /// Field of an operand that was clicked: 0 the address, 1 the name ("intFieldType == 1 //
        /// Operand Name" in the instructions).
        /// </summary>
        public enum LadderOperandFieldType
        {
            TYPE_OPERAND_ADDRESS = 0,
            TYPE_OPERAND_NAME = 1
        }

        /// <summary>
        /// Object type byte of wizard objects on a screen: 61 bit button, 62 bit lamp, 63 word
        /// button, 64 word lamp (BitWizard.cs, WordWizard.ProjectCopyAndDefaults.cs), text wizard as its drawing object
        /// ID (TextWizard.cs).
        /// </summary>
        public enum ObjectType
        {
            OBJECT_TEXT_WIZARD = (int)DrawingObjects.TEXTWIZARD,
            OBJECT_BIT_WIZARD = 61,
            OBJECT_BIT_WIZARD_REGISTER = 62,
            OBJECT_WORD_WIZARD = 63,
            OBJECT_WORD_WIZARD_REGISTER = 64
        }

        /// <summary>
        /// Operand size in bytes.
        /// </summary>
        public enum NoOfBytes
        {
            TWO_BYTE = 2
        }

        /// <summary>
        /// Program block types of an uploaded ladder program, in the order of the upload switch
        /// (ScreenManager.LadderUpload.cs); Subroutine is the highest accepted value.
        /// </summary>
        public enum ProgramBlockType
        {
            MainProg = 0,
            FixedScanInt,
            HighSpeedTimerInt,
            FastLogicInterrupt,
            HardwareInterrupt,
            Subroutine
        }

        /// <summary>
        /// Register operands A to D of an instruction (operand numbers 0 to 3).
        /// </summary>
        public enum LadderRegOperand
        {
            REG_A = 0,
            REG_B,
            REG_C,
            REG_D
        }

        /// <summary>
        /// Field clicked on an operand: 0 the address, 1 the tag name.
        /// </summary>
        public enum LadderClickOperandType
        {
            TAGADDRESS = 0,
            TAGNAME = 1
        }

        /// <summary>
        /// Operand number of a shift instruction (0 and 1).
        /// </summary>
        public enum OperandNumber
        {
            OPERAND_NUMBER_ONE = 0,
            OPERAND_NUMBER_TWO = 1
        }

        /// <summary>
        /// Monitor operand type; the call sites note the value 1.
        /// </summary>
        public enum TagOperandType
        {
            OPERAND_TYPE_INT_16 = 1
        }

        /// <summary>
        /// PLC family of a node, from its PLC code. Invalid is 0 (no node); the other numbers
        /// are a guess.
        /// </summary>
        public enum PLCType
        {
            Invalid = 0,
            PRIZM = 1,
            Genius = 2,
            Siemens = 3
        }

        /// <summary>
        /// Parameter data type of an instruction, used to size its compiled operands.
        /// </summary>
        public enum ParameterDataTypes_InstructionWise
        {
            BYTE_COMPARE = 0,
            SHORT_COMPARE,
            CHARACTER_COMPARE,
            INTEGER_COMPARE,
            FLOAT_COMPARE
        }

        /// <summary>
        /// Index register of an indirect address: 1 I, 2 J, 3 K (0 is no index; Functions.cs
        /// appends "+I", "+J", "+K" for 1, 2, 3).
        /// </summary>
        public enum IndexAddressType
        {
            TYPE_I_ADDRESS = 1,
            TYPE_J_ADDRESS = 2,
            TYPE_K_ADDRESS = 3
        }

        /// <summary>
        /// Operand field: 0 the address, 1 the tag name.
        /// </summary>
        public enum OperandFieldType
        {
            OPERAND_FIELD_TYPE_ADDRESS = 0,
            OPERAND_FIELD_TYPE_TAGNAME = 1
        }

        /// <summary>
        /// Data type of an XY plot label; float is the data type 4 that the instructions use for
        /// floats.
        /// </summary>
        public enum LabelTagType
        {
            FLOATVAL = 4
        }

        /// <summary>
        /// Animation byte of a shape: 0 is none.
        /// </summary>
        public enum Animations
        {
            Visibility = 1,
            Blinking = 2,
            Rotation = 3
        }

        /// <summary>
        /// Frame style of a word wizard state. It is tested on the same ButtonStyle byte that
        /// WordWizard.StateDrawing.cs reads as WizardDrawStyle, so the values follow that enum: the flat,
        /// raised and inset frames are the shape styles 0-2, the picture styles are BITMAP (4)
        /// and FROMPICTURELIBRARY (6), which draw the picture file name, and the text pixmap is
        /// USERDEFINEDIMAGES (5), which draws the user file name.
        /// </summary>
        public enum FRAMESTYLEENUM
        {
            KFLAT = 0,
            KRAISED = 1,
            KINSET = 2,
            KPICTURE = 4,
            KTEXTPIXMAP = 5,
            KPICTURETEXT = 6
        }

        /// <summary>
        /// HMI screen type numbers.
        /// </summary>
        public enum Hmi_Screen_Types
        {
            eCOVER_PAGE = 0
        }

        /// <summary>
        /// IEC block type of an uploaded block: the block's BlockType, as BlockType.xml writes it
        /// (ScreenManager.AddBlockTypeData) and the ladder compile numbers its sections.
        /// </summary>
        public enum IECBaseBlockType
        {
            Main = 1,
            PowerUp = 0,
            Subroutine = 2,
            TimedInterrupt = 3,
            HWInterrupt = 7,
            UDFB = 6
        }

        /// <summary>
        /// Default model indices of the serial drivers.
        /// </summary>
        public enum ModelName
        {
            DEFAULT3503 = 0,
            DEFAULT3504 = 1,
            DEFAULT3801 = 2
        }

        /// <summary>
        /// Serial port numbers of a node: COM1 is 1 (the port byte stores the COM number).
        /// </summary>
        public enum SerialPortNames
        {
            COM1 = 1,
            COM2 = 2,
            COM4 = 4
        }

        /// <summary>
        /// Kind of tag ID in the SQLite tables.
        /// </summary>
        public enum TagIDOptions
        {
            GlobalTag = 0,
            InternalTag = 1,
            LoggingTag = 2
        }

        /// <summary>
        /// Style byte of an advanced analog meter.
        /// </summary>
        public enum ExMeterStyles
        {
            EXPIESHAPE = 0,
            EXBULLETSHAPE = 1,
            EXHOTDOGSHAPE = 2
        }

        /// <summary>
        /// Screen numbers kept for system screens (the top of the 16-bit screen range; the
        /// keypads use 65001 to 65004).
        /// </summary>
        public enum ReservedScreensNumbers
        {
            PasswordScreen = 65005,
            ScreenSaverScreen = 65006,
            ConfigureEthSettingScreen = 65007
        }

        /// <summary>
        /// Tag type of a ladder monitor entry: a word, as the top-level TagType numbers it.
        /// </summary>
        public enum TagType
        {
            TAG_TYPE_INT = (int)global::ClassList.TagType.Word
        }

        /// <summary>
        /// File group of an object in the download file.
        /// </summary>
        public enum FileGroup
        {
            DATAENTRYCOIL = (int)DrawingObjects.DATAENTRYCOIL
        }

        /// <summary>
        /// PLC information codes (ModelInformation.xml PLC codes; a guess).
        /// </summary>
        public enum PLC_INFO
        {
            PLC_HMI = 0,
            PLC_312p = 1,
            PLC_LOGIX = 2,
            PLC_TOYOPUCk = 3
        }

        /// <summary>
        /// Product list of the data entry conversion (a guess).
        /// </summary>
        public enum ProductList
        {
            HG4X76 = 0,
            HG4X76TKC,
            TV430U,
            TV430BU
        }

        /// <summary>
        /// Data types of a tag monitor entry; the call sites note 0 for a 16-bit integer and 1
        /// for a bit (ShiftMBits.cs), DoubleWORD is a four-byte tag.
        /// </summary>
        public enum TagDataType
        {
            TAG_DATA_TYPE_INT_16 = 0,
            TAG_DATA_TYPE_BIT = 1,
            DoubleWORD = 4
        }

        /// <summary>
        /// Task list of an advanced object: before showing, while showing, after hiding.
        /// </summary>
        public enum AdvObjectTaskType
        {
            TABTASK_BS = 0,
            TABTASK_WS = 1,
            TABTASK_AH = 2
        }

        /// <summary>
        /// Block types of a ladder program.
        /// </summary>
        public enum BlockType
        {
            INITIALIZATION = 0,
            REPEAT = 1,
            HARDWARE_INTERRUPT = 2
        }

        /// <summary>
        /// Column kinds of a historical trend table (QT products).
        /// </summary>
        public enum HisTrendColumnTypeQT
        {
            SERIAL_NUMBER = 0,
            DATE = 1,
            TIME = 2
        }

        /// <summary>
        /// Product constants of older products (a guess).
        /// </summary>
        public enum PRODUCT_CONSTANTS
        {
            NT20S = 0,
            NT200M = 1,
            PHASER_QT = 2
        }

        /// <summary>
        /// Text alignment of a table column (QT products), in the order of the top-level
        /// TextAlignment (Left, Right, Center).
        /// </summary>
        public enum TxtAlignMentQT
        {
            CENTRE = (int)global::ClassList.TextAlignment.Center
        }

        /// <summary>
        /// Background style byte of an XY plot: 0 is plain, 1 a picture.
        /// </summary>
        public enum Backgr_style
        {
            Picture = 1
        }

        /// <summary>
        /// IEC block language byte of a ladder screen; the same values as the top-level
        /// IECBlockType (SFC and SFC_CHILD).
        /// </summary>
        public enum IECBlockType
        {
            IEC_SFC = (int)global::ClassList.IECBlockType.SFC,
            IEC_MN_SFC = (int)global::ClassList.IECBlockType.SFC_CHILD
        }

        /// <summary>
        /// Label display mode byte: 0 hide, 1 show.
        /// </summary>
        public enum LabelDisplayMode
        {
            Show = 1
        }

        /// <summary>
        /// Object index of an XY plot part: the XY plot's object file number, which its XML
        /// reader opens (97, XYTrend.ReadXML).
        /// </summary>
        public enum ObjectIndex
        {
            OBJ_TIMETRENDPLOT = 97
        }

        /// <summary>
        /// Object type byte of a touch object; the default buttons use 61 (BitWizard.ButtonTypeDefaults.cs).
        /// </summary>
        public enum ObjectTypes
        {
            OP_PERMISSABLE_TOUCH = 61
        }

        /// <summary>
        /// Expansion flag byte of a tag (_IsExpansionTag == 1 marks an expansion tag,
        /// ImportFileHandler.cs).
        /// </summary>
        public enum Prizm3IOExpansionTag
        {
            No = 0,
            Yes = 1
        }

        /// <summary>
        /// Product IDs carried in the name (see the top-level ProductID).
        /// </summary>
        public enum ProductID
        {
            ID_1243_P3_CompactOEM = 1243
        }

        /// <summary>
        /// Number of states of inset bit wizards and buttons.
        /// </summary>
        public enum StateCount
        {
            CINSETANDSTATESIZEOFBITANDBTN = 2
        }

        /// <summary>
        /// Display style of a historical trend (QT products).
        /// </summary>
        public enum HisDispStyleQT
        {
            ABSOLUTE_VALUE = 0
        }

        /// <summary>
        /// Graphical (0) or tabular (1) historical trend (QT products).
        /// </summary>
        public enum HisTrendDispTypeQT
        {
            GRAPHICAL = 0
        }

        /// <summary>
        /// Historical trend by group (0) or by number of tags (1) (QT products).
        /// </summary>
        public enum HisTrendGrpTgInfoQT
        {
            NO_OF_TAGS = 1
        }

        /// <summary>
        /// PLC model byte (a guess).
        /// </summary>
        public enum Model
        {
            eTOYOPUCK_CPU223 = 0
        }

        /// <summary>
        /// Product category (a guess).
        /// </summary>
        public enum ProductCategory
        {
            DISPLAY_GTUV2 = 0
        }

        /// <summary>
        /// IEC data type of a trend tag: the IEC type code of REAL (5, as SqliteConvert.cs
        /// numbers the IEC types).
        /// </summary>
        public enum TAG_DATATYPE
        {
            DT_FLOAT = 5
        }

        #endregion

        #region Ladder operation codes

        // Operation codes of the compiled ladder program. They are the codes the compiler emits
        // (LadderScreen.cs) and the upload decoder switches on (LadderScreen.UploadBinaryDecode.cs).

        /// <summary>
        /// Bit instructions of an uploaded program; LD, LDNOT, AND, ANDNOT and OUT carry a
        /// memory type and an address (LadderScreen.UploadBinaryDecode.cs).
        /// </summary>
        public const int LDTR_LD = 1;
        public const int LDTR_LDNOT = 2;
        public const int LDTR_AND = 3;
        public const int LDTR_ANDNOT = 4;
        public const int LDTR_OUT = 6;
        public const int ORLD = 5;
        public const int RISINGEDGE = 7;
        public const int FALLINGEDGE = 8;
        public const int INVERTERCOIL = 10;
        public const int INVERTER = 11;
        public const int POSITIVEPULSECONTACT = 12;
        public const int NEGATIVEPULSECONTACT = 13;
        public const int POSITIVEPULSECOIL = 14;
        public const int NEGATIVEPULSECOIL = 15;
        public const int COUNTER = 16;
        public const int UPDNCOUNTER = 17;
        public const int OFFTIMER = 18;
        public const int ONTIMER = 19;
        public const int SSTIMER = 20;
        public const int GREATERTHANSIGNEDWORD = 21;
        public const int GREATERTHANSIGNEDDOUBLEWORD = 22;
        public const int GREATERTHANUNSIGNEDWORD = 23;
        public const int GREATERTHANOREQUALSIGNEDWORD = 24;
        public const int GREATERTHANOREQUALSIGNEDDOUBLEWORD = 25;
        public const int GREATERTHANOREQUALUNSIGNEDWORD = 26;
        public const int EQUALSIGNEDWORD = 27;
        public const int EQUALSIGNEDDOUBLEWORD = 28;
        public const int EQUALUNSIGNEDWORD = 29;
        public const int NOTEQUALSIGNEDWORD = 30;
        public const int NOTEQUALSIGNEDDOUBLEWORD = 31;
        public const int NOTEQUALUNSIGNEDWORD = 32;
        public const int LESSTHANSIGNEDWORD = 33;
        public const int LESSTHANSIGNEDDOUBLEWORD = 34;
        public const int LESSTHANUNSIGNEDWORD = 35;
        public const int LESSTHANOREQUALSIGNEDWORD = 36;
        public const int LESSTHANOREQUALSIGNEDDOUBLEWORD = 37;
        public const int LESSTHANOREQUALUNSIGNEDWORD = 38;
        public const int SUBROUTINECALL = 39;
        public const int SUBROUTINERET = 40;
        public const int FOR = 41;
        public const int NEXT = 42;
        public const int MOVEWORD = 43;
        public const int MOVEDWORD = 44;
        public const int END = 45;
        public const int INVERTTRANSFER = 46;
        public const int DATAXCHG = 47;
        public const int TABLEINITIALIZE = 48;
        public const int TABLETRANSFER = 49;
        public const int TABLEINVERTTRANSFER = 50;
        public const int MUX = 51;
        public const int DMUX = 52;
        public const int LOGICAND = 53;
        public const int OR = 54;
        public const int EXOR = 55;
        public const int SHIFTBITLEFT = 56;
        public const int SHIFTNBITLEFT = 57;
        public const int SHIFTBITRIGHT = 58;
        public const int SHIFTNBITRIGHT = 59;
        public const int ROTATEBITLEFT = 60;
        public const int ROTATENBITLEFT = 61;
        public const int ROTATEBITRIGHT = 62;
        public const int ROTATENBITRIGHT = 63;
        public const int ADDSIGNEDWORD = 64;
        public const int ADDCARRYSIGNEDWORD = 65;
        public const int ADDSIGNEDDOUBLEWORD = 66;
        public const int SUBSIGNEDWORD = 67;
        public const int SUBCARRYSIGNEDWORD = 68;
        public const int SUBSIGNEDDOUBLEWORD = 69;
        public const int MULSIGNEDWORD = 70;
        public const int MULUNSIGNEDWORD = 71;
        public const int DIVSIGNEDWORD = 72;
        public const int DIVUNSIGNEDWORD = 73;
        public const int DIVUNSIGNEDDOUBLEWORD = 74;
        public const int INCREMENT = 75;
        public const int DECREMENT = 76;
        public const int HEX_ASCII = 77;
        public const int ASCII_HEX = 78;
        public const int ABSOLUTEVALUE = 79;
        public const int TWOSCOMPLEMENT = 80;
        public const int TWOSCOMPLEMENTDWORD = 81;
        public const int SEVENSEGMENT = 82;
        public const int ASCIICONVERSION = 83;
        public const int BINARYCONVERSION = 84;
        public const int BCDCONVERSION = 85;
        public const int SETCOIL = 86;
        public const int SETREGISTER = 87;
        public const int RESETCOIL = 88;
        public const int RESETREGISTER = 89;
        public const int SETCARRY = 90;
        public const int RESETCARRY = 91;
        public const int ENCODE = 92;
        public const int DECODE = 93;
        public const int BITCOUNT = 94;
        public const int FLIPFLOP = 95;
        public const int SHIFTREGISTER = 96;
        public const int BIDIRECTIONALSHIFTREGISTER = 97;
        public const int SETCALENDER = 98;
        public const int CALENDEROPERATION = 99;
        public const int MOVINGAVG = 100;
        public const int DIGITALFILTER = 101;
        public const int PREDERIVATIVEPID = 102;
        public const int UPPERLIMIT = 103;
        public const int LOWERLIMIT = 104;
        public const int MAXVALUE = 105;
        public const int MINVALUE = 106;
        public const int AVGVALUE = 107;
        public const int FUNCGENRATOR = 108;
        public const int MCS = 109;
        public const int MCR = 110;
        public const int JCS = 111;
        public const int JCR = 112;
        public const int EI = 114;
        public const int DI = 115;
        public const int WDT = 116;
        public const int RETENTIVE_READ = 117;
        public const int RETENTIVE_WRITE = 118;
        public const int DIRECTIO = 119;
        public const int PREDERIVATIVEPID1 = 120;
        public const int PREDERIVATIVEPID2 = 121;
        public const int STIZ = 122;
        public const int STIN = 123;
        public const int STOT = 124;
        public const int DUMMY_STEPSQUENCE = 125;
        public const int UPLOADLOGGEDDATA = 126;
        public const int GREATERTHANFLOAT = 127;
        public const int GREATERTHANOREQUALFLOAT = 128;
        public const int EQUALFLOAT = 129;
        public const int NOTEQUALFLOAT = 130;
        public const int LESSTHANFLOAT = 131;
        public const int LESSTHANOREQUALFLOAT = 132;
        public const int ADDFLOAT = 133;
        public const int SUBFLOAT = 134;
        public const int MULFLOAT = 135;
        public const int DIVFLOAT = 136;
        public const int INT_FLOAT = 137;
        public const int FLOAT_INT = 138;
        public const int LOG10 = 139;
        public const int LOGe = 140;
        public const int ANTILOG10 = 141;
        public const int ANTILOGe = 142;
        public const int SQUAREROOT = 143;
        public const int EXPONENTIAL = 144;
        public const int TRIGONOMETRICSIN = 145;
        public const int TRIGONOMETRICCOS = 146;
        public const int TRIGONOMETRICTAN = 147;
        public const int FGUNSIGNEWORD = 148;
        public const int FGFLOAT = 149;
        public const int PACK = 150;
        public const int UNPACK = 151;

        /// <summary>
        /// Memory type word of an immediate operand: FLOATTYPE_WORD marks a signed/float word,
        /// UDT_SIGNEDINT_1_WORD a one-word signed constant. Guessed values, kept below 0x8000
        /// because the decoder reads the word with MAKEWORD (signed).
        /// </summary>
        public const int FLOATTYPE_WORD = 0x7F00;
        public const int UDT_SIGNEDINT_1_WORD = 0x7F01;

        /// <summary>
        /// Number of bytes of an operand word in the ladder file.
        /// </summary>
        public const int TWO_BYTES = 2;

        #endregion

        #region Ladder operands

        /// <summary>
        /// Address kind of a ladder operand: 0 address, 1 constant.
        /// </summary>
        public const int DIRECT_TYPE = 0;
        public const int CONSTANT_TYPE = 1;

        /// <summary>
        /// Index register of an operand: 0 none, 1 I, 2 J, 3 K (Functions.cs appends "+I",
        /// "+J", "+K").
        /// </summary>
        public const int INDIRECT_NORMAL = 0;
        public const int INDIRECT_MODE_I_TYPE = 1;
        public const int INDIRECT_MODE_J_TYPE = 2;
        public const int INDIRECT_MODE_K_TYPE = 3;

        /// <summary>
        /// Data type of a float register (4 in FormatTagValueString; LadderScreen.m_i_FloatType).
        /// </summary>
        public const int REGISTER_TYPE_FLOAT = 4;

        /// <summary>
        /// Data size of an instruction: 0 two bytes, 1 four bytes (Compare.cs tests
        /// NoOfBytes &lt;= 2 with size 0 and NoOfBytes == 4 with size 1).
        /// </summary>
        public const int DATA_SIZE_2_BYTES = 0;
        public const int DATA_SIZE_4_BYTES = 1;

        /// <summary>
        /// Operand numbers of a data transfer: A is 0, B is 1.
        /// </summary>
        public static int ADDRESS_A = 0;
        public static int ADDRESS_B = 1;

        /// <summary>
        /// Longest tag name drawn inside a ladder cell.
        /// </summary>
        public const int TagNameLen_Display = 10;

        /// <summary>
        /// Zoom of the ladder editor (1 is no zoom).
        /// </summary>
        public const int ZoomFactor = 1;

        /// <summary>
        /// Screen widths at which the ladder cell size changes (LadderScreen.FileReadWrite.cs).
        /// </summary>
        public const int SCREENWIDTH800 = 800;
        public const int SCREENWIDTH1024 = 1024;

        /// <summary>
        /// Header strings written before every block and every instruction of a saved ladder
        /// block and checked when it is read back (LadderScreen.FileReadWrite.cs).
        /// </summary>
        public const string BlockStartHeader = "BLOCKSTART";
        public const string InstructionStartHeader = "INSTSTART";

        /// <summary>
        /// Name written for a block that has none (Block.cs).
        /// </summary>
        public const string DefaultBlockName = "Block";

        /// <summary>
        /// Placeholder address of an operand that has no address yet (the address the
        /// parameterless BitInstruction starts with).
        /// </summary>
        public static string strDefaultTagAddress = "s0000";

        /// <summary>
        /// System registers of the PLC-mode write and the ladder monitor. The IEC branch of the
        /// error reset (USB2.cs) names the PLC-mode register 0x342 and the two error registers
        /// 0x389 and 0x38A; the native addresses below are those numbers in decimal (a guess),
        /// the monitor registers are a guess.
        /// </summary>
        public static string SystemTag_PLCMode = "SW0834";
        public const string SystemTag_ErrorHandle1 = "SW0905";
        public const string SystemTag_ErrorHandle2 = "SW0906";
        public static string SystemTag_MainLoopScanTime = "SW0040";
        public static string SystemTag_LadderScanTime = "SW0041";
        public static string SystemTag_DebugMode = "SW0042";
        public static string SystemTag_ActiveStep = "SW0043";
        public static string SystemTag_BkPoint = "SW0044";

        /// <summary>
        /// Mode of the ladder monitor when it reads live values from the device.
        /// </summary>
        public static int ON_LINE_COMMUNICATION = 1;

        /// <summary>
        /// Colours of the ladder editor.
        /// </summary>
        public static Color ColorOperandVale = Color.Blue;
        public static Color ColorFunctionBlock = Color.Black;
        public static Color ColorContactOnState = Color.Green;
        public static Color ColorContactOffState = Color.Black;
        public static Color ColorActiveRung = Color.LightSteelBlue;
        public static Color ColorForceVar = Color.Orange;
        public static Color ColorLadderBackGroundArea = Color.White;
        public static Color ColorLeftMarginRung1 = Color.LightGray;
        public static Color ColorLeftMarginRung2 = Color.Gainsboro;

        #endregion

        #region Download and upload: file IDs and codes

        // File IDs of the download/upload protocols. The Ethernet download IDs are the
        // values BootupEthernet.cs keeps as its own "File IDs" (firmware 1, application 2, font 3,
        // ladder 4, application with ladder 6); the serial IDs are its "Serial File IDs"
        // (ladder 0x77, font 0x88, firmware 0x99, application 0xEE, Ethernet settings 0x44,
        // logged data 0xAA, historical alarms 0x22). The application upload ID 0xBB is the byte
        // Application.LadderEditAndUpload.cs sends for it.

        public const byte ETHER_FIRMWARE_LADD_DNLD_FILEID = 0x01;
        public const byte ETHER_APPLICATION_DNLD_FILEID = 0x02;
        public const byte ETHER_FONT_DNLD_FILEID = 0x03;
        public const byte ETHER_LADDER_DNLD_FILEID = 0x04;
        public const byte ETHER_APP_LADD_DNLD_FILEID = 0x06;
        /// <summary>
        /// Ethernet settings travel with the serial Ethernet-settings ID 0x44 (68, the ID USB2.cs
        /// treats as the Ethernet-setting exchange).
        /// </summary>
        public const byte ETHER_ETHERNET_SETTINGS_DNLD_FILEID = 0x44;
        public const byte ETHER_APP_UPLD_FILEID = 0xBB;
        public const byte ETHER_LOGG_UPLD_FLASH_FILEID = 0xAA;
        /// <summary>
        /// Logged data kept in RAM; only compared, never sent by the tree. Guessed value.
        /// </summary>
        public const byte ETHER_LOGG_UPLD_FILEID = 0xA0;
        public const byte ETHER_HISTORICAL_ALARM_UPLD_FILEID = 0x22;

        public const byte SERIAL_LADDER_DNLD_FILEID = 0x77;
        public const byte SERIAL_FONT_DNLD_FILEID = 0x88;
        public const byte SERIAL_FIRMWARE_DNLD_FILEID = 0x99;
        public const byte SERIAL_APPLICATION_DNLD_FILEID = 0xEE;
        public const byte SERIAL_APPLICATION_UPLD_FILEID = 0xBB;
        public const byte SERIAL_LOGGED_UPLD_FILEID = 0xAA;
        public const byte SERIAL_HISTALARM_UPLD_FILEID = 0x22;
        /// <summary>
        /// Expansion module downloads (digital and analog). Guessed values, distinct from the
        /// other IDs.
        /// </summary>
        public const byte SERIAL_EXP_DNLD_FILEID = 0x11;
        public const byte SERIAL_ANALOGEXP_DNLD_FILEID = 0x12;
        /// <summary>
        /// Ladder upload. Guessed value, distinct from the other IDs and from the replies
        /// (ID + 1, + 2, + 5, + 7) of the other IDs.
        /// </summary>
        public const byte LADDER_UPLD_FILEID = 0xCC;
        /// <summary>
        /// PLC-mode byte of the Ethernet setup frame; the unit answers PLC_STATUS_FILEID + 3 in
        /// run mode and + 4 in error mode (BootupEthernet.cs). Guessed value.
        /// </summary>
        public const byte PLC_STATUS_FILEID = 0x66;

        /// <summary>
        /// State of a running transfer in communicationStatus: 1 running, 0 done, -1 failed or
        /// aborted (the values BootupEthernet.cs and USB2.cs write).
        /// </summary>
        public const int COMM_RUNNING = 1;
        public const int COMM_SUCCESS = 0;
        public const int COMM_FAILURE = -1;

        /// <summary>
        /// Kind of transfer in communicationType: 0 none, 2 an upload to be saved (the value
        /// USBSerialQT.cs writes when an upload completes).
        /// </summary>
        public const int COMM_TYPE_NONE = 0;
        public const int COMM_TYPE_SAVE = 2;

        /// <summary>
        /// Upload requests of QT products. They are the DownloadData flag values the upload is
        /// started with (application 1, ladder/logic 4, logged data 16, historical alarms 256,
        /// the bits BootupEthernet.GetUploadFileID tests) and their combinations.
        /// </summary>
        public const int UPLOAD_APPLICATION_INFO = 1;
        public const int UPLOAD_LOGIC_INFO = 4;
        public const int UPLOAD_LOG_DATA_INFO = 16;
        public const int UPLOAD_HISTORICAL_DATA_INFO = 256;
        public const int UPLOAD_APP_LOG_DATA_INFO = UPLOAD_APPLICATION_INFO | UPLOAD_LOG_DATA_INFO;
        public const int UPLOAD_APP_HISTORICAL_INFO = UPLOAD_APPLICATION_INFO | UPLOAD_HISTORICAL_DATA_INFO;
        public const int UPLOAD_LOG_HISTORICAL_INFO = UPLOAD_LOG_DATA_INFO | UPLOAD_HISTORICAL_DATA_INFO;
        public const int UPLOAD_APP_LOG_HISTORICAL_INFO = UPLOAD_APPLICATION_INFO | UPLOAD_LOG_DATA_INFO | UPLOAD_HISTORICAL_DATA_INFO;

        /// <summary>
        /// TCP port of the download protocol and of the panel's FTP server.
        /// </summary>
        public const int ETHERNET_PORT_NUMBER = 5000;
        public const int FTP_PORT_NUMBER = 21;

        /// <summary>
        /// Polls of a USB read: SleepMultiplier polls SleepCount ms apart (USB2.cs: 50 polls of
        /// 20 ms).
        /// </summary>
        public const int SleepMultiplier = 50;
        public static int SleepCount = 20;

        /// <summary>
        /// Files of a download or upload, in the working folder.
        /// </summary>
        public const string DOWNLOAD_FIRMWARE_FILENAME = "firmware.abs";
        public const string DOWNLOAD_LADDER_FILENAME = "Ladder.bin";
        public const string DOWNLOAD_FONT_FILENAME = "Font.bin";
        public const string DOWNLOAD_FHWT_FILENAME = "FHWT.bin";
        public const string UPLOAD_LADDER_FILENAME = "UpldLadder.bin";
        public const string BOOTUP_FILE_NAME = "Bootup.bmp";
        public const string UPLOAD_LOG_DATA_FILE_NAME = "LogData";
        public const string UPLOAD_HISTORICAL_DATA_FILE_NAME = "HistoricalAlarm";
        public const string UPLOAD_RECIPE_FILE_NAME = "Recipe";
        public const string HISTORICAL_ALARM_TABLE_NAME = "HistoricalAlarm";
        public const string QT_LOG_FILE_FOLDER_NAME = "UploadLogData";
        public const string QT_UPLOAD_RECIPE_FOLDER_NAME = "UploadRecipe";

        /// <summary>
        /// Application folder: the folder that holds the program and its data files.
        /// </summary>
        public static readonly string INSTALLED_FLEXISOFT_LOCATION = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public static readonly string ApplicationPath = INSTALLED_FLEXISOFT_LOCATION;

        #endregion

        #region Project files and folders

        /// <summary>
        /// Extension of a project file ("Dwnl" + ProjectExtension is the download file, and the
        /// reset download is "dwnl&lt;product&gt;.pzm", BootupEthernet.cs).
        /// </summary>
        public const string ProjectExtension = ".pzm";

        /// <summary>
        /// Folder beside a project file that holds its XML data, and the folder of the XML
        /// templates in the working folder.
        /// </summary>
        public const string XProjectData = "XProjectData";
        public const string XMLTemplateFolder = "XMLTemplate";
        public const string PictureFolder = "Picture";
        public const string ProjectBackupFolder = "ProjectBackup";
        public const string Slash = "\\";

        /// <summary>
        /// Picture file names: "NoImage.bmp" is the empty picture, "_T.bmp"/"_T.pzp" the
        /// converted variant of a picture (AdvancedPicture.cs, BitWizard.cs).
        /// </summary>
        public const string OnlyDotBmp = ".bmp";
        public const string OnlyDotPzp = ".pzp";
        public const string NoImageDotBmp = "NoImage.bmp";
        public const string UnderscoreTBmp = "_T.bmp";
        public const string UnderscoreTPzp = "_T.pzp";
        public static string UnderscoreTNoImage = "NoImage_T";
        public static string imagechar = ".gif";

        /// <summary>
        /// XML files of a project (in XProjectData) and their templates (in XMLTemplateFolder).
        /// </summary>
        public static string objectXMLFileExtension = ".xml";
        public const string ObjectAnimationXMLFile = "ObjectAnimation.xml";
        public const string DataLoggerXMLFile = "DataLogger.xml";
        public const string AccessLvluserXML = "AccessLevelUser.xml";
        public const string BluetoothConfigXMLFile = "BluetoothConfig.xml";
        public const string EmailInformationXML = "EmailInformation.xml";
        public const string EmailContactGroupInformationXML = "EmailContactGroupInformation.xml";
        public const string FTPHostXMLFile = "FTPHost.xml";
        public const string FTPXMLFile = "FTP.xml";
        public const string LXKYDBXMLFile = "KeypadDB.xml";
        public const string MQTTXMLFile = "MQTT.xml";
        public const string MQTTPublishXMLFile = "MQTTPublish.xml";
        public const string MQTTSubscribeXMLFile = "MQTTSubscribe.xml";
        public const string NodeDBXMLFile = "NodeDB.xml";
        public const string TotalizerXMLFile = "Totalizer.xml";
        public const string USDBXMLFile = "UniversalSerialDriver.xml";
        public const string HeaderXMLFile = "Header.xml";
        public const string TagDBXMLFile = "TagDB.xml";
        public const string AlarmInformationXML = "AlarmInformation.xml";
        public const string KeysXMLFile = "Keys.xml";
        public const string TaskXMLFile = "Task.xml";
        public const string IOConfigXML = "IOConfiguration.xml";
        public const string PassThruXMLFilename = "PassThru.xml";
        public static string objectHeader = "ObjectHeader.xml";
        public static string screenHeader = "ScreenHeader.xml";
        public static string objectTaskFile = "ObjectTask.xml";

        /// <summary>
        /// Log files of the imports and exports, in the working folder.
        /// </summary>
        public static string strImportLogFileName = "ImportLog.txt";
        public static string strExportLogFileName = "ExportLog.txt";
        public static string strImportAlarmLogErrFile = "ImportAlarmLog.txt";

        /// <summary>
        /// Folders of the upload and the IEC tools (set by the host at start-up).
        /// </summary>
        public static string g_Path_Common_TempFolder = System.IO.Path.GetTempPath().TrimEnd('\\', '/');
        public static string g_Path_IEC_CommonFolder = "";
        public static string RecipeFolder = "";
        /// <summary>
        /// COM port of the QT panel set by the program's settings; when empty the port is looked up by its USB IDs (WMI).
        /// </summary>
        public static string QTProductPort = "";
        public static string g_ProjectPath = "";
        public static string _lastCloseProjectPath = "";
        public static string _bitmapFileFolderPathNewProj = "";
        public static string _bitmapFileFolderPathOldProj = "";
        public static string _deviceNameUploadEthernet = "";
        public static string TEMP_DOWNLOAD_FILENAME = "";

        #endregion

        #region Object names and task names

        /// <summary>
        /// Names given to new screen objects (ShapeName). The bit button name is the literal the
        /// tree assigns elsewhere ("Bit Button"); "Subtract TagB From TagA" sets the pattern of
        /// the tag-arithmetic names.
        /// </summary>
        public const string StrBitbutton = "Bit Button";
        public const string StrBitlamp = "Bit Lamp";
        public const string StrWordbutton = "Word Button";
        public const string StrWordlamp = "Word Lamp";
        public const string StrGoto = "Goto";
        public const string StrNext = "Next";
        public const string StrPrev = "Prev";
        public const string StrPopup = "Popup";
        public const string StrSet = "Set";
        public const string StrReset = "Reset";
        public const string StrMomentary = "Momentary";
        public const string StrToggle = "Toggle";
        public const string StrHoldon = "Hold On";
        public const string StrHoldoff = "Hold Off";
        public const string StrWriteValueToTag = "Write Value To Tag";
        public const string StrAddValueToTag = "Add Value To Tag";
        public const string StrSubTractValueToTag = "Subtract Value From Tag";
        public const string StrAddTags = "Add TagB To TagA";
        public const string StrPrintData = "Print Data";
        public const string StrAlarm = "Alarm";
        public const string StrAnalogmeter = "Analog Meter";
        public const string StrAsciikeypad = "Ascii Keypad";
        public const string StrBitmap = "Bitmap";
        public const string StrDataEnteryRegister = "Data Entry Register";
        public const string StrDataEntryCoil = "Data Entry Coil";
        public const string StrDate = "Date";
        public const string StrTime = "Time";
        public const string StrDisplayDataCoil = "Display Data Coil";
        public const string StrDisplayDataText = "Display Data Text";
        public const string StrEllipse = "Ellipse";
        public const string StrRectangle = "Rectangle";
        public const string StrRoundRectangle = "Round Rectangle";
        public const string StrLine = "Line";
        public const string StrPie = "Pie";
        public const string StrHistoricalTrends = "Historical Trend";
        public const string StrMultibargraph = "Multiple BarGraph";
        public const string StrSingleBargraph = "Single BarGraph";
        public const string StrTextwizard = "Text Wizard";
        public const string StrTrend = "Trend";
        public const string StrXYPlot = "XY Plot";
        public static string strScaleObj = "Scale";

        /// <summary>
        /// Task names of buttons. TaskManager.GetTaskCode maps these texts back to task codes,
        /// so each must be distinct from the other task names it knows ("GoTo Screen", "Set",
        /// "Print Data", ...). The two block copy names are the ones GetShapeType uses.
        /// </summary>
        public const string WriteValueToTag = "Write Value To Tag";
        public const string AddAConstantValueToATag = "Add A Constant Value To A Tag";
        public const string SubtractAConstantValueFromATag = "Subtract A Constant Value From A Tag";
        public const string AddTagBToTagA = "Add TagB To TagA";
        public const string SubtractTagBFromTagA = "Subtract TagB From TagA";
        public const string CopyTagBToTagA = "Copy TagB To TagA";
        public const string SwapTagAAndTagB = "Swap TagA And TagB";
        public const string CopyTagToSTR = "Copy Tag To STR";
        public const string CopyTagToLED = "Copy Tag To LED";
        public const string CopyPLCToPrizm = "Copy HMI/PLC Block To HMI Block";
        public const string CopyPrizmToPLC = "Copy HMI Block To HMI/PLC Block";
        public const string CopyRTCToPLC = "Copy RTC To PLC Block";
        public const string ExecutePLCLogicBlock = "Execute PLC Logic Block";
        public const string USBDataLogUpload = "USB Data Log Upload";
        public const string USBHostUpload = "USB Host Upload";
        public const string SDCardUpload = "SD Card Upload";
        public const string ShowCursor = "Show Cursor";
        public const string HideCursor = "Hide Cursor";

        /// <summary>
        /// Captions (Ack*) and task names (Acknowledge*, NextAlarm, PrevAlarm) of the alarm
        /// buttons; the task names are the texts GetShapeType uses.
        /// </summary>
        public const string NextAlarm = "Next Alarm";
        public const string PrevAlarm = "Prev Alarm";
        public const string AckAlarm = "Ack";
        public const string AckAllAlarms = "Ack All";
        public const string AcknowledgeAlarm = "Acknowledge Alarm";
        public const string AcknowledgeAllAlarms = "Acknowledge All Alarms";

        /// <summary>
        /// Bit button border setting ("Yes" draws the border, BitWizard.ShapeDrawing.cs).
        /// </summary>
        public const string BitButtonBorder = "Yes";

        #endregion

        #region Tag, node and alarm import/export

        /// <summary>
        /// Layout of the tag export file (ImportFileHandler.cs): header lines start with the file
        /// marker and hold "marker,label,value"; the node and tag header lines start with their
        /// own markers. Fields are comma-separated (the reader splits the version line on ',').
        /// The three markers are a guess; they only have to differ from each other and from
        /// field text.
        /// </summary>
        public static string strImportTagsCSV = ",";
        public static string strImportTagsCSVSeperator = ",";
        public static string strNewLineCharacter = "\r\n";
        public static string strImportTagsFileStartCharacter = "#";
        public static string strImportNodeStartCharacter = "$Nodes";
        public static string strImportTagStartCharacter = "$Tags";
        public static string strProjectType = "Project Type";
        public static string strImportTagsVersion = "Version";
        public static string strImportTagsDate = "Date";
        public static string strImportTagsTotalTags = "Total Tags";
        public const string TABstring = "\t";

        /// <summary>
        /// Quote around exported text fields.
        /// </summary>
        public const char InvertedComma = '"';

        /// <summary>
        /// Column titles of the node and tag header lines, in the order the rows are written:
        /// the row number first, then the columns of GetNodeColValue and GetTagColValue. The
        /// native list is the one noted at GetTagColumnMatchingString.
        /// </summary>
        public static ArrayList lstNodeColInformation = new ArrayList { "NodeId", "NodeName", "Protocol", "Model", "Port", "SlaveID", "BlockSize", "BaudRate", "Parity", "DataBits", "StopBits", "IPAddress", "NodeAddress" };
        public static ArrayList lstTagColInformation = new ArrayList { "TagId", "TagName", "TagType", "PrefixType", "Addr", "DataType", "Port", "NodeName", "NativePrefix", "NativeAddress", "NativeAddrVal", "SlotNumber", "BlockType", "BlockName", "InitialValue", "Retentive", "StringLength", "Dimension", "ArrayInfo" };
        public static ArrayList lstTagColInformation_Native = new ArrayList { "TagId", "TagName", "TagType", "PrefixType", "Addr", "NoOfBytes", "Port", "NodeName" };

        /// <summary>
        /// Group names of IEC global and retentive variables in the export.
        /// </summary>
        public static string strGroupName_Global = "Global";
        public static string strGroupName_Retain = "Retain";

        /// <summary>
        /// Names of the panel itself as a node and port, and of the shared COM1/COM2 port.
        /// "Operator Panel" is the panel node name the tag import checks for.
        /// </summary>
        public const string PrizmUnit = "Operator Panel";
        public const string Com1Com2 = "COM1/COM2";
        public static string strDeviceNodeName = "Device";
        public const string IBMComm = "IBM Communication";

        /// <summary>
        /// Messages of the tag and node import log (one per line, after the line number).
        /// </summary>
        public static string strImportNodeInvalidModel = "Node model is invalid, hence the node is not imported.";
        public static string strImportNodeInvalidProtocol = "Node protocol is invalid, hence the node is not imported.";
        public static string strImportNodeAddAutoGenerated = "Node is added with an auto-generated node name.";
        public static string strImportNodeNamePresent = "Node name is already present, hence the node is not imported.";
        public static string strImportNodeProtocolDefinedOnPort = "A protocol is already defined on this port, hence the node is not imported.";
        public static string strImportNodePrizmUnitDefaultNode = "The panel node is a default node and is not imported.";
        public static string strImportTagErrWrongTagHeader = "Tag header is wrong.";
        public static string strImportTagErrInvalidTagColumnCount = "Number of tag columns is invalid.";
        public static string strImportTagErrInvalidTagInformation = "Tag information is invalid.";
        public static string strImportTagErrDupNativeTagAddress = "Native tag address is already present, hence the tag is not imported.";
        public static string strImportTagErrDuplicateTagName = "Tag name is already present, hence the tag is not imported.";
        public static string strImportTagErrWrongTagName = "Tag name is invalid: ";
        public static string strImportTagErrWrongTagType = "Tag type is invalid.";
        public static string strImportTagErrWrongNoofBytes = "Number of bytes is invalid.";
        public static string strImportTagErrWrongPrefix = "Tag prefix is invalid.";
        public static string strImportTagErrWrongPortName = "Port name is invalid.";
        public static string strImportTagErrTagLimitReached = "Tag limit is reached, hence the tag is not imported.";
        public static string strImportTagErrTagAddedWithAutoGeneratedTagName = "Tag is added with an auto-generated tag name.";
        public static string strImportTagErrExpansion = "Expansion tag is not imported";
        public static string strStringNotSupport = "String tags are not supported, hence the tag is not imported.";
        public static string strTagMappingError = "Tag mapping is invalid for tag ";

        /// <summary>
        /// Alarm import file: the labels of its property lines (compared with the first field of
        /// each line), the first column title of the alarm table ("Alarm Assign", as
        /// ReadImportHeader checks it) and the messages of the alarm import log.
        /// </summary>
        public static string strAlarmType = "Alarm Type";
        public static string strAlmType = "Alarm Type";
        public static string strAlmScanTime = "Scan Time";
        public static string strAutoAck = "Auto Acknowledge";
        public static string strAlmActionTxt = "Alarm Action";
        public static string strAlmErrMsg = "Error Message";
        public static string strAlmProp = "Alarm Properties";
        public static string strIsAlmAssign = "Alarm Assign";
        public static string strAlm = " for alarm ";
        public static string strAlmColHeadingMsg = "Invalid";
        public static string strAlmColBlankHeadingMsg = "Alarm table heading contains a blank column.";
        public static string strLangErrMsg = "Language columns do not match the project languages.";
        public static string strLangSequenceErrMsg = "Language sequence does not match the project languages.";
        public static string strTagPresent = "Tag is not present";
        public static string strTagBitPresent = "Tag bit is not present";
        public static string strImportAlarmSeverityErr = "Severity is invalid for alarm ";
        public static string strImportAlarmIDErr = "Alarm number is invalid: ";
        public static string strImportAlarmTextErr = "Alarm text is invalid for alarm ";
        public static string strAlmPrintMsg = "Print value should be either 0 or 1";
        public static string strLogMsg = "History value should be either 0 or 1";
        public static string strAlmCondOperatorMsg = "Conditional operator is invalid";
        public static string strAlmTypeMsg1 = "Alarm type does not match the alarms in the file.";
        public static string strAlmActionMsg = "Alarm action does not match the alarms in the file.";
        public static string strAlmAckMsg = "Acknowledge tag is invalid.";
        public static string strImportAlarmErrorsFound = "Errors found while importing alarms. See the log file.";
        public static string strIsAlmAssignMsg = "Alarms are not assigned.";
        public static string strExpFileMsg = "The file is empty: ";
        public static string strFileExtErr = "File type is not supported: ";
        public static string strWarning = "Warning";
        public static string strError = "Error";
        public static string strstring = "Invalid string.";
        public static string strHeaderText = "<!DOCTYPE html>";
        public static bool blFileErrMsgFlag;

        #endregion

        #region Screens, objects and keypads

        /// <summary>
        /// Largest coordinate a shape may take on a screen form (shapes are clamped to it).
        /// </summary>
        public const int MaximumFormSize = 32000;

        /// <summary>
        /// Size of a shape's resize tracker in pixels.
        /// </summary>
        public const int SHAPE_TRACKER_SIZE = 6;

        /// <summary>
        /// Cell size of the fixed-grid products; coordinates of those products are stored in
        /// grid cells and multiplied by these when a screen is read (Screen.PrizmObjectRead.cs). The 6 x 8
        /// character cell is a guess.
        /// </summary>
        public const short FixedGridWidth = 6;
        public const short FixedGridHeight = 8;

        /// <summary>
        /// Sizes of the property blocks of old analog meter files: a 4-byte touch key and 2-byte
        /// words (AnalogMeter.Properties.cs).
        /// </summary>
        public const int PROPSIZE32 = 4;
        public static int PROPSIZE16 = 2;

        /// <summary>
        /// Screen numbers of the configurable Ethernet settings screen and of the numeric keypad
        /// it opens (Screen.EthernetTest.cs uses 64923 and 65001).
        /// </summary>
        public const ushort SCREEN_NUMBER_64923 = 64923;
        public const ushort SCREEN_NUMBER_65001 = 65001;

        /// <summary>
        /// Defaults of a new shape (Shape.SetShapeDefaultValues).
        /// </summary>
        public const byte DefaultObjectThickness = 1;
        public const byte DefaultObjectBorder = 1;
        public const byte DefaultObjectType = 0;
        public const byte DefaultObjectZLevel = 0;
        public static readonly Point DefaultObjectTopLeft = new Point(0, 0);
        public static readonly Point DefaultObjectBottomRight = new Point(100, 50);

        /// <summary>
        /// Size of the keypad pop-up screens 65001 (numeric), 65002 (hex), 65003 (bit) and 65004
        /// (ASCII) by product group (ScreenManager.ScreenInfoDownload.cs). Guessed sizes; the ASCII keypad of the
        /// vertical products is 227 x 243 in the tree.
        /// </summary>
        public static int DEFAULT_NUMKEYPAD_SCREENWIDTH_ALLPRODUCTS = 200;
        public static int DEFAULT_NUMKEYPAD_SCREENHEIGHT_ALLPRODUCTS = 220;
        public static int DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT290 = 150;
        public static int DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT290 = 160;
        public static int DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT230 = 180;
        public static int DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT230 = 200;
        public static int DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT_4030MT = 160;
        public static int DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT_4030MT = 220;
        public static int DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT5X43 = 200;
        public static int DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT5X43 = 220;
        public static int DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT5XXX = 300;
        public static int DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT5XXX = 330;
        public static int DEFAULT_HEXKEYPAD_SCREENWIDTH_ALLPRODUCTS = 250;
        public static int DEFAULT_HEXKEYPAD_SCREENHEIGHT_ALLPRODUCTS = 220;
        public static int DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT290 = 190;
        public static int DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT290 = 160;
        public static int DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT230 = 220;
        public static int DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT230 = 200;
        public static int DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT5X43 = 250;
        public static int DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT5X43 = 220;
        public static int DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT5XXX = 375;
        public static int DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT5XXX = 330;
        public static int DEFAULT_BITKEYPAD_SCREENWIDTH_ALLPRODUCTS = 150;
        public static int DEFAULT_BITKEYPAD_SCREENHEIGHT_ALLPRODUCTS = 60;
        public static int DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT290 = 120;
        public static int DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT290 = 50;
        public static int DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT230 = 140;
        public static int DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT230 = 60;
        public static int DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT_4030MT = 120;
        public static int DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT_4030MT = 60;
        public static int DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT5X43 = 150;
        public static int DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT5X43 = 60;
        public static int DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT5XXX = 225;
        public static int DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT5XXX = 90;
        public static int DEFAULT_ASCIIKEYPAD_SCREENWIDTH_ALLPRODUCTS = 400;
        public static int DEFAULT_ASCIIKEYPAD_SCREENHEIGHT_ALLPRODUCTS = 240;
        public static int DEFAULT_ASCIIKEYPAD_SCREENWIDTH_PRODUCT5X43 = 400;
        public static int DEFAULT_ASCIIKEYPAD_SCREENHEIGHT_PRODUCT5X43 = 240;
        public static int DEFAULT_ASCIIKEYPAD_SCREENWIDTH_PRODUCT5XXX = 600;
        public static int DEFAULT_ASCIIKEYPAD_SCREENHEIGHT_PRODUCT5XXX = 360;
        public static int DEFAULT_POPUP_SCREEN_WIDTH = 200;

        /// <summary>
        /// Default key labels of the graphic keypads, one row per keypad style (row = style - 1;
        /// style 12 reads row 9). The labels are those GetKeyTaskCode maps to tasks;
        /// the key order of each layout is a guess. Style 9 is the 13-key password keypad whose
        /// keys 0-9 are the digits and 10-12 clear, accept and abort (KeypadKeys.cs).
        /// </summary>
        public static readonly string[,] KeysTitle = new string[12, 25]
        {
            // 1: 16 keys (numeric keypad)
            { "7", "8", "9", "CLR", "4", "5", "6", "ESC", "1", "2", "3", "+/-", "0", "<-", "->", "ENT", "", "", "", "", "", "", "", "", "" },
            // 2: 12 keys (numeric keypad of the vertical products)
            { "7", "8", "9", "4", "5", "6", "1", "2", "3", "CLR", "0", "ENT", "", "", "", "", "", "", "", "", "", "", "", "", "" },
            // 3: 20 keys (hex keypad)
            { "C", "D", "E", "F", "CLR", "8", "9", "A", "B", "ESC", "4", "5", "6", "7", "<-", "0", "1", "2", "3", "ENT", "", "", "", "", "" },
            // 4: 25 keys
            { "C", "D", "E", "F", "CLR", "8", "9", "A", "B", "ESC", "4", "5", "6", "7", "+/-", "0", "1", "2", "3", "ENT", "^", "v", "<-", "->", "INC" },
            // 5: 15 keys
            { "7", "8", "9", "CLR", "ESC", "4", "5", "6", "<-", "->", "1", "2", "3", "0", "ENT", "", "", "", "", "", "", "", "", "", "" },
            // 6: 8 keys
            { "^", "v", "<-", "->", "INC", "DCR", "ESC", "ENT", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" },
            // 7: 5 keys
            { "^", "v", "<-", "->", "ENT", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" },
            // 8: 3 keys (bit keypad)
            { "ON", "OFF", "ESC", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" },
            // 9: password keypad
            { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "CLR", "ENT", "ESC", "", "", "", "", "", "", "", "", "", "", "", "" },
            // style 12
            { "7", "8", "9", "CLR", "4", "5", "6", "ESC", "1", "2", "3", "+/-", "0", "<-", "->", "ENT", "", "", "", "", "", "", "", "", "" },
            // unused (styles 10 and 11 use AsciiKeysTitle)
            { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" },
            // unused (same labels as row 9)
            { "7", "8", "9", "CLR", "4", "5", "6", "ESC", "1", "2", "3", "+/-", "0", "<-", "->", "ENT", "", "", "", "", "", "", "", "", "" }
        };

        /// <summary>
        /// Default key style (KeyStyle) of every key of the graphic keypad styles 1 to 9: every
        /// key a single key.
        /// </summary>
        public static readonly int[,] KeysDefaultStyles = new int[9, 25]
        {
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }
        };

        /// <summary>
        /// Labels of the 56-key ASCII keypad (style 10; row 0 the shifted text, row 1 the key
        /// text) and of the 12-key ASCII numeric keypad (style 11, row 2). The key numbers follow
        /// GetAsciiKeyTaskCode and GetAsciiNumericKeyTaskCode: key 0 tilde, 1-9 and 10 the
        /// digits 1-9 and 0, 11 minus, 12 equal, 13 comma, 14 full stop, 15 semicolon, 16-41
        /// A-Z, 42 and 43 the brackets, 44 backslash, 45 slash, 46 quote; numeric keys 0-9
        /// digits, 10 full stop, 11 enter. The labels of the function keys 47-55 are a guess.
        /// </summary>
        public static readonly string[,] AsciiKeysTitle = new string[3, 56]
        {
            {
                "~", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "_", "+", "<", ">", ":",
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                "{", "}", "|", "?", "\"",
                "", "", "", "", "", "", "", "", ""
            },
            {
                "`", "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "-", "=", ",", ".", ";",
                "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                "[", "]", "\\", "/", "'",
                "Shift", "Caps", "Space", "BkSp", "<-", "->", "CLR", "ESC", "ENT"
            },
            {
                "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", ".", "ENT",
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
            }
        };

        /// <summary>
        /// Alarm parameter texts drawn into the download (TextWizard.cs): the yes/no texts in
        /// the order Y, N, Yes, No (GetAlarmParameterYesNoText), the digits, and the other
        /// characters a parameter shows. The special characters are a guess; their count sets
        /// the size of the alarm parameter block.
        /// </summary>
        public static readonly string[] arrStrings = new string[] { "Y", "N", "Yes", "No" };
        public static readonly string[] arrDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        public static readonly string[] arrSpecialCharacters = new string[] { "?", ".", "-", ":", "/" };

        /// <summary>
        /// Sample texts that size an alarm window column (AlarmWindow.cs): time format 0 is
        /// HH:MM:SS and 1 HH:MM (NewAlarmWindow.Drawing.cs takes 8 and 5 characters for them).
        /// </summary>
        public const string AlarmAlarmNumberDisplay = "????";
        public const string AlarmOtherDisplay = "?";
        public const string AlarmTextStringDisplay = "?";
        public const string AlarmDateFormat = "DD/MM/YY";
        public static string[] AlarmTimeFormats = new string[] { "HH:MM:SS", "HH:MM" };
        public static string[] AlarmYNFormat = new string[] { "Y", "Yes" };

        /// <summary>
        /// Data logger modes by name in LoggingMode order, and the modes of the FL100 products
        /// (a guess: no start/stop time and no runtime frequency).
        /// </summary>
        public static string[] ListofLogMod = new string[] { "Power Up", "Start Stop Time", "Key Task", "Logging With Runtime Frequency", "Bit Task", "Event Based" };
        public static string[] ListofLogModFL100 = new string[] { "Power Up", "Key Task", "Bit Task", "Event Based" };

        /// <summary>
        /// Task type and sub-type of data logging tasks as TaskManager.GetTaskType returns them
        /// (guessed values).
        /// </summary>
        public static int WIZARD_DATA_LOGGING = 0x13;
        public static int WIZARD_EXTERNALDATA_LOGGING = 0x1A;
        public static int QUICK_TASK_LOG_DATA = 0x01;

        /// <summary>
        /// Register of the selected language ("SW0001" is the selected-language register,
        /// SqliteConvert.LogicTags.cs).
        /// </summary>
        public const string LanguageTagAddr = "SW0001";

        /// <summary>
        /// Size of the web screens in pixels (the web header page is 1024 wide, ScreenManager.TagUsageAndWebPages.cs)
        /// and the default web screen (a guess).
        /// </summary>
        public const string WEB_SCREEN_WIDTH = "1024";
        public const string WEB_SCREEN_HEIGHT = "768";
        public static ushort DefaultWebscreenNumber = 49001;

        /// <summary>
        /// Web server options and page counters of the HTML export.
        /// </summary>
        public static bool bEnableWebserver;
        public static bool bEnableWebserverBorder;
        public static bool bEnableWebserverHeader;
        public static bool bEnableWebserverNavigation;
        public static int _htmlWebscreenCnt;
        public static int _totalImageCnt;
        public static int _totalXMLCnt;
        public static Dictionary<ushort, int> _sequencialScreenMap = new Dictionary<ushort, int>();
        public static Dictionary<ushort, string> _noOfTagsPerScreen = new Dictionary<ushort, string>();
        public static Dictionary<string, int> _noOfTagsPerXML = new Dictionary<string, int>();

        #endregion

        #region Project versions

        /// <summary>
        /// Project file versions the readers test.
        /// </summary>
        public const int ProjVersion60 = 60;
        public const int ProjVersion110 = 110;

        /// <summary>
        /// Version of the project format this code writes: the highest version the readers test
        /// for (ProjectReadVersion &gt;= 160).
        /// </summary>
        public static int ProjectCurrentVersion = 160;

        /// <summary>
        /// Version of the project being read; the project reader sets it from the file. Objects
        /// built outside a read behave as the current version.
        /// </summary>
        public static int ProjectReadVersion = ProjectCurrentVersion;

        /// <summary>
        /// Non-zero while a file of the older format is read.
        /// </summary>
        public static int ReadingPrizm4File;

        #endregion

        #region Application state

        /// <summary>
        /// Product of the open project: its data (palette, screen size ...), its ID and the
        /// orientation chosen for it.
        /// </summary>
        public static ProductData ProductDataInfo;
        public static int ProductIdentifier;
        public static int productID;
        public static bool _isProductVertical;
        public static bool ImportScreenIsProductVertical;

        /// <summary>
        /// Open project and its file.
        /// </summary>
        public static int SelectedProjectID;
        public static int projectID;
        public static bool g_Support_IEC_Ladder;
        public static bool g_Save_Project;
        public static bool g_Logix;
        public static bool S_IEC;
        public static string IsXMLFileSaveRoutine = "";
        public static string ImportScreenXmlRoutine = "";
        public static bool ImportScreenFlag;
        public static string _modelImported = "";

        /// <summary>
        /// Languages of the open project (the project sets them; a new object takes one text per
        /// entry).
        /// </summary>
        public static List<LanguageInformation> LanguageIdList = new List<LanguageInformation>();

        /// <summary>
        /// Default tags of the project and the ones saved while screens are imported.
        /// </summary>
        public static int DefaultRegTagId;
        public static string DefaultRegTagName = "";
        public static int DefaultBitTagId;
        public static string DefaultBitTagName = "";
        public static int ImportTempDefaultRegTagId;
        public static string ImportTempDefaultRegTagName = "";
        public static int ImportTempDefaultBitTagId;
        public static string ImportTempDefaultBitTagName = "";

        /// <summary>
        /// Default tags used while a project is converted to another product.
        /// </summary>
        public static int g_Conversion_Def_RegTag_Id;
        public static string g_Conversion_Def_RegTag_Addr = "";
        public static string g_Conversion_Def_RegTag_Name = "";
        public static int g_Conversion_Def_CoilTag_Id;
        public static string g_Conversion_Def_CoilTag_Addr = "";
        public static string g_Conversion_Def_CoilTag_Name = "";

        /// <summary>
        /// Tags of arrays of older projects, remapped on load. Double, because XY plot limits
        /// (double) are looked up in it as well as int tag IDs.
        /// </summary>
        public static List<double> _intOldArrayTagID = new List<double>();
        public static List<oldArrayInformation> _oldArrayDataList = new List<oldArrayInformation>();
        public static bool IsNonArrayIndextoArrayIndexProductSupportedTag;

        /// <summary>
        /// Which software the build is (all off: this program).
        /// </summary>
        public static bool _isSoftwareFlexiSoft;
        public static bool _isSoftwareMaple;
        public static bool _isSoftwareGTXLSoft;

        /// <summary>
        /// Active screen and the screen editor's drawing state.
        /// </summary>
        public static int iActiveScreenNumber = -1;
        public static bool blIsFactoryScreen;
        public static DrawingObjects DRAWOBJECT;
        public static DrawingOperations DRAWOPERATION;
        public static bool bScreenSnapToGrid;
        public static bool isGroupCreated;
        public static bool isMoveOutSide;
        public static bool g_Multiple_Resizing;
        public static ResizeObjectInfo g_Resize_ObjectInfo;
        public static bool IsOverlappingChecked;
        public static bool ShowOverlappingErrorMessage;
        public static bool _FontChngeFlag;
        public static bool _IsImageEdited;
        public static bool _IsXYPlotText;
        public static bool _XYSTYLE2;
        public static int _XYPlotStyle2NumberofBytes;
        public static bool g_Picture_Read;
        public static int g_Count_Upld_Picture;
        public static bool g_New_Barcode_Object;
        public static int HorizontalScreenScrollBarValue;
        public const int VerticalScreenScrollBarValue = 0;
        public static int UndoActionCount = 20;
        public static bool PasswordScreenDisplay;
        public static uint fp4Password;

        /// <summary>
        /// Copy and paste of objects between screens and projects.
        /// </summary>
        public static bool _isCopyPasteAnotherInstance;
        public static DataSet CopyPasteTag = new DataSet();
        public static ArrayList ArrCopyPasteTag = new ArrayList();
        public static List<Task> ArrCopyPasteTask = new List<Task>();
        public static List<NodeInfo> g_Source_NodeInfo = new List<NodeInfo>();
        public static List<NodeInfo> g_NodeList = new List<NodeInfo>();
        public static bool g_Paste_MInstance;
        public static bool g_Add_MInstance_Paste;
        public static int g_Paste_AddedNodeID;
        public static List<string> g_list_AddedTags = new List<string>();
        public static List<int> lstCopyTaskIDs = new List<int>();

        /// <summary>
        /// Fonts chosen for the current text: the panel font sizes in use and the Windows font.
        /// </summary>
        public static bool blFiveBySeven;
        public static bool blSevenByFourteen;
        public static bool blTenByFourteen;
        public static bool blXLarge;
        public static bool blXXLarge;
        public static bool blXXXLarge;
        public static byte fontIndex;
        public static string strFontName = "Arial";
        public static int[] WindowsUnsignedFontsUsedInApplication = new int[10];
        public static int[] WindowsHexFontsUsedInApplication = new int[10];
        public static int[] WindowsASCIIFontsUsedInApplication = new int[10];
        public static Dictionary<string, string> dictfontnames = new Dictionary<string, string>();

        /// <summary>
        /// Glyph data of the panel's built-in fonts: four fonts of 6, 24, 96 and 16 bytes a glyph
        /// at 0, 0x600, 0x1E00 and 0x7E00 (RegisterTextDisplayData.cs). Nothing in the tree fills
        /// it, so it starts blank at that size.
        /// </summary>
        public static ushort[] FontDataBuff = new ushort[0x7E00 + (16 * 256)];

        /// <summary>
        /// Panel fonts of the alarm window, in the ShapeFont numbering (0 5x7, 1 10x14, 2 20x24,
        /// 3 7x14, then 4-6): the widths NewAlarmWindow.FileRead.cs gives them (6, -, 24, 9, 18, 22, 30)
        /// follow that order.
        /// </summary>
        public const int FONT_SYSTEM1 = 0;
        public const int FONT_SYSTEM2 = 1;
        public const int FONT_SYSTEM5X9 = 2;
        public const int FONT_SYSTEM7X13 = 3;
        public const int FONT_SYSTEM9X15 = 4;
        public const int FONT_SYSTEM12X20 = 5;
        public const int FONT_SYSTEM16X26 = 6;

        /// <summary>
        /// Alarm parameter drawing (TextWizard.cs).
        /// </summary>
        public static string strAlarmParamText = "";
        public static Font fAlarmParam = new Font("Arial", 7, FontStyle.Regular);
        public static int iAlarmRectHeight;
        public static int bSelShapeFont;
        public static int AlarmFontIndex;
        public static StringFormat objAlarmStringFormat = new StringFormat();

        /// <summary>
        /// Stream positions of the picture addresses in a download file, patched once the
        /// pictures are written.
        /// </summary>
        public static List<long> BitMapObjectAddress = new List<long>();
        public static ArrayList BitMapAddressData = new ArrayList();
        public static List<long> BitMapObjectAddressCoil = new List<long>();
        public static List<int> BitMapAddressDataCoil = new List<int>();
        public static List<int> BitMapObjectAddressTT = new List<int>();
        public static List<int> BitMapAddressDataTT = new List<int>();
        public static List<int> rdeHtBitMapAddressDataTT = new List<int>();
        public static List<int> rdeHEXHtBitMapAddressDataTT = new List<int>();
        public static List<int> rdeASCIIHtBitMapAddressDataTT = new List<int>();
        public static int CurrenmtScreenStartPosition;
        public static Debug debugObject = new Debug();

        /// <summary>
        /// Ladder editor.
        /// </summary>
        public static RungManager objRungManager;
        public static LadderOperandInfo objLadderOperandInfo;
        public static LadderEditorMode ActiveLadderMode;
        public static InstructionType INST_TYPE;
        public static Rectangle LadderAreaRect;
        public static bool bPlcCommunicationStatus;
        public static int g_debugMode;
        public static bool g_ForceIO;
        public static List<string> objListForceIO = new List<string>();
        public static bool g_InsertMode;
        public static bool bImportBlock;
        public static bool bLadderEditing;
        public static bool bLadderScreenRightClick;
        public static bool bNewObjectAdded;
        public static bool bObjectMoved;
        public static bool EndorRetInstError;
        public static bool g_IEC_OnLine_Edit;
        public static bool g_LadderModified;
        public static bool g_DownloadForOnLine;
        public static long g_CurrentStepAddress;
        public static bool Show_PRIZM_710_S0;
        public static bool DownloadTagNames;
        public static byte g_Priority_GrpA;
        public static byte g_Priority_GrpB;
        public static byte g_Priority_GrpC;
        public static byte g_Priority_GrpD;
        public static byte g_Priority_GrpE;
        public static byte g_Count_IntrGroups;
        public static List<ushort> g_List_Added_BlockNumbers = new List<ushort>();
        public static List<string> g_List_Added_TagNames = new List<string>();
        public static ArrayList objListDataMonitorData = new ArrayList();

        /// <summary>
        /// Nodes and the PLC table (ModelInformation.xml, loaded by the host).
        /// </summary>
        public static DataSet PLCInformation = new DataSet();
        /// <summary>
        /// PLC code of the panel's own node: the panel's tags carry PLC code 0
        /// (ProjectTagInformation.cs).
        /// </summary>
        public static byte PrizmPlcCode = 0;
        public static bool _g_MasterProtocol;
        public static bool IsMQTTBrokerDefined;

        /// <summary>
        /// Recent projects and the configuration (Configure.xml).
        /// </summary>
        public static DataSet dsRecentProjectsData = new DataSet();
        public static DataSet dsRecentProjectList = new DataSet();

        /// <summary>
        /// Access levels.
        /// </summary>
        public static bool _AccLvlAutoLogOff;
        public static short _AccLvlAutoLogOffTime;
        public static int _AccLvlHomScrNum;
        public static ushort _AccLvlGoToPwrONScrNum;
        public static bool _AccLvlGoToPwrONTsk;

        /// <summary>
        /// Tag and node import.
        /// </summary>
        public static bool _scrCom1;
        public static bool _scrCom2;
        public static bool _importModbusSlaveTagsCom1Com2;
        public static bool _importInternelTagsCom1Com2;
        public static bool _isModbusSlave_Ev3defined;
        public static bool _g_ExportTagAtSaving;

        /// <summary>
        /// SQLite conversion.
        /// </summary>
        public static bool g_Sqlite_Simulation;
        public static bool g_New_ETH_SCHEME;
        public static bool blSimulation;
        public static bool blSaveForSimulation;
        public static int g_IntervalTI;
        public static ushort _BuzzerFlag;
        public static ushort _EraseInfoFlag;
        public static string _PasswordFlag = "";
        public static List<double> _BYTEOffsets = new List<double>();
        public static List<double> _WORDOffsets = new List<double>();
        public static List<double> _DWORDOffsets = new List<double>();
        public static List<double> _TIMEOffsets = new List<double>();
        public static List<double> _STRINGOffsets = new List<double>();
        public static List<double> _ArrayOffsets = new List<double>();
        public static double _MAXBYTEOffset;
        public static double _MAXWORDOffset;
        public static double _MAXDWORDOffset;
        public static double _MAXTIMEOffset;
        public static double _MAXSTRINGOffset;

        /// <summary>
        /// State of a download or upload.
        /// </summary>
        public static int communicationStatus;
        public static int communicationType;
        public static bool _abortFlag;
        public static bool resetUnit;
        public static bool resetEthSettingDone;
        public static int resetUnitQTEthDwnl;
        public static bool downloadSucess;
        public static bool LADDER_PRESENT;
        public static bool isDownloading;
        public static bool bUploadFromGUI;
        public static bool _bootupDownloadFlag;
        public static bool _recipeDownloadFlag;
        public static bool _defaultFlag;
        public static bool _FirmwareApplicationFlag;
        public static int responseTimeOutDownloadQT = 20;
        public static bool EthernetMainThreadExitForUploadPassword;
        public static bool EthernetPasswordCompleted;
        public static bool AlreadyAskedPasswrd1;
        public static bool CorrectPaswrdEnterd;
        public static bool Upload_AskPasswordToUser;
        public static string PasswordFromUnit = "";
        public static string PasswordFromUser = "";
        public static bool _QTsaveAsFlag;
        public static bool _uploadOpenQTproduct;
        public static bool _uploadOpenProblemFlag;
        public static bool _uploadLoggedDataCompleteFlag;
        public static bool _uploadHistoricalAlaramDataCompleteFlag;
        public static bool LOGGED_DATA_COMPLETE_FLAG;
        public static bool HISTORICAL_DATA_COMPLETE_FLAG;
        public static bool g_Upload_FromZip;

        /// <summary>
        /// Folder given to the logged-data CSV display ("" is the working folder).
        /// </summary>
        public const string Path = "";

        #endregion
    }
}
