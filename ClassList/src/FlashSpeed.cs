/*
 * Flash rates starting at SLOW = 0, one below FlashType's matching members.
 */
namespace ClassList
{
    public enum FlashSpeed
    {
        SLOW = 0,
        MEDIUM,
        FAST
    };
}
