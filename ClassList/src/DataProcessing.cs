/*
 * Represents one data-processing instruction box on a ladder rung: it holds operands A, B and C,
 * draws itself, saves and loads its operands, and reports its operand addresses to the editor's
 * tag, search and monitor code. The instruction type decides the layout. Set_Carry and Reset_Carry
 * have no operands and are drawn as a bracketed symbol around the mnemonic. Device and register
 * set/reset and Set_Calendar show operand A alone, while the remaining types show A and B side by
 * side. Draw also records the on-screen rectangles of the operand text, so hit tests and rectangle
 * lists give current results only once Draw has run at least once. Live values arrive either from
 * the data monitor inside Draw or through RefreshTagValues.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


namespace ClassList
{
    /// <summary>
    /// Marked serializable. Every operand field below is a plain value or string, so a copy made
    /// through serialization carries the whole operand state, including the cached hit rectangles.
    /// </summary>
    [Serializable()]
    public class DataProcessing : LadderInstruction
    {
        // Common Variables Serialise
        private string _strAddressRegA;
        private string _strCommentRegA;
        private string _strTagNameRegA;
        /// <summary>
        /// Address type of operand A. Zero means the operand is an address held in _strAddressRegA.
        /// Any other value makes Draw and hit testing show _intConstantA instead, and most list
        /// methods skip the operand. The value 1 also blanks the live value shown above the
        /// address.
        /// </summary>
        private int _intAddressTypeRegA;
        private int _intConstantA;
        /// <summary>
        /// Index type of operand A. Draw appends " +  I ", " +  J " or " +  K " to the address for
        /// 1, 2 or 3. Zero shows the bare address.
        /// </summary>
        private int _intIndexTypeA;
        /// <summary>
        /// Tag ID linked to operand A. Constructors start it at -1, and ReadInstruction forces -1
        /// for an empty or default address. SetLAdderInstructionsTagNamesFromTagID treats only
        /// values above zero as real tags.
        /// </summary>
        private int _intTagIDRegA;
        /// <summary>
        /// Cached live value of operand A. Draw refreshes it from data-monitor data in offline and
        /// online-edit modes. RefreshTagValues updates it in online mode.
        /// </summary>
        private double _doubleTagValueRegA= 0;
        /// <summary>
        /// Operand B mirrors operand A field for field. It is drawn, saved and listed only when
        /// IsOperandBSupported is true.
        /// </summary>
        private string _strAddressRegB;
        private string _strCommentRegB;
        private string _strTagNameRegB;
        private int _intAddressTypeRegB;
        private int _intConstantB;
        private int _intIndexTypeB;
        private int _intTagIDRegB;
        private double _doubleTagValueRegB = 0;
        /// <summary>
        /// Operand C is set by the constructors, and its value is refreshed in Draw offline.
        /// WriteInstruction and ReadInstruction store only A, B, the table size and the two tag
        /// names.
        /// </summary>
        private string _strAddressRegC;
        private string _strCommentRegC;
        private int _intAddressTypeRegC;
        private int _intConstantC;
        private int _intIndexTypeC;
        private int _intTagIDRegC;
        private double _doubleTagValueRegC = 0;

        /// <summary>
        /// Entry count that Draw shows as "( n=... )" for Encode and Decode. It defaults to 1 and
        /// is saved as a word after operand B.
        /// </summary>
        private int _intTableSize;

        /// <summary>
        /// Font size captured during Draw. It is handed to hit-test results so that an edit box
        /// placed over an operand can match the drawn text.
        /// </summary>
        private int _intOperandFontSize=0;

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
        public int intAddressTypeRegA
        {
            get { return _intAddressTypeRegA; }
            set { _intAddressTypeRegA = value; }
        }

        public int intConstantA
        {
            get { return _intConstantA; }
            set { _intConstantA = value; }
        }
        public int intIndexTypeA
        {
            get { return _intIndexTypeA; }
            set { _intIndexTypeA = value; }
        }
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
        public int intIndexTypeB
        {
            get { return _intIndexTypeB; }
            set { _intIndexTypeB = value; }
        }
        public int intTagIDRegB
        {
            get { return _intTagIDRegB; }
            set { _intTagIDRegB = value; }
        }

        public string strAddressRegC
        {
            get { return _strAddressRegC; }
            set { _strAddressRegC = value; }
        }
        public string strCommentRegC
        {
            get { return _strCommentRegC; }
            set { _strCommentRegC = value; }
        }
        public int intIndexTypeC
        {
            get { return _intIndexTypeC; }
            set { _intIndexTypeC = value; }
        }
        public int intTagIDRegC
        {
            get { return _intTagIDRegC; }
            set { _intTagIDRegC = value; }
        }
        /// <summary>
        /// The constructors and ReadInstruction set the table size directly. Nothing here limits
        /// its range, apart from the word-sized write in WriteInstruction.
        /// </summary>
        public int intTableSize
        {
            get { return _intTableSize; }
            set { _intTableSize = value; }
        }
        /// <summary>
        /// Hit rectangles for operand text, in the coordinates Draw uses. Draw rebuilds them on
        /// every call. The operand-2 rectangles stay as empty default rectangles when B is not
        /// supported, and an empty rectangle contains no point.
        /// </summary>
        Rectangle _rectAddressOperand1 = new Rectangle();
        Rectangle _rectTagNameOperand1 = new Rectangle();
        Rectangle _rectAddressOperand2 = new Rectangle();
        Rectangle _rectTagNameOperand2 = new Rectangle();

        /// <summary>
        /// Builds a new instruction with default operands. Device_Set and Device_Reset start
        /// operand A at a Y address, and every other type starts at a D address. B and C get fixed
        /// D addresses. All tag IDs are -1 and all values are zero.
        /// </summary>
        public DataProcessing(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {

            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.DATA_PROCESSING;

            switch (Type)
            {
                case InstructionType.Device_Set:
                case InstructionType.Device_Reset:
                    _strAddressRegA = "Y00000";
                    break;
                default:
                    _strAddressRegA = "D00000";
                    break;
            }
            
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;

            _strAddressRegB = "D00002";
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;

            _strAddressRegC = "D00003";
            _strCommentRegC = "( Operand C )";
            _intAddressTypeRegC = 0;
            _intConstantC = 0;
            _intIndexTypeC = 0;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0;
            _intTableSize = 1;

            // Carry instructions take no operands, so their A and B addresses are blanked.
            // IsOperandDefined repeats this blanking later, and IsOperandAddressValid tolerates
            // the empty strings.
            if (IsOperandSupported()==false)
            {
                _strAddressRegA = "";
                _strAddressRegB = "";
            }
            // Tag names start empty. They are filled later from tag IDs, file data or the editor.
            _strTagNameRegA = "";
            _strTagNameRegB = "";
        }
        /// <summary>
        /// Copy constructor. It takes the geometry, shape ID and every operand field from obj. The
        /// hit rectangles and the operand font size are not copied, so the copy has none until its
        /// own Draw runs.
        /// </summary>
        public DataProcessing(int DrawMode, DataProcessing obj)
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

            _strAddressRegC = obj._strAddressRegC;
            _strCommentRegC = obj._strCommentRegC;
            _intAddressTypeRegC = obj._intAddressTypeRegC;
            _intConstantC = obj._intConstantC;
            _intIndexTypeC = obj._intIndexTypeC;
            _intTagIDRegC = obj._intTagIDRegC;
            _doubleTagValueRegC = obj._doubleTagValueRegC;

            _intTableSize = obj._intTableSize;
            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;

        }
        /// <summary>
        /// Geometry-only constructor. Operand strings stay at the language default of null, and
        /// types, constants and tag IDs stay at zero (not -1) until ReadInstruction or the property
        /// setters fill them.
        /// </summary>
        public DataProcessing(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _doubleTagValueRegA = 0;
            _doubleTagValueRegB = 0;
            _doubleTagValueRegC = 0;

            _shapeID = DrawingObjects.DATA_PROCESSING;
        }

        /// <summary>
        /// Builds an instruction from uploaded ladder data. The three operand addresses, address
        /// types, index types and the table size come from s_obj. The constants are cast to int.
        /// Tag IDs reset to -1, tag names to empty and comments to the fixed labels, so tag linkage
        /// has to be restored by a later tag-ID or tag-name pass.
        /// </summary>
        public DataProcessing(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {

            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.DATA_PROCESSING;

            switch ((InstructionType)s_obj.InstrType)
            {
                case InstructionType.Device_Set:
                case InstructionType.Device_Reset:
                    _strAddressRegA = s_obj.strOprand1;
                    break;
                default:
                    _strAddressRegA = s_obj.strOprand1;
                    break;
            }

            _strCommentRegA = "( A )";
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _intConstantA = (int)s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;

            _strAddressRegB = s_obj.strOprand2;
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;

            _strAddressRegC = s_obj.strOprand3;
            _strCommentRegC = "( Operand C )";
            _intAddressTypeRegC = s_obj.AddressTypeOprand3;
            _intConstantC = (int)s_obj.Constant3;
            _intIndexTypeC = s_obj.IndexType3;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0;
            _intTableSize = s_obj.TableSize;

            _strTagNameRegA = "";
            _strTagNameRegB = "";

        }

        /// <summary>
        /// Paints the instruction in one pass. It draws the optional debug marks, chooses the font
        /// and pen, and maps the instruction type to a mnemonic. It then draws either the boxed
        /// operand layout or the carry symbol. Along the way it records the operand hit rectangles
        /// and the font size that the hit-test methods use afterwards.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            int nFontSize = 0;
            int noOfSpaces = 0;
            int operand1Y = 0;
            int cellWidth = 0;
            int cellHeight = 0;
            int addrHeight = 0;
            // Inset in pixels. The box is drawn this far inside each side of Rectangle(), and the
            // short leads fill the gap back to the edges.
            int spacer = 6;
            int centerX = 0;
            string strValue="";
            string tagName = "";
            string keyBuffer = "";
            SizeF strDimension;
            Rectangle layOut;
            StringFormat drawFormat;

            string strOperation = "";
            cellWidth = CommonConstants.objRungManager.CellWidth;
            cellHeight = CommonConstants.objRungManager.CellHeight;
            Point leftPoint = new Point();
            Point rightPoint = new Point();
            Point leftLinkRight = new Point();
            Point rightLinkLeft = new Point();
            // Both leads sit at half a cell height below the top. For example, with Rectangle()
            // X=100, Right=220, Y=50 and cellHeight 40, the left lead runs from x 100 to 106 and
            // the right lead from 214 to 220, both at y 70.
            leftPoint.X = Rectangle().X;
            leftPoint.Y = Rectangle().Y + cellHeight/2;
            leftLinkRight.X = leftPoint.X + spacer;
            leftLinkRight.Y = leftPoint.Y;
            rightPoint.X = Rectangle().Right - spacer;
            rightPoint.Y = Rectangle().Y + cellHeight/2;
            rightLinkLeft.X = rightPoint.X + spacer;
            rightLinkLeft.Y = rightPoint.Y;

            Point upPt = new Point();
            Point downPt = new Point();
            int center = 0;
            int radius = 0;
            int leadLength = 0;
            Point upPtEnd = new Point();
            Point downPtEnd = new Point();


            // Debug marks. A yellow fill shows the current step, and a filled 8x8 circle shows a
            // breakpoint. For TL.X=100 and BR.X=222, width is 120 and the circle's left edge is
            // 100+60-4=156, 4 pixels below the top edge.
            if(CommonConstants.g_debugMode > 0)
            {
                int w = 8;
                int h = 8;
                Pen redPen = new Pen(Color.Black, 1);
                Point pt = new Point();
                
                int x = 0;
                int y = 0;
                int width = 0;
                int height = 0;

                 Brush RectbrushYellow = new SolidBrush(Color.Yellow);
                 Brush RectbrushRed  = new SolidBrush(Color.Red);
            	
                x = _shapeTL.X + 2;
				y = _shapeTL.Y + 2;
				width = _shapeBR.X - _shapeTL.X - 2;
				height = _shapeBR.Y - _shapeTL.Y - 2;

                pt.X = _shapeTL.X + (width/2) - (w/2);
				pt.Y = _shapeTL.Y +  8 - (h/2);

                    if (m_bShowStep == true)
                    {
                        pGraphics.FillRectangle(RectbrushYellow, x, y, width, height);
                    }
                    if (m_bShowBreakPoint == true)
                    {
                        pGraphics.DrawEllipse(redPen, pt.X, pt.Y, w, h);
                        pGraphics.FillEllipse(RectbrushRed, pt.X, pt.Y, w, h);
                    }
            RectbrushYellow.Dispose();
            RectbrushRed.Dispose();
            redPen.Dispose();

            }

            nFontSize = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);

             // The final font size depends only on the primary screen width and the page scale.
             // Screens up to 800 pixels wide use 7 times the scale, and wider screens use 8 times.
             // For example, PageScale 1.5 on a 1920-wide screen gives (int)12.0 = 12.
             int theScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
             if (theScreenWidth <= 800)
            {
                nFontSize = (int)(pGraphics.PageScale * 7);
            }
            else
            {
                nFontSize = (int)(pGraphics.PageScale * 8);
            }

            Font drawFont = new Font("MS Sans Serif", nFontSize);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
                Pen mypen = null;

            // Offline and in online edit, the pen is black and the A, B and C values are pulled
            // from the data-monitor data by address. Online, the pen uses the function-block
            // colour while the PLC link is up and black while it is down, and values come only
            // through RefreshTagValues.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                        mypen = new Pen(Color.Black, 1);
                        _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                        _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                        _doubleTagValueRegC = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegC);
                    break;
                case LadderEditorMode.MODE_ONLINE:

                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                            mypen = new Pen(CommonConstants.ColorFunctionBlock, 1);

                    }
                    else
                    {
                        mypen = new Pen(Color.Black, 1);
                    }

                    break;
                
            }

            // Maps the instruction type to the mnemonic drawn in the box. A type not listed here
            // leaves the mnemonic empty.
            switch (InstType)
            {
                case InstructionType.Device_Set:
                    strOperation = "DSET";
                    break;

                case InstructionType.Device_Reset:
                    strOperation = "D-RST";
                    break;
                
                case InstructionType.Register_Set:
                    strOperation = "RSET";
                    break;

                case InstructionType.Register_Reset:
                    strOperation = "R-RST";
                    break;

                case InstructionType.Set_Carry:
                    strOperation = "SETC";
                    break;

                case InstructionType.Reset_Carry:
                    strOperation = "RSTC";
                    break;

                case InstructionType.Encode:
                    strOperation = "ENC";
                    break;

                case InstructionType.Decode:
                    strOperation = "DEC";
                    break;

                case InstructionType.Set_Calendar:
                    strOperation = "CLND";
                    break;

                case InstructionType.Calendar_Operation:
                    strOperation = "CLDS";
                    break;

                case InstructionType.Bit_Count:
                    strOperation = "BC";
                    break;

            }

            // Carry instructions go to the else branch, which draws the bracketed symbol with no
            // operands. Every other type gets a rectangle, two leads and operand text.
            if (IsOperandSupported() == true)
            {
                pGraphics.DrawRectangle(mypen, Rectangle().X + spacer, Rectangle().Y + 2, Rectangle().Width - spacer * 2, Rectangle().Height - 4);
                pGraphics.DrawLine(mypen, leftPoint, leftLinkRight);
                pGraphics.DrawLine(mypen, rightPoint, rightLinkLeft);

                // For Encode and Decode, the mnemonic sits 3 pixels above the vertical centre. The
                // "( n=... )" line is placed one mnemonic height lower, using the height saved in
                // noOfSpaces.
                if (IsTableSizeSupported() == true)
                {

                    strDimension = pGraphics.MeasureString(strOperation, drawFont);
                    // Vertically centres one line of text: the top plus half the height, minus
                    // half the text height. With Top 100, Height 60 and text height 14, this gives
                    // 100+30-7=123.
                    operand1Y = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(strDimension.Height) / 2;
                    // With operand B, the mnemonic is centred across the full width. Without B, it
                    // is centred in the left half, leaving the right half for operand A.
                    if (IsOperandBSupported() == true)
                        layOut = new Rectangle(_shapeTL.X + 2, operand1Y - 3, Rectangle().Width, Convert.ToInt32(strDimension.Height));
                    else
                        layOut = new Rectangle(_shapeTL.X, operand1Y, Rectangle().Width / 2, Convert.ToInt32(strDimension.Height));


                    drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                    pGraphics.DrawString(strOperation, drawFont, blackBrush, layOut
                        , drawFormat);
                    noOfSpaces = (int)strDimension.Height;

                    // Draw Table Size
                    strValue = "( n=" + _intTableSize.ToString() + " )";

                    strDimension = pGraphics.MeasureString(strValue, drawFont);
                    operand1Y = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(strDimension.Height) / 2;
                    layOut = new Rectangle(_shapeTL.X + 2, operand1Y + noOfSpaces - 3, Rectangle().Width, Convert.ToInt32(strDimension.Height));



                    drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                    pGraphics.DrawString(strValue, drawFont, blackBrush, layOut
                        , drawFormat);

                }
                else
                {

                        // Draw Data Processing Operation
                        strDimension = pGraphics.MeasureString(strOperation, drawFont);
                        operand1Y = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(strDimension.Height) / 2;
                        if (IsOperandBSupported() == true)
                            layOut = new Rectangle(_shapeTL.X + 2, operand1Y + 1, Rectangle().Width, Convert.ToInt32(strDimension.Height));
                        else
                            layOut = new Rectangle(_shapeTL.X, operand1Y, Rectangle().Width / 2, Convert.ToInt32(strDimension.Height));


                        drawFormat = new StringFormat();
                        drawFormat.Alignment = StringAlignment.Center;
                        drawFormat.LineAlignment = StringAlignment.Center;
                        pGraphics.DrawString(strOperation, drawFont, blackBrush, layOut
                            , drawFormat);
                        noOfSpaces = (int)strDimension.Height;

                    
                }


                // Clears the buffer before building operand A's text. An index type other than 0
                // to 3 therefore draws an empty string.
                keyBuffer = "";


                // An address operand shows its address plus any index suffix. A constant operand
                // shows the constant's decimal text.
                if (_intAddressTypeRegA == 0)
                {
                    // For Address
                    if (this.intIndexTypeA == 0)
                        keyBuffer = this.strAddressRegA;
                    else
                    {
                        switch (this.intIndexTypeA)
                        {
                            case 1:
                                keyBuffer = this.strAddressRegA + " +  I ";
                                break;
                            case 2:
                                keyBuffer = this.strAddressRegA + " +  J ";
                                break;
                            case 3:
                                keyBuffer = this.strAddressRegA + " +  K ";
                                break;
                        }
                    }
                }
                else
                {
                    keyBuffer=_intConstantA.ToString();
                }


                strDimension = pGraphics.MeasureString(keyBuffer, drawFont);

                addrHeight = (int)strDimension.Height;

                // Operand A is vertically centred. It is drawn in the left half when B exists, and
                // in the right half next to the mnemonic otherwise. The drawing reuses the centred
                // StringFormat created for the mnemonic.
                operand1Y = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(strDimension.Height) / 2;
                if (IsOperandBSupported() == true)
                    layOut = new Rectangle(this.Rectangle().Left - 8, operand1Y, Rectangle().Width / 2 - 5, Convert.ToInt32(strDimension.Height));
                else
                    layOut = new Rectangle(this.Rectangle().Left+Rectangle().Width/2-2, operand1Y, Rectangle().Width/2, Convert.ToInt32(strDimension.Height));

                pGraphics.DrawString(keyBuffer, drawFont, blackBrush, layOut
                    , drawFormat);

                // The hit rectangle is at least 40 pixels wide and centred on the layout. For a
                // layout at X=92 with width 55, the centre is 119, so text 30 pixels wide becomes
                // a 40-wide rectangle starting at 99.
                if ((int)strDimension.Width < 40)
                    strDimension.Width = 40;
                _rectAddressOperand1 = layOut;
                centerX = layOut.X + layOut.Width / 2;
            
                _rectAddressOperand1.X = centerX - (int)strDimension.Width / 2;
                _rectAddressOperand1.Width = (int)strDimension.Width;

                _intOperandFontSize = nFontSize;

                // Publishes operand A's details to the shared objLadderOperandInfo. Every Draw of
                // an instance overwrites it, and the text stored is the address even when A is a
                // constant.
                CommonConstants.objLadderOperandInfo.InstType = InstType;
                CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
                CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
                CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
                CommonConstants.objLadderOperandInfo.strOperandText = strAddressRegA;
                CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
                CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                 // Draw Tag Name
                strDimension = pGraphics.MeasureString(_strTagNameRegA, drawFont);
                if (IsOperandBSupported() == true)
                    layOut = new Rectangle(this.Rectangle().Left - 8, operand1Y + addrHeight, Rectangle().Width / 2 - 5, Convert.ToInt32(strDimension.Height));
                else
                    layOut = new Rectangle(this.Rectangle().Left + Rectangle().Width / 2 - 2, operand1Y + addrHeight, Rectangle().Width / 2, Convert.ToInt32(strDimension.Height));

                // Only an address operand has a tag-name row. For a constant, the rectangle is cut
                // to zero size so that hit tests never match it. Its position is left as it was.
                if (this._intAddressTypeRegA == 0)
                {
                    if ((int)strDimension.Width < 40)
                        strDimension.Width = 40;
                    _rectTagNameOperand1 = layOut;
                    centerX = layOut.X + layOut.Width / 2;
                    _rectTagNameOperand1.X = centerX - (int)strDimension.Width / 2;
                    _rectTagNameOperand1.Width = (int)strDimension.Width;
                    tagName = GetDisplayTagNameString(_strTagNameRegA);
                    pGraphics.DrawString(tagName, drawFont, blackBrush, layOut
                    , drawFormat);

                }
                else
                {
                    _rectTagNameOperand1.Height = 0;
                    _rectTagNameOperand1.Width = 0;
                }


                // Draw Value

                if (strAddressRegA != CommonConstants.strDefaultTagAddress)
                {
                    if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                    {
                        if (CommonConstants.bPlcCommunicationStatus == true)
                        {

                            if (InstType == InstructionType.Register_Set || InstType == InstructionType.Register_Reset)
                            {
                                strValue = "";
                                strValue = strValue + FormatTagValueString(0, 0, _doubleTagValueRegA);
                            }
                            else
                            {
                                strValue = "( ";
                                strValue = strValue + FormatTagValueString(0, 0, _doubleTagValueRegA);
                                strValue = strValue + " )";
                            }
                        }
                        else
                        {
                            strValue = "( ";
                            strValue = strValue + "!";
                            strValue = strValue + " )";
                        }
                    }
                    else
                    {
                        strValue = FormatTagValueString(0, 0, _doubleTagValueRegA);
                    }
                    // Address type 1 blanks the value text, but the empty string is still measured
                    // and drawn, so the layout is unchanged.
                    if (_intAddressTypeRegA == 1)
                    {
                        strValue = "";
                    }

                    strDimension = pGraphics.MeasureString(strValue, drawFont);

                    if (IsOperandBSupported() == true)
                        layOut = new Rectangle(this.Rectangle().Left - 8, operand1Y - addrHeight, Rectangle().Width / 2 - 5, Convert.ToInt32(strDimension.Height));
                    else
                        layOut = new Rectangle(this.Rectangle().Left + Rectangle().Width / 2, operand1Y - addrHeight, Rectangle().Width / 2, Convert.ToInt32(strDimension.Height));

                    pGraphics.DrawString(strValue, drawFont, valueBrush, layOut
                        , drawFormat);

                }

                // Builds operand B's text with the same index suffixes as A. B is always treated
                // as an address here, whatever its address type.
                if (IsOperandBSupported() == true)
                {


                    if (intIndexTypeB == 0)
                        keyBuffer = this.strAddressRegB;
                    else
                    {
                        switch (intIndexTypeB)
                        {
                            case 1:
                                keyBuffer = this.strAddressRegB + " +  I ";
                                break;
                            case 2:
                                keyBuffer = this.strAddressRegB + " +  J ";
                                break;
                            case 3:
                                keyBuffer = this.strAddressRegB + " +  K ";
                                break;
                        }
                    }
                }

                if (IsOperandBSupported() == true)
                {
                    strDimension = pGraphics.MeasureString(keyBuffer, drawFont);

                    addrHeight = (int)strDimension.Height;
                    operand1Y = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(strDimension.Height) / 2;

                    // Operand B is laid out in the right half, 15 pixels past the centre. Its tag
                    // name and value rows are 12 pixels past the centre, above and below the
                    // address row.
                    layOut = new Rectangle(this.Rectangle().Left + Rectangle().Width / 2 + 15, operand1Y, Rectangle().Width / 2, Convert.ToInt32(strDimension.Height));
                    pGraphics.DrawString(keyBuffer, drawFont, blackBrush, layOut
                        , drawFormat);

                    if ((int)strDimension.Width < 40)
                        strDimension.Width = 40;
                    _rectAddressOperand2 = layOut;
                    centerX = layOut.X + layOut.Width / 2;
                    _rectAddressOperand2.X = centerX - (int)strDimension.Width / 2;
                    _rectAddressOperand2.Width = (int)strDimension.Width;

                    // Draw Tag Name
                    strDimension = pGraphics.MeasureString(_strTagNameRegB, drawFont);
                    layOut = new Rectangle(this.Rectangle().Left + Rectangle().Width / 2 + 12, operand1Y + addrHeight, Rectangle().Width / 2, Convert.ToInt32(strDimension.Height));
                    if ((int)strDimension.Width < 40)
                        strDimension.Width = 40;

                    _rectTagNameOperand2 = layOut;
                    centerX = layOut.X + layOut.Width / 2;
                    _rectTagNameOperand2.X = centerX - (int)strDimension.Width / 2;
                    _rectTagNameOperand2.Width = (int)strDimension.Width;


                    // The tag name is drawn into the 40-pixel-minimum hit rectangle instead of the
                    // wider layout, so it is centred on the same point as the hit area.
                    tagName = GetDisplayTagNameString(_strTagNameRegB);
                    pGraphics.DrawString(tagName, drawFont, blackBrush, _rectTagNameOperand2
                    , drawFormat);
                    // Draw Value
                    if (strAddressRegB != CommonConstants.strDefaultTagAddress)
                    {
                        // Operand B's value follows A's rules but never uses parentheses. A lost
                        // link shows a bare "!".
                        if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                        {
                            if (CommonConstants.bPlcCommunicationStatus == true)
                                strValue = FormatTagValueString(0, 0, _doubleTagValueRegB);
                            else
                                strValue = "!";
                        }
                        else
                        {
                            strValue = FormatTagValueString(0, 0, _doubleTagValueRegB);
                        }
                        if (_intAddressTypeRegB == 1)
                        {
                            strValue = "";
                        }
                        strDimension = pGraphics.MeasureString(strValue, drawFont);
                        layOut = new Rectangle(this.Rectangle().Left + Rectangle().Width / 2 + 12, operand1Y - addrHeight, Rectangle().Width / 2, Convert.ToInt32(strDimension.Height));
                        pGraphics.DrawString(strValue, drawFont, valueBrush, layOut
                            , drawFormat);

                    }
                }
            }
            else
            {
                // The carry symbol is sized from the cell width. For cellWidth 120: center 43,
                // radius 17, lead 6. The leads run from the left edge to x+17 and from x+103 to
                // the right edge. Vertical bars at x+17 and x+103 span 17 pixels above and below
                // mid-cell, with 6-pixel ticks turning inward.
                center = cellWidth / 3 + 3;
                radius = cellWidth / 7;
                leadLength = cellWidth / 20;

                upPt.X = _shapeTL.X;
                upPt.Y = _shapeTL.Y + cellHeight / 2;
                upPtEnd.X = _shapeTL.X + cellWidth / 2 - center;
                upPtEnd.Y = upPt.Y;
                pGraphics.DrawLine(mypen, upPt, upPtEnd);

                upPt.X = _shapeTL.X + cellWidth / 2 + center;
                upPtEnd.X = _shapeBR.X;
                pGraphics.DrawLine(mypen, upPt, upPtEnd);

                upPt.X = _shapeTL.X + cellWidth / 2 - center;
                upPt.Y = _shapeTL.Y + cellHeight / 2 - radius;
                upPtEnd.X = upPt.X;
                upPtEnd.Y = _shapeTL.Y + cellHeight / 2 + radius;
                pGraphics.DrawLine(mypen, upPt, upPtEnd);

                downPtEnd.X = upPt.X + leadLength;
                downPtEnd.Y = upPt.Y;
                pGraphics.DrawLine(mypen, upPt, downPtEnd);

                downPtEnd.X = upPtEnd.X + leadLength;
                downPtEnd.Y = upPtEnd.Y;
                pGraphics.DrawLine(mypen, upPtEnd, downPtEnd);


                upPt.X = _shapeTL.X + cellWidth / 2 + center;
                upPt.Y = _shapeTL.Y + cellHeight / 2 - radius;
                upPtEnd.X = upPt.X;
                upPtEnd.Y = _shapeTL.Y + cellHeight / 2 + radius;
                pGraphics.DrawLine(mypen, upPt, upPtEnd);

                downPtEnd.X = upPt.X - leadLength;
                downPtEnd.Y = upPt.Y;
                pGraphics.DrawLine(mypen, upPt, downPtEnd);

                downPtEnd.X = upPtEnd.X - leadLength;
                downPtEnd.Y = upPtEnd.Y;
                pGraphics.DrawLine(mypen, upPtEnd, downPtEnd);

                // Draw Title
                strDimension = pGraphics.MeasureString(strOperation, drawFont);
                operand1Y = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(strDimension.Height) / 2;
                layOut = new Rectangle(_shapeTL.X + 1, operand1Y, Rectangle().Width, Convert.ToInt32(strDimension.Height));


                drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                pGraphics.DrawString(strOperation, drawFont, blackBrush, layOut
                    , drawFormat);





            }
            // Releases the GDI objects created for this call. The pen is created in the mode
            // switch above.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            mypen.Dispose();
        }

        /// <summary>
        /// Writes, in order: the common properties; operand A's tag direct address, address,
        /// comment, address type (word), index type (word) and constant (dword); the same six items
        /// for B; the table size word; then tag names A and B. ReadInstruction must consume exactly
        /// this order.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            WriteCommonProperties(pFilestream);
            //----------------------------------------------
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            WriteDWord(pFilestream, _intConstantA);
            //----------------------------------------------
            WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);
            WriteWord(pFilestream, _intAddressTypeRegB);
            WriteWord(pFilestream, _intIndexTypeB);
            WriteDWord(pFilestream, _intConstantB);
            WriteWord(pFilestream, _intTableSize);
            //-------------

            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
            //----------------------------------------------
        }

        /// <summary>
        /// Reads the layout WriteInstruction produces. Tag IDs are first resolved from the stored
        /// direct address.
        /// </summary>
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            //Set Read Data for Data Processing  objects
            ReadCommonProperties(pFilestream);

            //-------------------------------
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            _intConstantA = ReadDWord(pFilestream);

            //-------------------------
            _intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
            _intIndexTypeB = ReadWord(pFilestream);
            _intConstantB = ReadDWord(pFilestream);
            // ------------
            _intTableSize = ReadWord(pFilestream);

            // Files before version 2 carry no tag names, so the names keep their current values.
            // From version 2 on, an operand whose ID could not be resolved from its address is
            // looked up by tag name in the selected project.
            if (Version >= 2)
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);
                //-------------------------------
                if (_intTagIDRegA < 0)
                    _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
                if (_intTagIDRegB < 0)
                    _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
            }
            // --------------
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
        /// Adds operand A as a writable monitor entry (operand type 1, data type 1). This happens
        /// only for instructions with operands, other than the device and register set/reset types,
        /// and only when A is an address. An address already in the list is not added again.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            CommonConstants.LadderMonitorTagInfo objInfo;

            if(IsOperandSupported()==true)
            {
            if (IsWritableSupported() == true)
            {
                if (this.intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
                {
                    objInfo = new CommonConstants.LadderMonitorTagInfo();
                    objInfo.TagAddress = _strAddressRegA;
                    objInfo.value = _doubleTagValueRegA;
                    objInfo.OperandType = 1;
                    objInfo.DataType = 1;
                    objInfo.DataSize = 0;
                    objInfo.InstType = _InstType;
                    if (IsTagAddressExists_WriteTagList(objArrayList, objInfo.TagAddress) == false)
                        objArrayList.Add(objInfo);
                }
            }
            }
        }
        /// <summary>
        /// Builds the read-monitor list. Device_Set and Device_Reset add A converted through
        /// GetRegAddressForCoil as a type-0 entry, whatever A's address type. Other types add A
        /// and, where supported, B as type-1 entries when they are addresses. Duplicate addresses
        /// are skipped.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            CommonConstants.LadderMonitorTagInfo objInfo;
            string strValue = "";
            string strPlcAddress = "";


            if (IsOperandSupported() == true)
            {
                if (InstType == InstructionType.Device_Set || InstType == InstructionType.Device_Reset)
                {
                    strValue = _strAddressRegA;
                    strPlcAddress = GetRegAddressForCoil(strValue);


                    objInfo = new CommonConstants.LadderMonitorTagInfo();

                    objInfo.TagAddress = strPlcAddress;
                    objInfo.value = 0;

                    objInfo.OperandType = 0;
                    objInfo.DataType = 0;
                    objInfo.DataSize = 0;
                    objInfo.InstType = _InstType;

                    if (IsTagAddressExists_ReadTagList(objArrayList, objInfo.TagAddress) == false)
                        objArrayList.Add(objInfo);
                }
                else
                {
                    if (this.intAddressTypeRegA == 0)
                    {
                        objInfo = new CommonConstants.LadderMonitorTagInfo();
                        objInfo.TagAddress = _strAddressRegA;
                        objInfo.value = 0;
                        objInfo.OperandType = 1;
                        objInfo.DataType = 0;
                        objInfo.DataSize = 0;
                        objInfo.InstType = _InstType;
                        if (IsTagAddressExists_ReadTagList(objArrayList, objInfo.TagAddress) == false)
                            objArrayList.Add(objInfo);

                    }

                    if (this.InstType != InstructionType.Set_Calendar)
                    {

                        if (this._intAddressTypeRegB == 0)
                        {
                            if (IsOperandBSupported() == true)
                            {
                                objInfo = new CommonConstants.LadderMonitorTagInfo();
                                objInfo.TagAddress = _strAddressRegB;
                                objInfo.value = 0;
                                objInfo.OperandType = 1;
                                objInfo.DataType = 0;
                                objInfo.DataSize = 0;
                                objInfo.InstType = _InstType;
                                if (IsTagAddressExists_ReadTagList(objArrayList, objInfo.TagAddress) == false)
                                    objArrayList.Add(objInfo);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Stores a new live value by exact address match. If A and B share the address, both
        /// values are updated. Operand C is not matched.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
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
        /// Tests the point against the rectangles recorded by Draw: A's address, A's tag name, B's
        /// address, then B's tag name. On a hit, it fills objLadderOperandInfo with the field type
        /// (0 address, 1 tag name), the operand number (0 A, 1 B), the text and the font size, and
        /// returns true.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool bFound = false;
            int intFieldType = 0;
            string strOperand = "";
            int opertype = 0;
            int intOperandNumber = 0;

            Rectangle rect = new Rectangle();

            //---------------------------------------
            if (_rectAddressOperand1.Contains(pt) == true)
            {
                intOperandNumber = 0;
                intFieldType = 0;

                // For an address hit, the reported text is the address when the type is 0 and the
                // constant's decimal text otherwise. A tag-name hit leaves the operand type at 0.
                opertype = _intAddressTypeRegA;
                rect = _rectAddressOperand1;
                if (opertype == 0)
                    strOperand = _strAddressRegA;
                else
                    strOperand = _intConstantA.ToString();
                bFound = true;

            }
            else if (_rectTagNameOperand1.Contains(pt) == true)
            {
                intOperandNumber = 0;
                intFieldType = 1;
                rect = _rectTagNameOperand1;
                strOperand = _strTagNameRegA;
                bFound = true;
            }
            else if (_rectAddressOperand2.Contains(pt) == true)
            {
                intFieldType = 0;
                intOperandNumber = 1;

                opertype = _intAddressTypeRegB;
                rect = _rectAddressOperand2;
                if (opertype == 0)
                    strOperand = _strAddressRegB;
                else
                    strOperand = _intConstantB.ToString();
                bFound = true;
            }
            if (_rectTagNameOperand2.Contains(pt) == true)
            {
                intOperandNumber = 1;
                intFieldType = 1;
                rect = _rectTagNameOperand2;
                strOperand = _strTagNameRegB;
                bFound = true;
            }

            if (bFound == true)
            {
                objLadderOperandInfo.intFieldType = intFieldType;
                objLadderOperandInfo.intOperandNumber = intOperandNumber;
                objLadderOperandInfo.intOperandType = opertype;
                objLadderOperandInfo.strOperandText = strOperand;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
                // The matched rectangle's corners each pass through GetZoomFromActual, and width
                // and height are taken from the converted corners. For corners (99,123) and
                // (139,137) converting unchanged, the result is X 99, Y 123, width 40, height 14.
                Point ptTL = new Point(rect.X, rect.Y);
                ptTL = GetZoomFromActual(ptTL);
                Point ptBR = new Point(rect.Right, rect.Bottom);
                ptBR = GetZoomFromActual(ptBR);
                int xDiff = ptBR.X - ptTL.X;
                int yDiff = ptBR.Y - ptTL.Y;
                objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
                objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
                objLadderOperandInfo.objOperandTextRect.Width = xDiff;
                objLadderOperandInfo.objOperandTextRect.Height = yDiff;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// For operand A a non-zero operand type means a constant and the text is parsed as an
        /// integer; non-numeric text throws FormatException. Operand B is handled the same way.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // Operand numbers other than 0 and 1 change nothing. For an address-type operand,
            // field type 0 sets the address and any other field type sets the tag name. Tag IDs
            // are left as they are.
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
                if (objLadderOperandInfo.intOperandType != 0)
                    _intConstantB = Convert.ToInt32(objLadderOperandInfo.strOperandText);
                else if (objLadderOperandInfo.intFieldType == 0)
                    _strAddressRegB = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegB = objLadderOperandInfo.strOperandText;

            }
        }

        /// <summary>
        /// A or B is rejected when its address starts with 'U' or 'N'. Operand C and the constants
        /// are not examined.
        /// </summary>
        public override bool IsOperandAddressValid()
        {

            // Reads the first character only when the address string is non-empty; the
            // constructor and IsOperandDefined set addresses to "" for carry instructions.
            if (_strAddressRegA.Length > 0 && (_strAddressRegA[0] == 'U' ||
                _strAddressRegA[0] == 'N'))
                return false;
            else if (_strAddressRegB.Length > 0 && (_strAddressRegB[0] == 'U' ||
                _strAddressRegB[0] == 'N'))
                return false;
            else
                return true;

        }

        /// <summary>
        /// Returns true for every instruction type, including the carry types that
        /// IsOperandSupported excludes.
        /// </summary>
        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }
        /// <summary>
        /// Only positive tag IDs are looked up, so -1 and 0 keep the current name. B is refreshed
        /// only when the instruction has an operand B.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {

            if (_intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);

            if (IsOperandBSupported() == true)
            {
                if (_intTagIDRegB > 0)
                    _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
            }
        }
        /// <summary>
        /// Chooses the recorded rectangle by field type and operand number and reports its corners
        /// converted by GetZoomFromActual. Any other combination converts an empty rectangle. The
        /// result is true in every case.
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
            int xDiff = ptBR.X - ptTL.X;
            int yDiff = ptBR.Y - ptTL.Y;
            objLadderOperandInfo.objOperandTextRect.X = ptTL.X;
            objLadderOperandInfo.objOperandTextRect.Y = ptTL.Y;
            objLadderOperandInfo.objOperandTextRect.Width = xDiff;
            objLadderOperandInfo.objOperandTextRect.Height = yDiff;
            return true;
        }
        /// <summary>
        /// Lists the operand rectangles after GetActualRectForZoomLevel: A's address, A's tag name
        /// when A is an address, then B's address and tag name when B exists. That is one to four
        /// entries, and none for carry instructions.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            if (IsOperandSupported() == true)
            {

                Rectangle rect = new Rectangle();
                rect = _rectAddressOperand1;
                GetActualRectForZoomLevel(ref rect);
                objRectList.Add(rect);


                if (this.intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
                {
                    rect = new Rectangle();
                    rect = _rectTagNameOperand1;
                    GetActualRectForZoomLevel(ref rect);
                    objRectList.Add(rect);
                }
                if (IsOperandBSupported() == true)
                {
                    rect = new Rectangle();
                    rect = _rectAddressOperand2;
                    GetActualRectForZoomLevel(ref rect);
                    objRectList.Add(rect);

                    rect = new Rectangle();
                    rect = _rectTagNameOperand2;
                    GetActualRectForZoomLevel(ref rect);
                    objRectList.Add(rect);
                }
            }
        }
        /// <summary>
        /// Adds one entry per instruction type, 2 bytes long and named by the enum value's text.
        /// IsInstructionPresent keeps a type from being listed twice.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objItem = new CommonConstants.LadderInstructionListInfo();


            objItem.intBytes = 2;
            objItem.InstType = _InstType;
            objItem.Instruction_Name = Convert.ToString(_InstType);


            if (IsInstructionPresent(objList, objItem) == false)
                objList.Add(objItem);
        }
        /// <summary>
        /// Only operand A, and only when it is an address, and only when the instruction's enum
        /// name equals InstructionName. With Add 0 it goes into objList unless already present.
        /// With Add 1 it always goes into objFindList. Other Add values add nothing.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {


            if (this.intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
            {
                CommonConstants.LadderAddressListInfo objInfo = new CommonConstants.LadderAddressListInfo();

                objInfo.intOperandType = 1;
                objInfo.strOperandText = strAddressRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.intObjectID = (int)ObjectID;
                objInfo.InstType = _InstType;
                objInfo.objRect = _rectAddressOperand1;
                objInfo.intBytes = 2;

                if (Add == 0)
                {
                    if (IsOperandPresent(objList, objInfo) == false)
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
        /// Exact address match against A or B, whether or not the operand is currently a constant.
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
        /// Operand A counts only when it is an address. B is checked only when A's ID differs from
        /// TagID.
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
        /// Replaces operands whose tag ID is in the list with the conversion defaults: the coil
        /// defaults for A of Device_Set and Device_Reset, and the register defaults otherwise. Each
        /// part is applied only when set: ID above zero, address exactly six characters (like
        /// "D00002"), name non-empty. Each replacement is logged with the previous tag name.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
           string strPrevTag;
            if (InstType == InstructionType.Device_Set || InstType == InstructionType.Device_Reset)
            {
                if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA) == true)
                {
                    strPrevTag = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                    if (CommonConstants.g_Conversion_Def_CoilTag_Id > 0)
                        intTagIDRegA = CommonConstants.g_Conversion_Def_CoilTag_Id;
                    if (CommonConstants.g_Conversion_Def_CoilTag_Addr.Length == 6)
                        _strAddressRegA = CommonConstants.g_Conversion_Def_CoilTag_Addr;
                    if (CommonConstants.g_Conversion_Def_CoilTag_Name.Length > 0)
                        _strTagNameRegA = CommonConstants.g_Conversion_Def_CoilTag_Name;

                    Conversion_LogMessage(strName, strPrevTag, _strTagNameRegA, rung, line);
                }
            }
            else
            {
                if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA) == true)
                {
                    strPrevTag = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                    if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                        intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                    if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                        _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                    if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                        _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;

                    Conversion_LogMessage(strName, strPrevTag, _strTagNameRegA, rung, line);
                }
                if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB) == true)
                {
                    strPrevTag = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
                    if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                        intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
                    if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                        _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                    if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                        _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;

                    Conversion_LogMessage(strName, strPrevTag, _strTagNameRegB, rung, line);

                }
            }
        }
        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // Tag IDs are left unchanged. Only the address and the name of each matching operand
            // change.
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
        /// Lists A and, where supported, B when they are addresses, with their tag names. A gets 0
        /// bytes for Device_Set and Device_Reset and 2 otherwise, and B always gets 2.
        /// IsOperandExists keeps duplicates out.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objInfo;


            {
                if (this.intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
                {
                    objInfo = new CommonConstants.LadderOperandInfo();

                    objInfo.intOperandType = 1;
                    objInfo.strOperandText = strAddressRegA;
                    objInfo.strOperandName = strTagNameRegA;
                    objInfo.intOperandNumber = 0;
                    objInfo.intShapeID = (int)_shapeID;
                    objInfo.InstType = _InstType;
                    if (InstType == InstructionType.Device_Set || InstType == InstructionType.Device_Reset)
                        objInfo.intBytes = 0;
                    else
                        objInfo.intBytes = 2;

                    if (IsOperandExists(objList, objInfo) == false)
                        objList.Add(objInfo);
                }

            }
            if (IsOperandBSupported() == true)
            {
                {
                    if (this._intAddressTypeRegB == 0)	// IF THIS IS NOT A CONSTANT
                    {
                        objInfo = new CommonConstants.LadderOperandInfo();

                        objInfo.intOperandType = 1;
                        objInfo.strOperandText = strAddressRegB;
                        objInfo.strOperandName = strTagNameRegB;
                        objInfo.intOperandNumber = 1;
                        objInfo.intShapeID = (int)_shapeID;
                        objInfo.InstType = _InstType;
                        objInfo.intBytes = 2;

                        if (IsOperandExists(objList, objInfo) == false)
                            objList.Add(objInfo);
                    }
                }

            }

        }

        /// <summary>
        /// Requests for more than 2 bytes are ignored. Otherwise, every address operand (A, and B
        /// where supported) whose address equals strAddress takes TagID, so both can receive the
        /// same ID.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {

            if (NoOfBytes > 2)
                return;	// Nothing to Do

            if (intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
            {

                if (strAddress == strAddressRegA)
                    intTagIDRegA = TagID;
            }


            if (IsOperandBSupported() == true)
            {

                if (_intAddressTypeRegB == 0)	// IF THIS IS NOT A CONSTANT
                {
                    if (strAddress == strAddressRegB)
                        intTagIDRegB = TagID;
                }
            }


        }

        /// <summary>
        /// Binds a tag only to an operand still at the default tag address whose tag name equals
        /// strName. IsAddressValid must also accept the new address for that operand index (0 for
        /// A, 1 for B). The ID and address are then set together.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {

            if (intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
            {

                if (strAddressRegA == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegA == strName)
                    {
                        if (IsAddressValid(strAddress, 0) == true)
                        {
                            intTagIDRegA = TagID;
                            strAddressRegA = strAddress;
                        }
                    }
                }
            }


            if (IsOperandBSupported() == true)
            {

                if (_intAddressTypeRegB == 0)	// IF THIS IS NOT A CONSTANT
                {
                    if (strAddressRegB == CommonConstants.strDefaultTagAddress)
                    {
                        if (_strTagNameRegB == strName)
                        {
                            if (IsAddressValid(strAddress, 1) == true)
                            {
                                intTagIDRegB = TagID;
                                strAddressRegB = strAddress;
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Returns false when A, or a supported B, is an address operand that is empty or still at
        /// the default tag address. Constants always pass. For carry instructions it returns true
        /// and, as a side effect, blanks both addresses.
        /// </summary>
        public override bool IsOperandDefined()
        {

            if (IsOperandSupported() == true)
            {

                if (intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
                {

                    if (_strAddressRegA.Length == 0)
                        return false;

                    if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                        return false;

                }

                if (IsOperandBSupported() == true)
                {
                    if (_intAddressTypeRegB == 0)	// IF THIS IS NOT A CONSTANT
                    {

                        if (_strAddressRegB.Length == 0)
                            return false;

                        if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                            return false;

                    }
                }
            }
            else
            {
                _strAddressRegA = "";
                _strAddressRegB = "";
            }

            return true;
        }
        /// <summary>
        /// Lists operand A's tag name when A is an address. The entry is 2 bytes long and
        /// duplicates are skipped. B's name is not listed.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {

            if (this.intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
            {
                CommonConstants.LadderOperandInfo objInfo = new CommonConstants.LadderOperandInfo();

                objInfo.intOperandType = 1;
                objInfo.strOperandText = strTagNameRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;

                if (IsOperandExists(objList, objInfo) == false)
                    objList.Add(objInfo);
            }

        }

        /// <summary>
        /// Type 0 matches str against A's address, and any other type matches it against A's tag
        /// name. Both require A to be an address. A match adds the corresponding rectangle after
        /// GetActualRectForZoomLevel.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            if (IsOperandSupported() == true)
            {
                Rectangle rect = new Rectangle();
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
                }
            }
        }
        /// <summary>
        /// Searches only operand A, and only when it is an address: first its address, then its tag
        /// name. Constants never match.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool bFound = false;

            if (intAddressTypeRegA == 0)
            {
                bFound = Find(strAddressRegA, strFind, flags);
                if (bFound == false)
                {
                    bFound = Find(strTagNameRegA, strFind, flags);
                }
            }
            return bFound;
        }
        /// <summary>
        /// MatchCount runs across calls and is increased on each exact match. The replacement
        /// happens only when the count reaches pos. For example, entering with MatchCount 2 and pos
        /// 3, a match raises it to 3, replaces A's text and returns true. Entering with MatchCount
        /// 0, the count becomes 1 and the method returns false.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {

            if (IsOperandSupported() == true)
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
            }

            return false;
        }

        /// <summary>
        /// Appends A and, where supported, B when they are addresses. Each entry carries the object
        /// ID and the table size. No duplicate check is made.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objInfo;
            if (this.intAddressTypeRegA == 0)	// IF THIS IS NOT A CONSTANT
            {
                objInfo = new CommonConstants.LadderTagAddressInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = strAddressRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                objInfo.intObjectID = (int)ObjectID;
                objInfo.intTableSize=intTableSize;
                objList.Add(objInfo);
            }
            if (IsOperandBSupported() == true)
            {
                if (this._intAddressTypeRegB == 0)	// IF THIS IS NOT A CONSTANT
                {
                    objInfo = new CommonConstants.LadderTagAddressInfo();
                    objInfo.intOperandType = 1;
                    objInfo.strOperandText = strAddressRegB;
                    objInfo.intOperandNumber = 1;
                    objInfo.intShapeID = (int)_shapeID;
                    objInfo.InstType = _InstType;
                    objInfo.intBytes = 2;
                    objInfo.intObjectID = (int)ObjectID;
                    objInfo.intTableSize=intTableSize;
                    objList.Add(objInfo);
                }
            }
        }

        /// <summary>
        /// Connection points at half a cell height. Which 1 gives the right edge, and 0 or any
        /// other value gives the left edge. Unlike Draw's leads, the right point is the full right
        /// edge, without the spacer inset.
        /// </summary>
        public Point GetIOPoint(int Which)
        {

            int cellWidth = CommonConstants.objRungManager.CellWidth;
            int cellHeight = CommonConstants.objRungManager.CellHeight;

            Point leftPoint = new Point();
            Point rightPoint = new Point();

            leftPoint.X = Rectangle().X;
            leftPoint.Y = Rectangle().Y + cellHeight / 2;
            rightPoint.X = Rectangle().Right;
            rightPoint.Y = Rectangle().Y + cellHeight / 2;

            switch (Which)
            {
                case 0:
                    return (leftPoint);
                case 1:
                    return (rightPoint);
                default:
                    return (leftPoint);
            }



        }
        /// <summary>
        /// Only Encode and Decode show the "( n=... )" line in Draw.
        /// </summary>
        public bool IsTableSizeSupported()
        {
            if (InstType == InstructionType.Decode || InstType == InstructionType.Encode)
                return true;
            else
                return false;

        }
        /// <summary>
        /// The device and register set/reset types and Set_Calendar have no operand B. Draw places
        /// operand A differently for them, and every B-related list and update skips B.
        /// </summary>
        public bool IsOperandBSupported()
        {
            if (_InstType == InstructionType.Device_Reset ||
                _InstType == InstructionType.Device_Set||
                _InstType == InstructionType.Register_Set ||
                _InstType == InstructionType.Register_Reset ||
                _InstType == InstructionType.Set_Calendar)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The device and register set/reset types never add operand A to the writable monitor
        /// list.
        /// </summary>
        public bool IsWritableSupported()
        {
            if(_InstType == InstructionType.Device_Reset ||
               _InstType == InstructionType.Device_Set||
               _InstType == InstructionType.Register_Set ||
               _InstType == InstructionType.Register_Reset)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Only Set_Carry and Reset_Carry lack operands. For them, Draw shows the bracketed symbol
        /// and the constructor and IsOperandDefined blank the addresses.
        /// </summary>
        public bool IsOperandSupported()
        {
            if(_InstType == InstructionType.Set_Carry ||
       _InstType == InstructionType.Reset_Carry) 
                return false;
            else
                return true;        
        }
     }
}
