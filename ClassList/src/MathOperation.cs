/*
 * Models one arithmetic or logic box of a ladder diagram, with two source operands A and B and a
 * result operand C, each either a direct register address or a constant. Draw lays the box out
 * and, as a side effect, caches the hit rectangles that the click, find, zoom and list methods
 * read, so those methods reflect the most recent paint. WriteInstruction and ReadInstruction move
 * the operand fields through a file in one fixed order, and the data type decides how constants
 * are encoded. The monitor list methods decide which addresses are polled or written and at what
 * size. RefreshTagValues and the tag methods keep live values, tag IDs, names and addresses in
 * step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Resources;
using Microsoft.VisualBasic;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// Marks the type for .NET runtime serialization, which takes every instance field, including
    /// the cached hit rectangles and live values; the hand-written file layout in WriteInstruction
    /// is a separate path.
    /// </summary>
    [Serializable()]
    public class MathOperation : LadderInstruction
    {
        #region Fields
        /// <summary>
        /// Operand A, the first source. Its address type is compared with DIRECT_TYPE and
        /// CONSTANT_TYPE throughout, and decides whether the address or a constant is drawn and
        /// whether the operand is offered to the tag lists.
        /// </summary>
        private string _strAddressRegA;
        /// <summary>
        /// Comment text saved and read with operand A; the constructors set it to a placeholder,
        /// and Draw does not show it.
        /// </summary>
        private string _strCommentRegA;
        /// <summary>
        /// Tag name shown in parentheses after A's address; the read, rename and binding methods
        /// keep it in step with _intTagIDRegA.
        /// </summary>
        private string _strTagNameRegA;
        private int _intAddressTypeRegA;
        /// <summary>
        /// Integer constant of A, used when A is not direct and the data type is not float; only 32
        /// bits of it reach the file.
        /// </summary>
        private Int64 _intConstantA;
        /// <summary>
        /// Index mode of A. INDIRECT_NORMAL draws the bare address, while the I, J and K modes
        /// append "+I", "+J" or "+K".
        /// </summary>
        private int _intIndexTypeA;
        /// <summary>
        /// Tag ID bound to A, or -1 when none; ReadInstruction and the binding methods keep it
        /// consistent with the address and name.
        /// </summary>
        private int _intTagIDRegA;
        /// <summary>
        /// Last value shown under A. It is refilled from the data monitor store on each offline or
        /// online-edit paint, and by RefreshTagValues otherwise. It is never written to the file.
        /// </summary>
        private double _doubleTagValueRegA;
        /// <summary>
        /// Float form of A's constant, used instead of _intConstantA whenever the data type equals
        /// REGISTER_TYPE_FLOAT, in drawing, saving, reading and editing.
        /// </summary>
        private float _floatConstantA;
        /// <summary>
        /// Operand B, the second source, with the same set of fields and rules as A.
        /// </summary>
        private string _strAddressRegB;
        private string _strCommentRegB;
        private string _strTagNameRegB;
        private int _intAddressTypeRegB;
        private Int64 _intConstantB;
        private int _intIndexTypeB;
        private int _intTagIDRegB;
        private double _doubleTagValueRegB;
        private float _floatConstantB;
        /// <summary>
        /// Operand C, the result. It has no float constant field, so a constant result is always
        /// handled as an integer.
        /// </summary>
        private string _strAddressRegC;
        private string _strCommentRegC;
        private string _strTagNameRegC;
        private int _intAddressTypeRegC;
        private Int64 _intConstantC;
        private int _intIndexTypeC;
        private int _intTagIDRegC;
        private double _doubleTagValueRegC;
        /// <summary>
        /// Font size chosen by the last Draw; it is handed out with click and operand info so an
        /// editor can match the drawn text.
        /// </summary>
        private int _intOperandFontSize;
        /// <summary>
        /// Data type of the instruction. Value 1 is saved as a signed dword, REGISTER_TYPE_FLOAT as
        /// a float and any other value as an unsigned dword. Float also selects the F suffix and
        /// the float constants.
        /// </summary>
        private int _intDataType;
        /// <summary>
        /// Data size, compared with DATA_SIZE_2_BYTES and DATA_SIZE_4_BYTES. It picks the W or DW
        /// suffix, the label offset, the polled second word and which tag byte counts may bind.
        /// </summary>
        private int _intDataSize;

        #endregion
        #region PublicProperties
        /// <summary>
        /// These accessors store and return fields with no checks. Changing an address through them
        /// leaves the tag ID and name as they were; the binding and rename methods further down
        /// keep those in step.
        /// </summary>
        public string strAddressRegA
        {
            get { return _strAddressRegA; }
            set
            { _strAddressRegA = value; }
        }

        public string strCommentRegA
        {
            get { return _strCommentRegA; }
            set
            { _strCommentRegA = value; }

        }

        public string strTagNameRegA
        {
            get { return _strTagNameRegA; }
            set
            { _strTagNameRegA = value; }

        }
            

        public int intAddressTypeRegA
        {
            get { return _intAddressTypeRegA; }
            set
            { _intAddressTypeRegA = value; }
        }

        public Int64 intConstantA
        {
            get { return _intConstantA; }
            set
            { _intConstantA = value; }
        }

        /// <summary>
        /// Single is the same type as float, so this exposes _floatConstantA unchanged.
        /// </summary>
        public Single floatConstantA
        {
            get { return _floatConstantA; }
            set { _floatConstantA = value; }
        }

        public int intIndexTypeA
        {
            get { return _intIndexTypeA; }
            set
            { _intIndexTypeA = value; }
        }

        public int intTagIDRegA
        {
            get { return _intTagIDRegA; }
            set
            { _intTagIDRegA = value; }
        }

        public string strAddressRegB
        {
            get { return _strAddressRegB; }
            set
            { _strAddressRegB = value; }
        }

        public string strCommentRegB
        {
            get { return _strCommentRegB; }
            set
            { _strCommentRegB = value; }
        }

        public string strTagNameRegB
        {
            get { return _strTagNameRegB; }
            set
            { _strTagNameRegB = value; }
        }

        public int intAddressTypeRegB
        {
            get { return _intAddressTypeRegB; }
            set
            { _intAddressTypeRegB = value; }
        }

        public Int64 intConstantB
        {
            get { return _intConstantB; }
            set
            { _intConstantB = value; }
        }

        public Single floatConstantB
        {
            get { return _floatConstantB; }
            set { _floatConstantB = value; }
        }
        public int intIndexTypeB
        {
            get { return _intIndexTypeB; }
            set
            { _intIndexTypeB = value; }
        }
        public int intTagIDRegB
        {
            get { return _intTagIDRegB; }
            set
            { _intTagIDRegB = value; }
        }

        public string strAddressRegC
        {
            get { return _strAddressRegC; }
            set
            { _strAddressRegC = value; }
        }

        public string strCommentRegC
        {
            get { return _strCommentRegC; }
            set
            { _strCommentRegC = value; }
        }

        public string strTagNameRegC
        {
            get { return _strTagNameRegC; }
            set
            { _strTagNameRegC = value; }
        }

        public int intAddressTypeRegC
        {
            get { return _intAddressTypeRegC; }
            set
            { _intAddressTypeRegC = value; }
        }

        public Int64 intConstantC
        {
            get { return _intConstantC; }
            set
            { _intConstantC = value; }
        }
        public int intIndexTypeC
        {
            get { return _intIndexTypeC; }
            set
            { _intIndexTypeC = value; }
        }
        public int intTagIDRegC
        {
            get { return _intTagIDRegC; }
            set
            { _intTagIDRegC = value; }
        }
        /// <summary>
        /// Changing the data type changes how constants are saved and read, so it must match the
        /// type the file was written with.
        /// </summary>
        public int intDataType
        {
            get { return _intDataType; }
            set
            { _intDataType = value; }
        }
        /// <summary>
        /// Setting the size moves no operands and changes no tag IDs; afterwards
        /// SetTagIDForOperandAddress accepts only tags whose byte count matches it.
        /// </summary>
        public int intDataSize
        {
            get { return _intDataSize; }
            set
            { _intDataSize = value; }
        }


        #endregion
        #region privateVariables

        /// <summary>
        /// Hit areas cached by Draw in drawing coordinates, one address area and one name area per
        /// operand. They start empty, and an empty Rectangle contains no point, so clicks and finds
        /// miss until the first paint.
        /// </summary>
        private Rectangle _rectAddressOperand1 = new Rectangle();
        private Rectangle _rectTagNameOperand1 = new Rectangle();
        private Rectangle _rectAddressOperand2 = new Rectangle();
        private Rectangle _rectTagNameOperand2 = new Rectangle();
        private Rectangle _rectAddressOperand3 = new Rectangle();
        private Rectangle _rectTagNameOperand3 = new Rectangle();
        #endregion
         #region Constructor
        //Constructor used in newshape
        public MathOperation(int DrawMode, Point ptTL, Point ptBR, InstructionType Type) :base (DrawMode,Type)
         {
            // Draw places the labels relative to _shapeTL and the box, so the corners must be set
            // before the first paint.
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.MATH;
            // The defaults are three different registers, D00000, D00002 and D00004, all direct
            // with no index, so a new box shows addresses rather than constants.
            _strAddressRegA = "D00000";
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            // -1 marks A as bound to no tag; SetTagIDForOperandAddress or a name lookup can bind
            // it later.
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            _strAddressRegB = "D00002";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;
            _strAddressRegC = "D00004";
            _intAddressTypeRegC = 0;
            _intConstantC = 0;
            _intIndexTypeC = 0;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0;
            // Default type and size depend on the instruction. DIV double word is type 0 with 4
            // bytes; EXP is float with 4 bytes; all others are type 1 with 2 bytes.
            if (_InstType == InstructionType.Division_DoubleWord)
            {
            	_intDataType = 0;
            	_intDataSize = CommonConstants.DATA_SIZE_4_BYTES;
            }
            else if (_InstType == InstructionType.EXPONENTIAL)
            {
            	_intDataType  = CommonConstants.REGISTER_TYPE_FLOAT;
            	_intDataSize = CommonConstants.DATA_SIZE_4_BYTES;
            }
            else
            {
            	_intDataType = 1;
            	_intDataSize = CommonConstants.DATA_SIZE_2_BYTES;
            }
            // The float constants start at zero through the properties, which write the same
            // fields.
            floatConstantA = 0;
            floatConstantB = 0;
            // The operand comments get fixed placeholder text; they are saved and read together
            // with the operands.
            _strCommentRegA = "( A )";
            _strCommentRegB = "( B )";
            _strCommentRegC = "( Result )";
         }

        //Copy Constructor
        public MathOperation(int DrawMode,MathOperation obj) : base(DrawMode,obj._InstType)
        {
            // Copies every operand field, the data type and size, and all three names. The hit
            // rectangles and font size are not copied, so the copy has no clickable areas until it
            // is drawn.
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
            _floatConstantA = obj._floatConstantA;
            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;
            _doubleTagValueRegB = obj._doubleTagValueRegB;
            _floatConstantB = obj._floatConstantB;
            _strAddressRegC = obj._strAddressRegC;
            _strCommentRegC = obj._strCommentRegC;
            _intAddressTypeRegC = obj._intAddressTypeRegC;
            _intConstantC = obj._intConstantC;
            _intIndexTypeC = obj._intIndexTypeC;
            _intTagIDRegC = obj._intTagIDRegC;
            _doubleTagValueRegC = obj._doubleTagValueRegC;
            _intDataType = obj._intDataType;
            _intDataSize = obj._intDataSize;
            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;
            _strTagNameRegC = obj._strTagNameRegC;

         }

        //Constructor used in other situations
        public MathOperation(int startX,int startY,int endX,int endY) 
        {
            // Besides the corners, z-level, live values and shape ID, every field keeps its C#
            // default. Strings are therefore null, and tag IDs, address types, data type and size
            // are 0 rather than the -1 and placeholder values the other constructors set.
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _doubleTagValueRegA = 0;
            _doubleTagValueRegB = 0;
            _doubleTagValueRegC = 0;
            _shapeID = DrawingObjects.MATH;

         }
        /// <summary>
        /// Builds the instruction from uploaded controller data. Tag IDs start at -1 and names
        /// empty, so tags must be bound afterwards from the addresses.
        /// </summary>
        public MathOperation(int DrawMode, Point ptTL, Point ptBR,CommonConstants.LadderUploadInfo s_obj) : base(DrawMode,(InstructionType)s_obj.InstrType)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
          
            _shapeID = DrawingObjects.MATH;
            // Addresses, address types, constants and index types come straight from the uploaded
            // record; nothing here checks them against the data type.
            _strAddressRegA = s_obj.strOprand1;
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _intConstantA = s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            // The float constants are taken as uploaded even when the data type is not float; Draw
            // and WriteInstruction use them only when it is.
            _floatConstantA = s_obj.floatConstant1;
            _strAddressRegB = s_obj.strOprand2;
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;
            _floatConstantB = s_obj.floatConstant2;
            _strAddressRegC = s_obj.strOprand3;
            _intAddressTypeRegC = s_obj.AddressTypeOprand3;
            _intConstantC = s_obj.Constant3;
            _intIndexTypeC = s_obj.IndexType3;
            _intTagIDRegC = -1;
            _doubleTagValueRegC = 0;
            // Type and size come from the upload rather than from the per-instruction defaults of
            // the first constructor, so a Division_DoubleWord record keeps whatever type it
            // carries.
            _intDataType = s_obj.DataType;
            _intDataSize = s_obj.DataSize;
            _strCommentRegA = "( A )";
            _strCommentRegB = "( B )";
            _strCommentRegC = "( Result )";
            _strTagNameRegA = "";
            _strTagNameRegB = "";
            _strTagNameRegC = "";
        }

        #endregion
        #region Functions
        /// <summary>
        /// Paints the box, the connecting stubs, the mnemonic, and for each operand its address or
        /// constant, its tag name and its live value. It also records the hit rectangles that the
        /// click, find and zoom methods use. Those methods see stale rectangles until Draw has run
        /// once.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            // Locals shared by the three operand sections. intY, Yy3, SizeValue and
            // objStringFormat are reused and overwritten section by section, so each section
            // depends on the values the one before left behind.
            int intSize;
            int intY=0;
            int intCellWidth;
            int intCellheight;
            int Yy3=0;
            int xx=0;
            int R = 6;//this is shape width margin
            string strDataType = "";

            SizeF SizeValue;
            SizeF ValueSize;
            Rectangle objRectangle;
            StringFormat objStringFormat;
            string strText="";
            string strT1="";
            
            // Cell size comes from the shared rung manager. Two cell widths make the value and
            // result columns, and half a cell height is where the stubs meet the rung.
            intCellWidth = CommonConstants.objRungManager.CellWidth;
            intCellheight = CommonConstants.objRungManager.CellHeight;

            Point A=new Point();
            Point B=new Point();
            Point C=new Point();
            Point D = new Point();

            // A to B is the left stub and C to D the right one, half a cell below the top. For
            // example, with the box at Y=100 and a 40-pixel cell, both stubs run at Y=120.
            A.X = Rectangle().X;
            A.Y = Rectangle().Y + intCellheight / 2;
            B.X = A.X + R;
            B.Y = A.Y;
            C.X = Rectangle().Right - R;
            C.Y = Rectangle().Y + intCellheight / 2;
            D.X = C.X + R;
            D.Y = C.Y;

            //Break Point 
            if (CommonConstants.g_debugMode > 0)
            {
                Pen objPen = null;
                int width=8;
                int height=8;

                SolidBrush CyanBrush = new SolidBrush(Color.Yellow);
                SolidBrush RedBrush = new SolidBrush(Color.Red);

                // The step highlight starts 2 pixels in from the top-left corner and, being only 2
                // pixels narrower than the shape, ends on its right and bottom edges. For example,
                // a shape from (0,0) to (100,60) is filled from (2,2) with size 98 by 58.
                int CyanRectangleX = _shapeTL.X + 2;
                int CyanRectangleY = _shapeTL.Y + 2;

                int redRectageX = _shapeBR.X - _shapeTL.X - 2;
                int redRectangleY = _shapeBR.Y - _shapeTL.Y - 2;
               
                Point BreakPointLocation = new Point();
                objPen = new Pen(Color.Black, 1);
                // The breakpoint circle is 8 by 8, centred on the middle of the highlight width
                // and starting 4 pixels below the top. With the shape above, its box starts at
                // (45,4): 0 + 98/2 - 4 = 45 and 0 + 8 - 4 = 4.
                BreakPointLocation.X = _shapeTL.X + redRectageX / 2 - width / 2;
                BreakPointLocation.Y = _shapeTL.Y + 8 - height / 2;
                // The step fill and the breakpoint dot are drawn only while the debug mode value
                // is above zero, and each only when its own flag is set.
                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(CyanBrush, CyanRectangleX, CyanRectangleY, redRectageX, redRectangleY);
                }
                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(objPen, BreakPointLocation.X, BreakPointLocation.Y, width, height);
                    pGraphics.FillEllipse(RedBrush, BreakPointLocation.X, BreakPointLocation.Y, width, height);
                }
                // Brushes and the pen are created on each paint and released straight after use,
                // since each holds a GDI handle.
                CyanBrush.Dispose();
                RedBrush.Dispose();
                objPen.Dispose();
           }

            //Draw Operands
            intSize = (int) (pGraphics.PageScale * 10) - (int) (2 * pGraphics.PageScale);
            // The font size and base offset depend on the primary screen width. Widths over 800
            // pixels take the larger size. The intSize computed just above is always overwritten
            // here.
            int screenRes = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (screenRes > 800)
            {
                //1024 screen res
                intSize = (int)(pGraphics.PageScale * 8);
                intY = 40;
            }
            else
            {
                //800 screen res
                intSize = (int)(pGraphics.PageScale * 7);
                intY = 35;
            }
            // The cast to int truncates. For example, a page scale of 1.3 on a wide screen gives
            // 10.4, so the text is drawn at size 10.
            Font drawFont = new Font("MS Sans Serif", intSize);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            // Live values are drawn in their own colour so they stand apart from the addresses and
            // names drawn in black.
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            Pen pPen = null ;
            // Offline and in online edit, values are pulled from the data monitor store on each
            // paint. In online mode they come only through RefreshTagValues, and the pen turns to
            // the function-block colour while the controller link is up.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    pPen = new Pen(Color.Black, 1);
                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                    _doubleTagValueRegC = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegC);
                    break;
                case LadderEditorMode.MODE_ONLINE:
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        pPen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    }
                    else
                    {
                        pPen = new Pen(Color.Black, 1);
                    }
                    break;
            }
            // The body is inset by R (6) on each side; the stubs A-B and C-D fill that margin. For
            // example, with a box 100 wide at X=0, the body runs from 6 to 94, the left stub from
            // 0 to 6, and the right stub from 94 to 100.
            pGraphics.DrawRectangle(pPen, Rectangle().X + R, Rectangle().Y + 2, Rectangle().Width - R * 2, Rectangle().Height - 4);
            pGraphics.DrawLine(pPen, A, B);
            pGraphics.DrawLine(pPen, C, D);

            // Suffix rules: float is always F; otherwise 2 bytes gives W and 4 bytes gives DW. Any
            // other size leaves the suffix empty, for example "ADD-".
            switch (intDataSize)
            {
            	case CommonConstants.DATA_SIZE_2_BYTES:
            		if(intDataType == CommonConstants.REGISTER_TYPE_FLOAT)strDataType = "F"; else strDataType = "W";
            		break;
            		
            	case CommonConstants.DATA_SIZE_4_BYTES:
            		if(intDataType == CommonConstants.REGISTER_TYPE_FLOAT)strDataType = "F"; else strDataType = "DW";
            		break;
            }
 
            // The mnemonic is the instruction family plus the suffix. For example, Multiplication
            // with 4 bytes and a non-float type reads MUL-DW, and EXPONENTIAL with its float
            // default reads EXP-F. Both division types share DIV, and a type not listed leaves the
            // label empty.
            switch (InstType)
            {
            	case InstructionType.Addition:
            		strText = "ADD-" + strDataType;
            		break;
            	
            	case InstructionType.Subtraction:
            		strText = "SUB-" + strDataType;
            		break;
            		
            	case InstructionType.Multiplication:
            		strText = "MUL-" + strDataType;
            		break;
            		
            	case InstructionType.Division:
            	case InstructionType.Division_DoubleWord:
            		strText = "DIV-" + strDataType;
            		break;
            		
            	case InstructionType.AddC:
            		strText = "ADDC-" + strDataType;
            		break;
            		
            	case InstructionType.SubC:
            		strText = "SUBC-" + strDataType;
            		break;
            
            	case InstructionType.AND:
            		strText = "AND-" + strDataType;
            		break;
            	case InstructionType.OR:
            		strText = "OR-" + strDataType;
            		break;
            	case InstructionType.EXOR:
            		strText = "EXOR-" + strDataType;
            		break;
            	 case InstructionType.EXPONENTIAL:
            		strText = "EXP-" + strDataType;
            		break;
            }
            // The label is centred on the middle of the box. With top 100, height 60 and a text
            // height of 13, intY is 100 + 30 - 6 = 124, and the label rectangle starts 4 lower, at
            // 128.
            SizeValue = pGraphics.MeasureString(strText, drawFont);
            intY = (Rectangle().Top) + Rectangle().Height / 2 - Convert.ToInt32(SizeValue.Height) / 2;
            // 4-byte labels are shifted 10 pixels further right than 2-byte ones, from +2 to +12.
            if (intDataSize == CommonConstants.DATA_SIZE_4_BYTES)objRectangle = new Rectangle(_shapeTL.X + 12, intY + 4, Rectangle().Width , Convert.ToInt32(SizeValue.Height));
            else objRectangle = new Rectangle(_shapeTL.X + 2, intY + 4, Rectangle().Width , Convert.ToInt32(SizeValue.Height));
            // The label is centred inside a rectangle as wide as the box, so the +2 or +12 offset
            // shifts its visible centre by the same amount.
            objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;
            pGraphics.DrawString(strText, drawFont, blackBrush, objRectangle, objStringFormat);

            Yy3 = (int) SizeValue.Height;

            //Operand A
            string strValue = "";
            // A direct operand shows its address, with "+I", "+J" or "+K" added for those index
            // modes; for example, D00010 with the J mode reads D00010+J. An index value in none of
            // the cases leaves the empty string set above.
            if (_intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
            {
                if (intIndexTypeA == CommonConstants.INDIRECT_NORMAL)
                    strValue = strAddressRegA;
                else
                {
                    switch (intIndexTypeA)
                    {
                        case CommonConstants.INDIRECT_MODE_I_TYPE: strValue = strAddressRegA + "+I"; break;
                        case CommonConstants.INDIRECT_MODE_J_TYPE: strValue = strAddressRegA + "+J"; break;
                        case CommonConstants.INDIRECT_MODE_K_TYPE: strValue = strAddressRegA + "+K"; break;
                    }
                }
            }
            else
            {
            	// A constant shown with size argument 1 when the data type is float. Integer
            	// constants print with the default ToString.
            	if(intDataType == CommonConstants.REGISTER_TYPE_FLOAT) strValue = FormatTagValueString(intDataType,1,_floatConstantA); else strValue = intConstantA.ToString();
            }
            // Operand text is drawn top-left aligned in its rectangle, unlike the centred
            // mnemonic.
            SizeValue = pGraphics.MeasureString(strValue, drawFont);
            objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Near;
            Yy3 = (int)SizeValue.Height;

            // A is drawn half a text line above the centre. With the numbers above, intY is 124
            // and the text rectangle starts at 124 - 6 = 118; its width is half the box minus 5.
            intY = (Rectangle().Top) + Rectangle().Height / 2 - Convert.ToInt32(SizeValue.Height) / 2;
            objRectangle = new Rectangle(Rectangle().Left + 1 + R, intY - Yy3 / 2, Rectangle().Width / 2 - 5, Convert.ToInt32(SizeValue.Height));
            pGraphics.DrawString(strValue, drawFont, blackBrush, objRectangle, objStringFormat);
            // Hit rectangles are widened to at least 35 pixels so that short addresses and
            // constants remain clickable. Text is drawn before the widening, so the visible text
            // is not affected.
            if ((int)SizeValue.Width < 30)
            {
                //adjust min size
                SizeValue.Width = 35;
            }
            // The hit area keeps the drawn rectangle's position and height but takes the measured
            // text width, so a 52-pixel address gets a 52-pixel area rather than half the box.
            _rectAddressOperand1 = objRectangle;
            _rectAddressOperand1.X = objRectangle.X;
            _rectAddressOperand1.Width = (int) SizeValue.Width;
            _intOperandFontSize = intSize;
            // Publishes A's text and rectangle to the shared operand info on every paint. Only
            // operand A is recorded there.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderInstructionOperandNumber.NUM_A;
            // These fields are shared, so a later paint of another MathOperation overwrites them;
            // they describe the A operand of whichever box was drawn last.
            CommonConstants.objLadderOperandInfo.strOperandText = strValue;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            // Draw Tag Name
            objRectangle = new Rectangle(Rectangle().Left + R + (int)SizeValue.Width + 4, intY - Yy3 / 2, Rectangle().Width / 4  + 6, Convert.ToInt32(SizeValue.Height));
            // A1 Tag Name 
            strText = "";
            // Tag names are shown, and given a hit area, only for direct operands. For constants
            // the name rectangle is collapsed to zero size, so Contains never matches it.
            if( _intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
            {
                // A null name leaves strText empty, but the 40-pixel minimum below still gives the
                // operand a clickable name area.
                if (_strTagNameRegA != null)
                {
                    strText = "( ";
                    strText += GetDisplayTagNameString(_strTagNameRegA);
                    strText += " )";
                }
                SizeValue = pGraphics.MeasureString(strText, drawFont);
                if ((int)SizeValue.Width < 40)
                {
                    //adjust min size
                    SizeValue.Width = 40;
                }
                _rectTagNameOperand1 = objRectangle;
                // The name rectangle is pulled left by 3 pixels on wide screens and by 5 on narrow
                // ones, matching the different font sizes.
                if (screenRes > 800)
                    _rectTagNameOperand1.X = objRectangle.X - 3;
                else
                    _rectTagNameOperand1.X = objRectangle.X - 5;
                // The name hit area is 6 pixels wider than the text. A 52-pixel name gives 58, and
                // an empty one gives 40 + 6 = 46.
                _rectTagNameOperand1.Width = (((int)SizeValue.Width) + 6);
                pGraphics.DrawString(strText, drawFont, blackBrush, _rectTagNameOperand1, objStringFormat);
            }
            else
            {
                _rectTagNameOperand1.Width = 0;
                _rectTagNameOperand1.Height = 0;
            }

            // Show only First Register.... not Next registers
            strT1 = "";
            // No value is shown while the address is still the default placeholder. "!" replaces
            // the value when online without controller communication.
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    //Online
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        strT1 += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegA);
                    }
                    else
                    {
                        strT1 += "!";
                    }
                }
                else
                {
                    //offline, online edit
                    strT1 += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegA);
                }
                // Constants get no live-value line. The string is cleared after formatting so the
                // layout still runs.
                if (_intAddressTypeRegA == CommonConstants.CONSTANT_TYPE) strT1 = "";

                ValueSize = pGraphics.MeasureString(strT1, drawFont);
                // The value sits at the top of the box, centred over two cell widths that start at
                // the margin; with 64-pixel cells it spans 128 pixels. Its height comes from the
                // last measurement held in SizeValue.
                objRectangle = new Rectangle(Rectangle().Left + R, Rectangle().Top + 1, intCellWidth * 2, Convert.ToInt32(SizeValue.Height));
                objStringFormat.Alignment = StringAlignment.Center;
                pGraphics.DrawString(strT1, drawFont, valueBrush, objRectangle, objStringFormat);
            }

            // B1
            if (_intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                if (intIndexTypeB == CommonConstants.INDIRECT_NORMAL)
                    strValue = strAddressRegB;
                else
                {
                    switch (intIndexTypeB)
                    {
                        case CommonConstants.INDIRECT_MODE_I_TYPE: strValue = strAddressRegB + "+I"; break;
                        case CommonConstants.INDIRECT_MODE_J_TYPE: strValue = strAddressRegB + "+J"; break;
                        case CommonConstants.INDIRECT_MODE_K_TYPE: strValue = strAddressRegB + "+K"; break;
                    }
                }
            }
            else
            {
            	// B's float constant uses the same size argument 1 as A's, so both constants look
            	// alike.
            	if(intDataType == CommonConstants.REGISTER_TYPE_FLOAT) strValue = FormatTagValueString(intDataType,1, _floatConstantB); else strValue = intConstantB.ToString(); 
            }
            SizeValue = pGraphics.MeasureString(strValue, drawFont);
            Yy3 = (int)SizeValue.Height;
            objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Near;

            // B's text is anchored to the bottom. With the bottom at 160 and a 13-pixel line, it
            // starts at 160 - 13 - 2 = 145.
            objRectangle = new Rectangle(Rectangle().Left + 1 + R, Rectangle().Bottom - Yy3 - 2, Rectangle().Width / 2 - 5, Convert.ToInt32(SizeValue.Height));
            pGraphics.DrawString(strValue, drawFont, blackBrush, objRectangle, objStringFormat);
            if ((int)SizeValue.Width < 30)
            {
                //adjust min size
                SizeValue.Width = 35;
            }
            _rectAddressOperand2 = objRectangle;
            _rectAddressOperand2.X = objRectangle.X;
            _rectAddressOperand2.Width = (int)SizeValue.Width;

             // Draw TagNames
             objRectangle = new Rectangle(Rectangle().Left + R + (int)SizeValue.Width + 4, Rectangle().Bottom - Yy3 - 2, Rectangle().Width / 4 + 6, Convert.ToInt32(SizeValue.Height));
             // B1 Tag Name
             strText = "";
             if( _intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                if (_strTagNameRegB != null)
                {
                    strText = "( ";
                    strText += GetDisplayTagNameString(_strTagNameRegB);
                    strText += " )";
                }
                SizeValue = pGraphics.MeasureString(strText, drawFont);
                if ((int)SizeValue.Width < 40)
                {
                    //adjust min size
                     SizeValue.Width = 40;
                }
                // B's name uses the same placement, offsets and minimum widths as A's, measured
                // from B's address hit width.
                _rectTagNameOperand2 = objRectangle;
                if (screenRes > 800)
                    _rectTagNameOperand2.X = objRectangle.X - 3;
                else
                    _rectTagNameOperand2.X = objRectangle.X - 5;
                _rectTagNameOperand2.Width = (((int)SizeValue.Width) + 6);
                 pGraphics.DrawString(strText, drawFont, blackBrush, _rectTagNameOperand2, objStringFormat);
            }
            else
            {
                _rectTagNameOperand2.Width = 0;
                _rectTagNameOperand2.Height = 0;
            }

            //Value of B
            strT1 = "";
            if ( strAddressRegB != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    //Online
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        // For Division_DoubleWord, B is displayed as a 2-byte value of type 0, not
                        // with the instruction's own type and size.
                        if (InstType == InstructionType.Division_DoubleWord)  strT1 += FormatTagValueString(0, CommonConstants.DATA_SIZE_2_BYTES , _doubleTagValueRegB);
                        else    strT1 += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegB);
                    }
                    else
                    {
                        strT1 += "!";
                    }
                }
                else
                {
                    if (InstType == InstructionType.Division_DoubleWord)  strT1 += FormatTagValueString(0, CommonConstants.DATA_SIZE_2_BYTES , _doubleTagValueRegB);
                    else    strT1 += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegB);
                }
                ValueSize = pGraphics.MeasureString(strT1, drawFont);

                // intY still holds the centre line computed for A, so B's value is drawn just
                // below the middle. With intY 124 and a 13-pixel line, it starts at 124 + 6 = 130.
                objRectangle = new Rectangle(Rectangle().Left + R, intY + Yy3 / 2, intCellWidth * 2 , Convert.ToInt32(SizeValue.Height));

                if (_intAddressTypeRegB == CommonConstants.CONSTANT_TYPE) strT1 = "";

                objStringFormat.Alignment = StringAlignment.Center;
                pGraphics.DrawString(strT1, drawFont, valueBrush, objRectangle, objStringFormat);
            }

            // C1
            if (_intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                if (intIndexTypeC == CommonConstants.INDIRECT_NORMAL)
                    strValue = strAddressRegC;
                else
                {
                    switch (intIndexTypeC)
                    {
                        case CommonConstants.INDIRECT_MODE_I_TYPE: strValue = strAddressRegC + "+I"; break;
                        case CommonConstants.INDIRECT_MODE_J_TYPE: strValue = strAddressRegC + "+J"; break;
                        case CommonConstants.INDIRECT_MODE_K_TYPE: strValue = strAddressRegC + "+K"; break;
                    }
                }
            }
            else
            {
                // The result is never a float constant, so it always shows the integer constant.
                strValue = intConstantC.ToString();
            }
            SizeValue = pGraphics.MeasureString(strValue, drawFont);
            Yy3 = (int)SizeValue.Height;
            objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;
            int resultWidth = intCellWidth * 2;
            // The result text is centred vertically on the box, on the same middle line as the
            // mnemonic.
            intY = (Rectangle().Top) + Rectangle().Height / 2 - Convert.ToInt32(SizeValue.Height) / 2;
            objRectangle = new Rectangle(Rectangle().Right - resultWidth, intY, resultWidth, Convert.ToInt32(SizeValue.Height));
            pGraphics.DrawString(strValue, drawFont, blackBrush, objRectangle, objStringFormat);
            // The result hit area has a 40-pixel minimum and is re-centred on the drawn text. For
            // example, with a 64-wide cell centred at x=132 and text 20 wide, the rectangle runs
            // from 112 to 152.
            if ((int)SizeValue.Width < 30)
            {
                //adjust min size
                SizeValue.Width = 40;
            }
            _rectAddressOperand3 = objRectangle;
            xx = objRectangle.X + objRectangle.Width / 2;
            _rectAddressOperand3.X = xx - (int)SizeValue.Width / 2;
            _rectAddressOperand3.Width = (int)SizeValue.Width;
            //Draw C1 Tag Name
            SizeValue = pGraphics.MeasureString(_strTagNameRegC, drawFont);
            // C's name goes one text line below the result, centred in the same column, and is
            // shown without the parentheses that A and B use.
            objRectangle = new Rectangle(Rectangle().Right - resultWidth, intY + Yy3, resultWidth, Convert.ToInt32(SizeValue.Height));
            strText = "";
            if (_intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                if (_strTagNameRegC != null)
                {
                    strText += GetDisplayTagNameString(_strTagNameRegC);
                }
                // The name hit width is measured from the raw name, not from the display string
                // built above.
                SizeValue = pGraphics.MeasureString(_strTagNameRegC, drawFont);
                if ((int)SizeValue.Width < 40)
                {
                    //adjust min size
                    SizeValue.Width = 40;
                }
                _rectTagNameOperand3 = objRectangle;
                xx = objRectangle.X + objRectangle.Width / 2;
                _rectTagNameOperand3.X = xx - (int)SizeValue.Width / 2;
                _rectTagNameOperand3.Width = (int)SizeValue.Width;
                pGraphics.DrawString(strText, drawFont, blackBrush, _rectTagNameOperand3, objStringFormat);
            }
            else
            {
                _rectTagNameOperand3.Width = 0;
                _rectTagNameOperand3.Height = 0;
            }

            // C1 - Value
            strT1 = "";
            // C's value follows the same mode rules as A and B: nothing on the placeholder
            // address, and "!" online without controller communication.
            if (strAddressRegC != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    //Online
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        // The displayed result size follows the instruction. Multiply shows 4
                        // bytes; ADDC and SUBC show type 1 with 2 bytes; Division_DoubleWord shows
                        // type 0 with 2 bytes; all others use the instruction's own type and size.
                        if (InstType == InstructionType.Multiplication)
                        {
                            int intTemp = 0;
                            intTemp = CommonConstants.DATA_SIZE_4_BYTES ;

                            strT1 += FormatTagValueString(intDataType, intTemp, _doubleTagValueRegC);
                        }
                        else if (InstType == InstructionType.AddC || InstType == InstructionType.SubC)
                            strT1 += FormatTagValueString(1, CommonConstants.DATA_SIZE_2_BYTES, _doubleTagValueRegC);
                        else if (InstType == InstructionType.Division_DoubleWord)
                            strT1 += FormatTagValueString(0, CommonConstants.DATA_SIZE_2_BYTES , _doubleTagValueRegC);
                        else
                            strT1 += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegC);
                    }
                    else
                    {
                        strT1 += "!";
                    }

                }
                else
                {
                    //offline, online edit
                    if (InstType == InstructionType.Multiplication)
                    {
                        int intTemp = 0;
                        intTemp = CommonConstants.DATA_SIZE_4_BYTES ;

                        strT1 += FormatTagValueString(intDataType, intTemp, _doubleTagValueRegC);
                    }
                    else if (InstType == InstructionType.AddC || InstType == InstructionType.SubC)
                        strT1 += FormatTagValueString(1, CommonConstants.DATA_SIZE_2_BYTES, _doubleTagValueRegC);
                    else  if (InstType == InstructionType.Division_DoubleWord)
                        strT1 += FormatTagValueString(0, CommonConstants.DATA_SIZE_2_BYTES, _doubleTagValueRegC);
                    else
                        strT1 += FormatTagValueString(intDataType, intDataSize, _doubleTagValueRegC);
                }
                if (_intAddressTypeRegC == CommonConstants.CONSTANT_TYPE) strT1 = "";

                SizeValue = pGraphics.MeasureString(strT1, drawFont);
                // The result's value goes one line above the result text; with intY 124 and a
                // 13-pixel line, it starts at 111.
                objRectangle = new Rectangle(Rectangle().Right - resultWidth, intY - Yy3, resultWidth, Convert.ToInt32(SizeValue.Height));
                pGraphics.DrawString(strT1, drawFont, valueBrush, objRectangle, objStringFormat);
            }
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            pPen.Dispose();
        }
        /// <summary>
        /// Writes the instruction in the version 3 layout: common properties, data type, data size,
        /// then for A, B and C the tag's direct address, address, comment, address type, index type
        /// and constant, and finally the three tag names. ReadInstruction depends on this order.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // The base fields go first, so ReadInstruction can take them back with
            // ReadCommonProperties before anything specific to this instruction.
            WriteCommonProperties(pFilestream);
            // Type and size come before the operands, so a reader knows how to decode the
            // constants that follow.
            WriteWord(pFilestream, _intDataType);
            WriteWord(pFilestream, _intDataSize);
            // The tag is saved as a direct address derived from its ID, ahead of the address text;
            // ReadInstruction turns it back into an ID with GetTagIDFromDirectAddress.
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager );
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            // The constant encoding is chosen by data type and must match ReadInstruction. The
            // Int64 value is narrowed to 32 bits, so only the low 32 bits reach the file.
            if (_intDataType == 1) WriteDWord(pFilestream, (int) _intConstantA);
            else if (_intDataType == CommonConstants.REGISTER_TYPE_FLOAT) WriteFloat(pFilestream, _floatConstantA);
            else WriteDWordUINT(pFilestream, (uint)_intConstantA);
            WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);
            WriteWord(pFilestream, _intAddressTypeRegB);
            WriteWord(pFilestream, _intIndexTypeB);
            // B uses A's encoding. In an unchecked context, a constant of -5 is saved as the
            // signed dword -5 with type 1, but as 4294967291 through the uint cast for other
            // non-float types. A constant of 5000000000 keeps only its low 32 bits, 705032704.
            if (_intDataType == 1) WriteDWord(pFilestream, (int)_intConstantB);
            else if (_intDataType == CommonConstants.REGISTER_TYPE_FLOAT) WriteFloat(pFilestream, _floatConstantB);
            else WriteDWordUINT(pFilestream, (uint)_intConstantB);
            WriteTagDirectAddressFromTagID(_intTagIDRegC, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegC);
            WriteStringToFile(pFilestream, _strCommentRegC);
            WriteWord(pFilestream, _intAddressTypeRegC);
            WriteWord(pFilestream, _intIndexTypeC);
            // The result constant has no float branch, matching ReadInstruction.
            if (_intDataType == 1) WriteDWord(pFilestream, (int)_intConstantC);
            else WriteDWordUINT(pFilestream, (uint)_intConstantC);
            // The names close the record; readers of version 2 and later expect exactly three
            // strings here, in A, B, C order.
            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
            WriteStringToFile(pFilestream, _strTagNameRegC);
        }
        /// <summary>
        /// Reads the fields back in exactly the order WriteInstruction writes them. Files of
        /// version 3 or later carry data type and size straight after the common properties. Files
        /// of version 2 or earlier carry them after operand C. Tag names exist only from version 2
        /// onward.
        /// </summary>
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // This must mirror WriteCommonProperties, since every later read depends on the stream
            // position it leaves.
            ReadCommonProperties(pFilestream);
            // Data type and size must be known before the constants are read, because they decide
            // whether each constant is a signed dword, a float or an unsigned dword.
            if (Version >= 3)
            {
                _intDataType = ReadWord(pFilestream);
                _intDataSize = ReadWord(pFilestream);
            }
            // The tag ID is resolved from the direct address stored in the file. It is -1 when the
            // address maps to no tag; the name lookup further down then tries again.
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            // The address and comment strings follow the tag's direct address, matching the write
            // order.
            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            // Data type 1 means a signed dword, REGISTER_TYPE_FLOAT means a float, and any other
            // value means an unsigned dword. This must stay in step with WriteInstruction.
            if (_intDataType == 1) _intConstantA = ReadDWord(pFilestream);
            else if (_intDataType == CommonConstants.REGISTER_TYPE_FLOAT)  _floatConstantA = ReadFloat(pFilestream);
            else _intConstantA = ReadDWordUINT(pFilestream);
            _intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
            _intIndexTypeB = ReadWord(pFilestream);
            // For version 2 and older files the type has not been read at this point, so these
            // constants are decoded with the data type the object already held before the call.
            if (_intDataType == 1) _intConstantB = ReadDWord(pFilestream);
            else if (_intDataType == CommonConstants.REGISTER_TYPE_FLOAT)  _floatConstantB = ReadFloat(pFilestream);
            else _intConstantB = ReadDWordUINT(pFilestream);
            // C uses the same sequence, except that its constant has no float form.
            _intTagIDRegC = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegC = ReadStringFromFile(pFilestream);
            _strCommentRegC = ReadStringFromFile(pFilestream);
            _intAddressTypeRegC = ReadWord(pFilestream);
            _intIndexTypeC = ReadWord(pFilestream);
            // The result constant is never stored as a float, so only the two integer encodings
            // apply here.
            if (_intDataType == 1) _intConstantC = ReadDWord(pFilestream);
            else _intConstantC = ReadDWordUINT(pFilestream);
            // Older layout: data type and size follow the operands instead of leading them.
            if (Version <= 2)
            {
                // For a version 2 file, the type read here replaces the one that was used above to
                // decode the constants.
                _intDataType = ReadWord(pFilestream);
                _intDataSize = ReadWord(pFilestream);
            }
            // Names are read only for version 2 and later. An older file leaves them as the
            // constructor set them.
            if (Version >= 2)
            {
                // The names are read after the older layout's type and size, so a version 2 file
                // stores them last, as a version 3 file does.
                _strTagNameRegA = ReadStringFromFile(pFilestream); 
                _strTagNameRegB = ReadStringFromFile(pFilestream); 
                _strTagNameRegC = ReadStringFromFile(pFilestream);

                //Ensure TagID And TagName are Concurrent
                if(_intTagIDRegA < 0 ) _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
                if(_intTagIDRegB < 0 ) _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
                if(_intTagIDRegC < 0 ) _intTagIDRegC = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegC);
            }
            // An empty address, or the default placeholder address, means the operand is
            // undefined. Its tag ID is forced to -1 even if the name lookup found one.
            if (_strAddressRegA.Length == 0) _intTagIDRegA = -1;
            if (_strAddressRegB.Length == 0) _intTagIDRegB = -1;
            if (_strAddressRegC.Length == 0) _intTagIDRegC = -1;
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress) _intTagIDRegA = -1;
            if (_strAddressRegB == CommonConstants.strDefaultTagAddress) _intTagIDRegB = -1;
            if (_strAddressRegC == CommonConstants.strDefaultTagAddress) _intTagIDRegC = -1;
        }
        /// <summary>
        /// Lists the operands the user may write to from the monitor. Only A and B are offered; the
        /// result C is never included. The IsTagAddressExists check keeps an address shared by two
        /// operands from being listed twice.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            //check operands of MathOperation
            CommonConstants.LadderMonitorTagInfo obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();

            // Only operands whose address type is 0 are offered. Each entry carries the value last
            // shown, together with the type and the size chosen below.
            if (_intAddressTypeRegA == 0)
            {
                obj_TagInfo.TagAddress = _strAddressRegA;
                obj_TagInfo.value = _doubleTagValueRegA;
                obj_TagInfo.OperandType = 1;
                obj_TagInfo.DataType = intDataType;
                obj_TagInfo.InstType = _InstType;

                // For multiplication, A is written as a 2-byte word unless the data type is float,
                // matching how GetReadOperationTagAddressList reads it.
                if (InstType == InstructionType.Multiplication) { if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT) obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = CommonConstants.DATA_SIZE_2_BYTES; }
			    else
			    {
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = intDataSize;
			    }

                // Duplicates are found by address alone and the first entry wins; if A and B share
                // an address, A's size is kept even where B's rule would differ.
                if (!IsTagAddressExists_WriteTagList(objArrayList, obj_TagInfo.TagAddress)) objArrayList.Add(obj_TagInfo);
            }
            // For example, a 4-byte Division offers A at 4 bytes but B at 2, while an Addition
            // offers both at the instruction's own size.
            if (_intAddressTypeRegB == 0)
            {
                obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();
                obj_TagInfo.TagAddress = _strAddressRegB;
                obj_TagInfo.value = _doubleTagValueRegB;
                obj_TagInfo.OperandType = 1;
                obj_TagInfo.DataType = intDataType;
                // For multiply and divide, B is written as a 2-byte word unless the data type is
                // float, matching how GetReadOperationTagAddressList reads it.
                if (InstType == InstructionType.Division || InstType == InstructionType.Division_DoubleWord  || InstType == InstructionType.Multiplication) { if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT) obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = CommonConstants.DATA_SIZE_2_BYTES; }
			    else
			    {
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = intDataSize;
			    }
                obj_TagInfo.InstType = _InstType;

                if (!IsTagAddressExists_WriteTagList(objArrayList, obj_TagInfo.TagAddress)) objArrayList.Add(obj_TagInfo);
            }
        }
          /// <summary>
          /// Builds the list of addresses the monitor should read. Each direct-addressed operand is
          /// added once. A 4-byte operand also adds the next consecutive address, so both words of
          /// the value are polled.
          /// </summary>
          public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            string strAdd = "";
            //check operands of MathOperation
            CommonConstants.LadderMonitorTagInfo obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();

            // Entries carry value 0 here; this list only names what to poll and at which size.
            if (_intAddressTypeRegA == 0)
            {
                obj_TagInfo.TagAddress = _strAddressRegA;
                obj_TagInfo.value = 0;
                obj_TagInfo.OperandType = 1;
                obj_TagInfo.DataType = intDataType;
                // For multiplication, source A is read as a 2-byte word even when the instruction
                // is set to 4 bytes, unless the data type is float.
                if (InstType == InstructionType.Multiplication)
			    {
			        // Float operands use size code 0x00000001 here instead of a byte-count
			        // constant. The same code appears throughout the tag lists below.
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = CommonConstants.DATA_SIZE_2_BYTES ;
			    }
			    else
			    {
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else  obj_TagInfo.DataSize = intDataSize;
			    }
                if (!IsTagAddressExists_ReadTagList(objArrayList, obj_TagInfo.TagAddress))    objArrayList.Add(obj_TagInfo);
                // The second word is added only when the computed size is exactly
                // DATA_SIZE_4_BYTES. Float operands, with size code 1, never add it.
                if (obj_TagInfo.DataSize == CommonConstants.DATA_SIZE_4_BYTES)
                {
                    // The next word gets its own entry with the same type and size, and is
                    // deduplicated by address like the first. For example, a 4-byte Addition gives
                    // A two entries, while a 4-byte Multiplication gives A one 2-byte entry.
                    strAdd = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegA);
                    obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();
                    obj_TagInfo.TagAddress = strAdd;
                    obj_TagInfo.value = 0;
                    obj_TagInfo.OperandType = 1;
                    obj_TagInfo.DataType = intDataType;
                    if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = intDataSize;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, obj_TagInfo.TagAddress)) objArrayList.Add(obj_TagInfo);
                }
            }
            if (_intAddressTypeRegB == 0)
            {
                obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();
                obj_TagInfo.TagAddress = _strAddressRegB;
                obj_TagInfo.value = 0;
                obj_TagInfo.OperandType = 1;
                obj_TagInfo.DataType = intDataType;
                // For multiply and both divide types, source B is read as a single 2-byte word.
                if (InstType == InstructionType.Multiplication|| InstType == InstructionType.Division || InstType == InstructionType.Division_DoubleWord )
			    {
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = CommonConstants.DATA_SIZE_2_BYTES;
			    }
			    else 
			    {
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = intDataSize;
			    }
                if (!IsTagAddressExists_ReadTagList(objArrayList, obj_TagInfo.TagAddress))objArrayList.Add(obj_TagInfo);
                // B gets its second word only outside multiply and divide, since those force 2
                // bytes above.
                if (obj_TagInfo.DataSize == CommonConstants.DATA_SIZE_4_BYTES )
                {
                    strAdd = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegB);
                    obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();
                    obj_TagInfo.TagAddress = strAdd;
                    obj_TagInfo.value = 0;
                    obj_TagInfo.OperandType = 1;
                    obj_TagInfo.DataType = intDataType;
                    if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = intDataSize;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, obj_TagInfo.TagAddress)) objArrayList.Add(obj_TagInfo);
                }
            }
            // Result sizes: multiply always uses 4 bytes, both divisions use 2 bytes unless float,
            // and the others use the instruction's size. A 2-byte Multiplication therefore still
            // polls two words for C.
            if (_intAddressTypeRegC == 0)
            {
                obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();
                obj_TagInfo.TagAddress = _strAddressRegC;
                obj_TagInfo.value = 0;
                obj_TagInfo.OperandType = 1;
                obj_TagInfo.DataType = intDataType;
                // The multiplication result always spans 4 bytes, so its second word is polled
                // regardless of the instruction's own data size.
                if (InstType == InstructionType.Multiplication) obj_TagInfo.DataSize = CommonConstants.DATA_SIZE_4_BYTES;
			    else if (InstType == InstructionType.Division || InstType == InstructionType.Division_DoubleWord) 
			    {
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = CommonConstants.DATA_SIZE_2_BYTES;
			    }
			    else
			    {
			        if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = intDataSize;
			    }
                if (!IsTagAddressExists_ReadTagList(objArrayList, obj_TagInfo.TagAddress))objArrayList.Add(obj_TagInfo);
                if (obj_TagInfo.DataSize == CommonConstants.DATA_SIZE_4_BYTES)
                {
                    strAdd = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegC);
                    obj_TagInfo = new CommonConstants.LadderMonitorTagInfo();
                    obj_TagInfo.TagAddress = strAdd;
                    obj_TagInfo.value = 0;
                    obj_TagInfo.OperandType = 1;
                    obj_TagInfo.DataType = intDataType;
                    // The second word of a multiplication result is also entered as 4 bytes; for
                    // the others it follows the same float rule as the first word.
                    if (InstType == InstructionType.Multiplication) obj_TagInfo.DataSize = CommonConstants.DATA_SIZE_4_BYTES;
			        else
			        {
			            if (obj_TagInfo.DataType == CommonConstants.REGISTER_TYPE_FLOAT)  obj_TagInfo.DataSize = 0x00000001; else obj_TagInfo.DataSize = intDataSize;
			        }
                    if (!IsTagAddressExists_ReadTagList(objArrayList, obj_TagInfo.TagAddress)) objArrayList.Add(obj_TagInfo);
                }
            }
        }
        /// <summary>
        /// Called with live values by address. Every operand whose address equals strTagAddress
        /// gets the value, so a register used twice updates both displays. The comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            string strAdd = "";

            // The new value is only stored here. In online mode, Draw shows these fields on its
            // next paint without reading the monitor store.
            strAdd = _strAddressRegA;
            if (strAdd.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }
            strAdd = _strAddressRegB;
            if (strAdd.Equals(strTagAddress))
            {
            	_doubleTagValueRegB = NewTagValue;
            }
            strAdd = _strAddressRegC;
            if (strAdd.Equals(strTagAddress))
            {
            	_doubleTagValueRegC = NewTagValue;
            }
        }
        /// <summary>
        /// Maps a click to an operand field. Address areas are tested before name areas within each
        /// chain, and B's and C's name checks start new if-chains, so a later match overrides an
        /// earlier one. The chosen rectangle is returned in zoomed coordinates.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt,ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // The working results start empty. intOperandType stays 0 unless an address branch
            // sets it.
            bool blnFound = false;
            int intElementNumber = 0;
            int intFieldType = 0;
            string strString = "";
            int intOperandType=0;
            Rectangle rect2 = new Rectangle();
            // The cached rectangles are in drawing coordinates, so pt must be in the same space. A
            // constant's name area has zero size, so a click there falls through to the next test.
            if (_rectAddressOperand1.Contains(pt))
            {
            	intElementNumber = (int) CommonConstants.LadderInstructionOperandNumber.NUM_A;
                intFieldType = (int)CommonConstants.LadderClickOperandType.TAGADDRESS;
                intOperandType = _intAddressTypeRegA;
                rect2 = _rectAddressOperand1;
                // For constants, the text handed back is the formatted constant, in the same form
                // Draw shows.
                if(intOperandType == CommonConstants.DIRECT_TYPE) strString = _strAddressRegA;
                else
                {
                    if (intDataType == CommonConstants.REGISTER_TYPE_FLOAT) strString = FormatTagValueString(intDataType, 1, _floatConstantA); else strString = _intConstantA.ToString();
                }
            	blnFound  = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
            	intFieldType  = (int)CommonConstants.LadderClickOperandType.TAGNAME;
            	intElementNumber = (int) CommonConstants.LadderInstructionOperandNumber.NUM_A;
                rect2 = _rectTagNameOperand1;
           	    strString = _strTagNameRegA;
            	blnFound  = true;
            }
             else if (_rectAddressOperand2.Contains(pt))
            {
            	intFieldType  = 0;
            	intElementNumber = (int) CommonConstants.LadderInstructionOperandNumber.NUM_B;
                intFieldType = (int)CommonConstants.LadderClickOperandType.TAGADDRESS;
                intOperandType = _intAddressTypeRegB;
                rect2 = _rectAddressOperand2;
                if(intOperandType == CommonConstants.DIRECT_TYPE) strString = _strAddressRegB;
                else 
                {
                	if(intDataType == CommonConstants.REGISTER_TYPE_FLOAT)strString = FormatTagValueString(intDataType,1,_floatConstantB); else strString = _intConstantB.ToString(); 
                }
           	    blnFound  = true;
            }
             // This if starts a new chain, so a point inside B's name area replaces an earlier A
             // hit, and the C address test below runs only when B's name area misses.
             if (_rectTagNameOperand2.Contains(pt))
            {
            	intFieldType  = 0;
            	intElementNumber = (int) CommonConstants.LadderInstructionOperandNumber.NUM_B;
                intFieldType = (int)CommonConstants.LadderClickOperandType.TAGNAME;
                rect2 = _rectTagNameOperand2;
           	    strString = _strTagNameRegB;
           	    blnFound = true;
            }
            else if (_rectAddressOperand3.Contains(pt))
            {
                intFieldType = 0;
                intElementNumber = (int)CommonConstants.LadderInstructionOperandNumber.NUM_RESULT;
                intFieldType = (int)CommonConstants.LadderClickOperandType.TAGADDRESS;
                intOperandType = _intAddressTypeRegC;
                rect2 = _rectAddressOperand3;
                if (intOperandType == CommonConstants.DIRECT_TYPE) strString = _strAddressRegC;
                else
                {
                    strString = _intConstantC.ToString(); 
                }
                blnFound = true;
             }
            if (_rectTagNameOperand3.Contains(pt))
            {
                intFieldType = 0;
                intElementNumber = (int)CommonConstants.LadderInstructionOperandNumber.NUM_RESULT;
                intFieldType = (int)CommonConstants.LadderClickOperandType.TAGNAME;
                rect2 = _rectTagNameOperand3;
                strString = _strTagNameRegC;
                blnFound = true;
            }
       
			// For a name hit, intOperandType keeps whatever an earlier address branch set, or 0.
			// Both corners go through GetZoomFromActual and the size is their difference, so width
			// and height follow the zoom along with the position.
			if(blnFound)
			{
				objLadderOperandInfo.intFieldType = intFieldType;				
				objLadderOperandInfo.intOperandNumber = intElementNumber;
				objLadderOperandInfo.intOperandType = intOperandType;
				objLadderOperandInfo.strOperandText = strString;
				objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
				Point ptTxtRectTL = new Point(rect2.X , rect2.Y );
                ptTxtRectTL = GetZoomFromActual(ptTxtRectTL);
                Point ptTxtRectBR = new Point(rect2.Right,rect2.Bottom);
                ptTxtRectBR = GetZoomFromActual(ptTxtRectBR);
				int TxtRectWidth  = ptTxtRectBR.X - ptTxtRectTL.X;
                int TxtRectHeight = ptTxtRectBR.Y - ptTxtRectTL.Y;
                objLadderOperandInfo.objOperandTextRect.X = ptTxtRectTL.X;
                objLadderOperandInfo.objOperandTextRect.Y = ptTxtRectTL.Y;
                objLadderOperandInfo.objOperandTextRect.Width  = TxtRectWidth;
                objLadderOperandInfo.objOperandTextRect.Height = TxtRectHeight;
                // The data type is returned too, so an editor can tell a float constant from an
                // integer one.
                objLadderOperandInfo.intDataType = intDataType;
				return true;
			}
			else
				return false;
       }
        /// <summary>
        /// Applies an edited value to the operand chosen by intOperandNumber. Address text or tag
        /// name is picked by intFieldType, where 0 means address. The non-address branch parses the
        /// text with Convert.ToSingle into the float constants of A and B for float instructions,
        /// otherwise with Convert.ToInt32; both throw on non-numeric or out-of-range text.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
             // The branch tests intOperandType against the TAGADDRESS click code. On a match,
             // intFieldType picks address or name; otherwise the text becomes a constant. For
             // example, NUM_A with a float instruction and text "2.5" sets _floatConstantA to 2.5,
             // parsed with the current culture.
             if ( objLadderOperandInfo.intOperandNumber == (int) CommonConstants.LadderInstructionOperandNumber.NUM_A)
             {
                 if (objLadderOperandInfo.intOperandType == (int)CommonConstants.LadderClickOperandType.TAGADDRESS)
                 {
                     // Replacing the address text here leaves the tag ID unchanged.
                     if (objLadderOperandInfo.intFieldType == 0) _strAddressRegA = objLadderOperandInfo.strOperandText;
                     else _strTagNameRegA = objLadderOperandInfo.strOperandText;
                 }
                 else if (intDataType == CommonConstants.REGISTER_TYPE_FLOAT)
                     _floatConstantA = Convert.ToSingle(objLadderOperandInfo.strOperandText);
                 else
                     _intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
             }
             else if (objLadderOperandInfo.intOperandNumber == (int) CommonConstants.LadderInstructionOperandNumber.NUM_B)
             {
                 if (objLadderOperandInfo.intOperandType == (int)CommonConstants.LadderClickOperandType.TAGADDRESS)
                 {
                     if (objLadderOperandInfo.intFieldType == 0) _strAddressRegB = objLadderOperandInfo.strOperandText;
                     else _strTagNameRegB = objLadderOperandInfo.strOperandText;
                 }
                 else if (intDataType == CommonConstants.REGISTER_TYPE_FLOAT)
                     _floatConstantB = Convert.ToSingle(objLadderOperandInfo.strOperandText);
                 else
                     _intConstantB = Convert.ToInt32(objLadderOperandInfo.strOperandText);
             }

             else if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.LadderInstructionOperandNumber.NUM_RESULT)
             {
                 // C's constant is always parsed with Convert.ToInt32, whatever the data type, so
                 // text such as "2.5" throws a FormatException.
                 if (objLadderOperandInfo.intOperandType == (int)CommonConstants.LadderClickOperandType.TAGADDRESS)
                 {
                     if (objLadderOperandInfo.intFieldType == 0) _strAddressRegC = objLadderOperandInfo.strOperandText;
                     else _strTagNameRegC = objLadderOperandInfo.strOperandText;
                 }
                 else
                     _intConstantC = Convert.ToInt32(objLadderOperandInfo.strOperandText);
             }
        }//UpdateOperandAddress
        /// <summary>
        /// Always true for this instruction, whatever its type, data size or operands.
        /// </summary>
        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }//Is_Instruction_OperandSupported()
        /// <summary>
        /// Only IDs above zero are resolved to names. Both -1 (undefined) and 0 leave the stored
        /// name untouched.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            // A lookup overwrites any stored name, so the tag manager's name replaces the name of
            // every bound operand.
            if (_intTagIDRegA > 0) _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
            if (_intTagIDRegB > 0) _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
            if (_intTagIDRegC > 0) _strTagNameRegC = objTagManager.GetTagName(_intTagIDRegC);
        }
        /// <summary>
        /// Returns the zoomed rectangle of the field named by intFieldType and intOperandNumber. An
        /// unknown combination yields an empty rectangle, but the method still returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt,ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle rect = new Rectangle();
           
            // Address and name rectangles are chosen with independent ifs; the operand numbers
            // differ, so at most one matches. The rectangle is whatever the last Draw cached.
            if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderClickOperandType.TAGADDRESS)
            {
                if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.LadderInstructionOperandNumber.NUM_A)
                {
                    rect = _rectAddressOperand1 ; 
                }
                if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.LadderInstructionOperandNumber.NUM_B)
                {
                    rect = _rectAddressOperand2 ; 
                }
                 if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.LadderInstructionOperandNumber.NUM_RESULT)
                {
                    rect = _rectAddressOperand3 ; 
                }
            }
            else if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderClickOperandType.TAGNAME)
            {
                if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.LadderInstructionOperandNumber.NUM_A)
                {
                    rect = _rectTagNameOperand1 ; 
                }
                if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.LadderInstructionOperandNumber.NUM_B)
                {
                    rect = _rectTagNameOperand2 ; 
                }
                 if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.LadderInstructionOperandNumber.NUM_RESULT)
                {
                    rect = _rectTagNameOperand3 ; 
                }
            }

            // The conversion mirrors IsPtInOperandAddressArea: both corners are zoomed and the
            // size is their difference.
            Point ptTxtRectTL = new Point(rect.X, rect.Y);
            ptTxtRectTL = GetZoomFromActual(ptTxtRectTL);
            Point ptTxtRectBR = new Point(rect.Right, rect.Bottom);
            ptTxtRectBR = GetZoomFromActual(ptTxtRectBR);
            int TxtRectWidth = ptTxtRectBR.X - ptTxtRectTL.X;
            int TxtRectHeight = ptTxtRectBR.Y - ptTxtRectTL.Y;
            objLadderOperandInfo.objOperandTextRect.X = ptTxtRectTL.X;
            objLadderOperandInfo.objOperandTextRect.Y = ptTxtRectTL.Y;
            objLadderOperandInfo.objOperandTextRect.Width = TxtRectWidth;
            objLadderOperandInfo.objOperandTextRect.Height = TxtRectHeight;
            return true;
        }
        /// <summary>
        /// Rectangles are converted back to actual coordinates for the current zoom. Address areas
        /// are always listed, while name areas are listed only for direct operands.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle objRect = new Rectangle();

            //Operand A - Address
            objRect = _rectAddressOperand1;
            // Rectangle is a value type, so the conversion changes only the local copy; the cached
            // hit areas stay in drawing coordinates.
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);

            //Operand A - TagName
            if (_intAddressTypeRegA == 0)
            {
                objRect = _rectTagNameOperand1;
                GetActualRectForZoomLevel(ref objRect);
                objRectList.Add(objRect);
            }

            //Operand B- Address
            objRect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);

            //Operand B - TagName
            if (_intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                objRect = _rectTagNameOperand2;
                GetActualRectForZoomLevel(ref objRect);
                objRectList.Add(objRect);
            }

            //Operand result - Address
            objRect = _rectAddressOperand3;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);

            //Operand result - TagName
            if (_intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                objRect = _rectTagNameOperand3;
                GetActualRectForZoomLevel(ref objRect);
                objRectList.Add(objRect);
            }
        }
        /// <summary>
        /// The instruction is added once per type. The name is the enum name of the instruction
        /// type.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objInstructionInfo= new CommonConstants.LadderInstructionListInfo();
            // The byte count is 2 whatever the data size, and IsInstructionPresent decides
            // duplicates.
            objInstructionInfo.intBytes = 2;
            objInstructionInfo.InstType = _InstType;
            objInstructionInfo.Instruction_Name = System.Convert.ToString(_InstType);
            if (!IsInstructionPresent(objList, objInstructionInfo)) objList.Add(objInstructionInfo);
        }
        /// <summary>
        /// With Add 0, addresses go into objList without duplicates. With Add 1, every match goes
        /// into objFindList. In both cases only entries whose instruction type name equals
        /// InstructionName are added. Operand numbers are 0, 1 and 2 for A, B and C.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            CommonConstants.LadderAddressListInfo objAddressInfo;
            // Entries carry the cached address rectangle in drawing coordinates, unconverted, and
            // a fixed byte count of 2. The type name is compared with == on the enum's ToString,
            // so the match is exact and case-sensitive: "Addition" matches, but "addition" does
            // not.
            if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderAddressListInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegA;
                objAddressInfo.intOperandNumber = 0;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.intObjectID = (int)ObjectID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.objRect = _rectAddressOperand1;
                objAddressInfo.intBytes = 2;
                // With Add 0 the duplicate test runs before the name filter; with Add 1 there is
                // no duplicate test, so find results keep every occurrence. Any other value adds
                // nothing.
                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objAddressInfo))
                    {
                        if (System.Convert.ToString(objAddressInfo.InstType) == InstructionName)
                            objList.Add(objAddressInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (System.Convert.ToString(objAddressInfo.InstType) == InstructionName)
                        objFindList.Add(objAddressInfo);
                }
            }

            if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderAddressListInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegB;
                objAddressInfo.intOperandNumber = 1;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.intObjectID = (int)ObjectID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.objRect = _rectAddressOperand2;
                objAddressInfo.intBytes = 2;
                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objAddressInfo))
                    {
                        if (System.Convert.ToString(objAddressInfo.InstType) == InstructionName)
                            objList.Add(objAddressInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (System.Convert.ToString(objAddressInfo.InstType) == InstructionName)
                        objFindList.Add(objAddressInfo);
                }
            }

            if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderAddressListInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegC;
                objAddressInfo.intOperandNumber = 2;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.intObjectID = (int)ObjectID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.objRect = _rectAddressOperand3;
                objAddressInfo.intBytes = 2;
                if (Add == 0)
                {
                    if (!IsOperandPresent(objList, objAddressInfo))
                    {
                        if (System.Convert.ToString(objAddressInfo.InstType) == InstructionName)
                            objList.Add(objAddressInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (System.Convert.ToString(objAddressInfo.InstType) == InstructionName)
                        objFindList.Add(objAddressInfo);
                }
            }
        }
        /// <summary>
        /// Compares raw addresses only; address type is not checked here.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            // The comparison is ordinal, and a constant operand whose leftover address text
            // matches still counts.
            if (_strAddressRegA == strAddress) return true;
            else if (_strAddressRegB == strAddress) return true;
            else if (_strAddressRegC == strAddress) return true;
            else return false;
        }
        /// <summary>
        /// The else-if chain stops at the first operand whose ID matches. That operand counts only
        /// if it is direct.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            // For example, if A and B both hold tag ID 7 and A is a constant, the chain stops at A
            // and the method returns false even though B is direct.
            if (intTagIDRegA == TagID)
            {
                if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE) return true;
            }
            else if (intTagIDRegB == TagID)
            {
                if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE) return true;
            }
            else if (intTagIDRegC == TagID)
            {
                if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE) return true;
            }
            return false;
        }
        /// <summary>
        /// Redirects every operand whose tag ID is in the conversion list to the conversion default
        /// tag. The ID is replaced only when positive, the address only when exactly 6 characters
        /// long, and the name only when non-empty. Each change is logged with rung and line.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
        {
            string strOldTagName;
            // The old name is read before the ID changes, so the log shows both the old and the
            // new name. Each default replaces its field only when set: an ID above 0, a
            // 6-character address such as D00100, or a non-empty name. The log line is written
            // even when none of them applied.
            if (IsTagIDPresentInList(lstConvertAppTagId,intTagIDRegA))
            {
                strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strOldTagName, _strTagNameRegA, rung, line);
            }
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {
                strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strOldTagName, _strTagNameRegB, rung, line);
            }
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegC))
            {
                strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegC);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegC = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegC = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegC = CommonConstants.g_Conversion_Def_RegTag_Name;
                Conversion_LogMessage(strName, strOldTagName, _strTagNameRegC, rung, line);
            }
           
        }
        /// <summary>
        /// Every operand, of A, B and C, whose address matches is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // Only the address and name change; the tag ID keeps its old value.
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
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objAddressInfo;
            // Entries pair the address with its tag name and report 4 bytes for 4-byte
            // instructions, else 2. IsOperandExists decides duplicates.
            if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderOperandInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegA;
                objAddressInfo.strOperandName = strTagNameRegA;
                objAddressInfo.intOperandNumber = 0;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                // The byte count follows the instruction's data size: 4 for 4-byte instructions,
                // otherwise 2.
                if (intDataSize == CommonConstants.DATA_SIZE_4_BYTES) objAddressInfo.intBytes = 4;
                if (!IsOperandExists(objList, objAddressInfo)) objList.Add(objAddressInfo);
            }
            if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderOperandInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegB;
                objAddressInfo.strOperandName = strTagNameRegB;
                objAddressInfo.intOperandNumber = 1;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                if (intDataSize == CommonConstants.DATA_SIZE_4_BYTES) objAddressInfo.intBytes = 4;
                if (!IsOperandExists(objList, objAddressInfo)) objList.Add(objAddressInfo);
            }
            if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderOperandInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegC;
                objAddressInfo.strOperandName = strTagNameRegC;
                objAddressInfo.intOperandNumber = 2;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                if (intDataSize == CommonConstants.DATA_SIZE_4_BYTES) objAddressInfo.intBytes = 4;
                if (!IsOperandExists(objList, objAddressInfo)) objList.Add(objAddressInfo);
            }
        }
        /// <summary>
        /// A tag ID is assigned only when the caller's byte count equals the instruction's data
        /// size, so a 2-byte tag never binds to a 4-byte operand, or the other way round.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
        	// For example, a 4-byte tag offered to a 2-byte instruction changes nothing, and a
        	// size outside the two handled values binds nothing. Within a match, every direct
        	// operand with that exact address takes the ID, so one call can bind several operands.
        	if(NoOfBytes == 2 && intDataSize == CommonConstants.DATA_SIZE_2_BYTES)
        	{
	            if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
	            {
	                if (strAddress == strAddressRegB) intTagIDRegB = TagID;
	            }
	            if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
	            {
	                if (strAddress == strAddressRegA) intTagIDRegA = TagID;
	            }
	            if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
	            {
	                if (strAddress == strAddressRegC) intTagIDRegC = TagID;
	            }
        	}
        	else if(NoOfBytes == 4 && intDataSize == CommonConstants.DATA_SIZE_4_BYTES)
        	{ 
				if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
	            {
	                if (strAddress == strAddressRegA) intTagIDRegA = TagID;
	            }
	            if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
	            {
	                if (strAddress == strAddressRegB) intTagIDRegB = TagID;
	            }
	            if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
	            {
	                if (strAddress == strAddressRegC) intTagIDRegC = TagID;
	            }
	       	}
        } //SetTagIDForOperandAddress

        /// <summary>
        /// Binds a named tag to an operand that still holds the default placeholder address. This
        /// happens only when the names match and IsAddressValid accepts the address for that
        /// operand index (0, 1 or 2).
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            // The conditions are nested: the operand is direct, still on the placeholder, has the
            // same name and is accepted by IsAddressValid. Only then do ID and address change
            // together; for example, B named Count takes the new address when strName is Count and
            // IsAddressValid(address, 1) is true.
            if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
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
            if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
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
            if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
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
        } //SetTagIDFromName_ForUndefinedTag

        /// <summary>
        /// Constant operands are always defined. A direct operand is undefined when its address is
        /// empty or still the default placeholder.
        /// </summary>
        public override bool IsOperandDefined()
        {
            // The checks run through A, B and C and stop at the first undefined operand. An empty
            // address is tested before the placeholder comparison.
            if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
            {
                if (_strAddressRegA.Length == 0) return false;
                if (_strAddressRegA == CommonConstants.strDefaultTagAddress) return false;
            }
            if (_intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                if (_strAddressRegB.Length == 0) return false;
                if (_strAddressRegB == CommonConstants.strDefaultTagAddress) return false;
            }
            if (_intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                if (_strAddressRegC.Length == 0) return false;
                if (_strAddressRegC == CommonConstants.strDefaultTagAddress) return false;
            }
            return true;
        }//IsOperandDefined
        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objAddressInfo;
            // Entries carry the tag name in strOperandText instead of the address, always with 2
            // bytes.
            if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderOperandInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strTagNameRegA;
                objAddressInfo.intOperandNumber = 0;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                if (!IsOperandExists(objList, objAddressInfo)) objList.Add(objAddressInfo);
            }
            if (_intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderOperandInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strTagNameRegB;
                objAddressInfo.intOperandNumber = 1;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                if (!IsOperandExists(objList, objAddressInfo)) objList.Add(objAddressInfo);
            }
            if (_intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderOperandInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strTagNameRegC;
                // The result entry uses operand number 1, the same as B.
                objAddressInfo.intOperandNumber = 1;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                if (!IsOperandExists(objList, objAddressInfo)) objList.Add(objAddressInfo);
            }
        }//GetOperandNameList

        /// <summary>
        /// Type 0 matches addresses; any other value matches tag names. Only direct operands are
        /// considered, and matches come back as rectangles in actual coordinates.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            Rectangle objRect;

            // Each operand is checked on its own, so one call can return several rectangles; for
            // example, Type 0 with D00010 used by both A and C adds two. Each rectangle is
            // converted on a copy, so the cache stays as drawn.
            if (Type == 0)
            {
                if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
                {
                    if (str == strAddressRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
                {
                    if (str == strAddressRegB)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand2;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
                {
                    if (str == strAddressRegC)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand3;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
            }
            else
            {
                // With any Type other than 0, the same per-operand tests run against tag names and
                // name rectangles.
                if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
                {
                    if (str == strTagNameRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
                {
                    if (str == strTagNameRegB)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand2;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
                if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
                {
                    if (str == strTagNameRegC)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand3;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
            }
        }//GetMatching_OperandInfoList

        /// <summary>
        /// Searches A, then B, then C, checking the address before the tag name, and stops at the
        /// first hit. Constant operands are skipped.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool bFound = false;

            // The search stops at the first hit, checking each direct operand's address and then
            // its name; what flags changes is decided by Find.
            if (intAddressTypeRegA ==  CommonConstants.DIRECT_TYPE)
            {
                bFound = Find(strAddressRegA, strFind, flags);
                if (!bFound)
                {
                    bFound = Find(strTagNameRegA, strFind, flags);
                }
            }
            if (!bFound)
            {
                if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
                {
                    bFound = Find(strAddressRegB, strFind, flags);
                    if (!bFound)
                    {
                        bFound = Find(strTagNameRegB, strFind, flags);
                    }
                }
            }
            if (!bFound)
            {
                if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
                {
                    bFound = Find(strAddressRegC, strFind, flags);
                    if (!bFound)
                    {
                        bFound = Find(strTagNameRegC, strFind, flags);
                    }
                }
            }
            return bFound;

        }//Find_In_Instruction

        /// <summary>
        /// MatchCount runs across calls, so the caller can count matches through the whole program.
        /// Only the match whose running count equals pos is replaced. Type 0 works on addresses;
        /// any other value works on tag names.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            // MatchCount is incremented on every match before the pos test. For example, with
            // MatchCount 1 on entry and pos 3, a match in A makes it 2 and a match in C makes it
            // 3, so C is replaced and the method returns true. At most one field changes per call.
            if (Type == 0)
            {
                if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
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
                if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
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
                if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
                {
                    if (strFind == strAddressRegC)
                    {
                        MatchCount = MatchCount + 1;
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
                // Name mode walks A, B and C in the same order and counts matches the same way; a
                // replaced name leaves the tag ID unchanged.
                if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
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
                if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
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
                if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
                {
                    if (strFind == strTagNameRegC)
                    {
                        MatchCount = MatchCount + 1;
                        if (MatchCount == pos)
                        {
                            strTagNameRegC = strReplace;
                            return true;
                        }
                    }
                }
            }
            return false;
        }//ReplaceString

        /// <summary>
        /// Lists every direct operand with no duplicate check, so an address used twice appears
        /// twice.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objAddressInfo;
            // Every entry reports 2 bytes and carries the object ID, so a caller can tell which
            // instruction each address came from.
            if (intAddressTypeRegA == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderTagAddressInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegA;
                objAddressInfo.intOperandNumber = 0;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                objAddressInfo.intObjectID = (int)ObjectID;
                objList.Add(objAddressInfo);
            }
            if (intAddressTypeRegB == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderTagAddressInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegB;
                objAddressInfo.intOperandNumber = 1;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                objAddressInfo.intObjectID = (int)ObjectID;
                objList.Add(objAddressInfo);
            }
            if (intAddressTypeRegC == CommonConstants.DIRECT_TYPE)
            {
                objAddressInfo = new CommonConstants.LadderTagAddressInfo();
                objAddressInfo.intOperandType = 1;
                objAddressInfo.strOperandText = strAddressRegC;
                objAddressInfo.intOperandNumber = 2;
                objAddressInfo.intShapeID = (int)_shapeID;
                objAddressInfo.InstType = _InstType;
                objAddressInfo.intBytes = 2;
                objAddressInfo.intObjectID = (int)ObjectID;
                objList.Add(objAddressInfo);
            }
        }

        /// <summary>
        /// Which 0 gives the left connection point and 1 the right; any other value falls back to
        /// the left. Both sit half a cell below the top.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            int intCellWidth = CommonConstants.objRungManager.CellWidth;
            int intCellheight = CommonConstants.objRungManager.CellHeight;

            Point A = new Point();
            Point B = new Point();

            // These are the outer ends of the stubs Draw paints. For a box at X=40, width 120 and
            // Y=100 with 40-pixel cells, the points are (40,120) and (160,120).
            A.X = Rectangle().X;
            A.Y = Rectangle().Y + intCellheight / 2;
            B.X = Rectangle().Right;
            B.Y = Rectangle().Y + intCellheight / 2;

            switch (Which)
            {
                case 0:
                    return A;
                case 1:
                    return B;
                default:
                    return A;
            }
        }
        #endregion
    }
}
