/*
 * Meter sweep styles numbered from 1, each name giving an angle pair; Meter_0_180_STYLE, for
 * example, is 1.
 */
namespace ClassList
{
    public enum MeterStyles
    {
        Meter_0_180_STYLE = 1,
        Meter_90_270_STYLE,
        Meter_180_360_STYLE,
        Meter_270_90_STYLE,
        Meter_0_90_STYLE,
        Meter_90_180_STYLE,
        Meter_180_2700_STYLE,
        Meter_270_360_STYLE,
        Meter_0_360_STYLE,
        Meter_45_135_STYLE,
        Meter_315_225_STYLE,
        Meter_225_315_STYLE
    };
}
