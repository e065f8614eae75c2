/*
 * Enums for screen shapes, wizard draw styles, text alignment, text borders and display or print
 * targets, with WizardDrawStyle alone marked Serializable.
 */
using System;

namespace ClassList
{
    public enum ScreenObjects
    {
        PrizmRectangle, PrizmCircle, PrizmRoundRectangle, PrizmEllips, Invalid
    }

    [Serializable]
    public enum WizardDrawStyle
    {
        RECTANGLE, ELLIPSE, ROUNDEDRECTANGLE, INVISIBLE,
        BITMAP, USERDEFINEDIMAGES, FROMPICTURELIBRARY, FLIPPABLE
    }

    public enum TextAlignment
    {
        Left, Right, Center
    }

    public enum TextObjectBorders
    {
        /// <summary>
        /// Starting at 1 means a default, zero value matches neither border.
        /// </summary>
        Single = 1, Double = 2
    }

    public enum ScreenProperties
    {
        DisplayScreen, PrintScreen, PrintDisplayScreen
    }
}
