namespace ClassList
{
    /// <summary>
    /// Object type bytes written in the screen object header. BITMAP_TYPE_NEW is the advanced
    /// picture, which the screen XML reader builds for object type 96.
    /// </summary>
    public enum OBJECTTYPE
    {
        BITMAP_TYPE_NEW = 96
    };
}
