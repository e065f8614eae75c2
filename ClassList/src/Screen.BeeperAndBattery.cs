/*
 * Adds the widgets of two fixed system screens, a beeper settings page and a battery status page,
 * to this Screen, with the layout chosen by product id. For products that CommonConstants reports
 * as 4043- or 4070-compatible, each method passes literal arguments and captions to the
 * SetPropertiesOf... helpers and numbers the shapes through the shared _objZLevel counter, which
 * is incremented after every shape. For any other product, each shape is built by hand: it is
 * appended to _screenShapes, tagged with a DrawingObjects id, positioned from product-id groups
 * that further branch on the global CommonConstants.ProductIdentifier, given a fixed _shapeZLevel
 * and drawn into a temporary memory Graphics that is disposed at the end.
 */
using System.Drawing;
using System.Windows.Forms;


namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Builds the beeper settings page in one of three ways. Each way produces nine shapes: a
        /// heading, a rectangle, the "Test Keys" and "Invalid" captions, and five bit buttons,
        /// namely the system setup menu link, the "Valid" indicator and three beeper toggles. The
        /// 4043 test runs first, so a product id that both compatibility tests accept gets the 4043
        /// layout.
        /// </summary>
        public void AddBeeperOnScreen(int piProductId, int piScreenNo)
        {
            // Each helper call takes the current _objZLevel as the new shape's z-level, and the
            // increment after it gives the next shape a higher one, so call order is stacking
            // order. Entering with _objZLevel = 10, the heading gets 10, the rectangle 11 and the
            // last beeper toggle 18, and the counter is left at 19 for whatever the caller adds
            // next.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                SetPropertiesOfTextObject4030(26, 0, 2, 0xec, 0x1a4, 0x2c, 60, 12, "BEEPER SETTINGS", _objZLevel, false);
                _objZLevel++;
                // Added second, the rectangle gets a lower z-level than every caption and button
                // that follows it in this branch.
                SetPropertiesOfRectangleObject(0x1be, 0xab, 0x10c, 0x49, _objZLevel, piProductId, piScreenNo);
                _objZLevel++;
                SetPropertiesOfTextObject4030(0xb5, 1, 1, 0xec, 0x1a9, 0x79, 0x124, 0x58, "Test Keys", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(0x13, 1, 3, 0, 430, 0x9a, 0x160, 0x86, "Invalid", _objZLevel, false);
                _objZLevel++;
                // The same call with the same arguments appears in the 4043 branch of
                // AddBatteryStatusOnScreen, so moving the setup-menu button on one page means
                // editing both.
                SetPropertiesOfBitButtonObject(240, 1, 2, 0x1db, 0x10b, 0x138, 0xe1, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(0x13, 5, 0, 0x14f, 0x9a, 0x119, 0x86, "Valid", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // The three toggles share all arguments except the fifth and seventh, which step
                // 0x72, 0xb2, 0xf3 (114, 178, 243) and 0x3a, 0x7a, 0xbb (58, 122, 187): a step of
                // 64 and then 65 for each toggle.
                SetPropertiesOfBitButtonObject(0x70, 0, 0, 0xde, 0x72, 0x18, 0x3a, "Beeper is On", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(0x70, 0, 0, 0xde, 0xb2, 0x18, 0x7a, "Valid Key Beeper On", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(0x70, 0, 0, 0xde, 0xf3, 0x18, 0xbb, "InvalidKey Beeper On", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // Same nine shapes in the same order as the 4043 branch, with larger values in the
                // later arguments. The first four arguments of every call match the 4043 branch,
                // except for the third argument of the two caption calls.
                SetPropertiesOfTextObject4030(26, 0, 2, 0xec, 0x249, 0x3e, 0xd7, 20, "BEEPER SETTINGS", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfRectangleObject(720, 0x148, 0x1d0, 170, _objZLevel, piProductId, piScreenNo);
                _objZLevel++;
                SetPropertiesOfTextObject4030(0xb5, 1, 2, 0xec, 0x2c3, 0xe7, 0x1df, 0xba, "Test Keys", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(0x13, 1, 1, 0, 0x2bb, 0x128, 600, 0x10a, "Invalid", _objZLevel, false);
                _objZLevel++;
                // The identical setup-menu call appears in the 4070 branch of
                // AddBatteryStatusOnScreen.
                SetPropertiesOfBitButtonObject(240, 1, 2, 0x318, 0x1d8, 600, 0x19d, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(0x13, 5, 0, 0x248, 0x12a, 0x1e6, 0x107, "Valid", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // Here the toggles' fifth and seventh arguments step by 96 and then 102 (200, 296,
                // 398 and 126, 222, 324) instead of by 64 and 65.
                SetPropertiesOfBitButtonObject(0x70, 0, 0, 320, 200, 0x55, 0x7e, "Beeper is On", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(0x70, 0, 0, 320, 0x128, 0x55, 0xde, "Valid Key Beeper On", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(0x70, 0, 0, 320, 0x18e, 0x55, 0x144, "InvalidKey Beeper On", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
            }
            else
            {
                Shape.EV3Shape shapeSize = new Shape.EV3Shape();
                // The memory Graphics spans the corners of Prizm3ScreenStructure, cast to int.
                // Every hand-built shape below draws into it. It is disposed at the end of this
                // branch, so a new shape must be drawn before that Dispose call.
                Graphics oBmp = CommonConstants.CreateMemoryDC((int)this.Prizm3ScreenStructure._TopLeftX, (int)this.Prizm3ScreenStructure._TopLeftY, (int)this.Prizm3ScreenStructure._BottomRightX, (int)this.Prizm3ScreenStructure._BottomRightY);
                TextObject text1 = new TextObject();
                // The shape is added to _screenShapes before it is configured. The cast reads the
                // list's last element, which at this point is text1 itself, so the id lands on the
                // new shape. The same add-then-tag pattern repeats for every shape below.
                this._screenShapes.Add(text1);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                text1.ShowHideAnimation = false;
                text1.ShapeBorder = 0;
                text1.ShapeFont = 1;
                // Positions come from product-id groups. 0x1650 and 0x164e share one layout. The
                // other six listed ids take a layout picked by the global
                // CommonConstants.ProductIdentifier rather than by piProductId, tested for 4070
                // compatibility first, then 4121, then a fallback. An id outside all eight gets no
                // corners set here.
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    text1.SetBottomRight(220, 0x21);
                    text1.SetTopLeft(0x21, 9);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    // Example: for piProductId 0x4e2 while ProductIdentifier is 4070-compatible,
                    // the heading runs from (0xd6, 0x13) = (214, 19) to (0x29c, 0x57) = (668, 87)
                    // with font 2. The fallback layout keeps the font 1 set above.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        text1.SetBottomRight(0x29c, 0x57);
                        text1.SetTopLeft(0xd6, 0x13);
                        text1.ShapeFont = 2;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        text1.ShapeFont = 2;
                        text1.SetBottomRight(0x249, 0x3e);
                        text1.SetTopLeft(0xd9, 0x18);
                    }
                    else
                    {
                        text1.SetBottomRight(0xfc, 0x20);
                        text1.SetTopLeft(0x40, 8);
                    }
                }
                // SetTotalSize runs after both corners are set, so it sees the final position
                // whichever branch was taken.
                text1.SetTotalSize();
                text1.TextObjectText = "BEEPER SETTINGS";
                text1._shapeID = DrawingObjects.TEXTOBJECT;
                // Colouring groups the ids differently from positioning. 0x1650 joins 0xdaf,
                // 0x164c, 0x4e2 and 0x4ce and gets SetColorOfText with background 0x1a. 0x164e
                // goes with 0x164a and 0xed9 and only gets background 15. Ids outside both groups
                // keep their default colours.
                if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x1650)) || ((piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    text1.SetColorOfText("BEEPER SETTINGS");
                    text1.ShapeBgColor = 0x1a;
                }
                else if ((piProductId == 0x164a) || (piProductId == 0xed9) || (piProductId == 0x164e))
                {
                    text1.ShapeBgColor = 15;
                }
                // This branch uses fixed z-levels instead of _objZLevel and leaves the counter
                // unchanged, so shapes added later through the helpers continue from whatever
                // value it already held.
                text1._shapeZLevel = 1;
                // Each shape is drawn into oBmp right after it is configured, in the same order it
                // was added to _screenShapes.
                text1.Draw(oBmp);
                // First of the three beeper toggles. They are created in the order "Beeper is On",
                // "Valid Key Beeper On", "InvalidKey Beeper On", the same order the helper
                // branches use.
                BitWizard pBitButton3 = new BitWizard();
                this._screenShapes.Add(pBitButton3);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                pBitButton3.SetDefaultProperties();
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    // For 0x1650 and 0x164e the three toggles share x from 4 to 0x86 (134) and
                    // stack downward with tops at 0x4e, 0x85, 0xbd (78, 133, 189), each 40 tall.
                    pBitButton3.SetBottomRight(0x86, 0x76);
                    pBitButton3.SetTopLeft(4, 0x4e);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        pBitButton3.SetBottomRight(0x162, 0xa2);
                        pBitButton3.SetTopLeft(0x42, 0x56);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        pBitButton3.SetBottomRight(0x184, 0xcc);
                        pBitButton3.SetTopLeft(0x1c, 0x72);
                    }
                    else
                    {
                        pBitButton3.SetBottomRight(0xa5, 0x61);
                        pBitButton3.SetTopLeft(6, 0x39);
                    }
                }
                pBitButton3.Simulation = "On";
                pBitButton3.FBTag = true;
                pBitButton3.ButtonStyle = 0;
                // SetBitButtonValuesForBeeper receives the caption and piProductId. The "Valid"
                // and "System Setup Menu" buttons below use SetBitButtonValues instead.
                pBitButton3.SetBitButtonValuesForBeeper("Beeper is On", piProductId);
                pBitButton3._shapeZLevel = 2;
                pBitButton3.Draw(oBmp);
                BitWizard pBitButton2 = new BitWizard();
                this._screenShapes.Add(pBitButton2);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                pBitButton2.SetDefaultProperties();
                // Unlike pBitButton3, the two lower toggles also get a ShapeName, a raised
                // OnTextBorderStyle, a black fill, label position 0 and language index 0.
                pBitButton2.ShapeName = "Bit Button";
                pBitButton2.Simulation = "On";
                pBitButton2.FBTag = true;
                pBitButton2._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    pBitButton2.SetBottomRight(0x86, 0xad);
                    pBitButton2.SetTopLeft(4, 0x85);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    // In the 4070-compatible layout the toggles stay between x 0x42 and 0x162 (66
                    // to 354), with tops at 0xbf, 0x12f after 0x56 (86, 191, 303), each 76 tall.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        pBitButton2.SetBottomRight(0x162, 0x10b);
                        pBitButton2.SetTopLeft(0x42, 0xbf);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        pBitButton2.SetBottomRight(0x184, 0x14a);
                        pBitButton2.SetTopLeft(0x1c, 240);
                    }
                    else
                    {
                        pBitButton2.SetBottomRight(0xa5, 0x8e);
                        pBitButton2.SetTopLeft(6, 0x66);
                    }
                }
                pBitButton2.OnTextBorderStyle = RectBorderStyle.Raised;
                pBitButton2.ButtonStyle = 0;
                pBitButton2.SetBitButtonValuesForBeeper("Valid Key Beeper On", piProductId);
                pBitButton2.SetFillColor(System.Drawing.Color.Black);
                pBitButton2.LblPosition = 0;
                pBitButton2.LanguageIndex = 0;
                pBitButton2._shapeZLevel = 3;
                pBitButton2.Draw(oBmp);
                // pBitButton1 repeats pBitButton2's setup step for step, with the invalid-key
                // caption, z-level 4 and the next row down.
                BitWizard pBitButton1 = new BitWizard();
                this._screenShapes.Add(pBitButton1);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                pBitButton1.SetDefaultProperties();
                pBitButton1.ShapeName = "Bit Button";
                pBitButton1.Simulation = "On";
                pBitButton1.FBTag = true;
                pBitButton1._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    pBitButton1.SetBottomRight(0x86, 0xe5);
                    pBitButton1.SetTopLeft(4, 0xbd);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        pBitButton1.SetBottomRight(0x162, 0x17b);
                        pBitButton1.SetTopLeft(0x42, 0x12f);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        pBitButton1.SetBottomRight(0x184, 0x1d1);
                        pBitButton1.SetTopLeft(0x1c, 0x177);
                    }
                    else
                    {
                        pBitButton1.SetBottomRight(0xa5, 0xbb);
                        pBitButton1.SetTopLeft(6, 0x93);
                    }
                }
                pBitButton1.OnTextBorderStyle = RectBorderStyle.Raised;
                pBitButton1.ButtonStyle = 0;
                pBitButton1.SetBitButtonValuesForBeeper("InvalidKey Beeper On", piProductId);
                pBitButton1.SetFillColor(System.Drawing.Color.Black);
                pBitButton1.LblPosition = 0;
                pBitButton1.LanguageIndex = 0;
                pBitButton1._shapeZLevel = 4;
                pBitButton1.Draw(oBmp);
                // The rectangle is created after the toggles and gets z-level 5, while the helper
                // branches add it second. The stacking order of rectangle and toggles therefore
                // differs between branches.
                ClassList.RectangleShape objRectangle = new ClassList.RectangleShape();
                this._screenShapes.Add(objRectangle);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    objRectangle.SetBottomRight(0xeb, 0xc9);
                    objRectangle.SetTopLeft(140, 0x6f);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        objRectangle.SetBottomRight(0x307, 0x156);
                        objRectangle.SetTopLeft(0x198, 0x71);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        objRectangle.SetBottomRight(0x305, 0x1a3);
                        objRectangle.SetTopLeft(0x1ba, 0x9d);
                    }
                    else
                    {
                        objRectangle.SetBottomRight(0x139, 0x9b);
                        objRectangle.SetTopLeft(0xac, 90);
                    }
                }
                // SetRectangleValues is the only hand-built call on this page that receives
                // piScreenNo as well as piProductId.
                objRectangle.SetRectangleValues(piProductId, piScreenNo);
                objRectangle._shapeZLevel = 5;
                objRectangle.Draw(oBmp);
                // The "Test Keys" caption uses font 3 for 0x1650 and 0x164e, font 2 in the 4070
                // and 4121 layouts, and font 1 in the fallback. BorderStyle 1 is set after the
                // branches, so it applies in every case.
                TextObject textObject2 = new TextObject();
                this._screenShapes.Add(textObject2);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    textObject2.ShapeFont = 3;
                    textObject2.SetBottomRight(0xe3, 0x8e);
                    textObject2.SetTopLeft(0x94, 0x79);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textObject2.ShapeFont = 2;
                        textObject2.SetBottomRight(0x2c1, 0xcb);
                        textObject2.SetTopLeft(0x1e3, 0x85);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textObject2.ShapeFont = 2;
                        textObject2.SetBottomRight(0x2d8, 0x110);
                        textObject2.SetTopLeft(0x1f5, 0xca);
                    }
                    else
                    {
                        textObject2.ShapeFont = 1;
                        textObject2.SetBottomRight(0x12d, 0x77);
                        textObject2.SetTopLeft(0xb7, 0x62);
                    }
                }
                textObject2.BorderStyle = 1;
                textObject2.TextObjectText = "Test Keys";
                // This uses the same colour grouping as the heading. The coloured group gets
                // background 0xb5, and the other group gets SetMonoColorOfText with background 0.
                if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x1650)) || ((piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    textObject2.SetColorOfText("Test Keys");
                    textObject2.ShapeBgColor = 0xb5;
                }
                else if ((piProductId == 0x164a) || (piProductId == 0xed9) || (piProductId == 0x164e))
                {
                    textObject2.SetMonoColorOfText("Test Keys");
                    textObject2.ShapeBgColor = 0;
                }
                textObject2._shapeZLevel = 6;
                textObject2.Draw(oBmp);
                // The "Valid" button uses a third grouping. 0xdaf, 0x164c, 0x164a and 0xed9 take
                // one fixed place without consulting ProductIdentifier, and only 0x4e2 and 0x4ce
                // branch on it. Example: 0x164c gives (0xb1, 0x7d) = (177, 125) to (0xee, 0x91) =
                // (238, 145). Under the fallback, 0x4e2 ends at x 0xe7 (231) instead.
                BitWizard pBitButton5 = new BitWizard();
                this._screenShapes.Add(pBitButton5);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                pBitButton5.LanguageIndex = 0;
                pBitButton5.OnTextBorderStyle = RectBorderStyle.None;
                pBitButton5._shapeID = DrawingObjects.BITBUTTON;
                pBitButton5.ButtonStyle = 0;
                pBitButton5.SetDefaultProperties();
                pBitButton5.SetTextColor(System.Drawing.Color.Black);
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    pBitButton5.SetBottomRight(0xd9, 0xa7);
                    pBitButton5.SetTopLeft(0x9c, 0x93);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c)) || ((piProductId == 0x164a) || (piProductId == 0xed9)))
                {
                    pBitButton5.SetBottomRight(0xee, 0x91);
                    pBitButton5.SetTopLeft(0xb1, 0x7d);
                }
                else if ((piProductId == 0x4e2) || (piProductId == 0x4ce))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        pBitButton5.SetBottomRight(0x229, 0x13e);
                        pBitButton5.SetTopLeft(0x1a9, 0xfc);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        pBitButton5.SetBottomRight(0x22f, 0x16a);
                        pBitButton5.SetTopLeft(0x1cb, 0x129);
                    }
                    else
                    {
                        pBitButton5.SetBottomRight(0xe7, 0x91);
                        pBitButton5.SetTopLeft(0xb1, 0x7d);
                    }
                }
                pBitButton5.SetBitButtonValues("Valid", piProductId);
                pBitButton5._shapeZLevel = 7;
                pBitButton5.Draw(oBmp);
                // The "Invalid" caption uses the same grouping as the "Valid" button and sits just
                // right of it. For 0x164c it spans x 0xf3 to 0x134 (243 to 308) on the same rows,
                // 125 to 145.
                TextObject textObject1 = new TextObject();
                this._screenShapes.Add(textObject1);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    textObject1.SetBottomRight(0xd9, 0xc1);
                    textObject1.SetTopLeft(0x9c, 0xac);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c)) || ((piProductId == 0x164a) || (piProductId == 0xed9)))
                {
                    textObject1.SetBottomRight(0x134, 0x91);
                    textObject1.SetTopLeft(0xf3, 0x7d);
                }
                else if ((piProductId == 0x4e2) || (piProductId == 0x4ce))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textObject1.SetBottomRight(0x2fa, 0x139);
                        textObject1.SetTopLeft(0x240, 0xf9);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textObject1.SetBottomRight(0x2fc, 0x16e);
                        textObject1.SetTopLeft(0x238, 0x128);
                    }
                    else
                    {
                        textObject1.SetBottomRight(0x134, 0x91);
                        textObject1.SetTopLeft(0xee, 0x7d);
                    }
                }
                textObject1.BorderStyle = 1;
                // The font here depends only on the global ProductIdentifier, not on piProductId,
                // so it is set even for ids that got no position above: 2 when 4070- or
                // 4121-compatible, otherwise 3.
                if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    textObject1.ShapeFont = 2;
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    textObject1.ShapeFont = 2;
                }
                else
                {
                    textObject1.ShapeFont = 3;
                }
                textObject1.TextObjectText = "Invalid";
                // The coloured group gets background 0x13 with no SetColorOfText call. The mono
                // group gets background 15 and SetMonoColorOfText.
                if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x1650)) || ((piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    textObject1.ShapeBgColor = 0x13;
                }
                else if ((piProductId == 0x164a) || (piProductId == 0xed9) || (piProductId == 0x164e))
                {
                    textObject1.ShapeBgColor = 15;
                    textObject1.SetMonoColorOfText("Invalid");
                }
                textObject1._shapeZLevel = 8;
                textObject1.Draw(oBmp);
                // The setup-menu button uses ButtonStyle 2 and yet another grouping. 0x164c,
                // 0x164a and 0x4e2 take a fixed place, while 0xdaf, 0xed9 and 0x4ce consult
                // ProductIdentifier and fall back to that same place. The battery page builds an
                // identical button.
                BitWizard pBitButton4 = new BitWizard();
                this._screenShapes.Add(pBitButton4);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                pBitButton4.SetDefaultProperties();
                pBitButton4.LanguageIndex = 0;
                pBitButton4.OnTextBorderStyle = RectBorderStyle.Raised;
                pBitButton4._shapeID = DrawingObjects.BITBUTTON;
                pBitButton4.ButtonStyle = 2;
                pBitButton4.SetTextColor(System.Drawing.Color.Black);
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    pBitButton4.SetBottomRight(0xec, 0x13c);
                    pBitButton4.SetTopLeft(0x76, 0x124);
                }
                else if (((piProductId == 0x164c) || (piProductId == 0x164a)) || (piProductId == 0x4e2))
                {
                    pBitButton4.SetBottomRight(0x133, 0xec);
                    pBitButton4.SetTopLeft(0xbf, 0xd1);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0xed9)) || (piProductId == 0x4ce))
                {
                    // Example: 0xdaf with a 4070-compatible ProductIdentifier gives (0x21b, 0x189)
                    // = (539, 393) to (0x30c, 0x1d4) = (780, 468), a button 241 by 75.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        pBitButton4.SetBottomRight(0x30c, 0x1d4);
                        pBitButton4.SetTopLeft(0x21b, 0x189);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        pBitButton4.SetBottomRight(0x317, 0x251);
                        pBitButton4.SetTopLeft(0x1e3, 0x206);
                    }
                    else
                    {
                        pBitButton4.SetBottomRight(0x133, 0xec);
                        pBitButton4.SetTopLeft(0xbf, 0xd1);
                    }
                }
                pBitButton4.SetBitButtonValues("System Setup Menu", piProductId);
                pBitButton4._shapeZLevel = 5;
                pBitButton4.Draw(oBmp);
                // Disposes the memory Graphics once the last shape is drawn. The shapes themselves
                // remain in _screenShapes.
                oBmp.Dispose();
            }
        }

        /// <summary>
        /// Builds the battery status page: a heading, a "Battery Failed" bit lamp and the system
        /// setup menu button. It uses the same three-way choice as the beeper page: the 4043
        /// helpers first, then the 4070 helpers, otherwise hand-built shapes.
        /// </summary>
        public void AddBatteryStatusOnScreen(int piProductId, int piScreenNo)
        {
            // Three helper calls advance _objZLevel by 3. Entering at 0, the heading gets 0, the
            // button 1 and the lamp 2. The hand-built branch instead puts the lamp at z-level 2
            // below the button at 3.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // Heading
                SetPropertiesOfTextObject4030(26, 0, 2, 0xec, 0x196, 0x34, 70, 20, "BATTERY STATUS", _objZLevel, false);
                _objZLevel++;
                // System setup menu
                SetPropertiesOfBitButtonObject(240, 1, 2, 0x1db, 0x10b, 0x138, 0xe1, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // Battery failed
                SetPropertiesOfBitLampObject(0x177, 0xbd, 0x69, 0x60, "Battery Failed", _objZLevel, piProductId);
                _objZLevel++;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // The setup-menu call matches the beeper page's 4070 branch exactly. Only the
                // heading and lamp arguments are specific to this page.
                SetPropertiesOfTextObject4030(26, 0, 2, 0xec, 0x23d, 0x4f, 0xe3, 0x16, "BATTERY STATUS", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(240, 1, 2, 0x318, 0x1d8, 600, 0x19d, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitLampObject(560, 0x10f, 240, 0x9f, "Battery Failed", _objZLevel, piProductId);
                _objZLevel++;
            }
            else
            {
                Shape.EV3Shape shapeSize = new Shape.EV3Shape();
                // As on the beeper page, every hand-built shape draws into this memory Graphics,
                // which is disposed after the last Draw.
                Graphics oBmp = CommonConstants.CreateMemoryDC((int)this.Prizm3ScreenStructure._TopLeftX, (int)this.Prizm3ScreenStructure._TopLeftY, (int)this.Prizm3ScreenStructure._BottomRightX, (int)this.Prizm3ScreenStructure._BottomRightY);
                TextObject textObject2 = new TextObject();
                this._screenShapes.Add(textObject2);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                textObject2.ShowHideAnimation = false;
                textObject2.ShapeBorder = 0;
                textObject2.ShapeFont = 1;
                // The 4070 layout of this heading is identical to the beeper heading. The other
                // layouts differ slightly: 0x1650 and 0x164e end at x 0xd1 (209) instead of 220,
                // and the fallback spans 0x44 to 0xf4 (68 to 244) instead of 64 to 252.
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    textObject2.SetBottomRight(0xd1, 0x21);
                    textObject2.SetTopLeft(0x21, 9);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textObject2.SetBottomRight(0x29c, 0x57);
                        textObject2.SetTopLeft(0xd6, 0x13);
                        textObject2.ShapeFont = 2;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textObject2.ShapeFont = 2;
                        textObject2.SetBottomRight(0x250, 0x45);
                        textObject2.SetTopLeft(0xe5, 0x19);
                    }
                    else
                    {
                        textObject2.SetBottomRight(0xf4, 0x20);
                        textObject2.SetTopLeft(0x44, 8);
                    }
                }
                textObject2.SetTotalSize();
                textObject2.TextObjectText = "BATTERY STATUS";
                textObject2._shapeID = DrawingObjects.TEXTOBJECT;
                // Same id grouping and colour values as the beeper heading: SetColorOfText with
                // background 0x1a, or background 15 alone.
                if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x1650)) || ((piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    textObject2.SetColorOfText("BATTERY STATUS");
                    textObject2.ShapeBgColor = 0x1a;
                }
                else if ((piProductId == 0x164a) || (piProductId == 0xed9) || (piProductId == 0x164e))
                {
                    textObject2.ShapeBgColor = 15;
                }
                textObject2._shapeZLevel = 1;
                textObject2.Draw(oBmp);
                // The lamp is a BitWizard like the buttons. In this file it differs from them only
                // in its BITLAMP tag and in being filled by SetBitLampValues.
                BitWizard pBitLamp = new BitWizard();
                this._screenShapes.Add(pBitLamp);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITLAMP;
                pBitLamp.SetDefaultProperties();
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    // Example: for 0x1650 the lamp runs from (13, 120) to (0xe2, 188) = (226,
                    // 188), 213 wide and 68 tall.
                    pBitLamp.SetBottomRight(0xe2, 188);
                    pBitLamp.SetTopLeft(13, 120);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0x164c) || (piProductId == 0x164a)) || ((piProductId == 0xed9) || (piProductId == 0x4e2) || (piProductId == 0x4ce)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        pBitLamp.SetBottomRight(0x22d, 0xea);
                        pBitLamp.SetTopLeft(0xe8, 0x86);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        pBitLamp.SetBottomRight(0x260, 0x11b);
                        pBitLamp.SetTopLeft(0xcb, 0xa1);
                    }
                    else
                    {
                        pBitLamp.SetBottomRight(0x109, 0x93);
                        pBitLamp.SetTopLeft(0x34, 0x4f);
                    }
                }
                pBitLamp.Simulation = "On";
                pBitLamp.SetBitLampValues("Battery Failed", piProductId);
                pBitLamp._shapeZLevel = 2;
                pBitLamp.Draw(oBmp);
                // The button repeats the beeper page's setup-menu button setting for setting,
                // including ButtonStyle 2 and the same coordinates, but takes z-level 3 here.
                BitWizard pBitButton1 = new BitWizard();
                this._screenShapes.Add(pBitButton1);
                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                pBitButton1.SetDefaultProperties();
                pBitButton1.LanguageIndex = 0;
                pBitButton1.OnTextBorderStyle = RectBorderStyle.Raised;
                pBitButton1._shapeID = DrawingObjects.BITBUTTON;
                pBitButton1.ButtonStyle = 2;
                pBitButton1.SetTextColor(System.Drawing.Color.Black);
                if ((piProductId == 0x1650) || (piProductId == 0x164e))
                {
                    pBitButton1.SetBottomRight(0xec, 0x13c);
                    pBitButton1.SetTopLeft(0x76, 0x124);
                }
                else if (((piProductId == 0x164c) || (piProductId == 0x164a)) || (piProductId == 0x4e2))
                {
                    pBitButton1.SetBottomRight(0x133, 0xec);
                    pBitButton1.SetTopLeft(0xbf, 0xd1);
                }
                else if (((piProductId == 0xdaf) || (piProductId == 0xed9)) || (piProductId == 0x4ce))
                {
                    // Only 0xdaf, 0xed9 and 0x4ce consult ProductIdentifier. Their fallback
                    // coordinates equal the fixed ones given to 0x164c, 0x164a and 0x4e2 above.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        pBitButton1.SetBottomRight(0x30c, 0x1d4);
                        pBitButton1.SetTopLeft(0x21b, 0x189);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        pBitButton1.SetBottomRight(0x317, 0x251);
                        pBitButton1.SetTopLeft(0x1e3, 0x206);
                    }
                    else
                    {
                        pBitButton1.SetBottomRight(0x133, 0xec);
                        pBitButton1.SetTopLeft(0xbf, 0xd1);
                    }
                }
                pBitButton1.SetBitButtonValues("System Setup Menu", piProductId);
                pBitButton1._shapeZLevel = 3;
                pBitButton1.Draw(oBmp);
                // Disposes the memory Graphics after the setup-menu button, the last shape on this
                // page, has been drawn.
                oBmp.Dispose();
            }
        }
    }
}
