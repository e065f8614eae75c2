using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// Two floats written to and read from the download stream as 8 bytes, in this order
    /// (a minimum and a maximum, or a start and an end value).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FloatDataMultipleBarGraph
    {
        public float fData1;
        public float fData2;
    }
}
