/*
 * Models a ladder-diagram instruction with four register operands, A to D, each holding a device
 * address, a tag name, a tag ID, a comment and a live value. Draw lays out the box, its label, and
 * for every operand the address, the parenthesised tag name and the current value. While doing so
 * it records the screen rectangles of each address and name. Hit testing, in-place editing, find
 * and the search-result lists read those rectangles later, so they reflect whatever the last Draw
 * produced. In offline and online-edit modes Draw pulls values from the data monitor; in online
 * mode they arrive through RefreshTagValues. WriteInstruction and ReadInstruction must keep the
 * same field order, and the trailing tag-name block is read only for file version 2 and later.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

namespace ClassList
{
	/// <summary>
	/// Marks the type for runtime serialization; none of the fields is marked NonSerialized, so the
	/// cached operand rectangles and the font size are serialized along with the operand data.
	/// </summary>
	[Serializable()]
	public class DataLogUploadInstruction : LadderInstruction
	{
		#region"Variables"

		/// <summary>
		/// Register A's group: the address is the key that data-monitor lookups, RefreshTagValues,
		/// renames and searches match against; the comment is saved with the address; the tag name
		/// is drawn in parentheses; the tag ID uses -1 for "not bound to a tag". Registers B, C and
		/// D repeat the same five-field pattern.
		/// </summary>
		private string _strAddressRegA;
		private string _strCommentRegA;
		private string _strTagNameRegA;
		private int _intTagIDRegA;
		/// <summary>
		/// Has no property; it is written by the constructors, by Draw in offline and online-edit
		/// modes and by RefreshTagValues, and it is read when Draw formats the value and when
		/// GetWritableTagAddressList reports the current value.
		/// </summary>
		private double _doubleTagValueRegA;
		
		private string _strAddressRegB;
		private string _strCommentRegB;
		private string _strTagNameRegB;
		private int _intTagIDRegB;
		private double _doubleTagValueRegB;

		private string _strAddressRegC;
		private string _strCommentRegC;
		private string _strTagNameRegC;
		private int _intTagIDRegC;
		private double _doubleTagValueRegC;

		private string _strAddressRegD;
		private string _strCommentRegD;
		private string _strTagNameRegD;
		private int _intTagIDRegD;
		private double _doubleTagValueRegD;

		/// <summary>
		/// Font size in use at the last Draw, handed out with operand info so an editor placed over
		/// an operand can match the drawn text.
		/// </summary>
		private int _intOperandFontSize;

		#endregion

		#region"Properties"

		/// <summary>
		/// The operand properties are plain pass-throughs with no validation; ReplaceString,
		/// GetAddressList and the list builders go through them, while Draw and the persistence
		/// methods use the backing fields directly.
		/// </summary>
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

		/// <summary>
		/// A value of -1 means the register is not bound to a tag; IsTagIDUsedInLadderInstructions,
		/// SetTagIDForOperandAddress and the conversion code read and write the ID through this
		/// property.
		/// </summary>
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
			get { return _strAddressRegC; }
			set
			{
				_strAddressRegC = value;
			}
		}

		public string strCommentRegC
		{
			get { return _strCommentRegC; }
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

		public string strAddressRegD
		{
			get { return _strAddressRegD; }
			set
			{
				_strAddressRegD = value;
			}
		}

		public string strCommentRegD
		{
			get { return _strCommentRegD; }
			set
			{
				_strCommentRegD = value;
			}
		}

		public string strTagNameRegD
		{
			get
			{
				return _strTagNameRegD;
			}
			set
			{
				_strTagNameRegD = value;
			}
		}

		public int intTagIDRegD
		{
			get
			{
				return _intTagIDRegD;
			}
			set
			{
				_intTagIDRegD = value;
			}
		}

		#endregion

		#region"Rect Variables"

		/// <summary>
		/// Hit rectangles cached by Draw in drawing coordinates, one address and one name rectangle
		/// per register (1 = A through 4 = D). Before the first Draw they are empty at the origin,
		/// and an empty rectangle's Contains is false for every point, so hit tests miss until the
		/// instruction has been drawn.
		/// </summary>
		Rectangle _rectAddressOperand1 = new Rectangle();
		Rectangle _rectTagNameOperand1 = new Rectangle();

		Rectangle _rectAddressOperand2 = new Rectangle();
		Rectangle _rectTagNameOperand2 = new Rectangle();

		Rectangle _rectAddressOperand3 = new Rectangle();
		Rectangle _rectTagNameOperand3 = new Rectangle();

		Rectangle _rectAddressOperand4 = new Rectangle();
		Rectangle _rectTagNameOperand4 = new Rectangle();

		#endregion

		/// <summary>
		/// Creates a new instruction with default operands: consecutive default addresses, comments
		/// "( A )" to "( D )", IDs of -1 and zero values. The tag-name fields stay null, so Draw
		/// shows nothing in parentheses until a name is set.
		/// </summary>
		public DataLogUploadInstruction(int DrawMode, Point ptTL, Point ptBR, InstructionType Type) : base(DrawMode, Type)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;

			_shapeID = DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION;

			_strAddressRegA = "D00000";
			_strCommentRegA = "( A )";
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
			
			_strAddressRegB = "D00001";
			_strCommentRegB = "( B )";
			_intTagIDRegB = -1;
			_doubleTagValueRegB = 0;

			_strAddressRegC = "D00002";
			_strCommentRegC = "( C )";
			_intTagIDRegC = -1;
			_doubleTagValueRegC = 0;

			_strAddressRegD = "D00004";
			_strCommentRegD = "( D )";
			_intTagIDRegD = -1;
			_doubleTagValueRegD = 0;
		}

		/// <summary>
		/// Copy constructor: takes shape, shape ID and every operand field from the source. The
		/// cached rectangles and the font size are not copied, so the copy cannot be hit-tested
		/// until it has been drawn once.
		/// </summary>
		public DataLogUploadInstruction(int DrawMode, DataLogUploadInstruction obj) : base(DrawMode, obj._InstType)
		{
			ShapeTL = obj.ShapeTL;
			ShapeBR = obj.ShapeBR;

			_shapeID = obj._shapeID;

			_strAddressRegA = obj._strAddressRegA;
			_strCommentRegA = obj._strCommentRegA;
			_intTagIDRegA = obj._intTagIDRegA;
			_doubleTagValueRegA = obj._doubleTagValueRegA;
			
			_strAddressRegB = obj._strAddressRegB;
			_strCommentRegB = obj._strCommentRegB;
			_intTagIDRegB = obj._intTagIDRegB;
			_doubleTagValueRegB = obj._doubleTagValueRegB;

			_strAddressRegC = obj._strAddressRegC;
			_strCommentRegC = obj._strCommentRegC;
			_intTagIDRegC = obj._intTagIDRegC;
			_doubleTagValueRegC = obj._doubleTagValueRegC;

			_strAddressRegD = obj._strAddressRegD;
			_strCommentRegD = obj._strCommentRegD;
			_intTagIDRegD = obj._intTagIDRegD;
			_doubleTagValueRegD = obj._doubleTagValueRegD;

			_strTagNameRegA = obj._strTagNameRegA;
			_strTagNameRegB = obj._strTagNameRegB;
			_strTagNameRegC = obj._strTagNameRegC;
			_strTagNameRegD = obj._strTagNameRegD;
		}

		/// <summary>
		/// Builds the instruction from raw corner coordinates using the base default constructor;
		/// it sets only geometry, z-level, zero values and the shape ID, so operand strings,
		/// comments and tag IDs keep their field defaults.
		/// </summary>
		public DataLogUploadInstruction(int startX, int startY, int endX, int endY)
		{
			_shapeTL.X = startX;
			_shapeTL.Y = startY;
			_shapeBR.X = endX;
			_shapeBR.Y = endY;

			_shapeZLevel = 0;

			_doubleTagValueRegA = 0;
			_doubleTagValueRegB = 0;
			_doubleTagValueRegC = 0;
			_doubleTagValueRegD = 0;

			_shapeID = DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION;
		}

		/// <summary>
		/// Builds the instruction from upload info: the four addresses come from strOprand1 to
		/// strOprand4 in order, IDs start at -1, and tag names are set to empty strings rather than
		/// null, so Draw does put parentheses around them.
		/// </summary>
		public DataLogUploadInstruction(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj) : base(DrawMode, (InstructionType)s_obj.InstrType)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;

			_shapeID = DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION;

			_strAddressRegA = s_obj.strOprand1;
			_strCommentRegA = "( A )";
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
			
			_strAddressRegB = s_obj.strOprand2;
			_strCommentRegB = "( B )";
			_intTagIDRegB = -1;
			_doubleTagValueRegB = 0;

			_strAddressRegC = s_obj.strOprand3;
			_strCommentRegC = "( C )";
			_intTagIDRegC = -1;
			_doubleTagValueRegC = 0;

			_strAddressRegD = s_obj.strOprand4;
			_strCommentRegD = "( D )";
			_intTagIDRegD = -1;
			_doubleTagValueRegD = 0;

			_strTagNameRegA = "";
			_strTagNameRegB = "";
			_strTagNameRegC = "";
			_strTagNameRegD = "";
		}
		

		/// <summary>
		/// Draws in a fixed order: debug overlays, box and legs, label, then A (middle-left), B
		/// (bottom-left), C (centre column) and D (right column). Each operand's address and name
		/// rectangles are stored for later hit testing. The font and pen depend on screen width and
		/// editor mode.
		/// </summary>
		public override void Draw(Graphics pGraphics)
		{
			int _iFontWidth = 0;
			int iMiddleY = 0;
			int iMiddleX = 0;
			int _iCellWidth = 0;
			int _iCellHeight = 0;
			int _iLeft = 0;
			int _iLeftColOpsCX = 0;
			int _iLeftColCmntCX = 0;
			int _iRightColOpsCX = 0;
			int _iRightColCmntCX = 0;
			int _iLegLengthCX = 6;
			int _iRequiredLeftColOpsCX = 0;

			string strTemp = "";
			
			_iCellWidth = CommonConstants.objRungManager.CellWidth;
			_iCellHeight = CommonConstants.objRungManager.CellHeight;
			SizeF szMeasure, txtSize;
			Rectangle rect;
			StringFormat strFormat;
			string strText = "";
			string strTagDisplayText = "";
			
			Point ptLeftStart = new Point();
			Point ptLeftEnd = new Point();
			Point ptRightStart = new Point();
			Point ptRightEnd = new Point();
			Point ptMEndRightStart = new Point();
			Point ptMEndLeftEnd = new Point();

			// Both legs sit half a cell below the shape top; with X = 100, width 160 and cell
			// height 40, the left leg runs 100 to 106 and the right leg 254 to 260, both at Y +
			// 20. GetIOPoint uses the same Y, so wires meet the legs.
			ptLeftStart.X = this.Rectangle().X;
			ptLeftStart.Y = this.Rectangle().Y + _iCellHeight / 2;

			ptLeftEnd.X = ptLeftStart.X + _iLegLengthCX;
			ptLeftEnd.Y = ptLeftStart.Y;

			ptRightStart.X = this.Rectangle().Right - _iLegLengthCX;
			ptRightStart.Y = this.Rectangle().Y + _iCellHeight / 2;

			ptMEndRightStart.X = ptRightStart.X + _iLegLengthCX;
			ptMEndRightStart.Y = ptRightStart.Y;

            //Report Shape Breakpoint and Shape Trace
            if (CommonConstants.g_debugMode > 0)
            {
                Pen myPen = null;
                int _iElipseWidth = 8;
                int _iElipseHt = 8;
                Brush objYellowBrush = null;

                myPen = new Pen(Color.Black, 1);

                Point ptEllipse = new Point();
                Brush objRedBrush = new SolidBrush(Color.Red);
                objYellowBrush = new SolidBrush(Color.Yellow);

                // The highlight is inset 2 pixels from the top-left corner; its width and height
                // are also reduced by 2, so with corners (100, 50) and (260, 110) it fills
                // 102..260 by 52..110.
                int x = _shapeTL.X + 2;
                int y = _shapeTL.Y + 2;
                int w = _shapeBR.X - _shapeTL.X - 2;
                int h = _shapeBR.Y - _shapeTL.Y - 2;

                // Puts the 8-by-8 dot's top edge 4 pixels below the shape top, with its centre
                // near the middle of the inset width: for width 160, w is 158, so the dot starts
                // at TL.X + 79 - 4.
                ptEllipse.X = _shapeTL.X + w / 2 - _iElipseWidth / 2;
                ptEllipse.Y = _shapeTL.Y + 8 - _iElipseHt / 2;
                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(objYellowBrush, x, y, w, h);
                }

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(myPen, ptEllipse.X, ptEllipse.Y, _iElipseWidth, _iElipseHt);
                    pGraphics.FillEllipse(objRedBrush, ptEllipse.X, ptEllipse.Y, _iElipseWidth, _iElipseHt);
                }
                objYellowBrush.Dispose();
                objRedBrush.Dispose();
                myPen.Dispose();
            }

            _iFontWidth = (int)(pGraphics.PageScale * 10) - (int)(2.0f * pGraphics.PageScale);

			// Screen width picks the font size from the page scale: at scale 1 it is 7 on screens
			// up to 800 pixels wide and 8 otherwise; at scale 1.5 it becomes 10 (10.5 truncated)
			// or 12.
			int iWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			if (iWidth <= 800)
			{
				_iFontWidth = (int)(pGraphics.PageScale * 7);
				_iRequiredLeftColOpsCX = 35;
			}
			else
			{
				_iFontWidth = (int)(pGraphics.PageScale * 8);
				_iRequiredLeftColOpsCX = 40;
			}

			// The font, brushes and pen are created on every call and disposed at the end of the
			// method, so any early return added later must dispose them too.
			Font drawFont = new Font("MS Sans Serif", _iFontWidth);
			SolidBrush blackBrush = new SolidBrush(Color.Black);
			SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
			Pen _pen = null;

			// Offline and online-edit modes draw in black and fetch each register's value from the
			// data monitor by address. Online mode keeps the stored values from RefreshTagValues
			// and colours the pen by PLC communication status.
			switch (CommonConstants.ActiveLadderMode)
			{
			case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    _pen = new Pen(Color.Black, 1);
				_doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
				_doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
				_doubleTagValueRegC = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegC);
				_doubleTagValueRegD = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegD);
				break; 
			case LadderEditorMode.MODE_ONLINE:
				if (CommonConstants.bPlcCommunicationStatus)
				{
					_pen = new Pen(CommonConstants.ColorFunctionBlock, 1);
				}
				else
				{
					_pen = new Pen(Color.Black, 1);
				}
				break;
			}
			
			// The box is inset by the leg length on each side and by 3 pixels top and bottom; for
			// width 160 and height 60 it is 148 by 54, starting at X + 6, Y + 3.
			pGraphics.DrawRectangle(_pen, (this.Rectangle().X + _iLegLengthCX), this.Rectangle().Y + 3, this.Rectangle().Width - _iLegLengthCX * 2, this.Rectangle().Height - 6);
			pGraphics.DrawLine(_pen, ptLeftStart, ptLeftEnd);
			pGraphics.DrawLine(_pen, ptRightStart, ptMEndRightStart);

			string strOpearndValue = string.Empty;
			string TempCommand = string.Empty;
			string TempValues = string.Empty;
			string strAddress = string.Empty;
			string strName = string.Empty;
			
			strOpearndValue = "";

			// Only the upload-logged-data type gets a label; any other instruction type draws an
			// empty string here.
			switch (InstType)
			{
				case InstructionType.UploadLoggeddata:
				    strOpearndValue = "LD-UPLD";
				    break;
			}

			szMeasure = pGraphics.MeasureString(strOpearndValue, drawFont);
			// Vertically centres one text line: with Top 100, Height 60 and text height 13,
			// iMiddleY = 100 + 30 - 6 = 124 (integer halves).
			iMiddleY = (this.Rectangle().Top + this.Rectangle().Height / 2) - System.Convert.ToInt32(szMeasure.Height) / 2;
			// The label rectangle spans the full shape width but starts 30 pixels right of the
			// shape's left, so the centred label sits 30 pixels right of the box centre.
			rect = new Rectangle(_shapeTL.X + 30, iMiddleY + 1, this.Rectangle().Width, System.Convert.ToInt32(szMeasure.Height));
			strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;
			pGraphics.DrawString(strOpearndValue, drawFont, blackBrush, rect, strFormat);

			_iLeft = (int)szMeasure.Height;

			string strTempAddress1 = string.Empty;
			string strTempName1 = string.Empty;
			string strTempAddress2 = string.Empty;
			string strTempName2 = string.Empty;
			strAddress = "";
			strAddress = strAddressRegA;
			szMeasure = pGraphics.MeasureString(strAddress, drawFont);
			strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Near;
			strFormat.LineAlignment = StringAlignment.Near;
			// Holds the address text height; the A address is centred on iMiddleY by moving up
			// half of it, for example 124 - 6 = 118 for height 13.
			_iLeftColOpsCX = (int)szMeasure.Height;
			rect = new Rectangle(this.Rectangle().Left + 1 + _iLegLengthCX, iMiddleY - _iLeftColOpsCX / 2, (this.Rectangle().Width / 2) - 5, System.Convert.ToInt32(szMeasure.Height));
			pGraphics.DrawString(strAddress, drawFont, blackBrush, rect, strFormat);
			// Hit widths under 30 are raised to 35, so short addresses stay clickable; 28 becomes
			// 35, while 32 stays 32 because it is not below 30.
			if ((int)szMeasure.Width < 30)
				szMeasure.Width = 35;

			// The hit rectangle keeps the drawn rectangle's position and height but takes the
			// measured (or raised) text width, so clicks to the right of the address text land on
			// the name instead.
			_rectAddressOperand1 = rect;
			_rectAddressOperand1.X = rect.X;
			_rectAddressOperand1.Width = (int)szMeasure.Width;
			_intOperandFontSize = _iFontWidth;

			// Publishes operand A's address, rectangle and font size into the shared
			// CommonConstants.objLadderOperandInfo with operand number 0; each Draw of this
			// instruction overwrites that shared object.
			CommonConstants.objLadderOperandInfo.InstType = InstType;
			CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
			CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
			CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
			CommonConstants.objLadderOperandInfo.strOperandText = strAddress;
			CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
			CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

			// The name rectangle starts 4 pixels after the address hit width, so it follows the
			// address even when the width was raised to 35.
			rect = new Rectangle(this.Rectangle().Left + _iLegLengthCX+ (int)szMeasure.Width + 4, iMiddleY - _iLeftColOpsCX / 2, (this.Rectangle().Width / 4) + 6, System.Convert.ToInt32(szMeasure.Height));

			strTempName2 = "";
			// A null tag name yields an empty string here, yet the hit rectangle below still gets
			// the minimum width.
			if (_strTagNameRegA != null)
			{
				strTempName2 = "(";
				strTempName2 += GetDisplayTagNameString(_strTagNameRegA);
				strTempName2 += ")";
			}

			szMeasure = pGraphics.MeasureString(strTempName2, drawFont);
			if ((int)szMeasure.Width < 40)
				szMeasure.Width = 40;

			_rectTagNameOperand1 = rect;
			// Narrow screens pull the name rectangle 5 pixels left and wider screens 3,
			// compensating for the smaller font.
			if (iWidth <= 800)
				_rectTagNameOperand1.X = rect.X - 5;
			else
				_rectTagNameOperand1.X = rect.X - 3;

			// Width is the measured name width, raised to at least 40, plus 6: a 52-pixel name
			// gives 58, a 20-pixel name gives 46.
			_rectTagNameOperand1.Width = (int)szMeasure.Width + 6;

			pGraphics.DrawString(strTempName2, drawFont, blackBrush, _rectTagNameOperand1, strFormat);

			strOpearndValue = "";

			// The value is shown only for an address other than the default tag address. In online
			// mode without PLC communication, "!" is shown instead of a number.
			if (strAddressRegA != CommonConstants.strDefaultTagAddress)
			{
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
				{
					if (CommonConstants.bPlcCommunicationStatus)
						strOpearndValue = FormatTagValueString(0, 0, _doubleTagValueRegA);
					else
						strOpearndValue = "!";
				}
				else
				{
					strOpearndValue += FormatTagValueString(0, 0, _doubleTagValueRegA);
				}

				txtSize = pGraphics.MeasureString(strOpearndValue, drawFont);
				// A's value is centred over two cell widths along the top edge of the box, in the
				// operand value colour; its height comes from the last measurement, the name text.
				rect = new Rectangle(this.Rectangle().Left + _iLegLengthCX, this.Rectangle().Top + 3, _iCellWidth * 2, System.Convert.ToInt32(szMeasure.Height));
				strFormat.Alignment = StringAlignment.Center;
				pGraphics.DrawString(strOpearndValue, drawFont, valueBrush, rect, strFormat);
			}

			// B sits on the bottom row: its Y is Bottom minus text height minus 2, so with Bottom
			// 160 and height 13 the text starts at 145.
			strAddress = strAddressRegB;
			szMeasure = pGraphics.MeasureString(strAddress, drawFont);
			_iLeft = (int)szMeasure.Height;
			strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Near;
			strFormat.LineAlignment = StringAlignment.Near;
			rect = new Rectangle(this.Rectangle().Left + 1 + _iLegLengthCX, this.Rectangle().Bottom - _iLeft - 2, (this.Rectangle().Width / 2) - 5, System.Convert.ToInt32(szMeasure.Height));
			pGraphics.DrawString(strAddress, drawFont, blackBrush, rect, strFormat);
			// Same 30/35 minimum as for register A's address hit width.
			if ((int)szMeasure.Width < 30)
				szMeasure.Width = 35;

			_rectAddressOperand2 = rect;
			_rectAddressOperand2.X = rect.X;
			_rectAddressOperand2.Width = (int)szMeasure.Width;

			rect = new Rectangle(this.Rectangle().Left + _iLegLengthCX + (int)szMeasure.Width, this.Rectangle().Bottom - _iLeft - 2, (this.Rectangle().Width / 4) + 6, System.Convert.ToInt32(szMeasure.Height));

			strTempName2 = "";
			if (_strTagNameRegB != null)
			{
				strTempName2 = "(";
				strTempName2 += GetDisplayTagNameString(_strTagNameRegB);
				strTempName2 += ")";
			}
			szMeasure = pGraphics.MeasureString(strTempName2, drawFont);
			if ((int)szMeasure.Width < 40)
				szMeasure.Width = 40;

			_rectTagNameOperand2 = rect;
			if (iWidth <= 800)
				_rectTagNameOperand2.X = rect.X - 5;
			else
				_rectTagNameOperand2.X = rect.X - 3;
			_rectTagNameOperand2.Width = (int)szMeasure.Width + 6;

			pGraphics.DrawString(strTempName2, drawFont, blackBrush, rect, strFormat);

			strOpearndValue = "";

			if (strAddressRegB != CommonConstants.strDefaultTagAddress)
			{
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
				{
					if (CommonConstants.bPlcCommunicationStatus)
						strOpearndValue = FormatTagValueString(0, 0, _doubleTagValueRegB);
					else
						strOpearndValue = "!";
				}
				else
				{
					strOpearndValue += FormatTagValueString(0, 0, _doubleTagValueRegB);
				}

				txtSize = pGraphics.MeasureString(strOpearndValue, drawFont);
				// B's value goes half a text line below the middle line, between A's row and B's
				// row.
				rect = new Rectangle(this.Rectangle().Left + _iLegLengthCX, iMiddleY + _iLeft / 2, _iCellWidth * 2, System.Convert.ToInt32(szMeasure.Height));
				strFormat.Alignment = StringAlignment.Center;
				pGraphics.DrawString(strOpearndValue, drawFont, valueBrush, rect, strFormat);
			}

			// C and D use centre alignment on both axes, unlike A and B which are near-aligned.
			strAddress = strAddressRegC;

			szMeasure = pGraphics.MeasureString(strAddress, drawFont);
			_iLeft = (int)szMeasure.Height;
			strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;
			
			// Column width is a quarter of the shape width plus 20; for width 160 that is 60, and
			// C's rectangle starts 30 pixels from the left edge (Left + 60 - 30).
			int requiredWidth1 = this.Rectangle().Width / 4 + 20;
			// iMiddleY is recomputed from C's own text height, so A's value no longer influences
			// the rows placed below.
			iMiddleY = (this.Rectangle().Top + this.Rectangle().Height / 2) - System.Convert.ToInt32(szMeasure.Height) / 2;		
			rect = new Rectangle(this.Rectangle().Left + requiredWidth1 - 30, iMiddleY, requiredWidth1, System.Convert.ToInt32(szMeasure.Height));
			pGraphics.DrawString(strAddress, drawFont, blackBrush, rect, strFormat);
			if ((int)szMeasure.Width < 40)
				szMeasure.Width = 40;

			// The drawn rectangle is wider than the text, so the hit rectangle is re-centred on it
			// with the measured width (minimum 40): drawn at Left + 30 with width 60, a 38-pixel
			// address gives a hit area from Left + 40, 40 wide.
			_rectAddressOperand3 = rect;
			iMiddleX = _rectAddressOperand3.X + (_rectAddressOperand3.Width / 2);
			_rectAddressOperand3.X = iMiddleX - (int)szMeasure.Width / 2;
			_rectAddressOperand3.Width = (int)szMeasure.Width;
		
			szMeasure = pGraphics.MeasureString(_strTagNameRegC, drawFont);
			// C's name goes one text line below the middle row in a fixed 40-pixel box starting at
			// the column width from the left, and it is re-centred below in the same way as the
			// address.
			rect = new Rectangle(this.Rectangle().Left + requiredWidth1 , iMiddleY + _iLeft , 40, System.Convert.ToInt32(szMeasure.Height));

			strTempName2 = "";
			if (_strTagNameRegC != null)
			{
				strTempName2 = "(";
				strTempName2 += GetDisplayTagNameString(_strTagNameRegC);
				strTempName2 += ")";
			}

			szMeasure = pGraphics.MeasureString(strTempName2, drawFont);
			if ((int)szMeasure.Width < 40)
				szMeasure.Width = 40;
			_rectTagNameOperand3 = rect;
			iMiddleX = _rectTagNameOperand3.X + (_rectTagNameOperand3.Width / 2);
			_rectTagNameOperand3.X = iMiddleX - (int)szMeasure.Width/2;
			_rectTagNameOperand3.Width = (int)szMeasure.Width;

			pGraphics.DrawString(strTempName2, drawFont, blackBrush, _rectTagNameOperand3, strFormat);

			strOpearndValue = "";

			if (strAddressRegC != CommonConstants.strDefaultTagAddress)
			{
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
				{
					if (CommonConstants.bPlcCommunicationStatus)
						strOpearndValue = FormatTagValueString(0, 0, _doubleTagValueRegC);
					else
						strOpearndValue = "!";
				}
				else
				{
					strOpearndValue = FormatTagValueString(0, 0, _doubleTagValueRegC);
				}

				txtSize = pGraphics.MeasureString(strOpearndValue, drawFont);
			
				// C's value goes one text line above the middle row, in the same 40-pixel box
				// position as the name.
				rect = new Rectangle(this.Rectangle().Left + requiredWidth1, iMiddleY - _iLeft, 40, System.Convert.ToInt32(txtSize.Height));
				pGraphics.DrawString(strOpearndValue, drawFont, valueBrush, rect, strFormat);
			}

			strAddress = strAddressRegD;

			szMeasure = pGraphics.MeasureString(strAddress, drawFont);
			_iLeft = (int)szMeasure.Height;
			strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;
		
			int requiredWidth2 = this.Rectangle().Width / 4 + 20;
			iMiddleY = (this.Rectangle().Top + this.Rectangle().Height / 2) - System.Convert.ToInt32(szMeasure.Height) / 2;		
			// D's column is right-aligned to the shape: for Right 260 and width 160 it spans 200
			// to 260.
			rect = new Rectangle(this.Rectangle().Right - requiredWidth2, iMiddleY, requiredWidth2, System.Convert.ToInt32(szMeasure.Height));
			pGraphics.DrawString(strAddress, drawFont, blackBrush, rect, strFormat);
			if ((int)szMeasure.Width < 40)
				szMeasure.Width = 40;

			// Re-centring works as for C: a 50-pixel address in the 200..260 column gets a hit
			// area from 205, 50 wide.
			_rectAddressOperand4 = rect;
			iMiddleX = _rectAddressOperand4.X + (_rectAddressOperand4.Width / 2);
			_rectAddressOperand4.X = iMiddleX - (int)szMeasure.Width / 2;
			_rectAddressOperand4.Width = (int)szMeasure.Width;
		
			szMeasure = pGraphics.MeasureString(_strTagNameRegD, drawFont);		
			// D's name sits one text line below the middle row across the full D column, then its
			// hit rectangle is re-centred with a 40-pixel minimum.
			rect = new Rectangle(this.Rectangle().Right - requiredWidth2, iMiddleY + _iLeft , requiredWidth2, System.Convert.ToInt32(szMeasure.Height));

			strTempName2 = "";
			if (_strTagNameRegD != null)
			{
				strTempName2 = "(";
				strTempName2 += GetDisplayTagNameString(_strTagNameRegD);
				strTempName2 += ")";
			}

			szMeasure = pGraphics.MeasureString(strTempName2, drawFont);
			if ((int)szMeasure.Width < 40)
				szMeasure.Width = 40;

			_rectTagNameOperand4 = rect;
			iMiddleX = _rectTagNameOperand4.X + (_rectTagNameOperand4.Width / 2);
			_rectTagNameOperand4.X = iMiddleX - (int)szMeasure.Width/2;
			_rectTagNameOperand4.Width = (int)szMeasure.Width;

			pGraphics.DrawString(strTempName2, drawFont, blackBrush, _rectTagNameOperand4, strFormat);

			strOpearndValue = "";

			if (strAddressRegD != CommonConstants.strDefaultTagAddress)
			{
				if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
				{
					if (CommonConstants.bPlcCommunicationStatus)
						strOpearndValue = FormatTagValueString(0, 0, _doubleTagValueRegD);
					else
						strOpearndValue = "!";
				}
				else
					strOpearndValue = FormatTagValueString(0, 0, _doubleTagValueRegD);

				txtSize = pGraphics.MeasureString(strOpearndValue, drawFont);
				// D's value rectangle starts 25 pixels right of the box centre and is half the box
				// wide, one text line above the middle row.
				rect = new Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 25, iMiddleY - _iLeft, this.Rectangle().Width / 2, System.Convert.ToInt32(txtSize.Height));
				pGraphics.DrawString(strOpearndValue, drawFont, valueBrush, rect, strFormat);
			}
			// Releases the GDI objects created above; all four are created on every path that
			// reaches this point.
			drawFont.Dispose();
			blackBrush.Dispose();
			valueBrush.Dispose();
			_pen.Dispose();
		}

		/// <summary>
		/// Writes the common properties, then for each of A to D its tag direct address, address
		/// and comment, and finally the four tag names. ReadInstruction must consume fields in
		/// exactly this order, or every later field and instruction in the file shifts.
		/// </summary>
		public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
			WriteCommonProperties(pFilestream);

			WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegA);
			WriteStringToFile(pFilestream, _strCommentRegA);

			WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegB);
			WriteStringToFile(pFilestream, _strCommentRegB);

			WriteTagDirectAddressFromTagID(_intTagIDRegC, pFilestream, objNodeManager, objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegC);
			WriteStringToFile(pFilestream, _strCommentRegC);

			WriteTagDirectAddressFromTagID(_intTagIDRegD, pFilestream, objNodeManager, objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegD);
			WriteStringToFile(pFilestream, _strCommentRegD);

			WriteStringToFile(pFilestream, _strTagNameRegA);
			WriteStringToFile(pFilestream, _strTagNameRegB);
			WriteStringToFile(pFilestream, _strTagNameRegC);
			WriteStringToFile(pFilestream, _strTagNameRegD);
		}

		/// <summary>
		/// Reads the layout written by WriteInstruction, resolves tag IDs from stored direct
		/// addresses, then repairs IDs. Register groups are read in A, B, C, D order.
		/// </summary>
		public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
		{
			ReadCommonProperties(pFilestream);

			_intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_strAddressRegA = ReadStringFromFile(pFilestream);
			_strCommentRegA = ReadStringFromFile(pFilestream);

			_intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_strAddressRegB = ReadStringFromFile(pFilestream);
			_strCommentRegB = ReadStringFromFile(pFilestream);

			_intTagIDRegC = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_strAddressRegC = ReadStringFromFile(pFilestream);
			_strCommentRegC = ReadStringFromFile(pFilestream);

			_intTagIDRegD = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
			_strAddressRegD = ReadStringFromFile(pFilestream);
			_strCommentRegD = ReadStringFromFile(pFilestream);

			// Files older than version 2 carry no tag-name block, so the names are not read and
			// the name-based ID lookup is skipped.
			if (Version >= 2)
			{
				_strTagNameRegA = ReadStringFromFile(pFilestream);
				_strTagNameRegB = ReadStringFromFile(pFilestream);
				_strTagNameRegC = ReadStringFromFile(pFilestream);
				_strTagNameRegD = ReadStringFromFile(pFilestream);

				// When the stored direct address resolved to a negative ID, the ID is looked up by
				// tag name in the selected project instead.
				if (_intTagIDRegA < 0)
					_intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);

				if (_intTagIDRegB < 0)
					_intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);

				if (_intTagIDRegC < 0)
					_intTagIDRegC = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegC);

				if (_intTagIDRegD < 0)
					_intTagIDRegD = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegD);
			}
			
			// These resets run after the name lookup on purpose: an empty or default address ends
			// with ID -1 even if its name resolved. For example, a default address whose name maps
			// to ID 12 still ends at -1.
			if (_strAddressRegA.Length == 0)
				_intTagIDRegA = -1;
			if (_strAddressRegB.Length == 0)
				_intTagIDRegB = -1;
			if (_strAddressRegC.Length == 0)
				_intTagIDRegC = -1;
			if (_strAddressRegD.Length == 0)
				_intTagIDRegD = -1;
			
			if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
				_intTagIDRegA = -1;
			if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
				_intTagIDRegB = -1;
			if (_strAddressRegC == CommonConstants.strDefaultTagAddress)
				_intTagIDRegC = -1;
			if (_strAddressRegD == CommonConstants.strDefaultTagAddress)
				_intTagIDRegD = -1;
		}

		/// <summary>
		/// Offers only registers A and B with their current values; an address already in the list,
		/// for instance when A and B share one, is not added a second time.
		/// </summary>
		public override void GetWritableTagAddressList(ref ArrayList objArrayList)
		{
			CommonConstants.LadderMonitorTagInfo obj;

			obj = new CommonConstants.LadderMonitorTagInfo();
			obj.TagAddress = _strAddressRegA;
			obj.value = _doubleTagValueRegA;
			obj.OperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			obj.InstType = _InstType;
			if (!IsTagAddressExists_WriteTagList(objArrayList, obj.TagAddress))
				objArrayList.Add(obj);

			obj = new CommonConstants.LadderMonitorTagInfo();
			obj.TagAddress = _strAddressRegB;
			obj.value = _doubleTagValueRegB;
			obj.OperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			obj.InstType = _InstType;
			if (!IsTagAddressExists_WriteTagList(objArrayList, obj.TagAddress))
				objArrayList.Add(obj);
		}

		/// <summary>
		/// Lists all four addresses with value 0 and skips any address already present, so an
		/// address shared by several registers or instructions appears once.
		/// </summary>
		public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
		{
			string strTemp = "";

			CommonConstants.LadderMonitorTagInfo obj;

			obj = new CommonConstants.LadderMonitorTagInfo();
			obj.TagAddress = _strAddressRegA;
			obj.value = 0;
			obj.OperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			obj.InstType = _InstType;
			if (!IsTagAddressExists_ReadTagList(objArrayList, obj.TagAddress))
				objArrayList.Add(obj);

			obj = new CommonConstants.LadderMonitorTagInfo();
			obj.TagAddress = _strAddressRegB;
			obj.value = 0;
			obj.OperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			obj.InstType = _InstType;
			if (!IsTagAddressExists_ReadTagList(objArrayList, obj.TagAddress))
				objArrayList.Add(obj);

			obj = new CommonConstants.LadderMonitorTagInfo();
			obj.TagAddress = _strAddressRegC;
			obj.value = 0;
			obj.OperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			obj.InstType = _InstType;
			if (!IsTagAddressExists_ReadTagList(objArrayList, obj.TagAddress))
				objArrayList.Add(obj);

			obj = new CommonConstants.LadderMonitorTagInfo();
			obj.TagAddress = _strAddressRegD;
			obj.value = 0;
			obj.OperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			obj.InstType = _InstType;
			if (!IsTagAddressExists_ReadTagList(objArrayList, obj.TagAddress))
				objArrayList.Add(obj);
		}

		/// <summary>
		/// Each register is compared separately, so a pushed value updates every register sharing
		/// the address; string.Equals here is ordinal and case-sensitive.
		/// </summary>
		public override void RefreshTagValues(string strTagAddress, double NewTagValue)
		{
			string strTagName = "";
			strTagName = _strAddressRegA;
			if (strTagName.Equals(strTagAddress))
			{
				_doubleTagValueRegA = NewTagValue;
			}

			strTagName = _strAddressRegB;
			if (strTagName.Equals(strTagAddress))
			{
				_doubleTagValueRegB = NewTagValue;
			}

			strTagName = _strAddressRegC;
			if (strTagName.Equals(strTagAddress))
			{
				_doubleTagValueRegC = NewTagValue;
			}

			strTagName = _strAddressRegD;
			if (strTagName.Equals(strTagAddress))
			{
				_doubleTagValueRegD = NewTagValue;
			}			
		}

		/// <summary>
		/// Tests the point against the cached rectangles in order A to D, address and name. On a
		/// hit it returns the operand number (0 to 3), field type, text and font size, with the
		/// rectangle mapped through GetZoomFromActual.
		/// </summary>
		public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			bool _bfound = false;
			int _iFieldType = 0;
			int _iOperandNoType = 0;
			string _strOperandAddress = "";
			int _iOperandType = 0;
			Rectangle _rect = new Rectangle();

            if (_rectAddressOperand1.Contains(pt))
            {
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                _iOperandNoType = 0;
                _rect = _rectAddressOperand1;
                _strOperandAddress = _strAddressRegA;
                _bfound = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                _iOperandNoType = 0;
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
                _rect = _rectTagNameOperand1;
                _strOperandAddress = _strTagNameRegA;
                _bfound = true;
            }
            else if (_rectAddressOperand2.Contains(pt))
            {
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                _iOperandNoType = 1;
                _rect = _rectAddressOperand2;
                _strOperandAddress = _strAddressRegB;
                _bfound = true;
            }
            if (_rectTagNameOperand2.Contains(pt))
            {
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
                _iOperandNoType = 1;
                _rect = _rectTagNameOperand2;
                _strOperandAddress = _strTagNameRegB;
                _bfound = true;
            }
            else if (_rectAddressOperand3.Contains(pt))
            {
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                _iOperandNoType = 2;
                _rect = _rectAddressOperand3;
                _strOperandAddress = _strAddressRegC;
                _bfound = true;
            }

            if (_rectTagNameOperand3.Contains(pt))
            {
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
                _iOperandNoType = 2;
                _rect = _rectTagNameOperand3;
                _strOperandAddress = _strTagNameRegC;
                _bfound = true;
            }
            else if (_rectAddressOperand4.Contains(pt))
            {
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS;
                _iOperandNoType = 3;
                _rect = _rectAddressOperand4;
                _strOperandAddress = _strAddressRegD;
                _bfound = true;
            }
            if (_rectTagNameOperand4.Contains(pt))
            {
                _iFieldType = (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME;
                _iOperandNoType = 3;
                _rect = _rectTagNameOperand4;
                _strOperandAddress = _strTagNameRegD;
                _bfound = true;
            }

            // The caller's info is filled only on a hit; on a miss it is left untouched and false
            // is returned.
            if (_bfound)
            {
                objLadderOperandInfo.intFieldType = _iFieldType;
                objLadderOperandInfo.intOperandNumber = _iOperandNoType;
                objLadderOperandInfo.intOperandType = _iOperandType;
                objLadderOperandInfo.strOperandText = _strOperandAddress;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                // Both corners are mapped separately and the size is taken from their difference,
                // so width and height follow the same mapping as the position.
                Point ptTopLeft = new Point(_rect.X, _rect.Y);
                ptTopLeft = GetZoomFromActual(ptTopLeft);

                Point ptBottomRight = new Point(_rect.Right, _rect.Bottom);
                ptBottomRight = GetZoomFromActual(ptBottomRight);

                int ActualWidth = ptBottomRight.X - ptTopLeft.X;
                int ActualHeight = ptBottomRight.Y - ptTopLeft.Y;

                objLadderOperandInfo.objOperandTextRect.X = ptTopLeft.X;
                objLadderOperandInfo.objOperandTextRect.Y = ptTopLeft.Y;
                objLadderOperandInfo.objOperandTextRect.Width = ActualWidth;
                objLadderOperandInfo.objOperandTextRect.Height = ActualHeight;

                return true;
            }
			else 
				return false;
        }

        /// <summary>
        /// Operand numbers 0 to 3 select registers A to D; an address field type writes the address
        /// and any other type writes the tag name. Other numbers change nothing, and tag IDs are
        /// not touched here.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
                    _strAddressRegA = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegA = objLadderOperandInfo.strOperandText;
            }
            else if (objLadderOperandInfo.intOperandNumber == 1)
            {
                if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
                    _strAddressRegB = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegB = objLadderOperandInfo.strOperandText;
            }
            else if (objLadderOperandInfo.intOperandNumber == 2)
            {
                if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
                    _strAddressRegC = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegC = objLadderOperandInfo.strOperandText;
            }
            else if (objLadderOperandInfo.intOperandNumber == 3)
            {
                if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
                    _strAddressRegD = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegD = objLadderOperandInfo.strOperandText;
            }
        }

		public override bool Is_Instruction_OperandSupported()
		{
			return true;
		}

		/// <summary>
		/// Only positive IDs are looked up, so unbound (-1) and zero IDs leave the current names as
		/// they are.
		/// </summary>
		public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
		{
			if (_intTagIDRegA > 0)
				_strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
			if (_intTagIDRegB > 0)
				_strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
			if (_intTagIDRegC > 0)
				_strTagNameRegC = objTagManager.GetTagName(_intTagIDRegC);
			if (_intTagIDRegD > 0)
				_strTagNameRegD = objTagManager.GetTagName(_intTagIDRegD);
		}

		/// <summary>
		/// Picks the cached rectangle by field type and operand number (0 to 3), maps it through
		/// GetZoomFromActual like the hit test, and always returns true; unknown combinations
		/// report an empty rectangle.
		/// </summary>
		public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
            Rectangle _rect = new Rectangle();

            if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    _rect = _rectAddressOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    _rect = _rectAddressOperand2;
                }
                if (objLadderOperandInfo.intOperandNumber == 2)
                {
                    _rect = _rectAddressOperand3;
                }
                if (objLadderOperandInfo.intOperandNumber == 3)
                {
                    _rect = _rectAddressOperand4;
                }
            }
            else if (objLadderOperandInfo.intFieldType == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_NAME)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    _rect = _rectTagNameOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    _rect = _rectTagNameOperand2;
                }
                if (objLadderOperandInfo.intOperandNumber == 2)
                {
                    _rect = _rectTagNameOperand3;
                }
                if (objLadderOperandInfo.intOperandNumber == 3)
                {
                    _rect = _rectTagNameOperand4;
                }
            }             

            Point ptTopLeft = new Point(_rect.X, _rect.Y);
            ptTopLeft = GetZoomFromActual(ptTopLeft);

            Point ptBottomRight = new Point(_rect.Right, _rect.Bottom);
            ptBottomRight = GetZoomFromActual(ptBottomRight);

            int ActualWidth = ptBottomRight.X - ptTopLeft.X;
            int ActualHeight = ptBottomRight.Y - ptTopLeft.Y;

            objLadderOperandInfo.objOperandTextRect.X = ptTopLeft.X;
            objLadderOperandInfo.objOperandTextRect.Y = ptTopLeft.Y;
            objLadderOperandInfo.objOperandTextRect.Width = ActualWidth;
            objLadderOperandInfo.objOperandTextRect.Height = ActualHeight;

            return true;
		}

		/// <summary>
		/// Adds eight rectangles in fixed order, address then name for A, B, C and D, so index =
		/// operand × 2 + (name ? 1 : 0); C's name is index 5. Rectangle is a value type, so
		/// adjusting the copy by ref leaves the cached fields unchanged.
		/// </summary>
		public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle _rect = new Rectangle();

            _rect = new Rectangle();
            _rect = _rectAddressOperand1;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);

            _rect = new Rectangle();
            _rect = _rectTagNameOperand1;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);

			_rect = new Rectangle();
            _rect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);

            _rect = new Rectangle();
			_rect = _rectTagNameOperand2;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);

			_rect = new Rectangle();
            _rect = _rectAddressOperand3;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);

            _rect = new Rectangle();
            _rect = _rectTagNameOperand3;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);

			_rect = new Rectangle();
            _rect = _rectAddressOperand4;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);

            _rect = new Rectangle();
            _rect = _rectTagNameOperand4;
            GetActualRectForZoomLevel(ref _rect);
        	objRectList.Add(_rect);
		}

		/// <summary>
		/// Adds one two-byte entry named after the instruction type, skipped if an equal entry is
		/// already present.
		/// </summary>
		public override void GetInstructionList(ref ArrayList objList)
		{
			CommonConstants.LadderInstructionListInfo objLadderInstructionListInfo = new CommonConstants.LadderInstructionListInfo();
			objLadderInstructionListInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			objLadderInstructionListInfo.InstType = _InstType;
			objLadderInstructionListInfo.Instruction_Name = Convert.ToString(_InstType);
			if (!IsInstructionPresent(objList, objLadderInstructionListInfo))
				objList.Add(objLadderInstructionListInfo);
		}

		/// <summary>
		/// For each register builds an entry with its address, register number, IDs and address hit
		/// rectangle. With Add 0 it joins objList if not already present and the type name matches;
		/// with Add 1 it joins objFindList without a duplicate check; any other Add value adds
		/// nothing.
		/// </summary>
		public override void GetAddressList(ref System.Collections.ArrayList objList, string InstructionName, int Add, ref System.Collections.ArrayList objFindList)
		{
			CommonConstants.LadderAddressListInfo objLadderAddressListInfo = new CommonConstants.LadderAddressListInfo();
			objLadderAddressListInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderAddressListInfo.strOperandText = strAddressRegA;
			objLadderAddressListInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_A;
			objLadderAddressListInfo.intShapeID = (int)_shapeID;
			objLadderAddressListInfo.intObjectID = (int)ObjectID;
			objLadderAddressListInfo.InstType = _InstType;
			objLadderAddressListInfo.objRect = _rectAddressOperand1;
			objLadderAddressListInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (Add == 0)
			{
				if (!IsOperandPresent(objList, objLadderAddressListInfo))
				{
					// Convert.ToString on an enum yields the member name, so InstructionName must
					// equal the type's name, such as UploadLoggeddata, exactly.
					if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
						objList.Add(objLadderAddressListInfo);
				}
			}
			else if (Add == 1)
			{
				if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
					objFindList.Add(objLadderAddressListInfo);
			}
			
			objLadderAddressListInfo = new CommonConstants.LadderAddressListInfo();
			objLadderAddressListInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderAddressListInfo.strOperandText = strAddressRegB;
			objLadderAddressListInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_B;
			objLadderAddressListInfo.intShapeID = (int)_shapeID;
			objLadderAddressListInfo.intObjectID = (int)ObjectID;
			objLadderAddressListInfo.InstType = _InstType;
			objLadderAddressListInfo.objRect = _rectAddressOperand2;
			objLadderAddressListInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (Add == 0)
			{
				if (!IsOperandPresent(objList, objLadderAddressListInfo))
				{
					if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
						objList.Add(objLadderAddressListInfo);
				}
			}
			else if (Add == 1)
			{
				if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
					objFindList.Add(objLadderAddressListInfo);
			}

			objLadderAddressListInfo = new CommonConstants.LadderAddressListInfo();
			objLadderAddressListInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderAddressListInfo.strOperandText = strAddressRegC;
			objLadderAddressListInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_C;
			objLadderAddressListInfo.intShapeID = (int)_shapeID;
			objLadderAddressListInfo.intObjectID = (int)ObjectID;
			objLadderAddressListInfo.InstType = _InstType;
			objLadderAddressListInfo.objRect = _rectAddressOperand3;
			objLadderAddressListInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (Add == 0)
			{
				if (!IsOperandPresent(objList, objLadderAddressListInfo))
				{
					if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
						objList.Add(objLadderAddressListInfo);
				}
			}
			else if (Add == 1)
			{
				if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
					objFindList.Add(objLadderAddressListInfo);
			}

			objLadderAddressListInfo = new CommonConstants.LadderAddressListInfo();
			objLadderAddressListInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderAddressListInfo.strOperandText = strAddressRegD;
			objLadderAddressListInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_D;
			objLadderAddressListInfo.intShapeID = (int)_shapeID;
			objLadderAddressListInfo.intObjectID = (int)ObjectID;
			objLadderAddressListInfo.InstType = _InstType;
			objLadderAddressListInfo.objRect = _rectAddressOperand4;
			objLadderAddressListInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (Add == 0)
			{
				if (!IsOperandPresent(objList, objLadderAddressListInfo))
				{
					if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
						objList.Add(objLadderAddressListInfo);
				}
			}
			else if (Add == 1)
			{
				if (Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
					objFindList.Add(objLadderAddressListInfo);
			}
		}

		/// <summary>
		/// Returns true as soon as any register's address equals the given one, using ordinal
		/// comparison.
		/// </summary>
		public override bool IsTagUsedInLadderInstructions(string strAddress)
		{
			if (_strAddressRegA == strAddress)
				return true;
			else if (_strAddressRegB == strAddress)
				return true;
			else if (_strAddressRegC == strAddress)
				return true;
			else if (_strAddressRegD == strAddress)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Compares tag IDs in A to D order; because unbound registers hold -1, passing -1 returns
		/// true whenever any register is unbound.
		/// </summary>
		public override bool IsTagIDUsedInLadderInstructions(int TagID)
		{
			if (intTagIDRegA == TagID)
			{
				return true;
			}
			else if (intTagIDRegB == TagID)
			{
				return true;
			}
			else if (intTagIDRegC == TagID)
			{
				return true;
			}
			else if (intTagIDRegD == TagID)
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// For each register whose tag ID is in the conversion list, substitutes the default
		/// register tag's ID, address and name where each is usable, then logs the old and new
		/// names with the rung and line.
		/// </summary>
		public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
		{
			string strOldTagName;

			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
			{
				// The old name is fetched before the ID is replaced, so the log entry shows the
				// name before and after conversion.
				strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
				// The address is replaced only when the default address is exactly six characters;
				// otherwise the old address stays while ID and name may still change.
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					_strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					_strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, strOldTagName, _strTagNameRegA, rung, line);
			}

			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
			{
				strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					_strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					_strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, strOldTagName, _strTagNameRegB, rung, line);
			}

			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegC))
			{
				strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegC);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					intTagIDRegC = CommonConstants.g_Conversion_Def_RegTag_Id;
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					_strAddressRegC = CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					_strTagNameRegC = CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, strOldTagName, _strTagNameRegC, rung, line);
			}

			if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegD))
			{
				strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegD);
				if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
					intTagIDRegD = CommonConstants.g_Conversion_Def_RegTag_Id;
				if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
					_strAddressRegD = CommonConstants.g_Conversion_Def_RegTag_Addr;
				if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
					_strTagNameRegD = CommonConstants.g_Conversion_Def_RegTag_Name;
				Conversion_LogMessage(strName, strOldTagName, _strTagNameRegD, rung, line);
			}
		}

		/// <summary>
		/// Every operand that matches the old address is renamed.
		/// </summary>
		public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
		{
			// Each register is checked independently, so several registers sharing the old address
			// are all updated; tag IDs stay unchanged.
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
			if (_strAddressRegD == strOldAddress)
			{
				_strAddressRegD = strNewAddress;
				_strTagNameRegD = strNewName;
			}
		}

		/// <summary>
		/// Adds one entry per register carrying both the address and the tag name, as two-byte
		/// registers; IsOperandExists decides whether a duplicate is skipped.
		/// </summary>
		public override void GetOperandAddressList(ref ArrayList objList)
		{
			CommonConstants.LadderOperandInfo objLadderOperandInfo;

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strAddressRegA;
			objLadderOperandInfo.strOperandName = strTagNameRegA;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_A;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strAddressRegB;
			objLadderOperandInfo.strOperandName = strTagNameRegB;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_B;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strAddressRegC;
			objLadderOperandInfo.strOperandName = strTagNameRegC;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_C;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strAddressRegD;
			objLadderOperandInfo.strOperandName = strTagNameRegD;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_D;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);
		}

		/// <summary>
		/// Widths larger than two bytes are ignored; otherwise every register whose address matches
		/// takes the ID, so shared addresses are all bound.
		/// </summary>
		public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
		{
			if (NoOfBytes > (int)CommonConstants.NoOfBytes.TWO_BYTE)
				return;
			if (strAddress == strAddressRegA)
				intTagIDRegA = TagID;
			if (strAddress == strAddressRegB)
				intTagIDRegB = TagID;
			if (strAddress == strAddressRegC)
				intTagIDRegC = TagID;
			if (strAddress == strAddressRegD)
				intTagIDRegD = TagID;
		}

		/// <summary>
		/// All four registers need an address that is neither empty nor the default; the first
		/// failing register makes the result false.
		/// </summary>
		public override bool IsOperandDefined()
		{
			if (_strAddressRegA.Length == 0)
				return false;
			else if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
				return false;
			else if (_strAddressRegB.Length == 0)
				return false;
			else if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
				return false;
			else if (_strAddressRegC.Length == 0)
				return false;
			else if (_strAddressRegC == CommonConstants.strDefaultTagAddress)
				return false;
			else if (_strAddressRegD.Length == 0)
				return false;
			else if (_strAddressRegD == CommonConstants.strDefaultTagAddress)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Like GetOperandAddressList, but the operand text is the tag name, so it feeds name-based
		/// lookups.
		/// </summary>
		public override void GetOperandNameList(ref ArrayList objList)
		{
			CommonConstants.LadderOperandInfo objLadderOperandInfo;

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strTagNameRegA;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_A;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strTagNameRegB;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_B;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strTagNameRegC;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_C;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);

			objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
			objLadderOperandInfo.intOperandType = (int)CommonConstants.LadderTagOperandType.TYPE_REGISTER;
			objLadderOperandInfo.strOperandText = strTagNameRegD;
			objLadderOperandInfo.intOperandNumber = (int)CommonConstants.LadderRegOperand.REG_D;
			objLadderOperandInfo.intShapeID = (int)_shapeID;
			objLadderOperandInfo.InstType = _InstType;
			objLadderOperandInfo.intBytes = (int)CommonConstants.NoOfBytes.TWO_BYTE;
			if (!IsOperandExists(objList, objLadderOperandInfo))
				objList.Add(objLadderOperandInfo);
		}
		
		/// <summary>
		/// Type selects address or name fields; each matching register adds its zoom-adjusted
		/// rectangle, so a string used by two registers yields two rectangles.
		/// </summary>
		public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
		{
			Rectangle _rect = new Rectangle();

			if (Type == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
			{
				if (str == strAddressRegA)
				{
					_rect = new Rectangle();
					_rect = _rectAddressOperand1;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
				if (str == strAddressRegB)
				{
					_rect = new Rectangle();
					_rect = _rectAddressOperand2;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
				if (str == strAddressRegC)
				{
					_rect = new Rectangle();
					_rect = _rectAddressOperand3;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
				if (str == strAddressRegD)
				{
					_rect = new Rectangle();
					_rect = _rectAddressOperand4;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
			}
			else
			{
				if (str == strTagNameRegA)
				{
					_rect = new Rectangle();
					_rect = _rectTagNameOperand1;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
				if (str == strTagNameRegB)
				{
					_rect = new Rectangle();
					_rect = _rectTagNameOperand2;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
				if (str == strTagNameRegC)
				{
					_rect = new Rectangle();
					_rect = _rectTagNameOperand3;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
				if (str == strTagNameRegD)
				{
					_rect = new Rectangle();
					_rect = _rectTagNameOperand4;
					GetActualRectForZoomLevel(ref _rect);
					objList.Add(_rect);
				}
			}
		}

		/// <summary>
		/// Searches A's address, then A's name, then B, C and D the same way, and stops at the
		/// first field that Find reports as a match.
		/// </summary>
		public override bool Find_In_Instruction(string strFind, uint flags)
		{
			bool bFound = false;
			bFound = Find(strAddressRegA, strFind, flags);
			if (!bFound)
			{
				bFound = Find(strTagNameRegA, strFind, flags);
			}
			if (!bFound)
			{
				bFound = Find(strAddressRegB, strFind, flags);
				if (!bFound)
				{
					bFound = Find(strTagNameRegB, strFind, flags);
				}
			}
			if (!bFound)
			{
				bFound = Find(strAddressRegC, strFind, flags);
				if (!bFound)
				{
					bFound = Find(strTagNameRegC, strFind, flags);
				}
			}
			if (!bFound)
			{
				bFound = Find(strAddressRegD, strFind, flags);
				if (!bFound)
				{
					bFound = Find(strTagNameRegD, strFind, flags);
				}
			}
			return bFound;
		}

		/// <summary>
		/// MatchCount carries the running match count across calls, and pos names the match to
		/// replace. For example, entering with MatchCount 2 and pos 4 where A and C match: A raises
		/// it to 3 and is skipped, C raises it to 4 and is replaced, returning true.
		/// </summary>
		public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
		{
			if (Type == (int)CommonConstants.LadderOperandFieldType.TYPE_OPERAND_ADDRESS)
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
				if (strFind == strAddressRegB)
				{
					MatchCount = MatchCount + 1;
					if (MatchCount == pos)
					{
						strAddressRegB = strReplace;
						return true;
					}
				}
				if (strFind == strAddressRegC)
				{
					MatchCount = MatchCount + 1;
					if (MatchCount == pos)
					{
						strAddressRegC = strReplace;
						return true;
					}
				}
				if (strFind == strAddressRegD)
				{
					MatchCount = MatchCount + 1;
					if (MatchCount == pos)
					{
						strAddressRegD = strReplace;
						return true;
					}
				}
			}
			else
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
				if (strFind == strTagNameRegB)
				{
					MatchCount = MatchCount + 1;
					if (MatchCount == pos)
					{
						strTagNameRegB = strReplace;
						return true;
					}
				}
				if (strFind == strTagNameRegC)
				{
					MatchCount = MatchCount + 1;
					if (MatchCount == pos)
					{
						strTagNameRegC = strReplace;
						return true;
					}
				}
				if (strFind == strTagNameRegD)
				{
					MatchCount = MatchCount + 1;
					if (MatchCount == pos)
					{
						strTagNameRegD = strReplace;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Connection points for wiring: 0 is the left edge and 1 the right edge, both half a cell
		/// below the top to meet the legs Draw paints. Any other value falls back to the left
		/// point.
		/// </summary>
		public Point GetIOPoint(int Which)
        {
            int _iCellWidth = CommonConstants.objRungManager.CellWidth;
            int _iCellHeight = CommonConstants.objRungManager.CellHeight;

            Point pt1 = new Point();
            Point pt2 = new Point();

            pt1.X = this.Rectangle().X;
            pt1.Y = this.Rectangle().Y + _iCellHeight / 2;

            pt2.X = this.Rectangle().Right;
            pt2.Y = this.Rectangle().Y + _iCellHeight / 2;

            switch (Which)
            {
                case 0:
                    return pt1;
                case 1:
                    return pt2;
                default:
                    return pt1;
            }
        }

		public override void GetAllOperandInfoList(ref ArrayList objList)
		{
			CommonConstants.LadderTagAddressInfo objLadderTagAddressInfo;
		}

		public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
		{
			
		}
	}
}
