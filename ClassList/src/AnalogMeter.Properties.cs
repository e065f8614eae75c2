/*
 * Reads, draws and exposes the settings of an analog meter shape. Read calls ReadAnalogMeter
 * first, then sizes a pixel buffer from the shape bounds and copies those bounds and the line
 * width into _shapeEV3Shape. It then jumps to a picture block located through PictureAddress and
 * returns the stream to where the record ended, so later reads line up. ReadTaskInfo reads a fixed
 * block of touch and task fields, but only for older project versions. NeedleThickness draws a
 * needle as a band of parallel one-pixel lines and records the end points of each offset line. The
 * properties mostly pass straight through to fields; the arc-percentage setters keep a 100 total,
 * and several properties read or write fields inside _amCommonInfo.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;



namespace ClassList
{
    public partial class AnalogMeter : Rectangular
    {
        #region Function

        /// <summary>
        /// Reads the meter record and the header of its picture block. The stream ends up just
        /// after the meter record, not after the picture data, because the picture block is reached
        /// by an absolute seek and the saved position is restored afterwards.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {

            long currPtr = 0;
            long saveCurr = 0;
            short ua, ub;


            uint outOffset = 0;
            // One buffer of PROPSIZE32 bytes is reused for every read below, so each read
            // overwrites the previous value.
            byte[] tempArr = new byte[CommonConstants.PROPSIZE32];

            // This runs before anything else, so the stream sits past the meter record when
            // saveCurr is taken.
            ReadAnalogMeter(pFileStream);

            // This is the return point used by the final Seek, so callers continue reading from
            // the end of the meter record.
            saveCurr = pFileStream.Position;
            // One byte per pixel, with inclusive bounds: TL (10,20) and BR (19,24) give 5 rows of
            // 10 columns, 50 bytes. Bounds where BR is above or left of TL give a negative size,
            // and C# throws OverflowException for that.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

            // The bounds are stored as 16-bit values, and Convert.ToInt16 throws OverflowException
            // for any coordinate outside the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            // NeedleThickness later reads this copied thickness to decide how many parallel lines
            // make up the needle.
            _shapeLineWidth = _shapeEV3Shape._Thickness;
            #region Reading of Addr

            // Each PictureAddress element is shifted left by its own index and added in, so {3, 1,
            // 2} gives 3 + 2 + 8 = 13. An empty array leaves the offset at 0, the start of the
            // file.
            for (int z = 0; z < PictureAddress.Length; z++)
                currPtr += PictureAddress[z] << z;
            #endregion

            // This is an absolute seek from the start of the file, independent of the current
            // position.
            pFileStream.Seek(currPtr, SeekOrigin.Begin);

            #region Read Normal Picture Index

            // The first 32-bit word of the picture block is read only to step past it; its value
            // is discarded.
            pFileStream.Read(tempArr, 0, tempArr.Length);

            // The second word, assembled by MAKEINT, gives the count that bounds the loop below.
            pFileStream.Read(tempArr, 0, tempArr.Length);
            int highPictCount = CommonConstants.MAKEINT(tempArr);

            // The pass count is the word divided by PROPSIZE32 with integer division, so a value
            // smaller than PROPSIZE32 gives no passes.
            for (int z = 0; z < (highPictCount / (CommonConstants.PROPSIZE32)); z++)
            {
                if (_rectanglePixelArray.Length <= outOffset)
                {
                        break;
                }
            }
            #endregion
            
            // Restoring saveCurr undoes the jump to the picture block, so the next object is read
            // from the end of this meter record.
            pFileStream.Seek(saveCurr, SeekOrigin.Begin);

            return;
        }
        /// <summary>
        /// Reads 4 bytes for the touch key, then ten 16-bit fields: the bounds, the three task
        /// counts and the three task totals. That is 24 bytes in all, and it must match the stored
        /// field order exactly. Version 44 and later read nothing here and leave the stream where
        /// it was.
        /// </summary>
        public override void ReadTaskInfo(FileStream pFileStream)
        {
            // The gate depends only on the global ProjectReadVersion, not on anything stored in
            // this object.
            if (CommonConstants.ProjectReadVersion < 44)
            {
                byte[] tempArr = new byte[CommonConstants.PROPSIZE16];
                byte[] tempArr2 = new byte[CommonConstants.PROPSIZE32];

                // The touch key is a 4-byte integer, unlike the 2-byte words that follow.
                pFileStream.Read(tempArr2, 0, 4); this._amTouchKeyByte = CommonConstants.MAKEINT(tempArr2);

                // These four words set the fields behind PtTopLeftX/Y and PtBottomRtX/Y, which are
                // separate from ShapeTL/ShapeBR.
                pFileStream.Read(tempArr, 0, 2); _amPtTopLeftX = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
                pFileStream.Read(tempArr, 0, 2); _amPtTopLeftY = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
                pFileStream.Read(tempArr, 0, 2); _amPtBottomRtX = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
                pFileStream.Read(tempArr, 0, 2); _amPtBottomRtY = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);

                // The per-kind task counts come next, in press, pressed, release order; the totals
                // follow in the same order.
                pFileStream.Read(tempArr, 0, 2); _amNoOfPressTasks = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
                pFileStream.Read(tempArr, 0, 2); _amNoOfPressedTasks = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
                pFileStream.Read(tempArr, 0, 2); _amNoOfReleaseTasks = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);

                pFileStream.Read(tempArr, 0, 2); _amTotalPressTasks = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
                pFileStream.Read(tempArr, 0, 2); _amTotalPressedTasks = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
                pFileStream.Read(tempArr, 0, 2); _amTotalReleaseTasks = CommonConstants.MAKEWORD(tempArr[0], tempArr[1]);
            }
            return;
        }
        /// <summary>
        /// Writing is handed entirely to WriteAnalogMeter; nothing is added here around that call.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            WriteAnalogMeter(pFileStream);
        }
        public override void WriteTaskInfo(FileStream pFileStream)
        {
        }
        #endregion
        #region Enhancing a rectangle module with additional attributes of top left and bottom right x,y
        /// <summary>
        /// The flag is set before the base handler runs, so anything the base handler triggers
        /// already sees it as true. PicturByteFlag reads and clears it.
        /// </summary>
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            _amMouseUpFlag = true;
            base.OnMouseUp(sender, e);
        }
        #endregion
        #region Function That Converts a Double Word Value To Four Bytes

        /// <summary>
        /// Splits a 32-bit value into little-endian bytes: 0x12345678 becomes [0x78, 0x56, 0x34,
        /// 0x12]. pTemparr needs at least four elements or the first assignment throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void BREAKINT(byte[] pTemparr, uint pProperty)
        {
            pTemparr[3] = (byte)((pProperty & 0xff000000) >> 24);
            pTemparr[2] = (byte)((pProperty & 0x00ff0000) >> 16);
            pTemparr[1] = (byte)((pProperty & 0x0000ff00) >> 8);
            pTemparr[0] = (byte)((pProperty & 0x000000ff));
            return;
        }

        #endregion
        #region Function for bordering the Needle of Analog Clock
        //at creation screen needle is thicker than at edit screen
        //it is a member of AnalogMeter class to make all analog clock like objects use it
        public void NeedleThickness(Graphics pGraphics, Color tempCol, int tx1, int ty1, int tx2, int ty2)
        {
            // A width of 0 or 1 falls through to the final else and draws a single line. Wider
            // needles draw the centre line plus width minus one offset lines, and record each
            // offset line's end points in _NeedleThicknessShapeTL and _NeedleThicknessShapeBR.
            if (_shapeLineWidth > 1)
            {
                // The needle's x and y differences.
                int deltaX = tx2 - tx1;
                int deltaY = ty2 - ty1;
                float m = 0;

                float abs_m = 0;
                // This copy is decremented below, so _shapeLineWidth itself stays unchanged.
                byte needleThickness = _shapeLineWidth;

                int k, t;

                // A vertical needle has no slope to compute, so it is widened sideways by shifting
                // x.
                if (deltaX == 0)
                {
                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
                    // The centre line is already drawn, so it counts as one pixel of the width;
                    // the rest is split between the two sides.
                    needleThickness--;
                    // With an even remainder the two sides get equal halves. Width 5 leaves 4:
                    // x+1, x+2 on one side and x-1, x-2 on the other.
                    if (needleThickness % 2 == 0)
                    {
                        // Right-side offsets are stored from index 0; left-side offsets are stored
                        // starting at needleThickness / 2.
                        for (k = 1; k <= needleThickness / 2; k++)//to draw at right side of thickness1
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 + k, ty1, tx2 + k, ty2);
                            _NeedleThicknessShapeTL[k - 1] = new Point(tx1 + k, ty1);
                            _NeedleThicknessShapeBR[k - 1] = new Point(tx2 + k, ty2);
                        }
                        for (t = 1; t <= needleThickness / 2; t++)//to draw at right side of thickness2
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 - t, ty1, tx2 - t, ty2);
                            {
                                _NeedleThicknessShapeTL[t - 1 + needleThickness / 2] = new Point(tx1 - t, ty1);
                                _NeedleThicknessShapeBR[t - 1 + needleThickness / 2] = new Point(tx2 - t, ty2);
                            }
                        }
                    }
                    else//for odd thickness value
                    {
                        // With an odd remainder the minus side gets the extra line. Width 4 leaves
                        // 3: x+1 on one side, and x-1, x-2 on the other.
                        for (k = 1; k <= needleThickness / 2; k++)//to draw at right side of thickness1
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 + k, ty1, tx2 + k, ty2);
                            _NeedleThicknessShapeTL[k - 1] = new Point(tx1 + k, ty1);
                            _NeedleThicknessShapeBR[k - 1] = new Point(tx2 + k, ty2);
                        }
                        // Left offsets are written from index needleThickness / 2 + 1, so width 4
                        // writes indices 0, 2 and 3. Both arrays must therefore hold at least four
                        // elements for that width.
                        for (t = 1; t <= (needleThickness / 2) + 1; t++)//to draw at right side of thickness2
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 - t, ty1, tx2 - t, ty2);
                            _NeedleThicknessShapeTL[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx1 - t, ty1);
                            _NeedleThicknessShapeBR[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx2 - t, ty2);
                        }
                    }
                }
                else
                {
                    // The slope uses float division, so 3 / 2 gives 1.5 rather than the integer 1.
                    if (deltaX != 0)
                        m = ((float)(ty2 - ty1) / (tx2 - tx1)); //to get slope of needle

                    // abs_m is the slope's magnitude and picks between sideways and up/down
                    // widening.
                    if (m > 0)
                        abs_m = m;
                    else
                        abs_m = m * (-1);
                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
                    needleThickness--;
                    // For a steep needle (|slope| at least 1), shifting x keeps the copies apart.
                    // Shifting y would slide them along an almost vertical line and barely widen
                    // it.
                    if (abs_m >= 1)
                    {
                        if (needleThickness % 2 == 0)
                        {
                            for (k = 1; k <= needleThickness / 2; k++)//to draw at right side of thickness1
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 + k, ty1, tx2 + k, ty2);
                                _NeedleThicknessShapeTL[k - 1] = new Point(tx1 + k, ty1);
                                _NeedleThicknessShapeBR[k - 1] = new Point(tx2 + k, ty2);
                            }
                            for (t = 1; t <= needleThickness / 2; t++)//to draw at right side of thickness2
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 - t, ty1, tx2 - t, ty2);
                                {
                                    _NeedleThicknessShapeTL[t - 1 + needleThickness / 2] = new Point(tx1 - t, ty1);
                                    _NeedleThicknessShapeBR[t - 1 + needleThickness / 2] = new Point(tx2 - t, ty2);
                                }
                            }
                        }
                        else//for odd thickness value
                        {
                            for (k = 1; k <= needleThickness / 2; k++)//to draw at right side of thickness1
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 + k, ty1, tx2 + k, ty2);
                                _NeedleThicknessShapeTL[k - 1] = new Point(tx1 + k, ty1);
                                _NeedleThicknessShapeBR[k - 1] = new Point(tx2 + k, ty2);
                            }
                            for (t = 1; t <= (needleThickness / 2) + 1; t++)//to draw at right side of thickness2
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 - t, ty1, tx2 - t, ty2);
                                _NeedleThicknessShapeTL[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx1 - t, ty1);
                                _NeedleThicknessShapeBR[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx2 - t, ty2);
                            }
                        }
                    }
                    else
                    {
                        // For a shallow needle (|slope| below 1), the copies are shifted in y
                        // instead: +k downward and -t upward on screen.
                        if (needleThickness % 2 == 0)
                        {
                            for (k = 1; k <= needleThickness / 2; k++)//to draw at bottom side of thickness1
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + k, tx2, ty2 + k);
                                _NeedleThicknessShapeTL[k - 1] = new Point(tx1, ty1 + k);
                                _NeedleThicknessShapeBR[k - 1] = new Point(tx2, ty2 + k);
                            }
                            for (t = 1; t <= needleThickness / 2; t++)//to draw at top(upside) side of thickness2
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - t, tx2, ty2 - t);
                                _NeedleThicknessShapeTL[t - 1 + needleThickness / 2] = new Point(tx1, ty1 - t);
                                _NeedleThicknessShapeBR[t - 1 + needleThickness / 2] = new Point(tx2, ty2 - t);
                            }
                        }
                        else//for odd thickness value
                        {
                            // The odd case matches the vertical branch: the upward side gets one
                            // extra line and its indices start at needleThickness / 2 + 1.
                            for (k = 1; k <= needleThickness / 2; k++)//to draw at bottom side of thickness1
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + k, tx2, ty2 + k);
                                _NeedleThicknessShapeTL[k - 1] = new Point(tx1, ty1 + k);
                                _NeedleThicknessShapeBR[k - 1] = new Point(tx2, ty2 + k);
                            }
                            for (t = 1; t <= (needleThickness / 2) + 1; t++)//to draw at top(upside) side of thickness2
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - t, tx2, ty2 - t);
                                _NeedleThicknessShapeTL[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx1, ty1 - t);
                                _NeedleThicknessShapeBR[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx2, ty2 - t);
                            }
                        }
                    }
                    // A horizontal needle has slope 0, so it has already been through the shallow
                    // branch above; this block draws those same y-shifted lines into the same
                    // array slots again.
                    if (deltaY == 0)
                    {
                        if (needleThickness % 2 == 0)
                        {
                            for (k = 1; k <= needleThickness / 2; k++)//to draw at bottom side of thickness1
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + k, tx2, ty2 + k);
                                _NeedleThicknessShapeTL[k - 1] = new Point(tx1, ty1 + k);
                                _NeedleThicknessShapeBR[k - 1] = new Point(tx2, ty2 + k);
                            }
                            for (t = 1; t <= needleThickness / 2; t++)//to draw at top(upside) side of thickness2
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - t, tx2, ty2 - t);
                                _NeedleThicknessShapeTL[t - 1 + needleThickness / 2] = new Point(tx1, ty1 - t);
                                _NeedleThicknessShapeBR[t - 1 + needleThickness / 2] = new Point(tx2, ty2 - t);
                            }
                        }
                        else//for odd thickness value
                        {
                            for (k = 1; k <= needleThickness / 2; k++)//to draw at bottom side of thickness1
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + k, tx2, ty2 + k);
                                _NeedleThicknessShapeTL[k - 1] = new Point(tx1, ty1 + k);
                                _NeedleThicknessShapeBR[k - 1] = new Point(tx2, ty2 + k);
                            }
                            for (t = 1; t <= (needleThickness / 2) + 1; t++)//to draw at top(upside) side of thickness2
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - t, tx2, ty2 - t);
                                _NeedleThicknessShapeTL[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx1, ty1 - t);
                                _NeedleThicknessShapeBR[t - 1 + ((needleThickness / 2) + 1)] = new Point(tx2, ty2 - t);
                            }
                        }
                    }
                }
            }
            else
                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
        }
        /// <summary>
        /// The properties from here on mostly pass straight through to the fields, unless noted
        /// otherwise.
        /// </summary>
        public short NoOfLanguage
        {
            get { return _amNoOfLang; }
            set { _amNoOfLang = value; }
        }
        /// <summary>
        /// Read combines these values into the absolute file offset of the picture block, as shown
        /// in Read.
        /// </summary>
        public int[] PictureAddress
        {
            get { return _amPictAddr; }
            set { _amPictAddr = value; }
        }
        public CommonInformation CommonInfo
        {
            get { return _amCommonInfo; }
            set { _amCommonInfo = value; }
        }
        public double[] ColorRanges
        {
            get { return _amColorRanges; }
            set { _amColorRanges = value; }
        }

        /// <summary>
        /// A new value is stored only if it is nonzero and the three arcs then total at most 100.
        /// The flag is set from the sum using the offered value, even when that value is rejected.
        /// With middle 30 and upper 30: a value of 50 sums to 110, so it is rejected and the flag
        /// becomes false; 40 is stored and the flag becomes false; 20 is stored and the flag
        /// becomes true.
        /// </summary>
        public int Meter4ArcPersentageLower
        {
            get { return this._meter4ArcPersentageLower; }

            set
            {
                // A value of 0 is never stored, but with a sum under 100 it still sets the flag to
                // true.
                if (value + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper <=100 && value!=0)
                {
                    this._meter4ArcPersentageLower = value;
                }
                if (value + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper < 100)
                {
                    this._speedoM4ArcPersentageFlag = true;
                }
                else
                    this._speedoM4ArcPersentageFlag = false;
            }

        }

        /// <summary>
        /// This follows the same rule as the lower arc: the value is kept only if it is nonzero and
        /// the total stays at or below 100. The shared flag records whether the offered sum is
        /// below 100.
        /// </summary>
        public int Meter4ArcPersentageMiddle
        {
            get { return this._meter4ArcPersentageMiddle; }

            set
            {
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageUpper <= 100 && value != 0)
                {
                    this._meter4ArcPersentageMiddle = value;
                }
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageUpper < 100)
                {
                    this._speedoM4ArcPersentageFlag = true;
                }
                else
                    this._speedoM4ArcPersentageFlag = false;
            }
        }


        /// <summary>
        /// This follows the same rule as the other two arc setters. The last setter called decides
        /// the flag, whether or not its own value was stored.
        /// </summary>
        public int Meter4ArcPersentageUpper
        {
            get { return this._meter4ArcPersentageUpper; }

            set
            {
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageMiddle <= 100 && value!=0)
                {
                    this._meter4ArcPersentageUpper = value;
                }
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageMiddle < 100)
                {
                    this._speedoM4ArcPersentageFlag = true;
                }
                else
                    this._speedoM4ArcPersentageFlag = false;
            }
        }

        /// <summary>
        /// The three arc setters also write this flag, so a value set directly here lasts only
        /// until the next arc assignment.
        /// </summary>
        public bool SpeedoM4ArcPersentageFlag
        {
            get { return _speedoM4ArcPersentageFlag; }
            set { _speedoM4ArcPersentageFlag = value; }
        }
        
        public byte[] IndexOfColorPatch
        {
            get { return _amIndexOfColorPatch; }
            set { _amIndexOfColorPatch = value;}
        }
        public byte IndexOfLabelColor
        {
            get { return _amIndexOfLabelColor; }
            set { _amIndexOfLabelColor = value; }
        }
        public byte IndexOfLabelBgColor
        {
            get { return _amIndexOfLabelBgColor; }
            set { _amIndexOfLabelBgColor = value; }
        }

        /// <summary>
        /// This lives inside _amCommonInfo rather than in its own field, and LanguageIndex writes
        /// it too.
        /// </summary>
        public byte IndexOfSimulation
        {
            get { return _amCommonInfo._btSimulateLanguage; }
            set { _amCommonInfo._btSimulateLanguage = value; }
        }

        public CommonConstants.FontInfo LabelFontInfo
        {
            get { return _amLabelFontInfo; }
            set { _amLabelFontInfo = value; }
        }
        public System.Drawing.Font LabelMappedFont
        {
            get { return _amLabelTextMappedFont; }
            // A null assignment is ignored, and the previous font stays in place.
            set { if (value != null) _amLabelTextMappedFont = value; }
        }
        public short[] LabelCharOfFaceName
        {
            get { return _amLabelCharOfFaceName; }
            set { _amLabelCharOfFaceName = value; }
        }
        public byte[] LabelTextLength
        {
            get { return _amLengthOfLabelText; }
            set { _amLengthOfLabelText = value; }
        }
        /// <summary>
        /// Jagged array: one ushort array of label characters for each entry.
        /// </summary>
        public ushort[][] LabelTextChar
        {
            get { return _amLabelTextChar; }
            set { _amLabelTextChar = value; }
        }
        /// <summary>
        /// For project versions below 44, ReadTaskInfo loads this field from the file.
        /// </summary>
        public int TouchKeyByte
        {
            get { return _amTouchKeyByte; }
            set { _amTouchKeyByte = value; }
        }
        /// <summary>
        /// These four coordinates are filled by ReadTaskInfo and are separate from the
        /// ShapeTL/ShapeBR bounds used by Read.
        /// </summary>
        public short PtTopLeftX
        {
            get { return _amPtTopLeftX; }
            set { _amPtTopLeftX = value; }
        }
        public short PtTopLeftY
        {
            get { return _amPtTopLeftY; }
            set { _amPtTopLeftY = value; }
        }
        public short PtBottomRtX
        {
            get { return _amPtBottomRtX; }
            set { _amPtBottomRtX = value; }
        }
        public short PtBottomRtY
        {
            get { return _amPtBottomRtY; }
            set { _amPtBottomRtY = value; }
        }
        

        //Added for v11.5
        public short NoOfPressTasks
        {
            // These counts and the totals below are also loaded by ReadTaskInfo for older
            // versions.
            get { return _amNoOfPressTasks; }
            set { _amNoOfPressTasks = value; }
        }
        public short NoOfPressedTasks
        {
            get { return _amNoOfPressedTasks; }
            set { _amNoOfPressedTasks = value; }
        }
        public short NoOfReleaseTasks
        {
            get { return _amNoOfReleaseTasks; }
            set { _amNoOfReleaseTasks = value; }
        }

        public short TotalPressTasks
        {
            get { return _amTotalPressTasks; }
            set { _amTotalPressTasks = value; }
        }
        public short TotalPressedTasks
        {
            get { return _amTotalPressedTasks; }
            set { _amTotalPressedTasks = value; }
        }
        public short TotalReleaseTasks
        {
            get { return _amTotalReleaseTasks; }
            set { _amTotalReleaseTasks = value; }
        }

        public byte ShapeID
        {
            get { return _amShapeID; }
            set { _amShapeID = value; }
        }

        //Added on 13 May:: For Counting No of Objects
        public uint ObjectCount
        {
            // This property is read-only; the field behind it is not assigned anywhere in this
            // file.
            get { return this._amObjectCount; }
        }

        public String MeterTextLabel
        {
            get { return this.meterLabel; }
            set { this.meterLabel = value; }
        }
        
        public double NeedleSimulationValue
        {
            get { return _amSimulationValue; }
            set { _amSimulationValue = value; }
        }

        /// <summary>
        /// OnMouseUp sets this field to true; the setter lets callers clear it afterwards.
        /// </summary>
        public bool PicturByteFlag
        {
            get { return _amMouseUpFlag; }
            set { _amMouseUpFlag = value; }
        }

        public float MinimumDispRange
        {
            // The stored value is converted to float on every read through Convert.ToSingle; the
            // setter stores the float as given.
            get { return Convert.ToSingle(_amCommonInfo._sMinDispRange); }
            set { _amCommonInfo._sMinDispRange = value; }
        }
        public float MaximumDispRange
        {
            get { return Convert.ToSingle(_amCommonInfo._sMaxDispRange); }
            set { _amCommonInfo._sMaxDispRange = value; }
        }
        public override int LanguageIndex
        {
            get
            {
                // This returns the full index, including bits above the lowest byte.
                return _shapeLanguageIndex;
            }
            set
            {
                // Only the low byte reaches the simulation language, so 0x0103 stores 3 there
                // while _shapeLanguageIndex keeps 0x0103.
                IndexOfSimulation = (byte)(value & 0xFF);
                _shapeLanguageIndex = value;
            }
        }

        public Rectangle MeterRectangle
        {
            get { return _amMeterRectangle; }
            set { _amMeterRectangle = value; }
        }

        public Rectangle MeterOuterRectangle
        {
            get { return _amMeterOuterRectangle; }
            set { _amMeterOuterRectangle = value; }
        }

       
        public int RelativeStartX
        {
            get { return this.meterRelativeStartX; }
            set { this.meterRelativeStartX = value; }
        }
        public int RelativeStartY
        {
            get { return this.meterRelativeStartY; }
            set { this.meterRelativeStartY = value; }
        }
        
        
        /// <summary>
        /// This is stored in _amCommonInfo, next to the display range and simulation language.
        /// </summary>
        public byte MeterBKColorIndex
        {
            get { return _amCommonInfo._btMeterColor; }
            set { _amCommonInfo._btMeterColor = value; }
        }

        public byte MeterTextDisp
        {
            get { return this._meterTextCheck; }
            set { this._meterTextCheck = value; }
        }

        //Added for speedometer draw logic.
        public bool SpeedoMDrawFlag
        {
            get { return this._speedoMDrawFlag;}
            set { this._speedoMDrawFlag=value;}
        
        }


        /// <summary>
        /// This is the array reference itself, not a copy, so changes made through it show up in
        /// this meter.
        /// </summary>
        public AnalogMeter[] ListOfMeters
        {
            get { return this._smListOfMeters; }
            set { this._smListOfMeters = value; }
        }
        
        //Added @ 05-05 for Transforming the meter under the enchanced data structure
        public Point ParentTL
        {
            get { return this.meterParentTL; }
            set { this.meterParentTL = value; }
        }
        public Point ParentBR
        {
            get { return this.meterParentBR; }
            set { this.meterParentBR = value; }
        }
        public Point IntegrityFactor
        {
            get { return meterIntegrityFactor; }
            set { meterIntegrityFactor = value; }
        }
        /// <summary>
        /// This holds its own flag, separate from the visibility state of the base shape.
        /// </summary>
        public bool MeterShow    //instead of meterShow
        {
            get { return this._meterShow; }
            set { this._meterShow = value; }
        }
        #region TrueColor of all the control Color
        /// <summary>True Color of Needle Of Meter</summary>
        public uint NeedleTrueColor
        {
            get { return _meterNeedleTrueColor; }
            set { _meterNeedleTrueColor = value; }
        }
        /// <summary>True Color of Background Of Meter</summary>
        public uint BackgroundTrueCol
        {
            get { return _meterBgTrueCol; }
            set { _meterBgTrueCol = value; }
        }
        /// <summary>True Color of Fill Of the Meter</summary>
        public uint FillTrueCol
        {
            get { return _meterFillTrueCol; }
            set { _meterFillTrueCol = value; }
        }
        #endregion
        #endregion
    }
}
