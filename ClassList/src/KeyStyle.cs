/*
 * Key layouts numbered from 1, so 0 names no member.
 */
namespace ClassList
{
    public enum KeyStyle
    {
        ONE = 1,
        FOUR_IN_ONE,
        THREE_IN_ONE,
        TWO_IN_ONE
    }
}
