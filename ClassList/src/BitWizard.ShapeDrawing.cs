/*
 * Draws a bit-wizard shape onto a GDI+ Graphics in one of three forms: bitmap pictures, rectangles
 * with a framed or 3D border, and circles, with the last two also drawing aligned text. DrawBitmap
 * copies the target rectangle into the shape's corner fields. It keeps an On picture and an Off
 * picture pointed at the current file names and draws the one that matches the Simulation state.
 * Whether it uses Picture or AdvancedPicture objects depends on the product's reverse-colour or
 * two-colour support. DrawRect and DrawCircle fill and outline the shape from the fill, pattern,
 * gradient and border fields, then draw the text with a font scaled by the Graphics page scale.
 * Shared state includes _shapeTL/_shapeBR, the four picture fields, and _bwInnerRect, which
 * DrawRect leaves holding the last computed frame interior.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    public partial class BitWizard : Rectangular

    {
        #region Methods

        /// <summary>
        /// Keeps the On and Off picture objects in step with _bwFileName and _bwOffFileName,
        /// creates any that are missing, and draws the one selected by Simulation ("On" or "Off",
        /// compared case-sensitively). Any other Simulation value updates the objects but draws
        /// nothing.
        /// </summary>
        private void DrawBitmap(Graphics pG, Rectangle pRect)
        {
            // Records the target rectangle's corners in the shape's corner fields before any
            // picture is positioned, so both pictures share one bounding box.
            _shapeTL.X = pRect.Left;
            _shapeTL.Y = pRect.Top;
            _shapeBR.X = pRect.Right;
            _shapeBR.Y = pRect.Bottom;

            Rectangle Rect = new Rectangle(pRect.X, pRect.Y, pRect.Width, pRect.Height / 2);
            StringFormat fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Center;
            // Picture names are only resynced when a file name is set. A null or empty name leaves
            // the existing picture objects untouched.
            if (_bwFileName != null && _bwFileName != string.Empty)
            {
                // This same product test appears in every branch of the method. When it holds, the
                // Picture fields are used; otherwise the AdvancedPicture fields are. The two sets
                // of fields are never mixed within one call.
                if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    // Only an existing picture whose name no longer matches is renamed. A null
                    // picture is created further down with the current name instead.
                    if (_bwPict != null)
                        if (_bwPict.ImageName != _bwFileName)
                        {
                            // Takes the part after the last Slash. For a name ending in Slash +
                            // "logo.png", actualFileName becomes "logo.png".
                            string actualFileName = _bwFileName.Substring(_bwFileName.LastIndexOf(CommonConstants.Slash) + 1);
                            FileInfo text = new FileInfo(_bwFileName);
                            // Path is the directory of the full original name. The rewritten name
                            // is built under it.
                            string Path = text.Directory.ToString();
                            FileInfo val = new FileInfo(actualFileName);
                            // Strips the extension. "logo.png" has the Extension ".png", so
                            // NameOnly is "logo".
                            string NameOnly = actualFileName.Remove(actualFileName.LastIndexOf(val.Extension));
                            actualFileName = NameOnly;
                            // A name already ending with UnderscoreTBmp is kept as it is. Any
                            // other name is rebuilt as Path + Slash + PictureFolder + Slash +
                            // "logo" + UnderscoreTBmp, pointing into the PictureFolder subfolder
                            // next to the original file.
                            if (!_bwFileName.EndsWith(CommonConstants.UnderscoreTBmp))
                            {
                                _bwFileName = Path + CommonConstants.Slash + CommonConstants.PictureFolder + CommonConstants.Slash + actualFileName + CommonConstants.UnderscoreTBmp;
                            }

                            // Assigns the name and then reads it back, so the field holds exactly
                            // the value the picture object reports.
                            _bwPict.ImageName = _bwFileName;
                            _bwFileName = _bwPict.ImageName;
                        }
                }
                else
                {
                    // On the AdvancedPicture path, the raw file name is passed through without any
                    // rewriting.
                    if (_bwAdPict != null)
                        if (_bwAdPict.ImageName != _bwFileName)
                        {
                            _bwAdPict.ImageName = _bwFileName;
                        }

                }
            }
            // Creates the On picture lazily. Its name may still be null or empty here if no file
            // was chosen.
            if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID) )
            {
                if (_bwPict == null)
                {
                    _bwPict = new Picture();
                    _bwPict.ImageName = _bwFileName;
                }
            }
            else
            {
                if (_bwAdPict == null)
                {
                    _bwAdPict = new AdvancedPicture();
                    _bwAdPict.ImageName = _bwFileName;
                }
            }
            // In the On state, the On picture is placed in the shape's bounds and drawn. No
            // file-name check guards this draw, unlike the Off branch below.
            if (Simulation == "On")
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    // Hands the shape's corners to the picture so it draws inside the same box
                    // that was recorded at the start.
                    _bwPict.ShapeTL = ShapeTL;
                    _bwPict.ShapeBR = ShapeBR;


                    _bwPict.Draw(pG);
                }
                else
                {
                    _bwAdPict.ShapeTL = ShapeTL;
                    _bwAdPict.ShapeBR = new Point(ShapeBR.X, ShapeBR.Y);
                    _bwAdPict.ShapeBR = new Point(ShapeBR.X, ShapeBR.Y);
                    // Both the mouse-up flag and the picture-changed flag on the AdvancedPicture
                    // take the value of BitWizardPicturByteFlag.
                    _bwAdPict.MouseUpFlag = BitWizardPicturByteFlag;
                    _bwAdPict.PictureChanged = BitWizardPicturByteFlag;
                    _bwAdPict.Draw(pG);
                }

            }
            // Repeats the On-image name sync for the Off image, with identical rewriting rules on
            // the Picture path.
            if (_bwOffFileName != null && _bwOffFileName != string.Empty)
            {


                if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_bwPictOff != null)
                        if (_bwPictOff.ImageName != _bwOffFileName)
                        {
                            string actualFileName = _bwOffFileName.Substring(_bwOffFileName.LastIndexOf(CommonConstants.Slash) + 1);
                            FileInfo text = new FileInfo(_bwOffFileName);
                            string Path = text.Directory.ToString();
                            FileInfo val = new FileInfo(actualFileName);
                            string NameOnly = actualFileName.Remove(actualFileName.LastIndexOf(val.Extension));
                            actualFileName = NameOnly;
                            if (!_bwOffFileName.EndsWith(CommonConstants.UnderscoreTBmp))
                            {
                                _bwOffFileName = Path + CommonConstants.Slash + CommonConstants.PictureFolder + CommonConstants.Slash + actualFileName + CommonConstants.UnderscoreTBmp;
                            }

                            _bwPictOff.ImageName = _bwOffFileName;
                            _bwOffFileName = _bwPictOff.ImageName;
                        }
                }
                else
                {

                    if (_bwAdPictOff != null)
                        if (_bwAdPictOff.ImageName != _bwOffFileName)
                        {
                            _bwAdPictOff.ImageName = _bwOffFileName;
                        }

                }
            }
            // Creates the Off picture lazily with the current Off name, so the Off branch below
            // always finds an object.
            if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                if (_bwPictOff == null)
                {
                    _bwPictOff = new Picture();
                    _bwPictOff.ImageName = _bwOffFileName;
                }
            }
            else
            {
                if (_bwAdPictOff == null)
                {
                    _bwAdPictOff = new AdvancedPicture();
                    _bwAdPictOff.ImageName = _bwOffFileName;
                }
            }

            // In the Off state, the Off picture is drawn only when an Off file name is set. An
            // empty name draws nothing, not even a blank picture.
            if (Simulation == "Off")
            {

                if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_bwPictOff == null)
                    {
                        _bwPictOff = new Picture();
                        _bwPictOff.ImageName = _bwOffFileName;
                    }
                }
                else
                {
                    if (_bwAdPictOff == null)
                    {
                        _bwAdPictOff = new AdvancedPicture();
                        _bwAdPictOff.ImageName = _bwOffFileName;
                    }
                }

                // Same product test as above, so the drawn object is the same kind that was synced
                // and created earlier.
                if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_bwOffFileName != null && _bwOffFileName != string.Empty)
                    {
                        _bwPictOff.ShapeTL = ShapeTL;
                        _bwPictOff.ShapeBR = ShapeBR;
                        _bwPictOff.Draw(pG);
                    }
                }
                else
                {
                    if (_bwOffFileName != null && _bwOffFileName != string.Empty)
                    {
                        _bwAdPictOff.ShapeTL = ShapeTL;
                        _bwAdPictOff.ShapeBR = new Point(ShapeBR.X, ShapeBR.Y);

                        // As in the On branch, both AdvancedPicture flags follow
                        // BitWizardPicturByteFlag before drawing.
                        _bwAdPictOff.MouseUpFlag = BitWizardPicturByteFlag;
                        _bwAdPictOff.PictureChanged = BitWizardPicturByteFlag;
                        _bwAdPictOff.Draw(pG);
                    }
                }
            }
        }

        /// <summary>
        /// Fills a rectangle, draws either a bevelled frame or a 3D-style border, and then draws
        /// pStrText inside it. For the hide-popup shape, pRect is replaced first by a small box at
        /// the popup's top-right corner.
        /// </summary>
        private void DrawRect(Graphics pG, Rectangle pRect, string pStrText, Font pMappedFont, RectBorderStyle pBorderStyle)
        {
            // For the hide-popup shape, the caller's rectangle is ignored. The box is anchored at
            // PopUpScreenRight and PopUpScreenTop.
            if (_shapeID == DrawingObjects.HIDEPOPUPSCREEN)
            {
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                {
                    // Two-colour products get a 20x20 box, and others a 30x20 box. With
                    // PopUpScreenRight 240, the box starts at X 220 or 210 respectively.
                    pRect = new Rectangle(PopUpScreenRight - 20, PopUpScreenTop, 20, 20);
                }
                else
                {
                    pRect = new Rectangle(PopUpScreenRight - 30, PopUpScreenTop, 30, 20);
                }
                // When _bwFlag is clear, the corner fields are set from this box. When it is set,
                // the stored corners win and pRect is rebuilt from them.
                if (!_bwFlag)
                {
                    // Product ID 512 uses fixed corners (117,0)-(127,12), giving a 10x12 rectangle
                    // regardless of the popup position.
                    if (CommonConstants.ProductDataInfo.iProductID == 512)
                    {
                        _shapeTL.X = 117;
                        _shapeTL.Y = 0;
                        _shapeBR.X = 127;
                        _shapeBR.Y = 12;

                        pRect = new Rectangle(ShapeTL.X, ShapeTL.Y, ShapeBR.X - ShapeTL.X, ShapeBR.Y - ShapeTL.Y);
                    }
                    else
                    {
                        // When BitWizardPicturByteFlag is set, the corner fields are left as they
                        // were, but the computed box is still used for drawing.
                        if (!BitWizardPicturByteFlag)
                        {
                            _shapeTL.X = pRect.Left;
                            _shapeTL.Y = pRect.Top;
                            _shapeBR.X = pRect.Right;
                            _shapeBR.Y = pRect.Bottom;
                        }
                    }
                }
                else
                    pRect = new Rectangle(ShapeTL.X, ShapeTL.Y, ShapeBR.X - ShapeTL.X, ShapeBR.Y - ShapeTL.Y);

                // Forces the hide-popup shape to z-level 100.
                _shapeZLevel = 100;
            }
            // Vertical centring holds for every case. Horizontal alignment starts centred and may
            // be changed by m_Text_Alignmnet before the text is drawn.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Frame style: an inner rectangle is inset from pRect by the frame width on every
            // side. The On or Off width is chosen by _bitwizardSimulation. For pRect
            // (10,10,100,40) with a width of 4, the inner rectangle is (14,14,92,32).
            if (pBorderStyle == RectBorderStyle.Frame)
            {
                Pen pen = new Pen(_shapeLineColor);
                if (_bitwizardSimulation == "On")
                {
                    _bwInnerRect = new Rectangle(pRect.X + OnTextFrameWidth, pRect.Y + OnTextFrameWidth, pRect.Width - 2 * OnTextFrameWidth, pRect.Height - 2 * OnTextFrameWidth);
                }
                else
                {
                    _bwInnerRect = new Rectangle(pRect.X + OffTextFrameWidth, pRect.Y + OffTextFrameWidth, pRect.Width - 2 * OffTextFrameWidth, pRect.Height - 2 * OffTextFrameWidth);
                }

                pRect.Width++;
                pRect.Height++;

                // Hatch fill: when the pattern and fill colours are equal, white on black is used
                // instead so the hatch stays visible.
                if (_shapeBrushType == BrushType.Solid)
                    pG.FillRectangle(new SolidBrush(_shapeFillColor), _bwInnerRect);
                else
                    pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue), _shapePatternColor == _shapeFillColor ? Color.White : _shapePatternColor, _shapePatternColor == _shapeFillColor ? Color.Black : _shapeFillColor), _bwInnerRect);

                pRect.Width--;
                pRect.Height--;

                // Each array is a trapezoid between the outer and inner rectangles. Judged by
                // their vertices, pTopLeft is the left band, pTopRight the top band, pBottomRight
                // the right band and pBottomLeft the bottom band.
                Point[] pTopLeft = { new Point(pRect.X, pRect.Y), new Point(_bwInnerRect.X, _bwInnerRect.Y), new Point(_bwInnerRect.X, _bwInnerRect.Bottom), new Point(pRect.X, pRect.Bottom) };
                Point[] pTopRight = { new Point(pRect.X, pRect.Y), new Point(_bwInnerRect.X, _bwInnerRect.Y), new Point(_bwInnerRect.Right, _bwInnerRect.Y), new Point(pRect.Right, pRect.Y) };
                Point[] pBottomRight = { new Point(pRect.Right, pRect.Y), new Point(_bwInnerRect.Right, _bwInnerRect.Y), new Point(_bwInnerRect.Right, _bwInnerRect.Bottom), new Point(pRect.Right, pRect.Bottom) };
                Point[] pBottomLeft = { new Point(pRect.Right, pRect.Bottom), new Point(_bwInnerRect.Right, _bwInnerRect.Bottom), new Point(_bwInnerRect.X, _bwInnerRect.Bottom), new Point(pRect.X, pRect.Bottom) };
                // TopLeft_BottomRight colours the left and top bands with _bwTopLeftColor and the
                // right and bottom bands with _bwBottomRightColor. The other alignment pairs the
                // left and bottom bands, then the top and right bands.
                if (_bwframeAlignment == FrameAlignment.TopLeft_BottomRight)
                {
                    pG.FillPolygon(new SolidBrush(_bwTopLeftColor), pTopLeft);
                    pG.FillPolygon(new SolidBrush(_bwTopLeftColor), pTopRight);
                    pG.FillPolygon(new SolidBrush(_bwBottomRightColor), pBottomRight);
                    pG.FillPolygon(new SolidBrush(_bwBottomRightColor), pBottomLeft);

                }

                else
                {

                    pG.FillPolygon(new SolidBrush(_bwBottomLeftColor), pTopLeft);
                    pG.FillPolygon(new SolidBrush(_bwBottomLeftColor), pBottomLeft);
                    pG.FillPolygon(new SolidBrush(_bwTopRightColor), pTopRight);
                    pG.FillPolygon(new SolidBrush(_bwTopRightColor), pBottomRight);
                }



                // With the object border on, the inner rectangle, the four corner diagonals and
                // the outer rectangle are outlined in the line colour. Otherwise the same shapes
                // are drawn with a transparent pen, which leaves no visible mark.
                if (Convert.ToBoolean(ObjProp._opObjBorder))
                {
                    pG.DrawRectangle(pen, _bwInnerRect);
                    pG.DrawLine(pen, pRect.X, pRect.Y, _bwInnerRect.X, _bwInnerRect.Y);
                    pG.DrawLine(pen, pRect.Right, pRect.Y, _bwInnerRect.Right, _bwInnerRect.Y);
                    pG.DrawLine(pen, pRect.Right, pRect.Bottom, _bwInnerRect.Right, _bwInnerRect.Bottom);
                    pG.DrawLine(pen, pRect.X, pRect.Bottom, _bwInnerRect.X, _bwInnerRect.Bottom);
                    pG.DrawRectangle(pen, pRect);
                }
                else
                {
                    pG.DrawRectangle(Pens.Transparent, _bwInnerRect);
                    pG.DrawLine(Pens.Transparent, pRect.X, pRect.Y, _bwInnerRect.X, _bwInnerRect.Y);
                    pG.DrawLine(Pens.Transparent, pRect.Right, pRect.Y, _bwInnerRect.Right, _bwInnerRect.Y);
                    pG.DrawLine(Pens.Transparent, pRect.Right, pRect.Bottom, _bwInnerRect.Right, _bwInnerRect.Bottom);
                    pG.DrawLine(Pens.Transparent, pRect.X, pRect.Bottom, _bwInnerRect.X, _bwInnerRect.Bottom);
                    pG.DrawRectangle(Pens.Transparent, pRect);

                }

            }
            else
            {

                // GDI+ DrawRectangle covers one pixel more than FillRectangle in each direction.
                // Growing pRect by one for the fill makes the fill reach the outline's edge, and
                // the next lines restore the size.
                pRect.Width++;
                pRect.Height++;
                // A Gradient of 0 uses a flat solid or hatch fill. Any other value uses a vertical
                // gradient. At 270 degrees, the fill colour sits at the bottom and
                // _shapeGradientFillTrueColor at the top.
                switch (Gradient)
                {
                    case 0:
                        // Here the hatch uses the pattern colour as foreground and the fill colour
                        // as background even when they are equal, unlike the Frame branch.
                        if (_shapeBrushType == BrushType.Solid)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), pRect);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue), _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor, _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor), pRect);
                        break;
                    default:
                        LinearGradientBrush linGrBrush;
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            linGrBrush = new LinearGradientBrush(pRect, _shapeFillColor, _shapeGradientFillTrueColor, 270, true);
                        else
                            linGrBrush = new LinearGradientBrush(pRect, _shapeFillColor, _shapeGradientFillTrueColor, 270, true);


                        // With a non-solid brush type, the hatch replaces the gradient entirely,
                        // so Gradient then has no visible effect.
                        if (_shapeBrushType == BrushType.Solid)
                            pG.FillRectangle(linGrBrush, pRect);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue), _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor, _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor), pRect);
                        break;
                }
                pRect.Width--;
                pRect.Height--;
                // Border decision. With the object border on and OnTextBorderStyle None, only
                // 4030MT-compatible products draw an outline. Default-raised products draw it in
                // black, except bit buttons and lamps, which follow BitButtonBorder "Yes". Any
                // other OnTextBorderStyle always gives a black outline.
                if (Convert.ToBoolean(ObjProp._opObjBorder))
                {
                    if (OnTextBorderStyle == RectBorderStyle.None)
                    {
                        if (CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID))
                        {
                            if (CommonConstants.IsProductdefaultBorderRaised(CommonConstants.ProductDataInfo.iProductID))
                            {
                                if (_shapeID == DrawingObjects.BITBUTTON || _shapeID == DrawingObjects.BITLAMP)
                                {
                                    if (CommonConstants.BitButtonBorder == "Yes")
                                    {
                                        pG.DrawRectangle(Pens.Black, pRect);
                                    }
                                    else
                                    {
                                        pG.DrawRectangle(Pens.Transparent, pRect);
                                    }
                                }
                                else
                                {
                                    pG.DrawRectangle(Pens.Black, pRect);
                                }
                            }
                            else
                            {
                                pG.DrawRectangle(Pens.Transparent, pRect);
                            }
                        }
                    }
                    else
                        pG.DrawRectangle(Pens.Black, pRect);
                }
                else
                {
                    // With the object border off, the same tree applies, but only BITBUTTON
                    // consults BitButtonBorder. Lamps fall to the black outline on default-raised
                    // products, and products that are not compatible get a transparent one.
                    if (CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID))
                    {
                        if (CommonConstants.IsProductdefaultBorderRaised(CommonConstants.ProductDataInfo.iProductID))
                        {
                            if (_shapeID == DrawingObjects.BITBUTTON)
                            {
                                if (CommonConstants.BitButtonBorder == "Yes")
                                {
                                    pG.DrawRectangle(Pens.Black, pRect);
                                }
                                else
                                {
                                    pG.DrawRectangle(Pens.Transparent, pRect);
                                }
                            }
                            else
                            {
                                pG.DrawRectangle(Pens.Black, pRect);
                            }
                        }
                        else
                        {
                            pG.DrawRectangle(Pens.Transparent, pRect);
                        }
                    }
                    else
                    {
                        pG.DrawRectangle(Pens.Transparent, pRect);
                    }
                }
                pRect.Width++;
                pRect.Height++;



                pG.FillRectangle(new SolidBrush(Color.Transparent), pRect);

                pRect.Width--;
                pRect.Height--;
                Border3DSide b3DSide = Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom;

                // The first two points are the rectangle's corners with the scroll offsets
                // subtracted. The third point carries the scroll offsets themselves. All three are
                // converted from page to device space, and the converted scroll amount is then
                // added back to each corner.
                Point[] p = { new Point(pRect.X - CommonConstants.HorizontalScreenScrollBarValue, pRect.Y - CommonConstants.VerticalScreenScrollBarValue), new Point(pRect.X + pRect.Width - CommonConstants.HorizontalScreenScrollBarValue, pRect.Y + pRect.Height - CommonConstants.VerticalScreenScrollBarValue), new Point(CommonConstants.HorizontalScreenScrollBarValue, CommonConstants.VerticalScreenScrollBarValue) };
                pG.TransformPoints(CoordinateSpace.Device, CoordinateSpace.Page, p);
                p[0] = new Point(p[0].X + p[2].X, p[0].Y + p[2].Y);
                p[1] = new Point(p[1].X + p[2].X, p[1].Y + p[2].Y);
                Rectangle r;


                // Raised: two highlight lines (240,240,240) along the top and left, black then
                // gray along the bottom and right, and a third inner bottom/right line in a
                // darkened fill colour.
                if (pBorderStyle == RectBorderStyle.Raised)
                {

                    // Darkens the fill by 24, unless any channel is below 24, in which case k
                    // drops to 0 so FromArgb never gets a negative value. A fill of (200,150,30)
                    // gives (176,126,6). A fill of (200,150,10) keeps (200,150,10).
                    int k = 24;
                    if (_shapeFillColor.R < k || _shapeFillColor.G < k || _shapeFillColor.B < k)
                        k = 0;
                    Pen colP = new Pen(Color.FromArgb(240, 240, 240));
                    Pen colP1 = new Pen(Color.FromArgb(_shapeFillColor.R - k, _shapeFillColor.G - k, _shapeFillColor.B - k));

                    #region Raised

                    pG.DrawLine(colP, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                    pG.DrawLine(colP, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);

                    pG.DrawLine(colP, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                    pG.DrawLine(colP, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);



                    pG.DrawLine(Pens.Black, pRect.Left, pRect.Bottom, pRect.Right, pRect.Bottom);
                    pG.DrawLine(Pens.Black, pRect.Right, pRect.Top, pRect.Right, pRect.Bottom);


                    pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                    pG.DrawLine(Pens.Gray, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);


                    pG.DrawLine(colP1, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                    pG.DrawLine(colP1, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);

                    #endregion
                }
                else
                {
                    r = new Rectangle(p[0].X, p[0].Y, p[1].X - p[0].X, p[1].Y - p[0].Y);
                    int k = 24;
                    // Etched: k is 0, so the outer top and left lines are the exact fill colour.
                    // The inner top and left lines are the highlight, and the bottom and right
                    // lines go gray, then highlight.
                    if (pBorderStyle == RectBorderStyle.Etched)
                    {
                        k = 0;
                        Pen colP = new Pen(Color.FromArgb(240, 240, 240));
                        Pen colP1 = new Pen(Color.FromArgb(_shapeFillColor.R - k, _shapeFillColor.G - k, _shapeFillColor.B - k));

                        pG.DrawLine(colP1, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                        pG.DrawLine(colP1, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);

                        pG.DrawLine(colP, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                        pG.DrawLine(colP, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);

                        pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                        pG.DrawLine(Pens.Gray, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                        pG.DrawLine(colP, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                        pG.DrawLine(colP, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                    }
                    else if (pBorderStyle == RectBorderStyle.Bump)
                    {
                        // Bump darkens by 13, and Math.Max clamps each channel at 0. A red of 5
                        // becomes 0 rather than failing. Gray runs along the outer top and left,
                        // with the darkened fill inside them.
                        k = 13;
                        Pen colP = new Pen(Color.FromArgb(240, 240, 240));
                        Pen colP1 = new Pen(Color.FromArgb(Math.Max(0, _shapeFillColor.R - k), Math.Max(0, _shapeFillColor.G - k), Math.Max(0, _shapeFillColor.B - k)));

                        pG.DrawLine(Pens.Gray, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                        pG.DrawLine(Pens.Gray, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);

                        pG.DrawLine(colP1, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                        pG.DrawLine(colP1, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);

                        pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                        pG.DrawLine(Pens.Gray, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                        pG.DrawLine(colP, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                        pG.DrawLine(colP, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                    }
                    else if (pBorderStyle == RectBorderStyle.Sunken)
                    {
                        // Sunken darkens by 10 with the same clamping. The outer top and left
                        // lines are darker, gray sits inside them, and the bottom and right lines
                        // are highlighted so the face looks pressed in.
                        k = 10;
                        Pen colP = new Pen(Color.FromArgb(240, 240, 240));
                        Pen colP1 = new Pen(Color.FromArgb(Math.Max(0, _shapeFillColor.R - k), Math.Max(0, _shapeFillColor.G - k), Math.Max(0, _shapeFillColor.B - k)));

                        pG.DrawLine(colP1, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                        pG.DrawLine(colP1, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);

                        pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                        pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);

                        pG.DrawLine(colP, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                        pG.DrawLine(colP, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                        pG.DrawLine(colP, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                        pG.DrawLine(colP, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                    }
                    else if (pBorderStyle == RectBorderStyle.Flat)
                    {
                        // Flat uses a 24 darkening clamped at 0. The outer top and left lines and
                        // the first bottom and right lines are darkened fill, and the remaining
                        // lines are highlight.
                        k = 24;
                        Pen colP = new Pen(Color.FromArgb(240, 240, 240));
                        Pen colP1 = new Pen(Color.FromArgb(Math.Max(0, _shapeFillColor.R - k), Math.Max(0, _shapeFillColor.G - k), Math.Max(0, _shapeFillColor.B - k)));

                        pG.DrawLine(colP1, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                        pG.DrawLine(colP1, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);

                        pG.DrawLine(colP, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                        pG.DrawLine(colP, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);

                        pG.DrawLine(colP1, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                        pG.DrawLine(colP1, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                        pG.DrawLine(colP, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                        pG.DrawLine(colP, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                    }
                }               
            }
            // The text font keeps the mapped font's name and style, with its size multiplied by
            // the page scale. A size of 10 at a PageScale of 1.5 becomes 15.
            Font mappedFont = new Font(pMappedFont.Name, pMappedFont.Size * pG.PageScale, pMappedFont.Style);
            pMappedFont = mappedFont;
            // An m_Text_Alignmnet of 0 centres the text, 1 sets it near and 2 sets it far. Any
            // other value keeps the centring set earlier.
            if (m_Text_Alignmnet == 0)
            {
                stringFormat.Alignment = StringAlignment.Center;
            }
            else if (m_Text_Alignmnet == 1)
            {
                stringFormat.Alignment = StringAlignment.Near;
            }
            else if (m_Text_Alignmnet == 2)
            {
                stringFormat.Alignment = StringAlignment.Far;
            }
            // Text is skipped when the fill and text colours match, since it would not show. It is
            // laid out in pRect at its restored, un-grown size.
            if (ShapeFillColor != ShapeTextColor)
                pG.DrawString(pStrText, pMappedFont, new SolidBrush(_shapeTextColor), pRect, stringFormat);
        }

        /// <summary>
        /// Paints a background rectangle, then a filled ellipse inside pRect with an optional
        /// outline, then the text centred vertically in pRect.
        /// </summary>
        private void DrawCircle(Graphics pG, Rectangle pRect, string pStrText, Font pMappedFont)
        {


            Rectangle Rect = new Rectangle(pRect.X, pRect.Y, pRect.Width, pRect.Height / 2);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

           // QT products force the background to white. The field keeps this value for later
           // calls.
           if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                 _bwScreenBGColor = Color.White;

            // Clears an area 2 pixels wider and taller than pRect with the screen background, so
            // the corners outside the ellipse show the background and not earlier drawing.
            pG.FillRectangle(new SolidBrush(_bwScreenBGColor), pRect.X, pRect.Y, pRect.Width + 2, pRect.Height + 2);

            pG.FillEllipse(new SolidBrush(_shapeFillColor), pRect);

            // With the object border on, the ellipse is outlined in black. With it off, only
            // 4030MT-compatible products draw an outline. Default-raised products outline in
            // black, except bit buttons and lamps, which follow BitButtonBorder "Yes". Other
            // compatible products get a transparent pen, and products that are not compatible get
            // no outline.
            if (Convert.ToBoolean(ObjProp._opObjBorder))
                pG.DrawEllipse(Pens.Black, pRect);
            else
            {
                if (CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (CommonConstants.IsProductdefaultBorderRaised(CommonConstants.ProductDataInfo.iProductID))
                    {
                        if (_shapeID == DrawingObjects.BITBUTTON || _shapeID == DrawingObjects.BITLAMP)
                        {
                            if (CommonConstants.BitButtonBorder == "Yes")
                            {
                                pG.DrawEllipse(Pens.Black, pRect);
                            }
                            else
                            {
                                pG.DrawEllipse(Pens.Transparent, pRect);
                            }
                        }
                        else
                        {
                            pG.DrawEllipse(Pens.Black, pRect);
                        }
                    }
                    else
                    {
                        pG.DrawEllipse(Pens.Transparent, pRect);
                    }
                }
            }
            Rect.Height = pRect.Height / 2 + pMappedFont.Height / 2;
            Rect.Y = pRect.Y + (pRect.Height - Rect.Height);

            // The font size is scaled by the page scale in the same way as in DrawRect.
            Font mappedFont = new Font(pMappedFont.Name, pMappedFont.Size * pG.PageScale, pMappedFont.Style);
            pMappedFont = mappedFont;
            // Uses the same mapping from m_Text_Alignmnet to horizontal alignment as DrawRect,
            // defaulting to centre.
            if (m_Text_Alignmnet == 0)
            {
                stringFormat.Alignment = StringAlignment.Center;
            }
            else if (m_Text_Alignmnet == 1)
            {
                stringFormat.Alignment = StringAlignment.Near;
            }
            else if (m_Text_Alignmnet == 2)
            {
                stringFormat.Alignment = StringAlignment.Far;
            }
            // As in DrawRect, text whose colour matches the fill is not drawn. It is laid out in
            // the full pRect.
            if (ShapeFillColor != ShapeTextColor)
                pG.DrawString(pStrText, pMappedFont, new SolidBrush(_shapeTextColor), pRect, stringFormat);
        }



        #endregion


    }
}
