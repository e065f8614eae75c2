/*
 * Declares a byte-packed struct nested in XYTrend that holds a trend tag's low and high limits,
 * each as an address and a value.
 */
using System;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        /// <summary>
        /// Pack = 1 and sequential layout keep the four UInt16 fields in declared order, 8 bytes
        /// with no padding.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        protected struct TagLimit
        {
            public UInt16 _trendTagLowLimitAddr;
            public UInt16 _trendTagLowLimitValue;
            public UInt16 _trendTaghighLimitAddr;
            public UInt16 _trendTagHighLimitValue;
        }

    }

}
