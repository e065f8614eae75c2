/*
 * DataTransfer is a two-operand ladder instruction box for word and double-word moves, inverted
 * transfer, exchange, table operations, multiplexer and demultiplexer. It draws itself, hit-tests
 * its operand texts, saves and loads its fields, and reports its addresses to the editor, monitor,
 * search and conversion code. Each operand, A and B, is either an address with an optional index
 * register, tag name and tag ID, or a constant. Draw computes the rectangles of the operand and
 * tag-name texts and keeps them in fields, and hit tests, rectangle queries and find results read
 * those fields, so they reflect the last Draw. Cached tag values are filled from data monitor data
 * during Draw in offline modes, or by RefreshTagValues in online mode. WriteInstruction and
 * ReadInstruction must keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;

namespace ClassList
{
    /// <summary>
    /// [Serializable] lets instances go through .NET runtime serialization with all their fields,
    /// including the cached rectangles and tag values.
    /// </summary>
    [Serializable]
    public class DataTransfer:LadderInstruction
    {
        #region Member Variable Defination
        /// <summary>
        /// Operand A's address text, such as the default D00000. Several methods treat it as
        /// undefined when it is empty or equals CommonConstants.strDefaultTagAddress.
        /// </summary>
        private string _strAddressRegA;
        private string _strCommentRegA;
        private string _strTagNameRegA;
        /// <summary>
        /// Holds a CommonConstants.ADDRESS_TYPE value for operand A; most methods ignore A entirely
        /// unless it is ADDR_TYPE_ADDRESS.
        /// </summary>
        private int _intAddressTypeRegA;
        /// <summary>
        /// Used in place of the address when operand A is a constant; Draw shows it as decimal text
        /// and WriteInstruction saves it as a DWord.
        /// </summary>
        private int _intConstantA;
        /// <summary>
        /// Index register appended to A's address in the drawn text: 0 none, 1 I, 2 J, 3 K.
        /// </summary>
        private int _intIndexTypeA;

        /// <summary>
        /// -1 means no tag is resolved. The constructors and ReadInstruction set it to -1 when
        /// there is no tag, and SetLAdderInstructionsTagNamesFromTagID only looks up values above
        /// 0.
        /// </summary>
        private int _intTagIDRegA;
        /// <summary>
        /// Last known value of operand A, drawn above the operand. Draw reloads it in offline and
        /// online-edit modes, and RefreshTagValues sets it otherwise.
        /// </summary>
        private double _doubleTagValueRegA;

        private string _strAddressRegB;
        private string _strCommentRegB;
        private string _strTagNameRegB;

        /// <summary>
        /// Draw always shows B as an address with optional index, but the list, search and tag
        /// methods still check this type before using B.
        /// </summary>
        private int _intAddressTypeRegB;
        private int _intConstantB;
        private int _intIndexTypeB;


        /// <summary>
        /// Same meaning as A's tag ID: -1 while no tag is resolved.
        /// </summary>
        private int _intTagIDRegB;
        private double _doubleTagValueRegB;

        /// <summary>
        /// Font size from the last Draw, handed back with hit-test results so an editor overlay can
        /// match the drawn text.
        /// </summary>
        private int _intOperandFontSize;
        /// <summary>
        /// Element count n for table and multiplexer types. It defaults to 1, is printed under the
        /// label only when IsBlockSizeSupported is true, and is saved as a word.
        /// </summary>
        private int _intTableSize;
       
        //These member variables are required for property set/get use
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


        public int intAddressTypeRegB
        {
            get
            {
                return _intAddressTypeRegB;
            }
            set
            {
                _intAddressTypeRegB = value;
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
        public string strAddressRegB
        {
            get
            {
                return _strAddressRegB;
            }
            set
            {
                _strAddressRegB = value;
            }
        }
        public string strCommentRegB
        {
            get
            {
                return _strCommentRegB;
            }
            set
            {
                _strCommentRegB = value;
            }
        }
        public string strTagNameRegB
        {
            get
            {
                return _strTagNameRegB;
            }
            set
            {
                _strTagNameRegB = value;
            }
        }
        public int intIndexTypeB
        {
            get
            {
                return _intIndexTypeB;
            }
            set
            {
                _intIndexTypeB = value;
            }
        }

        public int intTagIDRegB
        {
            get
            {
                return _intTagIDRegB;
            }
            set
            {
                _intTagIDRegB = value;
            }
        }
        public int intTableSize
        {
            get
            {
                return _intTableSize;
            }
            set
            {
                _intTableSize = value;
            }
        }
       
        #endregion


        #region Rectangle Defination
        /// <summary>
        /// Hit areas of operand A's address and tag-name texts in actual, unzoomed coordinates,
        /// rebuilt on every Draw. Callers convert them with GetZoomFromActual or
        /// GetActualRectForZoomLevel. Before the first Draw they are empty, and an empty Rectangle
        /// contains no point, so hit tests miss.
        /// </summary>
        Rectangle _rectAddressOperand1 = new Rectangle();
        Rectangle _rectTagNameOperand1 = new Rectangle();

        /// <summary>
        /// Same for operand B. B's tag-name rectangle is computed on every Draw, even when B is a
        /// constant.
        /// </summary>
        Rectangle _rectAddressOperand2 = new Rectangle();
        Rectangle _rectTagNameOperand2 = new Rectangle();
        #endregion

        #region Constructor/DeConstructor

        /// <summary>
        //parametrized constructor
        /// </summary>
        /// <param name="DrawMode"></param>
        /// <param name="ptTL"></param>
        /// <param name="ptBR"></param>
        /// <param name="Type"></param>
        public  DataTransfer(int DrawMode, Point ptTL, Point ptBR,InstructionType Type)
            : base(DrawMode,Type)
        {
            // A new instruction starts with both operands as addresses, with no index, a zero
            // constant, no tag (-1), a zero cached value and a table size of 1.
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.DATA_TRANSFER;

            _strAddressRegA = "D00000";
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;

            // For MoveDWord, the default B is placed two addresses after A (D00002) rather than
            // one. This matches the 4-byte size the class reports for MoveDWord elsewhere.
            if (Type == InstructionType.MoveDWord)
                _strAddressRegB = "D00002";
            else
                _strAddressRegB = "D00001";

            _strCommentRegB = "( B )";
            _intAddressTypeRegB = (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;
            _intTableSize = 1;

        }



        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="DrawMode"></param>
        public DataTransfer(int DrawMode, DataTransfer obj)
            : base(DrawMode,obj._InstType)
        {

            // Copies every operand field, including tag IDs and cached values. The operand
            // rectangles and font size are not copied; the next Draw rebuilds them.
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
        /// Parametrized constructor used to create object for size estimation
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        public DataTransfer(int startX, int startY, int endX, int endY)
        {
            // Sets only geometry, Z level, shape ID and the two cached values; operand strings
            // keep their field defaults. That is enough for measuring the shape, but not for
            // drawing or saving it.
            _shapeTL.X = startX; _shapeTL.Y = startY; _shapeBR.X = endX; _shapeBR.Y = endY; _shapeZLevel = 0;
            _doubleTagValueRegA = 0.00;
            _doubleTagValueRegB = 0.00;
            _shapeID = DrawingObjects.DATA_TRANSFER;
        }


        /// <summary>
        /// Constructor used after device connection to create DataTransfer object from uploaded ladder info
        /// </summary>
        /// <param name="DrawMode"></param>
        /// <param name="ptTL"></param>
        /// <param name="ptBR"></param>
        /// <param name="s_obj"></param>
        public DataTransfer(int DrawMode, Point ptTL, Point ptBR,CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {
            
            // Addresses, address types, constants, index types and table size come from the
            // uploaded record. Tag IDs start at -1 and tag names empty, so neither operand has a
            // tag until something assigns one.
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.DATA_TRANSFER;

            _intTableSize = s_obj.TableSize;
            _strAddressRegA = s_obj.strOprand1;
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            // The uploaded constant is cast to int so it fits the 32-bit field that
            // WriteInstruction saves as a DWord.
            _intConstantA = (int)s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0.00;

            _strAddressRegB = s_obj.strOprand2;
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0.00;

            _strTagNameRegA = ""; 
            _strTagNameRegB = "";

        }

        #endregion

        /// <summary>
        /// This method is called when the shape object need to be drawm on control or image
        /// amy be MONITOR / EDIT mode
        /// </summary>
        /// <param name="pGraphics"></param>
        public override void Draw(Graphics pGraphics)
        {

            int text_X = 0;
            int text_Y = 0;
            int yOperand = 0;

            int startX = 0;
            int startY = 0;
            int BitFieldAddress = 0;
            int cell_width = 0;
            int cell_height = 0;
            int temp = 0;
            int _operand_1_Height = 0;
            int _operand_2_Height = 0;
            int _defaultFontSize = 6;
            string strOperand = "";
            string DisplayValueOfOperand;
            string temp_str;
            int TXT_HEIGHT = 0;
            int text_height = 0;


            #region Get cell width and height from rung manager

            // Layout depends on the rung manager's cell size. Only half the cell height is used
            // here, to put the connection stubs at the vertical middle of the first cell, matching
            // GetIOPoint.
            cell_width = CommonConstants.objRungManager.CellWidth;
            cell_height = CommonConstants.objRungManager.CellHeight;
            #endregion

            #region Drawing variable defination
            System.Drawing.SizeF tStringLength;
            System.Drawing.Rectangle Rectangle;
            System.Drawing.StringFormat format;
            string strNameToDraw = "";
            string DisplayTagNameString = "";
            Point ptLeft = new Point();
            Point ptLeftArrow = new Point();
            Point ptRight = new Point();
            Point ptRightArrow = new Point();



            #endregion
            // The left stub runs from the shape's left edge 6 pixels inward, and the right stub
            // from 6 pixels inside the right edge out to it. The body below is inset by the same 6
            // pixels on each side, so the stubs meet its outline exactly.
            ptLeft.X = this.Rectangle().X;
            ptLeft.Y = this.Rectangle().Y + (cell_height / 2);
            ptLeftArrow.X = ptLeft.X + _defaultFontSize;
            ptLeftArrow.Y = ptLeft.Y;
            ptRight.X = this.Rectangle().Right - _defaultFontSize;
            ptRight.Y = this.Rectangle().Y + (cell_height / 2);
            ptRightArrow.X = ptRight.X + _defaultFontSize;
            ptRightArrow.Y = ptRight.Y;
           
            #region For Debug
            // Debug overlay, shown only when g_debugMode is above 0. A yellow fill marks the
            // current step and a red 8x8 circle near the top centre marks a breakpoint. The
            // brushes and pen are disposed inside the block.
            if (CommonConstants.g_debugMode > 0)
            {
                Pen pTempPen = null;
                int tempSize = 8;
                int tempCY = 8;
                Brush dColor = null; ;

                pTempPen = new Pen(Color.Black, 1);
                Point point = new Point();

                Brush dbrY = new SolidBrush(Color.Yellow);
                Brush dbrR = new SolidBrush(Color.Red);

                int x = _shapeTL.X + 2;
                int y = _shapeTL.Y + 2;
                int w = _shapeBR.X - _shapeTL.X - 2;
                int h = _shapeBR.Y - _shapeTL.Y - 2;
                // Centres the 8-pixel marker horizontally. For a shape starting at X 0 and 100
                // wide, w is 98 and the marker's left is 0 + 49 - 4 = 45. Its top is 4 pixels
                // below the shape's top.
                point.X = _shapeTL.X + (w / 2) - (tempSize / 2);
                point.Y = _shapeTL.Y + 8 - (tempCY / 2);


                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(dbrY, x, y, w, h);

                }

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(pTempPen, point.X, point.Y, tempSize, tempCY);
                    pGraphics.FillEllipse(dbrR, point.X, point.Y, tempSize, tempCY);
                }
                dbrY.Dispose();
                dbrR.Dispose();
                pTempPen.Dispose();
            }
            #endregion

            text_height = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);




            // The final font height depends on the primary screen width, not on the graphics
            // target. It is PageScale x7 at 800 pixels or less, otherwise PageScale x8, truncated
            // to an int; at PageScale 1.5 that gives 10 or 12.
            int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (width <= 800)
            {
                text_height = (int)(pGraphics.PageScale * 7);
                temp = 35;
            }
            else
            {
                text_height = (int)(pGraphics.PageScale * 8);
                temp = 40;
            }


            // The font, brushes and pen created here are disposed at the end of Draw.
            Font drawFont = new Font("MS Sans Serif", (float)text_height);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            Pen TmrPen = null;
            // In offline and online-edit modes the pen is black and both cached values are
            // reloaded by address from data monitor data. In online mode the values stay as
            // RefreshTagValues left them, and the pen colour shows whether the PLC link is up.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    TmrPen = new Pen(System.Drawing.Color.Black, 1);
                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                    break;
                case LadderEditorMode.MODE_ONLINE:
                    if (CommonConstants.bPlcCommunicationStatus)
                        TmrPen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    else
                        TmrPen = new Pen(System.Drawing.Color.Black, 1);
                    break;

            }




            #region DRAW INSTRUCTION ICON AND LABEL

            #region DRAW INSTRUCTION BODY


            // The body is inset 6 pixels horizontally and 2 vertically inside the shape, leaving
            // room for the connection stubs at each side.
            pGraphics.DrawRectangle(TmrPen, this.Rectangle().X + _defaultFontSize, this.Rectangle().Y + 2, this.Rectangle().Width - _defaultFontSize * 2, this.Rectangle().Height - 4);


            pGraphics.DrawLine(TmrPen, ptLeft, ptLeftArrow);
            pGraphics.DrawLine(TmrPen, ptRight, ptRightArrow);


            #endregion

            #region Print data transfer icon label 

            // Chooses the label by instruction type; any other type leaves the label empty.
            switch (InstType)
            {
                case InstructionType.MoveWord:
                    strNameToDraw = "MOV-W";
                    break;
                case InstructionType.MoveDWord:
                    strNameToDraw = "MOV-DW";
                    break;
                case InstructionType.InvTransfer:
                    strNameToDraw = "NOT";
                    break;
                case InstructionType.DataExchabge:
                    strNameToDraw = "XCHG";
                    break;
                case InstructionType.TableInitialize:
                    strNameToDraw = "T-INZ";
                    break;
                case InstructionType.TableTransfer:
                    strNameToDraw = "T-MOVE";
                    break;
                case InstructionType.TableInvTransfer:
                    strNameToDraw = "T-NOT";
                    break;
                case InstructionType.Multiplexer:
                    strNameToDraw = "MPX";
                    break;
                case InstructionType.DeMultiplexer:
                    strNameToDraw = "DPX";
                    break;
                default:
                    break;
            }

            // Table and multiplexer types draw the label raised by 3 pixels (half of
            // _defaultFontSize) with a second line, "( n=<table size> )", one label height below
            // it. Other types draw the label alone, centred vertically in the shape.
            if(IsBlockSizeSupported())
            {
                tStringLength = pGraphics.MeasureString(strNameToDraw, drawFont);
                text_Y = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(tStringLength.Height) / 2;
                Rectangle = new System.Drawing.Rectangle(_shapeTL.X + 2, text_Y - _defaultFontSize/2, this.Rectangle().Width, Convert.ToInt32(tStringLength.Height));
                format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                
                pGraphics.DrawString(strNameToDraw, drawFont, blackBrush,
                Rectangle, format);
                TXT_HEIGHT = (int)tStringLength.Height;

                strNameToDraw = "( n=" + _intTableSize.ToString() + " )";
                tStringLength = pGraphics.MeasureString(strNameToDraw, drawFont);
                text_Y = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(tStringLength.Height) / 2;
                Rectangle = new System.Drawing.Rectangle(_shapeTL.X + 2, text_Y + TXT_HEIGHT - _defaultFontSize/2, this.Rectangle().Width, Convert.ToInt32(tStringLength.Height));
                format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                pGraphics.DrawString(strNameToDraw, drawFont, blackBrush,
                Rectangle, format);
            }
            else
            {
                tStringLength = pGraphics.MeasureString(strNameToDraw, drawFont);
                text_Y = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(tStringLength.Height) / 2;
                Rectangle = new System.Drawing.Rectangle(_shapeTL.X + 2, text_Y, this.Rectangle().Width, Convert.ToInt32(tStringLength.Height));
                format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                pGraphics.DrawString(strNameToDraw, drawFont, blackBrush,
                Rectangle, format);
                TXT_HEIGHT = (int)tStringLength.Height;
            }

            #endregion

            #region print operand A and its tag name
            #region print operand A  

            string strOP = "";
            // Operand A's text is its address, with " +  I ", " +  J " or " +  K " appended for
            // index types 1 to 3, or the constant when A is not an address. With an address and an
            // index type outside 0 to 3, the text stays empty.
            if (_intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS) // Address Type
            {
                if (intIndexTypeA == 0) //Index type
                    strOP = strAddressRegA;
                else
                {
                    switch (intIndexTypeA)
                    {
                        case 1:
                            strOP = strAddressRegA + " +  I ";
                            break;
                        case 2:
                            strOP = strAddressRegA + " +  J ";
                            break;
                        case 3:
                            strOP = strAddressRegA + " +  K ";
                            break;
                    }
                }
            }
            else // Constant Type  
            {
                strOP = _intConstantA.ToString();
            }

            tStringLength = pGraphics.MeasureString( strOP , drawFont);
            _operand_1_Height = (int)tStringLength.Height;
            // Centres the operand vertically in the shape and horizontally in the left half, whose
            // area starts 8 pixels left of the shape and is 5 pixels narrower than half its width.
            text_Y = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(tStringLength.Height) / 2;
            if (_intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS) //// Address Type
                Rectangle = new System.Drawing.Rectangle(this.Rectangle().Left - 8, text_Y, (this.Rectangle().Width / 2) - 5, Convert.ToInt32(tStringLength.Height));
            else
                Rectangle = new System.Drawing.Rectangle(this.Rectangle().Left - 8, text_Y, (this.Rectangle().Width / 2) - 5, Convert.ToInt32(tStringLength.Height));

            pGraphics.DrawString(strOP, drawFont, blackBrush,
                Rectangle, format);

            // The hit rectangle is at least 40 pixels wide and centred on the text area. For an
            // area at X 100 with width 60 the centre is 130, so text 30 wide is widened to 40 and
            // starts at X 110.
            if((int)tStringLength.Width < 40)
                tStringLength.Width = 40;

            //calculate address operand rect
            _rectAddressOperand1 = Rectangle;
            int X = Rectangle.X + Rectangle.Width / 2;
            _rectAddressOperand1.X = X - (int)tStringLength.Width / 2;
            _rectAddressOperand1.Width = (int)tStringLength.Width;
            // Records the font size now, so later hit tests report the size this Draw used.
            _intOperandFontSize = text_height;

            // Draw also writes operand A's instruction, shape, object ID, text, hit rectangle and
            // font size into the shared CommonConstants.objLadderOperandInfo, replacing what any
            // other shape stored there.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strOP;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            #endregion

            #region print tag name of operand A
            // A's tag name goes directly below its operand text. For a constant there is no tag
            // name, and the rectangle is given zero size so hit tests never land on it.
            if (_intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS) // Address Type
            {
                tStringLength = pGraphics.MeasureString(strNameToDraw = _strTagNameRegA, drawFont);

                Rectangle = new System.Drawing.Rectangle(this.Rectangle().Left - 8, text_Y + _operand_1_Height, (this.Rectangle().Width / 2) - 5, Convert.ToInt32(tStringLength.Height));

                if((int)tStringLength.Width < 40)
                    tStringLength.Width=40;


                //calculate tag name rect
                _rectTagNameOperand1 = Rectangle;
                X = Rectangle.X + Rectangle.Width / 2;
                _rectTagNameOperand1.X = X - (int)tStringLength.Width / 2;
                _rectTagNameOperand1.Width = (int)tStringLength.Width;

                // The shown text comes from GetDisplayTagNameString, while the hit rectangle above
                // is sized from the raw tag name.
                DisplayTagNameString = GetDisplayTagNameString(_strTagNameRegA);

                //print tag name of operand
                pGraphics.DrawString(DisplayTagNameString, drawFont, blackBrush,
                    _rectTagNameOperand1, format);
            }
            else
            {
                _rectTagNameOperand1.Width = 0; _rectTagNameOperand1.Height = 0;
            }
            #endregion

            #region Print Tag Value

            // The value line sits one operand height above the operand and is skipped when the
            // address is the default one. Online without a PLC link it shows "!", otherwise the
            // formatted value; a constant operand draws an empty string.
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                        temp_str = FormatTagValueString(0, 0, _doubleTagValueRegA);
                    else
                        temp_str = "!";
                }
                else
                {
                    temp_str = FormatTagValueString(0, 0, _doubleTagValueRegA);
                }

                if (_intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_CONST)
                    temp_str = "";

                tStringLength = pGraphics.MeasureString(temp_str, drawFont);
                // Uses the operand's text_Y and height, so the value line stays aligned with the
                // operand whatever its own measured height.
                Rectangle = new System.Drawing.Rectangle(this.Rectangle().Left - 8, text_Y - _operand_1_Height, (this.Rectangle().Width / 2) - 5, Convert.ToInt32(tStringLength.Height));

                pGraphics.DrawString(temp_str, drawFont, valueBrush,
              Rectangle, format);
            }

            #endregion

            #endregion

            #region print operand B and its tag name
            #region print operand B   


            // Operand B follows A's index suffix rule but has no constant branch: its address text
            // is drawn regardless of its address type.
            if (intIndexTypeB == 0) //Index type
                strOP = strAddressRegB;
            else
            {
                switch (intIndexTypeB)
                {
                    case 1:
                        strOP = strAddressRegB + " +  I ";
                        break;
                    case 2:
                        strOP = strAddressRegB + " +  J ";
                        break;
                    case 3:
                        strOP = strAddressRegB + " +  K ";
                        break;
                }
            }

            tStringLength = pGraphics.MeasureString(strOP, drawFont);
            _operand_2_Height = (int)tStringLength.Height;
            

            text_Y = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(tStringLength.Height) / 2;
            // B's area starts 15 pixels right of the shape's centre line and is half the shape
            // wide.
            Rectangle = new System.Drawing.Rectangle(this.Rectangle().Left + (this.Rectangle().Width / 2) + 15, text_Y, this.Rectangle().Width / 2, Convert.ToInt32(tStringLength.Height));
            pGraphics.DrawString(strOP, drawFont, blackBrush,
                Rectangle, format);


            // Same 40-pixel minimum and centring as operand A's hit rectangle.
            if((int)tStringLength.Width < 40)
                tStringLength.Width=40;

            //calculate address operand B rect
            _rectAddressOperand2 = Rectangle;
            X = Rectangle.X + Rectangle.Width / 2;
            _rectAddressOperand2.X = X - (int)tStringLength.Width / 2;
            _rectAddressOperand2.Width = (int)tStringLength.Width;

            #endregion

            #region print tag name of operand B
            tStringLength = pGraphics.MeasureString(strNameToDraw = _strTagNameRegB, drawFont);

            // B's tag name sits directly below B's operand, 12 pixels right of the centre line (3
            // fewer than the operand). It is drawn and given a hit rectangle whatever B's address
            // type.
            Rectangle = new System.Drawing.Rectangle(this.Rectangle().Left + (this.Rectangle().Width / 2) + 12, text_Y + _operand_2_Height, this.Rectangle().Width / 2, Convert.ToInt32(tStringLength.Height));

            if((int)tStringLength.Width < 40)
                tStringLength.Width=40;

            //You must set tag name rect after string width condition as string width condition might change tstring length
            //calculate tag name rect
            _rectTagNameOperand2 = Rectangle;
            X = Rectangle.X + Rectangle.Width / 2;
            _rectTagNameOperand2.X = X - (int)tStringLength.Width / 2;
            _rectTagNameOperand2.Width = (int)tStringLength.Width;

            DisplayTagNameString = GetDisplayTagNameString(_strTagNameRegB);

            //print tag name of operand
            pGraphics.DrawString(DisplayTagNameString, drawFont, blackBrush,
                _rectTagNameOperand2, format);
            #endregion

            #region Print Tag Value

            // Same value-line rules as operand A, using B's cached value and B's operand height.
            if (strAddressRegB != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                        temp_str = FormatTagValueString(0, 0, _doubleTagValueRegB);
                    else
                        temp_str = "!";
                }
                else
                {
                    temp_str = FormatTagValueString(0, 0, _doubleTagValueRegB);
                }

                if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_CONST)
                    temp_str = "";

                tStringLength = pGraphics.MeasureString(temp_str, drawFont);


                Rectangle = new System.Drawing.Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 12, text_Y - _operand_2_Height, this.Rectangle().Width / 2, Convert.ToInt32(tStringLength.Height));
                pGraphics.DrawString(temp_str, drawFont, valueBrush,
              Rectangle, format);
            }
            #endregion

            #endregion


            #endregion
            // Releases every GDI object Draw created.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            TmrPen.Dispose();
        }


        /// <summary>
        /// Saving instruction shape specific properties to disk
        /// </summary>
        /// <param name="pFilestream"></param>
        /// <param name="objNodeManager"></param>
        /// <param name="objTagManager"></param>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // This write order defines the file layout. It is common properties; then for A and
            // then B: the tag's direct address from its ID, address, comment, address type (word),
            // index type (word) and constant (DWord); then table size (word) and the two tag
            // names. ReadInstruction reads the same order, so any change must be made in both.
            WriteCommonProperties(pFilestream);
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
			 WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
        }

        /// <summary>
        /// loading instruction shape specific properties from disk
        /// </summary>
        /// <param name="pFilestream"></param>
        /// <param name="objNodeManager"></param>
        /// <param name="objTagManager"></param>
        public override void ReadInstruction(int Version,FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {

            // Each tag ID is first recovered from the stored direct address. Files before Version
            // 2 end after the table size, so tag names are read only from Version 2 on and stay
            // unset for older files.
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
            if (Version >= 2)
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);

                // When the stored direct address gave no tag (a negative ID), the tag name is
                // looked up among the selected project's tags instead.
                if(_intTagIDRegA < 0)
                    _intTagIDRegA  = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);

                if (_intTagIDRegB < 0)
                _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
            }
            // After loading, an empty or default address always clears the tag ID to -1, whatever
            // the lookups returned.
            if (_strAddressRegA.Length == 0)
                _intTagIDRegA = -1;

            if (_strAddressRegB.Length == 0)
                _intTagIDRegB = -1;
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                _intTagIDRegA = -1;

            if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                _intTagIDRegB = -1;

        }

        /// <summary>
        /// Builds the list of addresses a monitor may write. Operand A is added when it is an
        /// address, with its cached value and DataSize 1 for MoveDWord or 0 otherwise. Entries
        /// whose address is already listed are skipped.
        /// </summary>
        public override void GetWritableTagAddressList(ref System.Collections.ArrayList objArrayList)
        {
            string strTagAddress = "";
            // Tag Address Type
            CommonConstants.LadderMonitorTagInfo TmpStruct= new CommonConstants.LadderMonitorTagInfo ();

            if (_intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                TmpStruct.TagAddress = _strAddressRegA;
                TmpStruct.value = _doubleTagValueRegA;
                TmpStruct.OperandType = 1;
                TmpStruct.DataType = 1;
                TmpStruct.InstType = _InstType;
                if (InstType == InstructionType.MoveDWord)
                    TmpStruct.DataSize  = 1;
                else
                    TmpStruct.DataSize = 0;

                if (IsTagAddressExists_WriteTagList(objArrayList, TmpStruct.TagAddress) == false)
                    objArrayList.Add(TmpStruct);
            }


            // Operand B is writable only for DataExchabge, and always with DataSize 0.
            if (InstType == InstructionType.DataExchabge)
            {
                if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    TmpStruct = new CommonConstants.LadderMonitorTagInfo();
                    TmpStruct.TagAddress = _strAddressRegB;
                    TmpStruct.value = _doubleTagValueRegB;
                    TmpStruct.OperandType = 1;
                    TmpStruct.DataType = 1;
                    TmpStruct.DataSize = 0;
                    TmpStruct.InstType = _InstType;

                    if (IsTagAddressExists_WriteTagList(objArrayList, TmpStruct.TagAddress) == false)
                        objArrayList.Add(TmpStruct);
                }

            }

        }

        /// <summary>
        /// Builds the list of addresses to read. Each address operand adds an entry with DataSize 1
        /// for MoveDWord or 0 otherwise. An entry is skipped only when the same address with the
        /// same DataSize is already present.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            string strTagAddress = "";
            // Tag Address Type
            CommonConstants.LadderMonitorTagInfo TmpStruct = new CommonConstants.LadderMonitorTagInfo();

            if (_intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                TmpStruct = new CommonConstants.LadderMonitorTagInfo();
                TmpStruct.TagAddress = _strAddressRegA;
                TmpStruct.value = 0;
                TmpStruct.OperandType = 1;
                if (InstType == InstructionType.MoveDWord)
                    TmpStruct.DataSize = 1;
                else
                    TmpStruct.DataSize = 0;


                TmpStruct.InstType = _InstType;
             
                if (IsTagAddressExists_ReadTagList(objArrayList, TmpStruct.TagAddress, TmpStruct.DataSize) == false)
                    objArrayList.Add(TmpStruct);


                //As this offline_worz operationis also performed in case of double a then a extra address besides dealed a is required so
                //that without interupting CommunicateLadderToController in case of double so that it can be decoupled from  offline_worz = 1
                if (TmpStruct.DataSize == 1) //i.e DWORD
                {
                    strTagAddress = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegA);
                    TmpStruct = new CommonConstants.LadderMonitorTagInfo();

                    TmpStruct.TagAddress = strTagAddress;
                    TmpStruct.value = 0;
                    TmpStruct.OperandType = 1;
                    TmpStruct.DataType = 1;
                    TmpStruct.DataSize = 1; //Quardrable word i.e. DWORD

                    TmpStruct.InstType = _InstType;
                    if (IsTagAddressExists_ReadTagList(objArrayList, TmpStruct.TagAddress, TmpStruct.DataSize) == false)
                        objArrayList.Add(TmpStruct);
                }

            }
            // Operand B follows the same rules as A, including the extra consecutive address for
            // MoveDWord.
            if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                TmpStruct = new CommonConstants.LadderMonitorTagInfo();
                TmpStruct.TagAddress = _strAddressRegB;
                TmpStruct.value = 0;
                TmpStruct.OperandType = 1;
                if (InstType == InstructionType.MoveDWord)
                    TmpStruct.DataSize = 1;
                else
                    TmpStruct.DataSize = 0;

                TmpStruct.InstType = _InstType;
                if (IsTagAddressExists_ReadTagList(objArrayList, TmpStruct.TagAddress, TmpStruct.DataSize) == false)
                    objArrayList.Add(TmpStruct);

                //As this offline_worz operationis also performed in case of double a then a extra address besides dealed a is required so
                //that without interupting CommunicateLadderToController in case of double so that it can be decoupled from  offline_worz = 1
                if (TmpStruct.DataSize == 1) //i.e DWORD
                {
                    strTagAddress = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegB);
                    TmpStruct = new CommonConstants.LadderMonitorTagInfo();

                    TmpStruct.TagAddress = strTagAddress;
                    TmpStruct.value = 0;
                    TmpStruct.OperandType = 1;
                    TmpStruct.DataType = 1;
                    TmpStruct.DataSize = 1; //Quardrable word i.e. DWORD

                    TmpStruct.InstType = _InstType;
                    if (IsTagAddressExists_ReadTagList(objArrayList, TmpStruct.TagAddress, TmpStruct.DataSize) == false)
                        objArrayList.Add(TmpStruct);
                }
            }
        }


        /// <summary>
        /// Returns true only when an entry matches both the address (exact, case-sensitive) and the
        /// DataSize. The same address requested once as a word and once as a double word is
        /// therefore kept twice.
        /// </summary>
        public bool IsTagAddressExists_ReadTagList(System.Collections.ArrayList objArraylist, string strAddress, int dataSize)
        {

            for (int j = 0; j < objArraylist.Count; j++)
            {
                if (((CommonConstants.LadderMonitorTagInfo)objArraylist[j]).TagAddress.Equals(strAddress))
                {
                    if (((CommonConstants.LadderMonitorTagInfo)objArraylist[j]).DataSize == dataSize)
                        return true;
                }
            }

            return false;
        }




        /// <summary>
        /// This methid is called from Send Receive RefreshTagReadValues 
        /// method. The SendReceive Receive thread passes this method newly received value if any
        /// </summary>
        /// <param name="strTagAddress"></param>
        /// <param name="NewTagValue"></param>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            // Both operands are compared independently with exact string equality, so when A and B
            // share an address one new value updates both caches.
            string strTmpAdd = "";

            strTmpAdd = _strAddressRegA;
            if (strTmpAdd.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }

            strTmpAdd = _strAddressRegB;
            if (strTmpAdd.Equals(strTagAddress))
            {
                _doubleTagValueRegB = NewTagValue;
            }


        }

        /// <summary>
        /// This method is called from editor on single mouse click event.
        /// The editor passes mouse click point as parameter and this method checks if 
        /// Mouse click is in ladder address area, if yes then it fetches operand address and returns it back to editor
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="objLadderOperandInfo"></param>
        /// <returns></returns>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool bIsPtDataValid = false;
            int intFieldType = 0;
            int intOperandNumber = 0;
            string strTmpAdd = "";
            int AddressType = 0;
            System.Drawing.Rectangle rectTmpOperand = new Rectangle();


            // Tests A's address, then A's tag name, then B's address, in that priority. The B
            // tag-name test stands alone: when it hits, it takes over whatever an earlier test
            // set. The reported address type is A's only for A's address field; other fields
            // report 0.
            if (_rectAddressOperand1.Contains(pt))
            {
                intOperandNumber = 0;
                intFieldType = 0;
                AddressType = _intAddressTypeRegA;
                rectTmpOperand = _rectAddressOperand1;
                // For a constant, A's address field returns the constant's decimal text rather
                // than the address string.
                if(AddressType == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                    strTmpAdd = _strAddressRegA;
                else
                    strTmpAdd = _intConstantA.ToString();

                bIsPtDataValid = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                intOperandNumber = 0;
                intFieldType = 1;
                rectTmpOperand = _rectTagNameOperand1;
                strTmpAdd = _strTagNameRegA;
                bIsPtDataValid = true;
            }
            else if (_rectAddressOperand2.Contains(pt))
            {
                intFieldType = 0;
                intOperandNumber = 1;
                rectTmpOperand = _rectAddressOperand2;
                strTmpAdd = _strAddressRegB;
                bIsPtDataValid = true;
            }
            if (_rectTagNameOperand2.Contains(pt))
            {
                intFieldType = 1;
                intOperandNumber = 1;
                rectTmpOperand = _rectTagNameOperand2;
                strTmpAdd = _strTagNameRegB;
                bIsPtDataValid = true;
            }

            // On a hit, fills the caller's info with field type (0 address, 1 tag name), operand
            // number, text and font size, plus the hit rectangle converted to zoomed coordinates.
            if (bIsPtDataValid == true)
            {
                objLadderOperandInfo.intFieldType = intFieldType;
                objLadderOperandInfo.intOperandNumber = intOperandNumber;
                objLadderOperandInfo.intOperandType = AddressType;
                objLadderOperandInfo.strOperandText = strTmpAdd;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                // Converts the two corners separately with GetZoomFromActual and derives width and
                // height from the converted corners, so the rectangle follows the same scaling as
                // points.
                Point pTL = new Point(rectTmpOperand.X, rectTmpOperand.Y);
                pTL = GetZoomFromActual(pTL);
                Point pBR = new Point(rectTmpOperand.Right, rectTmpOperand.Bottom);
                pBR = GetZoomFromActual(pBR);

                int width = pBR.X - pTL.X;
                int height = pBR.Y - pTL.Y;

                objLadderOperandInfo.objOperandTextRect.X = pTL.X;
                objLadderOperandInfo.objOperandTextRect.Y = pTL.Y;
                objLadderOperandInfo.objOperandTextRect.Width = width;
                objLadderOperandInfo.objOperandTextRect.Height = height;

                return true;
            }
            return false;

        }

        /// <summary>
        /// This method is called when new operand is selected after clicking on operand
        /// From editor the obj is passes to set the new address value at perticular index
        /// </summary>
        /// <param name="objLadderOperandInfo"></param>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
                // Operand number 0 updates A, 1 updates B, any other number nothing. For A, the
                // caller's intOperandType decides: an address type sets the address (field 0) or
                // the tag name (other fields), while any other type parses the text with
                // Convert.ToInt32, which throws on non-numeric text. B has no constant path.
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    if (objLadderOperandInfo.intOperandType == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                    {
                        if (objLadderOperandInfo.intFieldType == 0)
                            _strAddressRegA = objLadderOperandInfo.strOperandText ;
                        else
                            _strTagNameRegA = objLadderOperandInfo.strOperandText;
                    }
                    else
                        _intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
                }
                else if (objLadderOperandInfo.intOperandNumber == 1)
                {

                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegB = objLadderOperandInfo.strOperandText ;
                    else
                        _strTagNameRegB = objLadderOperandInfo.strOperandText;
                }
            

        }

        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }

        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            // Only positive IDs are looked up; IDs of 0 and -1 leave the stored tag names
            // unchanged.
            if (_intTagIDRegA > 0)
            {
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
            }
            if (_intTagIDRegB > 0)
            {
                _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
            }
        }
        /// <summary>
        /// Picks the stored rectangle from the caller's field type and operand number; pt is not
        /// used. A combination that matches nothing leaves an empty rectangle at the origin, and
        /// the method still returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            System.Drawing.Rectangle rectTmpOperand = new Rectangle();

            if (objLadderOperandInfo.intFieldType == 0)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rectTmpOperand = _rectAddressOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    rectTmpOperand = _rectAddressOperand2;
                }
            }
            else if (objLadderOperandInfo.intFieldType == 1)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rectTmpOperand = _rectTagNameOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    rectTmpOperand = _rectTagNameOperand2;
                }
            }
            Point pTL = new Point(rectTmpOperand.X, rectTmpOperand.Y);
            pTL = GetZoomFromActual(pTL);
            Point pBR = new Point(rectTmpOperand.Right, rectTmpOperand.Bottom);
            pBR = GetZoomFromActual(pBR);

            int width = pBR.X - pTL.X;
            int height = pBR.Y - pTL.Y;

            objLadderOperandInfo.objOperandTextRect.X = pTL.X;
            objLadderOperandInfo.objOperandTextRect.Y = pTL.Y;
            objLadderOperandInfo.objOperandTextRect.Width = width;
            objLadderOperandInfo.objOperandTextRect.Height = height;


            return true;
        }

        /// <summary>
        /// Adds rectangles in the order A address, A tag name (only when A is an address), B
        /// address, B tag name, each adjusted by GetActualRectForZoomLevel. The list grows by 3 or
        /// 4 entries, so B's position in it depends on A's type.
        /// </summary>
        public override void GetOperandRectList(ref System.Collections.ArrayList objRectList)
        {
            System.Drawing.Rectangle objTempRect = new Rectangle(0, 0, 0, 0);

            //get rect of address operand
            objTempRect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref objTempRect);
            objRectList.Add(objTempRect);

            if (_intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS) // Address Type
            {

                //get rect of name operand
                objTempRect = new Rectangle(0, 0, 0, 0);
                objTempRect = _rectTagNameOperand1;
                GetActualRectForZoomLevel(ref objTempRect);
                objRectList.Add(objTempRect);
            }

            objTempRect = new Rectangle(0, 0, 0, 0);
            objTempRect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref objTempRect);
            objRectList.Add(objTempRect);

            objTempRect = new Rectangle(0, 0, 0, 0);
            objTempRect = _rectTagNameOperand2;
            GetActualRectForZoomLevel(ref objTempRect);
            objRectList.Add(objTempRect);

        }

        /// <summary>
        /// Reports this instruction type once: 4 bytes for MoveDWord, 2 for all others, named by
        /// the enum's text.
        /// </summary>
        public override void GetInstructionList(ref System.Collections.ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objTmp = new CommonConstants.LadderInstructionListInfo();

            objTmp.intBytes = 2;

            if (InstType == InstructionType.MoveDWord)
                objTmp.intBytes = 4;
            else
                objTmp.intBytes = 2;


            objTmp.InstType = _InstType;
            objTmp.Instruction_Name = Convert.ToString(_InstType);
            if (IsInstructionPresent(objList, objTmp) == false)
                objList.Add(objTmp);

        }

        /// <summary>
        /// Each address operand builds an entry with its hit rectangle and byte size. With Add 0
        /// the entry goes to objList when it is not already present and the type name equals
        /// InstructionName. With Add 1 it goes to objFindList with the name check but no duplicate
        /// check. Other Add values add nothing.
        /// </summary>
        public override void GetAddressList(ref System.Collections.ArrayList objList, string InstructionName, int Add, ref System.Collections.ArrayList objFindList)
        {
            CommonConstants.LadderAddressListInfo objTmp;
            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                objTmp = new CommonConstants.LadderAddressListInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strAddressRegA;
                objTmp.intOperandNumber = CommonConstants.ADDRESS_A;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.intObjectID = (int)ObjectID;
                objTmp.InstType = _InstType;
                objTmp.objRect = _rectAddressOperand1;
                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;

                if (Add == 0)
                {
                    if (IsOperandPresent(objList, objTmp) == false)
                    {
                        if (Convert.ToString(objTmp.InstType) == InstructionName)
                            objList.Add(objTmp);
                    }
                }
                else if (Add == 1)
                {
                    if (Convert.ToString(objTmp.InstType) == InstructionName)
                        objFindList.Add(objTmp);
                }
            }
            if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                objTmp = new CommonConstants.LadderAddressListInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strAddressRegB;
                objTmp.intOperandNumber = CommonConstants.ADDRESS_B;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.intObjectID = (int)ObjectID;
                objTmp.InstType = _InstType;
                objTmp.objRect = _rectAddressOperand2;
                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;


                if (Add == 0)
                {
                    if (IsOperandPresent(objList, objTmp) == false)
                    {
                        if (Convert.ToString(objTmp.InstType) == InstructionName)
                            objList.Add(objTmp);
                    }
                }
                else if (Add == 1)
                {
                    if (Convert.ToString(objTmp.InstType) == InstructionName)
                        objFindList.Add(objTmp);
                }
            }

        }

        /// <summary>
        /// Compares both address strings without checking address type, so a constant operand still
        /// matches if its address field holds the text.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            if (_strAddressRegA == strAddress)
                return true;

            if (_strAddressRegB == strAddress)
                return true;


            return false;
        }

        /// <summary>
        /// A tag ID counts only for operands whose type is address, unlike the address comparison
        /// above.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {

            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                if (intTagIDRegA == TagID)
                    return true;
            }

            if (intTagIDRegB == TagID)
            {
                if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// For each operand whose tag ID is in the conversion list, the default register tag
        /// replaces the ID (if above 0), the address (only if exactly 6 characters long, like
        /// D00000) and the name (if not empty). The name from before the change and the resulting
        /// name are then logged.
        /// </summary>
        public override void Conversion_UpdateTagInfo(System.Collections.Generic.List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            string strOldName;
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA) == true)
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                if(CommonConstants.g_Conversion_Def_RegTag_Id>0)
                    intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;

                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;

                Conversion_LogMessage(strName, strOldName, _strTagNameRegA, rung, line);
            }


            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB) == true)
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
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // Replaces both address and tag name without checking address type; both operands can
            // change in one call.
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
        /// Returns false when any address operand has an empty or default address. Constant
        /// operands always pass, so an instruction with two constants is reported as defined.
        /// </summary>
        public override bool IsOperandDefined()
        {
            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                if (_strAddressRegA.Length == 0)
                    return false;
                if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                    return false;
            }

            if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                if (_strAddressRegB.Length == 0)
                    return false;

                if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                    return false;
            }
            

            return true;
        }

        /// <summary>
        /// Adds one entry per address operand with its address, tag name, operand number and byte
        /// size (4 for MoveDWord, else 2). Entries that IsOperandExists finds in the list are
        /// skipped.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objTmp;
            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                objTmp = new CommonConstants.LadderOperandInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strAddressRegA;
                objTmp.strOperandName = strTagNameRegA;
                objTmp.intOperandNumber = 0;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.InstType = _InstType;
                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;

                if (IsOperandExists(objList, objTmp) == false)
                    objList.Add(objTmp);
            }


            if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                objTmp = new CommonConstants.LadderOperandInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strAddressRegB;
                objTmp.strOperandName = strTagNameRegB;
                objTmp.intOperandNumber = 1;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.InstType = _InstType;
                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;


                if (IsOperandExists(objList, objTmp) == false)
                    objList.Add(objTmp);
            }


        }

        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {

            // A tag ID is assigned only when the byte width fits the instruction: NoOfBytes of 2
            // or less for types other than MoveDWord, exactly 4 for MoveDWord. For example,
            // MoveDWord with 2 bytes or MoveWord with 4 changes nothing. Both operands are
            // checked, so equal addresses both receive the ID.
            if (((InstType != InstructionType.MoveDWord) && (NoOfBytes <= 2)))
            {
                if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (strAddress == strAddressRegA)
                        intTagIDRegA = TagID;
                }
                if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (strAddress == strAddressRegB)
                        intTagIDRegB = TagID;
                }
            }
            else if (((InstType == InstructionType.MoveDWord) && (NoOfBytes == 4)))
            {
                if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (strAddress == strAddressRegA)
                        intTagIDRegA = TagID;
                }
                if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (strAddress == strAddressRegB)
                        intTagIDRegB = TagID;
                }
            }
        }
        /// <summary>
        /// Completes an operand that still holds the default address. When its tag name equals
        /// strName and IsAddressValid accepts strAddress for that operand slot (ADDRESS_A or
        /// ADDRESS_B), both the tag ID and the address are set.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                if (strAddressRegA == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegA == strName)
                    {
                        
                        if(IsAddressValid(strAddress,CommonConstants.ADDRESS_A))
                        {
                            intTagIDRegA = TagID;
                            strAddressRegA = strAddress;
                        }
                    }
                }
            }
            if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                if (strAddressRegB == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegB == strName)
                    {
                        
                        if (IsAddressValid(strAddress, CommonConstants.ADDRESS_B))
                        {
                            intTagIDRegB = TagID;
                            strAddressRegB = strAddress;
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Works like GetOperandAddressList, but the operand text is the tag name and no separate
        /// name field is set; duplicates are left to IsOperandExists.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objTmp;

            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                objTmp = new CommonConstants.LadderOperandInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strTagNameRegA;
                objTmp.intOperandNumber = 0;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.InstType = _InstType;
                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;


                if (IsOperandExists(objList, objTmp) == false)
                    objList.Add(objTmp);
            }
            if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)

            {
                objTmp = new CommonConstants.LadderOperandInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strTagNameRegB;
                objTmp.intOperandNumber = 1;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.InstType = _InstType;

                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;

                if (IsOperandExists(objList, objTmp) == false)
                    objList.Add(objTmp);

            }
        }

        /// <summary>
        /// Type 0 matches str against addresses, any other Type against tag names, only for address
        /// operands. Each match adds that field's zoom-adjusted rectangle, so both A and B can be
        /// added for one string.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref System.Collections.ArrayList objList)
        {
            System.Drawing.Rectangle objTempRect;
            if (Type == 0)
            {

                if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (str == strAddressRegA)
                    {
                        objTempRect = new Rectangle(0, 0, 0, 0);
                        objTempRect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref objTempRect);
                        objList.Add(objTempRect);
                    }
                }
                if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (str == strAddressRegB)
                    {
                        objTempRect = new Rectangle(0, 0, 0, 0);
                        objTempRect = _rectAddressOperand2;
                        GetActualRectForZoomLevel(ref objTempRect);
                        objList.Add(objTempRect);
                    }
                }
            }
            else
            {
                if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (str == strTagNameRegA)
                    {
                        objTempRect = new Rectangle(0, 0, 0, 0);
                        objTempRect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref objTempRect);
                        objList.Add(objTempRect);
                    }
                }
                if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    if (str == strTagNameRegB)
                    {
                        objTempRect = new Rectangle(0, 0, 0, 0);
                        objTempRect = _rectTagNameOperand2;
                        GetActualRectForZoomLevel(ref objTempRect);
                        objList.Add(objTempRect);
                    }
                }


            }
        }

        /// <summary>
        /// Searches in the order A address, A tag name, B address, B tag name and stops at the
        /// first hit. Constant operands are never searched.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool bIsStringFound = false;
            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                bIsStringFound = Find(strAddressRegA, strFind, flags);
                if (bIsStringFound == false)
                {
                    bIsStringFound = Find(strTagNameRegA, strFind, flags);
                }
            }
            if (bIsStringFound == false)
            {
                if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
                {
                    bIsStringFound = Find(strAddressRegB, strFind, flags);
                    if (bIsStringFound == false)
                    {
                        bIsStringFound = Find(strTagNameRegB, strFind, flags);
                    }
                }
            }

            return bIsStringFound;
        }

        /// <summary>
        /// MatchCount is passed by reference so counting runs across many instructions, and only
        /// the pos-th match is replaced. For example, entering with MatchCount 1 and pos 3: A
        /// matching makes it 2, B matching makes it 3, so B is replaced and true returned. Matching
        /// here is exact equality, not the flags-based Find.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {


            //operand
            if (Type == 0)
            {
                if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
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
                if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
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
                if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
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
                if (intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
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
        /// Adds one entry per address operand with byte size, object ID and table size, with no
        /// duplicate check.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objTmp;

            //OPERAND A
            if (intAddressTypeRegA == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                objTmp = new CommonConstants.LadderTagAddressInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strAddressRegA;
                objTmp.intOperandNumber = 0;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.InstType = _InstType;
                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;

                objTmp.intObjectID = (int)ObjectID;
                objTmp.intTableSize = intTableSize;
                objList.Add(objTmp);
						
			}
            //OPERAND B
            if (_intAddressTypeRegB == (int)CommonConstants.ADDRESS_TYPE.ADDR_TYPE_ADDRESS)
            {
                objTmp = new CommonConstants.LadderTagAddressInfo();

                objTmp.intOperandType = 1;
                objTmp.strOperandText = strAddressRegB;
                objTmp.intOperandNumber = 1;
                objTmp.intShapeID = (int)_shapeID;
                objTmp.InstType = _InstType;

                objTmp.intBytes = 2;

                if (InstType == InstructionType.MoveDWord)
                    objTmp.intBytes = 4;
                else
                    objTmp.intBytes = 2;


                objTmp.intObjectID =(int) ObjectID;
                objTmp.intTableSize = intTableSize;
                objList.Add(objTmp);
            }




        }

        /// <summary>
        /// Which 0 gives the left connection point and 1 the right; any other value falls back to
        /// the left. Both lie half a cell height below the top, at the outer edges, where Draw's
        /// stubs begin and end.
        /// </summary>
        public Point GetIOPoint(int Which)
        {

            int cell_width = CommonConstants.objRungManager.CellWidth;
            int cell_height = CommonConstants.objRungManager.CellHeight;


            Point ptLeft = new Point();
            Point ptRight = new Point();
            ptLeft.X = this.Rectangle().X;
            ptLeft.Y = this.Rectangle().Y + (cell_height / 2);
            ptRight.X = this.Rectangle().Right;
            ptRight.Y = this.Rectangle().Y + (cell_height / 2);

  
            switch(Which)
            {
                case 0:
                    return ptLeft;

                case 1:
                    return ptRight;

                default:
                    return ptLeft;


            }
               

        }

        /// <summary>
        /// These five types are the ones for which Draw prints the "( n=... )" table-size line
        /// under the label.
        /// </summary>
        public bool IsBlockSizeSupported()
        {
            if ((InstType == InstructionType.TableInitialize) || (InstType == InstructionType.TableTransfer) || (InstType == InstructionType.TableInvTransfer) || (InstType == InstructionType.Multiplexer) || (InstType == InstructionType.DeMultiplexer))
                return true;
            else
                return false;
        }
    }
}
