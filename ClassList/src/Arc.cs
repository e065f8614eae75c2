/*
 * Models an elliptical arc drawn inside the box between _shapeTL and _shapeBR. Two control points
 * on the inscribed ellipse mark where the arc starts and ends. Setting Angle_1 or Angle_2 places a
 * control point from an angle in degrees. Draw goes the other way: it measures both control points
 * from the centre to get the start angle and sweep for Graphics.DrawArc, then stores those back in
 * the angle fields. Read and Write move the record in one fixed order: animation fields, the
 * indirect address tag, then six 16-bit words for the two angles and the four control coordinates.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClassList
{
    [Serializable]
    public class Arc : Rectangular
    {
        /// <summary>
        /// Shared by every Arc; each constructor pre-increments it, so the first arc built in a
        /// process gets 1.
        /// </summary>
        private static uint _arcObjectID = 0;
        private float _arcControlX1;
        private float _arcControlY1;
        private float _arcControlX2;
        private float _arcControlY2;
        /// <summary>
        /// Taken from _arcObjectID once, when the instance is built, and returned by ObjectCount.
        /// </summary>
        private uint _arcObjectCount = 0;
        private double _arcAngle = 0;
        private double _arcAngle2 = 0;

        /// <summary>
        /// Starts as a 10 by 10 box at the origin with the control points on its corners, a
        /// one-pixel line and a fill color taken from the product color table.
        /// </summary>
        public Arc()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _arcControlX1 = _shapeTL.X;
            _arcControlY1 = _shapeTL.Y;
            _arcControlX2 = _shapeBR.X;
            _arcControlY2 = _shapeBR.Y;
            _shapeID = DrawingObjects.ARC; //92
            _shapeLineWidth = 1;
            var iClrIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26);
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iClrIndex, 0],
                CommonConstants.ProductDataInfo.ColorArray[iClrIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iClrIndex, 2]);
            // The 12 matches the six two-byte words that Read and Write carry after the indirect
            // address tag, and the screen size is 4 less than the object size. Convert.ToByte
            // throws OverflowException if either total passes 255. Neither size counts animation
            // bytes; SetTotalSize adds those.
            _shapeEV3Shape._ScreenObjectSize =
               Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12);
            _shapeObjectSize =
                Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12);
            _shapeEV3Shape._ObjectType = Convert.ToByte(92);
            _arcObjectCount = _arcObjectID = ++_arcObjectID;
        }

        /// <summary>
        /// Copies geometry and colors from r but takes a new number from the shared counter. The
        /// bounds are set first because the Angle setters below place control points from them.
        /// </summary>
        public Arc(Arc r)
        {
            _shapeTL.X = r._shapeTL.X;
            _shapeTL.Y = r._shapeTL.Y;
            _shapeBR.X = r._shapeBR.X;
            _shapeBR.Y = r._shapeBR.Y;
            _arcControlX1 = r._arcControlX1;
            _arcControlY1 = r._arcControlY1;
            _arcControlX2 = r._arcControlX2;
            _arcControlY2 = r._arcControlY2;
            _shapeID = DrawingObjects.ARC; //92
            _arcObjectCount = _arcObjectID = ++_arcObjectID;
            _shapeLineColor = r._shapeLineColor;
            _shapeLineWidth = r._shapeLineWidth;
            _shapeFillColor = r._shapeFillColor;
            // Setting Angle_1 recomputes ControlX1 and ControlY1 from the copied bounds, replacing
            // the control point copied just above.
            Angle_1 = r.Angle_1;
            // After a Draw, r.Angle_2 holds the sweep rather than the end angle, so start plus
            // sweep gives the end angle again, wrapped to stay within 360. Example: start 300 and
            // sweep 90 give 390, stored as 30.
            if (r.Angle_2 + r.Angle_1 > 360)
                Angle_2 = r.Angle_2 + r.Angle_1 - 360;
            else Angle_2 = r.Angle_2 + r.Angle_1;
            _shapeEV3Shape._ScreenObjectSize =
                Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12);
            _shapeObjectSize =
                Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12);
            _shapeEV3Shape._ObjectType = Convert.ToByte(92);
        }

        /// <summary>
        /// Unlike the other constructors, this one sets width, height and z-level and keeps the
        /// corners as given. If end is less than start, the width or height comes out negative
        /// until Draw sorts the corners.
        /// </summary>
        public Arc(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _arcControlX1 = _shapeTL.X;
            _arcControlY1 = _shapeTL.Y;
            _arcControlX2 = _shapeBR.X;
            _arcControlY2 = _shapeBR.Y;
            _shapeHeight = endY - startY;
            _shapeWidth = endX - startX;
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.ARC; //92
            _arcObjectCount = _arcObjectID = ++_arcObjectID;

            _shapeEV3Shape._ScreenObjectSize =
                Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12);
            _shapeObjectSize =
                Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12);
            _shapeEV3Shape._ObjectType = Convert.ToByte(92);
        }

        public uint ObjectCount
        {
            get { return _arcObjectCount; }
        }

        public float ControlX1
        {
            get { return _arcControlX1; }
            set { _arcControlX1 = value; }
        }

        public float ControlX2
        {
            get { return _arcControlX2; }
            set { _arcControlX2 = value; }
        }

        public float ControlY1
        {
            get { return _arcControlY1; }
            set { _arcControlY1 = value; }
        }

        public float ControlY2
        {
            get { return _arcControlY2; }
            set { _arcControlY2 = value; }
        }

        public double Angle_1
        {
            get { return _arcAngle; }
            set
            {
                double smallAxis, bigAxis;

                if(_shapeBR.X - _shapeTL.X > _shapeBR.Y - _shapeTL.Y)
                {
                    bigAxis = _shapeBR.X - _shapeTL.X;
                    smallAxis = _shapeBR.Y - _shapeTL.Y;
                }
                else 
                {
                    smallAxis = _shapeBR.X - _shapeTL.X;
                    bigAxis = _shapeBR.Y - _shapeTL.Y;
                }

                // Stored as given in degrees, but the next Draw replaces it with the angle
                // measured from the control point, which differs on a non-circular box. Bounds 0,0
                // to 100,50 at 45 degrees put the point at about 85.4, 42.7, which Draw reads back
                // as about 26.6 degrees.
                _arcAngle = value;
				// The control point lies on the ellipse inscribed in the bounds, with the width
				// paired with cosine and the height with sine. Example: bounds 0,0 to 100,50 at
				// 90 degrees give 50, 50.
				ControlX1 = (float)((_shapeTL.X + (_shapeBR.X - _shapeTL.X) / 2) + (((double)(_shapeBR.X - _shapeTL.X) / 2) * Math.Cos(value * Math.PI / 180)));
				// The centre uses integer division while the radius keeps the half, so a width of
				// 11 puts the centre at TL.X + 5 with a radius of 5.5.
				ControlY1 = (float)((_shapeTL.Y + (_shapeBR.Y - _shapeTL.Y) / 2) + (((double)(_shapeBR.Y - _shapeTL.Y) / 2) * Math.Sin(value * Math.PI / 180)));
			}
        }

        public double Angle_2
        {
            get { return _arcAngle2; }
            set
            {
                double smallAxis, bigAxis;

                if (_shapeBR.X - _shapeTL.X > _shapeBR.Y - _shapeTL.Y)
                {
                    bigAxis = _shapeBR.X - _shapeTL.X;
                    smallAxis = _shapeBR.Y - _shapeTL.Y;
                }
                else
                {
                    smallAxis = _shapeBR.X - _shapeTL.X;
                    bigAxis = _shapeBR.Y - _shapeTL.Y;
                }

                // Same placement as Angle_1, but for the end point. Draw later overwrites this
                // field with the sweep, so the getter returns the end angle only until the next
                // Draw.
                _arcAngle2 = value;
                ControlX2 = (float)((_shapeTL.X + (_shapeBR.X - _shapeTL.X) / 2) + (((double)(_shapeBR.X - _shapeTL.X) / 2) * Math.Cos(value * Math.PI / 180)));
                ControlY2 = (float)((_shapeTL.Y + (_shapeBR.Y - _shapeTL.Y) / 2) + (((double)(_shapeBR.Y - _shapeTL.Y) / 2) * Math.Sin(value * Math.PI / 180)));
            }
        }

        public override void Draw(Graphics pGraphics)
        {
            Pen tempPen = new Pen(Color.Black, 1);
            Pen highlightPen = new Pen(Color.Blue, 1);

            double tstartangle = 0;
            double tcompangle = 0;
            double dx;
            double dy;
            Point pntCentre = new Point(0, 0);

            int X1, Y1, X2, Y2;

            X1 = _shapeTL.X;
            Y1 = _shapeTL.Y;
            X2 = _shapeBR.X;
            Y2 = _shapeBR.Y;
            int temp;

            // Works on a sorted copy of the corners so the rectangle size is never negative;
            // _shapeTL and _shapeBR keep their own order.
            if (X1 > X2)
            {
                temp = X1;
                X1 = X2;
                X2 = temp;
            }
            if (Y1 > Y2)
            {
                temp = Y1;
                Y1 = Y2;
                Y2 = temp;
            }
            _shapeHeight = Y2 - Y1;
            _shapeWidth = X2 - X1;
            Rectangle tmprect = new Rectangle(X1, Y1, _shapeWidth, _shapeHeight);

            //Calculating the Start Angle and Sweep Angle 
            pntCentre.X = _shapeTL.X + ((_shapeBR.X - _shapeTL.X) / 2);
            // The centre comes from the stored corners rather than the sorted copy, matching the
            // centre the Angle setters use.
            pntCentre.Y = _shapeTL.Y + ((_shapeBR.Y - _shapeTL.Y) / 2);

            // For First Control Points....

            if (_arcControlX1 > pntCentre.X)
            {
                // Each of the four branches adds a quarter-turn base to an atan2 that stays in 0
                // to 90. The result is the clockwise angle from the positive x axis on screen,
                // where y grows downward: lower right gives 0 to 90, lower left 90 to 180, upper
                // left 180 to 270 and upper right 270 to 360. Example: centre 50,25 and point
                // 50,50 take the lower-left branch and give 90 + atan2(0, 25) = 90. A point
                // exactly at the centre gives 180.
                if (_arcControlY1 > pntCentre.Y)
                {	
                    tstartangle = 0;
                    dx = pntCentre.X - _arcControlX1;
                    dy = pntCentre.Y - _arcControlY1;

                    tstartangle += Math.Atan2(-dy, -dx) * 180 / Math.PI;
                }	
                else
                {	
                    tstartangle = 270;
                    dx = pntCentre.X - _arcControlX1;
                    dy = pntCentre.Y - _arcControlY1;
                    tstartangle += Math.Atan2(-dx, dy) * 180 / Math.PI;
                }	
            }
            else
            {
                if (_arcControlY1 > pntCentre.Y)
                {	
                    tstartangle = 90;
                    dx = pntCentre.X - _arcControlX1;
                    dy = pntCentre.Y - _arcControlY1;
                    tstartangle += Math.Atan2(dx, -dy) * 180 / Math.PI;
                }	
                else
                {	
                    tstartangle = 180;
                    dx = pntCentre.X - _arcControlX1;
                    dy = pntCentre.Y - _arcControlY1;
                    tstartangle += Math.Atan2(dy, dx) * 180 / Math.PI;
                }	
            }

            // For Second Control Point..

            if (_arcControlX2 > pntCentre.X)
            {
                // The end point goes through the same four-quadrant measure as the start point.
                if (_arcControlY2 > pntCentre.Y)
                {	
                    tcompangle = 0;
                    dx = pntCentre.X - _arcControlX2;
                    dy = pntCentre.Y - _arcControlY2;

                    tcompangle += Math.Atan2(-dy, -dx) * 180 / Math.PI;
                }	
                else
                {	
                    tcompangle = 270;
                    dx = pntCentre.X - _arcControlX2;
                    dy = pntCentre.Y - _arcControlY2;

                    tcompangle += Math.Atan2(-dx, dy) * 180 / Math.PI;
                }	
            }
            else
            {
                if (_arcControlY2 > pntCentre.Y)
                {	
                    tcompangle = 90;
                    dx = pntCentre.X - _arcControlX2;
                    dy = pntCentre.Y - _arcControlY2;
                    tcompangle += Math.Atan2(dx, -dy) * 180 / Math.PI;
                }	
                else
                {	
                    tcompangle = 180;
                    dx = pntCentre.X - _arcControlX2;
                    dy = pntCentre.Y - _arcControlY2;
                    tcompangle += Math.Atan2(dy, dx) * 180 / Math.PI;
                }	
            }

            // Turns the end angle into a clockwise sweep from the start. Example: start 300 and
            // end 30 give 30 - 300 + 360 = 90; equal angles give 360, a full ellipse.
            if (tcompangle > tstartangle)
                tcompangle -= tstartangle;
            else
                tcompangle = (tcompangle - tstartangle) + 360;

            tempPen = new Pen(_shapeLineColor, _shapeLineWidth);

// Don't use Point object here.  RectangleF accepts float type.  Using int result in the +/-1 pixel give odd drawing especially 
// drawing circle.  This is true in both EO and Target.

            pGraphics.DrawArc(tempPen,
                                 new RectangleF(X1, Y1, X2 - X1 + 2, 2 + Y2 - Y1), (float)tstartangle,
                                 (float)tcompangle);

            // From here the fields hold the measured start angle and the sweep, and Write saves
            // these values, so a saved Angle_2 is a sweep.
            _arcAngle = tstartangle;
            _arcAngle2 = tcompangle;
            tempPen.Dispose();
            highlightPen.Dispose();

            // Copies the unsorted corners into the EV3 record; Convert.ToInt16 throws
            // OverflowException for coordinates outside -32768 to 32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }

        public override void Read(FileStream pfilestream)
        {
            Byte[] Buff = new Byte[2];

            // Read Animation fields from VGL
            ReadAnimation(pfilestream);

            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // Indexes ColorArray with the _BGColor and _FGColor values already held in
            // _shapeEV3Shape.
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);
            _shapeLineWidth = _shapeEV3Shape._Thickness;
            // Each value is two bytes combined by MAKEWORD. The angles come first, so their
            // setters place control points from the bounds, and the four control reads that follow
            // replace those points with the stored ones.
            pfilestream.Read(Buff, 0, Buff.Length);
            Angle_1 = Convert.ToDouble(CommonConstants.MAKEWORD(Buff));
            pfilestream.Read(Buff, 0, Buff.Length);
            Angle_2 = Convert.ToDouble(CommonConstants.MAKEWORD(Buff));
            pfilestream.Read(Buff, 0, Buff.Length);
            ControlX1 = CommonConstants.MAKEWORD(Buff);
            pfilestream.Read(Buff, 0, Buff.Length);
            ControlY1 = CommonConstants.MAKEWORD(Buff);
            pfilestream.Read(Buff, 0, Buff.Length);
            ControlX2 = CommonConstants.MAKEWORD(Buff);
            pfilestream.Read(Buff, 0, Buff.Length);
            ControlY2 = CommonConstants.MAKEWORD(Buff);
        }

        /// <summary>
        /// Writes in the same order Read reads, so the two must stay matched.
        /// </summary>
        public override void Write(FileStream pfilestream)
        {
            UInt16 tempShortValue = 0;

            // Write Animation fields from VGL
            WriteAnimation(pfilestream);

            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // Convert.ToUInt16 rounds to the nearest integer and throws OverflowException for
            // values below 0 or above 65535, such as a negative control coordinate.
            tempShortValue = Convert.ToUInt16(Angle_1);
            pfilestream.Write(CommonConstants.RawSerialize(tempShortValue), 0,
                              CommonConstants.RawSerialize(tempShortValue).Length);
            tempShortValue = Convert.ToUInt16(Angle_2);
            pfilestream.Write(CommonConstants.RawSerialize(tempShortValue), 0,
                              CommonConstants.RawSerialize(tempShortValue).Length);
            tempShortValue = Convert.ToUInt16(ControlX1);
            pfilestream.Write(CommonConstants.RawSerialize(tempShortValue), 0,
                              CommonConstants.RawSerialize(tempShortValue).Length);
            tempShortValue = Convert.ToUInt16(ControlY1);
            pfilestream.Write(CommonConstants.RawSerialize(tempShortValue), 0,
                              CommonConstants.RawSerialize(tempShortValue).Length);
            tempShortValue = Convert.ToUInt16(ControlX2);
            pfilestream.Write(CommonConstants.RawSerialize(tempShortValue), 0,
                              CommonConstants.RawSerialize(tempShortValue).Length);
            tempShortValue = Convert.ToUInt16(ControlY2);
            pfilestream.Write(CommonConstants.RawSerialize(tempShortValue), 0,
                              CommonConstants.RawSerialize(tempShortValue).Length);
        }

        /// <summary>
        /// The screen's XML reader takes a arc's record from the project stream with Read
        /// (Screen.ReadScreenObjectsXML), as it does a polyline's, so the record goes there.
        /// </summary>
        public override void WriteXML(System.IO.FileStream pfilestream, string SavePath)
        {
            Write(pfilestream);
        }

        /// <summary>
        /// Sets the same sizes as the constructors plus the count from GetShapeAnimationBytes,
        /// which the constructors leave out.
        /// </summary>
        public override void SetTotalSize()
        {
            _shapeEV3Shape._ScreenObjectSize =
                Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12 + GetShapeAnimationBytes());
            _shapeObjectSize =
                Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12 + GetShapeAnimationBytes());
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
        }
    }
}
