/*
 * Needle drawing kinds, with Advance at 0 as the default.
 */
namespace ClassList
{
    public enum NeedleType
    {
        Advance,
        Simple
    }
}
