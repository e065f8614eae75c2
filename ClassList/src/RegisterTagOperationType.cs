/*
 * Lists six comparison operators, numbered from zero in declared order.
 */
namespace ClassList
{
    public enum RegisterTagOperationType
    {
        EQUAL,
        NOT_EQUAL,
        LESS,
        LESS_THAN_EQUAL,
        GREATER,
        GTEATER_THAN_EQUAL
    }
}
