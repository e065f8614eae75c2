namespace ClassList
{
    /// <summary>
    /// This enum tells in which direction the group is to be resized which further tells us whether to change the font size of
    /// the widget or the dimensions of the form.
    ///
    /// Used by : Make Equal Horizontal and Make Equal Horizontal Vertical options i.e PlaceEqualHorizontal & PlaceEqualVertical.
    /// </summary>
    public enum PlaceEqual
    {
        /// <summary>
        /// Horizontal is 0, the default value, so an unset direction is treated as horizontal
        /// resizing of the group.
        /// </summary>
        Horizontal,
        Vertical
    }
}
