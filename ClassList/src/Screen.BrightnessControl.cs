#region Folder/File Path
/************************************************************************
Project     : ScreenEditor
Filename    : Screen.cs
Program File: ClassList/Screens/Standard
Description : Contains Definitions of Screen class
*************************************************************************/
#endregion

#region using Directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace ClassList
{
    #region Namespace Class
    public partial class Screen
    {
        #region public methods

        /// <summary>
        /// Builds the brightness-control screen by adding its objects to this screen. The product
        /// id picks one of three paths. A product compatible with 4043 gets a layout of thirteen
        /// helper calls, and so does one compatible with 4070. Any other product goes through a
        /// hand-built path that creates each shape, sizes it for the product and draws it into an
        /// off-screen Graphics. The helper paths number their objects from the shared _objZLevel
        /// field. The hand-built path writes fixed z levels from 1 to 11 and leaves _objZLevel
        /// unchanged.
        /// </summary>
        public void AddBrightnessControlOnScreen(int piProductId, int piScreenNo)
        {
            // The 4043 check runs before the 4070 check, so a product id for which both checks are
            // true gets the 4043 layout and never reaches the 4070 one.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // Each helper call receives the current _objZLevel, and the increment after it
                // gives the next object a level one higher. With thirteen calls, a starting value
                // of 5 ends at 18, and the objects stack in call order. Dropping an increment
                // would leave two objects on the same level.
                SetPropertiesOfTextObject4030(26, 0, 2, 236, 456, 43, 24, 11, "BRIGHTNESS CONTROL", _objZLevel,false);
                _objZLevel++;

                SetPropertiesOfTextObject4030(26, 0, 3, 236, 231, 207, 123, 183, "Brightness:", _objZLevel, false);
                _objZLevel++;

                SetPropertiesOfTextObject4030(26, 0, 3, 236, 330, 208, 314, 184, "%", _objZLevel, false);
                _objZLevel++;

                // The bar graph, the advanced bar graph and the scale receive identical coordinate
                // arguments (363, 139, 106, 100), so all three cover the same rectangle and differ
                // only in z level and type.
                SetPropertiesOfSingleBarGraphObject(0, 0, 0, 363, 139, 106, 100, _objZLevel, piProductId);
                _objZLevel++;

                SetPropertiesOfAdvancedSingleBarGraphObject(0, 0, 0, 363, 139, 106, 100, _objZLevel, piProductId);
                _objZLevel++;

                SetPropertiesOfScaleObject(0, 0, 0, 363, 139, 106, 100, _objZLevel, piProductId);
                _objZLevel++;

                // This button and the "System Setup Menu" button share the leading arguments 240,
                // 1, 2 and the values 267 and 225. They differ in the other two numbers, 160/5
                // against 475/312, and in their caption.
                SetPropertiesOfBitButtonObject(240, 1, 2, 160, 267, 5, 225, "Default Brightness", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                // The four step buttons form two columns. "--" and "-" share the horizontal values
                // 94 and 36, and "++" and "+" share 435 and 377. The upper pair uses 105/63, and
                // the lower pair uses 172/130 and 170/128.
                SetPropertiesOfBitButtonObjectWithLabel(0, 94, 105, 36, 63, "--", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObjectWithLabel(0, 435, 105, 377, 63, "++", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObjectWithLabel(0, 94, 172, 36, 130, "-", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObjectWithLabel(0, 435, 170, 377, 128, "+", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObject(240, 1, 2, 475, 267, 312, 225, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                // The data entry object is created last in this path, so it receives the highest z
                // level of the thirteen objects.
                SetPropertiesOfDataEntryObject(26, 1, 0, 1, 1, 5, 65535, 0, 307, 200, 243, 180, _objZLevel, piProductId);
                _objZLevel++;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // The 4070 path repeats the 4043 sequence in the same order with larger
                // coordinates. For example, the title's 456, 43, 24, 11 become 618, 64, 182, 26.
                // The two smaller labels use 1 instead of 3 in their third argument, and the
                // data-entry call changes its fourth argument from 1 to 2.
                SetPropertiesOfTextObject4030(26, 0, 2, 236, 618, 64, 182, 26, "BRIGHTNESS CONTROL", _objZLevel,false);
                _objZLevel++;

                SetPropertiesOfTextObject4030(26, 0, 1, 236, 382, 373, 250, 355, "Brightness:", _objZLevel, false);
                _objZLevel++;

                SetPropertiesOfTextObject4030(26, 0, 1, 236, 545, 372, 533, 356, "%", _objZLevel, false);
                _objZLevel++;

                // As in the 4043 path, the three graph-like objects share one set of coordinates
                // (602, 244, 198, 180) and are stacked by their consecutive z levels.
                SetPropertiesOfSingleBarGraphObject(0, 0, 0, 602, 244, 198, 180, _objZLevel, piProductId);
                _objZLevel++;

                SetPropertiesOfAdvancedSingleBarGraphObject(0, 0, 0, 602, 244, 198, 180, _objZLevel, piProductId);
                _objZLevel++;

                SetPropertiesOfScaleObject(0, 0, 0, 602, 244, 198, 180, _objZLevel, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObject(240, 1, 2, 198, 474, 6, 415, "Default Brightness", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                // Mirrored pairs again: "--" and "-" use 179 and 83, and "++" and "+" use 719 and
                // 623. The upper row is 173/108 and the lower row is 326/261.
                SetPropertiesOfBitButtonObjectWithLabel(0, 179, 173, 83, 108, "--", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObjectWithLabel(0, 719, 173, 623, 108, "++", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObjectWithLabel(0, 179, 326, 83, 261, "-", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObjectWithLabel(0, 719, 326, 623, 261, "+", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfBitButtonObject(240, 1, 2, 792, 472, 600, 413, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;

                SetPropertiesOfDataEntryObject(26, 1, 0, 2, 1, 5, 65535, 0, 518, 382, 394, 346, _objZLevel, piProductId);
                _objZLevel++;
            }
            else
            {
                // The bar graph is constructed here, before the Graphics and the two text objects.
                // It is added to _screenShapes only after both text objects, so its position in
                // the list follows theirs.
                SingleBargraph l_objSingleBargraph = new SingleBargraph();

                // An off-screen drawing surface spanning the corner coordinates held in
                // Prizm3ScreenStructure. Every shape in this path draws into it, and it is
                // disposed at the end of the branch, so nothing may draw into it after that.
                Graphics l_objGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                      Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                // Each shape below follows the same steps. It is constructed, appended to
                // _screenShapes, and given its _shapeID through the list's last element, which is
                // the object just added. Then its style and bounds are set, SetTotalSize runs once
                // both corners are set, a fixed z level is assigned, it draws into l_objGraphics,
                // and the local reference is dropped.
                TextObject l_objTextObject1 = new TextObject();
                _screenShapes.Add(l_objTextObject1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                l_objTextObject1.ShowHideAnimation = false;
                l_objTextObject1.ShapeBorder = 0;
                // Font 1 is the starting value. Only the nested 4070 and 4121 branches for 3503,
                // 3801 and 1230 switch the title to font 2.
                l_objTextObject1.ShapeFont = 1;

                // Bounds come from two sources. piProductId picks the group, and inside the
                // 3503/3801/1230 group the global CommonConstants.ProductIdentifier picks 4070,
                // 4121 or default coordinates. For example, piProductId 3503 with a
                // 4070-compatible global id gives (214,19)-(668,87), which is 454 by 68.
                // piProductId 5712 gives (56,50)-(272,70), which is 216 by 20.
                if (piProductId == 5712 ||
                    piProductId == 5710 ||
                    piProductId == 1250)
                {
                    // Bottom-right is set before top-left here and in every later shape of this
                    // path.
                    l_objTextObject1.SetBottomRight(272, 70);
                    l_objTextObject1.SetTopLeft(56, 50);
                }
                else if (piProductId == 3503 || piProductId == 3801 
                    || piProductId == 1230)
                {
                    // This test and the ones like it below read the global
                    // CommonConstants.ProductIdentifier, not piProductId. The same piProductId can
                    // therefore produce different bounds depending on the global value.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objTextObject1.SetBottomRight(668, 87);
                        l_objTextObject1.SetTopLeft(214, 19);
                        l_objTextObject1.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objTextObject1.ShapeFont = 2;
                        l_objTextObject1.SetBottomRight(636, 71);
                        l_objTextObject1.SetTopLeft(204, 31);
                    }
                    else
                    {
                        l_objTextObject1.SetBottomRight(272, 70);
                        l_objTextObject1.SetTopLeft(56, 50);
                    }
                }
                else if (piProductId == 5708 || piProductId == 5706)
                {
                    l_objTextObject1.SetBottomRight(272, 70);
                    l_objTextObject1.SetTopLeft(56, 50);
                }

                // SetTotalSize is called after both corners are set, so it works from the final
                // bounds chosen above.
                l_objTextObject1.SetTotalSize();
                l_objTextObject1._shapeID = DrawingObjects.TEXTOBJECT;
                // Background colour 26 goes to 3503, 5708, 5712, 1250 and 1230, and colour 15 goes
                // to 5706, 3801 and 5710. The same two groups decide every later background, fill
                // and text-colour choice in this path.
                if (piProductId == 3503 ||
                    piProductId == 5708 ||
                    piProductId == 5712 ||
                    piProductId == 1250 ||
                    piProductId == 1230)
                {
                    l_objTextObject1.ShapeBgColor = 26;
                }
                else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    l_objTextObject1.ShapeBgColor = 15;
                }

                // Only the colour-26 group also calls SetColorOfText with the string it assigns.
                // 3801, 5706 and 5710 set the text alone. 5706 and 5710 get "CONTRAST CONTROL",
                // and every other listed id gets "BRIGHTNESS CONTROL". The 3503/1230 and
                // 5708/5712/1250 branches do the same work.
                if (piProductId == 3503 ||
                    piProductId == 1230)
                {
                    l_objTextObject1.TextObjectText = "BRIGHTNESS CONTROL";
                    l_objTextObject1.SetColorOfText("BRIGHTNESS CONTROL");
                }
                else if (piProductId == 5708 ||
                    piProductId == 5712 ||
                    piProductId == 1250)
                {
                    l_objTextObject1.TextObjectText = "BRIGHTNESS CONTROL";
                    l_objTextObject1.SetColorOfText("BRIGHTNESS CONTROL");
                }
                else if (piProductId == 5706 || piProductId == 5710)
                {
                    l_objTextObject1.TextObjectText = "CONTRAST CONTROL";
                }
                else if (piProductId == 3801)
                {
                    l_objTextObject1.TextObjectText = "BRIGHTNESS CONTROL";
                }
                // Fixed z level 1. This path numbers its objects 1 to 11 directly and does not
                // read or advance _objZLevel.
                l_objTextObject1._shapeZLevel = 1;
                l_objTextObject1.Draw(l_objGraphics);
                // Setting the local to null only drops this reference; _screenShapes still holds
                // the object, so it stays on the screen.
                l_objTextObject1 = null;

                TextObject l_objTextObject2 = new TextObject();
                _screenShapes.Add(l_objTextObject2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                l_objTextObject2.ShowHideAnimation = false;
                l_objTextObject2.ShapeBorder = 0;
                // Font 3 is the starting value for this label. Only the nested 4070 and 4121
                // branches for 1250 and 1230 switch it to 2.
                l_objTextObject2.ShapeFont = 3;

                // The grouping here differs from the title's. 3503 and 3801 take the fixed
                // (69,148)-(165,172) without checking the global id, and only 1250 and 1230
                // consult it. 5712 and 5710 get (23,216)-(103,240), which is 80 by 24.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objTextObject2.SetBottomRight(103, 240);
                    l_objTextObject2.SetTopLeft(23, 216);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801)
                {
                    l_objTextObject2.SetBottomRight(165, 172);
                    l_objTextObject2.SetTopLeft(69, 148);
                }
                else if (piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objTextObject2.SetBottomRight(424, 375);
                        l_objTextObject2.SetTopLeft(158, 336);
                        l_objTextObject2.ShapeFont = 2;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objTextObject2.SetBottomRight(436, 441);
                        l_objTextObject2.SetTopLeft(172, 400);
                        l_objTextObject2.ShapeFont = 2;
                    }
                    else
                    {
                        l_objTextObject2.SetBottomRight(159, 173);
                        l_objTextObject2.SetTopLeft(51, 149);
                    }
                }
                l_objTextObject2.SetTotalSize();
                l_objTextObject2._shapeID = DrawingObjects.TEXTOBJECT;

                if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    l_objTextObject2.ShapeBgColor = 26;
                }
                else if (piProductId == 5706 || piProductId == 3801  ||
                    piProductId == 5710)
                {
                    l_objTextObject2.ShapeBgColor = 15;
                }

                // 3503, 1230 and 3801 get "Brightness:". 5708, 5712, 1250, 5706 and 5710 get
                // "Contrast:". As with the title, only the colour-26 group also calls
                // SetColorOfText.
                if (piProductId == 3503 || piProductId == 1230)
                {
                    l_objTextObject2.TextObjectText = "Brightness:";
                    l_objTextObject2.SetColorOfText("Brightness:");
                }
                else if (piProductId == 5708  || piProductId == 5712 || piProductId == 1250)
                {
                    l_objTextObject2.TextObjectText = "Contrast:";
                    l_objTextObject2.SetColorOfText("Contrast:");
                }
                else if (piProductId == 5706 || piProductId == 5710)
                {
                    l_objTextObject2.TextObjectText = "Contrast:";
                }
                else if (piProductId == 3801)
                {
                    l_objTextObject2.TextObjectText = "Brightness:";
                }
                // Fixed z level 2, one above the title.
                l_objTextObject2._shapeZLevel = 2;
                l_objTextObject2.Draw(l_objGraphics);
                l_objTextObject2 = null;

                _screenShapes.Add(l_objSingleBargraph);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SINGLEBARGRAPH;
                // Colour and show/hide animations are switched off on this bar graph, and the same
                // two settings are repeated on the advanced bar graph and the scale.
                l_objSingleBargraph.ColorAnimation = false;
                l_objSingleBargraph.ShowHideAnimation = false;

                // The colour-26 group gets SetBrightnessCntrlBarGraphColor, and the colour-15
                // group gets a black fill. The outline colour below is black for every product.
                if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    l_objSingleBargraph.SetBrightnessCntrlBarGraphColor();
                }
                else if (piProductId == 5706  || piProductId == 3801 ||
                    piProductId == 5710)
                {
                    l_objSingleBargraph.SetFillColor(Color.Black);
                }

                l_objSingleBargraph.SetLineColor(Color.Black);
                l_objSingleBargraph.PatternColorIndex = 0;
                l_objSingleBargraph._shapeID = DrawingObjects.SINGLEBARGRAPH;
                l_objSingleBargraph.ShapeName = "Single BarGraph";
                // DataType and Direction are both 0, matching the values given to the advanced bar
                // graph and the scale.
                l_objSingleBargraph.DataType = 0;
                l_objSingleBargraph.Direction = 0;
                // 5712 and 5710 get (20,116)-(218,151), which is 198 by 35. The default nested
                // case gives (64,87)-(252,124), which is 188 by 37. The 4070 and 4121 cases also
                // switch the font to 2.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objSingleBargraph.SetBottomRight(218, 151);
                    l_objSingleBargraph.SetTopLeft(20, 116);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objSingleBargraph.SetBottomRight(566, 232);
                        l_objSingleBargraph.SetTopLeft(242, 155);
                        l_objSingleBargraph.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objSingleBargraph.SetBottomRight(563, 257);
                        l_objSingleBargraph.SetTopLeft(240, 208);
                        l_objSingleBargraph.ShapeFont = 2;
                    }
                    else
                    {
                        l_objSingleBargraph.SetBottomRight(252, 124);
                        l_objSingleBargraph.SetTopLeft(64, 87);
                    }
                }
                l_objSingleBargraph.SetTotalSize();
                // The bar graph, advanced bar graph and scale all get z level 3 and identical
                // bounds, so they overlap exactly, and their list and drawing order is the order
                // of the statements here.
                l_objSingleBargraph._shapeZLevel = 3;
                l_objSingleBargraph.Draw(l_objGraphics);
                l_objSingleBargraph = null;

                // Repeats the bar graph's settings step for step, differing only in the
                // ADVBARGRAPH id and its shape name.
                AdvancedSingleBargraph l_objAdvancedSingleBargraph = new AdvancedSingleBargraph();
                _screenShapes.Add(l_objAdvancedSingleBargraph);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ADVBARGRAPH;
                l_objAdvancedSingleBargraph.ColorAnimation = false;
                l_objAdvancedSingleBargraph.ShowHideAnimation = false;

                if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    l_objAdvancedSingleBargraph.SetBrightnessCntrlBarGraphColor();
                }
                else if (piProductId == 5706 || piProductId == 3801  ||
                    piProductId == 5710)
                {
                    l_objAdvancedSingleBargraph.SetFillColor(Color.Black);
                }

                l_objAdvancedSingleBargraph.SetLineColor(Color.Black);
                l_objAdvancedSingleBargraph.PatternColorIndex = 0;
                l_objAdvancedSingleBargraph._shapeID = DrawingObjects.ADVBARGRAPH;
                l_objAdvancedSingleBargraph.ShapeName = "Advanced Single BarGraph";
                l_objAdvancedSingleBargraph.DataType = 0;
                l_objAdvancedSingleBargraph.Direction = 0;
                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objAdvancedSingleBargraph.SetBottomRight(218, 151);
                    l_objAdvancedSingleBargraph.SetTopLeft(20, 116);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objAdvancedSingleBargraph.SetBottomRight(566, 232);
                        l_objAdvancedSingleBargraph.SetTopLeft(242, 155);
                        l_objAdvancedSingleBargraph.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objAdvancedSingleBargraph.SetBottomRight(563, 257);
                        l_objAdvancedSingleBargraph.SetTopLeft(240, 208);
                        l_objAdvancedSingleBargraph.ShapeFont = 2;
                    }
                    else
                    {
                        l_objAdvancedSingleBargraph.SetBottomRight(252, 124);
                        l_objAdvancedSingleBargraph.SetTopLeft(64, 87);
                    }
                }
                l_objAdvancedSingleBargraph.SetTotalSize();
                l_objAdvancedSingleBargraph._shapeZLevel = 3;
                l_objAdvancedSingleBargraph.Draw(l_objGraphics);
                l_objAdvancedSingleBargraph = null;


                // Repeats the same settings a third time for the scale, with the SCALE id and its
                // own name.
                Scale l_objScale = new Scale();
                _screenShapes.Add(l_objScale);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SCALE;
                l_objScale.ColorAnimation = false;
                l_objScale.ShowHideAnimation = false;

                if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    l_objScale.SetBrightnessCntrlBarGraphColor();
                }
                else if (piProductId == 5706 || piProductId == 3801  ||
                    piProductId == 5710)
                {
                    l_objScale.SetFillColor(Color.Black);
                }

                l_objScale.SetLineColor(Color.Black);
                l_objScale.PatternColorIndex = 0;
                l_objScale._shapeID = DrawingObjects.SCALE;
                l_objScale.ShapeName = "Scale";
                l_objScale.DataType = 0;
                l_objScale.Direction = 0;
                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objScale.SetBottomRight(218, 151);
                    l_objScale.SetTopLeft(20, 116);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objScale.SetBottomRight(566, 232);
                        l_objScale.SetTopLeft(242, 155);
                        l_objScale.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objScale.SetBottomRight(563, 257);
                        l_objScale.SetTopLeft(240, 208);
                        l_objScale.ShapeFont = 2;
                    }
                    else
                    {
                        l_objScale.SetBottomRight(252, 124);
                        l_objScale.SetTopLeft(64, 87);
                    }
                }
                l_objScale.SetTotalSize();
                l_objScale._shapeZLevel = 3;
                l_objScale.Draw(l_objGraphics);
                l_objScale = null;

                // The four step buttons get z levels 4 to 7. In the default layout, "--" sits at
                // (9,64)-(56,97) and "-" at (9,107)-(56,140) on the left. "++" sits at
                // (261,64)-(308,97) and "+" at (261,107)-(308,140) on the right. Each is 47 by 33,
                // and the bar graph spans x 64 to 252 between the two columns.
                BitWizard bitWizard = new BitWizard();
                _screenShapes.Add(bitWizard);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                // SetDefaultProperties runs before the explicit settings that follow, so those
                // settings take effect over anything it assigns to the same properties.
                bitWizard.SetDefaultProperties();
                bitWizard.ShapeName = "Bit Button";
                bitWizard._shapeID = DrawingObjects.BITBUTTON;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // 5712 and 5710 place this button at (4,77)-(43,110), and its "++" partner at
                    // (196,77)-(236,110), on either side of that layout's bar graph (x 20 to 218).
                    bitWizard.SetBottomRight(43, 110);
                    bitWizard.SetTopLeft(4, 77);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // With a 4070-compatible global id, "--" is (64,78)-(217,167) and "++" is
                        // (591,78)-(744,167), each 153 by 89. With a 4121-compatible id, each is
                        // 155 by 90.
                        bitWizard.SetBottomRight(217, 167);
                        bitWizard.SetTopLeft(64, 78);
                        bitWizard.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitWizard.SetBottomRight(208, 207);
                        bitWizard.SetTopLeft(53, 117);
                        bitWizard.ShapeFont = 2;
                    }
                    else
                    {
                        bitWizard.SetBottomRight(56, 97);
                        bitWizard.SetTopLeft(9, 64);
                    }
                }
                bitWizard.OnTextBorderStyle = RectBorderStyle.None;
                bitWizard.ButtonStyle = 0;
                // On this first button the fill colour is set before
                // SetBrightnessCrtScrAdvanceBitBtnValues. The other three step buttons make the
                // same two calls in the opposite order.
                bitWizard.SetFillColor(Color.Black);
                // The caption passed here ("--") together with the product id is what sets this
                // button apart from the other three. Apart from that, only bounds and z level
                // differ.
                bitWizard.SetBrightnessCrtScrAdvanceBitBtnValues("--", piProductId);
                bitWizard.LblPosition = 0;
                bitWizard.LanguageIndex = 0;
                bitWizard._shapeZLevel = 4;
                bitWizard.Draw(l_objGraphics);
                bitWizard = null;

                BitWizard l_objBitWizard2 = new BitWizard();
                _screenShapes.Add(l_objBitWizard2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                l_objBitWizard2.SetDefaultProperties();
                l_objBitWizard2.ShapeName = "Bit Button";
                l_objBitWizard2._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objBitWizard2.SetBottomRight(236, 110);
                    l_objBitWizard2.SetTopLeft(196, 77);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard2.SetBottomRight(744, 167);
                        l_objBitWizard2.SetTopLeft(591, 78);
                        l_objBitWizard2.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard2.SetBottomRight(758, 207);
                        l_objBitWizard2.SetTopLeft(603, 117);
                        l_objBitWizard2.ShapeFont = 2;
                    }
                    else
                    {
                        l_objBitWizard2.SetBottomRight(308, 97);
                        l_objBitWizard2.SetTopLeft(261, 64);
                    }
                }
                l_objBitWizard2.OnTextBorderStyle = RectBorderStyle.None;
                l_objBitWizard2.ButtonStyle = 0;
                l_objBitWizard2.SetBrightnessCrtScrAdvanceBitBtnValues("++", piProductId);
                l_objBitWizard2.SetFillColor(Color.Black);
                l_objBitWizard2.LblPosition = 0;
                l_objBitWizard2.LanguageIndex = 0;
                l_objBitWizard2._shapeZLevel = 5;
                l_objBitWizard2.Draw(l_objGraphics);
                l_objBitWizard2 = null;

                BitWizard l_objBitWizard3 = new BitWizard();
                _screenShapes.Add(l_objBitWizard3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                l_objBitWizard3.SetDefaultProperties();
                l_objBitWizard3.ShapeName = "Bit Button";
                l_objBitWizard3._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == 5712 || piProductId == 5710)
                {
                    // The lower pair repeats the upper pair's x positions with y shifted down. In
                    // the 5712/5710 layout, 77-110 becomes 157-190, an offset of 80.
                    l_objBitWizard3.SetBottomRight(43, 190);
                    l_objBitWizard3.SetTopLeft(4, 157);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard3.SetBottomRight(217, 309);
                        l_objBitWizard3.SetTopLeft(64, 220);
                        l_objBitWizard3.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard3.SetBottomRight(208, 349);
                        l_objBitWizard3.SetTopLeft(53, 259);
                        l_objBitWizard3.ShapeFont = 2;
                    }
                    else
                    {
                        l_objBitWizard3.SetBottomRight(56, 140);
                        l_objBitWizard3.SetTopLeft(9, 107);
                    }
                }
                l_objBitWizard3.OnTextBorderStyle = RectBorderStyle.None;
                l_objBitWizard3.ButtonStyle = 0;
                l_objBitWizard3.SetBrightnessCrtScrAdvanceBitBtnValues("-", piProductId);
                l_objBitWizard3.SetFillColor(Color.Black);
                l_objBitWizard3.LblPosition = 0;
                l_objBitWizard3.LanguageIndex = 0;
                l_objBitWizard3._shapeZLevel = 6;
                l_objBitWizard3.Draw(l_objGraphics);
                l_objBitWizard3 = null;

                BitWizard l_objBitWizard4 = new BitWizard();
                _screenShapes.Add(l_objBitWizard4);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                l_objBitWizard4.SetDefaultProperties();
                l_objBitWizard4.ShapeName = "Bit Button";
                l_objBitWizard4._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objBitWizard4.SetBottomRight(236, 189);
                    l_objBitWizard4.SetTopLeft(196, 156);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard4.SetBottomRight(744, 309);
                        l_objBitWizard4.SetTopLeft(591, 220);
                        l_objBitWizard4.ShapeFont = 2;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard4.SetBottomRight(758, 349);
                        l_objBitWizard4.SetTopLeft(603, 259);
                        l_objBitWizard4.ShapeFont = 2;
                    }
                    else
                    {
                        l_objBitWizard4.SetBottomRight(308, 140);
                        l_objBitWizard4.SetTopLeft(261, 107);
                    }
                }
                l_objBitWizard4.OnTextBorderStyle = RectBorderStyle.None;
                l_objBitWizard4.ButtonStyle = 0;
                l_objBitWizard4.SetBrightnessCrtScrAdvanceBitBtnValues("+", piProductId);
                l_objBitWizard4.SetFillColor(Color.Black);
                l_objBitWizard4.LblPosition = 0;
                l_objBitWizard4.LanguageIndex = 0;
                l_objBitWizard4._shapeZLevel = 7;
                l_objBitWizard4.Draw(l_objGraphics);
                l_objBitWizard4 = null;

                // The data entry register is the only object in this path that sets
                // _screenIsDataEntryObjectPresent. The flag is set right after the object is added
                // to _screenShapes.
                RegisterDataEntry l_objRegDataEntry = new RegisterDataEntry();
                _screenShapes.Add(l_objRegDataEntry);
                _screenIsDataEntryObjectPresent = true;
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

                if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    // Uses the same colour-26/colour-15 grouping as the text objects; the border
                    // is 1 and the text is black.
                    l_objRegDataEntry.ShapeBgColor = 26;
                }
                else if (piProductId == 5706 || piProductId == 3801  ||
                    piProductId == 5710)
                {
                    l_objRegDataEntry.ShapeBgColor = 15;
                }
                l_objRegDataEntry.ShapeBorder = 1;
                l_objRegDataEntry.ShapeFont = 1;
                l_objRegDataEntry.ShapeTextColor = Color.Black;
                l_objRegDataEntry.DataType = 0;
                // Keypad, ObjectNumber, ScreenName and ScreenNumber are assigned as fixed values.
                // ObjectNumber, ScreenNumber and the PopUpScreenNumber set below are later passed
                // together to SetTasksForFactoryScreenObject.
                l_objRegDataEntry.Keypad = true;
                l_objRegDataEntry.ObjectNumber = 1;
                l_objRegDataEntry.ScreenName = "Numeric Keypad";
                l_objRegDataEntry.ScreenNumber = 64913;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    // 5712 and 5710 get (116,215)-(184,236). The default nested case gives
                    // (170,147)-(243,171), which is 73 by 24, on the same row as the "Brightness:"
                    // label at y 148 to 172.
                    l_objRegDataEntry.SetBottomRight(184, 236);
                    l_objRegDataEntry.SetTopLeft(116, 215);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objRegDataEntry.SetBottomRight(560, 370);
                        l_objRegDataEntry.SetTopLeft(436, 334);
                        l_objRegDataEntry.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objRegDataEntry.SetBottomRight(583, 434);
                        l_objRegDataEntry.SetTopLeft(459, 398);
                        l_objRegDataEntry.ShapeFont = 2;
                    }
                    else
                    {
                        l_objRegDataEntry.SetBottomRight(243, 171);
                        l_objRegDataEntry.SetTopLeft(170, 147);
                    }
                }
                l_objRegDataEntry.SetTextColor(Color.Black);
                l_objRegDataEntry.PopUpScreenNumber = 65001;
                l_objRegDataEntry._shapeID = DrawingObjects.DATAENTRYREGISTER;

                // Must come after the PopUpScreenNumber, ScreenNumber and ObjectNumber
                // assignments, since it reads all three. Moving it above the assignment of 65001
                // would pass whatever PopUpScreenNumber held before.
                l_objRegDataEntry.SetTasksForFactoryScreenObject(l_objRegDataEntry.PopUpScreenNumber, l_objRegDataEntry.ScreenNumber, l_objRegDataEntry.ObjectNumber);
                l_objRegDataEntry.SetTotalSize();
                
                // Fixed z level 8, above all four step buttons.
                l_objRegDataEntry._shapeZLevel = 8;
                
                l_objRegDataEntry.Draw(l_objGraphics);
                l_objRegDataEntry = null;

                // This "System Setup Menu" button uses ButtonStyle 2 with a raised text border,
                // unlike the step buttons, which use style 0 and no border.
                BitWizard l_objBitWizard5 = new BitWizard();
                _screenShapes.Add(l_objBitWizard5);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                l_objBitWizard5.SetDefaultProperties();
                l_objBitWizard5.LanguageIndex = 0;
                l_objBitWizard5.OnTextBorderStyle = RectBorderStyle.Raised;
                l_objBitWizard5._shapeID = DrawingObjects.BITBUTTON;
                l_objBitWizard5.ButtonStyle = 2;
                l_objBitWizard5.SetTextColor(Color.Black);

                // 5708, 5706 and 1250 take (191,209)-(307,236) without checking the global id.
                // Only 3503, 3801 and 1230 branch on it, and their default case repeats the same
                // rectangle.
                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objBitWizard5.SetBottomRight(236, 316);
                    l_objBitWizard5.SetTopLeft(118, 290);
                }
                else if (piProductId == 5708  || piProductId == 5706 ||
                    piProductId == 1250)
                {
                    l_objBitWizard5.SetBottomRight(307, 236);
                    l_objBitWizard5.SetTopLeft(191, 209);

                }
                else if (piProductId == 3503 || piProductId == 3801  ||
                    piProductId == 1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard5.SetBottomRight(780, 468);
                        l_objBitWizard5.SetTopLeft(539, 393);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard5.SetBottomRight(791, 593);
                        l_objBitWizard5.SetTopLeft(483, 518);
                    }
                    else
                    {
                        l_objBitWizard5.SetBottomRight(307, 236);
                        l_objBitWizard5.SetTopLeft(191, 209);
                    }
                }
                // SetBitButtonValues is given the caption and the product id after the bounds are
                // set.
                l_objBitWizard5.SetBitButtonValues("System Setup Menu", piProductId);

                l_objBitWizard5._shapeZLevel = 9;
                l_objBitWizard5.Draw(l_objGraphics);
                l_objBitWizard5 = null;

                // The "%" label follows the data entry field. In the default layout the field ends
                // at x 243, and the label occupies (249,148)-(265,172), 6 pixels to its right on
                // the same row.
                TextObject l_objTextObject3 = new TextObject();
                _screenShapes.Add(l_objTextObject3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                l_objTextObject3.ShowHideAnimation = false;
                l_objTextObject3.ShapeBorder = 0;
                l_objTextObject3.ShapeFont = 3;

                if (piProductId == 5712 || piProductId == 5710)
                {
                    l_objTextObject3.SetBottomRight(208, 242);
                    l_objTextObject3.SetTopLeft(192, 218);
                }
                else if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5706 || piProductId == 3801  ||
                    piProductId == 1250 || piProductId == 1230)

                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        l_objTextObject3.SetBottomRight(596, 369);
                        l_objTextObject3.SetTopLeft(570, 337);
                        l_objTextObject3.ShapeFont = 2;
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objTextObject3.SetBottomRight(648, 434);
                        l_objTextObject3.SetTopLeft(607, 401);
                        l_objTextObject3.ShapeFont = 2;
                    }
                    else
                    {
                        l_objTextObject3.SetBottomRight(265, 172);
                        l_objTextObject3.SetTopLeft(249, 148);
                    }
                }
                // In this text object SetTotalSize runs before TextObjectText is assigned, whereas
                // the two earlier text objects set their bounds and size before their text as
                // well.
                l_objTextObject3.SetTotalSize();
                l_objTextObject3.TextObjectText = "%";
                l_objTextObject3._shapeID = DrawingObjects.TEXTOBJECT;

                // Only the colour-26 group calls SetColorOfText for "%". The colour-15 group gets
                // background 15 and no text-colour call.
                if (piProductId == 3503 || piProductId == 5708  ||
                    piProductId == 5712 || piProductId == 1250 || piProductId == 1230)
                {
                    l_objTextObject3.SetColorOfText("%");
                    l_objTextObject3.ShapeBgColor = 26;
                }
                else if (piProductId == 5706 || piProductId == 3801  ||
                    piProductId == 5710)
                {
                    l_objTextObject3.ShapeBgColor = 15;
                }
                // Fixed z level 10. The optional "Default Brightness" button below takes 11.
                l_objTextObject3._shapeZLevel = 10;
                l_objTextObject3.Draw(l_objGraphics);
                l_objTextObject3 = null;

                // Whether the "Default Brightness" button is added depends first on the global
                // id's Ethernet support. If the global id supports it, the button is added for any
                // piProductId. Otherwise it is added only for 3503, 3801 and 1230. Both branches
                // give it z level 11.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier) == true)
                {
                    BitWizard l_objBitWizard51 = new BitWizard();
                    _screenShapes.Add(l_objBitWizard51);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    l_objBitWizard51.SetDefaultProperties();
                    l_objBitWizard51.LanguageIndex = 0;
                    l_objBitWizard51.ButtonStyle = 2;
                    // Bounds are set here only when piProductId is compatible with 4035 or 4057.
                    // Within that case, the global id 1272 or 1273 gives (12,393)-(255,468), 1281
                    // gives (7,518)-(315,593), and any other gives (13,209)-(129,236).
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId) == true || CommonConstants.IsProductCompatibleWith4057(piProductId) == true)
                    {
                        if (CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1273)
                        {
                            l_objBitWizard51.SetBottomRight(255, 468);
                            l_objBitWizard51.SetTopLeft(12, 393);
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            l_objBitWizard51.SetBottomRight(315, 593);
                            l_objBitWizard51.SetTopLeft(7, 518);
                        }
                        else
                        {
                            // (13,209)-(129,236) is 116 by 27. That matches the "System Setup
                            // Menu" button's (191,209)-(307,236), so the two buttons share one
                            // row.
                            l_objBitWizard51.SetBottomRight(129, 236);
                            l_objBitWizard51.SetTopLeft(13, 209);
                        }
                    } //end if

                    l_objBitWizard51.SetTextColor(Color.Black);
                    l_objBitWizard51.SetBitButtonValues("Default Brightness", piProductId);
                    l_objBitWizard51._shapeZLevel = 11;
                    l_objBitWizard51.Draw(l_objGraphics);
                }
                else if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                {
                    // The non-Ethernet case uses the same default rectangle, but chooses its
                    // larger layouts from the global id's 4070 or 4121 compatibility. For example,
                    // 4070 gives (11,393)-(252,468).
                    BitWizard l_objBitWizard5_1 = new BitWizard();
                    _screenShapes.Add(l_objBitWizard5_1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    l_objBitWizard5_1.SetDefaultProperties();
                    l_objBitWizard5_1.LanguageIndex = 0;
                    l_objBitWizard5_1.ButtonStyle = 2;
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) == true)
                    {
                        l_objBitWizard5_1.SetBottomRight(252, 468);
                        l_objBitWizard5_1.SetTopLeft(11, 393);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        l_objBitWizard5_1.SetBottomRight(315, 593);
                        l_objBitWizard5_1.SetTopLeft(7, 518);
                    }
                    else
                    {
                        l_objBitWizard5_1.SetBottomRight(129, 236);
                        l_objBitWizard5_1.SetTopLeft(13, 209);
                    }
                    l_objBitWizard5_1.SetTextColor(Color.Black);
                    l_objBitWizard5_1.SetBitButtonValues("Default Brightness", piProductId);
                    l_objBitWizard5_1._shapeZLevel = 11;
                    l_objBitWizard5_1.Draw(l_objGraphics);
                }
                // Disposed after the last Draw of this path. The 4043 and 4070 paths never create
                // this Graphics.
                l_objGraphics.Dispose();
            }
        }
        #endregion
    } //End of Screen Class
    #endregion
} //End of namespace
