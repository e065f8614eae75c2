/*
 * Builds the shape list of a confirmation screen that asks whether to erase the application or the
 * firmware memory. The layout is picked from the product id and the screen number. Products
 * passing IsProductCompatibleWith4043 or IsProductCompatibleWith4070 are laid out through the
 * helper setters SetPropertiesOfTextObject4030, SetPropertiesOfLineObject and
 * SetPropertiesOfBitButtonObject, which share the class field _objZLevel as a running z-order
 * counter bumped after every shape. Every other product takes a path that builds Line, TextObject
 * and BitWizard shapes by hand, appends each to _screenShapes, gives it a fixed z-level and draws
 * it into one memory Graphics that is disposed at the end. In both paths the two application
 * screen numbers share wording, as do the two firmware screen numbers, so four ScreenNumber values
 * are recognised.
 */
#pragma warning disable 0219

#region USING DIRECTIVES

using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

#endregion

namespace ClassList
{
    public partial class Screen
    {
        #region PUBLIC METHODS
        /// <summary>
        /// Will add the shapes on erase application screen
        /// </summary>
        /// <param name="piProductId">Product Id</param>
        /// <param name="piScreenNo">Screen Number</param>
        public void AddEraseApplnOnScreen(int piProductId, int piScreenNo)
        {
            // The 4043 test runs first, so a product id that would also pass
            // IsProductCompatibleWith4070 still gets this layout; the 4070 branch is only reached
            // when this test fails.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // Each shape below is chosen by the same screen-number test, repeated before every
                // call. A screen number outside the four recognised values runs neither branch, so
                // no text or frame line is added for it, though the two buttons at the end are
                // still added.
                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN) //Erase Application.
                {
                    // The application and firmware questions differ only in their text and in the
                    // coordinates passed (436, 106, 40, 90 here against 420, 90, 60, 74 below);
                    // the other arguments and the final true are the same.
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 436, 106, 40, 90, "Do you want to erase Application?", _objZLevel, true);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 420, 90, 60, 74, "Do you want to erase Firmware?", _objZLevel, true);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    // Second text row, the warning sentence, placed between the question and the
                    // "Memory in Unit" row; its coordinates again depend on the screen type.
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 410, 130, 38, 114, "This will erase the Application", _objZLevel, true);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 421, 115, 59, 99, "This will erase the Firmware", _objZLevel, true);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    // The closing "Memory in Unit" row has the same text on both screen types;
                    // only the coordinates differ, 222, 153, 42, 137 for application and 249, 139,
                    // 61, 123 for firmware.
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 222, 153, 42, 137, "Memory in Unit", _objZLevel, true);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 249, 139, 61, 123, "Memory in Unit", _objZLevel, true);
                }
                _objZLevel++;
                //Erase Application & Firmware in unit screen - Four Line object
                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    // The four calls from here draw a frame. This one has equal y values (74 and
                    // 74), so it is the horizontal top edge from x 448 to 33. The next is the
                    // bottom edge at y 174, then the vertical left edge at x 32 and the right edge
                    // at x 449, both spanning y 74 to 174.
                    SetPropertiesOfLineObject(448, 74, 33, 74, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    // The firmware frame follows the same four-edge pattern on a smaller box. The
                    // top is at y 60 from x 426 to 54 and the bottom at y 160; the left edge is at
                    // x 53 and the right at x 426, both running up to y 60.
                    SetPropertiesOfLineObject(426, 60, 54, 60, _objZLevel, piProductId);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    SetPropertiesOfLineObject(449, 174, 33, 174, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfLineObject(426, 160, 53, 160, _objZLevel, piProductId);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    SetPropertiesOfLineObject(32, 174, 32, 74, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfLineObject(53, 160, 53, 60, _objZLevel, piProductId);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    SetPropertiesOfLineObject(449, 174, 449, 74, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfLineObject(426, 159, 426, 60, _objZLevel, piProductId);
                }
                _objZLevel++;
                //Erase Application & Firmware OK & Cancel bitbutton            
                SetPropertiesOfBitButtonObject(101, 1, 2, 283, 228, 197, 191, "OK", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                // Like the OK button just above, Prev is added for any screen number that reaches
                // this branch. Both use fixed coordinates whatever the screen type: 283, 228, 197,
                // 191 for OK and 473, 265, 395, 227 for Prev.
                SetPropertiesOfBitButtonObject(240, 1, 2, 473, 265, 395, 227, "Prev",
                                _objZLevel, 0, 0, piProductId);
                // After this last increment, _objZLevel holds the next free level, so a later call
                // to these helpers starts above the Prev button.
                _objZLevel++;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // For 4070-compatible products, the application and firmware screens share every
                // coordinate; only the strings differ, so the box, text rows and buttons land in
                // the same places on both.
                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN) //Erase Application.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 596, 191, 175, 167, "Do you want to erase Application?", _objZLevel, true);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 596, 191, 175, 167, "Do you want to erase Firmware?", _objZLevel, true);
                }
                _objZLevel++;

                // The warning row uses 601, 217, 174, 193 for both screen types, 26 units lower
                // than the question row's 191 and 167.
                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 601, 217, 174, 193, "This will erase the Application", _objZLevel, true);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 601, 217, 174, 193, "This will erase the Firmware", _objZLevel, true);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    // Same string and same coordinates in both branches, so this row is identical
                    // on the application and firmware screens.
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 406, 244, 174, 220, "Memory in Unit", _objZLevel, true);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfTextObject4030(26, 0, 1, 0, 406, 244, 174, 220, "Memory in Unit", _objZLevel, true);
                }
                _objZLevel++;
                //Erase Application & Firmware in unit screen - Four Line object
                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    // Frame for this layout: the top edge is at y 149 from x 609 to 170 and the
                    // bottom at y 258 from 609 to 169. The left edge is at x 169 and the right
                    // edge at x 609, running from y 258 to 150. Each pair of branches passes
                    // identical values.
                    SetPropertiesOfLineObject(609, 149, 170, 149, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfLineObject(609, 149, 170, 149, _objZLevel, piProductId);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    SetPropertiesOfLineObject(609, 258, 169, 258, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfLineObject(609, 258, 169, 258, _objZLevel, piProductId);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    SetPropertiesOfLineObject(169, 258, 169, 149, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfLineObject(169, 258, 169, 149, _objZLevel, piProductId);
                }
                _objZLevel++;

                if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                {
                    SetPropertiesOfLineObject(609, 258, 609, 150, _objZLevel, piProductId);
                }
                else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                {
                    SetPropertiesOfLineObject(609, 258, 609, 150, _objZLevel, piProductId);
                }
                _objZLevel++;
                //Erase Application & Firmware OK & Cancel bitbutton          
                SetPropertiesOfBitButtonObject(101, 1, 2, 454, 319, 346, 273, "OK", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                // These buttons use larger coordinates than the 4043 layout, OK at 454, 319, 346,
                // 273 and Prev at 793, 474, 701, 429, and they also ignore the screen number.
                SetPropertiesOfBitButtonObject(240, 1, 2, 793, 474, 701, 429, "Prev",
                                _objZLevel, 0, 0, piProductId);
                // As in the first branch, nine increments happen in all, so _objZLevel ends at its
                // entry value plus nine whatever the screen number.
                _objZLevel++;
            }
            else
            {
                // The memory Graphics is created from the screen rectangle held in
                // Prizm3ScreenStructure, passed as the top-left then bottom-right corner values.
                // Every Draw call below renders into this one surface, and it is disposed only
                // after the last button is drawn, so it has to stay alive until then.
                Graphics gr = CommonConstants.CreateMemoryDC(this.Prizm3ScreenStructure._TopLeftX, this.Prizm3ScreenStructure._TopLeftY,
                                                             this.Prizm3ScreenStructure._BottomRightX, this.Prizm3ScreenStructure._BottomRightY);

                //Erase Application & Firmware in unit screen - 4 Line object
                Line line1 = new Line();
                // Each shape is stored in _screenShapes as soon as it is created, so the list
                // keeps creation order: four lines, then the text objects, then the OK and Prev
                // buttons.
                _screenShapes.Add(line1);
                line1._shapeID = DrawingObjects.LINE;
                // Colour, flash and show/hide animation are all switched off for a static border
                // line; the same three settings repeat for every line below.
                line1.ColorAnimation = false;
                line1.FlashAnimation = false;
                line1.ShowHideAnimation = false;
                // Coordinates come from two id groups: a two-id group tested first and a six-id
                // group. An id outside both skips every coordinate setter, so the line keeps its
                // default position but is still added and drawn.
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1 )
                {
                    // For the two-id group, line1 to line4 form a rectangle. The top edge is at y
                    // 78 from x 11 to 229 and the bottom edge at y 173. The left edge is at x 11
                    // from 78 to 173, and the right edge at x 229 from 78 to 172.
                    line1.SetBottomRight(229, 78);
                    line1.SetTopLeft(11, 78);
                }
                else if(piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.MANHATTAN_CAS ||
                    piProductId == (int)Product_Identifier.BURNABY_ES4 || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    // Inside the six-id group, the sub-layout is chosen from the global
                    // CommonConstants.ProductIdentifier, not from piProductId. 4070 is tested
                    // before 4121, with a fallback when neither matches; in the fallback the frame
                    // spans x 12 to 309 and y 55 to 119.
                    if(CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // For 4070 the top edge runs along y 28 from x 51 to 617. With line2 at y
                        // 248, line3 at x 52 and line4 at x 618, the box is about 566 by 220
                        // units.
                        line1.SetBottomRight(617, 28);
                        line1.SetTopLeft(51, 28);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // For 4121 the four lines frame roughly x 42 to 574 and y 55 to 285.
                        line1.SetBottomRight(573, 55);
                        line1.SetTopLeft(42, 55);
                    }
                    else
                    {
                        line1.SetBottomRight(309, 55);
                        line1.SetTopLeft(12, 55);
                    }
                }
                // This path does not use _objZLevel; the z-levels are fixed constants. Lines and
                // the OK button get 2, the first text object 1, the other text objects 4 and the
                // Prev button 3, so shapes added by repeated calls share levels.
                line1._shapeZLevel = 2;
                // Draw renders the finished line onto gr; its properties must be complete by now,
                // because nothing is redrawn later in this method.
                line1.Draw(gr);

                Line line2 = new Line();
                _screenShapes.Add(line2);
                line2._shapeID = DrawingObjects.LINE;
                line2.ColorAnimation = false;
                line2.FlashAnimation = false;
                line2.ShowHideAnimation = false;
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    line2.SetBottomRight(229, 173);
                    line2.SetTopLeft(11, 173);
                }
                else if(piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.MANHATTAN_CAS ||
                    piProductId == (int)Product_Identifier.BURNABY_ES4 || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    if(CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        line2.SetBottomRight(616, 248);
                        line2.SetTopLeft(52, 248);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        line2.SetBottomRight(574, 285);
                        line2.SetTopLeft(42, 285);
                    }
                    else
                    {
                        line2.SetBottomRight(309, 119);
                        line2.SetTopLeft(12, 119);
                    }
                }
                line2._shapeZLevel = 2;
                line2.Draw(gr);

                Line line3 = new Line();
                _screenShapes.Add(line3);
                line3._shapeID = DrawingObjects.LINE;
                line3.ColorAnimation = false;
                line3.FlashAnimation = false;
                line3.ShowHideAnimation = false;
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    // line3 is the left edge, vertical because both points share x 11, spanning y
                    // 78 to 173.
                    line3.SetBottomRight(11, 173);
                    line3.SetTopLeft(11, 78);
                }
                else if(piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.MANHATTAN_CAS ||
                    piProductId == (int)Product_Identifier.BURNABY_ES4 || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        line3.SetBottomRight(52, 248);
                        line3.SetTopLeft(52, 28);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        line3.SetBottomRight(43, 284);
                        line3.SetTopLeft(43, 55);
                    }
                    else
                    {
                        line3.SetBottomRight(12, 119);
                        line3.SetTopLeft(12, 55);
                    }
                }
                line3._shapeZLevel = 2;
                line3.Draw(gr);

                Line line4 = new Line();
                _screenShapes.Add(line4);
                line4._shapeID = DrawingObjects.LINE;
                line4.ColorAnimation = false;
                line4.FlashAnimation = false;
                line4.ShowHideAnimation = false;
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    // line4 is the right edge at x 229; its bottom end is 172 rather than the 173
                    // used by line2 and line3.
                    line4.SetBottomRight(229, 172);
                    line4.SetTopLeft(229, 78);
                }
                else if (piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.MANHATTAN_CAS ||
                    piProductId == (int)Product_Identifier.BURNABY_ES4 || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        line4.SetBottomRight(618, 249);
                        line4.SetTopLeft(618, 29);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        line4.SetBottomRight(574, 285);
                        line4.SetTopLeft(574, 55);
                    }
                    else
                    {
                        line4.SetBottomRight(309, 119);
                        line4.SetTopLeft(309, 55);
                    }
                }
                line4._shapeZLevel = 2;
                line4.Draw(gr);

                //Erase Application & Firmware in unit screen - TextObject object
                TextObject textObject1 = new TextObject();
                // The cast reads back the item just appended, which is textObject1, and sets its
                // _shapeID; the same id is set again on textObject1 directly after SetTotalSize.
                _screenShapes.Add(textObject1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                textObject1.ShowHideAnimation = false;
                textObject1.ShapeBorder = 0;
                // Font 3 is the default for this text; the single-id branch further down switches
                // to font 2 in its 4070 and 4121 sub-layouts.
                textObject1.ShapeFont = 3;
                // For the two-id group, only "Do you want to erase" goes on this row, for both
                // screen types. The noun, "Application?" or "Firmware?", is placed in textObject2
                // on the next row.
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    textObject1.SetBottomRight(183, 107);
                    textObject1.SetTopLeft(15, 83);
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject1.TextObjectText = "Do you want to erase";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject1.TextObjectText = "Do you want to erase";
                    }
                }
                else if (piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.MANHATTAN_CAS || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.BURNABY_ES4)
                {
                    textObject1.SetBottomRight(302, 87);
                    textObject1.SetTopLeft(22, 63);
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject1.TextObjectText = "Do you want to erase Application?";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject1.TextObjectText = "Do you want to erase Firmware?";
                    }
                }
                else if(piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    // For this single id, 4070 and 4121 again come from the global
                    // CommonConstants.ProductIdentifier. Those two layouts use a larger box and
                    // font 2, while the fallback uses the same box as the last id (16, 63 to 304,
                    // 87).
                    if(CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textObject1.SetBottomRight(571, 101);
                        textObject1.SetTopLeft(64, 37);
                        textObject1.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textObject1.SetBottomRight(569, 134);
                        textObject1.SetTopLeft(64, 66);
                        textObject1.ShapeFont = 2;
                    }
                    else
                    {
                        textObject1.SetBottomRight(304, 87);
                        textObject1.SetTopLeft(16, 63);
                    }
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject1.TextObjectText = "Do you want to erase Application?";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject1.TextObjectText = "Do you want to erase Firmware?";
                    }
                }
                else if(piProductId == (int)Product_Identifier.PRIMEPLUS_CAS)
                {
                    textObject1.SetBottomRight(304, 87);
                    textObject1.SetTopLeft(16, 63);

                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject1.TextObjectText = "Do you want to erase Application?";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject1.TextObjectText = "Do you want to erase Firmware?";
                    }
                }
                // SetTotalSize is called once both the coordinates and the text are in place for
                // this object.
                textObject1.SetTotalSize();
                textObject1._shapeID = DrawingObjects.TEXTOBJECT;
                // The background colour is picked per id: five ids are listed for light gray and
                // three for white. An id in neither list keeps the TextObject default.
                if (piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    textObject1.ShapeBgColor = (int)Color_Value.CV_LIGHTGRAY;
                }
                else if (piProductId == (int)Product_Identifier.MANHATTAN_CAS || piProductId == (int)Product_Identifier.BURNABY_ES4 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    textObject1.ShapeBgColor = (int)Color_Value.CV_WHITE;
                }
                // textObject1 alone gets z-level 1, below the lines at 2 and the other text
                // objects at 4.
                textObject1._shapeZLevel = 1;
                textObject1.Draw(gr);

                //Erase Application & Firmware in unit screen - TextObject objects
                TextObject textObject2 = null, textObject3 = null, textObject4 = null;
                // textObject2 to textObject4 are created only for the two-id group; for every
                // other id they stay null and are not touched again.
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    textObject2 = new TextObject();
                    _screenShapes.Add(textObject2);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    textObject2.ShowHideAnimation = false;
                    textObject2.ShapeBorder = 0;
                    textObject2.ShapeFont = 3;
                    // The two-id group stacks five 24-unit rows starting at x 15: textObject1 at y
                    // 83, textObject2 at 100, textObject5 at 117, textObject3 at 134 and
                    // textObject4 at 150. An application screen therefore reads "Do you want to
                    // erase", "Application?", "This will erase the", "Application Memory", "in
                    // Unit.".
                    textObject2.SetBottomRight(119, 124);
                    textObject2.SetTopLeft(15, 100);
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject2.TextObjectText = "Application?";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject2.TextObjectText = "Firmware?";
                    }
                    textObject2.SetTotalSize();
                    textObject2._shapeID = DrawingObjects.TEXTOBJECT;
                    // Within the group, one id gets light gray and the other white, the same split
                    // used for textObject1.
                    if (piProductId == (int)Product_Identifier.GRAPH95)
                    {
                        textObject2.ShapeBgColor = (int)Color_Value.CV_LIGHTGRAY;
                    }
                    else if (piProductId == (int)Product_Identifier.GRAPH95_ES1)
                    {
                        textObject2.ShapeBgColor = (int)Color_Value.CV_WHITE;
                    }
                    textObject2._shapeZLevel = 4;
                    textObject2.Draw(gr);

                    textObject3 = new TextObject();
                    _screenShapes.Add(textObject3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    textObject3.ShowHideAnimation = false;
                    textObject3.ShapeBorder = 0;
                    textObject3.ShapeFont = 3;
                    textObject3.SetBottomRight(167, 158);
                    textObject3.SetTopLeft(15, 134);
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        // This row carries the memory noun, "Application Memory" or "Firmware
                        // Memory", in a box from x 15 to 167.
                        textObject3.TextObjectText = "Application Memory";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject3.TextObjectText = "Firmware Memory";
                    }
                    textObject3.SetTotalSize();
                    textObject3._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == (int)Product_Identifier.GRAPH95)
                    {
                        textObject3.ShapeBgColor = (int)Color_Value.CV_LIGHTGRAY;
                    }
                    else if (piProductId == (int)Product_Identifier.GRAPH95_ES1)
                    {
                        textObject3.ShapeBgColor = (int)Color_Value.CV_WHITE;
                    }
                    textObject3._shapeZLevel = 4;
                    textObject3.Draw(gr);

                    textObject4 = new TextObject();
                    _screenShapes.Add(textObject4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    textObject4.ShowHideAnimation = false;
                    textObject4.ShapeBorder = 0;
                    textObject4.ShapeFont = 3;
                    textObject4.SetBottomRight(79, 174);
                    textObject4.SetTopLeft(15, 150);
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        // Both screen types end with the same "in Unit." row.
                        textObject4.TextObjectText = "in Unit.";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject4.TextObjectText = "in Unit.";
                    }
                    textObject4.SetTotalSize();
                    textObject4._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == (int)Product_Identifier.GRAPH95)
                    {
                        textObject4.ShapeBgColor = (int)Color_Value.CV_LIGHTGRAY;
                    }
                    else if (piProductId == (int)Product_Identifier.GRAPH95_ES1)
                    {
                        textObject4.ShapeBgColor = (int)Color_Value.CV_WHITE;
                    }
                    textObject4._shapeZLevel = 4;
                    textObject4.Draw(gr);
                }

                //Erase Application & Firmware in unit screen - TextObject object
                TextObject textObject5 = new TextObject();
                // textObject5 holds the warning sentence for every id group. Its product branches
                // mirror textObject1's: the two-id group gets only "This will erase the", and the
                // others get the full sentence.
                _screenShapes.Add(textObject5);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                textObject5.ShowHideAnimation = false;
                textObject5.ShapeBorder = 0;
                textObject5.ShapeFont = 3;
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    textObject5.SetBottomRight(175, 141);
                    textObject5.SetTopLeft(15, 117);
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject5.TextObjectText = "This will erase the";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject5.TextObjectText = "This will erase the";
                    }
                }
                else if (piProductId == (int)Product_Identifier.PRIZM ||  piProductId == (int)Product_Identifier.MANHATTAN_CAS ||  piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.BURNABY_ES4)
                {
                    // The warning sits 16 units below the question row (y 79 against 63), the same
                    // step used by the fallback layouts of the next two branches.
                    textObject5.SetBottomRight(278, 103);
                    textObject5.SetTopLeft(22, 79);

                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject5.TextObjectText = "This will erase the Application";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject5.TextObjectText = "This will erase the Firmware";
                    }
                }
                else if(piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    if(CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // The 4070 and 4121 boxes here are about 68 units tall against 24 in the
                        // fallback, matching the switch to font 2.
                        textObject5.SetBottomRight(551, 182);
                        textObject5.SetTopLeft(58, 114);
                        textObject5.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textObject5.SetBottomRight(552, 214);
                        textObject5.SetTopLeft(66, 147);
                        textObject5.ShapeFont = 2;
                    }
                    else
                    {
                        textObject5.SetBottomRight(304, 103);
                        textObject5.SetTopLeft(16, 79);
                    }
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject5.TextObjectText = "This will erase the Application";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject5.TextObjectText = "This will erase the Firmware";
                    }
                }
                else if(piProductId == (int)Product_Identifier.PRIMEPLUS_CAS)
                {
                    textObject5.SetBottomRight(304, 103);
                    textObject5.SetTopLeft(16, 79);

                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN)//Erase Application.
                    {
                        textObject5.TextObjectText = "This will erase the Application";
                    }
                    else if (piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Firmware.
                    {
                        textObject5.TextObjectText = "This will erase the Firmware";
                    }
                }
                textObject5.SetTotalSize();
                textObject5._shapeID = DrawingObjects.TEXTOBJECT;
                // Unlike textObject1's light-gray list, this one leaves out the single id handled
                // in the branch above, and the white list does not name it either, so for that id
                // textObject5 keeps its default background.
                if (piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS)
                {
                    textObject5.ShapeBgColor = (int)Color_Value.CV_LIGHTGRAY;
                }
                else if (piProductId == (int)Product_Identifier.MANHATTAN_CAS || piProductId == (int)Product_Identifier.BURNABY_ES4 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    textObject5.ShapeBgColor = (int)Color_Value.CV_WHITE;
                }
                // z-level 4 keeps this text above the frame lines drawn at 2.
                textObject5._shapeZLevel = 4;
                textObject5.Draw(gr);

                //Erase Application & Firmware in unit screen - TextObject object
                TextObject textObject6 = null;
                // A "Memory in Unit." row is added for the four-id group and for the two remaining
                // ids; the two-id group gets no textObject6, since its memory rows were built
                // above.
                if (piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.MANHATTAN_CAS || piProductId == (int)Product_Identifier.BURNABY_ES4)
                {
                    textObject6 = new TextObject();
                    _screenShapes.Add(textObject6);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    textObject6.ShowHideAnimation = false;
                    textObject6.ShapeBorder = 0;
                    textObject6.ShapeFont = 3;
                    // Coordinates are set only for the four recognised screen numbers; any other
                    // number leaves the default position, while the text is still assigned.
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Application & Firmware.
                    {
                        textObject6.SetBottomRight(159, 119);
                        textObject6.SetTopLeft(23, 95);
                    }
                    textObject6.SetTotalSize();
                    textObject6.TextObjectText = "Memory in Unit.";
                    textObject6._shapeID = DrawingObjects.TEXTOBJECT;
                    // Of the ids reaching this branch, two are in the light-gray list and two in
                    // the white list. The third id named in the light-gray test cannot reach here,
                    // because the outer condition excludes it.
                    if (piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS)
                    {
                        textObject6.ShapeBgColor = (int)Color_Value.CV_LIGHTGRAY;
                    }
                    else if (piProductId == (int)Product_Identifier.MANHATTAN_CAS || piProductId == (int)Product_Identifier.BURNABY_ES4)
                    {
                        textObject6.ShapeBgColor = (int)Color_Value.CV_WHITE;
                    }
                    textObject6._shapeZLevel = 4;
                    textObject6.Draw(gr);
                }
                else if (piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || piProductId == (int)Product_Identifier.CASSIOPEE)
                {
                    textObject6 = new TextObject();
                    _screenShapes.Add(textObject6);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    textObject6.ShowHideAnimation = false;
                    textObject6.ShapeBorder = 0;
                    textObject6.ShapeFont = 3;
                    if (piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATIONSCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEAPPLICATION2SCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWARESCREEN || piScreenNo == (int)ClassList.ScreenNumber.ERASEFIRMWAREONLYSCREEN)//Erase Application & Firmware.
                    {
                        // 4070 and 4121 again come from the global
                        // CommonConstants.ProductIdentifier and switch to font 2; the fallback box
                        // is x 18 to 158, y 95 to 119.
                        if(CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            textObject6.SetBottomRight(461, 241);
                            textObject6.SetTopLeft(60, 198);
                            textObject6.ShapeFont = 2;
                        }
                        else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            textObject6.SetBottomRight(442, 272);
                            textObject6.SetTopLeft(65, 231);
                            textObject6.ShapeFont = 2;
                        }
                        else
                        {
                            textObject6.SetBottomRight(158, 119);
                            textObject6.SetTopLeft(18, 95);
                        }
                    }
                    textObject6.SetTotalSize();
                    textObject6.TextObjectText = "Memory in Unit.";
                    textObject6._shapeID = DrawingObjects.TEXTOBJECT;
                    // Of the two ids reaching this branch, only one is in the light-gray list and
                    // neither is in the white list, so the other keeps the default TextObject
                    // background.
                    if (piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS)
                    {
                        textObject6.ShapeBgColor = (int)Color_Value.CV_LIGHTGRAY;
                    }
                    else if (piProductId == (int)Product_Identifier.MANHATTAN_CAS || piProductId == (int)Product_Identifier.BURNABY_ES4)
                    {
                        textObject6.ShapeBgColor = (int)Color_Value.CV_WHITE;
                    }
                    textObject6._shapeZLevel = 4;
                    textObject6.Draw(gr);
                }
                //Erase Application & Firmware OK & Cancel bitbutton
                BitWizard bitWizard1 = new BitWizard();
                // The OK button: SetDefaultProperties is called before the name, corners, style,
                // caption and fill are assigned.
                _screenShapes.Add(bitWizard1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitWizard1.SetDefaultProperties();
                bitWizard1.ShapeName = "Bit Button";
                bitWizard1._shapeID = DrawingObjects.BITBUTTON;
                // For the two-id group, OK is 70 by 31 (x 81 to 151, y 189 to 220). The six-id
                // group picks one of three layouts from the global
                // CommonConstants.ProductIdentifier; its fallback is also 70 by 31, at x 122 to
                // 192, y 128 to 159.
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    bitWizard1.SetBottomRight(151, 220);
                    bitWizard1.SetTopLeft(81, 189);
                }
                else if(piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.MANHATTAN_CAS || piProductId == (int)Product_Identifier.BURNABY ||
                    piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || piProductId == (int)Product_Identifier.CASSIOPEE || piProductId == (int)Product_Identifier.BURNABY_ES4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitWizard1.SetBottomRight(429, 340);
                        bitWizard1.SetTopLeft(183, 265);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitWizard1.SetBottomRight(342, 387);
                        bitWizard1.SetTopLeft(202, 312);
                    }
                    else
                    {
                        bitWizard1.SetBottomRight(192, 159);
                        bitWizard1.SetTopLeft(122, 128);
                    }
                }
                bitWizard1.ButtonStyle = 2;
                // The OK caption goes through SetMenuScreenBitButtonValues, while the Prev button
                // below uses SetBitButtonValues; both receive the product id along with the
                // caption.
                bitWizard1.SetMenuScreenBitButtonValues("OK", piProductId);
                bitWizard1.SetFillColor(Color.Black);
                bitWizard1.LblPosition = 0;
                bitWizard1.LanguageIndex = 0;
                // OK sits at z-level 2 and Prev at 3, so Prev is above it in the ordering.
                bitWizard1._shapeZLevel = 2;
                bitWizard1.Draw(gr);

                BitWizard bitWizard2 = new BitWizard();
                _screenShapes.Add(bitWizard2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitWizard2.SetDefaultProperties();
                bitWizard2.ShapeName = "Bit Button";
                bitWizard2._shapeID = DrawingObjects.BITBUTTON;
                // Prev for the two-id group is 53 by 26, at x 183 to 236, y 290 to 316; the six-id
                // fallback is 55 by 27, at x 255 to 310, y 208 to 235.
                if (piProductId == (int)Product_Identifier.GRAPH95 || piProductId == (int)Product_Identifier.GRAPH95_ES1)
                {
                    bitWizard2.SetBottomRight(236, 316);
                    bitWizard2.SetTopLeft(183, 290);
                }
                else if(piProductId == (int)Product_Identifier.PRIZM || piProductId == (int)Product_Identifier.MANHATTAN_CAS ||
                    piProductId == (int)Product_Identifier.BURNABY || piProductId == (int)Product_Identifier.PRIMEPLUS_CAS || 
                    piProductId == (int)Product_Identifier.CASSIOPEE || piProductId == (int)Product_Identifier.BURNABY_ES4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitWizard2.SetBottomRight(787, 472);
                        bitWizard2.SetTopLeft(553, 397);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitWizard2.SetBottomRight(790, 591);
                        bitWizard2.SetTopLeft(650, 515);
                    }
                    else
                    {
                        bitWizard2.SetBottomRight(310, 235);
                        bitWizard2.SetTopLeft(255, 208);
                    }
                }
                // Only the Prev button sets a raised text border; the OK button leaves
                // OnTextBorderStyle at its default.
                bitWizard2.OnTextBorderStyle = RectBorderStyle.Raised;
                bitWizard2.ButtonStyle = 2;
                bitWizard2.SetBitButtonValues("Prev", piProductId);
                bitWizard2.SetFillColor(Color.Black);
                bitWizard2._shapeZLevel = 3;
                bitWizard2.LblPosition = 0;
                bitWizard2.LanguageIndex = 0;
                bitWizard2.Draw(gr);
                // gr is released once every shape has been drawn; the shapes themselves stay in
                // _screenShapes after this call.
                gr.Dispose();
            }

        }
        #endregion
    }
}
