/*
 * Represents an on-screen clock object that draws the current system time as "HH:MM:SS" when the
 * format byte is 0, or as "HH:MM" for any other value. Drawing follows one of three routes chosen
 * by product checks: GDI+ text in Courier New or the mapped font, or a bitmap glyph renderer that
 * reads FontDataBuff through DisplayPrizmFontText and displayPrizmchar. Each route also writes the
 * device-side corner coordinates into _shapeEV3Shape. Persistence comes in two forms: a binary
 * stream (animation block, indirect tag bytes, format byte, one pad byte) and a per-type XML file
 * with one row per object keyed by ObjID. All instances share the static _timeObjectID counter,
 * which SetTimeValues resets.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;

namespace ClassList
{
    // This class is used to get the shape properties like thickness, Zlevel and TopLeft, BottomRight value.
    [Serializable]
    public class Time : Rectangular
    {
        /// <summary>
        /// Seconds are drawn only when this is 0. It is saved as one byte by Write and in the
        /// TimeFrmt column by WriteXML.
        /// </summary>
        private byte _timeFormat;
        /// <summary>
        /// The box height and width that DrawTime adds to _shapeTL to rebuild _shapeBR at the start
        /// of every draw. The constructors set 30 and 95. The 4020-compatible path sets 16 and 12
        /// pixels per character.
        /// </summary>
        private int _timeHeight;
        private int _timeWidth;
        private int _fontheight;
        private int _timefontsize;
        /// <summary>
        /// The GDI+ point size that DrawTime derives from ShapeFont, for example 7.2 for
        /// FIVExSEVEN. It is multiplied by the Graphics PageScale before a Font is built.
        /// </summary>
        private float _timeObjectFontSize;

        // For Transparency
        private uint _timeTextTrueCol;
        private uint _timeTrueBgCol;

        /// <summary>
        /// Per-instance sequence number taken from the shared static counter at construction and
        /// exposed as ObjectCount.
        /// </summary>
        private uint _timeObjectCount = 0;
        /// <summary>
        /// Font family used for measuring and drawing on products that are neither 4020-compatible
        /// nor QT-supporting.
        /// </summary>
        private string _timeFont = "Courier New";
        private bool _timeTransparency = false;// For Transparency
        /// <summary>
        /// Alpha value for the background brush when Transparency is set. With its initial value of
        /// 0 the fill is fully transparent, so whatever is behind the time box stays visible.
        /// </summary>
        private int _Transparency_Key = 0;// For Transparency
        /// <summary>
        /// Shared by every Time instance. Each constructor pre-increments it, so the first object
        /// made after start-up gets 1. SetTimeValues sets it back to 1.
        /// </summary>
        private static uint _timeObjectID = 0;    
        /// <summary>
        /// QT-supporting products measure and draw with this font. convertApplication rescales it,
        /// and WriteXML/ReadXML persist its face, size and style.
        /// </summary>
        private Font _timeMappedFont = new Font("Arial", 10, FontStyle.Regular);// To support new font size
        /// <summary>
        /// Sets up a 10x10 box at the origin with seconds shown, a white true background and black
        /// true foreground, no border and the 5x7 font. Palette indices 26 (background) and 0
        /// (foreground) are resolved against the color table's row count.
        /// </summary>
        public Time()
        {
            this._shapeTL.X = 0;
            this._shapeTL.Y = 0;
            this._shapeBR.X = 10;
            this._shapeBR.Y = 10;
            this._shapeID = DrawingObjects.TIME;
            this._timeFormat = 0;


            // Pre-increment means the counter is advanced before it is copied. Two objects built
            // in a row get consecutive values, e.g. 3 then 4.
            this._timeObjectCount = ++_timeObjectID;

            // The "- 4 + 4" cancels, so both sizes start as record size plus tag length.
            // SetTotalSize later adds the animation bytes and the two time bytes. Convert.ToByte
            // throws OverflowException if a sum exceeds 255.
            this._shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + this.ShapeIndirectAddressTag.Length - 4 + 4);//For Byte Alignment Problem
            this._shapeObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + this.ShapeIndirectAddressTag.Length);
            this._timeHeight = 30;
            this._timeWidth = 95;
            // Object type 7 is written into the device record by every constructor and by
            // SetTimeValues.
            this._shapeEV3Shape._ObjectType = 7;
            this._shapeLineWidth = 1;
            this.ShapeBgTrueCol = ((UInt32)Color.FromArgb(255, 255, 255, 255).ToArgb());
            this.ShapeFgTrueCol = ((UInt32)Color.FromArgb(255, 0, 0, 0).ToArgb());
            this.ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            this.ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            this.ShapeBorder = Convert.ToByte(BorderType.NONE);
            this.ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);

            // When the factory-screen flag is set, the animation tag IDs already held are kept
            // instead of being reset to the default register tag.
            if (!CommonConstants.blIsFactoryScreen) // If FA screen is open don't reset animation info
            {
                // Assign default registry tag id to animation combo box
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
            }
        }

        /// <summary>
        /// Copy constructor. It takes the corners, format, colors, size, font selection,
        /// screen-object data, mapped font and transparency from pB, then copies the animation
        /// settings last through SetAnimation. Z-level and line width are reset rather than copied,
        /// and the copy draws a fresh ObjectCount from the shared counter.
        /// </summary>
        public Time(Time pB)
        {
            _shapeTL.X = pB._shapeTL.X;
            _shapeTL.Y = pB._shapeTL.Y;
            _shapeBR.X = pB._shapeBR.X;
            _shapeBR.Y = pB._shapeBR.Y;
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.TIME;
            ShapeName = CommonConstants.StrTime;

            this._timeObjectCount = ++_timeObjectID;
            this._shapeEV3Shape._ObjectType = 7;

            this._timeFormat = pB._timeFormat;
            this.ShapeBgTrueCol = pB.ShapeBgTrueCol;
            this.ShapeFgTrueCol = pB.ShapeFgTrueCol;
            this.ShapeFgColor = pB.ShapeFgColor;
            this.ShapeBgColor = pB.ShapeBgColor;
            this._timeHeight = pB._timeHeight;
            this._timeWidth = pB._timeWidth;
            this.ShapeFont = pB.ShapeFont;
            this.ev3ScreenObject = pB.ev3ScreenObject;
            // Font is a reference type, so the copy and the source share one Font instance;
            // replacing MappedFont on either object does not affect the other.
            _timeMappedFont = pB._timeMappedFont;// To preserve the mapped font during copying
            _timeTransparency = pB._timeTransparency;// For transparency while copying
            
            SetAnimation(pB);
        }

        /// <summary>
        /// Corner constructor. The end point is kept only until the first DrawTime, which
        /// recomputes _shapeBR from _shapeTL and the stored 95x30 size.
        /// </summary>
        public Time(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.TIME;
            ShapeName = CommonConstants.StrTime;
            this._shapeEV3Shape._ObjectType = 7;

            this._shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + this.ShapeIndirectAddressTag.Length - 4 + 4);//For Byte Alignment Problem
            this._shapeObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + this.ShapeIndirectAddressTag.Length);
            this._timeObjectCount = ++_timeObjectID;
            this._timeFormat = 0;
            this.ShapeBgTrueCol = ((UInt32)Color.FromArgb(255, 255, 255, 255).ToArgb());
            this.ShapeFgTrueCol = ((UInt32)Color.FromArgb(255, 0, 0, 0).ToArgb());
            this.ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            this.ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            this._timeHeight = 30;
            this._timeWidth = 95;
        }

        //read function to read the settings
        //filestream is the variable to decode the files in the template folder for the appropriate shapes
        public override void Read(FileStream pfilestream)
        {
            //Read for Animation
            ReadAnimation(pfilestream);

            // Field order must mirror Write exactly: animation block, indirect address tag bytes,
            // format byte, then one pad byte. Any reordering shifts every later object in the
            // stream.
            pfilestream.Read(this.ShapeIndirectAddressTag, 0, this.ShapeIndirectAddressTag.Length);
            this._timeFormat = Convert.ToByte(pfilestream.ReadByte());
            // Discards the pad byte that Write emits as 0; SetTotalSize counts it in timeLen.
            pfilestream.ReadByte();

            #region Add Border For Time

            // Moves the top-left corner outward by the border width, 2 pixels for single and 4 for
            // double. For example, TL (50,40) with a single border becomes (48,38). DrawTime adds
            // the same 2 or 4 back as iBorder when it fills _TopLeftX/_TopLeftY, so the two cancel
            // across a load and draw.
            if (this.ShapeBorder == Convert.ToByte(BorderType.SINGLE))
            {
                this._shapeTL.X = this._shapeTL.X - 2;
                this._shapeTL.Y = this._shapeTL.Y - 2;
            }
            else if (this.ShapeBorder == Convert.ToByte(BorderType.DOUBLE))
            {
                this._shapeTL.X = this._shapeTL.X - 4;
                this._shapeTL.Y = this._shapeTL.Y - 4;
            }
            // Thickness above 3 is reset to 0, keeping it within the four cases (0 to 3) that
            // DisplayPrizmFontText understands as glyph cell sizes.
            if (this._shapeEV3Shape._Thickness > 3)
            {
                this._shapeEV3Shape._Thickness = 0;
            }

            #endregion Add Border For Time
        }

        //write function to write the settings
        //TypeHex is the variable to encode all values to binary format to be written to the file in the save folder selected
        public override void Write(FileStream pfilestream)
        {
            //Write for Animation
            WriteAnimation(pfilestream);

            // Write order matches Read: tag bytes, format byte, then a zero pad byte.
            pfilestream.Write(this.ShapeIndirectAddressTag, 0, this.ShapeIndirectAddressTag.Length);
            pfilestream.WriteByte(this._timeFormat);
            pfilestream.WriteByte(0);
        }

        // Function to draw the shape
        // pG is the Graphics to hold the current view of the shape
        public override void Draw(Graphics pG)
        {
            DrawTime(pG);
        }

        // Animation
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Checks the animation tags first and the direct/indirect address tags only when no
            // animation tag matched.
            bool lblndx = false;// For Direct and Indirect tag

            lblndx = IsAnimationContainsTagID(piTagID);

            if (!lblndx)
                lblndx = IsDirIndAddressContainsTagID(piTagID);

            return lblndx;
        }


        // For Converting Application
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId) // lstConvertAppTagId added for RegTagID
        {
            // For QT-supporting products the mapped font is scaled by the smaller of the X and Y
            // resolution ratios, so the text fits both axes. For example, ratios 0.6 and 0.5 give
            // 0.5, and a 10-point font becomes 5 points. A null MappedFont is left as null.
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                float scaleX = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
                float scaleY = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
                float scale = scaleX > scaleY ? scaleY : scaleX;
                if (MappedFont != null)
                    MappedFont = new Font(MappedFont.Name, MappedFont.Size * scale, MappedFont.Style);

                getDrawData();
            }
            // Returns 0 whether or not the font was rescaled.
            return 0;
        }

        /// <summary>
        /// Builds the time string from the system clock, draws it on the route chosen for the
        /// current product, stores the drawn rectangle as the shape bounds, and fills the
        /// device-side corner coordinates in _shapeEV3Shape. It mutates ShapeFont,
        /// _shapeTL/_shapeBR, _timeObjectFontSize and, on the 4020 path, _timeWidth/_timeHeight.
        /// </summary>
        public void DrawTime(Graphics pG)
        {
            StringFormat drawFormat = new StringFormat();
            int iBorder = 0;
            // The bottom-right corner is rebuilt from the top-left plus the stored size at every
            // draw, so any _shapeBR set elsewhere is overwritten here.
            _shapeBR.X = _shapeTL.X + _timeWidth;
            _shapeBR.Y = _shapeTL.Y + _timeHeight;

            int x1 = _shapeTL.X;
            int y1 = _shapeTL.Y;
            int x2 = _shapeBR.X;
            int y2 = _shapeBR.Y;

            int temp;
            if (x1 > x2)
            {
                // swap
                temp = x1;
                x1 = x2;
                x2 = temp;
            }

            if (y1 > y2)
            {
                // swap
                temp = y1;
                y1 = y2;
                y2 = temp;
            }

            // Fixed-grid products are forced to TENxFOURTEEN. The change is stored in ShapeFont,
            // so it persists and is saved with the object.
            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && ShapeFont != Convert.ToByte(PrizmFont.TENxFOURTEEN))//Added for Spider3-->PSD3 Compatibility
                ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);

            // Maps the bitmap-font selection to a GDI+ point size: 5x7 → 7.2, 7x14 → 9.7, 10x14 →
            // 14.3, 20x24 → 27. Any other ShapeFont leaves the previous value in place.
            if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
                _timeObjectFontSize = 7.2f;
            else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
                _timeObjectFontSize = 9.7f;
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                _timeObjectFontSize = 14.3f;
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR))
                _timeObjectFontSize = 27;

            string hours = "";
            string minutes = "";
            string seconds = "";
            string time = "";

            // Each field is zero-padded by prefixing the int 0, which C# concatenates as the
            // string "0". At 7:05:09, format 0 gives "07:05:09" (8 characters) and any other
            // format gives "07:05" (5 characters).
            hours = Convert.ToString(DateTime.Now.Hour);
            minutes = Convert.ToString(DateTime.Now.Minute);
            seconds = Convert.ToString(DateTime.Now.Second);
            if (DateTime.Now.Hour < 10)
            {
                hours = 0 + hours;
            }
            if (DateTime.Now.Minute < 10)
            {
                minutes = 0 + minutes;
            }
            if (DateTime.Now.Second < 10)
            {
                seconds = 0 + seconds;
            }
            if (_timeFormat == 0)
            {
                time = hours + ":" + minutes + ":" + seconds;
            }
            else
            {
                time = hours + ":" + minutes;
            }

            // On 4020-compatible products the box is sized by character count at 12 pixels each,
            // e.g. 8 characters → 96x16 and 5 characters → 60x16. The glyph renderer then draws
            // it, and the GDI+ branch below, including its coordinate update, is skipped.
            if (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID))
            { //GOOD FOR 4020MX SB 4.9 VERSION ; UPDATE ACCORDING TO FIRMWARE CHANGES IN NEXT RELEASE
                _timeWidth = time.Length * 12; //~96 pixel width
                _timeHeight = 16;
                _shapeBR.X = _shapeTL.X + _timeWidth;
                _shapeBR.Y = _shapeTL.Y + _timeHeight;
                DrawForResizing(time, pG);
            } //Added For 4020
            else
            {
                // Measures the string in Courier New at the scaled size. The background rectangle
                // gets 3 extra pixels of width and 8 of height over the measured text.
                SizeF osize = pG.MeasureString(time, new Font(_timeFont, _timeObjectFontSize * pG.PageScale));
                //*pG.PageScale resolves the page scale issue on DPI screens for different resolutions


                Rectangle rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(osize.Width) + 3, Convert.ToInt32(osize.Height) + 8);
                // Text-based products use a height of the truncated font size plus one instead of
                // the measured height, e.g. 14.3 → 15.
                if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                    rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(osize.Width) + 3, (int)_timeObjectFontSize + 1);//Added Because Width is Getting Greater than the Mulitples of Characters Width

                // QT-supporting products re-measure with the mapped font, rounded to a whole point
                // size, and widen the box by one eighth. A measured width of 80 gives a 90-pixel
                // box.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_timeMappedFont.Size > 0)
                    {
                        int mappedFontSize = Convert.ToInt32(_timeMappedFont.Size);
                        SizeF mappedSize = pG.MeasureString(time, new Font(_timeMappedFont.FontFamily.Name, mappedFontSize * pG.PageScale, _timeMappedFont.Style));
                        rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(mappedSize.Width + mappedSize.Width / 8), Convert.ToInt32(mappedSize.Height) + 8);
                    }

                    // The background comes from the stored true ARGB color. With Transparency set
                    // it is replaced by the palette color at _Transparency_Key alpha.
                    SolidBrush sb1 = new SolidBrush(Color.FromArgb((int)this._shapeBgTrueCol));

                    if (Transparency)
                    {
                        sb1 = new SolidBrush(Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]));
                    }

                    pG.FillRectangle(sb1, rect);
                }
                else
                {
                    // Other products take the background from the palette row at
                    // ev3ScreenObject._BGColor, whose columns 0, 1 and 2 are red, green and blue.
                    SolidBrush sb1 = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]));

                    if (Transparency)
                    {
                        sb1 = new SolidBrush(Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]));
                    }

                    pG.FillRectangle(sb1, rect);
                }



                // Text is centered both horizontally and vertically inside the computed rectangle.
                drawFormat.LineAlignment = StringAlignment.Center;
                drawFormat.Alignment = StringAlignment.Center;
                int timefontsize = 0;
                // The mapped font is drawn only when its rounded size is above 0. The bounds below
                // are still stored when nothing is drawn.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    string Timefontname = _timeMappedFont.Name;
                    timefontsize = System.Convert.ToInt32(_timeMappedFont.Size);
                    FontStyle Timefontstyle = _timeMappedFont.Style;
                    if (timefontsize > 0)
                    {
                        int timefontsize_temp = timefontsize;
                        Font mfont = new Font(Timefontname, timefontsize * pG.PageScale, Timefontstyle);
                        int yy = 0;
                        if (Timefontname == "Arial" && timefontsize > 60)
                        {
                            yy = timefontsize / 20;
                        }
                        mfont = new Font(Timefontname, timefontsize * pG.PageScale, Timefontstyle);
                        // Smoothing is switched off on the caller's Graphics, and this setting
                        // remains in effect after DrawTime returns.
                        pG.SmoothingMode = SmoothingMode.None;
                        SizeF mappedSize = pG.MeasureString(time, mfont);
                        rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(mappedSize.Width + mappedSize.Width / 8), Convert.ToInt32(mappedSize.Height) + 8);


                        #region NormalTimeDisplay
                        // Up to 48 points the box height is the measured height plus 8. Larger
                        // fonts get plus 14 so the taller glyphs are not clipped.
                        if (timefontsize <= 48)
                            pG.DrawString(time, mfont, new SolidBrush(Color.FromArgb((int)this._shapeFgTrueCol)), rect, drawFormat);
                        else
                        {
                            rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(mappedSize.Width + mappedSize.Width / 8), Convert.ToInt32(mappedSize.Height) + 14);
                            pG.DrawString(time, mfont, new SolidBrush(Color.FromArgb((int)this._shapeFgTrueCol)), rect, drawFormat);
                        }
                        #endregion NormalTimeDisplay
                    }
                }
                else
                {
                    // Non-QT foreground comes from the palette row at ev3ScreenObject._FGColor and
                    // is drawn in Courier New at the scaled size.
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 2]));
                    pG.DrawString(time, new Font(_timeFont, _timeObjectFontSize * pG.PageScale), sb2, rect, drawFormat);
                }

                //Now the Rect contains the display string rendered - store this calculated shape bounding box
                _shapeTL.X = rect.Left;
                // _timeWidth and _timeHeight are not updated from this rectangle, so the next draw
                // starts again from the stored size before re-measuring.
                _shapeTL.Y = rect.Top;
                _shapeBR.X = rect.Right;
                _shapeBR.Y = rect.Bottom;

                x1 = _shapeTL.X;
                y1 = _shapeTL.Y;
                x2 = _shapeBR.X;
                y2 = _shapeBR.Y;

                // ShapeBorder 1 or 2 sets iBorder to 2 or 4, the same amounts Read and ReadXML
                // subtract from the top-left corner. A double border adds a second rectangle 2
                // pixels outside the first.
                if (ShapeBorder == 1)
                {
                    iBorder = 2;
                    pG.DrawRectangle(new Pen(System.Drawing.Color.Black, _shapeLineWidth), rect);
                }
                else if (ShapeBorder == 2)
                {
                    iBorder = 4;
                    pG.DrawRectangle(new Pen(System.Drawing.Color.Black, _shapeLineWidth), rect);
                    // Perfect Double Border for Time.
                    Rectangle borderRect = new Rectangle(_shapeTL.X - 2, _shapeTL.Y - 2, Convert.ToInt32(osize.Width) + 7, rect.Height + 4);
                    pG.DrawRectangle(new Pen(System.Drawing.Color.Black, _shapeLineWidth), borderRect);

                }
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    // QT-supporting products store the measured rectangle corner plus the border
                    // width as the device bottom-right. Convert.ToInt16 throws OverflowException
                    // beyond 32767.
                    _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + iBorder);
                    _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + iBorder);
                }
                else
                {
                    // Other products compute the device bottom-right from the fixed glyph cell
                    // instead of the measured text. For example, with the 5x7 font, "12:30:45" (8
                    // characters) at TL.X 100 with no border gives 100 + 6×8 − 1 = 147, and Y
                    // becomes TL.Y + 8.
                    if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
                    {
                        _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + 6 * (time.Length) - 1 + iBorder);
                        _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 8 + iBorder);
                    }
                    else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
                    {
                        _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + 8 * (time.Length) - 1 + iBorder);
                        _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 16 + iBorder);
                    }
                    else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                    {
                        _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + 12 * (time.Length) - 1 + iBorder);
                        _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 16 + iBorder);
                    }
                    else if (ShapeFont == Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR))
                    {
                        _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + 24 * (time.Length) - 1 + iBorder);
                        _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 32 + iBorder);
                    }
                }
                // The device top-left is pushed inward by the border width on every GDI+ route.
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + iBorder);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + iBorder);
            }//For 4020
        }

        /// <summary>
        /// Draws the string with the glyph renderer inside the current _shapeTL/_shapeBR box. It
        /// then stores device coordinates inset by the border on all four sides, unlike DrawTime,
        /// which adds the border to the bottom-right.
        /// </summary>
        void DrawForResizing(string str, Graphics pG)
        {
            System.Drawing.StringFormat drawFormat1 = new System.Drawing.StringFormat();
            string addString = String.Empty;
            int x1 = _shapeTL.X;
            int y1 = _shapeTL.Y;
            int x2 = _shapeBR.X;
            int y2 = _shapeBR.Y;
            float scale = pG.PageScale;

            int temp;
            int border = 0;
            if (x1 > x2)
            {
                // swap
                temp = x1;
                x1 = x2;
                x2 = temp;
            }

            if (y1 > y2)
            {
                // swap
                temp = y1;
                y1 = y2;
                y2 = temp;
            }
            // Width and height are taken from the normalized corners and copied into _shapeSize.
            _shapeHeight = y2 - y1;
            _shapeWidth = x2 - x1;
            _shapeSize.Height = this._shapeHeight;
            _shapeSize.Width = this._shapeWidth;
            // Text-based products are forced to the TENxFOURTEEN font selection.
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                this.ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);

            Color gtextbg, gtextfg;
            gtextbg = gtextfg = new System.Drawing.Color();

            // QT-supporting products use the stored true colors; others look up RGB rows in the
            // palette by the screen object's color indices.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                gtextbg = Color.FromArgb((int)this._shapeBgTrueCol);
                gtextfg = Color.FromArgb((int)this._shapeFgTrueCol);
            }
            else
            {
                gtextbg = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._BGColor, 2]);
                gtextfg = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._FGColor, 2]);
            }

            Rectangle rect = new Rectangle(x1, y1, this._shapeSize.Width, this._shapeSize.Height);

            // The border width is taken from ev3ScreenObject._Border: 1 gives 2 pixels, 2 gives 4,
            // and any other value gives 0.
            if (this.ev3ScreenObject._Border == 1)
            {
                border = 2;
            }
            else if (this.ev3ScreenObject._Border == 2)
            {
                border = 4;
            }


            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                _shapeTextColor = Color.FromArgb((int)this._shapeFgTrueCol);
            else
                _shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[this.ev3ScreenObject._FGColor, 2]);

            System.Drawing.Brush textbrush = new System.Drawing.SolidBrush(_shapeTextColor);
            drawFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            drawFormat1.Alignment = System.Drawing.StringAlignment.Near;

            _shapeWidth = _shapeBR.X - _shapeTL.X;
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;

            rect = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeWidth, _shapeHeight);
            //Modified the time display size here.
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                rect = new Rectangle(x1, y1, this._shapeSize.Width, this._shapeSize.Height + 3);

            // The screen object's thickness is passed as the font selector, which picks both the
            // glyph cell size and the offset into FontDataBuff.
            DisplayPrizmFontText(str, this.ev3ScreenObject._Thickness, this.ev3ScreenObject._Border, gtextfg, gtextbg, pG);
            // For example, TL (10,10) and BR (106,26) with a single border become device corners
            // (12,12) and (104,24).
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + border);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + border);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - border);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - border);
        }

        /// <summary>
        /// Draws the border lines inside _shapeTL/_shapeBR and fills the background. It then lays
        /// the characters out row by row in fixed cells and hands each one to displayPrizmchar with
        /// its starting offset into FontDataBuff. Characters that do not fit the computed grid are
        /// not drawn.
        /// </summary>
        public void DisplayPrizmFontText(string TextObjectText, int font, int border, Color FG, Color BG, Graphics pG)
        {
            int boundingWidth = 0;//Drawable width of the screen object
            int boundingHeight = 0;//Drawable height of the screen object
            int noOfCol = 0;//Number of characters that fit in a row
            int noOfRow = 0;//Number of character rows that fit in the area
            int strIndex = 0;
            int fontIndex = 0;
            int charWidth = 12;//Font 2
            int charHeight = 16;
            int charCountWidth = 0;
            // Cell size per selector: 0 is 6x8, 1 is 12x16, 2 is 24x32, 3 is 9x16. Any other value
            // keeps the 12x16 default, but the glyph offset then stays 0.
            switch (font)//Initialize the character cell size as per the font
            {
                case 0:    // FONT_5 - for time and date only
                    charWidth = 6;
                    charHeight = 8;
                    break;
                case 1:    // FONT_7 - for time and date only
                    charWidth = 12;
                    charHeight = 16;
                    break;
                case 2:    // FONT_10
                    charWidth = 24;
                    charHeight = 32;
                    break;
                case 3:    // FONT_5X5
                    charWidth = 9;
                    charHeight = 16;
                    break;
            }
            //screen canvas
            Point ptTL = new Point(), ptBR = new Point();
            Rectangle rect = new Rectangle();//Screen object (view port) area 
            Pen pen1 = new Pen(Color.Black, 1);

            // Border drawing - draw line
            if (border == 1)//SINGLE BORDER
            {
                // A single border is drawn 2 pixels inside the shape corners.
                ptTL = _shapeTL; ptBR = _shapeBR;
                // offset 2 pixels from the drawing canvas borders on single line set
                ptTL.X += 2; ptTL.Y += 2;
                ptBR.X -= 2; ptBR.Y -= 2;
                rect.X = ptTL.X;
                rect.Y = ptTL.Y;
                rect.Width = ptBR.X - ptTL.X;
                rect.Height = ptBR.Y - ptTL.Y;
                pG.DrawRectangle(pen1, rect);
            }
            else if (border == 2)//SET DOUBLE BORDER
            {
                ptTL = _shapeTL; ptBR = _shapeBR;

                ptTL.X += 2; ptTL.Y += 2;
                ptBR.X -= 2; ptBR.Y -= 2;
                rect.X = ptTL.X;
                rect.Y = ptTL.Y;
                rect.Width = ptBR.X - ptTL.X;
                rect.Height = ptBR.Y - ptTL.Y;
                pG.DrawRectangle(pen1, rect);

                // The second rectangle of a double border is drawn a further 2 pixels inside, so
                // it sits 4 pixels in from the corners.
                ptTL.X += 2; ptTL.Y += 2;
                ptBR.X -= 2; ptBR.Y -= 2;
                rect.X = ptTL.X;
                rect.Y = ptTL.Y;
                rect.Width = ptBR.X - ptTL.X;
                rect.Height = ptBR.Y - ptTL.Y;
                pG.DrawRectangle(pen1, rect);
            }
            else
            {
                ptTL = _shapeTL; ptBR = _shapeBR;
            }

            //screen dim (drawable width and height)
            boundingWidth = ptBR.X - ptTL.X;
            boundingHeight = ptBR.Y - ptTL.Y;

            //total chars that fit in the bounding box
            noOfCol = boundingWidth / charWidth;
            noOfRow = boundingHeight / charHeight;

            // adjust for borders
            if (border == 1)//SINGLE BORDER
            {
                // Moves the text origin another 2 pixels in, for both single and double borders,
                // so glyphs clear the inner border line.
                ptTL.X += 2;
                ptTL.Y += 2;
            }
            else if (border == 2)//DOUBLE BORDER
            {
                ptTL.X += 2;
                ptTL.Y += 2;
            }

            Rectangle area = new Rectangle();
            // With a border, the background fill starts 1 pixel up and left of the text origin and
            // is 2 pixels narrower and shorter than the bounded area. Without a border it covers
            // the whole bounded area.
            if (border > 0)
            {
                area.X = ptTL.X - 1;
                area.Y = ptTL.Y - 1;
                area.Width = boundingWidth - 2;
                area.Height = boundingHeight - 2;
            }
            else
            {
                area.X = ptTL.X;
                area.Y = ptTL.Y;
                area.Width = boundingWidth;
                area.Height = boundingHeight;
            }
            SolidBrush sb = new SolidBrush(BG);
            pG.FillRectangle(sb, area);


            //Start writing the leading char from top-left of the screen area
            for (int row = 0; row < noOfRow; row++)
            {
                // Cells are filled left to right, then top to bottom. Each cell takes the next
                // character code, with a space (32) used if the index runs past the text.
                for (int col = 0; col < noOfCol; col++)
                {

                    int current = 0;

                    if (strIndex <= TextObjectText.Length - 1)
                        current = (int)TextObjectText[strIndex];
                    else                                                // if less chars than the space - fill with blank
                        current = 32;

                    // calculate the start of the font matrix for the character
                    switch (font)
                    {
                        // Each table offset is a base plus the character code times the glyph's
                        // byte length. For selectors 0 to 2 that length equals cell width × (cell
                        // height / 8): 6, 24 and 96 bytes.
                        case 0:    // FONT_5 for time and date
                            fontIndex = 6 * current;
                            break;
                        case 1:    // FONT_7 for time and date
                            fontIndex = 0x600 + 24 * current;
                            break;
                        case 2:    // FONT_10
                            fontIndex = 0x1E00 + 96 * current;
                            break;
                        case 3:    // FONT_5X5
                            fontIndex = 0x7E00 + 16 * current;
                            break;
                    }

                    // Each cell's pixel position is its column and row times the cell size,
                    // measured from the adjusted text origin.
                    displayPrizmchar(ptTL.X + col * charWidth, ptTL.Y + row * charHeight, charWidth, charHeight, FG, BG, fontIndex, pG);
                    strIndex += 1;


                    // if we have printed the str don't display anything more
                    if (strIndex >= TextObjectText.Length)
                        break;
                }

                if (strIndex >= TextObjectText.Length)
                    return;
            }
        }
        /// <summary>
        /// Expands one glyph from FontDataBuff into a charHeight × charWidth matrix, then draws it
        /// as a bitmap at (startX, startY). Bytes are consumed column by column. Within a column
        /// they run top band to bottom band, and each byte covers 8 vertical pixels.
        /// </summary>
        public void displayPrizmchar(int startX, int startY, int charWidth, int charHeight, Color FG, Color BG, int startIndex, Graphics g)
        {
            int indexLoop = 0;
            int jndexLoop = 0;

            Byte[,] dispMatrix = new Byte[charHeight, charWidth];

            for (jndexLoop = 0; jndexLoop < charWidth; jndexLoop++)
                for (indexLoop = 0; indexLoop < charHeight; indexLoop++)
                    dispMatrix[indexLoop, jndexLoop] = 0;

            int noOfCols = charWidth;
            // Number of 8-pixel bands per column, e.g. 16 / 8 = 2 bytes for a 16-pixel-high glyph.
            int noOfRows = (charHeight / 8);//Each font byte holds 8 vertical pixels

            int methodFontIndex = 0;
            // Each column of a character is made of one or more bytes, each byte giving 8 vertical pixels
            for (jndexLoop = 0; jndexLoop < noOfCols; jndexLoop++)
            {
                for (indexLoop = 0; indexLoop < noOfRows; indexLoop++)
                {
                    string str = "";
                    ushort value = 0;
                    // methodFontIndex advances once per byte, so a 12x16 glyph reads 24
                    // consecutive bytes from startIndex.
                    value = CommonConstants.FontDataBuff[startIndex + methodFontIndex];//The series of bytes to be merged to a font.
                    str = CommonConstants.FormatedDecimalToBinary(value); //Get Binary Of Font Value
                    methodFontIndex += 1;

                    int len = 0;
                    len = str.Length;                               // 1/0 (ON/OFF) bits mask

                    // The first character of the 8-character binary string goes to the band's
                    // bottom row and the eighth to its top row. The matrix holds character codes,
                    // '1' = 49 and '0' = 48.
                    for (int count1 = 0; count1 < 8; count1++)
                    {
                        //ex 49=1, 48=0
                        dispMatrix[7 - count1 + indexLoop * 8, jndexLoop] = (Byte)str[count1];
                    }
                }
            }


            // Only cells holding '1' are set to the foreground color. Other pixels keep the new
            // bitmap's initial content, so the background fill drawn earlier shows through.
            Bitmap bitmap = new Bitmap(charWidth, charHeight);
            for (jndexLoop = 0; jndexLoop < charWidth; jndexLoop++)
            {
                for (indexLoop = 0; indexLoop < charHeight; indexLoop++)
                {
                    // only display '1' 
                    if (dispMatrix[indexLoop, jndexLoop] == 49)//49 for 1
                        bitmap.SetPixel(jndexLoop, indexLoop, FG);

                }
            }
            Rectangle bitmapRectangle = new Rectangle(startX, startY, charWidth, charHeight);
            g.DrawImage(bitmap, bitmapRectangle);
        }

        // The below function, generates the screen size data to be written in the receipe file            
        public override void SetTotalSize()
        {
            // timeLen is 2: one byte for the format and one for the pad, matching the two bytes
            // Write emits after the tag. For example, a 24-byte record, a 4-byte tag and no
            // animation bytes give a screen object size of 26 and a total size of 30.
            int timeLen = 0;

            // Get Shape Animation Bytes
            int animBytes = this.GetShapeAnimationBytes();

            // Add length for Time Properties
            timeLen++;
            // For Byte Alignment Problem
            timeLen++;

            // The below formula actually gets the Direct/Indirect Tag ID byte alignment value
            this._shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + this.ShapeIndirectAddressTag.Length - 4 + animBytes + timeLen);

            // The below formula actually gets the Total Screen Object Size
            this._shapeObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + this.ShapeIndirectAddressTag.Length + animBytes + timeLen);
        }

        /// <summary>
        /// Resets the device record to per-product defaults. Background index 26 or 15 and
        /// font/thickness 2 or 1 are set only for the product IDs listed; other products keep their
        /// current values there. Foreground is set to 0, type to 7 and size to 28. Both this
        /// object's count and the shared static counter are set to 1, which changes the numbering
        /// of every Time created afterwards.
        /// </summary>
        public void SetTimeValues(int piProductId)
        {
            // Following Logic is added for resetting the Array Index to First item(Black for BackGround, White for ForeGround and 
            // 5X7 for True Font.
            this._shapeEV3Shape._AdjustingByte = 0;
            this._shapeEV3Shape._Animation = 0;

            #region Background color

            if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                this._shapeEV3Shape._BGColor = 26; //3503 defaults to white
            else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                this._shapeEV3Shape._BGColor = 15;

            #endregion
            #region Time Font Size

            // The ID list plus the 4043- and 4070-compatible checks set both size fields and the
            // thickness to 2. DrawTime later overwrites _timeObjectFontSize whenever ShapeFont
            // matches one of its four fonts.
            if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230 || CommonConstants.IsProductCompatibleWith4043(piProductId) || CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                this._timeObjectFontSize = 2; // Smallest(5X7) font is choosed.
                this._timefontsize = 2; // Smallest(5X7) font is choosed.
                this._shapeEV3Shape._Thickness = 2; // Fixed Thickness
            }
            else if (piProductId == 5712 || piProductId == 5710)
            {
                this._timeObjectFontSize = 1;
                this._timefontsize = 1;
                this._shapeEV3Shape._Thickness = 1; // Fixed Thickness of 6/12
            }

            #endregion
            this._shapeEV3Shape._Border = 0;
            this._shapeEV3Shape._ColorAnimation = 0;
            this._shapeEV3Shape._FGColor = 0;
            this._shapeFgTrueCol = 0;
            this._shapeEV3Shape._FlashScrollSpeed = 0;
            this._shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            this._shapeEV3Shape._ObjectNumber = 1;
            this._shapeEV3Shape._ObjectType = 7;
            // The size stays at 28 until SetTotalSize recomputes it from the record, tag and
            // animation lengths.
            this._shapeEV3Shape._ScreenObjectSize = 28;
            this._shapeEV3Shape._ZLevel = 0;

            this._timeFormat = 0;
            this._timeObjectCount = 1;
            // With the static counter at 1, the next Time constructed receives ObjectCount 2.
            _timeObjectID = 1;
        }
        public uint ObjectCount { get { return this._timeObjectCount; } }
        public bool Transparency { get { return this._timeTransparency; } set { this._timeTransparency = value; } }
        public byte TimeFormat { get { return this._timeFormat; } set { this._timeFormat = value; } }
        public uint TimeTextTrueCol { get { return this._timeTextTrueCol; } set { this._timeTextTrueCol = value; } }
        public uint TimeTrueBgCol { get { return this._timeTrueBgCol; } set { this._timeTrueBgCol = value; } }

        /// <summary>
        /// The setter accepts null; convertApplication skips rescaling in that case.
        /// </summary>
        public Font MappedFont { get { return _timeMappedFont; } set { _timeMappedFont = value; } }

        /// <summary>
        /// Appends one row describing this object to the per-type XML file in SavePath and, when
        /// animation is enabled, an animation row. If that file does not exist yet, the schema is
        /// loaded from the template folder under the current directory. The whole dataset is
        /// rewritten on every call, so calling twice for one ObjID leaves two rows.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, String SavePath)
        {
            DataSet shapeDataSet = new DataSet();
            DataSet defaultDataSet = new DataSet();
            String path;
            String pathDefAnimation;
            // The template and saved file names are the numeric TIME object type followed by the
            // object XML extension.
            path = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)DrawingObjects.TIME) + CommonConstants.objectXMLFileExtension;
            pathDefAnimation = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((int)DrawingObjects.TIME) + CommonConstants.objectXMLFileExtension;

            DataTable objectInfoDT = new DataTable();
            DataTable objectAnimationDT = new DataTable();
            // When the file exists its ObjInfo table is reused. An Animation table is cloned from
            // the default template and added only when the file lacks one and this object uses
            // animation; otherwise objectAnimationDT may stay null.
            if (File.Exists(SavePath))
            {
                shapeDataSet.ReadXml(SavePath);
                objectAnimationDT = shapeDataSet.Tables["Animation"];
                objectInfoDT = shapeDataSet.Tables["ObjInfo"];
                if (objectAnimationDT == null)
                {
                    if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 ||
                            _shapeEV3Shape._ColorAnimation == 1)
                    {
                        defaultDataSet.ReadXml(pathDefAnimation);
                        objectAnimationDT = defaultDataSet.Tables["Animation"].Copy();
                        objectAnimationDT.Rows.Clear();
                        shapeDataSet.Tables.Add(objectAnimationDT);
                    }
                }
            }
            else
            {
                // For a new file both tables come from templates with their rows cleared, so only
                // objects written from now on appear.
                shapeDataSet.ReadXml(path);
                defaultDataSet.ReadXml(pathDefAnimation);
                objectAnimationDT = defaultDataSet.Tables["Animation"].Copy();
                objectInfoDT = shapeDataSet.Tables["ObjInfo"];
                objectAnimationDT.Rows.Clear();
                objectInfoDT.Rows.Clear();
                shapeDataSet.Tables.Add(objectAnimationDT);
            }

            // An animation row is written only when _Animation is 1, 2 or 3, or when
            // _ColorAnimation is 1.
            if (this._shapeEV3Shape._Animation == 1 || this._shapeEV3Shape._Animation == 2 || this._shapeEV3Shape._Animation == 3 ||
                        this._shapeEV3Shape._ColorAnimation == 1)
                this.WriteAnimationXML(pFileStream, objectAnimationDT);

            DataRow dr = objectInfoDT.NewRow();

            dr["ObjID"] = this.ObjectID;
            dr["DTgID"] = this.ShapeDirectAddressTagID;
            dr["IDTgID"] = this.ShapeIdirectAddressTagID;
            dr["TimeFrmt"] = this._timeFormat;
            dr["Trans"] = this.Transparency;
            dr["ChrOfFaceNm"] = this.MappedFont.FontFamily.Name.ToString();
            if (this.MappedFont == null)
                this.getDrawData();
            // The font size is stored as a float, and the style is stored as its integer value in
            // string form.
            dr["FntSz"] = this.MappedFont.Size;
            dr["FntStyle"] = Convert.ToInt32(this.MappedFont.Style).ToString();

            objectInfoDT.Rows.Add(dr);
            objectInfoDT.AcceptChanges();
            // AcceptChanges marks the new row as unchanged before the dataset is written over the
            // saved file.
            shapeDataSet.WriteXml(SavePath);

            // objectAnimationDT is null-checked before disposal because the existing-file branch
            // can leave it unset.
            if (objectAnimationDT != null)
                objectAnimationDT.Dispose();
            objectInfoDT.Dispose();

        }
        /// <summary>
        /// Loads this object's settings from the per-type XML file in pFilePath, matching rows on
        /// pObjID. If the file is missing nothing changes, not even ObjectID. Transparency and the
        /// font columns are optional, so files without them keep the current values.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, String pFilePath, int pObjID)
        {
            DataSet shapeDataSet = new DataSet();
            pFilePath = pFilePath + "\\" + Convert.ToString((int)DrawingObjects.TIME) + CommonConstants.objectXMLFileExtension;
            DataTable objectAnimationDT = new DataTable();
            DataTable objectInfoDT = new DataTable();
            if (File.Exists(pFilePath))
            {
                this.ObjectID = Convert.ToUInt32(pObjID);
                shapeDataSet.ReadXml(pFilePath);
                if (shapeDataSet.Tables.Contains("Animation"))
                {
                    objectAnimationDT = shapeDataSet.Tables["Animation"];
                    // Only the first matching animation row is used; further rows for the same
                    // ObjID are ignored.
                    DataRow[] animationData = objectAnimationDT.Select("ObjID = '" + this.ObjectID + "'");
                    if (animationData.Length > 0)
                        this.ReadAnimationXML(pfilestream, animationData[0]);
                }
                if (shapeDataSet.Tables.Contains("ObjInfo"))
                {
                    objectInfoDT = shapeDataSet.Tables["ObjInfo"];
                    // As with animation, the first ObjInfo row for this ObjID wins. This matters
                    // because WriteXML appends a new row on every call.
                    DataRow[] objInfoDataRow = objectInfoDT.Select("ObjID = '" + this.ObjectID + "'");
                    if (objInfoDataRow.Length > 0)
                    {
                        this.ObjectID = Convert.ToUInt32(objInfoDataRow[0]["ObjID"]);
                        this.ShapeDirectAddressTagID = Convert.ToInt32(objInfoDataRow[0]["DTgID"]);
                        this.ShapeIdirectAddressTagID = Convert.ToInt32(objInfoDataRow[0]["IDTgID"]);
                        // TimeFrmt and the tag columns are read unconditionally, so the ObjInfo
                        // table must contain them.
                        this._timeFormat = Convert.ToByte(objInfoDataRow[0]["TimeFrmt"]);
                        if (shapeDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                            this._timeTransparency = Convert.ToBoolean(objInfoDataRow[0]["Trans"]);
                        string fontName = string.Empty;
                        float fontSize = 0;
                        int fontStyle = 0;
                        if (shapeDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm"))
                            fontName = objInfoDataRow[0]["ChrOfFaceNm"].ToString();
                        if (shapeDataSet.Tables["ObjInfo"].Columns.Contains("FntSz"))
                            fontSize = CommonConstants.ConvertStringToFloat(objInfoDataRow[0]["FntSz"].ToString());
                        if (shapeDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle"))
                            fontStyle = Convert.ToInt32(objInfoDataRow[0]["FntStyle"]);
                        // The mapped font is replaced only when a face name was found; otherwise
                        // the current font stays.
                        if (fontName != null && fontName != "")
                            this.MappedFont = new Font(fontName, fontSize, (FontStyle)fontStyle);

                        #region Add Border For Time

                        // The same outward shift as the binary Read: 2 pixels for a single border
                        // and 4 for a double, later added back by DrawTime as iBorder.
                        if (this.ShapeBorder == Convert.ToByte(BorderType.SINGLE))
                        {
                            this._shapeTL.X = this._shapeTL.X - 2;
                            this._shapeTL.Y = this._shapeTL.Y - 2;
                        }
                        else if (this.ShapeBorder == Convert.ToByte(BorderType.DOUBLE))
                        {
                            this._shapeTL.X = this._shapeTL.X - 4;
                            this._shapeTL.Y = this._shapeTL.Y - 4;
                        }
                        // The same clamp as Read: thickness above 3 becomes 0, keeping it a valid
                        // glyph selector.
                        if (this._shapeEV3Shape._Thickness > 3)
                        {
                            this._shapeEV3Shape._Thickness = 0;
                        }

                        #endregion Add Border For Time
                    }
                }
            }
        }
    }
}
