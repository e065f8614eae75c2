using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// One float limit, 4 bytes in the download stream. It must stay the same size as
    /// FloatDataXYTrend: XY plot limits are written with one and read back with the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FloatDataTrend
    {
        public float fLimit;
    }
}
