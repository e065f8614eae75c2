/*
 * Models a password keypad drawing object on top of Rectangular. It has an edit field strip along
 * the top and a set of keys, 13 by default, each a KeypadKeys instance held in KeysInformation.
 * Construction fills defaults through SetDefaultProperties. Draw recomputes the edit field corners
 * for the current product and walks a grid of cells, giving each key its size, corners and
 * visibility before drawing it; the key style decides which cells a key spans and whether it is
 * shown. Write and Read stream the binary screen record in the same field order and then hand each
 * key its own record, and WriteTaskInfo and ReadTaskInfo do the same for per-key task lists.
 * WriteXML and ReadXML keep the settings in one XML file per object type, with rows matched by
 * ObjID.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;

namespace ClassList
{
    /// <summary>
    /// Serializable covers the instance fields; the static counter below belongs to no instance and
    /// so is not saved with one.
    /// </summary>
    [Serializable()]
    class KeypadPassword : Rectangular //Inheriting Rectangular class
    {
        #region Constants

        /// <summary>
        /// Counter shared by all instances despite the region name. The two geometry constructors
        /// add one to it and copy the new value into _keypadpasswordObjectCount, so the first
        /// keypad created gets 1, the second 2, and so on. The copy constructor leaves it alone.
        /// </summary>
        static UInt32 _keypadpasswordObjectID = 0;

        #endregion



        #region private member

        /// <summary>
        /// Language count passed to each key's SetDefaultPropertiesOfKeys and saved to XML;
        /// SetDefaultProperties sets it to 1.
        /// </summary>
        private Int16 _keypadpasswordNoOfLang;
        /// <summary>
        /// One entry per key. Loops throughout index it up to NumberOfKeys, so its length must be
        /// at least NumberOfKeys.
        /// </summary>
        private KeypadKeys[] _keypadpasswordKeys;
        private byte _keypadpasswordGapWidth;
        private byte _keypadpasswordGapHeight;
        private byte _keypadpasswordKeyWidth = 25;
        private byte _keypadpasswordKeyHeight = 15;
        /// <summary>
        /// Key count as a byte. SetDefaultProperties and Read set it to 13, while ReadXML takes it
        /// from the file.
        /// </summary>
        private byte _keypadpasswordNumberofKeys;
        /// <summary>
        /// The edit field corners are overwritten on every Draw from the keypad rectangle and
        /// product. Values set elsewhere last only until the next draw, and Write emits whatever is
        /// held at that time.
        /// </summary>
        private Point _keyPadpasswordEditFieldTL;
        private Point _keyPadpasswordEditFieldBR;
        private byte _keypadpasswordEditFieldTextFontIndex;
        private byte _keypadpasswordEditFieldTextColor;
        private byte _keypadpasswordEditFieldFillColor;
        /// <summary>
        /// Row indexes into ProductDataInfo.ColorArray, whose first three columns are used as red,
        /// green and blue. Draw fills with them only on FP4030MT products. Defaults are 0 for the
        /// keypad and 1 for the display area.
        /// </summary>
        private byte _keypadBGColor ;
        private byte _keypadDispAreaBGColor ;
        // Number-of-rows for configuration of KeypadNumeric
        private int _keyPadpasswordNoOfRow = 4;
        // Number of column in KeypadNumeric shape
        private int _keyPadpasswordNoOfCol = 4;
        /// <summary>
        /// Ordinal taken from the static counter at construction, starting at 1.
        /// </summary>
        private UInt32 _keypadpasswordObjectCount = 0;
       
       
        #endregion

        #region Construction

        /// <summary>
        /// Default keypad: a 10 by 10 rectangle at the origin with zero thickness. The corners are
        /// set before SetDefaultProperties because it centres the edit field on them. This
        /// constructor does not allocate _rectanglePixelArray.
        /// </summary>
        public KeypadPassword()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.KEYPADPASSWORD);
            _shapeID = DrawingObjects.KEYPADPASSWORD;
            // Chained assignment: the shared counter is incremented first and the new value is
            // stored, so both end up equal.
            _keypadpasswordObjectCount = _keypadpasswordObjectID = _keypadpasswordObjectID + 1;
            _shapeEV3Shape._Thickness = 0;
            SetDefaultProperties();
        }

        public KeypadPassword(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.KEYPADPASSWORD;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.KEYPADPASSWORD);
            _keypadpasswordObjectCount = _keypadpasswordObjectID = _keypadpasswordObjectID + 1;
            // The size is inclusive on both axes: corners (0,0) and (9,4) give 10 * 5 = 50 bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            SetDefaultProperties();
        }

        /// <summary>
        /// Deep-copies another keypad. Keys are cloned one by one through the KeypadKeys copy
        /// constructor, so the two keypads do not share key objects. It does not call
        /// SetDefaultProperties, does not bump the static counter, and leaves
        /// _keypadpasswordObjectCount at its initial 0.
        /// </summary>
        public KeypadPassword(KeypadPassword pK)
        {
            _shapeTL.X = pK.ShapeTL.X;
            _shapeTL.Y = pK.ShapeTL.Y;
            _shapeBR.X = pK.ShapeBR.X;
            _shapeBR.Y = pK.ShapeBR.Y;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.KEYPADPASSWORD;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.KEYPADPASSWORD);
            // NumberOfKeys must be set before the array is allocated, as both the array length and
            // the loop read it; pK must hold at least that many keys.
            NumberOfKeys = pK.NumberOfKeys;
            KeysInformation = new KeypadKeys[NumberOfKeys];

            for (int i = 0; i < NumberOfKeys; i++)
                KeysInformation[i] = new KeypadKeys(pK.KeysInformation[i]);

            EditFieldTL = pK.EditFieldTL;

            EditFieldBR = pK.EditFieldBR;

            EditFieldTextFontIndex = pK.EditFieldTextFontIndex;

            EditFieldTextColor = pK.EditFieldTextColor;

            EditFieldFillColor = pK.EditFieldFillColor;

            GapWidth = pK.GapWidth;

            GapHeight = pK.GapHeight;

            KeyWidth = pK.KeyWidth;

            KeyHeight = pK.KeyHeight;
            
            NoOfRow = pK.NoOfRow;

            NoOfCol = pK.NoOfCol;

            NoOfLanguage = pK.NoOfLanguage;

            // Private fields of pK are readable here because C# access is per class, not per
            // instance.
            _keypadBGColor = pK._keypadBGColor;

            _keypadDispAreaBGColor = pK._keypadDispAreaBGColor;

        }

        #endregion

        #region override function

        /// <summary>
        /// Steps, in order: normalise the corners, fill the background (FP4030MT only), place the
        /// edit field for the product family, fill it (FP4030MT only), move the top edge below the
        /// edit field, then lay out and draw the keys. A vertical FP4030MT uses 7 rows by 2
        /// columns; everything else uses 4 by 4. Finally the unnormalised shape corners are copied
        /// into _shapeEV3Shape.
        /// </summary>
        public override void Draw(Graphics pG)
        {

            int rectangleTLX = _shapeTL.X;
            int rectangleTLY = _shapeTL.Y;
            int rectangleBRX = _shapeBR.X;
            int rectangleBRY = _shapeBR.Y;
            int keyHighlight1X = 0;
            int keyHighlight2Y = 0;
            int j = 0;
            int m = 0;
            int gapW = GapWidth;
            int gapH = GapHeight;
            int editFieldTextHeight = 27;

            int temp;

            // Swapping makes TL the smaller corner, so a rectangle dragged up or left still lays
            // out correctly. Only these locals are swapped, not _shapeTL or _shapeBR.
            if (rectangleTLX > rectangleBRX)
            {
                temp = rectangleTLX;
                rectangleTLX = rectangleBRX;
                rectangleBRX = temp;
            }

            if (rectangleTLY > rectangleBRY)
            {
                temp = rectangleTLY;
                rectangleTLY = rectangleBRY;
                rectangleBRY = temp;
            }

            // Width and height are plain differences, not inclusive: corners at 10 and 210 give
            // 200.
            _shapeHeight = rectangleBRY - rectangleTLY;
            _shapeWidth = rectangleBRX - rectangleTLX;

            Rectangle Rect = new Rectangle(rectangleTLX, rectangleTLY, rectangleBRX - rectangleTLX, rectangleBRY - rectangleTLY);

            if (CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductIdentifier))
            {
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_keypadBGColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[_keypadBGColor, 1],
                                         CommonConstants.ProductDataInfo.ColorArray[_keypadBGColor, 2])), Rect);
            }

            // Each branch centres the edit field on the rectangle's midpoint using half of
            // editFieldTextHeight (27 / 2 = 13 in integer division) plus a product-specific
            // offset. For a 200-wide rectangle at X 0, the default branch gives X 87 to 113 and Y
            // 3 to 12, a 9-pixel strip. This FP5043/FP3035 branch gives X 77 to 126 and Y 2 to 19.
            // Convert.ToInt16 throws OverflowException if a coordinate leaves the Int16 range.
            if (CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductIdentifier) ||
                CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier))
            {
                EditFieldTL = new Point(Convert.ToInt16(rectangleTLX - 10 + ((rectangleBRX - rectangleTLX) / 2) - (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 2));
                EditFieldBR = new Point(Convert.ToInt16(rectangleTLX + 13 + ((rectangleBRX - rectangleTLX) / 2) + (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 7 + 3 + 9));
            }
            else if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductIdentifier))
            {
                // FP5070: for the same 200-wide rectangle this gives X 53 to 150 and Y 2 to 35.
                EditFieldTL = new Point(Convert.ToInt16(rectangleTLX - 34 + ((rectangleBRX - rectangleTLX) / 2) - (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 2));
                EditFieldBR = new Point(Convert.ToInt16(rectangleTLX + 37 + ((rectangleBRX - rectangleTLX) / 2) + (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 23 + 3 + 9));
            }
            else if (CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductIdentifier))
            {
                // FP5121 mirrors FP5070 with the horizontal offsets swapped: X 50 to 147, Y 2 to
                // 35.
                EditFieldTL = new Point(Convert.ToInt16(rectangleTLX - 37 + ((rectangleBRX - rectangleTLX) / 2) - (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 2));
                EditFieldBR = new Point(Convert.ToInt16(rectangleTLX + 34 + ((rectangleBRX - rectangleTLX) / 2) + (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 23 + 3 + 9));
            }
            else
            {
                EditFieldTL = new Point(Convert.ToInt16(rectangleTLX + ((rectangleBRX - rectangleTLX) / 2) - (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 3));
                EditFieldBR = new Point(Convert.ToInt16(rectangleTLX + ((rectangleBRX - rectangleTLX) / 2) + (editFieldTextHeight / 2)), Convert.ToInt16(rectangleTLY + 3 + 9));
            }
            // The display area rectangle is built from the corners just computed, so its size
            // follows the product branch taken.
            Rectangle rectDispArea = new Rectangle(EditFieldTL.X, EditFieldTL.Y, EditFieldBR.X - EditFieldTL.X, EditFieldBR.Y - EditFieldTL.Y);

            if (CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductIdentifier))
            {
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_keypadDispAreaBGColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[_keypadDispAreaBGColor, 1],
                                         CommonConstants.ProductDataInfo.ColorArray[_keypadDispAreaBGColor, 2])), rectDispArea);
            }
            // Keys start 3 pixels below the edit field. With the default branch's 9-pixel strip, a
            // keypad whose top is 0 lays out its key grid from Y 12. The bottom edge is unchanged,
            // so a taller edit field leaves less height for keys.
            rectangleTLY = rectangleTLY + (EditFieldBR.Y - EditFieldTL.Y) + 3;


            /* Configuration of keypad */

            //4030MT
            if (CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductIdentifier) && CommonConstants._isProductVertical)
            {
                // Vertical 4030MT: two columns, each half the width less two gaps. Width 100 with
                // gap 2 gives 50 - 4 = 46.
                int styleWidth = ((rectangleBRX - rectangleTLX) / 2 - gapW - gapW);
                // The height is split eight ways for seven rows, plus 1, less the gap and a ninth
                // of it. A key area 160 high with gap 2 gives 20 + 1 - 2 - 0 = 19.
                int styleHeight = ((rectangleBRY - rectangleTLY) / 8) + 1 - gapH - (gapH / 9);
                // j runs across all cells in row order and is the key index; the break below ends
                // the column loop once the last key is placed. With 13 keys, key 12 lands in row
                // 7, column 1.
                for (int row = 1; row <= 7; row++)
                {
                    for (int col = 1; col <= 2; col++, j++)
                    {

                        // Every cell first resets the gaps and sets KeyShown to true. A key hidden
                        // by an earlier cell's merge therefore stays hidden only if its own branch
                        // hides it again.
                        KeysInformation[j].ButtonHorizontalGap = gapW;
                        KeysInformation[j].ButtonVerticalGap = gapH;
                        KeysInformation[j].KeyShown = true;

                        // A single-cell key in column c starts at styleWidth*(c-1) + gap*c from
                        // the left edge, so a gap sits before each column; rows follow the same
                        // rule.
                        if (KeysInformation[j].KeyStyleForEachKey == (int)KeyStyle.ONE)
                        {
                            KeysInformation[j].ButtonWidth = styleWidth;
                            KeysInformation[j].ButtonHeight = styleHeight;
                            KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + gapW * col, rectangleTLY + styleHeight * (row - 1) + gapH * row);
                            KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + gapW * col + styleWidth, styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                        }
                        else if (KeysInformation[j].KeyStyleForEachKey == (int)KeyStyle.FOUR_IN_ONE)
                        {
                            // here condition and style changes
                            if (col != 4)
                            {
                                // In a four-in-one group, only the key that names itself as
                                // StyleFirstKey is placed, spanning two cells plus the gap between
                                // them. Other keys of the group met here are hidden.
                                if (KeysInformation[j].StyleFirstKey == j)
                                {
                                    KeysInformation[j].ButtonWidth = styleWidth * 2 + gapW;
                                    KeysInformation[j].ButtonHeight = styleHeight;
                                    KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + (gapW * col), rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                    KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + ((gapW * (col + 1)) + (styleWidth * 2)), styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                    // The wide key is drawn at once. j and col are then both
                                    // advanced, so the loop's own increments step past the cell it
                                    // covers. The next key is marked hidden and still reaches the
                                    // Draw call at the bottom of this cell.
                                    KeysInformation[j++].Draw(pG);
                                    // Guards the case where the wide key is the last entry in the
                                    // array.
                                    if (KeysInformation.Length > j)
                                    {
                                        KeysInformation[j].KeyShown = false;
                                    }
                                    col++;
                                }
                                else
                                {
                                    KeysInformation[j].KeyShown = false;
                                }
                            }
                            else
                            {
                                KeysInformation[j].ButtonWidth = styleWidth * 2 + gapW;
                                KeysInformation[j].ButtonHeight = styleHeight;
                                KeysInformation[j].ShapeTL = new Point(-gapW + rectangleTLX + styleWidth * (col - 2) + (gapW * col), rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                KeysInformation[j].ShapeBR = new Point(-gapW + rectangleTLX + styleWidth * (col - 2) + ((gapW * (col + 1)) + (styleWidth * 2)), styleHeight + rectangleTLY + styleHeight * (row - 1) + gapW * row);
                            }
                        }
                        else if (KeysInformation[j].KeyStyleForEachKey == (int)KeyStyle.THREE_IN_ONE)
                        {
                            // A three-in-one key is two cells by two cells including the gaps. It
                            // is anchored so its bottom-right corner is the current cell's and it
                            // reaches one column left and one row up.
                            KeysInformation[j].ButtonWidth = styleWidth * 2 + gapW;
                            KeysInformation[j].ButtonHeight = styleHeight * 2 + gapH;
                            KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + gapW * (col - 1) - styleWidth, rectangleTLY + styleHeight * (row - 1) + gapH * (row - 1) - styleHeight);
                            KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + ((gapW * col) + styleWidth), styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                            // keyHighlight1X counts the three-in-one cells met so far in this
                            // draw; only every third one is shown.
                            keyHighlight1X++;

                            if (keyHighlight1X % 3 == 0)
                                KeysInformation[j].KeyShown = true;
                            else
                                KeysInformation[j].KeyShown = false;
                        }
                        else
                        {
                            // Remaining styles (listed as TWO_IN_ONE in WriteKeyInformation): away
                            // from column 1, the key takes the two-by-two block ending at the
                            // current cell, computed with gapH horizontally. It is shown only when
                            // it is its group's first key.
                            if (col != 1)
                            {
                                KeysInformation[j].ButtonWidth = styleWidth * 2 + gapH;
                                KeysInformation[j].ButtonHeight = styleHeight * 2 + gapW;

                                KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + gapH * (col - 1) - styleWidth,
                                    rectangleTLY + styleHeight * (row - 1) + gapH * (row - 1) - styleHeight);
                                KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + ((gapH * col) + styleWidth),
                                    styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                keyHighlight2Y++;
                                if (KeysInformation[j].StyleFirstKey == (Convert.ToByte(j)))
                                {
                                    KeysInformation[j].KeyShown = true;
                                    keyHighlight2Y = 0;
                                }
                                else
                                {
                                    KeysInformation[j].KeyShown = false;
                                }

                            }
                            else
                            {
                                // In column 1 the block instead starts at the current cell and
                                // extends one column right and one row down.
                                if (KeysInformation.Length > j + 4)
                                {
                                    KeysInformation[j].ButtonWidth = styleWidth * 2 + gapH;
                                    KeysInformation[j].ButtonHeight = styleHeight * 2 + gapW;

                                    KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * col + gapH * col - styleWidth,
                                                   rectangleTLY + styleHeight * row + gapH * row - styleHeight);
                                    KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * col + ((gapH * (col + 1)) + styleWidth),
                                        styleHeight + rectangleTLY + styleHeight * row + gapH * (row + 1));
                                    // Hides the keys at j+1, j+4 and j+5.
                                    KeysInformation[j + 1].KeyShown = false;
                                    KeysInformation[j + 4].KeyShown = false;
                                    KeysInformation[j + 4 + 1].KeyShown = false;

                                    keyHighlight2Y++;
                                    if (KeysInformation[j].StyleFirstKey == (Convert.ToByte(j)))
                                        KeysInformation[j].KeyShown = true;
                                    else
                                        KeysInformation[j].KeyShown = false;
                                }
                                else
                                {
                                    KeysInformation[j].ButtonWidth = styleWidth * 2 + gapH;
                                    KeysInformation[j].ButtonHeight = styleHeight * 2 + gapW;
                                    KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * col + gapH * col - styleWidth,
                                                   rectangleTLY + styleHeight * row + gapH * row - styleHeight);
                                    KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * col + ((gapH * (col + 1)) + styleWidth),
                                        styleHeight + rectangleTLY + styleHeight * row + gapH * (row + 1));
                                    // Near the end of the array, the keys before it are hidden
                                    // instead: j-1, j-4 and j-3.
                                    KeysInformation[j - 1].KeyShown = false;
                                    KeysInformation[j - 4].KeyShown = false;
                                    KeysInformation[j - 4 + 1].KeyShown = false;
                                    keyHighlight2Y++;
                                    if (KeysInformation[j].StyleFirstKey == (Convert.ToByte(j)))
                                        KeysInformation[j].KeyShown = true;
                                    else
                                        KeysInformation[j].KeyShown = false;
                                }

                            }
                        }

                        // Draws whichever key j now points at; after a four-in-one merge, this is
                        // the hidden second key of the pair.
                        if (KeysInformation.Length > j)
                            KeysInformation[j].Draw(pG);
                        // break leaves only the column loop and skips its j++. When it fires in
                        // the last row, the row loop also ends.
                        if (j >= NumberOfKeys - 1)
                        {
                            break;
                        }
                    }
                    
                }
            }
            else
            {
                // Four equal columns, each less a gap and a fifth of a gap. Width 200 with gap 2
                // gives 50 - 2 - 0 = 48. Height applies the same rule to the area below the edit
                // field: 138 gives 34 - 2 - 0 = 32.
                int styleWidth = ((rectangleBRX - rectangleTLX) / 4 - gapW - gapW / 5);
                int styleHeight = ((rectangleBRY - rectangleTLY) / 4 - gapH - gapH / 5);

                // Number of row of KeyPadNumeric is same for any screen Since 4 functional keys are also incudes
                for (int row = 1; row <= 4; row++)
                {
                    // Number of col
                    for (int col = 1; col <= 4; col++, j++)
                    {
                        KeysInformation[j].ButtonHorizontalGap = gapW;
                        KeysInformation[j].ButtonVerticalGap = gapH;

                        KeysInformation[j].KeyShown = true;
                        if (KeysInformation[j].KeyStyleForEachKey == (int)KeyStyle.ONE)
                        {
                            KeysInformation[j].ButtonWidth = styleWidth;
                            KeysInformation[j].ButtonHeight = styleHeight;
                            // Take the sizes above, a left edge of 0 and a key area top of 12. A
                            // key at column 1, row 1 spans (2,14) to (50,46); column 2 starts at X
                            // 52. With 13 keys, key 12 lands at row 4, column 1, where the break
                            // ends the layout.
                            KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + gapW * col, rectangleTLY + styleHeight * (row - 1) + gapH * row);
                            KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + gapW * col + styleWidth, styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                        }
                        else if (KeysInformation[j].KeyStyleForEachKey == (int)KeyStyle.FOUR_IN_ONE)
                        {
                            // here condition and style changes
                            if (col != 4)
                            {
                                // Same two-cell rule as the vertical branch: only the group's
                                // first key is placed and drawn here, covering this cell and the
                                // next.
                                if (KeysInformation[j].StyleFirstKey == j)
                                {
                                    KeysInformation[j].ButtonWidth = styleWidth * 2 + gapW;
                                    KeysInformation[j].ButtonHeight = styleHeight;
                                    KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + (gapW * col), rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                    KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + ((gapW * (col + 1)) + (styleWidth * 2)), styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                    KeysInformation[j++].Draw(pG);
                                    if (KeysInformation.Length > j)
                                    {
                                        KeysInformation[j].KeyShown = false;
                                    }
                                    // Together with the loop's col++, this skips the covered
                                    // column, so a wide key starting in column 1 leaves the next
                                    // cell at column 3.
                                    col++;
                                }
                                else
                                {
                                    KeysInformation[j].KeyShown = false;
                                }
                            }
                            else
                            {
                                // In column 4 the two-cell key is moved back by one column. Its
                                // left edge equals that of a single key in column 3, so it covers
                                // columns 3 and 4 whatever StyleFirstKey says.
                                KeysInformation[j].ButtonWidth = styleWidth * 2 + gapW;
                                KeysInformation[j].ButtonHeight = styleHeight;
                                KeysInformation[j].ShapeTL = new Point(-gapW + rectangleTLX + styleWidth * (col - 2) + (gapW * col), rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                KeysInformation[j].ShapeBR = new Point(-gapW + rectangleTLX + styleWidth * (col - 2) + ((gapW * (col + 1)) + (styleWidth * 2)), styleHeight + rectangleTLY + styleHeight * (row - 1) + gapW * row);
                            }
                        }
                        else if (KeysInformation[j].KeyStyleForEachKey == (int)KeyStyle.THREE_IN_ONE)
                        {
                            // With 48 by 32 cells, gap 2 and a key area top of 12, a three-in-one
                            // key met at row 2, column 2 spans (2,14) to (100,80), covering rows 1
                            // and 2 and columns 1 and 2.
                            KeysInformation[j].ButtonWidth = styleWidth * 2 + gapW;
                            KeysInformation[j].ButtonHeight = styleHeight * 2 + gapH;
                            KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + gapW * (col - 1) - styleWidth, rectangleTLY + styleHeight * (row - 1) + gapH * (row - 1) - styleHeight);
                            KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + ((gapW * col) + styleWidth), styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                            // The counter runs across the whole draw, not per group, so visibility
                            // depends on how many three-in-one cells came earlier. The 3rd, 6th,
                            // 9th and so on are shown.
                            keyHighlight1X++;

                            if (keyHighlight1X % 3 == 0)
                                KeysInformation[j].KeyShown = true;
                            else
                                KeysInformation[j].KeyShown = false;
                        }
                        else
                        {
                            // Two-by-two block ending at this cell, built with gapH on both axes;
                            // it is shown only when this key is StyleFirstKey of its group.
                            if (col != 1)
                            {
                                KeysInformation[j].ButtonWidth = styleWidth * 2 + gapH;
                                KeysInformation[j].ButtonHeight = styleHeight * 2 + gapW;

                                KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * (col - 1) + gapH * (col - 1) - styleWidth,
                                    rectangleTLY + styleHeight * (row - 1) + gapH * (row - 1) - styleHeight);
                                KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * (col - 1) + ((gapH * col) + styleWidth),
                                    styleHeight + rectangleTLY + styleHeight * (row - 1) + gapH * row);
                                keyHighlight2Y++;
                                if (KeysInformation[j].StyleFirstKey == (Convert.ToByte(j)))
                                {
                                    KeysInformation[j].KeyShown = true;
                                    keyHighlight2Y = 0;
                                }
                                else
                                {
                                    KeysInformation[j].KeyShown = false;
                                }

                            }
                            else
                            {
                                // In column 1 the block reaches right and down. In the 4-column
                                // grid, the cells it covers hold keys j+1, j+4 and j+5, which are
                                // marked hidden here. Later cells reset KeyShown to true before
                                // their own branch runs.
                                if (KeysInformation.Length > j + 4)
                                {
                                    KeysInformation[j].ButtonWidth = styleWidth * 2 + gapH;
                                    KeysInformation[j].ButtonHeight = styleHeight * 2 + gapW;

                                    KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * col + gapH * col - styleWidth,
                                                   rectangleTLY + styleHeight * row + gapH * row - styleHeight);
                                    KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * col + ((gapH * (col + 1)) + styleWidth),
                                        styleHeight + rectangleTLY + styleHeight * row + gapH * (row + 1));
                                    KeysInformation[j + 1].KeyShown = false;
                                    KeysInformation[j + 4].KeyShown = false;
                                    KeysInformation[j + 4 + 1].KeyShown = false;

                                    keyHighlight2Y++;
                                    if (KeysInformation[j].StyleFirstKey == (Convert.ToByte(j)))
                                        KeysInformation[j].KeyShown = true;
                                    else
                                        KeysInformation[j].KeyShown = false;
                                }
                                else
                                {
                                    KeysInformation[j].ButtonWidth = styleWidth * 2 + gapH;
                                    KeysInformation[j].ButtonHeight = styleHeight * 2 + gapW;
                                    KeysInformation[j].ShapeTL = new Point(rectangleTLX + styleWidth * col + gapH * col - styleWidth,
                                                   rectangleTLY + styleHeight * row + gapH * row - styleHeight);
                                    KeysInformation[j].ShapeBR = new Point(rectangleTLX + styleWidth * col + ((gapH * (col + 1)) + styleWidth),
                                        styleHeight + rectangleTLY + styleHeight * row + gapH * (row + 1));
                                    KeysInformation[j - 1].KeyShown = false;
                                    KeysInformation[j - 4].KeyShown = false;
                                    KeysInformation[j - 4 + 1].KeyShown = false;
                                    keyHighlight2Y++;
                                    if (KeysInformation[j].StyleFirstKey == (Convert.ToByte(j)))
                                        KeysInformation[j].KeyShown = true;
                                    else
                                        KeysInformation[j].KeyShown = false;
                                }

                            }
                        }

                        if (KeysInformation.Length > j)
                            KeysInformation[j].Draw(pG);
                        if (j >= NumberOfKeys - 1)
                        {
                            break;
                        }
                    }
                }
            }

            // The stored corners are the original _shapeTL and _shapeBR, not the swapped locals,
            // so a reversed rectangle stays reversed in the screen record.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

        }

        /// <summary>
        /// Reads the binary record in the order Write produces it: animation data, indirect address
        /// tag, one skipped byte, edit field corners, font, text colour, fill colour, then one
        /// record per key. The key count is fixed at 13 here while Write emits NumberOfKeys
        /// records, so the two sides line up for 13-key keypads.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            byte[] num = new byte[2];
            byte[] num4 = new byte[4];

            ReadAnimation(pFileStream);

            // Fills the existing tag array in place; its current length decides how many bytes are
            // consumed.
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // Write puts a fixed value in this byte; here it is read and discarded.
            pFileStream.Read(num, 0, 1);
            // Read Edit field top left and bottom right corner

            pFileStream.Read(num4, 0, 4);
            // Each coordinate is two bytes joined by MAKEWORD, matching the two-byte BREAKWORD
            // pieces Write emits.
            EditFieldTL = new Point(CommonConstants.MAKEWORD(num4[0], num4[1]), CommonConstants.MAKEWORD(num4[2], num4[3]));
            pFileStream.Read(num4, 0, 4);
            EditFieldBR = new Point(CommonConstants.MAKEWORD(num4[0], num4[1]), CommonConstants.MAKEWORD(num4[2], num4[3]));


            // edit field text font, its color, and its fill color
            pFileStream.Read(num, 0, 1);
            // Masking a byte with 0xFF leaves it unchanged; each of these fields is one byte.
            EditFieldTextFontIndex = Convert.ToByte(num[0] & 0xFF);
            pFileStream.Read(num, 0, 1);
            EditFieldTextColor = Convert.ToByte(num[0] & 0xFF);
            pFileStream.Read(num, 0, 1);
            EditFieldFillColor = Convert.ToByte(num[0] & 0xFF);
            // On IsColorReverse products the fill colour is stored bit-reversed, as Write reverses
            // it. The text colour is not reversed in either direction.
            if (CommonConstants.ProductDataInfo.IsColorReverse) EditFieldFillColor = CommonConstants.ReverseByte(EditFieldFillColor);

            // read keypad information
            NumberOfKeys = 13;
            KeysInformation = new KeypadKeys[NumberOfKeys];
            for (int i = 0; i < NumberOfKeys; i++)
            {
                this.KeysInformation[i] = new KeypadKeys();
                // Each key reads its own record, and then SetDefaultPropertiesOfKeys runs for key
                // i with the current NoOfLanguage.
                KeysInformation[i].ReadPasswordKeyInformation(pFileStream);
                KeysInformation[i].SetDefaultPropertiesOfKeys((byte)i, NoOfLanguage, (byte)9);//EVT=9
            }
        }

        /// <summary>
        /// Field order must match Read, and the byte counts must match SetTotalSize.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            byte[] num = new byte[2];
            byte[] num4 = new byte[4];

            WriteAnimation(pFileStream);

            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // Fixed first byte. On IsColorReverse products it becomes ReverseByte(3) when
            // DataColorSupported is 4 and ReverseByte(15) otherwise. The unbraced else binds to
            // the inner if.
            num[0] = 19;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                if (CommonConstants.ProductDataInfo.DataColorSupported == 4)
                    num[0] = CommonConstants.ReverseByte(3);
                else
                    num[0] = CommonConstants.ReverseByte(15);

            pFileStream.Write(num, 0, 1);
            // write edit field top left and bottom right corner

            CommonConstants.BREAKWORD(num, (uint)EditFieldTL.X);
            // Each coordinate goes out as the two bytes BREAKWORD leaves in num[0] and num[1].
            pFileStream.Write(num, 0, 2);
            CommonConstants.BREAKWORD(num, (uint)EditFieldTL.Y);
            pFileStream.Write(num, 0, 2);
            CommonConstants.BREAKWORD(num, (uint)EditFieldBR.X);
            pFileStream.Write(num, 0, 2);
            CommonConstants.BREAKWORD(num, (uint)EditFieldBR.Y);
            pFileStream.Write(num, 0, 2);

            // FP5043/FP3035 always get font 1 and FP5070/FP5121 font 2, whatever
            // EditFieldTextFontIndex holds; only other products write the stored index. This check
            // uses ProductDataInfo.iProductID, while Draw checks ProductIdentifier.
            if (CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
            {
                num[0] = Convert.ToByte(1);
            }
            else if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductDataInfo.iProductID))
            {
                num[0] = Convert.ToByte(2);
            }
            else if (CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductDataInfo.iProductID))
            {
                num[0] = Convert.ToByte(2);
            }
            else
            {
                num[0] = EditFieldTextFontIndex;
            }

            pFileStream.Write(num, 0, 1);

            // edit field text font, its color, and its fill color
            num[0] = EditFieldTextColor;
            // Text and fill colour share one two-byte write. Only the fill colour is bit-reversed,
            // matching Read.
            num[1] = EditFieldFillColor;
            if (CommonConstants.ProductDataInfo.IsColorReverse) num[1] = CommonConstants.ReverseByte(num[1]);
            pFileStream.Write(num, 0, 2);

            // keypad information
            for (int i = 0; i < NumberOfKeys; i++)
                KeysInformation[i].WritePasswordKeyInformation(pFileStream);
        }

        /// <summary>
        /// Reads one task-list record per key in index order, matching WriteTaskInfo.
        /// KeysInformation must already hold NumberOfKeys keys, as it does after Read or
        /// construction.
        /// </summary>
        public override void ReadTaskInfo(FileStream pFileStream)
        {
            for (int j = 0; j < NumberOfKeys; j++)
            {
                KeysInformation[j].ReadTaskListInfo(pFileStream);
            }
        }

        /// <summary>
        /// Writes one task-list record per key, whatever its style, as ReadTaskInfo reads one per
        /// key and the screen counts one per key in its key total and touch bytes.
        /// </summary>
        public override void WriteTaskInfo(FileStream pFileStream)
        {
            for (int j = 0; j < NumberOfKeys; j++)
            {
                KeysInformation[j].WriteTaskListInfo(pFileStream);
            }
        }

        #endregion

        #region private function

        /// <summary>
        /// Resets the keypad to 13 default keys and default layout values. It reads ShapeTL and
        /// ShapeBR, so constructors must set the corners first.
        /// </summary>
        private void SetDefaultProperties()
        {
            NumberOfKeys = 13;
            NoOfLanguage = 1;
            KeysInformation = new KeypadKeys[NumberOfKeys];
            for (byte i = 0; i < NumberOfKeys; i++)
            {
                this.KeysInformation[i] = new KeypadKeys();

                // Setting Default properties Of each key
                KeysInformation[i].SetDefaultPropertiesOfKeys(Convert.ToByte(i), NoOfLanguage,(byte)9);//EVT Height=9
            }
            // Edit field centred on the midpoint, 20 wide and 8 tall. For the default 10 by 10
            // shape at the origin it runs from (-5,3) to (15,11). Draw later replaces it with
            // product-specific values.
            EditFieldTL = new Point(ShapeTL.X + (ShapeBR.X - ShapeTL.X) / 2 - 10, ShapeTL.Y + 3);
            EditFieldBR = new Point(ShapeTL.X + (ShapeBR.X - ShapeTL.X) / 2 + 10, ShapeTL.Y + 3 + (9-1));//EVT Height=9
            EditFieldTextFontIndex = Convert.ToByte(0);
            EditFieldTextColor = Convert.ToByte(0);//Black Color
            if (CommonConstants.ProductDataInfo.DataColorSupported == 4)
                EditFieldFillColor = Convert.ToByte(3);// EVT Default color = White
            else
                EditFieldFillColor = Convert.ToByte(26);// For EVT RGB Color Mode
            // Draw reads these gaps in its cell maths. KeyWidth and KeyHeight are saved to XML,
            // while Draw takes cell sizes from the rectangle.
            GapWidth = 2;
            GapHeight = 2;
            KeyWidth = 25;
            KeyHeight = 15;
            NoOfRow = 4;
            NoOfCol = 4;
            _keypadBGColor = 0;
            _keypadDispAreaBGColor = 1;
        }

        /// <summary>
        /// Writes records only for keys that own their slot: every single-cell key, and, for two-,
        /// three- and four-in-one groups, only the key whose StyleFirstKey equals its index. Any
        /// other style writes nothing. Write itself instead emits a record for every key.
        /// </summary>
        private void WriteKeyInformation(FileStream pFileStream)
        {
            byte[] num = new byte[2];
            for (int i = 0; i < NumberOfKeys; i++)
            {
                switch ((KeyStyle)KeysInformation[i].KeyStyleForEachKey)
                {
                    case KeyStyle.ONE:
                        {
                            KeysInformation[i].WritePasswordKeyInformation(pFileStream);
                        } break;

                    case KeyStyle.FOUR_IN_ONE:
                    case KeyStyle.THREE_IN_ONE:
                    case KeyStyle.TWO_IN_ONE:
                        {
                            if (i == KeysInformation[i].StyleFirstKey)
                                KeysInformation[i].WritePasswordKeyInformation(pFileStream);
                        } break;

                    default:
                        {
                        } break;
                }
            }
        }

        /// <summary>
        /// Counts one key record's bytes: 5 fixed bytes, then either 1 byte when the key has no
        /// text, or 13 more plus, per language, 1 length byte and 2 bytes per character.
        /// </summary>
        private int GetKeySize(int pIndex)
        {
            int num = 0;
            num = num + 2;
            num = num + 1;
            num = num + 1;
            num = num + 1;
            if (KeysInformation[pIndex].KeyTextCheck)
            {
                num++;
                num++;
                num++;
                num += 2;
                num += 2;
                num += 2;
                num += 2;
                num += 2;
                int len = 0;
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    num = num + 1;
                    num = num + (KeysInformation[pIndex].KeyTextLength[i] * 2);
                    len = (KeysInformation[pIndex].KeyTextLength[i] * 2) + 1;
                }
                // len holds 2*length+1 from the last language and is always odd, so a pad byte is
                // added whenever there is at least one language. Example: one language with 3
                // characters gives 5 + 13 + 1 + 6 + 1 = 26; a key with no text gives 6.
                if ((len % 2) != 0)
                    num = num + 1;
            }
            else
                num = num + 1;
            return num;
        }

        #endregion

        #region public properties

        /// <summary>
        /// The setter stores the array reference as given, so a caller that keeps it can change
        /// this keypad's keys.
        /// </summary>
        public KeypadKeys[] KeysInformation
        {
            get
            {
                return _keypadpasswordKeys;
            }
            set
            {
                _keypadpasswordKeys = value;
            }
        }

        public Point EditFieldTL
        {
            get
            {
                return _keyPadpasswordEditFieldTL;
            }
            set
            {
                _keyPadpasswordEditFieldTL = value;
            }
        }

        public Point EditFieldBR
        {
            get
            {
                return _keyPadpasswordEditFieldBR;
            }
            set
            {
                _keyPadpasswordEditFieldBR = value;
            }
        }

        public byte EditFieldTextFontIndex
        {
            get
            {
                return _keypadpasswordEditFieldTextFontIndex;
            }
            set
            {
                _keypadpasswordEditFieldTextFontIndex = value;
            }
        }

        public byte EditFieldTextColor
        {
            get
            {
                return _keypadpasswordEditFieldTextColor;
            }
            set
            {
                _keypadpasswordEditFieldTextColor = value;
            }
        }

        public byte EditFieldFillColor
        {
            get
            {
                return _keypadpasswordEditFieldFillColor;
            }
            set
            {
                _keypadpasswordEditFieldFillColor = value;
            }
        }

        public Int16 NoOfLanguage
        {
            get
            {
                return _keypadpasswordNoOfLang;
            }
            set
            {
                _keypadpasswordNoOfLang = value;
            }
        }

        /// <summary>
        /// As a byte this caps keys at 255; Convert.ToByte in ReadXML throws OverflowException on a
        /// larger saved count.
        /// </summary>
        public byte NumberOfKeys
        {
            get
            {
                return _keypadpasswordNumberofKeys;
            }
            set
            {
                _keypadpasswordNumberofKeys = value;
            }
        }

        public byte GapWidth
        {
            get
            {
                return _keypadpasswordGapWidth;
            }
            set
            {
                _keypadpasswordGapWidth = value;
            }
        }


        public byte GapHeight
        {
            get
            {
                return _keypadpasswordGapHeight;
            }
            set
            {
                _keypadpasswordGapHeight = value;
            }
        }

        public byte KeyWidth
        {
            get
            {
                return _keypadpasswordKeyWidth;
            }
            set
            {
                _keypadpasswordKeyWidth = value;
            }
        }

        public byte KeyHeight
        {
            get
            {
                return _keypadpasswordKeyHeight;
            }
            set
            {
                _keypadpasswordKeyHeight = value;
            }
        }

        public int NoOfRow
        {
            get
            {
                return _keyPadpasswordNoOfRow;
            }
            set
            {
                _keyPadpasswordNoOfRow = value;
            }
        }

        public int NoOfCol
        {
            get
            {
                return _keyPadpasswordNoOfCol;
            }
            set
            {
                _keyPadpasswordNoOfCol = value;
            }
        }

        #endregion

        /// <summary>
        /// The key block is 12 header bytes (language byte, two 4-byte corners, font, text colour,
        /// fill colour) plus 16 per key, so 13 keys give 12 + 208 = 220. Both sizes add the
        /// marshalled size of _shapeEV3Shape and the tag length; _ScreenObjectSize is 4 less than
        /// _shapeObjectSize.
        /// </summary>
        public override void SetTotalSize()
        {
            getDrawData();
            int keysSize;
            keysSize = 0;
            keysSize++;// no of languages
            keysSize += 4; // edit field address
            keysSize += 4; // edit field address
            keysSize++; // edit field font

            keysSize++;// edit field text color
            keysSize++;// edit field fill color

            for (int i = 0; i < NumberOfKeys; i++)
            {
                keysSize += 16;
            }
            _shapeEV3Shape._ScreenObjectSize = System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + keysSize;
            _shapeObjectSize = System.Runtime.InteropServices.Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + keysSize;
        }

        /// <summary>
        /// Delegates to the key at pIndex, which must be below KeysInformation's length.
        /// </summary>
        public void SetTouchKeyByteSize(int pIndex)
        {
            KeysInformation[pIndex].SetTouchKeyByteSize();
        }

        /// <summary>
        /// Counts one per key regardless of style, so the result equals NumberOfKeys, the same
        /// one-per-key count WriteTaskInfo uses.
        /// </summary>
        public Int16 GetTotalDownloadKeys(KeypadPassword pKeypad)
        {
            int temp = 0;
            for (int i = 0; i < NumberOfKeys; i++)
            {
                temp++;
            }
            return Convert.ToInt16(temp);

        }


        #region

        /// <summary>
        /// This method saves the object into XML file
        /// </summary>
        /// <param name="pFileStream">object Animation path</param>
        /// <param name="SavePath">User saved XML folder</param>
        /// <vesion version="v01" CodeReviewedBy="" CodeReviewedOn="02-May-2013"></vesion>
        public override void WriteXML(FileStream pFileStream, string SavePath)
        {
            // If this object type's XML file already exists in SavePath, it is loaded so rows
            // saved there for other keypads are kept. Otherwise the method starts from the
            // template with all rows cleared. It then appends one ObjInfo row, one DispAreaInfo
            // row and one KeypadKeyInfo row per key, and rewrites the whole file.
            DataSet ds= new DataSet();
            DataSet animDs = new DataSet();
            DataTable dataAnimation;
            DataTable dataObjectInfo;
            DataTable DataKeypadInfo;
            DataTable dataDispArea;
            DataTable dataLabelInfo;
            DataTable dataLabelLangInfo;
            
            DataRow row, keypadRow, dispAreaRow;

            // Both template paths are built from the current working directory.
            string objectBackupPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)DrawingObjects.KEYPADPASSWORD) + CommonConstants.objectXMLFileExtension;
            string objectAnimationXMLPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;

            // The file name is the numeric DrawingObjects value plus the shared extension, so all
            // password keypads saved to one folder share a single file.
            SavePath = SavePath  + "\\" + Convert.ToString((int)DrawingObjects.KEYPADPASSWORD) + CommonConstants.objectXMLFileExtension;

            if (File.Exists(SavePath))
            {
                ds.ReadXml(SavePath);
                dataAnimation = ds.Tables["Animation"];
                dataObjectInfo = ds.Tables["ObjInfo"];
                DataKeypadInfo = ds.Tables["KeypadKeyInfo"];
                dataDispArea = ds.Tables["DispAreaInfo"];
                dataLabelInfo = ds.Tables["LabelInfo"];
                dataLabelLangInfo = ds.Tables["LblLangInfo"];
                // Older files may lack an Animation table. An empty one is added from the template
                // only when this object animates; otherwise dataAnimation stays null, and
                // WriteAnimationXML below runs only for those same animation types.
                if (dataAnimation == null)// for backward Compatibility
                {
                    if (_shapeEV3Shape._Animation == (int)AnimationType.Visibility_Animation ||
                    _shapeEV3Shape._Animation == (int)AnimationType.Flash_Animation ||
                    _shapeEV3Shape._Animation == (int)AnimationType.Visibility_And_Flash_Animation)
                    {
                        animDs.ReadXml(objectAnimationXMLPath);
                        dataAnimation = animDs.Tables["Animation"].Copy();
                        dataAnimation.Rows.Clear();
                        ds.Tables.Add(dataAnimation);
                    }
                }
            }
            else
            {
                // Template path: its tables supply the schema, and the sample rows are cleared so
                // only rows added now are written.
                ds.ReadXml(objectBackupPath);
                animDs.ReadXml(objectAnimationXMLPath);
                dataAnimation = animDs.Tables["Animation"].Copy();
                dataObjectInfo = ds.Tables["ObjInfo"];
                DataKeypadInfo = ds.Tables["KeypadKeyInfo"];
                dataDispArea = ds.Tables["DispAreaInfo"];
                dataLabelInfo = ds.Tables["LabelInfo"];
                dataLabelLangInfo = ds.Tables["LblLangInfo"];
                dataAnimation.Rows.Clear();
                dataObjectInfo.Rows.Clear();
                DataKeypadInfo.Rows.Clear();
                dataDispArea.Rows.Clear();
                dataLabelInfo.Rows.Clear();
                dataLabelLangInfo.Rows.Clear();
                ds.Tables.Add(dataAnimation);
            }

            if (_shapeEV3Shape._Animation == (int)AnimationType.Visibility_Animation ||
               _shapeEV3Shape._Animation == (int)AnimationType.Flash_Animation ||
               _shapeEV3Shape._Animation == (int)AnimationType.Visibility_And_Flash_Animation)
            {
                WriteAnimationXML(pFileStream, dataAnimation);
            }
            // ObjInfo holds the scalar settings. The edit field corners are not among them, as
            // Draw recomputes them.
            row = dataObjectInfo.NewRow();
            keypadRow = DataKeypadInfo.NewRow();
            dispAreaRow = dataDispArea.NewRow();

            row["ObjID"] = ObjectID;

            row["DTgID"] = ShapeDirectAddressTagID;
            row["IDTgID"] = ShapeIdirectAddressTagID;
            row["NoOfLang"] = NoOfLanguage;
            row["NoOfKeys"] = NumberOfKeys;
            row["KyGapWid"] = _keypadpasswordGapWidth;
            row["KyGapHght"] = _keypadpasswordGapHeight;
            row["KyWid"] = KeyWidth;
            row["KyHght"] = KeyHeight;
            row["KyPadBGColr"] = _keypadBGColor;
            

            dispAreaRow["ObjID"] = ObjectID;
            dispAreaRow["DispAreaFntSz"] = _KeypadDisplayAreaFontSize;

            // One row per entry of KeysInformation (its Length, not NumberOfKeys), tagged with
            // ObjID as a string. ReadXML later takes these rows back by position.
            for (int i = 0; i < KeysInformation.Length; i++)
            {
                keypadRow = DataKeypadInfo.NewRow();
                keypadRow["ObjID"] = ObjectID.ToString();
                keypadRow["KyNo"] = KeysInformation[i].KeyStyleForEachKey;
                keypadRow["KyTxtChk"] = KeysInformation[i].KeyTextCheck;
                keypadRow["KyTxtColr"] = KeysInformation[i].KeyTextColor;//EVT Line
                keypadRow["KyBGColr"] = KeysInformation[i].KeyBGColor;//EVT Line
                // Only language 0's text is stored.
                keypadRow["KyTxt"] = CommonConstants.UShortArrayToString(KeysInformation[i].KeyTextChar[0]);//EVT Line

                keypadRow["StyleFrstKy"] = KeysInformation[i].StyleFirstKey;
                keypadRow["StyleScndKy"] = KeysInformation[i].StyleSecondKey;
                keypadRow["StyleThrdKy"] = KeysInformation[i].StyleThirdKey;
                keypadRow["StyleFrthKy"] = KeysInformation[i].StyleFourthKey;
                DataKeypadInfo.Rows.Add(keypadRow);
            }
            // AcceptChanges marks the added rows as unchanged; WriteXml writes the current rows
            // either way.
            DataKeypadInfo.AcceptChanges();

            dataDispArea.Rows.Add(dispAreaRow);
            dataDispArea.AcceptChanges();

            dataLabelLangInfo.AcceptChanges();

            dataObjectInfo.Rows.Add(row);
            dataObjectInfo.AcceptChanges();

            
            // Overwrites the file with every table in the set, including rows of objects saved
            // earlier.
            ds.WriteXml(SavePath);

        }

        /// <summary>
        /// Loads this object's rows from the per-type file in pFilePath, matched by pObjID, which
        /// also becomes ObjectID. Key rows are applied by position, so the i-th KeypadKeyInfo row
        /// with this ObjID must describe key i, and there must be at least NoOfKeys of them. A
        /// missing ObjInfo or DispAreaInfo row makes the [0] access throw.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, string pFilePath, int pObjID)
        {
            DataSet ds = new DataSet();
            string objectBackupPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)DrawingObjects.KEYPADPASSWORD) + CommonConstants.objectXMLFileExtension;
            string objectXMLPath = pFilePath  + "\\" + Convert.ToString((int)DrawingObjects.KEYPADPASSWORD) + CommonConstants.objectXMLFileExtension;

            this.ObjectID = Convert.ToUInt32(pObjID);

            ds.ReadXml(objectXMLPath);
            DataRow[] animationRows;
            if (ds.Tables.Contains("Animation"))
            {
                DataTable animationTable = ds.Tables["Animation"];
                // Select compares ObjID as a string, and only the first matching animation row is
                // applied.
                animationRows = animationTable.Select("ObjID = '" + ObjectID + "'");
                if (animationRows.Length > 0)
                    ReadAnimationXML(pFileStream, animationRows[0]);
            }

            DataTable objectInfoTable = ds.Tables["ObjInfo"];
            DataTable keyPadInfoTable = ds.Tables["KeypadKeyInfo"];
            DataTable dispAreaTable = ds.Tables["DispAreaInfo"];
            DataRow[] objInfoRows = objectInfoTable.Select("ObjID='" + this.ObjectID.ToString() + "'"); //EVT Line
            DataRow[] keypadInfoRows = keyPadInfoTable.Select("ObjID='" + this.ObjectID.ToString() + "'");
            DataRow[] dispAreaRows = dispAreaTable.Select("ObjID='" + this.ObjectID.ToString() + "'");
            ShapeDirectAddressTagID = Convert.ToInt32(objInfoRows[0]["DTgID"]);
            ShapeIdirectAddressTagID = Convert.ToInt32(objInfoRows[0]["IDTgID"]);

            // Tag IDs listed in _intOldArrayTagID are replaced by DefaultRegTagId on load.
            if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID))
                ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
            if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
            
            NoOfLanguage = Convert.ToInt16(objInfoRows[0]["NoOfLang"]);
            NumberOfKeys = Convert.ToByte(objInfoRows[0]["NoOfKeys"]);
            _keypadpasswordGapWidth = Convert.ToByte(objInfoRows[0]["KyGapWid"]);
            _keypadpasswordGapHeight = Convert.ToByte(objInfoRows[0]["KyGapHght"]);
            KeyWidth = Convert.ToByte(objInfoRows[0]["KyWid"]);
            KeyHeight = Convert.ToByte(objInfoRows[0]["KyHght"]);
            _keypadBGColor = Convert.ToByte(objInfoRows[0]["KyPadBGColr"]);
            _KeypadDisplayAreaFontSize = Convert.ToByte(dispAreaRows[0]["DispAreaFntSz"]);

            // read keypad information
            this.KeysInformation = new KeypadKeys[this.NumberOfKeys];
            for (int i = 0; i < NumberOfKeys; i++)
            {
                this.KeysInformation[i] = new KeypadKeys();
                // Each key starts from the defaults for index i, with 9 and 9 as the other
                // arguments, before the saved fields overwrite them.
                this.KeysInformation[i].SetDefaultPropertiesOfKeys((byte)i, 9, 9);
                KeysInformation[i].KeyStyleForEachKey = Convert.ToByte(keypadInfoRows[i]["KyNo"]);
                KeysInformation[i].KeyTextCheck = Convert.ToBoolean(keypadInfoRows[i]["KyTxtChk"]);
                KeysInformation[i].KeyTextColor = Convert.ToByte(keypadInfoRows[i]["KyTxtColr"]);
                KeysInformation[i].KeyBGColor = Convert.ToByte(keypadInfoRows[i]["KyBGColr"]);
                // Allocates language 0's text buffer to the saved string's length.
                // StringToUShortArray below fills it, so this allocation must come first.
                KeysInformation[i].KeyTextChar[0] = new UInt16[Convert.ToString(keypadInfoRows[i]["KyTxt"]).Length];
                KeysInformation[i].StyleFirstKey = Convert.ToByte(keypadInfoRows[i]["StyleFrstKy"]);
                KeysInformation[i].StyleSecondKey = Convert.ToByte(keypadInfoRows[i]["StyleScndKy"]);
                KeysInformation[i].StyleThirdKey = Convert.ToByte(keypadInfoRows[i]["StyleThrdKy"]);
                KeysInformation[i].StyleFourthKey = Convert.ToByte(keypadInfoRows[i]["StyleFrthKy"]);
                CommonConstants.StringToUShortArray(Convert.ToString(keypadInfoRows[i]["KyTxt"]), KeysInformation[i].KeyTextChar[0]);

            }

        }




        #endregion

    }
}
