namespace ClassList
{
    /// <summary>
    /// Format byte of the trend time axis labels: "HH:MI" or "HH:MI:SS". The byte values are a
    /// guess (0 and 1); the readers treat every value other than eHHMMSS as "HH:MI".
    /// </summary>
    public enum TimeFormats
    {
        eHHMM = 0,
        eHHMMSS = 1
    };
}
