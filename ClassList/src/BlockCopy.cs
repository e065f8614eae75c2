/*
 * A ladder-diagram instruction with two operands, A (source side, drawn left) and B (drawn right),
 * plus a table size n, drawn as a box titled COPY-BLK. Each operand keeps an address string with
 * an optional I/J/K index suffix, a tag name, a tag ID and a last-seen value; operand A can
 * instead show a constant when its address type is non-zero. Draw lays out the text and stores the
 * screen rectangle of each operand's address and tag name. The hit-test, edit, highlight and
 * search methods read those rectangles, so they give empty results until Draw has run once.
 * Persistence writes and reads the fields in one fixed order, and the tag and node managers keep
 * tag IDs, addresses and names in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Because of the attribute, runtime binary serialization copies every instance field,
    /// including the drawn rectangles and the six-byte address buffers, not only the fields that
    /// the file methods persist.
    /// </summary>
    [Serializable]
    public class BlockCopy : LadderInstruction
    {
        /// <summary>
        /// Operand A state. Address type 0 means a register address, and Draw shows any other value
        /// as the constant. Index type 0 means no index, and 1, 2 or 3 makes Draw append I, J or K.
        /// A tag ID of -1 means no tag is bound; the binding methods accept only IDs above 0.
        /// </summary>
        string _strAddressRegA = "";
        string _strCommentRegA = "";
        string _strTagNameRegA = "";
        int _intAddressTypeRegA = 0;
        int _intConstantA = 0;
        int _intIndexTypeA = 0;
        int _intTagIDRegA = -1;
        /// <summary>
        /// Last value seen for A. Draw fills it from the data monitor in offline and online-edit
        /// modes, and RefreshTagValues fills it in online mode. WriteInstruction does not save it,
        /// so a load starts with 0.
        /// </summary>
        double _doubleTagValueRegA = 0;

        /// <summary>
        /// Operand B mirrors A field for field, but Draw always shows B as an address text,
        /// whatever its address type or constant. The B constant is still saved and loaded.
        /// </summary>
        string _strAddressRegB = "";
        string _strCommentRegB = "";
        string _strTagNameRegB = "";
        int _intAddressTypeRegB = 0;
        int _intConstantB = 0;
        int _intIndexTypeB = 0;
        int _intTagIDRegB = -1;
        double _doubleTagValueRegB = 0;

        /// <summary>
        /// Font size used for the operand text. Draw sets it, and the operand-info records handed
        /// to the in-place editor carry it so the edit box can match the drawn text.
        /// </summary>
        int _intOperandFontSize = 0;
        /// <summary>
        /// Block length shown as "( n=... )". The designer constructor sets it to 1, the upload
        /// constructor takes it from the upload record, and it is saved as a word.
        /// </summary>
        int _intTableSize = 0;

        /// <summary>
        /// The properties pass values straight through with no checks, so an address, name or type
        /// set here reaches Draw and the file methods unchanged.
        /// </summary>
        public string strAddressRegA { get { return _strAddressRegA; } set { _strAddressRegA = value; } }
        public string strCommentRegA { get { return _strCommentRegA; } set { _strCommentRegA = value; } }
        public string strTagNameRegA { get { return _strTagNameRegA; } set { _strTagNameRegA = value; } }
        public int intAddressTypeRegA { get { return _intAddressTypeRegA; } set { _intAddressTypeRegA = value; } }
        public int intAddressTypeRegB { get { return _intAddressTypeRegB; } set { _intAddressTypeRegB = value; } }
        public int intConstantA { get { return _intConstantA; } set { _intConstantA = value; } }
        public int intIndexTypeA { get { return _intIndexTypeA; } set { _intIndexTypeA = value; } }
        public int intTagIDRegA { get { return _intTagIDRegA; } set { _intTagIDRegA = value; } }

        public string strAddressRegB { get { return _strAddressRegB; } set { _strAddressRegB = value; } }
        public string strCommentRegB { get { return _strCommentRegB; } set { _strCommentRegB = value; } }
        public string strTagNameRegB { get { return _strTagNameRegB; } set { _strTagNameRegB = value; } }
        public int intIndexTypeB { get { return _intIndexTypeB; } set { _intIndexTypeB = value; } }
        public int intTagIDRegB { get { return _intTagIDRegB; } set { _intTagIDRegB = value; } }
        public int intTableSize { get { return _intTableSize; } set { _intTableSize = value; } }

        /// <summary>
        /// Hit areas for operand A's address text and tag name, in drawing coordinates. Draw
        /// recomputes them on every paint. Until then they are empty, and an empty rectangle
        /// contains no point, so hit tests fail.
        /// </summary>
        private Rectangle _rectAddressOperand1 = new Rectangle();
        private Rectangle _rectTagNameOperand1 = new Rectangle();
        /// <summary>
        /// Six-byte address buffers per operand. The upload constructor fills the direct ones, and
        /// SetTagID_FromDirectAddress reads them. UpdateAddressBytes_BlockCopy replaces both arrays
        /// of an operand by reference.
        /// </summary>
        byte[] m_byteBuffDirectAddressRegA = new byte[6];
        byte[] m_byteBuffIndirectAddressRegA = new byte[6];
        byte[] m_byteBuffDirectAddressRegB = new byte[6];
        byte[] m_byteBuffIndirectAddressRegB = new byte[6];

        /// <summary>
        /// These getters return the stored arrays themselves, so a caller that writes into a
        /// returned array changes this instruction's buffer.
        /// </summary>
        public byte[] byteBuffDirectAddressRegA { get { return m_byteBuffDirectAddressRegA; } set { m_byteBuffDirectAddressRegA = value; } }
        public byte[] byteBuffIndirectAddressRegA { get { return m_byteBuffIndirectAddressRegA; } set { m_byteBuffIndirectAddressRegA = value; } }
        public byte[] byteBuffDirectAddressRegB { get { return m_byteBuffDirectAddressRegB; } set { m_byteBuffDirectAddressRegB = value; } }
        public byte[] byteBuffIndirectAddressRegB { get { return m_byteBuffIndirectAddressRegB; } set { m_byteBuffIndirectAddressRegB = value; } }

        /// <summary>
        /// Hit areas for operand B. Draw always sizes B's tag-name rectangle, even when A's is
        /// collapsed for a constant.
        /// </summary>
        private Rectangle _rectAddressOperand2 = new Rectangle();
        private Rectangle _rectTagNameOperand2 = new Rectangle();

        /// <summary>
        /// Designer constructor for a newly placed instruction. Both operands start as addresses
        /// with no index, no bound tag and a zero value, each with a fixed default address and
        /// comment, and the table size is 1.
        /// </summary>
        public BlockCopy(int DrawMode, System.Drawing.Point ptTL, System.Drawing.Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.BLOCK_COPY;

            _strAddressRegA = "D00000";
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;

            // B's default address depends on the instruction type: MoveDWord starts at D00002 and
            // every other type at D00001, while A starts at D00000 in both cases.
            if (Type == InstructionType.MoveDWord)
                _strAddressRegB = "D00002";
            else
                _strAddressRegB = "D00001";

            _strCommentRegB = "( B )";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;

            _intTableSize = 1;
        }

        /// <summary>
        /// Copy constructor. It copies every persisted field and the shape bounds, but not the byte
        /// buffers or the rectangles. The copy therefore starts with zeroed six-byte buffers and
        /// empty hit areas until it is drawn.
        /// </summary>
        public BlockCopy(int DrawMode, BlockCopy obj)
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
            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;
            _doubleTagValueRegB = obj._doubleTagValueRegB;
            _intTableSize = obj._intTableSize;
            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;
        }

        /// <summary>
        /// Bounds-only constructor that runs the base parameterless constructor. Every field not
        /// set here keeps its initializer: empty addresses and names, tag IDs of -1 and a table
        /// size of 0.
        /// </summary>
        public BlockCopy(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _doubleTagValueRegA = 0;
            _doubleTagValueRegB = 0;

            _shapeID = DrawingObjects.BLOCK_COPY;
        }
        /// <summary>
        /// Builds the instruction from an upload record. Addresses and tag names stay empty here,
        /// and SetTagID_FromDirectAddress later turns the direct-address bytes into tags and fills
        /// them in. Tag IDs start at -1.
        /// </summary>
        public BlockCopy(int DrawMode, System.Drawing.Point ptTL, System.Drawing.Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.BLOCK_COPY;

            _strAddressRegA = "";
            _strAddressRegB = "";


            string strBuffer = "";

            // Each operand arrives as six decimal byte values joined by colons, for example
            // "1:2:3:4:5:6", which gives {1,2,3,4,5,6}. Any other number of parts leaves the
            // buffer all zero. A token that is not a number from 0 to 255 makes Convert.ToByte
            // throw.
            strBuffer = s_obj.strOprand1;
            string[] strOp1_Bytes = strBuffer.Split(':');
            if (strOp1_Bytes.Length == 6)
            {
                for (int i = 0; i < 6; i++)
                {
                    m_byteBuffDirectAddressRegA[i] = Convert.ToByte(strOp1_Bytes[i]);
                }
            }

            strBuffer = s_obj.strOprand2;
            string[] strOp2_Bytes = strBuffer.Split(':');
            if (strOp2_Bytes.Length == 6)
            {
                for (int i = 0; i < 6; i++)
                {
                    m_byteBuffDirectAddressRegB[i] = Convert.ToByte(strOp2_Bytes[i]);
                }
            }

            // The table size is taken as uploaded, with no range check.
            _intTableSize = s_obj.TableSize;

            _strCommentRegA = "( A )";
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            // The upload constants are cast to int, and index and address types are copied
            // unchanged, so Draw and the file methods see the uploaded codes directly.
            _intConstantA = (int)s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;

            _strCommentRegB = "( B )";
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;
            _strTagNameRegA = "";
            _strTagNameRegB = "";

        }
        #region LadderInstructions : Overrided Methods
        /// <summary>
        /// Paints the instruction: the pins and box, the title, the n line, then operand A in the
        /// left half and operand B in the right half. Each operand has a value row above its
        /// address and a tag-name row below it. Along the way it stores the four hit rectangles and
        /// publishes A's operand info to the shared CommonConstants.objLadderOperandInfo.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pGraphics)
        {
            int sx = 0;
            int ey = 0;
            int dx = 0;

            int nCellWidth = 0;
            int nCellHeight = 0;

            // Pin length in pixels. The box is inset by this on both sides, so the pins connect
            // the rung wire to the box edges.
            int nLenPin = 6;
            String strString;
            String strTag = "";


            nCellWidth = CommonConstants.objRungManager.CellWidth;
            nCellHeight = CommonConstants.objRungManager.CellHeight;
            SizeF stringSize;
            Rectangle rect;
            StringFormat sf;

            string strInput = "";
            string strOutput = "";
            System.Drawing.Point ptInputStart = new System.Drawing.Point();
            System.Drawing.Point ptInputEnd = new System.Drawing.Point();
            System.Drawing.Point ptOutputStart = new System.Drawing.Point();
            System.Drawing.Point ptOutputEnd = new System.Drawing.Point();

            // Both pins sit at half a cell height below the shape's top. Example: shape X 100,
            // width 120 and cell height 40 give an input pin from 100 to 106 and an output pin
            // from 214 to 220, both at Y + 20.
            ptInputStart.X = Rectangle().X;
            ptInputStart.Y = Rectangle().Y + nCellHeight / 2;
            ptInputEnd.X = ptInputStart.X + nLenPin;
            ptInputEnd.Y = ptInputStart.Y;
            ptOutputStart.X = Rectangle().Right - nLenPin;
            ptOutputStart.Y = Rectangle().Y + nCellHeight / 2;
            ptOutputEnd.X = ptOutputStart.X + nLenPin;
            ptOutputEnd.Y = ptOutputStart.Y;

            /*************** Added to Show Debug Status *********************/
            if (CommonConstants.g_debugMode > 0)
            {
                // In debug mode, a shown step fills the shape yellow, and a breakpoint draws an
                // 8-by-8 red dot near the top centre. Each pen and brush made here is disposed
                // before leaving the block.
                System.Drawing.Pen pBreakPoint = null;
                int x = 8;
                int y = 8;
                Brush hbtwh = null;
                pBreakPoint = new System.Drawing.Pen(Color.Black, 1);


                Point center = new Point();
                Brush myBrushY = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                Brush myBrushR = new System.Drawing.SolidBrush(System.Drawing.Color.Red);

                int tmpX = _shapeTL.X + 2;
                int tmpY = _shapeTL.Y + 2;
                int width = _shapeBR.X - _shapeTL.X - 2;
                int height = _shapeBR.Y - _shapeTL.Y - 2;

                // The dot's centre is offset by half the dot size. Example: TL.X 100 and BR.X 220
                // give width 118, so center.X = 100 + 59 - 4 = 155, and center.Y = TL.Y + 8 - 4.
                center.X = ((_shapeTL.X + width / 2) - (x / 2));
                center.Y = ((_shapeTL.Y + 8) - (y / 2));

                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(myBrushY, tmpX, tmpY, width, height);
                }

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(pBreakPoint, center.X, center.Y, x, y);
                    pGraphics.FillEllipse(myBrushR, center.X, center.Y, x, y);
                }

                myBrushY.Dispose();
                myBrushR.Dispose();
                pBreakPoint.Dispose();
            }

            sx = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);
            int nHRes = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            // The font size comes from the primary screen width. At 800 pixels or less it is
            // PageScale * 7, and otherwise PageScale * 8, truncated. At PageScale 1.5 that gives
            // 10 on a narrow screen (10.5 truncated) and 12 on a wider one.
            if (nHRes <= 800)
            {
                sx = (int)(pGraphics.PageScale * 7);
                dx = 35;
            }
            else
            {
                sx = (int)(pGraphics.PageScale * 8);
                dx = 40;
            }

            // The font and both brushes are created on each paint and disposed at the end of Draw,
            // together with the pen.
            System.Drawing.Font drawFont = new System.Drawing.Font("MS Sans Serif", sx);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            System.Drawing.Pen myPen = null;

            // The mode decides the pen colour and where values come from. Offline and online-edit
            // modes use a black pen and pull each operand's value from the data monitor by
            // address. Online mode colours the pen by link status and keeps the values that
            // RefreshTagValues last pushed.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    myPen = new System.Drawing.Pen(Color.Black, 1);
                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                    break;
                case LadderEditorMode.MODE_ONLINE:
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        myPen = new System.Drawing.Pen(CommonConstants.ColorFunctionBlock, 1);
                    }
                    else
                    {
                        myPen = new System.Drawing.Pen(Color.Black, 1);
                    }
                    break;
            }

            pGraphics.DrawRectangle(myPen, Rectangle().X + nLenPin, Rectangle().Y + 2, Rectangle().Width - nLenPin * 2, Rectangle().Height - 4);
            pGraphics.DrawLine(myPen, ptInputStart, ptInputEnd);
            pGraphics.DrawLine(myPen, ptOutputStart, ptOutputEnd);

            // The title is centred on the box's vertical middle, and the n line sits one title
            // height lower. Example: top 50, height 80 and text height 13 give ey = 50 + 40 - 6 =
            // 84, so the title rectangle starts at 81 and the n line at 94.
            strString = "COPY-BLK";
            stringSize = pGraphics.MeasureString(strString, drawFont);
            ey = (Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(stringSize.Height) / 2);
            rect = new Rectangle(_shapeTL.X + 2, ey - 3, Rectangle().Width, Convert.ToInt32(stringSize.Height));
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;//Horizantal Center
            sf.LineAlignment = StringAlignment.Center;//Vertical Center
            pGraphics.DrawString(strString, drawFont, blackBrush, rect, sf);

            int tmpHeightOfname = (int)stringSize.Height;

            // Shows the block length, for example "( n=1 )" for a new instruction.
            strString = "( n=" + _intTableSize.ToString() + " )";
            stringSize = pGraphics.MeasureString(strString, drawFont);
            ey = (Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(stringSize.Height) / 2);
            rect = new Rectangle(_shapeTL.X + 2, ey + tmpHeightOfname - 3, Rectangle().Width, Convert.ToInt32(stringSize.Height));
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;//Horizantal Center
            sf.LineAlignment = StringAlignment.Center;//Vertical Center
            pGraphics.DrawString(strString, drawFont, blackBrush, rect, sf);
            /*************** input *********************/
            string strInputAddr = "";

            // Operand A's text. An address gets a suffix by index type, for example D00000 with
            // index 2 becomes "D00000 +  J ". Any index value outside 0 to 3 leaves the text
            // empty. A non-zero address type shows the constant's decimal text instead.
            if (_intAddressTypeRegA == 0)
            {
                if (intIndexTypeA == 0)
                    strInputAddr = strAddressRegA;
                else
                {
                    switch (intIndexTypeA)
                    {
                        case 1:
                            strInputAddr = strAddressRegA + " +  I ";
                            break;
                        case 2:
                            strInputAddr = strAddressRegA + " +  J ";
                            break;
                        case 3:
                            strInputAddr = strAddressRegA + " +  K ";
                            break;
                    }
                }
            }
            else
            {
                strInputAddr = intConstantA.ToString();
            }            

            // The address row is centred vertically in the box, and its layout rectangle starts 8
            // pixels left of the shape and spans half the width minus 5. The tag-name row below
            // and the value row above are offset from this ey by the address text height.
            stringSize = pGraphics.MeasureString(strInputAddr, drawFont);
            tmpHeightOfname = (int)stringSize.Height;
            ey = (Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(stringSize.Height) / 2);

            if (_intAddressTypeRegA == 0)
                rect = new Rectangle(Rectangle().Left - 8, ey, Rectangle().Width / 2 - 5, Convert.ToInt32(stringSize.Height));
            else
                rect = new Rectangle(Rectangle().Left - 8, ey, Rectangle().Width / 2 - 5, Convert.ToInt32(stringSize.Height));
            pGraphics.DrawString(strInputAddr, drawFont, blackBrush, rect, sf);

            // The hit rectangle is at least 40 pixels wide and centred on the layout rectangle.
            // Example: left 92 and width 55 put the centre at 119, and text 30 wide is widened to
            // 40, giving X 99 and width 40.
            if ((int)stringSize.Width < 40)
                stringSize.Width = 40;
            _rectAddressOperand1 = rect;
            dx = (rect.X + rect.Width / 2);
            _rectAddressOperand1.X = dx - ((int)stringSize.Width / 2);
            _rectAddressOperand1.Width = (int)stringSize.Width;
            _intOperandFontSize = sx;

            // Writes operand A's identity, text, rectangle and font size into the shared
            // operand-info object on every paint, so that object reflects the last instruction
            // drawn. Operand number 0 means A.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;

            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strInputAddr;

            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            // A's tag-name row lies one address-text height below the address, measured on the raw
            // name with the same 40-pixel minimum and centring. A constant collapses the rectangle
            // to zero size, so a point never falls inside it.
            if (_intAddressTypeRegA == 0)
            {
                stringSize = pGraphics.MeasureString(_strTagNameRegA, drawFont);
                rect = new Rectangle(Rectangle().Left - 8, ey + tmpHeightOfname, Rectangle().Width / 2 - 5, Convert.ToInt32(stringSize.Height));
                if ((int)stringSize.Width < 40)
                    stringSize.Width = 40;
                _rectTagNameOperand1 = rect;
                dx = (rect.X + rect.Width / 2);
                _rectTagNameOperand1.X = dx - ((int)stringSize.Width / 2);
                _rectTagNameOperand1.Width = (int)stringSize.Width;

                // GetDisplayTagNameString decides the drawn text, but the hit rectangle was sized
                // from the raw name, so the two widths can differ.
                string strCName = GetDisplayTagNameString(_strTagNameRegA);
                pGraphics.DrawString(strCName, drawFont, blackBrush, _rectTagNameOperand1, sf);
            }
            else
            {
                _rectTagNameOperand1.Width = 0;
                _rectTagNameOperand1.Height = 0;

            }

            // The value row is drawn above the address, one text height up, in the operand-value
            // colour, and is skipped when the address is the default placeholder. Online without a
            // PLC link it shows "!".
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                        strTag = FormatTagValueString(0, 0, _doubleTagValueRegA);
                    else
                        strTag = "!";
                }
                else
                {
                    strTag = FormatTagValueString(0, 0, _doubleTagValueRegA);
                }
                // A constant operand, or an address whose first character is '4', shows no value.
                // The first character is only checked when the address is non-empty.
                if ((_intAddressTypeRegA == 1) || (_strAddressRegA.Length > 0 && _strAddressRegA[0] == '4'))
                    strTag = "";
                stringSize = pGraphics.MeasureString(strTag, drawFont);
                rect = new Rectangle(Rectangle().Left - 8, ey - tmpHeightOfname, Rectangle().Width / 2 - 5, Convert.ToInt32(stringSize.Height));
                pGraphics.DrawString(strTag, drawFont, valueBrush, rect, sf);
            }

            /***************** output*************************/
            if (intIndexTypeB == 0)
                strOutput = strAddressRegB;
            else
            {
                switch (intIndexTypeB)
                {
                    case 1:
                        strOutput = strAddressRegB + " +  I ";
                        break;
                    case 2:
                        strOutput = strAddressRegB + " +  J ";
                        break;
                    case 3:
                        strOutput = strAddressRegB + " +  K ";
                        break;
                }
            }

            // B's address row starts 15 pixels right of the box's horizontal middle and spans half
            // the width. Example: left 100 and width 120 give a layout rectangle from 175, 60
            // wide, centred at 205.
            stringSize = pGraphics.MeasureString(strOutput, drawFont);
            tmpHeightOfname = (int)stringSize.Height;
            ey = (Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(stringSize.Height) / 2);
            rect = new Rectangle(Rectangle().Left + Rectangle().Width / 2 + 15, ey, Rectangle().Width / 2, Convert.ToInt32(stringSize.Height));
            pGraphics.DrawString(strOutput, drawFont, blackBrush, rect, sf);

            if ((int)stringSize.Width < 40)
                stringSize.Width = 40;
            _rectAddressOperand2 = rect;
            dx = (rect.X + rect.Width / 2);
            _rectAddressOperand2.X = dx - ((int)stringSize.Width / 2);
            _rectAddressOperand2.Width = (int)stringSize.Width;

            // B's tag-name row starts 12 pixels right of the middle, not 15, so its centre sits 3
            // pixels left of the address centre. It always gets a real rectangle.
            stringSize = pGraphics.MeasureString(_strTagNameRegB, drawFont);
            rect = new Rectangle(Rectangle().Left + Rectangle().Width / 2 + 12, ey + tmpHeightOfname, Rectangle().Width / 2, Convert.ToInt32(stringSize.Height));
            if ((int)stringSize.Width < 40)
                stringSize.Width = 40;
            _rectTagNameOperand2 = rect;
            dx = (rect.X + rect.Width / 2);
            _rectTagNameOperand2.X = dx - ((int)stringSize.Width / 2);
            _rectTagNameOperand2.Width = (int)stringSize.Width;
            string strDName = GetDisplayTagNameString(_strTagNameRegB);
            pGraphics.DrawString(strDName, drawFont, blackBrush, _rectTagNameOperand2, sf);

            // B's value row follows the same mode and link rules as A's, placed one address-text
            // height above B's address row.
            if (strAddressRegB != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                        strTag = FormatTagValueString(0, 0, _doubleTagValueRegB);
                    else
                        strTag = "!";
                }
                else
                {
                    strTag = FormatTagValueString(0, 0, _doubleTagValueRegB);
                }
                // Same rule as operand A: constants and addresses whose first character is '4' get
                // no value text, and the first character is only checked when the address is non-empty.
                if ((_intAddressTypeRegB == 1) || (_strAddressRegB.Length > 0 && _strAddressRegB[0] == '4'))
                    strTag = "";
                stringSize = pGraphics.MeasureString(strTag, drawFont);
                rect = new Rectangle(Rectangle().Left + Rectangle().Width / 2 + 12, ey - tmpHeightOfname, Rectangle().Width / 2, Convert.ToInt32(stringSize.Height));
                pGraphics.DrawString(strTag, drawFont, valueBrush, rect, sf);
            }
            // Releases the GDI objects made in this paint. The StringFormat objects are not
            // disposed here.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            myPen.Dispose();
        }

        /// <summary>
        /// Resolves both tag bindings from the uploaded direct-address bytes, so it belongs after
        /// the upload constructor. A result above 0 binds the tag and copies its address and name
        /// from the tag manager. Any other result leaves that operand's ID, address and name as
        /// they were. A and B are resolved independently.
        /// </summary>
        public void SetTagID_FromDirectAddress(NodeManager objNodeManager, TagManager objTagManager)
        {
            CommonConstants.Prizm3TagStructure objTag;
            int nTagID = -1;

            nTagID = GetTagIDFromDirectAddress(m_byteBuffDirectAddressRegA, objNodeManager, objTagManager);
            if( nTagID > 0)
            {
                _intTagIDRegA = nTagID;
                objTag = objTagManager.GetTagInformation(nTagID);
                _strAddressRegA = objTag._TagAddress;
                _strTagNameRegA = objTag._TagName;
            }

            nTagID = GetTagIDFromDirectAddress(m_byteBuffDirectAddressRegB, objNodeManager, objTagManager);
            if (nTagID > 0)
            {
                _intTagIDRegB = nTagID;
                objTag = objTagManager.GetTagInformation(nTagID);
                _strAddressRegB = objTag._TagAddress;
                _strTagNameRegB = objTag._TagName;
            }
        }

        #region File I/O Handling Methods
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // The field order here is the file format and must match ReadInstruction exactly. The
            // common properties come first, then A's tag as direct-address bytes, address,
            // comment, address type, index type and constant, then the same for B, then the table
            // size, then the two tag names.
            WriteCommonProperties(pFilestream);

            // The tag ID is saved as the tag's direct address through the node and tag managers,
            // so a load resolves it back to an ID rather than trusting a stored number.
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            WriteDWord(pFilestream, _intConstantA);

            WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);
            WriteWord(pFilestream, _intAddressTypeRegB);
            WriteWord(pFilestream, _intIndexTypeB);
            WriteDWord(pFilestream, _intConstantB);

            WriteWord(pFilestream, _intTableSize);

            // The two tag names come last. ReadInstruction reads them only for version 2 and
            // later, so older files end after the table size.
            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
        }

        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // Reads the fields back in write order. The address type, index type and table size
            // are words, and the constants are double words, mirroring the writer.
            ReadCommonProperties(pFilestream);
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            _intConstantA = ReadDWord(pFilestream);

            _intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
            _intIndexTypeB = ReadWord(pFilestream);
            _intConstantB = ReadDWord(pFilestream);
            _intTableSize = ReadWord(pFilestream);

            // Version 2 and later also carry tag names. When the direct address gave no tag (an ID
            // below 0), the tag is looked up by name in the selected project instead.
            if (Version >= 2)
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);

                if (_intTagIDRegA < 0)
                    _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
                if (_intTagIDRegB < 0)
                    _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
            }

            // These resets run after the name lookup and override it. An empty or
            // default-placeholder address always ends unbound with ID -1, even if a tag was found
            // by name.
            if (_strAddressRegA.Length == 0)
                _intTagIDRegA = -1;
            if (_strAddressRegB.Length == 0)
                _intTagIDRegB = -1;

            if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                _intTagIDRegA = -1;
            if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                _intTagIDRegB = -1;
        }
        #endregion

        /// <summary>
        /// Collects the operands the monitor can write to, skipping any address already in the
        /// list. A is added when it is an address, with data size 1 for MoveDWord and 0 otherwise.
        /// B is added only for the DataExchabge instruction type, and always with size 0.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            string strTag = "";

            CommonConstants.LadderMonitorTagInfo objTag = new CommonConstants.LadderMonitorTagInfo();

            if (_intAddressTypeRegA == 0)
            {
                objTag.TagAddress = _strAddressRegA;
                objTag.value = _doubleTagValueRegA;
                objTag.OperandType = 1;
                objTag.DataType = 1;

                objTag.InstType = _InstType;
                if (InstType == InstructionType.MoveDWord)
                    objTag.DataSize = 1;
                else
                    objTag.DataSize = 0;

                if (!IsTagAddressExists_WriteTagList(objArrayList, objTag.TagAddress))
                    objArrayList.Add(objTag);
            }
            if (InstType == InstructionType.DataExchabge)
            {
                if (_intAddressTypeRegB == 0)
                {
                    objTag = new CommonConstants.LadderMonitorTagInfo();
                    objTag.TagAddress = _strAddressRegB;
                    objTag.value = _doubleTagValueRegB;
                    objTag.OperandType = 1;
                    objTag.DataType = 1;
                    objTag.DataSize = 0;
                    objTag.InstType = _InstType;
                    if (!IsTagAddressExists_WriteTagList(objArrayList, objTag.TagAddress))
                        objArrayList.Add(objTag);
                }
            }
        }

        /// <summary>
        /// Collects the addresses to read while monitoring. For MoveDWord each operand is marked
        /// size 1, and the next consecutive address from GetNextConsecativeAddressFor4BytesOperand
        /// is added too, so both words of the value are read. Duplicates are judged on address and
        /// size together.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            string strTag = "";

            CommonConstants.LadderMonitorTagInfo objTag;

            if (_intAddressTypeRegA == 0)
            {
                objTag = new CommonConstants.LadderMonitorTagInfo();

                objTag.TagAddress = _strAddressRegA;
                objTag.value = 0;
                objTag.OperandType = 1;
                if (InstType == InstructionType.MoveDWord)
                    objTag.DataSize = 1;
                else
                    objTag.DataSize = 0;
                objTag.InstType = _InstType;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objTag.TagAddress, objTag.DataSize))
                    objArrayList.Add(objTag);
                
                if (objTag.DataSize == 1)
                {
                    strTag = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegA);
                    objTag = new CommonConstants.LadderMonitorTagInfo();

                    objTag.TagAddress = strTag;
                    objTag.value = 0;
                    objTag.OperandType = 1;
                    objTag.DataType = 1;
                    objTag.DataSize = 1;
                    objTag.InstType = _InstType;

                    if (!IsTagAddressExists_ReadTagList(objArrayList, objTag.TagAddress, objTag.DataSize))
                        objArrayList.Add(objTag);
                }
            }
            if (_intAddressTypeRegB == 0)
            {
                
                objTag = new CommonConstants.LadderMonitorTagInfo();

                objTag.TagAddress = _strAddressRegB;
                objTag.value = 0;
                objTag.OperandType = 1;
                if (InstType == InstructionType.MoveDWord)
                    objTag.DataSize = 1;
                else
                    objTag.DataSize = 0;
                objTag.InstType = _InstType;

                if (!IsTagAddressExists_ReadTagList(objArrayList, objTag.TagAddress, objTag.DataSize))
                    objArrayList.Add(objTag);

                if (objTag.DataSize == 1)
                {
                    strTag = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegB);

                    objTag = new CommonConstants.LadderMonitorTagInfo();
                    objTag.TagAddress = strTag;
                    objTag.value = 0;
                    objTag.OperandType = 1;
                    objTag.DataType = 1;
                    objTag.DataSize = 1;
                    objTag.InstType = _InstType;
                
                    if (!IsTagAddressExists_ReadTagList(objArrayList, objTag.TagAddress, objTag.DataSize))
                        objArrayList.Add(objTag);
                }
            }
        }
        /// <summary>
        /// Linear scan that matches only when both the address and the data size are equal.
        /// Example: an entry for D00010 with size 0 does not match a query for D00010 with size 1,
        /// so the caller adds a second entry. Every list element must be a LadderMonitorTagInfo, or
        /// the cast throws.
        /// </summary>
        public bool IsTagAddressExists_ReadTagList(ArrayList objArraylist, string strAddress, int dataSize)
        {
            for (int i = 0; i < objArraylist.Count; i++)
            {
                if (((CommonConstants.LadderMonitorTagInfo)objArraylist[i]).TagAddress.Equals(strAddress))
                {
                    if (((CommonConstants.LadderMonitorTagInfo)objArraylist[i]).DataSize == dataSize)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pushes a monitored value into each operand whose address equals the given one exactly.
        /// When A and B share an address, both take the value. Draw shows it on the next paint.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            string strAddress = "";

            strAddress = _strAddressRegA;
            if (strAddress.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }

            strAddress = _strAddressRegB;
            if (strAddress.Equals(strTagAddress))
            {
                _doubleTagValueRegB = NewTagValue;
            }
        }
        #region LadderInstructions : Generic Functions 

        /// <summary>
        /// Hit-tests the stored rectangles in drawing coordinates. A's address, A's name and B's
        /// address form one else-if chain, and B's name is tested after it, so a point also inside
        /// B's name reports B's name. A hit on an operand whose address starts with '4' returns
        /// false so it cannot be edited.
        /// </summary>
        public override bool IsPtInOperandAddressArea(System.Drawing.Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool bLoc = false;
            int nType = 0;
            int nOpNumber = 0;
            string strOp = "";
            int nOptype = 0;
            Rectangle rect = new Rectangle();

            if (_rectAddressOperand1.Contains(pt))
            {
                nOpNumber = 0;
                nType = 0;
                // Only a hit on A's address reports an operand type: A's address type, 0 for an
                // address or non-zero for a constant. UpdateOperandAddress uses that type to
                // choose between text and a parsed constant. Every other hit reports 0.
                nOptype = _intAddressTypeRegA;
                rect = _rectAddressOperand1;
                if(nOptype == 0)
                    strOp = _strAddressRegA;
                else
                    strOp = _intConstantA.ToString();
                bLoc = true;
                if (_strAddressRegA.Length > 0 && _strAddressRegA[0] == '4')
                    return false;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                nOpNumber = 0;
                nType = 1;
                rect = _rectTagNameOperand1;
                strOp = _strTagNameRegA;
                bLoc = true;
                if (_strAddressRegA.Length > 0 && _strAddressRegA[0] == '4')
                    return false;
            }
            else if (_rectAddressOperand2.Contains(pt))
            {
                nType = 0;
                nOpNumber = 1;

                rect = _rectAddressOperand2;
                strOp = _strAddressRegB;
                bLoc = true;
                if (_strAddressRegB.Length > 0 && _strAddressRegB[0] == '4')
                    return false;
            }
            if (_rectTagNameOperand2.Contains(pt))
            {
                nType = 1;
                nOpNumber = 1;
                rect = _rectTagNameOperand2;
                strOp = _strTagNameRegB;
                bLoc = true;
                if (_strAddressRegB.Length > 0 && _strAddressRegB[0] == '4')
                    return false;
            }
            // On a hit, the rectangle is converted to zoomed screen coordinates by mapping its two
            // corners, so the width and height scale with the zoom.
            if (bLoc)
            {
                objLadderOperandInfo.intFieldType = nType;
                objLadderOperandInfo.intOperandNumber = nOpNumber;
                objLadderOperandInfo.intOperandType = nOptype;
                objLadderOperandInfo.strOperandText = strOp;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                Point ptTL = new Point(rect.X, rect.Y);
                ptTL = GetZoomFromActual(ptTL);

                Point ptBR = new Point(rect.Right, rect.Bottom);
                ptBR = GetZoomFromActual(ptBR);

                int width = ptBR.X - ptTL.X;
                int height = ptBR.Y - ptTL.Y;

                objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
                objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
                objLadderOperandInfo.objOperandTextRect.Width = width;
                objLadderOperandInfo.objOperandTextRect.Height = height;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Applies edited text to the operand and field chosen by the hit test. For A, operand type
        /// 0 sets the address or the tag name by field type. Any other type parses a constant with
        /// Convert.ToInt32, which throws on non-numeric or out-of-range text. B has no constant
        /// path. Tag IDs are not changed here.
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
            else if (objLadderOperandInfo.intOperandNumber == 1)
            {
                if (objLadderOperandInfo.intFieldType == 0)
                    _strAddressRegB = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegB = objLadderOperandInfo.strOperandText;
            }
        }

        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }

        /// <summary>
        /// Refreshes each operand's tag name from its bound ID, only when the ID is above 0, so
        /// unbound operands keep their names.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            if (_intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);

            if (_intTagIDRegB > 0)
                _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
        }
        /// <summary>
        /// Returns the zoomed rectangle of the field named by the field type and operand number.
        /// Any other combination leaves an empty rectangle at the origin, and the method still
        /// returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle rect = new Rectangle();
            if (objLadderOperandInfo.intFieldType == 0)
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
            else if (objLadderOperandInfo.intFieldType == 1)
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

            Point ptBR = new Point(rect.Right, rect.Bottom);
            ptBR = GetZoomFromActual(ptBR);

            int width = ptBR.X - ptTL.X;
            int height = ptBR.Y - ptTL.Y;

            objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
            objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
            objLadderOperandInfo.objOperandTextRect.Width = width;
            objLadderOperandInfo.objOperandTextRect.Height = height;

            return true;
        }

        /// <summary>
        /// Adds the operands' rectangles in zoom-adjusted form, in this order: A's address, A's
        /// name (only when A is an address), B's address and B's name. The list therefore gains
        /// four rectangles, or three when A is a constant.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle rect = new Rectangle();
            rect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref rect);
            objRectList.Add(rect);

            if (_intAddressTypeRegA == 0)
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
        /// Adds this instruction kind once, named by the enum's text. Its width is 4 bytes for
        /// MoveDWord and 2 for every other type.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objInstListinfo = new CommonConstants.LadderInstructionListInfo();
            objInstListinfo.intBytes = 2;
            if (InstType == InstructionType.MoveDWord)
                objInstListinfo.intBytes = 4;
            objInstListinfo.InstType = _InstType;
            objInstListinfo.Instruction_Name = Convert.ToString(_InstType);
            if (!IsInstructionPresent(objList, objInstListinfo))
                objList.Add(objInstListinfo);
        }
        /// <summary>
        /// Lists address operands whose instruction name matches. Add 0 adds each operand to
        /// objList unless it is already present. Add 1 appends every match to objFindList with no
        /// duplicate check. Any other value adds nothing. The name compare uses the enum text, for
        /// example "MoveDWord".
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, String InstructionName, int Add, ref ArrayList objFindList)
        {
            CommonConstants.LadderAddressListInfo objInfo;

            if (intAddressTypeRegA == 0)
            {
                objInfo = new CommonConstants.LadderAddressListInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strAddressRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.intObjectID = (int)ObjectID;
                objInfo.InstType = _InstType;
                objInfo.objRect = _rectAddressOperand1;
                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;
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
            if (intAddressTypeRegB == 0)
            {
                objInfo = new CommonConstants.LadderAddressListInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strAddressRegB;
                objInfo.intOperandNumber = 1;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.intObjectID = (int)ObjectID;
                objInfo.InstType = _InstType;
                objInfo.objRect = _rectAddressOperand2;
                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;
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
        }

        /// <summary>
        /// Exact, case-sensitive compare against both addresses, regardless of address type.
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
        /// Compares both bound IDs. Unbound operands hold -1, so a query with -1 returns true
        /// whenever either operand is unbound.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            if (intTagIDRegA == TagID)
                return true;
            else if (intTagIDRegB == TagID)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Rebinds each operand whose tag ID is in the conversion list to the conversion defaults.
        /// The ID is replaced only when the default is above 0, the address only when the default
        /// is exactly 6 characters, and the name only when the default is non-empty. The old name
        /// is read before any change, then logged with the resulting name.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            string oldName;
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                oldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;

                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, oldName, _strTagNameRegA, rung, line);
            }

            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {
                oldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, oldName, _strTagNameRegB, rung, line);
            }
        }

        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // A and B are checked separately, so both change when they share the old address. Tag
            // IDs stay as they were.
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
        /// Returns false when either operand is an address that is empty or still the default
        /// placeholder. A constant operand always counts as defined.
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
        /// Lists each address operand with its tag name, 4 bytes wide for MoveDWord and 2
        /// otherwise, skipping entries IsOperandExists already finds in the list.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objInfo;
            if (intAddressTypeRegA == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strAddressRegA;
                objInfo.strOperandName = strTagNameRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;

                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;
                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }

            if (_intAddressTypeRegB == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strAddressRegB;
                objInfo.strOperandName = strTagNameRegB;
                objInfo.intOperandNumber = 1;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;


                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;

                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }
        }
        /// <summary>
        /// Binds an ID to matching address operands only when the byte size fits the instruction's
        /// width. Non-MoveDWord types accept 2 bytes or fewer, and MoveDWord accepts exactly 4.
        /// Example: a 2-byte tag offered to a MoveDWord instruction binds nothing.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            if (InstType != InstructionType.MoveDWord && NoOfBytes <= 2)
            {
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
            else if (InstType == InstructionType.MoveDWord && NoOfBytes == 4)
            {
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
        }
        /// <summary>
        /// Completes an operand that still holds the default placeholder address but already
        /// carries this name. It takes the given address and ID only when IsAddressValid accepts
        /// the address for that operand (0 for A, 1 for B).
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
            if (intAddressTypeRegB == 0)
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
        /// Same selection and width rule as GetOperandAddressList, but the operand text is the tag
        /// name, so duplicates are judged on names.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objInfo;
            if (intAddressTypeRegA == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strTagNameRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;

                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }

            if (_intAddressTypeRegB == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strTagNameRegB;
                objInfo.intOperandNumber = 1;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;

                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }
        }
        /// <summary>
        /// Type 0 matches addresses and any other type matches tag names. Each matching address
        /// operand adds its zoom-adjusted rectangle, so one string can add two rectangles.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            Rectangle rect;
            if (Type == 0)
            {
                if (intAddressTypeRegA == 0)
                {
                    if (str == strAddressRegA)
                    {
                        rect = new Rectangle();
                        rect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref rect);
                        objList.Add(rect);
                    }
                }
                if (intAddressTypeRegB == 0)
                {
                    if (str == strAddressRegB)
                    {
                        rect = new Rectangle();
                        rect = _rectAddressOperand2;
                        GetActualRectForZoomLevel(ref rect);
                        objList.Add(rect);
                    }
                }

            }
            else
            {
                if (intAddressTypeRegA == 0)
                {
                    if (str == strTagNameRegA)
                    {
                        rect = new Rectangle();
                        rect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref rect);
                        objList.Add(rect);
                    }
                }
                if (intAddressTypeRegB == 0)
                {
                    if (str == strTagNameRegB)
                    {
                        rect = new Rectangle();
                        rect = _rectTagNameOperand2;
                        GetActualRectForZoomLevel(ref rect);
                        objList.Add(rect);
                    }
                }
            }
        }
        /// <summary>
        /// Searches A's address, A's name, B's address and B's name in that order, stopping at the
        /// first hit. A constant operand is not searched.
        /// </summary>
        public override bool Find_In_Instruction(String strFind, uint flags)
        {
            bool bflag = false;
            if (intAddressTypeRegA == 0)
            {
                bflag = Find(strAddressRegA, strFind, flags);
                if (!bflag)
                {
                    bflag = Find(strTagNameRegA, strFind, flags);
                }
            }
            if (!bflag)
            {
                if (intAddressTypeRegB == 0)
                {
                    bflag = Find(strAddressRegB, strFind, flags);
                    if (!bflag)
                    {
                        bflag = Find(strTagNameRegB, strFind, flags);
                    }

                }
            }
            return bflag;
        }
        /// <summary>
        /// Replaces only the pos-th match overall. MatchCount carries the running count across
        /// instructions, so the caller must start it at 0. Example: MatchCount 2 on entry, pos 3,
        /// and A matches, so the count becomes 3, A is replaced and the method returns true.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            if (Type == 0)
            {
                if (intAddressTypeRegA == 0)
                {
                    if (strFind == strAddressRegA)
                    {
                        MatchCount = MatchCount + 1;
                        if (MatchCount == pos)
                        {
                            strAddressRegA = strReplace;
                            return true;
                        }
                    }
                }
                if (intAddressTypeRegB == 0)
                {
                    if (strFind == strAddressRegB)
                    {
                        MatchCount = MatchCount + 1;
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
                        MatchCount = MatchCount + 1;
                        if (MatchCount == pos)
                        {
                            strTagNameRegA = strReplace;
                            return true;
                        }
                    }
                }
                if (intAddressTypeRegB == 0)
                {
                    if (strFind == strTagNameRegB)
                    {
                        MatchCount = MatchCount + 1;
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
        /// Unlike the other list builders, this one adds every address operand without a duplicate
        /// check and also records the object ID and table size.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objInfo;
            if (intAddressTypeRegA == 0)
            {
                objInfo = new CommonConstants.LadderTagAddressInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strAddressRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;
                objInfo.intObjectID = (int)ObjectID;
                objInfo.intTableSize = intTableSize;
                objList.Add(objInfo);
            }

            if (_intAddressTypeRegB == 0)
            {
                objInfo = new CommonConstants.LadderTagAddressInfo();
                objInfo.intOperandType = 1; //FIXED ADDRESS
                objInfo.strOperandText = strAddressRegB;
                objInfo.intOperandNumber = 1;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (InstType == InstructionType.MoveDWord)
                    objInfo.intBytes = 4;
                objInfo.intObjectID = (int)ObjectID;
                objInfo.intTableSize = intTableSize;
                objList.Add(objInfo);
            }
        }
        #endregion

        /// <summary>
        /// Stores the given arrays by reference against the operand bound to the tag ID. A is
        /// checked first, so when both operands share the ID only A's buffers change.
        /// </summary>
        public void UpdateAddressBytes_BlockCopy(int tagID, byte[] directAdd, byte[] IndirectAdd)
        {
            if (tagID == _intTagIDRegA)
            {
                m_byteBuffDirectAddressRegA = directAdd;
                m_byteBuffIndirectAddressRegA = IndirectAdd;
            }
            else if (tagID == _intTagIDRegB)
            {
                m_byteBuffDirectAddressRegB = directAdd;
                m_byteBuffIndirectAddressRegB = IndirectAdd;
            }
        }

        /// <summary>
        /// Connection points at half a cell height: 0 is the shape's left edge and 1 its right
        /// edge. Any other value returns the left point.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            int nCellWidth = 0;
            int nCellHeight = 0;

            nCellWidth = CommonConstants.objRungManager.CellWidth;
            nCellHeight = CommonConstants.objRungManager.CellHeight;

            System.Drawing.Point ptInputStart = new System.Drawing.Point();
            System.Drawing.Point ptInputEnd = new System.Drawing.Point();
            ptInputStart.X = Rectangle().X;
            ptInputStart.Y = Rectangle().Y + nCellHeight / 2;
            ptInputEnd.X = Rectangle().Right;
            ptInputEnd.Y = Rectangle().Y + nCellHeight / 2;

            switch (Which)
            {
                case 0:
                    return ptInputStart;
                case 1:
                    return ptInputEnd;
                default:
                    return ptInputStart;
            }
        }

        /// <summary>
        /// Returns true only for the five table and multiplexer types listed. Every other type,
        /// including this instruction's own kinds, returns false.
        /// </summary>
        public bool IsBlockSizeSupported()
        {
            if (InstType == InstructionType.TableInitialize ||
                InstType == InstructionType.TableTransfer ||
                InstType == InstructionType.TableInvTransfer ||
                InstType == InstructionType.Multiplexer ||
                InstType == InstructionType.DeMultiplexer)
                return true;
            else
                return false;
        }
        #endregion
    }
}
