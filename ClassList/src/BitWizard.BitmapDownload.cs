/*
 * Renders a BitWizard shape on a Graphics surface as a rectangle, ellipse or rounded rectangle
 * with an optional label, and converts its bitmap to and from a run-length download record.
 * Drawing starts at DrawBWShape, which picks the body area and calls the painter for the style,
 * then DrawLabel when a label is on; on QT products the rounded style is painted from the shape's
 * stored corners by DrawRoundRectForQT and DrawRoundRectQT1. GetDownloadable reads an 8- or 32-bit
 * bitmap row by row, and getRowBytes maps each pixel through getColor and returnIndex to a palette
 * index and packs runs into the output stream. ReadPictureBytes and ReadOffPictureBytes parse the
 * same run format back into a bitmap file or a byte array. Some painters overwrite shared colour
 * fields such as _shapeFillColor and _shapeTextColor, so the order of drawing calls affects later
 * colours.
 */
namespace ClassList
{
    using System;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.Drawing;

    public partial class BitWizard : Rectangular
    {
        #region Get Downloadable Files for each draw style
        /// <summary>
        /// Paints the rounded-rectangle style inside pRect and places pStrText in it. Fill and
        /// border colours are chosen per product first; the shape is then painted either by the
        /// RoundRect helper over a cleared background or, on QT products, by DrawRoundRectForQT.
        /// </summary>
        private void DrawRoundedRectangle(System.Drawing.Graphics pG, System.Drawing.Rectangle pRect, String pStrText, System.Drawing.Font pMappedFont)
        {
            Rectangle tmpRect = new Rectangle(pRect.X, pRect.Y, pRect.Width, pRect.Height / 2);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            RoundRect roundRect = new RoundRect(pRect.X, pRect.Y, pRect.Right, pRect.Bottom);

              // QT products give the RoundRect true ARGB fill and gradient colours; other products
              // set ShapeFillColor directly.
              if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                  roundRect.ShapeBgTrueCol = (uint)_shapeFillColor.ToArgb();
                   roundRect.ShapeGradientFillTrueColor = System.Drawing.Color.FromArgb((int)GradientTrueCol);
                    if (Transparency)
                    {
                        // Only the alpha of _shapeFillColor is replaced by _Transparency_Key; red,
                        // green and blue stay, and the field keeps this alpha after the call, so
                        // later drawing sees it too.
                        _shapeFillColor = Color.FromArgb(_Transparency_Key, _shapeFillColor.R,
    _shapeFillColor.G, _shapeFillColor.B);
                        roundRect.ShapeBgTrueCol = (uint)_shapeFillColor.ToArgb();
                    }
                    // Sets the shared screen background colour to white on QT products.
                    _bwScreenBGColor = Color.White;
                }
                else
                {
                    roundRect.ShapeFillColor = _shapeFillColor;
                }
            

            roundRect.ShapeBrushType = BrushType.Solid;
           

            // A set border flag gives a black outline; otherwise the outline is black only on
            // 4030MT-compatible products whose default border is raised, and for bit buttons and
            // bit lamps there only when CommonConstants.BitButtonBorder is exactly "Yes". Every
            // other case gets a transparent outline.
            if (Convert.ToBoolean(ObjProp._opObjBorder))
            {
                roundRect.ShapeLineColor = Color.Black;
            }
            else
            {
                    if (CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID))
                    {
                        if (CommonConstants.IsProductdefaultBorderRaised(CommonConstants.ProductDataInfo.iProductID))
                        {
                            if ((_shapeID == DrawingObjects.BITBUTTON) || (_shapeID == DrawingObjects.BITLAMP)) 
                            {
                                if (CommonConstants.BitButtonBorder == "Yes")
                                {
                                    roundRect.ShapeLineColor = Color.Black;
                                }
                                else
                                {
                                    roundRect.ShapeLineColor = Color.Transparent;
                                }
                            }
                            else
                            {
                                
                                roundRect.ShapeLineColor = Color.Black;
                            }
                        }
                        else
                        {
                            roundRect.ShapeLineColor = Color.Transparent;
                        }
                    }
                    else
                    {
                        roundRect.ShapeLineColor = Color.Transparent;
                    }
            }


            
                // Non-QT products first clear pRect plus two extra pixels in width and height with
                // the screen background colour, covering what was there before where the rounded
                // corners leave the rectangle unpainted.
                if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                pG.FillRectangle(new System.Drawing.SolidBrush(_bwScreenBGColor), pRect.X, pRect.Y, pRect.Width + 2, pRect.Height + 2);

                // The QT path does not use pRect; it draws from the shape's own stored corners
                // _shapeTL and _shapeBR.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    DrawRoundRectForQT(pG);
                else
                    roundRect.Draw(pG);

                tmpRect.Height = pRect.Height / 2 + pMappedFont.Height / 2;
                tmpRect.Y = pRect.Y + (pRect.Height - tmpRect.Height);

                // The font is rebuilt at its size times PageScale, so a 10-point font at PageScale
                // 2 becomes 20 points; only the local parameter is replaced, not the caller's
                // font.
                System.Drawing.Font tmpFnt = new System.Drawing.Font(pMappedFont.Name, (pMappedFont.Size * pG.PageScale), pMappedFont.Style);
                pMappedFont = tmpFnt;

                // Values 0, 1 and 2 map to centre, Near and Far, which are left and right in a
                // left-to-right layout; any other value keeps the Center set above.
                if (m_Text_Alignmnet == 0)
                    strFormat.Alignment = StringAlignment.Center;
                else if (m_Text_Alignmnet == 1)
                    strFormat.Alignment = StringAlignment.Near;
                else if (m_Text_Alignmnet == 2)
                    strFormat.Alignment = StringAlignment.Far;  

                // Text is skipped when fill and text colours are equal; otherwise it is laid out
                // over the whole pRect, centred vertically.
                if (ShapeFillColor != ShapeTextColor)
                    pG.DrawString(pStrText, pMappedFont, new SolidBrush(_shapeTextColor), pRect, strFormat);           
        }

        /// <summary>
        /// Draws the rounded rectangle for QT products from _shapeTL and _shapeBR, updates the
        /// cached size fields and writes the corners back to _shapeEV3Shape. _shapeLineColor may
        /// change while the pen is chosen and is restored before return.
        /// </summary>
        public void DrawRoundRectForQT(System.Drawing.Graphics pGraphics)
        {
           System.Drawing.Pen linePen;
           System.Drawing.Brush brush;
           

            int angle = 90;
            Color prevShapeLineColor = _shapeLineColor;

            int shapeTlx = _shapeTL.X;
            int shapeTly = _shapeTL.Y;
            int shapeBrX = _shapeBR.X;
            int shapeBry = _shapeBR.Y;
            int temp;
            // Corners are swapped so the top-left values are the minima; a shape dragged
            // right-to-left or bottom-to-top still gets a positive width and height.
            if (shapeTlx > shapeBrX)
            {
                temp = shapeTlx;
                shapeTlx = shapeBrX;
                shapeBrX = temp;
            }
            if (shapeTly > shapeBry)
            {
                temp = shapeTly;
                shapeTly = shapeBry;
                shapeBry = temp;
            }

            // _shapeSize takes the raw size, which may be zero, before the width and height fields
            // are raised to at least 2 for drawing.
            _shapeHeight = shapeBry - shapeTly;
            _shapeWidth = shapeBrX - shapeTlx;
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            if (_shapeHeight <= 0)
                _shapeHeight = 2;
            if (_shapeWidth <= 0)
                _shapeWidth = 2;

            int deltaX = (shapeBrX - shapeTlx) / 2;

            int deltaY = (shapeBry - shapeTly) / 2;

            if (deltaX <= 0)
                deltaX = 2;
            if (deltaY <= 0)
                deltaY = 2;

            brush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            brush = new System.Drawing.SolidBrush(_shapeFillColor); //RGB

            
            // With the border flag off, the pen uses the fill colour so the outline merges with
            // the body, and _shapeLineColor follows it until restored at the end.
            if (_shapeEV3Shape._Border == 1)
            {
                linePen = new System.Drawing.Pen(_shapeLineColor, _shapeLineWidth);
            }
            else
            {
                _shapeLineColor = _shapeFillColor;
                linePen = new System.Drawing.Pen(_shapeFillColor, _shapeLineWidth);
            }

            // A QT product with border style None draws with a transparent pen, overriding the
            // choice above.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                if (OnTextBorderStyle == RectBorderStyle.None)
                {
                    _shapeLineColor = Color.Transparent;
                    linePen = new System.Drawing.Pen(_shapeLineColor, _shapeLineWidth);
                }
            }

            int clipBoundsX = 0;
            int clipBoundsY = 0;
            if (pGraphics.ClipBounds.Y >= 0 || pGraphics.ClipBounds.X >= 0)
            {
                clipBoundsX = System.Convert.ToInt32((-1 * pGraphics.ClipBounds.X) * pGraphics.PageScale);
                clipBoundsY = System.Convert.ToInt32((-1 * pGraphics.ClipBounds.Y) * pGraphics.PageScale);
            }


            System.Drawing.Rectangle shapeRectangle = new System.Drawing.Rectangle(shapeTlx, shapeTly, _shapeWidth, _shapeHeight);
            
            float pageScale = pGraphics.PageScale;

            float defaultHandleOffset = System.Convert.ToInt32((2 * pageScale) * _shapeWidth / 4);
            float defaultWidthOffset = System.Convert.ToInt32((2 * pageScale) * _shapeHeight / 4);

            // The corner radius is a quarter of the shorter side in integer division: a 100 by 40
            // shape gets 40 / 4 = 10, a 100 by 6 shape gets 1.
            float drandius = (_shapeWidth > _shapeHeight) ? _shapeHeight / 4 : _shapeWidth / 4;

            System.Drawing.SolidBrush sbr;
            sbr = new SolidBrush(_shapeFillColor);

            System.Drawing.Drawing2D.LinearGradientBrush gbr;
            // The gradient runs from the fill colour to _shapeGradientFillTrueColor at 270 degrees
            // (90 plus 180), the reverse of a 90-degree top-to-bottom gradient.
            gbr = new System.Drawing.Drawing2D.LinearGradientBrush(shapeRectangle, _shapeFillColor, _shapeGradientFillTrueColor, System.Convert.ToSingle(angle + 180), true);
            // Width and height are reduced by one so the right and bottom edges of the outline
            // fall inside the shape rectangle, not one pixel past it.
            DrawRoundRectQT1(pGraphics, linePen, shapeTlx, shapeTly, _shapeWidth - 1, _shapeHeight - 1, drandius, gbr, sbr);

            // Convert.ToInt16 throws OverflowException for a coordinate outside -32768 to 32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            // Restores the line colour overwritten above so later drawing sees the shape's own
            // border colour.
            _shapeLineColor = prevShapeLineColor;
            linePen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Builds a closed path clockwise from the top edge: each side is a straight line and each
        /// corner a 90-degree arc inside a square of side 2 * radius, with GraphicsPath joining
        /// consecutive segments.
        /// </summary>
        private void DrawRoundRectQT1(Graphics g, Pen p, float x, float y, float width, float height, float radius, System.Drawing.Drawing2D.LinearGradientBrush lgb, SolidBrush sbr)
        {
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(_shapeFillColor); //RGB
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            // Gradient 0 fills with the solid brush, any other value with the linear gradient; the
            // outline is drawn after the fill so it stays on top.
            if (Gradient == 0)
                g.FillPath(sbr, gp);
            else
                g.FillPath(lgb, gp);

            g.DrawPath(p, gp);
            gp.Dispose();
        }

        /// <summary>
        /// Outlines pRect with a fully transparent pen, so nothing appears on the surface.
        /// </summary>
        private void DrawInvisible(System.Drawing.Graphics pG, System.Drawing.Rectangle pRect)
        {
            pG.DrawRectangle(System.Drawing.Pens.Transparent, pRect);
        }


        /// <summary>
        /// Chooses where the shape body goes and calls the painter for ButtonStyle. With a label,
        /// the body loses the measured text height plus 5 pixels, which DrawLabel uses; ButtonStyle
        /// values other than the three styles draw no body.
        /// </summary>
        private void DrawBWShape(System.Drawing.Graphics pG, System.Drawing.Rectangle pRect, String pStrText, System.Drawing.Font pMappedFont, RectBorderStyle pBorderStyle)
        {
            if (Convert.ToBoolean(ObjProp._opObjLabel))
            {
                System.Drawing.Rectangle tmpRect;
                System.Drawing.SizeF strSize = pG.MeasureString(pStrText, this.LabelTextMappedFont);
                System.Drawing.Size LblSz = new System.Drawing.Size(Convert.ToInt32(strSize.Width), Convert.ToInt32(strSize.Height));

                // A nonzero LblPosition keeps the body at the top with the label below; zero moves
                // the body below the label. A pRect 100 high with a 20-pixel label gives a
                // 75-pixel body at top 0 or at top 25.
                if (Convert.ToBoolean(LblPosition))
                    tmpRect = new System.Drawing.Rectangle(pRect.Left, pRect.Top, pRect.Width, pRect.Height - LblSz.Height - 5);
                else
                    tmpRect = new System.Drawing.Rectangle(pRect.Left, (pRect.Top + LblSz.Height + 5), pRect.Width, pRect.Height - LblSz.Height - 5);

                
                // If the label leaves 1 pixel or less, the body is drawn over the whole pRect
                // instead.
                if (tmpRect.Height <= 1)
                    tmpRect = pRect;
               


                switch ((WizardDrawStyle)ButtonStyle)
                {
                    case (WizardDrawStyle.RECTANGLE):
                        DrawRect(pG, tmpRect, pStrText, pMappedFont, pBorderStyle);
                        break;
                    case (WizardDrawStyle.ELLIPSE):
                        DrawCircle(pG, tmpRect, pStrText, pMappedFont);
                        break;
                    case (WizardDrawStyle.ROUNDEDRECTANGLE):
                        DrawRoundedRectangle(pG, tmpRect, pStrText, pMappedFont);
                        break;
                }

                // The label gets the full pRect and places itself at its top or bottom.
                DrawLabel(pG, pRect);
            }
            else
            {
                switch ((WizardDrawStyle)ButtonStyle)
                {
                    case (WizardDrawStyle.RECTANGLE):
                        DrawRect(pG, pRect, pStrText, pMappedFont, pBorderStyle);
                        break;
                    case (WizardDrawStyle.ELLIPSE):
                        DrawCircle(pG, pRect, pStrText, pMappedFont);
                        break;
                    case (WizardDrawStyle.ROUNDEDRECTANGLE):
                        DrawRoundedRectangle(pG, pRect, pStrText, pMappedFont);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the label text in a band at the top or bottom of pRect, then records the label
        /// font's face name and text metrics. It first overwrites _shapeTextColor, _shapeFillColor
        /// and _shapePatternColor with the label colours, and these remain set after the call.
        /// </summary>
        private void DrawLabel(System.Drawing.Graphics pG, System.Drawing.Rectangle pRect)
        {
            // Each colour comes from a palette row whose columns 0, 1 and 2 hold red, green and
            // blue.
            _shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoTxtColIndex,0], CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoTxtColIndex,1], CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoTxtColIndex,2]);
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoLblTxtBgColIndex,0], CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoLblTxtBgColIndex,1], CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoLblTxtBgColIndex, 2]);
            
            _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoLblTxtPatternColIndex,0], CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoLblTxtPatternColIndex,1], CommonConstants.ProductDataInfo.ColorArray[LblTextInfo._txtinfoLblTxtPatternColIndex, 2]);
            GetPatternBrush(LblTextInfo._txtinfoLblTxtPatternIndex);

            // The label text comes from the LblTextChar entry selected by IndexSimLang.
            String lblStrText = CommonConstants.UShortArrayToString(this.LblTextChar[IndexSimLang]);
            System.Drawing.Rectangle tmpLblRect;
            if (Convert.ToBoolean(LblPosition))
            {
                System.Drawing.SizeF strszLabel = pG.MeasureString(lblStrText, LabelTextMappedFont);
                System.Drawing.Size Szlabel = new System.Drawing.Size(Convert.ToInt32(strszLabel.Width), Convert.ToInt32(strszLabel.Height));
                // A bottom label takes the last text height plus 5 pixels of pRect and is drawn
                // without a border.
                tmpLblRect = new System.Drawing.Rectangle(pRect.Left, pRect.Bottom - Szlabel.Height - 5, pRect.Width, Szlabel.Height + 5);

                DrawRect(pG, tmpLblRect, lblStrText, LabelTextMappedFont, RectBorderStyle.None);
            }
            else
            {
                System.Drawing.SizeF strszLabel = pG.MeasureString(lblStrText, LabelTextMappedFont);
                System.Drawing.Size Szlabel = new System.Drawing.Size(Convert.ToInt32(strszLabel.Width), Convert.ToInt32(strszLabel.Height));

                // A top label's band height is scaled by PageScale, and the band is drawn only
                // when shorter than pRect, so a label taller than the shape is not drawn.
                tmpLblRect = new System.Drawing.Rectangle(pRect.Left, pRect.Top, pRect.Width, Convert.ToInt32(Szlabel.Height * pG.PageScale + 5));
                
                if(tmpLblRect.Height < pRect.Height)
                    DrawRect(pG, tmpLblRect, lblStrText, LabelTextMappedFont, RectBorderStyle.None);
            }


            // Fills _bwLabelTextLogFont and _bitwizardLblFontInfo from the label font, then copies
            // the face name into a short array sized by the recorded face-name length.
            CommonConstants.ConvertFontToLogFont(LabelTextMappedFont, _bwLabelTextLogFont, ref _bitwizardLblFontInfo);
          
            //record font information
          
            _bitwizardLblCharOfFaceName = new short[_bitwizardLblFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray(_bwLabelTextLogFont.lfFaceName, _bitwizardLblCharOfFaceName);

            // GetHdc locks the Graphics for GDI use; it must be paired with ReleaseHdc before any
            // further drawing on pG.
            IntPtr pHdc = pG.GetHdc();
            GetTextMetrics(pHdc, _bwLabelTextTextMetric);

            // ConvertFontToLogFont has set the point size; its height is the negative character
            // height, so the cell-height formula (height - internal leading) * 72 / dpi does not apply.
            pG.ReleaseHdc();
        }


        /// <summary>
        /// Writes one bitmap as a download record. The record has an 8-byte header: 4 zero bytes,
        /// then a 4-byte little-endian data length that is filled in afterwards. Then come 4-byte
        /// runs of 2-byte colour index and 2-byte count. The "_T.pzp" file beside the shape's
        /// bitmap file is read, or the "_T.bmp" file when the "_T.pzp" file is missing.
        /// </summary>
        public void GetDownloadable (FileStream WtPct, int kk)
        {
            long uSizeOfBitmap;
            uint cc = 8; //bits per pixel
            byte[] buff = new byte[256];
            byte[] RdBuff = new byte[256];
            byte[] PbmpBuff = new byte[4];
            int oldIndex = -1; 
            int intCount = 0;
            int totalColor = 0;
            int iTemp = 0;
            // Start of this record in the output; the length field is patched later at this
            // position plus 4.
            long iCurrPos = WtPct.Position;
            long TextWizardSize = 0;
            int WidthOfImage, HeightOfImage;
            string bmpSuffix = "_T.pzp";
            string tempfilename = "";
            string strExtension, actualfilename;
            Bitmap onoffbmp;
            tagRGBQUAD[] colr = new tagRGBQUAD[256];
            tagRGBQUAD quad = new tagRGBQUAD();
            tagBITMAPFILEHEADER fileheader = new tagBITMAPFILEHEADER();

            // A bit lamp reads its On or Off bitmap according to the Simulation text; every other
            // shape uses _bwFileName. The extension is replaced by "_T.pzp".
            if (_shapeID == DrawingObjects.BITLAMP)
            {
                if (this.Simulation == "On")
                {
                    tempfilename = _bwFileName.Substring(0, _bwFileName.LastIndexOf(".")) + bmpSuffix;
                }
                else if (this.Simulation == "Off")
                {
                    tempfilename = _bwOffFileName.Substring(0, _bwOffFileName.LastIndexOf(".")) + bmpSuffix;
                }
            }
            else
            {
                tempfilename = _bwFileName.Substring(0, _bwFileName.LastIndexOf(".")) + bmpSuffix;
            }

            strExtension = tempfilename.Substring(tempfilename.LastIndexOf('.'));
            // actualfilename is everything before the last underscore, the one in "_T": "pic.bmp"
            // gives "pic_T.pzp" and then "pic".
            actualfilename = tempfilename.Substring(0, tempfilename.LastIndexOf('_'));
            CommonConstants.BitMapAddressData.Add(WtPct.Position);

            // The same file choice is repeated below when the raw stream is opened.
            if (File.Exists(actualfilename + bmpSuffix))
                onoffbmp = new Bitmap(actualfilename + bmpSuffix);
            else
                onoffbmp = new Bitmap(actualfilename + "_T.bmp");
            uint bitmapBytes = (uint)((onoffbmp.Width / 8 + (onoffbmp.Width % 8 > 0 ? 1 : 0)) * onoffbmp.Height + 4);

            //Calculate λ
            uint λ = (uint)(onoffbmp.Width * cc);
            uint λλ = (uint)(onoffbmp.Width / 8 + (onoffbmp.Width % 8 > 0 ? 1 : 0));

            //Open the Bitmap File
            FileStream RdPct = new FileStream(File.Exists(actualfilename + bmpSuffix) ? actualfilename + bmpSuffix : actualfilename + "_T.bmp", FileMode.Open, FileAccess.Read);
            //Marshal the Bitmap header
            byte[] byReadBuffer = new byte[Marshal.SizeOf(fileheader)];
            // The file header and the info header are read in order from the start of the file;
            // BITMAPINFOHEADER is a field, and getRowBytes reads its bit count too.
            RdPct.Read(byReadBuffer, 0, byReadBuffer.Length);
            fileheader = (tagBITMAPFILEHEADER)(CommonConstants.RawDeserialize(byReadBuffer, fileheader.GetType()));
            byReadBuffer = new byte[Marshal.SizeOf(BITMAPINFOHEADER)];
            RdPct.Read(byReadBuffer, 0, byReadBuffer.Length);
            BITMAPINFOHEADER = (tagBITMAPINFOHEADER)(CommonConstants.RawDeserialize(byReadBuffer, BITMAPINFOHEADER.GetType()));

            // Only 8- and 32-bit pixels are handled; for any other depth a message box is shown,
            // nothing is written to WtPct, and the position added above stays in
            // BitMapAddressData.
            if ((BITMAPINFOHEADER.biBitCount != 8) && BITMAPINFOHEADER.biBitCount != 32)
            {
                System.Windows.Forms.MessageBox.Show("Cannot open Bitmap");
                RdPct.Close();
                return;
            }
            // λ now holds one row's length in bits at the file's own depth, for example 10 pixels
            // at 32 bits give 320.
            λ = (uint)(onoffbmp.Width * BITMAPINFOHEADER.biBitCount);

            // Reads 256 four-byte palette entries after the headers; for a 32-bit file these bytes
            // are read as well, but the 32-bit pixel path in getRowBytes does not use colr.
            for (int i = 0; i < colr.Length; i++)
            {
                RdPct.Read(PbmpBuff, 0, 4);
                quad = (tagRGBQUAD)(CommonConstants.RawDeserialize(PbmpBuff, quad.GetType()));
                colr[i].rgbBlue = quad.rgbBlue;
                colr[i].rgbRed = quad.rgbRed;
                colr[i].rgbGreen = quad.rgbGreen;
                colr[i].rgbReserved = quad.rgbReserved;
            }

            // This is the DIB row stride: width * bits per pixel rounded up to a multiple of 32
            // bits, in bytes. At 8 bits a width of 10 gives 80 bits, which is 3 dwords, so 12 bytes.
            λ = (uint)(((λ / 32) + ((λ % 32 > 0) ? 1 : 0)) * 4);
            // The buffer holds one row plus 4 bytes, which keeps in range the reads getRowBytes
            // makes at pixel index WidthOfImage, one past the last pixel; at 32 bits that read
            // ends at byte 4 * WidthOfImage + 2.
            if (λ + 4 > RdBuff.Length)
                RdBuff = new byte[λ + 4];
            WidthOfImage = onoffbmp.Width;
            HeightOfImage = onoffbmp.Height;
            // uint times int is evaluated as long, so this is minus one row stride, the step used
            // to walk backwards through the file.
            uSizeOfBitmap = (λ * -1);

            RdPct.Seek(0, SeekOrigin.Begin);

            // The 8-byte header is all zero at first: iTemp is 0, so the length bytes are a
            // placeholder patched after the rows are written.
            buff[0] = LOBYTE((UInt16)(0));
            buff[1] = HIBYTE((UInt16)(0));
            buff[2] = LOBYTE((UInt16)(0));
            buff[3] = HIBYTE((UInt16)(0));
            buff[4] = LOBYTE(LOWORD(iTemp));
            buff[5] = HIBYTE(LOWORD(iTemp));
            buff[6] = LOBYTE(HIWORD(iTemp));
            buff[7] = HIBYTE(HIWORD(iTemp));
            WtPct.Write(buff, 0, 8);

            // Rows are read from the end of the file backwards; in the usual bottom-up BMP layout
            // the last stored row is the image's top row, so rows are emitted top row first.
            RdPct.Seek(0, SeekOrigin.End);

            for (int k = 0; k <= BITMAPINFOHEADER.biHeight; k++)
            {
                if (cc == 8)
                {
                    // The pass past the image's last row would start before the file when a row
                    // is longer than what precedes the pixel data; that last row is read again.
                    if (RdPct.Position + uSizeOfBitmap < 0)
                        RdPct.Seek(λ, SeekOrigin.Current);
                    // Each pass steps back one row, reads it, which moves forward one row, then
                    // steps back again, ending at the start of the row just read. With a 12-byte
                    // stride and a 1114-byte file the first pass reads bytes 1102 to 1113, the
                    // second 1090 to 1101; the loop makes biHeight + 1 passes.
                    RdPct.Seek(uSizeOfBitmap, SeekOrigin.Current);
                    if (RdPct.CanRead)
                        RdPct.Read(RdBuff, 0, (int)λ);

                    RdPct.Seek(uSizeOfBitmap, SeekOrigin.Current);

                    // intCount is passed as getRowBytes' write offset into buff and comes back as
                    // the number of bytes left to flush, so setting it to 0 starts each row at the
                    // front of buff.
                    intCount = 0;
                    getRowBytes(WidthOfImage, ref intCount, iTemp, ref oldIndex, totalColor, RdBuff, colr, buff, WtPct);

                    WtPct.Write(buff, 0, intCount);//Flush the downloaded wizard into the disk
                    oldIndex = -1; //Reset color for Next Row
                    totalColor = 1; //Reset Byte offset for next row of Pixels
                }
             } //End of Height

           
             // The length excludes the 8-byte header: a record starting at 100 and ending at 1208
             // stores 1100.
             TextWizardSize = (WtPct.Position - 8) - iCurrPos;
            //Set File Position
            WtPct.Seek(iCurrPos + 4, SeekOrigin.Begin);
              
            //Write the length of the file
            buff[0] = LOBYTE(LOWORD((int)(TextWizardSize)));
            buff[1] = HIBYTE(LOWORD((int)(TextWizardSize)));
            buff[2] = LOBYTE(HIWORD((int)(TextWizardSize)));
            buff[3] = HIBYTE(HIWORD((int)(TextWizardSize)));
           
            WtPct.Write(buff, 0, 4);

            // Returns to the end so the next record is appended after this one.
            WtPct.Seek(0, SeekOrigin.End);
           
            //Close our Bitmap File
            RdPct.Close();
            // Adds this record's data length, header excluded, to the shared running total of
            // picture bytes.
            Shape._shapeObjectPictureBytes += Convert.ToInt32(TextWizardSize);
        } //End of GetDownloadable() Method

        //Get 32bit Downloadble files
        public void Get32BitDownloadable(FileStream WtPct, int kk)
        {
            // kk 0 writes the record of _bwAdPict and kk 1 that of _bwAdPictOff; any other value
            // writes nothing.
            if (kk == 0)
            {
                _bwAdPict.GetDownloadable(WtPct, kk);
            }
            else if (kk == 1)
            {
                _bwAdPictOff.GetDownloadable(WtPct, kk);
            }
        }

        /// <summary>
        /// Encodes one row from RdBuff into buff as 4-byte runs, a 2-byte palette index then a
        /// 2-byte pixel count, low byte first. totalColor is the write offset shared with the
        /// caller through ref, and oldIndex is the index of the open run. Pixels 0 through
        /// WidthOfImage are read, WidthOfImage + 1 in all.
        /// </summary>
        private void getRowBytes(int WidthOfImage, ref int totalColor, int SizeOfBitmap, ref int oldIndex, int intCount, byte[] RdBuff, tagRGBQUAD[] colr, byte[] buff, FileStream WtPct)
        {
            int px, py, pz,index;

            int j = 0;
            
                for (int i = 0; i <= WidthOfImage; i++)
                {
                    // A 32-bit pixel is stored as blue, green, red, then a fourth byte that is not
                    // read.
                    if (BITMAPINFOHEADER.biBitCount == 32)
                    {
                        px = RdBuff[i * 4 + 2];
                        py = RdBuff[i * 4 + 1];
                        pz = RdBuff[i * 4];
                    }
                    else
                    {
                        // An 8-bit pixel is an index into the 256-entry palette read from the
                        // file.
                        index = RdBuff[i];
                        if (index < 0)
                            index += CommonConstants.ProductDataInfo.ColorArray.GetLength(0);
                        px = colr[index].rgbRed;
                        py = colr[index].rgbGreen;
                        pz = colr[index].rgbBlue;
                    }

                    getColor(px, py, pz, ref j);
                    if (j == -1)
                        j = 1; //Should not be there.. but for safety.. ;-(
                    // A new index opens a run with count 1; a repeated index raises the count in
                    // the last two bytes. Indices 3, 3, 3, 5 without reversal give 03 00 03 00 05
                    // 00 01 00.
                    if (j != oldIndex)
                    {
                        intCount = 1;
                        // On colour-reversed products only the two index bytes pass through
                        // CommonConstants.ReverseByte; count bytes are never reversed, and
                        // ReadPictureBytes applies the same step on read.
                        if (CommonConstants.ProductDataInfo.IsColorReverse)
                        {
                            buff[totalColor++] = CommonConstants.ReverseByte(LOBYTE((UInt16)(j)));
                            buff[totalColor++] = CommonConstants.ReverseByte(HIBYTE((UInt16)(j)));
                        }
                        else
                        {
                            buff[totalColor++] = LOBYTE((UInt16)(j));
                            buff[totalColor++] = HIBYTE((UInt16)(j));
                        }

                        buff[totalColor++] = LOBYTE((UInt16)(intCount));
                        buff[totalColor++] = HIBYTE((UInt16)(intCount));
                        SizeOfBitmap += 4;
                        oldIndex = j;
                    }
                    else
                    {
                        intCount++;
                        buff[totalColor - 2] = LOBYTE((UInt16)(intCount));
                        buff[totalColor - 1] = HIBYTE((UInt16)(intCount));
                    }
                    // At 250 bytes the buffer is written out and restarted, so at most 253 of its
                    // 256 bytes are ever used. Resetting oldIndex makes the next pixel open a new
                    // run, so no run spans a flush.
                    if (totalColor >= 250)
                    {
                        WtPct.Write(buff, 0, totalColor);
                        totalColor = 0;
                        oldIndex = -1;
                    }
                }
        }

        /// <summary>
        /// Maps an RGB colour to a palette index in flag. Channels are capped at 240; a colour with
        /// every channel a multiple of 16 is looked up exactly, otherwise each channel is rounded
        /// to the nearest multiple of 16 and looked up again, and if that fails a widening search
        /// runs.
        /// </summary>
        private void getColor(int red, int green, int blue, ref int flag)
        {
            int i = 0;
            int px = 0, py = 0, pz = 0;
            if (red > 240)
                red = 240;
            if (green > 240)
                green = 240;
            if (blue > 240)
                blue = 240;

            flag = 0;

            // Any nonzero low four bits put the colour off the 16-step grid and skip the exact
            // lookup.
            if ((red & 0x0f) != 0) flag = 1;
            if ((green & 0x0f) != 0) flag = 1;
            if ((blue & 0x0f) != 0) flag = 1;

            int colr = Color.FromArgb(red, green, blue).ToArgb();
            if (flag == 0) flag = returnIndex(colr); else flag = -1;

            if (flag == -1)
            {
                // Rounds to the nearest multiple of 16, halves up: 200 becomes 208, 199 becomes
                // 192 and 236 becomes 240.
                px = (red / 16) * 16; if ((red - px) >= 8) px = px + 16;
                py = (green / 16) * 16; if ((green - py) >= 8) py = py + 16;
                pz = (blue / 16) * 16; if ((blue - pz) >= 8) pz = pz + 16;
                colr = Color.FromArgb(px, py, pz).ToArgb();
                flag = returnIndex(colr);

                if (flag == -1)
                {
                    // Searches at distance steps zz from 1 to 14: entry i matches when every
                    // channel differs from the rounded colour by exactly 16 * zz in either
                    // direction, an equal channel counting as a match. At zz 1, rounded (208, 96,
                    // 0) matches entry (224, 96, 16).
                    int ii = 0;
                    int zz = 1;
                    while (ii == 0)
                    {
                        // With no match through step 14, index 1 is used.
                        if (zz == 15)
                        {
                            flag = 1;
                            break;
                        }
                        int length = CommonConstants.ProductDataInfo.ColorArray.GetLength(0);
                        for (i = 0; i < length; i++)
                        {
                            int qx = CommonConstants.ProductDataInfo.ColorArray[i, 0];
                            qx = px - qx;
                            if (qx == 0) qx = 16 * zz;
                            if ((qx == -16 * zz) || (qx == 16 * zz))
                            {
                                int qy = CommonConstants.ProductDataInfo.ColorArray[i, 1];
                                qy = py - qy;
                                if (qy == 0) qy = 16 * zz;
                                if ((qy == -16 * zz) || (qy == 16 * zz))
                                {
                                    int qz = CommonConstants.ProductDataInfo.ColorArray[i, 2];
                                    qz = pz - qz;
                                    if (qz == 0) qz = 16 * zz;
                                    if ((qz == -16 * zz) || (qz == 16 * zz)) ii = 1;
                                }
                            }
                            if (ii == 1)
                            {
                                break;
                            }
                        }

                        zz++;
                    }
                    // If the search ends without a match, i equals the palette length here, which
                    // is one past the last entry, so the fallback index is kept.
                    if (ii == 1)
                        flag = i;
                }
            }
        }

        /// <summary>
        /// Returns the first palette row whose red, green and blue equal the colour's channels
        /// capped at 240, or -1 when none does. On colour-reversed products the last row's index is
        /// returned as 0xF, so with 256 rows index 255 becomes 15.
        /// </summary>
        private int returnIndex(int color)
        {
            int i = -1;
            int red, green, blue;
            int length = 0;
            red = Color.FromArgb(color).R; if (red > 240) red = 240;
            green = Color.FromArgb(color).G; if (green > 240) green = 240;
            blue = Color.FromArgb(color).B; if (blue > 240) blue = 240;

            length = CommonConstants.ProductDataInfo.ColorArray.GetLength(0);
            for (i = 0; i < length; i++)
            {
                if ((red == CommonConstants.ProductDataInfo.ColorArray[i, 0]) && (green == CommonConstants.ProductDataInfo.ColorArray[i, 1]) && (blue == CommonConstants.ProductDataInfo.ColorArray[i, 2]))
                    break;
            }
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                if (i == length) i = -1;

                if (i == (length - 1))
                    i = 0xf;
            }
            else if (i == length)
                i = -1;

            return (i);
        }
#endregion

        #region Standard Function Calls

        /// <summary>
        /// HIWORD and LOWORD split a 32-bit value into its upper and lower 16 bits: 0x00012345
        /// gives 0x0001 and 0x2345. The mask keeps negative inputs in range, so -1 gives 0xFFFF for
        /// both.
        /// </summary>
        private int HIWORD(int SizeOfBitmap)
        {
            return (Convert.ToUInt16((SizeOfBitmap >> 16) & 0xffff));
        }

        private int LOWORD(int SizeOfBitmap)
        {
            return (Convert.ToUInt16(SizeOfBitmap & 0xffff));
        }
        #endregion

        #region New Read Methodology from BITMAP

        /// <summary>
        /// Reads one run-length record from pfilestream into a new bitmap the size of the shape,
        /// saves it to _advancedPictureBitFileName, then writes copies named "_T.pzp" and "_T.bmp"
        /// into the project's Picture folder beside the stream's file.
        /// </summary>
        private void ReadPictureBytes(FileStream pfilestream, int iSimulationState)
        {
            int i = 0, j = 0;
            string tempfilename = "temp";
            string BMPExtenstion = ".bmp";
            string PZPExtension = ".pzp";
            string typeFile = "Bmp";
            
            byte[] buff = new byte[4];
            
            _bwShapeNo++; // increment Bitwizard #
            _bitmapObjectID = _bwObjectCount; // get the Screen Object ID
            
            pfilestream.Read(buff, 0, 4); // size of pixel object size = 4
            int bmpWidth = _shapeBR.X - _shapeTL.X;
            int bmpHeight = _shapeBR.Y - _shapeTL.Y;

            // Bytes 2 and 3 of the length field supply bits 16 to 31.
            int ByteOfPixels = (int)CommonConstants.MAKEWORD(buff[0], buff[1]);
            ByteOfPixels += ((((int)buff[2]) & 0x00FF) << 16) + ((((int)buff[3]) & 0x00FF) << 24);

            long CurrPos = pfilestream.Position + ByteOfPixels;
            //Create our On BIT  BITMAP
            Bitmap advPictBmp = new Bitmap(bmpWidth,bmpHeight);

            long uCounter = 0;

            // Each pass consumes one 4-byte run and adds 4 to uCounter, so runs are read until the
            // counter passes the stored length.
            while (uCounter <= ByteOfPixels)
            {
                pfilestream.Read(buff, 0, 2); // read 2 bytes... but there are 4 bytes per set, so you need one more read
                // On colour-reversed products the two index bytes went through ReverseByte when
                // getRowBytes wrote them, so they go through it again here.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    buff[0] = CommonConstants.ReverseByte(buff[0]);
                    buff[1] = CommonConstants.ReverseByte(buff[1]);
                }
                int iColorIndex = buff[0] + buff[1] * (256);
                int iCount = pfilestream.ReadByte();
                iCount += pfilestream.ReadByte() * (256);

                for (int sz = 0; sz < iCount; sz++)
                {
                    // An index past the palette's last row falls back to row 0.
                    if (iColorIndex >= CommonConstants.ProductDataInfo.ColorArray.GetLength(0))
                        iColorIndex = 0;

                    // Pixels fill each row left to right. The pixel that arrives when i equals
                    // bmpWidth only moves to the next row and is not drawn, so each row consumes
                    // bmpWidth + 1 run pixels, matching the WidthOfImage + 1 pixels getRowBytes
                    // emits per row.
                    if (i >= bmpWidth)
                    {
                        j++;
                        i = 0;
                        // After the last row both loops end: sz is set to the run's count, and
                        // uCounter to the length, which the following += 4 pushes past it.
                        if (j >= bmpHeight)
                        {
                            j = 0;
                            uCounter = ByteOfPixels; // i.e kick out
                            sz = iCount;
                        }
                    }
                    else
                    {
                        Color clr = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);
                        advPictBmp.SetPixel(i++, j , ((clr == Color.FromArgb(240,240,240)) ? clr : clr));

                    }

                }//End of Embeded For

                uCounter += 4;
            }//End of Outer for

            // The stream's file name without folder and extension names a project subfolder in the
            // stream's directory, and the exports go to that subfolder's Picture folder.
            string sFile = pfilestream.Name;
            //This is the name of the file.. with extension.. we need filename without extension
            string sPictureFilename = sFile.Substring(sFile.LastIndexOf("\\") + 1);
            //Get File Information
            FileInfo f1 = new FileInfo(sPictureFilename);
            //Get filename without extention
            string sPictFile = sPictureFilename.Remove(sPictureFilename.LastIndexOf(f1.Extension));
            //Get the Directory in which the file is..
            FileInfo f2 = new FileInfo(sFile);
            string sWorkspaceDirectory = f2.Directory.ToString();

            //Path to save the image
            string sPathToImageFile = sWorkspaceDirectory
                + "\\" + sPictFile
                + "\\" + tempfilename //This is "temp"
                + _bwBitButtonObjectID; //This is the  BitWizard String  ID.. SummaryID

            //Get the bitmap filename without extension
            string sBitFileName = _advancedPictureBitFileName.Substring(_advancedPictureBitFileName.LastIndexOf("\\") + 1);
            FileInfo f3 = new FileInfo(sBitFileName);
            string sBitFile = sBitFileName.Remove(sBitFileName.LastIndexOf(f3.Extension));

            // The bitmap is saved to _advancedPictureBitFileName and reopened from there, so both
            // exports below copy the saved file.
            advPictBmp.Save(_advancedPictureBitFileName, System.Drawing.Imaging.ImageFormat.Bmp);
            advPictBmp.Dispose();

            //Reload the saved bitmap and export it into the project picture directory
            Bitmap savedBmp = new Bitmap(_advancedPictureBitFileName);

            string writetoExport = sWorkspaceDirectory
                + "\\" + sPictFile
                + "\\" + "Picture\\" 
                + sBitFile 
                + "_T"
                + PZPExtension;
            // The "_T.pzp" copy is written in BMP format too, which is why GetDownloadable can
            // parse either file with bitmap headers.
            savedBmp.Save(writetoExport, System.Drawing.Imaging.ImageFormat.Bmp);

            writetoExport = sWorkspaceDirectory
                + "\\" + sPictFile
                + "\\" + "Picture\\"
                + sBitFile
                + "_T"
                + BMPExtenstion;
            savedBmp.Save(writetoExport, System.Drawing.Imaging.ImageFormat.Bmp);
            savedBmp.Dispose();
        }

        /// <summary>
        /// Unpacks one run-length record into _bitWizardOffTextPixelArray, one byte per pixel
        /// holding the low byte of the run's colour code, and writes the shape's corners into
        /// _shapeEV3Shape.
        /// </summary>
        private void ReadOffPictureBytes(FileStream pFileStream)
        {
            long i;

            Int16 intCount, intSize;
            UInt32 uCounter = 0;

            byte[] buff = new byte[4];

            // The array covers the corners inclusively: corners (0, 0) and (9, 4) give 10 * 5 = 50
            // bytes.
            _bitWizardOffTextPixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            pFileStream.Read(buff, 0, buff.Length);       
            // The length field counts bytes, so iDataSize / 4 runs are read and a remainder below
            // 4 is ignored.
            int iDataSize = CommonConstants.MAKEINT(buff);
            //2 bytes = 1 PIXEL CODE
            //2 bytes = 1 PIXEL COUNT, total 4 bytes
            for (int j = 0; j < iDataSize / 4; j++)
            {
                if (!pFileStream.CanRead)
                    return;
                // Each run is two 2-byte words: the first, kept in intCount, is the colour code;
                // the second, kept in intSize, is how many pixels get it.
                pFileStream.Read(buff, 0, 2);
                intCount = CommonConstants.MAKEWORD(buff[0], buff[1]);
                pFileStream.Read(buff, 0, 2);
                intSize = CommonConstants.MAKEWORD(buff[0], buff[1]);

                for (int i1 = 0; i1 < intSize; i1++, uCounter++)
                {
                    // Pixels beyond the array are dropped, but the remaining runs are still read,
                    // so the stream ends after the whole record.
                    if (uCounter >= _bitWizardOffTextPixelArray.Length)
                        break;
                    _bitWizardOffTextPixelArray[uCounter] = Convert.ToByte(intCount & 0x000000FF);
                }
            }
        }

        #endregion Standard Read Methodology from BITMAP
    }
}
