/*
 * Hit-testing, connection checks, editing helpers and painting for the ladder grid on this screen.
 * Every query scans `_screenShapes` in list order, casting each entry to `Shape` or
 * `LadderInstruction`. Cell size, margins and the rung list come from `m_Obj_RungManager`, while
 * the counter and shift-register pin checks read cell height from `objRungManager`.
 * `IsTwoPointConnected` samples a row through `IsPointInObject_WithSkipVLine`, and both
 * vertical-line checks call it once for a line's top row and once for its bottom row. The editing
 * helpers push an undo action, select by `ObjectID`, call `delete()` or add an `HLine`, and then
 * set `DirtyFlag` and `m_bCompileLadder`. `DrawLadderInfo` paints the margins and comment areas
 * for each rung and then calls `DrawRungCells` and `DrawHorizontalMarkingLines` for that rung.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Treats the stretch of row y between x1 and x2 as connected only if every sample point
        /// lies inside some non-VLine, non-group shape. Samples start half a cell right of the left
        /// end and step by half a cell while below the right end. Example: CellWidth 40, x1 220, x2
        /// 100 are swapped, then samples fall at 120, 140, 160, 180 and 200. `bShortCkt` becomes
        /// true only when all five hits are HLine.
        /// </summary>
        public bool IsTwoPointConnected(int x1, int x2, int y, ref bool bShortCkt)
        {
            int z;
            int cellWidth_2 = 0;
            InstructionType Type = ClassList.InstructionType.NO;
            Point pt = new Point();
            bool bShort = false;
            int NoOfLines = 0;
            int NoOfLinesHasShortCkt = 0;

            cellWidth_2 = m_Obj_RungManager.CellWidth / 2;

            // Equal ends count as not connected. `bShortCkt` keeps the caller's value, as it does
            // on every false return.
            if ((x1 == x2))
            {
                return false;
            }
            // The swap lets callers pass the two ends in either order; the scan always runs left
            // to right.
            if (x1 > x2)
            {
                z = x1;
                x1 = x2;
                x2 = z;
            }

            // If the ends are no more than half a cell apart, the loop body never runs. The method
            // then reports connected with no short.
            for (int x = x1 + cellWidth_2; (x < x2);x+= cellWidth_2)
            {
                pt.X = x;
                pt.Y = y;
                // A single gap anywhere along the row makes the stretch open, and the scan stops
                // there.
                if ((IsPointInObject_WithSkipVLine(pt.X, pt.Y, ref Type) == false))
                {
                    return false;
                }
                else if (Type == InstructionType.HLine)
                {
                    // Only HLine hits count toward a short. Any contact, coil or block in the path
                    // lowers this count below `NoOfLines`.
                    ++NoOfLinesHasShortCkt;
                }
                ++NoOfLines;
            }
            // When the row holds wires only, the two counts match and the stretch is a short. When
            // the row is mixed, or has no HLine at all, `bShort` stays false.
            if (NoOfLinesHasShortCkt > 0)
            {
                if (NoOfLinesHasShortCkt == NoOfLines)
                    bShort = true;
                else
                    bShort = false;
            }
            bShortCkt = bShort;
            return true;
        }
        /// <summary>
        /// Looks for another VLine whose top Y equals `objShape`'s top Y. It accepts that VLine
        /// when row `ShapeTL.Y` and row `ShapeBR.Y` both connect the two X positions. It stops at
        /// the first match and returns true, with `bShortFound` true if either row was all wire. If
        /// `objShape` is itself in the list, it never matches itself, because equal X makes
        /// `IsTwoPointConnected` return false.
        /// </summary>
        public bool IsTwoVerticalLinesPointConnected(Shape objShape, ref bool bShortFound)
        {
            bool bRetVal = false;
            bool bShortCktFound = false;


            for (int Loop = 0; (Loop < _screenShapes.Count); ++Loop)
            {
                if ((((LadderInstruction)_screenShapes[Loop]).InstType == InstructionType.VLine))
                {
                    if ((((Shape)_screenShapes[Loop]).ShapeTL.Y == objShape.ShapeTL.Y))
                    {
                        if ((IsTwoPointConnected(((Shape)_screenShapes[Loop]).ShapeTL.X, objShape.ShapeTL.X, objShape.ShapeTL.Y, ref bShortFound) == true))
                        {
                            // The first row's short flag is saved here because the second call
                            // overwrites `bShortFound`.
                            bShortCktFound = bShortFound;
                            if ((IsTwoPointConnected(((Shape)_screenShapes[Loop]).ShapeTL.X, objShape.ShapeTL.X, objShape.ShapeBR.Y, ref bShortFound) == true))
                            {
                                // A short on either the top row or the bottom row marks the pair
                                // as shorted.
                                if (bShortCktFound || bShortFound)
                                    bShortFound = true;
                                bRetVal = true;
                                break;
                            }
                        }
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Runs the same pairing search as `IsTwoVerticalLinesPointConnected` but does not stop at
        /// the first match. It appends one `LADDER_ERROR_BRANCH_SHORT` entry to `arrErrorList` for
        /// every VLine that connects to `objShape` on both rows with a short on either row. The
        /// error is tagged with `objShape`'s ID and `BlockName`.
        /// </summary>
        public bool IsTwoVerticalLinesPointConnected_ShortCkt(ref ArrayList arrErrorList, Shape objShape, ref bool bShortFound)
        {
            bool bRetVal = false;
            bool bShortCktFound = false;
            // Uses the top-left of `objShape` to look up the rung number reported in each error.
            Point pt = new Point();
            pt.X = objShape.ShapeTL.X;
            pt.Y = objShape.ShapeTL.Y;

            for (int Loop = 0; (Loop < _screenShapes.Count); ++Loop)
            {
                if ((((LadderInstruction)_screenShapes[Loop]).InstType == InstructionType.VLine))
                {
                    if ((((Shape)_screenShapes[Loop]).ShapeTL.Y == objShape.ShapeTL.Y))
                    {
                        if ((IsTwoPointConnected(((Shape)_screenShapes[Loop]).ShapeTL.X, objShape.ShapeTL.X, objShape.ShapeTL.Y, ref bShortFound) == true))
                        {
                            bShortCktFound = bShortFound;
                            if ((IsTwoPointConnected(((Shape)_screenShapes[Loop]).ShapeTL.X, objShape.ShapeTL.X, objShape.ShapeBR.Y, ref bShortFound) == true))
                            {
                                if (bShortCktFound || bShortFound)
                                {
                                    int iObjID = (int)objShape.ObjectID;
                                    // Adds one to the value from `GetRungNo` before it is turned
                                    // into the rung text stored in the error entry.
                                    int RungNO = (m_Obj_RungManager.GetRungNo(pt) + 1);
                                    arrErrorList.Add(FillErrorStructure((uint)iObjID, RungNO.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_BRANCH_SHORT), Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// `DrawLadderInfo` compares `FocusRungNo` with the zero-based rung index and fills the
        /// matching rung with the active-rung brush.
        /// </summary>
        public void SetFocusRungNumber(int RungNO)
        {
            m_Obj_RungManager.FocusRungNo = RungNO;
        }

        /// <summary>
        /// Deletes the first bit-instruction shape, in list order, whose rectangle contains (x, y).
        /// Any bit instruction other than a VLine qualifies, not only HLine shapes. Its `ObjectID`
        /// is selected first so that `delete()` acts on it, and a Select action is pushed for undo.
        /// </summary>
        public void Delete_HorizontalLinkObject_IfPresent(object sender, MouseEventArgs e, Form f, int x, int y)
        {
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            ArrayList arrScreenShapes = new ArrayList();
            ArrayList arrZOrder = new ArrayList();
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.BIT_INSTRUCTION))
                {
                    if ((((LadderInstruction)obj_screenShape).InstType != InstructionType.VLine))
                    {
                        if ((obj_screenShape.Rectangle().Contains(x, y) == true))
                        {
                            _screenUndoActionStack.PushAction(ActionID.Select);
                            SelectErrorObject((obj_screenShape.ObjectID));
                            delete();
                            DirtyFlag = true;
                            m_bCompileLadder = true;
                            // Only one shape is removed per call. Returning here also stops the
                            // loop from continuing with the shape count cached before the delete.
                            return;
                        }
                    }		
                }
            }
        }
        /// <summary>
        /// Deletes the first shape whose top-left and bottom-right probe points both fall inside
        /// the rectangle at `ptTL` with size `Width` by `Height`. A shape that is only partly
        /// inside is left alone, and the scan moves on.
        /// </summary>
        public void DeleteObjects_WithinObjectBoundingRect(InstructionType InstType, Point ptTL, Point ptBR, int Width, int Height)
        {
            Rectangle rt = new Rectangle(ptTL.X, ptTL.Y, Width, Height);
            Point pt = new Point();
            bool bPtTLFound = false;
            bool bPtBRFound = false;
            // Non-VLine probes are pulled 2 pixels inward. `Rectangle.Contains` excludes the right
            // and bottom edges, so a shape exactly the size of `rt` still passes. Example: `rt` X
            // 100, width 40 accepts x from 100 to 139, and a shape ending at x 140 is probed at
            // 138.
            int InstDelta = 2;
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            for (int i = 0; (i < shapeCount); i++)
            {
                // Both flags are reset per shape so that one shape's corner hit does not carry
                // over to the next.
                bPtTLFound = bPtBRFound = false;
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((((LadderInstruction)obj_screenShape).InstType == InstructionType.VLine))
                {
                    // VLine corners are tested exactly, so a VLine's bottom-right point must lie
                    // strictly inside the right and bottom edges of `rt`.
                    pt.X = obj_screenShape.Rectangle().X;
                    pt.Y = obj_screenShape.Rectangle().Y;
                }
                else
                {
                    pt.X = (obj_screenShape.Rectangle().X + InstDelta);
                    pt.Y = (obj_screenShape.Rectangle().Y + InstDelta);
                }
                if ((rt.Contains(pt) == true))
                {
                    bPtTLFound = true;
                }

                if ((((LadderInstruction)obj_screenShape).InstType == InstructionType.VLine))
                {
                    pt.X = obj_screenShape.ShapeBR.X;
                    pt.Y = obj_screenShape.ShapeBR.Y;
                }
                else
                {
                    pt.X = (obj_screenShape.ShapeBR.X - InstDelta);
                    pt.Y = (obj_screenShape.ShapeBR.Y - InstDelta);
                }
                if ((rt.Contains(pt) == true))
                {
                    bPtBRFound = true;
                }

                // Both corners inside means the whole shape lies within `rt`, and only then is it
                // deleted.
                if ((bPtTLFound && bPtBRFound))
                {
                    _screenUndoActionStack.PushAction(ActionID.Select);
                    SelectErrorObject(obj_screenShape.ObjectID);
                    delete();
                    DirtyFlag = true;
                    m_bCompileLadder = true;
                    return;
                }
                else if ((bPtTLFound || bPtBRFound))
                {
                    // Do nothing
                }
            }
        }

        /// <summary>
        /// Walks left from the output cell one cell at a time while X stays above `XOffset`,
        /// filling each empty cell on that row with an HLine. Each new line gets its own Add undo
        /// entry. Example: CellWidth 40, output X 200, `XOffset` 80 visits cells at X 160, 120 and
        /// 80. The walk stops early at an occupied cell or at an invalid block pin. It also stops
        /// after placing a line in a cell that holds a VLine end.
        /// </summary>
        public void AddLineObjectsToPreviousCells(Point ptTLOutput, int XOffset)
        {
            int ptTLOutput_X = ptTLOutput.X;
            Rectangle rect;
            Point ptTL = new Point();
            Point ptBR = new Point();
            Point ptRail = new Point();
            while ((ptTLOutput_X > XOffset))
            {
                ptTLOutput_X -= m_Obj_RungManager.CellWidth;

                // The candidate cell spans one cell width and height, starting on the output's
                // row.
                rect = new Rectangle(ptTLOutput_X, ptTLOutput.Y, m_Obj_RungManager.CellWidth, m_Obj_RungManager.CellHeight);

                if ((IsRectContainsObject(rect) == true))
                {
                    return;
                }
                // The left-edge mid-height point of the candidate cell is where a block's
                // right-hand pin would meet the new wire.
                ptRail.X = (rect.Left);
                ptRail.Y = (rect.Top + (m_Obj_RungManager.CellHeight / 2));
                // The counter and shift-register checks look at the output's row, not at the
                // candidate cell. When a block spans that row, a wire may only meet the block's
                // valid output pin.
                if ((IsCounterDefinedOnLine(ptTLOutput) == true))
                {
                    if ((IsPointConnectedToCounterObjectisValid(1, ptRail) == false))
                    {
                        return;
                    }
                }
                else if ((IsShiftRegisterDefinedOnLine(ptTLOutput) == true))
                {
                    if ((IsPointConnectedToShiftRegisterOutputValid(ptRail) == false))
                    {
                        return;
                    }
                }

                ptTL.X = rect.Left;
                ptTL.Y = rect.Top;
                ptBR.X = rect.Right;
                ptBR.Y = rect.Bottom;
                _screenShapes.Add(new BitInstruction(0, ptTL, ptBR, InstructionType.HLine));
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeZLevel = _screenShapes.Count;
                _screenUndoActionStack.PushAction(ActionID.Add);
                // The VLine check runs after the line is added, so the cell that meets a vertical
                // link still receives its wire before the walk ends.
                if ((IsRectContainsVLinkStartOrEnd(rect) == true))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Performs the same leftward cell walk as `AddLineObjectsToPreviousCells`, down to
        /// `LeftMargin`, without adding anything. Returns true at the first cell that overlaps a
        /// non-VLine shape, and false if every cell is empty.
        /// </summary>
        private bool IsInstructiondefinedinPrevCellsOfLine(Point ptTLOutput)
        {
            int ptTLOutput_X = ptTLOutput.X;
            Rectangle rect;
            Point ptTL = new Point();
            Point ptBR = new Point();
            Point ptRail = new Point();
            while ((ptTLOutput_X > (m_Obj_RungManager.LeftMargin)))
            {
                ptTLOutput_X -= m_Obj_RungManager.CellWidth;

                rect = new Rectangle(ptTLOutput_X, ptTLOutput.Y, m_Obj_RungManager.CellWidth, m_Obj_RungManager.CellHeight);

                if ((IsRectContainsObject(rect) == true))
                {
                    return true;
                }
                ptRail.X = (rect.Left);
                ptRail.Y = (rect.Top + (m_Obj_RungManager.CellHeight / 2));
            }
            return false;
        }
        /// <summary>
        /// True for the seven listed coil and control-set types. Every other type, including
        /// contacts and blocks, is false.
        /// </summary>
        private bool IsOutputInstruction(InstructionType InstType)
        {
            if ((InstType == InstructionType.OUTPUT || InstType == InstructionType.InverterCoil || InstType == InstructionType.PositivePulseCoil
                || InstType == InstructionType.NegativePulseCoil || InstType == InstructionType.ForcedCoil 
                || InstType == InstructionType.JumpControlSet || InstType == InstructionType.MasterControlSet
                ))
                return true;
            return false;
        }
        /// <summary>
        /// True for the seven listed contact types. Coils, blocks and step-sequence types are
        /// false.
        /// </summary>
        private bool IsInputInstruction(InstructionType InstType)
        {
            if ((InstType == InstructionType.NO || InstType == InstructionType.NC || InstType == InstructionType.Inveter 
                || InstType == InstructionType.RisingEdge || InstType == InstructionType.FallingEdge || InstType == InstructionType.PositivePulseContact || InstType == InstructionType.NegativePulseContact))
                return true;
            return false;
        }

        /// <summary>
        /// Rejects the seven contact types plus the two step-sequence input types. Every other
        /// type, including types not named here, is allowed in the last column.
        /// </summary>
        private bool IsInstructionAllowedIn_LastColumn(InstructionType InstType)
        {
            if ((InstType == InstructionType.NO || InstType == InstructionType.NC || InstType == InstructionType.Inveter 
                || InstType == InstructionType.RisingEdge || InstType == InstructionType.FallingEdge || InstType == InstructionType.PositivePulseContact || InstType ==
                InstructionType.NegativePulseContact || InstType == InstructionType.StepSequenceInput || InstType == InstructionType.StepSequenceInitialize 
                ))
                return false;
            return true;
        }
        /// <summary>
        /// Reports overlap between `rect` and any non-VLine shape. It probes each rectangle's
        /// corners, pulled 1 pixel inward, against the other rectangle in both directions. The
        /// inset keeps neighbours that only share an edge from counting. Example: cell
        /// (80,40,40,40) beside a shape at (120,40,40,40) gives probes (121,41), (159,79), (81,41)
        /// and (119,79), and none of them lands inside the other rectangle.
        /// </summary>
        public bool IsRectContainsObject(Rectangle rect)
        {
            bool bPointFound = false;
            bool bAllPointIn = false;
            Point pt = new Point();
            int shapeCount = _screenShapes.Count;
            for (int i = 0; (i < shapeCount); i++)
            {
                if ((((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine))
                {
                    continue;
                }
                Point TL = new Point(((Shape)_screenShapes[i]).Rectangle().X + 1, ((Shape)_screenShapes[i]).Rectangle().Y + 1);
                if (rect.Contains(TL))
                    return true;
                Point BR = new Point(((Shape)_screenShapes[i]).Rectangle().Right - 1, ((Shape)_screenShapes[i]).Rectangle().Bottom - 1);
                if (rect.Contains(BR))
                    return true;
                Point TL1 = new Point(rect.X + 1, rect.Y + 1);
                if (((Shape)_screenShapes[i]).Rectangle().Contains(TL1))
                    return true;
                Point BR1 = new Point(rect.Right - 1, rect.Bottom - 1);
                if (((Shape)_screenShapes[i]).Rectangle().Contains(BR1))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Checks only VLines and returns true when either end point lies inside `rect`. `Contains`
        /// leaves out the right and bottom edges.
        /// </summary>
        public bool IsRectContainsVLinkStartOrEnd(Rectangle rect)
        {
            bool bPointFound = false;
            bool bAllPointIn = false;
            Point pt = new Point();
            for (int shapeCount = _screenShapes.Count, i = 0; (i < shapeCount); i++)
            {
                if ((((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine))
                {
                    if (rect.Contains(((Shape)_screenShapes[i]).ShapeTL))
                        return true;
                    if (rect.Contains(((Shape)_screenShapes[i]).ShapeBR))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Paints the ladder's surroundings in one pass. It fills the background and draws the
        /// outer border and the header strips. For each rung it then draws the left margin block,
        /// the comment area, the focus fill, the cell dots, the rail stubs and the rung number.
        /// Later fills cover earlier ones where they overlap, so the drawing order decides what
        /// stays visible.
        /// </summary>
        public void DrawLadderInfo(Graphics g)
        {
            RungInfo obj_RungInfo;
            int RungNo = 0;

            int hor = 0;
            int ver = 0;
            int Width = 0;
            int Height = 0;
            int RungStartNo = 0;
            int offsetRungNo = 0;
            string str = "";
            // `instYOffset` raises the border and the first rung's margin and comment areas by 4
            // pixels above the rung grid.
            int instYOffset = 4;

            Rectangle RectMarginRungNo = new Rectangle();
	        Rectangle RectMarginRungArea;
	        Rectangle RectCommentArea;
	        Rectangle RectRungArea;
            Rectangle RectMarginMaskLealArea = new Rectangle();

            Rectangle RectMarginCommentAreaLeftIcMask = new Rectangle();
	        Rectangle RectMarginCommentAreaMask = new Rectangle();
	        Rectangle RectMarginCommentAreaLeft;
	        Rectangle RectMarginCommentArea;

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            string strInput = "Input";
            string strOutput = "O/P";
            string strRung = "Rung";

            Font fntMargin = null;

            Point pt1 = new Point();
            Point pt2 = new Point();

            Pen pen = new Pen(System.Drawing.Color.Black, 1);
            Pen penComment = new Pen(Color.FromArgb(m_i_CommentBackcolor), 1);

            // The margin font size follows the page scale and is truncated. Example: PageScale 1.5
            // gives size 15.
            int size = (int)(g.PageScale * 10);
            fntMargin = new System.Drawing.Font("MS Sans Serif", size);
            // The comment font keeps its name, style and unit, and only its size is scaled and
            // truncated. Example: 8.25 at scale 1 becomes 8.
            Font fntComment = new System.Drawing.Font(m_fnt_CommentFont.Name,(int)(g.PageScale * m_fnt_CommentFont.Size),m_fnt_CommentFont.Style, m_fnt_CommentFont.Unit);

            SolidBrush fillblackbrush = new SolidBrush(Color.Blue);
            SolidBrush selRungBrush = new SolidBrush(CommonConstants.ColorActiveRung);
            SolidBrush AreaBrush = new SolidBrush(CommonConstants.ColorLadderBackGroundArea);
            SolidBrush MarginRungNOBrush = new SolidBrush(Color.Blue);
            SolidBrush MarginForeCommentBrush = new SolidBrush(Color.FromArgb(m_i_Commenttextcolor));
            SolidBrush MarginBackCommentBrush = new SolidBrush(Color.FromArgb(m_i_CommentBackcolor));
            SolidBrush RungBrush_Odd = new SolidBrush(CommonConstants.ColorLeftMarginRung1);
            SolidBrush RungBrush_Even = new SolidBrush(CommonConstants.ColorLeftMarginRung2);
            SolidBrush MarginAreaCommentLeftBrush = new SolidBrush(Color.LightGray);
            SolidBrush MarginAreaCommentBrush = new SolidBrush(Color.LightGreen);
            SolidBrush MarginAreaRungBrush = new SolidBrush(Color.FromArgb(240,240,240));
            // The background spans from the origin across both margins and the whole ladder
            // bounding rectangle.
            Rectangle LadderArea = new Rectangle(0, 0, m_Obj_RungManager.LeftMargin + m_Obj_RungManager.LadderBoundingRect.Width, m_Obj_RungManager.TopMargin + m_Obj_RungManager.LadderBoundingRect.Height);
            g.FillRectangle(AreaBrush, LadderArea);

            Rectangle RectBorder = new Rectangle();
            RectBorder = m_Obj_RungManager.LadderBoundingRect;
            // The border is moved up by `instYOffset` but keeps its height.
            RectBorder.Y = RectBorder.Y - instYOffset;
            g.DrawRectangle(pen, RectBorder);

            // This header cell sits above the rung-number column and ends 4 pixels above
            // `TopMargin`, where the raised border begins.
            RectMarginRungNo.X = (0);
            RectMarginRungNo.Y = (0);
            RectMarginRungNo.Width = (m_Obj_RungManager.LeftMargin);
            RectMarginRungNo.Height = (m_Obj_RungManager.TopMargin - instYOffset);

            // This header band sits directly right of the rung-number header and covers every grid
            // column.
            RectMarginCommentAreaLeftIcMask.X = (RectMarginRungNo.Right);
            RectMarginCommentAreaLeftIcMask.Y = (0);
            RectMarginCommentAreaLeftIcMask.Width = (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
            RectMarginCommentAreaLeftIcMask.Height = (m_Obj_RungManager.TopMargin - instYOffset);

            RectMarginCommentAreaMask.X = (RectMarginCommentAreaLeftIcMask.Right);
            RectMarginCommentAreaMask.Y = (0);
            RectMarginCommentAreaMask.Width = (m_Obj_RungManager.CellWidth);
            RectMarginCommentAreaMask.Height = (m_Obj_RungManager.TopMargin - instYOffset);

            g.DrawRectangle(pen, RectMarginRungNo);
            g.FillRectangle(MarginAreaCommentLeftBrush, RectMarginRungNo.X, RectMarginRungNo.Y, RectMarginRungNo.Width, RectMarginRungNo.Height);

            g.DrawRectangle(pen, RectMarginCommentAreaLeftIcMask);
            // The fill starts 1 pixel in and is 1 pixel narrower, so the band's left outline stays
            // visible.
            g.FillRectangle(MarginAreaRungBrush, RectMarginCommentAreaLeftIcMask.X + 1, RectMarginCommentAreaLeftIcMask.Y, RectMarginCommentAreaLeftIcMask.Width - 1, RectMarginCommentAreaLeftIcMask.Height);

            for (int rungCount = 0; (rungCount < m_Obj_RungManager.ListRungInfo.Count); ++rungCount)
            {
                obj_RungInfo = ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount]));

                RectMarginMaskLealArea.X = (0);
                // The margin block reaches the rung area's left edge. It spans the comment and the
                // rung together when the comment is shown, and the rung alone otherwise.
                RectMarginMaskLealArea.Width = obj_RungInfo.m_rect_RungArea.Left;
                if (obj_RungInfo.m_b_ShowCommentArea)
                {
                    RectMarginMaskLealArea.Y = (obj_RungInfo.m_rect_CommentArea.Top);
                    RectMarginMaskLealArea.Height = (obj_RungInfo.m_rect_CommentArea.Height + obj_RungInfo.m_rect_RungArea.Height);
                }
                else
                {
                    RectMarginMaskLealArea.Y = (obj_RungInfo.m_rect_RungArea.Top);
                    RectMarginMaskLealArea.Height = obj_RungInfo.m_rect_RungArea.Height;

                }
                // The first rung's block is stretched up by `instYOffset` to meet the raised
                // border.
                if ((rungCount == 0))
                {
                    RectMarginMaskLealArea.Y -= instYOffset;
                    RectMarginMaskLealArea.Height += instYOffset;
                }
                g.DrawRectangle(pen, RectMarginMaskLealArea);

                // Even indices use `RungBrush_Odd` because the number shown is index plus one.
                // Index 0 is drawn as rung 1.
                if (((rungCount % 2) == 0))
                    g.FillRectangle(RungBrush_Odd, RectMarginMaskLealArea.X, RectMarginMaskLealArea.Y + 1, RectMarginMaskLealArea.Width, RectMarginMaskLealArea.Height - 1);
                else
                    g.FillRectangle(RungBrush_Even, RectMarginMaskLealArea.X, RectMarginMaskLealArea.Y + 1, RectMarginMaskLealArea.Width, RectMarginMaskLealArea.Height - 1);

                if ((obj_RungInfo.m_b_ShowCommentArea == true))
                {
                    // The comment fill is inset 1 pixel from the left and top and is 2 pixels
                    // narrower, so surrounding lines stay visible. The first rung's comment is
                    // also raised and heightened by `instYOffset`.
                    RectCommentArea = obj_RungInfo.m_rect_CommentArea;
                    if ((rungCount == 0))
                    {
                        RectCommentArea.Offset(1, 1);
                        RectCommentArea.Width = (RectCommentArea.Width - 2);
                        RectCommentArea.Height = (RectCommentArea.Height - 1);

                        RectCommentArea.Y -= instYOffset;
                        RectCommentArea.Height += instYOffset;
                    }
                    else
                    {
                        RectCommentArea.Offset(1, 1);
                        RectCommentArea.Width = (RectCommentArea.Width - 2);
                    }

                    // Draws a separator 1 pixel above the comment fill and another along the
                    // bottom of the rung area.
                    pt1.X = RectCommentArea.X;
                    pt1.Y = (RectCommentArea.Y - 1);
                    pt2.X = (RectCommentArea.Right);
                    pt2.Y = (RectCommentArea.Y - 1);
                    g.DrawLine(pen, pt1, pt2);

                    pt1.X = (obj_RungInfo.m_rect_RungArea.X);
                    pt1.Y = (obj_RungInfo.m_rect_RungArea.Bottom);
                    pt2.X = (obj_RungInfo.m_rect_RungArea.Right);
                    pt2.Y = (obj_RungInfo.m_rect_RungArea.Bottom);
                    g.DrawLine(pen, pt1, pt2);
                    g.DrawRectangle(penComment, RectCommentArea);

                    g.FillRectangle(MarginBackCommentBrush, RectCommentArea);
                    g.DrawRectangle(pen, obj_RungInfo.m_rect_CloseButton);
                    // The comment text rectangle is shifted right by the close button's width and
                    // narrowed by the same amount.
                    RectMarginCommentAreaLeft = ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_CommentArea;
                    RectMarginCommentAreaLeft.Offset((((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_CloseButton.Width),0);
                    RectMarginCommentAreaLeft.Width = (RectMarginCommentAreaLeft.Width - ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_CloseButton.Width);
                    g.DrawString(((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_str_RungComment, fntComment, MarginForeCommentBrush, RectMarginCommentAreaLeft);
                    g.DrawRectangle(pen, obj_RungInfo.m_rect_CloseButton);
                    g.DrawRectangle(pen, obj_RungInfo.m_rect_ButtonUp);
                    g.DrawRectangle(pen, obj_RungInfo.m_rect_ButtonDown);
                }

                // The rung area is inset by 1 pixel on the top and left, so the focus fill does
                // not paint over the grid outline.
                RectRungArea = obj_RungInfo.m_rect_RungArea;
                RectRungArea.Offset(1, 1);
                RectRungArea.Width = RectRungArea.Width - 1;
                RectRungArea.Height = RectRungArea.Height - 1;

                if ((rungCount == m_Obj_RungManager.FocusRungNo))
                {
                    g.FillRectangle(selRungBrush, RectRungArea);
                }
                DrawRungCells(g, obj_RungInfo.m_rect_RungArea, obj_RungInfo.m_int_NoRungCells);
                DrawHorizontalMarkingLines(g, obj_RungInfo.m_rect_RungArea, obj_RungInfo.m_int_NoRungCells);


                RungStartNo = 0;
                RungNo = rungCount + 1;
                str = RungNo.ToString();
                // The horizontal position starts from `LeftMargin`, takes off half of the string
                // length times `COUNTER`, and then takes off 4 more pixels.
                hor = (m_Obj_RungManager.LeftMargin - ((str.Length * COUNTER) / 2)) - 4;

                SizeF strSize = g.MeasureString(str, fntMargin);

                // Centres the number vertically in the span the margin block covers. Example:
                // comment top 100, comment height 20, rung height 80 and text height 14 give 100 +
                // 50 - 7 = 143.
                if (obj_RungInfo.m_b_ShowCommentArea)
                {
                    RungStartNo = ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_CommentArea.Height + ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_RungArea.Height;
                    ver = ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_CommentArea.Top + (RungStartNo / 2) - (int)(strSize.Height / 2);
                }
                else
                {
                    RungStartNo = ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_RungArea.Height;
                    ver = ((RungInfo)(m_Obj_RungManager.ListRungInfo[rungCount])).m_rect_RungArea.Top + (RungStartNo / 2) - (int)(strSize.Height / 2);
                }
                g.DrawString(str, fntMargin, MarginRungNOBrush, hor, ver);
            }
            pen.Dispose();
            penComment.Dispose();
            fntMargin.Dispose();
            fntComment.Dispose();
            fillblackbrush.Dispose();
            selRungBrush.Dispose();
            AreaBrush.Dispose();
            MarginRungNOBrush.Dispose();
            MarginForeCommentBrush.Dispose();
            MarginBackCommentBrush.Dispose();
            RungBrush_Odd.Dispose();
            RungBrush_Even.Dispose();
            MarginAreaRungBrush.Dispose();
            MarginAreaCommentBrush.Dispose();
        }


        /// <summary>
        /// Marks grid intersections with 2-pixel dashes. Columns fall at Left + c·CellWidth for c
        /// from 1 to `TotalColumns`. Y is recomputed only after each row is drawn, so the rows are
        /// Top + k·CellHeight for k from 1 to `NoCells`, and the first row is drawn twice. Example:
        /// Top 100, CellHeight 40, `NoCells` 2 gives rows 140, 140 and 180.
        /// </summary>
        public void DrawRungCells(Graphics g, Rectangle rungArea, int NoCells)
        {
            int offsetWidth = rungArea.Left + m_Obj_RungManager.CellWidth;
            int offsetHeight = rungArea.Top + m_Obj_RungManager.CellHeight;

            Pen pen = new Pen(System.Drawing.Color.Blue, 1);

            int X = 0;
            int Y = 0;

            for (int Loop1 = 1; (Loop1 <= NoCells + 1); Loop1++)
            {
                if (Loop1 == 1)
                    Y = offsetHeight;
                for (int Loop2 = 1; (Loop2 <= m_Obj_RungManager.TotalColumns); Loop2++)
                {
                    if (Loop2 == 1)
                        X = offsetWidth;
                    else
                        X = rungArea.Left + (Loop2) * m_Obj_RungManager.CellWidth;

                    Point pt1 = new Point(X, Y);
                    // The end point one pixel right of the start makes each mark a short dash
                    // instead of a full grid line.
                    Point pt2 = new Point(X + 1, Y);

                    g.DrawLine(pen, pt1, pt2);

                }
                X = offsetWidth;
                Y = rungArea.Top + (Loop1 * m_Obj_RungManager.CellHeight);
            }
            pen.Dispose();
        }

        /// <summary>
        /// For each row of the rung, draws a rail stub at the left edge at the row's mid-height.
        /// The stub is a 3-pixel-wide pen run of 2 pixels plus a thin line of 6 pixels. Example:
        /// Top 100, CellHeight 40, second row gives Y = 100 + 40 + 20 = 160.
        /// </summary>
        public void DrawHorizontalMarkingLines(Graphics g, Rectangle rungArea, int NoCells)
         {
            Pen pen = new Pen(System.Drawing.Color.Black, 1);
            Pen penThick = new Pen(System.Drawing.Color.Black, 3);
            Point pt1 = new Point();
            Point pt2 = new Point();

            int Y = 0;

            for (int Loop1 = 0; (Loop1 < NoCells); Loop1++)
            {
                Y = rungArea.Top + (Loop1 * m_Obj_RungManager.CellHeight);

                //left
                pt1.Y = Y + (m_Obj_RungManager.CellHeight / 2);
                pt2.Y = pt1.Y;

                pt1.X = rungArea.Left;
                pt2.X = pt1.X + 2;
                g.DrawLine(penThick, pt1, pt2);

                pt1.X = rungArea.Left;
                pt2.X = pt1.X + 6;
                g.DrawLine(pen, pt1, pt2);

                //right
                pt1.X = rungArea.Right - 2;
                pt2.X = rungArea.Right;
                pt1.X = rungArea.Right - 6;
                pt2.X = pt1.X + 6;
            }
            pen.Dispose();
            penThick.Dispose();
        }

        /// <summary>
        /// Moves every shape whose top is at or below Y by `offset` pixels vertically. Both corners
        /// move, so size is kept. Shapes above Y stay put, and a negative offset moves shapes up.
        /// </summary>
        public void ShiftObjects(int Y, int offset)
        {
            int shapeCount = _screenShapes.Count;
            for (int i = 0; (i < shapeCount); i++)
            {
                int left = ((Shape)_screenShapes[i]).Rectangle().Left;
                int top = ((Shape)_screenShapes[i]).Rectangle().Top;
                int right = ((Shape)_screenShapes[i]).Rectangle().Right;
                int bottom = ((Shape)_screenShapes[i]).Rectangle().Bottom;

                if (top < Y)
                    continue;
                ((Shape)_screenShapes[i]).SetTopLeft(left, top + offset);
                ((Shape)_screenShapes[i]).SetBottomRight(right, bottom + offset);
            }
        }


        /// <summary>
        /// True if any non-group shape, VLines included, has a bounding rectangle containing (x,
        /// y).
        /// </summary>
        public bool IsPointInObject(int x, int y)
        {
		    int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
		    for (int i = 0;(i < shapeCount);i++)
		    {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.GROUP))
                {
                    continue;
                }
			    //Check if bounding rect contains this point
			    if (obj_screenShape.Rectangle().Contains(x, y) == true) { return true; }
		    }
		    return false;
        }

        /// <summary>
        /// Hit-tests a point in zoomed coordinates against writable instructions only. On the first
        /// hit it returns that shape's ID and has the instruction add its writable tag addresses to
        /// `objArrayList`. `ShapeID` and the list are left untouched when nothing is hit.
        /// </summary>
        public bool IsPointInObject(Point ptClicked, ref int ShapeID, ref ArrayList objArrayList)
        {
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            string str = "";
            Rectangle rectTiger;
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.GROUP))
                {
                    continue;
                }
                if ((((LadderInstruction)obj_screenShape).IsWriteOperationSupported() == false))
                {
                    continue;
                }
                rectTiger = obj_screenShape.Rectangle();
                // Shape rectangles are stored unzoomed, so each is mapped through the zoom before
                // it is compared with the clicked point.
                GetActualRectForZoomLevel(ref rectTiger);
                if ((rectTiger.Contains(ptClicked.X, ptClicked.Y) == true))
                {
                    ShapeID = (int)(obj_screenShape._shapeID);
                    ((LadderInstruction)obj_screenShape).GetWritableTagAddressList(ref objArrayList);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Passes both corners through `GetZoomFromActual` and rebuilds the rectangle from them.
        /// Width and height therefore scale with the same mapping as the position.
        /// </summary>
        public void GetActualRectForZoomLevel(ref Rectangle objRect)
        {
            Point pt1 = new Point(objRect.X, objRect.Y);
            pt1 = GetZoomFromActual(pt1);

            Point pt2 = new Point(objRect.Right, objRect.Bottom);
            pt2 = GetZoomFromActual(pt2);

            int currentWidth = (pt2.X - pt1.X);
            int currentHeight = (pt2.Y - pt1.Y);

            objRect.X = pt1.X;
            objRect.Y = pt1.Y;
            objRect.Width = currentWidth;
            objRect.Height = currentHeight;

        }
        /// <summary>
        /// Returns false as soon as the point lies within 2 pixels of any non-group shape other
        /// than `uintObjectID`, and true otherwise. Example: a shape at (100,40) sized 40×40 grows
        /// to (98,38,44,44), covering x from 98 to 141. Point (141,60) is therefore not open.
        /// </summary>
        public bool IsPointOpenCkt(uint uintObjectID, int x, int y)
        {
            Rectangle rect = new Rectangle();
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.GROUP))
                {
                    continue;
                }
                if (obj_screenShape.ObjectID == uintObjectID)
                {
                    continue;
                }
                rect.X = obj_screenShape.ShapeTL.X - 2;
                rect.Y = obj_screenShape.ShapeTL.Y - 2;
                rect.Width = obj_screenShape.Rectangle().Width + 4;
                rect.Height = obj_screenShape.Rectangle().Height + 4;
                if ((rect.Contains(x, y) == true))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Finds the first non-group, non-VLine shape containing the point and reports its
        /// instruction type. `InstType` is unchanged when the method returns false.
        /// </summary>
        public bool IsPointInObject_WithSkipVLine(int x, int y, ref InstructionType InstType)
        {
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.GROUP))
                {
                    continue;
                }
                if ((((LadderInstruction)obj_screenShape).InstType == InstructionType.VLine))
                {
                    continue;
                }

                //Check if bounding rect contains this point
                if ((obj_screenShape.Rectangle().Contains(x, y) == true))
                {
                    InstType = ((LadderInstruction)obj_screenShape).InstType;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Succeeds only when exactly one non-group, non-VLine shape contains the point.
        /// Overlapping hits make it return false with `objRectOfInstFound` unchanged. The second
        /// loop repeats the same filter to fetch that single shape's rectangle.
        /// </summary>
        public bool IsPointInObject_WithSkipVLine(int x, int y, ref Rectangle objRectOfInstFound)
        {
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            int iCount = 0;
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.GROUP))
                {
                    continue;
                }
                if ((((LadderInstruction)obj_screenShape).InstType == InstructionType.VLine))
                {
                    continue;
                }
                //Check if bounding rect contains this point
                if ((obj_screenShape.Rectangle().Contains(x, y) == true))
                {
                    ++iCount;
                }
            }
            if ((iCount == 1))
            {
                for (int i = 0; (i < shapeCount); i++)
                {
                    obj_screenShape = ((Shape)(_screenShapes[i]));
                    if ((obj_screenShape._shapeID == DrawingObjects.GROUP))
                    {
                        continue;
                    }
                    if ((((LadderInstruction)obj_screenShape).InstType == InstructionType.VLine))
                    {
                        continue;
                    }
                    //Check if bounding rect contains this point
                    if ((obj_screenShape.Rectangle().Contains(x, y) == true))
                    {
                        objRectOfInstFound = obj_screenShape.Rectangle();
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Checks a wire end against counter pins. `Which` 0 tests the left edge and any other
        /// value tests the right edge. A point on that edge, within a counter's vertical span, is
        /// valid only at its pins. The left edge has pins at top plus half a cell, at bottom minus
        /// half a cell, and at mid-height for `UpDownCounter` only. The right edge has one pin at
        /// top plus half a cell. Points that touch no counter edge return true.
        /// </summary>
        public bool IsPointConnectedToCounterObjectisValid(int Which, Point pt)
        {
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            Point ptR = new Point();
            Point ptI = new Point();
            Point ptI1 = new Point();
            Point ptDand = new Point();
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.COUNTER_INSTRUCTION))
                {
                    // Example: counter rectangle (200,40,80,120) with CellHeight 40 gives `ptR`
                    // (200,60), `ptI` (280,60), `ptI1` (200,140) and `ptDand` (200,100). Point
                    // (280,100) with `Which` 1 is rejected.
                    ptR.X = obj_screenShape.Rectangle().Left;
                    ptR.Y = obj_screenShape.Rectangle().Top + (objRungManager.CellHeight / 2);

                    ptI.X = obj_screenShape.Rectangle().Right;
                    ptI.Y = obj_screenShape.Rectangle().Top + (objRungManager.CellHeight / 2);

                    ptI1.X = obj_screenShape.Rectangle().Left;
                    ptI1.Y = obj_screenShape.Rectangle().Bottom - (objRungManager.CellHeight / 2);

                    ptDand.X = obj_screenShape.Rectangle().Left;
                    ptDand.Y = obj_screenShape.Rectangle().Top + (obj_screenShape.Rectangle().Height / 2);

                    if ((Which == 0))
                    {
                        if ((pt.Y >= obj_screenShape.Rectangle().Top && pt.Y <= obj_screenShape.Rectangle().Bottom))
                        {

                            // The first counter whose left edge equals pt.X decides the result
                            // here. Later counters are not checked for this point.
                            if ((obj_screenShape.Rectangle().Left == pt.X))
                            {
                                if ((ptR.X == pt.X && ptR.Y == pt.Y))
                                    return true;
                                if ((ptI1.X == pt.X && ptI1.Y == pt.Y))
                                    return true;
                                if ((ptDand.X == pt.X && ptDand.Y == pt.Y))
                                {
                                    if (((CounterInstruction)obj_screenShape).InstType == InstructionType.UpDownCounter)
                                        return true;
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                        }

                    }
                    else
                    {
                        if ((pt.Y >= obj_screenShape.Rectangle().Top && pt.Y <= obj_screenShape.Rectangle().Bottom))
                        {
                            if ((obj_screenShape.Rectangle().Right == pt.X))
                            {
                                if ((ptI.X == pt.X && ptI.Y == pt.Y))
                                    return true;
                                else
                                    return false;
                            }
                        }
                    }
                }
            }
            return true;

        }
        /// <summary>
        /// Applies the same rule to shift registers, right edge only. A point on a register's right
        /// edge within its span is valid only at top plus half a cell, and all other points return
        /// true.
        /// </summary>
        public bool IsPointConnectedToShiftRegisterOutputValid(Point pt)
        {
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            Point ptO = new Point();
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.SHIFT_REG))
                {

                    ptO.X = obj_screenShape.Rectangle().Right;
                    ptO.Y = obj_screenShape.Rectangle().Top + (objRungManager.CellHeight / 2);

                    if ((pt.Y >= obj_screenShape.Rectangle().Top && pt.Y <= obj_screenShape.Rectangle().Bottom))
                    {
                        if ((obj_screenShape.Rectangle().Right == pt.X))
                        {
                            if ((ptO.X == pt.X && ptO.Y == pt.Y))
                                return true;
                            else
                                return false;
                        }
                    }
                }
            }
            return true;

        }
        /// <summary>
        /// Matches on vertical position only, ignoring X. The test is strict, so a point on a
        /// counter's top or bottom edge does not count. Example: counter Top 40, Bottom 160 gives
        /// false for Y 40 and true for Y 60.
        /// </summary>
        public bool IsCounterDefinedOnLine(Point pt)
        {
            int shapeCount = _screenShapes.Count;
            Shape obj_screenShape = null;
            for (int i = 0; (i < shapeCount); i++)
            {
                obj_screenShape = ((Shape)(_screenShapes[i]));
                if ((obj_screenShape._shapeID == DrawingObjects.COUNTER_INSTRUCTION))
                {
                    if ((pt.Y > obj_screenShape.Rectangle().Top && pt.Y < obj_screenShape.Rectangle().Bottom))
                        return true;
                }
            }
            return false;
        }
    }
}
