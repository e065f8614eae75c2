/*
 * A one-operand ladder instruction box, used for shift-by-one, rotate-by-one, increment and
 * decrement. The box is drawn on a rung, edited in place, searched, saved and monitored for a live
 * register value. Draw does more than paint: it stores the operand hit rectangles and font size
 * that the hit-test, zoom and search methods read later, and it fills a shared operand-info object
 * in CommonConstants. Live values take one of two routes. In online mode the tag-list methods give
 * the monitor the operand A address, and RefreshTagValues stores what comes back for the next
 * Draw; in offline and online-edit modes Draw fetches the value itself. WriteInstruction and
 * ReadInstruction must keep the same field order. Most editing, search and list methods act only
 * on operand A; the B and C fields are set and copied, and some tag lookups also check B.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ClassList
{
    /// <summary>
    /// Serializable with every field, so the cached rectangles and the last displayed tag value are
    /// serialized along with the operand settings.
    /// </summary>
    [Serializable]
    public class ShiftBit : LadderInstruction
    {
        /// <summary>
        /// Register address of operand A, such as the default "D00000". It is used whenever
        /// _intAddressTypeRegA is 0, and it is the key for live-value refresh, find/replace and
        /// tag-ID lookup.
        /// </summary>
        private string _strAddressRegA;
        public string strAddressRegA
        {
            get { return this._strAddressRegA; }
            set { this._strAddressRegA = value; }
        }

        /// <summary>
        /// Label text for operand A. It is written to and read from the file but is not drawn by
        /// Draw.
        /// </summary>
        private string _strCommentRegA;
        public string strCommentRegA
        {
            get { return this._strCommentRegA; }
            set { this._strCommentRegA = value; }
        }

        /// <summary>
        /// Tag name shown under operand A's address. It is filled from the tag ID, from the file
        /// (version 2 and later), or from in-place editing.
        /// </summary>
        private string _strTagNameRegA;
        public string strTagNameRegA
        {
            get { return this._strTagNameRegA; }
            set { this._strTagNameRegA = value; }
        }

        /// <summary>
        /// Operand A mode. 0 means the register address is used. Any other value makes Draw, hit
        /// testing and UpdateOperandAddress use intConstantA, and every list, find and replace
        /// method then skips the operand.
        /// </summary>
        private int _intAddressTypeRegA;
        public int intAddressTypeRegA
        {
            get { return this._intAddressTypeRegA; }
            set { this._intAddressTypeRegA = value; }
        }

        /// <summary>
        /// Literal value shown for operand A when _intAddressTypeRegA is not 0.
        /// UpdateOperandAddress sets it by parsing edited text.
        /// </summary>
        private int _intConstantA;
        public int intConstantA
        {
            get { return this._intConstantA; }
            set { this._intConstantA = value; }
        }
        /// <summary>
        /// Index register suffix for operand A's address. Draw appends "+I", "+J" or "+K" for 1, 2
        /// or 3, and 0 shows the bare address.
        /// </summary>
        private int _intIndexTypeA;
        public int intIndexTypeA
        {
            get { return this._intIndexTypeA; }
            set { this._intIndexTypeA = value; }
        }

        /// <summary>
        /// Tag ID linked to operand A's address, with -1 meaning not resolved. ReadInstruction,
        /// SetTagIDForOperandAddress, SetTagIDFromName_ForUndefinedTag and the conversion routine
        /// set it.
        /// </summary>
        private int _intTagIDRegA;
        public int intTagIDRegA
        {
            get { return this._intTagIDRegA; }
            set { this._intTagIDRegA = value; }
        }

        /// <summary>
        /// Last known value of operand A's register, shown above the box. RefreshTagValues sets it
        /// in online mode, and Draw fetches it from monitor data in offline and online-edit modes.
        /// </summary>
        private double _doubleTagValueRegA;

        //RegB

        private string _strAddressRegB;
        public string strAddressRegB
        {
            get { return this._strAddressRegB; }
            set { this._strAddressRegB = value; }
        }

        private string _strCommentRegB;
        public string strCommentRegB
        {
            get { return this._strCommentRegB; }
            set { this._strCommentRegB = value; }
        }

        private string _strTagNameRegB;
        public string strTagNameRegB
        {
            get { return this._strTagNameRegB; }
            set { this._strTagNameRegB = value; }
        }

        private int _intAddressTypeRegB;
        public int intAddressTypeRegB
        {
            get { return this._intAddressTypeRegB; }
            set { this._intAddressTypeRegB = value; }
        }

        private int _intConstantB;
        public int intConstantB
        {
            get { return this._intConstantB; }
            set { this._intConstantB = value; }
        }
        private int _intIndexTypeB;
        public int intIndexTypeB
        {
            get { return this._intIndexTypeB; }
            set { this._intIndexTypeB = value; }
        }

        private int _intTagIDRegB;
        public int intTagIDRegB
        {
            get { return this._intTagIDRegB; }
            set { this._intTagIDRegB = value; }
        }

        //RegC

        private string _strAddressRegC;
        public string strAddressRegC
        {
            get { return this._strAddressRegC; }
            set { this._strAddressRegC = value; }
        }

        private string _strCommentRegC;
        public string strCommentRegC
        {
            get { return this._strCommentRegC; }
            set { this._strCommentRegC = value; }
        }

        private int _intAddressTypeRegC;
        public int intAddressTypeRegC
        {
            get { return this._intAddressTypeRegC; }
            set { this._intAddressTypeRegC = value; }
        }

        private int _intConstantC;
        public int intConstantC
        {
            get { return this._intConstantC; }
            set { this._intConstantC = value; }
        }
        private int _intIndexTypeC;
        public int intIndexTypeC
        {
            get { return this._intIndexTypeC; }
            set { this._intIndexTypeC = value; }
        }

        private int _intTagIDRegC;
        public int intTagIDRegC
        {
            get { return this._intTagIDRegC; }
            set { this._intTagIDRegC = value; }
        }

        /// <summary>
        /// Data type and size are only ever set to 0 or copied here. The tag lists hard-code their
        /// own DataType and DataSize values.
        /// </summary>
        private int _intDataType;
        public int intDataType
        {
            get { return this._intDataType; }
            set { this._intDataType = value; }
        }

        private int _intDataSize;
        public int intDataSize
        {
            get { return this._intDataSize; }
            set { this._intDataSize = value; }
        }

        /// <summary>
        /// Hit rectangles in actual (unzoomed) coordinates, assigned only by Draw. Until the first
        /// Draw they are empty, so no point can hit them.
        /// </summary>
        private Rectangle _rectAddressOperand1 = new Rectangle();
        private Rectangle _rectTagNameOperand1 = new Rectangle();
        private Rectangle _rectAddressOperand2 = new Rectangle();
        private Rectangle _rectTagNameOperand2 = new Rectangle();
        /// <summary>
        /// Font size used in the last Draw, passed to the editor through the operand-info object so
        /// in-place editing text matches the drawn text.
        /// </summary>
        private int _intOperandFontSize;

        /// <summary>
        /// Builds a new box from the palette with default addresses D00000, D00001 and D00002 and
        /// with unresolved tag IDs (-1). The instruction type passed in decides which mnemonic Draw
        /// shows.
        /// </summary>
        public ShiftBit(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.SHIFT_BIT;
            _strAddressRegA = "D00000";
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            _strAddressRegB = "D00001";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _strAddressRegC = "D00002";
            _intAddressTypeRegC = 0;
            _intConstantC = 0;
            _intIndexTypeC = 0;
            _intTagIDRegC = -1;
            _intDataType = 0;
            _intDataSize = 0;

            _strCommentRegA = "( A )";
            _strCommentRegB = "( B )";
            _strCommentRegC = "( Result )";
        }
        /// <summary>
        /// Copy constructor used with a new draw mode. It copies every operand field and both tag
        /// names but not the hit rectangles or font size, so the copy must be drawn before it can
        /// be hit-tested.
        /// </summary>
        public ShiftBit(int DrawMode, ShiftBit obj) : base(DrawMode, obj._InstType)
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
            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;          
            _strAddressRegC = obj._strAddressRegC;
            _strCommentRegC = obj._strCommentRegC;
            _intAddressTypeRegC = obj._intAddressTypeRegC;
            _intConstantC = obj._intConstantC;
            _intIndexTypeC = obj._intIndexTypeC;
            _intTagIDRegC = obj._intTagIDRegC;
            _intDataType = obj._intDataType;
            _intDataSize = obj._intDataSize;

            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;
        }
        /// <summary>
        /// Coordinate-only constructor that uses the base default constructor. Every field not set
        /// here keeps its language default: null strings and zero integers, so tag IDs are 0 rather
        /// than -1.
        /// </summary>
        public ShiftBit(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _doubleTagValueRegA = 0;
            _shapeID = DrawingObjects.SHIFT_BIT;
        }
        /// <summary>
        /// Builds the box from uploaded PLC data. Operand addresses, address types, constants and
        /// index types come from the upload record, with constants and index types narrowed to int.
        /// Tag IDs start at -1 and tag names start empty, to be resolved later by address or name.
        /// </summary>
        public ShiftBit(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.SHIFT_BIT;
            _strAddressRegA = s_obj.strOprand1;
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _intConstantA = (int)s_obj.Constant1;
            _intIndexTypeA = (int)s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            _strAddressRegB = s_obj.strOprand2;
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = (int)s_obj.IndexType2;
            _intTagIDRegB = -1;
            _strAddressRegC = s_obj.strOprand3;
            _intAddressTypeRegC = s_obj.AddressTypeOprand3;
            _intConstantC = (int)s_obj.Constant3;
            _intIndexTypeC = (int)s_obj.IndexType3;
            _intTagIDRegC = -1;
            _intDataType = 0;
            _intDataSize = 0;

            _strCommentRegA = "( A )";
            _strCommentRegB = "( B )";
            _strCommentRegC = "( Result )";
            _strTagNameRegA = "";
            _strTagNameRegB = "";
        }
        /// <summary>
        /// Paints the instruction box and its operand text. It also records the operand hit
        /// rectangles, the font size and the shared operand-info object that later editing calls
        /// depend on.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            int fs = 0;
            int Topy = 0, i, j = 0, k = 0, p;
            int cellWidth, cellHeight;
            cellWidth = CommonConstants.objRungManager.CellWidth;
            cellHeight = CommonConstants.objRungManager.CellHeight;
            SizeF szText;
            Rectangle rcTxt;
            StringFormat drawFormat;
            string strText = "";
            p = 6;
            string strAddress = "", strTagName = "", strValue = "";
            Point pt = new Point();

            // The connection stubs sit half a cell below the top of the shape. The box is inset by
            // p (6) on each side so that pt→pt1 and pt2→pt3 draw short wires to the rung edges,
            // matching the points GetIOPoint returns.
            pt.X = this.Rectangle().X;
            pt.Y = this.Rectangle().Y + (cellHeight / 2);

            Point pt1 = new Point();

            pt1.X = pt.X + p;
            pt1.Y = pt.Y;

            Point pt2 = new Point();
            pt2.X = this.Rectangle().Right - p;
            pt2.Y = this.Rectangle().Y + (cellHeight / 2);

            Point pt3 = new Point();
            pt3.X = pt2.X + p;
            pt3.Y = pt2.Y;

            // Debug overlay. A yellow fill marks the current step, and a red 8×8 dot centered near
            // the top marks a breakpoint.
            if (CommonConstants.g_debugMode > 0)
            {
                Pen blackPen = null;
                int Dia, DiaX;
                Brush myBrush1, myBrush2;
                Point Mid = new Point();
                blackPen = new Pen(Color.Black, 1);
                Dia = 8;
                DiaX = 8;
                myBrush1 = new SolidBrush(Color.Yellow);
                myBrush2 = new SolidBrush(Color.Red);
                int XX, YY;
                int WW, HH;
                XX = _shapeTL.X + 2;
                YY = _shapeTL.Y + 2;
                WW = _shapeBR.X - _shapeTL.X - 2;
                HH = _shapeBR.Y - _shapeTL.Y - 2;
                Mid.X = _shapeTL.X + (WW / 2) - (Dia / 2);
                Mid.Y = _shapeTL.Y + 8 - (DiaX / 2);

                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(myBrush1, XX, YY, WW, HH);
                }
                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(blackPen, Mid.X, Mid.Y, Dia, DiaX);
                    pGraphics.FillEllipse(myBrush2, Mid.X, Mid.Y, Dia, DiaX);
                }
                myBrush1.Dispose();
                myBrush2.Dispose();
                blackPen.Dispose();
            }

            fs = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);
            int ScreenWidth;
            ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            // The font size and operand hit width depend on screen width. Above 800 pixels the
            // size is PageScale×8 and k is 40, so a PageScale of 1.5 gives 12. Otherwise the size
            // is PageScale×7 and k is 35. The k value becomes the width of the address hit
            // rectangle.
            if (ScreenWidth > 800)
            {
                fs = (int)(pGraphics.PageScale * 8);
                k = 40;
            }
            else
            {
                fs = (int)(pGraphics.PageScale * 7);
                k = 35;
            }
            Font drawFont = new Font("MS Sans Serif", fs);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            Pen drawPen = null;
            // The offline and online-edit modes pull operand A's value from data-monitor data on
            // every paint. Online mode depends on RefreshTagValues and colors the frame only while
            // PLC communication is up.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_ONLINE_EDIT:
                case LadderEditorMode.MODE_OFFLINE:
                    drawPen = new Pen(Color.Black, 1);
                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    break;
                case LadderEditorMode.MODE_ONLINE:
                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        drawPen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    }
                    else
                    {
                        drawPen = new Pen(Color.Black, 1);
                    }
                    break;
            }
            pGraphics.DrawRectangle(drawPen, this.Rectangle().X + p, this.Rectangle().Y + 2, this.Rectangle().Width - p * 2, this.Rectangle().Height - 4);
            pGraphics.DrawLine(drawPen, pt, pt1);
            pGraphics.DrawLine(drawPen, pt2, pt3);

            // Mnemonic for each of the six supported instruction types. Any other type leaves the
            // text empty.
            switch (InstType)
            {
                case InstructionType.ShiftBitLeft:
                    strText = "SHL-1";
                    break;
                case InstructionType.ShiftBitRight:
                    strText = "SHR-1";
                    break;
                case InstructionType.RotateBitLeft:
                    strText = "RTL-1";
                    break;
                case InstructionType.RotateBitRight:
                    strText = "RTR-1";
                    break;
                case InstructionType.Increment:
                    strText = "INC";
                    break;
                case InstructionType.Decrement:
                    strText = "DCR";
                    break;
            }
            szText = pGraphics.MeasureString(strText, drawFont);
            // The mnemonic is centered vertically in the box and horizontally in its left half.
            // The address text later uses the right half.
            Topy = (this.Rectangle().Top + this.Rectangle().Height / 2) - Convert.ToInt32(szText.Height) / 2;
            rcTxt = new Rectangle(_shapeTL.X, Topy, this.Rectangle().Width / 2, Convert.ToInt32(szText.Height));
            drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            pGraphics.DrawString(strText, drawFont, blackBrush, rcTxt, drawFormat);
            j = (int)szText.Height;
            string strNumber = "";

            // Picks the operand text: the address plus an optional index suffix for address mode,
            // otherwise the constant. An index type other than 0 to 3 leaves the text empty.
            if (_intAddressTypeRegA == 0)
            {
                if (intIndexTypeA == 0)
                    strNumber = strAddressRegA;
                else
                {
                    switch (intIndexTypeA)
                    {
                        case 1:
                            strNumber = strAddressRegA + "+I";
                            break;
                        case 2:
                            strNumber = strAddressRegA + "+J";
                            break;
                        case 3:
                            strNumber = strAddressRegA + "+K";
                            break;
                    }
                }
            }
            else
            {
                strNumber = intConstantA.ToString();
            }
            szText = pGraphics.MeasureString(strNumber, drawFont);
            i = (int)szText.Height;
            // Topy now centers the address line vertically. The tag name is drawn one text height
            // (i) below it and the value one text height above it.
            Topy = (this.Rectangle().Top + this.Rectangle().Height / 2) - Convert.ToInt32(szText.Height) / 2;
            rcTxt = new Rectangle(this.Rectangle().Left + (this.Rectangle().Width / 2) - 2, Topy, this.Rectangle().Width / 2, Convert.ToInt32(szText.Height));
            pGraphics.DrawString(strNumber, drawFont, blackBrush, rcTxt, drawFormat);
            // Text narrower than 40 is widened to 40 only for centering the hit rectangle.
            // Example: with the box at Left 100 and Width 120, rcTxt.X is 158 and its width is 60.
            // A 30-wide text counts as 40, so X = 158 + 30 − 20 = 168, and the width is then set
            // to k.
            if ((int)szText.Width < 40)
                szText.Width = 40;
           
            _rectAddressOperand1 = rcTxt;
            _rectAddressOperand1.X = (int)(rcTxt.X + (rcTxt.Width / 2) - (szText.Width / 2));
            _rectAddressOperand1.Width = k;

            this._intOperandFontSize = fs;

            // Publishes operand 0's text, rectangle and font size to the shared CommonConstants
            // object on each paint. The most recently drawn instruction therefore overwrites
            // whatever an earlier one left there.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strNumber;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = this._intOperandFontSize;

            // The tag-name hit rectangle is centered under the address the same way, but its width
            // is the measured text width with a minimum of 40, not k.
            szText = pGraphics.MeasureString(_strTagNameRegA, drawFont);
            rcTxt = new Rectangle(this.Rectangle().Left + (this.Rectangle().Width / 2) - 2, Topy + i, this.Rectangle().Width / 2, Convert.ToInt32(szText.Height));
            if ((int)szText.Width < 40)
                szText.Width = 40;
            
            _rectTagNameOperand1 = rcTxt;
            k = rcTxt.X + (rcTxt.Width / 2);
            _rectTagNameOperand1.X = k - (int)(szText.Width / 2);
            _rectTagNameOperand1.Width = (int)szText.Width;

            strTagName = GetDisplayTagNameString(_strTagNameRegA);
            pGraphics.DrawString(strTagName, drawFont, blackBrush, _rectTagNameOperand1, drawFormat);

            // The value is shown only when the address is not the default placeholder. Online mode
            // shows "( value )", or "( ! )" when PLC communication is down. Other modes show the
            // bare formatted value. Constant operands (type 1) show nothing.
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        strValue = "( ";
                        strValue += FormatTagValueString(0, 0, _doubleTagValueRegA);
                        strValue += " )";
                    }
                    else
                    {
                        strValue = "( ";
                        strValue += "!";
                        strValue += " )";
                    }
                }
                else
                {
                    strValue = FormatTagValueString(0, 0, _doubleTagValueRegA);
                }
            }
            if (_intAddressTypeRegA == 1)
                strValue = "";

            szText = pGraphics.MeasureString(strValue, drawFont);

            rcTxt = new Rectangle(this.Rectangle().Left + (this.Rectangle().Width / 2), Topy - i, this.Rectangle().Width / 2, Convert.ToInt32(szText.Height));
            using (SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale))
                pGraphics.DrawString(strValue, drawFont, valueBrush, rcTxt, drawFormat);
            drawFont.Dispose();
            blackBrush.Dispose();
            drawPen.Dispose();

        }

        /// <summary>
        /// Returns a wire connection point: 0 gives the left edge, 1 gives the right edge, and any
        /// other value falls back to the left edge. Both points are half a cell below the top,
        /// matching Draw's stubs.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            int cellWidth, cellHeight;

            cellWidth = CommonConstants.objRungManager.CellWidth;
            cellHeight = CommonConstants.objRungManager.CellHeight;

            Point pt = new Point();
            Point pt1 = new Point();

            pt.X = this.Rectangle().X;
            pt.Y = this.Rectangle().Y + (cellHeight / 2);

            pt1.X = this.Rectangle().Right;
            pt1.Y = this.Rectangle().Y + (cellHeight / 2);

            switch (Which)
            {
                case 0:
                    return pt;
                case 1:
                    return pt1;
            }
            return pt;
        }
        /// <summary>
        /// Saves the common properties, then only operand A: its tag's direct address, address,
        /// comment, address type, index type, constant and tag name. ReadInstruction must read in
        /// exactly this order.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            WriteCommonProperties(pFilestream);
           
            //Tag0
            base.WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
            base.WriteStringToFile(pFilestream, _strAddressRegA);
            base.WriteStringToFile(pFilestream, _strCommentRegA);
            base.WriteWord(pFilestream, _intAddressTypeRegA);
            base.WriteWord(pFilestream, _intIndexTypeA);
            base.WriteDWord(pFilestream, _intConstantA);
            base.WriteStringToFile(pFilestream, _strTagNameRegA);
        }
        /// <summary>
        /// Reads operand A back in the order WriteInstruction writes it. Files with Version below 2
        /// have no tag name, so the name keeps its prior value.
        /// </summary>
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            ReadCommonProperties(pFilestream);
           
            //Tag_0
            _intTagIDRegA = base.GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegA = base.ReadStringFromFile(pFilestream);
            _strCommentRegA = base.ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = base.ReadWord(pFilestream);
            _intIndexTypeA = base.ReadWord(pFilestream);
            _intConstantA = base.ReadDWord(pFilestream);
             if (Version >= 2)
             {
                 _strTagNameRegA = base.ReadStringFromFile(pFilestream);
                 // If the direct address did not resolve to a tag, the tag ID is looked up by name
                 // in the selected project.
                 if (_intTagIDRegA < 0)
                     _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
             }
             // An empty or placeholder address never keeps a tag ID, even one found by name above.
             if (_strAddressRegA.Length == 0)
                 _intTagIDRegA = -1;
             if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                 _intTagIDRegA = -1;
        }
        /// <summary>
        /// Adds operand A to the list of writable monitor tags, with its cached value, unless the
        /// address is already listed. Constant operands add nothing.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            CommonConstants.LadderMonitorTagInfo TagObj = new CommonConstants.LadderMonitorTagInfo();
            if (_intAddressTypeRegA == 0)
            {
                TagObj.TagAddress = _strAddressRegA;
                TagObj.value = _doubleTagValueRegA;
                TagObj.OperandType = 1;
                TagObj.DataType = 1;
                TagObj.DataSize = 0;
                TagObj.InstType = _InstType;

                if (!IsTagAddressExists_WriteTagList(objArrayList, TagObj.TagAddress))
                    objArrayList.Add(TagObj);
            }
        }
        /// <summary>
        /// Same entry as the writable list but with value 0. Duplicate addresses are skipped, using
        /// the read-list check.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            if (_intAddressTypeRegA == 0)
            {
                CommonConstants.LadderMonitorTagInfo TagObj = new CommonConstants.LadderMonitorTagInfo();
                TagObj.TagAddress = _strAddressRegA;
                TagObj.value = 0;
                TagObj.OperandType = 1;
                TagObj.DataType = 1;
                TagObj.DataSize = 0;
                TagObj.InstType = _InstType;

                if (!IsTagAddressExists_ReadTagList(objArrayList, TagObj.TagAddress))
                    objArrayList.Add(TagObj);
            }
        }
        /// <summary>
        /// Called with each monitored value. Only an exact, case-sensitive match with operand A's
        /// address updates the cached value that Draw shows.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            string strTagAddress_R0 = "";
            strTagAddress_R0 = _strAddressRegA;
            if (strTagAddress_R0.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }
        }
        /// <summary>
        /// Tests the address rectangle before the tag-name rectangle, so a point inside both counts
        /// as the address. Field type 0 means the address or constant and 1 means the tag name. The
        /// returned rectangle is converted from actual to zoomed coordinates for the editor.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Boolean isPtInRect = false;
            int intFieldType = 0;
            int intOperandNumber = 0;
            string strTxt = "";
            Rectangle objRect = new Rectangle();
            if (_rectAddressOperand1.Contains(pt))
            {
                intOperandNumber = 0;
                intFieldType = 0;
                int intAddrType = _intAddressTypeRegA;
                objRect = _rectAddressOperand1;
                if (intAddrType == 0)
                    strTxt = _strAddressRegA;
                else
                    strTxt = _intConstantA.ToString();
                isPtInRect = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                intOperandNumber = 0;
                intFieldType = 1;
                objRect = _rectTagNameOperand1;
                strTxt = _strTagNameRegA;
                isPtInRect = true;
            }
            if (isPtInRect)
            {
                objLadderOperandInfo.intFieldType = intFieldType;
                objLadderOperandInfo.intOperandNumber = intOperandNumber;
                objLadderOperandInfo.strOperandText = strTxt;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                Point pTL = new Point(objRect.X, objRect.Y);
                pTL = GetZoomFromActual(pTL);
                Point pBR = new Point(objRect.Right, objRect.Bottom);
                pBR = GetZoomFromActual(pBR);
                int wZ = pBR.X - pTL.X;
                int hZ = pBR.Y - pTL.Y;

                objLadderOperandInfo.objOperandTextRect.X = pTL.X;
                objLadderOperandInfo.objOperandTextRect.Y = pTL.Y;
                objLadderOperandInfo.objOperandTextRect.Width = wZ;
                objLadderOperandInfo.objOperandTextRect.Height = hZ;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Applies edited text to operand A. Operand type 0 sets the address (field 0) or the tag
        /// name (field 1). Any other operand type parses the text as the constant, and
        /// Convert.ToInt32 throws on text that is not an integer.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                if (objLadderOperandInfo.intOperandType == 0)
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegA = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegA = objLadderOperandInfo.strOperandText;
                }
                else
                    _intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
        }
        /// <summary>
        /// Rejects addresses that start with 'U' or 'N'. An empty address is not rejected.
        /// </summary>
        public override bool IsOperandAddressValid()
        {
            // Only operand A's address is checked.
            if (_strAddressRegA.Length > 0 && ((_strAddressRegA[0] == 'U') || (_strAddressRegA[0] == 'N')))
                return false;
            else
                return true;
        }
        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }
        /// <summary>
        /// Only positive IDs are looked up, so -1 (unresolved) and 0 leave the tag name as it is.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            if (_intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
        }
        /// <summary>
        /// Returns operand A's zoomed rectangle for the requested field. For any other field type
        /// or operand number the rectangle stays empty but is still converted, and true is
        /// returned.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle objRect = new Rectangle();
            if (objLadderOperandInfo.intFieldType == 0)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    objRect = _rectAddressOperand1;
                }
            }
            else if (objLadderOperandInfo.intFieldType == 1)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    objRect = _rectTagNameOperand1;
                }
            }
            Point pTL = new Point(objRect.X, objRect.Y);
            pTL = GetZoomFromActual(pTL);
            Point pBR = new Point(objRect.Right, objRect.Bottom);
            pBR = GetZoomFromActual(pBR);
            int wZ = pBR.X - pTL.X;
            int hZ = pBR.Y - pTL.Y;

            objLadderOperandInfo.objOperandTextRect.X = pTL.X;
            objLadderOperandInfo.objOperandTextRect.Y = pTL.Y;
            objLadderOperandInfo.objOperandTextRect.Width = wZ;
            objLadderOperandInfo.objOperandTextRect.Height = hZ;
            return true;
        }
        /// <summary>
        /// Always adds two rectangles, the address and then the tag name, each converted from
        /// zoomed to actual coordinates.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle objRect = new Rectangle();
            objRect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);
            objRect = new Rectangle();
            objRect = _rectTagNameOperand1;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);
        }
        /// <summary>
        /// Registers this instruction type once, as 2 bytes, named by its enum text.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objInstInfo = new CommonConstants.LadderInstructionListInfo();
            objInstInfo.intBytes = 2;
            objInstInfo.InstType = _InstType;
            objInstInfo.Instruction_Name = Convert.ToString(_InstType);
            if (!IsInstructionPresent(objList, objInstInfo))
                objList.Add(objInstInfo);
        }
        /// <summary>
        /// Reports operand A's address only when this instruction's type name equals
        /// InstructionName. Add 0 adds to objList with duplicates skipped. Add 1 adds to
        /// objFindList with no duplicate check. Other Add values do nothing.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList,
              string InstructionName, int Add, ref ArrayList objFindList)
        {
            if (intAddressTypeRegA == 0)
            {
                CommonConstants.LadderAddressListInfo objAddInfo = new CommonConstants.LadderAddressListInfo();
                objAddInfo.intOperandType = 1;
                objAddInfo.strOperandText = strAddressRegA;
                objAddInfo.intOperandNumber = 0;
                objAddInfo.intShapeID = (int)this._shapeID;
                objAddInfo.intObjectID = (int)ObjectID;
                objAddInfo.InstType = _InstType;
                objAddInfo.objRect = _rectAddressOperand1;
                objAddInfo.intBytes = 2;

                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objAddInfo))
                    {
                        if (Convert.ToString(objAddInfo.InstType) == InstructionName)
                            objList.Add(objAddInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (Convert.ToString(objAddInfo.InstType) == InstructionName)
                        objFindList.Add(objAddInfo);
                }
            }
        }
        /// <summary>
        /// Compares operands A and B by exact string. Operand C is not considered.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(String strAddress)
        {
            if (_strAddressRegA == strAddress)
                return true;
            else if (_strAddressRegB == strAddress)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Operands B and C start at -1, so passing -1 matches any box whose A or B tag is still
        /// unresolved.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            if (intTagIDRegA == TagID)
                return true;
            else if (intTagIDRegB == TagID)
                return true;
            else
                return false;
        }
        /// <summary>
        /// For operands A and B whose tag ID is in the conversion list, each replacement default is
        /// applied only if it is set. The ID is used if positive, the address if exactly 6
        /// characters long (the length of "D00000"), and the name if it is not empty. A message is
        /// then logged with the old and new names.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            string strOldName;
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strOldName, _strTagNameRegA, rung, line);
            }
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strOldName, _strTagNameRegB, rung, line);
            }
        }
        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(String strOldAddress, String strNewAddress, String strNewName)
        {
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
        /// Adds operand A's address and tag name as a 2-byte operand unless an equal entry already
        /// exists. Constant operands add nothing.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            if (intAddressTypeRegA == 0)
            {
                CommonConstants.LadderOperandInfo objAddInfo = new CommonConstants.LadderOperandInfo();
                objAddInfo.intOperandType = 1;
                objAddInfo.strOperandText = strAddressRegA;
                objAddInfo.strOperandName = strTagNameRegA;
                objAddInfo.intOperandNumber = 0;
                objAddInfo.intShapeID = (int)_shapeID;
                objAddInfo.InstType = _InstType;
                objAddInfo.intBytes = 2;
                if (!IsOperandExists(objList, objAddInfo))
                    objList.Add(objAddInfo);
            }
        }
        /// <summary>
        /// Assigns the tag ID only for requests of 2 bytes or fewer, matching the 2-byte width this
        /// instruction reports, and only when operand A's address matches.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            if (NoOfBytes <= 2)
            {
                if (intAddressTypeRegA == 0)
                {
                    if (strAddress == strAddressRegA)
                        intTagIDRegA = TagID;
                }
            }
        }
        /// <summary>
        /// Binds a tag to operand A only while A still holds the placeholder address and its tag
        /// name equals strName. The new address must also pass IsAddressValid with mode 0.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            if (intAddressTypeRegA == 0)
            {
                if (strAddressRegA == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegA == strName)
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
        /// An address operand counts as undefined if it is empty or still the placeholder. A
        /// constant operand always counts as defined.
        /// </summary>
        public override bool IsOperandDefined()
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
        /// Same 2-byte entry as GetOperandAddressList but keyed by tag name, so the duplicate check
        /// works on names.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            if (intAddressTypeRegA == 0)
            {
                CommonConstants.LadderOperandInfo objAddInfo = new CommonConstants.LadderOperandInfo();
                objAddInfo.intOperandType = 1;
                objAddInfo.strOperandText = strTagNameRegA;
                objAddInfo.intOperandNumber = 0;
                objAddInfo.intShapeID = (int)_shapeID;
                objAddInfo.InstType = _InstType;
                objAddInfo.intBytes = 2;
                if (!IsOperandExists(objList, objAddInfo))
                    objList.Add(objAddInfo);
            }
        }
        /// <summary>
        /// Type 0 matches the address and any other Type matches the tag name. Each match adds the
        /// rectangle converted to actual coordinates.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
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
            }
        }
        /// <summary>
        /// Searches the address first and then the tag name. A constant operand is never found.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool isFind = false;
            if (intAddressTypeRegA == 0)
            {
                isFind = Find(strAddressRegA, strFind, flags);
                if (!isFind)
                {
                    isFind = Find(strTagNameRegA, strFind, flags);
                }
            }
            return isFind;
        }
        /// <summary>
        /// MatchCount is shared across calls and counts matches from earlier instructions. Only the
        /// pos-th match overall is replaced. For example, with pos 3 and two earlier matches, this
        /// match makes the count 3 and is replaced. Matching uses exact equality, not substrings.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            if (Type == 0)
            {
                if (intAddressTypeRegA == 0)
                {
                    if (strFind == strAddressRegA)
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
            }
            return false;
        }
        /// <summary>
        /// Adds operand A's address entry without a duplicate check. Every box with an address
        /// operand therefore adds its own entry, including its object ID.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            if (intAddressTypeRegA == 0)
            {
                CommonConstants.LadderTagAddressInfo objAddInfo = new CommonConstants.LadderTagAddressInfo();
                objAddInfo.intOperandType = 1;
                objAddInfo.strOperandText = strAddressRegA;
                objAddInfo.intOperandNumber = 0;
                objAddInfo.intShapeID = (int)_shapeID;
                objAddInfo.InstType = _InstType;
                objAddInfo.intBytes = 2;
                objAddInfo.intObjectID = (int)ObjectID;
                objList.Add(objAddInfo);
            }
        }
    }
}
