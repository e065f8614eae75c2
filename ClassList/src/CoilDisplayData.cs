/*
 * Describes a screen object that shows an on or an off text. It keeps both texts as ASCII bytes
 * and, on QT products, also in a nine-slot per-language table of int arrays. The constructors,
 * Read and the two ReadXML overloads fill the texts and the font choice. Draw and
 * DrawForOtherDatatype size the box from the text, paint it with GDI+ or with the bitmap fonts,
 * and store the shape corners in the EV3 record inset by the border width; Read and ReadXML undo
 * that inset by growing the corners again. GetDownloadable renders four frames through
 * get32BitPixelDataTT and DrawChar, each chosen by charIndex from the symbols table, and writes
 * them run-length encoded. Write, Read and SetTotalSize must agree on the body layout, and
 * SetFontType, Write and WriteXML share the global font index and font name kept in
 * CommonConstants.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// Derives from Rectangular. This class reads and rewrites the base's shape corners _shapeTL
    /// and _shapeBR, its EV3 screen record _shapeEV3Shape and its language ID slots
    /// _rectangleLangID.
    /// </summary>
    [Serializable]
    public class CoilDisplayData : Rectangular
    {
        #region Variable Declaration
        /// <summary>
        /// These fields and the four arrays below form the QT per-language text table. Each of the
        /// nine slots holds the on and off characters as int arrays together with their lengths.
        /// SetlangaugeText moves the slots in step with _rectangleLangID, so slot n belongs to the
        /// language ID at position n.
        /// </summary>
        short _cddNoOfLang;
        byte _cddIndexSimLang;
        byte[] _cddLenOfOnText;
        byte[] _cddLenOfOffText;
        int[][] _cddOnTextChar;
        int[][] _cddOffTextChar;

        /// <summary>
        /// Byte count and ASCII bytes of the on and off texts. The constructors, Read and ReadXML
        /// keep each size equal to its array length. The copy constructor sizes its arrays from the
        /// size byte, and Write emits the size byte ahead of the array, so both depend on that
        /// rule.
        /// </summary>
        private byte _cddSizeOfOnText;
        private byte _cddSizeOfOffText;
        private byte[] _cddOnText;
        private byte[] _cddOffText;

        private byte _cddShapeID;
        /// <summary>
        /// Font for the QT drawing path, also saved to XML. Its size is rounded to a whole number
        /// before drawing, so a size below 0.5 draws nothing. Convert.ToInt32 rounds halves to
        /// even, so 10.5 becomes 10.
        /// </summary>
        private Font _cddMappedFont = (new Font("Arial", 10, FontStyle.Regular));

        private float _cddObjectFontSize;

        /// <summary>
        /// Every constructor pre-increments the static _cddObjectID counter and stores the result
        /// here, so the first object created in the process gets 1.
        /// </summary>
        private uint _cddObjectCount = 0;
        private static uint _cddObjectID = 0;

        private string _cddObjectFont = "Courier New";
        private bool _cddTransparency = false;
        /// <summary>
        /// When Transparency is set, this alpha value replaces the background colour's alpha and
        /// the red, green and blue stay as they are.
        /// </summary>
        private int _Transparency_Key = 0;

        private ushort _cddScreenNumber;
        /// <summary>
        /// A run of 'X' characters as long as the longer of the two byte texts. The draw routines
        /// rebuild it before each use. DrawCoilText and DisplayPrizmFontText paint this string
        /// rather than the texts themselves.
        /// </summary>
        string _cddstring = string.Empty;

        Color bkColorValue;
        Color textColorValue;

        /// <summary>
        /// Picks the entry of symbols that DrawChar paints. GetDownloadable resets it to 0 and
        /// steps it once per frame. DrawChar wraps any value above 16 back to 0.
        /// </summary>
        int charIndex = 0;

        int _cddFontSize = 0;

        private ushort _cddWidthOfChar;
        private ushort _cddHeightOfChar;

        /// <summary>
        /// Text table for DrawChar. refreshData fills it with 18 one-character entries.
        /// get32BitPixelDataTT replaces it with 17 slots, filling slots 0 to 3 with the on text,
        /// the off text and runs of '!' and '?'.
        /// </summary>
        string[] symbols;

        private uint _cddTextTrueCol;
        private uint _cddTrueBgCol;

        /// <summary>
        /// A ClassList.TextAlignment value stored as a byte. Only the QT drawing path applies it;
        /// every other path centres the text.
        /// </summary>
        private byte _cddTextAlignment;

        /// <summary>
        /// Font row number read from the stream or XML and passed to SetFontType. Write does not
        /// emit this field; it emits the global CommonConstants.fontIndex instead.
        /// </summary>
        private byte _cddFontIndex = 0;
        string _strTagName = "";

        /// <summary>
        /// Static data sets that every instance shares during an XML save. WriteXML keeps adding
        /// rows to them and rewrites the whole file on each call.
        /// </summary>
        private static DataSet xmlWDataSet = new DataSet();
        private static DataSet xmlWAnimDataSet = new DataSet();

        /// <summary>
        /// GDI entry points that refreshData and get32BitPixelDataTT use to select a GDI bitmap
        /// into a memory device context, so that a Graphics object can draw into it off screen.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool DeleteDC(IntPtr hdc);

        #endregion

        #region Constructor
        /// <summary>
        /// Builds a fresh object: a 10 by 10 box at the origin, palette and true colours, no
        /// border, centred text, and the texts "On" and "Off".
        /// </summary>
        public CoilDisplayData()
        {


            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            // The Z level is stored both on the shape and in the EV3 record.
            _shapeZLevel = _shapeEV3Shape._ZLevel = Convert.ToByte(1);
            _shapeEV3Shape._ObjectType = Convert.ToByte(0x04);
            _shapeID = DrawingObjects.DISPLAYDATACOIL;

            _cddObjectCount = ++_cddObjectID;

            // The palette indices come from GetInitializationColorIndex given the length of the
            // active product's colour table, so the result depends on that table.
            ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0x1A));
            ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0x00));

            // True colours for the QT drawing path: opaque white background and opaque black text.
            // The uint cast keeps the ARGB bits of the negative int.
            ShapeBgTrueCol = (uint)(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF).ToArgb());
            ShapeFgTrueCol = (uint)(Color.FromArgb(0xFF, 0x00, 0x00, 0x00).ToArgb());
            _cddTextAlignment = Convert.ToByte(ClassList.TextAlignment.Center);

            ShapeBorder = Convert.ToByte(BorderType.NONE);
            ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);

            // On a web screen of a product that supports web screens, this font index replaces the
            // one set just above.
            if (CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID)
                && CommonConstants.IsWebScreen(CommonConstants.iActiveScreenNumber))
            {
                ShapeFont = Convert.ToByte(4);
            }

            // Each size byte must match its array, and ASCII gives one byte per character, so the
            // sizes are 2 and 3. GetBytes then replaces the arrays allocated on the next two
            // lines.
            _cddSizeOfOnText = Convert.ToByte("On".Length);
            _cddSizeOfOffText = Convert.ToByte("Off".Length);

            _cddOnText = new byte[_cddSizeOfOnText];
            _cddOffText = new byte[_cddSizeOfOffText];

            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            _cddOnText = asciiEncoding.GetBytes("On");
            _cddOffText = asciiEncoding.GetBytes("Off");

            // QT products keep nine language slots, and every slot starts with the same "On"/"Off"
            // text, so a lookup in any slot finds a filled array. SetLanguageID then receives the
            // current language ID list.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {

                _cddIndexSimLang = 0;
                _cddNoOfLang = 9;

                _cddLenOfOnText = new byte[9];
                _cddLenOfOnText[_cddIndexSimLang] = 2;

                _cddLenOfOffText = new byte[9];
                _cddLenOfOffText[_cddIndexSimLang] = 3;

                _cddOnTextChar = new int[9][];
                _cddOffTextChar = new int[9][];

                for (int l = 0; l < 9; l++)
                {
                    _cddLenOfOnText[l] = 2;
                    _cddOnTextChar[l] = new int[_cddLenOfOnText[l]];
                    CommonConstants.StringToIntArray("On", _cddOnTextChar[l]);

                    _cddLenOfOffText[l] = 3;
                    _cddOffTextChar[l] = new int[_cddLenOfOffText[l]];
                    CommonConstants.StringToIntArray("Off", _cddOffTextChar[l]);
                }

                SetLanguageID(CommonConstants.LanguageIdList);

            }

            // Outside the factory screen the object gets the project's default tag IDs: the bit
            // default for the indirect address tag and the register default for both animation
            // tags.
            if (CommonConstants.blIsFactoryScreen == false)
            {
                ShapeIdirectAddressTagID = CommonConstants.DefaultBitTagId;
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
            }
        }

        /// <summary>
        /// Sets only geometry, identity and name. The text arrays, the size bytes and the language
        /// tables stay unset, so Read or ReadXML must fill them before Draw or Write use OnText.
        /// </summary>
        public CoilDisplayData(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = _shapeEV3Shape._ZLevel = Convert.ToByte(1);
            _shapeEV3Shape._ObjectType = Convert.ToByte(0x04);
            _shapeID = DrawingObjects.DISPLAYDATACOIL;
            ShapeName = CommonConstants.StrDisplayDataCoil;
            _cddObjectCount = ++_cddObjectID;
        }

        /// <summary>
        /// Builds a copy of pCoilDisplayData: geometry, colours, alignment, font, border, texts,
        /// tag IDs, animation, array index tag and the transparency flag.
        /// </summary>
        public CoilDisplayData(CoilDisplayData pCoilDisplayData)
        {
            _cddShapeID = pCoilDisplayData.ShapeID;
            ShapeName = CommonConstants.StrDisplayDataCoil;
            _shapeID = pCoilDisplayData._shapeID;
            _shapeTL = pCoilDisplayData.ShapeTL;
            _shapeBR = pCoilDisplayData.ShapeBR;
            _shapeEV3Shape._ObjectType = Convert.ToByte(0x02);
            _shapeEV3Shape._BGColor = pCoilDisplayData._shapeEV3Shape._BGColor;
            _shapeEV3Shape._FGColor = pCoilDisplayData._shapeEV3Shape._FGColor;


            _shapeFgTrueCol = pCoilDisplayData._shapeFgTrueCol;
            _shapeBgTrueCol = pCoilDisplayData._shapeBgTrueCol;
            _cddTextAlignment = pCoilDisplayData._cddTextAlignment;


            _shapeEV3Shape._Thickness = pCoilDisplayData._shapeEV3Shape._Thickness;
            _cddMappedFont = pCoilDisplayData.MappedFont;

            _shapeEV3Shape._Border = pCoilDisplayData._shapeEV3Shape._Border;
            _cddSizeOfOnText = pCoilDisplayData.SizeOfOnText;
            _cddSizeOfOffText = pCoilDisplayData.SizeOfOffText;

            // The text arrays are sized from the source's size bytes. If the source's OnText or
            // OffText is longer than SizeOfOnText or SizeOfOffText, the CopyTo calls further down
            // throw ArgumentException.
            _cddOnText = new byte[_cddSizeOfOnText];
            _cddOffText = new byte[_cddSizeOfOffText];

            // Builds the default nine-slot language table first. The second QT block below then
            // takes over the source's slots.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _cddIndexSimLang = 0;
                _cddNoOfLang = 9;

                _cddLenOfOnText = new byte[9];
                _cddLenOfOnText[_cddIndexSimLang] = 2;

                _cddLenOfOffText = new byte[9];
                _cddLenOfOffText[_cddIndexSimLang] = 3;

                _cddOnTextChar = new int[9][];
                _cddOffTextChar = new int[9][];

                for (int l = 0; l < 9; l++)
                {

                    _cddLenOfOnText[l] = 2;
                    _cddOnTextChar[l] = new int[_cddLenOfOnText[l]];
                    CommonConstants.StringToIntArray("On", _cddOnTextChar[l]);

                    _cddLenOfOffText[l] = 3;
                    _cddOffTextChar[l] = new int[_cddLenOfOffText[l]];
                    CommonConstants.StringToIntArray("Off", _cddOffTextChar[l]);
                }

                SetLanguageID(CommonConstants.LanguageIdList);
            }


            // Copies the bytes, so the new object owns its own on and off text arrays.
            pCoilDisplayData.OnText.CopyTo(_cddOnText, 0);
            pCoilDisplayData.OffText.CopyTo(_cddOffText, 0);

            _cddObjectCount = ++_cddObjectID;
            // Assigning the source's whole EV3 record here takes over the EV3 fields set earlier
            // in this constructor, _ObjectType included.
            _shapeEV3Shape = pCoilDisplayData.ev3ScreenObject;
            ShapeIndirectAddressTag = pCoilDisplayData.ShapeIndirectAddressTag;


            ShapeDirectAddressTag = pCoilDisplayData.ShapeDirectAddressTag;
            ShapeDirectAddressTagID = pCoilDisplayData.ShapeDirectAddressTagID;
            ShapeIdirectAddressTagID = pCoilDisplayData.ShapeIdirectAddressTagID;

            // When pasting from another application instance, the indirect tag ID is mapped
            // through GetTagID. The one mapped ID is then stored as both the indirect and the
            // direct tag.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int lidirtag = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = lidirtag;
                ShapeDirectAddressTagID = lidirtag;
            }

            SetAnimation(pCoilDisplayData);

            TaskArrayIndexTagA = pCoilDisplayData.TaskArrayIndexTagA;

            // Takes over the source's language table. Array.CopyTo on a jagged array copies row
            // references, so after this block both objects share the per-slot int arrays. The
            // length arrays receive copied bytes. _cddIndexSimLang and _cddNoOfLang are taken from
            // the source before lengths are looked up at IndexSimLang.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _cddOnTextChar[_cddIndexSimLang] = new int[_cddLenOfOnText[_cddIndexSimLang]];
                pCoilDisplayData.OnTextChar.CopyTo(OnTextChar, 0);


                _cddOffTextChar[_cddIndexSimLang] = new int[_cddLenOfOffText[_cddIndexSimLang]];
                pCoilDisplayData.OffTextChar.CopyTo(OffTextChar, 0);

                _cddIndexSimLang = pCoilDisplayData.IndexSimLang;
                _cddNoOfLang = pCoilDisplayData.NoOfLanguage;
                _cddLenOfOnText[IndexSimLang] = Convert.ToByte(pCoilDisplayData.OnTextChar[IndexSimLang].Length);

                _cddLenOfOffText[IndexSimLang] = Convert.ToByte(pCoilDisplayData.OffTextChar[IndexSimLang].Length);

                pCoilDisplayData.LenOfOnText.CopyTo(LenOfOnText, 0);

                _cddOnTextChar[_cddIndexSimLang] = new int[_cddLenOfOnText[_cddIndexSimLang]];
                pCoilDisplayData.OnTextChar.CopyTo(OnTextChar, 0);

                pCoilDisplayData.LenOfOffText.CopyTo(LenOfOffText, 0);

                _cddOffTextChar[_cddIndexSimLang] = new int[_cddLenOfOffText[_cddIndexSimLang]];
                pCoilDisplayData.OffTextChar.CopyTo(OffTextChar, 0);

            }
            _cddTransparency = pCoilDisplayData._cddTransparency;

        }

        #endregion

        #region Overidden Methods

        /// <summary>
        /// Re-keys the nine language slots to the order of CommonConstants.LanguageIdList when
        /// IslanguageChanged reports a change, and returns true only in that case. An old slot
        /// whose ID is in the list moves to that ID's list position. Slots whose ID is not listed
        /// are dropped. Positions left unfilled get zeroed arrays of length 2 and 3. Example: old
        /// IDs [5, 7, ...] with list [7, 5] put old slot 1 into slot 0 and old slot 0 into slot 1.
        /// </summary>
        public override bool SetlangaugeText()
        {
            bool retVal = false;

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                if (IslanguageChanged(_rectangleLangID))
                {
                    int finalIndex = -1;
                    int oldIndex = -1;
                    bool exists = false;
                    // The scratch tables start blank in all nine slots: zero IDs and zero-filled
                    // arrays of length 2 for the on text and 3 for the off text.
                    int[] tempLangID = new int[9];

                    int[][] tempOnTextChar = new int[9][];
                    byte[] tempLenOfOnText = new byte[9];
                    int[][] tempOffTextChar = new int[9][];
                    byte[] tempLenOfOffText = new byte[9];

                    for (int arr = 0; arr < 9; arr++)
                    {
                        tempLenOfOnText[arr] = 2;
                        tempOnTextChar[arr] = new int[tempLenOfOnText[arr]];

                        tempLenOfOffText[arr] = 3;
                        tempOffTextChar[arr] = new int[tempLenOfOffText[arr]];

                        tempLangID[arr] = 0;


                    }




                    // tempLangID takes the list's IDs in order. It has nine slots, so a list of
                    // more than nine entries throws IndexOutOfRangeException here.
                    for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                    {
                        tempLangID[j] = CommonConstants.LanguageIdList[j].LanguageId;
                    }


                    for (int a = 0; a < 9; a++)
                    {
                        for (int d = 0; d < CommonConstants.LanguageIdList.Count; d++)
                        {
                            if (_rectangleLangID[a] == CommonConstants.LanguageIdList[d].LanguageId)
                            {
                                oldIndex = a;
                                finalIndex = d;
                                exists = true;
                                break;
                            }
                            else
                            {
                                exists = false;
                            }
                        }
                        if (exists == true)
                        {
                            tempLangID[finalIndex] = _rectangleLangID[oldIndex];
                            tempLenOfOnText[finalIndex] = LenOfOnText[oldIndex];
                            tempOnTextChar[finalIndex] = OnTextChar[oldIndex];
                            tempLenOfOffText[finalIndex] = LenOfOffText[oldIndex];
                            tempOffTextChar[finalIndex] = OffTextChar[oldIndex];
                        }
                    }
                    // The scratch rows are copied into the existing outer arrays, so those arrays
                    // are not replaced. The row arrays themselves move by reference.
                    tempOnTextChar.CopyTo(OnTextChar, 0);
                    tempLenOfOnText.CopyTo(LenOfOnText, 0);
                    tempOffTextChar.CopyTo(OffTextChar, 0);
                    tempLenOfOffText.CopyTo(LenOfOffText, 0);

                    tempLangID.CopyTo(_rectangleLangID, 0);


                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// On text-based products ShapeFont is set to PrizmFont.TENxFOURTEEN on every call, before
        /// the shared drawing path runs.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);

            DrawForOtherDatatype(pG);
        }

        /// <summary>
        /// Sizes the shape from its text, picks the colours, draws through DrawCoilText or the
        /// bitmap-font path, and then writes the border-inset corners into the EV3 record.
        /// refreshData and get32BitPixelDataTT call it on an off-screen bitmap, so there only its
        /// updates to _shapeBR and the EV3 corners last.
        /// </summary>
        private void DrawForOtherDatatype(Graphics pG)
        {
            StringFormat format = new StringFormat();
            int diffBdr = 0;

            // First estimate of the box: one pixel per text byte across and the object font size
            // down. It grows by 2 or 4 when a border is set and the thickness is above 3. Any
            // drawing branch below that runs sets _shapeBR again.
            _shapeBR.X = _shapeTL.X + OnText.Length;
            _shapeBR.Y = _shapeTL.Y + (int)_cddObjectFontSize;

            if (ShapeBorder == 1 && _shapeEV3Shape._Thickness > 3)
            {
                _shapeBR.X += 2;
                _shapeBR.Y += 2;
            }
            else if (ShapeBorder == 2 && _shapeEV3Shape._Thickness > 3)
            {
                _shapeBR.X += 4;
                _shapeBR.Y += 4;
            }

            // QT products use the stored ARGB true colours. Other products look the palette index
            // up in ColorArray, whose columns 0 to 2 supply red, green and blue.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
                // Only the alpha changes. For example, white with a key of 128 becomes ARGB (128,
                // 255, 255, 255).
                if (Transparency)
                    bkColorValue = Color.FromArgb(_Transparency_Key, bkColorValue.R, bkColorValue.G, bkColorValue.B);
            }
            else
            {
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0],
                          CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1],
                          CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 0],
                                 CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 1],
                                 CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 2]);
                if (Transparency)
                    bkColorValue = Color.FromArgb(_Transparency_Key, bkColorValue.R, bkColorValue.G, bkColorValue.B);
            }

            int lCoilDisplayFontSize = 0;
            // _cddstring gets one 'X' per byte of the longer text, and equal lengths use the off
            // text. "On" and "Off" give "XXX".
            if (OnText.Length > OffText.Length)
                _cddstring = new string('X', OnText.Length);
            else
                _cddstring = new string('X', OffText.Length);

            // The QT path needs a positive rounded MappedFont size. It measures the texts of
            // language slot 0 and applies the object's alignment.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                string lFontName = _cddMappedFont.Name;
                lCoilDisplayFontSize = Convert.ToInt32(_cddMappedFont.Size);
                FontStyle lFontStyle = _cddMappedFont.Style;

                if (lCoilDisplayFontSize > 0)
                {
                    string lOnText = CommonConstants.IntArrayToString(OnTextChar[0]);
                    string lOffText = CommonConstants.IntArrayToString(OffTextChar[0]);

                    DrawCoilText(pG, format, lOnText, lOffText, lFontName, lCoilDisplayFontSize, lFontStyle, true);
                }
            }
            else
            {
                // Other products map EV3 thickness 4 to 13 to a point size; for example, 7 gives
                // 22. Any other thickness leaves 0, which selects the bitmap-font renderer; after
                // it runs, the character width and height are set to 0.
                switch (ev3ScreenObject._Thickness)
                {
                    case 4:
                        lCoilDisplayFontSize = 12;
                        break;
                    case 5:
                        lCoilDisplayFontSize = 14;
                        break;
                    case 6:
                        lCoilDisplayFontSize = 18;
                        break;
                    case 7:
                        lCoilDisplayFontSize = 22;
                        break;
                    case 8:
                        lCoilDisplayFontSize = 30;
                        break;
                    case 9:
                        lCoilDisplayFontSize = 42;
                        break;
                    case 10:
                        lCoilDisplayFontSize = 50;
                        break;
                    case 11:
                        lCoilDisplayFontSize = 62;
                        break;
                    case 12:
                        lCoilDisplayFontSize = 72;
                        break;
                    case 13:
                        lCoilDisplayFontSize = 90;
                        break;
                }

                if (lCoilDisplayFontSize > 0)
                {
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    string lOnText = encoding.GetString(OnText);
                    string lOffText = encoding.GetString(OffText);

                    DrawCoilText(pG, format, lOnText, lOffText, CommonConstants.strFontName, lCoilDisplayFontSize, FontStyle.Regular, false);
                }
                else
                {
                    DisplayPrizmFontText(ev3ScreenObject._Thickness, ev3ScreenObject._Border, textColorValue, bkColorValue, pG);
                    HeightOfChar = 0;
                    WidthOfChar = 0;
                }
            }

            // diffBdr insets the EV3 corners from the shape corners by the border width: 2 for a
            // single border and 4 for a double one. _shapetempborderdiff keeps the same amount.
            // Example: TL (10, 20) and BR (60, 40) with a single border give EV3 corners (12, 22)
            // and (58, 38).
            if (ShapeBorder == 1)
            {
                diffBdr = 2;
                _shapetempborderdiff = 2;
            }
            else if (ShapeBorder == 2)
            {
                diffBdr = 4;
                _shapetempborderdiff = 4;
            }
            else
            {
                diffBdr = 0;
                _shapetempborderdiff = 0;
            }

            // Convert.ToInt16 throws OverflowException for any coordinate outside the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + diffBdr);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + diffBdr);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - diffBdr);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - diffBdr);
        }

        /// <summary>
        /// Measures both texts with a font of 1 + pFontSize scaled by PageScale, sizes the box to
        /// the wider one, fills the background inside the border, then draws _cddstring with a
        /// smaller font and outlines the border. Example: TL (10, 10), wider text 40 by 20, single
        /// border: BR becomes (50, 32), then (52, 34), and the fill starts at (12, 12) with size 38
        /// by 20.
        /// </summary>
        private void DrawCoilText(Graphics pG, StringFormat pFormat, string pOnText, string pOffText, string pFontName, int pFontSize, FontStyle pFontStyle, bool pApplyAlignment)
        {
            Font lFont = new Font(pFontName, 1f + pFontSize * pG.PageScale, pFontStyle);

            SizeF lOnSize = pG.MeasureString(pOnText, lFont);
            SizeF lOffSize = pG.MeasureString(pOffText, lFont);
            // A tie in measured width picks the off text.
            string lText = lOnSize.Width > lOffSize.Width ? pOnText : pOffText;

            int lBorderDiff = 0;
            if (ShapeBorder == 1)
                lBorderDiff = 2;
            if (ShapeBorder == 2)
                lBorderDiff = 4;

            SizeF lTextSize = pG.MeasureString(lText, lFont);
            _shapeBR.X = Convert.ToInt32(_shapeTL.X + lTextSize.Width);
            _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + lTextSize.Height + lBorderDiff);

            if (ShapeBorder == 1)
            {
                _shapeBR.X += 2;
                _shapeBR.Y += 2;
            }
            else if (ShapeBorder == 2)
            {
                _shapeBR.X += 4;
                _shapeBR.Y += 4;
            }

            SolidBrush lBgBrush = new SolidBrush(bkColorValue);
            pG.FillRectangle(lBgBrush, _shapeTL.X + lBorderDiff, _shapeTL.Y + lBorderDiff,
                _shapeBR.X - _shapeTL.X - lBorderDiff * 2, _shapeBR.Y - _shapeTL.Y - lBorderDiff * 2);

            // The drawing font is the requested size minus a third of it, using integer division,
            // then scaled by PageScale. For example, 22 becomes 22 - 7 = 15.
            lFont = new Font(pFontName, (pFontSize - Convert.ToInt32(pFontSize / 3)) * pG.PageScale, pFontStyle);

            pFormat.LineAlignment = StringAlignment.Center;
            pFormat.Alignment = StringAlignment.Center;
            pFormat.FormatFlags = StringFormatFlags.NoWrap;

            // TextAlignment applies only when the caller passes true, which happens on the QT
            // path. A value matching none of the three options keeps the text centred.
            if (pApplyAlignment)
            {
                if (_cddTextAlignment == Convert.ToByte(ClassList.TextAlignment.Left))
                    pFormat.Alignment = StringAlignment.Near;
                else if (_cddTextAlignment == Convert.ToByte(ClassList.TextAlignment.Right))
                    pFormat.Alignment = StringAlignment.Far;
                else if (_cddTextAlignment == Convert.ToByte(ClassList.TextAlignment.Center))
                    pFormat.Alignment = StringAlignment.Center;
            }

            // The text rectangle moves down by twice ShapeBorder (0, 2 or 4 px) and is shortened
            // by the same amount.
            RectangleF lTextRect = new RectangleF(_shapeTL.X, _shapeTL.Y + ShapeBorder * 2,
                _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y - ShapeBorder * 2);
            pG.DrawString(_cddstring, lFont, new SolidBrush(textColorValue), lTextRect, pFormat);

            if (ShapeBorder == 1)
                pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
            // A double border is two outlines, the inner one 2 px in from the outer on every side.
            if (ShapeBorder == 2)
            {
                pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                pG.DrawRectangle(Pens.Black, _shapeTL.X + 2, _shapeTL.Y + 2, _shapeBR.X - _shapeTL.X - 4, _shapeBR.Y - _shapeTL.Y - 4);
            }
        }

        /// <summary>
        /// Paints the symbols entry chosen by charIndex in black on a white box, then writes the
        /// EV3 corners. refreshData or get32BitPixelDataTT must fill symbols first; otherwise
        /// indexing a null table throws NullReferenceException.
        /// </summary>
        public void DrawChar(Graphics pG)
        {
            StringFormat format = new StringFormat();
            int lLinesCntr = 0;
            string lsCoilONOFFText = string.Empty;

            int lCoilDisplayFontSize = 0;

            // Same thickness-to-size table as DrawForOtherDatatype. _cddFontSize keeps the result
            // for the horizontal offset below.
            switch (ev3ScreenObject._Thickness)
            {
                case 4:
                    lCoilDisplayFontSize = 12;
                    break;
                case 5:
                    lCoilDisplayFontSize = 14;
                    break;
                case 6:
                    lCoilDisplayFontSize = 18;
                    break;
                case 7:
                    lCoilDisplayFontSize = 22;
                    break;
                case 8:
                    lCoilDisplayFontSize = 30;
                    break;
                case 9:
                    lCoilDisplayFontSize = 42;
                    break;
                case 10:
                    lCoilDisplayFontSize = 50;
                    break;
                case 11:
                    lCoilDisplayFontSize = 62;
                    break;
                case 12:
                    lCoilDisplayFontSize = 72;
                    break;
                case 13:
                    lCoilDisplayFontSize = 90;
                    break;
                default:
                    lCoilDisplayFontSize = 0;
                    break;
            }

            _cddFontSize = lCoilDisplayFontSize;

            Font lstrNewFont = new Font(CommonConstants.strFontName, (float)lCoilDisplayFontSize, FontStyle.Regular);
            string lText = ".";
            if (OnText.Length > OffText.Length)
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                lText = encoding.GetString(OnText);
            }
            else
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                lText = encoding.GetString(OffText);
            }

            // Works on a copy of the corners with X and Y swapped into order, so the white fill
            // gets a non-negative width and height even when the stored corners are reversed.
            Point fdrawStart = _shapeTL;
            Point fdrawEnd = _shapeBR;

            int temp;

            if (fdrawStart.X > fdrawEnd.X)
            {
                temp = fdrawStart.X;
                fdrawStart.X = fdrawEnd.X;
                fdrawEnd.X = temp;
            }
            if (fdrawStart.Y > fdrawEnd.Y)
            {
                temp = fdrawStart.Y;
                fdrawStart.Y = fdrawEnd.Y;
                fdrawEnd.Y = temp;
            }

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
            }
            else
            {
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0],
                          CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1],
                          CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 0],
                                 CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 1],
                                 CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 2]);
            }

            // The white fill is 4 px wider and 1 px taller than the ordered box.
            pG.FillRectangle(Brushes.White, fdrawStart.X, fdrawStart.Y, fdrawEnd.X - fdrawStart.X + 4, fdrawEnd.Y - fdrawStart.Y + 1);

            //Sets the Desired String Format
            pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            if (charIndex > 16)
                charIndex = 0;

            int multiBdrWidth = 2;
            if (ShapeBorder == 2)
            {
                multiBdrWidth = 4;
            }

            // For sizes 12 and 14 the text rectangle moves left by the border width: 2, or 4 with
            // a double border. Larger sizes move left by a tenth of the size plus 2; size 30 gives
            // 5 px. Both cases move the rectangle up 2 px.
            if (lCoilDisplayFontSize == 12 || lCoilDisplayFontSize == 14) //for first 2 fonts
                pG.DrawString(symbols[charIndex], lstrNewFont, Brushes.Black,
                    new RectangleF(_shapeTL.X - multiBdrWidth, _shapeTL.Y - 2, fdrawEnd.X - fdrawStart.X, fdrawEnd.Y - fdrawStart.Y), format);
            else
                pG.DrawString(symbols[charIndex], lstrNewFont, Brushes.Black,
                    new RectangleF(_shapeTL.X - _cddFontSize / 10 - 2, _shapeTL.Y - 2, fdrawEnd.X - fdrawStart.X, fdrawEnd.Y - fdrawStart.Y), format);



            int diffBdr = 0;

            if (ShapeBorder == 1)
            {
                diffBdr = 2;
            }
            else if (ShapeBorder == 2)
            {
                diffBdr = 4;
            }
            else
                diffBdr = 0;

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + diffBdr);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + diffBdr);
            // At thickness 3 or less the bottom-right corner is inset like the top-left. At larger
            // thicknesses it is pushed outward by the same border amount instead.
            if (_shapeEV3Shape._Thickness <= 3)
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - diffBdr);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - diffBdr);
            }
            else
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + diffBdr);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + diffBdr);
            }
        }

        /// <summary>
        /// Renders _cddstring with the bitmap fonts held in CommonConstants.FontDataBuff. It draws
        /// any border first and moves the shape corners to the rendered box. font 0 to 3 picks the
        /// cell size. Here height is the horizontal step per character and width is the vertical
        /// size of a line. Any other font value keeps 12 and 16.
        /// </summary>
        public void DisplayPrizmFontText(int font, int border, Color FG, Color BG, Graphics pG)
        {
            int k = 0;
            int r = 0;
            int C = 0;
            int R = 0;
            int Ch = 0;
            int Addr = 0;

            int height = 12;
            int width = 16;

            int diffBdr = 0;
            if (OnText.Length > OffText.Length)
                _cddstring = new string('X', OnText.Length);
            else
                _cddstring = new string('X', OffText.Length);

            switch (font)
            {
                //FONT_5X7
                case 0:
                    height = 6;
                    width = 8;

                    break;
                //FONT_12X16
                case 1:
                    height = 12;
                    width = 16;

                    break;
                //FONT_24X32
                case 2:
                    height = 24;
                    width = 32;

                    break;
                //FONT_FOURTEEN_SEG
                case 3:
                    height = 8;
                    width = 16;

                    break;
            }


            Point start, end;
            start = new Point();
            end = new Point();
            Pen pen = new Pen(Color.Black, 1);


            diffBdr = 0;
            if (border == 1) diffBdr = 2;
            if (border == 2) diffBdr = 4;


            // Box for the glyphs, inset by the border: one cell per character across and one cell
            // down. Font 0 with "XXX" gives 18 by 8.
            Rectangle r1 = new Rectangle(_shapeTL.X + diffBdr, _shapeTL.Y + diffBdr, Convert.ToInt32(height * _cddstring.Length), width);
            Rectangle r2, r4;
            // With a single border the outline is the text box plus 4 in each direction, drawn
            // from the original top-left. The shape corners become that outline, and the glyphs
            // start 2 px in.
            if (border == 1)
            {
                start = _shapeTL;
                end = _shapeBR;
                start.X += 2;
                start.Y += 2;
                end.X -= 2;
                end.Y -= 2;
                r2 = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(height * _cddstring.Length) + 4, width + 4);
                pG.DrawRectangle(pen, r2);
                _shapeTL.X = r2.Left;
                _shapeTL.Y = r2.Top;
                _shapeBR.X = r2.Right;
                _shapeBR.Y = r2.Bottom;


            }
            else if (border == 2)
            {
                // A double border draws an outer outline 8 px larger than the text box and an
                // inner one 4 px larger, offset by 2. The glyphs start 4 px in.
                start = _shapeTL;
                end = _shapeBR;
                start.X += 2;
                start.Y += 2;
                end.X -= 2;
                end.Y -= 2;


                r2 = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(height * _cddstring.Length) + 8, width + 8);
                pG.DrawRectangle(pen, r2);

                _shapeTL.X = r2.Left;
                _shapeTL.Y = r2.Top;
                _shapeBR.X = r2.Right;
                _shapeBR.Y = r2.Bottom;

                start.X += 2;
                start.Y += 2;
                end.X -= 2;
                end.Y -= 2;

                r4 = new Rectangle(_shapeTL.X + 2, _shapeTL.Y + 2, Convert.ToInt32(height * _cddstring.Length) + 4, width + 4);
                pG.DrawRectangle(pen, r4);
            }
            else
            {
                // Without a border the shape corners become the text box itself, and drawing
                // starts at the top-left.
                start = _shapeTL;
                end = _shapeBR;
                r1 = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(height * _cddstring.Length), width);
                _shapeTL.X = r1.Left;
                _shapeTL.Y = r1.Top;
                _shapeBR.X = r1.Right;
                _shapeBR.Y = r1.Bottom;

            }


            // Because r1 is built as above, the count across equals the character count and the
            // count down equals 1, so every character lands on one line.
            int noOfRowsToPrint = r1.Width / height;
            int noOfColsToPrint = r1.Height / width;

            Rectangle myrect;
            myrect = new Rectangle();
            myrect.X = r1.X;
            myrect.Y = r1.Y;
            myrect.Width = r1.Width;
            myrect.Height = r1.Height;
            // The background fill covers only the text box, not the gap between the text and the
            // border.
            SolidBrush sb = new SolidBrush(BG);
            pG.FillRectangle(sb, myrect);

            int ch = 0;
            for (int i = 0; i < noOfColsToPrint; i++)
            {
                for (int j = 0; j < noOfRowsToPrint; j++)
                {
                    // Code 177 is drawn with glyph 158. Positions past the end of the string use
                    // code 32, a space. Both loops stop once every character is drawn.
                    if (r < _cddstring.Length)
                    {
                        if (_cddstring[r] == 177)
                            ch = 158;
                        else
                            ch = _cddstring[r];
                    }
                    else
                        ch = 32;


                    // Each font's glyphs start at their own base in FontDataBuff and step by a
                    // stride equal to what displayPrizmchar reads per glyph. Font 1 reads 12
                    // columns of 2 bytes, which is 24, so 'X' (88) starts at 1536 + 24 * 88 =
                    // 3648. A font outside 0 to 3 keeps the previous Addr, which starts at 0.
                    switch (font)
                    {
                        //FONT_5X7
                        case 0:
                            Addr = 6 * ch;
                            break;
                        //FONT_12X16
                        case 1:
                            Addr = 1536 + (24 * ch);
                            break;
                        //FONT_24X32
                        case 2:
                            Addr = 7680 + (96 * ch);
                            break;
                        //FONT_14
                        case 3:
                            Addr = 32256 + (16 * ch);
                            break;
                    }

                    // The cell's height goes in as charWidth and its width as charHeight.
                    displayPrizmchar(start.X + (j * height), start.Y + (i * width), height, width, FG, BG, Addr, pG);


                    r++;
                    if (r >= _cddstring.Length)
                    {
                        break;
                    }

                }
                if (r >= _cddstring.Length)
                {

                    break;
                }
            }
        }

        /// <summary>
        /// Draws one glyph. For each of the charWidth columns it reads charHeight/8 bytes from
        /// FontDataBuff starting at startIndex, each byte covering 8 rows of that column.
        /// Foreground pixels are set in a temporary 32-bit bitmap, which starts fully transparent,
        /// and that bitmap is drawn at (startX, startY).
        /// </summary>
        public void displayPrizmchar(int startX, int startY, int charWidth, int charHeight, Color FG, Color BG, int startIndex, Graphics g)
        {
            int Y = 0;
            int X = 0;
            byte[,] displayArr = new byte[charHeight, charWidth];

            for (X = 0; X < charWidth; X++)
            {
                for (Y = 0; Y < charHeight; Y++)
                {
                    displayArr[Y, X] = 0;
                }
            }





            int MaxX = charWidth;
            // Font 0 gives 8 rows, so each of its 6 columns takes 1 byte, which matches its stride
            // of 6. Font 2 gives 32 rows, so 4 bytes for each of 24 columns, which is 96.
            int MaxY = charHeight / 8;
            int arrindex = 0;
            for (X = 0; X < MaxX; X++)
            {
                for (Y = 0; Y < MaxY; Y++)
                {
                    string display = "";
                    ushort bm = 0;
                    bm = CommonConstants.FontDataBuff[startIndex + arrindex];
                    display = CommonConstants.FormatedDecimalToBinary(bm);
                    arrindex++;
                    int length = display.Length;
                    // Each character of the string from FormatedDecimalToBinary is stored as its
                    // char code. Character i goes to row 7 - i of the band, so character 0 lands
                    // on the band's bottom row. Only stored codes of 0x31, the character '1', are
                    // painted below.
                    for (int i = 0; i < 8; i++)
                        displayArr[7 - i + (Y * 8), X] = (byte)display[i];

                }
            }


            Bitmap temp = new Bitmap(charWidth, charHeight);
            for (X = 0; X < charWidth; X++)
            {
                for (Y = 0; Y < charHeight; Y++)
                {
                    if (displayArr[Y, X] == 0x31)
                    {
                        temp.SetPixel(X, Y, FG);
                    }
                }
            }

            Rectangle rect = new Rectangle(startX, startY, charWidth, charHeight);
            g.DrawImage(temp, rect);
        }

        /// <summary>
        /// Looks fontIndex up in Font.xml, which is read from the current directory on every call.
        /// On a match in column 0 it stores the index and the column 1 face name in
        /// CommonConstants.fontIndex and strFontName. With no match those globals keep their
        /// earlier values. A non-numeric column 0 makes Convert.ToByte throw FormatException.
        /// </summary>
        public void SetFontType(byte fontIndex)
        {



            DataSet fontDataSet = new DataSet();
            fontDataSet.ReadXml("Font.xml");
            System.Data.DataTable FontDataTable = fontDataSet.Tables[0];
            foreach (DataRow fontdatarow in FontDataTable.Rows)
            {
                if (fontIndex == Convert.ToByte(fontdatarow.ItemArray[0].ToString()))
                {
                    CommonConstants.fontIndex = fontIndex;
                    CommonConstants.strFontName = fontdatarow.ItemArray[1].ToString();
                    break;
                }
            }
        }


        /// <summary>
        /// Reads the object body in the order Write emits it: animation, array index tag, indirect
        /// address tag bytes, on size and bytes, off size and bytes, an optional pad byte. For read
        /// versions above 63 these are followed by character width and height, three 4-byte fields
        /// that are skipped, thickness and font index.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            float fSize = 0;
            int iStyle = 0;
            int lstyle = 0;

            ReadAnimation(pFileStream);
            ReadArrayIndexDataTagA(pFileStream);


            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // A length byte of 0 gives an empty text. At end of stream ReadByte returns -1, which
            // Convert.ToByte rejects with OverflowException.
            _cddSizeOfOnText = Convert.ToByte(pFileStream.ReadByte());

            _cddOnText = new byte[_cddSizeOfOnText];

            pFileStream.Read(_cddOnText, 0, _cddOnText.Length);

            _cddSizeOfOffText = Convert.ToByte(pFileStream.ReadByte());

            _cddOffText = new byte[_cddSizeOfOffText];

            pFileStream.Read(_cddOffText, 0, _cddOffText.Length);

            // Keeps the texts plus their two length bytes at an even byte count. "On" and "Off"
            // give 2 + 2 + 3 = 7, which is odd, so one pad byte follows.
            int pos = 2 + SizeOfOnText + SizeOfOffText;
            if (pos % 2 != 0)
                pFileStream.ReadByte();

            if (ShapeBorder == 1)
            {
                _shapetempborderdiff = 2;
            }
            else if (ShapeBorder == 2)
            {
                _shapetempborderdiff = 4;
            }
            else
                _shapetempborderdiff = 0;
            // Rebuilds the shape corners by growing the stored EV3 corners by the border width,
            // which undoes the inset from DrawForOtherDatatype. EV3 (12, 22)-(58, 38) with a
            // single border gives (10, 20)-(60, 40).
            _shapeTL.X = Convert.ToInt16(_shapeEV3Shape._TopLeftX - _shapetempborderdiff);
            _shapeTL.Y = Convert.ToInt16(_shapeEV3Shape._TopLeftY - _shapetempborderdiff);
            _shapeBR.X = Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
            _shapeBR.Y = Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);

            byte[] temp4byteArray = new byte[4];
            byte[] temp2byteArray = new byte[2];

            // For read version 63 or lower the body ends after the pad byte, so width, height,
            // thickness and the font index keep their current values.
            if (CommonConstants.ProjectReadVersion > 63)
            {
                pFileStream.Read(temp2byteArray, 0, temp2byteArray.Length);
                WidthOfChar = CommonConstants.MAKEUWORD(temp2byteArray[0], temp2byteArray[1]);
                pFileStream.Read(temp2byteArray, 0, temp2byteArray.Length);
                HeightOfChar = CommonConstants.MAKEUWORD(temp2byteArray[0], temp2byteArray[1]);


                // These match the three zero fields that Write emits and records when the
                // thickness is above 3. Their values are not used when reading.
                pFileStream.Read(temp4byteArray, 0, temp4byteArray.Length);
                pFileStream.Read(temp4byteArray, 0, temp4byteArray.Length);
                pFileStream.Read(temp4byteArray, 0, temp4byteArray.Length);

                // Thickness and font index take one byte each. SetFontType then sets the global
                // font name for this index.
                _shapeEV3Shape._Thickness = Convert.ToByte(pFileStream.ReadByte() & 0xFF);
                _cddFontIndex = Convert.ToByte(pFileStream.ReadByte());
                SetFontType(_cddFontIndex);


            }


        }

        /// <summary>
        /// Fills symbols with digits and marks, then redraws the object into a temporary off-screen
        /// bitmap. The redraw lets DrawForOtherDatatype recompute _shapeBR and the EV3 corners. It
        /// returns before drawing when WidthOfChar or HeightOfChar is 0.
        /// </summary>
        public unsafe void refreshData()
        {
            Color color;
            color = new Color();
            Graphics g;
            IntPtr t;
            IntPtr s;
            IntPtr hBitmap;

            //Draw into memory location
            Bitmap tmpbitmap = new Bitmap(10, 10);
            Point lDrawStart = new Point(_shapeTL.X, _shapeTL.Y);
            Point lDrawEnd = new Point(_shapeTL.X + WidthOfChar, _shapeTL.Y + HeightOfChar);
            symbols = new string[18];
            symbols[0] = "0";
            symbols[1] = "1";
            symbols[2] = "2";
            symbols[3] = "3";
            symbols[4] = "4";
            symbols[5] = "5";
            symbols[6] = "6";
            symbols[7] = "7";
            symbols[8] = "8";
            symbols[9] = "9";
            symbols[10] = "+";
            symbols[11] = "-";
            symbols[12] = "?";
            symbols[13] = "!";
            symbols[14] = ".";
            symbols[15] = " ";
            symbols[16] = "_";
            symbols[17] = "*";


            int count = 0;
            ShapeDrawFlag = false;
            _shapeHeight = HeightOfChar;
            _shapeWidth = WidthOfChar;
            if (_shapeWidth <= 0 || _shapeHeight <= 0)
                return;
            int rtX, rtY, rbX, rbY;
            rtX = _shapeTL.X;
            rtY = _shapeTL.Y;
            rbX = _shapeBR.X;
            rbY = _shapeBR.Y;

            // The bitmap is the corner span plus 2 wide and plus 1 high, so (10, 10)-(50, 30)
            // gives 42 by 21. A non-positive size makes Bitmap throw ArgumentException.
            Bitmap bitmapO = new Bitmap(1 + rbX - rtX + 1, rbY - rtY + 1);
            // A memory DC compatible with the screen holds the GDI bitmap from GetHbitmap. The
            // object it had selected before is kept in s and put back before the bitmap and the DC
            // are deleted, as GDI requires.
            t = CreateCompatibleDC(new IntPtr(0));

            hBitmap = bitmapO.GetHbitmap();
            s = SelectObject(t, hBitmap);
            g = Graphics.FromHdc(t);

            DrawForOtherDatatype(g);

            SelectObject(t, s);
            DeleteObject(hBitmap);
            DeleteDC(t);
            bitmapO = null;
        }

        /// <summary>
        /// Renders the object at the origin of an off-screen bitmap, packs each pixel into two
        /// bytes in _rectanglePixelArray, and then restores the shape's position. Before that it
        /// loads symbols with the on text, the off text, and runs of '!' and '?'; DrawChar paints
        /// whichever one charIndex selects.
        /// </summary>
        public unsafe void get32BitPixelDataTT()
        {
            Color color;
            Graphics g;
            IntPtr t;
            IntPtr s;
            IntPtr hBitmap;
            IntPtr hdc;

            if (OnText.Length > OffText.Length)
                _cddstring = new string('X', OnText.Length);
            else
                _cddstring = new string('X', OffText.Length);

            color = new Color();
            Bitmap tmpbitmap = new Bitmap(10, 10);
            Point lDrawStart = new Point(_shapeTL.X, _shapeTL.Y);
            Point lDrawEnd = new Point(_shapeBR.X, _shapeBR.Y);
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();

            symbols = new string[17];
            symbols[0] = asciiEncoding.GetString(OnText);
            symbols[1] = asciiEncoding.GetString(OffText);
            // The '!' and '?' runs are as long as the longer text, for example 3 for "On"/"Off".
            int lMaxTextLen = symbols[0].Length > symbols[1].Length ? symbols[0].Length : symbols[1].Length;
            symbols[2] = new string('!', lMaxTextLen);
            symbols[3] = new string('?', lMaxTextLen);

            int count = 0;
            ShapeDrawFlag = false;
            // The size comes from the current corners. A zero or negative width or height returns
            // before anything is drawn, leaving _rectanglePixelArray as it was.
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            if (_shapeWidth <= 0 || _shapeHeight <= 0)
                return;

            // Moving the shape to (0, 0) makes the drawing land at the bitmap origin. lDrawStart
            // and lDrawEnd keep the original corners for the restore below.
            _shapeTL = new Point(0, 0);
            _shapeBR = new Point(_shapeWidth, _shapeHeight);

            int rtX, rtY, rbX, rbY;
            rtX = _shapeTL.X;
            rtY = _shapeTL.Y;
            rbX = _shapeBR.X;
            rbY = _shapeBR.Y;

            //Draw into memory location
            Bitmap bitmapO = new Bitmap(1 + rbX - rtX + 1, rbY - rtY + 1);
            t = CreateCompatibleDC(new IntPtr(0));

            hBitmap = bitmapO.GetHbitmap();
            s = SelectObject(t, hBitmap);
            g = Graphics.FromHdc(t);

            // DrawForOtherDatatype paints the box and updates _shapeBR. DrawChar then whites out
            // the box and draws the charIndex symbol in black.
            DrawForOtherDatatype(g);
            DrawChar(g);

            // The size uses rbY before its increment and rbX after it. For a 40 by 20 shape with
            // corners (0, 0)-(40, 20) that gives 21 * 42 * 2 = 1764 bytes, and the loops then scan
            // x from 0 to 40 and y from 0 to 20.
            _rectanglePixelArray = new byte[((rbY++) - rtY + 1) * ((++rbX) - rtX + 1) * 2];

            if (rtX > rbX)
            {
                int temp = rtX;
                rtX = rbX;
                rbX = temp;
            }

            if (rtY > rbY)
            {
                int temp = rtY;
                rtY = rbY;
                rbY = temp;
            }

            color = new Color();
            // Pixels are read from the memory DC while the HDC is held. It is released before the
            // Graphics object draws again.
            hdc = g.GetHdc();
            count = 0;
            byte[] temp4byteArray = new byte[4];

            for (int y = rtY; y < rbY; y++)
            {
                for (int x = rtX; x < rbX; x++)
                {
                    int lcolour1 = Rectangular.GetPixel(hdc, x, y);

                    color = Color.FromArgb(lcolour1);
                    // Rebuilding with B and R swapped treats the low byte of the GDI value as red,
                    // which is how GDI stores colours.
                    color = Color.FromArgb(color.B, color.G, color.R);

                    if (_shapeID != DrawingObjects.BITMAP && _shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                    {
                        // Packs the top 5 bits of each channel into a 15-bit word: blue in bits
                        // 10-14, green in 5-9 and red in 0-4. White gives 0x7C00 + 0x03E0 + 0x001F
                        // = 0x7FFF, which is then stored as 0xFFFF.
                        int blue = Convert.ToInt32((color.B & 0xF8) << 7);
                        int green = Convert.ToInt32(color.G & 0xF8) << 2;
                        int red = Convert.ToInt32((color.R & 0xF8) >> 3);

                        ushort rectcolor = Convert.ToUInt16(blue + green + red);

                        if (rectcolor == 0x7FFF)
                        {
                            rectcolor = 0xFFFF;
                        }

                        // The decoding loop below reads byte 0 as the low byte and byte 1 as the
                        // high byte.
                        CommonConstants.BREAKWORD(temp4byteArray, rectcolor);

                        _rectanglePixelArray[count++] = temp4byteArray[0];
                        _rectanglePixelArray[count++] = temp4byteArray[1];
                    }
                    else
                    {
                        tmpbitmap.SetPixel(x - rtX, y - rtY, color);
                    }
                }
            }

            g.ReleaseHdc(hdc);

            // Restores the corners saved before drawing. The DrawChar call that follows recomputes
            // all four EV3 corners from them, border offset included.
            _shapeTL = new Point(lDrawStart.X, lDrawStart.Y);
            _shapeBR = new Point(lDrawEnd.X, lDrawEnd.Y);

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);

            DrawChar(g);

            // Puts the DC's original object back before deleting the GDI bitmap and the DC.
            SelectObject(t, s);
            DeleteObject(hBitmap);
            DeleteDC(t);
            g.Dispose();
            bitmapO = null;

            int x1 = 0;
            int y1 = 0;
            int tempColour = 0;

            // The check image is rbX by rbY after the increments above, in 16-bit RGB565 format;
            // the 40 by 20 example gives 41 by 21.
            Size size = new Size(rbX, rbY);

            Bitmap map = new Bitmap(size.Width, size.Height, PixelFormat.Format16bppRgb565);

            // Each pass takes two bytes, low then high, because i is also advanced inside the
            // body. x1 wraps to the next row at the image width, and the loop stops once past the
            // last row.
            for (int i = 0; i < _rectanglePixelArray.Length && i < size.Width * size.Height * 2; i++)
            {
                tempColour = _rectanglePixelArray[i++];
                tempColour += _rectanglePixelArray[i] * 256;

                if (x1 >= size.Width)
                {
                    y1 = y1 + 1;
                    x1 = 0;

                    if (y1 > size.Height)
                    {
                        y1 = 0;
                        break;
                    }
                }

                // Splits the word into three fields and scales each by 8, clamping the first at
                // 255. For 0xFFFF the first field is 62, which scales to 496 and clamps to 255;
                // the other two are 31, which scale to 248.
                int rf = Convert.ToInt32((tempColour & 0xF800) >> 10);
                int gf = Convert.ToInt32((tempColour & 0x03E0) >> 5);
                int bf = Convert.ToInt32(tempColour & 0x001F);

                rf = rf << 3 <= 0xFF ? rf << 3 : 0xFF;

                Color cc = Color.FromArgb(bf << 3, gf << 3, rf);

                if (y1 < size.Height)
                    map.SetPixel(x1++, y1, cc);
            }

            map.Dispose();
        }

        /// <summary>
        /// Writes four run-length-encoded frames of the object to pf. Frame i is drawn with
        /// charIndex i, so DrawChar paints symbols 0 to 3: the on text, the off text, then the '!'
        /// and '?' runs. The start of each frame goes into CommonConstants.BitMapAddressDataCoil.
        /// The shape corners are shrunk while encoding and restored afterwards.
        /// </summary>
        public void GetDownloadable(FileStream pf)
        {
            int iRLECnt = 0;
            byte iExRed = 0, iExGreen = 0;



            byte[] temp2byteArray = new byte[2];
            temp2byteArray[0] = 0x01;
            temp2byteArray[1] = 0x00;






            // Both TT address lists are cleared first, so the back-patch loop at the end handles
            // only entries added after this point.
            CommonConstants.BitMapAddressDataTT.Clear();
            CommonConstants.BitMapObjectAddressTT.Clear();


            charIndex = 0;
            int drawStartX = ShapeTL.X;
            int drawEndX = ShapeBR.X;
            int drawStartY = ShapeTL.Y;
            int drawEndY = ShapeBR.Y;

            int tempX = ShapeTL.X;
            int tempX1 = ShapeBR.X;
            int tempY = ShapeTL.Y;
            int tempY1 = ShapeBR.Y;

            // Shrinks _shapeBR by 4 for a single border or 8 for a double one. tempX through
            // tempY1 hold the original corners.
            if (ShapeBorder == 1)
            {
                _shapeBR.X -= 4;
                _shapeBR.Y -= 4;
            }

            if (ShapeBorder == 2)
            {
                _shapeBR.X -= 8;
                _shapeBR.Y -= 8;
            }

            for (int i = 0; i < 4; i++)
            {
                iRLECnt = 0;
                iExRed = 0;
                iExGreen = 0;

                temp2byteArray[0] = 0x01;
                temp2byteArray[1] = 0x00;
                // The frame start is recorded before the web-screen check. So on a web screen with
                // the web server enabled, the four recorded positions coincide and no frame bytes
                // are written.
                CommonConstants.BitMapAddressDataCoil.Add(Convert.ToInt32(pf.Position));

                if (CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID)
                    && CommonConstants.IsWebScreen(this.ScreenNumber)
                    && CommonConstants.bEnableWebserver)
                    continue;

                get32BitPixelDataTT();

                charIndex++;
                // Frame header: the bytes 0x01 0x00, then 0x00 0x00, then a 4-byte length first
                // written as PrizmPixelArray.Length * 4 and patched afterwards.
                pf.Write(temp2byteArray, 0, 2);

                temp2byteArray[0] = 0x00;
                pf.Write(temp2byteArray, 0, 2);

                // Without pixel data the method returns at once, after this frame's first four
                // header bytes. The corner restore after the loop does not run in that case.
                if (PrizmPixelArray == null)
                {
                    return;
                }

                temp2byteArray[0] = Convert.ToByte(PrizmPixelArray.Length * 4 & 0xFF);
                temp2byteArray[1] = Convert.ToByte((PrizmPixelArray.Length * 4 >> 8) & 0xFF);

                long ls = pf.Position;
                pf.Write(temp2byteArray, 0, 2);

                temp2byteArray[0] = Convert.ToByte((PrizmPixelArray.Length * 4) >> 16 & 0xFF);
                temp2byteArray[1] = Convert.ToByte((PrizmPixelArray.Length * 4) >> 24 & 0xFF);
                pf.Write(temp2byteArray, 0, 2);


                // Run-length encoding over 2-byte pixels, with the current pair in iExRed and
                // iExGreen and its count in iRLECnt. A matching pair extends the run unless the
                // byte index is a multiple of width + 1 or the count has reached 255. Otherwise
                // the run is written as the two pixel bytes, the count byte and a zero byte, and a
                // new run of 1 starts. At j = 0 that test fails, so each frame opens with a run of
                // count 0.
                iExRed = PrizmPixelArray[0];
                iExGreen = PrizmPixelArray[1];


                for (int j = 0; j < PrizmPixelArray.Length; j++)
                {
                    if (PrizmPixelArray[j] == iExRed)
                        if (PrizmPixelArray[j + 1] == iExGreen)
                            if (j % (_shapeBR.X - _shapeTL.X + 1) != 0 && iRLECnt < 255)
                            {
                                j++;
                                iRLECnt++;
                                continue;
                            }


                    pf.WriteByte(iExRed);
                    pf.WriteByte(iExGreen);

                    temp2byteArray[0] = Convert.ToByte(iRLECnt & 0xFF);
                    temp2byteArray[1] = 0x00;

                    pf.Write(temp2byteArray, 0, 1);
                    pf.Write(temp2byteArray, 1, 1);

                    iExRed = PrizmPixelArray[j++];
                    iExGreen = PrizmPixelArray[j];
                    iRLECnt = 1;
                }
                // The last open run is written after the loop in the same 4-byte form.
                pf.WriteByte(iExRed);
                pf.WriteByte(iExGreen);
                temp2byteArray[0] = Convert.ToByte(iRLECnt & 0xFF);
                temp2byteArray[1] = 0x00;
                pf.Write(temp2byteArray, 0, 2);
                long lt = pf.Position;

                // Seeks back to patch the low length word with the number of bytes written after
                // the 4-byte length field, then returns to the end of the frame. The high word
                // keeps the value from Length * 4.
                pf.Seek(ls, SeekOrigin.Begin);

                temp2byteArray[0] = Convert.ToByte((lt - ls - 4) & 0xFF);
                temp2byteArray[1] = Convert.ToByte(((lt - ls - 4) >> 8) & 0xFF);
                pf.Write(temp2byteArray, 0, 2);

                pf.Seek(lt, SeekOrigin.Begin);

                Shape._shapeObjectPictureBytes += Convert.ToInt32(temp2byteArray[0]);
                Shape._shapeObjectPictureBytes += Convert.ToInt32(temp2byteArray[1]);
            }


            // Restores the unshrunk corners saved before the loop.
            _shapeTL.X = tempX;
            _shapeBR.X = tempX1;
            _shapeTL.Y = tempY;
            _shapeBR.Y = tempY1;
            int offset = Convert.ToInt32(pf.Position);


            // Writes each TT data entry as 4 serialized bytes at the object address stored at the
            // same index, stopping at the shorter list. It then leaves the stream at its end.
            for (int i = 0; i < CommonConstants.BitMapObjectAddressTT.Count && i < CommonConstants.BitMapAddressDataTT.Count; i++)
            {
                pf.Seek(Convert.ToInt64(CommonConstants.BitMapObjectAddressTT[i]), SeekOrigin.Begin);
                pf.Write(CommonConstants.RawSerialize(CommonConstants.BitMapAddressDataTT[i]), 0, 4);

            }
            pf.Seek(pf.Length, SeekOrigin.Begin);

        }

        /// <summary>
        /// Writes the body in the layout Read expects. When the thickness is above 3 it records, in
        /// CommonConstants.BitMapObjectAddressCoil, where each of four 4-byte slots starts: the
        /// width and height words together, then the three zero fields.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            byte[] temp4byteArray = new byte[4];
            byte[] temp2byteArray = new byte[2];

            WriteAnimation(pFileStream);
            WriteArrayIndexData(pFileStream);


            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            pFileStream.WriteByte(_cddSizeOfOnText);

            pFileStream.Write(_cddOnText, 0, _cddOnText.Length);

            pFileStream.WriteByte(_cddSizeOfOffText);

            pFileStream.Write(_cddOffText, 0, _cddOffText.Length);

            // Must match the padding rule in Read and SetTotalSize, or every later field shifts by
            // one byte.
            int pos = 2 + SizeOfOnText + SizeOfOffText;
            if (pos % 2 != 0)
                pFileStream.WriteByte(0x00);

            // Thickness above 3 is the same threshold at which DrawChar pushes the EV3
            // bottom-right corner outward.
            if (ev3ScreenObject._Thickness > 3)
            {
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);

            }

            CommonConstants.BREAKWORD(temp2byteArray, WidthOfChar);
            pFileStream.Write(temp2byteArray, 0, temp2byteArray.Length);

            CommonConstants.BREAKWORD(temp2byteArray, HeightOfChar);
            pFileStream.Write(temp2byteArray, 0, temp2byteArray.Length);



            if (ev3ScreenObject._Thickness > 3)
            {
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);

            }

            CommonConstants.BREAKINT(temp4byteArray, 0);
            pFileStream.Write(temp4byteArray, 0, temp4byteArray.Length);
            if (ev3ScreenObject._Thickness > 3)
            {
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);

            }
            CommonConstants.BREAKINT(temp4byteArray, 0);
            pFileStream.Write(temp4byteArray, 0, temp4byteArray.Length);
            if (ev3ScreenObject._Thickness > 3)
            {
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);

            }
            CommonConstants.BREAKINT(temp4byteArray, 0);
            pFileStream.Write(temp4byteArray, 0, temp4byteArray.Length);
            // Only the first byte of the thickness word is written, and Read takes it back as a
            // single byte. The font index written next is the global CommonConstants.fontIndex
            // left by the last SetFontType call.
            CommonConstants.BREAKWORD(temp2byteArray, (short)ev3ScreenObject._Thickness);
            pFileStream.Write(temp2byteArray, 0, 1);
            temp2byteArray[0] = Convert.ToByte((CommonConstants.fontIndex) & 0xFF);

            pFileStream.Write(temp2byteArray, 0, 1);


        }


        #endregion

        #region Member Functions

        /// <summary>
        /// Returns true when the tag ID is used by the array index tags, the animations, or the
        /// direct or indirect address. They are checked in that order, and the first hit ends the
        /// search.
        /// </summary>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            if (IsArrayContainsTagID(piTagID)) return true;
            else
            {
                bool l_blRetVal = false;
                l_blRetVal = IsAnimationContainsTagID(piTagID);
                if (!l_blRetVal)
                    l_blRetVal = IsDirIndAddressContainsTagID(piTagID);

                return l_blRetVal;
            }
        }
        /// <summary>
        /// After the base conversion, QT products rescale MappedFont by the smaller of the two
        /// resolution ratios, so the font changes no more than the tighter axis allows, and then
        /// call getDrawData. The method always returns 0.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                float scaleX = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
                float scaleY = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
                float minScale = scaleX > scaleY ? scaleY : scaleX;

                if (MappedFont != null)
                    MappedFont = new Font(MappedFont.Name, MappedFont.Size * minScale, MappedFont.Style);

                getDrawData();
            }


            return 0;
        }

        /// <summary>
        /// Counts the fixed body bytes in the order Write emits them: length byte and on text,
        /// length byte and off text, pad byte, four 4-byte slots, thickness, font index, plus the
        /// array index bytes. On QT the text lengths come from language slot 0. "On"/"Off" give 1 +
        /// 2 + 1 + 3 + 1 + 16 + 2 = 26.
        /// </summary>
        public override void SetTotalSize()
        {
            int iTotFixedNoOfBytes = 0;

            iTotFixedNoOfBytes += 0x01;

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                iTotFixedNoOfBytes += OnTextChar[0].Length;
            else
                iTotFixedNoOfBytes += OnText.Length;


            iTotFixedNoOfBytes += 0x01;


            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                iTotFixedNoOfBytes += OffTextChar[0].Length;
            else
                iTotFixedNoOfBytes += OffText.Length;

            int pos = 2 + SizeOfOnText + SizeOfOffText;
            if (pos % 2 != 0)
                iTotFixedNoOfBytes += 0x01;

            iTotFixedNoOfBytes += 0x04;
            iTotFixedNoOfBytes += 0x04;
            iTotFixedNoOfBytes += 0x04;
            iTotFixedNoOfBytes += 0x04;
            iTotFixedNoOfBytes += 0x01;
            iTotFixedNoOfBytes += 0x01;
            iTotFixedNoOfBytes += getArrayIndexTotalSize();

            // The first six indirect-address tag bytes are set to fixed values before the size is
            // taken; Write emits these bytes.
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0x73), 0);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0x00), 1);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0x00), 2);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0x00), 3);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0x00), 4);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0x00), 5);

            // The EV3 size is 4 bytes smaller than _shapeObjectSize. Both go through
            // Convert.ToByte, which throws OverflowException above 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + iTotFixedNoOfBytes + GetShapeAnimationBytes());
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + iTotFixedNoOfBytes + GetShapeAnimationBytes());
        }
        #endregion

        #region TT Enhancements
        /// <summary>
        /// Gets and sets the Index of the language present in the Language Id List
        /// </summary>
        public byte IndexSimLang
        {
            get { return _cddIndexSimLang; }
            set { _cddIndexSimLang = value; }
        }
        /// <summary>
        /// Gets and sets the number of  Languages supported
        /// </summary>
        public short NoOfLanguage
        {
            get { return _cddNoOfLang; }
            set { _cddNoOfLang = value; }
        }
        /// <summary>
        /// Length of On Text For each Language(Ar indexed by Language ID Position
        /// </summary>
        public byte[] LenOfOnText
        {
            // The copy constructor and SetlangaugeText copy into this array in place, so it needs
            // nine entries.
            get { return _cddLenOfOnText; }
            set { _cddLenOfOnText = value; }
        }
        /// <summary>
        /// On text Characters as Bytes
        /// </summary>
        public int[][] OnTextChar
        {
            // QT drawing, SetTotalSize and WriteXML all read slot 0.
            get { return _cddOnTextChar; }
            set { _cddOnTextChar = value; }
        }
        /// <summary>
        /// Length of Off Text For each Language(Ar indexed by Language ID Position
        /// </summary>
        public byte[] LenOfOffText
        {
            get { return _cddLenOfOffText; }
            set { _cddLenOfOffText = value; }
        }
        /// <summary>
        /// Off text  Characters as Bytes	
        /// </summary>
        public int[][] OffTextChar
        {
            get { return _cddOffTextChar; }
            set { _cddOffTextChar = value; }
        }

        #endregion


        #region Properties


        /// <summary>
        /// Gets and sets the Size of the OnText
        /// </summary>
        public byte SizeOfOnText
        {
            // The setter does not touch OnText. The copy constructor, Write and the padding rule
            // all rely on the two agreeing.
            get { return _cddSizeOfOnText; }
            set { _cddSizeOfOnText = value; }
        }
        /// <summary>
        /// Gets and sets the size of the OffText
        /// </summary>
        public byte SizeOfOffText
        {
            get { return _cddSizeOfOffText; }
            set { _cddSizeOfOffText = value; }
        }
        /// <summary>
        /// Gets and sets the On Text
        /// </summary>
        public byte[] OnText
        {
            // ASCII bytes. The ReadXML overloads refill these together with the QT language slots,
            // and ASCIIEncoding turns non-ASCII characters into '?'.
            get { return _cddOnText; }
            set { _cddOnText = value; }
        }
        /// <summary>
        /// Gets and sets the Off Text
        /// </summary>
        public byte[] OffText
        {
            get { return _cddOffText; }
            set { _cddOffText = value; }
        }
        /// <summary>
        /// Gets And sets the Shape ID
        /// </summary>
        public byte ShapeID
        {
            get { return _cddShapeID; }
            set { _cddShapeID = value; }
        }
        /// <summary>
        /// Gets the object count
        /// </summary>
        public uint ObjectCount
        {
            get { return _cddObjectCount; }
        }

        /// <summary>
        /// get and sets the screen number
        /// </summary>
        public ushort ScreenNumber
        {
            // GetDownloadable checks this number to skip frame output on web screens.
            get { return _cddScreenNumber; }
            set{ _cddScreenNumber = value;}
        }
        /// <summary>
        /// get and sets the Transparency
        /// </summary>
        public bool Transparency
        {
            // Read by both colour branches of DrawForOtherDatatype and saved as the XML Trans
            // column. Only the ReadXML overload that takes a DataSet reads it back.
            get { return _cddTransparency; }
            set { _cddTransparency = value; }
        }

        public string strTagName
        {
            get { return _strTagName; }
            set { _strTagName = value; }
        }
        /// <summary>
        /// refreshData uses these as the shape size and returns without drawing while either is 0.
        /// The bitmap-font path sets both to 0.
        /// </summary>
        public ushort WidthOfChar
        {
            get { return _cddWidthOfChar; }
            set { _cddWidthOfChar = value; }
        }
        public ushort HeightOfChar
        {
            get { return _cddHeightOfChar; }
            set { _cddHeightOfChar = value; }
        }
        public Font MappedFont
        {
            get { return _cddMappedFont; }
            set { _cddMappedFont = value; }
        }
        public uint CoilDispDataTextTrueCol
        {
            get { return _cddTextTrueCol; }
            set
            {
                _cddTextTrueCol = value;
            }
        }
        public uint CoilDispDataTrueBgCol
        {
            get { return _cddTrueBgCol; }
            set
            {
                _cddTrueBgCol = value;
            }
        }
        public byte TextAlignment
        {
            get { return _cddTextAlignment; }
            set
            {
                _cddTextAlignment = value;
            }
        }
        /// <summary>
        /// Adds this object's row to the shared ObjInfo table, plus an animation row when
        /// visibility, flash or colour animation is set. It then writes the whole data set to
        /// SavePath\4 plus the object XML extension. Consecutive calls accumulate rows, and each
        /// call rewrites the file with all of them.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, string SavePath)
        {
            DataTable xmlAnimTable = new DataTable();
            DataTable xmlObjInfoTable = new DataTable();
            ASCIIEncoding encoding = new ASCIIEncoding();
            string onText = "";
            string offText = "";

            // The template paths are relative to the process's current directory.
            string TemplateXMLFilePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(4) + CommonConstants.objectXMLFileExtension;
            string AnimTemplateXMLFilePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;

            SavePath = SavePath + "\\" + Convert.ToString(4) + CommonConstants.objectXMLFileExtension;
            if (System.IO.File.Exists(SavePath))
            {
                // With the file present, the tables already in xmlWDataSet are reused as they
                // stand. The animation table is copied from its template only when this object
                // needs one and none exists yet.
                xmlAnimTable = xmlWDataSet.Tables["Animation"];
                xmlObjInfoTable = xmlWDataSet.Tables["ObjInfo"];
                if (xmlAnimTable == null)
                {
                    if (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation
                        || _shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation
                        || _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation
                        || _shapeEV3Shape._ColorAnimation == 1)
                    {
                        xmlWAnimDataSet.ReadXml(AnimTemplateXMLFilePath);
                        xmlAnimTable = xmlWAnimDataSet.Tables["Animation"].Copy();

                        xmlAnimTable.Rows.Clear();
                        xmlWDataSet.Tables.Add(xmlAnimTable);
                    }
                }
            }
            else
            {
                // Without the file, both shared data sets start over. They are cleared, reloaded
                // from the templates and emptied of rows, and a copy of the animation template is
                // added to xmlWDataSet.
                if (xmlWDataSet.Tables.Count > 0)
                {
                    xmlWDataSet.Tables.Clear();
                }
                if (xmlWAnimDataSet.Tables.Count > 0)
                {
                    xmlWAnimDataSet.Tables.Clear();
                }

                xmlWDataSet.ReadXml(TemplateXMLFilePath);
                xmlWAnimDataSet.ReadXml(AnimTemplateXMLFilePath);

                xmlAnimTable = xmlWAnimDataSet.Tables["Animation"].Copy();

                xmlObjInfoTable = xmlWDataSet.Tables["ObjInfo"];

                xmlAnimTable.Rows.Clear();
                xmlObjInfoTable.Rows.Clear();

                xmlWDataSet.Tables.Add(xmlAnimTable);
            }

            if (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation
                        || _shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation
                        || _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation
                        || _shapeEV3Shape._ColorAnimation == 1)
                WriteAnimationXML(pFileStream, xmlAnimTable);


            onText = encoding.GetString(OnText);
            offText = encoding.GetString(OffText);

            DataRow row = xmlObjInfoTable.NewRow();
            row["ObjID"] = ObjectID;
            row["DTgID"] = ShapeDirectAddressTagID;
            row["IDTgID"] = ShapeIdirectAddressTagID;
            // QT products save the texts of language slot 0; other products save the ASCII byte
            // texts.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                int updateLangIndex = 0;
                row["OnTxt"] = CommonConstants.IntArrayToString(OnTextChar[updateLangIndex]);
                row["OffTxt"] = CommonConstants.IntArrayToString(OffTextChar[updateLangIndex]);
            }
            else
            {
                row["OnTxt"] = onText;
                row["OffTxt"] = offText;
            }
            row["ChrWidth"] = WidthOfChar;
            row["ChrHght"] = HeightOfChar;
            // FntIndx is the global font index, the same value Write emits.
            row["FntIndx"] = CommonConstants.fontIndex;
            row["ChrOfFaceNm"] = MappedFont.FontFamily.Name.ToString();
            if (MappedFont == null)
                getDrawData();
            row["FntSz"] = MappedFont.Size;
            row["FntStyle"] = Convert.ToInt32(MappedFont.Style).ToString();
            row["TxtAlign"] = this.TextAlignment;
            row["Trans"] = this.Transparency;

            WriteArrayIndexTagAXML(row);

            xmlObjInfoTable.Rows.Add(row);

            xmlObjInfoTable.AcceptChanges();

            // WriteXml rewrites the file with every row the shared data set holds so far.
            xmlWDataSet.WriteXml(SavePath);


            if (xmlAnimTable != null)
                xmlAnimTable.Dispose();

            xmlObjInfoTable.Dispose();

        }

        /// <summary>
        /// Rebuilds the on and off texts of a QT product from an ObjInfo row. Only language slot 0
        /// is rebuilt from the XML text. The other eight slots are left null.
        /// </summary>
        private void ReadLanguageTextXML(DataRow pRow)
        {
            int updateLangIndex = 0;
            OnTextChar = new int[9][];
            _cddLenOfOnText = new byte[9];
            // Each slot's length byte must match its array. Convert.ToByte throws
            // OverflowException for a text longer than 255 characters.
            OnTextChar[updateLangIndex] = new int[Convert.ToString(pRow["OnTxt"]).Length];
            _cddLenOfOnText[updateLangIndex] = Convert.ToByte(pRow["OnTxt"].ToString().Length);
            CommonConstants.StringToIntArray(Convert.ToString(pRow["OnTxt"]).ToString(), OnTextChar[updateLangIndex]);


            OffTextChar = new int[9][];
            _cddLenOfOffText = new byte[9];
            OffTextChar[updateLangIndex] = new int[Convert.ToString(pRow["OffTxt"]).Length];
            _cddLenOfOffText[updateLangIndex] = Convert.ToByte(pRow["OffTxt"].ToString().Length);
            CommonConstants.StringToIntArray(Convert.ToString(pRow["OffTxt"]).ToString(), OffTextChar[updateLangIndex]);
        }
        /// <summary>
        /// Loads the object's XML file from disk and fills this object from the animation and
        /// ObjInfo rows whose ObjID equals pObjID. A missing file leaves the object unchanged.
        /// Whenever an ObjInfo table exists, even with no matching row, the shape corners are
        /// rebuilt from the EV3 record and border as in Read.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, String pFilePath, int pObjID)
        {
            DataSet xmlDataSet = new DataSet();
            ASCIIEncoding encoding = new ASCIIEncoding();
            pFilePath = pFilePath + "\\" + Convert.ToString(4) + CommonConstants.objectXMLFileExtension;
            DataTable xmlAnimTable = new DataTable();
            DataTable xmlObjInfoTable = new DataTable();
            int lObjectIndex = 0;
            if (System.IO.File.Exists(pFilePath))
            {
                ObjectID = Convert.ToUInt32(pObjID);

                xmlDataSet.ReadXml(pFilePath);
                if (xmlDataSet.Tables.Contains("Animation"))
                {
                    xmlAnimTable = xmlDataSet.Tables["Animation"];
                    // Select filters on a quoted ObjID, for example ObjID = '5', and only the
                    // first matching row is used.
                    DataRow[] rows = xmlAnimTable.Select("ObjID = '" + ObjectID + "'");
                    if (rows.Length > 0)
                        ReadAnimationXML(pfilestream, rows[0]);
                }
                if (xmlDataSet.Tables.Contains("ObjInfo"))
                {
                    xmlObjInfoTable = xmlDataSet.Tables["ObjInfo"];
                    DataRow[] orows = xmlObjInfoTable.Select("ObjID = '" + ObjectID + "'");
                    if (orows.Length > 0)
                    {
                        ObjectID = Convert.ToUInt32(orows[0]["ObjID"]);
                        ShapeDirectAddressTagID = Convert.ToInt32(orows[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(orows[0]["IDTgID"]);
                        // On QT products the language slots are rebuilt from the same texts. The
                        // byte texts and their sizes are then set on every product, keeping each
                        // size and array in step.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            ReadLanguageTextXML(orows[0]);
                        OnText = encoding.GetBytes(orows[0]["OnTxt"].ToString());
                        _cddSizeOfOnText = Convert.ToByte(OnText.Length);
                        OffText = encoding.GetBytes(orows[0]["OffTxt"].ToString());
                        _cddSizeOfOffText = Convert.ToByte(OffText.Length);
                        WidthOfChar = Convert.ToUInt16(orows[0]["ChrWidth"]);
                        HeightOfChar = Convert.ToUInt16(orows[0]["ChrHght"]);
                        _cddFontIndex = Convert.ToByte(orows[0]["FntIndx"]);
                        string fontName = string.Empty;
                        float fontSize = 0.0f;
                        int fontStyle = 0;
                        // The font columns are optional. A missing face name leaves MappedFont
                        // unchanged, and a missing size or style falls back to 0.
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm"))
                            fontName = orows[0]["ChrOfFaceNm"].ToString();
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntSz"))
                            fontSize = CommonConstants.ConvertStringToFloat(orows[0]["FntSz"].ToString());
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle"))
                            fontStyle = Convert.ToInt32(orows[0]["FntStyle"]);
                        if (fontName != null && fontName != "")
                            MappedFont = new Font(fontName, fontSize, (System.Drawing.FontStyle)fontStyle);
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign"))
                            _cddTextAlignment = Convert.ToByte(orows[0]["TxtAlign"]);
                        // SetFontType runs last, so the global font name follows this object's
                        // font index.
                        SetFontType(_cddFontIndex);
                    }
                    if (ShapeBorder == 1)
                    {
                        _shapetempborderdiff = 2;
                    }
                    else if (ShapeBorder == 2)
                    {
                        _shapetempborderdiff = 4;
                    }
                    else
                        _shapetempborderdiff = 0;

                    _shapeTL.X = Convert.ToInt16(_shapeEV3Shape._TopLeftX - _shapetempborderdiff);
                    _shapeTL.Y = Convert.ToInt16(_shapeEV3Shape._TopLeftY - _shapetempborderdiff);

                    _shapeBR.X = Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
                    _shapeBR.Y = Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);


                }

            }
        }
        /// <summary>
        /// Works like the other ReadXML but reads from an already loaded xmlDataSet; the file at
        /// pFilePath must still exist or nothing is read. It also reads the transparency flag and
        /// the array index tag, and passes the direct and indirect tag IDs to SetOldArrayIndexdata.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, DataSet xmlDataSet, String pFilePath, int pObjID)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            pFilePath = pFilePath + "\\" + Convert.ToString(4) + CommonConstants.objectXMLFileExtension;
            DataTable xmlAnimTable = new DataTable();
            DataTable xmlObjInfoTable = new DataTable();
            int lObjectIndex = 0;
            if (System.IO.File.Exists(pFilePath))
            {
                ObjectID = Convert.ToUInt32(pObjID);
                if (xmlDataSet.Tables.Contains("Animation"))
                {
                    xmlAnimTable = xmlDataSet.Tables["Animation"];
                    DataRow[] rows = xmlAnimTable.Select("ObjID = '" + ObjectID + "'");
                    if (rows.Length > 0)
                        ReadAnimationXML(pfilestream, rows[0]);
                }
                if (xmlDataSet.Tables.Contains("ObjInfo"))
                {
                    xmlObjInfoTable = xmlDataSet.Tables["ObjInfo"];
                    DataRow[] orows = xmlObjInfoTable.Select("ObjID = '" + ObjectID + "'");
                    if (orows.Length > 0)
                    {
                        ObjectID = Convert.ToUInt32(orows[0]["ObjID"]);

                        ShapeDirectAddressTagID = Convert.ToInt32(orows[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(orows[0]["IDTgID"]);
                        SetOldArrayIndexdata(ShapeDirectAddressTagID, true);
                        SetOldArrayIndexdata(ShapeIdirectAddressTagID, false);


                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            ReadLanguageTextXML(orows[0]);

                            OnText = encoding.GetBytes(orows[0]["OnTxt"].ToString());
                            _cddSizeOfOnText = Convert.ToByte(OnText.Length);
                            OffText = encoding.GetBytes(orows[0]["OffTxt"].ToString());
                            _cddSizeOfOffText = Convert.ToByte(OffText.Length);
                        }
                        else
                        {
                            OnText = encoding.GetBytes(orows[0]["OnTxt"].ToString());
                            _cddSizeOfOnText = Convert.ToByte(OnText.Length);
                            OffText = encoding.GetBytes(orows[0]["OffTxt"].ToString());
                            _cddSizeOfOffText = Convert.ToByte(OffText.Length);
                        }
                        WidthOfChar = Convert.ToUInt16(orows[0]["ChrWidth"]);
                        HeightOfChar = Convert.ToUInt16(orows[0]["ChrHght"]);
                        _cddFontIndex = Convert.ToByte(orows[0]["FntIndx"]);
                        string fontName = string.Empty;
                        float fontSize = 0.0f;
                        int fontStyle = 0;
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm"))
                            fontName = orows[0]["ChrOfFaceNm"].ToString();
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntSz"))
                            fontSize = CommonConstants.ConvertStringToFloat(orows[0]["FntSz"].ToString());
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle"))
                            fontStyle = Convert.ToInt32(orows[0]["FntStyle"]);
                        if (fontName != null && fontName != "")
                            MappedFont = new Font(fontName, fontSize, (System.Drawing.FontStyle)fontStyle);
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign"))
                            _cddTextAlignment = Convert.ToByte(orows[0]["TxtAlign"]);

                        // Older files without a Trans column leave the current transparency flag
                        // as it is.
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                            _cddTransparency = Convert.ToBoolean(orows[0]["Trans"]);

                        ReadArrayIndexTagAXML(orows[0], "ObjInfo", xmlDataSet);


                        SetFontType(_cddFontIndex);
                    }
                    if (ShapeBorder == 1)
                    {
                        _shapetempborderdiff = 2;
                    }
                    else if (ShapeBorder == 2)
                    {
                        _shapetempborderdiff = 4;
                    }
                    else
                        _shapetempborderdiff = 0;

                    _shapeTL.X = Convert.ToInt16(_shapeEV3Shape._TopLeftX - _shapetempborderdiff);
                    _shapeTL.Y = Convert.ToInt16(_shapeEV3Shape._TopLeftY - _shapetempborderdiff);

                    _shapeBR.X = Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
                    _shapeBR.Y = Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);


                }

            }
        }
        #endregion
    }
}
