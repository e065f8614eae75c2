using System;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// This struct is defined to refer to the same data as:
    /// - Integer
    /// - Double
    /// We cannot use Union type in .NET
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct IntFloatType2
    {
        /// <summary>
        /// Both fields start at offset 0 and share the same 8 bytes. Writing one and reading the
        /// other reinterprets the bits without converting the number. For example, 1.0 as a double
        /// reads back as 0x3FF0000000000000.
        /// </summary>
        [FieldOffset(0)]
        public double _IntFloatTypeFloat;
        [FieldOffset(0)]
        public UInt64 _IntFloatTypeInteger;
    }
}
