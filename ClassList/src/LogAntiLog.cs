/*
 * Draws and manages a two-operand ladder function block whose caption (log, antilog, square root
 * or a trig function) comes from its instruction type. Draw lays out operand A in the left half
 * and B in the right half, each with an address, a tag name and a live value. It also records the
 * hit rectangles and the font size that the hit-test, operand-info and rectangle-list methods hand
 * out afterwards, so those reflect the most recent Draw. WriteInstruction and ReadInstruction
 * store the operands in one fixed order. The other overrides feed monitoring, search, replace,
 * tag-binding and conversion lists, mostly only for operands whose address type is 0, and several
 * of them look at A alone.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ClassList
{
    /// <summary>
    /// Serializable lets the runtime serializer copy whole instances; none of the fields below is
    /// marked NonSerialized, so the hit rectangles and cached values go along with the operands.
    /// </summary>
    [Serializable()]
    public class LogAntiLog : LadderInstruction
    {
        /// <summary>
        /// Address text of operand A, e.g. "D00000" for a new block; Draw shows it,
        /// RefreshTagValues matches live updates against it exactly, and several list builders
        /// report it.
        /// </summary>
        private string _strAddressRegA;
        /// <summary>
        /// Comment text of operand A; the constructors set it to "( A )", and it is written to and
        /// read from file but not drawn by this class.
        /// </summary>
        private string _strCommentRegA;
        /// <summary>
        /// Tag name of operand A, drawn one text line below the address while A holds an address;
        /// every constructor sets it empty, and it is only loaded from file version 2 on.
        /// </summary>
        private string _strTagNameRegA;

        /// <summary>
        /// 0 means A is a register address; any other value makes Draw, the hit-test and the list
        /// builders treat A as the constant in _floatConstantA instead.
        /// </summary>
        private int _intAddressTypeRegA = 0;
        /// <summary>
        /// Constant value of operand A, used while its address type is not 0; it is stored in the
        /// file as a float, whereas B's constant is stored as a DWord.
        /// </summary>
        private float _floatConstantA = 0f;
        /// <summary>
        /// Index register suffix for A: 0 draws the plain address, and 1, 2 and 3 append I, J or K;
        /// any other value draws no address text for A.
        /// </summary>
        private int _intIndexTypeA = 0;
        /// <summary>
        /// Project tag bound to A, -1 when none; ReadInstruction, SetTagIDForOperandAddress,
        /// SetTagIDFromName_ForUndefinedTag and Conversion_UpdateTagInfo can change it.
        /// </summary>
        private int _intTagIDRegA = 0;
        /// <summary>
        /// Last value known for A's address; it is overwritten on each Draw in offline and
        /// online-edit modes, and by RefreshTagValues whenever the address matches.
        /// </summary>
        private double _doubleTagValueRegA = 0;
        /// <summary>
        /// Constant text from an upload; it is copied by the copy constructor but neither drawn nor
        /// written to file by this class.
        /// </summary>
        private string _strConstantRegA;

        /// <summary>
        /// Address text of operand B, "D00002" for a new block; unlike A, Draw always shows it as
        /// an address whatever B's address type is.
        /// </summary>
        private string _strAddressRegB;
        /// <summary>
        /// Comment text of operand B, set to "( B )" by the constructors and kept in the file next
        /// to B's address.
        /// </summary>
        private string _strCommentRegB;
        /// <summary>
        /// Tag name of operand B, drawn below B's address in every case because B has no constant
        /// display.
        /// </summary>
        private string _strTagNameRegB;

        /// <summary>
        /// Address type of B; a nonzero value keeps B out of the read list, the operand lists and
        /// the undefined-operand check, and type 1 blanks its live value in Draw.
        /// </summary>
        private int _intAddressTypeRegB = 0;
        /// <summary>
        /// Integer constant of B, filled from uploads and from the file; it is not drawn by this
        /// class.
        /// </summary>
        private int _intConstantB = 0;
        /// <summary>
        /// Index register suffix for B, with the same 0 to 3 meaning as A's.
        /// </summary>
        private int _intIndexTypeB = 0;
        /// <summary>
        /// Project tag bound to B, -1 when none; ReadInstruction clears it for an empty or
        /// placeholder address.
        /// </summary>
        private int _intTagIDRegB = 0;
        /// <summary>
        /// Last value known for B's address, refreshed the same way as A's.
        /// </summary>
        private double _doubleTagValueRegB = 0;

        /// <summary>
        /// Zero until the first Draw, and the copy constructor does not carry it over, so operand
        /// info taken from an undrawn block reports size 0.
        /// </summary>
        private int _intOperandFontSize = 0; // used to store font size in which operand is displayed to the app user

        /// <summary>
        /// Pass-through properties with no validation or redraw; writing through them changes the
        /// same fields that Draw, file I/O and the list builders read.
        /// </summary>
        public string strAddressRegA { get { return _strAddressRegA; } set { _strAddressRegA = value; } }
        public string strCommentRegA { get { return _strCommentRegA; } set { _strCommentRegA = value; } }
        public string strTagNameRegA { get { return _strTagNameRegA; } set { _strTagNameRegA = value; } }
        public int intAddressTypeRegA { get { return _intAddressTypeRegA; } set { _intAddressTypeRegA = value; } }
        public float floatConstantA { get { return _floatConstantA; } set { _floatConstantA = value; } }
        public string strConstantRegA { get { return _strConstantRegA; } set { _strConstantRegA = value; } }
        public int intIndexTypeA { get { return _intIndexTypeA; } set { _intIndexTypeA = value; } }
        public int intTagIDRegA { get { return _intTagIDRegA; } set { _intTagIDRegA = value; } }
        public string strAddressRegB { get { return _strAddressRegB; } set { _strAddressRegB = value; } }
        public string strCommentRegB { get { return _strCommentRegB; } set { _strCommentRegB = value; } }
        public string strTagNameRegB { get { return _strTagNameRegB; } set { _strTagNameRegB = value; } }
        public int intIndexTypeB { get { return _intIndexTypeB; } set { _intIndexTypeB = value; } }
        public int intAddressTypeRegB { get { return _intAddressTypeRegB; } set { _intAddressTypeRegB = value; } }
        public int intTagIDRegB { get { return _intTagIDRegB; } set { _intTagIDRegB = value; } }

        /// <summary>
        /// Clickable area of A's address in drawing coordinates, written by Draw and empty until
        /// the first Draw; GetOperandRectList and the hit-test convert it for the zoom level.
        /// </summary>
        private Rectangle _rectAddressOperand1 = new Rectangle();
        /// <summary>
        /// Clickable area of A's tag name; Draw collapses it to zero size while A is a constant.
        /// </summary>
        private Rectangle _rectTagNameOperand1 = new Rectangle();

        /// <summary>
        /// Clickable area of B's address, set by Draw in the right half of the block.
        /// </summary>
        private Rectangle _rectAddressOperand2 = new Rectangle();
        /// <summary>
        /// Clickable area of B's tag name, set below B's address on every Draw.
        /// </summary>
        private Rectangle _rectTagNameOperand2 = new Rectangle();

        /// <summary>
        /// Default operand addresses for a newly placed block; a tag ID of -1 means no project tag
        /// is bound.
        /// </summary>
        public LogAntiLog(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.LOGANTILOG;

            _strAddressRegA = "D00000";
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = 0;
            _intIndexTypeA = 0;
            // -1 for both tag IDs keeps a new block unbound until a tag is assigned or a name
            // lookup succeeds.
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            // Set to an empty string rather than left null, like the tag names below.
            _strConstantRegA = "";
            _floatConstantA = 0;

            _strAddressRegB = "D00002";
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;

            _strTagNameRegA = "";
            _strTagNameRegB = "";
        }

        /// <summary>
        /// Copy constructor; the hit rectangles and font size are not copied and are only set by
        /// the next Draw.
        /// </summary>
        public LogAntiLog(int DrawMode, LogAntiLog obj)
            : base(DrawMode, obj._InstType)
        {
            // Every operand field is copied, including the cached live values, so the copy shows
            // the source's last values until it is refreshed itself.
            ShapeTL = obj.ShapeTL;
            ShapeBR = obj.ShapeBR;
            // The shape ID is taken from the source object instead of being fixed, unlike in the
            // other constructors.
            _shapeID = obj._shapeID;

            _strAddressRegA = obj._strAddressRegA;
            _strCommentRegA = obj._strCommentRegA;
            _intAddressTypeRegA = obj._intAddressTypeRegA;
            _intIndexTypeA = obj._intIndexTypeA;
            _intTagIDRegA = obj._intTagIDRegA;
            _doubleTagValueRegA = obj._doubleTagValueRegA;
            _strConstantRegA = obj._strConstantRegA;
            _floatConstantA = obj._floatConstantA;

            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;
            _doubleTagValueRegB = obj._doubleTagValueRegB;

            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;
        }

        /// <summary>
        /// Geometry-only constructor; the address fields and comments stay null, so code reading
        /// their Length needs them set before use.
        /// </summary>
        public LogAntiLog(int startX, int startY, int endX, int endY)
        {
            // Writes the corner fields directly and implicitly calls the base parameterless
            // constructor, so no draw mode or instruction type is set here.
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;

            // Address type, index type, constants and tag IDs keep their field initializers, all
            // 0, so the tag IDs start at 0 rather than the -1 the other constructors use.
            _doubleTagValueRegA = 0;
            _doubleTagValueRegB = 0;
            _strTagNameRegA = "";
            _strTagNameRegB = "";
            _strConstantRegA = "";

            _shapeID = DrawingObjects.LOGANTILOG;
        }

        /// <summary>
        /// Builds the block from uploaded controller data; tag IDs start at -1 since the upload
        /// carries no tag binding, and constant B is truncated to int.
        /// </summary>
        public LogAntiLog(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;

            _strConstantRegA = "";

            _shapeID = DrawingObjects.LOGANTILOG;
            // Operand strings, address types, index types and constants come straight from the
            // upload record; the comments get the fixed "( A )" and "( B )" labels.
            _strAddressRegA = s_obj.strOprand1;
            _strCommentRegA = "( A )";
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _floatConstantA = s_obj.floatConstant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;
            _doubleTagValueRegA = 0;
            // This replaces the empty value assigned a few lines above with the upload's constant
            // text.
            _strConstantRegA = s_obj.Constant_String;

            _strAddressRegB = s_obj.strOprand2;
            _strCommentRegB = "( B )";
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            // If the upload holds a fractional value, e.g. 3.9, the stored B constant is 3, since
            // the int cast drops the fraction.
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;
            _doubleTagValueRegB = 0;

            _strTagNameRegA = "";
            _strTagNameRegB = "";
        }

        /// <summary>
        /// Paints the block in layers: the debug step fill and breakpoint dot, the outline and
        /// terminal stubs, the caption, then operand A on the left and B on the right, each as a
        /// value above, an address in the middle and a tag name below. Along the way it refreshes
        /// the live values in offline modes, stores the four hit rectangles and the font size, and
        /// overwrites the shared CommonConstants.objLadderOperandInfo. The font, brushes and pen
        /// are disposed at the end.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            int FontSize = 0;
            int x = 0;
            int y = 0;
            int dy1 = 0;
            int dy2 = 0;
            int cellwidth = 0;
            int cellheight = 0;
            // Length in pixels of each terminal stub, and the inset of the outline from the left
            // and right edges.
            int lineoffset = 6;
            string strTagValueRegA = "";
            string strTagValueRegB = "";

            // Only the cell height enters the layout: both terminals sit half a cell below the
            // top, e.g. 20 px for a 40 px cell.
            cellwidth = CommonConstants.objRungManager.CellWidth;
            cellheight = CommonConstants.objRungManager.CellHeight;

            SizeF stringSize;
            Rectangle rect;
            StringFormat rectStringFormat;
            string strShapeName = "";
            string strTagName = "";

            Point pt = new Point();
            Point pt_InputLine = new Point();
            Point pt_Top = new Point();
            Point pt_OutputLine = new Point();

            pt.X = this.Rectangle().X;
            pt.Y = this.Rectangle().Y + (cellheight) / 2;		//Left Input terminal

            // The input stub runs 6 px right from the block's left edge to the outline, which is
            // inset by the same amount.
            pt_InputLine.X = pt.X + lineoffset;
            pt_InputLine.Y = pt.Y;

            // The output stub starts 6 px inside the right edge and ends on it, the same point
            // GetIOPoint returns for 1.
            pt_Top.X = (this.Rectangle().Right) - lineoffset;
            pt_Top.Y = (this.Rectangle().Y + cellheight / 2);

            pt_OutputLine.X = pt_Top.X + lineoffset;
            pt_OutputLine.Y = pt_Top.Y;

            #region "highlight red colour if break point is set"
            // Step and breakpoint markers are drawn only in debug mode and before the block
            // outline so the outline stays visible over the yellow fill.
            if (CommonConstants.g_debugMode > 0)
            {
                Pen objBreakPen = null;
                int dbpointsize = 8;
                int dbpointsize_height = 8;

                Brush objBrush = null;

                objBreakPen = new Pen(Color.Black, 1);
                Point objBreakPoint = new Point();

                Brush objBrushYellow = new SolidBrush(Color.Yellow);
                Brush objBrushRed = new SolidBrush(Color.Red);

                int xx = 0, yy = 0;

                // The step fill is inset 2 px at the top and left, and its width is the shape
                // width minus 2, so it ends at the right edge; e.g. X from 100 to 200 gives a fill
                // from 102 to 200.
                xx = _shapeTL.X + 2;
                yy = _shapeTL.Y + 2;
                int widthlength = _shapeBR.X - _shapeTL.X - 2;
                int heightlength = _shapeBR.Y - _shapeTL.Y - 2;

                // The breakpoint dot is centred horizontally and centred vertically 8 px below the
                // top edge.
                objBreakPoint.X = _shapeTL.X + widthlength / 2 - dbpointsize / 2;
                objBreakPoint.Y = _shapeTL.Y + 8 - dbpointsize_height / 2;

                if(m_bShowStep)
                    pGraphics.FillRectangle(objBrushYellow, xx, yy, widthlength, heightlength);

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(objBreakPen, objBreakPoint.X, objBreakPoint.Y, dbpointsize, dbpointsize_height);
                    pGraphics.FillEllipse(objBrushRed, objBreakPoint.X, objBreakPoint.Y, dbpointsize, dbpointsize_height);
                }

                // Disposed inside the debug block because they are created only while debug mode
                // is on.
                objBrushYellow.Dispose();
                objBrushRed.Dispose();
                objBreakPen.Dispose();
            }
            #endregion
            // This first size is always replaced below; the font size depends only on page scale
            // and the primary screen width, e.g. scale 1.5 on a wider screen gives
            // (int)(1.5*8)=12.
            FontSize = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);
            // The test reads the primary screen's pixel width, not the window's monitor or the
            // Graphics DPI, so the size does not follow the monitor the window is on.
            int ScreenResolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (ScreenResolution <= 800)
            {
                // E.g. page scale 1.0 on an 800-pixel-wide screen gives size 7, and scale 2.0
                // gives 14.
                FontSize = (int)(pGraphics.PageScale * 7);
            }
            else
            {
                FontSize = (int)(pGraphics.PageScale * 8);
            }
            
            // A new font is created on each Draw and disposed at the end of the method.
            Font drawFont = new Font("MS Sans Serif", FontSize);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            Pen pen = null;
            // In offline and online-edit modes the values are pulled from the data-monitor store
            // on each draw; in online mode they arrive through RefreshTagValues instead.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
				case LadderEditorMode.MODE_ONLINE_EDIT:
					// In these modes the outline is always black, and both values are fetched by
					// their address strings whatever the address type; the value text is later
					// blanked for address type 1.
					pen = new Pen(Color.Black, 1);
                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                    break;

                case LadderEditorMode.MODE_ONLINE:
                    // While communication is up, the outline takes the function-block colour, so a
                    // lost link shows as a black outline together with the "!" value text.
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        pen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                    }
                    else
                    {
                        pen = new Pen(Color.Black, 1);
                    }
                    break;
            }

            // The outline is inset 6 px at each side and 2 px at top and bottom, e.g. a 120x40
            // block gets a 108x36 box starting 6 px right and 2 px down.
            pGraphics.DrawRectangle(pen, this.Rectangle().X + lineoffset, this.Rectangle().Y + 2, this.Rectangle().Width - lineoffset * 2,
                                                                            this.Rectangle().Height - 4);
            pGraphics.DrawLine(pen, pt, pt_InputLine);		//Left Input terminal
            pGraphics.DrawLine(pen, pt_Top, pt_OutputLine);		//Right output terminal

            // Instruction types not listed here leave the caption empty.
            switch (InstType)
            {
                case InstructionType.LOG10:
                    strShapeName = "Log 10";
                    break;
                case InstructionType.LOGe:
                    strShapeName = "Log e";
                    break;
                case InstructionType.ANTILOG10:
                    strShapeName = "Antilog 10";
                    break;
                case InstructionType.ANTILOGe:
                    strShapeName = "Antilog e";
                    break;
                case InstructionType.SQRT:
                    strShapeName = "Square root";
                    break;
                case InstructionType.SIN:
                    strShapeName = "Sine";
                    break;
                case InstructionType.COS:
                    strShapeName = "Cosine";
                    break;
                case InstructionType.TAN:
                    strShapeName = "Tangent";
                    break;
            }

            stringSize = pGraphics.MeasureString(strShapeName, drawFont);

            // The caption is centred on the block's middle row, e.g. height 40 and text height 13
            // put its top at Top+20-6 = Top+14.
            y = this.Rectangle().Top + (this.Rectangle().Height / 2) - (System.Convert.ToInt32(stringSize.Height) / 2);
            rect = new Rectangle(_shapeTL.X + 2, y, this.Rectangle().Width, System.Convert.ToInt32(stringSize.Height));
            // This centred format is reused for every later string, so all operand texts are
            // centred within their rectangles.
            rectStringFormat = new StringFormat();
            rectStringFormat.Alignment = StringAlignment.Center;
            rectStringFormat.LineAlignment = StringAlignment.Center;
            pGraphics.DrawString(strShapeName, drawFont, blackBrush, rect, rectStringFormat);

            //Word Addresses

            dy2 = (int)stringSize.Height;

            string strAddress = "";

            // A's middle line is the address with an optional index suffix when the address type
            // is 0, otherwise the formatted constant.
            if (_intAddressTypeRegA == 0)
            {
                if (intIndexTypeA == 0)
                    strAddress = strAddressRegA;
                else
                {
                    switch (intIndexTypeA)
                    {
                        case 1:
                            strAddress = strAddressRegA + " +  I ";
                            break;

                        case 2:
                            strAddress = strAddressRegA + " +  J ";
                            break;

                        case 3:
                            strAddress = strAddressRegA + " +  K ";
                            break;
                    }
                }
            }
            else
            {
                // A constant in A is shown as its formatted float value instead of an address.
                strAddress = FormatTagValueString(4, 1, floatConstantA);
            }
            stringSize = pGraphics.MeasureString(strAddress, drawFont);
            // dy1 is kept for the rows around A's address; it is overwritten later by B's text
            // height.
            dy1 = (int)stringSize.Height;

            // The address row is centred on the same middle line as the caption; A's text
            // rectangle starts 8 px left of the block and is half the width minus 5, e.g. width
            // 120 gives X=Left-8 and width 55, centred at Left+19.
            y = this.Rectangle().Top + (this.Rectangle().Height / 2) - (System.Convert.ToInt32(stringSize.Height) / 2);
            if (_intAddressTypeRegA == 0)
                rect = new Rectangle((this.Rectangle().Left - 8), y, (this.Rectangle().Width / 2 - 5), System.Convert.ToInt32(stringSize.Height));
            else
                rect = new Rectangle((this.Rectangle().Left - 8), y, (this.Rectangle().Width / 2 - 5), System.Convert.ToInt32(stringSize.Height));

            pGraphics.DrawString(strAddress, drawFont, blackBrush, rect, rectStringFormat);

            // Hit rectangles are at least 40 pixels wide so short addresses and empty tag names
            // can still be clicked; the drawn text rectangle keeps its own width.
            if ((int)stringSize.Width < 40)
                stringSize.Width = 40;

            // The stored hit rectangle is centred on the drawn text rectangle and sized to the
            // measured text, e.g. text 30 px wide in a rect at X=100 width 60 gives X=130-20=110,
            // width 40.
            _rectAddressOperand1 = rect;
            x = rect.X + rect.Width / 2;
            _rectAddressOperand1.X = x - ((int)(stringSize.Width)) / 2;
            _rectAddressOperand1.Width = (int)stringSize.Width;

            // The font size is kept so the in-place operand editor can use the same size as the
            // drawn text.
            _intOperandFontSize = FontSize;

            // The shared operand info is overwritten on every draw with operand A of this
            // instruction, making it the last-drawn element's operand.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strAddress;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            // The tag-name row exists only while A holds an address.
            if (_intAddressTypeRegA == 0)
            {
                strTagName = _strTagNameRegA;
                stringSize = pGraphics.MeasureString(strTagName, drawFont);
                rect = new Rectangle((this.Rectangle().Left - 8), y + dy1, (this.Rectangle().Width / 2 - 5), System.Convert.ToInt32(stringSize.Height));

                if ((int)stringSize.Width < 40)
                    stringSize.Width = 40;

                // The tag name is drawn into its hit rectangle itself rather than into the wider
                // half-block rectangle, so the drawn and clickable areas coincide.
                _rectTagNameOperand1 = rect;
                x = rect.X + rect.Width / 2;
                _rectTagNameOperand1.X = x - ((int)(stringSize.Width)) / 2;
                _rectTagNameOperand1.Width = (int)stringSize.Width;

                // The display form comes from GetDisplayTagNameString, while the hit-test and the
                // name lists hand out the stored _strTagNameRegA.
                string strDisplayName = GetDisplayTagNameString(strTagName);
                pGraphics.DrawString(strDisplayName, drawFont, blackBrush, _rectTagNameOperand1, rectStringFormat);
            }
            else
            {
                // With a constant in A no tag name is drawn, so its hit rectangle is collapsed to
                // zero size and can never contain a click point.
                _rectTagNameOperand1.Width = 0;
                _rectTagNameOperand1.Height = 0;
            }

            // No live value is drawn while the operand still holds the default placeholder
            // address.
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                // Online, a lost controller link shows "!" instead of a number; in every other
                // mode the cached value is formatted.
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                        strTagValueRegA = FormatTagValueString(4, 0, _doubleTagValueRegA);
                    else
                        strTagValueRegA = "!";
                }
                else
                {
                    strTagValueRegA = FormatTagValueString(4, 0, _doubleTagValueRegA);
                }

                // Address type 1 means A is a constant, so no live value is shown above it even
                // though the value string was formatted.
                if (_intAddressTypeRegA == 1)
                    strTagValueRegA = "";

                // The value row uses the operand-value colour rather than black.
                stringSize = pGraphics.MeasureString(strTagValueRegA, drawFont);
                // Value text sits one text height above the address line, and the tag name one
                // height below it.
                rect = new Rectangle((this.Rectangle().Left - 8), y - dy1, (this.Rectangle().Width / 2 - 5), System.Convert.ToInt32(stringSize.Height));
                pGraphics.DrawString(strTagValueRegA, drawFont, valueBrush, rect, rectStringFormat);
            }

            //--------------------REGISTER B--------------------------------------------//

            //Word Addresses
            if (intIndexTypeB == 0)
                strAddress = strAddressRegB;
            else
            {
                switch (intIndexTypeB)
                {
                    case 1:
                        strAddress = strAddressRegB + " +  I ";
                        break;

                    case 2:
                        strAddress = strAddressRegB + " +  J ";
                        break;

                    case 3:
                        strAddress = strAddressRegB + " +  K ";
                        break;
                }
            }

            // dy1 now holds B's address height, which positions B's tag-name and value rows.
            stringSize = pGraphics.MeasureString(strAddress, drawFont);
            dy1 = (int)stringSize.Height;

            // B's address row is centred on the same middle line; e.g. width 120 gives a rectangle
            // from Left+75 with width 60, centred at Left+105.
            y = this.Rectangle().Top + (this.Rectangle().Height / 2) - (System.Convert.ToInt32(stringSize.Height) / 2);
            // Operand B is laid out in the right half of the block, offset 15 px past the centre;
            // its tag name and value use a 12 px offset.
            rect = new Rectangle((this.Rectangle().Left + this.Rectangle().Width / 2 + 15), y, (this.Rectangle().Width / 2), System.Convert.ToInt32(stringSize.Height));

            pGraphics.DrawString(strAddress, drawFont, blackBrush, rect, rectStringFormat);

            if ((int)stringSize.Width < 40)
                stringSize.Width = 40;

            // The hit rectangle is centred on B's text rectangle and sized to the measured text,
            // at least 40 px wide, as for A.
            _rectAddressOperand2 = rect;
            x = rect.X + rect.Width / 2;
            _rectAddressOperand2.X = x - ((int)(stringSize.Width)) / 2;
            _rectAddressOperand2.Width = (int)stringSize.Width;

            // Unlike A's, B's tag-name row and rectangle are produced in every case, so its hit
            // rectangle always has a size.
            strTagName = _strTagNameRegB;
            stringSize = pGraphics.MeasureString(strTagName, drawFont);
            rect = new Rectangle((this.Rectangle().Left + this.Rectangle().Width / 2 + 12), y + dy1, (this.Rectangle().Width / 2), System.Convert.ToInt32(stringSize.Height));

            if ((int)stringSize.Width < 40)
                stringSize.Width = 40;

            _rectTagNameOperand2 = rect;
            x = rect.X + rect.Width / 2;
            _rectTagNameOperand2.X = x - ((int)(stringSize.Width)) / 2;
            _rectTagNameOperand2.Width = (int)stringSize.Width;

            string strTagName1 = GetDisplayTagNameString(strTagName);
            pGraphics.DrawString(strTagName1, drawFont, blackBrush, _rectTagNameOperand2, rectStringFormat);

            // The value row follows the same rules as A's: none for the placeholder address, "!"
            // online without a link, and blank for address type 1.
            if (strAddressRegB != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus)
                        strTagValueRegB = FormatTagValueString(4, 0, _doubleTagValueRegB);
                    else
                        strTagValueRegB = "!";
                }
                else
                {
                    strTagValueRegB = FormatTagValueString(4, 0, _doubleTagValueRegB);
                }

                if (_intAddressTypeRegB == 1)
                    strTagValueRegB = "";

                stringSize = pGraphics.MeasureString(strTagValueRegB, drawFont);
                rect = new Rectangle((this.Rectangle().Left + this.Rectangle().Width / 2 + 12), y - dy1, (this.Rectangle().Width / 2), System.Convert.ToInt32(stringSize.Height));
                pGraphics.DrawString(strTagValueRegB, drawFont, valueBrush, rect, rectStringFormat);
            }
            // Releases the per-draw font, brushes and pen created above.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// The field order written here is the file format: ReadInstruction reads the same fields
        /// in the same order and widths, so any change must be made in both methods or every later
        /// instruction in the stream is misread.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // Common block properties come first, then A's group (tag link, address, comment,
            // type, index, float constant), then B's group ending with a DWord constant, and
            // finally both tag names.
            WriteCommonProperties(pFilestream);
            // The tag binding is stored as a direct address derived from the tag ID through the
            // node and tag managers; ReadInstruction turns it back with GetTagIDFromDirectAddress.
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            WriteFloat(pFilestream, _floatConstantA);

            WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);
            WriteWord(pFilestream, _intAddressTypeRegB);
            WriteWord(pFilestream, _intIndexTypeB);
            WriteDWord(pFilestream, _intConstantB);

            // The tag names are appended after both groups, which is why ReadInstruction can stop
            // before them for versions below 2.
            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
        }

        /// <summary>
        /// Mirror of WriteInstruction; fields are read in exactly the order and sizes they were
        /// written, A block first, then B block, then the two tag names.
        /// </summary>
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // Version is consulted only for the trailing tag names; all earlier fields are read
            // unconditionally.
            ReadCommonProperties(pFilestream);
            // A negative result here is retried by tag name further down when the version is 2 or
            // later.
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            _floatConstantA = ReadFloat(pFilestream);

            _intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
            _intIndexTypeB = ReadWord(pFilestream);
            _intConstantB = ReadDWord(pFilestream);

            // Tag names exist in the stream only from version 2 on; older files stop after the B
            // constant, and reading further would consume the next instruction's data.
            if (Version >= 2)
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);
                // A tag ID that could not be resolved from the direct address is looked up again
                // by tag name, so a name match can still bind the operand to a project tag.
                if (_intTagIDRegA < 0)
                    _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
                if (_intTagIDRegB < 0)
                    _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
            }

            // An empty address or the default placeholder address never keeps a tag ID; this runs
            // last so it overrides any ID found above, including the name lookup.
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
        /// Only register A is offered as writable, and only when it holds an address (type 0), not
        /// a constant.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            string strAddress = "";
            CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();

            if (_intAddressTypeRegA == 0)
            {
                objLadderMonitorTagInfo.TagAddress = _strAddressRegA;
                // The entry carries A's current cached value alongside its address.
                objLadderMonitorTagInfo.value = _doubleTagValueRegA;
                // The operand type, data type and size numbers match those the read list uses for
                // each word.
                objLadderMonitorTagInfo.OperandType = 1;
                objLadderMonitorTagInfo.DataType = 4;
                objLadderMonitorTagInfo.InstType = _InstType;
                objLadderMonitorTagInfo.DataSize = 1;
                // An address already in the list is not added again, so blocks sharing A's address
                // contribute one entry.
                if (!IsTagAddressExists_WriteTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);
            }
        }

        /// <summary>
        /// Builds the monitor read list: for each operand with address type 0, it adds the
        /// operand's address and the following address, each with value 0 and skipped when already
        /// present. A constant operand adds nothing.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            string strAddress = "";
            CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo;
            if (_intAddressTypeRegA == 0)
            {
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegA;
                objLadderMonitorTagInfo.value = 0;
                objLadderMonitorTagInfo.OperandType = 1;
                objLadderMonitorTagInfo.DataSize = 1;
                objLadderMonitorTagInfo.DataType = 4;
                objLadderMonitorTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);

                // DataSize is set to 1 just above, so this branch always runs and every register
                // operand also requests the following address, giving the two words a 4-byte value
                // spans.
                if (objLadderMonitorTagInfo.DataSize == 1)
                {
                    // The second word of the 4-byte operand is monitored as its own entry so both
                    // halves arrive in the read list; duplicates are skipped by the existence
                    // check.
                    strAddress = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegA);

                    objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                    objLadderMonitorTagInfo.TagAddress = strAddress;
                    objLadderMonitorTagInfo.value = 0;
                    objLadderMonitorTagInfo.OperandType = 1;
                    objLadderMonitorTagInfo.DataType = 4;
                    objLadderMonitorTagInfo.DataSize = 1;
                    objLadderMonitorTagInfo.InstType = _InstType;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                        objArrayList.Add(objLadderMonitorTagInfo);
                }
            }

            // Register B is added to the read list only when its address type is 0, the same rule
            // used for register A.
            if (_intAddressTypeRegB == 0)
            {
                // B's pair of addresses follows the same steps as A's, so up to four entries are
                // added per block.
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegB;
                objLadderMonitorTagInfo.value = 0;
                objLadderMonitorTagInfo.OperandType = 1;
                objLadderMonitorTagInfo.DataSize = 1;
                objLadderMonitorTagInfo.DataType = 4;
                objLadderMonitorTagInfo.InstType = _InstType;
                if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                    objArrayList.Add(objLadderMonitorTagInfo);

                if (objLadderMonitorTagInfo.DataSize == 1)
                {
                    strAddress = GetNextConsecativeAddressFor4BytesOperand(_strAddressRegB);

                    objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                    objLadderMonitorTagInfo.TagAddress = strAddress;
                    objLadderMonitorTagInfo.value = 0;
                    objLadderMonitorTagInfo.OperandType = 1;
                    objLadderMonitorTagInfo.DataType = 4;
                    objLadderMonitorTagInfo.DataSize = 1;
                    objLadderMonitorTagInfo.InstType = _InstType;
                    if (!IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress))
                        objArrayList.Add(objLadderMonitorTagInfo);
                }
            }
        }

        /// <summary>
        /// Live values are matched by exact address string; both registers are updated if they
        /// share the address.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            // string.Equals compares exactly and case-sensitively, and address type is ignored.
            // The second-word addresses from the read list match neither register, so their
            // updates change nothing here unless they equal the other operand's address.
            string strAddress = "";

            strAddress = _strAddressRegA;
            if (strAddress.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }

            strAddress = _strAddressRegB;
            if (strAddress.Equals(strTagAddress))
            {
                _doubleTagValueRegB = NewTagValue;
            }
        }

        /// <summary>
        /// Tests the stored rectangles in order: A address, A tag name, B address, then B tag name,
        /// the last one checked even after a match. On a hit it fills in the operand number, field
        /// type, text, font size and a zoom-converted rectangle and returns true; on a miss the
        /// info is left unchanged.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool bOperandFound = false;
            int fieldtype = 0;
            int noperand = 0;
            string strOperandText = "";

            int OperandType = 0;
            Rectangle rectOperand = new Rectangle();
            // pt is compared with the rectangles as Draw stored them; only the matched rectangle
            // is converted with GetZoomFromActual.
            if (_rectAddressOperand1.Contains(pt))
            {
                noperand = 0;
                fieldtype = 0;
                OperandType = _intAddressTypeRegA;
                rectOperand = _rectAddressOperand1;

                // For a constant, the text is the formatted constant, the same string Draw shows,
                // so the editor starts from it.
                if (OperandType == 0)
                    strOperandText = _strAddressRegA;
                else
                    strOperandText = FormatTagValueString(4, 1, floatConstantA);
                bOperandFound = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                noperand = 0;
                fieldtype = 1;
                rectOperand = _rectTagNameOperand1;
                strOperandText = _strTagNameRegA;
                bOperandFound = true;
            }
            else if (_rectAddressOperand2.Contains(pt))
            {
                fieldtype = 0;
                noperand = 1;
                rectOperand = _rectAddressOperand2;
                strOperandText = _strAddressRegB;
                bOperandFound = true;
            }

            // This test is a plain if, not an else-if, so a point inside the B tag-name rectangle
            // overrides any earlier match; OperandType is not set in the B branches and stays 0.
            if (_rectTagNameOperand2.Contains(pt))
            {
                fieldtype = 1;
                noperand = 1;
                rectOperand = _rectTagNameOperand2;
                strOperandText = _strTagNameRegB;
                bOperandFound = true;
            }

            if (bOperandFound)
            {
                // Field type 0 means the address or constant and 1 the tag name; operand number 0
                // is A and 1 is B.
                objLadderOperandInfo.intFieldType = fieldtype;
                objLadderOperandInfo.intOperandNumber = noperand;
                objLadderOperandInfo.intOperandType = OperandType;
                objLadderOperandInfo.strOperandText = strOperandText;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
                Point objTLPoint = new Point(rectOperand.X, rectOperand.Y);
                // Both corners are converted, and the width and height are taken as their
                // difference, so the returned size follows the zoom as the corners do.
                objTLPoint = GetZoomFromActual(objTLPoint);
                Point objBRPoint = new Point(rectOperand.Right, rectOperand.Bottom);
                objBRPoint = GetZoomFromActual(objBRPoint);
                int intwidth = objBRPoint.X - objTLPoint.X;
                int intheight = objBRPoint.Y - objTLPoint.Y;

                objLadderOperandInfo.objOperandTextRect.X = objTLPoint.X;
                objLadderOperandInfo.objOperandTextRect.Y = objTLPoint.Y;
                objLadderOperandInfo.objOperandTextRect.Width = intwidth;
                objLadderOperandInfo.objOperandTextRect.Height = intheight;

                return true;
            }

            return false;
        }

        /// <summary>
        /// For operand A, operand type decides between address/tag-name edit and a constant edit;
        /// Convert.ToSingle throws on text that is not a number.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // Operand number and field type come from the hit-test's output; operand numbers other
            // than 0 and 1 change nothing.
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
                    _floatConstantA = Convert.ToSingle((objLadderOperandInfo.strOperandText));
            }
            else if (objLadderOperandInfo.intOperandNumber == 1)
            {
                // B has no constant edit, so its operand type in the info is not consulted.
                if (objLadderOperandInfo.intFieldType == 0)
                    _strAddressRegB = objLadderOperandInfo.strOperandText;
                else
                    _strTagNameRegB = objLadderOperandInfo.strOperandText;
            }
        }

        public override bool Is_Instruction_OperandSupported()
        {
            // Reports support unconditionally, whatever the instruction type.
            return true;
        }

        /// <summary>
        /// Only positive IDs are resolved, so -1 and 0 leave the stored tag names unchanged.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            // Each register is resolved on its own, and a name is set even while A holds a
            // constant.
            if (_intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);

            if (_intTagIDRegB > 0)
                _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
        }

        /// <summary>
        /// Unknown field type or operand number leaves an empty rectangle, still returned as found.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle objRect = new Rectangle();

            // The point argument is not used; the rectangle is picked by field type and operand
            // number, e.g. field type 1 and operand 0 give A's tag-name rectangle, which is
            // zero-sized while A is a constant.
            if (objLadderOperandInfo.intFieldType == 0)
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
            else if (objLadderOperandInfo.intFieldType == 1)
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

            // The chosen rectangle is converted corner by corner with GetZoomFromActual, as in the
            // hit-test.
            Point objTLPoint = new Point(objRect.X, objRect.Y);
            objTLPoint = GetZoomFromActual(objTLPoint);
            Point objBRPoint = new Point(objRect.Right, objRect.Bottom);
            objBRPoint = GetZoomFromActual(objBRPoint);
            int intwidth = objBRPoint.X - objTLPoint.X;
            int intheight = objBRPoint.Y - objTLPoint.Y;

            objLadderOperandInfo.objOperandTextRect.X = objTLPoint.X;
            objLadderOperandInfo.objOperandTextRect.Y = objTLPoint.Y;
            objLadderOperandInfo.objOperandTextRect.Width = intwidth;
            objLadderOperandInfo.objOperandTextRect.Height = intheight;
            return true;
        }

        /// <summary>
        /// The A tag-name rectangle is left out for constant A, matching its collapse to zero size
        /// in Draw.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            Rectangle objrect = new Rectangle();

            // Entries are added in the order A address, A tag name, B address, B tag name, so the
            // list grows by 3 entries for a constant A and by 4 otherwise.
            objrect = _rectAddressOperand1;
            // Rectangle is a struct, so the stored hit rectangle is copied into objrect and stays
            // unchanged when GetActualRectForZoomLevel converts the copy.
            GetActualRectForZoomLevel(ref objrect);
            objRectList.Add(objrect);

            if (_intAddressTypeRegA == 0)
            {
                objrect = _rectTagNameOperand1;
                GetActualRectForZoomLevel(ref objrect);
                objRectList.Add(objrect);
            }

            objrect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref objrect);
            objRectList.Add(objrect);

            objrect = _rectTagNameOperand2;
            GetActualRectForZoomLevel(ref objrect);
            objRectList.Add(objrect);
        }

        public override void GetInstructionList(ref ArrayList objList)
        {
            // One entry per instruction type, with 2 bytes and the enum name as text, e.g. SQRT
            // gives "SQRT"; IsInstructionPresent keeps types already listed from being added
            // again.
            CommonConstants.LadderInstructionListInfo objInstInfoNew = new CommonConstants.LadderInstructionListInfo();
            objInstInfoNew.intBytes = 2;
            objInstInfoNew.InstType = _InstType;
            objInstInfoNew.Instruction_Name = Convert.ToString(_InstType);
            if (!IsInstructionPresent(objList, objInstInfoNew))
                objList.Add(objInstInfoNew);
        }

        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            // Only A is reported, and only as an address. Add 0 collects unique entries for the
            // named instruction type into objList; Add 1 puts every match into objFindList without
            // a duplicate check; other values add nothing.
            if (intAddressTypeRegA == 0)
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
                    if (!IsOperandPresent(objList, objInfo))
                    {
                        // InstructionName is compared with the enum name, e.g. "LOG10".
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

        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            // Addresses are compared regardless of address type, so a constant operand whose
            // stored address string matches also counts as a use.
            if (_strAddressRegA == strAddress)
                return true;
            else if (_strAddressRegB == strAddress)
                return true;

            return false;
        }

        /// <summary>
        /// The else-if means register B is never checked when A's ID matches, even if A is a
        /// constant.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            // E.g. with A bound to tag 5 as a constant and B bound to tag 5 as an address, a query
            // for 5 enters the A branch, fails its type test and returns false.
            if (intTagIDRegA == TagID)
            {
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
        /// Converted tag IDs are replaced with the conversion defaults; the address is taken only
        /// when it is exactly 6 characters, and each change is logged with the old name.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung,int line)
        {
            string strOldName;
            // The old name is looked up before any change, so the log shows it next to the
            // resulting name.
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                // Each default is applied on its own: the ID only if positive, the address only if
                // exactly 6 characters, e.g. "D00010", and the name only if not empty.
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;

                // The message is logged even when no default applied, in which case the name shown
                // is the unchanged one.
                Conversion_LogMessage(strName, strOldName, _strTagNameRegA,rung,line);
            }
            // B is handled the same way, independently of A, and neither register's address type
            // is checked.
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0)
                    intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6)
                    _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0)
                    _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;

                Conversion_LogMessage(strName, strOldName, _strTagNameRegB,rung,line);
            }
        }

        /// <summary>
        /// Every operand that matches the old address is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress,string strNewAddress,string strNewName)
        {
            // Both registers are compared independently, regardless of address type, and the tag
            // name is replaced together with the address.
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
        /// An operand is undefined when it is an address that is empty or still the default
        /// placeholder; constants always count as defined.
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

            // B is reached only when A passed, and it follows the same rules.
            if (_intAddressTypeRegB == 0)
            {
                if (_strAddressRegB.Length == 0)
                    return false;

                if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                    return false;
            }

            return true;
        }

        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objInfo;
            // Lists A and then B, each only while its address type is 0, with its address, tag
            // name and operand number; IsOperandExists filters out entries already listed.
            if (intAddressTypeRegA == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = strAddressRegA;
                objInfo.strOperandName = strTagNameRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }

            if (_intAddressTypeRegB == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = strAddressRegB;
                objInfo.strOperandName = strTagNameRegB;
                objInfo.intOperandNumber = 1;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }
        }

        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            // NoOfBytes is not used; both registers take the same ID when their addresses match,
            // and constant operands are never bound.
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

        /// <summary>
        /// Binds A to a tag only while A holds the placeholder address and its tag name matches,
        /// and only if the new address passes validation.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            if (intAddressTypeRegA == 0)
            {
                if (strAddressRegA == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegA == strName)
                    {
                        if (IsAddressValid(strAddress, 0))
                        {
                            intTagIDRegA = TagID;
                            // Once A's address is replaced, it no longer equals the placeholder,
                            // so later calls leave A alone; B is never bound by this method.
                            strAddressRegA = strAddress;
                        }
                    }
                }
            }
        }

        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objInfo;
            // Same rules as GetOperandAddressList, but each entry's text is the tag name rather
            // than the address.
            if (intAddressTypeRegA == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = strTagNameRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }
            if (_intAddressTypeRegB == 0)
            {
                objInfo = new CommonConstants.LadderOperandInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = strTagNameRegB;
                objInfo.intOperandNumber = 1;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                if (!IsOperandExists(objList, objInfo))
                    objList.Add(objInfo);
            }
        }

        /// <summary>
        /// Type 0 matches the A address, any other type the A tag name; register B is never
        /// searched.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            Rectangle objRect;
            // Found rectangles are copies converted with GetActualRectForZoomLevel; a constant A,
            // or a mismatch, adds nothing.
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

        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool bFound = false;

            // Only A is searched, the address first and the tag name only if the address did not
            // match; a constant A, or any text in B, never matches. The flags are passed to Find
            // unchanged.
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
        /// MatchCount is shared across instructions so that only the pos-th match overall is
        /// replaced; this returns true only for that one.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            // Matching here is exact equality, unlike Find_In_Instruction, which goes through Find
            // with flags. E.g. pos 3 with MatchCount arriving at 2 replaces this operand; arriving
            // at 3, it is counted as 4 and left alone.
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
            return false;
        }

        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objInfo;

            // Unlike GetOperandAddressList, there is no duplicate filter, so A and B are both
            // added even when their addresses are equal; each entry also carries the object ID.
            if (intAddressTypeRegA == 0)
            {
                objInfo = new CommonConstants.LadderTagAddressInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = strAddressRegA;
                objInfo.intOperandNumber = 0;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                objInfo.intObjectID = (int)ObjectID;
                objList.Add(objInfo);
            }

            if (_intAddressTypeRegB == 0)
            {
                objInfo = new CommonConstants.LadderTagAddressInfo();
                objInfo.intOperandType = 1;
                objInfo.strOperandText = strAddressRegB;
                objInfo.intOperandNumber = 1;
                objInfo.intShapeID = (int)_shapeID;
                objInfo.InstType = _InstType;
                objInfo.intBytes = 2;
                objInfo.intObjectID = (int)ObjectID;
                objList.Add(objInfo);
            }
        }

        /// <summary>
        /// 0 returns the left input point and 1 the right output point, both at half a cell height;
        /// any other value falls back to the input point.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            // Both points are half a cell below the top, the same stub ends that Draw paints, e.g.
            // Top+20 for a 40 px cell.
            int cellwidth = CommonConstants.objRungManager.CellWidth;
            int cellheight = CommonConstants.objRungManager.CellHeight;

            Point pt = new Point();
            Point pt_Far = new Point();

            pt.X = this.Rectangle().X;
            pt.Y = this.Rectangle().Y + (cellheight) / 2;

            pt_Far.X = this.Rectangle().Right;
            pt_Far.Y = this.Rectangle().Y + (cellheight) / 2;

            switch (Which)
            {
                case 0:
                    return pt;
                case 1:
                    return pt_Far;
                default:
                    return pt;
            }
        }

    }
}
