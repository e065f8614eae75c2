/*
 * Lists each copy of a tag between COM1, COM2 and Ethernet, source port first, valued zero to
 * eight in declared order.
 */
namespace ClassList
{
    public enum PortActions
    {
        CopyCOM1TagtoCOM1Tag,
        CopyCOM1TagtoCOM2Tag,
        CopyCOM1TagtoEthernetTag,
        CopyCOM2TagtoCOM1Tag,
        CopyCOM2TagtoCOM2Tag,
        CopyCOM2TagtoEthernetTag,
        CopyEthernetTagtoCOM1Tag,
        CopyEthernetTagtoCOM2Tag,
        CopyEthernetTagtoEthernetTag
    }
}
