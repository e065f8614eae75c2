/*
 * Models a ladder-diagram shift-register instruction, either plain or bidirectional depending on
 * InstType, with a single register operand. The operand is stored as an address, a tag name, a tag
 * ID, an address type, a constant, an index type and a table size. Draw lays out the box, its pins
 * and its labels, and caches the screen rectangles of the address and tag-name text along with the
 * font size. The hit-testing, operand-rectangle and match methods read those cached values, so
 * they reflect the most recent Draw. WriteInstruction and ReadInstruction persist the fields in
 * one fixed order, and RefreshTagValues stores the monitored value that Draw shows beside the
 * address. Most editing, search and monitoring members act only when the address type is 0.
 */
namespace ClassList
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms; 

    /// <summary>
    /// Marked serializable, so .NET serialization includes every instance field here, including the
    /// cached rectangles and the last monitored value.
    /// </summary>
    [Serializable()]
    public class ShiftRegister : LadderInstruction
    {
        /// <summary>
        /// Register operand address. It is compared with CommonConstants.strDefaultTagAddress and
        /// with the empty string to decide whether the operand is defined. IsOperandAddressValid
        /// rejects it when its first character is 'U' or 'N'.
        /// </summary>
        private string _strAddressRegA;
        /// <summary>
        /// Comment text, set by the constructors and persisted to file; Draw does not show it.
        /// </summary>
        private string _strCommentRegA;
        /// <summary>
        /// Tag name shown under the address. Only the copy constructor and ReadInstruction (for
        /// Version &gt;= 2) assign it, along with the editing methods, so it stays null after the
        /// other constructors.
        /// </summary>
        private string _strTagNameRegA;
        /// <summary>
        /// Operand kind: 0 means the operand is an address, and only then do the monitor, search,
        /// replace and list methods act. Any other value makes hit-testing show _intConstantA
        /// instead. In online mode a value of 1 also suppresses the value text in Draw.
        /// </summary>
        private int _intAddressTypeRegA;
        /// <summary>
        /// Constant operand value, used when the address type is not 0; persisted as a DWord.
        /// </summary>
        private int _intConstantA;
        /// <summary>
        /// Index type; it is only carried through the constructors and the file read/write here.
        /// </summary>
        private int _intIndexTypeA;
        /// <summary>
        /// Tag ID for the operand, with -1 meaning none. Names are resolved from it only when it is
        /// greater than 0.
        /// </summary>
        private int _intTagIDRegA;
        /// <summary>
        /// Last known value for the address. RefreshTagValues sets it from monitoring, and Draw
        /// fills it from the data monitor in offline and online-edit modes; Draw shows it in
        /// parentheses.
        /// </summary>
        private double _doubleTagValueRegA;
        /// <summary>
        /// Register size, drawn as "( Size=n )", written as a Word and reported as intTableSize in
        /// GetAllOperandInfoList.
        /// </summary>
        private int _intDeviceSize;
        /// <summary>
        /// Font size captured during Draw and handed to operand-info consumers so an edit box can
        /// match the drawn text.
        /// </summary>
        private int _intOperandFontSize;


        /// <summary>
        /// Area of the address text from the last Draw, in unzoomed drawing coordinates. It stays
        /// empty until the first Draw, so hit tests fail before then.
        /// </summary>
        private Rectangle _rectAddressOperand1 = new Rectangle();
        /// <summary>
        /// Area of the tag-name text from the last Draw. Its width is at least 40 so a short or
        /// empty name can still be clicked.
        /// </summary>
        private Rectangle _rectTagNameOperand1 = new Rectangle();

        /// <summary>
        /// The accessors store and return the backing fields as-is, with no validation or tag-ID
        /// update.
        /// </summary>
        public string strAddressRegA
        {
            get
            {
                return _strAddressRegA;
            }
            set
            {
                _strAddressRegA = value;
            }
        }

        public string strCommentRegA
        {
            get
            {
                return _strCommentRegA;
            }
            set
            {
                _strCommentRegA = value;
            }
        }


        public string strTagNameRegA
        {
            get
            {
                return _strTagNameRegA;
            }
            set
            {
                _strTagNameRegA = value;
            }
        }

        public int intAddressTypeRegA
        {
            get
            {
                return _intAddressTypeRegA;
            }
            set
            {
                _intAddressTypeRegA = value;
            }

        }

        public int intConstantA
        {
            get
            {
                return _intConstantA;
            }
            set
            {
                _intConstantA = value;
            }
        }



        public int intIndexTypeA
        {
            get
            {
                return _intIndexTypeA;
            }
            set
            {
                _intIndexTypeA = value;
            }
        }



        public int intTagIDRegA
        {
            get
            {
                return _intTagIDRegA;
            }
            set
            {
                _intTagIDRegA = value;
            }
        }
        /// <summary>
        /// Table size accessor; Draw, WriteInstruction and GetAllOperandInfoList all read the
        /// backing field.
        /// </summary>
        public int intDeviceSize
        {
            get { return _intDeviceSize; }
            set { _intDeviceSize = value; }
        }
        #region "constructors"

        /// <summary>
        /// Creates a new instruction placed by the editor with default operand values: a tag ID of
        /// -1 means no tag and the size starts at 1. The tag name is not assigned here.
        /// </summary>
        public ShiftRegister(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {

            ShapeTL = ptTL;
            ShapeBR = ptBR;

            // The shape ID is SHIFT_REG for both variants; InstType alone tells plain from
            // bidirectional.
            _shapeID = DrawingObjects.SHIFT_REG;
            _strAddressRegA = "Y00000";
            _strCommentRegA = "Shift Register";
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            _intDeviceSize = 1;
        }

        /// <summary>
        /// Copies every persisted operand field, including the tag name. The cached text rectangles
        /// and font size are not copied, so the copy needs a Draw before hit-testing works.
        /// </summary>
        public ShiftRegister(int DrawMode, ShiftRegister obj)
            : base(DrawMode, obj._InstType)
        {
            ShapeTL = obj.ShapeTL;
            ShapeBR = obj.ShapeBR;

            _shapeID = obj._shapeID;
            _strAddressRegA = obj._strAddressRegA;
            _strCommentRegA = obj._strCommentRegA;

            _intAddressTypeRegA = obj._intAddressTypeRegA;
            _intConstantA = obj._intConstantA;
            _intIndexTypeA = obj._intIndexTypeA;
            _intTagIDRegA = obj._intTagIDRegA;
            _doubleTagValueRegA = obj._doubleTagValueRegA;
            _intDeviceSize = obj._intDeviceSize;

            _strTagNameRegA = obj._strTagNameRegA;
        }

        /// <summary>
        /// Builds from raw corner coordinates using the base class's parameterless constructor.
        /// Address, comment and tag name stay null, and tag ID and size keep their default of 0.
        /// </summary>
        public ShiftRegister(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _doubleTagValueRegA = 0;
            _shapeID = DrawingObjects.SHIFT_REG;
        }

        /// <summary>
        /// Builds from uploaded ladder data, mapping its first operand and its TableSize onto this
        /// instruction. The tag ID is set to -1 because the upload info carries none, and the
        /// comment gets a fixed text.
        /// </summary>
        public ShiftRegister(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;

            _shapeID = DrawingObjects.SHIFT_REG;
            _strAddressRegA = s_obj.strOprand1;
            _strCommentRegA = "Shift Register";

            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _intConstantA = (Int32)s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            _intDeviceSize = s_obj.TableSize;
        }
        #endregion

        #region "Draw"

        /// <summary>
        /// Paints the instruction in a fixed order: optional debug overlay, box and pin stubs,
        /// title, size line, pin letters, address, tag name and value. Along the way it caches the
        /// address and tag-name rectangles and the font size, and publishes the address to
        /// CommonConstants.objLadderOperandInfo. Every font, brush and pen it creates is disposed
        /// before returning.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            int i = 0;
            int j = 0;
            int h = 0;
            int w = 0;
            int k = 0;
            int X1 = 0;
            int Y1 = 0;
            int X2 = 0;
            int Y2 = 0;
            // The box is inset by this many pixels on each side, so each pin stub is offset pixels
            // long and reaches the shape rectangle's edge.
            int offset = 6;

            SizeF stringSize;
            Rectangle stringRect;
            StringFormat format;
            string strData = "";
            string strAddress = "";

            // Pins are spaced by the cell height: the first sits half a cell down and each later
            // one a full cell below. For example, with Rectangle().Y = 100 and h = 40, the left
            // pins are at Y 120, 160, 200 and 240.
            w = CommonConstants.objRungManager.CellWidth;
            h = CommonConstants.objRungManager.CellHeight;

            int X0, Y0, A1, B1, A2, B2, A3, B3, A4, B4;


            // First left pin (labelled "D"): a stub from the box edge X0 out to X1 on the
            // rectangle edge.
            X0 = this.Rectangle().X + offset;
            Y0 = this.Rectangle().Y + h / 2;

            X1 = X0 - offset;
            Y1 = Y0;

            // Second left pin (labelled "S"), one cell below the first.
            X2 = this.Rectangle().X + offset;
            Y2 = Y0 + h;

            int X3 = X2 - offset;
            int Y3 = Y2;

            // Third left pin (labelled "E"), one cell below the second.
            A1 = this.Rectangle().X + offset;
            B1 = Y2 + h;

            A2 = A1 - offset;
            B2 = B1;

            // Fourth left pin (labelled "L"); it is drawn only for the bidirectional variant.
            A3 = this.Rectangle().X + offset;
            B3 = B1 + h;

            A4 = A3 - offset;
            B4 = B3;

            // Output pin on the right, level with the first left pin, running from the box edge
            // out to the rectangle's right edge.
            int X4 = this.Rectangle().Right - offset;
            int Y4 = this.Rectangle().Y + h / 2;

            int X5 = X4 + offset;
            int Y5 = Y4;
            string OperandName = "";
            string OperandTypeS = "D";
            string OperandTypeD = "S";
            string OperandTypeE = "E";
            string OperandTypeL = "L";
            string OperandTypeQ = "Q";


            // The title depends on InstType; any type other than ShiftRegister gets the
            // bidirectional title.
            if (InstType == InstructionType.ShiftRegister)
            {
                OperandName = "Shift Register";
            }
            else
            {
                OperandName = "Bidirectional Shift Register";
            }

            // Debug overlay shown only when g_debugMode > 0: a filled highlight when m_bShowStep
            // is set, and a small outlined dot when m_bShowBreakPoint is set.
            if (CommonConstants.g_debugMode > 0)
            {
                Pen objPen = null;
                int rect_width = 8;
                int rect_height = 8;
                Brush blueBrush = null;
                objPen = new Pen(Color.Black, 1);
                Point pt = new Point();
                Brush redbrush = new SolidBrush(Color.Yellow);
                Brush yellowbrush = new SolidBrush(Color.Red);

                int x = this._shapeTL.X + 2;
                int y = this._shapeTL.Y + 2;
                int width = (this._shapeBR.X - this._shapeTL.X) - 2;
                int height = (this._shapeBR.Y - this._shapeTL.Y) - 2;
                pt.X = this._shapeTL.X + width / 2 - rect_width / 2;
                // The dot is centred horizontally and placed 14 px above the middle. For example,
                // with TL = (100,100) and BR = (200,260): width = 98 and height = 158, giving pt =
                // (100+49-4, 100+79-4-14) = (145,161).
                pt.Y = this._shapeTL.Y + height / 2 - rect_height / 2 - 14;

                if (m_bShowStep)
                    pGraphics.FillRectangle(redbrush, x, y, width, height);
                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(objPen, pt.X, pt.Y, rect_width, rect_height);
                    pGraphics.FillEllipse(yellowbrush, pt.X, pt.Y, rect_width, rect_height);
                }
                redbrush.Dispose();

                yellowbrush.Dispose();
                objPen.Dispose();
            }


            i = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);
            Int32 m_width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            // The font size comes from the primary screen width: PageScale*7 for screens at most
            // 800 px wide, otherwise PageScale*8. With PageScale 1.5 on a wide screen, for
            // example, i = 12.
            if (m_width <= 800)
            {
                i = (int)(pGraphics.PageScale * 7);
                j = 35;
            }
            else
            {
                i = (int)(pGraphics.PageScale * 8);
                j = 40;
            }

            Font drawFont = new Font("MS Sans Serif", (float)i);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            Pen drawPen = null;
            // The pen is chosen by editor mode. Offline and online-edit modes also reload the
            // value from data-monitor storage for the address. Online mode uses the function-block
            // colour while the PLC link is up and black otherwise.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    drawPen = new Pen(Color.Black, 1);

                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    break;
                case LadderEditorMode.MODE_ONLINE:
                    if (CommonConstants.bPlcCommunicationStatus)
                        drawPen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    else
                        drawPen = new Pen(Color.Black, 1); 
                    break;
                default:
                    break; 
            }

            // The box is inset by offset horizontally and by 2 px top and bottom, leaving room for
            // the pin stubs.
            pGraphics.DrawRectangle(drawPen, this.Rectangle().X + offset, this.Rectangle().Y + 2, this.Rectangle().Width - (offset * 2), this.Rectangle().Height - 4);

            pGraphics.DrawLine(drawPen, X0, Y0, X1, Y1);
            pGraphics.DrawLine(drawPen, X2, Y2, X3, Y3);
            pGraphics.DrawLine(drawPen, A1, B1, A2, B2);
            if(InstType == InstructionType.ShiftBidirectionalRegister)
                pGraphics.DrawLine(drawPen, A3, B3, A4, B4);
            pGraphics.DrawLine(drawPen, X4, Y4, X5, Y5);

            // Drawing Shift Register as function name
            stringSize = pGraphics.MeasureString(OperandName, drawFont);

            // The title rectangle is half the measured text width plus 12 pixels wide and two text
            // lines tall, roughly centred, so the centred title wraps inside it. For example, with
            // Left = 100, Width = 120 and a text width of 100: k = 100+60-25 = 135, so the
            // rectangle starts at x 130 and is 62 wide.
            k = this.Rectangle().Left + this.Rectangle().Width / 2 - System.Convert.ToInt32(stringSize.Width / 2.0) / 2;
            j = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(stringSize.Height * 2) / 2;
            stringRect = new Rectangle(k - 5, j, (Int32)stringSize.Width / 2 + 12, System.Convert.ToInt32(stringSize.Height * 2));
            format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            pGraphics.DrawString(OperandName, drawFont, blackBrush, stringRect, format);

            //Drawing ( Size=0 )

           int height_h= System.Convert.ToInt32(stringSize.Height * 2) ;
            strData = "( Size=" + _intDeviceSize.ToString() + " )";
            stringSize = pGraphics.MeasureString(strData, drawFont);

           
            // The size line is first centred vertically, then shifted down by the title height
            // less 5 px, across the full rectangle width.
            j = this.Rectangle().Top+ this.Rectangle().Height / 2 - System.Convert.ToInt32(stringSize.Height)/2;
            stringRect = new Rectangle(this.Rectangle().Left-2, j+height_h-5, this.Rectangle().Width, System.Convert.ToInt32(stringSize.Height));
            format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            pGraphics.DrawString(strData, drawFont, blackBrush, stringRect, format);


            //Drawing D
            stringSize = pGraphics.MeasureString(OperandTypeS, drawFont);
            // Each pin letter is drawn just inside the box at its pin's X and vertically centred
            // on the pin line.
            pGraphics.DrawString(OperandTypeS, drawFont, blackBrush, X0, Y0 - System.Convert.ToInt32(stringSize.Height) / 2);

            //Drawing S
            stringSize = pGraphics.MeasureString(OperandTypeD, drawFont);
            pGraphics.DrawString(OperandTypeD, drawFont, blackBrush, X2, Y2 - System.Convert.ToInt32(stringSize.Height) / 2);

            //Dwraing E
            stringSize = pGraphics.MeasureString(OperandTypeE, drawFont);
            pGraphics.DrawString(OperandTypeE, drawFont, blackBrush, A1, B1 - System.Convert.ToInt32(stringSize.Height) / 2);

            if (InstType == InstructionType.ShiftBidirectionalRegister)
            {
            //Drawing L
            stringSize = pGraphics.MeasureString(OperandTypeL, drawFont);
            pGraphics.DrawString(OperandTypeL, drawFont, blackBrush, A3, B3 - System.Convert.ToInt32(stringSize.Height) / 2);
            }

            //Drawing Q
            stringSize = pGraphics.MeasureString(OperandTypeQ, drawFont);
            // The output letter is right-aligned by subtracting its measured width from X4, so it
            // ends at the box's right edge.
            pGraphics.DrawString(OperandTypeQ, drawFont, blackBrush, X4 - System.Convert.ToInt32(stringSize.Width), Y4 - System.Convert.ToInt32(stringSize.Height) / 2);

            // Address Name
            stringSize = pGraphics.MeasureString(strAddressRegA, drawFont);
            // The address is centred in a full-width strip shifted 10 px left and h/10 below the
            // top, reusing the centred format from the size line.
            stringRect = new Rectangle(this.Rectangle().Left - 10, this.Rectangle().Top + h / 10, this.Rectangle().Width, Convert.ToInt32(stringSize.Height));

            pGraphics.DrawString(strAddressRegA, drawFont, blackBrush, stringRect, format);
            // The cached hit area keeps the strip's top and height but is narrowed to the measured
            // text width around the strip's centre. For example, with the strip at X 90 and width
            // 120, the centre is 150; a 40-px-wide text gives X = 130 and Width = 40.
            _rectAddressOperand1 = stringRect;

            k = stringRect.X + stringRect.Width / 2;
            _rectAddressOperand1.X = k - (Int32)stringSize.Width / 2;
            _rectAddressOperand1.Width = (Int32)stringSize.Width;

            _intOperandFontSize = i;
            _intOperandFontSize = i;

            // Publishes this instruction's address operand through a shared global object, so
            // after a paint pass it describes whichever instruction was drawn last.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID =(int) ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strAddressRegA;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            //Drawing TagName
            stringSize = pGraphics.MeasureString(_strTagNameRegA, drawFont);
            // The tag name goes in a full-width strip h/3+3 below the top, under the address.
            stringRect = new Rectangle(this.Rectangle().Left - 10, this.Rectangle().Top + h / 3+3, this.Rectangle().Width, System.Convert.ToInt32(stringSize.Height));
            // The minimum width of 40 applies only to the cached hit area; the drawn strip keeps
            // its full width.
            if (((int)stringSize.Width) < 40)
                stringSize.Width = 40;
            _rectTagNameOperand1 = stringRect;


            k = stringRect.X + stringRect.Width / 2;
            _rectTagNameOperand1.X = k - (Int32)stringSize.Width / 2;
            _rectTagNameOperand1.Width = (Int32)stringSize.Width;



            // The displayed text comes from GetDisplayTagNameString, while the hit area was sized
            // from the raw tag name.
            strAddress = GetDisplayTagNameString(_strTagNameRegA);
            pGraphics.DrawString(strAddress, drawFont, blackBrush, stringRect, format);

            // The value text is rebuilt only for addresses other than the default one. Online it
            // shows the formatted value while communicating, or "!" when not, and address type 1
            // blanks it. Other modes always show the formatted value.
            if (this._strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        strData = "( ";
                        strData += FormatTagValueString(0, 0, _doubleTagValueRegA);
                        strData += " )";
                    }
                    else
                    {
                        strData = "( ";
                        strData += "!";
                        strData += " )";
                    }
                    if (this._intAddressTypeRegA == 1) strData = "";
                }
                else
                {
                    strData = "( ";
                    strData += FormatTagValueString(0, 0, _doubleTagValueRegA);
                    strData += " )";
                }
            }

            stringSize = pGraphics.MeasureString(strData, drawFont);
            // The value is placed just right of the address's hit area, overlapping it by 6 px, on
            // the same line as the address.
            stringRect = new Rectangle(_rectAddressOperand1.X + _rectAddressOperand1.Width - 6, this.Rectangle().Top + h / 10, Convert.ToInt32(stringSize.Width) + 6, Convert.ToInt32(stringSize.Height));
            pGraphics.DrawString(strData, drawFont, valueBrush, stringRect, format);
            // Releases the GDI objects created in this call; drawPen is disposed here too.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            drawPen.Dispose();
        }
        #endregion

        #region "ReadWriteFileInstruction"

        /// <summary>
        /// Serializes in a fixed order: common properties, then the tag's direct address derived
        /// from the tag ID, then address, comment, address type (Word), index type (Word), constant
        /// (DWord), size (Word) and tag name. ReadInstruction must read in exactly this order.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            WriteCommonProperties(pFilestream);
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            WriteDWord(pFilestream, _intConstantA);
            WriteWord(pFilestream, _intDeviceSize);
            WriteStringToFile(pFilestream, _strTagNameRegA);
        }

        /// <summary>
        /// Mirrors WriteInstruction's order. The tag name is read only for Version &gt;= 2, so
        /// older data leaves the field as it was. When the direct address yields no tag ID, the ID
        /// is looked up by name in the selected project.
        /// </summary>
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            ReadCommonProperties(pFilestream);
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);

            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            _intConstantA = ReadDWord(pFilestream);
            _intDeviceSize = ReadWord(pFilestream);
            if (Version >= 2) 
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                if (_intTagIDRegA < 0) _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
            }
            // These resets run after the name lookup, so an empty or default address always ends
            // with tag ID -1, even if a name matched.
            if (_strAddressRegA.Length == 0) _intTagIDRegA = -1; 
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                _intTagIDRegA = -1;
        }
        #endregion

        #region "Monitor"
        /// <summary>
        /// Adds the address with its current value for writing, only for address-type-0 operands
        /// and only if the address is not already in the list.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();

            if (this._intAddressTypeRegA == 0)
            {
                objLadderMonitorTagInfo.TagAddress = _strAddressRegA;
                objLadderMonitorTagInfo.value = _doubleTagValueRegA;
                objLadderMonitorTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_WriteTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);
            }
        }

        /// <summary>
        /// Registers the address for reading as transformed by GetRegAddressForCoil, not as the raw
        /// address, with zeroed value and type fields. Duplicates are skipped.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            if (this._intAddressTypeRegA == 0)
            {
                CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = GetRegAddressForCoil(_strAddressRegA);
                objLadderMonitorTagInfo.value = 0;
                objLadderMonitorTagInfo.OperandType = 0;
                objLadderMonitorTagInfo.DataType = 0;
                objLadderMonitorTagInfo.DataSize = 0;
                objLadderMonitorTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);
            }
        }



        /// <summary>
        /// Stores the new value only when the address matches exactly; the string comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            string strAddress = "";

            strAddress = this._strAddressRegA;

            if (strAddress.Equals(strTagAddress))
            {
                this._doubleTagValueRegA = NewTagValue;
            }
        }
        #endregion

        #region "Graphic Editor Operand Functions"

        /// <summary>
        /// Tests pt, in unzoomed drawing coordinates, against the rectangles cached by the last
        /// Draw. The address is checked first, so it wins where the two areas overlap. Field type 0
        /// means the address and 1 the tag name, and the operand number is always 0. The tag-name
        /// branch reports operand type 0 whatever the address type. The info rectangle is returned
        /// in zoomed coordinates.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {

            Boolean ret = false;
            int n = 0;
            int op = 0;
            string operandStr = "";
            Int32 intOperandType = 0;
            Rectangle rect = new Rectangle();
            
            if (_rectAddressOperand1.Contains(pt))
            {
                op = 0;
                n = 0;
                intOperandType = _intAddressTypeRegA;
                rect = this._rectAddressOperand1;
                if (intOperandType == 0)
                {
                    operandStr = _strAddressRegA;
                }
                else
                {
                    // For non-address operands the constant is offered as the editable text.
                    operandStr = _intConstantA.ToString();
                }
                ret = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                op = 0;
                n = 1;
                rect = this._rectTagNameOperand1;
                operandStr = _strTagNameRegA;
                ret = true;
            }

            if (ret == true)
            {
                objLadderOperandInfo.intFieldType = n;
                objLadderOperandInfo.intOperandNumber = op;
                objLadderOperandInfo.intOperandType = intOperandType;
                objLadderOperandInfo.strOperandText = operandStr;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                // Both corners are converted, so the reported width and height are scaled by the
                // zoom as well as the position.
                Point originaPoint = new Point(rect.X, rect.Y);
                originaPoint = GetZoomFromActual(originaPoint);
                Point oppositePoint = new Point(rect.Right, rect.Bottom);
                oppositePoint = GetZoomFromActual(oppositePoint);
                int width = oppositePoint.X - originaPoint.X;
                int height = oppositePoint.Y - originaPoint.Y;

                objLadderOperandInfo.objOperandTextRect.X = originaPoint.X;
                objLadderOperandInfo.objOperandTextRect.Y = originaPoint.Y;
                objLadderOperandInfo.objOperandTextRect.Width = width;
                objLadderOperandInfo.objOperandTextRect.Height = height;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Applies edited text to operand 0 only. Address-type operands update the address or the
        /// tag name by field type; otherwise the text is parsed into the constant, and
        /// Convert.ToInt32 throws on non-numeric text. The tag ID is not changed here.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                if (objLadderOperandInfo.intOperandType == 0)
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        this._strAddressRegA = objLadderOperandInfo.strOperandText;
                    else
                        this._strTagNameRegA = objLadderOperandInfo.strOperandText;
                }
                else
                {
                    this._intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
                }
            }
        }
        /// <summary>
        /// Rejects an address starting with 'U' or 'N'; an empty address counts as valid.
        /// </summary>
        public override bool IsOperandAddressValid()
        {
            if (this._strAddressRegA.Length > 0 && (this._strAddressRegA[0] == 'U' || this._strAddressRegA[0] == 'N'))
                return false;
            else
                return true;
        }

        /// <summary>
        /// The operand is supported unconditionally.
        /// </summary>
        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }
        #endregion

        #region "TagID Information" 
        /// <summary>
        /// Only positive tag IDs are resolved, so IDs 0 and -1 keep the current tag name.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            if (this._intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
        }

        /// <summary>
        /// Returns the zoomed rectangle for the field and operand number in objLadderOperandInfo.
        /// Combinations other than field type 0 or 1 with operand 0 leave an empty rectangle at the
        /// origin, and the method still returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle rect = new Rectangle();
            if (objLadderOperandInfo.intFieldType == 0)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rect = this._rectAddressOperand1;
                }
            }
            else if (objLadderOperandInfo.intFieldType == 1)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rect = this._rectTagNameOperand1;

                }
            }
            Point originPoint = new Point(rect.X, rect.Y);
            originPoint = GetZoomFromActual(originPoint);
            Point oppositePoint = new Point(rect.Right, rect.Bottom);
            oppositePoint = GetZoomFromActual(oppositePoint);

            int width = oppositePoint.X - originPoint.X;
            int height = oppositePoint.Y - originPoint.Y;

            objLadderOperandInfo.objOperandTextRect.X = originPoint.X;
            objLadderOperandInfo.objOperandTextRect.Y = originPoint.Y;
            objLadderOperandInfo.objOperandTextRect.Width = width;
            objLadderOperandInfo.objOperandTextRect.Height = height;

            return true;
        }
        /// <summary>
        /// Always adds two entries, the address area then the tag-name area, each passed through
        /// GetActualRectForZoomLevel, regardless of the address type.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle rect = new Rectangle();
            rect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref rect); 
            objRectList.Add(rect);
            rect = new Rectangle();
            rect = _rectTagNameOperand1;
            GetActualRectForZoomLevel(ref rect); 
            objRectList.Add(rect);
        }

        /// <summary>
        /// Adds one entry per instruction type, named by the enum value's name and with 0 bytes,
        /// unless an equal entry is already present.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objInstructionInfo = new CommonConstants.LadderInstructionListInfo();

            objInstructionInfo.intBytes = 0;
            objInstructionInfo.InstType = _InstType;
            objInstructionInfo.Instruction_Name = Convert.ToString(_InstType);
            if (!IsInstructionPresent(objList, objInstructionInfo))
                objList.Add(objInstructionInfo);
        }

        /// <summary>
        /// Handles only address-type-0 operands, and only when the instruction type's name equals
        /// InstructionName. Add 0 appends to objList with a duplicate check; Add 1 appends to
        /// objFindList without one; any other Add value does nothing.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            if (this.intAddressTypeRegA == 0)
            {
                CommonConstants.LadderAddressListInfo objAddressInfo = new CommonConstants.LadderAddressListInfo();

                objAddressInfo.intOperandType = 0;
                objAddressInfo.strOperandText = strAddressRegA;
                objAddressInfo.intOperandNumber = 0;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.intObjectID = (int)ObjectID;
                objAddressInfo.InstType = this._InstType;
                objAddressInfo.objRect = _rectAddressOperand1;
                objAddressInfo.intBytes = 0;

                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objAddressInfo))
                    {
                        if (Convert.ToString(objAddressInfo.InstType) == InstructionName)
                            objList.Add(objAddressInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (Convert.ToString(objAddressInfo.InstType) == InstructionName)
                        objFindList.Add(objAddressInfo);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison of the address with strAddress.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            if (_strAddressRegA == strAddress)
                return true; 
            else
                return false; 
        }
        /// <summary>
        /// Plain ID comparison, so a query for -1 matches an instruction with no tag.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            if (intTagIDRegA == TagID)
                return true; 
            else
                return false;
        }

        /// <summary>
        /// When this operand's tag ID is in the conversion list, it is replaced with the configured
        /// default coil tag. Each part is applied only when set: an ID greater than 0, an address
        /// exactly 6 characters long, and a non-empty name. The old name is captured before
        /// replacement so the log shows both old and new names.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                string str = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                if (CommonConstants.g_Conversion_Def_CoilTag_Id > 0)
                    intTagIDRegA = CommonConstants.g_Conversion_Def_CoilTag_Id;
                if (CommonConstants.g_Conversion_Def_CoilTag_Addr.Length == 6)
                    _strAddressRegA = CommonConstants.g_Conversion_Def_CoilTag_Addr;
                if (CommonConstants.g_Conversion_Def_CoilTag_Name.Length > 0)
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_CoilTag_Name;
                Conversion_LogMessage(strName, str, _strTagNameRegA, rung, line);
            }
        }

        /// <summary>
        /// Renames only when the address matches exactly; the new name is applied even if empty,
        /// and the tag ID is left unchanged.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            if (_strAddressRegA == strOldAddress)
            {
                _strAddressRegA = strNewAddress;
                _strTagNameRegA = strNewName;
            }
        }

        /// <summary>
        /// Reports the address together with its tag name for address-type-0 operands, skipping
        /// duplicates via IsOperandExists.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            if (this.intAddressTypeRegA == 0)
            {
                CommonConstants.LadderOperandInfo objLadderOperand = new CommonConstants.LadderOperandInfo();
                objLadderOperand.intOperandType = 0;
                objLadderOperand.strOperandText = _strAddressRegA;
                objLadderOperand.strOperandName = _strTagNameRegA;
                objLadderOperand.intOperandNumber = 0;
                objLadderOperand.intShapeID = (int)_shapeID;
                objLadderOperand.InstType = _InstType;
                objLadderOperand.intBytes = 0;
                if (!IsOperandExists(objList, objLadderOperand))
                    objList.Add(objLadderOperand);

            }
        }

        /// <summary>
        /// Binds the tag ID only for tags of at most 2 bytes whose address exactly matches this
        /// address-type-0 operand.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            if (NoOfBytes <= 2)
            {
                if (this.intAddressTypeRegA == 0)
                {
                    if (strAddress == this.strAddressRegA)
                        intTagIDRegA = TagID;
                }
            }
        }

        /// <summary>
        /// Fills in a placeholder operand: only when it still holds the default address, its tag
        /// name equals strName, and strAddress passes IsAddressValid. Both the ID and the address
        /// are then set.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            if (this.intAddressTypeRegA == 0)
            {
                if (this.strAddressRegA == CommonConstants.strDefaultTagAddress)
                {


                    if (this._strTagNameRegA == strName)
                    {
                        if (IsAddressValid(strAddress, 0))
                        {
                            intTagIDRegA = TagID;
                            strAddressRegA = strAddress;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Non-address operands always count as defined; address operands are undefined when empty
        /// or still set to the default address.
        /// </summary>
        public override Boolean IsOperandDefined()
        {
            if (intAddressTypeRegA == 0)
            {
                if (_strAddressRegA.Length == 0)
                    return false;
                if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Like GetOperandAddressList but reports the tag name as the operand text, with intBytes 2
        /// instead of 0.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            if (this.intAddressTypeRegA == 0)
            {
                CommonConstants.LadderOperandInfo objLadderOperand = new CommonConstants.LadderOperandInfo();
                objLadderOperand.intOperandType = 0;
                objLadderOperand.strOperandText = strTagNameRegA;
                objLadderOperand.intOperandNumber = 0;
                objLadderOperand.intShapeID = (int)_shapeID;
                objLadderOperand.InstType = _InstType;
                objLadderOperand.intBytes = 2;
                if (!IsOperandExists(objList, objLadderOperand))
                    objList.Add(objLadderOperand);

            }
        }



        /// <summary>
        /// Type 0 matches str against the address and any other type matches it against the tag
        /// name, both only for address-type-0 operands. A match adds the cached rectangle after
        /// GetActualRectForZoomLevel.
        /// </summary>
        public override void GetMatching_OperandInfoList(Int32 Type, string str, ref ArrayList objList)
        {
            Rectangle rect;
            if (Type == 0)
            {
                if (this.intAddressTypeRegA == 0)
                {
                    if (str == this.strAddressRegA)
                    {
                        rect = new Rectangle();
                        rect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref rect); 
                        objList.Add(rect);
                    }
                }
            }
            else
            {
                if (this.intAddressTypeRegA == 0)
                {
                    if (str == this.strTagNameRegA)
                    {
                        rect = new Rectangle();
                        rect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref rect); 
                        objList.Add(rect);
                    }
                }
            }
        }

        /// <summary>
        /// Searches the address first and falls back to the tag name; constant operands never
        /// match.
        /// </summary>
        public override Boolean Find_In_Instruction(string strFind, UInt32 flags)
        {
            Boolean ret = false;
            if (this.intAddressTypeRegA == 0)
            {
                ret = Find(_strAddressRegA, strFind, flags);
                if (ret == false)
                {
                    ret = Find(_strTagNameRegA, strFind, flags);
                }
            }
            return ret;
        }

        /// <summary>
        /// MatchCount runs across every instruction searched, and a replacement happens only at the
        /// match whose running count equals pos. For example, with pos = 3 and two earlier matches,
        /// a match here makes MatchCount 3, so this operand is replaced and true is returned. Type
        /// 0 targets the address; any other type targets the tag name.
        /// </summary>
        public override Boolean ReplaceString(Int32 Type, string strFind, string strReplace, ref Int32 MatchCount, Int32 pos)
        {
            if (Type == 0)
            {
                if (this.intAddressTypeRegA == 0)
                {
                    if (strFind == this.strAddressRegA)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strAddressRegA = strReplace;
                            return true;
                        }
                    }
                }
            }
            else
            {
                if (this.intAddressTypeRegA == 0)
                {
                    if (strFind == this.strTagNameRegA)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strTagNameRegA = strReplace;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the address with the object ID and table size for address-type-0 operands, without
        /// a duplicate check.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            if (this.intAddressTypeRegA == 0)
            {
                CommonConstants.LadderTagAddressInfo objLadderOperand = new CommonConstants.LadderTagAddressInfo();
                objLadderOperand.intOperandType = 0;
                objLadderOperand.strOperandText = strAddressRegA;
                objLadderOperand.intOperandNumber = 0;
                objLadderOperand.intShapeID = (int)_shapeID;
                objLadderOperand.InstType = _InstType;
                objLadderOperand.intBytes = 0;
                objLadderOperand.intObjectID = (int)ObjectID;
                objLadderOperand.intTableSize = this.intDeviceSize;
                objList.Add(objLadderOperand);

            }
        }
        #endregion


        /// <summary>
        /// Returns connection points on the shape rectangle's edges rather than the inset box.
        /// Which 0, 1 and 2 are the first three left pins, 3 is the right output, 4 is the fourth
        /// left pin, and any other value falls back to the first pin. For example, with Y = 100 and
        /// h = 40: 0 gives (X,120), 1 gives (X,160), 2 gives (X,200), 4 gives (X,240) and 3 gives
        /// (Right,120).
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            int w = CommonConstants.objRungManager.CellWidth;
            int h = CommonConstants.objRungManager.CellHeight;
            Point X0;
            Point X2;
            Point X3;
            Point X4;
            Point X5;

            X0 = new Point(); X2 = new Point(); X3 = new Point(); X4 = new Point(); X5 = new Point();

            X0.X = this.Rectangle().X;
            X0.Y = this.Rectangle().Y + h / 2;

            X2.X = this.Rectangle().X;
            X2.Y = X0.Y + h;

            X3.X = this.Rectangle().X;
            X3.Y = X2.Y + h;
            X4.X = this.Rectangle().X;
            X4.Y = X3.Y + h;

            X5.X = this.Rectangle().Right  ;
            X5.Y = this.Rectangle().Y + h / 2;

            switch (Which)
            {
                case 0:
                    return X0;
                case 1:
                    return X2;
                case 2:
                    return X3;
                case 3:

                    return X5;
                case 4:

                    return X4;
                default:
                    return X0;
            }
        }
    }
}
