/*
 * Models a keypad screen object that lays out a grid of KeypadKeys inside its rectangle,
 * optionally under a title label and a display area, and paints each key. Draw and DrawCapital
 * share one layout pass. If KeypadStyle no longer matches _asciiOldKeypadStyle, that pass first
 * rebuilds the key array through KeypadStyleChanged. The first paint, and the first after a move
 * or resize, also captures pixel data and repaints once. The object is stored two ways: as a
 * binary record through Read and Write, and as rows in shared DataSet XML files keyed by ObjID.
 * SetTotalSize counts exactly the bytes that Write emits after the animation block. Key task lists
 * are read and written key by key, in key order.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace ClassList
{
    [Serializable()]
    public class AsciiKeypad : Rectangular
    {
        #region Declaration

        /// <summary>
        /// Language count. SetDefaultProperties and SetTotalSize set it from the global language
        /// list, and Read takes it from the stream. It sizes the per-language loops in
        /// serialization, XML and the size count.
        /// </summary>
        private short _asciiKeypadNoOfLang;
        /// <summary>
        /// Key objects in row-major grid order. Draw, hit testing and serialization index them from
        /// 0 to NumberOfKeys-1, so the array must hold at least NumberOfKeys entries.
        /// </summary>
        private KeypadKeys[] _asciiKeypadKeys;
        private byte _asciiKeypadGapWidth;
        private byte _asciiKeypadGapHeight;
        /// <summary>
        /// The 25 x 15 key size and 4 x 4 grid below are initial values only. Every constructor
        /// runs SetDefaultProperties or copies a source, and either one replaces them.
        /// </summary>
        private byte _asciiKeypadKeyWidth = 25;
        private byte _asciiKeypadKeyHeight = 15;
        private int _asciiKeypadNoOfRow = 4;
        private int _asciiKeypadNoOfCol = 4;
        private byte _asciiKeypadNumberofKeys;
        private bool _asciiKeypadDispAreaCheck;
        private short _asciiKeypadDispAreaTLX;
        private short _asciiKeypadDispAreaTLY;
        private short _asciiKeypadDispAreaBRX;
        private short _asciiKeypadDispAreaBRY;
        private bool _asciiKeypadLabelCheck;
        private byte _asciiKeypadBGColor;
        private byte _asciiKeypadDispAreaBGColor;
        private byte _asciiKeypadDisplayAreaFontSize;
        private byte _asciiKeypadDisplayAreaTextColor;
        private byte _asciiKeypadDisplayAreaHeight;
        private byte _asciiKeypadStyle;
        /// <summary>
        /// Title text with nine language slots, each a ushort array of character codes. Draw reads
        /// the slot at IndexOfSimulationLanguage, so that slot must be non-null before painting.
        /// </summary>
        private ushort[][] _asciiKeypadLabelTextChar;
        private byte _asciiKeypadLabelTextColor;
        private byte _asciiKeypadTitleBarColor;
        /// <summary>
        /// Selects which LabelTextChar slot is painted. The LanguageIndex setter fills it from the
        /// low byte of its value.
        /// </summary>
        private byte _asciikeypadIndexOfSimLang;
        private uint _asciiKeypadObjectCount = 0;
        /// <summary>
        /// The keypad style the current key array was built for. Draw compares it with KeypadStyle
        /// to decide whether to rebuild. When it is 0, KeypadStyleChanged resets the grid size and
        /// key count but keeps the existing keys.
        /// </summary>
        private int _asciiOldKeypadStyle = 0;
        /// <summary>
        /// Key count for the current style, filled by KeypadStyleChanged from
        /// CommonConstants.GetNumberOfKeysForAsciiStyle.
        /// </summary>
        private byte _asciiTotalNumberOfKeysForAKeypadStyle;
        /// <summary>
        /// Starts true, so the first Draw clears it, captures pixel data and repaints once.
        /// OnMouseUp sets it again after a move or resize.
        /// </summary>
        private bool _asciiKeypadMouseUpFlag = true;
        /// <summary>
        /// Index into KeysInformation, or -1 for no key. The selection tracker is drawn only when
        /// it lies inside the array.
        /// </summary>
        private int _asciiKeypadSelectedKey;
        /// <summary>
        /// True only while OnMouseUp runs IsKeyInShape. During that call a hit test also updates
        /// ShapeSelected and SelectedKey. At any other time a hit test only reports containment.
        /// </summary>
        private bool keyPadTempFlag = false;
        /// <summary>
        /// One picture address per language after Read. The copy constructor allocates nine slots,
        /// and SetDefaultProperties allocates one.
        /// </summary>
        private int[] _keypadPictAddr;
        /// <summary>
        /// When set, Draw routes to DrawCapital. The CapitalDrawing setter copies the flag to every
        /// key.
        /// </summary>
        private bool _asciiKeypadCapitalDrawing = false;
        private byte _asciikeypadFPStyle;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a 10 x 10 keypad at the origin. It takes the next value of the static counter as
        /// its own count, then applies the product-dependent defaults.
        /// </summary>
        public AsciiKeypad()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.ASCIIKEYPAD);
            _shapeID = DrawingObjects.ASCIIKEYPAD;
            // Pre-increment, so the first keypad created through this constructor gets count 1 and
            // the shared counter keeps the highest value issued.
            _asciiKeypadObjectCount = ++_asciiKeypadObjectID;
            _shapeEV3Shape._Thickness = 0;
            ShapeName = CommonConstants.StrAsciikeypad;
            SetDefaultProperties();
        }

        /// <summary>
        /// Creates a keypad with the given corners, allocates its pixel buffer, and then applies
        /// the same defaults as the parameterless constructor.
        /// </summary>
        public AsciiKeypad(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.ASCIIKEYPAD;
            ShapeName = CommonConstants.StrAsciikeypad;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.ASCIIKEYPAD);
            _asciiKeypadObjectCount = ++_asciiKeypadObjectID;
            // The buffer holds one byte per pixel, with both corners counted as inside. For
            // example, corners (0,0) and (9,4) give (4-0+1) * (9-0+1) = 50 bytes.
            _rectanglePixelArray = new byte[(this.ShapeBR.Y - this.ShapeTL.Y+1) * (this.ShapeBR.X - this.ShapeTL.X+1)];
            SetDefaultProperties();
        }

        /// <summary>
        /// Builds an independent copy of pK. Keys are rebuilt with the KeypadKeys copy constructor,
        /// and label text is copied into new arrays. The copy therefore shares no key or label
        /// array with the source.
        /// </summary>
        public AsciiKeypad(AsciiKeypad pK)
        {
            _shapeTL.X = pK.ShapeTL.X;
            _shapeTL.Y = pK.ShapeTL.Y;
            _shapeBR.X = pK.ShapeBR.X;
            _shapeBR.Y = pK.ShapeBR.Y;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.ASCIIKEYPAD;
            ShapeName = CommonConstants.StrAsciikeypad;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.ASCIIKEYPAD);   //0x2E
            // NumberOfKeys is copied first because it sizes the new key array, and the loop reads
            // that many keys from pK.
            NumberOfKeys = pK.NumberOfKeys;
            KeysInformation = new KeypadKeys[NumberOfKeys];
            for (int i = 0; i < NumberOfKeys; i++)
                KeysInformation[i] = new KeypadKeys(pK.KeysInformation[i]);
            GapWidth = pK.GapWidth;
            GapHeight = pK.GapHeight;
            KeyWidth = pK.KeyWidth;
            KeyHeight = pK.KeyHeight;
            NoOfRow = pK.NoOfRow;
            NoOfCol = pK.NoOfCol;
            AsciiKeyPadlayout = pK.AsciiKeyPadlayout;
            _asciiKeypadNoOfLang = pK.NoOfLanguage;
            ShapeBgColor = pK.ShapeBgColor;
            // Sets the shared static counter from the source's ObjectID rather than incrementing
            // it. This object's own count field goes from its initial 0 to 1.
            _asciiKeypadObjectID = pK.ObjectID;
            _asciiKeypadObjectCount++;
            _asciiKeypadDispAreaCheck = pK._asciiKeypadDispAreaCheck;
            _asciiKeypadDispAreaTLX = pK._asciiKeypadDispAreaTLX;
            _asciiKeypadDispAreaTLY = pK._asciiKeypadDispAreaTLY;
            _asciiKeypadDispAreaBRX = pK._asciiKeypadDispAreaBRX;
            _asciiKeypadDispAreaBRY = pK._asciiKeypadDispAreaBRY;
            IndexOfSimulationLanguage = pK.IndexOfSimulationLanguage;
            _asciiKeypadDispAreaBGColor = pK._asciiKeypadDispAreaBGColor;
            _asciiKeypadDisplayAreaFontSize = pK._asciiKeypadDisplayAreaFontSize;
            _asciiKeypadDisplayAreaTextColor = pK._asciiKeypadDisplayAreaTextColor;
            _asciiKeypadDisplayAreaHeight = pK._asciiKeypadDisplayAreaHeight;
            // Nine slots are allocated regardless of the source's language count. The loop below
            // then fills every slot, so pK must have all nine slots non-null.
            LabelTextChar = new ushort[9][];
            LabelTextChar[IndexOfSimulationLanguage] = new ushort[pK.LabelTextChar[IndexOfSimulationLanguage].Length];
            pK.LabelTextChar[IndexOfSimulationLanguage].CopyTo(LabelTextChar[IndexOfSimulationLanguage], 0);
            // Each slot is converted to a string and back into a fresh array of matching length.
            // This replaces the simulation-language slot copied just above with another new array.
            for (int j = 0; j < 9; j++)
            {
                string temp = CommonConstants.UShortArrayToString(pK.LabelTextChar[j]);
                _asciiKeypadLabelTextChar[j] = new ushort[temp.Length];
                CommonConstants.StringToUShortArray(temp, _asciiKeypadLabelTextChar[j]);
            }
            _asciiKeypadLabelCheck = pK._asciiKeypadLabelCheck;
            _asciiKeypadLabelTextColor = pK._asciiKeypadLabelTextColor;
            _asciiKeypadTitleBarColor = pK._asciiKeypadTitleBarColor;
            _asciiKeypadStyle = pK._asciiKeypadStyle;
            // Matching the old style to the copied style stops the first Draw from rebuilding, and
            // thereby discarding, the keys copied above.
            _asciiOldKeypadStyle = _asciiKeypadStyle;
            _asciiKeypadSelectedKey = pK._asciiKeypadSelectedKey;
            _asciiKeypadMouseUpFlag = true;
            keyPadTempFlag = false;
            // Always nine slots. Array.CopyTo throws if the source's PictureAddress holds more
            // than nine entries, for example after reading a record with ten languages.
            _keypadPictAddr = new int[9];
            pK.PictureAddress.CopyTo(_keypadPictAddr, 0);
            // Language IDs come from the current global list, not from pK.
            SetLanguageID(CommonConstants.LanguageIdList);
        }
        #endregion

        #region Methods

        #region Virtual Methods

        /// <summary>
        /// Paints the keypad top to bottom: background, optional title bar, optional display area,
        /// then the key grid inside the remaining space. As a side effect it updates the display
        /// area corners, each key's bounds and visibility, and the corners stored in
        /// _shapeEV3Shape.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            // DrawCapital repeats this same layout. It does not assign each key's CapitalDrawing,
            // because the CapitalDrawing setter has already copied the flag to the keys.
            if (CapitalDrawing)
            {
                DrawCapital(pG);
            }
            else
            {
                int x1 = _shapeTL.X;
                int y1 = _shapeTL.Y;
                int x2 = _shapeBR.X;
                int y2 = _shapeBR.Y;
                int displayAreaBottomXY = 0;
                int keyCount = 0;
                int threeInOneKeyCount = 0;
                int j = 0;
                int number = 0;

                int keyGap_H = GapWidth;
                int keyGap_V = GapHeight;
                int tempx1;
                // The corners are swapped only in these locals, so a shape dragged up or left
                // still gets a positive width and height. The stored _shapeTL and _shapeBR stay as
                // they are.
                if (x1 > x2)
                {
                    tempx1 = x1;
                    x1 = x2;
                    x2 = tempx1;
                }
                if (y1 > y2)
                {
                    tempx1 = y1;
                    y1 = y2;
                    y2 = tempx1;
                }
                _shapeHeight = y2 - y1;
                _shapeWidth = x2 - x1;
                // A rectangle over the whole keypad, used for the background fill.
                Rectangle r = new Rectangle(x1, y1, x2 - x1, y2 - y1);
                r = new Rectangle(x1, y1, x2 - x1, y2 - y1);
                Pen p;
                if (!(CommonConstants.ProductDataInfo.IsColorReverse))
                {
                    if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                        p = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0x1, 0x0],
                            CommonConstants.ProductDataInfo.ColorArray[0x1, 0x1],
                            CommonConstants.ProductDataInfo.ColorArray[0x1, 0x2]));
                    else
                        p = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0x1A, 0x0],
                            CommonConstants.ProductDataInfo.ColorArray[0x1A, 0x1],
                      CommonConstants.ProductDataInfo.ColorArray[0x1A, 0x2]));
                }
                else
                    p = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0xF, 0x0],
                        CommonConstants.ProductDataInfo.ColorArray[0xF, 0x1],
                        CommonConstants.ProductDataInfo.ColorArray[0xF, 0x2]));
                // Colors are palette indexes. ColorArray row n holds red, green and blue in
                // columns 0, 1 and 2, and the background uses the row at _shapeEV3Shape._BGColor.
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x2])), r);
                // Any key rebuild must finish before layout, because the rebuild can change
                // NoOfRow, NoOfCol, NumberOfKeys and the key array that the loops below index.
                if (_asciiOldKeypadStyle != KeypadStyle)
                {
                    KeypadStyleChanged();
                }
                if (LabelCheck)
                {
                    // The font size follows Graphics.PageScale, so the title height measured below
                    // scales with zoom.
                    Font font = new Font("Arial", (float)9 * pG.PageScale, FontStyle.Regular);
                    SizeF stringSize = pG.MeasureString(CommonConstants.UShortArrayToString(LabelTextChar[IndexOfSimulationLanguage]), font);
                    // Convert.ToInt32 rounds to the nearest integer. A text height of 14.6 gives a
                    // title bar 17 pixels high (16.6 rounded) and moves the grid down 19 pixels
                    // (18.6 rounded).
                    int labelWidth = System.Convert.ToInt32(stringSize.Height + (float)4);
                    r = new Rectangle(x1 + 2, y1 + 2, x2 - x1 - 4, System.Convert.ToInt32(stringSize.Height + (float)2));
                    // TitleBarColor and _asciiKeypadTitleBarColor are the same field, so all three
                    // channels come from one palette row.
                    pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[TitleBarColor, 0x0],
                        CommonConstants.ProductDataInfo.ColorArray[_asciiKeypadTitleBarColor, 0x1],
                        CommonConstants.ProductDataInfo.ColorArray[TitleBarColor, 0x2])), r);
                    // The text rectangle starts two pixels further right than the bar, which
                    // leaves a small left margin inside it.
                    r = new Rectangle(x1 + 4, y1 + 2, x2 - x1 - 6, System.Convert.ToInt32(stringSize.Height + (float)2));
                    pG.DrawString(CommonConstants.UShortArrayToString(LabelTextChar[IndexOfSimulationLanguage]), font, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x0],
                        CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x1],
                        CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x2])), r);
                    y1 += labelWidth;
                }
                // The display area is four pixels in from the left and six from the right. Its
                // height is (DisplayAreaFontSize + 1) * 8 + 2. For example, font size 1 gives a
                // bottom edge at y1 + 19, a rectangle 18 high, and an 18-pixel shift of the grid.
                if (DisplayAreaCheck)
                {
                    // These corners are stored in the properties that Write later serializes.
                    // Convert.ToInt16 throws OverflowException if a coordinate exceeds the short
                    // range.
                    DisplayAreaTopLeftX = System.Convert.ToInt16(x1 + 4);
                    DisplayAreaTopLeftY = System.Convert.ToInt16(y1 + 3);
                    DisplayAreaBottomRightX = System.Convert.ToInt16(x2 - 6);
                    DisplayAreaBottomRightY = System.Convert.ToInt16(y1 + 3 + ((_asciiKeypadDisplayAreaFontSize + 1) * 8));
                    displayAreaBottomXY = DisplayAreaBottomRightY - DisplayAreaTopLeftY + 2;

                    r = new Rectangle((int)DisplayAreaTopLeftX, (int)DisplayAreaTopLeftY,
                        DisplayAreaBottomRightX - DisplayAreaTopLeftX, displayAreaBottomXY);
                    pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x0],
                        CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x1],
                        CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x2])), r);
                    pG.DrawRectangle(Pens.Black, r);
                    y1 += displayAreaBottomXY;
                }
                // KeyGapHeight is the same field as GapHeight, so the first row starts one
                // vertical gap below the last header element.
                y1 += KeyGapHeight;
                // The cell size is the share of the remaining space per column or row, minus one
                // gap, minus gap/(count+1), all in integer division. For example, 400 pixels
                // across 8 columns with gap 2 gives 50 - 2 - 0 = 48. A remaining height of 210
                // across 7 rows gives 30 - 2 - 0 = 28.
                int keyWidth = ((x2 - x1) / NoOfCol) - keyGap_H - (keyGap_H / (NoOfCol + 1));
                int keyHeight = ((y2 - y1) / NoOfRow) - keyGap_V - (keyGap_V / (NoOfRow + 1));
                // Keys are visited row by row, with keyCount as the running index into
                // KeysInformation. Merged styles can advance keyCount and j inside an iteration to
                // skip a partner slot.
                for (int i = 1; i <= NoOfRow; i++)
                {
                    for (j = 1; j <= NoOfCol; j++, keyCount++)
                    {
                        // Each visited key starts out visible. The style branches below hide the
                        // slots covered by a merged key.
                        KeysInformation[keyCount].CapitalDrawing = CapitalDrawing;
                        KeysInformation[keyCount].ButtonHorizontalGap = keyGap_H;
                        KeysInformation[keyCount].ButtonVerticalGap = keyGap_V;
                        KeysInformation[keyCount].KeyShown = true;
                        // For a single key in column j, the left edge is x1 + keyWidth*(j-1) +
                        // gap*j. With x1 = 0, keyWidth 48 and gap 2, column 3 spans 102 to 150.
                        if (KeysInformation[keyCount].KeyStyleForEachKey == Convert.ToByte(KeyStyle.ONE))
                        {
                            KeysInformation[keyCount].ButtonWidth = keyWidth;
                            KeysInformation[keyCount].ButtonHeight = keyHeight;
                            KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * j), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                            KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_H) * j)) + keyWidth, keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                        }
                        else if (KeysInformation[keyCount].KeyStyleForEachKey == Convert.ToByte(KeyStyle.FOUR_IN_ONE))
                        {
                            
                            // FOUR_IN_ONE pairs a key with its right neighbour. In columns other
                            // than 4, only the key whose StyleFirstKey equals its own index is
                            // laid out, two cells plus one gap wide.
                            if (j != 4)
                            {
                                if (KeysInformation[keyCount].StyleFirstKey == keyCount)
                                {
                                    KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_H);
                                    KeysInformation[keyCount].ButtonHeight = keyHeight;
                                    KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * j), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                                    KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_H * (j+1)) + (keyWidth*2))), keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                                    // The pair's first key is drawn here. keyCount then moves to
                                    // the partner, which is hidden and passed to the common Draw
                                    // call below, and j moves with it so the partner's column is
                                    // skipped.
                                    KeysInformation[keyCount++].Draw(pG);
                                    if (KeysInformation.Length > keyCount)
                                        KeysInformation[keyCount].KeyShown = false;
                                    j++;
                                }
                                else
                                {
                                    // A non-first key of a pair in columns 1 to 3 stays hidden.
                                    // Its partner lays out the merged area.
                                    KeysInformation[keyCount].KeyShown = false;
                                }
                            }
                            else
                            {
                                // In column 4 the merged key reaches back over column 3. Its left
                                // edge, -gap + x1 + keyWidth*(j-2) + gap*j, equals column 3's left
                                // edge. With x1 = 0, keyWidth 48 and gap 2 it spans 102 to 200.
                                KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_H);
                                KeysInformation[keyCount].ButtonHeight = keyHeight;
                                KeysInformation[keyCount].ShapeTL = new Point((-keyGap_H) + x1 + (keyWidth * (j - 2)) + (keyGap_H * j), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                                KeysInformation[keyCount].ShapeBR = new Point((-keyGap_H) + (x1 + (keyWidth * (j - 2)) + ((keyGap_H * (j+1)) + (keyWidth*2))), keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_H * i));
                            }
                        }
                        else if (KeysInformation[keyCount].KeyStyleForEachKey == Convert.ToByte(KeyStyle.THREE_IN_ONE))
                        {
                            // A THREE_IN_ONE key fills a 2 x 2 block ending at its own cell, one
                            // cell left of and one row above it. For example, at row 2, column 2
                            // the block starts at column 1's left edge.
                            KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_H);
                            KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_V);
                            KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * (j - 1)) - keyWidth,
                                        y1 + (keyHeight * (i - 1)) + (keyGap_V * (i - 1)) - keyHeight);
                            KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_H * j) + keyWidth)),
                                        keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                            // Counts THREE_IN_ONE slots across the whole grid. Only every third
                            // one visited is visible, so the first and second are hidden and the
                            // third is shown.
                            threeInOneKeyCount++;
                            if (threeInOneKeyCount % 3 == 0)
                                KeysInformation[keyCount].KeyShown = true;
                            else
                                KeysInformation[keyCount].KeyShown = false;
                        }
                        else
                        {
                            // Any other key style also fills a 2 x 2 block. These branches use the
                            // vertical gap for horizontal spacing too. Outside column 1 the block
                            // ends at the current cell, and it is visible only on the key whose
                            // StyleFirstKey equals its index.
                            if (j != 1)
                            {
                                KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_V);
                                KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_H);
                                KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_V * (j - 1)) - keyWidth,
                                            y1 + (keyHeight * (i - 1)) + (keyGap_V * (i - 1)) - keyHeight);
                                KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_V * j) + keyWidth)),
                                            keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                                number++;
                                if (KeysInformation[keyCount].StyleFirstKey == Convert.ToByte(keyCount))
                                {
                                    KeysInformation[keyCount].KeyShown = true;
                                    number = 0;
                                }
                                else
                                    KeysInformation[keyCount].KeyShown = false;
                            }
                            else
                            {
                                // In column 1 the block starts at the current cell and extends
                                // right and down. The offsets 1, 4 and 5 name the right, lower and
                                // lower-right slots only when each row holds four keys.
                                if (KeysInformation.Length > keyCount + 4)
                                {
                                    KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_V);
                                    KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_H);
                                    KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * j) + (keyGap_V * j) - keyWidth,
                                                y1 + (keyHeight * i) + (keyGap_V * i) - keyHeight);
                                    KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * j) + ((keyGap_V * (j + 1)) + keyWidth)),
                                                keyHeight + y1 + (keyHeight * (i)) + (keyGap_V * (i + 1)));
                                    KeysInformation[keyCount + 1].KeyShown = false;
                                    KeysInformation[keyCount + 4].KeyShown = false;
                                    KeysInformation[keyCount + 4 + 1].KeyShown = false;
                                    number++;
                                    if (KeysInformation[keyCount].StyleFirstKey == Convert.ToByte(keyCount))
                                        KeysInformation[keyCount].KeyShown = true;
                                    else
                                        KeysInformation[keyCount].KeyShown = false;
                                }
                                else
                                {
                                    KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_V);
                                    KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_H);
                                    KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * j) + (keyGap_V * j) - keyWidth,
                                                y1 + (keyHeight * i) + (keyGap_V * i) - keyHeight);
                                    KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * j) + ((keyGap_V * (j + 1)) + keyWidth)),
                                                keyHeight + y1 + (keyHeight * (i)) + (keyGap_V * (i + 1)));
                                    KeysInformation[keyCount - 1].KeyShown = false;
                                    KeysInformation[keyCount - 4].KeyShown = false;
                                    KeysInformation[keyCount - 4 + 1].KeyShown = false;
                                    number++;
                                    if (KeysInformation[keyCount].StyleFirstKey == Convert.ToByte(keyCount))
                                        KeysInformation[keyCount].KeyShown = true;
                                    else
                                        KeysInformation[keyCount].KeyShown = false;
                                }
                            }
                        }
                        // Every visited slot is drawn by the key itself, hidden or not. The length
                        // check covers the partner index after a FOUR_IN_ONE merge at the end of
                        // the array.
                        if (KeysInformation.Length > keyCount)
                            KeysInformation[keyCount].Draw(pG);
                        // Stops the column loop once the last key index, NumberOfKeys - 1, has
                        // been handled.
                        if (keyCount >= NumberOfKeys - 1)
                        {
                            break;
                        }
                    }
                }
                y1 -= KeyGapHeight;
                // The selection tracker needs a valid key index, a selected shape and
                // ShapeDrawFlag. ShapeDrawFlag is set true at the end of every paint.
                if (SelectedKey >= 0 && SelectedKey < KeysInformation.Length && ShapeSelected && ShapeDrawFlag)
                {
                    KeysInformation[SelectedKey].DrawTracker(pG);
                }
                // The flag is cleared before the recursive call, so capture and repaint happen
                // exactly once. getPixelData runs with antialiasing on, and the repaint then draws
                // over the captured state.
                if (_asciiKeypadMouseUpFlag)
                {
                    _asciiKeypadMouseUpFlag = false;
                    pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    getPixelData(pG);
                    Draw(pG);
                }
                ShapeDrawFlag = true;
                // The border outline uses the stored corners as they are, not the swapped locals.
                if (ev3ScreenObject._Border == 1)
                    pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                // Copies the outer corners into _shapeEV3Shape after each paint. Convert.ToInt16
                // throws for coordinates outside the short range.
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            }
        }

        /// <summary>
        /// Runs the same layout and painting as Draw's non-capital branch, for keys whose
        /// CapitalDrawing flag is already set. Its one-time repaint calls Draw, which routes back
        /// here while CapitalDrawing stays true.
        /// </summary>
        public void DrawCapital(Graphics pG)
        {
            int x1 = _shapeTL.X;
            int y1 = _shapeTL.Y;
            int x2 = _shapeBR.X;
            int y2 = _shapeBR.Y;
            int displayAreaBottomXY = 0;
            int keyCount = 0;
            int threeInOneKeyCount = 0;
            int j = 0;
            int number = 0;

            int keyGap_H = GapWidth;
            int keyGap_V = GapHeight;
            int tempx1;
            // As in Draw, only the local copies are put in order, so the stored corners keep their
            // original orientation.
            if (x1 > x2)
            {
                tempx1 = x1;
                x1 = x2;
                x2 = tempx1;
            }
            if (y1 > y2)
            {
                tempx1 = y1;
                y1 = y2;
                y2 = tempx1;
            }
            _shapeHeight = y2 - y1;
            _shapeWidth = x2 - x1;
            Rectangle r = new Rectangle(x1, y1, x2 - x1, y2 - y1);
            r = new Rectangle(x1, y1, x2 - x1, y2 - y1);
            Pen p;
            if (!(CommonConstants.ProductDataInfo.IsColorReverse))
            {
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                    p = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0x1, 0x0],
                        CommonConstants.ProductDataInfo.ColorArray[0x1, 0x1],
                        CommonConstants.ProductDataInfo.ColorArray[0x1, 0x2]));
                else
                    p = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0x1A, 0x0],
                        CommonConstants.ProductDataInfo.ColorArray[0x1A, 0x1],
                  CommonConstants.ProductDataInfo.ColorArray[0x1A, 0x2]));
            }
            else
                p = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0xF, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[0xF, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[0xF, 0x2]));
            pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x0],
                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x1],
                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0x2])), r);
            // The key rebuild must precede the cell-size calculation, because it may replace
            // NoOfRow, NoOfCol and the key array.
            if (_asciiOldKeypadStyle != KeypadStyle)
            {
                KeypadStyleChanged();
            }
            if (LabelCheck)
            {
                Font font = new Font("Arial", (float)9 * pG.PageScale, FontStyle.Regular);
                SizeF stringSize = pG.MeasureString(CommonConstants.UShortArrayToString(LabelTextChar[IndexOfSimulationLanguage]), font);
                // The title bar is the text height plus 2 and the grid shifts down by the text
                // height plus 4, both rounded. A 12.3-pixel text gives a 14-pixel bar and a
                // 16-pixel shift.
                int labelWidth = System.Convert.ToInt32(stringSize.Height + (float)4);
                r = new Rectangle(x1 + 2, y1 + 2, x2 - x1 - 4, System.Convert.ToInt32(stringSize.Height + (float)2));
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[TitleBarColor, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[_asciiKeypadTitleBarColor, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[TitleBarColor, 0x2])), r);
                r = new Rectangle(x1 + 4, y1 + 2, x2 - x1 - 6, System.Convert.ToInt32(stringSize.Height + (float)2));
                pG.DrawString(CommonConstants.UShortArrayToString(LabelTextChar[IndexOfSimulationLanguage]), font, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0x2])), r);
                y1 += labelWidth;
            }
            if (DisplayAreaCheck)
            {
                // These values are written back to the display area properties, so the last paint
                // decides what Write stores.
                DisplayAreaTopLeftX = System.Convert.ToInt16(x1 + 4);
                DisplayAreaTopLeftY = System.Convert.ToInt16(y1 + 3);
                DisplayAreaBottomRightX = System.Convert.ToInt16(x2 - 6);
                DisplayAreaBottomRightY = System.Convert.ToInt16(y1 + 3 + ((_asciiKeypadDisplayAreaFontSize + 1) * 8));
                displayAreaBottomXY = DisplayAreaBottomRightY - DisplayAreaTopLeftY + 2;

                r = new Rectangle((int)DisplayAreaTopLeftX, (int)DisplayAreaTopLeftY,
                    DisplayAreaBottomRightX - DisplayAreaTopLeftX, displayAreaBottomXY);
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x0],
                    CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x1],
                    CommonConstants.ProductDataInfo.ColorArray[DisplayAreaBGColor, 0x2])), r);
                pG.DrawRectangle(Pens.Black, r);
                y1 += displayAreaBottomXY;
            }
            // Keys begin one vertical gap below the title or display area.
            y1 += KeyGapHeight;
            // Integer cell sizes. For example, 350 pixels across 7 columns with gap 2 gives 50 - 2
            // - (2/8 = 0) = 48.
            int keyWidth = ((x2 - x1) / NoOfCol) - keyGap_H - (keyGap_H / (NoOfCol + 1));
            int keyHeight = ((y2 - y1) / NoOfRow) - keyGap_V - (keyGap_V / (NoOfRow + 1));
            for (int i = 1; i <= NoOfRow; i++)
            {
                for (j = 1; j <= NoOfCol; j++, keyCount++)
                {
                    // Unlike Draw, this loop leaves each key's CapitalDrawing as set by the
                    // property setter.
                    KeysInformation[keyCount].ButtonHorizontalGap = keyGap_H;
                    KeysInformation[keyCount].ButtonVerticalGap = keyGap_V;
                    KeysInformation[keyCount].KeyShown = true;
                    if (KeysInformation[keyCount].KeyStyleForEachKey == Convert.ToByte(KeyStyle.ONE))
                    {
                        KeysInformation[keyCount].ButtonWidth = keyWidth;
                        KeysInformation[keyCount].ButtonHeight = keyHeight;
                        KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * j), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                        KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_H) * j)) + keyWidth, keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                    }
                    else if (KeysInformation[keyCount].KeyStyleForEachKey == Convert.ToByte(KeyStyle.FOUR_IN_ONE))
                    {

                        // The FOUR_IN_ONE handling matches Draw: the first key of a pair spans two
                        // cells, and its partner is hidden and skipped by advancing keyCount and
                        // j.
                        if (j != 4)
                        {
                            if (KeysInformation[keyCount].StyleFirstKey == keyCount)
                            {
                                KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_H);
                                KeysInformation[keyCount].ButtonHeight = keyHeight;
                                KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * j), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                                KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_H * (j + 1)) + (keyWidth * 2))), keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                                KeysInformation[keyCount++].Draw(pG);
                                if (KeysInformation.Length > keyCount)
                                    KeysInformation[keyCount].KeyShown = false;
                                j++;
                            }
                            else
                            {
                                KeysInformation[keyCount].KeyShown = false;
                            }
                        }
                        else
                        {
                            KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_H);
                            KeysInformation[keyCount].ButtonHeight = keyHeight;
                            // The column-4 form starts one cell to the left, so the merged key
                            // covers columns 3 and 4.
                            KeysInformation[keyCount].ShapeTL = new Point((-keyGap_H) + x1 + (keyWidth * (j - 2)) + (keyGap_H * j), y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                            KeysInformation[keyCount].ShapeBR = new Point((-keyGap_H) + (x1 + (keyWidth * (j - 2)) + ((keyGap_H * (j + 1)) + (keyWidth * 2))), keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_H * i));
                        }
                    }
                    else if (KeysInformation[keyCount].KeyStyleForEachKey == Convert.ToByte(KeyStyle.THREE_IN_ONE))
                    {
                        // A THREE_IN_ONE key covers the 2 x 2 block ending at its cell, and only
                        // every third such slot is visible.
                        KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_H);
                        KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_V);
                        KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_H * (j - 1)) - keyWidth,
                                    y1 + (keyHeight * (i - 1)) + (keyGap_V * (i - 1)) - keyHeight);
                        KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_H * j) + keyWidth)),
                                    keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                        threeInOneKeyCount++;
                        if (threeInOneKeyCount % 3 == 0)
                            KeysInformation[keyCount].KeyShown = true;
                        else
                            KeysInformation[keyCount].KeyShown = false;
                    }
                    else
                    {
                        if (j != 1)
                        {
                            KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_V);
                            KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_H);
                            KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * (j - 1)) + (keyGap_V * (j - 1)) - keyWidth,
                                        y1 + (keyHeight * (i - 1)) + (keyGap_V * (i - 1)) - keyHeight);
                            KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * (j - 1)) + ((keyGap_V * j) + keyWidth)),
                                        keyHeight + y1 + (keyHeight * (i - 1)) + (keyGap_V * i));
                            number++;
                            if (KeysInformation[keyCount].StyleFirstKey == Convert.ToByte(keyCount))
                            {
                                KeysInformation[keyCount].KeyShown = true;
                                number = 0;
                            }
                            else
                                KeysInformation[keyCount].KeyShown = false;
                        }
                        else
                        {
                            // In column 1 the block extends right and down, and the three covered
                            // slots are hidden by fixed index offsets.
                            if (KeysInformation.Length > keyCount + 4)
                            {
                                KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_V);
                                KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_H);
                                KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * j) + (keyGap_V * j) - keyWidth,
                                            y1 + (keyHeight * i) + (keyGap_V * i) - keyHeight);
                                KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * j) + ((keyGap_V * (j + 1)) + keyWidth)),
                                            keyHeight + y1 + (keyHeight * (i)) + (keyGap_V * (i + 1)));
                                KeysInformation[keyCount + 1].KeyShown = false;
                                KeysInformation[keyCount + 4].KeyShown = false;
                                KeysInformation[keyCount + 4 + 1].KeyShown = false;
                                number++;
                                if (KeysInformation[keyCount].StyleFirstKey == Convert.ToByte(keyCount))
                                    KeysInformation[keyCount].KeyShown = true;
                                else
                                    KeysInformation[keyCount].KeyShown = false;
                            }
                            else
                            {
                                KeysInformation[keyCount].ButtonWidth = keyWidth * 2 + (keyGap_V);
                                KeysInformation[keyCount].ButtonHeight = keyHeight * 2 + (keyGap_H);
                                KeysInformation[keyCount].ShapeTL = new Point(x1 + (keyWidth * j) + (keyGap_V * j) - keyWidth,
                                            y1 + (keyHeight * i) + (keyGap_V * i) - keyHeight);
                                KeysInformation[keyCount].ShapeBR = new Point((x1 + (keyWidth * j) + ((keyGap_V * (j + 1)) + keyWidth)),
                                            keyHeight + y1 + (keyHeight * (i)) + (keyGap_V * (i + 1)));
                                KeysInformation[keyCount - 1].KeyShown = false;
                                KeysInformation[keyCount - 4].KeyShown = false;
                                KeysInformation[keyCount - 4 + 1].KeyShown = false;
                                number++;
                                if (KeysInformation[keyCount].StyleFirstKey == Convert.ToByte(keyCount))
                                    KeysInformation[keyCount].KeyShown = true;
                                else
                                    KeysInformation[keyCount].KeyShown = false;
                            }
                        }
                    }
                    // Every visited slot goes through the key's own Draw, with its KeyShown state
                    // as set above.
                    if (KeysInformation.Length > keyCount)
                        KeysInformation[keyCount].Draw(pG);
                    if (keyCount >= NumberOfKeys - 1)
                    {
                        break;
                    }
                }
            }
            y1 -= KeyGapHeight;
            if (SelectedKey >= 0 && SelectedKey < KeysInformation.Length && ShapeSelected && ShapeDrawFlag)
            {
                KeysInformation[SelectedKey].DrawTracker(pG);
            }
            // A one-time pixel capture followed by a repaint through Draw, guarded by clearing the
            // flag first.
            if (_asciiKeypadMouseUpFlag)
            {
                _asciiKeypadMouseUpFlag = false;
                pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                getPixelData(pG);
                Draw(pG);
            }
            ShapeDrawFlag = true;
            if (ev3ScreenObject._Border == 1)
                pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }

        /// <summary>
        /// Hit-tests a point against the keypad rectangle shifted by the popup screen origin.
        /// Unlike Draw, it puts the stored corners in order in place, so _shapeTL and _shapeBR
        /// change when they were reversed.
        /// </summary>
        public bool IsKeyInShape(int X, int Y)
        {
           
            int tempxy;
            x1 = X; y1 = Y;
            if (_shapeTL.X > _shapeBR.X)
            {
                tempxy = _shapeTL.X; _shapeTL.X = _shapeBR.X; _shapeBR.X = tempxy;
            }
            if (_shapeTL.Y > _shapeBR.Y)
            {
                tempxy = _shapeTL.Y; _shapeTL.Y = _shapeBR.Y; _shapeBR.Y = tempxy;
            }
            // The size fields are refreshed from the ordered corners before the containment test
            // uses them.
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;

            // Only a group shape is widened to at least 1 x 1. For any other shape id a zero size
            // makes Rectangle.Contains return false.
            if (_shapeID == DrawingObjects.GROUP)
            {
                if (_shapeWidth == 0)
                    _shapeWidth = 1;
                if (_shapeHeight == 0)
                    _shapeHeight = 1;
            }
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;
            // Rectangle.Contains includes the left and top edges and excludes the right and bottom
            // ones.
            if (new Rectangle(_shapeTL.X + PopUpScreenLeft, _shapeTL.Y + PopUpScreenTop, _shapeWidth, _shapeHeight).Contains(X, Y))
            {
                // Key selection happens only during OnMouseUp. The first visible key containing
                // the point wins. If none contains it, SelectedKey ends at -1, and with an empty
                // key array it keeps its old value.
                if (keyPadTempFlag)
                {
                    ShapeSelected = true;
                    int i;
                    for (i = 0; i < KeysInformation.Length; i++)
                    {
                        if (KeysInformation[i].IsPointInShape(X, Y) && KeysInformation[i].KeyShown)
                        {
                            SelectedKey = i;
                            break;
                        }
                        else
                            SelectedKey = -1;
                    }
                }
                // Any point inside the keypad returns true, whether or not it falls on a key.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads the binary record that Write produces, in the same field order. It overwrites
        /// style, grid, colors, label texts and key data in place. The key array is not resized, so
        /// it must already hold the NumberOfKeys entries read here.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            byte[] intByte = new byte[0x2];
            byte[] byteArrayLong = new byte[0x4];
            // The animation block comes first, then a tag sized by the existing
            // ShapeIndirectAddressTag array, matching Write's order.
            ReadAnimation(pFileStream);
            pFileStream.Read(ShapeIndirectAddressTag, 0x0, ShapeIndirectAddressTag.Length);
            pFileStream.Read(intByte, 0x0, intByte.Length);
            NoOfLanguage = CommonConstants.MAKEWORD(intByte[0x0], intByte[0x1]);
            // Nine title slots are always allocated. Slots beyond NoOfLanguage are filled with
            // default text further down.
            LabelTextChar = new ushort[0x9][];
            PictureAddress = new int[NoOfLanguage];
            for (int i = 0; i < NoOfLanguage; i++)
            {
                // From project version 89 on, each language has two 4-byte words. The first is
                // skipped and the second becomes the picture address, matching the two
                // placeholders Write emits per language.
                if (CommonConstants.ProjectReadVersion >= 89)
                    pFileStream.Read(byteArrayLong, 0x0, 0x4);
                pFileStream.Read(byteArrayLong, 0x0, 0x4);
                PictureAddress[i] = CommonConstants.MAKEINT(byteArrayLong);
            }
            // Skips the ten bytes that Write places before the style byte: two zero words and a
            // 2-byte pair.
            pFileStream.Read(byteArrayLong, 0x0, 0x4);
            pFileStream.Read(byteArrayLong, 0x0, 0x4);
            pFileStream.Read(intByte, 0x0, intByte.Length);
            pFileStream.Read(intByte, 0x0, intByte.Length);
            // A style byte of 0 or 1 selects one of the two keypad styles. Any other value leaves
            // KeypadStyle unchanged.
            if (intByte[0x0] == 0)
                KeypadStyle = (byte)AsciiKeypadStyles.AsciiKeypad_Style;
            else if (intByte[0x0] == 1)
                KeypadStyle = (byte)AsciiKeypadStyles.AsciiNumericKeyPad_Style;
            // Syncing the old style here stops the next Draw from rebuilding, and thereby
            // discarding, the keys loaded below.
            _asciiOldKeypadStyle = KeypadStyle;
            NumberOfKeys = intByte[0x1];
            pFileStream.Read(intByte, 0x0, intByte.Length);
            NoOfCol = intByte[0x0];
            NoOfRow = intByte[0x1];
            pFileStream.Read(intByte, 0x0, intByte.Length);
            KeyWidth = intByte[0x0];
            KeyHeight = intByte[0x1];
            pFileStream.Read(intByte, 0x0, intByte.Length);
            GapWidth = intByte[0x0];
            GapHeight = intByte[0x1];
            // Flag word: byte 0 is the display area flag and byte 2 the label flag. Byte 1, which
            // Write fills from the border, and byte 3 are not used here.
            pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
            DisplayAreaCheck = ((byteArrayLong[0] > 0) ? true : false);
            LabelCheck = ((byteArrayLong[0x2] > 0) ? true : false);
            pFileStream.Read(intByte, 0x0, intByte.Length);
            IndexOfSimulationLanguage = intByte[0x0];
            // The display block exists only when its flag is set, the same condition Write uses.
            // Draw recomputes these corners from the layout whenever the display area is painted.
            if (DisplayAreaCheck == true)
            {
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
                DisplayAreaFontSize = byteArrayLong[0x0];
                DisplayAreaTextColor = byteArrayLong[0x1];
                DisplayAreaBGColor = byteArrayLong[0x2];
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
                DisplayAreaTopLeftX = CommonConstants.MAKEWORD(byteArrayLong[0x0], byteArrayLong[0x1]);
                DisplayAreaTopLeftY = CommonConstants.MAKEWORD(byteArrayLong[0x2], byteArrayLong[0x3]);
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
                DisplayAreaBottomRightX = CommonConstants.MAKEWORD(byteArrayLong[0x0], byteArrayLong[0x1]);
                DisplayAreaBottomRightY = CommonConstants.MAKEWORD(byteArrayLong[0x2], byteArrayLong[0x3]);
                pFileStream.Read(intByte, 0x0, intByte.Length);
                DisplayAreaHeight = intByte[0x0];
            }
            // Each key record holds a task code byte, text and background color bytes, a padding
            // byte, two 4-byte corner pairs and two label blocks.
            for (int i = 0; i < NumberOfKeys; i++)
            {
                pFileStream.Read(intByte, 0x0, 0x1);
                KeysInformation[i].KeysTaskCode = intByte[0x0];
                pFileStream.Read(intByte, 0x0, 0x2);
                KeysInformation[i].KeyTextColor = intByte[0x0];
                KeysInformation[i].KeyBGColor = intByte[0x1];
                pFileStream.Read(intByte, 0x0, 0x1);
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
                KeysInformation[i].ShapeTL = new Point(CommonConstants.MAKEWORD(byteArrayLong[0x0], byteArrayLong[0x1]),
                    CommonConstants.MAKEWORD(byteArrayLong[0x2], byteArrayLong[0x3]));
                pFileStream.Read(byteArrayLong, 0x0, byteArrayLong.Length);
                KeysInformation[i].ShapeBR = new Point(CommonConstants.MAKEWORD(byteArrayLong[0x0], byteArrayLong[0x1]),
                    CommonConstants.MAKEWORD(byteArrayLong[0x2], byteArrayLong[0x3]));
                // First label block: a count, then that many 2-byte characters. Only the low byte
                // of each is turned into a char, so a stored 0x41, 0x00 yields 'A'.
                for (int j = 0; j < 0x1; j++)
                {
                    KeysInformation[i].KeyLabel = "";
                    pFileStream.Read(intByte, 0x0, 0x2);
                    int length = intByte[0x0];
                    for (int k = 0; k < length; k++)
                    {
                        pFileStream.Read(intByte, 0x0, 0x2);
                        KeysInformation[i].KeyLabel += Convert.ToChar(intByte[0x0]);
                    }
                }
                for (int j = 0; j < 0x1; j++)
                {
                    bool flag = false;
                    pFileStream.Read(intByte, 0x0, 0x2);
                    int length = intByte[0x0];
                    // The second block is merged only for a single character on a style-1 keypad.
                    // That character is prepended with a newline. For example, "X\nY" is written
                    // as "Y", then "X" and reads back as "X\nY". Longer second blocks, and the
                    // copy of a one-character label without a newline ("A", then "A"), are read
                    // past and dropped.
                    if (length > 0x1 || KeypadStyle == (byte)AsciiKeypadStyles.AsciiNumericKeyPad_Style)
                        flag = true;
                    for (int k = 0; k < length; k++)
                    {
                        pFileStream.Read(intByte, 0x0, 0x2);
                        if (flag == false && KeysInformation[i].KeyLabel != Convert.ToChar(intByte[0x0]).ToString())
                            KeysInformation[i].KeyLabel = Convert.ToChar(intByte[0x0]) + "\n" + KeysInformation[i].KeyLabel;
                    }
                }
                // The key area corners mirror the shape corners just read. Convert.ToInt16 throws
                // if a value is outside the short range.
                KeysInformation[i].KeyAreaTopLeftX = Convert.ToInt16(KeysInformation[i].ShapeTL.X);
                KeysInformation[i].KeyAreaTopLeftY = Convert.ToInt16(KeysInformation[i].ShapeTL.Y);
                KeysInformation[i].KeyAreaBottomRightX = Convert.ToInt16(KeysInformation[i].ShapeBR.X);
                KeysInformation[i].KeyAreaBottomRightY = Convert.ToInt16(KeysInformation[i].ShapeBR.Y);
            }
            // Two bytes: label text color, then title bar color, as Write emits them.
            pFileStream.Read(byteArrayLong, 0x0, 0x2);
            LabelTextColor = byteArrayLong[0x0];
            TitleBarColor = byteArrayLong[0x1];
            // The length comes from the low byte only. Each character is rebuilt from both bytes
            // with MAKEUWORD, so non-ASCII title text survives the round trip.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                pFileStream.Read(intByte, 0x0, 0x2);
                LabelTextChar[i] = new ushort[(int)intByte[0]];
                for (int j = 0; j < LabelTextChar[i].Length; j++)
                {
                    pFileStream.Read(intByte, 0x0, 0x2);
                    LabelTextChar[i][j] = CommonConstants.MAKEUWORD(intByte[0x0], intByte[0x1]);
                }
            }
            // Slots past the stored languages get the default title, so every one of the nine
            // slots is non-null for Draw and SetTotalSize.
            for (int i = NoOfLanguage; i < 9; i++)
            {
                string temp = "ASCII Keypad";
                LabelTextChar[i] = new ushort[temp.Length];
                CommonConstants.StringToUShortArray(temp, LabelTextChar[i]);
            }
            // Consumes the four trailing zero bytes that Write appends.
            pFileStream.Read(byteArrayLong, 0x0, 0x4);
            long filePointer = 0;
            // The current position is kept so the stream can return here after the seek below.
            long savedPosition = pFileStream.Position;
            short x, y;
            uint size = 0;
            byte[] byteSizeWord = new byte[4];
            // A pixel buffer sized from the inclusive corners, as in the bounds constructor.
            _rectanglePixelArray = new byte[(this.ShapeBR.Y - this.ShapeTL.Y + 1) * (this.ShapeBR.X - this.ShapeTL.X + 1)];
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            for (int i = 0; i < PictureAddress.Length; i++)
                filePointer += PictureAddress[i] << i;
            pFileStream.Seek(filePointer, SeekOrigin.Begin);
            pFileStream.Read(byteSizeWord, 0x0, byteSizeWord.Length);
            pFileStream.Read(byteSizeWord, 0x0, byteSizeWord.Length);
            int byteSize = CommonConstants.MAKEINT(byteSizeWord);

            // Returns to the end of this object's record, so the caller's next read starts at the
            // following data.
            pFileStream.Seek(savedPosition, SeekOrigin.Begin);
        }

        /// <summary>
        /// Writes the binary record that Read parses and SetTotalSize counts. Any field added,
        /// removed or resized here must change all three in step, or every later object in the
        /// stream is misread.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            byte[] intByte = new byte[0x2];
            byte[] byteArrayLong = new byte[0x4];
            WriteAnimation(pFileStream);
            pFileStream.Write(ShapeIndirectAddressTag, 0x0, ShapeIndirectAddressTag.Length);
            // Only the low byte of the language count is written, and Convert.ToByte throws for
            // counts above 255.
            intByte[0] = Convert.ToByte(NoOfLanguage);  // Number of Languages
            intByte[1] = 0x0;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            byteArrayLong[0x0] = 0x0;
            byteArrayLong[0x1] = 0x0;
            byteArrayLong[0x2] = 0x0;
            byteArrayLong[0x3] = 0x0;
            // Each language gets two zero placeholder words. Both stream positions are appended to
            // CommonConstants.BitMapObjectAddress, and Read keeps only the second word of each
            // pair as the picture address.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                CommonConstants.BitMapObjectAddress.Add(pFileStream.Position);
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
                CommonConstants.BitMapObjectAddress.Add(pFileStream.Position);
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
            }
            pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
            pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
            // intByte still holds the language count and a zero here. These two bytes close the
            // ten bytes that Read skips.
            pFileStream.Write(intByte, 0x0, intByte.Length);
            // The style becomes byte 0 or 1. For any other style, byte 0 keeps the language count
            // left in intByte above.
            if (KeypadStyle == (byte)AsciiKeypadStyles.AsciiKeypad_Style)
                intByte[0x0] = 0x0;
            else if (KeypadStyle == (byte)AsciiKeypadStyles.AsciiNumericKeyPad_Style)
                intByte[0x0] = 0x1;
            intByte[0x1] = NumberOfKeys;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            intByte[0x0] = Convert.ToByte(NoOfCol);
            intByte[0x1] = Convert.ToByte(NoOfRow);
            pFileStream.Write(intByte, 0x0, intByte.Length);
            intByte[0x0] = KeyWidth;
            intByte[0x1] = KeyHeight;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            intByte[0x0] = GapWidth;
            intByte[0x1] = GapHeight;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            // Flag word: display area, border and label flags, then a fixed last byte. Read checks
            // only bytes 0 and 2.
            byteArrayLong[0x0] = Convert.ToByte(DisplayAreaCheck ? 0x1 : 0x0);
            byteArrayLong[0x1] = Convert.ToByte(ev3ScreenObject._Border > 0 ? 0x1 : 0x0);
            byteArrayLong[0x2] = Convert.ToByte(LabelCheck ? 0x1 : 0x0);
            byteArrayLong[0x3] = 0x0D;
            pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
            intByte[0x0] = IndexOfSimulationLanguage;
            intByte[0x1] = 0x0;
            pFileStream.Write(intByte, 0x0, intByte.Length);
            if (DisplayAreaCheck == true)
            {
                byteArrayLong[0x0] = DisplayAreaFontSize;
                byteArrayLong[0x1] = DisplayAreaTextColor;
                byteArrayLong[0x2] = DisplayAreaBGColor;
                byteArrayLong[0x3] = 0x0;
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
                // The top-left corner is written one pixel further in and then restored below, so
                // the stored property values do not drift across saves.
                DisplayAreaTopLeftX += 0x1;
                DisplayAreaTopLeftY += 0x1;
                // Coordinates are shifted by the popup screen origin and written low byte first.
                // For example, X 10 with PopUpScreenLeft 100 gives 111, stored as 0x6F, 0x00.
                byteArrayLong[0x0] = Convert.ToByte((DisplayAreaTopLeftX + PopUpScreenLeft) & 0xFF);
                byteArrayLong[0x1] = Convert.ToByte(((DisplayAreaTopLeftX + PopUpScreenLeft) >> 0x8) & 0xFF);
                byteArrayLong[0x2] = Convert.ToByte((DisplayAreaTopLeftY + PopUpScreenTop) & 0xFF);
                byteArrayLong[0x3] = Convert.ToByte(((DisplayAreaTopLeftY + PopUpScreenTop) >> 0x8) & 0xFF);
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
                byteArrayLong[0x0] = Convert.ToByte((DisplayAreaBottomRightX + PopUpScreenLeft) & 0xFF);
                byteArrayLong[0x1] = Convert.ToByte(((DisplayAreaBottomRightX + PopUpScreenLeft) >> 0x8));
                byteArrayLong[0x2] = Convert.ToByte((DisplayAreaBottomRightY + PopUpScreenTop) & 0xFF);
                byteArrayLong[0x3] = Convert.ToByte(((DisplayAreaBottomRightY + PopUpScreenTop) >> 0x8));
                pFileStream.Write(byteArrayLong, 0x0, byteArrayLong.Length);
                // The height byte is written twice. Read uses only the first.
                intByte[0x0] = Convert.ToByte(DisplayAreaHeight);
                intByte[0x1] = Convert.ToByte(DisplayAreaHeight);
                pFileStream.Write(intByte, 0x0, intByte.Length);
                DisplayAreaTopLeftX -= 0x1;
                DisplayAreaTopLeftY -= 0x1;
            }
            // Per-key record in Read's order. Corners are written low byte first, so X 300 becomes
            // 0x2C, 0x01. A negative coordinate or one of 65536 or more makes Convert.ToByte
            // throw.
            for (int i = 0; i < NumberOfKeys; i++)
            {
                intByte[0x0] = KeysInformation[i].KeysTaskCode;
                pFileStream.Write(intByte, 0x0, 0x1);
                intByte[0x0] = KeysInformation[i].KeyTextColor;
                intByte[0x1] = KeysInformation[i].KeyBGColor;
                pFileStream.Write(intByte, 0x0, 0x2);
                intByte[0x0] = 0x0;
                pFileStream.Write(intByte, 0x0, 0x1);
                intByte[0x0] = Convert.ToByte(KeysInformation[i].ShapeTL.X & 0xFF);
                intByte[0x1] = Convert.ToByte(KeysInformation[i].ShapeTL.X >> 0x8);
                pFileStream.Write(intByte, 0x0, 0x2);
                intByte[0x0] = Convert.ToByte(KeysInformation[i].ShapeTL.Y & 0xFF);
                intByte[0x1] = Convert.ToByte(KeysInformation[i].ShapeTL.Y >> 0x8);
                pFileStream.Write(intByte, 0x0, 0x2);
                intByte[0x0] = Convert.ToByte(KeysInformation[i].ShapeBR.X & 0xFF);
                intByte[0x1] = Convert.ToByte(KeysInformation[i].ShapeBR.X >> 0x8);
                pFileStream.Write(intByte, 0x0, 0x2);
                intByte[0x0] = Convert.ToByte(KeysInformation[i].ShapeBR.Y & 0xFF);
                intByte[0x1] = Convert.ToByte(KeysInformation[i].ShapeBR.Y >> 0x8);
                pFileStream.Write(intByte, 0x0, 0x2);
                // If a label contains a newline, only the single character after it is written,
                // because k is forced to the end after one pass. The count byte is 1 to match.
                // SetTotalSize counts the same single slot.
                for (int j = 0; j < 0x1; j++)
                {
                    if (KeysInformation[i].KeyLabel.IndexOf("\n") >= 0)
                        intByte[0x0] = 0x1;
                    else
                        intByte[0x0] = Convert.ToByte(KeysInformation[i].KeyLabel.Length);
                    intByte[0x1] = 0x0;
                    pFileStream.Write(intByte, 0x0, 0x2);
                    for (int k = 0; k < KeysInformation[i].KeyLabel.Length; k++)
                    {
                        if (KeysInformation[i].KeyLabel.IndexOf("\n") >= 0)
                        {
                            // With a newline present, only the character after it is emitted. For
                            // the label "1\n!" this writes '!' as 0x21, 0x00.
                            intByte[0x0] = Convert.ToByte(KeysInformation[i].KeyLabel[KeysInformation[i].KeyLabel.IndexOf("\n") + 1]);
                            intByte[0x1] = Convert.ToByte(KeysInformation[i].KeyLabel[KeysInformation[i].KeyLabel.IndexOf("\n") + 1] >> 0x8);
                            k = KeysInformation[i].KeyLabel.Length;
                        }
                        else
                        {
                            intByte[0x0] = Convert.ToByte(KeysInformation[i].KeyLabel[k]);
                            intByte[0x1] = Convert.ToByte(KeysInformation[i].KeyLabel[k] >> 0x8);
                        }
                        pFileStream.Write(intByte, 0x0, 0x2);
                    }
                }
                // This writes the first character of a label with a newline, and the whole label
                // when there is none. For a label without a newline the full text is therefore
                // stored twice. Read then drops the second copy.
                for (int j = 0; j < 0x1; j++)
                {
                    if (KeysInformation[i].KeyLabel.IndexOf("\n") >= 0)
                        intByte[0x0] = 0x1;
                    else
                        intByte[0x0] = Convert.ToByte(KeysInformation[i].KeyLabel.Length);
                    intByte[0x1] = 0x0;
                    pFileStream.Write(intByte, 0x0, 0x2);
                    for (int k = 0; k < KeysInformation[i].KeyLabel.Length; k++)
                    {
                        if (KeysInformation[i].KeyLabel.IndexOf("\n") >= 0)
                        {
                            // With a newline present this writes the label's first character,
                            // which Read puts back in front of the newline.
                            intByte[0x0] = Convert.ToByte(KeysInformation[i].KeyLabel[k]);
                            intByte[0x1] = Convert.ToByte(KeysInformation[i].KeyLabel[k] >> 0x8);
                            k = KeysInformation[i].KeyLabel.Length;
                        }
                        else
                        {
                            intByte[0x0] = Convert.ToByte(KeysInformation[i].KeyLabel[k]);
                            intByte[0x1] = Convert.ToByte(KeysInformation[i].KeyLabel[k] >> 0x8);
                        }
                        pFileStream.Write(intByte, 0x0, 0x2);
                    }
                }
            }
            // Label text color and title bar color, read back together by Read.
            intByte[0x0] = LabelTextColor;
            intByte[0x1] = TitleBarColor;
            pFileStream.Write(intByte, 0x0, 0x2);
            // Title text per language, as a length byte and a zero, then each code unit low byte
            // first. A title longer than 255 characters makes Convert.ToByte throw.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                intByte[0x0] = Convert.ToByte(LabelTextChar[i].Length);
                intByte[0x1] = 0x0;
                pFileStream.Write(intByte, 0x0, 0x2);
                for (int j = 0; j < LabelTextChar[i].Length; j++)
                {
                    intByte[0x0] = Convert.ToByte(LabelTextChar[i][j] & 0xFF);
                    intByte[0x1] = Convert.ToByte(LabelTextChar[i][j] >> 0x8);
                    pFileStream.Write(intByte, 0x0, 0x2);
                }
            }
            // Four trailing zero bytes close the record. Read consumes them before seeking to the
            // picture data.
            byteArrayLong[0x0] = 0x0;
            byteArrayLong[0x1] = 0x0;
            byteArrayLong[0x2] = 0x0;
            byteArrayLong[0x3] = 0x0;
            pFileStream.Write(byteArrayLong, 0x0, 0x4);
        }

        /// <summary>
        /// Reads one task list per key, in key order, for keys 0 to NumberOfKeys-1. The key array
        /// must already hold that many entries.
        /// </summary>
        public override void ReadTaskInfo(FileStream pFileStream)
        {
            int i = 0;
            while (i < NumberOfKeys)
            {
                KeysInformation[i].ReadTaskListInfo(pFileStream);
                i++;
            }
        }

        public override void WriteTaskInfo(FileStream pFileStream)
        {
            for (int i = 0; i < NumberOfKeys; i++)
            {
                // Each key receives the keypad's popup origin before writing, the same origin
                // Write adds to the display area coordinates.
                KeysInformation[i].PopUpScreenLeft = this.PopUpScreenLeft;
                KeysInformation[i].PopUpScreenTop = this.PopUpScreenTop;
                // Every key writes one task entry, because ReadTaskInfo reads one entry for every
                // key. Any change to these counts shifts every later object in the stream.
                KeysInformation[i].WriteTaskListInfo(pFileStream);
            }
        }

        /// <summary>
        /// Uses the base class hit test. Selection works as in IsKeyInShape: only while
        /// keyPadTempFlag is set, the first visible key under the point becomes SelectedKey, or -1
        /// if none.
        /// </summary>
        public override bool IsPointInShape(int X, int Y)
        {
            
            if (base.IsPointInShape(X, Y) == true)
            {
                if (keyPadTempFlag == true)
                {
                    ShapeSelected = true;
                    int i;
                    for (i = 0; i < KeysInformation.Length; i++)
                    {
                        if (KeysInformation[i].IsPointInShape(X, Y) && KeysInformation[i].KeyShown)
                        {
                            SelectedKey = i;
                            break;
                        }
                        else
                            SelectedKey = -1;
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sets keyPadTempFlag only around IsKeyInShape, so that this call alone can change the
        /// selected key. It then clears the flag and passes the event to the base class.
        /// </summary>
        public override void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            keyPadTempFlag = true;
            IsKeyInShape(e.X, e.Y);
            // sender must be a boxed DrawingOperations value, or the cast throws
            // InvalidCastException. After a move or resize, the next Draw captures pixel data
            // again.
            if ((DrawingOperations)sender == DrawingOperations.MOVING || (DrawingOperations)sender == DrawingOperations.RESIZING)
                MouseUpFlag = true;
            keyPadTempFlag = false;
            base.OnMouseUp(sender, e);
        }

        #endregion

        #region User Methods

        /// <summary>
        /// Applies the defaults for a new keypad. The language count is set before the keys are
        /// built, because each key's defaults take it. Grid size, colors and label settings then
        /// depend on the current product.
        /// </summary>
        private void SetDefaultProperties()
        {
            // The key count must be set before the array below is sized from it.
            NumberOfKeys = (byte)NumberOfDefaultDisplayAsciiKeys.AsciiKeyPad_Keys;
            _asciiKeypadNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            PictureAddress = new int[1];
            KeysInformation = new KeypadKeys[NumberOfKeys];
            IndexOfSimulationLanguage = 0;
            KeypadStyle = Convert.ToByte(AsciiKeypadStyles.AsciiKeypad_Style);
            _asciiOldKeypadStyle = KeypadStyle;
            for (int i = 0; i < NumberOfKeys; i++)
            {
                KeysInformation[i] = new KeypadKeys();
                    // Each key receives its index, the language count and the first layout's
                    // minimum width.
                    KeysInformation[i].SetDefaultPropertiesOfKeys(Convert.ToByte(i), NoOfLanguage, (int)MinimumKeyWidth.Layout1);
            }
            DisplayAreaCheck = true;
            GapWidth = 2;
            GapHeight = 2;
            KeyWidth = 25;
            KeyHeight = 15;
            // The 7-row by 8-column grid is swapped to 8 by 7 for the four product IDs listed
            // below.
            NoOfRow = 7;
            NoOfCol = 8;
            if (CommonConstants.ProductDataInfo.iProductID == 5710 ||
                    CommonConstants.ProductDataInfo.iProductID == 5711 ||
                    CommonConstants.ProductDataInfo.iProductID == 5712 ||
                    CommonConstants.ProductDataInfo.iProductID == 5713)
             {
                 NoOfRow = 8;
                 NoOfCol = 7;
             }
            KeypadStyle = (byte)AsciiKeypadStyles.AsciiKeypad_Style;
            DisplayAreaFontSize = 0;
            DisplayAreaHeight = 0;
            // Default colors are palette indexes chosen per color mode: reversed colors, two-color
            // products, or the full palette.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                DisplayAreaTextColor = 0;
                DisplayAreaBGColor = 15;
                TitleBarColor = 0;
                LabelTextColor = 15;
                _shapeEV3Shape._BGColor = 12;
            }
            else
            {
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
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
            }
            // All nine title slots start with the same default text, so any language index up to 8
            // can be drawn.
            string temp = "ASCII Keypad";
            LabelTextChar = new ushort[9][];
            for (int i = 0; i < 9; i++)
            {
                LabelTextChar[i] = new ushort[temp.Length];
                CommonConstants.StringToUShortArray(temp, LabelTextChar[i]);
            }
            // Two-color products start without a title bar.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                LabelCheck = false;
            else
                LabelCheck = true;
            // The product families listed here start with display area font size 1. Draw then
            // makes the display area 18 pixels high instead of 10.
            if (CommonConstants.IsProductSupportedFP4035(CommonConstants.ProductIdentifier) ||
                CommonConstants.IsProductSupportedFP4057(CommonConstants.ProductIdentifier) ||
                CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductIdentifier) ||
                CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductIdentifier) ||
                CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductIdentifier) ||
                CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier))
            {
                DisplayAreaFontSize = 1;
            }
            SetLanguageID(CommonConstants.LanguageIdList);
        }

        private void WriteKeyInformation(FileStream pFileStream)
        {
            byte[] intByte = new byte[0x2];
            for (int i = 0; i < NumberOfKeys; i++)
            {
                switch ((KeyStyle)KeysInformation[i].KeyStyleForEachKey)
                {
                    case KeyStyle.ONE:
                        KeysInformation[i].WritePasswordKeyInformation(pFileStream);
                        break;
                    case KeyStyle.TWO_IN_ONE:
                    case KeyStyle.THREE_IN_ONE:
                    case KeyStyle.FOUR_IN_ONE:
                        if (i == KeysInformation[i].StyleFirstKey)
                            KeysInformation[i].WritePasswordKeyInformation(pFileStream);
                        break;
                }
            }
        }

        private int GetKeySize(int pIndex)
        {
            int size = 0x0;
            size += 0x2;    // Button Location
            size += 0x1;    //Type of Button Task
            size += 0x1;    //Color of Text in Button
            size += 0x1;    //Color of Button Background
            if (KeysInformation[pIndex].KeyTextCheck == true)
            {
                size += 0x1;    // at Location 10 is Button Label Style
                size += 0x1;    // at Location 11 is Default Label Color
                size += 0x1;    // at Location 12 is Pressed Label Color
                size += 0x2;
                size += 0x2;
                size += 0x2;    //Button size Top left X, Y  14-17
                size += 0x2;
                size += 0x2;    //Button size Bottom rigth X, Y 18-21
                int byteAdded = 0;
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    size += 0x1;
                    size += KeysInformation[pIndex].KeyTextLength[i] * 2;   // 2 bytes per Character
                    byteAdded = KeysInformation[pIndex].KeyTextLength[i] * 2 + 1;
                }
                if (byteAdded % 0x2 != 0) size++;
            }
            else
                size += 0x1;
            return size;
        }

        /// <summary>
        /// Computes an alternative object size from fixed field counts, per-key label lengths that
        /// ignore a newline, and optional display area fields. It stores the result in the same two
        /// size fields as SetTotalSize.
        /// </summary>
        public void SetTotalSize2()
        {
            int size = 0x0;
            size += 0x2;    //Objects UniqueID
            for (int i = 0; i < NoOfLanguage; i++)
            {
                size += 0x4;    //PictureAddress
            }
            size += 0xA;    //Skipping 10 bytes to go to Location 48
            size += 0x1;    //Type of Animation
            size += 0x1;    //Delay Time (Visibility)
            size += 0x1;    //Fixed/ Indirect Address
            size += 0x1;    //Current Beginning Frame
            size += 0x1;    //Current Ending Frame
            size += 0x1;    //Blink Delay Time
            size += 0x1;    //Change Image Number
            size += 0x1;    //Pause For Feedback
            size += 0x1;    // Complementary for Feedback
            size += 0x1;    //Frame Visibility
            size += 0x1;    // Sub Type of Animation
            size += 0x1; // Custom Type
            size += 0x1; // Custom Type Value
            size += 0x1;
            if (DisplayAreaCheck == true)
            {
                size += 0x1; // Display Area Font Size
                size += 0x1; // Display Area Text Color
                size += 0x1; // Display Area BG Color
                size += 0x1; // Display Area Height
                size += 0x4; // Top Left X, Y
                size += 0x4; // Bottom Right X, Y
                size += 0x2; // DummyByte
            }
            for (int i = 0; i < NumberOfKeys; i++)
            {
                size += 0xB; // 11 Bytes
                size += 0x2; // For illogicalNo
                for (int j = 0; j < NoOfLanguage; j++)
                {
                    // A label with a newline counts one character fewer. For example, "1\n!"
                    // counts 2 characters, or 4 bytes, per language.
                    int keyTextLen = KeysInformation[i].KeyLabel.Contains("\n") ? KeysInformation[i].KeyLabel.Length - 1 : KeysInformation[i].KeyLabel.Length;
                    size += 0x2 * keyTextLen;
                    size += 0x2;
                }
            }
            if (DisplayAreaCheck == true)
            {
                size += 0x1; // Display Area FrontColor
                size += 0x1; // Dummy Byte
                for (int j = 0; j < NoOfLanguage; j++)
                {
                    size += 0x1;
                    size += 0x1;
                    size += 0x2;
                }
            }
            size += 0x2; // Title Bar and Label Color
            size += 0x2; // Dummy 2 Bytes
            size += 0x3; // 3 extra dummy bytes
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + size;
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + size;
        }

        /// <summary>
        /// Refreshes the language count and the drawing data, fills any null title slots, then sums
        /// the bytes Write emits after the animation block. The two size fields add the unmanaged
        /// size of _shapeEV3Shape and the tag length.
        /// </summary>
        public override void SetTotalSize()
        {
            // NoOfLanguage is re-read from the global list here, so it sets the loop counts of any
            // later Write.
            _asciiKeypadNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            getDrawData();
            for (int ind = 0; ind < 9; ind++)
            {
                if (LabelTextChar[ind] == null)
                {
                    string temp = "ASCII Keypad";
                    LabelTextChar[ind] = new ushort[temp.Length];
                    CommonConstants.StringToUShortArray(temp, LabelTextChar[ind]);
                }
            }
            int size = 0x0;
            // The 2 bytes here plus the 10 skipped bytes below match the language count pair, the
            // two zero words and the extra pair Write emits before the style byte.
            size += 0x2;    //Objects UniqueID
            // Eight bytes per language match the two placeholder words Write emits for each
            // language.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                size += 0x4;    //PictureAddress
                size += 0x4;    //Address for Extended Help Data
            }
            size += 0xA;    //Skipping 10 bytes to go to Location 48
            size += 0x2;    // Keypad Style and Number of Keys
            size += 0x2;    // Columns and Rows
            size += 0x2;    // Key Width and Height
            size += 0x2;    // Key Gap Width and Height
            size += 0x4;    // Display Area, Border and Label flags
            size += 0x2;    // Simulation Language
            if (DisplayAreaCheck == true)
            {
                size += 0x4; // Display Area Font Size, Text Color, BG Color
                size += 0x4; // Top Left X, Y
                size += 0x4; // Bottom Right X, Y
                size += 0x2; // Display Area Height
            }
            // A 12-byte fixed key record, then two label blocks sized as Write sizes them.
            for (int i = 0; i < NumberOfKeys; i++)
            {
                size += 0x1; // KeyStyle
                size += 0x2; // Key Text and Color
                size += 0x1; // Dummy Byte
                size += 0x2; // ShapeTL.X
                size += 0x2; // ShapeTL.Y
                size += 0x2; // ShapeBR.X
                size += 0x2; // ShapeBR.Y
                for (int j = 0; j < 0x1; j++)
                {
                    size += 0x2;
                    // Without a newline each block is 2 + 2 * length bytes, so "AB" costs 6 per
                    // block and 12 for both. With a newline the loop adds one character, giving 4
                    // bytes, matching the single character Write emits.
                    for (int k = 0; k < KeysInformation[i].KeyLabel.Length; k++)
                    {
                        if (KeysInformation[i].KeyLabel.IndexOf("\n") >= 0)
                            k = KeysInformation[i].KeyLabel.Length;
                        size += 0x2;
                    }
                }
                for (int j = 0; j < 0x1; j++)
                {
                    size += 0x2;
                    for (int k = 0; k < KeysInformation[i].KeyLabel.Length; k++)
                    {
                        if (KeysInformation[i].KeyLabel.IndexOf("\n") >= 0)
                            k = KeysInformation[i].KeyLabel.Length;
                        size += 0x2;
                    }
                }
            }
            size += 0x2; // Title Bar and Label Color
            // Each language adds a 2-byte length plus 2 bytes per title character.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                size += 0x2; // Label Text Length
                for (int j = 0; j < LabelTextChar[i].Length; j++)
                {
                    size += 0x2;
                }
            }
            size += 0x4; // Dummy 4 Bytes
            // Both totals use Marshal.SizeOf, the unmanaged size of the _shapeEV3Shape struct. The
            // screen object size is 4 bytes smaller than _shapeObjectSize.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + size;
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + size;
        }

        /// <summary>
        /// After the global language list changes, reorders the title slots to match it. A slot
        /// whose language ID is still listed moves to that language's new position. Positions with
        /// no old text get the default title. Returns true only when this rebuild happened.
        /// </summary>
        public override bool SetlangaugeText()
        {
            bool ret = false;
            if (IslanguageChanged(_rectangleLangID) == true)
            {
                int tempLangID = -1;
                int tempIndex = -1;
                bool LanguageFound = false;
                int[] tempLanguageID = new int[9];
                ushort[][] tempLanguageText = new ushort[9][];
                byte[] tempLanguageLen = new byte[9];
                string temp = "ASCII Keypad";
                // Every slot first gets the default text and ID 0. The global IDs then fill the
                // first positions in list order.
                for (int i = 0; i < 9; i++)
                {
                    tempLanguageLen[i] = Convert.ToByte(temp.ToString().Length);
                    tempLanguageText[i] = new ushort[temp.ToString().Length];
                    CommonConstants.StringToUShortArray(temp.ToString(), tempLanguageText[i]);
                    tempLanguageID[i] = 0;
                }
                for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                {
                    tempLanguageID[i] = CommonConstants.LanguageIdList[i].LanguageId;
                }
                // For each old slot j, finds its language in the global list. For example, old IDs
                // [A, B] and a new list [B, C] move B's text to slot 0, while slot 1 gets the
                // default text with C's ID. Arrays move by reference, not as copies.
                for (int j = 0; j < 9; j++)
                {
                    for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                    {
                        if (_rectangleLangID[j] == CommonConstants.LanguageIdList[i].LanguageId)
                        {
                            tempIndex = j;
                            tempLangID = i;
                            LanguageFound = true;
                            break;
                        }
                        LanguageFound = false;
                    }
                    if (LanguageFound == true)
                    {
                        tempLanguageID[tempLangID] = _rectangleLangID[tempIndex];
                        tempLanguageText[tempLangID] = LabelTextChar[tempIndex];
                    }
                }
                // Both arrays are overwritten in place, so the nine-slot length of
                // _rectangleLangID and LabelTextChar is kept.
                tempLanguageID.CopyTo(_rectangleLangID, 0);
                tempLanguageText.CopyTo(LabelTextChar, 0);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Forwards to the key at pIndex, which must be a valid index into KeysInformation.
        /// </summary>
        public void SetTouchKeyByteSize(int pIndex)
        {
            KeysInformation[pIndex].SetTouchKeyByteSize();
        }

        public short GetTotalDownloadKeys(AsciiKeypad pKeypad)
        {
            int size = 0;
            
            for (int i = 0; i < NumberOfKeys; i++)
            {
                    size++;
            }
            return Convert.ToInt16(size);
        }

        #region public Properties

        /// <summary>
        /// Changing the style does not rebuild the keys at once. The next Draw sees it differ from
        /// _asciiOldKeypadStyle and calls KeypadStyleChanged.
        /// </summary>
        public byte KeypadStyle
        {
            get { return _asciiKeypadStyle; }
            set { _asciiKeypadStyle = value; }
        }

        public KeypadKeys[] KeysInformation
        {
            get { return _asciiKeypadKeys; }
            set { _asciiKeypadKeys = value; }
        }

        public short NoOfLanguage
        {
            get { return _asciiKeypadNoOfLang; }
            set { _asciiKeypadNoOfLang = value; }
        }

        public byte IndexOfSimulationLanguage
        {
            get { return _asciikeypadIndexOfSimLang; }
            set { _asciikeypadIndexOfSimLang = value; }
        }

        /// <summary>
        /// The setter stores the full value but feeds only its low byte to
        /// IndexOfSimulationLanguage. For example, 258 selects title slot 2.
        /// </summary>
        public override int LanguageIndex
        {
            get { return _shapeLanguageIndex; }
            set
            {
                IndexOfSimulationLanguage = Convert.ToByte(value & 0xFF);
                _shapeLanguageIndex = value;
            }
        }

        public byte NumberOfKeys
        {
            get { return _asciiKeypadNumberofKeys; }
            set { _asciiKeypadNumberofKeys = value; }
        }

        public byte GapWidth
        {
            get { return _asciiKeypadGapWidth; }
            set { _asciiKeypadGapWidth = value; }
        }

        public byte GapHeight
        {
            get { return _asciiKeypadGapHeight; }
            set { _asciiKeypadGapHeight = value; }
        }

        public byte KeyWidth
        {
            get { return _asciiKeypadKeyWidth; }
            set { _asciiKeypadKeyWidth = value; }
        }

        public byte KeyHeight
        {
            get { return _asciiKeypadKeyHeight; }
            set { _asciiKeypadKeyHeight = value; }
        }

        public int NoOfRow
        {
            get { return _asciiKeypadNoOfRow; }
            set { _asciiKeypadNoOfRow = value; }
        }

        public int NoOfCol
        {
            get { return _asciiKeypadNoOfCol; }
            set { _asciiKeypadNoOfCol = value; }
        }

        public bool DisplayAreaCheck
        {
            get { return _asciiKeypadDispAreaCheck; }
            set { _asciiKeypadDispAreaCheck = value; }
        }

        public Int16 DisplayAreaTopLeftX
        {
            get { return _asciiKeypadDispAreaTLX; }
            set { _asciiKeypadDispAreaTLX = value; }
        }

        public Int16 DisplayAreaTopLeftY
        {
            get { return _asciiKeypadDispAreaTLY; }
            set { _asciiKeypadDispAreaTLY = value; }
        }

        public Int16 DisplayAreaBottomRightX
        {
            get { return _asciiKeypadDispAreaBRX; }
            set { _asciiKeypadDispAreaBRX = value; }
        }

        public Int16 DisplayAreaBottomRightY
        {
            get { return _asciiKeypadDispAreaBRY; }
            set { _asciiKeypadDispAreaBRY = value; }
        }

        public byte DisplayAreaBGColor
        {
            get { return _asciiKeypadDispAreaBGColor; }
            set { _asciiKeypadDispAreaBGColor = value; }
        }

        public bool LabelCheck
        {
            get { return _asciiKeypadLabelCheck; }
            set { _asciiKeypadLabelCheck = value; }
        }

        public ushort[][] LabelTextChar
        {
            get { return _asciiKeypadLabelTextChar; }
            set { _asciiKeypadLabelTextChar = value; }
        }

        public byte LabelTextColor
        {
            get { return _asciiKeypadLabelTextColor; }
            set { _asciiKeypadLabelTextColor = value; }
        }

        public byte TitleBarColor
        {
            get { return _asciiKeypadTitleBarColor; }
            set { _asciiKeypadTitleBarColor = value; }
        }

        public byte DisplayAreaFontSize
        {
            get { return _asciiKeypadDisplayAreaFontSize; }
            set { _asciiKeypadDisplayAreaFontSize = value; }
        }

        public byte DisplayAreaTextColor
        {
            get { return _asciiKeypadDisplayAreaTextColor; }
            set { _asciiKeypadDisplayAreaTextColor = value; }
        }

        public byte DisplayAreaHeight
        {
            get { return _asciiKeypadDisplayAreaHeight; }
            set { _asciiKeypadDisplayAreaHeight = value; }
        }

        public uint ObjectCount
        {
            get { return _asciiKeypadObjectCount; }
        }

        /// <summary>
        /// Alias of TitleBarColor: both read and write _asciiKeypadTitleBarColor.
        /// </summary>
        public byte LabelBGColor
        {
            get { return _asciiKeypadTitleBarColor; }
            set { _asciiKeypadTitleBarColor = value; }
        }

        /// <summary>
        /// Backed by _shapeEV3Shape._BGColor, the palette index Draw uses for the background. The
        /// getter refreshes the cached field from it on every read.
        /// </summary>
        public byte KeypadBGColor
        {
            get
            {
                _asciiKeypadBGColor = this._shapeEV3Shape._BGColor;
                return _asciiKeypadBGColor;
            }
            set
            {
                this._shapeEV3Shape._BGColor = value;
                _asciiKeypadBGColor = value;
            }
        }

        /// <summary>
        /// KeyGapWidth and KeyGapHeight read and write the same fields as GapWidth and GapHeight.
        /// </summary>
        public byte KeyGapWidth
        {
            get { return _asciiKeypadGapWidth; }
            set { _asciiKeypadGapWidth = value; }
        }

        public byte KeyGapHeight
        {
            get { return _asciiKeypadGapHeight; }
            set { _asciiKeypadGapHeight = value; }
        }

        public int SelectedKey
        {
            get { return _asciiKeypadSelectedKey; }
            set { _asciiKeypadSelectedKey = value; }
        }

        public bool MouseUpFlag
        {
            get { return _asciiKeypadMouseUpFlag; }
            set { _asciiKeypadMouseUpFlag = value; }
        }

        public byte TotalKeysForAKeypadStyle
        {
            get { return _asciiTotalNumberOfKeysForAKeypadStyle; }
            set { _asciiTotalNumberOfKeysForAKeypadStyle = value; }
        }

        /// <summary>
        /// Hides the base class PictureAddress with this keypad's own per-language address array.
        /// </summary>
        public new int[] PictureAddress
        {
            get { return _keypadPictAddr; }
            set { _keypadPictAddr = value; }
        }

        /// <summary>
        /// The setter copies the flag to every key, so KeysInformation must be non-null when it is
        /// assigned.
        /// </summary>
        public bool CapitalDrawing
        {
            get { return _asciiKeypadCapitalDrawing; }
            set 
            {
                _asciiKeypadCapitalDrawing = value;
                for (int keyCount = 0; keyCount < KeysInformation.Length; keyCount++)
                    KeysInformation[keyCount].CapitalDrawing = value;
            }
        }

        public byte AsciiKeyPadlayout
        {
            get { return _asciikeypadFPStyle; }
            set { _asciikeypadFPStyle = value; }
        }

        #endregion

        #region Changes made for FP3112

        /// <summary>
        /// Sets the grid size and key count for the current style. Only when _asciiOldKeypadStyle
        /// is nonzero does it rebuild every key with style-specific defaults. In every case it
        /// records the current style as built and clears the selection.
        /// </summary>
        private void KeypadStyleChanged()
        {
            TotalKeysForAKeypadStyle = CommonConstants.GetNumberOfKeysForAsciiStyle((AsciiKeypadStyles)KeypadStyle);
            if (KeypadStyle == (byte)AsciiKeypadStyles.AsciiKeypad_Style)
            {
                // These fixed grids skip the product-specific 8 x 7 swap that SetDefaultProperties
                // applies.
                NoOfRow = 7;
                NoOfCol = 8;
                NumberOfKeys = (byte)NumberOfDefaultDisplayAsciiKeys.AsciiKeyPad_Keys;
            }
            else if (KeypadStyle == (byte)AsciiKeypadStyles.AsciiNumericKeyPad_Style)
            {
                NoOfRow = 2;
                NoOfCol = 6;
                NumberOfKeys = (byte)NumberOfDefaultDisplayAsciiKeys.AsciiNumericKeyPadKeys;
            }
            if ((_asciiOldKeypadStyle != 0))
            {
                // The keys are rebuilt from defaults, so per-key labels, colors and tasks are
                // lost. Each key gets its index, the language count and the minimum width for the
                // style's layout.
                KeysInformation = new KeypadKeys[NumberOfKeys];
                for (int i = 0; i < NumberOfKeys; i++)
                {
                    KeysInformation[i] = new KeypadKeys();
                    if (KeypadStyle == (byte)AsciiKeypadStyles.AsciiKeypad_Style)
                        KeysInformation[i].SetDefaultPropertiesOfKeys(Convert.ToByte(i), NoOfLanguage, (int)MinimumKeyWidth.Layout1);
                    else
                        KeysInformation[i].SetDefaultPropertiesOfKeys(Convert.ToByte(i), NoOfLanguage, (int)MinimumKeyWidth.Layout_2);
                    SetDefualtKeyNumberForKeypadStyleChanged(i);
                    KeypadStyleChanged(i, KeysInformation[i].KeyStyleForEachKey);
                }
                // On FP2-series keypads, each key's colors are then taken from its label and the
                // current AsciiKeyPadlayout.
                if (CommonConstants.IsProductFP2SeriesKeypad(CommonConstants.ProductDataInfo.iProductID))
                {
                    for (int i = 0; i < KeysInformation.Length; i++)
                    {
                        KeysInformation[i].KeyBGColor = KeysInformation[i].GetLayoutKeyBGColor(KeysInformation[i].KeyLabel, AsciiKeyPadlayout);
                        KeysInformation[i].KeyTextColor = KeysInformation[i].GetLayoutKeyTextColor(KeysInformation[i].KeyLabel, AsciiKeyPadlayout);
                    }
                }
                if (SelectedKey > TotalKeysForAKeypadStyle)
                    SelectedKey = -1;
            }
            // Recording the built style here is what stops the next Draw from repeating the
            // rebuild.
            _asciiOldKeypadStyle = KeypadStyle;
            SelectedKey = -1;
        }

        public int KeypadStyleChanged(int keyIndex, int styleIndex)
        {
            int ret = -1;
            KeyStyle styleKey = (KeyStyle)KeysInformation[keyIndex].KeyStyleForEachKey;
            switch (styleKey)
            {
                case KeyStyle.ONE:
                    return ret;
            }
            styleKey = (KeyStyle)styleIndex;
            switch (styleKey)
            {
                case KeyStyle.ONE:
                    return ret;
            }
            return ret;
        }

        /// <summary>
        /// For both keypad styles, sets a key's four partner indexes from its key style. A single
        /// key gets the NoOfKeypadStylesForAKey value in all four, TWO_IN_ONE gets fixed first and
        /// third partners, and other key styles are left as they are.
        /// </summary>
        public void SetDefualtKeyNumberForKeypadStyleChanged(int pIndex)
        {
            switch ((AsciiKeypadStyles)KeypadStyle)
            {
                case AsciiKeypadStyles.AsciiKeypad_Style:
                case AsciiKeypadStyles.AsciiNumericKeyPad_Style:
                    switch ((KeyStyle)KeysInformation[pIndex].KeyStyleForEachKey)
                    {
                        case KeyStyle.ONE:
                            KeysInformation[pIndex].StyleFirstKey = (byte)AsciiKeypad_DefaultKeys.NoOfKeypadStylesForAKey;
                            KeysInformation[pIndex].StyleSecondKey = (byte)AsciiKeypad_DefaultKeys.NoOfKeypadStylesForAKey;
                            KeysInformation[pIndex].StyleThirdKey = (byte)AsciiKeypad_DefaultKeys.NoOfKeypadStylesForAKey;
                            KeysInformation[pIndex].StyleFourthKey = (byte)AsciiKeypad_DefaultKeys.NoOfKeypadStylesForAKey;
                            break;
                        case KeyStyle.TWO_IN_ONE:
                            KeysInformation[pIndex].StyleFirstKey = 12;
                            KeysInformation[pIndex].StyleSecondKey = (byte)AsciiKeypad_DefaultKeys.NoOfKeypadStylesForAKey;
                            KeysInformation[pIndex].StyleThirdKey = (byte)13;
                            KeysInformation[pIndex].StyleFourthKey = (byte)AsciiKeypad_DefaultKeys.NoOfKeypadStylesForAKey;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Appends this keypad's rows to a DataSet file shared by all keypads in SavePath and
        /// rewrites it. On the first save the file is built from an empty template. The file holds
        /// one object row, one display area row, one label row, one row per language and one row
        /// per key, all tagged with ObjectID.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, String SavePath)
        {
            XDocument xmlDoc = new XDocument();
            string filePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + System.Convert.ToString((int)DrawingObjects.ASCIIKEYPAD) + CommonConstants.objectXMLFileExtension;
            string filePath1 = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + System.Convert.ToString((int)DrawingObjects.ASCIIKEYPAD) + CommonConstants.objectXMLFileExtension;

            DataSet ds = new DataSet();
            DataTable animationTable, ObjInfo, KeyInfo, DispAreaInfo, LabelInfo, LabelLangInfo;
            // An existing file is extended, not replaced. An animation table is added from the
            // animation template only if the file lacks one and this object uses one of the three
            // animation types.
            if (System.IO.File.Exists(SavePath))
            {
                ds.ReadXml(SavePath);
                animationTable = ds.Tables["Animation"];
                ObjInfo = ds.Tables["ObjInfo"];
                KeyInfo = ds.Tables["KeypadKeyInfo"];
                DispAreaInfo = ds.Tables["DispAreaInfo"];
                LabelInfo = ds.Tables["LabelInfo"];
                LabelLangInfo = ds.Tables["LblLangInfo"];
                if (animationTable == null)
                {
                    if (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation || _shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation ||
                        _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation)
                    {
                        DataSet dsAnim = new DataSet();
                        dsAnim.ReadXml(filePath1);
                        animationTable = dsAnim.Tables["Animation"].Copy();
                        animationTable.Rows.Clear();
                        ds.Tables.Add(animationTable);
                    }
                }
            }
            else
            {
                // A new file starts from the object template and the animation template, with all
                // example rows cleared so only saved objects appear.
                ds.ReadXml(filePath);
                DataSet dsAnim = new DataSet();
                dsAnim.ReadXml(filePath1);
                animationTable = dsAnim.Tables["Animation"].Copy();
                ObjInfo = ds.Tables["ObjInfo"];
                KeyInfo = ds.Tables["KeypadKeyInfo"];
                DispAreaInfo = ds.Tables["DispAreaInfo"];
                LabelInfo = ds.Tables["LabelInfo"];
                LabelLangInfo = ds.Tables["LblLangInfo"];
                animationTable.Rows.Clear();
                ObjInfo.Rows.Clear();
                KeyInfo.Rows.Clear();
                DispAreaInfo.Rows.Clear();
                LabelInfo.Rows.Clear();
                LabelLangInfo.Rows.Clear();
                ds.Tables.Add(animationTable);
            }
            if (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation ||
                _shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation ||
                _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation)
                WriteAnimationXML(pFileStream, animationTable);
            DataRow Obj = ObjInfo.NewRow();
            DataRow Key = KeyInfo.NewRow();
            DataRow DispArea = DispAreaInfo.NewRow();
            DataRow Label = LabelInfo.NewRow();
            DataRow LblLang = LabelLangInfo.NewRow();
            Obj["ObjID"] = ObjectID;
            Obj["DTgID"] = ShapeDirectAddressTagID;
            Obj["IDTgID"] = ShapeIdirectAddressTagID;
            Obj["NoOfLang"] = NoOfLanguage;
            Obj["SimLang"] = IndexOfSimulationLanguage;
            Obj["NoOfKeys"] = NumberOfKeys;
            Obj["KyGapWid"] = KeyGapWidth;
            Obj["KyGapHght"] = KeyGapHeight;
            Obj["KyWid"] = KeyWidth;
            Obj["KyHght"] = KeyHeight;
            Obj["TitleBarColr"] = TitleBarColor;
            Obj["KyPadBGColr"] = KeypadBGColor;
            Obj["KypadStyle"] = KeypadStyle;
            Obj["DispAreaChk"] = DisplayAreaCheck;
            Obj["Lbl"] = LabelCheck;
            Obj["KyPadLayout"] = AsciiKeyPadlayout;
            DispArea["ObjID"] = ObjectID;
            DispArea["DispAreaFntSz"] = DisplayAreaFontSize;
            DispArea["DispAreaTxtColr"] = DisplayAreaTextColor;
            DispArea["DispAreaBGColr"] = DisplayAreaBGColor;
            Label["ObjID"] = ObjectID.ToString();
            Label["LblColr"] = LabelTextColor.ToString();
            Label["LblBGColr"] = LabelBGColor.ToString();
            // One title row per language, keyed by object and language position. ReadXML reads
            // them back in table order.
            for(int langCnt=0;langCnt<NoOfLanguage;langCnt++)
			{
				LblLang = LabelLangInfo.NewRow();
				LblLang["ObjID"] = ObjectID.ToString();
				LblLang["LangID"] = langCnt.ToString();
				LblLang["LblTxt"] = CommonConstants.UShortArrayToString(LabelTextChar[langCnt]);
				LabelLangInfo.Rows.Add(LblLang);
			}
            // One row per key, in key order. ReadXML assigns rows to keys by position, so this
            // order must be preserved.
            for (int i = 0; i < NumberOfKeys; i++)
            {
                Key = KeyInfo.NewRow();
                Key["ObjID"] = ObjectID.ToString();
                Key["KypadKyObjID"] = KeysInformation[i].ObjectID;
                Key["KyNo"] = KeysInformation[i].KeyNumber;
                Key["KyTxtChk"] = KeysInformation[i].KeyTextCheck;
                Key["KyTxtColr"] = KeysInformation[i].KeyTextColor;
                Key["KyBGColr"] = KeysInformation[i].KeyBGColor;
                Key["KyTxt"] = CommonConstants.UShortArrayToString(KeysInformation[i].KeyTextChar[0]);
                Key["KyEnbld"] = KeysInformation[i].KeyEnabled;
                Key["KyStyleEachKy"] = KeysInformation[i].KeyStyleForEachKey;
                Key["TskCode"] = KeysInformation[i].KeysTaskCode;
                Key["StyleFrstKy"] = KeysInformation[i].StyleFirstKey;
                Key["StyleScndKy"] = KeysInformation[i].StyleSecondKey;
                Key["StyleThrdKy"] = KeysInformation[i].StyleThirdKey;
                Key["StyleFrthKy"] = KeysInformation[i].StyleFourthKey;
                KeyInfo.Rows.Add(Key);
            }
            KeyInfo.AcceptChanges();
            DispAreaInfo.Rows.Add(DispArea);
            DispAreaInfo.AcceptChanges();
            LabelInfo.Rows.Add(Label);
            LabelInfo.AcceptChanges();
            LabelLangInfo.AcceptChanges();
            ObjInfo.Rows.Add(Obj);
            ObjInfo.AcceptChanges();
            // WriteXml rewrites the whole file, including rows from other keypads loaded above.
            ds.WriteXml(SavePath);
        }

        /// <summary>
        /// Loads this object's values from the shared keypad XML file, selecting rows by ObjID. The
        /// object, display area and label rows must exist, or indexing [0] throws. Keys are filled
        /// in place by row position, so the key array must already hold NumberOfKeys entries.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, String pFilePath, int pObjID)
        {
            DataSet ds = new DataSet();
            String filePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + System.Convert.ToString((int)DrawingObjects.ASCIIKEYPAD) + CommonConstants.objectXMLFileExtension;
            String SavePath = pFilePath + "\\" + System.Convert.ToString((int)DrawingObjects.ASCIIKEYPAD) + CommonConstants.objectXMLFileExtension;
            ObjectID = Convert.ToUInt32(pObjID);
            ds.ReadXml(SavePath);
            DataTable animationTable = ds.Tables["Animation"];
            if (ds.Tables.Contains("Animation"))
            {
                animationTable = ds.Tables["Animation"];
                // The animation row is matched by ObjID, and it is applied only when one exists.
                DataRow[] row = animationTable.Select("ObjID = '" + pObjID + "'");
                if (row.Length > 0)
                    ReadAnimationXML(pFileStream, row[0]);
            }
            DataTable ObjInfo = ds.Tables["ObjInfo"];
            DataTable KeyInfo = ds.Tables["KeypadKeyInfo"];
            DataTable DispAreaInfo = ds.Tables["DispAreaInfo"];
            DataTable LabelInfo = ds.Tables["LabelInfo"];
            DataTable LblLangInfo = ds.Tables["LblLangInfo"];
            DataRow[] DispInfo = ObjInfo.Select("ObjID='" + ObjectID.ToString() + "'");
            DataRow[] Key = KeyInfo.Select("ObjID='" + ObjectID.ToString() + "'");
            DataRow[] Disp = DispAreaInfo.Select("ObjID='" + ObjectID.ToString() + "'");
            DataRow[] Label = LabelInfo.Select("ObjID='" + ObjectID.ToString() + "'");
            DataRow[] LblLang = LblLangInfo.Select("ObjID='" + ObjectID.ToString() + "'");
            ShapeDirectAddressTagID = Convert.ToInt32(DispInfo[0]["DTgID"]);
            ShapeIdirectAddressTagID = Convert.ToInt32(DispInfo[0]["IDTgID"]);
            NoOfLanguage = Convert.ToInt16((DispInfo[0]["NoOfLang"]));
            IndexOfSimulationLanguage = Convert.ToByte(DispInfo[0]["SimLang"]);
            NumberOfKeys = Convert.ToByte(DispInfo[0]["NoOfKeys"]);
            KeyGapWidth = Convert.ToByte(DispInfo[0]["KyGapWid"]);
            KeyGapHeight = Convert.ToByte(DispInfo[0]["KyGapHght"]);
            KeyWidth = Convert.ToByte(DispInfo[0]["KyWid"]);
            KeyHeight = Convert.ToByte(DispInfo[0]["KyHght"]);
            TitleBarColor = Convert.ToByte(DispInfo[0]["TitleBarColr"]);
            KeypadBGColor = Convert.ToByte(DispInfo[0]["KyPadBGColr"]);
            KeypadStyle = Convert.ToByte(DispInfo[0]["KypadStyle"]);
            // A changed style sets the old style to 0. KeypadStyleChanged at the next Draw then
            // resets grid size and count but keeps the keys loaded here.
            if (_asciiOldKeypadStyle != KeypadStyle)
                _asciiOldKeypadStyle = 0;
            DisplayAreaCheck = Convert.ToBoolean(DispInfo[0]["DispAreaChk"]);
            LabelCheck = Convert.ToBoolean(DispInfo[0]["Lbl"]);
            DisplayAreaFontSize = Convert.ToByte(Disp[0]["DispAreaFntSz"]);
            DisplayAreaTextColor = Convert.ToByte(Disp[0]["DispAreaTxtColr"]);
            DisplayAreaBGColor = Convert.ToByte(Disp[0]["DispAreaBGColr"]);
            LabelTextColor = Convert.ToByte(Label[0]["LblColr"]);
            LabelBGColor = Convert.ToByte(Label[0]["LblBGColr"]);
            // Files without the layout column keep the current AsciiKeyPadlayout.
            if (ObjInfo.Columns.Contains("KyPadLayout"))
            {
                AsciiKeyPadlayout = Convert.ToByte(DispInfo[0]["KyPadLayout"]);
            }
			// Title rows are taken in table order for each language, so the file must hold at
			// least NoOfLanguage rows for this object.
			for(int langCnt = 0; langCnt < NoOfLanguage; langCnt++)
			{
				LabelTextChar[langCnt] = new ushort[Convert.ToString(LblLang[langCnt]["LblTxt"]).Length];
				CommonConstants.StringToUShortArray(Convert.ToString(LblLang[langCnt]["LblTxt"]),
					LabelTextChar[langCnt]);
			}
            for (int j = 0; j < NumberOfKeys; j++)
            {
                KeysInformation[j].ObjectID = Convert.ToUInt32(Key[j]["KypadKyObjID"]);
                KeysInformation[j].KeyNumber = Convert.ToByte(Key[j]["KyNo"]);
                KeysInformation[j].KeyTextCheck = Convert.ToBoolean(Key[j]["KyTxtChk"]);
                KeysInformation[j].KeyTextColor = Convert.ToByte(Key[j]["KyTxtColr"]);
                KeysInformation[j].KeyBGColor = Convert.ToByte(Key[j]["KyBGColr"]);
                // The text array is sized from the stored string first. The conversion at the end
                // of this loop then fills it.
                KeysInformation[j].KeyTextChar[0] = new ushort[Convert.ToString(Key[j]["KyTxt"]).Length];
                // Columns missing from a file leave the key's enabled flag, key style and task
                // code as they were. A missing fourth-partner column sets StyleFourthKey to 90.
                if (KeyInfo.Columns.Contains("KyEnbld"))
                    KeysInformation[j].KeyEnabled = Convert.ToBoolean(Key[j]["KyEnbld"]);
                if (KeyInfo.Columns.Contains("KyStyleEachKy"))
                    KeysInformation[j].KeyStyleForEachKey =
                        Convert.ToByte(Key[j]["KyStyleEachKy"]);
                if (KeyInfo.Columns.Contains("TskCode"))
                    KeysInformation[j].KeysTaskCode = Convert.ToByte(Key[j]["TskCode"]);
                KeysInformation[j].StyleFirstKey = Convert.ToByte(Key[j]["StyleFrstKy"]);
                KeysInformation[j].StyleSecondKey = Convert.ToByte(Key[j]["StyleScndKy"]);
                KeysInformation[j].StyleThirdKey = Convert.ToByte(Key[j]["StyleThrdKy"]);
                if (ds.Tables["KeypadKeyInfo"].Columns.Contains("StyleFrthKy"))
                    KeysInformation[j].StyleFourthKey = Convert.ToByte(Key[j]["StyleFrthKy"]);
                else
                    KeysInformation[j].StyleFourthKey = 90; 
                CommonConstants.StringToUShortArray(Convert.ToString(Key[j]["KyTxt"]),
                        KeysInformation[j].KeyTextChar[0]);
                
            }
        }

        /// <summary>
        /// Copies the popup origin into each key, then lets each key write its own task rows, in
        /// key order.
        /// </summary>
        public override void WriteTaskInfoXML(FileStream pFileStream, string screenSpecificDir, DataSet screenObjectTask)
        {
            for (int k = 0; k < NumberOfKeys; k++)
            { 
                KeysInformation[k].PopUpScreenLeft = PopUpScreenLeft;
                KeysInformation[k].PopUpScreenTop = PopUpScreenTop;
                KeysInformation[k].WriteTaskListInfoXML(pFileStream, screenSpecificDir, screenObjectTask);
            }
        }

        /// <summary>
        /// Reads task rows for this keypad's keys, if its XML file exists and carries key object
        /// IDs. Each key row, taken in table order, gives the object ID the matching key uses to
        /// find its tasks.
        /// </summary>
        public override void ReadTaskInfoXML(FileStream pFileStream, DataSet pobjShapeTask, string screenSpecificDir, uint ShapeObjectId)
        {
            DataSet ds = new DataSet();
            // The directory is screenSpecificDir with the task file name cut from its end. For
            // example, "dir\" followed by that name yields "dir\".
            string pFilePath = screenSpecificDir.Substring(0, screenSpecificDir.Length - CommonConstants.objectTaskFile.Length);
            string SavePath = pFilePath + System.Convert.ToString((int)DrawingObjects.ASCIIKEYPAD) + CommonConstants.objectXMLFileExtension;
            pFilePath = pFilePath + CommonConstants.objectTaskFile; 
            if (System.IO.File.Exists(SavePath))
            {
                ds.ReadXml(SavePath);
                System.Data.DataTable KeyInfo = ds.Tables["KeypadKeyInfo"];
                if (ds.Tables["KeypadKeyInfo"].Columns.Contains("KypadKyObjID"))
                {
                    DataRow[] Key = KeyInfo.Select("ObjID='" + ShapeObjectId.ToString() + "'");
                    uint keyobjID = 0;
                    // Rows are assigned to keys by position, so the key array must hold at least
                    // as many keys as this object has rows.
                    for (int i = 0; i < Key.Length; i++)
                    {
                        keyobjID = Convert.ToUInt32(Key[i]["KypadKyObjID"]);
                        KeysInformation[i].ReadTaskListInfoXML(pFileStream, pobjShapeTask, screenSpecificDir, keyobjID);
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Counter shared by all keypads. The parameterless and bounds constructors pre-increment
        /// it and keep the new value as their count. The copy constructor assigns it from the
        /// source's ObjectID.
        /// </summary>
        private static uint _asciiKeypadObjectID = 0;
        #endregion
        #endregion
    }
}
