namespace ClassList
{
    /// <summary>
    /// CUSTOM_METER is 0 and is the default. The other members follow as 1 to 4.
    /// </summary>
    public enum MeterStyle
    {
        CUSTOM_METER = 0,
        D_METER,
        Optimize,
        New1,
        New2
    };
}
