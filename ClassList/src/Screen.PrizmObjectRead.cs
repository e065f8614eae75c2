/*
 * Loads a screen's objects from a binary stream. For each object it reads a fixed-size header
 * record and adjusts its corners and colors for the product. It then reads the common sections and
 * builds the typed shape, which reads its own bytes and is appended to _screenShapes. A second
 * pass collects chain information and passes the screen background color on to certain shapes. The
 * screen's tasks, then its keys or task data, are read in the layout chosen by product ID,
 * followed by group info and a z-order swap for data-entry and group shapes. Every step reads the
 * shared stream in file order, so none can be reordered; the file also walks shapes for language
 * updates and builds a default password key set.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Reads pObjectCount object records from the stream's current position and appends one
        /// shape per record to _screenShapes. The stream is left just past the screen key or task
        /// section, so the caller's next read lines up. pProductID selects the coordinate scaling
        /// and the key section layout, and whether factory text objects get default values.
        /// </summary>
        public void ReadScreenObjects_Prizm(FileStream pFilestream, int pObjectCount, Int16 pProductID)
        {
            // read the screen objects

            // variables for read information
            Shape.EV3Shape _ev3shape = new Shape.EV3Shape();

            // Every record starts with a fixed-size EV3Shape header. Sizing the buffer with
            // Marshal.SizeOf makes each Read pull exactly one header, which RawDeserialize then
            // maps onto the struct type.
            Byte[] _shape_byte = new byte[Marshal.SizeOf(_ev3shape)];

            // chainobj and chidx are filled by the second loop and handed to ReadGroupObjectInfo:
            // whether any shape is chained, and the highest ChainedObjectNumber seen.
            bool chainobj = false;
            int chidx = 0;
            // p is shared by both loops and is also passed to the picture and cursor shapes as the
            // record index, so it must count records from 0 in read order.
            Int32 p = 0; Shape.EV3Shape temp_ev3shape = new Shape.EV3Shape(); p = 0;

            // Read for the shapes to be added
            for (p = 0; p < pObjectCount; p++)
            {
                // Start offset of this record, used after all its sections are read to work out
                // how far a keypad record ran past its stated size.
                long pOffset = pFilestream.Position;
                pFilestream.Read(_shape_byte, 0, _shape_byte.Length);
                // From here on _ev3shape holds this record's header; the edits below change it
                // before any shape is built from its corners.
                _ev3shape = (Shape.EV3Shape)CommonConstants.RawDeserialize(_shape_byte, _ev3shape.GetType());

                //for sizes of prizm and express,the prizm screen is in 320x240 resoulution,which is converted to 400x240 by multiplying by 1.25 horizontally respectively
                //prizm color lcd is also in 320x240 resoulution,but it is having the same circuit as prizm mono product.
                // if the product id is prizm express
                if (CommonConstants.IsFixedGridSizeProduct(Convert.ToInt32(pProductID)))
                {
                    // Scaling happens before the border adjustment below, so the 318, 319 and 239
                    // limits there are compared against coordinates that are already scaled.
                    _ev3shape._TopLeftX = Convert.ToInt16(_ev3shape._TopLeftX * CommonConstants.FixedGridWidth);
                    _ev3shape._TopLeftY = Convert.ToInt16(_ev3shape._TopLeftY * CommonConstants.FixedGridHeight);
                    _ev3shape._BottomRightX = Convert.ToInt16(_ev3shape._BottomRightX * CommonConstants.FixedGridWidth);
                    _ev3shape._BottomRightY = Convert.ToInt16(_ev3shape._BottomRightY * CommonConstants.FixedGridHeight);
                }

                // For object types 1 to 6 the bottom-right corner is pushed out so a one-pixel
                // border is not drawn two pixels wide. The caps keep the corner from moving past
                // column 319 or row 239.
                if ((_ev3shape._ObjectType == 1) || (_ev3shape._ObjectType == 2) || (_ev3shape._ObjectType == 3) || (_ev3shape._ObjectType == 4) || (_ev3shape._ObjectType == 5) || (_ev3shape._ObjectType == 6))//specially for prizm,since the whole screen becomes 320x240,instead of 319x239,while other objects like bitlamp decrement one from the actual coordinates,so the increment should be 
                {
                    //the thickness is zero,without the border object is still showing like being in two pixel when in actual screen data is 1,so re arrangin the objects,
                    //because the  things like thickness for prizm screen increments its coordinates by 1 in shape objects,to avoid that we are rearranging the objectes as above way,
                    if (_ev3shape._Thickness == 3)
                    {
                        // Thickness 3 widens X by 2 and Y by 1, so bottom-right (300, 200) becomes
                        // (302, 201), while an X of 318 or more is left alone. Every other
                        // thickness adds 1 to each axis while it is below 319 and 239.
                        if (_ev3shape._BottomRightX < 318)
                            _ev3shape._BottomRightX = Convert.ToInt16(_ev3shape._BottomRightX + 2);
                        if (_ev3shape._BottomRightY < 239)
                            _ev3shape._BottomRightY = Convert.ToInt16(_ev3shape._BottomRightY + 1);
                    }
                    else if (_ev3shape._Thickness == 1)
                    {
                        if (_ev3shape._BottomRightX < 319)
                            _ev3shape._BottomRightX = Convert.ToInt16(_ev3shape._BottomRightX + 1);
                        if (_ev3shape._BottomRightY < 239)
                            _ev3shape._BottomRightY = Convert.ToInt16(_ev3shape._BottomRightY + 1);

                    }
                    else
                    {
                        if (_ev3shape._BottomRightX < 319)
                            _ev3shape._BottomRightX = Convert.ToInt16(_ev3shape._BottomRightX + 1);
                        if (_ev3shape._BottomRightY < 239)
                            _ev3shape._BottomRightY = Convert.ToInt16(_ev3shape._BottomRightY + 1);
                    }
                }

                // for color reverse
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    // Reversal runs before the two-color check below, so the test for 100 sees the
                    // reversed values.
                    _ev3shape._BGColor = CommonConstants.ReverseByte(_ev3shape._BGColor);
                    _ev3shape._FGColor = CommonConstants.ReverseByte(_ev3shape._FGColor);
                }

                // With a two-entry palette, color index 100 is folded to 1 so it stays inside the
                // palette.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (_ev3shape._BGColor == 100)
                        _ev3shape._BGColor = 1;
                    if (_ev3shape._FGColor == 100)
                        _ev3shape._FGColor = 1;
                }

                // These common sections follow the header in this fixed order in the stream. Each
                // call advances the stream, so reordering them would misalign every later read.
                ReadStaticObjectInfo(pFilestream, _ev3shape);// read the static information
                ReadBitWizardObjectInfo_Prizm(pFilestream, _ev3shape);// read the bit wizard information
                ReadWordWizardObjectInfo_Prizm(pFilestream, _ev3shape);// read the word wizard information

                // Each branch builds the shape from the header's corners, attaches the header as
                // ev3ScreenObject and lets the shape read its own type-specific bytes. Some
                // branches add the shape to _screenShapes before reading and others after, but
                // each branch adds it exactly once.
                if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.SINGLEBARGRAPH))
                {
                    SingleBargraph _singlebargraph = new SingleBargraph(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _singlebargraph.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_singlebargraph);
                    _singlebargraph.Read(pFilestream);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.ADVBARGRAPH))
                {
                    AdvancedSingleBargraph _advsinglebargraph = new AdvancedSingleBargraph(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _advsinglebargraph.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_advsinglebargraph);
                    _advsinglebargraph.Read(pFilestream);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.SCALE))
                {
                    Scale _rectscale = new Scale(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _rectscale.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_rectscale);
                    _rectscale.Read(pFilestream);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.DATE))
                {
                    Date _date = new Date(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _date.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_date);
                    _date.Read(pFilestream);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.TIME))
                {
                    Time _time = new Time(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _time.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_time);
                    _time.Read(pFilestream);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.TEXTWIZARD))
                {
                    TextWizard _textwizard = new TextWizard(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _textwizard.ev3ScreenObject = _ev3shape;
                    // Text wizards, text objects, pictures, cursors and alarm windows use the
                    // Read_Prizm variant of their reader; the other types use Read.
                    _textwizard.Read_Prizm(pFilestream);
                    _screenShapes.Add(_textwizard);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.TEXTOBJECT))
                {
                    TextObject _textobject = new TextObject(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _textobject.ev3ScreenObject = _ev3shape;
                    _textobject.Read_Prizm(pFilestream);
                    //the external font id which is referred am335x is greater,so to read the text properly converting the external fonts to internal font,internal fontid= external fontid -0x20;
                    // The default font id of 1 used in text obj crated in Factory Screen is made as 104
                    if (_screenType == Convert.ToByte(ClassList.ScreenType.Factory))
                        _textobject.SetDefaultValuesofTextobject(ref pProductID);
                    // Factory text objects get their defaults after Read_Prizm and before being
                    // added, so the shape is already set up when it joins the list.
                    _screenShapes.Add(_textobject);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.MULTIPLEBARGRAPH))
                {
                    BarGraph _bargraph = new BarGraph(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _bargraph.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_bargraph);
                    _bargraph.Read(pFilestream);
                    // Multiple bar graphs also call getPixelData once their own bytes have been
                    // read.
                    _bargraph.getPixelData();
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.BITMAP) || _ev3shape._ObjectType == 0)
                {
                    // Builds the picture file path beside the project file. Example: stream
                    // C:\proj\Demo.abc, ScreenNumber 3, p 5. Folder is C:\proj and MyName is Demo.
                    // MyName1 is Demo.abc, trimmed by its last four characters to Demo, giving
                    // C:\proj\Demo\Picture\bmp3Demo5_T.bmp.
                    string path = pFilestream.Name;
                    string pathonly = path.Substring(path.LastIndexOf("\\") + 1);
                    FileInfo file = new FileInfo(path);

                    string Folder = file.Directory.ToString();
                    string projectname = path.Substring(path.LastIndexOf("\\") + 1);
                    FileInfo info = new FileInfo(projectname);
                    string MyName = projectname.Remove(projectname.LastIndexOf(info.Extension));

                    // MyName1 keeps the file name after the last backslash. Removing its last four
                    // characters below expects a dot plus a three-letter extension.
                    string MyName1 = pFilestream.Name.Substring(pFilestream.Name.LastIndexOf('\\'), (pFilestream.Name.Length - pFilestream.Name.LastIndexOf('\\')));
                    MyName1 = MyName1.Remove(0, 1);
                    string file_name = Folder + "\\" + MyName + "\\" + "Picture\\bmp" + (ScreenNumber) + MyName1.Remove(MyName1.Length - 4, 4) + p + "_T.bmp";
                    // Records stored with type 0 are rewritten as BITMAP here, so the header
                    // attached to the picture always carries the BITMAP type.
                    _ev3shape._ObjectType = Convert.ToByte(DrawingObjects.BITMAP);
                    AdvancedPicture _advancedpicture = new AdvancedPicture(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY, file_name, p);
                    _advancedpicture.ev3ScreenObject = _ev3shape;
                    _advancedpicture.Read_Prizm(pFilestream);
                    _screenShapes.Add(_advancedpicture);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.CURSOR) || _ev3shape._ObjectType == 0)
                {
                    // Uses the same path scheme as the picture branch; the record index p keeps
                    // each cursor's bitmap name distinct.
                    string path = pFilestream.Name;
                    string pathonly = path.Substring(path.LastIndexOf("\\") + 1);
                    FileInfo file = new FileInfo(path);

                    string Folder = file.Directory.ToString();
                    string projectname = path.Substring(path.LastIndexOf("\\") + 1);
                    FileInfo info = new FileInfo(projectname);
                    string MyName = projectname.Remove(projectname.LastIndexOf(info.Extension));

                    string MyName1 = pFilestream.Name.Substring(pFilestream.Name.LastIndexOf('\\'), (pFilestream.Name.Length - pFilestream.Name.LastIndexOf('\\')));
                    MyName1 = MyName1.Remove(0, 1);
                    string file_name = Folder + "\\" + MyName + "\\" + "Picture\\bmp" + (ScreenNumber) + MyName1.Remove(MyName1.Length - 4, 4) + p + "_T.bmp";

                    _ev3shape._ObjectType = Convert.ToByte(DrawingObjects.CURSOR);
                    AdvancedCursor _advancedcursor = new AdvancedCursor(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY, file_name, p);
                    _advancedcursor.ev3ScreenObject = _ev3shape;
                    _advancedcursor.Read_Prizm(pFilestream);
                    _screenShapes.Add(_advancedcursor);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.ANALOGMETER))
                {
                    AnalogMeter _analogmeter = new AnalogMeter(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _analogmeter.ev3ScreenObject = _ev3shape;
                    _analogmeter.Read(pFilestream);
                    _screenShapes.Add(_analogmeter);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.ADVANGMETER))
                {
                    AdvancedAnalogMeter _advancedanalogmeter = new AdvancedAnalogMeter(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _advancedanalogmeter.ev3ScreenObject = _ev3shape;
                    _advancedanalogmeter.Read(pFilestream);
                    _screenShapes.Add(_advancedanalogmeter);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.SPEEDOMETER))
                {
                    SpeedoMeter _speedometer = new SpeedoMeter(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _speedometer.ev3ScreenObject = _ev3shape;
                    _speedometer.Read(pFilestream);
                    _screenShapes.Add(_speedometer);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.KEYPAD))
                {
                    Keypad _numkeypad = new Keypad(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _numkeypad.ev3ScreenObject = _ev3shape;
                    _numkeypad.Read(pFilestream);
                    _screenShapes.Add(_numkeypad);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.TREND))
                {
                    Trend _trend = new Trend(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _trend.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_trend);
                    _trend.Read(pFilestream);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.HISTORICALTRENDS))
                {
                    HistoricalTrend _histoTrend = new HistoricalTrend(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _histoTrend.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(_histoTrend);
                    _histoTrend.Read(pFilestream);

                    // This method only sets the flag, never clears it, so it stays true once any
                    // historical trend has been read.
                    _isHistoricalTrendPresent = true;
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.ALARM))
                {
                    //Creating alarm window object 
                    NewAlarmWindow _alarm = new NewAlarmWindow(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _alarm.ev3ScreenObject = _ev3shape;
                    _alarm.Read_Prizm(pFilestream);
                    _screenShapes.Add(_alarm);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.KEYPADPASSWORD))
                {
                    KeypadPassword _KeypadPassword = new KeypadPassword(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _KeypadPassword.ev3ScreenObject = _ev3shape;
                    _KeypadPassword.Read(pFilestream);
                    _screenShapes.Add(_KeypadPassword);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.EDITPASSWORD))
                {
                    EditPassword _EditPassword = new EditPassword(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _EditPassword.ev3ScreenObject = _ev3shape;
                    _EditPassword.Read(pFilestream);
                    _screenShapes.Add(_EditPassword);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.ASCIIKEYPAD))
                {
                    AsciiKeypad _AsciiKeypad = new AsciiKeypad(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _AsciiKeypad.ev3ScreenObject = _ev3shape;
                    _AsciiKeypad.Read(pFilestream);
                    _screenShapes.Add(_AsciiKeypad);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.CUSTOMKEYPAD))
                {
                    CustomKeypad _CustomKeypad = new CustomKeypad(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _CustomKeypad.ev3ScreenObject = _ev3shape;
                    _CustomKeypad.Read(pFilestream);
                    _screenShapes.Add(_CustomKeypad);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.KEYPADWITHTAG))
                {
                    KeypadWithTag _KeypadWithTag = new KeypadWithTag(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _KeypadWithTag.ev3ScreenObject = _ev3shape;
                    _KeypadWithTag.Read(pFilestream);
                    _screenShapes.Add(_KeypadWithTag);
                }

                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.POLYLINE))
                {
                    PolyLine pline = new PolyLine();
                    pline.ev3ScreenObject = _ev3shape;
                    pline.Read(pFilestream);
                    _screenShapes.Add(pline);
                    // The new polyline is made the only selected entry (the list's last index)
                    // around the Screen_DoubleClick call. The selection is emptied afterwards so
                    // the load leaves nothing selected.
                    _screenSelectedShapes.Clear();
                    _screenSelectedShapes.Add(_screenShapes.Count - 1);
                    Screen_DoubleClick();
                    _screenSelectedShapes.Clear();
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.POLYGON))
                {
                    Polygon Polygon = new Polygon();
                    Polygon.ev3ScreenObject = _ev3shape;
                    Polygon.Read(pFilestream);
                    _screenShapes.Add(Polygon);
                    // Same selection wrapping around Screen_DoubleClick as for the polyline.
                    _screenSelectedShapes.Clear();
                    _screenSelectedShapes.Add(_screenShapes.Count - 1);
                    Screen_DoubleClick();
                    _screenSelectedShapes.Clear();

                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.ARC)) //Arc
                {
                    Arc _arc = new Arc(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _arc.ev3ScreenObject = _ev3shape;
                    _arc.Read(pFilestream);
                    _screenShapes.Add(_arc);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.PIE)) //Pie
                {
                    Pie _pie = new Pie(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    _pie.ev3ScreenObject = _ev3shape;
                    _pie.Read(pFilestream);
                    _screenShapes.Add(_pie);
                }
                else if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.XYTREND))
                {
                    XYTrend xytrend = new XYTrend(_ev3shape._TopLeftX, _ev3shape._TopLeftY, _ev3shape._BottomRightX, _ev3shape._BottomRightY);
                    xytrend.ev3ScreenObject = _ev3shape;
                    _screenShapes.Add(xytrend);
                    xytrend.Read(pFilestream);
                }
                //if the object is MULTIPLEBARGRAPH,FanSpeed,14SegmentDIGIT,MULTIPLELAMP,MULTIPLEBUTTON,SETPOINT
                //there is no need to read the static object info,because they are directly reading object id at the end of the shapes
                //but sometimes if the object attribute is modified,then it will be saved as normal shape,not an extendedshape
                ReadDisplayDataObjectInfo(pFilestream, _ev3shape);// read the display data information
                // After the display-data and data-entry sections, the last shape in _screenShapes
                // gets a z-level equal to the list count. Z-levels therefore follow read order:
                // the first shape gets 1, the fifth gets 5.
                ReadDataEntryObjectInfo(pFilestream, _ev3shape);// read the data entry information

                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeZLevel = _screenShapes.Count;

                //for the object which are default or obj on prizm screen read from popup screen object,leaving the first left-bottom corner of screen in its object coordinates,creates a problem in a single screen
                //they are fine in popup screens,and saving,problem comes if the shape object is on border of first left-bottom corner of screen,
                // to rearrange the lambs in little shapes which are in topmost corner
                if (Prizm3ScreenStructure._BasePopupType == 1)//while reading popup screen,PC considers the coordinates must also add topleft coordinates,so checking and removing the objects with slightly overlapped to left and up border 
                    if (_ev3shape._ObjectType == 1 || _ev3shape._ObjectType == 3 || _ev3shape._ObjectType == 2 || _ev3shape._ObjectType == 4 || _ev3shape._ObjectType == 5 || _ev3shape._ObjectType == 6)
                    {
                        // Reached when _BasePopupType is 1 and the type is 1 to 6. The shape moves
                        // into popup-local coordinates by subtracting the screen's top-left, but
                        // only if its top-left plus TempBorderDiff is not before that origin.
                        // Example: origin (40, 30), TL (41, 31), BR (90, 60) become TL (1, 1), BR
                        // (50, 30), with PopUpScreenLeft 40 and PopUpScreenTop 30.
                        if ((((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X + ((Shape)_screenShapes[_screenShapes.Count - 1]).TempBorderDiff - Prizm3ScreenStructure._TopLeftX >= 0) && (((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y + ((Shape)_screenShapes[_screenShapes.Count - 1]).TempBorderDiff - Prizm3ScreenStructure._TopLeftY >= 0))
                        {
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL = new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR = new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                        }
                    }
                else//decrementing the coordinates to place shapes properly in left.top corner in screen ;
                {
                    // This else pairs with the inner type check. It runs when _BasePopupType is 1
                    // and the type is outside 1 to 6, applying the same shift without the
                    // TempBorderDiff allowance. When _BasePopupType is not 1, no shift is made at
                    // all.
                    if ((((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX >= 0) && (((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY >= 0))
                    {
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL = new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR = new Point(((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                    }
                }


                //skipping the post objects in explicit mode,because PC written keypad at the end of display and readistry and Digit obj are displayed.
                //failed approach is adding these post objects before the keypads,leads to problems in deleting obj,arranging zorder
                //this will set the extra byte,which needs to be skipped 
                Int64 readlength = _ev3shape._ScreenObjectSize;
                long pPosition1 = pFilestream.Position;
                // skip is how many bytes the sections read beyond _ScreenObjectSize plus 4.
                // Example: a record at 2000 with size 120 and the stream now at 2150 gives a skip
                // of 26, so a keypad moves back to 2124, which is offset + size + 4.
                long skip = pPosition1 - pOffset - readlength - 4;
                // Only keypad records are rewound; every other type keeps the position its readers
                // left.
                if (_ev3shape._ObjectType == Convert.ToInt32(DrawingObjects.KEYPAD))
                {
                    pFilestream.Position = pFilestream.Position - skip;
                }
            }

            // Second pass over the first pObjectCount entries of _screenShapes, run after every
            // record has been read.
            for (p = 0; p < pObjectCount; p++)
            {

                // A chained-object count of 0 or more marks a chained shape. chidx ends as the
                // largest ChainedObjectNumber among them, so shapes with 2, 5 and 3 give 5.
                if ((((Shape)_screenShapes[p]).ev3ScreenObject._NumberOfAnotherChainedObject >= 0))
                {
                    chainobj = true;
                    if (chidx < ((Shape)_screenShapes[p]).ChainedObjectNumber)
                        chidx = ((Shape)_screenShapes[p]).ChainedObjectNumber;
                }
                // Screens numbered above 0 pass their background on to lamps, word buttons, word
                // lamps and the non-overlappable types not excluded below. Bit lamps and those
                // types get a Color built from the palette row at _ScreenBgColorIndex. Word
                // buttons and word lamps get the index itself.
                if (_screenPrizm3.usScreenNumber > 0)
                {
                    if ((_screenShapes[p] as Shape)._shapeID == DrawingObjects.BITLAMP)
                        (_screenShapes[p] as BitWizard).ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 2]);
                    else if ((_screenShapes[p] as Shape)._shapeID == DrawingObjects.WORDBUTTON)
                        (_screenShapes[p] as WordWizard).ScreenBackGroundColor = (_screenPrizm3._ScreenBgColorIndex);
                    else if ((_screenShapes[p] as Shape)._shapeID == DrawingObjects.WORDLAMP)
                        (_screenShapes[p] as WordWizard).ScreenBackGroundColor = (_screenPrizm3._ScreenBgColorIndex);
                    else if ((_screenShapes[p] as Shape).IsShapeTypeisNotAllowedOverlappedobjects() && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.TREND) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.KEYPAD) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.HISTORICALTRENDS) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.DISPLAYDATACOIL) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.DISPLAYDATAREGISTER) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.ASCIIKEYPAD) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.DATAENTRYCOIL) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.DATAENTRYREGISTER) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.TEXTWIZARD) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.TEXTOBJECT) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.DISPLAYDATAREGISTERTEXT) && ((_screenShapes[p] as Shape)._shapeID != DrawingObjects.ALARM))
                        (_screenShapes[p] as BitWizard).ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 2]);
                }
            }

            // The tasks list follows the objects in the stream; after it comes the key or task
            // section picked by product.
            ReadScreenTasksListInfo(pFilestream);//Read the Screen Tasks Information

            // Products 509, 500 and keypad-only products read _NoOfLocalFunctionKeys keys in the
            // plain layout. The listed IDs and touchscreen products use the 720 layout with a size
            // check. All others read the task info of screen objects instead.
            if ((pProductID == 509) || (pProductID == 500) || (CommonConstants.IsProductSupportsKeypadOnly(pProductID)))
                ReadScreenKeys(pFilestream);
            else if ((pProductID == 721) || (pProductID == 688) || (pProductID == 3503) || (pProductID == 3801) || (pProductID == 3504) || (pProductID == 5706) || (pProductID == 5707) || (pProductID == 5708) || (pProductID == 5709) || (pProductID == 5710) || (pProductID == 5711) || (pProductID == 5712) ||(pProductID==5713)
                || CommonConstants.IsProductSupportsTouchscreenOnly(pProductID) || CommonConstants.IsProductSupportsKeypadAndTouchscreen(pProductID))
            {
                //calculating the position till the screen keys starts,need to find the difference between the expected position ,we have that hex value  7(screenna)+8(file id,usfile sixe and ucScreentype)
                //+24(since the remaining fields in header file are unused in explicit mode,unused fields are written from header file structure)+32(since 32 bytes are unused in 720 n pre 720 screen header file). 
                Int64 initialpostion = pFilestream.Position;
                // initialpostion marks where the key section starts. After reading, whenever the
                // bytes read differ from _ScreenKeysSize, the stream is set to initialpostion +
                // _ScreenKeysSize, moving back or forward. Example: start 1000, 60 bytes read and
                // a size of 50 leave the stream at 1050.
                ReadScreenKeysFor720(pFilestream);
                //pos after reading of 50 bytes and the stored value 
                //some times the screenkeysize given more and that screenkeysize not confirms with number of screenkeyobj,so avoiding that way
                //while reading the screenkeysize as reference for singleclickobj,doubleclick,holdtimeONObj reading, instead of number of singleclickobject,holdtime etc which are read from the screenkey structure
                //might encounter a problem while reading the chained obj from the screen kenys,so instead of _screenkeys.count the size of screenkeys are taken into considered
                if (_screenPrizm3._ScreenKeysSize != (pFilestream.Position - initialpostion))
                {
                    //if the screenkeyreadsize is more than expected size
                    pFilestream.Position -= (pFilestream.Position - initialpostion) - _screenPrizm3._ScreenKeysSize;
                }
            }
            else
            {
                ReadTaskInfoOfScreenObjects(pFilestream);
            }
            // Group info is read using the chain results from the second pass and reuses the
            // header buffer. It runs before the z-order step, which works on GROUP entries.
            ReadGroupObjectInfo(chainobj, chidx, _shape_byte);// read the group information of the static object				
            // Data-entry and group shapes are reordered last, once every shape and group is in the
            // list.
            ArrangeZOrderForDataEntry();
        }

        /// <summary>
        /// Asks every non-line shape at top level, and every non-line member of each group, to
        /// apply its language text. ScreenFlag becomes true if any of them reports a change, and it
        /// is never reset here.
        /// </summary>
        public void UpdateTextForLanguage()
        {
            for (int p = 0; p < _screenShapes.Count; p++)
            {
                // Everything that is neither a line nor a group is cast to Rectangular.
                if ((((Shape)_screenShapes[p])._shapeID != DrawingObjects.LINE) && (((Shape)_screenShapes[p])._shapeID != DrawingObjects.GROUP))
                {
                    if (((Rectangular)_screenShapes[p]).SetlangaugeText())
                        ScreenFlag = true;
                }
                else
                    if ((((Shape)_screenShapes[p])._shapeID == DrawingObjects.GROUP))
                    {
                        // Only one level of group members is visited, and lines inside a group are
                        // skipped.
                        for (int ip = 0; ip < ((Group)_screenShapes[p]).ShapesInGroup.Count; ip++)
                            if (!(((Shape)((Group)_screenShapes[p]).ShapesInGroup[ip])._shapeID == DrawingObjects.LINE))
                            {
                                if (((Rectangular)((Group)_screenShapes[p]).ShapesInGroup[ip]).SetlangaugeText())
                                    ScreenFlag = true;
                            }
                    }
            }
        }

        /// <summary>
        /// Passes the language list to every non-line shape at top level and to every non-line
        /// member of each group, using the same traversal as UpdateTextForLanguage.
        /// </summary>
        public void SetLanguageID(List<CommonConstants.LanguageInformation> pLanguageInfoList)
        {
            for (int p = 0; p < _screenShapes.Count; p++)
            {
                if ((((Shape)_screenShapes[p])._shapeID != DrawingObjects.LINE) && (((Shape)_screenShapes[p])._shapeID != DrawingObjects.GROUP))
                {
                    ((Rectangular)_screenShapes[p]).SetLanguageID(pLanguageInfoList);
                }
                else
                    if ((((Shape)_screenShapes[p])._shapeID == DrawingObjects.GROUP))
                    {
                        for (int ip = 0; ip < ((Group)_screenShapes[p]).ShapesInGroup.Count; ip++)
                            if (!(((Shape)((Group)_screenShapes[p]).ShapesInGroup[ip])._shapeID == DrawingObjects.LINE))
                            {
                                ((Rectangular)((Group)_screenShapes[p]).ShapesInGroup[ip]).SetLanguageID(pLanguageInfoList);
                            }
                    }
            }
        }

        #region DataEntry Behaviour handling

        /// <summary>
        /// For each data-entry coil, data-entry register or group, finds the shape it must trade
        /// places with and swaps their list positions and _shapeZLevel values. Example: a data
        /// entry at index 0 with z-level 1 and a clashing shape at index 2 with z-level 3 end as
        /// the clashing shape at index 0 with z-level 1 and the data entry at index 2 with z-level
        /// 3.
        /// </summary>
        private void ArrangeZOrderForDataEntry()
        {
            int swap;
            int iBehindZLevel = 0;
            int iParentZLevel = 0;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Only data-entry coils, data-entry registers and groups start a swap; any other
                // shape moves only as the partner of one of these.
                if (((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DATAENTRYCOIL) || ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DATAENTRYREGISTER) || ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.GROUP))
                {
                    // swap receives the partner's index. On false it equals i and nothing moves.
                    if (ArrangeZOrderForDataEntry(i, out swap))
                    {
                        if (swap < (_screenShapes.Count))
                        {
                            iBehindZLevel = ((Shape)_screenShapes[swap])._shapeZLevel;
                            iParentZLevel = ((Shape)_screenShapes[i])._shapeZLevel;
                            Shape _parent, _behined;
                            _parent = (_screenShapes[i] as Shape);
                            _behined = (_screenShapes[swap] as Shape);

                            _parent._shapeZLevel = iBehindZLevel;
                            _behined._shapeZLevel = iParentZLevel;
                            // RemoveAt followed by Insert at the same index replaces the entry in
                            // place, so the list length never changes and the loop index stays
                            // valid.
                            _screenShapes.RemoveAt(swap);
                            _screenShapes.Insert(swap, _parent);

                            _screenShapes.RemoveAt(i);
                            _screenShapes.Insert(i, _behined);



                        }
                    }

                }

            }



        }

        /// <summary>
        /// Scans the list for the first shape the entry at i must swap with, returning true with
        /// iSwap set to its index. Entries identical to the shape at i are skipped, as are pairs
        /// where either side is a HIDEPOPUPSCREEN entry.
        /// </summary>
        bool ArrangeZOrderForDataEntry(int i, out int iSwap)//whenever parent is not above chlid return false witout setting by adding iterator value.
        {
            bool isParentShape = true;
            bool isSlaveChildObject;

            // The scan stops at the first match, so the partner is the lowest-index clashing
            // shape.
            for (int iSQ = 0; iSQ < _screenShapes.Count; iSQ++)
            {

                if ((_screenShapes[i] == _screenShapes[iSQ]) || (_screenShapes[i] as Shape)._shapeID == DrawingObjects.HIDEPOPUPSCREEN || (_screenShapes[iSQ] as Shape)._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                {
                    continue;
                }
                // True when the other shape is of a type that may not be overlapped.
                isSlaveChildObject = (_screenShapes[iSQ] as Shape).IsShapeTypeisNotAllowedOverlappedobjects();
                if ((_screenShapes[i] as Shape)._shapeID != DrawingObjects.GROUP && (_screenShapes[iSQ] as Shape)._shapeID != DrawingObjects.GROUP)
                {
                    // For two non-group shapes, an intersecting shape of a non-overlappable type
                    // matches wherever it sits in the list. Any other intersecting shape matches
                    // only if it lies after i.
                    if (isParentShape && isSlaveChildObject)
                    {
                        if ((_screenShapes[i] as Shape).Rectangle().IntersectsWith((_screenShapes[iSQ] as Shape).Rectangle()))
                        {
                            iSwap = iSQ;
                            return true;

                        }
                    }
                    else if (isParentShape && !isSlaveChildObject)
                    {
                        if (i < iSQ)
                            if ((_screenShapes[i] as Shape).Rectangle().IntersectsWith((_screenShapes[iSQ] as Shape).Rectangle()))
                            {
                                iSwap = iSQ;
                                return true;
                            }


                    }
                    else if (!isParentShape && isSlaveChildObject)
                    {
                        if (i > iSQ)
                            if ((_screenShapes[i] as Shape).Rectangle().IntersectsWith((_screenShapes[iSQ] as Shape).Rectangle()))
                            {
                                iSwap = iSQ;
                                return true;
                            }

                    }
                }


                else
                {
                    // When either shape is a group, CompilationErrorofGroups alone decides whether
                    // the pair clashes.
                    if (CompilationErrorofGroups(i, iSQ))
                    {
                        iSwap = iSQ;
                        return true;
                    }
                }
            }
            // No clash was found, so the shape stays where it is.
            iSwap = i;
            return false;
        }

        #endregion

        #region Screen Functions

        /// <summary>
        /// Reads _NoOfLocalFunctionKeys keys in sequence into _screenScreenKeys. Indexing by j
        /// relies on the list being empty when the loop starts.
        /// </summary>
        private void ReadScreenKeys(FileStream pFileStream)
        {
            //Reading Screen Keys
            for (int j = 0; j < _screenPrizm3._NoOfLocalFunctionKeys; j++)
            {
                _screenScreenKeys.Add(new GlobalKeys());
                _screenScreenKeys[j].ReadKeys(pFileStream);
            }

        }

        private void ReadScreenKeysFor720(FileStream pFileStream)
        {
            //Reading Screen Keys
            for (int j = 0; j < _screenPrizm3._NoOfLocalFunctionKeys; j++)
            {
                // When _HBNoOfObectAndScreenType is above 0, each key is still read so the stream
                // moves past it, but the result is discarded and _screenScreenKeys stays
                // unchanged.
                if (_screenPrizm3._HBNoOfObectAndScreenType > 0)
                {
                    GlobalKeys gK = new GlobalKeys();
                    gK.ReadKeys(pFileStream);
                }
                else
                {
                    // Index j matches the key just added only if _screenScreenKeys was empty when
                    // the loop began.
                    _screenScreenKeys.Add(new GlobalKeys());
                    _screenScreenKeys[j].ReadKeys(pFileStream);
                }
            }

        }

        /// <summary>
        /// Appends sixteen fixed key-specific tasks for the password screen, each pairing a key
        /// code with a number passed to GlobalKeys. It then sets _TotalKeys to the list's full
        /// count, which includes any keys already present before the call.
        /// </summary>
        public void CreateDefaultScreenKeyTaskForPasswordScreen()
        {
            //prizm encrypted passwords,on entering bank of passwords,and corresponding screen,the keys will be assigned like below
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyOne, 5));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyTwo, 6));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyThree, 7));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFour, 8));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.Abort, 9));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.ClearPassword, 10));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFive, 13));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySix, 14));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySeven, 15));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyEight, 16));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyNine, 17));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.SignKeyAndZero, 18));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.CancelDataEntry, 19));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptPassword, 20));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.IncreaseValueByOne, 21));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.DecreaseValueByOne, 22));
            // Convert.ToInt16 throws an OverflowException if the count ever exceeds
            // Int16.MaxValue.
            _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);


        }
        #endregion
    }

}
