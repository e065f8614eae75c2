/*
 * Represents a chain of Line segments held in an ArrayList and built with the mouse: in drawing
 * mode each press appends a zero-length segment at the cursor, and later moves stretch the newest
 * one. In other modes every segment receives the move, and while resizing each segment's end is
 * joined again to the next segment's start. Drawing, hit-testing and tracker handles loop over the
 * segments. Read and Write store the chain as a point count followed by each segment's start and
 * the last segment's end, so n segments become n+1 points. OldTL and OldBR hold the bounds
 * recorded at the last Draw, and the aligning step compares them with the current top-left to
 * shift every point.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ClassList
{
 
    [Serializable]
    public class PolyLine : Line
    {
        /// <summary>
        /// Segments in drawing order. Code that indexes Count-1 to reach the last segment needs at
        /// least one segment in the list.
        /// </summary>
        protected ArrayList _polylineManyLines;
        /// <summary>
        /// The constructors start Max at (0,0) and Min at (500,500). IsShapeInRect only widens
        /// them, so they cover every segment seen by any call since construction. A Min coordinate
        /// above 500 never replaces the starting value.
        /// </summary>
        protected Point _polylineMax;                           //Bottom right corner of the PolyLine
        protected Point _polylineMin;                           //Top Left corner of the PolyLine
        /// <summary>
        /// Bounds recorded at the end of each Draw. The aligning step shifts the points by the
        /// difference between the current top-left and this value.
        /// </summary>
        protected Point _polygonOldTL;
        protected Point _polygonOldBR;
       
        /// <summary>
        /// Shared by all instances and incremented by every PolyLine constructor, including the one
        /// run implicitly before a Polygon constructor's body. Each instance therefore gets the
        /// next number in ObjectCount.
        /// </summary>
        private static uint _polylineObjectID = 0;
        private uint _polylineObjectCount = 0;                 
        
        //Resize In Rectangle Info
        private bool _polyLineResizeInRectMode = false;
        public PolyLine()
        {
           _shapeID = DrawingObjects.POLYLINE;
            _polylineManyLines = new ArrayList();
            _polylineMin = new Point(500, 500);
            _polylineMax = new Point(0, 0);
            // These are copied from the inherited corners before those corners are reset to (0,0)
            // and (10,10), so they hold whatever the base constructor left there.
            _polygonOldTL = new Point(_shapeTL.X, _shapeTL.Y);
            _polygonOldBR = new Point(_shapeBR.X, _shapeBR.Y);
            _shapeTL = new Point(0, 0); 
            _shapeBR = new Point(10, 10);
            _shapeZLevel = 0;  
            _shapeLineWidth = 1;
          
            _shapeEV3Shape._ObjectType = Convert.ToByte((int)DrawingObjects.POLYLINE);
            
                // Each row of ColorArray gives red, green and blue in columns 0 to 2. The fill
                // colour comes from the row chosen with 26, and the line and pattern colours from
                // the row chosen with 0.
                int a = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26);
                _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[a, 0], CommonConstants.ProductDataInfo.ColorArray[a, 1], CommonConstants.ProductDataInfo.ColorArray[a, 2]);
                a = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0);
                _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[a, 0], CommonConstants.ProductDataInfo.ColorArray[a, 1], CommonConstants.ProductDataInfo.ColorArray[a, 2]);
                a = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0);
                _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[a, 0], CommonConstants.ProductDataInfo.ColorArray[a, 1], CommonConstants.ProductDataInfo.ColorArray[a, 2]);
            
          
            _polylineObjectCount = ++_polylineObjectID; 
        }
        //Constructors

        public PolyLine(PolyLine arrlist)
        {
            // Only the segments are copied. Colours, width and corners are not taken from the
            // source, and the cached bounds start over.
            _shapeID=DrawingObjects.POLYLINE;
            _polylineManyLines = new ArrayList();
            // Each segment is copied, so moving one polyline leaves the other in place.
            for (int i = 0; i < arrlist._polylineManyLines.Count; i++) _polylineManyLines.Add(new Line((Line)arrlist._polylineManyLines[i])); 
            _polylineMin = new Point(500, 500);
            _polylineMax = new Point(0, 0);
            _shapeEV3Shape._ObjectType = Convert.ToByte((int)DrawingObjects.POLYLINE);
            _polylineObjectCount = ++_polylineObjectID; 
        }

        /// <summary>
        /// Adds the given segments in reverse order. The same Line objects are added rather than
        /// copies, so changing one through the source list changes this polyline too.
        /// </summary>
        public PolyLine(ArrayList arrlist)
        {
            _shapeID = DrawingObjects.POLYLINE;
            _polylineManyLines = new ArrayList();
            for (int i = arrlist.Count - 1; i >= 0; i--) _polylineManyLines.Add((Line)arrlist[i]);
            _polylineMin = new Point(500, 500);
            _polylineMax = new Point(0, 0);
            _shapeEV3Shape._ObjectType = Convert.ToByte((int)DrawingObjects.POLYLINE);
            _polylineObjectCount = ++_polylineObjectID;
        }

        //While drawing, start a new line of the many lines arraylist
        public override void OnMouseDown(object pSender, MouseEventArgs pE)
        {
            // pSender must be a boxed DrawingOperations or the cast throws. Each press in drawing
            // mode starts a zero-length segment at the cursor, which following moves stretch.
            if ((DrawingOperations)pSender == DrawingOperations.DRAWING)
          _polylineManyLines.Add(new Line(pE.X, pE.Y, pE.X, pE.Y));
        }

        //There is no need to do anything
        public override void OnMouseUp(object pSender, MouseEventArgs pE)
        {

        }

        /// <summary>
        /// pSender goes by reference to every segment and may be set to RESIZING at the end. A
        /// change made by one segment is therefore seen by the later segments and by the checks
        /// below.
        /// </summary>
        public override void OnMouseMove(ref DrawingOperations pSender, MouseEventArgs pE,DrawingObjects drawObject)
        {
            int loopcount;                                              //General Purpose Looping Variable
            int index;                                                  //This gets the actual resize control point

            //Drawing
            //The last line is being drawn still, actual last line will hapen on mouse up which is what we need
            //So just pass the call on to the line object
            if (pSender == DrawingOperations.DRAWING)
            {
                ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).OnMouseMove(ref pSender, pE,drawObject);
            }
            //Resizing go through all the lines in the polyline and resize them accordingly
            else
            {
                for (loopcount = 0; loopcount < _polylineManyLines.Count; loopcount++) ((Line)_polylineManyLines[loopcount]).OnMouseMove(ref pSender, pE, drawObject);
            }


            //Reposition the middle points of PolyLine
            if (pSender == DrawingOperations.RESIZING)
            {
                // Joins the chain again after the segments have moved: each segment's bottom-right
                // is set to the next segment's top-left. The last segment's end is left as the
                // segments' own handling put it.
                for (loopcount = 0; loopcount < _polylineManyLines.Count - 1; loopcount++) ((Line)_polylineManyLines[loopcount]).SetBottomRight(((Line)_polylineManyLines[loopcount + 1]).ShapeTL.X, ((Line)_polylineManyLines[loopcount + 1]).ShapeTL.Y);
            }

            // Runs after the segments have had their turn. If the cursor is on any segment's
            // handle, the caller is switched into resizing.
            if (pSender == DrawingOperations.NONE || pSender == DrawingOperations.RESIZING ||pSender==DrawingOperations.SELECTING)
            {
                //Check if we are moving a point on the tracker, if so we are resizing the object
                index = IsPointOnTracker(pE.X, pE.Y);
                // Any handle, including index 0, switches to resizing; -1 means no handle.
                if (index > -1)pSender = DrawingOperations.RESIZING;
            }
        }

        public override void Draw(Graphics pGraphics)
        {
            #region Aligning Logic
            // Shifts every point by how far the top-left has moved since the last Draw. array
            // takes each segment's start plus the last segment's end, and array2 each segment's
            // end plus the last segment's start, so both ends of every segment move equally. For
            // example, OldTL (10,10) and top-left (15,12) add 5 to every X and 2 to every Y. At
            // least one segment is needed.
            if (_polygonAlignShape)
            {
                Point[] array = new Point[_polylineManyLines.Count + 1];
                Point[] array2 = new Point[_polylineManyLines.Count + 1];
                for (int i = 0; i < _polylineManyLines.Count; i++)
                {
                    
                        array[i] = ((Line)_polylineManyLines[i]).ShapeTL;
                        array2[i] = ((Line)_polylineManyLines[i]).ShapeBR;
                }
                array[_polylineManyLines.Count] = ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).ShapeBR;
                array2[_polylineManyLines.Count] = ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).ShapeTL;
                int no2 = _shapeTL.X - OldTL.X;
                // No shift is made when the recorded bounds equal the constructor defaults
                // (0,0)-(10,10), so the first aligned draw after construction leaves the points
                // where they are.
                if (!((no2 == 0) || ((OldTL.X == 0)&&(OldTL.Y==0)&&(OldBR.X==10)&&(OldBR.Y==10))))
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        array[i].X = array[i].X +no2;
                        array2[i].X = array2[i].X + no2;
                    }
                }
                no2 = _shapeTL.Y - OldTL.Y;
                if (!((no2 == 0)|| ((OldTL.X == 0) && (OldTL.Y == 0) && (OldBR.X == 10) && (OldBR.Y == 10))))
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        array[i].Y = array[i].Y + no2;
                        array2[i].Y = array2[i].Y + no2;
                    }
                }
                // Writes the shifted points back. The last segment is then given the values in the
                // extra slots, which hold its own start and end after the shift.
                for (int i = 0; i < array.Length-1; i++)
                {
                    ((Line)_polylineManyLines[i]).ShapeTL = array[i];
                    ((Line)_polylineManyLines[i]).ShapeBR = array2[i];
                }
                ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).ShapeBR = array[_polylineManyLines.Count];
                ((Line)_polylineManyLines[_polylineManyLines.Count-1]).ShapeTL = array2[_polylineManyLines.Count];
             }
            #endregion
            // Recording the bounds after every draw means the next aligned draw shifts only by
            // movement made since this one.
            OldTL = new Point(ShapeTL.X, ShapeTL.Y);
            OldBR = new Point(ShapeBR.X, ShapeBR.Y);
            // Each segment is drawn from its own start to its own end, so the chain looks joined
            // only when consecutive ends and starts match.
            Pen drawPen = new Pen(_shapeLineColor, _shapeLineWidth);
            //Draw each line in our array
            for (int loopcount = 0; loopcount < _polylineManyLines.Count; loopcount++)
                pGraphics.DrawLine(drawPen, ((Line)_polylineManyLines[loopcount]).ShapeTL, ((Line)_polylineManyLines[loopcount]).ShapeBR);

        }
        public override void DrawTracker(Graphics pGraphics)
        {
            for (int loopcount = 0; loopcount < _polylineManyLines.Count; loopcount++)
                ((Line)_polylineManyLines[loopcount]).DrawTracker(pGraphics);
        }
      
        //Check if the given point is within the shape
        public override bool IsPointInShape(int pX, int pY)
        {
            // True when any segment reports a hit. An empty list gives false.
            bool bInShape = false;//Assume we are not in the shape..


            for (int loopcount = 0; loopcount < _polylineManyLines.Count; loopcount++)
                if (((Line)_polylineManyLines[loopcount]).IsPointInShape(pX, pY)) bInShape = true;
            return bInShape;

        }
        //Check if the given point is on tracker handle
        public override int IsPointOnTracker(int pX, int pY)
        {
            // Returns the handle index from the first segment that reports one. This is that
            // segment's own index and does not say which segment it came from. The result is -1
            // when none hits or the list is empty.
            int index = -1;                                     //Index to the point on the tracker that the point may be on  
            for (int loopcount = 0; loopcount < _polylineManyLines.Count; loopcount++)
            {
                index = ((Line)_polylineManyLines[loopcount]).IsPointOnTracker(pX, pY);
                if (index > -1)
                    break;
            }
            return index;
        }
        //Check if the shape is within the given rectangle
        public override bool IsShapeInRect(Rectangle pRect)
        {
            // True only when every segment lies in pRect, and true for an empty list. As a side
            // effect the cached bounds are widened, the minimum from each segment's top-left and
            // the maximum from each segment's bottom-right.
            bool bInRect = true;//Assume all lines are within the rectangle
            for (int loopcount = 0; loopcount < _polylineManyLines.Count; loopcount++)
            {
               //Check to see what are the minimum and maximum values so that we know the bounding rectangle of the PolyLine 
                if (_polylineMin.X > ((Line)_polylineManyLines[loopcount]).ShapeTL.X) _polylineMin.X = ((Line)_polylineManyLines[loopcount]).ShapeTL.X;
                if (_polylineMin.Y > ((Line)_polylineManyLines[loopcount]).ShapeTL.Y) _polylineMin.Y = ((Line)_polylineManyLines[loopcount]).ShapeTL.Y;
                if (_polylineMax.X < ((Line)_polylineManyLines[loopcount]).ShapeBR.X) _polylineMax.X = ((Line)_polylineManyLines[loopcount]).ShapeBR.X;
                if (_polylineMax.Y < ((Line)_polylineManyLines[loopcount]).ShapeBR.Y) _polylineMax.Y = ((Line)_polylineManyLines[loopcount]).ShapeBR.Y;
                
                
                if (!((Line)_polylineManyLines[loopcount]).IsShapeInRect(pRect)) bInRect = false; 
            }
            return bInRect;
        }
        /// <summary>
        /// Reads the layout Write produces: animation data, the address tag, a point count, then
        /// the points. Each point after the first ends a segment that begins at the previous point,
        /// so a count of 4 gives 3 joined segments and a count of 1 gives none.
        /// </summary>
        public override void Read(System.IO.FileStream pfilestream)
        {
            Line pLine;
            int iStartX=0, iEndX=0;
            int iStartY =0, iEndY=0;
            byte[] btarr = new byte[2];
            int iLineCount;
            
            _polylineManyLines = new ArrayList();
            ReadAnimation(pfilestream);

            // The tag is read into the existing array, so that array's length sets how many bytes
            // are taken.
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // Line and fill colours are looked up from the colour indices already held in
            // _shapeEV3Shape.
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]); 
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);

            pfilestream.Read(btarr, 0, 2);
            // The stored count is the number of points, one more than the number of segments. A
            // stored 0 gives -1, and the loop then adds nothing.
            iLineCount = ((int)CommonConstants.MAKEUSHORT(btarr[0], btarr[1]))-1 ;
            pfilestream.Read(btarr, 0, 2);
            iStartX = (int)CommonConstants.MAKEUSHORT(btarr[0], btarr[1]);

            pfilestream.Read(btarr, 0, 2);
            iStartY = (int)CommonConstants.MAKEUSHORT(btarr[0], btarr[1]);

            for (int i = 0; i < iLineCount; i++)
            {
                pfilestream.Read(btarr, 0, 2);
                iEndX = (int)CommonConstants.MAKEUSHORT(btarr[0], btarr[1]);
                pfilestream.Read(btarr, 0, 2);
                iEndY = (int)CommonConstants.MAKEUSHORT(btarr[0], btarr[1]);


                pLine = new Line(iStartX, iStartY, iEndX, iEndY);

                ManyLines.Add(pLine);

                // The end point becomes the next segment's start, which keeps the chain joined.
                iStartX = iEndX;
                iStartY = iEndY;
            }
        }

        /// <summary>
        /// Needs at least one segment, since the last segment's end is read at index Count-1. Each
        /// value is two bytes, low byte first. A coordinate below 0 or above 65535 makes
        /// Convert.ToByte throw OverflowException. For 3 segments it writes count 4, the three
        /// starts, then the last end.
        /// </summary>
        public override void Write(System.IO.FileStream pfilestream)
        {
            byte[] btarr = new byte[2];
            GetShapeAnimationBytes();
            WriteAnimation(pfilestream);

            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            btarr[0] = Convert.ToByte((ManyLines.Count + 1) & 0xFF);
            btarr[1] = Convert.ToByte((ManyLines.Count + 1) >> 8);
            pfilestream.Write(btarr, 0, 2);

            for (int i = 0; i < ManyLines.Count; i++)
            {
                btarr[0] = Convert.ToByte(((Line)ManyLines[i]).ShapeTL.X & 0xFF);
                btarr[1] = Convert.ToByte(((Line)ManyLines[i]).ShapeTL.X >> 8);
                pfilestream.Write(btarr, 0, 2);

                btarr[0] = Convert.ToByte(((Line)ManyLines[i]).ShapeTL.Y & 0xFF);
                btarr[1] = Convert.ToByte(((Line)ManyLines[i]).ShapeTL.Y >> 8);
                pfilestream.Write(btarr, 0, 2);
            }

            btarr[0] = Convert.ToByte(((Line)ManyLines[ManyLines.Count-1]).ShapeBR.X & 0xFF);
            btarr[1] = Convert.ToByte(((Line)ManyLines[ManyLines.Count-1]).ShapeBR.X>> 8);
            pfilestream.Write(btarr, 0, 2);

            btarr[0] = Convert.ToByte(((Line)ManyLines[ManyLines.Count-1]).ShapeBR.Y & 0xFF);
            btarr[1] = Convert.ToByte(((Line)ManyLines[ManyLines.Count-1]).ShapeBR.Y >> 8);
            pfilestream.Write(btarr, 0, 2);


        }

        /// <summary>
        /// The screen's XML reader takes a polyline's or polygon's record from the project stream
        /// with Read (Screen.ReadScreenObjectsXML), as it does a pie's, so the record goes there.
        /// </summary>
        public override void WriteXML(System.IO.FileStream pfilestream, string SavePath)
        {
            Write(pfilestream);
        }

        /// <summary>
        /// Counts the shape-specific bytes as Write lays them out: 2 for the point count, 4 per
        /// segment start and 4 for the final end, so 3 segments give 2+12+4 = 18. Both totals pass
        /// through Convert.ToByte, which throws OverflowException above 255. The screen-object size
        /// is 4 bytes less than the full object size.
        /// </summary>
        public override void SetTotalSize()
        {
            int iShapeSpecificSize = 0;

            iShapeSpecificSize+=2;  //Line Count

            for (int i = 0; i < ManyLines.Count; i++) iShapeSpecificSize += 4; //Line point + line width = 4 bytes

            iShapeSpecificSize += 4; //Start point of line and end point of line = 4 bytes

            _shapeEV3Shape._ScreenObjectSize =Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape)+ShapeIndirectAddressTag.Length-4+iShapeSpecificSize+GetShapeAnimationBytes());
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + iShapeSpecificSize + GetShapeAnimationBytes());
        }

        /// <summary>
        /// Collects every segment's start plus the last segment's end; at least one segment is
        /// needed. maxx and maxy end as the smallest X and Y, minx and miny as the largest. For
        /// points (20,30) and (50,10) the red rectangle is drawn at (20,10), 30 wide and 20 high.
        /// The corners and OldTL/OldBR are then set to these bounds, so a following aligned Draw
        /// sees no movement.
        /// </summary>
        protected void DrawBoundary(Graphics pGraphics)
        {
            Point[] pArrayOfPoints = new Point[_polylineManyLines.Count + 1];

            int maxx = 5000;
            int maxy = 5000;
            int minx = 0;
            int miny = 0;
            
            for (int loopcount = 0; loopcount < _polylineManyLines.Count; loopcount++)
                pArrayOfPoints[loopcount] = ((Line)_polylineManyLines[loopcount]).ShapeTL;
            pArrayOfPoints[_polylineManyLines.Count] = ((Line)_polylineManyLines[_polylineManyLines.Count - 1]).ShapeBR;

            for (int loopcount = 0; loopcount < pArrayOfPoints.Length; loopcount++)
            {
                //Find the boundary rectangle
                if (pArrayOfPoints[loopcount].X < maxx) maxx = pArrayOfPoints[loopcount].X;
                if (pArrayOfPoints[loopcount].X > minx) minx = pArrayOfPoints[loopcount].X;
                if (pArrayOfPoints[loopcount].Y < maxy) maxy = pArrayOfPoints[loopcount].Y;
                if (pArrayOfPoints[loopcount].Y > miny) miny = pArrayOfPoints[loopcount].Y;
            }
            pGraphics.DrawRectangle(Pens.Red, maxx, maxy, Math.Abs(minx - maxx), Math.Abs(miny - maxy));

            _shapeTL.X = maxx;
            _shapeTL.Y = maxy;

            _shapeBR.X = minx;
            _shapeBR.Y = miny;
            
            OldBR = _shapeBR;
            OldTL = _shapeTL;


        }
        /// <summary>
        /// Sets the inherited corner directly without moving any segment.
        /// </summary>
        public void SetTopLeft(int pX, int pY)
        {
            _shapeTL.X = pX;
            _shapeTL.Y = pY;
        }
        public void SetBottomRight(int pX, int pY)
        {
            _shapeBR.X = pX;
            _shapeBR.Y = pY;
        }
        public void DoubleClick()
        {
        }
        //Properties
        public uint ObjectCount
        {
            get
            {
                return _polylineObjectCount;
            }
        }
        /// <summary>
        /// The setter swaps the list without updating the cached bounds or the recorded Old
        /// corners.
        /// </summary>
        public ArrayList ManyLines
        {
            get
            {
                return _polylineManyLines;
            }
            set
            {
                _polylineManyLines = value;
            }
        }

        /// <summary>
        /// Bounds as last widened by IsShapeInRect. Moves and Read do not update them.
        /// </summary>
        public Point PolyLineTopLeft
        {
            get
            {
                return _polylineMin;
            }
        }
        public Point PolyLineRightBottom
        {
            get
            {
                return _polylineMax;
            }
        }
        public Point OldTL
        {
            get
            {
                return _polygonOldTL;
            }
            set
            {
                _polygonOldTL = value;
            }
        }
        public Point OldBR
        {
            get
            {
                return _polygonOldBR;
            }
            set
            {
                _polygonOldBR = value;
            }
        }

        public bool ResizeInRectMode
        {
            get
            {
                return _polyLineResizeInRectMode;
            }
            set
            {
                _polyLineResizeInRectMode=value;
            }
        }

    }
}
