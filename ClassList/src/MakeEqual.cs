/*
 * The dimension to make equal across objects: height, width, or both.
 */
namespace ClassList
{
    public enum MakeEqual
    {
        Height,
        Width,
        Size
    }
}
