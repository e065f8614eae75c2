/*
 * Builds a fixed Ethernet parameters screen by appending 41 shapes to _screenShapes and drawing
 * each onto one memory Graphics as soon as it is set up. Every shape goes through the same steps:
 * create it, append it, tag it with its DrawingObjects id, pick font and coordinates, call
 * SetTotalSize where the type has one, set a z-level, then Draw. Fonts and coordinates are chosen
 * only when piProductId is 4035- or 4057-compatible. Among those, the global
 * CommonConstants.ProductIdentifier selects one of four layouts, and colour support of piProductId
 * picks background codes and text colouring. Thirteen register data-entry fields share one keypad
 * screen and popup and differ only in ObjectNumber.
 */
using ClassList;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace ClassList
{
	[Serializable]
	public partial class Screen
	{
        #region Public Methods

        //call this method for ethernet settings screens when productId is 4035 or 4057
        public void AddEthernetSettingsOnScreen(int piProductId, int piScreenNo)
        {
            // These two arrays are read only by the loop near the end that fills the display-data
            // register's range table. Index i gives the range LowLimit[i] to HighLimit[i] for text
            // i, so the two pairs here are 0 to 0 and 1 to 1. Both arrays need at least as many
            // entries as that register has texts, or the loop throws IndexOutOfRangeException.
            uint[] l_i_LowLimit = new uint[] { 0, 1 };
            uint[] l_i_HighLimit = new uint[] { 0, 1 };

            // Every shape below draws into this single Graphics, built for the area bounded by
            // Prizm3ScreenStructure's static corner fields. It is disposed only at the very end,
            // after the last Draw, so any shape added to this method has to be drawn before that
            // Dispose call.
            System.Drawing.Graphics l_Graphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                                       Prizm3ScreenStructure._TopLeftY,
                                                                                       Prizm3ScreenStructure._BottomRightX,
                                                                                       Prizm3ScreenStructure._BottomRightY);
            #region Ethernet Heading
            //  TextObject Object EV3 - 19 , EV3_Sheet 1.22 ,Total Objects = 41
            // Here the parameters passed are top left x coordinate,top left y coordinate,bottom right x coordinate,bottom right y coordinate

            // New text object in Ethernet settings screen
            TextObject l_t_TextObject1_0 = new TextObject();
            // Each shape is appended before it is configured, so _screenShapes holds the shapes in
            // creation order: the heading first, the display-data register last, after whatever
            // the list already held. The element at Count - 1 is the object just added, so the
            // cast on the next line tags this same heading.
            _screenShapes.Add(l_t_TextObject1_0);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            // The heading has show/hide animation off and border 0 on every product; the four
            // address and port labels later switch to border 1 on monochrome products.
            l_t_TextObject1_0.ShowHideAnimation = false;
            l_t_TextObject1_0.ShapeBorder = 0;

            // Setting the font size and position for Ethernet settings text.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                // If piProductId is compatible with neither 4035 nor 4057, this whole block is
                // skipped and the heading keeps the font and bounds it had before. Inside the
                // block the layout depends on CommonConstants.ProductIdentifier, a global, not on
                // piProductId. The same four-way test (1242 or 1243, 1272 or 1273, 1281, anything
                // else) is repeated in every one of the 41 shape blocks, so a new layout needs a
                // branch in each of them.
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the heading box runs from (15,7) to (474,41), 459 wide and 34
                    // tall. Its bottom edge is the y of the first horizontal rule, which is also
                    // 41 in this layout.
                    l_t_TextObject1_0.ShapeFont = (byte)FontType.Font_8x16;
                    l_t_TextObject1_0.SetBottomRight(474, 41);
                    l_t_TextObject1_0.SetTopLeft(15, 7);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                         CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the box runs from (169,11) to (633,50), ending ten pixels
                    // above this layout's first rule at y 60.
                    l_t_TextObject1_0.ShapeFont = (byte)FontType.Font_8x16;
                    l_t_TextObject1_0.SetBottomRight(633, 50);
                    l_t_TextObject1_0.SetTopLeft(169, 11);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the box runs from (183,15) to (631,56); this layout's first rule
                    // lies at y 70.
                    l_t_TextObject1_0.ShapeFont = (byte)FontType.Font_8x16;
                    l_t_TextObject1_0.SetBottomRight(631, 56);
                    l_t_TextObject1_0.SetTopLeft(183, 15);
                }
                else
                {
                    // Every other compatible identifier uses the smaller 6x8 font and a box from
                    // (42,5) to (278,22), just above that layout's first rule at y 24.
                    l_t_TextObject1_0.ShapeFont = (byte)FontType.Font_6x8;
                    l_t_TextObject1_0.SetBottomRight(278, 22);
                    l_t_TextObject1_0.SetTopLeft(42, 5);
                }
            }
            
            // SetTotalSize runs after font and corners are final. Here the text is assigned after
            // it, while the Subnet Mask, Default Gateway and Download Port labels set their text
            // before calling it.
            l_t_TextObject1_0.SetTotalSize();
            l_t_TextObject1_0.TextObjectText = "ETHERNET PARAMETERS";
            l_t_TextObject1_0._shapeID = DrawingObjects.TEXTOBJECT;

            // Colour products get background code 26 and a SetColorOfText call with the heading
            // string; others get code 15 and no colouring call. Every text, data-entry and display
            // shape in this method uses the same 26/15 choice, except the monochrome product 3801
            // for the display register.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject1_0.SetColorOfText("ETHERNET PARAMETERS");
                l_t_TextObject1_0.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject1_0.ShapeBgColor = 15;
            }


            // Z-levels rise with creation order, from 1 here to 40 on the last shape. The one
            // exception is the first rectangle, which takes 5, the same value as the Default
            // Gateway label.
            l_t_TextObject1_0._shapeZLevel = 1;
            // Shapes are drawn one at a time in creation order, not sorted by z-level.
            l_t_TextObject1_0.Draw(l_Graphics);
            #endregion

            #region 2nd Text Object on the screen
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject1_1 = new TextObject();
            // This DHCP label sits left of the first bit button, and the coordinates in each
            // layout keep it on that button's row.
            _screenShapes.Add(l_t_TextObject1_1);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            // Show/hide animation is off on every text object in this method.
            l_t_TextObject1_1.ShowHideAnimation = false;

            // Setting the font size and position for DHCP value beside the bit button.
            l_t_TextObject1_1.ShapeFont = (byte)FontType.Font_4x6;
            // The 4x6 font set above survives only in the final else branch; each of the three
            // named layouts replaces it inside its own branch.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
                CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                   CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the label spans (21,49) to (76,65) in 6x8. It shares its
                    // bottom edge, y 65, with the DHCP bit button at (202,43) to (322,65).
                    l_t_TextObject1_1.SetBottomRight(76, 65);
                    l_t_TextObject1_1.SetTopLeft(21, 49);
                    l_t_TextObject1_1.ShapeFont = (byte)FontType.Font_6x8;
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the label spans (24,72) to (128,104) in 8x16, inside the
                    // button's vertical span of y 64 to 109.
                    l_t_TextObject1_1.SetBottomRight(128, 104);
                    l_t_TextObject1_1.SetTopLeft(24, 72);
                    l_t_TextObject1_1.ShapeFont = (byte)FontType.Font_8x16;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the label spans (23,88) to (153,120) in 8x16, inside the button's
                    // span of y 78 to 134.
                    l_t_TextObject1_1.ShapeFont = (byte)FontType.Font_8x16;
                    l_t_TextObject1_1.SetBottomRight(153, 120);
                    l_t_TextObject1_1.SetTopLeft(23, 88);
                }
                else
                {
                    // Other layouts put the label at (4,30) to (40,45), left of the button at
                    // (102,26) to (222,48).
                    l_t_TextObject1_1.SetBottomRight(40,45);
                    l_t_TextObject1_1.SetTopLeft(4, 30);
                }
            }
            // Size is computed once the corners are set, before the "DHCP" text is assigned, as
            // with the heading.
            l_t_TextObject1_1.SetTotalSize();
            l_t_TextObject1_1.TextObjectText = "DHCP";
            l_t_TextObject1_1._shapeID = DrawingObjects.TEXTOBJECT;

            // Both branches set border 0; only the background code and the SetColorOfText call
            // differ.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject1_1.ShapeBorder = 0;
                l_t_TextObject1_1.SetColorOfText("DHCP");
                l_t_TextObject1_1.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject1_1.ShapeBorder = 0;
                l_t_TextObject1_1.ShapeBgColor = 15;
            }

            l_t_TextObject1_1._shapeZLevel = 2;
            l_t_TextObject1_1.Draw(l_Graphics);
            #endregion

            #region 3rd Text Object on the screen
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject1_2 = new TextObject();
            // The IP Address label heads the first row of four octet fields, and its coordinates
            // match that row in each layout.
            _screenShapes.Add(l_t_TextObject1_2);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject1_2.ShowHideAnimation = false;

            // As with the DHCP label, 4x6 is kept only by the last branch.
            l_t_TextObject1_2.ShapeFont = (byte)FontType.Font_4x6;
            // Setting the font size and position for IP Address value beside the 1st data entry object.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                   CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the label spans (15,78) to (137,96). That row's octet fields
                    // lie at y 80 to 96 and its surrounding rectangle at y 75 to 98.
                    l_t_TextObject1_2.SetBottomRight(137, 96);
                    l_t_TextObject1_2.SetTopLeft(15, 78);
                    l_t_TextObject1_2.ShapeFont = (byte)FontType.Font_6x8;
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
					// For 1272/1273 the label spans (18,127) to (263,160), beside fields at y 129
					// to 161.
					l_t_TextObject1_2.SetBottomRight(263, 160);
                    l_t_TextObject1_2.SetTopLeft(18, 127);
                    l_t_TextObject1_2.ShapeFont = (byte)FontType.Font_8x16;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject1_2.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the label spans (14,163) to (261,204), beside fields at y 172 to
                    // 204.
                    l_t_TextObject1_2.SetBottomRight(261, 204);
                    l_t_TextObject1_2.SetTopLeft(14,163);
                }
                else
                {
                    // Other layouts put it at (4,65) to (65,73), within that row's fields at y 61
                    // to 77.
                    l_t_TextObject1_2.SetBottomRight(65,73);
                    l_t_TextObject1_2.SetTopLeft(4, 65);
                    
                }
            }
            // The label text is assigned after SetTotalSize, as with the heading and DHCP label.
            l_t_TextObject1_2.SetTotalSize();
            l_t_TextObject1_2.TextObjectText = "IP Address";
            l_t_TextObject1_2._shapeID = DrawingObjects.TEXTOBJECT;

            // On colour products the IP Address label gets border 0, background 26 and colouring
            // of its own text.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject1_2.ShapeBorder = 0;
                l_t_TextObject1_2.SetColorOfText("IP Address");
                l_t_TextObject1_2.ShapeBgColor = 26;
            }
            else
            {
                // Monochrome products give this label border 1, unlike the heading and DHCP label,
                // which keep border 0. The same holds for the subnet, gateway and port labels.
                l_t_TextObject1_2.ShapeBorder = 1;
                l_t_TextObject1_2.ShapeBgColor = 15;
            }
            l_t_TextObject1_2._shapeZLevel = 3;
            l_t_TextObject1_2.Draw(l_Graphics);
            #endregion

            #region 4th Text Object on the screen
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject1_3 = new TextObject();
            // The Subnet Mask label heads the second row of octet fields.
            _screenShapes.Add(l_t_TextObject1_3);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject1_3.ShowHideAnimation = false;

            // The 4x6 font is kept only by the final branch.
            l_t_TextObject1_3.ShapeFont = (byte)FontType.Font_4x6;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                   CommonConstants.ProductIdentifier == 1243)
                {
                    // For this label and the gateway and port labels, TextObjectText is set only
                    // inside the compatible block, with the same string in all four branches. For
                    // an incompatible product the text is never assigned here, though the colour
                    // call below still passes a string.
                    l_t_TextObject1_3.TextObjectText = "Subnet Mask";
                    // For 1242/1243 the label spans (13,112) to (148,128), matching the second-row
                    // fields at y 112 to 128.
                    l_t_TextObject1_3.SetBottomRight(148, 128);
                    l_t_TextObject1_3.SetTopLeft(13, 112);
                    l_t_TextObject1_3.ShapeFont = (byte)FontType.Font_6x8;
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject1_3.TextObjectText = "Subnet Mask";
                    // For 1272/1273 the label spans (17,183) to (287,218), beside second-row
                    // fields at y 187 to 219.
                    l_t_TextObject1_3.SetBottomRight(287, 218);
                    l_t_TextObject1_3.SetTopLeft(17, 183);
                    l_t_TextObject1_3.ShapeFont = (byte)FontType.Font_8x16;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject1_3.ShapeFont = (byte)FontType.Font_8x16;
                    l_t_TextObject1_3.TextObjectText = "Subnet Mask";
                    // For 1281 the label spans (10,243) to (280,279), beside fields at y 245 to
                    // 277.
                    l_t_TextObject1_3.SetBottomRight(280, 279);
                    l_t_TextObject1_3.SetTopLeft(10, 243);
                }
                else
                {
                    l_t_TextObject1_3.TextObjectText = "Subnet Mask";
                    // Other layouts use (4,96) to (71,107), overlapping that row's fields at y 93
                    // to 109.
                    l_t_TextObject1_3.SetBottomRight(71, 107);
                    l_t_TextObject1_3.SetTopLeft(4, 96);
                }
            }
            // Here SetTotalSize follows the text assignment, because the text was set inside the
            // layout branch.
            l_t_TextObject1_3.SetTotalSize();
            l_t_TextObject1_3._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                // Only products 5713 and 5711 pass the full "Subnet Mask" to SetColorOfText. Other
                // colour products pass "Subnet", while TextObjectText stays "Subnet Mask" in both
                // cases.
                if (piProductId == 5713 || piProductId == 5711)
                    l_t_TextObject1_3.SetColorOfText("Subnet Mask");
                else
                    l_t_TextObject1_3.SetColorOfText("Subnet");
                l_t_TextObject1_3.ShapeBorder = 0;
                l_t_TextObject1_3.ShapeBgColor = 26;
            }
            else
            {
                // Monochrome products get border 1 and background 15 for this label.
                l_t_TextObject1_3.ShapeBorder = 1;
                l_t_TextObject1_3.ShapeBgColor = 15;
            }

            // Z-level 4 continues the sequence; the first rectangle later reuses 5, not 4.
            l_t_TextObject1_3._shapeZLevel = 4;
            l_t_TextObject1_3.Draw(l_Graphics);
            #endregion

            #region 5th Text Object on the screen
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject1_4 = new TextObject();
            // The Default Gateway label heads the third row of octet fields.
            _screenShapes.Add(l_t_TextObject1_4);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject1_4.ShowHideAnimation = false;

            // The 4x6 font remains only in the last branch.
            l_t_TextObject1_4.ShapeFont = (byte)FontType.Font_4x6;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                   CommonConstants.ProductIdentifier == 1243)
                {

                    // For 1242/1243 the label spans (13,144) to (198,160), matching third-row
                    // fields at y 145 to 161.
                    l_t_TextObject1_4.TextObjectText = "Default Gateway";
                    l_t_TextObject1_4.SetBottomRight(198, 160);
                    l_t_TextObject1_4.SetTopLeft(13, 144);
                    l_t_TextObject1_4.ShapeFont = (byte)FontType.Font_6x8;
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the label spans (20,239) to (387,274), beside fields at y 241
                    // to 273.
                    l_t_TextObject1_4.TextObjectText = "Default Gateway";
                    l_t_TextObject1_4.SetBottomRight(387, 274);
                    l_t_TextObject1_4.SetTopLeft(20, 239);
                    l_t_TextObject1_4.ShapeFont = (byte)FontType.Font_8x16;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject1_4.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the label spans (8,317) to (373,359), beside fields at y 320 to
                    // 352.
                    l_t_TextObject1_4.TextObjectText = "Default Gateway";
                    l_t_TextObject1_4.SetBottomRight(373, 359);
                    l_t_TextObject1_4.SetTopLeft(8, 317);
                }
                else
                {
                    // Other layouts use (4,126) to (97,143), beside fields at y 126 to 142.
                    l_t_TextObject1_4.TextObjectText = "Default Gateway";
                    l_t_TextObject1_4.SetBottomRight(97, 143);
                    l_t_TextObject1_4.SetTopLeft(4, 126);
                }
            }
            l_t_TextObject1_4.SetTotalSize();
            l_t_TextObject1_4._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                if (piProductId == 5713 || piProductId == 5711)
                    l_t_TextObject1_4.SetColorOfText("Default Gateway");
                else
                    l_t_TextObject1_4.SetColorOfText("Default Gateway");
                // Colour products get border 0 and background 26, the same as the other labels.
                l_t_TextObject1_4.ShapeBorder = 0;
                l_t_TextObject1_4.ShapeBgColor = 26;
            }
            else
            {
                // Monochrome products use border 1 and background 15, as with the IP Address and
                // Subnet Mask labels.
                l_t_TextObject1_4.ShapeBorder = 1;
                l_t_TextObject1_4.ShapeBgColor = 15;
            }

            // This label's z-level 5 is also given to the first rectangle.
            l_t_TextObject1_4._shapeZLevel = 5;
            l_t_TextObject1_4.Draw(l_Graphics);
            #endregion

            #region 6th Text Object on the screen
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject1_5 = new TextObject();
            // The Download Port label sits beside the single five-digit data-entry field.
            _screenShapes.Add(l_t_TextObject1_5);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject1_5.ShowHideAnimation = false;

            // The 4x6 font remains only in the last branch.
            l_t_TextObject1_5.ShapeFont = (byte)FontType.Font_4x6;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the label spans (12,178) to (172,197), level with the port
                    // field at (204,175) to (268,195).
                    l_t_TextObject1_5.TextObjectText = "Download Port";
                    l_t_TextObject1_5.SetBottomRight(172, 197);
                    l_t_TextObject1_5.SetTopLeft(12, 178);
                    l_t_TextObject1_5.ShapeFont = (byte)FontType.Font_6x8;
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the label spans (20,289) to (339,328); the port field is at
                    // (409,291) to (533,327).
                    l_t_TextObject1_5.TextObjectText = "Download Port";
                    l_t_TextObject1_5.SetBottomRight(339, 328);
                    l_t_TextObject1_5.SetTopLeft(20, 289);
                    l_t_TextObject1_5.ShapeFont = (byte)FontType.Font_8x16;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject1_5.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the label spans (8,389) to (327,424); the port field is at
                    // (378,387) to (502,423).
                    l_t_TextObject1_5.TextObjectText = "Download Port";
                    l_t_TextObject1_5.SetBottomRight(327, 424);
                    l_t_TextObject1_5.SetTopLeft(8, 389);
                }
                else
                {
                    // Other layouts use (4,160) to (92,172); the port field is at (102,155) to
                    // (166,175).
                    l_t_TextObject1_5.TextObjectText = "Download Port";
                    l_t_TextObject1_5.SetBottomRight(92, 172);
                    l_t_TextObject1_5.SetTopLeft(4, 160);
                }
                
            }
            l_t_TextObject1_5.SetTotalSize();
            l_t_TextObject1_5._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                if (piProductId == 5713 || piProductId == 5711)
                    l_t_TextObject1_5.SetColorOfText("Download Port");
                else
                    l_t_TextObject1_5.SetColorOfText("Download Port");
                // Colour products again get border 0 and background 26.
                l_t_TextObject1_5.ShapeBorder = 0;
                l_t_TextObject1_5.ShapeBgColor = 26;
            }
            else
            {
                // Monochrome products get border 1 and background 15.
                l_t_TextObject1_5.ShapeBorder = 1;
                l_t_TextObject1_5.ShapeBgColor = 15;
            }

            // Z-level 6 is the last label; the six rules take 7 to 12.
            l_t_TextObject1_5._shapeZLevel = 6;
            l_t_TextObject1_5.Draw(l_Graphics);
            #endregion

            #region Line 1 on the screen
            // New line in Ethernet settings screen

            Line l_l_Line = new Line();
            // Lines are tagged directly on the local variable, not through the list. Colour, flash
            // and show/hide animation are all switched off, and no SetTotalSize is called before
            // drawing.
            _screenShapes.Add(l_l_Line);
            l_l_Line._shapeID = DrawingObjects.LINE;
            l_l_Line.ColorAnimation = false;
            l_l_Line.FlashAnimation = false;
            l_l_Line.ShowHideAnimation = false;
            // Without 4035/4057 compatibility no endpoints are set and the line keeps the geometry
            // it had before.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // Every rule has the same y at both ends, so all six are horizontal. For
                    // 1242/1243 they run from x 11 to 462 at y 41, 70, 103, 136, 171 and 200. That
                    // puts one under the heading and one below each of the DHCP, IP, subnet,
                    // gateway and port rows.
                    l_l_Line.SetBottomRight(462, 41);
                    l_l_Line.SetTopLeft(11, 41);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the rules run from x 27 to 778 at y 60, 115, 175, 230, 283 and
                    // 332.
                    l_l_Line.SetBottomRight(778, 60);
                    l_l_Line.SetTopLeft(27, 60);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the rules run from x 12 to 788 at y 70, 144, 221, 297, 375 and 434.
                    l_l_Line.SetBottomRight(788, 70);
                    l_l_Line.SetTopLeft(12, 70);
                }
                else
                {
                    // Other layouts start every rule at x 0, at y 24, 52, 84, 117, 150 and 180.
                    // The first two end at x 320 and the other four at 319.
                    l_l_Line.SetBottomRight(320, 24);
                    l_l_Line.SetTopLeft(0, 24);
                }
            }
            // Z-levels 7 to 12 go to the six rules in order.
            l_l_Line._shapeZLevel = 7;
            l_l_Line.Draw(l_Graphics);
            #endregion

            #region Line 2 on the screen
            // New line in Ethernet settings screen

            Line l_l_Line1 = new Line();
            // The second rule lies between the DHCP row and the IP Address row.
            _screenShapes.Add(l_l_Line1);
            l_l_Line1._shapeID = DrawingObjects.LINE;
            l_l_Line1.ColorAnimation = false;
            l_l_Line1.FlashAnimation = false;
            l_l_Line1.ShowHideAnimation = false;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 this rule is at y 70, below the DHCP button ending at y 65 and
                    // above the first rectangle starting at 75.
                    l_l_Line1.SetBottomRight(462, 70);
                    l_l_Line1.SetTopLeft(11, 70);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 this rule is at y 115, between the button ending at 109 and
                    // the rectangle starting at 122.
                    l_l_Line1.SetBottomRight(778, 115);
                    l_l_Line1.SetTopLeft(27, 115);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 this rule is at y 144, between the button ending at 134 and the
                    // rectangle starting at 157.
                    l_l_Line1.SetBottomRight(788, 144);
                    l_l_Line1.SetTopLeft(12, 144);
                }
                else
                {
                    l_l_Line1.SetBottomRight(320, 52);
                    l_l_Line1.SetTopLeft(0, 52);
                }
            }
            l_l_Line1._shapeZLevel = 8;
            l_l_Line1.Draw(l_Graphics);
            #endregion

            #region Line 3 on the screen
            // New line in Ethernet settings screen

            Line l_l_Line2 = new Line();
            // The third rule separates the IP Address row from the Subnet Mask row.
            _screenShapes.Add(l_l_Line2);
            l_l_Line2._shapeID = DrawingObjects.LINE;
            l_l_Line2.ColorAnimation = false;
            l_l_Line2.FlashAnimation = false;
            l_l_Line2.ShowHideAnimation = false;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 this rule is at y 103, between the first rectangle ending at
                    // 98 and the second starting at 107.
                    l_l_Line2.SetBottomRight(462, 103);
                    l_l_Line2.SetTopLeft(11, 103);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 this rule is at y 175, between rectangles ending at 165 and
                    // starting at 180.
                    l_l_Line2.SetBottomRight(778, 175);
                    l_l_Line2.SetTopLeft(27, 175);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 this rule is at y 221, between rectangles ending at 214 and
                    // starting at 231.
                    l_l_Line2.SetBottomRight(788, 221);
                    l_l_Line2.SetTopLeft(12, 221);
                }
                else
                {
                    l_l_Line2.SetBottomRight(320, 84);
                    l_l_Line2.SetTopLeft(0, 84);
                }
            }
            l_l_Line2._shapeZLevel = 9;
            l_l_Line2.Draw(l_Graphics);
            #endregion

            #region Line 4 on the screen
            // New line in Ethernet settings screen

            Line l_l_Line3 = new Line();
            // The fourth rule separates the Subnet Mask row from the Default Gateway row.
            _screenShapes.Add(l_l_Line3);
            l_l_Line3._shapeID = DrawingObjects.LINE;
            l_l_Line3.ColorAnimation = false;
            l_l_Line3.FlashAnimation = false;
            l_l_Line3.ShowHideAnimation = false;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 this rule is at y 136, between the second rectangle ending at
                    // 130 and the third starting at 140.
                    l_l_Line3.SetBottomRight(462, 136);
                    l_l_Line3.SetTopLeft(11, 136);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 this rule is at y 230, between rectangles ending at 223 and
                    // starting at 234.
                    l_l_Line3.SetBottomRight(778, 230);
                    l_l_Line3.SetTopLeft(27, 230);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 this rule is at y 297, between rectangles ending at 288 and
                    // starting at 306.
                    l_l_Line3.SetBottomRight(788, 297);
                    l_l_Line3.SetTopLeft(12, 297);
                }
                else
                {
                    l_l_Line3.SetBottomRight(319, 117);
                    l_l_Line3.SetTopLeft(0, 117);
                }
            }
            l_l_Line3._shapeZLevel = 10;
            l_l_Line3.Draw(l_Graphics);
            #endregion

            #region Line 5 on the screen
            // New line in Ethernet settings screen

            Line l_l_Line4 = new Line();
            // The fifth rule separates the gateway row from the Download Port row.
            _screenShapes.Add(l_l_Line4);
            l_l_Line4._shapeID = DrawingObjects.LINE;
            l_l_Line4.ColorAnimation = false;
            l_l_Line4.FlashAnimation = false;
            l_l_Line4.ShowHideAnimation = false;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 this rule is at y 171, between the third rectangle ending at
                    // 163 and the port field starting at 175.
                    l_l_Line4.SetBottomRight(462, 171);
                    l_l_Line4.SetTopLeft(11, 171);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 this rule is at y 283, between the third rectangle ending at
                    // 277 and the port field starting at 291.
                    l_l_Line4.SetBottomRight(778, 283);
                    l_l_Line4.SetTopLeft(27, 283);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 this rule is at y 375, between the third rectangle ending at 363
                    // and the port field starting at 387.
                    l_l_Line4.SetBottomRight(788, 375);
                    l_l_Line4.SetTopLeft(12, 375);
                }
                else
                {
                    l_l_Line4.SetBottomRight(319, 150);
                    l_l_Line4.SetTopLeft(0, 150);
                }
            }
            l_l_Line4._shapeZLevel = 11;
            l_l_Line4.Draw(l_Graphics);
            #endregion

            #region Line 6 on the screen
            // New line in Ethernet settings screen

            Line l_l_Line5 = new Line();
            // The sixth rule lies below the Download Port row, above the status text and the two
            // lower buttons.
            _screenShapes.Add(l_l_Line5);
            l_l_Line5._shapeID = DrawingObjects.LINE;
            l_l_Line5.ColorAnimation = false;
            l_l_Line5.FlashAnimation = false;
            l_l_Line5.ShowHideAnimation = false;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 this rule is at y 200, below the port field ending at 195 and
                    // above the status text starting at 207.
                    l_l_Line5.SetBottomRight(462, 200);
                    l_l_Line5.SetTopLeft(11, 200);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 this rule is at y 332, above the status text starting at 347.
                    l_l_Line5.SetBottomRight(778, 332);
                    l_l_Line5.SetTopLeft(27, 332);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 this rule is at y 434, above the status text starting at 452.
                    l_l_Line5.SetBottomRight(788, 434);
                    l_l_Line5.SetTopLeft(12, 434);
                }
                else
                {
                    l_l_Line5.SetBottomRight(319, 180);
                    l_l_Line5.SetTopLeft(0, 180);
                }
            }
            l_l_Line5._shapeZLevel = 12;
            l_l_Line5.Draw(l_Graphics);
            #endregion

            #region First Bit button on the screen
            // New bit button in Ethernet settings screen

            BitWizard l_b_BitWizard = new BitWizard();
            // The DHCP bit button is the first of three buttons. SetDefaultProperties runs before
            // any other property is set, so every assignment that follows applies on top of those
            // defaults.
            _screenShapes.Add(l_b_BitWizard);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
            l_b_BitWizard.SetDefaultProperties();
            l_b_BitWizard.ShapeName = "Bit Button";
            l_b_BitWizard.Simulation = "On";
            // FBTag is true only on this button; the Confirm and System Setup Menu buttons set it
            // false.
            l_b_BitWizard.FBTag = true;
            l_b_BitWizard._shapeID = DrawingObjects.BITBUTTON;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the button spans (202,43) to (322,65), level with the DHCP
                    // label.
                    l_b_BitWizard.SetBottomRight(322, 65);
                    l_b_BitWizard.SetTopLeft(202, 43);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the button spans (402,64) to (592,109).
                    l_b_BitWizard.SetBottomRight(592, 109);
                    l_b_BitWizard.SetTopLeft(402, 64);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the button spans (373,78) to (597,134).
                    l_b_BitWizard.SetBottomRight(597, 134);
                    l_b_BitWizard.SetTopLeft(373, 78);
                }
                else
                {
                    // Other layouts use (102,26) to (222,48).
                    l_b_BitWizard.SetBottomRight(222, 48);
                    l_b_BitWizard.SetTopLeft(102, 26);
                }
            }
            // All three buttons use a raised border for their ON text.
            l_b_BitWizard.OnTextBorderStyle = RectBorderStyle.Raised;
            // This button uses the maintained style; the other two buttons use the momentary
            // style.
            l_b_BitWizard.ButtonStyle = (byte)BitButtonStyle.BIT_BUTTON_MAINTAINED;
           
            // Only this button goes through SetBitButtonValuesForBeeper, with the label "DHCP
            // Enable"; the other two use SetBitButtonValues. Both calls also receive piProductId.
            l_b_BitWizard.SetBitButtonValuesForBeeper("DHCP Enable", piProductId);
            l_b_BitWizard.SetFillColor(System.Drawing.Color.Black);
            // LblPosition and LanguageIndex are 0 on all three buttons.
            l_b_BitWizard.LblPosition = 0;
            l_b_BitWizard.LanguageIndex = 0;

            l_b_BitWizard._shapeZLevel = 13;
            l_b_BitWizard.Draw(l_Graphics);
            #endregion

            #region 1st rectangle on the screen
            // New rectangle in Ethernet settings screen

            RectangleShape l_r_Rectangle = new RectangleShape();
            // Three rectangles frame the three rows of four octet fields. Each one is set up
            // through SetRectangleValues instead of individual property assignments.
            _screenShapes.Add(l_r_Rectangle);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the frame (204,75) to (418,98) encloses the first-row fields,
                    // which run from x 208 to 413 at y 80 to 96.
                    l_r_Rectangle.SetBottomRight(418, 98);
                    l_r_Rectangle.SetTopLeft(204, 75);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the frame (406,122) to (784,165) encloses fields from x 412 to
                    // 775 at y 129 to 161.
                    l_r_Rectangle.SetBottomRight(784, 165);
                    l_r_Rectangle.SetTopLeft(406, 122);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the frame (377,157) to (788,214) encloses fields from x 386 to 782
                    // at y 172 to 204.
                    l_r_Rectangle.SetBottomRight(788, 214);
                    l_r_Rectangle.SetTopLeft(377, 157);
                }
                else
                {
                    // Other layouts use (102,57) to (316,80), around fields from x 106 to 311 at y
                    // 61 to 77.
                    l_r_Rectangle.SetBottomRight(316, 80);
                    l_r_Rectangle.SetTopLeft(102, 57);
                }
            }
            // SetRectangleValues is the only use of piScreenNo in this method, and it runs after
            // the corners are set.
            l_r_Rectangle.SetRectangleValues(piProductId, piScreenNo);
            // This rectangle takes z-level 5 instead of the next number in sequence, so it shares
            // 5 with the Default Gateway label.
            l_r_Rectangle._shapeZLevel = 5;
            l_r_Rectangle.Draw(l_Graphics);
            #endregion

            #region 2nd rectangle on the screen
            // New rectangle in Ethernet settings screen

            RectangleShape l_r_Rectangle1 = new RectangleShape();
            // The second frame surrounds the Subnet Mask row.
            _screenShapes.Add(l_r_Rectangle1);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the frame (204,107) to (418,130) encloses second-row fields
                    // from x 207 to 411 at y 112 to 128.
                    l_r_Rectangle1.SetBottomRight(418, 130);
                    l_r_Rectangle1.SetTopLeft(204, 107);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the frame (406,180) to (784,223) encloses fields at y 187 to
                    // 219.
                    l_r_Rectangle1.SetBottomRight(784, 223);
                    l_r_Rectangle1.SetTopLeft(406, 180);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the frame (377,231) to (788,288) encloses fields at y 245 to 277.
                    l_r_Rectangle1.SetBottomRight(788, 288);
                    l_r_Rectangle1.SetTopLeft(377, 231);
                }
                else
                {
                    // Other layouts use (102,89) to (316,112), around fields at y 93 to 109.
                    l_r_Rectangle1.SetBottomRight(316, 112);
                    l_r_Rectangle1.SetTopLeft(102, 89);
                }
            }
            // It gets the same product and screen arguments as the first frame.
            l_r_Rectangle1.SetRectangleValues(piProductId, piScreenNo);
            l_r_Rectangle1._shapeZLevel = 14;
            l_r_Rectangle1.Draw(l_Graphics);
            #endregion

            #region 3rd rectangle on the screen
            // New rectangle in Ethernet settings screen

            RectangleShape l_r_Rectangle2 = new RectangleShape();
            // The third frame surrounds the Default Gateway row.
            _screenShapes.Add(l_r_Rectangle2);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the frame (204,140) to (418,163) encloses third-row fields
                    // from x 206 to 410 at y 145 to 162.
                    l_r_Rectangle2.SetBottomRight(418, 163);
                    l_r_Rectangle2.SetTopLeft(204, 140);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the frame (406,234) to (784,277) encloses fields at y 241 to
                    // 273.
                    l_r_Rectangle2.SetBottomRight(784, 277);
                    l_r_Rectangle2.SetTopLeft(406, 234);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the frame (377,306) to (788,363) encloses fields at y 320 to 352.
                    l_r_Rectangle2.SetBottomRight(788, 363);
                    l_r_Rectangle2.SetTopLeft(377, 306);
                }
                else
                {
                    // Other layouts use (102,122) to (316,145), around fields at y 126 to 142.
                    l_r_Rectangle2.SetBottomRight(316, 145);
                    l_r_Rectangle2.SetTopLeft(102, 122);
                }
            }
            l_r_Rectangle2.SetRectangleValues(piProductId, piScreenNo);
            l_r_Rectangle2._shapeZLevel = 15;
            l_r_Rectangle2.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject2 = new RegisterDataEntry();
            // This is the first of thirteen register data-entry fields: twelve three-digit octet
            // fields in three rows of four, then one five-digit port field.
            _screenShapes.Add(l_r_TextObject2);
            // Every data-entry block sets this Screen-level flag, and nothing here clears it, so
            // it is true after this method whatever it was before.
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

            // The background code follows colour support as for the labels. Unlike the text
            // objects there is no SetColorOfText call; text colour is fixed to black through
            // ShapeTextColor and SetTextColor.
            if (CommonConstants.IsProductSupportsColor(piProductId))
                l_r_TextObject2.ShapeBgColor = 26;
            else
                l_r_TextObject2.ShapeBgColor = 15;

            // Border 0 here and on the other octet fields; only the port field uses border 1.
            l_r_TextObject2.ShapeBorder = 0;
            l_r_TextObject2.ShapeTextColor = System.Drawing.Color.Black;
            // DataType 0 and Keypad true are set on all thirteen fields.
            l_r_TextObject2.DataType = 0;
            l_r_TextObject2.Keypad = true;
            // Object numbers run left to right, row by row: 1 to 4 on the IP row, 5 to 8 on the
            // subnet row, 9 to 12 on the gateway row, and 13 on the port field.
            l_r_TextObject2.ObjectNumber = 1;
            l_r_TextObject2.ScreenName = "Numeric Keypkad";
            // All thirteen fields share ScreenNumber SCREEN_NUMBER_64923 and PopUpScreenNumber
            // SCREEN_NUMBER_65001, so ObjectNumber is what tells their tasks apart.
            l_r_TextObject2.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject2.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject2._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
                CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the first-row fields start at x 208, 264, 320 and 377, with
                    // the dot texts between them at x 252, 308 and 364.
                    l_r_TextObject2.ShapeFont = (byte)FontType.Font_6x8;
                    l_r_TextObject2.SetBottomRight(224, 96);
                    l_r_TextObject2.SetTopLeft(208, 80);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the fields are 72 wide and 32 tall in 8x16, starting at x 412,
                    // 512, 610 and 703.
                    l_r_TextObject2.ShapeFont = (byte)FontType.Font_8x16;
                    l_r_TextObject2.SetBottomRight(484, 161);
                    l_r_TextObject2.SetTopLeft(412, 129);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the fields are 72 by 32 in 8x16, starting at x 386, 491, 599 and
                    // 710.
                    l_r_TextObject2.ShapeFont = (byte)FontType.Font_8x16;
                    l_r_TextObject2.SetBottomRight(458, 204);
                    l_r_TextObject2.SetTopLeft(386, 172);
                }
                else
                {
                    // Other layouts use 6x8 fields 36 wide, starting at x 106, 162, 218 and 275.
                    l_r_TextObject2.ShapeFont = (byte)FontType.Font_6x8;
                    l_r_TextObject2.SetBottomRight(142, 77);
                    l_r_TextObject2.SetTopLeft(106, 61);
                }
            }

            l_r_TextObject2.SetTextColor(System.Drawing.Color.Black);
            // Three digits on every octet field; only the port field is given five.
            l_r_TextObject2.NumberOfDigits = 3;
            // The tasks are built from this field's own popup, screen and object numbers, read
            // back from the properties set above, so those assignments have to come before this
            // call.
            l_r_TextObject2.SetTasksForFactoryScreenObject(l_r_TextObject2.PopUpScreenNumber, l_r_TextObject2.ScreenNumber, l_r_TextObject2.ObjectNumber);
            // SetTotalSize runs after font, corners and digit count are all set.
            l_r_TextObject2.SetTotalSize();
            l_r_TextObject2._shapeZLevel = 16;
            l_r_TextObject2.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject3 = new RegisterDataEntry();
            // The second IP field, object 2.
            _screenShapes.Add(l_r_TextObject3);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject3.ShapeBgColor = 26;
			else
				l_r_TextObject3.ShapeBgColor = 15;

            l_r_TextObject3.ShapeBorder = 0;
            l_r_TextObject3.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject3.DataType = 0;
            l_r_TextObject3.Keypad = true;
            // Object 2 is the second field from the left on the IP row.
            l_r_TextObject3.ObjectNumber = 2;
            l_r_TextObject3.ScreenName = "Numeric Keypad";
            l_r_TextObject3.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject3.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject3._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject3.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (264,80) to (300,96), right of the dot at x
                    // 252 to 263.
                    l_r_TextObject3.SetBottomRight(300, 96);
                    l_r_TextObject3.SetTopLeft(264, 80);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject3.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (512,129) to (584,161).
                    l_r_TextObject3.SetBottomRight(584, 161);
                    l_r_TextObject3.SetTopLeft(512, 129);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject3.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (491,172) to (563,204).
                    l_r_TextObject3.SetBottomRight(563, 204);
                    l_r_TextObject3.SetTopLeft(491, 172);
                }
                else
                {
                    l_r_TextObject3.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (162,61) to (198,77).
                    l_r_TextObject3.SetBottomRight(198,77);
                    l_r_TextObject3.SetTopLeft(162, 61);
                }
            }

            l_r_TextObject3.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject3.NumberOfDigits = 3;
            // Tasks use the shared screen and popup numbers with object number 2.
            l_r_TextObject3.SetTasksForFactoryScreenObject(l_r_TextObject3.PopUpScreenNumber, l_r_TextObject3.ScreenNumber, l_r_TextObject3.ObjectNumber);
            l_r_TextObject3.SetTotalSize();
            l_r_TextObject3._shapeZLevel = 17;
            l_r_TextObject3.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject4 = new RegisterDataEntry();
            // The third IP field, object 3.
            _screenShapes.Add(l_r_TextObject4);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject4.ShapeBgColor = 26;
			else
				l_r_TextObject4.ShapeBgColor = 15;

            l_r_TextObject4.ShapeBorder = 0;
            l_r_TextObject4.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject4.DataType = 0;
            l_r_TextObject4.Keypad = true;
            // Object 3 is the third field on the IP row.
            l_r_TextObject4.ObjectNumber = 3;
            l_r_TextObject4.ScreenName = "Numeric Keypad";
            l_r_TextObject4.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject4.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject4._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject4.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (320,80) to (356,96), after the dot ending at
                    // x 320.
                    l_r_TextObject4.SetBottomRight(356, 96);
                    l_r_TextObject4.SetTopLeft(320, 80);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject4.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (610,129) to (682,161).
                    l_r_TextObject4.SetBottomRight(682, 161);
                    l_r_TextObject4.SetTopLeft(610, 129);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject4.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (599,172) to (671,204).
                    l_r_TextObject4.SetBottomRight(671, 204);
                    l_r_TextObject4.SetTopLeft(599, 172);
                }
                else
                {
                    l_r_TextObject4.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (218,61) to (254,77).
                    l_r_TextObject4.SetBottomRight(254, 77);
                    l_r_TextObject4.SetTopLeft(218, 61);
                }
            }

            l_r_TextObject4.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject4.NumberOfDigits = 3;
            l_r_TextObject4.SetTasksForFactoryScreenObject(l_r_TextObject4.PopUpScreenNumber, l_r_TextObject4.ScreenNumber, l_r_TextObject4.ObjectNumber);
            l_r_TextObject4.SetTotalSize();
            l_r_TextObject4._shapeZLevel = 18;
            l_r_TextObject4.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject5 = new RegisterDataEntry();
            // The fourth and last IP field, object 4.
            _screenShapes.Add(l_r_TextObject5);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject5.ShapeBgColor = 26;
			else
				l_r_TextObject5.ShapeBgColor = 15;

            l_r_TextObject5.ShapeBorder = 0;
            l_r_TextObject5.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject5.DataType = 0;
            l_r_TextObject5.Keypad = true;
            // Object 4 closes the IP row; object 5 starts the subnet row.
            l_r_TextObject5.ObjectNumber = 4;
            l_r_TextObject5.ScreenName = "Numeric Keypad";
            l_r_TextObject5.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject5.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject5._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject5.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (377,80) to (413,96), after the dot ending at
                    // x 375 and inside the frame ending at 418.
                    l_r_TextObject5.SetBottomRight(413, 96);
                    l_r_TextObject5.SetTopLeft(377, 80);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject5.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (703,129) to (775,161), inside the frame
                    // ending at 784.
                    l_r_TextObject5.SetBottomRight(775, 161);
                    l_r_TextObject5.SetTopLeft(703, 129);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject5.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (710,172) to (782,204), inside the frame ending at
                    // 788.
                    l_r_TextObject5.SetBottomRight(782, 204);
                    l_r_TextObject5.SetTopLeft(710, 172);
                }
                else
                {
                    l_r_TextObject5.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (275,61) to (311,77), inside the frame ending at 316.
                    l_r_TextObject5.SetBottomRight(311, 77);
                    l_r_TextObject5.SetTopLeft(275, 61);
                }
            }

            l_r_TextObject5.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject5.NumberOfDigits = 3;
            l_r_TextObject5.SetTasksForFactoryScreenObject(l_r_TextObject5.PopUpScreenNumber, l_r_TextObject5.ScreenNumber, l_r_TextObject5.ObjectNumber);
            l_r_TextObject5.SetTotalSize();
            l_r_TextObject5._shapeZLevel = 19;
            l_r_TextObject5.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject6 = new TextObject();
            // The "." texts sit between neighbouring octet fields, three per row, nine in all.
            _screenShapes.Add(l_t_TextObject6);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject6.ShowHideAnimation = false;
            l_t_TextObject6.ShapeBorder = 0;
            // The 4x6 font is kept by the 1242/1243 branch and by the last branch; only 1272/1273
            // and 1281 switch the dots to 8x16.
            l_t_TextObject6.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 this dot spans (252,81) to (263,92), in the gap between the
                    // first field ending at x 224 and the second starting at 264.
                    l_t_TextObject6.SetBottomRight(263, 92);
                    l_t_TextObject6.SetTopLeft(252, 81);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject6.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (488,126) to (513,158) in 8x16.
                    l_t_TextObject6.SetBottomRight(513, 158);
                    l_t_TextObject6.SetTopLeft(488, 126);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject6.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (466,167) to (490,201).
                    l_t_TextObject6.SetBottomRight(490, 201);
                    l_t_TextObject6.SetTopLeft(466, 167);
                }
                else
                {
                    // Other layouts use (150,62) to (161,73), between fields ending at 142 and
                    // starting at 162.
                    l_t_TextObject6.SetBottomRight(161, 73);
                    l_t_TextObject6.SetTopLeft(150, 62);
                }
            }
            l_t_TextObject6.SetTotalSize();
            
            // As with the heading, the text is assigned after SetTotalSize.
            l_t_TextObject6.TextObjectText = ".";
            l_t_TextObject6._shapeID = DrawingObjects.TEXTOBJECT;
            
            // Dots get only a background code. They have no colouring call, and border 0 is set on
            // every product.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject6.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject6.ShapeBgColor = 15;
            }

            l_t_TextObject6._shapeZLevel = 20;
            l_t_TextObject6.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject7 = new TextObject();
            // The second dot on the IP row.
            _screenShapes.Add(l_t_TextObject7);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject7.ShowHideAnimation = false;
            l_t_TextObject7.ShapeBorder = 0;
            l_t_TextObject7.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (308,82) to (320,93), between fields ending at x
                    // 300 and starting at 320.
                    l_t_TextObject7.SetBottomRight(320, 93);
                    l_t_TextObject7.SetTopLeft(308, 82);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject7.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (586,123) to (612,156).
                    l_t_TextObject7.SetBottomRight(612, 156);
                    l_t_TextObject7.SetTopLeft(586, 123);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject7.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (571,169) to (598,201).
                    l_t_TextObject7.SetBottomRight(598, 201);
                    l_t_TextObject7.SetTopLeft(571, 169);
                }
                else
                {
                    // Other layouts use (206,62) to (217,73), between fields ending at 198 and
                    // starting at 218.
                    l_t_TextObject7.SetBottomRight(217, 73);
                    l_t_TextObject7.SetTopLeft(206, 62);
                }
            }
            l_t_TextObject7.SetTotalSize();
            
            l_t_TextObject7.TextObjectText = ".";
            l_t_TextObject7._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject7.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject7.ShapeBgColor = 15;
            }

            l_t_TextObject7._shapeZLevel = 21;
            l_t_TextObject7.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject8 = new TextObject();
            // The third dot on the IP row.
            _screenShapes.Add(l_t_TextObject8);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject8.ShowHideAnimation = false;
            l_t_TextObject8.ShapeBorder = 0;
            l_t_TextObject8.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (364,81) to (375,92), between fields ending at x
                    // 356 and starting at 377.
                    l_t_TextObject8.SetBottomRight(375, 92);
                    l_t_TextObject8.SetTopLeft(364, 81);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject8.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (682,125) to (706,158).
                    l_t_TextObject8.SetBottomRight(706, 158);
                    l_t_TextObject8.SetTopLeft(682, 125);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject8.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (677,169) to (701,201).
                    l_t_TextObject8.SetBottomRight(701, 201);
                    l_t_TextObject8.SetTopLeft(677, 169);
                }
                else
                {
                    // Other layouts use (262,62) to (273,73), between fields ending at 254 and
                    // starting at 275.
                    l_t_TextObject8.SetBottomRight(273, 73);
                    l_t_TextObject8.SetTopLeft(262, 62);
                }
            }
            l_t_TextObject8.SetTotalSize();
            
            l_t_TextObject8.TextObjectText = ".";
            l_t_TextObject8._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject8.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject8.ShapeBgColor = 15;
            }


            l_t_TextObject8._shapeZLevel = 22;
            l_t_TextObject8.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject9 = new RegisterDataEntry();
            // The subnet row's first field, object 5.
            _screenShapes.Add(l_r_TextObject9);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject9.ShapeBgColor = 26;
			else
				l_r_TextObject9.ShapeBgColor = 15;

            l_r_TextObject9.ShapeBorder = 0;
            l_r_TextObject9.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject9.DataType = 0;
            l_r_TextObject9.Keypad = true;
            // Object 5 starts the second row, left to right through 8.
            l_r_TextObject9.ObjectNumber = 5;
            l_r_TextObject9.ScreenName = "Numeric Keypad";
            l_r_TextObject9.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject9.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject9._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject9.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (207,112) to (243,128); the other subnet
                    // fields start at x 264, 319 and 375.
                    l_r_TextObject9.SetBottomRight(243, 128);
                    l_r_TextObject9.SetTopLeft(207, 112);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject9.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (412,187) to (484,219); this row uses the same
                    // x positions as the IP row.
                    l_r_TextObject9.SetBottomRight(484, 219);
                    l_r_TextObject9.SetTopLeft(412, 187);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject9.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (385,245) to (457,277).
                    l_r_TextObject9.SetBottomRight(457, 277);
                    l_r_TextObject9.SetTopLeft(385, 245);
                }
                else
                {
                    l_r_TextObject9.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (106,93) to (142,109).
                    l_r_TextObject9.SetBottomRight(142, 109);
                    l_r_TextObject9.SetTopLeft(106, 93);
                }
            }

            l_r_TextObject9.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject9.NumberOfDigits = 3;
            l_r_TextObject9.SetTasksForFactoryScreenObject(l_r_TextObject9.PopUpScreenNumber, l_r_TextObject9.ScreenNumber, l_r_TextObject9.ObjectNumber);
            l_r_TextObject9.SetTotalSize();
            l_r_TextObject9._shapeZLevel = 23;
            l_r_TextObject9.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject10 = new RegisterDataEntry();
            // The second subnet field, object 6.
            _screenShapes.Add(l_r_TextObject10);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject10.ShapeBgColor = 26;
			else
				l_r_TextObject10.ShapeBgColor = 15;

            l_r_TextObject10.ShapeBorder = 0;
            l_r_TextObject10.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject10.DataType = 0;
            l_r_TextObject10.Keypad = true;
            l_r_TextObject10.ObjectNumber = 6;
            l_r_TextObject10.ScreenName = "Numeric Keypad";
            l_r_TextObject10.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject10.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject10._shapeID = DrawingObjects.DATAENTRYREGISTER;
            l_r_TextObject10.ShapeFont = (byte)FontType.Font_6x8;// keeping the correct font for the parent screen.
            // The last branch below sets only corners, so the 6x8 font assigned above is the font
            // that layout ends with; the named branches set their own.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject10.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (264,112) to (300,128).
                    l_r_TextObject10.SetBottomRight(300, 128);
                    l_r_TextObject10.SetTopLeft(264, 112);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject10.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (512,187) to (584,219).
                    l_r_TextObject10.SetBottomRight(584, 219);
                    l_r_TextObject10.SetTopLeft(512, 187);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject10.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (491,245) to (563,277).
                    l_r_TextObject10.SetBottomRight(563, 277);
                    l_r_TextObject10.SetTopLeft(491, 245);
                }
                else
                {
                    // Other layouts use (162,93) to (198,109) with the 6x8 font set earlier.
                    l_r_TextObject10.SetBottomRight(198, 109);
                    l_r_TextObject10.SetTopLeft(162, 93);
                }
            }

            l_r_TextObject10.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject10.NumberOfDigits = 3;
            l_r_TextObject10.SetTasksForFactoryScreenObject(l_r_TextObject10.PopUpScreenNumber, l_r_TextObject10.ScreenNumber, l_r_TextObject10.ObjectNumber);
            l_r_TextObject10.SetTotalSize();
            l_r_TextObject10._shapeZLevel = 24;
            l_r_TextObject10.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject11 = new RegisterDataEntry();
            // The third subnet field, object 7.
            _screenShapes.Add(l_r_TextObject11);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject11.ShapeBgColor = 26;
			else
				l_r_TextObject11.ShapeBgColor = 15;

            l_r_TextObject11.ShapeBorder = 0;
            l_r_TextObject11.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject11.DataType = 0;
            l_r_TextObject11.Keypad = true;
            l_r_TextObject11.ObjectNumber = 7;
            l_r_TextObject11.ScreenName = "Numeric Keypad";
            l_r_TextObject11.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject11.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject11._shapeID = DrawingObjects.DATAENTRYREGISTER;
            // No font is set before this test, so an incompatible product leaves the field's font
            // as it was; each of the four branches sets one.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject11.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (319,112) to (355,128).
                    l_r_TextObject11.SetBottomRight(355, 128);
                    l_r_TextObject11.SetTopLeft(319, 112);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject11.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (610,187) to (682,219).
                    l_r_TextObject11.SetBottomRight(682, 219);
                    l_r_TextObject11.SetTopLeft(610, 187);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject11.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (599,245) to (671,277).
                    l_r_TextObject11.SetBottomRight(671, 277);
                    l_r_TextObject11.SetTopLeft(599, 245);
                }
                else
                { 
                    // Other layouts use 6x8 at (218,93) to (254,109).
                    l_r_TextObject11.ShapeFont = (byte)FontType.Font_6x8;
                    l_r_TextObject11.SetBottomRight(254, 109);
                    l_r_TextObject11.SetTopLeft(218, 93);
                }
            }

			l_r_TextObject11.SetTextColor(System.Drawing.Color.Black);
			l_r_TextObject11.NumberOfDigits = 3;
			l_r_TextObject11.SetTasksForFactoryScreenObject(l_r_TextObject11.PopUpScreenNumber, l_r_TextObject11.ScreenNumber, l_r_TextObject11.ObjectNumber);
			l_r_TextObject11.SetTotalSize();
			l_r_TextObject11._shapeZLevel = 25;
			l_r_TextObject11.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject12 = new RegisterDataEntry();
            // The fourth subnet field, object 8, which ends the second row.
            _screenShapes.Add(l_r_TextObject12);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject12.ShapeBgColor = 26;
			else
				l_r_TextObject12.ShapeBgColor = 15;

            l_r_TextObject12.ShapeBorder = 0;
            l_r_TextObject12.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject12.DataType = 0;
            l_r_TextObject12.Keypad = true;
            l_r_TextObject12.ObjectNumber = 8;
            l_r_TextObject12.ScreenName = "Numeric Keypad";
            l_r_TextObject12.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject12.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject12._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject12.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (375,112) to (411,128), inside the second
                    // frame ending at x 418.
                    l_r_TextObject12.SetBottomRight(411, 128);
                    l_r_TextObject12.SetTopLeft(375, 112);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject12.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (703,187) to (775,219).
                    l_r_TextObject12.SetBottomRight(775, 219);
                    l_r_TextObject12.SetTopLeft(703, 187);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject12.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (710,245) to (782,277).
                    l_r_TextObject12.SetBottomRight(782, 277);
                    l_r_TextObject12.SetTopLeft(710, 245);
                }
                else
                {
                    l_r_TextObject12.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (274,93) to (310,109).
                    l_r_TextObject12.SetBottomRight(310, 109);
                    l_r_TextObject12.SetTopLeft(274, 93);
                }
            }

            l_r_TextObject12.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject12.NumberOfDigits = 3;
            l_r_TextObject12.SetTasksForFactoryScreenObject(l_r_TextObject12.PopUpScreenNumber, l_r_TextObject12.ScreenNumber, l_r_TextObject12.ObjectNumber);
            l_r_TextObject12.SetTotalSize();
            l_r_TextObject12._shapeZLevel = 26;
            l_r_TextObject12.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject13 = new TextObject();
            // The first dot on the subnet row.
            _screenShapes.Add(l_t_TextObject13);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject13.ShowHideAnimation = false;
            l_t_TextObject13.ShapeBorder = 0;
            l_t_TextObject13.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (250,113) to (262,123), between fields ending at
                    // x 243 and starting at 264.
                    l_t_TextObject13.SetBottomRight(262, 123);
                    l_t_TextObject13.SetTopLeft(250, 113);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject13.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (487,184) to (512,218).
                    l_t_TextObject13.SetBottomRight(512, 218);
                    l_t_TextObject13.SetTopLeft(487, 184);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject13.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (466,239) to (490,273).
                    l_t_TextObject13.SetBottomRight(490, 273);
                    l_t_TextObject13.SetTopLeft(466, 239);
                }
                else
                {
                    // Other layouts use (149,93) to (161,104).
                    l_t_TextObject13.SetBottomRight(161, 104);
                    l_t_TextObject13.SetTopLeft(149, 93);
                }
            }
            l_t_TextObject13.SetTotalSize();
            
            l_t_TextObject13.TextObjectText = ".";
            l_t_TextObject13._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject13.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject13.ShapeBgColor = 15;
            }

            l_t_TextObject13._shapeZLevel = 27;
            l_t_TextObject13.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject14 = new TextObject();
            // The second dot on the subnet row.
            _screenShapes.Add(l_t_TextObject14);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject14.ShowHideAnimation = false;
            l_t_TextObject14.ShapeBorder = 0;
            l_t_TextObject14.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (306,113) to (317,123), between fields ending at
                    // x 300 and starting at 319.
                    l_t_TextObject14.SetBottomRight(317, 123);
                    l_t_TextObject14.SetTopLeft(306, 113);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject14.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (586,185) to (610,219).
                    l_t_TextObject14.SetBottomRight(610, 219);
                    l_t_TextObject14.SetTopLeft(586, 185);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject14.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (574,241) to (598,273).
                    l_t_TextObject14.SetBottomRight(598, 273);
                    l_t_TextObject14.SetTopLeft(574, 241);
                }
                else
                {
                    // Other layouts use (205,94) to (216,105).
                    l_t_TextObject14.SetBottomRight(216, 105);
                    l_t_TextObject14.SetTopLeft(205, 94);
                }
            }
            l_t_TextObject14.SetTotalSize();
            
            l_t_TextObject14.TextObjectText = ".";
            l_t_TextObject14._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject14.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject14.ShapeBgColor = 15;
            }


            l_t_TextObject14._shapeZLevel = 28;
            l_t_TextObject14.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject15 = new TextObject();
            // The third dot on the subnet row.
            _screenShapes.Add(l_t_TextObject15);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject15.ShowHideAnimation = false;
            l_t_TextObject15.ShapeBorder = 0;
            l_t_TextObject15.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (363,113) to (374,123), between fields ending at
                    // x 355 and starting at 375.
                    l_t_TextObject15.SetBottomRight(374, 123);
                    l_t_TextObject15.SetTopLeft(363, 113);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject15.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (682,185) to (706,219).
                    l_t_TextObject15.SetBottomRight(706, 219);
                    l_t_TextObject15.SetTopLeft(682, 185);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject15.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (676,239) to (701,273).
                    l_t_TextObject15.SetBottomRight(701, 273);
                    l_t_TextObject15.SetTopLeft(676, 239);
                }
                else
                {
                    // Other layouts use (262,94) to (273,104).
                    l_t_TextObject15.SetBottomRight(273, 104);
                    l_t_TextObject15.SetTopLeft(262, 94);
                }
            }
            l_t_TextObject15.SetTotalSize();
            
            l_t_TextObject15.TextObjectText = ".";
            l_t_TextObject15._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject15.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject15.ShapeBgColor = 15;
            }

            l_t_TextObject15._shapeZLevel = 29;
            l_t_TextObject15.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject16 = new RegisterDataEntry();
            // The gateway row's first field, object 9.
            _screenShapes.Add(l_r_TextObject16);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject16.ShapeBgColor = 26;
			else
				l_r_TextObject16.ShapeBgColor = 15;

            l_r_TextObject16.ShapeBorder = 0;
            l_r_TextObject16.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject16.DataType = 0;
            l_r_TextObject16.Keypad = true;
            // Object 9 starts the third row, which runs through object 12.
            l_r_TextObject16.ObjectNumber = 9;
            l_r_TextObject16.ScreenName = "Numeric Keypad";
            l_r_TextObject16.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject16.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject16._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject16.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (206,145) to (242,161); the other gateway
                    // fields start at x 262, 316 and 374.
                    l_r_TextObject16.SetBottomRight(242, 161);
                    l_r_TextObject16.SetTopLeft(206, 145);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject16.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (412,241) to (484,273).
                    l_r_TextObject16.SetBottomRight(484,273);
                    l_r_TextObject16.SetTopLeft(412, 241);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject16.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (386,320) to (458,352).
                    l_r_TextObject16.SetBottomRight(458, 352);
                    l_r_TextObject16.SetTopLeft(386, 320);
                }
                else
                {
                    l_r_TextObject16.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (106,126) to (142,142).
                    l_r_TextObject16.SetBottomRight(142, 142);
                    l_r_TextObject16.SetTopLeft(106, 126);
                }
            }

            l_r_TextObject16.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject16.NumberOfDigits = 3;
            l_r_TextObject16.SetTasksForFactoryScreenObject(l_r_TextObject16.PopUpScreenNumber, l_r_TextObject16.ScreenNumber, l_r_TextObject16.ObjectNumber);
            l_r_TextObject16.SetTotalSize();
            l_r_TextObject16._shapeZLevel = 30;
            l_r_TextObject16.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject17 = new RegisterDataEntry();
            // The second gateway field, object 10.
            _screenShapes.Add(l_r_TextObject17);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject17.ShapeBgColor = 26;
			else
				l_r_TextObject17.ShapeBgColor = 15;

            l_r_TextObject17.ShapeBorder = 0;
            l_r_TextObject17.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject17.DataType = 0;
            l_r_TextObject17.Keypad = true;
            l_r_TextObject17.ObjectNumber = 10;
            l_r_TextObject17.ScreenName = "Numeric Keypad";
            l_r_TextObject17.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject17.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject17._shapeID = DrawingObjects.DATAENTRYREGISTER;
            // As with object 6, this pre-set 6x8 font is what the last branch keeps, since that
            // branch sets only corners.
            l_r_TextObject17.ShapeFont = (byte)FontType.Font_6x8;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject17.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (262,145) to (298,161).
                    l_r_TextObject17.SetBottomRight(298, 161);
                    l_r_TextObject17.SetTopLeft(262, 145);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject17.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (512,241) to (584,273).
                    l_r_TextObject17.SetBottomRight(584, 273);
                    l_r_TextObject17.SetTopLeft(512, 241);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject17.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (491,320) to (563,352).
                    l_r_TextObject17.SetBottomRight(563, 352);
                    l_r_TextObject17.SetTopLeft(491, 320);
                }
                else
                {
                    // Other layouts use (162,126) to (198,142).
                    l_r_TextObject17.SetBottomRight(198, 142);
                    l_r_TextObject17.SetTopLeft(162, 126);
                }
            }

            l_r_TextObject17.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject17.NumberOfDigits = 3;
            l_r_TextObject17.SetTasksForFactoryScreenObject(l_r_TextObject17.PopUpScreenNumber, l_r_TextObject17.ScreenNumber, l_r_TextObject17.ObjectNumber);
            l_r_TextObject17.SetTotalSize();
            l_r_TextObject17._shapeZLevel = 31;
            l_r_TextObject17.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject18 = new RegisterDataEntry();
            // The third gateway field, object 11.
            _screenShapes.Add(l_r_TextObject18);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject18.ShapeBgColor = 26;
			else
				l_r_TextObject18.ShapeBgColor = 15;

            l_r_TextObject18.ShapeBorder = 0;
            l_r_TextObject18.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject18.DataType = 0;
            l_r_TextObject18.Keypad = true;
            l_r_TextObject18.ObjectNumber = 11;
            l_r_TextObject18.ScreenName = "Numeric Keypad";
            l_r_TextObject18.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject18.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject18._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject18.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (316,146) to (352,162), one pixel lower than
                    // its row neighbours.
                    l_r_TextObject18.SetBottomRight(352, 162);
                    l_r_TextObject18.SetTopLeft(316, 146);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject18.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (610,241) to (682,273).
                    l_r_TextObject18.SetBottomRight(682, 273);
                    l_r_TextObject18.SetTopLeft(610, 241);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject18.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (599,320) to (671,352).
                    l_r_TextObject18.SetBottomRight(671, 352);
                    l_r_TextObject18.SetTopLeft(599, 320);
                }
                else
                {
                    l_r_TextObject18.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (218,126) to (254,142).
                    l_r_TextObject18.SetBottomRight(254, 142);
                    l_r_TextObject18.SetTopLeft(218, 126);
                }
            }

            l_r_TextObject18.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject18.NumberOfDigits = 3;
            l_r_TextObject18.SetTasksForFactoryScreenObject(l_r_TextObject18.PopUpScreenNumber, l_r_TextObject18.ScreenNumber, l_r_TextObject18.ObjectNumber);
            l_r_TextObject18.SetTotalSize();
            l_r_TextObject18._shapeZLevel = 32;
            l_r_TextObject18.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject19 = new RegisterDataEntry();
            // The last gateway field, object 12. Its popup and screen numbers are later passed
            // into the port field's tasks.
            _screenShapes.Add(l_r_TextObject19);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject19.ShapeBgColor = 26;
			else
				l_r_TextObject19.ShapeBgColor = 15;

            l_r_TextObject19.ShapeBorder = 0;
            l_r_TextObject19.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject19.DataType = 0;
            l_r_TextObject19.Keypad = true;
            l_r_TextObject19.ObjectNumber = 12;
            l_r_TextObject19.ScreenName = "Numeric Keypad";
            l_r_TextObject19.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject19.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject19._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    l_r_TextObject19.ShapeFont = (byte)FontType.Font_6x8;
                    // For 1242/1243 the field spans (374,145) to (410,161).
                    l_r_TextObject19.SetBottomRight(410, 161);
                    l_r_TextObject19.SetTopLeft(374, 145);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_r_TextObject19.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the field spans (703,241) to (775,273).
                    l_r_TextObject19.SetBottomRight(775,273);
                    l_r_TextObject19.SetTopLeft(703, 241);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_r_TextObject19.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the field spans (710,320) to (782,352).
                    l_r_TextObject19.SetBottomRight(782, 352);
                    l_r_TextObject19.SetTopLeft(710, 320);
                }
                else
                {
                    l_r_TextObject19.ShapeFont = (byte)FontType.Font_6x8;
                    // Other layouts use (274,126) to (310,142).
                    l_r_TextObject19.SetBottomRight(310, 142);
                    l_r_TextObject19.SetTopLeft(274, 126);
                }
            }

            l_r_TextObject19.SetTextColor(System.Drawing.Color.Black);
            l_r_TextObject19.NumberOfDigits = 3;
            l_r_TextObject19.SetTasksForFactoryScreenObject(l_r_TextObject19.PopUpScreenNumber, l_r_TextObject19.ScreenNumber, l_r_TextObject19.ObjectNumber);
            l_r_TextObject19.SetTotalSize();
            l_r_TextObject19._shapeZLevel = 33;
            l_r_TextObject19.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject20 = new TextObject();
            // The first dot on the gateway row.
            _screenShapes.Add(l_t_TextObject20);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject20.ShowHideAnimation = false;
            l_t_TextObject20.ShapeBorder = 0;
            l_t_TextObject20.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (252,146) to (262,157), between fields ending at
                    // x 242 and starting at 262.
                    l_t_TextObject20.SetBottomRight(262, 157);
                    l_t_TextObject20.SetTopLeft(252, 146);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject20.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (486,238) to (510,272).
                    l_t_TextObject20.SetBottomRight(510, 272);
                    l_t_TextObject20.SetTopLeft(486, 238);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject20.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (466,316) to (490,348).
                    l_t_TextObject20.SetBottomRight(490, 348);
                    l_t_TextObject20.SetTopLeft(466, 316);
                }
                else
                {
                    // Other layouts use (150,127) to (160,138).
                    l_t_TextObject20.SetBottomRight(160, 138);
                    l_t_TextObject20.SetTopLeft(150, 127);
                }
            }
            l_t_TextObject20.SetTotalSize();
            
            l_t_TextObject20.TextObjectText = ".";
            l_t_TextObject20._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject20.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject20.ShapeBgColor = 15;
            }

            l_t_TextObject20._shapeZLevel = 34;
            l_t_TextObject20.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject21 = new TextObject();
            // The second dot on the gateway row.
            _screenShapes.Add(l_t_TextObject21);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject21.ShowHideAnimation = false;
            l_t_TextObject21.ShapeBorder = 0;
            l_t_TextObject21.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (306,146) to (317,157), between fields ending at
                    // x 298 and starting at 316.
                    l_t_TextObject21.SetBottomRight(317, 157);
                    l_t_TextObject21.SetTopLeft(306, 146);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject21.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (586,239) to (610,271).
                    l_t_TextObject21.SetBottomRight(610, 271);
                    l_t_TextObject21.SetTopLeft(586, 239);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject21.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (574,316) to (598,348).
                    l_t_TextObject21.SetBottomRight(598, 348);
                    l_t_TextObject21.SetTopLeft(574, 316);
                }
                else
                {
                    // Other layouts use (206,127) to (217,138).
                    l_t_TextObject21.SetBottomRight(217, 138);
                    l_t_TextObject21.SetTopLeft(206, 127);
                }
            }
            l_t_TextObject21.SetTotalSize();
            
            l_t_TextObject21.TextObjectText = ".";
            l_t_TextObject21._shapeID = DrawingObjects.TEXTOBJECT;

            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject21.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject21.ShapeBgColor = 15;
            }

            l_t_TextObject21._shapeZLevel = 35;
            l_t_TextObject21.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen text objects for dot
            // New text object in Ethernet settings screen
            TextObject l_t_TextObject22 = new TextObject();
            // The third dot on the gateway row.
            _screenShapes.Add(l_t_TextObject22);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            l_t_TextObject22.ShowHideAnimation = false;
            l_t_TextObject22.ShapeBorder = 0;
            l_t_TextObject22.ShapeFont = (byte)FontType.Font_4x6;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the dot spans (362,146) to (373,157), between fields ending at
                    // x 352 and starting at 374.
                    l_t_TextObject22.SetBottomRight(373, 157);
                    l_t_TextObject22.SetTopLeft(362, 146);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    l_t_TextObject22.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1272/1273 the dot spans (681,237) to (705,269).
                    l_t_TextObject22.SetBottomRight(705,269);
                    l_t_TextObject22.SetTopLeft(681, 237);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    l_t_TextObject22.ShapeFont = (byte)FontType.Font_8x16;
                    // For 1281 the dot spans (676,315) to (701,348).
                    l_t_TextObject22.SetBottomRight(701, 348);
                    l_t_TextObject22.SetTopLeft(676, 315);
                }
                else
                {
                    // Other layouts use (262,127) to (273,142).
                    l_t_TextObject22.SetBottomRight(273, 142);
                    l_t_TextObject22.SetTopLeft(262, 127);
                }
            }
            l_t_TextObject22.SetTotalSize();
            
            l_t_TextObject22.TextObjectText = ".";
            l_t_TextObject22._shapeID = DrawingObjects.TEXTOBJECT;
            
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_t_TextObject22.ShapeBgColor = 26;
            }
            else
            {
                l_t_TextObject22.ShapeBgColor = 15;
            }

            l_t_TextObject22._shapeZLevel = 36;
            l_t_TextObject22.Draw(l_Graphics);
            #endregion

            #region Ethernet settings screen data entry objects for dot
            // New Base Integer DE in Ethernet settings screen
            RegisterDataEntry l_r_TextObject23 = new RegisterDataEntry();
            // The port field is the only data-entry field not inside a rectangle; it sits alone
            // beside the Download Port label.
            _screenShapes.Add(l_r_TextObject23);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

			if (CommonConstants.IsProductSupportsColor(piProductId))
				l_r_TextObject23.ShapeBgColor = 26;
			else
				l_r_TextObject23.ShapeBgColor = 15;

            // Border 1 here on every product, while the twelve octet fields use border 0.
            l_r_TextObject23.ShapeBorder = 1;
            l_r_TextObject23.ShapeTextColor = System.Drawing.Color.Black;
            l_r_TextObject23.DataType = 0;
            l_r_TextObject23.Keypad = true;
            // This field is given object number 13, following the last gateway field.
            l_r_TextObject23.ObjectNumber = 13;
            l_r_TextObject23.ScreenName = "Numeric Keypad";
            l_r_TextObject23.ScreenNumber = CommonConstants.SCREEN_NUMBER_64923;
            l_r_TextObject23.PopUpScreenNumber = CommonConstants.SCREEN_NUMBER_65001;
            l_r_TextObject23._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the field spans (204,175) to (268,195), wider than an octet
                    // field to hold its larger digit count.
                    l_r_TextObject23.ShapeFont = (byte)FontType.Font_6x8;
                    l_r_TextObject23.SetBottomRight(268, 195);
                    l_r_TextObject23.SetTopLeft(204, 175);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
                    // For 1272/1273 the field spans (409,291) to (533,327).
                    l_r_TextObject23.ShapeFont = (byte)FontType.Font_8x16;
                    l_r_TextObject23.SetBottomRight(533, 327);
                    l_r_TextObject23.SetTopLeft(409, 291);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    // For 1281 the field spans (378,387) to (502,423).
                    l_r_TextObject23.ShapeFont = (byte)FontType.Font_8x16;
                    l_r_TextObject23.SetBottomRight(502, 423);
                    l_r_TextObject23.SetTopLeft(378, 387);
                }
                else
                {
                    // Other layouts use 6x8 at (102,155) to (166,175).
                    l_r_TextObject23.ShapeFont = (byte)FontType.Font_6x8;
                    l_r_TextObject23.SetBottomRight(166, 175);
                    l_r_TextObject23.SetTopLeft(102, 155);
                }
            }

            l_r_TextObject23.SetTextColor(System.Drawing.Color.Black);
            // Five digits instead of three. The tasks call below takes its popup and screen
            // numbers from object 12, which holds the same two shared constants, so the values
            // passed equal this field's own.
            l_r_TextObject23.NumberOfDigits = 5;
            // The tasks for this field are built from the last gateway field's popup and screen
            // number, and from this field's own object number.
            l_r_TextObject23.SetTasksForFactoryScreenObject(
                                l_r_TextObject19.PopUpScreenNumber,
                                l_r_TextObject19.ScreenNumber, 
                                l_r_TextObject23.ObjectNumber);
            l_r_TextObject23.SetTotalSize();
            l_r_TextObject23._shapeZLevel = 37;
            l_r_TextObject23.Draw(l_Graphics);
            #endregion

            #region   Second bit button on the screen
            // New bit button in Ethernet settings screen

            BitWizard l_b_BitWizard1 = new BitWizard();
            // The Confirm button is the second of three bit buttons; its setup order matches the
            // DHCP button.
            _screenShapes.Add(l_b_BitWizard1);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
            l_b_BitWizard1.SetDefaultProperties();
            l_b_BitWizard1.ShapeName = "Bit Button";
            l_b_BitWizard1.Simulation = "On";
            // FBTag is false here, unlike the DHCP button.
            l_b_BitWizard1.FBTag = false;
            l_b_BitWizard1._shapeID = DrawingObjects.BITBUTTON;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the button spans (7,229) to (85,267) at the lower left. It
                    // shares its bottom edge y 267 with the System Setup Menu button.
                    l_b_BitWizard1.SetBottomRight(85, 267);
                    l_b_BitWizard1.SetTopLeft(7, 229);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
					// For 1272/1273 the button spans (10,397) to (150,472).
					l_b_BitWizard1.SetBottomRight(150, 472);
					l_b_BitWizard1.SetTopLeft(10, 397);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
					// For 1281 the button spans (6,520) to (146,595).
					l_b_BitWizard1.SetBottomRight(146, 595);
					l_b_BitWizard1.SetTopLeft(6, 520);
                }
                else
                {
                    // Other layouts use (4,213) to (84,237).
                    l_b_BitWizard1.SetBottomRight(84, 237);
                    l_b_BitWizard1.SetTopLeft(4, 213);
                }
            }
            l_b_BitWizard1.OnTextBorderStyle = RectBorderStyle.Raised;
            // Momentary style, unlike the maintained DHCP button.
            l_b_BitWizard1.ButtonStyle = (byte)BitButtonStyle.BIT_BUTTON_MOMENTARY;
            
            // SetBitButtonValues with "Confirm"; the button's values come from that call and
            // piProductId rather than from individual assignments.
            l_b_BitWizard1.SetBitButtonValues("Confirm", piProductId);
            l_b_BitWizard1.SetFillColor(System.Drawing.Color.Black);
            l_b_BitWizard1.LblPosition = 0;
            l_b_BitWizard1.LanguageIndex = 0;

            l_b_BitWizard1._shapeZLevel = 38;
            l_b_BitWizard1.Draw(l_Graphics);
            #endregion

            #region   Third bit button on the screen
            // New bit button in Ethernet settings screen

            BitWizard l_b_BitWizard2 = new BitWizard();
            // The System Setup Menu button is the third bit button, built the same way as the
            // Confirm button.
            _screenShapes.Add(l_b_BitWizard2);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
            l_b_BitWizard2.SetDefaultProperties();
            l_b_BitWizard2.ShapeName = "Bit Button";
            l_b_BitWizard2.Simulation = "On";
            l_b_BitWizard2.FBTag = false;
            l_b_BitWizard2._shapeID = DrawingObjects.BITBUTTON;

            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the button spans (310,225) to (473,267) at the lower right,
                    // level with the Confirm button's bottom edge.
                    l_b_BitWizard2.SetBottomRight(473, 267);
                    l_b_BitWizard2.SetTopLeft(310, 225);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
					// For 1272/1273 the button spans (549,397) to (789,472), on the same rows as
					// the Confirm button.
					l_b_BitWizard2.SetBottomRight(789, 472);
					l_b_BitWizard2.SetTopLeft(549, 397);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
					// For 1281 the button spans (486,520) to (794,595).
					l_b_BitWizard2.SetBottomRight(794, 595);
					l_b_BitWizard2.SetTopLeft(486, 520);
                }
                else
                {
                    // Other layouts use (199,210) to (316,237).
                    l_b_BitWizard2.SetBottomRight(316, 237);
                    l_b_BitWizard2.SetTopLeft(199, 210);
                }
            }
            l_b_BitWizard2.OnTextBorderStyle = RectBorderStyle.Raised;
            // Momentary, like the Confirm button.
            l_b_BitWizard2.ButtonStyle = (byte)BitButtonStyle.BIT_BUTTON_MOMENTARY;

            // The label "System Setup Menu" and piProductId feed SetBitButtonValues.
            l_b_BitWizard2.SetBitButtonValues("System Setup Menu", piProductId);
            l_b_BitWizard2.SetFillColor(System.Drawing.Color.Black);
            l_b_BitWizard2.LblPosition = 0;
            l_b_BitWizard2.LanguageIndex = 0;

            l_b_BitWizard2._shapeZLevel = 39;
            l_b_BitWizard2.Draw(l_Graphics);
            #endregion

            #region Display Data Register Text of Ethernet setting screen

            // This display-data register shows one of two texts chosen by range, and it is the
            // only shape here that carries a text table.
            RegisterTextDisplayData l_r_TxtDspData = new RegisterTextDisplayData();
            _screenShapes.Add(l_r_TxtDspData);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
            // Border 0 with flash animation off; FlashScrollSpeed is set to 129 even though
            // flashing is disabled.
            l_r_TxtDspData.ShapeBorder = 0;
            l_r_TxtDspData.FlashAnimation = false;
            l_r_TxtDspData.FlashScrollSpeed = 129;

            // Colour products set both a background code 26 and a foreground code 48. The
            // monochrome branch sets only the background and leaves the foreground as it was.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                l_r_TxtDspData.ShapeBgColor = 26;
                l_r_TxtDspData.ShapeFgColor = 48;
            }
            else
            {
                // Among monochrome products only 3801 uses background 3; all others use 15.
                if (piProductId == 3801)
                {
                    l_r_TxtDspData.ShapeBgColor = 3;
                }
                else
                {
                    l_r_TxtDspData.ShapeBgColor = 15;
                }
            }

            // Here the tag is set after the colour choice rather than right after creation, which
            // makes no difference because it writes the same field with the same value.
            l_r_TxtDspData._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
            
            // Set font and position of the display data register for ethernet parameters screen
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) ||
               CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if (CommonConstants.ProductIdentifier == 1242 ||
                    CommonConstants.ProductIdentifier == 1243)
                {
                    // For 1242/1243 the text spans (39,207) to (423,223). That is below the last
                    // rule at y 200 and above the bottom buttons starting at y 225.
                    l_r_TxtDspData.ShapeFont = (byte)FontType.Font_6x8;
                    l_r_TxtDspData.SetBottomRight(423, 223);
                    l_r_TxtDspData.SetTopLeft(39, 207);
                }
                else if (CommonConstants.ProductIdentifier == 1272 ||
                        CommonConstants.ProductIdentifier == 1273)
                {
					l_r_TxtDspData.ShapeFont = (byte)FontType.Font_8x16;
					// For 1272/1273 the text spans (18,347) to (786,379), between the rule at y
					// 332 and the buttons at 397.
					l_r_TxtDspData.SetBottomRight(786, 379);
                    l_r_TxtDspData.SetTopLeft(18, 347);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
					l_r_TxtDspData.ShapeFont = (byte)FontType.Font_8x16;
					// For 1281 the text spans (13,452) to (781,484), between the rule at y 434 and
					// the buttons at 520.
					l_r_TxtDspData.SetBottomRight(781, 484);
					l_r_TxtDspData.SetTopLeft(13, 452);
                }
                else
                {
					// Other layouts use the 4x6 font at (62,191) to (258,204), between the rule at
					// y 180 and the buttons starting at 210.
					l_r_TxtDspData.ShapeFont = (byte)FontType.Font_4x6;
					l_r_TxtDspData.SetBottomRight(258, 204);
					l_r_TxtDspData.SetTopLeft(62, 191);
                }
            }
            // The pair count is 2, the same as the length of the text table below and of the two
            // local limit arrays.
            l_r_TxtDspData.TotalNoOfPairsOfRangeAndTexts = 2;
            // A jagged array: each text keeps its own byte length.
            l_r_TxtDspData.Text = new byte[2][];

            // ASCIIEncoding writes one byte per character, so each byte array's length equals its
            // string's length; characters outside ASCII become '?'.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            l_r_TxtDspData.Text[0] = encoding.GetBytes("");
            // This message is 32 characters long, so it becomes 32 bytes.
            l_r_TxtDspData.Text[1] = encoding.GetBytes("IP Conflict!!! Change IP Address");

            // The length table is sized from Text.Length. Each (byte) cast keeps only the low
            // eight bits in an unchecked context, so a text over 255 bytes would record a wrapped
            // length.
            l_r_TxtDspData.LenOfText = new byte[l_r_TxtDspData.Text.Length];
            l_r_TxtDspData.LenOfText[0] = (byte)l_r_TxtDspData.Text[0].Length;
            l_r_TxtDspData.LenOfText[1] = (byte)l_r_TxtDspData.Text[1].Length;

            // The byte-count and both limit tables are sized from Text.Length, so the single loop
            // below can fill all three by the same index.
            l_r_TxtDspData.ValueOfBytesForEachPair = new byte[l_r_TxtDspData.Text.Length];


            l_r_TxtDspData.LowLimit = new uint[l_r_TxtDspData.Text.Length];
            l_r_TxtDspData.HighLimit = new uint[l_r_TxtDspData.Text.Length];

            // The loop runs once per pair, two times here, and reads the local limit arrays by the
            // same index.
            for (int l_i_Counter = 0; l_i_Counter < l_r_TxtDspData.ValueOfBytesForEachPair.Length; ++l_i_Counter)
            {
                // Each pair's byte count is 8 plus its text length, so the second pair stores 8 +
                // 32 = 40. Convert.ToByte throws OverflowException above 255, so a text longer
                // than 247 bytes fails here.
                l_r_TxtDspData.ValueOfBytesForEachPair[l_i_Counter] = Convert.ToByte(8 + l_r_TxtDspData.LenOfText[l_i_Counter]);
                // The pair ranges are copied from the locals declared at the top: 0 to 0 for the
                // first text and 1 to 1 for the second.
                l_r_TxtDspData.LowLimit[l_i_Counter] = l_i_LowLimit[l_i_Counter];
                l_r_TxtDspData.HighLimit[l_i_Counter] = l_i_HighLimit[l_i_Counter];
            }
            // SetTotalSize runs only after the text, length, byte-count and limit tables are all
            // filled.
            l_r_TxtDspData.SetTotalSize();
            // Z-level 40, the highest in this method.
            l_r_TxtDspData._shapeZLevel = 40;
            l_r_TxtDspData.Draw(l_Graphics);
            #endregion

            // The shared Graphics is released once all 41 shapes have been drawn; the shapes
            // themselves stay in _screenShapes.
            l_Graphics.Dispose();
        }
        #endregion
    }
}
