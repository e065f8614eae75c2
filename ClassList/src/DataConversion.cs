/*
 * Represents one data-conversion box in a ladder diagram (ASC, BIN, BCD, ABS, NEG, DNEG, 7-SEG,
 * PACK, UNPACK, HEX↔ASCII) with two operands, A and B. Each operand is either a register address,
 * with an optional tag name and I/J/K index, or a constant. Draw paints the box and records a
 * screen rectangle for each operand field. It also publishes operand A to the shared
 * CommonConstants.objLadderOperandInfo. The hit-test and highlight methods read those rectangles,
 * so they only find fields after at least one Draw. WriteInstruction and ReadInstruction must keep
 * the same field order, and the trailing byte-order word exists only for PACK and UNPACK. The
 * other overrides feed the monitoring, search/replace, address-list and tag-ID bookkeeping, and
 * they treat an operand whose address type is 0 as a register.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace ClassList
{
    /// <summary>
    /// Marked serializable, so every instance field below, including the cached operand rectangles,
    /// is part of a serialized instance.
    /// </summary>
    [Serializable()]
    public class DataConversion : LadderInstruction
    {
        /// <summary>
        /// Text state for both operands: register address, comment label and tag name.
        /// _strConstantRegA holds operand A's constant when the instruction uses a text constant
        /// (ASC and BIN).
        /// </summary>
        string 
            _strAddressRegA, _strCommentRegA,_strTagNameRegA,
            _strAddressRegB, _strCommentRegB,_strTagNameRegB,
            _strConstantRegA;

        /// <summary>
        /// An address type of 0 means the operand is a register, and any other value means a
        /// constant. Index type 1, 2 or 3 adds an I, J or K suffix in Draw. A tag ID of -1 means no
        /// tag is bound. _intOperandFontSize caches the font size from the last Draw for the
        /// operand editor. _intDataSize is the "n" count, and _byteordervalue is reached through
        /// Value.
        /// </summary>
        int
            _intAddressTypeRegA,_intConstantA,_intIndexTypeA,_intTagIDRegA,
            _intAddressTypeRegB,_intConstantB,_intIndexTypeB,_intTagIDRegB,
            _intOperandFontSize,_intDataSize,_byteordervalue;

        /// <summary>
        /// Last known live values of A and B. Draw pulls them from data-monitor data in offline and
        /// online-edit modes, and RefreshTagValues sets them by address match. They feed the value
        /// text and the writable tag list.
        /// </summary>
        double
            _doubleTagValueRegA,_doubleTagValueRegB;


        public string strAddressRegA
        {
            get { return _strAddressRegA; }
            set { _strAddressRegA = value; }
        }

        public string strCommentRegA
        {
            get { return _strCommentRegA; }
            set { _strCommentRegA = value; }
        }

        public string strTagNameRegA
        {
            get { return _strTagNameRegA; }
            set { _strTagNameRegA = value; }
        }

        /// <summary>
        /// Zero makes operand A a register reference; any other value makes Draw, hit-testing and
        /// the list builders treat it as a constant. The ASC constructors set it to 1.
        /// </summary>
        public int intAddressTypeRegA
        {
            get { return _intAddressTypeRegA; }
            set { _intAddressTypeRegA = value; }
        }

        /// <summary>
        /// Numeric constant for operand A. It is used when A is a constant and the instruction is
        /// neither ASC nor BIN.
        /// </summary>
        public int intConstantA
        {
            get { return _intConstantA; }
            set { _intConstantA = value; }
        }

        /// <summary>
        /// Text constant for operand A. It is shown and edited instead of intConstantA for ASC and
        /// BIN instructions.
        /// </summary>
        public string strConstantRegA
        {
            get { return _strConstantRegA; }
            set { _strConstantRegA = value; }
        }
        
        /// <summary>
        /// Index selector for A: 0 shows the bare address, and 1/2/3 append " +  I ", " +  J " or "
        /// +  K " in Draw. Any other nonzero value leaves the drawn address text empty.
        /// </summary>
        public int intIndexTypeA
        {
            get { return _intIndexTypeA; }
            set { _intIndexTypeA = value; }
        }

        /// <summary>
        /// Tag bound to operand A, or -1. SetLAdderInstructionsTagNamesFromTagID only looks up
        /// names for IDs greater than zero.
        /// </summary>
        public int intTagIDRegA
        {
            get { return _intTagIDRegA; }
            set { _intTagIDRegA = value; }
        }

        public string strAddressRegB
        {
            get { return _strAddressRegB; }
            set { _strAddressRegB = value; }
        }

        public string strCommentRegB
        {
            get { return _strCommentRegB; }
            set { _strCommentRegB = value; }
        }

        public string strTagNameRegB
        {
            get { return _strTagNameRegB; }
            set { _strTagNameRegB = value; }
        }

       
        /// <summary>
        /// Index selector for B, with the same 0–3 meaning as intIndexTypeA.
        /// </summary>
        public int intIndexTypeB
        {
            get { return _intIndexTypeB; }
            set { _intIndexTypeB = value; }
        }

        /// <summary>
        /// Tag bound to operand B, or -1. In IsTagIDUsedInLadderInstructions it is compared only
        /// when A's tag ID differs.
        /// </summary>
        public int intTagIDRegB
        {
            get { return _intTagIDRegB; }
            set { _intTagIDRegB = value; }
        }



        /// <summary>
        /// Element count written and read as a word. Draw shows it as "( n=… )" only when
        /// IsDataSizeSupported is true.
        /// </summary>
        public int intDataSize
        {
            get { return _intDataSize; }
            set { _intDataSize = value; }
        }

        /// <summary>
        /// Byte-order setting. It is serialized only for PACK and UNPACK, and the copy constructor
        /// carries it over only for those two types.
        /// </summary>
        public int Value
        {
            get { return _byteordervalue; }
            set
            {
                _byteordervalue = value;
            }
        }

        /// <summary>
        /// Drawing-coordinate areas of the address and tag-name fields for operands A and B. Draw
        /// recomputes them on every paint. They stay empty until then, so Contains never matches
        /// before the first paint.
        /// </summary>
        Rectangle
            _rectAddressOperand1=new Rectangle(),
            _rectTagNameOperand1=new Rectangle(),
            _rectAddressOperand2 = new Rectangle(),
            _rectTagNameOperand2 = new Rectangle();

        // ctor
        public DataConversion(int DrawMode, Point ptTL,Point ptBR,InstructionType Type):base(DrawMode,Type)
        {
            // Cell corners come from the caller; the base constructor receives the draw mode and
            // instruction type.
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.DATA_CONVERSION;

            // A new box defaults to register operands A at D00000 and B at D00001, with no index,
            // no bound tag and the labels "( A )" / "( B )".
            _strAddressRegA = "D00000";
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = 0;
            _intIndexTypeA = 0;
            // -1 marks "no tag bound". ReadInstruction, SetLAdderInstructionsTagNamesFromTagID and
            // the conversion helpers all treat negative IDs this way.
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0.0f;
            _strConstantRegA = "";
            // ASC starts with A as a constant (address type 1) holding the text "abcd". BIN keeps
            // A as a register but presets its text constant to "H0000". Every other type starts
            // with a numeric constant of 0.
            if (Type == InstructionType.ASCII_Conversion)
            {
                _intAddressTypeRegA = 1;
                _strConstantRegA = "abcd";
            }
            else if (Type == InstructionType.Binary_Conversion)
            {
                _strConstantRegA = "H0000";
            }
            else
                _intConstantA = 0;

            // DNEG operands span two consecutive registers, as GetReadOperationTagAddressList
            // shows by also polling the next address. B therefore defaults one register further
            // out than for other types.
            if(Type==InstructionType.DWord_Seconds_Complement)
                _strAddressRegB = "D00002";
            else
                _strAddressRegB = "D00001";
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0.0f;

            // A new box starts with n = 1. PACK and UNPACK also start with byte order 0.
            _intDataSize = 1;
            if (Type == InstructionType.PACK || Type == InstructionType.UNPACK)
                _byteordervalue = 0;
            _strTagNameRegA = "";
            _strTagNameRegB = "";
        }

        /// <summary>
        /// Copy constructor. It copies every operand field and the cell corners from obj, but not
        /// the cached rectangles or font size; those start empty and are rebuilt by the next Draw.
        /// </summary>
        public DataConversion(int DrawMode, DataConversion obj) : base(DrawMode, obj._InstType)
        {
            ShapeTL = obj.ShapeTL;
            ShapeBR = obj.ShapeBR;
            _shapeID = obj._shapeID; 

            _strAddressRegA = obj._strAddressRegA;
            _strCommentRegA = obj._strCommentRegA;
            _intAddressTypeRegA = obj._intAddressTypeRegA;
            _intIndexTypeA = obj._intIndexTypeA;
            _intTagIDRegA = obj._intTagIDRegA;
            _doubleTagValueRegA = obj._doubleTagValueRegA;

            // Only the constant form this instruction type uses is copied, and the other is reset
            // to 0 or "". A copied ASC/BIN box never carries a numeric constant, and the other
            // types never carry a text one.
            if (obj._InstType == InstructionType.ASCII_Conversion || obj._InstType == InstructionType.Binary_Conversion)
            {
                _strConstantRegA = obj._strConstantRegA;
                _intConstantA = 0;
            }
            else
            {
                _intConstantA = obj._intConstantA;
                _strConstantRegA = "";
            }

            // Operand B has only a numeric constant, so it is copied whatever the instruction
            // type.
            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;
            _doubleTagValueRegB = obj._doubleTagValueRegB;
            _intDataSize = obj._intDataSize;

            // PACK and UNPACK inherit the source's byte order.
            // Any other type keeps the field's default of 0.
            if (obj._InstType == InstructionType.PACK || obj._InstType == InstructionType.UNPACK)
                _byteordervalue = obj._byteordervalue;

            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;
        }

        /// <summary>
        /// Bare-position constructor that relies on the base class's parameterless constructor. It
        /// sets only the corners, z-level, zero values, empty tag names and the shape ID.
        /// Addresses, comments and instruction-specific fields keep their defaults until
        /// ReadInstruction or the setters fill them, so methods that take an address's Length need
        /// those set first.
        /// </summary>
        public DataConversion(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;

            _doubleTagValueRegA = 0.0f;
            _doubleTagValueRegB = 0.0f;
            _strTagNameRegA = "";
            _strTagNameRegB = "";
            _strConstantRegA = "";
            _shapeID = DrawingObjects.DATA_CONVERSION;
        }

       
        // From Ladder Upload
        public DataConversion(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj):base(DrawMode,(InstructionType)s_obj.InstrType)
        {
            // Builds a box from data uploaded from the controller; the base class gets the
            // uploaded instruction type cast to InstructionType.
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _strConstantRegA = "";
            _shapeID = DrawingObjects.DATA_CONVERSION;

            // Address, address type, constant and index type for each operand come straight from
            // the upload record; the comments get the fixed labels.
            _strAddressRegA = s_obj.strOprand1;
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _intConstantA = (int)s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            // Tag IDs are not part of the upload record. They stay -1 until
            // SetTagIDForOperandAddress or SetTagIDFromName_ForUndefinedTag binds them.
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0.0f;

            // Only ASC and BIN take the uploaded text constant. It is set through the property,
            // which writes the same field.
            if (s_obj.InstrType == (int)InstructionType.ASCII_Conversion || s_obj.InstrType == (int)InstructionType.Binary_Conversion)
                strConstantRegA = s_obj.Constant_String;

            _strAddressRegB = s_obj.strOprand2;
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0.0f;
            // The upload's TableSize becomes the displayed n.
            _intDataSize = s_obj.TableSize;

            // An uploaded ASC box is forced to a constant A with numeric constant 1, whatever
            // address type came with the upload. Draw still shows the text constant for ASC.
            if (s_obj.InstrType == (int)InstructionType.ASCII_Conversion)
            {
                _intAddressTypeRegA = 1;
                _intConstantA = 1;
            }

            if (s_obj.InstrType == (int)InstructionType.PACK || s_obj.InstrType == (int)InstructionType.UNPACK)
                _byteordervalue = 0;

            _strTagNameRegA = "";
            _strTagNameRegB = "";
        }


        // Draw
        public override void Draw(Graphics pGraphics)
        {
            int
                cnt = 0,
                tmpX = 0,
                tmpY = 0,
                leftEndX = 0,
                rightEndX = 0,
                operand_1_height = 0,
                operand_2_height = 0,
                font_size = 0,
                lineLength=6,
                inst_name_fontsize=0,
                x = 0;

            string
              regA = "",
              regB = "",
              strShowTagName="";

            // operand_width is the minimum width, in pixels, of each clickable operand rectangle
            // computed below.
            int operand_width = 40, operand_height = 25;

            // leftEndX receives the cell width and rightEndX the cell height. rightEndX is then
            // used as a vertical offset, so the connection stubs sit at half the cell height.
            leftEndX = CommonConstants.objRungManager.CellWidth;
            rightEndX = CommonConstants.objRungManager.CellHeight;

            SizeF MeasureWidth;
            Rectangle rect;
            StringFormat format;

            // Connection line end points
            Point
                leftLineStart = new Point(),
                leftLineEnd = new Point(),
                rightLineStart = new Point(),
                rightLineEnd = new Point();

            // The input stub runs 6 px (lineLength) right from the box's left edge, and the output
            // stub covers the last 6 px to its right edge. For example, a box at Y = 40 with cell
            // height 50 gets both stubs at Y = 65.
            leftLineStart.X = Rectangle().X;
            leftLineStart.Y = Rectangle().Y + rightEndX / 2;
            leftLineEnd.X = leftLineStart.X + lineLength;
            leftLineEnd.Y = leftLineStart.Y;
            rightLineStart.X = Rectangle().Right - lineLength;
            rightLineStart.Y = Rectangle().Y + rightEndX / 2;
            rightLineEnd.X = rightLineStart.X + lineLength;
            rightLineEnd.Y = rightLineStart.Y;

            #region DEBUGGING_INFO 

            // The step highlight and breakpoint marker are drawn only in debug mode. The pen and
            // the brushes are disposed here.
            if (CommonConstants.g_debugMode > 0)
            {
                // Draw object id and breakpoint info
                Pen ID_Pen = null;
                // The breakpoint marker is an 8×8 circle.
                int w = 8;
                int h = 8;
                Brush BreakPoint_Brush = null;

                ID_Pen = new Pen(Color.Black, 1);

                Point TL = new Point();
                Brush llow = new SolidBrush(Color.Yellow);
                Brush lred = new SolidBrush(Color.Red);
                // The step highlight fills the shape inset by 2 px at the top and left.
                int x1 = _shapeTL.X + 2;
                int y1 = _shapeTL.Y + 2;
                int w1 = _shapeBR.X - _shapeTL.X - 2;
                int h1 = _shapeBR.Y - _shapeTL.Y - 2;
                // The marker is centred horizontally near the top. For a shape from X = 100 to X =
                // 200, w1 = 98 and TL.X = 100 + 49 − 4 = 145; TL.Y is the top plus 4.
                TL.X = _shapeTL.X + w1 / 2 - w / 2;
                TL.Y = _shapeTL.Y + 8 - h / 2;

                // The yellow fill goes first so the red breakpoint marker drawn next stays visible
                // on top of it.
                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(llow, x1, y1, w1, h1);
                }
                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(ID_Pen, TL.X, TL.Y, w, h);
                    pGraphics.FillEllipse(lred, TL.X, TL.Y, w, h);
                }

                llow.Dispose(); lred.Dispose();
                ID_Pen.Dispose();
            }
            #endregion


            cnt = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);


            // The font size comes from the page scale and the primary screen width. Screens 800 px
            // wide or less use 7 × scale; wider ones use 8 × scale, truncated. For example, scale
            // 1.5 on a 1920 px screen gives 12.
            int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            if (screenWidth <= 800)
            {
                cnt = (int)(pGraphics.PageScale * 7);
                operand_height = 35;
            }
            else
            {
                cnt = (int)(pGraphics.PageScale * 8);
                operand_height = 40;
            }
                

            // Draw box
            Font drawFont = new Font("MS Sans Serif", cnt);
            // Operand text is drawn in black, and live values in CommonConstants.ColorOperandVale.
            // All three GDI objects are disposed at the end of Draw.
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            Pen pen = null;

            // The pen colour depends on the editor mode. In offline and online-edit modes each
            // paint also pulls A's and B's values from the data-monitor data. In online mode the
            // values arrive through RefreshTagValues instead. Only these three modes assign a pen,
            // and the drawing calls below use it.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    pen = new Pen(Color.Black, 1);

                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);

                    _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);

                    break;
                case LadderEditorMode.MODE_ONLINE:
                    

                    // While the controller link is up, online mode outlines the box in the
                    // function-block colour; otherwise it is black.
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        pen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    }
                    else
                    {
                        pen = new Pen(Color.Black, 1);
                    }
                    break;
            }

            // The box is inset horizontally by the stub length and 3 px vertically, so the stubs
            // drawn next join its sides.
            pGraphics.DrawRectangle(pen,
                Rectangle().X + lineLength, Rectangle().Y + 3,
                Rectangle().Width - (lineLength * 2), Rectangle().Height - 6);

            pGraphics.DrawLine(pen, leftLineStart, leftLineEnd);
            pGraphics.DrawLine(pen, rightLineStart, rightLineEnd);

            //Draw DataConversion Name
            string strDataConversion="";
            // Maps the instruction type to its displayed mnemonic. A type not listed leaves the
            // name empty.
            switch (InstType)
            {
                case InstructionType.HEX_ASCII:
                    strDataConversion = "HEX- > ASCII";
                    break;

                case InstructionType.ASCII_HEX:
                    strDataConversion = "ASCII- > HEX";
                    break;

                case InstructionType.ABSValue:
                    strDataConversion = "ABS";
                    break;

                case InstructionType.Seconds_Complement:
                    strDataConversion = "NEG";
                    break;

                case InstructionType.DWord_Seconds_Complement:
                    strDataConversion = "DNEG";
                    break;

                case InstructionType.Seven_Seg_Decode:
                    strDataConversion = "7-SEG";
                    break;

                case InstructionType.ASCII_Conversion:
                    strDataConversion = "ASC";
                    break;

                case InstructionType.Binary_Conversion:
                    strDataConversion = "BIN";
                    break;

                case InstructionType.BCD_Conversion:
                    strDataConversion = "BCD";
                    break;

                case InstructionType.PACK:
                    strDataConversion = "PACK";
                    break;

                case InstructionType.UNPACK:
                    strDataConversion = "UNPACK";
                    break;
            }
            // number of Bytes

            if (IsDataSizeSupported())
            {
                // For HEX→ASCII, ASCII→HEX, PACK and UNPACK the name is centred 3 px above the
                // vertical middle, and a second line "( n=N )" goes one name-height below it. With
                // a data size of 3 the second line reads "( n=3 )".
                MeasureWidth = pGraphics.MeasureString(strDataConversion, drawFont);
                tmpY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(MeasureWidth.Height) / 2;
                rect = new Rectangle(
                    _shapeTL.X + 2,
                    tmpY-3,
                    Rectangle().Width,
                    Convert.ToInt32(MeasureWidth.Height));

                format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                pGraphics.DrawString(
                    strDataConversion,
                    drawFont,
                    blackBrush,
                    rect, format);

                // The name's text height is kept to place the n line below it.
                inst_name_fontsize = (int)MeasureWidth.Height;

                // strShowTagName is reused here for the n label and later for the operands' tag
                // names.
                strShowTagName = "( n=" + _intDataSize.ToString() + " )";
                MeasureWidth = pGraphics.MeasureString(strShowTagName, drawFont);
                tmpY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(MeasureWidth.Height) / 2;

                rect = new Rectangle(
                    _shapeTL.X + 2,
                    tmpY+ inst_name_fontsize - 3,
                    Rectangle().Width,
                    Convert.ToInt32(MeasureWidth.Height));

                format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                pGraphics.DrawString(
                    strShowTagName,
                    drawFont,
                    blackBrush,
                    rect, format);

                
            }
            else
            {
                // Every other type draws only the name, centred 1 px below the vertical middle.
                MeasureWidth = pGraphics.MeasureString(strDataConversion, drawFont);
                tmpY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(MeasureWidth.Height) / 2;
                rect = new Rectangle(
                _shapeTL.X + 2,
                tmpY + 1,
                Rectangle().Width,
                Convert.ToInt32(MeasureWidth.Height));

                format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                pGraphics.DrawString(
                    strDataConversion,
                    drawFont,
                    blackBrush,
                    rect, format);

                inst_name_fontsize = (int)MeasureWidth.Height;
            }

            //************* Operand RegA ********** 


            string str = "";

            // Builds operand A's display text: the register address with an optional index suffix
            // when A is a register, otherwise the constant.
            if (_intAddressTypeRegA == 0)
            {
                if (intIndexTypeA == 0)
                    str = strAddressRegA;
                else
                {
                    switch (intIndexTypeA)
                    {
                        case 1:
                            str = strAddressRegA + " +  I ";
                            break;
                        case 2:
                            str = strAddressRegA + " +  J ";
                            break;
                        case 3:
                            str = strAddressRegA + " +  K ";
                            break;
                    }
                }
            }
            else
            {
                // ASC and BIN show the text constant; other types show the integer constant.
                if (_InstType == InstructionType.ASCII_Conversion ||
                    _InstType == InstructionType.Binary_Conversion)
                    str = _strConstantRegA;
                else
                    str = intConstantA.ToString();
            }



            // The address text height is kept so the tag name can go one line below it and the
            // live value one line above it.
            MeasureWidth = pGraphics.MeasureString(str, drawFont);
            operand_1_height = (int)MeasureWidth.Height;

            tmpY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(MeasureWidth.Height) / 2;
            // For ASC the A text starts 2 px inside the left edge, and for other types 8 px
            // outside it. Both use a width of half the box minus 5.
            if (InstType == InstructionType.ASCII_Conversion)
                rect = new Rectangle(
                this.Rectangle().Left + 2,
                tmpY,
                (this.Rectangle().Width / 2) - 5,
                Convert.ToInt32(MeasureWidth.Height));
            else
                rect = new Rectangle(
                this.Rectangle().Left - 8,
                tmpY,
                (this.Rectangle().Width / 2) - 5,
                Convert.ToInt32(MeasureWidth.Height));

            // format is the last StringFormat built in the name section, centred both ways, and it
            // is reused for all operand text.
            pGraphics.DrawString(str, drawFont,
                blackBrush, rect, format);

            // Set Draw Rectangle
            if(MeasureWidth.Width<operand_width)
                MeasureWidth.Width = operand_width;

            // The clickable area is centred on the drawn text cell and is as wide as the measured
            // text, but at least 40 px. For example, a cell at X = 92, width 45, has its centre at
            // 114; 30 px of text widens to 40, so the area spans X = 94 to 134.
            _rectAddressOperand1 = rect;
            x = rect.X + rect.Width / 2;
            _rectAddressOperand1.X = x - (int)MeasureWidth.Width / 2;
            _rectAddressOperand1.Width = (int)MeasureWidth.Width;
            // The font size is cached for IsPtInOperandAddressArea, which passes it to the operand
            // editor.
            _intOperandFontSize=cnt;

            // Set for Operand Editor
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            // Every paint overwrites the shared CommonConstants.objLadderOperandInfo with operand
            // A of this box (operand number 0). Readers see whatever box drew last.
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.intOperandType = _intAddressTypeRegA;
            CommonConstants.objLadderOperandInfo.strOperandText = str;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            // Set operand name Rectangle

            if (_intAddressTypeRegA == 0)
            {
                // A register A gets its tag name drawn one text-height below the address, in an
                // area sized like the address field. A constant A gets a zero-size tag-name area
                // instead, so Contains never matches it.
                MeasureWidth = pGraphics.MeasureString(_strTagNameRegA, drawFont);
                rect = new Rectangle(
                    this.Rectangle().Left - 8,
                    tmpY + operand_1_height,
                    (this.Rectangle().Width / 2) - 5,
                    Convert.ToInt32(MeasureWidth.Height));

                // Set Tag Name Rectangle

                if (MeasureWidth.Width < operand_width)
                    MeasureWidth.Width = operand_width;

                _rectTagNameOperand1 = rect;
                x = rect.X + rect.Width / 2;
                _rectTagNameOperand1.X = x - (int)MeasureWidth.Width / 2;
                _rectTagNameOperand1.Width = (int)MeasureWidth.Width;

                strShowTagName = GetDisplayTagNameString(_strTagNameRegA);
                pGraphics.DrawString(strShowTagName, drawFont,
                    blackBrush, _rectTagNameOperand1, format);
            }
            else
            {
                // With zero width and height, hit-testing and GetMatching_OperandInfoList find
                // nothing here while A is a constant.
                _rectTagNameOperand1.Width = 0;
                _rectTagNameOperand1.Height = 0;
            }

            // The value line is skipped while A still holds the default placeholder address. In
            // online mode without a controller link it shows "!". The format codes follow the
            // type: (2,0) for BIN, HEX↔ASCII, PACK and UNPACK, (1,1) for DNEG, and (0,0) for the
            // rest. The same choice is made in the non-online branch.
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        if (_InstType == InstructionType.Binary_Conversion ||
                            _InstType == InstructionType.HEX_ASCII ||
                            _InstType == InstructionType.ASCII_HEX||
                            _InstType == InstructionType.PACK ||
                            _InstType == InstructionType.UNPACK)
                        {
                            regA = FormatTagValueString(2, 0, _doubleTagValueRegA);
                        }
                        else if (_InstType == InstructionType.DWord_Seconds_Complement)
                        {
                            regA = FormatTagValueString(1, 1, _doubleTagValueRegA);
                        }
                        else
                        {
                            regA = FormatTagValueString(0, 0, _doubleTagValueRegA);
                        }
                    }
                    else
                        regA = "!";
                }
                else
                {
                    if (_InstType == InstructionType.Binary_Conversion ||
                            _InstType == InstructionType.HEX_ASCII ||
                            _InstType == InstructionType.ASCII_HEX||
                            _InstType == InstructionType.PACK||
                            _InstType == InstructionType.UNPACK)
                    {
                        regA = FormatTagValueString(2, 0, _doubleTagValueRegA);
                    }
                    else if (_InstType == InstructionType.DWord_Seconds_Complement)
                    {
                        regA = FormatTagValueString(1, 1, _doubleTagValueRegA);
                    }
                    else
                    {
                        regA = FormatTagValueString(0, 0, _doubleTagValueRegA);
                    }
                }
            }
            // A constant A never shows a value, even if one was formatted above.
            if (_intAddressTypeRegA == 1)
                regA = "";
            // Draw RegA Tag Value
            MeasureWidth = pGraphics.MeasureString(regA, drawFont);
            // The value is drawn one address-height above A's address, in the value colour; an
            // empty regA draws nothing visible.
            rect = new Rectangle(
                this.Rectangle().Left - 8,
                tmpY - operand_1_height,
                (this.Rectangle().Width / 2) - 5,
                Convert.ToInt32(MeasureWidth.Height));
            pGraphics.DrawString(regA, drawFont,
                    valueBrush, rect, format);


            //************* Operand RegB **********             
            string strB = "";

            // Operand B is always shown as its address text with an optional index suffix. B's
            // numeric constant is not drawn even when its address type is nonzero.
            if (intIndexTypeB == 0)
                strB = strAddressRegB;
            else
            {
                switch (intIndexTypeB)
                {
                    case 1:
                        strB = strAddressRegB + " +  I ";
                        break;
                    case 2:
                        strB = strAddressRegB + " +  J ";
                        break;
                    case 3:
                        strB = strAddressRegB + " +  K ";
                        break;
                }
            }

            MeasureWidth = pGraphics.MeasureString(strB, drawFont);
            operand_2_height = (int)MeasureWidth.Height;

            // B's text is centred vertically and starts 15 px right of the box's midpoint, in a
            // cell half the box wide.
            tmpY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(MeasureWidth.Height) / 2;
            rect = new Rectangle(
                this.Rectangle().Left + (this.Rectangle().Width / 2) + 15,
                tmpY,
                (this.Rectangle().Width / 2),
                Convert.ToInt32(MeasureWidth.Height));
          
            pGraphics.DrawString(strB, drawFont,
                blackBrush, rect, format);

            //Set Draw Rectangle

            if (MeasureWidth.Width < operand_width)
                MeasureWidth.Width = operand_width;

            // Same clickable sizing as A: centred on the text cell and at least 40 px wide. The
            // font size stored next is the same cnt as for A.
            _rectAddressOperand2 = rect;
            x = rect.X + rect.Width / 2;
            _rectAddressOperand2.X = x - (int)MeasureWidth.Width / 2;
            _rectAddressOperand2.Width = (int)MeasureWidth.Width;
            _intOperandFontSize = cnt;

            // Set TagName Rectangle
            MeasureWidth = pGraphics.MeasureString(_strTagNameRegB, drawFont);
            // B's tag name goes one line below its address, starting 12 px right of the midpoint.
            // Unlike A, it is drawn and given a clickable area whatever B's address type.
            rect = new Rectangle(
                this.Rectangle().Left + (this.Rectangle().Width / 2) + 12,
                tmpY + operand_2_height,
                (this.Rectangle().Width / 2),
                Convert.ToInt32(MeasureWidth.Height));

            if (MeasureWidth.Width < operand_width)
                MeasureWidth.Width = operand_width;

            _rectTagNameOperand2 = rect;
            x = rect.X + rect.Width / 2;
            _rectTagNameOperand2.X = x - (int)MeasureWidth.Width / 2;
            _rectTagNameOperand2.Width = (int)MeasureWidth.Width;

            strShowTagName = GetDisplayTagNameString(_strTagNameRegB);
            pGraphics.DrawString(strShowTagName, drawFont,
                    blackBrush, _rectTagNameOperand2, format);

            // B's value is skipped while B holds the default placeholder address. In online mode
            // the format code follows the type as for A. In offline and online-edit modes B always
            // uses (0,0). A constant B shows no value.
            if (strAddressRegB != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        if (_InstType == InstructionType.Binary_Conversion ||
                            _InstType == InstructionType.HEX_ASCII ||
                            _InstType == InstructionType.ASCII_HEX||
                            _InstType == InstructionType.PACK ||
                            _InstType == InstructionType.UNPACK)
                        {
                            regB = FormatTagValueString(2, 0, _doubleTagValueRegB);
                        }
                        else if (_InstType == InstructionType.DWord_Seconds_Complement)
                        {
                            regB = FormatTagValueString(1, 1, _doubleTagValueRegB);
                        }
                        else
                        {
                            regB = FormatTagValueString(0, 0, _doubleTagValueRegB);
                        }
                    }
                    else
                        regB = "!";
                }
                else
                {
                    regB = FormatTagValueString(0, 0, _doubleTagValueRegB);
                }
                if (_intAddressTypeRegB == 1)
                    regB = "";

                // Draw RegB Tag Value
                MeasureWidth = pGraphics.MeasureString(regB, drawFont);
                rect = new Rectangle(
                    this.Rectangle().Left + (this.Rectangle().Width / 2) + 12,
                    tmpY - operand_2_height,
                    (this.Rectangle().Width / 2),
                    Convert.ToInt32(MeasureWidth.Height));
                pGraphics.DrawString(regB, drawFont,
                    valueBrush, rect, format);
            }
            // Releases the font, both brushes and the pen created for this paint.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            pen.Dispose();
        }

        
        // Write Instruction
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager,TagManager objTagManager)
        {
            // This write order is the file layout ReadInstruction expects, so any change here
            // needs the matching change there.
            WriteCommonProperties(pFilestream);

            // Before each operand's own fields, the bound tag's direct address is written from its
            // ID; ReadInstruction turns it back into an ID with GetTagIDFromDirectAddress.
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);

            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            // Both forms of A's constant are always written, the integer as a double word and then
            // the text. ReadInstruction reads both for file version 6 and later.
            WriteDWord(pFilestream, _intConstantA);
            WriteStringToFile(pFilestream, _strConstantRegA);
            WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager,objTagManager);

            WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);
            WriteWord(pFilestream, _intAddressTypeRegB);
            WriteWord(pFilestream, _intIndexTypeB);
            WriteDWord(pFilestream, _intConstantB);
            // B has no text constant, so its double-word constant is followed directly by the data
            // size and then both tag names.
            WriteWord(pFilestream, _intDataSize);
            
            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);

            // The byte-order word is the final field and is present only for PACK and UNPACK, so a
            // reader must apply the same type test.
            if (InstType == InstructionType.PACK || InstType == InstructionType.UNPACK)
                WriteWord(pFilestream, _byteordervalue);
        }

        // Read Instruction
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager,TagManager objTagManager)
        {
            // The shared base properties come first, then the fields in exactly the order
            // WriteInstruction emits them.
            ReadCommonProperties(pFilestream);

            // Returns the tag ID matching the stored direct address. A negative result is retried
            // by tag name below when the file carries names.
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager,objTagManager);

            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            // Version 6 and later store both A constants. Older files store one: a string for ASC
            // and a double word for every other type. BIN boxes read from older files get the text
            // constant "H0000".
            if(Version>=6)
            {
                _intConstantA = ReadDWord(pFilestream);
                _strConstantRegA = ReadStringFromFile(pFilestream);
            }
            else
            {
                if(InstType==InstructionType.ASCII_Conversion)
                    _strConstantRegA = ReadStringFromFile(pFilestream);
                else
                    _intConstantA = ReadDWord(pFilestream);
                if (InstType == InstructionType.Binary_Conversion)
                    _strConstantRegA = "H0000";
            }
             _intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager,objTagManager);

            _strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
            _intIndexTypeB = ReadWord(pFilestream);
            _intConstantB = ReadDWord(pFilestream);

            _intDataSize = ReadWord(pFilestream);
            // Tag names exist only from file version 2. An operand whose ID could not be resolved
            // from its direct address is then looked up by name in the selected project.
            if (Version >= 2)
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);

                // Runs only when the direct-address lookup gave a negative ID, so a resolved ID is
                // never replaced by the name lookup.
                if (_intTagIDRegA < 0)
                    _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);

                if (_intTagIDRegB < 0)
                    _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
            }

            // Empty or default address means no tag
            if (_strAddressRegA.Length == 0)
                _intTagIDRegA = -1;

            if (_strAddressRegB.Length == 0)
                _intTagIDRegB = -1;

            // These checks run after the name lookup, so a placeholder address clears any ID that
            // lookup found.
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                _intTagIDRegA = -1;

            if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                _intTagIDRegB = -1;

            // Read last, matching the optional trailing word written for PACK and UNPACK.
            if (InstType == InstructionType.PACK || InstType == InstructionType.UNPACK)
            {
                _byteordervalue = ReadWord(pFilestream);
            }
        }

        /// <summary>
        /// Adds only operand A, and only when it is a register, to the list of addresses the
        /// monitor may write; B is never added.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            string str = "";
            CommonConstants.LadderMonitorTagInfo objTagInfo = new CommonConstants.LadderMonitorTagInfo();

            // Skipped entirely for a constant A; the entry carries A's current live value.
            if(_intAddressTypeRegA==0)
            {
                objTagInfo.TagAddress = _strAddressRegA;
                objTagInfo.value = _doubleTagValueRegA;
                objTagInfo.OperandType = 1;
                objTagInfo.InstType = _InstType;

                // Data type 2 for BIN, HEX↔ASCII, PACK and UNPACK, and 1 for the rest; DNEG
                // additionally gets data size 1, and every other type 0.
                if (InstType == InstructionType.HEX_ASCII ||
                    InstType == InstructionType.ASCII_HEX ||
                    InstType == InstructionType.Binary_Conversion ||
                    InstType == InstructionType.PACK ||
                    InstType == InstructionType.UNPACK)
                    objTagInfo.DataType = 2;
                else
                    objTagInfo.DataType = 1;

                if (InstType == InstructionType.DWord_Seconds_Complement)
                    objTagInfo.DataSize = 1;
                else
                    objTagInfo.DataSize = 0;

                // Entries are de-duplicated by address, so a register already listed by another
                // instruction is not added again.
                if(!IsTagAddressExists_WriteTagList(objArrayList,objTagInfo.TagAddress))
                    objArrayList.Add(objTagInfo);
            }
        }

        /// <summary>
        /// Adds each register operand to the monitor read list, de-duplicated by address. For DNEG
        /// each operand also adds its following register, because the value spans two words.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            string str = "";
            CommonConstants.LadderMonitorTagInfo objTagInfo;
            
            
            // A's entry has data type 0. Its data size is 1 only for DNEG, and that size decides
            // whether the second-word entry is added.
            if (_intAddressTypeRegA == 0)
            {
                objTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objTagInfo.TagAddress = _strAddressRegA;
                objTagInfo.value = 0;
                objTagInfo.OperandType = 1;
                objTagInfo.DataType = 0;

                objTagInfo.InstType = _InstType;

                if (InstType == InstructionType.DWord_Seconds_Complement)
                    objTagInfo.DataSize = 1;
                else
                    objTagInfo.DataSize = 0;
                if(!IsTagAddressExists_ReadTagList(objArrayList,objTagInfo.TagAddress))
                    objArrayList.Add(objTagInfo);

                // The second word's address comes from GetNextConsecativeAddressFor4BytesOperand
                // and is entered with data type 1 and data size 1.
                if (objTagInfo.DataSize == 1)
                {
                    str = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegA);
                    objTagInfo = new CommonConstants.LadderMonitorTagInfo();
                    objTagInfo.TagAddress = str;
                    objTagInfo.value = 0;
                    objTagInfo.OperandType = 1;
                    objTagInfo.DataType = 1;
                    objTagInfo.DataSize = 1;

                    objTagInfo.InstType = _InstType;

                    if (!IsTagAddressExists_ReadTagList(objArrayList, objTagInfo.TagAddress))
                        objArrayList.Add(objTagInfo);
                }
            }

            // B follows exactly the same rules as A.
            if (_intAddressTypeRegB == 0)
            {
                objTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objTagInfo.TagAddress = _strAddressRegB;
                objTagInfo.value = 0;
                objTagInfo.OperandType = 1;
                objTagInfo.DataType = 0;

                objTagInfo.InstType = _InstType;

                if (InstType == InstructionType.DWord_Seconds_Complement)
                    objTagInfo.DataSize = 1;
                else
                    objTagInfo.DataSize = 0;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objTagInfo.TagAddress))
                    objArrayList.Add(objTagInfo);

                if (objTagInfo.DataSize == 1)
                {
                    str = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegB);
                    objTagInfo = new CommonConstants.LadderMonitorTagInfo();
                    objTagInfo.TagAddress = str;
                    objTagInfo.value = 0;
                    objTagInfo.OperandType = 1;
                    objTagInfo.DataType = 1;
                    objTagInfo.DataSize = 1;

                    objTagInfo.InstType = _InstType;

                    if (!IsTagAddressExists_ReadTagList(objArrayList, objTagInfo.TagAddress))
                        objArrayList.Add(objTagInfo);
                }
            }
        }



        // Refresh Tag Values
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            // Matches addresses exactly with string.Equals. If A and B share an address, both
            // values are updated from one call.
            string str = "";
            str = _strAddressRegA;
            if (str.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }
            str = _strAddressRegB;
            if (str.Equals(strTagAddress))
            {
                _doubleTagValueRegB = NewTagValue;
            }
        }


        /// <summary>
        /// Hit-tests the cached rectangles in the order A address, A tag name, B address. B's tag
        /// name is tested separately afterwards, so a point inside it overrides an earlier match.
        /// On a hit it fills objLadderOperandInfo, converts the area to zoomed coordinates and
        /// returns true.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool bRet = false;
            int FieldType = 0, OperandNumber=0,
                OperandType=0;
            string TmpStr = "";
            Rectangle MyRect = new Rectangle();

            // Field type 0 marks an address field and 1 a tag-name field. The operand type stays 0
            // for tag-name hits.
            if (_rectAddressOperand1.Contains(pt))
            {
                OperandNumber = 0;
                FieldType = 0;

                OperandType = _intAddressTypeRegA;
                MyRect = _rectAddressOperand1;
                if (OperandType == 0)
                    TmpStr = _strAddressRegA;
                else
                {
                    if (_InstType == InstructionType.ASCII_Conversion ||
                        _InstType == InstructionType.Binary_Conversion)
                        TmpStr = _strConstantRegA;
                    else
                        TmpStr = _intConstantA.ToString();
                }
                bRet = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                OperandNumber = 0;
                FieldType = 1;
                MyRect = _rectTagNameOperand1;
                TmpStr = _strTagNameRegA;
                bRet = true;
            }
            else if (_rectAddressOperand2.Contains(pt))
            {
                FieldType = 0;
                OperandNumber = 1;
                OperandType = _intAddressTypeRegB;
                MyRect = _rectAddressOperand2;

                // A constant B is edited as its integer text.
                if(OperandType==0)
                    TmpStr = _strAddressRegB;
                else
                    TmpStr = _intConstantB.ToString();
                bRet = true;
            }

            if(_rectTagNameOperand2.Contains(pt))
            {
                FieldType = 1;
                OperandNumber = 1;
                MyRect = _rectTagNameOperand2;
                TmpStr = _strTagNameRegB;
                bRet = true;
            }

            // Fills the editor info: field type, operand number, operand type, the current text
            // and the font size cached by Draw.
            if(bRet)
            {
                objLadderOperandInfo.intFieldType = FieldType;
                objLadderOperandInfo.intOperandNumber = OperandNumber;
                objLadderOperandInfo.intOperandType = OperandType;
                objLadderOperandInfo.strOperandText = TmpStr;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                // Calculate Zoom Level - Textbox Rect
                Point ptTL = new Point(MyRect.X, MyRect.Y);
                // Both corners are mapped to zoomed coordinates separately, and the width and
                // height come from their difference. For example, if zoom doubles (10,10)–(50,30)
                // to (20,20)–(100,60), the box becomes 80×40.
                ptTL = GetZoomFromActual(ptTL);

                Point ptBR = new Point(MyRect.Right, MyRect.Bottom);
                ptBR = GetZoomFromActual(ptBR);

                int Width = ptBR.X - ptTL.X;
                int Height = ptBR.Y - ptTL.Y;

                objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
                objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
                objLadderOperandInfo.objOperandTextRect.Width = Width;
                objLadderOperandInfo.objOperandTextRect.Height = Height;

                return true;
            }

            return false;
        }

        /// <summary>
        /// For operand A, an ASC or BIN constant is stored as text; any other constant is parsed
        /// with Convert.ToInt32, so non-numeric text throws. A constant operand B is parsed with
        /// Convert.ToInt32 too.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // Any operand number other than 0 or 1 leaves the box unchanged. For a constant A the
            // field type is not consulted.
            if(objLadderOperandInfo.intOperandNumber==0)
            {
                if (objLadderOperandInfo.intOperandType == 0)
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegA = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegA = objLadderOperandInfo.strOperandText;
                }
                else if (_InstType == InstructionType.ASCII_Conversion ||
                    _InstType == InstructionType.Binary_Conversion)
                    _strConstantRegA = objLadderOperandInfo.strOperandText;
                else
                    _intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
            else if(objLadderOperandInfo.intOperandNumber==1)
            {
                // A nonzero operand type sends B's text to Convert.ToInt32; otherwise the field
                // type picks address (0) or tag name.
                if (objLadderOperandInfo.intOperandType != 0)
                    _intConstantB = Convert.ToInt32(objLadderOperandInfo.strOperandText);
                else if (objLadderOperandInfo.intFieldType == 0)
                    _strAddressRegB = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegB = objLadderOperandInfo.strOperandText;
            }
        }

        /// <summary>
        /// Every instruction type handled here reports that it supports operand editing.
        /// </summary>
        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }

        /// <summary>
        /// Only IDs greater than zero are looked up, so unbound operands (-1) keep their current
        /// names.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            if (_intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);

            if (_intTagIDRegB > 0)
                _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
        }

        /// <summary>
        /// Picks the cached rectangle from the info's field type (0 address, 1 tag name) and
        /// operand number (0 = A, 1 = B), then writes its zoomed bounds back into the info. An
        /// unmatched combination uses an empty rectangle at the origin. It always returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt,ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle MyRect = new Rectangle();

            if (objLadderOperandInfo.intFieldType == 0)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    MyRect = _rectAddressOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    MyRect = _rectAddressOperand2;
                }
            }
            else if(objLadderOperandInfo.intFieldType==1)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    MyRect = _rectTagNameOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    MyRect = _rectTagNameOperand2;
                }
            }
            // Calculate Zoom Level - Textbox Rect
            Point ptTL = new Point(MyRect.X, MyRect.Y);
            // The same corner-by-corner zoom mapping as in IsPtInOperandAddressArea.
            ptTL = GetZoomFromActual(ptTL);

            Point ptBR = new Point(MyRect.Right, MyRect.Bottom);
            ptBR = GetZoomFromActual(ptBR);

            int Width = ptBR.X - ptTL.X;
            int Height = ptBR.Y - ptTL.Y;

            objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
            objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
            objLadderOperandInfo.objOperandTextRect.Width = Width;
            objLadderOperandInfo.objOperandTextRect.Height = Height;

            return true;
        }

        /// <summary>
        /// Collects zoom-adjusted operand areas in the order A address, A tag name, B address, B
        /// tag name. Address areas are always added; tag-name areas only for register operands.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle
                MyRect = new Rectangle();

            MyRect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref MyRect);
            objRectList.Add(MyRect);
            // A constant A's tag-name area is zero-sized by Draw, and it is left out here.
            if (_intAddressTypeRegA == 0)
            {
                MyRect = new Rectangle();
                MyRect = _rectTagNameOperand1;
                GetActualRectForZoomLevel(ref MyRect);
                objRectList.Add(MyRect);
            }
            MyRect = new Rectangle();
            MyRect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref MyRect);
            objRectList.Add(MyRect);
            if(_intAddressTypeRegB==0)
            {
                MyRect = new Rectangle();
                MyRect = _rectTagNameOperand2;
                GetActualRectForZoomLevel(ref MyRect);
                objRectList.Add(MyRect);
            }
        }

        /// <summary>
        /// Adds one entry per instruction type, named by the enum value's text and counted as 2
        /// bytes, unless an equal entry is already present.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objInst = new CommonConstants.LadderInstructionListInfo();

            objInst.intBytes = 2;
            objInst.InstType = _InstType;
            objInst.Instruction_Name = Convert.ToString(_InstType);
            if(!IsInstructionPresent(objList,objInst))
                objList.Add(objInst);
        }

        /// <summary>
        /// For each register operand, builds an address entry with its clickable area. The
        /// instruction's enum name must equal InstructionName (for example "PACK"). With Add = 0
        /// the entry goes into objList if not already present; with Add = 1 it goes into
        /// objFindList without a duplicate check. Any other Add value adds nothing.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add,ref ArrayList objFindList)
        {
            CommonConstants.LadderAddressListInfo objAddress = new CommonConstants.LadderAddressListInfo();

            if (intAddressTypeRegA == 0)
            {
                objAddress = new CommonConstants.LadderAddressListInfo();
                objAddress.intOperandType = 1;
                objAddress.strOperandText = strAddressRegA;
                objAddress.intOperandNumber = 0;
                objAddress.intShapeID = (int) this._shapeID;
                objAddress.intObjectID = (int)ObjectID;
                objAddress.InstType = _InstType;
                objAddress.objRect = _rectAddressOperand1;
                objAddress.intBytes = 2;

                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objAddress))
                    {
                        if (Convert.ToString(objAddress.InstType) == InstructionName)
                            objList.Add(objAddress);
                    }
                }
                else if (Add == 1)
                {
                    if (Convert.ToString(objAddress.InstType) == InstructionName)
                        objFindList.Add(objAddress);
                }
            }

            if (_intAddressTypeRegB == 0)
            {
                objAddress = new CommonConstants.LadderAddressListInfo();
                objAddress.intOperandType = 1;
                objAddress.strOperandText = strAddressRegB;
                objAddress.intOperandNumber = 1;
                objAddress.intShapeID = (int) this._shapeID;
                objAddress.intObjectID = (int)ObjectID;
                objAddress.InstType = _InstType;
                objAddress.objRect = _rectAddressOperand2;
                objAddress.intBytes = 2;

                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objAddress))
                    {
                        if (Convert.ToString(objAddress.InstType) == InstructionName)
                            objList.Add(objAddress);
                    }
                }
                else if (Add == 1)
                {
                    if (Convert.ToString(objAddress.InstType) == InstructionName)
                        objFindList.Add(objAddress);
                }
            }
        }

        /// <summary>
        /// Compares the raw address text of both operands whatever their address type.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            if (_strAddressRegA == strAddress)
                return true;
            else if (_strAddressRegB == strAddress)
                return true;
            else
                return false;
        }

        /// <summary>
        /// When A's tag ID matches, the result is A's address-type test and B is not examined. B's
        /// ID counts only when A's differs.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            if (intTagIDRegA == TagID)
            {
                if (intAddressTypeRegA == 0)
                    return true;
            }
            else if (intTagIDRegB == TagID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For each operand whose bound tag ID appears in lstConvertAppTagId, moves the operand
        /// onto the default register tag and logs the old and new tag names with the rung and line.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung,int line)
        {
            string oldtagname;

            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                oldtagname = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                // Each replacement is conditional: the ID only if the default ID is positive, the
                // address only if it is exactly 6 characters, and the name only if it is
                // non-empty.
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;

                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;

                Conversion_LogMessage(strName, oldtagname, _strTagNameRegA, rung, line);
            }

            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {
                oldtagname = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;

                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;

                Conversion_LogMessage(strName, oldtagname, _strTagNameRegB, rung, line);
            }
        }

        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions( string strOldAddress, string strNewAddress,string strNewName)
        {
            // The match is exact and ignores the address type, so an operand whose stored address
            // text matches is renamed even if it is a constant.
            if (_strAddressRegA == strOldAddress)
            {
                _strAddressRegA = strNewAddress;
                _strTagNameRegA = strNewName;
            }
            if (_strAddressRegB == strOldAddress)
            {
                _strAddressRegB = strNewAddress;
                _strTagNameRegB = strNewName;
            }
        }

        /// <summary>
        /// Lists register operands with address, tag name, operand number and a 2-byte size,
        /// skipping entries IsOperandExists already finds in the list.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objLadderOperandInfo;

            if (intAddressTypeRegA == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = 1;
                objLadderOperandInfo.strOperandText = strAddressRegA;
                objLadderOperandInfo.strOperandName = strTagNameRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (!IsOperandExists(objList, objLadderOperandInfo))
                    objList.Add(objLadderOperandInfo);
            }
            if(_intAddressTypeRegB==0)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = 1;
                objLadderOperandInfo.strOperandText = strAddressRegB;
                objLadderOperandInfo.strOperandName = strTagNameRegB;
                objLadderOperandInfo.intOperandNumber = 1;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (!IsOperandExists(objList, objLadderOperandInfo))
                    objList.Add(objLadderOperandInfo);
            }
        }

        /// <summary>
        /// Entries wider than 2 bytes are ignored, since this instruction's operands are listed as
        /// 2-byte elsewhere. Otherwise each register operand whose address matches exactly takes
        /// TagID.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            if (NoOfBytes > 2)
                return;

            if (intAddressTypeRegA == 0)
            {
                if (strAddress == strAddressRegA)
                    intTagIDRegA = TagID;
            }
            if (_intAddressTypeRegB == 0)
            {
                if (strAddress == strAddressRegB)
                    intTagIDRegB = TagID;
            }
        }

        /// <summary>
        /// Binds an address and tag ID only to a register operand that still holds the default
        /// placeholder address and whose tag name equals strName.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            if (intAddressTypeRegA == 0)
            {
                if (strAddressRegA == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegA == strName)
                    {
                        // The address must pass IsAddressValid for this operand's index (0 for A,
                        // 1 for B) before the ID and address are stored.
                        if (IsAddressValid(strAddress, 0))
                        {
                            intTagIDRegA = TagID;
                            strAddressRegA = strAddress;
                        }
                    }
                }
            }
            if (_intAddressTypeRegB == 0)
            {
                if (strAddressRegB == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegB == strName)
                    {
                        if (IsAddressValid(strAddress, 1))
                        {
                            intTagIDRegB = TagID;
                            strAddressRegB = strAddress;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when any register operand has an empty or placeholder address. Constant
        /// operands always count as defined.
        /// </summary>
        public override bool IsOperandDefined()
        {
            if (intAddressTypeRegA == 0)
            {
                if (_strAddressRegA.Length == 0)
                    return false;
                if(_strAddressRegA==CommonConstants.strDefaultTagAddress)
                    return false;
            }

            if (_intAddressTypeRegB == 0)
            {
                if (_strAddressRegB.Length == 0)
                    return false;
                if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same selection and de-duplication as GetOperandAddressList, but each entry's text is the
        /// tag name instead of the address.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objLadderOperandInfo;

            if (intAddressTypeRegA == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = 1;
                objLadderOperandInfo.strOperandText = strTagNameRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (!IsOperandExists(objList, objLadderOperandInfo))
                    objList.Add(objLadderOperandInfo);
            }
            if (_intAddressTypeRegB == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = 1;
                objLadderOperandInfo.strOperandText = strTagNameRegB;
                objLadderOperandInfo.intOperandNumber = 1;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (!IsOperandExists(objList, objLadderOperandInfo))
                    objList.Add(objLadderOperandInfo);
            }
        }

        /// <summary>
        /// Type 0 matches str against register addresses, and any other Type against tag names.
        /// Each exact match adds that field's zoom-adjusted rectangle to objList.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type,string str, ref ArrayList objList)
        {
            Rectangle objRect;

            if (Type == 0)
            {
                if (intAddressTypeRegA == 0)
                {
                    if (str == strAddressRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (_intAddressTypeRegB == 0)
                {
                    if (str == strAddressRegB)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand2;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
            }
            else
            {
                if (intAddressTypeRegA == 0)
                {
                    if (str == strTagNameRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (_intAddressTypeRegB == 0)
                {
                    if (str == strTagNameRegB)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand2;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
            }
        }

        /// <summary>
        /// Checks A's address, then A's tag name, then B's address and tag name, stopping at the
        /// first hit. Constant operands are never searched. The match rules come from Find and
        /// flags.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool bFind = false;
            if (intAddressTypeRegA == 0)
            {
                bFind = Find(strAddressRegA, strFind, flags);
                if(!bFind)
                    bFind = Find(strTagNameRegA, strFind, flags);
            }
            if (!bFind)
            {
                if (_intAddressTypeRegB == 0)
                {
                    bFind = Find(strAddressRegB, strFind, flags);
                    if(!bFind)
                        bFind = Find(strTagNameRegB, strFind, flags);
                }
            }
            return bFind;
        }

        /// <summary>
        /// MatchCount is a running count shared across calls, and only the match whose count equals
        /// pos is replaced. For example, if pos = 2 and MatchCount enters as 1, a match on A raises
        /// it to 2, replaces A and returns true. A match that does not reach pos still increments
        /// the count and the search goes on to B.
        /// </summary>
        public override bool ReplaceString(int Type,string strFind, string strReplace, ref int MatchCount,int pos)
        {
            if (Type == 0)
            {
                if (intAddressTypeRegA == 0)
                {
                    if (strFind == strAddressRegA)
                    {
                        // Incremented before the comparison, so the first match in the whole
                        // search is number 1.
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strAddressRegA = strReplace;
                            return true;
                        }
                    }
                }
                if (_intAddressTypeRegB == 0)
                {
                    if (strFind == strAddressRegB)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strAddressRegB = strReplace;
                            return true;
                        }
                    }
                }
            }
            else
            {
                if (intAddressTypeRegA == 0)
                {
                    if (strFind == strTagNameRegA)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strTagNameRegA = strReplace;
                            return true;
                        }
                    }
                }
                if (_intAddressTypeRegB == 0)
                {
                    if (strFind == strTagNameRegB)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strTagNameRegB = strReplace;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds every register operand with its object ID and table size, without any duplicate
        /// check.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objLadderOperandInfo;
            if (intAddressTypeRegA == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderTagAddressInfo();
                objLadderOperandInfo.intOperandType = 1;
                objLadderOperandInfo.strOperandText = strAddressRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;
                objLadderOperandInfo.intObjectID = (int)this.ObjectID;
                objLadderOperandInfo.intTableSize = this.intDataSize;

                objList.Add(objLadderOperandInfo);
            }
            if (_intAddressTypeRegB == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderTagAddressInfo();
                objLadderOperandInfo.intOperandType = 1;
                objLadderOperandInfo.strOperandText = strAddressRegB;
                objLadderOperandInfo.intOperandNumber = 1;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;
                objLadderOperandInfo.intObjectID = (int)this.ObjectID;
                objLadderOperandInfo.intTableSize = this.intDataSize;

                objList.Add(objLadderOperandInfo);
            }
        }


        /// <summary>
        /// Returns the wiring point on the left edge for 0 and on the right edge for 1. Any other
        /// value falls back to the left point. Both sit at half the cell height, level with the
        /// stubs drawn in Draw.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            Point pt = new Point();
            int width = CommonConstants.objRungManager.CellWidth;
            int height = CommonConstants.objRungManager.CellHeight;

            pt.X = Rectangle().X;
            pt.Y = Rectangle().Y + height / 2;

            switch (Which)
            {
                case 0:
                    return pt;
                case 1:
                    Point pt2 = new Point();
                    pt2.X = Rectangle().Right;
                    pt2.Y = Rectangle().Y + height / 2;
                    return pt2;

                default:
                    return pt;
            }
        }

        /// <summary>
        /// True only for HEX→ASCII, ASCII→HEX, PACK and UNPACK, the types whose box shows the "(
        /// n=… )" count.
        /// </summary>
        public bool IsDataSizeSupported()
        {
            if (InstType == InstructionType.HEX_ASCII ||
                InstType == InstructionType.ASCII_HEX ||
                InstType == InstructionType.PACK ||
                InstType == InstructionType.UNPACK)
                return true;
            else
                return false;
        }
    }
}
