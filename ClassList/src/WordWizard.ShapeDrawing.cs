/*
 * Paints a WordWizard object onto a GDI+ Graphics surface as a framed, filled, gradient or
 * 3D-edged rectangle, an ellipse, a rounded rectangle or an invisible outline, and exposes its
 * per-state settings as properties. Each drawing method reads shared instance state: fill,
 * pattern, gradient and text colors, the brush type, the current state index, per-state arrays
 * such as TextCheck and GradientCheck, and ComProp.btBorder. Colors kept as palette indices are
 * turned into RGB by using a row of CommonConstants.ProductDataInfo.ColorArray, whose columns 0, 1
 * and 2 are taken as red, green and blue. DrawRect also writes _wwInnerRectangle and
 * _shapeLineColor as side effects of drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ClassList
{
    public partial class WordWizard : Rectangular
    {
        /// <summary>
        /// Draws pRect in the given border style and then, if enabled, the text; the Frame style
        /// paints an inset fill and four colored bands, every other style paints a full fill
        /// followed by an optional outline and 3D edge lines.
        /// </summary>
        private void DrawRect(Graphics pG, Rectangle pRect, string pStrText, Boolean pLabel, Font pMappedFont, RectBorderStyle pBorderStyle)
        {

            // Transparency overrides the caller's style: with None the Frame branch is skipped and
            // none of the 3D edge styles below match, so only the fill, outline and text are
            // drawn.
            if (Transparency == true)
            {
                pBorderStyle = RectBorderStyle.None;
            }

            // Both alignments start centered; the horizontal one can be replaced later from
            // m_Text_Alignmnet, while the vertical one stays centered for all text drawn here.
            StringFormat format = new StringFormat();
            //Assigns alignment to center
            format.Alignment = StringAlignment.Center;
            //Assigns line alignment to center
            format.LineAlignment = StringAlignment.Center;


            // The whole drawing, text included, runs once for each of btNoOfStates; with zero
            // states nothing at all is painted.
            for (int i = 0; i < _wwComProp.btNoOfStates; i++) {
                // Frame style: an inner rectangle is inset from pRect and the gap between them is
                // filled with four trapezoid bands in per-state colors.
                if (pBorderStyle == RectBorderStyle.Frame)
                {
                    // Each nonzero FrameWidth entry insets pRect by that many pixels on every
                    // side, so the last nonzero entry wins; for example pRect (10,10,100,50) and
                    // width 5 give (15,15,90,40). If every entry is zero, _wwInnerRectangle keeps
                    // its earlier value.
                    for (int iFrameCtrlLoop = 0; iFrameCtrlLoop < FrameWidth.Length; iFrameCtrlLoop++)
                        if (FrameWidth[iFrameCtrlLoop] != Convert.ToByte(0))
                            _wwInnerRectangle = new Rectangle(pRect.X + FrameWidth[iFrameCtrlLoop], pRect.Y + FrameWidth[iFrameCtrlLoop], pRect.Width - 2 * FrameWidth[iFrameCtrlLoop], pRect.Height - 2 * FrameWidth[iFrameCtrlLoop]);

                    // pRect is widened by one pixel here and narrowed back below, so the bands and
                    // outlines that follow use the caller's size.
                    pRect.Width += 1; pRect.Height += 1;

                    // A hatch brush takes its style from _shapeBrushValue; when pattern and fill
                    // colors are equal it switches to white on black so the pattern stays visible.
                    if (_shapeBrushType == BrushType.Solid)
                        pG.FillRectangle(new SolidBrush(_shapeFillColor), _wwInnerRectangle);
                    else
                        pG.FillRectangle((Brush)(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue), _shapePatternColor == _shapeFillColor ? Color.White : _shapePatternColor, _shapePatternColor == _shapeFillColor ? Color.Black : _shapeFillColor)), _wwInnerRectangle);
                    pRect.Width -= 1; pRect.Height -= 1;

                    // Each array is a trapezoid between an outer edge and the matching inner edge:
                    // rPointTopLeft covers the left band, rPointTopRight the top band,
                    // rPointBottomLeft the right band and rPointBottamRight the bottom band.
                    Point[] rPointTopLeft, rPointTopRight, rPointBottamRight, rPointBottomLeft;
                    int iStateNo;
                    int iState;
                    rPointTopLeft = new Point[4] {
                                         new Point(pRect.X, pRect.Y),
                                         new Point(_wwInnerRectangle.X, _wwInnerRectangle.Y),
                                         new Point(_wwInnerRectangle.X, _wwInnerRectangle.Bottom),
                                         new Point(pRect.X, pRect.Bottom)                                         
                            };
                    rPointTopRight = new Point[4] {
                                         new Point(pRect.X, pRect.Y),
                                         new Point(_wwInnerRectangle.X, _wwInnerRectangle.Y),
                                         new Point(_wwInnerRectangle.Right, _wwInnerRectangle.Y),
                                         new Point(pRect.Right, pRect.Y),
                            };
                    rPointBottomLeft = new Point[4] {
                                         new Point(pRect.Right, pRect.Y),
                                         new Point(_wwInnerRectangle.Right, _wwInnerRectangle.Y),
                                         new Point(_wwInnerRectangle.Right, _wwInnerRectangle.Bottom),
                                         new Point(pRect.Right, pRect.Bottom)
                                        };
                    rPointBottamRight = new Point[4] {
                                         new Point(pRect.Right, pRect.Bottom),
                                         new Point(_wwInnerRectangle.Right, _wwInnerRectangle.Bottom),
                                         new Point(_wwInnerRectangle.X, _wwInnerRectangle.Bottom),
                                         new Point(pRect.X, pRect.Bottom),
                        };
                    // The current state selects the entry in each per-state array used below, so
                    // every one of those arrays needs an element at this index.
                    iState = Convert.ToInt32(_wwCurrState);
                    // With TopLeft_BottomRight the left and top bands share one color and the
                    // right and bottom bands another; otherwise left and bottom share one color
                    // and top and right the other.
                    if (_wwFrameAllignment[iState] == FrameAlignment.TopLeft_BottomRight)
                    {
                        // The index returned from the palette's row count and the stored color
                        // picks the ColorArray row whose three columns become the brush's RGB,
                        // with full opacity.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextTopLeftColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                     CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                     CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointTopLeft);

                        // Same lookup again, so the top band gets the same color as the left band.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextTopLeftColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                     CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                     CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointTopRight);

                        
                        // The right band takes the second color of this pairing.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextBottamRightColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointBottomLeft);

                        // The bottom band repeats the right band's color.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextBottamRightColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointBottamRight);
                    }
                    else 
                    {
                        // Left band of the other pairing, colored from _wwTextBottamLeftColor.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextBottamLeftColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                 CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                 CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointTopLeft);
                        // The bottom band shares the left band's color in this pairing.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextBottamLeftColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                 CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                 CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointBottamRight);


                        // Top band, colored from _wwTextTopRightColor.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextTopRightColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointTopRight);
                        // The right band repeats the top band's color.
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwTextTopRightColor[iState]);
                        pG.FillPolygon(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2])), rPointBottomLeft);
                    }
                            

                    // With a border, all edges are outlined in the state's border color: inner
                    // rectangle, four diagonal corner joins and the outer rectangle; the resolved
                    // color is also stored in _shapeLineColor.
                    if (Convert.ToBoolean(this.ComProp.btBorder))
                    {
                        iStateNo = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), _wwBorderColor[iState]);
                        _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iStateNo, 0],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 1],
                                                                    CommonConstants.ProductDataInfo.ColorArray[iStateNo, 2]);
                        Pen pen = new Pen(_shapeLineColor);
                        pG.DrawRectangle(pen, _wwInnerRectangle);
                        pG.DrawLine(pen, pRect.X, pRect.Y, _wwInnerRectangle.X, _wwInnerRectangle.Y);
                        pG.DrawLine(pen, pRect.Right, pRect.Y, _wwInnerRectangle.Right, _wwInnerRectangle.Y);
                        pG.DrawLine(pen, pRect.Right, pRect.Bottom, _wwInnerRectangle.Right, _wwInnerRectangle.Bottom);
                        pG.DrawLine(pen, pRect.X, pRect.Bottom, _wwInnerRectangle.X, _wwInnerRectangle.Bottom);
                        pG.DrawRectangle(pen, pRect);
                    }
                    else
                    {
                        // A transparent pen leaves no visible mark, so without a border the frame
                        // shows only its filled bands.
                        pG.DrawRectangle(Pens.Transparent, _wwInnerRectangle);
                        pG.DrawLine(Pens.Transparent, pRect.X, pRect.Y, _wwInnerRectangle.X, _wwInnerRectangle.Y);
                        pG.DrawLine(Pens.Transparent, pRect.Right, pRect.Y, _wwInnerRectangle.Right, _wwInnerRectangle.Y);
                        pG.DrawLine(Pens.Transparent, pRect.Right, pRect.Bottom, _wwInnerRectangle.Right, _wwInnerRectangle.Bottom);
                        pG.DrawLine(Pens.Transparent, pRect.X, pRect.Bottom, _wwInnerRectangle.X, _wwInnerRectangle.Bottom);
                        pG.DrawRectangle(Pens.Transparent, pRect);
                    }
                
                }
                else
                {
                    // DrawRectangle covers Width+1 by Height+1 pixels while FillRectangle covers
                    // Width by Height, so the fill is grown by one pixel to reach the outline's
                    // right and bottom pixels.
                    pRect.Width += 1; pRect.Height += 1;

                    // CurrState indexes the gradient flags, so the array must hold an entry for
                    // the current state.
                    bool flag = _wwGradientCheck[CurrState];
                    
   
                    // Without a gradient the fill is solid or hatched, using the same
                    // white-on-black swap as the Frame fill when pattern and fill colors match.
                    if (flag == false)
                    {
                        if (_shapeBrushType == BrushType.Solid)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), pRect);
                        else
                            pG.FillRectangle((Brush)(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? Color.White : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? Color.Black : _shapeFillColor)), pRect);
                    }
                    else
                    {
                        // Angle 270 runs the gradient upward, so _shapeFillColor sits at the
                        // bottom of pRect and _shapeGradientFillTrueColor at the top.
                        LinearGradientBrush lgb;
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                             lgb = new System.Drawing.Drawing2D.LinearGradientBrush(pRect,
                                _shapeFillColor,
                                _shapeGradientFillTrueColor,
                                270, true);
                        else
                           lgb = new LinearGradientBrush(pRect,
                                _shapeFillColor,
                                _shapeGradientFillTrueColor,
                                270, true);
                        // A hatch brush type replaces the gradient; its foreground is always
                        // _shapePatternColor and its background _shapeFillColor, so equal colors
                        // give a plain fill.
                        if (_shapeBrushType == BrushType.Solid)
                            pG.FillRectangle(lgb, pRect);
                        else
                            pG.FillRectangle((Brush)(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor)), pRect);
                    }

                    if (_wwGradientCheck.Length == 0)
                    {
                        if (_shapeBrushType == BrushType.Solid)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), pRect);
                        else
                            pG.FillRectangle((Brush)(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? Color.White : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? Color.Black : _shapeFillColor)), pRect);
                    }

                    // Restores pRect so the outline and edge lines below are drawn on the caller's
                    // bounds.
                    pRect.Width -= 1; pRect.Height -= 1;

                    // The outline follows the LabelBorderStyle property rather than pBorderStyle:
                    // black unless it is None.
                    if (Convert.ToBoolean(this.ComProp.btBorder))
                    {
                        if (LabelBorderStyle == RectBorderStyle.None)
                            pG.DrawRectangle(Pens.Transparent, pRect);
                        else
                            pG.DrawRectangle(Pens.Black, pRect);
                    }
                    else
                    {                       
                        pG.DrawRectangle(Pens.Transparent, pRect);
                    }

                    // A transparent brush over the grown rectangle changes no pixels; the size is
                    // restored straight after.
                    pRect.Width++;
                    pRect.Height++;
                    pG.FillRectangle(Brushes.Transparent, pRect);
                    pRect.Width--;
                    pRect.Height--;
                    Border3DSide eBorder = Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom;
                    // points[0] and points[1] are the rectangle's top-left and bottom-right
                    // shifted back by the screen scroll values, and points[2] carries those scroll
                    // values so they are transformed the same way.
                    Point[] points = new Point[4] {
                                         new Point(pRect.X - CommonConstants.HorizontalScreenScrollBarValue,pRect.Y - CommonConstants.VerticalScreenScrollBarValue),
                                         new Point(pRect.X + pRect.Width - CommonConstants.HorizontalScreenScrollBarValue,pRect.Y + pRect.Height - CommonConstants.VerticalScreenScrollBarValue),
                                         new Point(CommonConstants.HorizontalScreenScrollBarValue,CommonConstants.VerticalScreenScrollBarValue),
                                         new Point()
                        };

                    //Convert points from the page coordinate system to device space
                    pG.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Device,
                        System.Drawing.Drawing2D.CoordinateSpace.Page, points);

                    // Adds the transformed scroll offsets back; with an identity transform, X 100
                    // and horizontal scroll 30 gives 70 and then 100 again.
                    points[0] = new Point(points[0].X + points[2].X, points[0].Y + points[2].Y);
                    points[1] = new Point(points[1].X + points[2].X, points[1].Y + points[2].Y);

                    // Raised: two light lines on the top and left, then black, gray and a darker
                    // fill shade stepping inward on the bottom and right.
                    if (pBorderStyle == RectBorderStyle.Raised)
                    {
                        int iDecreaseValue = 24;
                        // Color.FromArgb rejects negative components, so the darkening of 24 is
                        // dropped when any channel is below 24; fill (200,150,100) gives
                        // (176,126,76), while (10,200,200) keeps the fill color.
                        if (_shapeFillColor.R < iDecreaseValue || _shapeFillColor.G < iDecreaseValue || _shapeFillColor.B < iDecreaseValue) iDecreaseValue = 0;

                        Pen pen_Light = new Pen(Color.FromArgb(240, 240, 240));
                        Pen pen_Dark = new Pen(Color.FromArgb(_shapeFillColor.R - iDecreaseValue, _shapeFillColor.G - iDecreaseValue, _shapeFillColor.B - iDecreaseValue));

                        pG.DrawLine(pen_Light, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                        pG.DrawLine(pen_Light, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);
                        pG.DrawLine(pen_Light, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                        pG.DrawLine(pen_Light, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);
                        pG.DrawLine(Pens.Black, pRect.Left, pRect.Bottom, pRect.Right, pRect.Bottom);
                        pG.DrawLine(Pens.Black, pRect.Right, pRect.Top, pRect.Right, pRect.Bottom);
                        pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                        pG.DrawLine(Pens.Gray, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);
                        pG.DrawLine(pen_Dark, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                        pG.DrawLine(pen_Dark, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);

                    }
                    else
                    {
                        Rectangle rectBorder = new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);
                        int iDecreaseValue = 24;

                        // Etched: with no darkening the innermost bottom and right lines are the
                        // fill color itself, and unlike Raised there is no black outer line.
                        if (pBorderStyle == RectBorderStyle.Etched)
                        {
                            iDecreaseValue = 0;
                            Pen pen_Light = new Pen(Color.FromArgb(240, 240, 240));
                            Pen pen_Dark = new Pen(Color.FromArgb(_shapeFillColor.R - iDecreaseValue, _shapeFillColor.G - iDecreaseValue, _shapeFillColor.B - iDecreaseValue));

                            pG.DrawLine(pen_Light, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                            pG.DrawLine(pen_Light, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);

                            pG.DrawLine(pen_Light, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                            pG.DrawLine(pen_Light, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);
                            pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                            pG.DrawLine(Pens.Gray, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                            pG.DrawLine(pen_Dark, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                            pG.DrawLine(pen_Dark, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                        }
                        else if (pBorderStyle == RectBorderStyle.Bump)
                        {
                            // Bump: gray outer top and left, a shade 13 darker just inside, gray
                            // second bottom and right, light innermost bottom and right.
                            iDecreaseValue = 13;
                            Pen pen_Light = new Pen(Color.FromArgb(240, 240, 240));
                            // Each channel is clamped at zero separately, so fill (5,100,200)
                            // gives (0,87,187).
                            Pen pen_Dark = new Pen(Color.FromArgb(_shapeFillColor.R - iDecreaseValue < 0 ? 0 : _shapeFillColor.R - iDecreaseValue, _shapeFillColor.G - iDecreaseValue < 0 ? 0 : _shapeFillColor.G - iDecreaseValue, _shapeFillColor.B - iDecreaseValue < 0 ? 0 : _shapeFillColor.B - iDecreaseValue));

                            pG.DrawLine(Pens.Gray, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                            pG.DrawLine(Pens.Gray, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);

                            pG.DrawLine(pen_Dark, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                            pG.DrawLine(pen_Dark, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);
                            pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                            pG.DrawLine(Pens.Gray, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                            pG.DrawLine(pen_Light, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                            pG.DrawLine(pen_Light, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                        }
                        else if (pBorderStyle == RectBorderStyle.Sunken)
                        {
                            // Sunken: darkened outer top and left with gray inside them, and light
                            // lines at insets 1 and 2 on the bottom and right, reversing the
                            // Raised lighting.
                            iDecreaseValue = 10;
                            Pen pen_Light = new Pen(Color.FromArgb(240, 240, 240));
                            // Each channel drops by 10 and is clamped at zero, so fill (100,8,50)
                            // gives (90,0,40).
                            Pen pen_Dark = new Pen(Color.FromArgb(_shapeFillColor.R - iDecreaseValue < 0 ? 0 : _shapeFillColor.R - iDecreaseValue, _shapeFillColor.G - iDecreaseValue < 0 ? 0 : _shapeFillColor.G - iDecreaseValue, _shapeFillColor.B - iDecreaseValue < 0 ? 0 : _shapeFillColor.B - iDecreaseValue));

                            pG.DrawLine(pen_Dark, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                            pG.DrawLine(pen_Dark, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);
                            pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                            pG.DrawLine(Pens.Gray, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);

                            pG.DrawLine(pen_Light, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                            pG.DrawLine(pen_Light, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                            pG.DrawLine(pen_Light, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                            pG.DrawLine(pen_Light, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                        }
                        else if (pBorderStyle == RectBorderStyle.Flat)
                        {
                            // Flat: darkened outer top and left plus inset-1 bottom and right,
                            // light inset-1 top and left plus inset-2 bottom and right.
                            iDecreaseValue = 24;
                            Pen pen_Light = new Pen(Color.FromArgb(240, 240, 240));
                            Pen pen_Dark = new Pen(Color.FromArgb(_shapeFillColor.R - iDecreaseValue < 0 ? 0 : _shapeFillColor.R - iDecreaseValue, _shapeFillColor.G - iDecreaseValue < 0 ? 0 : _shapeFillColor.G - iDecreaseValue, _shapeFillColor.B - iDecreaseValue < 0 ? 0 : _shapeFillColor.B - iDecreaseValue));

                            pG.DrawLine(pen_Dark, pRect.Left, pRect.Top, pRect.Right, pRect.Top);
                            pG.DrawLine(pen_Dark, pRect.Left, pRect.Top, pRect.Left, pRect.Bottom);
                            pG.DrawLine(pen_Light, pRect.Left + 1, pRect.Top + 1, pRect.Right - 1, pRect.Top + 1);
                            pG.DrawLine(pen_Light, pRect.Left + 1, pRect.Top + 1, pRect.Left + 1, pRect.Bottom - 1);

                            pG.DrawLine(pen_Dark, pRect.Left + 1, pRect.Bottom - 1, pRect.Right - 1, pRect.Bottom - 1);
                            pG.DrawLine(pen_Dark, pRect.Right - 1, pRect.Top + 1, pRect.Right - 1, pRect.Bottom - 1);

                            pG.DrawLine(pen_Light, pRect.Left + 2, pRect.Bottom - 2, pRect.Right - 2, pRect.Bottom - 2);
                            pG.DrawLine(pen_Light, pRect.Right - 2, pRect.Top + 2, pRect.Right - 2, pRect.Bottom - 2);
                        }

                    }
                }
                // Text is drawn when the current state's TextCheck is set or the caller asks for a
                // label, in every border style.
                if (TextCheck[CurrState] || pLabel)
                {
                    // The font size is multiplied by the page scale, keeping family, style and
                    // unit; 10 at PageScale 2 becomes 20.
                    Font mg_Font_New = new Font(pMappedFont.FontFamily, pMappedFont.Size * pG.PageScale, pMappedFont.Style,pMappedFont.Unit);

                    // 0 centers, 1 aligns near and 2 far; any other value leaves the alignment
                    // already in format.
                    if (m_Text_Alignmnet == 0)
                        format.Alignment = StringAlignment.Center;
                    else if (m_Text_Alignmnet == 1)
                        format.Alignment = StringAlignment.Near;
                    else if (m_Text_Alignmnet == 2)
                        format.Alignment = StringAlignment.Far;

                    
                    // QT products take the text color as an ARGB value from StateTextTrueColor for
                    // the current state; others use _shapeTextColor.
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        pG.DrawString(pStrText, mg_Font_New, new SolidBrush(Color.FromArgb((int)StateTextTrueColor[(int)CurrState])), pRect, format);
                    else
                        pG.DrawString(pStrText, mg_Font_New, new SolidBrush(_shapeTextColor), pRect, format);
                }
            }

        }


        /// <summary>
        /// Clears the bounds to the screen background, fills and optionally outlines an ellipse
        /// inside pRect, then centers the text if enabled; the text alignment setting is not
        /// applied here.
        /// </summary>
        private void DrawCircle(Graphics pG, Rectangle pRect, string pStrText, Boolean pLabel, Font pMappedFont)
        {
            Rectangle rectLabel = new Rectangle(pRect.X, pRect.Y, pRect.Width, pRect.Height / 2);
            StringFormat format = new StringFormat();
            //Assigns alignment to center
            format.Alignment = StringAlignment.Center;
            //Assigns line alignment to center
            format.LineAlignment = StringAlignment.Center;

            // Fonts under size 100 are rebuilt scaled by PageScale; this constructor uses points
            // as the unit, so the mapped font's unit is not carried over. Sizes of 100 or more are
            // used unchanged.
            if (pMappedFont != null)
            {
                if (pMappedFont.Size < 100)
                {
                    Font m_Font = new Font(pMappedFont.FontFamily,pMappedFont.Size*pG.PageScale,pMappedFont.Style);
                    pMappedFont = m_Font;
                }
            }
            
            // ScreenBackGroundColor picks the palette row; the fill spans two pixels past width
            // and height so everything around the ellipse, including the outline's edge pixels, is
            // reset to the background.
            pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ScreenBackGroundColor, 0],
                                                                       CommonConstants.ProductDataInfo.ColorArray[(int)ScreenBackGroundColor, 1],
                                                                       CommonConstants.ProductDataInfo.ColorArray[(int)ScreenBackGroundColor, 2])), pRect.X, pRect.Y, pRect.Width + 2, pRect.Height + 2);
             pG.FillEllipse(new SolidBrush(_shapeFillColor), pRect);
            
            // btBorder chooses a black outline; otherwise a transparent pen leaves only the fill.
            if (Convert.ToBoolean(ComProp.btBorder))
                pG.DrawEllipse(Pens.Black, pRect);
            else
                pG.DrawEllipse(Pens.Transparent, pRect);
           
            // Text is centered both ways inside pRect when the state's TextCheck or pLabel is set.
            if (TextCheck[CurrState] || pLabel)
            {
                pG.DrawString(pStrText, pMappedFont, new SolidBrush(_shapeTextColor), pRect, format);
            }    
        }

        /// <summary>
        /// Sets up a RoundRect from pRect and the object's colors, border and transparency, has it
        /// draw itself, and then draws the text with the configured horizontal alignment.
        /// </summary>
        private void DrawRoundedRectangle(Graphics pG, Rectangle pRect, string pStrText, Boolean pLabel, Font pMappedFont)
        {
            Rectangle rectLabel = new Rectangle(pRect.X, pRect.Y, pRect.Width, pRect.Height / 2);
            StringFormat format = new StringFormat();
            //Assigns alignment to center
            format.Alignment = StringAlignment.Center;
            //Assigns line alignment to center
            format.LineAlignment = StringAlignment.Center;

            // Same rule as in DrawCircle: sizes under 100 are scaled by PageScale and rebuilt in
            // points.
            if (pMappedFont != null)
            {
                if (pMappedFont.Size < 100)
                {
                    Font m_Font = new Font(pMappedFont.FontFamily, pMappedFont.Size * pG.PageScale, pMappedFont.Style);
                    pMappedFont = m_Font;
                }
            }

            // RoundRect takes left, top, right and bottom; QT products pull the right edge in by
            // one pixel.
            RoundRect m_RoundRect = new RoundRect(pRect.X,pRect.Y,pRect.Right,pRect.Bottom);
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                m_RoundRect = new RoundRect(pRect.X, pRect.Y, pRect.Right - 1, pRect.Bottom);
            // QT products hand the fill over as an ARGB value and skip the background clear;
            // others clear pRect plus two pixels to the palette background and set ShapeFillColor.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {                
                m_RoundRect.ShapeBgTrueCol = (uint)_shapeFillColor.ToArgb();
                if (Convert.ToBoolean(ComProp.btBorder))
                    m_RoundRect.ShapeLineColor = Color.Black;
                else
                    m_RoundRect.ShapeLineColor = Color.Transparent;
            }
            else
            {
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ScreenBackGroundColor, 0],
                                                                        CommonConstants.ProductDataInfo.ColorArray[(int)ScreenBackGroundColor, 1],
                                                                        CommonConstants.ProductDataInfo.ColorArray[(int)ScreenBackGroundColor, 2])), pRect.X, pRect.Y, pRect.Width + 2, pRect.Height + 2);

                m_RoundRect.ShapeFillColor = _shapeFillColor;
                if (Convert.ToBoolean(ComProp.btBorder))
                    m_RoundRect.ShapeLineColor = Color.Black;
                else
                    m_RoundRect.ShapeLineColor = Color.Transparent;
            }
            // The rounded rectangle is always filled solid; the object's brush type and hatch
            // settings are not used for this shape.
            m_RoundRect.ShapeBrushType = BrushType.Solid;


            // For QT products a LabelBorderStyle of None hides the outline even when btBorder is
            // set.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                if (LabelBorderStyle == RectBorderStyle.None)
                {
                    m_RoundRect.ShapeLineColor = Color.Transparent;    
                }
            }

            // Transparency is passed on to RoundRect as is.
            if (Transparency == true)
            {
                m_RoundRect.CheckTransparent = true;
            }
            else
                m_RoundRect.CheckTransparent = false;
            
            // Drawing happens only after every property above is set, so new settings must be
            // assigned before this call.
            m_RoundRect.Draw(pG);
            
            if (TextCheck[CurrState] || pLabel)
            {
                 // Same mapping as in DrawRect: 0 center, 1 near, 2 far, anything else stays
                 // centered.
                 if (m_Text_Alignmnet == 0)
                        format.Alignment = StringAlignment.Center;
                    else if (m_Text_Alignmnet == 1)
                        format.Alignment = StringAlignment.Near;
                 else if (m_Text_Alignmnet == 2)
                     format.Alignment = StringAlignment.Far;
                
                 pG.DrawString(pStrText, pMappedFont, new SolidBrush(_shapeTextColor), pRect, format);
            }

        }

        /// <summary>
        /// A transparent pen leaves no visible mark, so this shape shows nothing.
        /// </summary>
        private void DrawInvisible(Graphics pG, Rectangle pRect)
        {
            pG.DrawRectangle(Pens.Transparent, pRect);
        }

        /// <summary>
        /// Read-only; nothing in these drawing methods changes the count.
        /// </summary>
        public uint ObjectCount { get { return _wwObjectCount; } }

        public byte LabelPosition { get { return _wwLblPos; } set { _wwLblPos = value; } }

        /// <summary>
        /// DrawRect reads btNoOfStates through _wwComProp and btBorder through this property, so
        /// both come from the same object.
        /// </summary>
        public CommonProperties ComProp { get { return _wwComProp; } set { _wwComProp = value; } }

        public int[,] PictAddrStateButton { get { return _wwPictStateButtonAddr; } set { _wwPictStateButtonAddr = value; } }

        public int[] PictAddr { get { return _wwPictAddr; } set { _wwPictAddr = value; } }

        public ushort[] LowLimit { get { return _wwLowLimit; } set { _wwLowLimit = value; } }

        public ushort[] HighLimit { get { return _wwHighLimit; } set { _wwHighLimit = value; } }

        public byte[] ButtonStyle { get { return _wwBtnStyle; } set { _wwBtnStyle = value; } }

        /// <summary>
        /// Every drawing method except DrawInvisible indexes this array with CurrState, so it needs
        /// an entry for each state; the getter returns the stored array itself, so a caller's
        /// changes show in later draws.
        /// </summary>
        public bool[] TextCheck { get { return _wwTextCheck; } set { _wwTextCheck = value; } }

        public byte[] TextColor { get { return _wwTextCol; } set { _wwTextCol = value; } }

        /// <summary>
        /// DrawRect turns a true value into border style None and DrawRoundedRectangle passes it to
        /// RoundRect; DrawCircle does not read it.
        /// </summary>
        public bool Transparency { get { return _wwTransparency; } set { _wwTransparency = value; } }

        public byte[] TextBGColor { get { return _wwTextBGColor; } set { _wwTextBGColor = value; } }

        /// <summary>
        /// DrawRect reads this with CurrState to choose between gradient and plain fill; the array
        /// is stored and returned as the same reference.
        /// </summary>
        public bool[] GradientCheck { get { return _wwGradientCheck; } set { _wwGradientCheck = value; } }

        public string[] OnActionClickCheck { get { return _wwOnClickActionCheck; } set { _wwOnClickActionCheck = value; } }

        public bool[] MouseHoverCheck { get { return _wwMouseHoverCheck; } set { _wwMouseHoverCheck = value; } }

        public byte[] GradientColor { get { return _wwGraditentColor; } set { _wwGraditentColor = value; } }

        public byte[] OnClickActionColor { get { return _wwOnClickActionColor; } set { _wwOnClickActionColor = value; } }
    }

}
