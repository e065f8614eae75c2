/*
 * Lists selectable ports numbered from zero in declared order, so COM4 is 5.
 */
namespace ClassList
{
    public enum Port
    {
        COM1,
        COM2,
        Ethernet,
        USB,
        Expansion,
        COM4
    }
}
