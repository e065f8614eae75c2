namespace ClassList
{
    /// <summary>
    /// Where an XY plot axis limit comes from. The limit flag is stored as a byte and a flag of 1
    /// means the limit is read from a tag (XYTrend.SideGap), so Absolute is 0 and Tag is 1.
    /// </summary>
    public enum DataSource
    {
        Absolute = 0,
        Tag = 1
    };
}
