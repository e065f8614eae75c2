using System;

namespace ClassList
{
    //
    // Enum indicating the type of messages to be shown if overlapping objects are found.
    //
    public enum OverlappingMessage
    {
        //
        // There are overlapping objects and they are not allowed.
        //
        NotAllowedOverlappingObjects,

        //
        // There are overlapping objects and they are not allowed by the user(User clicked "Do not allow button" on the message box).
        // But they can be allowed when grouped.
        //
        Group,

        //
        // There are overlapping objects and they will allow to exist.
        //
        None
    }
}
