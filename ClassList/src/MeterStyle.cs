namespace ClassList
{
    /// <summary>
    /// CUSTOM_METER is 0 and is the default. The other members follow as 1 to 5 (New3 is the
    /// literal 5 that AnalogMeter.SubMeterRecord lists beside New1 and New2). METER_STYLE0 to METER_STYLE5 name
    /// the same style bytes 0 to 5 that AnalogMeter compares as literals. The digital style is
    /// byte 1 (AdvanceMeterStyle.DIGITAL_METER, drawn by DrawDigitalMeter). Linear is a guess:
    /// the next free style byte.
    /// </summary>
    public enum MeterStyle
    {
        CUSTOM_METER = 0,
        D_METER,
        Optimize,
        New1,
        New2,
        New3,
        Linear,
        METER_STYLE0 = 0,
        METER_STYLE1 = 1,
        METER_STYLE2 = 2,
        METER_STYLE3 = 3,
        METER_STYLE4 = 4,
        METER_STYLE5 = 5,
        Digital_LessThan_Equal_To_ONE_DigitPrecision = D_METER
    };
}
