/*
 * Holds a list of range/text pairs: each pair has a low limit, a high limit and an ASCII text,
 * plus its text length and a per-pair size byte, all in parallel arrays. It also keeps the font,
 * alignment and transparency settings the object is drawn with. The constructors seed these arrays
 * and the inherited shape fields. Read and Write move the pairs through a binary stream in a
 * padded layout that SetTotalSize measures, and WriteXML and ReadXML move them through DataSet
 * tables keyed by object ID. Draw renders a preview box sized for the longest text, with either a
 * GDI+ font or bitmap glyphs from a shared font buffer. The reading paths and the drawing path
 * convert between the outer shape box and an inner box in the EV3 shape that is inset by the
 * border width.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// The five pair arrays are index-aligned, so entry i of each describes the same pair. Every
    /// method here that builds them sizes all five from the pair count, and the other methods index
    /// them by that count.
    /// </summary>
    [Serializable]	
    public class RegisterTextDisplayData : Rectangular
    {
        
        /// <summary>
        /// Only reached through the WidthOfChar and HeightOfChar properties; nothing in this class
        /// reads these two for drawing.
        /// </summary>
        private ushort _rtddWidthOfChar;
        private ushort _rtddHeightOfChar;
        
        private string[] symbols;

        /// <summary>
        /// Number of range/text pairs, stored and written as a single byte, so at most 255 pairs.
        /// </summary>
        private byte _rtddTotalNoOfPairsOfRangeAndTexts;
        /// <summary>
        /// Per-pair size byte that goes into the binary record. The constructors and ReadXML set it
        /// to 9 plus the text length, SetTotalSize overwrites it with 8 plus the text length, and
        /// Write adds one when the text length is odd.
        /// </summary>
        private byte[] _rtddValueOfBytesForEachPair;
        /// <summary>
        /// Inclusive-looking bounds of each pair's range; Read and Write move each as four bytes
        /// through MAKEUINT and BREAKUINT.
        /// </summary>
        private uint[] _rtddLowLimit, _rtddHighLimit;
        /// <summary>
        /// Text length per pair, kept in a byte, so Convert.ToByte throws OverflowException for
        /// texts longer than 255 characters. An odd length adds a padding byte in the binary
        /// layout.
        /// </summary>
        private byte[] _rtddLenOfText;
        /// <summary>
        /// ASCII bytes of each pair's text; the copy constructor sizes each inner array from
        /// LenOfText before copying into it.
        /// </summary>
        private byte[][] _rtddText;
        /// <summary>
        /// Separate from the inherited _shapeID. It is exposed by the ShapeID property, and the
        /// copy constructor fills it from the source's ShapeID.
        /// </summary>
        private byte _rtddShapeID;
        /// <summary>
        /// Static counter shared by every instance. Each constructor increments it and copies the
        /// new value into _rtddObjectCount, so the first object gets 1, the next 2, and so on,
        /// copies included.
        /// </summary>
        private static uint _rtddObjectID = 0;
        /*______________Added for Font Features_______________*/
        private float _rtddObjectFontSize;
        private int charIndex = 0;
        /// <summary>
        /// Default GDI+ font used by the preview drawing until ReadXML or the MappedFont setter
        /// replaces it.
        /// </summary>
        private Font _rtddMappedFont = new Font("Arial",10,FontStyle.Regular);
        /// <summary>
        /// Filled on each draw from either true-colour or palette values and handed to the glyph
        /// renderer.
        /// </summary>
        private Color bkColorValue, textColorValue;
        private int _rtddFontSize = 0;
        private byte _rtddFontIndex = 0;
        /// <summary>
        /// Holds a TextAlignment value as a byte; the drawing path maps Left, Right and Center to
        /// Near, Far and Center string alignment.
        /// </summary>
        private byte _rtddTextAlignment;
        private bool _rtddTransparency = false;
        /// <summary>
        /// Alpha used for the background when Transparency is on. Its initial 0 makes the fill
        /// fully transparent.
        /// </summary>
        private int _Transparency_Key = 0;
        /*_____________________________________________________*/
        private uint _rtddTextTrueCol, _rtddTrueBgCol;
        /// <summary>
        /// Snapshot of the static counter taken at construction and exposed read-only by
        /// ObjectCount.
        /// </summary>
        private uint _rtddObjectCount = 0;
        private string _rtddObjectFont = "Courier New";

        /// <summary>
        /// Placeholder string of 'X' characters, one per character of the longest pair text,
        /// rebuilt by DisplayPrizmFontText and drawn instead of the real texts.
        /// </summary>
        private string _rtddstring = string.Empty;
        
        /// <summary>
        /// Default object: a 10 by 10 box at the origin, palette colours picked by index, black on
        /// white true colours, no border, centred text, and a single pair with range 0..100 and
        /// text "On".
        /// </summary>
        public RegisterTextDisplayData()
        {
            ASCIIEncoding _rtdasciiEncoding = new ASCIIEncoding();
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = _shapeEV3Shape._ZLevel = Convert.ToByte(1);
            _shapeEV3Shape._ObjectType = Convert.ToByte(6);
            _shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
            // Increments the shared counter and records the new value for this instance; the same
            // step appears in every constructor.
            _rtddObjectCount = _rtddObjectID = (_rtddObjectID + 1);

            // Background and foreground palette indices come from a helper that receives the
            // palette size, so the choice can depend on how many colours the product's ColorArray
            // holds.
            ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            _rtddTextAlignment = Convert.ToByte(ClassList.TextAlignment.Center); 
            

            // Stored as the unsigned form of the ARGB integer. Opaque black is 0xFF000000, and the
            // drawing path casts it back to int for Color.FromArgb.
            ShapeFgTrueCol = (uint)System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
            ShapeBgTrueCol = (uint)System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb();
            ShapeBorder = Convert.ToByte(BorderType.NONE);
            ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);
            // One pair. All five arrays are sized from this count before index 0 is filled.
            _rtddTotalNoOfPairsOfRangeAndTexts = 1;
            _rtddLenOfText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddLowLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddHighLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddValueOfBytesForEachPair = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts][];
            _rtddLenOfText[0] = Convert.ToByte("On".Length); 
            _rtddLowLimit[0] = 0;
            _rtddHighLimit[0] = 100;
            // The array allocated here is replaced on the next line by the two bytes GetBytes
            // returns for "On"; the length byte already records 2.
            _rtddText[0] = new byte[_rtddLenOfText[0]];
            _rtddText[0] = _rtdasciiEncoding.GetBytes("On"); 
            // Size byte for the pair: 9 + 2 = 11 for "On".
            _rtddValueOfBytesForEachPair[0] = Convert.ToByte(9 + "On".Length); 
            // Outside factory screens the indirect address, show/hide and flash tags all start on
            // the default register tag.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
            }
        }
        /// <summary>
        /// Builds a fixed three-pair object with palette colours 240 and 57. Each loop pass assigns
        /// strText before it is used, so the value passed in never reaches the pairs.
        /// </summary>
        public RegisterTextDisplayData(string strText)
        {
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = _shapeEV3Shape._ZLevel = Convert.ToByte(1);
            _shapeEV3Shape._ObjectType = Convert.ToByte(6);
            _shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
            _rtddObjectCount = _rtddObjectID = (_rtddObjectID + 1);
            
            ShapeBgColor = Convert.ToByte(240);
            ShapeFgColor = Convert.ToByte(57);
            ShapeBorder = Convert.ToByte(BorderType.NONE);
            ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);
            _rtddTotalNoOfPairsOfRangeAndTexts = 3;
            _rtddLenOfText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddLowLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddHighLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddValueOfBytesForEachPair = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts][];
            // Pair 0 covers range 1..1 with the message text, pair 1 covers 0..0 with empty text,
            // and pair 2 covers 2..65535 with empty text. Empty texts get length 0 and size byte
            // 9.
            for (int i = 0; i < _rtddTotalNoOfPairsOfRangeAndTexts; i++)
            {
                if (i == 0)
                {
                    strText = "Username/Password entered is incorrect";
                    _rtddLowLimit[i] = 1;
                    _rtddHighLimit[i] = 1;
                }
                else if (i == 1)
                {
                    strText = "";
                    _rtddLowLimit[i] = 0;
                    _rtddHighLimit[i] = 0;
                }
                else if (i == 2)
                {
                    strText = "";
                    _rtddLowLimit[i] = 2;
                    _rtddHighLimit[i] = 65535;
                }
                _rtddLenOfText[i] = Convert.ToByte(strText.Length);
                _rtddText[i] = new byte[_rtddLenOfText[i]];
                _rtddText[i] = asciiEncoding.GetBytes(strText);
                // Size byte is 9 plus the text length. For the 38-character message that is 47,
                // within byte range.
                _rtddValueOfBytesForEachPair[i] = Convert.ToByte(9 + strText.Length);
            }
        }
        /// <summary>
        /// Sets only the box and identity. The pair arrays stay null here, so this object needs its
        /// pairs from a read or from the properties before Draw, Write or SetTotalSize touch them.
        /// </summary>
        public RegisterTextDisplayData(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = _shapeEV3Shape._ZLevel = Convert.ToByte(1);
            _shapeEV3Shape._ObjectType = Convert.ToByte(6);
            _shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
            ShapeName = CommonConstants.StrDisplayDataText;
            _rtddObjectCount = _rtddObjectID = (_rtddObjectID + 1);
            // One byte per pixel of the inclusive box. For (0,0) to (9,4) that is 5 × 10 = 50
            // bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

        }

        /// <summary>
        /// Copy constructor: it takes a new copy of each pair array and text array, while the
        /// MappedFont reference is shared with the source rather than cloned. The object still
        /// takes a new counter value.
        /// </summary>
        public RegisterTextDisplayData(RegisterTextDisplayData pRegisterTextDisplayData)
        {
            _rtddShapeID = pRegisterTextDisplayData.ShapeID;
            _shapeID = pRegisterTextDisplayData._shapeID;

            _shapeTL = pRegisterTextDisplayData.ShapeTL;
            _shapeBR = pRegisterTextDisplayData.ShapeBR;
            _shapeEV3Shape._ObjectType = Convert.ToByte(6);
            _shapeEV3Shape._BGColor = pRegisterTextDisplayData._shapeEV3Shape._BGColor;
            _shapeEV3Shape._FGColor = pRegisterTextDisplayData._shapeEV3Shape._FGColor;
            _rtddTextAlignment = pRegisterTextDisplayData._rtddTextAlignment;
            _shapeFgTrueCol = pRegisterTextDisplayData._shapeFgTrueCol;
            _shapeBgTrueCol = pRegisterTextDisplayData._shapeBgTrueCol;
            _shapeEV3Shape._Thickness = pRegisterTextDisplayData._shapeEV3Shape._Thickness;
            _rtddMappedFont = pRegisterTextDisplayData.MappedFont;
            _shapeEV3Shape._Border = pRegisterTextDisplayData._shapeEV3Shape._Border;
            ShapeName = CommonConstants.StrDisplayDataText;
            _rtddTotalNoOfPairsOfRangeAndTexts = pRegisterTextDisplayData.TotalNoOfPairsOfRangeAndTexts;
            _rtddValueOfBytesForEachPair = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddLowLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddHighLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts][];
            _rtddLenOfText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            // These copies write through the properties into the arrays just allocated. The source
            // arrays must have at least TotalNoOfPairsOfRangeAndTexts entries, or CopyTo throws.
            pRegisterTextDisplayData.ValueOfBytesForEachPair.CopyTo(ValueOfBytesForEachPair, 0);
            pRegisterTextDisplayData.LenOfText.CopyTo(LenOfText, 0);
            pRegisterTextDisplayData.LowLimit.CopyTo(LowLimit, 0);
            pRegisterTextDisplayData.HighLimit.CopyTo(HighLimit, 0);
            for (int i = 0; i < _rtddTotalNoOfPairsOfRangeAndTexts; i++)
            {
                // Each text array is sized from the copied length. CopyTo throws if the source
                // text holds more bytes than its recorded length.
                _rtddText[i] = new byte[LenOfText[i]];
                pRegisterTextDisplayData.Text[i].CopyTo(Text[i], 0);
            }
            _rtddObjectCount = _rtddObjectID = (_rtddObjectID + 1);
            // Pixel buffer sized for the copied box, as in the rectangle constructor.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

            SetAnimation(pRegisterTextDisplayData);
            ShapeIndirectAddressTag = pRegisterTextDisplayData.ShapeIndirectAddressTag;
            ShapeDirectAddressTag = pRegisterTextDisplayData.ShapeDirectAddressTag;
            ShapeDirectAddressTagID = pRegisterTextDisplayData.ShapeDirectAddressTagID;
            ShapeIdirectAddressTagID = pRegisterTextDisplayData.ShapeIdirectAddressTagID;

            // When pasting into another instance, the indirect tag ID is remapped through
            // GetTagID, and both the direct and indirect IDs are set to the remapped value.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int iTagId = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = iTagId;
                ShapeDirectAddressTagID = iTagId;
            }

			TaskArrayIndexTagA = pRegisterTextDisplayData.TaskArrayIndexTagA;
            _rtddTransparency = pRegisterTextDisplayData._rtddTransparency;
        }

        /// <summary>
        /// Entry point for rendering. Text-based products are forced to the 10x14 bitmap font
        /// first, then the common drawing routine runs.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
            { 
                ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN); 
            }
            
            DrawForOtherDatatype(pG);
        }
        /// <summary>
        /// Lays out and paints the preview, updating _shapeBR to fit the longest text, then stores
        /// the border-inset box into the EV3 shape coordinates. On QT-capable products it draws
        /// with the mapped GDI+ font and true colours; on other products it uses palette colours
        /// and the bitmap glyph renderer.
        /// </summary>
        private void DrawForOtherDatatype(Graphics pG)
        {
            StringFormat _rstringFormat = new StringFormat();
            string str = string.Empty;
            // Provisional bottom-right from the pair count and the font size field; both drawing
            // branches overwrite _shapeBR afterwards.
            _shapeBR.X = _shapeTL.X + _rtddLenOfText.Length;
            _shapeBR.Y = _shapeTL.Y +(int) _rtddObjectFontSize;

            int i = _shapeTL.X;
            int j = _shapeTL.Y;
            int k = _shapeBR.X;
            int l = _shapeBR.Y;
            float border = pG.PageScale;
            if (i > k)
            {
                int tmp = i;
                i = k;
                k = tmp;
            }
            if (j > l)
            {
                int tmp = j;
                j = l;
                l = tmp;
            }
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // True colours are stored as unsigned ARGB and cast back to int, so the top byte
                // becomes the alpha.
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
                if (Transparency)
                {
                    // Transparency keeps the RGB but swaps in _Transparency_Key as alpha.
                    bkColorValue = Color.FromArgb(_Transparency_Key, bkColorValue.R, bkColorValue.G, bkColorValue.B);
                }
            }
            else
            {
                // The palette entry for the EV3 background and foreground indices supplies R, G
                // and B from columns 0, 1 and 2 of ColorArray. The resulting colours are opaque
                // unless Transparency replaces the background alpha below.
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 2]);
                if (Transparency)
                {
                    bkColorValue = Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
                }
            }

            int border_width1 = 0;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                string _fontName = _rtddMappedFont.Name;
                // The font size is rounded to an int. It serves as the size test, the font size
                // for the drawing, and the height trim below.
                border_width1 = Convert.ToInt32(_rtddMappedFont.Size);
                FontStyle _style = _rtddMappedFont.Style;
                // Starts at 1, so even when every text is empty the measured sample is one
                // character wide.
                int _maxLen = 1;
                for (int k1 = 0; k1 < _rtddLenOfText.Length; k1++)
                {
                    if (_rtddLenOfText[k1] > _maxLen)
                        _maxLen = _rtddLenOfText[k1];
                }
                // A font size that rounds to 0 skips all GDI+ drawing, leaving _shapeBR at its
                // provisional value.
                if (border_width1 > 0)
                {
                    int temp = border_width1;
                    // The point size is scaled by the graphics PageScale so the measured size
                    // follows the page scaling.
                    Font Command = new Font(_fontName, border_width1 * pG.PageScale, _style);
                    string _demoStr = "";
                    for (int k1 = 0; k1 < _maxLen; k1++)
                    {
                        _demoStr += "X";
                    }
                    // Box width is the measured width of the 'X' sample. Height is the measured
                    // height less a third of the font size, so size 12 trims 4 pixels.
                    SizeF _measuredsize = pG.MeasureString(_demoStr, Command);
                    _shapeBR.X = Convert.ToInt32(_shapeTL.X + _measuredsize.Width);
                    _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _measuredsize.Height - border_width1/3);
                    // Border space is added to the box: 4 pixels per axis for a single border, 8
                    // for a double.
                    if (ShapeBorder == (byte)BorderType.SINGLE)
                    {
                        _shapeBR.X += 4;
                        _shapeBR.Y += 4;
                    }
                    else if (ShapeBorder == (byte)BorderType.DOUBLE)
                    {
                        _shapeBR.X += 8;
                        _shapeBR.Y += 8;
                    }
                    
                    int _borderOffset = 0;
                    if (ShapeBorder == (byte)BorderType.SINGLE)
                        _borderOffset = 2;
                    if (ShapeBorder == (byte)BorderType.DOUBLE)
                        _borderOffset = 4;
                    SolidBrush _sb = new SolidBrush(bkColorValue);
                    // The background is filled over the inset area first and then over the whole
                    // box, with the same brush.
                    pG.FillRectangle(_sb, _shapeTL.X + _borderOffset, _shapeTL.Y + _borderOffset, _shapeBR.X - _shapeTL.X - _borderOffset*2 , _shapeBR.Y - _shapeTL.Y - _borderOffset * 2);
                    pG.FillRectangle(_sb, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                    _rstringFormat.FormatFlags = StringFormatFlags.NoWrap; 

                    int _yid = 0;
                    // The style and width values computed from here on, other than the alignment
                    // and layout rectangle, do not feed the drawing calls that follow.
                    if (_fontName == "Arial" && border_width1 > 60)
                        _yid = border_width1 / 20;
                    Command = new Font(_fontName, border_width1 * pG.PageScale, _style); 
                    int _wid = _shapeBR.X - _shapeTL.X;
                    if (ShapeBorder == (byte)BorderType.NONE)
                        _wid += 4;
                    _wid += 2;
                    // Grid-fitted single-bit text with smoothing off; the hint is restored to the
                    // system default right after the string is drawn.
                    pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    if (TextAlignment == Convert.ToByte(ClassList.TextAlignment.Left))
                        _rstringFormat.Alignment = StringAlignment.Near;
                    else if (TextAlignment == Convert.ToByte(ClassList.TextAlignment.Right))
                        _rstringFormat.Alignment = StringAlignment.Far;
                    else if (TextAlignment == Convert.ToByte(ClassList.TextAlignment.Center))
                        _rstringFormat.Alignment = StringAlignment.Center;
                    _rstringFormat.LineAlignment = StringAlignment.Center;
                    // The layout rectangle is one pixel wider than the box. The text is centred
                    // vertically and aligned horizontally by TextAlignment.
                    Rectangle rect = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X + 1, _shapeBR.Y - _shapeTL.Y);
                    // Draws the 'X' sample, not a pair text, so the preview shows the space the
                    // longest text needs.
                    pG.DrawString(_demoStr, Command, new SolidBrush(textColorValue), rect, _rstringFormat);
                    pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                    // A single border is one black rectangle on the box edge. A double border adds
                    // a second one inset by 2 pixels on each side.
                    if (ShapeBorder == (byte)BorderType.SINGLE)
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X-_shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                    if (ShapeBorder == (byte)BorderType.DOUBLE)
                    {
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                        pG.DrawRectangle(Pens.Black, _shapeTL.X + 2, 2 + _shapeTL.Y, _shapeBR.X - _shapeTL.X - 4, _shapeBR.Y - _shapeTL.Y - 4); 
                    }
                }
            }
            else
            {
                // Non-QT products draw bitmap glyphs, with the EV3 thickness used as the font
                // index and the EV3 border type as the border.
                DisplayPrizmFontText(ev3ScreenObject._Thickness, ev3ScreenObject._Border, textColorValue, bkColorValue, pG);
            }

            
            _rstringFormat.LineAlignment = StringAlignment.Center;
            _rstringFormat.Alignment = StringAlignment.Center;

            // The border inset is 2 for a single border and 4 for a double one, matching the
            // spacing drawn above.
            if (ShapeBorder == (byte)BorderType.SINGLE)
            {
                _shapetempborderdiff = 2;
            }
            else if (ShapeBorder == (byte)BorderType.DOUBLE)
            {
                _shapetempborderdiff = 4;
            }
            else
                _shapetempborderdiff = 0;

            // The EV3 shape keeps the inner box. With a single border and _shapeTL.X = 10 this
            // stores 12, and the Read methods subtract the same inset to recover 10.
            // Convert.ToInt16 throws if a coordinate leaves the Int16 range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + _shapetempborderdiff);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + _shapetempborderdiff);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - _shapetempborderdiff);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - _shapetempborderdiff);
        }
        

        /// <summary>
        /// Renders the 'X' placeholder, one glyph per character of the longest text, on a single
        /// row using bitmap glyphs. Before drawing it resizes _shapeTL and _shapeBR to the text
        /// frame plus border.
        /// </summary>
        public void DisplayPrizmFontText(int font, int border, Color FG, Color BG, Graphics pG)
        {
            int charHeight = 0, charWidth = 0;
            int rows = 0, columns = 0;
            int charIndex = 0, charOffset = 0, charCharsIndex = 0;
            int borderWidth = 12;
            int borderHeight = 16;
            int Borderoffset = 0;
            int _maxLen = 0;
            // When every text is empty _maxLen stays 0. The frame is then 0 wide, there are no
            // columns, and the method returns without drawing a glyph.
            for (int k = 0; k < _rtddLenOfText.Length; k++)
            {
                if (_rtddLenOfText[k] > _maxLen)
                    _maxLen = _rtddLenOfText[k];
            }
            _rtddstring = new string('X', _maxLen);
            // Font indices 0 to 3 give cells of 6x8, 12x16, 24x32 and 8x16 pixels; any other index
            // keeps the 12x16 default.
            switch (font)
            {
                case 0:
                    borderWidth = 6;
                    borderHeight = 8;
                    break;

                case 1:
                    borderWidth = 12;
                    borderHeight = 16;
                    break;

                case 2:
                    borderWidth = 24;
                    borderHeight = 32;
                    break;

                case 3:
                    borderWidth = 8;
                    borderHeight = 16;
                    break;
            }
            Point start, end;
            Pen bor1 = new Pen(System.Drawing.Color.Black, 1.0F);

            Borderoffset = 0;
            if (border == (int)BorderType.SINGLE)
                Borderoffset = 2;
            if (border == (int)BorderType.DOUBLE)
                Borderoffset = 4;

            // The frame is one cell high and as many cells wide as the string. With font 1 and
            // three characters it is 36 by 16.
            Rectangle rectframe = new Rectangle(_shapeTL.X + Borderoffset, _shapeTL.Y + Borderoffset, Convert.ToInt32(borderWidth * _rtddstring.Length), borderHeight);
            Rectangle rectborder;
 
            // Single border: the outline is frame size plus 4 (40 by 20 in the example), the box
            // is reset to that outline, and glyphs start 2 pixels in.
            if (border == (int)BorderType.SINGLE)
            {
                start = _shapeTL;
                end = _shapeBR;
               
                start.X += 2;
                start.Y += 2;
                end.X -= 2;
                end.Y -= 2;
                rectborder = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(borderWidth * _rtddstring.Length) + 4, borderHeight + 4);
                pG.DrawRectangle(bor1, rectborder);
                _shapeTL.X = rectborder.Left;
                _shapeTL.Y = rectborder.Top;
                _shapeBR.X = rectborder.Right;
                _shapeBR.Y = rectborder.Bottom;
            }
            else if (border == (int)BorderType.DOUBLE)
            {
                start = _shapeTL;
                end = _shapeBR;
                
                start.X += 2;
                start.Y += 2;
                end.X -= 2;
                end.Y -= 2;
                rectborder = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(borderWidth * _rtddstring.Length) + 8, borderHeight + 8);
                pG.DrawRectangle(bor1, rectborder);
                _shapeTL.X = rectborder.Left;
                _shapeTL.Y = rectborder.Top;
                _shapeBR.X = rectborder.Right;
                _shapeBR.Y = rectborder.Bottom;
                start.X += 2;
                start.Y += 2;
                end.X -= 2; 
                end.Y -= 2;
                Rectangle rectframe1 = new Rectangle(_shapeTL.X + 2, _shapeTL.Y + 2, Convert.ToInt32(borderWidth * _rtddstring.Length) + 4, borderHeight + 4);
                pG.DrawRectangle(bor1, rectframe1);
            }
            else
            {
                // No border: the box becomes exactly the frame and glyphs start at the top-left
                // corner.
                start = _shapeTL;
                end = _shapeBR;

                rectframe = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(borderWidth * _rtddstring.Length), borderHeight);
                _shapeTL.X = rectframe.Left;
                _shapeTL.Y = rectframe.Top;
                _shapeBR.X = rectframe.Right;
                _shapeBR.Y = rectframe.Bottom;
            }
            // Columns equal the string length and rows equal 1, because the frame was sized from
            // whole cells.
            columns = (rectframe.Width / borderWidth);
            rows = (rectframe.Height / borderHeight);

            Rectangle rect2 = new Rectangle();
            rect2.X = rectframe.X;
            rect2.Y = rectframe.Y;
            rect2.Width = rectframe.Width;
            rect2.Height = rectframe.Height;

            SolidBrush _blb = new SolidBrush(BG);
            pG.FillRectangle(_blb, rect2);

            for (int j = 0; j < rows; j++)
            {
                for (int s = 0; s < columns; s++)
                {
                    // Positions past the end would use a space. The loop stops as soon as every
                    // character is drawn, so in practice only string characters are rendered.
                    if (charOffset > _rtddstring.Length - 1)
                    {
                        charIndex = ' ';
                    }
                    else
                    {
                        // Character code 177 is remapped to glyph 0x9E before the lookup; every
                        // other character uses its own code.
                        if (_rtddstring[charOffset] == (char)177)
                            charIndex = 0x9E;
                        else
                            charIndex = _rtddstring[charOffset];
                    }
                    // Glyph start in the shared font buffer is base plus bytes-per-glyph times the
                    // code. Bytes per glyph are width × height / 8: 6, 24, 96 and 16. Each base is
                    // the previous base plus 256 glyphs of the previous size, since 0x600 = 256 ×
                    // 6, 0x1E00 = 0x600 + 256 × 24 and 0x7E00 = 0x1E00 + 256 × 96. For 'X' (88) in
                    // font 1 the start is 1536 + 2112 = 3648.
                    switch (font)
                    {
                        case 0:
                            charCharsIndex = 6 * charIndex;
                            break;

                        case 1:
                            charCharsIndex = 0x600 + 24 * charIndex;
                            break;

                        case 2:
                            charCharsIndex = 0x1e00 + 96 * charIndex;
                            break;

                        case 3:
                            charCharsIndex = 0x7e00 + 16 * charIndex;
                            break;
                    }                    
                    // Each glyph goes one cell to the right of the previous one, on the row offset
                    // by j cell heights.
                    displayPrizmchar(start.X + (s * borderWidth), start.Y + (j * borderHeight), borderWidth, borderHeight, FG, BG, charCharsIndex, pG);
                    charOffset++;
                    if (charOffset >= _rtddstring.Length)
                    {
                        break;
                    }

                }
                if (charOffset >= _rtddstring.Length)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Draws one glyph from the shared font buffer. The data is read column by column, with
        /// charHeight / 8 bytes per column for the 8-row bands from top to bottom, so a 12x16 glyph
        /// reads 12 × 2 = 24 bytes. Only pixels whose bit is '1' are painted with FG, and the rest
        /// of the bitmap is left untouched, so the background filled by the caller shows through.
        /// BG is not used.
        /// </summary>
        public void displayPrizmchar(int startX, int startY, int charWidth, int charHeight, Color FG, Color BG, int startIndex, Graphics g)
        {
            byte[,] fontChar = new byte[charHeight, charWidth];
            int bits_per_char_x = 0, bits_per_char_y = 0;
            int bytes_per_char_x = 0, bytes_per_char_y = 0;
            string binValue = "";
            ushort hexValue = 0;
            int binArrLen = 0;

            for (int x = 0; x < charWidth; x++)
                for (int y = 0; y < charHeight; y++)
                    fontChar[y, x] = 0;

            bits_per_char_x = charWidth;
            bits_per_char_y = charHeight / 8;
            int k1 = 0;
            for (int x = 0; x < bits_per_char_x; x++)
            {
                for (int y = 0; y < bits_per_char_y; y++)
                {
                    binValue = "";
                    hexValue = 0;
                    // k1 advances once per byte across all columns and bands, so the read order
                    // must match the stride used by DisplayPrizmFontText.
                    hexValue = CommonConstants.FontDataBuff[startIndex + k1];
                    binValue = CommonConstants.FormatedDecimalToBinary(hexValue);
                    k1++;
                    binArrLen = binValue.Length;
                    // Character s of the binary string goes to row 7 - s of the band, so the last
                    // of the first eight characters becomes the band's top row. The '0' and '1'
                    // characters are stored as their codes and compared with '1' below. The string
                    // must have at least eight characters.
                    for (int s = 0; s < 8; s++)
                        fontChar[7 - s + y * 8, x] = (byte)(binValue[s]);
                } 
            }

            // A new bitmap per glyph, scaled onto the cell rectangle by DrawImage; here the bitmap
            // is the same size as the cell.
            Bitmap PrizmBitmap = new Bitmap(charWidth, charHeight);
            for (int x = 0; x < charWidth; x++)
            {
                for (int y = 0; y < charHeight; y++)
                {
                    if ((char)fontChar[y, x] == '1')
                        PrizmBitmap.SetPixel(x, y, FG);
                }
            }  
            Rectangle imgRect = new Rectangle(startX, startY, charWidth, charHeight);
            g.DrawImage(PrizmBitmap, imgRect); 
        }
		
        /// <summary>
        /// Reads the binary record in the order Write produces it: animation data, array-index
        /// data, the indirect address tag bytes, the pair count, one padding byte, and then each
        /// pair. A pair is its size byte, its length byte, a 4-byte low limit, a 4-byte high limit,
        /// the text bytes, and a padding byte when the length is odd. It then rebuilds the outer
        /// box from the inset EV3 coordinates.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            byte[] arr = new byte[4];
            float defaultfontsize = 0.0f;
            int array_id = 0;
            int Array_ind_itemA_tag = 0;
            int temp_trgettag = 0;
            ReadAnimation(pFileStream);
            ReadArrayIndexDataTagA(pFileStream);
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // At end of stream ReadByte returns -1, which Convert.ToByte rejects with an
            // OverflowException, so a short file fails here or at the per-pair bytes.
            _rtddTotalNoOfPairsOfRangeAndTexts = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();
            _rtddValueOfBytesForEachPair = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddLowLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddHighLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
            _rtddText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts][];
            _rtddLenOfText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
            for (int i = 0; i < _rtddTotalNoOfPairsOfRangeAndTexts; i++)
            {
                // The size byte is taken as stored. Write increments it for odd-length texts, so a
                // reread value can be one more than the constructors' 9 plus length.
                _rtddValueOfBytesForEachPair[i] = Convert.ToByte(pFileStream.ReadByte());
                _rtddLenOfText[i] = Convert.ToByte(pFileStream.ReadByte());
                pFileStream.Read(arr, 0, 4);
                _rtddLowLimit[i] = CommonConstants.MAKEUINT(arr);
                pFileStream.Read(arr, 0, 4);
                _rtddHighLimit[i] = CommonConstants.MAKEUINT(arr);
                _rtddText[i] = new byte[_rtddLenOfText[i]];
                pFileStream.Read(_rtddText[i], 0, _rtddText[i].Length);
                // Odd-length texts are followed by one padding byte, which is skipped so that the
                // next pair starts aligned.
                if (_rtddLenOfText[i]%2 != 0)
                    pFileStream.ReadByte();
            }

            if (ShapeBorder == (byte)BorderType.SINGLE)
            {
                _shapetempborderdiff = 2;
            }
            else if (ShapeBorder == (byte)BorderType.DOUBLE)
            {
                _shapetempborderdiff = 4;
            }
            else
                _shapetempborderdiff = 0;

            // The inverse of the inset applied when drawing: a single border subtracts 2 from the
            // top-left and adds 2 to the bottom-right, and a double border uses 4.
            _shapeTL.X = Convert.ToInt16(_shapeEV3Shape._TopLeftX - _shapetempborderdiff);
            _shapeTL.Y = Convert.ToInt16(_shapeEV3Shape._TopLeftY - _shapetempborderdiff);
            _shapeBR.X = Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
            _shapeBR.Y = Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);
        }

        /// <summary>
        /// Writes the layout that Read expects and SetTotalSize measures. The pair count is
        /// followed by a zero byte, and each pair's text is padded to an even length with a zero
        /// byte.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            byte[] _arr = new byte[4];
            WriteAnimation(pFileStream);
            WriteArrayIndexData(pFileStream);
            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            pFileStream.WriteByte(TotalNoOfPairsOfRangeAndTexts);
            pFileStream.WriteByte(0);
            for (int i = 0; i < TotalNoOfPairsOfRangeAndTexts; i++)
            {
                // For an odd-length text the size byte is written one larger, so "On" (length 2)
                // writes it as is, while a three-letter text with size byte 12 writes 13.
                if ((LenOfText[i]) % 2 == 0)
                    pFileStream.WriteByte(ValueOfBytesForEachPair[i]);
                else
                    pFileStream.WriteByte(Convert.ToByte(ValueOfBytesForEachPair[i] + 1));
                pFileStream.WriteByte(LenOfText[i]);
                // BREAKUINT fills the shared four-byte buffer, which is written immediately, so
                // reusing it for the high limit is safe.
                CommonConstants.BREAKUINT(_arr, LowLimit[i]);
                pFileStream.Write(_arr, 0, _arr.Length);
                CommonConstants.BREAKUINT(_arr, HighLimit[i]);
                pFileStream.Write(_arr, 0, _arr.Length);
                pFileStream.Write(Text[i], 0, Text[i].Length);
                if (LenOfText[i] % 2 != 0)
                    pFileStream.WriteByte(0);
            }
        }
               
        /// <summary>
        /// Reports whether the tag is used by the array-index data, the animation settings, or the
        /// direct or indirect address, checking in that order and stopping at the first match.
        /// </summary>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            if (IsArrayContainsTagID(piTagID))
                return true;
            else
            {
                bool retval = false;
                retval = IsAnimationContainsTagID(piTagID);
                if (!retval)
                    retval = IsDirIndAddressContainsTagID(piTagID);
                return retval;
            }
        }
		
        /// <summary>
        /// Computes the byte counts of the record Write emits. Along the way it sets each pair's
        /// size byte to 8 plus its text length and writes the fixed header into the indirect
        /// address tag. With one "On" pair the pair data is 2 + (1 + 1 + 4 + 4 + 2) = 14 bytes
        /// before the array-index size is added, and a three-letter text would add one padding
        /// byte.
        /// </summary>
        public override void SetTotalSize()
        {
            int i;
            int totalLen = 0;

            totalLen++; // _rtddTotalNoOfPairsOfRangeAndTexts;
            totalLen++; //Dummy Byte
            for (i = 0; i < TotalNoOfPairsOfRangeAndTexts; i++)
            {
                ValueOfBytesForEachPair[i] = Convert.ToByte(8 + Text[i].Length);
                totalLen++;//// _rtddValueOfBytesForEachPair;
                totalLen++;//// _rtddLenOfText;
                totalLen = totalLen + 4;// _rtddLowLimit;
                totalLen = totalLen + 4;// _rtddHighLimit;
                totalLen = totalLen + Text[i].Length;
                if ((LenOfText[i]) % 2 != 0)
                    totalLen++;// _rtddText;
            }
            // The array-index data is counted here as part of the object's own body.
            totalLen += getArrayIndexTotalSize();

            // Fills the first six bytes of the indirect address tag, which must therefore hold at
            // least six entries.
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(83), 0); //Script Address
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(1), 1); //No of Entry
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0), 2);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0), 3);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0), 4);
            ShapeIndirectAddressTag.SetValue(Convert.ToByte(0), 5);

            // Both sizes use the unmanaged size of the EV3 struct plus the pair data and animation
            // bytes; the screen-object size counts the indirect address tag minus 4 bytes, while
            // the object size counts all of it.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToInt32(Marshal.SizeOf(_shapeEV3Shape) + (ShapeIndirectAddressTag.Length - 4) + totalLen + GetShapeAnimationBytes());
            _shapeObjectSize = Convert.ToInt32(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + totalLen + GetShapeAnimationBytes());
            
        }
        
        /// <summary>
        /// Sets only the EV3 foreground palette index to 97.
        /// </summary>
        public void SetTextDisplayDataProperties()
        {
            _shapeEV3Shape._FGColor = Convert.ToByte(97);
        }
                
        /// <summary>
        /// The pair-array properties below return and accept the stored arrays themselves, so
        /// changes through them alter this object. Setting the count does not resize any array, so
        /// callers must keep the count and all five arrays in step.
        /// </summary>
        public byte TotalNoOfPairsOfRangeAndTexts
        {
            get { return _rtddTotalNoOfPairsOfRangeAndTexts; }
            set { _rtddTotalNoOfPairsOfRangeAndTexts = value; }
        }
        public byte[] ValueOfBytesForEachPair
        {
            get { return _rtddValueOfBytesForEachPair; }
            set { _rtddValueOfBytesForEachPair = value; }
        }
        public byte[] LenOfText
        {
            get { return _rtddLenOfText; }
            set { _rtddLenOfText = value; }
        }
        public uint[] HighLimit
        {
            get { return _rtddHighLimit; }
            set { _rtddHighLimit = value; }
        }
        public uint[] LowLimit
        {
            get { return _rtddLowLimit; }
            set { _rtddLowLimit = value; }
        }
        public byte[][] Text
        {
            get { return _rtddText; }
            set { _rtddText = value; }
        }
        public byte ShapeID
        {
            get { return _rtddShapeID; }
            set { _rtddShapeID = value; }
        }
        /// <summary>
        /// Read by the drawing path to swap the background alpha, written to the XML as "Trans",
        /// and restored only by the DataSet overload of ReadXML.
        /// </summary>
        public bool Transparency
        {
            get { return _rtddTransparency; }
            set { _rtddTransparency = value; }
        }
        /// <summary>
        /// Read-only value of the shared counter taken when this instance was constructed.
        /// </summary>
        public uint ObjectCount
        {
            get { return _rtddObjectCount; }
        }
        /// <summary>
        /// The Font object is shared by reference with whoever sets it, including the copy
        /// constructor's source.
        /// </summary>
        public Font MappedFont
        {
            get { return _rtddMappedFont; }
            set { _rtddMappedFont = value; }
        }
        public ushort WidthOfChar
        {
            get { return _rtddWidthOfChar; }
            set { _rtddWidthOfChar = value; }
        }
        public ushort HeightOfChar
        {
            get { return _rtddHeightOfChar; }
            set { _rtddHeightOfChar = value; }
        }
        public uint RegTxtDispDataTextTrueCol
        {
            get { return _rtddTextTrueCol; }
            set { _rtddTextTrueCol = value; }
        }
        public uint RegTxtDispDataTrueBgCol
        {
            get { return _rtddTrueBgCol; }
            set { _rtddTrueBgCol = value; }
        }
        public byte TextAlignment
        {
            get { return _rtddTextAlignment; }
            set { _rtddTextAlignment = value; }
        }

        /// <summary>
        /// Static, so every instance writes into the same tables. Successive WriteXML calls add
        /// their rows to one dataset, and each call writes the whole dataset to the file.
        /// </summary>
        private static System.Data.DataSet xmlWDataSet = new System.Data.DataSet();
        private static System.Data.DataSet xmlWAnimDataSet = new System.Data.DataSet();

        /// <summary>
        /// Adds this object's rows to the shared dataset and saves it as the object file for type 6
        /// under SavePath. If that file does not exist yet, both shared datasets are cleared and
        /// reloaded from the templates, and their rows are emptied. If it does exist, rows are
        /// added to the tables already held, and an animation table is created from the template
        /// only when animation is in use and none is present.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, string SavePath)
        {

            DataTable xmlWAnimDataTable = new DataTable();
            DataTable xmlWObjInfoTable = new DataTable();
            DataTable xmlWRngTxtInfoTable = new DataTable();
            ASCIIEncoding _objacsiiEncoding = new ASCIIEncoding();

            // Template paths are resolved from the process's current directory, so a changed
            // working directory changes which templates are loaded.
            string pWObjXMLPath = Directory.GetCurrentDirectory()+"\\" + CommonConstants.XMLTemplateFolder+"\\" + System.Convert.ToString(6) + CommonConstants.objectXMLFileExtension;
            string pWAnimXMLPath = Directory.GetCurrentDirectory()+"\\" + CommonConstants.XMLTemplateFolder+"\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + System.Convert.ToString(6) + CommonConstants.objectXMLFileExtension;
            if (File.Exists(SavePath))
            {
                xmlWAnimDataTable = xmlWDataSet.Tables["Animation"];
                xmlWObjInfoTable = xmlWDataSet.Tables["ObjInfo"];
                xmlWRngTxtInfoTable = xmlWDataSet.Tables["RngTxtInfo"];

                if (xmlWAnimDataTable == null)
                {
                    // Animation rows are needed only for animation types 1 to 3 or colour
                    // animation 1; the same test guards the animation write below.
                    if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 || _shapeEV3Shape._ColorAnimation == 1)
                    {
                        xmlWAnimDataSet.ReadXml(pWAnimXMLPath);
                        xmlWAnimDataTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                        xmlWAnimDataTable.Rows.Clear();
                        xmlWDataSet.Tables.Add(xmlWAnimDataTable);
                    }
                }
            }
            else
            {
                if (xmlWDataSet.Tables.Count > 0)
                {

                    xmlWDataSet.Tables.Clear();
                }
                if (xmlWAnimDataSet.Tables.Count > 0)
                {
                    xmlWAnimDataSet.Tables.Clear();
                }
                xmlWDataSet.ReadXml(pWObjXMLPath);
                xmlWAnimDataSet.ReadXml(pWAnimXMLPath);
                // The animation table is copied out of its template set, because a DataTable can
                // belong to only one DataSet, and the copy is then added to the object dataset.
                xmlWAnimDataTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                xmlWObjInfoTable = xmlWDataSet.Tables["ObjInfo"];
                xmlWRngTxtInfoTable = xmlWDataSet.Tables["RngTxtInfo"];

                
                xmlWAnimDataTable.Rows.Clear();
                xmlWObjInfoTable.Rows.Clear();
                xmlWRngTxtInfoTable.Rows.Clear();
                xmlWDataSet.Tables.Add(xmlWAnimDataTable);

            }
            
            

           
            // Writes this object's animation row into the shared animation table when animation is
            // in use.
            if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 || _shapeEV3Shape._ColorAnimation == 1)
                WriteAnimationXML(pFileStream, xmlWAnimDataTable);
           //****************************************1st Entry of ObjInfo table *****************************************************//

            
            DataRow xmlWObjInfoTableNewRow = xmlWObjInfoTable.NewRow();
            // One ObjInfo row per object holds identity, tag IDs, pair count, font, alignment and
            // transparency, and the array-index data is added by WriteArrayIndexTagAXML.
            xmlWObjInfoTableNewRow["ObjID"] = ObjectID; 
            xmlWObjInfoTableNewRow["DTgID"] = ShapeDirectAddressTagID; 
			xmlWObjInfoTableNewRow["IDTgID"] = ShapeIdirectAddressTagID; 
			xmlWObjInfoTableNewRow["TlPairsOfRngAndTxt"] = TotalNoOfPairsOfRangeAndTexts; 
			xmlWObjInfoTableNewRow["ChrOfFaceNm"] = MappedFont.FontFamily.Name.ToString();
            if (MappedFont == null)
                getDrawData();
			xmlWObjInfoTableNewRow["FntSz"] = MappedFont.Size; 
			// Font style is stored as the integer value of the FontStyle flags, as text.
			xmlWObjInfoTableNewRow["FntStyle"] = Convert.ToInt32(MappedFont.Style).ToString(); 
			xmlWObjInfoTableNewRow["TxtAlign"] = TextAlignment; 
			xmlWObjInfoTableNewRow["Trans"] = Transparency; 
            WriteArrayIndexTagAXML(xmlWObjInfoTableNewRow);

            xmlWObjInfoTable.Rows.Add(xmlWObjInfoTableNewRow);
            xmlWObjInfoTable.AcceptChanges();

            //****************************************Second Entry in RngTxt Table *****************************************************//


            for (int i = 0; i < TotalNoOfPairsOfRangeAndTexts; i++)
            {
                // One RngTxtInfo row per pair. RngeNo is the pair index that ReadXML uses to put
                // rows back in order.
                DataRow xmlWRngTxtInfoTableNewRow = xmlWRngTxtInfoTable.NewRow();
                xmlWRngTxtInfoTableNewRow["ObjID"] = ObjectID;
                xmlWRngTxtInfoTableNewRow["RngeNo"] = i;
                xmlWRngTxtInfoTableNewRow["LoLmt"] = LowLimit[i];
                xmlWRngTxtInfoTableNewRow["HiLmt"] = HighLimit[i];
                // Text bytes are decoded as ASCII; they are encoded the same way when read back.
                xmlWRngTxtInfoTableNewRow["Txt"] = _objacsiiEncoding.GetString(Text[i]);
                
                xmlWRngTxtInfoTable.Rows.Add(xmlWRngTxtInfoTableNewRow);
                xmlWRngTxtInfoTable.AcceptChanges();
            }
            
            // Serialises the whole shared dataset, including rows added by earlier calls, over the
            // save file.
            xmlWDataSet.WriteXml(SavePath);
            if (xmlWAnimDataTable != null)
                xmlWAnimDataTable.Dispose();
            xmlWObjInfoTable.Dispose();
        }

        /// <summary>
        /// Loads this object from the type-6 object file in pFilePath. It selects the animation,
        /// ObjInfo and RngTxtInfo rows whose ObjID matches pObjID, and then rebuilds the outer box
        /// from the inset EV3 coordinates. If the file is missing, only the box rebuild runs.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {
            DataSet xmlRDataSet = new DataSet();
            DataTable xmlRAnimDataTable = new DataTable();
            DataTable xmlRObjInfoTable = new DataTable();
            DataTable xmlRRngTxtInfoTable = new DataTable();
            ASCIIEncoding _objasciiEncoding = new ASCIIEncoding();
            int foundRows = 0;
            pFilePath = pFilePath + "\\" + System.Convert.ToString(6) + CommonConstants.objectXMLFileExtension;
            if(File.Exists(pFilePath))
            {
                    // ObjectID is set first because every row lookup filters on it.
                    ObjectID = Convert.ToUInt32(pObjID);
                    xmlRDataSet.ReadXml(pFilePath);

                    if (xmlRDataSet.Tables.Contains("Animation"))
                    {
                        xmlRAnimDataTable = xmlRDataSet.Tables["Animation"];
                        // The filter compares ObjID with a quoted string, which the DataTable
                        // expression engine converts to the column's type.
                        DataRow[] foundEROWShape = xmlRAnimDataTable.Select("ObjID = '" + ObjectID + "'");
                        if (foundEROWShape.Length > 0)
                            ReadAnimationXML(pfilestream, foundEROWShape[0]);
                    }
                    

                    if (xmlRDataSet.Tables.Contains("ObjInfo"))
                    {
                        xmlRObjInfoTable = xmlRDataSet.Tables["ObjInfo"];
                        DataRow[] foundEROWShapeInfo = xmlRObjInfoTable.Select("ObjID = '" + ObjectID + "'");
                        if (foundEROWShapeInfo.Length > 0)
                        {

                            ObjectID = Convert.ToUInt32(foundEROWShapeInfo[0]["ObjID"]);
                            ShapeDirectAddressTagID = Convert.ToInt32(foundEROWShapeInfo[0]["DTgID"]);
                            ShapeIdirectAddressTagID = Convert.ToInt32(foundEROWShapeInfo[0]["IDTgID"]);
                            TotalNoOfPairsOfRangeAndTexts = Convert.ToByte(foundEROWShapeInfo[0]["TlPairsOfRngAndTxt"]);
                            string fontname = string.Empty;
                            float fontsize = 0;
                            int fontstyle = 0;
                            // Optional font columns fall back to an empty name, size 0 and style
                            // 0. The mapped font is replaced only when a name is present.
                            if (xmlRDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm"))
                                fontname = foundEROWShapeInfo[0]["ChrOfFaceNm"].ToString();
                            if (xmlRDataSet.Tables["ObjInfo"].Columns.Contains("FntSz"))
                                fontsize = CommonConstants.ConvertStringToFloat(foundEROWShapeInfo[0]["FntSz"].ToString());
                            if (xmlRDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle"))
                                fontstyle = Convert.ToInt32(foundEROWShapeInfo[0]["FntStyle"]);
                            if (fontname != null && fontname!="")
                                MappedFont = new Font(fontname, fontsize, ((FontStyle)fontstyle)); 
                            if (xmlRDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign"))
                                _rtddTextAlignment = Convert.ToByte(foundEROWShapeInfo[0]["TxtAlign"]); 
                        }
                    }
                    // The pair arrays are reallocated from the count just read. Without a matching
                    // ObjInfo row they keep the count already on the object.
                    _rtddValueOfBytesForEachPair = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
                    _rtddLowLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
                    _rtddHighLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
                    _rtddText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts][];
                    _rtddLenOfText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
                    if (xmlRDataSet.Tables.Contains("RngTxtInfo"))
                    {
                        xmlRRngTxtInfoTable = xmlRDataSet.Tables["RngTxtInfo"];
                        DataRow[] foundEROWShapeR = xmlRRngTxtInfoTable.Select("ObjID = '" + ObjectID + "'");
                        if (foundEROWShapeR.Length > 0)
                        {
                            // For each index i the matching row is found by its RngeNo, so rows
                            // may appear in any order. Each index takes the first row whose RngeNo
                            // matches, and the rows must number no more than the pair count.
                            for (int i = 0; i < foundEROWShapeR.Length; i++)
                            {
                                for (int tmpC = 0; tmpC < foundEROWShapeR.Length; tmpC++)
                                {
                                    if (i == Convert.ToInt32(foundEROWShapeR[tmpC]["RngeNo"]))
                                    {
                                        LowLimit[i] = Convert.ToUInt32(foundEROWShapeR[tmpC]["LoLmt"]);
                                        HighLimit[i] = Convert.ToUInt32(foundEROWShapeR[tmpC]["HiLmt"]);
                                        Text[i] = _objasciiEncoding.GetBytes(foundEROWShapeR[tmpC]["Txt"].ToString());
                                        LenOfText[i] = Convert.ToByte(foundEROWShapeR[tmpC]["Txt"].ToString().Length);
                                    // The pair's size byte, as the constructors set it (9 + text length).
                                    ValueOfBytesForEachPair[i] = Convert.ToByte(9 + LenOfText[i]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
            }

            // Same border inset reversal as in Read.
            if (ShapeBorder == (byte)BorderType.SINGLE)
            {
                _shapetempborderdiff = 2;
            }
            else if (ShapeBorder == (byte)BorderType.DOUBLE)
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

        /// <summary>
        /// Same as the file-based ReadXML, but reads from an already loaded DataSet. It also
        /// restores transparency and the array-index tag data, and it passes the direct and
        /// indirect tag IDs to SetOldArrayIndexdata. The object file must still exist at pFilePath,
        /// or only the box rebuild runs.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, System.Data.DataSet xmlDataSet, string pFilePath, int pObjID)
        {
            DataTable xmlRAnimDataTable = new DataTable();
            DataTable xmlRObjInfoTable = new DataTable();
            DataTable xmlRRngTxtInfoTable = new DataTable();
            ASCIIEncoding _objasciiEncoding = new ASCIIEncoding();
            int foundRows = 0;
            pFilePath = pFilePath + "\\" + System.Convert.ToString(6) + CommonConstants.objectXMLFileExtension;
            if (File.Exists(pFilePath))
            {
                ObjectID = Convert.ToUInt32(pObjID);

                if (xmlDataSet.Tables.Contains("Animation"))
                {
                    xmlRAnimDataTable = xmlDataSet.Tables["Animation"];
                    DataRow[] foundEROWShape = xmlRAnimDataTable.Select("ObjID = '" + ObjectID + "'");
                    if (foundEROWShape.Length > 0)
                        ReadAnimationXML(pfilestream, foundEROWShape[0]);
                }


                if (xmlDataSet.Tables.Contains("ObjInfo"))
                {
                    xmlRObjInfoTable = xmlDataSet.Tables["ObjInfo"];
                    DataRow[] foundEROWShapeInfo = xmlRObjInfoTable.Select("ObjID = '" + ObjectID + "'");
                    if (foundEROWShapeInfo.Length > 0)
                    {

                        ObjectID = Convert.ToUInt32(foundEROWShapeInfo[0]["ObjID"]);
                        ShapeDirectAddressTagID = Convert.ToInt32(foundEROWShapeInfo[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(foundEROWShapeInfo[0]["IDTgID"]);
                        // Called with the tag IDs just read, true for the direct tag and false for
                        // the indirect one, before the pair data is read.
                        SetOldArrayIndexdata(ShapeDirectAddressTagID, true);
                        SetOldArrayIndexdata(ShapeIdirectAddressTagID, false);

                        TotalNoOfPairsOfRangeAndTexts = Convert.ToByte(foundEROWShapeInfo[0]["TlPairsOfRngAndTxt"]);
                        string fontname = string.Empty;
                        float fontsize = 0;
                        int fontstyle = 0;
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm"))
                            fontname = foundEROWShapeInfo[0]["ChrOfFaceNm"].ToString();
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntSz"))
                            fontsize = CommonConstants.ConvertStringToFloat(foundEROWShapeInfo[0]["FntSz"].ToString());
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle"))
                            fontstyle = Convert.ToInt32(foundEROWShapeInfo[0]["FntStyle"]);
                        if (fontname != null && fontname != "")
                            MappedFont = new Font(fontname, fontsize, ((FontStyle)fontstyle));
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign"))
                            _rtddTextAlignment = Convert.ToByte(foundEROWShapeInfo[0]["TxtAlign"]);

                        // Transparency is restored only when the dataset has a Trans column;
                        // otherwise the current value is kept.
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                            _rtddTransparency = Convert.ToBoolean(foundEROWShapeInfo[0]["Trans"]);

                        // Reads the array-index data tied to this ObjInfo row, passing the table
                        // name and the dataset.
                        ReadArrayIndexTagAXML(foundEROWShapeInfo[0], "ObjInfo", xmlDataSet);
                    }
                }
                _rtddValueOfBytesForEachPair = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
                _rtddLowLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
                _rtddHighLimit = new uint[_rtddTotalNoOfPairsOfRangeAndTexts];
                _rtddText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts][];
                _rtddLenOfText = new byte[_rtddTotalNoOfPairsOfRangeAndTexts];
                if (xmlDataSet.Tables.Contains("RngTxtInfo"))
                {
                    xmlRRngTxtInfoTable = xmlDataSet.Tables["RngTxtInfo"];
                    DataRow[] foundEROWShapeR = xmlRRngTxtInfoTable.Select("ObjID = '" + ObjectID + "'");
                    if (foundEROWShapeR.Length > 0)
                    {
                        // Rows are matched to pair indices through RngeNo, as in the file-based
                        // overload.
                        for (int i = 0; i < foundEROWShapeR.Length; i++)
                        {
                            for (int tmpC = 0; tmpC < foundEROWShapeR.Length; tmpC++)
                            {
                                if (i == Convert.ToInt32(foundEROWShapeR[tmpC]["RngeNo"]))
                                {
                                    LowLimit[i] = Convert.ToUInt32(foundEROWShapeR[tmpC]["LoLmt"]);
                                    HighLimit[i] = Convert.ToUInt32(foundEROWShapeR[tmpC]["HiLmt"]);
                                    Text[i] = _objasciiEncoding.GetBytes(foundEROWShapeR[tmpC]["Txt"].ToString());
                                    LenOfText[i] = Convert.ToByte(foundEROWShapeR[tmpC]["Txt"].ToString().Length);
                                    // The pair's size byte, as the constructors set it (9 + text length).
                                    ValueOfBytesForEachPair[i] = Convert.ToByte(9 + LenOfText[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Converts the stored inner EV3 box back to the outer shape box, subtracting the
            // border inset from the top-left and adding it to the bottom-right.
            if (ShapeBorder == (byte)BorderType.SINGLE)
            {
                _shapetempborderdiff = 2;
            }
            else if (ShapeBorder == (byte)BorderType.DOUBLE)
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
