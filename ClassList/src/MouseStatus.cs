/*
 * Serializable mouse button phases: Down is 0, Move is 1 and Up is 2.
 */
using System;

namespace ClassList
{
    [Serializable]
    public enum MouseStatus
    {
        Down,
        Move,
        Up,
    }
}
