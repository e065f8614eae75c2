using System;

namespace ClassList
{
    //
    // Enum providing the border style of a rectangle.
    //
    public enum RectBorderStyle
    {
        //
        // No border.
        //
        None = 0x2000,

        //
        // Raised outer edge, sunken inner edge
        //
        Bump = 0x0009,

        //
        // Sunken outer edge, raised inner edge
        //
        Etched = 0x0006,

        //
        // Flat border
        //
        Flat = 0x400A,

        //
        // Outer border: raised
        //
        Raised = 0x0005,

        //
        // Sunken outer and inner edges
        //
        Sunken = 0x000A,

        //
        // Frame border
        //
        Frame = 0x000B
    }
}
