/*
 * Models a flip-flop ladder instruction with a single operand: an address, a tag name, a tag ID
 * and a comment. Draw renders the box with its S, Q and R connectors, the caption, the address and
 * the tag name. It also records where the address and name text sit, and later hit-testing,
 * zoom-rectangle and in-place edit calls read those rectangles, so they are empty until the
 * instruction has been drawn once. WriteInstruction and ReadInstruction store the operand in one
 * fixed order. The tag-list, refresh, find/replace and conversion methods let the editor and the
 * PLC monitor read and rewrite the same address, name and tag ID fields through shared
 * CommonConstants state.
 */
using Microsoft.VisualBasic;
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
    /// Flip-flop shape drawn as a box with set (S), reset (R) and output (Q) connectors. Its one
    /// operand (register A) is kept as an address, tag name, tag ID and comment.
    /// </summary>
    [Serializable]
    public class FlipFlopInstruction : LadderInstruction
    {
        /// <summary>
        /// Last known value of the operand. In offline and online-edit modes Draw reloads it from
        /// the data monitor; RefreshTagValues sets it from live data. Draw shows it in parentheses
        /// next to the address, and GetWritableTagAddressList passes it on.
        /// </summary>
        private double _doubleTagValueRegA;
        /// <summary>
        /// Operand address. An empty string or CommonConstants.strDefaultTagAddress counts as
        /// undefined, both in IsOperandDefined and when ReadInstruction clears the tag ID.
        /// </summary>
        private string _strAddressRegA;
        private string _strCommentRegA;
        private string _strTagNameRegA;
        /// <summary>
        /// Tag ID linked to the operand; -1 means no tag is linked. Only positive IDs are resolved
        /// to a name in SetLAdderInstructionsTagNamesFromTagID.
        /// </summary>
        private int _intTagIDRegA;
        private int _intIndexType;
        /// <summary>
        /// Text height used by the last Draw, reported to the in-place operand editor so it can
        /// match the drawn font.
        /// </summary>
        private int _intOperandFontSize;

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
        public string strTagNameRegA { get => _strTagNameRegA; set => _strTagNameRegA = value; }
        public int intTagIDRegA { get => _intTagIDRegA; set => _intTagIDRegA = value; }
        public int intIndexType { get => _intIndexType; set => _intIndexType = value; }

        //Dimension text rectangle to zero
        private Rectangle _rectAddressOperand2 = new Rectangle();
        /// <summary>
        /// Hit areas for the address text and the tag-name text, captured by Draw in drawing
        /// coordinates. Hit-testing and list methods convert them with the zoom helpers; until Draw
        /// runs they are empty and contain no point.
        /// </summary>
        private Rectangle _rectTagNameOperand2 = new Rectangle();
        /// <summary>
        /// Creates a new flip-flop at the given corners with the default address "B00001", a fixed
        /// comment and no linked tag (ID -1, empty name).
        /// </summary>
        public FlipFlopInstruction(int DrawMode, Point ptTL, Point ptBR, InstructionType Type) : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.FLIP_FLOP_INSTRUCTION;
            _strAddressRegA = "B00001";
            _strCommentRegA = "( FlipFlop )";

            _intTagIDRegA = -1;
            _intIndexType = 0;
            _doubleTagValueRegA = 0;
            _strTagNameRegA = "";
        }
        /// <summary>
        /// Copy constructor: copies geometry, indirect-address data and all operand fields. The
        /// operand hit rectangles and font size are not copied, so the copy has no clickable
        /// operand areas until it is drawn.
        /// </summary>
        public FlipFlopInstruction(int DrawMode, FlipFlopInstruction objCIS) : base(DrawMode, objCIS._InstType)
        {
            ShapeTL = objCIS.ShapeTL;
            ShapeBR = objCIS.ShapeBR;
            _shapeID = DrawingObjects.FLIP_FLOP_INSTRUCTION;

            ShapeIdirectAddressTagID = objCIS.ShapeIdirectAddressTagID;
            ShapeIndirectAddressTag = objCIS.ShapeIndirectAddressTag;

            _strAddressRegA = objCIS._strAddressRegA;
            _strCommentRegA = objCIS._strCommentRegA;
            _strTagNameRegA = objCIS._strTagNameRegA;

            _intTagIDRegA = objCIS._intTagIDRegA;
            _intIndexType = objCIS._intIndexType;
            _doubleTagValueRegA = objCIS._doubleTagValueRegA;
        }

        /// <summary>
        /// Sets only the corners, Z level, value and an empty tag name, and leaves the address and
        /// comment unassigned. Callers set strAddressRegA before anything reads its Length or
        /// compares it.
        /// </summary>
        public FlipFlopInstruction(int startX, int startY, int endX, int endY)
        {
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _doubleTagValueRegA = 0;
            _shapeID = DrawingObjects.FLIP_FLOP_INSTRUCTION;
            _strTagNameRegA = "";
        }
        /// <summary>
        /// Takes the operand address and index type from the arguments and uses the comment "(
        /// Operand A )". The tag starts unlinked (ID -1, empty name). The preset-register arguments
        /// are not stored by this constructor.
        /// </summary>
        public FlipFlopInstruction(int DrawMode, Point ptTL, Point ptBR, InstructionType Type, int AddressTypePresetReg, string TagAddressPresetReg, int PresetConstant, int intIndexType, string strAddressRegA) : 
                                    base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.FLIP_FLOP_INSTRUCTION;

            _strAddressRegA = strAddressRegA;
            _strCommentRegA = "( Operand A )";

            _intTagIDRegA = -1;
            _intIndexType = intIndexType;
            _doubleTagValueRegA = 0;
            _strTagNameRegA = "";
        }
        /// <summary>
        /// Paints the instruction and records its operand hit areas. With Rectangle() at X=100,
        /// Y=50, width 80, height 60 and cellHeight 30, the set stub runs (100,65)-(106,65), the
        /// output stub (174,65)-(180,65), the reset stub (100,95)-(106,95), and the body box is
        /// drawn at (106,52) with size 68x56.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            int txtHeight = 0;
            int xTxt = 0;
            int yTxt = 0;
            int cellWidth = 0;
            int cellHeight = 0;
            int xOffset = 0;
            int yOffset = 0;
            int intJMPSize = 0;
            int disPad = 6;
            string strBruteValF;
            string strBruteValR = "";
            string strTagName = "";

            cellWidth = CommonConstants.objRungManager.CellWidth;
            cellHeight = CommonConstants.objRungManager.CellHeight;

            //Test Changes
            Point LeftElementTL = default;
            Point LeftElementBR = default;

            Point RightElementTL = default;
            Point RightElementBR = default;

            Point MiddleTopElementTL = default;
            Point MiddleTopElementBR = default;

            // Set and output stubs sit at the middle of the first cell row (top + cellHeight/2),
            // and each is disPad pixels long at its edge of the shape.
            LeftElementTL.X = Rectangle().X;
            LeftElementTL.Y = Rectangle().Y + cellHeight / 2;
        
            LeftElementBR.X = LeftElementTL.X + disPad;
            LeftElementBR.Y = LeftElementTL.Y;

            RightElementTL.X = Rectangle().Right - disPad;
            RightElementTL.Y = Rectangle().Y + cellHeight / 2;

            RightElementBR.X = Rectangle().Right;
            RightElementBR.Y = RightElementTL.Y;

            // Despite the "MiddleTop" name, this third stub is on the left edge, half a cell above
            // the bottom, and is where the R (reset) input attaches.
            MiddleTopElementTL.X = Rectangle().X;
            MiddleTopElementTL.Y = Rectangle().Bottom - cellHeight / 2;

            MiddleTopElementBR.X = MiddleTopElementTL.X + disPad;
            MiddleTopElementBR.Y = MiddleTopElementTL.Y;

            // Connector labels S, Q and R. strBruteValR is later reused for the value text and
            // strTagName for the displayed tag name.
            strBruteValF = "S";
            strBruteValR = "Q";
            strTagName = "R";
            string strAdd = "Flip-Flop";
            //Test Changes....

            //Debug print of rectangle info
            if (CommonConstants.g_debugMode>0)
            {
                // Debug overlay. A current step fills the shape, inset 2 px, in yellow. A
                // breakpoint draws a red 8x8 circle centred horizontally and 8 px above the
                // vertical middle.
                Pen debugPen = null;
                int intRectWidth = 8;
                int intRectHeight = 8;

                debugPen = new Pen(Color.Black, 1);
                Point pt = new Point();

                Brush brush1 = new SolidBrush(Color.Yellow);
                Brush brush2 = new SolidBrush(Color.Red);

                int xS = _shapeTL.X + 2;
                int yS = _shapeTL.Y + 2;
                int wW = _shapeBR.X - _shapeTL.X - 2;
                int wH = _shapeBR.Y - _shapeTL.Y - 2;

                pt.X = _shapeTL.X + wW / 2 - intRectWidth / 2;
                pt.Y = _shapeTL.Y + wH / 2 - intRectHeight / 2 - 8;

                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(brush1, xS, yS, wW, wH);
                }
                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(debugPen, pt.X, pt.Y, intRectWidth, intRectHeight);
                    pGraphics.FillEllipse(brush2, pt.X, pt.Y, intRectWidth, intRectHeight);
                }
                brush1.Dispose();
                brush2.Dispose();
                debugPen.Dispose();
            }
            //End Debug print

            //Scale Stuff
            {
                txtHeight = (int)(pGraphics.PageScale * 10.0f) - (int)(2.0f * pGraphics.PageScale);
            }
            // Text height follows the primary screen width. Wider than 800 px gives 8 x PageScale,
            // otherwise 7 x PageScale, truncated to int. For example, PageScale 1.5 gives 12 or 10
            // (10.5 truncated).
            int Mainx = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (Mainx > 800)
            {
                txtHeight = (int)(pGraphics.PageScale * 8.0f);
                intJMPSize = 40;
            }
            else
            {
                txtHeight = (int)(pGraphics.PageScale * 7.0f);
                intJMPSize = 35;
            }

            // txtHeight is passed as the font's em size, so every label and operand in this shape
            // shares one size.
            Font drawFont = new Font("MS Sans Serif", txtHeight);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush valueBrush = new SolidBrush(CommonConstants.ColorOperandVale);
            Pen pen = null;
            // pen is only created for these three modes, so Draw expects ActiveLadderMode to be
            // one of them. Offline and online-edit also pull the operand value from the data
            // monitor on every repaint. Online uses the function-block colour only while PLC
            // communication is up.
            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:
                    {
                        pen = new Pen(Color.Black, 1);
                        //'' Get Tags Value from the data monitor
                        _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                        break;
                    }
                case LadderEditorMode.MODE_ONLINE:
                    {
                        if (CommonConstants.bPlcCommunicationStatus)
                            pen = new Pen(CommonConstants.ColorFunctionBlock, 1);
                        else
                            pen = new Pen(Color.Black, 1);

                        break;
                    }
            }
            // Body box is inset by disPad on both sides and 2 px top and bottom, so the stubs
            // drawn next connect to its edges.
            pGraphics.DrawRectangle(pen, Rectangle().X + disPad, Rectangle().Y + 2, Rectangle().Width - disPad * 2, Rectangle().Height - 4);
            pGraphics.DrawLine(pen, LeftElementTL, LeftElementBR);
            pGraphics.DrawLine(pen, RightElementTL, RightElementBR);

            pGraphics.DrawLine(pen, MiddleTopElementTL, MiddleTopElementBR);

            //Center the caption in the box
            SizeF strSize = pGraphics.MeasureString(strAdd, drawFont);
            // Centres the caption vertically, with top = shape top + height/2 - text height/2. The
            // box-wide rectangle is shifted 3 px left of the shape and centred horizontally by
            // drawFormat.
            yTxt = Rectangle().Top + Rectangle().Height/2 - Convert.ToInt32(strSize.Height) /2;
            Rectangle rect = new Rectangle(_shapeTL.X - 3, yTxt, Rectangle().Width, Convert.ToInt32(strSize.Height));
            //Text alignment is determined by the StringFormat object.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            pGraphics.DrawString(strAdd, drawFont, blackBrush, rect,drawFormat);

            // S is drawn just right of the set stub's end and vertically centred on it.
            pGraphics.DrawString(strBruteValF, drawFont, blackBrush, LeftElementBR.X, LeftElementTL.Y - Convert.ToInt32(strSize.Height) / 2);

            //Q at the right connector, R at the reset connector
            strSize = pGraphics.MeasureString(strTagName, drawFont);
            // Q is right-aligned against the output stub. The offset uses the width measured for
            // "R", not for "Q".
            pGraphics.DrawString(strBruteValR, drawFont, blackBrush, RightElementTL.X - Convert.ToInt32(strSize.Width), RightElementTL.Y - Convert.ToInt32(strSize.Height) / 2);

            // R is drawn just right of the reset stub's end.
            pGraphics.DrawString(strTagName, drawFont, blackBrush, MiddleTopElementBR.X, MiddleTopElementTL.Y - Convert.ToInt32(strSize.Height) / 2);
            //Operand 1 Address
            strSize = pGraphics.MeasureString(_strAddressRegA, drawFont);
            // Address row: a box-wide rectangle 10 px left of the shape at top + cellHeight/10,
            // with the text centred in it.
            rect = new Rectangle(this.Rectangle().Left - 10, (this.Rectangle().Top + cellHeight/10), Rectangle().Width, Convert.ToInt32(strSize.Height));
            pGraphics.DrawString(_strAddressRegA, drawFont, blackBrush, rect,drawFormat);

            //Save_Position for Edit By User
            _rectAddressOperand2 = rect;
            // The stored hit rectangle is narrowed to the measured text width, centred on the same
            // midpoint. For example, rect X=90 and width 80 give centre 130; with text width 40
            // the hit area becomes X=110, width 40.
            xTxt = rect.X + rect.Width / 2;
            _rectAddressOperand2.X = xTxt - (int)strSize.Width / 2;
            _rectAddressOperand2.Width = (int)strSize.Width;
            _intOperandFontSize = txtHeight;
            //'Save Required for Edit by User
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;
            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = _strAddressRegA;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand2;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
            CommonConstants.objLadderOperandInfo.intOperandType = 0;
            //'
            //Operand 2 Address
            strSize = pGraphics.MeasureString(_strTagNameRegA, drawFont);
            rect = new Rectangle(this.Rectangle().Left - 10,(this.Rectangle().Top + cellHeight/3 + 3), Rectangle().Width, Convert.ToInt32(strSize.Height));
            if ((int)strSize.Width < 40)
                strSize.Width = 40;

            //Save_Position for Edit By User
            _rectTagNameOperand2 = rect;
            xTxt = rect.X + rect.Width / 2;
            _rectTagNameOperand2.X = xTxt - (int)strSize.Width / 2;
            _rectTagNameOperand2.Width = (int)strSize.Width;

            // The name is drawn in the display form from GetDisplayTagNameString, centred in the
            // full-width row rectangle rather than the narrowed hit rectangle.
            strTagName = GetDisplayTagNameString(_strTagNameRegA);

            pGraphics.DrawString(strTagName, drawFont, blackBrush, rect, drawFormat);
            //Output 1 Address
            if (_strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                // The value is shown only when an address is assigned. Online without PLC
                // communication it reads "( ! )". Otherwise it shows "( value )" built from
                // _doubleTagValueRegA.
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    //'' Get Tags Value from the Associated PLC
                    if (CommonConstants.bPlcCommunicationStatus)
                    {
                        strBruteValR = "( ";
                        strBruteValR += FormatTagValueString(0, 0, _doubleTagValueRegA);
                        strBruteValR += " )";
                    }
                    else
                    {
                        strBruteValR = "( ";
                        strBruteValR += "!";
                        strBruteValR += " )";
                    }
                }
                else
                {
                    strBruteValR = "( ";
                    strBruteValR += FormatTagValueString(0, 0, _doubleTagValueRegA);
                    strBruteValR += " )";
                }
                strSize = pGraphics.MeasureString(strBruteValR, drawFont);
                // The value box starts disPad pixels before the right end of the address hit area
                // and is widened by the same amount, so it sits immediately after the address text
                // on the same row.
                rect = new Rectangle(_rectAddressOperand2.X + _rectAddressOperand2.Width - disPad,
                                    (this.Rectangle().Top + cellHeight/10),
                                    Convert.ToInt32(strSize.Width) + disPad,
                                    Convert.ToInt32(strSize.Height));

                pGraphics.DrawString(strBruteValR, drawFont, valueBrush, rect, drawFormat);
            }
            // Releases every GDI object created in this call.
            drawFont.Dispose();
            blackBrush.Dispose();
            valueBrush.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Returns a connection point by index: 0 is the set input, 1 the reset input half a cell
        /// above the bottom, 2 the output, 3 the left edge at the vertical centre, and any other
        /// value falls back to 0. With Y=50, height 60 and cellHeight 30, index 0 gives Y=65, index
        /// 1 Y=95 and index 3 Y=80.
        /// </summary>
        public Point GetCounterIOPoint(int Which)
        {
            int cellWidth = 0;
            int cellHeight = 0;

            cellWidth = CommonConstants.objRungManager.CellWidth;
            cellHeight = CommonConstants.objRungManager.CellHeight;
            Point TopLeft = default;
            Point RightRung = default;
            TopLeft.X = Rectangle().X;
            TopLeft.Y = Rectangle().Y + cellHeight/2;

            RightRung.X = Rectangle().Right;
            RightRung.Y = Rectangle().Y + cellHeight/2;

            Point MiddleBottom = default;
            MiddleBottom.X = Rectangle().X;
            MiddleBottom.Y = Rectangle().Bottom - cellHeight/2;

            Point MiddleTop = default;
            MiddleTop.X = Rectangle().X;
            MiddleTop.Y = Rectangle().Y + Rectangle().Height/2;

            switch (Which)
            {
                case 0:
                    {
                        return TopLeft;
                    }
                case 1:
                    {
                        return MiddleBottom;
                    }
                case 2:
                    {
                        return RightRung;
                    }
                case 3:
                    {
                        return MiddleTop;
                    }
                default:
                    {
                        return TopLeft;
                    }
            }
        }
        /// <summary>
        /// Writes the common properties, the tag as a direct address, then address, comment and tag
        /// name. ReadInstruction reads them back in this same order.
        /// </summary>
        public override void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            WriteCommonProperties(pFilestream);
            WriteTagDirectAddressFromTagID(_intTagIDRegA,pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            WriteStringToFile(pFilestream, _strTagNameRegA);
        }

        /// <summary>
        /// Reads in the order WriteInstruction wrote. The tag name exists only in Version 2 and
        /// later; older files keep the name set by the constructor.
        /// </summary>
        public override void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            ReadCommonProperties(pFilestream);
            // Tag ID is resolved from the stored direct address. When that fails (negative), a
            // Version 2 file falls back to looking the name up in the selected project.
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            if (Version >= 2)
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                if (_intTagIDRegA < 0) _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
            }
            //Temp Fix
            if (_strAddressRegA.Length == 0) _intTagIDRegA = -1;
            if (_strAddressRegA == CommonConstants.strDefaultTagAddress) _intTagIDRegA = -1;
        }

        /// <summary>
        /// Adds the operand address with its current value to the write list, skipping it if that
        /// address is already listed.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            //'R68-7 Changes

            CommonConstants.LadderMonitorTagInfo strTagInfoFull = default(CommonConstants.LadderMonitorTagInfo);

            //DataType is Discrete
            strTagInfoFull.TagAddress = _strAddressRegA;
            strTagInfoFull.value = _doubleTagValueRegA;
            strTagInfoFull.InstType = this._InstType;

            if (!IsTagAddressExists_WriteTagList(objArrayList, strTagInfoFull.TagAddress))
                objArrayList.Add(strTagInfoFull);
        }
        /// <summary>
        /// Adds the coil register form of the address, from GetRegAddressForCoil, to the read list
        /// with zeroed value and type fields. It is added only once per address.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            //'R68-7 Changes

            var strTagInfoFull = default(CommonConstants.LadderMonitorTagInfo);

            string strTagAddress = "";

            strTagAddress = GetRegAddressForCoil(_strAddressRegA);

            //DataType is Discrete
            strTagInfoFull.TagAddress = strTagAddress;
            strTagInfoFull.value = 0;
            strTagInfoFull.OperandType = 0;
            strTagInfoFull.DataType = 0;
            strTagInfoFull.DataSize = 0;
            strTagInfoFull.InstType = this._InstType;

            if (!IsTagAddressExists_ReadTagList(objArrayList, strTagInfoFull.TagAddress))
                objArrayList.Add(strTagInfoFull);
        }
        /// <summary>
        /// Stores a live value only when the address matches exactly. String.Equals is ordinal and
        /// case-sensitive.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            string strTagAddr = "";

            strTagAddr = _strAddressRegA;
            if (strTagAddr.Equals(strTagAddress))
            {
                _doubleTagValueRegA = NewTagValue;
            }
        }

        /// <summary>
        /// Hit test against the stored operand areas. The address area is checked first, so it wins
        /// where the two overlap. On a hit it fills in field type 0 (address) or 1 (name) and the
        /// text, and converts both rectangle corners to zoomed coordinates. On a miss it leaves
        /// objLadderOperandInfo unchanged and returns false.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            bool retVal = false;
            int intFieldType = 0;
            int intOperandNumber = 0;
            string strAddress = "";
            int intOperandType = 0;
            var rect = default(Rectangle);
            if (_rectAddressOperand2.Contains(pt))
            {
                intFieldType = 0;
                intOperandNumber = 0;
                rect = _rectAddressOperand2;
                strAddress = _strAddressRegA;
                retVal = true;
            }
            else if (_rectTagNameOperand2.Contains(pt))
            {
                intFieldType = 1;
                intOperandNumber = 0;
                rect = _rectTagNameOperand2;
                strAddress = _strTagNameRegA;
                retVal = true;
            }

            if (retVal)
            {
                objLadderOperandInfo.intFieldType = intFieldType;
                objLadderOperandInfo.intOperandNumber = intOperandNumber;
                objLadderOperandInfo.intOperandType = intOperandType;
                objLadderOperandInfo.strOperandText = strAddress;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

                var ctlPt = new Point(rect.X, rect.Y);
                ctlPt = GetZoomFromActual(ctlPt);
                var ctlPt2 = new Point(rect.Right, rect.Bottom);
                ctlPt2 = GetZoomFromActual(ctlPt2);

                int Widthz, Heightz;
                Widthz = ctlPt2.X - ctlPt.X;
                Heightz = ctlPt2.Y - ctlPt.Y;

                objLadderOperandInfo.objOperandTextRect.X = ctlPt.X;
                objLadderOperandInfo.objOperandTextRect.Y = ctlPt.Y;
                objLadderOperandInfo.objOperandTextRect.Width = Widthz;
                objLadderOperandInfo.objOperandTextRect.Height = Heightz;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies an edit from the in-place editor, for operand 0 only. Field type 0 replaces the
        /// address and any other type replaces the name; the tag ID is not changed here.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                if (objLadderOperandInfo.intFieldType == 0) // Operand Address
                {
                    _strAddressRegA = objLadderOperandInfo.strOperandText;
                }
                else // Operand Name
                {
                    _strTagNameRegA = objLadderOperandInfo.strOperandText;
                }
            }
        }

        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }
        /// <summary>
        /// Refreshes the displayed name from the tag manager only for positive tag IDs. Both 0 and
        /// -1 leave the name as it is.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            if (_intTagIDRegA > 0) _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
        }
        /// <summary>
        /// Returns the zoomed rectangle of the requested field. An unknown field type or operand
        /// number leaves rect empty, which yields a zero-size rectangle at the zoomed origin, yet
        /// the method still returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            var rect = default(Rectangle);

            if (objLadderOperandInfo.intFieldType == 0) //'Operand Address
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rect = _rectAddressOperand2;
                }
            }
            else if (objLadderOperandInfo.intFieldType == 1) //' Operand Name
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    rect = _rectTagNameOperand2;
                }
            }

            var ctlPt = new Point(rect.X, rect.Y);
            ctlPt = GetZoomFromActual(ctlPt);
            var ctlPt2 = new Point(rect.Right, rect.Bottom);
            ctlPt2 = GetZoomFromActual(ctlPt2);

            int Widthz, Heightz;
            Widthz = ctlPt2.X - ctlPt.X;
            Heightz = ctlPt2.Y - ctlPt.Y;

            objLadderOperandInfo.objOperandTextRect.X = ctlPt.X;
            objLadderOperandInfo.objOperandTextRect.Y = ctlPt.Y;
            objLadderOperandInfo.objOperandTextRect.Width = Widthz;
            objLadderOperandInfo.objOperandTextRect.Height = Heightz;

            return true;
        }

        /// <summary>
        /// Adds two rectangles, address first and then tag name, each converted by
        /// GetActualRectForZoomLevel.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            var rect = default(Rectangle);

            rect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref rect);
            objRectList.Add(rect);

            rect = new Rectangle();
            rect = _rectTagNameOperand2;
            GetActualRectForZoomLevel(ref rect);
            objRectList.Add(rect);

        }

        /// <summary>
        /// Registers this instruction type once, as 2 bytes, named by the enum value's string form.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            var objST = default(CommonConstants.LadderInstructionListInfo);

            objST.intBytes = 2;
            objST.InstType = this._InstType;
            objST.Instruction_Name = Convert.ToString(this._InstType);

            if (!IsInstructionPresent(objList, objST))
            {
                objList.Add(objST);
            }
        }
        /// <summary>
        /// With Add 0, the address goes into objList unless it is already present. With Add 1, it
        /// goes into objFindList with no duplicate check. In both cases it is added only when
        /// InstructionName equals this instruction type's string form; other Add values add
        /// nothing.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            var objAddress = default(CommonConstants.LadderAddressListInfo);

            objAddress.intOperandType = 1;
            objAddress.strOperandText = this.strAddressRegA;
            objAddress.intOperandNumber = 0;
            objAddress.intShapeID = (int)this._shapeID;
            objAddress.intObjectID = (int)this.ObjectID;
            objAddress.InstType = this._InstType;
            objAddress.objRect = _rectAddressOperand2;
            objAddress.intBytes = 2;

            if (Add == 0)
            {
                if (!IsOperandPresent(objList, objAddress))
                {
                    if (Convert.ToString(objAddress.InstType) == InstructionName)
                    {
                        objList.Add(objAddress);
                    }
                }
            }
            else if (Add == 1)
            {
                if (Convert.ToString(objAddress.InstType) == InstructionName)
                {
                    objFindList.Add(objAddress);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive address comparison.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            if (_strAddressRegA == strAddress) return true;
            else return false;
        }

        /// <summary>
        /// Compares tag IDs directly, so passing -1 matches an unlinked operand.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            if (this.intTagIDRegA == TagID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When this operand's tag ID is in the conversion list, the defaults are applied
        /// independently. The ID is replaced only if the default ID is positive, the address only
        /// if the default address is exactly 6 characters, and the name only if the default name is
        /// non-empty. The old name is looked up before the change so the log shows both names.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName,int rung,int line)
        {
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                var oldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);
                if (CommonConstants.g_Conversion_Def_CoilTag_Id > 0)
                    intTagIDRegA = CommonConstants.g_Conversion_Def_CoilTag_Id;

                if (CommonConstants.g_Conversion_Def_CoilTag_Addr.Length == 6)
                    _strAddressRegA = CommonConstants.g_Conversion_Def_CoilTag_Addr;

                if (CommonConstants.g_Conversion_Def_CoilTag_Name.Length > 0)
                    _strTagNameRegA = CommonConstants.g_Conversion_Def_CoilTag_Name;

                Conversion_LogMessage(strName, oldName, _strTagNameRegA, rung, line);
            }
        }

        /// <summary>
        /// A rename keyed on the address replaces both the address and the name; the tag ID is left
        /// as it is.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            if ((_strAddressRegA == strOldAddress))
            {
                _strAddressRegA = strNewAddress;
                _strTagNameRegA = strNewName;
            }
        }

        /// <summary>
        /// An operand is defined when its address is non-empty and not the default placeholder.
        /// </summary>
        public override bool IsOperandDefined()
        {
            if (_strAddressRegA.Length == 0) return false;
            else if (_strAddressRegA == CommonConstants.strDefaultTagAddress) return false;
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Adds the address and name as operand 0, once per matching entry. intBytes is 0 here,
        /// while the other lists use 2.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            var objOperandInfo = default(CommonConstants.LadderOperandInfo);

            //First Operand Address
            objOperandInfo.intOperandType = 0; //'Operand
            objOperandInfo.strOperandText = this._strAddressRegA;
            objOperandInfo.strOperandName = this.strTagNameRegA;
            objOperandInfo.intOperandNumber = 0;
            objOperandInfo.intShapeID = (int)this._shapeID;
            objOperandInfo.InstType = this.InstType;
            objOperandInfo.intBytes = 0;

            if (!IsOperandExists(objList, objOperandInfo))  objList.Add(objOperandInfo);
        }

        /// <summary>
        /// Links a tag ID only for tags of at most 2 bytes whose address equals this operand's
        /// address.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            if (NoOfBytes <= 2)
            {
                if (strAddress == strAddressRegA)
                    intTagIDRegA = TagID;
            }
        }
        /// <summary>
        /// Fills in an undefined operand. This happens only when the address is still the default
        /// placeholder, the name matches exactly, and IsAddressValid accepts the new address; then
        /// the ID and address are set together.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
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
        /// <summary>
        /// Adds the tag name as operand 0 to the name list unless an equal entry is already there.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            var objOperandInfo = default(CommonConstants.LadderOperandInfo);

            //Second Operand Address
            objOperandInfo.intOperandType = 0; //'Operand
            objOperandInfo.strOperandText = this.strTagNameRegA;
            objOperandInfo.intOperandNumber = 0;
            objOperandInfo.intShapeID = (int)this._shapeID;
            objOperandInfo.InstType = this.InstType;
            objOperandInfo.intBytes = 2;

            if (!IsOperandExists(objList, objOperandInfo)) objList.Add(objOperandInfo);

        }

        /// <summary>
        /// Type 0 matches against the address; any other Type matches against the tag name. On a
        /// match, the corresponding hit rectangle, converted for the zoom level, is added.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            Rectangle TheRect;
            if (Type == 0)
            {
                if (str == strAddressRegA)
                {
                    TheRect = new Rectangle();
                    TheRect = _rectAddressOperand2;
                    GetActualRectForZoomLevel(ref TheRect);
                    objList.Add(TheRect);
                }
            }
            else
            {
                if (str == strTagNameRegA)
                {
                    TheRect = new Rectangle();
                    TheRect = _rectTagNameOperand2;
                    GetActualRectForZoomLevel(ref TheRect);
                    objList.Add(TheRect);
                }
            }
        }
        /// <summary>
        /// Searches the address first and the name only if the address does not match. Returns true
        /// if either matches.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            bool retval = false;
            retval = Find(strAddressRegA, strFind, flags);
            if (!retval)
            {
                retval = Find(strTagNameRegA, strFind, flags);
            }
            return retval;
        }
        /// <summary>
        /// MatchCount is shared across calls and counts every exact match. Only the match whose
        /// running count equals pos is replaced. For example, with pos 3 and two matches counted in
        /// earlier instructions, this instruction's match becomes 3 and is replaced, and the method
        /// returns true. Otherwise it returns false.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            if (Type == 0)
            {
                if (strFind == strAddressRegA)
                {
                    MatchCount += 1;
                    if (MatchCount == pos)
                    {
                        strAddressRegA = strReplace;
                        return true;
                    }
                }
            }
            else
            {
                if (strFind == strTagNameRegA)
                {
                    MatchCount += 1;
                    if (MatchCount == pos)
                    {
                        strTagNameRegA = strReplace;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the address operand with its object ID, with no duplicate check.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            var objOperandInfo = default(CommonConstants.LadderTagAddressInfo);

            //First Operand Address
            objOperandInfo.intOperandType = 0; //'Operand
            objOperandInfo.strOperandText = this._strAddressRegA;
            objOperandInfo.intOperandNumber = 0;
            objOperandInfo.intShapeID = (int)this._shapeID;
            objOperandInfo.InstType = this.InstType;
            objOperandInfo.intBytes = 2;
            objOperandInfo.intObjectID = (int)ObjectID;

            objList.Add(objOperandInfo);
        }
        /// <summary>
        /// Three-point form of GetCounterIOPoint: 0 is the set input, 1 the reset input, 2 the
        /// output. There is no vertical-centre point, so 3 and any other value return the set
        /// input.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            int cellWidth = 0;
            int cellHeight = 0;

            cellWidth = CommonConstants.objRungManager.CellWidth;
            cellHeight = CommonConstants.objRungManager.CellHeight;
            Point pPointLeft = default;
            Point pPointRight = default;
            Point pPointBottom = default;

            pPointLeft.X = Rectangle().X;
            pPointLeft.Y = Rectangle().Y + cellHeight/2;

            pPointRight.X = Rectangle().Right;
            pPointRight.Y = Rectangle().Y + cellHeight/2;

            pPointBottom.X = Rectangle().X;
            pPointBottom.Y = Rectangle().Bottom - cellHeight/2;

            switch (Which)
            {
                case 0:
                    {
                        return pPointLeft;
                    }
                case 1:
                    {
                        return pPointBottom;
                    }
                case 2:
                    {
                        return pPointRight;
                    }
                default:
                    {
                        return pPointLeft;
                    }
            }
        }
    }
}
