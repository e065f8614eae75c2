/*
 * Names the IEC block languages and whether a project is HMI, ladder or both.
 */
namespace ClassList
{
    public enum IECBlockType
    {
        LD,
        FBD,
        ST,
        IL,
        SFC,
        SFC_CHILD
    }

    public enum HMILadderType
    {
        HMI,
        Ladder,
        HMI_Ladder

    }
}
