/*
 * Models one ladder-diagram shift or rotate instruction that acts on n bits: it holds two source
 * operands A and B, a result operand C and a bit count, and draws itself as a box with the
 * mnemonic, "( n=... )" and the operand texts. Each operand holds an address or constant, an index
 * type, a tag ID, a tag name and, for A and B, a cached value. Draw computes the on-screen hit
 * rectangles for the A and B address and tag-name texts. Hit testing, operand lookup, search and
 * the rectangle-list methods read those rectangles, so they give empty areas until Draw has run at
 * least once. WriteInstruction and ReadInstruction must keep the same field order. Cached values
 * come either from data-monitor data during Draw or from RefreshTagValues.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Collections;

namespace ClassList {
	/*************************************************************************************/
	/// <summary>
	/// Object for "Bit Shift Instructions"
	/// </summary>
	[Serializable]
	public class ShiftMBits : LadderInstruction {
		/// <summary>tag address for operand A</summary>
		private string _strAddressRegA;
		/// <summary>comment for operand A</summary>
		string _strCommentRegA;
		/// <summary>tag name for operand A</summary>
		private string _strTagNameRegA;
		/// <summary>operand A address type ( 0 -> tag address )</summary>
		private int _intAddressTypeRegA;
		/// <summary>constant value for operand A</summary>
		private int _intConstantA;
		/// <summary>index type for operand A</summary>
		private int _intIndexTypeA;
		/// <summary>tag ID for operand A</summary>
		private int _intTagIDRegA;
		/// <summary>tag value for operand A</summary>
		private double _doubleTagValueRegA;

		/// <summary>tag address for operand B</summary>
		private string _strAddressRegB;
		/// <summary>comment for operand B</summary>
		string _strCommentRegB;
		/// <summary>tag name for operand B</summary>
		private string _strTagNameRegB;
		/// <summary>operand B address type ( 0 -> tag address )</summary>
		private int _intAddressTypeRegB;
		/// <summary>constant value for operand B</summary>
		private int _intConstantB;
		/// <summary>index type for operand B</summary>
		private int _intIndexTypeB;
		/// <summary>tag ID for operand B</summary>
		private int _intTagIDRegB;
		/// <summary>tag value for operand B</summary>
		private double _doubleTagValueRegB;

		/// <summary>tag address for operand C</summary>
		private string _strAddressRegC;
		/// <summary>comment for operand C</summary>
		string _strCommentRegC;
		/// <summary>operand C address type ( 0 -> tag address )</summary>
		private int _intAddressTypeRegC;
		/// <summary>constant value for operand C</summary>
		private int _intConstantC;
		/// <summary>index type for operand C</summary>
		private int _intIndexTypeC;
		/// <summary>tag ID for operand C</summary>
		private int _intTagIDRegC;
		/// <summary>No. of bits to be shifted</summary>
		private int _intBits;

		/// <summary>operand font size</summary>
		private int _intOperandFontSize;
		/// <summary>
		/// Hit rectangle for operand A's address or constant text, in unzoomed drawing coordinates.
		/// Draw sets it; IsPtInOperandAddressArea, GetOperandInfo, GetOperandRectList,
		/// GetAddressList and GetMatching_OperandInfoList read it.
		/// </summary>
		private Rectangle _rectAddressOperand1 = new Rectangle();
		/// <summary>
		/// Hit rectangle for operand A's tag-name text. When A is not a tag address, Draw sets its
		/// width and height to 0, so Contains never matches it.
		/// </summary>
		private Rectangle _rectTagNameOperand1 = new Rectangle();
		/// <summary>
		/// Hit rectangle for operand B's address text, placed in the right half of the box by Draw.
		/// </summary>
		private Rectangle _rectAddressOperand2 = new Rectangle();
		/// <summary>
		/// Hit rectangle for operand B's tag-name text. Draw sets it whatever B's address type is,
		/// unlike operand A's.
		/// </summary>
		private Rectangle _rectTagNameOperand2 = new Rectangle();

		public string strAddressRegA {
			get { return _strAddressRegA; }
			set { _strAddressRegA = value; }
		}
		public string strCommentRegA {
			get { return _strCommentRegA; }
			set { _strCommentRegA = value; }
		}
		public string strTagNameRegA {
			get { return _strTagNameRegA; }
			set { _strTagNameRegA = value; }
		}
		public int intAddressTypeRegA {
			get { return _intAddressTypeRegA; }
			set { _intAddressTypeRegA = value; }
		}
		public int intConstantA {
			get { return _intConstantA; }
			set { _intConstantA = value; }
		}
		public int intIndexTypeA {
			get { return _intIndexTypeA; }
			set { _intIndexTypeA = value; }
		}
		public int intTagIDRegA {
			get { return _intTagIDRegA; }
			set { _intTagIDRegA = value; }
		}
		public string strAddressRegB {
			get { return _strAddressRegB; }
			set { _strAddressRegB = value; }
		}
		public string strCommentRegB {
			get { return _strCommentRegB; }
			set { _strCommentRegB = value; }
		}
		public string strTagNameRegB {
			get { return _strTagNameRegB; }
			set { _strTagNameRegB = value; }
		}
		public int intAddressTypeRegB {
			get { return _intAddressTypeRegB; }
			set { _intAddressTypeRegB = value; }
		}
		public int intConstantB {
			get { return _intConstantB; }
			set { _intConstantB = value; }
		}
		public int intIndexTypeB {
			get { return _intIndexTypeB; }
			set { _intIndexTypeB = value; }
		}
		public int intTagIDRegB {
			get { return _intTagIDRegB; }
			set { _intTagIDRegB = value; }
		}
		public string strAddressRegC {
			get { return _strAddressRegC; }
			set { _strAddressRegC = value; }
		}
		public string strCommentRegC {
			get { return _strCommentRegC; }
			set { _strCommentRegC = value; }
		}
		public int intAddressTypeRegC {
			get { return _intAddressTypeRegC; }
			set { _intAddressTypeRegC = value; }
		}
		public int intConstantC {
			get { return _intConstantC; }
			set { _intConstantC = value; }
		}
		public int intIndexTypeC {
			get { return _intIndexTypeC; }
			set { _intIndexTypeC = value; }
		}
		public int intTagIDRegC {
			get { return _intTagIDRegC; }
			set { _intTagIDRegC = value; }
		}
		/// <summary>
		/// Bit count drawn as "( n=value )" under the mnemonic. It is written and read as a word
		/// after operand B's fields.
		/// </summary>
		public int intBits {
			get { return _intBits; }
			set { _intBits = value; }
		}
		/// <summary>
		/// Constructor for "Bit Shift Instructions"
		/// </summary>
		/// <param name="DrawMode">drawing mode</param>
		/// <param name="ptTL">Point specifying the shape top-left corner position</param>
		/// <param name="ptBR">Point specifying the shape bottom-right corner position</param>
		/// <param name="Type">Instruction Type</param>
		public ShiftMBits(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
			: base(DrawMode, Type) {
			// Corners are set through the ShapeTL and ShapeBR properties, while the test-rig
			// constructor writes the backing fields directly.
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.SHIFT_MBITS;
			// New instructions start with three consecutive default tag addresses and constants of
			// 0. A tag ID of -1 means the operand is not yet bound to a tag; ReadInstruction tests
			// for negative IDs and SetLAdderInstructionsTagNamesFromTagID tests for IDs above
			// zero.
			_strAddressRegA = "D00000";
			_intAddressTypeRegA = (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS;
			_intConstantA = 0;
			_intIndexTypeA = 0;
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
			_strAddressRegB = "D00001";
			_intAddressTypeRegB = (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS;
			_intConstantB = 0;
			_intIndexTypeB = 0;
			_intTagIDRegB = -1;
			_doubleTagValueRegB = 0;
			_strAddressRegC = "D00002";
			_intAddressTypeRegC = (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS;
			_intConstantC = 0;
			_intIndexTypeC = 0;
			_intTagIDRegC = -1;
			// A newly placed instruction shows "( n=1 )" until the bit count is changed.
			_intBits = 1;

			// Placeholder comments. Tag names are not set here, so they stay null until a read, a
			// copy or an edit assigns them.
			_strCommentRegA = "( A )";
			_strCommentRegB = "( B )";
			_strCommentRegC = "( Result )";
		}

		/// <summary>
		/// Copy Constructor for "Bit shift Instructions"
		/// </summary>
		/// <param name="DrawMode">drawing mode</param>
		/// <param name="obj">object from which data is copied</param>
		public ShiftMBits(int DrawMode, ShiftMBits obj)
			: base(DrawMode, obj._InstType) {
			// Copies every operand field of obj, including the cached tag values and the tag
			// names. The hit rectangles and operand font size are not copied, so the copy has
			// empty hit areas until it is first drawn.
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
			_intBits = obj._intBits;
			// Tag names are copied after the other operand fields. Operand C has no tag-name
			// field, so only A and B are carried over.
			_strTagNameRegA = obj._strTagNameRegA;
			_strTagNameRegB = obj._strTagNameRegB;
		}

		/// <summary>
		/// Constructor to used for test rig support
		/// </summary>
		/// <param name="startX"></param>
		/// <param name="startY"></param>
		/// <param name="endX"></param>
		/// <param name="endY"></param>
		public ShiftMBits(int startX, int startY, int endX, int endY) {
			// Sets only the corners, z level, cached values and shape ID. The address, comment and
			// tag-name strings stay null, so a caller must assign them before calling any method
			// that reads their Length, compares them or draws them.
			_shapeTL.X = startX;
			_shapeTL.Y = startY;
			_shapeBR.X = endX;
			_shapeBR.Y = endY;
			_shapeZLevel = 0;
			_doubleTagValueRegA = 0;
			_doubleTagValueRegB = 0;
			_shapeID = DrawingObjects.SHIFT_MBITS;
		}

		/// <summary>
		/// Constructor for monitor upload
		/// </summary>
		/// <param name="DrawMode">drawing mode</param>
		/// <param name="ptTL">Point specifying the shape top-left corner position</param>
		/// <param name="ptBR">Point specifying the shape bottom-right corner position</param>
		/// <param name="s_obj">Upload Infrormation object</param>
		public ShiftMBits(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
			: base(DrawMode, (InstructionType)s_obj.InstrType) {
			// The upload record's operands 1, 2 and 3 map to A, B and C. The record's bit count
			// comes from its TableSize field.
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.SHIFT_MBITS;
			_strAddressRegA = s_obj.strOprand1;
			_intAddressTypeRegA = s_obj.AddressTypeOprand1;
			// The upload record's constants are cast to int here. Any fractional part is
			// truncated, for example 3.9 becomes 3.
			_intConstantA = (int)s_obj.Constant1;
			_intIndexTypeA = s_obj.IndexType1;
			// Tag IDs start at -1 and are not resolved from the uploaded addresses in this
			// constructor.
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
			_strAddressRegB = s_obj.strOprand2;
			_intAddressTypeRegB = s_obj.AddressTypeOprand2;
			_intConstantB = (int)s_obj.Constant2;
			_intIndexTypeB = s_obj.IndexType2;
			_intTagIDRegB = -1;
			_doubleTagValueRegB = 0;
			_strAddressRegC = s_obj.strOprand3;
			_intAddressTypeRegC = s_obj.AddressTypeOprand3;
			_intConstantC = (int)s_obj.Constant3;
			_intIndexTypeC = s_obj.IndexType3;
			_intTagIDRegC = -1;
			_intBits = s_obj.TableSize;

			_strCommentRegA = "( A )";
			_strCommentRegB = "( B )";
			_strCommentRegC = "( Result )";
			// Empty tag names, unlike the null names left by the first constructor, let Draw
			// measure and draw them without a null string.
			_strTagNameRegA = "";
			_strTagNameRegB = "";
		}

		/// <summary>
		/// Method to draw "Bit shift Instructions "
		/// </summary>
		/// <param name="pGraphics">reference to graphics object on which shape is to be drawn</param>
		public override void Draw(Graphics pGraphics) {
			// Every call rebuilds the layout: the hit rectangles, the operand font size and the
			// shared operand info are all recomputed from the current shape rectangle and screen
			// width.
			int iFontSize;
			int iLeftX, iTopY;
			int iHeight = 0;
			int iHW = 0;
			int m_cellWidth; int m_cellHeight;
			// Length of the connecting stubs on each side and the inset of the box from the shape
			// edges.
			int iLineWidth = 6;
			m_cellWidth = CommonConstants.objRungManager.CellWidth;
			m_cellHeight = CommonConstants.objRungManager.CellHeight;

			string strTemp = "";
			Point LeftTopLeft = new Point();
			Point LeftTopRight = new Point();
			Point LeftBotLeft = new Point();
			Point LeftBotRight = new Point();
			// The left stub runs from the shape's left edge 6 pixels inward, and the right stub
			// runs from 6 pixels inside the right edge out to it. Both sit half a cell below the
			// top. For example, X=100, Right=220 and a cell height of 40 give lines
			// (100,Y+20)-(106,Y+20) and (214,Y+20)-(220,Y+20).
			LeftTopLeft.X = this.Rectangle().X;
			LeftTopLeft.Y = this.Rectangle().Y + m_cellHeight / 2;
			LeftTopRight.X = LeftTopLeft.X + iLineWidth;
			LeftTopRight.Y = LeftTopLeft.Y;
			LeftBotLeft.X = this.Rectangle().Right - iLineWidth;
			LeftBotLeft.Y = this.Rectangle().Y + m_cellHeight / 2;
			LeftBotRight.X = LeftBotLeft.X + iLineWidth;
			LeftBotRight.Y = LeftBotLeft.Y;
			//... Debug Mode drawing ...
			if (CommonConstants.g_debugMode > 0) {
				// In debug mode only, a yellow fill marks the current step and a filled red 8x8
				// circle marks a breakpoint. The brushes and pen are created and disposed inside
				// this block.
				Pen BoxPen = null;
				int dx = 8, dy = 8;
				BoxPen = new Pen(Color.Black, 1);
				Point ptB = new Point(); ptB.X = ptB.Y = 0;
				Brush bs1 = new SolidBrush(Color.Yellow);
				Brush bs2 = new SolidBrush(Color.Red);
				int iLeft = _shapeTL.X + 2, iTop = _shapeTL.Y + 2;
				int iWidthDB = _shapeBR.X - _shapeTL.X - 2, iHeightBD = _shapeBR.Y - _shapeTL.Y - 2;
				// The breakpoint circle is centred horizontally and near the top. For example,
				// TL=(100,50) and BR=(220,130) give a width of 118, so the circle is at X =
				// 100+59-4 = 155 and Y = 50+8-4 = 54.
				ptB.X = _shapeTL.X + iWidthDB / 2 - dx / 2;
				ptB.Y = _shapeTL.Y + 8 - dy / 2;
				if (m_bShowStep) {
					pGraphics.FillRectangle(bs1, iLeft, iTop, iWidthDB, iHeightBD);
				}
				if (m_bShowBreakPoint) {
					pGraphics.DrawEllipse(BoxPen, ptB.X, ptB.Y, dx, dy);
					pGraphics.FillEllipse(bs2, ptB.X, ptB.Y, dx, dy);
				}
				bs1.Dispose();
				bs2.Dispose();
				BoxPen.Dispose();
			}

			// This value is replaced just below. The font size used depends only on the primary
			// screen width: 7 times the page scale up to 800 pixels wide and 8 times above that.
			// For example, a scale of 1.5 on a 1024-wide screen gives size 12.
			iFontSize = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);
			int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			if (width <= 800) {
				iFontSize = (int)(pGraphics.PageScale * 7);
				iHW = 35;
			}
			else {
				iFontSize = (int)(pGraphics.PageScale * 8);
				iHW = 40;
			}
			Font drawFont = new Font("MS Sans Serif", iFontSize);
			SolidBrush blackBrush = new SolidBrush(Color.Black);
			SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
			Pen pDrawPen = null;
			// In offline and online-edit modes, A and B values are read from data-monitor data on
			// every draw. In online mode, values change only through RefreshTagValues, and the pen
			// colour shows whether the controller link is up.
			switch (CommonConstants.ActiveLadderMode) {
				case LadderEditorMode.MODE_OFFLINE:
				case LadderEditorMode.MODE_ONLINE_EDIT:
					pDrawPen = new Pen(Color.Black, 1);
					_doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
					_doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
					break;
				case LadderEditorMode.MODE_ONLINE:
					if (CommonConstants.bPlcCommunicationStatus) {
						pDrawPen = new Pen(CommonConstants.ColorFunctionBlock, 1);
					}
					else {
						pDrawPen = new Pen(Color.Black, 1);
					}
					break;
			}

			// Draw the rectangle
			pGraphics.DrawRectangle(pDrawPen, this.Rectangle().X + iLineWidth, this.Rectangle().Y + 3,
				 this.Rectangle().Width - (iLineWidth * 2), this.Rectangle().Height - 6);
			// Stubs are drawn after the box so they meet its left and right sides at the rung
			// height.
			pGraphics.DrawLine(pDrawPen, LeftTopLeft, LeftTopRight);
			pGraphics.DrawLine(pDrawPen, LeftBotLeft, LeftBotRight);

			// Chooses the mnemonic from the instruction type. A type not listed here leaves the
			// text empty, and only the bit-count line appears.
			switch (InstType) {
				case InstructionType.ShiftnBitsLeft:
					strTemp = "SHL- n";
					break;
				case InstructionType.ShiftnBitsRight:
					strTemp = "SHR- n";
					break;
				case InstructionType.RotatenBitsLeft:
					strTemp = "RTL- n";
					break;
				case InstructionType.RotatenBitsRight:
					strTemp = "RTR- n";
					break;
			}

			SizeF objSize = new SizeF();
			objSize = pGraphics.MeasureString(strTemp, drawFont);
			// Centres the text vertically on the shape and lifts it 3 pixels. For example,
			// Top=200, Height=80 and a text height of 14 give iTopY = 200+40-7 = 233, and the
			// rectangle starts at 230.
			iTopY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(objSize.Height) / 2;
			Rectangle rectDrawingArea = new Rectangle(_shapeTL.X + 2, iTopY - 3, this.Rectangle().Width, Convert.ToInt32(objSize.Height));
			StringFormat drawFormat = new StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;
			pGraphics.DrawString(strTemp, drawFont,
				 blackBrush, rectDrawingArea, drawFormat);
			// The mnemonic height offsets the next line, so "( n=... )" sits one text line below
			// the mnemonic.
			iHeight = (int)objSize.Height;

			strTemp = "( n=" + _intBits.ToString() + " )";
			objSize = pGraphics.MeasureString(strTemp, drawFont);
			iTopY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(objSize.Height) / 2;
			// Same centred top as the mnemonic plus one mnemonic height, so both lines share the
			// horizontal centring of the whole shape width.
			rectDrawingArea = new Rectangle(_shapeTL.X + 2, iTopY + iHeight - 3, this.Rectangle().Width, Convert.ToInt32(objSize.Height));
			drawFormat = new StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;
			pGraphics.DrawString(strTemp, drawFont,
				 blackBrush, rectDrawingArea, drawFormat);

			// Builds operand A's text. A tag address gets an " +  I ", " +  J " or " +  K " suffix
			// for index types 1 to 3; any other nonzero index type leaves the text empty. Any
			// other address type shows the constant.
			string _strTemp = "";
			if (_intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				if (intIndexTypeA == 0) _strTemp = strAddressRegA;
				else {
					switch (intIndexTypeA) {
						case 1:
							_strTemp = strAddressRegA + " +  I ";
							break;
						case 2:
							_strTemp = strAddressRegA + " +  J ";
							break;
						case 3:
							_strTemp = strAddressRegA + " +  K ";
							break;
					}
				}
			}
			else {
				_strTemp = intConstantA.ToString();
			}
			objSize = pGraphics.MeasureString(_strTemp, drawFont);
			iHeight = (int)objSize.Height;
			iTopY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(objSize.Height) / 2;
			// A's text is centred in the left half, starting 8 pixels left of the shape. For
			// example, Left=100 and Width=120 give a rectangle at X=92 that is 55 pixels wide.
			rectDrawingArea = new Rectangle(this.Rectangle().Left - 8, iTopY, this.Rectangle().Width / 2 - 5, Convert.ToInt32(objSize.Height));
			pGraphics.DrawString(_strTemp, drawFont,
				 blackBrush, rectDrawingArea, drawFormat);
			// The 40-pixel minimum widens only the hit rectangle, not the drawn text. The
			// rectangle is re-centred on the drawing area's midpoint. For example, area X=92 and
			// width 55 give a midpoint of 119, so a 30-pixel text becomes a hit rectangle at X=99
			// that is 40 wide.
			if ((int)objSize.Width < 40) objSize.Width = 40;
			// store address operand text and rectangle
			_rectAddressOperand1 = rectDrawingArea;
			iLeftX = rectDrawingArea.X + rectDrawingArea.Width / 2;
			_rectAddressOperand1.X = iLeftX - (int)(objSize.Width / 2);
			_rectAddressOperand1.Width = (int)objSize.Width;
			// Remembered so hit-test results report the font size the operand was last drawn with.
			_intOperandFontSize = iFontSize;
			// Publishes operand A's text and hit rectangle to the shared
			// CommonConstants.objLadderOperandInfo on every draw. Each drawn instruction
			// overwrites what the previous one stored there, and operand B is never published
			// here.
			CommonConstants.objLadderOperandInfo.InstType = InstType;
			CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
			CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
			CommonConstants.objLadderOperandInfo.intOperandNumber = (int)CommonConstants.OperandNumber.OPERAND_NUMBER_ONE;
			CommonConstants.objLadderOperandInfo.strOperandText = _strTemp;
			CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
			CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

			// A's tag name goes one text line below its address only when A is a tag address. The
			// hit rectangle is sized from the raw name, but the text drawn comes from
			// GetDisplayTagNameString.
			if (_intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				objSize = pGraphics.MeasureString(_strTagNameRegA, drawFont);
				rectDrawingArea = new Rectangle(this.Rectangle().Left - 8, iTopY + iHeight, this.Rectangle().Width / 2 - 5, Convert.ToInt32(objSize.Height));
				if ((int)objSize.Width < 40) objSize.Width = 40;
				// store address operand text and rectangle
				_rectTagNameOperand1 = rectDrawingArea;
				iLeftX = rectDrawingArea.X + rectDrawingArea.Width / 2;
				_rectTagNameOperand1.X = iLeftX - (int)(objSize.Width / 2);
				_rectTagNameOperand1.Width = (int)objSize.Width;

				strTemp = GetDisplayTagNameString(_strTagNameRegA);
				pGraphics.DrawString(strTemp, drawFont,
					 blackBrush, _rectTagNameOperand1, drawFormat);
			}
			else {
				// Zero width and height make Contains false, so a constant operand A offers no
				// tag-name hit area.
				_rectTagNameOperand1.Height = 0;
				_rectTagNameOperand1.Width = 0;
			}
			// The value line goes one text line above the address, and only when the address
			// differs from the default tag address. In online mode without a controller link it
			// shows "!" instead of a number.
			if (strAddressRegA != CommonConstants.strDefaultTagAddress) {
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE) {
					if (CommonConstants.bPlcCommunicationStatus) strTemp = FormatTagValueString(0, 0, _doubleTagValueRegA);
					else strTemp = "!";
				}
				else {
					strTemp = FormatTagValueString(0, 0, _doubleTagValueRegA);
				}

				// A retentive-fast operand still gets a value line, but its text is blanked.
				if (_intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_RETENTIVEFAST)
					strTemp = "";
				// determine bounding rectangle for given text using current font
				objSize = pGraphics.MeasureString(strTemp, drawFont);
				rectDrawingArea = new Rectangle(this.Rectangle().Left - 8, iTopY - iHeight, this.Rectangle().Width / 2 - 5, Convert.ToInt32(objSize.Height));
				pGraphics.DrawString(strTemp, drawFont,
					 valueBrush, rectDrawingArea, drawFormat);
			}

			// Operand B's text is always built from its address and index suffix. Unlike A, it has
			// no constant branch.
			if (intIndexTypeB == 0) _strTemp = strAddressRegB;
			else {
				switch (intIndexTypeB) {
					case 1:
						_strTemp = strAddressRegB + " +  I ";
						break;
					case 2:
						_strTemp = strAddressRegB + " +  J ";
						break;
					case 3:
						_strTemp = strAddressRegB + " +  K ";
						break;
				}
			}
			objSize = pGraphics.MeasureString(_strTemp, drawFont);
			iHeight = (int)objSize.Height;
			iTopY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(objSize.Height) / 2;
			// B is centred in the right half, starting 15 pixels right of the shape's centre. Its
			// tag name and value lines below use 12 pixels.
			rectDrawingArea = new Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 15, iTopY, this.Rectangle().Width / 2, Convert.ToInt32(objSize.Height));
			pGraphics.DrawString(_strTemp, drawFont,
				 blackBrush, rectDrawingArea, drawFormat);
			if ((int)objSize.Width < 40) objSize.Width = 40;
			// store address operand text and rectangle
			_rectAddressOperand2 = rectDrawingArea;
			iLeftX = rectDrawingArea.X + rectDrawingArea.Width / 2;
			_rectAddressOperand2.X = iLeftX - (int)(objSize.Width / 2);
			_rectAddressOperand2.Width = (int)objSize.Width;
			// Same font size as operand A, set again so the field holds a value even if A's branch
			// changes.
			_intOperandFontSize = iFontSize;

			// B's tag name is measured, given a hit rectangle and drawn regardless of B's address
			// type.
			objSize = pGraphics.MeasureString(_strTagNameRegB, drawFont);
			rectDrawingArea = new Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 12, iTopY + iHeight, this.Rectangle().Width / 2, Convert.ToInt32(objSize.Height));
			if ((int)objSize.Width < 40) objSize.Width = 40;
			// store address operand text and rectangle
			_rectTagNameOperand2 = rectDrawingArea;
			iLeftX = rectDrawingArea.X + rectDrawingArea.Width / 2;
			_rectTagNameOperand2.X = iLeftX - (int)(objSize.Width / 2);
			_rectTagNameOperand2.Width = (int)objSize.Width;

			strTemp = GetDisplayTagNameString(_strTagNameRegB);
			pGraphics.DrawString(strTemp, drawFont,
				 blackBrush, _rectTagNameOperand2, drawFormat);

			// Same value-line rules as operand A: nothing for the default address, "!" when online
			// without a link, and a blank for retentive-fast.
			if (strAddressRegB != CommonConstants.strDefaultTagAddress) {
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE) {
					if (CommonConstants.bPlcCommunicationStatus) strTemp = FormatTagValueString(0, 0, _doubleTagValueRegB);
					else strTemp = "!";
				}
				else {
					strTemp = FormatTagValueString(0, 0, _doubleTagValueRegB);
				}

				if (_intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_RETENTIVEFAST)
					strTemp = "";
				// determine bounding rectangle for given text using current font
				objSize = pGraphics.MeasureString(strTemp, drawFont);
				rectDrawingArea = new Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 12, iTopY - iHeight, this.Rectangle().Width / 2, Convert.ToInt32(objSize.Height));
				pGraphics.DrawString(strTemp, drawFont,
					 valueBrush, rectDrawingArea, drawFormat);
			}
			// The font, brushes and pen are created on every call and released here.
			drawFont.Dispose();
			blackBrush.Dispose();
			valueBrush.Dispose();
			pDrawPen.Dispose();
		}

		/// <summary>
		/// Method to write "Bit shift Instructions" object into the given file
		/// </summary>
		/// <param name="pFilestream">reference to a file in which the object is to be written</param>
		/// <param name="objNodeManager">Reference to ladder Node Manager</parm>
		/// <param name="objTagManager">Reference to ladder Tag Manager</parm>
		public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager) {
			//*** common properties ***
			WriteCommonProperties(pFilestream);
			//*** Register A ***
			WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
			// For each operand the order is: tag direct address (resolved from the tag ID),
			// address string, comment, address type as a word, index type as a word, and constant
			// as a dword. ReadInstruction reads in exactly this order, so any change must be
			// mirrored there.
			WriteStringToFile(pFilestream, _strAddressRegA);
			WriteStringToFile(pFilestream, _strCommentRegA);
			WriteWord(pFilestream, _intAddressTypeRegA);
			WriteWord(pFilestream, _intIndexTypeA);
			WriteDWord(pFilestream, _intConstantA);

			//*** Register B ***
			WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
			// Operand B repeats operand A's layout. Operand C's fields and the cached values are
			// not part of this record.
			WriteStringToFile(pFilestream, _strAddressRegB);
			WriteStringToFile(pFilestream, _strCommentRegB);
			WriteWord(pFilestream, _intAddressTypeRegB);
			WriteWord(pFilestream, _intIndexTypeB);
			WriteDWord(pFilestream, _intConstantB);

			//*** Miscellaneous ***
			WriteWord(pFilestream, _intBits);

			// Tag names come last, after the bit count. ReadInstruction reads them only for
			// Version 2 and later, so earlier records end at the bit count.
			WriteStringToFile(pFilestream, _strTagNameRegA);
			WriteStringToFile(pFilestream, _strTagNameRegB);
		}

		/// <summary>
		/// Method to read "Bit shift Instructions" Object from the given file
		/// </summary>
		/// <param name="Version">Version No.</param>
		/// <param name="pFilestream">reference to a file from which object is to be read</param>
		/// <param name="objNodeManager">Reference to ladder Node Manager</parm>
		/// <param name="objTagManager">Reference to ladder Tag Manager</parm>
		public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager) {
			//*** common properties ***
			ReadCommonProperties(pFilestream);
			//*** Register A ***
			_intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			// Reads fields in the order WriteInstruction wrote them. The tag ID comes first,
			// resolved from the stored direct address.
			_strAddressRegA = ReadStringFromFile(pFilestream);
			_strCommentRegA = ReadStringFromFile(pFilestream);
			_intAddressTypeRegA = ReadWord(pFilestream);
			_intIndexTypeA = ReadWord(pFilestream);
			_intConstantA = ReadDWord(pFilestream);

			//*** Register B ***
			_intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_strAddressRegB = ReadStringFromFile(pFilestream);
			_strCommentRegB = ReadStringFromFile(pFilestream);
			_intAddressTypeRegB = ReadWord(pFilestream);
			_intIndexTypeB = ReadWord(pFilestream);
			_intConstantB = ReadDWord(pFilestream);

			//*** Miscellaneous ***
			_intBits = ReadWord(pFilestream);
			// Version 2 records carry tag names. An operand whose direct address gave no tag, so
			// its ID is negative, is looked up by name in the selected project instead.
			if (Version >= 2) {
				_strTagNameRegA = ReadStringFromFile(pFilestream);
				_strTagNameRegB = ReadStringFromFile(pFilestream);
				if (_intTagIDRegA < 0) _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
				if (_intTagIDRegB < 0) _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
			}
			// These resets run after the name lookup and take precedence over it. An empty address
			// or the default tag address always ends with ID -1, even if a tag with the stored
			// name exists.
			if (_strAddressRegA.Length == 0) _intTagIDRegA = -1;
			if (_strAddressRegB.Length == 0) _intTagIDRegB = -1;
			if (_strAddressRegA == CommonConstants.strDefaultTagAddress) _intTagIDRegA = -1;
			if (_strAddressRegB == CommonConstants.strDefaultTagAddress) _intTagIDRegB = -1;
		}

		/// <summary>
		/// Offers only operand A for writing, and only when it is a tag address. It carries A's
		/// current cached value and is declared as bit data. An address already in the list is not
		/// added again.
		/// </summary>
		public override void GetWritableTagAddressList(ref System.Collections.ArrayList objArrayList) {
			CommonConstants.LadderMonitorTagInfo MonitorList = new CommonConstants.LadderMonitorTagInfo();
			if (_intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				MonitorList.TagAddress = _strAddressRegA;
				MonitorList.value = _doubleTagValueRegA;
				MonitorList.OperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				MonitorList.DataType = (int)CommonConstants.TagDataType.TAG_DATA_TYPE_BIT; //1;
				MonitorList.DataSize = 0;
				MonitorList.InstType = _InstType;
				if (!IsTagAddressExists_WriteTagList(objArrayList, MonitorList.TagAddress))
					objArrayList.Add(MonitorList);
			}
		}
		/// <summary>
		/// Requests monitoring of A and B when they are tag addresses, with a starting value of 0.
		/// A is declared as bit data and B as 16-bit integer data. Duplicate addresses in the list
		/// are skipped.
		/// </summary>
		public override void GetReadOperationTagAddressList(ref System.Collections.ArrayList objArrayList) {
			CommonConstants.LadderMonitorTagInfo MonitorList;
			//... operand 1 ...
			if (_intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				MonitorList = new CommonConstants.LadderMonitorTagInfo();
				MonitorList.TagAddress = _strAddressRegA;
				MonitorList.value = 0;
				MonitorList.OperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				MonitorList.DataType = (int)CommonConstants.TagDataType.TAG_DATA_TYPE_BIT; //1;
				MonitorList.DataSize = 0;
				MonitorList.InstType = _InstType;
				if (!IsTagAddressExists_ReadTagList(objArrayList, MonitorList.TagAddress))
					objArrayList.Add(MonitorList);
			}
			//... operand 2 ...
			if (_intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				MonitorList = new CommonConstants.LadderMonitorTagInfo();
				MonitorList.TagAddress = _strAddressRegB;
				MonitorList.value = 0;
				MonitorList.OperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				MonitorList.DataType = (int)CommonConstants.TagDataType.TAG_DATA_TYPE_INT_16; //0;
				MonitorList.DataSize = 0;
				MonitorList.InstType = _InstType;
				if (!IsTagAddressExists_ReadTagList(objArrayList, MonitorList.TagAddress))
					objArrayList.Add(MonitorList);
			}
		}
		/// <summary>
		/// Matches the address string exactly against A and then B. When both operands use the same
		/// address, both cached values update. Draw shows these values in online mode.
		/// </summary>
		public override void RefreshTagValues(string strTagAddress, double NewTagValue) {
			string sTemp = "";
			//*** Address Register operand #1 Tag address ***
			sTemp = _strAddressRegA;
			if (sTemp.Equals(strTagAddress)) {
				_doubleTagValueRegA = NewTagValue;
			}
			//*** Address Register operand #2 Tag address ***
			sTemp = _strAddressRegB;
			if (sTemp.Equals(strTagAddress)) {
				_doubleTagValueRegB = NewTagValue;
			}
		}
		/// <summary>
		/// Tests A's address, A's tag name and B's address in that order. B's tag-name test is a
		/// separate if, so a point that also lies in it replaces any earlier match. For tag-name
		/// hits the reported operand type stays tag address. The matched rectangle's corners are
		/// converted to zoomed coordinates before being returned.
		/// </summary>
		public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo) {
			bool bRetValue = false;
			int iFieldType = 0;
			int iOperandNumber = 0;
			string strOperandText = "";
			int iAddressType = (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS;
			Rectangle rectAreaText = new Rectangle();

			if (_rectAddressOperand1.Contains(pt)) {
				iOperandNumber = (int)CommonConstants.OperandNumber.OPERAND_NUMBER_ONE;
				iFieldType = (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_ADDRESS;
				iAddressType = _intAddressTypeRegA;
				rectAreaText = _rectAddressOperand1;
				if (iAddressType == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) strOperandText = _strAddressRegA; else strOperandText = _intConstantA.ToString();
				bRetValue = true;
			}
			else if (_rectTagNameOperand1.Contains(pt)) {
				iOperandNumber = (int)CommonConstants.OperandNumber.OPERAND_NUMBER_ONE;
				iFieldType = (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_TAGNAME;
				rectAreaText = _rectTagNameOperand1;
				strOperandText = _strTagNameRegA;
				bRetValue = true;
			}
			else if (_rectAddressOperand2.Contains(pt)) {
				iFieldType = (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_ADDRESS;
				iOperandNumber = (int)CommonConstants.OperandNumber.OPERAND_NUMBER_TWO;
				iAddressType = _intAddressTypeRegB;
				rectAreaText = _rectAddressOperand2;
				if (iAddressType == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) strOperandText = _strAddressRegB; else strOperandText = _intConstantB.ToString();
				bRetValue = true;
			}
			if (_rectTagNameOperand2.Contains(pt)) {
				iFieldType = (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_TAGNAME;
				iOperandNumber = (int)CommonConstants.OperandNumber.OPERAND_NUMBER_TWO;
				rectAreaText = _rectTagNameOperand2;
				strOperandText = _strTagNameRegB;
				bRetValue = true;
			}

			if (bRetValue) {
				objLadderOperandInfo.intFieldType = iFieldType;
				objLadderOperandInfo.intOperandNumber = iOperandNumber;
				objLadderOperandInfo.intOperandType = iAddressType;
				objLadderOperandInfo.strOperandText = strOperandText;
				objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
				Point TL = new Point(rectAreaText.X, rectAreaText.Y);
				TL = GetZoomFromActual(TL);
				Point BR = new Point(rectAreaText.Right, rectAreaText.Bottom);
				BR = GetZoomFromActual(BR);
				// Width and height are taken from the converted corners. For example, corners that
				// map to (50,30) and (90,44) give a 40 by 14 rectangle.
				int W = BR.X - TL.X;
				int H = BR.Y - TL.Y;
				objLadderOperandInfo.objOperandTextRect.X = TL.X;
				objLadderOperandInfo.objOperandTextRect.Y = TL.Y;
				objLadderOperandInfo.objOperandTextRect.Width = W;
				objLadderOperandInfo.objOperandTextRect.Height = H;
				return true;
			}
			else return false;
		}

		/// <summary>
		/// For operand one, a tag address takes the text as either the address or the tag name,
		/// depending on the field type. A constant parses the text with Convert.ToInt32, which
		/// throws for non-numeric text or values outside the int range.
		/// </summary>
		public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo) {
			if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.OperandNumber.OPERAND_NUMBER_ONE) {
				if (objLadderOperandInfo.intOperandType == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (objLadderOperandInfo.intFieldType == (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_ADDRESS)
						_strAddressRegA = objLadderOperandInfo.strOperandText;
					else
						_strTagNameRegA = objLadderOperandInfo.strOperandText;
				}
				else
					_intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
			}
			else if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.OperandNumber.OPERAND_NUMBER_TWO) {
				// Operand two is routed by field type alone, whatever its address type. Operand
				// numbers other than one and two change nothing.
				if (objLadderOperandInfo.intFieldType == (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_ADDRESS)
					_strAddressRegB = objLadderOperandInfo.strOperandText;
				else
					_strTagNameRegB = objLadderOperandInfo.strOperandText;
			}

		}

		/// <summary>
		/// to check operand address is valid or not
		/// </summary>
		/// <param name=""></param>
		/// <returns></returns>
		public override bool IsOperandAddressValid() {
			// system tag
			if (_strAddressRegA.Length > 0 && _strAddressRegA[0] == 'U') return false;
			// special tag
			if (_strAddressRegA.Length > 0 && _strAddressRegA[0] == 'N') return false;

			// system tag
			if (_strAddressRegB.Length > 0 && _strAddressRegB[0] == 'U') return false;
			// special tag
			if (_strAddressRegB.Length > 0 && _strAddressRegB[0] == 'N') return false;

			// Reached only when neither A's nor B's address starts with U or N. An empty address
			// passes, and operand C is not checked.
			return true;
		}

		/// <summary>
		/// This instruction reports all its operands as supported unconditionally.
		/// </summary>
		public override bool Is_Instruction_OperandSupported() {
			return true;
		}

		/// <summary>
		/// Only IDs above zero are looked up. An ID of -1 or 0 leaves the existing tag name
		/// unchanged.
		/// </summary>
		public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager) {
			if (_intTagIDRegA > 0) _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
			if (_intTagIDRegB > 0) _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
		}
		/// <summary>
		/// Picks the stored rectangle by field type and operand number. Any other combination
		/// leaves an empty rectangle, which is still converted and reported with a result of true.
		/// </summary>
		public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo) {
			Rectangle rectAreaText = new Rectangle();

			if (objLadderOperandInfo.intFieldType == (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_ADDRESS) {
				if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.OperandNumber.OPERAND_NUMBER_ONE) {
					rectAreaText = _rectAddressOperand1;
				}
				if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.OperandNumber.OPERAND_NUMBER_TWO) {
					rectAreaText = _rectAddressOperand2;
				}
			}
			else if (objLadderOperandInfo.intFieldType == (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_TAGNAME) {
				if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.OperandNumber.OPERAND_NUMBER_ONE) {
					rectAreaText = _rectTagNameOperand1;
				}
				if (objLadderOperandInfo.intOperandNumber == (int)CommonConstants.OperandNumber.OPERAND_NUMBER_TWO) {
					rectAreaText = _rectTagNameOperand2;
				}
			}
			// Converts both corners with GetZoomFromActual and rebuilds the rectangle from them,
			// as IsPtInOperandAddressArea does.
			Point TL = new Point(rectAreaText.X, rectAreaText.Y);
			TL = GetZoomFromActual(TL);
			Point BR = new Point(rectAreaText.Right, rectAreaText.Bottom);
			BR = GetZoomFromActual(BR);
			int W = BR.X - TL.X;
			int H = BR.Y - TL.Y;
			objLadderOperandInfo.objOperandTextRect.X = TL.X;
			objLadderOperandInfo.objOperandTextRect.Y = TL.Y;
			objLadderOperandInfo.objOperandTextRect.Width = W;
			objLadderOperandInfo.objOperandTextRect.Height = H;
			return true;
		}
		/// <summary>
		/// Adds rectangles in this order: A address, A tag name, B address, B tag name. Each is
		/// converted with GetActualRectForZoomLevel. The address rectangles are added even for
		/// constant operands, and the tag-name rectangles only for tag addresses.
		/// </summary>
		public override void GetOperandRectList(ref ArrayList objRectList) {

			Rectangle rectAreaText = new Rectangle();

			rectAreaText = _rectAddressOperand1;
			GetActualRectForZoomLevel(ref rectAreaText);
			objRectList.Add(rectAreaText);

			if (_intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				rectAreaText = new Rectangle();
				rectAreaText = _rectTagNameOperand1;
				GetActualRectForZoomLevel(ref rectAreaText);
				objRectList.Add(rectAreaText);
			}
			rectAreaText = new Rectangle();

			rectAreaText = _rectAddressOperand2;
			GetActualRectForZoomLevel(ref rectAreaText);
			objRectList.Add(rectAreaText);

			if (_intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				rectAreaText = new Rectangle();
				rectAreaText = _rectTagNameOperand2;
				GetActualRectForZoomLevel(ref rectAreaText);
				objRectList.Add(rectAreaText);
			}
		}

		/// <summary>
		/// Adds one 2-byte entry per instruction type, named from the enum value.
		/// IsInstructionPresent keeps repeated instructions of the same type from adding
		/// duplicates.
		/// </summary>
		public override void GetInstructionList(ref ArrayList objList) {
			CommonConstants.LadderInstructionListInfo objInstInfo = new CommonConstants.LadderInstructionListInfo();
			objInstInfo.intBytes = 2;
			objInstInfo.InstType = _InstType;
			objInstInfo.Instruction_Name = Convert.ToString(_InstType);
			if (!IsInstructionPresent(objList, objInstInfo)) objList.Add(objInstInfo);
		}

		/// <summary>
		/// With Add 0, entries collect into objList without duplicates. With Add 1, they go into
		/// objFindList with no duplicate check. Both need the instruction type name to equal
		/// InstructionName, and any other Add value adds nothing. Here the operands are numbered 0
		/// and 1, not with the OperandNumber values used by hit testing.
		/// </summary>
		public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList) {
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				CommonConstants.LadderAddressListInfo objRegisterInfo = new CommonConstants.LadderAddressListInfo();
				objRegisterInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objRegisterInfo.strOperandText = strAddressRegA;
				objRegisterInfo.intOperandNumber = 0;
				objRegisterInfo.intShapeID = (int)_shapeID;
				objRegisterInfo.intObjectID = (int)ObjectID;
				objRegisterInfo.InstType = _InstType;
				objRegisterInfo.objRect = _rectAddressOperand1;
				objRegisterInfo.intBytes = 2;
				if (Add == 0) {
					if (!IsOperandPresent(objList, objRegisterInfo)) {
						if (Convert.ToString(objRegisterInfo.InstType) == InstructionName) objList.Add(objRegisterInfo);
					}
				}
				else if (Add == 1) {
					if (Convert.ToString(objRegisterInfo.InstType) == InstructionName) objFindList.Add(objRegisterInfo);
				}
			}
			if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				CommonConstants.LadderAddressListInfo objRegisterInfo = new CommonConstants.LadderAddressListInfo();
				objRegisterInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objRegisterInfo.strOperandText = strAddressRegB;
				objRegisterInfo.intOperandNumber = 1;
				objRegisterInfo.intShapeID = (int)_shapeID;
				objRegisterInfo.intObjectID = (int)ObjectID;
				objRegisterInfo.InstType = _InstType;
				objRegisterInfo.objRect = _rectAddressOperand2;
				objRegisterInfo.intBytes = 2;
				if (Add == 0) {
					if (!IsOperandPresent(objList, objRegisterInfo)) {
						if (Convert.ToString(objRegisterInfo.InstType) == InstructionName) objList.Add(objRegisterInfo);
					}
				}
				else if (Add == 1) {
					if (Convert.ToString(objRegisterInfo.InstType) == InstructionName) objFindList.Add(objRegisterInfo);

				}
			}
		}

		/// <summary>
		/// Compares only A's and B's address strings, whatever their address type.
		/// </summary>
		public override bool IsTagUsedInLadderInstructions(string strAddress) {
			//... regiater A ...
			if (_strAddressRegA == strAddress)
				return true;
			//... regiater B ...
			if (_strAddressRegB == strAddress)
				return true;
			return false;
		}
		/// <summary>
		/// A match counts only when the operand is a tag address. B is consulted only when A's tag
		/// ID differs from TagID.
		/// </summary>
		public override bool IsTagIDUsedInLadderInstructions(int TagID) {
			//... regiater A ...
			if (intTagIDRegA == TagID) {
				if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) return true;
			}
			//... regiater B ...
			else if (intTagIDRegB == TagID) {
				if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) return true;
			}
			return false;
		}

		/// <summary>
		/// For each operand whose tag ID is in the list, the original name is captured before any
		/// change. The ID, address and name are replaced by the global conversion defaults only
		/// when each is set: an ID above zero, an address exactly 6 characters long, or a non-empty
		/// name. Each replacement is then logged with the rung and line.
		/// </summary>
		public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line) {
			string strOriginalTag = "";
			//*** Address Register operand #1 ***
			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA)) {
				strOriginalTag = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, strOriginalTag, _strTagNameRegA, rung, line);
			}

			//*** Address Register operand #2 ***
			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB)) {
				strOriginalTag = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, strOriginalTag, _strTagNameRegB, rung, line);
			}
		}

		/// <summary>
		/// Both operands are checked independently, so an instruction using the old address for A
		/// and B gets both renamed in one call.
		/// </summary>
		public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName) {
			if (_strAddressRegA == strOldAddress) {
				_strAddressRegA = strNewAddress;
				_strTagNameRegA = strNewName;
			}
			if (_strAddressRegB == strOldAddress) {
				_strAddressRegB = strNewAddress;
				_strTagNameRegB = strNewName;
			}
		}

		/// <summary>
		/// Lists tag-address operands with both address and tag name, numbered 0 for A and 1 for B.
		/// An operand already present per IsOperandExists is skipped.
		/// </summary>
		public override void GetOperandAddressList(ref ArrayList objList) {
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				CommonConstants.LadderOperandInfo objOperandInfo = new CommonConstants.LadderOperandInfo();
				objOperandInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objOperandInfo.strOperandText = strAddressRegA;
				objOperandInfo.strOperandName = strTagNameRegA;
				objOperandInfo.intOperandNumber = 0;
				objOperandInfo.intShapeID = (int)_shapeID;
				objOperandInfo.InstType = _InstType;
				objOperandInfo.intBytes = 2;
				if (!IsOperandExists(objList, objOperandInfo)) objList.Add(objOperandInfo);
			}
			if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				CommonConstants.LadderOperandInfo objOperandInfo = new CommonConstants.LadderOperandInfo();
				objOperandInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objOperandInfo.strOperandText = strAddressRegB;
				objOperandInfo.strOperandName = strTagNameRegB;
				objOperandInfo.intOperandNumber = 1;
				objOperandInfo.intShapeID = (int)_shapeID;
				objOperandInfo.InstType = _InstType;
				objOperandInfo.intBytes = 2;
				if (!IsOperandExists(objList, objOperandInfo)) objList.Add(objOperandInfo);
			}
		}
		/// <summary>
		/// Only tags of up to 2 bytes bind to these 16-bit operands. For example, a NoOfBytes of 4
		/// returns with no change. Each tag-address operand whose address equals strAddress takes
		/// the new ID.
		/// </summary>
		public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes) {
			if (NoOfBytes > 2) return;
			//... regiater A address ...
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				if (strAddress == strAddressRegA) intTagIDRegA = TagID;
			}
			//... regiater B address ...
			if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				if (strAddress == strAddressRegB) intTagIDRegB = TagID;
			}
		}

		/// <summary>
		/// Binds only an operand that still has the default tag address and whose stored tag name
		/// equals strName. It also needs IsAddressValid to accept strAddress for that operand's
		/// index, 0 for A or 1 for B. Then both the ID and the address are set.
		/// </summary>
		public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID) {
			//... regiater A ...
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				if (strAddressRegA == CommonConstants.strDefaultTagAddress) {
					if (_strTagNameRegA == strName) {
						if (IsAddressValid(strAddress, 0)) {
							intTagIDRegA = TagID;
							strAddressRegA = strAddress;
						}
					}
				}
			}

			//... regiater B ...
			if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				if (strAddressRegB == CommonConstants.strDefaultTagAddress) {
					if (_strTagNameRegB == strName) {
						if (IsAddressValid(strAddress, 1)) {
							intTagIDRegB = TagID;
							strAddressRegB = strAddress;
						}
					}
				}
			}
		}
		/// <summary>
		/// to check whether operand is defined or not
		/// </summary>
		/// <returns></returns>
		public override bool IsOperandDefined() {
			//... regiater A code field ...
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				// A tag-address operand is undefined when its address is empty or still the
				// default. Constant operands always count as defined, and operand C is not
				// considered.
				if (_strAddressRegA.Length == 0) return false;
				if (_strAddressRegA == CommonConstants.strDefaultTagAddress) return false;
			}
			//... regiater B code field ...
			if (_intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				if (_strAddressRegB.Length == 0) return false;
				if (_strAddressRegB == CommonConstants.strDefaultTagAddress) return false;
			}
			return true;
		}
		/// <summary>
		/// Lists tag names rather than addresses, using the same numbering and duplicate check as
		/// GetOperandAddressList.
		/// </summary>
		public override void GetOperandNameList(ref ArrayList objList) {
			CommonConstants.LadderOperandInfo objOperandInfo;
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				objOperandInfo = new CommonConstants.LadderOperandInfo();
				objOperandInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objOperandInfo.strOperandText = strTagNameRegA;
				objOperandInfo.intOperandNumber = 0;
				objOperandInfo.intShapeID = (int)_shapeID;
				objOperandInfo.InstType = _InstType;
				objOperandInfo.intBytes = 2;
				if (!IsOperandExists(objList, objOperandInfo)) objList.Add(objOperandInfo);
			}
			if (_intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				objOperandInfo = new CommonConstants.LadderOperandInfo();
				objOperandInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objOperandInfo.strOperandText = strTagNameRegB;
				objOperandInfo.intOperandNumber = 1;
				objOperandInfo.intShapeID = (int)_shapeID;
				objOperandInfo.InstType = _InstType;
				objOperandInfo.intBytes = 2;
				if (!IsOperandExists(objList, objOperandInfo)) objList.Add(objOperandInfo);
			}
		}

		/// <summary>
		/// A Type equal to the address field type compares addresses. Any other Type compares tag
		/// names. Matching rectangles are converted with GetActualRectForZoomLevel before being
		/// added, and constant operands never match.
		/// </summary>
		public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList) {
			if (Type == (int)CommonConstants.OperandFieldType.OPERAND_FIELD_TYPE_ADDRESS) {
				if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (str == strAddressRegA) {
						Rectangle rectArea = new Rectangle();

						rectArea = _rectAddressOperand1;
						GetActualRectForZoomLevel(ref rectArea);
						objList.Add(rectArea);
					}
				}
				if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (str == strAddressRegB) {
						Rectangle rectArea = new Rectangle();
						rectArea = _rectAddressOperand2;
						GetActualRectForZoomLevel(ref rectArea);
						objList.Add(rectArea);
					}
				}
			}
			else {
				if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (str == strTagNameRegA) {
						Rectangle rectArea = new Rectangle();
						rectArea = _rectTagNameOperand1;
						GetActualRectForZoomLevel(ref rectArea);
						objList.Add(rectArea);
					}
				}
				if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (str == strTagNameRegB) {
						Rectangle rectArea = new Rectangle();

						rectArea = _rectTagNameOperand2;
						GetActualRectForZoomLevel(ref rectArea);
						objList.Add(rectArea);
					}
				}
			}
		}
		/// <summary>
		/// Method to check whether given string match with any Field text of ladder instructions or not
		/// </summary>
		/// <param name="strFind">string to find</param>
		/// <param name="flags">flag for find option</param>
		/// <returns>true if match is found otherwise returns false</returns>
		public override bool Find_In_Instruction(string strFind, uint flags) {
			// Searches A's address, then A's tag name, then B's address and tag name, and stops at
			// the first hit. Operands that are not tag addresses are skipped.
			bool bFind = false;
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				bFind = Find(strAddressRegA, strFind, flags);
				if (!bFind) {
					bFind = Find(strTagNameRegA, strFind, flags);
				}
			}
			if (!bFind) {
				if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					bFind = Find(strAddressRegB, strFind, flags);
					if (!bFind) {
						bFind = Find(strTagNameRegB, strFind, flags);
					}
				}
			}
			return bFind;
		}
		/// <summary>
		/// Method to replace string with given string
		/// </summary>
		/// <param name="Type">string type</param>
		/// <param name="strFind">string to find</param>
		/// <param name="strReplace">string to replace</param>
		/// <param name="MatchCount">Count of matched string</param>
		/// <param name="pos">Position of string to find</param>
		/// <returns>true if match found and got replaced by new string otherwise it returns false</returns>
		public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos) {
			// MatchCount carries across calls over many instructions, and only the pos-th match
			// overall is replaced. For example, entering with MatchCount 1 and pos 3, a match on A
			// makes 2 and a match on B makes 3, so B is replaced and true is returned. Type 0
			// works on addresses, and any other value on tag names.
			if (Type == 0) {
				if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (strFind == strAddressRegA) {
						MatchCount++;
						if (MatchCount == pos) {
							strAddressRegA = strReplace;
							return true;
						}
					}
				}
				if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (strFind == strAddressRegB) {
						MatchCount++;
						if (MatchCount == pos) {
							strAddressRegB = strReplace;
							return true;
						}
					}
				}
			}
			else {
				if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (strFind == strTagNameRegA) {
						MatchCount++;
						if (MatchCount == pos) {
							strTagNameRegA = strReplace;
							return true;
						}
					}
				}
				if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
					if (strFind == strTagNameRegB) {
						MatchCount++;
						if (MatchCount == pos) {
							strTagNameRegB = strReplace;
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Adds every tag-address operand with its object ID and no duplicate check, so repeated
		/// addresses across instructions all appear.
		/// </summary>
		public override void GetAllOperandInfoList(ref ArrayList objList) {
			if (intAddressTypeRegA == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				CommonConstants.LadderTagAddressInfo objOperandInfo = new CommonConstants.LadderTagAddressInfo();
				objOperandInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objOperandInfo.strOperandText = strAddressRegA;
				objOperandInfo.intOperandNumber = 0;
				objOperandInfo.intShapeID = (int)_shapeID;
				objOperandInfo.InstType = _InstType;
				objOperandInfo.intBytes = 2;
				objOperandInfo.intObjectID = (int)ObjectID;
				objList.Add(objOperandInfo);
			}
			if (intAddressTypeRegB == (int)AddressType.ADDRESS_TYPE_TAG_ADDRESS) {
				CommonConstants.LadderTagAddressInfo objOperandInfo = new CommonConstants.LadderTagAddressInfo();
				objOperandInfo.intOperandType = (int)CommonConstants.TagOperandType.OPERAND_TYPE_INT_16; //1;
				objOperandInfo.strOperandText = strAddressRegB;
				objOperandInfo.intOperandNumber = 1;
				objOperandInfo.intShapeID = (int)_shapeID;
				objOperandInfo.InstType = _InstType;
				objOperandInfo.intBytes = 2;
				objOperandInfo.intObjectID = (int)ObjectID;
				objList.Add(objOperandInfo);
			}
		}

		/// <summary>
		/// Returns the rung connection points at the left or right shape edge, half a cell below
		/// the top. The same height is used for Draw's stubs. For example, X=100, Right=220, Y=60
		/// and a cell height of 40 give (100,80) for Which 0 and (220,80) for Which 1. Any other
		/// value returns the left point.
		/// </summary>
		public Point GetIOPoint(int Which) {
			int m_cellWidth; int m_cellHeight; Point pt1 = new Point(), pt2 = new Point();
			m_cellWidth = CommonConstants.objRungManager.CellWidth;
			m_cellHeight = CommonConstants.objRungManager.CellHeight;
			pt1.X = this.Rectangle().X;
			pt1.Y = this.Rectangle().Y + m_cellHeight / 2;
			pt2.X = this.Rectangle().Right;
			pt2.Y = this.Rectangle().Y + m_cellHeight / 2;
			switch (Which) {
				case 0: return pt1;
				case 1: return pt2;
				default: return pt1;
			}
		}

	}
}
