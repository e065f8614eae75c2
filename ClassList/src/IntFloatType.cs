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
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct IntFloatType
    {
        /// <summary>
        /// Both fields start at offset 0 and overlap. Reading the integer after writing the double
        /// gives raw bits, not a converted value.
        /// </summary>
        [FieldOffset(0)]
        public double _IntFloatTypeFloat;
        [FieldOffset(0)]
        public UInt32 _IntFloatTypeInteger;
    }
}
