/*
 * Lists project kinds, with Invalid as the last member, valued two.
 */
namespace ClassList
{
    public enum ProjectType
    {
        Prizm3,
        Prizm4,
        Invalid
    }
}
