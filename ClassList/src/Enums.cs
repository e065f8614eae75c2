/*
 * Enums for runtime task codes, when a task runs, tag data widths, show conditions and user roles.
 * In TaskCode the high byte groups related tasks and the low byte picks the variant. GoToScreen
 * 0x0100, GoToNextScreen 0x0101 and GoToPreviousScreen 0x0102 all share high byte 0x01.
 * TaskCodeHighByte holds some of these high bytes on their own.
 */
using System;

namespace ClassList
{
    public enum TaskCode
    {
        GoToScreen = 0x0100,
        GoToNextScreen = 0x0101,
        GoToPreviousScreen = 0x0102,
        /// <summary>
        /// Group 0x03 holds both add forms, 0x0300 for a constant and 0x0301 for tag B, and group
        /// 0x04 mirrors this for subtract.
        /// </summary>
        WriteValueToTag = 0x0200,
        AddaConstValueToTag = 0x0300,
        SubaConstValueFromTag = 0x0400,
        AddTagBToTagA = 0x0301,
        SubTagBFromTagA = 0x0401,
        TurnBitOn = 0x0500,
        TurnBitOff = 0x0501,
        ToggleBit = 0x0504,
        CopyTagBToTagA = 0x0600,
        SwapTagAandTagBBoth = 0x0700,
        PrintData = 0x0800,
        SetRTC = 0x0900,
        CopyTagToSTR = 0x0A00,
        CopyTagToLED = 0x0A01,
        Delay = 0x0C00,
        Wait = 0x0D00,
        KeySpecificTask = 0x0E00,
        ExecutePLCLogicBlock = 0x0F00,
        CopyPLCBlockToRecipe = 0x1000,
        CopyRecipeToPLCBlock = 0x1100,
        CopyRTCToPLCBlock = 0x1200,
        GoToPopUpScreen = 0x1400,
        /// <summary>
        /// Its high byte is 0x0E, the same group as KeySpecificTask (0x0E00) and
        /// TaskCodeHighByte.KeysSpecificTasks.
        /// </summary>
        HidePopUpScreen = 0x0E2F,
        USBDataLogUpload = 0x1500,
        USBHostUpload = 0x1600,
        SDCardUpload = 0x1700,
        ShowCursor = 0x1800,
        HideCursor = 0x1900,
        ExportDataLogQT = 0x2000,
        SafelyRemoveQT = 0x2100,
        SystemMenuQT = 0x2200,

        SendEmail = 0x2300,
        EmailOnFly = 0x2400,
        ImportRecipe = 0x2500,
        ExportRecipe = 0x2600,
        EmailLogClear = 0x2700,
        ClearBitAlarm = 0x3000,
        ClearBitAlarmAll = 0x3100,
        SafelyRemoveSDCard = 0x3200,
    }

    /// <summary>
    /// Each value is a TaskCode shifted right by eight: 0x0900 &gt;&gt; 8 gives SetRTC 0x09.
    /// </summary>
    public enum TaskCodeHighByte
    {
        SetRTC = 0x09,
        KeysSpecificTasks = 0x0e,
    }

    public enum TaskIdentification
    {
        /// <summary>
        /// Later members count up from 0, ending with AlarmTask at 8.
        /// </summary>
        PowerOnTask = 0,
        GlobalTask,
        BeforeShowingTask,
        WhileShowingTask,
        AfterHidingTask,
        PressTask,
        PressedTask,
        ReleasedTask,
        AlarmTask
    }

    public enum TagType
    {
        BitOrCoil = 0,
        Byte = 1,
        Word = 2,
        DoubleWord = 3,
        SystemWordBit = 4,
        BitAdderessRegister = 5,
        Invalid = 6,
        LrealDoubleWord = 7,
    }

    public enum ShowWhen
    {
        WITHIN_RANGE_OR_ON = 0x01, OUT_OF_RANGE_OR_OFF = 0x02
    }

    /// <summary>
    /// Stored as a byte, so APPLICATIONDEVELOPER, SYSTEMUSER and ADMINISTRATOR map to 0, 1 and 2.
    /// </summary>
    public enum UserType : byte
    {
        APPLICATIONDEVELOPER, SYSTEMUSER, ADMINISTRATOR
    }
}
