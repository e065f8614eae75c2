/*
 * Models a comparison element that tests operand A against operand B with one of six relational
 * operators chosen by its instruction type. Constructors fill the fields from defaults, another
 * element or an uploaded controller record, and WriteInstruction and ReadInstruction move them to
 * and from a file in a fixed, version-dependent order. Draw paints the element and records the
 * operand hit rectangles that the hit-test, edit-box and highlight methods read, so those follow
 * the last Draw. Live values come from the data monitor cache or from RefreshTagValues, and the
 * list methods report direct-address operands to monitoring, tag binding and search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    #region Compare

    /// <summary>
    /// One comparison rung element with two live operands, A and B, plus a third register C that is
    /// saved and loaded but never drawn or edited. Each operand is either a direct address or a
    /// constant, and direct addresses also carry an index suffix, a tag ID and a tag name.
    /// </summary>
    [Serializable]
    public class Compare : LadderInstruction
    {
        #region members
     
        /// <summary>
        /// Address text of A. Value lookup, RefreshTagValues, tag binding, find, replace and
        /// renaming all compare it by exact ordinal string equality, so two addresses that differ
        /// only in letter case count as different addresses.
        /// </summary>
        private String _strAddressRegA;
        /// <summary>
        /// Comment text of A. It is given a default, copied and saved, but nothing in this class
        /// draws or edits it.
        /// </summary>
        private String _strCommentRegA;
        /// <summary>
        /// Tag name of A, drawn under its address when A is direct. ReadInstruction falls back to
        /// it to find the tag ID, and SetTagIDFromName_ForUndefinedTag matches on it while the
        /// address is still the default placeholder.
        /// </summary>
        private String _strTagNameRegA;
        /// <summary>
        /// Selects between address and constant: the DIRECT_ADDRESS value routes A through its
        /// address and tag fields, and any other value makes Draw and the hit test show a constant
        /// instead.
        /// </summary>
        private Int32 _intAddressTypeRegA;
        /// <summary>
        /// Integer constant of A, used when A is not direct and the data type is not Real. It is
        /// held as Int64, but WriteInstruction casts it to 32 bits, so only the low 32 bits survive
        /// a save and load.
        /// </summary>
        private Int64 _intConstantA;
        /// <summary>
        /// Index register of A for display: 0 shows the plain address, and 1, 2 and 3 append I, J
        /// or K. It is saved and loaded with the operand but has no effect on the address lists.
        /// </summary>
        private Int32 _intIndexTypeA;
        /// <summary>
        /// Tag ID bound to A, -1 when unbound. ReadInstruction resolves it from the file or,
        /// failing that, by name, and SetTagIDForOperandAddress binds it only when the tag width
        /// matches the data size.
        /// </summary>
        private Int32 _intTagIDRegA;
        /// <summary>
        /// Last live value of A. Draw refreshes it from the data monitor cache in offline and
        /// online-edit modes, RefreshTagValues sets it from outside, and the writable tag list
        /// sends it along.
        /// </summary>
        private double _doubleTagValueRegA;
        /// <summary>
        /// Constant of A used instead of the integer one when the data type is Real; display, hit
        /// test, edit and file code all switch to it on that type.
        /// </summary>
        private float _floatConstantA;
		//--------- register B

        private String _strAddressRegB;
        /// <summary>
        /// Operand B fields play the same roles as A's, with B drawn on the right and reported as
        /// operand number 1 to the editor and the lists.
        /// </summary>
        private String _strCommentRegB;
        private String _strTagNameRegB;
        private Int32 _intAddressTypeRegB;
        private Int64 _intConstantB;
        private Int32 _intIndexTypeB;
        private Int32 _intTagIDRegB;
        private double _doubleTagValueRegB;
        private float _floatConstantB;
		//--------- register C --------
        private String _strAddressRegC;
        /// <summary>
        /// Register C carries address, comment, type, index, constant and tag ID like A and B, but
        /// no tag name or float constant; ReadInstruction clears its tag ID only for an empty
        /// address.
        /// </summary>
        private String _strCommentRegC;
        private Int32 _intAddressTypeRegC;
        private Int64 _intConstantC;
        private Int32 _intIndexTypeC;
        private Int32 _intTagIDRegC;
        private double _doubleTagValueRegC;
		//----------- UI -----
        private Int32 _intOperandFontSize;
        /// <summary>
        /// One data type shared by A and B. It picks how constants are shown, parsed, written and
        /// read, and it is passed with every monitored address.
        /// </summary>
        private Int32 _intDataType;
        /// <summary>
        /// One data size shared by A and B, where 1 marks a four-byte operand. It adds the
        /// following address to the read list, sets 4 bytes in GetOperandAddressList and gates
        /// which tag widths SetTagIDForOperandAddress accepts.
        /// </summary>
        private Int32 _intDataSize;
		//-----------
        public Int32 intDataType { get { return _intDataType; } set { _intDataType = value; } }
        public Int32 intDataSize { get { return _intDataSize; } set { _intDataSize = value; } }

		//---------- REGISTER A--------
        public String strAddressRegA { get { return _strAddressRegA; } set { _strAddressRegA = value; } }
        public String strCommentRegA { get { return _strCommentRegA; } set { _strCommentRegA = value; } }
        public String strTagNameRegA { get { return _strTagNameRegA; } set { _strTagNameRegA = value; } }
        public Int32 intAddressTypeRegA { get { return _intAddressTypeRegA; } set { _intAddressTypeRegA = value; } }
        public Int64 intConstantA { get { return _intConstantA; } set { _intConstantA = value; } }
        public float floatConstantA { get { return _floatConstantA; } set { _floatConstantA = value; } }
        public Int32 intIndexTypeA { get { return _intIndexTypeA; } set { _intIndexTypeA = value; } }
        public Int32 intTagIDRegA { get { return _intTagIDRegA; } set { _intTagIDRegA = value; } }

		//---------- REGISTER B --------
        public String strAddressRegB { get { return _strAddressRegB; } set { _strAddressRegB = value; } }
        public String strTagNameRegB { get { return _strTagNameRegB; } set { _strTagNameRegB = value; } }
        public Int64 intConstantB { get { return _intConstantB; } set { _intConstantB = value; } }
        public float floatConstantB { get { return _floatConstantB; } set { _floatConstantB = value; } }

        public String strCommentRegB { get { return _strCommentRegB; } set { _strCommentRegB = value; } }
        public Int32 intAddressTypeRegB { get { return _intAddressTypeRegB; } set { _intAddressTypeRegB = value; } }
        public Int32 intIndexTypeB { get { return _intIndexTypeB; } set { _intIndexTypeB = value; } }
        public Int32 intTagIDRegB { get { return _intTagIDRegB; } set { _intTagIDRegB = value; } }
		//---------- REGISTER C --------
        public String strAddressRegC { get { return _strAddressRegC; } set { _strAddressRegC = value; } }
        public String strCommentRegC { get { return _strCommentRegC; } set { _strCommentRegC = value; } }

        public Int32 intIndexTypeC { get { return _intIndexTypeC; } set { _intIndexTypeC = value; } }
        public Int32 intTagIDRegC { get { return _intTagIDRegC; } set { _intTagIDRegC = value; } }
		//-----------------
        
        //------ UI
        private Rectangle _rectAddressOperand1 = new Rectangle();
        private Rectangle _rectTagNameOperand1 = new Rectangle();

        /// <summary>
        /// Operand B's address and tag name rectangles, laid out by Draw in B's right-hand band.
        /// </summary>
        private Rectangle _rectAddressOperand2 = new Rectangle();
        private Rectangle _rectTagNameOperand2 = new Rectangle();


        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new element with default operand addresses and comments. A tag ID of -1 means
        /// no tag is bound.
        /// </summary>
        public Compare(Int32 DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {
            // The two corner points set the element box from which Draw lays out text, stubs and
            // hit rectangles, and from which GetIOPoint places the connection points.
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.COMPARE_INSTRUCTION;

            //-------- register A
            _strAddressRegA = "D00000";
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0.00;
            //------- register B
             _strAddressRegB = "D00002";
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0.00;
            //-------- register C
            _strAddressRegC = "D00004";
            _strCommentRegC = "( Operand C )";
            _intAddressTypeRegC = 0;
            _intConstantC = 0;
            _intIndexTypeC = 0;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0.00;
            // New elements use signed 32-bit data with size 0, so WriteInstruction writes their
            // constants as signed words and SetTagIDForOperandAddress binds only tags of up to two
            // bytes. Tag names of A and B are not set here and stay null until edited or loaded.
            _intDataType = (Int32)CommonConstants.DataTypeInfo.kSInt32;
            _intDataSize = 0;
            floatConstantA = 0;
            floatConstantB = 0;
        }

        /// <summary>
        /// Copy constructor for a new draw mode. Screen rectangles and cached font size are not
        /// copied, so they stay empty until the copy is drawn.
        /// </summary>
        public Compare(Int32 DrawMode, Compare obj)
            : base(DrawMode, obj._InstType)
        {
            // Every field this class writes in WriteInstruction is copied, tag names included, so
            // the copy saves the same operand record as the source.
            ShapeTL = obj.ShapeTL;
            ShapeBR = obj.ShapeBR;
            _shapeID = obj._shapeID;
            //-------- register A
            _strAddressRegA = obj._strAddressRegA;
            _strCommentRegA = obj._strCommentRegA;
             _intAddressTypeRegA = obj._intAddressTypeRegA;
            _intConstantA = obj._intConstantA;
            _intIndexTypeA = obj._intIndexTypeA;
            _intTagIDRegA = obj._intTagIDRegA;
            _doubleTagValueRegA = obj._doubleTagValueRegA;
            _floatConstantA = obj._floatConstantA;
            //------- register B
           
            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;
            _doubleTagValueRegB = obj._doubleTagValueRegB;
              _floatConstantB = obj._floatConstantB;
            //-------- register C
            _strAddressRegC = obj._strAddressRegC;
            _strCommentRegC = obj._strCommentRegC;
            _intAddressTypeRegC = obj._intAddressTypeRegC;
            _intConstantC = obj._intConstantC;
            _intIndexTypeC = obj._intIndexTypeC;
            _intTagIDRegC = obj._intTagIDRegC;
            _doubleTagValueRegC = obj._doubleTagValueRegC;
            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB= obj._strTagNameRegB;
            _intDataType = obj._intDataType;
            _intDataSize = obj._intDataSize;

        }

       




        /// <summary>
        /// Sets only geometry and tag values. Strings stay null, so Draw or the list methods would
        /// fail on this object until the operands are filled in.
        /// </summary>
        public Compare(Int32 startX, Int32 startY, Int32 endX, Int32 endY)
        {
            // Only the parameterless base constructor runs, so instruction type and draw mode are
            // not given here, and data type and size keep their default of 0.
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _doubleTagValueRegA = 0.00;
            _doubleTagValueRegB = 0.00;
            _doubleTagValueRegC = 0.00;
            // The shape ID is set so the element is recognised as a compare shape even before any
            // operands exist.
            _shapeID = DrawingObjects.COMPARE_INSTRUCTION;
        }

        /// <summary>
        /// Builds the element from an uploaded controller record. Comments get default text and tag
        /// IDs start at -1, because the upload carries neither. They are resolved later by address
        /// or name.
        /// </summary>
        public Compare(Int32 DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.COMPARE_INSTRUCTION;
            // Data type and size come from the record first; they later decide whether the integer
            // or the float constant copied below is the one used.
            _intDataType = s_obj.DataType;
            _intDataSize = s_obj.DataSize;
            //-------- register A
            _strAddressRegA = s_obj.strOprand1;
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _intConstantA = s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0.00;
            // Both constants are copied for A and B whatever the data type, and C takes only the
            // integer constant because it has no float field.
            _floatConstantA = s_obj.floatConstant1;
            //------- register B
            _strAddressRegB = s_obj.strOprand2;
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0.00;
            _floatConstantB = s_obj.floatConstant2;
            //-------- register C
            _strAddressRegC = s_obj.strOprand3;
            _strCommentRegC = "( Operand C )";
            _intAddressTypeRegC = s_obj.AddressTypeOprand3;
            _intConstantC = s_obj.Constant3;
            _intIndexTypeC = s_obj.IndexType3;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0.00;
            // Tag names start empty rather than null; string.Empty and "" are the same value, so A
            // and B behave alike.
            _strTagNameRegA = string.Empty;
            _strTagNameRegB = "";
        }

        #endregion
		
		 /// <summary>
        /// Draws the Complete Shape.
        /// </summary>
        /// <param name="pGraphics"></param>
        public override void Draw(Graphics pGraphics)
        {
            #region Variables
            // Text is laid out in three rows around the vertical centre: live value above, address
            // in the middle and tag name below, with A in the left half and B in a right-aligned
            // band.
            Int32 FontSize = 0;
            Int32 ypos = 0;
            Int32 point_x = 0;
            Int32 ref_height = 0;
            Int32 ref_width = 0;
            // X is both the inset of the operand box from the left and right edges and the length
            // of each connection stub, in pixels.
            Int32 X = 6;
            Int32 OperandHeight1 = 0, OperandHeight2 = 0;
            // Only the cell height is used below, to place the stubs half a cell below the
            // element's top edge.
            ref_width = CommonConstants.objRungManager.CellWidth;
            ref_height = CommonConstants.objRungManager.CellHeight;

            String InstructionName = "";
            String Blanks = "";

            Point ShapeInsideLeftP = new Point();
            Point ShapeInsideLeftPP = new Point();
            Point ShapeInsideRightP = new Point();
            Point ShapeInsideRightPP = new Point();

            #endregion

            #region Adjust Points According Center Cell
            // For an element with X 100 and Right 220, the left stub runs from 100 to 106 and the
            // right stub from 214 to 220, both at the height of the points GetIOPoint returns.
            ShapeInsideLeftP.X = this.Rectangle().X ;
            ShapeInsideLeftP.Y = this.Rectangle().Y + (ref_height / 2);
            ShapeInsideLeftPP.X = ShapeInsideLeftP.X + X;
            ShapeInsideLeftPP.Y = ShapeInsideLeftP.Y;

            ShapeInsideRightP.X = this.Rectangle().Right - X ;
            ShapeInsideRightP.Y = this.Rectangle().Y + (ref_height / 2);
            ShapeInsideRightPP.X = ShapeInsideRightP.X + X;
            ShapeInsideRightPP.Y = ShapeInsideRightP.Y;
            #endregion

            #region Draw Rectangle
            // The step highlight is inset 2 pixels from the top-left corner. The breakpoint dot is
            // 8 pixels across, centred horizontally and spanning 4 to 12 pixels below the top; for
            // a 122-pixel-wide shape cellwidth is 120 and the dot starts 56 pixels right of the
            // left edge.
            if (CommonConstants.g_debugMode > 0)
            {
                int cx;
                int cy;
                Pen p1 = null;
                cx = 8;
                cy = 8;
                Brush b1 = null;
                p1 = new Pen(Color.Black, 1);
                Point Ovalpt = new Point();
                Brush brushYellow = new SolidBrush(Color.Yellow);
                Brush brushRed = new SolidBrush(Color.Red);
                int cellwidth;
                int cellheight;
                int corx;
                int cory;
                corx = _shapeTL.X + 2;
                cory = _shapeTL.Y + 2;
                cellwidth = _shapeBR.X - _shapeTL.X - 2;
                cellheight = _shapeBR.Y - _shapeTL.Y - 2;
                Ovalpt.X = _shapeTL.X + (cellwidth / 2) - (cx / 2);
                Ovalpt.Y = _shapeTL.Y + (8) - (cy / 2);

                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(brushYellow, corx, cory, cellwidth, cellheight);
                }

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(p1, Ovalpt.X, Ovalpt.Y, cx, cy);
                    pGraphics.FillEllipse(brushRed, Ovalpt.X, Ovalpt.Y, cx, cy);
                }

                // These GDI objects hold unmanaged handles, so they are disposed in the same call
                // that created them.
                brushYellow.Dispose();
                brushRed.Dispose();
                p1.Dispose();

              
            }
          
            #endregion
            #region Initialized Variables

            
            // This first font size is always overwritten below. The font size follows page scale:
            // at scale 1.0 it is 7 on screens up to 800 pixels wide and 8 on wider screens.
            FontSize = (Int32)(pGraphics.PageScale * 10) - (Int32)(0.2 * 10 * pGraphics.PageScale);
            Int32 Scrwidth;
            // The width tested is that of the primary screen, whichever monitor shows the editor.
            Scrwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            {
                // The cast truncates: page scale 1.5 on a 1024-pixel screen gives 1.5 * 8 = 12,
                // and scale 1.1 on an 800-pixel screen gives 7.7, drawn at 7.
                if (Scrwidth <= 800)
                {
                    FontSize = (Int32)(pGraphics.PageScale * 7);
                }
                else
                {
                    FontSize = (Int32)(pGraphics.PageScale * 8);
                }
            }

            #endregion
            #region Draw Inner Shape
            // One font measures and draws every string in this call, so each measured band matches
            // its drawn text.
            Font drawFont = new Font("MS Sans Serif", FontSize);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            // Live values use the shared operand value colour, keeping them apart from the black
            // address and tag text.
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            Pen Operandpen = null;
            // Offline and online edit draw a black box; online uses the function block colour
            // while the controller link is up and black while it is down.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    Operandpen = new Pen(Color.Black, 1);
                    // Offline, values come from the data monitor cache by address. Online they are
                    // pushed in through RefreshTagValues instead.
                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                    break;
                case LadderEditorMode.MODE_ONLINE:
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        Operandpen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    }
                    else
                    {
                        Operandpen = new Pen(Color.Black, 1);
                    }
                     break;
               
                 // In any other mode no pen is created, so DrawRectangle below receives a null
                 // pen.
                 default:
                    break;
            }

          
            // The box is inset X pixels on each side and 3 pixels top and bottom; a 120 by 60
            // element gets a 108 by 54 outline.
            pGraphics.DrawRectangle(Operandpen, this.Rectangle().X + X, this.Rectangle().Y + 3, this.Rectangle().Width - (X * 2), this.Rectangle().Height - 3 - 3);
            pGraphics.DrawLine(Operandpen, ShapeInsideLeftP, ShapeInsideLeftPP);
           
            pGraphics.DrawLine(Operandpen, ShapeInsideRightP, ShapeInsideRightPP);
            #endregion

            // Instruction types outside the six comparisons leave the symbol empty, so only the
            // box and operands show.
            switch (InstType)
            {
                #region InstructionName
                case InstructionType.Greaterthan:
                     InstructionName = ">";
                    
                    break;
                case InstructionType.Greaterthanorequal:
                    InstructionName =  ">=" ;
                   
                    break;
                case InstructionType.Equal:
                    InstructionName =  "=" ;
                   
                    break;
                case InstructionType.NotEqual:
                    InstructionName =  "<>" ;
                   
                    break;
                case InstructionType.Lessthan:
                    InstructionName =  "<" ;
                  
                    break;
                case InstructionType.Lessthanorequal:
                    InstructionName =  "<=" ;
                    break;               
                #endregion
                    }
                // The operator symbol is centred both ways in a band as tall as its text, across
                // the whole element width.
                SizeF orSizeF = pGraphics.MeasureString(InstructionName, drawFont);
                // For an element with Top 100 and height 60 and a 14-pixel-high symbol, ypos is
                // 100 + 30 - 7 = 123, giving a band from 123 to 137.
                ypos = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(orSizeF.Height) / 2;
                Rectangle orRect = new Rectangle(_shapeTL.X + 2, ypos, this.Rectangle().Width, Convert.ToInt32(orSizeF.Height));
                // This centred format is reused for every later string, so each operand is centred
                // inside its own rectangle.
                StringFormat orStringFormat = new StringFormat(); 
                orStringFormat.Alignment = StringAlignment.Center; 
                orStringFormat.LineAlignment = StringAlignment.Center;
                 pGraphics.DrawString(InstructionName, drawFont, blackBrush, orRect, orStringFormat);
				 
				// These hold the shown text of A and B. They start empty, and that empty text is
				// what gets drawn when a direct operand has an index type other than 0 to 3.
				string OperandAddr = string.Empty ;
                string tempstrAddress3= string.Empty ;
					 
       // A direct address shows the address plus its index register name, where index type 1 is I,
       // 2 is J and 3 is K. Any other type shows the constant: as a formatted float for Real,
       // otherwise as an integer.
       if (_intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                if (intIndexTypeA == 0)
                    OperandAddr = strAddressRegA;
                else
                {
                    switch (intIndexTypeA)
                    {
                        // With A at the default address and index type 2 the text is "D00000 +  J
                        // ", with spaces exactly as in the literal.
                        case 1:
                            OperandAddr = strAddressRegA + " +  I ";
                            break;
                        case 2:
                            OperandAddr = strAddressRegA + " +  J ";
                            break;

                        case 3:
                            OperandAddr = strAddressRegA + " +  K ";
                            break;

                    }
                }
            }
            else
            {
                // Real constants are formatted the same way the hit test formats them, so an edit
                // box opens with the text that was shown.
                if (intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                {
                    OperandAddr = FormatTagValueString(intDataType, 1, _floatConstantA);
                }
                else
                    OperandAddr = intConstantA.ToString();
            }

            // B follows the same rules as A to build its display text.
            if (_intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                if (intIndexTypeB == 0)
                    tempstrAddress3 = strAddressRegB;
                else
                {
                    switch (intIndexTypeB)
                    {
                        case 1:
                            tempstrAddress3 = strAddressRegB + " +  I ";
                            break;
                        case 2:
                            tempstrAddress3 = strAddressRegB + " +  J ";
                            break;

                        case 3:
                            tempstrAddress3 = strAddressRegB + " +  K ";
                            break;

                    }
                }
            }
            else
            {
                if (intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                {
                    tempstrAddress3 = FormatTagValueString(intDataType, 1, _floatConstantB);
                }
                else
                    tempstrAddress3 = intConstantB.ToString();
            }



         
            orSizeF = pGraphics.MeasureString(OperandAddr, drawFont);
            // OperandHeight1 keeps A's address height, so the tag name row sits one such height
            // below and the value row one above.
            OperandHeight1 = (int)orSizeF.Height;
                ypos = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(orSizeF.Height) / 2;
                // A's band starts 8 pixels left of the element and is half its width minus 5; for
                // Left 100 and width 120 it runs from 92 to 147.
                orRect = new Rectangle(this.Rectangle().Left - (8), ypos, this.Rectangle().Width / 2 - 5, Convert.ToInt32(orSizeF.Height));
                pGraphics.DrawString(OperandAddr, drawFont, blackBrush, orRect, orStringFormat);
                // Hit rectangles are widened to at least 40 pixels and centred on the text band,
                // so short operands such as "0" can still be clicked.
                if ((Int32)orSizeF.Width < (40))
                {
                    orSizeF.Width = (40);
                }
				
                 // The address rectangle is recorded in the shared operand info as operand 0, at
                 // the current font size, for the editor to use when placing its in-place edit
                 // box.
                 _rectAddressOperand1 = orRect;
                    // The hit rectangle keeps the band's centre but takes the padded text width;
                    // in the band above the centre is 119, and a 30-pixel text padded to 40 gives
                    // 99 to 139.
                    point_x = orRect.X + (orRect.Width / 2);
                    _rectAddressOperand1.X = point_x - ((Int32)orSizeF.Width / 2);
                    _rectAddressOperand1.Width = (Int32)orSizeF.Width;
                    _intOperandFontSize = FontSize;
                          
                           // This shared info is rewritten by each compare element drawn, so
                           // afterwards it describes operand A of the last one drawn, and its text
                           // is A's address even when A is a constant.
                           CommonConstants.objLadderOperandInfo.InstType = InstType;
                           CommonConstants.objLadderOperandInfo.intShapeID = (Int32)_shapeID;
                           CommonConstants.objLadderOperandInfo.intObjectID = (Int32)ObjectID;
                           CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
                           CommonConstants.objLadderOperandInfo.strOperandText = strAddressRegA;
                           CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
                           CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
                    if (_intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                    {
                        // The tag row's top is ypos plus the address height, so the tag name's own
                        // height only sets the row's height.
                        orSizeF = pGraphics.MeasureString(_strTagNameRegA, drawFont);
                        orRect = new Rectangle(this.Rectangle().Left - (8), ypos + OperandHeight1, this.Rectangle().Width / 2 - 5, Convert.ToInt32(orSizeF.Height));
                        if ((Int32)orSizeF.Width < (40))
                        {
                            orSizeF.Width = (40);
                        }
                        _rectTagNameOperand1 = orRect;
                        point_x = orRect.X + (orRect.Width / 2);
                        _rectTagNameOperand1.X = point_x - ((Int32)orSizeF.Width / 2);
                        _rectTagNameOperand1.Width = (Int32)orSizeF.Width;
                        // The hit rectangle is sized from the stored name, while the drawn text
                        // comes from GetDisplayTagNameString, so the two widths can differ.
                        Blanks = GetDisplayTagNameString(_strTagNameRegA);
                        pGraphics.DrawString(Blanks, drawFont, blackBrush, _rectTagNameOperand1, orStringFormat);
                    }
                    else
                    {
                        // Constants have no tag name, so the tag name hit area of operand A is
                        // collapsed so that clicks cannot land on a stale rectangle.
                        _rectTagNameOperand1.Height = 0;
                        _rectTagNameOperand1.Width = 0;
                    }

               
                    // The live value is drawn one text height above the address. Online with the
                    // link down it shows "!", offline it is formatted with type and size 0, and
                    // address type 1 blanks it.
                    if (strAddressRegA != CommonConstants.strDefaultTagAddress)
                    {


                        // Online edit mode falls into the else branch together with offline mode.
                        if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                        {
                            if (CommonConstants.bPlcCommunicationStatus)
                                Blanks = FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegA);

                            else
                                Blanks = "!";
                        }
                        else
                        {
                            Blanks = FormatTagValueString(0, 0, _doubleTagValueRegA);

                        }
                        // This tests the literal 1 rather than DIRECT_ADDRESS; when it matches,
                        // the value row is drawn as empty text.
                        if (_intAddressTypeRegA == 1)
                            Blanks = "";
                        orSizeF = pGraphics.MeasureString(Blanks, drawFont);
                        orRect = new Rectangle(this.Rectangle().Left - (8), ypos - OperandHeight1, this.Rectangle().Width / 2 - 5, Convert.ToInt32(orSizeF.Height));
                        pGraphics.DrawString(Blanks, drawFont, valueBrush, orRect, orStringFormat);
                    }


                    
                    //----------------------------------------------------------------------------------------------- Operand 2


                    orSizeF = pGraphics.MeasureString(tempstrAddress3, drawFont);
                    // B is measured separately, so its rows follow its own text height rather than
                    // A's.
                    OperandHeight2 = (int)orSizeF.Height;
                    ypos = this.Rectangle().Top + (this.Rectangle().Height / 2) - Convert.ToInt32(orSizeF.Height) / 2;
                    // Operand B is right-aligned in a band a quarter of the element width plus 30
                    // pixels wide. For example, a 120-pixel element gives a 60-pixel band ending
                    // at the right edge.
                    var ShiftX = (this.Rectangle().Width / 4) + 30;
                    orRect = new Rectangle(this.Rectangle().Right - (ShiftX), ypos, ShiftX, Convert.ToInt32(orSizeF.Height));
                    pGraphics.DrawString(tempstrAddress3, drawFont, blackBrush, orRect, orStringFormat);
                    if ((Int32)orSizeF.Width < (40))
                    {
                        orSizeF.Width = (40);
                    }
                    // B's hit rectangle is centred in its band like A's; for a 60-pixel band
                    // starting at 160 and a 25-pixel text padded to 40, it spans 170 to 210.
                    _rectAddressOperand2 = orRect;
                    point_x = orRect.X + (orRect.Width / 2);
                    _rectAddressOperand2.X = point_x - ((Int32)orSizeF.Width / 2);
                    _rectAddressOperand2.Width = (Int32)orSizeF.Width;
                    // The font size is stored again for B, but only A's rectangle was published to
                    // the shared operand info.
                    _intOperandFontSize = FontSize;

                    // Tag Name
                    orSizeF = pGraphics.MeasureString(_strTagNameRegB, drawFont);
                    // B's tag row uses the same band as its address, one address height lower.
                    orRect = new Rectangle(this.Rectangle().Right - (ShiftX), ypos + OperandHeight2, ShiftX, Convert.ToInt32(orSizeF.Height));

                    // Unlike operand A, the tag name rectangle of operand B is not collapsed when
                    // B is a constant, so it keeps its last drawn position.
                    if (_intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                    {

                        if ((Int32)orSizeF.Width < (40))
                        {
                            orSizeF.Width = (40);
                        }
                        _rectTagNameOperand2 = orRect;
                        point_x = orRect.X + (orRect.Width / 2);
                        _rectTagNameOperand2.X = point_x - ((Int32)orSizeF.Width / 2);
                        _rectTagNameOperand2.Width = (Int32)orSizeF.Width;
                        Blanks = GetDisplayTagNameString(_strTagNameRegB);
                        pGraphics.DrawString(Blanks, drawFont, blackBrush, _rectTagNameOperand2, orStringFormat);
                    }

                    // B's value is not drawn in B's band: it starts 10 pixels right of the element
                    // centre and is half the element wide, so for Left 100 and width 120 it runs
                    // from 170 to 230.
                    if (strAddressRegB != CommonConstants.strDefaultTagAddress)
                    {



                        if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                        {
                            if (CommonConstants.bPlcCommunicationStatus)
                                Blanks = FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegB);

                            else
                                Blanks = "!";
                        }
                        else
                        {
                            Blanks = FormatTagValueString(0, 0, _doubleTagValueRegB);

                        }
                        if (_intAddressTypeRegB == 1)
                            Blanks = "";
                        orSizeF = pGraphics.MeasureString(Blanks, drawFont);
                        orRect = new Rectangle(this.Rectangle().Left + ((this.Rectangle().Width / 2)) + 10, ypos - OperandHeight2, (this.Rectangle().Width / 2), Convert.ToInt32(orSizeF.Height));
                        pGraphics.DrawString(Blanks, drawFont, valueBrush, orRect, orStringFormat);
                    }
            // The font and brushes created in this call are released here along with the box pen.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            Operandpen.Dispose();
                    
                
        }
        /// <summary>
        /// The field order written here is the file format: ReadInstruction consumes the same
        /// fields in the same order, so any change must be mirrored there and guarded by a version
        /// number.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // Data type and size are written right after the common properties, so a reader knows
            // the constant encoding before reaching any operand.
            WriteCommonProperties(pFilestream);
            WriteWord(pFilestream, _intDataType);
            WriteWord(pFilestream, _intDataSize);
        
            //-------- register A
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
            // After its tag reference, each register is written as address, comment, address type,
            // index type and one constant, and A, B and C share this layout.
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);

            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            // SInt32 writes the constant as a signed 32-bit word, Real writes the float field, and
            // every other type writes an unsigned 32-bit word. A negative Int64 under an unsigned
            // type wraps, for example -1 is written as 4294967295.
            if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kSInt32)
                WriteDWord(pFilestream, (Int32)_intConstantA);
            else if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                WriteFloat(pFilestream, _floatConstantA);
            else
                WriteDWordUINT(pFilestream, (uint)_intConstantA);
                     //-------- register B
            WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
			
            // B is written with exactly A's layout and type rules.
            WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);

            WriteWord(pFilestream, _intAddressTypeRegB);
            WriteWord(pFilestream, _intIndexTypeB);
            if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kSInt32)
                WriteDWord(pFilestream, (Int32)_intConstantB);
            else if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                WriteFloat(pFilestream, _floatConstantB);
            else
                WriteDWordUINT(pFilestream, (uint)_intConstantB);

               //-------- register C
            WriteTagDirectAddressFromTagID(_intTagIDRegC, pFilestream, objNodeManager, objTagManager);
			
            // C uses the same layout, differing only in its constant encoding.
            WriteStringToFile(pFilestream, _strAddressRegC);
            WriteStringToFile(pFilestream, _strCommentRegC);

            WriteWord(pFilestream, _intAddressTypeRegC);
            WriteWord(pFilestream, _intIndexTypeC);
            // Register C has no float branch, so under Real its integer constant is written as an
            // unsigned word. ReadInstruction mirrors this.
            if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kSInt32)
                WriteDWord(pFilestream, (Int32)_intConstantC);
            else
                WriteDWordUINT(pFilestream, (uint)_intConstantC);
            // Tag names go last so that files written before version 2, which stop after register
            // C, can still be read.
            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
        }
        /// <summary>
        /// Reads back what WriteInstruction wrote. Version decides where data type and size sit:
        /// from version 3 they come first, at version 2 or below they come after register C, and
        /// tag names exist only from version 2 on.
        /// </summary>
        public override void ReadInstruction(Int32 Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {

            // Each read must match a write in WriteInstruction one for one; a missing or extra
            // read shifts every later field and misreads the rest of the element.
            ReadCommonProperties(pFilestream);

            // Data type must be known before the constants are read, because it picks whether each
            // constant is four signed bytes, a float or four unsigned bytes.
            if (Version >= 3)
            {
                _intDataType = ReadWord(pFilestream);
                _intDataSize = ReadWord(pFilestream);
            }
        
            //-------- register A
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            // The tag ID comes from the tag reference stored ahead of the address; a negative
            // result is retried by name further down for version 2 and later.
            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            // An element saved with A = -5 under an unsigned integer type comes back as
            // 4294967291, because the writer stored the wrapped value and this branch reads it
            // unsigned. Under Real only the float is read, and the integer constant keeps its
            // earlier value.
            if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kSInt32)
                _intConstantA = ReadDWord(pFilestream);
            else if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                _floatConstantA = ReadFloat(pFilestream);
            else
                _intConstantA = ReadDWordUINT(pFilestream);
			//-------- register B
            _intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			
            _strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
            _intIndexTypeB = ReadWord(pFilestream);
            if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kSInt32)
                _intConstantB = ReadDWord(pFilestream);
            else if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                _floatConstantB =  ReadFloat(pFilestream);
            else
                _intConstantB = ReadDWordUINT(pFilestream);
			//-------- register C
            _intTagIDRegC = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			
            // C's constant is read by the same two-way rule it was written with.
            _strAddressRegC = ReadStringFromFile(pFilestream);
            _strCommentRegC = ReadStringFromFile(pFilestream);
            _intAddressTypeRegC = ReadWord(pFilestream);
            _intIndexTypeC = ReadWord(pFilestream);
            if (_intDataType == (Int32)CommonConstants.DataTypeInfo.kSInt32)
                _intConstantC = ReadDWord(pFilestream);
            else
                _intConstantC = ReadDWordUINT(pFilestream);
            // Older files store data type and size after register C, so for them the constants
            // above were read using the data type left over from construction, not the one saved
            // in the file.
            if (Version <= 2)
            {
                _intDataType = ReadWord(pFilestream);
                _intDataSize = ReadWord(pFilestream);
            }

            // When the stored tag ID did not resolve to a tag, the saved tag name is used to look
            // the ID up in the selected project instead.
            if (Version >= 2)
            {

                // The names are read even when the tag ID resolved, so the file's names are shown
                // until SetLAdderInstructionsTagNamesFromTagID refreshes them from the ID.
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);

                if (_intTagIDRegA < 0)
                    _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
                if (_intTagIDRegB < 0)
                    _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
            }

            // An empty or default address means the operand is not bound to any tag, so its tag ID
            // is reset to -1 whatever was resolved above.
            if (_strAddressRegA.Length == 0)
                _intTagIDRegA = -1;
			if (_strAddressRegB.Length == 0)
                _intTagIDRegB = -1;
            if (_strAddressRegC.Length == 0)
                _intTagIDRegC = -1;

            // The default address check covers only A and B, so C keeps its ID when it holds the
            // default address.
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                _intTagIDRegA = -1;

            if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                _intTagIDRegB = -1;

        }
        /// <summary>
        /// Lists the direct-address operands that can receive written values, with no duplicate
        /// addresses. Real is always sent with data size 1.
        /// </summary>
        public override void GetWritableTagAddressList(ref System.Collections.ArrayList objArrayList)
        {
            // B's entry is built from a fresh instance, so setting its fields leaves A's entry
            // unchanged.
            CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
           
            if (_intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS  ) // direct address
            {
                objLadderMonitorTagInfo.TagAddress = _strAddressRegA;
              
                // Writable entries carry the current live value, while the read list sends 0.
                objLadderMonitorTagInfo.value = _doubleTagValueRegA;
                // Operand type 1 marks a direct-address entry in every list this class builds.
                objLadderMonitorTagInfo.OperandType = 1 ;
                objLadderMonitorTagInfo.DataType = intDataType;
                if (objLadderMonitorTagInfo.DataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                    objLadderMonitorTagInfo.DataSize = 1;
                else
                    objLadderMonitorTagInfo.DataSize  = intDataSize;
                objLadderMonitorTagInfo.InstType = _InstType;  
              
                // Duplicates are judged by address alone, so when A and B share an address only
                // A's entry is kept.
                if (!IsTagAddressExists_WriteTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);
            }
             
         

            // B is added under the same rules as A.
            if (_intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS) // direct address
            {
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegB;
				
                objLadderMonitorTagInfo.value = _doubleTagValueRegB;

                objLadderMonitorTagInfo.OperandType = 1;
                objLadderMonitorTagInfo.DataType = intDataType;
                if (objLadderMonitorTagInfo.DataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                    objLadderMonitorTagInfo.DataSize = 1;
                else
                    objLadderMonitorTagInfo.DataSize = intDataSize;
                objLadderMonitorTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_WriteTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);
            }

             
        }
        /// <summary>
        /// Lists the addresses to read while monitoring. A data size of 1, which Real always uses,
        /// is a four-byte operand, so the following consecutive address is added as well, letting
        /// both halves be read.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref System.Collections.ArrayList objArrayList)
        {
            string NextConsecutiveAddresss = "";
            CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
            if (_intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                objLadderMonitorTagInfo.TagAddress = _strAddressRegA;
               
                objLadderMonitorTagInfo.value = 0;

                objLadderMonitorTagInfo.OperandType = 1;
                objLadderMonitorTagInfo.DataType = intDataType;
                // Real always yields data size 1 here, so every Real operand also requests its
                // following address.
                if (objLadderMonitorTagInfo.DataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                    objLadderMonitorTagInfo.DataSize = 1;
                else
                    objLadderMonitorTagInfo.DataSize = intDataSize;
                objLadderMonitorTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);

                // The duplicate check also applies to the following address, so if B's address
                // equals A's following address it is listed once.
                if (objLadderMonitorTagInfo.DataSize == 1)
                {
                    NextConsecutiveAddresss = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegA);

                    objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                    objLadderMonitorTagInfo.TagAddress = NextConsecutiveAddresss;
                    
                    objLadderMonitorTagInfo.value = 0;

                    objLadderMonitorTagInfo.OperandType = 1;
                    objLadderMonitorTagInfo.DataType = intDataType;
                    // Inside this branch the size is always 1: Real forces it, and any other type
                    // got here only because its data size is 1.
                    if (objLadderMonitorTagInfo.DataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                        objLadderMonitorTagInfo.DataSize = 1;
                    else
                        objLadderMonitorTagInfo.DataSize = intDataSize;
                    objLadderMonitorTagInfo.InstType = _InstType;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                        objArrayList.Add(objLadderMonitorTagInfo);
                }
            }
            // B is listed under the same rules, including its following address.
            if (_intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegB;
               
                objLadderMonitorTagInfo.value = 0;

                objLadderMonitorTagInfo.OperandType = 1;
                objLadderMonitorTagInfo.DataType = intDataType;
                if (objLadderMonitorTagInfo.DataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                    objLadderMonitorTagInfo.DataSize = 1;
                else
                    objLadderMonitorTagInfo.DataSize = intDataSize;
                objLadderMonitorTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);

                if (objLadderMonitorTagInfo.DataSize == 1)
                {
                    NextConsecutiveAddresss = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegB);

                    objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                    objLadderMonitorTagInfo.TagAddress = NextConsecutiveAddresss;
                   
                    objLadderMonitorTagInfo.value = 0;

                    objLadderMonitorTagInfo.OperandType = 1;
                    objLadderMonitorTagInfo.DataType = intDataType;
                    if (objLadderMonitorTagInfo.DataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                        objLadderMonitorTagInfo.DataSize = 1;
                    else
                        objLadderMonitorTagInfo.DataSize = intDataSize;
                    objLadderMonitorTagInfo.InstType = _InstType;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                        objArrayList.Add(objLadderMonitorTagInfo);
                }
            }
        }

        /// <summary>
        /// Used to write Tag Values in program.
        /// </summary>
        /// <param name="strTagAddress"></param>
        /// <param name="NewTagValue"></param>
        public override void RefreshTagValues(String strTagAddress, double NewTagValue)
        {

            // Both operands are checked on their own and address type is not tested, so an address
            // shared by A and B updates both values, matched exactly and case-sensitively.
            String strTemp = "";
            strTemp = _strAddressRegA;
            if (strTemp.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }
            strTemp = _strAddressRegB;
            if (strTemp.Equals(strTagAddress))
            {
                _doubleTagValueRegB = NewTagValue;
            }



            }

        /// <summary>
		/// checking of the mouse pointer is in a rectangle of address shapes.
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // The rectangles from the last Draw are in drawing coordinates, and only the result is
            // converted to zoomed coordinates, so pt is tested in drawing coordinates.
            bool Ret = false;

            int FieldType = 0;
            int operandNumber = 0;
            string text = "";
            int OperandType = 0;
            Rectangle TextRect = new Rectangle();

            // A's address, A's tag name and B's address form one if-else chain, and B's tag name
            // is tested afterwards on its own, so a point inside it takes over whatever the chain
            // found.
            if (_rectAddressOperand1.Contains(pt) == true)
            {
                operandNumber = 0;
                FieldType = 0;
                TextRect = _rectAddressOperand1;
                if (_intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    text = _strAddressRegA;
                }
                else
                {
                    if (intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                    {
                        text = FormatTagValueString(intDataType, 1, _floatConstantA);
                    }
                    else
                        text = _intConstantA.ToString();
                }
                OperandType = _intAddressTypeRegA;
                Ret = true;
            }
            else if (_rectTagNameOperand1.Contains(pt) == true)
            {
                // On a tag name hit OperandType stays 0 whatever A's address type is; the same
                // holds for B's tag name below.
                operandNumber = 0;
                FieldType = 1;
                TextRect = _rectTagNameOperand1;
                text = _strTagNameRegA;
                
                Ret = true;
            }
            else if (_rectAddressOperand2.Contains(pt) == true)
            {
                FieldType = 0;
                operandNumber = 1;
                TextRect = _rectAddressOperand2;

                OperandType = _intAddressTypeRegB;
                // Operand B treats address type 0 as a direct address, matching the DIRECT_ADDRESS
                // comparisons used for A.
                if (OperandType == 0)
                {
                    text = _strAddressRegB;
                }
                else
                {
                    if (intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                    {
                        text = FormatTagValueString(intDataType, 1, _floatConstantB);
                    }
                    else
                        text = _intConstantB.ToString();

                   
                }
                Ret = true;
            }

            if (_rectTagNameOperand2.Contains(pt) == true)
            {
                operandNumber = 1;
                FieldType = 1;
                TextRect = _rectTagNameOperand2;
                text = _strTagNameRegB;
                Ret = true;
            }
            if (Ret == true)
            {
                // Operand number, address type and field type set here are the three values
                // UpdateOperandAddress uses to decide which field the edited text goes to.
                objLadderOperandInfo.intFieldType = FieldType;
                objLadderOperandInfo.intOperandNumber = operandNumber;
                objLadderOperandInfo.intOperandType = OperandType;
                objLadderOperandInfo.strOperandText = text;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                // The reported rectangle is converted from drawing coordinates to zoomed screen
                // coordinates through its two corners, so width and height follow the zoom.
                Point Pt1, Pt2;

                // Width and height come from the converted corners rather than from scaling the
                // size alone, so they stay consistent with the converted position.
                Pt1 = new Point(TextRect.X, TextRect.Y);
                Pt1 = GetZoomFromActual(Pt1);

                Pt2 = new Point(TextRect.Right, TextRect.Bottom);
                Pt2 = GetZoomFromActual(Pt2);

                int Widt, Heigh;
                Widt = Pt2.X - Pt1.X;
                Heigh = Pt2.Y - Pt1.Y;

                objLadderOperandInfo.objOperandTextRect.X = Pt1.X;
                objLadderOperandInfo.objOperandTextRect.Y = Pt1.Y;
                objLadderOperandInfo.objOperandTextRect.Width = Widt;
                objLadderOperandInfo.objOperandTextRect.Height = Heigh;
                objLadderOperandInfo.intDataType = intDataType;
                return true;
            }
            else return false;

        }
        /// <summary>
        /// used to update the operand address.
        /// </summary>
        /// <param name="objLadderOperandInfo"></param>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // For A, a direct operand takes the text as address when field type is 0 and as tag
            // name otherwise; a constant is parsed by data type, so "1.5" sets the float constant
            // under Real, while under other types Convert.ToInt32 throws on it and the constant
            // stays unchanged. Both conversions parse with the current culture.
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                if (objLadderOperandInfo.intOperandType == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegA = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegA = objLadderOperandInfo.strOperandText;
                }
                else
                {
                    if (intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                        _floatConstantA = Convert.ToSingle(objLadderOperandInfo.strOperandText);
                    else
                        _intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
                }
            }
            else if (objLadderOperandInfo.intOperandNumber == 1)
            {
                // B tests the constant case first, the reverse order of A, but reaches the same
                // three targets with the same parsing.
                if (objLadderOperandInfo.intOperandType != (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    if (intDataType == (Int32)CommonConstants.DataTypeInfo.kReal)
                        _floatConstantB = Convert.ToSingle(objLadderOperandInfo.strOperandText);
                    else
                        _intConstantB = Convert.ToInt32(objLadderOperandInfo.strOperandText);
                }
                else if (objLadderOperandInfo.intFieldType == 0)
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
        /// Only positive tag IDs are looked up. Zero and -1 keep the current name.
        /// </summary>
        public override  void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            // Names come from the tag manager; C has no tag name field, so only A and B are
            // refreshed.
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
		/// Returns the zoomed rectangle of the field chosen by field type and operand number.
		/// Unknown combinations give an empty rectangle, and the result is still true.
		/// </summary>
		public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // The point is not used; the field is picked from the field type and operand number
            // already in the caller's info, and the rectangle is converted the same way as in
            // IsPtInOperandAddressArea.
            Rectangle TextRect = new Rectangle();
            if (objLadderOperandInfo.intFieldType == 0)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    TextRect = _rectAddressOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    TextRect = _rectAddressOperand2;
                }
            }
            else if (objLadderOperandInfo.intFieldType == 1)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    TextRect = _rectTagNameOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    TextRect = _rectTagNameOperand2;
                }

            }
            Point Pt1, Pt2;

            Pt1 = new Point(TextRect.X, TextRect.Y);
            Pt1 = GetZoomFromActual(Pt1);

            Pt2 = new Point(TextRect.Right, TextRect.Bottom);
            Pt2 = GetZoomFromActual(Pt2);

            int Widt, Heigh;
            Widt = Pt2.X - Pt1.X;
            Heigh = Pt2.Y - Pt1.Y;

            objLadderOperandInfo.objOperandTextRect.X = Pt1.X;
            objLadderOperandInfo.objOperandTextRect.Y = Pt1.Y;
            objLadderOperandInfo.objOperandTextRect.Width = Widt;
            objLadderOperandInfo.objOperandTextRect.Height = Heigh;
            return true;
        }
        /// <summary>
        /// Address rectangles are always listed, while tag name rectangles are listed only for
        /// direct-address operands.
        /// </summary>
        public override void GetOperandRectList(ref System.Collections.ArrayList objRectList)
        {
            // Each rectangle is converted with GetActualRectForZoomLevel before it is listed, in
            // the order A address, A tag name, B address, B tag name, with tag names of constants
            // left out.
            Rectangle objRect = new Rectangle();
            objRect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);

            if (_intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                objRect = new Rectangle();
                objRect = _rectTagNameOperand1;
                GetActualRectForZoomLevel(ref objRect);
                objRectList.Add(objRect);
            }

            objRect = new Rectangle();
            objRect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);

            if (_intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                objRect = new Rectangle();
                objRect = _rectTagNameOperand2;
                GetActualRectForZoomLevel(ref objRect);
                objRectList.Add(objRect);
            }
        }
		 /// <summary>
		 /// One entry per instruction type is added, named by its enum name and counted as 2 bytes,
		 /// unless IsInstructionPresent reports it is already in the list.
		 /// </summary>
		 public override void GetInstructionList(ref System.Collections.ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo t;
            t = new CommonConstants.LadderInstructionListInfo();
            t.intBytes = 2;

            t.InstType = _InstType;
            t.Instruction_Name = Convert.ToString(_InstType);
            if (!IsInstructionPresent(objList, t))
                objList.Add(t);
        }
        /// <summary>
        /// Add 0 collects unique operands of the named instruction type into objList, and Add 1
        /// collects every match into objFindList without checking for duplicates.
        /// </summary>
        public override void GetAddressList(ref System.Collections.ArrayList objList, string InstructionName, Int32 Add, ref System.Collections.ArrayList objFindList)
        {
           
            // InstructionName is compared with the enum name of this element's own type, so a call
            // naming another type adds nothing, and an Add value other than 0 or 1 also adds
            // nothing.
            CommonConstants.LadderAddressListInfo t;
            if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {

                t = new CommonConstants.LadderAddressListInfo();
                t.intOperandType = 1;
                t.strOperandText = strAddressRegA;
                t.intOperandNumber = 0;
                t.intShapeID = (Int32)_shapeID;
                t.intObjectID = (Int32)ObjectID;
                t.InstType = _InstType;
                t.objRect = _rectAddressOperand1;
                t.intBytes = 2;
                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, t))
                    {
                        if (Convert.ToString(t.InstType) == InstructionName)
                            objList.Add(t);
                    }

                }
                else if (Add == 1)
                {
                    if (Convert.ToString(t.InstType) == InstructionName)
                        objFindList.Add(t);
                }
            }
            // B is offered under the same rules, as operand number 1 with its own address
            // rectangle.
            if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {

                t = new CommonConstants.LadderAddressListInfo();
                t.intOperandType = 1;
                t.strOperandText = strAddressRegB;
                t.intOperandNumber = 1;
                t.intShapeID = (Int32)_shapeID;
                t.intObjectID = (Int32)ObjectID;
                t.InstType = _InstType;
                t.objRect = _rectAddressOperand2;
                t.intBytes = 2;
                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, t))
                    {
                        if (Convert.ToString(t.InstType) == InstructionName)
                            objList.Add(t);
                    }

                }
                else if (Add == 1)
                {
                    if (Convert.ToString(t.InstType) == InstructionName)
                        objFindList.Add(t);
                }
            }

            
        }
        /// <summary>
        /// Matching is by address alone, whatever the address type, so a constant operand whose
        /// stored address matches still counts as used.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(String strAddress)
        {
            if (_strAddressRegA == strAddress) return true;
            else if (_strAddressRegB == strAddress) return true;

            return false;
        }

        /// <summary>
        /// A match on A returns without checking B. If A has the ID but is not direct, B is never
        /// examined.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(Int32 TagID)
        {
		   // For example, with A and B both bound to tag 7 and A a constant, asking for 7 returns
		   // false, because the else-if never reaches B. The test is against the literal 0, not
		   // DIRECT_ADDRESS.
		   if (intTagIDRegA == TagID)
                 {if(intAddressTypeRegA==0)return true; }
            else if (intTagIDRegB == TagID)
                 { if (intAddressTypeRegB == 0) return true; }
      
            return false;
        }
		    /// <summary>
		    /// Each operand whose tag ID is in the conversion list is rebound to the configured
		    /// default tag: the ID when it is positive, the address when it is exactly six
		    /// characters, the name when it is not empty, and the change is then logged.
		    /// </summary>
		    public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            string strTagName;
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                // The old name is fetched before the ID changes, so the log records which tag was
                // replaced and what name replaced it.
                strTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                // The default address replaces the operand only when it is exactly six characters
                // long, the same length as the default addresses such as "D00000".
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strTagName, _strTagNameRegA, rung, line);
            }

            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {
                strTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strTagName, _strTagNameRegB, rung, line);
            }
            
        }
        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(String strOldAddress, String strNewAddress, String strNewName)
        {
            // Address type is not checked, so any operand whose stored address matches is renamed,
            // and when A and B share the address both change.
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
		public override void GetOperandAddressList(ref System.Collections.ArrayList objList)
        {
            
            // Each entry carries both address and tag name, and IsOperandExists decides what
            // counts as a duplicate to drop.
            CommonConstants.LadderOperandInfo t;
            if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                t = new CommonConstants.LadderOperandInfo();

                t.intOperandType = 1;
                t.strOperandText = strAddressRegA;
                t.strOperandName = strTagNameRegA;
                t.intOperandNumber = 0;
                t.intShapeID = (Int32)_shapeID;
                t.InstType = _InstType;
                // Data size 1 marks a four-byte operand, and any other size is counted as two
                // bytes.
                if (_intDataSize == 1)
                    t.intBytes = 4;
                else
                    t.intBytes = 2;
                if (!IsOperandExists(objList, t))
                {
                    objList.Add(t);
                }
            }
            if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                t = new CommonConstants.LadderOperandInfo();

                t.intOperandType = 1;
                t.strOperandText = strAddressRegB;
                t.strOperandName = strTagNameRegB;
                t.intOperandNumber = 1;
                t.intShapeID = (Int32)_shapeID;
                t.InstType = _InstType;
                if (_intDataSize == 1)
                    t.intBytes = 4;
                else
                    t.intBytes = 2;
                if (!IsOperandExists(objList, t))
                {
                    objList.Add(t);
                }
            }

        }
        /// <summary>
        /// Binds a tag ID only when the tag width agrees with the operand width: up to 2 bytes with
        /// data size 0, or exactly 4 bytes with data size 1.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, Int32 TagID, Int32 NoOfBytes)
        {
            // A 2-byte tag binds in a data size 0 element; the same tag is ignored by a size 1
            // element, a 4-byte tag is ignored at size 0, and a width such as 3 binds nowhere.
            // When A and B share the address, both are bound.
            if (NoOfBytes <= 2 && intDataSize == 0)
            {
                if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    if (strAddress == strAddressRegA) intTagIDRegA = TagID;
                }
                if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    if (strAddress == strAddressRegB) intTagIDRegB = TagID;
                }
                
            }
            else if (NoOfBytes == 4 && intDataSize == 1)
            {
                    if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                    {
                        if (strAddress == strAddressRegA) intTagIDRegA = TagID;
                    }
                    if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                    {
                        if (strAddress == strAddressRegB) intTagIDRegB = TagID;
                    }

            }
        }
		 /// <summary>
		 /// Binds a tag that was created for an operand which so far had only a name, and had the
		 /// default address as a placeholder.
		 /// </summary>
		 public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, Int32 TagID)
        {
            // Both tests must pass: the operand still holds the default address and its name
            // equals strName. ID and address are then set together, after which IsOperandDefined
            // no longer rejects that operand.
            if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                if (strAddressRegA == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegA == strName)
                    {
                        intTagIDRegA = TagID;
                        strAddressRegA = strAddress;
                    }
                }
            }

            if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                if (strAddressRegB == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegB == strName)
                    {
                        intTagIDRegB = TagID;
                        strAddressRegB = strAddress;
                    }
                }
            }
        }
		 /// <summary>
		 /// False when any direct operand has no address or still holds the default placeholder.
		 /// Constants always count as defined.
		 /// </summary>
		 public override bool IsOperandDefined()
        {
            // Register C is not checked, so its address never changes the result.
            if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                if (_strAddressRegA.Length == 0) return false;
                if (_strAddressRegA == CommonConstants.strDefaultTagAddress) return false;
            }
            if (_intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                if (_strAddressRegB.Length == 0) return false;
                if (_strAddressRegB == CommonConstants.strDefaultTagAddress) return false;
            }
            
            return true;
        }

         public override void GetOperandNameList(ref System.Collections.ArrayList objList)
        {
            // Tag names are listed rather than addresses, each counted as 2 bytes whatever the
            // data size, whereas GetOperandAddressList counts 4 bytes for size 1.
            CommonConstants.LadderOperandInfo t;
            if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {

                t = new CommonConstants.LadderOperandInfo();

                t.intOperandType = 1;
                t.strOperandText = strTagNameRegA;
                t.intOperandNumber = 0;
                t.intShapeID = (Int32)_shapeID;
                t.InstType = _InstType;
                t.intBytes = 2;
                if (!IsOperandExists(objList, t))
                {
                    objList.Add(t);
                }
            }
            if (_intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {

                t = new CommonConstants.LadderOperandInfo();

                t.intOperandType = 1;
                t.strOperandText = strTagNameRegB;
                t.intOperandNumber = 1;
                t.intShapeID = (Int32)_shapeID;
                t.InstType = _InstType;
                t.intBytes = 2;
                if (!IsOperandExists(objList, t))
                {
                    objList.Add(t);
                }
            }
        }
      
        /// <summary>
        /// Type 0 matches addresses and any other Type matches tag names. Every matching direct
        /// operand adds its converted rectangle, so A and B can both be added.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref System.Collections.ArrayList objList)
        {
            Rectangle objRect; ;
            if (Type == 0)
            {
                if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    if (str == strAddressRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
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
                if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    if (str == strTagNameRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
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
		    /// Searches address, then tag name, of A and then of B, and stops at the first hit.
		    /// Constant operands are never searched.
		    /// </summary>
		    public override bool Find_In_Instruction(String strFind, UInt32 flags)
        {
            bool bret = false;
            if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                // Matching follows Find and the flags, whereas ReplaceString uses exact equality.
                bret = Find(strAddressRegA, strFind, flags);
                if (!bret)
                {
                    bret = Find(strTagNameRegA, strFind, flags);
                }
            }
            if (!bret)
            {
                if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
                {
                    bret = Find(strAddressRegB, strFind, flags);
                    if (!bret)
                    {
                        bret = Find(strTagNameRegB, strFind, flags);
                    }
                }
            }
            return bret;
        }

         /// <summary>
         /// MatchCount runs across instructions. Only the pos-th exact match is replaced, and
         /// earlier matches here just advance the count.
         /// </summary>
         public override bool ReplaceString(int Type, String strFind, String strReplace, ref int MatchCount, int pos)
        {
            // MatchCount counts matches across calls. With pos 3 and MatchCount 1 on entry, a
            // match on A makes it 2 and is skipped, then a match on B makes it 3, B is replaced
            // and true is returned with the count left at 3.
            if (Type == 0)
            {
                if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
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
                if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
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
                if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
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
                if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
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

       

        public override void GetAllOperandInfoList(ref System.Collections.ArrayList objList)
        {
          
            // Every direct operand is added with no duplicate check, so two operands with the same
            // address give two entries, told apart by operand number and object ID.
            CommonConstants.LadderTagAddressInfo t;
            if (intAddressTypeRegA == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                t = new CommonConstants.LadderTagAddressInfo();

                t.intOperandType = 1;
                t.strOperandText = strAddressRegA;
                t.intOperandNumber = 0;
                t.intShapeID = (Int32)_shapeID;
                t.InstType = _InstType;
                t.intBytes = 2;
                t.intObjectID = (Int32)ObjectID;
                objList.Add(t);
            }
            if (intAddressTypeRegB == (Int32)CommonConstants.AddressType.DIRECT_ADDRESS)
            {
                t = new CommonConstants.LadderTagAddressInfo();

                t.intOperandType = 1;
                t.strOperandText = strAddressRegB;
                t.intOperandNumber = 1;
                t.intShapeID = (Int32)_shapeID;
                t.InstType = _InstType;
                t.intBytes = 2;
                t.intObjectID = (Int32)ObjectID;
                objList.Add(t);
            }
        }

        /// <summary>
        /// Connection points sit half a cell below the top edge: 0 is the left input, 1 the right
        /// output, and any other value falls back to the left.
        /// </summary>
        public Point GetIOPoint(Int32 Which)
        {
            // For an element at X 100 and Y 40, 120 wide, in 30-pixel-high cells, the input point
            // is (100, 55) and the output point (220, 55).
            Int32 ref_width, ref_height;
            ref_width = CommonConstants.objRungManager.CellWidth;
            ref_height = CommonConstants.objRungManager.CellHeight;
            Point ptTL = new Point();
            Point ptBR = new Point();
            ptTL.X = this.Rectangle().X;
            ptTL.Y = this.Rectangle().Y + (ref_height / 2);
            ptBR.X = this.Rectangle().Right;
            ptBR.Y = this.Rectangle().Y + (ref_height / 2);
            switch (Which)
            {
                case 0:
                    return ptTL;
                case 1:
                    return ptBR;
                default:
                    return ptTL;
            }
        }
    }
    #endregion
}
