/*
 * Rebuilds a screen's object list from a binary stream. ReadScreenObjects reads pObjectCount
 * records one after another. Each record starts with a fixed-size EV3Shape header, which is
 * deserialized, rescaled and color-adjusted. The helper readers and a type-specific object's Read
 * then consume the rest of that record from the same stream, and the object is appended to
 * _screenShapes. A second pass over the finished list sets group data, screen background color and
 * transparency, and then the task, key and group data after the objects are read. The stream
 * position is the shared state, so the order of every read call follows the file layout.
 */
#region

using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;

#endregion

namespace ClassList
{
    public partial class Screen
    {
        #region Public Methods and Local functions

        /// <summary>
        ///   Function to file read the object
        /// </summary>
        /// <param name="pFilestream"> </param>
        /// <param name="pObjectCount"> </param>
        /// <param name="pProductID"> </param>
        public void ReadScreenObjects(FileStream pFilestream, int pObjectCount, short pProductID)
        {
            // The header instance is used twice: its marshalled size sets the read buffer's
            // length, and each loop pass overwrites it with the next deserialized header.
            var ev3Shape = new Shape.EV3Shape();
            
            //  Create buffer of a necessary size
            var inByteBuf = new Byte[Marshal.SizeOf(ev3Shape)];
            // Both values are filled by the second pass and handed to ReadGroupObjectInfo at the
            // very end.
            var isGroupObjectPresent = false;
            int i, maxChainedObjectNumber = 0;

            i = 0;
            // Start, end and difference of one record's stream offsets, used to realign the stream
            // after objects of type 67.
            long dPosBegin,
                 dPosEnd,
                 dPosDelta;
            // i is the record index; besides counting records it also goes into the picture file
            // names and the picture constructors.
            while (i < pObjectCount)
            {
                // Remembers where this record begins so the realignment below can measure how many
                // bytes the readers consumed.
                dPosBegin = pFilestream.Position;

                // The buffer holds exactly the header's marshalled size, and RawDeserialize maps
                // those bytes onto the EV3Shape layout.
                pFilestream.Read(inByteBuf, 0, inByteBuf.Length); // Read Common Structure
    
                // Deserialize the EV3SHAPE struct
                ev3Shape = (Shape.EV3Shape)CommonConstants.RawDeserialize(inByteBuf, ev3Shape.GetType());
                // Fixed-grid products get all four corner coordinates multiplied by the grid cell
                // width or height. For example, with a cell width of 6, a stored _TopLeftX of 4
                // becomes 24. Convert.ToInt16 throws OverflowException if a scaled value falls
                // outside the short range.
                if (CommonConstants.IsFixedGridSizeProduct(Convert.ToInt32(pProductID)))
                {
                    ev3Shape._TopLeftX = Convert.ToInt16((ev3Shape._TopLeftX) * CommonConstants.FixedGridWidth);
                    ev3Shape._TopLeftY = Convert.ToInt16((ev3Shape._TopLeftY) * CommonConstants.FixedGridHeight);
                    ev3Shape._BottomRightX = Convert.ToInt16((ev3Shape._BottomRightX) * CommonConstants.FixedGridWidth);
                    ev3Shape._BottomRightY = Convert.ToInt16((ev3Shape._BottomRightY) * CommonConstants.FixedGridHeight);
                }
                
                // When the product data marks colors as reversed, both color bytes go through
                // ReverseByte. This happens before the two-color check below, so that check sees
                // the reversed values.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    ev3Shape._BGColor = CommonConstants.ReverseByte(ev3Shape._BGColor);
                    ev3Shape._FGColor = CommonConstants.ReverseByte(ev3Shape._FGColor);
                }
                // A color table with exactly two rows only has indexes 0 and 1, so a stored 100 in
                // either color field is replaced with 1. Any other value passes unchanged.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2) //for 1 bit products
                {
					if (ev3Shape._BGColor == 100)
						ev3Shape._BGColor = 1;
					if (ev3Shape._FGColor == 100)
						ev3Shape._FGColor = 1;
                }

                // These three readers run for every record, ahead of the type branch, and each
                // continues from the current stream position. Their order therefore follows the
                // record layout, and whatever they consume moves where the type-specific Read
                // starts.
                ReadStaticObjectInfo(pFilestream, ev3Shape);
                ReadBitWizardObjectInfo(pFilestream, ev3Shape);
                ReadWordWizardObjectInfo(pFilestream, ev3Shape);
                // Each branch builds the object from the header's corners, attaches the header as
                // ev3ScreenObject, appends it to _screenShapes and lets its Read consume the
                // type-specific bytes. Some branches append before reading and others after;
                // either way the object is last in the list when the code after the chain runs. A
                // type matching no branch adds nothing here.
                if (ev3Shape._ObjectType == (short)ScreenObjectType.BARDISPLAY)
                {
                    var bSG = new SingleBargraph(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    bSG.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(bSG);
                    bSG.Read(pFilestream);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.LINEARBARGRAPH)
                {
                    var bSG = new AdvancedSingleBargraph(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    bSG.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(bSG);
                    bSG.Read(pFilestream);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.LINEARSCALE)
                {
                    var bSG = new Scale(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    bSG.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(bSG);
                    bSG.Read(pFilestream);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.DATE)
                {
                    var pDate = new Date(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pDate.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(pDate);
                    pDate.Read(pFilestream);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.TIME)
                {
                    var pTime = new Time(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pTime.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(pTime);
                    pTime.Read(pFilestream);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.TEXTWIZARD)
                {
                    // Text wizards are read before they are added, the reverse of the bar display
                    // branches above; the list only matters again once the chain is done.
                    var pTextStatic = new TextWizard(ev3Shape._TopLeftX, ev3Shape._TopLeftY,
                                                    ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pTextStatic.ev3ScreenObject = ev3Shape;
                    pTextStatic.Read(pFilestream);
                    _screenShapes.Add(pTextStatic);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.TEXTOBJECT)
                {
                    var pTextStatic = new TextObject(ev3Shape._TopLeftX, ev3Shape._TopLeftY,
                                                    ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pTextStatic.ev3ScreenObject = ev3Shape;
                    pTextStatic.Read(pFilestream);
                    // Only factory screens get default text values. pProductID is passed by ref,
                    // so SetDefaultValuesofTextobject can change the value that the product checks
                    // at the end of this method see.
                    if (_screenType == Convert.ToByte(ClassList.ScreenType.Factory))
                        pTextStatic.SetDefaultValuesofTextobject(ref pProductID);
                    _screenShapes.Add(pTextStatic);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.BARGRAPH)
                {
                    var pBarGraph = new BarGraph(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pBarGraph.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(pBarGraph);

                    pBarGraph.Read(pFilestream);
                    // getPixelData is called only after Read has consumed the bar graph's bytes
                    // from the stream.
                    pBarGraph.getPixelData();
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.PICTURE)
                {
                    // Builds the bitmap path from the screen file's own name. For a stream named
                    // D:\proj\Demo.scr with ScreenNumber 5 and i 2, folderPath is D:\proj and
                    // PicturePath becomes Demo. fileWithOut becomes Demo.scr and then loses its
                    // last four characters, giving D:\proj\Demo\Picture\bmp5Demo2_T.bmp. The name
                    // must contain a \ or / separator, and the four-character cut assumes a dot
                    // plus three-letter extension.
                    var PicturePath = pFilestream.Name;
                    FileInfo myFileInfo = new System.IO.FileInfo(PicturePath);
                    string folderPath = myFileInfo.Directory.ToString();
                    PicturePath = PicturePath.Substring(PicturePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    FileInfo fileInfo = new FileInfo(PicturePath);
                    PicturePath = PicturePath.Remove(PicturePath.LastIndexOf(fileInfo.Extension));
                    string fileWithOut = pFilestream.Name.Substring(pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }), pFilestream.Name.Length - pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }));
                    fileWithOut = fileWithOut.Remove(0, 1);
                    string picturefile = folderPath + "\\" + PicturePath + "\\Picture\\bmp" + ScreenNumber + fileWithOut.Remove(fileWithOut.Length - 4, 4) + i + "_T.bmp";

                    Picture imgFileText = new Picture(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY, picturefile, i);
                    imgFileText.ev3ScreenObject = ev3Shape;
                    imgFileText.Read(pFilestream);
                    _screenShapes.Add(imgFileText);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.ADVANCEDPICTURE)
                {
                    // Uses the same path construction as the picture branch, so an advanced
                    // picture at index i resolves to the same bmp name pattern.
                    var PicturePath = pFilestream.Name;
                    FileInfo myFileInfo = new System.IO.FileInfo(PicturePath);
                    string folderPath = myFileInfo.Directory.ToString();
                    PicturePath = PicturePath.Substring(PicturePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    FileInfo fileInfo = new FileInfo(PicturePath);
                    PicturePath = PicturePath.Remove(PicturePath.LastIndexOf(fileInfo.Extension));
                    string fileWithOut = pFilestream.Name.Substring(pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }), pFilestream.Name.Length - pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }));
                    fileWithOut = fileWithOut.Remove(0, 1);
                    string picturefile = folderPath + "\\" + PicturePath + "\\Picture\\bmp" + ScreenNumber + fileWithOut.Remove(fileWithOut.Length - 4, 4) + i + "_T.bmp";

                    AdvancedPicture AdvancedPictureObject = new AdvancedPicture(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY, picturefile, i);
                    AdvancedPictureObject.ev3ScreenObject = ev3Shape;
                    AdvancedPictureObject.Read(pFilestream);
                    _screenShapes.Add(AdvancedPictureObject);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.ADVANCEDCURSOR)
                {
                    // Same path construction again; the record index i both names the file and is
                    // passed to the AdvancedCursor constructor.
                    var PicturePath = pFilestream.Name;
                    FileInfo myFileInfo = new System.IO.FileInfo(PicturePath);
                    string folderPath = myFileInfo.Directory.ToString();
                    PicturePath = PicturePath.Substring(PicturePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    FileInfo fileInfo = new FileInfo(PicturePath);
                    PicturePath = PicturePath.Remove(PicturePath.LastIndexOf(fileInfo.Extension));
                    string fileWithOut = pFilestream.Name.Substring(pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }), pFilestream.Name.Length - pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }));
                    fileWithOut = fileWithOut.Remove(0, 1);
                    string picturefile = folderPath + "\\" + PicturePath + "\\Picture\\bmp" + ScreenNumber + fileWithOut.Remove(fileWithOut.Length - 4, 4) + i + "_T.bmp";

                    AdvancedCursor AdvancedCursorObject = new AdvancedCursor(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY, picturefile, i);
                    AdvancedCursorObject.ev3ScreenObject = ev3Shape;
                    AdvancedCursorObject.Read(pFilestream);
                    _screenShapes.Add(AdvancedCursorObject);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.DATAENTRYCIRCULAR)
                {
                    // The three meter types share one build, read and add sequence; only the class
                    // created differs.
                    var pAnMtr = new AnalogMeter(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pAnMtr.ev3ScreenObject = ev3Shape;
                    pAnMtr.Read(pFilestream);
                    _screenShapes.Add(pAnMtr);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.ADVANCEDANALOGMETER)
                {
                    var pAnMtr = new AdvancedAnalogMeter(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pAnMtr.ev3ScreenObject = ev3Shape;
                    pAnMtr.Read(pFilestream);
                    _screenShapes.Add(pAnMtr);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.SPEEDOMETER)
                {
                    var pAnMtr = new SpeedoMeter(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pAnMtr.ev3ScreenObject = ev3Shape;
                    pAnMtr.Read(pFilestream);
                    _screenShapes.Add(pAnMtr);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.DATAENTRYKEYPAD)
                {
                    // The keypad-family branches through NUMERICALKEYPADWITHTAG each read their
                    // data before the object is added to the list.
                    var pKeypad = new Keypad(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pKeypad.ev3ScreenObject = ev3Shape;
                    pKeypad.Read(pFilestream);
                    _screenShapes.Add(pKeypad);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.TREND)
                {
                    var pTrend = new Trend(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pTrend.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(pTrend);
                    pTrend.Read(pFilestream);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.HISTORICALTRENDS)
                {
                    var pHTrend = new HistoricalTrend(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pHTrend.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(pHTrend);
                    pHTrend.Read(pFilestream);
                    // This method only ever sets the flag to true, once a historical trend has
                    // been read.
                    _isHistoricalTrendPresent = true;
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.ALARM)
                {
                    var pAlarm = new NewAlarmWindow(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pAlarm.ev3ScreenObject = ev3Shape;
                    pAlarm.Read(pFilestream);
                    _screenShapes.Add(pAlarm);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.KEYPAD)
                {
                    var pPassword = new KeypadPassword(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pPassword.ev3ScreenObject = ev3Shape;
                    pPassword.Read(pFilestream);
                    _screenShapes.Add(pPassword);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.EDITPASSWORD)
                {
                    var pEditPassword = new EditPassword(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pEditPassword.ev3ScreenObject = ev3Shape;
                    pEditPassword.Read(pFilestream);
                    _screenShapes.Add(pEditPassword);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.ASCIIKEYPAD)
                {
                    var pKeypad = new AsciiKeypad(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pKeypad.ev3ScreenObject = ev3Shape;
                    pKeypad.Read(pFilestream);
                    _screenShapes.Add(pKeypad);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.CUSTOMKEYPAD)
                {
                    var pKeypad = new CustomKeypad(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pKeypad.ev3ScreenObject = ev3Shape;
                    pKeypad.Read(pFilestream);
                    _screenShapes.Add(pKeypad);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.NUMERICALKEYPADWITHTAG)
                {
                    var pKeypad = new KeypadWithTag(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pKeypad.ev3ScreenObject = ev3Shape;
                    pKeypad.Read(pFilestream);
                    _screenShapes.Add(pKeypad);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.FreeFormLine)
                {
                    // Free-form shapes take no corners from the header; they are constructed empty
                    // and get their points from their own Read.
                    var pPolyLine = new PolyLine();
                    pPolyLine.ev3ScreenObject = ev3Shape;
                    pPolyLine.Read(pFilestream);
                    _screenShapes.Add(pPolyLine);
                    // Makes the new polyline the only selected shape, runs Screen_DoubleClick on
                    // that selection, then clears it. The selection is therefore empty afterwards,
                    // whatever it held before.
                    _screenSelectedShapes.Clear();
                    _screenSelectedShapes.Add(_screenShapes.Count - 1);
                    Screen_DoubleClick();
                    _screenSelectedShapes.Clear();
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.FreeFormPolygon)
                {
                    var pPolygon = new Polygon();
                    pPolygon.ev3ScreenObject = ev3Shape;
                    pPolygon.Read(pFilestream);
                    _screenShapes.Add(pPolygon);
                    // Same select, double-click and clear sequence as the polyline branch, applied
                    // to the new polygon.
                    _screenSelectedShapes.Clear();
                    _screenSelectedShapes.Add(_screenShapes.Count - 1);
                    Screen_DoubleClick();
                    _screenSelectedShapes.Clear();
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.ARC)
                {
                    var ArcObject = new Arc(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    ArcObject.ev3ScreenObject = ev3Shape;
                    ArcObject.Read(pFilestream);
                    _screenShapes.Add(ArcObject);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.PIE)
                {
                    var PieObject = new Pie(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    PieObject.ev3ScreenObject = ev3Shape;
                    PieObject.Read(pFilestream);
                    _screenShapes.Add(PieObject);
                }
                else if (ev3Shape._ObjectType == (short)ScreenObjectType.XYTREND)
                {
                    // XY trends are appended before their Read, like the other trend types.
                    var pXYTrend = new XYTrend(ev3Shape._TopLeftX, ev3Shape._TopLeftY, ev3Shape._BottomRightX, ev3Shape._BottomRightY);
                    pXYTrend.ev3ScreenObject = ev3Shape;
                    _screenShapes.Add(pXYTrend);
                    pXYTrend.Read(pFilestream);
                }
                // These two readers run after the type branch for every record, whatever its type.
                // The line after them sets the last shape's _shapeZLevel to the list count, so
                // with one shape per record the first gets 1, the second 2, and so on.
                ReadDisplayDataObjectInfo(pFilestream, ev3Shape);
                ReadDataEntryObjectInfo(pFilestream, ev3Shape);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeZLevel = _screenShapes.Count;

                // For popup-based screens (_BasePopupType 1), the newly added shape's corners move
                // from screen coordinates into popup coordinates by subtracting the popup's
                // top-left, and that offset is stored on the shape. Example: TL (120,80) and BR
                // (160,100) with the popup at (100,50) become TL (20,30) and BR (60,50). The shift
                // is skipped when the test below fails.
                if (Prizm3ScreenStructure._BasePopupType == 1)
                    if ((ev3Shape._ObjectType == (int)ScreenObjectType.TextObject) ||
                        (ev3Shape._ObjectType == (int)ScreenObjectType.Line) ||
                        (ev3Shape._ObjectType == (int)ScreenObjectType.TextWizard) ||
                        (ev3Shape._ObjectType == (int)ScreenObjectType.Rectangle) ||
                        (ev3Shape._ObjectType == (int)ScreenObjectType.RoundRect) ||
                        (ev3Shape._ObjectType == (int)ScreenObjectType.Ellipse))
                    {
                        // For text objects, lines, text wizards, rectangles, round rectangles and
                        // ellipses, TempBorderDiff is added only in the test, not in the
                        // subtraction. A TL.X of 98 with TempBorderDiff 2 and popup X 100 passes
                        // (98+2−100 = 0) and is stored as −2.
                        if ((((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X +
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).TempBorderDiff -
                            Prizm3ScreenStructure._TopLeftX >= 0) &&
                            (((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y +
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).TempBorderDiff -
                            Prizm3ScreenStructure._TopLeftY >= 0))
                        {
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL =
                                new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX,
                                          ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR =
                                new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.X -  Prizm3ScreenStructure._TopLeftX, 
                                          ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                        }
                    }
                    else
                    {
                        // All other types need both TL coordinates at or beyond the popup's
                        // top-left before they are shifted.
                        if ((((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X -
                            Prizm3ScreenStructure._TopLeftX >= 0) && (((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y -
                            Prizm3ScreenStructure._TopLeftY >= 0))
                        {
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL =
                                new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX,
                                          ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR =
                                new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX,
                                          ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);

                            ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                        }
                    }
                // The header's declared record size, used in the realignment below.
                var szObjectLength = ev3Shape._ScreenObjectSize;

                //Backup up position to compare to ReadKeys method.
                dPosEnd = pFilestream.Position;
                // dPosDelta is how far the readers went past begin + size + 4. Example: begin 200,
                // size 80 and end 290 give a delta of 6.
                dPosDelta = dPosEnd - dPosBegin - szObjectLength - 4;
                // Only type 67 is realigned. The position moves back by dPosDelta to begin + size
                // + 4 (284 in the example), so the next header is read from there; a negative
                // delta moves it forward instead. Other types keep wherever their readers left the
                // stream.
                if (ev3Shape._ObjectType == 67)
                {
                    pFilestream.Position = pFilestream.Position - dPosDelta;
                }

                i++;
       		}
            // The second pass runs only after every record is read, because it inspects the
            // completed list at indexes 0 through pObjectCount − 1.
            i = 0;
            while (i < pObjectCount)
            {
                // A non-negative _NumberOfAnotherChainedObject marks a chained shape. Any such
                // shape sets isGroupObjectPresent, and maxChainedObjectNumber keeps the largest
                // ChainedObjectNumber among them.
                if (!(((Shape)_screenShapes[i]).ev3ScreenObject._NumberOfAnotherChainedObject < 0))
                {
                    isGroupObjectPresent = true;
                    if (maxChainedObjectNumber < ((Shape)_screenShapes[i]).ChainedObjectNumber)
                        maxChainedObjectNumber = ((Shape)_screenShapes[i]).ChainedObjectNumber;
                }
                //Assigning the screen color to the bit wizard objects.
                if(_screenPrizm3.usScreenNumber > 0)
                {
                    // Applies only when usScreenNumber is above 0. Bit lamps and the final
                    // catch-all branch get a Color built from row _ScreenBgColorIndex of
                    // ColorArray, with columns 0, 1 and 2 as red, green and blue. Word buttons and
                    // word lamps get the index itself. The catch-all takes shapes for which
                    // IsShapeTypeisNotAllowedOverlappedobjects is true, minus the listed ids, and
                    // casts them to BitWizard.
                    if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.BITLAMP)
                    {
                        (_screenShapes[i] as BitWizard).ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0],
                                                                                     CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1],
                                                                                     CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
                    }
                    else if((_screenShapes[i] as Shape)._shapeID == DrawingObjects.WORDBUTTON)
                        (_screenShapes[i] as WordWizard).ScreenBackGroundColor = _screenPrizm3._ScreenBgColorIndex;
                    else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.WORDLAMP)
                        (_screenShapes[i] as WordWizard).ScreenBackGroundColor = _screenPrizm3._ScreenBgColorIndex;
                    else if ((_screenShapes[i] as Shape).IsShapeTypeisNotAllowedOverlappedobjects() &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.TREND &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.KEYPAD &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.HISTORICALTRENDS &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.DISPLAYDATACOIL &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.DISPLAYDATAREGISTER &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.ASCIIKEYPAD &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.DATAENTRYCOIL &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.DATAENTRYREGISTER &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.TEXTWIZARD &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.TEXTOBJECT &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.DISPLAYDATAREGISTERTEXT &&
                        (_screenShapes[i] as Shape)._shapeID != DrawingObjects.ALARM)
                    {
                        (_screenShapes[i] as BitWizard).ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0],
                                                                                     CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1],
                                                                                     CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
                    }
                }

                // Each branch reads transparency from the high bit (value 128) of the header's
                // _ZLevel: a _ZLevel of 133 sets it true, 5 sets it false. The branch only decides
                // which class the shape is cast to before the flag is written. Shapes matching no
                // branch keep their transparency unchanged.
                if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.TEXTWIZARD)
                {
                    if ((((TextWizard)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((TextWizard)_screenShapes[i]).Transparency = true;
                    else
                        ((TextWizard)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                {
                    if ((((RegisterDisplayData)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((RegisterDisplayData)_screenShapes[i]).Transparency = true;
                    else
                        ((RegisterDisplayData)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DISPLAYDATACOIL)
                {
                    if ((((CoilDisplayData)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((CoilDisplayData)_screenShapes[i]).Transparency = true;
                    else
                        ((CoilDisplayData)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT)
                {
                    if ((((RegisterTextDisplayData)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((RegisterTextDisplayData)_screenShapes[i]).Transparency = true;
                    else
                        ((RegisterTextDisplayData)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DATAENTRYREGISTER)
                {
                    if ((((RegisterDataEntry)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((RegisterDataEntry)_screenShapes[i]).Transparency = true;
                    else
                        ((RegisterDataEntry)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DATAENTRYCOIL)
                {
                    if ((((CoilDataEntry)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((CoilDataEntry)_screenShapes[i]).Transparency = true;
                    else
                        ((CoilDataEntry)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.RECTANGLE)
                {
                    if ((((RectangleShape)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((RectangleShape)_screenShapes[i]).Transparency = true;
                    else
                        ((RectangleShape)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.ROUNDRECT)
                {
                    if ((((RoundRect)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((RoundRect)_screenShapes[i]).Transparency = true;
                    else
                        ((RoundRect)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.ELLIPSE)
                {
                    if ((((Ellipse)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((Ellipse)_screenShapes[i]).Transparency = true;
                    else
                        ((Ellipse)_screenShapes[i]).Transparency = false;
                }
				else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DATE)
                {
                    if ((((Date)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((Date)_screenShapes[i]).Transparency = true;
                    else
                        ((Date)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.TIME)
                {
                    if ((((Time)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((Time)_screenShapes[i]).Transparency = true;
                    else
                        ((Time)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.TEXTOBJECT)
                {
                    // TextObject keeps the same flag in m_b_Transperent rather than a Transparency
                    // property.
                    if ((((TextObject)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((TextObject)_screenShapes[i]).m_b_Transperent = true;
                    else
                        ((TextObject)_screenShapes[i]).m_b_Transperent = false;
                }
                else if ((_screenShapes[i] as Shape).IsShape_BitWizardObject())
                {
                    // Bit wizard objects are matched by IsShape_BitWizardObject only after all the
                    // explicit ids above, so any id listed earlier takes its earlier branch.
                    if ((((BitWizard)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((BitWizard)_screenShapes[i]).Transparency = true;
                    else
                        ((BitWizard)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.WORDBUTTON)
                {
                    if ((((WordWizard)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((WordWizard)_screenShapes[i]).Transparency = true;
                    else
                        ((WordWizard)_screenShapes[i]).Transparency = false;
                }
                else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.WORDLAMP)
                {
                    if ((((WordWizard)_screenShapes[i]).ev3ScreenObject._ZLevel & 128) > 0)
                        ((WordWizard)_screenShapes[i]).Transparency = true;
                    else
                        ((WordWizard)_screenShapes[i]).Transparency = false;
                }
                
                i++;
            }

            // After the object records come the screen task list and then a product-dependent
            // block, read in this order to match the file layout.
            ReadScreenTasksListInfo(pFilestream);
            // Products matching the first two tests read only screen keys. The listed ids and
            // touchscreen products read object task info and then keys, with a length check. All
            // others read only object task info.
            if ((pProductID == (short)CPUModulesType.BIT_16) || (pProductID == (short)CPUModulesType.B16_900))
            {
                ReadScreenKeys(pFilestream);
            }
            else if (CommonConstants.IsProductSupportsKeypadOnly(pProductID))
            {
                ReadScreenKeys(pFilestream);
            }
            else if ((pProductID == 721) || (pProductID == 688) ||
                (pProductID == 3503) || (pProductID == 3801) ||
                (pProductID == 3504) || (pProductID == 5706) ||
                (pProductID == 5707) || (pProductID == 5708) ||
                (pProductID == 5709) || (pProductID == 5710) ||
                (pProductID == 5711) || (pProductID == 5712) ||
                (pProductID == 5713) ||
                CommonConstants.IsProductSupportsTouchscreenOnly(pProductID) ||
                CommonConstants.IsProductSupportsKeypadAndTouchscreen(pProductID))
            {
                // nPos marks the start of the task and key block so its consumed length can be
                // compared with _ScreenKeysSize.
                long nPos = pFilestream.Position;
                ReadTaskInfoOfScreenObjects(pFilestream);
                ReadScreenKeysFor720(pFilestream);
                // If the two reads consumed a different number of bytes than _ScreenKeysSize, the
                // position becomes nPos + _ScreenKeysSize. Example: nPos 1000, position 1060 and
                // size 48 give 1060 − (60 − 48) = 1048.
                if (!(_screenPrizm3._ScreenKeysSize == pFilestream.Position - nPos))
                {
                    pFilestream.Position = pFilestream.Position - ((pFilestream.Position - nPos) - _screenPrizm3._ScreenKeysSize);
                }
            }
            else
            {
                ReadTaskInfoOfScreenObjects(pFilestream);
            }
            // Takes the second pass's group flag, the largest chain number and the header buffer
            // rather than the stream, and runs only after all stream reads are done.
            ReadGroupObjectInfo(isGroupObjectPresent, maxChainedObjectNumber, inByteBuf);
            // Data-entry z-order is arranged last, after group info has been processed.
            ArrangeZOrderForDataEntry();
		}
		#endregion Public Methods
    }
}
