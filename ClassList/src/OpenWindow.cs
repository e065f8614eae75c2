/*
 * Selects which windows to open: base screens, template screens, or all of them.
 */
namespace ClassList
{
    public enum OpenWindow
    {
        BaseScreens,
        TemplateScreens,
        AllWindows
    }
}
