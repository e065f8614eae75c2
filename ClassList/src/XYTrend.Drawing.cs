/*
 * Renders an XY trend shape with GDI+ as a sample picture: Draw paints the border and, once the
 * shape passes a size gate, the label, bounding rectangle and X-axis label. It then fills sample
 * markers and connecting lines at positions taken only from the shape's geometry, not from live
 * values. Colours come either from stored ARGB integers or from RGB rows of the product colour
 * table, depending on the product check. Positions for style 1 are first written into the shared
 * _tempDrawLine and _tempDrawLineY arrays, and lines are drawn between neighbouring entries
 * afterwards. StarPoints supplies star marker vertices, and OnMouseUp raises _trendFlag after the
 * base handling.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        /// <summary>
        /// Paints the whole shape in a fixed order: size check and border, then, if the shape is
        /// big enough, the frame parts, then the sample points when ShapeDrawFlag was already set
        /// on entry. It finishes by setting ShapeDrawFlag and copying the corner coordinates into
        /// _shapeEV3Shape. The size gate does not cover those last steps, so they run even for a
        /// shape too small for the frame.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pG)
        {
            CheckForMinObjectSize();
            // The border is drawn before the size gate, so even a shape too small for a plot still
            // gets its outline.
            DrawBorder(pG);
            // Size gate for everything except the border: height over 100, width over 100 plus the
            // side gap, and width wide enough for the label. For example, a 5-character label in a
            // 10-point font needs a width over 5*6 + 10 + 68 = 108. The font size is truncated by
            // the int cast, so a 10.5-point font counts as 10.
            if ((this._shapeHeight > 100) && (this._shapeWidth > (100 + CalculateSideGap())) && (this._shapeWidth > ((this._xyPlotLblText.Length * 6) + ((int)this._xyPlotLblMappedFont.Size) + 68)))
            {
                this.DrawObjectLabel(pG);
                // The bounding rectangle is adjusted after the label is drawn and before it is
                // painted, so the painted frame uses the adjusted values.
                this.AdjustBoundingRect();
                this.DrawBoundingRect(pG);
                this.DrawXAxisLabel(pG);
                if (_trendFlag == true)
                {
                }
                // ShapeDrawFlag is only set true at the end of Draw. A call that enters with it
                // false still draws the frame but skips every sample point, and the next call
                // draws them.
                if (this.ShapeDrawFlag)
                {
                    int iSideGap = CalculateSideGap();
                    // k2 is the usable vertical span, with 5 pixels trimmed from top and bottom.
                    // k3 is the horizontal span from the side gap to 25 pixels short of the right
                    // edge. k4 is a quarter of k2. For example, ty1 = 50 and ty2 = 260 give k2 =
                    // 255 - 55 = 200 and k4 = 50.
                    int k2 = System.Convert.ToInt32(this.ty2 - 5) - System.Convert.ToInt32(this.ty1 + 5);
                    int k3 = System.Convert.ToInt32(this.tx2 - 25) - System.Convert.ToInt32(this.tx1 + iSideGap);
                    int k4 = k2 / 4;
                    int xIteration = (this.tx2 - 25 - (this.tx1 + iSideGap)) % (this._xyPlotstProperties._trendMajorDivX + 1);
                    int i;
                    SolidBrush myBrush, myBrush2;
                    // In plot style 0, each configured tag is visited once, and its marker colour
                    // is picked by the same product check used everywhere in this method.
                    for (i = 0; i < this._trendNoofTags; i++)
                    {
                        if (this._xyPlotStyle == 0)
                        {
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                myBrush = new SolidBrush(Color.FromArgb((int)_xyTruePointCol[i]));
                            else
                                myBrush = new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[i], 0], (int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[i], 1], (int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[i], 2]));
                            // On products that pass the check, colours are raw ARGB integers from
                            // _xyTruePointCol. Otherwise they are built from the red, green and
                            // blue columns of ColorArray at the row given by
                            // _trendTagColorIndex[i].
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                            {
                                myBrush2 = new SolidBrush(Color.FromArgb((int)_xyTruePointCol[i]));
                                // The marker step is the shape size minus SideGap, split into
                                // XYNo_OfPoints + 1 slots and trimmed slightly. For example, width
                                // 300, SideGap 20 and 4 points give w = 280/5 - 5 = 51, and height
                                // 200 gives h = 180/5 - 2 = 34.
                                int w = (this._shapeWidth - SideGap) / (this.XYNo_OfPoints + 1) - 5;
                                int h = (this._shapeHeight - SideGap) / (this.XYNo_OfPoints + 1) - 2;
                                int x, y;
                                int xSiz = 10;
                                int ySiz = 10;

                                // Markers climb diagonally from the bottom-left. Marker k5 sits
                                // (k5+1) steps right of the left edge plus SideGap and (k5+1)
                                // steps above the bottom edge minus SideGap. This inner loop runs
                                // inside the tag loop, so each tag repaints the same positions in
                                // its own colour.
                                for (int k5 = 0; k5 < this.XYNo_OfPoints; k5++)
                                {
                                    x = (this._shapeTL.X + SideGap) + (k5 + 1) * w;
                                    y = (this._shapeBR.Y - SideGap) - (k5 + 1) * h;
                                    // Pointer size codes 0, 1 and 2 map to 10, 20 and 30 pixel
                                    // markers. Any other code leaves the size from the previous
                                    // iteration, which starts at 10.
                                    if (this.XYPointerSize == 0)
                                    {
                                        xSiz = ySiz = 10;
                                    }
                                    else if (this.XYPointerSize == 1)
                                    {
                                        xSiz = ySiz = 20;
                                    }
                                    else if (this.XYPointerSize == 2)
                                    {
                                        xSiz = ySiz = 30;
                                    }
                                    Rectangle ell = new Rectangle(x, y, xSiz, ySiz);
                                    // Markers are only filled when XYTrendPlotStyle is 0. Shape
                                    // code 0 gives a circle, 1 a square, and anything else a star.
                                    if (this.XYTrendPlotStyle == 0)
                                    {
                                        if (this.XYPointerShape == 0)

                                            pG.FillEllipse(myBrush2, ell);
                                        else
                                            if (this.XYPointerShape == 1)
                                                pG.FillRectangle(myBrush2, ell);
                                            else
                                            {
                                                // Star markers get a bounding box 10 pixels larger
                                                // than circles and squares. Antialiasing set here
                                                // stays on the Graphics for everything drawn after
                                                // it in this call.
                                                ell = new Rectangle(x, y, xSiz + 10, ySiz + 10);
                                                pG.SmoothingMode = SmoothingMode.AntiAlias;
                                                PointF[] starPoints = StarPoints(5, ell);
                                                pG.FillPolygon(myBrush2, starPoints);
                                            }

                                    }
                                }
                            }
                            else
                            {
                                // Without the product check, each tag gets one circle at a
                                // hand-placed position. Tags 1 and 3 sit near the left, and the
                                // others are shifted right by half of k3. Each circle's diameter
                                // is a twentieth of the shape height.
                                myBrush2 = new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[i], 0], (int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[i], 1], (int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[i], 2]));
                                // The vertical position is (i+1) quarters of k2 above ty2, so with
                                // k4 = 50 tag 1 sits 100 pixels up and tag 3 200 pixels up. The
                                // horizontal nudge i*k4/4 uses integer division after the
                                // multiply, so with i = 1 and k4 = 50 it is 50/4 = 12.
                                if ((i == 1) || (i == 3))
                                    pG.FillEllipse(myBrush2, System.Convert.ToInt32(tx1 + iSideGap) + i * k4 / 4, System.Convert.ToInt32(ty2) - (i * k4 + k4), (this._shapeHeight / 20), (this._shapeHeight / 20));
                                else if (i == 2) pG.FillEllipse(myBrush2, System.Convert.ToInt32(tx1 + iSideGap + i * k4 / 5) + k3 / 2, System.Convert.ToInt32(ty2 - 5) - (i * k4 + k4), (this._shapeHeight / 20), (this._shapeHeight / 20));
                                else
                                    pG.FillEllipse(myBrush2, System.Convert.ToInt32(tx1 + iSideGap + i * k4 / 5) + k3 / 2, System.Convert.ToInt32(ty2 - iSideGap) - (i * k4 + k4), (this._shapeHeight / 20), (this._shapeHeight / 20));

                            }
                        }
                    }
                    // Plot style 1 draws a single series of _NoOfPointNewStyle sample points
                    // instead of one marker per tag, using the first tag's colour for the markers.
                    if (this._xyPlotStyle == 1)
                    {
                        // NewPointRadious is used as the full width and height of each marker's
                        // ellipse. Half of it is added later to reach the marker's centre when
                        // joining points with lines.
                        double pointSize = NewPointRadious;
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        {
                            myBrush2 = new SolidBrush(Color.FromArgb((int)_xyTruePointCol[0]));
                        }
                        else
                        {
                            myBrush2 = new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[0], 0], (int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[0], 1], (int)CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[0], 2]));
                        }
                        string sk10;
                        sk10 = Convert.ToString(Convert.ToSingle(Convert.ToSingle(this._shapeWidth) / Convert.ToSingle(this._NoOfPointNewStyle)));

                        // _xyPOINTStyle selects the sample look: 0 fills markers, 2 draws only
                        // connecting lines, and 1 fills markers and then draws lines over them in
                        // the line colour.
                        if (this._xyPOINTStyle == 0)
                        {
                            // The position arrays are reallocated to the current point count on
                            // every draw. Each slot i holds the top-left corner of marker i.
                            _tempDrawLine = new double[this._NoOfPointNewStyle];
                            _tempDrawLineY = new double[this._NoOfPointNewStyle];

                            // When _NoOfPointNewStyle is 0 this loop and the later line loops do
                            // nothing. When it is 1 only the first marker is placed and no line
                            // segment is drawn.
                            for (i = 0; i < this._NoOfPointNewStyle; i++)
                            {
                                // The last point switches to the colour at
                                // _lastPointColorIndex[0], always taken from ColorArray even on
                                // products that pass the check. Because myBrush2 keeps that brush,
                                // any later fill in this call uses it too.
                                if (i == this._NoOfPointNewStyle - 1)
                                {
                                    myBrush2 = new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[this._lastPointColorIndex[0], 0], (int)CommonConstants.ProductDataInfo.ColorArray[this._lastPointColorIndex[0], 1], (int)CommonConstants.ProductDataInfo.ColorArray[this._lastPointColorIndex[0], 2]));
                                }
                                // Points are spread evenly along a rising diagonal. The base X is
                                // (tx2 - width) + iSideGap + i*(width - 2*iSideGap)/N, and the
                                // base Y is (ty1 + height) - iSideGap/2 - 9 - i*(height -
                                // iSideGap)/N. A fixed jitter then depends on which prime first
                                // divides i*i: 5 gives X-10 and Y-10, 3 gives X+8, 7 gives X+10
                                // and Y+15, 11 gives X+5 and Y+9, otherwise no shift. Because the
                                // tests run in that order, i = 15 takes the 5 rule and i = 21 the
                                // 3 rule.
                                if ((i * i % 5) == 0)
                                {
                                    // The first point is raised by 10 like other multiples of 5
                                    // but is not moved left, so it stays at the start of the span.
                                    if (i == 0)
                                    {
                                        pG.FillEllipse(myBrush2,
                                            Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i)),
                                            Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10),
                                            Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                        // Each coordinate is rounded to an int before being stored
                                        // as a double, and these stored corners are what the line
                                        // loops join.
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i));
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10);
                                    }
                                    else
                                    {
                                        pG.FillEllipse(myBrush2,
                                            Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) - 10),
                                            Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10),
                                            Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) - 10);
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10);
                                    }
                                }
                                else if ((i * i % 3) == 0)
                                {
                                    // Worked example for this case: width 300, height 200,
                                    // iSideGap 20 and N = 10 give an X step of 26 and a Y step of
                                    // 18. For i = 3 this gives X = (tx2 - 300) + 20 + 78 + 8 and Y
                                    // = (ty1 + 200) - 10 - 9 - 54. iSideGap/2 is integer division,
                                    // so an odd gap loses half a pixel.
                                    pG.FillEllipse(myBrush2,
                                        Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 8),
                                        Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i)),
                                        Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                    _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 8);
                                    _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i));
                                }
                                else if ((i * i % 7) == 0)
                                {
                                    pG.FillEllipse(myBrush2,
                                        Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 10),
                                        Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 15),
                                        Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                    _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 10);
                                    _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 15);
                                }
                                else if ((i * i % 11) == 0)
                                {
                                    pG.FillEllipse(myBrush2,
                                        Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 5),
                                        Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 9),
                                        Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                    _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 5);
                                    _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 9);
                                }
                                else
                                {
                                    sk10 = Convert.ToString(Convert.ToSingle(Convert.ToSingle(this._shapeWidth) / Convert.ToSingle(this._NoOfPointNewStyle)));
                                    pG.FillEllipse(myBrush2,
                                        Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i)),
                                        Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i)),
                                        Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                    _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i));
                                    _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i));
                                }

                            }

                            for (i = 0; i < this._NoOfPointNewStyle - 1; i++)
                            {
                                Point startP = new Point((Convert.ToInt32(_tempDrawLine[i] + 3.5)), Convert.ToInt32(_tempDrawLineY[i] + pointSize / 2));
                                Point endP = new Point((Convert.ToInt32(_tempDrawLine[i + 1] + 3.5)), Convert.ToInt32(_tempDrawLineY[i + 1] + pointSize / 2));

                            }
                        }
                        else
                            if (this._xyPOINTStyle == 2)
                            {
                                // Line-only style: positions are computed with the same formulas
                                // and jitter as the marker styles, but nothing is filled. The
                                // brush holds the line colour instead of the point colour.
                                _tempDrawLine = new double[this._NoOfPointNewStyle];
                                _tempDrawLineY = new double[this._NoOfPointNewStyle];
                                // The line colour comes from _xyTrueLineCol[0] on products that
                                // pass the check, and from the ColorArray row at
                                // _lineColorIndex[0] otherwise.
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    myBrush2 = new SolidBrush(Color.FromArgb((int)_xyTrueLineCol[0]));
                                }
                                else
                                {
                                    myBrush2 = new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[this._lineColorIndex[0], 0], (int)CommonConstants.ProductDataInfo.ColorArray[this._lineColorIndex[0], 1], (int)CommonConstants.ProductDataInfo.ColorArray[this._lineColorIndex[0], 2]));
                                }
                                // No last-point colour switch happens here, since no markers are
                                // drawn in this style.
                                for (i = 0; i < this._NoOfPointNewStyle; i++)
                                {
                                    if ((i * i % 5) == 0)
                                    {
                                        if (i == 0)
                                        {
                                            _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i));
                                            _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10);
                                        }
                                        else
                                        {
                                            _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) - 10);
                                            _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10);
                                        }
                                    }
                                    else if ((i * i % 3) == 0)
                                    {
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 8);
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i));
                                    }
                                    else if ((i * i % 7) == 0)
                                    {
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 10);
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 15);
                                    }
                                    else if ((i * i % 11) == 0)
                                    {
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 5);
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 9);
                                    }
                                    else
                                    {
                                        sk10 = Convert.ToString(Convert.ToSingle(Convert.ToSingle(this._shapeWidth) / Convert.ToSingle(this._NoOfPointNewStyle)));
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i));
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i));
                                    }

                                }

                                // Consecutive stored points are joined, giving N-1 segments for N
                                // points.
                                for (i = 0; i < this._NoOfPointNewStyle - 1; i++)
                                {
                                    // Half of pointSize is added to each stored top-left corner so
                                    // segments meet at the marker centres, keeping the lines
                                    // aligned with the markers that the combined style paints at
                                    // the same spots.
                                    Point startP = new Point(Convert.ToInt32(_tempDrawLine[i] + Convert.ToSingle(pointSize / 2)), Convert.ToInt32(_tempDrawLineY[i] + pointSize / 2));
                                    Point endP = new Point(Convert.ToInt32(_tempDrawLine[i + 1] + Convert.ToSingle(pointSize / 2)), Convert.ToInt32(_tempDrawLineY[i + 1] + pointSize / 2));

                                    // A new Pen of width LineWidth is created for every segment
                                    // from the line brush.
                                    pG.DrawLine(new System.Drawing.Pen(myBrush2, (float)this.LineWidth), startP, endP);
                                }
                            }
                            else if (this._xyPOINTStyle == 1)
                            {
                                // The combined style keeps two brushes: myBrush2 for the markers,
                                // including the last-point colour, and heavyLineBrush for the
                                // connecting lines.
                                SolidBrush heavyLineBrush;
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    heavyLineBrush = new SolidBrush(Color.FromArgb((int)_xyTrueLineCol[0]));
                                }
                                else
                                {
                                    heavyLineBrush = new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[this._lineColorIndex[0], 0], (int)CommonConstants.ProductDataInfo.ColorArray[this._lineColorIndex[0], 1], (int)CommonConstants.ProductDataInfo.ColorArray[this._lineColorIndex[0], 2]));
                                }
                                // Fresh arrays again, so positions from a previous draw or style
                                // are never mixed into this series.
                                _tempDrawLine = new double[this._NoOfPointNewStyle];
                                _tempDrawLineY = new double[this._NoOfPointNewStyle];
                                // Same placement and jitter rules as the marker-only style. Each
                                // marker is filled and its corner stored in one pass, so the
                                // stored positions always match the painted ones.
                                for (i = 0; i < this._NoOfPointNewStyle; i++)
                                {
                                    if (i == this._NoOfPointNewStyle - 1)
                                    {
                                        myBrush2 = new SolidBrush(Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[this._lastPointColorIndex[0], 0], (int)CommonConstants.ProductDataInfo.ColorArray[this._lastPointColorIndex[0], 1], (int)CommonConstants.ProductDataInfo.ColorArray[this._lastPointColorIndex[0], 2]));
                                    }
                                    if ((i * i % 5) == 0)
                                    {
                                        if (i == 0)
                                        {
                                            pG.FillEllipse(myBrush2,
                                                Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i)),
                                                Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10),
                                                Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                            _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i));
                                            _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10);
                                        }
                                        else
                                        {
                                            pG.FillEllipse(myBrush2,
                                                Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) - 10),
                                                Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10),
                                                Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                            _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) - 10);
                                            _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) - 10);
                                        }
                                    }
                                    else if ((i * i % 3) == 0)
                                    {
                                        pG.FillEllipse(myBrush2,
                                            Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 8),
                                            Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i)),
                                            Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 8);
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i));
                                    }
                                    else if ((i * i % 7) == 0)
                                    {
                                        pG.FillEllipse(myBrush2,
                                            Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 10),
                                            Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 15),
                                            Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 10);
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 15);
                                    }
                                    else if ((i * i % 11) == 0)
                                    {
                                        pG.FillEllipse(myBrush2,
                                            Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 5),
                                            Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 9),
                                            Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i) + 5);
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i) + 9);
                                    }
                                    else
                                    {
                                        sk10 = Convert.ToString(Convert.ToSingle(Convert.ToSingle(this._shapeWidth) / Convert.ToSingle(this._NoOfPointNewStyle)));
                                        pG.FillEllipse(myBrush2,
                                            Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i)),
                                            Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i)),
                                            Convert.ToInt32(pointSize), Convert.ToInt32(pointSize));
                                        _tempDrawLine[i] = Convert.ToInt32(Convert.ToSingle(this.tx2 - this._shapeWidth) + iSideGap + Convert.ToSingle((Convert.ToSingle(this._shapeWidth - iSideGap * 2)) / (this._NoOfPointNewStyle) * i));
                                        _tempDrawLineY[i] = Convert.ToInt32(Convert.ToSingle(this.ty1 + this._shapeHeight) - iSideGap / 2 - 9 - Convert.ToSingle((Convert.ToSingle(this._shapeHeight) - iSideGap) / (this._NoOfPointNewStyle) * i));
                                    }

                                }

                                // Lines are drawn after all markers are filled, so each segment is
                                // painted on top of the markers it joins.
                                for (i = 0; i < this._NoOfPointNewStyle - 1; i++)
                                {
                                    Point startP = new Point(Convert.ToInt32(_tempDrawLine[i] + Convert.ToSingle(pointSize / 2)), Convert.ToInt32(_tempDrawLineY[i] + pointSize / 2));
                                    Point endP = new Point(Convert.ToInt32(_tempDrawLine[i + 1] + Convert.ToSingle(pointSize / 2)), Convert.ToInt32(_tempDrawLineY[i + 1] + pointSize / 2));

                                    // The line width is converted to float for the Pen, matching
                                    // the line-only style, with a new Pen for each segment.
                                    pG.DrawLine(new System.Drawing.Pen(heavyLineBrush, Convert.ToSingle(this.LineWidth)), startP, endP);
                                }
                            }
                    }
                }
            }
            // Set after every Draw, whether or not the size gate passed, so the sample points
            // appear from the next draw onward.
            this.ShapeDrawFlag = true;

            // The corners are stored as 16-bit values. Convert.ToInt16 throws OverflowException
            // for any coordinate outside -32768 to 32767, so the shape's corners must stay in that
            // range.
            this._shapeEV3Shape._TopLeftX = Convert.ToInt16(this._shapeTL.X);
            this._shapeEV3Shape._TopLeftY = Convert.ToInt16(this._shapeTL.Y);
            this._shapeEV3Shape._BottomRightX = Convert.ToInt16(this._shapeBR.X);
            this._shapeEV3Shape._BottomRightY = Convert.ToInt16(this._shapeBR.Y);
        }

        /// <summary>
        /// Builds the vertices of a star with num_points tips inscribed in the ellipse of bounds,
        /// starting straight up at -π/2. The angle step is 4π/num_points, so each vertex skips one
        /// tip. With 5 points the step is 144°, and the polygon traces a pentagram in a single
        /// stroke.
        /// </summary>
        private PointF[] StarPoints(int num_points, Rectangle bounds)
        {
            // Make room for the points.
            PointF[] result = new PointF[num_points];

            // Get the center.
            double cx = bounds.Width / 2;
            // The half-sizes use integer division before becoming double, so a 21-pixel box gives
            // a radius of 10, not 10.5. For a 20x20 box at (x, y), the centre is (x+10, y+10) and
            // the first vertex is (x+10, y).
            double cy = bounds.Height / 2;
            double x0 = bounds.X + cx;
            double y0 = bounds.Y + cy;

            // Get the points.
            double theta = -Math.PI / 2;
            // Because the path crosses itself, FillPolygon's default alternate fill mode leaves
            // the central pentagon of a five-point star unfilled.
            double dtheta = 4 * Math.PI / num_points;
            for (int i = 0; i < num_points; i++)
            {
                // Point i.
                result[i] = new PointF(
                    (float)(x0 + cx * Math.Cos(theta)),
                    (float)(y0 + cy * Math.Sin(theta)));
                theta += dtheta;
            }

            return result;
        }

        /// <summary>
        /// Runs the base mouse-up handling first, then raises _trendFlag.
        /// </summary>
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
            this._trendFlag = true;
        }


    }
}
