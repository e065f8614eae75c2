/*
 * Lays out the FHWT MODE screen by appending a "FHWT MODE" text object and a set of bit buttons to
 * this screen's _screenShapes list: serial, USB, Ethernet and expansion ports, buzzer, result
 * actions, and Prev and Exit. Products that pass IsProductCompatibleWith4043 get their shapes
 * through the SetPropertiesOf helpers, and each shape takes the next value of the shared
 * _objZLevel counter. Every other product gets hand-built shapes. Each one is created, appended,
 * placed by chains of id tests and styled. It is then drawn onto one memory Graphics, which is
 * disposed after the last shape.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ClassList
{
    public partial class Screen : Object
    {        
        /// <summary>
        /// Adds the FHWT screen's shapes to _screenShapes for the product given by piProductId.
        /// Many placement choices instead read the global CommonConstants.ProductIdentifier, so
        /// both values must be set before the call. Shapes are added in a fixed order, and nothing
        /// is returned.
        /// </summary>
        public void AddFHWT2OnScreen(int piProductId, int piScreenNo)
        {
            // Only piProductId is tested to choose the path. Every layout decision inside the
            // helper path then reads CommonConstants.ProductIdentifier instead.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // The helper path gives each shape _objZLevel++ as its level. The post-increment
                // hands out the current value and then advances the shared field. With _objZLevel
                // at 1 on entry and the buzzer-only layout, the eleven shapes get levels 1 to 11
                // and the field is left at 12.
                SetPropertiesOfTextObject4030(160, 1, 2, 48, 357, 40, 135, 2, "FHWT MODE", _objZLevel++, false);
                // The port, buzzer and expansion buttons pass 19 as the first helper argument. The
                // result buttons pass 101, and Prev and Exit pass 240. Each button also passes the
                // label text and piProductId. The three port buttons form one row of equal boxes:
                // 154,96 with 23,53 spans 131 by 43 units.
                SetPropertiesOfBitButtonObject(19, 1, 0, 154, 96, 23, 53, "RS 232 Com1", _objZLevel++, 0, 0, piProductId);
                SetPropertiesOfBitButtonObject(19, 1, 0, 305, 96, 174, 53, "RS 485 Com2", _objZLevel++, 0, 0, piProductId);
                SetPropertiesOfBitButtonObject(19, 1, 0, 448, 96, 317, 53, "USB", _objZLevel++, 0, 0, piProductId);
                // This chooses the second row from the global product identifier, not from
                // piProductId. Only the identifiers 1242, 1240 and 1243 get their own row; every
                // other identifier falls to the buzzer-only row.
                if (CommonConstants.ProductIdentifier == 1242)
                {
                    // For 1242 the Ethernet and Buzzer buttons fill the first two of three columns
                    // in the second row. Their 97 to 379 span is offset from the three-column grid
                    // above.
                    SetPropertiesOfBitButtonObject(19, 1, 0, 228, 155, 97, 112, "Ethernet Port", _objZLevel++, 0, 0, piProductId);
                    SetPropertiesOfBitButtonObject(19, 1, 0, 379, 155, 248, 112, "Buzzer", _objZLevel++, 0, 0, piProductId);
                }
                else if (CommonConstants.ProductIdentifier == 1240)
                {
                    // For 1240 the Expansion Port button takes the place that 1242 gives to
                    // Ethernet. The Buzzer position is identical.
                    SetPropertiesOfBitButtonObject(19, 1, 0, 228, 155, 97, 112, "Expansion Port", _objZLevel++, 0, 0, piProductId);
                    SetPropertiesOfBitButtonObject(19, 1, 0, 379, 155, 248, 112, "Buzzer", _objZLevel++, 0, 0, piProductId);
                }
                else if (CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1243 the second row has three buttons on the same x columns as the port
                    // row: Expansion Port, then Ethernet Port, then Buzzer.
                    SetPropertiesOfBitButtonObject(19, 1, 0, 154, 155, 23, 112, "Expansion Port", _objZLevel++, 0, 0, piProductId);
                    SetPropertiesOfBitButtonObject(19, 1, 0, 305, 155, 174, 112, "Ethernet Port", _objZLevel++, 0, 0, piProductId);
                    SetPropertiesOfBitButtonObject(19, 1, 0, 448, 154, 317, 112, "Buzzer", _objZLevel++, 0, 0, piProductId);
                }
                else
                {
                    // With no special identifier, the single Buzzer button uses the middle column,
                    // x 174 to 305, under the RS 485 Com2 button.
                    SetPropertiesOfBitButtonObject(19, 1, 0, 305, 155, 174, 112, "Buzzer", _objZLevel++, 0, 0, piProductId);
                }
                // The three result buttons form a third row on the same columns as the port row.
                SetPropertiesOfBitButtonObject(101, 1, 0, 154, 214, 23, 171, "Save Result", _objZLevel++, 0, 0, piProductId);  //Save Result                    
                SetPropertiesOfBitButtonObject(101, 1, 0, 305, 214, 175, 171, "Erase Result", _objZLevel++, 0, 0, piProductId);  //Erase Result
                SetPropertiesOfBitButtonObject(101, 1, 0, 448, 214, 317, 171, "Display Result", _objZLevel++, 0, 0, piProductId);  //Display Result
                // This button is wider than the others: 153 to 327 is 174 units against 131. It
                // sits alone on the bottom row between Prev and Exit.
                SetPropertiesOfBitButtonObject(101, 1, 0, 327, 267, 153, 224, "Result To USB Stick", _objZLevel++, 0, 0, piProductId);  //Result To USB Stick                                    
                // Prev and Exit pass 2 as the third argument where every other helper call passes
                // 0. They occupy the bottom-left and bottom-right corners, each 78 units wide.
                SetPropertiesOfBitButtonObject(240, 1, 2, 83, 267, 5, 229, "Prev", _objZLevel++, 0, 0, piProductId);
                SetPropertiesOfBitButtonObject(240, 1, 2, 472, 267, 394, 229, "Exit", _objZLevel++, 0, 0, piProductId); //Exit
            }
            else
            {
                // All hand-built shapes draw onto this memory Graphics, which covers the
                // Prizm3ScreenStructure bounds. It is disposed only after the last button is
                // drawn.
                Graphics Screen_Graphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                // The FHWT MODE label is built first, so it sits at the start of the shapes this
                // path appends.
                TextObject activeTextObj = new TextObject();

                // Add appends, so the entry at Count - 1 is the object just added. It is cast to
                // Shape to set its _shapeID through the list.
                _screenShapes.Add(activeTextObj);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                // These three settings apply to every product. Later branches may override
                // ShapeFont.
                activeTextObj.ShowHideAnimation = false;
                activeTextObj.ShapeBorder = 1;
                activeTextObj.ShapeFont = 1;

                // Placement is chosen from piProductId first. Any id not in either list gets no
                // SetTopLeft or SetBottomRight call here, so the text object keeps the bounds it
                // had after construction.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    activeTextObj.SetBottomRight(177, 35);
                    activeTextObj.SetTopLeft(61, 11);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {                    
                    // Inside this group the global identifier refines the layout. Those compatible
                    // with 4070 or 4121 get a wider box and font 2. Any other identifier uses the
                    // small box below.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // The four identifiers 1271, 1272, 1270 and 1273 all get the same box,
                        // 280,6 to 530,51, which is 250 by 45 units. Another 4070-compatible
                        // identifier matches none of the four and keeps its constructed bounds.
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            activeTextObj.SetBottomRight(530, 51);
                            activeTextObj.SetTopLeft(280, 6);
                            activeTextObj.ShapeFont = 2;
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeTextObj.SetBottomRight(530, 51);
                            activeTextObj.SetTopLeft(280, 6);
                            activeTextObj.ShapeFont = 2;
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeTextObj.SetBottomRight(530, 51);
                            activeTextObj.SetTopLeft(280, 6);
                            activeTextObj.ShapeFont = 2;
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeTextObj.SetBottomRight(530, 51);
                            activeTextObj.SetTopLeft(280, 6);
                            activeTextObj.ShapeFont = 2;
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // Identifiers 1280 and 1281 share the box 296,11 to 527,69, which is 231
                        // by 58 units, with font 2. Other 4121-compatible identifiers get no
                        // bounds here.
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeTextObj.SetBottomRight(527, 69);
                            activeTextObj.SetTopLeft(296, 11);
                            activeTextObj.ShapeFont = 2;
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeTextObj.SetBottomRight(527, 69);
                            activeTextObj.SetTopLeft(296, 11);
                            activeTextObj.ShapeFont = 2;
                        }
                    }
                    else
                    {
                        // The fallback box spans 99,2 to 215,23, which is 116 by 21 units, and
                        // ShapeFont stays at 1.
                        activeTextObj.SetBottomRight(215, 23);
                        activeTextObj.SetTopLeft(99, 2);
                    }
                }

                // SetTotalSize runs after both corners have been assigned, so whatever it derives
                // sees the final bounds for the chosen product.
                activeTextObj.SetTotalSize();
                // The text is set after sizing. The same literal is later passed to SetColorOfText
                // for one product group.
                activeTextObj.TextObjectText = "FHWT MODE";

                activeTextObj._shapeID = DrawingObjects.TEXTOBJECT;

                // Colour is decided by a second product grouping that differs from the placement
                // grouping. 3503, 5708, 5712, 1250 and 1230 get SetColorOfText and background 160.
                // 5706, 3801 and 5710 get background 15. Other ids keep the constructed colours.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    activeTextObj.SetColorOfText("FHWT MODE");                    
                    activeTextObj.ShapeBgColor = 160;                    
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    activeTextObj.ShapeBgColor = 15;
                }

                // Hand-built shapes get fixed levels and never read or advance _objZLevel. The
                // text object is level 1, and the buttons count up from 2.
                activeTextObj._shapeZLevel = 1;
                // Each shape is drawn right after it is configured, so later shapes paint over
                // earlier ones on the shared memory Graphics.
                activeTextObj.Draw(Screen_Graphics);

                // Every hand-built button repeats the same sequence. It is created, appended to
                // _screenShapes, given defaults, name and id, positioned, styled, labelled, given
                // a level, and drawn.
                BitWizard activeBitButtonObject_1 = new BitWizard();

                // As with the text object, the freshly appended last entry is reached through the
                // list as a Shape to set its id.
                _screenShapes.Add(activeBitButtonObject_1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                // SetDefaultProperties runs before the per-product settings below, which are then
                // applied on top of it.
                activeBitButtonObject_1.SetDefaultProperties();
                activeBitButtonObject_1.ShapeName = "Bit Button";
                activeBitButtonObject_1._shapeID = DrawingObjects.BITBUTTON;


                // For 5712 and 5710 the RS 232 Com1 button spans 14,54 to 111,93, a 97 by 39 box.
                // Unlike the text object, 1250 is handled by its own branch further down.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    activeBitButtonObject_1.SetBottomRight(111, 93);
                    activeBitButtonObject_1.SetTopLeft(14, 54);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1230)
                {                    
                    // As for the text object, the global identifier picks a large-screen layout
                    // for 4070- or 4121-compatible products. The 1271 layout is shifted 23 units
                    // lower than the other 4070 identifiers.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            // For 1271 the box spans 15,84 to 255,159, which is 240 by 75 units,
                            // against 97 by 39 for the smaller layouts.
                            activeBitButtonObject_1.SetBottomRight(255, 159);
                            activeBitButtonObject_1.SetTopLeft(15, 84);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_1.SetBottomRight(255, 136);
                            activeBitButtonObject_1.SetTopLeft(15, 61);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_1.SetBottomRight(255, 136);
                            activeBitButtonObject_1.SetTopLeft(15, 61);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_1.SetBottomRight(255, 136);
                            activeBitButtonObject_1.SetTopLeft(15, 61);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            // The 4121 identifiers use 250-wide, 90-tall boxes. 1281 sits 27 units
                            // higher than 1280: 81 against 108.
                            activeBitButtonObject_1.SetBottomRight(260, 198);
                            activeBitButtonObject_1.SetTopLeft(10, 108);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_1.SetBottomRight(260, 171);
                            activeBitButtonObject_1.SetTopLeft(10, 81);
                        }
                    }
                    else
                    {
                        // The fallback small layout puts RS 232 Com1 in the first column, 5 to
                        // 102, at y 47 to 86.
                        activeBitButtonObject_1.SetBottomRight(102, 86);
                        activeBitButtonObject_1.SetTopLeft(5, 47);
                    }
                }
                else if (piProductId == 1250)
                {
                    // 1250 keeps the first column but moves up 12 units to y 35 to 74, matching
                    // its shorter title.
                    activeBitButtonObject_1.SetBottomRight(102, 74);
                    activeBitButtonObject_1.SetTopLeft(5, 35);
                }

                // The border and style grouping mirrors the text-colour grouping. The first group
                // gets a raised border with style 0, and the second gets no border with style 2.
                // Any other id keeps the defaults.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    activeBitButtonObject_1.OnTextBorderStyle = RectBorderStyle.Raised;
                    activeBitButtonObject_1.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    activeBitButtonObject_1.OnTextBorderStyle = RectBorderStyle.None;
                    activeBitButtonObject_1.ButtonStyle = 2;
                }

                // Every hand-built button gets a black fill. SetBitButtonValues then receives the
                // label text together with piProductId.
                activeBitButtonObject_1.SetFillColor(Color.Black);
                activeBitButtonObject_1.SetBitButtonValues("RS 232 Com1", piProductId);
                activeBitButtonObject_1.LblPosition = 0;
                activeBitButtonObject_1.LanguageIndex = 0;
                // Level 2 places this button directly above the text object, which has level 1.
                activeBitButtonObject_1._shapeZLevel = 2;
                activeBitButtonObject_1.Draw(Screen_Graphics);

                // The second port button repeats the RS 232 Com1 placement one column to the
                // right.
                BitWizard activeBitButtonObject_2 = new BitWizard();

                _screenShapes.Add(activeBitButtonObject_2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                activeBitButtonObject_2.SetDefaultProperties();
                activeBitButtonObject_2.ShapeName = "Bit Button";
                activeBitButtonObject_2._shapeID = DrawingObjects.BITBUTTON;

                // For 5712 and 5710 the box is 128,54 to 225,93. That is the same 97 by 39 size as
                // the first button, shifted 114 units right.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    activeBitButtonObject_2.SetBottomRight(225, 93);
                    activeBitButtonObject_2.SetTopLeft(128, 54);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1230)
                {                   
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            // On 1271 the second column starts at x 284. With the first column at
                            // 15 to 255, that leaves a 29-unit gap between the two columns.
                            activeBitButtonObject_2.SetBottomRight(524, 159);
                            activeBitButtonObject_2.SetTopLeft(284, 84);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_2.SetBottomRight(524, 136);
                            activeBitButtonObject_2.SetTopLeft(284, 61);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_2.SetBottomRight(524, 136);
                            activeBitButtonObject_2.SetTopLeft(284, 61);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_2.SetBottomRight(524, 136);
                            activeBitButtonObject_2.SetTopLeft(284, 61);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_2.SetBottomRight(528, 198);
                            activeBitButtonObject_2.SetTopLeft(278, 108);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_2.SetBottomRight(528, 171);
                            activeBitButtonObject_2.SetTopLeft(278, 81);
                        }
                    }
                    else
                    {
                        activeBitButtonObject_2.SetBottomRight(208, 86);
                        activeBitButtonObject_2.SetTopLeft(111, 47);
                    }
                }
                else if (piProductId == 1250)
                {
                    activeBitButtonObject_2.SetBottomRight(208, 73);
                    activeBitButtonObject_2.SetTopLeft(111, 34);
                }

                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    activeBitButtonObject_2.OnTextBorderStyle = RectBorderStyle.Raised;
                    activeBitButtonObject_2.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    activeBitButtonObject_2.OnTextBorderStyle = RectBorderStyle.None;
                    activeBitButtonObject_2.ButtonStyle = 2;
                }

                activeBitButtonObject_2.SetFillColor(Color.Black);
                // This button's label is the literal RS 485 Com1. The helper path labels the same
                // position RS 485 Com2.
                activeBitButtonObject_2.SetBitButtonValues("RS 485 Com1", piProductId);
                activeBitButtonObject_2.LblPosition = 0;
                activeBitButtonObject_2.LanguageIndex = 0;
                activeBitButtonObject_2._shapeZLevel = 3;
                activeBitButtonObject_2.Draw(Screen_Graphics);

                // The USB button takes the third column of the first row.
                BitWizard activeBitButtonObject_3 = new BitWizard();

                _screenShapes.Add(activeBitButtonObject_3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                activeBitButtonObject_3.SetDefaultProperties();
                activeBitButtonObject_3.ShapeName = "Bit Button";
                activeBitButtonObject_3._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 only two columns fit. USB therefore drops to a second row
                    // at y 103 to 142 in the first column.
                    activeBitButtonObject_3.SetBottomRight(111, 142);
                    activeBitButtonObject_3.SetTopLeft(14, 103);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1230)
                {                    
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            // On 4070 layouts USB moves to the right column, x 547 to 787, one row
                            // below the first. For 1272 that gives y 143 to 218, directly beneath
                            // RS 232 Com2 added later at y 61 to 136.
                            activeBitButtonObject_3.SetBottomRight(787, 248);
                            activeBitButtonObject_3.SetTopLeft(547, 173);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_3.SetBottomRight(787, 218);
                            activeBitButtonObject_3.SetTopLeft(547, 143);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_3.SetBottomRight(787, 218);
                            activeBitButtonObject_3.SetTopLeft(547, 143);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_3.SetBottomRight(787, 218);
                            activeBitButtonObject_3.SetTopLeft(547, 143);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_3.SetBottomRight(792, 321);
                            activeBitButtonObject_3.SetTopLeft(542, 231);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_3.SetBottomRight(792, 275);
                            activeBitButtonObject_3.SetTopLeft(542, 185);
                        }
                    }
                    else
                    {
                        // In the small fallback layout the third column spans 218 to 315,
                        // continuing the 97-wide, 6-unit-gap grid of columns at 5 and 111.
                        activeBitButtonObject_3.SetBottomRight(315, 86);
                        activeBitButtonObject_3.SetTopLeft(218, 47);
                    }
                }
                else if (piProductId == 1250)
                {
                    activeBitButtonObject_3.SetBottomRight(208, 117);
                    // For 1250 USB sits under RS 485 Com1 in the middle column, at y 78 to 117.
                    activeBitButtonObject_3.SetTopLeft(111, 78);
                }

                // The border group for USB is narrower than the one used for the first two
                // buttons. Only 3503, 5708, 5712 and 1250 get the raised style here.
                if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250)
                {
                    activeBitButtonObject_3.OnTextBorderStyle = RectBorderStyle.Raised;
                    activeBitButtonObject_3.ButtonStyle = 0;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    activeBitButtonObject_3.OnTextBorderStyle = RectBorderStyle.None;
                    activeBitButtonObject_3.ButtonStyle = 2;
                }

                activeBitButtonObject_3.SetFillColor(Color.Black);
                activeBitButtonObject_3.SetBitButtonValues("USB", piProductId);
                activeBitButtonObject_3.LblPosition = 0;
                activeBitButtonObject_3.LanguageIndex = 0;
                activeBitButtonObject_3._shapeZLevel = 4;
                activeBitButtonObject_3.Draw(Screen_Graphics);

                // A second RS 232 button exists only for 5708, 5706, 5712, 5710 and 1250. Other
                // products skip it, and no level-5 shape is added here for them.
                if (piProductId == 5708 || piProductId == 5706 || piProductId == 5712 || piProductId == 5710 || piProductId == 1250)
                {
                    BitWizard activeBitButtonObject_4 = new BitWizard();

                    _screenShapes.Add(activeBitButtonObject_4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    activeBitButtonObject_4.SetDefaultProperties();
                    activeBitButtonObject_4.ShapeName = "Bit Button";
                    activeBitButtonObject_4._shapeID = DrawingObjects.BITBUTTON;

                    if (piProductId == 5712 || piProductId == 5710)
                    {
                        // For 5712 and 5710 it fills the second column of the second row, beside
                        // USB at 14,103.
                        activeBitButtonObject_4.SetBottomRight(225, 142);
                        activeBitButtonObject_4.SetTopLeft(128, 103);
                    }
                    else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801)
                    {
                        activeBitButtonObject_4.SetBottomRight(101, 133);
                        activeBitButtonObject_4.SetTopLeft(4, 94);
                    }
                    else if (piProductId == 1250)
                    {
                        // For 1250 it goes in the third column of the top row, 217,34 to 314,73.
                        activeBitButtonObject_4.SetBottomRight(314, 73);
                        activeBitButtonObject_4.SetTopLeft(217, 34);
                    }

                    // 5708, 5712 and 1250 get the raised border with style 0. 5706 and 5710 get no
                    // border with style 2.
                    if (piProductId == 5708 || piProductId == 5712 || piProductId == 1250)
                    {
                        activeBitButtonObject_4.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_4.ButtonStyle = 0;
                    }
                    else if (piProductId == 5706 || piProductId == 5710)
                    {
                        activeBitButtonObject_4.OnTextBorderStyle = RectBorderStyle.None;
                        activeBitButtonObject_4.ButtonStyle = 2;
                    }

                    activeBitButtonObject_4.SetFillColor(Color.Black);
                    activeBitButtonObject_4.SetBitButtonValues("RS 232 Com2", piProductId);
                    activeBitButtonObject_4.LblPosition = 0;
                    activeBitButtonObject_4.LanguageIndex = 0;
                    // Several buttons on different paths use level 5, because the levels here are
                    // fixed literals rather than a running count.
                    activeBitButtonObject_4._shapeZLevel = 5;
                    activeBitButtonObject_4.Draw(Screen_Graphics);
                }

                // This is decided only by the global identifier, whatever piProductId is, and adds
                // an RS 485 Com2 button on large-screen layouts.
                if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) ||
                    CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    BitWizard activeBitButtonObject_14 = new BitWizard();

                    _screenShapes.Add(activeBitButtonObject_14);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    activeBitButtonObject_14.SetDefaultProperties();
                    activeBitButtonObject_14.ShapeName = "Bit Button";
                    activeBitButtonObject_14._shapeID = DrawingObjects.BITBUTTON;

                    // 1271 places it at y 176 to 251 in the left column, below RS 232 Com1. The
                    // other 4070 identifiers use y 146 to 221. 1280 and 1281 use 90-tall boxes at
                    // x 10 to 260.
                    if (CommonConstants.ProductIdentifier == 1271)
                    {
                        activeBitButtonObject_14.SetBottomRight(255, 251);
                        activeBitButtonObject_14.SetTopLeft(15, 176);
                    }
                    else if (CommonConstants.ProductIdentifier == 1272)
                    {
                        activeBitButtonObject_14.SetBottomRight(255, 221);
                        activeBitButtonObject_14.SetTopLeft(15, 146);
                    }
                    else if (CommonConstants.ProductIdentifier == 1270)
                    {
                        activeBitButtonObject_14.SetBottomRight(255, 221);
                        activeBitButtonObject_14.SetTopLeft(15, 146);
                    }
                    else if (CommonConstants.ProductIdentifier == 1273)
                    {
                        activeBitButtonObject_14.SetBottomRight(255, 221);
                        activeBitButtonObject_14.SetTopLeft(15, 146);
                    }
                    else if (CommonConstants.ProductIdentifier == 1280)
                    {
                        activeBitButtonObject_14.SetBottomRight(260, 321);
                        activeBitButtonObject_14.SetTopLeft(10, 231);
                    }
                    else if (CommonConstants.ProductIdentifier == 1281)
                    {
                        activeBitButtonObject_14.SetBottomRight(260, 275);
                        activeBitButtonObject_14.SetTopLeft(10, 185);
                    }

                    // Unlike the port buttons above, this one always gets the raised style, with
                    // no per-product branch.
                    activeBitButtonObject_14.OnTextBorderStyle = RectBorderStyle.Raised;
                    activeBitButtonObject_14.ButtonStyle = 0;
                    activeBitButtonObject_14.SetFillColor(Color.Black);
                    activeBitButtonObject_14.SetBitButtonValues("RS 485 Com2", piProductId);
                    activeBitButtonObject_14.LblPosition = 0;
                    activeBitButtonObject_14.LanguageIndex = 0;
                    activeBitButtonObject_14._shapeZLevel = 5;
                    activeBitButtonObject_14.Draw(Screen_Graphics);
                }

                // 1250 and 1230 get a Result To USB Stick button here. Inside this block they may
                // also get extra serial buttons.
                if (piProductId == 1250 || piProductId == 1230)
                {
                    BitWizard activeBitButtonObject_12 = new BitWizard();

                    _screenShapes.Add(activeBitButtonObject_12);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    activeBitButtonObject_12.SetDefaultProperties();
                    activeBitButtonObject_12.ShapeName = "Bit Button";
                    activeBitButtonObject_12._shapeID = DrawingObjects.BITBUTTON;

                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            // On 4070 layouts the USB-stick button is centred low on the screen:
                            // 261 to 550 is 289 units wide, and 1271 sits 28 units higher than the
                            // others.
                            activeBitButtonObject_12.SetBottomRight(550, 442);
                            activeBitButtonObject_12.SetTopLeft(261, 367);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_12.SetBottomRight(550, 470);
                            activeBitButtonObject_12.SetTopLeft(261, 395);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_12.SetBottomRight(550, 470);
                            activeBitButtonObject_12.SetTopLeft(261, 395);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_12.SetBottomRight(550, 470);
                            activeBitButtonObject_12.SetTopLeft(261, 395);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_12.SetBottomRight(578, 561);
                            activeBitButtonObject_12.SetTopLeft(247, 471);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_12.SetBottomRight(577, 583);
                            activeBitButtonObject_12.SetTopLeft(246, 493);
                        }
                    }
                    else
                    {
                        // Outside 4070 and 4121, the button spans 98,201 to 223,234, which is 125
                        // by 33 units.
                        activeBitButtonObject_12.SetBottomRight(223, 234);
                        activeBitButtonObject_12.SetTopLeft(98, 201);
                    }

                    activeBitButtonObject_12.OnTextBorderStyle = RectBorderStyle.Raised;
                    activeBitButtonObject_12.ButtonStyle = 0;
                    activeBitButtonObject_12.SetFillColor(Color.Black);
                    activeBitButtonObject_12.SetBitButtonValues("Result To USB Stick", piProductId);
                    activeBitButtonObject_12.LblPosition = 0;
                    activeBitButtonObject_12.LanguageIndex = 0;
                    // Level 8 is also given to Send Result To PLC, but that button is added only
                    // for ids other than 1250 and 1230, so the two never appear together.
                    activeBitButtonObject_12._shapeZLevel = 8;
                    activeBitButtonObject_12.Draw(Screen_Graphics);

                    // Only 1250 adds an RS 485 Com2 button at 5,78 to 102,117. That is the first
                    // column under RS 232 Com1, with no per-product branching.
                    if (piProductId == 1250)
                    {
                        BitWizard activeBitButtonObject_13 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_13);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_13.SetDefaultProperties();
                        activeBitButtonObject_13.ShapeName = "Bit Button";
                        activeBitButtonObject_13._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_13.SetBottomRight(102, 117);
                        activeBitButtonObject_13.SetTopLeft(5, 78);
                        activeBitButtonObject_13.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_13.ButtonStyle = 0;
                        activeBitButtonObject_13.SetFillColor(Color.Black);
                        activeBitButtonObject_13.SetBitButtonValues("RS 485 Com2", piProductId);
                        activeBitButtonObject_13.LblPosition = 0;
                        activeBitButtonObject_13.LanguageIndex = 0;
                        activeBitButtonObject_13._shapeZLevel = 5;
                        activeBitButtonObject_13.Draw(Screen_Graphics);
                    }

                    // Large-screen identifiers also get RS 232 Com2 in the right column, directly
                    // above USB. On 1272 it spans y 61 to 136, and USB starts at 143.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) ||
                    CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        BitWizard activeBitButtonObject_13 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_13);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_13.SetDefaultProperties();
                        activeBitButtonObject_13.ShapeName = "Bit Button";
                        activeBitButtonObject_13._shapeID = DrawingObjects.BITBUTTON;

                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            activeBitButtonObject_13.SetBottomRight(787, 159);
                            activeBitButtonObject_13.SetTopLeft(547, 84);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_13.SetBottomRight(787, 136);
                            activeBitButtonObject_13.SetTopLeft(547, 61);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_13.SetBottomRight(787, 136);
                            activeBitButtonObject_13.SetTopLeft(547, 61);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_13.SetBottomRight(787, 136);
                            activeBitButtonObject_13.SetTopLeft(547, 61);
                        }
                        else if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_13.SetBottomRight(792, 198);
                            activeBitButtonObject_13.SetTopLeft(542, 108);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_13.SetBottomRight(792, 171);
                            activeBitButtonObject_13.SetTopLeft(542, 81);
                        }

                        // Like the other buttons in this block, it is always raised with style 0
                        // and given level 5.
                        activeBitButtonObject_13.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_13.ButtonStyle = 0;
                        activeBitButtonObject_13.SetFillColor(Color.Black);
                        activeBitButtonObject_13.SetBitButtonValues("RS 232 Com2", piProductId);
                        activeBitButtonObject_13.LblPosition = 0;
                        activeBitButtonObject_13.LanguageIndex = 0;
                        activeBitButtonObject_13._shapeZLevel = 5;
                        activeBitButtonObject_13.Draw(Screen_Graphics);
                    }
                }

                // Ethernet buttons depend only on the global identifier. Identifiers that support
                // Ethernet but match none of the four branches below get no Ethernet button.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    #region Ethernet Button
                    // For this group, 1272 and 1281 get large-screen boxes. 1232 and 1242 fall to
                    // the small box at 58,101 to 155,140.
                    if (CommonConstants.ProductIdentifier == 1232 || CommonConstants.ProductIdentifier == 1242 || CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1281)  //Ethernet Button
                    {
                        BitWizard activeBitButtonObject_6 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_6);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetDefaultProperties();
                        activeBitButtonObject_6.ShapeName = "Bit Button";
                        activeBitButtonObject_6._shapeID = DrawingObjects.BITBUTTON;

                        // 1273 is not in this branch's condition, so only 1272 and 1281 reach a
                        // specific box before the fallback.
                        if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_6.SetBottomRight(524, 305);
                            activeBitButtonObject_6.SetTopLeft(284, 230);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_6.SetBottomRight(355, 304);
                            activeBitButtonObject_6.SetTopLeft(115, 229);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_6.SetBottomRight(528, 374);
                            activeBitButtonObject_6.SetTopLeft(278, 284);
                        }
                        else
                        {
                            activeBitButtonObject_6.SetBottomRight(155, 140);
                            activeBitButtonObject_6.SetTopLeft(58, 101);
                        }
                        
                        activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_6.ButtonStyle = 0;
                        activeBitButtonObject_6.SetFillColor(Color.Black);
                        activeBitButtonObject_6.SetBitButtonValues("Ethernet Port", piProductId);
                        activeBitButtonObject_6.LblPosition = 0;
                        activeBitButtonObject_6.LanguageIndex = 0;
                        activeBitButtonObject_6._shapeZLevel = 13;
                        activeBitButtonObject_6.Draw(Screen_Graphics);
                    }
                    else if (CommonConstants.ProductIdentifier == 1253)  //Ethernet Button
                    {
                        // 1253 places Ethernet in the middle column at 111,122 to 208,161, a 97 by
                        // 39 box.
                        BitWizard activeBitButtonObject_6 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_6);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetDefaultProperties();
                        activeBitButtonObject_6.ShapeName = "Bit Button";
                        activeBitButtonObject_6._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetBottomRight(208, 161);
                        activeBitButtonObject_6.SetTopLeft(111, 122);
                        activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_6.ButtonStyle = 0;
                        activeBitButtonObject_6.SetFillColor(Color.Black);
                        activeBitButtonObject_6.SetBitButtonValues("Ethernet Port", piProductId);
                        activeBitButtonObject_6.LblPosition = 0;
                        activeBitButtonObject_6.LanguageIndex = 0;
                        activeBitButtonObject_6._shapeZLevel = 13;
                        activeBitButtonObject_6.Draw(Screen_Graphics);
                    }
                    else if (CommonConstants.ProductIdentifier == 1233 || CommonConstants.ProductIdentifier == 1333 ||
                    CommonConstants.ProductIdentifier == 1243 || CommonConstants.ProductIdentifier == 1273)
                    {
                        // For this group 1273 gets 115,229 to 355,304, a 240 by 75 box on the
                        // large grid. 1233, 1333 and 1243 use the first-column box at 5,102 to
                        // 102,141.
                        BitWizard activeBitButtonObject_6 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_6);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetDefaultProperties();
                        activeBitButtonObject_6.ShapeName = "Bit Button";
                        activeBitButtonObject_6._shapeID = DrawingObjects.BITBUTTON;

                        if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_6.SetBottomRight(524, 305);
                            activeBitButtonObject_6.SetTopLeft(284, 230);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_6.SetBottomRight(355, 304);
                            activeBitButtonObject_6.SetTopLeft(115, 229);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_6.SetBottomRight(528, 374);
                            activeBitButtonObject_6.SetTopLeft(278, 284);
                        }
                        else
                        {
                            activeBitButtonObject_6.SetBottomRight(102, 141);
                            activeBitButtonObject_6.SetTopLeft(5, 102);
                        }
                        
                        activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_6.ButtonStyle = 0;
                        activeBitButtonObject_6.SetFillColor(Color.Black);
                        activeBitButtonObject_6.SetBitButtonValues("Ethernet Port", piProductId);
                        activeBitButtonObject_6.LblPosition = 0;
                        activeBitButtonObject_6.LanguageIndex = 0;
                        activeBitButtonObject_6._shapeZLevel = 13;
                        activeBitButtonObject_6.Draw(Screen_Graphics);
                    }                    
                    else if (CommonConstants.ProductIdentifier == 1254)
                    {
                        // 1254 puts Ethernet in the third column at 218,77 to 315,116.
                        BitWizard activeBitButtonObject_6 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_6);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetDefaultProperties();
                        activeBitButtonObject_6.ShapeName = "Bit Button";
                        activeBitButtonObject_6._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetBottomRight(315, 116);
                        activeBitButtonObject_6.SetTopLeft(218, 77);
                        activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_6.ButtonStyle = 0;
                        activeBitButtonObject_6.SetFillColor(Color.Black);
                        activeBitButtonObject_6.SetBitButtonValues("Ethernet Port", piProductId);
                        activeBitButtonObject_6.LblPosition = 0;
                        activeBitButtonObject_6.LanguageIndex = 0;
                        activeBitButtonObject_6._shapeZLevel = 13;
                        activeBitButtonObject_6.Draw(Screen_Graphics);
                    }
                    #endregion
                }

                // Products with an expansion port get an Expansion Port button, and usually a
                // Buzzer button too. Products without one fall to the else block, which adds a
                // Buzzer button only.
                if (CommonConstants.IsProductSupports_ExpansionPort(CommonConstants.ProductIdentifier))
                {
                    #region Expansion and Buzzer Button
                    // 1233, 1354, 1243 and 1273 get both buttons at levels 14 and 15. 1273 uses
                    // large-grid positions, and the others use the small grid.
                    if (CommonConstants.ProductIdentifier == 1233 || CommonConstants.ProductIdentifier == 1354 ||
                    CommonConstants.ProductIdentifier == 1243 || CommonConstants.ProductIdentifier == 1273)  //Expansion and Buzzer
                    {
                        BitWizard activeBitButtonObject_6 = new BitWizard();
                        _screenShapes.Add(activeBitButtonObject_6);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetDefaultProperties();
                        activeBitButtonObject_6.ShapeName = "Bit Button";
                        activeBitButtonObject_6._shapeID = DrawingObjects.BITBUTTON;

                        if (CommonConstants.ProductIdentifier == 1273)
                        {
                            // For 1273 Expansion Port sits at 436,229 to 676,304. That is to the
                            // right of its Ethernet button at 115 to 355 on the same rows.
                            activeBitButtonObject_6.SetBottomRight(676, 304);
                            activeBitButtonObject_6.SetTopLeft(436, 229);
                        }
                        else
                        {
                            activeBitButtonObject_6.SetBottomRight(208, 141);
                            activeBitButtonObject_6.SetTopLeft(111, 102);
                        }
                        
                        activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_6.ButtonStyle = 0;
                        activeBitButtonObject_6.SetFillColor(Color.Black);
                        activeBitButtonObject_6.SetBitButtonValues("Expansion Port", piProductId);
                        activeBitButtonObject_6.LblPosition = 0;
                        activeBitButtonObject_6.LanguageIndex = 0;
                        activeBitButtonObject_6._shapeZLevel = 14;
                        activeBitButtonObject_6.Draw(Screen_Graphics);

                        // The Buzzer for this group follows immediately. For 1273 it is on the
                        // middle column at 284,146 to 524,221.
                        BitWizard activeBitButtonObject_7 = new BitWizard();
                        _screenShapes.Add(activeBitButtonObject_7);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_7.SetDefaultProperties();
                        activeBitButtonObject_7.ShapeName = "Bit Button";
                        activeBitButtonObject_7._shapeID = DrawingObjects.BITBUTTON;

                        if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_7.SetBottomRight(524, 221);
                            activeBitButtonObject_7.SetTopLeft(284, 146);
                        }
                        else
                        {
                            // For 1233, 1354 and 1243 the Buzzer sits in the third small column,
                            // 218 to 315. Expansion is in the middle column, 111 to 208, on almost
                            // the same row.
                            activeBitButtonObject_7.SetBottomRight(315, 140);
                            activeBitButtonObject_7.SetTopLeft(218, 101);
                        }
                        
                        activeBitButtonObject_7.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_7.ButtonStyle = 0;
                        activeBitButtonObject_7.SetFillColor(Color.Black);
                        activeBitButtonObject_7.SetBitButtonValues("Buzzer", piProductId);
                        activeBitButtonObject_7.LblPosition = 0;
                        activeBitButtonObject_7.LanguageIndex = 0;
                        activeBitButtonObject_7._shapeZLevel = 15;
                        activeBitButtonObject_7.Draw(Screen_Graphics);
                    }
                    else if (CommonConstants.ProductIdentifier == 1254)
                    {
                        // 1254 gets only Expansion Port here, at 111,122 to 208,161, and no Buzzer
                        // button is added on this path.
                        BitWizard activeBitButtonObject_6 = new BitWizard();
                        _screenShapes.Add(activeBitButtonObject_6);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetDefaultProperties();
                        activeBitButtonObject_6.ShapeName = "Bit Button";
                        activeBitButtonObject_6._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetBottomRight(208, 161);
                        activeBitButtonObject_6.SetTopLeft(111, 122);
                        activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_6.ButtonStyle = 0;
                        activeBitButtonObject_6.SetFillColor(Color.Black);
                        activeBitButtonObject_6.SetBitButtonValues("Expansion Port", piProductId);
                        activeBitButtonObject_6.LblPosition = 0;
                        activeBitButtonObject_6.LanguageIndex = 0;
                        activeBitButtonObject_6._shapeZLevel = 14;
                        activeBitButtonObject_6.Draw(Screen_Graphics);
                    }
                    else
                    {
                        // Other expansion-capable products get Expansion Port at level 6 and
                        // Buzzer at level 7, placed by piProductId and not by the global
                        // identifier.
                        BitWizard activeBitButtonObject_6 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_6);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_6.SetDefaultProperties();
                        activeBitButtonObject_6.ShapeName = "Bit Button";
                        activeBitButtonObject_6._shapeID = DrawingObjects.BITBUTTON;

                        if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                        {
                            // Within 3503, 3801 and 1230, an identifier of 1270 selects the
                            // large-grid box 284,230 to 524,305. Every other identifier uses
                            // 57,102 to 154,141.
                            if (CommonConstants.ProductIdentifier == 1270)
                            {
                                activeBitButtonObject_6.SetBottomRight(524, 305);
                                activeBitButtonObject_6.SetTopLeft(284, 230);
                            }
                            else
                            {
                                activeBitButtonObject_6.SetBottomRight(154, 141);
                                activeBitButtonObject_6.SetTopLeft(57, 102);
                            }
                        }
                        else if (piProductId == 5708 || piProductId == 5706)
                        {
                            activeBitButtonObject_6.SetBottomRight(208, 133);
                            activeBitButtonObject_6.SetTopLeft(111, 94);
                        }
                        else if (piProductId == 5712 || piProductId == 5710)
                        {
                            // 5712 and 5710 put Expansion Port in the third two-column row, at
                            // 14,152 to 111,191.
                            activeBitButtonObject_6.SetBottomRight(111, 191);
                            activeBitButtonObject_6.SetTopLeft(14, 152);
                        }
                        else if (piProductId == 1250)
                        {
                            activeBitButtonObject_6.SetBottomRight(314, 117);
                            activeBitButtonObject_6.SetTopLeft(217, 78);
                        }

                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                        {
                            activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.Raised;
                            activeBitButtonObject_6.ButtonStyle = 0;
                        }
                        else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                        {
                            activeBitButtonObject_6.OnTextBorderStyle = RectBorderStyle.None;
                            activeBitButtonObject_6.ButtonStyle = 2;
                        }

                        activeBitButtonObject_6.SetFillColor(Color.Black);
                        activeBitButtonObject_6.SetBitButtonValues("Expansion Port", piProductId);
                        activeBitButtonObject_6.LblPosition = 0;
                        activeBitButtonObject_6.LanguageIndex = 0;
                        // Level 6 is used only on this path, between the level-5 port buttons and
                        // the level-7 buzzer.
                        activeBitButtonObject_6._shapeZLevel = 6;
                        activeBitButtonObject_6.Draw(Screen_Graphics);

                        // The Buzzer companion uses the same piProductId grouping as Expansion
                        // Port.
                        BitWizard activeBitButtonObject_7 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_7);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_7.SetDefaultProperties();
                        activeBitButtonObject_7.ShapeName = "Bit Button";
                        activeBitButtonObject_7._shapeID = DrawingObjects.BITBUTTON;

                        if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                        {
                            if (CommonConstants.ProductIdentifier == 1270)
                            {
                                activeBitButtonObject_7.SetBottomRight(524, 221);
                                activeBitButtonObject_7.SetTopLeft(284, 146);
                            }
                            else if (CommonConstants.ProductIdentifier == 1273)
                            {
                                // The check for 1273 gives a 170-wide box, 568 to 738, instead of
                                // the 240-wide boxes used elsewhere on the large grid.
                                activeBitButtonObject_7.SetBottomRight(738, 248);
                                activeBitButtonObject_7.SetTopLeft(568, 177);
                            }
                            else
                            {
                                activeBitButtonObject_7.SetBottomRight(263, 140);
                                activeBitButtonObject_7.SetTopLeft(166, 101);
                            }
                        }
                        else if (piProductId == 5708 || piProductId == 5706)
                        {
                            activeBitButtonObject_7.SetBottomRight(315, 135);
                            activeBitButtonObject_7.SetTopLeft(218, 96);
                        }
                        else if (piProductId == 5712 || piProductId == 5710)
                        {
                            activeBitButtonObject_7.SetBottomRight(225, 191);
                            activeBitButtonObject_7.SetTopLeft(128, 152);
                        }
                        else if (piProductId == 1250)
                        {
                            // For 1250 the Buzzer sits at 111,122 to 208,161, the box the 1253
                            // path uses for Ethernet.
                            activeBitButtonObject_7.SetBottomRight(208, 161);
                            activeBitButtonObject_7.SetTopLeft(111, 122);
                        }

                        // The Buzzer's raised group omits 1230, while the expansion button's group
                        // above includes it.
                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250)
                        {
                            activeBitButtonObject_7.OnTextBorderStyle = RectBorderStyle.Raised;
                            activeBitButtonObject_7.ButtonStyle = 0;
                        }
                        else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                        {
                            activeBitButtonObject_7.OnTextBorderStyle = RectBorderStyle.None;
                            activeBitButtonObject_7.ButtonStyle = 2;
                        }

                        activeBitButtonObject_7.SetFillColor(Color.Black);
                        activeBitButtonObject_7.SetBitButtonValues("Buzzer", piProductId);
                        activeBitButtonObject_7.LblPosition = 0;
                        activeBitButtonObject_7.LanguageIndex = 0;
                        activeBitButtonObject_7._shapeZLevel = 7;
                        activeBitButtonObject_7.Draw(Screen_Graphics);
                    }
                    #endregion
                }
                else
                {
                    #region Buzzer Button
                    // Without an expansion port, 1232, 1242 and 1272 get one Buzzer button placed
                    // by the global identifier.
                    if (CommonConstants.ProductIdentifier == 1232 || CommonConstants.ProductIdentifier == 1242 || CommonConstants.ProductIdentifier == 1272)
                    {
                        BitWizard activeBitButtonObject_7 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_7);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_7.SetDefaultProperties();
                        activeBitButtonObject_7.ShapeName = "Bit Button";
                        activeBitButtonObject_7._shapeID = DrawingObjects.BITBUTTON;

                        // Only 1272 in this condition has a specific box, 284,146 to 524,221. 1232
                        // and 1242 take the fallback 165,101 to 262,140.
                        if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_7.SetBottomRight(524, 221);
                            activeBitButtonObject_7.SetTopLeft(284, 146);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_7.SetBottomRight(738, 248);
                            activeBitButtonObject_7.SetTopLeft(568, 177);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_7.SetBottomRight(528, 275);
                            activeBitButtonObject_7.SetTopLeft(278, 185);
                        }
                        else
                        {
                            activeBitButtonObject_7.SetBottomRight(262, 140);
                            activeBitButtonObject_7.SetTopLeft(165, 101);
                        }
                        
                        activeBitButtonObject_7.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_7.ButtonStyle = 0;
                        activeBitButtonObject_7.SetFillColor(Color.Black);
                        activeBitButtonObject_7.SetBitButtonValues("Buzzer", piProductId);
                        activeBitButtonObject_7.LblPosition = 0;
                        activeBitButtonObject_7.LanguageIndex = 0;
                        activeBitButtonObject_7._shapeZLevel = 7;
                        activeBitButtonObject_7.Draw(Screen_Graphics);
                    }
                    else if (CommonConstants.ProductIdentifier == 1253)
                    {
                        // 1253 places the Buzzer in the third column at 217,78 to 314,117.
                        BitWizard activeBitButtonObject_7 = new BitWizard();
                        _screenShapes.Add(activeBitButtonObject_7);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_7.SetDefaultProperties();
                        activeBitButtonObject_7.ShapeName = "Bit Button";
                        activeBitButtonObject_7._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_7.SetBottomRight(314, 117);
                        activeBitButtonObject_7.SetTopLeft(217, 78);
                        activeBitButtonObject_7.OnTextBorderStyle = RectBorderStyle.Raised;
                        activeBitButtonObject_7.ButtonStyle = 0;
                        activeBitButtonObject_7.SetFillColor(Color.Black);
                        activeBitButtonObject_7.SetBitButtonValues("Buzzer", piProductId);
                        activeBitButtonObject_7.LblPosition = 0;
                        activeBitButtonObject_7.LanguageIndex = 0;
                        activeBitButtonObject_7._shapeZLevel = 7;
                        activeBitButtonObject_7.Draw(Screen_Graphics);
                    }
                    else
                    {
                        // All remaining products get a Buzzer at level 7 placed by piProductId.
                        // The large-grid identifiers are refined inside the 3503, 3801 and 1230
                        // group.
                        BitWizard activeBitButtonObject_7 = new BitWizard();

                        _screenShapes.Add(activeBitButtonObject_7);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        activeBitButtonObject_7.SetDefaultProperties();
                        activeBitButtonObject_7.ShapeName = "Bit Button";
                        activeBitButtonObject_7._shapeID = DrawingObjects.BITBUTTON;

                        if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                        {
                            // Among 4070 identifiers only 1271 gets a box, 286,176 to 524,251. Any
                            // other 4070 identifier keeps the default bounds from
                            // SetDefaultProperties.
                            if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                            {
                                if (CommonConstants.ProductIdentifier == 1271)
                                {
                                    activeBitButtonObject_7.SetBottomRight(524, 251);
                                    activeBitButtonObject_7.SetTopLeft(286, 176);
                                }
                            }
                            else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                            {
                                if (CommonConstants.ProductIdentifier == 1280)
                                {
                                    activeBitButtonObject_7.SetBottomRight(528, 321);
                                    activeBitButtonObject_7.SetTopLeft(278, 231);
                                }
                                else if (CommonConstants.ProductIdentifier == 1281)
                                {
                                    activeBitButtonObject_7.SetBottomRight(528, 275);
                                    activeBitButtonObject_7.SetTopLeft(278, 185);
                                }
                            }
                            else
                            {
                                // The small-layout fallback puts the Buzzer in the middle column
                                // at 111,101 to 208,140.
                                activeBitButtonObject_7.SetBottomRight(208, 140);
                                activeBitButtonObject_7.SetTopLeft(111, 101);
                            }
                        }
                        else if (piProductId == 5708 || piProductId == 5706)
                        {
                            activeBitButtonObject_7.SetBottomRight(315, 135);
                            activeBitButtonObject_7.SetTopLeft(218, 96);
                        }
                        else if (piProductId == 5712 || piProductId == 5710)
                        {
                            activeBitButtonObject_7.SetBottomRight(225, 191);
                            activeBitButtonObject_7.SetTopLeft(128, 152);
                        }
                        else if (piProductId == 1250)
                        {
                            activeBitButtonObject_7.SetBottomRight(314, 117);
                            activeBitButtonObject_7.SetTopLeft(217, 78);
                        }

                        if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250)
                        {
                            activeBitButtonObject_7.OnTextBorderStyle = RectBorderStyle.Raised;
                            activeBitButtonObject_7.ButtonStyle = 0;
                        }
                        else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                        {
                            activeBitButtonObject_7.OnTextBorderStyle = RectBorderStyle.None;
                            activeBitButtonObject_7.ButtonStyle = 2;
                        }

                        activeBitButtonObject_7.SetFillColor(Color.Black);
                        activeBitButtonObject_7.SetBitButtonValues("Buzzer", piProductId);
                        activeBitButtonObject_7.LblPosition = 0;
                        activeBitButtonObject_7.LanguageIndex = 0;
                        activeBitButtonObject_7._shapeZLevel = 7;
                        activeBitButtonObject_7.Draw(Screen_Graphics);
                    }
                    #endregion
                }

                // Send Result To PLC is added for every product except 1250 and 1230, which get
                // the Result To USB Stick button instead at the same level 8.
                if (piProductId != 1250 && piProductId != 1230)
                {
                    BitWizard activeBitButtonObject_9 = new BitWizard();

                    _screenShapes.Add(activeBitButtonObject_9);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    activeBitButtonObject_9.SetDefaultProperties();
                    activeBitButtonObject_9.ShapeName = "Bit Button";
                    activeBitButtonObject_9._shapeID = DrawingObjects.BITBUTTON;

                    if (piProductId == 5712 || piProductId == 5710)
                    {
                        // For 5712 and 5710 it is 59,284 to 179,314, a 120 by 30 box that is wider
                        // than the 97-wide grid buttons.
                        activeBitButtonObject_9.SetBottomRight(179, 314);
                        activeBitButtonObject_9.SetTopLeft(59, 284);
                    }
                    else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801)
                    {
                        // For 3503, 5708, 5706 and 3801 it uses the same box, 98,201 to 223,234,
                        // as the USB-stick button on the small layout.
                        activeBitButtonObject_9.SetBottomRight(223, 234);
                        activeBitButtonObject_9.SetTopLeft(98, 201);
                    }
                    else if (piProductId == 1250)
                    {
                        activeBitButtonObject_9.SetBottomRight(222, 235);
                        activeBitButtonObject_9.SetTopLeft(97, 202);
                    }

                    // Style is fixed: raised and style 0 for every product.
                    activeBitButtonObject_9.OnTextBorderStyle = RectBorderStyle.Raised;
                    activeBitButtonObject_9.ButtonStyle = 0;
                    activeBitButtonObject_9.SetFillColor(Color.Black);
                    activeBitButtonObject_9.SetBitButtonValues("Send Result To PLC", piProductId);
                    activeBitButtonObject_9.LblPosition = 0;
                    activeBitButtonObject_9.LanguageIndex = 0;
                    activeBitButtonObject_9._shapeZLevel = 8;
                    activeBitButtonObject_9.Draw(Screen_Graphics);
                }

                // The three result buttons Save, Erase and Display are added for every product on
                // this path.
                BitWizard activeBitButtonObject_5 = new BitWizard();

                _screenShapes.Add(activeBitButtonObject_5);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                activeBitButtonObject_5.SetDefaultProperties();
                activeBitButtonObject_5.ShapeName = "Bit Button";
                activeBitButtonObject_5._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 Save spans 4,210 to 110,240, a 106 by 30 box.
                    activeBitButtonObject_5.SetBottomRight(110, 240);
                    activeBitButtonObject_5.SetTopLeft(4, 210);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1230)
                {                   
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            // On 4070 layouts Save takes the left column. 1271 places it at y 268
                            // to 343, and the other 4070 identifiers at y 312 to 387.
                            activeBitButtonObject_5.SetBottomRight(255, 343);
                            activeBitButtonObject_5.SetTopLeft(15, 268);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_5.SetBottomRight(255, 387);
                            activeBitButtonObject_5.SetTopLeft(15, 312);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_5.SetBottomRight(255, 387);
                            activeBitButtonObject_5.SetTopLeft(15, 312);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_5.SetBottomRight(255, 387);
                            activeBitButtonObject_5.SetTopLeft(15, 312);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_5.SetBottomRight(260, 442);
                            activeBitButtonObject_5.SetTopLeft(10, 352);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_5.SetBottomRight(260, 477);
                            activeBitButtonObject_5.SetTopLeft(10, 387);
                        }
                    }
                    else
                    {
                        // The fallback box 5,154 to 98,187 is 93 by 33 units, narrower than the
                        // 97-wide port buttons.
                        activeBitButtonObject_5.SetBottomRight(98, 187);
                        activeBitButtonObject_5.SetTopLeft(5, 154);
                    }
                }
                else if (piProductId == 1250)
                {
                    // 1250 has its own box at 5,166 to 102,199, 12 units lower than the fallback.
                    activeBitButtonObject_5.SetBottomRight(102, 199);
                    activeBitButtonObject_5.SetTopLeft(5, 166);
                }                

                activeBitButtonObject_5.OnTextBorderStyle = RectBorderStyle.Raised;
                activeBitButtonObject_5.ButtonStyle = 0;
                activeBitButtonObject_5.SetFillColor(Color.Black);
                activeBitButtonObject_5.SetBitButtonValues("Save Result", piProductId);
                activeBitButtonObject_5.LblPosition = 0;
                activeBitButtonObject_5.LanguageIndex = 0;
                // Save and Erase share level 9 because the values are fixed literals.
                activeBitButtonObject_5._shapeZLevel = 9;
                activeBitButtonObject_5.Draw(Screen_Graphics);

                // Erase Result uses the middle column of the result row, matching Save's vertical
                // extent on each layout.
                BitWizard activeBitButtonObject_8 = new BitWizard();

                _screenShapes.Add(activeBitButtonObject_8);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                activeBitButtonObject_8.SetDefaultProperties();
                activeBitButtonObject_8.ShapeName = "Bit Button";
                activeBitButtonObject_8._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 it spans 129,210 to 235,240, the same 106 by 30 size as
                    // Save, 125 units to the right.
                    activeBitButtonObject_8.SetBottomRight(235, 240);
                    activeBitButtonObject_8.SetTopLeft(129, 210);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1230)
                {                    
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            activeBitButtonObject_8.SetBottomRight(524, 343);
                            activeBitButtonObject_8.SetTopLeft(284, 268);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_8.SetBottomRight(524, 387);
                            activeBitButtonObject_8.SetTopLeft(284, 312);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_8.SetBottomRight(524, 387);
                            activeBitButtonObject_8.SetTopLeft(284, 312);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_8.SetBottomRight(524, 387);
                            activeBitButtonObject_8.SetTopLeft(284, 312);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_8.SetBottomRight(528, 442);
                            activeBitButtonObject_8.SetTopLeft(278, 352);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_8.SetBottomRight(528, 477);
                            activeBitButtonObject_8.SetTopLeft(278, 387);
                        }
                    }
                    else
                    {
                        activeBitButtonObject_8.SetBottomRight(206, 187);
                        activeBitButtonObject_8.SetTopLeft(113, 154);
                    }
                }
                else if (piProductId == 1250)
                {
                    activeBitButtonObject_8.SetBottomRight(208, 198);
                    activeBitButtonObject_8.SetTopLeft(111, 165);
                }
                
                activeBitButtonObject_8.OnTextBorderStyle = RectBorderStyle.Raised;
                activeBitButtonObject_8.ButtonStyle = 0;
                activeBitButtonObject_8.SetFillColor(Color.Black);
                activeBitButtonObject_8.SetBitButtonValues("Erase Result", piProductId);
                activeBitButtonObject_8.LblPosition = 0;
                activeBitButtonObject_8.LanguageIndex = 0;
                activeBitButtonObject_8._shapeZLevel = 9;
                activeBitButtonObject_8.Draw(Screen_Graphics);

                // Display Result fills the third slot of the result row, except on 5712 and 5710,
                // where it moves to a row of its own.
                BitWizard activeBitButtonObject_11 = new BitWizard();

                _screenShapes.Add(activeBitButtonObject_11);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                activeBitButtonObject_11.SetDefaultProperties();
                activeBitButtonObject_11.ShapeName = "Bit Button";
                activeBitButtonObject_11._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 it drops to 59,247 to 179,277, a 120-wide box centred
                    // under Save and Erase.
                    activeBitButtonObject_11.SetBottomRight(179, 277);
                    activeBitButtonObject_11.SetTopLeft(59, 247);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            activeBitButtonObject_11.SetBottomRight(787, 343);
                            activeBitButtonObject_11.SetTopLeft(547, 268);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_11.SetBottomRight(787, 387);
                            activeBitButtonObject_11.SetTopLeft(547, 312);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_11.SetBottomRight(787, 387);
                            activeBitButtonObject_11.SetTopLeft(547, 312);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_11.SetBottomRight(787, 387);
                            activeBitButtonObject_11.SetTopLeft(547, 312);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_11.SetBottomRight(792, 442);
                            activeBitButtonObject_11.SetTopLeft(542, 352);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_11.SetBottomRight(792, 477);
                            activeBitButtonObject_11.SetTopLeft(542, 387);
                        }
                    }
                    else
                    {
                        // The fallback places it at 221,154 to 314,187, the third column of the
                        // small result row.
                        activeBitButtonObject_11.SetBottomRight(314, 187);
                        activeBitButtonObject_11.SetTopLeft(221, 154);
                    }
                }
                else if (piProductId == 1250)
                {
                    activeBitButtonObject_11.SetBottomRight(315, 197);
                    activeBitButtonObject_11.SetTopLeft(218, 164);
                }

                activeBitButtonObject_11.OnTextBorderStyle = RectBorderStyle.Raised;
                activeBitButtonObject_11.ButtonStyle = 0;
                activeBitButtonObject_11.SetFillColor(Color.Black);
                activeBitButtonObject_11.SetBitButtonValues("Display Result", piProductId);
                activeBitButtonObject_11.LblPosition = 0;
                activeBitButtonObject_11.LanguageIndex = 0;
                activeBitButtonObject_11._shapeZLevel = 10;
                activeBitButtonObject_11.Draw(Screen_Graphics);

                // Exit is added for every product. Unlike the grid buttons, 1250 shares the group
                // branch here rather than a separate one.
                BitWizard activeBitButtonObject_10 = new BitWizard();

                _screenShapes.Add(activeBitButtonObject_10);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                activeBitButtonObject_10.SetDefaultProperties();
                activeBitButtonObject_10.ShapeName = "Bit Button";
                activeBitButtonObject_10._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 Exit is a small 53 by 26 box in the bottom-right corner,
                    // at 183,290 to 236,316.
                    activeBitButtonObject_10.SetBottomRight(236, 316);
                    activeBitButtonObject_10.SetTopLeft(183, 290);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            // All four 4070 identifiers use the same box, 651,396 to 791,471,
                            // which is 140 by 75 units.
                            activeBitButtonObject_10.SetBottomRight(791, 471);
                            activeBitButtonObject_10.SetTopLeft(651, 396);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_10.SetBottomRight(791, 471);
                            activeBitButtonObject_10.SetTopLeft(651, 396);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_10.SetBottomRight(791, 471);
                            activeBitButtonObject_10.SetTopLeft(651, 396);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_10.SetBottomRight(791, 471);
                            activeBitButtonObject_10.SetTopLeft(651, 396);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_10.SetBottomRight(786, 593);
                            activeBitButtonObject_10.SetTopLeft(646, 518);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_10.SetBottomRight(786, 593);
                            activeBitButtonObject_10.SetTopLeft(646, 518);
                        }
                    }
                    else
                    {
                        // The fallback box 255,208 to 310,235 is 55 by 27 units and sits on the
                        // same row as Prev.
                        activeBitButtonObject_10.SetBottomRight(310, 235);
                        activeBitButtonObject_10.SetTopLeft(255, 208);
                    }                    
                }
                
                activeBitButtonObject_10.OnTextBorderStyle = RectBorderStyle.Raised;
                // Exit and Prev use style 2 with a raised border for every product, unlike the
                // port buttons, whose style depends on the product.
                activeBitButtonObject_10.ButtonStyle = 2;
                activeBitButtonObject_10.SetFillColor(Color.Black);
                activeBitButtonObject_10.SetBitButtonValues("Exit", piProductId);
                activeBitButtonObject_10.LblPosition = 0;
                activeBitButtonObject_10.LanguageIndex = 0;
                activeBitButtonObject_10._shapeZLevel = 11;
                activeBitButtonObject_10.Draw(Screen_Graphics);

                // Prev is the last shape added and has the highest level, 12. It mirrors Exit at
                // the opposite edge.
                BitWizard activeBitButtonObject_6_2 = new BitWizard();

                _screenShapes.Add(activeBitButtonObject_6_2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                activeBitButtonObject_6_2.SetDefaultProperties();
                activeBitButtonObject_6_2.ShapeName = "Bit Button";
                activeBitButtonObject_6_2._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 Prev spans 4,290 to 57,316, the same 53 by 26 size as
                    // Exit.
                    activeBitButtonObject_6_2.SetBottomRight(57, 316);
                    activeBitButtonObject_6_2.SetTopLeft(4, 290);
                }
                else if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271)
                        {
                            // 1271 places Prev at x 10 to 150. The other 4070 identifiers use 9 to
                            // 149, and both are 140 wide to match Exit.
                            activeBitButtonObject_6_2.SetBottomRight(150, 471);
                            activeBitButtonObject_6_2.SetTopLeft(10, 396);
                        }
                        else if (CommonConstants.ProductIdentifier == 1272)
                        {
                            activeBitButtonObject_6_2.SetBottomRight(149, 471);
                            activeBitButtonObject_6_2.SetTopLeft(9, 396);
                        }
                        else if (CommonConstants.ProductIdentifier == 1270)
                        {
                            activeBitButtonObject_6_2.SetBottomRight(149, 471);
                            activeBitButtonObject_6_2.SetTopLeft(9, 396);
                        }
                        else if (CommonConstants.ProductIdentifier == 1273)
                        {
                            activeBitButtonObject_6_2.SetBottomRight(149, 471);
                            activeBitButtonObject_6_2.SetTopLeft(9, 396);
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            activeBitButtonObject_6_2.SetBottomRight(151, 593);
                            activeBitButtonObject_6_2.SetTopLeft(11, 518);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            activeBitButtonObject_6_2.SetBottomRight(151, 593);
                            activeBitButtonObject_6_2.SetTopLeft(11, 518);
                        }
                    }
                    else
                    {
                        activeBitButtonObject_6_2.SetBottomRight(64, 235);
                        activeBitButtonObject_6_2.SetTopLeft(9, 208);
                    }
                }

                activeBitButtonObject_6_2.OnTextBorderStyle = RectBorderStyle.Raised;
                activeBitButtonObject_6_2.ButtonStyle = 2;
                activeBitButtonObject_6_2.SetFillColor(Color.Black);
                // Only Prev receives a Task value, and it is set before SetBitButtonValues.
                activeBitButtonObject_6_2.Task = "Substract 5 From Tag S0127";
                activeBitButtonObject_6_2.SetBitButtonValues("Prev", piProductId);
                activeBitButtonObject_6_2.LblPosition = 0;
                activeBitButtonObject_6_2.LanguageIndex = 0;
                activeBitButtonObject_6_2._shapeZLevel = 12;
                activeBitButtonObject_6_2.Draw(Screen_Graphics);

                // The memory Graphics is released here after the last Draw. The helper path never
                // creates one.
                Screen_Graphics.Dispose();
            }
        }
    }
}
