/*
 * Flash choice: 0 is no flash, and SlowFlash to FastFlash are 1 to 3.
 */
namespace ClassList
{
    public enum FlashType
    {
        NoFlash = 0,
        SlowFlash,
        MediumFlash,
        FastFlash
    };
}
