/*
 * Pairs a node's presence with its block's presence, or None.
 */
namespace ClassList
{
    public enum GlobalBlockError
    {
        NodePresentBlockAbsent,
        NodePresentBlockPresent,
        None
    }
}
