/*
 * Draws one analog meter into a GDI+ Graphics: the box background, an optional label bar, a dial
 * with ticks, range labels and colour patches, and the needle. For styles other than 3 it then
 * plots an extra arc band pixel by pixel through a raw device context. DrawNewStyleOneBox works
 * through instance fields: tx1..ty2, _shapeWidth and _shapeHeight are narrowed and widened in
 * turn, while _amCommonInfo's angles and BCD display range are rewritten for the call and written
 * back later. CheckForMinObjectSize and setShapeQuadrant run before _amMeterRectangle is read. The
 * call leaves needle geometry, shape bounds, ShapeDrawFlag and the data point map in fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;

namespace ClassList
{
    public partial class AdvancedAnalogMeter : Rectangular
    {
        /// <summary>
        /// Returns nothing; its results are the pixels on pG and the fields it sets. Calls are not
        /// independent. The needle appears only when ShapeDrawFlag was already true on entry, and
        /// this method sets that flag near its end, so a call made while the flag is false draws no
        /// needle but arms it for the next call. Style 5 chooses which coloured segment to plot
        /// from charIndex, which the method hands back either unchanged or wrapped to 0.
        /// </summary>
        public void DrawNewStyleOneBox(Graphics pG)
        {
            // Anti-aliasing applies to every Graphics draw below; the pixel bands plotted with
            // SetPixel on the raw device context bypass it.
            pG.SmoothingMode = SmoothingMode.AntiAlias;
            // Sweep of the dial in degrees, counted from start to end in the positive direction.
            // Start 135 and end 45 give 45 + 360 - 135 = 270; equal angles fall into the else
            // branch and give a full 360.
            if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                _amTotalAngle = (_amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle);
            else _amTotalAngle = (_amCommonInfo._sEndAngle + 360 - _amCommonInfo._sStartAngle);

            // Chooses the gap left around the dial. With range labels on, a sweep up to 90 gets
            // 28. Any larger sweep gets 15 when the maximum display value prints in two or more
            // characters (10, -5, 2.5) and 35 for a single character (0 to 9). Without range
            // labels the gap is 25. Text-and-graphics products override these values just below.
            if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                _amVerticalGap = 28;
            else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
            {
                if (_amCommonInfo._sMaxDispRange.ToString().Length >= 2)
                {
                    _amVerticalGap = 15;
                }
                else
                    _amVerticalGap = 35;
            }
            else _amVerticalGap = 25;


            CheckForMinObjectSize();

            float startDegreeInRadians, increment, minorAngle, templofinc;
            // Full sweep kept aside. The tick loop temporarily divides _amTotalAngle by the major
            // division count and restores it from this copy, and the colour patches compute
            // degrees per unit from it.
            int totalAngle = _amTotalAngle;
            // Hold the configured start and end angles while the EXHOTDOGSHAPE style forces a 180
            // to 360 sweep; anglesForced records that they must be written back.
            short origStSAngle = 0;
            short origStEAngle = 0;
            bool anglesForced = false;
            double radius = 0d;
            double x1 = 0d;
            double y1 = 0d;
            double x3 = 0d;
            double y3 = 0d;

            // x1..y3 are all zero here, so both factors start at 0; they are recomputed for each
            // tick inside the dial block.
            int xFac = Convert.ToInt32(x1 - x3);
            int yFac = Convert.ToInt32(y1 - y3);

            Rectangle m_MeterRectangleOut;
            m_MeterRectangleOut = new Rectangle();
            Rectangle m_MeterRectangleIn;
            m_MeterRectangleIn = new Rectangle();
            RectangleF increaseRect;
            int bandChangeThick = 0;

            // Text-and-graphics products use a fixed meter width of 11 and their own gaps (20, 31
            // or 8, by the same sweep tests), replacing the values chosen above.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _amMeterWidth = 11;
                if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90) _amVerticalGap = 20;
                else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
                    _amVerticalGap = 31;
                else _amVerticalGap = 8;
            }


            // Converts the label's point size into a font height once per request. The device
            // capability value returned for index 90 scales points to device units, and the result
            // is negated: 10 pt with a capability value of 96 gives -(10 * 96) / 72, about -13.
            // The HDC is released before any further GDI+ call on pG, and the flag is cleared so
            // later draws reuse _amLabelTextMappedFont.
            if (_amConvertToLogFont)
            {
                IntPtr hDC = pG.GetHdc();
                _amLabelFontInfo._fFontHeight = -(_amLabelFontInfo._fPtSzForFont * (GetDeviceCaps(hDC, 90))) / 72;
                pG.ReleaseHdc();
                _amLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_amLabelTextLogFont, ref _amLabelFontInfo, _amLabelCharOfFaceName);
                _amConvertToLogFont = false;
            }


            // Work on copies of the stored corners. The swaps below order them so that tx1 <= tx2
            // and ty1 <= ty2, whatever order _shapeTL and _shapeBR hold, which keeps the width and
            // height non-negative.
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



            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;


            // QT-capable products carry the background as a packed ARGB value. Others look up red,
            // green and blue in ColorArray by _btIndexOfBgColor, which gives an opaque colour.
            Color colorOfDialBgRGB = Color.White;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                colorOfDialBgRGB = Color.FromArgb((int)_meterBgTrueCol);
            else colorOfDialBgRGB = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);

            // Only the bullet and pie styles paint the whole box. The extra pixel on width and
            // height makes the fill reach the right and bottom edges that DrawRectangle touches
            // with the same width and height. For the bullet style, a non-zero ShapeGradient
            // blends from the background colour to _shapeGradientFillTrueColor at 270 degrees
            // instead of painting a flat fill.
            if (CommonInfo._btStyle == (byte)CommonConstants.ExMeterStyles.EXBULLETSHAPE)
            {
                if (ShapeGradient == 0)
                {
                    pG.FillRectangle(new SolidBrush(colorOfDialBgRGB), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                }
                else
                {
                    Rectangle m_rectangle = new Rectangle(tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);

                    LinearGradientBrush m_lGrBrush = new LinearGradientBrush(m_rectangle, colorOfDialBgRGB, _shapeGradientFillTrueColor, 270f, true);
                    pG.FillRectangle(m_lGrBrush, m_rectangle);
                }
            }
            else if (CommonInfo._btStyle == (byte)CommonConstants.ExMeterStyles.EXPIESHAPE)
            {
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    pG.FillRectangle(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                else pG.FillRectangle(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
            }


            // The border is drawn on the ordered box before any inset, so it frames the label bar
            // as well as the dial.
            if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);

            // Label bar. The face name is copied through LabelCharOfFaceName, the font is scaled
            // by PageScale, and the height of the text in the current simulation language sets
            // meterTitleBarHeight. The bar is then carved off the top or bottom of the box by
            // moving ty1 or ty2, so the dial is laid out in the space that remains.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                LabelCharOfFaceName = new short[LabelMappedFont.FontFamily.Name.Length + 1];
                CommonConstants.StringToShortArray(LabelMappedFont.FontFamily.Name, LabelCharOfFaceName);
                string labelCharOfFaceName = CommonConstants.ShortArrayToString(LabelCharOfFaceName);

                meterLabelFont = new Font(labelCharOfFaceName, LabelMappedFont.Size * pG.PageScale, LabelMappedFont.Style, LabelMappedFont.Unit);
                SizeF size = pG.MeasureString(CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]), meterLabelFont);
                this.meterTitleBarHeight = Convert.ToInt32(size.Height);

                if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                {
                    // Top bar: an outline (only when the border is on) and centred text inside a
                    // rectangle inset 2 px horizontally and 1 px vertically. Unlike the bottom
                    // bar, no background fill is painted here.
                    Rectangle m_rect = new Rectangle(tx1, ty1, tx2 - tx1, meterTitleBarHeight);
                    if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                        pG.DrawRectangle(Pens.Black, m_rect);
                    if (LabelTextChar != null)
                    {
                        meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                        Rectangle m_rect2 = new Rectangle(tx1 + 2, ty1 + 1, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), m_rect2, format);
                    }
                    // Move the dial area below the bar plus a 2 px gap. The label restore near the
                    // end moves ty1 back by the bar height less 2.
                    ty1 += meterTitleBarHeight + 2;
                }
                else if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.BOTTOM))
                {
                    // The bottom bar sits on the lower edge and, unlike the top bar, gets a filled
                    // background in the IndexOfLabelBgColor colour before its outline and text.
                    Rectangle m_rect = new Rectangle(tx1, ty2 - meterTitleBarHeight, tx2 - tx1, meterTitleBarHeight);
                    pG.FillRectangle(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 2])), m_rect);
                    if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                        pG.DrawRectangle(Pens.Black, m_rect);
                    if (LabelTextChar != null)
                    {
                        meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                        Rectangle m_rect2 = new Rectangle(tx1 + 2, ty2 + 1 - meterTitleBarHeight - 2, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), m_rect2, format);
                    }
                    // Lift the dial area above the bottom bar plus 2 px.
                    ty2 -= meterTitleBarHeight + 2;
                }
            }
            // Shrink the box by half the gap on each side, using integer division: a gap of 25
            // takes 12 px from every edge, so width and height each lose 24.
            tx1 += _amVerticalGap / 2;
            tx2 -= _amVerticalGap / 2;
            ty1 += _amVerticalGap / 2;
            ty2 -= _amVerticalGap / 2;
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;

            // The EXHOTDOGSHAPE style draws a half dial from 180 to 360 degrees. The configured
            // angles are saved here and written back once the dial is drawn. _amTotalAngle was
            // computed before this override and is not recomputed.
            if (CommonInfo._btStyle == (byte)CommonConstants.ExMeterStyles.EXHOTDOGSHAPE)
            {
                origStSAngle = _amCommonInfo._sStartAngle;
                origStEAngle = _amCommonInfo._sEndAngle;
                _amCommonInfo._sStartAngle = 180;
                _amCommonInfo._sEndAngle = 360;
                anglesForced = true;
            }
            // Called after the inset and any forced angles, so that state is already in place when
            // it runs; _amMeterRectangle is read right after it.
            setShapeQuadrant();
            // For BCD data the display range is reinterpreted for labelling: the hex digits of the
            // stored value are read as a decimal number, so a stored 153 (hex 99) becomes 99. The
            // reverse conversion after the dial restores 153 by parsing "99" as hex.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
            {
                _amCommonInfo._sMaxDispRange = Convert.ToDouble(Conversion.Hex(_amCommonInfo._sMaxDispRange));
                _amCommonInfo._sMinDispRange = Convert.ToDouble(Conversion.Hex(_amCommonInfo._sMinDispRange));
            }
            // Extra inset for long range labels: one unit for each character beyond two in the
            // maximum's text, 5 px per unit on each side. A maximum of 1000 (four characters)
            // gives 2, which moves the dial rectangle in by 10 px and shrinks its width and height
            // by 20.
            int dispRangeDecreaser = (_amCommonInfo._sMaxDispRange.ToString().Length >= 3) ? _amCommonInfo._sMaxDispRange.ToString().Length - 2 : 0;

            _amMeterRectangle = new Rectangle((int)(_amMeterRectangle.X + dispRangeDecreaser * 5), (int)(_amMeterRectangle.Y + dispRangeDecreaser * 5),
                    (int)(_amMeterRectangle.Width - dispRangeDecreaser * 10), (int)(_amMeterRectangle.Height - dispRangeDecreaser * 10));
            bool drawPenInNewColor = true;
            // None of the dial, patches or ticks is drawn when the inset leaves no area. The
            // needle step further down checks the inner rectangle, which stays empty in that case.
            if (_amMeterRectangle.Height > 0 && _amMeterRectangle.Width > 0)
            {
                xFac = Convert.ToInt32(x1 - x3);
                yFac = Convert.ToInt32(y1 - y3);

                // The outer and inner rings straddle _amMeterRectangle by half the meter width.
                // With a width of 11, the outer ring starts 5 px further out and is 11 px larger;
                // the inner ring starts 5 px further in and is 11 px smaller.
                m_MeterRectangleOut = new Rectangle(_amMeterRectangle.X - _amMeterWidth / 2, _amMeterRectangle.Y - _amMeterWidth / 2, _amMeterRectangle.Width + _amMeterWidth, _amMeterRectangle.Height + _amMeterWidth);
                m_MeterRectangleIn = new Rectangle(_amMeterRectangle.X + _amMeterWidth / 2, _amMeterRectangle.Y + _amMeterWidth / 2, _amMeterRectangle.Width - _amMeterWidth, _amMeterRectangle.Height - _amMeterWidth);
                // With range labels on, text-and-graphics products push both rings 10 px up and
                // left and enlarge them by 22, so they grow 10 px on the left and top and 12 px on
                // the right and bottom.
                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID) && CommonInfo._btDispRangeCheck == 1)
                {
                    m_MeterRectangleIn.X = m_MeterRectangleIn.X - 10;
                    m_MeterRectangleIn.Y = m_MeterRectangleIn.Y - 10;
                    m_MeterRectangleIn.Height = m_MeterRectangleIn.Height + 22;
                    m_MeterRectangleIn.Width = m_MeterRectangleIn.Width + 22;
                    m_MeterRectangleOut.X = m_MeterRectangleOut.X - 10;
                    m_MeterRectangleOut.Y = m_MeterRectangleOut.Y - 10;
                    m_MeterRectangleOut.Height = m_MeterRectangleOut.Height + 22;
                    m_MeterRectangleOut.Width = m_MeterRectangleOut.Width + 22;
                }

                if (m_MeterRectangleIn.Height > 0 && m_MeterRectangleIn.Width > 0)
                {
                    // Background of the dial: a pie on the outer ring from the start angle over
                    // the full sweep. It uses _meterFillTrueCol for QT-capable products and the
                    // _btMeterColor entry of ColorArray otherwise. GDI+ measures these angles
                    // clockwise from the positive x axis.
                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        {
                            drawPenInNewColor = false;
                            pG.FillPie(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), m_MeterRectangleOut, _amCommonInfo._sStartAngle, _amTotalAngle);
                        }
                        else
                        {
                            drawPenInNewColor = false;

                            pG.FillPie(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])), m_MeterRectangleOut, _amCommonInfo._sStartAngle, _amTotalAngle);
                        }
                    }

                    int dy = 0;
                    // Tick endpoint buffers, two points per tick. array holds the inner and outer
                    // ends of the majorDivision + 1 major ticks; minDiv holds the minor ticks of
                    // every major interval. With 5 major and 4 minor divisions, array has 12 slots
                    // and minDiv has 42, of which 40 are filled.
                    PointF[] array = new PointF[(_amCommonInfo._btMajorDivision * 2) + 2];
                    PointF[] minDiv = new PointF[_amCommonInfo._btMajorDivision * _amCommonInfo._btMinorDivision * 2 + 2];

                    // One pass per major tick, including both ends. The label value steps linearly
                    // through the display range: minimum 0, maximum 100 and 5 divisions give 0,
                    // 20, 40, 60, 80 and 100.
                    for (int index = 0; index <= _amCommonInfo._btMajorDivision; index++)
                    {
                        double majorDiv = (double)(_amCommonInfo._sMinDispRange + index * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);

                        string str = majorDiv.ToString();
                        // Label text by data type. FLOAT adds ".0" to whole values (20 becomes
                        // "20.0"), HEXADECIMAL prints the value in hex (255 becomes "FF"), BCD and
                        // UNSIGNED round to an unsigned integer, SIGNED rounds to a signed one,
                        // and any other type prints the double as it is.
                        if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                        {
                            if (majorDiv == Math.Floor(majorDiv))
                                str += ".0";
                        }
                        else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.HEXADECIMAL))
                            str = Conversion.Hex(majorDiv);
                        else
                        {
                            double m_TempValue = _amCommonInfo._sMinDispRange + index * ((_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                            double strVal = Convert.ToDouble(_amCommonInfo._sMinDispRange + index * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);

                            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD) || CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.UNSIGNED))
                                str = Convert.ToUInt64(strVal).ToString();
                            else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                                str = Convert.ToInt64(strVal).ToString();
                            else
                                str = strVal.ToString();
                        }

                        drawPenInNewColor = false;

                        int oldAngle1 = _amTotalAngle / _amCommonInfo._btMajorDivision;
                        startDegreeInRadians = _amTotalAngle - index * _amTotalAngle / _amCommonInfo._btMajorDivision;
                        // Tick angle in degrees. index * _amTotalAngle is multiplied before the
                        // integer division, so truncation happens once per tick: start 135, sweep
                        // 270 and 5 divisions give 135, 189, 243, 297, 351 and 405.
                        increment = _amCommonInfo._sStartAngle + index * _amTotalAngle / _amCommonInfo._btMajorDivision;

                        // Inner end of the tick, 5 px inside the inner ring's half width. Because
                        // cos(a + 180) = -cos a, subtracting from the centre gives centre + r(cos
                        // a, sin a). In y-down screen coordinates this follows the same clockwise
                        // angles that FillPie and DrawArc use. Only the width sets the radius, so
                        // ticks lie on a circle even when the ring is not square.
                        radius = m_MeterRectangleIn.Width / 2f;
                        y1 = x1 = radius - 5d;
                        x1 *= Math.Cos((increment + 180) * Math.PI / 180);
                        y1 *= Math.Sin((increment + 180) * Math.PI / 180);
                        x1 = m_MeterRectangleIn.X + m_MeterRectangleIn.Width / 2f - x1;
                        y1 = m_MeterRectangleIn.Y + m_MeterRectangleIn.Height / 2f - y1;

                        // Outer end of the tick, on the outer ring, built the same way at the same
                        // angle.
                        radius = m_MeterRectangleOut.Width / 2f;
                        y3 = x3 = radius;
                        x3 *= Math.Cos((increment + 180) * Math.PI / 180);
                        y3 *= Math.Sin((increment + 180) * Math.PI / 180);
                        x3 = m_MeterRectangleOut.X + m_MeterRectangleOut.Width / 2f - x3;
                        y3 = m_MeterRectangleOut.Y + m_MeterRectangleOut.Height / 2f - y3;

                        // Offsets that place labels away from the ring, taken from the tick's
                        // inner-minus-outer vector. x is scaled by 1.7, or by 2.7 when the range
                        // text needed two or more units of extra inset; y is scaled by 1.5.
                        float divisort = 1.7f;
                        if (dispRangeDecreaser >= 2)
                            divisort = 2.7f;

                        xFac = Convert.ToInt32((x1 - x3) * divisort);
                        yFac = Convert.ToInt32((y1 - y3) * 1.5f);
                        if (xFac < 1 && xFac > -1)
                            xFac = 0;
                        if (yFac < 1 && yFac > -1)
                            yFac = 0;

                        // Inner point at the even index, outer point at the odd one; the tick
                        // drawing further down reads them in these pairs.
                        array[index * 2] = new PointF(Convert.ToSingle(x1), Convert.ToSingle(y1));
                        array[index * 2 + 1] = new PointF(Convert.ToSingle(x3), Convert.ToSingle(y3));


                        // The bullet style draws each major label in white italic 15 pt Tahoma
                        // near the outer end. Each character shifts the text left by a net 9 px (3
                        // - 12 per character), so "100" moves 27 px left. With no vertical offset
                        // the text is raised 15 px; otherwise yFac - 5 is added.
                        if (CommonInfo._btStyle == (byte)CommonConstants.ExMeterStyles.EXBULLETSHAPE)
                            pG.DrawString(str, new Font("Tahoma", 15, FontStyle.Italic), Brushes.White, Convert.ToInt32(x3 + xFac + str.Length * 3 - 12 * str.Length), Convert.ToInt32(y3 + (yFac == 0 ? -15 : yFac + (- 5))));

                        // Nudge the offsets so that small ones still clear the ring. Both under 8
                        // adds 16 to x and 8 to y; only x under 8 adds 8 to x; only y under 8
                        // takes 8 from x and adds 8 to y. When both are 8 or more they are left
                        // alone.
                        if (xFac < 8)
                            if (yFac < 8)
                            {
                                xFac += 16;
                                yFac += 8;
                            }
                            else xFac += 8;
                        else if (yFac < 8)
                        {
                            xFac -= 8;
                            yFac += 8;
                        }

                        // Range labels need both range display and the dial background. The stored
                        // font is scaled up by PageScale for drawing and scaled back afterwards,
                        // so meterDisplayRangeFont keeps its unscaled size between ticks and
                        // between calls: at PageScale 2, a size of 8 is drawn at 16 and stored as
                        // 8 again.
                        if (CommonInfo._btDispRangeCheck == 1 && CommonInfo._btMeterBgCheck == 1)
                        {
                            Font meterFont = new Font(meterDisplayRangeFont.FontFamily, (meterDisplayRangeFont.Size * pG.PageScale), meterDisplayRangeFont.Style);
                            meterDisplayRangeFont = meterFont;
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                // When the start and end angles coincide, the last tick falls on
                                // the first, so a last label reading "0" is blanked to keep it
                                // from printing over the first.
                                if (_amCommonInfo._sStartAngle == _amCommonInfo._sEndAngle && index == _amCommonInfo._btMajorDivision && str == "0")
                                {
                                    str = "";
                                }
                                // Text-and-graphics placement: back away from the outer end by the
                                // offsets and 3 px per character, then add back a third of each
                                // offset.
                                pG.DrawString(str, meterDisplayRangeFont, Brushes.Black, Convert.ToInt32(x3 - xFac - str.Length * 3 + 1) + xFac / 3, Convert.ToInt32(y3 - yFac) + yFac / 3 - 2);
                            }
                            else
                            {
                                // Other products: when _btAdjustingByte is 4 the text uses the
                                // offset-based placement; any other value puts it 3 px right of
                                // the outer end.
                                if (_amCommonInfo._btAdjustingByte == 4)
                                    pG.DrawString(str, meterDisplayRangeFont, Brushes.Black, Convert.ToInt32(x3 - xFac - str.Length * 3 - 5), Convert.ToInt32(y3 - yFac));
                                else pG.DrawString(str, meterDisplayRangeFont, Brushes.Black, Convert.ToInt32(x3 + 3), Convert.ToInt32(y3 - 0));
                            }
                            meterFont = new Font(meterDisplayRangeFont.FontFamily, (meterDisplayRangeFont.Size / pG.PageScale), meterDisplayRangeFont.Style);
                            meterDisplayRangeFont = meterFont;
                        }

                        // Per-division sweep. templofinc takes the integer quotient (270 / 5 =
                        // 54), and _amTotalAngle holds that value for the rest of this pass before
                        // it is restored from totalAngle.
                        totalAngle = _amTotalAngle;
                        templofinc = _amTotalAngle / _amCommonInfo._btMajorDivision;
                        _amTotalAngle /= _amCommonInfo._btMajorDivision;

                        // Minor ticks between this major tick and the next. They are skipped after
                        // the last major tick and when the dial background is off. dy advances by
                        // 2 per minor tick across all passes, so minDiv fills contiguously. i1
                        // starts at 0, so the first minor tick of each group lies on the major
                        // tick: a start of 135 with 54 degrees per division and 4 minor divisions
                        // gives 135, 148.5, 162 and 175.5.
                        for (int i1 = 0; i1 < _amCommonInfo._btMinorDivision && index != _amCommonInfo._btMajorDivision && CommonInfo._btMeterBgCheck == 1; i1++, dy += 2)
                        {
                            startDegreeInRadians = templofinc - i1 * templofinc / _amCommonInfo._btMinorDivision;
                            minorAngle = increment + i1 * templofinc / _amCommonInfo._btMinorDivision;

                            // Minor ticks start on a circle half a meter width outside the inner
                            // ring, near the dial's middle line, and end on the outer ring. They
                            // are therefore shorter than major ticks, which start 5 px inside the
                            // inner ring.
                            increaseRect = new RectangleF(m_MeterRectangleIn.X - _amMeterWidth / 2, m_MeterRectangleIn.Y - _amMeterWidth / 2, m_MeterRectangleIn.Width + _amMeterWidth, m_MeterRectangleIn.Height + _amMeterWidth);

                            radius = increaseRect.Width / 2f;
                            y1 = x1 = radius;
                            x1 *= Math.Cos((minorAngle + 180) * Math.PI / 180);
                            y1 *= Math.Sin((minorAngle + 180) * Math.PI / 180);
                            x1 = increaseRect.X + increaseRect.Width / 2f - x1;
                            y1 = increaseRect.Y + increaseRect.Height / 2f - y1;

                            radius = m_MeterRectangleOut.Width / 2f;
                            y3 = x3 = radius;
                            x3 *= Math.Cos((minorAngle + 180) * Math.PI / 180);
                            y3 *= Math.Sin((minorAngle + 180) * Math.PI / 180);
                            x3 = m_MeterRectangleOut.X + m_MeterRectangleOut.Width / 2f - x3;
                            y3 = m_MeterRectangleOut.Y + m_MeterRectangleOut.Height / 2f - y3;

                            minDiv[dy] = new PointF(Convert.ToSingle(x1), Convert.ToSingle(y1));
                            minDiv[dy + 1] = new PointF(Convert.ToSingle(x3), Convert.ToSingle(y3));
                        }
                        // Put the full sweep back before the next major tick and before the
                        // patches below use it.
                        _amTotalAngle = totalAngle;
                    }


                    // Colour patches, measured from the first entry of ColorRanges. Patch i runs
                    // from ColorRanges[i] to the next entry, or to the maximum for the last entry;
                    // only the first _btNoOfColorPatches entries are drawn. A sweep of 270 with
                    // range 0 to 100 gives 2.7 degrees per unit, so ColorRanges {0, 60, 80} yields
                    // patches starting at 135, 297 and 351 with sweeps of 164, 56 and 54. The
                    // first two are widened by 2 degrees so they overlap their neighbours.
                    double colorPatchBase = ColorRanges[0];

                    for (int i = 0; i < ColorRanges.Length; i++)
                    {
                        if (CommonInfo._btColorRangeheck == 1 && CommonInfo._btMeterBgCheck == 1 && i < _amCommonInfo._btNoOfColorPatches)
                        {
                            double m_ColorPatchUpper, m_ColorPatchLower;
                            if (i != ColorRanges.Length - 1)
                            {
                                m_ColorPatchLower = Convert.ToDouble(ColorRanges[i] - colorPatchBase);
                                m_ColorPatchUpper = Convert.ToDouble(ColorRanges[i + 1] - colorPatchBase);
                            }
                            else
                            {
                                m_ColorPatchLower = Convert.ToDouble(ColorRanges[i] - colorPatchBase);
                                m_ColorPatchUpper = Convert.ToDouble(_amCommonInfo._sMaxDispRange - colorPatchBase);
                            }

                            double ttt = Convert.ToDouble(totalAngle);
                            double m_ColorDegreePerInDegree = Convert.ToDouble(ttt / (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange));

                            // An empty display range (maximum equal to minimum) yields an infinite
                            // or NaN scale, and the patch is skipped rather than drawn at a
                            // meaningless angle.
                            if (double.IsNaN(m_ColorDegreePerInDegree) || double.IsInfinity(m_ColorDegreePerInDegree)) continue;

                            double m_ColorPatchLowerDegree = Convert.ToDouble(m_ColorPatchLower * m_ColorDegreePerInDegree) + _amCommonInfo._sStartAngle;
                            double m_ColorPatchSweep = Convert.ToDouble((m_ColorPatchUpper - m_ColorPatchLower) * m_ColorDegreePerInDegree);
                            double m_PatTopLeftX = Math.Round(m_ColorPatchLowerDegree);
                            double m_PatWidth = Math.Round((i + 1 == ColorRanges.Length) ? (m_ColorPatchSweep) : (m_ColorPatchSweep + 2f));

                            Color clr = Color.FromArgb((int)_TrueColorPatch[i]);

                            // Text-and-graphics products draw the patch on a ring 7 px outside the
                            // inner one, grown by 16, with half the meter width as the pen. Other
                            // products use the full width on _amMeterRectangle, which centres the
                            // band on the dial's middle line.
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                Rectangle m_MeterRectangle = new Rectangle();
                                m_MeterRectangle.X = m_MeterRectangleIn.X - 7;
                                m_MeterRectangle.Y = m_MeterRectangleIn.Y - 7;
                                m_MeterRectangle.Height = m_MeterRectangleIn.Height + 16;
                                m_MeterRectangle.Width = m_MeterRectangleIn.Width + 16;

                                pG.DrawArc(new Pen(clr, (float)(_amMeterWidth / 2)), m_MeterRectangle, Convert.ToSingle(m_PatTopLeftX), Convert.ToSingle(m_PatWidth));
                            }
                            else
                            {
                                pG.DrawArc(new Pen(clr, (float)_amMeterWidth), _amMeterRectangle, Convert.ToSingle(m_PatTopLeftX), Convert.ToSingle(m_PatWidth));
                            }

                        }
                    }


                    // Draw the ticks from the buffers. dy walks minDiv in step with the filling
                    // loop: for each major tick it skips the first minor slot pair, which lies on
                    // the major tick, then draws the remaining minor ticks of that interval. After
                    // the last major tick dy equals minDiv.Length, so no minor ticks follow it.
                    dy = 0;
                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        for (int index = 0; index <= _amCommonInfo._btMajorDivision; index++)
                        {
                            // When the ends differ by exactly 1 px on an axis, the smaller
                            // coordinate is raised to match, which turns a nearly straight tick
                            // into an exactly vertical or horizontal one.
                            if ((array[index * 2].X + 1.0f) == (array[index * 2 + 1].X))
                                array[index * 2].X += 1;

                            if ((array[index * 2].X) == (array[index * 2 + 1].X + 1.0f))
                                array[index * 2 + 1].X += 1;

                            if ((array[index * 2].Y + 1.0f) == (array[index * 2 + 1].Y))
                                array[index * 2].Y += 1;

                            if ((array[index * 2].Y) == (array[index * 2 + 1].Y + 1.0f))
                                array[index * 2 + 1].Y += 1;

                            // Ticks are drawn only when _amCommonInfo._btStyle is 3: white, 2 px
                            // wide for major ticks and 1 px for minor ticks.
                            Pen pen = new Pen(Brushes.White, 2);
                            if (_amCommonInfo._btStyle == 3)
                                pG.DrawLine(pen, array[index * 2 + 0], array[index * 2 + 1]);

                            dy += 2;

                            for (int index1 = 0; index1 < _amCommonInfo._btMinorDivision - 1 && dy < minDiv.Length; index1++, dy += 2)
                                if (_amCommonInfo._btStyle == 3) pG.DrawLine(Pens.White, minDiv[dy], minDiv[dy + 1]);
                        }

                    }
                    // After the ticks, styles 3 and 4 get a thin black arc 4 px outside the inner
                    // ring on text-and-graphics products. The other styles write the saved angles
                    // back when they were forced.
                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        if (CommonInfo._btStyle == 3 || CommonInfo._btStyle == 4)
                        {
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                Rectangle m_MeterRectangle = new Rectangle();
                                m_MeterRectangle.X = m_MeterRectangleIn.X - 4;
                                m_MeterRectangle.Y = m_MeterRectangleIn.Y - 4;
                                m_MeterRectangle.Height = m_MeterRectangleIn.Height + 10;
                                m_MeterRectangle.Width = m_MeterRectangleIn.Width + 10;

                                pG.DrawArc(new Pen(Color.Black, 1f), m_MeterRectangle, _amCommonInfo._sStartAngle, _amTotalAngle);
                            }
                        }
                        else
                        {
                            // When _amCommonInfo._btStyle is 0, the saved start angle is turned
                            // half a circle before being written back, with 360 treated as 0: 270
                            // becomes 90 and 90 becomes 270.
                            if (_amCommonInfo._btStyle == 0)
                            {
                                if (origStSAngle == 360)
                                    origStSAngle = 0;
                                if (origStSAngle + 180 > 360)
                                    origStSAngle = Convert.ToInt16(origStSAngle - 180);
                                else origStSAngle = Convert.ToInt16(origStSAngle + 180);
                            }

                            if (anglesForced)
                            {
                                _amCommonInfo._sStartAngle = Convert.ToInt16(origStSAngle);
                                _amCommonInfo._sEndAngle = origStEAngle;
                                // Clearing the flag keeps the restore after the BCD step from
                                // writing the angles a second time.
                                anglesForced = false;
                            }
                        }
                    }
                }
            }

            // Undo the BCD reinterpretation by parsing the decimal text as hex, so 99 returns to
            // 153. This runs even when the dial was skipped.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
            {
                _amCommonInfo._sMaxDispRange = Convert.ToUInt64(_amCommonInfo._sMaxDispRange.ToString(), 16);
                _amCommonInfo._sMinDispRange = Convert.ToUInt64(_amCommonInfo._sMinDispRange.ToString(), 16);
            }
            // Write back forced angles on any path that has not already done so, such as styles 3
            // and 4 or an empty dial rectangle, so the hotdog override does not outlast the call.
            if (anglesForced)
            {
                _amCommonInfo._sStartAngle = origStSAngle;
                _amCommonInfo._sEndAngle = origStEAngle;
            }

            _amMouseUpFlag = false;
            Color colorOfNeedle = Color.Empty;

            // The needle colour follows the same QT-or-palette rule as the background.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                colorOfNeedle = Color.FromArgb((int)_meterNeedleTrueColor);
            else colorOfNeedle = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 2]);

            // The needle is drawn only once ShapeDrawFlag is set, which happens further down in
            // this method, and only when the inner ring has area.
            if (ShapeDrawFlag)
            {
                if (m_MeterRectangleIn.Height > 0 && m_MeterRectangleIn.Width > 0)
                {
                    // m_AngleTemp1 and m_AngleTemp2 are the start and end angles turned half a
                    // circle; for the start 180 maps to 0, and for the end 180 maps to 360. The
                    // needle position is the simulation value's percentage of the start-to-end
                    // value span, kept in integer arithmetic.
                    int m_AngleTemp1 = (_amCommonInfo._sStartAngle + 180) >= 360 ? _amCommonInfo._sStartAngle - 180 : _amCommonInfo._sStartAngle + 180,
                        m_AngleTemp2 = (_amCommonInfo._sEndAngle + 180) > 360 ? _amCommonInfo._sEndAngle - 180 : _amCommonInfo._sEndAngle + 180,
                        m_NeedlePos = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100.0 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));

                    // A simulation value outside the value span is replaced by the point a quarter
                    // of the way along it, rounded: start 0 and end 100 give 25. The field keeps
                    // this value for later calls.
                    if (_amSimulationValue > _amCommonInfo._sEndValue || _amSimulationValue < _amCommonInfo._sStartValue)
                    {
                        _amSimulationValue = Convert.ToDouble((_amCommonInfo._sEndValue - _amCommonInfo._sStartValue) / 4.0);
                        _amSimulationValue += Convert.ToDouble(_amCommonInfo._sStartValue);
                        _amSimulationValue = Math.Round(_amSimulationValue);
                    }
                    m_NeedlePos = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100.0 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));
                    // The hotdog style uses a fixed 0 to 180 needle range.
                    if (_amCommonInfo._btStyle == (byte)CommonConstants.ExMeterStyles.EXHOTDOGSHAPE)
                    {
                        m_AngleTemp1 = 0;
                        m_AngleTemp2 = 180;
                    }

                    // Converts the percentage to degrees: 25 % of 0 to 180 is 45. Adding 180 (or
                    // subtracting it above 180) and then m_AngleTemp1 gives 225. With the same
                    // cos(a + 180) construction as the ticks, that points the needle a quarter of
                    // the way from 180 to 360.
                    m_NeedlePos = m_NeedlePos * (m_AngleTemp2 - m_AngleTemp1) / 100;

                    // Needle length is the inner ring width divided by 2.6, less 2 px; the line
                    // starts at the outer ring's centre.
                    y3 = x3 = m_MeterRectangleIn.Width / 2.6 - 2;

                    m_NeedlePos = m_NeedlePos + 180 > 360 ? m_NeedlePos - 180 : m_NeedlePos + 180;
                    m_NeedlePos += m_AngleTemp1;

                    x3 *= Math.Cos((m_NeedlePos + 180) * Math.PI / 180.0);
                    y3 *= Math.Sin((m_NeedlePos + 180) * Math.PI / 180.0);

                    x3 = m_MeterRectangleOut.X + m_MeterRectangleOut.Width / 2 - Math.Round(x3);
                    y3 = m_MeterRectangleOut.Y + m_MeterRectangleOut.Height / 2 - Math.Round(y3);

                    pG.DrawLine(new Pen(colorOfNeedle), m_MeterRectangleOut.Left + m_MeterRectangleOut.Width / 2, m_MeterRectangleOut.Top + m_MeterRectangleOut.Height / 2, Convert.ToSingle(x3), Convert.ToSingle(y3));

                }
            }
            // Publish the needle pivot (centre x less 1, centre y) and its length. On
            // text-and-graphics products the length is half the inner width less 2. Otherwise it
            // is replaced by radius / 1.5, where radius still holds the outer ring's half width
            // from the last tick computed, or 0 when no tick was computed.
            _amCommonInfo._sNeedleStartX = Convert.ToInt16(m_MeterRectangleOut.Left + m_MeterRectangleOut.Width / 2 - 1);
            _amCommonInfo._sNeedleStartY = Convert.ToInt16(m_MeterRectangleOut.Top + m_MeterRectangleOut.Height / 2);
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _amCommonInfo._sNeedleLength = Convert.ToInt16(m_MeterRectangleIn.Width / 2 - 2);
            }
            else
            {
                _amCommonInfo._sNeedleLength = Convert.ToInt16(m_MeterRectangleIn.Width / 2 - 2);
                _amCommonInfo._sNeedleLength = Convert.ToInt16(radius / 1.5);
            }
            // Record the shape corners as stored, before ordering; the bottom-right x gains 1 when
            // PopUpScreenLeft is positive.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X - 0);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y - 0);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + 0);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + 0);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(PopUpScreenLeft > 0 ? _shapeBR.X + 0 + 1 : _shapeBR.X + 0);

            // Grow the box again by a fifth of the gap. With a gap of 25, each edge moves out 5,
            // leaving it 7 px inside where it started, apart from the label bar shift.
            tx1 -= _amVerticalGap / 5;
            tx2 += _amVerticalGap / 5;
            ty1 -= _amVerticalGap / 5;
            ty2 += _amVerticalGap / 5;
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;

            ShapeDrawFlag = true;
            // Evaluated left to right as written: inner left + inner width / 3 - outer left +
            // outer width / 2 - 10. Inner left 50, inner width 100, outer left 45 and outer width
            // 110 give 50 + 33 - 45 + 55 - 10 = 83.
            meterNeedleLength = m_MeterRectangleIn.Left + m_MeterRectangleIn.Width / 3 - m_MeterRectangleOut.Left + m_MeterRectangleOut.Width / 2 - 10;

            // A pending mouse-up redraw calls Draw once; the flag is cleared first so the redraw
            // is not repeated.
            if (_amMouseUpFlag)
            {
                _amMouseUpFlag = false;
                pG.SmoothingMode = SmoothingMode.AntiAlias;
                Draw(pG);
            }

            // Undo the label shift: ty1 moves back up, or ty2 moves back down, by the bar height
            // less 2.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                {
                    ty1 -= meterTitleBarHeight - 2;
                }
                else ty2 += meterTitleBarHeight - 2;

            }

            // Style 3 ends here; the remaining code plots a pixel band on top of the dial.
            if (_amCommonInfo._btStyle == 3) return;


            double mProVolume = 0.0, lastY = 0.0, iValue, iiValue;
            double rValue2;
            int count = 0;

            // Segment counts for the three style-5 zones (low, middle and high), taken from the
            // Meter4ArcPersentage properties; charIndex counts segments across all three.
            int prLowValue = Meter4ArcPersentageLower,
                prSafeValue = Meter4ArcPersentageMiddle,
                prHighValue = Meter4ArcPersentageUpper;

            int widthOfSymbol = 25;

            short tempSSA = _amCommonInfo._sStartAngle, tempSEA = _amCommonInfo._sEndAngle;

            double enAng, symbolWidth, enAngle;
            int ii;
            // Angle step between plotted points: 0.05 degrees, or 20 samples per degree.
            double pointIncrement = .05;

            // Style 5 draws one segment, number charIndex, in up to three zones: green low, cyan
            // middle and red high. Each zone is a band of concentric one-pixel rings around
            // ListOfMeters[2], one ring per 25 px of its width, plotted with SetPixel while the
            // device context is held. Points inside the circles around ListOfMeters[0] and
            // ListOfMeters[1] are left out. Later zones use larger radii and are drawn only when
            // charIndex has passed the earlier zones.
            if (_amCommonInfo._btStyle == 5)
            {
                _amCommonInfo._sStartAngle = _amCommonInfo._sStartAngle;
                // The low zone ends 5 degrees short of the configured end. tempSSA and tempSEA
                // keep the configured angles for the later zones and for the final restore.
                _amCommonInfo._sEndAngle -= 5;

                int iManageIndex = charIndex;

                // Within the low zone the segment number is capped at prLowValue; the full index
                // is kept in iManageIndex.
                if (charIndex > prLowValue)
                    charIndex = prLowValue;

                double stAngle;

                enAng = (_amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle);
                // The ring radius starts at ListOfMeters[2]'s width / 1.8 and grows by 1 per ring:
                // a width of 180 gives radius 100 and 7 rings, from radius 100 to 106. A fac of 0
                // keeps the band centred on that rectangle unchanged.
                radius = rValue2 = ListOfMeters[2].MeterRectangle.Width / 1.8;

                count = 0;
                ii = Convert.ToInt32(rValue2 / 50);

                int fac = 0;
                increaseRect = new RectangleF(ListOfMeters[2].MeterRectangle.X - fac, ListOfMeters[2].MeterRectangle.Y - fac, ListOfMeters[2].MeterRectangle.Width + (fac * 2), ListOfMeters[2].MeterRectangle.Height + (fac * 2));

                tx1 = (int)increaseRect.X;
                ty1 = (int)increaseRect.Y;
                tx2 = (int)increaseRect.Right;
                ty2 = (int)increaseRect.Bottom;

                // Centres of the outer rectangles of ListOfMeters[0] and [1], with radii of half
                // their widths plus 3; band pixels inside either circle are not plotted.
                int meterParentTLX = ListOfMeters[0].MeterOuterRectangle.X + ListOfMeters[0].MeterOuterRectangle.Width / 2,
                meterParentTLY = ListOfMeters[0].MeterOuterRectangle.Y + ListOfMeters[0].MeterOuterRectangle.Height / 2,
                MeterChildTLX = ListOfMeters[1].MeterOuterRectangle.X + ListOfMeters[1].MeterOuterRectangle.Width / 2,
                MeterChildTLY = ListOfMeters[1].MeterOuterRectangle.Y + ListOfMeters[1].MeterOuterRectangle.Height / 2;

                int parentWidth = ListOfMeters[0].MeterOuterRectangle.Width / 2 + 3;
                int childWidth = ListOfMeters[1].MeterOuterRectangle.Width / 2 + 3;


                if (tx2 > tx1 && ty2 > ty1)
                {
                    // GetHdc locks pG until ReleaseHdc, so only SetPixel draws inside this block.
                    IntPtr destContext = pG.GetHdc();
                    Color symbolColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);
                    symbolColor = Color.Green;
                    symbolCount = prLowValue;
                    stAngle = 0;
                    symbolWidth = 1;
                    enAngle = _amCommonInfo._sStartAngle;
                    // Each segment spans the zone sweep divided by the segment count, and with
                    // stAngle 0 there is no gap between segments. A 265-degree sweep with
                    // prLowValue 5 gives 53 degrees, so charIndex 2 plots from start + 106 to
                    // start + 159.
                    symbolWidth = (enAng - _amCommonInfo._sStartAngle) / symbolCount - stAngle;
                    enAngle = _amCommonInfo._sStartAngle + charIndex * (stAngle + symbolWidth);

                    double lastX = enAngle + symbolWidth;
                    List<Point> pointBuf = new List<Point>();
                    int countOfSamePoints = 0;
                    data = new Dictionary<Point, Point>();
                    // The outer loop runs once. ic walks the rings, incrementing rValue2, and the
                    // inner loop sweeps from enAngle to lastX in pointIncrement steps.
                    for (int jc = 1; jc < 2; jc++)
                    {
                        for (int ic = 0; ic < ListOfMeters[2].MeterRectangle.Width / widthOfSymbol; ic++, rValue2++)
                        {
                            double ik = enAngle;
                            double ij = 0;
                            while (ik < lastX)
                            {
                                // Point on the current ring: the centre of tx1..ty2 plus rValue2
                                // times the cosine and sine of the angle, in the same clockwise
                                // screen orientation as the dial. The half extents use integer
                                // division.
                                iValue = ty1 + (ty2 - ty1) / 2 + Math.Sin(ik * Math.PI / 180) * rValue2;
                                iiValue = tx1 + (tx2 - tx1) / 2 + Math.Cos(ik * Math.PI / 180) * rValue2;
                                // Skip a point that rounds to the same pixel as the previous
                                // distinct position. mProVolume and lastY carry that position
                                // across rings until they are reset for the next zone.
                                if (Convert.ToInt32(mProVolume) == Convert.ToInt32(iiValue) && Convert.ToInt32(lastY) == Convert.ToInt32(iValue))
                                {
                                    ik += pointIncrement;
                                    count++;
                                    ij++;
                                    continue;
                                }

                                mProVolume = iiValue;
                                lastY = iValue;

                                if (Math.Pow(iiValue - meterParentTLX, 2) + Math.Pow(iValue - meterParentTLY, 2) < parentWidth * parentWidth || Math.Pow(iiValue - MeterChildTLX, 2) + Math.Pow(iValue - MeterChildTLY, 2) < childWidth * childWidth)
                                {
                                    ik += pointIncrement;
                                    count++;
                                    ij++;
                                    continue;
                                }

                                // SetPixel takes a COLORREF, with red in the low byte and blue in
                                // the third, hence the B << 16 | G << 8 | R packing.
                                SetPixel(destContext, Convert.ToInt32(iiValue), Convert.ToInt32(iValue), Convert.ToUInt32((symbolColor.B << 16 | symbolColor.G << 8 | symbolColor.R)));

                                // data collects each distinct plotted pixel with non-negative
                                // coordinates. It is replaced each time a zone starts plotting, so
                                // after the call it holds the points of the last band drawn.
                                Point keyPair = new Point(Convert.ToInt32(iiValue), Convert.ToInt32(iValue));
                                if (!data.ContainsKey(keyPair)
                                    && keyPair.X >= 0 && keyPair.Y >= 0)
                                    data.Add(keyPair, keyPair);
                                else
                                {
                                    countOfSamePoints++;
                                }

                                ik += pointIncrement;
                                count++;
                                ij++;
                            }
                        }
                        enAngle = lastX + stAngle;
                        lastX = enAngle + symbolWidth;
                        if (lastX > enAng)
                            lastX = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;

                        rValue2 = radius;
                    }
                    // Release the device context before any further Graphics call.
                    pG.ReleaseHdc(destContext);

                }

                // Restore the full segment number before testing the middle zone.
                charIndex = iManageIndex;

                //medium area
                if (charIndex > prLowValue)
                {
                    // Middle zone, reached only when charIndex is past the low zone. The segment
                    // number becomes the offset into this zone, or is capped at prSafeValue when
                    // charIndex lies past this zone too. With 5 low and 4 middle segments,
                    // charIndex 7 plots middle segment 2 and charIndex 12 plots segment 4.
                    int resetToZero = 0;
                    if (charIndex > prLowValue + prSafeValue)
                    {
                        resetToZero = 1;
                        charIndex = prSafeValue;
                    }
                    else
                    {
                        charIndex = charIndex - prLowValue;
                    }
                    // Reset the duplicate tracker, and shift both angles back 2 degrees from the
                    // configured ones for this zone.
                    mProVolume = 0;
                    lastY = 0;
                    count = 0;
                    _amCommonInfo._sStartAngle = (short)(tempSSA - 2);
                    _amCommonInfo._sEndAngle = (short)(tempSEA - 2);

                    enAng = (_amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle);

                    // Enlarge the base rectangle by width / 25 on each side so this band sits
                    // outside the low one: a width of 180 gives fac 7, a 194 px rectangle and a
                    // starting radius of about 107.8.
                    fac = ListOfMeters[2].MeterRectangle.Width / widthOfSymbol;

                    increaseRect = new RectangleF(ListOfMeters[2].MeterRectangle.X - fac, ListOfMeters[2].MeterRectangle.Y - fac, ListOfMeters[2].MeterRectangle.Width + (fac * 2), ListOfMeters[2].MeterRectangle.Height + (fac * 2));

                    radius = rValue2 = increaseRect.Width / 1.8;
                    count = 0;
                    ii = Convert.ToInt32(rValue2 / 50);


                    tx1 = (int)increaseRect.X;
                    ty1 = (int)increaseRect.Y;
                    tx2 = (int)increaseRect.Right;
                    ty2 = (int)increaseRect.Bottom;

                    if (tx2 > tx1 && ty2 > ty1)
                    {
                        IntPtr destContext = pG.GetHdc();
                        Color symbolColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);
                        symbolColor = Color.Cyan;

                        symbolCount = prSafeValue;
                        stAngle = 0;
                        symbolWidth = 1;
                        enAngle = _amCommonInfo._sStartAngle;
                        symbolWidth = (enAng - _amCommonInfo._sStartAngle) / symbolCount - stAngle;
                        enAngle = _amCommonInfo._sStartAngle + charIndex * (stAngle + symbolWidth);

                        double lastX = enAngle + symbolWidth;
                        List<Point> pointBuf = new List<Point>();
                        int countOfSamePoints = 0;
                        data = new Dictionary<Point, Point>();
                        for (int jc = 1; jc < 2; jc++)
                        {
                            for (int ic = 0; ic < ListOfMeters[2].MeterRectangle.Width / widthOfSymbol; ic++, rValue2++)
                            {
                                double ik = enAngle;
                                double ij = 0;
                                while (ik < lastX)
                                {
                                    iValue = ty1 + (ty2 - ty1) / 2 + Math.Sin(ik * Math.PI / 180) * rValue2;
                                    iiValue = tx1 + (tx2 - tx1) / 2 + Math.Cos(ik * Math.PI / 180) * rValue2;
                                    if (Convert.ToInt32(mProVolume) == Convert.ToInt32(iiValue) && Convert.ToInt32(lastY) == Convert.ToInt32(iValue))
                                    {
                                        ik += pointIncrement;
                                        count++;
                                        ij++;
                                        continue;
                                    }

                                    mProVolume = iiValue;
                                    lastY = iValue;


                                    if (Math.Pow(iiValue - meterParentTLX, 2) + Math.Pow(iValue - meterParentTLY, 2) < parentWidth * parentWidth || Math.Pow(iiValue - MeterChildTLX, 2) + Math.Pow(iValue - MeterChildTLY, 2) < childWidth * childWidth)
                                    {
                                        ik += pointIncrement;
                                        count++;
                                        ij++;
                                        continue;
                                    }

                                    SetPixel(destContext, Convert.ToInt32(iiValue), Convert.ToInt32(iValue), Convert.ToUInt32((symbolColor.B << 16 | symbolColor.G << 8 | symbolColor.R)));

                                    Point keyPair = new Point(Convert.ToInt32(iiValue), Convert.ToInt32(iValue));
                                    if (!data.ContainsKey(keyPair)
                                        && keyPair.X >= 0 && keyPair.Y >= 0)
                                        data.Add(keyPair, keyPair);
                                    else
                                    {
                                        countOfSamePoints++;
                                    }

                                    ik += pointIncrement;
                                    count++;
                                    ij++;
                                }
                            }
                            enAngle = lastX + stAngle;
                            lastX = enAngle + symbolWidth;
                            if (lastX > enAng)
                                lastX = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;

                            rValue2 = radius;
                        }
                        pG.ReleaseHdc(destContext);
                        // The small circle at the band's centre is drawn with Graphics, so it
                        // comes after ReleaseHdc.
                        Pen p = new Pen(symbolColor);
                        pG.DrawEllipse(p, increaseRect.X + increaseRect.Width / 2f, increaseRect.Y + increaseRect.Height / 2f, 2, 2);


                    }



                }

                charIndex = iManageIndex;

                //too danger
                _amCommonInfo._sStartAngle = (short)(tempSSA - 5);
                _amCommonInfo._sEndAngle = tempSEA;
                // High zone, running from 5 degrees before the configured start to the configured
                // end. It is drawn only when charIndex is past the low and middle zones and uses
                // the offset into this zone; afterwards charIndex is restored by adding the offset
                // back.
                if (charIndex > prSafeValue + prLowValue)
                {
                    charIndex = charIndex - prSafeValue - prLowValue;
                    mProVolume = 0;
                    lastY = 0;
                    count = 0;

                    enAng = (_amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle);
                    // widthOfSymbol / 2 is the integer 12, so the rectangle grows by width / 12 on
                    // each side: a width of 180 gives fac 15, a 210 px rectangle and a starting
                    // radius of about 116.7.
                    fac = ListOfMeters[2].MeterRectangle.Width / (widthOfSymbol / 2);

                    increaseRect = new RectangleF(ListOfMeters[2].MeterRectangle.X - fac, ListOfMeters[2].MeterRectangle.Y - fac, ListOfMeters[2].MeterRectangle.Width + (fac * 2), ListOfMeters[2].MeterRectangle.Height + (fac * 2));

                    radius = rValue2 = increaseRect.Width / 1.8;

                    count = 0;
                    ii = Convert.ToInt32(rValue2 / 50);


                    tx1 = (int)increaseRect.X;
                    ty1 = (int)increaseRect.Y;
                    tx2 = (int)increaseRect.Right;
                    ty2 = (int)increaseRect.Bottom;
                    if (tx2 > tx1 && ty2 > ty1)
                    {
                        IntPtr destContext = pG.GetHdc();
                        Color symbolColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);
                        symbolColor = Color.Red;
                        symbolCount = prHighValue;
                        stAngle = 0;
                        symbolWidth = 1;
                        enAngle = _amCommonInfo._sStartAngle;
                        symbolWidth = (enAng - _amCommonInfo._sStartAngle) / symbolCount - stAngle;
                        enAngle = _amCommonInfo._sStartAngle + charIndex * (stAngle + symbolWidth);

                        double lastX = enAngle + symbolWidth;
                        List<Point> pointBuf = new List<Point>();
                        int countOfSamePoints = 0;
                        data = new Dictionary<Point, Point>();
                        for (int jc = 1; jc < 2; jc++)
                        {
                            for (int ic = 0; ic < ListOfMeters[2].MeterRectangle.Width / widthOfSymbol; ic++, rValue2++)
                            {
                                double ik = enAngle;
                                double ij = 0;
                                while (ik < lastX)
                                {
                                    iValue = ty1 + (ty2 - ty1) / 2 + Math.Sin(ik * Math.PI / 180) * rValue2;
                                    iiValue = tx1 + (tx2 - tx1) / 2 + Math.Cos(ik * Math.PI / 180) * rValue2;
                                    if (Convert.ToInt32(mProVolume) == Convert.ToInt32(iiValue) && Convert.ToInt32(lastY) == Convert.ToInt32(iValue))
                                    {
                                        ik += pointIncrement;
                                        count++;
                                        ij++;
                                        continue;
                                    }

                                    mProVolume = iiValue;
                                    lastY = iValue;

                                    if (Math.Pow(iiValue - meterParentTLX, 2) + Math.Pow(iValue - meterParentTLY, 2) < parentWidth * parentWidth || Math.Pow(iiValue - MeterChildTLX, 2) + Math.Pow(iValue - MeterChildTLY, 2) < childWidth * childWidth)
                                    {
                                        ik += pointIncrement;
                                        count++;
                                        ij++;
                                        continue;
                                    }

                                    SetPixel(destContext, Convert.ToInt32(iiValue), Convert.ToInt32(iValue), Convert.ToUInt32((symbolColor.B << 16 | symbolColor.G << 8 | symbolColor.R)));
                                    Point keyPair = new Point(Convert.ToInt32(iiValue), Convert.ToInt32(iValue));
                                    if (!data.ContainsKey(keyPair)
                                        && keyPair.X >= 0 && keyPair.Y >= 0)
                                        data.Add(keyPair, keyPair);
                                    else
                                    {
                                        countOfSamePoints++;
                                    }

                                    ik += pointIncrement;
                                    count++;
                                    ij++;
                                }
                            }
                            enAngle = lastX + stAngle;
                            lastX = enAngle + symbolWidth;
                            if (lastX > enAng)
                                lastX = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;

                            rValue2 = radius;
                        }
                        pG.ReleaseHdc(destContext);

                        Pen p = new Pen(symbolColor);
                        pG.DrawEllipse(p, increaseRect.X + increaseRect.Width / 2f, increaseRect.Y + increaseRect.Height / 2f, 2, 2);
                    }
                    // Undo the offset so charIndex leaves this zone with the value it had on
                    // entry.
                    charIndex = charIndex + prLowValue + prSafeValue;

                }

                // Write back the configured angles, and wrap charIndex to 0 once it reaches the
                // total segment count of the three zones.
                _amCommonInfo._sStartAngle = tempSSA;
                _amCommonInfo._sEndAngle = tempSEA;
                if (charIndex >= prHighValue + prSafeValue + prLowValue)
                    charIndex = 0;

                // The unclamped segment number is printed in white at the top-left of the last
                // band rectangle computed.
                pG.DrawString((iManageIndex).ToString(), new Font("Arial", 10), Brushes.White, increaseRect.X, increaseRect.Y);
            }
            else
            {
                // Other styles draw background-coloured segments, separated by gaps, over one ring
                // band. The radius is pulled in by a sixth of the sweep and moved out by 6, so a
                // 110 px radius with a 270-degree sweep gives 110 - 45 + 6 = 71. radius here is
                // the value left by the tick loop, or 0 when the dial was skipped.
                enAng = (_amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle);
                rValue2 = radius - (enAng - _amCommonInfo._sStartAngle) / 6 + 6;

                radius = rValue2;
                count = 0;
                ii = Convert.ToInt32(rValue2 / 50);

                // The inner ring grows on each side by rValue2 / 50, rounded (71 gives 1), and its
                // bounds provide the centre used for the points.
                m_MeterRectangleIn = new Rectangle(Convert.ToInt32(m_MeterRectangleIn.X - ii),
                    Convert.ToInt32(m_MeterRectangleIn.Y - ii),
                    Convert.ToInt32(m_MeterRectangleIn.Width + ii * 2), Convert.ToInt32(m_MeterRectangleIn.Height + ii * 2));

                tx1 = m_MeterRectangleIn.X;
                ty1 = m_MeterRectangleIn.Y;
                tx2 = m_MeterRectangleIn.Right;
                ty2 = m_MeterRectangleIn.Bottom;

                // Pixels are plotted only outside the circle around ListOfMeters[2]'s outer
                // rectangle, whose radius is half its width plus 3 plus a twentieth of its width.
                // Each point is shifted by meterRelativeStartX/Y and meterParentTL before being
                // tested against that centre.
                int meterParentTLX = ListOfMeters[2].MeterOuterRectangle.X + ListOfMeters[2].MeterOuterRectangle.Width / 2;
                int meterParentTLY = ListOfMeters[2].MeterOuterRectangle.Y + ListOfMeters[2].MeterOuterRectangle.Height / 2;

                int parentWidth = ListOfMeters[2].MeterOuterRectangle.Width / 2 + 3;
                parentWidth += ListOfMeters[2].MeterOuterRectangle.Width / 20;
                if (tx2 > tx1 && ty2 > ty1)
                {
                    IntPtr destContext = pG.GetHdc();
                    Color symbolColor = Color.White;
                    // Segments use the background colour, chosen by the same QT-or-palette rule as
                    // the box fill.
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        symbolColor = Color.FromArgb((int)_meterBgTrueCol);
                    else symbolColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);

                    // Segment layout: the sweep is split into _btMajorDivision segments, each
                    // shortened by a gap of _btMinorDivision degrees. A 270-degree sweep with 5
                    // and 4 gives 50-degree segments spaced every 54 degrees, so charIndex 1 plots
                    // from start + 54 to start + 104.
                    symbolCount = _amCommonInfo._btMajorDivision;
                    int stAngle1 = _amCommonInfo._btMinorDivision;
                    symbolWidth = _amCommonInfo._btMajorDivision;
                    enAngle = _amCommonInfo._sStartAngle;
                    symbolWidth = (enAng - _amCommonInfo._sStartAngle) / symbolCount - stAngle1;
                    enAngle = _amCommonInfo._sStartAngle + charIndex * (stAngle1 + symbolWidth);

                    double lastX = enAngle + symbolWidth;
                    List<Point> pointBuf = new List<Point>();
                    int countOfSamePoints = 0;
                    data = new Dictionary<Point, Point>();
                    for (int jc = 1; jc < 2; jc++)
                    {
                        // Draws _amMeterThicknessForStyle4 rings, one pixel of radius apart.
                        for (int ic = 0; ic < _amMeterThicknessForStyle4; ic++, rValue2++)
                        {
                            double ik = enAngle;
                            double ij = 0;
                            while (ik < lastX)
                            {
                                iValue = ty1 + (ty2 - ty1) / 2 + Math.Sin(ik * Math.PI / 180) * rValue2;
                                iiValue = tx1 + (tx2 - tx1) / 2 + Math.Cos(ik * Math.PI / 180) * rValue2;
                                // Unlike the style-5 bands, duplicates here are tested on exact
                                // double values rather than rounded pixels.
                                if ((mProVolume == iiValue) && (lastY == iValue))
                                {
                                    ik += pointIncrement;
                                    count++;
                                    ij++;
                                    continue;
                                }

                                mProVolume = iiValue;
                                lastY = iValue;

                                if (Math.Pow(iiValue + meterRelativeStartX + meterParentTL.X - meterParentTLX, 2) + Math.Pow(iValue + meterRelativeStartY + meterParentTL.Y - meterParentTLY, 2) > parentWidth * parentWidth)
                                {
                                    SetPixel(destContext, Convert.ToInt32(iiValue), Convert.ToInt32(iValue), Convert.ToUInt32((symbolColor.B << 16 | symbolColor.G << 8 | symbolColor.R)));
                                    Point keyPair = new Point(Convert.ToInt32(iiValue), Convert.ToInt32(iValue));
                                    if (!data.ContainsKey(keyPair)
                                        && keyPair.X >= 0 && keyPair.Y >= 0)
                                        data.Add(keyPair, keyPair);
                                    else
                                    {
                                        countOfSamePoints++;
                                    }
                                }

                                ik += pointIncrement;
                                count++;
                                ij++;
                            }
                        }
                        enAngle = lastX + stAngle1;
                        lastX = enAngle + symbolWidth;
                        if (lastX > enAng)
                            lastX = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;

                        rValue2 = radius;
                    }
                    pG.ReleaseHdc(destContext);
                    // Two white 2 px arcs frame the band over the same sweep. The first is on the
                    // outer ring enlarged by 20 per side (30 when the sweep is under 180 degrees);
                    // the second is 60 px per side inside that, which is 40 or 30 px inside the
                    // outer ring.
                    int rev = 20;
                    if (enAng - _amCommonInfo._sStartAngle < 180)
                        rev = 30;
                    m_MeterRectangleOut = new Rectangle(m_MeterRectangleOut.X - rev, m_MeterRectangleOut.Y - rev, m_MeterRectangleOut.Width + rev * 2, m_MeterRectangleOut.Height + rev * 2);
                    Pen pen = new Pen(Color.White, 2);
                    pG.DrawArc(pen, m_MeterRectangleOut, _amCommonInfo._sStartAngle, Convert.ToSingle(enAng - _amCommonInfo._sStartAngle));

                    rev = -60;
                    m_MeterRectangleOut = new Rectangle(m_MeterRectangleOut.X - rev, m_MeterRectangleOut.Y - rev, m_MeterRectangleOut.Width + rev * 2, m_MeterRectangleOut.Height + rev * 2);
                    // start + enAng - start reduces to enAng, so the inner arc is drawn only when
                    // the end angle did not wrap past 360.
                    if (_amCommonInfo._sStartAngle + enAng - _amCommonInfo._sStartAngle < 361)
                        pG.DrawArc(pen, m_MeterRectangleOut, _amCommonInfo._sStartAngle, Convert.ToSingle(enAng - _amCommonInfo._sStartAngle));
                }
            }


        }
    }
}
