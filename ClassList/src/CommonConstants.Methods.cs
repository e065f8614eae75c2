using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace ClassList
{
    public static partial class CommonConstants
    {
        #region Byte packing

        /// <summary>
        /// Builds a 16-bit word from two bytes, low byte first: MAKEWORD(0x34, 0x12) gives 0x1234
        /// (the order the readers use, e.g. TaskManager.KeyTasksXml.cs and LadderScreen.FileReadWrite.cs ReadWord).
        /// </summary>
        public static short MAKEWORD(byte pLow, byte pHigh)
        {
            return (short)(pLow | (pHigh << 8));
        }

        /// <summary>
        /// Builds a 16-bit word from the first two bytes of the array, index 0 being the low byte.
        /// </summary>
        public static short MAKEWORD(byte[] pBytes)
        {
            return MAKEWORD(pBytes[0], pBytes[1]);
        }

        /// <summary>
        /// Unsigned form of MAKEWORD: low byte first.
        /// </summary>
        public static ushort MAKEUWORD(byte pLow, byte pHigh)
        {
            return (ushort)(pLow | (pHigh << 8));
        }

        public static ushort MAKEUWORD(byte pLow, int pHigh)
        {
            return MAKEUWORD(pLow, (byte)(pHigh & 0xFF));
        }

        public static ushort MAKEUSHORT(byte pLow, byte pHigh)
        {
            return MAKEUWORD(pLow, pHigh);
        }

        /// <summary>
        /// Splits the low 16 bits of a value into the first two bytes of the array, low byte
        /// first, so MAKEWORD reads it back.
        /// </summary>
        public static void BREAKWORD(byte[] pBytes, short pValue)
        {
            BREAKWORD(pBytes, (int)pValue);
        }

        public static void BREAKWORD(byte[] pBytes, ushort pValue)
        {
            BREAKWORD(pBytes, (int)pValue);
        }

        public static void BREAKWORD(byte[] pBytes, uint pValue)
        {
            BREAKWORD(pBytes, (int)pValue);
        }

        public static void BREAKWORD(byte[] pBytes, int pValue)
        {
            pBytes[0] = (byte)(pValue & 0xFF);
            pBytes[1] = (byte)((pValue >> 8) & 0xFF);
        }

        /// <summary>
        /// Builds a 32-bit value from the first four bytes of the array, little-endian (the
        /// inverse of BREAKINT, LadderScreen.FileReadWrite.cs WriteDWord/ReadDWord).
        /// </summary>
        public static int MAKEINT(byte[] pBytes)
        {
            return pBytes[0] | (pBytes[1] << 8) | (pBytes[2] << 16) | (pBytes[3] << 24);
        }

        public static uint MAKEUINT(byte[] pBytes)
        {
            return (uint)MAKEINT(pBytes);
        }

        /// <summary>
        /// Splits a 32-bit value into little-endian bytes, as the local copy in AnalogMeter.Properties.cs
        /// does: 0x12345678 gives [0x78, 0x56, 0x34, 0x12]. The array must hold at least 4 bytes.
        /// </summary>
        public static void BREAKUINT(byte[] pTemparr, uint pProperty)
        {
            pTemparr[3] = (byte)((pProperty & 0xff000000) >> 24);
            pTemparr[2] = (byte)((pProperty & 0x00ff0000) >> 16);
            pTemparr[1] = (byte)((pProperty & 0x0000ff00) >> 8);
            pTemparr[0] = (byte)((pProperty & 0x000000ff));
        }

        public static void BREAKINT(byte[] pTemparr, uint pProperty)
        {
            BREAKUINT(pTemparr, pProperty);
        }

        public static void BREAKINT(byte[] pTemparr, int pProperty)
        {
            BREAKUINT(pTemparr, (uint)pProperty);
        }

        /// <summary>
        /// Low byte of a value (BitWizard.Properties.cs LOBYTE).
        /// </summary>
        public static byte LOBYTE(int pValue)
        {
            return Convert.ToByte((pValue) & 0xFF);
        }

        /// <summary>
        /// Bits 8 to 15 of a value (BitWizard.Properties.cs HIBYTE).
        /// </summary>
        public static byte HIBYTE(int pValue)
        {
            return Convert.ToByte(((pValue) >> 8) & 0xFF);
        }

        /// <summary>
        /// The four bytes of a 32-bit value for the ladder download, low byte first
        /// (LadderScreen.RungCompile.cs writes data[0] as LL).
        /// </summary>
        public static byte[] GetWord(long pValue)
        {
            byte[] data = new byte[4];
            BREAKUINT(data, (uint)(pValue & 0xFFFFFFFF));
            return data;
        }

        /// <summary>
        /// The two low bytes of a value for the ladder download, low byte first.
        /// </summary>
        public static byte[] GetHalfWord(int pValue)
        {
            byte[] data = new byte[2];
            BREAKWORD(data, pValue);
            return data;
        }

        #endregion

        #region Marshalling

        /// <summary>
        /// Copies a marshalable value (a sequential struct or a primitive) into a byte array of
        /// its marshalled size.
        /// </summary>
        public static byte[] RawSerialize(object pAnything)
        {
            int rawSize = Marshal.SizeOf(pAnything);
            byte[] rawData = new byte[rawSize];
            IntPtr buffer = Marshal.AllocHGlobal(rawSize);
            try
            {
                // A null array field writes nothing: start from a zeroed buffer.
                Marshal.Copy(rawData, 0, buffer, rawSize);
                Marshal.StructureToPtr(pAnything, buffer, false);
                Marshal.Copy(buffer, rawData, 0, rawSize);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return rawData;
        }

        /// <summary>
        /// Builds a value of the given type from its marshalled bytes. The array must hold at least
        /// the marshalled size of the type; callers cast the result.
        /// </summary>
        public static object RawDeserialize(byte[] pRawData, Type pAnyType)
        {
            int rawSize = Marshal.SizeOf(pAnyType);
            if (rawSize > pRawData.Length)
                return null;
            IntPtr buffer = Marshal.AllocHGlobal(rawSize);
            try
            {
                Marshal.Copy(pRawData, 0, buffer, rawSize);
                return Marshal.PtrToStructure(buffer, pAnyType);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        #endregion

        #region Colour

        /// <summary>
        /// The colour-index transform of products with IsColorReverse set: the bit order of the
        /// byte is reversed (bit 0 becomes bit 7), which is how the tree's readers and writers
        /// describe it ("stored bit-reversed", KeypadPassword.cs, HistoricalTrend.cs,
        /// AdvancedPicture.cs). Applying it twice gives the original byte (BarGraph.RecordWrite.cs).
        /// </summary>
        public static byte ReverseByte(byte pValue)
        {
            int result = 0;
            for (int bit = 0; bit < 8; bit++)
            {
                if ((pValue & (1 << bit)) != 0)
                    result |= 1 << (7 - bit);
            }
            return (byte)result;
        }

        /// <summary>
        /// The row of ProductDataInfo.ColorArray ([index, 0..2] = R, G, B) nearest to the colour;
        /// an exact match gives its own row, the first one when several match (as
        /// Shape.GetColorIndex). Alpha is ignored.
        /// </summary>
        public static byte GetColorIndex(Color pColor)
        {
            int[,] palette = ProductDataInfo.ColorArray;
            if (palette == null)
                return 0;
            int best = 0;
            long bestDistance = long.MaxValue;
            int rows = Math.Min(palette.GetLength(0), 256);
            for (int nIndex = 0; nIndex < rows; nIndex++)
            {
                long dr = pColor.R - palette[nIndex, 0];
                long dg = pColor.G - palette[nIndex, 1];
                long db = pColor.B - palette[nIndex, 2];
                long distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = nIndex;
                    if (distance == 0)
                        break;
                }
            }
            return (byte)best;
        }

        /// <summary>
        /// The white row of a palette of the given size: 1 of the two-entry palette and 3 of the
        /// four-entry one (AdvancedAnalogMeter.cs background indexes), 26 of the full palette
        /// (Screen.DownloadSizes.cs resets the background to 1 for 2 colours and 26 for 256). Black is row 0
        /// in every palette. For other sizes the last row is taken (a guess).
        /// </summary>
        private static int GetPaletteWhiteIndex(int pPaletteRows)
        {
            if (pPaletteRows == 2)
                return 1;
            if (pPaletteRows == 4)
                return 3;
            if (pPaletteRows >= 256)
                return 26;
            return pPaletteRows - 1;
        }

        /// <summary>
        /// Maps a palette index from a palette of pColorSource rows to one of pColorDest rows
        /// during a colour conversion: black stays 0, the white row of the source becomes the white
        /// row of the destination, other indexes are kept when the destination has them and
        /// become the destination's white row otherwise.
        /// </summary>
        public static byte GetConversionIndex(byte pIndex, int pColorSource, int pColorDest)
        {
            if (pColorSource == pColorDest || pIndex == 0)
                return pIndex;
            if (pIndex == GetPaletteWhiteIndex(pColorSource))
                return (byte)GetPaletteWhiteIndex(pColorDest);
            if (pIndex < pColorDest)
                return pIndex;
            return (byte)GetPaletteWhiteIndex(pColorDest);
        }

        /// <summary>
        /// Maps a colour to the nearest colour of the current palette (ProductDataInfo.ColorArray),
        /// which holds the destination palette while a conversion runs.
        /// </summary>
        public static Color GetConversionColor(Color pColor, int pColorSource, int pColorDest)
        {
            if (pColorSource == pColorDest || ProductDataInfo.ColorArray == null)
                return pColor;
            int index = GetColorIndex(pColor);
            return Color.FromArgb(ProductDataInfo.ColorArray[index, 0], ProductDataInfo.ColorArray[index, 1], ProductDataInfo.ColorArray[index, 2]);
        }

        /// <summary>
        /// The default colour index for the current palette: pColorIndex is given as a row of the
        /// full 256-colour palette (0 black, 26 white) and is mapped to a palette of pPaletteRows
        /// rows as GetConversionIndex does.
        /// </summary>
        public static int GetInitializationColorIndex(int pPaletteRows, int pColorIndex)
        {
            if (pPaletteRows >= 256)
                return pColorIndex;
            return GetConversionIndex((byte)(pColorIndex & 0xFF), 256, pPaletteRows);
        }

        /// <summary>
        /// Enum-valued palette rows (ElementIndex) go through the same mapping.
        /// </summary>
        public static int GetInitializationColorIndex(int pPaletteRows, Enum pColorIndex)
        {
            return GetInitializationColorIndex(pPaletteRows, Convert.ToInt32(pColorIndex));
        }

        /// <summary>
        /// The pixel byte written for a captured colour: its row in the current palette. On a
        /// two-colour palette the byte has every bit of the pixel's row set, 0x00 for row 0 and
        /// 0xFF for row 1 ("the club library always writes logical 0 as 00H", Rectangular.PixelCapture.cs,
        /// where 0xFF marks the background pixels of a bit button).
        /// </summary>
        public static int GetPrizmPixels(Color pColor)
        {
            byte index = GetColorIndex(pColor);
            if (ProductDataInfo.ColorArray != null && ProductDataInfo.ColorArray.GetLength(0) == 2)
                return index == 0 ? 0x00 : 0xFF;
            return index;
        }

        /// <summary>
        /// The default screen background row of a product: white of its palette (26 of the full
        /// palette, 1 of a two-colour one), as the screen headers set it (Screen.DownloadSizes.cs,
        /// ScreenManager.LadderBlocksAndBreakpoints.cs uses 97 only for the screen-saver screen).
        /// </summary>
        public static int GetDefaultScreenColorIndex(int pProductID)
        {
            if (ProductDataInfo.ColorArray == null)
                return GetPaletteWhiteIndex(IsProductSupports2Color(pProductID) ? 2 : 256);
            return GetPaletteWhiteIndex(ProductDataInfo.ColorArray.GetLength(0));
        }

        /// <summary>
        /// A Graphics for off-screen drawing, on a bitmap two pixels wider than BR - TL and one
        /// pixel taller (Rectangular.PictureDownload.cs CreateMemoryDC). The bitmap is drawn on through
        /// Graphics.FromImage, which gives the same memory surface as CreateCompatibleDC plus
        /// SelectObject and also works where gdi32 is missing (Mono).
        /// </summary>
        public static Graphics CreateMemoryDC(int pTLX, int pTLY, int pBRX, int pBRY)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, pBRX - pTLX + 2), Math.Max(1, pBRY - pTLY + 1));
            Graphics g = Graphics.FromImage(bmp);
            // The bitmap lives as long as its graphics: a collected bitmap leaves the graphics
            // drawing on a freed image.
            _ccMemoryDCImages.Add(g, bmp);
            return g;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Graphics, Bitmap> _ccMemoryDCImages = new System.Runtime.CompilerServices.ConditionalWeakTable<Graphics, Bitmap>();

        #endregion

        #region Fill patterns

        // Pattern byte to HatchStyle, in the order of the tables of SingleBargraph.GetPatternBrush
        // ("pattern1".."pattern11"); row i holds pattern byte i + 1.
        private static readonly HatchStyle[] _ccPatternHatches =
        {
            HatchStyle.Percent70, HatchStyle.Percent80, HatchStyle.Percent10, HatchStyle.Percent50,
            HatchStyle.LightHorizontal, HatchStyle.LightVertical, HatchStyle.SmallGrid
        };

        private static readonly HatchStyle[] _ccPatternHatchesQT =
        {
            HatchStyle.Percent80, HatchStyle.Percent50, HatchStyle.LightHorizontal, HatchStyle.LightVertical,
            HatchStyle.SmallGrid, HatchStyle.BackwardDiagonal, HatchStyle.DiagonalCross, HatchStyle.ForwardDiagonal,
            HatchStyle.Percent20, HatchStyle.Percent30
        };

        private static void GetPatternIndex(ref object pBrushValue, int pPattern, HatchStyle[] pTable)
        {
            if (pPattern == 0)
                pBrushValue = 0;
            else if (pPattern - 1 < pTable.Length)
                pBrushValue = pTable[pPattern - 1];
            else
            {
                // The "1" duplicates of the non-QT table draw as their base pattern
                // (BitWizard.GetPatternBrush).
                switch ((PatternBrush)pPattern)
                {
                    case PatternBrush.ONE_BLACK_ONE_WHITE1: pBrushValue = HatchStyle.Percent70; break;
                    case PatternBrush.THREE_BLACK_ONE_WHITE1: pBrushValue = HatchStyle.Percent80; break;
                    case PatternBrush.ONE_BLACK_THREE_WHITE1: pBrushValue = HatchStyle.Percent10; break;
                    case PatternBrush.ONE_WHITE_ONE_BLACK1: pBrushValue = HatchStyle.Percent50; break;
                    case PatternBrush.VERTICAL1: pBrushValue = HatchStyle.LightVertical; break;
                    case PatternBrush.CROSS1: pBrushValue = HatchStyle.SmallGrid; break;
                }
            }
        }

        private static void SetPatternIndex(object pBrushValue, ref byte pPattern, HatchStyle[] pTable)
        {
            pPattern = (byte)PatternBrush.NOFILL;
            if (pBrushValue == null)
                return;
            int hatch = Convert.ToInt32(pBrushValue);
            for (int i = 0; i < pTable.Length; i++)
            {
                if ((int)pTable[i] == hatch && hatch != 0)
                {
                    pPattern = (byte)(i + 1);
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the brush (a HatchStyle, or 0 for no fill) from a non-QT pattern byte. An unknown
        /// byte leaves the brush as it is.
        /// </summary>
        public static void GetPatternIndex(ref object pBrushValue, int pPattern)
        {
            GetPatternIndex(ref pBrushValue, pPattern, _ccPatternHatches);
        }

        public static void GetPatternIndexForQtProducts(ref object pBrushValue, int pPattern)
        {
            GetPatternIndex(ref pBrushValue, pPattern, _ccPatternHatchesQT);
        }

        /// <summary>
        /// The non-QT pattern byte of a brush value; a solid fill or an unknown hatch gives NOFILL.
        /// </summary>
        public static void SetPatternIndex(object pBrushValue, ref byte pPattern)
        {
            SetPatternIndex(pBrushValue, ref pPattern, _ccPatternHatches);
        }

        public static void SetPatternIndexForQTProducts(object pBrushValue, ref byte pPattern)
        {
            SetPatternIndex(pBrushValue, ref pPattern, _ccPatternHatchesQT);
        }

        #endregion

        #region Fonts

        private const int FONT_SCREEN_DPI = 96;

        /// <summary>
        /// Fills the LOGFONT and the font record from a Font: a negative height in pixels (the
        /// LOGFONT character height, -(points * 96) / 72), weight 700 or 400, the style flags, the
        /// GDI character set and the face name; _fLenOfFaceName is the face-name length that the
        /// callers size their face-name arrays with.
        /// </summary>
        public static void ConvertFontToLogFont(Font pFont, LOGFONT pLogFont, ref FontInfo pFontInfo)
        {
            if (pFont == null)
                return;
            // The requested face name is kept where the system substituted another one.
            string faceName = string.IsNullOrEmpty(pFont.OriginalFontName) ? pFont.Name : pFont.OriginalFontName;
            pFontInfo._fFontHeight = -(int)Math.Round(pFont.SizeInPoints * FONT_SCREEN_DPI / 72f);
            pFontInfo._fFontWidth = 0;
            pFontInfo._fEscapement = 0;
            pFontInfo._fOrientation = 0;
            pFontInfo._fWeight = pFont.Bold ? 700 : 400;
            pFontInfo._fItalic = (byte)(pFont.Italic ? 1 : 0);
            pFontInfo._fUnderline = (byte)(pFont.Underline ? 1 : 0);
            pFontInfo._fStrikeOut = (byte)(pFont.Strikeout ? 1 : 0);
            pFontInfo._fCharSet = pFont.GdiCharSet;
            pFontInfo._fOutPrecision = 0;
            pFontInfo._fClipPrecision = 0;
            pFontInfo._fQuality = 0;
            pFontInfo._fPitchFamily = 0;
            pFontInfo._fPtSzForFont = (short)Math.Round(pFont.SizeInPoints);
            pFontInfo._fLenOfFaceName = (byte)Math.Min(faceName.Length, 255);

            if (pLogFont != null)
            {
                pLogFont.lfHeight = pFontInfo._fFontHeight;
                pLogFont.lfWidth = pFontInfo._fFontWidth;
                pLogFont.lfEscapement = pFontInfo._fEscapement;
                pLogFont.lfOrientation = pFontInfo._fOrientation;
                pLogFont.lfWeight = pFontInfo._fWeight;
                pLogFont.lfItalic = pFontInfo._fItalic;
                pLogFont.lfUnderline = pFontInfo._fUnderline;
                pLogFont.lfStrikeOut = pFontInfo._fStrikeOut;
                pLogFont.lfCharSet = pFontInfo._fCharSet;
                pLogFont.lfOutPrecision = pFontInfo._fOutPrecision;
                pLogFont.lfClipPrecision = pFontInfo._fClipPrecision;
                pLogFont.lfQuality = pFontInfo._fQuality;
                pLogFont.lfPitchAndFamily = pFontInfo._fPitchFamily;
                pLogFont.lfFaceName = faceName;
            }
        }

        /// <summary>
        /// Builds a Font from a font record and its face name (16-bit characters, ending at the
        /// first 0), and fills the LOGFONT with the same values. A height of 0 takes the stored
        /// point size; the height is read as pixels at 96 dpi, as Font.FromLogFont does on screen.
        /// </summary>
        public static Font ConvertLogFontToFont(LOGFONT pLogFont, ref FontInfo pFontInfo, short[] pFaceName)
        {
            string faceName = ShortArrayToString(pFaceName);
            if (faceName.Length == 0)
                faceName = "Arial";
            if (pLogFont != null)
            {
                pLogFont.lfHeight = pFontInfo._fFontHeight;
                pLogFont.lfWidth = pFontInfo._fFontWidth;
                pLogFont.lfEscapement = pFontInfo._fEscapement;
                pLogFont.lfOrientation = pFontInfo._fOrientation;
                pLogFont.lfWeight = pFontInfo._fWeight;
                pLogFont.lfItalic = pFontInfo._fItalic;
                pLogFont.lfUnderline = pFontInfo._fUnderline;
                pLogFont.lfStrikeOut = pFontInfo._fStrikeOut;
                pLogFont.lfCharSet = pFontInfo._fCharSet;
                pLogFont.lfOutPrecision = pFontInfo._fOutPrecision;
                pLogFont.lfClipPrecision = pFontInfo._fClipPrecision;
                pLogFont.lfQuality = pFontInfo._fQuality;
                pLogFont.lfPitchAndFamily = pFontInfo._fPitchFamily;
                pLogFont.lfFaceName = faceName;
            }

            float points;
            if (pFontInfo._fFontHeight != 0)
                points = Math.Abs(pFontInfo._fFontHeight) * 72f / FONT_SCREEN_DPI;
            else if (pFontInfo._fPtSzForFont != 0)
                points = Math.Abs((int)pFontInfo._fPtSzForFont);
            else
                points = 12;

            FontStyle style = FontStyle.Regular;
            if (pFontInfo._fWeight >= 600)
                style |= FontStyle.Bold;
            if (pFontInfo._fItalic != 0)
                style |= FontStyle.Italic;
            if (pFontInfo._fUnderline != 0)
                style |= FontStyle.Underline;
            if (pFontInfo._fStrikeOut != 0)
                style |= FontStyle.Strikeout;
            pFontInfo._fLenOfFaceName = (byte)Math.Min(faceName.Length, 255);
            return new Font(faceName, points, style, GraphicsUnit.Point, pFontInfo._fCharSet);
        }

        /// <summary>
        /// Default record of the TrueType label font, Arial 12 pt: height -16 (12 pt at 96 dpi),
        /// normal weight, default character set (1, as TextWizard.SetDefaultProperties) and the
        /// face-name length 5 of "Arial", which the callers use to size the face-name array
        /// before they fill it with "Arial".
        /// </summary>
        public static void SetTTFFontInfo(ref FontInfo pFontInfo)
        {
            pFontInfo._fPtSzForFont = 12;
            pFontInfo._fFontHeight = -(12 * FONT_SCREEN_DPI) / 72;
            pFontInfo._fFontWidth = 0;
            pFontInfo._fEscapement = 0;
            pFontInfo._fOrientation = 0;
            pFontInfo._fWeight = 400;
            pFontInfo._fItalic = 0;
            pFontInfo._fUnderline = 0;
            pFontInfo._fStrikeOut = 0;
            pFontInfo._fCharSet = 1;
            pFontInfo._fOutPrecision = 0;
            pFontInfo._fClipPrecision = 0;
            pFontInfo._fQuality = 0;
            pFontInfo._fPitchFamily = 0;
            pFontInfo._fLenOfFaceName = (byte)"Arial".Length;
            pFontInfo._fFontAdjByte = 0;
        }

        /// <summary>
        /// Brings a font record read from an older file into the current form: a missing height is
        /// worked out from the point size, a missing weight becomes normal, and the face-name length
        /// is that of the face name read with it; the LOGFONT is filled from the result.
        /// </summary>
        public static void ConvertPrizmLogFontToFPFont(LOGFONT pLogFont, ref FontInfo pFontInfo, short[] pFaceName)
        {
            if (pFontInfo._fFontHeight == 0 && pFontInfo._fPtSzForFont != 0)
                pFontInfo._fFontHeight = -(Math.Abs((int)pFontInfo._fPtSzForFont) * FONT_SCREEN_DPI) / 72;
            if (pFontInfo._fWeight == 0)
                pFontInfo._fWeight = 400;
            string faceName = ShortArrayToString(pFaceName);
            if (faceName.Length > 0)
                pFontInfo._fLenOfFaceName = (byte)Math.Min(faceName.Length, 255);
            if (pLogFont != null)
            {
                pLogFont.lfHeight = pFontInfo._fFontHeight;
                pLogFont.lfWidth = pFontInfo._fFontWidth;
                pLogFont.lfWeight = pFontInfo._fWeight;
                pLogFont.lfItalic = pFontInfo._fItalic;
                pLogFont.lfUnderline = pFontInfo._fUnderline;
                pLogFont.lfStrikeOut = pFontInfo._fStrikeOut;
                pLogFont.lfCharSet = pFontInfo._fCharSet;
                pLogFont.lfFaceName = faceName;
            }
        }

        /// <summary>
        /// The same conversion for a record of the older text-wizard format, returning the font.
        /// </summary>
        public static Font ConvertGalrovikLogFontToFPFont(LOGFONT pLogFont, ref FontInfo pFontInfo, short[] pFaceName)
        {
            ConvertPrizmLogFontToFPFont(pLogFont, ref pFontInfo, pFaceName);
            return ConvertLogFontToFont(pLogFont, ref pFontInfo, pFaceName);
        }

        #endregion

        #region Strings and numbers

        /// <summary>
        /// Copies the characters of a string into an array the caller has sized; extra characters
        /// are dropped and the rest of the array is zeroed.
        /// </summary>
        public static void StringToUShortArray(string pString, ushort[] pArray)
        {
            if (pArray == null)
                return;
            string text = pString ?? "";
            for (int i = 0; i < pArray.Length; i++)
                pArray[i] = i < text.Length ? (ushort)text[i] : (ushort)0;
        }

        public static void StringToShortArray(string pString, short[] pArray)
        {
            if (pArray == null)
                return;
            string text = pString ?? "";
            for (int i = 0; i < pArray.Length; i++)
                pArray[i] = i < text.Length ? (short)text[i] : (short)0;
        }

        public static void StringToIntArray(string pString, int[] pArray)
        {
            if (pArray == null)
                return;
            string text = pString ?? "";
            for (int i = 0; i < pArray.Length; i++)
                pArray[i] = i < text.Length ? (int)text[i] : 0;
        }

        /// <summary>
        /// One byte per character, as the screen header writes the reserved bytes (ASCII,
        /// Screen.ScreenInfoXml.cs).
        /// </summary>
        public static void StringToByteArray(string pString, byte[] pArray)
        {
            if (pArray == null)
                return;
            string text = pString ?? "";
            for (int i = 0; i < pArray.Length; i++)
                pArray[i] = i < text.Length ? (byte)text[i] : (byte)0;
        }

        /// <summary>
        /// The string held in a character array, up to the first 0.
        /// </summary>
        public static string UShortArrayToString(ushort[] pArray)
        {
            StringBuilder sb = new StringBuilder();
            if (pArray != null)
            {
                foreach (ushort c in pArray)
                {
                    if (c == 0)
                        break;
                    sb.Append((char)c);
                }
            }
            return sb.ToString();
        }

        public static string ShortArrayToString(short[] pArray)
        {
            StringBuilder sb = new StringBuilder();
            if (pArray != null)
            {
                foreach (short c in pArray)
                {
                    if (c == 0)
                        break;
                    sb.Append((char)(ushort)c);
                }
            }
            return sb.ToString();
        }

        public static string IntArrayToString(int[] pArray)
        {
            StringBuilder sb = new StringBuilder();
            if (pArray != null)
            {
                foreach (int c in pArray)
                {
                    if (c == 0)
                        break;
                    sb.Append((char)(c & 0xFFFF));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hex digits of a value, upper case and without a prefix; callers add "0x" and emit C
        /// source (UniversalSerialDriverManager.ASCIICommFileIEC.cs).
        /// </summary>
        public static string convert_From_DecToHex(int pValue)
        {
            return pValue.ToString("X");
        }

        /// <summary>
        /// The eight binary digits of a byte value, most significant first ("00000101" for 5).
        /// </summary>
        public static string FormatedDecimalToBinary(ushort pValue)
        {
            string bits = Convert.ToString(pValue, 2);
            return bits.Length < 8 ? bits.PadLeft(8, '0') : bits;
        }

        /// <summary>
        /// Binary digits of a decimal number given as text ("10" gives "1010").
        /// </summary>
        public static string Convert_To_BinFromDec(string pDecimal)
        {
            long value;
            if (!long.TryParse(pDecimal, out value))
                return "0";
            return Convert.ToString(value, 2);
        }

        /// <summary>
        /// The value of a string of binary digits ("00000101" gives 5).
        /// </summary>
        public static int BinaryToDecimal(string pBinary)
        {
            if (string.IsNullOrEmpty(pBinary))
                return 0;
            return Convert.ToInt32(pBinary, 2);
        }

        /// <summary>
        /// A float stored as text, written with either a decimal point or a decimal comma (the
        /// XML files take the writer's culture); empty or bad text gives 0.
        /// </summary>
        public static float ConvertStringToFloat(string pValue)
        {
            float result;
            if (string.IsNullOrEmpty(pValue))
                return 0;
            string text = pValue.Trim().Replace(',', '.');
            if (float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result))
                return result;
            return 0;
        }

        /// <summary>
        /// True when the text of a number already shows a decimal point.
        /// </summary>
        public static bool IsAddressContainsDecimalPoint(string pValue)
        {
            return pValue != null && (pValue.Contains(".") || pValue.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
        }

        /// <summary>
        /// True for the picture extensions that are kept as they are (bitmaps); other images get a
        /// .bmp copy (AdvancedPicture.cs).
        /// </summary>
        public static bool IsValidExtensionForBitmap(string pExtension)
        {
            string ext = (pExtension ?? "").Trim().TrimStart('.').ToLowerInvariant();
            return ext == "bmp";
        }

        /// <summary>
        /// True when a picture file name already has the "_T" form (UnderscoreTBmp) that
        /// WordWizard gives the files it rewrites.
        /// </summary>
        public static bool IsFileNameContains_T(string pFileName)
        {
            return pFileName != null && pFileName.EndsWith("_T", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Digits needed to show the largest value of a tag of pNoOfBytes bytes in a display
        /// format: 3, 5 or 10 decimal digits for 1, 2 or 4 bytes, 2 hex digits or 8 binary digits
        /// per byte.
        /// </summary>
        public static byte SetDefaultFormat(string pDisplayFormat, byte pNoOfBytes)
        {
            int bytes = pNoOfBytes == 0 ? 1 : pNoOfBytes;
            string format = (pDisplayFormat ?? "").ToUpperInvariant();
            if (format.StartsWith("HEX"))
                return (byte)(bytes * 2);
            if (format.StartsWith("BIN"))
                return (byte)(bytes * 8);
            if (bytes == 1)
                return 3;
            if (bytes == 2)
                return 5;
            return 10;
        }

        /// <summary>
        /// Lowest and highest value of a tag of the given width in a display data type
        /// (ClassList.DataType), as text; the limits are those of RegisterDataEntry.setHighLimit.
        /// </summary>
        public static void GetTagDataTypeRanges(ClassList.TagType pTagType, byte pDataType, ref string pRangeLow, ref string pRangeHigh)
        {
            bool isDWord = pTagType == ClassList.TagType.DoubleWord || pTagType == ClassList.TagType.LrealDoubleWord;
            bool isByte = pTagType == ClassList.TagType.Byte;
            switch ((DataType)pDataType)
            {
                case DataType.SIGNED:
                    pRangeLow = isDWord ? "-2147483648" : isByte ? "-128" : "-32768";
                    pRangeHigh = isDWord ? "2147483647" : isByte ? "127" : "32767";
                    break;
                case DataType.HEXADECIMAL:
                    pRangeLow = "0";
                    pRangeHigh = isDWord ? "FFFFFFFF" : isByte ? "FF" : "FFFF";
                    break;
                case DataType.BCD:
                    pRangeLow = "0";
                    pRangeHigh = isDWord ? "99999999" : isByte ? "99" : "9999";
                    break;
                case DataType.FLOAT:
                    pRangeLow = (-float.MaxValue).ToString();
                    pRangeHigh = float.MaxValue.ToString();
                    break;
                default:
                    pRangeLow = "0";
                    pRangeHigh = isDWord ? "4294967295" : isByte ? "255" : "65535";
                    break;
            }
        }

        /// <summary>
        /// Name of a data-logger tag data type from its code (ClassList.DataType).
        /// </summary>
        public static string GetDataLoggerTagDataType(byte pDataType)
        {
            return ((DataType)pDataType).ToString();
        }

        /// <summary>
        /// The prefix letter of an IEC internal tag of a data type, the table
        /// ImportFileHandler.GetPrefixFromStratonDataType uses; array tags take the same letter.
        /// An unknown type gives "".
        /// </summary>
        public static string GetPrefix_From_IECDataType(string pDataType, bool pIsArray)
        {
            switch (pDataType)
            {
                case "BOOL": return "a";
                case "SINT": return "b";
                case "USINT": return "c";
                case "BYTE": return "d";
                case "INT": return "e";
                case "UINT": return "f";
                case "WORD": return "g";
                case "DINT": return "h";
                case "UDINT": return "i";
                case "DWORD": return "j";
                case "LINT": return "k";
                case "REAL": return "l";
                case "LREAL": return "m";
                case "TIME": return "n";
                case "STRING": return "o";
                default: return "";
            }
        }

        #endregion

        #region Tags, arrays and tasks

        // Names of the default tags of the selected project, filled before a paste from another
        // running copy (GetDefault_TagNameList) and read by GetTagID.
        private static readonly List<string> _ccDefaultTagNames = new List<string>();

        /// <summary>
        /// Collects the names of the default (system) tags of the selected project, which are the
        /// default tags of its product, before objects from another running copy are pasted.
        /// </summary>
        public static void GetDefault_TagNameList(int pProductID)
        {
            _ccDefaultTagNames.Clear();
            foreach (Prizm3TagStructure tag in ProjectTagInformation.getDefaultTags(SelectedProjectID))
                _ccDefaultTagNames.Add(tag._TagName);
        }

        /// <summary>
        /// Maps a tag ID of the copy source (another running copy; its tags are in
        /// ArrCopyPasteTag) to the tag ID of the same tag here: a tag of the same name is used
        /// when there is one; a default tag this product lacks, or a PLC tag whose node
        /// (by name) is missing here, becomes the default bit or register tag; any other tag is
        /// added to the selected project. An ID the source does not list is returned unchanged.
        /// </summary>
        public static int GetTagID(int pSourceTagID)
        {
            if (ArrCopyPasteTag == null)
                return pSourceTagID;
            foreach (object item in ArrCopyPasteTag)
            {
                if (!(item is Prizm3TagStructure))
                    continue;
                Prizm3TagStructure sourceTag = (Prizm3TagStructure)item;
                if (sourceTag._TagTagID != pSourceTagID)
                    continue;

                int tagID = ProjectTagInformation.GetTagIDByTagName(SelectedProjectID, sourceTag._TagName);
                if (tagID != -1)
                    return tagID;

                int defaultTagID = sourceTag._NoOfBytes == 0 ? DefaultBitTagId : DefaultRegTagId;
                if (sourceTag._NodeID == 0 && sourceTag._TagBy == 0 && !_ccDefaultTagNames.Contains(sourceTag._TagName))
                    return defaultTagID;
                if (sourceTag._NodeID != 0)
                {
                    bool nodeFound = false;
                    if (g_NodeList != null)
                    {
                        foreach (NodeInfo node in g_NodeList)
                        {
                            if (node._strName == sourceTag._NodeName)
                            {
                                sourceTag._NodeID = node._iNodeId;
                                nodeFound = true;
                                break;
                            }
                        }
                    }
                    if (!nodeFound)
                        return defaultTagID;
                }
                tagID = ProjectTagInformation.AddTag(true, SelectedProjectID, sourceTag);
                return tagID == -1 ? defaultTagID : tagID;
            }
            return pSourceTagID;
        }

        /// <summary>
        /// Name of a tag that a product conversion replaces; the tags of lstConvertAppTagId are
        /// still in the selected project while its objects are converted (a guess: the tree does
        /// not show when the conversion program deletes them).
        /// </summary>
        public static string Conversion_GetTagNameFromTagID(int pTagID)
        {
            return ProjectTagInformation.GetTagName(SelectedProjectID, pTagID);
        }

        /// <summary>
        /// The value last monitored for a tag address (e.g. "D00015") in the data-monitor blocks
        /// (objListDataMonitorData, DmBlockInfo/DmTagInfo); 0 when the address is not monitored.
        /// </summary>
        public static double GetTagValueFromDataMonitorData(string pTagAddress)
        {
            if (objListDataMonitorData == null || pTagAddress == null)
                return 0;
            foreach (object block in objListDataMonitorData)
            {
                DmBlockInfo blockInfo = block as DmBlockInfo;
                if (blockInfo == null || blockInfo.TagList == null)
                    continue;
                foreach (object tag in blockInfo.TagList)
                {
                    DmTagInfo tagInfo = tag as DmTagInfo;
                    if (tagInfo != null && tagInfo.strTagAddress == pTagAddress)
                        return tagInfo.doubleTagValue;
                }
            }
            return 0;
        }

        /// <summary>
        /// For a tag ID of an old array element (projects before version 127): fills the array
        /// index with the element's fixed indexes and the array sizes and returns the ID of the
        /// array tag, as Shape.SetOldArrayIndexdata does; -1 when the ID is not an old array tag.
        /// </summary>
        public static int GetArrayInfoAndTagID(int pTagID, ref TaskArrayIndex pArrayIndex)
        {
            int index = _intOldArrayTagID.IndexOf(pTagID);
            if (index == -1)
                return -1;
            oldArrayInformation arrayInfo = (oldArrayInformation)_oldArrayDataList[index];
            if (pArrayIndex == null)
                pArrayIndex = new TaskArrayIndex();
            pArrayIndex.IsTagArray = true;
            pArrayIndex.FixedVariable = true;
            pArrayIndex.Fixed1D = Convert.ToInt16(arrayInfo.setIndex1);
            pArrayIndex.Fixed2D = Convert.ToInt16(arrayInfo.setIndex2);
            pArrayIndex.Fixed3D = Convert.ToInt16(arrayInfo.setIndex3);
            pArrayIndex.ArrayDim1 = Convert.ToInt16(arrayInfo.maxIndex1);
            pArrayIndex.ArrayDim2 = Convert.ToInt16(arrayInfo.maxIndex2);
            pArrayIndex.ArrayDim3 = Convert.ToInt16(arrayInfo.maxIndex3);
            return Convert.ToInt32(arrayInfo.baseTagId);
        }

        /// <summary>
        /// The tag name with its array index, e.g. "ARR[1,2]" for fixed indexes or
        /// "ARR[IDX1,IDX2]" for index tags; a tag that is not indexed keeps its name.
        /// </summary>
        public static string getArrayIndexString(TaskArrayIndex pArrayIndex, string pTagName)
        {
            if (pArrayIndex == null || !pArrayIndex.IsTagArray)
                return pTagName;
            List<string> indexes = new List<string>();
            if (pArrayIndex.FixedVariable)
            {
                indexes.Add(pArrayIndex.Fixed1D.ToString());
                if (pArrayIndex.ArrayDim2 > 0)
                    indexes.Add(pArrayIndex.Fixed2D.ToString());
                if (pArrayIndex.ArrayDim3 > 0)
                    indexes.Add(pArrayIndex.Fixed3D.ToString());
            }
            else
            {
                indexes.Add(pArrayIndex.VariableTagName1);
                if (pArrayIndex.ArrayDim2 > 0)
                    indexes.Add(pArrayIndex.VariableTagName2);
                if (pArrayIndex.ArrayDim3 > 0)
                    indexes.Add(pArrayIndex.VariableTagName3);
            }
            return pTagName + "[" + string.Join(",", indexes.ToArray()) + "]";
        }

        /// <summary>
        /// A copy of the array index, so the owner does not share the caller's instance (the copy
        /// TaskManager.AddTaskOverloads.cs makes for tasks).
        /// </summary>
        public static TaskArrayIndex SetArrayIndexValue(TaskArrayIndex pTaskArrayIndex)
        {
            TaskArrayIndex newTaskArray = new TaskArrayIndex();
            if (pTaskArrayIndex == null)
                return newTaskArray;

            newTaskArray.ArrayDim1 = pTaskArrayIndex.ArrayDim1;
            newTaskArray.ArrayDim2 = pTaskArrayIndex.ArrayDim2;
            newTaskArray.ArrayDim3 = pTaskArrayIndex.ArrayDim3;
            newTaskArray.Fixed1D = pTaskArrayIndex.Fixed1D;
            newTaskArray.Fixed2D = pTaskArrayIndex.Fixed2D;
            newTaskArray.Fixed3D = pTaskArrayIndex.Fixed3D;
            newTaskArray.FixedVariable = pTaskArrayIndex.FixedVariable;
            newTaskArray.IsTagArray = pTaskArrayIndex.IsTagArray;
            newTaskArray.VariableTag1D = pTaskArrayIndex.VariableTag1D;
            newTaskArray.VariableTag2D = pTaskArrayIndex.VariableTag2D;
            newTaskArray.VariableTag3D = pTaskArrayIndex.VariableTag3D;
            newTaskArray.VariableTag1DIndeirectAddress = pTaskArrayIndex.VariableTag1DIndeirectAddress;
            newTaskArray.VariableTag2DIndeirectAddress = pTaskArrayIndex.VariableTag2DIndeirectAddress;
            newTaskArray.VariableTag3DIndeirectAddress = pTaskArrayIndex.VariableTag3DIndeirectAddress;
            newTaskArray.VariableTagName1 = pTaskArrayIndex.VariableTagName1;
            newTaskArray.VariableTagName2 = pTaskArrayIndex.VariableTagName2;
            newTaskArray.VariableTagName3 = pTaskArrayIndex.VariableTagName3;
            return newTaskArray;
        }

        /// <summary>
        /// Bit alarms are grouped sixteen to a group: alarm 35 is in group 2 (AlarmManager.cs
        /// import).
        /// </summary>
        public static byte GetGroupNumber(byte pBitAlarmNumber)
        {
            return (byte)(pBitAlarmNumber / 16);
        }

        /// <summary>
        /// Display name of a task: the names TaskManager.GetTaskCode maps back to the codes.
        /// </summary>
        public static string GetTaskName(TaskCode pTaskCode)
        {
            switch (pTaskCode)
            {
                case TaskCode.GoToScreen: return "GoTo Screen";
                case TaskCode.GoToNextScreen: return "Goto Next Screen";
                case TaskCode.GoToPreviousScreen: return "Goto Previous Screen";
                case TaskCode.GoToPopUpScreen: return "Goto Popup Screen";
                case TaskCode.HidePopUpScreen: return "X";
                case TaskCode.TurnBitOn: return "Set";
                case TaskCode.TurnBitOff: return "Reset";
                case TaskCode.ToggleBit: return "Toggle";
                case TaskCode.WriteValueToTag: return WriteValueToTag;
                case TaskCode.AddaConstValueToTag: return AddAConstantValueToATag;
                case TaskCode.SubaConstValueFromTag: return SubtractAConstantValueFromATag;
                case TaskCode.AddTagBToTagA: return AddTagBToTagA;
                case TaskCode.SubTagBFromTagA: return SubtractTagBFromTagA;
                case TaskCode.CopyTagBToTagA: return CopyTagBToTagA;
                case TaskCode.SwapTagAandTagBBoth: return SwapTagAAndTagB;
                case TaskCode.CopyTagToSTR: return CopyTagToSTR;
                case TaskCode.CopyTagToLED: return CopyTagToLED;
                case TaskCode.Delay: return "Delay";
                case TaskCode.Wait: return "Wait";
                case TaskCode.CopyRecipeToPLCBlock: return CopyPrizmToPLC;
                case TaskCode.CopyPLCBlockToRecipe: return CopyPLCToPrizm;
                case TaskCode.CopyRTCToPLCBlock: return CopyRTCToPLC;
                case TaskCode.ExecutePLCLogicBlock: return ExecutePLCLogicBlock;
                case TaskCode.SetRTC: return "Set RTC";
                case TaskCode.PrintData: return "Print Data";
                case TaskCode.KeySpecificTask: return "Key's Specific Task";
                case TaskCode.USBDataLogUpload: return USBDataLogUpload;
                case TaskCode.USBHostUpload: return USBHostUpload;
                case TaskCode.SDCardUpload: return SDCardUpload;
                case TaskCode.ShowCursor: return ShowCursor;
                case TaskCode.HideCursor: return HideCursor;
                case TaskCode.ExportDataLogQT: return "Export DataLog group CSV";
                case TaskCode.SafelyRemoveQT: return "Safely Remove";
                case TaskCode.SafelyRemoveSDCard: return "Safely Remove SD Card";
                case TaskCode.SystemMenuQT: return "System Menu";
                case TaskCode.ClearBitAlarm: return "ClearBit Alarm";
                case TaskCode.ClearBitAlarmAll: return "ClearBitAll Alarm";
                case TaskCode.SendEmail: return "Send Email";
                case TaskCode.EmailOnFly: return "Email On Fly";
                case TaskCode.ImportRecipe: return "Import Recipe";
                case TaskCode.ExportRecipe: return "Export Recipe";
                case TaskCode.EmailLogClear: return "Email Log Clear";
                default: return SplitMemberName(pTaskCode.ToString());
            }
        }

        /// <summary>
        /// Display name of a key-specific task: the member name in words ("MoveCursorToLeft" gives
        /// "Move Cursor To Left"); the tree holds no other names for these codes.
        /// </summary>
        public static string GetKeySpecificTaskName(KeyTaskCode pKeyTaskCode)
        {
            return SplitMemberName(pKeyTaskCode.ToString());
        }

        private static string SplitMemberName(string pName)
        {
            return Regex.Replace(pName, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        /// <summary>
        /// Keys of an ASCII keypad style: 7 x 8 = 56 for the ASCII layout, 2 x 6 = 12 for the
        /// numeric one (AsciiKeypad.KeypadStyleChanged, NumberOfDefaultDisplayAsciiKeys).
        /// </summary>
        public static byte GetNumberOfKeysForAsciiStyle(AsciiKeypadStyles pStyle)
        {
            if (pStyle == AsciiKeypadStyles.AsciiNumericKeyPad_Style)
                return (byte)NumberOfDefaultDisplayAsciiKeys.AsciiNumericKeyPadKeys;
            return (byte)NumberOfDefaultDisplayAsciiKeys.AsciiKeyPad_Keys;
        }

        #endregion

        #region Screens and objects

        /// <summary>
        /// Ladder screens take the numbers 50000 to 60000 (ScreenManager.WebEmailScreens.cs
        /// GetDefaultNewScreenNumber).
        /// </summary>
        public static bool IsLadderScreen(int pScreenNumber)
        {
            return pScreenNumber >= 50000 && pScreenNumber <= 60000;
        }

        /// <summary>
        /// Web screens take the numbers 64000 to 64900 (ScreenManager.WebEmailScreens.cs, BitWizard.ProjectCopyAndDefaults.cs).
        /// </summary>
        public static bool IsWebScreen(int pScreenNumber)
        {
            return pScreenNumber >= 64000 && pScreenNumber <= 64900;
        }

        /// <summary>
        /// Factory screens are built at the numbers 64901 to 64961 (ScreenManager.FactoryScreenCreation.cs,
        /// ScreenManager.FactoryTestScreens.cs); the system screens from 64977 on are not factory screens.
        /// </summary>
        public static bool IsFactoryScreen(int pScreenNumber)
        {
            return pScreenNumber >= 64901 && pScreenNumber <= 64961;
        }

        /// <summary>
        /// Pop-up screens are numbered 65001 to 65534 (Screen.PasteAndDelete.cs IsPopupScreen).
        /// </summary>
        public static bool IsPopUpScreen(int pScreenNumber)
        {
            return pScreenNumber >= 65001 && pScreenNumber <= 65534;
        }

        /// <summary>
        /// Template screens are numbered 64991 to 65000 (Screen.AlarmWindowAddressTags.cs, ScreenManager.WebEmailScreens.cs).
        /// </summary>
        public static bool IsTemplateScreen(int pScreenNumber)
        {
            return pScreenNumber >= 64991 && pScreenNumber <= 65000;
        }

        /// <summary>
        /// E-mail screens are numbered 63950 to 63965 (ScreenManager.WebEmailScreens.cs).
        /// </summary>
        public static bool IsEmailScreen(int pScreenNumber)
        {
            return pScreenNumber >= 63950 && pScreenNumber <= 63965;
        }

        /// <summary>
        /// Index in the shape list of the shape with the given object ID (the error source ID of
        /// the compile list), or -1.
        /// </summary>
        public static int GetShapeIndex(ArrayList pShapes, uint pObjectID)
        {
            if (pShapes == null)
                return -1;
            for (int i = 0; i < pShapes.Count; i++)
            {
                Shape shape = pShapes[i] as Shape;
                if (shape != null && shape.ObjectID == pObjectID)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// True for the button and lamp objects drawn by BitWizard (the list of
        /// Screen.AlarmWindowAddressTags.cs IsBitWizardObject).
        /// </summary>
        public static bool IsBitWizardObject(DrawingObjects pShapeId)
        {
            return pShapeId == DrawingObjects.BITBUTTON || pShapeId == DrawingObjects.BITLAMP || pShapeId == DrawingObjects.GOTO || pShapeId == DrawingObjects.GOTOPOPUPSCREEN ||
                pShapeId == DrawingObjects.NEXT || pShapeId == DrawingObjects.PREV || pShapeId == DrawingObjects.SET || pShapeId == DrawingObjects.RESET ||
                pShapeId == DrawingObjects.MOMENTARY || pShapeId == DrawingObjects.TOGGLE || pShapeId == DrawingObjects.WRITEVALUETOTAG || pShapeId == DrawingObjects.ADDVALUETOTAG ||
                pShapeId == DrawingObjects.SUBTRACTVALUEFROMTAG || pShapeId == DrawingObjects.ADDTAGS || pShapeId == DrawingObjects.SUBTRACTTAGS || pShapeId == DrawingObjects.PRINT ||
                pShapeId == DrawingObjects.ACKNOWLEDGE_ALARM || pShapeId == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || pShapeId == DrawingObjects.NEXT_ALARM ||
                pShapeId == DrawingObjects.PREV_ALARM || pShapeId == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || pShapeId == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK;
        }

        /// <summary>
        /// Appends one line to the product-conversion log, ConversionLog.txt in the application
        /// folder (the file name is a guess; the tree names no log file).
        /// </summary>
        public static void ConversionLog(string pMessage)
        {
            try
            {
                string folder = string.IsNullOrEmpty(ApplicationPath) ? Directory.GetCurrentDirectory() : ApplicationPath;
                File.AppendAllText(System.IO.Path.Combine(folder, "ConversionLog.txt"), pMessage + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Number of data-logger groups set up in the open project (the GrpInfo rows of its
        /// data-logger XML under XProjectData, as DataLogger.WriteXML writes them); 0 when there
        /// is none.
        /// </summary>
        public static int GetDataLogSetupRecordCount()
        {
            if (string.IsNullOrEmpty(g_ProjectPath))
                return 0;
            string projectFolder = g_ProjectPath.EndsWith(ProjectExtension) ? g_ProjectPath.Remove(g_ProjectPath.Length - ProjectExtension.Length) : g_ProjectPath;
            string xmlFile = projectFolder + "\\" + XProjectData + "\\" + DataLoggerXMLFile;
            if (!File.Exists(xmlFile))
                return 0;
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(xmlFile);
            int count = 0;
            if (dataSet.Tables.Contains("GrpInfo"))
                count += dataSet.Tables["GrpInfo"].Rows.Count;
            if (dataSet.Tables.Contains("GrpInfoQT"))
                count += dataSet.Tables["GrpInfoQT"].Rows.Count;
            return count;
        }

        /// <summary>
        /// Reads back the stored project password. The tree writes passwords as plain text
        /// (AccessLvlUserMGR.cs writes AccessLvlPassword into "Pwd" as it is), so it is returned
        /// unchanged.
        /// </summary>
        public static string Decrypt(string pStoredPassword)
        {
            return pStoredPassword ?? "";
        }

        #endregion

        #region Products

        // The product families below are the ID groups the tree itself compares against; the
        // file:line after each is where the group stands. Predicates are built from them.

        // 4035-size panels: 1330/1331/1333 are folded into 1230 and 4035-compatible products are
        // treated as 1230 (BitWizard.SystemMenuTasks.cs:15-28); 1231-1233 are its variants (BitWizard.SystemMenuTasks.cs:597,
        // Screen.FHWTTestPage2.cs:684-747).
        private static readonly int[] _ccP3_4035 = { 1230, 1231, 1232, 1233, 1330, 1331, 1333 };
        // 4043-size panels (the IDs tested inside IsProductCompatibleWith4043 branches,
        // Screen.EthernetSettings.cs:49, Screen.FHWTSerialLevelTest.cs:33).
        private static readonly int[] _ccP3_4043 = { 1240, 1241, 1242, 1243 };
        // 4057-size panels: 1350/1351/1354 fold into 1250 and 4057-compatible products are treated
        // as 1250 (BitWizard.SystemMenuTasks.cs:19-31); 1251-1254 are its variants (BitWizard.SystemMenuTasks.cs:601,
        // Screen.FHWTTestPage2.cs:728-879, ID_1252_P3_Mono, ID_1253_P3_Compact).
        private static readonly int[] _ccP3_4057 = { 1250, 1251, 1252, 1253, 1254, 1350, 1351, 1354 };
        // 4070 and 4121 panels (the IDs tested inside the IsProductCompatibleWith4070/4121
        // branches of Screen.FHWTTestPage2.cs, Screen.EthernetSettings.cs, BitWizard.SystemMenuTasks.cs:1102-1133).
        private static readonly int[] _ccP3_4070 = { 1270, 1271, 1272, 1273 };
        private static readonly int[] _ccP3_4121 = { 1280, 1281, 1282 };
        // P3 models with an Ethernet port (Screen.FHWTTestPage2.cs:684-830, BitWizard.SystemMenuTasks.cs:1457).
        private static readonly int[] _ccP3Ethernet = { 1232, 1233, 1242, 1243, 1253, 1254, 1272, 1273, 1281, 1333, 1354 };
        // P3 models with an expansion port (the IDs tested inside IsProductSupports_ExpansionPort,
        // Screen.FHWTTestPage2.cs:818).
        private static readonly int[] _ccP3ExpansionPort = { 1233, 1243, 1254, 1273, 1354 };
        // The older text and graphics panels that take 720-style screen keys, monochrome IDs and
        // their colour variants (Screen.PrizmObjectRead.cs:469, Screen.EthernetSettings.cs:284 colours 5711/5713 fully;
        // Screen.PrizmObjectRead.cs:35 the colour Prizm has the circuit of the mono one).
        private static readonly int[] _ccClassicMono = { 688, 3503, 5706, 5708, 5710, 5712 };
        private static readonly int[] _ccClassicColour = { 721, 3504, 3801, 5707, 5709, 5711, 5713 };
        // Old keypad panels: 500/509 read plain screen keys (Screen.PrizmObjectRead.cs:463) and the rest of the
        // old series of Application.ProjectOpenSave.cs:575 and UniversalSerialDriverManager.ASCIICommFileIEC.cs:1547.
        private static readonly int[] _ccOldKeypad = { 500, 501, 502, 503, 505, 507, 508, 509, 522, 523, 525, 526, 646, 647, 686, 687 };
        // FP panels: the IDs the ASCII-driver code generator lists together
        // (UniversalSerialDriverManager.ASCIICommFileIEC.cs:200/261, UniversalSerialDriverManager.ASCIIComm.cs:204).
        private static readonly int[] _ccFP = { 1215, 1216, 1217, 1218, 1219, 1220, 1221, 1222, 1223, 1224, 1225, 1226, 1227, 1228, 1229, 1235, 1236, 1261, 1262, 1263, 1264, 1301, 1302, 1303, 1623, 1624, 1909, 1910 };
        // FP 4020 text panels with the FP_4020 password-screen keys (Screen.PasswordScreenKeys.cs:16) and 1154,
        // tested inside IsProductCompatibleWith4020 (Screen.FactoryTestScreens.cs:280).
        private static readonly int[] _ccFP4020 = { 1154, 1171, 1172, 1173, 1174, 1175, 1176, 1581, 1582, 1583 };
        // The text and graphics panels that share the 4020/4030 ladder memory map
        // (LadderScreen.ContactInsertion.cs:593, LadderScreen.AddressRangeChecks.cs:470).
        private static readonly int[] _cc4030 = { 914, 931, 942, 1200, 1209, 1210, 1211, 1212, 1531, 1532, 1612, 1613, 1621, 1908 };
        // FL PLC bases and their panels: the ASCII-driver list of UniversalSerialDriverManager.ASCIIComm.cs:231
        // and the HSC bases of FrmHSC_FLBase (1310-1312, 1872, 1873, 1876).
        private static readonly int[] _ccFL = { 1528, 1533, 1545, 1547, 1548, 1549, 1743, 1744, 1745, 1746, 1747, 1748, 1749, 1750, 1751, 1752, 1753, 1754, 1755, 1756, 1757, 1758, 1759, 1760, 1761, 1762, 1763, 1764, 1765, 1766, 1767, 1768, 1769, 1770, 1771, 1772, 1773, 1874, 1875 };
        private static readonly int[] _ccFLBase = { 1310, 1311, 1312, 1751, 1753, 1757, 1758, 1759, 1760, 1761, 1762, 1763, 1768, 1769, 1872, 1873, 1876 };
        // FL004/FL055 products (the IDs tested inside IsProductSupported_FL004/FL055,
        // LadderScreen.OperandErrorChecks.cs:634).
        private static readonly int[] _ccFL004 = { 969, 989, 990, 992 };
        private static readonly int[] _ccFL055 = { 1311, 1872 };
        // MX panels (USB2.cs:1045-1059, DataLogger.cs:196 "FL100 and V120 special case").
        private static readonly int[] _ccMXOld = { 920, 970, 1016 };
        private static readonly int[] _ccMX257 = { 964, 965, 991, 994, 995, 997, 999, 1886, 1887, 5000, 5001, 5002 };
        // Gateways (Application.ProjectOpenSave.cs:548, Screen.PasteAndDelete.cs:370).
        private static readonly int[] _ccGateway = { 2001, 2002, 2003 };
        // Panels whose SQLite databases carry the expansion data (SqliteConvert.SchemaAndConversionRun.cs:434) and
        // 1860, grouped with 992 (TagInformation.cs:233).
        private static readonly int[] _ccQT = { 934, 1556, 1558, 1570, 1855, 1856, 1857, 1858, 1859, 1860, 1870, 1881, 1882, 1883 };

        private static bool IsIn(int[] pFamily, int pProductID)
        {
            return Array.IndexOf(pFamily, pProductID) >= 0;
        }

        private static bool IsP3Model(int pProductID)
        {
            return IsIn(_ccP3_4035, pProductID) || IsIn(_ccP3_4043, pProductID) || IsIn(_ccP3_4057, pProductID)
                || IsIn(_ccP3_4070, pProductID) || IsIn(_ccP3_4121, pProductID);
        }

        // The FP size series carry the screen diagonal in their names (35 = 3.5", 43 = 4.3",
        // 57 = 5.7", 70 = 7", 121 = 12.1"), as the P3 layouts do (4043 480x272, 4070 800 wide,
        // 4121 600 high: Screen.SystemSetupMenu1.cs, Screen.SystemSetupMenu2.cs). The tree names no FP ID per size, so an FP
        // panel is taken to be of a size series when the current product data has that screen
        // (a guess).
        private static bool IsFPOfScreenSize(int pProductID, int pWidth, int pHeight)
        {
            if (!IsIn(_ccFP, pProductID) || pProductID != ProductDataInfo.iProductID)
                return false;
            int width = ProductDataInfo.ScreenWidth;
            int height = ProductDataInfo.ScreenHeight;
            return (width == pWidth && height == pHeight) || (width == pHeight && height == pWidth);
        }

        public static bool IsProductCompatibleWith4035(int pProductID) { return IsIn(_ccP3_4035, pProductID); }
        public static bool IsProductCompatibleWith4043(int pProductID) { return IsIn(_ccP3_4043, pProductID); }
        public static bool IsProductCompatibleWith4057(int pProductID) { return IsIn(_ccP3_4057, pProductID); }
        public static bool IsProductCompatibleWith4070(int pProductID) { return IsIn(_ccP3_4070, pProductID); }
        public static bool IsProductCompatibleWith4121(int pProductID) { return IsIn(_ccP3_4121, pProductID); }
        public static bool IsProductCompatibleWith4020(int pProductID) { return IsIn(_ccFP4020, pProductID); }
        public static bool IsProductCompatibleWith4030(int pProductID) { return IsIn(_cc4030, pProductID); }

        /// <summary>
        /// 4030MT products: taken as the 4030 group (guess; the tree shows no MT IDs).
        /// </summary>
        public static bool IsProductCompatibleWith4030MT(int pProductID) { return IsIn(_cc4030, pProductID); }
        public static bool IsProductSupportedFP4030MT(int pProductID) { return IsIn(_cc4030, pProductID); }
        public static bool IsProductSupportedFP4030MR(int pProductID) { return IsIn(_cc4030, pProductID); }
        public static bool Is4030MTVerticalProduct(int pProductID) { return IsIn(_cc4030, pProductID); }
        public static bool IsProductdefaultBorderRaised(int pProductID) { return IsIn(_cc4030, pProductID); }
        public static bool IsProductSupportedFP4020MR(int pProductID) { return IsIn(_ccFP4020, pProductID); }

        public static bool IsProductSupportedFP3035(int pProductID) { return IsFPOfScreenSize(pProductID, 320, 240); }
        public static bool IsProductCompatibleWithFP3035(int pProductID) { return IsProductSupportedFP3035(pProductID); }
        public static bool IsProductSupportedFP4035(int pProductID) { return IsFPOfScreenSize(pProductID, 320, 240); }
        public static bool IsProductSupportedFP4057(int pProductID) { return IsFPOfScreenSize(pProductID, 320, 240); }
        public static bool IsProductSupportedFP5043(int pProductID) { return IsFPOfScreenSize(pProductID, 480, 272); }
        public static bool IsProductSupportedFP5070(int pProductID) { return IsFPOfScreenSize(pProductID, 800, 480); }
        public static bool IsProductSupportedFP5121(int pProductID) { return IsFPOfScreenSize(pProductID, 800, 600) || IsFPOfScreenSize(pProductID, 1024, 768); }

        /// <summary>
        /// FP3 series: the 3.5" FP panels and the smaller FP3020 ones (guess from the names).
        /// </summary>
        public static bool IsProductSupportedFP3series(int pProductID) { return IsProductSupportedFP3035(pProductID) || IsProductSupportedFP3020series(pProductID); }

        /// <summary>
        /// FP3020 series: FP panels with a screen smaller than 320x240 (guess from the name).
        /// </summary>
        public static bool IsProductSupportedFP3020series(int pProductID)
        {
            return IsIn(_ccFP, pProductID) && pProductID == ProductDataInfo.iProductID
                && ProductDataInfo.ScreenWidth * ProductDataInfo.ScreenHeight < 320 * 240;
        }

        /// <summary>
        /// FP2 series: the FP panels (guess: the tree names no FP generation).
        /// </summary>
        public static bool IsProductFP2SeriesHMIOnly_Series(int pProductID) { return IsIn(_ccFP, pProductID); }
        public static bool IsProductFP2SeriesKeypad(int pProductID) { return IsIn(_ccFP, pProductID); }
        public static bool IsProduct_FP2_STM32H750_based(int pProductID) { return IsIn(_ccFP, pProductID); }

        /// <summary>
        /// The true-colour panels that download over TCP/FTP and convert to SQLite (guess: the
        /// group of SqliteConvert.SchemaAndConversionRun.cs:434; the tree names no QT ID elsewhere).
        /// </summary>
        public static bool IsProductSupportQTProduct(int pProductID) { return IsIn(_ccQT, pProductID); }

        public static bool IsProductSupportsEthernet(int pProductID)
        {
            // P3 Ethernet models, the classic IDs that get the Ethernet settings screen
            // (Screen.EthernetTest.cs:229), the MX panels whose Ethernet settings
            // are reset (BootupEthernet.cs:790) and the TCP-downloaded panels.
            return IsIn(_ccP3Ethernet, pProductID) || pProductID == 3503 || pProductID == 3504 || pProductID == 5708 || pProductID == 5709
                || pProductID == 964 || pProductID == 965 || pProductID == 991 || IsIn(_ccQT, pProductID);
        }

        public static bool IsProductSupports2Color(int pProductID)
        {
            // The monochrome classic IDs, the P3 Mono (ID_1252_P3_Mono) and the text panels.
            return IsIn(_ccClassicMono, pProductID) || pProductID == (int)ClassList.ProductID.ID_1252_P3_Mono || IsProductIsTextBased(pProductID);
        }

        public static bool IsProductSupportsColor(int pProductID)
        {
            // The colour classic IDs, the P3 models but the mono one, and the FP and TCP panels
            // (guess for the last two).
            return IsIn(_ccClassicColour, pProductID) || (IsP3Model(pProductID) && pProductID != (int)ClassList.ProductID.ID_1252_P3_Mono)
                || IsIn(_ccFP, pProductID) || IsIn(_ccQT, pProductID);
        }

        /// <summary>
        /// Text panels, with the FP_4020 password screen (ScreenManager.PasswordScreens.cs:124, Screen.PasswordScreenKeys.cs).
        /// </summary>
        public static bool IsProductIsTextBased(int pProductID) { return IsIn(_ccFP4020, pProductID); }

        /// <summary>
        /// Text and graphics panels: the FP panels and the 4030 group ("text-and-graphics models
        /// compatible with 4030MT", ScreenManager.PasswordScreens.cs).
        /// </summary>
        public static bool IsProductIsTextAndGraphicsBased(int pProductID) { return IsIn(_ccFP, pProductID) || IsIn(_cc4030, pProductID); }

        /// <summary>
        /// Products whose objects are stored in grid cells (Screen.PrizmObjectRead.cs:35, Screen.ScreenObjectsXml.cs:125):
        /// the text panels (guess).
        /// </summary>
        public static bool IsFixedGridSizeProduct(int pProductID) { return IsProductIsTextBased(pProductID); }

        public static bool IsProductSupportsKeypadOnly(int pProductID) { return IsIn(_ccOldKeypad, pProductID) || IsProductIsTextBased(pProductID); }
        public static bool IsProductSupportsKeypadAndTouchscreen(int pProductID) { return IsIn(_cc4030, pProductID); }
        public static bool IsProductSupportsTouchscreenOnly(int pProductID) { return IsP3Model(pProductID) || IsIn(_ccFP, pProductID) || IsIn(_ccQT, pProductID); }

        /// <summary>
        /// Vertical product: only 1256 (Application.ProjectOpenSave.cs:563).
        /// </summary>
        public static bool IsVerticalProduct(int pProductID) { return pProductID == 1256; }

        /// <summary>
        /// Portrait panels whose width and height are swapped (ScreenManager.LadderBlocksAndBreakpoints.cs:521,
        /// KeypadKeys.cs:1494).
        /// </summary>
        public static bool IsProductRotatedClockWise(int pProductID) { return pProductID == 1301 || pProductID == 1302 || pProductID == 1303; }

        public static bool IsProductFlexiPanels(int pProductID) { return IsIn(_ccFL, pProductID) || IsIn(_ccFLBase, pProductID); }
        public static bool IsProductFL005MicroPLCBase(int pProductID) { return IsIn(_ccFLBase, pProductID); }

        /// <summary>
        /// PLC products: the FL bases (guess: the HSC base list of FrmHSC_FLBase).
        /// </summary>
        public static bool IsProductPLC(int pProductID) { return IsIn(_ccFLBase, pProductID); }
        public static bool IsProductFL005ExpandablePLCSeries(int pProductID) { return pProductID == 1310 || pProductID == 1311 || pProductID == 1312 || pProductID == 1872 || pProductID == 1873 || pProductID == 1876; }
        public static bool IsProduct_FL005_V2(int pProductID) { return pProductID == 1872 || pProductID == 1873 || pProductID == 1876; }
        public static bool IsProductSupported_FL004(int pProductID) { return IsIn(_ccFL004, pProductID); }
        public static bool IsProductSupported_FL055(int pProductID) { return IsIn(_ccFL055, pProductID); }
        public static bool IsProductSupported_FL055Series_Only(int pProductID) { return IsIn(_ccFL055, pProductID); }
        public static bool IsProductSupport_IOInterrupt_Block1(int pProductID) { return IsProductPLC(pProductID); }
        public static bool IsProductSupport_IOInterrupt_Block2(int pProductID) { return IsProductFL005ExpandablePLCSeries(pProductID); }
        public static bool IsProductGateway(int pProductID) { return IsIn(_ccGateway, pProductID); }

        /// <summary>
        /// GWY-K22: taken as the gateway group (guess; no K22 ID stands in the tree).
        /// </summary>
        public static bool IsProductGWY_K22(int pProductID) { return IsIn(_ccGateway, pProductID); }

        /// <summary>
        /// EV4 panels with local IO (Block.cs:866): taken as the panels with expansion data
        /// (guess).
        /// </summary>
        public static bool IsProductEv4(int pProductID) { return IsIn(_ccQT, pProductID); }
        public static bool IsProductSupports_LocalIO(int pProductID) { return IsProductEv4(pProductID); }
        public static bool IsProductWithLocalIO() { return IsProductEv4(ProductIdentifier); }

        public static bool IsProductSupports_ExpansionPort(int pProductID)
        {
            return IsIn(_ccP3ExpansionPort, pProductID) || IsProductFlexiPanels(pProductID) || IsIn(_ccQT, pProductID);
        }

        public static bool IsProductSupports_IOWizard(int pProductID) { return IsIn(_ccQT, pProductID) || IsProductPLC(pProductID); }

        public static bool IsProductMXSpecialCase_Based(int pProductID) { return IsIn(_ccMXOld, pProductID); }

        /// <summary>
        /// Old MX models: the FL100/V120 special case (DataLogger.cs:196, with 970, 920, 1016).
        /// </summary>
        public static bool IsProductMXSpecialCase_OldModel(int pProductID) { return IsIn(_ccMXOld, pProductID); }
        public static bool IsProductMX257_Based(int pProductID) { return IsIn(_ccMX257, pProductID); }

        /// <summary>
        /// Products whose USB HID port is reset on open (USB2.cs:225): the MX panels (guess).
        /// </summary>
        public static bool IsProductUSBPortReset(int pProductID) { return IsIn(_ccMX257, pProductID) || IsIn(_ccMXOld, pProductID); }

        public static bool IsProductSupportsWebScreens(int pProductID) { return IsIn(_ccQT, pProductID) || IsIn(_ccP3Ethernet, pProductID); }
        public static bool IsProductSupportsEmail(int pProductID) { return IsProductSupportsWebScreens(pProductID); }
        public static bool isProductSupportsReconnectControl(int pProductID) { return IsProductSupportsEthernet(pProductID); }
        public static bool IsAccessLvlsupported(int pProductID) { return IsP3Model(pProductID) || IsIn(_ccQT, pProductID) || IsIn(_ccFP, pProductID); }
        public static bool IsArrayIndexSupported(int pProductID) { return IsIn(_ccQT, pProductID) || IsProductFlexiPanels(pProductID); }
        public static bool IsProductSupportStringDataType(int pProductID) { return IsIn(_ccQT, pProductID) || IsProductFlexiPanels(pProductID); }
        public static bool IsProductSupportForASCIICom_New(int pProductID) { return IsIn(_ccFP, pProductID) || IsProductFlexiPanels(pProductID); }
        public static bool IsProductSupportTimerElement(int pProductID) { return IsProductFlexiPanels(pProductID) || IsIn(_ccQT, pProductID); }
        public static bool IsProductSupportsDataLogger(int pProductID) { return !IsProductIsTextBased(pProductID) && !IsProductPLC(pProductID); }
        public static bool IsProductSupportsTrend(int pProductID) { return !IsProductIsTextBased(pProductID) && !IsProductPLC(pProductID); }

        /// <summary>
        /// Products that make C files for the USB host: the FP panels, as for the ASCII drivers.
        /// </summary>
        public static bool IsProductFreeScale(int pProductID) { return IsIn(_ccFP4020, pProductID); }

        public static bool IsAlarmSupportedByDestinationModel(int pProductID) { return !IsProductPLC(pProductID) && !IsProductGateway(pProductID); }

        /// <summary>
        /// COM1 of the model being converted to (the current product data): every model but the
        /// TCP panels and gateways (guess).
        /// </summary>
        public static bool IsCOM1SupportedByDestinationModel()
        {
            return !IsIn(_ccQT, ProductDataInfo.iProductID) && !IsProductGateway(ProductDataInfo.iProductID);
        }

        /// <summary>
        /// True when the product supports the PLC driver of the code on that port: the code must be
        /// one of the drivers of ModelInformation.xml (table LH7A400PLC, as ImportFileHandler reads
        /// it) and an Ethernet node needs an Ethernet product.
        /// </summary>
        public static bool IsPLCSupported(int pProductID, int pPLCCode, string pPort)
        {
            if (pPort != null && pPort.Equals("Ethernet", StringComparison.OrdinalIgnoreCase) && !IsProductSupportsEthernet(pProductID))
                return false;
            string file = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "ModelInformation.xml");
            if (!File.Exists(file))
                return true;
            DataSet modelInfo = new DataSet();
            modelInfo.ReadXml(file);
            if (!modelInfo.Tables.Contains("LH7A400PLC") || !modelInfo.Tables["LH7A400PLC"].Columns.Contains("PLCCode"))
                return true;
            foreach (DataRow row in modelInfo.Tables["LH7A400PLC"].Rows)
            {
                int code;
                if (int.TryParse(Convert.ToString(row["PLCCode"]), out code) && code == pPLCCode)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The series ID of a model: 4035 models fold into 1230 and 4057, 4070 and 4121 models into
        /// 1250 (BitWizard.SystemMenuTasks.cs:15-31 and the 1250 branches that test 4070/4121); any other ID is
        /// its own series.
        /// </summary>
        public static int GetModelSeriesProductId(int pProductID)
        {
            if (IsIn(_ccP3_4035, pProductID))
                return 1230;
            if (IsIn(_ccP3_4057, pProductID) || IsIn(_ccP3_4070, pProductID) || IsIn(_ccP3_4121, pProductID))
                return 1250;
            return pProductID;
        }

        /// <summary>
        /// Product name: the name part of the product enums that carry the ID (ProductID
        /// "ID_1250_Prizm3" gives "Prizm3", Product_Identifier gives its member name); an ID they
        /// do not carry gives its number (a guess: the tree holds no name table).
        /// </summary>
        public static string GetProductName(int pProductID)
        {
            if (Enum.IsDefined(typeof(ClassList.ProductID), pProductID))
            {
                string name = ((ClassList.ProductID)pProductID).ToString();
                Match match = Regex.Match(name, "^ID_[0-9]+_(.+)$");
                return match.Success ? match.Groups[1].Value : name;
            }
            if (Enum.IsDefined(typeof(ClassList.Product_Identifier), pProductID))
                return ((ClassList.Product_Identifier)pProductID).ToString();
            return pProductID.ToString();
        }

        public static string GetProductNameForUSBHost(int pProductID)
        {
            return GetProductName(pProductID);
        }

        public static string GetProductNameForUSBHostFileName(int pProductID)
        {
            return GetProductName(pProductID);
        }

        /// <summary>
        /// Object folder of a FlexiPanel product under HIO\Object: its product ID (a guess; the tree
        /// shows only that it differs from the product name).
        /// </summary>
        public static string GetFolderName(int pProductID)
        {
            return pProductID.ToString();
        }

        /// <summary>
        /// Default size of a shape dropped without dragging (Rectangular.PixelCapture.cs OnMouseUp); the tree
        /// gives no per-shape table, so every shape takes 100 x 50 (a guess).
        /// </summary>
        public static int GetShapeDefaultWidthSize(byte pShapeID)
        {
            return 100;
        }

        public static int GetShapeDefaultHeightSize(byte pShapeID)
        {
            return 50;
        }

        #endregion
    }
}
