/*
 * Draws a register data entry's text string into its shape rectangle on a Graphics surface, in one
 * of three ways: fixed-size glyph cells drawn through displayPrizmchar, a GDI+ font named by
 * CommonConstants.strFontName whose size comes from ev3ScreenObject._Thickness, or the entry's own
 * mapped Windows font. Each method first fetches the text from GetRegDataEntryString, then paints
 * the background colour over the shape, draws the text, and outlines the box; border 1 gives a
 * single outline and border 2 a double one. When the shape is too short for one line of text and
 * _blDatatypechnge is set, the methods can grow _shapeTL/_shapeBR to fit the text and then clear
 * the flag, so the shape is resized once each time the flag is raised. The two ASCII variants also
 * measure a sample character with MeasureString, store the result in HeightOfChar and WidthOfChar,
 * and raise ShapeBorder for the length of one DrawString call to inset the text.
 */
using System;
using System.Drawing;

namespace ClassList
{
    #region RegisterDataEntry
    public partial class RegisterDataEntry : Rectangular
    {
        #region Member Functions

        /// <summary>
        /// Renders the text as a grid of fixed-size glyph cells laid out row by row inside the
        /// shape. Each character code becomes an offset into glyph data that displayPrizmchar
        /// draws. The font code sets both the cell size and how that offset is computed.
        /// </summary>
        public void DisplayPrizmFontTextForResizing(int font, int border, Color FG, Color BG, Graphics pG)
        {
            int _intRectWidth = 0;
            int _intRectHeight = 0;
            int _intNumberOfCharactersAcross = 0;
            int _intNumberOfCharactersDown = 0;
            int _intCnt2 = 0;
            int _intNumberOfStringCharToDisplay = 0;
            // These starting values match LargeFont, and they stay in force when font is outside 0
            // to 3, because no case of the switch below runs.
            int _intCharOffset = 12;
            int _intCharHeight = 16;
            int _intTextIndex = 0;

            // The string is fetched before any layout work because its length drives both the
            // auto-resize width and the point where the drawing loop stops.
            _rdestring = GetRegDataEntryString(pG);
            //Prizm font


            switch (font)
            {
                // Each case sets the cell pitch: _intCharOffset is the horizontal step from one
                // glyph to the next, and _intCharHeight is the row height. StandardFont, for
                // example, uses 6 by 11 pixel cells.
                case 0: //StandardFont
                    _intCharOffset = 6;
                    _intCharHeight = 11;

                    break;
                case 1: //LargeFont
                    _intCharOffset = 12;
                    _intCharHeight = 16;

                    break;
                case 2: //XLargeFont
                    _intCharOffset = 24;
                    _intCharHeight = 32;

                    break;
                case 3: //FontSM
                    _intCharOffset = 8;
                    _intCharHeight = 16;

                    break;
            }

            // _pntTL/_pntBR hold the working corners and _rect the box used for the cell counts.
            // All three are filled by the border branches below.
            Point _pntTL = new Point();
            Point _pntBR = new Point();
            Rectangle _rect = new Rectangle();

            // The outline is always black and one pixel wide; FG and BG play no part in it.
            Pen _pen = new Pen(Color.Black, 1);

            // For a normal border, the box is exactly the shape, and its outline is drawn before
            // the background fill.
            if (border == 1) //Normal
            {
                _pntTL = this._shapeTL;
                _pntBR = this._shapeBR;

                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y;
                pG.DrawRectangle(_pen, _rect);
            }
            else if (border == 2) //3d
            {
                // For a 3d border, the outer outline is drawn two pixels taller than the shape.
                _pntTL = this._shapeTL;
                _pntBR = this._shapeBR;

                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y + 2;
                pG.DrawRectangle(_pen, _rect);


                // For a 3d border, the inner outline is inset by 2 pixels on every side, and
                // _pntTL/_pntBR keep those inset corners. A 100 by 30 shape gives a 96 by 26 inner
                // box, and the cell counts below come from that inner box.
                _pntTL.X = _pntTL.X + 2;
                _pntTL.Y = _pntTL.Y + 2;
                _pntBR.X = _pntBR.X - 2;
                _pntBR.Y = _pntBR.Y - 2;

                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y;
                pG.DrawRectangle(_pen, _rect);
            }
            else //NO Border
            {
                // With no border nothing is drawn, but _rect is still set, because the cell counts
                // and the background fill are taken from it.
                _pntTL = this._shapeTL;
                _pntBR = this._shapeBR;
                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y;
            }

            _intRectWidth = _pntBR.X - _pntTL.X;
            _intRectHeight = _pntBR.Y - _pntTL.Y;

            // Integer division drops any partial cell. With no border and a 100 by 20 shape in
            // LargeFont, this gives 100 / 12 = 8 columns and 20 / 16 = 1 row.
            _intNumberOfCharactersAcross = _rect.Width / _intCharOffset;
            _intNumberOfCharactersDown = _rect.Height / _intCharHeight;

            // The text origin moves 2 pixels in from the outline. For 3d, _pntTL was already inset
            // by 2, so glyphs start 4 pixels from the shape corner.
            if (border == 1) //Normal
            {
                _pntTL.X = _pntTL.X + 2;
                _pntTL.Y = _pntTL.Y + 2;
            }
            else if (border == 2) //3d
            {
                _pntTL.X = _pntTL.X + 2;
                _pntTL.Y = _pntTL.Y + 2;
            }

            Rectangle _rectangle = new Rectangle();

            // With an outline, the fill box is shrunk by one pixel on each side so the background
            // stays inside the outline. For 3d, that is inside the inner outline. A border of 0 or
            // less fills the whole box.
            if (border > 0)
            {
                _rectangle.X = _rect.X + 1;
                _rectangle.Y = _rect.Y + 1;
                _rectangle.Width = _rect.Width - 2;
                _rectangle.Height = _rect.Height - 2;




            }
            else
            {
                _rectangle.X = _rect.X;
                _rectangle.Y = _rect.Y;
                _rectangle.Width = _rect.Width;
                _rectangle.Height = _rect.Height;


            }



            // This brush uses BG and only paints the cell area; each glyph's own colours are
            // passed separately to displayPrizmchar.
            SolidBrush _myBrush = new SolidBrush(BG);

            int _intFrameHeight = 0;

            // The height is taken from the stored shape, not from the inset box, so the border
            // style does not affect this test.
            _intFrameHeight = _shapeBR.Y - _shapeTL.Y;

            // A shape shorter than one glyph row gives _intNumberOfCharactersDown = 0, and the
            // drawing loop then draws nothing. This block works out a box that would hold the
            // whole string on one row.
            if (_intFrameHeight < _intCharHeight)
            {
                switch (font)
                {
                    // All four font cases use the same formula with their own cell size. The width
                    // is _intCharOffset times the string length, plus 6 with an outline. The
                    // height is the cell height plus 8 for a normal border, plus 6 for 3d, or the
                    // bare cell height. Example: StandardFont, border 1, "123" gives 6 * 3 + 6 =
                    // 24 by 11 + 8 = 19.
                    case 0: //standard
                        if (border == 1)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 8);
                        else if (border == 2)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 6);
                        else
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)), _intCharHeight);
                        break;
                    case 1:
                        if (border == 1)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 8);
                        else if (border == 2)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 6);
                        else
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)), _intCharHeight);
                        break;
                    case 2:
                        if (border == 1)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 8);
                        else if (border == 2)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 6);
                        else
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)), _intCharHeight);
                        break;
                    case 3:
                        if (border == 1)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 8);
                        else if (border == 2)
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)) + 6, _intCharHeight + 6);
                        else
                            _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((_intCharOffset * _rdestring.Length)), _intCharHeight);
                        break;
                }
                // The computed box replaces the shape only while _blDatatypechnge is set. In the
                // 24 by 19 example the counts become 24 / 6 = 4 columns and 19 / 11 = 1 row.
                if (_blDatatypechnge)
                {
                    this._shapeTL.X = _rect.Left;
                    this._shapeTL.Y = _rect.Top;
                    this._shapeBR.X = _rect.Right;
                    this._shapeBR.Y = _rect.Bottom;
                    // _pntTL is reset to the new shape corner, so the 2-pixel text offset from
                    // above is not applied after a resize.
                    _pntTL = this._shapeTL;
                    _pntBR = this._shapeBR;
                    _intRectWidth = _pntBR.X - _pntTL.X;
                    _intRectHeight = _pntBR.Y - _pntTL.Y;
                    _intNumberOfCharactersAcross = _rect.Width / _intCharOffset;
                    _intNumberOfCharactersDown = _rect.Height / _intCharHeight;

                    // After a resize, the fill covers the whole new box with no one-pixel inset.
                    _rectangle.X = _rect.X;
                    _rectangle.Y = _rect.Y;
                    _rectangle.Width = _rect.Width;
                    _rectangle.Height = _rect.Height;
                    // Clearing the flag means a later call leaves the shape alone unless the flag
                    // is set again. The new height is also at least one cell, so the size test
                    // above fails next time.
                    _blDatatypechnge = false;
                }
            }

            // The background is painted after any outline drawn above. The inset fill box keeps
            // that outline visible in the non-resized case.
            pG.FillRectangle(_myBrush, _rectangle);

            SolidBrush _brush = new SolidBrush(textColorValue);
            int _iChar = 0;
            // Cells are filled row by row, left to right, and _intTextIndex walks the string once
            // across the whole grid.
            for (int _row = 0; _row < _intNumberOfCharactersDown; _row++)
            {
                for (int _col = 0; _col < _intNumberOfCharactersAcross; _col++)
                {
                    // A space (code 32) is used once the index passes the end. Because of the
                    // breaks below, this only happens for an empty string: its first cell gets a
                    // space glyph and the loops then stop.
                    if (!(_intTextIndex > (_rdestring.Length - 1)))  
                        _iChar = (int)_rdestring[_intTextIndex];
                    else
                        _iChar = 32; //ASCII for space

                    // The glyph offset is a per-font base plus a per-font stride times the
                    // character code. For '0' (code 48), StandardFont gives 6 * 48 = 288, and
                    // LargeFont gives 1536 + 24 * 48 = 2688.
                    switch (font)
                    {
                        case 0: //StandardFont
                            _intNumberOfStringCharToDisplay = 6 * _iChar;

                            break;
                        case 1: //LargeFont
                            _intNumberOfStringCharToDisplay = 1536 + (24 * _iChar);
                            break;
                        case 2: //XLargeFont
                            _intNumberOfStringCharToDisplay = 7680 + (96 * _iChar);

                            break;
                        case 3: //FontSM
                            _intNumberOfStringCharToDisplay = 32256 + (16 * _iChar);

                            break;
                    }
                    // Each cell is placed at the text origin plus column times pitch and row times
                    // height. The cell size, both colours and the glyph offset are passed so
                    // displayPrizmchar can draw that one character.
                    displayPrizmchar(_pntTL.X + (_col * _intCharOffset),
                       _pntTL.Y + (_row * _intCharHeight), _intCharOffset,
                        _intCharHeight, FG, BG, _intNumberOfStringCharToDisplay, pG);
                    _intTextIndex++;
                    // Stops the row as soon as the last character has been drawn, so cells after
                    // the text keep only the background fill.
                    if (!(_intTextIndex < _rdestring.Length))
                    {
                        break;

                    }
                }
                // This second check carries the stop out of the row loop, so no further rows are
                // started once the string is used up.
                if (!(_intTextIndex < _rdestring.Length))
                {
                    break;
                }
            }
        }


        /// <summary>
        /// Draws the string with GDI+ text drawing instead of glyph cells. It measures one sample
        /// character to set HeightOfChar/WidthOfChar and to estimate the full field width. A shape
        /// no taller than one character can be resized, with rules that depend on _rdeDataType,
        /// border and thickness. It then paints the background, draws the inset text and outlines
        /// the box.
        /// </summary>
        public void DisplayPrizmFontTextForResizingASCII(int font, int border, Color FG, Color BG, Graphics pG)
        {
            
           
            this._rdestring = GetRegDataEntryString(pG);
            int _intfontsize = 0;
            // The point size comes from ev3ScreenObject._Thickness through a fixed table running
            // from 4 → 12 up to 13 → 90. Any other thickness leaves the size at 0.
            switch (ev3ScreenObject._Thickness)
            {
                case 4:
                    _intfontsize = 12;
                    break;
                case 5:
                    _intfontsize = 14;
                    break;
                case 6:
                    _intfontsize = 18;
                    break;
                case 7:
                    _intfontsize = 22;
                    break;
                case 8:
                    _intfontsize = 30;
                    break;
                case 9:
                    _intfontsize = 42;
                    break;
                case 10:
                    _intfontsize = 50;
                    break;
                case 11:
                    _intfontsize = 62;
                    break;
                case 12:
                    _intfontsize = 72;
                    break;
                case 13:
                    _intfontsize = 90;
                    break;
             
            }
            // The chosen size is kept so the font can be rebuilt at the same size further down.
            int _iRdefontsize = _intfontsize;
            // The size is multiplied by the Graphics PageScale, so the measured and drawn text
            // follow the surface's scale. For example, thickness 5 at scale 1 gives a 14-point
            // font.
            Font f = new Font(CommonConstants.strFontName, _intfontsize * pG.PageScale, System.Drawing.FontStyle.Regular);
            // set up string.
            string _text = String.Empty;

            Int32 _widthchar = 0;

            // _rdeDataType 7 is measured with "W" and counts 4 columns. Every other type is
            // measured with "0" and counts 5 columns.
            if (this._rdeDataType == 7)
            {
                _widthchar = 4; _text = "W";
            }
            else
            {
                _widthchar = 5; _text = "0";
            }
            // Two pixels are added to the measured width. _extraWidth is set to 0 before it is
            // subtracted, so the width stays at measured width plus 2.
            SizeF _stringsize = pG.MeasureString(_text, f);
            _stringsize.Width += 2.0f;
            float _extraWidth = _stringsize.Width / 6.0f;
            _extraWidth = 0;
            _stringsize.Width -= _extraWidth;
            
            // Convert.ToUInt16 rounds the measured size to the nearest whole pixel. These two
            // values then drive the resize test, the resize formulas and the check that decides
            // whether text is drawn.
            this.HeightOfChar = Convert.ToUInt16(_stringsize.Height);
            this.WidthOfChar = Convert.ToUInt16(_stringsize.Width);
            Int32 _noofdigits = _widthchar;
            // DataType 5 or 1 adds one column, and a DecimalPoint above 0 adds another. For
            // example, a "0" that measures 10 becomes 12 wide; 5 columns + 1 + 1 = 7, so the field
            // width is 84.
            if (this.DataType == 5 || this.DataType == 1) _noofdigits++;

            _stringsize.Width = _stringsize.Width * (_noofdigits + (this.DecimalPoint > 0 ? 1 : 0));

            // rect starts as the current shape. Its width and height are taken again after the
            // resize block, so they reflect any new corners.
            Rectangle rect = new Rectangle();
            rect.X = this.ShapeTL.X;
            rect.Y = this.ShapeTL.Y;
            rect.Width = this.ShapeBR.X - this.ShapeTL.X;
            rect.Height = this.ShapeBR.Y - this.ShapeTL.Y;

            // Text is laid out from the top-left corner. LineLimit lays out only whole lines that
            // fit the layout rectangle, so a line that would be cut off at the bottom is not
            // drawn.
            StringFormat stringFormat = new StringFormat();

            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.FormatFlags |= StringFormatFlags.LineLimit;

            SolidBrush _myBrush = new SolidBrush(BG);

            int _intFrameHeight = 0;

            _intFrameHeight = _shapeBR.Y - _shapeTL.Y;

            // This test uses <=, so a shape exactly one character tall also qualifies for
            // resizing.
            if (_intFrameHeight <= this.HeightOfChar)
            {
                // Resizing happens only while _blDatatypechnge is set. The flag is cleared at the
                // end of this block for every data type, including types that have no resize
                // branch.
                if (this._blDatatypechnge)
                {
                    // For type 7, both corners are derived from the measurement. BR.Y = TL.Y +
                    // measured height + HeightOfChar / k + pad. BR.X = TL.X + field width − one
                    // character − a trim. HeightOfChar is an integer, so HeightOfChar / k is
                    // integer division.
                    if (this._rdeDataType == 7)
                    {
                        // The border value picks the vertical pad. Border 0 adds nothing, border 1
                        // adds 4 (3 at thickness 11), and border 2 adds 8 (7 at thickness 11). A
                        // border outside 0 to 2 leaves the shape unchanged.
                        switch (border)
                        {
                            case 0:
                                switch (ev3ScreenObject._Thickness)    
                                {
                                    case 4:
                                        // Example at TL (10,20) with measured height 19,
                                        // HeightOfChar 19, WidthOfChar 12 and field width 48: Y =
                                        // 20 + 19 + 19 / 4 = 43, and X = 10 + 48 − 12 − 12 = 34.
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 12.0f);
                                        break;
                                    
                                    case 5:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 14.0f);
                                        break;
                                    
                                    case 6:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 6) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 19.0f);
                                        break;
                                    
                                    case 7:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 7) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 22.0f);
                                        break;
                                    
                                    case 8:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 9) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 30.0f);
                                        break;
                                    
                                    case 9:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 12) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 41.0f);
                                        break;
                                    
                                    case 10:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 14) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 49.0f);
                                        break;
                                    
                                    case 11:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 17) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 61.0f);
                                        break;
                                    
                                    case 12:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 20) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 71.0f);
                                        break;
                                    
                                    case 13:
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 88.0f);
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 25) - 0);
                                        break;
                                    
                                    // When the thickness is outside the table, this fallback uses
                                    // divisor 17 and adds 38 to the width instead of trimming it.
                                    default:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 17) - 0);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar + 38.0f);
                                        break;
                                }
                                break;
                            // With a normal border, each trim is 3 or 4 pixels smaller than for
                            // border 0 (12 → 9, 88 → 84). This leaves room for the outline.
                            case 1:
                                switch (ev3ScreenObject._Thickness)
                                {

                                    
                                    case 4:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 9.0f);
                                        break;
                                    
                                    case 5:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 11.0f);
                                        break;
                                    
                                    case 6:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 6) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 15.0f);
                                        break;
                                    
                                    case 7:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 7) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 19.0f);
                                        break;
                                    
                                    case 8:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 9) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 27.0f);
                                        break;
                                    
                                    case 9:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 12) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 37.0f);
                                        break;
                                    
                                    case 10:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 14) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 45.0f);
                                        break;
                                    
                                    case 11:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 17) + 3.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 57.0f);
                                        break;
                                    
                                    case 12:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 20) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 67.0f);
                                        break;
                                    
                                    case 13:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 25) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 84.0f);
                                        break;
                                    
                                    default:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 17) + 4.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 57.0f);
                                        break;
                                }
                                break;
                            // With a 3d border, each trim is 4 pixels smaller again than for
                            // border 1 (9 → 5, 84 → 80). This leaves room for the second outline.
                            case 2:
                                switch (ev3ScreenObject._Thickness)   
                                {
                                    case 4:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 5.0f);
                                        break;
                                    
                                    case 5:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 7.0f);
                                        break;
                                    
                                    case 6:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 6) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 11.0f);
                                        break;
                                    
                                    case 7:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 7) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 15.0f);
                                        break;
                                    
                                    case 8:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 9) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 23.0f);
                                        break;
                                    
                                    case 9:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 12) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 33.0f);
                                        break;
                                    
                                    case 10:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 14) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 41.0f);
                                        break;
                                    
                                    case 11:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 17) + 7.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 53.0f);
                                        break;
                                    
                                    case 12:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 20) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 63.0f);
                                        break;
                                    
                                    case 13:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 25) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 80.0f);
                                        break;
                                    
                                    default:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 17) + 8.0f);
                                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width - this.WidthOfChar - 57.0f);
                                        break;
                                }
                                break;
                        }
                    }
                    else if (this._rdeDataType == 6)
                    {
                        // For type 6, BR.X = TL.X + field width + one character, minus half a
                        // character when there is a decimal point. Example: 10 + 84 + 12 − 6 =
                        // 100.
                        _shapeBR.X = Convert.ToInt32(_shapeTL.X + _stringsize.Width +
                            (this.WidthOfChar) + ((this.DecimalPoint > 0 ? -this.WidthOfChar /2 :0)));
                        
                        // Only the bottom edge depends on border and thickness here. Borders 0 and
                        // 1 add HeightOfChar / 4 or / 2, minus an amount that grows with
                        // thickness. Border 2 uses divisors from 1.5 to 9.
                        switch (border)
                        {
                            case 0:

                                switch (ev3ScreenObject._Thickness)
                                {
                                    case 4:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4)); 
                                        break;
                                    case 5:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4));
                                        break;
                                    case 6:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) );
                                        break;
                                    case 7:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) -4);
                                        break;
                                    case 8:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) -7);
                                        break;
                                    case 9:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) -12);
                                        break;
                                    case 10:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) -15);
                                        break;
                                    case 11:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) - 20);
                                        break;
                                    case 12:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) - 24);
                                        break;
                                    case 13:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) - 32);
                                        break;
                                    default: _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 7)); 
                                        break;
                                }
                                break;
                            case 1:
                                switch (ev3ScreenObject._Thickness)
                                {
                                    case 4:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 2) -1);
                                        break;
                                    case 5:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 2) - 2);
                                        break;
                                    case 6:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 2) - 5);
                                        break;
                                    case 7:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4));
                                        break;
                                    case 8:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) -3);
                                        break;
                                    case 9:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) -8);
                                        break;
                                    case 10:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) -11);
                                        break;
                                    case 11:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) - 16);
                                        break;
                                    case 12:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 4) - 20);
                                        break;
                                    case 13:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar /4) - 28);
                                        break;
                                    default: _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 7)); 
                                        break;
                                }
                                break;
                            case 2:
                                switch (ev3ScreenObject._Thickness)
                                {
                                    case 4:
                                        // A divisor written as 1.5, 2.5 or 3.5 makes the division
                                        // floating point. HeightOfChar 19 / 1.5 ≈ 12.67, and
                                        // Convert.ToInt32 rounds the total to the nearest pixel.
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 1.5)); 
                                        break;
                                    case 5:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 1.5) - 3);
                                        break;
                                    case 6:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 2) - 2 );
                                        break;
                                    case 7:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 2.5) - 2 );
                                        break;
                                    case 8:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 3.5) - 1);
                                        break;
                                    case 9:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 5) - 1);
                                        break;
                                    case 10:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 6));
                                        break;
                                    case 11:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 7) - 1);
                                        break;
                                    case 12:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 9));
                                        break;
                                    case 13:
                                        _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 9) - 3);
                                        break;
                                    default: _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + _stringsize.Height + (this.HeightOfChar / 11)); 
                                        break;
                                }
                                break;
                        }
                    }
                    // The flag is cleared whether or not a branch above moved the corners.
                    this._blDatatypechnge = false;
                }
            }
          
            // Both branches give the same width. The height is also read again, so rect matches
            // the shape after any resize.
            if (this._rdeDataType == 6) rect.Width = this.ShapeBR.X - this.ShapeTL.X;
            else rect.Width = this.ShapeBR.X - this.ShapeTL.X;
            
            rect.Height = this.ShapeBR.Y - this.ShapeTL.Y;

            // The background covers the whole shape; the outlines are drawn afterwards so they sit
            // on top.
            pG.FillRectangle(_myBrush, rect);

            // NumberOfDigits is reset to 5 on every call. DisplayWindowsFontTextForResizingASCII
            // reads it as its column count.
            this.NumberOfDigits = 5;

            
            _intfontsize = _iRdefontsize;
            
            
            // The font is rebuilt at the same scaled size that was used for measuring.
            f = new Font(CommonConstants.strFontName, _intfontsize * pG.PageScale, System.Drawing.FontStyle.Regular);

            // ShapeBorder is raised by one only for the DrawString call below and lowered again
            // right after. The two steps must stay paired, or the stored border value drifts on
            // every redraw.
            this.ShapeBorder = (byte)(this.ShapeBorder + 1);
            
            // The text box is inset by ShapeBorder * 2 on each side. Text is drawn only if that
            // box is still taller than one character. Example: ShapeBorder 0 raised to 1 gives a
            // 2-pixel margin, so a 30-pixel shape leaves 26 > 19 and the text is drawn.
            if (this._shapeBR.Y - this._shapeTL.Y - (this.ShapeBorder * 4) > this.HeightOfChar)
                pG.DrawString(_rdestring, f,
                    new SolidBrush(this.textColorValue),
                    new RectangleF((float)this._shapeTL.X + (this.ShapeBorder * 2),
                                   (float)this._shapeTL.Y + (this.ShapeBorder * 2),
                                    this._shapeBR.X - this._shapeTL.X - (this.ShapeBorder * 4),
                                    this._shapeBR.Y - this._shapeTL.Y - (this.ShapeBorder * 4)),
                                    stringFormat);
             this.ShapeBorder = (byte)(this.ShapeBorder - 1);
            // Any border of 1 or more gets an outline around the full shape, drawn after the text.
            if (border >= 1)
                pG.DrawRectangle(Pens.Black, rect);
            // A 3d border adds a second outline 2 pixels inside the first, so it is 4 pixels
            // smaller in each dimension.
            if (border == 2)
            {
                rect.X = this.ShapeTL.X + 2;
                rect.Y = this.ShapeTL.Y + 2;
                rect.Width = this.ShapeBR.X - this.ShapeTL.X - 4;
                rect.Height = this.ShapeBR.Y - this.ShapeTL.Y - 4;
                pG.DrawRectangle(Pens.Black, rect);
            }
        }

        /// <summary>
        /// Draws the string in the entry's mapped Windows font (_rdeMappedFont). It follows the
        /// same measure, fill, inset-draw and outline steps as the thickness-based variant. Its
        /// outlines are laid out like the glyph-cell method, and its resize rule is a single
        /// formula based on string length.
        /// </summary>
        public void DisplayWindowsFontTextForResizingASCII(int font, int border, Color FG, Color BG, Graphics pG)
        {
            
            this._rdestring = GetRegDataEntryString(pG);

            // set up font.
            string fontName = this._rdeMappedFont.Name;
            // Convert.ToInt32 rounds the font's float size to the nearest whole point, so 9.75
            // becomes 10. The font is then scaled by PageScale.
            int _intfontsize = Convert.ToInt32(this._rdeMappedFont.Size);
            FontStyle fontStyle = this._rdeMappedFont.Style;

            int _iRdefontsize = _intfontsize;
            Font f = new Font(fontName, _intfontsize * pG.PageScale, fontStyle);

            // set up string.
            string _text = "0";

            // Always measures "0", whatever the data type, and adds 2 pixels to the width.
            SizeF _stringsize = pG.MeasureString(_text, f);
            _stringsize.Width += 2.0f;
            float _extraWidth = _stringsize.Width / 6.0f;
            _extraWidth = 0;
            _stringsize.Width -= _extraWidth;

            this.HeightOfChar = Convert.ToUInt16(_stringsize.Height);
            this.WidthOfChar = Convert.ToUInt16(_stringsize.Width);
            // The column count comes from NumberOfDigits, which
            // DisplayPrizmFontTextForResizingASCII sets to 5.
            Int32 _noofdigits = NumberOfDigits;

            // DataType 5 or 1 adds one column, and a decimal point adds one more, as in the
            // thickness-based variant.
            if (this.DataType == 5 || this.DataType == 1) _noofdigits++;

            _stringsize.Width = _stringsize.Width * (_noofdigits + (this.DecimalPoint > 0 ? 1 : 0));

            Rectangle rect = new Rectangle();
            rect.X = this.ShapeTL.X;
            rect.Y = this.ShapeTL.Y;
            rect.Width = this.ShapeBR.X - this.ShapeTL.X;
            rect.Height = this.ShapeBR.Y - this.ShapeTL.Y;

            StringFormat stringFormat = new StringFormat();

            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.FormatFlags |= StringFormatFlags.LineLimit;

            SolidBrush _myBrush = new SolidBrush(BG);

            Point _pntTL = new Point();
            Point _pntBR = new Point();
            Rectangle _rect = new Rectangle();

            Pen _pen = new Pen(Color.Black, 1);

            // The outlines are drawn before the fill, with the same geometry as the glyph-cell
            // method: one box for a normal border, and for 3d an outer box 2 pixels taller plus an
            // inner box inset by 2.
            if (border == 1) //Normal
            {
                _pntTL = this._shapeTL;
                _pntBR = this._shapeBR;

                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y;
                pG.DrawRectangle(_pen, _rect);
            }
            else if (border == 2) //3d
            {
                _pntTL = this._shapeTL;
                _pntBR = this._shapeBR;

                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y + 2;
                pG.DrawRectangle(_pen, _rect);


                _pntTL.X = _pntTL.X + 2;
                _pntTL.Y = _pntTL.Y + 2;
                _pntBR.X = _pntBR.X - 2;
                _pntBR.Y = _pntBR.Y - 2;

                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y;
                pG.DrawRectangle(_pen, _rect);
            }
            else //NO Border
            {
                _pntTL = this._shapeTL;
                _pntBR = this._shapeBR;
                _rect.X = _pntTL.X;
                _rect.Y = _pntTL.Y;
                _rect.Width = _pntBR.X - _pntTL.X;
                _rect.Height = _pntBR.Y - _pntTL.Y;
            }          

            int _intFrameHeight = 0;

            // The height is taken from the stored shape, so the inset corners used by the 3d
            // outline do not affect the test.
            _intFrameHeight = _shapeBR.Y - _shapeTL.Y;

            // This test is strictly less than, so a shape exactly one character tall is not
            // resized here.
            if (_intFrameHeight < this.HeightOfChar)
            {

                   // The width allows WidthOfChar / 1.5 per character (floating division), plus 6
                   // with an outline. The height is HeightOfChar plus 8, or plus 6 for 3d.
                   // Example: WidthOfChar 12, five characters, border 1 gives 8 * 5 + 6 = 46 by 19
                   // + 8 = 27.
                   if (border == 1)
                        _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((this.WidthOfChar / 1.5 * _rdestring.Length)) + 6, this.HeightOfChar + 8);
                    else if (border == 2)
                        _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((this.WidthOfChar / 1.5 * _rdestring.Length)) + 6, this.HeightOfChar + 6);
                    else
                        _rect = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32((this.WidthOfChar / 1.5 * _rdestring.Length)), this.HeightOfChar + 8);
                // The new box replaces the shape and becomes the fill rectangle only while
                // _blDatatypechnge is set. Otherwise the computed box is discarded.
                if (this._blDatatypechnge)
                {
                    this._shapeTL.X = _rect.Left;
                    this._shapeTL.Y = _rect.Top;
                    this._shapeBR.X = _rect.Right;
                    this._shapeBR.Y = _rect.Bottom;
                    rect.X = _rect.X;
                    rect.Y = _rect.Y;
                    rect.Width = _rect.Width;
                    rect.Height = _rect.Height;

                    // Clearing the flag here limits the resize to once per flag being set.
                    this._blDatatypechnge = false;


                }


            }

            // This fill covers the rectangle the first outlines were drawn on and can paint over
            // parts of them. The closing outline calls redraw them on top.
            pG.FillRectangle(_myBrush, rect);


            // The font is rebuilt from the same name, rounded size and style.
            f = new Font(fontName, _intfontsize * pG.PageScale, fontStyle);

            
           
            // The border is raised by one for this DrawString only, giving the same
            // 2-pixel-per-border inset as the other variant, and is restored right after.
            this.ShapeBorder = (byte)(this.ShapeBorder + 1);
            
            // Text is drawn only if the inset box is taller than one measured character.
            if (this._shapeBR.Y - this._shapeTL.Y - (this.ShapeBorder * 4) > this.HeightOfChar)
                    pG.DrawString(_rdestring, f,
                        new SolidBrush(this.textColorValue),
                        new RectangleF((float)this._shapeTL.X + (this.ShapeBorder * 2),
                                       (float)this._shapeTL.Y + (this.ShapeBorder * 2),
                                        this._shapeBR.X - this._shapeTL.X - (this.ShapeBorder * 4),
                                        this._shapeBR.Y - this._shapeTL.Y - (this.ShapeBorder * 4)),
                                        stringFormat);
            this.ShapeBorder = (byte)(this.ShapeBorder - 1);


            // A border of 1 or more redraws the full-shape outline over the background and text.
            if (border >= 1)
                pG.DrawRectangle(Pens.Black, rect);
            // A 3d border redraws the inner outline, 2 pixels inside the shape on every side.
            if (border == 2)
            {
                rect.X = this.ShapeTL.X + 2;
                rect.Y = this.ShapeTL.Y + 2;
                rect.Width = this.ShapeBR.X - this.ShapeTL.X -4;
                rect.Height = this.ShapeBR.Y - this.ShapeTL.Y -4;
                pG.DrawRectangle(Pens.Black, rect);
            }

        }

        #endregion
    }
    #endregion


}
