using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;

namespace ClassList
{
    #region PublicClasses
    public partial class AdvancedAnalogMeter : Rectangular
    {
        /// <summary>
        /// Angles follow the GDI+ convention used by FillPie and DrawArc: degrees clockwise from
        /// the positive x axis, because y grows downward. Every font built here has its size
        /// multiplied by pG.PageScale before it is measured or drawn.
        /// </summary>
        public void DrawNewStyle(Graphics pG)
        {
            // Palette colours are read as rows of ColorArray, with columns 0, 1 and 2 taken as
            // red, green and blue. This colour is only used at the very end, for the centre text
            // of the ring styles.
            Color CenterMeterRangColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_spMeterTextColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_spMeterTextColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_spMeterTextColor, 2]);
            // Swept angle of the dial, unwrapped across 0°. Start 135, end 45 gives 45 + 360 - 135
            // = 270; start 180, end 360 gives 180. Equal start and end angles fall to the else
            // branch and give a full 360.
            if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                _amTotalAngle = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
            else
                _amTotalAngle = _amCommonInfo._sEndAngle + 360 - _amCommonInfo._sStartAngle;
            // Margin around the dial. With range labels on it is 28 for a sweep of 90° or less;
            // for any larger sweep (the second test reduces to "over 90") it depends on the text
            // length of the maximum range. With range labels off, style 5 uses the width of
            // ListOfMeters[2]'s rectangle and every other style uses 25.
            if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                _amVerticalGap = 28;
            else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
            {
                // True when the maximum range prints with at least two characters: 100 prints
                // "100" and gets the tighter margin of 16, while 5 prints "5" and gets 35. A
                // negative one-digit value such as -5 prints two characters and so also gets 16.
                if (!(_amCommonInfo._sMaxDispRange.ToString().Length < 2))
                {
                    _amVerticalGap = 16;
                }
                else
                    _amVerticalGap = 35;
            }
            else if (CommonInfo._btStyle == (int)MeterStyle.METER_STYLE5)
                _amVerticalGap = ListOfMeters[2].MeterRectangle.Width;
            else
                _amVerticalGap = 25;
            // Style 3 with its first sub-meter hidden overrides the margin with a twentieth of the
            // raw shape width; a width of 400 gives 20.
            if (CommonInfo._btStyle == (int)MeterStyle.METER_STYLE3 && !ListOfMeters[0].MeterShow)
                _amVerticalGap = (ShapeBR.X - ShapeTL.X) / 20;
            // Runs after the margin is chosen and before the corners are read into tx1..ty2.
            CheckForMinObjectSize();
            float b, c, e;
            int QuadrantAngle = _amTotalAngle;
            short bytTempForSValue = 0, bytTempForEValue = 0;
            double n = 0;
            double p = 0;
            // Scratch values reused for every tick and for the needle: oo/p1 hold an inner point,
            // rr/pp an outer point, and qq a radius.
            double rr = 0, qq = 0, pp = 0, oo = n, p1 = p;
            // n equals oo and p equals p1 here, so r and s start at 0.
            int r = Convert.ToInt32(n - oo);
            int s = Convert.ToInt32(p - p1);
            // Outer and inner edges of the dial band. They stay empty at (0,0,0,0) if the meter
            // rectangle fails the size test below, and the later needle, hub and ring geometry is
            // then computed from these empty rectangles.
            Rectangle MeterSpeedoRectangle1 = new Rectangle();
            Rectangle MeterSpeedoRectangle12 = new Rectangle();
            RectangleF RectPointF;
            int MeterButtonSize = 0;
            // Text-and-graphics products use a fixed band width of 11 and their own smaller
            // margins. These replace every margin chosen above, including the style-3 override.
            // The band width is overwritten again further down when the meter rectangle passes the
            // size test.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _amMeterWidth = 11;
                if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                    _amVerticalGap = 20;
                else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
                    _amVerticalGap = 31;
                else
                    _amVerticalGap = 8;
            }
            // The label font is converted from its logical-font form only when this flag is set.
            // The flag is cleared afterwards, so later draws reuse _amLabelTextMappedFont.
            if (_amConvertToLogFont)
            {
                // While the device context is held, nothing else may be drawn on pG, so it is
                // released immediately after the single capability query.
                IntPtr hDc = pG.GetHdc();
                // Point size times the queried device capability over 72, negated and truncated; a
                // size of 10 with a capability of 96 gives -13.33, stored as -13.
                _amLabelFontInfo._fFontHeight = (int)(-(_amLabelFontInfo._fPtSzForFont * GetDeviceCaps(hDc, 90)) / (float)72);
                pG.ReleaseHdc();
                _amLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_amLabelTextLogFont, ref _amLabelFontInfo, _amLabelCharOfFaceName);
                _amConvertToLogFont = false;
            }
            // Work copies of the corners. The shape can be drawn from any corner, so the copies
            // are swapped below until tx1 ≤ tx2 and ty1 ≤ ty2; TL (200,50) with BR (100,150)
            // becomes tx1 100, tx2 200.
            tx1 = _shapeTL.X;
            ty1 = _shapeTL.Y;
            tx2 = _shapeBR.X;
            ty2 = _shapeBR.Y;
            int bt;
            if (tx1 > tx2)
            {
                bt = tx1;
                tx1 = tx2;
                tx2 = bt;
            }

            if (ty1 > ty2)
            {
                bt = ty1;
                ty1 = ty2;
                ty2 = bt;
            }
            // Size from the ordered corners. It is recomputed after every inset, so it always
            // matches the current tx1..ty2 box.
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;
             Color ClrMeterBgColor = Color.White;
	            // QT products store 32-bit ARGB values directly, while other products store an
	            // index into the product palette; the same split repeats for the fill, needle and
	            // hub colours.
	            if (CommonConstants.IsProductSupportQTProduct (CommonConstants.ProductDataInfo.iProductID))
		        ClrMeterBgColor = Color.FromArgb((int) _meterBgTrueCol);
	            else
		        ClrMeterBgColor=Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0], CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1], CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);
            // The rectangular background is painted only for style 3 and only while
            // meterNumberString is null. It reaches one pixel beyond the ordered box on every
            // side.
            if (CommonInfo._btStyle == (int)MeterStyle.METER_STYLE3 && meterNumberString == null)
            {
                if (ShapeGradient == 0)
                {
                    pG.FillRectangle(new SolidBrush(ClrMeterBgColor), tx1 - 1, ty1 - 1, _shapeWidth + 2, _shapeHeight + 2);
                }
                else
                {
                    Rectangle GradientRegion = new Rectangle(tx1 - 1, ty1 - 1, _shapeWidth + 2, _shapeHeight + 2);
                    // Vertical gradient from the background colour to _shapeGradientFillTrueColor,
                    // over the same enlarged rectangle that the solid fill would cover.
                    LinearGradientBrush gb = new LinearGradientBrush(GradientRegion, ClrMeterBgColor, _shapeGradientFillTrueColor, 270, true);
                    pG.FillRectangle(gb, GradientRegion);
                }
            }

            /* Draw the meter label */
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                // The family name goes through a short array one element longer than the name and
                // comes back as a string, and that string names the font rebuilt at the
                // page-scaled size.
                LabelCharOfFaceName = new short[LabelMappedFont.FontFamily.Name.Length + 1];
                CommonConstants.StringToShortArray(LabelMappedFont.FontFamily.Name, LabelCharOfFaceName);
                string lablestring = CommonConstants.ShortArrayToString(LabelCharOfFaceName);
                meterLabelFont = new Font(lablestring, LabelMappedFont.Size * pG.PageScale, LabelMappedFont.Style, LabelMappedFont.Unit);
                // The band height is the measured height of the label text in the current
                // simulation language, rounded to whole pixels.
                SizeF TitleHeight = pG.MeasureString(CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]), meterLabelFont);
                meterTitleBarHeight = Convert.ToInt32(TitleHeight.Height);
                // A top label takes a band of that height from the top of the box, and ty1 then
                // moves down by the band plus 2 so the dial is drawn below it. Label positions
                // other than TOP and BOTTOM draw nothing and leave the box as it is.
                if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                {
                    Rectangle LabelRectangle = new Rectangle(tx1, ty1, tx2 - tx1, meterTitleBarHeight);
                    if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                        pG.DrawRectangle(Pens.Black, LabelRectangle);

                    if (LabelTextChar != null)
                    {
                        meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                        // The text is inset 2 px left and right and 1 px from the top, and centred
                        // horizontally.
                        Rectangle LabelPlacement = new Rectangle(tx1 + 2, ty1 + 1, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                        StringFormat formatPM = new StringFormat();
                        formatPM.Alignment = StringAlignment.Center;

                        pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1], CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), LabelPlacement, formatPM);
                    }
                    ty1 = ty1 + meterTitleBarHeight + 2;
                }
                else if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.BOTTOM))
                {
                    // A bottom label fills its band with the label background colour before the
                    // optional border and the text are drawn.
                    Rectangle LabelRectangle = new Rectangle(tx1, ty2 - meterTitleBarHeight, tx2 - tx1, meterTitleBarHeight);
                    pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 0],
                    CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 1], CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 2])), LabelRectangle);
                    if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                        pG.DrawRectangle(Pens.Black, LabelRectangle);

                    if (LabelTextChar != null)
                    {
                        meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);
                        // The text top is placed 1 px above the band top, with the same 2 px side
                        // insets as the top label.
                        Rectangle LabelPlacement = new Rectangle(tx1 + 2, ty2 + 1 - meterTitleBarHeight - 2, tx2 - tx1 - 4, meterTitleBarHeight - 2);
                        StringFormat formatPM = new StringFormat();
                        formatPM.Alignment = StringAlignment.Center;

                        pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1], CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])), LabelPlacement, formatPM);
                    }
                    // Shrinks the box from below so the dial sits above the bottom band.
                    ty2 = ty2 - meterTitleBarHeight - 2;
                }
            }
            // Insets the box by half the margin on each side, using integer halves: a margin of 25
            // takes 12 px from each side, so a width of 300 becomes 276.
            tx1 = tx1 + _amVerticalGap / 2;
            tx2 = tx2 - _amVerticalGap / 2;
            ty1 = ty1 + _amVerticalGap / 2;
            ty2 = ty2 - _amVerticalGap / 2;
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;
            // Style 1 is forced onto the upper half circle, 180° to 360°, with the configured
            // angles saved to be written back later. _amTotalAngle was already computed from the
            // configured angles, so the fill sweep below still uses them.
            if (CommonInfo._btStyle == (int)MeterStyle.METER_STYLE1)
            {
                bytTempForSValue = _amCommonInfo._sStartAngle;
                bytTempForEValue = _amCommonInfo._sEndAngle;
                _amCommonInfo._sStartAngle = 180;
                _amCommonInfo._sEndAngle = 360;
            }
            // Called once the inset box and any style-1 angle override are in place;
            // _amMeterRectangle is read right after this.
            setShapeQuadrant();
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
            {
                _amCommonInfo._sMaxDispRange = Convert.ToDouble(Conversion.Hex(_amCommonInfo._sMaxDispRange));
                _amCommonInfo._sMinDispRange = Convert.ToDouble(Conversion.Hex(_amCommonInfo._sMinDispRange));
            }
            // Digits beyond two in the printed maximum: 1000 gives 2, 99 gives 0. When this
            // reaches 2, the horizontal label offset factor grows from 1.7 to 2.7.
            int dy = _amCommonInfo._sMaxDispRange.ToString().Length >= 3 ? _amCommonInfo._sMaxDispRange.ToString().Length - 2 : 0;

            // The whole scale section runs only when the meter rectangle is at least twice the
            // style-4 thickness in both width and height.
            if (_amMeterRectangle.Height >= _amMeterThicknessForStyle4 * 2 && _amMeterRectangle.Width >= _amMeterThicknessForStyle4 * 2)
            {

                r = Convert.ToInt32(n - oo);
                s = Convert.ToInt32(p - p1);
                // The band is a twentieth of the meter width. A meter rectangle (50,50,200,200)
                // gives 10, the outer rectangle (45,45,210,210) and the inner one (55,55,190,190).
                _amMeterWidth = _amMeterRectangle.Width / 20;
                MeterSpeedoRectangle1 = new Rectangle(_amMeterRectangle.X - _amMeterWidth / 2, _amMeterRectangle.Y - _amMeterWidth / 2,
                _amMeterRectangle.Width + _amMeterWidth, _amMeterRectangle.Height + _amMeterWidth);
                MeterSpeedoRectangle12 = new Rectangle(_amMeterRectangle.X + _amMeterWidth / 2, _amMeterRectangle.Y + _amMeterWidth / 2,
                  _amMeterRectangle.Width - _amMeterWidth, _amMeterRectangle.Height - _amMeterWidth);

                // With range labels on, text-and-graphics products shift both rectangles 10 px up
                // and left and grow them by 22, which moves their centres 1 px down and right (-10
                // + 22/2).
                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID) && CommonInfo._btDispRangeCheck == 1)
                {
                    MeterSpeedoRectangle12.X = MeterSpeedoRectangle12.X - 10;
                    MeterSpeedoRectangle12.Y = MeterSpeedoRectangle12.Y - 10;
                    MeterSpeedoRectangle12.Height = MeterSpeedoRectangle12.Height + 22;
                    MeterSpeedoRectangle12.Width = MeterSpeedoRectangle12.Width + 22;
                    MeterSpeedoRectangle1.X = MeterSpeedoRectangle1.X - 10;
                    MeterSpeedoRectangle1.Y = MeterSpeedoRectangle1.Y - 10;
                    MeterSpeedoRectangle1.Height = MeterSpeedoRectangle1.Height + 22;
                    MeterSpeedoRectangle1.Width = MeterSpeedoRectangle1.Width + 22;
                }

                // Everything that follows needs a positive inner rectangle; otherwise the tick
                // arrays are never filled and only the needle and ring code further down runs.
                if (MeterSpeedoRectangle12.Height > 0 && MeterSpeedoRectangle12.Width > 0)
                {
                    /* Fill meter background */
                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                            // The sector is filled on the outer rectangle from the start angle
                            // across _amTotalAngle, so for style 1 the sweep still comes from the
                            // configured angles while the start is 180.
                            if (CommonConstants.IsProductSupportQTProduct (CommonConstants.ProductDataInfo.iProductID))
			                {
				                pG.FillPie(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), MeterSpeedoRectangle1,
				                 _amCommonInfo._sStartAngle, _amTotalAngle);
			                }
			                else
			                {
				                pG.FillPie(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_amCommonInfo._btMeterColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_amCommonInfo._btMeterColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_amCommonInfo._btMeterColor, 2])),					                MeterSpeedoRectangle1,					                 _amCommonInfo._sStartAngle, _amTotalAngle);
			                }
                    }

                    /* Draw the parameters for the minor and major branch display */
                    PointF[] DivisionPoint = new PointF[_amCommonInfo._btMajorDivision * 2 + 2];
                    // Each major tick stores an inner and outer point pair, major + 1 pairs in
                    // all; minor ticks store pairs at indexes w and w + 1, two slots per minor
                    // tick across all major steps, plus one spare pair.
                    PointF[] DivisionPoint1 = new PointF[_amCommonInfo._btMajorDivision * _amCommonInfo._btMinorDivision * 2 + 2];
                    // Running index into DivisionPoint1. It advances by 2 for each minor tick and
                    // is never reset inside the major loop.
                    int w = 0;
                    // The loop includes both ends, so 5 major divisions give 6 ticks and 6 labels.
                    for (int j = 0; j <= _amCommonInfo._btMajorDivision; j++)
                    {
                        // Label value of tick j: with a range of 0 to 100 and 5 divisions, j = 2
                        // gives 40.
                        double bytDispRange = _amCommonInfo._sMinDispRange + j * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision;
                        String strPMN = bytDispRange.ToString();
                        if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                        {
                            // Whole FLOAT labels get ".0" appended, so 40 shows as 40.0.
                            if (bytDispRange == Math.Floor(bytDispRange))
                                strPMN += ".0";
                        }
                        else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.HEXADECIMAL))
                            strPMN = Conversion.Hex(bytDispRange);
                        else
                        {
                            // Same value as above with the division grouped first. BCD and
                            // unsigned values go through Convert.ToUInt64 and signed values
                            // through Convert.ToInt64, both of which round to the nearest whole
                            // number with halves going to even. BCD labels therefore show the
                            // reinterpreted decimal digits.
                            bytDispRange = _amCommonInfo._sMinDispRange + j * ((_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                            double tmp = Convert.ToDouble(_amCommonInfo._sMinDispRange + j * (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD) || CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.UNSIGNED))
                                strPMN = Convert.ToUInt64(tmp).ToString();
                            else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                                strPMN = Convert.ToInt64(tmp).ToString();
                            else
                                strPMN = tmp.ToString();
                        }

                        int _btMAngle = _amTotalAngle / _amCommonInfo._btMajorDivision;
                        b = (float)(_amTotalAngle - j * _amTotalAngle / _amCommonInfo._btMajorDivision);
                        // Tick angle: start plus j steps of the sweep. Start 135, sweep 270, 5
                        // divisions and j = 2 give 243.
                        c = (float)(_amCommonInfo._sStartAngle + j * _amTotalAngle / _amCommonInfo._btMajorDivision);

                        // Inner point on a circle of radius half the inner width minus 5. Adding
                        // 180° and then subtracting from the centre equals adding R·cos c and
                        // R·sin c, so the point sits at angle c. Only the width sets the radius,
                        // so the points follow a circle even if the rectangle is not square. With
                        // (55,55,190,190) and c = 0 the point is (240,150).
                        qq = MeterSpeedoRectangle12.Width / 2F;
                        p1 = oo = qq - 5;
                        oo = oo * (Math.Cos((((float)c + 180) * Math.PI) / 180));
                        p1 = p1 * (Math.Sin((((float)c + 180) * Math.PI) / 180));
                        oo = MeterSpeedoRectangle12.X + MeterSpeedoRectangle12.Width / 2F - oo;
                        p1 = MeterSpeedoRectangle12.Y + MeterSpeedoRectangle12.Height / 2F - p1;

                        // Outer point at the same angle on the outer rectangle: with
                        // (45,45,210,210) and c = 0 it is (255,150), so this major tick runs 15 px
                        // across the band.
                        qq = MeterSpeedoRectangle1.Width / 2F;
                        pp = rr = qq;
                        rr = rr * (Math.Cos((((float)c + 180) * Math.PI) / 180));
                        pp = pp * (Math.Sin((((float)c + 180) * Math.PI) / 180));
                        rr = MeterSpeedoRectangle1.X + MeterSpeedoRectangle1.Width / 2F - rr;
                        pp = MeterSpeedoRectangle1.Y + MeterSpeedoRectangle1.Height / 2F - pp;

                        // Offsets r and s push range labels outward from the outer point. In the
                        // example, oo - rr = -15, so r = -25.5, which Convert.ToInt32 rounds to
                        // even as -26; s is 0.
                        float fFactor = 1.7F;

                        if (dy >= 2)
                            fFactor = 2.7F;

                        r = Convert.ToInt32((oo - rr) * fFactor);
                        s = Convert.ToInt32((p1 - pp) * 1.5);
                        if (r < 1 && r > -1)
                            r = 0;
                        if (s < 1 && s > -1)
                            s = 0;

                        // The pair is stored even when the tick is never drawn, because the
                        // nudging step below reads every pair.
                        DivisionPoint[j * 2] = new PointF(Convert.ToSingle(oo), Convert.ToSingle(p1));
                        DivisionPoint[j * 2 + 1] = new PointF(Convert.ToSingle(rr), Convert.ToSingle(pp));

                        // Colour of the style-3 labels drawn inside the band.
                        Color MeterRangeColor1 = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterRangeColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterRangeColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterRangeColor, 2]);

                        // Shrinks the style-3 label font for long range values: each character of
                        // the minimum beyond 1 and each character of the maximum beyond 3 counts
                        // once. A range of 0 to 10000 gives 2, so the size is width × (5.1 - 1.6)
                        // / 100, which is 7 for a width of 200.
                        int intMDivisionColorFactor = 0;
                        if (_amCommonInfo._sMinDispRange.ToString().Length > 1)
                            intMDivisionColorFactor = _amCommonInfo._sMinDispRange.ToString().Length - 1;
                        if (_amCommonInfo._sMaxDispRange.ToString().Length > 3)
                            intMDivisionColorFactor += _amCommonInfo._sMaxDispRange.ToString().Length - 3;
                        // The cap keeps the factor at 1.9 % of the width or more.
                        if (intMDivisionColorFactor >= 5)
                            intMDivisionColorFactor = 4;
                        double meterMajorDivisionFontFactor = _amMeterRectangle.Width * (5.1 - intMDivisionColorFactor * .8) / 100;

                        if (CommonInfo._btStyle == (int)MeterStyle.METER_STYLE3)
                        {
                            // Style-3 labels sit inside the band, at half the meter width minus
                            // the band width (inner half minus outer half) minus the text width /
                            // 2.9, and are centred on that point using the measured size. Width
                            // 200, band 10 and text width 21 give a radius of about 82.76; at c =
                            // 0 the text's left edge is at x 222. The formula uses cos c and sin c
                            // directly.
                            SizeF MeterNewDivisionStringSize = pG.MeasureString(strPMN, new Font("Tahoma", Convert.ToSingle(meterMajorDivisionFontFactor * pG.PageScale),
                                     FontStyle.Regular));
                            double tempslen = _amMeterRectangle.Width / 2F + MeterSpeedoRectangle12.Width / 2F - MeterSpeedoRectangle1.Width / 2F -
                                MeterNewDivisionStringSize.Width / 2.9F;
                            double adjustspace = tempslen * Math.Cos(((float)c) * Math.PI / 180) + _amMeterRectangle.X + _amMeterRectangle.Width / 2F;
                            double adjustspace1 = tempslen * Math.Sin(((float)c) * Math.PI / 180) + _amMeterRectangle.Y + _amMeterRectangle.Height / 2F;
                            double x = MeterNewDivisionStringSize.Width / 2;
                            double y = MeterNewDivisionStringSize.Height / 2;
                            pG.DrawString(strPMN, new Font("Tahoma", Convert.ToSingle(meterMajorDivisionFontFactor * pG.PageScale), FontStyle.Regular),
                                new SolidBrush(MeterRangeColor1), Convert.ToInt32(adjustspace - x), Convert.ToInt32(adjustspace1 - y));
                        }

                        // The else on the second line belongs to the inner if. The four cases are:
                        // r and s both under 8 gives r + 16 and s + 8; r under 8 with s at least 8
                        // gives r + 8; r at least 8 with s under 8 gives r - 8 and s + 8;
                        // otherwise nothing changes. The example gives r -10 and s 8.
                        if (r < 8)
                            if (s < 8)
                            {
                                r += 16;
                                s += 8;
                            }
                            else
                                r += 8;
                        else
                            if (s < 8)
                            {
                                r -= 8;
                                s += 8;
                            }
                        // Range labels are drawn only when both the range check and the background
                        // check are 1. The field font is replaced by a page-scaled copy for
                        // drawing and then by an unscaled copy, so it returns to its size after
                        // each tick.
                        if (CommonInfo._btDispRangeCheck == 1 && CommonInfo._btMeterBgCheck == 1)
                        {
                            // Scale displaying the range of meter 
                            Font f;
                            f = new Font(meterDisplayRangeFont.FontFamily, meterDisplayRangeFont.Size * pG.PageScale, meterDisplayRangeFont.Style);
                            meterDisplayRangeFont = f;
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                // With equal start and end angles the sweep is 360, so the last
                                // tick falls on the first; its label is blanked when it prints
                                // "0".
                                if (_amCommonInfo._sStartAngle == _amCommonInfo._sEndAngle && j == _amCommonInfo._btMajorDivision && strPMN == "0")
                                {
                                    strPMN = "";
                                }
                                // Text-and-graphics placement: x = rr - r - 3 per character + 1 +
                                // r/3, y = pp - s + s/3 - 2. For "40" with rr 255, pp 150, r -10
                                // and s 8, this gives (257, 142).
                                pG.DrawString(strPMN, meterDisplayRangeFont, Brushes.Black, Convert.ToInt32(rr - r - strPMN.Length * 3 + 1)
                                + r / 3, Convert.ToInt32(pp - s) + s / 3 - 2);


                            }
                            else
                            {
                                // Other products use the r/s offsets only when _btAdjustingByte is
                                // 4 (x = rr - r - 3 per character - 5, y = pp - s, giving (254,
                                // 142) in the example); otherwise the text starts 3 px right of
                                // the outer point.
                                if (_amCommonInfo._btAdjustingByte == 4)
                                    pG.DrawString(strPMN, meterDisplayRangeFont, Brushes.Black, Convert.ToInt32(rr - r - strPMN.Length * 3 - 5), Convert.ToInt32(pp - s));
                                else
                                    pG.DrawString(strPMN, meterDisplayRangeFont, Brushes.Black, Convert.ToInt32(rr + 3), Convert.ToInt32(pp - 0));
                            }
                            f = new Font(meterDisplayRangeFont.FontFamily, meterDisplayRangeFont.Size / pG.PageScale, meterDisplayRangeFont.Style);
                            meterDisplayRangeFont = f;
                        }
                        /* Draw the minor division */
                        QuadrantAngle = _amTotalAngle;
                        // _amTotalAngle is divided down to one major step for the minor pass and
                        // put back from QuadrantAngle right after; a sweep of 270 with 5 divisions
                        // gives 54°.
                        float _btMAngle1 = _amTotalAngle / _amCommonInfo._btMajorDivision;
                        _amTotalAngle /= _amCommonInfo._btMajorDivision;

                        // Minor ticks are computed for every major tick except the last, and only
                        // with the background check on. Minor tick 0 lands on the major tick angle
                        // c. With a 54° step and 4 minor divisions the angles are c, c + 13.5, c +
                        // 27 and c + 40.5.
                        for (int minorDivNo = 0; minorDivNo < _amCommonInfo._btMinorDivision && j != _amCommonInfo._btMajorDivision
                            && CommonInfo._btMeterBgCheck == 1; minorDivNo++, w += 2)
                        {
                            b = (float)(_btMAngle1 - minorDivNo * _btMAngle1 / _amCommonInfo._btMinorDivision);
                            e = (float)(c + minorDivNo * _btMAngle1 / _amCommonInfo._btMinorDivision);
                            // Minor ticks start at the middle of the band: the inner rectangle
                            // grown by half the band width, (50,50,200,200) in the example, so
                            // they span 5 px where the major ticks span 15.
                            RectPointF = new RectangleF(MeterSpeedoRectangle12.X - _amMeterWidth / 2, MeterSpeedoRectangle12.Y - _amMeterWidth / 2,
                                MeterSpeedoRectangle12.Width + _amMeterWidth, MeterSpeedoRectangle12.Height + _amMeterWidth);

                            qq = RectPointF.Width / 2;
                            p1 = oo = qq;
                            oo = oo * (Math.Cos((((float)e + 180) * Math.PI) / 180));
                            p1 = p1 * (Math.Sin((((float)e + 180) * Math.PI) / 180));
                            oo = RectPointF.X + RectPointF.Width / 2 - oo;
                            p1 = RectPointF.Y + RectPointF.Height / 2 - p1;

                            qq = MeterSpeedoRectangle1.Width / 2F;
                            pp = rr = qq;
                            rr = rr * (Math.Cos((((float)e + 180) * Math.PI) / 180));
                            pp = pp * (Math.Sin((((float)e + 180) * Math.PI) / 180));
                            rr = MeterSpeedoRectangle1.X + MeterSpeedoRectangle1.Width / 2F - rr;
                            pp = MeterSpeedoRectangle1.Y + MeterSpeedoRectangle1.Height / 2F - pp;

                            DivisionPoint1[w] = new PointF(Convert.ToSingle(oo), Convert.ToSingle(p1));
                            DivisionPoint1[w + 1] = new PointF(Convert.ToSingle(rr), Convert.ToSingle(pp));
                        }
                        _amTotalAngle = QuadrantAngle;
                    }
                    // All patch positions are measured from the first range boundary, pCValue.
                    double pCValue = 0;
                    int intColorRangeCount = 0;
                    pCValue = ColorRanges[0];
                    // A patch is drawn only while the colour-range and background checks are both
                    // 1 and its index is below the configured patch count.
                    while (intColorRangeCount < ColorRanges.Length)
                    {
                        /* Draw the meter color patch */
                        if (CommonInfo._btColorRangeheck == 1 && CommonInfo._btMeterBgCheck == 1 &&
                            intColorRangeCount < _amCommonInfo._btNoOfColorPatches)
                        {

                            double y, y1;
                            // y is this boundary's offset and y1 is the next boundary's, or the
                            // maximum's for the last patch.
                            if (intColorRangeCount != ColorRanges.Length - 1)
                            {
                                y = Convert.ToDouble(ColorRanges[intColorRangeCount] - pCValue);
                                y1 = Convert.ToDouble(ColorRanges[intColorRangeCount + 1] - pCValue);
                            }
                            else
                            {
                                y = Convert.ToDouble(ColorRanges[intColorRangeCount] - pCValue);
                                y1 = Convert.ToDouble(_amCommonInfo._sMaxDispRange - pCValue);
                            }
                            // Whenever y1 reaches the minimum display range, the patch end becomes
                            // the full span max - min, so with a minimum of 0 every patch runs to
                            // the end of the scale and each later patch paints over the tail of
                            // the one before.
                            if (y1 >= _amCommonInfo._sMinDispRange)
                            {
                                y1 = _amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange;
                            }
                            double angDashLength = Convert.ToDouble(QuadrantAngle);
                            // Degrees per display unit, for example 270 / 100 = 2.7. When the
                            // range is zero the factor is NaN or infinite, and that patch is
                            // skipped.
                            double angleFactor = Convert.ToDouble(angDashLength / (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange));
                            if (double.IsNaN(angleFactor) || double.IsInfinity(angleFactor))
                            {
                                intColorRangeCount++;
                                continue;
                            }

                            // A boundary 50 units in, with 2.7 degrees per unit and a start angle
                            // of 135, begins at 270.
                            double angStartAngle = Convert.ToDouble(y * angleFactor) + _amCommonInfo._sStartAngle;
                            double dblDash = Convert.ToDouble((y1 - y) * angleFactor);
                            double _Star2 = Math.Round(angStartAngle);
                            // _End2 is a sweep, not an end angle. Every patch except the last
                            // sweeps 2° further so it overlaps the next one; both values are
                            // rounded to whole degrees.
                            double _End2 = Math.Round(intColorRangeCount + 1 == ColorRanges.Length ? dblDash : dblDash + 2);
                            // Patch colours are ARGB values taken by index from _TrueColorPatch.
                            Color clrColour = Color.FromArgb((int)_TrueColorPatch[intColorRangeCount]);
                           
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                Rectangle ArcRectangle = new Rectangle();
                                // Text-and-graphics arcs use the inner rectangle moved 7 px
                                // up-left and grown by 16, so the arc circle sits 1 px off the
                                // inner centre, drawn with a pen half the band width.
                                ArcRectangle.X = MeterSpeedoRectangle12.X - 7;
                                ArcRectangle.Y = MeterSpeedoRectangle12.Y - 7;
                                ArcRectangle.Height = MeterSpeedoRectangle12.Height + 16;
                                ArcRectangle.Width = MeterSpeedoRectangle12.Width + 16;
                                pG.DrawArc(new Pen(clrColour, _amMeterWidth / 2), ArcRectangle, Convert.ToSingle(_Star2), Convert.ToSingle(_End2));
                            }
                            else
                            {
                                Color Graphclr = Color.White;
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    Graphclr = Color.FromArgb((int)_meterFillTrueCol);
                                }
                                else
                                {
                                    Graphclr = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_amCommonInfo._btMeterColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[(int)_amCommonInfo._btMeterColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[(int)_amCommonInfo._btMeterColor, 2]);
                                }

                                // Other products draw the patch on _amMeterRectangle with a pen as
                                // wide as the band, which centres it between the outer and inner
                                // edges; that rectangle is kept as MeterOuterRectangle.
                                pG.DrawArc(new Pen(clrColour, _amMeterWidth), _amMeterRectangle, Convert.ToSingle(_Star2), Convert.ToSingle(_End2));
                                MeterOuterRectangle = _amMeterRectangle;
                            }

                        }
                        intColorRangeCount++;
                    }

                    /* Draw meter centre */
                    w = 0;
                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        for (int aDashNumber = 0; aDashNumber <= _amCommonInfo._btMajorDivision; aDashNumber++)/*Divisions*/
                        {

                            // End points exactly one pixel apart in x or y are snapped together,
                            // so near-vertical and near-horizontal ticks come out perfectly
                            // straight.
                            if (DivisionPoint[aDashNumber * 2].X + 1 == DivisionPoint[aDashNumber * 2 + 1].X)
                                DivisionPoint[aDashNumber * 2].X += 1;
                            if (DivisionPoint[aDashNumber * 2].X == DivisionPoint[aDashNumber * 2 + 1].X + 1)
                                DivisionPoint[aDashNumber * 2 + 1].X += 1;
                            if (DivisionPoint[aDashNumber * 2].Y + 1 == DivisionPoint[aDashNumber * 2 + 1].Y)
                                DivisionPoint[aDashNumber * 2].Y += 1;
                            if (DivisionPoint[aDashNumber * 2].Y == DivisionPoint[aDashNumber * 2 + 1].Y + 1)
                                DivisionPoint[aDashNumber * 2 + 1].Y += 1;

                            // Anti-aliasing stays on after this loop, so every later line, arc and
                            // needle on pG is smoothed too.
                            pG.SmoothingMode = SmoothingMode.AntiAlias;

                            Color MeterCenterMajDivColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterMajDivColor, 0],
                           CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterMajDivColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterMajDivColor, 2]);
                            // Major and minor ticks use pens one tenth of the band width, in their
                            // own palette colours.
                            Pen MeterCenterDashLine = new Pen(new SolidBrush(MeterCenterMajDivColor), (_amMeterWidth / 10));
                            Color MeterCenterMinorDivisionColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterMinorDivColor, 0],
                            CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterMinorDivColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_spCenterMeterMinorDivColor, 2]);
                            Pen MeterMinorDashLine = new Pen(new SolidBrush(MeterCenterMinorDivisionColor), (_amMeterWidth / 10));
                            // Ticks are drawn only for style 3, although the pens and the index
                            // stepping happen for every style.
                            if (_amCommonInfo._btStyle == (int)MeterStyle.METER_STYLE3)
                                pG.DrawLine(MeterCenterDashLine, DivisionPoint[aDashNumber * 2], DivisionPoint[aDashNumber * 2 + 1]);
                            // Skips minor tick 0, which would overlap the major tick, and then
                            // draws the other minor - 1; the length test stops reading after the
                            // last major tick, which has no minors.
                            w += 2;
                            for (int h = 0; h < _amCommonInfo._btMinorDivision - 1 && w < DivisionPoint1.Length; h++, w += 2)
                                if (_amCommonInfo._btStyle == (int)MeterStyle.METER_STYLE3)
                                    pG.DrawLine(MeterMinorDashLine, DivisionPoint1[w], DivisionPoint1[w + 1]);
                        }
                    }

                    if (CommonInfo._btMeterBgCheck == 1)
                    {
                        if (CommonInfo._btStyle == (int)MeterStyle.METER_STYLE4 || CommonInfo._btStyle == (int)MeterStyle.METER_STYLE3)
                        {

                            // Styles 3 and 4 on text-and-graphics products get a 1 px black arc
                            // just outside the inner rectangle (grown by 4 each side, 10 in all)
                            // across the restored sweep.
                            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                            {
                                Rectangle ArcRectangle = new Rectangle();
                                ArcRectangle.X = MeterSpeedoRectangle12.X - 4;
                                ArcRectangle.Y = MeterSpeedoRectangle12.Y - 4;
                                ArcRectangle.Height = MeterSpeedoRectangle12.Height + 10;
                                ArcRectangle.Width = MeterSpeedoRectangle12.Width + 10;
                                pG.DrawArc(new Pen(Color.Black, 1), ArcRectangle, Convert.ToSingle(_amCommonInfo._sStartAngle), Convert.ToSingle(_amTotalAngle));
                            }
                        }
                        else if (CommonInfo._btStyle == (int)MeterStyle.METER_STYLE1)
                        {
                            // When _amCommonInfo._btStyle is style 0 (the outer test reads
                            // CommonInfo._btStyle), the saved start angle is turned by 180°, with
                            // 360 treated as 0: 270 becomes 90 and 90 becomes 270.
                            if (_amCommonInfo._btStyle == (int)MeterStyle.METER_STYLE0)
                            {
                                if (bytTempForSValue == 360)
                                    bytTempForSValue = 0;

                                if (bytTempForSValue + 180 > 360)
                                    bytTempForSValue = Convert.ToInt16(bytTempForSValue - 180);
                                else
                                    bytTempForSValue = Convert.ToInt16(bytTempForSValue + 180);
                            }
                            // Writes back the saved angles for style 1. The override is undone
                            // only on this path, where the size test and the background check both
                            // passed.
                            _amCommonInfo._sStartAngle = Convert.ToInt16(bytTempForSValue);
                            _amCommonInfo._sEndAngle = bytTempForEValue;
                        }
                    }


                }

            }


            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
            {
                // Reverses the BCD reinterpretation: the printed value is parsed as hex, so 99
                // goes back to 153.
                _amCommonInfo._sMaxDispRange = Convert.ToUInt64(_amCommonInfo._sMaxDispRange.ToString(), 16);
                _amCommonInfo._sMinDispRange = Convert.ToUInt64(_amCommonInfo._sMinDispRange.ToString(), 16);
            }

            Color ClrMeterNeedleColor = Color.Empty;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                ClrMeterNeedleColor = Color.FromArgb((int)_meterNeedleTrueColor);
            else
                ClrMeterNeedleColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 2]);


            // ShapeDrawFlag is set to true near the end of every call, so the needle is skipped
            // only on a call that starts with it false.
            if (ShapeDrawFlag)
            {
                if (MeterSpeedoRectangle12.Height > 0 && MeterSpeedoRectangle12.Width > 0)
                {
                    // Both angles are turned by 180° to cancel the +180 added to the needle angle
                    // below. The start wraps at 360 inclusive and the end only above 360, so an
                    // end of 180 stays at 360.
                    bytTempForSValue = (_amCommonInfo._sStartAngle + 180 >= 360) ? (short)(_amCommonInfo._sStartAngle - 180) : (short)(_amCommonInfo._sStartAngle + 180);
                    bytTempForEValue = (_amCommonInfo._sEndAngle + 180 > 360) ? (short)(_amCommonInfo._sEndAngle - 180) : (short)(_amCommonInfo._sEndAngle + 180);
                    /* Value corresponding to which needle is rotated */
                    int MVal = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));

                    // A simulation value outside the start–end range is replaced with the start
                    // plus a quarter of the span, rounded: start 0, end 100 and a value of 150
                    // give 25.
                    if (_amSimulationValue > _amCommonInfo._sEndValue || _amSimulationValue < _amCommonInfo._sStartValue)
                    {
                        _amSimulationValue = Convert.ToDouble((_amCommonInfo._sEndValue - _amCommonInfo._sStartValue) / 4d);
                        _amSimulationValue += Convert.ToDouble(_amCommonInfo._sStartValue);
                        _amSimulationValue = Math.Round(_amSimulationValue);
                    }

                    // Position as a truncated percentage of the start–end range; 25 within 0–100
                    // gives 25.
                    MVal = (int)((_amSimulationValue - _amCommonInfo._sStartValue) * 100 / (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue));

                    if (_amCommonInfo._btStyle == (int)MeterStyle.METER_STYLE1)
                    {
                        // Style 1 maps the percentage onto 0–180 degrees.
                        bytTempForSValue = 0;
                        bytTempForEValue = 180;
                    }
                    // Percentage to degrees: 25 % of a 0–180 base gives 45.
                    MVal = MVal * (bytTempForEValue - bytTempForSValue) / 100;

                    // Needle length: inner width / 2.6 - 2, so an inner width of 190 gives about
                    // 71.
                    p1 = oo = MeterSpeedoRectangle12.Width / 2.6 - 2;

                    // The needle angle becomes MVal + 180 (or MVal - 180 above 360) plus the
                    // shifted start angle. For style 1, 45 gives 225, and the same +180
                    // subtraction used for the ticks puts the tip at 225°, a quarter of the way
                    // along the upper half circle.
                    MVal = MVal + 180 > 360 ? MVal - 180 : (MVal + 180);
                    MVal = MVal + bytTempForSValue;
                    oo = oo * (Math.Cos(((float)MVal + 180) * Math.PI / 180));
                    p1 = p1 * (Math.Sin(((float)MVal + 180) * Math.PI / 180));
                    // The tip is rounded to whole pixels and placed around the centre of the outer
                    // rectangle.
                    oo = MeterSpeedoRectangle1.X + MeterSpeedoRectangle1.Width / 2 - Math.Round(oo);
                    p1 = MeterSpeedoRectangle1.Y + MeterSpeedoRectangle1.Height / 2 - Math.Round(p1);

                    // The needle is skipped for style 4, when PicturByteFlag is set, or while the
                    // mouse-up flag is set.
                    if (CommonInfo._btStyle != (int)MeterStyle.METER_STYLE4 && PicturByteFlag == false && _amMouseUpFlag == false)
                    {
                        PointF Centre = new PointF(MeterSpeedoRectangle1.Left + MeterSpeedoRectangle1.Width / 2, MeterSpeedoRectangle1.Top + MeterSpeedoRectangle1.Height / 2);
                        PointF StartPoint = new PointF((float)oo, (float)p1);
                        Pen NeedlePen = new Pen(ClrMeterNeedleColor, 1);

                        if (ShapeFont > 1)
                        {
                            /* Slope of the meter needle for which needle is to be made thick */
                            float M = (StartPoint.Y - Centre.Y) / ((StartPoint.X - Centre.X == 0) ? 1 : (StartPoint.X - Centre.X));
                            /* k value for the needle for which needle is made thick */
                            int k = M < 1 && M > -1 ? 1 : 0;
                            // Shallow needles (slope between -1 and 1) are thickened by stacking
                            // copies one pixel apart vertically, and steep ones horizontally. A
                            // vertical needle divides by 1 instead of 0 and so counts as steep.
                            int p2 = M < 1 && M > -1 ? 0 : 1;
                            // The stack starts half the thickness before the line. With a
                            // thickness of 3 on a shallow needle the copies sit at -1.5, -0.5 and
                            // +0.5 px, shifted 1 px right.
                            float a1 = Centre.X - ((p2 > 0) ? ((float)(ShapeFont / 2F)) : 0);
                            float b1 = Centre.Y - ((k > 0) ? ((float)(ShapeFont / 2F)) : 0);
                            float a2 = StartPoint.X - ((p2 > 0) ? ((float)(ShapeFont / 2F)) : 0);
                            float b2 = StartPoint.Y - ((k > 0) ? ((float)(ShapeFont / 2F)) : 0);
                            // Arguments are evaluated left to right, so each copy starts with the
                            // old p2 or k, and the post-increment in the end argument moves the
                            // next copy by one pixel.
                            for (int i = 0; i < ShapeFont; i++)
                                pG.DrawLine(NeedlePen, a1 + k, b1 + p2, a2 + (M < 1 && M > -1 ? k : k++), b2 + (M < 1 && M > -1 ? p2++ : p2));
                        }
                        else
                        pG.DrawLine(new Pen(ClrMeterNeedleColor), Centre, StartPoint);
                    }
                    SpeedoMDrawFlag = false;
                }
                else
                    if (_amCommonInfo._btStyle == (int)MeterStyle.METER_STYLE5)
                    {
                        SpeedoMDrawFlag = false;
                    }
                    else
                        SpeedoMDrawFlag = true;

            }
            // qq is non-zero only when the tick loops ran, and then holds half the outer
            // rectangle's width.
            if (qq != 0)
            {
                /* Draw the needle centre */
                int r1 = Convert.ToInt32(qq / 10);
                RectPointF = new RectangleF(MeterSpeedoRectangle1.Left + MeterSpeedoRectangle1.Width / 2 - r1,
                MeterSpeedoRectangle1.Top + MeterSpeedoRectangle1.Height / 2, r1 * 2, r1 * 2);
                // Square of side 2·r1 centred on the outer centre. qq 105 gives 10.5, which
                // Convert.ToInt32 rounds to even as 10, so a 20 px square.
                RectPointF = new RectangleF(MeterSpeedoRectangle1.Left + MeterSpeedoRectangle1.Width / 2 - r1,
                MeterSpeedoRectangle1.Top + MeterSpeedoRectangle1.Height / 2 - r1, r1 * 2, r1 * 2);
                Color ClrMeterCenterColor = Color.Empty;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    ClrMeterCenterColor = Color.FromArgb((int)_meterNeedleTrueColor);
                else
                    ClrMeterCenterColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 2]);

                // Brush with the needle colour at both ends, shaped by a bell curve centred
                // halfway.
                LinearGradientBrush br = new LinearGradientBrush(RectPointF, ClrMeterCenterColor, ClrMeterCenterColor, LinearGradientMode.BackwardDiagonal);
                br.SetSigmaBellShape(.5f);
            }


            // The needle origin is stored as 16-bit values, one pixel left of the outer centre;
            // Convert.ToInt16 throws when a coordinate exceeds the Int16 range.
            _amCommonInfo._sNeedleStartX = Convert.ToInt16(MeterSpeedoRectangle1.Left + MeterSpeedoRectangle1.Width / 2 - 1);
            _amCommonInfo._sNeedleStartY = Convert.ToInt16(MeterSpeedoRectangle1.Top + MeterSpeedoRectangle1.Height / 2);
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                // Text-and-graphics products store half the inner width minus 2 as the needle
                // length.
                _amCommonInfo._sNeedleLength = Convert.ToInt16(MeterSpeedoRectangle12.Width / 2 - 2);
            }
            else
            {

                _amCommonInfo._sNeedleLength = Convert.ToInt16(MeterSpeedoRectangle12.Width / 2 - 2);
                // Other products replace that value with qq / 1.5, so a radius of 105 is stored as
                // 70.
                _amCommonInfo._sNeedleLength = Convert.ToInt16(qq / 1.5);
            }
 
            // The stored bounds use the raw corners, not the ordered copies, so a shape drawn
            // right to left keeps its reversed order.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            // The right edge gets one extra pixel when PopUpScreenLeft is positive.
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(PopUpScreenLeft > 0 ? _shapeBR.X + 1 : _shapeBR.X);
     
            // Grows the box back by a fifth of the margin, less than the half taken earlier: a
            // margin of 25 removed 12 px per side and gives back 5, leaving a 7 px inset. Style 3
            // ends with this box; the other branches overwrite it below.
            tx1 = tx1 - _amVerticalGap / 5;
            tx2 = tx2 + _amVerticalGap / 5;
            ty1 = ty1 - _amVerticalGap / 5;
            ty2 = ty2 + _amVerticalGap / 5;
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;
            // Makes the next call draw the needle.
            ShapeDrawFlag = true;
            // Example: inner (55,55,190,190) and outer (45,45,210,210) give 55 + 63 - 45 + 105 -
            // 10 = 168.
            meterNeedleLength = MeterSpeedoRectangle12.Left + MeterSpeedoRectangle12.Width / 3 - MeterSpeedoRectangle1.Left +
                      MeterSpeedoRectangle1.Width / 2 - 10;


            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                {
                    // The label inset was band + 2 and this gives back band - 2, so the box stays
                    // 4 px smaller on the label side.
                    ty1 -= meterTitleBarHeight - 2;
                }
                else
                    ty2 += meterTitleBarHeight - 2;
            }
            // Style 3 is finished here; every other style goes on to either the stacked style-5
            // arcs or the segmented ring.
            if (_amCommonInfo._btStyle == (int)MeterStyle.METER_STYLE3)
            {
                _amMouseUpFlag = false;

            }


            else
            {

                double p2 = 0;
                double p3 = 0;
                int CharWidth = 0;

                // Three band shares: the high band uses the lower percentage and the medium band
                // the middle one. The low band uses the upper percentage when the three add up to
                // 100 or more, and otherwise the remainder: 30, 40 and 20 give 30.
                int iHighPersentage = Meter4ArcPersentageLower;
                int iMediumPersentage = Meter4ArcPersentageMiddle;
                int iLowPersentage = (Meter4ArcPersentageLower + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper) >= 100 ?
                    Meter4ArcPersentageUpper : (100 - (Meter4ArcPersentageLower + Meter4ArcPersentageMiddle));
                // Pens are ListOfMeters[2]'s width divided by this value, so 240 gives 10 px
                // bands.
                int PatchRange = 24;

                // The configured angles are saved because each band shifts them; they are all
                // written back after the last band.
                short TempStartAngle = _amCommonInfo._sStartAngle;
                short TempEndAngle = _amCommonInfo._sEndAngle;


                if (_amCommonInfo._btStyle == (int)MeterStyle.METER_STYLE5)
                {
                    // The first band's end is pulled in by 5°.
                    _amCommonInfo._sEndAngle -= 5;

                    int charIndexButton;
                    // charIndex is forced to 100 before the bands are drawn, so every band that is
                    // drawn is full or filled up to that 100; charIndexButton keeps that value for
                    // the later bands.
                    charIndex = 99;
                    charIndexButton = ++charIndex;
                    // The high band is capped at its own share; a share of 30 limits charIndex to
                    // 30.
                    if (charIndex >= iHighPersentage)
                        charIndex = iHighPersentage;

                    // End angle unwrapped past the start: start 135 with end 40 gives 400.
                    double k = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                    qq = ListOfMeters[2].MeterRectangle.Width / 1.8;
                    p2 = qq;
                    CharWidth = 0;
                    int i1 = Convert.ToInt32(p2 / 50);
                    int Width = 12;
                    int sizedivide;
                    // Half of a twenty-fourth of the width: 240 gives 10, then 5. The band
                    // rectangle is ListOfMeters[2]'s rectangle grown by 12 on every side plus
                    // sizedivide across, and raised by another 2·sizedivide; (100,100,240,240)
                    // gives (86,78,269,264).
                    sizedivide = ListOfMeters[2].MeterRectangle.Width / PatchRange;
                    sizedivide /= 2;
                    RectangleF MeterPatchRectangle = new RectangleF(ListOfMeters[2].MeterRectangle.X - Width - sizedivide / 2, ListOfMeters[2].MeterRectangle.Y - Width - sizedivide * 2,
                        ListOfMeters[2].MeterRectangle.Width + Width * 2 + sizedivide, (float)ListOfMeters[2].MeterRectangle.Height + Width * 2);
                    tx1 = (int)MeterPatchRectangle.X;
                    ty1 = (int)MeterPatchRectangle.Y;
                    tx2 = (int)MeterPatchRectangle.Right;
                    ty2 = (int)MeterPatchRectangle.Bottom;
                    int offsetLocationX = 0, offsetLocationY = 0;
                    if (pG.ClipBounds.Y >= 0 || pG.ClipBounds.X >= 0)
                    {
                        offsetLocationX = Convert.ToInt32(-(pG.ClipBounds.X * pG.PageScale));
                        offsetLocationY = Convert.ToInt32(-(pG.ClipBounds.Y * pG.PageScale));
                    }
                    // When ListOfMeters[2] starts below its rectangle top minus three pen widths
                    // and a twentieth of its width, the difference is added to PatchRange, which
                    // thins every pen. Y 100 and width 240 give a threshold of 58, so a start of
                    // 70 raises PatchRange to 36. sizedivide keeps the earlier value.
                    if (ListOfMeters[2].RelativeStartY > ((ListOfMeters[2].MeterRectangle.Y) -
                                ((ListOfMeters[2].MeterRectangle.Width) / PatchRange) * 3 - ((ListOfMeters[2].MeterRectangle.Width) / 20)))
                        PatchRange += (ListOfMeters[2].RelativeStartY) - (((ListOfMeters[2].MeterRectangle.Y) -
                                ((ListOfMeters[2].MeterRectangle.Width) / PatchRange) * 3 - ((ListOfMeters[2].MeterRectangle.Width) / 20)));
                    int ListOfMetersCenterX = ListOfMeters[0].MeterOuterRectangle.X + ListOfMeters[0].MeterOuterRectangle.Width / 2;
                    int ListOfMetersCenterY = ListOfMeters[0].MeterOuterRectangle.Y + ListOfMeters[0].MeterOuterRectangle.Height / 2;
                    int ListOfMeters4CenterX = ListOfMeters[1].MeterOuterRectangle.X + ListOfMeters[1].MeterOuterRectangle.Width / 2;
                    int ListOfMeters4CenterY = ListOfMeters[1].MeterOuterRectangle.Y + ListOfMeters[1].MeterOuterRectangle.Height / 2;
                    int ListOfMeters0Radius = ListOfMeters[0].MeterOuterRectangle.Width / 2 + 3;
                    int ListOfMeters4Radius = ListOfMeters[1].MeterOuterRectangle.Width / 2 + 3;
                    if (tx2 > tx1 && ty2 > ty1)
                    {
                        Color Style5Color = Color.FromArgb((int)_TrueColorPatch[0]);
                        // symbolCount and charIndex are fields, so the band share and the progress
                        // index set here are still visible after the method returns.
                        symbolCount = iHighPersentage;
                        double delta = 0.0, y1 = 1;
                        double StartAngle = _amCommonInfo._sStartAngle;
                        // Degrees per percentage point of this band: a span of 265 with a share of
                        // 30 gives about 8.83.
                        y1 = (k - _amCommonInfo._sStartAngle) / symbolCount - delta;
                        StartAngle = _amCommonInfo._sStartAngle;
                        // The arc covers charIndex + 1 steps. With charIndex 30 from 135 it
                        // reaches about 408.8, and the ±10 below widens that to 125 with a sweep
                        // of about 293.8.
                        double AdjustStartAngle = StartAngle + charIndex * (delta + y1) + y1;
                        List<Point> ptRingPoint = new List<Point>();
                        int RingWidthFactor = 0;
                        Pen MeterPatchDashLine = new Pen(Style5Color, ListOfMeters[2].MeterRectangle.Width / PatchRange);
                        // This loop runs at most once, and only while the mouse-up flag is clear.
                        for (int i2 = 1; i2 < 2 && !_amMouseUpFlag; i2++)
                        {
                            if (!_amMouseUpFlag)
                            {
                                StartAngle -= 10;
                                AdjustStartAngle += 10;
                                pG.DrawArc(MeterPatchDashLine, MeterPatchRectangle, (float)StartAngle, (float)(AdjustStartAngle - StartAngle));
                            }
                        }
                    }
                    // The medium band is drawn only when the progress passes the high share. Past
                    // high + medium it is drawn full; otherwise it covers progress - high.
                    charIndex = charIndexButton;
                    if (charIndex > iHighPersentage)
                    {
                        int skipfirst = 0;
                        if (charIndex > iHighPersentage + iMediumPersentage)
                        {
                            skipfirst = 1;
                            charIndex = iMediumPersentage;
                        }
                        else
                        {
                            charIndex -= iHighPersentage;
                        }
                        p2 = 0.0;
                        p3 = 0.0;
                        CharWidth = 0;
                        // This band is offset 2° back from the configured angles.
                        _amCommonInfo._sStartAngle = Convert.ToInt16(TempStartAngle - 2);
                        _amCommonInfo._sEndAngle = Convert.ToInt16(TempEndAngle - 2);
                        k = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                        // Each band moves outward by one pen width plus 1; 240 / 36 = 6 gives a
                        // Width of 19.
                        Width += (ListOfMeters[2].MeterRectangle.Width / PatchRange) + 1;
                        MeterPatchRectangle = new RectangleF(ListOfMeters[2].MeterRectangle.X - Width - sizedivide / 2, ListOfMeters[2].MeterRectangle.Y - Width - sizedivide * 2,
                            ListOfMeters[2].MeterRectangle.Width + Width * 2 + sizedivide, (float)ListOfMeters[2].MeterRectangle.Height + Width * 2);
                        qq = MeterPatchRectangle.Width / 1.8;
                        p2 = qq;
                        CharWidth = 0;
                        i1 = Convert.ToInt32(p2 / 50);
                        tx1 = (int)MeterPatchRectangle.X;
                        ty1 = (int)MeterPatchRectangle.Y;
                        tx2 = (int)MeterPatchRectangle.Right;
                        ty2 = (int)MeterPatchRectangle.Bottom;
                        if (tx2 > tx1 && ty2 > ty1)
                        {
                            // Medium band colour; the high band uses patch 0 and the low band
                            // patch 2.
                            Color Style5Color = Color.FromArgb((int)_TrueColorPatch[1]);
                            symbolCount = iMediumPersentage;
                            double delta = 0.0, y1 = 1;
                            double StartAngle = _amCommonInfo._sStartAngle;
                            y1 = (k - _amCommonInfo._sStartAngle) / symbolCount - delta;
                            StartAngle = _amCommonInfo._sStartAngle;
                            double AdjustStartAngle = StartAngle + charIndex * (delta + y1) + y1;
                            List<Point> ptRingPoint = new List<Point>();
                            int RingWidthFactor = 0;
                            Pen MeterPatchDashLine = new Pen(Style5Color, ListOfMeters[2].MeterRectangle.Width / PatchRange);
                            for (int i2 = 1; i2 < 2 && !_amMouseUpFlag; i2++)
                            {
                                if (!_amMouseUpFlag)
                                {
                                    StartAngle -= 10;
                                    AdjustStartAngle += 10;
                                    pG.DrawArc(MeterPatchDashLine, MeterPatchRectangle, (float)StartAngle, (float)(AdjustStartAngle - StartAngle));
                                }
                            }
                        }
                    }


                    // The low band appears only when the progress passes high + medium. It starts
                    // 5° early, ends at the configured end and gets the remainder of the progress.
                    charIndex = charIndexButton;
                    _amCommonInfo._sStartAngle = Convert.ToInt16(TempStartAngle - 5);
                    _amCommonInfo._sEndAngle = TempEndAngle;
                    if (charIndex > iMediumPersentage + iHighPersentage)
                    {
                        charIndex -= iHighPersentage + iMediumPersentage;
                        p2 = 0;
                        p3 = 0;
                        CharWidth = 0;
                        k = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                        Width += (ListOfMeters[2].MeterRectangle.Width / PatchRange) + 1;
                        MeterPatchRectangle = new RectangleF(ListOfMeters[2].MeterRectangle.X - Width - sizedivide / 2, ListOfMeters[2].MeterRectangle.Y - Width - sizedivide * 2,
                            ListOfMeters[2].MeterRectangle.Width + Width * 2 + sizedivide, (float)ListOfMeters[2].MeterRectangle.Height + Width * 2);
                        qq = MeterPatchRectangle.Width / 1.8;
                        p2 = qq;
                        CharWidth = 0;
                        i1 = Convert.ToInt32(p2 / 50);
                        tx1 = (int)MeterPatchRectangle.X;
                        ty1 = (int)MeterPatchRectangle.Y;
                        tx2 = (int)MeterPatchRectangle.Right;
                        ty2 = (int)MeterPatchRectangle.Bottom;
                        if (tx2 > tx1 && ty2 > ty1)
                        {
                            Color Style5Color = Color.FromArgb((int)_TrueColorPatch[2]);
                            symbolCount = iLowPersentage;
                            double delta = 0.0, y1 = 1;
                            double StartAngle = _amCommonInfo._sStartAngle;
                            y1 = (k - _amCommonInfo._sStartAngle) / symbolCount - delta;
                            StartAngle = _amCommonInfo._sStartAngle;
                            double AdjustStartAngle = StartAngle + charIndex * (delta + y1) + y1;
                            List<Point> ptRingPoint = new List<Point>();
                            int RingWidthFactor = 0;
                            Pen MeterPatchDashLine = new Pen(Style5Color, ListOfMeters[2].MeterRectangle.Width / PatchRange);
                            for (int i2 = 1; i2 < 2 && !_amMouseUpFlag; i2++)
                            {
                                if (!_amMouseUpFlag)
                                {
                                    StartAngle -= 10;
                                    AdjustStartAngle += 10;
                                    pG.DrawArc(MeterPatchDashLine, MeterPatchRectangle, (float)StartAngle, (float)(AdjustStartAngle - StartAngle));
                                }
                            }
                        }
                        // Adds the earlier shares back so charIndex is again the overall progress.
                        charIndex += (iHighPersentage + iMediumPersentage);
                    }
                    // The total of the three shares is stored, and the configured angles are
                    // written back.
                    symbolCount = iLowPersentage + iHighPersentage + iMediumPersentage;
                    _amCommonInfo._sStartAngle = TempStartAngle;
                    _amCommonInfo._sEndAngle = TempEndAngle;
                    // Progress at or past the total wraps to 0; when the shares add up to exactly
                    // 100, the 100 forced earlier resets here.
                    if (charIndex >= iLowPersentage + iHighPersentage + iMediumPersentage)
                        charIndex = 0;
                    _amMouseUpFlag = false;
                }
                else
                {


                    // Segmented ring for the remaining styles. The end is unwrapped past the start
                    // as in style 5: start 135 with end 45 gives 405.
                    double k = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                    // qq still holds half the outer width from the tick loops. Subtracting a sixth
                    // of the span shrinks it: 105 with a span of 270 gives 60.
                    qq = qq - (k - _amCommonInfo._sStartAngle) / 6;
                    p2 = qq;
                    p3 = 0;
                    CharWidth = 0;
                    // 60 / 50 rounds to 1, so the inner rectangle grows by 1 px on each side
                    // before the ring is drawn on it.
                    int i1 = Convert.ToInt32(p2 / 50);
                    MeterSpeedoRectangle12 = new Rectangle(Convert.ToInt32(MeterSpeedoRectangle12.X - i1), Convert.ToInt32(MeterSpeedoRectangle12.Y - i1),
                        Convert.ToInt32(MeterSpeedoRectangle12.Width + i1 * 2), Convert.ToInt32(MeterSpeedoRectangle12.Height + i1 * 2));
                    tx1 = MeterSpeedoRectangle12.X;
                    ty1 = MeterSpeedoRectangle12.Y;
                    tx2 = MeterSpeedoRectangle12.Right;
                    ty2 = MeterSpeedoRectangle12.Bottom;
                    int ListOfMetersCenterX = ListOfMeters[2].MeterOuterRectangle.X + ListOfMeters[2].MeterOuterRectangle.Width / 2;
                    int ListOfMetersCenterY = ListOfMeters[2].MeterOuterRectangle.Y + ListOfMeters[2].MeterOuterRectangle.Height / 2;
                    int ListOfMeters0Radius = ListOfMeters[2].MeterOuterRectangle.Width / 2 + 3;

                    // Drawing needs a box with positive size after the growth.
                    if (tx2 > tx1 && ty2 > ty1)
                    {
                        int offsetLocationX = 0, offsetLocationY = 0;
                        if (pG.ClipBounds.Y >= 0 || pG.ClipBounds.X >= 0)
                        {
                            offsetLocationX = Convert.ToInt32(-(pG.ClipBounds.X * pG.PageScale));
                            offsetLocationY = Convert.ToInt32(-(pG.ClipBounds.Y * pG.PageScale));
                        }
                        // The ring segments use the needle colour.
                        Color ClrGraphNeedleColor = Color.Empty;
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                            ClrGraphNeedleColor = Color.FromArgb((int)_meterNeedleTrueColor);
                        else
                            ClrGraphNeedleColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 0]
                        , CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btNeedleColor, 2]);
                        // There is one segment per major division, separated by gaps as wide as
                        // the minor division count in degrees. A span of 270, 5 majors and 4
                        // minors gives 50° segments with 4° gaps.
                        symbolCount = _amCommonInfo._btMajorDivision;
                        double delta = _amCommonInfo._btMinorDivision;
                        double y1 = _amCommonInfo._btMajorDivision;
                        double StartAngle = _amCommonInfo._sStartAngle;
                        y1 = (k - _amCommonInfo._sStartAngle) / symbolCount - delta;
                        double AdjustStartAngle = StartAngle + y1;

                        List<Point> ptRingPoint = new List<Point>();
                        int RingWidthFactor = 0;
                        // Ring pen width is the style-4 thickness. The filled pie uses the outer
                        // rectangle grown by half that thickness on each side.
                        Pen TextAndGraphRingDashLine = new Pen(ClrGraphNeedleColor, _amMeterThicknessForStyle4);
                        Rectangle R = new Rectangle(MeterSpeedoRectangle1.X - _amMeterThicknessForStyle4 / 2, MeterSpeedoRectangle1.Y -
                        _amMeterThicknessForStyle4 / 2, MeterSpeedoRectangle1.Width + _amMeterThicknessForStyle4,
                        MeterSpeedoRectangle1.Height + _amMeterThicknessForStyle4);

                        Color ClrGraphMeterFillColor = Color.White;
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                            ClrGraphMeterFillColor = Color.FromArgb((int)_meterFillTrueCol);
                        else
                            ClrGraphMeterFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btMeterColor, 0],
                             CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btMeterColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)CommonInfo._btMeterColor, 2]);

                        SolidBrush clrMeterFillbrush = new SolidBrush(ClrGraphMeterFillColor);
                        // Fills the dial from the start across the unwrapped span with the meter
                        // fill colour.
                        pG.FillPie(clrMeterFillbrush, R, _amCommonInfo._sStartAngle, (float)(k - _amCommonInfo._sStartAngle));

                        // Iterations: span / (segment + gap) + 1; 270 / 54 + 1 gives 6. Segments
                        // run 135–185, 189–239, and so on to 351–401. The sixth pass starts at
                        // 405, is clamped to 405, and draws a zero sweep.
                        for (int i2 = 0; i2 < (k - _amCommonInfo._sStartAngle) / (y1 + delta) + 1; i2++)
                        {
                            if (!_amMouseUpFlag)
                            {
                                pG.DrawArc(TextAndGraphRingDashLine, MeterSpeedoRectangle12, (float)StartAngle, (float)(AdjustStartAngle - StartAngle));
                            }
                            // The next segment begins one gap after the previous end.
                            StartAngle = AdjustStartAngle + delta;
                            AdjustStartAngle = StartAngle + y1;
                            // Clamps the last segment to the unwrapped end angle, so no segment
                            // passes the dial end.
                            if (AdjustStartAngle > k)
                                AdjustStartAngle = _amCommonInfo._sEndAngle < _amCommonInfo._sStartAngle ? _amCommonInfo._sEndAngle + 360 : _amCommonInfo._sEndAngle;
                            p2 = qq;
                        }

                        // 2 px arcs in the palette colour at index _SPMeterArcColor.
                        Color TextandGraphAdaptiveArcColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_SPMeterArcColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_SPMeterArcColor, 1],
                        CommonConstants.ProductDataInfo.ColorArray[(int)_SPMeterArcColor, 2]);

                        Pen MeterNewTextAndGraphArcDashLine = new Pen(TextandGraphAdaptiveArcColor, 2);
                        // Distance of the outer arc from the ring: half the thickness plus 5, or a
                        // flat 30 for spans under 180°.
                        int StartX1 = _amMeterThicknessForStyle4 / 2 + 5;
                        if (k - ((float)_amCommonInfo._sStartAngle) < 180)
                            StartX1 = 30; /*applicable for speedo and other below 180 degree*/

                        // Outer arc around the ring; its rectangle becomes MeterOuterRectangle.
                        Rectangle MeterNewTextAndGraphArcRectangle1 = new Rectangle(MeterSpeedoRectangle12.X - StartX1, MeterSpeedoRectangle12.Y - StartX1, MeterSpeedoRectangle12.Width + StartX1 * 2,
                       MeterSpeedoRectangle12.Height + StartX1 * 2);
                        pG.DrawArc(MeterNewTextAndGraphArcDashLine, MeterNewTextAndGraphArcRectangle1, _amCommonInfo._sStartAngle, (float)(k - _amCommonInfo._sStartAngle));
                        MeterOuterRectangle = new Rectangle(MeterNewTextAndGraphArcRectangle1.Left, MeterNewTextAndGraphArcRectangle1.Top,
                            MeterNewTextAndGraphArcRectangle1.Width, MeterNewTextAndGraphArcRectangle1.Height);
                        int StartX2 = 5;
                        // Inner arc drawn StartX1 + 5 inside the ring rectangle, only when that
                        // leaves a positive size.
                        Rectangle MeterNewTextAndGraphCentreRectangle2 = new Rectangle(MeterSpeedoRectangle12.X + StartX1 + StartX2,
                        MeterSpeedoRectangle12.Y + StartX1 + StartX2, MeterSpeedoRectangle12.Width - StartX1 * 2 - StartX2 * 2, MeterSpeedoRectangle12.Height - StartX1 * 2 - StartX2 * 2);
                        if (MeterNewTextAndGraphCentreRectangle2.Height > 0 && MeterNewTextAndGraphCentreRectangle2.Width > 0)
                            pG.DrawArc(MeterNewTextAndGraphArcDashLine, MeterNewTextAndGraphCentreRectangle2, _amCommonInfo._sStartAngle, (float)(k - _amCommonInfo._sStartAngle));
                        // Hub radius is half the inner-arc width, capped at 25: an inner width of
                        // 100 still gives a 50 px circle.
                        int RectangleWidth = (MeterNewTextAndGraphCentreRectangle2.Width / 2) < 25 ? (MeterNewTextAndGraphCentreRectangle2.Width / 2) : 25;

                        Rectangle MeterNewTextAndGraphCentreRectangle3 = new Rectangle(MeterSpeedoRectangle12.X + MeterSpeedoRectangle12.Width / 2 - RectangleWidth,
                        MeterSpeedoRectangle12.Y + MeterSpeedoRectangle12.Height / 2 - RectangleWidth, RectangleWidth * 2, RectangleWidth * 2);

                        if (MeterSpeedoRectangle12.Width > 0 && MeterSpeedoRectangle12.Height > 0)
                        {
                            // Centre text is centred both ways in the ring rectangle without
                            // wrapping.
                            StringFormat pmf = new StringFormat(StringFormatFlags.NoWrap);
                            pmf.Alignment = StringAlignment.Center;
                            pmf.LineAlignment = StringAlignment.Center;

                            pG.DrawEllipse(MeterNewTextAndGraphArcDashLine, MeterNewTextAndGraphCentreRectangle3);

                            // meterNumberString is drawn in 9 pt Arial with the palette colour
                            // read at the start of the method, only when _meterTextCheck is 1.
                            if (_meterTextCheck == 1)
                                pG.DrawString(meterNumberString, new Font("Arial", 9, FontStyle.Regular),
                                new SolidBrush(CenterMeterRangColor), MeterSpeedoRectangle12, pmf);

                        }

                        // The mouse-up flag is cleared whether or not the ring was drawn.
                        _amMouseUpFlag = false;
                    }
                    _amMouseUpFlag = false;
                }
            }
        }
    }
    #endregion


}
