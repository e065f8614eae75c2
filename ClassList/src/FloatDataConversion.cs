/*
 * Draws and edits a ladder box that converts between integer and float values, with an operand A
 * on the left half and an operand B on the right half. Draw lays out the frame, title and both
 * operands, and saves four hit rectangles that the hit-test, rectangle-list and match methods read
 * later. Those methods therefore reflect the most recent Draw. Operand A can be a register
 * (address type 0) or a constant. Its constant is held as a float for FLOAT_TO_INTEGER and as an
 * int otherwise, and that choice runs through drawing, editing and the binary layout shared by
 * WriteInstruction and ReadInstruction. The other overrides report addresses, names and tag IDs to
 * monitoring, search, replace, renaming and project conversion, and update them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
	/// <summary>
	/// The attribute lets the .NET serializer handle instances; every field declared here is a
	/// primitive, a string or a Rectangle, all of which are serializable types.
	/// </summary>
	[Serializable()]
	public class FloatDataConversion : LadderInstruction
	{
		/// <summary>
		/// Operand A's register address; it is drawn and reported only while intAddressTypeRegA is
		/// 0, since a constant A draws its constant instead.
		/// </summary>
		public string strAddressRegA { get { return _strAddressRegA; } set { _strAddressRegA = value; } }
		public string strCommentRegA { get { return _strCommentRegA; } set { _strCommentRegA = value; } }
		public string strTagNameRegA { get { return _strTagNameRegA; } set { _strTagNameRegA = value; } }
		/// <summary>
		/// A value of 0 makes A a register in every method here. Draw treats any other value as a
		/// constant, and only the value 1 blanks A's live value text.
		/// </summary>
		public int intAddressTypeRegA { get { return _intAddressTypeRegA; } set { _intAddressTypeRegA = value; } }
		/// <summary>
		/// Integer constant for A, used whenever the instruction is not FLOAT_TO_INTEGER;
		/// floatConstantA covers that case.
		/// </summary>
		public int intConstantA { get { return _intConstantA; } set { _intConstantA = value; } }
        public float floatConstantA { get { return _floatConstantA; } set { _floatConstantA = value; } }
        public string strConstantRegA { get { return _strConstantRegA; } set { _strConstantRegA = value; } }
        /// <summary>
        /// Index types 1, 2 and 3 append " +  I ", " +  J " and " +  K " to the drawn address, and
        /// 0 draws the address alone; any other value leaves a register A's drawn text empty.
        /// </summary>
        public int intIndexTypeA { get { return _intIndexTypeA; } set { _intIndexTypeA = value; } }
		/// <summary>
		/// A value of -1 means no tag is bound; it is filled from the direct address or tag name on
		/// read and by the SetTagID methods.
		/// </summary>
		public int intTagIDRegA { get { return _intTagIDRegA; } set { _intTagIDRegA = value; } }
		public string strAddressRegB { get { return _strAddressRegB; } set { _strAddressRegB = value; } }
		public string strCommentRegB { get { return _strCommentRegB; } set { _strCommentRegB = value; } }
		public string strTagNameRegB { get { return _strTagNameRegB; } set { _strTagNameRegB = value; } }
		public int intIndexTypeB { get { return _intIndexTypeB; } set { _intIndexTypeB = value; } }
		public int intAddressTypeRegB { get { return _intAddressTypeRegB; } set { _intAddressTypeRegB = value; } }
		public int intTagIDRegB { get { return _intTagIDRegB; } set { _intTagIDRegB = value; } }
		public int intDataSize { get { return _intDataSize; } set { _intDataSize = value; } }
		/// <summary>
		/// Hit rectangles in the coordinates Draw uses, rebuilt on every Draw; the query methods
		/// convert them with GetZoomFromActual or GetActualRectForZoomLevel before handing them
		/// out, and until the first Draw they are empty, so no point falls inside them.
		/// </summary>
		Rectangle _rectAddressOperand1 = new Rectangle();
		Rectangle _rectTagNameOperand1 = new Rectangle();
		Rectangle _rectAddressOperand2 = new Rectangle();
		Rectangle _rectTagNameOperand2 = new Rectangle();
		private string _strAddressRegA;
		private string _strCommentRegA;
		private string _strTagNameRegA;
		private int _intAddressTypeRegA;
		private int _intConstantA;
        private int _intIndexTypeA;
		private int _intTagIDRegA;
		/// <summary>
		/// Last value known for A's register: reloaded from the data monitor cache in Draw when
		/// offline or in online edit, and pushed in by RefreshTagValues when online.
		/// </summary>
		private double _doubleTagValueRegA;
        private string _strConstantRegA;
        private float _floatConstantA;
        private string _strAddressRegB;
		private string _strCommentRegB;
		private string _strTagNameRegB;
		private int _intAddressTypeRegB;
		/// <summary>
		/// Operand B's constant is kept, copied and saved as a DWord, but Draw shows no constant
		/// for B and UpdateOperandAddress never sets it.
		/// </summary>
		private int _intConstantB;
		private int _intIndexTypeB;
		private int _intTagIDRegB;
		private double _doubleTagValueRegB;
		/// <summary>
		/// Font size from the last Draw, handed on as intTxtFontSize in the operand info filled by
		/// Draw and by IsPtInOperandAddressArea.
		/// </summary>
		private int _intOperandFontSize;
		private int _intDataSize;

		/// <summary>
		/// Creates a new box between the two corner points, with default register addresses for A
		/// and B, comments "( A )" and "( B )", register address types, no index, tag IDs of -1,
		/// empty tag names and zero constants.
		/// </summary>
		public FloatDataConversion(int DrawMode, Point ptTL, Point ptBR, InstructionType Type) : base(DrawMode, Type)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.FLOAT_DATA_CONVERSION;
			_strAddressRegA = "D00000";
			_strCommentRegA = "( A )";
			_intAddressTypeRegA = 0;
			_intIndexTypeA = 0;
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
            _strConstantRegA = "";
            _intConstantA = 0;
			_strAddressRegB = "D00002";
			_strCommentRegB = "( B )";
			_intAddressTypeRegB = 0;
			_intConstantB = 0;
			_intIndexTypeB = 0;
			_intTagIDRegB = -1;
			_doubleTagValueRegB = 0;

			_intDataSize = 1;
			_strTagNameRegA = "";
			_strTagNameRegB = "";
            floatConstantA = 0;
		}

		/// <summary>
		/// Copies every operand field of obj, taking the instruction type from obj; the hit
		/// rectangles and font size are not copied, so they stay empty and zero until the copy is
		/// drawn.
		/// </summary>
		public FloatDataConversion(int DrawMode, FloatDataConversion obj) : base(DrawMode, obj._InstType)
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
            _strConstantRegA = obj._strConstantRegA;
            _intConstantA = obj._intConstantA;
            _floatConstantA = obj._floatConstantA;
			    
			_strAddressRegB = obj._strAddressRegB;
			_strCommentRegB = obj._strCommentRegB;
			_intAddressTypeRegB = obj._intAddressTypeRegB;
			_intConstantB = obj._intConstantB;
			_intIndexTypeB = obj._intIndexTypeB;
			_intTagIDRegB = obj._intTagIDRegB;
			_doubleTagValueRegB = obj._doubleTagValueRegB;

			_intDataSize = obj._intDataSize;
			_strTagNameRegA = obj._strTagNameRegA;
			_strTagNameRegB = obj._strTagNameRegB;
		}

		/// <summary>
		/// Sets only the corners, z-level, zeroed values, empty tag names, empty constant string
		/// and shape ID. The other string fields stay null and the numeric fields stay 0, and the
		/// parameterless base constructor runs.
		/// </summary>
		public FloatDataConversion(int startX, int startY, int endX, int endY)
		{
			_shapeTL.X = startX;
			_shapeTL.Y = startY;
			_shapeBR.X = endX;
			_shapeBR.Y = endY;
			_shapeZLevel = 0;
			_doubleTagValueRegA = 0;
			_doubleTagValueRegB = 0;

			_strTagNameRegA = "";
			_strTagNameRegB = "";
            _strConstantRegA = "";
            _shapeID = DrawingObjects.FLOAT_DATA_CONVERSION;
		}

		/// <summary>
		/// Builds the box from uploaded instruction info. Operand addresses, address types, index
		/// types, constants and the constant string come from s_obj, while comments are the fixed
		/// labels and tag IDs start at -1 with empty names.
		/// </summary>
		public FloatDataConversion(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj) : base(DrawMode, (InstructionType)s_obj.InstrType)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;
            _strConstantRegA ="";
			_shapeID = DrawingObjects.FLOAT_DATA_CONVERSION;
			_strAddressRegA = s_obj.strOprand1;
			_strCommentRegA = "( A )";
			_intAddressTypeRegA = s_obj.AddressTypeOprand1;
			// Constant1 is truncated to int for the integer constant, while floatConstant1 is kept
			// whole as the float constant that FLOAT_TO_INTEGER uses.
			_intConstantA = (int)s_obj.Constant1;
			_floatConstantA = s_obj.floatConstant1;
            _intIndexTypeA = s_obj.IndexType1;
			_intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            _strConstantRegA = s_obj.Constant_String;
			    
			_strAddressRegB = s_obj.strOprand2;
			_strCommentRegB = "( B )";
			_intAddressTypeRegB = s_obj.AddressTypeOprand2;
			_intConstantB = (int)s_obj.Constant2;
			_intIndexTypeB = s_obj.IndexType2;
			_intTagIDRegB = -1;
			_doubleTagValueRegB = 0;

			// The uploaded TableSize becomes the data size instead of the default 1.
			_intDataSize = s_obj.TableSize;
			_strTagNameRegA = "";
			_strTagNameRegB = "";
		}

		/// <summary>
		/// Paints a frame inset by delXLeft on each side, with short stubs at mid cell height, the
		/// title centred in the box, and operand A on the left half and B on the right half. Each
		/// operand has its live value one text line above and its tag name one line below. Draw
		/// also rebuilds the four hit rectangles and publishes operand A to
		/// CommonConstants.objLadderOperandInfo.
		/// </summary>
		public override void Draw(Graphics pGraphics)
		{
			int FontSize = 0;
			int w1 = 0;
			int h1 = 0;
			int cellWidth = 0;
			int cellHeight = 0;
			// Inset of the frame from each side of the cell; the connecting stubs are exactly this
			// long, so they join the cell edge to the frame.
			int delXLeft = 6;
			string str = "";
			string strV = "";
			int operand_font_reduce_size = 0;

			cellWidth = CommonConstants.objRungManager.CellWidth;
			cellHeight = CommonConstants.objRungManager.CellHeight;

			SizeF stringSize;
			Rectangle layout;
			StringFormat format = new StringFormat();
			string drawString = "";
			string title = "";
			Point leftStart = new Point();
			Point leftEnd = new Point();
			Point rightStart = new Point();
			Point rightEnd = new Point();

			//Start and End points of the horizontal lines coming on both the opearnds
			leftStart.X = Rectangle().X;
			// The stubs sit half a cell height below the top of the rectangle, the same height
			// GetIOPoint returns for its connection points.
			leftStart.Y = Rectangle().Y + cellHeight / 2;
			leftEnd.X = leftStart.X + delXLeft;
			leftEnd.Y = leftStart.Y;
			rightStart.X = Rectangle().Right - delXLeft;
			rightStart.Y = Rectangle().Y + cellHeight / 2;
			rightEnd.X = rightStart.X + delXLeft;
			rightEnd.Y = rightStart.Y;

			//Draw Breakpoint and Step Indication
			if (CommonConstants.g_debugMode > 0)
			{
				// Debug decorations: a yellow fill over the box marks the current step, and a red
				// circle with a black outline near the top marks a breakpoint.
				Pen drawPen = null;
				int circleWidth = 8;
				int circleHeight = 8;
				SolidBrush circleBrush = null;

				drawPen = new Pen(Color.Black, 1);

				Point tl = new Point();

				SolidBrush stepBrush = new SolidBrush(Color.Yellow);
				SolidBrush breakBrush = new SolidBrush(Color.Red);

				// With corners (100,50) and (180,90), x is 102, w is 78, y is 52 and h is 38, so
				// the fill covers 102..180 by 52..90 and stops at the right and bottom edges.
				int x = _shapeTL.X + 2;
				int y = _shapeTL.Y + 2;
				int w = (_shapeBR.X - _shapeTL.X) - 2;
				int h = (_shapeBR.Y - _shapeTL.Y) - 2;

				// With the same corners the 8-pixel circle's left edge is 100 + 39 - 4 = 135 and
				// its top is 50 + 8 - 4 = 54, so it sits centred horizontally just below the top.
				tl.X = _shapeTL.X + w / 2 - (circleWidth) / 2;
				tl.Y = _shapeTL.Y + 8 - (circleHeight) / 2;
				if (m_bShowStep)
					pGraphics.FillRectangle(stepBrush, x, y, w, h);

				if (m_bShowBreakPoint)
				{
					pGraphics.DrawEllipse(drawPen, tl.X, tl.Y, circleWidth, circleHeight);
					pGraphics.FillEllipse(breakBrush, tl.X, tl.Y, circleWidth, circleHeight);
				}
				stepBrush.Dispose();
				breakBrush.Dispose();
				drawPen.Dispose();

			}

			//Compute and get the height and width of ladder standard font size
			FontSize = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);
			// The size from the line above is replaced here. It becomes 7 per page-scale unit on
			// screens 800 pixels wide or less and 8 otherwise, so at PageScale 1.5 on a 1920-wide
			// screen it is (int)12.0 = 12.
			int ScreenW = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			if (ScreenW <= 800)
			{
				FontSize = (int)(pGraphics.PageScale * 7);
				operand_font_reduce_size = 35;
			}
			else
			{
				FontSize = (int)(pGraphics.PageScale * 8);
				operand_font_reduce_size = 40;
			}


			// The font, both brushes and the pen are disposed at the end of Draw; the debug-mode
			// brushes and pen are disposed inside their own block.
			Font drawFont = new Font("MS Sans Serif", FontSize);
			SolidBrush blackBrush = new SolidBrush(Color.Black);
			SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
			Pen pen = null;
			// Black is used offline and in online edit; online, the function-block colour is used
			// only while the PLC link is up, and black otherwise.
			switch (CommonConstants.ActiveLadderMode)
			{
				case LadderEditorMode.MODE_OFFLINE:
				case LadderEditorMode.MODE_ONLINE_EDIT:
					pen = new Pen(Color.Black, 1);
					// Offline and in online edit, values come from the data monitor cache on every
					// draw. In online mode they arrive through RefreshTagValues instead.
					_doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
					_doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
					break;
				case LadderEditorMode.MODE_ONLINE:
					if (CommonConstants.bPlcCommunicationStatus)
						pen = new Pen(CommonConstants.ColorFunctionBlock, 1);
					else
						pen = new Pen(Color.Black, 1);
					break;
			}


			//Draw functio box
			pGraphics.DrawRectangle(pen, Rectangle().X + delXLeft, Rectangle().Y + 2, Rectangle().Width - (delXLeft * 2), Rectangle().Height - 4);
			pGraphics.DrawLine(pen, leftStart, leftEnd);
			pGraphics.DrawLine(pen, rightStart, rightEnd);


			// Only the two conversion types have titles; any other instruction type draws an empty
			// title.
			switch (InstType)
			{
				case InstructionType.INTEGER_TO_FLOAT:
					title = "INT - > FLOAT";
					break;
				case InstructionType.FLOAT_TO_INTEGER:
					title = "FLOAT - > INT";
					break;
			}
			//Start drawing Title
			stringSize = pGraphics.MeasureString(title, drawFont);
			// h1 centres a line of text vertically in the box: for a box 60 high at top 100 and
			// text 13 high, h1 = 100 + 30 - 6 = 124.
			h1 = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(stringSize.Height) / 2;
			layout = new Rectangle(_shapeTL.X + 2, h1, Rectangle().Width, Convert.ToInt32((stringSize.Height)));
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			pGraphics.DrawString(title, drawFont, blackBrush, layout, format);

			

			int nextYPos = (int)stringSize.Height;

			//Start Drawing Operand 1 Individual rectangleler
			string operand1 = "";
			// For a register the drawn text is the address plus the index suffix chosen by
			// intIndexTypeA.
			if(_intAddressTypeRegA == 0)
			{ 
				if (intIndexTypeA == 0)
					operand1 = strAddressRegA;

				else
				{
					switch (intIndexTypeA)
					{
						case 1:
							operand1 = strAddressRegA + " +  I ";
							break;

						case 2:
							operand1 = strAddressRegA + " +  J ";
							break;

						case 3:
							operand1 = strAddressRegA + " +  K ";
							break;
					}
				}
			}
			else
			{
				// A constant A is shown as a float for FLOAT_TO_INTEGER and as an integer
				// otherwise, matching the constant that gets saved.
				if(_InstType == InstructionType.FLOAT_TO_INTEGER)
                    operand1 = FormatTagValueString(4,1,_floatConstantA);
				else
                    operand1 = intConstantA.ToString();
			}
			// The A text is centred in a box that starts 8 pixels left of the cell and spans half
			// the cell width less 5, so it sits over the left half.
			stringSize = pGraphics.MeasureString(operand1, drawFont);
            nextYPos = (int)stringSize.Height;
			h1 = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(stringSize.Height) / 2;
			if (_intAddressTypeRegA == 0)
				layout = new Rectangle(Rectangle().Left - 8, h1, Rectangle().Width / 2 - 5, Convert.ToInt32((stringSize.Height)));
			else
				layout = new Rectangle(Rectangle().Left - 8, h1, Rectangle().Width / 2 - 5, Convert.ToInt32((stringSize.Height)));

			pGraphics.DrawString(operand1, drawFont, blackBrush, layout, format);

			// The hit rectangle is at least 40 wide, so a short operand text still gives a
			// clickable area centred on the text.
			if ((int)stringSize.Width < 40)
				stringSize.Width = 40;

			_rectAddressOperand1 = layout;
			w1 = layout.X + layout.Width / 2;
			// The hit rectangle is re-centred on the layout's midpoint. For example, a layout at
			// X=100 with width 60 and a 40-wide string gives X = 130 - 20 = 110.
			_rectAddressOperand1.X = w1 - (int)stringSize.Width / 2;
			_rectAddressOperand1.Width = (int)stringSize.Width;
			// The size is stored so that hit tests made after this Draw report the same font size
			// as the text on screen.
			_intOperandFontSize = FontSize;

			// This publishes operand A's text and rectangle to shared state that other code reads
			// after drawing; it is overwritten by each instruction drawn.
			CommonConstants.objLadderOperandInfo.InstType = InstType;
			CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
			CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
			// Operand number 0 identifies A here and in IsPtInOperandAddressArea,
			// UpdateOperandAddress and GetOperandInfo.
			CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
			CommonConstants.objLadderOperandInfo.strOperandText = operand1;
			CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
			CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            if (_intAddressTypeRegA == 0)
            {
                //Display Tag Name of Operand 1 below Operand 1 box
                stringSize = pGraphics.MeasureString(_strTagNameRegA, drawFont);
                layout = new Rectangle(Rectangle().Left - 8, h1 + nextYPos, Rectangle().Width / 2 - 5, Convert.ToInt32((stringSize.Height)));
                if ((int)stringSize.Width < 40)
                    stringSize.Width = 40;

                _rectTagNameOperand1 = layout;
                w1 = layout.X + layout.Width / 2;
                _rectTagNameOperand1.X = w1 - (int)stringSize.Width / 2;
                _rectTagNameOperand1.Width = (int)stringSize.Width;
                // The drawn text comes from GetDisplayTagNameString, while the hit rectangle's
                // width was measured on the raw _strTagNameRegA.
                strV = GetDisplayTagNameString(_strTagNameRegA);
                pGraphics.DrawString(strV, drawFont, blackBrush, _rectTagNameOperand1, format);
            }
            else
            {
                // With a constant A there is no tag-name field, so its hit rectangle is shrunk to
                // zero size and cannot be clicked.
                _rectTagNameOperand1.Width = 0;
                _rectTagNameOperand1.Height = 0;
            }
			// No value is drawn while A still holds the default placeholder address.
			if (strAddressRegA != CommonConstants.strDefaultTagAddress)
			{
				// Online without a PLC link the value shows as "!"; offline and in online edit it
				// is formatted with format 0.
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
				{
					if (CommonConstants.bPlcCommunicationStatus)
					{
						// The formats for A are mirrored for B below: the float side of the
						// conversion gets format 4.
						if (InstType == InstructionType.FLOAT_TO_INTEGER)
                            str = FormatTagValueString(4, 1, _doubleTagValueRegA);
                        else
                            str = FormatTagValueString(1, 1, _doubleTagValueRegA);
					}
					else
						str = "!";
				}
				else
				{
					str = FormatTagValueString(0, 0, _doubleTagValueRegA);
				}

				// A constant operand shows no live value, so any value text built above is
				// blanked.
				if (_intAddressTypeRegA == 1)
					str = "";

				stringSize = pGraphics.MeasureString(str, drawFont);
				// The live value is drawn one text height above the operand address, and the tag
				// name one text height below it.
				layout = new Rectangle(Rectangle().Left - 8, h1 - nextYPos, Rectangle().Width / 2 - 5, Convert.ToInt32((stringSize.Height)));
				// Values are drawn with the operand-value brush, unlike the black address, name
				// and title text.
				pGraphics.DrawString(str, drawFont, valueBrush, layout, format);
			}
			//Start Drawing Operand 2 Individual rectangleler
			if (intIndexTypeB == 0)
				operand1 = strAddressRegB;

			else
			{
				// B is always drawn as a register address with its index suffix, whatever
				// _intAddressTypeRegB holds; the operand1 variable is reused for its text.
				switch (intIndexTypeB)
				{
					case 1:
						operand1 = strAddressRegB + " +  I ";
						break;

					case 2:
						operand1 = strAddressRegB + " +  J ";
						break;

					case 3:
						operand1 = strAddressRegB + " +  K ";
						break;
				}
			}

			stringSize = pGraphics.MeasureString(operand1, drawFont);
			nextYPos = (int)stringSize.Height;
			h1 = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(stringSize.Height) / 2;
			// B's text box starts 15 pixels right of the cell's midpoint and spans half the cell
			// width.
			layout = new Rectangle(Rectangle().Left + Rectangle().Width / 2 + 15, h1, Rectangle().Width / 2, Convert.ToInt32((stringSize.Height)));
			pGraphics.DrawString(operand1, drawFont, blackBrush, layout, format);

			// B's hit rectangles get the same 40-pixel minimum and re-centring on the layout
			// midpoint as A's.
			if ((int)stringSize.Width < 40)
				stringSize.Width = 40;

			_rectAddressOperand2 = layout;
			w1 = layout.X + layout.Width / 2;
			_rectAddressOperand2.X = w1 - (int)stringSize.Width / 2;
			_rectAddressOperand2.Width = (int)stringSize.Width;

			//Display Tag Name of Operand 2 below Operand 2 box
			stringSize = pGraphics.MeasureString(_strTagNameRegB, drawFont);
			// Unlike A's, B's tag name is drawn and its hit rectangle is rebuilt on every Draw,
			// whatever B's address type.
			layout = new Rectangle(Rectangle().Left + Rectangle().Width / 2 + 12, h1 + nextYPos, Rectangle().Width / 2, Convert.ToInt32((stringSize.Height)));
			if ((int)stringSize.Width < 40)
				stringSize.Width = 40;

			_rectTagNameOperand2 = layout;
			w1 = layout.X + layout.Width / 2;
			_rectTagNameOperand2.X = w1 - (int)stringSize.Width / 2;
			_rectTagNameOperand2.Width = (int)stringSize.Width;

			strV = GetDisplayTagNameString(_strTagNameRegB);
			pGraphics.DrawString(strV, drawFont, blackBrush, _rectTagNameOperand2, format);

			if (strAddressRegB != CommonConstants.strDefaultTagAddress)
			{
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
				{
					if (CommonConstants.bPlcCommunicationStatus)
					{
						if (InstType == InstructionType.INTEGER_TO_FLOAT)
							str = FormatTagValueString(4, 0, _doubleTagValueRegB);
						else
							str = FormatTagValueString(1, 1, _doubleTagValueRegB);
					}
					else
						str = "!";
				}
				else
				{
					str = FormatTagValueString(0, 0, _doubleTagValueRegB);
				}

				// As for A, a B of address type 1 blanks the value text after it was formatted.
				if (_intAddressTypeRegB == 1)
					str = "";

				stringSize = pGraphics.MeasureString(str, drawFont);
				layout = new Rectangle(Rectangle().Left + Rectangle().Width / 2 + 12, h1 - nextYPos, Rectangle().Width / 2, Convert.ToInt32((stringSize.Height)));
				pGraphics.DrawString(str, drawFont, valueBrush, layout, format);
			}
			drawFont.Dispose();
			blackBrush.Dispose();
			valueBrush.Dispose();
			pen.Dispose();
		}

		/// <summary>
		/// Writes the common properties, then for A and then B its tag's direct address, address,
		/// comment, address type, index type and constant, and finally both tag names.
		/// </summary>
		public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
			WriteCommonProperties(pFilestream);
			// The tag's direct address is written before the operand's own fields;
			// GetTagIDFromDirectAddress in ReadInstruction consumes it in the same position.
			WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegA);
			WriteStringToFile(pFilestream, _strCommentRegA);
			WriteWord(pFilestream, _intAddressTypeRegA);
			WriteWord(pFilestream, _intIndexTypeA);
            // The A-side constant slot holds a float for FLOAT_TO_INTEGER and an int DWord
            // otherwise; ReadInstruction branches on the same InstType, so the two must stay in
            // step or every later field is read at the wrong offset.
            if (InstType == InstructionType.FLOAT_TO_INTEGER)
                WriteFloat(pFilestream, _floatConstantA);
            else
                WriteDWord(pFilestream, _intConstantA);

			// B's block follows A's field for field, except that its constant is never written as
			// a float.
			WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegB);
			WriteStringToFile(pFilestream, _strCommentRegB);
			WriteWord(pFilestream, _intAddressTypeRegB);
			WriteWord(pFilestream, _intIndexTypeB);
			// Operand B's constant is always written as a DWord, whatever the instruction type.
			WriteDWord(pFilestream, _intConstantB);

			// Tag names go last so files read with Version below 2 simply stop before them.
			WriteStringToFile(pFilestream, _strTagNameRegA);
			WriteStringToFile(pFilestream, _strTagNameRegB);
		}

		/// <summary>
		/// Fields are read in exactly the order WriteInstruction writes them, and the stream has no
		/// per-field markers, so any change to one method must be mirrored in the other.
		/// </summary>
		public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
			ReadCommonProperties(pFilestream);
			// GetTagIDFromDirectAddress consumes the direct address written by
			// WriteTagDirectAddressFromTagID; a negative result is treated below as no tag.
			_intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_strAddressRegA = ReadStringFromFile(pFilestream);
			_strCommentRegA = ReadStringFromFile(pFilestream);
			_intAddressTypeRegA = ReadWord(pFilestream);
			_intIndexTypeA = ReadWord(pFilestream);
            // InstType is already set by the time this runs, so it picks the same constant layout
            // the writer used.
            if (InstType == InstructionType.FLOAT_TO_INTEGER)
                _floatConstantA = ReadFloat(pFilestream);
            else
                _intConstantA = ReadDWord(pFilestream);

			_intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_strAddressRegB = ReadStringFromFile(pFilestream);
			_strCommentRegB = ReadStringFromFile(pFilestream);
			_intAddressTypeRegB = ReadWord(pFilestream);
			_intIndexTypeB = ReadWord(pFilestream);
			// B's constant is read as a DWord to match the writer.
			_intConstantB = ReadDWord(pFilestream);

			// Files older than version 2 carry no tag names, so both names keep their constructor
			// values and the tag IDs stay as resolved from the direct addresses.
			if (Version >= 2)
			{
				// Both names are read before any lookup, so the stream position is right for
				// whatever follows even when a lookup is skipped.
				_strTagNameRegA = ReadStringFromFile(pFilestream);
				_strTagNameRegB = ReadStringFromFile(pFilestream);
				// A name lookup is tried only when the direct-address lookup gave no tag ID.
				if (_intTagIDRegA < 0)
					_intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
				if (_intTagIDRegB < 0)
					_intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
			}

			// An empty address or the default placeholder address never keeps a tag ID, even if
			// one was found by name.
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
		/// Adds at most one entry, for a register A, carrying the last value seen; an address
		/// already present in the list is not added again.
		/// </summary>
		public override void GetWritableTagAddressList(ref ArrayList objArrayList)
		{
			string c = "";

			CommonConstants.LadderMonitorTagInfo List;
			List = new CommonConstants.LadderMonitorTagInfo();

			// Only a register operand can be written from the monitor; a constant A is skipped,
			// and operand B is never offered here.
			if (_intAddressTypeRegA == 0)
			{
				List.TagAddress = _strAddressRegA;
				List.value = _doubleTagValueRegA;
				List.OperandType = 1;
				List.InstType = _InstType;

                // DataType 4 marks the float side and 1 the integer side; for operand A the float
                // side is FLOAT_TO_INTEGER.
                if (InstType == InstructionType.FLOAT_TO_INTEGER)
                    List.DataType = 4;
                else
                    List.DataType = 1;
				// Only A's own register is offered for writing, while
				// GetReadOperationTagAddressList also adds the register after it.
				List.DataSize = 1;
				if (!IsTagAddressExists_WriteTagList(objArrayList, List.TagAddress))
					objArrayList.Add(List);
			}
		}

		/// <summary>
		/// Collects addresses to read from the PLC. For each register operand it adds the operand's
		/// own address and the address from GetNextConsecativeAddressFor4BytesOperand. Data type 4
		/// marks the float side and 1 the integer side.
		/// </summary>
		public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
		{
			string c = "";

			CommonConstants.LadderMonitorTagInfo List;

			// A constant has no register to read, so only register operands are added.
			if (_intAddressTypeRegA == 0)
			{
				List = new CommonConstants.LadderMonitorTagInfo();
				List.TagAddress = _strAddressRegA;
				List.value = 0;
				List.OperandType = 1;
				List.DataSize = 1;
                if (InstType == InstructionType.FLOAT_TO_INTEGER)
                    List.DataType = 4;
                else
				    List.DataType = 1;
				List.InstType = _InstType;

				// Duplicates are checked by address, so a register already listed, for example by
				// another instruction, is added only once.
				if (!IsTagAddressExists_ReadTagList(objArrayList, List.TagAddress))
					objArrayList.Add(List);

				// DataSize was just set to 1, so this branch always runs and adds the following
				// register. The value spans two consecutive registers, and both halves must be
				// read to show it.
				if (List.DataSize == 1)
				{
					c = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegA);
					List = new CommonConstants.LadderMonitorTagInfo();
					List.TagAddress = c;
					List.value = 0;
					List.OperandType = 1;
                    if (InstType == InstructionType.FLOAT_TO_INTEGER)
                        List.DataType = 4;
                    else
					    List.DataType = 1;
					List.DataSize = 1;
					List.InstType = _InstType;
					if (!IsTagAddressExists_ReadTagList(objArrayList, List.TagAddress))
						objArrayList.Add(List);
				}
			}

			// Operand B is added with the same two entries as A, with its data types swapped.
			if (_intAddressTypeRegB == 0)
			{
				List = new CommonConstants.LadderMonitorTagInfo();
				List.TagAddress = _strAddressRegB;
				List.value = 0;
				List.OperandType = 1;
                // The data types are swapped relative to operand A: the destination B is float for
                // INTEGER_TO_FLOAT and integer otherwise.
                if (InstType == InstructionType.INTEGER_TO_FLOAT)
                    List.DataType = 4;
                else
					List.DataType = 1;
				List.DataSize = 1;
				List.InstType = _InstType;
				if (!IsTagAddressExists_ReadTagList(objArrayList, List.TagAddress))
					objArrayList.Add(List);

				if (List.DataSize == 1)
				{
					c = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegB);
					List = new CommonConstants.LadderMonitorTagInfo();
					List.TagAddress = c;
					List.value = 0;
					List.OperandType = 1;
                    if (InstType == InstructionType.INTEGER_TO_FLOAT)
                        List.DataType = 4;
                    else
					    List.DataType = 1;
					List.DataSize = 1;
					List.InstType = _InstType;
					if (!IsTagAddressExists_ReadTagList(objArrayList, List.TagAddress))
						objArrayList.Add(List);
				}
			}
		}

		/// <summary>
		/// Stores a freshly read value into each operand whose address matches strTagAddress; Draw
		/// shows these values when online.
		/// </summary>
		public override void RefreshTagValues(string strTagAddress, double NewTagValue)
		{
			//This method is called from the normal online refresh thread to refresh the _doubleTagValue Original values
			//directly after reading the values from the PLC
			string str = "";

			// Both operands are checked, so when A and B share an address both cached values are
			// updated; Equals compares ordinally and case-sensitively.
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
		/// Hit-tests pt, in the coordinates Draw used, against the rectangles from the last Draw:
		/// A's address, then A's tag name, then B's address, then B's tag name. On a hit it fills
		/// objLadderOperandInfo with the field type, operand number, operand type, text, font size
		/// and the converted rectangle, and returns true. On a miss it returns false and leaves
		/// objLadderOperandInfo untouched.
		/// </summary>
		public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			bool bRet = false;
			int intFieldType = 0;
			int intOperandNumber = 0;
			string strOperandText = "";
			int intOperandType = 0;
			Rectangle RectOperand = new Rectangle();

			if (_rectAddressOperand1.Contains(pt))
			{
				intOperandNumber = 0;
				intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
				// The operand type is taken only for operand A; the other fields leave it at 0,
				// which marks a register operand.
				intOperandType = _intAddressTypeRegA;
				RectOperand = _rectAddressOperand1;
                // For a constant A the text is the constant, formatted the same way Draw shows it.
                if (intOperandType == 0)
                    strOperandText = _strAddressRegA;
                else
                {
                    if (_InstType == InstructionType.FLOAT_TO_INTEGER)
                        strOperandText = FormatTagValueString(4, 1, _floatConstantA);
                    else
                        strOperandText = _intConstantA.ToString();
                }
                bRet = true;
			}
			else if (_rectTagNameOperand1.Contains(pt))
			{
				// A tag-name hit for A is possible only while A is a register, since Draw shrinks
				// this rectangle to zero size for a constant and Rectangle.Contains is false for
				// an empty rectangle.
				intOperandNumber = 0;
				intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
				RectOperand = _rectTagNameOperand1;
				strOperandText = _strTagNameRegA;
				bRet = true;
			}
			else if (_rectAddressOperand2.Contains(pt))
			{
				intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
				intOperandNumber = 1;
				RectOperand = _rectAddressOperand2;
				strOperandText = _strAddressRegB;
				bRet = true;
			}
			// This is a separate if, not an else-if, so when operand 2's tag-name rectangle also
			// contains the point it wins over any earlier match.
			if (_rectTagNameOperand2.Contains(pt))
			{
				intFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
				intOperandNumber = 1;
				RectOperand = _rectTagNameOperand2;
				strOperandText = _strTagNameRegB;
				bRet = true;
			}

			if (bRet)
			{
				objLadderOperandInfo.intFieldType = intFieldType;
				objLadderOperandInfo.intOperandNumber = intOperandNumber;
				objLadderOperandInfo.intOperandType = intOperandType;
				objLadderOperandInfo.strOperandText = strOperandText;
				objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

				// The two corners are converted separately and the width and height are recomputed
				// from them, so the rectangle's size follows the same mapping as its position.
				Point pt1 = new Point(RectOperand.X, RectOperand.Y);
				pt1 = GetZoomFromActual(pt1);
				Point pt2 = new Point(RectOperand.Right, RectOperand.Bottom);
				pt2 = GetZoomFromActual(pt2);
				int w = pt2.X - pt1.X;
				int h = pt2.Y - pt1.Y;

				objLadderOperandInfo.objOperandTextRect.X = pt1.X;
				objLadderOperandInfo.objOperandTextRect.Y = pt1.Y;
				objLadderOperandInfo.objOperandTextRect.Width = w;
				objLadderOperandInfo.objOperandTextRect.Height = h;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes edited text back to the operand chosen by intOperandNumber. For A, a register
		/// gets its address or tag name set by field type, and a constant gets the text parsed as
		/// float or int depending on the instruction type. For B the address or tag name is set.
		/// Any other operand number changes nothing.
		/// </summary>
		public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			if (objLadderOperandInfo.intOperandNumber == 0)
			{
				if (objLadderOperandInfo.intOperandType == 0)
				{
					if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
						_strAddressRegA = objLadderOperandInfo.strOperandText;
					else
						_strTagNameRegA = objLadderOperandInfo.strOperandText;
				}
				else if (_InstType == InstructionType.FLOAT_TO_INTEGER)
					_floatConstantA = Convert.ToSingle(objLadderOperandInfo.strOperandText);
				else
					_intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
			}
			else if (objLadderOperandInfo.intOperandNumber == 1)
			{
				if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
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
		/// Replaces each operand's tag name with the name the tag manager holds for its ID.
		/// </summary>
		public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
		{
			// Only positive IDs are looked up; -1 marks an operand with no tag.
			if (_intTagIDRegA > 0)
				_strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
			if (_intTagIDRegB > 0)
				_strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
		}

		/// <summary>
		/// Returns, via objLadderOperandInfo, the rectangle for the field type and operand number
		/// the caller already set, converted as in IsPtInOperandAddressArea. An unknown field type
		/// or operand number gives the conversion of an empty rectangle. The method returns true in
		/// every case.
		/// </summary>
		public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			Rectangle objRect = new Rectangle();

			if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
			{
				if (objLadderOperandInfo.intOperandNumber == 0)
				{
					objRect = _rectAddressOperand1;
				}
				if (objLadderOperandInfo.intOperandNumber == 1)
				{
					objRect = _rectAddressOperand2;
				}
			}
			else if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME)
			{
				if (objLadderOperandInfo.intOperandNumber == 0)
				{
					objRect = _rectTagNameOperand1;
				}
				if (objLadderOperandInfo.intOperandNumber == 1)
				{
					objRect = _rectTagNameOperand2;
				}
			}
			Point pt1 = new Point(objRect.X, objRect.Y);
			pt1 = GetZoomFromActual(pt1);
			Point pt2 = new Point(objRect.Right, objRect.Bottom);
			pt2 = GetZoomFromActual(pt2);
			int w = pt2.X - pt1.X;
			int h = pt2.Y - pt1.Y;

			objLadderOperandInfo.objOperandTextRect.X = pt1.X;
			objLadderOperandInfo.objOperandTextRect.Y = pt1.Y;
			objLadderOperandInfo.objOperandTextRect.Width = w;
			objLadderOperandInfo.objOperandTextRect.Height = h;

			return true;
		}
		/// <summary>
		/// Appends the rectangles converted by GetActualRectForZoomLevel in a fixed order: A's
		/// address, A's tag name, B's address, then B's tag name. That gives four entries, or three
		/// for a constant A.
		/// </summary>
		public override void GetOperandRectList(ref ArrayList objRectList)
		{
			Rectangle objRect = new Rectangle();

			objRect = _rectAddressOperand1;
			GetActualRectForZoomLevel(ref objRect);
			objRectList.Add(objRect);

            // The tag-name rectangle for A is listed only when A is a register, mirroring Draw,
            // which hides it for a constant.
            if (_intAddressTypeRegA == 0)
            { 
			    objRect = _rectTagNameOperand1;
			    GetActualRectForZoomLevel(ref objRect);
			    objRectList.Add(objRect);
            }

			objRect = _rectAddressOperand2;
			GetActualRectForZoomLevel(ref objRect);
			objRectList.Add(objRect);

			objRect = _rectTagNameOperand2;
			GetActualRectForZoomLevel(ref objRect);
			objRectList.Add(objRect);
		}

		/// <summary>
		/// Adds one entry for this instruction type, named by the enum's name and sized 2, unless
		/// IsInstructionPresent already finds it.
		/// </summary>
		public override void GetInstructionList(ref ArrayList objList)
		{
			CommonConstants.LadderInstructionListInfo List;
			List = new CommonConstants.LadderInstructionListInfo();
			List.intBytes = 2;
			List.InstType = _InstType;
			List.Instruction_Name = Convert.ToString(_InstType);
			if (!IsInstructionPresent(objList, List))
				objList.Add(List);
		}

		/// <summary>
		/// Reports only a register A; B is not included. The entry carries A's rectangle from the
		/// last Draw, and it is added only when the instruction type's name equals InstructionName.
		/// </summary>
		public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
		{ 
			if (intAddressTypeRegA == 0)
			{
				CommonConstants.LadderAddressListInfo List;
				List = new CommonConstants.LadderAddressListInfo();
				List.intOperandType = 1;
				List.strOperandText = strAddressRegA;
				List.intOperandNumber = 0;
				List.intShapeID = (int)_shapeID;
				List.intObjectID = (int)ObjectID;
				List.InstType = _InstType;
				List.objRect = _rectAddressOperand1;
				List.intBytes = 2;
				// Add 0 collects unique operands for the instruction list; Add 1 collects every
				// occurrence for a find.
				if (Add == 0)
				{
					if (!IsOperandPresent(objList, List))
					{
						if (Convert.ToString(List.InstType) == InstructionName)
							objList.Add(List);
					}
				}
				else if (Add == 1)
				{
					if( Convert.ToString(List.InstType) == InstructionName)
						objFindList.Add(List);
				}
			}
		}
		/// <summary>
		/// Compares addresses with ordinal string equality, regardless of either operand's address
		/// type.
		/// </summary>
		public override bool IsTagUsedInLadderInstructions(string strAddress)
		{
			if (_strAddressRegA == strAddress)
				return true;
			else if (_strAddressRegB == strAddress)
				return true;
			return false;
		}

		public override bool IsTagIDUsedInLadderInstructions(int TagID)
		{
			// Because this is else-if, operand B is checked only when A's tag ID does not match.
			if (intTagIDRegA == TagID)
			{
				// A match counts only when that operand is a register; with A's ID 3, B's ID 7 and
				// TagID 7, the first test fails and B, if a register, gives true.
				if (intAddressTypeRegA == 0)
					return true;
			}
			else if (intTagIDRegB == TagID)
			{
				if (intAddressTypeRegB == 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// For each operand whose tag ID is in lstConvertAppTagId, whatever its address type, it
		/// records the old tag name and replaces the ID, address and name with the conversion
		/// defaults that are set. It then logs the change with strName, rung and line.
		/// </summary>
		public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
		{
			String strOld;

			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
			{
				strOld = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);

				// A default ID of 0 or less leaves the tag ID as it was.
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;

				// The default address is applied only when it has exactly six characters, the
				// length of addresses such as "D00000".
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					_strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;

				// An empty default name keeps the existing tag name, and the log then shows that
				// name as the new one.
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					_strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;

				Conversion_LogMessage(strName, strOld, _strTagNameRegA, rung, line);
			}
			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
			{
				strOld = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);

				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;

				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					_strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;

				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					_strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;

				Conversion_LogMessage(strName, strOld, _strTagNameRegB, rung, line);
			}
		}
		public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
		{
			// Only the first matching operand is renamed; if A and B share the address, B keeps
			// the old one.
			if (_strAddressRegA == strOldAddress)
			{
				_strAddressRegA = strNewAddress;
				_strTagNameRegA = strNewName;
			}
			if(_strAddressRegB == strOldAddress)
			{
				_strAddressRegB = strNewAddress;
				_strTagNameRegB = strNewName;
			}
		}
		/// <summary>
		/// Returns false when any register operand has an empty address or the default placeholder;
		/// a constant operand counts as defined.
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
		/// Adds address, tag name and operand number for each register operand, with intBytes 2,
		/// skipping entries IsOperandExists reports as present.
		/// </summary>
		public override void GetOperandAddressList(ref ArrayList objList)
		{ 
			CommonConstants.LadderOperandInfo List;

			if (intAddressTypeRegA == 0)
			{
				List = new CommonConstants.LadderOperandInfo();
				List.intOperandType = 1;
				List.strOperandText = strAddressRegA;
				List.strOperandName = strTagNameRegA;
				List.intOperandNumber = 0;
				List.intShapeID = (int)_shapeID;
				List.InstType = _InstType;
				List.intBytes = 2;
				if (!IsOperandExists(objList, List))
					objList.Add(List);
			}

			if (_intAddressTypeRegB == 0)
			{
				List = new CommonConstants.LadderOperandInfo();
				List.intOperandType = 1;
				List.strOperandText = strAddressRegB;
				List.strOperandName = strTagNameRegB;
				List.intOperandNumber = 1;
				List.intShapeID = (int)_shapeID;
				List.InstType = _InstType;
				List.intBytes = 2;
				if (!IsOperandExists(objList, List))
					objList.Add(List);
			}
		}
		/// <summary>
		/// Binds TagID to every register operand whose address equals strAddress, so both get it
		/// when they share the address.
		/// </summary>
		public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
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
		public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
		{ 
			if (intAddressTypeRegA == 0)
			{
				// Only operand A, and only while it still holds the default placeholder address,
				// can be bound to a tag by name.
				if (strAddressRegA == CommonConstants.strDefaultTagAddress)
				{ 
					if(_strTagNameRegA == strName)
					{
						// The new address must pass IsAddressValid with 0 before the ID and
						// address are replaced, and they are replaced together.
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
		/// Like GetOperandAddressList, but the operand text is the tag name, and entries
		/// IsOperandExists reports as present are skipped.
		/// </summary>
		public override void GetOperandNameList(ref ArrayList objList)
		{
			CommonConstants.LadderOperandInfo List;

			if (intAddressTypeRegA == 0)
			{
				List = new CommonConstants.LadderOperandInfo();
				List.intOperandType = 1;
				List.strOperandText = strTagNameRegA;
				List.intOperandNumber = 0;
				List.intShapeID = (int)_shapeID;
				List.InstType = _InstType;
				List.intBytes = 2;
				if (!IsOperandExists(objList, List))
					objList.Add(List);
			}

			if (_intAddressTypeRegB == 0)
			{
				List = new CommonConstants.LadderOperandInfo();
				List.intOperandType = 1;
				List.strOperandText = strTagNameRegB;
				List.intOperandNumber = 1;
				List.intShapeID = (int)_shapeID;
				List.InstType = _InstType;
				List.intBytes = 2;
				if (!IsOperandExists(objList, List))
					objList.Add(List);
			}
		}
		/// <summary>
		/// Type 0 matches str against A's address and any other Type against A's tag name. Only a
		/// register A is considered and B is never matched. A match appends A's rectangle converted
		/// for the zoom level.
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
		/// Searches only a register A, first its address and then its tag name with the same flags;
		/// B and a constant A are never searched.
		/// </summary>
		public override bool Find_In_Instruction(string strFind, uint flags)
		{
			bool bFound = false;

			if (intAddressTypeRegA == 0)
			{
				bFound = Find(strAddressRegA, strFind, flags);
				if (!bFound)
				{
					bFound = Find(strTagNameRegA, strFind, flags);
				}
			}
			return bFound;
		}
		/// <summary>
		/// Type 0 works on A's address and any other Type on A's tag name, on exact matches only.
		/// With pos 3 and two matches counted in earlier instructions, a match here makes
		/// MatchCount 3, is replaced and returns true.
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
						// MatchCount is shared across instructions, so only the pos-th overall
						// match is replaced.
						if(MatchCount == pos)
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
					if(strFind == strTagNameRegA)
					{
						MatchCount++;
						if(MatchCount == pos)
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
		/// Unlike GetOperandAddressList, this adds every register operand without a duplicate check
		/// and includes the object ID.
		/// </summary>
		public override void GetAllOperandInfoList(ref ArrayList objList)
		{
			CommonConstants.LadderTagAddressInfo List;

			if (intAddressTypeRegA == 0)
			{
				List = new CommonConstants.LadderTagAddressInfo();
				List.intOperandType = 1;
				List.strOperandText = strAddressRegA;
				List.intOperandNumber = 0;
				List.intShapeID = (int)_shapeID;
				List.InstType = _InstType;
				List.intBytes = 2;
				List.intObjectID = (int)ObjectID;
				objList.Add(List);
			}

			if (_intAddressTypeRegB == 0)
			{
				List = new CommonConstants.LadderTagAddressInfo();
				List.intOperandType = 1;
				List.strOperandText = strAddressRegB;
				List.intOperandNumber = 1;
				List.intShapeID = (int)_shapeID;
				List.InstType = _InstType;
				List.intBytes = 2;
				List.intObjectID = (int)ObjectID;
				objList.Add(List);
			}
		}

		/// <summary>
		/// Returns the left connection point for 0 and the right for 1; any other value falls back
		/// to the left.
		/// </summary>
		public Point GetIOPoint(int Which)
		{
			int w = CommonConstants.objRungManager.CellWidth;
			int h = CommonConstants.objRungManager.CellHeight;
			Point leftStart = new Point();
			Point rightStart = new Point();

			// Both points are half a cell height below the top; the right point lies on the
			// rectangle's right edge, where the drawn stub ends.
			leftStart.X = Rectangle().X;
			leftStart.Y = Rectangle().Y + h / 2;
			rightStart.X = Rectangle().Right;
			rightStart.Y = Rectangle().Y + h / 2;

			switch (Which)
			{
				case 0:
					return (leftStart);
				case 1:
					return (rightStart);
				default:
					return (leftStart);
			}
		}
	}
}
