/*
 * Paints a bar graph shape onto a GDI+ Graphics surface. Draw_MonoGraphics_Display sets up the
 * pass: it sorts the corners into tx1/ty1/tx2/ty2, fills the background and border, lets
 * LabelCheck take a label band off ty1 or ty2, and draws the axis. It then hands off to one of
 * four routines, chosen by _bargraphStyle, that draw each bar from its simulated value. The bar
 * routines also record each bar's corner points in the _bargraphTopLeft/BottomRight arrays. They
 * rely on the tx/ty bounds, SideGap and the size fields being set first in that same call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class BarGraph : Rectangular
    {
        #region- method -

        /// <summary>
        /// Lays bars out horizontally, stacked upward from near the bottom of the box, each growing
        /// rightward from tx1 + tempYSideGap by the share of its value between its min and max
        /// tags.
        /// </summary>
        private void DrawLeftToRight(Graphics pG)
        {
            Int32 i;

            Int32 totyaxislen;

            totyaxislen = (ty2 - SideGap) - (ty1 + SideGap);

            String myStr = "";

            if (_bargraphMaxValY.ToString().Length >= _bargraphMinValY.ToString().Length)
                myStr = Convert.ToString(Math.Truncate(_bargraphMaxValY));
            else
                myStr = Convert.ToString(Math.Truncate(_bargraphMinValY));

            Int32 i32Leng = myStr.Length * 2;

            //***** Method used to calculate the yleftpoint
            Int32 TotalBarWidth;
            // Space left over after the bars and gaps. Example: height 100, tempXSideGap 10, bar
            // width 20, 2 bars, BarGapWidth 5, BarWidth 20 gives 100 - 10 - 20 - (10 + 20) = 40.
            TotalBarWidth = _shapeHeight - tempXSideGap - _bargraphBarWidth - (_bargraphNoofBar * BarGapWidth + (_bargraphNoofBar - 1) * BarWidth);

            Int32 yleftpoint;

            // The first bar's top edge starts one bar width and the side gap above ty2.
            yleftpoint = ty2 - tempXSideGap - _bargraphBarWidth;

            // Half the leftover space is then taken off to centre the stack; with the numbers
            // above the first bar starts at ty2 - 50.
            yleftpoint = yleftpoint - TotalBarWidth / 2;

            Int32 XPixelLength;
            // Pixels available along X between the left start and the right margin.
            XPixelLength = tx2 - SideGap - tempXSideGap - (tx1 + tempYSideGap);
            Double VarMaxGap;
            for (i = 0; i < _bargraphNoofBar; i++)
            {
                // A max tag of zero means a zero-length bar, whatever the min or simulated value.
                if (_bargraphMaxTagValue[i] == 0)
                {
                    VarMaxGap = 0;
                }
                else
                {
                    VarMaxGap = (XPixelLength);

                    // Full scale is XPixelLength + SideGap, so a bar at its max value ends at tx2
                    // - tempXSideGap.
                    VarMaxGap += SideGap;

                    // Values above the max are clamped, and the clamp is written back into
                    // _bargraphSimulation so it remains after this draw.
                    if (_bargraphSimulation[i] > _bargraphMaxTagValue[i])
                        _bargraphSimulation[i] = (Single)_bargraphMaxTagValue[i];
                    // Scales full length by (value - min) / (max - min). Example: full scale 212,
                    // min 0, max 100, value 50 gives a bar 106 pixels long.
                    VarMaxGap *= (_bargraphSimulation[i] - _bargraphMinTagValue[i]) / (_bargraphMaxTagValue[i] - _bargraphMinTagValue[i]);
                }
                //Update the structure used by the quality control file
                _bargraphTopLeftX[i] = (Int16)(tx1 + tempYSideGap);
                // The corners are cast to Int16, so they keep only the low 16 bits of their
                // coordinates.
                _bargraphTopLeftY[i] = (Int16)yleftpoint;
                _bargraphBottomRightX[i] = (Int16)(_bargraphTopLeftX[i] + VarMaxGap);
                _bargraphBottomRightY[i] = (Int16)(yleftpoint + _bargraphBarWidth);

                SolidBrush tbarrush;
                tbarrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 2]));
                try
                {
                    // If the fill throws, the exception is caught, so the outline and the
                    // remaining bars are still drawn.
                    pG.FillRectangle(tbarrush, _bargraphTopLeftX[i], _bargraphTopLeftY[i], Convert.ToSingle(VarMaxGap), _bargraphBarWidth);
                }
                catch (Exception)
                {
                }

                SolidBrush tbarlinerush;
                tbarlinerush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 2]));
                // The outline uses the bar line colour and the shape line width over the same
                // rectangle as the fill.
                pG.DrawRectangle(
                             new Pen(tbarlinerush, _shapeLineWidth), _bargraphTopLeftX[i], _bargraphTopLeftY[i], Convert.ToSingle(VarMaxGap), _bargraphBarWidth);

                // The next bar sits one bar width plus one bar gap higher.
                yleftpoint -= _bargraphBarWidth + _bargraphBargapWidth;

                VarMaxGap = (XPixelLength);
                VarMaxGap += SideGap;

                // When max and min differ the ratio is one, so this is the full-scale length.
                // BottomRightX is overwritten with the end of a full bar, while the drawn bar
                // keeps its value length.
                VarMaxGap *= (_bargraphMaxTagValue[i] - _bargraphMinTagValue[i]) / (_bargraphMaxTagValue[i] - _bargraphMinTagValue[i]);
                //Update the structure used by the quality control file
                _bargraphTopLeftX[i] = (Int16)(tx1 + tempYSideGap);

                _bargraphBottomRightX[i] = (Int16)(_bargraphTopLeftX[i] + VarMaxGap);
            }
        }


        /// <summary>
        /// Mirrors DrawLeftToRight: bars are stacked upward the same way but are anchored at a
        /// fixed right edge and grow leftward.
        /// </summary>
        private void DrawRightToLeft(Graphics pG)
        {
            Int32 i;

            Int32 totyaxislen;

            totyaxislen = (ty2 - SideGap) - (ty1 + SideGap);

            String myStr = "";

            if (_bargraphMaxValY.ToString().Length >= _bargraphMinValY.ToString().Length)
                myStr = Convert.ToString(Math.Truncate(_bargraphMaxValY));
            else
                myStr = Convert.ToString(Math.Truncate(_bargraphMinValY));

            Int32 i32Leng = myStr.Length * 2;

            //***** Method used to calculate the yleftpoint
            Int32 TotalBarWidth;
            // Same vertical centring as DrawLeftToRight: leftover space after bars and gaps, half
            // of which is taken off the first bar's position.
            TotalBarWidth = _shapeHeight - tempXSideGap - _bargraphBarWidth - (_bargraphNoofBar * BarGapWidth + (_bargraphNoofBar - 1) * BarWidth);

            Int32 yleftpoint;

            yleftpoint = ty2 - tempXSideGap - _bargraphBarWidth;

            yleftpoint = yleftpoint - TotalBarWidth / 2;

            Int32 XPixelLength;
            // Pixels along X from tx1 + SideGap + tempXSideGap to tx2 - tempYSideGap.
            XPixelLength = tx2 - tempYSideGap - (tx1 + SideGap + tempXSideGap);
            Double VarMaxGap;
            for (i = 0; i < _bargraphNoofBar; i++)
            {
                if (_bargraphMaxTagValue[i] == 0)
                {
                    VarMaxGap = 0;
                }
                else
                {
                    VarMaxGap = (XPixelLength);

                    VarMaxGap += SideGap;
                    if (_bargraphSimulation[i] > _bargraphMaxTagValue[i])
                        _bargraphSimulation[i] = (Single)_bargraphMaxTagValue[i];

                    // Explicit double casts make the ratio be worked in double precision. Example:
                    // value 25, min 0, max 100 scales full length by 0.25.
                    VarMaxGap *= (_bargraphSimulation[i] - (double)_bargraphMinTagValue[i]) / (double)(_bargraphMaxTagValue[i] - _bargraphMinTagValue[i]);

                }
                //Update the structure used by the quality control file
                _bargraphTopLeftX[i] = (Int16)(tx1 + SideGap + tempXSideGap + (XPixelLength - VarMaxGap));
                // TopLeftX, set just above, is XPixelLength - VarMaxGap past the left start, so
                // every bar's right edge lands on tx2 - tempYSideGap. Example: XPixelLength 200,
                // length 106 gives a left edge 94 pixels past the start.
                _bargraphTopLeftY[i] = (Int16)yleftpoint;
                _bargraphBottomRightX[i] = (Int16)(_bargraphTopLeftX[i] + VarMaxGap);
                _bargraphBottomRightY[i] = (Int16)(yleftpoint + _bargraphBarWidth);

                SolidBrush tbarrush;
                tbarrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 2]));
                try
                {
                    pG.FillRectangle(tbarrush, _bargraphTopLeftX[i], _bargraphTopLeftY[i], Convert.ToSingle(VarMaxGap), _bargraphBarWidth);
                }
                catch (Exception)
                {
                }

                SolidBrush tbarlinerush;
                tbarlinerush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 2]));
                pG.DrawRectangle(
                             new Pen(tbarlinerush, _shapeLineWidth), _bargraphTopLeftX[i], _bargraphTopLeftY[i], Convert.ToSingle(VarMaxGap), _bargraphBarWidth);

                // The next bar moves up by one bar width plus one bar gap.
                yleftpoint -= _bargraphBarWidth + _bargraphBargapWidth;

                VarMaxGap = (XPixelLength);
                VarMaxGap += SideGap;

                // With differing min and max this is again full scale, so the recorded left X is
                // moved to where a full bar would begin.
                VarMaxGap *= ((Double)_bargraphMaxTagValue[i] - _bargraphMinTagValue[i]) / (Double)(_bargraphMaxTagValue[i] - _bargraphMinTagValue[i]);
                //Update the structure used by the quality control file
                _bargraphTopLeftX[i] = (Int16)(tx1 + SideGap + tempXSideGap + (XPixelLength - VarMaxGap));
                _bargraphBottomRightX[i] = (Int16)(_bargraphTopLeftX[i] + VarMaxGap);
            }
        }


        /// <summary>
        /// Draws vertical bars side by side, left to right, each rising from the bottom of the plot
        /// area (ty2 - SideGap) by the share of its value between its min and max tags.
        /// </summary>
        private void DrawBottomToTop(Graphics pG)
        {
            Int32 i;

            Int32[] chktarr = new Int32[_bargraphMajorDivY + 1];
            Int32 totxaxislen;



            // Usable X length inside SideGap on both sides.
            totxaxislen = (tx2 - SideGap) - (tx1 + SideGap);


            String myStr = "";

            if (_bargraphMaxValY.ToString().Length >= _bargraphMinValY.ToString().Length)
                myStr = Convert.ToString(Math.Truncate(_bargraphMaxValY));
            else
                myStr = Convert.ToString(Math.Truncate(_bargraphMinValY));

            // Two pixels per digit of the longer range limit are reserved for the axis numbers,
            // with 15 more when it has over seven digits; DrawAxis reserves the same gap.
            Int32 i32Leng = myStr.Length * 2;

            if (myStr.Length > 7)
                i32Leng += 15;

            //***** Method used to calculate the xleftpoint

            Int32 TotalFillColsWidth = SideGap + myStr.Length + _bargraphNoofBar * BarGapWidth + (_bargraphNoofBar - 1) * BarWidth;
            // Width left after the side gap, digit count, bars, gaps, one bar width and the number
            // gap. Example: width 200, SideGap 12, "100" (3 digits, gap 6), 3 bars, BarGapWidth
            // 10, BarWidth 20, bar width 20 gives 200 - (85 + 20 + 6) = 89.
            Int32 ValTotalFillColsWidth = _shapeWidth - (TotalFillColsWidth + _bargraphBarWidth + i32Leng);
            Int32 xleftpoint;
            // Given enough room, bars start half the leftover space in: with the numbers above,
            // tx1 + 12 + 44 + 6 = tx1 + 62. Otherwise they start half a bar gap past the side gap
            // and number gap.
            if (ValTotalFillColsWidth > SideGap)
                xleftpoint = tx1 + SideGap + (ValTotalFillColsWidth) / 2 + i32Leng;
            else
                xleftpoint = tx1 + SideGap + +_bargraphBargapWidth / 2 + i32Leng;

            Int32 totyaxislen;
            // Usable Y length; bars at their max reach from ty2 - SideGap up to ty1 + SideGap.
            totyaxislen = ty2 - SideGap - (ty1 + SideGap);
            Double VarMaxGap;
            for (i = 0; i < _bargraphNoofBar; i++)
            {
                if (_bargraphMaxTagValue[i] == 0)
                {
                    VarMaxGap = 0;
                }
                else
                {
                    VarMaxGap = totyaxislen;

                    if (_bargraphSimulation[i] > _bargraphMaxTagValue[i])
                        _bargraphSimulation[i] = (Single)_bargraphMaxTagValue[i];

                    // Min and max are truncated to whole numbers before scaling. Example: axis 100
                    // pixels, min 0, max 50, value 20 gives a bar 40 pixels tall.
                    VarMaxGap *= (_bargraphSimulation[i] - Math.Truncate(_bargraphMinTagValue[i])) / Convert.ToSingle(Math.Truncate(_bargraphMaxTagValue[i]) - Math.Truncate(_bargraphMinTagValue[i]));
                }

                //Update the structure used by the quality control file
                _bargraphTopLeftX[i] = (Int16)xleftpoint;
                // The recorded corners cover the full axis span of the bar's column, not only the
                // filled height.
                _bargraphTopLeftY[i] = (Int16)(ty1 + SideGap);
                _bargraphBottomRightX[i] = (Int16)(xleftpoint + _bargraphBarWidth);
                _bargraphBottomRightY[i] = (Int16)(ty1 + SideGap + totyaxislen);

                SolidBrush tbarrush;
                tbarrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 2]));
                try
                {
                    // The bar's top is placed totyaxislen - height below the plot top, so its base
                    // stays on the bottom line; with the example above the top is at ty1 + 12 +
                    // 60.
                    pG.FillRectangle(tbarrush, xleftpoint, ty1 + SideGap + (totyaxislen - (Single)VarMaxGap), _bargraphBarWidth, (Single)VarMaxGap);
                }
                catch (Exception)
                {
                }

                SolidBrush tbarlinerush;
                tbarlinerush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 2]));
                pG.DrawRectangle(
                         new Pen(tbarlinerush, _shapeLineWidth), xleftpoint, ty1 + SideGap + (totyaxislen - (Single)VarMaxGap), _bargraphBarWidth, (Single)VarMaxGap);


                // Each next bar starts one bar width plus one bar gap to the right.
                xleftpoint += _bargraphBarWidth + _bargraphBargapWidth;
            }
        }

        /// <summary>
        /// Same column layout as DrawBottomToTop, but each bar hangs from the top of the plot area
        /// (ty1 + SideGap) and grows downward.
        /// </summary>
        private void DrawTopToBottom(Graphics pG)
        {
            Int32 i;

            Int32 totxaxislen;

            totxaxislen = (tx2 - SideGap) - (tx1 + SideGap);


            String myStr = "";

            if (_bargraphMaxValY.ToString().Length >= _bargraphMinValY.ToString().Length)
                myStr = Convert.ToString(Math.Truncate(_bargraphMaxValY));
            else
                myStr = Convert.ToString(Math.Truncate(_bargraphMinValY));

            Int32 i32Leng = myStr.Length * 2;

            if (myStr.Length > 7)
                i32Leng += 15;

            //***** Method used to calculate the xleftpoint

            Int32 TotalFillColsWidth = SideGap + myStr.Length + _bargraphNoofBar * BarGapWidth + (_bargraphNoofBar - 1) * BarWidth;
            Int32 ValTotalFillColsWidth = _shapeWidth - (TotalFillColsWidth + _bargraphBarWidth + i32Leng);
            Int32 xleftpoint;
            // Same horizontal placement rule as DrawBottomToTop, using the leftover width when it
            // exceeds SideGap.
            if (ValTotalFillColsWidth > SideGap)
                xleftpoint = tx1 + SideGap + (ValTotalFillColsWidth) / 2 + i32Leng;
            else
                xleftpoint = tx1 + SideGap + +_bargraphBargapWidth / 2 + i32Leng;

            Int32 totyaxislen;
            totyaxislen = ty2 - SideGap - (ty1 + SideGap);
            Double VarMaxGap;
            for (i = 0; i < _bargraphNoofBar; i++)
            {
                if (_bargraphMaxTagValue[i] == 0)
                {
                    VarMaxGap = 0;
                }
                else
                {
                    VarMaxGap = totyaxislen;

                    if (_bargraphSimulation[i] > _bargraphMaxTagValue[i])
                        _bargraphSimulation[i] = (Single)_bargraphMaxTagValue[i];

                    // Scales the axis length by (value - min) / (max - min) without truncating the
                    // limits, unlike DrawBottomToTop.
                    VarMaxGap *= (_bargraphSimulation[i] - _bargraphMinTagValue[i]) / (_bargraphMaxTagValue[i] - _bargraphMinTagValue[i]);
                }

                //Update the structure used by the quality control file
                _bargraphTopLeftX[i] = (Int16)xleftpoint;
                // Recorded corners span the full column from the plot top down through the whole
                // axis length.
                _bargraphTopLeftY[i] = (Int16)(ty1 + SideGap);
                _bargraphBottomRightX[i] = (Int16)(xleftpoint + _bargraphBarWidth);
                _bargraphBottomRightY[i] = (Int16)(ty1 + SideGap + totyaxislen);

                SolidBrush tbarrush;
                tbarrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphFillColorIndex[i], 2]));
                try
                {
                    // Fill starts at the plot top and extends VarMaxGap pixels down.
                    pG.FillRectangle(tbarrush, xleftpoint, ty1 + SideGap, _bargraphBarWidth, (Single)VarMaxGap);
                }
                catch (Exception)
                {
                }

                SolidBrush tbarlinerush;
                tbarlinerush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 0],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 1],
                    CommonConstants.ProductDataInfo.ColorArray[_bargraphBarLineColorIndex[i], 2]));
                pG.DrawRectangle(
                         new Pen(tbarlinerush, _shapeLineWidth), xleftpoint, ty1 + SideGap, _bargraphBarWidth, (Single)VarMaxGap);

                // Columns advance rightward by one bar width plus one bar gap.
                xleftpoint += _bargraphBarWidth + _bargraphBargapWidth;
            }
        }
        /// <summary>
        /// Draws the object label in its band at the top or bottom of the box, in the label
        /// colours and font, and takes that band off the area left for the graph (ty1 or ty2).
        /// </summary>
        private void LabelCheck(Graphics pG)
        {
            // With the label off or no mapped font, nothing is drawn and ty1/ty2 keep the whole
            // box.
            if (!Convert.ToBoolean(_bargraphObjLabelCheck) || _bargraphLblMappedFont == null)
                return;
            // The text comes from the LabelTextChar entry selected by SimulationIndex.
            string labelText = CommonConstants.UShortArrayToString(LabelTextChar[SimulationIndex]);
            // The font is scaled by PageScale to draw, but the band height on the next line comes
            // from the unscaled mapped font.
            Font labelFont = new Font(_bargraphLblMappedFont.FontFamily, _bargraphLblMappedFont.Size * pG.PageScale, _bargraphLblMappedFont.Style, _bargraphLblMappedFont.Unit);
            // Band height is the font's line height plus four pixels, stored for later use.
            _bargraphLabelHeight = (int)_bargraphLblMappedFont.GetHeight() + 4;
            Rectangle labelRect;
            if (_bargraphLblPosition == (byte)ClassList.LabelPosition.BOTTOM)
            {
                labelRect = new Rectangle(tx1 + 1, ty2 - _bargraphLabelHeight, tx2 - tx1 - 1, _bargraphLabelHeight);
                // Shrinking ty2 (or raising ty1 below) is what keeps the axis and bars out of the
                // label band, so this must run before they are drawn.
                ty2 -= _bargraphLabelHeight;
            }
            else
            {
                labelRect = new Rectangle(tx1 + 1, ty1 + 1, tx2 - tx1 - 1, _bargraphLabelHeight);
                ty1 += _bargraphLabelHeight;
            }
            pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphLabelBackColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[_bargraphLabelBackColor, 1], CommonConstants.ProductDataInfo.ColorArray[_bargraphLabelBackColor, 2])), labelRect);
            // Centred horizontally within the band; vertical placement is left at the top of the
            // rectangle.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            pG.DrawString(labelText, labelFont, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphLabelColorIndex, 0],
                CommonConstants.ProductDataInfo.ColorArray[_bargraphLabelColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_bargraphLabelColorIndex, 2])), labelRect, format);
        }

        /// <summary>
        /// Draws the value axis along which the bars grow, with its major and minor division
        /// ticks and the range numbers at the major ticks: at the left for bars drawn up or down
        /// (styles 0 and 1), along the bottom for bars drawn sideways (styles 2 and 3). The axis
        /// spans the same pixels as the bars of the Draw routine of the style.
        /// </summary>
        private void DrawAxis(Graphics pG)
        {
            // Nothing is drawn unless _bargraphAxis is exactly 1.
            if (_bargraphAxis != 1)
                return;
            bool vertical = _bargraphStyle == 0 || _bargraphStyle == 1;
            string longest = (_bargraphMaxValY.ToString().Length >= _bargraphMinValY.ToString().Length) ? Convert.ToString(Math.Truncate(_bargraphMaxValY)) : Convert.ToString(Math.Truncate(_bargraphMinValY));
            // Same number gap the vertical bar routines reserve: two pixels per digit, plus 15
            // past seven digits.
            int numberGap = longest.Length * 2 + (longest.Length > 7 ? 15 : 0);
            // Pixel of the minimum and of the maximum on the axis, and the axis position across.
            float minPixel, maxPixel, across;
            if (vertical)
            {
                // For style 0 the minimum sits at the bottom line and the maximum at the top;
                // style 1 reverses this.
                minPixel = _bargraphStyle == 0 ? ty2 - SideGap : ty1 + SideGap;
                maxPixel = _bargraphStyle == 0 ? ty1 + SideGap : ty2 - SideGap;
                // Two pixels left of tx1 + SideGap + numberGap, the offset that the vertical bar
                // routines also add before their first column.
                across = tx1 + SideGap + numberGap - 2;
            }
            else
            {
                // For style 2 the minimum is where DrawLeftToRight starts its bars; for style 3 it
                // is the fixed right edge used by DrawRightToLeft.
                minPixel = _bargraphStyle == 2 ? tx1 + tempYSideGap : tx2 - tempYSideGap;
                maxPixel = _bargraphStyle == 2 ? tx2 - tempXSideGap : tx1 + SideGap + tempXSideGap;
                // The horizontal axis runs two pixels below the bottom of the plot area.
                across = ty2 - SideGap + 2;
            }
            Color axisColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphYaxisColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[_bargraphYaxisColor, 1], CommonConstants.ProductDataInfo.ColorArray[_bargraphYaxisColor, 2]);
            Color textColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphYaxisLblTextColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[_bargraphYaxisLblTextColor, 1], CommonConstants.ProductDataInfo.ColorArray[_bargraphYaxisLblTextColor, 2]);
            Pen axisPen = new Pen(axisColor, _shapeLineWidth);
            Font numberFont = new Font("Arial", 7 * pG.PageScale);
            if (vertical)
                pG.DrawLine(axisPen, across, minPixel, across, maxPixel);
            else
                pG.DrawLine(axisPen, minPixel, across, maxPixel, across);
            // At least one major division is used, so stepCount is never zero from a zero major
            // count.
            int majorCount = Math.Max(1, (int)_bargraphMajorDivY);
            // Each major division is cut into minor + 1 steps. Example: 4 major and 1 minor gives
            // 8 steps, with even steps major.
            int stepCount = majorCount * (_bargraphMinorDivY + 1);
            for (int step = 0; step <= stepCount; step++)
            {
                float along = minPixel + (maxPixel - minPixel) * step / stepCount;
                // Major ticks are 6 pixels long and minor ticks 3.
                bool major = step % (_bargraphMinorDivY + 1) == 0;
                int tick = major ? 6 : 3;
                // Minor ticks are drawn only when the division check is 1; major ticks are always
                // drawn.
                if (_bargraphYaxisDivisionCheck == 1 || major)
                {
                    if (vertical)
                        pG.DrawLine(axisPen, across - tick, along, across, along);
                    else
                        pG.DrawLine(axisPen, along, across, along, across + tick);
                }
                if (major && _bargraphYaxisDisplayCheck == 1)
                {
                    // Label value interpolates linearly between min and max and is truncated.
                    // Example: min 0, max 100, step 2 of 8 shows 25.
                    string number = Convert.ToString(Math.Truncate(_bargraphMinValY + (double)(_bargraphMaxValY - _bargraphMinValY) * step / stepCount));
                    SizeF size = pG.MeasureString(number, numberFont);
                    // Vertical labels are right-aligned against the tick and centred on it;
                    // horizontal labels are centred under the tick.
                    if (vertical)
                        pG.DrawString(number, numberFont, new SolidBrush(textColor), across - tick - size.Width, along - size.Height / 2);
                    else
                        pG.DrawString(number, numberFont, new SolidBrush(textColor), along - size.Width / 2, across + tick);
                }
            }
        }

        /// <summary>
        /// Renders the whole shape for one paint pass. It sets up the bounds, background, border,
        /// label and axis, then the bars, and finally records the shape's corner points.
        /// </summary>
        public void Draw_MonoGraphics_Display(Graphics pG)
        {
            // Draw.
            SideGap = 12;

            // Runs once per request: it recomputes the label font height for the current device
            // and rebuilds the mapped font, then clears the flag.
            if (_bargraphLblConvertToLogFont)
            {
                IntPtr hDCforFont = pG.GetHdc();
                // Height is the point size scaled by a device capability read from the HDC,
                // divided by 72 and negated, as LOGFONT uses for a character height.
                _bargraphLblFontInfo._fFontHeight = (-1 * (_bargraphLblFontInfo._fPtSzForFont *
                GetDeviceCaps((hDCforFont), 90)) /
                72);
                // The HDC must be released before pG is used again, since a Graphics cannot draw
                // while its HDC is held.
                pG.ReleaseHdc();
                if (Convert.ToBoolean(_bargraphObjLabelCheck))
                    _bargraphLblMappedFont = CommonConstants.ConvertLogFontToFont(_bargraphLblLogFont, ref _bargraphLblFontInfo, LabelCharOfFaceName);
                _bargraphLblConvertToLogFont = false;
            }

            // Working bounds come from the stored corners and are then sorted so that tx1 <= tx2
            // and ty1 <= ty2, whichever corner the user dragged from.
            tx1 = _shapeTL.X;
            ty1 = _shapeTL.Y;
            tx2 = _shapeBR.X;
            ty2 = _shapeBR.Y;

            // Make sure the box is not upside-down.  This code
            // swich the values if needed.  First the X axis.
            Int32 hld;
            if (tx1 > tx2)
            {
                hld = tx1;
                tx1 = tx2;
                tx2 = hld;
            }

            // Next the Y axis.
            if (ty1 > ty2)
            {
                hld = ty1;
                ty1 = ty2;
                ty2 = hld;
            }
            // Size is computed from the sorted bounds and is needed by the bar routines for
            // centring.
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;


            // Draw big enough pieces so that the user can see them.
            if ((_shapeWidth < 100) || (_shapeHeight < 30))
                return;

            // Boxes narrower than 100 or shorter than 30 return before this point, leaving nothing
            // drawn and ShapeDrawFlag and the stored points untouched.
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;


            //Fill the Shape with selected background color
            Color tcolor1 = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphBGColor, 0],
                                             CommonConstants.ProductDataInfo.ColorArray[_bargraphBGColor, 1],
                                                CommonConstants.ProductDataInfo.ColorArray[_bargraphBGColor, 2]);
            //In Order to Fill correctly
            _shapeWidth++;
            // Width and height are increased by one for the fill and then restored, so the fill
            // covers the same pixels as the border. DrawRectangle spans width + 1 pixels.
            _shapeHeight++;
            pG.FillRectangle(
                 new SolidBrush(tcolor1), tx1, ty1, _shapeWidth, _shapeHeight);
            _shapeWidth--;
            _shapeHeight--;

            //For Border
            if (Convert.ToBoolean(_bargraphBorder))
                pG.DrawRectangle(
                    Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);

            float t = 0.0F;
            if (_bargraphMaxValY.ToString().Length >= _bargraphMinValY.ToString().Length)
                t = _bargraphMaxValY;
            else
                t = _bargraphMinValY;

            // While the label is on, the mapped font is converted back to the log font each pass,
            // and the face-name array is resized to the recorded name length.
            if (Convert.ToBoolean(_bargraphObjLabelCheck))
            {
                CommonConstants.ConvertFontToLogFont(_bargraphLblMappedFont, _bargraphLblLogFont, ref _bargraphLblFontInfo);

                LabelCharOfFaceName = new Int16[_bargraphLblFontInfo._fLenOfFaceName];

                CommonConstants.StringToShortArray(_bargraphLblLogFont.lfFaceName, LabelCharOfFaceName);
            }

            // LabelCheck may move ty1 or ty2, so it has to run before the size is recomputed and
            // before the axis and bars.
            LabelCheck(pG);

            //We need ty1,ty2....
            _shapeHeight = ty2 - ty1;
            // Recomputed so the bar routines centre within the area left after the label band.
            _shapeWidth = tx2 - tx1;


            // The axis is drawn before the bars, so bars paint over it where they overlap.
            DrawAxis(pG);

            if (PicturByteFlag)
            {
            }

            // Bars are drawn only while ShapeDrawFlag is set; it is set true after this block, so
            // a pass with it false skips the bars just once. Styles other than 0 to 3 draw no
            // bars.
            if (ShapeDrawFlag)          // need not refresh whole screen 
            {
                if (_bargraphStyle == 0)
                    DrawBottomToTop(pG);
                else if (_bargraphStyle == 1)
                    DrawTopToBottom(pG);
                else if (_bargraphStyle == 2)
                    DrawLeftToRight(pG);
                else if (_bargraphStyle == 3)
                    DrawRightToLeft(pG);



            }                       // need not refresh whole screen 

            // getting points here for serialisation

            ShapeDrawFlag = true;

            // The unsorted corners are stored. Convert.ToInt16 throws OverflowException for
            // coordinates outside the Int16 range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }

        #endregion //- method -
    }
}
