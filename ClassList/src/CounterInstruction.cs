/*
 * Models a counter or up/down counter on a ladder rung with two register operands: the counter
 * register and, for a plain counter, a preset that is either a tag address or an integer constant.
 * Draw lays out the box, wire stubs, labels, addresses, tag names and live values, and it stores
 * each operand's on-screen text rectangle in fields. The hit-testing, highlight and
 * operand-rectangle methods read those rectangles, so they only give useful results after at least
 * one Draw. In the editing and lookup methods, operand number 0 is the preset and 1 is the
 * counter, and field type 0 is an address while 1 is a tag name. WriteInstruction and
 * ReadInstruction must keep the same field order, and the other overrides add this instruction's
 * operands to lists that the caller passes in by reference.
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
    /// The preset operand belongs to InstructionType.Counter only. Most members skip it for
    /// UpDownCounter by testing InstType, but several test only _AddressTypePresetReg, which the
    /// up/down constructor sets to 0.
    /// </summary>
    [Serializable]
    public class CounterInstruction : LadderInstruction
    {
		/// <summary>
		/// Preset register address text. An empty value or one equal to
		/// CommonConstants.strDefaultTagAddress is treated as unassigned by ReadInstruction, Draw
		/// and IsOperandDefined.
		/// </summary>
		private string _TagAddressPresetReg;
		public string TagAddressPresetReg
		{
			 get {return _TagAddressPresetReg; }
			 set { _TagAddressPresetReg = value; }
		}

		private string _TagCommentPresetReg;
		public string TagCommentPresetReg
		{
			 get {return _TagCommentPresetReg; }
			 set { _TagCommentPresetReg = value; }
		}

		private string _TagNamePresetReg;
		public string TagNamePresetReg
		{
			 get {return _TagNamePresetReg; }
			 set { _TagNamePresetReg = value; }
		}

		/// <summary>
		/// Last known counter register value, shown in parentheses beside the address. In offline
		/// and online-edit modes Draw reloads it from the data monitor, and RefreshTagValues sets
		/// it otherwise.
		/// </summary>
		private double _doubleTagValueCounter;

		private string _TagAddressCounterReg;
		public string TagAddressCounterReg
		{
			 get {return _TagAddressCounterReg; }
			 set { _TagAddressCounterReg = value; }
		}

		private string _TagCommentCounterReg;
		public string TagCommentCounterReg
		{
			 get {return _TagCommentCounterReg; }
			 set { _TagCommentCounterReg = value; }
		}

		private string _TagNameCounterReg;
		public string TagNameCounterReg
		{
			 get {return _TagNameCounterReg; }
			 set { _TagNameCounterReg = value; }
		}


		/// <summary>
		/// Tag ID of the counter register. The constructors use -1 for no tag, and
		/// SetLAdderInstructionsTagNamesFromTagID looks up names only for IDs above 0.
		/// </summary>
		private int _TagIDCounterReg;
		public int TagIDCounterReg
		{
			 get {return _TagIDCounterReg; }
			 set { _TagIDCounterReg = value; }
		}

		private int _TagIDPresetReg;
		public int TagIDPresetReg
		{
			 get {return _TagIDPresetReg; }
			 set { _TagIDPresetReg = value; }
		}

		/// <summary>
		/// Last known preset register value, loaded and displayed the same way as the counter
		/// value.
		/// </summary>
		private double _doubleTagValuePreset;

		/// <summary>
		/// 0 means the preset is a tag address. Code that checks this field treats 0 as the tag
		/// case and any other value as the constant case, and Draw hides the preset's live value
		/// only when the field is exactly 1.
		/// </summary>
		private int _AddressTypePresetReg;
		public int AddressTypePresetReg
		{
			 get {return _AddressTypePresetReg; }
			 set { _AddressTypePresetReg = value; }
		}

		/// <summary>
		/// Preset used when _AddressTypePresetReg is not 0. UpdateOperandAddress parses it from
		/// edited text.
		/// </summary>
		private int _PresetConstant;
		public int PresetConstant
		{
			 get {return _PresetConstant; }
			 set { _PresetConstant = value; }
		}

		/// <summary>
		/// Index suffix for the preset address: 0 shows the address alone, and 1, 2 and 3 append
		/// the I, J and K index labels. For any other value Draw shows an empty preset address.
		/// </summary>
		private int _intIndexType;
		public int intIndexType
		{
			get { return _intIndexType; }
			set { _intIndexType = value; }
		}

		/// <summary>
		/// Hit areas in unzoomed drawing coordinates, rebuilt by every Draw. Operand1 is the preset
		/// and Operand2 the counter. Until the first Draw they are empty rectangles, so Contains is
		/// false for every point.
		/// </summary>
		Rectangle _rectAddressOperand1 = new Rectangle();
		Rectangle _rectTagNameOperand1 = new Rectangle();
		Rectangle _rectAddressOperand2 = new Rectangle();
		Rectangle _rectTagNameOperand2 = new Rectangle();
		/// <summary>
		/// Font size used by the last Draw, passed on with operand info for inline editing.
		/// </summary>
		int _intOperandFontSize;

        /// <summary>
        /// New instruction defaults: the preset is a constant (address type 1) with value 100, both
        /// tag IDs are -1, and both names are empty.
        /// </summary>
        public CounterInstruction(int DrawMode, Point ptTL,Point ptBR
				, InstructionType Type): base(DrawMode, Type)
        {
			ShapeTL = ptTL;
			ShapeBR = ptBR;
            _shapeID = DrawingObjects.COUNTER_INSTRUCTION;

			_TagAddressPresetReg = "D0000";
			_TagCommentPresetReg = "( Preset )";
			_TagAddressCounterReg = "C00000";
			_TagCommentCounterReg = "( Counter )";
			_TagIDCounterReg = -1;
			_TagIDPresetReg = -1;
			_AddressTypePresetReg=1;
			_PresetConstant = 100;
			_intIndexType = 0;
			_doubleTagValueCounter = 0;
			_doubleTagValuePreset = 0;
			_TagNameCounterReg = "";
			_TagNamePresetReg = "";
		}

		/// <summary>
		/// Copies every operand field from objCIS but not the hit rectangles or the font size,
		/// which start empty and are filled by this copy's first Draw.
		/// </summary>
		public CounterInstruction(int DrawMode, CounterInstruction objCIS)
			: base(DrawMode, objCIS._InstType)
		{
			ShapeTL = objCIS.ShapeTL;
			ShapeBR = objCIS.ShapeBR;

			_shapeID = DrawingObjects.COUNTER_INSTRUCTION;
			ShapeIdirectAddressTagID = objCIS.ShapeIdirectAddressTagID;
			ShapeIndirectAddressTag = objCIS.ShapeIndirectAddressTag;

			_TagAddressPresetReg = objCIS._TagAddressPresetReg;
			_TagCommentPresetReg = objCIS._TagCommentPresetReg;
			_TagNamePresetReg = objCIS._TagNamePresetReg;
			_TagAddressCounterReg = objCIS._TagAddressCounterReg;
			_TagCommentCounterReg = objCIS._TagCommentCounterReg;
			_TagNameCounterReg = objCIS._TagNameCounterReg;
			_TagIDCounterReg = objCIS._TagIDCounterReg;
			_TagIDPresetReg = objCIS._TagIDPresetReg;
			_AddressTypePresetReg = objCIS._AddressTypePresetReg;
			_intIndexType = objCIS._intIndexType;
			_PresetConstant = objCIS._PresetConstant;
			_doubleTagValueCounter = objCIS._doubleTagValueCounter;
			_doubleTagValuePreset = objCIS._doubleTagValuePreset;
		}

		/// <summary>
		/// Sets only the corner coordinates, z-level, values and names. The other fields keep their
		/// language defaults, so the tag IDs here are 0 rather than -1.
		/// </summary>
		public CounterInstruction(int startX,int startY,int endX,int endY)
        {
			_shapeTL.X = startX;
			_shapeTL.Y = startY;

			_shapeBR.X = endX;
			_shapeBR.Y = endY;

			_shapeZLevel = 0;
			_doubleTagValueCounter = 0;
			_doubleTagValuePreset  = 0;
			_shapeID = DrawingObjects.COUNTER_INSTRUCTION;
			_TagNameCounterReg = "";
			_TagNamePresetReg = "";
		}

		/// <summary>
		/// Builds an instruction from explicit operand values. Both tag IDs start at -1 until a tag
		/// is bound.
		/// </summary>
		public CounterInstruction(int DrawMode, Point ptTL, Point ptBR
			, InstructionType Type, int AddressTypePresetReg, string TagAddressPresetReg, int PresetConstant,
			int intIndexType, string TagAddressCounterReg): base(DrawMode,Type)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;

			_shapeID = DrawingObjects.COUNTER_INSTRUCTION;
			_TagAddressPresetReg = TagAddressPresetReg;
			_TagCommentPresetReg = "( Preset )";

			_TagAddressCounterReg = TagAddressCounterReg;
			_TagCommentCounterReg = "( Counter )";
			_TagIDCounterReg = -1;
			_TagIDPresetReg = -1;

			_AddressTypePresetReg = AddressTypePresetReg;
			_PresetConstant = PresetConstant;
			_intIndexType = intIndexType;
			_doubleTagValueCounter = 0;
			_doubleTagValuePreset = 0;
			// An up/down counter has no preset, so the preset arguments are discarded and replaced
			// with empty or zero values whatever the caller passed.
			if (InstType == InstructionType.UpDownCounter)
			{
				_TagAddressPresetReg = "";
				_AddressTypePresetReg = 0;
				_PresetConstant = 0;
				_intIndexType = 0;
			}
			_TagNameCounterReg = "";
			_TagNamePresetReg = "";
		}

		/// <summary>
		/// Draws into pGraphics and, as a side effect, records the operand hit rectangles, the font
		/// size and the shared CommonConstants.objLadderOperandInfo. In offline and online-edit
		/// modes it also reloads both live values.
		/// </summary>
		public override void Draw(Graphics pGraphics)
        {
			int val=0;
			int y=0;
			int x=0;
			int nRight=0;
			int nTop=0;
			int nRight2=0;
			int nBottom=0;
			int nLeft=0;
			int nHorizontalHeight=0;
			SizeF size;
			Point LeftTop;
			Point LeftBottom;
			Point RightTop;
			Point RightBottom;
			Point LeftVCPoint;
			Point RightVCPoint;
			Rectangle rectMain;
			StringFormat pSF;
			int CellWidth, CellHeight;
			string str = "";
			string str2 = "";
			string strValue = "";
			// The box is inset LeftGap pixels on each side, and short stubs of that length join it
			// to the rung wiring. Their outer ends match the points returned by GetCounterIOPoint.
			int LeftGap = 6;
			CellWidth = CommonConstants.objRungManager.CellWidth;
			CellHeight = CommonConstants.objRungManager.CellHeight;

			LeftTop = new Point();
			LeftBottom = new Point();
			RightTop = new Point();
			RightBottom = new Point();
			LeftVCPoint = new Point();
			RightVCPoint = new Point();

			LeftTop.X = Rectangle().X;
			// Input and output stubs sit half a cell below the top of the shape, and the second
			// input stub sits half a cell above its bottom.
			LeftTop.Y = Rectangle().Y + CellHeight/2;

			LeftBottom.X = LeftTop.X + LeftGap;
			LeftBottom.Y = LeftTop.Y;

			RightTop.X = Rectangle().Right - LeftGap;
			RightTop.Y = Rectangle().Y + CellHeight / 2;

			RightBottom.X = Rectangle().Right;
			RightBottom.Y = RightTop.Y;

			LeftVCPoint.X = Rectangle().X;
			LeftVCPoint.Y = Rectangle().Bottom - CellHeight / 2;

			RightVCPoint.X = LeftVCPoint.X + LeftGap;
			RightVCPoint.Y = LeftVCPoint.Y;

			string strTagTypeCounter;
			string strTagTypePreset;
			string strTagTypeCU;
			string strTagTypeCD;

			strTagTypeCounter = "C";
			strTagTypePreset = "Q";
			strTagTypeCU = "E";
			strTagTypeCD = "U";

			if (InstType == InstructionType.UpDownCounter)
			{
				str = "Up/down Counter";
			}
			else
			{
				str = "Counter";
			}

			if (CommonConstants.g_debugMode > 0)
			{
				// Debug overlay: the active step fills the shape with yellow, and a breakpoint
				// adds a red 8x8 dot with a black outline.
				Pen pbrkPointDotLine = null;
				int DotWidth = 8;
				int DotHeight = 8;
				Brush pShowStepBrush = null;
				pbrkPointDotLine = new Pen(Color.Black, 1f);
				Point brkPoint = new Point();
				Brush pActiveStepBrush = new SolidBrush(Color.Yellow);
				Brush pBreakpointBrush = new SolidBrush(Color.Red);
				int ZeroX = _shapeTL.X + 2;
				int ZeroY = _shapeTL.Y + 2;
				int Width = _shapeBR.X - _shapeTL.X - 2;
				int Height = _shapeBR.Y - _shapeTL.Y - 2;

				// The dot is centred horizontally and raised above the vertical centre by 14
				// pixels for an up/down counter and 8 for a counter, keeping it above the title
				// text.
				brkPoint.X = (_shapeTL.X + Width / 2) - (DotWidth / 2);
				if (InstType == InstructionType.UpDownCounter)
					brkPoint.Y = (_shapeTL.Y + Height / 2) - (DotHeight / 2) - 14;
				else
					brkPoint.Y = (_shapeTL.Y + Height / 2) - (DotHeight / 2) - 8;
				if (m_bShowStep)
				{
					pGraphics.FillRectangle(pActiveStepBrush, ZeroX, ZeroY, Width, Height);
				}
				if (m_bShowBreakPoint)
				{
					pGraphics.DrawEllipse(pbrkPointDotLine, brkPoint.X, brkPoint.Y, DotWidth, DotHeight);
					pGraphics.FillEllipse(pBreakpointBrush, brkPoint.X, brkPoint.Y, DotWidth, DotHeight);
				}
				pActiveStepBrush.Dispose();
				pBreakpointBrush.Dispose();
				pbrkPointDotLine.Dispose();
			}

			val = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);
			// The font size follows the page scale: 8 points per unit of scale on screens wider
			// than 800 pixels, otherwise 7. For example, PageScale 1.5 on a 1920-pixel screen
			// gives (int)(1.5*8) = 12.
			int ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			if (ScreenWidth > 800)
			{
				val = (int)(pGraphics.PageScale * 8);	//8
				nHorizontalHeight = 40;
			}
			else
			{
				val = (int)(pGraphics.PageScale * 7);	//7
				nHorizontalHeight = 35;
			}

			Font pFont = new Font("MS Sans Serif", val);
			Brush pBlackBrush = new SolidBrush(Color.Black);
			Brush pValueBrush = new SolidBrush(CommonConstants.ColorOperandVale);

			Pen pActiveStepPen = null;

			// Offline and online-edit modes draw in black and pull both values from the data
			// monitor. Online mode draws in CommonConstants.ColorFunctionBlock while the PLC link
			// is up and in black when it is down.
			switch (CommonConstants.ActiveLadderMode)
			{
				case LadderEditorMode.MODE_OFFLINE:
				case LadderEditorMode.MODE_ONLINE_EDIT:
					pActiveStepPen = new Pen(Color.Black, 1);
					_doubleTagValueCounter = CommonConstants.GetTagValueFromDataMonitorData(_TagAddressCounterReg);
					_doubleTagValuePreset = CommonConstants.GetTagValueFromDataMonitorData(_TagAddressPresetReg);
					break;

				case LadderEditorMode.MODE_ONLINE:
					if (CommonConstants.bPlcCommunicationStatus)
					{
						pActiveStepPen = new Pen(CommonConstants.ColorFunctionBlock, 1);
					}
					else
					{
						pActiveStepPen = new Pen(Color.Black, 1);
					}
					break;
			}

			// The box is inset by LeftGap on both sides and by 2 pixels at the top and bottom.
			pGraphics.DrawRectangle(pActiveStepPen, Rectangle().X + LeftGap, Rectangle().Y + 2, Rectangle().Width - LeftGap * 2
				, Rectangle().Height - 4);

			pGraphics.DrawLine(pActiveStepPen, LeftTop, LeftBottom);
			pGraphics.DrawLine(pActiveStepPen, RightTop, RightBottom);
			pGraphics.DrawLine(pActiveStepPen, LeftVCPoint, RightVCPoint);

			// The up/down variant adds a third input stub at the vertical middle of the shape.
			if (InstType == InstructionType.UpDownCounter)
			{
				Point LeftCD;
				Point RightCD;
				LeftCD = new Point();
				RightCD = new Point();
				LeftCD.X = Rectangle().X;
				LeftCD.Y = Rectangle().Y + Rectangle().Height/2;
				RightCD.X = Rectangle().X + LeftGap;
				RightCD.Y = LeftCD.Y;
				pGraphics.DrawLine(pActiveStepPen, LeftCD, RightCD);

				size = pGraphics.MeasureString(str, pFont);
				// The title rectangle is half the measured text width plus 10 and two lines tall.
				// Centred drawing into that narrow rectangle wraps the title onto two lines.
				x = Rectangle().Left + Rectangle().Width / 2 - (Convert.ToInt32(size.Width / 2)) / 2;
				y = Rectangle().Top + Rectangle().Height / 2 - ((Convert.ToInt32(size.Height * 2)) / 2);
				rectMain = new Rectangle(x - 5, y, (int)size.Width / 2 + 10, Convert.ToInt32(size.Height * 2));
				pSF = new StringFormat();
				pSF.Alignment = StringAlignment.Center;
				pSF.LineAlignment = StringAlignment.Center;

				// The type labels are drawn just inside the stubs and vertically centred on each
				// stub's Y.
				pGraphics.DrawString(strTagTypeCounter, pFont, pBlackBrush, RightCD.X, RightCD.Y - Convert.ToInt32(size.Height) / 2);
				pGraphics.DrawString(str, pFont, pBlackBrush, rectMain, pSF);
				pGraphics.DrawString(strTagTypeCD, pFont, pBlackBrush, LeftBottom.X, LeftTop.Y - Convert.ToInt32(size.Height) / 2);
			}
			else
			{
				// The plain counter title is one line, centred across the full shape width, 3
				// pixels left of the shape's left edge.
				size = pGraphics.MeasureString(str, pFont);
				y = Rectangle().Top + Rectangle().Height / 2 - Convert.ToInt32(size.Height)/2;
				rectMain = new Rectangle(_shapeTL.X -3, y, Rectangle().Width, Convert.ToInt32(size.Height));
				pSF = new StringFormat();
				pSF.Alignment = StringAlignment.Center;
				pSF.LineAlignment = StringAlignment.Center;
				pGraphics.DrawString(str, pFont, pBlackBrush, rectMain, pSF);
				pGraphics.DrawString(strTagTypeCounter, pFont, pBlackBrush, LeftBottom.X, LeftTop.Y - Convert.ToInt32(size.Height) / 2);
			}


			// The strTagTypeCU label's width is also used to right-align the strTagTypePreset
			// label against the right stub.
			size = pGraphics.MeasureString(strTagTypeCU, pFont);
			pGraphics.DrawString(strTagTypePreset, pFont, pBlackBrush, RightTop.X - Convert.ToInt32(size.Width), RightTop.Y - Convert.ToInt32(size.Height) / 2);
			pGraphics.DrawString(strTagTypeCU, pFont, pBlackBrush, RightVCPoint.X, RightVCPoint.Y - Convert.ToInt32(size.Height) / 2);



			// The counter address is centred in a full-width row shifted 10 pixels left, one tenth
			// of a cell below the top.
			size = pGraphics.MeasureString(_TagAddressCounterReg, pFont);
			rectMain = new Rectangle(Rectangle().Left - 10, Rectangle().Top + CellHeight / 10, Rectangle().Width, Convert.ToInt32(size.Height));
			pGraphics.DrawString(_TagAddressCounterReg, pFont, pBlackBrush, rectMain , pSF);

			// The hit area is narrowed to the text width around the row's centre. For example, row
			// X=90 and Width=100 give centre 140, and a text width of 30 gives X=125 and Width=30.
			_rectAddressOperand2 = rectMain;
			nRight2 = rectMain.X + rectMain.Width/2;
			_rectAddressOperand2.X = nRight2 - ((int)(size.Width)/2);
			_rectAddressOperand2.Width = (int)(size.Width);
			_intOperandFontSize = val;

			// The shared operand info is overwritten on every Draw, so it always describes the
			// counter operand of the counter instruction drawn last.
			CommonConstants.objLadderOperandInfo.InstType = InstType;
			CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
			CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
			CommonConstants.objLadderOperandInfo.intOperandNumber = 1;
			CommonConstants.objLadderOperandInfo.strOperandText = _TagAddressCounterReg;
			CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand2;
			CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
			CommonConstants.objLadderOperandInfo.intOperandType = 0;

			// The tag name row sits a third of a cell below the top. Its hit area is at least 40
			// pixels wide, so a short or empty name can still be clicked.
			size = pGraphics.MeasureString(_TagNameCounterReg, pFont);
			rectMain = new Rectangle(Rectangle().Left - 10, Rectangle().Top + CellHeight / 3 + 3, Rectangle().Width, Convert.ToInt32(size.Height));
			str2 = GetDisplayTagNameString(_TagNameCounterReg);
			if ((int)(size.Width) < 40)
				size.Width = 40;
			_rectTagNameOperand2 = rectMain;
			nRight2 = rectMain.X + rectMain.Width / 2;
			_rectTagNameOperand2.X = nRight2 - ((int)(size.Width) / 2);
			_rectTagNameOperand2.Width = (int)(size.Width);
			pGraphics.DrawString(str2, pFont, pBlackBrush, rectMain, pSF);


			// A live value is shown only for an assigned address. Online without PLC communication
			// it reads "( ! )" instead of a number.
			if (_TagAddressCounterReg != CommonConstants.strDefaultTagAddress)
			{
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
				{
					if (CommonConstants.bPlcCommunicationStatus)
					{
						strValue = "( ";
						strValue += FormatTagValueString(0, 0, _doubleTagValueCounter);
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
					strValue = "( ";
					strValue += FormatTagValueString(0, 0, _doubleTagValueCounter);
					strValue += " )";
				}
			}

			size = pGraphics.MeasureString(strValue, pFont);
			// The value is drawn just right of the address hit area, overlapping it by 6 pixels,
			// in the operand value colour.
			rectMain = new Rectangle(_rectAddressOperand2.X + _rectAddressOperand2.Width-6, (Rectangle().Top + CellHeight / 10), Convert.ToInt32(size.Width)+6, Convert.ToInt32(size.Height));
			pGraphics.DrawString(strValue, pFont, pValueBrush, rectMain, pSF);

			// Only a plain counter draws the preset row, one third of a cell below the vertical
			// middle.
			if (InstType == InstructionType.Counter)
			{
				str = "";
				y = 0;
				if (AddressTypePresetReg == 0)
				{
					// intIndexType values 1 to 3 append an index label to the address. Because str
					// was reset to empty, any other value leaves the preset row blank.
					if (intIndexType == 0)
						str = _TagAddressPresetReg;
					else
					{
						switch (intIndexType)
						{
							case 1:
								str = _TagAddressPresetReg + " +" + "  I ";
								break;
							case 2:
								str = _TagAddressPresetReg + " +" + "  J ";
								break;
							case 3:
								str = _TagAddressPresetReg + " +" + "  K ";
								break;
						}
					}
				}
				else
				{
					str = PresetConstant.ToString();
				}

				size = pGraphics.MeasureString(str, pFont);
				y = Rectangle().Top + Rectangle().Height / 2;
				// A preset address row is shifted 10 pixels left like the counter address, while a
				// constant is centred on the shape itself.
				if (AddressTypePresetReg == 0)
					rectMain = new Rectangle(Rectangle().Left - 10, y + CellHeight / 3, Rectangle().Width, Convert.ToInt32(size.Height));
				else
					rectMain = new Rectangle(Rectangle().Left, y + CellHeight / 3, Rectangle().Width, Convert.ToInt32(size.Height));
				pGraphics.DrawString(str, pFont, pBlackBrush, rectMain, pSF);

				// The preset hit area gets the same 40-pixel minimum width and centring as the
				// counter's tag name.
				if ((int)(size.Width) < 40)
					size.Width = 40;
				_rectAddressOperand1 = rectMain;
				nRight2 = rectMain.X + rectMain.Width / 2;
				_rectAddressOperand1.X = nRight2 - ((int)(size.Width) / 2);
				_rectAddressOperand1.Width = (int)(size.Width);
				_intOperandFontSize = val;

				// The preset tag name is placed one text line below the preset address, less one
				// pixel, and is drawn directly into its hit rectangle.
				if (_AddressTypePresetReg == 0)
				{
					size = pGraphics.MeasureString(_TagNamePresetReg, pFont);
					rectMain = new Rectangle(Rectangle().Left - 10, y + CellHeight / 3 + ((int)(size.Height) - 1), Rectangle().Width, Convert.ToInt32(size.Height));
					if ((int)(size.Width) < 40)
						size.Width = 40;
					_rectTagNameOperand1 = rectMain;
					nRight2 = rectMain.X + rectMain.Width / 2;
					_rectTagNameOperand1.X = nRight2 - ((int)(size.Width) / 2);
					_rectTagNameOperand1.Width = (int)(size.Width);

					str2 = GetDisplayTagNameString(_TagNamePresetReg);
					pGraphics.DrawString(str2, pFont, pBlackBrush, _rectTagNameOperand1, pSF);
				}
				else
				{
					// For a constant preset, the name hit area is collapsed to zero size so it
					// never matches a point.
					_rectTagNameOperand1.Height = 0;
					_rectTagNameOperand1.Width = 0;
				}

				if (_TagAddressPresetReg != CommonConstants.strDefaultTagAddress)
				{
					if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
					{
						if (CommonConstants.bPlcCommunicationStatus)
						{
							str = "( ";
							str += FormatTagValueString(0, 0, _doubleTagValuePreset);
							str += " )";
						}
						else
						{
							str = "( ";
							str += "!";
							str += " )";
						}
					}
					else
					{
						str = "( ";
						str += FormatTagValueString(0, 0, _doubleTagValuePreset);
						str += " )";
					}
					// For a constant preset the value string is blanked, since the constant itself
					// is already shown.
					if (_AddressTypePresetReg == 1)	//Constant
						str = "";

					size = pGraphics.MeasureString(str, pFont);
					rectMain = new Rectangle(_rectAddressOperand1.X + _rectAddressOperand1.Width-6, (y + CellHeight / 3), Convert.ToInt32(size.Width)+6, Convert.ToInt32(size.Height));
					pGraphics.DrawString(str, pFont, pValueBrush, rectMain, pSF);
				}
			}

			// The GDI objects created in this call are disposed here. The pen can be null when
			// ActiveLadderMode matches none of the switch cases.
			pFont.Dispose();
			pBlackBrush.Dispose();
			pValueBrush.Dispose();
			pSF.Dispose();
			if (pActiveStepPen != null)
				pActiveStepPen.Dispose();
		}


		/// <summary>
		/// Returns a connection point in unzoomed coordinates: 0 is the upper input, 1 the lower
		/// input, 2 the output, and 3 the middle input of an up/down counter. Any other value falls
		/// back to the upper input.
		/// </summary>
		public Point GetCounterIOPoint(int Which)
		{
			int CellWidth, CellHeight;
			CellWidth = CommonConstants.objRungManager.CellWidth;
			CellHeight = CommonConstants.objRungManager.CellHeight;
			Point ptLineStart;
			Point ptLineEnd;
			Point LeftVCPoint;
			Point RightVCPoint;
			ptLineStart = new Point();
			ptLineEnd = new Point();
			LeftVCPoint = new Point();
			RightVCPoint = new Point();

			ptLineStart.X = this.Rectangle().X;
			ptLineStart.Y = this.Rectangle().Y + CellHeight/2;

			ptLineEnd.X = this.Rectangle().Right;
			ptLineEnd.Y = this.Rectangle().Y + CellHeight / 2;

			LeftVCPoint.X = this.Rectangle().X;
			LeftVCPoint.Y = this.Rectangle().Bottom - CellHeight / 2;

			RightVCPoint.X = LeftVCPoint.X;
			RightVCPoint.Y = this.Rectangle().Y + Rectangle().Height/2;


			switch (Which)
			{
				case 0:		//Top-left (Input)
					return ptLineStart;
				case 1:		//Bottom-left (Input)
					return LeftVCPoint;
				case 2:		//Right
					return ptLineEnd;
				case 3:		//UpDown VCpoint
					return RightVCPoint;
				default:
					return ptLineStart;
			}
		}

		/// <summary>
		/// Writes the common properties, then for a plain counter the preset fields, then the
		/// counter fields, then the names. ReadInstruction reads in the same order, so both methods
		/// must change together.
		/// </summary>
		public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
            WriteCommonProperties(pFilestream);

			// The preset block is written only for InstructionType.Counter. An up/down counter's
			// stream has no preset fields at all.
			if (InstType == InstructionType.Counter)
			{
				WriteTagDirectAddressFromTagID(_TagIDPresetReg, pFilestream, objNodeManager, objTagManager);
				WriteStringToFile(pFilestream, _TagAddressPresetReg);
				WriteStringToFile(pFilestream, _TagCommentPresetReg);
				WriteWord(pFilestream, _AddressTypePresetReg);
				WriteWord(pFilestream, _intIndexType);
				WriteDWord(pFilestream, _PresetConstant);

			}

			// The counter tag is written through its tag ID, followed by its address and comment
			// text.
			WriteTagDirectAddressFromTagID(_TagIDCounterReg, pFilestream, objNodeManager, objTagManager);
			WriteStringToFile(pFilestream, _TagAddressCounterReg);
			WriteStringToFile(pFilestream, _TagCommentCounterReg);

			// The names come last and are always written. ReadInstruction only expects them when
			// Version is at least 2.
			if (InstType == InstructionType.Counter)
			{
				WriteStringToFile(pFilestream, _TagNamePresetReg);
			}
			WriteStringToFile(pFilestream, _TagNameCounterReg);

		}

		/// <summary>
		/// Restores fields in the order WriteInstruction emits them, using Version to decide
		/// whether tag names are present.
		/// </summary>
		public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
			// These defaults cover fields the stream may not contain. For example, an up/down
			// counter never reads a preset address, so it keeps "D0000".
			_TagAddressPresetReg = "D0000";
			_TagAddressCounterReg = "C00000";

			ReadCommonProperties(pFilestream);

			if (InstType == InstructionType.Counter)
			{
				_TagIDPresetReg = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
				_TagAddressPresetReg = ReadStringFromFile(pFilestream);
				_TagCommentPresetReg = ReadStringFromFile(pFilestream);
				_AddressTypePresetReg = ReadWord(pFilestream);
				_intIndexType = ReadWord(pFilestream);
				_PresetConstant = ReadDWord(pFilestream);

			}

			_TagIDCounterReg = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_TagAddressCounterReg = ReadStringFromFile(pFilestream);
			_TagCommentCounterReg = ReadStringFromFile(pFilestream);

			if (Version >= 2)
			{
				if (InstType == InstructionType.Counter)
					_TagNamePresetReg = ReadStringFromFile(pFilestream);

				// When the stored direct address gave no tag ID, the ID is looked up by tag name
				// in the selected project. This also runs for an up/down counter, using whatever
				// preset name it already holds.
				if (_TagIDPresetReg < 0) _TagIDPresetReg = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID,_TagNamePresetReg);

				_TagNameCounterReg = ReadStringFromFile(pFilestream);
				if (_TagIDCounterReg < 0) _TagIDCounterReg = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID,_TagNameCounterReg);
			}

			// An empty address, or one equal to CommonConstants.strDefaultTagAddress, forces the
			// tag ID back to -1.
			if (InstType == InstructionType.Counter)
			{
				if (_TagAddressPresetReg.Length == 0)
					_TagIDPresetReg = -1;
			}

			if (_TagAddressCounterReg.Length == 0)
				_TagIDCounterReg = -1;

			if (_TagAddressCounterReg == CommonConstants.strDefaultTagAddress)
				_TagIDCounterReg = -1;
			if (_TagAddressPresetReg == CommonConstants.strDefaultTagAddress)
				_TagIDPresetReg = -1;
		}

		public override void GetWritableTagAddressList(ref ArrayList objArrayList)
		{
			CommonConstants.LadderMonitorTagInfo objItem = new CommonConstants.LadderMonitorTagInfo();

			//1) Counter  Tag Name/Address

			objItem.TagAddress = _TagAddressCounterReg;
			objItem.value = _doubleTagValueCounter;

			// The preset tag is added only for a plain counter whose preset is a tag address.
			// IsTagAddressExists_WriteTagList keeps each address in the list once.
			if (InstType != InstructionType.UpDownCounter)
			{
				if (_AddressTypePresetReg == 0)	//1)	 Counter Preset Tag Name/Address
				{
					objItem = new CommonConstants.LadderMonitorTagInfo();
					objItem.TagAddress = _TagAddressPresetReg;
					objItem.value = _doubleTagValuePreset;
					objItem.OperandType = 1;
					objItem.DataType = 0;
					objItem.DataSize = 0;
                    objItem.InstType = this._InstType;
					if (IsTagAddressExists_WriteTagList(objArrayList, objItem.TagAddress) != true)
						objArrayList.Add(objItem);
				}
			}
		}


		/// <summary>
		/// Adds the counter address, and for a plain counter with an address preset also the preset
		/// address. Each address is added once, with value 0 and 2-byte integer settings.
		/// </summary>
		public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
		{
			CommonConstants.LadderMonitorTagInfo objItem = new CommonConstants.LadderMonitorTagInfo();

			objItem.TagAddress = _TagAddressCounterReg;
			objItem.value = 0;
			objItem.OperandType = 1;
			objItem.DataType = 0;
			objItem.DataSize = 0;
            objItem.InstType = this._InstType;
			
			if (IsTagAddressExists_ReadTagList(objArrayList, objItem.TagAddress) != true)
				objArrayList.Add(objItem);

			if (InstType == InstructionType.Counter)
			{
				if (_AddressTypePresetReg == 0)
				{
					objItem = new CommonConstants.LadderMonitorTagInfo();

					objItem.TagAddress = _TagAddressPresetReg;
					objItem.value = 0;
					objItem.OperandType = 1;
					objItem.DataType = 0;
					objItem.DataSize = 0;
                    objItem.InstType = this._InstType;

					if (IsTagAddressExists_ReadTagList(objArrayList, objItem.TagAddress) != true)
						objArrayList.Add(objItem);
				}
			}
		}

		/// <summary>
		/// Stores NewTagValue into each operand whose address equals strTagAddress, using an exact
		/// comparison. When both operands share that address, both values are updated.
		/// </summary>
		public override void RefreshTagValues(string strTagAddress, double NewTagValue)
		{
            string strComp="";
            
            strComp = _TagAddressCounterReg;
			if (strComp.Equals(strTagAddress))
			{
				_doubleTagValueCounter = NewTagValue;
			}

			if (InstType == InstructionType.Counter)
			{
				if (_AddressTypePresetReg == 0)
				{
					strComp = _TagAddressPresetReg;

					if (strComp.Equals(strTagAddress))
					{
						_doubleTagValuePreset = NewTagValue;
					}
				}
			}
		}

		/// <summary>
		/// Tests the hit rectangles from the last Draw in this order: preset address, preset name,
		/// counter address, counter name. The first match wins, and its details are copied into
		/// objLadderOperandInfo with the rectangle converted to zoomed coordinates.
		/// </summary>
		public override bool IsPtInOperandAddressArea(Point pt
			, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			bool blnRes = false;
			int intFieldType = 0;
			int intOperandNumber = 0;
			string strOperand = "";
			int intOperandType = 0;
			Rectangle rectRes = new Rectangle();

			if (_rectAddressOperand1.Contains(pt))
			{
				intOperandNumber = 0;
				intFieldType = 0;
				// Only the preset address carries an operand type. The text reported for it is the
				// address or the constant, depending on that type.
				intOperandType = _AddressTypePresetReg;
				rectRes = _rectAddressOperand1;
				if (intOperandType == 0)
					strOperand = _TagAddressPresetReg;
				else
					strOperand = PresetConstant.ToString();
				blnRes = true;
			}
			else if (_rectTagNameOperand1.Contains(pt))
			{
				intOperandNumber = 0;
				intFieldType = 1;
				rectRes = _rectTagNameOperand1;
				strOperand = _TagNamePresetReg;
				blnRes = true;
			}
			else if (_rectAddressOperand2.Contains(pt))
			{
				intFieldType = 0;
				intOperandNumber = 1;
				rectRes = _rectAddressOperand2;
				strOperand = _TagAddressCounterReg;
				blnRes = true;
			}
			else if (_rectTagNameOperand2.Contains(pt))
			{
				intFieldType = 1;
				intOperandNumber = 1;
				rectRes = _rectTagNameOperand2;
				strOperand = _TagNameCounterReg;
				blnRes = true;
			}

			if (blnRes == true)
			{
				objLadderOperandInfo.intFieldType = intFieldType;
				objLadderOperandInfo.intOperandNumber = intOperandNumber;
				objLadderOperandInfo.intOperandType = intOperandType;
				objLadderOperandInfo.strOperandText = strOperand;
				objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

				// The rectangle is converted corner by corner with GetZoomFromActual, and its
				// width and height are recomputed from the converted corners.
				Point LeftTop, RightBottom;
				LeftTop = new Point(rectRes.X, rectRes.Y);
				LeftTop = GetZoomFromActual(LeftTop);

				RightBottom = new Point(rectRes.Right, rectRes.Bottom);
				RightBottom = GetZoomFromActual(RightBottom);

				int Width = RightBottom.X - LeftTop.X;
				int Height = RightBottom.Y - LeftTop.Y;

				objLadderOperandInfo.objOperandTextRect.X = LeftTop.X;
				objLadderOperandInfo.objOperandTextRect.Y = LeftTop.Y;
				objLadderOperandInfo.objOperandTextRect.Width = Width;
				objLadderOperandInfo.objOperandTextRect.Height = Height;

				
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Applies edited text to the operand chosen by intOperandNumber and intFieldType. Operand
		/// numbers other than 0 and 1 are ignored.
		/// </summary>
		public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			if (objLadderOperandInfo.intOperandNumber == 0)
			{
				// When the preset is a constant, the text goes through Convert.ToInt32, which
				// throws for non-numeric or out-of-range text.
				if (objLadderOperandInfo.intOperandType == 0)
				{
					if (objLadderOperandInfo.intFieldType == 0)
						_TagAddressPresetReg = objLadderOperandInfo.strOperandText;
					else
						_TagNamePresetReg = objLadderOperandInfo.strOperandText;
				}
				else
					PresetConstant = Convert.ToInt32(objLadderOperandInfo.strOperandText);
			}
			else if (objLadderOperandInfo.intOperandNumber == 1)
			{
				if (objLadderOperandInfo.intFieldType == 0)
					_TagAddressCounterReg = objLadderOperandInfo.strOperandText;
				else
					_TagNameCounterReg = objLadderOperandInfo.strOperandText;
			}
		}

		public override bool Is_Instruction_OperandSupported()
		{
			return true;
		}

		/// <summary>
		/// Resolves names only for IDs above 0, so a -1 (unassigned) ID leaves the stored name
		/// unchanged.
		/// </summary>
		public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
		{
			if (_TagIDPresetReg > 0)
				_TagNamePresetReg = objTagManager.GetTagName(_TagIDPresetReg);

			if (_TagIDCounterReg > 0)
				_TagNameCounterReg = objTagManager.GetTagName(_TagIDCounterReg);

		}

		/// <summary>
		/// Picks the hit rectangle by field type and operand number. Unknown combinations leave an
		/// empty rectangle, and the method returns true in every case.
		/// </summary>
		public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			Rectangle rectRes = new Rectangle();

			if (objLadderOperandInfo.intFieldType == 0)
			{
				if (objLadderOperandInfo.intOperandNumber == 0)
				{
					rectRes = _rectAddressOperand1;
				}
				if (objLadderOperandInfo.intOperandNumber == 1)
				{
					rectRes = _rectAddressOperand2;
				}
			}
			else if (objLadderOperandInfo.intFieldType == 1)
			{
				if (objLadderOperandInfo.intOperandNumber == 0)
				{
					rectRes = _rectTagNameOperand1;
				}
				if (objLadderOperandInfo.intOperandNumber == 1)
				{
					rectRes = _rectTagNameOperand2;
				}
			}

			Point LeftTop, RightBottom;
			LeftTop = new Point(rectRes.X, rectRes.Y);
			LeftTop = GetZoomFromActual(LeftTop);

			RightBottom = new Point(rectRes.Right, rectRes.Bottom);
			RightBottom = GetZoomFromActual(RightBottom);

			int Width = RightBottom.X - LeftTop.X;
			int Height = RightBottom.Y - LeftTop.Y;

			objLadderOperandInfo.objOperandTextRect.X = LeftTop.X;
			objLadderOperandInfo.objOperandTextRect.Y = LeftTop.Y;
			objLadderOperandInfo.objOperandTextRect.Width = Width;
			objLadderOperandInfo.objOperandTextRect.Height = Height;

			return true;
		}

		/// <summary>
		/// Lists the zoom-adjusted hit rectangles: the counter address and name always, the preset
		/// address for a plain counter, and the preset name only when the preset is a tag address.
		/// </summary>
		public override void GetOperandRectList(ref ArrayList objRectList)
		{
			Rectangle rectRes = new Rectangle();
			rectRes = _rectAddressOperand2;
			GetActualRectForZoomLevel(ref rectRes);
			objRectList.Add(rectRes);

			rectRes = new Rectangle();
			rectRes = _rectTagNameOperand2;
			GetActualRectForZoomLevel(ref rectRes);
			objRectList.Add(rectRes);

			if (InstType == InstructionType.Counter)
			{
				rectRes = new Rectangle();
				rectRes = _rectAddressOperand1;
				GetActualRectForZoomLevel(ref rectRes);
				objRectList.Add(rectRes);

				if (_AddressTypePresetReg == 0)
				{
					rectRes = new Rectangle();
					rectRes = _rectTagNameOperand1;
					GetActualRectForZoomLevel(ref rectRes);
					objRectList.Add(rectRes);
				}
			}
		}

		/// <summary>
		/// With Add 0, each operand whose type name equals InstructionName is added to objList
		/// unless IsOperandPresent already finds it. With Add 1, it goes to objFindList with no
		/// duplicate check. The preset is handled first, and only when it is a tag address.
		/// </summary>
		public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
		{
			CommonConstants.LadderAddressListInfo objInfo;

			if (InstType == InstructionType.Counter)
			{
				if (_AddressTypePresetReg == 0)
				{
					objInfo = new CommonConstants.LadderAddressListInfo();

					objInfo.intOperandType = 1;
					objInfo.strOperandText = _TagAddressPresetReg;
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

			objInfo = new CommonConstants.LadderAddressListInfo();
			objInfo.intOperandType = 1;
			objInfo.strOperandText = _TagAddressCounterReg;
			objInfo.intOperandNumber = 1;
			objInfo.intShapeID = (int)_shapeID;
			objInfo.intObjectID = (int)ObjectID;
			objInfo.InstType = _InstType;
			objInfo.objRect = _rectAddressOperand2;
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

		/// <summary>
		/// Adds one entry per instruction type. IsInstructionPresent stops a second counter of the
		/// same type from adding another entry.
		/// </summary>
		public override void GetInstructionList(ref ArrayList objList)
		{
			CommonConstants.LadderInstructionListInfo objInfo;
			objInfo = new CommonConstants.LadderInstructionListInfo();
			objInfo.intBytes = 2;
			objInfo.InstType = _InstType;
			objInfo.Instruction_Name = Convert.ToString(_InstType);

			if (IsInstructionPresent(objList, objInfo) == false)
				objList.Add(objInfo);
		}

		/// <summary>
		/// Compares both addresses as stored, even when the preset is a constant or the instruction
		/// is an up/down counter.
		/// </summary>
		public override bool IsTagUsedInLadderInstructions(string strAddress)
		{
			if (_TagAddressPresetReg == strAddress)
				return true;
			else if (_TagAddressCounterReg == strAddress)
				return true;
			return false;
		}

		/// <summary>
		/// Returns true when the preset ID matches and the preset is a tag address, or when the
		/// preset ID differs and the counter ID matches.
		/// </summary>
		public override bool IsTagIDUsedInLadderInstructions(int TagID)
		{
			if (TagIDPresetReg == TagID)
			{
				if (_AddressTypePresetReg == 0)
					return true;
			}
			else if (TagIDCounterReg == TagID)
				return true;
			return false;
		}

		/// <summary>
		/// Each operand whose tag ID is in the list is moved to the default register tag. The ID is
		/// replaced only if it is above 0, the address only if it is exactly 6 characters long, and
		/// the name only if it is not empty. The change from the old name to the new one is then
		/// logged.
		/// </summary>
		public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
		{
			string OldTagName;
			if (IsTagIDPresentInList(lstConvertAppTagId, TagIDCounterReg))
			{
				OldTagName = CommonConstants.Conversion_GetTagNameFromTagID(TagIDCounterReg);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					TagIDCounterReg = CommonConstants.g_Conversion_Def_RegTag_Id;
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					TagAddressCounterReg= CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					TagNameCounterReg= CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, OldTagName, TagNameCounterReg, rung, line);
			}
			if (IsTagIDPresentInList(lstConvertAppTagId, TagIDPresetReg))
			{
				OldTagName = CommonConstants.Conversion_GetTagNameFromTagID(TagIDPresetReg);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					TagIDPresetReg = CommonConstants.g_Conversion_Def_RegTag_Id;
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					_TagAddressPresetReg = CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					TagNamePresetReg = CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, OldTagName, TagNamePresetReg, rung, line);
			}
		}

		/// <summary>
		/// Every operand that matches the old address is renamed.
		/// </summary>
		public override void UpdateTagInfo_LadderInstructions( string strOldAddress, string strNewAddress
			, string strNewName)
		{
			// The preset address is compared even for an up/down counter or a constant preset.
			// Both checks run, so one call can rename both operands.
			if (_TagAddressPresetReg == strOldAddress)
			{
				_TagAddressPresetReg = strNewAddress;
				_TagNamePresetReg = strNewName;
			}
			if(_TagAddressCounterReg == strOldAddress)
			{
				_TagAddressCounterReg = strNewAddress;
				_TagNameCounterReg = strNewName;
			}
		}

		/// <summary>
		/// The counter address must be non-empty and not the default address. The preset address is
		/// checked the same way, but only for a plain counter whose preset is a tag address.
		/// </summary>
		public override bool IsOperandDefined()
		{
			{
				if (_TagAddressCounterReg.Length == 0)
					return false;
				else if (_TagAddressCounterReg == CommonConstants.strDefaultTagAddress)
					return false;
				else
				{
					if (InstType == InstructionType.Counter)
					{
						if (_AddressTypePresetReg == 0)
						{
							if (_TagAddressPresetReg.Length == 0)
								return false;
							if (_TagAddressPresetReg == CommonConstants.strDefaultTagAddress)
								return false;
						}
					}
					return true;
				}
			}
		}

		/// <summary>
		/// Adds the counter operand, then the preset operand when it is a tag address on a plain
		/// counter. Each carries its name, and IsOperandExists keeps it from being added twice.
		/// </summary>
		public override void GetOperandAddressList(ref ArrayList objList)
		{
			CommonConstants.LadderOperandInfo objInfo;
			objInfo = new CommonConstants.LadderOperandInfo();

			objInfo.intOperandType = 1;
			objInfo.strOperandText = _TagAddressCounterReg;
			objInfo.strOperandName = TagNameCounterReg;
			objInfo.intOperandNumber = 1;
			objInfo.intShapeID = (int)_shapeID;
			objInfo.InstType = _InstType;
			objInfo.intBytes = 2;

			if (IsOperandExists(objList, objInfo) == false)
				objList.Add(objInfo);

			if (InstType == InstructionType.Counter)
			{
				if (_AddressTypePresetReg == 0)
				{
					objInfo = new CommonConstants.LadderOperandInfo();

					objInfo.intOperandType = 1;
					objInfo.strOperandText = _TagAddressPresetReg;
					objInfo.strOperandName = TagNamePresetReg;
					objInfo.intOperandNumber = 0;
					objInfo.intShapeID = (int)_shapeID;
					objInfo.InstType = _InstType;
					objInfo.intBytes = 2;

					if (IsOperandExists(objList, objInfo) == false)
						objList.Add(objInfo);
				}
			}
		}

		/// <summary>
		/// Binds TagID to each operand whose address equals strAddress, but only for tags of up to
		/// 2 bytes, the size these operands report elsewhere.
		/// </summary>
		public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
		{
			if (NoOfBytes <= 2)
			{
				if (strAddress == TagAddressCounterReg)
					TagIDCounterReg = TagID;

				if (InstType == InstructionType.Counter)
				{
					if (_AddressTypePresetReg == 0)
					{
						if (strAddress == _TagAddressPresetReg)
							TagIDPresetReg = TagID;
					}
				}
			}

		}

		/// <summary>
		/// An operand still at the default address, whose name equals strName, takes strAddress and
		/// TagID once IsAddressValid accepts that address. The counter passes 1 as the second
		/// argument and the preset passes 0.
		/// </summary>
		public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
		{
			if (TagAddressCounterReg == CommonConstants.strDefaultTagAddress)
			{
				if (TagNameCounterReg == strName)
				{
					if (IsAddressValid(strAddress,1) == true)	//Tag present
					{
						TagIDCounterReg = TagID;
						TagAddressCounterReg = strAddress;
					}
				}
			}

			if (InstType == InstructionType.Counter)
			{
				if (_AddressTypePresetReg == 0)
				{
					if (_TagAddressPresetReg == CommonConstants.strDefaultTagAddress)
					{
						if (TagNamePresetReg == strName)
						{
							if (IsAddressValid(strAddress,0) == true)	//Tag present
							{
								TagIDPresetReg = TagID;
								_TagAddressPresetReg = strAddress;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The preset name is included whenever the preset address type is 0, without testing
		/// InstType. The counter name is always added.
		/// </summary>
		public override void GetOperandNameList(ref ArrayList objList)
		{
			CommonConstants.LadderOperandInfo objInfo;
			if (_AddressTypePresetReg == 0)
			{
				objInfo = new CommonConstants.LadderOperandInfo();

				objInfo.intOperandType = 1;
				objInfo.strOperandText = TagNamePresetReg;
				objInfo.intOperandNumber = 0;
				objInfo.intShapeID = (int)_shapeID;
				objInfo.InstType = _InstType;
				objInfo.intBytes = 2;

				if (IsOperandExists(objList, objInfo) == false)
					objList.Add(objInfo);
			}

			objInfo = new CommonConstants.LadderOperandInfo();
			objInfo.intOperandType = 1;
			objInfo.strOperandText = TagNameCounterReg;
			objInfo.intOperandNumber = 1;
			objInfo.intShapeID = (int)_shapeID;
			objInfo.InstType = _InstType;
			objInfo.intBytes = 2;

			if (IsOperandExists(objList, objInfo) == false)
				objList.Add(objInfo);
		}

		/// <summary>
		/// Adds the zoomed rectangle of each operand equal to str; Type 0 compares addresses, other
		/// values compare names. Each matching operand is added once.
		/// </summary>
		public override void GetMatching_OperandInfoList(int Type, string str,ref ArrayList objList)
		{
			Rectangle RectTmp = new Rectangle();
			if (Type == 0)		//Address
			{
				// As in GetOperandNameList, the preset is tested by address type only, not by
				// instruction type.
				if (_AddressTypePresetReg == 0)
				{
					if (str == TagAddressPresetReg)
					{
						RectTmp = new Rectangle();
						RectTmp = _rectAddressOperand1;
						GetActualRectForZoomLevel(ref RectTmp);
						objList.Add(RectTmp);
					}
				}

				if (str == TagAddressCounterReg)
				{
					RectTmp = new Rectangle();
					RectTmp = _rectAddressOperand2;
					GetActualRectForZoomLevel(ref RectTmp);
					objList.Add(RectTmp);
				}
			}
			else			//name
			{
				if (_AddressTypePresetReg == 0)
				{
					if (str == TagNamePresetReg)
					{
						RectTmp = new Rectangle();
						RectTmp = _rectTagNameOperand1;
						GetActualRectForZoomLevel(ref RectTmp);
						objList.Add(RectTmp);
					}
				}

				if (str == TagNameCounterReg)
				{
					RectTmp = new Rectangle();
					RectTmp = _rectTagNameOperand2;
					GetActualRectForZoomLevel(ref RectTmp);
					objList.Add(RectTmp);
				}
			}
		}

		/// <summary>
		/// Searches the preset address, then the preset name (only when the preset is a tag
		/// address), then the counter address, then the counter name. It stops at the first match.
		/// </summary>
		public override bool Find_In_Instruction(string strFind, uint flags)
		{
			bool bMatch = false;

			if (_AddressTypePresetReg == 0)
			{
				bMatch = Find(TagAddressPresetReg, strFind, flags);
				if (bMatch == false)
				{
					bMatch = Find(TagNamePresetReg, strFind, flags);
				}
			}

			if (bMatch == false)
			{
				bMatch = Find(TagAddressCounterReg, strFind, flags);
				if (bMatch == false)
				{
					bMatch = Find(TagNameCounterReg, strFind, flags);
				}
			}

			return bMatch;
		}

		//Pos starts from 1
		public override bool ReplaceString(int Type, string strFind,
			string strReplace, ref int MatchCount, int pos)
		{
			// MatchCount carries a running total across the caller's instructions. Each matching
			// operand increments it, and only the one that reaches pos is replaced. For example,
			// entering with MatchCount 1 and pos 3, a match on both preset and counter replaces
			// the counter.
			if (Type == 0)	//Address
			{
				if (_AddressTypePresetReg == 0)
				{
					if (strFind == TagAddressPresetReg)
					{
						MatchCount++;
						if (MatchCount == pos)
						{
							TagAddressPresetReg = strReplace;
							return true;
						}
					}
				}
				if (strFind == TagAddressCounterReg)
				{
					MatchCount++;
					if (MatchCount == pos)
					{
						TagAddressCounterReg = strReplace;
						return true;
					}
				}
			}
			else		//name
			{
				if (_AddressTypePresetReg == 0)
				{
					if (strFind == TagNamePresetReg)
					{
						MatchCount++;
						if (MatchCount == pos)
						{
							TagNamePresetReg = strReplace;
							return true;
						}
					}

				}
				if (strFind == TagNameCounterReg)
				{
					MatchCount++;
					if (MatchCount == pos)
					{
						TagNameCounterReg = strReplace;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Adds the counter operand, then the preset operand when it is a tag address on a plain
		/// counter. Both carry the object ID, and nothing checks for duplicates.
		/// </summary>
		public override void GetAllOperandInfoList(ref ArrayList objList)
		{
			CommonConstants.LadderTagAddressInfo objInfo;
			objInfo = new CommonConstants.LadderTagAddressInfo();

			objInfo.intOperandType = 1;
			objInfo.strOperandText = _TagAddressCounterReg;
			objInfo.intOperandNumber = 1;
			objInfo.intShapeID = (int)_shapeID;
			objInfo.InstType = _InstType;
			objInfo.intBytes = 2;
			objInfo.intObjectID =(int) ObjectID;
			objList.Add(objInfo);

			if (InstType == InstructionType.Counter)
			{
				if (_AddressTypePresetReg == 0)
				{
					objInfo = new CommonConstants.LadderTagAddressInfo();

					objInfo.intOperandType = 1;
					objInfo.strOperandText = _TagAddressPresetReg;
					objInfo.intOperandNumber = 0;
					objInfo.intShapeID = (int)_shapeID;
					objInfo.InstType = _InstType;
					objInfo.intBytes = 2;
					objInfo.intObjectID = (int)ObjectID;
					objList.Add(objInfo);
				}
			}
		}

		/// <summary>
		/// Linear scan with an exact string comparison. Every list element must be a
		/// CommonConstants.CounterAddressListInfo, or the cast throws.
		/// </summary>
		public bool IsTagAddressExists_AddToList(ArrayList objArraylist, string strAddress)
		{
			for (int j = 0; j < objArraylist.Count; j++)
			{
				if (((CommonConstants.CounterAddressListInfo)objArraylist[j]).TagAddress.Equals(strAddress))
				{
					return true;
				}
			}

			return false;

		}

		/// <summary>
		/// Adds the counter address, and the preset address when its type is 0, each with its
		/// prefix and each added once.
		/// </summary>
		public void GetCounterInstructionListInfo(ref ArrayList arrCounterListInfo)
		{
			string Prefix="";
			string PresetPrefix="";
			CommonConstants.CounterAddressListInfo objItem = new CommonConstants.CounterAddressListInfo();
			
			objItem.TagAddress= TagAddressCounterReg;
			objItem.value = 0;
			objItem.OperandType = 1;

			// The prefix is every character before the first digit. For example, "C00000" gives
			// "C", an address with no digits gives the whole string, and an empty address gives
			// "".
			for (int i = 0; i < TagAddressCounterReg.Length; i++)
			{
				if ((TagAddressCounterReg[i] >= '0') && (TagAddressCounterReg[i] <= '9'))
					break;
				else
					Prefix += TagAddressCounterReg[i];
			}

			objItem.Prefix = Prefix;

			if (IsTagAddressExists_AddToList(arrCounterListInfo,objItem.TagAddress) != true)
				arrCounterListInfo.Add(objItem);

			if (_AddressTypePresetReg == 0)
			{
				objItem = new CommonConstants.CounterAddressListInfo();
				objItem.TagAddress = TagAddressPresetReg;
				
				objItem.value = 0;
				objItem.OperandType = 1;

				for (int i = 0; i < TagAddressPresetReg.Length; i++)
				{
					if ((TagAddressPresetReg[i] >= '0') && (TagAddressPresetReg[i] <= '9'))
						break;
					else
						PresetPrefix += TagAddressPresetReg[i];
				}

				objItem.Prefix = PresetPrefix;

				if (IsTagAddressExists_AddToList(arrCounterListInfo, objItem.TagAddress) != true)
					arrCounterListInfo.Add(objItem);
			}
		}

		/// <summary>
		/// Adds one for each operand equal to TagAddress. A counter whose preset and counter share
		/// the address therefore adds two.
		/// </summary>
		public void CheckCounterForDuplicateAddress(string TagAddress, ref int TagAddressCount)
		{

			if(TagAddressCounterReg == TagAddress)
				TagAddressCount++;

			if (_AddressTypePresetReg == 0)
			{
				if (_TagAddressPresetReg == TagAddress)
					TagAddressCount++;
				
			}
		}
    }
}
