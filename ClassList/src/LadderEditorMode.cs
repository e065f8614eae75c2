/*
 * Ladder editor states: offline, online, online editing and debug.
 */
namespace ClassList
{
    public enum LadderEditorMode
    {
        MODE_OFFLINE,
        MODE_ONLINE,
        MODE_ONLINE_EDIT,
        MODE_DEBUG
    }
}
