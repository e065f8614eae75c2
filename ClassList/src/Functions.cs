/*
 * Models a ladder function block whose instruction type gives it one operand (A), two (A and B) or
 * three (A, B and the result C), as the three IsOperand…Supported checks report. Each operand is
 * either a register address with an optional index and a bound tag, or a constant; its address
 * type decides which. Draw renders the block from editor state in CommonConstants and records a
 * rectangle for each operand's address and tag name. Hit testing, editing and search read those
 * rectangles, so they reflect the last Draw. WriteInstruction and ReadInstruction share one field
 * order, and the other overrides list, bind, rename or replace operands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Binary serialization through this attribute stores this class's instance fields, including
    /// the editable-region rectangles and strDataSize. WriteInstruction, by contrast, stores only
    /// the operand fields, the table size and the data type.
    /// </summary>
    [Serializable()]
    public class Functions : LadderInstruction
	{
		#region FIELDS
        /// <summary>
        /// Operand A's address text, such as "D00000", followed by its comment label and its bound
        /// tag name. Operands B and C repeat the same set of fields with the suffixes B and C, and
        /// the methods below treat all three the same way except where a type check says otherwise.
        /// </summary>
        private string _strAddressRegA;
        private string _strCommentRegA;
        private string _strTagNameRegA;
        /// <summary>
        /// An address type of 0 marks a register operand. Every list, find, replace and bind method
        /// skips operands whose type is not 0. Draw also tests for the value 1 explicitly when it
        /// blanks live values.
        /// </summary>
        private int _intAddressTypeRegA;
        /// <summary>
        /// Integer constant used when the address type is nonzero. For operand A, _floatConstantA
        /// replaces it on the FLOAT_DATA paths: saving, loading, hit testing and editing. In Draw
        /// it replaces it only for a FUNCTN_GENERATOR whose data type is DOUBLE_DATA.
        /// </summary>
        private int _intConstantA;
        /// <summary>
        /// Index type 0 shows the bare address. The values 1, 2 and 3 make Draw append "+I", "+J"
        /// or "+K" to the address text.
        /// </summary>
        private int _intIndexTypeA;
        /// <summary>
        /// -1 means no project tag is bound. The ID is set by ReadInstruction's lookups,
        /// SetTagIDForOperandAddress, SetTagIDFromName_ForUndefinedTag and
        /// Conversion_UpdateTagInfo. SetLAdderInstructionsTagNamesFromTagID resolves names only for
        /// IDs greater than 0.
        /// </summary>
        private int _intTagIDRegA;
        /// <summary>
        /// Cached live value of the operand. In offline and online-edit modes, Draw reloads it from
        /// the data monitor on every draw. RefreshTagValues sets it from outside. Draw and the
        /// writable-tag list both read it.
        /// </summary>
        private double _doubleTagValueRegA;
        /// <summary>
        /// Only operand A has a float constant. B and C constants are int only: they are saved as
        /// DWord and parsed with Convert.ToInt32.
        /// </summary>
        private float _floatConstantA;
        
        /// <summary>
        /// Operand B has the same field set as A except the float constant. It is used only by two-
        /// and three-operand types.
        /// </summary>
        private string _strAddressRegB;
        private string _strCommentRegB;
        private string _strTagNameRegB;
        private int _intAddressTypeRegB;
        private int _intConstantB;
        private int _intIndexTypeB;
        private int _intTagIDRegB;
        private double _doubleTagValueRegB;

        /// <summary>
        /// Operand C is the result operand. Draw shows it only on three-operand types, at the right
        /// end of the block.
        /// </summary>
        private string _strAddressRegC;
        private string _strCommentRegC;
        private string _strTagNameRegC;
        private int _intAddressTypeRegC;
        private int _intConstantC;
        private int _intIndexTypeC;
        private int _intTagIDRegC;
        private double _doubleTagValueRegC;

        /// <summary>
        /// The font size in points that Draw last used for operand text. Hit testing and the shared
        /// operand info pass it on, so an in-place editor can match the drawn text size.
        /// </summary>
        private int _intOperandFontSize;
        /// <summary>
        /// Data type code. Draw labels 0 "UW", 1 "SW" and any other value "F". It selects float
        /// handling of constant A when it equals FLOAT_DATA. The generator's monitor entries report
        /// it as their data type.
        /// </summary>
        private int _intDataType;
        /// <summary>
        /// Table size. Draw shows it as "( n=… )" on table-sized types, and generator monitor
        /// entries report it as their size unless the data type is DOUBLE_DATA.
        /// </summary>
        private int _intDataSize;
        #endregion

        #region
        /// <summary>
        /// Every property below is a plain pass-through to its field with no validation. Setting an
        /// address this way leaves the operand's tag ID unchanged.
        /// </summary>
        public string strAddressRegA
        {
            get
            {
                return _strAddressRegA;
            }
            set
            {
                _strAddressRegA= value;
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

        public int intConstantB
        {
            get
            {
                return _intConstantB;
            }
            set
            {
                _intConstantB = value;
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

        public string strAddressRegC
        {
            get
            {
                return _strAddressRegC;
            }
            set
            {
                _strAddressRegC = value;
            }
        }

        public string strCommentRegC
        {
            get
            {
                return _strCommentRegC;
            }
            set
            {
                _strCommentRegC = value;
            }
        }

        public string strTagNameRegC
        {
            get
            {
                return _strTagNameRegC;
            }
            set
            {
                _strTagNameRegC = value;
            }
        }

        public int intAddressTypeRegC
        {
            get
            {
                return _intAddressTypeRegC;
            }
            set
            {
                _intAddressTypeRegC = value;
            }
        }

        public int intConstantC
        {
            get
            {
                return _intConstantC;
            }
            set
            {
                _intConstantC = value;
            }
        }

        public int intIndexTypeC
        {
            get
            {
                return _intIndexTypeC;
            }
            set
            {
                _intIndexTypeC = value;
            }
        }

        public int intTagIDRegC
        {
            get
            {
                return _intTagIDRegC;
            }
            set
            {
                _intTagIDRegC = value;
            }
        }

        /// <summary>
        /// Changing the data type does not convert between _intConstantA and _floatConstantA. The
        /// FLOAT_DATA paths read only the float field, and the other paths read only the int field.
        /// </summary>
        public int intDataType
        {
            get
            {
                return _intDataType;
            }
            set
            {
                _intDataType = value;
            }
        }

        /// <summary>
        /// Operand A's float constant. It is saved in place of the int constant when the data type
        /// is FLOAT_DATA.
        /// </summary>
        public float floatConstantA
        {
            get
            {
                return _floatConstantA;
            }
            set
            {
                _floatConstantA = value;
            }
        }

        /// <summary>
        /// Table size as read and written by callers. It is stored in the file as a word.
        /// </summary>
        public int intDataSize
        {
            get
            {
                return _intDataSize;
            }
            set
            {
                _intDataSize = value;
            }
        }
        #endregion

        // locators for editable regions
        private Rectangle _rectAddressOperand1 = new Rectangle();
        /// <summary>
        /// These rectangles are in drawing coordinates at the current zoom. They start empty, and
        /// an empty Rectangle contains no point, so hit tests find nothing until Draw has run.
        /// </summary>
        private Rectangle _rectTagNameOperand1 = new Rectangle();
        
        /// <summary>
        /// Operand B's rectangles are set only when the type has B. For one-operand blocks they
        /// keep their previous or empty values.
        /// </summary>
        private Rectangle _rectAddressOperand2 = new Rectangle();
        private Rectangle _rectTagNameOperand2 = new Rectangle();

        /// <summary>
        /// Operand C's rectangles are set only for three-operand types. A constant C collapses its
        /// tag-name rectangle to zero size.
        /// </summary>
        private Rectangle _rectAddressOperand3 = new Rectangle();
        private Rectangle _rectTagNameOperand3 = new Rectangle();

        /// <summary>
        /// Data-type label rebuilt by every Draw before the mnemonic is chosen. FUNCTN_GENERATOR
        /// appends it to its mnemonic.
        /// </summary>
        private string strDataSize = "";

        #region CONSTRUCTOR
        /// <summary>
        /// Creates a new block with default operands. A tag ID of -1 means the operand is not bound
        /// to a project tag.
        /// </summary>
        public Functions(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
		{
			// ShapeTL and ShapeBR are set through the base properties. _shapeID marks the object
			// as a FUNCTIONS shape, and Draw and the list methods copy it into operand info
			// records.
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.FUNCTIONS;

            // DIRECT_IO starts on an XW register and SP_MOD_DATA_READ on an R register. Every
            // other type starts on a D register.
            if(Type == InstructionType.DIRECT_IO)
                _strAddressRegA = "XW0000";
            else if(Type == InstructionType.SP_MOD_DATA_READ)
                _strAddressRegA = "R00000";
            else
                _strAddressRegA = "D00000";

            // Operand A starts as a register (address type 0) with no index, no bound tag and a
            // zero cached value.
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            
            // B's default D00001 follows A's D00000. In the default case C continues with D00002,
            // so a new block starts with three distinct addresses.
            _strAddressRegB = "D00001";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;

            // SP_MOD_DATA_WRITE puts its result on an R register. Every other type puts it on a D
            // register.
            if (Type == InstructionType.SP_MOD_DATA_WRITE)
                _strAddressRegC = "R00001";
            else
                _strAddressRegC = "D00002";

            _intAddressTypeRegC = 0;
            _intConstantC = 0;
            _intIndexTypeC = 0;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0;

            // FUNCTN_GENERATOR defaults to data type 1, which Draw labels "SW". Other types keep
            // 0, labelled "UW".
            if (_InstType == InstructionType.FUNCTN_GENERATOR)
            {
                _intDataType = 1;
            }

            // Table size starts at 1, so blocks that show a table draw "( n=1 )".
            _intDataSize = 1;

            // The comment labels are fixed texts that are saved and loaded with the operand. Draw
            // never displays them.
            _strCommentRegA = "( A )";
            _strCommentRegB = "( B )";
            _strCommentRegC = "( Result )";

            // Tag names start as empty strings rather than null, so Draw's tag-name text and the
            // equality checks in the search methods have a value to work with.
            _strTagNameRegA = "";
            _strTagNameRegB = "";
            _strTagNameRegC = "";
        }
        /// <summary>
        /// Copy constructor. It copies every operand field. The editable-region rectangles are not
        /// copied; the next Draw fills them in.
        /// </summary>
        public Functions(int DrawMode, Functions obj)
            : base(DrawMode, obj._InstType)
		{
			// _InstType has already been set from obj by the base constructor call. Only geometry
			// and the shape ID remain to be copied here.
			ShapeTL = obj.ShapeTL;
			ShapeBR = obj.ShapeBR;
			_shapeID = obj._shapeID;
			
            // Operand A, including its address type, index, constant and cached live value, is
            // copied field by field, so the new block shows the same value until the next refresh.
            _strAddressRegA = obj._strAddressRegA;
            _strCommentRegA = obj._strCommentRegA;
            _intAddressTypeRegA = obj._intAddressTypeRegA;
            _intConstantA = obj._intConstantA;
            _intIndexTypeA = obj._intIndexTypeA;
            _intTagIDRegA = obj._intTagIDRegA;
            _doubleTagValueRegA = obj._doubleTagValueRegA;
            // The float constant exists only for A and is copied even when the data type is not
            // FLOAT_DATA.
            _floatConstantA = obj._floatConstantA;

            // Operand B is copied field by field in the same order as A, without a float constant.
            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;
            _doubleTagValueRegB = obj._doubleTagValueRegB;

            // Operand C, the result, is copied field by field in the same order.
            _strAddressRegC = obj._strAddressRegC;
            _strCommentRegC = obj._strCommentRegC;
            _intAddressTypeRegC = obj._intAddressTypeRegC;
            _intConstantC = obj._intConstantC;
            _intIndexTypeC = obj._intIndexTypeC;
            _intTagIDRegC = obj._intTagIDRegC;
            _doubleTagValueRegC = obj._doubleTagValueRegC;

            // The data type and table size are copied, so the copy draws the same label and "n" as
            // the original.
            _intDataType = obj._intDataType;
            _intDataSize = obj._intDataSize;

            // Tag names are copied as text. The tag IDs were copied above, so the copy is bound to
            // the same tags.
            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;
            _strTagNameRegC = obj._strTagNameRegC;
        }
        /// <summary>
        /// Bare constructor that sets only geometry, z-level, shape ID and cached values. The
        /// operand strings stay null until ReadInstruction fills them.
        /// </summary>
        public Functions(int startX, int startY, int endX, int endY)
		{
			// Writes the coordinates straight into _shapeTL and _shapeBR. Unlike the other
			// constructors, no instruction type is passed to a base constructor here.
			_shapeTL.X = startX;
			_shapeTL.Y = startY;
			_shapeBR.X = endX;
			_shapeBR.Y = endY;
			// Z-level 0, and cached values zeroed so that values left over from an earlier read
			// are not shown.
			_shapeZLevel = 0;
            _doubleTagValueRegA = 0;
            _doubleTagValueRegB = 0;
            _doubleTagValueRegC = 0;
            _shapeID = DrawingObjects.FUNCTIONS;
		}
        /// <summary>
        /// Builds a block from uploaded controller data. Tag IDs start at -1 and tag names start
        /// empty, so tags must be bound afterwards by address or by name.
        /// </summary>
        public Functions(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
		{
			// Geometry comes from the caller; everything else comes from the uploaded record
			// s_obj.
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.FUNCTIONS;

            // Both branches take operand 1 as uploaded, whatever the instruction type.
            if ((s_obj.InstrType == (int)InstructionType.DIRECT_IO) || (s_obj.InstrType == (int)InstructionType.SP_MOD_DATA_READ))
                _strAddressRegA = s_obj.strOprand1;
            else
                _strAddressRegA = s_obj.strOprand1;

            // Address types, index types and constants are taken as uploaded for each operand.
            // Nothing is checked against the instruction type here.
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            // The uploaded constants are cast to int, so any fractional part is dropped. Operand A
            // keeps its float constant separately.
            _intConstantA = (int)s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            // _floatConstantA comes from its own upload field, floatConstant1, not from Constant1.
            _floatConstantA = s_obj.floatConstant1;

            // Operand B is taken from the second uploaded operand, with its constant cast to int
            // like A's.
            _strAddressRegB = s_obj.strOprand2;
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;

            // Both branches take operand 3 as uploaded.
            if (s_obj.InstrType == (int)InstructionType.SP_MOD_DATA_WRITE)
                _strAddressRegC = s_obj.strOprand3;
            else
                _strAddressRegC = s_obj.strOprand3;

            // Operand C's address type, index and constant come from the third uploaded operand.
            _intAddressTypeRegC = s_obj.AddressTypeOprand3;
            _intConstantC = (int)s_obj.Constant3;
            _intIndexTypeC = s_obj.IndexType3;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0;

            // The data type comes from the upload, so an uploaded FUNCTN_GENERATOR does not get
            // the default data type 1 that the first constructor sets.
            _intDataType = s_obj.DataType;
            // The uploaded table size becomes the "n" shown on table-sized blocks.
            _intDataSize = s_obj.TableSize;

            // The comment labels and empty tag names are set the same way as in the default
            // constructor, because the upload record carries neither.
            _strCommentRegA = "( A )";
            _strCommentRegB = "( B )";
            _strCommentRegC = "( Result )";

            _strTagNameRegA = "";
            _strTagNameRegB = "";
            _strTagNameRegC = "";
		}
		#endregion

		#region DRAW FUNCTIONS
		/// <summary>
		/// Draws the Functions.
		/// </summary>
		/// <param name="pGraphics">Graphics object</param>
		public override void Draw(Graphics pGraphics)
		{
			// Draws the frame, mnemonic, optional table size and up to three operands, each with
			// its address, tag name and live value. It also records each editable text rectangle
			// for hit testing and in-place editing.
			int j = 0;
			// colwd and rowht start from the rung manager's cell size. rowht is later replaced by
			// 35 or 40, while colwd keeps sizing the two-cell-wide value boxes of A, B and C.
			int colwd = 0; int rowht=0;
			int midpt = 0;
			int istatus = 0;

			// A 6-pixel border separates the block frame from the block's left and right edges.
			// The connection stubs p1–p2 and p3–p4 span exactly that gap.
			int border = 6;
			string ft = "";
            int textrow = 0;
            string str2 = "";
            SizeF iText;
            SizeF iText2;
			string strOperand1 = "";
			Point p1;
			Point p2;
            Rectangle rectText;
            StringFormat drawFormat;

            p1 = new Point();
            p2 = new Point();

			colwd = CommonConstants.objRungManager.CellWidth;
			rowht = CommonConstants.objRungManager.CellHeight;

			// The left stub runs from the block's left edge 6 px inward, half a cell height below
			// the top. p3–p4 mirror it on the right, ending at the right edge.
			p1.X = Rectangle().X;
			p1.Y = Rectangle().Y + rowht/2;

			p2.X = p1.X + border;
			p2.Y = p1.Y;

			Point p3 = new Point();
			Point p4 = new Point();
			p3.X = Rectangle().Right - border;
			p3.Y = Rectangle().Y + rowht/2;

			p4.X = p3.X + border;
			p4.Y = p3.Y;

			// break points

			if(CommonConstants.g_debugMode > 0)
			{
				Pen p = null;
				int ss =8, ss2=8;
				p = new Pen(Color.Black,1);

				Point ptBreak = new Point();

				Brush sbr = new SolidBrush(Color.Yellow);
				Brush bbr = new SolidBrush(Color.Red);

				// The step highlight starts 2 px inside the top-left corner. w and h subtract only
				// 2, so the fill reaches the right and bottom edges: a block from x=100 to x=200
				// fills from x=102 with width 98.
				int x1 = _shapeTL.X + 2, y1 = _shapeTL.Y + 2;
				int w = _shapeBR.X - _shapeTL.X - 2, h = _shapeBR.Y-_shapeTL.Y - 2;

				// The breakpoint dot is 8×8 with its top-left at half its size before the centre.
				// Its centre is therefore at the block's horizontal middle of w and 8 px below the
				// top.
				ptBreak.X = _shapeTL.X + w/2 - ss/2;
				ptBreak.Y = _shapeTL.Y + 8 - ss2/2;
				
				if(m_bShowStep)
				{
					pGraphics.FillRectangle(sbr,x1,y1,w,h);
				}

				if(m_bShowBreakPoint)
				{
					pGraphics.DrawEllipse(p,ptBreak.X,ptBreak.Y,ss,ss2);
					pGraphics.FillEllipse(bbr,ptBreak.X,ptBreak.Y,ss,ss2);
				}

				// The overlay's pen and brushes are created on each draw and disposed at once.
				sbr.Dispose();
				bbr.Dispose();
				p.Dispose();
			}

			// end part of debug point

			istatus = (int)(pGraphics.PageScale*10) - (int)(2*pGraphics.PageScale);

            // textwidth is the primary screen's pixel width, not the drawing surface's width.
            // Every narrow-or-wide offset in Draw depends on it.
            int textwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            // On screens 800 pixels wide or less, text uses PageScale*7 with 35-pixel rows; wider
            // screens use PageScale*8 with 40-pixel rows. For example, PageScale 1.5 gives
            // (int)10.5 = 10 points on a narrow screen and 12 points on a wide one.
            if (textwidth <= 800)
            {
                istatus = (int)(pGraphics.PageScale * 7);
                rowht = 35;
            }
            else
            {
                istatus = (int)(pGraphics.PageScale * 8);
                rowht = 40;
            }

			// The operand font is "MS Sans Serif" at istatus points. It, both brushes and p5 are
			// disposed at the end of Draw.
			Font drawFont = new Font("MS Sans Serif", (float)istatus);
			SolidBrush blackBrush = new SolidBrush(Color.Black);
			// Live values are drawn in CommonConstants.ColorOperandVale. Addresses and tag names
			// use the black brush.
			SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
			Pen p5 = null;

			// Offline and online-edit modes pull values from the data monitor on every draw.
			// Online mode relies on RefreshTagValues and only picks the pen colour. If no mode
			// matches, p5 stays null.
			switch(CommonConstants.ActiveLadderMode)
			{
			case LadderEditorMode.MODE_OFFLINE:
			case LadderEditorMode.MODE_ONLINE_EDIT:
                p5 = new Pen(Color.Black, 1);

                // Each operand's value is looked up by its address text, which replaces whatever
                // RefreshTagValues last stored.
                _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                _doubleTagValueRegC = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegC);

                break;
            case LadderEditorMode.MODE_ONLINE:

                // The function-block colour is used only while controller communication is up.
                // Otherwise the pen is black.
                if (CommonConstants.bPlcCommunicationStatus)
                {
                    p5 = new Pen(CommonConstants.ColorFunctionBlock, 1);
                }
                else
                {
                    p5 = new Pen(Color.Black, 1);
                }

                break;
			}

			// functions block
			pGraphics.DrawRectangle(p5,Rectangle().X+border,Rectangle().Y+2,
				Rectangle().Width-border*2,Rectangle().Height-4);

			// left edge line
			pGraphics.DrawLine(p5,p1,p2);

			//right edge line
			pGraphics.DrawLine(p5,p3,p4);

			// Data type 0 is labelled "UW", 1 is "SW", and any other value is "F". The label is
			// shown only on FUNCTN_GENERATOR.
			switch(intDataType)
			{
            case 0: strDataSize = "UW"; break;
            case 1: strDataSize = "SW"; break;
            default: strDataSize = "F"; break;
            }

            // The mnemonic is chosen by instruction type. Types not listed leave ft empty, so no
            // name is drawn for them.
            switch (InstType)
            {
                case InstructionType.MOV_AVG:
                    ft = "MAVE";
                    break;
                case InstructionType.DIGITAL_FILTER:
                    ft = "DFL";
                    break;
                case InstructionType.REAL_PID:
                    ft = "PID5";
                    break;
                case InstructionType.UPP_LIMIT:
                    ft = "UL";
                    break;
                case InstructionType.LOW_LIMIT:
                    ft = "LL";
                    break;
                case InstructionType.MAX_VAL:
                    ft = "MAX";
                    break;
                case InstructionType.MIN_VAL:
                    ft = "MIN";
                    break;
                case InstructionType.AVG_VAL:
                    ft = "AVE";
                    break;
                case InstructionType.FUNCTN_GENERATOR:
                    // The FUNCTN_GENERATOR mnemonic depends on the software variant: "Scale-" or
                    // "FG-", followed by the data-type label.
                    if (CommonConstants._isSoftwareMaple)
                        ft = "Scale-"+strDataSize;
                    else
                        ft = "FG-"+strDataSize;
                    break;
                case InstructionType.DIRECT_IO:
                    ft = "I/O";
                    break;
                case InstructionType.EXP_DATA_TRANSFER:
                    ft = "XFER";
                    break;
                case InstructionType.SP_MOD_DATA_READ:
                    ft = "READ";
                    break;
                case InstructionType.SP_MOD_DATA_WRITE:
                    ft = "WRITE";
                    break;

                // The labels follow this table, not the enum names: REAL_PID shows PID5, REAL_PID1
                // shows PID1 and REAL_PID2 shows PID4.
                case InstructionType.REAL_PID1:
                    ft = "PID1";
                    break;
                case InstructionType.REAL_PID2:
                    ft = "PID4";
                    break;
                default:
                    break;
            }

			// Table-sized types draw the mnemonic and then "( n=size )" one text height (j) below
			// it.
			if(IsTableSizeSupported())
			{
				// to draw name
				iText = pGraphics.MeasureString(ft, drawFont);
				// The row is centred vertically: Top + Height/2 − textHeight/2. For example, a
				// block at top 100 with height 80 and a text height of 14 gives row 100 + 40 − 7 =
				// 133.
				textrow = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(iText.Height) /2;

				// Blocks with two or three operands centre the text across the full width, nudged
				// 2 px right on wide screens and 8 px on narrow ones. The single-operand type uses
				// the left half only.
				if(IsOperandABCSupported() || IsOperandABSupported())
                {
                    if (textwidth > 800)
                        rectText = new Rectangle(_shapeTL.X + 2, textrow - 3, Rectangle().Width, Convert.ToInt32(iText.Height));
                    else
                        rectText = new Rectangle(_shapeTL.X + 8, textrow - 3, Rectangle().Width, Convert.ToInt32(iText.Height));
                    // Both the horizontal and the vertical alignment are centred, so the mnemonic
                    // is centred inside rectText in both directions.
                    drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                }
				else
                {
                    rectText = new Rectangle(_shapeTL.X, textrow, Rectangle().Width / 2, Convert.ToInt32(iText.Height));
                    drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                }

				// draw name
				pGraphics.DrawString(ft, drawFont,
					blackBrush, 
                    rectText, drawFormat);

				// j holds the mnemonic text height; the table-size line is offset by it.
				j = (int)iText.Height;

                // For example, a table size of 5 gives the text "( n=5 )".
                str2 = "( n=" + _intDataSize.ToString() + " )";
				// to draw the table..
                iText = pGraphics.MeasureString(str2, drawFont);

				// The size line uses the same centred row plus j. With row 133 and a mnemonic
				// height of 14 it lands at 147, or 144 after the 3-pixel lift in the two- and
				// three-operand layouts.
				textrow = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(iText.Height) /2;
            
				// Every table-size type falls into one of these branches. MOV_AVG and
				// FUNCTN_GENERATOR have three operands, MAX_VAL, MIN_VAL and AVG_VAL have two, and
				// DIRECT_IO has one.
				if(IsOperandABCSupported() || IsOperandABSupported())
                {
                    if (textwidth > 800)
                        rectText = new Rectangle(_shapeTL.X + 2, textrow + j - 3, Rectangle().Width, Convert.ToInt32(iText.Height));
                    else
                        rectText = new Rectangle(_shapeTL.X + 8, textrow + j - 3, Rectangle().Width, Convert.ToInt32(iText.Height));
                    drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                }
				else if(IsOperandASupported())
                {
                    rectText = new Rectangle(_shapeTL.X, textrow + j, Rectangle().Width / 2, Convert.ToInt32(iText.Height));
                    drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                }
				// draw A, B table sizes..
				pGraphics.DrawString(str2, drawFont,
					blackBrush, 
                     rectText, drawFormat);

			}
			else
			{
				// Types without a table size draw only the mnemonic, centred the same way but
				// without the narrow-screen offset.
				iText = pGraphics.MeasureString(ft, drawFont);
				textrow = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(iText.Height) /2;

				if(IsOperandABCSupported() || IsOperandABSupported())
                    rectText = new Rectangle(_shapeTL.X +2, textrow, Rectangle().Width, Convert.ToInt32(iText.Height));
				else
                    rectText = new Rectangle(_shapeTL.X, textrow, Rectangle().Width / 2, Convert.ToInt32(iText.Height));
                drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;

				// draw name
				pGraphics.DrawString(ft, drawFont,
					blackBrush, 
                   rectText, drawFormat);

				j = (int)iText.Height;
			}
			// draw A

            String displayString = "";
            // strDisplayText1 builds operand A's tag-name text, which is bracketed only on
            // three-operand blocks.
            string strDisplayText1 = "";
            // Address type 0 means operand A is a register address. Any other value means it is a
            // constant.
            if (_intAddressTypeRegA == 0)
            {
                // Index types 1, 2 and 3 append "+I", "+J" and "+K". Any other nonzero value
                // leaves the operand text from earlier unchanged.
                if (intIndexTypeA == 0)            
                    strOperand1 = strAddressRegA;            
                else
                {
                    switch (intIndexTypeA)
                    {
                        case 1:
                            strOperand1 = strAddressRegA + "+I";
                            break;
                        case 2:
                            strOperand1 = strAddressRegA + "+J";
                            break;
                        case 3:
                            strOperand1 = strAddressRegA + "+K";
                            break;
                        default:
                            break;
                    }

                    p3.X = p4.X + (int)iText.Width - 8;
                }
            }
            else
            {
                // A FUNCTN_GENERATOR constant with DOUBLE_DATA is shown from the float constant.
                // All other constants come from the int field.
                if (InstType == InstructionType.FUNCTN_GENERATOR)
                {
                    if (intDataType == (int)DataTypes.DOUBLE_DATA)
                    {
                        // The float constant is formatted with the same helper used for live
                        // values, with size 1. On a FUNCTN_GENERATOR the shown value therefore
                        // matches the DOUBLE_DATA formatting.
                        strOperand1 = FormatTagValueString(intDataType, 1, _floatConstantA);
                    }
                    else
                        strOperand1 = intConstantA.ToString();
                }
                else
                    strOperand1 = intConstantA.ToString();
            }

            // The operand text is measured once. Its height sets texthei and the centred row used
            // for A's address, tag name and value.
            iText2 = pGraphics.MeasureString(strOperand1, drawFont);

            int texthei = (int)iText2.Height;

            textrow = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(iText2.Height) /2;

            StringFormat drawFormat2 = new StringFormat();
            drawFormat2.Alignment = StringAlignment.Near;
            drawFormat2.LineAlignment = StringAlignment.Near;

            p4.X = Rectangle().Left;
            p4.Y = textrow - texthei / 2 - 3;

			// Layout depends on operand count. With three operands, A is left-aligned above
			// centre. With two, A is centred in the left half. With one, A is centred in the right
			// half.
			if(IsOperandABCSupported())
			{
                // In the three-operand layout, A is placed half a text height above the centre
                // row, in the left half minus 5 px. This leaves room for B along the bottom edge.
                rectText = new Rectangle(Rectangle().Left + 1 + border, textrow - texthei / 2, Rectangle().Width / 2 - 5, Convert.ToInt32(iText2.Height));
				
                // draw Address of A
                pGraphics.DrawString(strOperand1, drawFont,
				    blackBrush, 
				    rectText);
			}
			else if(IsOperandABSupported())
            {
                drawFormat2 = new StringFormat();
                drawFormat2.Alignment = StringAlignment.Center;
                drawFormat2.LineAlignment = StringAlignment.Center;
                // In the two-operand layout, A is centred on the row in the left half, shifted 8
                // px left past the block edge.
                rectText = new Rectangle(Rectangle().Left - 8, textrow , Rectangle().Width / 2 - 5, Convert.ToInt32(iText2.Height));
                pGraphics.DrawString(strOperand1, drawFont,
				    blackBrush, 
                    rectText, drawFormat2);
                   
            }
			else if(IsOperandASupported())
            {
                // The single operand of DIRECT_IO sits in the right half, 2 px left of the
                // midpoint, centred on the row.
                rectText = new Rectangle(Rectangle().Left + Rectangle().Width / 2 - 2, textrow, Rectangle().Width / 2, Convert.ToInt32(iText2.Height));
				drawFormat2.Alignment = StringAlignment.Center;
                drawFormat2.LineAlignment = StringAlignment.Center;
				// draw Address of A
				pGraphics.DrawString(strOperand1, drawFont,
					blackBrush, 
                    rectText,drawFormat2);
			}

            // Widths under 30 are raised to 40, so short texts still have a usable click target.
            if (iText2.Width < 30) iText2.Width = 40;

            // The address rectangle is stored for hit testing and in-place editing. It is
            // left-anchored for three-operand blocks and centred on the drawn text otherwise.
            _rectAddressOperand1 = rectText;
            // Worked example: a text box at X=100 that is 60 wide holding text 24 wide gives midpt
            // 130, X 118 and width 24. Text 20 wide is first raised to 40, which gives X 110 and
            // width 40.
            if (IsOperandABCSupported())
            {
                _rectAddressOperand1.X = rectText.X;
            }
            else if (IsOperandABSupported() || IsOperandASupported())
            {
                midpt = rectText.X + rectText.Width / 2;
                _rectAddressOperand1.X = (midpt - (int)iText2.Width / 2);
            }
            _rectAddressOperand1.Width = (int)iText2.Width;
            // The font size is recorded with the rectangle, so hit tests report the size the text
            // was drawn at.
            _intOperandFontSize = istatus;

            // Publishes operand A's text and rectangle to the shared operand info used by the
            // editor.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            // Operand number 0 identifies A. The shared record keeps this block's operand A until
            // the next Draw that writes it.
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strOperand1;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            p3.X = p4.X + (int)iText2.Width - 2;
            p3.Y = p4.Y;

            // Only three-operand blocks wrap the tag name in "( )".
            if (IsOperandABCSupported())
				strDisplayText1 = "( ";
            // The displayed name goes through GetDisplayTagNameString. The tag-name rectangle is
            // measured from the raw _strTagNameRegA instead.
            strDisplayText1 += GetDisplayTagNameString(_strTagNameRegA);

            if (IsOperandABCSupported())
            {
                strDisplayText1 += " )";
            }
            
			if(IsOperandABCSupported())
			{
                if (_intAddressTypeRegA == 0)
                {
                    // A's tag name follows the address text 4 px to its right, at the same row.
                    // When A is a constant, rectText and iText2 keep the address box's values for
                    // the tag-name rectangle below.
                    rectText = new Rectangle(Rectangle().Left + border + (int)iText2.Width + 4, textrow - texthei / 2, Rectangle().Width / 4 + 6, Convert.ToInt32(iText2.Height));
                    iText2 = pGraphics.MeasureString(strTagNameRegA, drawFont);
                }
			}
			else if(IsOperandABSupported())
            {
                drawFormat2 = new StringFormat();
                drawFormat2.Alignment = StringAlignment.Center;
                drawFormat2.LineAlignment = StringAlignment.Center;
                // In the two-operand layout, A's tag name sits one text height below the address
                // row, in the same left-half column.
                rectText = new Rectangle(Rectangle().Left - 8, textrow + texthei, Rectangle().Width / 2 - 5, Convert.ToInt32(iText2.Height));
                iText2 = pGraphics.MeasureString(strTagNameRegA, drawFont);
			}
			else if(IsOperandASupported())
            {
                rectText = new Rectangle(Rectangle().Left + Rectangle().Width / 2 - 2, textrow + texthei, Rectangle().Width / 2, Convert.ToInt32(iText2.Height));
				iText2 = pGraphics.MeasureString(strTagNameRegA, drawFont);
            }

            // Tag-name rectangles are at least 40 wide, so an empty name can still be clicked.
            if (iText2.Width < 40) iText2.Width = 40;
            _rectTagNameOperand1 = rectText;
            if (IsOperandABCSupported())
            {

                // The tag-name box is shifted left 3 px on wide screens and 5 px on narrow ones,
                // and widened by 14. This keeps it over the bracketed text.
                if(textwidth>800)
                    _rectTagNameOperand1.X = rectText.X - 3;
                else
                    _rectTagNameOperand1.X = rectText.X - 5;
                // For example, a measured name 50 px wide gives a box 64 wide. A name narrower
                // than 40 px gives 54.
                _rectTagNameOperand1.Width = (int)iText2.Width + 14;
            }
            else if (IsOperandABSupported() || IsOperandASupported())
            {
                midpt = rectText.X + rectText.Width / 2;
                _rectTagNameOperand1.X = (midpt - (int)iText2.Width/2);
                _rectTagNameOperand1.Width = (int)iText2.Width;
            }
            // The tag name is drawn only when operand A is an address; constants have no tag.
            if (_intAddressTypeRegA == 0)
            {
                // drawFormat2 is still the format chosen for this layout above: near-aligned for
                // three operands, centred otherwise.
                pGraphics.DrawString(strDisplayText1, drawFont,
                    blackBrush,
                    _rectTagNameOperand1, drawFormat2);
            }

            displayString = "";
            // Live values are shown only when the address differs from the default tag address.
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                // In online mode the value is formatted with the block's data type and size. While
                // communication is down, "!" is shown instead.
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    p3.X = p4.X + (int)iText2.Width - 2;
                    p3.Y = p4.Y;

                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        // The value is formatted with the block's data type and table size in
                        // online mode for every instruction type, not just the generator.
                        displayString += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegA);
                    }
                    else
                    {
                        displayString += "!";
                    }
                }
                else
                {
                    // Outside online mode, only FUNCTN_GENERATOR uses its own data type and size.
                    // Other types format as type 0, size 0.
                    if (InstType == InstructionType.FUNCTN_GENERATOR)
                        displayString += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegA);
                    else
                        displayString = FormatTagValueString(0, 0, _doubleTagValueRegA);
                }

                // Address type 1 marks a constant, which shows no live value.
                if (_intAddressTypeRegA == 1)
                    displayString = "";

                if (IsOperandABCSupported())
                {
                    // With three operands, A's value sits on the top edge of the block, two cells
                    // wide.
                    rectText = new Rectangle(Rectangle().Left + border,
                       Rectangle().Top + 1,
                       colwd * 2, Convert.ToInt32(iText2.Height));

                    drawFormat2.Alignment = StringAlignment.Center;
                }
                else if (IsOperandABSupported())
                {
                    // In the two-operand layout, A's value is measured and drawn one text height
                    // above the address row, in the left-half column.
                    iText2 = pGraphics.MeasureString(displayString, drawFont);
                    rectText = new Rectangle(Rectangle().Left -8, textrow - texthei, Rectangle().Width / 2-5, Convert.ToInt32(iText2.Height));
                }
                else if (IsOperandASupported())
                {
                    rectText = new Rectangle(Rectangle().Left + Rectangle().Width / 2-2, textrow - texthei, Rectangle().Width / 2, Convert.ToInt32(iText2.Height));
                }

                // Live values use valueBrush, so they stand apart from the black address and
                // tag-name text.
                pGraphics.DrawString(displayString, drawFont,
                    valueBrush,
                    rectText, drawFormat2);
            }

            // strDisplayText2 holds B's bracketed tag name on three-operand blocks; the
            // two-operand branch reuses strDisplayText1 instead.
            string strDisplayText2 = "";
			// draw B
			if(IsOperandABCSupported() || IsOperandABSupported())
			{
                // B's address text is built like A's, with the same index suffixes. A constant B
                // always shows the int constant, never a float.
                if (_intAddressTypeRegB == 0)
                {
                    if (intIndexTypeB == 0)
                        strOperand1 = strAddressRegB;
                    else
                    {
                        switch (intIndexTypeB)
                        {
                            case 1:
                                strOperand1 = strAddressRegB + "+I";
                                break;
                            case 2:
                                strOperand1 = strAddressRegB + "+J";
                                break;
                            case 3:
                                strOperand1 = strAddressRegB + "+K";
                                break;
                            default:
                                break;
                        }

                        p3.X = p4.X + (int)iText2.Width - 8;
                    }
                }
                else
                {
                    strOperand1 = intConstantB.ToString();
                }
				// With three operands, B is left-aligned along the bottom edge of the block.
				if(IsOperandABCSupported())
				{
                    // B is measured anew. texthei and textrow now describe B's text, and the value
                    // and tag-name boxes below use them.
                    iText2 = pGraphics.MeasureString(strOperand1, drawFont);

                    texthei = (int)iText2.Height;

                    // get row
                    textrow = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(iText2.Height) / 2;

                    drawFormat2 = new StringFormat();
                    drawFormat2.Alignment = StringAlignment.Near;
                    drawFormat2.LineAlignment = StringAlignment.Near;

                    // show AddressB
					rectText = new Rectangle(Rectangle().Left + 1 + border, 
											   Rectangle().Bottom - texthei - 2,
											   Rectangle().Width / 2 - 5, 
											   System.Convert.ToInt32(iText2.Height));

				}
				else if(IsOperandABSupported())
                {
                    iText2 = pGraphics.MeasureString(strOperand1, drawFont);

                    texthei = (int)iText2.Height;

                    // get row
                    textrow = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(iText2.Height) / 2;

                    drawFormat2 = new StringFormat();
                    drawFormat2.Alignment = StringAlignment.Center;
                    drawFormat2.LineAlignment = StringAlignment.Center;
					// In the two-operand layout, B is centred in the right half, 15 px right of
					// the midpoint, on the same row as A.
					rectText = new Rectangle(Rectangle().Left + Rectangle().Width/2 + 15, 
											   textrow,
											   Rectangle().Width / 2, 
											   System.Convert.ToInt32(iText2.Height));
				}

                p4.X = Rectangle().Left;
                p4.Y = textrow + texthei / 2 + 3;

                pGraphics.DrawString(strOperand1, drawFont,
                                     blackBrush,
                    rectText, drawFormat2);

                // B's address box gets the same 40-pixel minimum width as A's, so a short address
                // such as "D1" is still easy to click.
                if (iText2.Width < 30) iText2.Width = 40;

                // In the three-operand case, X stays at the drawn left edge. In the two-operand
                // case, the box is centred on B's text.
                _rectAddressOperand2 = rectText;

                if (IsOperandABCSupported())
                {
                    _rectAddressOperand2.X = rectText.X; 
                }
                else if (IsOperandABSupported())
                {
                    midpt = rectText.X + rectText.Width / 2;
                    _rectAddressOperand2.X = (midpt - (int)iText2.Width / 2);
                }
                _rectAddressOperand2.Width = (int)iText2.Width;
                _intOperandFontSize = istatus;

                p3.X = p4.X + (int)iText2.Width - 2;
                p3.Y = p4.Y;

                strDisplayText2 = "";
				// With three operands, B's bracketed tag name follows the address text, 4 px to
				// its right.
				if(IsOperandABCSupported())
				{
                    // B's tag name follows its address 4 px to the right, on the same bottom-edge
                    // row, a quarter of the block plus 6 px wide.
                    rectText = new Rectangle(Rectangle().Left + border + (int)iText2.Width + 4, this.Rectangle().Bottom - texthei - 2, Rectangle().Width / 4 + 6, Convert.ToInt32(iText2.Height));

                    // When B's tag name is null nothing is bracketed, so strDisplayText2 stays
                    // empty and an empty string is measured.
                    if (_strTagNameRegB != null)
                    {
                        strDisplayText2 = "( ";
                        strDisplayText2 += GetDisplayTagNameString(_strTagNameRegB);
                        strDisplayText2 += " )";
                    }
                    iText2 = pGraphics.MeasureString(strDisplayText2, drawFont);
                    if (iText2.Width < 40) iText2.Width = 40;

                    _rectTagNameOperand2 = rectText;
                    if (textwidth > 800)
                        _rectTagNameOperand2.X = rectText.X - 3;
                    else
                        _rectTagNameOperand2.X = rectText.X - 5;
                    _rectTagNameOperand2.Width = (int)iText2.Width + 6;

                    // The tag name is drawn only when B is an address.
                    if (_intAddressTypeRegB == 0)
                    {
						pGraphics.DrawString(strDisplayText2, drawFont ,
                                            blackBrush, 
                                            _rectTagNameOperand2, drawFormat2);
					}
				}
                else if (IsOperandABSupported())
                {
                    // In the two-operand layout, B's name is measured without brackets and placed
                    // one text height below B's row, 12 px right of the midpoint.
                    iText2 = pGraphics.MeasureString(_strTagNameRegB, drawFont);

					rectText = new Rectangle(Rectangle().Left + Rectangle().Width/2 + 12,
												textrow + texthei,
												Rectangle().Width / 2,
												System.Convert.ToInt32(iText2.Height));

				}

                if (iText2.Width < 40) iText2.Width = 40;

                // This rectangle replaces the one set inside the three-operand branch. As a
                // result, the final tag-name width is the measured width without the extra 6 px.
                _rectTagNameOperand2 = rectText;
                if (IsOperandABCSupported())
                {
                    if(textwidth > 800)
                        _rectTagNameOperand2.X = rectText.X - 3;
                    else
                        _rectTagNameOperand2.X = rectText.X - 5;
                }
                else if (IsOperandABSupported())
                {
                    midpt = rectText.X + rectText.Width / 2;
                    _rectTagNameOperand2.X = (midpt - (int)iText2.Width / 2);
                }
                _rectTagNameOperand2.Width = (int)iText2.Width;

                if (IsOperandABSupported())
                {
                    // The two-operand layout draws B's name unbracketed, in rectText rather than
                    // in the stored hit rectangle.
                    strDisplayText1 = GetDisplayTagNameString(_strTagNameRegB);
                    pGraphics.DrawString(strDisplayText1, drawFont,
                                        blackBrush,
                                        rectText, drawFormat2);
                }
                displayString = "";
                // B's live value follows the same rules as A's: hidden at the default address or
                // for a constant, and "!" while communication is down.
                if (strAddressRegB != CommonConstants.strDefaultTagAddress)
                {
                    if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                    {
                        if (CommonConstants.bPlcCommunicationStatus)
                        {
                            displayString += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegB);
                        }
                        else
                        {
                            displayString += "!";
                        }
                    }
                    else
                    {
                        if (InstType == InstructionType.FUNCTN_GENERATOR)
                            displayString += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegB);
                        else
                            displayString = FormatTagValueString(0, 0, _doubleTagValueRegB);
                    }

                    if (_intAddressTypeRegB == 1)
                        displayString = "";

                    // With three operands, B's value is drawn just below the vertical centre, two
                    // cells wide.
                    if (IsOperandABCSupported())
                    {
                        // B's value box starts half a text height below the centred row. For
                        // example, row 133 with a text height of 14 puts it at 140, the same width
                        // as A's value box.
                        rectText = new Rectangle(Rectangle().Left + border,
                           textrow + texthei/2,
                           colwd * 2, Convert.ToInt32(iText2.Height));

                        drawFormat2.Alignment = StringAlignment.Center;

                        pGraphics.DrawString(displayString, drawFont,
                                        valueBrush,
                                        rectText, drawFormat2);
                    }
                    else if (IsOperandABSupported())
                    {
                        // In the two-operand layout, B's value sits one text height above B's
                        // address, in the right-half column.
                        iText2 = pGraphics.MeasureString(displayString, drawFont);
                        rectText = new Rectangle(Rectangle().Left + Rectangle().Width / 2 + 12, textrow - texthei, Rectangle().Width / 2, Convert.ToInt32(iText2.Height));

                        pGraphics.DrawString(displayString, drawFont,
                        valueBrush,
                        rectText, drawFormat2);
                    }
                }
            }

			// draw Output		
			if(IsOperandABCSupported())
			{
                // C's address text follows the same rules as A's and B's. Unlike them, no stub
                // point is moved for C.
                if (_intAddressTypeRegC == 0)
                {
                    if (intIndexTypeC == 0)
                        strOperand1 = strAddressRegC;
                    else
                    {
                        switch (intIndexTypeC)
                        {
                            case 1:
                                strOperand1 = strAddressRegC + "+I";
                                break;
                            case 2:
                                strOperand1 = strAddressRegC + "+J";
                                break;
                            case 3:
                                strOperand1 = strAddressRegC + "+K";
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    strOperand1 = intConstantC.ToString();
                }
                iText2 = pGraphics.MeasureString(strOperand1, drawFont);

                texthei = (int)iText2.Height;

                drawFormat2 = new StringFormat();
                drawFormat2.Alignment = StringAlignment.Center;
                drawFormat2.LineAlignment = StringAlignment.Center;

                // C's column is two cells wide and flush with the block's right edge. For example,
                // a cell width of 50 gives a 100-pixel column.
                int resultWidth = colwd * 2;

                // get row
                textrow = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(iText2.Height) / 2;
				// C's address is centred in that column on the block's centre row.
				rectText = new Rectangle(Rectangle().Right - resultWidth, 
											   textrow, 
											   resultWidth, 
											   System.Convert.ToInt32(iText2.Height));

                pGraphics.DrawString(strOperand1, drawFont,
                                    blackBrush,
                    rectText, drawFormat2);


                if (iText2.Width < 30) iText2.Width = 40;

                // C's address box is centred on the text, with the same 40-pixel minimum width as
                // A's and B's.
                _rectAddressOperand3 = rectText;
                midpt = rectText.X + rectText.Width / 2;
                _rectAddressOperand3.X = (midpt - (int)iText2.Width / 2);
                _rectAddressOperand3.Width = (int)iText2.Width;
                _intOperandFontSize = istatus;

                // draw results output
                iText2 = pGraphics.MeasureString(_strTagNameRegC, drawFont);

                // C's tag name is placed one text height below the address, in the same column.
                rectText = new Rectangle(Rectangle().Right - resultWidth, textrow + texthei, resultWidth, Convert.ToInt32(iText2.Height));
				
                strDisplayText2 = "";

                // For a constant C, the tag-name rectangle is collapsed to zero size so it cannot
                // be hit.
                if (_intAddressTypeRegC == 0)
                {
                    // A null tag name leaves the displayed text empty. The name is still measured
                    // below, and its box gets the 40-pixel minimum.
                    if (_strTagNameRegC != null)
                    {
                        strDisplayText2 += GetDisplayTagNameString(_strTagNameRegC);
                    }

                    iText2 = pGraphics.MeasureString(_strTagNameRegC, drawFont);
                    if (iText2.Width < 40) iText2.Width = 40;

                    _rectTagNameOperand3 = rectText;
                    midpt = rectText.X + rectText.Width / 2;
                    _rectTagNameOperand3.X = (midpt - (int)iText2.Width / 2);
                    // The box is the centred measured width plus 1 px.
                    _rectTagNameOperand3.Width = (int)iText2.Width + 1;

                    pGraphics.DrawString(strDisplayText2, drawFont,
                     blackBrush,
                     _rectTagNameOperand3, drawFormat2);
                }
                else
                {
                    // Only the size is zeroed. X and Y keep their previous values, but an empty
                    // rectangle contains no point, so the constant's name cannot be hit.
                    _rectTagNameOperand3.Width = 0;
                    _rectTagNameOperand3.Height = 0;
                }

                // draw
                displayString = "";
                // C's value is drawn one text height above the address, under the same
                // default-address and constant rules.
                if (strAddressRegC != CommonConstants.strDefaultTagAddress)
                {
                    if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                    {
                        if (CommonConstants.bPlcCommunicationStatus)
                            displayString += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegC);
                        else displayString = "!";
                    }
                    else
                    {
                        if (InstType == InstructionType.FUNCTN_GENERATOR)
                            displayString += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegC);
                        else
                            displayString += FormatTagValueString(0, 0, _doubleTagValueRegC);
                    }

                    if (_intAddressTypeRegC == 1)
                        displayString = "";

					iText2 = pGraphics.MeasureString(displayString, drawFont);
					// C's value is drawn one text height above the address, in the same right-hand
					// column.
					rectText = new Rectangle(Rectangle().Right - resultWidth, textrow - texthei, resultWidth, Convert.ToInt32(iText2.Height));
                    pGraphics.DrawString(displayString, drawFont,
                                        valueBrush,
                                        rectText, drawFormat2);
                }
            }
			// The drawing objects are disposed at the end of every Draw.
			drawFont.Dispose();
			blackBrush.Dispose();
			valueBrush.Dispose();
			p5.Dispose();
		}
		#endregion

		#region FILE HANDLING FUNCTIONS
		/// <summary>
		/// Write all the properties to the text file
		/// </summary>
		/// <param name="pFilestream">Filestream object</param>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
			// Writes the block to a project file. The field order must stay identical to
			// ReadInstruction, which reads positionally.
			WriteCommonProperties(pFilestream);

			// Each operand's record is, in order: the direct address derived from its tag ID, the
			// address text, the comment, the address type and the index type as words, and then
			// the constant.
			WriteTagDirectAddressFromTagID(_intTagIDRegA,pFilestream, objNodeManager,objTagManager);
			WriteStringToFile(pFilestream,_strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
			// Address and index types are written as words; constants take a DWord or a float.
			WriteWord(pFilestream, _intAddressTypeRegA);
			WriteWord(pFilestream, _intIndexTypeA);
            // Only operand A's constant is written as a float, and only for FLOAT_DATA. B and C
            // constants are always written as DWord.
            if (_intDataType == (int)DataTypes.FLOAT_DATA)
                WriteFloat(pFilestream, _floatConstantA);
            else
                WriteDWord(pFilestream, _intConstantA);

			// Operand B is written with the same layout, even for types that do not use B.
			WriteTagDirectAddressFromTagID(_intTagIDRegB,pFilestream, objNodeManager,objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);
            WriteWord(pFilestream, _intAddressTypeRegB);
			WriteWord(pFilestream, _intIndexTypeB);
			WriteDWord(pFilestream, _intConstantB);

			// Operand C is written with the same layout, even for types that do not use C.
			WriteTagDirectAddressFromTagID(_intTagIDRegC,pFilestream, objNodeManager,objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegC);
            WriteStringToFile(pFilestream, _strCommentRegC);
            WriteWord(pFilestream, _intAddressTypeRegC);
			WriteWord(pFilestream, _intIndexTypeC);
			WriteDWord(pFilestream, _intConstantC);

			// Table size, then the three tag names, then the data type. ReadInstruction expects
			// the tag names only from version 2 and the data type only from version 7.
			WriteWord(pFilestream, _intDataSize);
            // Tag names are written after the table size. ReadInstruction reads them only for
            // version 2 and later.
            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
            WriteStringToFile(pFilestream, _strTagNameRegC);
            
            // The data type comes last. ReadInstruction learns it only at the end, which is why it
            // saves the position of constant A.
            WriteWord(pFilestream, _intDataType);
		}

        
		/// <summary>
		/// Read all the properties from the text file
		/// </summary>
		/// <param name="pFilestream">Filestream object</param>
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
			// Reads fields in exactly the order WriteInstruction writes them.
			ReadCommonProperties(pFilestream);

			// GetTagIDFromDirectAddress consumes the stored direct-address entry and returns the
			// tag ID it maps to. A negative result triggers the lookup by name below.
			_intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager,objTagManager);
			_strAddressRegA= ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
			_intIndexTypeA = ReadWord(pFilestream);
            // Constant A is a float only for FLOAT_DATA, which is read at the end of the record;
            // its position is kept so that it can be read again as a float then.
            long lPosConstantA = pFilestream.Position;
            // If the record holds FLOAT_DATA, this slot holds a float. Reading it as a DWord keeps
            // the following fields aligned only if both occupy the same number of bytes.
            _intConstantA = ReadDWord(pFilestream);

			_intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager,objTagManager);
			_strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
			_intIndexTypeB = ReadWord(pFilestream);
			_intConstantB = ReadDWord(pFilestream);

			_intTagIDRegC = GetTagIDFromDirectAddress(pFilestream, objNodeManager,objTagManager);
			_strAddressRegC = ReadStringFromFile(pFilestream);
            _strCommentRegC = ReadStringFromFile(pFilestream);
            _intAddressTypeRegC = ReadWord(pFilestream);
			_intIndexTypeC = ReadWord(pFilestream);
			_intConstantC = ReadDWord(pFilestream);

			// The table size is read as a word, matching WriteWord in WriteInstruction.
			_intDataSize = ReadWord(pFilestream);

            // Tag names exist from file version 2. When the stored direct address did not resolve
            // to a tag (negative ID), the tag is looked up by name in the selected project.
            if (Version >= 2)
            {

                // The three tag names are read in A, B, C order, matching the writer.
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);
                _strTagNameRegC = ReadStringFromFile(pFilestream);

                // A name lookup runs against CommonConstants.SelectedProjectID, so the right
                // project must be selected before loading.
                if(_intTagIDRegA < 0)
                    _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
                if (_intTagIDRegB < 0)
                    _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
                if (_intTagIDRegC < 0)
                    _intTagIDRegC = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegC);
            }

			// An empty address or the default tag address means the operand is unbound, so its tag
			// ID is forced back to -1.
			if(_strAddressRegA.Length == 0)
                _intTagIDRegA = -1;

            if (_strAddressRegB.Length == 0)
                _intTagIDRegB = -1;

            if (_strAddressRegC.Length == 0)
                _intTagIDRegC = -1;

            // These checks run after the name lookup, so an unbound address overrides any ID found
            // by name.
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                _intTagIDRegA = -1;

            if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                _intTagIDRegB = -1;

            if (_strAddressRegC == CommonConstants.strDefaultTagAddress)
                _intTagIDRegC = -1;

            // Files older than version 7 carry no data type and default to VINT_DATA.
            if (Version >= 7)
                _intDataType = ReadWord(pFilestream);
            else
                _intDataType = (int)DataTypes.VINT_DATA;

            // Worked case: for a version-7 file with FLOAT_DATA, the reader saves the end
            // position, seeks back to constant A, reads it as a float and returns. Files before
            // version 7 default to VINT_DATA and skip this.
            if (_intDataType == (int)DataTypes.FLOAT_DATA)
            {
                long lPosEnd = pFilestream.Position;
                pFilestream.Seek(lPosConstantA, SeekOrigin.Begin);
                _floatConstantA = ReadFloat(pFilestream);
                // The stream is returned to the end of this record, so the next instruction is
                // read from the right place.
                pFilestream.Seek(lPosEnd, SeekOrigin.Begin);
            }
		}
        #endregion

        #region
        /// <summary>
        /// Collects the addresses the editor may write, skipping addresses already in the list.
        /// Only register operands are included.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            // One entry is built per writable operand. B gets a fresh instance before it is
            // filled.
            CommonConstants.LadderMonitorTagInfo objMPort;

            objMPort = new CommonConstants.LadderMonitorTagInfo();

            // Constant operands have no address to write, so only address type 0 is listed.
            if (_intAddressTypeRegA == 0)
            {
                // SP_MOD_DATA_READ never offers operand A for writing.
                if (InstType != InstructionType.SP_MOD_DATA_READ)
                {

                    objMPort.TagAddress = _strAddressRegA;
                    // The writable entry carries the current cached value of the operand, unlike
                    // the read list, which reports 0.
                    objMPort.value = _doubleTagValueRegA;
                    objMPort.OperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                    // DIRECT_IO operands are WORD_DATA. FUNCTN_GENERATOR uses its own data type.
                    // Everything else is VINT_DATA.
                    if (InstType == InstructionType.DIRECT_IO)
                        objMPort.DataType = (int)DataTypes.WORD_DATA;
                    else
                    {
                        if (InstType == InstructionType.FUNCTN_GENERATOR)
                        {
                            objMPort.DataType = intDataType;
                        }
                        else
                        {
                            objMPort.DataType = (int)DataTypes.VINT_DATA;
                        }
                    }
                    // The instruction type travels with each entry, next to the data type and size
                    // chosen above.
                    objMPort.InstType = _InstType;
                    // For FUNCTN_GENERATOR, size is 1 for DOUBLE_DATA and the table size
                    // otherwise. Other types report 0.
                    if (InstType == InstructionType.FUNCTN_GENERATOR)
                    {
                        if (objMPort.DataType == (int)DataTypes.DOUBLE_DATA)
                            objMPort.DataSize = 1;
                        else
                            objMPort.DataSize = intDataSize;
                    }
                    else
                    {
                        objMPort.DataSize = 0;
                    }
                    if (!IsTagAddressExists_WriteTagList(objArrayList, objMPort.TagAddress))
                        objArrayList.Add(objMPort);
                }
            }

            // Operand C is never offered here, for any instruction type.
            if (IsOperandABSupported() || IsOperandABCSupported())
			{
                if (_intAddressTypeRegB == 0)
                {
                    // Operand B is writable only on three-operand blocks, never on two-operand
                    // ones.
                    if (!IsOperandABSupported())
                    {
                        objMPort = new CommonConstants.LadderMonitorTagInfo();

                        objMPort.TagAddress = _strAddressRegB;
                        objMPort.value = _doubleTagValueRegB;
                        objMPort.OperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                        if (InstType == InstructionType.FUNCTN_GENERATOR)
                        {
                            objMPort.DataType = intDataType;
                            if (objMPort.DataType == (int)DataTypes.DOUBLE_DATA)
                                objMPort.DataSize = 1;
                            else
                                objMPort.DataSize = intDataSize;
                        }
                        else
                        {
                            objMPort.DataType = (int)DataTypes.VINT_DATA;
                            objMPort.DataSize = 0;
                        }
                        objMPort.InstType = _InstType;
                        if (!IsTagAddressExists_WriteTagList(objArrayList, objMPort.TagAddress))
                            objArrayList.Add(objMPort);
                    }
                }
			}
		}

        /// <summary>
        /// Collects the addresses to read for monitoring, skipping addresses already in the list.
        /// Non-generator types report data type 0 and size 0.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            CommonConstants.LadderMonitorTagInfo objMPort;


            // The read list takes A for every type except SP_MOD_DATA_READ, and B for both two-
            // and three-operand types.
            if (_intAddressTypeRegA == 0)
            {
                if (InstType != InstructionType.SP_MOD_DATA_READ)
                {

                    objMPort = new CommonConstants.LadderMonitorTagInfo();

                    objMPort.TagAddress = _strAddressRegA;
                    // The read list reports value 0 instead of the cached live value.
                    objMPort.value = 0;
                    objMPort.OperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                    if (InstType == InstructionType.FUNCTN_GENERATOR)
                    {
                        objMPort.DataType = intDataType;
                        if (objMPort.DataType == (int)DataTypes.DOUBLE_DATA)
                            objMPort.DataSize = 1;
                        else
                            objMPort.DataSize = intDataSize;
                    }
                    else
                    {
                        // Non-generator types report data type 0 here, whereas the writable list
                        // reports VINT_DATA or WORD_DATA.
                        objMPort.DataType = 0;
                        objMPort.DataSize = 0;
                    }
                    objMPort.InstType = _InstType;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, objMPort.TagAddress))
                        objArrayList.Add(objMPort);
                }
            }

            // Unlike the writable list, B is included for both two- and three-operand types.
            if (IsOperandABSupported() || IsOperandABCSupported())
			{
                if (_intAddressTypeRegB == 0)
                {
                    objMPort = new CommonConstants.LadderMonitorTagInfo();

                    objMPort.TagAddress = _strAddressRegB;
                    objMPort.value = 0;
                    objMPort.OperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                    if (InstType == InstructionType.FUNCTN_GENERATOR)
                    {
                        objMPort.DataType = intDataType;
                        if (objMPort.DataType == (int)DataTypes.DOUBLE_DATA)
                            objMPort.DataSize = 1;
                        else
                            objMPort.DataSize = intDataSize;
                    }
                    else
                    {
                        objMPort.DataType = 0;
                        objMPort.DataSize = 0;
                    }
                    objMPort.InstType = _InstType;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, objMPort.TagAddress))
                        objArrayList.Add(objMPort);
                }

                // C appears only for three-operand types, and only as a register.
                if (IsOperandABCSupported())
                {
                    if (_intAddressTypeRegC == 0)
                    {
                        // SP_MOD_DATA_WRITE never offers its result operand for reading.
                        if (InstType != InstructionType.SP_MOD_DATA_WRITE)
                        {
                            objMPort = new CommonConstants.LadderMonitorTagInfo();

                            objMPort.TagAddress = _strAddressRegC;
                            objMPort.value = 0;
                            objMPort.OperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                            if (InstType == InstructionType.FUNCTN_GENERATOR)
                            {
                                objMPort.DataType = intDataType;
                                if (objMPort.DataType == (int)DataTypes.DOUBLE_DATA)
                                    objMPort.DataSize = 1;
                                else
                                    objMPort.DataSize = intDataSize;
                            }
                            else
                            {
                                objMPort.DataType = 0;
                                objMPort.DataSize = 0;
                            }
                            objMPort.InstType = _InstType;
                            if (!IsTagAddressExists_ReadTagList(objArrayList, objMPort.TagAddress))
                                objArrayList.Add(objMPort);
                        }
                    }
                }
			}
		}

        /// <summary>
        /// Stores a new live value in every operand whose address matches. Duplicated addresses all
        /// update.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            // Each comparison is exact, case-sensitive string equality. With A and C both at
            // "D00010", a refresh for "D00010" updates both values.
            string texttag = "";

            texttag = _strAddressRegA;
            if (texttag.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }

            texttag = _strAddressRegB;
            if (texttag.Equals(strTagAddress))
            {
                _doubleTagValueRegB = NewTagValue;
            }

            texttag = _strAddressRegC;
            if (texttag.Equals(strTagAddress))
            {
                _doubleTagValueRegC = NewTagValue;
            }

        }


        /// <summary>
        /// Hit-tests the rectangles recorded by Draw. On a hit it fills in the operand number (0, 1
        /// or 2), the field (0 address, 1 tag name), the current text, and the rectangle converted
        /// by GetZoomFromActual.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool retbool = false;
            int fieldtype = 0; // 0 -> value, 1 -> Tag Name
            int opnumber = 0; // 1stOperand, 2ndOperand, 3rdOperand
            string tempstring = "";
            int tempint = 0;
            Rectangle tempRect = new Rectangle();

            // The first chain checks A's address, A's tag name and B's address, in that order, and
            // stops at the first rectangle that contains the point.
            if (_rectAddressOperand1.Contains(pt))
            {
                fieldtype = 0;
                opnumber = 0;
                tempint = _intAddressTypeRegA;
                tempRect = _rectAddressOperand1;

                if (tempint == 0)
                    tempstring = _strAddressRegA;
                else
                {
                    // A FLOAT_DATA constant is shown for editing through FormatTagValueString with
                    // DOUBLE_DATA and size 1. Other constants are shown as the int.
                    if (intDataType == (int)DataTypes.FLOAT_DATA)
                    {
                        tempstring = FormatTagValueString((int)DataTypes.DOUBLE_DATA, 1, _floatConstantA);
                    }
                    else
                        tempstring = _intConstantA.ToString();
                }                    
                // retbool records that some rectangle contained the point, and it drives the
                // fill-in step below.
                retbool = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                opnumber = 0;
                fieldtype = 1;
                tempRect = _rectTagNameOperand1;
                tempstring = _strTagNameRegA;
                retbool = true;
            }
            else if (_rectAddressOperand2.Contains(pt))
            {
                fieldtype = 0;
                opnumber = 1;
                tempint = _intAddressTypeRegB;
                tempRect = _rectAddressOperand2;

                if (tempint == 0)
                    tempstring = _strAddressRegB;
                else
                    tempstring = _intConstantB.ToString();
                retbool = true;
            }
            // This check starts a new chain. If it hits, it takes precedence over any earlier
            // operand match, and the same holds for the operand 3 tag-name check below.
            if (_rectTagNameOperand2.Contains(pt))
            {
                fieldtype = 1;
                opnumber = 1;
                tempRect = _rectTagNameOperand2;
                tempstring = _strTagNameRegB;
                retbool = true;
            }
            else if (_rectAddressOperand3.Contains(pt))
            {
                fieldtype = 0;
                opnumber = 2;
                tempint = _intAddressTypeRegC;
                tempRect = _rectAddressOperand3;

                if (tempint == 0)
                    tempstring = _strAddressRegC;
                else
                    tempstring = _intConstantC.ToString();
                retbool = true;
            }
            if (_rectTagNameOperand3.Contains(pt))
            {
                fieldtype = 1;
                opnumber = 2;
                tempRect = _rectTagNameOperand3;
                tempstring = _strTagNameRegC;
                retbool = true;
            }


            if (retbool)
            {
                objLadderOperandInfo.intFieldType = fieldtype;
                objLadderOperandInfo.intOperandNumber = opnumber;
                // intOperandType carries the address type, which UpdateOperandAddress uses to
                // choose between editing text and parsing a constant.
                objLadderOperandInfo.intOperandType = tempint;
                objLadderOperandInfo.strOperandText = tempstring;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                // convert zoom to actual points
                Point p1 = new Point(tempRect.X, tempRect.Y);
                // Both corners are converted with GetZoomFromActual, and width and height are
                // taken as their difference, so the size is scaled along with the position.
                p1 = GetZoomFromActual(p1);

                Point p2 = new Point(tempRect.Right, tempRect.Bottom);
                p2 = GetZoomFromActual(p2);

                int wid = p2.X - p1.X;
                int ht = p2.Y - p1.Y;

                objLadderOperandInfo.objOperandTextRect.X = p1.X;
                objLadderOperandInfo.objOperandTextRect.Y = p1.Y;
                objLadderOperandInfo.objOperandTextRect.Width = wid;
                objLadderOperandInfo.objOperandTextRect.Height = ht;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Writes edited text back to the operand chosen by number and field. Operand type 0 edits
        /// an address or tag name. Any other type parses the text as a constant: constant A of a
        /// FLOAT_DATA block as a float, every other constant as an int. The conversions throw
        /// FormatException on non-numeric text.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // Operand numbers 0, 1 and 2 select A, B and C. Any other number changes nothing.
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                if (objLadderOperandInfo.intOperandType == 0)
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegA = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegA = objLadderOperandInfo.strOperandText;
                }
                else if (intDataType == (int)DataTypes.FLOAT_DATA)
                    _floatConstantA = System.Convert.ToSingle(objLadderOperandInfo.strOperandText);
                else _intConstantA = System.Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
            else if (objLadderOperandInfo.intOperandNumber == 1)
            {
                if (objLadderOperandInfo.intOperandType == 0)
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegB = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegB = objLadderOperandInfo.strOperandText;
                }
                else _intConstantB = System.Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
            else  if (objLadderOperandInfo.intOperandNumber == 2)
            {
                if (objLadderOperandInfo.intOperandType == 0)
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegC = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegC = objLadderOperandInfo.strOperandText;
                }
                else _intConstantC = System.Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
        }

        #endregion


        /// <summary>
        /// Function blocks report operand support for every instruction type.
        /// </summary>
        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }

        /// <summary>
        /// Only positive tag IDs are resolved; unbound operands keep their current names.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            // An ID of 0 is also skipped, because only IDs greater than 0 are looked up.
            if (_intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);

            if (_intTagIDRegB > 0)
                _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);

            if (_intTagIDRegC > 0)
                _strTagNameRegC = objTagManager.GetTagName(_intTagIDRegC);
        }

        /// <summary>
        /// Returns the zoom-converted rectangle of the requested operand field. An unknown number
        /// or field yields an empty rectangle, and the method still returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // The rectangle is chosen by the field type and operand number already set in
            // objLadderOperandInfo.
            Rectangle rectActualAddress = new Rectangle();

            if (objLadderOperandInfo.intFieldType == 0)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rectActualAddress = _rectAddressOperand1;
                }

                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    rectActualAddress = _rectAddressOperand2;
                }

                if (objLadderOperandInfo.intOperandNumber == 2)
                {
                    rectActualAddress = _rectAddressOperand3;
                }
            }
            else if (objLadderOperandInfo.intFieldType == 1)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rectActualAddress = _rectTagNameOperand1;
                }

                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    rectActualAddress = _rectTagNameOperand2;
                }

                if (objLadderOperandInfo.intOperandNumber == 2)
                {
                    rectActualAddress = _rectTagNameOperand3;
                }
            }

            // convert zoom to actual points
            Point p1 = new Point(rectActualAddress.X, rectActualAddress.Y);
            // The zoom conversion matches IsPtInOperandAddressArea: both corners are converted,
            // and the size comes from their difference.
            p1 = GetZoomFromActual(p1);

            Point p2 = new Point(rectActualAddress.Right, rectActualAddress.Bottom);
            p2 = GetZoomFromActual(p2);

            int wid = p2.X - p1.X;
            int ht = p2.Y - p1.Y;

            objLadderOperandInfo.objOperandTextRect.X = p1.X;
            objLadderOperandInfo.objOperandTextRect.Y = p1.Y;
            objLadderOperandInfo.objOperandTextRect.Width = wid;
            objLadderOperandInfo.objOperandTextRect.Height = ht;

            return true;
        }
        /// <summary>
        /// Adds rectangles in the order A address, A name, B address, B name, C address, C name.
        /// Only operands the type has are included.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            // The list order is fixed: address, then name, for each operand. Callers can therefore
            // index pairs by operand. GetActualRectForZoomLevel converts each copy in place.
            Rectangle objRect1 = new Rectangle();

            objRect1 = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref objRect1);
            objRectList.Add(objRect1);

            objRect1 = new Rectangle();
            objRect1 = _rectTagNameOperand1;
            GetActualRectForZoomLevel(ref objRect1);
            objRectList.Add(objRect1);

            if (IsOperandABSupported() || IsOperandABCSupported())
            {
                objRect1 = new Rectangle();
                objRect1 = _rectAddressOperand2;
                GetActualRectForZoomLevel(ref objRect1);
                objRectList.Add(objRect1);

                objRect1 = new Rectangle();
                objRect1 = _rectTagNameOperand2;
                GetActualRectForZoomLevel(ref objRect1);
                objRectList.Add(objRect1);
            }

            if (IsOperandABCSupported())
            {
                objRect1 = new Rectangle();
                objRect1 = _rectAddressOperand3;
                GetActualRectForZoomLevel(ref objRect1);
                objRectList.Add(objRect1);

                objRect1 = new Rectangle();
                objRect1 = _rectTagNameOperand3;
                GetActualRectForZoomLevel(ref objRect1);
                objRectList.Add(objRect1);
            }
        }

        /// <summary>
        /// Every instruction type listed by the three support checks is reported once as a
        /// WORD_SIZE instruction.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            // The instruction name is the enum's name text, for example "MOV_AVG". Any type listed
            // by the three checks qualifies.
            if (IsOperandASupported() || IsOperandABSupported() || IsOperandABCSupported())
            {
                CommonConstants.LadderInstructionListInfo objLadderInstructionListInfo = new CommonConstants.LadderInstructionListInfo();

                objLadderInstructionListInfo.intBytes = (int)DataTypes.WORD_SIZE;
                objLadderInstructionListInfo.InstType = _InstType;
                objLadderInstructionListInfo.Instruction_Name = Convert.ToString(_InstType);

                if (!IsInstructionPresent(objList,objLadderInstructionListInfo))
                    objList.Add(objLadderInstructionListInfo);
            }
        }
        /// <summary>
        /// In ADD mode, new register operands go into objList without duplicates. In FIND mode
        /// every match goes into objFindList. Either way, an operand is added only when the
        /// instruction name equals the type's enum name.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            // Each entry carries the object ID and the drawn address rectangle, so a find result
            // can point at the operand on screen.
            CommonConstants.LadderAddressListInfo objLadderOperandInfo;

            if (intAddressTypeRegA == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderAddressListInfo();

                objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                objLadderOperandInfo.strOperandText = strAddressRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.intObjectID = (int)ObjectID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.objRect = _rectAddressOperand1;
                objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                // In ADD mode the duplicate check runs before the name check. In FIND mode there
                // is no duplicate check, so repeated addresses all appear.
                if (Add == (int)FindORAdd.ADDRESSTYPE_ADD)
                {
                    if (!IsOperandPresent(objList, objLadderOperandInfo))
                    {
                        // InstructionName must equal the enum's name text, such as "MOV_AVG";
                        // otherwise nothing is added.
                        if (Convert.ToString(objLadderOperandInfo.InstType) == InstructionName)
                        objList.Add(objLadderOperandInfo);
                    }
                }
                else if (Add == (int)FindORAdd.ADDRESSTYPE_FIND)
                {
                    if (Convert.ToString(objLadderOperandInfo.InstType) == InstructionName)
                    objFindList.Add(objLadderOperandInfo);
                }
            }

            if (IsOperandABSupported() || IsOperandABCSupported())
			{
                if (intAddressTypeRegB == 0)
			    {
                    objLadderOperandInfo = new CommonConstants.LadderAddressListInfo();

                    objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
				    objLadderOperandInfo.strOperandText = strAddressRegB;
				    objLadderOperandInfo.intOperandNumber = 1;
				    objLadderOperandInfo.intShapeID = (int)_shapeID;
                    objLadderOperandInfo.intObjectID = (int)ObjectID;
                    objLadderOperandInfo.InstType = _InstType;
                    objLadderOperandInfo.objRect = _rectAddressOperand2;
                    objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                    if (Add == (int)FindORAdd.ADDRESSTYPE_ADD)
                    {
                        // The unbraced ifs nest, so both conditions must hold before B is added.
                        if (!IsOperandPresent(objList, objLadderOperandInfo))
                        if (Convert.ToString(objLadderOperandInfo.InstType) == InstructionName)
                            objList.Add(objLadderOperandInfo);
                    }
                    else if (Add == (int)FindORAdd.ADDRESSTYPE_FIND)
                        if (Convert.ToString(objLadderOperandInfo.InstType) == InstructionName)
                            objFindList.Add(objLadderOperandInfo);
                }

				if(IsOperandABCSupported())
				{
                    if (intAddressTypeRegC == 0)
					{
                        objLadderOperandInfo = new CommonConstants.LadderAddressListInfo();

                        objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
						objLadderOperandInfo.strOperandText = strAddressRegC;
						objLadderOperandInfo.intOperandNumber = 2;
						objLadderOperandInfo.intShapeID = (int)_shapeID;
                        objLadderOperandInfo.intObjectID = (int)ObjectID;
                        objLadderOperandInfo.InstType = _InstType;
                        objLadderOperandInfo.objRect = _rectAddressOperand3;
                        objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                        if (Add == (int)FindORAdd.ADDRESSTYPE_ADD)
                        {
                            if (!IsOperandPresent(objList, objLadderOperandInfo))
                            if (Convert.ToString(objLadderOperandInfo.InstType) == InstructionName)
                                objList.Add(objLadderOperandInfo);
                        }
                        else if (Add == (int)FindORAdd.ADDRESSTYPE_FIND)
                            if (Convert.ToString(objLadderOperandInfo.InstType) == InstructionName)
                                objFindList.Add(objLadderOperandInfo);
					}
				}
			
			}
		}

        /// <summary>
        /// Compares raw address text against all three operands, whether each is a register or a
        /// constant.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            // The string == operator is used, so a null operand address simply does not match.
            if (_strAddressRegA == strAddress)
                return true;
            else if (_strAddressRegB == strAddress)
                return true;
            else if (_strAddressRegC == strAddress)
                return true;

            return false;
        }

        /// <summary>
        /// The if/else chain checks only the first operand whose tag ID matches. That operand
        /// counts only if it is a register.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
			// A register operand with a matching tag ID makes the result true.
			if(intTagIDRegA == TagID)
			{
                if (intAddressTypeRegA == 0)
                    return true;
			}
            else if (intTagIDRegB == TagID)
            {
                if (intAddressTypeRegB == 0)
                    return true;
            }
            else if (intTagIDRegC == TagID)
            {
                if (intAddressTypeRegC == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Rebinds every operand whose tag ID is in the list to the conversion default tag, and
        /// logs each change. The address is replaced only when the default address is exactly 6
        /// characters long; the name only when it is non-empty.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            string tempTagName;

            // Each operand whose tag ID is in the list is rebound on its own, so two operands
            // sharing one tag are both converted and both logged.
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {

                // The old name is captured before any change, so the log entry shows both the old
                // name and the new one.
                tempTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);

                // The ID is replaced only when a default register-tag ID greater than 0 is
                // configured.
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                {
                    intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                }

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                {
                    _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                }

                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                {
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
                }

                // The log records the owner name, the rung, the line, and the old and new tag
                // names of this operand.
                Conversion_LogMessage(strName, tempTagName, _strTagNameRegA, rung, line);
            }

            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {

                tempTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);

                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                {
                    intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
                }

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                {
                    _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                }

                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                {
                    _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;
                }

                Conversion_LogMessage(strName, tempTagName, _strTagNameRegB, rung, line);
            }

            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegC))
            {

                tempTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegC);

                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                {
                    intTagIDRegC = CommonConstants.g_Conversion_Def_RegTag_Id;
                }

                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                {
                    _strAddressRegC = CommonConstants.g_Conversion_Def_RegTag_Addr;
                }

                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                {
                    _strTagNameRegC = CommonConstants.g_Conversion_Def_RegTag_Name;
                }

                Conversion_LogMessage(strName, tempTagName, _strTagNameRegC, rung, line);
            }
        }

        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // The match is on exact address text. Tag IDs are left unchanged, and every matching
            // operand is renamed, including constants.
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
            if (_strAddressRegC == strOldAddress)
            {
                _strAddressRegC = strNewAddress;
                _strTagNameRegC = strNewName;
            }
        }

        /// <summary>
        /// Address and tag name are listed together for each register operand, without object IDs
        /// or rectangles. Entries that IsOperandExists finds already listed are skipped.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objLadderOperandInfo;

            if (intAddressTypeRegA == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();

                objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                objLadderOperandInfo.strOperandText = strAddressRegA;
                objLadderOperandInfo.strOperandName = strTagNameRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                if(!IsOperandExists(objList,objLadderOperandInfo))
			    objList.Add(objLadderOperandInfo);
			}

            if (IsOperandABSupported() || IsOperandABCSupported())
			{
                if (intAddressTypeRegB == 0)
                {
                    objLadderOperandInfo = new CommonConstants.LadderOperandInfo();

                    objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
				    objLadderOperandInfo.strOperandText = strAddressRegB;
				    objLadderOperandInfo.strOperandName = strTagNameRegB;
				    objLadderOperandInfo.intOperandNumber = 1;
				    objLadderOperandInfo.intShapeID = (int)_shapeID;
                    objLadderOperandInfo.InstType = _InstType;
                    objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                    if(!IsOperandExists(objList,objLadderOperandInfo))
				        objList.Add(objLadderOperandInfo);
                }

				if(IsOperandABCSupported())
				{
                    if (intAddressTypeRegC == 0)
					{
                        objLadderOperandInfo = new CommonConstants.LadderOperandInfo();

                        objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
						objLadderOperandInfo.strOperandText = strAddressRegC;
						objLadderOperandInfo.strOperandName = strTagNameRegC;
						objLadderOperandInfo.intOperandNumber = 2;
						objLadderOperandInfo.intShapeID = (int)_shapeID;
                        objLadderOperandInfo.InstType = _InstType;
                        objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                        if(!IsOperandExists(objList,objLadderOperandInfo))
						    objList.Add(objLadderOperandInfo);
                    }
				}


			}
		}
        /// <summary>
        /// Binds the tag ID to register operands with a matching address, but only for tags no
        /// wider than one word.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            // For example, a tag wider than WORD_SIZE bytes leaves every operand unbound. All
            // three operands are checked whatever the type.
            if (NoOfBytes <= (int)DataTypes.WORD_SIZE)
            {
                if (intAddressTypeRegA == 0)
                {
                    if (strAddress == strAddressRegA)
                        intTagIDRegA = TagID;
                }

                if (intAddressTypeRegB == 0)
                {
                    if (strAddress == strAddressRegB)
                        intTagIDRegB = TagID;
                }

                if (intAddressTypeRegC == 0)
                {
                    if (strAddress == strAddressRegC)
                        intTagIDRegC = TagID;
                }
            }
        }
        /// <summary>
        /// Binds a named tag only to register operands still at the default address whose tag name
        /// matches, and only when the new address is valid for that operand position.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            // IsAddressValid is told the operand position (0, 1 or 2), so an address can be valid
            // for one operand and not for another.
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

            if (intAddressTypeRegC == 0)
            {
                if (strAddressRegC == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegC == strName)
                    {
                        if (IsAddressValid(strAddress, 2))
                        {
                            intTagIDRegC = TagID;
                            strAddressRegC = strAddress;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A register operand is undefined when its address is empty or the default. Constants
        /// always count as defined.
        /// </summary>
        public override bool IsOperandDefined()
        {
            // The check returns at the first undefined operand. A is checked for every type, B
            // only for two- and three-operand types, C only for three.
            if (intAddressTypeRegA == 0)
            {
                if (_strAddressRegA.Length == 0)
                    return false;

                if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                    return false;
            }

            if (IsOperandABCSupported() || IsOperandABSupported())
            {
                if (_intAddressTypeRegB == 0)
                {
                    if (_strAddressRegB.Length == 0)
                        return false;

                    if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                        return false;
                }

                if (IsOperandABCSupported())
                {
                    if (_intAddressTypeRegC == 0)
                    {
                        if (_strAddressRegC.Length == 0)
                            return false;

                        if (_strAddressRegC == CommonConstants.strDefaultTagAddress)
                            return false;
                    }
                }
                
            }
            return true;
        }
        /// <summary>
        /// This lists tag names rather than addresses, with the same operand numbers and skip rules
        /// as GetOperandAddressList.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objLadderOperandInfo;

            if (intAddressTypeRegA == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();

                objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                objLadderOperandInfo.strOperandText = strTagNameRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                if(!IsOperandExists(objList,objLadderOperandInfo))
			    objList.Add(objLadderOperandInfo);
			}

            if (IsOperandABSupported() || IsOperandABCSupported())
			{
                if (_intAddressTypeRegB == 0)
			    {
                    objLadderOperandInfo = new CommonConstants.LadderOperandInfo();

                    objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
				    objLadderOperandInfo.strOperandText = strTagNameRegB;
				    objLadderOperandInfo.intOperandNumber = 1;
				    objLadderOperandInfo.intShapeID = (int)_shapeID;
                    objLadderOperandInfo.InstType = _InstType;
                    objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                    if(!IsOperandExists(objList,objLadderOperandInfo))
				        objList.Add(objLadderOperandInfo);
                }

                if (IsOperandABCSupported())
                {
                    if (_intAddressTypeRegC == 0)
				    {
                        objLadderOperandInfo = new CommonConstants.LadderOperandInfo();

                        objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
					    objLadderOperandInfo.strOperandText = strTagNameRegC;
					    objLadderOperandInfo.intOperandNumber = 2;
					    objLadderOperandInfo.intShapeID = (int)_shapeID;
                        objLadderOperandInfo.InstType = _InstType;
                        objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                        if(!IsOperandExists(objList,objLadderOperandInfo))
					        objList.Add(objLadderOperandInfo);
				    }
                }
			}
		}

        /// <summary>
        /// Type 0 matches addresses; any other value matches tag names. Only register operands are
        /// compared.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            // Operand support is not checked here; any register operand whose text matches adds
            // its converted rectangle.
            Rectangle objR;
			if(Type == 0) {
                if (intAddressTypeRegA == 0)
                {
                    if (str == strAddressRegA)
                    {
                        objR = new Rectangle();
                        objR = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref objR);
                        objList.Add(objR);
                    }
                }
                if (intAddressTypeRegB == 0)
                {
                    if (str == strAddressRegB)
                    {
                        objR = new Rectangle();
                        objR = _rectAddressOperand2;
                        GetActualRectForZoomLevel(ref objR);
                        objList.Add(objR);
                    }
                }
                if (intAddressTypeRegC == 0)
                {
                    if (str == strAddressRegC)
                    {
                        objR = new Rectangle();
                        objR = _rectAddressOperand3;
                        GetActualRectForZoomLevel(ref objR);
                        objList.Add(objR);
                    }
                }
			}
			else {

                if (intAddressTypeRegA == 0)
                {
                    if (str == strTagNameRegA)
                    {
                        objR = new Rectangle();
                        objR = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref objR);
                        objList.Add(objR);
                    }
                }
                if (intAddressTypeRegB == 0)
                {
                    if (str == strTagNameRegB)
                    {
                        objR = new Rectangle();
                        objR = _rectTagNameOperand2;
                        GetActualRectForZoomLevel(ref objR);
                        objList.Add(objR);
                    }
                }
                if (intAddressTypeRegC == 0)
                {
                    if (str == strTagNameRegC)
                    {
                        objR = new Rectangle();
                        objR = _rectTagNameOperand3;
                        GetActualRectForZoomLevel(ref objR);
                        objList.Add(objR);
                    }
                }
			}
		}



        /// <summary>
        /// Searches A address, A name, B, then C, stopping at the first hit. Constant operands are
        /// skipped.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            // Find receives the search flags unchanged, and each register operand's address is
            // searched before its name.
            bool bfound = false;

            if (intAddressTypeRegA == 0)
            {
                bfound = Find(strAddressRegA, strFind, flags);
                if (!bfound)
                {
                    bfound = Find(strTagNameRegA, strFind, flags);
                }
            }

            if(!bfound)
            {
                if (intAddressTypeRegB == 0)
                {
                    bfound = Find(strAddressRegB, strFind, flags);
                    if (!bfound)
                    {
                        bfound = Find(strTagNameRegB, strFind, flags);
                    }
                }
            }

            if(!bfound)
            {
                if (intAddressTypeRegC == 0)
                {
                    bfound = Find(strAddressRegC, strFind, flags);
                    if (!bfound)
                    {
                        bfound = Find(strTagNameRegC, strFind, flags);
                    }
                }
            }
            

            return bfound;
        }
        /// <summary>
        /// MatchCount runs across calls and operands, and pos picks the 1-based occurrence to
        /// replace. For example, with MatchCount 0 on entry, pos 2, and A and C both matching, A
        /// makes the count 1 and C is replaced at count 2.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            // Type 0 compares addresses; any other value compares tag names. The method returns
            // right after the single replacement.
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

                if (intAddressTypeRegB == 0)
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

                if (intAddressTypeRegC == 0)
                {
                    if (strFind == strAddressRegC)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strAddressRegC = strReplace;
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

                if (intAddressTypeRegB == 0)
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

                if (intAddressTypeRegC == 0)
                {
                    if (strFind == strTagNameRegC)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strTagNameRegC = strReplace;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the other list methods there is no duplicate check, so every register operand is
        /// added, each with the table size.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objLadderOperandInfo;

            if (intAddressTypeRegA == 0)
            {
                objLadderOperandInfo = new CommonConstants.LadderTagAddressInfo();

                objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                objLadderOperandInfo.strOperandText = strAddressRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                objLadderOperandInfo.intObjectID = (int)ObjectID;
                objLadderOperandInfo.intTableSize = intDataSize;

                objList.Add(objLadderOperandInfo);
            }

            if (IsOperandABSupported() || IsOperandABCSupported())
            {
                if (intAddressTypeRegB == 0)
                {
                    objLadderOperandInfo = new CommonConstants.LadderTagAddressInfo();

                    objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                    objLadderOperandInfo.strOperandText = strAddressRegB;
                    objLadderOperandInfo.intOperandNumber = 1;
                    objLadderOperandInfo.intShapeID = (int)_shapeID;
                    objLadderOperandInfo.InstType = _InstType;
                    objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                    objLadderOperandInfo.intObjectID = (int)ObjectID;
                    objLadderOperandInfo.intTableSize = intDataSize;

                    objList.Add(objLadderOperandInfo);
                }

                if (IsOperandABCSupported())
                {
                    if (intAddressTypeRegC == 0)
                    {
                        objLadderOperandInfo = new CommonConstants.LadderTagAddressInfo();

                        objLadderOperandInfo.intOperandType = (int)LadderOperandType.LADDEROPERANDTYPE_TAG;
                        objLadderOperandInfo.strOperandText = strAddressRegC;
                        objLadderOperandInfo.intOperandNumber = 2;
                        objLadderOperandInfo.intShapeID = (int)_shapeID;
                        objLadderOperandInfo.InstType = _InstType;
                        objLadderOperandInfo.intBytes = (int)DataTypes.WORD_SIZE;

                        objLadderOperandInfo.intObjectID = (int)ObjectID;
                        objLadderOperandInfo.intTableSize = intDataSize;

                        objList.Add(objLadderOperandInfo);
                    }
                }
            }
        }
        
        /// <summary>
        /// Which 0 gives the left connection point and 1 the right, both half a cell below the top.
        /// Any other value gives the left point.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            // these are selectors which allow the Deleting Ladder Segment to work 
            // these may not be actual points..only representative one

            int colwd = CommonConstants.objRungManager.CellWidth;
            // The connection points use the rung manager's cell height, not the 35- or 40-pixel
            // row that Draw switches to.
            int rowht = CommonConstants.objRungManager.CellHeight;

            Point p1 = new Point();
            Point p2 = new Point();

            p1.X = this.Rectangle().X;
            p1.Y = this.Rectangle().Y + rowht / 2;

            p2.X = this.Rectangle().Right;
            p2.Y = this.Rectangle().Y + rowht / 2;

            switch (Which)
            {
                case 0:
                    return p1;
                case 1:
                    return p2;
            }
            return p1;
        }


        /// <summary>
        /// Types that show a "( n=size )" line.
        /// </summary>
        public bool IsTableSizeSupported()
        {
            // All six table-size types also appear in one of the operand-count lists, so their "(
            // n=… )" line is always positioned by one of Draw's branches.
            if (InstType == InstructionType.MOV_AVG ||
                InstType == InstructionType.MAX_VAL ||
                InstType == InstructionType.MIN_VAL ||
                InstType == InstructionType.AVG_VAL ||
                InstType == InstructionType.FUNCTN_GENERATOR ||
                InstType == InstructionType.DIRECT_IO)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Types with three operands: A, B and a result.
        /// </summary>
        public bool IsOperandABCSupported()
        {
            // These eleven types use the three-operand layout. The three operand-count lists share
            // no type, so each type gets exactly one layout.
            if (_InstType == InstructionType.MOV_AVG ||
                _InstType == InstructionType.DIGITAL_FILTER ||
                _InstType == InstructionType.REAL_PID ||
                _InstType == InstructionType.REAL_PID1 ||
                _InstType == InstructionType.REAL_PID2 ||
                _InstType == InstructionType.UPP_LIMIT ||
                _InstType == InstructionType.LOW_LIMIT ||
                _InstType == InstructionType.FUNCTN_GENERATOR ||
                _InstType == InstructionType.EXP_DATA_TRANSFER ||
                _InstType == InstructionType.SP_MOD_DATA_READ ||
                _InstType == InstructionType.SP_MOD_DATA_WRITE)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Types with two operands, A and B.
        /// </summary>
        public bool IsOperandABSupported()
        {
            // These three types use the two-operand layout and also show a table size.
            if ( _InstType == InstructionType.MAX_VAL ||
                _InstType == InstructionType.MIN_VAL ||
                _InstType == InstructionType.AVG_VAL)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The only type with a single operand.
        /// </summary>
        public bool IsOperandASupported()
        {
            // DIRECT_IO is the one-operand type. Its default operand A is "XW0000".
            if (_InstType == InstructionType.DIRECT_IO)
                return true;
            else
                return false;
        }
    }
}
