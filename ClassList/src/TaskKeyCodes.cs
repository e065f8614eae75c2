namespace ClassList
{
    /// <summary>
    /// High byte of the task code of a key task: the task family. Each value is the high byte of
    /// the matching TaskCode, and the case number ReadTaskXML and WriteTask use for that family.
    /// </summary>
    public enum TaskFirstKeyCode
    {
        ExecuteTask = 0x01,
        FundamentalOperations = 0x02,
        AdditionAndSubtraction = 0x03,
        SelectButtonOperations = 0x04,
        SetOrResetABitInWord = 0x05,
        CopyTagBToTagA = 0x06,
        SwapTagBWithTagA = 0x07,
        LedControlProperties = 0x09,
        CopyTagToSTROrLEDTag = 0x0A,
        Delay = 0x0C,
        Wait = 0x0D,
        NumericKeypad = 0x0E,
        CopyPLCToPrism = 0x10,
        CopyPrismToPLC = 0x11,
        CopyRTCTagToPLCBlock = 0x12,
        GoToPopUpScreen = 0x14,
        DataLogFilenameOperation = 0x15,
        USBHostDeviceFileOperations = 0x16
    }

    /// <summary>
    /// Low byte of the task code of a key task: the variant inside a family. Go to screen is
    /// 0x0100 and add a constant 0x0300 / add tag B 0x0301 (TaskCode). Guess: the screen variants
    /// that carry no data take the following numbers.
    /// </summary>
    public enum TaskSecondKeyCode
    {
        GotoScreen = 0x00,
        ToggleScreen = 0x01,
        HomeScreen = 0x02,
        ExecuteSingleTaskOrAutoRefreshObjects = 0x03,
        ExecuteMultipleTasks = 0x04,
        AddOrSubConstantValueToTag = 0x00,
        AddOrSubTag1ToTag2 = 0x01
    }

    /// <summary>
    /// Low byte of the task code where it only tells two layouts apart: 0 the constant (or
    /// string) form, 1 the form with tag B (or LED, which carries the enable tags).
    /// </summary>
    public enum AdjustByte
    {
        ADJUST_BYTE_0 = 0x00,
        ADJUST_BYTE_1 = 0x01
    }
}
