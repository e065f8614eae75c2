/*
 * Draws one analog meter dial into a GDI+ Graphics from settings in _amCommonInfo, CommonInfo and
 * the product colour palette. The shape corners are normalised into tx1..ty2, an optional label
 * bar is taken from the top or bottom, and the rest is inset before the dial is built from v
 * (outer tick radius) and w (inner radius) around _amMeterRectangle. Background, ticks, range
 * numbers, colour-range arcs and the needle follow, then style 5 coloured segment arcs or, for
 * styles other than 3, a segmented ring. Style 1 angles and BCD ranges change only during the
 * call; _amMouseUpFlag is always cleared at the end.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;

namespace ClassList
{
    public partial class AnalogMeter : Rectangular
    {
        
            /// <summary>
            /// Nothing is returned; the results are what is drawn on pG and the fields updated
            /// along the way. Label and range-number font sizes are multiplied by pG.PageScale
            /// before drawing.
            /// </summary>
            public void DrawNewStyle(System.Drawing.Graphics pG)
            {
                // The palette holds red, green and blue in columns 0, 1 and 2 of each row, and
                // every palette colour in this method is built the same way. This one is used only
                // for the centre text of the segmented ring.
                System.Drawing.Color meterNumberColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_spMeterTextColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_spMeterTextColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_spMeterTextColor, 2]);
                // Sweep in degrees from start to end, wrapping through 0 when the end is not
                // greater than the start. For start 135 and end 45 it is 45 + 360 - 135 = 270;
                // equal angles give a full 360.
                if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                    _amTotalAngle = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
                else
                    _amTotalAngle = _amCommonInfo._sEndAngle + 360 - _amCommonInfo._sStartAngle;

                // Gap reserved around the dial. With range numbers shown, a sweep up to 90 degrees
                // gets 28, and a wider one gets 16 when the maximum range prints as two or more
                // characters or 35 otherwise. Style 5 uses the width of ListOfMeters[2]'s
                // rectangle, and anything else 25. Half the gap is later taken from each side.
                if (System.Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                    _amVerticalGap = 28;
                else if (System.Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
                {
                    if (_amCommonInfo._sMaxDispRange.ToString().Length >= 2)
                    {
                        _amVerticalGap = 16;
                    }
                    else
                        _amVerticalGap = 35;
                }
                else if (CommonInfo._btStyle == 5)
                    _amVerticalGap = ListOfMeters[2].MeterRectangle.Width;
                else
                    _amVerticalGap = 25;

                // Style 3 with the first listed meter hidden scales the gap to the shape instead,
                // so a shape 400 pixels wide gets a gap of 20.
                if ((CommonInfo._btStyle == 3) && !ListOfMeters[0].MeterShow)
                {
                    _amVerticalGap = (ShapeBR.X - ShapeTL.X) / 20;
                }

                // Runs before any geometry is read from the shape corners or the meter rectangle.
                CheckForMinObjectSize();
                float c, e;
                // Holds the full sweep. _amTotalAngle is temporarily cut to one major division
                // inside the tick loop and restored from this value, and the colour ranges are
                // spread over it.
                int meterRectWidFill = _amTotalAngle;
                short startAngle = 0;
                short endAngle = 0;
                double DSStartX = 0;
                double DSStartY = 0;
                double DSEndX = 0;
                double DSEndY = 0;
                double DDStartX = 0;
                double DDStartY = 0;
                double DSRadius = 0;
                double DDRadius;
                int dSlen, dDlen = 0;
                int dYgap;
                Rectangle v = new Rectangle();
                Rectangle w = new Rectangle();
                int secondaryMeterRadiusPct;
                int tempcalcValue;
                int tempcalSecondaryMeterRadius;
                double meterBlackRadius;
                double meterRed;
                double meterNoRed;
                double angleForOneRange;
                double meterBlack;
                double meterBlackWidth;
                double meterCount;
                double arcSweep;
                double arcEnd;
                int chkMeterExceedOrNot;
                int _spMeterArcWidth;

                // Text-and-graphics products replace the gap chosen above with their own values
                // (20, 31 or 8) and start from an 11-pixel meter width. That width is recalculated
                // from the meter rectangle further down when the rectangle is large enough.
                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    _amMeterWidth = 11;
                    if (System.Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                        _amVerticalGap = 20;
                    else if (System.Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
                        _amVerticalGap = 31;
                    else
                        _amVerticalGap = 8;
                }

                //Label code to set the Font to Print
                IntPtr tempHDC;
                // The stored logical font is converted only once: the flag is cleared afterwards,
                // so later calls reuse _amLabelTextMappedFont.
                if (_amConvertToLogFont)
                {
                    tempHDC = pG.GetHdc();

                    // The height comes out negative: the point size is multiplied by a capability
                    // value read from the device context and divided by 72. The device context is
                    // released straight after, because the Graphics cannot be drawn on while its
                    // HDC is held.
                    _amLabelFontInfo._fFontHeight = (int)(-((float)_amLabelFontInfo._fPtSzForFont * (float)AnalogMeter.GetDeviceCaps(tempHDC, 90)) / 72);
                    pG.ReleaseHdc();
                    _amLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_amLabelTextLogFont, ref _amLabelFontInfo, _amLabelCharOfFaceName);
                    _amConvertToLogFont = false;
                }

                // Works on copies of the corners so the stored shape is untouched. The swaps below
                // make tx1 <= tx2 and ty1 <= ty2 whichever corner the shape was dragged from.
                tx1 = _shapeTL.X;
                ty1 = _shapeTL.Y;
                tx2 = _shapeBR.X;
                ty2 = _shapeBR.Y;

                int temp;
                if (tx1 > tx2)
                {
                    temp = tx1;
                    tx1 = tx2;
                    tx2 = temp;
                }

                if (ty1 > ty2)
                {
                    temp = ty1;
                    ty1 = ty2;
                    ty2 = temp;
                }

                // Set internal variables to current width and height of shape
                _shapeHeight = ty2 - ty1;
                _shapeWidth = tx2 - tx1;

                // QT-capable products store the background as a packed ARGB value; the others look
                // it up in the palette by index.
                System.Drawing.Color shapeColor = Color.White;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    shapeColor = Color.FromArgb((int)_meterBgTrueCol);
                else
                    shapeColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);

                // The background is filled only for style 3 while meterNumberString is null, one
                // pixel beyond the shape on every side. With a gradient set, the brush runs at 270
                // degrees from the background colour to _shapeGradientFillTrueColor.
                if ((CommonInfo._btStyle == 3) && meterNumberString == null)
                {
                    if (ShapeGradient == 0)
                    {
                        pG.FillRectangle(new SolidBrush(shapeColor), tx1 - 1, ty1 - 1, (_shapeWidth + 2), (_shapeHeight + 2));
                    }
                    else
                    {
                        Rectangle tempRectangle = new Rectangle(tx1 - 1, ty1 - 1, (_shapeWidth + 2), (_shapeHeight + 2));
                        System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(tempRectangle, shapeColor, _shapeGradientFillTrueColor, 270, true);
                        pG.FillRectangle(br, tempRectangle);
                    }
                }

                string tempfaceName;
                Rectangle bounds;
                Rectangle tempBox;
                StringFormat sf;
                if (System.Convert.ToBoolean(CommonInfo._btLabelCheck))
                {
                    // The font family name goes through a short array and back before
                    // meterLabelFont is built, and the size is scaled by PageScale. The measured
                    // height of the label in the current simulation language becomes the title bar
                    // height.
                    LabelCharOfFaceName = new short[LabelMappedFont.FontFamily.Name.Length + 1];
                    CommonConstants.StringToShortArray(LabelMappedFont.FontFamily.Name, LabelCharOfFaceName);
                    tempfaceName = CommonConstants.ShortArrayToString(LabelCharOfFaceName);
                    meterLabelFont = new Font(tempfaceName, LabelMappedFont.Size * pG.PageScale, LabelMappedFont.Style, LabelMappedFont.Unit);

                    SizeF tempSize = pG.MeasureString(CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]), meterLabelFont);
                    meterTitleBarHeight = Convert.ToInt32(tempSize.Height);

                    // Draw Title bar rectangle
                    if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                    {
                        // Top label: the bar takes the measured height from the top and the text
                        // is centred in a box inset 2 pixels at the sides. ty1 then moves down by
                        // the bar height plus 2 so the dial is laid out below the bar.
                        bounds = new Rectangle(tx1, ty1, tx2 - tx1, meterTitleBarHeight);

                        if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                            pG.DrawRectangle(Pens.Black, bounds);

                        if (LabelTextChar != null)
                        {
                            meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                            tempBox = new Rectangle(tx1 + 2, ty1 + 1, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                            sf = new StringFormat();
                            sf.Alignment = StringAlignment.Center;
                            pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), tempBox, sf);
                        }
                        ty1 += meterTitleBarHeight + 2;
                    }
                    else if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.BOTTOM))
                    {
                        // Bottom label: the bar is filled with the label background colour, and
                        // ty2 moves up by the bar height plus 2, mirroring the top case.
                        bounds = new Rectangle(tx1, ty2 - meterTitleBarHeight, tx2 - tx1, meterTitleBarHeight);

                        pG.FillRectangle(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 2])), bounds);

                        if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                            pG.DrawRectangle(Pens.Black, bounds);

                        if (LabelTextChar != null)
                        {
                            meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                            tempBox = new Rectangle(tx1 + 2, ty2 + 1 - meterTitleBarHeight - 2, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                            sf = new StringFormat();
                            sf.Alignment = StringAlignment.Center;
                            pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), tempBox, sf);
                        }
                        ty2 -= meterTitleBarHeight + 2;
                    }
                }

                // Insets the drawing area by half the gap on each side, so a gap of 28 removes 14
                // pixels per side and 28 from both width and height.
                tx1 += _amVerticalGap / 2;
                tx2 -= _amVerticalGap / 2;
                ty1 += _amVerticalGap / 2;
                ty2 -= _amVerticalGap / 2;
                _shapeHeight = ty2 - ty1;
                _shapeWidth = tx2 - tx1;

                // Style 1 is always drawn as the upper half, 180 to 360 degrees. The configured
                // angles are kept in startAngle and endAngle and written back further down, so the
                // stored settings are the same after the call.
                if (CommonInfo._btStyle == 1)
                {
                    startAngle = _amCommonInfo._sStartAngle;
                    endAngle = _amCommonInfo._sEndAngle;
                    _amCommonInfo._sStartAngle = 180;
                    _amCommonInfo._sEndAngle = 360;
                }

                // Runs after the insets and any style 1 angle override, so it sees the final
                // bounds and angles for this pass.
                setShapeQuadrant();

                // --------------------------------------------------------------
                // This is here for the MS-OLE problem where min and max are strings on
                // the development machine and my code converts them back to a number
                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
                {
                    // BCD ranges are held as numbers whose hexadecimal digits are the digits
                    // shown. For the duration of the drawing they are rewritten as those digits
                    // read in decimal, so 37 (hex 25) becomes 25. They are converted back after
                    // the dial is drawn.
                    _amCommonInfo._sMaxDispRange = Convert.ToDouble(Microsoft.VisualBasic.Conversion.Hex(_amCommonInfo._sMaxDispRange));
                    _amCommonInfo._sMinDispRange = Convert.ToDouble(Microsoft.VisualBasic.Conversion.Hex(_amCommonInfo._sMinDispRange));
                }
                // --------------------------------------------------------------
                int dd = _amCommonInfo._sMaxDispRange.ToString().Length >= 3 ? _amCommonInfo._sMaxDispRange.ToString().Length - 2 : 0;

                // The dial is built only when the meter rectangle is at least twice the style 4
                // thickness in both directions. The meter width is a twentieth of the rectangle
                // width: for 200 it is 10, which makes v 210 wide (outer edge) and w 190 wide
                // (inner edge), both centred on the meter rectangle.
                if (_amMeterRectangle.Height >= _amMeterThicknessForStyle4 * 2 && _amMeterRectangle.Width >= _amMeterThicknessForStyle4 * 2)
                {
                    _amMeterWidth = _amMeterRectangle.Width / 20;
                    v = new Rectangle(_amMeterRectangle.X - _amMeterWidth / 2, _amMeterRectangle.Y - _amMeterWidth / 2, _amMeterRectangle.Width + _amMeterWidth, _amMeterRectangle.Height + _amMeterWidth);
                    w = new Rectangle(_amMeterRectangle.X + _amMeterWidth / 2, _amMeterRectangle.Y + _amMeterWidth / 2, _amMeterRectangle.Width - _amMeterWidth, _amMeterRectangle.Height - _amMeterWidth);

                    // Text-and-graphics products with range numbers enlarge both rectangles,
                    // moving the left and top edges out by 10 and the right and bottom edges out
                    // by 12.
                    if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID) && CommonInfo._btDispRangeCheck == 1)
                    {
                        w.X = w.X - 10;
                        w.Y = w.Y - 10;
                        w.Height = w.Height + 22;
                        w.Width = w.Width + 22;
                        v.X = v.X - 10;
                        v.Y = v.Y - 10;
                        v.Height = v.Height + 22;
                        v.Width = v.Width + 22;
                    }

                    // Everything that depends on the dial geometry needs a positive inner
                    // rectangle.
                    if (w.Height > 0 && w.Width > 0)
                    {
                        // With the background enabled, the pie covers v from the start angle
                        // across the full sweep.
                        if (CommonInfo._btMeterBgCheck == 1)
                        {
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                pG.FillPie(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), v, _amCommonInfo._sStartAngle, _amTotalAngle);
                            else
                                pG.FillPie(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])), v, _amCommonInfo._sStartAngle, _amTotalAngle);
                        }

                        // pHolder holds an inner and an outer point for each major tick,
                        // majorDivision + 1 ticks in all. pHolder2 holds the same pairs for minor
                        // ticks, and ln is the running index into it, advancing by 2 per minor
                        // tick.
                        int ln = 0;
                        PointF[] pHolder = new PointF[_amCommonInfo._btMajorDivision * 2 + 2];
                        PointF[] pHolder2 = new PointF[_amCommonInfo._btMajorDivision * _amCommonInfo._btMinorDivision * 2 + 2];

                        // Both ends are labelled, so 5 major divisions give 6 ticks. The value at
                        // tick k1 is min + k1 * (max - min) / divisions, so a range of 0 to 100
                        // gives 0, 20, 40, 60, 80 and 100.
                        for (int k1 = 0; k1 <= _amCommonInfo._btMajorDivision; k1++)
                        {
                            double majorDisplayValue = _amCommonInfo._sMinDispRange + k1 * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision;
                            string majorValueText = majorDisplayValue.ToString();

                            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                            {
                                // Whole float values get a ".0" suffix, so 40 shows as 40.0.
                                if (majorDisplayValue == Math.Floor(majorDisplayValue))
                                    majorValueText += ".0";
                            }
                            else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.HEXADECIMAL))
                                majorValueText = Microsoft.VisualBasic.Conversion.Hex(majorDisplayValue);
                            else
                            {
                                // Unsigned and BCD labels are printed as UInt64 and signed ones as
                                // Int64. Convert rounds a fractional value to the nearest integer
                                // with ties to even, so 12.5 prints as 12. Other types print the
                                // double unchanged.
                                majorDisplayValue = _amCommonInfo._sMinDispRange + k1 * ((_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                                double num = Convert.ToDouble(_amCommonInfo._sMinDispRange + k1 * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD) || CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.UNSIGNED))
                                    majorValueText = Convert.ToUInt64(num).ToString();
                                else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                                    majorValueText = Convert.ToInt64(num).ToString();
                                else
                                    majorValueText = num.ToString();
                            }

                            // The tick angle is in whole degrees because the sweep and the
                            // division count are integers: a 270-degree sweep with 4 divisions
                            // puts tick 1 at start + 67, not 67.5.
                            c = _amCommonInfo._sStartAngle + k1 * _amTotalAngle / _amCommonInfo._btMajorDivision;

                            // Point on the inner circle, 5 pixels inside w's radius. Taking cos
                            // and sin of the angle plus 180 and subtracting from the centre gives
                            // centre + r * (cos c, sin c), the clockwise-from-x-axis convention
                            // DrawArc and FillPie use. Angle 0 lands to the right of the centre.
                            DDRadius = w.Width / 2F;
                            DDStartY = DDStartX = DDRadius - 5;
                            DDStartX = DDStartX * Math.Cos((c + 180) * 3.141592653589793 / 180);
                            DDStartY = DDStartY * Math.Sin((c + 180) * 3.141592653589793 / 180);
                            DDStartX = w.X + w.Width / 2F - DDStartX;
                            DDStartY = w.Y + w.Height / 2F - DDStartY;

                            // Same construction on v's radius, giving the outer end of the tick.
                            DSRadius = v.Width / 2F;
                            DSEndY = DSEndX = DSRadius;
                            DSEndX = DSEndX * Math.Cos((c + 180) * 3.141592653589793 / 180);
                            DSEndY = DSEndY * Math.Sin((c + 180) * 3.141592653589793 / 180);
                            DSEndX = v.X + v.Width / 2F - DSEndX;
                            DSEndY = v.Y + v.Height / 2F - DSEndY;

                            // Larger numbers are pushed further out. dd is the length of the
                            // maximum range's text minus 2 when that text has at least 3
                            // characters, so a maximum of 1000 gives dd 2 and a factor of 2.7
                            // instead of 1.7.
                            float meterDisplayCalcFactor = 1.7F;
                            if (dd >= 2)
                                meterDisplayCalcFactor = 2.7F;

                            // Horizontal and vertical offsets for the range number. They follow
                            // the tick's own direction from its inner to its outer end, so labels
                            // move outward along the tick.
                            dYgap = Convert.ToInt32((DDStartX - DSEndX) * meterDisplayCalcFactor);
                            dDlen = Convert.ToInt32((DDStartY - DSEndY) * 1.5);

                            if (dYgap < 1 && dYgap > -1)
                                dYgap = 0;

                            if (dDlen < 1 && dDlen > -1)
                                dDlen = 0;

                            // Tick k1 is stored at indexes 2k1 (inner) and 2k1 + 1 (outer). The
                            // ticks are drawn after the colour ranges, so they sit on top of them.
                            pHolder[k1 * 2] = new PointF(Convert.ToSingle(DDStartX), Convert.ToSingle(DDStartY));
                            pHolder[k1 * 2 + 1] = new PointF(Convert.ToSingle(DSEndX), Convert.ToSingle(DSEndY));

                            Color meterNumberStringColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterRangeColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterRangeColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterRangeColor, 2]);
                            // Font size for style 3 numbers shrinks with longer range texts. There
                            // is one step for each character of the minimum beyond 1 and of the
                            // maximum beyond 3, capped at 4. The size is width * (5.1 - 0.8 *
                            // steps) / 100, so a 200-wide meter gets 10.2 for 0 to 100 and 7.0 for
                            // 0 to 10000.
                            int iMaxRangeLength = 0;
                            if (_amCommonInfo._sMinDispRange.ToString().Length > 1)
                                iMaxRangeLength = _amCommonInfo._sMinDispRange.ToString().Length - 1;

                            if (_amCommonInfo._sMaxDispRange.ToString().Length > 3)
                                iMaxRangeLength += _amCommonInfo._sMaxDispRange.ToString().Length - 3;

                            if (iMaxRangeLength >= 5)
                                iMaxRangeLength = 4;

                            double _spFontSize = _amMeterRectangle.Width * (5.1 - iMaxRangeLength * .8) / 100;

                            if (CommonInfo._btStyle == 3)
                            {
                                SizeF strSize = pG.MeasureString(majorValueText, new Font("Tahoma", Convert.ToSingle(_spFontSize * pG.PageScale), FontStyle.Regular));
                                // Radius for style 3 numbers. Because w and v each differ from the
                                // meter rectangle by the meter width, this is half the rectangle
                                // width minus the meter width minus a share of the text width,
                                // which keeps labels inside the ring. For width 200, meter width
                                // 10 and text 29 wide it is 100 - 10 - 10 = 80. The text is then
                                // centred on that point.
                                double debug = (_amMeterRectangle.Width / 2F + w.Width / 2F - v.Width / 2F - strSize.Width / 2.9F);
                                double cordx = (debug) * Math.Cos((c) * 3.141592653589793 / 180) + _amMeterRectangle.X + _amMeterRectangle.Width / 2F;
                                double cordy = (debug) * Math.Sin((c) * 3.141592653589793 / 180) + _amMeterRectangle.Y + _amMeterRectangle.Height / 2F;

                                double strSizeWidth = strSize.Width / 2;
                                double strSizeHeight = strSize.Height / 2;

                                pG.DrawString(majorValueText, new Font("Tahoma", Convert.ToSingle(_spFontSize * pG.PageScale), FontStyle.Regular), new SolidBrush(meterNumberStringColor), Convert.ToInt32(cordx - strSizeWidth), Convert.ToInt32(cordy - strSizeHeight));
                            }
                            // Keeps the offsets from getting too small. With both below 8, 16 is
                            // added horizontally and 8 vertically. With only the horizontal one
                            // small, 8 is added to it. With only the vertical one small, 8 is
                            // taken from the horizontal and added to the vertical.
                            if (dYgap < 8)
                                if (dDlen < 8)
                                {
                                    dYgap += 16;
                                    dDlen += 8;
                                }
                                else
                                    dYgap += 8;
                            else if (dDlen < 8)
                            {
                                dYgap -= 8;
                                dDlen += 8;
                            }

                            // Range numbers are drawn only when both range display and background
                            // are enabled. The font is scaled up by PageScale for drawing and
                            // scaled back down afterwards, so the stored font returns to its
                            // unscaled size.
                            if (CommonInfo._btDispRangeCheck == 1 && CommonInfo._btMeterBgCheck == 1)
                            {
                                Font _font = new Font(meterDisplayRangeFont.FontFamily, meterDisplayRangeFont.Size * pG.PageScale, meterDisplayRangeFont.Style);
                                meterDisplayRangeFont = _font;
                                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    // On a full circle, where start equals end, the last tick sits
                                    // on the first, so a last label of "0" is blanked rather than
                                    // printed over the first one.
                                    if (_amCommonInfo._sStartAngle == _amCommonInfo._sEndAngle)
                                    {
                                        if (k1 == _amCommonInfo._btMajorDivision && majorValueText == "0")
                                        {
                                            majorValueText = "";
                                        }
                                    }
                                    pG.DrawString(majorValueText, meterDisplayRangeFont, System.Drawing.Brushes.Black, Convert.ToInt32((DSEndX - dYgap - majorValueText.Length * 3) + 1) + dYgap / 3, Convert.ToInt32(DSEndY - dDlen) + dDlen / 3 - 2);
                                }
                                else
                                {
                                    // Adjusting byte 4 puts the number to the left of and above
                                    // the tick end, allowing 3 pixels per character of text.
                                    // Otherwise the number is drawn 3 pixels right of the tick
                                    // end.
                                    if (_amCommonInfo._btAdjustingByte == 4)
                                        pG.DrawString(majorValueText, meterDisplayRangeFont, System.Drawing.Brushes.Black, Convert.ToInt32(DSEndX - dYgap - majorValueText.Length * 3 - 5), Convert.ToInt32(DSEndY - dDlen));
                                    else
                                        pG.DrawString(majorValueText, meterDisplayRangeFont, System.Drawing.Brushes.Black, Convert.ToInt32(DSEndX + 3), Convert.ToInt32(DSEndY - 0));
                                }

                                _font = new Font(meterDisplayRangeFont.FontFamily, meterDisplayRangeFont.Size / pG.PageScale, meterDisplayRangeFont.Style);
                                meterDisplayRangeFont = _font;
                            }

                            meterRectWidFill = _amTotalAngle;

                            // _amTotalAngle holds one major division's sweep while the minor ticks
                            // are placed, and is put back from meterRectWidFill at the end of each
                            // pass. The division is integer, so 270 over 4 gives 67.
                            float secTotalAngle = _amTotalAngle / _amCommonInfo._btMajorDivision;
                            _amTotalAngle = _amTotalAngle / _amCommonInfo._btMajorDivision;
                            // Minor ticks are placed only between major ticks, with none after the
                            // last, and only with the background on. Entry nT = 0 falls on the
                            // major tick itself. Without the text-and-graphics enlargement,
                            // PieRect1 (w widened by the meter width) matches the meter rectangle,
                            // so minor ticks run from its edge out to v's.
                            for (int nT = 0; nT < _amCommonInfo._btMinorDivision && k1 != _amCommonInfo._btMajorDivision && CommonInfo._btMeterBgCheck == 1; nT++, ln += 2)
                            {
                                e = c + nT * secTotalAngle / _amCommonInfo._btMinorDivision;

                                RectangleF PieRect1 = new Rectangle(w.X - _amMeterWidth / 2, w.Y - _amMeterWidth / 2, w.Width + _amMeterWidth, w.Height + _amMeterWidth);
                                DDRadius = PieRect1.Width / 2;
                                DDStartY = DDStartX = DDRadius;
                                DDStartX = DDStartX * Math.Cos((e + 180) * 3.141592653589793 / 180);
                                DDStartY = DDStartY * Math.Sin((e + 180) * 3.141592653589793 / 180);
                                DDStartX = PieRect1.X + PieRect1.Width / 2 - DDStartX;
                                DDStartY = PieRect1.Y + PieRect1.Height / 2 - DDStartY;

                                DSRadius = v.Width / 2F;
                                DSEndY = DSEndX = DSRadius;
                                DSEndX = DSEndX * Math.Cos((e + 180) * 3.141592653589793 / 180);
                                DSEndY = DSEndY * Math.Sin((e + 180) * 3.141592653589793 / 180);
                                DSEndX = v.X + v.Width / 2F - DSEndX;
                                DSEndY = v.Y + v.Height / 2F - DSEndY;

                                pHolder2[ln] = new PointF(Convert.ToSingle(DDStartX), Convert.ToSingle(DDStartY));
                                pHolder2[ln + 1] = new PointF(Convert.ToSingle(DSEndX), Convert.ToSingle(DSEndY));
                            }
                            _amTotalAngle = meterRectWidFill;
                        }

                        // Colour ranges are measured from the first range value. Only patches
                        // below _btNoOfColorPatches are drawn, and each one runs from its own
                        // value to the next value, or to the maximum for the last entry.
                        double temp1 = ColorRanges[0];
                        for (int xt = 0; xt < ColorRanges.Length; xt++)
                        {
                            if (CommonInfo._btColorRangeheck == 1 && CommonInfo._btMeterBgCheck == 1 && xt < _amCommonInfo._btNoOfColorPatches)
                            {
                                if (xt != ColorRanges.Length - 1)
                                {
                                    meterRed = Convert.ToDouble(ColorRanges[xt] - temp1);
                                    meterNoRed = Convert.ToDouble(ColorRanges[xt + 1] - temp1);
                                }
                                else
                                {
                                    meterRed = Convert.ToDouble(ColorRanges[xt] - temp1);
                                    meterNoRed = Convert.ToDouble(_amCommonInfo._sMaxDispRange - temp1);
                                }


                                // When the end offset is at least the minimum display value it is
                                // replaced by the whole span. With a minimum of 0 every patch
                                // therefore runs to the end of the dial, and later patches are
                                // painted over earlier ones.
                                if (meterNoRed >= _amCommonInfo._sMinDispRange)
                                {
                                    meterNoRed = _amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange;
                                }

                                meterBlackRadius = Convert.ToDouble(meterRectWidFill);

                                // Degrees per display unit: a 270-degree sweep over 0 to 100 gives
                                // 2.7, so a patch starting at 40 begins 108 degrees after the
                                // start angle. When the maximum equals the minimum the value is
                                // infinite or NaN, and the patch is skipped.
                                angleForOneRange = Convert.ToDouble(meterBlackRadius / (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange));

                                if (Double.IsNaN(angleForOneRange) || Double.IsInfinity(angleForOneRange))
                                    continue;

                                meterBlack = Convert.ToDouble(meterRed * angleForOneRange) + _amCommonInfo._sStartAngle;
                                meterBlackWidth = Convert.ToDouble((meterNoRed - meterRed) * angleForOneRange);
                                meterBlack = Math.Round(meterBlack);
                                // Every patch except the last gets 2 extra degrees, so
                                // neighbouring patches overlap and leave no gap.
                                meterBlackWidth = Math.Round(xt + 1 == ColorRanges.Length ? meterBlackWidth : meterBlackWidth + 2);

                                Color currColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[xt], 0], (int)CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[xt], 1], (int)CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[xt], 2]);
                                // Text-and-graphics products draw the patch just outside w with a
                                // pen half the meter width wide, using the computed start and
                                // width.
                                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    Rectangle MeterRectangle = new Rectangle();
                                    MeterRectangle.X = w.X - 7;
                                    MeterRectangle.Y = w.Y - 7;
                                    MeterRectangle.Height = w.Height + 16;
                                    MeterRectangle.Width = w.Width + 16;
                                    pG.DrawArc(new System.Drawing.Pen(currColor, _amMeterWidth / 2), MeterRectangle, Convert.ToSingle(meterBlack), Convert.ToSingle(meterBlackWidth));
                                }
                                else
                                {
                                    Color _outterMeterBGColor = Color.White;

                                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                        _outterMeterBGColor = Color.FromArgb((int)_meterFillTrueCol);
                                    else
                                        _outterMeterBGColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2]);

                                    // Other products draw on the meter rectangle with the full
                                    // meter width, from the patch start over a fixed 180 degrees,
                                    // and record that rectangle as MeterOuterRectangle.
                                    pG.DrawArc(new System.Drawing.Pen(currColor, _amMeterWidth), _amMeterRectangle, Convert.ToSingle(meterBlack), Convert.ToSingle(180));

                                    MeterOuterRectangle = _amMeterRectangle;
                                }
                            }
                        }

                        if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
                        {
                            // Reverses the BCD rewrite by reading the decimal text as hexadecimal,
                            // so 25 becomes 37 again. This runs when w is positive. The check
                            // after the dial block handles every other case, so the rewrite is
                            // undone exactly once.
                            _amCommonInfo._sMaxDispRange = Convert.ToUInt64(_amCommonInfo._sMaxDispRange.ToString(), 16);
                            _amCommonInfo._sMinDispRange = Convert.ToUInt64(_amCommonInfo._sMinDispRange.ToString(), 16);
                        }

                        ln = 0;
                        if (CommonInfo._btMeterBgCheck == 1)
                        {
                            for (int tt = 0; tt <= _amCommonInfo._btMajorDivision; tt++)
                            {
                                // When a tick's ends differ by exactly one pixel in X or Y, one
                                // end is moved so both share that coordinate, and a nearly
                                // vertical or horizontal tick is drawn straight.
                                if (pHolder[tt * 2].X + 1 == pHolder[tt * 2 + 1].X)
                                    pHolder[tt * 2].X += 1.0F;

                                if (pHolder[tt * 2].X == pHolder[tt * 2 + 1].X + 1)
                                    pHolder[tt * 2 + 1].X += 1.0F;

                                if (pHolder[tt * 2].Y + 1 == pHolder[tt * 2 + 1].Y)
                                    pHolder[tt * 2].Y += 1.0F;

                                if (pHolder[tt * 2].Y == pHolder[tt * 2 + 1].Y + 1)
                                    pHolder[tt * 2 + 1].Y += 1.0F;

                                pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                                Color _dialMajorTabColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterMajDivColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterMajDivColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterMajDivColor, 2]);
                                // Tick pens are a tenth of the meter width by integer division, so
                                // a meter width of 10 gives 1-pixel ticks. Ticks are drawn only
                                // for style 3.
                                Pen pen1 = new Pen(new SolidBrush(_dialMajorTabColor), _amMeterWidth / 10);
                                Color _dialMinorTabColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterMinorDivColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterMinorDivColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_spCenterMeterMinorDivColor, 2]);
                                Pen pen2 = new Pen(new SolidBrush(_dialMinorTabColor), _amMeterWidth / 10);
                                if (_amCommonInfo._btStyle == 3)
                                    pG.DrawLine(pen1, pHolder[tt * 2], pHolder[tt * 2 + 1]);


                                // Skips the first minor pair of each division, which sits on the
                                // major tick, then walks the remaining minorDivision - 1 pairs.
                                // After the last major tick ln reaches the array length, so the
                                // bound ends the loop with no minor ticks drawn.
                                ln += 2;
                                for (int n = 0; n < _amCommonInfo._btMinorDivision - 1 && ln < pHolder2.Length; n++, ln += 2)
                                {
                                    if (_amCommonInfo._btStyle == 3)
                                        pG.DrawLine(pen2, pHolder2[ln], pHolder2[ln + 1]);
                                }
                            }
                        }

                        if (CommonInfo._btMeterBgCheck == 1)
                        {
                            if (CommonInfo._btStyle == 3 || CommonInfo._btStyle == 4)
                            {
                                // Text-and-graphics products with style 3 or 4 get a 1-pixel black
                                // outline arc just outside w over the whole sweep.
                                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    Rectangle MeterRectangle = new Rectangle();
                                    MeterRectangle.X = w.X - 4;
                                    MeterRectangle.Y = w.Y - 4;
                                    MeterRectangle.Height = w.Height + 10;
                                    MeterRectangle.Width = w.Width + 10;
                                    pG.DrawArc(new System.Drawing.Pen(Color.Black, 1), MeterRectangle, _amCommonInfo._sStartAngle, _amTotalAngle);
                                }
                            }
                            else if (CommonInfo._btStyle == 1)
                            {
                                if (_amCommonInfo._btStyle == 0)
                                {
                                    // Puts back the angles saved for style 1. A style 0 start
                                    // angle would be turned 180 degrees, with 360 treated as
                                    // 0. For example, 270 becomes 90.
                                    if (startAngle == 360)
                                        startAngle = 0;

                                    if ((startAngle + 180) > 360)
                                        startAngle = Convert.ToInt16(startAngle - 180);
                                    else
                                        startAngle = Convert.ToInt16(startAngle + 180);
                                }
                                // Writes the saved style 1 angles back, with the start possibly
                                // turned by the code above.
                                _amCommonInfo._sStartAngle = Convert.ToInt16(startAngle);
                                _amCommonInfo._sEndAngle = endAngle;
                            }
                        }
                    }
                }

                // Undoes the BCD rewrite when no positive w was built, which includes the case
                // where the meter rectangle was too small and w stayed empty.
                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD) && !(w.Height > 0 && w.Width > 0))
                {
                    _amCommonInfo._sMaxDispRange = Convert.ToUInt64(_amCommonInfo._sMaxDispRange.ToString(), 16);
                    _amCommonInfo._sMinDispRange = Convert.ToUInt64(_amCommonInfo._sMinDispRange.ToString(), 16);
                }

                // Restores the configured style 1 angles here as well, so they are back even when
                // the dial block above was skipped.
                if (CommonInfo._btStyle == 1)
                {
                    _amCommonInfo._sStartAngle = startAngle;
                    _amCommonInfo._sEndAngle = endAngle;
                }

                Color _needleColor = System.Drawing.Color.Empty;

                // The needle colour is a packed ARGB value on QT products and a palette index
                // otherwise.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    _needleColor = Color.FromArgb((int)_meterNeedleTrueColor);
                else
                    _needleColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 2]);


                // The needle is handled only when ShapeDrawFlag is set. The else below belongs to
                // the inner check, so SpeedoMDrawFlag becomes true when w is empty and the style
                // is not 5.
                if (ShapeDrawFlag)
                    if (((w.Height > 0) && (w.Width > 0)))
                    {
                        // Start and end angles turned by 180 degrees, wrapping at 360, to match
                        // the needle calculation below, which adds 180 again before taking cos and
                        // sin.
                        int startPos = _amCommonInfo._sStartAngle + 180 >= 360 ? _amCommonInfo._sStartAngle - 180 : _amCommonInfo._sStartAngle + 180;
                        int endPos = _amCommonInfo._sEndAngle + 180 > 360 ? _amCommonInfo._sEndAngle - 180 : _amCommonInfo._sEndAngle + 180;
                        int simuPercent = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));

                        // A simulation value outside the start-to-end value range is replaced by
                        // the value a quarter of the way along, rounded, so a range of 0 to 100
                        // gives 25. The percentage is then recomputed.
                        if (_amSimulationValue > _amCommonInfo._sEndValue || _amSimulationValue < _amCommonInfo._sStartValue)
                        {
                            _amSimulationValue = Convert.ToDouble((_amCommonInfo._sEndValue - _amCommonInfo._sStartValue) / 4d);
                            _amSimulationValue += Convert.ToDouble(_amCommonInfo._sStartValue);
                            _amSimulationValue = Math.Round(_amSimulationValue);
                        }

                        simuPercent = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));

                        if (_amCommonInfo._btStyle == 1)
                        {
                            startPos = 0;
                            endPos = 180;
                        }

                        // Converts the percentage to degrees in integers. For style 1 (0 to 180)
                        // at 25%: 25 * 180 / 100 = 45, adding 180 gives 225, and adding startPos 0
                        // leaves 225. That puts the tip up and to the left of the centre, a
                        // quarter of the way along the upper half.
                        simuPercent = simuPercent * (endPos - startPos) / 100;

                        // The needle radius is w's width divided by 2.6, less 2, which is about 71
                        // pixels for a w 190 wide.
                        DSStartY = DSStartX = (double)w.Width / 2.6 - 2;
                        simuPercent = simuPercent + 180 > 360 ? simuPercent - 180 : simuPercent + 180;
                        simuPercent += startPos;
                        DSStartX = DSStartX * Math.Cos((simuPercent + 180) * 3.141592653589793 / 180);
                        DSStartY = DSStartY * Math.Sin((simuPercent + 180) * 3.141592653589793 / 180);
                        // The tip is rounded to whole pixels and measured from v's centre, which
                        // is also w's centre.
                        DSStartX = v.X + v.Width / 2 - Math.Round(DSStartX);
                        DSStartY = v.Y + v.Height / 2 - Math.Round(DSStartY);

                        // No needle line is drawn for style 4, while PicturByteFlag is set, or
                        // while _amMouseUpFlag is set.
                        if (_amCommonInfo._btStyle != 4 && !PicturByteFlag && !_amMouseUpFlag)
                        {
                            PointF a, d;

                            a = new PointF((float)(v.Left + v.Width / 2), (float)(v.Top + v.Height / 2));
                            d = new PointF((float)DSStartX, (float)DSStartY);

                            System.Drawing.Pen pen = new Pen(_needleColor, 1);
                            if (ShapeFont > 1)
                            {
                                // Thick needles are drawn as ShapeFont parallel 1-pixel lines.
                                // cFac is the slope, with a zero run treated as 1. Shallow needles
                                // (slope between -1 and 1) are stacked one pixel apart in Y and
                                // steeper ones in X, after a shift of half the width so the bundle
                                // is centred on the centre-to-tip line.
                                float cFac = (d.Y - a.Y) / (((d.X - a.X) == 0) ? 1 : (d.X - a.X));
                                int j1 = 0;
                                if (cFac < 1 && cFac > -1)
                                    j1 = 1;
                                else
                                    j1 = 0;

                                int k1 = (cFac < 1 && cFac > -1) ? 0 : 1;

                                float tempX1 = a.X - ((k1 > 0) ? ShapeFont / 2.0F : 0);
                                float tempY1 = a.Y - ((j1 > 0) ? ShapeFont / 2.0F : 0);
                                float tempX2x = d.X - ((k1 > 0) ? ShapeFont / 2.0F : 0);
                                float tempY2x = d.Y - ((j1 > 0) ? ShapeFont / 2.0F : 0);
                                for (int i = 0; i < ShapeFont; i++)
                                    pG.DrawLine(pen, tempX1 + j1, tempY1 + k1, tempX2x + ((cFac < 1 && cFac > -1) ? j1 : j1++), tempY2x + ((cFac < 1 && cFac > -1) ? k1++ : k1));
                            }
                            else
                                pG.DrawLine(new System.Drawing.Pen(_needleColor), a, d);
                        }

                        // Cleared once the needle step has run with a positive w.
                        SpeedoMDrawFlag = false;
                    }
                    else
                    {
                        if (_amCommonInfo._btStyle == 5)
                        {
                            SpeedoMDrawFlag = false;
                        }
                        else
                            SpeedoMDrawFlag = true;
                    }

                if (DSRadius != 0)
                {
                    // r is a tenth of DSRadius, rounded to even on a tie, so 105 gives 10. The
                    // square built here has side 2r and is centred on v's centre.
                    int r = System.Convert.ToInt32(DSRadius / 10);
                    RectangleF cPie = new RectangleF((float)(v.Left + v.Width / 2 - r), (float)(v.Top + v.Height / 2), (float)(r * 2), (float)(r * 2));
                    cPie = new RectangleF((float)(v.Left + v.Width / 2 - r), (float)(v.Top + v.Height / 2 - r), (float)(r * 2), (float)(r * 2));
                    //To change the color, replace the next line of code
                    Color _needleColor1 = System.Drawing.Color.Empty;
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        _needleColor1 = Color.FromArgb((int)_meterNeedleTrueColor);
                    else
                        _needleColor1 = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 2]);
                    System.Drawing.Drawing2D.LinearGradientBrush obj1gb = new System.Drawing.Drawing2D.LinearGradientBrush(cPie, _needleColor1, _needleColor1, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
                    obj1gb.SetSigmaBellShape(0.5F);
                }

                // The needle origin is v's centre, one pixel to the left. Convert.ToInt16 throws
                // if a value does not fit in a short.
                _amCommonInfo._sNeedleStartX = Convert.ToInt16(v.Left + v.Width / 2 - 1);
                _amCommonInfo._sNeedleStartY = Convert.ToInt16(v.Top + v.Height / 2);

                // Text-and-graphics products use half of w's width less 2. For the others the
                // second assignment decides: two thirds of DSRadius, which is v's half width after
                // the tick loop (105 gives 70), or 0 when no dial was built.
                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    _amCommonInfo._sNeedleLength = Convert.ToInt16(w.Width / 2 - 2);
                }
                else
                {
                    _amCommonInfo._sNeedleLength = Convert.ToInt16(w.Width / 2 - 2);
                    _amCommonInfo._sNeedleLength = Convert.ToInt16(DSRadius / 1.5);
                }

                // _shapeEV3Shape takes the stored corners as given, not the normalised ones. The
                // bottom-right X is one larger when PopUpScreenLeft is positive.
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(PopUpScreenLeft > 0 ? _shapeBR.X + 1 : _shapeBR.X);

                // Widens the bounds by a fifth of the gap per side after the earlier inset of half
                // the gap. With a gap of 25 the bounds end 12 - 5 = 7 pixels inside the shape on
                // each side.
                tx1 -= _amVerticalGap / 5;
                tx2 += _amVerticalGap / 5;
                ty1 -= _amVerticalGap / 5;
                ty2 += _amVerticalGap / 5;
                _shapeHeight = ty2 - ty1;
                _shapeWidth = tx2 - tx1;
                // Marks the shape as drawn, which the needle step checks before drawing.
                ShapeDrawFlag = true;
                // w's left edge is one meter width right of v's, so this equals meter width +
                // w.Width / 3 + v.Width / 2 - 10 in integers. For a meter rectangle 200 wide that
                // is 10 + 63 + 105 - 10 = 168.
                meterNeedleLength = w.Left + w.Width / 3 - v.Left + v.Width / 2 - 10;

                // Gives back the label bar height less 2 on the side it was taken from. The bar
                // took its height plus 2, so the bounds stay 4 pixels short on that side.
                if (Convert.ToBoolean(CommonInfo._btLabelCheck))
                {
                    if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                    {
                        ty1 -= meterTitleBarHeight - 2;
                    }
                    else
                        ty2 += meterTitleBarHeight - 2;
                }
                // Style 3 draws nothing more here. The other styles get either the style 5 arcs or
                // the segmented ring below.
                if (_amCommonInfo._btStyle == 3)
                {
                    _amMouseUpFlag = false;
                }
                else
                {
                    int lowerArcCount = Meter4ArcPersentageLower;
                    int middleArcCount = Meter4ArcPersentageMiddle;
                    // Number of segments in the third arc. It is the upper percentage when the
                    // three percentages add up to 100 or more, and otherwise 100 - lower - middle.
                    chkMeterExceedOrNot = Meter4ArcPersentageLower + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper >= 100 ? Meter4ArcPersentageUpper : 100 - Meter4ArcPersentageLower - Meter4ArcPersentageMiddle;

                    dSlen = 24;
                    startAngle = _amCommonInfo._sStartAngle;
                    endAngle = _amCommonInfo._sEndAngle;

                    // Style 5 draws up to three concentric coloured arcs around ListOfMeters[2],
                    // one each for the lower, middle and upper shares. The end angle is pulled
                    // back 5 degrees while they are drawn. charIndex is set to 99 and then to 100,
                    // so with shares 50, 30 and 20 the first arc gets 50.
                    if (_amCommonInfo._btStyle == 5)
                    {
                        _amCommonInfo._sEndAngle -= 5;
                        charIndex = 99;
                        
                        charIndex = charIndex + 1;
                        // tempcalcValue keeps the unclamped count, so each later arc starts again
                        // from it.
                        tempcalcValue = charIndex;
                        if (charIndex >= lowerArcCount)
                            charIndex = lowerArcCount; // when the count is greater than color range, then no drawing color for Arc
                        // The end angle is unwrapped past 360 when it is below the start, so end
                        // minus start is the positive sweep.
                        meterCount = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;

                        // Ring geometry: the pen is ListOfMeters[2]'s width divided by dSlen (24),
                        // half of that pen width sets an extra margin, and 12 pixels are added
                        // around the rectangle.
                        secondaryMeterRadiusPct = 12;
                        _spMeterArcWidth = ListOfMeters[2].MeterRectangle.Width / dSlen;
                        _spMeterArcWidth /= 2;
                        RectangleF cPie = new RectangleF(ListOfMeters[2].MeterRectangle.X - secondaryMeterRadiusPct - _spMeterArcWidth / 2, ListOfMeters[2].MeterRectangle.Y - secondaryMeterRadiusPct - _spMeterArcWidth * 2, ListOfMeters[2].MeterRectangle.Width + secondaryMeterRadiusPct * 2 + _spMeterArcWidth, (float)(ListOfMeters[2].MeterRectangle.Height + secondaryMeterRadiusPct * 2));
                        tx1 = (int)cPie.X; ty1 = (int)cPie.Y; tx2 = (int)cPie.Right; ty2 = (int)cPie.Bottom;
                        // When ListOfMeters[2]'s RelativeStartY is greater than a threshold
                        // derived from its top edge and width, dSlen grows by the difference,
                        // which makes the arc pens thinner.
                        if (ListOfMeters[2].RelativeStartY > (ListOfMeters[2].MeterRectangle.Y - ((ListOfMeters[2].MeterRectangle.Width / dSlen) * 3) - (ListOfMeters[2].MeterRectangle.Width / 20)))
                            dSlen = dSlen + ListOfMeters[2].RelativeStartY - (ListOfMeters[2].MeterRectangle.Y - ((ListOfMeters[2].MeterRectangle.Width / dSlen) * 3) - (ListOfMeters[2].MeterRectangle.Width / 20));

                        if (tx2 > tx1 && ty2 > ty1)
                        {
                            Color _needleColor2 = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[0], 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[0], 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[0], 2]);
                            symbolCount = lowerArcCount;
                            meterBlackRadius = 0;
                            // Each arc is split into equal segments, one per count, and runs from
                            // the start angle over charIndex + 1 segments, then widens by 10
                            // degrees at each end. With start 135, end 45 (40 after the pull-back,
                            // so 400 unwrapped), share 50 and charIndex 50: 265 / 50 = 5.3, the
                            // end is 135 + 51 * 5.3 = 405.3, and the arc is drawn from 125 over
                            // 290.3 degrees.
                            arcSweep = (meterCount - _amCommonInfo._sStartAngle) / symbolCount - meterBlackRadius;
                            meterRed = _amCommonInfo._sStartAngle;
                            arcEnd = meterRed + charIndex * (meterBlackRadius + arcSweep) + arcSweep;
                            //Section Arc #1 [Start}
                            Pen outPen = new Pen(_needleColor2, ListOfMeters[2].MeterRectangle.Width / dSlen);
                            // The loop makes a single pass, and only while _amMouseUpFlag is
                            // clear; the middle and upper arcs use the same loop.
                            for (int outStep = 1; outStep < 2 && (_amMouseUpFlag == false); outStep++)
                            {
                                if (_amMouseUpFlag == false)
                                {
                                    meterRed -= 10;
                                    arcEnd += 10;
                                    pG.DrawArc(outPen, cPie, Convert.ToSingle(meterRed), Convert.ToSingle(arcEnd - meterRed));
                                }
                            }
                            //Section Arc #1 [End}
                        }

                        charIndex = tempcalcValue;

                        // The middle arc is drawn only when the count passes the lower share. Past
                        // lower + middle it uses the whole middle share, otherwise the excess over
                        // the lower share, so shares 50 and 30 with a count of 100 give 30. Its
                        // angles move back 2 degrees and its ring moves out by one pen width plus
                        // 1, so it sits outside the first arc.
                        if (charIndex > lowerArcCount)
                        {
                            if (charIndex > (lowerArcCount + middleArcCount))
                            {
                                charIndex = middleArcCount;
                            }
                            else
                            {
                                charIndex = charIndex - lowerArcCount;
                            }
                            _amCommonInfo._sStartAngle = Convert.ToInt16(startAngle - 2);
                            _amCommonInfo._sEndAngle = Convert.ToInt16(endAngle - 2);
                            meterCount = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                            secondaryMeterRadiusPct = secondaryMeterRadiusPct + (ListOfMeters[2].MeterRectangle.Width / dSlen) + 1;
                            cPie = new RectangleF(ListOfMeters[2].MeterRectangle.X - secondaryMeterRadiusPct - _spMeterArcWidth / 2, ListOfMeters[2].MeterRectangle.Y - secondaryMeterRadiusPct - _spMeterArcWidth * 2, ListOfMeters[2].MeterRectangle.Width + secondaryMeterRadiusPct * 2 + _spMeterArcWidth, (float)(ListOfMeters[2].MeterRectangle.Height + secondaryMeterRadiusPct * 2));

                            tx1 = (int)cPie.X; ty1 = (int)cPie.Y; tx2 = (int)cPie.Right; ty2 = (int)cPie.Bottom;

                            if (tx2 > tx1 && ty2 > ty1)
                            {
                                Color _needleColor2 = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[1], 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[1], 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[1], 2]);
                                symbolCount = middleArcCount;
                                meterBlackRadius = 0;
                                arcSweep = (meterCount - _amCommonInfo._sStartAngle) / symbolCount - meterBlackRadius;
                                meterRed = _amCommonInfo._sStartAngle;
                                arcEnd = meterRed + charIndex * (meterBlackRadius + arcSweep) + arcSweep;
                                //Section Arc #2 [Start}
                                Pen outPen = new Pen(_needleColor2, ListOfMeters[2].MeterRectangle.Width / dSlen);
                                for (int outStep = 1; outStep < 2 && (_amMouseUpFlag == false); outStep++)
                                {
                                    if (_amMouseUpFlag == false)
                                    {
                                        meterRed -= 10;
                                        arcEnd += 10;
                                        pG.DrawArc(outPen, cPie, Convert.ToSingle(meterRed), Convert.ToSingle(arcEnd - meterRed));
                                    }
                                }
                                //Section Arc #2 [End}
                            }
                        }

                        // The upper arc starts 5 degrees before the configured start and ends at
                        // the configured end, on a ring one more pen width plus 1 further out.
                        // With shares 50 and 30 and a count of 100 it gets 100 - 80 = 20 of
                        // chkMeterExceedOrNot segments.
                        charIndex = tempcalcValue;
                        _amCommonInfo._sStartAngle = Convert.ToInt16(startAngle - 5);
                        _amCommonInfo._sEndAngle = endAngle;

                        
                        if (charIndex > middleArcCount + lowerArcCount)
                        {
                            charIndex = charIndex - lowerArcCount - middleArcCount;

                            meterCount = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                            secondaryMeterRadiusPct = secondaryMeterRadiusPct + (ListOfMeters[2].MeterRectangle.Width / dSlen) + 1;
                            cPie = new RectangleF(ListOfMeters[2].MeterRectangle.X - secondaryMeterRadiusPct - _spMeterArcWidth / 2, ListOfMeters[2].MeterRectangle.Y - secondaryMeterRadiusPct - _spMeterArcWidth * 2, ListOfMeters[2].MeterRectangle.Width + secondaryMeterRadiusPct * 2 + _spMeterArcWidth, (float)(ListOfMeters[2].MeterRectangle.Height + secondaryMeterRadiusPct * 2));

                            tx1 = (int)cPie.X; ty1 = (int)cPie.Y; tx2 = (int)cPie.Right; ty2 = (int)cPie.Bottom;

                            if (tx2 > tx1 && ty2 > ty1)
                            {
                                Color _needleColor2 = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[2], 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[2], 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfColorPatch[2], 2]);
                                symbolCount = chkMeterExceedOrNot;
                                meterBlackRadius = 0;
                                arcSweep = (meterCount - _amCommonInfo._sStartAngle) / symbolCount - meterBlackRadius;
                                meterRed = _amCommonInfo._sStartAngle;
                                arcEnd = meterRed + charIndex * (meterBlackRadius + arcSweep) + arcSweep;
                                //Section Arc #3 [Start}
                                Pen outPen = new Pen(_needleColor2, ListOfMeters[2].MeterRectangle.Width / dSlen);
                                for (int outStep = 1; outStep < 2 && (_amMouseUpFlag == false); outStep++)
                                {
                                    if (_amMouseUpFlag == false)
                                    {
                                        meterRed -= 10;
                                        arcEnd += 10;
                                        pG.DrawArc(outPen, cPie, Convert.ToSingle(meterRed), Convert.ToSingle(arcEnd - meterRed));
                                    }
                                }
                                //Section Arc #3 [End}
                            }
                            // Adds the lower and middle shares back, so charIndex is again the
                            // full count, 100 in the trace above.
                            charIndex = charIndex + lowerArcCount + middleArcCount;
                        }

                        // symbolCount ends as the total of the three shares, and the configured
                        // angles are written back.
                        symbolCount = chkMeterExceedOrNot + lowerArcCount + middleArcCount;

                        _amCommonInfo._sStartAngle = startAngle;
                        _amCommonInfo._sEndAngle = endAngle;

                        // A count that reaches that total wraps to 0.
                        if (charIndex >= lowerArcCount + middleArcCount + chkMeterExceedOrNot)
                            charIndex = 0;

                        _amMouseUpFlag = false;
                    }
                    else
                    {
                        
                        // The remaining styles draw a ring of segments around w. DSRadius (v's
                        // half width) is cut by a sixth of the sweep, and a fiftieth of the result
                        // widens w on every side. v 210 wide with a 270 sweep gives 105 - 45 = 60,
                        // so w grows by 1 per side.
                        meterCount = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;

                        DSRadius -= Convert.ToDouble((meterCount - _amCommonInfo._sStartAngle) / 6);
                        tempcalSecondaryMeterRadius = Convert.ToInt32(DSRadius / 50);
                        //new code for odometer needle [start]
                        w = new Rectangle(Convert.ToInt32(w.X - tempcalSecondaryMeterRadius), Convert.ToInt32(w.Y - tempcalSecondaryMeterRadius), Convert.ToInt32(w.Width + tempcalSecondaryMeterRadius * 2), Convert.ToInt32(w.Height + tempcalSecondaryMeterRadius * 2));
                        //new code for odometer needle [end]

                        tx1 = w.X; ty1 = w.Y; tx2 = w.Right; ty2 = w.Bottom;

                        if (tx2 > tx1 && ty2 > ty1)
                        {
                            Color _needleColor2 = System.Drawing.Color.Empty;

                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                _needleColor2 = Color.FromArgb((int)_meterNeedleTrueColor);
                            else
                                _needleColor2 = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 2]);

                            //Disk Calucations [Start}

                            symbolCount = _amCommonInfo._btMajorDivision;
                            // One segment per major division, with a gap of minorDivision degrees
                            // between segments. A 270-degree sweep with 5 divisions and a gap of 4
                            // gives 50-degree segments 4 degrees apart.
                            meterBlackRadius = _amCommonInfo._btMinorDivision;

                            meterRed = _amCommonInfo._sStartAngle;
                            arcSweep = (meterCount - _amCommonInfo._sStartAngle) / symbolCount - meterBlackRadius;
                            arcEnd = meterRed + arcSweep;

                            Pen outPen = new Pen(_needleColor2, _amMeterThicknessForStyle4);
                            Rectangle meterRectangle = new Rectangle(v.X - _amMeterThicknessForStyle4 / 2, v.Y - _amMeterThicknessForStyle4 / 2, v.Width + _amMeterThicknessForStyle4, v.Height + _amMeterThicknessForStyle4);
                            Color _outterMeterBGColor = Color.White;

                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                _outterMeterBGColor = Color.FromArgb((int)_meterFillTrueCol);
                            else
                                _outterMeterBGColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btMeterColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btMeterColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btMeterColor, 2]);

                            SolidBrush sBrush = new SolidBrush(_outterMeterBGColor);

                            // Background pie in the meter colour over the whole sweep, on v
                            // widened by half the style 4 thickness per side.
                            pG.FillPie(sBrush, meterRectangle, _amCommonInfo._sStartAngle, Convert.ToSingle(meterCount - _amCommonInfo._sStartAngle));

                            // Steps span / (segment + gap) + 1 times, 6 for the numbers above.
                            // Each pass starts one gap after the previous end, and an end past the
                            // unwrapped end angle is clamped to it. With start 135 the segments
                            // run 135-185, 189-239, 243-293, 297-347 and 351-401, and the last
                            // pass starts at 405 with no sweep left. While _amMouseUpFlag is set,
                            // the segments are stepped through but not drawn.
                            for (int outStep = 0; outStep < (meterCount - _amCommonInfo._sStartAngle) / (arcSweep + meterBlackRadius) + 1; outStep++)
                            {
                                if (_amMouseUpFlag == false)
                                {
                                    pG.DrawArc(outPen, w, Convert.ToSingle(meterRed), Convert.ToSingle(arcEnd - meterRed));
                                }
                                meterRed = arcEnd + meterBlackRadius;
                                arcEnd = meterRed + arcSweep;

                                if (arcEnd > meterCount)
                                    arcEnd = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                            }

                            //Disk Calucations [End}                                    

                            //Indictor Calucations [Start}
                            Color _needleColor1 = System.Drawing.Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_SPMeterArcColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_SPMeterArcColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_SPMeterArcColor, 2]);
                            // Indicator rings are 2 pixels wide in the arc colour. The outer one
                            // sits half the thickness plus 5 outside w, or 30 outside for sweeps
                            // under 180 degrees, and becomes MeterOuterRectangle.
                            Pen meterInnerIndicatorPen = new Pen(_needleColor1, 2);
                            int MeterRectifactor = _amMeterThicknessForStyle4 / 2 + 5;
                            if (meterCount - _amCommonInfo._sStartAngle < 180)
                                MeterRectifactor = 30;
                            Rectangle meterInnerIndicatorRect = new Rectangle(w.X - MeterRectifactor, w.Y - MeterRectifactor, w.Width + MeterRectifactor * 2, w.Height + MeterRectifactor * 2);
                            pG.DrawArc(meterInnerIndicatorPen, meterInnerIndicatorRect, Convert.ToSingle(_amCommonInfo._sStartAngle), Convert.ToSingle(meterCount - _amCommonInfo._sStartAngle));
                            MeterOuterRectangle = meterInnerIndicatorRect;

                            int po = 5;
                            // The inner ring sits the same distance plus 5 inside w and is drawn
                            // only while its size stays positive.
                            meterInnerIndicatorRect = new Rectangle(w.X + MeterRectifactor + po, w.Y + MeterRectifactor + po, w.Width - MeterRectifactor * 2 - po * 2, w.Height - MeterRectifactor * 2 - po * 2);
                            if ((meterInnerIndicatorRect.Height > 0) && (meterInnerIndicatorRect.Width > 0))
                                pG.DrawArc(meterInnerIndicatorPen, meterInnerIndicatorRect, Convert.ToSingle(_amCommonInfo._sStartAngle), Convert.ToSingle(meterCount - _amCommonInfo._sStartAngle));

                            // The centre circle is centred on w, with a radius of half the inner
                            // ring's width, at most 25.
                            po = meterInnerIndicatorRect.Width / 2 < 25 ? meterInnerIndicatorRect.Width / 2 : 25;
                            meterInnerIndicatorRect = new Rectangle(w.X + w.Width / 2 - po, w.Y + w.Height / 2 - po, po * 2, po * 2);

                            if ((w.Width > 0) && (w.Height > 0))
                            {
                                StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                                format.Alignment = StringAlignment.Center;
                                format.LineAlignment = StringAlignment.Center;
                                pG.DrawEllipse(meterInnerIndicatorPen, meterInnerIndicatorRect);
                                // When _meterTextCheck is 1, meterNumberString is drawn unwrapped
                                // and centred in w, in 9-point Arial.
                                if (_meterTextCheck == 1)
                                    pG.DrawString(meterNumberString, new System.Drawing.Font("Arial", 9, FontStyle.Regular), new System.Drawing.SolidBrush(meterNumberColor), w, format);
                            }

                            //Indictor Calucations [End}
                            _amMouseUpFlag = false;
                        }

                        // Cleared on this path whether or not the ring was drawn.
                        _amMouseUpFlag = false;
                    }
                }
        }



    }


}
