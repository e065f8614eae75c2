using System;

namespace ClassList
{
    /// <summary>
    /// Every value is explicit and the list runs without gaps from 0 to 135. Reordering lines keeps
    /// the numbers, but each new value must be unique; only the cell markers at the end are
    /// aliases.
    /// </summary>
    [Serializable]
    public enum InstructionType
    {
        NO = 0,
        NC = 1,
        OUTPUT = 2,
        HLine = 3,
        VLine = 4,
        Counter = 5,
        UpDownCounter = 6,
        End = 7,
        RisingEdge = 8,
        FallingEdge = 9,
        ForcedCoil = 10,
        /// <summary>
        /// The members Inveter and DataExchabge are used as spelled. Renaming them breaks anything
        /// that refers to them by name.
        /// </summary>
        Inveter = 11,
        InverterCoil = 12,
        PositivePulseContact = 13,
        NegativePulseContact = 14,
        PositivePulseCoil = 15,
        NegativePulseCoil = 16,
        OnDelayTimer = 17,
        OffDelayTimer = 18,
        SingleShotTimer = 19,
        MoveWord = 20,
        MoveDWord = 21,
        InvTransfer = 22,
        DataExchabge = 23,
        TableInitialize = 24,
        TableTransfer = 25,
        TableInvTransfer = 26,
        Multiplexer = 27,
        DeMultiplexer = 28,
        Addition = 29,
        Subtraction = 30,
        Multiplication = 31,
        Division = 32,
        AddC = 33,
        SubC = 34,
        AND = 35,
        OR = 36,
        EXOR = 37,
        Increment = 38,
        Decrement = 39,
        ShiftBitLeft = 40,
        ShiftnBitsLeft = 41,
        ShiftBitRight = 42,
        ShiftnBitsRight = 43,
        RotateBitLeft = 44,
        RotatenBitsLeft = 45,
        RotateBitRight = 46,
        RotatenBitsRight = 47,
        ShiftRegister = 48,
        ShiftBidirectionalRegister = 49,
        Greaterthan = 50,
        Greaterthanorequal = 51,
        Equal = 52,
        NotEqual = 53,
        Lessthan = 54,
        Lessthanorequal = 55,
        SubroutineCall = 56,
        Return = 57,
        HEX_ASCII = 58,
        ASCII_HEX = 59,
        ABSValue = 60,
        Seconds_Complement = 61,
        DWord_Seconds_Complement = 62,
        Seven_Seg_Decode = 63,
        ASCII_Conversion = 64,
        Binary_Conversion = 65,
        BCD_Conversion = 66,
        Device_Set = 67,
        Device_Reset = 68,
        Register_Set = 69,
        Register_Reset = 70,
        Set_Carry = 71,
        Reset_Carry = 72,
        Encode = 73,
        Decode = 74,
        Bit_Count = 75,
        Set_Calendar = 76,
        Calendar_Operation = 77,
        Flip_Flop = 78,
        MOV_AVG = 79,
        DIGITAL_FILTER = 80,
        REAL_PID = 81,
        UPP_LIMIT = 82,
        LOW_LIMIT = 83,
        MAX_VAL = 84,
        MIN_VAL = 85,
        AVG_VAL = 86,
        FUNCTN_GENERATOR = 87,
        DIRECT_IO = 88,
        EXP_DATA_TRANSFER = 89,
        SP_MOD_DATA_READ = 90,
        SP_MOD_DATA_WRITE = 91,
        /// <summary>
        /// For and Next are separate values, 92 and 93. ErrorType has checks for mismatched
        /// For/Next pairs.
        /// </summary>
        For = 92,
        Next = 93,
        SubroutineEntry = 94,
        EnableInterrupt = 95,
        DisableInterrupt = 96,
        InterruptReturn = 97,
        WatchDogTimerReset = 98,
        StepSequenceInitialize = 99,
        StepSequenceInput = 100,
        StepSequenceOutput = 101,
        MasterControlSet = 102,
        MasterControlReset = 103,
        JumpControlSet = 104,
        JumpControlReset = 105,
        /// <summary>
        /// REAL_PID, REAL_PID1 and REAL_PID2 are three distinct values: 81, 106 and 107.
        /// </summary>
        REAL_PID1 = 106,
        REAL_PID2 = 107,
        Division_DoubleWord = 108,
        UploadLoggeddata = 109,
        INTEGER_TO_FLOAT = 110,
        FLOAT_TO_INTEGER = 111,
        LOG10 = 112,
        LOGe = 113,
        ANTILOG10 = 114,
        ANTILOGe = 115,
        SQRT = 116,
        EXPONENTIAL = 117,
        SIN = 118,
        COS = 119,
        TAN = 120,
        PACK = 121,
        UNPACK = 122,
        /// <summary>
        /// The highest value is 123. A new instruction would take 124.
        /// </summary>
        Block_Copy = 123,
        /// <summary>
        /// Single-cell instructions the compile helpers of LadderScreen.RungCompile.cs know (compare
        /// contacts, timer, blink, IO refresh, moving average, off-delay). No shape of this editor
        /// has these types; they take the numbers after Block_Copy.
        /// </summary>
        EQ = 124,
        NE = 125,
        GT = 126,
        GE = 127,
        LT = 128,
        LE = 129,
        T = 130,
        BLINK = 131,
        IOREFRESH = 132,
        MOVINGAVG = 133,
        TOF = 134,
        /// <summary>
        /// A compile grid cell that closes a backward link on the cell to its left. No shape of
        /// this editor makes it.
        /// </summary>
        CONNECTION_CLOSE = 135,
        /// <summary>
        /// Cell markers, aliases of other values: CLOSE_SYMBOL is an empty cell of the compile
        /// grid (type -1, which a vertical link passes by), None clears a cell of the upload
        /// grid back to free (-1), and MultiRun is the horizontal link the upload decoder fills
        /// in (HLine).
        /// </summary>
        CLOSE_SYMBOL = -1,
        None = -1,
        MultiRun = HLine
    };
}
