/*
 * Represents one ladder-diagram element that has at most one single-bit tag operand: contacts,
 * coils, pulse and edge symbols, the inverter, the End mark, and horizontal and vertical wire
 * segments, all told apart by InstType. Draw paints the symbol in a colour set by the editor mode
 * and the tag value. For operand-bearing types it then lays out the address, value and name text
 * and caches their rectangles. Hit testing, find, replace and the rectangle lists read those
 * cached rectangles, so they give empty results until a paint has run. Saving, loading and the
 * monitor read and write lists work on the same address, name, ID and value fields, and most
 * methods act only when IsOperandSupported accepts the type.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassList
{
    #region --- Class BitInstruction ---
    /// <summary>
    /// Because of this attribute, binary serialization of an instruction includes every instance
    /// field, so the cached text rectangles, the font size and bShow travel with the tag fields.
    /// </summary>
    [Serializable]
    public class BitInstruction : LadderInstruction
    {
        /// <summary>
        /// A value of -1 means the operand is not bound to a project tag. Positive values are
        /// looked up in the TagManager. The four-coordinate and parameterless constructors leave
        /// this field at zero instead.
        /// </summary>
        private int _TagID;
        /// <summary>
        /// Whether the operand counts as set is judged by comparing this field with
        /// CommonConstants.strDefaultTagAddress and by checking whether it is empty. Find, replace
        /// and monitoring all match on this exact string.
        /// </summary>
        private string _TagAddress; // Ex:"I00001"
        /// <summary>
        /// The comment is only saved and loaded here. Draw never shows it.
        /// </summary>
        private string _TagComment;
        /// <summary>
        /// Draw measures this field to size the name rectangle but draws the string returned by
        /// GetDisplayTagNameString. Find and replace with Type other than 0 work on this field.
        /// </summary>
        private string _TagName; // Visible name, else address
        /// <summary>
        /// The value is held as a double although the operand is a bit. Draw treats zero as off and
        /// any other value as on. It is refreshed from the data monitor on every offline paint and
        /// through RefreshTagValues while online.
        /// </summary>
        private double _TagValue;
        /// <summary>
        /// Set on each Draw of an operand-bearing type to the computed font size, then passed to
        /// the in-place editor by the hit-test and operand-info methods. It stays zero until the
        /// first such paint.
        /// </summary>
        private int _AddressFontSize;
        /// <summary>
        /// A plain accessor with no validation. Setting the address does not change TagID, so the
        /// caller must keep the two consistent.
        /// </summary>
        public string TagAddress
        {
            get { return _TagAddress; }
            set { _TagAddress = value; }
        }
        public int TagID
        {
            get { return _TagID; }
            set { _TagID = value; }
        }
        /// <summary>
        /// RefreshTagValues writes through this setter; the next online Draw reads the value to
        /// choose the pen colour.
        /// </summary>
        public double TagValue
        {
            get { return _TagValue; }
            set { _TagValue = value; }
        }
        public string TagComment
        {
            get { return _TagComment; }
            set { _TagComment = value; }
        }
        public string TagName
        {
            get { return _TagName; }
            set { _TagName = value; }
        }
        /// <summary>
        /// Measured in drawing units, not zoomed screen units. Draw rebuilds it for operand-bearing
        /// types only, so for other types it stays an empty rectangle that no point lies inside.
        /// </summary>
        Rectangle _rectAddress = new Rectangle();
        /// <summary>
        /// Draw updates this only in offline, online-edit and online modes; in any other mode it
        /// keeps the layout from the last paint in one of those modes.
        /// </summary>
        Rectangle _rectTagName = new Rectangle();
        /// <summary>
        /// Only the HLine and End branches of Draw read this flag; every other type draws whatever
        /// its value.
        /// </summary>
        public bool bShow = true;
        #region --- BitInstruction Constructors, Destructors ---
        /// <summary>
        /// The main constructor for newly placed elements. Geometry and type go to the base class
        /// and the operand starts unbound with a default address.
        /// </summary>
        public BitInstruction(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;

            // The shape ID is copied into the operand and address list entries as intShapeID, so
            // every variant of this class reports the same ID whatever its InstType.
            _shapeID = DrawingObjects.BIT_INSTRUCTION;

            // A TagID of -1 marks the operand as not yet bound to a project tag; ReadInstruction
            // and SetTagIDForOperandAddress rely on this sentinel.
            _TagID = -1;
            // Coil types start on a different default address from contacts, so a freshly placed
            // coil and contact do not share the same bit.
            switch (Type)
            {
                case InstructionType.OUTPUT:
                case InstructionType.ForcedCoil:
                case InstructionType.InverterCoil:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:
                    _TagAddress = "B00001";
                    break;
                default:
                    _TagAddress = "B00000";
                    break;
            }
            // The name and comment start as empty strings rather than null because Draw reads
            // TagName.Length for operand types.
            _TagName = "";
            _TagComment = "";
            _TagValue = 0;
        }
        /// <summary>
        /// Copy constructor used for clipboard and undo copies; it copies the operand fields and
        /// indirect address but not the cached text rectangles, which are rebuilt on the next Draw.
        /// </summary>
        public BitInstruction(int DrawMode, BitInstruction objBIS)
            : base(DrawMode, objBIS._InstType)
        {
            ShapeTL = objBIS.ShapeTL;
            ShapeBR = objBIS.ShapeBR;

            _shapeID = DrawingObjects.BIT_INSTRUCTION;

            ShapeIdirectAddressTagID = objBIS.ShapeIdirectAddressTagID;
            ShapeIndirectAddressTag = objBIS.ShapeIndirectAddressTag;

            _TagAddress = objBIS._TagAddress;
            _TagComment = objBIS._TagComment;
            _TagName = objBIS._TagName;
            _TagID = objBIS._TagID;
            _TagValue = objBIS._TagValue;
        }
        /// <summary>
        /// This constructor leaves _TagAddress and _TagComment null and TagID at zero, so Draw or
        /// IsOperandDefined must not run before an address is set.
        /// </summary>
        public BitInstruction(int startX, int startY, int endX, int endY)
        {
            // The corners are written straight into the base fields rather than through ShapeTL
            // and ShapeBR. No base constructor arguments are passed, so the instruction type is
            // whatever the base class leaves by default.
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;

            // This is the only constructor in this class that sets the Z level explicitly.
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.BIT_INSTRUCTION;
            _TagValue = 0;
            _TagName = "";
        }
        /// <summary>
        /// Used when the operand address is already known. Unlike the type-based constructor, the
        /// address is taken as given and does not depend on whether the type is a coil or a
        /// contact.
        /// </summary>
        public BitInstruction(int DrawMode, Point ptTL, Point ptBR, InstructionType Type, string strOperandAddress)
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;

            _shapeID = DrawingObjects.BIT_INSTRUCTION;

            _TagID = -1;
            _TagAddress = strOperandAddress;
            _TagComment = "";
            _TagValue = 0;
            _TagName = "";
        }
        /// <summary>
        /// Parameterless constructor, reached when no geometry or type is known; it leaves
        /// TagComment null.
        /// </summary>
        public BitInstruction()
        {
            // The geometry, instruction type and TagID keep their field defaults, so TagID is zero
            // here rather than the -1 sentinel.
            _TagAddress = "s0000";
            _TagValue = 0;
            _TagName = "";

        }
        #endregion

        #region --- BitInstruction Draw and Actions ---
        /// <summary>
        /// Draws the symbol, then the operand address, value and name. Draw also caches
        /// _rectAddress and _rectTagName and publishes them to objLadderOperandInfo, so hit
        /// testing, find and the in-place editor use whatever the last paint produced.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            Point p1, p2, p3, p5, p6;
            Pen pen = null;
            int cellWidth = 0, cellHeight = 0;
            // The primary screen's width, not the drawing surface's, decides both the font size
            // and which of the two address layouts is used. The thresholds are 800 and 1024
            // pixels.
            int screen_width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            // CellSize is the output coil's circle diameter in pixels. rStr is the text measured
            // in place of an empty address or name, so an empty field still gets a usable width.
            int CellSize = 12, AddressTextFont_Width = 0;
            int AddressTextFont_Height = 0;
            string WriteString = "";
            string strValue = "";
            string rStr = "B00000";
            string strName = "";
            // Used by both switches below (the symbol and the operand text).
            SizeF sizef;
            Rectangle rectAddress;
            StringFormat strfmt;

            p1 = new Point();
            p2 = new Point();
            p3 = new Point();
            Point p4;

            p4 = new Point();

            // Symbols are laid out from the shared rung manager's cell size, not from this
            // element's bounds. A wider element only lengthens the wire segments that reach
            // ShapeBR.X.
            cellWidth = CommonConstants.objRungManager.CellWidth;
            cellHeight = CommonConstants.objRungManager.CellHeight;

            #region --- Added for Breakpoint Code ---

            string str;
            str = "";
            // Breakpoint and current-step marks apply only to real instructions, never to wire
            // segments.
            if (CommonConstants.g_debugMode > 0)
            {
                if ((this.InstType == InstructionType.HLine ||
                    (this.InstType == InstructionType.VLine)))
                {

                }
                else
                {
                    int ellipseSize = 6;

                    System.Drawing.Brush yellowBrush;

                    System.Drawing.Brush redBrush;

                    yellowBrush = null;

                    pen = new Pen(Color.Black, 1);

                    yellowBrush = new SolidBrush(Color.Yellow);

                    redBrush = new SolidBrush(Color.Red);

                    // With a 60 by 40 shape the highlight is filled at (TL.X - 1, TL.Y - 1) with
                    // size 59 by 39. It therefore starts one pixel above and to the left of the
                    // shape.
                    int x1 = this._shapeTL.X - 1;
                    int y1 = this._shapeTL.Y - 1;
                    // The step highlight is one pixel inside the shape on each side so it does not
                    // cover neighbouring cells' borders.
                    int width1 = this._shapeBR.X - this._shapeTL.X - 1;
                    int height1 = this._shapeBR.Y - this._shapeTL.Y - 1;

                    // p4 is the breakpoint dot's top-left corner, three pixels right of the left
                    // edge and three pixels above the wire. The 6-pixel circle spans left+3 to
                    // left+9 and mid-3 to mid+3, so it sits centred on the wire.
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;

                    p4.X = p1.X + ellipseSize / 2;
                    p4.Y = p1.Y - ellipseSize / 2;

                    // The step highlight is filled before the symbol is drawn, so the symbol lines
                    // paint over the yellow background.
                    if (this.m_bShowStep == true)
                    {
                        pGraphics.FillRectangle(yellowBrush, x1, y1, width1, height1);
                    }

                    if (this.m_bShowBreakPoint == true)
                    {
                        pGraphics.DrawEllipse(pen, p4.X, p4.Y, ellipseSize, ellipseSize);
                        pGraphics.FillEllipse(redBrush, p4.X, p4.Y, ellipseSize, ellipseSize);
                    }
                    yellowBrush.Dispose();
                    redBrush.Dispose();
                }
            }
            #endregion
            // ---------------------------

            #region --- AddressTextFont_Width--

            if (screen_width > 800)
            {
                // The font size scales with the graphics page scale and the result is truncated.
                // At PageScale 1 it is 8 (7 on narrow screens); at PageScale 1.5 it is 12, or 10
                // on narrow screens because 10.5 truncates to 10.
                AddressTextFont_Width = (int)(pGraphics.PageScale * 8);
            }
            else
            {
                AddressTextFont_Width = (int)(pGraphics.PageScale * 7);
            }


            #endregion

            // The computed value becomes the font's em size. The font and both brushes are created
            // on every paint and disposed at the end of Draw.
            Font drawFont = new Font("MS Sans Serif", AddressTextFont_Width);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);

            #region --- Setting Pen ----

            // The pen colour depends on editor mode. Offline and online edit always draw black and
            // pull the current value from the data monitor, so the value shown offline is the last
            // monitored one.
            if (pen != null && CommonConstants.ActiveLadderMode != LadderEditorMode.MODE_DEBUG)
                pen.Dispose();
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    {
                        pen = new Pen(Color.Black, 1);
                        // Retrieve data from DataMonitor Data
                        _TagValue = CommonConstants.GetTagValueFromDataMonitorData(TagAddress);
                        break;
                    }
                case LadderEditorMode.MODE_ONLINE:
                    {
                        // Types rejected by IsOperandSupported (wire segments, End, the edge
                        // symbols and the inverter) are always drawn black online, because they
                        // have no bit whose state could be shown.
                        if (!IsOperandSupported())
                        {
                            pen = new Pen(Color.Black, 1);
                        }
                        else
                        {
                            // Without a live link to the controller the element falls back to
                            // black so a stale state is not shown as live.
                            if (CommonConstants.bPlcCommunicationStatus)
                            {
                                // A normally closed contact conducts when its bit is zero, so its
                                // colour logic is the inverse of every other type.
                                if (this.InstType == InstructionType.NC)
                                {
                                    // For example, an NC contact with TagValue 0 gets the on-state
                                    // colour, while an NO contact or a coil with TagValue 0 gets
                                    // the off-state colour.
                                    if (this.TagValue == 0)
                                        pen = new Pen(CommonConstants.ColorContactOnState, 1);
                                    else
                                        pen = new Pen(CommonConstants.ColorContactOffState, 1);
                                }
                                else
                                {
                                    // A pen is always assigned before the shape switch;
                                    // pen.Dispose at the end relies on that for every mode value
                                    // handled here.
                                    int  iThicknessLineWidth;
                                
                                    // Both the on and off pens use a width of 1, so the state
                                    // shows only through colour.
                                    iThicknessLineWidth = 1;
                                    if (this.TagValue == 0)
                                        pen = new Pen(CommonConstants.ColorContactOffState, (float)iThicknessLineWidth);
                                    else
                                        pen = new Pen(CommonConstants.ColorContactOnState, (float)iThicknessLineWidth);
                                }
                            }
                            else
                            {
                                pen = new Pen(Color.Black, 1);
                            }
                        }
                        break;
                    }
            }



            #endregion


            // Every symbol runs a wire from the left edge at mid cell height to the right edge of
            // the shape and leaves a gap near the cell centre, where the type-specific figure is
            // drawn.
            switch (_InstType)
            {
                case InstructionType.NO:
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    // Contact plates sit one tenth of a cell either side of the centre. With
                    // cellWidth 60 they are at x offsets 24 and 36.
                    p2.X = _shapeTL.X + cellWidth / 2 - cellWidth / 10;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + cellWidth / 10;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - cellWidth / 10;
                    // The NO plates reach one eighth of the cell height above and below the wire.
                    // With cellHeight 40 that is 5 pixels each way, so each plate is 10 pixels
                    // tall.
                    p1.Y = _shapeTL.Y + cellHeight / 2 - cellHeight / 8;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + cellHeight / 8;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + cellWidth / 10;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - cellHeight / 8;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + cellHeight / 8;
                    pGraphics.DrawLine(pen, p1, p2);
                    break;

                case InstructionType.NC:
                    p5 = new Point();
                    p6 = new Point();
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeTL.X + cellWidth / 2 - cellWidth / 10;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + cellWidth / 10;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - cellWidth / 10;
                    // NC plates use one seventh of the cell height, slightly taller than the NO
                    // plates. With cellHeight 42 they reach 6 pixels each way.
                    p1.Y = _shapeTL.Y + cellHeight / 2 - cellHeight / 7;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + cellHeight / 7;
                    pGraphics.DrawLine(pen, p1, p2);
                    // p5 is the bottom of the left plate and p6 the top of the right, so the
                    // diagonal drawn next runs between them and marks the contact as normally
                    // closed.
                    p5 = p2;
                    p1.X = _shapeTL.X + cellWidth / 2 + cellWidth / 10;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - cellHeight / 7;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + cellHeight / 7;
                    pGraphics.DrawLine(pen, p1, p2);
                    p6 = p1;
                    pGraphics.DrawLine(pen, p5, p6);
                    break;

                case InstructionType.HLine:
                    // A hidden horizontal line still exists in the rung; only its drawing is
                    // suppressed.
                    if (bShow == false)
                        break;

                    // A horizontal line spans the full shape width rather than one cell, so a
                    // stretched segment covers several columns.
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeBR.X;
                    p2.Y = p1.Y;
                  
                    pGraphics.DrawLine(pen, p1, p2);
                    break;

                case InstructionType.VLine:
                    // A vertical line always resizes itself to two pixels wide and exactly one
                    // cell tall, whatever bounds it was given, so hit testing matches what is
                    // drawn.
                    _shapeBR.X = _shapeTL.X + 2;
                    _shapeBR.Y = _shapeTL.Y + cellHeight;
                    // -------------------------
                    p1.X = _shapeTL.X + 1;
                    p2.X = p1.X;
                    p1.Y = _shapeTL.Y;
                    p2.Y = _shapeBR.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                   
                    break;

                case InstructionType.OUTPUT:
                    // The coil circle is centred in the first cell. With cellWidth 60 and
                    // cellHeight 40 its centre is (30, 20) from the top-left corner, and the wires
                    // stop at x 24 and resume at x 36.
                    p3.X = _shapeTL.X + cellWidth / 2;
                    p3.Y = _shapeTL.Y + cellHeight / 2;
                    pGraphics.DrawEllipse(pen, p3.X - CellSize / 2, p3.Y - CellSize / 2, CellSize, CellSize);
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = p3.X - CellSize / 2;
                    p2.Y = _shapeTL.Y + cellHeight / 2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = p3.X + CellSize / 2;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeBR.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2;
                    pGraphics.DrawLine(pen, p1, p2);

                    // The end-of-coil tick uses a separate two-pixel black pen regardless of state
                    // colour. The coloured pen created earlier is disposed and replaced at this
                    // point.
                    pen.Dispose();
                    pen = new Pen(Color.Black, 2);
                    p1.X = _shapeBR.X;
                    // The end tick is 8 pixels tall, centred on the wire at the shape's right
                    // edge.
                    p1.Y = _shapeTL.Y + cellHeight / 2 - 4;
                    p2.X = _shapeBR.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + 4;
                    pGraphics.DrawLine(pen, p1, p2);
                  

                    break;

                case InstructionType.End:
                    if (bShow == false)
                        break;

                    int offset1, margin;
                    int offset2;
                    // The end mark's brackets sit a third of a cell plus three pixels from centre.
                    // With cellWidth 60 that is 23 pixels, leaving room for the "End" text between
                    // them.
                    offset1 = cellWidth / 3 + 3;
                    // The bracket half-height is taken from the cell width, not the height. With
                    // cellWidth 60 it is 8 pixels, and the inward hooks are 60 / 20 = 3 pixels
                    // long.
                    offset2 = cellWidth / 7;
                    margin = cellWidth / 20;
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p3.X = p1.X + margin;
                    p3.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p3);
                    p3.X = p2.X + margin;
                    p3.Y = p2.Y;
                    pGraphics.DrawLine(pen, p2, p3);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p3.X = p1.X - margin;
                    p3.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p3);
                    p3.X = p2.X - margin;
                    p3.Y = p2.Y;
                    pGraphics.DrawLine(pen, p2, p3);
                    WriteString = "End";
                    sizef = pGraphics.MeasureString(WriteString, drawFont);
                    // Text is centred vertically on the element's rectangle, using the measured
                    // string height.
                    int txtTop = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(sizef.Height) / 2;
                    // The text box starts one pixel right of the shape and spans its full width,
                    // so centred alignment puts "End" between the brackets.
                    rectAddress = new Rectangle(_shapeTL.X + 1, txtTop, this.Rectangle().Width, System.Convert.ToInt32(sizef.Height));
                    strfmt = new StringFormat();
                    strfmt.Alignment = StringAlignment.Center;
                    strfmt.LineAlignment = StringAlignment.Center;
                    pGraphics.DrawString(WriteString, drawFont, blackBrush, rectAddress, strfmt);
                    break;

                case InstructionType.RisingEdge:
                case InstructionType.FallingEdge:
                    // Plates sit one fifth of a cell either side of the centre, at x 18 and 42 for
                    // cellWidth 60. offset3 equals offset2, so both plates and the centre bar have
                    // the same height, and offset4 gives 3-pixel arrowhead arms.
                    offset1 = cellWidth / 5;
                    offset2 = cellHeight / 7;
                    int offset3 = offset2;
                    int offset4 = 3;

                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset3;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset3;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    // A rising edge draws an upward arrowhead on the centre bar's top end; a
                    // falling edge redraws from the bottom end so the arrowhead points down.
                    switch (_InstType)
                    {
                        case InstructionType.RisingEdge:
                            p2.X = p1.X - offset4;
                            p2.Y = _shapeTL.Y + cellHeight / 2;
                            pGraphics.DrawLine(pen, p1, p2);
                            p2.X = p1.X + offset4;
                            p2.Y = _shapeTL.Y + cellHeight / 2;
                            pGraphics.DrawLine(pen, p1, p2);
                            break;
                        case InstructionType.FallingEdge:
                            // p1 still holds the top of the centre bar from the shared drawing
                            // above, so it is moved to the bar's bottom end before the downward
                            // arrowhead is drawn.
                            p1.X = _shapeTL.X + cellWidth / 2;
                            p1.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                            p2.X = p1.X - offset4;
                            p2.Y = _shapeTL.Y + cellHeight / 2;
                            pGraphics.DrawLine(pen, p1, p2);
                            p2.X = p1.X + offset4;
                            p2.Y = _shapeTL.Y + cellHeight / 2;
                            pGraphics.DrawLine(pen, p1, p2);
                            break;
                    }
                   
                    break;

                case InstructionType.Inveter:
                    offset1 = cellWidth / 5;
                    offset2 = cellHeight / 7;
                    // The inverter's centre bar is shorter (one tenth of cell height) than its
                    // side plates (one seventh), which distinguishes it from the edge symbols.
                    offset3 = cellHeight / 10;

                    offset4 = 3;

                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset3;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset3;
                    pGraphics.DrawLine(pen, p1, p2);
                   
                    break;

                case InstructionType.InverterCoil:
                    // The inverter coil combines the coil-style bracket hooks (one tenth of a cell
                    // long) with the inverter's short centre bar. With cellWidth 60 the hooks are
                    // 6 pixels long.
                    offset1 = cellWidth / 5;
                    offset2 = cellHeight / 7;
                    offset3 = cellHeight / 10;

                    offset4 = 3;
                    margin = cellWidth / 10;
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p3.X = p1.X + margin;
                    p3.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p3);
                    p3.X = p2.X + margin;
                    p3.Y = p2.Y;
                    pGraphics.DrawLine(pen, p2, p3);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p3.X = p1.X - margin;
                    p3.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p3);
                    p3.X = p2.X - margin;
                    p3.Y = p2.Y;
                    pGraphics.DrawLine(pen, p2, p3);
                    p1.X = _shapeTL.X + cellWidth / 2;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset3;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset3;
                    pGraphics.DrawLine(pen, p1, p2);
                    
                    break;

                case InstructionType.PositivePulseContact:
                case InstructionType.NegativePulseContact:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:

                    offset1 = cellWidth / 5;
                    // Pulse symbols use one sixth of the cell height for their plates, taller than
                    // the one seventh used by the edge, inverter and forced-coil symbols, which
                    // leaves room for the letter between them.
                    offset2 = cellHeight / 6;

                    if (_InstType == InstructionType.PositivePulseContact || _InstType == InstructionType.PositivePulseCoil)
                        WriteString = "P";
                    else
                        WriteString = "N";

                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    // Pulse coils add bracket ends to the plates so coil and contact variants
                    // differ only by these stubs; the P or N letter is shared.
                    if (_InstType == InstructionType.PositivePulseCoil || _InstType == InstructionType.NegativePulseCoil)
                    {
                        margin = cellWidth / 10;
                        p3.X = p1.X + margin;
                        p3.Y = p1.Y;
                        pGraphics.DrawLine(pen, p1, p3);
                        p3.X = p2.X + margin;
                        p3.Y = p2.Y;
                        pGraphics.DrawLine(pen, p2, p3);
                    }
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    if (_InstType == InstructionType.PositivePulseCoil || _InstType == InstructionType.NegativePulseCoil)
                    {
                        margin = cellWidth / 10;
                        p3.X = p1.X - margin;
                        p3.Y = p1.Y;
                        pGraphics.DrawLine(pen, p1, p3);
                        p3.X = p2.X - margin;
                        p3.Y = p2.Y;
                        pGraphics.DrawLine(pen, p2, p3);
                    }
                    // The letter is centred vertically on the element rectangle in the same way as
                    // the "End" text. Because the box spans the element width, the letter lands
                    // midway between the plates.
                    SizeF sz = pGraphics.MeasureString(WriteString, drawFont);
                    int topY = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(sz.Height) / 2;
                    Rectangle rect = new Rectangle(_shapeTL.X, topY, this.Rectangle().Width, System.Convert.ToInt32(sz.Height));
                    StringFormat strfmt1 = new StringFormat();
                    strfmt1.Alignment = StringAlignment.Center;
                    strfmt1.LineAlignment = StringAlignment.Center;
                    pGraphics.DrawString(WriteString, drawFont, blackBrush, rect, strfmt1);
                    
                    break;

                case InstructionType.ForcedCoil:
                    offset1 = cellWidth / 5;
                    offset2 = cellHeight / 7;
                    margin = cellWidth / 10;
                    WriteString = "X";
                    p1.X = _shapeTL.X;
                    p1.Y = _shapeTL.Y + cellHeight / 2;
                    p2.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p2.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p2.X = _shapeBR.X;
                    pGraphics.DrawLine(pen, p1, p2);
                    p1.X = _shapeTL.X + cellWidth / 2 - offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p3.X = p1.X + margin;
                    p3.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p3);
                    p3.X = p2.X + margin;
                    p3.Y = p2.Y;
                    pGraphics.DrawLine(pen, p2, p3);
                    p1.X = _shapeTL.X + cellWidth / 2 + offset1;
                    p1.Y = _shapeTL.Y + cellHeight / 2 - offset2;
                    p2.X = p1.X;
                    p2.Y = _shapeTL.Y + cellHeight / 2 + offset2;
                    pGraphics.DrawLine(pen, p1, p2);
                    p3.X = p1.X - margin;
                    p3.Y = p1.Y;
                    pGraphics.DrawLine(pen, p1, p3);
                    p3.X = p2.X - margin;
                    p3.Y = p2.Y;
                    pGraphics.DrawLine(pen, p2, p3);
                    // txtTop, sizef and the offsets were declared in earlier case sections. C#
                    // scopes them to the whole switch block, so each case assigns them before use,
                    // as this one does.
                    sizef = pGraphics.MeasureString(WriteString, drawFont);
                    txtTop = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(sizef.Height) / 2;
                    // The X is shifted left by offset1 plus five pixels from the cell rectangle,
                    // not centred on the element.
                    rectAddress = new Rectangle(_shapeTL.X - offset1 - 5, txtTop, this.Rectangle().Width, System.Convert.ToInt32(sizef.Height));
                    strfmt = new StringFormat();
                    strfmt.Alignment = StringAlignment.Center;
                    strfmt.LineAlignment = StringAlignment.Center;
                    pGraphics.DrawString(WriteString, drawFont, blackBrush, rectAddress, strfmt);
                    
                    break;
               
            }

            #region --- DrawOperand Address ---

            // Address, value and name text appear only for operand-bearing types; lines, inverter,
            // edges and End draw no operand text.
            switch (_InstType)
            {
                case InstructionType.NO:
                case InstructionType.NC:
                case InstructionType.OUTPUT:
                case InstructionType.ForcedCoil:
                case InstructionType.InverterCoil:
                case InstructionType.PositivePulseContact:
                case InstructionType.NegativePulseContact:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:

                    // rectAddress here is a cell-wide strip used only to find the horizontal
                    // centre. The cached _rectAddress set below is sized to the measured text
                    // itself.
                    sizef = pGraphics.MeasureString(_TagAddress, drawFont);
                    rectAddress = new Rectangle(_shapeTL.X, _shapeTL.Y, cellWidth, System.Convert.ToInt32(sizef.Height));
                    strfmt = new StringFormat();
                    strfmt.Alignment = StringAlignment.Center;
                    strfmt.LineAlignment = StringAlignment.Center;

                    // An empty address is measured as the default placeholder width so the
                    // clickable area never collapses to zero.
                    if (_TagAddress.Length == 0)
                    {
                        sizef = pGraphics.MeasureString(rStr, drawFont);

                    }

                    float iAddressStrX;
                    // The address text is centred on the first cell. With TL.X 100, cellWidth 60
                    // and a 40-pixel text width, it starts at 100 + 30 - 20 = 110.
                    iAddressStrX = rectAddress.Left + ((rectAddress.Right - rectAddress.Left) / 2) - (sizef.Width / 2);



                    // Two address layouts exist: narrow screens use a fixed five-pixel lift, wider
                    // screens a lift tied to screen height. At a 1080-pixel-tall screen over 1024
                    // wide the lift is 1080 / 100 - 1 = 9.
                    if (screen_width <= 800)
                    {
                        _rectAddress.X = (int)iAddressStrX + 1;
                        // The text's bottom sits five pixels above the element's vertical middle.
                        // With TL.Y 200, element height 40 and text height 13, the top is 200 + 20
                        // - 13 - 5 = 202.
                        _rectAddress.Y = _shapeTL.Y + (this.Rectangle().Height) / 2 - (int)sizef.Height - 5;
                        _rectAddress.Width = (int)sizef.Width;
                        _rectAddress.Height = (int)sizef.Height;

                        if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                        {
                            // Forced I/O addresses get a filled background with white text while
                            // online so forcing is visible at a glance.
                            if (CommonConstants.objListForceIO.Contains(_TagAddress))
                            {
                                // The forced-I/O background is inset two pixels from the top-left
                                // and six pixels narrower than the text rectangle.
                                using (SolidBrush forceBrush = new SolidBrush(CommonConstants.ColorForceVar))
                                    pGraphics.FillRectangle(forceBrush,
                                     _rectAddress.X + 2,
                                    _rectAddress.Y + 2, _rectAddress.Width - 6, _rectAddress.Height - 2);

                                using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                    pGraphics.DrawString(_TagAddress, drawFont, whiteBrush, (float)_rectAddress.X, (float)_rectAddress.Y);
                            }
                            else
                                pGraphics.DrawString(_TagAddress, drawFont, blackBrush, (float)_rectAddress.X, (float)_rectAddress.Y);

                        }
                        else
                            pGraphics.DrawString(_TagAddress, drawFont, blackBrush, (float)_rectAddress.X, (float)_rectAddress.Y);

                        // The font size is stored so the in-place editor can open with text of the
                        // same size.
                        _AddressFontSize = AddressTextFont_Width;

                        // The last drawn operand is published to the shared operand info; the
                        // caller's editor reads this after painting.
                        CommonConstants.objLadderOperandInfo.InstType = InstType;
                        CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
                        CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
                        // Operand number 0 is reported because this instruction has a single
                        // operand.
                        CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
                        CommonConstants.objLadderOperandInfo.strOperandText = _TagAddress;
                        CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddress;
                        CommonConstants.objLadderOperandInfo.intTxtFontSize = _AddressFontSize;
                        CommonConstants.objLadderOperandInfo.intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                        CommonConstants.objLadderOperandInfo.intOperandType = 0;

                    }
                    else
                    {
                        int font_height1;
                        // Screens between 801 and 1024 pixels wide keep the fixed 5-pixel lift;
                        // only wider screens switch to the height-based value.
                        font_height1 = 5;
                        if (screen_width > 1024)
                            font_height1 = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) / 100 - 1;
                        _rectAddress.X = (int)iAddressStrX;
                        _rectAddress.Y = _shapeTL.Y + (this.Rectangle().Height) / 2 - (int)sizef.Height - font_height1;
                        _rectAddress.Width = (int)sizef.Width;
                        _rectAddress.Height = (int)sizef.Height;
                        //----------------------------------------
                        if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                        {
                            if (CommonConstants.objListForceIO.Contains(_TagAddress))
                            {
                                // In this layout the forced background uses plain red instead of
                                // CommonConstants.ColorForceVar, inset one pixel on each side.
                                using (SolidBrush forceBrush = new SolidBrush(Color.Red))
                                    pGraphics.FillRectangle(forceBrush,
                                    _rectAddress.X + 1,
                                   _rectAddress.Y + 1, _rectAddress.Width - 2, _rectAddress.Height - 2);

                                using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                    pGraphics.DrawString(_TagAddress, drawFont, whiteBrush, (float)_rectAddress.X, (float)_rectAddress.Y);
                            }
                            else
                            {
                                pGraphics.DrawString(_TagAddress, drawFont, blackBrush, (float)_rectAddress.X, (float)_rectAddress.Y);
                            }

                        }
                        else
                        {
                            pGraphics.DrawString(_TagAddress, drawFont, blackBrush, (float)_rectAddress.X, (float)_rectAddress.Y);
                        }

                        _AddressFontSize = AddressTextFont_Width;

                        // This repeats the narrow-layout publication, so whichever branch ran, the
                        // shared operand info holds this element's address field after the paint.
                        CommonConstants.objLadderOperandInfo.InstType = InstType;
                        CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
                        CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
                        CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
                        CommonConstants.objLadderOperandInfo.strOperandText = _TagAddress;
                        CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddress;
                        CommonConstants.objLadderOperandInfo.intTxtFontSize = _AddressFontSize;
                        CommonConstants.objLadderOperandInfo.intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                        CommonConstants.objLadderOperandInfo.intOperandType = 0;
                       
                    }
                  
                    #region --- DrawOperand Value and Name ---

                    // Only offline, online-edit and online modes draw the value and name; in any
                    // other mode neither text appears and _rectTagName is not updated.
                    switch (CommonConstants.ActiveLadderMode)
                    {
                        case LadderEditorMode.MODE_OFFLINE:
                        case LadderEditorMode.MODE_ONLINE_EDIT:
                            //-----------
                            sizef = pGraphics.MeasureString(TagName, drawFont);
                            strfmt = new StringFormat();
                            strfmt.Alignment = StringAlignment.Center;
                            strfmt.LineAlignment = StringAlignment.Center;

                            if (TagName.Length == 0)
                            {
                                sizef = pGraphics.MeasureString(rStr, drawFont);

                            }

                            // The name field is at least 40 pixels wide so an empty or short name
                            // still gives a target to click for editing.
                            if ((int)sizef.Width < 40)
                                sizef.Width = 40;

                            // With Rectangle().X 100, width 60 and a name 30 pixels wide, the
                            // width is raised to 40, X becomes 100 + 30 - 20 = 110 and the width
                            // becomes 46.
                            _rectTagName.X = this.Rectangle().X + (this.Rectangle().Width) / 2 - (int)sizef.Width / 2;
                            _rectTagName.Width = (int)sizef.Width + 6;

                            // The name sits below the wire, one sixth of a cell under mid height.
                            // With cellHeight 40 its top is 20 + 6 = 26 pixels below the shape's
                            // top.
                            _rectTagName.Y = _shapeTL.Y + (cellHeight / 2) + (cellHeight / 6);
                            _rectTagName.Height = (int)sizef.Height;
                            strName = "";
                            strName = GetDisplayTagNameString(TagName);
                            pGraphics.DrawString(strName, drawFont, blackBrush, _rectTagName, strfmt);

                            // The value is shown offline only once a real address replaces the
                            // default placeholder.
                            if (_TagAddress != CommonConstants.strDefaultTagAddress)
                            {
                                // The value is drawn in the value colour, centred across the cell
                                // and 4 pixels above the shape's top, so it appears above the
                                // address.
                                strValue = FormatTagValueString(0, 0, _TagValue);

                                sizef = pGraphics.MeasureString(strValue, drawFont);
                                Rectangle rectOperand1 = new Rectangle(_shapeTL.X + 1, _shapeTL.Y - 4, cellWidth, System.Convert.ToInt32(sizef.Height));
                                strfmt = new StringFormat();
                                strfmt.Alignment = StringAlignment.Center;
                                strfmt.LineAlignment = StringAlignment.Center;
                                pGraphics.DrawString(strValue.ToString(), drawFont, valueBrush, rectOperand1, strfmt);
                            }
                            break;
                        //--------------------------
                        case LadderEditorMode.MODE_ONLINE:
                            // When the controller link is down, "!" replaces the value so a stale
                            // reading is not shown as current.
                            if (CommonConstants.bPlcCommunicationStatus)
                                strValue = FormatTagValueString(0, 0, _TagValue);
                            else
                                strValue = "!";
                            sizef = pGraphics.MeasureString(strValue, drawFont);
                            // The online value box is placed one pixel lower than the offline one
                            // (TL.Y - 3 instead of TL.Y - 4).
                            Rectangle rectOperand2 = new Rectangle(_shapeTL.X + 1, _shapeTL.Y - 3, cellWidth, System.Convert.ToInt32(sizef.Height));
                            strfmt = new StringFormat();
                            strfmt.Alignment = StringAlignment.Center;
                            strfmt.LineAlignment = StringAlignment.Center;
                            pGraphics.DrawString(strValue.ToString(), drawFont, valueBrush, rectOperand2, strfmt);
                            //---------------
                            sizef = pGraphics.MeasureString(TagName, drawFont);
                            strfmt = new StringFormat();
                            strfmt.Alignment = StringAlignment.Center;
                            strfmt.LineAlignment = StringAlignment.Center;

                            if (TagName.Length == 0)
                            {
                                sizef = pGraphics.MeasureString(rStr, drawFont);

                            }

                            if ((int)sizef.Width < 40)
                                sizef.Width = 40;

                            _rectTagName.X = this.Rectangle().X + (this.Rectangle().Width) / 2 - (int)sizef.Width / 2;
                            _rectTagName.Width = (int)sizef.Width + 6;

                            _rectTagName.Y = _shapeTL.Y + (cellHeight / 2) + (cellHeight / 6);
                            _rectTagName.Height = (int)sizef.Height;
                            strName = "";
                            strName = GetDisplayTagNameString(TagName);
                            pGraphics.DrawString(strName, drawFont, blackBrush, _rectTagName, strfmt);
                            break;
                    }

                    #endregion


                    break;
            }



            #endregion

            // The font, both brushes and whichever pen was last assigned are disposed here,
            // including the two-pixel pen that replaced the state pen for OUTPUT.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            pen.Dispose();

        }

        /// <summary>
        /// Field order here must match ReadInstruction: common properties, direct address from the
        /// tag ID, address, comment, name.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // The tag's direct address, derived from _TagID through the node and tag managers, is
            // written before the address string. ReadInstruction turns it back into an ID before
            // reading the strings.
            WriteCommonProperties(pFilestream);
            WriteTagDirectAddressFromTagID(_TagID, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _TagAddress);
            WriteStringToFile(pFilestream, _TagComment);
            WriteStringToFile(pFilestream, _TagName);

        }
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            ReadCommonProperties(pFilestream);
            // A tag that cannot be resolved from the stored direct address gives a negative ID
            // here, which the version 2 branch below then tries to recover by name.
            _TagID = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);

            _TagAddress = ReadStringFromFile(pFilestream);

            _TagComment = ReadStringFromFile(pFilestream);
            // Files before version 2 hold no tag name, so _TagName keeps its constructor value for
            // them and the name lookup is skipped.
            if (Version >= 2)
            {
                _TagName = ReadStringFromFile(pFilestream);
                // When the direct address gave no tag, the ID is recovered by name within the
                // selected project.
                if (_TagID < 0)
                    _TagID = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _TagName);
            }
            // An empty or default address always ends unbound, overriding any ID found above.
            if (_TagAddress.Length == 0)
                _TagID = -1;
            else if (_TagAddress == CommonConstants.strDefaultTagAddress)
                _TagID = -1;


        }
        /// <summary>
        /// Builds one write-list entry describing the operand as an IO bit of size 0, carrying the
        /// current _TagValue.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {

            CommonConstants.LadderMonitorTagInfo objLMTI;
            objLMTI = new CommonConstants.LadderMonitorTagInfo();
            objLMTI.TagAddress = TagAddress;

            // The value is copied at call time, so a later refresh does not change an entry that
            // is already in the list.
            objLMTI.value = _TagValue;
            objLMTI.OperandType = XmlSpecialMessageCmdCommand.IO;
            objLMTI.DataType = XmlSpecialMessageCmdCommand.IBit;
            objLMTI.DataSize = 0;
            objLMTI.InstType = _InstType;


            // Wire segments, End, the edge symbols and the inverter add nothing to the write list.
            if (IsOperandSupported())
            {
                // Each address is added once, so several contacts on one bit produce a single
                // write entry.
                if (IsTagAddressExists_WriteTagList(objArrayList, objLMTI.TagAddress) == false)
                    objArrayList.Add(objLMTI);
            }



        }
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            string strAddress;
            string rAddr;

            CommonConstants.LadderMonitorTagInfo objLMTI;
            objLMTI = new CommonConstants.LadderMonitorTagInfo();
            strAddress = "";
            rAddr = "";
            if (IsOperandSupported())
            {
                strAddress = TagAddress;

                // Reads go through GetRegAddressForCoil, so the read list can hold a different
                // address form than TagAddress; RefreshTagValues then matches on TagAddress
                // itself.
                rAddr = GetRegAddressForCoil(strAddress);

                objLMTI.TagAddress = rAddr;

                // Read entries start at zero; the value comes back later through RefreshTagValues.
                objLMTI.value = 0;
                objLMTI.OperandType = XmlSpecialMessageCmdCommand.IO;
                objLMTI.DataType = XmlSpecialMessageCmdCommand.IBit;
                objLMTI.DataSize = 0;
                objLMTI.InstType = _InstType;

                if (IsTagAddressExists_ReadTagList(objArrayList, objLMTI.TagAddress) == false)
                    objArrayList.Add(objLMTI);
            }
        }
        /// <summary>
        /// Updates the value only when the monitored address equals TagAddress exactly.
        /// string.Equals is ordinal and case-sensitive, and unsupported types ignore every refresh.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {

            string strAddress;
            strAddress = "";
            if (IsOperandSupported())
            {
                strAddress = TagAddress;

                if (strAddress.Equals(strTagAddress))
                {
                    TagValue = NewTagValue;
                }

            }



        }


        /// <summary>
        /// Hit test against the cached rectangles from the last Draw. The address field wins over
        /// the name where they overlap; field type 0 is address and 1 is name.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool bFound;
            int intFieldType;
            string strAddress;
            Rectangle rect;
            int intOperandType;

            rect = new Rectangle();
            bFound = false;
            intFieldType = 0;
            intOperandType = 0;

            rect = new Rectangle();
            strAddress = "";
            intFieldType = 0;

            // Coil Operand
            if (_rectAddress.Contains(pt))
            {
                rect = _rectAddress;
                strAddress = _TagAddress;
                bFound = true;

                intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
            }
            else if (_rectTagName.Contains(pt))
            {
                rect = _rectTagName;
                strAddress = _TagName;
                bFound = true;

                intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
            }

            if (bFound == true)
            {
                objLadderOperandInfo.intFieldType = intFieldType;
                objLadderOperandInfo.intOperandNumber = 0;
                // The operand type reported is always 0 for this instruction.
                objLadderOperandInfo.intOperandType = intOperandType;
                objLadderOperandInfo.strOperandText = strAddress;
                objLadderOperandInfo.intTxtFontSize = _AddressFontSize;

                Point point1;
                Point point2;
                int Width;
                int Height;

                // The stored rectangles are in drawing units; both corners are converted to zoomed
                // screen coordinates before being handed to the editor.
                point1 = new Point(rect.X, rect.Y);
                // Both corners are converted and the size is taken as their difference, so the
                // editor rectangle follows whatever scaling GetZoomFromActual applies to the two
                // points.
                point1 = GetZoomFromActual(point1);

                point2 = new Point(rect.Right, rect.Bottom);
                point2 = GetZoomFromActual(point2);
                Width = point2.X - point1.X;
                Height = point2.Y - point1.Y;
                objLadderOperandInfo.objOperandTextRect.X = point1.X;
                objLadderOperandInfo.objOperandTextRect.Y = point1.Y;
                objLadderOperandInfo.objOperandTextRect.Width = Width;
                objLadderOperandInfo.objOperandTextRect.Height = Height;

                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Applies an edited address or name from the in-place editor. Only the text changes, and
        /// TagID is left as it was.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            if (IsOperandSupported())
            {
                // Field type 0 edits the address and any other value edits the name, matching the
                // field types set by hit testing.
                if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
                {
                    _TagAddress = objLadderOperandInfo.strOperandText;
                }
                else
                {
                    _TagName = objLadderOperandInfo.strOperandText;

                }
            }
        }

        public virtual bool IsOperandAddressValid()
        {
            // Unlike IsOperandDefined, an empty address passes this check; only the default
            // placeholder fails it.
            if (_TagAddress == CommonConstants.strDefaultTagAddress)
                return false;
            else
                return true;
        }
        /// <summary>
        /// This list differs from IsOperandSupported by including Inveter; keep the two in step
        /// deliberately when adding a new instruction type.
        /// </summary>
        public override bool Is_Instruction_OperandSupported()
        {
            bool bStatus;
            bStatus = false;
            // Returns true only for the listed operand-bearing types; lines, End and the edge
            // symbols return false.
            switch (this.InstType)
            {
                case InstructionType.NO:
                case InstructionType.NC:

                case InstructionType.OUTPUT:
                case InstructionType.ForcedCoil:

                case InstructionType.Inveter:
                case InstructionType.InverterCoil:

                case InstructionType.PositivePulseContact:
                case InstructionType.NegativePulseContact:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:
                    bStatus = true;
                    break;

            }
            return bStatus;
        }

        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            if (IsOperandSupported())
            {
                // Only positive IDs are resolved; -1 and zero leave the current name untouched.
                if (_TagID > 0)
                    _TagName = objTagManager.GetTagName(_TagID);
            }
        }




        /// <summary>
        /// The field is chosen by the field type already held in objLadderOperandInfo rather than
        /// by testing pt against the rectangles. The cached rectangle is converted to zoomed
        /// coordinates in the same way as in hit testing.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle rectOperand;
            rectOperand = new Rectangle();

            string strAddess;
            strAddess = "";

            // An unknown field type leaves an empty rectangle and text, yet the method still
            // returns true.
            if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
            {
                rectOperand = _rectAddress;
                strAddess = _TagAddress;
            }
            else if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME)
            {
                rectOperand = _rectTagName;
                strAddess = _TagName;
            }

            objLadderOperandInfo.intOperandNumber = 0;
            objLadderOperandInfo.strOperandText = strAddess;
            objLadderOperandInfo.intTxtFontSize = _AddressFontSize;

            Point point1;
            Point point2;
            int Width, Height;

            point1 = new Point(rectOperand.X, rectOperand.Y);
            point1 = GetZoomFromActual(point1);

            point2 = new Point(rectOperand.Right, rectOperand.Bottom);
            point2 = GetZoomFromActual(point2);
            Width = point2.X - point1.X;
            Height = point2.Y - point1.Y;
            objLadderOperandInfo.objOperandTextRect.X = point1.X;
            objLadderOperandInfo.objOperandTextRect.Y = point1.Y;
            objLadderOperandInfo.objOperandTextRect.Width = Width;
            objLadderOperandInfo.objOperandTextRect.Height = Height;
            return true;
        }

        /// <summary>
        /// Adds exactly two rectangles, address first and then name, whatever the instruction type.
        /// Lines and End therefore contribute their empty cached rectangles too.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle rect;
            rect = new Rectangle();

            rect = _rectAddress;
            GetActualRectForZoomLevel(ref rect);
            objRectList.Add(rect);

            rect = new Rectangle();
            rect = _rectTagName;
            GetActualRectForZoomLevel(ref rect);
            objRectList.Add(rect);
        }

        /// <summary>
        /// Adds at most one entry per instruction type, named by the enum member's string form and
        /// with a byte count of 0; IsInstructionPresent keeps a type from being listed twice.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            string strInst;
            int NumBytes;
            CommonConstants.LadderInstructionListInfo objLadderInstructionListInfo;

            NumBytes = 0;
            objLadderInstructionListInfo = new CommonConstants.LadderInstructionListInfo();

            if (IsOperandSupported())
            {
                objLadderInstructionListInfo.intBytes = NumBytes;
                objLadderInstructionListInfo.InstType = _InstType;
                strInst = System.Convert.ToString(_InstType);

                objLadderInstructionListInfo.Instruction_Name = strInst;
                if (IsInstructionPresent(objList, objLadderInstructionListInfo) == false)
                    objList.Add(objLadderInstructionListInfo);
            }
        }
        /// <summary>
        /// Connection points are at mid cell height: 0 is the left edge, 1 the right, and any other
        /// value falls back to the left.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            int widthcell, heightcell;
            widthcell = CommonConstants.objRungManager.CellWidth;
            heightcell = CommonConstants.objRungManager.CellHeight;

            Point p1;
            Point p2;
            p1 = new Point();
            p2 = new Point();

            // X comes from the element's bounds but Y from the cell height, so on an element
            // taller than one cell the connection points stay half a cell below the top.
            p1.X = this.Rectangle().X;
            p1.Y = this.Rectangle().Y + heightcell / 2;

            p2.X = this.Rectangle().Right;
            p2.Y = this.Rectangle().Y + heightcell / 2;

            switch (Which)
            {
                case 0:
                    return p1;
                case 1:
                    return p2;
            }
            return p1;
        }

        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {

            if (IsOperandSupported())
            {
                CommonConstants.LadderAddressListInfo objLst;

                objLst = new CommonConstants.LadderAddressListInfo();

                // The entry carries the cached _rectAddress in drawing units without zoom
                // conversion, unlike the rectangles returned by GetOperandInfo.
                objLst.intOperandType = 0;
                objLst.strOperandText = _TagAddress;
                objLst.intOperandNumber = 0;
                objLst.intShapeID = (int)_shapeID;
                objLst.intObjectID = (int)ObjectID;
                objLst.InstType = this.InstType;
                objLst.objRect = _rectAddress;
                objLst.intBytes = 0;

                // Add 0 builds a de-duplicated list filtered by instruction name; Add 1 appends
                // every match to the find list, duplicates included.
                if (Add == 0)
                {
                    if (IsOperandPresent(objList, objLst) == false)
                    {
                        // InstructionName is compared with the enum member's name, so for example
                        // only "NO" selects normally open contacts.
                        if (System.Convert.ToString(objLst.InstType) == InstructionName)
                            objList.Add(objLst);
                    }

                }
                else if (Add == 1)
                {
                    if (System.Convert.ToString(objLst.InstType) == InstructionName)
                        objFindList.Add(objLst);
                }
            }

        }
        /// <summary>
        /// Reports use of an address by exact, case-sensitive comparison; unsupported types never
        /// report a match.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            if (IsOperandSupported())
            {
                if (_TagAddress == strAddress)
                {
                    return true;
                }
            }

            return false;

        }
        /// <summary>
        /// Matches on TagID alone, ignoring the address text.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            if (IsOperandSupported())
            {
                if (this.TagID == TagID)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// During project conversion, an operand whose TagID is in the converted list is moved to
        /// the configured default coil tag. Each of ID, address and name is changed only when its
        /// default is set, then the change is logged.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            string strOldName;
            if (IsOperandSupported())
            {
                if (IsTagIDPresentInList(lstConvertAppTagId, TagID))
                {
                    // The old name is looked up before TagID is overwritten; swapping these steps
                    // would log the new tag's name as the old one.
                    strOldName = CommonConstants.Conversion_GetTagNameFromTagID(TagID);
                    if (CommonConstants.g_Conversion_Def_CoilTag_Id > 0)
                        TagID = CommonConstants.g_Conversion_Def_CoilTag_Id;
                    // The default coil address is applied only when it has exactly six characters,
                    // the length of addresses such as "B00001".
                    if (CommonConstants.g_Conversion_Def_CoilTag_Addr.Length == 6)
                        _TagAddress = CommonConstants.g_Conversion_Def_CoilTag_Addr;
                    if (CommonConstants.g_Conversion_Def_CoilTag_Name.Length > 0)
                        _TagName = CommonConstants.g_Conversion_Def_CoilTag_Name;
                    Conversion_LogMessage(strName, strOldName, _TagName, rung, line);
                }
            }
        }

        /// <summary>
        /// A global address rename updates address and name together on a match but leaves TagID as
        /// it was.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {

            if (IsOperandSupported())
            {
                if (_TagAddress == strOldAddress)
                {
                    _TagAddress = strNewAddress;
                    _TagName = strNewName;
                }
            }
        }
        /// <summary>
        /// Searches the address first and the name only when the address does not match, with
        /// matching rules set by the flags passed to Find.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool bStatus;
            bStatus = false;
            if (IsOperandSupported())
            {
                bStatus = Find(_TagAddress, strFind, flags);
                if (!bStatus)
                {
                    bStatus = Find(_TagName, strFind, flags);
                }
            }
            return bStatus;
        }

        /// <summary>
        /// Unsupported types clear their address and count as defined, so lines and marks never
        /// block compilation checks.
        /// </summary>
        public override bool IsOperandDefined()
        {
            if (IsOperandSupported())
            {
                if (_TagAddress.Length == 0)
                    return false;
                if (_TagAddress == CommonConstants.strDefaultTagAddress)
                    return false;

            }
            else
            {
                // Unsupported types clear their address here, so this check also changes the
                // element it inspects.
                _TagAddress = "";
                return true;
            }
            return true;
        }



        // For Replace addr.
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            // Binds the given tag ID only when the address matches exactly; NoOfBytes plays no
            // part for a bit operand.
            if (IsOperandSupported())
            {
                if (strAddress == _TagAddress)
                    this.TagID = TagID;
            }
        }

        /// <summary>
        /// Binds an operand that was placed by name only. When the name matches, the placeholder
        /// address is replaced by strAddress and the ID is set, provided IsAddressValid accepts the
        /// address with operand index 0.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            if (IsOperandSupported())
            {
                if (_TagName == strName)
                {
                    // Only a placeholder address is filled in from a matching name; an address the
                    // user already set is never overwritten.
                    if (_TagAddress == CommonConstants.strDefaultTagAddress)
                    {
                        if (IsAddressValid(strAddress, System.Convert.ToInt32(0)))
                        {
                            _TagAddress = strAddress;
                            this.TagID = TagID;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds this operand's address and name as one entry, unless IsOperandExists already finds
        /// a matching entry in the list.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            if (IsOperandSupported())
            {
                CommonConstants.LadderOperandInfo objLst;
                objLst = new CommonConstants.LadderOperandInfo();
                objLst.intOperandType = 0;
                objLst.strOperandText = _TagAddress;
                objLst.strOperandName = _TagName;
                objLst.intOperandNumber = 0;
                objLst.intShapeID = (int)_shapeID;
                objLst.InstType = this.InstType;
                objLst.intBytes = 0;

                if (IsOperandExists(objList, objLst) == false)
                    objList.Add(objLst);
            }
        }

        /// <summary>
        /// Lists the operand's name in strOperandText; entries already reported by IsOperandExists
        /// are not added again.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            if (IsOperandSupported())
            {
                CommonConstants.LadderOperandInfo objLst;
                objLst = new CommonConstants.LadderOperandInfo();
                objLst.intOperandType = 0;
                objLst.strOperandText = _TagName;
                objLst.intOperandNumber = 0;
                objLst.intShapeID = (int)_shapeID;
                objLst.InstType = this.InstType;
                objLst.intBytes = 0;

                if (IsOperandExists(objList, objLst) == false)
                    objList.Add(objLst);

            }
        }
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            if (IsOperandSupported())
            {
                Rectangle rect1;


                // Type 0 matches the address and any other value matches the name. A match adds
                // the cached rectangle after conversion by GetActualRectForZoomLevel.
                if (Type == 0)
                {

                    if (str == _TagAddress)
                    {


                        rect1 = new Rectangle();
                        rect1 = _rectAddress;
                        GetActualRectForZoomLevel(ref rect1);
                        objList.Add(rect1);

                    }
                }
                else
                {
                    if (str == _TagName)
                    {


                        rect1 = new Rectangle();
                        rect1 = _rectTagName;
                        GetActualRectForZoomLevel(ref rect1);
                        objList.Add(rect1);

                    }

                }
            }
        }
        /// <summary>
        /// Replace counts matches across all instructions through MatchCount and changes only the
        /// one whose running count equals pos, so pos is 1-based.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            if (IsOperandSupported())
            {
                if (Type == 0)
                {
                    if (strFind == _TagAddress)
                    {
                        // For example, with pos 2 and three instructions on the same address, the
                        // first call raises MatchCount to 1 and changes nothing, the second raises
                        // it to 2, replaces and returns true.
                        MatchCount = MatchCount + 1;

                        if (MatchCount == pos)
                        {
                            _TagAddress = strReplace;
                            return true;
                        }
                    }
                }
                else
                {
                    if (strFind == _TagName)
                    {
                        MatchCount = MatchCount + 1;

                        if (MatchCount == pos)
                        {
                            _TagName = strReplace;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Adds one entry per supported instruction with its ObjectID and no duplicate check, so
        /// two contacts on one address give two entries.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            if (IsOperandSupported())
            {
                CommonConstants.LadderTagAddressInfo objLst;
                objLst = new CommonConstants.LadderTagAddressInfo();
                objLst.intOperandType = 0;
                objLst.strOperandText = _TagAddress;
                objLst.intOperandNumber = 0;
                objLst.intShapeID = (int)_shapeID;
                objLst.InstType = this.InstType;
                objLst.intBytes = 0;
                objLst.intObjectID = (int)ObjectID;
                objList.Add(objLst);

            }
        }
        #endregion


        /// <summary>
        /// Only instructions listed here carry a tag operand; every lookup, save list, find and
        /// replace method below checks this first. Inveter is absent here but present in
        /// Is_Instruction_OperandSupported, so that element reports an operand type to callers yet
        /// never joins tag lists or takes replaced addresses.
        /// </summary>
        public bool IsOperandSupported()
        {
            bool bStatus;
            bStatus = false;
            switch (InstType)
            {
                case InstructionType.NO:
                case InstructionType.NC:

                case InstructionType.OUTPUT:
                case InstructionType.ForcedCoil:

                case InstructionType.InverterCoil:

                case InstructionType.PositivePulseContact:
                case InstructionType.NegativePulseContact:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:

                    bStatus = true;
                    break;
            }
            return bStatus;
        }
       
    }

    #endregion
}
