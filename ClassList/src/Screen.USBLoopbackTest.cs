/*
 * Builds the shapes of a USB loopback test screen: a heading, four lines that frame an instruction
 * to join the host and device ports with an A to B cable, and OK and Prev bit buttons. The layout
 * is chosen by product id. Products compatible with 4043 or 4070 go through the shared
 * SetPropertiesOf helpers, which receive the running _objZLevel, bumped after every shape so each
 * shape takes the next level. Other products get shapes built by hand, appended to _screenShapes
 * and drawn onto a memory graphics context with fixed z-levels. That context is disposed at the
 * end.
 */
using System;
using System.Drawing;

namespace ClassList
{
    //Screen Object
    public partial class Screen
    {
        /// <summary>
        /// Adds the USB TEST Screen
        /// </summary>
        /// <param name="piProductId">Product Id</param>
        public void AddUSBTestOnScreen(int piProductId,int piScreenNo)
        {
            // The 4043 test runs before the 4070 test, so a product that passes both gets the 4043
            // layout. Both of these branches create the same ten shapes in the same order: a
            // heading, three instruction texts, four frame lines, then the OK and Prev buttons.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // The arguments 26, 0 and 236 are the same on every text call in this method. The
                // third argument is 2 for the heading and 1 for the instruction rows in this
                // branch. Each call takes the current _objZLevel and a trailing false.
                SetPropertiesOfTextObject4030(26, 0, 2, 236, 444, 40, 36, 8, "USB LOOPBACK TEST", (_objZLevel), false);
                // Bumping after each shape gives every shape its own level in call order. If
                // _objZLevel starts at n, the ten shapes of this branch take n through n+9, and
                // _objZLevel is left at n+10 for whatever is added next.
                _objZLevel = _objZLevel + 1;

                // The instruction sentence is split across three text objects, "Connect USB Host
                // to USB Device", "Port with USB A to B cabel and" and "Press OK". Each piece only
                // makes sense when read in this order.
                SetPropertiesOfTextObject4030(26, 0, 1, 236, 432, 108, 60, 92, "Connect USB Host to USB Device", (_objZLevel), false);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfTextObject4030(26, 0, 1, 236, 431, 135, 60, 119, "Port with USB A to B cabel and", (_objZLevel), false);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfTextObject4030(26, 0, 1, 236, 178, 159, 61, 143, "Press OK", (_objZLevel), false);
                _objZLevel = _objZLevel + 1;

                // The four line calls form a box around the instruction rows. The top edge runs at
                // y 79 from x 436 to 51, the bottom edge at y 172 from x 436 to 50, the left edge
                // at x 50 from y 172 to 79, and the right edge at x 436 from y 171 to 80.
                SetPropertiesOfLineObject(436, 79, 51, 79, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfLineObject(436, 172, 50, 172, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfLineObject(50, 172, 50, 79, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfLineObject(436, 171, 436, 80, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;
                //Ok button
                SetPropertiesOfBitButtonObject(101, 1, 2, 283, 228, 197, 191, "OK", (_objZLevel), 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;

                // The OK and Prev buttons differ in their first argument (101 and 240), their
                // label and their coordinates. They take the two z-levels after the frame lines,
                // so in this branch they sit above every other shape added here.
                SetPropertiesOfBitButtonObject(240, 1, 2, 473, 265, 395, 227, "Prev", (_objZLevel), 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // This branch creates the same ten shapes as the 4043 branch, with larger
                // coordinates. The third argument is 2 on all four text calls, so the instruction
                // rows share the heading's setting instead of using 1.
                SetPropertiesOfTextObject4030(26, 0, 2, 236, 611, 44, 189, 12, "USB LOOPBACK TEST", (_objZLevel), false);
                _objZLevel = _objZLevel + 1;


                // The sentence breaks at different places than in the 4043 branch: "Port with USB
                // A to B" on one row, then " cabel and Press OK" with a leading space on the next.
                SetPropertiesOfTextObject4030(26, 0, 2, 236, 763, 161, 40, 129, "Connect USB Host to USB Device", (_objZLevel), false);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfTextObject4030(26, 0, 2, 236, 528, 202, 42, 170, "Port with USB A to B", (_objZLevel), false);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfTextObject4030(26, 0, 2, 236, 480, 244, 39, 212, " cabel and Press OK", (_objZLevel), false);
                _objZLevel = _objZLevel + 1;

                // The frame is a box with corners at x 32 and x 768 and y 114 and y 260. The right
                // edge sits at x 769. The left edge is drawn before the bottom edge here, unlike
                // the 4043 branch, so their z-levels come out in the other order.
                SetPropertiesOfLineObject(768, 114, 32, 114, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfLineObject(32, 259, 32, 114, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfLineObject(768, 260, 32, 260, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfLineObject(769, 259, 769, 114, (_objZLevel), piProductId);
                _objZLevel = _objZLevel + 1;
                //Ok button
                SetPropertiesOfBitButtonObject(101, 1, 2, 473, 356, 327, 304, "OK", (_objZLevel), 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;

                // Prev is called last, so it takes the highest z-level of the ten shapes.
                // _objZLevel is then bumped past it.
                SetPropertiesOfBitButtonObject(240, 1, 2, 793, 474, 701, 429, "Prev", (_objZLevel), 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
            }
            else
            {
                // Every Draw call in this branch renders into this one memory context. Its bounds
                // come from the Prizm3ScreenStructure corners whatever the product id. The context
                // is disposed once both buttons are drawn.
                Graphics graphicsDC = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
                //Add Heading
                TextObject lTextObject = new TextObject();
                // The heading is appended to _screenShapes before any property is set. The element
                // at Count - 1 is this same object, reached through its Shape type, and later
                // settings change the shape already stored in the list.
                _screenShapes.Add(lTextObject);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                // Animation is turned off and the border is set to 0. Font 1 is the default for
                // the heading and is raised to 2 only for the 4070 and 4121 layouts below.
                lTextObject.ShowHideAnimation = false;
                lTextObject.ShapeBorder = 0;
                lTextObject.ShapeFont = 1; // LUCIDA_BOLD_FONT10;
                // Ids 5712 and 5710 use the smallest layout, with the heading box from (16, 8) to
                // (228, 32). The bottom-right corner is always set before the top-left in this
                // method.
                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    lTextObject.SetBottomRight(228, 32);
                    lTextObject.SetTopLeft(16, 8);
                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801) || (piProductId == 1250) || (piProductId == 1230))
                {
                    // The 4070 test comes before the 4121 test, so a value compatible with both
                    // takes the (196, 17) to (644, 113) box.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        lTextObject.SetBottomRight(644, 113);
                        lTextObject.SetTopLeft(196, 17);
                        lTextObject.ShapeFont = 2;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lTextObject.SetBottomRight(624, 69);
                        lTextObject.SetTopLeft(198, 26);
                        lTextObject.ShapeFont = 2;
                    }
                    else
                    {
                        // This is the fallback when ProductIdentifier is compatible with neither
                        // 4070 nor 4121: a box from (56, 8) to (268, 32) with font 1 kept.
                        lTextObject.SetBottomRight(268, 32);
                        lTextObject.SetTopLeft(56, 8);
                    }
                }

                // SetTotalSize is called only after the corner setters above have run for the
                // chosen layout.
                lTextObject.SetTotalSize();
                lTextObject.TextObjectText = "USB LOOPBACK TEST";
                lTextObject._shapeID = DrawingObjects.TEXTOBJECT;

                // Ids 3503, 5708, 5712, 1250 and 1230 get SetColorOfText with the heading string
                // and a white background. Ids 5706, 3801 and 5710 only get a light gray
                // background. The same split is repeated for every text object below.
                if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5712) || (piProductId == 1250) || (piProductId == 1230))
                {
                    lTextObject.SetColorOfText("USB LOOPBACK TEST");
                    lTextObject.ShapeBgColor = (int)TrackColorIndex.WHITE;
                }
                else if ((piProductId == 5706) || (piProductId == 3801) || (piProductId == 5710))
                {
                    lTextObject.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                }

                // The heading uses a fixed z-level of 1. This branch never reads or advances
                // _objZLevel.
                lTextObject._shapeZLevel = 1;

                lTextObject.Draw(graphicsDC);

                //Drawing the lines
                Line lLine = new Line();
                // Four lines are added, each with its own fixed z-level from 2 to 5. Together they
                // frame the instruction text: lLine is the top edge, lLine1 the bottom, lLine2 the
                // left and lLine3 the right.
                _screenShapes.Add(lLine);
                lLine._shapeID = DrawingObjects.LINE;

                // All three animation flags are cleared on each line before it is positioned.
                lLine.ColorAnimation = false;
                lLine.FlashAnimation = false;
                lLine.ShowHideAnimation = false;

                // For 5712 and 5710 the frame is the rectangle from (10, 74) to (230, 153). This
                // line is its top edge: both corners share y 74 and span x 10 to 230.
                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    lLine.SetBottomRight(230, 74);
                    lLine.SetTopLeft(10, 74);
                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                {
                    lLine.SetBottomRight(303, 60);
                    lLine.SetTopLeft(28, 60);
                }
                else if ((piProductId == 1250) || (piProductId == 1230))
                {
                    // For 1250 and 1230 the 4070 layout puts the top edge at y 77 from x 22 to
                    // 762, and the 4121 layout puts it at y 103 from x 26 to 766.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        lLine.SetBottomRight(762, 77);
                        lLine.SetTopLeft(22, 77);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lLine.SetBottomRight(766, 103);
                        lLine.SetTopLeft(26, 103);
                    }
                    else
                    {
                        lLine.SetBottomRight(303, 60);
                        lLine.SetTopLeft(21, 60);
                    }
                }
                // The lines take z-levels 2, 3, 4 and 5 in the order they are created.
                lLine._shapeZLevel = 2;

                lLine.Draw(graphicsDC);

                // lLine1 is the bottom edge. For 5712 and 5710 it runs at y 153, closing the
                // rectangle started at y 74. For the four-id group it sits at y 133 and ends at x
                // 302, one pixel short of the top edge's 303.
                Line lLine1 = new Line();
                _screenShapes.Add(lLine1);
                lLine1._shapeID = DrawingObjects.LINE;

                lLine1.ColorAnimation = false;
                lLine1.FlashAnimation = false;
                lLine1.ShowHideAnimation = false;

                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    lLine1.SetBottomRight(230, 153);
                    lLine1.SetTopLeft(10, 153);
                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                {
                    lLine1.SetBottomRight(302, 133);
                    lLine1.SetTopLeft(28, 133);
                }
                else if ((piProductId == 1250) || (piProductId == 1230))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        lLine1.SetBottomRight(760, 252);
                        lLine1.SetTopLeft(21, 252);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lLine1.SetBottomRight(767, 290);
                        lLine1.SetTopLeft(26, 290);
                    }
                    else
                    {
                        lLine1.SetBottomRight(302, 133);
                        lLine1.SetTopLeft(20, 133);
                    }
                }
                lLine1._shapeZLevel = 3;

                lLine1.Draw(graphicsDC);

                // lLine2 is the left edge, so both of its corners share one x. For 5712 and 5710
                // that is x 10, from y 74 down to y 153.
                Line lLine2 = new Line();
                _screenShapes.Add(lLine2);
                lLine2._shapeID = DrawingObjects.LINE;

                lLine2.ColorAnimation = false;
                lLine2.FlashAnimation = false;
                lLine2.ShowHideAnimation = false;

                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    lLine2.SetBottomRight(10, 153);
                    lLine2.SetTopLeft(10, 74);
                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                {
                    lLine2.SetBottomRight(28, 133);
                    lLine2.SetTopLeft(28, 60);
                }
                else if ((piProductId == 1250) || (piProductId == 1230))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // In the 4070 layout the left edge reaches y 253, one pixel past the
                        // bottom edge at y 252.
                        lLine2.SetBottomRight(21, 253);
                        lLine2.SetTopLeft(21, 77);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lLine2.SetBottomRight(26, 290);
                        lLine2.SetTopLeft(26, 101);
                    }
                    else
                    {
                        lLine2.SetBottomRight(20, 133);
                        lLine2.SetTopLeft(20, 60);
                    }
                }
                lLine2._shapeZLevel = 4;

                lLine2.Draw(graphicsDC);

                // lLine3 is the right edge. For 5712 and 5710 it runs at x 230 from y 74 to 153,
                // meeting the ends of the top and bottom edges.
                Line lLine3 = new Line();
                _screenShapes.Add(lLine3);
                lLine3._shapeID = DrawingObjects.LINE;

                lLine3.ColorAnimation = false;
                lLine3.FlashAnimation = false;
                lLine3.ShowHideAnimation = false;

                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    lLine3.SetBottomRight(230, 153);
                    lLine3.SetTopLeft(230, 74);
                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                {
                    lLine3.SetBottomRight(303, 133);
                    lLine3.SetTopLeft(303, 60);
                }
                else if ((piProductId == 1250) || (piProductId == 1230))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        lLine3.SetBottomRight(761, 252);
                        lLine3.SetTopLeft(761, 77);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lLine3.SetBottomRight(765, 288);
                        lLine3.SetTopLeft(765, 102);
                    }
                    else
                    {
                        lLine3.SetBottomRight(303, 133);
                        lLine3.SetTopLeft(303, 60);
                    }
                }
                lLine3._shapeZLevel = 5;

                lLine3.Draw(graphicsDC);
                //Setting the properties of the different texts within the line
                TextObject text1;
                // The four text references are assigned only inside the two branches below. For
                // any other product id no instruction text is created, and the frame lines keep
                // whatever position they had unset.
                TextObject text2;
                TextObject text3;
                TextObject text4;
                //--------------------------
                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    //Object 1
                    text1 = new TextObject();
                    // For 5712 and 5710 the sentence takes four rows in font 3. The rows start at
                    // y 78, 95, 112 and 130 and are each 24 pixels tall, so the 17 or 18 pixel
                    // step makes neighbouring boxes overlap.
                    _screenShapes.Add(text1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text1.ShowHideAnimation = false;
                    text1.ShapeBorder = 0;
                    text1.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    text1.SetBottomRight(176, 102);
                    text1.SetTopLeft(16, 78);

                    text1.SetTotalSize();
                    text1.TextObjectText = "Connect USB Host To";
                    text1._shapeID = DrawingObjects.TEXTOBJECT;

                    // Only 5712 gets SetColorOfText and white. 5710 gets light gray. No other id
                    // reaches this branch.
                    if (piProductId == 5712)
                    {
                        text1.SetColorOfText("Connect USB Host To");
                        text1.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if (piProductId == 5710)
                    {
                        text1.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    // The four instruction rows take fixed z-levels 6 through 9, after the heading
                    // at 1 and the lines at 2 to 5.
                    text1._shapeZLevel = 6;

                    text1.Draw(graphicsDC);
                    //Object 2
                    text2 = new TextObject();
                    _screenShapes.Add(text2);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text2.ShowHideAnimation = false;
                    text2.ShapeBorder = 0;
                    text2.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    text2.SetBottomRight(144, 119);
                    text2.SetTopLeft(16, 95);

                    text2.SetTotalSize();
                    text2.TextObjectText = "USB Device Port";
                    text2._shapeID = DrawingObjects.TEXTOBJECT;

                    if (piProductId == 5712)
                    {
                        text2.SetColorOfText("USB Device Port");
                        text2.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if (piProductId == 5710)
                    {
                        text2.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    text2._shapeZLevel = 7;

                    text2.Draw(graphicsDC);
                    //Object3
                    text3 = new TextObject();
                    _screenShapes.Add(text3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text3.ShowHideAnimation = false;
                    text3.ShapeBorder = 0;
                    text3.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    text3.SetBottomRight(144, 136);
                    text3.SetTopLeft(16, 112);

                    text3.SetTotalSize();
                    text3.TextObjectText = "with USB A to B";
                    text3._shapeID = DrawingObjects.TEXTOBJECT;

                    if (piProductId == 5712)
                    {
                        text3.SetColorOfText("with USB A to B");
                        text3.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if (piProductId == 5710)
                    {
                        text3.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    text3._shapeZLevel = 8;

                    text3.Draw(graphicsDC);
                    //Object 4
                    text4 = new TextObject();
                    _screenShapes.Add(text4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text4.ShowHideAnimation = false;
                    text4.ShapeBorder = 0;
                    text4.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    text4.SetBottomRight(167, 154);
                    text4.SetTopLeft(15, 130);

                    text4.SetTotalSize();
                    text4.TextObjectText = "Cable and Press OK";
                    text4._shapeID = DrawingObjects.TEXTOBJECT;

                    if (piProductId == 5712)
                    {
                        text4.SetColorOfText("Cable and Press OK");
                        text4.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if (piProductId == 5710)
                    {
                        text4.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    text4._shapeZLevel = 9;

                    text4.Draw(graphicsDC);

                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801) || (piProductId == 1250) || (piProductId == 1230))
                {
                    //Object 1
                    text1 = new TextObject();
                    // For the six-id group the sentence is split into "Connect USB Host To USB
                    // Device", "Port with USB A to B", "Cable and Press" and a separate "OK". Each
                    // piece follows the same pattern of font 3, coordinates, text and colour.
                    _screenShapes.Add(text1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text1.ShowHideAnimation = false;
                    text1.ShapeBorder = 0;
                    text1.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    // The four ids 3503, 5708, 5706 and 3801 take fixed coordinates. Only 1250 and
                    // 1230 look at ProductIdentifier, and in its 4070 or 4121 layouts the font is
                    // raised to 2 to match the larger heading.
                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                    {
                        text1.SetBottomRight(288, 91);
                        text1.SetTopLeft(32, 67);
                    }
                    else if ((piProductId == 1250) || (piProductId == 1230))
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            text1.SetBottomRight(755, 158);
                            text1.SetTopLeft(34, 95);
                            text1.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            text1.SetBottomRight(760, 167);
                            text1.SetTopLeft(36, 124);
                            text1.ShapeFont = 2;
                        }
                        else
                        {
                            text1.SetBottomRight(297, 91);
                            text1.SetTopLeft(25, 67);
                        }
                    }
                    
                    text1.SetTotalSize();
                    text1.TextObjectText = "Connect USB Host To USB Device";
                    text1._shapeID = DrawingObjects.TEXTOBJECT;

                    // The colour split here is by piProductId alone: white with SetColorOfText for
                    // 3503, 5708, 1250 and 1230, and light gray for 5706 and 3801.
                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 1250) || (piProductId == 1230))
                    {
                        text1.SetColorOfText("Connect USB Host To USB Device");
                        text1.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if ((piProductId == 5706) || (piProductId == 3801))
                    {
                        text1.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    text1._shapeZLevel = 6;

                    text1.Draw(graphicsDC);
                    //Object 2
                    text2 = new TextObject();
                    _screenShapes.Add(text2);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text2.ShowHideAnimation = false;
                    text2.ShapeBorder = 0;
                    text2.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                    {
                        text2.SetBottomRight(209, 109);
                        text2.SetTopLeft(33, 85);
                    }
                    else if ((piProductId == 1250) || (piProductId == 1230))
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            text2.SetBottomRight(534, 195);
                            text2.SetTopLeft(32, 144);
                            text2.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            text2.SetBottomRight(524, 212);
                            text2.SetTopLeft(36, 179);
                            text2.ShapeFont = 2;
                        }
                        else
                        {
                            text2.SetBottomRight(289, 109);
                            text2.SetTopLeft(25, 85);
                        }
                    }

                    text2.SetTotalSize();
                    text2.TextObjectText = "Port with USB A to B";
                    text2._shapeID = DrawingObjects.TEXTOBJECT;

                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 1250) || (piProductId == 1230))
                    {
                        text2.SetColorOfText("Port with USB A to B");
                        text2.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if ((piProductId == 5706) || (piProductId == 3801))
                    {
                        text2.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    text2._shapeZLevel = 7;

                    text2.Draw(graphicsDC);
                    //Object3
                    text3 = new TextObject();
                    _screenShapes.Add(text3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text3.ShowHideAnimation = false;
                    text3.ShapeBorder = 0;
                    text3.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    // In the fixed layout, "Cable and Press" spans x 32 to 168 on the row from y
                    // 104 to 128. The "OK" object that follows is placed on that same row.
                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                    {
                        text3.SetBottomRight(168, 128);
                        text3.SetTopLeft(32, 104);
                    }
                    else if ((piProductId == 1250) || (piProductId == 1230))
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            text3.SetBottomRight(406, 236);
                            text3.SetTopLeft(32, 195);
                            text3.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            text3.SetBottomRight(394, 271);
                            text3.SetTopLeft(31, 234);
                            text3.ShapeFont = 2;
                        }
                        else
                        {
                            text3.SetBottomRight(170, 128);
                            text3.SetTopLeft(25, 104);
                        }
                    }

                    text3.SetTotalSize();
                    text3.TextObjectText = "Cable and Press";
                    text3._shapeID = DrawingObjects.TEXTOBJECT;

                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 1250) || (piProductId == 1230))
                    {
                        text3.SetColorOfText("Cable and Press");
                        text3.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if ((piProductId == 5706) || (piProductId == 3801))
                    {
                        text3.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    text3._shapeZLevel = 8;

                    text3.Draw(graphicsDC);
                    //Object 4
                    text4 = new TextObject();
                    _screenShapes.Add(text4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    text4.ShowHideAnimation = false;
                    text4.ShapeBorder = 0;
                    text4.ShapeFont = 3; // LUCIDA_BOLD_FONT7;
                    // "OK" is a separate object that sits to the right of "Cable and Press". In
                    // the fixed layout it spans x 160 to 184 at y 105 to 129, overlapping the end
                    // of the previous box by 8 pixels.
                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801))
                    {
                        text4.SetBottomRight(184, 129);
                        text4.SetTopLeft(160, 105);
                    }
                    else if ((piProductId == 1250) || (piProductId == 1230))
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            // In the 4070 layout the previous row ends at x 406 and "OK" starts at
                            // x 410, both near y 195 to 236.
                            text4.SetBottomRight(459, 231);
                            text4.SetTopLeft(410, 198);
                            text4.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            text4.SetBottomRight(457, 271);
                            text4.SetTopLeft(406, 237);
                            text4.ShapeFont = 2;
                        }
                        else
                        {
                            text4.SetBottomRight(190, 128);
                            text4.SetTopLeft(166, 104);
                        }
                    }

                    text4.SetTotalSize();
                    text4.TextObjectText = "OK";
                    text4._shapeID = DrawingObjects.TEXTOBJECT;

                    if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 1250) || (piProductId == 1230))
                    {
                        text4.SetColorOfText("OK");
                        text4.ShapeBgColor = (int)TrackColorIndex.WHITE;
                    }
                    else if ((piProductId == 5706) || (piProductId == 3801))
                    {
                        text4.ShapeBgColor = (int)TrackColorIndex.LIGHT_GRAY;
                    }

                    text4._shapeZLevel = 9;

                    text4.Draw(graphicsDC);
                }

                //Adding the Bitbutton to this screen
                BitWizard lBitbutton = new BitWizard();
                // The OK bit button is appended to the list before it is configured, like the
                // other shapes. SetDefaultProperties runs first so that the settings after it
                // override the defaults.
                _screenShapes.Add(lBitbutton);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;

                lBitbutton.SetDefaultProperties();
                lBitbutton.ShapeName = "Bit Button";
                lBitbutton._shapeID = DrawingObjects.BITBUTTON;

                // For the six-id group the button position depends on ProductIdentifier for every
                // id, as the heading does, rather than only for 1250 and 1230. Unlisted ids get no
                // position here.
                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    lBitbutton.SetBottomRight(194, 212);
                    lBitbutton.SetTopLeft(47, 174);
                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801) || (piProductId == 1250) || (piProductId == 1230))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        lBitbutton.SetBottomRight(470, 344);
                        lBitbutton.SetTopLeft(230, 269);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lBitbutton.SetBottomRight(419, 387);
                        lBitbutton.SetTopLeft(279, 312);
                    }
                    else
                    {
                        lBitbutton.SetBottomRight(240, 185);
                        lBitbutton.SetTopLeft(93, 147);
                    }
                }
                // The OK button gets its label through SetMenuScreenBitButtonValues, while Prev
                // below uses SetBitButtonValues. The black fill is set after the label call here
                // and before it on Prev.
                lBitbutton.ButtonStyle = (int)ButtonBorderStyle.RAISED;
                lBitbutton.SetMenuScreenBitButtonValues("OK", piProductId);
                lBitbutton.SetFillColor(System.Drawing.Color.Black);
                lBitbutton.LblPosition = 0;
                lBitbutton.LanguageIndex = 0;
                // The OK button's fixed z-level of 3 is the same number lLine1 uses. Prev uses 4,
                // the same as lLine2.
                lBitbutton._shapeZLevel = 3;

                lBitbutton.Draw(graphicsDC);

                //Bit button for previous screen
                BitWizard lBitbuttonPrev = new BitWizard();
                // The Prev button follows the same order as OK: append, apply defaults, name it,
                // position it, then style and label it.
                _screenShapes.Add(lBitbuttonPrev);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;

                lBitbuttonPrev.SetDefaultProperties();
                lBitbuttonPrev.ShapeName = "Bit Button";
                lBitbuttonPrev._shapeID = DrawingObjects.BITBUTTON;

                // For 5712 and 5710, Prev spans (178, 286) to (236, 316). In the fixed six-id
                // layout it spans (255, 208) to (310, 235).
                if ((piProductId == 5712) || (piProductId == 5710))
                {
                    lBitbuttonPrev.SetBottomRight(236, 316);
                    lBitbuttonPrev.SetTopLeft(178, 286);
                }
                else if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5706) || (piProductId == 3801) || (piProductId == 1250) || (piProductId == 1230))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        lBitbuttonPrev.SetBottomRight(790, 472);
                        lBitbuttonPrev.SetTopLeft(550, 397);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lBitbuttonPrev.SetBottomRight(786, 593);
                        lBitbuttonPrev.SetTopLeft(646, 518);
                    }
                    else
                    {
                        lBitbuttonPrev.SetBottomRight(310, 235);
                        lBitbuttonPrev.SetTopLeft(255, 208);
                    }
                }
                // Only Prev sets OnTextBorderStyle. Both buttons use the raised ButtonStyle, a
                // black fill, LblPosition 0 and LanguageIndex 0.
                lBitbuttonPrev.OnTextBorderStyle = RectBorderStyle.Raised;
                lBitbuttonPrev.ButtonStyle = (int)ButtonBorderStyle.RAISED;
                lBitbuttonPrev.SetFillColor(System.Drawing.Color.Black);
                lBitbuttonPrev.SetBitButtonValues("Prev", piProductId);

                lBitbuttonPrev.LblPosition = 0;
                lBitbuttonPrev.LanguageIndex = 0;
                lBitbuttonPrev._shapeZLevel = 4;

                // Prev is the last shape drawn into the memory context, which is disposed right
                // after. Any shape added to this branch must be drawn before that point.
                lBitbuttonPrev.Draw(graphicsDC);

                //Release the graphic object 
                graphicsDC.Dispose();
            }
        }
    }
}
