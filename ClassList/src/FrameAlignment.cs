/*
 * Names two corner pairings: top-left with bottom-right, or top-right with bottom-left.
 */
namespace ClassList
{
    public enum FrameAlignment
    {
        TopLeft_BottomRight,
        TopRight_BottomLeft
    }
}
