/*
 * Defines a rectangle drawing object that keeps its corners, colours and a 3D frame, draws itself
 * with GDI+, and copies its geometry and palette colours into the _shapeEV3Shape record. The
 * constructors set default or copied colours from CommonConstants.ProductDataInfo.ColorArray and
 * turn each colour into a palette index with GetColorIndex. Each instance takes a number from a
 * static counter. Draw normalises the corners, fills an inner rectangle inset by the frame width,
 * paints four frame strips in the corner colours and outlines both rectangles, then writes the raw
 * corners back to the record. SetRectangleValues and SetColorValues recolour an existing instance
 * from palette rows, and ElementIndex names the rows used for the defaults.
 */
namespace ClassList
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Represents a rectangle and holds its properties.
    /// </summary>
    [Serializable]
    public class RectangleShape : Rectangular
    {
        #region Private Attributes

        /// <summary>
        /// For 3D feature, this is the color of the top left corner of the rectangle.
        /// So that the he user can make this color the same as the TL Fill Color.
        /// </summary>
        private Color _rectangleTopLeftColor;

        /// <summary>
        /// For 3D feature, this is the color of the bottom right corner of the rectangle.
        /// So that the he user can make this color the same as the BR Fill Color.
        /// </summary>
        private Color _rectangleBottomRightColor;

        /// <summary>
        /// For 3D feature, this is the color of the top right corner of the rectangle.
        /// So that the he user can make this color the same as the TR Fill Color.
        /// </summary>
        private Color _rectangleTopRightColor;

        /// <summary>
        /// For 3D feature, this is the color of the bottom left corner of the rectangle.
        /// So that the he user can make this color the same as the BL Fill Color.
        /// </summary>
        private Color _rectangleBottomLeftColor;

        /// <summary>
        /// How many of these objects we have SO FAR; increment every time we create a new object.
        /// </summary>
        private uint _rectangleObjectCount = 0U;

        /// <summary>
        /// For 3D feature, this is the width of the background color
        /// </summary>
        private byte _rectangleFrameWidth = 0;

        /// <summary>
        /// Variable to maintain Frame Alignment
        /// </summary>
        private FrameAlignment _rectangleframeAlignment = FrameAlignment.TopLeft_BottomRight;
        /// <summary>
        /// ObjectId
        /// </summary>
        private static uint _rectangleObjectID = 0U;

        /// <summary>
        /// Temporary Key for Transparency
        /// </summary>
        private int _Transparency_Key = 0;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor: a 10 by 10 rectangle at the origin with palette-derived line and
        /// fill colours. Width, height and ShapeName are not set here; Draw computes width and
        /// height from the corners on its first call.
        /// </summary>
        public RectangleShape()
        {
            // Allocates a six-byte scratch buffer. The other two constructors do not allocate it
            // here.
            _shapeTempData = new byte[6];

            // The corner order does not matter: Draw and DrawPreview swap coordinates so that
            // width and height come out non-negative.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;

            // The drawing-object id and the record's object type (10) are set together so that
            // both identify the shape as a rectangle.
            _shapeID = DrawingObjects.RECTANGLE;
            _shapeEV3Shape._ObjectType = Convert.ToByte(10);
            _shapeLineWidth = 1;

            // GetInitializationColorIndex maps the standard-foreground element to a ColorArray
            // row, given the number of rows. The row's first three columns are used as red, green
            // and blue.
            var initializationColorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIfore_Standard);
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[initializationColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[initializationColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[initializationColorIndex, 2]);
            // The record stores a palette index rather than a Color, so it is derived from the
            // colour chosen just above.
            _shapeEV3Shape._FGColor = GetColorIndex(_shapeLineColor);

            // The true-colour values are packed ARGB values stored as uint: opaque black for the
            // line and pattern, opaque white for the fill. Draw reads them back only on QT
            // products.
            _shapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
            _shapeBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _rectangleTruePatternCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();

            initializationColorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIbackd_Status);
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[initializationColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[initializationColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[initializationColorIndex, 2]);
            _shapeEV3Shape._BGColor = GetColorIndex(_shapeFillColor);
            // The pattern colour uses exUIfore_Standard directly as a ColorArray row, not through
            // GetInitializationColorIndex as the line and fill colours do.
            _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ElementIndex.exUIfore_Standard, 0], CommonConstants.ProductDataInfo.ColorArray[(int)ElementIndex.exUIfore_Standard, 1], CommonConstants.ProductDataInfo.ColorArray[(int)ElementIndex.exUIfore_Standard, 2]);
            // The minus 4 and plus 4 cancel, so the screen size is the marshalled record size plus
            // the tag length. For example, a 30-byte record and an 8-byte tag give 38.
            // Convert.ToByte throws OverflowException if the sum exceeds 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            // The object size is four bytes larger than the screen size: the same 30 and 8 give
            // 42.
            _shapeObjectSize = Convert.ToByte((System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length) + 4);
            // The static counter is pre-incremented, so the first rectangle created gets 1, the
            // second 2, and so on. The instance keeps its own number in _rectangleObjectCount.
            _rectangleObjectCount = ++_rectangleObjectID;
            // The default animation tag ids are assigned only when not on a factory screen;
            // otherwise the inherited values are left as they are.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
            }
        }

        /// <summary>
        /// Builds a rectangle from two corner points and sets the same default colours as the
        /// parameterless constructor. It also stores width, height, z-level and the rectangle name.
        /// </summary>
        public RectangleShape(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTempData = new byte[6];

            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;

            // These are signed differences of the raw corners, so reversed corners give negative
            // values until Draw normalises them.
            _shapeHeight = pEndY - pStartY;
            _shapeWidth = pEndX - pStartX;

            _shapeZLevel = 0;

            _shapeLineWidth = 1;

            // The colour steps below repeat those of the default constructor. The line colour must
            // be set before its palette index is taken.
            int colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIfore_Standard);
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
            _shapeEV3Shape._FGColor = this.GetColorIndex(_shapeLineColor);

            _shapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
            _shapeBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _rectangleTruePatternCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();

            colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIbackd_Status);
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
            _shapeEV3Shape._BGColor = this.GetColorIndex(_shapeFillColor);

            // / object identifier
            _shapeID = DrawingObjects.RECTANGLE;
            _shapeEV3Shape._ObjectType = Convert.ToByte(10);

            // / set the shape's name
            ShapeName = CommonConstants.StrRectangle;

            // Same size arithmetic as in the default constructor; both sizes must be recomputed
            // whenever the record layout or the tag length changes.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            _shapeObjectSize = Convert.ToByte((System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length) + 4);
            _rectangleObjectCount = ++_rectangleObjectID;
        }

        /// <summary>
        /// Copy constructor: takes corners, styles, colours, frame settings, corner colours,
        /// animation and transparency from pR. It gets a new object number from the static counter
        /// instead of copying pR's number.
        /// </summary>
        public RectangleShape(RectangleShape pR)
        {
            _shapeTL.X = pR._shapeTL.X;
            _shapeTL.Y = pR._shapeTL.Y;
            _shapeBR.X = pR._shapeBR.X;
            _shapeBR.Y = pR._shapeBR.Y;

            _shapeID = DrawingObjects.RECTANGLE;
            _shapeEV3Shape._ObjectType = Convert.ToByte(10);

            // / set the shape's name
            ShapeName = CommonConstants.StrRectangle;
            // The brush type and brush value decide in Draw between a solid fill and a hatch fill.
            _shapeLineWidth = pR._shapeLineWidth;
            _shapeBrushType = pR._shapeBrushType;
            _shapeBrushValue = pR._shapeBrushValue;
            // On QT products the fill and line colours are copied as separate r, g and b
            // components. Otherwise the Color values themselves are copied.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _shapeFillColor_r = pR._shapeFillColor_r;
                _shapeFillColor_g = pR._shapeFillColor_g;
                _shapeFillColor_b = pR._shapeFillColor_b;
                _shapeLineColor_r = pR._shapeLineColor_r;
                _shapeLineColor_g = pR._shapeLineColor_g;
                _shapeLineColor_b = pR._shapeLineColor_b;
            }
            else
            {
                _shapeFillColor = pR._shapeFillColor;
                _shapeLineColor = pR._shapeLineColor;
            }
            _shapeLineStyle = pR._shapeLineStyle;
            _shapePatternColor = pR._shapePatternColor;
            // On QT products the packed true colours are copied. Otherwise the record's palette
            // indexes are recomputed from the copied Color values, which must already have been
            // assigned above.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeFgTrueCol = pR._shapeFgTrueCol;
                _shapeBgTrueCol = pR._shapeBgTrueCol;
                _rectangleTruePatternCol = pR._rectangleTruePatternCol;
            }
            else
            {
                _shapeEV3Shape._BGColor = CommonConstants.GetColorIndex(_shapeFillColor);
                _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(_shapeLineColor);
            }
            _shapeGradientFillTrueColor = pR._shapeGradientFillTrueColor;
            _shapegradient = pR._shapegradient;
            // This assigns the same computed size, the record size plus the tag length plus 4, to
            // both the record and _shapeObjectSize.
            _shapeEV3Shape._ScreenObjectSize = _shapeObjectSize = Convert.ToByte((System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length) + 4);
            // From here on, _shapeEV3Shape holds what pR.ev3ScreenObject returns, so the object
            // type, colour indexes and screen size set earlier in this constructor are no longer
            // what it shows.
            _shapeEV3Shape = pR.ev3ScreenObject;
            _rectangleFrameWidth = pR.FrameWidth;
            _rectangleObjectCount = ++_rectangleObjectID;

            // set the shape object's width and height
            _shapeWidth = pR._shapeBR.X - pR._shapeTL.X;
            // Width and height are taken from pR's raw corners, so they can be negative if pR's
            // corners are reversed.
            _shapeHeight = pR._shapeBR.Y - pR._shapeTL.Y;
            _shapeSize = pR._shapeSize;

            // The four corner colours are the ones Draw uses to paint the frame strips, according
            // to FrameAlignment.
            _rectangleTopLeftColor = pR._rectangleTopLeftColor;
            _rectangleTopRightColor = pR._rectangleTopRightColor;
            _rectangleBottomLeftColor = pR._rectangleBottomLeftColor;
            _rectangleBottomRightColor = pR._rectangleBottomRightColor;

            _rectangleframeAlignment = pR._rectangleframeAlignment;

            // Animation settings are copied through SetAnimation, and then transparency is copied
            // through the public property.
            this.SetAnimation(pR);
            _rectangleTransparency = pR.Transparency;
        }
        #endregion

        #region public Functions

        /// <summary>
        /// Renders the rectangle as a filled inner area, a bevelled frame of four strips, and
        /// outlines. It also updates width, height and size, and writes the unnormalised corners
        /// into the record.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            Color tempColor = Color.Empty;
            // On QT products the line, fill and pattern colours are rebuilt from the packed true
            // colours on every draw. Any Color set directly on those fields is therefore replaced
            // here.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // Color.FromArgb(int) reinterprets the uint as a signed ARGB value, so opaque
                // colours, whose top byte is 255, become negative ints without loss.
                _shapeLineColor = Color.FromArgb((int)this.ShapeFgTrueCol);
                _shapeFillColor = Color.FromArgb((int)this.ShapeBgTrueCol);
                // When transparent, the alpha of both fill colours is taken from
                // _Transparency_Key. When not transparent, the gradient colour is forced back to
                // fully opaque.
                if (Transparency)
                {
                    _shapeFillColor = Color.FromArgb(_Transparency_Key, (int)_shapeFillColor.R, (int)_shapeFillColor.G, (int)_shapeFillColor.B);
                    _shapeGradientFillTrueColor = Color.FromArgb(_Transparency_Key, (int)_shapeGradientFillTrueColor.R, (int)_shapeGradientFillTrueColor.G, (int)_shapeGradientFillTrueColor.B);
                }
                else
                {
                    _shapeGradientFillTrueColor = Color.FromArgb(255, (int)_shapeGradientFillTrueColor.R, (int)_shapeGradientFillTrueColor.G, (int)_shapeGradientFillTrueColor.B);
                }
                _shapePatternColor = Color.FromArgb((int)this.RectangleTruePatternCol);
            }
            else
            {
                // On other products the fill alpha is changed only for building the solid brush
                // below; the original colour is saved so it can be restored afterwards.
                if (Transparency)
                {
                    tempColor = _shapeFillColor;
                    _shapeFillColor = System.Drawing.Color.FromArgb(_Transparency_Key, (int)_shapeFillColor.R, (int)_shapeFillColor.G, (int)_shapeFillColor.B);
                }
            }
            // / draw rectangle...start from the top left corner, move to the right and down
            int leftX = _shapeTL.X;
            int topY = _shapeTL.Y;
            int rightX = _shapeBR.X;
            int bottomY = _shapeBR.Y;

            // / color and line objects for the rectangle
            Brush b = new SolidBrush(_shapeFillColor);
            Pen border = new Pen(_shapeLineColor, (float)_shapeLineWidth);
            Pen dotPenTL = new Pen(TopLeftColor, (float)_shapeLineWidth);
            Pen dotPenBR = new Pen(BottomRightColor, (float)_shapeLineWidth);

            // Restores the saved fill colour after brush b has captured the transparent one. The
            // hatch fills later in this method read _shapeFillColor after this restore.
            if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                if (Transparency) _shapeFillColor = tempColor;
            }

            // A single temporary serves both swaps, which order the coordinates so that left is
            // not greater than right and top is not greater than bottom.
            int intX = 0;
            // adjust if the start X co-ordinate is greater
            if (leftX > rightX)
            {
                intX = leftX;
                leftX = rightX;
                rightX = intX;
            }

            // adjust if the start Y co-ordinate is greater
            if (topY > bottomY)
            {
                intX = topY;
                topY = bottomY;
                bottomY = intX;
            }

            // set the shape object's width and height
            _shapeHeight = bottomY - topY;
            _shapeWidth = rightX - leftX;

            // Size mirrors the normalised width and height so that other readers see the same
            // values Draw used.
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            // / create new points
            System.Drawing.Rectangle outerRect = new System.Drawing.Rectangle(leftX, topY, _shapeWidth, _shapeHeight);

            // The inner rectangle is inset by FrameWidth minus 1, or by 0 when FrameWidth is 0.
            // For example, FrameWidth 5 on an outer rectangle (10,10,100,50) gives an inner
            // rectangle (14,14,92,42), and FrameWidth 1 gives the outer rectangle itself.
            System.Drawing.Rectangle innerRect = new System.Drawing.Rectangle(outerRect.X + (int)(FrameWidth > 0 ? FrameWidth - 1 : FrameWidth),
                                                outerRect.Y + (int)(FrameWidth > 0 ? FrameWidth - 1 : FrameWidth),
                                                outerRect.Width - (2 * (int)(FrameWidth > 0 ? FrameWidth - 1 : FrameWidth)),
                                                outerRect.Height - (2 * (int)(FrameWidth > 0 ? FrameWidth - 1 : FrameWidth)));
            LinearGradientBrush backGroundGradient;
            // A ShapeGradient of 0 means a flat fill. Any other value fills with a vertical linear
            // gradient from the fill colour to the gradient colour.
            if (ShapeGradient == 0)
            {
                // A solid brush type uses brush b, which may carry the transparent alpha. A brush
                // type that is neither Solid nor Hatch leaves the inner area unfilled.
                if (_shapeBrushType == BrushType.Solid) pG.FillRectangle(b, innerRect);
                else if (_shapeBrushType == BrushType.Hatch)
                {
                    // A null or zero brush value falls back to a plain fill. Any other value is
                    // converted to a byte and used as a HatchStyle, with the pattern colour in
                    // front of the fill colour. Convert.ToByte throws if the value does not fit in
                    // a byte.
                    if (_shapeBrushValue == null)
                        pG.FillRectangle(new SolidBrush(_shapeFillColor), innerRect);
                    else if (Convert.ToByte(_shapeBrushValue) == 0)
                        pG.FillRectangle(new SolidBrush(_shapeFillColor), innerRect);
                    else
                        pG.FillRectangle(new HatchBrush((HatchStyle)(int)Convert.ToByte(_shapeBrushValue), _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor, _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor), innerRect);
                }
            }
            else
            {
                // Both branches build the same 270-degree gradient over the inner rectangle, with
                // the angle scaled to the rectangle's proportions.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    backGroundGradient = new LinearGradientBrush(innerRect, this._shapeFillColor, this._shapeGradientFillTrueColor, 270f, true);
                else
                    backGroundGradient = new LinearGradientBrush(innerRect, this._shapeFillColor, this._shapeGradientFillTrueColor, 270f, true);
                // The hatch handling below matches the flat-fill case, so a hatch brush type
                // ignores the gradient.
                if (_shapeBrushType == BrushType.Solid) pG.FillRectangle(backGroundGradient, innerRect);
                else if (_shapeBrushType == BrushType.Hatch)
                {
                    if (_shapeBrushValue == null)
                        pG.FillRectangle(new SolidBrush(_shapeFillColor), innerRect);
                    else if (Convert.ToByte(_shapeBrushValue) == 0)
                        pG.FillRectangle(new SolidBrush(_shapeFillColor), innerRect);
                    else
                        pG.FillRectangle(new HatchBrush((HatchStyle)(int)Convert.ToByte(_shapeBrushValue), _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor, _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor), innerRect);
                }
            }
            //// Top Left
            Point[] pointArrayTL = { new Point(outerRect.X, outerRect.Y),
                                     new Point(innerRect.X, innerRect.Y),
                                     new Point(innerRect.X, innerRect.Bottom),
                                     new Point(outerRect.X, outerRect.Bottom)
                        };


            // Each strip is a quadrilateral joining two outer corners to the matching inner
            // corners. This array is the top strip; the one above is the left strip.
            Point[] pointArrayTR = { new Point(outerRect.X, outerRect.Y),
                                     new Point(innerRect.X, innerRect.Y),
                                     new Point(innerRect.Right, innerRect.Y),
                                     new Point(outerRect.Right, outerRect.Y)
                        };

            //// Bottom Right
            Point[] pointArrayBR = { new Point(outerRect.Right, outerRect.Y), 
                                     new Point(innerRect.Right, innerRect.Y),
                                     new Point(innerRect.Right, innerRect.Bottom),
                                     new Point(outerRect.Right, outerRect.Bottom)
                        };

            // This array is the bottom strip, so together with the left, top and right strips it
            // surrounds the inner rectangle completely.
            Point[] pointArrayBL = { new Point(outerRect.Right, outerRect.Bottom),
                                     new Point(innerRect.Right, innerRect.Bottom), 
                                     new Point(innerRect.X, innerRect.Bottom),
                                     new Point(outerRect.X, outerRect.Bottom)
                        };
            // With TopLeft_BottomRight alignment, the left and top strips take TopLeftColor and
            // the right and bottom strips take BottomRightColor, which gives a raised or sunken
            // look.
            if (this.FrameAlignment == FrameAlignment.TopLeft_BottomRight)
            {
                pG.FillPolygon(new SolidBrush(TopLeftColor), pointArrayTL);
                pG.FillPolygon(new SolidBrush(TopLeftColor), pointArrayTR);
                pG.FillPolygon(new SolidBrush(BottomRightColor), pointArrayBR);
                pG.FillPolygon(new SolidBrush(BottomRightColor), pointArrayBL);
            }
            else
            {
                // With any other alignment, the left and bottom strips take BottomLeftColor and
                // the top and right strips take TopRightColor.
                pG.FillPolygon(new SolidBrush(BottomLeftColor), pointArrayTL);
                pG.FillPolygon(new SolidBrush(BottomLeftColor), pointArrayBL);
                pG.FillPolygon(new SolidBrush(TopRightColor), pointArrayTR);
                pG.FillPolygon(new SolidBrush(TopRightColor), pointArrayBR);
            }
            // Outlines are drawn after the fills so they stay visible: the inner rectangle, four
            // diagonal corner lines, then the outer rectangle.
            pG.DrawRectangle(border, innerRect);
            pG.DrawLine(border, outerRect.X, outerRect.Y, innerRect.X, innerRect.Y);
            pG.DrawLine(border, outerRect.Right, outerRect.Y, innerRect.Right, innerRect.Y);
            pG.DrawLine(border, outerRect.Right, outerRect.Bottom, innerRect.Right, innerRect.Bottom);
            pG.DrawLine(border, outerRect.X, outerRect.Bottom, innerRect.X, innerRect.Bottom);
            // Only the fill brush and the border pen are disposed here.
            pG.DrawRectangle(border, outerRect);
            b.Dispose();
            border.Dispose();

            // The record receives the stored corners, not the swapped ones. Convert.ToInt16 throws
            // OverflowException for coordinates outside -32768 to 32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(this._shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(this._shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(this._shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(this._shapeBR.Y);
        }

        /// <summary>
        /// Draws a red outline scaled down by integer division by Divide. For example, with Divide
        /// 2, corners (15,10) and (5,30) become (7,5) and (2,15), which gives left 2, width 5 and
        /// height 10. A Divide of 0 throws DivideByZeroException.
        /// </summary>
        public void DrawPreview(Graphics pG, int Divide)
        {
            // / draw rectangle...start from the top left corner, move to the right and down
            int leftX = _shapeTL.X / Divide;
            int topY = _shapeTL.Y / Divide;
            int rightX = _shapeBR.X / Divide;
            int bottomY = _shapeBR.Y / Divide;

            // The swaps match those in Draw, so the preview is correct even when the corners were
            // entered in reverse.
            int intX = 0;
            // adjust if the start X co-ordinate is greater
            if (leftX > rightX)
            {
                intX = leftX;
                leftX = rightX;
                rightX = intX;
            }

            // adjust if the start Y co-ordinate is greater
            if (topY > bottomY)
            {
                intX = topY;
                topY = bottomY;
                bottomY = intX;
            }

            // / set the shape object's width and height
            _shapeHeight = bottomY - topY;
            // These overwrite the shape's width, height and size with the scaled values, which
            // remain until the next Draw recomputes them.
            _shapeWidth = rightX - leftX;
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            // / create new points
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(leftX, topY, _shapeWidth, _shapeHeight);

            // / draw a rectangle...connect all the points
            pG.DrawRectangle(new Pen(Color.Red, (float)_shapeLineWidth), rect);
        }

        /// <summary>
        /// Set rectangle attributes based on the Product Id and for specified Screen.
        /// </summary>
        /// <param name="ipProductId"></param>
        /// <param name="ipScreenNo"></param>
        public void SetRectangleValues(int ipProductId, int ipScreenNo)
        {
            // Recolours the rectangle for three groups of cases. In each case the record's palette
            // index is updated right after each colour it depends on.
            int colorIndex;

            // For these three products, screens 64917 and 64918 fill with the error-foreground row
            // and every other screen fills with the status-background row. The line always uses
            // the control-background row.
            if (ipProductId == ProductVersions.PV3503 || ipProductId == ProductVersions.PRIZM5708 || ipProductId == ProductVersions.PRIZM5712)
            {
                if (ipScreenNo == 64917 || ipScreenNo == 64918)
                {
                    colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIfore_Error);
                    _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                    _shapeEV3Shape._BGColor = GetColorIndex(_shapeFillColor);
                    colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIbackd_Control);
                    _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                    _shapeEV3Shape._FGColor = GetColorIndex(_shapeLineColor);
                }
                else
                {
                    colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIbackd_Status);
                    _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                    _shapeEV3Shape._BGColor = GetColorIndex(_shapeFillColor);
                    colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), ElementIndex.exUIbackd_Control);
                    _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                    _shapeEV3Shape._FGColor = GetColorIndex(_shapeLineColor);
                }
            }
            else if (ipProductId == ProductVersions.PRIZM3801 || ipProductId == ProductVersions.PRIZM5706 || ipProductId == ProductVersions.PRIZM5710)
            {
                // For this second product group, row 15 is used directly as the fill colour and
                // exUIfore_Standard directly as the line colour. Products in neither group keep
                // their current colours.
                colorIndex = 15;
                _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                _shapeEV3Shape._BGColor = GetColorIndex(_shapeFillColor);
                // The Black assignment is replaced two lines later and has no effect on the
                // result.
                _shapeLineColor = Color.Black;
                colorIndex = (int)ElementIndex.exUIfore_Standard;
                _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                _shapeEV3Shape._FGColor = GetColorIndex(_shapeLineColor);
            }

        }
        /// <summary>
        /// Set the color Values Based on the ColorArray Index
        /// </summary>
        /// <param name="indexFill"></param>
        /// <param name="indexLine"></param>
        public void SetColorValues(int indexFill, int indexLine)
        {
            // Both arguments are used directly as ColorArray rows without
            // GetInitializationColorIndex, so an index outside the array throws
            // IndexOutOfRangeException.
            int ColorArrayIndex = 0;
            //BackGround color
            ColorArrayIndex = indexFill;
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ColorArrayIndex, 0], CommonConstants.ProductDataInfo.ColorArray[ColorArrayIndex, 1], CommonConstants.ProductDataInfo.ColorArray[ColorArrayIndex, 2]);
            _shapeEV3Shape._BGColor = GetColorIndex(_shapeFillColor);
            // This Black value is replaced by the line-colour row below before anything reads it.
            _shapeLineColor = Color.Black;
            //Line color
            ColorArrayIndex = indexLine;
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ColorArrayIndex, 0], CommonConstants.ProductDataInfo.ColorArray[ColorArrayIndex, 1], CommonConstants.ProductDataInfo.ColorArray[ColorArrayIndex, 2]);
            _shapeEV3Shape._FGColor = GetColorIndex(_shapeLineColor);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The number this instance received from the static counter when it was constructed. It is
        /// read-only and, as the copy constructor shows, not copied.
        /// </summary>
        public uint ObjectCount
        {
            get
            {
                return _rectangleObjectCount;
            }
        }

        public Color TopLeftColor
        {
            get
            {
                return _rectangleTopLeftColor;
            }
            set
            {
                _rectangleTopLeftColor = value;
            }
        }

        public Color BottomRightColor
        {
            get
            {
                return _rectangleBottomRightColor;
            }
            set
            {
                _rectangleBottomRightColor = value;
            }
        }

        public Color TopRightColor
        {
            get
            {
                return _rectangleTopRightColor;
            }
            set
            {
                _rectangleTopRightColor = value;
            }
        }

        public Color BottomLeftColor
        {
            get
            {
                return _rectangleBottomLeftColor;
            }
            set
            {
                _rectangleBottomLeftColor = value;
            }
        }

        /// <summary>
        /// Draw insets the inner area by FrameWidth minus 1, so the values 0 and 1 both draw no
        /// visible frame. The outer width and height must exceed twice that inset for the inner
        /// area to stay positive.
        /// </summary>
        public byte FrameWidth
        {
            get
            {
                return _rectangleFrameWidth;
            }
            set
            {
                _rectangleFrameWidth = value;
            }
        }

        /// <summary>
        /// Chooses which pair of corner colours Draw uses for the frame strips; TopLeft_BottomRight
        /// is the default.
        /// </summary>
        public FrameAlignment FrameAlignment
        {
            get
            {
                return _rectangleframeAlignment;
            }
            set
            {
                _rectangleframeAlignment = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Palette rows for the default colours of a rectangle (used as ColorArray rows and given to
    /// GetInitializationColorIndex). Standard foreground 0 and status background 26 are the
    /// indexes Ellipse and RoundRect use for the same defaults; the control background (19, the
    /// light grey of the bit buttons) and the error foreground (1) are a guess.
    /// </summary>
    public static class ElementIndex
    {
        /// <summary>
        /// Besides being passed to GetInitializationColorIndex, this value is also used directly as
        /// a ColorArray row, as in the default constructor and in SetRectangleValues.
        /// </summary>
        public const int exUIfore_Standard = 0;
        public const int exUIfore_Error = 1;
        public const int exUIbackd_Control = 19;
        public const int exUIbackd_Status = 26;
    }
}
