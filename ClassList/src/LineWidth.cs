/*
 * Line weights from SingleLine at 0 to ThickLine at 3.
 */
namespace ClassList
{
    public enum LineWidth
    {
        SingleLine,
        DoubleLine,
        TripleLine,
        ThickLine
        
    }
}
