/*
 * Builds an Ethernet port test screen by appending a fixed set of shapes to this screen's
 * _screenShapes list and painting each one onto a memory graphics context made from the screen's
 * corner coordinates. The shapes are a heading, two framing rectangles, three instruction lines,
 * an "IP Address" label, four three-digit data-entry registers with three "." text objects between
 * them, and two bit buttons. Each shape is added to the list first, then configured, sized and
 * drawn. Positions come from nested branches: the outer test uses the product id passed in, and
 * the inner test uses the global CommonConstants.ProductIdentifier. Colors come from
 * IsProductSupportsColor or from explicit product id checks, and the graphics context is disposed
 * after the last Draw.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Appends sixteen shapes for every product id: eight TextObjects, two RectangleShapes,
        /// four RegisterDataEntry objects and two BitWizards. Shapes already in the list are kept.
        /// The method does not check for an existing test layout, so a second call adds a second
        /// full set. piProductId selects layout and colors, and piScreenNo is passed only to the
        /// rectangle setup calls.
        /// </summary>
        public void AddEthernetTestOnScreen(Int32 piProductId, Int32 piScreenNo)
        {
            // Every Draw call below paints onto this one context, whose bounds are the screen
            // structure's top-left and bottom-right corners. It is disposed only at the end of the
            // method.
            Graphics bmp_g = CommonConstants.CreateMemoryDC(this.Prizm3ScreenStructure._TopLeftX, this.Prizm3ScreenStructure._TopLeftY,
                                                            this.Prizm3ScreenStructure._BottomRightX, this.Prizm3ScreenStructure._BottomRightY);
            #region "AddETHERNET_PORT_TEXT_TO_SCREEN"


            // The list keeps the reference, so all settings made after Add change the stored shape
            // itself. The cast on the next line reaches this same object through the last list
            // entry.
            TextObject _eth_port_text = new TextObject();
            this._screenShapes.Add(_eth_port_text);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;

            // These are the heading defaults. Font 1 stays in effect unless one of the identifier
            // branches below changes it to 2.
            _eth_port_text.ShowHideAnimation = false;
            _eth_port_text.ShapeBorder = 0;
            _eth_port_text.ShapeFont = 1;
            // Coordinates are assigned only when the passed product is 4035- or 4057-compatible.
            // For any other product no SetTopLeft or SetBottomRight call is made, and SetTotalSize
            // runs on whatever bounds the new object already has. The same two-level test is
            // repeated for every shape in this method.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                // The inner branches test the global ProductIdentifier, not piProductId, so the
                // two values must agree for the layout to match the product. Each identifier pair
                // shares one set of coordinates. For 1242 the heading spans x 9 to 474 and y 7 to
                // 40, a box 465 wide and 33 high.
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))

                {
                    _eth_port_text.SetBottomRight(474, 40);
                    _eth_port_text.SetTopLeft(9, 7);
                    _eth_port_text.ShapeFont = 2;
                }

                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _eth_port_text.SetBottomRight(678, 60);
                    _eth_port_text.SetTopLeft(215, 20);
                    _eth_port_text.ShapeFont = 2;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _eth_port_text.ShapeFont = 2;
                    _eth_port_text.SetBottomRight(625, 70);
                    _eth_port_text.SetTopLeft(186, 31);
                }
                else
                {
                    // Any other 4035/4057-compatible identifier uses this smallest layout, with
                    // the heading at x 40 to 277 and y 8 to 25. It keeps font 1.
                    _eth_port_text.SetBottomRight(277, 25);
                    _eth_port_text.SetTopLeft(40, 8);
                }
            }
            // The size is computed from the corners set above, and the heading text is assigned
            // only after this call. The instruction lines below assign their text before sizing.
            _eth_port_text.SetTotalSize();
            _eth_port_text.TextObjectText = "ETHERNET PORT TEST";
            _eth_port_text._shapeID = DrawingObjects.TEXTOBJECT;
            // Color products pass the same heading string to SetColorOfText and use background 26.
            // Monochrome products get only background 15.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                _eth_port_text.SetColorOfText("ETHERNET PORT TEST");
                _eth_port_text.ShapeBgColor = 26;
            }
            else
            {
                _eth_port_text.ShapeBgColor = 15;
            }
           
            // The heading sits at z-level 1, below the rectangles and buttons, which use higher
            // levels.
            _eth_port_text._shapeZLevel = 1;
            
            _eth_port_text.Draw(bmp_g);
            #endregion
           
            #region "ADD_ETHERNET_METER_RECTANGLE_TO_SCREEN"
            // This first rectangle frames the three instruction lines. For 1242 it spans x 14 to
            // 360 and y 59 to 146. That encloses the lines at y 67 to 87, 94 to 116 and 121 to
            // 139, whose x ranges fall within 18 to 358.
            RectangleShape _eth_meter_rectangle = new RectangleShape();
            this._screenShapes.Add(_eth_meter_rectangle);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.RECTANGLE;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))

                {
                    _eth_meter_rectangle.SetBottomRight(360, 146);
                    _eth_meter_rectangle.SetTopLeft(14, 59);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _eth_meter_rectangle.SetBottomRight(730, 207);
                    _eth_meter_rectangle.SetTopLeft(17, 64);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _eth_meter_rectangle.SetBottomRight(733, 279);
                    _eth_meter_rectangle.SetTopLeft(32, 92);
                }
                else
                {
                    _eth_meter_rectangle.SetBottomRight(297, 105);
                    _eth_meter_rectangle.SetTopLeft(14, 33);
                }
            }
            // Rectangle-specific setup runs after the corners are set and receives both the
            // product id and the screen number.
            _eth_meter_rectangle.SetRectangleValues(piProductId, piScreenNo);
            // Both rectangles use z-level 7. That is the same level as the instruction text, which
            // is appended after them in the list.
            _eth_meter_rectangle._shapeZLevel = 7;
            
            _eth_meter_rectangle.Draw(bmp_g);
             #endregion


            #region "ADD_ETHERNET_FLOW_METER_BOX_ON_SCREEN"
            // This second rectangle frames the four IP registers. For 1242 it spans x 219 to 431
            // and y 158 to 186, enclosing the registers from x 223 to 424 at y 166 to 182. In the
            // fallback layout, 102 to 314 by 120 to 142 encloses registers from 105 to 310 at y
            // 124 to 140.
            RectangleShape _eth_flow_meter_box = new RectangleShape();
            this._screenShapes.Add(_eth_flow_meter_box);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.RECTANGLE;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))

                {
                    _eth_flow_meter_box.SetBottomRight(431, 186);
                    _eth_flow_meter_box.SetTopLeft(219, 158);
                    // Fonts are set only in the three identifier branches: 1 for 1242/1243 and
                    // 1272/1273, and 2 for 1281. The fallback branch assigns no font.
                    _eth_flow_meter_box.ShapeFont = 1;
                }

                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _eth_flow_meter_box.SetBottomRight(740, 290);
                    _eth_flow_meter_box.SetTopLeft(311, 241);
                    _eth_flow_meter_box.ShapeFont = 1;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _eth_flow_meter_box.SetBottomRight(743, 380);
                    _eth_flow_meter_box.SetTopLeft(332, 323);
                    _eth_flow_meter_box.ShapeFont = 2;
                }
                
                else
                {
                    _eth_flow_meter_box.SetBottomRight(314, 142);
                    _eth_flow_meter_box.SetTopLeft(102, 120);
                } 
            }
            _eth_flow_meter_box.SetRectangleValues(piProductId, piScreenNo);
            _eth_flow_meter_box._shapeZLevel = 7;
            
            _eth_flow_meter_box.Draw(bmp_g);
            #endregion

            #region "ADD_TEXT_'CONNECT ETHERNET PORT TO PLC'"
            // This is the first of three instruction lines. Font 3 is the default and is replaced
            // by 1 or 2 in the identifier branches but kept in the fallback branch.
            TextObject _eth_port_to_plc = new TextObject();
            this._screenShapes.Add(_eth_port_to_plc);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;
            _eth_port_to_plc.ShowHideAnimation = false;
            _eth_port_to_plc.ShapeBorder = 0;
            _eth_port_to_plc.ShapeFont = 3;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _eth_port_to_plc.SetBottomRight(358, 87);
                    _eth_port_to_plc.SetTopLeft(18, 67);
                    // The text is assigned inside each branch. A product that is neither 4035- nor
                    // 4057-compatible gets no text for this line here.
                    _eth_port_to_plc.TextObjectText = "Connect Ethernet port to PLC";
                    _eth_port_to_plc.ShapeFont = 1;
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _eth_port_to_plc.SetBottomRight(704, 112);
                    _eth_port_to_plc.SetTopLeft(25, 76);
                    _eth_port_to_plc.TextObjectText = "Connect Ethernet port to PLC";
                    _eth_port_to_plc.ShapeFont = 2;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _eth_port_to_plc.ShapeFont = 2;
                    _eth_port_to_plc.SetBottomRight(716, 152);
                    _eth_port_to_plc.SetTopLeft(42, 115);
                    _eth_port_to_plc.TextObjectText = "Connect Ethernet port to PLC";
                }
                else
                {
                    _eth_port_to_plc.SetBottomRight(289, 57);
                    _eth_port_to_plc.SetTopLeft(26, 40);
                    _eth_port_to_plc.TextObjectText = "Connect Ethernet port to PLC";
                }
            }
            _eth_port_to_plc.SetTotalSize();
            _eth_port_to_plc._shapeID = DrawingObjects.TEXTOBJECT;
            // The color chain tests piProductId directly, except for the last clause, which pairs
            // 4057 compatibility of piProductId with Ethernet support of the global identifier.
            // Products in the first group use their own line text for SetColorOfText and
            // background 26.
            if ((piProductId == 3503) || (piProductId == 5708) ||
                (piProductId == 3504) || (piProductId == 5709) ||
                (CommonConstants.IsProductCompatibleWith4057(piProductId) && (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))))
            {
                _eth_port_to_plc.SetColorOfText("Connect Ethernet port to PLC");
                _eth_port_to_plc.ShapeBgColor = 26;
            }
            else if (piProductId == 5713)
            {
                _eth_port_to_plc.SetColorOfText("Connect Ethernet port");
                _eth_port_to_plc.ShapeBgColor = 26;
            }
            else if ((piProductId == 5706) || (piProductId == 5707) || (piProductId == 5711))
            {
                _eth_port_to_plc.ShapeBgColor = 15;
            }
            else if (piProductId == 3801)
            {
                _eth_port_to_plc.ShapeBgColor = 3;
            }
           
            // The instruction text shares z-level 7 with the rectangles. Because it is appended
            // after them, the rectangles precede it in the list.
            _eth_port_to_plc._shapeZLevel = 7;
            
            _eth_port_to_plc.Draw(bmp_g);
            #endregion

            #region "ADD_TEXT_'WITH CROSS CABLE. ENTER PLC'"
            // This second instruction line follows the same pattern. For 1242 it is at y 94 to
            // 116, just below the first line, which ends at y 87.
            TextObject _cross_cable_to_plc = new TextObject();
            this._screenShapes.Add(_cross_cable_to_plc);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;
            _cross_cable_to_plc.ShowHideAnimation = false;
            _cross_cable_to_plc.ShapeBorder = 0;
            _cross_cable_to_plc.ShapeFont = 3;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _cross_cable_to_plc.SetBottomRight(345, 116);
                    _cross_cable_to_plc.SetTopLeft(19, 94);
                    // As with the first line, the text exists only when one of these branches
                    // runs.
                    _cross_cable_to_plc.TextObjectText = "with cross cable. Enter PLC";
                    _cross_cable_to_plc.ShapeFont = 1;
                }

                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _cross_cable_to_plc.SetBottomRight(681, 153);
                    _cross_cable_to_plc.SetTopLeft(26, 118);
                    _cross_cable_to_plc.TextObjectText = "with cross cable. Enter PLC";
                    _cross_cable_to_plc.ShapeFont = 2;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _cross_cable_to_plc.ShapeFont = 2;
                    _cross_cable_to_plc.SetBottomRight(695, 204);
                    _cross_cable_to_plc.SetTopLeft(41, 166);
                    _cross_cable_to_plc.TextObjectText = "with cross cable. Enter PLC";
                }
                
                else
                {
                    _cross_cable_to_plc.SetBottomRight(289, 75);
                    _cross_cable_to_plc.SetTopLeft(26, 58);
                    _cross_cable_to_plc.TextObjectText = "with cross cable. Enter PLC";
                }
            }
            _cross_cable_to_plc.SetTotalSize();
            _cross_cable_to_plc._shapeID = DrawingObjects.TEXTOBJECT;
            // This is the same color chain as the first line. Keep these three chains identical
            // when adding a product id, or the lines will differ in color.
            if ((piProductId == 3503) || (piProductId == 5708) ||
            (piProductId == 3504) || (piProductId == 5709) ||
            (CommonConstants.IsProductCompatibleWith4057(piProductId) && (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))))
            {
                _cross_cable_to_plc.SetColorOfText("with cross cable. Enter PLC");
                _cross_cable_to_plc.ShapeBgColor = 26;
            }
            else if (piProductId == 5713)
            {
                _cross_cable_to_plc.SetColorOfText("to PLC with cross cable.");
                _cross_cable_to_plc.ShapeBgColor = 26;
            }
            else if ((piProductId == 5706) || (piProductId == 5707) || (piProductId == 5711))
            {
                _cross_cable_to_plc.ShapeBgColor = 15;
            }
            else if (piProductId == 3801)
            {
                _cross_cable_to_plc.ShapeBgColor = 3;
            }
            // This line also uses z-level 7, matching its frame rectangle.
            _cross_cable_to_plc._shapeZLevel = 7;
           
            _cross_cable_to_plc.Draw(bmp_g);
            #endregion
            #region "ADD_TEXT_'IP ADDRESS AND PRESS OK.'"
            // This third instruction line ends the sentence begun by the two above. For 1242 it is
            // at y 121 to 139, the last line inside the first rectangle.
            TextObject _ip_address_text = new TextObject();
            this._screenShapes.Add(_ip_address_text);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;
            _ip_address_text.ShowHideAnimation = false;
            _ip_address_text.ShapeBorder = 0;
            _ip_address_text.ShapeFont = 3;
            // The coordinates follow the other lines. For 1272/1273 the line spans x 21 to 598 and
            // y 166 to 204, inside that layout's rectangle at y 64 to 207.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {

                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))

                {
                    _ip_address_text.SetBottomRight(312, 139);
                    _ip_address_text.SetTopLeft(20, 121);
                    _ip_address_text.TextObjectText = "IP address and press OK.";
                    _ip_address_text.ShapeFont = 1;
                }

                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _ip_address_text.SetBottomRight(598, 204);
                    _ip_address_text.SetTopLeft(21, 166);
                    _ip_address_text.TextObjectText = "IP address and press OK.";
                    _ip_address_text.ShapeFont = 2;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _ip_address_text.ShapeFont = 2;
                    _ip_address_text.SetBottomRight(615, 254);
                    _ip_address_text.SetTopLeft(38, 221);
                    _ip_address_text.TextObjectText = "IP address and press OK.";
                }
                else
                {
                    _ip_address_text.SetBottomRight(289, 95);
                    _ip_address_text.SetTopLeft(26, 78);
                    _ip_address_text.TextObjectText = "IP address and press OK.";
                }
            }
            _ip_address_text.SetTotalSize();
            _ip_address_text._shapeID = DrawingObjects.TEXTOBJECT;
            // The third copy of the product color chain differs only in the strings passed to
            // SetColorOfText.
            if ((piProductId == 3503) || (piProductId == 5708) ||
              (piProductId == 3504) || (piProductId == 5709) ||
              (CommonConstants.IsProductCompatibleWith4057(piProductId) && (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))))
            {
                _ip_address_text.SetColorOfText("IP address and press OK.");
                _ip_address_text.ShapeBgColor = 26;
            }
            else if (piProductId == 5713)
            {
                _ip_address_text.SetColorOfText("Enter PLC IP address");
                _ip_address_text.ShapeBgColor = 26;
            }
            else if ((piProductId == 5706) || (piProductId == 5707) || (piProductId == 5711))
            {
                _ip_address_text.ShapeBgColor = 15;
            }
            else if (piProductId == 3801)
            {
                _ip_address_text.ShapeBgColor = 3;
            }
            // At z-level 7, this is the last shape inside the first rectangle.
            _ip_address_text._shapeZLevel = 7;
            
            _ip_address_text.Draw(bmp_g);
             #endregion



            #region "ADD_IP_ADDRESS_TEXT_TO_SCREEN"


            // This label sits to the left of the four IP registers. For 1242 it ends at x 210 and
            // the first register starts at x 223. In the fallback layout it ends at x 96 and the
            // first register starts at x 105.
            TextObject _ip_address = new TextObject();
            this._screenShapes.Add(_ip_address);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;

            _ip_address.ShowHideAnimation = false;
            // No border is set before the branches here. The border is decided only by the color
            // branch further down.
            _ip_address.ShapeFont = 3;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))

                {
                    _ip_address.SetBottomRight(210, 185);
                    _ip_address.SetTopLeft(90, 160);
                    _ip_address.ShapeFont = 1;

                }

                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _ip_address.SetBottomRight(302, 283);
                    _ip_address.SetTopLeft(56, 246);
                    _ip_address.ShapeFont = 2;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _ip_address.ShapeFont = 2;
                    _ip_address.SetBottomRight(287, 375);
                    _ip_address.SetTopLeft(45, 326);
                }
                else
                {
                    _ip_address.SetBottomRight(96, 139);
                    _ip_address.SetTopLeft(3, 122);
                }
            }

            // Sizing again happens before the text is assigned, as with the heading.
            _ip_address.SetTotalSize();
            _ip_address.TextObjectText = "IP Address";
            _ip_address._shapeID = DrawingObjects.TEXTOBJECT;
            // Color products get no border, a dedicated coloring call and background 241.
            // Monochrome products get a border of 1 and background 15, making this the only text
            // object here that can have a border.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                _ip_address.ShapeBorder = 0;
                _ip_address.SetColorOfIPAddrText_FHWTEthernet("IP Address");
                _ip_address.ShapeBgColor = 241;
            }
            else
            {
                _ip_address.ShapeBorder = 1;
                _ip_address.ShapeBgColor = 15;
            }
            // At z-level 1, the label is at the same level as the heading and the decimal points.
            _ip_address._shapeZLevel = 1;
            _ip_address.Draw(bmp_g);
            #endregion      
  
                     
            #region "ADD_IP_1_SECTION_TO_SCREEN"


            // This is the first of four numeric fields. They differ only in ObjectNumber (1 to 4)
            // and position. Every register sets the screen's data-entry flag, so the screen is
            // marked as containing data entry once any register is added.
            RegisterDataEntry _ip_1 = new RegisterDataEntry();
            this._screenShapes.Add(_ip_1);
            this._screenIsDataEntryObjectPresent = true;
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.DATAENTRYREGISTER;

            // Color products use background 26 and monochrome products use 15, the same pair used
            // by the text objects.
            if (CommonConstants.IsProductSupportsColor(piProductId))
                _ip_1.ShapeBgColor = 26;
            else
                _ip_1.ShapeBgColor = 15;

            _ip_1.ShapeBorder = 0;
            _ip_1.ShapeTextColor = Color.Black;
            // Each register is data type 0 with keypad entry enabled. All four share ScreenNumber
            // 64923, PopUpScreenNumber 65001 and the "Numeric Keypad" screen name, and only
            // ObjectNumber tells them apart.
            _ip_1.DataType = 0;
            _ip_1.Keypad = true;
            _ip_1.ObjectNumber = 1;
            _ip_1.ScreenName = "Numeric Keypad";
            _ip_1.ScreenNumber = 64923;
            _ip_1.PopUpScreenNumber = 65001;
            _ip_1._shapeID = DrawingObjects.DATAENTRYREGISTER;

            // Register fonts are set inside the branches: 1 for 1242/1243 and the fallback, and 2
            // for 1272/1273 and 1281. For 1272 the box spans x 315 to 387 and y 253 to 285, which
            // is 72 wide and 32 high.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _ip_1.ShapeFont = 1;
                    _ip_1.SetBottomRight(259, 182);
                    _ip_1.SetTopLeft(223, 166);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _ip_1.ShapeFont = 2;
                    _ip_1.SetBottomRight(387, 285);
                    _ip_1.SetTopLeft(315, 253);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _ip_1.ShapeFont = 2;
                    _ip_1.SetBottomRight(409, 370);
                    _ip_1.SetTopLeft(337, 338);
                }
                
                else
                {
                    _ip_1.ShapeFont = 1;
                    _ip_1.SetBottomRight(141, 140);
                    _ip_1.SetTopLeft(105, 124);
                }
            }

            // The text color is applied through SetTextColor as well as through the ShapeTextColor
            // property set above.
            _ip_1.SetTextColor(Color.Black);
            // Three digits per field make the four registers together form a dotted four-part
            // address with the "." objects between them.
            _ip_1.NumberOfDigits = 3;
            // This call reads PopUpScreenNumber, ScreenNumber and ObjectNumber from the register
            // itself, so those three properties must be set before it. Moving it above their
            // assignments would pass earlier values.
            _ip_1.SetTasksForFactoryScreenObject(_ip_1.PopUpScreenNumber,
            _ip_1.ScreenNumber, _ip_1.ObjectNumber);

            _ip_1.SetTotalSize();
            // All four registers use z-level 5, between the text at 1 and the rectangles at 7.
            _ip_1._shapeZLevel = 5;
            _ip_1.Draw(bmp_g);
            #endregion 
               
            #region "ADD_IP_2_SECTION_TO_SCREEN"


            // This second register is set up the same way as the first, except for ObjectNumber 2
            // and its position.
            RegisterDataEntry _ip_2 = new RegisterDataEntry();
            this._screenShapes.Add(_ip_2);
            this._screenIsDataEntryObjectPresent = true;
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductSupportsColor(piProductId))
                _ip_2.ShapeBgColor = 26;
            else
                _ip_2.ShapeBgColor = 15;

            _ip_2.ShapeBorder = 0;
            _ip_2.ShapeTextColor = Color.Black;
            _ip_2.DataType = 0;
            _ip_2.Keypad = true;
            _ip_2.ObjectNumber = 2;
            _ip_2.ScreenName = "Numeric Keypad";
            _ip_2.ScreenNumber = 64923;
            _ip_2.PopUpScreenNumber = 65001;
            _ip_2._shapeID = DrawingObjects.DATAENTRYREGISTER;


            // The 1272/1273 layout steps about 115 pixels per field: 315, 430, 544 and 657 at the
            // left edges, each 72 wide. For 1242 the step is about 55: 223, 277, 332 and 388, each
            // 36 wide.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _ip_2.ShapeFont = 1;
                    _ip_2.SetBottomRight(313, 182);
                    _ip_2.SetTopLeft(277, 166);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _ip_2.ShapeFont = 2;
                    _ip_2.SetBottomRight(502, 285);
                    _ip_2.SetTopLeft(430, 253);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _ip_2.ShapeFont = 2;
                    _ip_2.SetBottomRight(519, 370);
                    _ip_2.SetTopLeft(447, 338);
                }
                
                else
                {
                    _ip_2.ShapeFont = 1;
                    _ip_2.SetBottomRight(197, 140);
                    _ip_2.SetTopLeft(161, 124);
                }
            }
            _ip_2.SetTextColor(Color.Black);
            _ip_2.NumberOfDigits = 3;
            // Like the first register, this one passes its own three numbers, so the properties
            // above must be assigned before this call.
            _ip_2.SetTasksForFactoryScreenObject(_ip_2.PopUpScreenNumber,
            _ip_2.ScreenNumber, _ip_2.ObjectNumber);

            _ip_2.SetTotalSize();
            _ip_2._shapeZLevel = 5;
            _ip_2.Draw(bmp_g);
        #endregion
            
            #region "ADD_IP_3_SECTION_TO_SCREEN"


            // This third register again differs only in ObjectNumber and coordinates.
            RegisterDataEntry _ip_3 = new RegisterDataEntry();
            this._screenShapes.Add(_ip_3);
            this._screenIsDataEntryObjectPresent = true;
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductSupportsColor(piProductId))
                _ip_3.ShapeBgColor = 26;
            else
                _ip_3.ShapeBgColor = 15;

            _ip_3.ShapeBorder = 0;
            _ip_3.ShapeTextColor = Color.Black;
            _ip_3.DataType = 0;
            _ip_3.Keypad = true;
            _ip_3.ObjectNumber = 3;
            _ip_3.ScreenName = "Numeric Keypad";
            _ip_3.ScreenNumber = 64923;
            _ip_3.PopUpScreenNumber = 65001;
            _ip_3._shapeID = DrawingObjects.DATAENTRYREGISTER;


            // For 1281 this field spans x 552 to 624 and y 338 to 370, the same height band as the
            // other 1281 registers.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _ip_3.ShapeFont = 1;
                    _ip_3.SetBottomRight(368, 182);
                    _ip_3.SetTopLeft(332, 166);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _ip_3.ShapeFont = 2;
                    _ip_3.SetBottomRight(616, 285);
                    _ip_3.SetTopLeft(544, 253);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _ip_3.ShapeFont = 2;
                    _ip_3.SetBottomRight(624, 370);
                    _ip_3.SetTopLeft(552, 338);
                }
                
                else
                {
                    _ip_3.ShapeFont = 1;
                    _ip_3.SetBottomRight(253, 140);
                    _ip_3.SetTopLeft(217, 124);
                }
            }
            _ip_3.SetTextColor(Color.Black);
            _ip_3.NumberOfDigits = 3;
            // The task setup again depends on the three properties assigned earlier in this block.
            _ip_3.SetTasksForFactoryScreenObject(_ip_3.PopUpScreenNumber,
            _ip_3.ScreenNumber, _ip_3.ObjectNumber);

            _ip_3.SetTotalSize();
            _ip_3._shapeZLevel = 5;
            _ip_3.Draw(bmp_g);
        #endregion 
        
                    
            #region "ADD_IP_4_SECTION_TO_SCREEN"


            // This is the last register, with ObjectNumber 4. Its right edge sets the extent the
            // second rectangle must cover, for example x 424 against the rectangle's 431 for 1242.
            RegisterDataEntry _ip_4 = new RegisterDataEntry();
            this._screenShapes.Add(_ip_4);
            this._screenIsDataEntryObjectPresent = true;
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.DATAENTRYREGISTER;

            if (CommonConstants.IsProductSupportsColor(piProductId))
                _ip_4.ShapeBgColor = 26;
            else
                _ip_4.ShapeBgColor = 15;

            _ip_4.ShapeBorder = 0;
            _ip_4.ShapeTextColor = Color.Black;
            _ip_4.DataType = 0;
            _ip_4.Keypad = true;
            _ip_4.ObjectNumber = 4;
            _ip_4.ScreenName = "Numeric Keypad";
            _ip_4.ScreenNumber = 64923;
            _ip_4.PopUpScreenNumber = 65001;
            _ip_4._shapeID = DrawingObjects.DATAENTRYREGISTER;


            // For 1272 it spans x 657 to 729, inside that layout's second rectangle at 311 to 740.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _ip_4.ShapeFont = 1;
                    _ip_4.SetBottomRight(424, 182);
                    _ip_4.SetTopLeft(388, 166);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _ip_4.ShapeFont = 2;
                    _ip_4.SetBottomRight(729, 285);
                    _ip_4.SetTopLeft(657, 253);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _ip_4.ShapeFont = 2;
                    _ip_4.SetBottomRight(731, 370);
                    _ip_4.SetTopLeft(659, 338);
                }
                
                else
                {
                    _ip_4.ShapeFont = 1;
                    _ip_4.SetBottomRight(310, 140);
                    _ip_4.SetTopLeft(274, 124);
                }
            }
            _ip_4.SetTextColor(Color.Black);
            _ip_4.NumberOfDigits = 3;
            // This call has the same ordering requirement as the other three registers.
            _ip_4.SetTasksForFactoryScreenObject(_ip_4.PopUpScreenNumber,
            _ip_4.ScreenNumber, _ip_4.ObjectNumber);

            _ip_4.SetTotalSize();
            _ip_4._shapeZLevel = 5;
            _ip_4.Draw(bmp_g);
        #endregion 
        
            #region add_decimal_points
                  
            #region "ADD_FIRST_DECIMAL_POINT_TO_SCREEN"


            // The three dots are text objects placed in the gaps between registers. For 1272, the
            // first dot at x 397 to 424 falls between register 1, which ends at 387, and register
            // 2, which starts at 430.
            TextObject _decimal_1 = new TextObject();
            this._screenShapes.Add(_decimal_1);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;

            _decimal_1.ShowHideAnimation = false;
            _decimal_1.ShapeBorder = 0;
            // Font 0 is the dot default, replaced by 2 only for the 1272/1273 and 1281 layouts.
            _decimal_1.ShapeFont = 0;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _decimal_1.SetBottomRight(277, 178);
                    _decimal_1.SetTopLeft(266, 167);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _decimal_1.SetBottomRight(424, 280);
                    _decimal_1.SetTopLeft(397, 247);
                    _decimal_1.ShapeFont = 2;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _decimal_1.ShapeFont = 2;
                    _decimal_1.SetBottomRight(440, 362);
                    _decimal_1.SetTopLeft(416, 330);
                }
               
                else
                {
                    _decimal_1.SetBottomRight(160, 135);
                    _decimal_1.SetTopLeft(149, 124);
                }
            }
            // The dot's text is assigned after sizing, as with the heading.
            _decimal_1.SetTotalSize();
            _decimal_1.TextObjectText = ".";
            _decimal_1._shapeID = DrawingObjects.TEXTOBJECT;
            // The dots follow the register color scheme, 26 or 15, so they blend with the fields.
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                _decimal_1.ShapeBgColor = 26;
            }
            else
                _decimal_1.ShapeBgColor = 15;
            _decimal_1._shapeZLevel = 1;
           
            _decimal_1.Draw(bmp_g);
            #endregion
               
            #region "ADD_SECOND_DECIMAL_POINT_TO_SCREEN"


            // For 1242 the second dot spans x 320 to 334, between register 2, which ends at 313,
            // and register 3, which starts at 332.
            TextObject _decimal_2 = new TextObject();
            this._screenShapes.Add(_decimal_2);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;

            _decimal_2.ShowHideAnimation = false;
            _decimal_2.ShapeBorder = 0;
            _decimal_2.ShapeFont = 0;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _decimal_2.SetBottomRight(334, 179);
                    _decimal_2.SetTopLeft(320, 166);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _decimal_2.ShapeFont = 2;
                    _decimal_2.SetBottomRight(538, 280);
                    _decimal_2.SetTopLeft(513, 248);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _decimal_2.ShapeFont = 2;
                    _decimal_2.SetBottomRight(548, 362);
                    _decimal_2.SetTopLeft(523, 330);
                }
                
                else
                {
                    // The fallback layout puts this dot at x 205 to 216, between registers ending
                    // at 197 and starting at 217.
                    _decimal_2.SetBottomRight(216, 135);
                    _decimal_2.SetTopLeft(205, 124);
                }
            }
            _decimal_2.SetTotalSize();
            _decimal_2.TextObjectText = ".";
            _decimal_2._shapeID = DrawingObjects.TEXTOBJECT;
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                _decimal_2.ShapeBgColor = 26;
            }
            else
                _decimal_2.ShapeBgColor = 15;
            _decimal_2._shapeZLevel = 1;
            
            _decimal_2.Draw(bmp_g);
        #endregion 
   
            #region "ADD_THIRD_DECIMAL_POINT_TO_SCREEN"


            // The third dot separates registers 3 and 4. For 1272 it spans x 626 to 654, between
            // 616 and 657.
            TextObject _decimal_3 = new TextObject();
            this._screenShapes.Add(_decimal_3);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.TEXTOBJECT;

            _decimal_3.ShowHideAnimation = false;
            _decimal_3.ShapeBorder = 0;
            _decimal_3.ShapeFont = 0;
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _decimal_3.SetBottomRight(388, 178);
                    _decimal_3.SetTopLeft(377, 167);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _decimal_3.SetBottomRight(654, 277);
                    _decimal_3.SetTopLeft(626, 245);
                    _decimal_3.ShapeFont = 2;
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _decimal_3.ShapeFont = 2;
                    _decimal_3.SetBottomRight(657, 362);
                    _decimal_3.SetTopLeft(633, 330);
                }
                
                else
                {
                    _decimal_3.SetBottomRight(272, 135);
                    _decimal_3.SetTopLeft(261, 124);
                }
            }
            _decimal_3.SetTotalSize();
            _decimal_3.TextObjectText = ".";
            _decimal_3._shapeID = DrawingObjects.TEXTOBJECT;
            if (CommonConstants.IsProductSupportsColor(piProductId))
            {
                _decimal_3.ShapeBgColor = 26;
            }
            else
                _decimal_3.ShapeBgColor = 15;
            // Like the other dots, this one is at z-level 1.
            _decimal_3._shapeZLevel = 1;

            _decimal_3.Draw(bmp_g);
            #endregion
            #endregion
          
            #region "Set Bit Buttons"

            #region "LEFT_BIT_BUTTON_TO_SCREEN"


            // This is the "Prev" navigation button. SetDefaultProperties runs first so that the
            // name, bounds and style set afterwards are not replaced by defaults.
            BitWizard _left_arrow_bit = new BitWizard();
            this._screenShapes.Add(_left_arrow_bit);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;

            _left_arrow_bit.SetDefaultProperties();

            _left_arrow_bit.ShapeName = "Bit Button";
            _left_arrow_bit._shapeID = DrawingObjects.BITBUTTON;
            // For 1242 the button spans x 6 to 84 and y 228 to 266 (78 by 38). For 1272/1273 and
            // 1281 it is 140 by 75, near the bottom-left.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _left_arrow_bit.SetBottomRight(84, 266);
                    _left_arrow_bit.SetTopLeft(6, 228);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _left_arrow_bit.SetBottomRight(152, 471);
                    _left_arrow_bit.SetTopLeft(12, 396);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _left_arrow_bit.SetBottomRight(151, 593);
                    _left_arrow_bit.SetTopLeft(11, 518);
                }
                
                else
                {
                    _left_arrow_bit.SetBottomRight(61, 236);
                    _left_arrow_bit.SetTopLeft(5, 212);
                }
            }

            // Only this button sets a raised text border. The right button leaves that property as
            // SetDefaultProperties left it.
            _left_arrow_bit.OnTextBorderStyle = RectBorderStyle.Raised;
            _left_arrow_bit.ButtonStyle = (Int32)BitButtonStyle.Rectangle;
            // The black fill is set before SetBitButtonValues is called with the label and product
            // id.
            _left_arrow_bit.SetFillColor(Color.Black);
            _left_arrow_bit.SetBitButtonValues("Prev", piProductId);
            _left_arrow_bit.LblPosition = 0;
            _left_arrow_bit.LanguageIndex = 0;
            // The left button uses z-level 6 and the right one uses 3, so the two buttons are at
            // different levels.
            _left_arrow_bit._shapeZLevel = 6;
            _left_arrow_bit.Draw(bmp_g);
            #endregion
                      
            #region "RIGHT_BIT_BUTTON_TO_SCREEN"


            // This is the "OK" button. It is also reset with SetDefaultProperties before its own
            // settings are made.
            BitWizard _right_arrow_bit = new BitWizard();
            this._screenShapes.Add(_right_arrow_bit);
            ((Shape)(this._screenShapes[this._screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;

            _right_arrow_bit.SetDefaultProperties();

            _right_arrow_bit.ShapeName = "Bit Button";
            _right_arrow_bit._shapeID = DrawingObjects.BITBUTTON;
            // For 1242 it spans x 223 to 301 and y 199 to 237, the same 78 by 38 size as the left
            // button, placed under the IP fields.
            if (CommonConstants.IsProductCompatibleWith4035(piProductId) || CommonConstants.IsProductCompatibleWith4057(piProductId))
            {
                if ((CommonConstants.ProductIdentifier == 1242) || (CommonConstants.ProductIdentifier == 1243))
                {
                    _right_arrow_bit.SetBottomRight(301, 237);
                    _right_arrow_bit.SetTopLeft(223, 199);
                }
                else if ((CommonConstants.ProductIdentifier == 1272) || (CommonConstants.ProductIdentifier == 1273))
                {
                    _right_arrow_bit.SetBottomRight(603, 384);
                    _right_arrow_bit.SetTopLeft(463, 309);
                }
                else if (CommonConstants.ProductIdentifier == 1281)
                {
                    _right_arrow_bit.SetBottomRight(615, 474);
                    _right_arrow_bit.SetTopLeft(475, 399);
                }
                
                else
                {
                    _right_arrow_bit.SetBottomRight(199, 180);
                    _right_arrow_bit.SetTopLeft(119, 156);
                }
            }
            _right_arrow_bit.ButtonStyle = (Int32)BitButtonStyle.Rectangle;
            // The right button uses the menu-screen variant of the values call. Its black fill is
            // set after that call, the reverse of the left button's order.
            _right_arrow_bit.SetMenuScreenBitButtonValues("OK", piProductId);
            _right_arrow_bit.SetFillColor(Color.Black);
            _right_arrow_bit.LblPosition = 0;
            _right_arrow_bit.LanguageIndex = 0;
            _right_arrow_bit._shapeZLevel = 3;
            _right_arrow_bit.Draw(bmp_g);
            #endregion
           
            #endregion

            // All sixteen shapes have been drawn and remain in _screenShapes. Only the temporary
            // drawing context is released here.
            bmp_g.Dispose();
        }
    }
}
