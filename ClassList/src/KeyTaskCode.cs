/*
 * Codes for the tasks a key press can trigger, such as data entry, alarms, loggers, login and
 * function keys. Values are explicit in groups, with gaps between them, and each member without a
 * value is one more than the member before it. The list isn't in numeric order, so a new code must
 * be checked against every group to avoid a duplicate.
 */
namespace ClassList
{
    public enum KeyTaskCode
    {
        ClearDataEntry = 0,
        CancelDataEntry = 1,
        AcceptDataEntry = 2,
        SwitchToNextDataEntry = 3,
        IncreaseValueByOne = 4,
        DecreaseValueByOne = 5,
        IncreaseDigitByOne = 6,
        DecreaseDigitByOne = 7,
        ShiftValueToLeft = 8,
        MoveCursorToLeft = 9,
        MoveCursorToRight = 10,
        SignKey = 11,
        SignKeyAndZero = 12,
        NumericKeyZero = 13,
        NumericKeyOne = 14,
        NumericKeyTwo = 15,
        NumericKeyThree = 16,
        NumericKeyFour = 17,
        NumericKeyFive = 18,
        NumericKeySix = 19,
        NumericKeySeven = 20,
        NumericKeyEight = 21,
        NumericKeyNine = 22,
        NumericKeyA = 23,
        NumericKeyB = 24,
        NumericKeyC = 25,
        NumericKeyD = 26,
        NumericKeyE = 27,
        NumericKeyF = 28,
        TurnBitOn = 29,
        TurnBitOff = 30,
        SelectAlarm = 31,
        AcknowledgeAlarm = 32,
        PreviousAlarm = 33,
        NextAlarm = 34,
        StartLogger = 35,
        StopLogger = 36,
        ClearLogMemory = 37,
        PreviousHISAlarm = 38,
        NextHISAlarm = 39,
        ClearPassword = 40,
        AcceptPassword = 41,
        Abort = 42,
        StartLoggerOfGroupNo = 43,
        StopLoggerOfGroupNo = 44,
        ClearHISLogMemory = 45,
        /// <summary>
        /// Value 46 has no member, since HidePopUpScreen skips it.
        /// </summary>
        HidePopUpScreen = 47,
        RefreshTrendWindow = 48,
        ScrollHistoricalTrendLeft = 49,
        ScrollHistoricalTrendRight = 50,
        AcknowledgeAllAlarms = 51,
        MoveToOldestAlarms = 54,
        MoveToLatestAlarms = 55,
        MoveToOldestHisAlarms = 56,
        MoveToLatestHisAlarms = 57,
        /// <summary>
        /// These are listed out of order: 52 and 53 fill the gap between AcknowledgeAllAlarms (51)
        /// and MoveToOldestAlarms (54).
        /// </summary>
        StartPrintingOfGroupNo = 52,
        StopPrintingOfGroupNo = 53,
        /// New Keytask
        SwitchToPrevDataEntry = 58,
        /// <summary>
        /// Counts on from 58: MoveToFirstColAlm is 59, MoveToLastColHisAlm is 66, and the Ethernet,
        /// login and USB codes run on to CopyScreenToUSB at 73.
        /// </summary>
        MoveToFirstColAlm,
        MoveToPreviousColAlm,
        MoveToNextColAlm,
        MoveToLastColAlm,
        MoveToFirstColHisAlm,
        MoveToPreviousColHisAlm,
        MoveToNextColHisAlm,
        MoveToLastColHisAlm,


        ShowEthernetConfigurationScreen,
        ConfirmEthernetConfigurationScreenSetting,
        CancelEthernetConfigurationScreenSetting,
        ShowLoginScreen,
        Logout,
        AcceptLoginScreenPassword,
        CopyScreenToUSB,
        /// <summary>
        /// Jumps to 80, leaving 74 to 79 unused, so CopyScreenToSDCard is 81.
        /// </summary>
        ChangeLoginScreenPassword = 80,
        CopyScreenToSDCard,
        BackSpaceKey=151,

        /// <summary>
        /// Function keys run from 201 to 220, with KeySet at 200 just below them and
        /// StartExternalLogger at 221 just above, so a KeyF21 added after KeyF20 would share 221.
        /// </summary>
        KeyF1 = 201,
        KeyF2,
        KeyF3,
        KeyF4, 
        KeyF5,
        KeyF6,
        KeyF7,
        KeyF8,
        KeyF9,
        KeyF10,
        KeyF11,
        KeyF12,
        KeyF13,
        KeyF14,
        KeyF15,
        KeyF16,
        KeyF17,
        KeyF18,
        KeyF19,
        KeyF20,

        KeySet = 200,

        /// <summary>
        /// External and QT logger codes run from 221 to 228.
        /// </summary>
        StartExternalLogger = 221,
        StopExternalLogger,
        StartExternalLoggerOfGroupNo,
        StopExternalLoggerOfGroupNo,
        StartQTLogger,
        StopQTLogger,
        StartQTLoggerOfGroupNo,
        StopQTLoggerOfGroupNo
    };
}
