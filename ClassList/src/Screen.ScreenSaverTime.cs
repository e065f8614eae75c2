/*
 * Adds the screen-saver-time setup screen to this Screen: a "SCREEN SAVER TIME" title, a "Seconds"
 * label, a numeric data entry, and "Screen Saver On", "Confirm" and "System Setup Menu" buttons.
 * Products that pass the 4043 or 4070 compatibility checks get these objects through the shared
 * SetPropertiesOf… helpers with fixed coordinates, and the shared _objZLevel counter advances
 * after each one. Every other product builds TextObject, BitWizard and RegisterDataEntry shapes by
 * hand, appends them to _screenShapes, picks coordinates, fonts and colours by product id, and
 * draws each one into a temporary memory DC that is disposed at the end.
 */
namespace ClassList {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class Screen {

		 /// <summary>
		 /// piProductId selects the layout branch and is passed on to the button and data-entry
		 /// setters. piScreenNo is not read anywhere in this method. The method returns nothing;
		 /// its only effects are the shapes added to _screenShapes, the change to _objZLevel in the
		 /// helper branches, and the data-entry flag set in the manual branch.
		 /// </summary>
		 public void AddScreenSaverTimeOnScreen(int piProductId, int piScreenNo) {
                // The 4043 check runs first, so an id that passes both the 4043 and 4070 checks
                // gets this smaller layout. Ids that pass neither check fall through to the manual
                // branch below.
                if (CommonConstants.IsProductCompatibleWith4043(piProductId)) {
                    // The two text objects here and the four calls after them are each followed by
                    // _objZLevel++, so the six objects get consecutive z levels. For example, a
                    // starting value of 5 gives them levels 5 through 10 and leaves the counter at
                    // 11 for whatever is added next.
                    SetPropertiesOfTextObject4030(26, 0, 2, 236, 444, 44, 36, 12, "SCREEN SAVER TIME", _objZLevel, false);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(26, 0, 3, 236, 408, 136, 334, 120, "Seconds", _objZLevel, false);
                    _objZLevel++;
                    SetPropertiesOfBitButtonObject(26, 1, 2, 186, 157, 50, 104, "Screen Saver On", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                    SetPropertiesOfBitButtonObject(101, 1, 2, 291, 225, 172, 177, "Confirm", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                    SetPropertiesOfBitButtonObject(240, 1, 2, 475, 267, 312, 225, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                    // The data entry comes last in both helper branches, so it takes the highest
                    // of the six z levels.
                    SetPropertiesOfDataEntryObject(26, 1, 0, 2, 1, 5, 255, 0, 323, 147, 199, 111, _objZLevel, piProductId);
                    _objZLevel++;
                }
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId)) {
                    SetPropertiesOfTextObject4030(26, 0, 2, 236, 613, 56, 187, 14, "SCREEN SAVER TIME", _objZLevel, false);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(26, 0, 3, 236, 606, 211, 534, 189, "Seconds", _objZLevel, false);
                    _objZLevel++;
                    SetPropertiesOfBitButtonObject(26, 1, 2, 352, 237, 145, 159, "Screen Saver On", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                    SetPropertiesOfBitButtonObject(101, 1, 2, 476, 335, 324, 289, "Confirm", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                    SetPropertiesOfBitButtonObject(240, 1, 2, 792, 472, 600, 413, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                    _objZLevel++;
                    SetPropertiesOfDataEntryObject(26, 1, 0, 2, 1, 5, 255, 0, 503, 217, 379, 181, _objZLevel, piProductId);
                    _objZLevel++;
                }
                else {

                    // The memory DC is sized from the Prizm3ScreenStructure corner fields, and all
                    // five shapes below are drawn into it. It is disposed only after the last
                    // Draw, so it must stay alive until then.
                    Graphics dc = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                    //text Object, "SCREEN SAVER TIME"
                    TextObject TextobjectScreenSaverTime = new TextObject();
                   // The shape is appended to the list before it is configured. Later property
                   // changes still reach it, because the list and the local variable both refer to
                   // the same object.
                   _screenShapes.Add(TextobjectScreenSaverTime);

                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    TextobjectScreenSaverTime.ShowHideAnimation = false;
                    TextobjectScreenSaverTime._shapeID = DrawingObjects.TEXTOBJECT;
                    TextobjectScreenSaverTime.ShapeBorder = 0;
                    TextobjectScreenSaverTime.ShapeFont = 1;
                    // Each layout pair sets the bottom-right corner first and then the top-left
                    // corner. For ids 5712 and 5710 the title spans x 16 to 228 and y 14 to 38, a
                    // box 212 wide and 24 high. For an id in neither list, no corners are set
                    // here, so the shape keeps whatever position it already has.
                    if ((piProductId == 5712) || (piProductId == 5710)) {
                        TextobjectScreenSaverTime.SetBottomRight(228, 38);
                        TextobjectScreenSaverTime.SetTopLeft(16, 14);
                    }
                    else if ((((piProductId == 3503) || (piProductId == 5708)) || (piProductId == 5706)) || ((piProductId == 3801) || (piProductId == 1250) || piProductId == 1230)) {
                        // The outer test uses the piProductId argument, but this inner test reads
                        // the global CommonConstants.ProductIdentifier. A listed id such as 3503
                        // can therefore take the 4070 or 4121 coordinates, and font 2, depending
                        // on that global value.
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) {
                            TextobjectScreenSaverTime.SetBottomRight(634, 87);
                            TextobjectScreenSaverTime.SetTopLeft(214, 19);
                            TextobjectScreenSaverTime.ShapeFont = 2;
                        } else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier)) {
                            TextobjectScreenSaverTime.SetBottomRight(619, 70);
                            TextobjectScreenSaverTime.SetTopLeft(199, 34);
                            TextobjectScreenSaverTime.ShapeFont = 2;
                        } else {
                            TextobjectScreenSaverTime.SetBottomRight(265, 32);
                            TextobjectScreenSaverTime.SetTopLeft(53, 8);
                        }
                    }

                    // In every branch SetTotalSize is called after the corners are set and before
                    // the text is assigned. The label-and-value shapes further down use the same
                    // order.
                    TextobjectScreenSaverTime.SetTotalSize();
                    TextobjectScreenSaverTime.TextObjectText = "SCREEN SAVER TIME";
                    // The colour groups differ from the layout groups. 5712 shares its coordinates
                    // with 5710 but gets background 26 and SetColorOfText, while 5710 gets
                    // background 15. An id in neither colour list keeps its default background.
                    if (((piProductId == 3503) || (piProductId == 5708)) || ((piProductId == 5712) || (piProductId == 1250) || piProductId == 1230)) {
                        TextobjectScreenSaverTime.SetColorOfText("SCREEN SAVER TIME");
                        TextobjectScreenSaverTime.ShapeBgColor = 26;
                    } else if (((piProductId == 5706) || (piProductId == 3801)) || (piProductId == 5710)) {
                        TextobjectScreenSaverTime.ShapeBgColor = 15;
                    }
                    // The hand-built shapes use fixed z levels 1 to 6 in the order they are added,
                    // and this branch never reads or changes _objZLevel.
                    TextobjectScreenSaverTime._shapeZLevel = 1;
                    TextobjectScreenSaverTime.Draw(dc);

                    //Bitbutton, "scree saver on"
                    BitWizard bitwizardScreeSaverOn = new BitWizard();
                    _screenShapes.Add(bitwizardScreeSaverOn);

                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;

                    // SetDefaultProperties runs before any individual property is set, so the
                    // style, colour and label values assigned below replace the defaults rather
                    // than being overwritten by them.
                    bitwizardScreeSaverOn.SetDefaultProperties();
                    bitwizardScreeSaverOn.ShapeName = "Bit Button";
                    bitwizardScreeSaverOn._shapeID = DrawingObjects.BITBUTTON;
                    if ((piProductId == 5712) || (piProductId == 5710)) {
                        bitwizardScreeSaverOn.SetBottomRight(115, 159);
                        bitwizardScreeSaverOn.SetTopLeft(4, 128);
                    }
                    else if ((((piProductId == 3503) || (piProductId == 5708)) || (piProductId == 5706)) || ((piProductId == 3801) || (piProductId == 1250) || piProductId == 1230)) {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) {
                            bitwizardScreeSaverOn.SetBottomRight(263, 227);
                            bitwizardScreeSaverOn.SetTopLeft(49, 138);
                        } else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier)) {
                            bitwizardScreeSaverOn.SetBottomRight(325, 262);
                            bitwizardScreeSaverOn.SetTopLeft(19, 177);
                        } else {
                            bitwizardScreeSaverOn.SetBottomRight(121, 148);
                            bitwizardScreeSaverOn.SetTopLeft(4, 111);
                        }
                    }

                    bitwizardScreeSaverOn.OnTextBorderStyle = RectBorderStyle.Raised;
                    bitwizardScreeSaverOn.ButtonStyle = 2;
                    // Only this button uses SetMenuScreenBitButtonValues. The two later buttons
                    // use SetBitButtonValues.
                    bitwizardScreeSaverOn.SetMenuScreenBitButtonValues("Screen Saver On", piProductId);
                    bitwizardScreeSaverOn.SetFillColor(Color.Black);
                    bitwizardScreeSaverOn._shapeZLevel = 2;
                    bitwizardScreeSaverOn.LblPosition = 0;
                    bitwizardScreeSaverOn.LanguageIndex = 0;

                    bitwizardScreeSaverOn.Draw(dc);

                    //bit button "System Setup Menu"
                    BitWizard confirmBitbutton = new BitWizard();
                    // Although the variable is named confirmBitbutton, this shape receives the
                    // "System Setup Menu" values at the SetBitButtonValues call. Its z level,
                    // style and border are set before its coordinates.
                    _screenShapes.Add(confirmBitbutton);

                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    confirmBitbutton.SetDefaultProperties();
                   
                    confirmBitbutton.LanguageIndex = 0;
                    confirmBitbutton.OnTextBorderStyle = RectBorderStyle.Raised;
                    confirmBitbutton._shapeID = DrawingObjects.BITBUTTON;
                    confirmBitbutton._shapeZLevel = 3;
                    confirmBitbutton.ButtonStyle = 2;
                    // The layout groups for this button are split differently from the other
                    // shapes. 5712 and 5710 share one box, and 5708, 5706 and 1250 always get the
                    // box from 191,209 to 307,236. 3503, 3801 and 1230 alone go through the
                    // ProductIdentifier checks, and their fallback reuses that same 191,209 to
                    // 307,236 box.
                    if ((piProductId == 5712) || (piProductId == 5710)) {
                        confirmBitbutton.SetBottomRight(236, 316);
                        confirmBitbutton.SetTopLeft(118, 292);
                    }
                    else if (((piProductId == 5708) || (piProductId == 5706)) || (piProductId == 1250)) {
                        confirmBitbutton.SetBottomRight(307, 236);
                        confirmBitbutton.SetTopLeft(191, 209);
                    }
                    else if ((((piProductId == 3503) || (piProductId == 3801)) || (piProductId == 1230))) {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) {
                            confirmBitbutton.SetBottomRight(780, 468);
                            confirmBitbutton.SetTopLeft(539, 393);
                        } else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier)) {
                            confirmBitbutton.SetBottomRight(795, 594);
                            confirmBitbutton.SetTopLeft(479, 511);
                        } else {
                            confirmBitbutton.SetBottomRight(307, 236);
                            confirmBitbutton.SetTopLeft(191, 209);
                        }
                    }
                   
                    
                    
                    confirmBitbutton.SetTextColor(Color.Black);
                    // SetTextColor is applied before SetBitButtonValues. Unlike the other two
                    // buttons, this one gets no SetFillColor, LblPosition or ShapeName assignment.
                    confirmBitbutton.SetBitButtonValues("System Setup Menu", piProductId);
                    confirmBitbutton.Draw(dc);


                    //text "seconds"
                    TextObject TextobjectSeconds = new TextObject();
                    _screenShapes.Add(TextobjectSeconds);

                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    TextobjectSeconds.ShowHideAnimation = false;
                    TextobjectSeconds._shapeID = DrawingObjects.TEXTOBJECT;
                    TextobjectSeconds.ShapeBorder = 0;
                    // Font 0 is the default for the label. Only the 4070 and 4121 sub-branches
                    // below raise it to 2.
                    TextobjectSeconds.ShapeFont = 0;
                    #region coords
                    if ((piProductId == 5712) || (piProductId == 5710)) {
                        TextobjectSeconds.SetBottomRight(236, 158);
                        TextobjectSeconds.SetTopLeft(185, 141);
                    }
                    else if ((((piProductId == 3503) || (piProductId == 5708)) || (piProductId == 5706)) || ((piProductId == 3801) || (piProductId == 1250) || piProductId == 1230)) {
                        // Under the 4070 global check, the label box runs from 501,166 to 672,230.
                        // It begins right of the data entry's right edge, 449, in the matching
                        // layout, so the label sits beside the entry field.
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) {
                            TextobjectSeconds.ShapeFont = 2;
                            TextobjectSeconds.SetBottomRight(672, 230);
                            TextobjectSeconds.SetTopLeft(501, 166);
                        } else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier)) {
                            TextobjectSeconds.SetBottomRight(726, 245);
                            TextobjectSeconds.SetTopLeft(535, 205);
                            TextobjectSeconds.ShapeFont = 2;
                        } else {
                            TextobjectSeconds.SetBottomRight(307, 140);
                            TextobjectSeconds.SetTopLeft(257, 123);
                        }
                    }
                    #endregion
                    TextobjectSeconds.SetTotalSize();
                    TextobjectSeconds.TextObjectText = "Seconds";
                    // These are the same colour groups as the title, with background 26 or 15. The
                    // data entry below repeats them, so the label, the entry and the title share a
                    // background for each id.
                    if (((piProductId == 3503) || (piProductId == 5708)) || ((piProductId == 5712) || (piProductId == 1250) || piProductId == 1230)) {
                        TextobjectSeconds.SetColorOfText("Seconds");
                        TextobjectSeconds.ShapeBgColor = 26;
                    }
                    else if (((piProductId == 5706) || (piProductId == 3801)) || (piProductId == 5710)) {
                        TextobjectSeconds.ShapeBgColor = 15;
                    }
                    TextobjectSeconds._shapeZLevel = 4;
                    TextobjectSeconds.Draw(dc);


                    //data entry object in seconds
                    RegisterDataEntry dataentryObjectForSeconds = new RegisterDataEntry();
                    // The only editable object on this screen is this register data entry.
                    _screenShapes.Add(dataentryObjectForSeconds);
                    // The flag is set as soon as the entry is added in this branch. Setting it
                    // does not depend on the product id.
                    _screenIsDataEntryObjectPresent = true;

                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;
                    if (((piProductId == 3503) || (piProductId == 5708)) || ((piProductId == 5712) || (piProductId == 1250) || piProductId == 1230)) {
                        dataentryObjectForSeconds.ShapeBgColor = 26;
                    }
                    else if (((piProductId == 5706) || (piProductId == 3801)) || (piProductId == 5710)) {
                        dataentryObjectForSeconds.ShapeBgColor = 15;
                    }
                    dataentryObjectForSeconds.ShapeBorder = 1;
                    dataentryObjectForSeconds.ShapeTextColor = Color.Black;
                    // These values are all assigned before the SetTasksForFactoryScreenObject
                    // call, which reads PopUpScreenNumber, ScreenNumber and ObjectNumber back from
                    // this object. Moving these assignments after that call would pass it the
                    // earlier values.
                    dataentryObjectForSeconds.DataType = 0;
                    dataentryObjectForSeconds.Keypad = true;
                    dataentryObjectForSeconds.ObjectNumber = 1;
                    dataentryObjectForSeconds.ScreenName = "Numeric Keypad";
                    // The two screen numbers are fixed constants and are passed unchanged into the
                    // task setup.
                    dataentryObjectForSeconds.ScreenNumber = 0xfd91;
                    dataentryObjectForSeconds.PopUpScreenNumber = 0xfde9;
                   dataentryObjectForSeconds._shapeID = DrawingObjects.DATAENTRYREGISTER;
                    #region coord
                    // The font is set inside each layout branch: 1 for 5712 and 5710, and 2 in
                    // every sub-branch of the second group. An unlisted id leaves both the font
                    // and the position at their defaults.
                    if ((piProductId == 5712) || (piProductId == 5710)) {
                        dataentryObjectForSeconds.ShapeFont = 1;
                        dataentryObjectForSeconds.SetBottomRight(186, 154);
                        dataentryObjectForSeconds.SetTopLeft(118, 133);
                    }
                    else if ((((piProductId == 3503) || (piProductId == 5708)) || (piProductId == 5706)) || ((piProductId == 3801) || (piProductId == 1250) || piProductId == 1230)) {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) {
                            dataentryObjectForSeconds.ShapeFont = 2;
                            dataentryObjectForSeconds.SetBottomRight(449, 200);
                            dataentryObjectForSeconds.SetTopLeft(325, 164);
                        } else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier)) {
                            dataentryObjectForSeconds.ShapeFont = 2;
                            dataentryObjectForSeconds.SetBottomRight(491, 239);
                            dataentryObjectForSeconds.SetTopLeft(367, 203);

                        } else {
                            dataentryObjectForSeconds.ShapeFont = 2;
                            dataentryObjectForSeconds.SetBottomRight(246, 148);
                            dataentryObjectForSeconds.SetTopLeft(126, 111);
                        }
                    }
                    #endregion

                    dataentryObjectForSeconds.SetTextColor(Color.Black);

                    // The task setup is called with the object's own popup screen number, screen
                    // number and object number, so it depends on the assignments made earlier in
                    // this block.
                    dataentryObjectForSeconds.SetTasksForFactoryScreenObject(dataentryObjectForSeconds.PopUpScreenNumber, dataentryObjectForSeconds.ScreenNumber, dataentryObjectForSeconds.ObjectNumber);

                    dataentryObjectForSeconds.SetTotalSize();

                    // The entry gets level 5, between the "Seconds" label at 4 and the Confirm
                    // button at 6.
                    dataentryObjectForSeconds._shapeZLevel = 5;
                    dataentryObjectForSeconds.Draw(dc);

                    //bit button "confirm"
                    BitWizard confirmButton = new BitWizard();
                    // This BitWizard is the button that receives the "Confirm" values. Like the
                    // first button, it gets a black fill, label position 0 and language index 0.
                    _screenShapes.Add(confirmButton);

                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    confirmButton.SetDefaultProperties();
                    
                  confirmButton.ShapeName = "Bit Button";
                    confirmButton._shapeID = DrawingObjects.BITBUTTON;
                    // For 5712 and 5710 the button spans x 63 to 159 and y 177 to 201, a box 96
                    // wide and 24 high, placed below the entry field that ends at y 154.
                    if ((piProductId == 5712) || (piProductId == 5710)) {
                        confirmButton.SetBottomRight(159, 201);
                        confirmButton.SetTopLeft(63, 177);
                    }
                    else if ((((piProductId == 3503) || (piProductId == 5708)) || (piProductId == 5706)) || ((piProductId == 3801) || (piProductId == 1250) || piProductId == 1230)) {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) {
                            confirmButton.SetBottomRight(489, 340);
                            confirmButton.SetTopLeft(309, 251);
                        } else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier)) {
                            confirmButton.SetBottomRight(552, 359);
                            confirmButton.SetTopLeft(337, 287);
                        } else {
                            confirmButton.SetBottomRight(236, 188);
                            confirmButton.SetTopLeft(140, 165);
                        }
                    }
                    confirmButton.OnTextBorderStyle = RectBorderStyle.Raised;
                    confirmButton.ButtonStyle = 2;
                    
                    // The label values are applied after the border and button style are set. They
                    // come before the fill colour and z level.
                    confirmButton.SetBitButtonValues("Confirm", piProductId);
                    confirmButton.SetFillColor(Color.Black);
                    confirmButton._shapeZLevel = 6;
                    confirmButton.LblPosition = 0;
                    confirmButton.LanguageIndex = 0;
                    confirmButton.Draw(dc);
                    // The DC is released once all five shapes have been drawn. The shapes
                    // themselves stay in _screenShapes after it is gone.
                    dc.Dispose();
                }
            }
	}

}
