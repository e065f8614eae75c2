/*
 * Lays out and paints the grid of an XY plot inside the shape area bounded by tx1, ty1, tx2 and
 * ty2. DrawBoundingRect fits the plot rectangle into that area and fills the shared arrays of
 * major grid line and label coordinates for both axes. It also draws the frame, the horizontal
 * grid lines and the Y-axis value labels. DrawXAxisLabel then reads the X-axis arrays that
 * DrawBoundingRect filled to draw the vertical grid lines and the X-axis labels, so it must run
 * afterwards with the same division counts. Both methods turn the low and high limits into label
 * text by axis data type. Nothing is drawn unless ShapeDrawFlag is set, but DrawBoundingRect
 * computes all its coordinates either way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;


namespace ClassList
{
    public partial class XYTrend : Rectangular
    {

        #region drawing method


        /// <summary>
        /// Computes the plot rectangle and every Y and X major grid coordinate, then draws the
        /// frame, the interior horizontal grid lines and the Y labels. It must be called before
        /// DrawXAxisLabel, which relies on the X-axis arrays and _trendstMajorYLabel_T built here.
        /// Every coordinate goes through Convert.ToInt16, so a value outside the short range throws
        /// OverflowException.
        /// </summary>
        protected void DrawBoundingRect(Graphics pG)
        {
             
            // Taken from the current thread culture with user overrides, so the decimal separator
            // checked when padding float labels matches the one String.Format uses under the same
            // culture settings.
            NumberFormatInfo numberFormatInfo = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name, true).NumberFormat;
            
            // The left edge is pushed right by this gap so the Y labels, drawn from tx1 + 2, have
            // room left of the frame.
            int sideGapX =  CalculateSideGapY();
             _trendstBoundingRect._trendTopLeftXofTrendBoundingRect = Convert.ToInt16(tx1 + sideGapX);
             // The top is lowered by the remainder of the usable height modulo the number of Y
             // intervals. Example: ty1 = 0 and ty2 = 110 give the range 5 to 105, a span of 100.
             // With _trendMajorDivY = 5 there are 6 intervals and 100 % 6 = 4, so the top becomes
             // 9.
             _trendstBoundingRect._trendTopLeftYofTrendBoundingRect = Convert.ToInt16(ty1 + 5 + ((ty2 - 5) - (ty1 + 5)) % (_xyPlotstProperties._trendMajorDivY + 1));
             // The right edge is pulled in from tx2 - 25 by the remainder of the width modulo the
             // number of X intervals. Example: left = 40, tx2 = 302 and _trendMajorDivX = 4 give a
             // span of 237, 237 % 5 = 2 and a right edge of 275, so the width is 235 = 5 × 47.
             _trendstBoundingRect._trendBottomRightXofTrendBoundingRect =
                 Convert.ToInt16(tx2 - 25 - (tx2 - 25 - (tx1 + sideGapX)) % (_xyPlotstProperties._trendMajorDivX + 1)); 
            // Provisional bottom edge; it is lowered twice more once the arrays are allocated.
            _trendstBoundingRect._trendBottomRightYofTrendBoundingRect = Convert.ToInt16(ty2 - 5); 

            // Every Y array has _trendMajorDivY + 2 entries. Index 0 is the bottom edge, index
            // _trendMajorDivY + 1 is the top edge, and indices 1 to _trendMajorDivY are the
            // interior lines.
            _trendTopLeftXofMajorYGrid = new short[_xyPlotstProperties._trendMajorDivY + 2]; 
            _trendBottomRightXofMajorYGrid = new short[_xyPlotstProperties._trendMajorDivY + 2];  
            _trendstMajorYLabel = new XYTrend.MajorYLabel[_xyPlotstProperties._trendMajorDivY + 2]; //Major Y label structure
            _trendTopLeftYofMajorYGrid = new short[_xyPlotstProperties._trendMajorDivY + 2];  
            _trendstMajorYLabel = new XYTrend.MajorYLabel[_xyPlotstProperties._trendMajorDivY + 2]; //Major Y label structure
            // _trendstMajorYLabel_T holds the Y label positions actually used for drawing here.
            // DrawXAxisLabel hands the same array back to this field.
            _trendstMajorYLabel_T = new XYTrend.MajorYLabel[_xyPlotstProperties._trendMajorDivY + 2]; //Major Y label structure
               
            _trendBottomRightYofMajorYGrid = new short[_xyPlotstProperties._trendMajorDivY + 2];    

            // The X arrays follow the same layout with _trendMajorDivX + 2 entries: index 0 is the
            // left edge, the last index the right edge, and the interior vertical lines sit
            // between them.
            _trendTopLeftYofMajorXGrid = new short[_xyPlotstProperties._trendMajorDivX + 2];   /// index 0 is for start location
            _trendBottomRightYofMajorXGrid = new short[_xyPlotstProperties._trendMajorDivX + 2];    /// index 0 is for end location
            _trendstMajorXLabel = new XYTrend.MajorXLabel[_xyPlotstProperties._trendMajorDivX + 2];  //Major X label structure
            _trendTopLeftXofMajorXGrid = new short[_xyPlotstProperties._trendMajorDivX + 2];
            _trendstMajorXLabel = new XYTrend.MajorXLabel[_xyPlotstProperties._trendMajorDivX + 2];  //Major X label structure 
            _trendBottomRightXofMajorXGrid = new short[_xyPlotstProperties._trendMajorDivX + 2];    /// index 0 is for end location
             // Together with the next line this lowers the bottom by 20 in total, to ty2 - 25.
             // That leaves the band where the X labels are placed at bottom + 6.
             _trendstBoundingRect._trendBottomRightYofTrendBoundingRect = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect - 10);
             _trendstBoundingRect._trendBottomRightYofTrendBoundingRect = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect - 10);

             // Tx and Ty are the final width and height of the plot rectangle. The grid spacing on
             // both axes derives from them.
             int Tx = _trendstBoundingRect._trendBottomRightXofTrendBoundingRect - _trendstBoundingRect._trendTopLeftXofTrendBoundingRect;
             int Ty = _trendstBoundingRect._trendBottomRightYofTrendBoundingRect - _trendstBoundingRect._trendTopLeftYofTrendBoundingRect;

            // The frame rectangle uses the top-left corner with Tx and Ty as its size, so its
            // right and bottom edges fall on the stored bottom-right coordinates.
            Rectangle Rectangle = new Rectangle(Convert.ToInt32(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect),Convert.ToInt32(_trendstBoundingRect._trendTopLeftYofTrendBoundingRect),Tx,Ty);
            
            SolidBrush BoundingBrush;

            // On products that pass IsProductSupportQTProduct, the grid colour is the stored ARGB
            // value _xyGridTrueCol. Otherwise it is the RGB triple at _trendGridColorIndex in the
            // product colour table. DrawXAxisLabel picks its colour the same way.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                BoundingBrush = new SolidBrush(Color.FromArgb((int)_xyGridTrueCol));
            else
                BoundingBrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_xyPlotstProperties._trendGridColorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[_xyPlotstProperties._trendGridColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_xyPlotstProperties._trendGridColorIndex, 2]));

            // Only the drawing is gated; the coordinates below are computed even when
            // ShapeDrawFlag is false.
            if (ShapeDrawFlag)
                pG.DrawRectangle(new System.Drawing.Pen(BoundingBrush, _shapeLineWidth), Rectangle);
            // Integer division of the height by the interval count. Example: a height of 76 with
            // _trendMajorDivY = 5 gives Step = 12, so the line at index 6 lies at bottom - 72,
            // which is 4 pixels below the frame top.
            int Step = Ty / (_xyPlotstProperties._trendMajorDivY + 1);

            // Anchor of the first (low-limit) Y label at the bottom-left. The end-label fields
            // mark the top-left for the high limit.
            _trendTopLeftXofStartLblTxtY = Convert.ToInt16(tx1 + 2);
            _trendTopLeftYofStartLblTxtY = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect);
            _trendTopLeftYofEndYlbltext = Convert.ToInt16(_trendstBoundingRect._trendTopLeftYofTrendBoundingRect);
            _trendTopLeftXofEndYlbltext = Convert.ToInt16(tx1 + 2);



            // Each horizontal line runs the full frame width from the left edge. All Y labels
            // share the x position tx1 + 2, inside the side gap.
            for (int i = 0; i <= _xyPlotstProperties._trendMajorDivY + 1; i++)
            {
                 
                _trendTopLeftXofMajorYGrid[i] = _trendstBoundingRect._trendTopLeftXofTrendBoundingRect;
                _trendBottomRightXofMajorYGrid[i] = Convert.ToInt16(_trendTopLeftXofMajorYGrid[i] + Tx);
                _trendstMajorYLabel_T[i]._trendTopleftXofMajorYGridLbltext = Convert.ToInt16(tx1 + 2);
                   
            }

            for (int i = 0; i <= _xyPlotstProperties._trendMajorDivY + 1; i++)
            {
                // Lines are stacked upward from the bottom edge, one Step apart.
                _trendTopLeftYofMajorYGrid[i] = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect - i * Step);
                // The bottom label is placed 10 below its line so it does not collide with the
                // frame corner. The others sit 5 above their line.
                if (i == 0)
                    _trendstMajorYLabel_T[i]._trendTopleftYofMajorYGridLbltext = Convert.ToInt16(_trendTopLeftYofMajorYGrid[i] + 10);
                else
                    _trendstMajorYLabel_T[i]._trendTopleftYofMajorYGridLbltext = Convert.ToInt16(_trendTopLeftYofMajorYGrid[i] - 5);
                    // This assignment runs for every i, not only in the else branch; it makes each
                    // Y grid line horizontal by giving both ends the same y.
                    _trendBottomRightYofMajorYGrid[i] = _trendTopLeftYofMajorYGrid[i];
                 
            }

            if (ShapeDrawFlag)
            {

                if (Convert.ToBoolean(_trendGrid))
                {
                    for (int i = 1; i <= _xyPlotstProperties._trendMajorDivY; i++)  //draw major divisons on y axis.
                    {
                        pG.DrawLine(new System.Drawing.Pen(BoundingBrush, _shapeLineWidth),
                   _trendTopLeftXofMajorYGrid[i], _trendTopLeftYofMajorYGrid[i],
                    _trendBottomRightXofMajorYGrid[i], _trendBottomRightYofMajorYGrid[i]);
                    }
                }
                if (Convert.ToBoolean(_trendLabelMajorY))
                {
                    // Unlike the grid brush, the label colour always comes from the palette table
                    // at _trendMajorYLabelTextColorIndex.
                    SolidBrush MajorYLabelBrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 2]));
                    for (int i = 0; i <= _xyPlotstProperties._trendMajorDivY + 1; i++)
                    {
                        // Picks the label point size from the shape font. If ShapeFont matches
                        // none of the three, _datefontsize keeps whatever value it last had. The
                        // size is multiplied by PageScale when the font is built.
                        if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
                            _datefontsize = 7.2f;
                        if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
                            _datefontsize = 9.7f;
                        if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                            _datefontsize = 14.3f;

                        // The low limit is drawn on its own at the start-label anchor. The other
                        // indices are interpolated between the limits.
                        if (i == 0)
                        {
                            double strvalue = Convert.ToDouble(_xyPlotLowLimitValue_Y);
                            // The default text has at most one decimal digit and uses the current
                            // culture. The data-type branches below replace it for the integer and
                            // hexadecimal types.
                            string str = String.Format("{0:0.#}", strvalue);
                            if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.FLOAT))
                            {
                                 
                            }
                            else if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.HEXADECIMAL))
                            {
                                // Hex turns the numeric value into hexadecimal digits, replacing
                                // the one-decimal text.
                                str = Microsoft.VisualBasic.Conversion.Hex(strvalue);
                            }
                            else if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.SIGNED))
                            {
                                // Values above int.MaxValue are clamped. Others go through
                                // Convert.ToInt32, which rounds to the nearest integer with ties
                                // to even, so 2.7 shows as 3 here while the interpolated labels
                                // floor it to 2. Values below int.MinValue are not clamped, and
                                // Convert.ToInt32 throws OverflowException for them.
                                int tempStr = 0;
                                if (strvalue > int.MaxValue)
                                    tempStr = int.MaxValue;
                                else tempStr = Convert.ToInt32(strvalue);
                                str = tempStr.ToString();
                            }
                            else if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.UNSIGNED))
                            {
                                // Same clamping at uint.MaxValue. A value that rounds below zero
                                // makes Convert.ToUInt32 throw OverflowException.
                                uint tempStr = 0;
                                if (strvalue > uint.MaxValue)
                                    tempStr = uint.MaxValue;
                                else tempStr = Convert.ToUInt32(strvalue);
                                str = tempStr.ToString();
                            }
                            else
                            {
                                uint tempStr = 0;
                                // Any other data type is capped at 99999999 and shown as a whole
                                // number.
                                if (strvalue > 99999999)
                                    tempStr = 99999999;
                                else tempStr = Convert.ToUInt32(strvalue);
                                strvalue = tempStr;
                                str = strvalue.ToString();
                            }
                            //added the below condition for displaythe decimal zero.
                            if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.FLOAT))
                            {
                                // Float text longer than 11 characters is cut to its first 11,
                                // because the last loop pass computes str.Remove(11, Length - 11).
                                // The result then gets a decimal zero. Example: "123456789012.3"
                                // becomes "12345678901" and then "12345678901.0".
                                string tempstr = str;
                                if (str.Length > 11)
                                {
                                    if (str.Length == 11)
                                    {
                                    }
                                    else
                                    {
                                        int temp = str.Length - 11;
                                        for (int i1 = 1; i1 <= temp; i1++)
                                        {
                                            tempstr = str.Remove(11, i1);

                                        }
                                        // Appends separator and "0" when the cut text has no
                                        // separator. The next check completes a text that was cut
                                        // right after its separator, as in "1234567890." becoming
                                        // "1234567890.0".
                                        if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + numberFormatInfo.NumberDecimalSeparator + "0";

                                        if (tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + "0";
                                         
                                    }

                                }
                                else
                                {
                                    // Short float text without a separator gets a trailing decimal
                                    // zero, so "12" becomes "12.0" while "3.5" stays as it is.
                                    if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                        tempstr = str + numberFormatInfo.NumberDecimalSeparator + "0";
                                }
                                str = tempstr;
                                 
                            }

                            // Drawn 8 pixels above the start anchor, which sits on the bottom edge
                            // of the frame.
                            pG.DrawString(str, new Font("Arial Narrow", _datefontsize * pG.PageScale),
                                MajorYLabelBrush, _trendTopLeftXofStartLblTxtY, _trendTopLeftYofStartLblTxtY - 4 - 4);
                        }
                        else
                        {
                            // Label value for line i is low + i × (high - low) / (_trendMajorDivY
                            // + 1). Example: low 0, high 100 and _trendMajorDivY = 4 give 20, 40,
                            // 60 and 80, and 100 at the top index 5.
                            double strvalue = Convert.ToDouble(_xyPlotLowLimitValue_Y + (i) * ((_xyPlotHighLimitValue_Y - _xyPlotLowLimitValue_Y) / (_xyPlotstProperties._trendMajorDivY + 1)));
                            string str = String.Format("{0:0.#}", strvalue);


                            if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.FLOAT))

                            {
                                 
                            }
                            else if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.HEXADECIMAL))
                            {
                                str = Microsoft.VisualBasic.Conversion.Hex(strvalue);
                            }
                            else if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.SIGNED))
                            {
                                Int32 tempStr = 0;
                                // Interpolated signed labels are floored before the upper clamp,
                                // so 19.9 shows as 19.
                                strvalue = Convert.ToDouble(Math.Floor(strvalue));
                                if (strvalue > int.MaxValue)
                                    strvalue = int.MaxValue;
                                tempStr = Convert.ToInt32(strvalue);
                                strvalue = tempStr;
                                str = strvalue.ToString();
                            }
                            else if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.UNSIGNED))
                            {

                                uint tempStr = 0;
                                // Unsigned labels are floored the same way; a floored value below
                                // zero makes Convert.ToUInt32 throw OverflowException.
                                strvalue = Convert.ToDouble(Math.Floor(strvalue));

                                if (strvalue > uint.MaxValue)
                                    strvalue = uint.MaxValue;
                                tempStr = Convert.ToUInt32(strvalue);
                                strvalue = tempStr;
                                str = strvalue.ToString();
                            }
                            else
                            {
                                 

                                // Same 99999999 cap as for the low-limit label.
                                uint tempStr = 0;
                                if (strvalue > 99999999)
                                    tempStr = 99999999;
                                else tempStr = Convert.ToUInt32(strvalue);
                                strvalue = tempStr;

                                str = strvalue.ToString();
                            }

                            //added the below condition for displaythe decimal zero.
                            if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.FLOAT))
                            {
                                // Same float padding as for the low-limit label: cut to 11
                                // characters, then ensure a decimal zero.
                                string tempstr = str;
                                if (str.Length > 11)
                                {
                                    if (str.Length == 11)
                                    {
                                    }
                                    else
                                    {
                                        int temp = str.Length - 11;
                                        for (int i1 = 1; i1 <= temp; i1++)
                                        {
                                            tempstr = str.Remove(11, i1);

                                        }
                                        if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + numberFormatInfo.NumberDecimalSeparator + "0";

                                        if (tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + "0";
                                         
                                    }

                                }
                                else
                                {
                                    if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                        tempstr = str + numberFormatInfo.NumberDecimalSeparator + "0";
                                }
                                str = tempstr;
                                 
                            }





                            // Drawn at the position prepared in _trendstMajorYLabel_T, shifted 4
                            // pixels up so the text centres roughly on its grid line.
                            pG.DrawString(str, new Font("Arial Narrow", _datefontsize * pG.PageScale),
                                MajorYLabelBrush, _trendstMajorYLabel_T[i]._trendTopleftXofMajorYGridLbltext,
                                _trendstMajorYLabel_T[i]._trendTopleftYofMajorYGridLbltext - 4);
                        }
                    }  //numbering on y axis.
                }
            }

             
            // Horizontal distance between vertical grid lines, again by integer division. Example:
            // a width of 235 with _trendMajorDivX = 4 gives 47.
            int Txx = Tx / (_xyPlotstProperties._trendMajorDivX + 1);  //spacing between grids

             
            for (int c = 0; c <= _xyPlotstProperties._trendMajorDivX + 1; c++)
            {
                   
                // Every vertical line spans the full frame height. Every X label sits 6 below the
                // frame bottom, in the band reserved by the 20-pixel lift.
                _trendTopLeftYofMajorXGrid[c] = _trendstBoundingRect._trendTopLeftYofTrendBoundingRect;
                _trendBottomRightYofMajorXGrid[c] = Convert.ToInt16(_trendTopLeftYofMajorXGrid[c] + Ty);
                _trendstMajorXLabel[c]._trendTopleftYofMajorXGridLbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + 6);

            }

             
            // The line x position is left + c × Txx in every font branch. Only the label offset
            // left of the line changes with the font and Format.
            for (int c = 0; c <= _xyPlotstProperties._trendMajorDivX + 1; c++)
            {
                if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
                {
                    _trendTopLeftXofMajorXGrid[c] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + c * Txx);
                    // With Format equal to 1, labels start 15 pixels left of their line whatever
                    // the font.
                    if (Format == 1)
                    {
                        _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 15);
                    }
                    else
                    {
                        // For the 5x7 font the labels start 20 left of their line, and the last,
                        // rightmost label 25 left, keeping it nearer the frame edge.
                        if (c == 0)
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20);
                        else if (c == _xyPlotstProperties._trendMajorDivX + 1)
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20 - 5);
                        else
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20);


                    }
                    _trendBottomRightXofMajorXGrid[c] = _trendTopLeftXofMajorXGrid[c];
                }
                else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
                {
                    _trendTopLeftXofMajorXGrid[c] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + c * Txx);
                    if (Format == 1)
                    {
                        _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 15);
                    }
                    else
                    {
                        // The 7x14 font uses 30 pixels, and 40 for the last label. The 10x14
                        // branch below uses 30, and 60 for the last label, since wider glyphs need
                        // more room.
                        if (c == 0)
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20 - 10);
                        else if (c == _xyPlotstProperties._trendMajorDivX + 1)
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - (20 + 20));
                        else
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20 - 10);
                    }
                    _trendBottomRightXofMajorXGrid[c] = _trendTopLeftXofMajorXGrid[c];
                }
                else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                {
                    _trendTopLeftXofMajorXGrid[c] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + c * Txx);
                    if (Format == 1)
                    {
                        _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 15);
                    }
                    else
                    {
                        if (c == 0)
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20 - 10);
                        else if (c == _xyPlotstProperties._trendMajorDivX + 1)
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20 - 40);
                        else
                            _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20 - 10);
                    }
                    _trendBottomRightXofMajorXGrid[c] = _trendTopLeftXofMajorXGrid[c];
                }
                else
                {
                    // Any other font value uses the plain offsets of 15 or 20 with no special end
                    // case.
                    _trendTopLeftXofMajorXGrid[c] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + c * Txx);
                    if (Format == 1)
                    {
                        _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 15);
                    }
                    else
                        _trendstMajorXLabel[c]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - 20);
                    _trendBottomRightXofMajorXGrid[c] = _trendTopLeftXofMajorXGrid[c];
                }
            }
            // The start X label takes the left-edge label position. Both X label y values sit 6
            // below the frame bottom, matching the per-line label rows.
            _xyPlotTopLeftXofStartLblTxtX = _trendstMajorXLabel[0]._trendTopleftXofMajorXGridLbltext;
            _xyPlotTopLeftYofEndXlbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + 6);


            _xyPlotTopLeftYofStartLblTxtX = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + 6);
        }


        /// <summary>
        /// Draws the interior vertical grid lines and the X value labels from the X arrays that
        /// DrawBoundingRect filled. It also records a position per vertical line into
        /// _trendstMajorYLabel. Calling it first, or after changing _trendMajorDivX, leaves the
        /// arrays null or of the wrong length.
        /// </summary>
        private void DrawXAxisLabel(Graphics pG)
        {



            // The net effect of these four lines is that _trendstMajorYLabel_T keeps the array
            // DrawBoundingRect filled, while _trendstMajorYLabel becomes a new empty array sized
            // for the X divisions.
            _trendstMajorYLabel_temp = new XYTrend.MajorYLabel[_xyPlotstProperties._trendMajorDivX + 2]; //Major Y label structure
            _trendstMajorYLabel_temp = _trendstMajorYLabel_T;
            _trendstMajorYLabel = new XYTrend.MajorYLabel[_xyPlotstProperties._trendMajorDivX + 2]; //Major Y label structure
            _trendstMajorYLabel_T = _trendstMajorYLabel_temp;

            // Gap subtracted from each vertical line's x when recording the per-line positions
            // below.
            int unit = CalculateSideGap();

            SolidBrush BoundingBrush;

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                BoundingBrush = new SolidBrush(Color.FromArgb((int)_xyGridTrueCol));
            else
                BoundingBrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_xyPlotstProperties._trendGridColorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[_xyPlotstProperties._trendGridColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_xyPlotstProperties._trendGridColorIndex, 2]));


             
            // Right-hand anchor for the end X label: 20 left of the frame's right edge with Format
            // equal to 1, otherwise 25.
            if  (Format == 1) 
                _xyPlotTopLeftXofEndXlbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightXofTrendBoundingRect - 20);
            else
                _xyPlotTopLeftXofEndXlbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightXofTrendBoundingRect - 25);

            
             
            if (ShapeDrawFlag)
            {

                if (Convert.ToBoolean(_trendGrid))
                {
                    for (int c = 1; c <= _xyPlotstProperties._trendMajorDivX; c++) //draw major divisons on x axis.
                    {
                        pG.DrawLine(new System.Drawing.Pen(BoundingBrush, _shapeLineWidth),
                        _trendTopLeftXofMajorXGrid[c], _trendTopLeftYofMajorXGrid[c],
                        _trendBottomRightXofMajorXGrid[c], _trendBottomRightYofMajorXGrid[c]);

                        // Each recorded position is the line's x minus the side gap, at the frame
                        // top. These entries are filled only when the grid is drawn, so they stay
                        // zero otherwise.
                        _trendstMajorYLabel[c]._trendTopleftXofMajorYGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[c] - Convert.ToInt16(unit));
                        _trendstMajorYLabel[c]._trendTopleftYofMajorYGridLbltext = Convert.ToInt16(_trendTopLeftYofMajorXGrid[c]);


                    }



                }
                // X labels depend only on _trendLabelMajorX, not on the grid flag, so they can
                // appear without vertical lines.
                if (Convert.ToBoolean(_trendLabelMajorX))
                {
                    SolidBrush MajorXLabelBrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 2]));
                    SolidBrush MajorYLabelBrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 2]));
                    #region code added to display label seperately
                    /*************************added for drawing x label*/
                     
                        

                    string strt = String.Empty;
                    // Culture number format used for the float padding, read the same way as in
                    // DrawBoundingRect.
                    NumberFormatInfo numberFormatInfo = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name, true).NumberFormat;
                     
                    // One label per X index, from the left edge (low limit) to the right edge
                    // (high limit).
                    for (int i = 0; i <= _xyPlotstProperties._trendMajorDivX +1; i++)
                    {
                        if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
                            _datefontsize = 7.2f;
                        if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
                            _datefontsize = 9.7f;
                        if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                            _datefontsize = 14.3f;



                        // Index 0 shows _xyPlotLowLimitValue_X directly. The formatting follows
                        // the Y-axis rules but is keyed on _trendDataType instead of
                        // _trendDataTypeY.
                        if (i == 0)
                        {
                            double strvalue = Convert.ToDouble(_xyPlotLowLimitValue_X);
                            strt = String.Format("{0:0.#}", strvalue);
                            if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                            {
                                
                                
                                
                            }
                            else if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.HEXADECIMAL))
                            {
                                // Hexadecimal text replaces the one-decimal default, as on the Y
                                // axis.
                                strt = Microsoft.VisualBasic.Conversion.Hex(strvalue);
                            }
                            else if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.SIGNED))
                            {
                                // Signed low-limit labels are clamped at int.MaxValue and rounded
                                // with ties to even, not floored.
                                int tempStr = 0;
                                if (strvalue > int.MaxValue)
                                    tempStr = int.MaxValue;
                                else tempStr = Convert.ToInt32(strvalue);
                                strt = tempStr.ToString();
                            }
                            else if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.UNSIGNED))
                            {
                                uint tempStr = 0;
                                if (strvalue > uint.MaxValue)
                                    tempStr = uint.MaxValue;
                                else tempStr = Convert.ToUInt32(strvalue);
                                strt = tempStr.ToString();
                            }
                            else
                            {
                                uint tempStr = 0;
                                if (strvalue > 99999999)
                                    tempStr = 99999999;
                                else tempStr = Convert.ToUInt32(strvalue);
                                strvalue = tempStr;
                                strt = strvalue.ToString();
                            }

                            //added the below condition for displaythe decimal zero.
                            if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                            {
                                // The float label is cut to 11 characters and given a decimal zero
                                // when it has no separator, the same rule as the Y labels.
                                string tempstr = strt;
                                if (strt.Length > 11)
                                {
                                    if (strt.Length == 11)
                                    {
                                    }
                                    else
                                    {
                                        int temp = strt.Length - 11;
                                        for (int i1 = 1; i1 <= temp; i1++)
                                        {
                                            tempstr = strt.Remove(11, i1);

                                        }
                                        if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + numberFormatInfo.NumberDecimalSeparator + "0";

                                        if (tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + "0";
                                        
                                    }

                                }
                                else
                                {
                                    if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                        tempstr = strt + numberFormatInfo.NumberDecimalSeparator + "0";
                                }
                                strt = tempstr;
                                
                            } 
                        }
                        else
                        {

                            // X label value for index i is low + i × (high - low) /
                            // (_trendMajorDivX + 1). Example: low 0, high 50 and _trendMajorDivX =
                            // 4 give 10, 20, 30 and 40, then 50 at the right edge.
                            double strvalue = Convert.ToDouble(_xyPlotLowLimitValue_X + (i) * ((_xyPlotHighLimitValue_X - _xyPlotLowLimitValue_X) / (_xyPlotstProperties._trendMajorDivX + 1)));
                            strt = String.Format("{0:0.#}", strvalue);


                            if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                            {
                                
                                
                                
                            }
                            else if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.HEXADECIMAL))
                            {
                                strt = Microsoft.VisualBasic.Conversion.Hex(strvalue);
                            }
                            else if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.SIGNED))
                            {
                                // Interpolated signed and unsigned X labels are floored before
                                // clamping, unlike the low-limit label above.
                                Int32 tempStr = 0;
                                strvalue = Convert.ToDouble(Math.Floor(strvalue));
                                if (strvalue > int.MaxValue)
                                    strvalue = int.MaxValue;
                                tempStr = Convert.ToInt32(strvalue);
                                strvalue = tempStr;
                                strt = strvalue.ToString();
                            }
                            else if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.UNSIGNED))
                            {

                                uint tempStr = 0;
                                strvalue = Convert.ToDouble(Math.Floor(strvalue));

                                if (strvalue > uint.MaxValue)
                                    strvalue = uint.MaxValue;
                                tempStr = Convert.ToUInt32(strvalue);
                                strvalue = tempStr;
                                strt = strvalue.ToString();
                            }
                            else
                            {

                                uint tempStr = 0;
                                if (strvalue > 99999999)
                                    tempStr = 99999999;
                                else tempStr = Convert.ToUInt32(strvalue);
                                strvalue = tempStr;

                                strt = strvalue.ToString();
                            }


                            //added the below condition for displaythe decimal zero.
                            if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                            {
                                // Float padding again: text over 11 characters is cut, and a
                                // missing decimal part becomes "0".
                                string tempstr = strt;
                                if (strt.Length > 11)
                                {
                                    if (strt.Length == 11)
                                    {
                                    }
                                    else
                                    {
                                        int temp = strt.Length - 11;
                                        for (int i1 = 1; i1 <= temp; i1++)
                                        {
                                            tempstr = strt.Remove(11, i1);

                                        }
                                        if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + numberFormatInfo.NumberDecimalSeparator + "0";

                                        if (tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator))
                                            tempstr = tempstr + "0";
                                         
                                    }

                                }
                                else
                                {
                                    if (!tempstr.EndsWith(numberFormatInfo.NumberDecimalSeparator) && !tempstr.Contains(numberFormatInfo.NumberDecimalSeparator))
                                        tempstr = strt + numberFormatInfo.NumberDecimalSeparator + "0";
                                }
                                strt = tempstr;
                                 
                            } 
                        }
                                                

                       // The point size comes from the font switch above, scaled by the graphics
                       // PageScale.
                       Font font =new Font("Arial Narrow", _datefontsize * pG.PageScale);


                       // Long texts start 8 left of the stored label x. Texts of 5 characters or
                       // fewer start 15 to its right, which roughly centres the text under its
                       // line. Example: stored x 80 puts "20" at 95 and "12345.6" at 72.
                       int pointX = 0;
                       if (strt.Length > 5)
                       {
                           pointX = _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext - 8;
                       }
                       else
                       {
                           pointX = _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext + 15;
                       }



                            // Text is raised 4 pixels from the stored label row, which itself sits
                            // 6 below the frame bottom.
                            pG.DrawString(strt, font,
                           MajorXLabelBrush, pointX,
                           _trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext - 4);
                          

                    }

                    #endregion



                }




            }
             

        }
        #endregion
    }
}
