/*
 * Checks a ladder diagram for wiring and placement errors by scanning the shared _screenShapes
 * list, judging each shape by its coordinates against the rung grid described by the rung manager
 * (left margin, column count, cell width and height, and per-rung areas in ListRungInfo). Most
 * scans stop at the first End or Return shape, so the order of _screenShapes decides which shapes
 * are checked. Each problem is appended to the caller's ArrayList through FillErrorStructure, with
 * the object id, a one-based rung number as text, BlockName, an ErrorType and WarningType.NONE.
 * The checks that return bool return false on every path, so callers learn of problems only from
 * the list. IsUpperPointConnectedTo_VLink and IsRungContainsOnlyHLink are hit-test helpers used by
 * the checks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region methods

        /// <summary>
        /// For each vertical line before the first End or Return, asks IsTwoPointConnected about
        /// the line's top end and then its bottom end, first against the left margin and then
        /// against the grid's right edge. When the second call of a pair returns true and either
        /// end's result is set, a BRANCH_SHORT error is added, so one line can be reported once per
        /// side. Each line is then also handed to IsTwoVerticalLinesPointConnected_ShortCkt.
        /// </summary>
        public bool checkForBranchShort_Circuit(ref ArrayList arrErrorList)
        {
            int intObjectID = 0;
            int intRungNo = 0;
            Point pt;
            pt = new Point();

            int leftMargin = 0;
            int endColumnX = 0;

            int branchStartX = 0;
            int branchStartY = 0;
            int rungHeight = 0;
            int count = 0;
            int i = 0;

            bool bCrossconnected = false;
            bool bLowerCrossconnected = false;
            bool bUpperCrossconnected = false;
            bool Crossconnected = false;
            bool IsBranchEndOfRung = false;
            bool result = false;
            bool IsBranchShortCircuit = false;

            // Shapes after the first End or Return in the list are never examined, because the
            // loop breaks there.
            for (i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End ||
                ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    break;
                }

                // The per-side flags are cleared for every shape so one vertical line's results
                // cannot carry into the next.
                bUpperCrossconnected = false;
                bLowerCrossconnected = false;
                Crossconnected = false;
                IsBranchEndOfRung = false;
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.BIT_INSTRUCTION)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                    {

                        pt.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        if (i == NEGATIVEPULSECONTACT)
                            i = NEGATIVEPULSECONTACT;

                        pt.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        // The bottom end is only tried when the top-end call itself returns true;
                        // the ref result is a separate output and is overwritten by each call.
                        if (IsTwoPointConnected(objRungManager.LeftMargin, pt.X, pt.Y, ref result))
                        {
                            // The top-end result is saved here because the next
                            // IsTwoPointConnected call writes into the same result variable.
                            bUpperCrossconnected = result;


                            pt.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                            // Same X as the top end, but the Y of the bottom-right corner, so the
                            // second probe is the lower end of the vertical line.
                            pt.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;
                            if (IsTwoPointConnected(objRungManager.LeftMargin, pt.X, pt.Y, ref result))
                            {
                                if (bUpperCrossconnected || result)
                                {
                                    result = true;
                                    intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                                    // pt still holds the bottom end, so the rung is looked up from
                                    // that point; adding 1 turns the zero-based rung index into
                                    // the rung number stored in the error.
                                    intRungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                                      (byte)(ErrorType.LADDER_ERROR_BRANCH_SHORT),
                                                      (byte)(WarningType.NONE)));
                                }
                            }

                        }
                         
                        // Despite its name, this is the right edge of the grid. For example,
                        // LeftMargin 40, 10 columns and CellWidth 30 give 40 + 10 × 30 = 340.
                        leftMargin = m_Obj_RungManager.LeftMargin + m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth;
                        pt.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        if (IsTwoPointConnected(leftMargin, pt.X, pt.Y, ref result))
                        {
                            bLowerCrossconnected = result;


                            pt.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                            pt.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;
                            if (IsTwoPointConnected(leftMargin, pt.X, pt.Y, ref result))
                            {
                                if (bLowerCrossconnected || result)
                                {
                                    result = true;
                                    Crossconnected = true;
                                    intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                                    intRungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                       (byte)(ErrorType.LADDER_ERROR_BRANCH_SHORT),
                                       (byte)(WarningType.NONE)));
                                }
                            }
                        }

                        // Runs for every vertical line whatever the two rail checks found, and
                        // gets the error list so it can add its own entries.
                        IsTwoVerticalLinesPointConnected_ShortCkt(ref arrErrorList,((Shape)_screenShapes[i]), ref result);

                    }
                }
            }
            // The result is false in every case; findings reach the caller only through
            // arrErrorList.
            return false;
        }

        /// <summary>
        /// Reports a vertical line as BRANCH_OPEN when something sits half a cell to the left of
        /// its top end and half a cell to the right of its bottom end, but nothing sits to the
        /// right of the top or to the left of the bottom. This is a stair-step where the line joins
        /// different sides at each end.
        /// </summary>
        public bool checkForZigZagOf_BranchLink(ref ArrayList arrErrorList)
        {
            int intObjectID = 0;
            int intRungNo = 0;
            Point pt;
            pt = new Point();
            int skipDistance = 0;

            bool bLeftFrontCrossconnected = false;
            bool bRightFrontCrossconnected = false;
            bool bLeftBackCrossconnected = false;
            bool bRightBackCrossconnected = false;
            // Probes go half a cell sideways from each end. With CellWidth 40 they are 20 px out,
            // so a line at X 200 with ends at Y 100 and 130 is probed at (180,100), (220,100),
            // (180,130) and (220,130).
            skipDistance = objRungManager.CellWidth / 2;
            Rectangle rect;
            rect = new Rectangle();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End ||
                ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    break;
                }

                bLeftFrontCrossconnected = false;
                bRightFrontCrossconnected = false;
                bLeftBackCrossconnected = false;
                bRightBackCrossconnected = false;
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.BIT_INSTRUCTION)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                    {
                        pt.X = ((Shape)_screenShapes[i]).ShapeTL.X - skipDistance;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        // IsPointInObject_WithSkipVLine reports whether another object covers the
                        // probe point; rect is only a by-ref output and is not read here.
                        if (IsPointInObject_WithSkipVLine(pt.X, pt.Y, ref rect))
                        {
                            bLeftFrontCrossconnected = true;
                        }
                        pt.X = ((Shape)_screenShapes[i]).ShapeTL.X + skipDistance;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        if (IsPointInObject_WithSkipVLine(pt.X, pt.Y, ref rect))
                        {
                            bRightFrontCrossconnected = true;
                        }
                        pt.X = ((Shape)_screenShapes[i]).ShapeBR.X - skipDistance;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;
                        if (IsPointInObject_WithSkipVLine(pt.X, pt.Y, ref rect))
                        {
                            bLeftBackCrossconnected = true;
                        }
                        pt.X = ((Shape)_screenShapes[i]).ShapeBR.X + skipDistance;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;
                        if (IsPointInObject_WithSkipVLine(pt.X, pt.Y, ref rect))
                        {
                            bRightBackCrossconnected = true;
                        }
                        // Only the exact pattern of left-top plus right-bottom, with both opposite
                        // probes empty, raises the error; a line with objects on both sides of
                        // either end is not flagged.
                        if (bLeftFrontCrossconnected && bRightBackCrossconnected)
                        {
                            if (!bRightFrontCrossconnected && !bLeftBackCrossconnected)
                            {
                                intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                                // pt is the last probe, half a cell right of the bottom end, so
                                // the rung number comes from that point.
                                intRungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                                            (byte)(ErrorType.LADDER_ERROR_BRANCH_OPEN),
                                                            (byte)(WarningType.NONE)));
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Walks the shapes before the first End or Return and adds INVALID_IP_INST_LOCATION_
        /// errors for a shape in a rung comment area, a non-vertical instruction not allowed in the
        /// last column that reaches into it, a first-column instruction above the End/Return rung
        /// that is not one of the exempt input types, and an output instruction whose input point
        /// IsPointOpenCkt rejects.
        /// </summary>
        public void checkForInstructionLocationError(ref ArrayList arrErrorList)
        {
            int intObjectID = 0;
            int intRungNo = 0;
            Point pt;
            pt = new Point();
            Point pt1;
            pt1 = new Point();
            int topLeftRungY = 0;
            int leftX = 0;
            // Y reference for the first-column rule below: only shapes whose top is above this
            // value are checked there.
            topLeftRungY = GetTopLeftYForEndOrRetInstruction();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // This returns rather than breaking, so it ends the whole check at the first End
                // or Return.
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End  ||
                    ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    return;
                pt = ((Shape)_screenShapes[i]).ShapeTL;
                // The top corner is moved 1 px down, and the bottom corner below is moved 1 px up,
                // so the rung lookups test points inside the shape rather than on its top or
                // bottom edge.
                pt.Y += 1;
                intRungNo = m_Obj_RungManager.GetRungNo(pt);
                pt1 = ((Shape)_screenShapes[i]).ShapeBR;
                pt1.Y -= 1;
                int pos = 0;
                // pos receives the zero-based rung whose comment area holds the point, and the
                // error reports it plus one.
                if (m_Obj_RungManager.IsPtInCommentArea(pt, ref pos) ||
                    m_Obj_RungManager.IsPtInCommentArea(pt1, ref pos))
                {
                    intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                    intRungNo = pos + 1;
                    arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                                   (byte)(ErrorType.LADDER_ERROR_INVALID_IP_INST_LOCATION_),
                                                    (byte)(WarningType.NONE)));
                    // After the first shape found in a comment area the check ends, so later
                    // shapes get none of the other checks.
                    return;
                }
                leftX = m_Obj_RungManager.LeftMargin + m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth;
                // A shape ending exactly on the grid's right edge has its corner pulled 1 px
                // inside, so GetRungNo resolves it within the grid. For example, with right edge
                // 340, X becomes 339.
                if (pt1.X == leftX) pt1.X -= 1;
                int RungNo = m_Obj_RungManager.GetRungNo(pt1);
                // If the row this shape sits on (from GetLineNumber_ForNextInst) holds a Next,
                // master-control-reset or jump-control-reset instruction, the last-column and
                // first-column checks are skipped for this shape.
                if (IsLineContains_NextInstruction
                    (RungNo, m_Obj_RungManager.GetLineNumber_ForNextInst
                    (RungNo, ((Shape)_screenShapes[i]).ShapeTL)) ||
                                IsLineContains_MasterControlReset_Instruction
                (RungNo, m_Obj_RungManager.GetLineNumber_ForNextInst
                (RungNo, ((Shape)_screenShapes[i]).ShapeTL)) ||
                                                IsLineContains_JumpControlReset_Instruction
                (RungNo, m_Obj_RungManager.GetLineNumber_ForNextInst
                (RungNo, ((Shape)_screenShapes[i]).ShapeTL)))
                {

                }
                else
                {
                    leftX = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns - 1) * m_Obj_RungManager.CellWidth;

                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                    {

                    }
                    else
                    {
                        // Left X of the last column. With LeftMargin 40, 10 columns and CellWidth
                        // 30 it is 310, so an instruction whose adjusted bottom-right X is 339 is
                        // past it and is reported unless IsInstructionAllowedIn_LastColumn accepts
                        // its type.
                        int laststartX = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns - 1) * m_Obj_RungManager.CellWidth;
                        if (!IsInstructionAllowedIn_LastColumn(((LadderInstruction)_screenShapes[i]).InstType))
                        {
                            if (pt1.X > laststartX)
                            {
                                intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                                intRungNo = RungNo + 1;
                                arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                               (byte)(ErrorType.LADDER_ERROR_INVALID_IP_INST_LOCATION_),
                                                (byte)(WarningType.NONE)));
                            }
                        }
                    }
                    // First column only: the top-left X is less than LeftMargin + CellWidth, 70 in
                    // the example above.
                    if (pt.X < m_Obj_RungManager.LeftMargin + m_Obj_RungManager.CellWidth)
                    {
                        if (pt.Y < topLeftRungY)
                        {
                            // The default InstructionType value, NC and StepSequenceInput are
                            // accepted in the first column; any other type placed there above the
                            // End/Return rung is reported.
                            if (((LadderInstruction)_screenShapes[i]).InstType == default(InstructionType) ||
                                (int)((LadderInstruction)_screenShapes[i]).InstType == (int)InstructionType.NC ||
                                ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.StepSequenceInput)
                            {
                            }
                            else
                            {
                                intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                                intRungNo = RungNo + 1;
                                arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                                (byte)(ErrorType.LADDER_ERROR_INVALID_IP_INST_LOCATION_),
                                                (byte)(WarningType.NONE)));
                            }
                        }
                    }
                }

                // Output instructions are checked even when the row exemption above applied,
                // because this test sits outside that if/else.
                if (IsOutputInstruction(((LadderInstruction)_screenShapes[i]).InstType))
                {
                    Point ptIOPoint = new Point { };

                    // The listed program-control types take their I/O point from
                    // ProgramControl.GetIOPoint; every other output type is cast to
                    // BitInstruction.
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.MasterControlSet ||
                        ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.MasterControlReset ||
                        ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.MasterControlSet ||
                        ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Next ||
                        ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.JumpControlSet)
                        ptIOPoint = ((ProgramControl)_screenShapes[i]).GetIOPoint(1);
                    else
                        ptIOPoint = ((BitInstruction)_screenShapes[i]).GetIOPoint(1);

                    // IO point 1 is passed to IsPointOpenCkt with the shape's own id, and the
                    // shape is reported when that call returns false.
                    if (!IsPointOpenCkt(((Shape)_screenShapes[i]).ObjectID, ptIOPoint.X, ptIOPoint.Y))
                    {
                        intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                        // RungNo came from the adjusted bottom-right corner, so the output error
                        // uses that rung.
                        intRungNo = RungNo + 1;
                        arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                     (byte)(ErrorType.LADDER_ERROR_INVALID_IP_INST_LOCATION_),
                                      (byte)(WarningType.NONE)));
                    }
                }
            }
        }

        /// <summary>
        /// Reports BRANCH_OPEN for each vertical line whose top lies on row 1 of its rung, as
        /// GetLineNumber numbers rows, and that has nothing half a cell to the left of its top end.
        /// </summary>
        public bool checkForBranchOpen_FirstLine(ref ArrayList arrErrorList)
        {
            int intObjectID = 0;
            int intRungNo = 0;
            Point pt;
            pt = new Point();
            int skipDistance = 0;

            bool bLeftFrontCrossconnected = false;
            skipDistance = objRungManager.CellWidth / 2;
            Rectangle rect;
            rect = new Rectangle();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End ||
                ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    break;
                }
                bLeftFrontCrossconnected = false;
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.BIT_INSTRUCTION)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                    {
                        // The rung is resolved from the shape through GetRungNumber, and the row
                        // index within that rung comes from the shape's top-left corner.
                        int rung = GetRungNumber(0, ((Shape)_screenShapes[i]));
                        int line = objRungManager.GetLineNumber(rung, ((Shape)_screenShapes[i]).ShapeTL);
                        if (line == 1)
                        {
                            pt.X = ((Shape)_screenShapes[i]).ShapeTL.X - skipDistance;
                            pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                            if (IsPointInObject_WithSkipVLine(pt.X, pt.Y, ref rect))
                            {
                                bLeftFrontCrossconnected = true;
                            }
                            if (!bLeftFrontCrossconnected)
                            {
                                intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                                // pt is the left probe, so the rung is taken from the point half a
                                // cell left of the line's top.
                                intRungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                                            (byte)(ErrorType.LADDER_ERROR_BRANCH_OPEN),
                                                            (byte)(WarningType.NONE)));
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Reports BRANCH_OPEN for a vertical line that has nothing half a cell to the left of its
        /// top end and no other vertical line covering the point just above that end.
        /// </summary>
        public bool checkForReversePowerFlow(ref ArrayList arrErrorList)
        {
            int intObjectID = 0;
            int intRungNo = 0;
            Point pt;
            pt = new Point();
            int skipDistance = 0;

            bool bLeftFrontCrossconnected = false;
            skipDistance = objRungManager.CellWidth / 2;
            Rectangle rect;
            rect = new Rectangle();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End ||
                ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    break;
                }
                bLeftFrontCrossconnected = false;
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.BIT_INSTRUCTION)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                    {
                        pt.X = ((Shape)_screenShapes[i]).ShapeTL.X - skipDistance;
                        pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        if (IsPointInObject_WithSkipVLine(pt.X, pt.Y, ref rect))
                        {
                            bLeftFrontCrossconnected = true;
                        }
                        if (!bLeftFrontCrossconnected)
                        {
                            // The upward probe uses half a cell height; it sits 1 px right of the
                            // line's X so it falls inside the 2 px hit area
                            // IsUpperPointConnectedTo_VLink gives to zero-width lines.
                            skipDistance = objRungManager.CellHeight / 2;
                            pt.X = ((Shape)_screenShapes[i]).ShapeTL.X + 1;
                            pt.Y = ((Shape)_screenShapes[i]).ShapeTL.Y - skipDistance;
                            if (!IsUpperPointConnectedTo_VLink(pt))
                            {
                                intObjectID = (int)((Shape)_screenShapes[i]).ObjectID;
                                // pt is the upward probe here, so the rung number comes from the
                                // point above the line.
                                intRungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                arrErrorList.Add(FillErrorStructure((uint)intObjectID, intRungNo.ToString(), BlockName,
                                                  (byte)(ErrorType.LADDER_ERROR_BRANCH_OPEN),
                                                  (byte)(WarningType.NONE)));
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true as soon as the point falls inside any vertical line's rectangle before the
        /// first End or Return, and false otherwise.
        /// </summary>
        public bool IsUpperPointConnectedTo_VLink(Point pt)
        {
            Shape temShape = null;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End ||
                ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    break;
                }

                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.BIT_INSTRUCTION)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                    {
                        temShape = ((Shape)_screenShapes[i]);
                        Rectangle rect = temShape.Rectangle();
                        // A vertical line's rectangle can have zero width or height, which
                        // Contains would never hit, so it is widened to 2 px or given one cell of
                        // height first.
                        if (rect.Width == 0) rect.Width = 2;
                        if (rect.Height == 0) rect.Height = objRungManager.CellHeight;
                        if (rect.Contains(pt.X, pt.Y))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Checks that every row of a multi-row rung has something that reaches it, meaning the top
        /// or bottom end of a vertical line or an I/O point of a counter, shift register or
        /// flip-flop, and adds a NO_VERTICALLINE error for each row left unreached.
        /// </summary>
        public void checkBrachConnectionBetnTwoLines(ref ArrayList arrErrorList)
        {
            Rectangle rectangle;
            rectangle = new Rectangle();
            Point pt;
            pt = new Point();
            int runInfoTop = 0;
            int runInfoNoOfRungs = 0;

            int topX = 0;
            int topY = 0;
            int runInfoRungNo = 0;
            bool Found = false;
            bool isEndInst = false;
            Point pt2;
            // This loop does not break, so runInfoRungNo ends as the rung of the last End or
            // Return in the list, or 0 if there is none.
            for (int j = 0; j < _screenShapes.Count; j++)
            {
                if (((LadderInstruction)_screenShapes[j]).InstType == InstructionType.End ||
                ((LadderInstruction)_screenShapes[j]).InstType == InstructionType.Return)
                {
                    pt = ((Shape)_screenShapes[j]).ShapeTL;
                    runInfoRungNo = m_Obj_RungManager.GetRungNo(pt);
                }
            }
            // Rungs 0 through the End/Return rung are indexed in ListRungInfo, so that list must
            // hold at least that many entries.
            for (int runIndex = 0; runIndex <= runInfoRungNo; runIndex++)
            {
                rectangle = ((RungInfo)m_Obj_RungManager.ListRungInfo[runIndex]).m_rect_RungArea;
                runInfoNoOfRungs = ((RungInfo)m_Obj_RungManager.ListRungInfo[runIndex]).m_int_NoRungCells;
                runInfoTop = rectangle.Top;
                // Rungs with one row have nothing to join. The End/Return rung itself is handled
                // by the block further down.
                if ((runInfoNoOfRungs > 1) && (runIndex != runInfoRungNo))
                {
                    for (int cellIndex = 0; cellIndex < runInfoNoOfRungs; cellIndex++)
                    {
                        pt.X = 0;
                        pt.Y = 0;
                        rectangle.X = rectangle.Left;
                        rectangle.Width = rectangle.Width;
                        // The rung area is cut into bands one CellHeight tall, starting at the
                        // rung top and moving down one band per row. For example, with a top of
                        // 100 and CellHeight 30, the rows span 100–130, 130–160 and so on.
                        rectangle.Y = runInfoTop;
                        rectangle.Height = m_Obj_RungManager.CellHeight;
                        runInfoTop += m_Obj_RungManager.CellHeight;
                        Found = false;
                        for (int i = 0; i < _screenShapes.Count; i++)
                        {
                            if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                            {
                                if (rectangle.Contains(((Shape)_screenShapes[i]).ShapeTL))
                                {
                                    Found = true;
                                    break;
                                }
                                // A vertical line's bottom end only counts for the last row; in
                                // earlier rows only its top end is tested.
                                if (cellIndex == (runInfoNoOfRungs - 1))
                                { //for end cell
                                    if (rectangle.Contains(((Shape)_screenShapes[i]).ShapeBR))
                                    {
                                        Found = true;
                                        break;
                                    }
                                }
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.COUNTER_INSTRUCTION)
                            {
                                int countPointOfCounter = 0;
                                // A Counter exposes 3 I/O points and any other counter shape 4,
                                // read through GetCounterIOPoint.
                                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Counter)
                                    countPointOfCounter = 3;
                                else
                                    countPointOfCounter = 4;
                                // This break leaves only the point loop; the shape loop keeps
                                // running, but Found stays true, so the row still counts as
                                // reached.
                                for (int j = 0; j < countPointOfCounter; j++)
                                {
                                    pt2 = ((CounterInstruction)_screenShapes[i]).GetCounterIOPoint(j);
                                    if (rectangle.Contains(pt2))
                                    {
                                        Found = true;
                                        break;
                                    }
                                }
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.SHIFT_REG)
                            {
                                int countPointOfShiftReg = 4;
                                // A bidirectional shift register has 5 I/O points and other shift
                                // registers 4.
                                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.ShiftBidirectionalRegister)
                                    countPointOfShiftReg = 5;
                                else
                                    countPointOfShiftReg = 4;
                                for (int j = 0; j < countPointOfShiftReg; j++)
                                {
                                    pt2 = ((ShiftRegister)_screenShapes[i]).GetIOPoint(j);
                                    if (rectangle.Contains(pt2))
                                    {
                                        Found = true;
                                        break;
                                    }
                                }
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.FLIP_FLOP_INSTRUCTION)
                            {
                                const int CNT_ONE_INST_PTS = 3;
                                for (int j = 0; j < CNT_ONE_INST_PTS; j++)
                                {
                                    pt2 = ((FlipFlopInstruction)_screenShapes[i]).GetIOPoint(j);
                                    if (rectangle.Contains(pt2))
                                    {
                                        Found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // With no object to point at, the id -1 is cast to uint, which in the
                        // default unchecked context gives uint.MaxValue (4294967295); the rung
                        // number is again one-based.
                        if (!Found)
                        {
                            int a = -1;
                            int b = (runIndex + 1);
                            arrErrorList.Add(FillErrorStructure((uint)a, b.ToString(),
                                                BlockName, (byte)(ErrorType.LADDER_ERROR_NO_VERTICALLINE),
                                                (byte)(WarningType.NONE)));
                        }

                    }

                }

                    // For the End/Return rung, only rungs with more than two rows are checked, and
                    // only the rows above its last one. runInfoTop still equals this rung's top
                    // here, because the block above skips this rung.
                    if (runInfoNoOfRungs > 2 && (runIndex == runInfoRungNo))
                    {
                        for (int cellIndex = 0; cellIndex < runInfoNoOfRungs - 1; cellIndex++)
                        {
                            pt.X = 0;
                            pt.Y = 0;
                            rectangle.X = rectangle.Left;
                            rectangle.Width = rectangle.Width;
                            rectangle.Y = runInfoTop;
                            rectangle.Height = m_Obj_RungManager.CellHeight;
                            runInfoTop += m_Obj_RungManager.CellHeight;
                            Found = false;

                            for (int i = 0; i < _screenShapes.Count; i++)
                            {
                                // Shapes after an End or Return are not considered, and once
                                // isEndInst is set it stays true for the remaining rows of this
                                // rung.
                                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End ||
                                    ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                                {
                                    isEndInst = true;
                                    break;
                                }

                                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                                {
                                    if (rectangle.Contains(((Shape)_screenShapes[i]).ShapeTL))
                                    {
                                        Found = true;
                                        break;
                                    }
                                    if (rectangle.Contains(((Shape)_screenShapes[i]).ShapeBR))
                                    {
                                        Found = true;
                                        break;
                                    }
                                }
                                else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.COUNTER_INSTRUCTION)
                                {
                                    int countPointOfCounter = 0;
                                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Counter)
                                        countPointOfCounter = 3;
                                    else
                                        countPointOfCounter = 4;
                                    for (int j = 0; j < countPointOfCounter; j++)
                                    {
                                        pt2 = ((CounterInstruction)_screenShapes[i]).GetCounterIOPoint(j);
                                        if (rectangle.Contains(pt2))
                                        {
                                            Found = true;
                                            break;
                                        }
                                    }
                                }
                                else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.SHIFT_REG)
                                {
                                    int countPointOfShiftReg = 4;
                                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.ShiftBidirectionalRegister)
                                        countPointOfShiftReg = 5;
                                    else
                                        countPointOfShiftReg = 4;
                                    for (int j = 0; j < countPointOfShiftReg; j++)
                                    {
                                        pt2 = ((ShiftRegister)_screenShapes[i]).GetIOPoint(j);
                                        if (rectangle.Contains(pt2))
                                        {
                                            Found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!Found)
                            {
                                // An unreached row after an End or Return has been met ends this
                                // rung's row loop without an error.
                                if (isEndInst)
                                {
                                    break;
                                }

                                int a = -1;
                                int b = (runIndex + 1);
                                arrErrorList.Add(FillErrorStructure((uint)a, b.ToString(),
                                                    BlockName, (byte)(ErrorType.LADDER_ERROR_NO_VERTICALLINE),
                                                    (byte)(WarningType.NONE)));
                            }

                        }
                    }
            }
        }
        /// <summary>
        /// Finds the first row, scanning rungs and rows in order, for which
        /// IsLineContains_EndInstruction is true, and then reports every non-HLine shape before the
        /// End whose top-left corner lies in that row band as INSTRUCTION_IN_ENDINSTRUCTION.
        /// </summary>
        public void checkEndLineContainsInstrucion(ref ArrayList arrErrorList)
        {
            Rectangle rectangle;
            rectangle = new Rectangle();
            int runInfoTop = 0;
            int runInfoNoOfRungs = 0;
            bool Found = false;
            int iRungNo = 0;
            int endRungNo = 0;
            for (endRungNo = 0; endRungNo < objRungManager.TotalRungs; endRungNo++)
            {
                // rectangle is rebuilt as a one-row band on each pass, and after the search it is
                // the band of the row holding the End; that band is the area tested below.
                rectangle = ((RungInfo)m_Obj_RungManager.ListRungInfo[endRungNo]).m_rect_RungArea;
                runInfoNoOfRungs = ((RungInfo)m_Obj_RungManager.ListRungInfo[endRungNo]).m_int_NoRungCells;
                runInfoTop = rectangle.Top;
                Found = false;
                for (int cellIndex = 0; cellIndex < runInfoNoOfRungs; cellIndex++)
                {
                    rectangle.X = rectangle.Left;
                    rectangle.Width = rectangle.Width;
                    rectangle.Y = runInfoTop;
                    rectangle.Height = m_Obj_RungManager.CellHeight;
                    runInfoTop += m_Obj_RungManager.CellHeight;
                    if (IsLineContains_EndInstruction(endRungNo, cellIndex))
                    {
                        Found = true;
                        iRungNo = endRungNo;
                        break;
                    }
                }
                if (Found)
                {
                    break;
                }
            }

            // Only the End stops this scan; a Return earlier in the list does not.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End)
                    return;
                else if (((LadderInstruction)_screenShapes[i]).InstType != InstructionType.HLine)
                {
                    if (rectangle.Contains(((Shape)_screenShapes[i]).ShapeTL))
                    {
                        int objectID = (int)((Shape)_screenShapes[i]).ObjectID;
                        // iRungNo is the zero-based rung where the End row was found, reported
                        // one-based.
                        int iTempRungNo = iRungNo + 1;
                        arrErrorList.Add(FillErrorStructure((uint)objectID, iTempRungNo.ToString(), BlockName,
                                             (byte)(ErrorType.LADDER_ERROR_INSTRUCTION_IN_ENDINSTRUCTION),
                                              (byte)(WarningType.NONE)));
                    }
                }
            }
        }
        /// <summary>
        /// Same procedure as the End check, but for the first row that
        /// IsLineContains_ReturnInstruction accepts; it reports INSTRUCTION_IN_RETINSTRUCTION, and
        /// only a Return ends the scan.
        /// </summary>
        public void checkReturnLineContainsInstrucion(ref ArrayList arrErrorList)
        {
            Rectangle rectangle;
            rectangle = new Rectangle();
            int runInfoTop = 0;
            int runInfoNoOfRungs = 0;
            bool Found = false;
            int iRungNo = 0;
            int endRungNo = 0;
            for (endRungNo = 0; endRungNo < objRungManager.TotalRungs; endRungNo++)
            {
                rectangle = ((RungInfo)m_Obj_RungManager.ListRungInfo[endRungNo]).m_rect_RungArea;
                runInfoNoOfRungs = ((RungInfo)m_Obj_RungManager.ListRungInfo[endRungNo]).m_int_NoRungCells;
                runInfoTop = rectangle.Top;
                Found = false;
                for (int cellIndex = 0; cellIndex < runInfoNoOfRungs; cellIndex++)
                {
                    rectangle.X = rectangle.Left;
                    rectangle.Width = rectangle.Width;
                    rectangle.Y = runInfoTop;
                    rectangle.Height = m_Obj_RungManager.CellHeight;
                    runInfoTop += m_Obj_RungManager.CellHeight;
                    if (IsLineContains_ReturnInstruction(endRungNo, cellIndex))
                    {
                        Found = true;
                        iRungNo = endRungNo;
                        break;
                    }
                }
                if (Found)
                {
                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    return;
                else if (((LadderInstruction)_screenShapes[i]).InstType != InstructionType.HLine)
                {
                    if (rectangle.Contains(((Shape)_screenShapes[i]).ShapeTL))
                    {
                        int objectID = (int)((Shape)_screenShapes[i]).ObjectID;
                        int iTempRungNo = iRungNo + 1;
                        arrErrorList.Add(FillErrorStructure((uint)objectID, iTempRungNo.ToString(), BlockName,
                                             (byte)(ErrorType.LADDER_ERROR_INSTRUCTION_IN_RETINSTRUCTION),
                                              (byte)(WarningType.NONE)));
                    }
                }
            }
        }
        /// <summary>
        /// For each End shape, takes the rung from its top-left corner and reports
        /// INVALID_LOCATION_END when IsRungContainsOnlyHLink says that rung holds something other
        /// than horizontal links. Only the first such End is reported.
        /// </summary>
        public void checkForEndInstructionLocationError(ref ArrayList arrErrorList)
        {
            int rung = 0;
            int intRungNo = 0;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End)
                {
                    rung = objRungManager.GetRungNo(((Shape)_screenShapes[i]).ShapeTL);
                    if (!IsRungContainsOnlyHLink(rung))
                    {
                        int objectID = (int)((Shape)_screenShapes[i]).ObjectID;
                        intRungNo = rung + 1;
                        arrErrorList.Add(FillErrorStructure((uint)objectID, intRungNo.ToString(), BlockName,
                                         (byte)(ErrorType.LADDER_ERROR_INVALID_LOCATION_END),
                                          (byte)(WarningType.NONE)));
                        // Returning here limits the report to one End error, even if several End
                        // shapes are badly placed.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Same check as for End, applied to Return shapes and reported as INVALID_LOCATION_RET,
        /// again at most once.
        /// </summary>
        public void checkForRETInstructionLocationError(ref ArrayList arrErrorList)
        {
            int rung = 0;
            int intRungNo = 0;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    rung = objRungManager.GetRungNo(((Shape)_screenShapes[i]).ShapeTL);
                    if (!IsRungContainsOnlyHLink(rung))
                    {
                        int objectID = (int)((Shape)_screenShapes[i]).ObjectID;
                        intRungNo = rung + 1;
                        arrErrorList.Add(FillErrorStructure((uint)objectID, intRungNo.ToString(), BlockName,
                                         (byte)(ErrorType.LADDER_ERROR_INVALID_LOCATION_RET),
                                          (byte)(WarningType.NONE)));
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when every shape ahead of the first End or Return that lies wholly inside
        /// the rung's area is a horizontal line.
        /// </summary>
        public bool IsRungContainsOnlyHLink(int rungNO)
        {
            Rectangle rung;
            Shape temShape = null;
            // rungNO is a zero-based index into ListRungInfo, as produced by GetRungNo.
            rung = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungNO]).m_rect_RungArea;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Breaking at the first End or Return means that End or Return shape itself is
                // never tested, so it does not make its own rung fail.
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End ||
                ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    break;
                }
                temShape = ((Shape)_screenShapes[i]);
                // Rectangle.Contains(Rectangle) needs full enclosure, so a shape that crosses the
                // rung border, such as a vertical line into the next rung, is ignored here.
                if (rung.Contains(temShape.Rectangle()))
                {
                    if (((LadderInstruction)temShape).InstType != InstructionType.HLine)
                        return false;
                }
            }
            return true;
        }
        #endregion
    }
}
