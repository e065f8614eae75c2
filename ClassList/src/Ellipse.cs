/*
 * Models an ellipse sized by two corner points. It draws itself with GDI+ and keeps a binary
 * screen record (_shapeEV3Shape) in step with its geometry and colours. The three constructors set
 * defaults, take explicit corners, or copy another ellipse; each one computes the marshalled
 * record sizes and stamps a per-instance sequence number from a counter shared by all ellipses.
 * Draw picks colours by whether the current product is a QT product and applies optional
 * transparency. It then normalises the corners into a rectangle, fills it with a solid, hatch,
 * texture or gradient brush, outlines it, and writes the corner coordinates back into the record.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ClassList
{
    /// <summary>
    /// Definition of Ellipse Class
    /// </summary>
    [Serializable]
    public class Ellipse : Rectangular
    {
        /// <summary>
        /// Ellipse object variable
        /// </summary>
        private static uint _ellipseObjectID = 0;
        /// <summary>
        /// Holds the value of the shared static counter at the moment this instance was built, so
        /// the first ellipse created gets 1, the second 2, and so on; ObjectCount exposes it.
        /// </summary>
        private uint _ellipseObjectCount = 0;
        /// <summary>
        /// Alpha applied to the fill (and to the gradient colour on QT products) when Transparency
        /// is on; at 0 the fill is drawn fully transparent, so only the outline shows.
        /// </summary>
        private int _Transparency_Key = 0;
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Ellipse()
        {
            // Allocates a six-byte scratch buffer; the default corners give a 10 by 10 box
            // anchored at the origin.
            _shapeTempData = new byte[6];
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.ELLIPSE;
            _shapeLineWidth = 1;

            byte l_ColorIndex = 0;
            // Uses first color in curr color array for Pattern and Line color initialization
            l_ColorIndex = System.Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));

            // Each row of ColorArray is read as red, green and blue in columns 0, 1 and 2;
            // Convert.ToByte above throws OverflowException if the returned index is negative or
            // above 255.
            _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 2]);
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 2]);
            // Default Foreground and background color true color value for False color products
            _shapeFgTrueCol = (uint)System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
            _shapeBgTrueCol = (uint)System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb();
            _rectangleTruePatternCol = (uint)System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
            // Reuses the same local for a second lookup with argument 26, and that result picks
            // the fill colour instead of the pattern and line colour.
            l_ColorIndex = System.Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));

            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 2]);
            _rectangleFillPattern = 0;
            // MarshalObjectSize of (EV3ShapeStructure) takes the GlobalScreenNumber as int(4)[which should be a short (2)] for Too Spec
            // Hence (short = 2) I'm adjusting with 4 bytes below
            _shapeEV3Shape._ScreenObjectSize = _shapeObjectSize = System.Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            _shapeObjectSize = System.Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
            // Writes the object type code into the record; every constructor sets this same value.
            _shapeEV3Shape._ObjectType = System.Convert.ToByte(11);
            // Increments the counter shared by all instances and keeps the new value, so two
            // ellipses built one after the other get consecutive numbers.
            _ellipseObjectCount = _ellipseObjectID = _ellipseObjectID + 1;
            //Ellipse Animation           
            if (!CommonConstants.blIsFactoryScreen)
            {
                // Outside factory screens, both animation tags start at the default registered
                // tag; the copy constructor takes them from the source through SetAnimation
                // instead.
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
            }

        }
        /// <summary>
        /// Constructor for Ellipse class
        /// </summary>
        /// <param name="startX">Start X coordinate</param>
        /// <param name="startY">Start Y Coordinate</param>
        /// <param name="endX">End X Coordinate</param>
        /// <param name="endY">End Y Coordinate</param>
        public Ellipse(int startX, int startY, int endX, int endY)
        {
            _shapeTempData = new byte[6];
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            // Height and width come straight from the arguments and are negative when the end
            // point lies above or left of the start; Draw recomputes them from normalised corners.
            _shapeHeight = endY - startY;
            _shapeWidth = endX - startX;
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.ELLIPSE;
            ShapeName = CommonConstants.StrEllipse;
            byte l_ColorIndex = 0;

            // Uses first color in curr color array for Pattern and Line color initialization
            l_ColorIndex = System.Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));

            _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 2]);
            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 2]);
            // Default Foreground and background color true color value for False color products
            _shapeFgTrueCol = (uint)System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
            _shapeBgTrueCol = (uint)System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb();
            _rectangleTruePatternCol = (uint)System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();

                l_ColorIndex = System.Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));

            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[l_ColorIndex, 2]);
            _rectangleFillPattern = 0;
            // MarshalObjectSize of (EV3ShapeStructure) takes the GlobalScreenNumber as int(4)[which should be a short (2)] for Too Spec
            // Hence (short = 2) I'm adjusting with 4 bytes below

            _shapeEV3Shape._ScreenObjectSize = System.Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            _shapeObjectSize = System.Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
            _shapeEV3Shape._ObjectType = System.Convert.ToByte(11);
            _ellipseObjectCount = _ellipseObjectID = _ellipseObjectID + 1;
        }
        /// <summary>
        /// Copy Constructor for Ellipse Class
        /// </summary>
        /// <param name="pE">Ellipse Object</param>
        public Ellipse(Ellipse pE)
        {

            // Copies the corners and line width but resets the z-level to 0 rather than taking the
            // source's value.
            _shapeTL.X = pE._shapeTL.X;
            _shapeTL.Y = pE._shapeTL.Y;
            _shapeBR.X = pE._shapeBR.X;
            _shapeBR.Y = pE._shapeBR.Y;
            _shapeZLevel = 0;
            _shapeLineWidth = pE._shapeLineWidth;

            _shapeID = DrawingObjects.ELLIPSE;
            ShapeName = CommonConstants.StrEllipse;
            // Starts from the source's screen record, then overwrites its colour indices, size and
            // type below.
            _shapeEV3Shape = pE._shapeEV3Shape;
            _shapeBrushType = pE._shapeBrushType;
            _shapeBrushValue = pE._shapeBrushValue;
            // For QT products the colours are copied as separate red, green and blue fields;
            // otherwise the Color values themselves are copied.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {

                _shapeFillColor_r = pE._shapeFillColor_r;
                _shapeFillColor_g = pE._shapeFillColor_g;
                _shapeFillColor_b = pE._shapeFillColor_b;
                _shapeLineColor_r = pE._shapeLineColor_r;
                _shapeLineColor_g = pE._shapeLineColor_g;
                _shapeLineColor_b = pE._shapeLineColor_b;
            }
            else
            {
                _shapeFillColor = pE._shapeFillColor;
                _shapeLineColor = pE._shapeLineColor;
            }
            _shapeLineStyle = pE._shapeLineStyle;
            _shapePatternColor = pE._shapePatternColor;

            // Converts the fill and line colours into palette indices for the record's background
            // and foreground.
            _shapeEV3Shape._BGColor = CommonConstants.GetColorIndex(_shapeFillColor);
            _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(_shapeLineColor);

            // MarshalObjectSize of (EV3ShapeStructure) takes the GlobalScreenNumber as int(4)[which should be a short (2)] for Too Spec
            // Hence (short = 2) I'm adjusting with 4 bytes below
            _shapeEV3Shape._ScreenObjectSize = System.Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            _shapeObjectSize = System.Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
            _shapeEV3Shape._ObjectType = System.Convert.ToByte(11);
            _ellipseObjectCount = _ellipseObjectID = _ellipseObjectID + 1;
            // QT products also copy the three packed true-colour values that Draw turns back into
            // Color; other products recompute the record's palette indices.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeFgTrueCol = pE._shapeFgTrueCol;
                _shapeBgTrueCol = pE._shapeBgTrueCol;
                _rectangleTruePatternCol = pE._rectangleTruePatternCol;
            }
            else
            {
                _shapeEV3Shape._BGColor = CommonConstants.GetColorIndex(_shapeFillColor);
                _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(_shapeLineColor);
            }
            _shapeGradientFillTrueColor = pE._shapeGradientFillTrueColor;
            _shapegradient = pE._shapegradient;
            // Copies the animation settings from the source, then its transparency flag.
            SetAnimation(pE);
            _rectangleTransparency = pE.Transparency;
        }
        /// <summary>
        /// Ellipse Draw method 
        /// </summary>
        /// <param name="pG">Graphics objects</param>
        public override void Draw(Graphics pG)
        {
            // Holds the fill colour to put back after a transparent fill on non-QT products.
            Color _oldFillColor = Color.Empty;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // On QT products the line, fill and pattern colours are rebuilt on every call from
                // packed ARGB values, whose top byte becomes the alpha; because of this rebuild,
                // the fill colour needs no restore on this path.
                _shapeLineColor = Color.FromArgb((int)_shapeFgTrueCol);
                _shapeFillColor = Color.FromArgb((int)_shapeBgTrueCol);
                if (Transparency)
                {
                    // Transparency replaces only the alpha of the fill and the gradient colour,
                    // keeping their red, green and blue.
                    _shapeFillColor = Color.FromArgb(_Transparency_Key, _shapeFillColor.R, _shapeFillColor.G, _shapeFillColor.B);
                    _shapeGradientFillTrueColor = Color.FromArgb(_Transparency_Key, _shapeGradientFillTrueColor.R, _shapeGradientFillTrueColor.G, _shapeGradientFillTrueColor.B);
                }
                else
                {
                    // Without transparency the gradient colour is forced opaque, undoing any alpha
                    // left from an earlier transparent draw.
                    _shapeGradientFillTrueColor = Color.FromArgb(255, _shapeGradientFillTrueColor.R, _shapeGradientFillTrueColor.G, _shapeGradientFillTrueColor.B);
                }
                _shapePatternColor = Color.FromArgb((int)RectangleTruePatternCol);
            }
            else
            {
                if (Transparency)
                {
                    // The stored fill colour is changed only for the fill and put back afterwards,
                    // so the transparent alpha does not persist in the shape.
                    _oldFillColor = _shapeFillColor;
                    _shapeFillColor = Color.FromArgb(_Transparency_Key, _shapeFillColor.R, _shapeFillColor.G, _shapeFillColor.B);
                }
            }
            Brush b = new SolidBrush(_shapeFillColor);
            Pen p = new Pen(_shapeLineColor, _shapeLineWidth);
            int startX = _shapeTL.X;
            int startY = _shapeTL.Y;
            int endX = _shapeBR.X;
            int endY = _shapeBR.Y;
            int tempCoordinate;
            // Corners are swapped per axis so the rectangle never has negative size; for TL
            // (50,40) and BR (10,10) this gives start (10,10), end (50,40), width 40 and height
            // 30. The stored corners themselves are left as they were.
            if (startX > endX)
            {
                tempCoordinate = startX;
                startX = endX;
                endX = tempCoordinate;
            }
            if (startY > endY)
            {
                tempCoordinate = startY;
                startY = endY;
                endY = tempCoordinate;
            }
            _shapeHeight = endY - startY;
            _shapeWidth = endX - startX;
            // Writes the normalised height and width back into the shape size as well as the
            // separate fields.
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;
            Rectangle r = new Rectangle(startX, startY, _shapeWidth, _shapeHeight);
            LinearGradientBrush br;

            // ShapeGradient 0 selects a plain fill; any other value fills with a linear gradient
            // between the fill and gradient colours.
            if (ShapeGradient == 0)
            {
                if (_shapeBrushType == BrushType.Solid)
                    pG.FillEllipse(b, r);
                else if (_shapeBrushType == BrushType.Hatch)
                {
                    // Only hatch value 0 produces a fill, and it is drawn as a solid fill; other
                    // hatch values leave the interior unfilled, so only the outline appears.
                    if ((int)_shapeBrushValue == 0)
                        pG.FillEllipse(new SolidBrush(_shapeFillColor), r);
                }
                else if (_shapeBrushType == BrushType.Texture)
                {
                    // Scans the top-left 8 by 8 pixels of the texture and recolours each pixel
                    // whose RGB equals Color.Gray (128,128,128) to the line colour. The bitmap is
                    // changed in place, so those pixels keep the line colour on later draws, and a
                    // texture smaller than 8 by 8 makes GetPixel throw.
                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            Color col = new Color();
                            col = ((Bitmap)_shapeBrushValue).GetPixel(i, j);
                            if (col.R == Color.Gray.R && col.G == Color.Gray.G && col.B == Color.Gray.B)
                                ((Bitmap)_shapeBrushValue).SetPixel(i, j, _shapeLineColor);
                        }
                    }
                    pG.FillEllipse(new TextureBrush((Bitmap)_shapeBrushValue), r);
                }
                if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (Transparency)
                    {
                        // The saved fill colour is restored after filling, in both the gradient
                        // and non-gradient branches.
                        _shapeFillColor = _oldFillColor;
                    }
                }
            }
            else
            {
                // Angle 270 runs the gradient from the fill colour at the bottom of the box to the
                // gradient colour at the top; a box of zero width or height makes the
                // LinearGradientBrush constructor throw ArgumentException.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    br = new LinearGradientBrush(r, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                else
                    br = new LinearGradientBrush(r, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);

                if (_shapeBrushType == BrushType.Solid)
                    pG.FillEllipse(br, r);
                else if (_shapeBrushType == BrushType.Hatch)
                {
                    if ((int)_shapeBrushValue == 0)
                        pG.FillEllipse(new SolidBrush(_shapeFillColor), r);
                }
                else if (_shapeBrushType == BrushType.Texture)
                {
                    // Applies the same in-place grey-to-line-colour recolouring as the
                    // non-gradient texture branch before filling.
                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            Color col = new Color();
                            col = ((Bitmap)_shapeBrushValue).GetPixel(i, j);
                            if (col.R == Color.Gray.R && col.G == Color.Gray.G && col.B == Color.Gray.B)
                                ((Bitmap)_shapeBrushValue).SetPixel(i, j, _shapeLineColor);
                        }
                    }
                    pG.FillEllipse(new TextureBrush((Bitmap)_shapeBrushValue), r);
                }
                if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (Transparency)
                    {
                        _shapeFillColor = _oldFillColor;
                    }
                }
            }
            // The outline is drawn last, on top of the fill, with a pen _shapeLineWidth wide.
            pG.DrawEllipse(p, r);
            b.Dispose();
            p.Dispose();
            // The record receives the stored, unnormalised corners; Convert.ToInt16 throws
            // OverflowException for coordinates outside the Int16 range.
            _shapeEV3Shape._TopLeftX = System.Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = System.Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = System.Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = System.Convert.ToInt16(_shapeBR.Y);
        }
        /// <summary>
        /// Returns the sequence number assigned when this ellipse was constructed, not the number
        /// of ellipses currently alive.
        /// </summary>
        public uint ObjectCount
        {
            get
            {
                return _ellipseObjectCount;
            }
        }
    }
}
