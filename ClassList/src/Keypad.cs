/*
 * Models a keypad screen object: it draws a grid of keys, hit-tests them, and saves itself both to
 * the binary download stream and to per-screen XML tables. The layout comes from the keypad style.
 * SetLayoutForStyle fills the key count, rows and columns from the style table, and RebuildKeys
 * resizes the KeypadKeys array, either resetting every key or keeping the existing ones. Draw
 * re-applies the style whenever the style the keys were built for differs from KeypadStyle, or the
 * key array no longer matches KeysForLayout, so a style change takes effect at the next paint.
 * Write, Read and SetTotalSize must agree field for field, and Read and ReadXML take a stored
 * style over without resetting the stored keys. Virtual members let derived keypads change the
 * shape ID, default style, default title, key count and whether a direct address tag is stored.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// Numeric keypad screen object: a grid of KeypadKeys under an optional title bar and display
    /// area, laid out like the ASCII keypad. The key set comes from the keypad style
    /// (KeypadStyles); each key carries its own texts, colours, merge style and touch tasks.
    /// CustomKeypad and KeypadWithTag are keypads of the same make.
    /// </summary>
    [Serializable()]
    public class Keypad : Rectangular
    {
        #region Declaration

        /// <summary>
        /// Number of languages. It sets how many picture slots, key texts and titles Write, Read
        /// and SetTotalSize handle, so it must not exceed the 9 title slots.
        /// </summary>
        private short _keypadNoOfLang;
        /// <summary>
        /// Keys in key order. NumberOfKeys is meant to equal its length; RebuildKeys sets both
        /// together.
        /// </summary>
        private KeypadKeys[] _keypadKeys;
        /// <summary>
        /// Gaps between keys in pixels. Draw uses them as spacing and also subtracts them when it
        /// derives each key's size.
        /// </summary>
        private byte _keypadGapWidth;
        private byte _keypadGapHeight;
        /// <summary>
        /// KeyWidth and KeyHeight are stored and written, but Draw sizes the keys from the keypad
        /// bounds and does not read these two values.
        /// </summary>
        private byte _keypadKeyWidth = 25;
        private byte _keypadKeyHeight = 15;
        /// <summary>
        /// These defaults give a 4 x 4 grid, which SetLayoutForStyle replaces with the grid of the
        /// actual style.
        /// </summary>
        private int _keypadNoOfRow = 4;
        private int _keypadNoOfCol = 4;
        /// <summary>
        /// A byte, so a keypad can hold at most 255 keys. Above that, Convert.ToByte in RebuildKeys
        /// throws OverflowException.
        /// </summary>
        private byte _keypadNumberofKeys;
        private bool _keypadDispAreaCheck;
        /// <summary>
        /// Display area corners. Draw recomputes them from the keypad bounds on every paint while
        /// the display area is on, and Write puts them in the download.
        /// </summary>
        private short _keypadDispAreaTLX;
        private short _keypadDispAreaTLY;
        private short _keypadDispAreaBRX;
        private short _keypadDispAreaBRY;
        private bool _keypadLabelCheck;
        private byte _keypadDispAreaBGColor;
        /// <summary>
        /// The font size sets the display area height in Draw: (size + 1) * 8 pixels.
        /// </summary>
        private byte _keypadDisplayAreaFontSize;
        private byte _keypadDisplayAreaTextColor;
        private byte _keypadDisplayAreaHeight;
        private byte _keypadStyle;
        /// <summary>
        /// The style the current keys were laid out for. When it differs from _keypadStyle, Draw
        /// calls ApplyKeypadStyle, which resets every key to the new style's defaults.
        /// </summary>
        private byte _keypadOldStyle;
        /// <summary>
        /// Title text per language as UTF-16 code units, always 9 slots. Every loop over
        /// NoOfLanguage indexes these arrays.
        /// </summary>
        private ushort[][] _keypadLabelTextChar;
        private byte[] _keypadLabelTextLength;
        private byte _keypadLabelTextColor;
        private byte _keypadTitleBarColor;
        /// <summary>
        /// Selects which language's title Draw shows; Draw also copies it to each key.
        /// </summary>
        private byte _keypadIndexOfSimLang;
        private byte _keypadTotalNumberOfKeysForAKeypadStyle;
        /// <summary>
        /// Starts true, so the first Draw of a new or copied keypad captures its picture.
        /// </summary>
        private bool _keypadMouseUpFlag = true;
        /// <summary>
        /// Index into KeysInformation of the key with the tracker, or -1 when no key is selected.
        /// </summary>
        private int _keypadSelectedKey = -1;
        /// <summary>
        /// True only while OnMouseUp runs. This lets IsPointInShape change the key selection on a
        /// release but not on other hit tests.
        /// </summary>
        private bool _keypadTempFlag = false;

        /// <summary>
        /// Key count, rows and columns of each KeypadStyles value (1 to 9). The count is the one in
        /// the style's name; the grid holding it is a guess (at most 5 columns, 4 where the count
        /// allows, as the merged-key layout assumes).
        /// </summary>
        private static readonly int[,] _keypadStyleGrid = new int[,]
        {
            { 16, 4, 4 }, { 12, 3, 4 }, { 20, 5, 4 }, { 25, 5, 5 }, { 15, 3, 5 },
            { 8, 2, 4 }, { 5, 1, 5 }, { 3, 1, 3 }, { 14, 2, 7 }
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Default bounds of 0,0 to 10,10. SetDefaultProperties then gives the keypad its style,
        /// colours and keys.
        /// </summary>
        public Keypad()
            : this(0, 0, 10, 10)
        {
        }

        /// <summary>
        /// Stores the corners as given, without ordering them. Draw swaps them locally when the
        /// top-left corner lies right of or below the bottom-right one.
        /// </summary>
        public Keypad(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            // KeypadShapeID is virtual and is read inside a constructor, so a derived override
            // runs before the derived constructor body. The override must not depend on fields
            // that constructor sets.
            _shapeID = KeypadShapeID;
            _shapeEV3Shape._ObjectType = Convert.ToByte(KeypadShapeID);
            _shapeEV3Shape._Thickness = 0;
            // One byte per pixel with both corners included, as the sibling keypads size it.
            _rectanglePixelArray = new byte[Math.Abs((ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1))];
            // Runs last because it reads the virtual defaults and ends with ApplyKeypadStyle,
            // which builds the key array.
            SetDefaultProperties();
        }

        /// <summary>
        /// Copy constructor. The keys and the title arrays are copied into new arrays, so editing
        /// the copy's keys or titles leaves the source alone.
        /// </summary>
        public Keypad(Keypad pK)
        {
            _shapeTL = pK.ShapeTL;
            _shapeBR = pK.ShapeBR;
            _shapeZLevel = 0;
            _shapeID = pK._shapeID;
            _shapeEV3Shape._ObjectType = pK._shapeEV3Shape._ObjectType;
            _shapeEV3Shape._BGColor = pK._shapeEV3Shape._BGColor;
            _shapeEV3Shape._Border = pK._shapeEV3Shape._Border;
            _keypadNoOfLang = pK._keypadNoOfLang;
            _keypadStyle = pK._keypadStyle;
            // Copying the old style together with the style keeps Draw from resetting the copied
            // keys to style defaults.
            _keypadOldStyle = pK._keypadOldStyle;
            _keypadTotalNumberOfKeysForAKeypadStyle = pK._keypadTotalNumberOfKeysForAKeypadStyle;
            NumberOfKeys = pK.NumberOfKeys;
            // The new array is sized from the source's array length rather than from its
            // NumberOfKeys. Each key is copied through the KeypadKeys copy constructor.
            KeysInformation = new KeypadKeys[pK.KeysInformation.Length];
            for (int i = 0; i < KeysInformation.Length; i++)
                KeysInformation[i] = new KeypadKeys(pK.KeysInformation[i]);
            GapWidth = pK.GapWidth;
            GapHeight = pK.GapHeight;
            KeyWidth = pK.KeyWidth;
            KeyHeight = pK.KeyHeight;
            _keypadNoOfRow = pK._keypadNoOfRow;
            _keypadNoOfCol = pK._keypadNoOfCol;
            _keypadDispAreaCheck = pK._keypadDispAreaCheck;
            _keypadDispAreaTLX = pK._keypadDispAreaTLX;
            _keypadDispAreaTLY = pK._keypadDispAreaTLY;
            _keypadDispAreaBRX = pK._keypadDispAreaBRX;
            _keypadDispAreaBRY = pK._keypadDispAreaBRY;
            _keypadDispAreaBGColor = pK._keypadDispAreaBGColor;
            _keypadDisplayAreaFontSize = pK._keypadDisplayAreaFontSize;
            _keypadDisplayAreaTextColor = pK._keypadDisplayAreaTextColor;
            _keypadDisplayAreaHeight = pK._keypadDisplayAreaHeight;
            _keypadLabelCheck = pK._keypadLabelCheck;
            _keypadLabelTextColor = pK._keypadLabelTextColor;
            _keypadTitleBarColor = pK._keypadTitleBarColor;
            _keypadIndexOfSimLang = pK._keypadIndexOfSimLang;
            // Expects all 9 source title slots to be non-null. Clone gives each language its own
            // array.
            _keypadLabelTextChar = new ushort[9][];
            _keypadLabelTextLength = new byte[9];
            for (int j = 0; j < 9; j++)
            {
                _keypadLabelTextChar[j] = (ushort[])pK._keypadLabelTextChar[j].Clone();
                _keypadLabelTextLength[j] = pK._keypadLabelTextLength[j];
            }
            ShapeIndirectAddressTag = pK.ShapeIndirectAddressTag;
            ShapeIdirectAddressTagID = pK.ShapeIdirectAddressTagID;
            ShapeDirectAddressTag = pK.ShapeDirectAddressTag;
            ShapeDirectAddressTagID = pK.ShapeDirectAddressTagID;
            // Forces the copy to capture its picture at its first Draw.
            _keypadMouseUpFlag = true;
        }

        #endregion

        #region Kind Of Keypad

        /// <summary>
        /// Shape ID and device object type of this kind of keypad.
        /// </summary>
        protected virtual DrawingObjects KeypadShapeID
        {
            // Besides the shape ID and object type byte, this value names the per-type XML file in
            // WriteXML, ReadXML and ReadTaskInfoXML.
            get { return DrawingObjects.KEYPAD; }
        }

        /// <summary>
        /// Style of a new keypad.
        /// </summary>
        protected virtual byte DefaultKeypadStyle
        {
            // Used once, in SetDefaultProperties.
            get { return Convert.ToByte(KeypadStyles.KEYPAD_16_KEYS_STYLE); }
        }

        /// <summary>
        /// Keypad style handed to KeypadKeys.SetDefaultPropertiesOfKeys for the default keys.
        /// </summary>
        protected virtual int KeyDefaultsStyle
        {
            // Lets a derived keypad default its keys as another style would.
            get { return KeypadStyle; }
        }

        /// <summary>
        /// Title shown in the title bar of a new keypad.
        /// </summary>
        protected virtual string DefaultLabelText
        {
            // SetDefaultProperties copies this into all 9 title slots.
            get { return "Keypad"; }
        }

        /// <summary>
        /// True when the record carries the direct address tag (the keypad writes a tag itself).
        /// </summary>
        protected virtual bool HasDirectAddressTag
        {
            // Write, Read and SetTotalSize all test this one property, so the direct tag is
            // written, read and counted together or not at all.
            get { return false; }
        }

        /// <summary>
        /// Number of keys the layout needs: the style's count for a numeric keypad.
        /// </summary>
        protected virtual int KeysForLayout
        {
            // Draw compares the key array length with this count. A mismatch makes Draw re-lay the
            // keypad out on its next paint.
            get { return TotalKeysForAKeypadStyle; }
        }

        /// <summary>
        /// Sets rows, columns and key count of the current style.
        /// </summary>
        protected virtual void SetLayoutForStyle()
        {
            // A style outside 1 to 9 leaves the key count, rows and columns unchanged. Example:
            // style 3 reads row 2 of the table and gives 20 keys, 5 rows and 4 columns.
            int style = KeypadStyle;
            if (style >= 1 && style <= _keypadStyleGrid.GetLength(0))
            {
                TotalKeysForAKeypadStyle = Convert.ToByte(_keypadStyleGrid[style - 1, 0]);
                _keypadNoOfRow = _keypadStyleGrid[style - 1, 1];
                _keypadNoOfCol = _keypadStyleGrid[style - 1, 2];
            }
        }

        /// <summary>
        /// Lays the keypad out for its style. A new style resets every key to the style's
        /// defaults; otherwise only the number of keys is fitted to the layout.
        /// </summary>
        private void ApplyKeypadStyle()
        {
            // Compared before the old style is overwritten on the next line. Otherwise the change
            // could never be seen.
            bool styleChanged = _keypadOldStyle != KeypadStyle;
            _keypadOldStyle = KeypadStyle;
            SetLayoutForStyle();
            // The key count comes from KeysForLayout, after SetLayoutForStyle has updated
            // TotalKeysForAKeypadStyle.
            RebuildKeys(KeysForLayout, styleChanged);
        }

        /// <summary>
        /// Makes the key array hold pCount keys. With pDefaults every key is reset to the style's
        /// defaults; otherwise existing keys are kept and only new ones get defaults.
        /// </summary>
        protected void RebuildKeys(int pCount, bool pDefaults)
        {
            // Example without defaults: shrinking from 16 to 12 keeps keys 0 to 11 and drops 12 to
            // 15. Growing from 12 to 16 keeps keys 0 to 11, and keys 12 to 15 get defaults with
            // their index as key number. pCount above 255 throws in Convert.ToByte.
            KeypadKeys[] keys = new KeypadKeys[pCount];
            for (int i = 0; i < pCount; i++)
            {
                if (!pDefaults && _keypadKeys != null && i < _keypadKeys.Length)
                    keys[i] = _keypadKeys[i];
                else
                {
                    keys[i] = new KeypadKeys();
                    keys[i].SetDefaultPropertiesOfKeys(Convert.ToByte(i), NoOfLanguage, KeyDefaultsStyle);
                }
            }
            _keypadKeys = keys;
            NumberOfKeys = Convert.ToByte(pCount);
            // A selection past the new end is cleared, so Draw and the tracker never index a
            // dropped key.
            if (SelectedKey >= pCount)
                SelectedKey = -1;
        }

        #endregion

        #region Virtual Methods

        public override void Draw(Graphics pG)
        {
            // Relayout happens here, at paint time, because the KeypadStyle setter does nothing
            // but store the value.
            if (_keypadOldStyle != KeypadStyle || KeysInformation == null || KeysInformation.Length != KeysForLayout)
                ApplyKeypadStyle();

            int x1 = _shapeTL.X;
            int y1 = _shapeTL.Y;
            int x2 = _shapeBR.X;
            int y2 = _shapeBR.Y;
            int keyCount = 0;
            int threeInOneKeyCount = 0;
            int keyGap_H = GapWidth;
            int keyGap_V = GapHeight;
            int temp;
            // The local corners are put in order so widths and heights are never negative.
            // _shapeTL and _shapeBR themselves stay as they are.
            if (x1 > x2)
            {
                temp = x1;
                x1 = x2;
                x2 = temp;
            }
            if (y1 > y2)
            {
                temp = y1;
                y1 = y2;
                y2 = temp;
            }
            // The stored width and height are corner differences, without the extra pixel the
            // constructor adds when it sizes the pixel array.
            _shapeHeight = y2 - y1;
            _shapeWidth = x2 - x1;
            Rectangle r = new Rectangle(x1, y1, x2 - x1, y2 - y1);
            // Each palette entry is a row of ColorArray, and columns 0, 1 and 2 are its red, green
            // and blue. The whole bounds are filled with the keypad background.
            pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x0],
                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x1],
                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x2])), r);
            // The title bar takes the text height plus 4 pixels; everything below moves down.
            if (LabelCheck)
            {
                // The title font is scaled by PageScale so the measured height follows the zoom of
                // the graphics.
                Font font = new Font("Arial", (float)9 * pG.PageScale, FontStyle.Regular);
                string title = CommonConstants.UShortArrayToString(LabelTextChar[IndexOfSimulationLanguage]);
                SizeF stringSize = pG.MeasureString(title, font);
                // Example: a text height of 14 gives a 16-pixel bar inside an 18-pixel band. The
                // bar is inset 2 pixels and the text 4 pixels from the left.
                int labelHeight = Convert.ToInt32(stringSize.Height + (float)4);
                r = new Rectangle(x1 + 2, y1 + 2, x2 - x1 - 4, Convert.ToInt32(stringSize.Height + (float)2));
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[TitleBarColor, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[TitleBarColor, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[TitleBarColor, 0x2])), r);
                r = new Rectangle(x1 + 4, y1 + 2, x2 - x1 - 6, Convert.ToInt32(stringSize.Height + (float)2));
                pG.DrawString(title, font, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x2])), r);
                y1 += labelHeight;
            }
            // The display area is (font size + 1) * 8 pixels tall, with 2 pixels below it.
            if (DisplayAreaCheck)
            {
                // Example with font size 0: the area runs from y1 + 3 to y1 + 11, and
                // displayAreaHeight is 8 + 2 = 10, so the keys start 10 pixels lower.
                // Convert.ToInt16 throws if a coordinate exceeds the short range.
                DisplayAreaTopLeftX = Convert.ToInt16(x1 + 4);
                DisplayAreaTopLeftY = Convert.ToInt16(y1 + 3);
                DisplayAreaBottomRightX = Convert.ToInt16(x2 - 6);
                DisplayAreaBottomRightY = Convert.ToInt16(y1 + 3 + ((DisplayAreaFontSize + 1) * 8));
                int displayAreaHeight = DisplayAreaBottomRightY - DisplayAreaTopLeftY + 2;
                r = new Rectangle((int)DisplayAreaTopLeftX, (int)DisplayAreaTopLeftY,
                    DisplayAreaBottomRightX - DisplayAreaTopLeftX, displayAreaHeight);
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x2])), r);
                pG.DrawRectangle(Pens.Black, r);
                y1 += displayAreaHeight;
            }
            // One vertical gap between the header and the first row, on top of the per-row gap
            // added below.
            y1 += GapHeight;
            // Integer arithmetic. Example: a width of 200 with 4 columns and a gap of 2 gives 50 -
            // 2 - 0 = 48. The keys then start at x1 + 48 * (j - 1) + 2 * j, so column 4 ends
            // exactly at x1 + 200.
            int keyWidth = ((x2 - x1) / NoOfCol) - keyGap_H - (keyGap_H / (NoOfCol + 1));
            int keyHeight = ((y2 - y1) / NoOfRow) - keyGap_V - (keyGap_V / (NoOfRow + 1));
            // Both loops stop at NumberOfKeys. A grid with more cells than keys leaves the extra
            // cells empty, and keys beyond rows * columns are never positioned.
            for (int i = 1; i <= NoOfRow && keyCount < NumberOfKeys; i++)
            {
                for (int j = 1; j <= NoOfCol && keyCount < NumberOfKeys; j++, keyCount++)
                {
                    KeypadKeys key = KeysInformation[keyCount];
                    key.IndexOfSimulationLanguage = IndexOfSimulationLanguage;
                    key.ButtonHorizontalGap = keyGap_H;
                    key.ButtonVerticalGap = keyGap_V;
                    key.KeyShown = true;
                    if (key.KeyStyleForEachKey == Convert.ToByte(KeyStyle.FOUR_IN_ONE))
                    {
                        // A key merged with its right neighbour spans two columns; only the key
                        // named first in the merge is shown. In the last column it reaches left.
                        int startCol = (j == NoOfCol) ? j - 1 : j;
                        // A merged key is two keys wide plus the gap between them. Example with
                        // 48-pixel keys: 98 pixels. In the last column of 4 it starts at column 3,
                        // x1 + 96 + 6 = x1 + 102.
                        key.ButtonWidth = keyWidth * 2 + keyGap_H;
                        key.ButtonHeight = keyHeight;
                        key.ShapeTL = new Point(x1 + (keyWidth * (startCol - 1)) + (keyGap_H * startCol), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                        key.ShapeBR = new Point(key.ShapeTL.X + key.ButtonWidth, key.ShapeTL.Y + keyHeight);
                        // Only the key whose StyleFirstKey equals its own index is shown. The
                        // other keys of the merge stay hidden, and IsPointInShape skips them.
                        key.KeyShown = (key.StyleFirstKey == keyCount);
                    }
                    else if (key.KeyStyleForEachKey == Convert.ToByte(KeyStyle.THREE_IN_ONE))
                    {
                        // Three keys share one L-shaped block ending at this cell; every third
                        // one draws it.
                        key.ButtonWidth = keyWidth * 2 + keyGap_H;
                        // The block covers the cell before and above this one. Example at row 2,
                        // column 2 with 48-pixel keys and gaps of 2: top-left is x1 + 2, y1 + 2,
                        // and the block spans two keys and one gap each way.
                        key.ButtonHeight = keyHeight * 2 + keyGap_V;
                        key.ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * (j - 1)) - keyWidth,
                                    y1 + (keyHeight * (i - 1)) + (keyGap_V * (i - 1)) - keyHeight);
                        key.ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_H * j) + keyWidth)),
                                    keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                        threeInOneKeyCount++;
                        // The counter runs over the whole key order. Which key draws the block
                        // therefore depends on how many THREE_IN_ONE keys come before it, not on
                        // the key itself.
                        key.KeyShown = (threeInOneKeyCount % 3 == 0);
                    }
                    else if (key.KeyStyleForEachKey == Convert.ToByte(KeyStyle.TWO_IN_ONE))
                    {
                        // A key merged with the one below spans two rows; only the key named
                        // first in the merge is shown.
                        int startRow = (i == NoOfRow) ? i - 1 : i;
                        key.ButtonWidth = keyWidth;
                        key.ButtonHeight = keyHeight * 2 + keyGap_V;
                        key.ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * j), y1 + (keyHeight * (startRow - 1)) + (keyGap_V * startRow));
                        key.ShapeBR = new Point(key.ShapeTL.X + keyWidth, key.ShapeTL.Y + key.ButtonHeight);
                        key.KeyShown = (key.StyleFirstKey == keyCount);
                    }
                    else
                    {
                        // Plain key. Its position follows the same column and row spacing the
                        // merged keys use.
                        key.ButtonWidth = keyWidth;
                        key.ButtonHeight = keyHeight;
                        key.ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * j), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                        key.ShapeBR = new Point(key.ShapeTL.X + keyWidth, key.ShapeTL.Y + keyHeight);
                    }
                    // Every key gets Draw, including the hidden keys of a merge.
                    key.Draw(pG);
                }
            }
            // The tracker is drawn only for a valid index while the keypad is selected and
            // ShapeDrawFlag is set.
            if (SelectedKey >= 0 && SelectedKey < KeysInformation.Length && ShapeSelected && ShapeDrawFlag)
                KeysInformation[SelectedKey].DrawTracker(pG);
            // After a move or resize the picture is captured once with anti-aliasing, then
            // repainted, as the ASCII keypad does.
            if (_keypadMouseUpFlag)
            {
                // Cleared before the recursive Draw. The inner call finds the flag false and does
                // not recurse again, so the capture and repaint happen exactly once.
                _keypadMouseUpFlag = false;
                // The graphics stays in anti-alias mode after this Draw returns.
                pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                getPixelData(pG);
                Draw(pG);
            }
            // Set only after the first paint, so the first Draw after the flag is cleared draws no
            // tracker.
            ShapeDrawFlag = true;
            // Draws the border outline only when the screen object's border flag is 1.
            if (ev3ScreenObject._Border == 1)
                pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
            // The unordered corners are copied into the screen object, which is what Read turns
            // back into the bounds. Convert.ToInt16 throws on coordinates out of the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }

        /// <summary>
        /// Hit test of the keypad; while a mouse release is handled it also selects the shown key
        /// under the point (-1 when there is none).
        /// </summary>
        public override bool IsPointInShape(int X, int Y)
        {
            // The base test decides whether the keypad itself is hit. A key selection is made only
            // during a mouse release.
            if (base.IsPointInShape(X, Y) == true)
            {
                if (_keypadTempFlag == true)
                {
                    ShapeSelected = true;
                    SelectedKey = -1;
                    // The first shown key that contains the point wins, in key order. Hidden keys
                    // of a merge are skipped, so a click on a merged block selects the key that
                    // draws it.
                    for (int i = 0; i < KeysInformation.Length; i++)
                    {
                        if (KeysInformation[i].KeyShown && KeysInformation[i].IsPointInShape(X, Y))
                        {
                            SelectedKey = i;
                            break;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        public override void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The flag brackets the hit test only. The base OnMouseUp runs after it is cleared, so
            // its own hit tests leave the selection alone.
            _keypadTempFlag = true;
            IsPointInShape(e.X, e.Y);
            // sender must be a boxed DrawingOperations value, or the cast throws. Only a move or a
            // resize asks for a new picture capture.
            if ((DrawingOperations)sender == DrawingOperations.MOVING || (DrawingOperations)sender == DrawingOperations.RESIZING)
                MouseUpFlag = true;
            _keypadTempFlag = false;
            base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Writes the keypad record: animation, tags, the language count and one picture address
        /// slot pair per language (the first is patched with the picture address), the layout,
        /// the display area, every key (KeypadKeys key and misc records) and the titles. Read takes
        /// the same fields back; SetTotalSize counts them.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            // Two reused buffers: a 2-byte word buffer and a 4-byte buffer. Every field after the
            // tags is written through one of them.
            byte[] intByte = new byte[0x2];
            byte[] byteArrayLong = new byte[0x4];
            WriteAnimation(pFileStream);
            // The indirect tag is always written. SetTotalSize counts it outside its running size.
            pFileStream.Write(ShapeIndirectAddressTag, 0x0, ShapeIndirectAddressTag.Length);
            if (HasDirectAddressTag)
                pFileStream.Write(ShapeDirectAddressTag, 0x0, ShapeDirectAddressTag.Length);
            // The language count goes out as one 2-byte word through BREAKWORD, and Read rebuilds
            // it with MAKEWORD.
            CommonConstants.BREAKWORD(intByte, NoOfLanguage);
            pFileStream.Write(intByte, 0x0, intByte.Length);
            for (int i = 0; i < NoOfLanguage; i++)
            {
                // The picture address slot is patched once the language's picture is written.
                CommonConstants.BitMapObjectAddress.Add(pFileStream.Position);
                // Both 4-byte slots are written from byteArrayLong before any value has been put
                // in it. Only the position of the first slot is recorded for later patching.
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
            }
            // The style and the key count are packed into one word. Read holds the count aside
            // until RebuildKeys.
            intByte[0x0] = KeypadStyle;
            intByte[0x1] = NumberOfKeys;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            // Convert.ToByte throws if rows or columns exceed 255.
            intByte[0x0] = Convert.ToByte(NoOfCol);
            intByte[0x1] = Convert.ToByte(NoOfRow);
            pFileStream.Write(intByte, 0x0, intByte.Length);
            intByte[0x0] = KeyWidth;
            intByte[0x1] = KeyHeight;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            intByte[0x0] = GapWidth;
            intByte[0x1] = GapHeight;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            // Flag bytes: display area, border, title bar, then a zero pad. Read takes back the
            // display area and title flags but does not apply the border byte.
            byteArrayLong[0x0] = Convert.ToByte(DisplayAreaCheck ? 0x1 : 0x0);
            byteArrayLong[0x1] = Convert.ToByte(ev3ScreenObject._Border > 0 ? 0x1 : 0x0);
            byteArrayLong[0x2] = Convert.ToByte(LabelCheck ? 0x1 : 0x0);
            byteArrayLong[0x3] = 0x0;
            pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
            intByte[0x0] = IndexOfSimulationLanguage;
            intByte[0x1] = 0x0;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            // The display area block is present only when its flag is set. Read checks the same
            // flag, already read back, before it reads the block.
            if (DisplayAreaCheck)
            {
                byteArrayLong[0x0] = DisplayAreaFontSize;
                byteArrayLong[0x1] = DisplayAreaTextColor;
                byteArrayLong[0x2] = DisplayAreaBGColor;
                byteArrayLong[0x3] = 0x0;
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
                CommonConstants.BREAKWORD(intByte, DisplayAreaTopLeftX);
                pFileStream.Write(intByte, 0x0, intByte.Length);
                CommonConstants.BREAKWORD(intByte, DisplayAreaTopLeftY);
                pFileStream.Write(intByte, 0x0, intByte.Length);
                CommonConstants.BREAKWORD(intByte, DisplayAreaBottomRightX);
                pFileStream.Write(intByte, 0x0, intByte.Length);
                CommonConstants.BREAKWORD(intByte, DisplayAreaBottomRightY);
                pFileStream.Write(intByte, 0x0, intByte.Length);
                intByte[0x0] = DisplayAreaHeight;
                intByte[0x1] = 0x0;
                pFileStream.Write(intByte, 0x0, intByte.Length);
            }
            // Each key adds a key record and then a misc record. KeypadKeys handles both, and Read
            // calls their readers in the same order.
            for (int i = 0; i < NumberOfKeys; i++)
            {
                KeysInformation[i].WriteKeyInformation(pFileStream, NoOfLanguage);
                KeysInformation[i].WriteMiscKeyInformation(pFileStream);
            }
            intByte[0x0] = LabelTextColor;
            intByte[0x1] = TitleBarColor;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            // Each title is one word holding a length byte and a pad byte, then two bytes per
            // character. A title of more than 255 characters makes Convert.ToByte throw.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                intByte[0x0] = Convert.ToByte(LabelTextChar[i].Length);
                intByte[0x1] = 0x0;
                pFileStream.Write(intByte, 0x0, intByte.Length);
                for (int j = 0; j < LabelTextChar[i].Length; j++)
                {
                    CommonConstants.BREAKWORD(intByte, LabelTextChar[i][j]);
                    pFileStream.Write(intByte, 0x0, intByte.Length);
                }
            }
        }

        /// <summary>
        /// Reads the fields in exactly the order Write emits them. Any change to one must be made
        /// to the other and to SetTotalSize.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            byte[] intByte = new byte[0x2];
            byte[] byteArrayLong = new byte[0x4];
            ReadAnimation(pFileStream);
            // The tag bytes are read into the existing arrays, so those arrays must already have
            // the length that was written.
            pFileStream.Read(ShapeIndirectAddressTag, 0x0, ShapeIndirectAddressTag.Length);
            if (HasDirectAddressTag)
                pFileStream.Read(ShapeDirectAddressTag, 0x0, ShapeDirectAddressTag.Length);
            pFileStream.Read(intByte, 0x0, intByte.Length);
            NoOfLanguage = CommonConstants.MAKEWORD(intByte[0x0], intByte[0x1]);
            for (int i = 0; i < NoOfLanguage; i++)
            {
                // The picture address slots are skipped, since the stored addresses are not kept
                // on the keypad.
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
            }
            pFileStream.Read(intByte, 0x0, intByte.Length);
            KeypadStyle = intByte[0x0];
            // Held in a local because RebuildKeys sets NumberOfKeys from its argument.
            byte numberOfKeys = intByte[0x1];
            pFileStream.Read(intByte, 0x0, intByte.Length);
            _keypadNoOfCol = intByte[0x0];
            _keypadNoOfRow = intByte[0x1];
            pFileStream.Read(intByte, 0x0, intByte.Length);
            KeyWidth = intByte[0x0];
            KeyHeight = intByte[0x1];
            pFileStream.Read(intByte, 0x0, intByte.Length);
            GapWidth = intByte[0x0];
            GapHeight = intByte[0x1];
            pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
            // Only the display area and title flags are read back; the border byte in slot 1 is
            // ignored.
            DisplayAreaCheck = byteArrayLong[0x0] > 0;
            LabelCheck = byteArrayLong[0x2] > 0;
            pFileStream.Read(intByte, 0x0, intByte.Length);
            IndexOfSimulationLanguage = intByte[0x0];
            if (DisplayAreaCheck)
            {
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
                DisplayAreaFontSize = byteArrayLong[0x0];
                DisplayAreaTextColor = byteArrayLong[0x1];
                DisplayAreaBGColor = byteArrayLong[0x2];
                pFileStream.Read(intByte, 0x0, intByte.Length);
                DisplayAreaTopLeftX = CommonConstants.MAKEWORD(intByte[0x0], intByte[0x1]);
                pFileStream.Read(intByte, 0x0, intByte.Length);
                DisplayAreaTopLeftY = CommonConstants.MAKEWORD(intByte[0x0], intByte[0x1]);
                pFileStream.Read(intByte, 0x0, intByte.Length);
                DisplayAreaBottomRightX = CommonConstants.MAKEWORD(intByte[0x0], intByte[0x1]);
                pFileStream.Read(intByte, 0x0, intByte.Length);
                DisplayAreaBottomRightY = CommonConstants.MAKEWORD(intByte[0x0], intByte[0x1]);
                pFileStream.Read(intByte, 0x0, intByte.Length);
                DisplayAreaHeight = intByte[0x0];
            }
            // The stored style is taken over without resetting the stored keys or grid.
            int rows = _keypadNoOfRow;
            int cols = _keypadNoOfCol;
            // Marking the style as already applied keeps the next Draw from resetting the loaded
            // keys. If the stored key count differs from the style's count, Draw still calls
            // ApplyKeypadStyle, and with the style unchanged it keeps the loaded keys and only
            // fits their number.
            _keypadOldStyle = KeypadStyle;
            SetLayoutForStyle();
            // SetLayoutForStyle overwrote the grid, so the grid read from the stream is put back.
            // The style's key total set by SetLayoutForStyle is kept.
            _keypadNoOfRow = rows;
            _keypadNoOfCol = cols;
            // Without defaults the existing key objects are kept, and new ones are defaulted. The
            // reads below then overwrite each key's fields.
            RebuildKeys(numberOfKeys, false);
            for (int i = 0; i < NumberOfKeys; i++)
            {
                KeysInformation[i].ReadKeyInformation(pFileStream, NoOfLanguage);
                KeysInformation[i].ReadMiscKeyInformation(pFileStream);
            }
            pFileStream.Read(intByte, 0x0, intByte.Length);
            LabelTextColor = intByte[0x0];
            TitleBarColor = intByte[0x1];
            for (int i = 0; i < NoOfLanguage; i++)
            {
                pFileStream.Read(intByte, 0x0, intByte.Length);
                // Each title gets a new array of the stored length. The language index must stay
                // below 9.
                LabelTextChar[i] = new ushort[intByte[0x0]];
                LabelTextLength[i] = intByte[0x0];
                for (int j = 0; j < LabelTextChar[i].Length; j++)
                {
                    pFileStream.Read(intByte, 0x0, intByte.Length);
                    LabelTextChar[i][j] = CommonConstants.MAKEUWORD(intByte[0x0], intByte[0x1]);
                }
            }
            // The bounds are rebuilt from the screen object's corners, which Draw keeps in step
            // with the shape before a save.
            _shapeTL = new Point(_shapeEV3Shape._TopLeftX, _shapeEV3Shape._TopLeftY);
            _shapeBR = new Point(_shapeEV3Shape._BottomRightX, _shapeEV3Shape._BottomRightY);
        }

        /// <summary>
        /// One task record per key, in key order; ReadTaskInfo reads one per key.
        /// </summary>
        public override void WriteTaskInfo(FileStream pFileStream)
        {
            for (int i = 0; i < NumberOfKeys; i++)
            {
                // Each key takes the keypad's pop-up position before its task list is written, so
                // every key's pop-up tasks use the keypad's position.
                KeysInformation[i].PopUpScreenLeft = this.PopUpScreenLeft;
                KeysInformation[i].PopUpScreenTop = this.PopUpScreenTop;
                KeysInformation[i].WriteTaskListInfo(pFileStream);
            }
        }

        public override void ReadTaskInfo(FileStream pFileStream)
        {
            // Reads one record per key. NumberOfKeys must already match the count the records were
            // written with, which Read ensures when it runs first.
            for (int i = 0; i < NumberOfKeys; i++)
                KeysInformation[i].ReadTaskListInfo(pFileStream);
        }

        /// <summary>
        /// Counts exactly the bytes Write emits after the indirect tag.
        /// </summary>
        public override void SetTotalSize()
        {
            // getDrawData runs before the count is made.
            getDrawData();
            int size = 0;
            if (HasDirectAddressTag)
                size += ShapeDirectAddressTag.Length;
            // Example with 2 languages, no display area, no direct tag and two 6-character titles:
            // 2 + 16 + 8 + 4 + 2 + 2 + 28 = 62 bytes, plus the key records.
            size += 2;                          // number of languages
            size += NoOfLanguage * 8;           // picture address slots
            size += 2 + 2 + 2 + 2;              // style and keys, columns and rows, key size, gaps
            size += 4;                          // display area, border and title flags
            size += 2;                          // simulation language
            if (DisplayAreaCheck)
                size += 4 + 8 + 2;              // font and colours, corners, height
            for (int i = 0; i < NumberOfKeys; i++)
                size += KeysInformation[i].SetKeyInformation(NoOfLanguage) + KeysInformation[i].SetMiscKeyInformation();
            size += 2;                          // title text and bar colours
            for (int i = 0; i < NoOfLanguage; i++)
                size += 2 + LabelTextChar[i].Length * 2;
            // The two sizes differ only by 4 bytes. The screen object size leaves them out, and
            // the shape object size includes them.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + size;
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + size;
        }

        public override bool IsShapeContainsTagID(int piTagID)
        {
            // The keypad's own tag arrays, its animation and its address tags are checked first,
            // then each key in turn. The search stops at the first match.
            if (IsArrayContainsTagID(piTagID) || IsAnimationContainsTagID(piTagID) || IsDirIndAddressContainsTagID(piTagID))
                return true;
            for (int i = 0; i < NumberOfKeys; i++)
            {
                if (KeysInformation[i].IsShapeContainsTagID(piTagID))
                    return true;
            }
            return false;
        }

        #endregion

        #region User Methods

        private void SetDefaultProperties()
        {
            // The language count is taken from the project's language list when the keypad is
            // created. It is not updated here if that list changes later.
            _keypadNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            IndexOfSimulationLanguage = 0;
            KeypadStyle = DefaultKeypadStyle;
            GapWidth = 2;
            GapHeight = 2;
            KeyWidth = 25;
            KeyHeight = 15;
            DisplayAreaCheck = true;
            DisplayAreaFontSize = 0;
            DisplayAreaHeight = 0;
            // Palette indices as the ASCII keypad takes them for each kind of panel.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                DisplayAreaTextColor = 0;
                DisplayAreaBGColor = 15;
                TitleBarColor = 0;
                LabelTextColor = 15;
                _shapeEV3Shape._BGColor = 12;
            }
            else if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                DisplayAreaTextColor = 0;
                DisplayAreaBGColor = 1;
                TitleBarColor = 0;
                LabelTextColor = 0;
                _shapeEV3Shape._BGColor = 0;
            }
            else
            {
                DisplayAreaTextColor = 0;
                DisplayAreaBGColor = 26;
                TitleBarColor = 236;
                LabelTextColor = 26;
                _shapeEV3Shape._BGColor = 19;
            }
            // All 9 slots are filled whatever the language count, so raising the count later still
            // finds a title for each language.
            _keypadLabelTextChar = new ushort[9][];
            _keypadLabelTextLength = new byte[9];
            for (int i = 0; i < 9; i++)
            {
                _keypadLabelTextChar[i] = new ushort[DefaultLabelText.Length];
                CommonConstants.StringToUShortArray(DefaultLabelText, _keypadLabelTextChar[i]);
                _keypadLabelTextLength[i] = Convert.ToByte(DefaultLabelText.Length);
            }
            // The title bar is off by default on 2-colour panels and on for every other panel.
            LabelCheck = !CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID);
            // _keypadOldStyle still holds its default of 0 here. A default style of 1 to 9
            // therefore counts as changed, and every key gets the style's defaults.
            ApplyKeypadStyle();
        }

        /// <summary>
        /// pIndex must be a valid index into KeysInformation; the work is left to that key.
        /// </summary>
        public void SetTouchKeyByteSize(int pIndex)
        {
            KeysInformation[pIndex].SetTouchKeyByteSize();
        }

        /// <summary>
        /// Keys that the panel is given: one per key of the keypad.
        /// </summary>
        public short GetTotalDownloadKeys(Keypad pKeypad)
        {
            // Counts the keypad passed in, not this instance, and never returns more than 255.
            return Convert.ToInt16(pKeypad.NumberOfKeys);
        }

        #endregion

        #region XML

        /// <summary>
        /// Appends this keypad's rows (object, keys, display area, title, title texts and
        /// animation) to the per-screen file of its object type, in the tables of the ASCII keypad.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, String SavePath)
        {
            // The templates are read from a folder under the process's current directory, so a
            // changed working directory makes these paths fail. The output file is named after the
            // shape ID inside SavePath.
            string filePath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)_shapeID) + CommonConstants.objectXMLFileExtension;
            string filePath1 = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((int)_shapeID) + CommonConstants.objectXMLFileExtension;
            // Only visibility, flash, or both together count as animated. Only these write an
            // animation row.
            bool isAnimated = _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation || _shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation ||
                              _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation;

            DataSet ds = new DataSet();
            DataTable animationTable;
            // An existing per-type file is appended to. An Animation table is added only if this
            // keypad needs one and the file has none yet.
            if (File.Exists(SavePath))
            {
                ds.ReadXml(SavePath);
                animationTable = ds.Tables["Animation"];
                if (animationTable == null && isAnimated)
                {
                    DataSet dsAnim = new DataSet();
                    dsAnim.ReadXml(filePath1);
                    animationTable = dsAnim.Tables["Animation"].Copy();
                    animationTable.Rows.Clear();
                    ds.Tables.Add(animationTable);
                }
            }
            else
            {
                // A new file starts from the template's table layout. All template rows are
                // cleared so that none are saved as data.
                ds.ReadXml(filePath);
                DataSet dsAnim = new DataSet();
                dsAnim.ReadXml(filePath1);
                animationTable = dsAnim.Tables["Animation"].Copy();
                animationTable.Rows.Clear();
                foreach (DataTable table in ds.Tables)
                    table.Rows.Clear();
                ds.Tables.Add(animationTable);
            }
            // The animation row is added to the shared table before the object's own rows are
            // built.
            if (isAnimated)
                WriteAnimationXML(pFileStream, animationTable);
            // These tables come from the template's structure. A template without one of them
            // leaves it null, and the row writes below then throw.
            DataTable objInfo = ds.Tables["ObjInfo"];
            DataTable keyInfo = ds.Tables["KeypadKeyInfo"];
            DataTable dispAreaInfo = ds.Tables["DispAreaInfo"];
            DataTable labelInfo = ds.Tables["LabelInfo"];
            DataTable labelLangInfo = ds.Tables["LblLangInfo"];

            DataRow obj = objInfo.NewRow();
            obj["ObjID"] = ObjectID;
            obj["DTgID"] = ShapeDirectAddressTagID;
            obj["IDTgID"] = ShapeIdirectAddressTagID;
            obj["NoOfLang"] = NoOfLanguage;
            obj["SimLang"] = IndexOfSimulationLanguage;
            obj["NoOfKeys"] = NumberOfKeys;
            obj["KyGapWid"] = GapWidth;
            obj["KyGapHght"] = GapHeight;
            obj["KyWid"] = KeyWidth;
            obj["KyHght"] = KeyHeight;
            obj["TitleBarColr"] = TitleBarColor;
            // The keypad background is the screen object's background colour, stored under its own
            // column.
            obj["KyPadBGColr"] = KeyPadBGColor;
            obj["KypadStyle"] = KeypadStyle;
            obj["DispAreaChk"] = DisplayAreaCheck;
            obj["Lbl"] = LabelCheck;
            obj["NoOfRow"] = NoOfRow;
            obj["NoOfCol"] = NoOfCol;
            objInfo.Rows.Add(obj);

            DataRow dispArea = dispAreaInfo.NewRow();
            dispArea["ObjID"] = ObjectID;
            dispArea["DispAreaFntSz"] = DisplayAreaFontSize;
            dispArea["DispAreaTxtColr"] = DisplayAreaTextColor;
            dispArea["DispAreaBGColr"] = DisplayAreaBGColor;
            dispAreaInfo.Rows.Add(dispArea);

            DataRow label = labelInfo.NewRow();
            // Label rows store values as strings. ReadXML's quoted ObjID filters match them either
            // way.
            label["ObjID"] = ObjectID.ToString();
            label["LblColr"] = LabelTextColor.ToString();
            label["LblBGColr"] = TitleBarColor.ToString();
            labelInfo.Rows.Add(label);
            for (int langCnt = 0; langCnt < NoOfLanguage; langCnt++)
            {
                DataRow lblLang = labelLangInfo.NewRow();
                lblLang["ObjID"] = ObjectID.ToString();
                lblLang["LangID"] = langCnt.ToString();
                lblLang["LblTxt"] = CommonConstants.UShortArrayToString(LabelTextChar[langCnt]);
                labelLangInfo.Rows.Add(lblLang);
            }
            // One row per key, in key order. ReadXML matches rows back to keys by their order, not
            // by KyNo.
            for (int i = 0; i < NumberOfKeys; i++)
            {
                DataRow key = keyInfo.NewRow();
                key["ObjID"] = ObjectID.ToString();
                key["KypadKyObjID"] = KeysInformation[i].ObjectID;
                key["KyNo"] = KeysInformation[i].KeyNumber;
                key["KyTxtChk"] = KeysInformation[i].KeyTextCheck;
                key["KyTxtColr"] = KeysInformation[i].KeyTextColor;
                key["KyBGColr"] = KeysInformation[i].KeyBGColor;
                // Only the first language's key text goes into XML; other languages' key texts are
                // not in these rows.
                key["KyTxt"] = CommonConstants.UShortArrayToString(KeysInformation[i].KeyTextChar[0]);
                key["KyEnbld"] = KeysInformation[i].KeyEnabled;
                key["KyStyleEachKy"] = KeysInformation[i].KeyStyleForEachKey;
                key["TskCode"] = KeysInformation[i].KeysTaskCode;
                key["StyleFrstKy"] = KeysInformation[i].StyleFirstKey;
                key["StyleScndKy"] = KeysInformation[i].StyleSecondKey;
                key["StyleThrdKy"] = KeysInformation[i].StyleThirdKey;
                key["StyleFrthKy"] = KeysInformation[i].StyleFourthKey;
                keyInfo.Rows.Add(key);
            }
            // The whole data set, with the rows of earlier objects in the same file, replaces the
            // file's content.
            ds.AcceptChanges();
            ds.WriteXml(SavePath);
        }

        public override void ReadXML(FileStream pFileStream, String pFilePath, int pObjID)
        {
            // A screen with no per-type file leaves the keypad as it is.
            string savePath = pFilePath + "\\" + Convert.ToString((int)_shapeID) + CommonConstants.objectXMLFileExtension;
            if (!File.Exists(savePath))
                return;
            DataSet ds = new DataSet();
            ds.ReadXml(savePath);
            ReadXML(pFileStream, ds, pFilePath, pObjID);
        }

        /// <summary>
        /// Reads this keypad's rows by ObjID; keys and titles are taken in row order.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, DataSet ds, String pFilePath, int pObjID)
        {
            // The object ID is set before any lookup, since every filter below selects by it.
            ObjectID = Convert.ToUInt32(pObjID);
            string id = ObjectID.ToString();
            if (ds.Tables.Contains("Animation"))
            {
                // The filter compares ObjID as quoted text, as it was saved. A keypad without an
                // animation row skips this part.
                DataRow[] anim = ds.Tables["Animation"].Select("ObjID = '" + id + "'");
                if (anim.Length > 0)
                    ReadAnimationXML(pFileStream, anim[0]);
            }
            DataTable objInfo = ds.Tables["ObjInfo"];
            DataRow[] obj = objInfo.Select("ObjID='" + id + "'");
            // With no ObjInfo row, nothing after the animation is loaded.
            if (obj.Length == 0)
                return;
            ShapeDirectAddressTagID = Convert.ToInt32(obj[0]["DTgID"]);
            ShapeIdirectAddressTagID = Convert.ToInt32(obj[0]["IDTgID"]);
            NoOfLanguage = Convert.ToInt16(obj[0]["NoOfLang"]);
            IndexOfSimulationLanguage = Convert.ToByte(obj[0]["SimLang"]);
            // Held in a local until RebuildKeys, which sets NumberOfKeys itself.
            byte numberOfKeys = Convert.ToByte(obj[0]["NoOfKeys"]);
            GapWidth = Convert.ToByte(obj[0]["KyGapWid"]);
            GapHeight = Convert.ToByte(obj[0]["KyGapHght"]);
            KeyWidth = Convert.ToByte(obj[0]["KyWid"]);
            KeyHeight = Convert.ToByte(obj[0]["KyHght"]);
            TitleBarColor = Convert.ToByte(obj[0]["TitleBarColr"]);
            KeyPadBGColor = Convert.ToByte(obj[0]["KyPadBGColr"]);
            KeypadStyle = Convert.ToByte(obj[0]["KypadStyle"]);
            DisplayAreaCheck = Convert.ToBoolean(obj[0]["DispAreaChk"]);
            LabelCheck = Convert.ToBoolean(obj[0]["Lbl"]);
            // The stored style is marked as applied so Draw will not reset the keys. Rows and
            // columns then come from the file where the columns exist, and from the style table
            // otherwise.
            _keypadOldStyle = KeypadStyle;
            SetLayoutForStyle();
            if (objInfo.Columns.Contains("NoOfRow"))
                _keypadNoOfRow = Convert.ToInt32(obj[0]["NoOfRow"]);
            if (objInfo.Columns.Contains("NoOfCol"))
                _keypadNoOfCol = Convert.ToInt32(obj[0]["NoOfCol"]);

            DataRow[] disp = ds.Tables["DispAreaInfo"].Select("ObjID='" + id + "'");
            if (disp.Length > 0)
            {
                DisplayAreaFontSize = Convert.ToByte(disp[0]["DispAreaFntSz"]);
                DisplayAreaTextColor = Convert.ToByte(disp[0]["DispAreaTxtColr"]);
                DisplayAreaBGColor = Convert.ToByte(disp[0]["DispAreaBGColr"]);
            }
            DataRow[] label = ds.Tables["LabelInfo"].Select("ObjID='" + id + "'");
            if (label.Length > 0)
            {
                LabelTextColor = Convert.ToByte(label[0]["LblColr"]);
                // The label row's background colour overrides the title bar colour read from the
                // ObjInfo row.
                TitleBarColor = Convert.ToByte(label[0]["LblBGColr"]);
            }
            DataRow[] lblLang = ds.Tables["LblLangInfo"].Select("ObjID='" + id + "'");
            // Language rows are taken in row order. With fewer rows than languages, the remaining
            // titles keep their current text.
            for (int langCnt = 0; langCnt < NoOfLanguage && langCnt < lblLang.Length; langCnt++)
            {
                string text = Convert.ToString(lblLang[langCnt]["LblTxt"]);
                LabelTextChar[langCnt] = new ushort[text.Length];
                CommonConstants.StringToUShortArray(text, LabelTextChar[langCnt]);
                LabelTextLength[langCnt] = Convert.ToByte(text.Length);
            }

            DataTable keyInfo = ds.Tables["KeypadKeyInfo"];
            DataRow[] key = keyInfo.Select("ObjID='" + id + "'");
            // Keys are kept where they exist and new ones get defaults. The loop stops at the
            // shorter of the key count and the row count, so keys without a row keep their values.
            RebuildKeys(numberOfKeys, false);
            for (int j = 0; j < NumberOfKeys && j < key.Length; j++)
            {
                KeysInformation[j].ObjectID = Convert.ToUInt32(key[j]["KypadKyObjID"]);
                KeysInformation[j].KeyNumber = Convert.ToByte(key[j]["KyNo"]);
                KeysInformation[j].KeyTextCheck = Convert.ToBoolean(key[j]["KyTxtChk"]);
                KeysInformation[j].KeyTextColor = Convert.ToByte(key[j]["KyTxtColr"]);
                KeysInformation[j].KeyBGColor = Convert.ToByte(key[j]["KyBGColr"]);
                string text = Convert.ToString(key[j]["KyTxt"]);
                // Only the first language's text is restored, matching what WriteXML stored.
                KeysInformation[j].KeyTextChar[0] = new ushort[text.Length];
                CommonConstants.StringToUShortArray(text, KeysInformation[j].KeyTextChar[0]);
                KeysInformation[j].KeyTextLength[0] = Convert.ToByte(text.Length);
                // Optional columns. When a file lacks one, the key keeps the value it already had.
                if (keyInfo.Columns.Contains("KyEnbld"))
                    KeysInformation[j].KeyEnabled = Convert.ToBoolean(key[j]["KyEnbld"]);
                if (keyInfo.Columns.Contains("KyStyleEachKy"))
                    KeysInformation[j].KeyStyleForEachKey = Convert.ToByte(key[j]["KyStyleEachKy"]);
                if (keyInfo.Columns.Contains("TskCode"))
                    KeysInformation[j].KeysTaskCode = Convert.ToByte(key[j]["TskCode"]);
                KeysInformation[j].StyleFirstKey = Convert.ToByte(key[j]["StyleFrstKy"]);
                KeysInformation[j].StyleSecondKey = Convert.ToByte(key[j]["StyleScndKy"]);
                KeysInformation[j].StyleThirdKey = Convert.ToByte(key[j]["StyleThrdKy"]);
                if (keyInfo.Columns.Contains("StyleFrthKy"))
                    KeysInformation[j].StyleFourthKey = Convert.ToByte(key[j]["StyleFrthKy"]);
                else
                    KeysInformation[j].StyleFourthKey = (byte)AsciiKeypad_DefaultKeys.NoOfKeypadStylesForAKey;
            }
        }

        public override void WriteTaskInfoXML(FileStream pFileStream, string screenSpecificDir, DataSet screenObjectTask)
        {
            // Each key takes the keypad's pop-up position before its task rows are written.
            for (int k = 0; k < NumberOfKeys; k++)
            {
                KeysInformation[k].PopUpScreenLeft = PopUpScreenLeft;
                KeysInformation[k].PopUpScreenTop = PopUpScreenTop;
                KeysInformation[k].WriteTaskListInfoXML(pFileStream, screenSpecificDir, screenObjectTask);
            }
        }

        /// <summary>
        /// Reads the task rows of each key, found through the key object IDs of this keypad's rows
        /// in the per-screen file.
        /// </summary>
        public override void ReadTaskInfoXML(FileStream pFileStream, DataSet pobjShapeTask, string screenSpecificDir, uint ShapeObjectId)
        {
            // The per-type file sits next to the task file. Taking the task file name off the end
            // of screenSpecificDir yields its folder, which must keep its trailing separator,
            // because no separator is added before the file name.
            string pFilePath = screenSpecificDir.Substring(0, screenSpecificDir.Length - CommonConstants.objectTaskFile.Length);
            string savePath = pFilePath + Convert.ToString((int)_shapeID) + CommonConstants.objectXMLFileExtension;
            if (!File.Exists(savePath))
                return;
            DataSet ds = new DataSet();
            ds.ReadXml(savePath);
            DataTable keyInfo = ds.Tables["KeypadKeyInfo"];
            // Files without a key table or without key object IDs leave the keys' tasks unread.
            if (keyInfo == null || !keyInfo.Columns.Contains("KypadKyObjID"))
                return;
            DataRow[] key = keyInfo.Select("ObjID='" + ShapeObjectId.ToString() + "'");
            // Rows are matched to keys by position, and each key finds its task rows by its stored
            // key object ID.
            for (int i = 0; i < key.Length && i < KeysInformation.Length; i++)
                KeysInformation[i].ReadTaskListInfoXML(pFileStream, pobjShapeTask, screenSpecificDir, Convert.ToUInt32(key[i]["KypadKyObjID"]));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter only stores the style. The layout and the keys change at the next Draw.
        /// </summary>
        public byte KeypadStyle
        {
            get { return _keypadStyle; }
            set { _keypadStyle = value; }
        }

        /// <summary>
        /// The setter does not update NumberOfKeys. Callers that replace the array must keep the
        /// two in step.
        /// </summary>
        public KeypadKeys[] KeysInformation
        {
            get { return _keypadKeys; }
            set { _keypadKeys = value; }
        }

        public short NoOfLanguage
        {
            get { return _keypadNoOfLang; }
            set { _keypadNoOfLang = value; }
        }

        public byte IndexOfSimulationLanguage
        {
            get { return _keypadIndexOfSimLang; }
            set { _keypadIndexOfSimLang = value; }
        }

        /// <summary>
        /// Must not exceed the length of KeysInformation, since Write, Read, SetTotalSize and the
        /// task methods index the keys up to this count.
        /// </summary>
        public byte NumberOfKeys
        {
            get { return _keypadNumberofKeys; }
            set { _keypadNumberofKeys = value; }
        }

        public byte GapWidth
        {
            get { return _keypadGapWidth; }
            set { _keypadGapWidth = value; }
        }

        public byte GapHeight
        {
            get { return _keypadGapHeight; }
            set { _keypadGapHeight = value; }
        }

        public byte KeyWidth
        {
            get { return _keypadKeyWidth; }
            set { _keypadKeyWidth = value; }
        }

        public byte KeyHeight
        {
            get { return _keypadKeyHeight; }
            set { _keypadKeyHeight = value; }
        }

        /// <summary>
        /// Virtual so that a derived keypad can supply its own grid. Draw divides by it, so it must
        /// not be zero.
        /// </summary>
        public virtual int NoOfRow
        {
            get { return _keypadNoOfRow; }
            set { _keypadNoOfRow = value; }
        }

        public virtual int NoOfCol
        {
            get { return _keypadNoOfCol; }
            set { _keypadNoOfCol = value; }
        }

        public bool DisplayAreaCheck
        {
            get { return _keypadDispAreaCheck; }
            set { _keypadDispAreaCheck = value; }
        }

        public Int16 DisplayAreaTopLeftX
        {
            get { return _keypadDispAreaTLX; }
            set { _keypadDispAreaTLX = value; }
        }

        public Int16 DisplayAreaTopLeftY
        {
            get { return _keypadDispAreaTLY; }
            set { _keypadDispAreaTLY = value; }
        }

        public Int16 DisplayAreaBottomRightX
        {
            get { return _keypadDispAreaBRX; }
            set { _keypadDispAreaBRX = value; }
        }

        public Int16 DisplayAreaBottomRightY
        {
            get { return _keypadDispAreaBRY; }
            set { _keypadDispAreaBRY = value; }
        }

        public byte DisplayAreaBGColor
        {
            get { return _keypadDispAreaBGColor; }
            set { _keypadDispAreaBGColor = value; }
        }

        public byte DisplayAreaFontSize
        {
            get { return _keypadDisplayAreaFontSize; }
            set { _keypadDisplayAreaFontSize = value; }
        }

        public byte DisplayAreaTextColor
        {
            get { return _keypadDisplayAreaTextColor; }
            set { _keypadDisplayAreaTextColor = value; }
        }

        public byte DisplayAreaHeight
        {
            get { return _keypadDisplayAreaHeight; }
            set { _keypadDisplayAreaHeight = value; }
        }

        public bool LabelCheck
        {
            get { return _keypadLabelCheck; }
            set { _keypadLabelCheck = value; }
        }

        public ushort[][] LabelTextChar
        {
            get { return _keypadLabelTextChar; }
            set { _keypadLabelTextChar = value; }
        }

        public byte[] LabelTextLength
        {
            get { return _keypadLabelTextLength; }
            set { _keypadLabelTextLength = value; }
        }

        public byte LabelTextColor
        {
            get { return _keypadLabelTextColor; }
            set { _keypadLabelTextColor = value; }
        }

        public byte TitleBarColor
        {
            get { return _keypadTitleBarColor; }
            set { _keypadTitleBarColor = value; }
        }

        /// <summary>
        /// Background colour index of the keypad, kept in the screen object.
        /// </summary>
        public byte KeyPadBGColor
        {
            // Shares the screen object's background field, which Draw fills and the copy
            // constructor copies.
            get { return _shapeEV3Shape._BGColor; }
            set { _shapeEV3Shape._BGColor = value; }
        }

        /// <summary>
        /// -1 means no key. IsPointInShape sets it, and RebuildKeys clears it when the key array
        /// shrinks.
        /// </summary>
        public int SelectedKey
        {
            get { return _keypadSelectedKey; }
            set { _keypadSelectedKey = value; }
        }

        /// <summary>
        /// Setting it makes the next Draw capture the picture again.
        /// </summary>
        public bool MouseUpFlag
        {
            get { return _keypadMouseUpFlag; }
            set { _keypadMouseUpFlag = value; }
        }

        /// <summary>
        /// The screen's name for MouseUpFlag on this keypad: set, the next Draw captures the
        /// picture again; the download clears it before it draws each language's picture.
        /// </summary>
        public bool PicturByteFlag
        {
            get { return _keypadMouseUpFlag; }
            set { _keypadMouseUpFlag = value; }
        }

        /// <summary>
        /// Written by SetLayoutForStyle from the style table. It is the key count a plain keypad
        /// lays out.
        /// </summary>
        public byte TotalKeysForAKeypadStyle
        {
            get { return _keypadTotalNumberOfKeysForAKeypadStyle; }
            set { _keypadTotalNumberOfKeysForAKeypadStyle = value; }
        }

        #endregion
    }
}
