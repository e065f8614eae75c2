/*
 * Icon choice for a message box, with None last at 4.
 */
namespace ClassList
{
    public enum MesgBoxIcon
    {
        Error, 
        Warning, 
        Information, 
        Question, 
        None
    }
}
