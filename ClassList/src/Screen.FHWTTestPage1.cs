/*
 * Builds the FHWT MODE test screen: a title, a "Serial No." label, a six-digit numeric entry field
 * and a set of bit buttons named after hardware areas, plus navigation and result buttons, laid
 * out for the product given by piProductId. For 4043- and 4070-compatible products the work goes
 * through the SetPropertiesOf... helpers, and every helper call is followed by an _objZLevel
 * increment, so objects stack in creation order. For any other product the shapes are built
 * directly. Each is created, appended to _screenShapes, given coordinates chosen by product id
 * (and, for ids 1250 and 1230, by CommonConstants.ProductIdentifier), and drawn onto a temporary
 * memory graphics that is disposed at the end. What the method leaves behind is the set of shapes
 * added to _screenShapes.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace ClassList
{
	public partial class Screen
	{
		#region Methods

		/// <summary>
		/// Picks one of three layouts. The 4043 test comes first, so a product that is compatible
		/// with both 4043 and 4070 gets the 4043 layout. The 4070 layout is used only when the 4043
		/// test fails, and the hand-built branch is used when both tests fail.
		/// </summary>
		public void AddFHWT1OnScreen(int piProductId, int piScreenNo)
		{
			// Smaller layout with a title, a serial-number field, a three-column grid of eight
			// test buttons and a Next button; there are no result buttons in this branch.
			if (CommonConstants.IsProductCompatibleWith4043(piProductId))
			{
				if (CommonConstants.IsProductCompatibleWith4043(piProductId))
				{
					// The title is passed the same text and style arguments as in the 4070 branch;
					// only the coordinates differ, because those are sized for this product
					// family's screen.
					SetPropertiesOfTextObject4030(0xa0, 1, 2,
						48, 357, 40, 135, 2, "FHWT MODE", _objZLevel, false);
					// Incrementing after every helper call gives each object its own z-level, one
					// above the object created before it. If an increment is dropped, two objects
					// share a level.
					_objZLevel++;

					// The label uses the same helper as the title but with different leading
					// arguments and a true final flag. Its text matches the "Serial No." label
					// built by hand in the last branch.
					SetPropertiesOfTextObject4030(0xFF, 1, 1,
						0, 228, 70, 102, 44, "Serial No.", _objZLevel, true);
					_objZLevel++;

					// Creates the serial-number entry field with 6 digits, a high limit of
					// 4294967295.0 and a low limit of 0. 4294967295 is 0xFFFFFFFF, the same high
					// limit and digit count the hand-built branch assigns to its
					// RegisterDataEntry.
					SetPropertiesOfDataEntryObject(0x1a, 1, 0, 1, 1,
						6, 4294967295.0, 0, 381, 65, 305, 45, _objZLevel, piProductId);
					_objZLevel++;

					// First row of the button grid. Each call takes a larger coordinate pair
					// followed by a smaller one, here 152,127 then 21,84. The three columns end at
					// x 152, 308 and 462, a pitch of 156 and then 154 pixels.
					SetPropertiesOfBitButtonObject(0x13, 1, 0, 152, 127, 21, 84, "LCD",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;

					SetPropertiesOfBitButtonObject(0x13, 1, 0, 308, 127, 177, 84, "Touch Screen",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;

					SetPropertiesOfBitButtonObject(0x13, 1, 0, 462, 127, 331, 84, "Flash",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;

					// Second row; it reuses the column x values and moves down from y 127 to 184,
					// a 57-pixel step.
					SetPropertiesOfBitButtonObject(0x13, 1, 0, 152, 184, 21, 141, "RTC", _objZLevel,
						0, 0, piProductId);
					_objZLevel++;

					SetPropertiesOfBitButtonObject(0x13, 1, 0, 308, 184, 177, 141, "EEPROM",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;

					SetPropertiesOfBitButtonObject(0x13, 1, 0, 462, 184, 331, 141, "Power LED",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;

					// Third row holds only two buttons, in the first two columns, 60 pixels below
					// the second row (184 to 244).
					SetPropertiesOfBitButtonObject(0x13, 1, 0, 152, 244, 21, 201, "Power Down",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;

					SetPropertiesOfBitButtonObject(0x13, 1, 0, 308, 244, 177, 201, "Backlight",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;

					// Next uses a different leading argument set (0xf0, 1, 2) from the grid
					// buttons (0x13, 1, 0), sits at the lower right below the grid, and is the
					// last object, so it gets the highest z-level of this branch.
					SetPropertiesOfBitButtonObject(0xf0, 1, 2, 472, 267, 394, 229, "Next",
						_objZLevel, 0, 0, piProductId);
					_objZLevel++;
				}
			}
			else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
			{
				// Wider layout: a five-column grid of test buttons, an optional expansion-port
				// row, a row of result buttons and an Exit button. The title and label use the
				// same text and style arguments as the 4043 branch.
				SetPropertiesOfTextObject4030(0xa0, 1, 2,
					48, 517, 41, 283, 4, "FHWT MODE", _objZLevel, false);
				_objZLevel++;

				SetPropertiesOfTextObject4030(0xFF, 1, 1,
					0, 388, 82, 263, 51, "Serial No.", _objZLevel, true);
				_objZLevel++;

				// Same entry-field limits as the 4043 branch (6 digits, 0 to 4294967295.0); only
				// the position changes.
				SetPropertiesOfDataEntryObject(0x1a, 1, 0, 1, 1,
					6, 4294967295.0, 0, 534, 77, 458, 57, _objZLevel, piProductId);
				_objZLevel++;

				// The five columns end at x 162, 315, 468, 621 and 774, an even 153-pixel pitch.
				// Each button spans 143 pixels, for example 19 to 162, leaving a 10-pixel gap.
				SetPropertiesOfBitButtonObject(0x13, 1, 0, 162, 158, 19, 92, "LCD",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 315, 158, 172, 92, "Touch Screen",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 468, 158, 325, 92, "Flash",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 621, 158, 478, 92, "SRAM",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 774, 158, 631, 92, "EEPROM",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				// Second row, 78 pixels lower (bottom y 236 against 158); the columns are
				// unchanged.
				SetPropertiesOfBitButtonObject(0x13, 1, 0, 162, 236, 19, 170, "RTC", _objZLevel,
					0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 315, 236, 172, 170, "RS 232 Com1",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 468, 236, 325, 170, "RS 485 Com1",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 621, 236, 478, 170, "RS 232 Com2",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 774, 236, 631, 170, "RS 485 Com2",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				// Third row, another 79 pixels down at bottom y 315; its five buttons fill every
				// column.
				SetPropertiesOfBitButtonObject(0x13, 1, 0, 162, 315, 19, 249, "Power LED",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 315, 315, 172, 249, "Backlight",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 468, 315, 325, 249, "Power Down",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 621, 315, 478, 249, "Buzzer",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x13, 1, 0, 774, 315, 631, 249, "USB", _objZLevel, 0,
					0, piProductId);
				_objZLevel++;

                // The fourth row depends on expansion-port support. With it the row has three
                // buttons; without it there are two and no Expansion Port button.
                if(CommonConstants.IsProductSupports_ExpansionPort(piProductId))
                {
                    // These three use the second, fourth and third columns. Expansion Port is
                    // created last even though it sits in the middle, so z-levels in this row do
                    // not follow left-to-right order.
                    SetPropertiesOfBitButtonObject(0x13, 1, 0, 315, 392, 172, 326, "Function Key LED",
					_objZLevel, 0, 0, piProductId);
				    _objZLevel++;

				    SetPropertiesOfBitButtonObject(0x13, 1, 0, 621, 392, 478, 326, "Function Keys",
					    _objZLevel, 0, 0, piProductId);
				    _objZLevel++;

                    SetPropertiesOfBitButtonObject(0x13, 1, 0, 468, 392, 325, 326, "Expansion Port",
					    _objZLevel, 0, 0, piProductId);
				    _objZLevel++;
                }
                else
                {
                    // Without the expansion port the two buttons are placed off the column grid.
                    // They span 250 to 393 and 403 to 546, a pair centred between the grid's outer
                    // edges, still 143 pixels wide with a 10-pixel gap.
                    SetPropertiesOfBitButtonObject(0x13, 1, 0, 393, 391, 250, 325, "Function Key LED",
					    _objZLevel, 0, 0, piProductId);
				    _objZLevel++;

				    SetPropertiesOfBitButtonObject(0x13, 1, 0, 546, 391, 403, 325, "Function Keys",
					    _objZLevel, 0, 0, piProductId);
				    _objZLevel++;

                }

				// The result buttons use leading argument 0x65, unlike the 0x13 test buttons and
				// the 0xf0 navigation buttons, and share a bottom row from y 399 to 450.
				SetPropertiesOfBitButtonObject(0x65, 1, 0, 194, 450, 37, 399, "Save Result",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x65, 1, 0, 354, 450, 199, 399,
					"Erase Result", _objZLevel, 0, 0, piProductId);
				_objZLevel++;

				// Display Result is created before Result To USB Stick even though it sits further
				// right (538 to 693 against 359 to 534), so the two z-levels run opposite to their
				// screen order.
				SetPropertiesOfBitButtonObject(0x65, 1, 0, 693, 450, 538, 399,
					"Display Result", _objZLevel, 0, 0, piProductId);
				_objZLevel++;

				SetPropertiesOfBitButtonObject(0x65, 1, 0, 534, 450, 359, 399,
					"Result To USB Stick", _objZLevel, 0, 0, piProductId);
				_objZLevel++;

				// Exit sits in the lower-right corner, overlapping the result row's vertical span,
				// and is the last object in this branch.
				SetPropertiesOfBitButtonObject(0xf0, 1, 2, 793, 474, 701, 429, "Exit",
					_objZLevel, 0, 0, piProductId);
				_objZLevel++;
			}
			else
			{
				// Hand-built layout for products that are neither 4043- nor 4070-compatible. Here
				// the z-levels are fixed numbers rather than _objZLevel, and each shape is drawn
				// right after it is configured.
				Graphics lobjGraphics;
				TextObject lobjTempFHWText = null;
				TextObject lobjTempFHWTextSerialNo = null;
				RegisterDataEntry lobjRegisterPin = null;
				// These locals only hold shapes while they are configured. The list keeps the
				// references, and lobjBitButton7 is reassigned later for a second button.
				BitWizard lobjBitButton = null;
				BitWizard lobjBitButton1 = null;
				BitWizard lobjBitButton2 = null;
				BitWizard lobjBitButton3 = null;
				BitWizard lobjBitButton4 = null;
				BitWizard lobjBitButton5 = null;
				BitWizard lobjBitButton6 = null;
				BitWizard lobjBitButton7 = null;
				BitWizard lobjBitButton9 = null;
				BitWizard lobjBitButton10 = null;
				BitWizard lobjBitButton11 = null;
				BitWizard lobjBitButton12 = null;

				// Off-screen drawing surface spanning the Prizm3ScreenStructure corners; every
				// shape in this branch draws into it, and it is disposed after the last Draw call.
				lobjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
			Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX,
			Prizm3ScreenStructure._BottomRightY);

				lobjTempFHWText = new TextObject();
				// The shape is appended before it is configured. The list holds the same object
				// reference, so every later setting and the Draw call act on the listed shape.
				_screenShapes.Add(lobjTempFHWText);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
				lobjTempFHWText.ShowHideAnimation = false;
				lobjTempFHWText.ShapeBorder = 1;
				lobjTempFHWText.ShapeFont = 1;
                // Coordinates come in three id groups: 5712/5710, then 3503/5708/5706/3801, then
                // 1250/1230. For any other id no corner is set here, so the shape keeps whatever
                // position its constructor gave it.
                if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjTempFHWText.SetBottomRight(175, 32);
					lobjTempFHWText.SetTopLeft(59, 8);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjTempFHWText.SetBottomRight(215, 23);
					lobjTempFHWText.SetTopLeft(99, 2);
				}
                else
                {
                    // For ids 1250 and 1230 the layout is chosen by
                    // CommonConstants.ProductIdentifier rather than by piProductId, so the same id
                    // can be laid out for a 4070-class, a 4121-class or a small screen.
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            // Large-screen title box from x 280 to 530, 250 pixels wide, switched
                            // to font 2 to fill it. The 4121 box below is similar, 236 pixels
                            // wide.
                            lobjTempFHWText.SetBottomRight(530, 51);
                            lobjTempFHWText.SetTopLeft(280, 6);
                            lobjTempFHWText.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjTempFHWText.SetBottomRight(514, 65);
                            lobjTempFHWText.SetTopLeft(278, 14);
                            lobjTempFHWText.ShapeFont = 2;
                        }
                        else
                        {
                            lobjTempFHWText.SetBottomRight(204, 29);
                            lobjTempFHWText.SetTopLeft(88, 5);
                        }
                                            
                    }
                }
				// SetTotalSize is called only after both corners are set, so whatever it derives
				// reflects the final rectangle.
				lobjTempFHWText.SetTotalSize();
				lobjTempFHWText.TextObjectText = "FHWT MODE";
				lobjTempFHWText._shapeID = DrawingObjects.TEXTOBJECT;
				// Colour and button-style groups differ from the coordinate groups: 3503, 5708,
				// 5712, 1250 and 1230 form one style group, and 5706, 3801 and 5710 the other.
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					// Only the first style group calls SetColorOfText with the title text before
					// setting background 160; the other group only changes the background, to 15.
					lobjTempFHWText.SetColorOfText("FHWT MODE");
					lobjTempFHWText.ShapeBgColor = 160;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjTempFHWText.ShapeBgColor = 15;
				}
				// Both text objects take z-level 1 and the entry field 3. From here the buttons
				// number upward from 4, though some levels repeat.
				lobjTempFHWText._shapeZLevel = 1;
				// Drawing happens immediately, so the Draw call uses the properties set above.
				// Changes made after it would affect only the listed object, not this drawing.
				lobjTempFHWText.Draw(lobjGraphics);


				lobjTempFHWTextSerialNo = new TextObject();
				_screenShapes.Add(lobjTempFHWTextSerialNo);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
				lobjTempFHWTextSerialNo.ShowHideAnimation = false;
				lobjTempFHWTextSerialNo.ShapeBorder = 1;
				// Font 3 is the default for the label; only the two large-screen 1250/1230 layouts
				// switch it to font 2.
				lobjTempFHWTextSerialNo.ShapeFont = 3;
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjTempFHWTextSerialNo.SetBottomRight(112, 66);
					lobjTempFHWTextSerialNo.SetTopLeft(24, 42);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjTempFHWTextSerialNo.SetBottomRight(143, 52);
					lobjTempFHWTextSerialNo.SetTopLeft(55, 28);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            lobjTempFHWTextSerialNo.SetBottomRight(342, 103);
                            lobjTempFHWTextSerialNo.SetTopLeft(112, 61);
                            lobjTempFHWTextSerialNo.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            // On a 4121-class screen the label spans y 88 to 141. This places it
                            // level with the entry field, which spans y 97 to 133 in the same
                            // layout.
                            lobjTempFHWTextSerialNo.SetBottomRight(323, 141);
                            lobjTempFHWTextSerialNo.SetTopLeft(67, 88);
                            lobjTempFHWTextSerialNo.ShapeFont = 2;
                        }
                        else
                        {
                            lobjTempFHWTextSerialNo.SetBottomRight(136, 59);
                            lobjTempFHWTextSerialNo.SetTopLeft(48, 35);
                        }
                    }
                }
				lobjTempFHWTextSerialNo.SetTotalSize();
				lobjTempFHWTextSerialNo.TextObjectText = "Serial No.";
				lobjTempFHWTextSerialNo._shapeID = DrawingObjects.TEXTOBJECT;
				// The label's text colour is black for every product id, whichever background
				// group is chosen below.
				lobjTempFHWTextSerialNo.SetTextColor(Color.Black);
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjTempFHWTextSerialNo.ShapeBgColor = 255;
				}
				else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjTempFHWTextSerialNo.ShapeBgColor = 15;
				}
				lobjTempFHWTextSerialNo._shapeZLevel = 1;
				lobjTempFHWTextSerialNo.Draw(lobjGraphics);

				// Numeric entry for the serial number; it uses z-level 3, above both text objects.
				lobjRegisterPin = new RegisterDataEntry();
				_screenShapes.Add(lobjRegisterPin);
				// Adding a RegisterDataEntry also marks the screen as holding a data-entry object,
				// so this flag must be set whenever such a shape is added.
				_screenIsDataEntryObjectPresent = true;
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjRegisterPin.ShapeBgColor = 26;
				}
				else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjRegisterPin.ShapeBgColor = 15;
				}
				lobjRegisterPin.ShapeBorder = 1;
				lobjRegisterPin.ShapeFont = 1;
				lobjRegisterPin.ShapeTextColor = Color.Black;
				// Data type 0 with a keypad: the field is edited through the screen named "Numeric
				// Keypad", identified by ScreenNumber and PopUpScreenNumber.
				lobjRegisterPin.DataType = 0x0;
				lobjRegisterPin.Keypad = true;
				lobjRegisterPin.ObjectNumber = 1;
				lobjRegisterPin.ScreenName = "Numeric Keypad";
				lobjRegisterPin.ScreenNumber = 0xFDB7;
				lobjRegisterPin.PopUpScreenNumber = 0xFDE9;
				// Limits run from 0 to 0xFFFFFFFF (4294967295) and the field shows 6 digits, the
				// same values the helper-based branches pass in.
				lobjRegisterPin.HighLimit = 0xFFFFFFFF;
				lobjRegisterPin.LowLimit = 0u;
				lobjRegisterPin.NumberOfDigits = 6;
				lobjRegisterPin._shapeID = DrawingObjects.DATAENTRYREGISTER;
				lobjRegisterPin.SetTextColor(Color.Black);
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjRegisterPin.SetBottomRight(218, 66);
					lobjRegisterPin.SetTopLeft(137, 45);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjRegisterPin.SetBottomRight(250, 51);
					lobjRegisterPin.SetTopLeft(169, 30);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            lobjRegisterPin.SetBottomRight(619, 102);
                            lobjRegisterPin.SetTopLeft(471, 66);
                            lobjRegisterPin.ShapeFont = 2;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjRegisterPin.SetBottomRight(623, 133);
                            lobjRegisterPin.SetTopLeft(475, 97);
                            lobjRegisterPin.ShapeFont = 2;
                        }
                        else
                        {
                            lobjRegisterPin.SetBottomRight(231, 57);
                            lobjRegisterPin.SetTopLeft(150, 36);
                        }
                    }
                }

				// This call reads back PopUpScreenNumber, ScreenNumber and ObjectNumber, so it
				// must come after those three properties are assigned.
				lobjRegisterPin.SetTasksForFactoryScreenObject(lobjRegisterPin.PopUpScreenNumber,
					lobjRegisterPin.ScreenNumber,
					lobjRegisterPin.ObjectNumber);
				lobjRegisterPin.SetTotalSize();
				lobjRegisterPin._shapeZLevel = 3;
				lobjRegisterPin.Draw(lobjGraphics);

				// Every button follows the same order. It is created and listed, then
				// SetDefaultProperties runs before any specific property so the later settings are
				// not reset, then corners, style, fill and label are set, and it is drawn last.
				lobjBitButton = new BitWizard();
				_screenShapes.Add(lobjBitButton);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton.SetDefaultProperties();
				lobjBitButton.ShapeName = "Bit Button";
				lobjBitButton._shapeID = DrawingObjects.BITBUTTON;
				// The 5712/5710 layout is a two-column grid, so LCD and Touch Screen share the
				// first row and Flash wraps to the second. The 3503-group layout is a three-column
				// grid, with columns at x 3, 109 and 215 and a 106-pixel pitch.
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjBitButton.SetBottomRight(110, 118);
					lobjBitButton.SetTopLeft(9, 83);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjBitButton.SetBottomRight(104, 98);
					lobjBitButton.SetTopLeft(3, 58);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            // 4070-class buttons are 240 by 75 pixels, and the first row's columns
                            // start at x 11, 280 and 547. The 4121-class buttons below are 250 by
                            // 90, with columns at x 10, 278 and 542.
                            lobjBitButton.SetBottomRight(251, 191);
                            lobjBitButton.SetTopLeft(11, 116);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton.SetBottomRight(260, 260);
                            lobjBitButton.SetTopLeft(10, 170);
                        }
                        else
                        {
                            lobjBitButton.SetBottomRight(102, 102);
                            lobjBitButton.SetTopLeft(5, 62);
                        }
                    }
                }
				// The first style group gets raised borders with ButtonStyle 0, and 5706/3801/5710
				// get no border with ButtonStyle 2. For other ids both values stay as
				// SetDefaultProperties left them.
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton.ButtonStyle = 2;
				}
				lobjBitButton.SetFillColor(Color.Black);
				// Receives both the label and the product id, so whatever it derives can vary per
				// product; the label doubles as the hardware area this button tests.
				lobjBitButton.SetBitButtonValues("LCD", piProductId);
				lobjBitButton.LblPosition = 0;
				lobjBitButton.LanguageIndex = 0;
				// Each button gets its own hard-coded z-level instead of a running counter.
				lobjBitButton._shapeZLevel = 4;
				lobjBitButton.Draw(lobjGraphics);

				lobjBitButton1 = new BitWizard();
				_screenShapes.Add(lobjBitButton1);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton1.SetDefaultProperties();
				lobjBitButton1.ShapeName = "Bit Button";
				lobjBitButton1._shapeID = DrawingObjects.BITBUTTON;
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjBitButton1.SetBottomRight(231, 118);
					lobjBitButton1.SetTopLeft(130, 83);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjBitButton1.SetBottomRight(210, 98);
					lobjBitButton1.SetTopLeft(109, 58);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton1.SetBottomRight(520, 191);
                            lobjBitButton1.SetTopLeft(280, 116);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton1.SetBottomRight(528, 260);
                            lobjBitButton1.SetTopLeft(278, 170);
                        }
                        else
                        {
                            lobjBitButton1.SetBottomRight(208, 102);
                            lobjBitButton1.SetTopLeft(111, 62);
                        }
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton1.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton1.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton1.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton1.ButtonStyle = 2;
				}
				lobjBitButton1.SetFillColor(Color.Black);
				lobjBitButton1.SetBitButtonValues("Touch Screen", piProductId);
				lobjBitButton1.LblPosition = 0;
				lobjBitButton1.LanguageIndex = 0;
				lobjBitButton1._shapeZLevel = 5;
				lobjBitButton1.Draw(lobjGraphics);

				lobjBitButton2 = new BitWizard();
				_screenShapes.Add(lobjBitButton2);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton2.SetDefaultProperties();
				lobjBitButton2.ShapeName = "Bit Button";
				lobjBitButton2._shapeID = DrawingObjects.BITBUTTON;
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					// Flash is where the two layouts diverge: 5712/5710 puts it at the start of
					// the second row (9,128), while the 3503 group keeps it in the third column of
					// the first row (215,58).
					lobjBitButton2.SetBottomRight(110, 163);
					lobjBitButton2.SetTopLeft(9, 128);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjBitButton2.SetBottomRight(316, 98);
					lobjBitButton2.SetTopLeft(215, 58);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton2.SetBottomRight(787, 191);
                            lobjBitButton2.SetTopLeft(547,116);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton2.SetBottomRight(792, 260);
                            lobjBitButton2.SetTopLeft(542, 170);
                        }
                        else
                        {
                            lobjBitButton2.SetBottomRight(314, 101);
                            lobjBitButton2.SetTopLeft(217, 61);
                        }
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton2.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton2.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton2.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton2.ButtonStyle = 2;
				}
				lobjBitButton2.SetFillColor(Color.Black);
				lobjBitButton2.SetBitButtonValues("Flash", piProductId);
				lobjBitButton2.LblPosition = 0;
				lobjBitButton2.LanguageIndex = 0;
				lobjBitButton2._shapeZLevel = 6;
				lobjBitButton2.Draw(lobjGraphics);

				// SRAM is always constructed, but it is listed, given defaults, labelled and drawn
				// only when CommonConstants.ProductIdentifier is neither 4070- nor
				// 4121-compatible. On those screens the object is configured but never added to
				// the screen.
				lobjBitButton3 = new BitWizard();
                if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    _screenShapes.Add(lobjBitButton3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    lobjBitButton3.SetDefaultProperties();
                    lobjBitButton3.ShapeName = "Bit Button";
                    lobjBitButton3._shapeID = DrawingObjects.BITBUTTON;
                }
				// The corners and style below are set whether or not the button was listed; only
				// listed buttons reach the screen.
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjBitButton3.SetBottomRight(231, 163);
					lobjBitButton3.SetTopLeft(130, 128);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjBitButton3.SetBottomRight(104, 145);
					lobjBitButton3.SetTopLeft(3, 105);
				}
                else
                {
                    // For ids outside both groups, the default-screen corners are used only on
                    // non-4070/4121 screens, which matches the condition under which the button is
                    // listed.
                    if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lobjBitButton3.SetBottomRight(102, 146);
                        lobjBitButton3.SetTopLeft(5, 106);
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton3.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton3.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton3.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton3.ButtonStyle = 2;
				}
                if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    lobjBitButton3.SetFillColor(Color.Black);
                    lobjBitButton3.SetBitButtonValues("SRAM", piProductId);
                    lobjBitButton3.LblPosition = 0;
                    lobjBitButton3.LanguageIndex = 0;
                    lobjBitButton3._shapeZLevel = 7;
                    lobjBitButton3.Draw(lobjGraphics);
                }

				lobjBitButton4 = new BitWizard();
				_screenShapes.Add(lobjBitButton4);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton4.SetDefaultProperties();
				lobjBitButton4.ShapeName = "Bit Button";
				lobjBitButton4._shapeID = DrawingObjects.BITBUTTON;
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjBitButton4.SetBottomRight(110, 209);
					lobjBitButton4.SetTopLeft(9, 174);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjBitButton4.SetBottomRight(210, 145);
					lobjBitButton4.SetTopLeft(109, 105);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            // On large screens EEPROM and RTC swap columns relative to their
                            // creation order. On 4070 EEPROM is third (x 547) and RTC second (x
                            // 280) in the row at y 209; on 4121 EEPROM is at x 278 and RTC at x
                            // 10, in the row at y 283.
                            lobjBitButton4.SetBottomRight(787, 284);
                            lobjBitButton4.SetTopLeft(547, 209);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton4.SetBottomRight(528, 373);
                    lobjBitButton4.SetTopLeft(278, 283);
                        }
                        else
                        {
                            lobjBitButton4.SetBottomRight(314, 145);
                            lobjBitButton4.SetTopLeft(217, 105);
                        }
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250)
				{
					lobjBitButton4.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton4.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton4.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton4.ButtonStyle = 2;
				}
				lobjBitButton4.SetFillColor(Color.Black);
				lobjBitButton4.SetBitButtonValues("EEPROM", piProductId);
				lobjBitButton4.LblPosition = 0;
				lobjBitButton4.LanguageIndex = 0;
				lobjBitButton4._shapeZLevel = 8;
				lobjBitButton4.Draw(lobjGraphics);

				lobjBitButton5 = new BitWizard();
				_screenShapes.Add(lobjBitButton5);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton5.SetDefaultProperties();
				lobjBitButton5.ShapeName = "Bit Button";
				lobjBitButton5._shapeID = DrawingObjects.BITBUTTON;
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					// 5712/5710 continues the two-column grid. RTC pairs with EEPROM in the third
					// row at y 173 to 174, about 45 pixels below the second row.
					lobjBitButton5.SetBottomRight(231, 208);
					lobjBitButton5.SetTopLeft(130, 173);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjBitButton5.SetBottomRight(316, 145);
					lobjBitButton5.SetTopLeft(215, 105);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton5.SetBottomRight(520, 284);
                            lobjBitButton5.SetTopLeft(280, 209);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton5.SetBottomRight(260, 373);
                            lobjBitButton5.SetTopLeft(10, 283);
                        }
                        else
                        {
                            lobjBitButton5.SetBottomRight(208, 146);
                            lobjBitButton5.SetTopLeft(111, 106);
                        }
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton5.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton5.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton5.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton5.ButtonStyle = 2;
				}
				lobjBitButton5.SetFillColor(Color.Black);
				lobjBitButton5.SetBitButtonValues("RTC", piProductId);
				lobjBitButton5.LblPosition = 0;
				lobjBitButton5.LanguageIndex = 0;
				// RTC takes z-level 10, which is higher than the Function Keys button created
				// after it (9).
				lobjBitButton5._shapeZLevel = 10;
				lobjBitButton5.Draw(lobjGraphics);

				// Function Keys is gated on the same large-screen test as SRAM: listed and drawn
				// only when the current product is neither 4070- nor 4121-compatible.
				lobjBitButton6 = new BitWizard();
                if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    _screenShapes.Add(lobjBitButton6);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    lobjBitButton6.SetDefaultProperties();
                    lobjBitButton6.ShapeName = "Bit Button";
                    lobjBitButton6._shapeID = DrawingObjects.BITBUTTON;
                }
				// Here the coordinate groups split differently. 3503/3801 place the button at x 56
				// and 5708/5706 at x 3, while 5712/5710 put it at the start of the fourth row
				// (9,218).
				if (piProductId == 3503 || 
					piProductId == 3801)
				{
					lobjBitButton6.SetBottomRight(157, 193);
					lobjBitButton6.SetTopLeft(56, 153);
				}
				else if (piProductId == 5708 || 
					piProductId == 5706)
				{
					lobjBitButton6.SetBottomRight(104, 192);
					lobjBitButton6.SetTopLeft(3, 152);
				}
                else
                {
                    if (piProductId == 5712 || piProductId == 5710)
                    {
                        lobjBitButton6.SetBottomRight(110, 253);
                        lobjBitButton6.SetTopLeft(9, 218);
                    }
                    else if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lobjBitButton6.SetBottomRight(102, 190);
                        lobjBitButton6.SetTopLeft(5, 150);
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton6.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton6.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton6.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton6.ButtonStyle = 2;
				}
                if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    lobjBitButton6.SetFillColor(Color.Black);
                    lobjBitButton6.SetBitButtonValues("Function Keys", piProductId);
                    lobjBitButton6.LblPosition = 0;
                    lobjBitButton6.LanguageIndex = 0;
                    lobjBitButton6._shapeZLevel = 9;
                    lobjBitButton6.Draw(lobjGraphics);
                }
                // Extra buttons only for ids 1250 and 1230: a Function Key LED button on small
                // screens and a Power LED button on every screen class.
                if (piProductId == 1250 || piProductId == 1230)
                {
                    // lobjBitButton7 first holds Function Key LED. It is replaced after this
                    // block, and that earlier object stays in _screenShapes only if it was added
                    // here.
                    lobjBitButton7 = new BitWizard();
                    if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _screenShapes.Add(lobjBitButton7);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        lobjBitButton7.SetDefaultProperties();
                        lobjBitButton7.ShapeName = "Bit Button";
                        lobjBitButton7._shapeID = DrawingObjects.BITBUTTON;
                    }
                    if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // Placed in the row below Power LED (y 194 to 235 against 150 to 190),
                        // starting at x 110 beside the Power Down button.
                        lobjBitButton7.SetBottomRight(222, 235);
                        lobjBitButton7.SetTopLeft(110,194);
                    }
                    if (!CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lobjBitButton7.OnTextBorderStyle = RectBorderStyle.Raised;
                        lobjBitButton7.ButtonStyle = 0;
                        lobjBitButton7.SetFillColor(Color.Black);
                        lobjBitButton7.SetBitButtonValues("Function Key LED", piProductId);
                        lobjBitButton7.LblPosition = 0;
                        lobjBitButton7.LanguageIndex = 0;
                        lobjBitButton7._shapeZLevel = 10;
                        lobjBitButton7.Draw(lobjGraphics);
                    }
                    

					// Power LED is listed and drawn for 1250/1230 on every screen class. Its
					// position comes from CommonConstants.ProductIdentifier alone.
					lobjBitButton10 = new BitWizard();
					_screenShapes.Add(lobjBitButton10);
					((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
					lobjBitButton10.SetDefaultProperties();
					lobjBitButton10.ShapeName = "Bit Button";
					lobjBitButton10._shapeID = DrawingObjects.BITBUTTON;
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // On 4070 it takes the middle column of the row at y 309. On 4121 it takes
                        // the right column of the row at y 283, next to EEPROM and RTC.
                        lobjBitButton10.SetBottomRight(520, 384);
                        lobjBitButton10.SetTopLeft(280, 309);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lobjBitButton10.SetBottomRight(792, 373);
                        lobjBitButton10.SetTopLeft(542, 283);
                    }
                    else
                    {
					lobjBitButton10.SetBottomRight(207, 190);
					lobjBitButton10.SetTopLeft(110, 150);
                    }
					// Unlike the other buttons, the style is fixed to raised with ButtonStyle 0
					// instead of being chosen by product group, since only 1250 and 1230 reach
					// here.
					lobjBitButton10.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton10.ButtonStyle = 0;
					lobjBitButton10.SetFillColor(Color.Black);
					lobjBitButton10.SetBitButtonValues("Power LED", piProductId);
					lobjBitButton10.LblPosition = 0;
					lobjBitButton10.LanguageIndex = 0;
					lobjBitButton10._shapeZLevel = 11;
					lobjBitButton10.Draw(lobjGraphics);
				}

				// A new Backlight/Brightness button reuses lobjBitButton7. The earlier object, if
				// listed, keeps its place in _screenShapes because the list holds its own
				// reference.
				lobjBitButton7 = new BitWizard();
				_screenShapes.Add(lobjBitButton7);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton7.SetDefaultProperties();
				lobjBitButton7.ShapeName = "Bit Button";
				lobjBitButton7._shapeID = DrawingObjects.BITBUTTON;
				// 3503/3801 put this button at x 170, next to Function Keys at x 56; 5708/5706 use
				// x 109, the second column.
				if (piProductId == 3503 || 
					piProductId == 3801)
				{
					lobjBitButton7.SetBottomRight(271, 193);
					lobjBitButton7.SetTopLeft(170, 153);
				}
				else if (piProductId == 5708 || 
					piProductId == 5706)
				{
					lobjBitButton7.SetBottomRight(210, 193);
					lobjBitButton7.SetTopLeft(109, 151);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton7.SetBottomRight(251, 284);
                            lobjBitButton7.SetTopLeft(11, 209);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton7.SetBottomRight(528, 492);
                            lobjBitButton7.SetTopLeft(278, 402);
                        }
                        else
                        {
                            lobjBitButton7.SetBottomRight(314, 189);
                            lobjBitButton7.SetTopLeft(217, 149);
                        }
                    }
                    else if (piProductId == 5712 || piProductId == 5710)
                    {
                        lobjBitButton7.SetBottomRight(231, 253);
                        lobjBitButton7.SetTopLeft(130, 218);
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton7.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton7.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton7.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton7.ButtonStyle = 2;
				}
				lobjBitButton7.SetFillColor(Color.Black);
                // Only 3503 shows "Brightness". The listed ids show "Backlight", and any other id
                // never calls SetBitButtonValues, so the button keeps its default values.
                if (piProductId == 3503)
                {
                    lobjBitButton7.SetBitButtonValues("Brightness", piProductId);
                }
                else if (piProductId == 5706 || 
                         piProductId == 3801 
					|| piProductId == 5710
                    || piProductId == 5708
                    || piProductId == 5712
                    || piProductId == 1250
                    || piProductId == 1230)
                {
                    lobjBitButton7.SetBitButtonValues("Backlight", piProductId);
                }
				lobjBitButton7.LblPosition = 0;
				lobjBitButton7.LanguageIndex = 0;
				// z-level 11 is the same level given to Power LED for 1250/1230, so on those
				// products the two buttons share a level.
				lobjBitButton7._shapeZLevel = 11;
				lobjBitButton7.Draw(lobjGraphics);

                // Contrast exists only for 5708, 5706, 5712 and 5710. Because of this outer test,
                // the inner case naming 3503 and 3801 is reached only for 5708 and 5706.
                if (piProductId == 5708 || piProductId == 5706
                    || piProductId == 5712
                    || piProductId == 5710)
                {
					lobjBitButton9 = new BitWizard();
					_screenShapes.Add(lobjBitButton9);
					((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
					lobjBitButton9.SetDefaultProperties();
					lobjBitButton9.ShapeName = "Bit Button";
					lobjBitButton9._shapeID = DrawingObjects.BITBUTTON;
					if (piProductId == 5712 || 
						piProductId == 5710)
					{
						// For 5712/5710 Contrast spans x 68 to 169, centred under the two columns
						// (9 to 110 and 130 to 231) in a fifth row.
						lobjBitButton9.SetBottomRight(169, 298);
						lobjBitButton9.SetTopLeft(68, 263);
					}
					else if (piProductId == 3503 || piProductId == 5708
						|| piProductId == 5706
						|| piProductId == 3801)
					{
						lobjBitButton9.SetBottomRight(316, 193);
						lobjBitButton9.SetTopLeft(215, 150);
					}
                    // The style split inside this block pairs 5708 with 5712 and 5706 with 5710,
                    // the same outcome the wider groups elsewhere give these four ids.
                    if (piProductId == 5708 || 
						piProductId == 5712)
					{
						lobjBitButton9.OnTextBorderStyle = RectBorderStyle.Raised;
						lobjBitButton9.ButtonStyle = 0;
					}
                    else if (piProductId == 5706 
                             || piProductId == 5710)
                    {
                        lobjBitButton9.OnTextBorderStyle = RectBorderStyle.None;
                        lobjBitButton9.ButtonStyle = 2;
                    }
                    lobjBitButton9.SetFillColor(Color.Black);
                    lobjBitButton9.SetBitButtonValues("Contrast", piProductId);
                    lobjBitButton9.LblPosition = 0;
                    lobjBitButton9.LanguageIndex = 0;
                    lobjBitButton9._shapeZLevel = 12;
                    lobjBitButton9.Draw(lobjGraphics);
                }

				// Power Down is listed and drawn for every product. Coordinates are set only for
				// 1250 and 1230; other ids keep the default position.
				lobjBitButton11 = new BitWizard();
				_screenShapes.Add(lobjBitButton11);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton11.SetDefaultProperties();
				lobjBitButton11.ShapeName = "Bit Button";
				lobjBitButton11._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // On 4070 Power Down sits in the left column of the row at y 309, beside
                        // Power LED in the middle; 4121 uses the row at y 402.
                        lobjBitButton11.SetBottomRight(251, 384);
                        lobjBitButton11.SetTopLeft(11, 309);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        lobjBitButton11.SetBottomRight(260, 492);
                        lobjBitButton11.SetTopLeft(10, 402);
                    }
                    else
                    {
                        lobjBitButton11.SetBottomRight(102, 235);
                        lobjBitButton11.SetTopLeft(5, 194);
                    }
                }
				if (piProductId == 3503 || piProductId == 5708
                                        || piProductId == 5712
                                        || piProductId == 1250
                                        || piProductId == 1230)
				{
					lobjBitButton11.OnTextBorderStyle = RectBorderStyle.Raised;
					lobjBitButton11.ButtonStyle = 0;
				}
                else if (piProductId == 5706 || piProductId == 3801
                                             || piProductId == 5710)
				{
					lobjBitButton11.OnTextBorderStyle = RectBorderStyle.None;
					lobjBitButton11.ButtonStyle = 2;
				}
				lobjBitButton11.SetFillColor(Color.Black);
				lobjBitButton11.SetBitButtonValues("Power Down", piProductId);
				lobjBitButton11.LblPosition = 0;
				lobjBitButton11.LanguageIndex = 0;
				// z-level 9 is also used by Function Keys, so on small 1250/1230 screens the two
				// share a level.
				lobjBitButton11._shapeZLevel = 9;
				lobjBitButton11.Draw(lobjGraphics);

				lobjBitButton12 = new BitWizard();
				_screenShapes.Add(lobjBitButton12);
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				lobjBitButton12.SetDefaultProperties();
				lobjBitButton12.ShapeName = "Bit Button";
				lobjBitButton12._shapeID = DrawingObjects.BITBUTTON;
				// Next is a small button in the lower right. For 5712/5710 it is 53 by 26 pixels
				// (183..236, 290..316); the 4070 version is 140 by 75 (651..791, 396..471).
				if (piProductId == 5712 || 
					piProductId == 5710)
				{
					lobjBitButton12.SetBottomRight(236, 316);
					lobjBitButton12.SetTopLeft(183, 290);
				}
				else if (piProductId == 3503 || piProductId == 5708
                                             || piProductId == 5706
                                             || piProductId == 3801)
				{
					lobjBitButton12.SetBottomRight(310, 235);
					lobjBitButton12.SetTopLeft(255, 208);
				}
                else
                {
                    if (piProductId == 1250 || piProductId == 1230)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton12.SetBottomRight(791, 471);
                            lobjBitButton12.SetTopLeft(651, 396);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            lobjBitButton12.SetBottomRight(786, 589);
                            lobjBitButton12.SetTopLeft(646, 514);
                        }
                        else
                        {
                            lobjBitButton12.SetBottomRight(315, 236);
                            lobjBitButton12.SetTopLeft(260, 209);
                        }
                    }
                }
				// Next is raised with ButtonStyle 2 for every product. That combination never
				// occurs among the grouped styles, which pair raised with 0 and no border with 2.
				lobjBitButton12.OnTextBorderStyle = RectBorderStyle.Raised;
				lobjBitButton12.ButtonStyle = 2;
				lobjBitButton12.SetFillColor(Color.Black);
				lobjBitButton12.SetBitButtonValues("Next", piProductId);
				lobjBitButton12.LblPosition = 0;
				lobjBitButton12.LanguageIndex = 0;
				// z-level 13 is the highest in this branch, so Next sits above every other shape.
				lobjBitButton12._shapeZLevel = 13;
				lobjBitButton12.Draw(lobjGraphics);
				// Disposed after the final Draw; anything drawn later in this method would need a
				// new graphics. The shapes themselves stay in _screenShapes.
				lobjGraphics.Dispose();
			}

		}
		#endregion
	}
}
