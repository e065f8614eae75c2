/*
 * Places a label above or below its object, with TOP as 0.
 */
namespace ClassList
{
    public enum LabelPosition
    {
        TOP,
        BOTTOM,
    }
}
