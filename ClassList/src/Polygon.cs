/*
 * Makes a filled, closed version of the polyline. Its points are each segment's start plus the
 * last segment's end, and FillPolygon and DrawPolygon join the last point back to the first. The
 * fill is solid, a recoloured texture or a hatch over a solid background, depending on the
 * inherited brush type. Hit-testing counts how many times the same closed ring winds around the
 * point and treats only odd counts as inside. Every constructor first runs PolyLine's
 * parameterless constructor, so the default colours and a polyline counter increment come from
 * there before the polygon's own fields are set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ClassList
{
    [Serializable]
    public class Polygon:PolyLine
    {
        /// <summary>
        /// Shared by all polygons. The parameterless and copy constructors each take the next value
        /// for ObjectCount.
        /// </summary>
        private static uint _polygonObjectID = 0;
        private Color _polygonFillColor1;                                       //Fill color for the gradient brush
        private Color _polygonFillColor2;                                       //Fill color for the gradient brush
        /// <summary>
        /// Holds the winding count from the last IsPointInShape call.
        /// </summary>
        private int noOfIntersections=0;
        private uint _polygonObjectCount=0;
      
        public Polygon()
        {

            _shapeID = DrawingObjects.POLYGON;
            _polylineManyLines = new ArrayList();
            _polylineMin = new Point(500, 500);
            _polylineMax = new Point(0, 0);
            
            _shapeTL = new Point(0, 0);
            _shapeBR = new Point(10, 10);
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
           
            _shapeEV3Shape._ObjectType = Convert.ToByte((int)DrawingObjects.POLYGON);

            _polygonFillColor1 = Color.Goldenrod;
            _polygonFillColor2 = Color.White;
            _polygonObjectCount = ++_polygonObjectID;
        }
        
        /// <summary>
        /// Colours, brush and corners are not taken from pArrList here.
        /// </summary>
        public Polygon(Polygon pArrList)
        {

            _shapeID = DrawingObjects.POLYGON;
            _polylineManyLines = new ArrayList();
            // Copies each Line of pArrList, so moving one polygon leaves the other in place, and
            // copies its cached bounds as they are.
            for (int i = 0; i < pArrList._polylineManyLines.Count; i++) _polylineManyLines.Add(new Line((Line)pArrList._polylineManyLines[i])); 
            _polylineMin = pArrList._polylineMin;
            _polylineMax = pArrList._polylineMax;
            
            _shapeEV3Shape._ObjectType = Convert.ToByte((int)DrawingObjects.POLYGON);

            _polygonFillColor1 = Color.Goldenrod;
            _polygonFillColor2 = Color.White;
            _polygonObjectCount = ++_polygonObjectID;
        }
        //Constructors

        public Polygon(ArrayList pArrList)
        {
           
            // Adds the given Line objects themselves, not copies, in reverse order.
            _shapeID = DrawingObjects.POLYGON;
            _polylineManyLines = new ArrayList();
            for (int i = pArrList.Count - 1; i >= 0; i--) _polylineManyLines.Add((Line)pArrList[i]); 
            _polylineMin = new Point(500, 500);
            _polylineMax = new Point(0, 0);
           
            _shapeEV3Shape._ObjectType = Convert.ToByte((int)DrawingObjects.POLYGON);

            _polygonFillColor1 = Color.Goldenrod;
            _polygonFillColor2 = Color.White;
        }
        
        /// <summary>
        /// Computes a winding number over the first n points, taking edge i from point i to point
        /// (i+1) % n so the last point joins back to the first. An edge whose Y goes from at most
        /// pPoint.Y to above it adds 1 when isLeft is positive. One going the other way subtracts 1
        /// when isLeft is negative. A point circled once gives 1 or -1, and a point outside gives
        /// 0.
        /// </summary>
        private int PolyPointWinding(Point pPoint, Point[] pPolyLinesArray, int n)
        {
            int wn = 0;
            for (int i = 0; i < n; i++)
            {
                 if (pPolyLinesArray[i].Y <= pPoint.Y)
                {
                    if (pPolyLinesArray[(i + 1) % n].Y > pPoint.Y)      // an upward crossing
                        if (isLeft(pPolyLinesArray[i], pPolyLinesArray[(i + 1) % n], pPoint) > 0)
                           
                            ++wn;
                    
                }
                else
                {
                
                    if (pPolyLinesArray[(i + 1) % n].Y <= pPoint.Y)      // a downward crossing
                        if (isLeft(pPolyLinesArray[i], pPolyLinesArray[(i + 1) % n], pPoint) < 0)
                            
                            --wn;
                    
                }
            }
            
            return wn;
        }
        /// <summary>
        /// Cross product of (pPoint1 - pPoint0) and (pPoint2 - pPoint0). Positive and negative
        /// values put pPoint2 on opposite sides of the line through the first two points, and zero
        /// puts it on the line. For (0,0), (10,0), (5,5) it gives 10*5 - 5*0 = 50.
        /// </summary>
        private int isLeft(Point pPoint0, Point pPoint1, Point pPoint2)
        {
            return (pPoint1.X - pPoint0.X) * (pPoint2.Y - pPoint0.Y) - (pPoint2.X - pPoint0.X) * (pPoint1.Y - pPoint0.Y);
        }


        /// <summary>
        /// Builds the ring from each segment's start plus the last segment's end, so at least one
        /// segment is needed. FillPolygon and DrawPolygon close it back to the first point.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            Point[] pArrayOfPoints= new Point[_polylineManyLines.Count + 1];                                  //Array of points to hold the points
            Pen drawpen = new Pen(_shapeLineColor, _shapeLineWidth);                                          //Pen to draw with
            Brush drawbrush = new SolidBrush(_shapeFillColor);                                                 //Brush to fill with

            for (int i = 0; i < _polylineManyLines.Count; i++) pArrayOfPoints[i] = ((Line)_polylineManyLines[i]).ShapeTL;
            pArrayOfPoints[_polylineManyLines.Count] = ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).ShapeBR;
            #region Aligning Logic
            // Shifts every point by the top-left's movement since the last Draw. Like PolyLine, it
            // skips the shift on zero movement or default (0,0)-(10,10) recorded bounds. It then
            // rewrites segment i to run from point i to point i+1, so every segment ends where the
            // next begins.
            if (_polygonAlignShape)
            {
                int no2 = _shapeTL.X - OldTL.X;
                if (!((no2 == 0) || ((OldTL.X == 0) && (OldTL.Y == 0) && (OldBR.X == 10) && (OldBR.Y == 10))))
                {
                    for (int i = 0; i < pArrayOfPoints.Length; i++) pArrayOfPoints[i].X = pArrayOfPoints[i].X + no2;
                }
                no2 = _shapeTL.Y - OldTL.Y;
                if (!((no2 == 0) || ((OldTL.X == 0) && (OldTL.Y == 0) && (OldBR.X == 10) && (OldBR.Y == 10))))
                { 
                    for (int i = 0; i < pArrayOfPoints.Length; i++) pArrayOfPoints[i].Y = pArrayOfPoints[i].Y + no2;
                }
                for (int i = 0; i < pArrayOfPoints.Length - 1; i++)
                {
                    ((Line)_polylineManyLines[i]).ShapeTL = pArrayOfPoints[i];
                    ((Line)_polylineManyLines[i]).ShapeBR = pArrayOfPoints[i + 1];
                }
                ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).ShapeBR = pArrayOfPoints[_polylineManyLines.Count];
            }
            #endregion
            OldTL = new Point(ShapeTL.X, ShapeTL.Y);
            OldBR = new Point(ShapeBR.X, ShapeBR.Y);

            // The inherited brush type picks the fill: solid, texture, or a hatch whose style is
            // the byte in _shapeBrushValue. When that byte is 0 there is no fill. The outline is
            // drawn in every case.
            if (_shapeBrushType == BrushType.Solid)
                pGraphics.FillPolygon(drawbrush, pArrayOfPoints);
            else if (_shapeBrushType == BrushType.Texture)
            {
                //Recolour the black pixels of the texture with the line colour
                for (int row = 0; row < 8; row++)
                {
                    // Pixels are changed in the stored bitmap itself, so the recolouring remains
                    // for later draws. The bitmap must be at least 8 by 8 or GetPixel throws.
                    for (int col = 0; col < 8; col++)
                    {
                        if (((Bitmap)(_shapeBrushValue)).GetPixel(row, col).Equals(Color.Black))
                        {
                            ((Bitmap)(_shapeBrushValue)).SetPixel(row, col, _shapeLineColor);
                        }
                    }

                }

                drawbrush = new TextureBrush((Bitmap)(_shapeBrushValue));
                pGraphics.FillPolygon(drawbrush, pArrayOfPoints);
            }
            else if (Convert.ToByte(_shapeBrushValue) != 0)
            {
                //Draw the background first
                pGraphics.FillPolygon(drawbrush, pArrayOfPoints);
                // After the solid fill underneath, hatch lines use the pattern colour as
                // foreground and the fill colour as background.
                HatchBrush hatchdrawbrush = new HatchBrush((HatchStyle)(int)Convert.ToByte(_shapeBrushValue),
                                                            (_shapePatternColor == _shapeFillColor) ? _shapePatternColor : _shapePatternColor,
                                                            (_shapePatternColor == _shapeFillColor) ? _shapeFillColor : _shapeFillColor);
                pGraphics.FillPolygon(hatchdrawbrush, pArrayOfPoints);
            }

            pGraphics.DrawPolygon(drawpen, pArrayOfPoints);
            //Release the draw brush and drawpen
            drawbrush.Dispose();
            drawpen.Dispose();
        }
        //Check if the given point is within the shape
        public override bool IsPointInShape(int pX, int pY)
        {
            // Builds the same ring as Draw and counts its winding around (pX, pY). The point is
            // inside only for an odd count, so 1 and -1 are inside, while a region circled twice,
            // count 2, is outside.
            Point[] pArrayOfPoints= new Point[_polylineManyLines.Count + 1];                                  //Array of points to hold the points
            bool bIsPointInShape = false;//Assume we are not in the shape....
            noOfIntersections = 0;
            for (int i = 0; i < _polylineManyLines.Count; i++)
            {
                pArrayOfPoints[i] = ((Line)_polylineManyLines[i]).ShapeTL;
                ((Line)_polylineManyLines[i]).IsPointInShape(pX, pY);
            }
            pArrayOfPoints[_polylineManyLines.Count] = ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).ShapeBR;
            noOfIntersections = PolyPointWinding(new Point(pX, pY), pArrayOfPoints, pArrayOfPoints.Length);
            if (noOfIntersections != 0 && noOfIntersections % 2 != 0) 
                bIsPointInShape= true;
            else
                bIsPointInShape= false;
           return bIsPointInShape;

        }

        //Properties
        public uint ObjectCount
        {
            // Hides PolyLine.ObjectCount, so a Polygon reached through a PolyLine reference
            // reports its polyline number instead.
            get
            {
                return _polygonObjectCount;
            }
        }

      
    }
}
