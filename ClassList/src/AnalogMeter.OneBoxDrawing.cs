/*
 * Paints one analog meter with GDI+: background and border, an optional label strip, a ring of
 * major and minor ticks with value text, coloured range arcs and a needle, then, for styles other
 * than 3, pixel-plotted arc slices picked by charIndex. Geometry narrows step by step from the
 * shape corners, through margins, into _amMeterRectangle and then outerRec and innerRec, which
 * bound the tick band and set the needle and slice radii. Some settings change only for the call
 * and are put back before it ends: the BCD range, the style-1 angles, the label-shifted edges and,
 * in style 5, the angles and charIndex.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;

#pragma warning disable RECS0165
#pragma warning disable RECS0017
#pragma warning disable CS0429
#pragma warning disable CS0665
#pragma warning disable CS0168
namespace ClassList
{
    public partial class AnalogMeter : Rectangular
    {
        /// <summary>
        /// Expects a surface whose device context is not already taken, because it calls GetHdc in
        /// several places. Each GetHdc is paired with ReleaseHdc before the next Graphics drawing
        /// call, since GDI+ rejects drawing while the handle is out.
        /// </summary>
        public void DrawNewStyleOneBox(Graphics pG)
        {
            pG.SmoothingMode = SmoothingMode.AntiAlias;

            // The sweep of the scale, in degrees, is counted forward from start to end. A start of
            // 300 and an end of 60 give 60 + 360 - 300 = 120, and equal angles give a full 360.
            // The FillPie, the colour ranges and the outline arc all read this sweep from
            // _amTotalAngle.
            if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                _amTotalAngle = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
            else
                _amTotalAngle = _amCommonInfo._sEndAngle + 360 - _amCommonInfo._sStartAngle;

            // _amVerticalGap is a margin taken from all four sides: half of it per side at the
            // inset, with a fifth given back at the end. With range text on, a sweep up to 90
            // degrees gives 28. Wider sweeps give 15 when the maximum value prints with two or
            // more characters, so 10 gives 15 and 5 gives 35. Without range text the gap is 25.
            if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                _amVerticalGap = 28;
            else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
            {
                if (_amCommonInfo._sMaxDispRange.ToString().Length >= 2)
                    _amVerticalGap = 15;
                else
                    _amVerticalGap = 35;
            }
            else _amVerticalGap = 25;

            // This check runs before the corners are read into tx1..ty2 below.
            CheckForMinObjectSize();

            // temp starts as the full sweep. The tick loop sets it again, and the colour-range
            // pass reads it as the degrees available for the whole value range.
            int temp = _amTotalAngle;
            float fAngle, fb;
            double fa;
            int num;
            short sOldStartAngle = 0, sOldEndAngle = 0;
            double x = 0, y = 0, departPoint = 0;
            double ox = 0, oy = 0, fx = 0, fy = 0, testK = 0;
            double m = 0, fm = 0;
            int minInt = Convert.ToInt32(fx - m), step = Convert.ToInt32(fy - departPoint);
            Rectangle outerRec = new Rectangle();
            Rectangle innerRec = new Rectangle();
            RectangleF HalfC;
            int j = 0;
            // Text-and-graphics products use a fixed band width of 11. Their margins are 20, 31 or
            // 8, chosen by the same range-text and sweep tests as above, and they replace the
            // earlier choice.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _amMeterWidth = 11;
                if ((Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90))
                    _amVerticalGap = 20;
                else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
                    _amVerticalGap = 31;
                else _amVerticalGap = 8;
            }

            // Converts the label point size to a logical font height once. The flag is then
            // cleared, so later paints reuse _amLabelTextMappedFont. The height is negative: the
            // point size times the device value read through the handle, divided by 72. The handle
            // is released before ConvertLogFontToFont runs and before any further drawing.
            if (_amConvertToLogFont)
            {
                IntPtr hdc = pG.GetHdc();
                _amLabelFontInfo._fFontHeight = -(_amLabelFontInfo._fPtSzForFont * GetDeviceCaps(hdc, 90)) / 72;
                pG.ReleaseHdc();
                _amLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_amLabelTextLogFont, ref _amLabelFontInfo, _amLabelCharOfFaceName);
                _amConvertToLogFont = false;
            }

            // Working copy of the corners, swapped where needed so that tx1 ≤ tx2 and ty1 ≤ ty2. A
            // shape dragged up or left therefore gives the same area as one dragged down and
            // right. The label strip and the margins then move these tx and ty fields.
            tx1 = _shapeTL.X;
            ty1 = _shapeTL.Y;
            tx2 = _shapeBR.X;
            ty2 = _shapeBR.Y;
            int tempX, tempY;
            if (tx1 > tx2)
            {
                tempX = tx1;
                tx1 = tx2;
                tx2 = tempX;
            }
            if (ty1 > ty2)
            {
                tempY = ty1;
                ty1 = ty2;
                ty2 = tempY;
            }
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;
            Color bgColor = Color.White;

            // QT-capable products take the colour straight from the stored value, with alpha from
            // its top byte, as Color.FromArgb(int) does. Other products look the colour up in
            // ColorArray, whose row holds red, green and blue in columns 0, 1 and 2.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                bgColor = Color.FromArgb((int)_meterBgTrueCol);
            else
                bgColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0],
                                     (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1],
                                     (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);

            // Style 3 paints the whole area in the background colour, either flat or as a linear
            // gradient at angle 270 from it to the gradient colour. Style 4 paints it in the meter
            // colour. Width and height get one extra pixel so the fill also covers the right and
            // bottom edge pixels that DrawRectangle touches.
            if (CommonInfo._btStyle == 3)
            {
                if (ShapeGradient == 0)
                {
                    pG.FillRectangle(new SolidBrush(bgColor), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                }
                else
                {
                    var r = new Rectangle(tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                    var activeBgColor = new LinearGradientBrush(r, bgColor, _shapeGradientFillTrueColor, 270f, true);
                    pG.FillRectangle(activeBgColor, r);
                }
            }
            else if (CommonInfo._btStyle == 4)
            {
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    pG.FillRectangle(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                else
                    pG.FillRectangle(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0],
                                                         (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1],
                                                         (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
            }

            if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);

            // Label
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                // The label font is rebuilt from its family name, passed through the short-array
                // helpers, at the mapped size times PageScale, so the text grows with the page
                // zoom.
                LabelCharOfFaceName = new short[LabelMappedFont.FontFamily.Name.Length + 1];
                CommonConstants.StringToShortArray(LabelMappedFont.FontFamily.Name, LabelCharOfFaceName);
                var fontName = CommonConstants.ShortArrayToString(LabelCharOfFaceName);
                meterLabelFont = new Font(fontName, LabelMappedFont.Size * pG.PageScale, LabelMappedFont.Style, LabelMappedFont.Unit);

                // The measured height of the label in the current simulation language becomes the
                // strip height. A null LabelTextChar measures an empty string instead.
                var szxF = pG.MeasureString(LabelTextChar != null ? CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]) : string.Empty, meterLabelFont);
                meterTitleBarHeight = Convert.ToInt32(szxF.Height);

                // A top label takes a strip of that height at the top edge, outlined when the
                // meter border is on. The text is centred in a rectangle inset 2 pixels left and
                // right and 1 at the top. The top edge then moves down by the strip plus 2 pixels,
                // so the scale is laid out below the strip.
                if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                {
                    var rec = new Rectangle(tx1, ty1, tx2 - tx1, meterTitleBarHeight);
                    if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                        pG.DrawRectangle(Pens.Black, rec);

                    if (LabelTextChar != null)
                    {
                        meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                        var rect = new Rectangle(tx1 + 2, ty1 + 1, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                        var sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0],
                                                                                 (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1],
                                                                                 (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), rect, sf);
                    }

                    ty1 = ty1 + meterTitleBarHeight + 2;
                }
                else if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.BOTTOM))
                {
                    // A bottom label fills its strip with the label background colour before the
                    // text goes on. The bottom edge then moves up by the strip plus 2 pixels.
                    var rec = new Rectangle(tx1, ty2 - meterTitleBarHeight, tx2 - tx1, meterTitleBarHeight);
                    pG.FillRectangle(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 0],
                                                    (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 1],
                                                    (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 2])), rec);
                    if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                        pG.DrawRectangle(Pens.Black, rec);

                    if (LabelTextChar != null)
                    {
                        meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                        var rect = new Rectangle(tx1 + 2, ty2 + 1 - meterTitleBarHeight - 2, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                        var sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0],
                                                                                 (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1],
                                                                                 (int)CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), rect, sf);
                    }

                    ty2 = ty2 - meterTitleBarHeight - 2;
                }
            }

            // after getting the extra space, we need to use the original draw area.
            tx1 = tx1 + _amVerticalGap / 2;
            tx2 = tx2 - _amVerticalGap / 2;   // left and right;
            ty1 = ty1 + _amVerticalGap / 2;
            ty2 = ty2 - _amVerticalGap / 2;  // top and bottom
            // The insets took half the margin from each side. With a gap of 28 and a 200×150 area,
            // each edge moves 14 pixels in and the working area becomes 172×122.
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;

            // Style 1 is always drawn as the upper half circle from 180 to 360. The configured
            // angles are saved here and put back once the scale has been drawn.
            if (CommonInfo._btStyle == 1)
            {
                sOldStartAngle = _amCommonInfo._sStartAngle;
                sOldEndAngle = _amCommonInfo._sEndAngle;
                _amCommonInfo._sStartAngle = 180;
                _amCommonInfo._sEndAngle = 360;
            }

            // Called after the working area has been inset and after the style-1 angles have been
            // set.
            setShapeQuadrant();

            // For BCD meters the range becomes the number that reads the same as its hex digits. A
            // stored 37 becomes Hex "25" and then 25, so the labels show the BCD digits. The
            // reverse step after the drawing parses those digits back as base 16, so the two steps
            // must stay paired.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
            {
                _amCommonInfo._sMaxDispRange = Convert.ToDouble(Conversion.Hex(_amCommonInfo._sMaxDispRange));
                _amCommonInfo._sMinDispRange = Convert.ToDouble(Conversion.Hex(_amCommonInfo._sMinDispRange));
            }
            int sngWidth;
            // sngWidth grows with the length of the maximum value text: under 3 characters gives
            // 0, and "1000" gives 2. The meter rectangle then moves in by 5 pixels per unit on
            // each side. For "1000" that takes 10 pixels from each edge and 20 from both width and
            // height.
            sngWidth = _amCommonInfo._sMaxDispRange.ToString().Length >= 3 ? _amCommonInfo._sMaxDispRange.ToString().Length - 2 : 0;

            _amMeterRectangle = new Rectangle(_amMeterRectangle.X + sngWidth * 5, _amMeterRectangle.Y + sngWidth * 5, _amMeterRectangle.Width - sngWidth * 10, _amMeterRectangle.Height - sngWidth * 10);

            // When the shrinking leaves no positive area, no scale, colour arc or needle is drawn.
            // outerRec and innerRec then stay empty, and the needle origin further down is taken
            // from an empty rectangle.
            if (_amMeterRectangle.Height > 0 && _amMeterRectangle.Width > 0)
            {
                minInt = Convert.ToInt32(fx - m);
                step = Convert.ToInt32(fy - departPoint);

                // outerRec and innerRec bound a band _amMeterWidth thick, centred on
                // _amMeterRectangle. With a width of 11 the integer half is 5: outerRec starts 5
                // pixels out and is 11 wider, and innerRec starts 5 pixels in and is 11 narrower.
                outerRec = new Rectangle(_amMeterRectangle.X - _amMeterWidth / 2, _amMeterRectangle.Y - _amMeterWidth / 2, _amMeterRectangle.Width + _amMeterWidth, _amMeterRectangle.Height + _amMeterWidth);
                innerRec = new Rectangle(_amMeterRectangle.X + _amMeterWidth / 2, _amMeterRectangle.Y + _amMeterWidth / 2, _amMeterRectangle.Width - _amMeterWidth, _amMeterRectangle.Height - _amMeterWidth);

                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    // With range text on, text-and-graphics products move both rectangles 10
                    // pixels up and left and make them 22 larger, so they also reach 12 pixels
                    // past the right and bottom edges.
                    if (CommonInfo._btDispRangeCheck == 1)
                    {
                        innerRec.X = innerRec.X - 10;
                        innerRec.Y = innerRec.Y - 10;
                        innerRec.Height = innerRec.Height + 22;
                        innerRec.Width = innerRec.Width + 22;
                        outerRec.X = outerRec.X - 10;
                        outerRec.Y = outerRec.Y - 10;
                        outerRec.Height = outerRec.Height + 22;
                        outerRec.Width = outerRec.Width + 22;
                    }
                }

                // Checking inner rectangle Height and Width must be greater than zero before calling any of the if block
                if (innerRec.Height > 0 && innerRec.Width > 0)
                {
                    // The filled sector runs from the start angle over the full sweep. It uses the
                    // GDI+ convention of degrees measured clockwise from the positive x axis.
                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        {
                            pG.FillPie(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), outerRec, _amCommonInfo._sStartAngle, _amTotalAngle);
                        }
                        else
                        {
                            pG.FillPie(new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0],
                                                                 (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1],
                                                                 (int)CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])), outerRec, _amCommonInfo._sStartAngle, _amTotalAngle);
                        }
                    }
                    int m_intPair = 0;
                    // Each major tick stores two points, the inner end and then the outer end, so
                    // majorDivision + 1 ticks fill exactly majorDivision*2 + 2 slots. Minor ticks
                    // are stored as groups of minorDivision pairs for every gap between majors,
                    // plus one spare pair.
                    PointF[] MajorDivisionDrawPoints = new PointF[_amCommonInfo._btMajorDivision * 2 + 2];
                    PointF[] MinorDivisionDrawPoints = new PointF[_amCommonInfo._btMajorDivision * _amCommonInfo._btMinorDivision * 2 + 2];


                    // The loop covers both ends of the scale, so 4 major divisions give 5 ticks.
                    // With a range of 0 to 100 their values are 0, 25, 50, 75 and 100. A major
                    // division count of zero makes the integer angle division below throw.
                    for (j = 0; j <= _amCommonInfo._btMajorDivision; j++)
                    {
                        //determine the displaying content
                        double majorOuterValue = _amCommonInfo._sMinDispRange + j * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision;
                        // Whole float values get ".0" appended to their default text.
                        string strMajorDivision = majorOuterValue.ToString();
                        // Hex meters show the value through Conversion.Hex, so 25 shows as "19".
                        // BCD and unsigned values are rounded to a whole number by
                        // Convert.ToUInt64, which rounds halves to even and throws on a negative
                        // value. Signed values are rounded the same way through Convert.ToInt64.
                        if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                        {
                            if (majorOuterValue == Math.Floor(majorOuterValue))
                                strMajorDivision = strMajorDivision + ".0";
                        }
                        else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.HEXADECIMAL))
                            strMajorDivision = Conversion.Hex(majorOuterValue);
                        else
                        {
                            double DispRang = Convert.ToDouble(_amCommonInfo._sMinDispRange + j * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD) || CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.UNSIGNED))
                                strMajorDivision = Convert.ToUInt64(DispRang).ToString();
                            else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                                strMajorDivision = Convert.ToInt64(DispRang).ToString();
                            else
                                strMajorDivision = DispRang.ToString();
                        }

                        // The angle uses integer arithmetic and multiplies before it divides, so
                        // the truncation does not add up from tick to tick. A 270-degree sweep in
                        // 4 divisions from a start of 0 puts ticks at 0, 67, 135, 202 and 270.
                        fAngle = _amCommonInfo._sStartAngle + j * _amTotalAngle / _amCommonInfo._btMajorDivision;
                        // The inner end lies 5 pixels inside half of innerRec's width. Subtracting
                        // r·cos(a+180) from the centre is the same as adding r·cos(a), so the
                        // point sits at angle a in the clockwise, y-down convention of FillPie and
                        // DrawArc. For innerRec at (50,50) sized 100, a radius of 45 at angle 0
                        // gives (145, 100). Both axes use the width, so the ticks stay on a
                        // circle.
                        fm = innerRec.Width / 2f;
                        fx = fy = fm - 5;

                        fx = fx * System.Math.Cos((fAngle + 180) * System.Math.PI / 180);
                        fy = fy * System.Math.Sin((fAngle + 180) * System.Math.PI / 180);

                        fx = innerRec.X + innerRec.Width / 2f - fx;
                        fy = innerRec.Y + innerRec.Height / 2f - fy;

                        // The outer end uses the same construction at half of outerRec's width.
                        // Each major tick therefore runs from 5 pixels inside the band's inner
                        // edge to its outer edge.
                        fm = outerRec.Width / 2f;
                        departPoint = m = fm;

                        // those values are calculated proportionaly
                        m = m * System.Math.Cos((fAngle + 180) * System.Math.PI / 180);
                        departPoint = departPoint * System.Math.Sin((fAngle + 180) * System.Math.PI / 180);

                        m = outerRec.X + outerRec.Width / 2f - m;
                        departPoint = outerRec.Y + outerRec.Height / 2f - departPoint;

                        // minInt and step are offsets along the line from the outer tick end to
                        // the inner one, scaled by 1.7 in x (2.7 when the maximum value text is
                        // long) and by 1.5 in y, and rounded to whole pixels. They are used to
                        // place the range text relative to the outer end.
                        float fbl = 1.7f;

                        if (sngWidth >= 2)
                            fbl = 2.7f;

                        minInt = Convert.ToInt32((fx - m) * fbl);
                        step = Convert.ToInt32((fy - departPoint) * 1.5);

                        if (minInt < 1 && minInt > -1)
                            minInt = 0;

                        if (step < 1 && step > -1)
                            step = 0;

                        // The pair goes to slots 2j and 2j+1 for the drawing pass below. Style 3
                        // then writes the value in white italic Tahoma 15 next to the outer end.
                        // The x position adds 3 and subtracts 12 per character, so it moves 9 left
                        // per character and "100" moves 27. With no vertical offset the text is
                        // raised 15 pixels; otherwise it moves by the offset minus 5.
                        MajorDivisionDrawPoints[j * 2] = new PointF(Convert.ToSingle(fx), Convert.ToSingle(fy));
                        MajorDivisionDrawPoints[j * 2 + 1] = new PointF(Convert.ToSingle(m), Convert.ToSingle(departPoint));

                        // display range

                        if (CommonInfo._btStyle == 3)
                            pG.DrawString(strMajorDivision, new Font("Tahoma", 15, FontStyle.Italic), Brushes.White, Convert.ToInt32(m + minInt + strMajorDivision.Length * 3 - 12 * strMajorDivision.Length), Convert.ToInt32(departPoint + (step == 0 ? -15 : step - 5)));

                        // Offsets under 8 are biased. When both are under 8, x gains 16 and y
                        // gains 8. When only x is under 8, x gains 8. When x is at least 8 and y
                        // is under 8, x loses 8 and y gains 8.
                        if (minInt < 8)
                            if (step < 8)
                            {
                                minInt = minInt + 16; step = step + 8;
                            }
                            else
                                minInt = minInt + 8;
                        else if (step < 8)
                        {
                            minInt = minInt - 8; step = step + 8;
                        }


                        // Major Division
                        if (CommonInfo._btDispRangeCheck == 1 && CommonInfo._btMeterBgCheck == 1)  // if the display range is visisble
                        {
                            // The range font is scaled up by PageScale for this label and divided
                            // back right after it is drawn. The two replacements must stay paired,
                            // or the stored font would change size with each tick and each paint.
                            Font tempFont = new Font(meterDisplayRangeFont.FontFamily, meterDisplayRangeFont.Size * pG.PageScale, meterDisplayRangeFont.Style);
                            meterDisplayRangeFont = tempFont;
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                //if min and max both 0 don't display 0 two times
                                if (_amCommonInfo._sStartAngle == _amCommonInfo._sEndAngle && j == _amCommonInfo._btMajorDivision && strMajorDivision == "0")
                                {
                                    strMajorDivision = "";
                                }

                                // Text-and-graphics products place the text from the outer end,
                                // moved against the offsets and then back by a third of them, 3
                                // pixels left per character, 1 right and 2 up.
                                pG.DrawString(strMajorDivision, meterDisplayRangeFont, Brushes.Black, (float)(Convert.ToInt32(m - minInt - strMajorDivision.Length * 3 + 1) + minInt / 3), (float)(Convert.ToInt32(departPoint - step) + step / 3 - 2));
                            }
                            else
                            {
                                // Other products move the text against the offsets and 3 pixels
                                // left per character when _btAdjustingByte is 4. Otherwise it sits
                                // 3 pixels right of the outer tick end with no vertical shift.
                                if (_amCommonInfo._btAdjustingByte == 4)
                                    pG.DrawString(strMajorDivision, meterDisplayRangeFont, Brushes.Black, (float)Convert.ToInt32(m - minInt - strMajorDivision.Length * 3 - 5), (float)Convert.ToInt32(departPoint - step));
                                else
                                    pG.DrawString(strMajorDivision, meterDisplayRangeFont, Brushes.Black, (float)Convert.ToInt32(m + 3), (float)Convert.ToInt32(departPoint - 0));
                            }

                            Font tempFont2 = new Font(meterDisplayRangeFont.FontFamily, meterDisplayRangeFont.Size / pG.PageScale, meterDisplayRangeFont.Style);
                            meterDisplayRangeFont = tempFont2;
                        }

                        // Minor Division 
                        temp = _amTotalAngle;

                        // _amTotalAngle is saved in temp, divided by the major count for the minor
                        // spacing, and put back after each major tick. After the loop it holds the
                        // full sweep again, and temp keeps it for the colour ranges. The spacing
                        // is an integer division: 270 over 4 gives 67 degrees per gap.
                        float MinorDivisionAngle;
                        MinorDivisionAngle = _amTotalAngle / _amCommonInfo._btMajorDivision;
                        _amTotalAngle = _amTotalAngle / _amCommonInfo._btMajorDivision;

                        for (int minorIndex = 0; (minorIndex < _amCommonInfo._btMinorDivision) && (j != _amCommonInfo._btMajorDivision) && CommonInfo._btMeterBgCheck == 1; minorIndex++, m_intPair += 2)
                        {
                            // Minor ticks are made only between majors, none after the last one,
                            // and only when the background is on. The first minor of each gap sits
                            // on the major tick's angle. With 67 degrees and 5 minors they fall at
                            // +0, +13.4, +26.8, +40.2 and +53.6.
                            fb = fAngle + minorIndex * MinorDivisionAngle / _amCommonInfo._btMinorDivision;

                            // HalfC is innerRec grown back by the band width; without the
                            // text-and-graphics widening it is about _amMeterRectangle. Minor
                            // ticks therefore run from about the middle of the band to its outer
                            // edge, shorter than major ticks.
                            HalfC = new Rectangle(innerRec.X - _amMeterWidth / 2, innerRec.Y - _amMeterWidth / 2, innerRec.Width + _amMeterWidth, innerRec.Height + _amMeterWidth);

                            fm = HalfC.Width / 2;
                            fx = fy = fm;

                            fx = fx * System.Math.Cos((fb + 180) * System.Math.PI / 180);
                            fy = fy * System.Math.Sin((fb + 180) * System.Math.PI / 180);

                            fx = HalfC.X + HalfC.Width / 2 - fx;
                            fy = HalfC.Y + HalfC.Height / 2 - fy;

                            fm = outerRec.Width / 2f;
                            departPoint = m = fm;


                            m = m * System.Math.Cos((fb + 180) * System.Math.PI / 180);
                            departPoint = departPoint * System.Math.Sin((fb + 180) * System.Math.PI / 180);

                            m = outerRec.X + outerRec.Width / 2f - m;
                            departPoint = outerRec.Y + outerRec.Height / 2f - departPoint;
                            // Pairs fill consecutive slots through m_intPair, minorDivision pairs
                            // per gap, in gap order.
                            MinorDivisionDrawPoints[m_intPair] = new PointF(Convert.ToSingle(fx), Convert.ToSingle(fy));

                            MinorDivisionDrawPoints[m_intPair + 1] = new PointF(Convert.ToSingle(m), Convert.ToSingle(departPoint));
                        }

                        _amTotalAngle = temp;
                    }

                    // gradient color
                    testK = ColorRanges[0];
                    // ColorRanges[0] is the base that every patch offset is measured from, so the
                    // array needs at least one element. Patch i runs from ColorRanges[i] to the
                    // next entry, and the last patch runs to the maximum display value.
                    for (int i = 0; i < (ColorRanges.Length); i += 1)
                    {

                        // A patch is drawn only when its index is below _btNoOfColorPatches and
                        // both the colour-range and background checks are set.
                        if (CommonInfo._btColorRangeheck == 1 && CommonInfo._btMeterBgCheck == 1 && i < _amCommonInfo._btNoOfColorPatches)
                        {

                            if (i != ColorRanges.Length - 1)
                            {
                                ox = Convert.ToDouble(ColorRanges[i] - testK);
                                oy = Convert.ToDouble(ColorRanges[i + 1] - testK);
                            }
                            else
                            {
                                ox = Convert.ToDouble(ColorRanges[i] - testK);
                                oy = Convert.ToDouble(_amCommonInfo._sMaxDispRange - testK);
                            }

                            // value is degrees per display unit, taken from temp, the full sweep.
                            // A zero-width range makes it infinite or NaN, and the patch is
                            // skipped. Every patch but the last gets 2 extra degrees, reaching
                            // into the next one. With range 0..100, a sweep of 270 and boundaries
                            // {0, 50}, value is 2.7: patch 0 spans 137 degrees from the start, and
                            // patch 1 starts 135 later and spans 135.
                            double IN = Convert.ToDouble(temp);
                            double value = Convert.ToDouble(IN / (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange));
                            if (double.IsNaN(value) || double.IsInfinity(value))
                                continue;

                            double kk = Convert.ToDouble(ox * value) + _amCommonInfo._sStartAngle;
                            double kk1 = Convert.ToDouble((oy - ox) * value);
                            double temp1 = Math.Round(kk);
                            double temp2 = Math.Round(i + 1 == ColorRanges.Length ? kk1 : kk1 + 2);



                            // The patch colour is the palette row named by
                            // _amIndexOfColorPatch[i], for QT and non-QT products alike.
                            Color colour = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[i], 0],
                                                            (int)CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[i], 1],
                                                            (int)CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[i], 2]);
                            // Text-and-graphics products draw the patch with a pen half the band
                            // width, on innerRec moved 7 left and up and made 16 larger. Other
                            // products draw on _amMeterRectangle, the band's middle line, with a
                            // pen of the full band width, so the pen covers the band.
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                Rectangle halfC = new Rectangle();
                                halfC.X = innerRec.X - 7;
                                halfC.Y = innerRec.Y - 7;
                                halfC.Height = innerRec.Height + 16;
                                halfC.Width = innerRec.Width + 16;

                                pG.DrawArc(new Pen(colour, (float)(_amMeterWidth / 2)), halfC, Convert.ToSingle(temp1), Convert.ToSingle(temp2));
                            }
                            else
                            {

                                pG.DrawArc(new Pen(colour,
                                                           (float)_amMeterWidth),
                                                           _amMeterRectangle, Convert.ToSingle(temp1), Convert.ToSingle(temp2));
                            }

                        }
                    }

                    //draw
                    m_intPair = 0;
                    // Tick lines are drawn only for style 3. For other styles this loop only walks
                    // the indexes.
                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        for (j = 0; j <= _amCommonInfo._btMajorDivision; j++)
                        {
                            // When a tick's two ends differ by exactly one pixel in x or in y, one
                            // end moves by one so that the coordinates match. Nearly vertical or
                            // horizontal ticks are then drawn exactly straight.
                            if (MajorDivisionDrawPoints[j * 2].X + 1 == MajorDivisionDrawPoints[j * 2 + 1].X)
                                MajorDivisionDrawPoints[j * 2].X += 1;
                            if (MajorDivisionDrawPoints[j * 2].X == MajorDivisionDrawPoints[j * 2 + 1].X + 1)
                                MajorDivisionDrawPoints[j * 2 + 1].X += 1;
                            if (MajorDivisionDrawPoints[j * 2].Y + 1 == MajorDivisionDrawPoints[j * 2 + 1].Y)
                                MajorDivisionDrawPoints[j * 2].Y += 1;
                            if (MajorDivisionDrawPoints[j * 2].Y == MajorDivisionDrawPoints[j * 2 + 1].Y + 1)
                                MajorDivisionDrawPoints[j * 2 + 1].Y += 1;

                            var pen = new Pen(Brushes.White, 2f);
                            if (_amCommonInfo._btStyle == 3)
                                pG.DrawLine(pen, MajorDivisionDrawPoints[j * 2], MajorDivisionDrawPoints[j * 2 + 1]);

                            // m_intPair steps over the first minor pair of each gap, which lies on
                            // the major tick just drawn, and then the other minorDivision − 1
                            // pairs are drawn. With 4 majors and 5 minors the array has 42 slots.
                            // After the last major m_intPair reaches 42, and the bound stops the
                            // loop because no minors follow it.
                            m_intPair = m_intPair + 2;

                            // minor herical lines showing inside each box formed by major divisions
                            for (int minorIndex = 0; minorIndex < (_amCommonInfo._btMinorDivision - 1) && m_intPair < MinorDivisionDrawPoints.Length; minorIndex++)
                            {
                                if (_amCommonInfo._btStyle == 3)
                                    pG.DrawLine(Pens.White, MinorDivisionDrawPoints[m_intPair], MinorDivisionDrawPoints[m_intPair + 1]);

                                m_intPair = m_intPair + 2;
                            }
                        }
                    }

                    //==== draw outer circle and inside circle ===

                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        // Styles 3 and 4 keep the working angles. Style 1 puts back the angles
                        // it saved.
                        if (CommonInfo._btStyle == 3 || CommonInfo._btStyle == 4)
                        {
                            // Text-and-graphics products outline the inner edge with a 1-pixel
                            // black arc over the full sweep, on innerRec moved 4 left and up and
                            // made 10 larger.
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                Rectangle halfC = new Rectangle();
                                halfC.X = innerRec.X - 4;
                                halfC.Y = innerRec.Y - 4;
                                halfC.Height = innerRec.Height + 10;
                                halfC.Width = innerRec.Width + 10;
                                pG.DrawArc(new Pen(Color.Black, 1), halfC, _amCommonInfo._sStartAngle, _amTotalAngle);
                            }
                        }
                        else
                        {
                            if (_amCommonInfo._btStyle == 0)
                            {
                                // For style 0 the saved start angle gets a 180 degree turn.
                                // sOldStartAngle is 0 unless style 1 saved it, and only style 1
                                // writes it back.
                                if (sOldStartAngle == 360)
                                    sOldStartAngle = 0;
                                // A start of 0 gives 180, 90 gives 270 and 200 gives 20. A start
                                // of 360 is first folded to 0, so it also gives 180.
                                if (sOldStartAngle + 180 > 360)
                                    sOldStartAngle = Convert.ToInt16(sOldStartAngle - 180);
                                else
                                    sOldStartAngle = Convert.ToInt16(sOldStartAngle + 180);
                            }

                            if (CommonInfo._btStyle == 1)
                            {
                                _amCommonInfo._sStartAngle = Convert.ToInt16(sOldStartAngle);
                                _amCommonInfo._sEndAngle = sOldEndAngle;
                            }
                        }
                    }

                }
            }

            // Parses the digits back as hex: 25 prints as "25" and becomes 37 again, which
            // restores the stored BCD range.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
            {
                _amCommonInfo._sMaxDispRange = Convert.ToUInt64(_amCommonInfo._sMaxDispRange.ToString(), 16);
                _amCommonInfo._sMinDispRange = Convert.ToUInt64(_amCommonInfo._sMinDispRange.ToString(), 16);
            }

            // Style 1 puts back the configured angles saved before the scale was drawn.
            if (CommonInfo._btStyle == 1)
            {
                _amCommonInfo._sStartAngle = sOldStartAngle;
                _amCommonInfo._sEndAngle = sOldEndAngle;
            }

            _amMouseUpFlag = false;

            // needle
            var bEndNeedleColor = Color.Empty;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                bEndNeedleColor = Color.FromArgb((int)_meterNeedleTrueColor);
            else
                bEndNeedleColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 0],
                                  (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 1],
                                  (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 2]);

            // The needle is drawn only when ShapeDrawFlag is already set and the tick area is not
            // empty. The flag is set further down, so a call that starts with the flag cleared
            // paints no needle and the next call paints it.
            if (ShapeDrawFlag)
                if (innerRec.Height > 0 && innerRec.Width > 0)
                {
                    // Both configured angles are turned by 180 degrees. A start of 180 wraps to 0,
                    // but an end of 180 gives 360. A simulation value outside the start-to-end
                    // value range is replaced by the point a quarter of the way in, rounded: a
                    // range of 0 to 200 gives 50.
                    var startAngle = _amCommonInfo._sStartAngle + 180 >= 360 ? _amCommonInfo._sStartAngle - 180 : _amCommonInfo._sStartAngle + 180;
                    var endAngle = _amCommonInfo._sEndAngle + 180 > 360 ? _amCommonInfo._sEndAngle - 180 : _amCommonInfo._sEndAngle + 180;
                    var _amPersentageCounter = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));

                    if (_amSimulationValue > _amCommonInfo._sEndValue || _amSimulationValue < _amCommonInfo._sStartValue)
                    {
                        _amSimulationValue = Convert.ToDouble((_amCommonInfo._sEndValue - _amCommonInfo._sStartValue) / 4);
                        _amSimulationValue += Convert.ToDouble(_amCommonInfo._sStartValue);
                        _amSimulationValue = Math.Round(_amSimulationValue);
                    }
                    _amPersentageCounter = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));

                    if (_amCommonInfo._btStyle == 1)
                    {
                        startAngle = 0;
                        endAngle = 180;
                    }

                    // The percentage becomes degrees of the needle range. For style 1: 50 in
                    // 0..200 is 25%, 25% of 180 is 45, turning by 180 gives 225, and adding the
                    // start of 0 leaves 225. The end point lies at radius innerRec.Width/2.6 − 2
                    // from outerRec's centre, built like the ticks, so 225 lands up and to the
                    // left, a quarter of the way along the upper half circle from its left end.
                    _amPersentageCounter = _amPersentageCounter * (endAngle - startAngle) / 100;

                    departPoint = m = innerRec.Width / 2.6 - 2;

                    _amPersentageCounter = _amPersentageCounter + 180 > 360 ? _amPersentageCounter - 180 : _amPersentageCounter + 180;
                    _amPersentageCounter = _amPersentageCounter + startAngle;

                    m = m * System.Math.Cos((_amPersentageCounter + 180) * System.Math.PI / 180);
                    departPoint = departPoint * System.Math.Sin((_amPersentageCounter + 180) * System.Math.PI / 180);

                    m = Math.Round(m);
                    departPoint = Math.Round(departPoint);

                    m = outerRec.X + outerRec.Width / 2 - m;
                    departPoint = outerRec.Y + outerRec.Height / 2 - departPoint;

                    // The needle is a 1-pixel line from outerRec's integer centre to the rounded
                    // end point.
                    pG.DrawLine(new Pen(bEndNeedleColor), outerRec.Left + outerRec.Width / 2, outerRec.Top + outerRec.Height / 2, (float)m, (float)departPoint);
                }

            // The needle origin is stored as outerRec's centre, 1 pixel to the left in x, as short
            // values.
            _amCommonInfo._sNeedleStartX = Convert.ToInt16(outerRec.Left + outerRec.Width / 2 - 1);
            _amCommonInfo._sNeedleStartY = Convert.ToInt16(outerRec.Top + outerRec.Height / 2);

            // decide the needle length based on the width of the multi meter
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                // Text-and-graphics products store a needle length of half of innerRec's width
                // minus 2.
                _amCommonInfo._sNeedleLength = Convert.ToInt16(innerRec.Width / 2 - 2);
            }
            else
            {
                _amCommonInfo._sNeedleLength = Convert.ToInt16(innerRec.Width / 2 - 2);
                // Other products end up with fm / 1.5, rounded by Convert.ToInt16. fm is still
                // half of outerRec's width from the tick loop when that loop ran, so a 200-pixel
                // outerRec gives 67; if the loop did not run, fm is 0.
                _amCommonInfo._sNeedleLength = Convert.ToInt16(fm / 1.5);
            }

            // The stored corners are the shape corners as given, not the inset working area. The
            // bottom-right x gets one extra pixel when PopUpScreenLeft is positive.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(PopUpScreenLeft > 0 ? _shapeBR.X + 1 : _shapeBR.X);


            // The working edges move back out by a fifth of the margin. With a gap of 28, 14 was
            // taken from each side and 5 is given back here.
            tx1 = tx1 - _amVerticalGap / 5;
            tx2 = tx2 + _amVerticalGap / 5;
            ty1 = ty1 - _amVerticalGap / 5;
            ty2 = ty2 + _amVerticalGap / 5;
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;

            // Marks that a full paint has run; the needle test above reads it on the next call.
            ShapeDrawFlag = true;

            meterNeedleLength = innerRec.Left + innerRec.Width / 3 - outerRec.Left + outerRec.Width / 2 - 10;

            if (_amMouseUpFlag)
            {
                _amMouseUpFlag = false;
                pG.SmoothingMode = SmoothingMode.AntiAlias;
                Draw(pG);
            }

            // Moves the label-shifted edge back by the strip height minus 2. Any label position
            // other than TOP moves ty2.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                {
                    ty1 = ty1 - (meterTitleBarHeight - 2);
                }
                else
                    ty2 = ty2 + (meterTitleBarHeight - 2);
            }

            // Style 3 ends here. Every other style goes on to plot arc slices pixel by pixel:
            // style 5 in its own block, which returns early, and all others in the block after it.
            if (_amCommonInfo._btStyle == 3)
                return;

            double Test1 = 0;
            double Test2 = 0;

            // The three Meter4ArcPersentage values are the slice counts of three sections drawn in
            // green, cyan and red, and charIndex picks slices across them in that order. With
            // counts 10, 5 and 5, a charIndex of 12 draws green at index 10 after clamping, cyan
            // slice 2, and no red slice.
            int Medium = Meter4ArcPersentageLower;
            int marked = Meter4ArcPersentageMiddle;
            int marked1 = Meter4ArcPersentageUpper;
            var div = 25;


            // The configured angles are saved so the style-5 block can move them for each section
            // and put them back before it returns.
            short sOldStartAngle1 = _amCommonInfo._sStartAngle;
            short sOldEndAngle1 = _amCommonInfo._sEndAngle;
            double st, m_nFit, from, to;

            if (_amCommonInfo._btStyle == 5)
            {
                // The green section uses an end angle 5 degrees short. fa is that end, carried
                // past 360 when it is below the start, so a start of 300 and an end of 60 give a
                // span of 300 to 415.
                _amCommonInfo._sEndAngle -= 5;

                // off1 keeps the caller's charIndex. Each section works on its own local index,
                // and charIndex is reset from off1 between sections.
                int off1 = charIndex;
                if (charIndex >= Medium)
                    charIndex = Medium;

                fa = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                // The green rings start at a radius of width/1.8 of ListOfMeters[2]'s meter
                // rectangle, around that rectangle's centre; a sngWidth of 0 means the rectangle
                // is not grown. The block reads entries 0 to 2 of ListOfMeters.
                departPoint = m = ((double)ListOfMeters[2].MeterRectangle.Width / 1.8);
                fm = m;
                sngWidth = 0;

                RectangleF halfD = new RectangleF(ListOfMeters[2].MeterRectangle.X - sngWidth, ListOfMeters[2].MeterRectangle.Y - sngWidth, ListOfMeters[2].MeterRectangle.Width + sngWidth * 2, ListOfMeters[2].MeterRectangle.Height + sngWidth * 2);
                tx1 = Convert.ToInt32(halfD.X);
                ty1 = Convert.ToInt32(halfD.Y);
                tx2 = Convert.ToInt32(halfD.Right);
                ty2 = Convert.ToInt32(halfD.Bottom);

                // Centres and radii, half the width plus 3, of the outer rectangles of
                // ListOfMeters[0] and [1]. Pixels that fall inside either circle are not plotted.
                int outX = ListOfMeters[0].MeterOuterRectangle.X + ListOfMeters[0].MeterOuterRectangle.Width / 2;
                int outY = ListOfMeters[0].MeterOuterRectangle.Y + ListOfMeters[0].MeterOuterRectangle.Height / 2;
                int monX = ListOfMeters[1].MeterOuterRectangle.X + ListOfMeters[1].MeterOuterRectangle.Width / 2;
                int monY = ListOfMeters[1].MeterOuterRectangle.Y + ListOfMeters[1].MeterOuterRectangle.Height / 2;
                int outR = ListOfMeters[0].MeterOuterRectangle.Width / 2 + 3;
                int monR = ListOfMeters[1].MeterOuterRectangle.Width / 2 + 3;

                // Pixels are set through the device context rather than through GDI+. Each section
                // therefore takes the handle once and releases it before its next Graphics call.
                if (tx2 > tx1 && ty2 > ty1)
                {
                    IntPtr hdc = pG.GetHdc();
                    Color color = Color.Green;
                    symbolCount = Medium;
                    st = 0;
                    // With st at 0, the section's sweep splits into symbolCount equal slices of
                    // m_nFit degrees, and only slice charIndex is plotted. A 120-degree sweep in
                    // 10 slices gives 12 degrees per slice, and index 3 covers 36 to 48 degrees
                    // past the start.
                    m_nFit = (fa - _amCommonInfo._sStartAngle) / symbolCount - st;
                    from = _amCommonInfo._sStartAngle + charIndex * (st + m_nFit);
                    to = from + m_nFit;
                    data = new Dictionary<Point, Point>();
                    // The pass loop runs its body once. For each of width/25 rings, the radius
                    // grows by one pixel and the slice is walked in 0.05-degree steps. x holds the
                    // vertical coordinate and y the horizontal one, and SetSurfacePixel receives
                    // (y, x) in that order.
                    for (int pass = 1; pass < 2; pass++)
                    {
                        for (int i = 0; i < ListOfMeters[2].MeterRectangle.Width / div; i += 1, m = m + 1)
                        {
                            for (double t = from; t < to; t += 0.05)
                            {
                                x = ty1 + (ty2 - ty1) / 2 + System.Math.Sin(t * System.Math.PI / 180) * m;
                                y = tx1 + (tx2 - tx1) / 2 + System.Math.Cos(t * System.Math.PI / 180) * m;
                                // A step that rounds to the same pixel as the previous step is
                                // skipped. Plotted points with non-negative coordinates are kept
                                // once each in data, which each section replaces with a new
                                // dictionary.
                                if (Convert.ToInt32(Test1) == Convert.ToInt32(y) && Convert.ToInt32(Test2) == Convert.ToInt32(x))
                                    continue;
                                Test1 = y;
                                Test2 = x;
                                if ((y - outX) * (y - outX) + (x - outY) * (x - outY) < outR * outR || (y - monX) * (y - monX) + (x - monY) * (x - monY) < monR * monR)
                                {
                                    continue;
                                }

                                // The colour is packed with red in the low byte, green in the next
                                // byte and blue above it.
                                SetSurfacePixel(hdc, Convert.ToInt32(y), Convert.ToInt32(x), Convert.ToUInt32((color.B << 16) | (color.G << 8) | color.R));
                                Point pt = new Point(Convert.ToInt32(y), Convert.ToInt32(x));
                                if (!data.ContainsKey(pt) && pt.X >= 0 && pt.Y >= 0)
                                    data.Add(pt, pt);
                            }
                        }
                        // After the single pass, the next slice bounds are computed and clamped to
                        // fa, and m returns to the starting radius.
                        from = to + st;
                        to = from + m_nFit;
                        if (to > fa)
                            to = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                        m = departPoint;
                    }
                    pG.ReleaseHdc(hdc);
                }
                charIndex = off1;
                // The cyan section's index is clamped to marked when charIndex is above Medium +
                // marked; otherwise Medium is subtracted. Both angles move back 2 degrees for this
                // section.
                if (charIndex > Medium)
                {
                    if (charIndex > Medium + marked)
                    {
                        charIndex = marked;
                    }
                    else
                    {
                        charIndex -= Medium;
                    }
                    Test1 = 0;
                    Test2 = 0;

                    _amCommonInfo._sStartAngle = (short)(sOldStartAngle1 - 2);
                    _amCommonInfo._sEndAngle = (short)(sOldEndAngle1 - 2);
                    fa = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                    // The cyan rings sit on ListOfMeters[2]'s rectangle grown by width/25 on each
                    // side, so they start at a larger radius than the green ones. After the handle
                    // is released, a 2×2 ellipse is drawn at the centre in the section colour.
                    sngWidth = ListOfMeters[2].MeterRectangle.Width / div;
                    halfD = new RectangleF(ListOfMeters[2].MeterRectangle.X - sngWidth, ListOfMeters[2].MeterRectangle.Y - sngWidth, ListOfMeters[2].MeterRectangle.Width + sngWidth * 2, ListOfMeters[2].MeterRectangle.Height + sngWidth * 2);
                    departPoint = m = (double)(halfD.Width / 1.8);
                    fm = m;
                    tx1 = Convert.ToInt32(halfD.X);
                    ty1 = Convert.ToInt32(halfD.Y);
                    tx2 = Convert.ToInt32(halfD.Right);
                    ty2 = Convert.ToInt32(halfD.Bottom);
                    if (tx2 > tx1 && ty2 > ty1)
                    {
                        IntPtr hdc = pG.GetHdc();
                        Color color = Color.Cyan;
                        symbolCount = marked;
                        st = 0;
                        m_nFit = (fa - _amCommonInfo._sStartAngle) / symbolCount - st;
                        from = (double)_amCommonInfo._sStartAngle + charIndex * (st + m_nFit);
                        to = from + m_nFit;
                        data = new Dictionary<Point, Point>();
                        for (int pass = 1; pass < 2; pass++)
                        {
                            for (int i = 0; i < ListOfMeters[2].MeterRectangle.Width / div; i += 1, m = m + 1)
                            {
                                for (double t = from; t < to; t += 0.05)
                                {
                                    x = ty1 + (ty2 - ty1) / 2 + System.Math.Sin(t * System.Math.PI / 180) * m;
                                    y = tx1 + (tx2 - tx1) / 2 + System.Math.Cos(t * System.Math.PI / 180) * m;
                                    if (Convert.ToInt32(Test1) == Convert.ToInt32(y) && Convert.ToInt32(Test2) == Convert.ToInt32(x))
                                        continue;
                                    Test1 = y;
                                    Test2 = x;
                                    if ((y - outX) * (y - outX) + (x - outY) * (x - outY) < outR * outR || (y - monX) * (y - monX) + (x - monY) * (x - monY) < monR * monR)
                                    {
                                        continue;
                                    }
                                    SetSurfacePixel(hdc, Convert.ToInt32(y), Convert.ToInt32(x), Convert.ToUInt32((color.B << 16) | (color.G << 8) | color.R));
                                    Point pt = new Point(Convert.ToInt32(y), Convert.ToInt32(x));
                                    if (!data.ContainsKey(pt) && pt.X >= 0 && pt.Y >= 0)
                                        data.Add(pt, pt);
                                }
                            }
                            from = to + st;
                            to = from + m_nFit;
                            if (to > fa)
                                to = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                            m = departPoint;
                        }
                        pG.ReleaseHdc(hdc);
                        Pen pen = new Pen(color);
                        pG.DrawEllipse(pen, halfD.X + halfD.Width / 2, halfD.Y + halfD.Height / 2, 2, 2);
                    }
                }

                charIndex = off1;
                // The red section uses a start angle 5 degrees earlier and the configured end. It
                // runs only when charIndex passes both earlier sections; its local index is
                // charIndex minus both counts, and that sum is added back afterwards.
                _amCommonInfo._sStartAngle = (short)(sOldStartAngle1 - 5);
                _amCommonInfo._sEndAngle = sOldEndAngle1;
                if (charIndex > marked + Medium)
                {
                    charIndex -= Medium + marked;
                    Test1 = 0;
                    Test2 = 0;

                    fa = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                    // div / 2 is the integer 12, so the red rectangle grows by width/12 per side,
                    // outside the cyan one.
                    sngWidth = ListOfMeters[2].MeterRectangle.Width / (div / 2);
                    halfD = new RectangleF(ListOfMeters[2].MeterRectangle.X - sngWidth, ListOfMeters[2].MeterRectangle.Y - sngWidth, ListOfMeters[2].MeterRectangle.Width + sngWidth * 2, ListOfMeters[2].MeterRectangle.Height + sngWidth * 2);

                    departPoint = m = (double)(halfD.Width / 1.8);
                    fm = m;
                    tx1 = Convert.ToInt32(halfD.X);
                    ty1 = Convert.ToInt32(halfD.Y);
                    tx2 = Convert.ToInt32(halfD.Right);
                    ty2 = Convert.ToInt32(halfD.Bottom);
                    if (tx2 > tx1 && ty2 > ty1)
                    {
                        IntPtr hdc = pG.GetHdc();
                        Color color = Color.Red;
                        symbolCount = marked1;
                        st = 0;
                        m_nFit = (fa - _amCommonInfo._sStartAngle) / symbolCount - st;
                        from = (double)_amCommonInfo._sStartAngle + charIndex * (st + m_nFit);
                        to = from + m_nFit;
                        data = new Dictionary<Point, Point>();
                        for (int pass = 1; pass < 2; pass++)
                        {
                            for (int i = 0; i < ListOfMeters[2].MeterRectangle.Width / div; i += 1, m = m + 1)
                            {
                                for (double t = from; t < to; t += 0.05)
                                {
                                    x = ty1 + (ty2 - ty1) / 2 + System.Math.Sin(t * System.Math.PI / 180) * m;
                                    y = tx1 + (tx2 - tx1) / 2 + System.Math.Cos(t * System.Math.PI / 180) * m;
                                    if (Convert.ToInt32(Test1) == Convert.ToInt32(y) && Convert.ToInt32(Test2) == Convert.ToInt32(x))
                                        continue;
                                    Test1 = y;
                                    Test2 = x;

                                    if ((y - outX) * (y - outX) + (x - outY) * (x - outY) < outR * outR || (y - monX) * (y - monX) + (x - monY) * (x - monY) < monR * monR)
                                    {
                                        continue;
                                    }

                                    SetSurfacePixel(hdc, Convert.ToInt32(y), Convert.ToInt32(x), Convert.ToUInt32((color.B << 16) | (color.G << 8) | color.R));
                                    Point pt = new Point(Convert.ToInt32(y), Convert.ToInt32(x));
                                    if (!data.ContainsKey(pt) && pt.X >= 0 && pt.Y >= 0)
                                        data.Add(pt, pt);
                                }
                            }
                            from = to + st;
                            to = from + m_nFit;
                            if (to > fa)
                                to = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                            m = departPoint;
                        }
                        pG.ReleaseHdc(hdc);

                        Pen pen = new Pen(color);
                        pG.DrawEllipse(pen, halfD.X + halfD.Width / 2, halfD.Y + halfD.Height / 2, 2, 2);
                    }
                    charIndex += Medium + marked;
                }

                // The angles are restored. charIndex goes back to 0 once it reaches the total of
                // all three counts; otherwise it leaves the block with the value it came in with.
                _amCommonInfo._sStartAngle = sOldStartAngle1;
                _amCommonInfo._sEndAngle = sOldEndAngle1;
                if (charIndex >= Medium + marked + marked1)
                    charIndex = 0;


                // The caller's index is written in white at the top-left corner of the last ring
                // rectangle computed in this block.
                pG.DrawString(off1.ToString(), new System.Drawing.Font("Arial", 10), System.Drawing.Brushes.White, halfD.X, halfD.Y);
                return;
            }

            //shape
            fa = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
            // fa is the end angle carried past 360 when below the start. The first ring radius is
            // fm − sweep/6 + 6, where fm is still half of outerRec's width from the tick loop: a
            // width of 200 and a sweep of 270 give 100 − 45 + 6 = 61. Then num =
            // Convert.ToInt32(61 / 50) = 1, so innerRec grows 1 pixel per side and its centre is
            // used for the rings.
            departPoint = m = fm - (fa - _amCommonInfo._sStartAngle) / 6 + 6;

            fm = departPoint;
            num = Convert.ToInt32(fm / 50);
            innerRec = new Rectangle(
                Convert.ToInt32(innerRec.X - num),
                Convert.ToInt32(innerRec.Y - num),
                Convert.ToInt32(innerRec.Width + num * 2),
                Convert.ToInt32(innerRec.Height + num * 2));

            tx1 = innerRec.X;
            ty1 = innerRec.Y;
            tx2 = innerRec.Right;
            ty2 = innerRec.Bottom;

            // Pixels are plotted only outside a circle around ListOfMeters[2]'s outer rectangle,
            // with a radius of half its width plus 3 plus a twentieth of its width. Each pixel is
            // shifted by meterRelativeStart and meterParentTL before the test, so the test is made
            // in the parent's coordinates.
            int big = ListOfMeters[2].MeterOuterRectangle.X + ListOfMeters[2].MeterOuterRectangle.Width / 2;
            int big1 = ListOfMeters[2].MeterOuterRectangle.Y + ListOfMeters[2].MeterOuterRectangle.Height / 2;
            int b2 = ListOfMeters[2].MeterOuterRectangle.Width / 2 + 3;

            b2 = b2 + ListOfMeters[2].MeterOuterRectangle.Width / 20;

            if (tx2 > tx1 && ty2 > ty1)
            {
                // These slices are painted in the background colour, chosen the same way as the
                // fill at the top.
                IntPtr hdc = pG.GetHdc();
                Color color = Color.White;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    color = Color.FromArgb((int)_meterBgTrueCol);
                else
                    color = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0],
                                           (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1],
                                           (int)CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);

                // Here the major count gives the number of slices, and the minor count is used as
                // a gap in degrees between them. A sweep of 270 with 9 majors and 2 minors gives
                // slices of 28 degrees set 30 degrees apart, so a charIndex of 1 covers 30 to 58
                // degrees past the start.
                symbolCount = _amCommonInfo._btMajorDivision;
                int nMinor = _amCommonInfo._btMinorDivision;
                m_nFit = (fa - _amCommonInfo._sStartAngle) / symbolCount - nMinor;
                from = _amCommonInfo._sStartAngle + charIndex * (nMinor + m_nFit);
                to = from + m_nFit;
                data = new Dictionary<Point, Point>();
                for (int pass = 1; pass < 2; pass++)
                {
                    // Draws _amMeterThicknessForStyle4 rings, one pixel apart, outward from the
                    // starting radius. Unlike the style-5 loops, a step is skipped only when its
                    // exact coordinates repeat.
                    for (int i = 0; i < _amMeterThicknessForStyle4; i += 1, m = m + 1)
                    {
                        for (double t = from; t < to; t += 0.05)
                        {
                            x = ty1 + (ty2 - ty1) / 2 + System.Math.Sin(t * System.Math.PI / 180) * m;
                            y = tx1 + (tx2 - tx1) / 2 + System.Math.Cos(t * System.Math.PI / 180) * m;
                            if (Test1 == y && Test2 == x)
                                continue;
                            Test1 = y;
                            Test2 = x;

                            if ((y + meterRelativeStartX + meterParentTL.X - big) * (y + meterRelativeStartX + meterParentTL.X - big) + (x + meterRelativeStartY + meterParentTL.Y - big1) * (x + meterRelativeStartY + meterParentTL.Y - big1) > b2 * b2)
                            {
                                SetSurfacePixel(hdc, Convert.ToInt32(y), Convert.ToInt32(x), Convert.ToUInt32((color.B << 16) | (color.G << 8) | color.R));
                                Point pt = new Point(Convert.ToInt32(y), Convert.ToInt32(x));
                                if (!data.ContainsKey(pt) && pt.X >= 0 && pt.Y >= 0)
                                    data.Add(pt, pt);
                            }
                        }
                    }
                    from = to + nMinor;
                    to = from + m_nFit;
                    if (to > fa)
                        to = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                    m = departPoint;
                }
                pG.ReleaseHdc(hdc);

                // Two white arcs of width 2 frame the ring over the sweep. The first sits on
                // outerRec grown by 20 per side, or 30 when the sweep is under 180 degrees. The
                // second sits on that rectangle shrunk by 60 per side, which is 40 (or 30) inside
                // the original outerRec.
                Pen pen = new Pen(Color.White, 2);
                int overSize = 20;
                if (fa - _amCommonInfo._sStartAngle < 180)
                    overSize = 30;

                outerRec = new Rectangle(outerRec.X - overSize, outerRec.Y - overSize, outerRec.Width + overSize * 2, outerRec.Height + overSize * 2);
                pG.DrawArc(pen, outerRec, _amCommonInfo._sStartAngle, Convert.ToSingle(fa - _amCommonInfo._sStartAngle));

                overSize = -60;

                outerRec = new Rectangle(outerRec.X - overSize, outerRec.Y - overSize, outerRec.Width + overSize * 2, outerRec.Height + overSize * 2);
                // The inner arc is drawn only when fa is below 361, that is, when the carried-over
                // end does not pass 360.
                if (_amCommonInfo._sStartAngle + fa - _amCommonInfo._sStartAngle < 361)
                    pG.DrawArc(pen, outerRec, _amCommonInfo._sStartAngle, Convert.ToSingle(fa - _amCommonInfo._sStartAngle));
            }

        }
    }
}
