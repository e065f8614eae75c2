/*
 * Draws a chord-like shape inside a bounding box given by two corner points, using two control
 * points to choose where the arc starts and ends. The constructors seed both control points from
 * the box corners. Draw normalizes the box, turns each control point into a clockwise angle around
 * the box centre, and draws a red arc and pie from the first angle to the second. It also draws
 * lines from each control point to the centre, small marker circles, and the angle values as text
 * at fixed positions.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ClassList
{
    [System.Serializable]
    public class Chord : Rectangular
    {
        /// <summary>
        /// Control points used by Draw; each constructor starts the first at the top-left corner
        /// and the second at the bottom-right corner.
        /// </summary>
        public float controlX1;
        public float controlY1;
        public float controlX2;
        public float controlY2;
        /// <summary>
        /// Centre of the box, recomputed on every Draw call.
        /// </summary>
        Point cnt = new Point(0, 0);

       
        /// <summary>
        /// Start angle in degrees, rewritten by every Draw call and readable afterwards.
        /// </summary>
        public  double Angle1 = 0;

        [DllImport("gdi32.dll", EntryPoint = "ChordA")]
        static extern bool ChordA(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nXRadial1, int nYRadial1, int nXRadial2, int nYRadial2);
        

        /// <summary>
        /// Sets a 10 by 10 box at the origin but leaves width, height, z-level and line width unset
        /// here.
        /// </summary>
        public Chord()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            controlX1 = _shapeTL.X;
            controlY1 = _shapeTL.Y;
            controlX2 = _shapeBR.X;
            controlY2 = _shapeBR.Y;
            _shapeID = DrawingObjects.CHORD;
        }



        /// <summary>
        /// Copies only the corners of r, then resets the control points to those corners rather
        /// than copying r's control points.
        /// </summary>
        public Chord(Chord r)
        {
            _shapeTL.X = r._shapeTL.X;
            _shapeTL.Y = r._shapeTL.Y;
            _shapeBR.X = r._shapeBR.X;
            _shapeBR.Y = r._shapeBR.Y;
            controlX1 = _shapeTL.X;
            controlY1 = _shapeTL.Y;
            controlX2 = _shapeBR.X;
            controlY2 = _shapeBR.Y;
            _shapeID = DrawingObjects.CHORD;
        }

        /// <summary>
        /// Width and height are end minus start, so they are negative when the end lies above or
        /// left of the start.
        /// </summary>
        public Chord(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            controlX1 = _shapeTL.X;
            controlY1 = _shapeTL.Y;
            controlX2 = _shapeBR.X;
            controlY2 = _shapeBR.Y;
            this._shapeHeight = (endY - startY);
            this._shapeWidth = (endX - startX);
            this._shapeZLevel = 0;
            this._shapeLineWidth = 1;
            _shapeID = DrawingObjects.CHORD;
        }

        public override void Draw(Graphics e)
        {
            
            // Copies the corners and swaps them so endX/endY hold the minimum and startX/startY
            // hold the maximum, whichever way the corners were given.
            int endX = _shapeTL.X;
            int endY = _shapeTL.Y;
            int startX = _shapeBR.X;
            int startY = _shapeBR.Y;
            int hold;

            if (endX > startX)
            {
                hold = endX;
                endX = startX;
                startX = hold;
            }

            if (endY > startY)
            {
                hold = endY;
                endY = startY;
                startY = hold;
            }

            // Draw overwrites the stored width and height with these non-negative values.
            _shapeHeight = (startY - endY);
            _shapeWidth = (startX - endX);

            Rectangle r = new Rectangle(endX, endY, this._shapeWidth, this._shapeHeight);
            Pen p = new Pen(Color.Red, 1);
            Pen p1 = new Pen(Color.Blue, 1);
            double total = 0;
            // Integer division rounds the midpoint down: corners (0,0) and (11,11) give a centre
            // of (5,5).
            cnt.X = _shapeTL.X + ((_shapeBR.X - _shapeTL.X) / 2);
            cnt.Y = _shapeTL.Y + ((_shapeBR.Y - _shapeTL.Y) / 2);

            // Each quadrant adds a base of 0, 90, 180 or 270 to an atan2 result, giving an angle
            // from 0 to 360 measured clockwise from the positive x axis with y pointing down, as
            // DrawArc expects. Default corners (0,0)-(10,10) give centre (5,5), and control point
            // (0,0) lands in the last case: 180 + 45 = 225.
            if (controlX1 > cnt.X)
            {
                if (controlY1 > cnt.Y)
                {
                    Angle1 = 0;
                    double dx = controlX1 - cnt.X;
                    double dy = controlY1 - cnt.Y;
                    Angle1 += Math.Atan2(dy, dx) * 180 / Math.PI;
                }
                else
                {
                    Angle1 = 270;
                    double dx = controlX1 - cnt.X;
                    double dy = cnt.Y - controlY1;
                    Angle1 += Math.Atan2(dx, dy) * 180 / Math.PI;
                }
            }
            else
            {
                if (controlY1 > cnt.Y)
                {
                    Angle1 = 90;
                    double dx = cnt.X - controlX1;
                    double dy = controlY1 - cnt.Y;
                    Angle1 += Math.Atan2(dx, dy) * 180 / Math.PI;
                }
                else
                {
                    Angle1 = 180;
                    double dx = cnt.X - controlX1;
                    double dy = cnt.Y - controlY1;
                    Angle1 += Math.Atan2(dy, dx) * 180 / Math.PI;
                    e.DrawString("dx" + dx.ToString(), new Font("Arial", 8), new SolidBrush(Color.Blue), 10, 150);
                    e.DrawString("dy" + dy.ToString(), new Font("Arial", 8), new SolidBrush(Color.Blue), 10, 170);
                }
            }

            // Uses the same convention for the second control point; default point (10,10) falls
            // in the first case and gives 45.
            if (controlX2 > cnt.X)
            {
                if (controlY2 > cnt.Y)
                {
                    total = 0;
                    double dx = cnt.X - controlX2;
                    double dy = cnt.Y - controlY2;
                    total += Math.Atan2(-dy, -dx) * 180 / Math.PI;
                }
                else
                {
                    total = 270;
                    double dx = cnt.X - controlX2;
                    double dy = cnt.Y - controlY2;
                    total += Math.Atan2(-dx, dy) * 180 / Math.PI;
                }
            }
            else
            {
                if (controlY2 > cnt.Y)
                {
                    total = 90;
                    double dx = cnt.X - controlX2;
                    double dy = cnt.Y - controlY2;
                    total += Math.Atan2(dx, -dy) * 180 / Math.PI;
                }
                else
                {
                    total = 180;
                    double dx = cnt.X - controlX2;
                    double dy = cnt.Y - controlY2;
                    total += Math.Atan2(dy, dx) * 180 / Math.PI;
                }
            }

            // Wraps a non-positive difference by adding 360, so the sweep runs clockwise from
            // Angle1 to total: 225 to 45 gives 45 - 225 + 360 = 180, and equal angles give a full
            // 360.
            float sweep = (float)(total > Angle1 ? total - Angle1 : total - Angle1 + 360);
            e.DrawArc(p, new RectangleF(endX, endY, (startX - endX) + 2, (2 + startY - endY)), (float)Angle1, sweep);
            e.DrawPie(p, new RectangleF(endX, endY, (startX - endX) + 2, (2 + startY - endY)), (float)Angle1, sweep);       
            e.DrawLine(p, controlX1, controlY1, cnt.X, cnt.Y);
            e.DrawLine(p, controlX2, controlY2, cnt.X, cnt.Y);
            int D;
            int d;
            // d takes the larger side of the box and D the smaller side, as half-axes for the
            // marker positions.
            if (_shapeBR.X - _shapeTL.X > _shapeBR.Y - _shapeTL.Y)
            {
                d = _shapeBR.X - _shapeTL.X;
                D = _shapeBR.Y - _shapeTL.Y;
            }
            else
            {
                D = _shapeBR.X - _shapeTL.X;
                d = _shapeBR.Y - _shapeTL.Y;
            }
            double cx1 = _shapeTL.X + d / 2.0 * Math.Cos((double)Angle1 * (Math.PI / 180));
            double cy1 = _shapeTL.Y + D / 2.0 * Math.Sin((double)Angle1 * (Math.PI / 180));
            double cx2 = _shapeTL.X + d / 2.0 * Math.Cos((double)total * (Math.PI / 180));
            double cy2 = _shapeTL.Y + D / 2.0 * Math.Sin((double)total * (Math.PI / 180));
            e.DrawString(Angle1.ToString(), new Font("Arial", 8), new SolidBrush(Color.Blue), 10, 100);
            e.DrawString(total.ToString(), new Font("Arial", 8), new SolidBrush(Color.Blue), 10, 120);
            // Shifts the marker points by half the box size, so the cos/sin offsets are measured
            // from the centre.
            cx1 = cx1 + ((_shapeBR.X - _shapeTL.X)/2);
            cy1 = cy1 + ((_shapeBR.Y - _shapeTL.Y)/2);
            cx2 = cx2 + ((_shapeBR.X - _shapeTL.X) / 2);
            cy2 = cy2 + ((_shapeBR.Y - _shapeTL.Y) / 2);
            e.DrawEllipse(new Pen(Color.Green), (float)cx1, (float)cy1, 5, 5);
            e.DrawEllipse(new Pen(Color.Blue), (float)cx2, (float)cy2, 5, 5);
            // Repeats the sweep calculation in place, so total no longer holds the end angle after
            // this step.
            if (total > Angle1)
            {
                total = total - Angle1;
            }
            else
            {
                total = total - Angle1 + 360;
            }
            e.DrawArc(new Pen(Color.Red), new RectangleF(endX, endY, (startX - endX) + 2, (2 + startY - endY)), (float)Angle1, (float)total);
        }
    }
}
