/*
 * Builds the system setup menu screen in editing mode, using one of three layouts chosen by
 * product compatibility. For products compatible with 4043 or 4070, the title and each button go
 * through SetPropertiesOfTextObject4030 and SetPropertiesOfBitButtonObject, and the shared
 * _objZLevel counter is stepped between calls. For any other product, a TextObject and BitWizard
 * buttons are built by hand. Each one is appended to _screenShapes in creation order, positioned
 * and styled from the product id, and drawn onto a Graphics from CommonConstants.CreateMemoryDC,
 * which is disposed at the end. Which buttons appear and where they sit depends on three product
 * values: the piProductId argument, CommonConstants.ProductIdentifier and
 * CommonConstants.ProductDataInfo.iProductID.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ClassList
{
    public partial class Screen
    {
        #region The System Setup Menu
        /// <summary>
        /// Adds the menu's title and buttons to this screen's shapes. The 4043 check runs before
        /// the 4070 check, so a product that passes both gets the 4043 layout. In the hand-built
        /// branch, piProductId picks coordinates and styles, but the Ethernet-dependent buttons are
        /// added or left out by CommonConstants.ProductIdentifier. The set of buttons therefore
        /// follows that global, while their placement follows the argument.
        /// </summary>
        public void AddModeSystemSetupMenuOnScreen1(int piProductId, int piScreenNo)
        {
            // Two-column layout with TouchScreen Calibrate, Brightness Control, RTC Settings and
            // Com Port Settings, then a third row, then Exit and Next. The left column passes 219
            // and 17 and the right column 457 and 255, so each pair is 202 apart. Rows step down
            // by 62: 99, 161, 223 with 43, 105, 167 on the left, and one higher on the right.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // Each shape takes the current _objZLevel and the counter is bumped right after
                // it. The next shape therefore gets the next level; dropping an increment would
                // hand two shapes the same value.
                SetPropertiesOfTextObject4030(26, 0, 2, 57, 444, 36, 36, 4, "SYSTEM SETUP MENU", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 219, 99, 17, 43, "TouchScreen Calibrate", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 457, 100, 255, 44, "Brightness Control", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 219, 161, 17, 105, "RTC Settings", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 457, 162, 255, 106, "Com Port Settings", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                // This check reads the global CommonConstants.ProductIdentifier, not piProductId.
                // For 1242 and 1243, the third row holds Ethernet Settings on the left and
                // ScreenSaver Time on the right.
                if (CommonConstants.ProductIdentifier == 1242 || CommonConstants.ProductIdentifier == 1243)
                {
                    SetPropertiesOfBitButtonObject(19, 1, 0, 219, 223, 17, 167, "Ethernet Settings", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                    SetPropertiesOfBitButtonObject(19, 1, 0, 457, 224, 255, 168, "ScreenSaver Time", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                }
                else
                {
                    // With no Ethernet button, ScreenSaver Time sits alone in the third row at 339
                    // and 137. That is roughly midway between the column values 219 and 457 and
                    // between 17 and 255, which centres it under the two columns.
                    SetPropertiesOfBitButtonObject(19, 1, 0, 339, 228, 137, 172, "ScreenSaver Time", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                }

                // Exit and Next pass 240 and 2 as first and third arguments, where the menu
                // entries pass 19 and 0. They share the bottom row, Exit at 83 and 5 and Next at
                // 475 and 397.
                SetPropertiesOfBitButtonObject(240, 1, 2, 83, 267, 5, 229, "Exit", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(240, 1, 2, 475, 267, 397, 229, "Next", _objZLevel, 0, 0, piProductId);

            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // Three-column layout whose pairs are 253/29, 509/285 and 766/542, each 224 apart,
                // on rows starting at 79, 176, 274 and 372, about 97 apart. Eleven entries are
                // followed by Exit at the bottom right.
                SetPropertiesOfTextObject4030(26, 0, 2, 57, 617, 47, 183, 9, "SYSTEM SETUP MENU", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 253, 152, 29, 79, "TouchScreen Calibrate", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 509, 152, 285, 79, "Brightness Control", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 766, 152, 542, 79, "RTC Settings", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 253, 249, 29, 176, "Com Port Settings", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 509, 249, 285, 176, "ScreenSaver Time", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 766, 246, 542, 176, "Application Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 253, 347, 29, 274, "Firmware Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 509, 347, 285, 274, "Retentive Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 766, 347, 542, 274, "Battery Status", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // The fourth row has only two entries, at 156 and 412. Each sits about midway
                // between two neighbouring columns (29 and 285, then 285 and 542), centring the
                // pair under the three-column grid.
                SetPropertiesOfBitButtonObject(19, 1, 0, 380, 445, 156, 372, "Beeper Setting", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 0, 636, 445, 412, 372, "System Information", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // Exit is smaller and sits in the bottom-right corner, below the grid. Like the
                // 4043 layout, it passes 240 and 2 where the menu entries pass 19 and 0.
                SetPropertiesOfBitButtonObject(240, 1, 2, 793, 474, 701, 429, "Exit", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
            }
            else
            {
                //Local variables
                Graphics dcPanel = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
                // In this branch each shape is created, appended to _screenShapes, then configured
                // and drawn. _shapeID is assigned twice, through the list entry cast to Shape and
                // directly, and both reach the same object. The resulting list order is: title,
                // TouchScreen Calibrate, the optional Brightness or Contrast button, RTC Settings,
                // Com Port Settings, ScreenSaver Time, the optional Ethernet Settings, Exit, Next.
                TextObject objText = new TextObject();

                //Add to list
                _screenShapes.Add(objText);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                // Border 0 and font 1 are kept for the small layouts. Only the 4070 and 4121 sizes
                // below raise the font to 2.
                objText.ShowHideAnimation = false;
                objText._shapeID = DrawingObjects.TEXTOBJECT;
                objText.ShapeBorder = 0;
                objText.ShapeFont = 1;

                // Ids 5712 and 5710 get a title box from (16,8) to (228,32), that is 55 - 39 to 55
                // + 173 across and 24 high. Throughout this method the bottom-right corner is set
                // before the top-left.
                if (piProductId == 5712 ||
                    piProductId == 5710)
                {
                    objText.SetBottomRight(55 + 173, 8 + 24);
                    objText.SetTopLeft(55 - 39, 8);
                }
                else
                {
                    // For these six ids, the size is chosen by
                    // CommonConstants.ProductDataInfo.iProductID's compatibility rather than by
                    // piProductId. The same pattern of id list plus global compatibility check is
                    // repeated for every button below.
                    if (piProductId == 3503 ||
                        piProductId == 5708 ||
                        piProductId == 5706 ||
                        piProductId == 3801 ||
                        piProductId == 1250 ||
                        piProductId == 1230)
                    {
                        // 4070 size: a 420 by 68 box at (214,19) with font 2. 4121 size: a 420 by
                        // 36 box at (199,34). Otherwise: the small 212 by 24 box at (51,8).
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objText.SetBottomRight(634, 87);
                            objText.SetTopLeft(214, 19);
                            objText.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objText.SetBottomRight(520 + 99, 70);
                            objText.SetTopLeft(199, 34);
                            objText.ShapeFont = 2;
                        }
                        else
                        {
                            objText.SetBottomRight(156 + 107, 8 + 24);
                            objText.SetTopLeft(51, 8);
                        }
                    }
                }
                // Called once both corners are final and before the caption is assigned.
                objText.SetTotalSize();
                objText.TextObjectText = "SYSTEM SETUP MENU";

                // Colour uses a different grouping from size. Ids 3503, 5708, 5712, 1250 and 1230
                // get SetColorOfText with the title and background 26, while 5706, 3801 and 5710
                // only get background 15. The same two groups return for the menu buttons below,
                // except Ethernet Settings. The first group gets a raised text border with
                // ButtonStyle 0; the second gets no border with ButtonStyle 2.
                if (piProductId == 3503 ||
                    piProductId == 5708 ||
                    piProductId == 5712 ||
                    piProductId == 1250 ||
                    piProductId == 1230)
                {
                    objText.SetColorOfText("SYSTEM SETUP MENU");
                    objText.ShapeBgColor = 26;
                }
                else if (piProductId == 5706 ||
                         piProductId == 3801 ||
                         piProductId == 5710)
                {
                    objText.ShapeBgColor = 15;
                }

                // Z-levels in this branch are fixed numbers counting up from 1. This branch never
                // reads or advances _objZLevel.
                objText._shapeZLevel = 1;
                objText.Draw(dcPanel);

                //Local variables
                BitWizard objButton = new BitWizard();

                //Add to list
                _screenShapes.Add(objButton);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                // SetDefaultProperties runs before any position or style is set, so every
                // assignment after it takes precedence over what it sets.
                objButton.SetDefaultProperties();
                objButton.ShapeName = "Bit Button";
                objButton._shapeID = DrawingObjects.BITBUTTON;

                // TouchScreen Calibrate takes the first slot of the left column. For 5712/5710 it
                // is (52,189)-(183,235), 131 by 46. With 4070 sizing it is (51,83)-(339,159), 288
                // by 76. With 4121 sizing it is (28,143)-(388,233), 360 by 90. Otherwise it is
                // (9,39)-(154,83), 145 by 44. These widths and heights recur for the other menu
                // buttons of the same size.
                if (piProductId == 5712 ||
                    piProductId == 5710)
                {
                    objButton.SetBottomRight(52 + 131, 189 + 46);
                    objButton.SetTopLeft(52, 189);
                }
                else
                {
                    if (piProductId == 3503 ||
                        piProductId == 5708 ||
                        piProductId == 5706 ||
                        piProductId == 3801 ||
                        piProductId == 1250 ||
                        piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton.SetBottomRight(339, 159);
                            objButton.SetTopLeft(51, 83);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton.SetBottomRight(388, 143 + 90);
                            objButton.SetTopLeft(28, 143);
                        }
                        else
                        {
                            objButton.SetBottomRight(154, 39 + 44);
                            objButton.SetTopLeft(9, 39);
                        }
                    }
                }

                if (piProductId == 3503 ||
                    piProductId == 5708 ||
                    piProductId == 5712 ||
                    piProductId == 1250 ||
                    piProductId == 1230)
                {
                    objButton.OnTextBorderStyle = RectBorderStyle.Raised;
                    objButton.ButtonStyle = 0;
                }
                else if (piProductId == 5706 ||
                         piProductId == 3801 ||
                         piProductId == 5710)
                {
                    objButton.OnTextBorderStyle = RectBorderStyle.None;
                    objButton.ButtonStyle = 2;
                }

                // Menu entries get their caption through SetMenuScreenBitButtonValues, while Exit
                // and Next use SetBitButtonValues.
                objButton.SetMenuScreenBitButtonValues("TouchScreen Calibrate", piProductId);
                objButton.SetFillColor(Color.Black);
                objButton.LblPosition = 0;
                objButton.LanguageIndex = 0;
                objButton._shapeZLevel = 2;
                objButton.Draw(dcPanel);

                // With Ethernet support for CommonConstants.ProductIdentifier, the second button's
                // place comes from piProductId's 4035 or 4057 compatibility. Its caption is
                // Brightness Control and its style raised with ButtonStyle 0, whatever the id
                // groups used elsewhere would pick.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    BitWizard objButton1;
                    objButton1 = new BitWizard();

                    //Add to list
                    _screenShapes.Add(objButton1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    objButton1.SetDefaultProperties();
                    objButton1.ShapeName = "Bit Button";
                    objButton1._shapeID = DrawingObjects.BITBUTTON;

                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                    {
                        // 1272 and 1273 get the 4070-sized right column, 461 to 749 across (605 ∓
                        // 144) and 83 to 159 down. 1281 gets the 4121-sized one, 413 to 773 (593 ∓
                        // 180) and 143 to 233 down. Other 4035 products get the small first-row
                        // right slot, (166,39)-(311,83).
                        if (CommonConstants.ProductIdentifier == 1272 ||
                            CommonConstants.ProductIdentifier == 1273)
                        {
                            objButton1.SetBottomRight(605 + 144, 159);
                            objButton1.SetTopLeft(605 - 144, 83);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            objButton1.SetBottomRight(593 + 180, 143 + 90);
                            objButton1.SetTopLeft(593 - 180, 143);
                        }
                        else
                        {
                            objButton1.SetBottomRight(311, 39 + 44);
                            objButton1.SetTopLeft(238 - 72, 39);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4057(piProductId))
                    {
                        // 4057-compatible products place it one row lower than the small 4035
                        // case, at (166,151)-(311,195), the right slot of the third small row.
                        objButton1.SetBottomRight(311, 39 + 156);
                        objButton1.SetTopLeft(238 - 72, 151);
                    }

                    objButton1.OnTextBorderStyle = RectBorderStyle.Raised;
                    objButton1.ButtonStyle = 0;
                    objButton1.SetMenuScreenBitButtonValues("Brightness Control", piProductId);
                    objButton1.SetFillColor(Color.Black);
                    objButton1.LblPosition = 0;
                    objButton1.LanguageIndex = 0;
                    objButton1._shapeZLevel = 3;
                    objButton1.Draw(dcPanel);
                }
                else
                {
                    // Without Ethernet, id 1250 gets no second button. Its RTC, Com Port and
                    // ScreenSaver buttons below are then placed one slot earlier than for the
                    // other small layouts.
                    if (piProductId != 1250)
                    {
                        //Local variables
                        BitWizard objButton1;

                        objButton1 = new BitWizard();
                        //Add to list
                        _screenShapes.Add(objButton1);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        objButton1.SetDefaultProperties();
                        objButton1.ShapeName = "Bit Button";
                        objButton1._shapeID = DrawingObjects.BITBUTTON;

                        // For 5712/5710 the button is (125,63)-(233,108). For the other listed
                        // ids, the three sizes match the Ethernet case for 1272/1273, 1281 and the
                        // rest: the right column of the first row.
                        if (piProductId == 5712 ||
                            piProductId == 5710)
                        {
                            objButton1.SetBottomRight(233, 63 + 45);
                            objButton1.SetTopLeft(179 - 54, 63);
                        }
                        else
                        {
                            if (piProductId == 3503 ||
                                piProductId == 5708 ||
                                piProductId == 5706 ||
                                piProductId == 3801 ||
                                piProductId == 1250 ||
                                piProductId == 1230)
                            {
                                if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    objButton1.SetBottomRight(605 + 144, 159);
                                    objButton1.SetTopLeft(605 - 144, 83);
                                }
                                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    objButton1.SetBottomRight(593 + 180, 143 + 90);
                                    objButton1.SetTopLeft(593 - 180, 143);
                                }
                                else
                                {
                                    objButton1.SetBottomRight(311, 39 + 44);
                                    objButton1.SetTopLeft(238 - 72, 39);
                                }
                            }
                        }

                        if (piProductId == 3503 ||
                            piProductId == 5708 ||
                            piProductId == 5712 ||
                            piProductId == 1250 ||
                            piProductId == 1230)
                        {
                            objButton1.OnTextBorderStyle = RectBorderStyle.Raised;
                            objButton1.ButtonStyle = 0;
                        }
                        else if (piProductId == 5706 ||
                                 piProductId == 3801 ||
                                 piProductId == 5710)
                        {
                            objButton1.OnTextBorderStyle = RectBorderStyle.None;
                            objButton1.ButtonStyle = 2;
                        }

                        // The caption depends on the id. 3503, 3801, 1250 and 1230 show Brightness
                        // Control; 5708, 5706, 5710 and 5712 show Contrast Control.
                        if (piProductId == 3503 ||
                            piProductId == 3801 ||
                            piProductId == 1250 ||
                            piProductId == 1230)
                        {
                            objButton1.SetMenuScreenBitButtonValues("Brightness Control", piProductId);
                        }
                        else if (piProductId == 5708 ||
                                 piProductId == 5706 ||
                                 piProductId == 5710 ||
                                 piProductId == 5712)
                        {
                            objButton1.SetMenuScreenBitButtonValues("Contrast Control", piProductId);
                        }

                        objButton1.SetFillColor(Color.Black);
                        objButton1._shapeZLevel = 3;
                        objButton1.LblPosition = 0;
                        objButton1.LanguageIndex = 0;
                        objButton1.Draw(dcPanel);
                    }
                }


                //Local variables
                BitWizard objButton2;
                objButton2 = new BitWizard();

                //Add to list
                _screenShapes.Add(objButton2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objButton2.SetDefaultProperties();
                objButton2.ShapeName = "Bit Button";
                objButton2._shapeID = DrawingObjects.BITBUTTON;

                // RTC Settings: for 5712/5710 it is (7,128)-(115,172). The five listed ids, which
                // leave out 1250, use the left slot of the second row: 4070 (51,190)-(339,266),
                // 4121 (28,287)-(388,377), otherwise (9,95)-(154,139).
                if (piProductId == 5712 ||
                    piProductId == 5710)
                {
                    objButton2.SetBottomRight(115, 172);
                    objButton2.SetTopLeft(7, 128);
                }
                else
                {
                    if (piProductId == 3503 ||
                        piProductId == 5708 ||
                        piProductId == 5706 ||
                        piProductId == 3801 ||
                        piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton2.SetBottomRight(195 + 144, 190 + 76);
                            objButton2.SetTopLeft(51, 190);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton2.SetBottomRight(388, 287 + 90);
                            objButton2.SetTopLeft(28, 287);
                        }
                        else
                        {
                            objButton2.SetBottomRight(154, 95 + 44);
                            objButton2.SetTopLeft(9, 95);
                        }
                    }
                    else if (piProductId == 1250)
                    {
                        objButton2.SetBottomRight(311, 39 + 44);
                        objButton2.SetTopLeft(238 - 72, 39);
                    }
                }

                if (piProductId == 3503 ||
                    piProductId == 5708 ||
                    piProductId == 5712 ||
                    piProductId == 1250 ||
                    piProductId == 1230)
                {
                    objButton2.OnTextBorderStyle = RectBorderStyle.Raised;
                    objButton2.ButtonStyle = 0;
                }
                else if (piProductId == 5706 ||
                         piProductId == 3801 ||
                         piProductId == 5710)
                {
                    objButton2.OnTextBorderStyle = RectBorderStyle.None;
                    objButton2.ButtonStyle = 2;
                }

                objButton2.SetMenuScreenBitButtonValues("RTC Settings", piProductId);
                objButton2.SetFillColor(Color.Black);
                objButton2.LblPosition = 0;
                objButton2.LanguageIndex = 0;
                objButton2._shapeZLevel = 4;
                objButton2.Draw(dcPanel);


                //Local variables
                BitWizard objButton3;
                objButton3 = new BitWizard();

                //Add to list
                _screenShapes.Add(objButton3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objButton3.SetDefaultProperties();
                objButton3.ShapeName = "Bit Button";
                objButton3._shapeID = DrawingObjects.BITBUTTON;

                // Com Port Settings: for 5712/5710 it is (125,127)-(233,171). The listed ids use
                // the right slot of the second row: 4070 461 to 749 by 190 to 266, 4121 413 to 773
                // by 287 to 377, otherwise (166,95)-(311,139).
                if (piProductId == 5712 ||
                    piProductId == 5710)
                {
                    objButton3.SetBottomRight(233, 171);
                    objButton3.SetTopLeft(125, 127);
                }
                else
                {
                    if (piProductId == 3503 ||
                        piProductId == 5708 ||
                        piProductId == 5706 ||
                        piProductId == 3801 ||
                        piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton3.SetBottomRight(605 + 144, 190 + 76);
                            objButton3.SetTopLeft(605 - 144, 190);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton3.SetBottomRight(593 + 180, 287 + 90);
                            objButton3.SetTopLeft(593 - 180, 287);
                        }
                        else
                        {
                            objButton3.SetBottomRight(311, 95 + 44);
                            objButton3.SetTopLeft(238 - 72, 95);
                        }
                    }
                    else if (piProductId == 1250)
                    {
                        objButton3.SetBottomRight(154, 95 + 44);
                        objButton3.SetTopLeft(9, 95);
                    }
                }

                if (piProductId == 3503 ||
                    piProductId == 5708 ||
                    piProductId == 5712 ||
                    piProductId == 1250 ||
                    piProductId == 1230)
                {
                    objButton3.OnTextBorderStyle = RectBorderStyle.Raised;
                    objButton3.ButtonStyle = 0;
                }
                else if (piProductId == 5706 ||
                         piProductId == 3801 ||
                         piProductId == 5710)
                {
                    objButton3.OnTextBorderStyle = RectBorderStyle.None;
                    objButton3.ButtonStyle = 2;
                }

                objButton3.SetMenuScreenBitButtonValues("Com Port Settings", piProductId);
                objButton3.SetFillColor(Color.Black);
                objButton3.LblPosition = 0;
                objButton3.LanguageIndex = 0;
                objButton3._shapeZLevel = 5;
                objButton3.Draw(dcPanel);

                //Local variables
                BitWizard objButton4;
                objButton4 = new BitWizard();

                //Add to list
                _screenShapes.Add(objButton4);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objButton4.SetDefaultProperties();
                objButton4.ShapeName = "Bit Button";
                objButton4._shapeID = DrawingObjects.BITBUTTON;

                // ScreenSaver Time: for 5712/5710 it is (6,63)-(114,107). The listed ids first get
                // a slot roughly centred on the third row: 4070 (255,292)-(543,368), 288 wide,
                // 4121 (225,420)-(585,510), 360 wide, otherwise (90,151)-(235,195), 145 wide.
                if (piProductId == 5712 ||
                    piProductId == 5710)
                {
                    objButton4.SetBottomRight(114, 107);
                    objButton4.SetTopLeft(6, 63);
                }
                else
                {
                    if (piProductId == 3503 ||
                        piProductId == 5708 ||
                        piProductId == 5706 ||
                        piProductId == 3801 ||
                        piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton4.SetBottomRight(543, 368);
                            objButton4.SetTopLeft(255, 292);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton4.SetBottomRight(585, 510);
                            objButton4.SetTopLeft(225, 420);
                        }
                        else
                        {
                            objButton4.SetBottomRight(235, 195);
                            objButton4.SetTopLeft(90, 151);
                        }

                        // With Ethernet support, the centred corners just set are overwritten with
                        // the right slot of that row, leaving the left slot for Ethernet Settings.
                        // 1272/1273 get 461 to 749 by 292 to 368, 1281 gets 413 to 773 by 412 to
                        // 502, and others get (166,151)-(311,195). This block must stay after the
                        // compatibility-based one, or the centred slot would be kept.
                        if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                        {
                            if (CommonConstants.ProductIdentifier == 1272 ||
                                CommonConstants.ProductIdentifier == 1273)
                            {
                                objButton4.SetBottomRight(605 + 144, 368);
                                objButton4.SetTopLeft(605 - 144, 292);
                            }
                            else if (CommonConstants.ProductIdentifier == 1281)
                            {
                                objButton4.SetBottomRight(593 + 180, 502);
                                objButton4.SetTopLeft(593 - 180, 412);
                            }
                            else
                            {
                                objButton4.SetBottomRight(311, 195);
                                objButton4.SetTopLeft(238 - 72, 151);
                            }
                        }
                    }
                    else if (piProductId == 1250)
                    {
                        // Id 1250 puts it at (166,95)-(311,139), the second-row right slot that
                        // Com Port Settings takes for the other small layouts.
                        objButton4.SetBottomRight(311, 139);
                        objButton4.SetTopLeft(166, 95);
                    }
                }

                if (piProductId == 3503 ||
                    piProductId == 5708 ||
                    piProductId == 5712 ||
                    piProductId == 1250 ||
                    piProductId == 1230)
                {
                    objButton4.OnTextBorderStyle = RectBorderStyle.Raised;
                    objButton4.ButtonStyle = 0;
                }
                else if (piProductId == 5706 ||
                         piProductId == 3801 ||
                         piProductId == 5710)
                {
                    objButton4.OnTextBorderStyle = RectBorderStyle.None;
                    objButton4.ButtonStyle = 2;
                }

                objButton4.SetMenuScreenBitButtonValues("ScreenSaver Time", piProductId);
                objButton4.SetFillColor(Color.Black);
                objButton4.LblPosition = 0;
                objButton4.LanguageIndex = 0;
                objButton4._shapeZLevel = 6;
                objButton4.Draw(dcPanel);

                // Added only when CommonConstants.ProductIdentifier supports Ethernet, and after
                // ScreenSaver Time, so it follows that button in _screenShapes.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    //Local variables
                    BitWizard objButton6;
                    objButton6 = new BitWizard();

                    //Add to list
                    _screenShapes.Add(objButton6);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    objButton6.SetDefaultProperties();
                    objButton6.ShapeName = "Bit Button";
                    objButton6._shapeID = DrawingObjects.BITBUTTON;

                    // Corners are set only for 4035- or 4057-compatible piProductId. 1272/1273 get
                    // (51,292)-(339,368), 1281 gets (27,412)-(387,502), and others get
                    // (9,151)-(155,195). Each is the left slot beside the shifted ScreenSaver Time
                    // button.
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
                        CommonConstants.IsProductCompatibleWith4057(piProductId))
                    {
                        if (CommonConstants.ProductIdentifier == 1272 ||
                            CommonConstants.ProductIdentifier == 1273)
                        {
                            objButton6.SetBottomRight(195 + 144, 368);
                            objButton6.SetTopLeft(51, 292);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            objButton6.SetBottomRight(387, 502);
                            objButton6.SetTopLeft(27, 412);
                        }
                        else
                        {
                            objButton6.SetBottomRight(121 + 34, 195);
                            objButton6.SetTopLeft(9, 151);
                        }
                    }

                    // Style follows IsProductSupportsColor instead of the id groups. Colour
                    // products get a raised text border with ButtonStyle 0; others get ButtonStyle
                    // 2 only, and OnTextBorderStyle keeps its earlier value.
                    if (CommonConstants.IsProductSupportsColor(piProductId))
                    {
                        objButton6.OnTextBorderStyle = RectBorderStyle.Raised;
                        objButton6.ButtonStyle = 0;
                    }
                    else
                    {
                        objButton6.ButtonStyle = 2;
                    }

                    objButton6.SetMenuScreenBitButtonValues("Ethernet Settings", piProductId);
                    objButton6.SetFillColor(Color.Black);
                    objButton6.LblPosition = 0;
                    objButton6.LanguageIndex = 0;
                    objButton6._shapeZLevel = 6;
                    objButton6.Draw(dcPanel);

                }

                //Local variables
                BitWizard objButton5;

                objButton5 = new BitWizard();
                //Add to list
                _screenShapes.Add(objButton5);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objButton5.SetDefaultProperties();
                objButton5.ShapeName = "Bit Button";
                objButton5._shapeID = DrawingObjects.BITBUTTON;

                // Exit goes in the bottom-left corner. For 5712/5710 it is (4,291)-(56,316). With
                // 4070 sizing it is (12,396)-(148,471). With 4121 sizing it is (8,516)-(148,591).
                // Otherwise it is (9,208)-(64,235).
                if (piProductId == 5712 ||
                    piProductId == 5710)
                {
                    objButton5.SetBottomRight(56, 316);
                    objButton5.SetTopLeft(4, 291);
                }
                else
                {
                    if (piProductId == 3503 ||
                        piProductId == 5708 ||
                        piProductId == 5706 ||
                        piProductId == 3801 ||
                        piProductId == 1250 ||
                        piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton5.SetBottomRight(148, 471);
                            objButton5.SetTopLeft(12, 396);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton5.SetBottomRight(68 + 80, 591);
                            objButton5.SetTopLeft(8, 516);
                        }
                        else
                        {
                            objButton5.SetBottomRight(36 + 28, 235);
                            objButton5.SetTopLeft(9, 208);
                        }
                    }
                }

                // Exit and Next get a raised text border with ButtonStyle 2 whatever the id,
                // unlike the menu entries, whose style follows the id groups.
                objButton5.OnTextBorderStyle = RectBorderStyle.Raised;
                objButton5.ButtonStyle = 2;
                objButton5.SetBitButtonValues("Exit", piProductId);
                objButton5.SetFillColor(Color.Black);
                objButton5._shapeZLevel = 7;
                objButton5.LblPosition = 0;
                objButton5.LanguageIndex = 0;
                objButton5.Draw(dcPanel);

                //Local variables
                BitWizard objButton7;
                objButton7 = new BitWizard();

                //Add to list
                _screenShapes.Add(objButton7);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                objButton7.SetDefaultProperties();
                objButton7.ShapeName = "Bit Button";
                objButton7._shapeID = DrawingObjects.BITBUTTON;

                // Next mirrors Exit in the bottom-right corner. For 5712/5710 it is
                // (183,290)-(236,316). With 4070 sizing it is (651,396)-(791,471). With 4121
                // sizing it is (650,516)-(790,591). Otherwise it is (255,208)-(310,235).
                if (piProductId == 5712 ||
                    piProductId == 5710)
                {
                    objButton7.SetBottomRight(236, 316);
                    objButton7.SetTopLeft(183, 290);
                }
                else
                {
                    if (piProductId == 3503 ||
                        piProductId == 5708 ||
                        piProductId == 5706 ||
                        piProductId == 3801 ||
                        piProductId == 1250 ||
                        piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton7.SetBottomRight(791, 471);
                            objButton7.SetTopLeft(651, 396);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objButton7.SetBottomRight(790, 591);
                            objButton7.SetTopLeft(650, 516);
                        }
                        else
                        {
                            objButton7.SetBottomRight(310, 235);
                            objButton7.SetTopLeft(255, 208);
                        }
                    }
                }

                objButton7.OnTextBorderStyle = RectBorderStyle.Raised;
                objButton7.ButtonStyle = 2;
                objButton7.SetBitButtonValues("Next", piProductId);
                objButton7.SetFillColor(Color.Black);
                objButton7.LblPosition = 0;
                objButton7.LanguageIndex = 0;
                objButton7._shapeZLevel = 8;
                objButton7.Draw(dcPanel);

                // Disposed only after the last Draw, since every shape in this branch draws onto
                // it. The 4043 and 4070 branches never create it.
                dcPanel.Dispose();
            }
        }
        #endregion
    }
}
