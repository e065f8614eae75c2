/*
 * ScreenManager keeps the project's screens in _scrManagerScreens and routes requests to the right
 * screen. Most methods find a screen by number or name, then hand the work to it or read from it.
 * The two main layout routines build screen 0 as a password screen. First AddNewProjectScreen
 * makes the screen, then default key tasks are attached. Next the screen's shapes are cleared, and
 * heading, help text and entry shapes are placed for the product family and orientation. Each new
 * shape is drawn into a memory Graphics sized to the screen, and that Graphics is disposed at the
 * end. The other methods check names, count screen types, clear block lists, and gather
 * ladder-task, printing and export data across every screen.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace ClassList
{
    public partial class ScreenManager
    {
        /// <summary>
        /// Assign screen block list.
        /// </summary>
        /// <param name="piScreenNumber">piScreenNumber.</param>
        /// <param name="pScreenBlockList">pScreenBlockList</param>
        public void AssignScreenBlockList(int piScreenNumber, List<Block> pScreenBlockList)
        {
            // GetScreenIndex gives the list position of the screen with this number; the -1 check
            // below skips the update when no screen has it.
            int i = GetScreenIndex(piScreenNumber);

            if (i != -1)
            {
                // The screen's current block list is emptied before its reference is replaced by
                // the caller's list, so anything still holding the old list also sees it empty.
                _scrManagerScreens[i].ScreenBlockList.Clear();
                _scrManagerScreens[i].ScreenBlockList = pScreenBlockList;
            }
        }

        /// <summary>
        /// Changes the font.
        /// </summary>
        /// <param name="pobjFont">Font.</param>
        /// <param name="pbtShapeFont">Font Type.</param>
        public void ChangeFont(Font pobjFont, byte pbtShapeFont)
        {
            // Font changes always apply to the active screen, named by
            // CommonConstants.iActiveScreenNumber, not to a screen chosen by the caller.
            int i = GetScreenIndex(CommonConstants.iActiveScreenNumber);
            if (i != -1)
            {
                // A real Font takes precedence; only when pobjFont is null is the byte font type
                // used instead. Both overloads are called with true.
                if (pobjFont != null)
                    _scrManagerScreens[i].ChangeFont(pobjFont, true);
                else
                    _scrManagerScreens[i].ChangeFont(pbtShapeFont, true);

            }
        }

        /// <summary>
        /// Gets the selected shape of the active screen.
        /// </summary>
        /// <returns>The selected shape.</returns>
        public Shape GetSelectedShape()
        {
            // Stays null when there is no active screen, so callers must handle a null shape.
            Shape l_Shp = null;
            // The shape comes from the active screen's GetSelectedShapeList, whatever that screen
            // treats as its selection.
            int i = GetScreenIndex(CommonConstants.iActiveScreenNumber);

            if (i != -1)
                l_Shp = _scrManagerScreens[i].GetSelectedShapeList();

            return l_Shp;
        }

        /// <summary>
        /// Handles the mouse down on a screen.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Mouse event arguments.</param>
        /// <param name="pScreenNumber">Screen number.</param>
        /// <param name="f">Form.</param>
        /// <param name="TempObject">Temporary object.</param>
        public void OnMouseDown(object sender, MouseEventArgs e, int pScreenNumber, Form f, Shape TempObject)
        {
            // The screen is found with a linear scan on ScreenNumber rather than GetScreenIndex.
            // The first match wins and i stays -1 when none matches, so the event is dropped.
            int i = -1;

            for (int j = 0; j < _scrManagerScreens.Count; j++)
            {
                if (_scrManagerScreens[j].ScreenNumber == pScreenNumber)
                {
                    i = j; break;
                }
            }

            // The screen gets the sender, event args, form and temporary shape unchanged;
            // pScreenNumber is used only for the lookup.
            if (i != -1)
                _scrManagerScreens[i].OnMouseDown(sender, e, f, TempObject);


        }

        /// <summary>
        /// Adds the password screen.
        /// </summary>
        /// <param name="iProductID">Product ID.</param>
        public void AddPasswordScreen(int iProductID)
        {
            //Add Default Screen Key Task For password
            CommonConstants.ProductIdentifier = iProductID;
            // Holds each shape in turn while it is set up; after each one is added to the screen's
            // shape list, it is replaced by a new one.
            Shape shTextObjSceneSetup = null;
            // Used only in the last fallback layout, to place the password field just right of the
            // heading text.
            int SceneLength = 0;
            // Screen 0 is created before anything else touches _scrManagerScreens[0], and every
            // later step in this method indexes that slot directly.
            AddNewProjectScreen(0, iProductID);
            // PLC products get only the empty screen 0: the method returns before key tasks are
            // added and before a Graphics is created, so nothing needs disposing.
            if (CommonConstants.IsProductPLC(iProductID)) return;
            // Product IDs 509 and 500 are tested before the text-based and text-and-graphics
            // checks, so they always get the general password key tasks, whatever those checks
            // would say.
            if (iProductID == 509 || iProductID == 500)
            {
                _scrManagerScreens[0].CreateDefaultScreenKeyTaskForPasswordScreen();
            }

            else if (CommonConstants.IsProductIsTextBased(iProductID))
            {
                // Text-based products get their own default key task set for the password screen.
                _scrManagerScreens[0].CreateDefaultScreenKeyTaskForFP_4020PasswordScreen();
            }
            else if (CommonConstants.IsProductIsTextAndGraphicsBased(iProductID))
            {
                // Text-and-graphics products that are compatible with 4030MT get no default key
                // tasks here; all others in this family get the FP_4030 set.
                if (!CommonConstants.IsProductCompatibleWith4030MT(iProductID))
                    _scrManagerScreens[0].CreateDefaultScreenKeyTaskForFP_4030PasswordScreen();
            }


            // An off-screen drawing surface is made from the screen's top-left and bottom-right
            // corners, so each shape can be drawn and measured while it is placed. It is disposed
            // at the end of the method.
            Graphics objGraphics = CommonConstants.CreateMemoryDC(_scrManagerScreens[0].Prizm3ScreenStructure._TopLeftX, _scrManagerScreens[0].Prizm3ScreenStructure._TopLeftY, _scrManagerScreens[0].Prizm3ScreenStructure._BottomRightX, _scrManagerScreens[0].Prizm3ScreenStructure._BottomRightY);

            // Any shapes AddNewProjectScreen may have put on screen 0 are removed, so the
            // index-based access below (ScreenShapes[0] and [1]) refers to the shapes added here.
            _scrManagerScreens[0].ScreenShapes.Clear();

            // The layout branch is chosen by the unit type in the global product data, not by
            // iProductID; Prizm, portable touch and Freescale units all get the four-shape touch
            // layout below.
            if (CommonConstants.ProductDataInfo.UnitType == (int)eUnits.Prizm || CommonConstants.ProductDataInfo.UnitType == (int)eUnits.ePortableTouch || CommonConstants.ProductDataInfo.UnitType == (int)eUnits.eFreescale) // Prizm
            {
                // First of four shapes: the heading. Its frame thickness is set to 1, and its
                // position comes from the product family and orientation below.
                shTextObjSceneSetup = new TextObject();
                ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter password";

                // The shape's EV3 data is read into a local, changed, and then assigned back
                // through ev3ScreenObject; later shapes in this method change it the same way.
                Shape.EV3Shape lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
                lobjEv3Object._Thickness = 1;
                shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;

                // FP5043 and FP3035 share the first set of coordinates. Every branch of this chain
                // gives vertical and horizontal screens their own corners.
                if (CommonConstants.IsProductSupportedFP5043(iProductID) || CommonConstants.IsProductSupportedFP3035(iProductID))
                {
                    // On vertical FP5043/FP3035 screens the heading text has extra spaces between
                    // the words and uses font 2.
                    if (CommonConstants._isProductVertical)
                    {
                        ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter    password";
                        shTextObjSceneSetup.SetBottomRight(246, 77);
                        shTextObjSceneSetup.SetTopLeft(29, 12);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(408, 36);
                        shTextObjSceneSetup.SetTopLeft(67, 4);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5070(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(418, 48);
                        shTextObjSceneSetup.SetTopLeft(77, 16);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(590, 36);
                        shTextObjSceneSetup.SetTopLeft(249, 4);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5121(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(452, 111);
                        shTextObjSceneSetup.SetTopLeft(111, 79);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(590, 38);
                        shTextObjSceneSetup.SetTopLeft(249, 6);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                }
                else
                {
                    // Product 1256 has fixed heading corners that apply whatever the orientation;
                    // other unmatched products pick corners by orientation and keep the default
                    // font.
                    if (iProductID == 1256)
                    {
                        shTextObjSceneSetup.SetBottomRight(218, 53);
                        shTextObjSceneSetup.SetTopLeft(31, 34);
                    }
                    else
                    {
                        if (CommonConstants._isProductVertical)
                        {
                            shTextObjSceneSetup.SetBottomRight(204, 30);
                            shTextObjSceneSetup.SetTopLeft(29, 11);
                        }
                        else
                        {
                            shTextObjSceneSetup.SetBottomRight(235, 34);
                            shTextObjSceneSetup.SetTopLeft(60, 15);
                        }
                    }
                }
                // Runs after the chain above and overrides it for horizontal FP5043 only. Heading
                // text, corners and font are replaced, while vertical FP5043 keeps the shared
                // FP5043/FP3035 values.
                if (CommonConstants.IsProductSupportedFP5043(iProductID))
                {
                    if (!CommonConstants._isProductVertical)
                    {
                        ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter Password";
                        // For example, a horizontal FP5043 heading ends at (318, 22) and starts at
                        // (142, 6), with "Enter Password" in font 1, instead of (67, 4) to (408,
                        // 36) in font 2.
                        shTextObjSceneSetup.SetBottomRight(318, 22);
                        shTextObjSceneSetup.SetTopLeft(142, 6);
                        shTextObjSceneSetup.ShapeFont = 1;
                    }
                }
                // The heading is added before it is drawn. Adding order sets each shape's index in
                // ScreenShapes, and the keypad ends up last at index 3.
                _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);
                shTextObjSceneSetup.Draw(objGraphics);

                // Second shape: the ENT/CLR help text. Its corners and font follow the same family
                // and orientation chain as the heading, but with positions near the bottom of the
                // screen.
                shTextObjSceneSetup = new TextObject();
                if (CommonConstants.IsProductSupportedFP5043(iProductID) || CommonConstants.IsProductSupportedFP3035(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(254, 427);
                        shTextObjSceneSetup.SetTopLeft(19, 387);
                        shTextObjSceneSetup.ShapeFont = 1;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(271, 244);
                        shTextObjSceneSetup.SetTopLeft(37, 207);
                        shTextObjSceneSetup.ShapeFont = 1;
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5070(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(470, 714);
                        shTextObjSceneSetup.SetTopLeft(5, 644);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(506, 428);
                        shTextObjSceneSetup.SetTopLeft(41, 358);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5121(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(513, 679);
                        shTextObjSceneSetup.SetTopLeft(43, 609);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(509, 547);
                        shTextObjSceneSetup.SetTopLeft(39, 477);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                }
                else
                {
                    // As with the heading, product 1256 uses one position for both orientations,
                    // and its font is left at the default.
                    if (iProductID == 1256)
                    {
                        shTextObjSceneSetup.SetBottomRight(150, 254);
                        shTextObjSceneSetup.SetTopLeft(32, 234);
                    }
                    else
                    {
                        if (CommonConstants._isProductVertical)
                        {
                            shTextObjSceneSetup.SetBottomRight(196, 284);
                            shTextObjSceneSetup.SetTopLeft(34, 246);
                            // Only the vertical fallback layout sets font 3 for the help text; the
                            // horizontal fallback keeps the default font.
                            shTextObjSceneSetup.ShapeFont = 3;
                        }
                        else
                        {
                            shTextObjSceneSetup.SetBottomRight(177, 203);
                            shTextObjSceneSetup.SetTopLeft(58, 183);
                        }
                    }
                }

                ((TextObject)shTextObjSceneSetup).TextObjectText = "ENT:Accept passwordCLR:Clear password";
                // Horizontal FP5043 again overrides the earlier chain, adding a space between the
                // two help phrases and widening the box from x 7 to 475.
                if (CommonConstants.IsProductSupportedFP5043(iProductID))
                {

                    if (!CommonConstants._isProductVertical)
                    {
                        ((TextObject)shTextObjSceneSetup).TextObjectText = "ENT:Accept password CLR:Clear password";
                        shTextObjSceneSetup.SetBottomRight(475, 245);
                        shTextObjSceneSetup.SetTopLeft(7, 225);
                        shTextObjSceneSetup.ShapeFont = 1;
                    }
                }
                // The help text is added to the screen before its border is set. The border change
                // is written back before Draw, so the drawn shape includes it.
                _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

                // lobjEv3Object is re-read from the new shape, so the heading's thickness setting
                // is not carried over; only the border is set here.
                lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
                lobjEv3Object._Border = 1;
                shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;

                shTextObjSceneSetup.Draw(objGraphics);

                // Third shape: the Abort help text, placed below the ENT/CLR line with a border
                // and the same family and orientation rules.
                shTextObjSceneSetup = new TextObject();

                if (CommonConstants.IsProductSupportedFP5043(iProductID) || CommonConstants.IsProductSupportedFP3035(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(265, 464);
                        shTextObjSceneSetup.SetTopLeft(6, 442);
                        shTextObjSceneSetup.ShapeFont = 1;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(295, 267);
                        shTextObjSceneSetup.SetTopLeft(37, 248);
                        shTextObjSceneSetup.ShapeFont = 1;
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5070(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(405, 791);
                        shTextObjSceneSetup.SetTopLeft(61, 721);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(554, 470);
                        shTextObjSceneSetup.SetTopLeft(41, 434);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5121(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(552, 761);
                        shTextObjSceneSetup.SetTopLeft(40, 713);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(553, 590);
                        shTextObjSceneSetup.SetTopLeft(39, 553);
                        shTextObjSceneSetup.ShapeFont = 2;
                    }
                }
                else
                {
                    if (iProductID == 1256)
                    {
                        shTextObjSceneSetup.SetBottomRight(167, 276);
                        shTextObjSceneSetup.SetTopLeft(32, 264);
                    }
                    else
                    {
                        if (CommonConstants._isProductVertical)
                        {
                            shTextObjSceneSetup.SetBottomRight(238, 313);
                            shTextObjSceneSetup.SetTopLeft(0, 291);
                            shTextObjSceneSetup.ShapeFont = 3;
                        }
                        else
                        {
                            shTextObjSceneSetup.SetBottomRight(190, 225);
                            shTextObjSceneSetup.SetTopLeft(59, 211);
                        }
                    }
                }
                ((TextObject)shTextObjSceneSetup).TextObjectText = "Abort:Previous screen";

                // The Abort text gets border 1 like the ENT/CLR line. The heading had thickness 1
                // set instead.
                _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);
                lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
                lobjEv3Object._Border = 1;
                shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;

                shTextObjSceneSetup.Draw(objGraphics);

                //Add the KeypadPassword object
                shTextObjSceneSetup = new KeypadPassword();
                ((KeypadPassword)shTextObjSceneSetup).ShapeBR = new Point(150, 90);
                ((KeypadPassword)shTextObjSceneSetup).ShapeTL = new Point(0, 0);

                // The keypad starts with ShapeBR (150, 90) and ShapeTL (0, 0), then gets
                // product-specific corners between the heading and the help lines.
                if (CommonConstants.IsProductSupportedFP5043(iProductID) || CommonConstants.IsProductSupportedFP3035(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(266, 367);
                        // On vertical FP5043/FP3035 the keypad's top edge is the
                        // PRIZM3_MAX_SCREEN_DESC constant rather than a literal.
                        shTextObjSceneSetup.SetTopLeft(0, PRIZM3_MAX_SCREEN_DESC);
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(422, 177);
                        shTextObjSceneSetup.SetTopLeft(40, 40);
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5070(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(470, 589);
                        shTextObjSceneSetup.SetTopLeft(0, 81);
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(756, 307);
                        shTextObjSceneSetup.SetTopLeft(42, 45);
                    }
                }
                else if (CommonConstants.IsProductSupportedFP5121(iProductID))
                {
                    if (CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(570, 558);
                        shTextObjSceneSetup.SetTopLeft(44, 162);
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight(765, 414);
                        shTextObjSceneSetup.SetTopLeft(42, 45);
                    }
                }
                else
                {
                    if (iProductID == 1256)
                    {
                        shTextObjSceneSetup.SetBottomRight(209, 204);
                        shTextObjSceneSetup.SetTopLeft(30, 74);
                    }
                    else
                    {
                        if (CommonConstants._isProductVertical)
                        {
                            shTextObjSceneSetup.SetBottomRight(221, 232);
                            shTextObjSceneSetup.SetTopLeft(13, 47);
                        }
                        else
                        {
                            shTextObjSceneSetup.SetBottomRight(235, 170);
                            shTextObjSceneSetup.SetTopLeft(56, 40);
                        }
                    }
                }
                // As for the texts, horizontal FP5043 replaces the corners set above with (38, 27)
                // to (433, 206).
                if (CommonConstants.IsProductSupportedFP5043(iProductID))
                {
                    if (!CommonConstants._isProductVertical)
                    {
                        shTextObjSceneSetup.SetBottomRight(433, 206);
                        shTextObjSceneSetup.SetTopLeft(38, 27);
                    }
                }
                // The keypad is the last shape added, after the three texts.
                _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

                // The selection is cleared after all four shapes are on the screen, so the new
                // screen opens with nothing selected.
                _scrManagerScreens[0].SelectedShapes.Clear();

                shTextObjSceneSetup.Draw(objGraphics);
            }
            else if (CommonConstants.IsProductSupportedFP4030MT(iProductID))
            {
                //First object is Key Pad
                shTextObjSceneSetup = new KeypadPassword();
                ((KeypadPassword)shTextObjSceneSetup).ShapeBR = new Point(127, 63);
                ((KeypadPassword)shTextObjSceneSetup).ShapeTL = new Point(0, 0);
                // FP4030MT panels get only a keypad, fixed at the screen's top-left corner and 127
                // by 63 in size.
                shTextObjSceneSetup.SetBottomRight(127, 63);
                if (CommonConstants._isProductVertical)
                {
                    // On vertical panels the bottom-right corner becomes (63, 127): width and
                    // height swap, and the top-left stays (0, 0).
                    shTextObjSceneSetup.SetBottomRight(63, 127);
                }
                shTextObjSceneSetup.SetTopLeft(0, 0);

                // The keypad is the only shape here, so it sits at index 0 of ScreenShapes.
                _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);
                _scrManagerScreens[0].SelectedShapes.Clear();

                shTextObjSceneSetup.Draw(objGraphics);
                // Freescale products then have their password-screen objects adjusted by the
                // screen, after the keypad has been drawn at its first position.
                if (CommonConstants.IsProductFreeScale(iProductID))
                    _scrManagerScreens[0].AdjustObjects_PassScreen();

            }
            else
            {
                // The character cell size used to size the heading and password field: 16 by 12
                // for text-based units, 8 by 6 for text-and-graphics units.
                int fontHeight;
                int fontWidth;
                int shapeHeight;
                int shapeWidth;
                // Text-based units: a heading sized from the text length and the character cell,
                // then an EditPassword field.
                if (CommonConstants.IsProductIsTextBased(iProductID))
                {
                    fontHeight = 16;
                    fontWidth = 12;
                    shapeHeight = 0;
                    shapeWidth = 0;

                    //add text object
                    shTextObjSceneSetup = new TextObject();
                    ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter password";
                    // "Enter password" has 14 characters, so a horizontal heading ends at (14 *
                    // 12, 16) = (168, 16).
                    shapeWidth = ((TextObject)shTextObjSceneSetup).TextObjectText.Length;

                    Shape.EV3Shape lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
                    shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
                    if (CommonConstants._isProductVertical)
                    {
                        ((TextObject)shTextObjSceneSetup).TextObjectText = "Ent password";
                        shapeWidth = ((TextObject)shTextObjSceneSetup).TextObjectText.Length;
                        lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
                        shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
                        // Vertical: "Ent password" has 12 characters, so the corner is (16, 12 *
                        // 12 + 50) = (16, 194). Height and length are on swapped axes, and the
                        // heading uses font 3.
                        shTextObjSceneSetup.SetBottomRight(fontHeight, (shapeWidth * fontWidth) + 50);
                        shTextObjSceneSetup.SetTopLeft(0, 0);
                        shTextObjSceneSetup.ShapeFont = 3;
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight((shapeWidth * fontWidth), fontHeight);
                        shTextObjSceneSetup.SetTopLeft(0, 0);
                    }

                    // The heading is at index 0, so the EditPassword added next is at index 1 and
                    // is reached below as ScreenShapes[1].
                    _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

                    shTextObjSceneSetup.Draw(objGraphics);

                    //add edit password object
                    shTextObjSceneSetup = new EditPassword();
                    // The field is drawn once at its default position, then moved and drawn again
                    // after its corners are set.
                    _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).Draw(objGraphics);

                    // Vertical field: TL (12, 16), BR (24, 48), i.e. two cells wide and three
                    // tall. Horizontal field: TL (0, 16), BR (48, 32), four cells wide, one text
                    // line below the heading.
                    if (CommonConstants._isProductVertical)
                    {
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeTL = new Point(12, 16);
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeBR = new Point(fontWidth * 2, fontHeight * 3);
                    }
                    else
                    {
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeTL = new Point(0, 16);
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeBR = new Point(fontWidth * 4, fontHeight * 2);
                    }

                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).Draw(objGraphics);
                }
                else if (CommonConstants.IsProductIsTextAndGraphicsBased(iProductID))
                {
                    // Text-and-graphics units use an 8 by 6 cell, half the text-based size in each
                    // direction.
                    fontHeight = 8;
                    fontWidth = 6;
                    shapeHeight = 0;
                    shapeWidth = 0;
                    //add text object
                    shTextObjSceneSetup = new TextObject();
                    ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter password";

                    // "Enter password" again has 14 characters, so a horizontal heading ends at
                    // (84, 8).
                    shapeWidth = ((TextObject)shTextObjSceneSetup).TextObjectText.Length;

                    Shape.EV3Shape lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
                    shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
                    if (CommonConstants._isProductVertical)
                    {
                        ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter   password";
                        shapeWidth = ((TextObject)shTextObjSceneSetup).TextObjectText.Length;
                        lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
                        shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
                        shTextObjSceneSetup.SetBottomRight(56, 43);
                        shTextObjSceneSetup.SetTopLeft(7, 27);
                    }
                    else
                    {
                        shTextObjSceneSetup.SetBottomRight((shapeWidth * fontWidth), fontHeight);
                        shTextObjSceneSetup.SetTopLeft(0, 0);
                    }
                    _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

                    shTextObjSceneSetup.Draw(objGraphics);

                    //add edit password object
                    shTextObjSceneSetup = new EditPassword();
                    _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).Draw(objGraphics);

                    // Horizontal: the field starts at x 94, right of the 84-pixel heading, and
                    // ends at 6 * 4 + 98 = 122 on the same 8-pixel line. Vertical: it is placed
                    // lower, at (17, 73) to (45, 81).
                    if (CommonConstants._isProductVertical)
                    {
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeTL = new Point(17, 73);
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeBR = new Point(45, 81);
                    }
                    else
                    {
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeTL = new Point(94, 0);
                        ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeBR = new Point(fontWidth * 4 + 98, fontHeight);
                    }

                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).Draw(objGraphics);
                }
                else
                {
                    //add text object
                    shTextObjSceneSetup = new TextObject();
                    ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter password";
                    // Other unit types use fixed heading corners (60, 15) to (235, 34) and a field
                    // placed relative to the heading.
                    shTextObjSceneSetup.SetBottomRight(235, 34);
                    shTextObjSceneSetup.SetTopLeft(60, 15);

                    // The list is cleared again just before the heading is added, so the heading
                    // is sure to be at index 0 and the field at index 1.
                    _scrManagerScreens[0].ScreenShapes.Clear();
                    _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);
                    ((Shape)_scrManagerScreens[0].ScreenShapes[0]).Draw(objGraphics);

                    //add edit password object
                    shTextObjSceneSetup = new EditPassword();

                    // The field is added and drawn once so it has default corners, whose Y values
                    // are kept in the move below.
                    _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).Draw(objGraphics);

                    // The field starts two pixels right of the heading's right edge and is 45
                    // pixels wide. If that edge is 235, the field runs from x 237 to 282, with its
                    // Y values unchanged.
                    SceneLength = ((Shape)_scrManagerScreens[0].ScreenShapes[0]).ShapeBR.X + 2;
                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeTL = new Point(SceneLength, ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeTL.Y);
                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeBR = new Point(((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeTL.X + 45, ((Shape)_scrManagerScreens[0].ScreenShapes[1]).ShapeBR.Y);
                    ((Shape)_scrManagerScreens[0].ScreenShapes[1]).Draw(objGraphics);
                }
            }
            // Every layout path that creates the Graphics reaches this call; only the PLC path
            // returns early, and it returns before the Graphics is made.
            objGraphics.Dispose();
        }

        /// <summary>
        /// Adds the password screen for the product 710 at screen 0 only.
        /// </summary>
        /// <param name="iProductID">Product ID.</param>
        /// <param name="objTagMgr">Tag manager object.</param>
        ///Screen 0 is system screen and the default screens are added at screen 0, screen 1 , screen 2 and screen 3
        ///Currently we support password screen at screen 0 only.

        public void AddPasswordScreen_Prizm710_S0(int iProductID, TagManager objTagMgr)
        {
            // Builds a fixed Prizm 710 layout on screen 0: a heading and password field on one
            // row, then three key help lines below.
            Shape shTextObjSceneSetup = null;
            // Screen 0 is made before its key tasks are created. ProductIdentifier is set only
            // after both steps, unlike in AddPasswordScreen where it is set first.
            AddNewProjectScreen(0, iProductID);

            _scrManagerScreens[0].CreateDefaultScreenKeyTaskForPrizm_710PasswordScreen();

            CommonConstants.ProductIdentifier = iProductID;
            // As in AddPasswordScreen, an off-screen Graphics the size of screen 0 is used for
            // drawing and is disposed at the end.
            Graphics objGraphics = CommonConstants.CreateMemoryDC(_scrManagerScreens[0].Prizm3ScreenStructure._TopLeftX, _scrManagerScreens[0].Prizm3ScreenStructure._TopLeftY, _scrManagerScreens[0].Prizm3ScreenStructure._BottomRightX, _scrManagerScreens[0].Prizm3ScreenStructure._BottomRightY);

            // Clearing makes the heading index 0 and the password field index 1, which the
            // ScreenShapes[1] draw below relies on.
            _scrManagerScreens[0].ScreenShapes.Clear();

            //***** PANEL **********
            shTextObjSceneSetup = new TextObject();
            ((TextObject)shTextObjSceneSetup).TextObjectText = "Enter Password:";

            Shape.EV3Shape lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
            lobjEv3Object._Thickness = 1;
            shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
            shTextObjSceneSetup.SetBottomRight(191, 34); // height = 34
            // The heading spans x 10 to 191. The field below starts at x 195, so there is a
            // 4-pixel gap on the same row from y 15 to 34.
            shTextObjSceneSetup.SetTopLeft(10, 15);

            _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

            shTextObjSceneSetup.Draw(objGraphics);

            //***** Password Entry ****************
            shTextObjSceneSetup = new EditPassword();
            shTextObjSceneSetup.SetBottomRight(316, 34); // height=34
            shTextObjSceneSetup.SetTopLeft(195, 15);

            // The field is added before its font is set to 1. Its EV3 data is read but not
            // changed.
            _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);
            lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
            shTextObjSceneSetup.ShapeFont = 1;

            ((Shape)_scrManagerScreens[0].ScreenShapes[1]).Draw(objGraphics);

            //line 1
            shTextObjSceneSetup = new TextObject();
            // The three help lines are 20 to 24 pixels tall and start at x 10, at y 139, 170 and
            // 200. Each is given frame thickness 1.
            shTextObjSceneSetup.SetBottomRight(246, 159);
            shTextObjSceneSetup.SetTopLeft(10, 139);
            ((TextObject)shTextObjSceneSetup).TextObjectText = "ENT:Accept Password";
            _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

            lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
            lobjEv3Object._Thickness = 1;
            shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
            shTextObjSceneSetup.Draw(objGraphics);


            //Line 2
            shTextObjSceneSetup = new TextObject();
            shTextObjSceneSetup.SetBottomRight(226, 190);
            shTextObjSceneSetup.SetTopLeft(10, 170);
            ((TextObject)shTextObjSceneSetup).TextObjectText = "F1:Clear Password";
            _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

            lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
            lobjEv3Object._Thickness = 1;
            shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
            shTextObjSceneSetup.Draw(objGraphics);

            //Line 3
            shTextObjSceneSetup = new TextObject();
            shTextObjSceneSetup.SetBottomRight(136, 224);
            shTextObjSceneSetup.SetTopLeft(10, 200);
            ((TextObject)shTextObjSceneSetup).TextObjectText = "ESC: Abort";
            _scrManagerScreens[0].ScreenShapes.Add(shTextObjSceneSetup);

            lobjEv3Object = shTextObjSceneSetup.ev3ScreenObject;
            lobjEv3Object._Thickness = 1;
            shTextObjSceneSetup.ev3ScreenObject = lobjEv3Object;
            shTextObjSceneSetup.Draw(objGraphics);

            objGraphics.Dispose();
        }



        /// <summary>
        /// Adds the password screen for the product FP_5121 at screen 0 only.
        /// </summary>
        /// <param name="iProductID">Product ID.</param>
        /// <param name="objTagMgr">Tag manager object.</param>
        ///Screen 0 is system screen and the default screens are added at screen 0, screen 1 , screen 2 and screen 3
        ///Currently we support password screen at screen 0 only.

        public void AddPasswordScreen_5121_S0(int iProductID, TagManager objTagMgr)
        {
            // ProductIdentifier is set before the screen is created, so AddNewProjectScreen and
            // the screen's FP5121 routines run with the new product.
            CommonConstants.ProductIdentifier = iProductID;
            AddNewProjectScreen(0, iProductID);
            // Key tasks are attached first. Then the screen places its own password objects and
            // gets the tag manager for them.
            _scrManagerScreens[0].CreateScreenKeyTaskFor_FP5121();
            _scrManagerScreens[0].AddObjectsOn_5121PswScreen(iProductID, objTagMgr);
        }

        /// <summary>
        /// Sets the height and width of the base screen using an input BottomX and BottomY values.
        /// </summary>
        /// <param name="shBottomRightX">Bottom right X.</param>
        /// <param name="shBottomRightY">Bottom right Y.</param>
        public void SetBaseScreenHeightWidth(short shBottomRightX, short shBottomRightY)
        {
            // Only screens whose _BasePopupType is 0 are resized; every other screen keeps its
            // bottom-right corner.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].Prizm3ScreenStructure._BasePopupType == 0)
                {
                    _scrManagerScreens[i].ScreenBottomRightX = shBottomRightX;
                    _scrManagerScreens[i].ScreenBottomRightY = shBottomRightY;
                }
            }

        }

        /// <summary>
        /// Sets the screen block list (colors in Palette) after loading an older version of the project
        /// </summary>
        /// <param name="piScreenNumber">Screen number.</param>
        /// <param name="plstScreenBlockList">Screen block list,colors in Palette.</param>
        public void SetScreenBlockList(int piScreenNumber, List<CommonConstants.BlockList> plstScreenBlockList)
        {
            // Only the first screen with this number gets the list. The method then returns, and
            // an unknown number changes nothing.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == piScreenNumber)
                {
                    // The old block object list is emptied before the screen's reference is
                    // replaced by the caller's list.
                    _scrManagerScreens[i].ScreenBlockObjectList.Clear();
                    _scrManagerScreens[i].ScreenBlockObjectList = plstScreenBlockList;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the tag IDs that screen piScreenNumber reports as unique. The screen must exist,
        /// because the index is used here without a -1 check.
        /// </summary>
        public List<int> GetUniqueTagidList(int piScreenNumber)
        {
            List<int> lstUniqueTagDBIds = new List<int>();
            int i = GetScreenIndex(piScreenNumber);

            lstUniqueTagDBIds = _scrManagerScreens[i].GetUniqueTagIdList();

            return lstUniqueTagDBIds;
        }

        /// <summary>
        /// Gathers ladder-task info for screens across every PLC task that TaskManager reports for
        /// execution, in task order.
        /// </summary>
        public List<CommonConstants.ScreenLadderTaskInfo> GetScreenLadderTaskInfo()
        {
            List<int> liLadderTasks = new List<int>();
            List<CommonConstants.ScreenLadderTaskInfo> lstScreenLadderInfo = new List<CommonConstants.ScreenLadderTaskInfo>();
            List<CommonConstants.ScreenLadderTaskInfo> lstScreenLadderInfoTemp = new List<CommonConstants.ScreenLadderTaskInfo>();

            liLadderTasks = TaskManager.GetExecutePlcTaskIds();

            for (int i = 0; i < liLadderTasks.Count; i++)
            {
                // The accumulated list is passed by ref, so the overload receives what earlier
                // tasks produced. Its returned entries are then appended.
                lstScreenLadderInfoTemp = GetScreenLadderTaskInfo(liLadderTasks[i], ref lstScreenLadderInfo);

                for (int j = 0; j < lstScreenLadderInfoTemp.Count; j++)
                    lstScreenLadderInfo.Add(lstScreenLadderInfoTemp[j]);
            }

            return lstScreenLadderInfo;
        }

        /// <summary>
        /// Forwards a property change to the active screen if there is one, and always marks the
        /// manager dirty, even when no active screen is found.
        /// </summary>
        public void PropertyChange()
        {
            int i = GetScreenIndex(CommonConstants.iActiveScreenNumber);
            if (i != -1)
            {
                _scrManagerScreens[i].PropertyChange();
            }
            DirtyFlag = true;
        }



        /// <summary>
        /// Returns the first matching screen's object IDs, or a new empty list when no screen has
        /// the number.
        /// </summary>
        public List<uint> GetShapeObjectIdList(int piScreenNumber)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == piScreenNumber)
                    return _scrManagerScreens[i].GetScreenShapeObjectIdList();
            }

            return new List<uint>();
        }

        /// <summary>
        /// Sets the screen shape object identifier list.
        /// </summary>
        /// <param name="piScreenNumber">Screen number.</param>
        /// <param name="plstuiScreenObjectList">Plstui screen object list.</param>
        public void SetScreenShapeObjectIdList(int piScreenNumber, List<uint> plstuiScreenObjectList)
        {
            // Only the first screen with the number gets the ID list; later duplicates are not
            // visited.
            int j = 0;

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == piScreenNumber)
                {
                    _scrManagerScreens[i].SetScreenShapeObjectIdList(plstuiScreenObjectList);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the name of the screen name from screen number.
        /// </summary>
        /// <returns>The screen name from screen number.</returns>
        /// <param name="piScreenNumber">Screen number.</param>
        public string GetScreenNamefromScreenNumber(int piScreenNumber)
        {
            // The first screen with the number wins. An empty string means no screen matched, so
            // it cannot be told apart from a screen that has an empty name.
            for (int j = 0; j < _scrManagerScreens.Count; j++)
            {
                if (_scrManagerScreens[j].ScreenNumber == piScreenNumber)
                {
                    return _scrManagerScreens[j].ScreenName;
                }
            }

            return "";
        }

        /// <summary>
        /// Numbers are listed in the order of _scrManagerScreens and include every screen type,
        /// screen 0 and factory screens among them.
        /// </summary>
        public List<int> GetScreenNumberList()
        {
            List<int> olstScreenNumer = new List<int>();

            for (int i = 0; i < _scrManagerScreens.Count; i++)
                olstScreenNumer.Add((int)_scrManagerScreens[i].ScreenNumber);

            return olstScreenNumer;
        }

        /// <summary>
        /// Exports the objects info.
        /// </summary>
        /// <param name="pFileStream">File stream.</param>
        /// <param name="pExportObjInfo">Export object info.</param>
        public void ExportObjectsInfo(FileStream pFileStream, CommonConstants.ExportObjectsInfo pExportObjInfo)
        {
            // Screens are exported in the order of the requested numbers, not the order in
            // _scrManagerScreens. Numbers with no screen are skipped, and a number requested twice
            // is exported twice.
            for (int i = 0; i < pExportObjInfo._ScreenNo.Count; i++)
            {
                for (int j = 0; j < _scrManagerScreens.Count; j++)
                {
                    // Convert.ToUInt16 throws OverflowException for a requested number outside 0
                    // to 65535, which stops the export partway.
                    if (_scrManagerScreens[j].ScreenNumber == Convert.ToUInt16(pExportObjInfo._ScreenNo[i]))
                    {
                        _scrManagerScreens[j].ExportObjectsInfo(pFileStream, pExportObjInfo);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Exports the objects info for StreamWriter.
        /// </summary>
        /// <param name="pStreamWriter">Stream writer.</param>
        /// <param name="pExportObjInfo">Export object info.</param>
        public void ExportObjectsInfoforStreamWriter(StreamWriter pStreamWriter, CommonConstants.ExportObjectsInfo pExportObjInfo)
        {
            // Same lookup as ExportObjectsInfo, but writes through a StreamWriter and the screen's
            // stream-writer export.
            for (int i = 0; i < pExportObjInfo._ScreenNo.Count; i++)
            {
                for (int j = 0; j < _scrManagerScreens.Count; j++)
                {
                    if (_scrManagerScreens[j].ScreenNumber == Convert.ToUInt16(pExportObjInfo._ScreenNo[i]))
                    {
                        _scrManagerScreens[j].ExportObjectsInfoStreamWriter(pStreamWriter, pExportObjInfo);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Determines whether the screen name is already used by another screen.
        /// </summary>
        /// <returns><c>true</c>, if the screen name is present, <c>false</c> otherwise.</returns>
        /// <param name="pstrScreenName">Screen name.</param>
        /// <param name="piScreenNumber">Screen number being named.</param>
        public bool IsScreenNamePresent(string pstrScreenName, int piScreenNumber)
        {
            //If name is "Main" and support Ladder logic, return true 
            string lSubStr = "Main";
            // With IEC ladder support on, "Main" in any letter case counts as taken, even if no
            // screen has that name. All other comparisons below are case-sensitive.
            if (CommonConstants.g_Support_IEC_Ladder && pstrScreenName.ToLower() == lSubStr.ToLower())
                return true;

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                // Factory screens are never compared, so their names can be reused.
                if (_scrManagerScreens[i].ScreenType == Convert.ToInt32(ScreenType.Factory).ToString())
                {
                    continue;
                }
                else if (CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].ScreenName == pstrScreenName)
                    {
                        return true;
                    }
                }
                else if (_scrManagerScreens[i].ScreenNumber != piScreenNumber)
                {
                    if (_scrManagerScreens[i].ScreenName == pstrScreenName)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the name of the screen name.
        /// </summary>
        /// <param name="pstrScreenName">Screen name.</param>
        /// <param name="piCurrentScreenNumber">Current screen number.</param>
        public void SetScreenName(string pstrScreenName, int piCurrentScreenNumber)
        {
            // Every screen with this number is renamed and flagged, not just the first one.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == piCurrentScreenNumber)
                {
                    _scrManagerScreens[i].ScreenName = pstrScreenName;
                    _scrManagerScreens[i].ScreenFlag = true;
                }
            }
        }

        /// <summary>
        /// Imports the objects info.
        /// </summary>
        /// <param name="pImportObj">Import object.</param>
        public ImportObjectErrorsAndWarnings ImportObjectsInfo(CommonConstants.ImportObj pImportObj,
            List<int> piLanguageIds, List<string> plstLanguageNotPresent)
        {
            // Starts as None, so an empty screen list returns None rather than
            // ScreenName_NotPresent.
            ImportObjectErrorsAndWarnings omImportObjErrAndWarn = ImportObjectErrorsAndWarnings.None;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                // The screen is matched by name, not number. The first screen with the import's
                // name gets the import, and the loop stops with that screen's result.
                if (_scrManagerScreens[i].ScreenName == pImportObj._ScreenName)
                {
                    omImportObjErrAndWarn = _scrManagerScreens[i].ImportObjectsInformation(pImportObj, piLanguageIds, plstLanguageNotPresent);

                    break;
                }
                else
                {
                    // Each non-matching screen sets ScreenName_NotPresent. That value is the
                    // result only if the loop ends without finding the name.
                    omImportObjErrAndWarn = ImportObjectErrorsAndWarnings.ScreenName_NotPresent;

                }
            }
            return omImportObjErrAndWarn;
        }

        public bool IsScreenUsedInDataEntryObject(int pScreenNumber)
        {
            // Only screen numbers above 65000 are checked against data entry objects. For example,
            // 65001 is checked, while 65000 or lower always returns false.
            if (pScreenNumber > 65000)
            {
                if (IsDataEntryObjectIsAssigned(pScreenNumber))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified pilstScreenNumber is object present.
        /// </summary>
        /// <returns><c>true</c> if the specified pilstScreenNumber is object present; otherwise, <c>false</c>.</returns>
        /// <param name="pilstScreenNumber">Screen Numbers List.</param>
        public bool IsObjectPresent(List<int> pilstScreenNumber)
        {
            // For each requested number, only the first screen with that number is asked. The
            // method returns true as soon as any such screen reports an object.
            for (int i = 0; i < pilstScreenNumber.Count; i++)
            {
                for (int j = 0; j < _scrManagerScreens.Count; j++)
                {
                    if (pilstScreenNumber[i] == _scrManagerScreens[j].ScreenNumber)
                    {
                        if (_scrManagerScreens[j].IsObjectPresent())
                            return true;

                        break;
                    }
                }
            }

            return false;
        }

        public bool GetIsbjectonPopUpScreen(int piShapeId)
        {
            bool blnIsbjectonPopUpScreen = false;
            // Every screen holding the shape is checked. A match on a non-popup screen does not
            // stop the search; only a match on a popup screen does.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].IsScreenContainsShape(piShapeId))
                {
                    // ScreenType is stored as a string and converted to a byte here for comparison
                    // with ScreenType.PopUp.
                    byte lScreenType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    if (lScreenType == (byte)ScreenType.PopUp)
                    {
                        blnIsbjectonPopUpScreen = true;
                        break;
                    }
                }
            }

            return blnIsbjectonPopUpScreen;
        }

        public List<CommonConstants.ScreenInformation> GetScreensInformationForPrinting()
        {
            CommonConstants.ScreenInformation olstScreensInformation;

            olstScreensInformation = new CommonConstants.ScreenInformation();

            List<CommonConstants.ScreenInformation> olstScreensInformation_List = new List<CommonConstants.ScreenInformation>();

            string lstrTemp = "";

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                // Screen 0 and factory screens are left out of the printing list.
                if (_scrManagerScreens[i].ScreenNumber != 0 && _scrManagerScreens[i].ScreenType != Convert.ToInt32(ScreenType.Factory).ToString())
                {
                    lstrTemp = "";
                    // Screen numbers are padded with leading zeros to five digits, so 42 becomes
                    // "00042". Numbers with five or more digits are left as they are.
                    for (int k = _scrManagerScreens[i].ScreenNumber.ToString().Length; k < 5; k++)
                        lstrTemp += "0";

                    lstrTemp += _scrManagerScreens[i].ScreenNumber.ToString();

                    olstScreensInformation._ScreenNumber = lstrTemp;
                    olstScreensInformation._ScreenName = _scrManagerScreens[i].ScreenName;

                    olstScreensInformation_List.Add(olstScreensInformation);
                }
            }

            return olstScreensInformation_List;
        }

        /// <summary>
        /// This will be reset the all objects to zero value of Pixel X axis, and pixel Height axis, For export only.
        /// </summary>
        public void RefreshPixelInfo()
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                // Each screen resets its own objects' pixel values; the manager only loops over
                // them.
                _scrManagerScreens[i].RefreshPixelInfo();
            }
        }

        /// <summary>
        /// Determines whether this instance is historical trend present.
        /// </summary>
        /// <returns><c>true</c> if this instance is historical trend present; otherwise, <c>false</c>.</returns>
        public bool IsHistoricalTrendPresent()
        {
            // True as soon as any screen reports a historical trend; false for an empty screen
            // list.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].IsHistoricalTrendPresent)
                    return true;
            }
            return false;
        }

        public void GetPictureBytes()
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                // Each screen loads its own picture bytes. Nothing is returned to the caller.
                _scrManagerScreens[i].GetPictureBytes();
            }
        }

        /// <summary>
        /// Get the count of Base screen
        /// </summary>
        /// <returns>Count of Base screen</returns>
        public int GetTotalBaseScreenCount()
        {
            // Counts screens whose type byte equals ScreenType.Base.
            int l_BaseScreenCount = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte l_ScreenType;

                l_ScreenType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                if (l_ScreenType == Convert.ToByte(ScreenType.Base))
                {
                    l_BaseScreenCount++;
                }
            }
            // Returns one less than the number counted: three base screens give 2, and a project
            // with none gives -1.
            return l_BaseScreenCount - 1;
        }

        /// <summary>
        /// Get the count of Templete screen
        /// </summary>
        /// <returns>Count of Templete</returns>
        public int GetTotalTemplateScreenCount()
        {
            int l_TemplateScreenCount = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte l_ScreenType;

                l_ScreenType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                // Unlike the base count, template screens are counted in full, with no
                // subtraction.
                if (l_ScreenType == Convert.ToByte(ScreenType.Template))
                {
                    l_TemplateScreenCount++;
                }
            }
            return l_TemplateScreenCount;
        }

        public void ClearScreenBlockList()
        {
            int iFactoryScreenCount = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte l_ScreenType;

                l_ScreenType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                // The full type byte is compared with ScreenType.Factory, as in the counting
                // methods above.
                if (l_ScreenType != Convert.ToByte(ScreenType.Factory))
                {
                    // Only each screen's ScreenBlockObjectList is emptied; ScreenBlockList, which
                    // AssignScreenBlockList replaces, is not touched.
                    _scrManagerScreens[i].ScreenBlockObjectList.Clear();
                }
            }
        }

        public void ShowCommentArea(int ScreenNumber)
        {
            int i = -1;
            // The screen with this number must be a LadderScreen: the cast below throws
            // InvalidCastException for any other screen type, while an unknown number does
            // nothing.
            i = GetScreenIndex(ScreenNumber);

            if (i != -1)
            {
                ((LadderScreen)_scrManagerScreens[i]).ShowCommentArea(ScreenNumber);
            }
        }
    }
}
