/*
 * Builds the system setup menu screen: a SYSTEM SETUP MENU title, eight menu bit buttons in a
 * two-column, four-row grid, and a Prev button. For products that pass the 4043 check, each object
 * is set up through the shared SetPropertiesOf helpers with literal coordinates, and the screen's
 * running _objZLevel counter is advanced between objects. For other products the method builds
 * TextObject and BitWizard shapes itself and appends each one to _screenShapes. It picks bounds
 * and styles from the product id plus the 4070 and 4121 checks, and draws every shape onto one
 * memory Graphics that it disposes at the end. In both branches the eight labels land in the same
 * grid cells.
 */
using System.Drawing;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Add System Setup Menu on screen.
        /// </summary>
        /// <param name="piProductId">Product Id.</param>
        /// <param name="piScreenNo">Screen number.</param>
        public void AddModeSystemSetupMenuOnScreen2(int piProductId, int piScreenNo)
        {
            // The 4043 test reads the piProductId argument, while the 4070 and 4121 tests in the
            // other branch read CommonConstants.ProductIdentifier instead.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // Each helper call takes the current _objZLevel, and the increment after it moves
                // the counter on, so objects stack in call order. Example: with _objZLevel at 5 on
                // entry, the title gets 5, the eight menu buttons get 6 to 13 and Prev gets 14.
                SetPropertiesOfTextObject4030(26, 0, 2, 57, 444, 36, 36, 4, "SYSTEM SETUP MENU", _objZLevel, false);
                _objZLevel++;
               
                // The grid buttons share their first three arguments and differ only in
                // coordinates and label. In every grid call the second coordinate pair lies 202
                // left of and 43 above the first (220-18, 81-38), so all eight cells are the same
                // size.
                SetPropertiesOfBitButtonObject(19, 1, 0, 220, 81, 18, 38, "Application Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                
                // Right column: the same cell shifted 240 to the right (258 against 18, 460
                // against 220), with the same vertical values as its left neighbour.
                SetPropertiesOfBitButtonObject(19, 1, 0, 460, 81, 258, 38, "Firmware Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
               
                // Second row: 89, which is 51 below the first row's 38. The rows go on at 141 and
                // 192, a pitch of 51 or 52.
                SetPropertiesOfBitButtonObject(19, 1, 0, 220, 132, 18, 89, "Retentive Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                
                SetPropertiesOfBitButtonObject(19, 1, 0, 460, 132, 258, 89, "Battery Status", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
               
                SetPropertiesOfBitButtonObject(19, 1, 0, 220, 184, 18, 141, "Beeper Setting", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                
                SetPropertiesOfBitButtonObject(19, 1, 0, 460, 184, 258, 141, "System Information", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                
                // Last grid row, spanning 192 to 235 vertically.
                SetPropertiesOfBitButtonObject(19, 1, 0, 220, 235, 18, 192, "Data Log Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                
                SetPropertiesOfBitButtonObject(19, 1, 0, 460, 235, 258, 192, "Hist Alarm Erase", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                
                // Prev changes the first and third arguments and is smaller than a grid cell: 78
                // by 28 (467-389, 268-240). Its vertical span of 240 to 268 starts past the last
                // row's 235.
                SetPropertiesOfBitButtonObject(240, 1, 2, 467, 268, 389, 240, "Prev", _objZLevel, 0, 0, piProductId);
            }
            else
            {
                 // Every shape in this branch draws onto this one off-screen Graphics, sized from
                 // the Prizm3 screen corners. It has to stay open until the last Draw call.
                 Graphics memhDC = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                    Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                // Title label. It is added to _screenShapes before its properties are set. The
                // list holds this same object, so the assignments below show through the list
                // entry too.
                TextObject label = new TextObject();
                // The entry at Count - 1 is the label just added, so the cast line below writes
                // _shapeID on the label itself, the same value the direct assignment writes again.
                this._screenShapes.Add(label);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                // Only the title sets ShowHideAnimation here; the buttons below do not assign it.
                label.ShowHideAnimation = false;
                /* Label 1 */
                label._shapeID = DrawingObjects.TEXTOBJECT;
                // Border 0 and font 1 hold for every layout except 4070 and 4121, which switch to
                // font 2.
                label.ShapeBorder = 0;
                label.ShapeFont = 1;
                // Bounds by product: 5712 and 5710 take the smallest layout. The six ids in the
                // next test take one of three layouts, testing 4070 before 4121. Any other id gets
                // no corners assigned before SetTotalSize.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    // Smallest layout: 212 wide and 24 high (228-16, 32-8).
                    label.SetBottomRight(228, 32);
                    label.SetTopLeft(16, 8);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // 4070 layout: 420 by 68, starting at x 214, with a larger font.
                        label.SetBottomRight(634, 87);
                        label.SetTopLeft(214, 19);
                        label.ShapeFont = 2;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // 4121 layout: 420 by 36, starting at x 212.
                        label.SetBottomRight(632, 60);
                        label.SetTopLeft(212, 24);
                        label.ShapeFont = 2;
                    }
                    else
                    {
                        // Default layout: the same 212 by 24 size as the smallest one, moved right
                        // to x 51.
                        label.SetBottomRight(263, 32);
                        label.SetTopLeft(51, 8);
                    }
                }
                // SetTotalSize runs after both corners are assigned, so any size it derives comes
                // from the bounds chosen above.
                label.SetTotalSize();
                label.TextObjectText = "SYSTEM SETUP MENU";
                // Colour split: 3503, 5708, 5712, 1250 and 1230 get SetColorOfText and background
                // 26, while 5706, 3801 and 5710 get only background 15. This split differs from
                // the bounds split: 5712 shares the small bounds with 5710 but takes the colouring
                // of 3503.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250
                    || piProductId == 1230)
                {
                    label.SetColorOfText("SYSTEM SETUP MENU");
                    label.ShapeBgColor = 26;
                }
                else if (piProductId == 5706 || piProductId == 3801
                    || piProductId == 5710)
                {
                    label.ShapeBgColor = 15;
                }
               
                // This branch uses fixed z-levels instead of _objZLevel: the title is 1, the
                // buttons count up from 2, and Prev is 8.
                label._shapeZLevel = 1;
                // Draw comes after every property is set, so the rendering on memhDC shows the
                // finished label.
                label.Draw(memhDC);
               
                // Each button follows the same sequence: create it, add it to _screenShapes, call
                // SetDefaultProperties, then apply overrides. Any value SetDefaultProperties gives
                // to a property assigned later is replaced, which is why it must come first.
                BitWizard button = new BitWizard();
                /* Button1 */
                this._screenShapes.Add(button);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                button.SetDefaultProperties();
                button.ShapeName = "Bit Button";
                button._shapeID = DrawingObjects.BITBUTTON;

                // Smallest cell: 112 by 44 (116-4, 106-62). Rows start at 62, 123, 185 and 245, in
                // columns at x 4 and x 123.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button.SetBottomRight(116, 106);
                    button.SetTopLeft(4, 62);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    // 4070 cell is 288 by 73 (349-61, 139-66), 4121 cell is 360 by 90, and the
                    // default cell is 143 by 38 (153-10, 68-30).
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        button.SetBottomRight(349, 139);
                        button.SetTopLeft(61, 66);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        button.SetBottomRight(390, 177);
                        button.SetTopLeft(30, 87);
                    }
                    else
                    {
                        button.SetBottomRight(153, 68);
                        button.SetTopLeft(10, 30);
                    }
                }
                // The style split follows the colour split. The first five ids get a raised text
                // border with ButtonStyle 0, and 5706, 3801 and 5710 get no border with
                // ButtonStyle 2. Other ids keep whatever SetDefaultProperties gave.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712
                    || piProductId == 1250 || piProductId == 1230)
                {
                    button.OnTextBorderStyle = RectBorderStyle.Raised;
                    button.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    button.OnTextBorderStyle = RectBorderStyle.None;
                    button.ButtonStyle = 2;
                }
    
                // Grid buttons get their label through SetMenuScreenBitButtonValues together with
                // the product id; Prev below uses SetBitButtonValues instead.
                button.SetMenuScreenBitButtonValues("Application Erase", piProductId);
                button.SetFillColor(System.Drawing.Color.Black);
                button._shapeZLevel = 2;
                button.LblPosition = 0;
                button.LanguageIndex = 0;
                button.Draw(memhDC);

                // Second button: right column, row one. It keeps the cell size of the first button
                // and moves to x 123 (small), 454 (4070), 420 (4121) or 163 (default).
                BitWizard button2 = new BitWizard();
                this._screenShapes.Add(button2);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button2 */
                button2.SetDefaultProperties();
                button2.ShapeName = "Bit Button";
                button2._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button2.SetBottomRight(235, 106);
                    button2.SetTopLeft(123, 62);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // 742-454 gives the same 288 width as the left column at 4070.
                        button2.SetBottomRight(742, 139);
                        button2.SetTopLeft(454, 66);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        button2.SetBottomRight(780, 177);
                        button2.SetTopLeft(420, 87);
                    }
                    else
                    {
                        button2.SetBottomRight(306, 68);
                        button2.SetTopLeft(163, 30);
                    }

                }

                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 
                    || piProductId == 1250 || piProductId == 1230)
                {
                    button2.OnTextBorderStyle = RectBorderStyle.Raised;
                    button2.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    button2.OnTextBorderStyle = RectBorderStyle.None;
                    button2.ButtonStyle = 2;
                }

                button2.SetMenuScreenBitButtonValues("Firmware Erase", piProductId);
                button2.SetFillColor(System.Drawing.Color.Black);
                button2._shapeZLevel = 3;
                button2.LblPosition = 0;
                button2.LanguageIndex = 0;
                button2.Draw(memhDC);

                // Creation order does not follow screen order. Button3 (Beeper Setting) sits in
                // row three, while buttons 4 and 5 fill row two, so list position and z-level do
                // not run row by row across the grid.
                BitWizard button3 = new BitWizard();
                this._screenShapes.Add(button3);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button3 */
                button3.SetDefaultProperties();
                button3.ShapeName = "Bit Button";
                button3._shapeID = DrawingObjects.BITBUTTON;
                // Row three, left column: top 185 in the smallest layout.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button3.SetBottomRight(116, 229);
                    button3.SetTopLeft(4, 185);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        button3.SetBottomRight(349, 309);
                        button3.SetTopLeft(61, 236);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        button3.SetBottomRight(390, 390);
                        button3.SetTopLeft(30, 300);
                    }
                    else
                    {
                        button3.SetBottomRight(153, 157);
                        button3.SetTopLeft(10, 119);
                    }
                }

                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712
                    || piProductId == 1250 || piProductId == 1230)
                {
                    button3.OnTextBorderStyle = RectBorderStyle.Raised;
                    button3.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    button3.OnTextBorderStyle = RectBorderStyle.None;
                    button3.ButtonStyle = 2;
                }

                button3.SetMenuScreenBitButtonValues("Beeper Setting", piProductId);
                button3.SetFillColor(System.Drawing.Color.Black);
                button3.LblPosition = 0;
                button3.LanguageIndex = 0;
                button3._shapeZLevel = 4;
                button3.Draw(memhDC);


                BitWizard button4 = new BitWizard();
                this._screenShapes.Add(button4);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button4 */
                button4.SetDefaultProperties();
                button4.ShapeName = "Bit Button";
                button4._shapeID = DrawingObjects.BITBUTTON;
                // Battery Status: row two, right column, top 123 in the smallest layout.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button4.SetBottomRight(235, 167);
                    button4.SetTopLeft(123, 123);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        button4.SetBottomRight(742, 224);
                        button4.SetTopLeft(454, 151);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        button4.SetBottomRight(780, 282);
                        button4.SetTopLeft(420, 192);
                    }
                    else
                    {
                        button4.SetBottomRight(306, 113);
                        button4.SetTopLeft(163, 75);
                    }
                }

                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712
                    || piProductId == 1250 || piProductId == 1230)
                {
                    button4.OnTextBorderStyle = RectBorderStyle.Raised;
                    button4.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 5710)
                {
                    button4.OnTextBorderStyle = RectBorderStyle.None;
                    button4.ButtonStyle = 2;
                }

                button4.SetMenuScreenBitButtonValues("Battery Status", piProductId);
                button4.SetFillColor(System.Drawing.Color.Black);
                button4._shapeZLevel = 5;
                button4.LblPosition = 0;
                button4.LanguageIndex = 0;
                button4.Draw(memhDC);

                BitWizard button5 = new BitWizard();
                this._screenShapes.Add(button5);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button5 */
                button5.SetDefaultProperties();
                button5.ShapeName = "Bit Button";
                button5._shapeID = DrawingObjects.BITBUTTON;
                // Retentive Erase: row two, left column, beside Battery Status.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button5.SetBottomRight(116, 167);
                    button5.SetTopLeft(4, 123);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        button5.SetBottomRight(349, 221);
                        button5.SetTopLeft(61, 148);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        button5.SetBottomRight(390, 282);
                        button5.SetTopLeft(30, 192);
                    }
                    else
                    {
                        button5.SetBottomRight(153, 113);
                        button5.SetTopLeft(10, 75);
                    }
                }

                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712
                    || piProductId == 1250 || piProductId == 1230)
                {
                    button5.OnTextBorderStyle = RectBorderStyle.Raised;
                    button5.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    button5.OnTextBorderStyle = RectBorderStyle.None;
                    button5.ButtonStyle = 2;
                }
                button5.SetMenuScreenBitButtonValues("Retentive Erase", piProductId);
                button5.SetFillColor(System.Drawing.Color.Black);
                button5._shapeZLevel = 6;
                button5.LblPosition = 0;
                button5.LanguageIndex = 0;
                button5.Draw(memhDC);

                BitWizard button6 = new BitWizard();
                this._screenShapes.Add(button6);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button6 */
                button6.SetDefaultProperties();
                button6.ShapeName = "Bit Button";
                button6._shapeID = DrawingObjects.BITBUTTON;
                // This button and the next two take the smallest layout for ids 5712 and 5710, as
                // the buttons above do, and otherwise choose bounds from the 4070 and 4121 checks
                // alone, with no product id test. The last row of the smallest layout keeps the
                // row pitch and ends above the back button.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button6.SetBottomRight(235, 229);
                    button6.SetTopLeft(123, 185);
                }
                else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    button6.SetBottomRight(742, 309);
                    button6.SetTopLeft(454, 236);
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    button6.SetBottomRight(780, 390);
                    button6.SetTopLeft(420, 300);
                }
                else
                {
                    button6.SetBottomRight(306, 157);
                    button6.SetTopLeft(163, 119);
                }
                // From this button on, every product gets a raised text border with ButtonStyle 0,
                // including 5706, 3801 and 5710, which got no border and ButtonStyle 2 on the
                // buttons above.
                button6.OnTextBorderStyle = RectBorderStyle.Raised;
                button6.ButtonStyle = 0;
                button6.SetMenuScreenBitButtonValues("System Information", piProductId);
                button6.SetFillColor(System.Drawing.Color.Black);
                button6._shapeZLevel = 7;
                button6.LblPosition = 0;
                button6.LanguageIndex = 0;
                button6.Draw(memhDC);

                BitWizard button7 = new BitWizard();
                this._screenShapes.Add(button7);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button7 */
                button7.SetDefaultProperties();
                button7.ShapeName = "Bit Button";
                button7._shapeID = DrawingObjects.BITBUTTON;
                // Data Log Erase: row four, left column. Its bottom edge is 289 (small), 398
                // (4070), 500 (4121) or 202 (default), each above the matching top edge of Prev:
                // 290, 410, 516 or 208.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button7.SetBottomRight(116, 289);
                    button7.SetTopLeft(4, 245);
                }
                else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    button7.SetBottomRight(349, 398);
                    button7.SetTopLeft(61, 325);
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    button7.SetBottomRight(390, 500);
                    button7.SetTopLeft(30, 410);
                }
                else
                {
                    button7.SetBottomRight(153, 202);
                    button7.SetTopLeft(10, 164);
                }
                button7.OnTextBorderStyle = RectBorderStyle.Raised;
                button7.ButtonStyle = 0;
                button7.SetMenuScreenBitButtonValues("Data Log Erase", piProductId);
                button7.SetFillColor(System.Drawing.Color.Black);
                button7._shapeZLevel = 7;
                button7.LblPosition = 0;
                button7.LanguageIndex = 0;
                button7.Draw(memhDC);

                BitWizard button8 = new BitWizard();
                this._screenShapes.Add(button8);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button8 */
                button8.SetDefaultProperties();
                button8.ShapeName = "Bit Button";
                button8._shapeID = DrawingObjects.BITBUTTON;
                // Hist Alarm Erase: row four, right column, with the same vertical span as Data
                // Log Erase.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    button8.SetBottomRight(235, 289);
                    button8.SetTopLeft(123, 245);
                }
                else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    button8.SetBottomRight(742, 398);
                    button8.SetTopLeft(454, 325);
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    button8.SetBottomRight(780, 500);
                    button8.SetTopLeft(420, 410);
                }
                else
                {
                    button8.SetBottomRight(306, 202);
                    button8.SetTopLeft(163, 164);
                }
                button8.OnTextBorderStyle = RectBorderStyle.Raised;
                button8.ButtonStyle = 0;
                button8.SetMenuScreenBitButtonValues("Hist Alarm Erase", piProductId);
                button8.SetFillColor(System.Drawing.Color.Black);
                button8._shapeZLevel = 7;
                button8.LblPosition = 0;
                button8.LanguageIndex = 0;
                button8.Draw(memhDC);

                BitWizard buttonPrev = new BitWizard();
                this._screenShapes.Add(buttonPrev);
                ((Shape)this._screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                /* Button Prev */
                buttonPrev.SetDefaultProperties();
                buttonPrev.ShapeName = "Bit Button";
                buttonPrev._shapeID = DrawingObjects.BITBUTTON;
                // Prev is 53 by 26 in the smallest layout, 130 by 62 at 4070, 140 by 75 at 4121
                // and 55 by 27 by default. Unlike buttons 6 to 8, its second test again requires
                // one of the six listed ids, so any other id gets no corners here.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    buttonPrev.SetBottomRight(236, 316);
                    buttonPrev.SetTopLeft(183, 290);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 
                    || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        buttonPrev.SetBottomRight(791, 472);
                        buttonPrev.SetTopLeft(661, 410);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        buttonPrev.SetBottomRight(790, 591);
                        buttonPrev.SetTopLeft(650, 516);
                    }
                    else
                    {
                        buttonPrev.SetBottomRight(310, 235);
                        buttonPrev.SetTopLeft(255, 208);
                    }
                }
                // Prev combines a raised border with ButtonStyle 2 for every product, a pairing
                // the grid buttons never use.
                buttonPrev.OnTextBorderStyle = RectBorderStyle.Raised;
                buttonPrev.ButtonStyle = 2;
                // SetBitButtonValues instead of the menu-screen variant sets the Prev label.
                buttonPrev.SetBitButtonValues("Prev", piProductId);
                buttonPrev.SetFillColor(System.Drawing.Color.Black);
                buttonPrev._shapeZLevel = 8;
                buttonPrev.LblPosition = 0;
                buttonPrev.LanguageIndex = 0;
                buttonPrev.Draw(memhDC);

                // The memory Graphics is released only after the last Draw; any shape added to
                // this branch must be drawn before this line.
                memhDC.Dispose();

            }
        }
    }
}
