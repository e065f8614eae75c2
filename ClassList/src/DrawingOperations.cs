/*
 * Names what the drawing surface is doing, from drawing to selecting.
 */
using System;
namespace ClassList
{
    [Serializable]
    public enum DrawingOperations 
    { 
        DRAWING, 
        MOVING, 
        RESIZING,
        SELECTING,
        NONE,
        ALL
    }
}
