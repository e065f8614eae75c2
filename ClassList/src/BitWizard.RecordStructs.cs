/*
 * Declares state shared by every BitWizard instance and the fixed byte layouts used alongside it:
 * two static DataSets, a static shape counter and a set of static object-ID fields, all of which
 * start empty or at zero. The structs use sequential layout with Pack = 1, so their fields sit
 * back to back with no padding. The last three structs follow the standard BMP file header, info
 * header and colour-table entry.
 */
using System;
using System.Runtime.InteropServices;

namespace ClassList
{
	public partial class BitWizard : Rectangular
	{
        /// <summary>
        /// Static, so every BitWizard instance reads and writes the same two DataSets.
        /// </summary>
        private static System.Data.DataSet xmlWDataSet = new System.Data.DataSet();
        private static System.Data.DataSet xmlWAnimDataSet = new System.Data.DataSet();
        /// <summary>
        /// Each counter below is static and starts at zero, one per kind of object, shared across
        /// all instances.
        /// </summary>
        private static int _bwShapeNo = 0;
        private static UInt32 _bwBitLampObjectID = 0;
        private static UInt32 _bwBitButtonObjectID = 0;
        private static UInt32 _bwSetBitObjectID = 0;
        private static UInt32 _bwResetBitObjectID = 0;
        private static UInt32 _bwMomentaryBitObjectID = 0;
        private static UInt32 _bwToggleObjectID = 0;
        private static UInt32 _bwHoldOnObjectID = 0;
        private static UInt32 _bwHoldOffObjectID = 0;
        private static UInt32 _bwGotoObjectID = 0;
        private static UInt32 _bwNextObjectID = 0;
        private static UInt32 _bwPrevObjectID = 0;
        private static UInt32 _bwGotoPopUpObjectID = 0;
        private static UInt32 _bwHidePopUpObjectID = 0;
        private static UInt32 _bwWriteValueObjectID = 0;
        private static UInt32 _bwAddValueObjectID = 0;
        private static UInt32 _bwSubtractValueObjectID = 0;
        private static UInt32 _bwAddTagsObjectID = 0;
        private static UInt32 _bwSubtractTagsObjectID = 0;
        private static UInt32 _bwPrintObjectID = 0;
        private static UInt32 _bwAddTagBToTagAObjectID = 0;
        private static UInt32 _bwSubTagBFromTagAObjectId = 0;
        private static UInt32 _bwNextAlarmObjectID = 0;
        private static UInt32 _bwPrevAlarmObjectID = 0;
        private static UInt32 _bwAcknowledgeAlarmObjectID = 0;
        private static UInt32 _bwAcknowledgeAllAlarmsObjectID = 0;
        private static UInt32 _bwCopyPLCToPrizmBlock = 0;
        private static UInt32 _bwCopyPrizmToPLCBlock = 0;
        private static UInt32 _bitmapObjectID = 0;

        public delegate int IsDataLoggerPresent();

        /// <summary>
        /// With Pack = 1 this is exactly 6 bytes: two single bytes then two 16-bit values. CharSet
        /// has no effect here, since there are no string fields.
        /// </summary>
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct ObjProperty
        {
            public byte _opObjBorder;
            public byte _opObjLabel;
            public Int16 _opAccessLevelToShow;
            public Int16 _opAccessLevelToEdit;
        };

        /// <summary>
        /// Four single-byte colour and pattern indexes, 4 bytes in total.
        /// </summary>
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct TextInfo
        {
            public byte _txtinfoTxtColIndex;
            public byte _txtinfoLblTxtBgColIndex;
            public byte _txtinfoLblTxtPatternIndex;
            public byte _txtinfoLblTxtPatternColIndex;
        };

	}

    /// <summary>
    /// 14 bytes with no padding (2+4+2+2+4), the standard BMP file header size. Only bfSize can be
    /// read by name outside the struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct tagBITMAPFILEHEADER
    {
        Int16 bfType;          // "BM"
        public UInt32 bfSize;
        Int16 bfReserved1;
        Int16 bfReserved2;
        UInt32 bfOffBits;
    };

    /// <summary>
    /// 40 bytes (4+4+4+2+2+4×6), the standard BMP info header size. Only width, height and bit
    /// count are public.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct tagBITMAPINFOHEADER
    {
        UInt32 biSize;
        public Int32 biWidth;
        public Int32 biHeight;
        Int16 biPlanes;
        public Int16 biBitCount;
        UInt32 biCompression;
        UInt32 biSizeImage;
        Int32 biXPelsPerMeter;
        Int32 biYPelsPerMeter;
        UInt32 biClrUsed;
        UInt32 biClrImportant;
    };

    /// <summary>
    /// A BMP colour-table entry stores blue first and red third, 4 bytes per entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct tagRGBQUAD
    {
        public byte  rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    };
}
