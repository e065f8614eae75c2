/*
 * Kinds of new-item dialog; TAG is the only one, at 0.
 */
namespace ClassList
{
    public enum NewInformationDialog
    {
        TAG
    }
}
