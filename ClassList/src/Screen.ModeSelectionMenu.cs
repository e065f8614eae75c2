/*
 * Builds the mode selection menu for a product: a title, a Factory Hardware Test Mode button, a
 * System Setup button, an Exit button and caption text beside the buttons. Products compatible
 * with 4043 or 4070 are handed to SetPropertiesOfTextObject4030 and SetPropertiesOfBitButtonObject
 * with per-family coordinates, and those objects are numbered from the shared _objZLevel counter.
 * For every other product the shapes are built here. Each TextObject or BitWizard is appended to
 * _screenShapes, configured from hard-coded product-ID lists, and drawn at once into one memory
 * Graphics that is disposed at the end. In that path the 4070 and 4121 sub-layouts are chosen from
 * CommonConstants.ProductDataInfo.iProductID, not from piProductId.
 */
using System;
using System.Windows.Forms;
using ClassList;
using System.Drawing;
using System.Data.OleDb;

namespace ClassList
{
    /// <summary>
    /// Stores all the functions for drawing the screen structures in the memory DC
    /// </summary>
    public partial class Screen
    {
        #region Methods

        #region Add Default Objects On Screen

        /// <summary>
        /// Add Mode Selection Menu on Screen
        /// </summary>
        /// <param name="piProductId">product ID</param>
        /// <param name="piScreenNo">screen number</param>
        public void AddModeSelectionMenuOnScreen(int piProductId, int piScreenNo)
        {
            // The branches are tested in order, so a product that passes both the 4043 and the
            // 4070 compatibility checks gets the 4043 layout.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // The title comes first, then the two caption labels, then the three buttons.
                // _objZLevel is incremented after each call so the next object gets the next
                // level. After the Exit call it is not incremented, so it is left on the Exit
                // button's level.
                SetPropertiesOfTextObject4030(26, 0, 2, 57, 468, 50, 12, 18, "MODE SELECTION MENU", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(26, 0, 3, 236, 418, 118, 184, 102, "Factory Hardware Test Mode", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(26, 0, 3, 236, 382, 206, 184, 190, "System Setup Test Mode", _objZLevel, false);
                _objZLevel++;
                // The two menu buttons pass style 19 and Exit passes BIT_ARROW_LEFT. The trailing
                // 0, 0 and piProductId are passed the same way to all three buttons.
                SetPropertiesOfBitButtonObject(19, 1, 2, 166, 141, 40, 72, "FHWT", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 2, 166, 232, 40, 163, "System Setup", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)ConstantsBitButtonStyles.BIT_ARROW_LEFT, 1, 2, 476, 267, 398, 229, "Exit", _objZLevel, 0, 0, piProductId);
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // This branch has the same six objects in the same order as the 4043 layout, with
                // larger coordinates. The two caption labels pass 1 in the third argument where
                // the 4043 layout passes 3.
                SetPropertiesOfTextObject4030(26, 0, 2, 57, 635, 60, 165, 18, "MODE SELECTION MENU", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(26, 0, 1, 236, 645, 181, 320, 160, "Factory Hardware Test Mode", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030(26, 0, 1, 236, 622, 325, 320, 303, "System Setup Test Mode", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 2, 267, 210, 116, 131, "FHWT", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject(19, 1, 2, 265, 349, 114, 270, "System Setup", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)ConstantsBitButtonStyles.BIT_ARROW_LEFT, 1, 2, 793, 474, 701, 429, "Exit", _objZLevel, 0, 0, piProductId);
            }
            else
            {
                // Every shape in this branch draws into this single off-screen Graphics, which is
                // sized from Prizm3ScreenStructure's corner fields. It stays alive until after the
                // last Draw call at the end of the branch.
                Graphics objMemGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                    Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                // The title is appended before it is configured, so
                // _screenShapes[_screenShapes.Count - 1] refers to it until the next Add. The
                // colour-table step below writes the text colour through that last element.
                TextObject objScreenTitle = new TextObject();
                // add TextObject to the shapes array
                _screenShapes.Add(objScreenTitle);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;


                // These settings apply to every product: no animation, no border and a bold LCD
                // font. Only the 4070 and 4121 sub-layouts replace the font.
                objScreenTitle.ShowHideAnimation = false;
                objScreenTitle.ShapeBorder = (int)ConstantsBorderType.NO_BORDER;
                objScreenTitle.ShapeFont = (int)ConstantsLcdFont.LCD_FONT_BOLD;

                // For 5712 and 5710 the title is split over two objects. "MODE SELECTION" spans x
                // 6 to 182 (176 wide) on row y 10 to 34. "MENU" is added later at x 180 to 236 on
                // the same row.
                if (piProductId == 5712 || piProductId == 5710)
                {

                    objScreenTitle.SetBottomRight(182, 34);
                    objScreenTitle.SetTopLeft(6, 10);
                    objScreenTitle.TextObjectText = "MODE SELECTION";
                }
                else if (piProductId == 3503 || piProductId == 5708 ||
                  piProductId == 5706 || piProductId == 3801 ||
                  piProductId == 1250 || piProductId == 1230)
                {

                    // These sub-layout checks read the loaded product data's ID, not piProductId.
                    // The coordinates therefore follow CommonConstants.ProductDataInfo, and a 4070
                    // match is taken before a 4121 match.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objScreenTitle.SetBottomRight(671, 93);
                        objScreenTitle.SetTopLeft(179, 21);
                        objScreenTitle.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                        objScreenTitle.TextObjectText = "MODE SELECTION MENU";
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                    {
                        // The 4121 title box is 469 by 36 starting at (177, 28). The 4070 title
                        // box above is 492 by 72 starting at (179, 21).
                        objScreenTitle.SetBottomRight(646, 64);
                        objScreenTitle.SetTopLeft(177, 28);
                        objScreenTitle.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                        objScreenTitle.TextObjectText = "MODE SELECTION MENU";
                    }
                    else
                    {
                        // This is the fallback for the listed IDs when the loaded product is
                        // neither 4070 nor 4121 compatible: a 236 by 24 box starting at (46, 10).
                        objScreenTitle.SetBottomRight(282, 34);
                        objScreenTitle.SetTopLeft(46, 10);
                        objScreenTitle.TextObjectText = "MODE SELECTION MENU";
                    }
                }

                // SetTotalSize is called only after both corners are set. Every text object in
                // this branch keeps the order: bounds first, then SetTotalSize.
                objScreenTitle.SetTotalSize();
                objScreenTitle._shapeID = DrawingObjects.TEXTOBJECT;

                // For these four IDs the text colour comes from the product's colour table.
                // GetInitializationColorIndex receives the table's row count and 0x39. Its result
                // is converted to a byte, which throws for values above 255. The red, green and
                // blue values are then read from that row's columns 0, 1 and 2.
                if (piProductId == 3503 || piProductId == 5708 ||
                    piProductId == 1250 || piProductId == 1230)
                {
                    // font color value from color table from product parameter file 
                    byte bFontIndex = System.Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0X39));
                    ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bFontIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[bFontIndex, 1], CommonConstants.ProductDataInfo.ColorArray[bFontIndex, 2]);
                    // In this branch, products 3503, 5708, 1250, 1230 and 5712 take background
                    // 0x1A, and 5706, 3801 and 5710 take 0x0F. The text objects below keep that
                    // grouping wherever they set a background.
                    objScreenTitle.ShapeBgColor = 0x1A;
                }
                else if (piProductId == 5712)
                {
                    // 5712 colours its caption through SetColorOfText rather than the colour
                    // table. 5706, 3801 and 5710 set only a background, so the title's text colour
                    // is not changed for them here.
                    objScreenTitle.SetColorOfText("MODE SELECTION");
                    objScreenTitle.ShapeBgColor = 0x1A;
                }
                else if (piProductId == 5706
                    || piProductId == 3801)
                {
                    objScreenTitle.ShapeBgColor = 0x0F;
                }
                else if (piProductId == 5710)
                {
                    objScreenTitle.ShapeBgColor = 0x0F;
                }

                // Z-levels in this branch are fixed numbers, and _objZLevel is neither read nor
                // changed.
                objScreenTitle._shapeZLevel = 1;
                // Each shape is drawn into the memory Graphics as soon as it is configured, so
                // drawing follows the order of the Add calls.
                objScreenTitle.Draw(objMemGraphics);

                // This is the second half of the split title, created only for 5712 and 5710.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    TextObject objScreenTitle1 = new TextObject();
                    // add TextObject to the shapes array
                    _screenShapes.Add(objScreenTitle1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;


                    objScreenTitle1.ShowHideAnimation = false;
                    objScreenTitle1.ShapeBorder = (int)ConstantsBorderType.NO_BORDER;
                    objScreenTitle1.ShapeFont = (int)ConstantsLcdFont.LCD_FONT_BOLD;

                    // The "MENU" box is 56 wide, from x 180 to 236. It starts two pixels inside
                    // the first half, whose right edge is at 182.
                    objScreenTitle1.SetBottomRight(236, 34);
                    objScreenTitle1.SetTopLeft(180, 10);
                    objScreenTitle1.TextObjectText = "MENU";

                    objScreenTitle1.SetTotalSize();
                    objScreenTitle1._shapeID = DrawingObjects.TEXTOBJECT;

                    if (piProductId == 5712)
                    {
                        objScreenTitle1.SetColorOfText("MENU");
                        objScreenTitle1.ShapeBgColor = 0x1A;
                    }
                    else if (piProductId == 5710)
                    {
                        objScreenTitle1.ShapeBgColor = 0x0F;
                    }

                    // The second half of the title gets level 2, one above the first half.
                    objScreenTitle1._shapeZLevel = 2;
                    objScreenTitle1.Draw(objMemGraphics);
                }
                //******************************
                //Add FHWT button to the screen
                //******************************
                BitWizard objFhwtButton = new BitWizard();
                // add bit button to the shapes array
                _screenShapes.Add(objFhwtButton);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                // reset all the properties of bit buttons to display correctly
                objFhwtButton.SetDefaultProperties();

                ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = "Bit Button";
                // The button was appended and passed through SetDefaultProperties before any of
                // these settings. The ID, name, bounds and style below are therefore applied on
                // top of the defaults.
                objFhwtButton._shapeID = DrawingObjects.BITBUTTON;

                // For 5712 and 5710 the button is 96 by 48 at (4, 96). In the 4070 sub-layout it
                // is 180 by 90 at (53, 118), and in the 4121 sub-layout it is 300 by 100 at (24,
                // 157).
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objFhwtButton.SetBottomRight(100, 144);
                    objFhwtButton.SetTopLeft(4, 96);
                }
                else if (piProductId == 3503 || piProductId == 5708 ||
                  piProductId == 5706 || piProductId == 3801 ||
                  piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objFhwtButton.SetBottomRight(233, 208);
                        objFhwtButton.SetTopLeft(53, 118);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objFhwtButton.SetBottomRight(324, 257);
                        objFhwtButton.SetTopLeft(24, 157);
                    }
                    else
                    {
                        objFhwtButton.SetBottomRight(107, 112);
                        objFhwtButton.SetTopLeft(9, 67);
                    }
                }

                // Only the FHWT button gets a screen name, screen number 14, Number "AA" and a
                // white screen background. The System Setup and Exit buttons set none of these
                // here.
                objFhwtButton.ScreenName = "FHWT-1";
                objFhwtButton.ScreenNumber = 14;
                objFhwtButton.Number = "AA";
                objFhwtButton.ButtonStyle = (int)ConstantsBitButtonStyles.BIT_HOT_TOUCH_ARROW;
                // SetMenuScreenBitButtonValues is called after ButtonStyle has been assigned. It
                // receives the caption and the product ID.
                objFhwtButton.SetMenuScreenBitButtonValues("FHWT", piProductId);

                objFhwtButton.ScreenBGColor = Color.White;
                objFhwtButton.SetFillColor(Color.Black);

                objFhwtButton._shapeZLevel = 2;
                objFhwtButton.LblPosition = (int)ConstantsLblPosition.POS_LEFT;
                objFhwtButton.LanguageIndex = 0;
                // The label goes to the left, language index 0 is used, and the button is then
                // drawn into the shared memory Graphics.
                objFhwtButton.Draw(objMemGraphics);

                //**************************************
                //Add System Setup button to the screen
                //**************************************

                BitWizard objSystemSetupButton = new BitWizard();
                // add bit button to the shapes array
                _screenShapes.Add(objSystemSetupButton);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                // reset all the properties of bit buttons to display correctly
                objSystemSetupButton.SetDefaultProperties();

                // The System Setup button follows the same create, add, reset, then configure
                // order as the FHWT button.
                objSystemSetupButton.ShapeName = "Bit Button";
                objSystemSetupButton._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 this button has the FHWT button's x range, 4 to 100, and
                    // sits lower at y 172 to 217.
                    objSystemSetupButton.SetBottomRight(100, 217);
                    objSystemSetupButton.SetTopLeft(4, 172);
                }
                else if (piProductId == 3503 || piProductId == 5708 ||
                  piProductId == 5706 || piProductId == 3801 ||
                  piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objSystemSetupButton.SetBottomRight(233, 364);
                        objSystemSetupButton.SetTopLeft(53, 274);
                        // Only the 4070 sub-layout replaces the mapped on-text font, using
                        // 18-point regular Arial.
                        objSystemSetupButton.OnTextMappedFont = new Font("Arial", 18.0f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objSystemSetupButton.SetBottomRight(324, 427);
                        objSystemSetupButton.SetTopLeft(24, 327);
                    }
                    else
                    {
                        // In the fallback the button is 98 by 45 at (8, 138), below the FHWT
                        // fallback at (9, 67).
                        objSystemSetupButton.SetBottomRight(106, 183);
                        objSystemSetupButton.SetTopLeft(8, 138);
                    }
                }

                // Level 3 places this button above the FHWT button at level 2.
                objSystemSetupButton._shapeZLevel = 3;
                objSystemSetupButton.ButtonStyle = (int)ConstantsBitButtonStyles.BIT_HOT_TOUCH_ARROW;
                // This uses the same menu-screen setup call as the FHWT button, with the "System
                // Setup" caption.
                objSystemSetupButton.SetMenuScreenBitButtonValues("System Setup", piProductId);
                objSystemSetupButton.SetFillColor(Color.Black);
                objSystemSetupButton.LblPosition = (int)ConstantsLblPosition.POS_LEFT;
                objSystemSetupButton.LanguageIndex = 0;
                objSystemSetupButton.Draw(objMemGraphics);

                //**************************************
                //Add Exit Screen To the screen
                //**************************************

                BitWizard objExitButton = new BitWizard();
                // add bit button to the shapes array
                _screenShapes.Add(objExitButton);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                // reset all the properties of bit buttons to display correctly
                objExitButton.SetDefaultProperties();

                // The Exit button is built the same way as the two menu buttons. It keeps the
                // hot-touch arrow style set below and does not use the left-arrow style that the
                // compatible branches pass.
                objExitButton.ShapeName = "Bit Button";
                objExitButton._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // For 5712 and 5710 the Exit button is 53 by 26 at (183, 290), near the lower
                    // right.
                    objExitButton.SetBottomRight(236, 316);
                    objExitButton.SetTopLeft(183, 290);
                }
                else if (piProductId == 3503 || piProductId == 5708 ||
                    piProductId == 5706 || piProductId == 3801 ||
                    piProductId == 1250 || piProductId == 1230)
                {
                    // The 4070 and 4121 sub-layouts both use a 140 by 75 button. It starts at
                    // (651, 396) in the 4070 case and at (650, 516) in the 4121 case.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objExitButton.SetBottomRight(791, 471);
                        objExitButton.SetTopLeft(651, 396);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objExitButton.SetBottomRight(790, 591);
                        objExitButton.SetTopLeft(650, 516);
                    }
                    else
                    {
                        // The fallback Exit button is 55 by 27 at (255, 208).
                        objExitButton.SetBottomRight(310, 235);
                        objExitButton.SetTopLeft(255, 208);
                    }
                }

                // Level 4 puts Exit above both menu buttons.
                objExitButton._shapeZLevel = 4;

                objExitButton.ButtonStyle = (int)ConstantsBitButtonStyles.BIT_HOT_TOUCH_ARROW;
                // Exit is set up with SetBitButtonValues rather than the menu-screen variant used
                // for the other two buttons.
                objExitButton.SetBitButtonValues("Exit", piProductId);
                objExitButton.SetFillColor(Color.Black);
                objExitButton.LblPosition = (int)ConstantsLblPosition.POS_LEFT;
                objExitButton.LanguageIndex = 0;
                objExitButton.Draw(objMemGraphics);


                // This caption is the first line of text beside the FHWT button.
                TextObject objFhwtText = new TextObject();
                // add TextObject to the shapes array
                _screenShapes.Add(objFhwtText);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;


                objFhwtText.ShowHideAnimation = false;
                objFhwtText._shapeID = DrawingObjects.TEXTOBJECT;
                objFhwtText.ShapeBorder = (int)ConstantsBorderType.NO_BORDER;
                // LCD_1420_CON is the default caption font. The 4070 and 4121 sub-layouts switch
                // to LCD_1622_COND_HE.
                objFhwtText.ShapeFont = (int)ConstantsLcdFont.LCD_1420_CON;

                // For 5712 and 5710 only "Factory" goes here, 64 by 24 at (103, 100). "Hardware"
                // is added later on the same row at x 164 to 236.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objFhwtText.SetBottomRight(167, 124);
                    objFhwtText.SetTopLeft(103, 100);

                    objFhwtText.TextObjectText = "Factory";
                }
                else if (piProductId == 3503 || piProductId == 5708 ||
                    piProductId == 5706 || piProductId == 3801 ||
                    piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                    {
                        // In the 4070 sub-layout "Factory Hardware" spans 407 by 38 from (279,
                        // 134), to the right of the button's x range of 53 to 233.
                        objFhwtText.SetBottomRight(686, 172);
                        objFhwtText.SetTopLeft(279, 134);
                        objFhwtText.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                        objFhwtText.TextObjectText = "Factory Hardware";
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                    {
                        objFhwtText.SetBottomRight(769, 238);
                        objFhwtText.SetTopLeft(384, 174);
                        objFhwtText.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                        objFhwtText.TextObjectText = "Factory Hardware";
                    }
                    else
                    {
                        objFhwtText.SetBottomRight(256, 94);
                        objFhwtText.SetTopLeft(112, 70);
                        objFhwtText.TextObjectText = "Factory Hardware";
                    }
                }

                // Bounds are fixed before SetTotalSize, as for the title.
                objFhwtText.SetTotalSize();

                // This colour list includes 1243, which none of the layout lists above contain.
                // 5710 passes none of these tests, so this caption gets no colour or background
                // call.
                if (piProductId == 3503 || piProductId == 5708 ||
                    piProductId == 1250 || piProductId == 1230 ||
                    piProductId == 1243)
                {
                    // SetColorOfText is given the same text the caption holds for these IDs.
                    objFhwtText.SetColorOfText("Factory Hardware");
                    objFhwtText.ShapeBgColor = 0x1A;
                }
                else if (piProductId == 5712)
                {
                    objFhwtText.SetColorOfText("Factory");
                    objFhwtText.ShapeBgColor = 0x1A;
                }
                else if (piProductId == 5706 || piProductId == 3801)
                {
                    objFhwtText.ShapeBgColor = 0x0F;
                }

                objFhwtText._shapeZLevel = 5;
                objFhwtText.Draw(objMemGraphics);

                // The "Hardware" half of the caption exists only for 5712 and 5710.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    TextObject objFhwtText1 = new TextObject();
                    // add TextObject to the shapes array
                    _screenShapes.Add(objFhwtText1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    objFhwtText1.ShowHideAnimation = false;
                    objFhwtText1._shapeID = DrawingObjects.TEXTOBJECT;
                    objFhwtText1.ShapeBorder = (int)ConstantsBorderType.NO_BORDER;
                    objFhwtText1.ShapeFont = (int)ConstantsLcdFont.LCD_1420_CON;
                    // The box is 72 by 24 at (164, 100). It shares the row of "Factory" and starts
                    // three pixels inside that box's right edge at 167.
                    objFhwtText1.SetBottomRight(236, 124);
                    objFhwtText1.SetTopLeft(164, 100);
                    objFhwtText1.TextObjectText = "Hardware";




                    objFhwtText1.SetTotalSize();
                    // 5712 gets a text colour and 0x1A, and 5710 gets only 0x0F, the same split as
                    // the title halves.
                    if (piProductId == 5712)
                    {
                        objFhwtText1.SetColorOfText("Hardware");
                        objFhwtText1.ShapeBgColor = 0x1A;
                    }
                    else if (piProductId == 5710)
                    {
                        objFhwtText1.ShapeBgColor = 0x0F;
                    }


                    // Level 6 follows the "Factory" caption at 5.
                    objFhwtText1._shapeZLevel = 6;
                    objFhwtText1.Draw(objMemGraphics);
                }

                // The "Test Mode" caption is created for every product that reaches this branch,
                // not only for the listed IDs.
                TextObject objFhwtText2 = new TextObject();
                // add TextObject to the shapes array
                _screenShapes.Add(objFhwtText2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                objFhwtText2.ShowHideAnimation = false;
                objFhwtText2._shapeID = DrawingObjects.TEXTOBJECT;
                objFhwtText2.ShapeBorder = (int)ConstantsBorderType.NO_BORDER;
                objFhwtText2.ShapeFont = (int)ConstantsLcdFont.LCD_1420_CON;
                // For 5712 and 5710 it is 80 by 24 at (103, 117), starting 17 pixels below the top
                // of "Factory".
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objFhwtText2.SetBottomRight(183, 141);
                    objFhwtText2.SetTopLeft(103, 117);
                }
                else
                {
                    // 3503, 5708, 5706 and 3801 share the same 80 by 24 box at (112, 89).
                    if (piProductId == 3503 || piProductId == 5708 ||
                        piProductId == 5706)
                    {
                        objFhwtText2.SetBottomRight(192, 113);
                        objFhwtText2.SetTopLeft(112, 89);
                    }
                    else if (piProductId == 3801)
                    {
                        objFhwtText2.SetBottomRight(192, 113);
                        objFhwtText2.SetTopLeft(112, 89);
                    }
                    else if (piProductId == 1250 ||
                        piProductId == 1230)
                    {
                        // For 1250 and 1230 the sub-layout again follows the loaded product data's
                        // ID. The 4070 box is 259 by 41 at (276, 182).
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objFhwtText2.SetBottomRight(535, 223);
                            objFhwtText2.SetTopLeft(276, 182);
                            objFhwtText2.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objFhwtText2.SetBottomRight(606, 268);
                            objFhwtText2.SetTopLeft(379, 231);
                            objFhwtText2.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                        }
                        else
                        {
                            // The fallback for 1250 and 1230 is 140 wide, compared with 80 for the
                            // other listed IDs.
                            objFhwtText2.SetBottomRight(252, 113);
                            objFhwtText2.SetTopLeft(112, 89);
                        }
                    }
                }


                // This caption receives its text after SetTotalSize, while the other text objects
                // receive their text before it.
                objFhwtText2.SetTotalSize();

                objFhwtText2.TextObjectText = "Test Mode";
                // This colour list adds 5712 and 1243 to the colour-table group. 5706, 3801 and
                // 5710 take only the 0x0F background.
                if (piProductId == 3503 || piProductId == 5708 ||
                    piProductId == 5712 || piProductId == 1250 ||
                    piProductId == 1230 || piProductId == 1243)
                {
                    objFhwtText2.SetColorOfText("Test Mode");
                    objFhwtText2.ShapeBgColor = 0x1A;
                }
                else if (piProductId == 5706 || piProductId == 3801 ||
                    piProductId == 5710)
                {
                    objFhwtText2.ShapeBgColor = 0x0F;
                }

                // Level 7 places "Test Mode" above both "Factory" halves.
                objFhwtText2._shapeZLevel = 7;
                objFhwtText2.Draw(objMemGraphics);




                // This caption labels the System Setup button.
                TextObject objFhwtText3 = new TextObject();
                // add TextObject to the shapes array
                _screenShapes.Add(objFhwtText3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                objFhwtText3.ShowHideAnimation = false;
                objFhwtText3._shapeID = DrawingObjects.TEXTOBJECT;
                objFhwtText3.ShapeBorder = (int)ConstantsBorderType.NO_BORDER;
                objFhwtText3.ShapeFont = (int)ConstantsLcdFont.LCD_1420_CON;

                // For 5712 and 5710 "System Setup" is 104 by 24 at (103, 175). "Mode" is added
                // below it at (103, 195). Here SetColorOfText is also called for 5710, unlike the
                // earlier captions.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    objFhwtText3.SetBottomRight(207, 199);
                    objFhwtText3.SetTopLeft(103, 175);
                    objFhwtText3.TextObjectText = "System Setup";
                    objFhwtText3.SetColorOfText("System Setup");

                }
                else
                {
                    // The other products show "System Setup Mode" in one object, and every one of
                    // these branches calls SetColorOfText with that same text.
                    if (piProductId == 3503 || piProductId == 5708 ||
                        piProductId == 5706)
                    {
                        objFhwtText3.SetBottomRight(255, 176);
                        objFhwtText3.SetTopLeft(111, 152);
                        objFhwtText3.TextObjectText = "System Setup Mode";
                        objFhwtText3.SetColorOfText("System Setup Mode");
                    }
                    else if (piProductId == 3801)
                    {
                        objFhwtText3.SetBottomRight(255, 176);
                        objFhwtText3.SetTopLeft(111, 152);
                        objFhwtText3.TextObjectText = "System Setup Mode";
                        objFhwtText3.SetColorOfText("System Setup Mode");
                    }
                    else if (piProductId == 1250 ||
                        piProductId == 1230)
                    {
                        // The 4070 box is 445 by 57 at (277, 304), and the 4121 box below is 409
                        // by 64 at (370, 353). Both switch to LCD_1622_COND_HE.
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objFhwtText3.SetBottomRight(722, 361);
                            objFhwtText3.SetTopLeft(277, 304);
                            objFhwtText3.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                            objFhwtText3.TextObjectText = "System Setup Mode";
                            objFhwtText3.SetColorOfText("System Setup Mode");
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductDataInfo.iProductID))
                        {
                            objFhwtText3.SetBottomRight(779, 417);
                            objFhwtText3.SetTopLeft(370, 353);
                            objFhwtText3.ShapeFont = (int)ConstantsLcdFont.LCD_1622_COND_HE;
                            objFhwtText3.TextObjectText = "System Setup Mode";
                            objFhwtText3.SetColorOfText("System Setup Mode");
                        }
                        else
                        {
                            objFhwtText3.SetBottomRight(311, 176);
                            objFhwtText3.SetTopLeft(111, 152);
                            objFhwtText3.TextObjectText = "System Setup Mode";
                            objFhwtText3.SetColorOfText("System Setup Mode");
                        }
                    }
                }

                // The bounds were set inside each branch, so SetTotalSize runs once for all
                // layouts.
                objFhwtText3.SetTotalSize();
                // Background values follow the same two groups as the "Test Mode" caption, without
                // 1243.
                if (piProductId == 3503 || piProductId == 5708 ||
                        piProductId == 5712 || piProductId == 1250 ||
                        piProductId == 1230)
                {
                    objFhwtText3.ShapeBgColor = 0x1A;
                }
                else if (piProductId == 5706 || piProductId == 3801 ||
                    piProductId == 5710)
                {
                    objFhwtText3.ShapeBgColor = 0x0F;
                }

                // Level 8 is the highest used in this branch.
                objFhwtText3._shapeZLevel = 8;
                objFhwtText3.Draw(objMemGraphics);


                // The "Mode" half exists only for 5712 and 5710, placed 20 pixels below "System
                // Setup".
                if (piProductId == 5712 || piProductId == 5710)
                {
                    TextObject objFhwtText4 = new TextObject();
                    // add TextObject to the shapes array
                    _screenShapes.Add(objFhwtText4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;

                    objFhwtText4.ShowHideAnimation = false;
                    objFhwtText4._shapeID = DrawingObjects.TEXTOBJECT;
                    objFhwtText4.ShapeBorder = (int)ConstantsBorderType.NO_BORDER;
                    objFhwtText4.ShapeFont = (int)ConstantsLcdFont.LCD_1420_CON;
                    // The box is 40 by 24 at (103, 195), left-aligned with "System Setup" above
                    // it.
                    objFhwtText4.SetBottomRight(143, 219);
                    objFhwtText4.SetTopLeft(103, 195);
                    objFhwtText4.TextObjectText = "Mode";

                    objFhwtText4.SetTotalSize();
                    if (piProductId == 5712)
                    {
                        objFhwtText4.SetColorOfText("Mode");
                        objFhwtText4.ShapeBgColor = 0x1A;
                    }
                    else if (piProductId == 5710)
                    {
                        objFhwtText4.ShapeBgColor = 0x0F;
                    }

                    // This object is given level 8, the same value as the "System Setup" caption
                    // drawn just before it.
                    objFhwtText4._shapeZLevel = 8;
                    objFhwtText4.Draw(objMemGraphics);

                }

                // The memory Graphics is released after every shape has been drawn. The shapes
                // themselves stay in _screenShapes.
                objMemGraphics.Dispose();
            }
        }
        #endregion
        #endregion
    }
}
