/*
 * Represents one program-control ladder instruction and picks its mnemonic, shape and operand
 * handling from the instruction type given at construction. The types are CALL, RET, FOR, NEXT,
 * SUBR, EI, DI, IRET, WDT, the STIZ, STIN and STOT step-sequence types, MCS, MCR, JCS and JCR.
 * Draw paints either a box with an optional operand, tag name or live value, or a bracket form,
 * and stores the operand's on-screen rectangles and font size in fields. Hit-testing, find and
 * replace and the rectangle lists later read those stored rectangles, so they reflect the latest
 * Draw that set them. WriteInstruction and ReadInstruction stream the operand fields in one fixed
 * order. Most remaining overrides report or rewrite operand A only for FOR and the step-sequence
 * types that IsOperandSupported accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ClassList
{
	/// <summary>
	/// Marked serializable, so every field is part of the serialized object graph, including the
	/// cached layout rectangles and the live tag value; the custom file format is a separate path
	/// written by WriteInstruction.
	/// </summary>
	[Serializable] 
	public class ProgramControl:LadderInstruction
	{
		/// <summary>
		/// Operand A as a device address string. Constructors default it to "B00000" for
		/// step-sequence types and "D00000" otherwise, and it is the key compared by the refresh,
		/// rename, find and replace methods.
		/// </summary>
		private string _strAddressRegA;
		/// <summary>
		/// Constructors that set it use " ( A )"; it is streamed to file but not drawn.
		/// </summary>
		private string _strCommentRegA;
		/// <summary>
		/// Tag name shown under the address in edit modes; it is matched, searched and replaced
		/// separately from the address.
		/// </summary>
		private string _strTagNameRegA;
		/// <summary>
		/// 0 selects the address operand; any other value makes Draw, hit-testing and editing use
		/// _intConstantA instead, and only the value 1 blanks the online value text.
		/// </summary>
		private int _intAddressTypeRegA;
		/// <summary>
		/// Used in place of the address when _intAddressTypeRegA is nonzero; it is streamed as a
		/// double word, unlike the word-sized fields after it.
		/// </summary>
		private int _intConstantA;
		/// <summary>
		/// Index suffix for an address operand: 0 means none, and 1 to 3 append I, J or K in Draw;
		/// any other value leaves the drawn operand text empty.
		/// </summary>
		private int _intIndexTypeA;
		/// <summary>
		/// -1 means no tag is resolved. ReadInstruction resets it to -1 for empty or default
		/// addresses, and SetLAdderInstructionsTagNamesFromTagID ignores values of 0 or less.
		/// </summary>
		private int _intTagIDRegA;
		/// <summary>
		/// Live value from the PLC, set only by RefreshTagValues and shown only in online mode;
		/// WriteInstruction does not write it.
		/// </summary>
		private double _doubleTagValueRegA;
		/// <summary>
		/// Shown as "( n=value )" beneath STIZ; _intExtendTime plays the same role beneath WDT.
		/// </summary>
		private int _intDataSize;
		private int _intExtendTime;
		/// <summary>
		/// Stored and streamed, but for CALL and SUBR Draw shows _strBlockName instead of this
		/// number.
		/// </summary>
		private int _intSubroutineNo;
		/// <summary>
		/// Font size used by the latest Draw, passed along with the operand rectangles to the
		/// editing overlay.
		/// </summary>
		private int _intOperandFontSize;
		/// <summary>
		/// Hit rectangles of the operand text and tag-name text, in the coordinates Draw uses.
		/// Before the first Draw they have zero size, so Contains never matches them.
		/// </summary>
		private Rectangle _rectAddressOperand1;
		private Rectangle _rectTagNameOperand1;
		/// <summary>
		/// Shown in parentheses under CALL and SUBR; it is not part of the stream written by
		/// WriteInstruction.
		/// </summary>
		private String   _strBlockName = "";

		public String  strAddressRegA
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
		public String  strCommentRegA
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
		
		public String  strTagNameRegA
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
		public int  intAddressTypeRegA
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
		public int  intConstantA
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
		
		public int  intTagIDRegA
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
		public int  intDataSize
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
		public int  intSubroutineNo
		{
			get
			{
				return _intSubroutineNo;
			}
			set
			{
				_intSubroutineNo = value;
			}
		}
		public int  intExtendTime
		{
			get
			{
				return _intExtendTime;
			}
			set
			{
				_intExtendTime = value;
			}
		}

		public string  strBlockName
		{
			get
			{
				return _strBlockName;
			}
			set
			{
				_strBlockName = value;
			}
		}

		// ProgramControl Class Constructors.
		public ProgramControl(int DrawMode,Point  ptTL, Point  ptBR,InstructionType Type)
			:base(DrawMode,Type)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.PROGRAMCONTROL_INSTRUCTION ;
            // Step-sequence types get a B-prefixed default, which matches the coil handling they
            // receive in the read and write tag lists; all other types get "D00000".
            switch (Type)
            {
                case InstructionType.StepSequenceInitialize:
                case InstructionType.StepSequenceInput:
                case InstructionType.StepSequenceOutput:           
                    _strAddressRegA = "B00000";
                    break;
                default:
                    _strAddressRegA = "D00000";
                    break;

            }
			_strCommentRegA = " ( A )";
			_intAddressTypeRegA = 0;
			_intConstantA = 1;
			_intIndexTypeA = 0;
			// -1 keeps the operand unresolved until a tag ID is assigned by reading, conversion or
			// tag lookup.
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
			_intDataSize = 1;
			_intSubroutineNo=0;
			_intExtendTime = 1;
			_strBlockName = "";
			_strTagNameRegA = "";
		}
		
		
		/// <summary>
		/// Copies every operand field from obj but not the cached hit rectangles or font size, so
		/// the copy must be drawn before hit-testing can find its operand.
		/// </summary>
		public ProgramControl(int DrawMode,ProgramControl obj)
			:base(DrawMode,obj._InstType)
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
			_intDataSize = obj._intDataSize;
			_intExtendTime = obj._intExtendTime;
			_intSubroutineNo = obj._intSubroutineNo;
			_strBlockName = obj._strBlockName;
			_strTagNameRegA = obj._strTagNameRegA;
		}
		
		/// <summary>
		/// Sets only geometry, z-level, value and shape ID. The address, comment and tag-name
		/// strings stay null, _strBlockName keeps its empty initializer, and _intTagIDRegA stays 0
		/// rather than -1 until callers set them.
		/// </summary>
		public ProgramControl(int startX, int startY, int endX, int endY)
		{
			_shapeTL.X = startX ; 
			_shapeTL.Y = startY;
			_shapeBR.X = endX ; 
			_shapeBR.Y = endY;
			_shapeZLevel = 0 ;
			_doubleTagValueRegA = 0;
			_shapeID = DrawingObjects.PROGRAMCONTROL_INSTRUCTION ;			
		}

		/// <summary>
		/// Same defaults as the first constructor, except that it always uses "D00000", takes the
		/// subroutine number from the caller and leaves _strBlockName at its empty initializer.
		/// </summary>
		public ProgramControl(int DrawMode,Point  ptTL, Point  ptBR,InstructionType Type,int SubroutineNumber)
			:base(DrawMode,Type)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.PROGRAMCONTROL_INSTRUCTION ;
			_strAddressRegA = "D00000";
			_strCommentRegA = " ( A )";
			_intAddressTypeRegA = 0;
			_intConstantA = 1;
			_intIndexTypeA = 0;
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
			_intDataSize = 1;
			_intSubroutineNo =SubroutineNumber;
			_intExtendTime = 1;
			_strTagNameRegA = "";
		}

		/// <summary>
		/// Builds the instruction from uploaded data. Constant1 feeds both the constant and the
		/// subroutine number, TableSize becomes the extend time, and the comment and tag fields get
		/// the usual defaults.
		/// </summary>
		public ProgramControl(int DrawMode,Point  ptTL, Point  ptBR,CommonConstants.LadderUploadInfo s_obj)
			:base(DrawMode,(InstructionType)s_obj.InstrType)
		{
			ShapeTL = ptTL;
			ShapeBR = ptBR;
			_shapeID = DrawingObjects.PROGRAMCONTROL_INSTRUCTION ;
			_strAddressRegA = s_obj.strOprand1;
			_strCommentRegA = " ( A )";
			_intAddressTypeRegA = s_obj.AddressTypeOprand1;
			_intConstantA = (int)s_obj.Constant1;
			_intIndexTypeA = s_obj.IndexType1;
			_intTagIDRegA = -1;
			_doubleTagValueRegA = 0;
			_intDataSize = s_obj.DataSize;
			_intSubroutineNo = (int)s_obj.Constant1;
			_intExtendTime = s_obj.TableSize;
			_strTagNameRegA = "";
		}

		// Draw object.
		// ------------
		// pGraphics  - Graphics object to draw.

		public override void Draw(Graphics pGraphics)
		{
			// Draw works from Rectangle() and the rung manager's cell size. As a side effect it
			// stores the operand hit rectangles, the font size and the shared
			// CommonConstants.objLadderOperandInfo that later hit-testing reads.
			int fontsize = 0;
			int X=0;
			int H=0;
			int cell_height = 0;
			int cell_width = 0;
			int NumberY=0;
			int NumberHeight=0;
			int constantwidth =48;
			string strConstant = "";
			SizeF r;
			String strValue = "";
			cell_width = CommonConstants.objRungManager.CellWidth;
			cell_height = CommonConstants.objRungManager.CellHeight;
			Rectangle rec;
			StringFormat s;
			string strInstrName = String.Empty;
			
			Pen P_pen = null;
			Point pt1 = new Point();
			Point pt2 = new Point();
			Point pt3 = new Point();
			Point pt4 = new Point();
			// pt1 to pt2 and pt3 to pt4 are 6-pixel stubs at half cell height that join the rung
			// to the inset box. With X = 100, width 80 and cell height 40, the stubs run from 100
			// to 106 and from 174 to 180 at Y + 20.
			pt1.X = Rectangle().X;
			pt1.Y = Rectangle().Y + cell_height / 2;
			pt2.X = pt1.X + 6;
			pt2.Y = pt1.Y;
			pt3.X = Rectangle().Right - 6;
			pt3.Y = Rectangle().Y + cell_height / 2;
			pt4.X = pt3.X + 6;
			pt4.Y = pt3.Y;

			int iSegmentWidth;
			int iSegmentHeight;
			int iLineSpaceWidth;
			System.Drawing.Point pt9, pt7;
			pt9 = new System.Drawing.Point();
			pt7 = new System.Drawing.Point();
			System.Drawing.Point pt8 = new System.Drawing.Point();

			// In debug mode a yellow fill marks the current step and a red dot near the top centre
			// marks a breakpoint. With the shape spanning X 100 to 180, iWidth is 78 and the dot's
			// left edge is at 100 + 39 - 4 = 135, at Y + 4.
			if (CommonConstants.g_debugMode > 0)
			{
                Pen p = null;
                int Width1 = 8;
                int Height1 = 8;

                p = new Pen(Color.Black, 1);

                SolidBrush yb = new SolidBrush(Color.Yellow);
                SolidBrush rb = new SolidBrush(Color.Red);

                int ix = _shapeTL.X + 2;
                int iy = _shapeTL.Y + 2;
                int iWidth = _shapeBR.X - _shapeTL.X - 2;
                int iHeight = _shapeBR.Y - _shapeTL.Y - 2;

                Point pt = new Point();
                pt.X = _shapeTL.X + (iWidth / 2) - (Width1 / 2);
                pt.Y = _shapeTL.Y + 8 - (Height1 / 2);

                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(yb, ix, iy, iWidth, iHeight);
                }

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(p, pt.X, pt.Y, Width1, Height1);
                    pGraphics.FillEllipse(rb, pt.X, pt.Y, Width1, Height1);
                }

                yb.Dispose();
                rb.Dispose();
                p.Dispose();
			}

			fontsize = (int)(10 * pGraphics.PageScale) - (int)(2 * pGraphics.PageScale);

			// The font size follows the page zoom, by screen width: PageScale 1.5 gives 12 on
			// screens wider than 800 pixels and 10 (7 x 1.5 truncated) otherwise. constantwidth
			// later becomes the width of the operand hit rectangle.
			int iScreensizeX = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			if (iScreensizeX > 800)
			{
				fontsize = (int)(8 * pGraphics.PageScale);
				constantwidth = 40;
			}
			else
			{
				fontsize = (int)(7 * pGraphics.PageScale);
				constantwidth = 35;
			}

			Font drawFont = new Font("MS Sans Serif", fontsize);
			SolidBrush blackBrush = new SolidBrush(Color.Black);
			SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
			// The pen is black in every draw mode, matching the text, and is passed to the
			// DrawRectangle and DrawLine calls below.
			if (m_DrawMode == 0)
			{
				P_pen = new Pen(Color.Black,1f);
			}
			else
			{
				P_pen = new Pen(Color.Black,1f);
			}

			// Any type not listed leaves the mnemonic as an empty string.
			switch (InstType)
			{
				case InstructionType.SubroutineCall:
					strInstrName = "CALL";					
					break;
				case InstructionType.Return:
					strInstrName = "RET";					
					break;
				case InstructionType.For:
					strInstrName = "FOR";					
					break;
				case InstructionType.Next:					
					strInstrName = "NEXT";
					break;
				case InstructionType.SubroutineEntry:					
					strInstrName = "SUBR";
					break;
				case InstructionType.EnableInterrupt:					
					strInstrName = "EI";
					break;
				case InstructionType.DisableInterrupt:					
					strInstrName = "DI";
					break;
				case InstructionType.InterruptReturn:					
					strInstrName = "IRET";
					break;
				case InstructionType.WatchDogTimerReset:					
					strInstrName = "WDT";
					break;
				case InstructionType.StepSequenceInitialize:					
					strInstrName = "STIZ";
					break;
				case InstructionType.StepSequenceInput:					
					strInstrName = "STIN";
					break;
				case InstructionType.StepSequenceOutput:					
					strInstrName = "STOT";
					break;
				case InstructionType.MasterControlSet:					
					strInstrName = "MCS";
					break;
				case InstructionType.MasterControlReset:					
					strInstrName = "MCR";
					break;			
				case InstructionType.JumpControlSet:					
					strInstrName = "JCS";
					break;
				case InstructionType.JumpControlReset:					
					strInstrName = "JCR";
					break;
				default:
					break;
			}

			// The box form is used for CALL, FOR, SUBR, WDT and the three step-sequence types;
			// every other type takes the bracket form in the else branch.
			if (IsRectSupported())
			{
				pGraphics.DrawRectangle(P_pen, Rectangle().X + 6, Rectangle().Y + 2, Rectangle().Width - 12, Rectangle().Height - 4);

				pGraphics.DrawLine(P_pen, pt1, pt2);
				pGraphics.DrawLine(P_pen, pt3, pt4);

				r = pGraphics.MeasureString(strInstrName, drawFont);

				// H centres one text line vertically in the shape. Instructions with an operand
				// place the mnemonic near the top left so the operand can sit in the right half;
				// the others centre it.
				H = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(r.Height) / 2;
				if (IsNumberSupported())
				{
					rec = new Rectangle(_shapeTL.X + 7, H - 5, this.Rectangle().Width, Convert.ToInt32(r.Height));
					s = new StringFormat();
					s.Alignment = StringAlignment.Near;
					s.LineAlignment = StringAlignment.Near;
				}
				else
				{
					rec = new Rectangle(_shapeTL.X + 2, H - 6, this.Rectangle().Width, Convert.ToInt32(r.Height));
					s = new StringFormat();
					s.Alignment = StringAlignment.Center;
					s.LineAlignment = StringAlignment.Center;
				}
				
				pGraphics.DrawString(strInstrName, drawFont,blackBrush, rec, s);

				// The three predicates match disjoint types (STIZ, WDT, and CALL or SUBR), so at
				// most one assignment applies. The text is drawn one measured line below the
				// mnemonic.
				if (IsSubroutineNo_Supported() || (IsDataSize_Supported()) || (IsExtendTime_Supported()))
				{
					if ((IsDataSize_Supported()))
					{
						strConstant="( n=" + _intDataSize.ToString() + " )";
					}
					if ((IsExtendTime_Supported()))
					{
						strConstant = "( n=" + _intExtendTime.ToString() + " )";
					}
					if ((IsSubroutineNo_Supported()))
					{
						strConstant = "( " + strBlockName + " )";
					}

					r = pGraphics.MeasureString(strConstant, drawFont);

					NumberHeight = (int)(r.Height);
					H = this.Rectangle().Top+this.Rectangle().Height/2 - Convert.ToInt32(r.Height)/2;

					if (IsNumberSupported())
					{
						rec = new Rectangle(_shapeTL.X + 8, H + NumberHeight - 6, this.Rectangle().Width, Convert.ToInt32(r.Height));
						s = new StringFormat();
						s.Alignment = StringAlignment.Near;
						s.LineAlignment = StringAlignment.Near;
					}
					else
					{
						rec = new Rectangle(_shapeTL.X + 2, H + NumberHeight - 6, this.Rectangle().Width, Convert.ToInt32(r.Height));
						s = new StringFormat();
						s.Alignment = StringAlignment.Center;
						s.LineAlignment = StringAlignment.Center;
					}

					pGraphics.DrawString(strConstant, drawFont, blackBrush, rec, s);
				}
				
				// IsNumberSupported is false only for CALL, SUBR and WDT, so in the box form only
				// FOR and the step-sequence types draw operand A in the right half.
				if (IsNumberSupported())
				{
					string strOp = string.Empty;
					//1st Operand Display
					if (_intAddressTypeRegA == 0)
					{
						// An address operand shows the address plus I, J or K for index types 1 to
						// 3; a nonzero address type shows the constant instead.
						if (intIndexTypeA == 0)
						{
							strOp = strAddressRegA;
						}
						else
						{
							switch (intIndexTypeA)
							{
								case 1:
									strOp = strAddressRegA + " +  I ";
									break;
								case 2:
									strOp = strAddressRegA + " +  J ";
									break;
								case 3:
									strOp = strAddressRegA + " +  K ";
									break;
								default:
									break;
							}
						}
						s.Alignment = StringAlignment.Center;
						r = pGraphics.MeasureString(strOp, drawFont);
						NumberY = (int)(r.Height);

						H = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(r.Height) / 2;

						// The -10 and +10 cancel, so the text box starts at the horizontal centre
						// and spans the right half, raised half a line. With Left 100 and width 80
						// it gives X 140 and width 40.
						rec = new Rectangle(this.Rectangle().Left - 10 + this.Rectangle().Width / 2 + 10, H - NumberY/2, this.Rectangle().Width / 2, Convert.ToInt32(r.Height));

						pGraphics.DrawString(strOp, drawFont, blackBrush, rec, s);
						
					}
					else
					{
						s.Alignment = StringAlignment.Center;
						strOp = _intConstantA.ToString();
						r = pGraphics.MeasureString(strOp, drawFont);
						NumberY = (int)(r.Height);

						H = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(r.Height) / 2;

						rec = new Rectangle(this.Rectangle().Left - 10 + this.Rectangle().Width / 2 + 10, H - NumberY / 2, this.Rectangle().Width / 2, Convert.ToInt32(r.Height));

						pGraphics.DrawString(strOp, drawFont, blackBrush, rec, s);
					}
					
					// The hit rectangle keeps the text box's Y and height but is recentred on the
					// measured text and given the fixed constantwidth. For example, rec X 140,
					// width 40 and text width 30 give X 140 + 20 - 15 = 145 with width 40 or 35.
					_rectAddressOperand1 = rec;
					_rectAddressOperand1.X = (int)(rec.X + (rec.Width / 2) - (r.Width / 2));
					_rectAddressOperand1.Width = constantwidth;
					_intOperandFontSize = fontsize;
									
					// The shared operand info is overwritten on every draw, so it holds whichever
					// instruction wrote it last.
					CommonConstants.objLadderOperandInfo.InstType = InstType;
					CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
					CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
					CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
					CommonConstants.objLadderOperandInfo.strOperandText =strOp;
					CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
					CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

					// Offline and online-edit modes show the tag name under the operand, and
					// online mode shows the live value there instead; any other mode adds nothing.
					switch (CommonConstants.ActiveLadderMode)
					{
						case LadderEditorMode.MODE_OFFLINE:
						case LadderEditorMode.MODE_ONLINE_EDIT:							

							rec = new Rectangle(this.Rectangle().Left - 10 + this.Rectangle().Width / 2 + 10, 
												H + NumberY/2, 
												this.Rectangle().Width / 2,
												Convert.ToInt32(r.Height));

							if (_intAddressTypeRegA == 0)
							{							
								String strTagName = "";
								strTagName = GetDisplayTagNameString(_strTagNameRegA);
								
								pGraphics.DrawString(strTagName, 
									drawFont, 
									blackBrush, 
									rec, 
									s);

								// The tag-name hit rectangle is centred under the operand and is
								// at least 40 wide, so a short or empty name stays clickable. It
								// measures the stored name rather than the display string: a
								// 25-pixel name with rec X 140 and width 40 gives X 160 - 20 = 140
								// and width 40.
								r = pGraphics.MeasureString(_strTagNameRegA, drawFont);
								if (r.Width < 40) r.Width = 40;
								_rectTagNameOperand1 = rec;
								X = rec.X + rec.Width / 2;
								_rectTagNameOperand1.X = X - (int)r.Width / 2;
								_rectTagNameOperand1.Width = (int)r.Width;
							}
							else
							{
								// A constant has no tag name, and a zero-size rectangle makes
								// Contains fail, so the tag-name field cannot be hit.
								_rectTagNameOperand1.Width = 0;
								_rectTagNameOperand1.Height = 0;
							}

							break;

						case LadderEditorMode.MODE_ONLINE:
							// Shows "( value )" while the PLC link is up and "( ! )" when it is
							// down, and shows nothing for address type 1. The tag-name rectangle
							// is not updated in this mode and keeps its value from the latest
							// edit-mode draw.
							if (CommonConstants.bPlcCommunicationStatus == true)
							{
								strValue = "( ";
								strValue += FormatTagValueString(0, 0, (Double)_doubleTagValueRegA);
								strValue += " )";
							}
							else
							{
								strValue = "( ";
								strValue += "!";
								strValue += " )";
							}
							
							if (_intAddressTypeRegA == 1)
							{
								strValue = "";
							}
						
							// The value is drawn in the operand value colour directly below the
							// operand text, reusing the alignment set for the operand.
							if (IsOperandSupported())
							{
								rec = new System.Drawing.Rectangle(this.Rectangle().Left - 10 + this.Rectangle().Width / 2 + 10, H + NumberY / 2, this.Rectangle().Width / 2, System.Convert.ToInt32(r.Height));
								pGraphics.DrawString(strValue, drawFont, valueBrush, rec, s);
							}
							else
							{
								rec = new System.Drawing.Rectangle(this.Rectangle().Left + this.Rectangle().Width / 2 + 2, H + NumberY / 2, this.Rectangle().Width / 2, System.Convert.ToInt32(r.Height));
								pGraphics.DrawString(strValue, drawFont, blackBrush, rec, s);
							}
							break;
					}	
				}
			}
			else
			{
				// Bracket form: a horizontal lead on each side, two vertical bars at the cell
				// centre plus or minus iSegmentWidth, and short inward serifs at each bar end.
				// With cell width 60 and height 40, the segment is 23, the bar half-height 8 and
				// the serif 3, so the bars sit at X + 7 and X + 53 from Y + 12 to Y + 28.
				iSegmentWidth = (cell_width / 3) + 3;
				iSegmentHeight = cell_width / 7;
				iLineSpaceWidth = cell_width / 20;

				pt7.X = _shapeTL.X;
				pt7.Y = _shapeTL.Y + cell_height / 2;

				pt9.X = _shapeTL.X + (cell_width/2) - iSegmentWidth;
				pt9.Y = pt7.Y;

				pGraphics.DrawLine(P_pen, pt7, pt9);

				pt7.X = _shapeTL.X + (cell_width / 2) + iSegmentWidth;
                pt9.X = _shapeBR.X;

                pGraphics.DrawLine(P_pen, pt7, pt9);

				pt7.X = _shapeTL.X + (cell_width / 2) - iSegmentWidth;
				pt7.Y = _shapeTL.Y + cell_height / 2 - iSegmentHeight;
                
				pt9.X = pt7.X;
				pt9.Y = _shapeTL.Y + cell_height / 2 + iSegmentHeight;

				pGraphics.DrawLine(P_pen, pt7, pt9);
                
				pt8.X = pt7.X + iLineSpaceWidth;
				pt8.Y = pt7.Y;
				pGraphics.DrawLine(P_pen, pt7, pt8);

				pt8.X = pt9.X + iLineSpaceWidth;
				pt8.Y = pt9.Y;
				pGraphics.DrawLine(P_pen, pt9, pt8);

				pt7.X = _shapeTL.X + (cell_width / 2) + iSegmentWidth;
				pt7.Y = _shapeTL.Y + cell_height / 2 - iSegmentHeight;
				
				pt9.X = pt7.X;
				pt9.Y = _shapeTL.Y + cell_height / 2 + iSegmentHeight;

				pGraphics.DrawLine(P_pen, pt7, pt9);

				pt8.X = pt7.X - iLineSpaceWidth;
				pt8.Y = pt7.Y;

				pGraphics.DrawLine(P_pen, pt7, pt8);

				pt8.X = pt9.X - iLineSpaceWidth;
				pt8.Y = pt9.Y;

				pGraphics.DrawLine(P_pen, pt9, pt8);

				r = pGraphics.MeasureString(strInstrName, drawFont);
				
				// The mnemonic is centred between the brackets using the full shape width.
				int iStartY = this.Rectangle().Top + this.Rectangle().Height / 2 - Convert.ToInt32(r.Height) / 2;
				rec = new Rectangle(_shapeTL.X + 1, iStartY, this.Rectangle().Width, Convert.ToInt32(r.Height));

				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;

				pGraphics.DrawString(strInstrName, drawFont, blackBrush, rec, sf);
			}			
			// The font, brushes and pen are created on every call and are released here.
			drawFont.Dispose();
			blackBrush.Dispose();
			valueBrush.Dispose();
			P_pen.Dispose();
		}

		// Write object to file.
		// ---------------------
		// pFilestream  - FileStream object to the file.
		// objNodeManager - NodeManager Instance containing the InstructionNode Manager
		public override void WriteInstruction(FileStream pFilestream,NodeManager objNodeManager,TagManager objTagManager)
		{
			// The field order here must match ReadInstruction exactly: tag direct address,
			// address, comment, address type, index type, the constant as a double word, then data
			// size, subroutine number and extend time as words, and finally the tag name. The
			// block name and live value are not written.
			WriteCommonProperties(pFilestream);
			WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager,objTagManager);
			WriteStringToFile(pFilestream, _strAddressRegA);
			WriteStringToFile(pFilestream, _strCommentRegA);
			WriteWord(pFilestream, _intAddressTypeRegA);
			WriteWord(pFilestream, _intIndexTypeA);
			WriteDWord(pFilestream, _intConstantA);
			WriteWord(pFilestream, _intDataSize);
			WriteWord(pFilestream, _intSubroutineNo);
			WriteWord(pFilestream, _intExtendTime);
			WriteStringToFile(pFilestream, _strTagNameRegA);
		}

		// Read object from file.
		// ---------------------
		// pFilestream  - FileStream object to the file.
		// objNodeManager - NodeManager Instance containing the InstructionNode Manager
		public override void ReadInstruction(int Version
			,FileStream pFilestream
			,NodeManager objNodeManager,TagManager objTagManager)
		{
			// Reads in the same order that WriteInstruction writes. The tag name exists only from
			// version 2 on, so with older files _strTagNameRegA keeps the value it held before the
			// call.
			ReadCommonProperties(pFilestream);
			_intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager,objTagManager);
			_strAddressRegA = ReadStringFromFile(pFilestream);
			_strCommentRegA = ReadStringFromFile(pFilestream);
			_intAddressTypeRegA = ReadWord(pFilestream);
			_intIndexTypeA = ReadWord(pFilestream);
			_intConstantA = ReadDWord(pFilestream);
			_intDataSize = ReadWord(pFilestream);
			_intSubroutineNo = ReadWord(pFilestream);
			_intExtendTime = ReadWord(pFilestream);

			if (Version >= 2)
			{
				_strTagNameRegA = ReadStringFromFile(pFilestream);
				// If the direct address gave no tag ID, the ID is looked up by tag name in the
				// selected project.
				if (_intTagIDRegA < 0) _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
			}

            // Empty or placeholder addresses never keep a tag ID, even one found by name above.
            if (_strAddressRegA.Length == 0) _intTagIDRegA = -1;
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress) _intTagIDRegA = -1;

		}

		// Get list of tag addresses that are writable from this instruction.
		public override void GetWritableTagAddressList(ref ArrayList objArrayList)
		{
			// Only FOR and step-sequence instructions with an address operand contribute.
			// Step-sequence entries get operand type 0 and the rest type 1, each carries the
			// current live value, and an address already in the list is not added twice.
			CommonConstants.LadderMonitorTagInfo s_objAddInfo = new CommonConstants.LadderMonitorTagInfo();
			if (IsOperandSupported())
			{
				if (_intAddressTypeRegA == 0)//register
				{
					s_objAddInfo.TagAddress = _strAddressRegA;
					s_objAddInfo.value = _doubleTagValueRegA;

					if (_InstType == InstructionType.StepSequenceInitialize
						|| _InstType == InstructionType.StepSequenceInput
						|| _InstType == InstructionType.StepSequenceOutput)
						s_objAddInfo.OperandType = 0;
					else
						s_objAddInfo.OperandType = 1;

					s_objAddInfo.DataType = 0;					
					s_objAddInfo.DataSize = 0;
					s_objAddInfo.InstType = _InstType;

					if (!this.IsTagAddressExists_WriteTagList(objArrayList, s_objAddInfo.TagAddress)) objArrayList.Add(s_objAddInfo);
				}
			}
		}

		// Get list of tag addresses that are Readable from this instruction.
		public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
		{
			if (IsOperandSupported())
			{
				if (_intAddressTypeRegA == 0)//register
				{
					// Step-sequence addresses are converted with GetRegAddressForCoil and listed
					// as operand type 0, while FOR lists its own address as type 1. Both carry a
					// zero value and are skipped if their address is already present.
					CommonConstants.LadderMonitorTagInfo s_objAddInfo = new CommonConstants.LadderMonitorTagInfo();

					if (_InstType == InstructionType.StepSequenceInitialize
						|| _InstType == InstructionType.StepSequenceInput
						|| _InstType == InstructionType.StepSequenceOutput)
					{
						string strCoilAddr = "";
						strCoilAddr = GetRegAddressForCoil(_strAddressRegA);
						s_objAddInfo.TagAddress = strCoilAddr;
						s_objAddInfo.OperandType = 0;
						s_objAddInfo.value = 0;
						
						s_objAddInfo.DataType = 0;						
						s_objAddInfo.DataSize = 0;
						s_objAddInfo.InstType = _InstType;

						if (!this.IsTagAddressExists_ReadTagList(objArrayList, s_objAddInfo.TagAddress)) objArrayList.Add(s_objAddInfo); 
					}
					else
					{
						s_objAddInfo.TagAddress = _strAddressRegA;
						s_objAddInfo.OperandType = 1;
						s_objAddInfo.value = 0;
						s_objAddInfo.DataType = 0;						
						s_objAddInfo.DataSize = 0;
						s_objAddInfo.InstType = _InstType;
						if (!this.IsTagAddressExists_ReadTagList(objArrayList, s_objAddInfo.TagAddress)) objArrayList.Add(s_objAddInfo);
					}
				}
			}
		}

		// Refresh the values of the TagAddresses.
		// --------------------------------------
		// strTagAddress - TagAddress String.
		// NewTagValue   - Value of the TagAddress in double.
		public override void RefreshTagValues(String strTagAddress, double NewTagValue)
		{
			// Uses an exact, case-sensitive match on the address. The value is stored whatever the
			// address type, and Draw shows it only in online mode.
			String strSetAddress = "";
			strSetAddress = _strAddressRegA;
			if (strSetAddress.Equals(strTagAddress))
			{
				_doubleTagValueRegA = NewTagValue;
			}
		}

		/// <summary>
		/// Tests pt, in the coordinates Draw used, against the operand rectangle first and then the
		/// tag-name rectangle. On a hit it fills field type 0 or 1, operand number 0, the text to
		/// edit (address or constant) and the font size. The rectangle is converted corner by
		/// corner with GetZoomFromActual, so width and height are the differences of the converted
		/// corners.
		/// </summary>
		public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			bool bFlag = false;
			int fieldtype = 0;
			int opnum = 0;
			string strtxt="";
			Rectangle r = new Rectangle();
			if (_rectAddressOperand1.Contains(pt))
			{
				opnum = 0;
				fieldtype = 0;
				int AddType = _intAddressTypeRegA;
				r = _rectAddressOperand1;
				if (AddType == 0)
				{
					strtxt=_strAddressRegA;
				}
				else
				{
					strtxt=_intConstantA.ToString();
				}
				bFlag = true;
			}
			else if (_rectTagNameOperand1.Contains(pt))
			{
				opnum = 0;
				fieldtype = 1;
				r = _rectTagNameOperand1;
				strtxt=_strTagNameRegA;
				bFlag = true;
			}
			else
			{
				bFlag = false;
			}

			if (bFlag == true)
			{
				objLadderOperandInfo.intFieldType = fieldtype;
				objLadderOperandInfo.intOperandNumber = opnum;
				objLadderOperandInfo.intOperandType = _intAddressTypeRegA;
				objLadderOperandInfo.strOperandText = strtxt;
				objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

				Point pt1 = new Point(r.X, r.Y);
				pt1 = GetZoomFromActual(pt1);
				Point pt2 = new Point(r.Right, r.Bottom);
				pt2 = GetZoomFromActual(pt2);

				int iWidth = pt2.X - pt1.X;
				int iHeight = pt2.Y - pt1.Y;

				objLadderOperandInfo.objOperandTextRect.X = pt1.X;
				objLadderOperandInfo.objOperandTextRect.Y = pt1.Y;
				objLadderOperandInfo.objOperandTextRect.Width = iWidth;
				objLadderOperandInfo.objOperandTextRect.Height = iHeight;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only operand 0 exists. For an address operand, field type 0 replaces the address and any
		/// other field type replaces the tag name. Any other operand type parses the text as the
		/// constant, so non-numeric text throws FormatException and out-of-range text throws
		/// OverflowException; the tag ID is not changed.
		/// </summary>
		public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			if (objLadderOperandInfo.intOperandNumber == 0)
			{
				switch (objLadderOperandInfo.intOperandType)
				{
					case 0:
						{
							//-Direct addr
							if (objLadderOperandInfo.intFieldType == 0)
							{
								_strAddressRegA = objLadderOperandInfo.strOperandText;
							}
							else
							{
								_strTagNameRegA = objLadderOperandInfo.strOperandText;
							}
						}
						break;
					default:
						{
							//-Constant
							_intConstantA = Convert.ToInt32(objLadderOperandInfo.strOperandText);
						}
						break;
				}
			}

		}
		public override bool Is_Instruction_OperandSupported()
		{
			return true;
		}

		/// <summary>
		/// Tag IDs of 0 or below, including the unresolved -1, leave the name unchanged.
		/// </summary>
		public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
		{
			if (_intTagIDRegA > 0) _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
		}

		/// <summary>
		/// Returns the stored rectangle for the requested field, converted to zoom coordinates. For
		/// any other field type or operand number, r stays empty at the origin, and the method
		/// still returns true.
		/// </summary>
		public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
		{
			Rectangle r = new Rectangle();
			if (objLadderOperandInfo.intFieldType == 0)
			{
				if (objLadderOperandInfo.intOperandNumber == 0)
				{
					r = _rectAddressOperand1;
				}
			}
			else if (objLadderOperandInfo.intFieldType == 1)
			{
				if (objLadderOperandInfo.intOperandNumber == 0)
				{
					r = _rectTagNameOperand1;
				}
			}

			Point pt1 = new Point(r.X, r.Y);
			pt1 = GetZoomFromActual(pt1);
			Point pt2 = new Point(r.Right, r.Bottom);
			pt2 = GetZoomFromActual(pt2);

			int iWidth = pt2.X - pt1.X;
			int iHeight = pt2.Y - pt1.Y;

			objLadderOperandInfo.objOperandTextRect.X = pt1.X;
			objLadderOperandInfo.objOperandTextRect.Y = pt1.Y;
			objLadderOperandInfo.objOperandTextRect.Width = iWidth;
			objLadderOperandInfo.objOperandTextRect.Height = iHeight;
			
			return true;
		}

		/// <summary>
		/// Adds both the operand and tag-name rectangles, each converted by
		/// GetActualRectForZoomLevel; before Draw has set them, both entries are empty.
		/// </summary>
		public override void GetOperandRectList(ref ArrayList objRectList)
		{
			if (_intAddressTypeRegA == 0)
			{
				if (IsOperandSupported())
				{
					Rectangle r = new Rectangle();
					r = _rectAddressOperand1;
					GetActualRectForZoomLevel(ref r);
					objRectList.Add(r);

					r = new Rectangle();
					r = _rectTagNameOperand1;
					GetActualRectForZoomLevel(ref r);
					objRectList.Add(r);
				}
			}
		}
		/// <summary>
		/// Adds one entry per instruction type for FOR and step-sequence instructions, named by the
		/// enum's ToString and counted as 2 bytes; IsInstructionPresent filters duplicates.
		/// </summary>
		public override void GetInstructionList(ref ArrayList objList)
		{
			if (IsOperandSupported())
			{
				CommonConstants.LadderInstructionListInfo objInstrInfo = new CommonConstants.LadderInstructionListInfo();
				objInstrInfo.intBytes = 2;
				objInstrInfo.InstType = _InstType;
				objInstrInfo.Instruction_Name = System.Convert.ToString(_InstType);
				if (!IsInstructionPresent(objList, objInstrInfo)) objList.Add(objInstrInfo);
			}
		}

		/// <summary>
		/// Add 0 collects into objList and skips operands already present; Add 1 collects into
		/// objFindList with no duplicate check. Both require the enum name of the instruction type
		/// to equal InstructionName, and any other Add value adds nothing.
		/// </summary>
		public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
		{
			if (IsOperandSupported())
			{
				if (intAddressTypeRegA == 0)
				{
					CommonConstants.LadderAddressListInfo objAddressInfo = new CommonConstants.LadderAddressListInfo();
					objAddressInfo.intOperandType = 1;
					objAddressInfo.strOperandText = strAddressRegA;
					objAddressInfo.intOperandNumber = 0;
					objAddressInfo.intShapeID = (int)_shapeID;
					objAddressInfo.intObjectID = (int)ObjectID;
					objAddressInfo.InstType = _InstType;
					objAddressInfo.objRect = _rectAddressOperand1;
					objAddressInfo.intBytes = 2;

		
					if (Add == 0)
					{
						if (!IsOperandPresent(objList, objAddressInfo))
						{
						    if(Convert.ToString(objAddressInfo.InstType) == InstructionName)
                                objList.Add(objAddressInfo);
						}
					}
					else if (Add == 1)
					{
					    if(Convert.ToString(objAddressInfo.InstType) == InstructionName)
                            objFindList.Add(objAddressInfo);
					}
				}
			}
		}

		/// <summary>
		/// Compares the address alone, without checking operand support or address type, so the
		/// stored address of a constant operand can still match.
		/// </summary>
		public override bool IsTagUsedInLadderInstructions(string strAddress)
		{
			if (_strAddressRegA == strAddress) return true;
			else return false;
		}

		/// <summary>
		/// Unlike the address check above, only FOR and step-sequence types can report a tag ID as
		/// used.
		/// </summary>
		public override bool IsTagIDUsedInLadderInstructions(int TagID)
		{
			if (IsOperandSupported())
			{
				if (intTagIDRegA == TagID) return true;
			}
			return false;
		}
		
		/// <summary>
		/// Step-sequence instructions take the coil defaults and the others take the register
		/// defaults. Each default applies only if it is set: an ID above 0, an address of exactly 6
		/// characters, or a non-empty name. The change is logged with the old and new tag names.
		/// </summary>
		public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line)
		{
			System.String  strOldTagName = "";
			if (_InstType == InstructionType.StepSequenceInitialize || _InstType == InstructionType.StepSequenceInput || _InstType == InstructionType.StepSequenceOutput)
			{
				if(IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
				{
					strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
					if(CommonConstants.g_Conversion_Def_CoilTag_Id > 0) intTagIDRegA = CommonConstants.g_Conversion_Def_CoilTag_Id;
					if(CommonConstants.g_Conversion_Def_CoilTag_Addr.Length == 6)_strAddressRegA = CommonConstants.g_Conversion_Def_CoilTag_Addr;
					if(CommonConstants.g_Conversion_Def_CoilTag_Name.Length > 0)_strTagNameRegA = CommonConstants.g_Conversion_Def_CoilTag_Name;
					Conversion_LogMessage(strName, strOldTagName, _strTagNameRegA, rung, line);
				}
			}
			else
			{
                if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
                {
                    strOldTagName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                    if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                    if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                    if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
					Conversion_LogMessage(strName, strOldTagName, _strTagNameRegA, rung, line);
				}
			}
		}

		/// <summary>
		/// An exact match on the address replaces both the address and the tag name; the tag ID is
		/// left as it is.
		/// </summary>
		public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
		{
			if (_strAddressRegA == strOldAddress)
			{
				_strAddressRegA = strNewAddress;
				_strTagNameRegA = strNewName;
			}
		}

		/// <summary>
		/// Step-sequence operands are reported with 0 bytes and FOR operands with 2; operands
		/// already in the list are skipped.
		/// </summary>
		public override void GetOperandAddressList(ref ArrayList objList)
		{
			if (IsOperandSupported())
			{
				if (intAddressTypeRegA == 0)
				{
					CommonConstants.LadderOperandInfo objOperandInfo = new CommonConstants.LadderOperandInfo();
					objOperandInfo.intOperandType = 1; //address
					objOperandInfo.strOperandText = strAddressRegA;
					objOperandInfo.strOperandName = strTagNameRegA;
					objOperandInfo.intOperandNumber = 0;
					objOperandInfo.intShapeID = (int)_shapeID;
					objOperandInfo.InstType = _InstType;
					if (_InstType == InstructionType.StepSequenceInitialize
						|| _InstType == InstructionType.StepSequenceInput
						|| _InstType == InstructionType.StepSequenceOutput)
						objOperandInfo.intBytes = 0;
					else
						objOperandInfo.intBytes = 2;

					if (!IsOperandExists(objList, objOperandInfo)) objList.Add(objOperandInfo);
				}
			}
		}
		/// <summary>
		/// Only requests of 2 bytes or fewer assign the tag ID, and only to an address operand
		/// whose address matches exactly.
		/// </summary>
		public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
		{
			if (NoOfBytes <= 2)
			{
				if (intAddressTypeRegA == 0)
				{
					if (strAddress == strAddressRegA) intTagIDRegA = TagID;
				}
			}
		}

		/// <summary>
		/// Resolves a placeholder operand: when the address is still the default tag address and
		/// the stored name equals strName, the real address and tag ID are filled in.
		/// </summary>
		public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
		{
			if (intAddressTypeRegA == 0)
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
		}

		/// <summary>
		/// Returns false only for an operand-supporting instruction whose address operand is empty
		/// or still the default placeholder. For types without an operand, it clears the address to
		/// an empty string before returning true.
		/// </summary>
		public override bool IsOperandDefined()
		{
			if (IsOperandSupported())
			{
				if (intAddressTypeRegA == 0)
				{
					if (_strAddressRegA.Length == 0) return false;
					if (_strAddressRegA == CommonConstants.strDefaultTagAddress) return false;
				}
			}
			else
			{
				_strAddressRegA = "";
			}

			return true;
		}
		/// <summary>
		/// Works like GetOperandAddressList but lists the tag name as the operand text, always with
		/// 2 bytes.
		/// </summary>
		public override void GetOperandNameList(ref ArrayList objList)
		{
			if (IsOperandSupported())
			{
				if (intAddressTypeRegA == 0)
				{
					CommonConstants.LadderOperandInfo objOperandInfo = new CommonConstants.LadderOperandInfo();
					objOperandInfo.intOperandType = 1; //address
					objOperandInfo.strOperandText = strTagNameRegA;
					objOperandInfo.intOperandNumber = 0;
					objOperandInfo.intShapeID = (int)_shapeID;
					objOperandInfo.InstType = _InstType;
					objOperandInfo.intBytes = 2;

					if (!IsOperandExists(objList, objOperandInfo)) objList.Add(objOperandInfo);
				}
			}
		}
		/// <summary>
		/// Type 0 matches the address and any other Type matches the tag name, both by exact
		/// equality. Each match adds the stored rectangle after conversion by
		/// GetActualRectForZoomLevel.
		/// </summary>
		public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
		{
			if (IsOperandSupported())
			{
				Rectangle r;
				if (Type == 0)//Address
				{
					if (intAddressTypeRegA == 0)
					{
						if (str == strAddressRegA)
						{
							r = new Rectangle();
							r = _rectAddressOperand1;
							GetActualRectForZoomLevel(ref r);
							objList.Add(r);
						}
					}
				}
				else //Tag Name
				{
					if (intAddressTypeRegA == 0)
					{
						if (str == strTagNameRegA)
						{
							r = new Rectangle();
							r = _rectTagNameOperand1;
							GetActualRectForZoomLevel(ref r);
							objList.Add(r);
						}
					}
				}
			}
		}

		/// <summary>
		/// Searches the address first and, only if that fails, the tag name, using Find with the
		/// caller's flags; constants are never searched.
		/// </summary>
		public override bool Find_In_Instruction(String strFind, uint flags)
		{
			bool bFoundFlag = false;
			if (IsOperandSupported())
			{
				if (intAddressTypeRegA == 0)//do not consider constant
				{
					bFoundFlag = Find(strAddressRegA, strFind, flags);
					if (!bFoundFlag)
					{
						bFoundFlag = Find(strTagNameRegA, strFind, flags);
					}
				}
			}
			return bFoundFlag;
		}

		/// <summary>
		/// MatchCount carries a running count across instructions, and only the pos-th exact match
		/// is replaced. For example, if earlier instructions brought the count to 2 and pos is 3, a
		/// match here makes it 3, is replaced and returns true. Type 0 targets the address and any
		/// other Type targets the tag name.
		/// </summary>
		public override bool ReplaceString(int Type, String strFind, String strReplace, ref int MatchCount, int pos)
		{
			if (IsOperandSupported())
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
				}
			}
			return false;

		}

		/// <summary>
		/// Adds the address operand as 2 bytes together with the object ID, without a duplicate
		/// check.
		/// </summary>
		public override void GetAllOperandInfoList(ref ArrayList objList)
		{
			if (IsOperandSupported())
			{
				if (intAddressTypeRegA == 0)
				{
					CommonConstants.LadderTagAddressInfo objLadderTagAddressInfo = new CommonConstants.LadderTagAddressInfo();
					objLadderTagAddressInfo.intOperandType = 1;
					objLadderTagAddressInfo.strOperandText = strAddressRegA;
					objLadderTagAddressInfo.intOperandNumber = 0;
					objLadderTagAddressInfo.intShapeID = (int)_shapeID;
					objLadderTagAddressInfo.InstType = _InstType;
					objLadderTagAddressInfo.intBytes = 2;
					objLadderTagAddressInfo.intObjectID = (int)ObjectID;
					objList.Add(objLadderTagAddressInfo);
				}
			}
		}

		/// <summary>
		/// FOR and the three step-sequence types are the only types with an operand A; most list,
		/// search and tag methods are gated on this check.
		/// </summary>
		public bool IsOperandSupported()
		{
            if (InstType == InstructionType.For || InstType == InstructionType.StepSequenceInitialize || InstType == InstructionType.StepSequenceInput || InstType == InstructionType.StepSequenceOutput)
                return true;
			else
				return false;
		}
		/// <summary>
		/// Types that draw as a box; every other type draws in the bracket form.
		/// </summary>
		public bool IsRectSupported()
		{
            if (InstType == InstructionType.SubroutineCall || InstType == InstructionType.For || InstType==InstructionType.SubroutineEntry
                || InstType == InstructionType.WatchDogTimerReset 
                || InstType == InstructionType.StepSequenceInitialize || InstType == InstructionType.StepSequenceInput || InstType == InstructionType.StepSequenceOutput)
                return true;
			else
				return false;
		}
		public bool IsDataSize_Supported()
		{
            if (InstType == InstructionType.StepSequenceInitialize)
                return true;
            else
                return false;

		}
		public bool IsSubroutineNo_Supported()
		{
			if (InstType == InstructionType.SubroutineCall || InstType == InstructionType.SubroutineEntry)
				return true;
			else
				return false;
		}
		public bool IsExtendTime_Supported()
		{
			if (InstType == InstructionType.WatchDogTimerReset)
				return true;
			else
				return false;
		}
		/// <summary>
		/// False for CALL, SUBR and WDT, which show a parenthesised block name or n value in place
		/// of operand A.
		/// </summary>
		public bool IsNumberSupported()
		{
			if (_InstType == InstructionType.SubroutineCall
				|| _InstType == InstructionType.SubroutineEntry
				|| _InstType == InstructionType.WatchDogTimerReset)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Returns connection points at half cell height: 0 gives the left edge, 1 the right edge,
		/// and any other value falls back to the left. With X 100, width 80 and cell height 40
		/// these are (100, Y + 20) and (180, Y + 20).
		/// </summary>
		public Point GetIOPoint(int Which)
		{
			int cell_width = CommonConstants.objRungManager.CellWidth;
			int cell_height = CommonConstants.objRungManager.CellHeight;

			Point pt1 = new Point();
			Point pt3 = new Point();

			pt1.X = Rectangle().X;
			pt1.Y = Rectangle().Y + cell_height / 2;

			pt3.X = Rectangle().Right;
			pt3.Y = Rectangle().Y + cell_height / 2;

			switch (Which)
			{
				case 0:
					return pt1;
				case 1:
					return pt3;
				default:
					return pt1;
			}
		}
	}
}
