/*
 * Lays out a serial port level-test screen for a product and screen number: a heading naming the
 * port and signal level, instruction labels about a dummy connector, a horizontal divider, and
 * three buttons (LoopBack, Without LoopBack, and Prev or Exit). Products that pass
 * IsProductCompatibleWith4043 or IsProductCompatibleWith4070 are built through the
 * SetPropertiesOf… helpers, which take the shared _objZLevel counter, and the method increments
 * that counter after each call. Every other product gets TextObject, Line and BitWizard shapes
 * built by hand. Each of these is appended to _screenShapes, given a fixed z-level and drawn
 * straight away onto an off-screen Graphics that is disposed at the end. Coordinates, fonts,
 * colors and heading text depend on piProductId, piScreenNo and, in places, on
 * CommonConstants.ProductIdentifier.
 */
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ClassList
{
    public partial class Screen
    {

        #region FHWT232
        /// <summary>
        /// Adds the level-test shapes for one screen to this Screen. piScreenNo only picks the
        /// heading text. If no screen number matches in a branch, no heading text is set there, but
        /// the labels, divider and buttons are still added. Only the third branch draws anything
        /// itself. The first two leave shape creation to the helper setters.
        /// </summary>
        public void AddFHWT232InfoOnScreen(int piProductId, int piScreenNo)
        {
            // First layout: every shape goes through a helper setter, and its z-level comes from
            // _objZLevel rather than a fixed number.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                if (piScreenNo == 64953)
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 236, 410, 31, 70, 9, "COM1 PORT:- RS232 LEVEL TEST", _objZLevel, false);
                }
                else if (piScreenNo == 64954)
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 236, 410, 31, 70, 9, "COM1 PORT:- RS485 LEVEL TEST", _objZLevel, false);
                }
                // The COM2 screen numbers here depend on the global
                // CommonConstants.ProductIdentifier, not on piProductId. With 1240 or 1241 the
                // RS232 heading belongs to 64958. Any other identifier moves it to 64960. The
                // RS485 heading uses 64959 in both cases.
                if (CommonConstants.ProductIdentifier == 1241 || CommonConstants.ProductIdentifier == 1240)
                {
                    if (piScreenNo == 64958)
                    {
                        SetPropertiesOfTextObject4030(26, 0, 1, 236, 410, 31, 70, 9, "COM2 PORT:- RS232 LEVEL TEST", _objZLevel, false);
                    }
                    else if (piScreenNo == 64959)
                    {
                        SetPropertiesOfTextObject4030(26, 0, 1, 236, 410, 31, 70, 9, "COM2 PORT:- RS485 LEVEL TEST", _objZLevel, false);
                    }
                }
                else
                {
                    if (piScreenNo == 64960)
                    {
                        SetPropertiesOfTextObject4030(26, 0, 1, 236, 410, 31, 70, 9, "COM2 PORT:- RS232 LEVEL TEST", _objZLevel, false);
                    }
                    else if (piScreenNo == 64959)
                    {
                        SetPropertiesOfTextObject4030(26, 0, 1, 236, 410, 31, 70, 9, "COM2 PORT:- RS485 LEVEL TEST", _objZLevel, false);
                    }
                }
                // The counter is advanced even when no screen number matched and no heading was
                // added. Starting from n, the heading gets n, the two labels n+1 and n+2, the line
                // n+3, the buttons n+4 to n+6, and the counter ends at n+7.
                _objZLevel++;
                // The two instruction labels pass 1 as their second argument where the heading
                // passes 0, and each has its own coordinates. They are otherwise built the same
                // way as the heading.
                SetPropertiesOfTextObject4030(26, 1, 1, 236, 385, 70, 95, 43, "Connect Dummy Connector", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(26, 1, 1, 236, 433, 188, 57, 158, "Do Not Connect Dummy Connector", _objZLevel, false);
                _objZLevel++;
                // Unlike the text helper, the line and button helpers also receive piProductId.
                SetPropertiesOfLineObject(480, 144, 1, 144, _objZLevel, piProductId);
                _objZLevel++;
                // LoopBack and Without LoopBack share the same first three arguments and differ
                // only in position and caption.
                SetPropertiesOfBitButtonObject(101, 0, 0, 347, 137, 133, 79, "LoopBack", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(101, 0, 0, 347, 252, 133, 199, "Without LoopBack", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // This layout ends with a "Prev" button. The IsProductCompatibleWith4070 layout
                // places an "Exit" button in the same role.
                SetPropertiesOfBitButtonObject(240, 1, 2, 473, 265, 395, 227, "Prev", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // Second layout: larger coordinates, and 2 in the third argument where the first
                // layout passes 1. Here COM2 RS232 is screen 64955, and
                // CommonConstants.ProductIdentifier is not consulted for the heading.
                if (piScreenNo == 64953)
                {
                    SetPropertiesOfTextObject4030(26, 0, 2, 236, 744, 43, 56, 7, "COM1 PORT:- RS232 LEVEL TEST", _objZLevel, false);
                }
                else if (piScreenNo == 64954)
                {
                    SetPropertiesOfTextObject4030(26, 0, 2, 236, 744, 43, 56, 7, "COM1 PORT:- RS485 LEVEL TEST", _objZLevel, false);
                }
                else if (piScreenNo == 64955)
                {
                    SetPropertiesOfTextObject4030(26, 0, 2, 236, 744, 43, 56, 7, "COM2 PORT:- RS232 LEVEL TEST", _objZLevel, false);
                }
                else if (piScreenNo == 64959)
                {
                    SetPropertiesOfTextObject4030(26, 0, 2, 236, 744, 43, 56, 7, "COM2 PORT:- RS485 LEVEL TEST", _objZLevel, false);
                }
                // The same increment-after-each-call pattern as the first layout, so the seven
                // shapes again occupy seven consecutive z-levels.
                _objZLevel++;
                SetPropertiesOfTextObject4030(26, 1, 2, 236, 682, 113, 118, 76, "Connect Dummy Connector", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(26, 1, 2, 236, 762, 328, 33, 283, "Do Not Connect Dummy Connector", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfLineObject(800, 240, 1, 240, _objZLevel, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(101, 0, 0, 532, 219, 268, 142, "LoopBack", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(101, 0, 0, 532, 435, 268, 358, "Without LoopBack", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // This layout's third button is captioned "Exit" rather than "Prev", at the bottom
                // right of the wider layout.
                SetPropertiesOfBitButtonObject(240, 1, 2, 793, 474, 701, 429, "Exit", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
            }
            else
            {
                // Third layout: shapes are built by hand and drawn immediately, and _objZLevel is
                // neither read nor changed.
                Graphics objOffScreenGraphics;

                // Every Draw call below renders into this memory surface, which spans the
                // Prizm3ScreenStructure bounds. It must exist before the first shape is drawn and
                // is disposed only after the last one.
                objOffScreenGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                // Each shape is added to _screenShapes before it is configured. The list entry and
                // the local variable are the same object, so every later setting applies to the
                // stored shape.
                TextObject objTextObject = new TextObject();
                _screenShapes.Add(objTextObject);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                objTextObject.ShowHideAnimation = false;
                objTextObject.ShapeBorder = (byte)BorderType.NONE;
                objTextObject.ShapeFont = 3;
                objTextObject.SetTotalSize();
                objTextObject._shapeID = DrawingObjects.TEXTOBJECT;
                // For 5712 and 5710 the heading is split over two rows. This first row holds only
                // the port name at (54,6)-(166,30), and objTextObject1 below adds the level text.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objTextObject.SetBottomRight(166, 30);
                    objTextObject.SetTopLeft(54, 6);
                    // Screens 64953 and 64954 both show COM1 here, and 64955 shows COM2. Whether
                    // the level is RS232 or RS485 is settled in the second row. With 5712 the
                    // object gets SetColorOfText and background color 26. With 5710 it only gets
                    // background color 15.
                    if (piScreenNo == 64953 || piScreenNo == 64954)
                    {
                        objTextObject.TextObjectText = "COM1 PORT:-";
                        if (piProductId == 5712)
                        {
                            objTextObject.SetColorOfText("COM1 PORT:-");
                            objTextObject.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5710)
                        {
                            objTextObject.ShapeBgColor = 15;
                        }
                    }
                    else if (piScreenNo == 64955)
                    {
                        objTextObject.TextObjectText = "COM2 PORT:-";
                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712)
                        {
                            objTextObject.SetColorOfText("COM2 PORT:-");
                            objTextObject.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                        {
                            objTextObject.ShapeBgColor = 15;
                        }
                    }
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    // Position and font follow the compatibility of the global
                    // CommonConstants.ProductIdentifier, not of piProductId. The
                    // IsProductCompatibleWith4070 result gives (75,20)-(752,66) with font 2, and
                    // the IsProductCompatibleWith4121 result gives (63,30)-(753,65) with font 2.
                    // Any other result gives the small (44,7)-(276,31) layout with font 3.
                    if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                        || piProductId == 3801 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            objTextObject.SetBottomRight(752, 66);
                            objTextObject.SetTopLeft(75, 20);
                            objTextObject.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            objTextObject.SetBottomRight(753, 65);
                            objTextObject.SetTopLeft(63, 30);
                            objTextObject.ShapeFont = 2;
                        }
                        else
                        {
                            objTextObject.SetBottomRight(276, 31);
                            objTextObject.SetTopLeft(44, 7);
                        }
                    }
                    else if (piProductId == 1250)
                    {
                        objTextObject.SetBottomRight(300, 32);
                        objTextObject.SetTopLeft(35, 8);
                    }
                    // In every case below, products 3503, 5708, 1250 and 1230 get SetColorOfText
                    // plus background color 26. Products 5706 and 3801 only get background color
                    // 15. Both 64955 and 64958 show the COM2 RS232 heading.
                    if (piScreenNo == 64953)
                    {
                        objTextObject.TextObjectText = "COM1 PORT:- RS232 LEVEL TEST";
                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                        {
                            objTextObject.SetColorOfText("COM1 PORT:- RS232 LEVEL TEST");
                            objTextObject.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5706 || piProductId == 3801)
                        {
                            objTextObject.ShapeBgColor = 15;
                        }
                    }
                    else if (piScreenNo == 64954)
                    {
                        objTextObject.TextObjectText = "COM1 PORT:- RS485 LEVEL TEST";
                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                        {
                            objTextObject.SetColorOfText("COM1 PORT:- RS485 LEVEL TEST");
                            objTextObject.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5706 || piProductId == 3801)
                        {
                            objTextObject.ShapeBgColor = 15;
                        }
                    }
                    else if (piScreenNo == 64955)
                    {
                        objTextObject.TextObjectText = "COM2 PORT:- RS232 LEVEL TEST";
                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                        {
                            objTextObject.SetColorOfText("COM2 PORT:- RS232 LEVEL TEST");
                            objTextObject.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5706 || piProductId == 3801)
                        {
                            objTextObject.ShapeBgColor = 15;
                        }
                    }
                    else if (piScreenNo == 64958)
                    {
                        objTextObject.TextObjectText = "COM2 PORT:- RS232 LEVEL TEST";
                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                        {
                            objTextObject.SetColorOfText("COM2 PORT:- RS232 LEVEL TEST");
                            objTextObject.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5706 || piProductId == 3801)
                        {
                            objTextObject.ShapeBgColor = 15;
                        }
                    }
                    else if (piScreenNo == 64959)
                    {
                        // Screen 64959 shows RS232 when the global identifier is 1272, 1273 or
                        // 1281, and RS485 otherwise. For example, identifier 1281 with screen
                        // 64959 gives "COM2 PORT:- RS232 LEVEL TEST", and identifier 1240 gives
                        // the RS485 text.
                        if (CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1273)
                        {
                            objTextObject.TextObjectText = "COM2 PORT:- RS232 LEVEL TEST";
                            if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                            {
                                objTextObject.SetColorOfText("COM2 PORT:- RS232 LEVEL TEST");
                                objTextObject.ShapeBgColor = 26;
                            }
                            else if (piProductId == 5706 || piProductId == 3801)
                            {
                                objTextObject.ShapeBgColor = 15;
                            }
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            objTextObject.TextObjectText = "COM2 PORT:- RS232 LEVEL TEST";
                            if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                            {
                                objTextObject.SetColorOfText("COM2 PORT:- RS232 LEVEL TEST");
                                objTextObject.ShapeBgColor = 26;
                            }
                            else if (piProductId == 5706 || piProductId == 3801)
                            {
                                objTextObject.ShapeBgColor = 15;
                            }
                        }
                        else
                        {
                            objTextObject.TextObjectText = "COM2 PORT:- RS485 LEVEL TEST";
                            if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                            {
                                objTextObject.SetColorOfText("COM2 PORT:- RS485 LEVEL TEST");
                                objTextObject.ShapeBgColor = 26;
                            }
                            else if (piProductId == 5706 || piProductId == 3801)
                            {
                                objTextObject.ShapeBgColor = 15;
                            }
                        }
                    }
                    else if (piScreenNo == 64960)
                    {
                        // In this layout 64960 shows the RS485 heading.
                        objTextObject.TextObjectText = "COM2 PORT:- RS485 LEVEL TEST";
                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                        {
                            objTextObject.SetColorOfText("COM2 PORT:- RS485 LEVEL TEST");
                            objTextObject.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5706 || piProductId == 3801)
                        {
                            objTextObject.ShapeBgColor = 15;
                        }
                    }
                }
                // This layout uses fixed z-levels. Both heading rows are at 1, the connect label
                // at 2, the do-not-connect text at 3 (with its frame lines at 2), the three
                // buttons at 4, 5 and 6, and the divider at 7.
                objTextObject._shapeZLevel = 1;
                // Drawing happens right after configuration, so any property changed after this
                // call would not appear on this off-screen surface.
                objTextObject.Draw(objOffScreenGraphics);
                TextObject objTextObject1;
                // Second heading row for 5712 and 5710 only, 17 pixels below the first row at
                // (54,23)-(190,47).
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objTextObject1 = new TextObject();
                    _screenShapes.Add(objTextObject1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    objTextObject1.ShowHideAnimation = false;
                    objTextObject1.ShapeBorder = (byte)BorderType.NONE;
                    objTextObject1.ShapeFont = 3;
                    objTextObject1.SetTotalSize();
                    objTextObject1._shapeID = DrawingObjects.TEXTOBJECT;
                    objTextObject1.SetBottomRight(190, 47);
                    objTextObject1.SetTopLeft(54, 23);
                    // Screens 64953 and 64955 both give "RS232 LEVEL TEST". Combined with the
                    // first row, 64955 therefore reads "COM2 PORT:-" then "RS232 LEVEL TEST".
                    // Screen 64954 gives RS485, and any other screen leaves this row without text.
                    if (piScreenNo == 64953 || piScreenNo == 64955)
                    {
                        objTextObject1.TextObjectText = "RS232 LEVEL TEST";
                        if (piProductId == 5712)
                        {
                            objTextObject1.SetColorOfText("RS232 LEVEL TEST");
                            objTextObject1.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5710)
                        {
                            objTextObject1.ShapeBgColor = 15;
                        }
                    }
                    else if (piScreenNo == 64954)
                    {
                        objTextObject1.TextObjectText = "RS485 LEVEL TEST";
                        if (piProductId == 5712)
                        {
                            objTextObject1.SetColorOfText("RS485 LEVEL TEST");
                            objTextObject1.ShapeBgColor = 26;
                        }
                        else if (piProductId == 5710)
                        {
                            objTextObject1.ShapeBgColor = 15;
                        }
                    }
                    objTextObject1._shapeZLevel = 1;
                    objTextObject1.Draw(objOffScreenGraphics);
                }
                // "Connect Dummy Connector" label. It is the only label in this layout that every
                // product receives, and it gets z-level 2.
                TextObject objTextObject2 = new TextObject();
                _screenShapes.Add(objTextObject2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                objTextObject2.ShowHideAnimation = false;
                // A text object has no raised-inner border; the single border is the nearest
                // (a guess).
                objTextObject2.ShapeBorder = (byte)BorderType.SINGLE;
                objTextObject2.ShapeFont = 3;
                // For piProductId values outside the listed groups, neither SetTopLeft nor
                // SetBottomRight is called, so the label keeps its constructed position.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objTextObject2.SetBottomRight(201, 83);
                    objTextObject2.SetTopLeft(9, 59);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                                || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                        || piProductId == 3801 || piProductId == 1230)
                    {
                        // This uses the same CommonConstants.ProductIdentifier test as the
                        // heading, with font 2 for both large layouts. For example, a
                        // 4070-compatible identifier places the label at (116,86)-(690,126), below
                        // the heading that ends at y 66.
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            objTextObject2.SetBottomRight(690, 126);
                            objTextObject2.SetTopLeft(116, 86);
                            objTextObject2.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            objTextObject2.SetBottomRight(686, 160);
                            objTextObject2.SetTopLeft(121, 106);
                            objTextObject2.ShapeFont = 2;
                        }
                        else
                        {
                            objTextObject2.SetBottomRight(215, 73);
                            objTextObject2.SetTopLeft(23, 49);
                        }
                    }
                    else if (piProductId == 1250)
                    {
                        objTextObject2.SetBottomRight(244, 73);
                        objTextObject2.SetTopLeft(23, 49);
                    }
                }
                // Unlike the heading, this label is sized after it has been positioned.
                objTextObject2.SetTotalSize();
                objTextObject2.TextObjectText = "Connect Dummy Connector";
                objTextObject2._shapeID = DrawingObjects.TEXTOBJECT;
                // 5712 joins the color-26 group here, and 5710 joins the background-15 group,
                // matching how they were treated in the heading rows.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712
                    || piProductId == 1250 || piProductId == 1230)
                {
                    objTextObject2.SetColorOfText("Connect Dummy Connector");
                    objTextObject2.ShapeBgColor = 26;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    objTextObject2.ShapeBgColor = 15;
                }
                objTextObject2._shapeZLevel = 2;
                objTextObject2.Draw(objOffScreenGraphics);

                // The six larger-layout products get "Do Not Connect Dummy Connector" as one
                // bordered text object. 5712 and 5710 get the phrase split over two borderless
                // rows inside a frame drawn from four lines.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    TextObject objTextObject5 = new TextObject();
                    _screenShapes.Add(objTextObject5);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    objTextObject5.ShowHideAnimation = false;
                    objTextObject5.ShapeBorder = (byte)BorderType.SINGLE;
                    objTextObject5.ShapeFont = 3;
                    if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                        || piProductId == 3801 || piProductId == 1230)
                    {
                        // The same three-way choice on the global identifier as above. The
                        // 4070-compatible box is (37,250)-(776,305), and the 4121-compatible box
                        // is (45,318)-(776,375), both with font 2.
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            objTextObject5.SetBottomRight(776, 305);
                            objTextObject5.SetTopLeft(37, 250);
                            objTextObject5.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            objTextObject5.SetBottomRight(776, 375);
                            objTextObject5.SetTopLeft(45, 318);
                            objTextObject5.ShapeFont = 2;
                        }
                        else
                        {
                            objTextObject5.SetBottomRight(270, 167);
                            objTextObject5.SetTopLeft(22, 143);
                        }
                    }
                    else if (piProductId == 1250)
                    {
                        objTextObject5.SetBottomRight(300, 167);
                        objTextObject5.SetTopLeft(22, 143);
                    }
                    objTextObject5.SetTotalSize();
                    objTextObject5.TextObjectText = "Do Not Connect Dummy Connector";
                    objTextObject5._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                    {
                        objTextObject5.SetColorOfText("Do Not Connect Dummy Connector");
                        objTextObject5.ShapeBgColor = 26;
                    }
                    else if (piProductId == 5706 || piProductId == 3801)
                    {
                        objTextObject5.ShapeBgColor = 15;
                    }
                    objTextObject5._shapeZLevel = 3;
                    objTextObject5.Draw(objOffScreenGraphics);
                }
                else if (piProductId == 5712 || piProductId == 5710)
                {
                    // First row of the split message, "Do Not Connect", at (15,164)-(135,188) with
                    // z-level 3.
                    TextObject objTextObject3 = new TextObject();
                    _screenShapes.Add(objTextObject3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    objTextObject3.ShowHideAnimation = false;
                    objTextObject3.ShapeBorder = (byte)BorderType.NONE;
                    objTextObject3.ShapeFont = 3;
                    objTextObject3.SetBottomRight(135, 188);
                    objTextObject3.SetTopLeft(15, 164);
                    objTextObject3.SetTotalSize();
                    objTextObject3.TextObjectText = "Do Not Connect";
                    objTextObject3._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == 5712)
                    {
                        objTextObject3.SetColorOfText("Do Not Connect");
                        objTextObject3.ShapeBgColor = 26;
                    }
                    else if (piProductId == 5710)
                    {
                        objTextObject3.ShapeBgColor = 15;
                    }
                    objTextObject3._shapeZLevel = 3;
                    objTextObject3.Draw(objOffScreenGraphics);

                    // Second row, "Dummy Connector", 15 pixels lower at (15,179)-(143,203).
                    TextObject objTextObject4 = new TextObject();
                    _screenShapes.Add(objTextObject4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    objTextObject4.ShowHideAnimation = false;
                    objTextObject4.ShapeBorder = (byte)BorderType.NONE;
                    objTextObject4.ShapeFont = 3;
                    objTextObject4.SetBottomRight(143, 203);
                    objTextObject4.SetTopLeft(15, 179);
                    objTextObject4.SetTotalSize();
                    objTextObject4.TextObjectText = "Dummy Connector";
                    objTextObject4._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == 5712)
                    {
                        objTextObject4.SetColorOfText("Dummy Connector");
                        objTextObject4.ShapeBgColor = 26;
                    }
                    else if (piProductId == 5710)
                    {
                        objTextObject4.ShapeBgColor = 15;
                    }
                    objTextObject4._shapeZLevel = 3;
                    objTextObject4.Draw(objOffScreenGraphics);

                    // The four lines form a box around the split message. The top runs at y 160
                    // and the bottom at y 199, both from x 11 to x 143. The left side runs at x 11
                    // and the right side at x 143, both from y 160 downward. All four sit at
                    // z-level 2, under the text at 3.
                    Line objLine1 = new Line();
                    _screenShapes.Add(objLine1);
                    objLine1._shapeID = DrawingObjects.LINE;
                    objLine1.ColorAnimation = false;
                    objLine1.FlashAnimation = false;
                    objLine1.ShowHideAnimation = false;
                    objLine1.SetBottomRight(143, 160);
                    objLine1.SetTopLeft(11, 160);
                    objLine1._shapeZLevel = 2;
                    objLine1.Draw(objOffScreenGraphics);

                    Line objLine2 = new Line();
                    _screenShapes.Add(objLine2);
                    objLine2._shapeID = DrawingObjects.LINE;
                    objLine2.ColorAnimation = false;
                    objLine2.FlashAnimation = false;
                    objLine2.ShowHideAnimation = false;
                    objLine2.SetBottomRight(143, 199);
                    objLine2.SetTopLeft(11, 199);
                    objLine2._shapeZLevel = 2;
                    objLine2.Draw(objOffScreenGraphics);

                    Line objLine3 = new Line();
                    _screenShapes.Add(objLine3);
                    objLine3._shapeID = DrawingObjects.LINE;
                    objLine3.ColorAnimation = false;
                    objLine3.FlashAnimation = false;
                    objLine3.ShowHideAnimation = false;
                    objLine3.SetBottomRight(11, 199);
                    objLine3.SetTopLeft(11, 160);
                    objLine3._shapeZLevel = 2;
                    objLine3.Draw(objOffScreenGraphics);

                    Line objLine4 = new Line();
                    _screenShapes.Add(objLine4);
                    objLine4._shapeID = DrawingObjects.LINE;
                    objLine4.ColorAnimation = false;
                    objLine4.FlashAnimation = false;
                    objLine4.ShowHideAnimation = false;
                    objLine4.SetBottomRight(143, 198);
                    objLine4.SetTopLeft(143, 160);
                    objLine4._shapeZLevel = 2;
                    objLine4.Draw(objOffScreenGraphics);
                }
                // Each button starts from SetDefaultProperties before anything else is set, so the
                // position, style and label set afterwards override those defaults.
                BitWizard objBitButton1 = new BitWizard();
                _screenShapes.Add(objBitButton1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objBitButton1.SetDefaultProperties();
                objBitButton1.ShapeName = "Bit Button";
                objBitButton1._shapeID = DrawingObjects.BITBUTTON;
                // 5712 and 5710 use (11,91)-(170,135). Here the compatibility check covers all six
                // other products, 1250 included, unlike the text objects, which give 1250 its own
                // coordinates.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objBitButton1.SetBottomRight(170, 135);
                    objBitButton1.SetTopLeft(11, 91);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                                || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        objBitButton1.SetBottomRight(533, 213);
                        objBitButton1.SetTopLeft(293, 138);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        objBitButton1.SetBottomRight(577, 268);
                        objBitButton1.SetTopLeft(217, 178);
                    }
                    else
                    {
                        objBitButton1.SetBottomRight(188, 124);
                        objBitButton1.SetTopLeft(29, 80);
                    }
                }
                // 3503, 5708, 1250 and 1230 get a raised text border and the SoftKeyboard look.
                // 5706 and 3801 get the BitButton look. 5712 and 5710 keep whatever
                // SetDefaultProperties assigned.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                {
                    objBitButton1.OnTextBorderStyle = RectBorderStyle.Raised;
                    objBitButton1.ButtonStyle = DrawingItemButton.ButtonLook.SoftKeyboard;
                }
                else if (piProductId == 5706 || piProductId == 3801)
                {
                    objBitButton1.ButtonStyle = DrawingItemButton.ButtonLook.BitButton;
                }
                objBitButton1.SetFillColor(Color.Black);
                // SetBitButtonValues receives both the caption and piProductId, so the caption is
                // applied in the product's context rather than by setting a text property
                // directly.
                objBitButton1.SetBitButtonValues("LoopBack", piProductId);
                objBitButton1.LblPosition = (byte)eBitButtonLblPosition.Center;
                objBitButton1.LanguageIndex = 0;
                objBitButton1._shapeZLevel = 4;
                objBitButton1.Draw(objOffScreenGraphics);

                // Without LoopBack button. For 5712 and 5710 it sits exactly 124 pixels below
                // LoopBack: its top is 215 against 91, and its bottom is 259 against 135.
                BitWizard objBitButton2 = new BitWizard();
                _screenShapes.Add(objBitButton2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objBitButton2.SetDefaultProperties();
                objBitButton2.ShapeName = "Bit Button";
                objBitButton2._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objBitButton2.SetBottomRight(170, 259);
                    objBitButton2.SetTopLeft(11, 215);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                                || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        objBitButton2.SetBottomRight(533, 399);
                        objBitButton2.SetTopLeft(293, 324);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        objBitButton2.SetBottomRight(577, 489);
                        objBitButton2.SetTopLeft(217, 399);
                    }
                    else
                    {
                        objBitButton2.SetBottomRight(188, 220);
                        objBitButton2.SetTopLeft(29, 176);
                    }
                }
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 1250 || piProductId == 1230)
                {
                    objBitButton2.OnTextBorderStyle = RectBorderStyle.Raised;
                    objBitButton2.ButtonStyle = DrawingItemButton.ButtonLook.SoftKeyboard;
                }
                else if (piProductId == 5706 || piProductId == 3801)
                {
                    objBitButton2.ButtonStyle = DrawingItemButton.ButtonLook.BitButton;
                }
                objBitButton2.SetFillColor(Color.Black);
                objBitButton2.SetBitButtonValues("Without LoopBack", piProductId);
                objBitButton2.LblPosition = (byte)eBitButtonLblPosition.Center;
                objBitButton2.LanguageIndex = 0;
                objBitButton2._shapeZLevel = 5;
                objBitButton2.Draw(objOffScreenGraphics);

                // The Prev button gets a raised text border and the BitButton look for every
                // product, unlike the first two buttons, whose style depends on the product.
                BitWizard objBitButton3 = new BitWizard();
                _screenShapes.Add(objBitButton3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objBitButton3.SetDefaultProperties();
                objBitButton3.ShapeName = "Bit Button";
                objBitButton3._shapeID = DrawingObjects.BITBUTTON;
                // For 5712 and 5710 the Prev button is small, at (183,290)-(236,316). In the
                // larger layouts it sits in the bottom right corner.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objBitButton3.SetBottomRight(236, 316);
                    objBitButton3.SetTopLeft(183, 290);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                                || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        objBitButton3.SetBottomRight(791, 471);
                        objBitButton3.SetTopLeft(651, 396);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        objBitButton3.SetBottomRight(786, 593);
                        objBitButton3.SetTopLeft(646, 518);
                    }
                    else
                    {
                        objBitButton3.SetBottomRight(310, 235);
                        objBitButton3.SetTopLeft(255, 208);
                    }
                }

                objBitButton3.OnTextBorderStyle = RectBorderStyle.Raised;
                objBitButton3.ButtonStyle = DrawingItemButton.ButtonLook.BitButton;
                objBitButton3.SetFillColor(Color.Black);
                objBitButton3.SetBitButtonValues("Prev", piProductId);
                objBitButton3.LblPosition = (byte)eBitButtonLblPosition.Center;
                objBitButton3.LanguageIndex = 0;
                objBitButton3._shapeZLevel = 6;
                objBitButton3.Draw(objOffScreenGraphics);

                // Horizontal line of LoopBack and Without Loopback
                Line objLine;
                objLine = new Line();

                _screenShapes.Add(objLine);
                objLine._shapeID = DrawingObjects.LINE;
                objLine.ColorAnimation = false;
                objLine.FlashAnimation = false;
                objLine.ShowHideAnimation = false;
                // The divider falls in the gap between the two buttons. For 5712 and 5710 it runs
                // at y 147, between LoopBack's bottom at 135 and Without LoopBack's top at 215. In
                // the 4070-compatible layout it is at y 230, between 213 and 324. In the default
                // small layout it is at y 133, between 124 and 176.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objLine.SetBottomRight(240, 147);
                    objLine.SetTopLeft(0, 147);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                                || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        objLine.SetBottomRight(775, 230);
                        objLine.SetTopLeft(24, 230);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        objLine.SetBottomRight(790, 295);
                        objLine.SetTopLeft(11, 294);
                    }
                    else
                    {
                        objLine.SetBottomRight(320, 133);
                        objLine.SetTopLeft(1, 133);
                    }
                }
                // The divider gets the highest fixed z-level, 7, above the buttons at 4 to 6.
                objLine._shapeZLevel = 7;
                objLine.Draw(objOffScreenGraphics);
                // Only the temporary drawing surface is released here. Every shape created above
                // stays in _screenShapes.
                objOffScreenGraphics.Dispose();
            }
        }
        #endregion FHWT232
    }
}
