/*
 * Models a timer box in a ladder diagram, with a preset operand and a timer register operand. The
 * preset can be a tag address or an integer constant, chosen by _intAddressTypePresetReg. The box
 * is shown as TON, TOFF or TSS according to the instruction type. Draw lays out the operand text
 * and records the hit rectangles; hit-testing, in-place editing and rectangle-reporting methods
 * read those rectangles later, so they depend on a prior Draw. WriteInstruction and
 * ReadInstruction store the fields in one fixed order, with tag names added from file version 2.
 * The remaining overrides let editor-wide address, tag, search, replace and monitoring passes
 * inspect or rewrite the two operands, and most of them skip the preset when it holds a constant.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;

namespace ClassList
{
    /// <summary>
    /// Marked serializable so the instruction and all its operand fields can be serialized along
    /// with the rest of the ladder object graph.
    /// </summary>
    [Serializable()]
    public class TimerInstruction : LadderInstruction
    {
        /// <summary>
        /// Preset operand state. When the preset is a constant, the address, name and tag ID fields
        /// below are not used by drawing, lookup or hit-testing.
        /// </summary>
        private string _strTagAddressPresetReg = "";
        private string _strTagCommentPresetReg = "";
        private string _strTagNamePresetReg = "";
        /// <summary>
        /// Selects the preset form. 0 means the preset is the tag address in
        /// _strTagAddressPresetReg. Any other value makes Draw show _intPresetConstant instead, and
        /// makes the list, find and replace methods skip the preset.
        /// </summary>
        private int _intAddressTypePresetReg = 0;
        /// <summary>
        /// Integer preset that is shown, edited and saved when the preset is not an address. It is
        /// written as a DWord, unlike the Word-sized type and index fields.
        /// </summary>
        private int _intPresetConstant = 0;
        /// <summary>
        /// Index modifier for an address preset: 0 is plain, and 1, 2 and 3 make Draw append " +  I
        /// ", " +  J " or " +  K " to the address. Other values leave the preset text empty.
        /// </summary>
        private int _intIndexType = 0;
        /// <summary>
        /// Tag ID bound to the preset address. -1 means unbound, and ReadInstruction resets it to
        /// -1 whenever the address is empty or equals the default address.
        /// </summary>
        private int _intTagIDPresetReg = 0;
        /// <summary>
        /// Last known value of the preset register. Draw shows it above the operand,
        /// RefreshTagValues updates it, and GetWritableTagAddressList reports it.
        /// </summary>
        private double _doubleValuePresetReg = 0;

        /// <summary>
        /// Timer register operand. Unlike the preset, it is always an address, so every list, find
        /// and replace method includes it.
        /// </summary>
        private string _strTagAddressTimerReg = "";
        private string _strTagCommentTimerReg = "";
        private string _strTagNameTimerReg = "";
        /// <summary>
        /// Tag ID bound to the timer address, with the same -1 convention as the preset ID.
        /// </summary>
        private int _intTagIDTimerReg = 0;
        /// <summary>
        /// Last known value of the timer register. Draw shows it above the timer address, and
        /// RefreshTagValues updates it while online.
        /// </summary>
        private double _doubleValueTimerReg = 0;

        /// <summary>
        /// Font size that Draw last used for the operand text. It is passed on to operand editors
        /// through LadderOperandInfo so that an edit box can match the drawn text.
        /// </summary>
        private int _intOperandFontSize = 0;

        public string strTagAddressPresetReg
        {
            get
            { return this._strTagAddressPresetReg; }
            set
            { this._strTagAddressPresetReg = value; }
        }

        public string strTagCommentPresetReg
        {
            get
            { return this._strTagCommentPresetReg; }
            set
            { this._strTagCommentPresetReg = value;   }
        }

        public string strTagNamePresetReg
        {
            get
            { return this._strTagNamePresetReg; }
            set
            { this._strTagNamePresetReg = value; }
        }
        public string strTagAddressTimerReg
        {
            get
            { return this._strTagAddressTimerReg; }
            set
            { this._strTagAddressTimerReg = value; }
        }

        public string strTagCommentTimerReg
        {
            get
            { return this._strTagCommentTimerReg; }
            set
            { this._strTagCommentTimerReg = value; }
        }
        public string strTagNameTimerReg
        {
            get
            { return this._strTagNameTimerReg; }
            set
            { this._strTagNameTimerReg = value; }
        }

        public int intTagIDPresetReg
        {
            get
            { return this._intTagIDPresetReg; }
            set
            { this._intTagIDPresetReg = value; }
        }
        public int intTagIDTimerReg
        {
            get
            { return this._intTagIDTimerReg; }
            set
            { this._intTagIDTimerReg = value; }
        }
       
        public int intAddressTypePresetReg
        {
            get
            { return this._intAddressTypePresetReg; }
            set
            { this._intAddressTypePresetReg = value; }
        }
        /// <summary>
        /// The constant is shown in the box, and returned as text by the hit-test, only while
        /// intAddressTypePresetReg is nonzero.
        /// </summary>
        public int intPresetConstant
        {
            get
            { return this._intPresetConstant; }
            set
            { this._intPresetConstant = value; }
        }

        public int intIndexType
        {
            get
            { return this._intIndexType; }
            set
            { this._intIndexType = value; }
        }

        public double doubleValuePresetReg
        {
            get
            { return this._doubleValuePresetReg; }
            set
            { this._doubleValuePresetReg = value; }
        }

        public double doubleValueTimerReg
        {
            get
            { return this._doubleValueTimerReg; }
            set
            { this._doubleValueTimerReg = value; }
        }

        /// <summary>
        /// Hit rectangles for the preset address and name, and below for the timer address and
        /// name. Draw rebuilds them on every paint in its own drawing coordinates. Until the first
        /// Draw they are empty, so no point hits them.
        /// </summary>
        private Rectangle _rectAddressOperand1 = new Rectangle();
        private Rectangle _rectTagNameOperand1 = new Rectangle();

        private Rectangle _rectAddressOperand2 = new Rectangle();
        private Rectangle _rectTagNameOperand2 = new Rectangle();

        /// <summary>
        /// Builds a new timer with default operands: preset address "D00000", timer address
        /// "T00000", and bracketed comments. Because the address type is set to 1, the preset
        /// starts as the constant 100 rather than the address. Both tag IDs start at -1 (unbound),
        /// and both tag names start empty.
        /// </summary>
        public TimerInstruction(int DrawMode, Point ptTL, Point ptBR,InstructionType Type)
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
           
            _shapeID = DrawingObjects.TIMER_INSTRUCTION;
            _strTagAddressPresetReg = "D00000";
            _strTagCommentPresetReg = "( Preset )";
            _strTagAddressTimerReg = "T00000";
            _strTagCommentTimerReg = "( Timer )";
            _strTagNamePresetReg      = "";
            _strTagNameTimerReg = "";

            _intTagIDTimerReg = -1;
            _intTagIDPresetReg = -1;
            _intAddressTypePresetReg = 1;
            _intPresetConstant = 100;
            _intIndexType = 0;
            _doubleValuePresetReg = 0;
            _doubleValueTimerReg = 0;
        }

        /// <summary>
        /// Copy constructor. It takes the position, instruction type, operand texts, tag IDs, index
        /// and constant, and the cached values from objCIS. Hit rectangles and the font size are
        /// not copied; the next Draw recomputes them.
        /// </summary>
        public TimerInstruction(int DrawMode, TimerInstruction objCIS)
            : base(DrawMode, objCIS._InstType)
        {
            ShapeTL = objCIS.ShapeTL;
            ShapeBR = objCIS.ShapeBR;

            _shapeID = DrawingObjects.TIMER_INSTRUCTION;
            _strTagAddressPresetReg = objCIS._strTagAddressPresetReg;
            _strTagCommentPresetReg = objCIS._strTagCommentPresetReg;
            _intAddressTypePresetReg = objCIS._intAddressTypePresetReg;
            _intPresetConstant = objCIS._intPresetConstant;
            _intIndexType = objCIS._intIndexType;
            _intTagIDPresetReg= objCIS._intTagIDPresetReg;

            _strTagAddressTimerReg = objCIS._strTagAddressTimerReg;
            _strTagCommentTimerReg = objCIS._strTagCommentTimerReg;
            _intTagIDTimerReg = objCIS._intTagIDTimerReg;

            _doubleValuePresetReg = objCIS._doubleValuePresetReg;
            _doubleValueTimerReg = objCIS._doubleValueTimerReg;

            _strTagNamePresetReg = objCIS._strTagNamePresetReg;
            _strTagNameTimerReg = objCIS._strTagNameTimerReg;
        }

        /// <summary>
        /// Positions the shape from raw corner coordinates and puts it on z-level 0. Operand
        /// strings keep their field initializers (empty), and the address type stays 0, so the
        /// preset counts as an address until something else sets it.
        /// </summary>
        public TimerInstruction(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;

            _doubleValuePresetReg = 0;
            _doubleValueTimerReg = 0;
            
            _shapeID = DrawingObjects.TIMER_INSTRUCTION;
        }

        /// <summary>
        /// Builds a timer with caller-supplied operands. With PresetAddressType 0 it keeps
        /// strAddressPreset and stores 100 as the constant. With any other type it keeps
        /// intPresetConstant and blanks the preset address, so address-based lookups cannot match
        /// it.
        /// </summary>
        public TimerInstruction(int DrawMode, Point ptTL, Point ptBR, InstructionType Type, int PresetAddressType, string strAddressPreset,int intPresetConstant, string strAddressTimer )
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;

            _shapeID = DrawingObjects.TIMER_INSTRUCTION;
            _strTagCommentPresetReg = "( Preset )";
            _strTagAddressTimerReg = strAddressTimer;
            _strTagCommentTimerReg = "( Timer )";
            _strTagNamePresetReg = "";
            _strTagNameTimerReg = "";

            _intTagIDTimerReg = -1;
            _intTagIDPresetReg = -1;
            _intAddressTypePresetReg = PresetAddressType;
            // Only one of the address and the constant carries the caller's value; which one
            // depends on the address type checked here.
            if (_intAddressTypePresetReg == 0)
            {
                _strTagAddressPresetReg = strAddressPreset;
                _intPresetConstant = 100;
            }
            else
            {
                _intPresetConstant = intPresetConstant;
                _strTagAddressPresetReg = "";
            }
            _intIndexType = 0;
            _doubleValuePresetReg = 0;
            _doubleValueTimerReg = 0;
            _strTagNamePresetReg = "";
            _strTagNameTimerReg = "";
        }

        /// <summary>
        /// Paints the timer box. The instruction type becomes a centred label, the preset sits in
        /// the left half and the timer register in the right half. Each operand has its address or
        /// constant on the middle line, the tag name one text height below and the live value one
        /// text height above. Along the way it sets the four hit rectangles and the font size, and
        /// fills the shared CommonConstants.objLadderOperandInfo with the preset operand.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            int intFontSize1 = 0;
            int intFontSize2 = 0;
            int intTagAddressTextPointX = 0;
            int y1 = 0;
            int intCellWidth = 0;
            int intCellHeight = 0;
            int GenTagAdd1FontHeight = 0;
            int intPresetTagAdd2FontHeight = 0;
            // Horizontal inset in pixels between the cell edge and the box outline. The short
            // connection stubs at each side are drawn across this gap.
            int x = 6;
            SizeF MessageStringSize;
            string strPresetTagAddressDescription = "";
            string strGenTagDescription = "";
            string strCurrentTagAddress2 = "T0000";

            intCellWidth = CommonConstants.objRungManager.CellWidth;
            intCellHeight = CommonConstants.objRungManager.CellHeight;

            // The left and right connection points sit at half a cell height below the top, the
            // same y that GetTimerIOPoint returns, so rung wires meet the stubs.
            Point ptLeftOuter = new Point(this.Rectangle().X, this.Rectangle().Y + intCellHeight / 2);
            Point ptLeftInner = new Point(ptLeftOuter.X + x, ptLeftOuter.Y);
            Point ptRightInner = new Point(this.Rectangle().Right - x, this.Rectangle().Y + intCellHeight / 2);
            Point ptRightOuter = new Point(this.Rectangle().Right, ptRightInner.Y);

            Pen dataPen = null;

            // Debug overlay. A yellow fill marks the current step. A red 8x8 dot marks a
            // breakpoint, centred horizontally and starting 4 pixels below the top plus 8. All
            // three GDI objects are disposed at the end of this block.
            if (CommonConstants.g_debugMode > 0)
            {
                int X = 0, Y = 0, W1 = 0, H1 = 0;
                Point D = new Point();
                int breakpointX = 8, breakpointY = 8;
                Pen debugPen = new Pen(Color.Black, 1);
                Brush BkBrush1 = new SolidBrush(Color.Yellow);
                Brush BkBrush2 = new SolidBrush(Color.Red);

                X = _shapeTL.X + 2;
                Y = _shapeTL.Y + 2;
                W1 = _shapeBR.X - _shapeTL.X - 2;
                H1 = _shapeBR.Y - _shapeTL.Y - 2;
                D.X = _shapeTL.X + W1 / 2 - breakpointX / 2;
                D.Y = _shapeTL.Y + 8 - breakpointY / 2;

                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(BkBrush1, X, Y, W1, H1);
                }

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(debugPen, D.X, D.Y, breakpointX, breakpointY);
                    pGraphics.FillEllipse(BkBrush2, D.X, D.Y, breakpointX, breakpointY);
                }

                BkBrush1.Dispose();
                BkBrush2.Dispose();
                debugPen.Dispose();
            }


            intFontSize1 = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);

            int iResWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            // Font size depends on the primary screen width. For example, with PageScale 1.5, a
            // screen at most 800 wide gives (int)10.5 = 10 and a wider screen gives (int)12.0 =
            // 12.
            if (iResWidth <= 800)
            {
                intFontSize1 = (int)(pGraphics.PageScale * 7);
                intTagAddressTextPointX = 35;
            }
            else
            {
                intFontSize1 = (int)(pGraphics.PageScale * 8);
                intTagAddressTextPointX = 40;
            }

            Font drawFont = new Font("MS Sans Serif", intFontSize1);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            // Offline and in online edit, the displayed values are pulled from the data monitor
            // cache on each paint. In plain online mode the values come from RefreshTagValues
            // instead, and the pen colour shows whether PLC communication is up.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                       dataPen = new Pen(Color.Black, 1);
                       _doubleValuePresetReg = CommonConstants.GetTagValueFromDataMonitorData(_strTagAddressPresetReg);
                       _doubleValueTimerReg = CommonConstants.GetTagValueFromDataMonitorData(_strTagAddressTimerReg);
                    break;
                

                case LadderEditorMode.MODE_ONLINE:
                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        dataPen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    }
                    else
                    {
                        dataPen =  new Pen(Color.Black, 1);
                    }
                  break;
              }

            // The outline is inset by x on each side and by 3 pixels top and bottom, leaving the
            // stubs outside it.
            pGraphics.DrawRectangle(dataPen,this.Rectangle().X + x, this.Rectangle().Y + 3, this.Rectangle().Width - x*2, this.Rectangle().Height - 6);

            pGraphics.DrawLine(dataPen, ptLeftOuter, ptLeftInner);
            pGraphics.DrawLine(dataPen, ptRightInner, ptRightOuter);

            // Maps the instruction type to its box label. Any other type leaves the label empty.
            switch (InstType)
            {
                case InstructionType.OnDelayTimer:
                  strGenTagDescription = "TON";
                  break;

                case InstructionType.OffDelayTimer:
                  strGenTagDescription = "TOFF";
                  break;
   
                case InstructionType.SingleShotTimer:
                  strGenTagDescription = "TSS";
                  break;
            }
            
            SizeF FunctionDescriptionSize = pGraphics.MeasureString(strGenTagDescription, drawFont);
            y1 = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(FunctionDescriptionSize.Height) / 2;
            Rectangle layoutRectangle1 = new Rectangle(_shapeTL.X + 2, y1, this.Rectangle().Width, Convert.ToInt32(FunctionDescriptionSize.Height));

            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Center;
            format1.LineAlignment = StringAlignment.Center;
            pGraphics.DrawString(strGenTagDescription, drawFont, blackBrush, layoutRectangle1, format1);

            string strPresetTagCommentDescription1 = "";
            // Builds the middle-line preset text: the address with an optional index suffix, or
            // the constant as decimal text.
            if (intAddressTypePresetReg == 0)
            {
                if (intIndexType == 0)
                    strPresetTagCommentDescription1 = _strTagAddressPresetReg;
                else
                {
                    switch (intIndexType)
                    {
                        case 1: strPresetTagCommentDescription1 = _strTagAddressPresetReg + " +  I "; break;
                        case 2: strPresetTagCommentDescription1 = _strTagAddressPresetReg + " +  J "; break;
                        case 3: strPresetTagCommentDescription1 = _strTagAddressPresetReg + " +  K "; break;
                    }
                }
            }
            else
            {
                strPresetTagCommentDescription1 = _intPresetConstant.ToString();
            }

            // When the preset text is empty, a sample address is measured instead, so the line
            // keeps a normal text height and the rows above and below stay in place.
            MessageStringSize = pGraphics.MeasureString(strPresetTagCommentDescription1, drawFont);
            if (strPresetTagCommentDescription1.Length == 0)
                MessageStringSize = pGraphics.MeasureString(strCurrentTagAddress2, drawFont);

            GenTagAdd1FontHeight = (int)MessageStringSize.Height;
            // Vertically centres the preset text on the box. For example, a top of 100, a height
            // of 60 and a text height of 14 give y1 = 100 + 30 - 7 = 123.
            y1 = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(MessageStringSize.Height) / 2;

            if (intAddressTypePresetReg == 0)
            {
                layoutRectangle1 = new Rectangle(this.Rectangle().Left - 5, y1, this.Rectangle().Width / 2 - 5, Convert.ToInt32(MessageStringSize.Height));
            }
            else
            {
                layoutRectangle1 = new Rectangle(this.Rectangle().Left - 5, y1, this.Rectangle().Width / 2 - 5, Convert.ToInt32(MessageStringSize.Height));
            }

            pGraphics.DrawString(strPresetTagCommentDescription1, drawFont, blackBrush, layoutRectangle1, format1);

            // The hit rectangle keeps the layout's vertical extent but is re-centred on the layout
            // centre with the measured text width, at least 40. For example, layout X 95 and width
            // 60 give centre 125, and a text width of 30 is raised to 40, so X = 105 and width =
            // 40.
            if ((int)MessageStringSize.Width < 40)
                MessageStringSize.Width = 40;
            _rectAddressOperand1 = layoutRectangle1;
            intTagAddressTextPointX = layoutRectangle1.X + (layoutRectangle1.Width/2);
            _rectAddressOperand1.X = intTagAddressTextPointX - (int)MessageStringSize.Width / 2;
            _rectAddressOperand1.Width = (int)MessageStringSize.Width;
            _intOperandFontSize = intFontSize1;

            // Publishes the preset operand (operand 0), its text, rectangle, font size and operand
            // type to the shared operand info object. Each paint of any timer overwrites it.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strPresetTagCommentDescription1;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
            CommonConstants.objLadderOperandInfo.intOperandType = _intAddressTypePresetReg;

            MessageStringSize = pGraphics.MeasureString(_strTagNamePresetReg, drawFont);
            // The preset tag name row exists only for an address preset. For a constant, the name
            // rectangle is collapsed to zero size so that hit-testing cannot select it.
            if (intAddressTypePresetReg == 0)
            {
                if (_strTagNamePresetReg.Length == 0)
                    MessageStringSize = pGraphics.MeasureString(strCurrentTagAddress2, drawFont);

                layoutRectangle1 = new Rectangle(this.Rectangle().Left - 5, y1 + GenTagAdd1FontHeight, this.Rectangle().Width / 2 - 5, Convert.ToInt32(MessageStringSize.Height));

                if ((int)MessageStringSize.Width < 40)
                    MessageStringSize.Width = 40;
                _rectTagNameOperand1 = layoutRectangle1;
                intTagAddressTextPointX = layoutRectangle1.X + (layoutRectangle1.Width / 2);
                _rectTagNameOperand1.X = intTagAddressTextPointX - (int)MessageStringSize.Width / 2;
                _rectTagNameOperand1.Width = (int)MessageStringSize.Width;
                strPresetTagAddressDescription = GetDisplayTagNameString(_strTagNamePresetReg);

                pGraphics.DrawString(strPresetTagAddressDescription, drawFont, blackBrush, _rectTagNameOperand1, format1);
            }
            else
            {
                _rectTagNameOperand1.Height = 0;
                _rectTagNameOperand1.Width = 0;
            }

            // The value row is skipped when the preset still has the default address. Online
            // without PLC communication, "!" replaces the value. For a constant preset (type 1)
            // the text is blanked, so only the rectangle is measured.
            if (_strTagAddressPresetReg != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        strPresetTagAddressDescription = FormatTagValueString(0, 0, _doubleValuePresetReg);
                    }
                    else
                    {
                        strPresetTagAddressDescription = "!";
                    }
                }
                else
                {
                    strPresetTagAddressDescription = FormatTagValueString(0, 0, _doubleValuePresetReg);
                }

                if (_intAddressTypePresetReg == 1)
                    strPresetTagAddressDescription = "";
                
                MessageStringSize = pGraphics.MeasureString(strPresetTagAddressDescription, drawFont);
                layoutRectangle1 = new Rectangle(this.Rectangle().Left - 5, y1 - GenTagAdd1FontHeight, this.Rectangle().Width / 2 - 5, Convert.ToInt32(MessageStringSize.Height));

                pGraphics.DrawString(strPresetTagAddressDescription, drawFont, valueBrush, layoutRectangle1, format1);
            }
            
            // Timer register column: it starts 10 pixels right of the box centre, with the same
            // address, name and value rows as the preset, stacked using the timer text height.
            MessageStringSize = pGraphics.MeasureString(_strTagAddressTimerReg, drawFont);
            if (_strTagAddressTimerReg.Length == 0) MessageStringSize = pGraphics.MeasureString(strCurrentTagAddress2, drawFont);
            intPresetTagAdd2FontHeight = (int)MessageStringSize.Height;
            y1 = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(MessageStringSize.Height) / 2;

            layoutRectangle1 = new Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 10, y1, this.Rectangle().Width / 2, Convert.ToInt32(MessageStringSize.Height));
            pGraphics.DrawString(_strTagAddressTimerReg, drawFont, blackBrush, layoutRectangle1, format1);

            _rectAddressOperand2 = layoutRectangle1;
            intTagAddressTextPointX = layoutRectangle1.X + (layoutRectangle1.Width / 2);
            _rectAddressOperand2.X = intTagAddressTextPointX - (int)MessageStringSize.Width / 2;
            _rectAddressOperand2.Width = (int)MessageStringSize.Width;
            _intOperandFontSize = intFontSize1;

            // The timer name row always exists, measured from a sample address when the name is
            // empty, so the timer name can be clicked and edited even when blank.
            MessageStringSize = pGraphics.MeasureString(_strTagNameTimerReg, drawFont);
            if (_strTagNameTimerReg.Length == 0) MessageStringSize = pGraphics.MeasureString(strCurrentTagAddress2, drawFont);
            layoutRectangle1 = new Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 10, y1 + intPresetTagAdd2FontHeight, this.Rectangle().Width / 2, Convert.ToInt32(MessageStringSize.Height));

            if ((int)MessageStringSize.Width < 40)
                MessageStringSize.Width = 40;
            _rectTagNameOperand2 = layoutRectangle1;
            intTagAddressTextPointX = layoutRectangle1.X + (layoutRectangle1.Width / 2);
            _rectTagNameOperand2.X = intTagAddressTextPointX - (int)MessageStringSize.Width / 2;
            _rectTagNameOperand2.Width = (int)MessageStringSize.Width;
            strPresetTagAddressDescription = GetDisplayTagNameString(_strTagNameTimerReg);

            pGraphics.DrawString(strPresetTagAddressDescription, drawFont, blackBrush, _rectTagNameOperand2, format1);

            // The timer value row follows the same rules as the preset value row, except that it
            // is never blanked for a constant because the timer is always an address.
            if (_strTagAddressTimerReg != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        strPresetTagAddressDescription = FormatTagValueString(0, 0, _doubleValueTimerReg);
                    }
                    else
                    {
                         strPresetTagAddressDescription = "!";
                    }
                }
                else
                {
                    strPresetTagAddressDescription = FormatTagValueString(0, 0, _doubleValueTimerReg);
                }
                MessageStringSize = pGraphics.MeasureString(strPresetTagAddressDescription, drawFont);
                layoutRectangle1 = new Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 10, y1 - intPresetTagAdd2FontHeight, this.Rectangle().Width / 2, Convert.ToInt32(MessageStringSize.Height));

                pGraphics.DrawString(strPresetTagAddressDescription, drawFont, valueBrush, layoutRectangle1, format1);
            }

            // Releases the font, brushes and pen created during this paint.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            dataPen.Dispose();
        }

        /// <summary>
        /// Serializes the instruction after the common properties. The order is: preset direct
        /// address (resolved from its tag ID), preset address, preset comment, address type (Word),
        /// index type (Word), constant (DWord), timer direct address, timer address, timer comment,
        /// then both tag names. ReadInstruction consumes the same sequence, so any change here must
        /// be mirrored there.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream,NodeManager objNodeManager, TagManager objTagManager)
        {

            WriteCommonProperties(pFilestream);

            WriteTagDirectAddressFromTagID(_intTagIDPresetReg, pFilestream,objNodeManager,objTagManager);

            WriteStringToFile(pFilestream, _strTagAddressPresetReg);
           
            WriteStringToFile(pFilestream, _strTagCommentPresetReg);
            WriteWord(pFilestream, _intAddressTypePresetReg);
            WriteWord(pFilestream, _intIndexType);
            WriteDWord(pFilestream, _intPresetConstant);

            WriteTagDirectAddressFromTagID(_intTagIDTimerReg, pFilestream, objNodeManager, objTagManager);
            
            WriteStringToFile(pFilestream, _strTagAddressTimerReg);
            
            WriteStringToFile(pFilestream, _strTagCommentTimerReg);

            WriteStringToFile(pFilestream, _strTagNamePresetReg);
            WriteStringToFile(pFilestream, _strTagNameTimerReg);
        }

        /// <summary>
        /// Reads the fields in the order WriteInstruction writes them. Tag names exist only from
        /// Version 2, and earlier files leave the names as they were.
        /// </summary>
        public override void ReadInstruction(int Version,FileStream pFilestream,NodeManager objNodeManager, TagManager objTagManager)
        {
            ReadCommonProperties(pFilestream);
           
            _intTagIDPresetReg = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strTagAddressPresetReg = ReadStringFromFile(pFilestream);
           
            _strTagCommentPresetReg = ReadStringFromFile(pFilestream);
            _intAddressTypePresetReg = ReadWord(pFilestream);
            _intIndexType = ReadWord(pFilestream);
            _intPresetConstant = ReadDWord(pFilestream);

            _intTagIDTimerReg = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strTagAddressTimerReg = ReadStringFromFile(pFilestream);
            _strTagCommentTimerReg = ReadStringFromFile(pFilestream);

            if (Version >= 2)
            {
                _strTagNamePresetReg = ReadStringFromFile(pFilestream);
                _strTagNameTimerReg = ReadStringFromFile(pFilestream);

                // When the stored direct address did not resolve to a tag ID, it falls back to
                // looking the tag up by name in the selected project.
                if (_intTagIDPresetReg < 0) _intTagIDPresetReg =ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNamePresetReg);
                if (_intTagIDTimerReg < 0) _intTagIDTimerReg = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameTimerReg);
                
            }

            // An empty or default address cannot be bound to a tag, so its ID is forced back to -1
            // whatever was resolved above.
            if (_strTagAddressPresetReg.Length == 0)
                _intTagIDPresetReg = -1;

            if (_strTagAddressTimerReg.Length == 0)
                _intTagIDTimerReg = -1;
            if (_strTagAddressTimerReg == CommonConstants.strDefaultTagAddress)
                _intTagIDTimerReg = -1;

            if (_strTagAddressPresetReg == CommonConstants.strDefaultTagAddress)
                _intTagIDPresetReg = -1;
        }

        /// <summary>
        /// Reports the preset register as a writable monitor tag, with its current value, but only
        /// when the preset is an address. Entries whose address is already in the list are not
        /// added again.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            if (_intAddressTypePresetReg == 0)
            {
                CommonConstants.LadderMonitorTagInfo objLadderTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderTagInfo.TagAddress = strTagAddressPresetReg;
                objLadderTagInfo.value = doubleValuePresetReg;
                objLadderTagInfo.OperandType = 1;
                objLadderTagInfo.DataType = 0;
                objLadderTagInfo.DataSize = 0;
                objLadderTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_WriteTagList(objArrayList, objLadderTagInfo.TagAddress))
                    objArrayList.Add(objLadderTagInfo);
            }
        }

        /// <summary>
        /// Reports the tags to poll while monitoring. The timer register is always included and the
        /// preset only when it is an address, each with a zero placeholder value and only when its
        /// address is not yet in the list.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {

            CommonConstants.LadderMonitorTagInfo objLadderTagInfo = new CommonConstants.LadderMonitorTagInfo();
            objLadderTagInfo.TagAddress = strTagAddressTimerReg;
            objLadderTagInfo.value = 0.0;
            objLadderTagInfo.OperandType = 1;
            objLadderTagInfo.DataType = 0;
            objLadderTagInfo.DataSize = 0;
            objLadderTagInfo.InstType = _InstType;
            if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderTagInfo.TagAddress))
                objArrayList.Add(objLadderTagInfo);

            if (_intAddressTypePresetReg == 0)
            {
                objLadderTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderTagInfo.TagAddress = strTagAddressPresetReg;
                objLadderTagInfo.value = 0.0;
                objLadderTagInfo.OperandType = 1;
                objLadderTagInfo.DataType = 0;
                objLadderTagInfo.DataSize = 0;
                objLadderTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderTagInfo.TagAddress))
                objArrayList.Add(objLadderTagInfo);
            }
        }

        /// <summary>
        /// Stores a value pushed for strTagAddress. Both operands are checked independently, so if
        /// they share an address, both cached values are updated. Draw shows these values in online
        /// mode.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress,double NewTagValue)
        {
            string str1 = "";

            str1 = strTagAddressTimerReg;
            if (str1.Equals(strTagAddress))
            {
                doubleValueTimerReg = NewTagValue;
                
            }

            str1 = strTagAddressPresetReg;
            if (str1.Equals(strTagAddress))
            {
                doubleValuePresetReg = NewTagValue;   
            }

        }

        /// <summary>
        /// Hit-tests pt against the rectangles from the last Draw, in the order preset address,
        /// preset name, timer address, timer name; the first hit wins. On a hit it fills
        /// objLadderOperandInfo with the field kind, operand number, current text and font size. It
        /// also converts the rectangle's corners with GetZoomFromActual so that the caller gets the
        /// zoomed rectangle.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool bFlag = false;
            int intFieldType = 0;
            int intOperandNumber = 0;
            string strText = "";
            int intOperandType = 0;
            Rectangle rect = new Rectangle();

            if (_rectAddressOperand1.Contains(pt))
            {
                intOperandNumber = 0;
                intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                
                // Only the preset address hit carries the address type, and its text is the
                // constant when the type is nonzero. Every other hit reports operand type 0.
                intOperandType = _intAddressTypePresetReg;
                rect = _rectAddressOperand1;
                if(intOperandType ==0)
                    strText = _strTagAddressPresetReg;
                else 
                    strText = intPresetConstant.ToString();

                bFlag = true;

            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                intOperandNumber = 0;
                intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
                rect = _rectTagNameOperand1;
                strText = _strTagNamePresetReg;

                bFlag = true;
            }

            else if (_rectAddressOperand2.Contains(pt))
            {
                intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                intOperandNumber = 1;
                rect = _rectAddressOperand2;
                strText = _strTagAddressTimerReg;
                bFlag = true;
            }
            else if (_rectTagNameOperand2.Contains(pt))
            {
                intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
                intOperandNumber = 1;
                rect = _rectTagNameOperand2;
                strText = _strTagNameTimerReg;
                bFlag = true;
            }

            if (bFlag)
            {
                objLadderOperandInfo.intFieldType = intFieldType;
                objLadderOperandInfo.intOperandNumber = intOperandNumber;
                objLadderOperandInfo.strOperandText = strText;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
                objLadderOperandInfo.intOperandType = intOperandType;

                Point ptTL = new Point(rect.X, rect.Y);

                ptTL = GetZoomFromActual(ptTL);

                Point ptBR1 = new Point(rect.Right, rect.Bottom);

                ptBR1 = GetZoomFromActual(ptBR1);
                int width = ptBR1.X - ptTL.X;
                int height = ptBR1.Y - ptTL.Y;

                objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
                objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
                objLadderOperandInfo.objOperandTextRect.Width = width;
                objLadderOperandInfo.objOperandTextRect.Height = height;

                return true;
            }else
                return false;
        }

        /// <summary>
        /// Writes edited text back to the operand chosen by operand number and field kind. For
        /// operand 0 with a nonzero operand type the text is parsed as the new integer constant,
        /// and the field kind is then ignored. Operand numbers other than 0 and 1 change nothing.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                if (objLadderOperandInfo.intOperandType == 0)
                {
                    if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
                        this._strTagAddressPresetReg = objLadderOperandInfo.strOperandText;
                    else
                        this._strTagNamePresetReg = objLadderOperandInfo.strOperandText;

                }
                else
                    intPresetConstant = Convert.ToInt32(objLadderOperandInfo.strOperandText);

            }
            else if (objLadderOperandInfo.intOperandNumber == 1)
            {
                if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
                    this._strTagAddressTimerReg = objLadderOperandInfo.strOperandText;
                else
                    this._strTagNameTimerReg = objLadderOperandInfo.strOperandText;
            }
        }

        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }

        /// <summary>
        /// Refreshes tag names from the tag manager. Only IDs above 0 are looked up, so unbound
        /// operands (-1) keep their current names.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            if(_intTagIDPresetReg > 0)
                _strTagNamePresetReg = objTagManager.GetTagName(_intTagIDPresetReg);
            if(_intTagIDTimerReg > 0)
                _strTagNameTimerReg = objTagManager.GetTagName(_intTagIDTimerReg);
        }

        /// <summary>
        /// Returns the zoomed rectangle of the field named by objLadderOperandInfo, converted the
        /// same way as in IsPtInOperandAddressArea. An unknown field kind or operand number leaves
        /// an empty rectangle at the origin, and the method still returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle rect = new Rectangle();

            if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rect = _rectAddressOperand1;
                }

                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    rect = _rectAddressOperand2;
                }
            }
            else if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rect = _rectTagNameOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    rect = _rectTagNameOperand2;
                }
            }

            Point ptTL = new Point(rect.X, rect.Y);

            ptTL = GetZoomFromActual(ptTL);

            Point ptBR1 = new Point(rect.Right, rect.Bottom);

            ptBR1 = GetZoomFromActual(ptBR1);
            int width = ptBR1.X - ptTL.X;
            int height = ptBR1.Y - ptTL.Y;


            objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
            objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
            objLadderOperandInfo.objOperandTextRect.Width = width;
            objLadderOperandInfo.objOperandTextRect.Height = height;

            return true;
        }

        /// <summary>
        /// Lists the operand rectangles in the coordinates GetActualRectForZoomLevel gives. The
        /// order is preset address, preset name (only for an address preset), timer address, timer
        /// name, so the list has 3 or 4 entries.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle rect = new Rectangle();
            
            rect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref rect);
            
            objRectList.Add(rect);

            if (_intAddressTypePresetReg == 0)
            {
                rect = new Rectangle();
                rect = _rectTagNameOperand1;
                GetActualRectForZoomLevel(ref rect);
                
                objRectList.Add(rect);
            }
            rect = new Rectangle();
            rect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref rect);
            
            objRectList.Add(rect);

            rect = new Rectangle();
            rect = _rectTagNameOperand2;
            GetActualRectForZoomLevel(ref rect);
           
            objRectList.Add(rect);
        }

        /// <summary>
        /// Collects address operands for a named instruction type. With Add 0 they go to objList
        /// unless IsOperandPresent finds them there already. With Add 1 they always go to
        /// objFindList. Any other Add value adds nothing. Only operands whose InstType text equals
        /// InstructionName are added, and the preset is included only when it is an address.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            CommonConstants.LadderAddressListInfo objInfo = new CommonConstants.LadderAddressListInfo();

            if (_intAddressTypePresetReg == 0)
            {
                objInfo = new CommonConstants.LadderAddressListInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = this._strTagAddressPresetReg;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)this._shapeID;
                objInfo.intObjectID = (int)this.ObjectID;
                objInfo.InstType = _InstType;
                objInfo.objRect = this._rectAddressOperand1;
                objInfo.intBytes = 2;

                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objInfo))
                    {
                        if (Convert.ToString(objInfo.InstType) == InstructionName)
                            objList.Add(objInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (Convert.ToString(objInfo.InstType) == InstructionName)
                        objFindList.Add(objInfo);
                }
            }

            objInfo = new CommonConstants.LadderAddressListInfo();
            objInfo.intOperandType = 1;
            objInfo.strOperandText = this._strTagAddressTimerReg;
            objInfo.intOperandNumber = 1;
            objInfo.intShapeID = (int)this._shapeID;
            objInfo.intObjectID = (int)this.ObjectID;
            objInfo.InstType = _InstType;
            objInfo.objRect = this._rectAddressOperand2;
            objInfo.intBytes = 2;
            if (Add == 0)
            {
                if (!IsOperandPresent(objList, objInfo))
                {
                    if (Convert.ToString(objInfo.InstType) == InstructionName)
                        objList.Add(objInfo);
                }
            }
            else if (Add == 1)
            {
                if (Convert.ToString(objInfo.InstType) == InstructionName)
                    objFindList.Add(objInfo);
            }

        }

        /// <summary>
        /// Registers this instruction's type once in objList, named by the enum's text.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objInstructionInfo = new CommonConstants.LadderInstructionListInfo();
            objInstructionInfo.intBytes = 2;
            objInstructionInfo.InstType = _InstType;
            objInstructionInfo.Instruction_Name = Convert.ToString(_InstType);

            if (!IsInstructionPresent(objList, objInstructionInfo))
                objList.Add(objInstructionInfo);

        }

        /// <summary>
        /// Matches strAddress against both stored addresses without checking the preset's address
        /// type.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            if (_strTagAddressPresetReg == strAddress)
                return true;
            else if(_strTagAddressTimerReg == strAddress)
                return true;
           else
            return false;
        }

        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            if (_intTagIDPresetReg == TagID)
            {
                if(_intAddressTypePresetReg == 0)
                  return true;
            }
            else if(intTagIDTimerReg == TagID)
                return true;
           
            return false;
        }

        /// <summary>
        /// During conversion, any operand whose tag ID is in lstConvertAppTagId is moved to the
        /// configured default register tag. Each part is replaced only when configured: an ID above
        /// 0, an address of exactly six characters, or a non-empty name. For the timer, the old tag
        /// name is read before the ID changes so that the logged message shows the old and new
        /// names.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            if (IsTagIDPresentInList(lstConvertAppTagId, _intTagIDTimerReg))
            {
                string strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(_intTagIDTimerReg);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) _intTagIDTimerReg = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length==6) _strTagAddressTimerReg = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameTimerReg = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strOldTagName, _strTagNameTimerReg, rung, line);
            }
            if (IsTagIDPresentInList(lstConvertAppTagId, _intTagIDPresetReg))
            {
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) _intTagIDPresetReg = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strTagAddressPresetReg = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNamePresetReg = CommonConstants.g_Conversion_Def_RegTag_Name;
            }
            
        }

        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // The address and name are replaced together, so a renamed operand carries strNewName
            // even when it is empty. The preset is matched on its stored address whatever its
            // address type.
            if (_strTagAddressPresetReg == strOldAddress)
            {
                _strTagAddressPresetReg = strNewAddress;
                _strTagNamePresetReg = strNewName;
            }
            if (_strTagAddressTimerReg == strOldAddress)
            {
                _strTagAddressTimerReg = strNewAddress;
                _strTagNameTimerReg = strNewName;
            }
               

        }

        /// <summary>
        /// Adds each address operand with its tag name to objList unless an equal entry exists. The
        /// preset is included only when it is an address, and the timer always is.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objInfo = new CommonConstants.LadderOperandInfo();
            if (_intAddressTypePresetReg == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = this._strTagAddressPresetReg;
                objInfo.strOperandName = this._strTagNamePresetReg;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)this._shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }

            objInfo = new CommonConstants.LadderOperandInfo();
            objInfo.intOperandType = 1;
            objInfo.strOperandText = this._strTagAddressTimerReg;
            objInfo.strOperandName = this._strTagNameTimerReg;
            objInfo.intOperandNumber = 1;
            objInfo.intShapeID = (int)this._shapeID;
            objInfo.InstType = _InstType;
            objInfo.intBytes = 2;
            if (!IsOperandExists(objList, objInfo))
                objList.Add(objInfo);

        }

        /// <summary>
        /// Binds TagID to operands whose address equals strAddress. Tags larger than 2 bytes are
        /// ignored, which agrees with the 2 bytes these operands report in their list entries.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            if (NoOfBytes <= 2)
            {
                if (_intAddressTypePresetReg == 0)
                {
                    if (strAddress == _strTagAddressPresetReg)
                        _intTagIDPresetReg = TagID;
                }
                if (strAddress == _strTagAddressTimerReg)
                    _intTagIDTimerReg = TagID;
            }
        }

        /// <summary>
        /// Resolves operands that still hold the default address but carry a tag name. When the
        /// name equals strName and IsAddressValid accepts strAddress for that operand number (0
        /// preset, 1 timer), the operand takes both the address and TagID.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            if (_intAddressTypePresetReg == 0)
            {
                if (_strTagAddressPresetReg == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNamePresetReg == strName)
                    {
                        if (IsAddressValid(strAddress, 0))
                        {
                            _intTagIDPresetReg = TagID;
                            _strTagAddressPresetReg = strAddress;
                        }
                    }
                }
            }
            if (_strTagAddressTimerReg == CommonConstants.strDefaultTagAddress)
            {
                if (_strTagNameTimerReg == strName)
                {
                    if (IsAddressValid(strAddress, 1))
                    {
                        _intTagIDTimerReg = TagID;
                        _strTagAddressTimerReg = strAddress;
                    }
                }
            }
        }

        /// <summary>
        /// An address preset and the timer register must each have a non-empty address other than
        /// the default. A constant preset needs no address.
        /// </summary>
        public override bool IsOperandDefined()
        {
            if (_intAddressTypePresetReg == 0)
            {
                if (_strTagAddressPresetReg.Length == 0)
                    return false;
                if (_strTagAddressPresetReg == CommonConstants.strDefaultTagAddress)
                    return false;
            }
            
            if (_strTagAddressTimerReg.Length == 0)
                    return false;
            else if (_strTagAddressTimerReg == CommonConstants.strDefaultTagAddress)
                    return false;
            else
                return true;
        }

        /// <summary>
        /// Like GetOperandAddressList, but puts the tag names in strOperandText, with the same
        /// preset rule and the same deduplication.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objInfo = new CommonConstants.LadderOperandInfo();
            if (_intAddressTypePresetReg == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = this._strTagNamePresetReg;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)this._shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }

            objInfo = new CommonConstants.LadderOperandInfo();
            objInfo.intOperandType = 1;
            objInfo.strOperandText = this._strTagNameTimerReg;
            objInfo.intOperandNumber = 1;
            objInfo.intShapeID = (int)this._shapeID;
            objInfo.InstType = _InstType;
            objInfo.intBytes = 2;
            if (!IsOperandExists(objList, objInfo))
                objList.Add(objInfo);

        }

        /// <summary>
        /// Type 0 matches str against addresses and any other Type against tag names. Matching
        /// rectangles are added after GetActualRectForZoomLevel converts them. The preset is
        /// considered only when it is an address.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            Rectangle rect = new Rectangle();
            if (Type == 0)
            {
                if (_intAddressTypePresetReg == 0)
                {
                    if (str == _strTagAddressPresetReg)
                    {
                        rect = new Rectangle();
                        rect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref rect);
                       
                        objList.Add(rect);
                    }
                    else if (str == _strTagAddressTimerReg)
                    {
                        rect = new Rectangle();
                        rect = _rectAddressOperand2;
                        GetActualRectForZoomLevel(ref rect);
                        
                        objList.Add(rect);
                    }
                }
                else if (str == _strTagAddressTimerReg)
                {
                    rect = new Rectangle();
                    rect = _rectAddressOperand2;
                    GetActualRectForZoomLevel(ref rect);
                    
                    objList.Add(rect);
                }
            }
            else
            {
                if (_intAddressTypePresetReg == 0)
                {
                    if (str == _strTagNamePresetReg)
                    {
                        rect = new Rectangle();
                        rect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref rect);
                       
                        objList.Add(rect);
                    }
                    else if (str == _strTagNameTimerReg)
                    {
                        rect = new Rectangle();
                        rect = _rectTagNameOperand2;
                        GetActualRectForZoomLevel(ref rect);
                        
                        objList.Add(rect);
                    }
                }
                else if (str == _strTagNameTimerReg)
                {
                    rect = new Rectangle();
                    rect = _rectTagNameOperand2;
                    GetActualRectForZoomLevel(ref rect);
                    
                    objList.Add(rect);
                }
            }
        }

        /// <summary>
        /// Searches the preset address and name (address presets only), then the timer address and
        /// name. The search stops at the first field that Find reports as matching.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool bRetValue = false;
            if (_intAddressTypePresetReg == 0)
            {
                bRetValue = Find(_strTagAddressPresetReg, strFind, flags);
                if (bRetValue == false)
                {
                    bRetValue = Find(_strTagNamePresetReg, strFind, flags);
                }
            }
            if (bRetValue == false)
            {
                bRetValue = Find(_strTagAddressTimerReg, strFind, flags);
                if (bRetValue == false)
                {
                    bRetValue = Find(_strTagNameTimerReg, strFind, flags);
                }
            }
            
            return bRetValue;
        }

        /// <summary>
        /// Replaces one occurrence in a search that spans many instructions. MatchCount is shared
        /// across calls and pos is the occurrence to replace. For example, with MatchCount 2 and
        /// pos 3, a matching operand raises the count to 3, takes strReplace and returns true. Type
        /// 0 works on addresses and any other Type on tag names, mirroring
        /// GetMatching_OperandInfoList.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            if (Type == 0)
            {
                if (_intAddressTypePresetReg == 0)
                {
                    if (strFind == _strTagAddressPresetReg)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            _strTagAddressPresetReg = strReplace;
                            return true;
                        }
                    }
                    else if (strFind == _strTagAddressTimerReg)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            _strTagAddressTimerReg = strReplace;
                            return true;
                        }
                    }
                }
                else if (strFind == _strTagAddressTimerReg)
                {
                    MatchCount++;
                    if (MatchCount == pos)
                    {
                        _strTagAddressTimerReg = strReplace;
                        return true;
                    }
                }
            }
            else
            {
                if (_intAddressTypePresetReg == 0)
                {
                    if (strFind == _strTagNamePresetReg)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            _strTagNamePresetReg = strReplace;
                            return true;
                        }
                    }
                    else if (strFind == _strTagNameTimerReg)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            _strTagNameTimerReg = strReplace;
                            return true;
                        }
                    }
                }
                else if (strFind == _strTagNameTimerReg)
                {
                    MatchCount++;
                    if (MatchCount == pos)
                    {
                        _strTagNameTimerReg = strReplace;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds every address operand with its object ID, without deduplication. The preset is
        /// included only when it is an address.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objInfo = new CommonConstants.LadderTagAddressInfo();
            if (_intAddressTypePresetReg == 0)
            {
                objInfo = new CommonConstants.LadderTagAddressInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = this._strTagAddressPresetReg;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)this._shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                objInfo.intObjectID = (int)this.ObjectID;
                objList.Add(objInfo);
            }

            objInfo = new CommonConstants.LadderTagAddressInfo();
            objInfo.intOperandType = 1;
            objInfo.strOperandText = this._strTagAddressTimerReg;
            objInfo.intOperandNumber = 1;
            objInfo.intShapeID = (int)this._shapeID;
            objInfo.InstType = _InstType;
            objInfo.intBytes = 2;
            objInfo.intObjectID = (int)this.ObjectID;
            objList.Add(objInfo);
        }

        /// <summary>
        /// Returns the connection point on the left (Which 0) or right (Which 1) edge at half a
        /// cell height. Any other value falls back to the left point.
        /// </summary>
        public Point GetTimerIOPoint(int Which)
        {
            int intCellWidth = CommonConstants.objRungManager.CellWidth;
            int intCellHeight = CommonConstants.objRungManager.CellHeight;

            Point ptLeft = new Point();
            Point ptRight = new Point();

            ptLeft.X = this.Rectangle().X;
            ptLeft.Y = this.Rectangle().Y + intCellHeight / 2;

            ptRight.X = this.Rectangle().Right;
            ptRight.Y = this.Rectangle().Y + intCellHeight / 2;

            switch (Which)
            {
                case 0: return ptLeft;
                case 1: return ptRight;
                default: return ptLeft;
            }
        }

        /// <summary>
        /// Adds the timer register, and the preset when it is an address, to the timer address list
        /// unless the address is already there. Each entry gets as its prefix the characters before
        /// the first digit. For example, "T00012" gives "T", and an address without digits gives
        /// the whole string.
        /// </summary>
        public void GetTimerInstructionListInfo(ref ArrayList arrTimerListInfo)
        {
            string strPrefix = "";
            string strPrefix1 = "";
            CommonConstants.TimerAddressListInfo objInfo = new CommonConstants.TimerAddressListInfo();
            objInfo.TagAddress = strTagAddressTimerReg;
            objInfo.value = 0.0;
            objInfo.OperandType = 1;

            for (int i = 0; i < strTagAddressTimerReg.Length; i++)
            {
                if (strTagAddressTimerReg[i] >= '0' && strTagAddressTimerReg[i] <= '9')
                {
                    break;
                }
                strPrefix = strPrefix + strTagAddressTimerReg[i];
            }
            objInfo.Prefix = strPrefix;
            if (!IsTagAddressExists_AddToList(arrTimerListInfo, objInfo.TagAddress))
                arrTimerListInfo.Add(objInfo);

            if (_intAddressTypePresetReg == 0)
            {
                objInfo = new CommonConstants.TimerAddressListInfo();
                objInfo.TagAddress = strTagAddressPresetReg;
                objInfo.value = 0.0;
                objInfo.OperandType = 1;

                for (int i = 0; i < strTagAddressPresetReg.Length; i++)
                {
                    if (strTagAddressPresetReg[i] >= '0' && strTagAddressPresetReg[i] <= '9')
                    {
                        break;
                    }
                    strPrefix1 = strPrefix1 + strTagAddressPresetReg[i];
                }
                objInfo.Prefix = strPrefix1;
                if (!IsTagAddressExists_AddToList(arrTimerListInfo, objInfo.TagAddress))
                    arrTimerListInfo.Add(objInfo);
            }
        }

        /// <summary>
        /// Adds one to TagAddressCount for each operand equal to TagAddress, so the count rises by
        /// 2 when the timer and an address preset share it.
        /// </summary>
        public void CheckTimerForDuplicateAddress(string TagAddress, ref int TagAddressCount)
        {
            if (strTagAddressTimerReg == TagAddress)
                TagAddressCount++;

            if (_intAddressTypePresetReg == 0)
            {
                if (strTagAddressPresetReg == TagAddress)
                    TagAddressCount++;
            }
        }
    }
}
