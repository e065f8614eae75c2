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
        EVENT_BASED,

        // Names the loggers use for the same stored bytes: the time-based mode that carries the
        // frequency tag is LOGGING_WITH_RUNTIME_FREQUENCY and the group-control mode is BIT_TASK.
        TIME_BASE = LOGGING_WITH_RUNTIME_FREQUENCY,
        TIME_BASED = LOGGING_WITH_RUNTIME_FREQUENCY,
        DURATION = LOGGING_WITH_RUNTIME_FREQUENCY,
        BITTASK = BIT_TASK,
        GROUP_CONTROL = BIT_TASK,
        /// <summary>
        /// The PLC products' group-control mode of the external logger. Its byte is a guess: the
        /// next free value.
        /// </summary>
        LOG_DURATION_BITTASK = 6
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
