namespace ClassList
{
    /// <summary>
    /// IEC data type codes of a tag as the SQLite conversion stores them (PLCdatatype, the
    /// DataType of stPLCArrayData). The codes are those of the IEC_* constants of SqliteConvert
    /// and of TagDataType(); USINT, UINT and UDINT take 26, 27 and 28 as the expansion tags do.
    /// LREAL, LWORD and ULINT appear in no literal of the tree: 6, 19 and 29 are a guess, the free
    /// codes next to REAL, DWORD and UDINT.
    /// </summary>
    public enum dataType
    {
        BOOL = 1,
        SINT = 2,
        DINT = 3,
        LINT = 4,
        REAL = 5,
        LREAL = 6,
        TIME = 7,
        STRING = 8,
        INT = 12,
        BYTE = 16,
        WORD = 17,
        DWORD = 18,
        LWORD = 19,
        USINT = 26,
        UINT = 27,
        UDINT = 28,
        ULINT = 29
    }

    /// <summary>
    /// A flag column of the tag table (StrtnBlkType, IsRetR, the expansion and logic flags): 1 is
    /// set, 0 is clear.
    /// </summary>
    public enum EnableORDisable
    {
        Disable = 0,
        Enable = 1
    }

    /// <summary>
    /// Register size and byte order variant held in the low six bits of a node's SpD1 byte.
    /// Guess: the tree names the variants but shows no number; the order sits in bits 3-4 and the
    /// size in bits 0-2, which leaves 13 and 14 free for the two unnamed codes that Write_TagDB
    /// handles next to them.
    /// </summary>
    public enum ML1400_Model
    {
        Bit_MReg1bit_LoOrder = 0,
        Bit_MReg1Byte_LoOrder = 1,
        Bit_MReg2Byte_LoOrder = 2,
        Bit_MReg4Byte_LoOrder = 3,
        Bit_MReg8Byte_LoOrder = 4,
        Bit_MReg1bit_HiOrder = 8,
        Bit_MReg1Byte_HiOrder = 9,
        Bit_MReg2Byte_HiOrder = 10,
        Bit_MReg4Byte_HiOrder = 11,
        Bit_MReg8Byte_HiOrder = 12,
        Bit_MReg1bit_2BtSwap = 16,
        Bit_MReg1Byte_2BtSwap = 17,
        Bit_MReg2Byte_2BtSwap = 18,
        Bit_MReg4Byte_2BtSwap = 19,
        Bit_MReg8Byte_2BtSwap = 20,
        Bit_MReg1bit_4BtSwap = 24,
        Bit_MReg1Byte_4BtSwap = 25,
        Bit_MReg2Byte_4BtSwap = 26,
        Bit_MReg4Byte_4BtSwap = 27,
        Bit_MReg8Byte_4BtSwap = 28
    }

    /// <summary>
    /// PLC model numbers of a node (the PLCModel column), compared within one PLC code. Guess: the
    /// tree shows no number for them; each takes a distinct small model number.
    /// </summary>
    public enum PLCModelName
    {
        ML1400 = 1,
        ML1500_SERIES_TCP = 2,
        ObsoleteEIO0000DT = 3
    }

    /// <summary>
    /// Station kind of a tag in the NodeStatus rows: Write_TagDB writes 2 for a panel tag that no
    /// slave table names and 3 for a node tag, so the slave tag is 1.
    /// </summary>
    public enum ETagStaId
    {
        SLAVE = 1
    }

    /// <summary>
    /// The port of a Modbus TCP client node: the Ethernet port, 3 (IOPort.PortThree).
    /// </summary>
    public enum TcpModbusTypeClient
    {
        client = 3
    }

    /// <summary>
    /// Tag number meaning "no tag" in a task row; the sibling Screen_Press tests the same slots
    /// against 0.
    /// </summary>
    public enum VariableNo
    {
        NONE = 0
    }

    /// <summary>
    /// Tag kinds of the TgType column as Write_TagDB classes the tags of a PLC: the character
    /// codes '1' (a coil, typed BOOL) and '2' (a register, typed WORD) of TagTypeList. Guess: the
    /// integer tag, typed by its byte count, takes the next code '4' after the register-bit '3'.
    /// </summary>
    public enum Tagtype
    {
        RETENVTAG = 49,
        RETWORDTAG = 50,
        RETINTTAG = 52
    }
}
