using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ClassList
{
    public partial class AdvancedAnalogMeter : Rectangular
    {
        #region METHODS
        public override void Read(FileStream pFileStream)
        {
            long nBitMapArrayAddress = 0;
            long nPosition;
            short ua, ub;
            uint j = 0;
            byte[] arr = new byte[4];

            ReadAnalogMeter(pFileStream);
            
            nPosition = pFileStream.Position;

            // The corners are inclusive, so each side gets +1. With TL (10,20) and BR (19,24),
            // this gives 5 rows times 10 columns, so 50 bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            // Convert.ToInt16 throws OverflowException if a corner coordinate is outside the short
            // range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            _shapeLineWidth = _shapeEV3Shape._Thickness;

            // PictureAddress must be non-null here. The resulting value is used as an absolute
            // offset from the start of the file.
            for (int i = 0; i < PictureAddress.Length; i++)
                nBitMapArrayAddress += PictureAddress[i] << (i);
            pFileStream.Seek(nBitMapArrayAddress, SeekOrigin.Begin);
            pFileStream.Read(arr, 0, arr.Length);
            // The second read overwrites the first, so byteCnt comes from the second four-byte
            // group at the bitmap address.
            pFileStream.Read(arr, 0, arr.Length);

            int byteCnt = CommonConstants.MAKEINT(arr);

            for (int i = 0; i < (byteCnt / 4); i++)
            {

                if (_rectanglePixelArray.Length > j)
                {
                    break;
                }

            }
           
            // Returns to the position just after the meter record. The jump to the bitmap must not
            // disturb the caller's sequential reading of the file.
            pFileStream.Seek(nPosition, SeekOrigin.Begin);
        }

        public override void ReadTaskInfo(FileStream pFileStream)
        {
            // Only files below version 44 carry this block. It is 24 bytes: a 4-byte touch key,
            // four 2-byte corners and six 2-byte task counts, read in file order. For newer files
            // nothing is consumed and the stream position is unchanged.
            if (CommonConstants.ProjectReadVersion < 44)
            {
                byte[] uiOneByte, uiTwoBytes;
                uiOneByte = new byte[2]; uiTwoBytes = new byte[4];

                pFileStream.Read(uiTwoBytes, 0, 4);
                _amTouchKeyByte = CommonConstants.MAKEINT(uiTwoBytes);

                pFileStream.Read(uiOneByte, 0, 2); _amPtTopLeftX = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amPtTopLeftY = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amPtBottomRtX = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amPtBottomRtY = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);

                //Task Info
                pFileStream.Read(uiOneByte, 0, 2); _amNoOfPressTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amNoOfPressedTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amNoOfReleaseTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);

                pFileStream.Read(uiOneByte, 0, 2); _amTotalPressTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amTotalPressedTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amTotalReleaseTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
            }

            // since tasks are not used for analog meter so there is no need to read the tasks info
        }

        public override void Write(FileStream pFileStream)
        {
            WriteAnalogMeter(pFileStream);         
        }


        public override void WriteTaskInfo(FileStream pFileStream)
        {
            // No bytes are written here. ReadTaskInfo reads a task block only from files below
            // version 44.
            byte[] uiOneByte, uiTwoBytes;

        }

        #region MOUSE EVENT HANDLERS

        #region mouse event
        public override void OnMouseUp(object sender, MouseEventArgs e)            //Default msg in base class is to save this object
        {
            // Set before calling the base handler, so anything the base handler triggers already
            // sees the flag. It is read back through PicturByteFlag.
            _amMouseUpFlag = true;
            base.OnMouseUp(sender, e);
        }
        #endregion


        #endregion

        #region HELPER FUNCTIONS
        /// <summary>
        /// Splits pProperty little-endian into the first four bytes, so pTemparr needs at least
        /// four elements. For example, 0x12345678 becomes { 0x78, 0x56, 0x34, 0x12 }.
        /// </summary>
        public void BREAKINT(byte[] pTemparr, uint pProperty)
        {
            pTemparr[3] = (byte)((pProperty & 0xFF000000) >> 24);
            pTemparr[2] = (byte)((pProperty & 0x00FF0000) >> 16);
            pTemparr[1] = (byte)((pProperty & 0x0000FF00) >> 8);
            pTemparr[0] = (byte)((pProperty & 0x000000FF));
        }
        /// <summary>
        /// Draws a needle _shapeLineWidth pixels wide as the centre line plus _shapeLineWidth - 1
        /// parallel lines, each shifted one pixel further out. Widths of 0 or 1 draw the single
        /// centre line only. Each offset line's end points are recorded, so _NeedleThicknessShapeTL
        /// and _NeedleThicknessShapeBR must hold at least _shapeLineWidth entries.
        /// </summary>
        public void NeedleThickness(Graphics pGraphics, Color tempCol, int tx1, int ty1, int tx2, int ty2)
        {
            if (_shapeLineWidth > 1)
            {
                int xdiff, ydiff;
                xdiff = tx2 - tx1;
                ydiff = ty2 - ty1;
                float slope = 0.0F;
                float slopeAbs = 0.0F;



                byte j = _shapeLineWidth;

                int i;

                if (xdiff == 0) // means line is vertical
                {
                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
                    // Computed only when _shapeLineWidth > 1, so this byte subtraction cannot wrap
                    // below zero.
                    j = (byte)(j - 1);

                    // For an even j, the lines split evenly. With width 5, j is 4: lines at +1 and
                    // +2 go to slots 0 and 1, and lines at -1 and -2 go to slots 2 and 3.
                    if (j % 2 == 0)
                    {
                        for (i = 1; i <= j / 2; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                            _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                            _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                        }
                        for (i = 1; i <= j / 2; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                            _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1 - i, ty1);
                            _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2 - i, ty2);
                        }
                    }
                    else
                    {
                        for (i = 1; i <= j / 2; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                            _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                            _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                        }
                        // For an odd j, the minus side gets one extra line, and its slots start at
                        // j/2 + 1. With width 4, j is 3: one line at +1 goes to slot 0, and lines
                        // at -1 and -2 go to slots 2 and 3. Slot 1 is left unwritten, and the
                        // highest index used equals j.
                        for (i = 1; i <= j / 2 + 1; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                            _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1 - i, ty1);
                            _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2 - i, ty2);
                        }
                    }
                }
                else // means line is having some slope
                {
                    if (xdiff != 0)
                        slope = (float)(ty2 - ty1) / (float)(tx2 - tx1);

                    // Absolute value of the slope. It picks the shift direction but does not
                    // change the drawn slope.
                    if (slope > 0)
                        slopeAbs = slope;
                    else
                        slopeAbs = slope * (-1);

                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
                    j = (byte)(j - 1);

                    // On steep lines the copies are shifted along x, and on shallow lines along y.
                    // A shift along the axis the line mostly runs on would barely widen it.
                    if (slopeAbs >= 1) // 45 degree or steeper
                    {
                        if (j % 2 == 0)
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                            }
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                                _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1 - i, ty1);
                                _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2 - i, ty2);
                            }
                        }
                        else
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                            }
                            for (i = 1; i <= j / 2 + 1; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                                _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1 - i, ty1);
                                _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2 - i, ty2);
                            }
                        }
                    }
                    else if (slopeAbs < 1) // less than 45 degree
                    {
                        if (j % 2 == 0)
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                            }
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1, ty1 - i);
                                _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2, ty2 - i);
                            }
                        }
                        else
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                            }
                            for (i = 1; i <= j / 2 + 1; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1, ty1 - i);
                                _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2, ty2 - i);
                            }
                        }

                        if (slope == 0) //means line is horizontal
                        {
                            if (j % 2 == 0)
                            {
                                for (i = 1; i <= j / 2; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                    _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                    _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                                }
                                for (i = 1; i <= j / 2; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                    _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1, ty1 - i);
                                    _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2, ty2 - i);
                                }
                            }
                            else
                            {

                                for (i = 1; i <= j / 2; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                    _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                    _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                                }
                                for (i = 1; i <= j / 2 + 1; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                    _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1, ty1 - i);
                                    _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2, ty2 - i);
                                }
                            }
                        }
                    }
                }
            }
            else
                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
        }
        #endregion //HELPER FUNCTIONS

        #endregion

        #region Properties

        public short NoOfLanguage { get { return _amNoOfLang; } set { _amNoOfLang = value; } }
        public int[] PictureAddress { get { return _amPictAddr; } set { _amPictAddr = value; } }

        public CommonInformation CommonInfo { get { return _amCommonInfo; } set { _amCommonInfo = value; } }
        public double[] ColorRanges { get { return _amColorRanges; } set { _amColorRanges = value; } }



        public int Meter4ArcPersentageLower
        {
            get { return _meter4ArcPersentageLower; }
            set
            {
                // A new lower share is kept only if it is nonzero and the three shares total at
                // most 100. Otherwise the old value stays and nothing is reported. The flag is
                // still set from the proposed value, rejected or not: true if the total is under
                // 100, false if not. For example, with middle 30 and upper 30: setting 50 (total
                // 110) is dropped and the flag becomes false; setting 40 (total 100) is stored and
                // the flag is false; setting 20 is stored and the flag is true.
                if ((value + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper <= 100) && (value != 0))
                {
                    _meter4ArcPersentageLower = value;
                }
                if (value + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper < 100)
                {
                    _speedoM4ArcPersentageFlag = true;
                }
                else
                    _speedoM4ArcPersentageFlag = false;
            }
        }
        public int Meter4ArcPersentageMiddle
        {
            get { return _meter4ArcPersentageMiddle; }
            set {
                // Follows the same rule as Meter4ArcPersentageLower. The flag reflects whichever
                // of the three setters ran last.
                if ((value + Meter4ArcPersentageLower + Meter4ArcPersentageUpper <= 100) && (value != 0))
                {
                    _meter4ArcPersentageMiddle = value;
                }
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageUpper <100)
                {
                    _speedoM4ArcPersentageFlag = true;
                }
                else
                    _speedoM4ArcPersentageFlag = false;
            }
        }
        public int Meter4ArcPersentageUpper
        {
            get { return _meter4ArcPersentageUpper; }
            set 
            { 

                // Follows the same rule as the other two shares. Setting 0 is never stored, but it
                // can still set the flag to true.
                if ((value + Meter4ArcPersentageLower + Meter4ArcPersentageMiddle <= 100) && (value!=0))
                {
                    _meter4ArcPersentageUpper = value;
                }
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageMiddle < 100)
                {
                    _speedoM4ArcPersentageFlag = true;
                }
                else
                    _speedoM4ArcPersentageFlag = false;
            }
        }

       

        public bool SpeedoM4ArcPersentageFlag { get { return _speedoM4ArcPersentageFlag; } set { _speedoM4ArcPersentageFlag = value; } }
        public byte[] IndexOfColorPatch { get { return _amIndexOfColorPatch; } set { _amIndexOfColorPatch = value; } }
        public byte IndexOfLabelColor { get { return _amIndexOfLabelColor; } set { _amIndexOfLabelColor = value; } }
        public byte IndexOfLabelBgColor { get { return _amIndexOfLabelBgColor; } set { _amIndexOfLabelBgColor = value; } }
        public byte IndexOfSimulation { get { return _amCommonInfo._btSimulateLanguage; } set { _amCommonInfo._btSimulateLanguage = value; } }
        public CommonConstants.FontInfo LabelFontInfo { get { return _amLabelFontInfo; } set { _amLabelFontInfo = value; } }
        /// <summary>
        /// A null is ignored, and the previous font is kept.
        /// </summary>
        public Font LabelMappedFont { get { return _amLabelTextMappedFont; } set { if (value != null)_amLabelTextMappedFont = value; } }
        public short[] LabelCharOfFaceName { get { return _amLabelCharOfFaceName; } set { _amLabelCharOfFaceName = value; } }
        public byte[] LabelTextLength { get { return _amLengthOfLabelText; } set { _amLengthOfLabelText = value; } }
        public ushort[][] LabelTextChar { get { return _amLabelTextChar; } set { _amLabelTextChar = value; } }
        public int TouchKeyByte { get { return _amTouchKeyByte; } set { _amTouchKeyByte = value; } }
        public short PtTopLeftX { get { return _amPtTopLeftX; } set { _amPtTopLeftX = value; } }
        public short PtTopLeftY { get { return _amPtTopLeftY; } set { _amPtTopLeftY = value; } }
        public short PtBottomRtX { get { return _amPtBottomRtX; } set { _amPtBottomRtX = value; } }
        public short PtBottomRtY { get { return _amPtBottomRtY; } set { _amPtBottomRtY = value; } }
        public short NoOfPressTasks { get { return _amNoOfPressTasks; } set { _amNoOfPressTasks = value; } }
        public short NoOfPressedTasks { get { return _amNoOfPressedTasks; } set { _amNoOfPressedTasks = value; } }
        public short NoOfReleaseTasks { get { return _amNoOfReleaseTasks; } set { _amNoOfReleaseTasks = value; } }
        public short TotalPressTasks { get { return _amTotalPressTasks; } set { _amTotalPressTasks = value; } }
        public short TotalPressedTasks { get { return _amTotalPressedTasks; } set { _amTotalPressedTasks = value; } }
        public short TotalReleaseTasks { get { return _amTotalReleaseTasks; } set { _amTotalReleaseTasks = value; } }
        public byte ShapeID { get { return _amShapeID; } set { _amShapeID = value; } }
        /// <summary>
        /// Read-only. Callers cannot change the count through this property.
        /// </summary>
        public uint ObjectCount { get { return _amObjectCount; } }
        public string MeterTextLabel { get { return meterLabel; } set { meterLabel = value; } }

        public double NeedleSimulationValue { get { return _amSimulationValue; } set { _amSimulationValue = value; } }
        public bool PicturByteFlag { get { return _amMouseUpFlag; } set { _amMouseUpFlag = value; } }

        /// <summary>
        /// The getter reads through CommonInfo while the setter writes _amCommonInfo directly. Both
        /// refer to the same backing field.
        /// </summary>
        public float MinimumDispRange { get { return Convert.ToSingle(CommonInfo._sMinDispRange); } set { _amCommonInfo._sMinDispRange = value; } }
        public float MaximumDispRange { get { return Convert.ToSingle(CommonInfo._sMaxDispRange); } set { _amCommonInfo._sMaxDispRange = value; } }
        /// <summary>
        /// Only the low byte reaches IndexOfSimulation, while the full value is kept. For example,
        /// 0x105 stores 5 as the simulation index and 261 as the language index.
        /// </summary>
        public override int LanguageIndex { get { return _shapeLanguageIndex; } set { IndexOfSimulation = (byte)(value & 0xFF); _shapeLanguageIndex = value; } }
        
        
        public Rectangle MeterRectangle { get { return _amMeterRectangle; } set { _amMeterRectangle = value; } }
        public Rectangle MeterOuterRectangle { get { return _amMeterOuterRectangle; } set { _amMeterOuterRectangle = value; } }

        public int RelativeStartX { get { return meterRelativeStartX; } set {meterRelativeStartX = value; } }
        public int RelativeStartY { get { return meterRelativeStartY; } set {meterRelativeStartY = value; } }

        public byte MeterBKColorIndex { get { return _amCommonInfo._btMeterColor; } set { _amCommonInfo._btMeterColor = value; } }
        public byte MeterTextDisp { get { return _meterTextCheck; } set { _meterTextCheck = value; } }
        public bool SpeedoMDrawFlag { get { return _speedoMDrawFlag; } set { _speedoMDrawFlag = value; } }
        public AdvancedAnalogMeter[] ListOfMeters { get { return _smListOfMeters; } set { _smListOfMeters = value; } }





        public Point ParentTL { get { return meterParentTL; } set { meterParentTL = value; } }
        public Point ParentBR { get { return meterParentBR; } set { meterParentBR = value; } }
        public Point IntegrityFactor { get { return meterIntegrityFactor; } set { meterIntegrityFactor = value; } }
        public bool MeterShow
        {
            get { return _meterShow; }
            set { _meterShow = value; }
        }
        public uint NeedleTrueColor { get { return _meterNeedleTrueColor; } set { _meterNeedleTrueColor = value; } }
        public uint BackgroundTrueCol { get { return _meterBgTrueCol; } set { _meterBgTrueCol = value; } }
        public uint FillTrueCol { get { return _meterFillTrueCol; } set { _meterFillTrueCol = value; } }
        #endregion

    }
}
