/*
 * Draws a meter onto a GDI+ surface, either as plain digital text or as an analog dial. For the
 * analog dial, Draw first copies settings into scale properties and puts the shape corners in
 * order. Then, only while drawGaugeBackground is set, it renders the background, tick rings,
 * numbers, labels and needle into the cached gaugeBitmap, which every call copies to the target.
 * The fields tx1, ty1, tx2, ty2 and the shape size are shared with getShapeQuadrant, and
 * FindFontBounds must fill fontBoundY1 and fontBoundY2 before any number is placed. DrawBitmap
 * sets the shape corners from a rectangle and hands drawing to a Picture or an AdvancedPicture,
 * chosen by product flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ClassList
{
    public partial class AdvancedAnalogMeter : Rectangular
    {
        /// <summary>
        /// Works in two try blocks that each swallow exceptions, so a failure while setting up
        /// still lets the bitmap stage run with the fields as they were left. The second stage only
        /// rebuilds gaugeBitmap when drawGaugeBackground is set; otherwise it copies out the bitmap
        /// from an earlier call.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pG)
        {
            #region Local_Declarations
            short shStartAngle, shEndAngle;
            // Scratch value used only to swap a pair of corner coordinates.
            int tempCoordinatesValue;
            #endregion
            #region Initialization_independent of AutoSize
            try
            {
                // Style 1 returns straight after drawing text, so no scale, bitmap or needle is
                // produced for it.
                if (_amCommonInfo._btStyle == 1)
                {
                    DrawDigitalMeter(pG);
                    return;
                }
                // A fresh label collection is built on every call, before DrawGaugeLabels iterates
                // it.
                _GaugeLabels = new AGaugeLabelCollection(this);
                shStartAngle = 0;
                shEndAngle = 0;
                // The two zero assignments above are overwritten here, and only the start angle is
                // used.
                shStartAngle = _amCommonInfo._sStartAngle;

                BgColor = Color.FromArgb((int)_meterBgTrueCol);
                BaseArcStart = Convert.ToInt16(shStartAngle);
                // The sweep wraps past 360: start 135 and end 45 give 45 + 360 - 135 = 270. Equal
                // start and end fall into the else branch and give a full 360 sweep.
                if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                    BaseArcSweep = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
                else
                    BaseArcSweep = (_amCommonInfo._sEndAngle + 360) - _amCommonInfo._sStartAngle;
                // mfont is the font used for every measurement and scale number below, and for
                // FindFontBounds.
                Font tfont = new Font(MappedFont.FontFamily, (float)(MappedFont.Size), MappedFont.Style);
                mfont = tfont;
                AutoSize = true;
                ScaleLinesInterColor = Color.FromArgb((int)MinorDivisionColour);

                // Pen widths are in the 340-unit reference space and get multiplied by
                // GaugeScreenScale when the pens are built.
                ScaleLinesInterWidth = 4;
                //Major Lines
                ScaleLinesMajorColor = Color.FromArgb((int)MajorDivisionColour);
                ScaleLinesMajorWidth = 6;
                //Minor Lines
                ScaleLinesMinorColor = Color.FromArgb((int)MinorDivisionColour);
                ScaleLinesMinorWidth = 4;
                // Number of minor ticks drawn between two neighbouring major ticks.
                ScaleLinesMinorTicks = _amCommonInfo._btMinorDivision;
                //Numbers
                ScaleNumbersColor = DisplayRangeTrueColor;
                CheckForMinObjectSize();

                // Puts the corners in order so tx1 <= tx2 and ty1 <= ty2. For example, TL (200,50)
                // and BR (100,150) give tx1 100, tx2 200, ty1 50, ty2 150.
                tx1 = _shapeTL.X; ty1 = _shapeTL.Y; tx2 = _shapeBR.X; ty2 = _shapeBR.Y;
                if (tx1 > tx2)
                {
                    tempCoordinatesValue = tx1;
                    tx1 = tx2; tx2 = tempCoordinatesValue;
                }
                if (ty1 > ty2)
                {
                    tempCoordinatesValue = ty1;
                    ty1 = ty2; ty2 = tempCoordinatesValue;
                }
                // After the swap, both this form and the Math.Abs form below give the same
                // non-negative size.
                _shapeHeight = ty2 - ty1; _shapeWidth = tx2 - tx1;
                _shapeWidth = Math.Abs(_shapeBR.X - _shapeTL.X);
                _shapeHeight = Math.Abs(_shapeBR.Y - _shapeTL.Y);
                // The needle position comes from the simulation value.
                Value = (float)(_amSimulationValue);

            }
            catch (Exception ex) { ex.ToString(); }
            #endregion


            try
            {
                // The dial is laid out in a fixed 340 by 340 reference space centred at (170,170).
                // Every radius from that space is multiplied by GaugeScreenScale to fit the shape.
                Center = new Point(170, 170);
                float GaugeScreenScale = 1f;
                Point pScreenCenter = Center;

                // The bitmap is drawn at (0,0) of the target, and the gauge is drawn inside it at
                // absolute shape coordinates, so its size must reach the right and bottom edges.
                // For example, tx1 100 and width 200 give a bitmap 300 wide.
                int width = _shapeWidth + tx1;
                int height = _shapeHeight + ty1;
                Rectangle pRect = new Rectangle(tx1, ty1, width, height);
                if (drawGaugeBackground)
                {
                    // The flag is cleared before the rebuild, so later calls reuse the bitmap even
                    // if this rebuild throws partway.
                    drawGaugeBackground = false;
                    // Must run before the number loops, which centre each label on fontBoundY1 and
                    // fontBoundY2.
                    FindFontBounds();

                    if (gaugeBitmap != null) { gaugeBitmap.Dispose(); gaugeBitmap = null; }
                    // Uses the resolution of the target Graphics.
                    gaugeBitmap = new Bitmap(pRect.Width, pRect.Height, pG);
                   
                    using (Graphics g = Graphics.FromImage(gaugeBitmap))
                    {
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                            using (SolidBrush backgrndbrush = new SolidBrush(BgColor))
                            {
                                
                                // With the background picture option set, the image file is
                                // stretched over the shape if it exists, and no colour fill is
                                // made. The analog tick loop further down is also skipped in this
                                // mode.
                                if (_amCommonInfo._btMeterBgCheck == 1)
                                {
                                    if (System.IO.File.Exists(_bwAdPict.ImageName))
                                    {
                                        try
                                        {
                                            using (Image img = Image.FromFile(_bwAdPict.ImageName))
                                            {
                                                Rectangle imgCoord = new Rectangle(tx1, ty1, _shapeWidth, _shapeHeight);
                                                using (Bitmap b = new Bitmap(img, imgCoord.Width, imgCoord.Height))
                                                    g.DrawImage(img, tx1, ty1, imgCoord.Width, imgCoord.Height);
                                            }
                                        }
                                        catch (Exception ex)
                                        { ex.ToString(); }
                                    }
                                }
                                else
                                {
                                    // With Transparency set, nothing is filled, so the bitmap
                                    // pixels stay as they were created.
                                    if (!Transparency)
                                    {
                                        // A solid fill covers pRect, which reaches past the shape
                                        // to the bitmap edge. The gradient fill covers only the
                                        // shape area.
                                        if (ShapeGradient == 0)
                                            g.FillRectangle(backgrndbrush, pRect);
                                        else
                                        {
                                            Rectangle lRect = new Rectangle(tx1, ty1, _shapeWidth, _shapeHeight);
                                            // An angle of 270 runs the blend vertically between
                                            // BgColor and the gradient fill color.
                                            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(lRect, BgColor, _shapeGradientFillTrueColor, 270 /*FlowDirection*/, true);
                                            g.FillRectangle(linearGradientBrush, lRect);
                                            //Fetch Border
                                            if (System.Convert.ToBoolean(_amCommonInfo._btMeterBorder) == true)
                                                g.DrawRectangle(Pens.Black, tx1 - 1, ty1 - 1, _shapeWidth, _shapeHeight);
                                        }
                                    }
                                }
                                // The black border sits one pixel up and left of the shape origin,
                                // and it is drawn for every background mode.
                                if (System.Convert.ToBoolean(_amCommonInfo._btMeterBorder) == true)
                                    g.DrawRectangle(Pens.Black, tx1 - 1, ty1 - 1, _shapeWidth, _shapeHeight);
                            }
                            // yy is not used again in this method.
                            int yy = 0;_amVerticalGap = 0;
                            int font_height=0, font_width =0;
                            // Same wrap rule as BaseArcSweep above: the sweep from start to end,
                            // with 360 when the two are equal.
                            if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                                _amTotalAngle = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
                            else
                                _amTotalAngle = (_amCommonInfo._sEndAngle + 360) - _amCommonInfo._sStartAngle;
                            // Gives the angles opposite the start and end. For example, start 135
                            // gives 315 and end 45 gives 225. The end check uses > rather than >=,
                            // so an end angle of 180 gives 360, while a start angle of 180 gives
                            // 0.
                            int check_frm_angle = (_amCommonInfo._sStartAngle + 180 >= 360 ? (_amCommonInfo._sStartAngle - 180) : (_amCommonInfo._sStartAngle + 180));
                            int check_to_angle = (_amCommonInfo._sEndAngle + 180 > 360 ? (_amCommonInfo._sEndAngle - 180) : (_amCommonInfo._sEndAngle + 180));
                            // Takes the longer of the min and max display-range texts and adds a
                            // trailing "0" as padding. Its measured box sets the margins kept free
                            // for scale numbers.
                            int maxvalue_length = _amCommonInfo._sMaxDispRange.ToString().Length;
                            int minvalue_length = _amCommonInfo._sMinDispRange.ToString().Length;
                            string str = maxvalue_length > minvalue_length ? _amCommonInfo._sMaxDispRange.ToString() : _amCommonInfo._sMinDispRange.ToString();
                            str += Convert.ToString(0);
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                            SizeF rangeTextSize = g.MeasureString(str, mfont, -1, StringFormat.GenericTypographic);
                            font_height = (int)Math.Round(rangeTextSize.Height);
                            font_width = (int)Math.Round(rangeTextSize.Width);
                            // Pulls the left and right edges in by a part of the label width. For
                            // example, start 135 and end 45 give a total of 270, check_frm 315 and
                            // check_to 225. That reaches the inner else branch, so a 40-pixel
                            // label moves each edge in by 10.
                            if (_amTotalAngle > 90 && check_frm_angle > 180 && check_to_angle < 360)
                            {
                                if (check_frm_angle >= 270 && check_to_angle <= 90)
                                {
                                    tx1 = tx1 + (font_width / 2);
                                    tx2 = tx2 - (font_width / 2);
                                }
                                else
                                {
                                    tx1 = tx1 + (font_width / 4);
                                    tx2 = tx2 - (font_width / 4);
                                } }
                            else
                            {
                                tx1 = tx1 + (font_width / 2);
                                tx2 = tx2 - (font_width / 2);
                            }
                            // Top and bottom each lose one and a half label heights. For example,
                            // a height of 14 moves each edge in by 21.
                            ty1 = ty1 + font_height + font_height / 2;
                            ty2 = ty2 - font_height - font_height / 2;
                            // getShapeQuadrant reads the shrunk tx and ty fields, so they must be
                            // updated first. They are rebuilt from _shapeTL and _shapeBR at the
                            // start of the next Draw.
                            _shapeHeight = ty2 - ty1;
                            _shapeWidth = tx2 - tx1;
                            Rectangle rect = getShapeQuadrant();
                            // Grows the dial circle by half the base arc width on every side. A
                            // width of 10 adds 5 on each side.
                            Rectangle limitrect = new Rectangle(rect.X - m_BaseArcWidth / 2, rect.Y - m_BaseArcWidth / 2, rect.Width + m_BaseArcWidth, rect.Height + m_BaseArcWidth);
                            
                            // This second measurement uses the start and end values rather than
                            // the display range, and it sets the label size for the edge
                            // adjustments below.
                            int maxvalue_length1 = _amCommonInfo._sEndValue.ToString().Length;
                            int minvalue_length1 = _amCommonInfo._sStartValue.ToString().Length;
                            str = maxvalue_length1 > minvalue_length1 ? _amCommonInfo._sEndValue.ToString() : _amCommonInfo._sStartValue.ToString();
                            str += Convert.ToString(0);
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                            rangeTextSize = g.MeasureString(str, mfont, -1, StringFormat.GenericTypographic);
                            font_height = (int)Math.Round(rangeTextSize.Height);
                            font_width = (int)Math.Round(rangeTextSize.Width);
                            // In this case the top edge moves up by font_height and the bottom
                            // edge moves up by twice that.
                            if (_amTotalAngle <= 180 && (check_frm_angle >= 0 && check_frm_angle <= 180 && check_to_angle <= 180))
                            {
                                if (check_frm_angle >= 0 && check_to_angle <= 180)
                                {
                                    limitrect.Height -= font_height;
                                    limitrect.Y -= font_height;
                                }
                                // X and Width both drop by a quarter label width, so the left edge
                                // moves left by w/4 and the right edge moves left by w/2.
                                if (_amTotalAngle <= 90 && check_frm_angle >= 0 && check_to_angle <= 90)
                                {
                                    limitrect.Width -= font_width / 4;
                                    limitrect.X -= font_width / 4;
                                }
                            }
                            else if (_amTotalAngle <= 180 && (check_frm_angle >= 180 && check_frm_angle <= 360 && check_to_angle <= 360))
                            {
                                // In this case the top edge moves down by font_height and the
                                // bottom edge stays put.
                                if (_amTotalAngle <= 90 || check_frm_angle <= 180 || check_to_angle >= 360)
                                {
                                    limitrect.Height -= font_height;
                                    limitrect.Y += font_height;
                                }
                                // The left edge moves right by a full label width and the right
                                // edge stays put.
                                if (_amTotalAngle <= 90 && check_frm_angle >= 180 && check_to_angle <= 270)
                                {
                                    limitrect.Width -= font_width;
                                    limitrect.X += font_width;
                                }
                            }
                            
                            pScreenCenter = new Point((int)(limitrect.Left + limitrect.Width / 2.0f), limitrect.Top + limitrect.Height / 2);
                            
                            // Maps the 340-unit reference onto limitrect on each axis. The uniform
                            // scale is the smaller factor, so the circle fits, but the centre uses
                            // each axis's own factor, which lands on the middle of limitrect. For
                            // example, limitrect (20,30,170,255) gives factors 0.5 and 0.75, scale
                            // 0.5 and centre (105,157).
                            double scaleRefX = (1.0 / (2 * Center.X)) * limitrect.Width ;
                            double scaleRefY = (1.0 / (2 * Center.Y)) * limitrect.Height ;
                            GaugeScreenScale = (float)Math.Min(scaleRefX, scaleRefY);
                            pScreenCenter = new Point((int)(Center.X * scaleRefX) + limitrect.X, (int)(Center.Y * scaleRefY) + limitrect.Y);

                            int iRadius = 0;

                            // Keeps every drawing step inside the target rectangle. Later steps
                            // narrow this clip to rings and then set it back.
                            g.SetClip(pRect);
                            // The pen colour is Color.Transparent, so this arc stroke leaves no
                            // visible mark.
                            if (m_BaseArcRadius > 0)
                            {
                                iRadius = (int)((m_BaseArcRadius) * GaugeScreenScale);
                                using (Pen pen = new Pen(Color.Transparent, (int)(m_BaseArcWidth * GaugeScreenScale)))
                                {
                                    RectangleF rect1 = new Rectangle(pScreenCenter.X - iRadius, pScreenCenter.Y - iRadius, 2 * iRadius, 2 * iRadius);
                                    g.DrawArc(pen, rect1, m_BaseArcStart, m_BaseArcSweep);
                                }
                            }
                            MaxValue = _amCommonInfo._sMaxDispRange;
                            MinValue = _amCommonInfo._sMinDispRange;
                            // Value step between major ticks: 0..100 with 5 divisions gives 20.
                            // This is a float division, so a division count of zero gives infinity
                            // rather than an exception.
                            ScaleLinesMajorStepValue = ((float)MaxValue - (float)MinValue) / (_amCommonInfo._btMajorDivision);
                            string numstr = "";
                            SizeF strSize;
                            float rotation = 0;
                            int loop = 0;
                            StringFormat drawFormat1 = StringFormat.GenericTypographic;
                            drawFormat1.Alignment = StringAlignment.Near;
                            //ScaleLinesMajor
                            if (_amCommonInfo._btMeterBgCheck == 0)
                            {
                                // Tick lines and their numbers are drawn here only when no
                                // background picture is used.
                                using (Pen pen = new Pen(m_ScaleLinesMajorColor, (int)(m_ScaleLinesMajorWidth * GaugeScreenScale)))
                                {
                                    using (System.Drawing.SolidBrush brush = new SolidBrush(m_ScaleNumbersColor))
                                    {
                                        // Stops only when both the value and the tick count have
                                        // passed their ends. The count term keeps the last tick
                                        // even when float rounding pushes rotation just past the
                                        // range. For example, 0..100 with step 20 runs for loop 0
                                        // to 5.
                                        while (rotation <= m_MaxValue - m_MinValue || loop <= _amCommonInfo._btMajorDivision)
                                        {
                                            // The last label prints MaxValue itself, so
                                            // accumulated float error never shows in its text.
                                            if (loop == _amCommonInfo._btMajorDivision)
                                                numstr = m_MaxValue.ToString(m_ScaleNumbersFormat);
                                            else
                                                numstr = (m_MinValue + rotation).ToString(m_ScaleNumbersFormat);

                                            // Clears the rotation and translation left by the
                                            // previous label.
                                            g.ResetTransform();
                                            strSize = g.MeasureString(numstr, mfont, -1, StringFormat.GenericTypographic);

                                            //First Outer Radius Limit
                                            path.Reset();
                                            // The outer and inner circles form a ring, and each is
                                            // reversed so the two wind in opposite directions.
                                            // Clipping to the ring means the line cast from the
                                            // centre shows only between the inner and outer
                                            // radius.
                                            int radiusMajorOuter = (int)((m_ScaleLinesMajorOuterRadius) * GaugeScreenScale);
                                            path.AddEllipse(new Rectangle(pScreenCenter.X - radiusMajorOuter, pScreenCenter.Y - radiusMajorOuter, 2 * radiusMajorOuter, 2 * radiusMajorOuter));
                                            path.Reverse();
                                            //First Inner Radius Limit
                                            int radiusMajorInner = (int)((m_ScaleLinesMajorInnerRadius) * GaugeScreenScale);
                                            path.AddEllipse(new Rectangle(pScreenCenter.X - radiusMajorInner, pScreenCenter.Y - radiusMajorInner, 2 * radiusMajorInner, 2 * radiusMajorInner));
                                            path.Reverse();
                                            g.SetClip(path);
                                            // The tick angle is the start angle plus the sweep
                                            // share for rotation. For example, start 135, sweep
                                            // 270, range 100 and rotation 20 give 135 + 54 = 189
                                            // degrees. On screen y grows downward, so angles run
                                            // clockwise.
                                            g.DrawLine(pen,
                                                  (float)(pScreenCenter.X),
                                                  (float)(pScreenCenter.Y),
                                                  (float)(pScreenCenter.X + 2 * radiusMajorOuter * Math.Cos((m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue)) * Math.PI / 180)),
                                                  (float)(pScreenCenter.Y + 2 * radiusMajorOuter * Math.Sin((m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue)) * Math.PI / 180))
                                                  );

                                            //Scale Minor Line limits
                                            path.Reset();
                                            // The minor ring clip is set before the check below,
                                            // so it is in force for the minor tick loop.
                                            int radiusMinorOuter = (int)((m_ScaleLinesMinorOuterRadius) * GaugeScreenScale);
                                            path.AddEllipse(new Rectangle(pScreenCenter.X - radiusMinorOuter, pScreenCenter.Y - radiusMinorOuter, 2 * radiusMinorOuter, 2 * radiusMinorOuter));
                                            path.Reverse();
                                            int radiusMinorInner = (int)((m_ScaleLinesMinorInnerRadius) * GaugeScreenScale);
                                            path.AddEllipse(new Rectangle(pScreenCenter.X - radiusMinorInner, pScreenCenter.Y - radiusMinorInner, 2 * radiusMinorInner, 2 * radiusMinorInner));
                                            path.Reverse();
                                            g.SetClip(path);
                                            // Minor ticks are drawn only after majors that have a
                                            // following major, so none go past the last one.
                                            if (rotation < m_MaxValue - m_MinValue && loop < _amCommonInfo._btMajorDivision)
                                            {
                                                using (Pen pen1 = new Pen(m_ScaleLinesInterColor, (int)(m_ScaleLinesInterWidth * GaugeScreenScale)))
                                                {
                                                    using (Pen pen2 = new Pen(m_ScaleLinesMinorColor, (int)(m_ScaleLinesMinorWidth * GaugeScreenScale)))
                                                    {
                                                        // The minor angle step is sweep / (major count *
                                                        // (ticks + 1)). For example, sweep 270, 5 majors and
                                                        // 4 ticks give 10.8 degrees, so ticks sit at +10.8
                                                        // to +43.2 and the next major at +54.
                                                        for (int i = 1; i <= m_ScaleLinesMinorTicks; i++)
                                                        {
                                                            // With an odd tick count, the middle tick (i =
                                                            // ticks/2 + 1, so 2 of 3) is drawn as an
                                                            // intermediate tick in its own ring and colour.
                                                            // After it, the clip goes back to the minor ring for
                                                            // the ticks that remain.
                                                            if (m_ScaleLinesMinorTicks % 2 == 1 && (m_ScaleLinesMinorTicks / 2) + 1 == i)
                                                            {
                                                                path.Reset();
                                                                int radiusInterOuter = (int)((m_ScaleLinesInterOuterRadius) * GaugeScreenScale);
                                                                path.AddEllipse(new Rectangle(pScreenCenter.X - radiusInterOuter, pScreenCenter.Y - radiusInterOuter, 2 * radiusInterOuter, 2 * radiusInterOuter));
                                                                path.Reverse();
                                                                int radiusInterInner = (int)((m_ScaleLinesInterInnerRadius) * GaugeScreenScale);
                                                                path.AddEllipse(new Rectangle(pScreenCenter.X - radiusInterInner, pScreenCenter.Y - radiusInterInner, 2 * radiusInterInner, 2 * radiusInterInner));
                                                                path.Reverse();
                                                                g.SetClip(path);
                                                                g.DrawLine(pen1,
                                                                      (float)(pScreenCenter.X),
                                                                      (float)(pScreenCenter.Y),
                                                                      (float)(pScreenCenter.X + 2 * radiusInterOuter * Math.Cos((m_BaseArcStart + rotation * m_BaseArcSweep / (m_MaxValue - m_MinValue) + i * m_BaseArcSweep / (((m_MaxValue - m_MinValue) / m_ScaleLinesMajorStepValue) * (m_ScaleLinesMinorTicks + 1))) * Math.PI / 180)),
                                                                     (float)(pScreenCenter.Y + 2 * radiusInterOuter * Math.Sin((m_BaseArcStart + rotation * m_BaseArcSweep / (m_MaxValue - m_MinValue) + i * m_BaseArcSweep / (((m_MaxValue - m_MinValue) / m_ScaleLinesMajorStepValue) * (m_ScaleLinesMinorTicks + 1))) * Math.PI / 180))
                                                                  );
                                                                path.Reset();
                                                                path.AddEllipse(new Rectangle(pScreenCenter.X - radiusMinorOuter, pScreenCenter.Y - radiusMinorOuter, 2 * radiusMinorOuter, 2 * radiusMinorOuter));
                                                                path.Reverse();
                                                                path.AddEllipse(new Rectangle(pScreenCenter.X - radiusMinorInner, pScreenCenter.Y - radiusMinorInner, 2 * radiusMinorInner, 2 * radiusMinorInner));
                                                                path.Reverse();
                                                                g.SetClip(path);
                                                            }
                                                            else
                                                            {
                                                                g.DrawLine(pen2,
                                                                      (float)(pScreenCenter.X),
                                                                      (float)(pScreenCenter.Y),
                                                                      (float)(pScreenCenter.X + 2 * radiusMinorOuter * Math.Cos((m_BaseArcStart + rotation * m_BaseArcSweep / (m_MaxValue - m_MinValue) + i * m_BaseArcSweep / (((m_MaxValue - m_MinValue) / m_ScaleLinesMajorStepValue) * (m_ScaleLinesMinorTicks + 1))) * Math.PI / 180)),
                                                                     (float)(pScreenCenter.Y + 2 * radiusMinorOuter * Math.Sin((m_BaseArcStart + rotation * m_BaseArcSweep / (m_MaxValue - m_MinValue) + i * m_BaseArcSweep / (((m_MaxValue - m_MinValue) / m_ScaleLinesMajorStepValue) * (m_ScaleLinesMinorTicks + 1))) * Math.PI / 180))
                                                                  );
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Labels are clipped only to the target rectangle, not
                                            // to a ring.
                                            g.SetClip(pRect);
                                            // Rotating by 90 plus the tick angle sets the text
                                            // along the dial's tangent. The translation is
                                            // appended, so the text turns about its own anchor
                                            // first and is then moved onto the numbers radius.
                                            if (m_ScaleNumbersRotation != 0)
                                            {
                                                // This hint stays in force for everything drawn on
                                                // the bitmap afterwards, including labels and
                                                // needle.
                                                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                                                g.RotateTransform(90 + m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue));
                                            }
                                            int radiusNumbers = (int)((m_ScaleNumbersRadius) * GaugeScreenScale);
                                            g.TranslateTransform((float)(pScreenCenter.X + radiusNumbers * Math.Cos((m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue)) * Math.PI / 180)),
                                            (float)(pScreenCenter.Y + radiusNumbers * Math.Sin((m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue)) * Math.PI / 180)),
                                                                            MatrixOrder.Append);
                                            if (_amCommonInfo._btDispRangeCheck == 1)
                                            {
                                                // On a full 360 sweep the last label would land on
                                                // the first one, so it is skipped.
                                                if (_amTotalAngle != 360 || loop != _amCommonInfo._btMajorDivision)
                                                {
                                                    // ScaleNumbersStartScaleLine counts from 1. A value
                                                    // of 3 skips the labels for loop 0 and 1.
                                                    if (loop >= ScaleNumbersStartScaleLine - 1)
                                                    {
                                                        // Centres the label horizontally on its anchor and
                                                        // vertically on the ink rows found by
                                                        // FindFontBounds. For example, bounds 3 to 12 put
                                                        // the text at y = -8, so its ink spans -5 to 4.
                                                        PointF ptCenter1 = new PointF(-strSize.Width/2.0f, -fontBoundY1 - (fontBoundY2 - fontBoundY1+1)/2.0f);
                                                        g.DrawString(numstr, mfont, brush, ptCenter1.X,ptCenter1.Y, drawFormat1);

                                                    }
                                                }
                                            }
                                            rotation += m_ScaleLinesMajorStepValue;
                                            loop++;
                                        }
                                    }
                                }
                            }

                            // After the tick loop, rotation is already past the range, so this
                            // loop draws nothing. When the background picture is in use it starts
                            // from 0 and draws only numbers, without ticks, over the image. It has
                            // no full-circle skip and stops on the value alone.
                            using (System.Drawing.SolidBrush brush = new SolidBrush(m_ScaleNumbersColor))
                            {
                                while (rotation <= m_MaxValue - m_MinValue)
                                {
                                    numstr = (m_MinValue + rotation).ToString(m_ScaleNumbersFormat);

                                    g.ResetTransform();
                                    strSize = g.MeasureString(numstr, mfont, -1, StringFormat.GenericTypographic);
                                    g.SetClip(pRect);
                                    if (m_ScaleNumbersRotation != 0)
                                    {
                                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                                        g.RotateTransform(90 + m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue));
                                    }
                                    // Same placement as in the tick loop, but the scaled radius
                                    // stays a float instead of being truncated to an int.
                                    g.TranslateTransform((float)(pScreenCenter.X + m_ScaleNumbersRadius * GaugeScreenScale * Math.Cos((m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue)) * Math.PI / 180)),
                                    (float)(pScreenCenter.Y + m_ScaleNumbersRadius * GaugeScreenScale * Math.Sin((m_BaseArcStart + (rotation * m_BaseArcSweep) / (m_MaxValue - m_MinValue)) * Math.PI / 180)),
                                                                    MatrixOrder.Append);
                                    if (_amCommonInfo._btDispRangeCheck == 1)
                                    {
                                        
                                        if(loop >= ScaleNumbersStartScaleLine - 1)
                                        {
                                            PointF ptCenter1 = new PointF(-strSize.Width / 2.0f, -fontBoundY1 - (fontBoundY2 - fontBoundY1 + 1) / 2.0f);
                                            g.DrawString(numstr, mfont, brush, ptCenter1.X, ptCenter1.Y, drawFormat1);

                                        }

                                    }

                                    rotation += m_ScaleLinesMajorStepValue;
                                    loop++;
                                }
                            }

                            // Clears the last label transform and ring clip before labels and
                            // needle are drawn.
                            g.ResetTransform();
                            g.SetClip(pRect);
                            if (m_ScaleNumbersRotation != 0)
                            {
                                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                            }
                            // The needle is drawn last, so it sits over the labels and numbers.
                            DrawGaugeLabels(g, pScreenCenter, GaugeScreenScale); //Group labels draw ABOVE scale numbers
                            DrawNeedle(g, pScreenCenter, GaugeScreenScale);
                        }
                    }
                }
                // Bitmap pixels match target coordinates, because the gauge was drawn at absolute
                // shape positions.
                pG.DrawImage(gaugeBitmap, 0, 0, pRect.Width, pRect.Height);  //Display backbuffer
                // This mode is set only after the copy, so it affects whatever the caller draws on
                // pG next.
                pG.PixelOffsetMode = PixelOffsetMode.HighQuality;
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Style 1 (digital): the simulation value as text, centred in the shape on the meter
        /// background, with the border when it is set. Each character is one symbol.
        /// </summary>
        private void DrawDigitalMeter(Graphics pG)
        {
            // Uses the ordered corners without touching tx1..ty2, since this style returns before
            // they are set.
            Rectangle rect = new Rectangle(Math.Min(_shapeTL.X, _shapeBR.X), Math.Min(_shapeTL.Y, _shapeBR.Y),
                Math.Abs(_shapeBR.X - _shapeTL.X), Math.Abs(_shapeBR.Y - _shapeTL.Y));
            if (!Transparency)
                using (SolidBrush backBrush = new SolidBrush(Color.FromArgb((int)_meterBgTrueCol)))
                    pG.FillRectangle(backBrush, rect);
            if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                pG.DrawRectangle(Pens.Black, rect);
            string valueText = _amSimulationValue.ToString();
            // symbolCount is the character count of the value text, so 12.5 printed as "12.5"
            // gives 4.
            symbolCount = valueText.Length;
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (SolidBrush textBrush = new SolidBrush(ShowValueTextTrueColor))
                pG.DrawString(valueText, MappedFont, textBrush, rect, format);
        }

        /// <summary>
        /// Sets fontBoundY1 and fontBoundY2 to the first and last pixel rows that the digits
        /// 0-9 cover when drawn in mfont at the origin, so numbers can be centred on their glyphs.
        /// </summary>
        private void FindFontBounds()
        {
            const string digits = "0123456789";
            SizeF size;
            // A 1 by 1 bitmap exists only to get a Graphics for measuring the digit string.
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics probeGraphics = Graphics.FromImage(probe))
                size = probeGraphics.MeasureString(digits, mfont, -1, StringFormat.GenericTypographic);
            // Both sides are at least 1, so an empty measurement still gives a valid bitmap.
            using (Bitmap bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height))))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.DrawString(digits, mfont, Brushes.Black, 0, 0, StringFormat.GenericTypographic);
                }
                // If no inked pixel is found, the bounds cover the whole bitmap height.
                fontBoundY1 = 0;
                fontBoundY2 = bitmap.Height - 1;
                bool found = false;
                // Scans top-down for the first row holding any non-white pixel. The flag stops
                // both loops at the first hit.
                for (int y = 0; y < bitmap.Height && !found; y++)
                    for (int x = 0; x < bitmap.Width && !found; x++)
                        if (bitmap.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) { fontBoundY1 = y; found = true; }
                found = false;
                // Scans bottom-up in the same way for the last inked row.
                for (int y = bitmap.Height - 1; y >= 0 && !found; y--)
                    for (int x = 0; x < bitmap.Width && !found; x++)
                        if (bitmap.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) { fontBoundY2 = y; found = true; }
            }
        }

        /// <summary>
        /// Sets _amMeterRectangle to the dial circle for the current angles inside the area
        /// tx1, ty1 to tx2, ty2.
        /// </summary>
        private void setShapeQuadrant()
        {
            _amMeterRectangle = getShapeQuadrant();
        }

        /// <summary>
        /// The dial circle for the current angles inside the area tx1, ty1 to tx2, ty2 (see
        /// AnalogMeter.GetArcQuadrant).
        /// </summary>
        private Rectangle getShapeQuadrant()
        {
            // Reads the tx and ty fields as they stand. During Draw they are already pulled in by
            // the label margins.
            return AnalogMeter.GetArcQuadrant(tx1, ty1, tx2, ty2, _amCommonInfo._sStartAngle, _amCommonInfo._sEndAngle);
        }

        /// <summary>
        /// Draws each label of _GaugeLabels at its position in the 340-unit reference space,
        /// scaled about pCenter.
        /// </summary>
        private void DrawGaugeLabels(Graphics pG, Point pCenter, float pScale)
        {
            // Each position is an offset from m_Center in reference units, scaled and placed about
            // pCenter. For example, (170,100) with scale 0.5 and centre (105,157) lands at
            // (105,122).
            foreach (AGaugeLabel label in _GaugeLabels)
            {
                using (SolidBrush brush = new SolidBrush(label.Color))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    pG.DrawString(label.Text, label.Font ?? mfont, brush,
                        pCenter.X + (label.Position.X - m_Center.X) * pScale, pCenter.Y + (label.Position.Y - m_Center.Y) * pScale, format);
            }
        }

        /// <summary>
        /// Draws the needle from pCenter at the angle of the value within MinValue..MaxValue on
        /// the base arc, in the needle colour, with a hub over its root.
        /// </summary>
        private void DrawNeedle(Graphics pG, Point pCenter, float pScale)
        {
            // Clamps the value into the range even when MinValue is above MaxValue. For example,
            // 0..100 with value 130 gives 100.
            float value = Math.Min(Math.Max(m_value, Math.Min(m_MinValue, m_MaxValue)), Math.Max(m_MinValue, m_MaxValue));
            // The share of the sweep follows the value's place in the range: value 50 on 0..100,
            // start 135 and sweep 270 gives 270 degrees. An empty range puts the needle at the
            // start angle instead of dividing by zero.
            double angle = m_BaseArcStart + (m_MaxValue == m_MinValue ? 0 : (value - m_MinValue) * m_BaseArcSweep / (m_MaxValue - m_MinValue));
            float radius = m_NeedleRadius * pScale;
            // The hub radius is twice the scaled needle width, but never under 2. For example,
            // width 3 at scale 0.5 gives 3.
            float hubRadius = Math.Max(2f, m_NeedleWidth * 2 * pScale);
            Color needleColor = Color.FromArgb((int)_meterNeedleTrueColor);
            // The pen is at least one pixel wide, so a tiny scale still shows a needle.
            using (Pen pen = new Pen(needleColor, Math.Max(1f, m_NeedleWidth * pScale)))
                pG.DrawLine(pen, pCenter.X, pCenter.Y,
                    (float)(pCenter.X + radius * Math.Cos(angle * Math.PI / 180)), (float)(pCenter.Y + radius * Math.Sin(angle * Math.PI / 180)));
            using (SolidBrush brush = new SolidBrush(needleColor))
                pG.FillEllipse(brush, pCenter.X - hubRadius, pCenter.Y - hubRadius, 2 * hubRadius, 2 * hubRadius);
        }

        /// <summary>
        /// Moves the shape corners onto pRect and then draws through a picture object. When the
        /// product reverses colour or supports two colours, the object is a Picture; otherwise it
        /// is an AdvancedPicture. The same three-way test picks the object for the rename, the lazy
        /// creation and the draw.
        /// </summary>
        void DrawBitmap(System.Drawing.Graphics pG, System.Drawing.Rectangle pRect)
        {
            _shapeTL.X = pRect.Left;
            _shapeTL.Y = pRect.Top;
            _shapeBR.X = pRect.Right;
            _shapeBR.Y = pRect.Bottom;
            Rectangle rt = new Rectangle(pRect.X, pRect.Y, pRect.Width, (pRect.Height) / 2);
            StringFormat oStringFormat = new StringFormat();
            oStringFormat.Alignment = StringAlignment.Center;
            if (_bwFileName != null && _bwFileName != "")
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    // When _bwPict is still null the rename is skipped, and the object created
                    // below takes the name unchanged.
                    if (_bwPict != null)
                        if (_bwPict.ImageName != _bwFileName)
                        {
                            string tempFileName;
                            // Takes the name after the last slash and strips its extension.
                            string imName = _bwFileName.Substring(_bwFileName.LastIndexOf(CommonConstants.Slash) + 1);
                            System.IO.FileInfo File = new System.IO.FileInfo(_bwFileName);
                            string projectPath = File.Directory.ToString();
                            System.IO.FileInfo File1 = new System.IO.FileInfo(imName);
                            tempFileName = imName.Remove(imName.LastIndexOf(File1.Extension));
                            imName = tempFileName;
                            // Unless the name already carries the UnderscoreTBmp suffix, it is
                            // rebuilt as the file's directory, the picture folder and the bare
                            // name with that suffix. The picture and _bwFileName then hold the
                            // same value.
                            if (!_bwFileName.EndsWith(CommonConstants.UnderscoreTBmp))
                                _bwFileName = projectPath + CommonConstants.Slash + CommonConstants.PictureFolder + CommonConstants.Slash + imName + CommonConstants.UnderscoreTBmp;
                            _bwPict.ImageName = _bwFileName;
                            _bwFileName = _bwPict.ImageName;
                        }
                }
                else
                {
                    if (_bwAdPict != null)
                        if (_bwAdPict.ImageName != _bwFileName)
                        {
                            // The advanced picture simply takes the current file name.
                            _bwAdPict.ImageName = _bwFileName;
                        }
                }
            }
            // Each picture object is created on first use with the current file name.
            if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                if (_bwPict == null)
                {
                    _bwPict = new Picture();
                    _bwPict.ImageName = _bwFileName;
                }
            }
            else
            {
                if (_bwAdPict == null)
                {
                    _bwAdPict = new AdvancedPicture();
                    _bwAdPict.ImageName = _bwFileName;
                }
            }
            if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                // The picture takes this shape's corners before it draws, so it covers the same
                // area.
                _bwPict.ShapeTL = this.ShapeTL;
                _bwPict.ShapeBR = this.ShapeBR;
                _bwPict.Draw(pG);
            }
            else
            {
                _bwAdPict.ShapeTL =this.ShapeTL;
                _bwAdPict.ShapeBR = new Point(ShapeBR.X, ShapeBR.Y);
                _bwAdPict.ShapeBR = new Point(ShapeBR.X, ShapeBR.Y);
                _bwAdPict.Draw(pG);
            }
        }
    }
}
