namespace ClassList
{
    /// <summary>
    /// Port numbers as stored in a node's _btNodePort: 1 = COM1, 2 = COM2, 3 = Ethernet, 4 = COM4
    /// and 5 = the fourth serial port of product 992 (NodeManager counts it apart as port 5).
    /// COM6 = 5 is a guess from NodeManager, which treats COM4 and COM6 alike.
    /// </summary>
    public enum IOPort : byte
    {
        PortOne = 1,
        PortTwo = 2,
        PortThree = 3,
        COM4 = 4,
        COM6 = 5
    }

    /// <summary>
    /// Native tag kinds as stored in the _TagType byte: the character codes '1' (Coil), '2'
    /// (Register) and '3' (Register-Bit, a bit mapped into a register), as TagInformation's type
    /// filter spells out.
    /// </summary>
    public enum TagTypeList : byte
    {
        Bit = 49,
        Word = 50,
        Mapped = 51
    }

    /// <summary>
    /// Data logger file-send type. NONE (0) means no file is sent, so the file-send time and file
    /// name are not stored for the groups.
    /// </summary>
    public enum DataLogType : byte
    {
        NONE = 0
    }

    /// <summary>
    /// Totalizer settings handed between the application and TotalizerManager: the flags and the
    /// tag ids of the flow, totalizer and pulse-output tags.
    /// </summary>
    public struct stTotalizerInfo
    {
        public bool isDefined;
        public int flowType;
        public int flowTagID;
        public int flowEnggUnitTagID;
        public int flowTimeUnitTagID;
        public int totTagID;
        public int totEnggUnitTagID;
        public int totEnableTagID;
        public int totCLearTagID;
        public bool isPulseDefined;
        public int pulsePertotUnitTagID;
        public int pulseOutputBitTagID;
        public int pulseDurationTagID;
        public int pulseEnggUnitTagID;
    }
}
