using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// One float limit of an XY plot axis, 4 bytes in the download stream (same layout as
    /// FloatDataTrend).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FloatDataXYTrend
    {
        public float fLimit;
    }
}
