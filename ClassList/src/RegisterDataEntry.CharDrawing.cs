/*
 * Draws register and data entry shapes with GDI+ and works out their screen and EV3 bounding
 * boxes. Point sizes come from a thickness-to-size table, a Prizm font table or a mapped font.
 * Colours come from true-colour fields or the product ColorArray palette. Each method measures a
 * sample (a dot or dash, _rdestring, a run of '#', or a string of nines with sign and point),
 * turns it into character cell sizes and box corners, paints the box and text, then writes the
 * _shapeEV3Shape corners. State passes through fields: WidthOfChar and HeightOfChar, the
 * _shapeTL/_shapeBR corners, and _rdestring, which DrawChar sets and DrawCharASCII measures, so
 * their call order changes DrawCharASCII's width.
 */
using System;
using System.Drawing;

namespace ClassList
{
    /// <summary>
    /// Register/Data entry class
    /// </summary>
    public partial class RegisterDataEntry : Rectangular
    {
        /// <summary>
        /// Draws the char.
        /// </summary>
        public void DrawChar(Graphics pG)
        {
            // Sizes one character cell from a measured dot or dash and grows the box to hold every
            // digit plus a decimal slot. It then clears the box to white, draws symbols[charIndex]
            // at a size chosen by thickness, and sets the EV3 corners from the new _shapeBR and
            // WidthOfChar.
            StringFormat sf = new StringFormat();
            int space = 0;
            string EASCIIFontName = string.Empty;
            _shapeBR.X = _shapeTL.X + _rdeLength;
            _shapeBR.Y = _shapeTL.Y + (int)_rdeObjectFontSize;
            int _ttdeFontSize1 = 0;

            // Thickness values 4 to 13 choose a point size from 12 to 90, and any other value
            // leaves 0. The Font below needs a positive size, so callers must keep thickness
            // within 4 to 13 for this method.
            switch (ev3ScreenObject._Thickness)
            {
                case 4:
                    _ttdeFontSize1 = 12;
                    break;
                case 5:
                    _ttdeFontSize1 = 14;
                    break;
                case 6:
                    _ttdeFontSize1 = 18;
                    break;
                case 7:
                    _ttdeFontSize1 = 22;
                    break;
                case 8:
                    _ttdeFontSize1 = 30;
                    break;
                case 9:
                    _ttdeFontSize1 = 42;
                    break;
                case 10:
                    _ttdeFontSize1 = 50;
                    break;
                case 11:
                    _ttdeFontSize1 = 62;
                    break;
                case 12:
                    _ttdeFontSize1 = 72;
                    break;
                case 13:
                    _ttdeFontSize1 = 90;
                    break;
                default:
                    _ttdeFontSize1 = 0;
                    break;
            }
            // _ttdeFontSize keeps the chosen size for other members, while the local copy drives
            // the offsets and glyph placement below.
            _ttdeFontSize = _ttdeFontSize1;            

            Font newFont = new Font(CommonConstants.strFontName, _ttdeFontSize, FontStyle.Regular);
            // The sample is a dot, or a dash for hexadecimal. Storing it in _rdestring also sets
            // what DrawCharASCII later measures and, for ASCII types, draws.
            _rdestring = ".";
            if (DataType == Convert.ToByte(NumberType.HEXADECIMAL))
                _rdestring = "-";

            SizeF textSize = pG.MeasureString(_rdestring, newFont);
            // Two pixels of padding are added to the measured width before the sixth below is
            // taken from it.
            textSize.Width += 2;

            // halfwidth holds one sixth of the padded width. For example, a measured 10 px becomes
            // 12, halfwidth is 2, and numeric types end at a 10 px cell.
            float halfwidth = textSize.Width / 6;

            // DataType 5 and the unsigned, signed, BCD and binary types narrow the cell by that
            // sixth. Other types, such as hexadecimal, keep the full padded width.
            if ((DataType == 5) || (DataType == Convert.ToByte(NumberType.UNSIGNED) || (DataType == Convert.ToByte(NumberType.SIGNED) || (DataType == Convert.ToByte(NumberType.BCD) || (DataType == Convert.ToByte(NumberType.BINARY))))))
                textSize.Width -= halfwidth;

            // The height loses a third of the point size, so a 30-point glyph measured 20 px high
            // gives HeightOfChar 10. Convert.ToUInt16 rounds to the nearest integer and throws
            // OverflowException on a negative result.
            HeightOfChar = Convert.ToUInt16(textSize.Height - _ttdeFontSize / 3);
            WidthOfChar = Convert.ToUInt16(textSize.Width);
            // For charIndex 14 the stored width is half the cell, but the total box width below
            // still uses the full cell.
            if (charIndex == 14)
                WidthOfChar = Convert.ToUInt16(textSize.Width - (textSize.Width / 2));
            // The total width is one cell per digit plus one more when DecimalPoint is positive.
            // For example, 4 digits with 2 decimals at 10 px gives 50 px.
            textSize.Width = textSize.Width * (NumberOfDigits + (DecimalPoint > 0 ? 1 : 0));



            // This replaces the provisional corner set from _rdeLength at the top, so the box
            // follows the measured glyph. Continuing the example, _shapeBR becomes _shapeTL plus
            // (50, 10).
            _shapeBR.X = Convert.ToInt32((_shapeTL.X + textSize.Width));
            _shapeBR.Y = Convert.ToInt32((_shapeTL.Y + textSize.Height - _ttdeFontSize / 3));

            // The corners are sorted into local copies so FillRectangle gets a non-negative width
            // and height even when _shapeBR lies above or left of _shapeTL. The fields themselves
            // are not reordered.
            int i1 = _shapeTL.X;
            int j1 = _shapeTL.Y;
            int k1 = _shapeBR.X;
            int l1 = _shapeBR.Y;
            float pageScale = pG.PageScale;
            int tmp;
            if (i1 > k1)
            {
                tmp = i1;
                i1 = k1;
                k1 = tmp;
            }

            if (j1 > l1)
            {
                tmp = j1;
                j1 = l1;
                l1 = tmp;
            }

            // Products that pass the QT check take ARGB values from the true-colour fields; the
            // others look up R, G and B in the product ColorArray by palette index. The results go
            // to bkColorValue and textColorValue, while this method's fill and glyph use fixed
            // white and black.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
            }
            else
            {
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 0],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 1],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 2]);
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 0],
                                                     CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 1],
                                                     CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 2]);
            }


            // The fill is one pixel taller than the sorted span but not wider.
            pG.FillRectangle(Brushes.White, i1, j1, (k1 - i1) , (l1 - j1) + 1);
            // Single-bit grid-fit rendering draws glyphs without anti-aliasing and snaps them to
            // whole pixels.
            pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            //Standard StringFormat
            sf.LineAlignment = StringAlignment.Near;

            // An out-of-range charIndex is wrapped to 0 and stored, which keeps the symbols
            // lookups below within bounds.
            if (charIndex >= symbols.Length)
                charIndex = 0;
            // At 12 and 14 points the glyph moves left by 2 px plus half of halfwidth. Larger
            // sizes move left by 2 px, halfwidth and size/25, and up by size/6; at 30 points that
            // is an extra 1 px left and 5 px up.
            if (_ttdeFontSize1 == 12 || _ttdeFontSize1 == 14)
                pG.DrawString(Convert.ToString(symbols[charIndex]), newFont, Brushes.Black,
                         new PointF(_shapeTL.X - 2 - halfwidth / 2, _shapeTL.Y), sf);
            else if (charIndex == 14)
                pG.DrawString(symbols[charIndex], newFont, Brushes.Black,
                         new PointF(_shapeTL.X - 2 - halfwidth - (_ttdeFontSize1 / 25), (float)(_shapeTL.Y - _ttdeFontSize1 / 6)), sf);
            else
                pG.DrawString(symbols[charIndex], newFont, Brushes.Black,
                                new PointF(_shapeTL.X - 2 - halfwidth - (_ttdeFontSize1 / 25), (float)(_shapeTL.Y - _ttdeFontSize1 / 6)), sf);

            // Borders 1 and 2 give an EV3 space of 2 and 4 px, and any other border value gives
            // none.
            if (ShapeBorder == 1)
            {
                space = 2;
            }
            else if (ShapeBorder == 2)
            {
                space = 4;
            }
            else
                space = 0;

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + space);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + space);
            // At thickness 3 or less the EV3 box sits inside _shapeBR by the border space on the
            // bottom-right side.
            if (_shapeEV3Shape._Thickness <= 3)
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - space);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - space);
            }
            else
            {
                // Above 3, X ends up as TopLeftX plus one WidthOfChar per digit plus 1, for
                // example 100 + 4 × 10 + 1 = 141. Y is _shapeBR.Y plus the space, less a third of
                // the point size. Convert.ToInt16 throws if a value leaves the short range.
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + space);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + space);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeEV3Shape._TopLeftX + NumberOfDigits * WidthOfChar + 1);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + space - _ttdeFontSize1 / 3);
            }

        }

        /// <summary>
        /// Draws the char ASCII.
        /// </summary>
        public void DrawCharASCII(Graphics pG)
        {
            // Unlike DrawChar, this keeps the current _shapeTL and _shapeBR and only refreshes
            // WidthOfChar. It then clears that box and draws either the _rdestring text or a
            // single symbol.
            StringFormat sf = new StringFormat();
            int space = 0;
            string EASCIIFontName = string.Empty;
            int _ttdeFontSize1 = 0;


            // This is the same thickness-to-point-size table as DrawChar, with the same need for a
            // thickness between 4 and 13.
            switch (ev3ScreenObject._Thickness)
            {
                case 4:
                    _ttdeFontSize1 = 12;
                    break;
                case 5:
                    _ttdeFontSize1 = 14;
                    break;
                case 6:
                    _ttdeFontSize1 = 18;
                    break;
                case 7:
                    _ttdeFontSize1 = 22;
                    break;
                case 8:
                    _ttdeFontSize1 = 30;
                    break;
                case 9:
                    _ttdeFontSize1 = 42;
                    break;
                case 10:
                    _ttdeFontSize1 = 50;
                    break;
                case 11:
                    _ttdeFontSize1 = 62;
                    break;
                case 12:
                    _ttdeFontSize1 = 72;
                    break;
                case 13:
                    _ttdeFontSize1 = 90;
                    break;
                default:
                    _ttdeFontSize1 = 0;
                    break;
            }
            _ttdeFontSize = _ttdeFontSize1;
                        
            Font newFont = new Font(CommonConstants.strFontName, _ttdeFontSize, FontStyle.Regular);

            // The measured sample is whatever _rdestring holds at this moment; after DrawChar it
            // is a dot or a dash.
            SizeF textSize = pG.MeasureString(_rdestring, newFont);

            // A quarter of the unpadded width is removed, so 20 px measured gives WidthOfChar 15.
            float halfwidth = textSize.Width / 4;
            textSize.Width -= halfwidth;

            WidthOfChar = Convert.ToUInt16(textSize.Width);

            // The corners are sorted as in DrawChar, but the fill here is one pixel wider as well
            // as taller than the sorted span.
            int i1 = _shapeTL.X;
            int j1 = _shapeTL.Y;
            int k1 = _shapeBR.X;
            int l1 = _shapeBR.Y;
            float pageScale = pG.PageScale;
            int tmp;
            if (i1 > k1)
            {
                tmp = i1;
                i1 = k1;
                k1 = tmp;
            }

            if (j1 > l1)
            {
                tmp = j1;
                j1 = l1;
                l1 = tmp;
            }

            // Colours are resolved as in DrawChar and again only update the colour fields, since
            // the drawing below uses white and black.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
            }
            else
            {
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 0],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 1],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 2]);
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 0],
                                                     CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 1],
                                                     CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 2]);
            }

            pG.FillRectangle(Brushes.White, i1, j1, (k1 - i1) + 1, (l1 - j1) + 1);
            pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            //Standard StringFormat
            sf.LineAlignment = StringAlignment.Near;

            // ASCII and ASCII_NUMERIC types draw the whole _rdestring, shifted left by 2 px plus
            // size/15. Other types draw symbols[charIndex], which must already be in range because
            // this method does not wrap it.
            if ((_rdeDataType == Convert.ToByte(NumberType.ASCII)) || (_rdeDataType == Convert.ToByte(NumberType.ASCII_NUMERIC)))
                pG.DrawString(Convert.ToString(_rdestring), newFont, Brushes.Black, new PointF(_shapeTL.X - 2 - _ttdeFontSize1 / 15, _shapeTL.Y), sf);
            else
              if (_ttdeFontSize1 == 12 || _ttdeFontSize1 == 14)
                pG.DrawString(Convert.ToString(symbols[charIndex]), newFont, Brushes.Black, new PointF(_shapeTL.X - 2, _shapeTL.Y), sf);
            else
                pG.DrawString(Convert.ToString(symbols[charIndex]), newFont, Brushes.Black, new PointF(_shapeTL.X - 2 - (_ttdeFontSize1 / 25), _shapeTL.Y), sf);

            if (ShapeBorder == 1)
            {
                space = 2;
            }
            else if (ShapeBorder == 2)
            {
                space = 4;
            }
            else
                space = 0;

            // The EV3 corners follow the same border space and thickness rule as DrawChar. Above
            // thickness 3, Y is _shapeBR.Y plus the space with no font-size correction.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + space);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + space);
            if (_shapeEV3Shape._Thickness <= 3)
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - space);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - space);
            }
            else
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + space);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + space);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeEV3Shape._TopLeftX + NumberOfDigits * WidthOfChar + 1);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + space);
            }
        }

        /// <summary>
        /// Auto Morphing
        ///</summary>        
        private void DrawForAsciiDatatype(Graphics pG)
        {
            // Clears the sorted box in the palette background colour and draws any border, then
            // picks a point size from the Prizm font. It fills the box with '#' placeholders and
            // turns the placeholder width into column and line counts that scale the EV3 box.
            StringFormat sf = new StringFormat();
            string EASCIIFontName = string.Empty;

            int space = 0;
            float charWidth = 0;
            int charHeight = 0;
            float lineHeight = 0;

            int i1 = _shapeTL.X;
            int j1 = _shapeTL.Y;
            int k1 = _shapeBR.X;
            int l1 = _shapeBR.Y;
            float pageScale = pG.PageScale;
            int tmp;
            if (i1 > k1)
            {
                tmp = i1;
                i1 = k1;
                k1 = tmp;
            }

            if (j1 > l1)
            {
                tmp = j1;
                j1 = l1;
                l1 = tmp;
            }


            // With no border the fill is one pixel larger each way. With a border, DrawRectangle
            // on the same rectangle covers that extra row and column instead, since it draws width
            // + 1 pixels.
            _shapeHeight = l1 - j1;
            _shapeWidth = k1 - i1;
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;
            if (ev3ScreenObject._Border == 0)
            {
                _shapeSize.Height = _shapeSize.Height + 1;
                _shapeSize.Width = _shapeSize.Width + 1;
            }

            _shapeFillColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 0],
                                                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 1],
                                                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 2]);

            Rectangle r1 = new Rectangle(i1, j1, _shapeSize.Width, _shapeSize.Height);
            pG.FillRectangle(new System.Drawing.SolidBrush(_shapeFillColor), r1);


            // Border 1 outlines r1. Border 2 also draws a second outline 2 px outside and leaves
            // r1 enlarged by 4 px, which the column and line counts below then use. Both borders
            // set the EV3 space to 2.
            if (ev3ScreenObject._Border == 1)
            {
                space = 2;
                pG.DrawRectangle(Pens.Black, r1);
            }
            else if (ev3ScreenObject._Border == 2)
            {
                space = 2;
                pG.DrawRectangle(Pens.Black, r1);
                r1 = new Rectangle(r1.X - 2, r1.Y - 2, r1.Width + 4, r1.Height + 4);
                pG.DrawRectangle(Pens.Black, r1);
            }

            // Fixed-grid products always switch to the TENxFOURTEEN font and store it back into
            // ShapeFont.
            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && ShapeFont != Convert.ToByte(PrizmFont.TENxFOURTEEN))
                ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);

            // Each of the four Prizm fonts maps to a point size. Any other font keeps the previous
            // _rdeObjectFontSize and leaves the EV3 bottom-right corner unchanged at the end.
            if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
            {
                _rdeObjectFontSize = 5.6f;

            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
            {
                _rdeObjectFontSize = 8.5f;

            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
            {
                _rdeObjectFontSize = 12;
            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR))
            {
                _rdeObjectFontSize = 23;
            }


            int Chr = 0;

            // One '#' is measured per unit of _rdeLength, so _rdeLength must be positive. A
            // negative length throws in the string constructor, and an empty string makes the
            // per-character width NaN, which Convert.ToInt32 rejects.
            string st = new string('#', _rdeLength);

            // The point size is scaled by PageScale so the placeholder text keeps its size under
            // page scaling.
            Font newFont = new Font(_rdeObjectFont, _rdeObjectFontSize * pG.PageScale);

            SizeF textSize = pG.MeasureString(st, newFont);

            _shapeTextColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 2]);

            Brush b = new System.Drawing.SolidBrush(_shapeTextColor);

            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;

            int lShapeSpace = 2;

            // Chr is the rounded width of one placeholder, and it must not round to 0 or the
            // integer division throws. charWidth and charHeight count the cells across and down
            // r1, with at least one line. For example, 8 '#' measuring 80 px gives Chr 10, so a
            // 100 px box holds 10 columns, or 9 when the border is not 1.
            Chr = Convert.ToInt32(textSize.Width / st.Length + 0);
            lineHeight = Convert.ToInt32(textSize.Height);
            charWidth = Convert.ToInt32(r1.Width / Chr);
            charHeight = Convert.ToInt32(r1.Height / lineHeight);
            charHeight = charHeight < 1 ? 1 : charHeight;

            if (!(ev3ScreenObject._Border == 1))
            {
                charWidth--;
            }

            // The text rectangle uses the raw _shapeTL and _shapeBR fields rather than the sorted
            // copies, so the placeholders start from the top-left field.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + space);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + space);
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            r1 = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeWidth, _shapeHeight);
            pG.DrawString(st, newFont, b, r1, sf);
            // The EV3 box multiplies the column and line counts by a fixed pixel pitch per font.
            // For example, FIVExSEVEN with 9 columns and 2 lines gives 54 by 16 px from _shapeTL.
            if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (6 * charWidth));
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + (8 * charHeight));
            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (8 * charWidth));
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + (16 * charHeight));
            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (12 * charWidth));
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + (16 * charHeight));
            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (24 * charWidth));
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + (32 * charHeight));
            }
        }

        /// <summary>
        /// Draw For other Datatype Fixed Length/ Auto Morphing  for data type other than 6
        /// </summary>
        private void DrawForOtherDatatype(Graphics pG)
        {
            // Sizes and draws a numeric entry as a sample string of nines with an optional sign
            // and decimal point. QT products use the mapped font and measure the whole sample.
            // Other products pick a size from thickness and multiply one measured cell, or pass
            // bitmap fonts to DisplayPrizmFontTextForResizing when no size applies.
            StringFormat sf = new StringFormat();
            int space = 0;
            string EASCIIFontName = string.Empty;

            // The provisional box comes from _rdeLength and the object font size, widened by 4 or
            // 8 px for borders 1 or 2 when the EV3 thickness is above 3. The branches below may
            // replace it.
            _shapeBR.X = _shapeTL.X + _rdeLength;
            _shapeBR.Y = _shapeTL.Y + (int)_rdeObjectFontSize;

            if ((ShapeBorder == 1) && (_shapeEV3Shape._Thickness > 3))
            {
                _shapeBR.X += 4;             
                _shapeBR.Y += 4;
            }
            else if ((ShapeBorder == 2) && (_shapeEV3Shape._Thickness > 3))
            {
                _shapeBR.X += 8;              
                _shapeBR.Y += 8;
            }                

            int i1 = _shapeTL.X;
            int j1 = _shapeTL.Y;
            int k1 = _shapeBR.X;
            int l1 = _shapeBR.Y;
            float pageScale = pG.PageScale;
            int tmp;
            if (i1 > k1)
            {
                tmp = i1;
                i1 = k1;
                k1 = tmp;
            }

            if (j1 > l1)
            {
                tmp = j1;
                j1 = l1;
                l1 = tmp;
            }
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // Background Color
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                // Foreground Color
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
                // Transparency keeps the background RGB but sets its alpha to _Transparency_Key.
                if (Transparency)
                {
                    // Transparent
                    // Background Color
                    bkColorValue = Color.FromArgb(_Transparency_Key, (int)bkColorValue.R, (int)bkColorValue.G, (int)bkColorValue.B);
                }
            }
            else
            {
                // Background Color
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 0],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 1],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 2]);
                // Foreground Color
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 0],
                                                     CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 1],
                                                     CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 2]);
                if (Transparency)
                {
                    // Transparent
                    // Background Color
                    bkColorValue = Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 0],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 1],
                                                   CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 2]);
                }
            }

            int fontsize = 0;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                string BitmapFontName = _rdeMappedFont.Name;
                // Convert.ToInt32 rounds the mapped font size. A size that rounds to 0 or below
                // draws nothing and leaves the provisional box in place.
                fontsize = System.Convert.ToInt32(_rdeMappedFont.Size);
                FontStyle _fontstyle = _rdeMappedFont.Style;
                if (fontsize > 0)
                {
                    int tempfontsize = fontsize;
                    Font newFont1 = new Font(BitmapFontName, fontsize * pG.PageScale, _fontstyle);
                    string rdeString = ".";
                    if (DataType == Convert.ToByte(NumberType.HEXADECIMAL))
                        rdeString = "-";

                    Brush boxFill = new SolidBrush(bkColorValue);

                    int charLength = NumberOfDigits;
                    sf.FormatFlags = StringFormatFlags.NoWrap;

                    int spacedown = 0;
                    string clientMessage = "";
                    // Index 0 is '±' for DataType 5 or 1, index NumberOfDigits − DecimalPoint is
                    // '.', and every other slot is '9'. With 5 digits, 2 decimals and DataType 1
                    // this gives "±99.99", where the sign takes a digit slot. With DecimalPoint 0
                    // no dot appears, because that index is never reached.
                    for (int i2 = 0; i2 < charLength + (DecimalPoint > 0 ? 1 : 0); i2++)
                    {
                        if (i2 == 0 && ((DataType == 5) || (DataType == 1)))
                            clientMessage += "±";
                        else if (i2 == charLength - DecimalPoint)
                            clientMessage += ".";
                        else
                            clientMessage += "9";
                    }

                    SizeF textSize = pG.MeasureString(clientMessage, newFont1);

                    // The box is exactly the measured sample, less a third of the point size in
                    // height.
                    _shapeBR.X = Convert.ToInt32((_shapeTL.X + textSize.Width));
                    _shapeBR.Y = Convert.ToInt32((_shapeTL.Y + textSize.Height) - fontsize / 3);

                    int specialoffset = 0;
                    if (BitmapFontName == "Arial" && fontsize > 60)
                        specialoffset = fontsize / 20;

                    newFont1 = new Font(BitmapFontName, fontsize * pG.PageScale, _fontstyle);

                    int borderoffset = _shapeBR.X - _shapeTL.X;
                    if (ShapeBorder == 0)
                        borderoffset += 4;
                    borderoffset += 2;

                    // GetHdc locks the Graphics until ReleaseHdc, so the handle is released before
                    // more GDI+ calls. The extra character spacing is -(4 × size)/90 with
                    // truncation: 90 points gives -4, 30 gives -1, and 22 or less gives 0.
                    IntPtr hdc = pG.GetHdc();
                    SetTextCharacterExtra(hdc, (-1 * fontsize * 4) / 90);
                    pG.ReleaseHdc(hdc);

                    pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;


                    pG.FillRectangle(boxFill, _shapeTL.X + spacedown, _shapeTL.Y + spacedown, (_shapeBR.X - _shapeTL.X) - (spacedown * 2), (_shapeBR.Y - _shapeTL.Y) - (spacedown * 2));
                    pG.FillRectangle(boxFill, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));


                    // A _rdeTextAlignment that matches none of left, right or centre keeps the
                    // default near alignment. Text is always centred vertically.
                    if (_rdeTextAlignment == Convert.ToByte((ClassList.TextAlignment.Left)))
                        sf.Alignment = StringAlignment.Near;
                    else if (_rdeTextAlignment == Convert.ToByte((ClassList.TextAlignment.Right)))
                        sf.Alignment = StringAlignment.Far;
                    else if (_rdeTextAlignment == Convert.ToByte((ClassList.TextAlignment.Center)))
                        sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;

                    // The layout rectangle is one pixel wider than the filled box.
                    RectangleF Rect = new RectangleF(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X + 1, _shapeBR.Y - _shapeTL.Y);

                    pG.DrawString(clientMessage, newFont1, new SolidBrush(textColorValue), Rect, sf);

                    hdc = pG.GetHdc();
                    // Spacing goes back to 0 after the text is drawn so it does not carry over to
                    // later text on the same device context.
                    SetTextCharacterExtra(hdc, 0);
                    pG.ReleaseHdc(hdc);


                    // Border 1 outlines the box, and border 2 adds a second outline inset by 2 px.
                    if (ShapeBorder == 1)
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));

                    if (ShapeBorder == 2)
                    {
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));
                        pG.DrawRectangle(Pens.Black, _shapeTL.X + 2, 2 + _shapeTL.Y, (_shapeBR.X - _shapeTL.X) - 4, (_shapeBR.Y - _shapeTL.Y) - 4);
                    }
                }
            }
            else
            {
                // This is the DrawChar thickness table but without a default. Any other thickness
                // leaves fontsize at 0 and takes the bitmap-font branch below.
                switch (ev3ScreenObject._Thickness)
                {
                    case 4:
                        fontsize = 12;
                        break;
                    case 5:
                        fontsize = 14;
                        break;
                    case 6:
                        fontsize = 18;
                        break;
                    case 7:
                        fontsize = 22;
                        break;
                    case 8:
                        fontsize = 30;
                        break;
                    case 9:
                        fontsize = 42;
                        break;
                    case 10:
                        fontsize = 50;
                        break;
                    case 11:
                        fontsize = 62;
                        break;
                    case 12:
                        fontsize = 72;
                        break;
                    case 13:
                        fontsize = 90;
                        break;
                }

                if (fontsize > 0)
                {
                    int tempfontsize = fontsize;
                    // Unlike DrawChar, the point size here is multiplied by PageScale.
                    Font newFont1 = new Font(CommonConstants.strFontName, fontsize * pG.PageScale, FontStyle.Regular);
                    string rdeString = ".";
                    if (DataType == Convert.ToByte(NumberType.HEXADECIMAL))
                        rdeString = "-";

                    // The cell width and height are measured and narrowed exactly as in DrawChar.
                    SizeF textSize = pG.MeasureString(rdeString, newFont1);
                    textSize.Width += 2;

                    float halfwidth = textSize.Width / 6;

                    if ((DataType == 5) || (DataType == Convert.ToByte(NumberType.UNSIGNED) || (DataType == Convert.ToByte(NumberType.SIGNED) || (DataType == Convert.ToByte(NumberType.BCD) || (DataType == Convert.ToByte(NumberType.BINARY))))))
                        textSize.Width -= halfwidth;

                    HeightOfChar = Convert.ToUInt16(textSize.Height - fontsize / 3);
                    WidthOfChar = Convert.ToUInt16(textSize.Width);
                    int charLength = NumberOfDigits;
                    // DataType 5 or 1 adds a slot for the sign, so 5 digits with 2 decimals become
                    // 7 slots and the sample "±999.99".
                    if (DataType == 5 || DataType == 1)
                        charLength++;
                    textSize.Width = textSize.Width * (charLength + (DecimalPoint > 0 ? 1 : 0));
                    
                    // Half a cell is trimmed when a decimal point is shown. For example, 7 slots
                    // at 10 px give _shapeTL.X + 70 − 5; WidthOfChar / 2 truncates, so an 11 px
                    // cell trims 5.
                    _shapeBR.X = Convert.ToInt32((_shapeTL.X + textSize.Width + (DecimalPoint > 0 ? -WidthOfChar / 2 : 0)));
                    _shapeBR.Y = Convert.ToInt32((_shapeTL.Y + textSize.Height) - fontsize / 3);
                    
                    // This border margin is added whatever the EV3 thickness is.
                    if (ShapeBorder == 1)
                    {
                        _shapeBR.X += 4;
                        _shapeBR.Y += 4;
                    }
                    else if (ShapeBorder == 2)
                    {
                        _shapeBR.X += 8;                       
                        _shapeBR.Y += 8;
                    }
                                    

                    Brush boxFill = new SolidBrush(bkColorValue);

                    // Borders 1 and 2 inset the first fill by 2 or 4 px on every side, and the
                    // second fill then covers the full box.
                    int spacedown = 0;

                    if (ShapeBorder == 1)
                        spacedown = 2;

                    if (ShapeBorder == 2)
                        spacedown = 4;

                    pG.FillRectangle(boxFill, _shapeTL.X + spacedown, _shapeTL.Y + spacedown, (_shapeBR.X - _shapeTL.X) - (spacedown * 2), (_shapeBR.Y - _shapeTL.Y) - (spacedown * 2));
                    pG.FillRectangle(boxFill, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));


                    sf.FormatFlags = StringFormatFlags.NoWrap;

                    string clientMessage = "";

                    for (int i2 = 0; i2 < charLength + (DecimalPoint > 0 ? 1 : 0); i2++)
                    {
                        if (i2 == 0 && ((DataType == 5) || (DataType == 1)))
                            clientMessage += "±";
                        else if (i2 == charLength - DecimalPoint)
                            clientMessage += ".";
                        else
                            clientMessage += "9";
                    }

                    int specialoffset = 0;
                    // Arial above 60 points shifts the text a further size/20 px left; 72 points
                    // adds 3.
                    if (CommonConstants.strFontName == "Arial" && fontsize > 60)
                        specialoffset = fontsize / 20;

                    newFont1 = new Font(CommonConstants.strFontName, fontsize * pG.PageScale, FontStyle.Regular);

                    int borderoffset = _shapeBR.X - _shapeTL.X;
                    if (ShapeBorder == 0)
                        borderoffset += 4;
                    borderoffset += 2;

                    IntPtr hdc = pG.GetHdc();
                    SetTextCharacterExtra(hdc, (-1 * fontsize * 4) / 90);
                    pG.ReleaseHdc(hdc);

                    pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    // The text is placed by point. It moves left by size/10 plus that offset and
                    // up by floor(size/9), then down 1 or 2 px for borders 1 or 2. At 72 points in
                    // Arial with border 2, that is 10 px left and 6 px up.
                    pG.DrawString(clientMessage, newFont1, new SolidBrush(textColorValue), new PointF(_shapeTL.X - (fontsize / 10) - specialoffset, (float)(_shapeTL.Y - Convert.ToInt32(Math.Floor((double)fontsize / 9.0)) + (ShapeBorder == 2 ? 2 : (ShapeBorder == 1 ? 1 : 0)))), sf);

                    hdc = pG.GetHdc();
                    SetTextCharacterExtra(hdc, 0);
                    pG.ReleaseHdc(hdc);

                    if (ShapeBorder == 1)
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));

                    if (ShapeBorder == 2)
                    {
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));
                        pG.DrawRectangle(Pens.Black, _shapeTL.X + 2, 2 + _shapeTL.Y, (_shapeBR.X - _shapeTL.X) - 4, (_shapeBR.Y - _shapeTL.Y) - 4);

                    }
                }
                else
                {
                    // Bitmap fonts have no scalable cell, so the character sizes are zeroed for
                    // callers.
                    // The box was reset above to the text length by the font size (0 for a bitmap
                    // font), so the bitmap-font text sets the box, as the coil entry's does.
                    _blDatatypechnge = true;
                    DisplayPrizmFontTextForResizing(ev3ScreenObject._Thickness, ev3ScreenObject._Border, textColorValue, bkColorValue, pG);
                    HeightOfChar = 0;
                    WidthOfChar = 0;
                }
            }

            // The EV3 space for borders 1 and 2 is 2 and 4 px, as in DrawChar.
            if (ShapeBorder == 1)
            {
                space = 2;
            }
            else if (ShapeBorder == 2)
            {
                space = 4;
            }
            else
                space = 0;
            // Above EV3 thickness 3 the border margin comes off _shapeBR here and is put back at
            // the end. The EV3 corners are therefore derived from the box without the margin,
            // while _shapeBR leaves the method with it.
            if ((ShapeBorder == 1) && (_shapeEV3Shape._Thickness > 3))
            {
                _shapeBR.X -= 4;              
                _shapeBR.Y -= 4;
            }
            else if ((ShapeBorder == 2) && (_shapeEV3Shape._Thickness > 3))
            {
                _shapeBR.X -= 8;              
                _shapeBR.Y -= 8;
            }

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + space);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + space);
            if (_shapeEV3Shape._Thickness <= 3)
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - space);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - space);
            }
            else
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + space);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + space);
                // NumberOfDigits is raised for a sign (SIGNED, FLOAT, Long_FLOAT) and for a
                // decimal point only while X is computed, then restored. For example, 4 digits,
                // SIGNED, 1 decimal, WidthOfChar 10 and TopLeftX 100 give 100 + 6 × 10 + 1 − 5 =
                // 156.
                if ((DataType == Convert.ToByte(NumberType.SIGNED)) || (DataType == Convert.ToByte(NumberType.FLOAT)) || (DataType == Convert.ToByte(NumberType.Long_FLOAT)))
                    NumberOfDigits += 1;
                if (DecimalPoint > 0)
                    NumberOfDigits += 1;
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeEV3Shape._TopLeftX + NumberOfDigits * WidthOfChar + 1 + (DecimalPoint > 0 ? -WidthOfChar / 2 : 0));
                if ((DataType == Convert.ToByte(NumberType.SIGNED)) || (DataType == Convert.ToByte(NumberType.FLOAT)) || (DataType == Convert.ToByte(NumberType.Long_FLOAT)))
                    NumberOfDigits -= 1;
                if (DecimalPoint > 0)
                    NumberOfDigits -= 1;
                // Y drops size/36 pixels, which is 2 px at 72 points and none below 36.
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + space - fontsize / 36);
            }
            // This puts back the margin removed before the EV3 corners were derived, so _shapeBR
            // again includes it.
            if ((ShapeBorder == 1) && (_shapeEV3Shape._Thickness > 3))
            {
                _shapeBR.X += 4;                
                _shapeBR.Y += 4;
            }
            else if ((ShapeBorder == 2) && (_shapeEV3Shape._Thickness > 3))
            {
                _shapeBR.X += 8;                
                _shapeBR.Y += 8;
            }
        }

    }//class ends
}//namespace ends
