namespace ClassList
{
    /// <summary>
    /// Source of a value of the native ASCII serial driver (the _bt...Type bytes of
    /// CommonConstants.UniversalSerialDriver), written into ASCIIComm.c. Like the IEC driver,
    /// whose types are the first character of the tag prefix and 75 for a constant, the codes are
    /// character codes: 'D' a 16-bit data register, 'K' a constant held in the address field and
    /// 'I' an index register (a data register holding the number of the register to use). Guess:
    /// the tree shows the IEC codes only.
    /// </summary>
    public enum DataRegisterGroup : byte
    {
        DATA_REGISTER_BYTE_16_BIT_UNSIGNED = 68,
        INDEX_REGISTER = 73,
        CONSTANT = 75
    }

    /// <summary>
    /// Framing of a transmitted frame (_btTransSignature): 1 frames with STX/ETX bytes, as the
    /// IEC driver and the literal 1 in CreateASCIICommunicationFile_New test it.
    /// </summary>
    public enum TransmissionSignature : byte
    {
        STX_ETX_BASED_TRANSMISSION = 1
    }

    /// <summary>
    /// Device types of the controller's I/O table. Guess: the internal relay takes the character
    /// code of its address prefix 'M', as the driver's other type codes do.
    /// </summary>
    public enum IOTableDeviceType
    {
        INTERNAL_RELAY = 77
    }
}
