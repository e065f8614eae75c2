/*
 * Lists four arithmetic operations after NOP, which holds value zero.
 */
namespace ClassList
{
    public enum OperationType
    {
        NOP = 0,
        ADDITION,
        SUBSTRACTION,
        MULTIPLICATION,
        DIVISION
    }
}
