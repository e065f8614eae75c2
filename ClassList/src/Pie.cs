/*
 * Models a pie (an elliptical wedge) shape on the Rectangular base. Its bounding box fixes the
 * ellipse, and two control points fix the directions of the wedge's first and second edges. Draw
 * turns those points into GDI+ start and sweep angles, paints the wedge and copies the corners
 * into the EV3 record. Read and Write move the record as animation data, then the indirect address
 * tag, then six 16-bit words. The angle setters move the control points onto the ellipse, so any
 * code that sets angles and then control points lets the control points win.
 */
using System;
using System.Drawing;
#pragma warning disable 1591

namespace ClassList
{
    /*! 饼图对象
     *  
     */
    [Serializable]
    public class Pie : Rectangular
    {
        /// <summary>
        /// Default pie with a 10 by 10 box and its control points on the two corners. On the first
        /// Draw the center is (5,5). Point (0,0) gives 180 + atan2(5,5) = 225 and point (10,10)
        /// gives 45, so the sweep is 45 − 225 + 360 = 180, which is a half ellipse.
        /// </summary>
        public Pie()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _pieControlX1 = _shapeTL.X;
            _pieControlY1 = _shapeTL.Y;
            _pieControlX2 = _shapeBR.X;
            _pieControlY2 = _shapeBR.Y;

            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.PIE;

            _pieObjectCount = ++_pieObjectID;
            // Picks a row of the product palette by its row count, and builds the default fill
            // color from columns 0, 1 and 2 of that row.
            int index = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0),
                        26);
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[index, 0],
                CommonConstants.ProductDataInfo.ColorArray[index, 1],
                CommonConstants.ProductDataInfo.ColorArray[index, 2]);

            // The 12 counts the six 2-byte words that Write adds after the tag. Convert.ToByte
            // throws OverflowException if the total passes 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12);
            // This is the same total as the line above, but without subtracting 4.
            _shapeObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12);
            _shapeEV3Shape._ObjectType = Convert.ToByte(93);
            _pieObjectCount = ++_pieObjectID;
             
        }

        /// <summary>
        /// Copies the corners first, because the Angle_1 and Angle_2 setters read the bounding box.
        /// The control points copied next are then replaced by the setters with points on the
        /// ellipse.
        /// </summary>
        public Pie(Pie r)
        {
            _shapeTL.X = r._shapeTL.X;
            _shapeTL.Y = r._shapeTL.Y;
            _shapeBR.X = r._shapeBR.X;
            _shapeBR.Y = r._shapeBR.Y;

            _pieControlX1 = r._pieControlX1;
            _pieControlY1 = r._pieControlY1;
            _pieControlX2 = r._pieControlX2;
            _pieControlY2 = r._pieControlY2;
            _shapeID = DrawingObjects.PIE;

            _pieObjectCount = ++_pieObjectID;

            Angle_1 = r.Angle_1;
            // After a Draw of r, r.Angle_2 holds a sweep rather than an end angle, so adding the
            // start gives the absolute end angle, wrapped past 360. For example, a start of 300
            // and a sweep of 90 gives 390, which is stored as 30.
            if (r.Angle_2 + r.Angle_1 > 360)
                Angle_2 = r.Angle_2 + r.Angle_1 - 360;
            else
                Angle_2 = r.Angle_2 + r.Angle_1;

            ShapeLineColor = r.ShapeLineColor;
            ShapeFillColor = r.ShapeFillColor;
            _shapeLineWidth = r._shapeLineWidth;

            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12);
            _shapeObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12);
            _shapeEV3Shape._ObjectType = Convert.ToByte(93);

            _pieObjectCount = ++_pieObjectID;
        }

        /// <summary>
        /// Only the corners and size are set here. The control points stay at 0 until they are set
        /// through ControlX1..ControlY2 or the angle setters.
        /// </summary>
        public Pie(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeHeight = endY - startY;
            _shapeWidth = endX - startX;

            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.PIE;
            ShapeName = CommonConstants.StrPie;

            _pieObjectCount = ++_pieObjectID;

            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12);
            _shapeObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12);
            _shapeEV3Shape._ObjectType = Convert.ToByte(93);
            _pieObjectCount = ++_pieObjectID;
        }

        /// <summary>
        /// Normalizes the box, finds each control point's clockwise angle from the center, turns
        /// the pair into a start angle and a sweep, draws the wedge, and copies the raw corners
        /// into the EV3 record.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            Pen p = new Pen(_shapeLineColor, (float)_shapeLineWidth);
            Brush b = new SolidBrush(_shapeFillColor);
            double deltaX, deltaY;
            double startAngle = 0;

            Rectangle rect = new Rectangle();
            int ulX = _shapeTL.X;
            int ulY = _shapeTL.Y;
            int lrX = _shapeBR.X;
            int lrY = _shapeBR.Y;


            int ps;
            // Swaps the corners when the box was dragged up or left, so the rectangle gets a
            // non-negative width and height.
            if (ulX > lrX) { ps = ulX; ulX = lrX; lrX = ps; }
            if (ulY > lrY) { ps = ulY; ulY = lrY; lrY = ps; }
            _shapeHeight = lrY - ulY;
            _shapeWidth = lrX - ulX;
            rect = new Rectangle(ulX, ulY, _shapeWidth, _shapeHeight);

            // The center is taken from the raw corners, not from the swapped copies above.
            _pieCnt.X = _shapeTL.X + (_shapeBR.X - _shapeTL.X) / 2;
            _pieCnt.Y = _shapeTL.Y + (_shapeBR.Y - _shapeTL.Y) / 2;

            // Angles are measured clockwise from +X because screen Y grows downward, which matches
            // the angles that FillPie and DrawPie expect. Each quadrant branch adds atan2 of
            // non-negative offsets to a base of 0, 90, 180 or 270.
            if (_pieControlX1 > _pieCnt.X)
            {
                if (_pieControlY1 > _pieCnt.Y)
                {
                    // Below and right of the center: the angle is atan2(dy, dx) of the offset,
                    // which falls between 0 and 90.
                    _pieAngle = 0;
                    deltaX = (double)_pieCnt.X - _pieControlX1;
                    deltaY = (double)_pieCnt.Y - _pieControlY1;
                    _pieAngle += Math.Atan2(-deltaY, -1.0 * deltaX) * 180 / Math.PI;
                }
                else
                {
                    // Above and right of the center. An offset of (10,−10) gives 270 +
                    // atan2(10,10) = 315, and a point level with the center gives 270 + 90 = 360.
                    _pieAngle = 270;
                    deltaX = (double)_pieCnt.X - _pieControlX1;
                    deltaY = (double)_pieCnt.Y - _pieControlY1;
                    _pieAngle += Math.Atan2(-deltaX, deltaY) * 180 / Math.PI;

                }
            }
            else
            {
                if (_pieControlY1 > _pieCnt.Y)
                {
                    // Below and left of the center (or straight below it). An offset of (−10,10)
                    // gives 90 + 45 = 135.
                    _pieAngle = 90;
                    deltaX = (double)_pieCnt.X - _pieControlX1;
                    deltaY = (double)_pieCnt.Y - _pieControlY1;
                    _pieAngle += Math.Atan2(deltaX, -deltaY) * 180 / Math.PI;

                }
                else
                {
                    // Above and left of the center, or exactly on it. A point on the center gives
                    // atan2(0,0) = 0, so the angle is 180.
                    _pieAngle = 180;
                    deltaX = (double)_pieCnt.X - _pieControlX1;
                    deltaY = (double)_pieCnt.Y - _pieControlY1;
                    _pieAngle += Math.Atan2(deltaY, deltaX) * 180 / Math.PI;

                }

            }

            // Runs the same quadrant mapping for the second control point. startAngle briefly
            // holds that point's absolute angle.
            if (_pieControlX2 > _pieCnt.X)
            {
                if (_pieControlY2 > _pieCnt.Y)
                {
                    startAngle = 0;
                    deltaX = (double)_pieCnt.X - _pieControlX2;
                    deltaY = (double)_pieCnt.Y - _pieControlY2;
                    startAngle += Math.Atan2(-deltaY, -1.0 * deltaX) * 180 / Math.PI;
                }
                else
                {
                    startAngle = 270;
                    deltaX = (double)_pieCnt.X - _pieControlX2;
                    deltaY = (double)_pieCnt.Y - _pieControlY2;
                    startAngle += Math.Atan2(-deltaX, deltaY) * 180 / Math.PI;

                }
            }
            else
            {
                if (_pieControlY2 > _pieCnt.Y)
                {
                    startAngle = 90;
                    deltaX = (double)_pieCnt.X - _pieControlX2;
                    deltaY = (double)_pieCnt.Y - _pieControlY2;
                    startAngle += Math.Atan2(deltaX, -deltaY) * 180 / Math.PI;

                }
                else
                {
                    startAngle = 180;
                    deltaX = (double)_pieCnt.X - _pieControlX2;
                    deltaY = (double)_pieCnt.Y - _pieControlY2;
                    startAngle += Math.Atan2(deltaY, deltaX) * 180 / Math.PI;

                }

            }
            // Turns the second angle into a clockwise sweep from the first. A start of 315 and an
            // end of 45 gives 45 − 315 + 360 = 90, and equal angles give 360, a full ellipse.
            if (startAngle > _pieAngle)
                startAngle -= _pieAngle;
            else
                startAngle = startAngle - _pieAngle + 360;

            // The box is widened by 2 in each dimension. The fill is drawn before the outline so
            // that the fill does not cover it.
            pGraphics.FillPie(b, new Rectangle(ulX, ulY, lrX - ulX + 2, 2 + lrY - ulY), (float)_pieAngle, (float)startAngle);
            pGraphics.DrawPie(p, new RectangleF(ulX, ulY, lrX - ulX + 2, 2 + lrY - ulY), (float)_pieAngle, (float)startAngle);
            // From here on, Angle_2 returns the sweep, not the end angle that its setter took. The
            // copy constructor relies on this.
            _pieAngle2 = startAngle;
            p.Dispose();

            // Convert.ToInt16 throws OverflowException if a corner is outside the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }

        /// <summary>
        /// Reads back what Write produces, in the same order: animation data, the indirect address
        /// tag, then six 2-byte words.
        /// </summary>
        public override void Read(System.IO.FileStream pfilestream)
        {
            byte[] byti = new byte[2];
            ReadAnimation(pfilestream);
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // The EV3 record's background and foreground color codes are used as row indexes into
            // the palette, and columns 0 to 2 give the RGB values. A code past the last row
            // throws.
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 1],
                CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 2]);
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 1],
                CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 2]);
            _shapeLineWidth = _shapeEV3Shape._Thickness;
            pfilestream.Read(byti, 0, byti.Length);
            // Each angle setter moves its control point onto the ellipse, so the control values
            // read just after replace those positions.
            Angle_1 = CommonConstants.MAKEWORD(byti);
            pfilestream.Read(byti, 0, byti.Length);
            Angle_2 = CommonConstants.MAKEWORD(byti);
            pfilestream.Read(byti, 0, byti.Length);
            ControlX1 = CommonConstants.MAKEWORD(byti);
            pfilestream.Read(byti, 0, byti.Length);
            ControlY1 = CommonConstants.MAKEWORD(byti);
            pfilestream.Read(byti, 0, byti.Length);
            ControlX2 = CommonConstants.MAKEWORD(byti);
            pfilestream.Read(byti, 0, byti.Length);
            ControlY2 = CommonConstants.MAKEWORD(byti);
        }

        /// <summary>
        /// Writes six ushort values after the tag: 6 × 2 = 12 bytes, which is the 12 counted in the
        /// size fields.
        /// </summary>
        public override void Write(System.IO.FileStream pfilestream)
        {
            ushort writeData = 0;
            WriteAnimation(pfilestream);
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // Convert.ToUInt16 rounds a double to the nearest integer and throws OverflowException
            // for values below 0 or above 65535, such as a negative control coordinate.
            writeData = Convert.ToUInt16(Angle_1);
            // RawSerialize is called twice for each value, once to get the bytes and once to get
            // their length.
            pfilestream.Write(CommonConstants.RawSerialize(writeData), 0, CommonConstants.RawSerialize(writeData).Length);
            writeData = Convert.ToUInt16(Angle_2);
            pfilestream.Write(CommonConstants.RawSerialize(writeData), 0, CommonConstants.RawSerialize(writeData).Length);
            writeData = Convert.ToUInt16(ControlX1);
            pfilestream.Write(CommonConstants.RawSerialize(writeData), 0, CommonConstants.RawSerialize(writeData).Length);
            writeData = Convert.ToUInt16(ControlY1);
            pfilestream.Write(CommonConstants.RawSerialize(writeData), 0, CommonConstants.RawSerialize(writeData).Length);
            writeData = Convert.ToUInt16(ControlX2);
            pfilestream.Write(CommonConstants.RawSerialize(writeData), 0, CommonConstants.RawSerialize(writeData).Length);
            writeData = Convert.ToUInt16(ControlY2);
            pfilestream.Write(CommonConstants.RawSerialize(writeData), 0, CommonConstants.RawSerialize(writeData).Length);
        }

        /// <summary>
        /// The screen's XML reader takes a pie's record from the project stream with Read
        /// (Screen.ReadScreenObjectsXML), as it does a polyline's, so the record goes there.
        /// </summary>
        public override void WriteXML(System.IO.FileStream pfilestream, string SavePath)
        {
            Write(pfilestream);
        }

        /// <summary>
        /// Recomputes both size fields as in the constructors, adding the animation byte count, so
        /// it must run after animations change for the sizes to include them.
        /// </summary>
        public override void SetTotalSize()
        {
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 12 + GetShapeAnimationBytes());
            _shapeObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 12 + GetShapeAnimationBytes());
        }

        public void UpdateAngle()
        {
            double startAngle = 0, sweepAngle = 0;
            double deltaX;
            double deltaY;
            Point _tempCenterPoint = new Point(0, 0);
            _tempCenterPoint.X = _shapeTL.X + (_shapeBR.X - _shapeTL.X) / 2;
            _tempCenterPoint.Y = _shapeTL.Y + (_shapeBR.Y - _shapeTL.Y) / 2;
            if (_pieControlX1 > _tempCenterPoint.X)
            {
                if (_pieControlY1 > _tempCenterPoint.Y)
                {
                    startAngle = 0;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX1;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY1;
                    startAngle += Math.Atan2(-deltaY, -1.0 * deltaX) * 180 / Math.PI;
                }
                else
                {
                    startAngle = 270;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX1;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY1;
                    startAngle += Math.Atan2(-deltaX, deltaY) * 180 / Math.PI;

                }
            }
            else
            {
                if (_pieControlY1 > _tempCenterPoint.Y)
                {
                    startAngle = 90;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX1;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY1;
                    startAngle += Math.Atan2(deltaX, -deltaY) * 180 / Math.PI;

                }
                else
                {
                    startAngle = 180;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX1;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY1;
                    startAngle += Math.Atan2(deltaY, deltaX) * 180 / Math.PI;

                }

            }

            if (_pieControlX2 > _tempCenterPoint.X)
            {
                if (_pieControlY2 > _tempCenterPoint.Y)
                {
                    sweepAngle = 0;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX2;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY2;
                    sweepAngle += Math.Atan2(-deltaY, -1.0 * deltaX) * 180 / Math.PI;
                }
                else
                {
                    sweepAngle = 270;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX2;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY2;
                    sweepAngle += Math.Atan2(-deltaX, deltaY) * 180 / Math.PI;

                }
            }
            else
            {
                if (_pieControlY2 > _tempCenterPoint.Y)
                {
                    sweepAngle = 90;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX2;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY2;
                    sweepAngle += Math.Atan2(deltaX, -deltaY) * 180 / Math.PI;

                }
                else
                {
                    sweepAngle = 180;
                    deltaX = (double)_tempCenterPoint.X - _pieControlX2;
                    deltaY = (double)_tempCenterPoint.Y - _pieControlY2;
                    sweepAngle += Math.Atan2(deltaY, deltaX) * 180 / Math.PI;

                }

            }
            if (sweepAngle > startAngle)
                sweepAngle -= startAngle;
            else
                sweepAngle = sweepAngle - startAngle + 360;
        }


        /// <summary>
        /// The value given to this pie from the counter shared by all pies when it was constructed.
        /// </summary>
        public UInt32 ObjectCount
        {
            get { return _pieObjectCount; }
        }

        /// <summary>
        /// A plain store. Draw reads the new value on its next call.
        /// </summary>
        public float ControlX1
        {
            get { return _pieControlX1; }
            set
            {
                _pieControlX1 = value;

            }
        }

        public float ControlX2
        {
            get { return _pieControlX2; }
            set
            {

                _pieControlX2 = value;
            }
        }

        public float ControlY1
        {
            get { return _pieControlY1; }
            set
            {
                _pieControlY1 = value;
            }
        }

        public float ControlY2
        {
            get { return _pieControlY2; }
            set
            {

                _pieControlY2 = value;
            }
        }

        /// <summary>
        /// Returns the start angle, in degrees clockwise from +X, as computed by the last Draw.
        /// </summary>
        public double Angle_1
        {
            get
            {
                return _pieAngle;
            }
            set
            {
                // The horizontal radius is half the width and the vertical radius half the
                // height, whatever the orientation. For example, with TL (0,0), BR
                // (20,10) and 90 degrees, the point is (10 + 10·0, 5 + 5·1) = (10,10).
                double minLength = 0, maxLength = 0;
                if (_shapeBR.X - _shapeTL.X > _shapeBR.Y - _shapeTL.Y)
                {
                    maxLength = _shapeBR.X - _shapeTL.X;
                    minLength = _shapeBR.Y - _shapeTL.Y;
                }
                else
                {
                    minLength = _shapeBR.Y - _shapeTL.Y;
                    maxLength = _shapeBR.X - _shapeTL.X;
                }
                // The point is the center plus half the width times the cosine, and half the
                // height times the sine, of the angle converted from degrees to radians.
                ControlX1 = (float)(_shapeTL.X + (_shapeBR.X - _shapeTL.X) / 2 + (maxLength / 2 * Math.Cos(value * 0.017453292519943295)));
                ControlY1 = (float)(_shapeTL.Y + (_shapeBR.Y - _shapeTL.Y) / 2 + (minLength / 2 * Math.Sin(value * 0.017453292519943295)));
            }
        }

        /// <summary>
        /// The setter stores an absolute angle and places control point 2 on the ellipse. The
        /// getter returns whatever was last stored, which after a Draw is the sweep.
        /// </summary>
        public double Angle_2
        {
            get
            {
                return _pieAngle2;
            }
            set
            {
                double minLength = 0, maxLength = 0;
                if (_shapeBR.X - _shapeTL.X > _shapeBR.Y - _shapeTL.Y)
                {
                    maxLength = _shapeBR.X - _shapeTL.X;
                    minLength = _shapeBR.Y - _shapeTL.Y;
                }
                else
                {
                    minLength = _shapeBR.Y - _shapeTL.Y;
                    maxLength = _shapeBR.X - _shapeTL.X;
                }
                _pieAngle2 = value;
                ControlX2 = (float)(_shapeTL.X + (_shapeBR.X - _shapeTL.X) / 2 + (maxLength / 2 * Math.Cos(value * 0.017453292519943295)));
                ControlY2 = (float)(_shapeTL.Y + (_shapeBR.Y - _shapeTL.Y) / 2 + (minLength / 2 * Math.Sin(value * 0.017453292519943295)));
            }
        }

        /// <summary>
        /// The ellipse center, recomputed by Draw on each call.
        /// </summary>
        private Point _pieCnt = new Point(0, 0);
        /// <summary>
        /// A static counter shared by every Pie, incremented as each one is constructed.
        /// </summary>
        private static UInt32 _pieObjectID = 0;
        /// <summary>
        /// The start angle in degrees, written by Draw.
        /// </summary>
        private double _pieAngle = 0;
        /// <summary>
        /// Holds an absolute end angle after the Angle_2 setter and a sweep after Draw.
        /// </summary>
        private double _pieAngle2 = 0;
        private UInt32 _pieObjectCount = 0;
        /// <summary>
        /// The two control points are stored as floats. Write converts them to ushort, and Read
        /// restores them from 16-bit words.
        /// </summary>
        private float _pieControlX1;
        private float _pieControlY1;
        private float _pieControlX2;
        private float _pieControlY2;
    }
}
