using System;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// Cell codes the upload decoder (LadderScreen.UploadCellDecode.cs) writes into the grid it rebuilds from
    /// the uploaded mnemonics. CreateLadderBlock_FromMnemonics (LadderScreen.UploadBlockBuild.cs) then switches
    /// on the same numbers as InstructionType values, so each member is the InstructionType of the
    /// instruction whose mnemonic the decoder stores under that name (the names themselves do not
    /// match the instructions). PASSING is a horizontal link.
    /// </summary>
    public enum CellFunctionList
    {
        NO_FUNCTION = (int)InstructionType.NO,
        NO_FUNCTION_NOT = (int)InstructionType.NC,
        OUTPUT = (int)InstructionType.OUTPUT,
        PASSING = (int)InstructionType.HLine,
        COUNTER = (int)InstructionType.Counter,
        UP_DOWN_COUNTER = (int)InstructionType.UpDownCounter,
        UP_DIFFFERENTIATION = (int)InstructionType.RisingEdge,
        DOWN_DIFFFERENTIATION = (int)InstructionType.FallingEdge,
        INVERTER = (int)InstructionType.Inveter,
        INVERTER_OUTPUT = (int)InstructionType.InverterCoil,
        NEGATIVE_DIFFFERENTIATION_CONTACT = (int)InstructionType.PositivePulseContact,
        POSITIVE_DIFFFERENTIATION_CONTACT = (int)InstructionType.NegativePulseContact,
        POSITIVE_DIFFFERENTIATION_OUTPUT = (int)InstructionType.PositivePulseCoil,
        NEGATIVE_DIFFFERENTIATION_OUTPUT = (int)InstructionType.NegativePulseCoil,
        TIMER_ON_DELAY = (int)InstructionType.OnDelayTimer,
        TIMER_OFF_DELAY = (int)InstructionType.OffDelayTimer,
        TIMER_SINGLE_SHOT = (int)InstructionType.SingleShotTimer,
        COMPARE_GREATER_SIGNED = (int)InstructionType.MoveDWord,
        GREATER_SIGNED_DOUBLE = (int)InstructionType.InvTransfer,
        GREATER_UNSIGNED = (int)InstructionType.DataExchabge,
        COMPARE_GREATER_EQUAL_SIGNED = (int)InstructionType.TableInitialize,
        COMPARE_GREATER_EQUAL_UNSIGNED = (int)InstructionType.TableTransfer,
        DIV_UNSIGNED_WORD = (int)InstructionType.TableInvTransfer,
        COMPARE_TABLE_SEARCH = (int)InstructionType.Multiplexer,
        COMPARE_TABLE_MOVE = (int)InstructionType.DeMultiplexer,
        COMPARE_EQUAL_UNSIGNED = (int)InstructionType.Addition,
        COMPARE_UNEQUAL_SIGNED = (int)InstructionType.Subtraction,
        COMPARE_UNEQUAL_SIGNED_DWORD = (int)InstructionType.Multiplication,
        COMPARE_UNEQUAL_UNSIGNED = (int)InstructionType.Division,
        COMPARE_LESS_SIGNED = (int)InstructionType.AddC,
        COMPARE_LESS_EQUAL_SIGNED_DWORD = (int)InstructionType.SubC,
        LESSTHAN_UNSIGNED = (int)InstructionType.AND,
        LESSTHAN_OR_EQUAL_SIGNED = (int)InstructionType.OR,
        LESSTHAN_OR_EQUAL_SIGNED_DWORD = (int)InstructionType.EXOR,
        COMPARE_LESSEQUAL_UNSIGNED = (int)InstructionType.Increment,
        SUBROUTINECALL = (int)InstructionType.Decrement,
        SUBROUTINERET = (int)InstructionType.ShiftBitLeft,
        FOR = (int)InstructionType.ShiftnBitsLeft,
        NEXT = (int)InstructionType.ShiftBitRight,
        MOV_WORD = (int)InstructionType.ShiftnBitsRight,
        MOVE_DWORD = (int)InstructionType.RotateBitLeft,
        END = (int)InstructionType.RotatenBitsLeft,
        INV_MOV_WORD = (int)InstructionType.RotateBitRight,
        DATA_XCHG = (int)InstructionType.RotatenBitsRight,
        TABLE_INITIALIZE = (int)InstructionType.ShiftRegister,
        TABLE_TRANSFER = (int)InstructionType.ShiftBidirectionalRegister,
        COMPARE_TABLE_INVERT_TRANSFER = (int)InstructionType.Greaterthan,
        X_Y_MOV = (int)InstructionType.Greaterthanorequal,
        ENC = (int)InstructionType.Equal,
        ADC = (int)InstructionType.NotEqual,
        OR = (int)InstructionType.Lessthan,
        EXOR = (int)InstructionType.Lessthanorequal,
        SHIFTBITLEFT = (int)InstructionType.SubroutineCall,
        SHIFTNBITLEFT = (int)InstructionType.Return,
        SHIFTBITRIGHT = (int)InstructionType.HEX_ASCII,
        SHIFTNBITRIGHT = (int)InstructionType.ASCII_HEX,
        SWAP = (int)InstructionType.Seconds_Complement,
        TCMP = (int)InstructionType.DWord_Seconds_Complement,
        SCA = (int)InstructionType.Seven_Seg_Decode,
        ADD = (int)InstructionType.ASCII_Conversion,
        ADD_CARRY = (int)InstructionType.Binary_Conversion,
        BCD = (int)InstructionType.BCD_Conversion,
        SUB = (int)InstructionType.Device_Set,
        SBC = (int)InstructionType.Device_Reset,
        SUBDW = (int)InstructionType.Register_Set,
        MUL = (int)InstructionType.Register_Reset,
        SET = (int)InstructionType.Set_Carry,
        RESET = (int)InstructionType.Reset_Carry,
        DIV_UNSIGNED_DWORD = (int)InstructionType.Encode,
        MOV = (int)InstructionType.Decode,
        BCUNT = (int)InstructionType.Bit_Count,
        DEC = (int)InstructionType.Set_Calendar,
        ASCII_HEX = (int)InstructionType.Calendar_Operation,
        TYPE_D_FLIPFLOP = (int)InstructionType.Flip_Flop,
        CEIL = (int)InstructionType.MOV_AVG,
        TWOSCOMPLEMENT = (int)InstructionType.DIGITAL_FILTER,
        TCMPDW = (int)InstructionType.REAL_PID,
        MUL_SIGNED_WORD = (int)InstructionType.UPP_LIMIT,
        RESTORE = (int)InstructionType.LOW_LIMIT,
        BINARYCONVERSION = (int)InstructionType.MAX_VAL,
        BCDCONVERSION = (int)InstructionType.MIN_VAL,
        SETCOIL = (int)InstructionType.AVG_VAL,
        SETREGISTER = (int)InstructionType.FUNCTN_GENERATOR,
        RESETCOIL = (int)InstructionType.DIRECT_IO,
        SETCARRY = (int)InstructionType.SP_MOD_DATA_READ,
        RESETCARRY = (int)InstructionType.SP_MOD_DATA_WRITE,
        ENCODE = (int)InstructionType.For,
        DECODE = (int)InstructionType.Next,
        FLIPFLOP = (int)InstructionType.EnableInterrupt,
        SHIFTREGISTER = (int)InstructionType.DisableInterrupt,
        SETCALENDER = (int)InstructionType.WatchDogTimerReset,
        CALENDEROPERATION = (int)InstructionType.StepSequenceInitialize,
        MOVINGAVG = (int)InstructionType.StepSequenceInput,
        DIGITALFILTER = (int)InstructionType.StepSequenceOutput,
        PREDERIVATIVEPID = (int)InstructionType.MasterControlSet,
        UPPERLIMIT = (int)InstructionType.MasterControlReset,
        LOWERLIMIT = (int)InstructionType.JumpControlSet,
        MAXVALUE = (int)InstructionType.JumpControlReset,
        MINVALUE = (int)InstructionType.REAL_PID1,
        AVGVALUE = (int)InstructionType.REAL_PID2,
        BSIN_FUNCTION = (int)InstructionType.Division_DoubleWord,
        MCS = (int)InstructionType.UploadLoggeddata,
        MCR = (int)InstructionType.INTEGER_TO_FLOAT,
        JCS = (int)InstructionType.FLOAT_TO_INTEGER,
        JCR = (int)InstructionType.LOG10,
        DUMMYCONTACT = (int)InstructionType.LOGe,
        EI = (int)InstructionType.ANTILOG10,
        DI = (int)InstructionType.ANTILOGe,
        WDT = (int)InstructionType.SQRT,
        RETENTIVE_READ = (int)InstructionType.EXPONENTIAL,
        RETENTIVE_WRITE = (int)InstructionType.SIN,
        DIRECTIO = (int)InstructionType.COS,
        PREDERIVATIVEPID1 = (int)InstructionType.TAN,
        PREDERIVATIVEPID2 = (int)InstructionType.PACK,
        STIZ = (int)InstructionType.UNPACK,
        MOV_BLOCK = (int)InstructionType.Block_Copy
    }

    /// <summary>
    /// Flag value of LadderUploadInfo.VerticalLink: a link down from the right edge of the cell.
    /// </summary>
    public enum CellVariable
    {
        TRUE = 1
    }

    /// <summary>
    /// Operand kinds in the uploaded mnemonics: a register (RXX), a hexadecimal constant (HXX,
    /// the AddressType 1 of a constant operand) and a float constant, whose index type is the
    /// constant index 4 (FXX).
    /// </summary>
    public enum AddressMode
    {
        RXX = 0,
        HXX = 1,
        FXX = 4
    }

    /// <summary>
    /// Address type of an instruction operand: a register, or a constant (AddressType 1), which
    /// the compiler stores with tag index 4.
    /// </summary>
    public enum RegisterType
    {
        OPERAND = 0,
        CONSTANT = 1
    }

    /// <summary>
    /// Word kinds returned by LadderScreen.GetDataType_Compare: an unsigned word (data type 0,
    /// size 0), a signed word (data type 1, size 0) and a signed double word (data type 1,
    /// size 1), as the upload decoder stores them for the matching opcodes.
    /// </summary>
    public enum EnumDataType
    {
        UNSIGNEDWORD = (int)CommonConstants.ParameterDataTypes_InstructionWise.BYTE_COMPARE,
        WORD = (int)CommonConstants.ParameterDataTypes_InstructionWise.CHARACTER_COMPARE,
        DOUBLEWORD = (int)CommonConstants.ParameterDataTypes_InstructionWise.INTEGER_COMPARE
    }

    /// <summary>
    /// Data type of a ladder instruction (Datatype of a compile cell): 0 unsigned, 1 signed,
    /// 4 float, as the upload decoder sets them (LadderScreen.UploadCellDecode.cs).
    /// </summary>
    public enum ProjectDatatypeName
    {
        UNSIGNEDBYTE = 0,
        BYTE = 1,
        FLOAT = 4
    }

    /// <summary>
    /// Which RAM offset of a module GetConfigureSlotIndex reads: 0 XW, 1 YW, 2 MW.
    /// </summary>
    public enum RAM_Offset
    {
        RAM_OffsetXW = 0,
        RAM_OffsetYW = 1,
        RAM_OffsetMW = 2
    }

    /// <summary>
    /// Ladder block type of the hardware interrupt (pulse accumulator) block, the one that keeps
    /// its channel list (block type 7, ScreenManager.LadderDownloadInfo.cs).
    /// </summary>
    public enum LadderBlockType
    {
        HWPULSE_ACCUMULATOR = 7
    }

    /// <summary>
    /// Block type of a subroutine (2): it ends with its own return and gets no END.
    /// </summary>
    public enum EnumLogicType
    {
        SR_Function = 2
    }

    /// <summary>
    /// Operand type and data type codes of a monitored bit operand (LadderMonitorTagInfo), the
    /// same as the bit operands of the other instructions write (a 16-bit operand, bit data).
    /// </summary>
    public static class XmlSpecialMessageCmdCommand
    {
        public const int IO = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16;
        public const int IBit = (int)CommonConstants.TagDataType.TAG_DATA_TYPE_BIT;
    }

    /// <summary>
    /// Options of a find in the ladder instructions. The values are a guess (those of the Windows
    /// find dialog).
    /// </summary>
    [Flags]
    public enum FindReplaceFlags : uint
    {
        WholeWordOnly = 0x2,
        CaseSensitive = 0x4
    }

    /// <summary>
    /// Read/write code of a tag: 50 marks a read-only tag (ProjectTagInformation.cs).
    /// </summary>
    public enum SIMULATORREADWRITE
    {
        READ = 50
    }

    /// <summary>
    /// A float as LadderInstruction writes it to the file (4 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LadderFloatData
    {
        public float fValue;
    }
}
