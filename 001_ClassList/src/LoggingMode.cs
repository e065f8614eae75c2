namespace ClassList
{
    /// <summary>
    /// POWER_UP is 0 and is the default mode.
    /// </summary>
    public enum LoggingMode
    {
        POWER_UP,
        START_STOP_TIME,
        KEY_TASK,
        LOGGING_WITH_RUNTIME_FREQUENCY,
        BIT_TASK,
        EVENT_BASED
    }

    /// <summary>
    /// POSITIVE_EDGE is 0. BOTH_EDGES is a separate value, not a combination.
    /// </summary>
    public enum LoggingEvent
    {
        POSITIVE_EDGE,
        NEGATIVE_EDGE,
        BOTH_EDGES
    }
}
