namespace ClassList
{
    //
    // Provides information about user clicks for configuring RTC command.
    //
    public enum RTCSettings
    {
        /// <summary>
        /// Each decrement equals its increment plus 7, e.g. DecrementHour 10 is IncrementHour 3
        /// plus 7.
        /// </summary>
        IncrementYear,
        IncrementMonth,
        IncrementDate,
        IncrementHour,
        IncrementMinute,
        IncrementSecond,
        IncrementDayOfWeek,
        DecrementYear,
        DecrementMonth,
        DecrementDate,
        DecrementHour,
        DecrementMinute,
        DecrementSecond,
        DecrementDayOfWeek
    }
}
