/*
 * Models a drawn line on an editor screen: two endpoints held in _shapeTL (start) and _shapeBR
 * (end), painted with GDI+, hit-tested, dragged or resized with the mouse, and saved either as a
 * binary record or as rows in an XML data set. Mouse handling shares the drag origin x1/y1, which
 * IsPointInShape sets and OnMouseMove and onResizing advance after each applied step, so the first
 * drag step is measured from the point of the last hit test. Draw also fills the thickness stroke
 * arrays that the unsnapped move checks read, and copies the on-screen geometry and width into the
 * panel record _shapeEV3Shape. Write and Read use one field order, and SetTotalSize must count the
 * same bytes Write emits, so those three change together. WriteXML and ReadXML keep one row per
 * line in a file named by the type code and match rows by object ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace ClassList
{
    /// <summary>
    /// _shapeTL is the start point and _shapeBR the end point, and neither is normalised. TL may
    /// lie right of or below BR, which is why hit testing, clamping and the thickness layout all
    /// work from the raw pair rather than assuming an ordered box.
    /// </summary>
    [Serializable]
    public class Line : Shape
    {
        // Determines the allowed deviation of line from actual cursor position -
        // during polyline drawing
        private const float _lineAllowedLineDeviation = 3.5F;
        /// <summary>
        /// IsPointInShape treats a line whose slope magnitude is at least 12 as near vertical.
        /// Outside the bounding box it then accepts points in a box widened by 3 pixels on each
        /// side in X.
        /// </summary>
        private const float _lineAllowedSlopdeviat = 12.0F;
        /// <summary>
        /// IsPointInShape treats a line whose slope magnitude is at most 0.025 as near horizontal.
        /// That is, at most 1 pixel of rise per 40 pixels of run. Such a line is hit through a box
        /// widened by 3 pixels in Y.
        /// </summary>
        private const float _lineAlloswedAngleDeviate = 0.025F;

        /// <summary>
        /// These are eight 6-byte tag address buffers, one indirect and one direct for each
        /// coordinate of each endpoint. Write emits them only when LinePositionTag is set, always
        /// indirect before direct in the order start X, start Y, end X, end Y. Read fills them in
        /// place in that same order.
        /// </summary>
        protected byte[] _LineStartXDirectAddressOfTag;
        protected byte[] _LineStartXIndirectAddressOfTag;
        protected byte[] _LineStartYDirectAddressOfTag;
        protected byte[] _LineStartYIndirectAddressOfTag;
        protected byte[] _LineEndXDirectAddressOfTag;
        protected byte[] _LineEndXIndirectAddressOfTag;
        protected byte[] _LineEndYDirectAddressOfTag;
        protected byte[] _LineEndYIndirectAddressOfTag;
        /// <summary>
        /// These hold the endpoints of the offset strokes from the last Draw of a thick line.
        /// Plus-side strokes are stored first, then minus-side ones. They are recomputed on each
        /// paint and are not part of the record Write produces.
        /// </summary>
        protected Point[] _LineThicknessShapeTL;
        protected Point[] _LineThicknessShapeBR;

        private uint _lineTrueCol;

        /// <summary>
        /// This is the Win32 GetPixel entry point from gdi32. It returns the colour of one pixel of
        /// a device context as a COLORREF packed into an int, or CLR_INVALID when the point lies
        /// outside the clipping region.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetPixel")]
        public static extern int GetPixel(
     IntPtr hdc,   // handle to DC
     int x,  // x-coordinate of pixel
    int y   // y-coordinate of pixel
    );

        /// <summary>
        /// x1 and y1 are the drag origin in pointer coordinates. Each applied move or resize step
        /// advances them to the current pointer, so the next delta is incremental from the last
        /// accepted position rather than measured from the original press point.
        /// </summary>
        public int x1 = 0;
        public int y1 = 0;

        /// <summary>
        /// Defaults: a 10 by 10 line at the origin, 1 pixel wide, black. Outside factory screens,
        /// both animation tags are set to the default register tag.
        /// </summary>
        public Line()
        {
            _shapeTL = new Point(0, 0);
            _shapeBR = new Point(10, 10);
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.LINE;
            // The screen size is 4 bytes below the object size. At this point neither total counts
            // animation bytes or the position-tag block; SetTotalSize adds those once the line's
            // settings are known.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 8);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 8);
            // The same type code 13 names the XML template and the saved XML file in WriteXML and
            // ReadXML, so the three must agree.
            _shapeEV3Shape._ObjectType = Convert.ToByte(13);
            // The shared counter is pre-incremented, so the first Line ever created gets count 1
            // and every later constructor call gets the next value.
            _lineObjectCount = ++_lineObjectID;
            // The default line is opaque black as a true colour. The coordinate constructor does
            // not set a true colour, and the copy constructor copies it only for QT products.
            _shapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();

            // Each buffer is exactly 6 bytes. Write copies each array whole, so their lengths make
            // up the 48 tag bytes of the position-tag block.
            _LineStartXDirectAddressOfTag = new byte[6];
            _LineStartXIndirectAddressOfTag = new byte[6];
            _LineStartYDirectAddressOfTag = new byte[6];
            _LineStartYIndirectAddressOfTag = new byte[6];
            _LineEndXDirectAddressOfTag = new byte[6];
            _LineEndXIndirectAddressOfTag = new byte[6];
            _LineEndYDirectAddressOfTag = new byte[6];
            _LineEndYIndirectAddressOfTag = new byte[6];
            // On factory screens the two animation tag IDs are not assigned here, so they keep
            // whatever value they held before this constructor body ran.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;

            }
            // Four entries are enough for the offset strokes of widths up to 5, which is the
            // largest width the move checks in OnMouseMove handle.
            _LineThicknessShapeTL = new Point[4];
            _LineThicknessShapeBR = new Point[4];
        }
        /// <summary>
        /// This constructor builds a line from an explicit start and end point. Unlike the default
        /// constructor, it sets ShapeName and leaves the true colour and the animation tag IDs
        /// unassigned.
        /// </summary>
        public Line(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            // Negative endpoints are clamped to 0, but width and height are computed from the
            // unclamped arguments.
            _shapeTL.X = pStartX < 0 ? 0 : pStartX;
            _shapeTL.Y = pStartY < 0 ? 0 : pStartY;
            _shapeBR.X = pEndX < 0 ? 0 : pEndX;
            _shapeBR.Y = pEndY < 0 ? 0 : pEndY;
            _shapeLineWidth = 1;
            // For example, Line(-5, 2, 10, 2) stores TL.X as 0 but sets _shapeWidth to 15 rather
            // than 10, with height 0. Either value is negative when the end point lies left of or
            // above the start.
            _shapeHeight = pEndY - pStartY;
            _shapeWidth = pEndX - pStartX;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.LINE;
            // Only this constructor assigns the display name. The default and copy constructors
            // leave ShapeName unassigned.
            ShapeName = CommonConstants.StrLine;
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 8);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 8);
            _shapeEV3Shape._ObjectType = Convert.ToByte(13);
            _lineObjectCount = ++_lineObjectID;
            _LineStartXDirectAddressOfTag = new byte[6];
            _LineStartXIndirectAddressOfTag = new byte[6];
            _LineStartYDirectAddressOfTag = new byte[6];
            _LineStartYIndirectAddressOfTag = new byte[6];
            _LineEndXDirectAddressOfTag = new byte[6];
            _LineEndXIndirectAddressOfTag = new byte[6];
            _LineEndYDirectAddressOfTag = new byte[6];
            _LineEndYIndirectAddressOfTag = new byte[6];
            _LineThicknessShapeTL = new Point[4];
            _LineThicknessShapeBR = new Point[4];
        }
        /// <summary>
        /// This copy constructor builds a new line from pLine. Geometry, width, height, flash
        /// speed, animation and position tags are copied. The Z level resets to 0, and a new object
        /// count is drawn from the shared counter.
        /// </summary>
        public Line(Line pLine)
        {
            // Point is a struct, so the copy gets its own endpoint values. Moving either line
            // later does not move the other.
            _shapeTL = pLine.ShapeTL;
            _shapeBR = pLine.ShapeBR;
            // QT products copy the true colour. Other products copy the palette colour and its
            // index.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeFgTrueCol = pLine._shapeFgTrueCol;
            }
            else
            {
                _shapeLineColor = pLine._shapeLineColor;
                // _FGColor receives the palette index of the copied colour. Read and ReadXML turn
                // that index back into a Color through ColorArray.
                _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(_shapeLineColor);
            }
            _shapeLineWidth = pLine._shapeLineWidth;
            _shapeHeight = pLine._shapeHeight;
            _shapeWidth = pLine._shapeWidth;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.LINE;
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 8);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 8);
            _shapeEV3Shape._ObjectType = Convert.ToByte(13);
            _lineObjectCount = ++_lineObjectID;
            FlashScrollSpeed = pLine.FlashScrollSpeed;
            // This second product check uses ProductIdentifier rather than
            // ProductDataInfo.iProductID. The separate red, green and blue parts are copied only
            // when that identifier is a QT product.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _shapeLineColor_r = pLine._shapeLineColor_r;
                _shapeLineColor_g = pLine._shapeLineColor_g;
                _shapeLineColor_b = pLine._shapeLineColor_b;
            }
            // Animation is copied before the position tags. The tag byte arrays are shared with
            // the source line, not cloned.
            SetAnimation(pLine);

            LinePositionTag = pLine.LinePositionTag;
            LineStartXIndirectAddressTag = pLine.LineStartXIndirectAddressTag;
            LineStartXDirectAddressTag = pLine.LineStartXDirectAddressTag;
            // Tag IDs are plain ints, so they are copied by value, unlike the tag byte arrays
            // above.
            LineStartXIndirectAddressTagID = pLine.LineStartXIndirectAddressTagID;
            LineStartXDirectAddressTagID = pLine.LineStartXDirectAddressTagID;

            LineStartYIndirectAddressTag = pLine.LineStartYIndirectAddressTag;
            LineStartYDirectAddressTag = pLine.LineStartYDirectAddressTag;
            LineStartYIndirectAddressTagID = pLine.LineStartYIndirectAddressTagID;
            LineStartYDirectAddressTagID = pLine.LineStartYDirectAddressTagID;

            LineEndXIndirectAddressTag = pLine.LineEndXIndirectAddressTag;
            LineEndXDirectAddressTag = pLine.LineEndXDirectAddressTag;
            LineEndXIndirectAddressTagID = pLine.LineEndXIndirectAddressTagID;
            LineEndXDirectAddressTagID = pLine.LineEndXDirectAddressTagID;

            LineEndYIndirectAddressTag = pLine.LineEndYIndirectAddressTag;
            LineEndYDirectAddressTag = pLine.LineEndYDirectAddressTag;
            LineEndYIndirectAddressTagID = pLine.LineEndYIndirectAddressTagID;
            LineEndYDirectAddressTagID = pLine.LineEndYDirectAddressTagID;

            // The copy gets fresh stroke arrays with every entry at (0, 0). They stay that way
            // until the copy is first drawn.
            _LineThicknessShapeTL = new Point[4];
            _LineThicknessShapeBR = new Point[4];
        }

        /// <summary>
        /// This returns whether (pX, pY) hits the line. Inside the endpoints' bounding box a
        /// distance-from-line test decides. Outside it, near-horizontal and near-vertical lines get
        /// boxes widened by 3 pixels, because Rectangle.Contains never matches a box of zero height
        /// or width.
        /// </summary>
        public override bool IsPointInShape(int pX, int pY)
        {
            // The hit point is kept in x1/y1 because OnMouseMove and onResizing measure drag
            // deltas from it. A hit test therefore always resets the drag origin.
            x1 = pX;
            y1 = pY;

            // These local copies are ordered so that the rectangle built below has a non-negative
            // width and height. The fields themselves are left untouched.
            int X1 = _shapeTL.X;
            int Y1 = _shapeTL.Y;
            int X2 = _shapeBR.X;
            int Y2 = _shapeBR.Y;
            int iTemp;
            if (X1 > X2)
            {
                iTemp = X1;
                X1 = X2;
                X2 = iTemp;
            }
            if (Y1 > Y2)
            {
                iTemp = Y1;
                Y1 = Y2;
                Y2 = iTemp;
            }
            // The slope is taken from the unswapped endpoints, so it keeps its sign for either
            // drawing direction. For a vertical line the divisor is zero and float division gives
            // infinity or NaN rather than throwing; the steep-line branch below handles the
            // infinity case.
            float fSlope = ((float)(_shapeBR.Y - _shapeTL.Y)) / ((float)(_shapeBR.X - _shapeTL.X));
            // fCons is the Y intercept c in y = slope * x + c. For example, TL (0, 5) and BR (10,
            // 15) give slope 1 and c 5, so a pointer at (4, 10) is 1 pixel off the line and counts
            // as a hit.
            float fCons = _shapeTL.Y - fSlope * (_shapeTL.X);
            // Contains excludes the right and bottom edges. A horizontal line therefore never
            // passes this test, since its box has height 0, and falls through to the widened-box
            // branches below.
            if (new Rectangle(X1, Y1, X2 - X1, Y2 - Y1).Contains(pX, pY))
            {
                // The test measures vertical distance from the line y = slope * x + c, not
                // perpendicular distance. On a steep line a small horizontal miss becomes a large
                // vertical one, so steep lines depend on the widened box below. For example, with
                // slope 1 and c 0, the point (10, 12) is 2 pixels off and passes the 3.5 limit.
                if (y1 - (fSlope * x1 + fCons) < _lineAllowedLineDeviation && y1 - (fSlope * x1 + fCons) > -_lineAllowedLineDeviation)
                    return true;
            }
            else if (fSlope >= -_lineAlloswedAngleDeviate && fSlope <= _lineAlloswedAngleDeviate && Y1 <= pY + _lineAllowedLineDeviation && Y1 >= pY - _lineAllowedLineDeviation)
            {
                // The near-horizontal box runs from 3 above Y1 to 3 below Y2. For the line (10,
                // 20) to (50, 20), slope 0, a pointer at (30, 22) passes the 3.5 check and lies in
                // the box (10, 17, 40, 6), so it hits.
                if (new Rectangle(X1, Y1 - 3, X2 - X1, Y2 - Y1 + 6).Contains(pX, pY))
                    return true;
            }
            else if (fSlope >= _lineAllowedSlopdeviat || fSlope <= -_lineAllowedSlopdeviat)
            {
                // A vertical line gives an infinite slope and lands here. For example, (40, 10) to
                // (40, 60) with a pointer at (42, 30) falls in the box (37, 10, 6, 50). A
                // zero-length line gives NaN, which fails every comparison, so it is never hit.
                if (new Rectangle(X1 - 3, Y1, X2 - X1 + 6, Y2 - Y1).Contains(pX, pY))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// This paints the line and then syncs the panel record. Width 1 draws a single stroke.
        /// Wider lines choose among a vertical, a steep and a shallow layout, draw the offset
        /// strokes and record each one for the move checks.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            // QT products rebuild _shapeLineColor from the stored true colour on every paint. For
            // them, setting _shapeLineColor alone does not change what is drawn.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                _shapeLineColor = Color.FromArgb((int)_shapeFgTrueCol);

            // The endpoints are clamped to the form size before drawing, and the clamped values
            // are written back into the shape. Drawing can therefore change the stored geometry.
            if (_shapeBR.X > CommonConstants.MaximumFormSize)
                _shapeBR.X = CommonConstants.MaximumFormSize;
            if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                _shapeBR.Y = CommonConstants.MaximumFormSize;
            if (_shapeTL.X > CommonConstants.MaximumFormSize)
                _shapeTL.X = CommonConstants.MaximumFormSize;
            if (_shapeTL.Y > CommonConstants.MaximumFormSize)
                _shapeTL.Y = CommonConstants.MaximumFormSize;
            // The pen is always 1 pixel wide. Thickness comes from drawing several 1-pixel
            // strokes, not from a wider pen.
            Pen pen = new Pen(_shapeLineColor, 1);
            if (_shapeLineWidth > 1)
            {
                // These are working copies of the already clamped endpoints. Stroke offsets are
                // added to these copies, never to the fields.
                int iStartX = _shapeTL.X;
                int iStartY = _shapeTL.Y;
                int iEndX = _shapeBR.X;
                int iEndY = _shapeBR.Y;
                int iDistX = iEndX - iStartX;
                int iDistY = iEndY - iStartY;
                float faSlope = 0, faAbsSlope = 0;
                // Thick lines are drawn as the centre stroke plus (width - 1) parallel 1-pixel
                // strokes. For an odd extra count, the extra stroke goes on the minus side. For
                // example, width 4 gives 3 extra strokes: 1 on the plus side and 2 on the minus
                // side.
                byte bLineThickness = _shapeLineWidth;

                // When X is the same at both ends the line is vertical, and every offset stroke is
                // shifted in X only.
                if (iDistX == 0)
                {
                    pGraphics.DrawLine(pen, _shapeTL, _shapeBR);
                    // The centre stroke counts as one pixel of width, so only width - 1 offset
                    // strokes remain to be drawn.
                    bLineThickness--;
                    if (bLineThickness % 2 == 0)
                    {
                        // For example, width 5 at X 40 leaves 4 extra strokes: X 41 and 42 at
                        // indexes 0 and 1 here, then X 39 and 38 at indexes 2 and 3 in the next
                        // loop.
                        for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                        {
                            pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX + iLoopcnt), iStartY,
                                                                           (iEndX + iLoopcnt), iEndY);
                            // The offset strokes are recorded in the thickness arrays, which hold
                            // 4 entries. The move bounds checks in OnMouseMove read these entries,
                            // so Draw must run before a thick line is dragged. Widths above 5
                            // would index past the 4 entries.
                            _LineThicknessShapeTL[iLoopcnt - 1] = new Point((iStartX + iLoopcnt), iStartY);
                            _LineThicknessShapeBR[iLoopcnt - 1] = new Point((iEndX + iLoopcnt), iEndY);
                        }
                        for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                        {
                            pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX - iLoopcnt), iStartY,
                                                                           (iEndX - iLoopcnt), iEndY);
                            // Minus-side strokes are stored right after the plus-side ones,
                            // starting at index bLineThickness / 2.
                            _LineThicknessShapeTL[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point((iStartX - iLoopcnt), iStartY);
                            _LineThicknessShapeBR[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point((iEndX - iLoopcnt), iEndY);
                        }
                    }
                    else
                    {
                        for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                        {
                            pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX + iLoopcnt), iStartY,
                                                                           (iEndX + iLoopcnt), iEndY);
                            _LineThicknessShapeTL[iLoopcnt - 1] = new Point((iStartX + iLoopcnt), iStartY);
                            _LineThicknessShapeBR[iLoopcnt - 1] = new Point((iEndX + iLoopcnt), iEndY);
                        }
                        // For example, width 4 at X 40 leaves 3 extra strokes: X 41 at index 0,
                        // then X 39 and 38 at indexes 2 and 3. Index 1 is not written. Width 2
                        // writes only index 1. OnMouseMove checks exactly these indexes.
                        for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                        {
                            pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX - iLoopcnt), iStartY,
                                                                           (iEndX - iLoopcnt), iEndY);
                            _LineThicknessShapeTL[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point((iStartX - iLoopcnt), iStartY);
                            _LineThicknessShapeBR[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point((iEndX - iLoopcnt), iEndY);
                        }

                    }
                }
                else
                {
                    if (iDistX != 0)
                        faSlope = (float)(_shapeBR.Y - _shapeTL.Y) / (float)(_shapeBR.X - _shapeTL.X);
                    // This is the absolute slope. For example, (0, 0) to (10, 30) gives 3, a steep
                    // line thickened in X, while (0, 0) to (30, 10) gives 0.33, a shallow line
                    // thickened in Y.
                    if (faSlope > 0)
                        faAbsSlope = faSlope;
                    else
                        faAbsSlope = faSlope * (-1);
                    // The non-vertical centre stroke uses a new pen of the line colour, not the
                    // pen created above.
                    pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, iStartY,
                                                               iEndX, iEndY);
                    bLineThickness--;
                    // A steep line (|slope| >= 1) is thickened sideways in X. A shallow line is
                    // thickened in Y, so the strokes stay visually separated.
                    if (faAbsSlope >= 1)
                    {
                        // Steep lines use the same index layout as vertical ones: plus-side
                        // strokes first, and an odd count puts its extra stroke on the minus side.
                        if (bLineThickness % 2 == 0)
                        {
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX + iLoopcnt), iStartY,
                                                                               (iEndX + iLoopcnt), iEndY);
                                _LineThicknessShapeTL[iLoopcnt - 1] = new Point((iStartX + iLoopcnt), iStartY);
                                _LineThicknessShapeBR[iLoopcnt - 1] = new Point((iEndX + iLoopcnt), iEndY);
                            }
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX - iLoopcnt), iStartY,
                                                                               (iEndX - iLoopcnt), iEndY);
                                _LineThicknessShapeTL[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point((iStartX - iLoopcnt), iStartY);
                                _LineThicknessShapeBR[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point((iEndX - iLoopcnt), iEndY);
                            }
                        }
                        else
                        {
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX + iLoopcnt), iStartY,
                                                                               (iEndX + iLoopcnt), iEndY);
                                _LineThicknessShapeTL[iLoopcnt - 1] = new Point((iStartX + iLoopcnt), iStartY);
                                _LineThicknessShapeBR[iLoopcnt - 1] = new Point((iEndX + iLoopcnt), iEndY);
                            }
                            for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), (iStartX - iLoopcnt), iStartY,
                                                                               (iEndX - iLoopcnt), iEndY);
                                _LineThicknessShapeTL[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point((iStartX - iLoopcnt), iStartY);
                                _LineThicknessShapeBR[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point((iEndX - iLoopcnt), iEndY);
                            }
                        }
                    }
                    else
                    {
                        // Shallow strokes keep the endpoints' X and shift Y. For example, (0, 10)
                        // to (30, 20) at width 3 records Y 11 and 21 at index 0 and Y 9 and 19 at
                        // index 1.
                        if (bLineThickness % 2 == 0)
                        {
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY + iLoopcnt),
                                                                               iEndX, (iEndY + iLoopcnt));
                                _LineThicknessShapeTL[iLoopcnt - 1] = new Point(iStartX, (iStartY + iLoopcnt));
                                _LineThicknessShapeBR[iLoopcnt - 1] = new Point(iEndX, (iEndY + iLoopcnt));

                            }
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY - iLoopcnt),
                                                                               iEndX, (iEndY - iLoopcnt));
                                _LineThicknessShapeTL[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point(iStartX, (iStartY - iLoopcnt));
                                _LineThicknessShapeBR[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point(iEndX, (iEndY - iLoopcnt));
                            }
                        }
                        else
                        {
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY + iLoopcnt),
                                                                               iEndX, (iEndY + iLoopcnt));
                                _LineThicknessShapeTL[iLoopcnt - 1] = new Point(iStartX, (iStartY + iLoopcnt));
                                _LineThicknessShapeBR[iLoopcnt - 1] = new Point(iEndX, (iEndY + iLoopcnt));


                            }
                            for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY - iLoopcnt),
                                                                               iEndX, (iEndY - iLoopcnt));
                                _LineThicknessShapeTL[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point(iStartX, (iStartY - iLoopcnt));
                                _LineThicknessShapeBR[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point(iEndX, (iEndY - iLoopcnt));
                            }
                        }
                    }
                    // A horizontal line has already been thickened in Y by the shallow branch
                    // above. This block draws and records the same Y-offset strokes a second time.
                    if (iDistY == 0)
                    {
                        if (bLineThickness % 2 == 0)
                        {
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY + iLoopcnt),
                                                                               iEndX, (iEndY + iLoopcnt));
                                _LineThicknessShapeTL[iLoopcnt - 1] = new Point(iStartX, (iStartY + iLoopcnt));
                                _LineThicknessShapeBR[iLoopcnt - 1] = new Point(iEndX, (iEndY + iLoopcnt));
                            }
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY - iLoopcnt),
                                                                               iEndX, (iEndY - iLoopcnt));
                                _LineThicknessShapeTL[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point(iStartX, (iStartY - iLoopcnt));
                                _LineThicknessShapeBR[(iLoopcnt - 1) + (bLineThickness / 2)] = new Point(iEndX, (iEndY - iLoopcnt));
                            }
                        }
                        else
                        {
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY + iLoopcnt),
                                                                               iEndX, (iEndY + iLoopcnt));
                                _LineThicknessShapeTL[iLoopcnt - 1] = new Point(iStartX, (iStartY + iLoopcnt));
                                _LineThicknessShapeBR[iLoopcnt - 1] = new Point(iEndX, (iEndY + iLoopcnt));
                            }
                            for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                            {
                                pGraphics.DrawLine((new Pen(_shapeLineColor)), iStartX, (iStartY - iLoopcnt),
                                                                               iEndX, (iEndY - iLoopcnt));
                                _LineThicknessShapeTL[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point(iStartX, (iStartY - iLoopcnt));
                                _LineThicknessShapeBR[(iLoopcnt - 1) + ((bLineThickness / 2) + 1)] = new Point(iEndX, (iEndY - iLoopcnt));
                            }

                        }
                    }
                }
            }
            else
                pGraphics.DrawLine(pen, ShapeTL, ShapeBR);

            // Only the pen created before the branches is disposed here. The offset strokes were
            // drawn with their own pens.
            pen.Dispose();

            // The on-screen geometry is copied into the panel record here. Convert.ToInt16 throws
            // for coordinates outside the Int16 range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            // Only these panel families keep a thickness above 1. For every other model, Draw
            // resets the width to 1 every time it runs.
            if (CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductDataInfo.iProductID))
            {
                // These models store the full width in the panel record, so a width above 1
                // survives Draw.
                _shapeEV3Shape._Thickness = _shapeLineWidth;
            }
            else
            {
                _shapeLineWidth = 1;
                _shapeEV3Shape._Thickness = _shapeLineWidth;
            }
        }
        /// <summary>
        /// This draws two square handles, one centred on each endpoint, filled white with a black
        /// outline.
        /// </summary>
        public override void DrawTracker(Graphics pGraphics)
        {
            // For example, with a tracker size of 6 and BR at (50, 40), the first handle is the 6
            // by 6 square whose top-left is (47, 37).
            int iTrackerSize = CommonConstants.SHAPE_TRACKER_SIZE;
            // The first handle is centred on the end point. TL + (BR - TL) equals BR, so the
            // rectangle's top-left is BR shifted back by half the tracker size.
            Rectangle trackerRect = new Rectangle(_shapeTL.X + (_shapeBR.X - _shapeTL.X - iTrackerSize / 2), _shapeTL.Y + (_shapeBR.Y - _shapeTL.Y - iTrackerSize / 2), iTrackerSize, iTrackerSize);
            pGraphics.FillRectangle(Brushes.White, trackerRect);
            pGraphics.DrawRectangle(Pens.Black, trackerRect);

            // The second handle is centred on the start point, by the same algebra.
            trackerRect = new Rectangle(_shapeBR.X + (_shapeTL.X - _shapeBR.X - iTrackerSize / 2), _shapeBR.Y + (_shapeTL.Y - _shapeBR.Y - iTrackerSize / 2), iTrackerSize, iTrackerSize);
            pGraphics.FillRectangle(Brushes.White, trackerRect);
            pGraphics.DrawRectangle(Pens.Black, trackerRect);
        }
        /// <summary>
        /// pSender must hold a boxed DrawingOperations value. Only DRAWING reacts: both endpoints
        /// collapse onto the press point, so the line grows from there as OnMouseMove moves BR.
        /// </summary>
        public override void OnMouseDown(Object pSender, MouseEventArgs pMouseEventArgs)
        {
            switch ((DrawingOperations)(pSender))
            {
                case DrawingOperations.DRAWING:
                    _shapeBR.X = _shapeTL.X = pMouseEventArgs.X;
                    _shapeBR.Y = _shapeTL.Y = pMouseEventArgs.Y;
                    break;
            }
        }
        /// <summary>
        /// This ends a drawing gesture. The distance is measured from TL, which OnMouseDown set to
        /// the press point.
        /// </summary>
        public override void OnMouseUp(Object pSender, MouseEventArgs pMouseEventArgs)
        {
            switch ((DrawingOperations)(pSender))
            {
                case DrawingOperations.DRAWING:
                    int iXDist = Math.Abs(pMouseEventArgs.X - _shapeTL.X);
                    // For example, a press at (100, 50) and a release at (105, 53) are within 10
                    // pixels on both axes, so BR becomes (165, 50).
                    int iYDist = Math.Abs(pMouseEventArgs.Y - _shapeTL.Y);
                    // A click or a drag of 10 pixels or less creates a default horizontal line 65
                    // pixels long. This stops an accidental click from leaving a zero-length line.
                    if (iXDist > 10 || iYDist > 10)
                    {
                        // Negative release coordinates are clamped to 0 only on this path. The
                        // default-line branch below starts from TL, which is never negative here.
                        _shapeBR.X = pMouseEventArgs.X >= 0 ? pMouseEventArgs.X : 0;
                        _shapeBR.Y = pMouseEventArgs.Y >= 0 ? pMouseEventArgs.Y : 0;
                    }
                    else
                    {
                        _shapeBR.X = _shapeTL.X + 65;
                        _shapeBR.Y = _shapeTL.Y;
                        // Near the right edge the 65-pixel default is cut short. A TL past
                        // MaximumFormSize is pulled back as well.
                        if (_shapeBR.X > CommonConstants.MaximumFormSize)
                            _shapeBR.X = CommonConstants.MaximumFormSize;
                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                        if (_shapeTL.X > CommonConstants.MaximumFormSize)
                            _shapeTL.X = CommonConstants.MaximumFormSize;
                        if (_shapeTL.Y > CommonConstants.MaximumFormSize)
                            _shapeTL.Y = CommonConstants.MaximumFormSize;
                    }
                    break;
            }
        }
        /// <summary>
        /// This handles pointer movement for the operation in pSender and can change that operation
        /// through ref. With the left button, DRAWING moves BR, SELECTING and MOVING translate the
        /// whole line, and RESIZING moves one endpoint. Without it, hovering over a handle switches
        /// to RESIZING.
        /// </summary>
        public override void OnMouseMove(ref DrawingOperations pSender, MouseEventArgs pE, DrawingObjects pDrawObject)
        {
            int iTracker = 0;
            // Negative mouse coordinates are clamped to 0 so the shape cannot be dragged above or
            // left of the screen origin.
            MouseEventArgs pMouseEventArgs = new MouseEventArgs(pE.Button, pE.Clicks, (pE.X) < 0 ? 0 : (pE.X), (pE.Y) < 0 ? 0 : (pE.Y), pE.Delta);
            // Every branch below reads the clamped copy. pE is still consulted directly for its
            // Delta value.
            if (pMouseEventArgs.Button == MouseButtons.Left)
            {
                switch ((DrawingOperations)pSender)
                {
                    case DrawingOperations.DRAWING:
                        // While drawing, only the end point follows the pointer. The start stays
                        // at the press point.
                        _shapeBR.X = pMouseEventArgs.X;
                        _shapeBR.Y = pMouseEventArgs.Y;
                        break;
                    case DrawingOperations.SELECTING:
                    case DrawingOperations.MOVING:
                        // The first drag after a selection switches the operation to moving
                        // through the ref parameter, and the caller sees the change.
                        pSender = DrawingOperations.MOVING;
                        if (CommonConstants.ProductDataInfo.BlSnapToGrid)
                        {
                            // With snap on, the X move happens only once the pointer has travelled
                            // more than half a grid cell. TL then jumps to the next grid line, and
                            // BR is shifted by the same amount so the length is kept. For example,
                            // with grid width 8, TL 16 and an 8-pixel drag, TL becomes (24 / 8 +
                            // 1) * 8 = 32. A pointer Delta of 1 forces the step.
                            if ((((_shapeTL.X + (pMouseEventArgs.X - x1)) % CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) >
                                (CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2) || pE.Delta == 1) &&
                                ((pMouseEventArgs.X - x1) > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2) &&
                                ((((_shapeTL.X + (pMouseEventArgs.X - x1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) *
                                CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) > 0)
                            {
                                if ((_shapeTL.X) !=
                                         ((((_shapeTL.X + (pMouseEventArgs.X - x1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) *
                                         CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width))
                                {
                                    // The drag origin is reset only when TL actually lands on a
                                    // new grid line, so small moves keep accumulating until the
                                    // threshold is reached.
                                    x1 = pMouseEventArgs.X;
                                }
                                // BR is shifted by the new TL minus the old TL before TL is
                                // overwritten, because this step reads the old _shapeTL. Swapping
                                // the two statements would shift BR by 0. For example, with grid
                                // 8, TL 16 and x1 moved from 100 to 105, x1 is reset first, so the
                                // delta here is 0: BR gains 8 and TL becomes 24.
                                _shapeBR.X += ((-_shapeTL.X) +
                                              (((_shapeTL.X + (pMouseEventArgs.X - x1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) *
                                              CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width);
                                _shapeTL.X = ((_shapeTL.X + (pMouseEventArgs.X - x1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;

                            }
                            else if ((pMouseEventArgs.X - x1) < 0 && ((x1 - pMouseEventArgs.X > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2)
                                      && ((((_shapeTL.X) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) - 1) *
                                           CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) >= 0))
                            {
                                // This step moves TL back one grid line, and only when that line
                                // is at or above 0. For example, with grid 8 and TL 24, a 5-pixel
                                // drag left resets x1 and sets TL to 16. BR moves by the same -8.
                                if ((_shapeTL.X) !=
                                         ((((_shapeTL.X + (pMouseEventArgs.X - x1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) - 1) *
                                         CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width))
                                {
                                    x1 = pMouseEventArgs.X;
                                }
                                _shapeBR.X += ((-_shapeTL.X) +
                                              (((_shapeTL.X + (pMouseEventArgs.X - x1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) - 1) *
                                              CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width);
                                _shapeTL.X = ((_shapeTL.X + (pMouseEventArgs.X - x1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width - 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                            }
                        }
                        else
                        {

                            // Without snap, thick lines move only if every recorded stroke stays
                            // at or above 0, so no part of the drawn width can be pushed past the
                            // left edge.
                            if (_shapeLineWidth > 1)
                            {
                                if (_shapeLineWidth == 2)
                                {
                                    // Before a thick line moves, every recorded offset stroke must
                                    // stay at or above 0. The indexes checked depend on the width,
                                    // following the order in which Draw filled the arrays.
                                    if ((_shapeTL.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_shapeBR.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[1].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[1].X + (pMouseEventArgs.X - x1)) >= 0)
                                    {
                                        _shapeBR.X += (pMouseEventArgs.X - x1);
                                        _shapeTL.X += (pMouseEventArgs.X - x1);
                                        // All four coordinates are capped at MaximumFormSize after
                                        // the X step, even though only X changed.
                                        if (_shapeBR.X > CommonConstants.MaximumFormSize)
                                            _shapeBR.X = CommonConstants.MaximumFormSize;
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.X > CommonConstants.MaximumFormSize)
                                            _shapeTL.X = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.Y > CommonConstants.MaximumFormSize)
                                            _shapeTL.Y = CommonConstants.MaximumFormSize;
                                        // x1 advances only when the step is applied. After a
                                        // rejected step, the next check still measures from the
                                        // last accepted position.
                                        x1 = pMouseEventArgs.X;
                                    }
                                }
                                else if (_shapeLineWidth == 3)
                                {
                                    // Width 3 records one stroke on each side, at indexes 0 and 1,
                                    // so both are checked.
                                    if ((_shapeTL.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_shapeBR.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[0].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[0].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[1].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[1].X + (pMouseEventArgs.X - x1)) >= 0)
                                    {
                                        _shapeBR.X += (pMouseEventArgs.X - x1);
                                        _shapeTL.X += (pMouseEventArgs.X - x1);
                                        if (_shapeBR.X > CommonConstants.MaximumFormSize)
                                            _shapeBR.X = CommonConstants.MaximumFormSize;
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.X > CommonConstants.MaximumFormSize)
                                            _shapeTL.X = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.Y > CommonConstants.MaximumFormSize)
                                            _shapeTL.Y = CommonConstants.MaximumFormSize;
                                        x1 = pMouseEventArgs.X;
                                    }
                                }
                                else if (_shapeLineWidth == 4)
                                {
                                    // Width 4 writes indexes 0, 2 and 3, so index 1 is skipped
                                    // here to match.
                                    if ((_shapeTL.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_shapeBR.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[0].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[0].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[2].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[2].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[3].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[3].X + (pMouseEventArgs.X - x1)) >= 0)
                                    {
                                        _shapeBR.X += (pMouseEventArgs.X - x1);
                                        _shapeTL.X += (pMouseEventArgs.X - x1);
                                        if (_shapeBR.X > CommonConstants.MaximumFormSize)
                                            _shapeBR.X = CommonConstants.MaximumFormSize;
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.X > CommonConstants.MaximumFormSize)
                                            _shapeTL.X = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.Y > CommonConstants.MaximumFormSize)
                                            _shapeTL.Y = CommonConstants.MaximumFormSize;
                                        x1 = pMouseEventArgs.X;
                                    }
                                }
                                else if (_shapeLineWidth == 5)
                                {
                                    // Width 5 fills all four stroke entries. Widths above 5 match
                                    // none of these branches, so without snap such a line is not
                                    // moved in X.
                                    if ((_shapeTL.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_shapeBR.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[0].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[0].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[1].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[1].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[2].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[2].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeTL[3].X + (pMouseEventArgs.X - x1)) >= 0 &&
                                        (_LineThicknessShapeBR[3].X + (pMouseEventArgs.X - x1)) >= 0)
                                    {
                                        _shapeBR.X += (pMouseEventArgs.X - x1);
                                        _shapeTL.X += (pMouseEventArgs.X - x1);
                                        if (_shapeBR.X > CommonConstants.MaximumFormSize)
                                            _shapeBR.X = CommonConstants.MaximumFormSize;
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.X > CommonConstants.MaximumFormSize)
                                            _shapeTL.X = CommonConstants.MaximumFormSize;
                                        if (_shapeTL.Y > CommonConstants.MaximumFormSize)
                                            _shapeTL.Y = CommonConstants.MaximumFormSize;
                                        x1 = pMouseEventArgs.X;
                                    }
                                }
                            }
                            else
                            {
                                // A 1-pixel line only needs both endpoints to stay at or above 0.
                                if ((_shapeTL.X + (pMouseEventArgs.X - x1)) >= 0 &&
                                    (_shapeBR.X + (pMouseEventArgs.X - x1)) >= 0)
                                {
                                    _shapeBR.X += (pMouseEventArgs.X - x1);
                                    _shapeTL.X += (pMouseEventArgs.X - x1);
                                    if (_shapeBR.X > CommonConstants.MaximumFormSize)
                                        _shapeBR.X = CommonConstants.MaximumFormSize;
                                    if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                        _shapeBR.Y = CommonConstants.MaximumFormSize;
                                    if (_shapeTL.X > CommonConstants.MaximumFormSize)
                                        _shapeTL.X = CommonConstants.MaximumFormSize;
                                    if (_shapeTL.Y > CommonConstants.MaximumFormSize)
                                        _shapeTL.Y = CommonConstants.MaximumFormSize;
                                    x1 = pMouseEventArgs.X;
                                }
                            }
                        }
                        if (CommonConstants.ProductDataInfo.BlSnapToGrid)
                        {

                            // Y snapping uses the grid width, not the grid height, as its cell
                            // size, the same as X.
                            if ((((_shapeTL.Y + (pMouseEventArgs.Y - y1)) % CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) >
                                (CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2) || pE.Delta == 1) &&
                                ((pMouseEventArgs.Y - y1) > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2
                                ))
                            {

                                if ((_shapeTL.Y) !=
                                         ((((_shapeTL.Y + (pMouseEventArgs.Y - y1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) *
                                         CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width))
                                {
                                    y1 = pMouseEventArgs.Y;
                                }
                                // As with X, BR.Y is shifted before TL.Y is replaced, because this
                                // step reads the old TL.Y. For example, with grid 8, TL.Y 16 and a
                                // 5-pixel drag down, TL.Y becomes 24 and BR.Y gains 8.
                                _shapeBR.Y += ((-_shapeTL.Y) +
                                              (((_shapeTL.Y + (pMouseEventArgs.Y - y1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) *
                                              CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width);
                                _shapeTL.Y = ((_shapeTL.Y + (pMouseEventArgs.Y - y1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                            }
                            else if ((pMouseEventArgs.Y - y1) < 0 && ((y1 - pMouseEventArgs.Y > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2
                                     ) && ((((_shapeTL.Y) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) - 1) *
                                           CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) >= 0))
                            {
                                // This step moves TL.Y back one grid line, but only when that line
                                // is at or above 0. For example, with grid 8 and TL.Y 8, TL.Y
                                // becomes 0.
                                if ((_shapeTL.Y) !=
                                         ((((_shapeTL.Y + (pMouseEventArgs.Y - y1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) - 1) *
                                         CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width))
                                {
                                    y1 = pMouseEventArgs.Y;
                                }
                                _shapeBR.Y += ((-_shapeTL.Y) +
                                              (((_shapeTL.Y + (pMouseEventArgs.Y - y1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) - 1) *
                                              CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width);
                                _shapeTL.Y = ((_shapeTL.Y + (pMouseEventArgs.Y - y1)) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width - 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                            }
                        }
                        else
                        {
                            // Vertical moves check the same stroke indexes as horizontal ones for
                            // each width. For steep and vertical lines, Draw offsets strokes in X
                            // only, so their recorded Y equals the endpoints' Y.
                            if (_shapeLineWidth > 1)
                            {
                                if (_shapeLineWidth == 2)
                                {
                                    if ((_shapeTL.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_shapeBR.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[1].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[1].Y + (pMouseEventArgs.Y - y1)) >= 0)
                                    {
                                        _shapeBR.Y += (pMouseEventArgs.Y - y1);
                                        _shapeTL.Y += (pMouseEventArgs.Y - y1);
                                        // Vertical moves clamp only BR.Y to the form size. The Y
                                        // lower bound comes from the checks above.
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        // y1 advances only after an accepted step, like x1 in the
                                        // horizontal checks.
                                        y1 = pMouseEventArgs.Y;
                                    }

                                }
                                else if (_shapeLineWidth == 3)
                                {
                                    if ((_shapeTL.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_shapeBR.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[0].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[0].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[1].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[1].Y + (pMouseEventArgs.Y - y1)) >= 0)
                                    {
                                        _shapeBR.Y += (pMouseEventArgs.Y - y1);
                                        _shapeTL.Y += (pMouseEventArgs.Y - y1);
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        y1 = pMouseEventArgs.Y;
                                    }

                                }
                                else if (_shapeLineWidth == 4)
                                {
                                    if ((_shapeTL.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_shapeBR.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[0].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[0].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[2].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[2].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[3].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[3].Y + (pMouseEventArgs.Y - y1)) >= 0)
                                    {
                                        _shapeBR.Y += (pMouseEventArgs.Y - y1);
                                        _shapeTL.Y += (pMouseEventArgs.Y - y1);
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        y1 = pMouseEventArgs.Y;
                                    }

                                }
                                else if (_shapeLineWidth == 5)
                                {
                                    if ((_shapeTL.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_shapeBR.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[0].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[0].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[1].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[1].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[2].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[2].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeTL[3].Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                        (_LineThicknessShapeBR[3].Y + (pMouseEventArgs.Y - y1)) >= 0)
                                    {
                                        _shapeBR.Y += (pMouseEventArgs.Y - y1);
                                        _shapeTL.Y += (pMouseEventArgs.Y - y1);
                                        if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                            _shapeBR.Y = CommonConstants.MaximumFormSize;
                                        y1 = pMouseEventArgs.Y;
                                    }

                                }
                            }
                            else
                            {
                                // A 1-pixel line only needs both endpoint Y values to stay at or
                                // above 0.
                                if ((_shapeTL.Y + (pMouseEventArgs.Y - y1)) >= 0 &&
                                    (_shapeBR.Y + (pMouseEventArgs.Y - y1)) >= 0)
                                {
                                    _shapeBR.Y += (pMouseEventArgs.Y - y1);
                                    _shapeTL.Y += (pMouseEventArgs.Y - y1);
                                    if (_shapeBR.Y > CommonConstants.MaximumFormSize)
                                        _shapeBR.Y = CommonConstants.MaximumFormSize;
                                    y1 = pMouseEventArgs.Y;
                                }
                            }
                        }
                        break;
                    case DrawingOperations.RESIZING:
                        // With snap on, the handle chosen when the button went down is used.
                        // Without snap, the handle is found again at the last hit point.
                        iTracker = _ShapeSnapToGridResizeSide;
                        if (!CommonConstants.ProductDataInfo.BlSnapToGrid)
                            iTracker = IsPointOnTracker(x1, y1);
                        // onResizing receives the handle code, 100 for the start or 101 for the
                        // end. Any other value leaves both endpoints where they are apart from the
                        // final clamping.
                        onResizing(ref pSender, pMouseEventArgs, pDrawObject, iTracker);
                        break;
                }
                // Every left-button operation ends by capping BR at the window maximum.
                if (_shapeBR.X > MAX_WINDOW_SIZE_X)
                    _shapeBR.X = MAX_WINDOW_SIZE_X;
                if (_shapeBR.Y > MAX_WINDOW_SIZE_Y)
                    _shapeBR.Y = MAX_WINDOW_SIZE_Y;
            }
            else if ((int)pSender == (int)DrawingOperations.NONE && (CommonConstants.DRAWOBJECT == DrawingObjects.POLYLINE
                || CommonConstants.DRAWOBJECT == DrawingObjects.POLYGON))
            {
                // With no operation active and the polyline or polygon tool selected, BR follows
                // the pointer with no button held. The segment being placed therefore tracks the
                // pointer between clicks.
                _shapeBR.X = (pMouseEventArgs.X) < 0 ? 0 : (pMouseEventArgs.X);
                _shapeBR.Y = (pMouseEventArgs.Y) < 0 ? 0 : (pMouseEventArgs.Y);
            }

            // The polyline/polygon test uses ||, so it is always true, and hovering always updates
            // the cursor operation.
            if (pMouseEventArgs.Button != MouseButtons.Left && (CommonConstants.DRAWOBJECT != DrawingObjects.POLYLINE || CommonConstants.DRAWOBJECT != DrawingObjects.POLYGON))
                switch (pSender)
                {
                    case DrawingOperations.NONE:
                    case DrawingOperations.RESIZING:
                    case DrawingOperations.SELECTING:
                        // The handle test uses the current pointer, not x1/y1. Hovering never
                        // changes the drag origin.
                        iTracker = IsPointOnTracker(pMouseEventArgs.X, pMouseEventArgs.Y);
                        if (iTracker > 0)
                        {
                            // Under snap, the stored handle is not replaced while a resize is in
                            // progress, so the grabbed end does not switch mid-drag.
                            if (!(CommonConstants.ProductDataInfo.BlSnapToGrid) || pSender != DrawingOperations.RESIZING)
                                if (IsPointOnTracker(pMouseEventArgs.X, pMouseEventArgs.Y) > 0)
                                    _ShapeSnapToGridResizeSide = IsPointOnTracker(pMouseEventArgs.X, pMouseEventArgs.Y);
                            // Returning RESIZING through ref tells the caller that a press here
                            // will resize rather than move.
                            pSender = DrawingOperations.RESIZING;
                        }
                        else
                            pSender = DrawingOperations.NONE;
                        break;
                }

        }
        /// <summary>
        /// Side 100 moves the TL endpoint and side 101 moves the BR endpoint, matching
        /// IsPointOnTracker. The snapped variants round the pointer up to the next grid line.
        /// </summary>
        private void onResizing(ref DrawingOperations pSender, MouseEventArgs pMouseEventArgs, DrawingObjects pDrawObject, int pSide)
        {
            // Without snap, the chosen endpoint moves by the pointer delta since x1/y1, and the
            // origin then advances. With snap, the endpoint is placed from the pointer alone and
            // x1/y1 are not used.
            int xDelta = pMouseEventArgs.X - x1;
            int yDelta = pMouseEventArgs.Y - y1;
            int iTempX, iTempY;
            //Left Top Resize
            if (pSide == 100)
            {
                if (CommonConstants.ProductDataInfo.BlSnapToGrid)
                {
                    // iTempX and iTempY are computed but never read.
                    iTempX = (((((pMouseEventArgs.X) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width));
                    iTempY = (((((pMouseEventArgs.Y) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) + 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height));

                    // Unlike the snapped move, snapped resizing uses the grid height for Y. For
                    // example, with a grid of 8 by 10, a pointer at (13, 27) puts TL at (16, 30).
                    // A pointer exactly on 16 gives 24.
                    _shapeTL.X = ((pMouseEventArgs.X) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) *
                                     CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                    _shapeTL.Y = ((pMouseEventArgs.Y) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) *
                                     CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
                }
                else
                {
                    // The endpoint moves by the incremental delta and the origin follows, so
                    // successive moves add up to the total drag.
                    _shapeTL.X += xDelta;
                    _shapeTL.Y += yDelta;
                    x1 = pMouseEventArgs.X;
                    y1 = pMouseEventArgs.Y;
                }
            }
            //Right Bottom Resize
            else if (pSide == 101)
            {
                if (CommonConstants.ProductDataInfo.BlSnapToGrid)
                {
                    iTempX = (((((pMouseEventArgs.X) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width));
                    iTempY = (((((pMouseEventArgs.Y) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) + 1) *
                                             CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height));

                    _shapeBR.X = ((pMouseEventArgs.X) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) *
                                     CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                    _shapeBR.Y = ((pMouseEventArgs.Y) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) *
                                     CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
                }
                else
                {
                    _shapeBR.X += xDelta;
                    _shapeBR.Y += yDelta;
                    x1 = pMouseEventArgs.X;
                    y1 = pMouseEventArgs.Y;
                }
            }

            // Both endpoints are clamped into the range from 0 to the window maximum after any
            // resize.
            if (_shapeTL.X < 0) _shapeTL.X = 0;
            if (_shapeTL.Y < 0) _shapeTL.Y = 0;
            if (_shapeBR.X < 0) _shapeBR.X = 0;
            if (_shapeBR.Y < 0) _shapeBR.Y = 0;

            if (_shapeTL.X > MAX_WINDOW_SIZE_X) _shapeTL.X = MAX_WINDOW_SIZE_X;
            if (_shapeTL.Y > MAX_WINDOW_SIZE_Y) _shapeTL.Y = MAX_WINDOW_SIZE_Y;

            if (_shapeBR.X > MAX_WINDOW_SIZE_X) _shapeBR.X = MAX_WINDOW_SIZE_X;
            if (_shapeBR.Y > MAX_WINDOW_SIZE_Y) _shapeBR.Y = MAX_WINDOW_SIZE_Y;

        }
        /// <summary>
        /// This returns 100 when the point is on the start-point handle, 101 when it is on the
        /// end-point handle, and -1 otherwise. The hit box is 2 pixels larger than the drawn
        /// handle, so grabbing is easier, and the start handle wins where the two overlap.
        /// </summary>
        public override int IsPointOnTracker(int X, int Y)
        {
            // The hit box is centred on each endpoint like DrawTracker's handles but 2 pixels
            // wider. For example, with a tracker size of 6 the box is 8 wide, so a start point at
            // (20, 30) is hit anywhere from (16, 26) to (23, 33).
            int iTrackerSize = CommonConstants.SHAPE_TRACKER_SIZE + 2;
            int iRetVal = -1;
            Rectangle trackerRect = new Rectangle(_shapeBR.X + (_shapeTL.X - _shapeBR.X - iTrackerSize / 2), _shapeBR.Y + (_shapeTL.Y - _shapeBR.Y - iTrackerSize / 2), iTrackerSize, iTrackerSize);
            iRetVal = (trackerRect.Contains(X, Y)) ? 100 : -1;
            if (iRetVal != -1)
                return iRetVal;
            trackerRect = new Rectangle(_shapeTL.X + (_shapeBR.X - _shapeTL.X - iTrackerSize / 2), _shapeTL.Y + (_shapeBR.Y - _shapeTL.Y - iTrackerSize / 2), iTrackerSize, iTrackerSize);
            iRetVal = (trackerRect.Contains(X, Y)) ? 101 : -1;
            return iRetVal;
        }
        /// <summary>
        /// A line counts as inside the rectangle only when both endpoints are inside it.
        /// </summary>
        public override bool IsShapeInRect(Rectangle rect)
        {
            // Contains excludes the right and bottom edges, so an endpoint lying exactly on either
            // of those edges counts as outside.
            if (rect.Contains(_shapeTL))
                if (rect.Contains(_shapeBR))
                    return true;

            return false;
        }
        /// <summary>
        /// Record order: animation, indirect tag address, TL.X, TL.Y, BR.X, BR.Y as ushort, then a
        /// 1/0 flag, followed by 48 tag bytes when the flag is 1. Read must follow the same order.
        /// Convert.ToUInt16 throws on negative coordinates.
        /// </summary>
        public override void Write(FileStream pfilestream)
        {
            // The animation block and the indirect tag address come first, so Read must consume
            // them in the same order before the coordinates.
            WriteAnimation(pfilestream);/// Write Animation details

            //write IN address of Tag
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // All four conversions run before any coordinate is written. An out-of-range value
            // therefore throws after the animation and tag address are already in the stream but
            // before any coordinate is.
            ushort value = Convert.ToUInt16(_shapeTL.X);
            ushort value2 = Convert.ToUInt16(_shapeTL.Y);
            ushort value3 = Convert.ToUInt16(_shapeBR.X);
            ushort value4 = Convert.ToUInt16(_shapeBR.Y);

            pfilestream.Write(CommonConstants.RawSerialize(value), 0, CommonConstants.RawSerialize(value).Length);
            pfilestream.Write(CommonConstants.RawSerialize(value2), 0, CommonConstants.RawSerialize(value2).Length);
            pfilestream.Write(CommonConstants.RawSerialize(value3), 0, CommonConstants.RawSerialize(value3).Length);
            pfilestream.Write(CommonConstants.RawSerialize(value4), 0, CommonConstants.RawSerialize(value4).Length);

            // The flag byte is written in both cases, so a reader always finds exactly one byte
            // after the coordinates.
            if (LinePositionTag)
            {
                // The flag byte plus 8 six-byte tags gives the 49 bytes counted in SetTotalSize.
                pfilestream.WriteByte(Convert.ToByte(1));
                //Start X Axis Values
                pfilestream.Write(LineStartXIndirectAddressTag, 0, LineStartXIndirectAddressTag.Length);
                // Each tag is written as its full array. An array longer or shorter than 6 bytes
                // changes the record length that SetTotalSize assumes.
                pfilestream.Write(LineStartXDirectAddressTag, 0, LineStartXDirectAddressTag.Length);

                //Start Y Axis Values
                pfilestream.Write(LineStartYIndirectAddressTag, 0, LineStartYIndirectAddressTag.Length);
                pfilestream.Write(LineStartYDirectAddressTag, 0, LineStartYDirectAddressTag.Length);

                //End X Axis Values
                pfilestream.Write(LineEndXIndirectAddressTag, 0, LineEndXIndirectAddressTag.Length);
                pfilestream.Write(LineEndXDirectAddressTag, 0, LineEndXDirectAddressTag.Length);


                //End Y Axis Values
                pfilestream.Write(LineEndYIndirectAddressTag, 0, LineEndYIndirectAddressTag.Length);
                pfilestream.Write(LineEndYDirectAddressTag, 0, LineEndYDirectAddressTag.Length);
            }
            else
                pfilestream.WriteByte(Convert.ToByte(0));
        }
        /// <summary>
        /// This sets the start point directly, with no clamping or snapping. Width, height and the
        /// panel record are not updated here; Draw copies the point into the panel record on the
        /// next paint.
        /// </summary>
        public void SetTopLeft(int pX, int pY)
        {
            _shapeTL.X = pX;
            _shapeTL.Y = pY;
        }
        /// <summary>
        /// This sets the end point directly, with no clamping or snapping. Like SetTopLeft, it
        /// leaves width, height and the panel record for Draw to update.
        /// </summary>
        public void SetBottomRight(int pX, int pY)
        {
            _shapeBR.X = pX;
            _shapeBR.Y = pY;
        }
        /// <summary>
        /// Colours and thickness come from the panel record filled by ReadAnimation. The
        /// coordinates are read into the panel record, not into _shapeTL/_shapeBR. All four
        /// coordinates are decoded with the type of _TopLeftX, a 2-byte Int16.
        /// </summary>
        public override void Read(FileStream pfilestream)
        {
            // One 2-byte buffer is reused for all four coordinates, read in the order Write
            // emitted them: TL.X, TL.Y, BR.X, BR.Y.
            byte[] bytearr = new byte[2];

            ReadAnimation(pfilestream);/// Read Animation details

            //read indirect address of tag
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // ColorArray is indexed by palette index and then by channel 0 to 2 for red, green and
            // blue. A palette index outside its first dimension throws IndexOutOfRangeException.
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);

            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);

            // The width is taken from the stored thickness, so a record saved for a model that
            // keeps only width 1 reads back as 1.
            _shapeLineWidth = _shapeEV3Shape._Thickness;


            pfilestream.Read(bytearr, 0, bytearr.Length);
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(CommonConstants.RawDeserialize(bytearr, _shapeEV3Shape._TopLeftX.GetType()));

            pfilestream.Read(bytearr, 0, bytearr.Length);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(CommonConstants.RawDeserialize(bytearr, _shapeEV3Shape._TopLeftX.GetType()));

            pfilestream.Read(bytearr, 0, bytearr.Length);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(CommonConstants.RawDeserialize(bytearr, _shapeEV3Shape._TopLeftX.GetType()));

            pfilestream.Read(bytearr, 0, bytearr.Length);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(CommonConstants.RawDeserialize(bytearr, _shapeEV3Shape._TopLeftX.GetType()));

            // Files older than project version 45 have no position-tag block, so the flag is not
            // read for them.
            if (CommonConstants.ProjectReadVersion >= 45)
            {
                // ReadByte returns -1 at the end of the stream, which is not 1, so a truncated
                // record reads as having no position tags.
                if (pfilestream.ReadByte() == 1)
                {
                    // The tag bytes are read into the existing arrays in place. Any line sharing
                    // these arrays through the copy constructor sees the new bytes as well.
                    LinePositionTag = true;
                    //Start X Axis Values
                    pfilestream.Read(LineStartXIndirectAddressTag, 0, LineStartXIndirectAddressTag.Length);
                    pfilestream.Read(LineStartXDirectAddressTag, 0, LineStartXDirectAddressTag.Length);

                    //Start Y Axis Values
                    pfilestream.Read(LineStartYIndirectAddressTag, 0, LineStartYIndirectAddressTag.Length);
                    pfilestream.Read(LineStartYDirectAddressTag, 0, LineStartYDirectAddressTag.Length);

                    //End X Axis Values
                    pfilestream.Read(LineEndXIndirectAddressTag, 0, LineEndXIndirectAddressTag.Length);
                    pfilestream.Read(LineEndXDirectAddressTag, 0, LineEndXDirectAddressTag.Length);


                    //End Y Axis Values
                    pfilestream.Read(LineEndYIndirectAddressTag, 0, LineEndYIndirectAddressTag.Length);
                    pfilestream.Read(LineEndYDirectAddressTag, 0, LineEndYDirectAddressTag.Length);
                }
                else
                    LinePositionTag = false;
            }

        }
        /// <summary>
        /// When the screen is offset from the origin, only the two endpoints are tested against the
        /// screen rectangle. At the origin, thick lines also test every offset stroke, using the
        /// same layout as Draw.
        /// </summary>
        public override bool IsObjectOutsideScreenArea(Point pScreenTL, Size pScreenSize)
        {
            // pPoint is the screen's bottom-right corner in the same coordinates as pScreenTL.
            Point pPoint = new Point(pScreenTL.X + pScreenSize.Width, pScreenTL.Y + pScreenSize.Height);
            // In the offset case the shape coordinates are screen-relative, so pScreenTL is added
            // to them. For example, a screen at (100, 0) of size 320 by 240 maps TL (10, 10) to
            // (110, 10), which is inside.
            if (pScreenTL.X > 0 || (pScreenTL.Y > 0))
            {
                Rectangle rect = new Rectangle(pScreenTL.X, pScreenTL.Y, pScreenSize.Width, pScreenSize.Height);
                Point pStart = new Point(pScreenTL.X + _shapeTL.X, pScreenTL.Y + _shapeTL.Y);
                Point pEnd = new Point(pScreenTL.X + _shapeBR.X, pScreenTL.Y + _shapeBR.Y);
                if (!rect.Contains(pStart) || !rect.Contains(pEnd))
                    return true;
                else
                    return false;
            }
            else
            {
                // In the origin case a coordinate equal to the screen width or height still counts
                // as inside, because only values greater than pPoint fail.
                if (_shapeLineWidth > 1)
                {
                    int iStartX = _shapeTL.X;
                    int iStartY = _shapeTL.Y;
                    int iEndX = _shapeBR.X;
                    int iEndY = _shapeBR.Y;
                    int iDistX = iEndX - iStartX;
                    int iDistY = iEndY - iStartY;
                    float faSlope = 0, faAbsSlope = 0;
                    byte bLineThickness = _shapeLineWidth;

                    if (iDistX == 0)
                    {
                        bLineThickness--;
                        if (bLineThickness % 2 == 0)
                        {
                            // The method returns true at the first offset stroke with any end
                            // beyond the screen. For example, a vertical line at X 0 with width 3
                            // has its minus-side stroke at X -1, which is outside.
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                if ((iStartX + iLoopcnt) < pScreenTL.X ||
                                    (iStartY) < pScreenTL.Y ||
                                    (iEndX + iLoopcnt) < pScreenTL.X ||
                                    (iEndY) < pScreenTL.Y ||
                                    (iStartX + iLoopcnt) > pPoint.X ||
                                    (iStartY) > pPoint.Y ||
                                    (iEndX + iLoopcnt) > pPoint.X ||
                                    (iEndY) > pPoint.Y)
                                    return true;
                            }
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                if ((iStartX - iLoopcnt) < pScreenTL.X ||
                                    (iStartY) < pScreenTL.Y ||
                                    (iEndX - iLoopcnt) < pScreenTL.X ||
                                    (iEndY) < pScreenTL.Y ||
                                    (iStartX - iLoopcnt) > pPoint.X ||
                                    (iStartY) > pPoint.Y ||
                                    (iEndX - iLoopcnt) > pPoint.X ||
                                    (iEndY) > pPoint.Y)
                                    return true;
                            }
                        }
                        else
                        {
                            for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                            {
                                if ((iStartX + iLoopcnt) < pScreenTL.X ||
                                    (iStartY) < pScreenTL.Y ||
                                    (iEndX + iLoopcnt) < pScreenTL.X ||
                                    (iEndY) < pScreenTL.Y ||
                                    (iStartX + iLoopcnt) > pPoint.X ||
                                    (iStartY) > pPoint.Y ||
                                    (iEndX + iLoopcnt) > pPoint.X ||
                                    (iEndY) > pPoint.Y)
                                    return true;
                            }
                            for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                            {
                                if ((iStartX - iLoopcnt) < pScreenTL.X ||
                                    (iStartY) < pScreenTL.Y ||
                                    (iEndX - iLoopcnt) < pScreenTL.X ||
                                    (iEndY) < pScreenTL.Y ||
                                    (iStartX - iLoopcnt) > pPoint.X ||
                                    (iStartY) > pPoint.Y ||
                                    (iEndX - iLoopcnt) > pPoint.X ||
                                    (iEndY) > pPoint.Y)
                                    return true;
                            }
                        }
                    }
                    else
                    {
                        if (iDistX != 0)
                            faSlope = (float)(_shapeBR.Y - _shapeTL.Y) / (float)(_shapeBR.X - _shapeTL.X);
                        if (faSlope > 0)
                            faAbsSlope = faSlope;
                        else
                            faAbsSlope = faSlope * (-1);

                        bLineThickness--;
                        // The slope split matches Draw, so the strokes tested here are the ones
                        // Draw would paint.
                        if (faAbsSlope >= 1)
                        {
                            if (bLineThickness % 2 == 0)
                            {
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX + iLoopcnt) < pScreenTL.X ||
                                        (iStartY) < pScreenTL.Y ||
                                        (iEndX + iLoopcnt) < pScreenTL.X ||
                                        (iEndY) < pScreenTL.Y ||
                                        (iStartX + iLoopcnt) > pPoint.X ||
                                        (iStartY) > pPoint.Y ||
                                        (iEndX + iLoopcnt) > pPoint.X ||
                                        (iEndY) > pPoint.Y)
                                        return true;
                                }
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX - iLoopcnt) < pScreenTL.X ||
                                        (iStartY) < pScreenTL.Y ||
                                        (iEndX - iLoopcnt) < pScreenTL.X ||
                                        (iEndY) < pScreenTL.Y ||
                                        (iStartX - iLoopcnt) > pPoint.X ||
                                        (iStartY) > pPoint.Y ||
                                        (iEndX - iLoopcnt) > pPoint.X ||
                                        (iEndY) > pPoint.Y)
                                        return true;
                                }
                            }
                            else
                            {
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX + iLoopcnt) < pScreenTL.X ||
                                        (iStartY) < pScreenTL.Y ||
                                        (iEndX + iLoopcnt) < pScreenTL.X ||
                                        (iEndY) < pScreenTL.Y ||
                                        (iStartX + iLoopcnt) > pPoint.X ||
                                        (iStartY) > pPoint.Y ||
                                        (iEndX + iLoopcnt) > pPoint.X ||
                                        (iEndY) > pPoint.Y)
                                        return true;
                                }
                                for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                                {
                                    if ((iStartX - iLoopcnt) < pScreenTL.X ||
                                        (iStartY) < pScreenTL.Y ||
                                        (iEndX - iLoopcnt) < pScreenTL.X ||
                                        (iEndY) < pScreenTL.Y ||
                                        (iStartX - iLoopcnt) > pPoint.X ||
                                        (iStartY) > pPoint.Y ||
                                        (iEndX - iLoopcnt) > pPoint.X ||
                                        (iEndY) > pPoint.Y)
                                        return true;
                                }
                            }
                        }
                        else
                        {
                            // Shallow lines are tested with Y offsets and the endpoints' own X, as
                            // in Draw.
                            if (bLineThickness % 2 == 0)
                            {
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY + iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY + iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY + iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY + iLoopcnt) > pPoint.Y)
                                        return true;
                                }
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY - iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY - iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY - iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY - iLoopcnt) > pPoint.Y)
                                        return true;
                                }
                            }
                            else
                            {
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY + iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY + iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY + iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY + iLoopcnt) > pPoint.Y)
                                        return true;
                                }
                                for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY - iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY - iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY - iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY - iLoopcnt) > pPoint.Y)
                                        return true;
                                }
                            }
                        }
                        if (iDistY == 0)
                        {
                            if (bLineThickness % 2 == 0)
                            {
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY + iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY + iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY + iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY + iLoopcnt) > pPoint.Y)
                                        return true;
                                }
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY - iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY - iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY - iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY - iLoopcnt) > pPoint.Y)
                                        return true;
                                }
                            }
                            else
                            {
                                for (int iLoopcnt = 1; iLoopcnt <= (bLineThickness / 2); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY + iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY + iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY + iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY + iLoopcnt) > pPoint.Y)
                                        return true;
                                }
                                for (int iLoopcnt = 1; iLoopcnt <= ((bLineThickness / 2) + 1); iLoopcnt++)
                                {
                                    if ((iStartX) < pScreenTL.X ||
                                        (iStartY - iLoopcnt) < pScreenTL.Y ||
                                        (iEndX) < pScreenTL.X ||
                                        (iEndY - iLoopcnt) < pScreenTL.Y ||
                                        (iStartX) > pPoint.X ||
                                        (iStartY - iLoopcnt) > pPoint.Y ||
                                        (iEndX) > pPoint.X ||
                                        (iEndY - iLoopcnt) > pPoint.Y)
                                        return true;
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Adding pScreenTL on both sides cancels out, so these lines compare the raw
                    // endpoints against 0 and the screen extent.
                    if ((pScreenTL.X + _shapeTL.X) < pScreenTL.X ||
                       (pScreenTL.Y + _shapeTL.Y) < pScreenTL.Y ||
                       (pScreenTL.X + _shapeBR.X) > pPoint.X ||
                       (pScreenTL.Y + _shapeBR.Y) > pPoint.Y)
                        return true;
                }
                // No stroke and no endpoint left the screen, so the line is inside.
                return false;

            }
        }
        /// <summary>
        /// These sizes must match what Write emits: 49 bytes with position tags and 1 flag byte
        /// without. The screen size is 4 bytes smaller than the object size. Convert.ToByte throws
        /// if a total goes above 255.
        /// </summary>
        public override void SetTotalSize()
        {
            // For example, if the panel record is S bytes, the indirect tag is L bytes and
            // animation uses A bytes, the object size is S + L + 8 + A + 49 with position tags and
            // S + L + 8 + A + 1 without. The screen size is 4 less in each case.
            if (LinePositionTag)
            {
                _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape)
                                                                  + ShapeIndirectAddressTag.Length - 4 + 8 + GetShapeAnimationBytes() + 49);
                _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape)
                                                                  + ShapeIndirectAddressTag.Length + 8 + GetShapeAnimationBytes() + 49);
            }
            else
            {
                _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape)
                                                                 + ShapeIndirectAddressTag.Length - 4 + 8 + GetShapeAnimationBytes() + 1);
                _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape)
                                                                 + ShapeIndirectAddressTag.Length + 8 + GetShapeAnimationBytes() + 1);
            }
        }

        /// <summary>
        /// Only the animation tags are consulted here. The eight position tag IDs and the indirect
        /// tag ID are not checked.
        /// </summary>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            return IsAnimationContainsTagID(piTagID);
        }

        /// <summary>
        /// References to tags in the given list are reset to the default tags and logged. The
        /// indirect tag is cleared to -1 without a log entry. The line width is then fitted to the
        /// destination model.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // The indirect tag ID is reset to -1, the same value the position tag IDs start with.
            if (lstConvertAppTagId.Contains(ShapeIdirectAddressTagID))
                ShapeIdirectAddressTagID = -1;
            if (lstConvertAppTagId.Contains(ShowHideAnimationTagID))
            {
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                // Each log entry names the conversion screen and the shape kind, so a user can
                // find which object lost its tag.
                CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + " object's Show Hide animation tag is set to" + CommonConstants.DefaultRegTagName);
            }
            if (lstConvertAppTagId.Contains(FlashAnimationTagID))
            {
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
                CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + " object's Flash animation tag is set to " + CommonConstants.DefaultRegTagName);
            }
            if (lstConvertAppTagId.Contains(ShapeTouchActionTagID))
            {
                ShapeTouchActionTagID = CommonConstants.DefaultBitTagId;
                CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + " object's Enable control bit tag is set to " + CommonConstants.DefaultBitTagName);
            }
            // This applies the same width rule as Draw, but checks the destination model rather
            // than the current product.
            if (CommonConstants.IsProductSupportedFP3series(prodConvrtPreferences.destination.ModelNo) ||
                CommonConstants.IsProductSupportedFP5043(prodConvrtPreferences.destination.ModelNo) ||
                CommonConstants.IsProductSupportedFP5070(prodConvrtPreferences.destination.ModelNo) ||
                CommonConstants.IsProductSupportedFP5121(prodConvrtPreferences.destination.ModelNo) ||
                CommonConstants.IsProductSupportedFP4030MT(prodConvrtPreferences.destination.ModelNo))
            {
                _shapeEV3Shape._Thickness = _shapeLineWidth;
            }
            else
            {
                _shapeLineWidth = 1;
                _shapeEV3Shape._Thickness = _shapeLineWidth;
            }
            // The method always returns 0.
            return 0;
        }

        /// <summary>
        /// These getters return 6-byte copies, so callers cannot change the stored arrays through
        /// them.
        /// </summary>
        public byte[] GetLineStartXIndirectAddBytes()
        {
            // Copying six entries assumes the stored array holds at least 6 bytes. An array
            // shorter than that, assigned through the property, throws IndexOutOfRangeException.
            byte[] itemp = new byte[6];
            for (int i = 0; i < itemp.Length; i++)
                itemp[i] = _LineStartXIndirectAddressOfTag[i];
            return itemp;

        }

        public byte[] GetLineStartYIndirectAddBytes()
        {
            byte[] itemp = new byte[6];
            for (int i = 0; i < itemp.Length; i++)
                itemp[i] = _LineStartYIndirectAddressOfTag[i];
            return itemp;
        }

        public byte[] GetLineEndXIndirectAddBytes()
        {
            byte[] itemp = new byte[6];
            for (int i = 0; i < itemp.Length; i++)
                itemp[i] = _LineEndXIndirectAddressOfTag[i];
            return itemp;
        }

        public byte[] GetLineEndYIndirectAddBytes()
        {
            byte[] itemp = new byte[6];
            for (int i = 0; i < itemp.Length; i++)
                itemp[i] = _LineEndYIndirectAddressOfTag[i];
            return itemp;
        }
        /// <summary>
        /// This per-instance number is taken from the shared counter at construction. WriteXML
        /// stores ObjectID, not this count.
        /// </summary>
        public virtual uint ObjectCount
        {
            get
            {
                return _lineObjectCount;
            }
        }

        private uint _lineObjectCount = 0;
        /// <summary>
        /// This static counter is shared by all Line instances and is not thread-safe. Every
        /// constructor takes the next value from it.
        /// </summary>
        private static uint _lineObjectID = 0;
        /// <summary>
        /// This flag decides both whether Write emits the 48 tag bytes and whether SetTotalSize
        /// counts 49 bytes or 1. Set it before SetTotalSize runs.
        /// </summary>
        private bool _linePositionTag = false;
        /// <summary>
        /// Each position tag ID starts at -1 and is saved and restored only through WriteXML and
        /// ReadXML, not through the binary record.
        /// </summary>
        private int _LineStartXIndirectAddressTagID = -1;
        private int _LineStartXDirectAddressTagID = -1;
        private int _LineStartYIndirectAddressTagID = -1;
        private int _LineStartYDirectAddressTagID = -1;
        private int _LineEndXIndirectAddressTagID = -1;
        private int _LineEndXDirectAddressTagID = -1;
        private int _LineEndYIndirectAddressTagID = -1;
        private int _LineEndYDirectAddressTagID = -1;

        /// <summary>
        /// Returns True for line with line position tag.
        /// </summary>
        public bool LinePositionTag { get { return _linePositionTag; } set { _linePositionTag = value; } }
        public int LineStartXIndirectAddressTagID
        {
            get
            {
                return _LineStartXIndirectAddressTagID;
            }
            set
            {
                _LineStartXIndirectAddressTagID = value;
            }
        }
        public int LineStartXDirectAddressTagID
        {
            get
            {
                return _LineStartXDirectAddressTagID;
            }
            set
            {
                _LineStartXDirectAddressTagID = value;
            }
        }
        /// <summary>
        /// These properties return and replace the array itself with no copy, unlike the
        /// Get...Bytes methods, so changes through them reach the stored buffer.
        /// </summary>
        public byte[] LineStartXDirectAddressTag { get { return _LineStartXDirectAddressOfTag; } set { _LineStartXDirectAddressOfTag = value; } }
        public byte[] LineStartXIndirectAddressTag { get { return _LineStartXIndirectAddressOfTag; } set { _LineStartXIndirectAddressOfTag = value; } }

        public int LineStartYIndirectAddressTagID
        {
            get
            {
                return _LineStartYIndirectAddressTagID;
            }
            set
            {
                _LineStartYIndirectAddressTagID = value;
            }
        }
        public int LineStartYDirectAddressTagID
        {
            get
            {
                return _LineStartYDirectAddressTagID;
            }
            set
            {
                _LineStartYDirectAddressTagID = value;
            }
        }
        public byte[] LineStartYDirectAddressTag { get { return _LineStartYDirectAddressOfTag; } set { _LineStartYDirectAddressOfTag = value; } }
        public byte[] LineStartYIndirectAddressTag { get { return _LineStartYIndirectAddressOfTag; } set { _LineStartYIndirectAddressOfTag = value; } }

        public int LineEndXIndirectAddressTagID
        {
            get
            {
                return _LineEndXIndirectAddressTagID;
            }
            set
            {
                _LineEndXIndirectAddressTagID = value;
            }
        }
        public int LineEndXDirectAddressTagID
        {
            get
            {
                return _LineEndXDirectAddressTagID;
            }
            set
            {
                _LineEndXDirectAddressTagID = value;
            }
        }
        public byte[] LineEndXDirectAddressTag { get { return _LineEndXDirectAddressOfTag; } set { _LineEndXDirectAddressOfTag = value; } }
        public byte[] LineEndXIndirectAddressTag { get { return _LineEndXIndirectAddressOfTag; } set { _LineEndXIndirectAddressOfTag = value; } }

        public int LineEndYIndirectAddressTagID
        {
            get
            {
                return _LineEndYIndirectAddressTagID;
            }
            set
            {
                _LineEndYIndirectAddressTagID = value;
            }
        }
        public int LineEndYDirectAddressTagID
        {
            get
            {
                return _LineEndYDirectAddressTagID;
            }
            set
            {
                _LineEndYDirectAddressTagID = value;
            }
        }
        public byte[] LineEndYDirectAddressTag { get { return _LineEndYDirectAddressOfTag; } set { _LineEndYDirectAddressOfTag = value; } }
        public byte[] LineEndYIndirectAddressTag { get { return _LineEndYIndirectAddressOfTag; } set { _LineEndYIndirectAddressOfTag = value; } }

        /// <summary>
        /// This stores a true colour separately from _shapeFgTrueCol. Nothing else in this class
        /// reads or writes it.
        /// </summary>
        public uint LineTrueCol { get { return _lineTrueCol; } set { _lineTrueCol = value; } }

        /// <summary>
        /// This appends this line as one ObjInfo row, plus animation rows when it is animated, to
        /// the type-13 XML file in the SavePath folder. The whole data set is then rewritten.
        /// </summary>
        public override void WriteXML(FileStream pfilestream, string SavePath)
        {
            DataSet objds = new DataSet();
            DataSet animds = new DataSet();

            // The template file and the saved file are both named by object type 13. All lines on
            // a screen share one XML file, with one ObjInfo row each.
            string exepath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(13) + CommonConstants.objectXMLFileExtension;
            // The animation template lives beside the object templates in the template folder
            // under the current working directory.
            string objanimpath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;

            // SavePath names a folder. The parameter is reassigned to the full file path inside
            // this method only.
            SavePath = SavePath + "\\" + Convert.ToString(13) + CommonConstants.objectXMLFileExtension;
            DataTable dtanim, dtobj;

            // An existing file is appended to. An animation table is added only if the file lacks
            // one and this line is animated.
            if (File.Exists(SavePath))
            {
                // Reading the existing file loads every earlier line's rows. The new row is added
                // to them, and the whole set is written back.
                objds.ReadXml(SavePath);
                dtanim = objds.Tables["Animation"];
                dtobj = objds.Tables["ObjInfo"];
                // If the existing file has no animation table and this line is not animated,
                // dtanim stays null. WriteAnimationXML is gated by the same test, so it is not
                // called with null.
                if (dtanim == null)
                {
                    if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 ||
                            _shapeEV3Shape._ColorAnimation == 1)
                    {
                        animds.ReadXml(objanimpath);
                        dtanim = animds.Tables["Animation"].Copy();
                        dtanim.Rows.Clear();
                        objds.Tables.Add(dtanim);
                    }
                }
            }
            else
            {
                // For a new file, both templates are loaded and their rows cleared. The animation
                // table is added even when this line is not animated.
                objds.ReadXml(exepath);
                animds.ReadXml(objanimpath);
                dtanim = animds.Tables["Animation"].Copy();
                dtanim.Rows.Clear();

                dtobj = objds.Tables["ObjInfo"];
                dtobj.Rows.Clear();

                objds.Tables.Add(dtanim);
            }

            if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 ||
                _shapeEV3Shape._ColorAnimation == 1)
                WriteAnimationXML(pfilestream, dtanim);

            // Column names must match the template's ObjInfo columns. The DataRow indexer throws
            // ArgumentException for a name the table lacks.
            DataRow drall = dtobj.NewRow();

            drall["ObjID"] = ObjectID;
            drall["IDTgID"] = ShapeIdirectAddressTagID;
            drall["TLX"] = _shapeTL.X;
            drall["TLY"] = _shapeTL.Y;
            drall["BRX"] = _shapeBR.X;
            drall["BRY"] = _shapeBR.Y;
            // The position-tag flag is stored as a bool, and ReadXML turns it back with
            // Convert.ToBoolean.
            drall["LinePosTg"] = LinePositionTag;
            drall["SXIDTgId"] = LineStartXIndirectAddressTagID;
            drall["SXDTgId"] = LineStartXDirectAddressTagID;
            drall["SYIDTgId"] = LineStartYIndirectAddressTagID;
            drall["SYDTgId"] = LineStartYDirectAddressTagID;
            drall["EXIDTgId"] = LineEndXIndirectAddressTagID;
            drall["EXDTgId"] = LineEndXDirectAddressTagID;
            drall["EYIDTgId"] = LineEndYIndirectAddressTagID;
            drall["EYDTgId"] = LineEndYDirectAddressTagID;


            dtobj.Rows.Add(drall);

            // WriteXml rewrites the whole file, so rows from earlier calls are kept only because
            // they were read in first.
            objds.WriteXml(SavePath);

            // When no animation table exists, animds is not disposed.
            if(dtanim != null)
                {
                dtanim.Dispose();
                animds.Dispose();
                }

            dtobj.Dispose();

            objds.Dispose();
        }

        /// <summary>
        /// Rows are selected by object ID. If several rows match, the last one wins. Colours and
        /// width come from the panel record loaded by ReadAnimationXML.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {
            // This loads the row for pObjID from the type-13 XML file in the pFilePath folder. It
            // applies the first matching animation row through ReadAnimationXML, then the geometry
            // and tag IDs.
            DataSet objds = new DataSet();

            pFilePath = pFilePath + "\\" + Convert.ToString(13) + CommonConstants.objectXMLFileExtension;

            objds.ReadXml(pFilePath);
            DataTable animdt = objds.Tables["Animation"];
            DataTable objdt = objds.Tables["ObjInfo"];
            DataRow[] dr;

            if (objds.Tables.Contains("Animation"))
            {
                animdt = objds.Tables["Animation"];
                // Only the first matching animation row is passed on. Any others for the same ID
                // are ignored.
                dr = animdt.Select("ObjID ='" + pObjID + "'");

                if (dr.Length > 0)
                    ReadAnimationXML(pfilestream, dr[0]);
            }

            // If no row matches, the geometry and tag IDs keep their current values, but the
            // colours and width below are still set again from the panel record.
            DataRow[] drall = objdt.Select("ObjID='" + pObjID + "'");
            foreach (DataRow dtrow in drall)
            {
                // ObjectID is taken from the row, so after a match it equals pObjID.
                ObjectID = Convert.ToUInt32(dtrow["ObjID"]);
                ShapeIdirectAddressTagID = Convert.ToInt32(dtrow["IDTgID"]);
                _shapeTL.X = Convert.ToInt32(dtrow["TLX"]);
                _shapeTL.Y = Convert.ToInt32(dtrow["TLY"]);
                _shapeBR.X = Convert.ToInt32(dtrow["BRX"]);
                _shapeBR.Y = Convert.ToInt32(dtrow["BRY"]);

                LinePositionTag = Convert.ToBoolean(dtrow["LinePosTg"]);
                LineStartXIndirectAddressTagID = Convert.ToInt32(dtrow["SXIDTgId"]);
                LineStartXDirectAddressTagID = Convert.ToInt32(dtrow["SXDTgId"]);
                LineStartYIndirectAddressTagID = Convert.ToInt32(dtrow["SYIDTgId"]);
                LineStartYDirectAddressTagID = Convert.ToInt32(dtrow["SYDTgId"]);
                LineEndXIndirectAddressTagID = Convert.ToInt32(dtrow["EXIDTgId"]);
                LineEndXDirectAddressTagID = Convert.ToInt32(dtrow["EXDTgId"]);
                LineEndYIndirectAddressTagID = Convert.ToInt32(dtrow["EYIDTgId"]);
                LineEndYDirectAddressTagID = Convert.ToInt32(dtrow["EYDTgId"]);

            }

            // This uses the same colour lookup as Read. The palette indexes and thickness come
            // from the panel record that ReadAnimationXML may have loaded.
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);

            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1],
                                                         CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);

            _shapeLineWidth = _shapeEV3Shape._Thickness;

            // The animation table is disposed only if the file had one.
            if (animdt != null)
                animdt.Dispose();
            objdt.Dispose();
        }

    }
}
