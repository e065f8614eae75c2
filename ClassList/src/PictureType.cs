using System;

namespace ClassList
{
    /// <summary>
    /// Enum indicating type of the picture associated with a media object.
    /// </summary>
    public enum PictureType
    {
        /// <summary>
        /// BITMAP is 0, so an unassigned picture type defaults to a bitmap.
        /// </summary>
        BITMAP,
        PICTURELIBRARY
    }
}
