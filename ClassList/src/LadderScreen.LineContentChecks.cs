/*
 * Runs layout and validation queries over a ladder diagram whose instructions are held in
 * _screenShapes and whose geometry comes from the rung manager, where each rung is a rectangle
 * split into horizontal lines one CellHeight tall. Most queries rebuild one line's rectangle from
 * a rung number and a line number, then scan the shape list for an instruction type whose
 * rectangle lies entirely inside that line. The check and Check methods call those queries rung by
 * rung and line by line, then append records built by FillErrorStructure to the caller's list,
 * reporting rung numbers counted from 1. The remaining members grow or shrink rungs to fit shapes,
 * build tag usage records and select the shape an error refers to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region Validation Routines

        /// <summary>
        /// Linear scan that stops at the first Return shape, so its cost is at most one pass over
        /// the list; an empty list gives false.
        /// </summary>
        public bool IsReturnInstructionDefined()
        {
            //Check if a Return instruction is defined in the List
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Every element of _screenShapes must be a LadderInstruction, otherwise the cast
                // throws instead of the element being skipped.
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    return true;
                }
            }

            return false;
        }

        #region Step Module

        /// <summary>
        /// This function checks whether the instruction is used or not
        /// </summary>
        public bool IsStep_InstructionDefined()
        {
            // Any one of the three step sequence types is enough; the scan returns on the first
            // match and gives false for an empty shape list.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.StepSequenceInitialize
                     || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.StepSequenceInput
                      || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.StepSequenceOutput)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Step Module

        #region Sub Routine

        /// <summary>
        /// Same early-return scan as the Return check, here looking for a SubroutineCall shape
        /// anywhere on the screen, regardless of rung.
        /// </summary>
        public bool IsCall_InstructionDefined()
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.SubroutineCall)
                {
                    return true;
                }

            }
            return false;
        }

        #endregion Sub Routine

        /// <summary>
        /// This function adds new lines,if the instruction is spanning across rungs.
        /// </summary>
        public void AddNewLines_IfObjectIsAcrossRungs()
        {
            // Only the rung the shape starts in is grown, never the rung it ends in; the number of
            // lines added equals the part of the shape hanging below that rung's bottom, rounded
            // up to whole cells.
            Rectangle l_rect_RungArea;
            int startRungNo = 0;
            int endRungNo = 0;
            int l_int_ShapeHeight = 0;
            int l_int_LinesOfOccupyingRung = 0;
            int temp = 0;
            Point l_startPoint = new Point();
            Point l_endPoint = new Point();

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Each shape's own rung span is measured independently, in list order, with the
                // rung layout as it stands after any lines added for earlier shapes.
                l_startPoint = ((Shape)_screenShapes[i]).ShapeTL;

                // Moving the top point one pixel down and the bottom point one pixel up keeps a
                // shape whose edge lies exactly on a rung border from being counted in the
                // neighbouring rung.
                l_startPoint.Y = l_startPoint.Y + 1;
                startRungNo = m_Obj_RungManager.GetRungNo(l_startPoint);

                l_endPoint = ((Shape)_screenShapes[i]).ShapeBR;
                l_endPoint.Y = l_endPoint.Y - 1;

                // This is the X of the right edge of the cell grid: left margin plus columns times
                // cell width, for example 10 + 8 * 50 = 410.
                int l_int_RightMarginForUpperRung = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                //if object is at the right side boundary then decrement the X Value
                if (l_endPoint.X == l_int_RightMarginForUpperRung) l_endPoint.X = l_endPoint.X - 1;

                // A bottom-right corner sitting exactly on the grid's right edge is pulled one
                // pixel left before the lookup, so it is resolved inside the grid like the start
                // point.
                endRungNo = m_Obj_RungManager.GetRungNo(l_endPoint);

                // A shape that starts and ends in the same rung needs no extra lines and is left
                // untouched.
                if (startRungNo != endRungNo)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[startRungNo]).m_rect_RungArea;
                    l_int_ShapeHeight = ((Shape)_screenShapes[i]).Rectangle().Height;

                    // Distance from the shape's top to the bottom of its start rung, that is, how
                    // much of the shape already fits in that rung.
                    temp = l_rect_RungArea.Bottom - ((Shape)_screenShapes[i]).ShapeTL.Y;

                    // Overflow divided by CellHeight, rounded up by the remainder test below: with
                    // height 60, temp 30 and CellHeight 20 the overflow is 30, giving 1 plus 1 for
                    // the remainder of 10, so 2 lines.
                    l_int_LinesOfOccupyingRung = (l_int_ShapeHeight - temp) / m_Obj_RungManager.CellHeight;
                    if ((l_int_ShapeHeight - temp) % m_Obj_RungManager.CellHeight > 0) l_int_LinesOfOccupyingRung++;

                    // One AddLineInRung call per overflowing cell, always on the start rung.
                    for (int j = 0; j < l_int_LinesOfOccupyingRung; j++)
                    {
                        m_Obj_RungManager.AddLineInRung(startRungNo);
                        l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[endRungNo]).m_rect_RungArea;
                    }
                }
            }
        }

        /// <summary>
        /// Read-only twin of AddNewLines_IfObjectIsAcrossRungs: the same per-shape measurement,
        /// summed instead of applied, so it reports how many lines that method would add without
        /// changing any rung.
        /// </summary>
        public int GetCountForLines()
        {
            Rectangle l_rect_RungArea;
            int startRungNo = 0;
            int endRungNo = 0;
            int l_int_ShapeHeight = 0;
            int l_int_LinesOfOccupyingRung = 0;
            int temp = 0;
            int Lines = 0;
            Point l_startPoint = new Point();
            Point l_endPoint = new Point();

            // Every shape counts separately, so two shapes overflowing the same rung add both of
            // their line counts to the total.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                l_startPoint = ((Shape)_screenShapes[i]).ShapeTL;

                l_startPoint.Y = l_startPoint.Y + 1;
                startRungNo = m_Obj_RungManager.GetRungNo(l_startPoint);

                l_endPoint = ((Shape)_screenShapes[i]).ShapeBR;
                l_endPoint.Y = l_endPoint.Y - 1;

                int l_int_RightMarginForUpperRung = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                //if object is at the right side boundary then decrement the X Value
                if (l_endPoint.X == l_int_RightMarginForUpperRung) l_endPoint.X = l_endPoint.X - 1;

                endRungNo = m_Obj_RungManager.GetRungNo(l_endPoint);

                // Shapes that stay within one rung contribute nothing to the total.
                if (startRungNo != endRungNo)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[startRungNo]).m_rect_RungArea;
                    l_int_ShapeHeight = ((Shape)_screenShapes[i]).Rectangle().Height;



                    temp = l_rect_RungArea.Bottom - ((Shape)_screenShapes[i]).ShapeTL.Y;

                    l_int_LinesOfOccupyingRung = (l_int_ShapeHeight - temp) / m_Obj_RungManager.CellHeight;
                    if ((l_int_ShapeHeight - temp) % m_Obj_RungManager.CellHeight > 0) l_int_LinesOfOccupyingRung++;

                    // With the example of a 60 pixel shape starting 30 pixels above its rung's
                    // bottom and a CellHeight of 20, this adds 2.
                    Lines = Lines + l_int_LinesOfOccupyingRung;
                }
            }
            // Zero when no shape crosses a rung border, including for an empty shape list.
            return Lines;
        }
        /// <summary>
        /// This function checks Whether the End Instruction is used in latter Rung Number 
        /// from Rung Number in Which END is used
        /// </summary>
        /// <param name="RungNumber"></param>
        /// <returns></returns>
        public bool IsRungContains_EndInstruction(int RungNumber)
        {
            // RungNumber is used directly as an index into the rung list, with no range check
            // before the lookup.
            Rectangle l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Unlike the line-level End query, a Return shape also makes this rung count as
                // holding an end.
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    // The whole shape rectangle must lie inside the rung area; a shape only
                    // overlapping the rung border does not count.
                    if (l_rect_RungArea.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the rectangle of one line, the LineNumber-th CellHeight band of the rung, and
        /// reports whether an End shape lies wholly inside it.
        /// </summary>
        public bool IsLineContains_EndInstruction(int RungNumber, int LineNumber)
        {
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            // The loop only serves to find RungNumber; a value outside 0 to TotalRungs - 1 leaves
            // the line rectangle at its empty default at the origin.
            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            // The line spans the full rung width; a LineNumber at or beyond the
                            // rung's line count leaves the rectangle empty.
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    // Once the requested rung has been handled, the remaining rungs are not
                    // visited.
                    break;
                }
            }

            // Containment is full, so an End shape spanning two lines is found in neither of them.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// To check Whether the Return Instruction is used or not.
        /// </summary>
        /// <param name="RungNumber"></param>
        /// <returns></returns>
        public bool IsLineContains_ReturnInstruction(int RungNumber, int LineNumber)
        {
            // Same line-rectangle construction as the End query, with Return as the only matching
            // type; CheckSubroutineContainsBlock uses it to locate a Return.
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same line-rectangle construction, matching only Next; checkNextLineContainsInstrucion
        /// uses it to find the first line holding a Next.
        /// </summary>
        public bool IsLineContains_NextInstruction(int RungNumber, int LineNumber)
        {
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Next)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns chkfor increased by one for each For shape found, so a caller can pass a running
        /// total in and read it back.
        /// </summary>
        public int IsLineContains_TwoOrMoreForInstruction(int RungNumber, int LineNumber, int chkfor)
        {
            Rectangle l_rect_RungArea = new Rectangle();
            Rectangle l_rect_Line = new Rectangle();

            int Top = 0;
            int l_int_LineCount = 0;
            // The line rectangle is built here exactly as in the other line queries, but the
            // counting loop below tests the rung area instead.
            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                   
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }
                    break;
                }
            }

            // Counts every For shape wholly inside the rung area, whichever line of the rung it
            // sits on: two For shapes on different lines of the same rung add 2.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.For)
                {
                    if (l_rect_RungArea.Contains(((Shape)_screenShapes[i]).Rectangle())) 
                    {
                        chkfor=chkfor+1;
                    }
                }
            }
            // With no matching shape, or a RungNumber outside the rung list, chkfor comes back
            // unchanged.
            return chkfor;
        }
        
        /// <summary>
        /// Boolean line-level counterpart of the counting method above, testing For shapes against
        /// the single line rectangle rather than the whole rung.
        /// </summary>
        public bool IsLineContains_ForInstruction(int RungNumber, int LineNumber)
        {
            Rectangle l_rect_RungArea;
            Rectangle l_rect_Line = new Rectangle();

            int Top = 0;
            int l_int_LineCount = 0;
            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {

                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }
                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.For)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// To check MCR Instruction is defined or not
        /// </summary>
        /// <param name="RungNumber"></param>
        /// <returns></returns>
        public bool IsLineContains_MasterControlReset_Instruction(int RungNumber, int LineNumber)
        {
            // Same line-rectangle construction as the other line queries; only MasterControlReset
            // shapes match.
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.MasterControlReset)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }

            return false;
        }

        #region Jump Control Reset

        /// <summary>
        /// To check JCR Instruction is defined or not
        /// </summary>
        /// <param name="RungNumber"></param>
        /// <returns></returns>
        public bool IsLineContains_JumpControlReset_Instruction(int RungNumber, int LineNumber)
        {
            // Same line-rectangle construction; only JumpControlReset shapes match.
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.JumpControlReset)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }

            return false;
        }

        #endregion Jump Control Reset


        /// <summary>
        /// Broader line test: a MasterControlReset, JumpControlReset or Next shape wholly inside
        /// the line is enough to return true.
        /// </summary>
        public bool IsLineContains_MCRInstruction(int RungNumber, int LineNumber)
        {
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // The three types are alternatives; the first shape of any of them that lies
                // inside the line ends the search.
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.MasterControlReset
                    || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.JumpControlReset
                    || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Next)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Locates the first line, scanning rungs top to bottom, that holds a Next shape, then
        /// reports other instructions whose top-left corner falls on that same line as errors.
        /// </summary>
        public void checkNextLineContainsInstrucion(ref ArrayList arrErrorList)
        {
            Rectangle l_rect_RungArea = new Rectangle();
            Rectangle l_rect_Line = new Rectangle();

            int Top = 0;
            int l_int_NoRungCells = 0;
            bool RungFound = false;
            int RungNumber = 0;

            // The rung count comes from objRungManager while the rung data comes from
            // m_Obj_RungManager; both are used as they stand.
            for (int i = 0; i < objRungManager.TotalRungs; i++)
            {
                // Per rung, Top restarts at the rung's top, and the found flag is reset so only a
                // match in this rung stops the outer loop.
                l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_rect_RungArea;
                l_int_NoRungCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                Top = l_rect_RungArea.Top;
                RungFound = false;

                // The line rectangle is built before IsLineContains_NextInstruction is asked, so
                // when the search stops it still holds exactly the matched line.
                for (int j = 0; j < l_int_NoRungCells; j++)
                {
                    l_rect_Line.X = l_rect_RungArea.Left;
                    l_rect_Line.Width = l_rect_RungArea.Width;
                    l_rect_Line.Y = Top;
                    l_rect_Line.Height = m_Obj_RungManager.CellHeight;
                    // Top is advanced before the test, which is harmless because a match breaks
                    // out and the next line's rectangle is rebuilt from the new Top.
                    Top = Top + m_Obj_RungManager.CellHeight;

                    // The query rebuilds the same line rectangle itself from the rung and line
                    // numbers; this method only keeps its own copy for the later point test.
                    if (IsLineContains_NextInstruction(i, j))
                    {
                        RungFound = true;
                        RungNumber = i;
                        break;
                    }
                }
                if (RungFound)
                {
                    break;
                }
            }

            // Without any Next shape on the screen no error is added and the list is left as
            // passed in.
            if (RungFound)
            {
                // The walk follows list order, not screen position, and stops at the first Next
                // shape in the list; shapes after it are never examined.
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    // This stops at whichever Next comes first in the list, which need not be the
                    // one found on the matched line.
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Next)
                    {
                        break;
                    }
                    else if (((LadderInstruction)_screenShapes[i]).InstType != InstructionType.HLine)
                    {
                        // Only the shape's top-left point is tested; Rectangle.Contains(Point)
                        // counts the top and left edges but not the bottom or right edge of the
                        // line.
                        if (l_rect_Line.Contains(((Shape)_screenShapes[i]).ShapeTL))
                        {
                            uint l_pErrorSourceID = ((Shape)_screenShapes[i]).ObjectID;
                            // The rung is reported counted from 1, so a match in rung index 0 is
                            // reported as rung 1.
                            arrErrorList.Add(FillErrorStructure(l_pErrorSourceID, (RungNumber + 1).ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INSTRUCTION_IN_NEXTINSTRUCTION), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same procedure as the Next check, applied to the first line holding a MasterControlReset
        /// shape, and only run after the MCS/MCR pairing check passes.
        /// </summary>
        public void checkMasterControlResetContainsInstrucion(ref ArrayList arrErrorList)
        {
            Rectangle l_rect_RungArea = new Rectangle();
            Rectangle l_rect_Line = new Rectangle();

            int Top = 0;
            int l_int_NoRungCells = 0;
            bool RungFound = false;
            int RungNumber = 0;
            // When Check_MCS_MCR_InstructionValidation returns false the line check is skipped
            // entirely; whatever that call added to arrErrorList stays.
            if (!Check_MCS_MCR_InstructionValidation(ref arrErrorList)) return;

            for (int i = 0; i < objRungManager.TotalRungs; i++)
            {
                l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_rect_RungArea;
                l_int_NoRungCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                Top = l_rect_RungArea.Top;
                RungFound = false;

                for (int j = 0; j < l_int_NoRungCells; j++)
                {
                    l_rect_Line.X = l_rect_RungArea.Left;
                    l_rect_Line.Width = l_rect_RungArea.Width;
                    l_rect_Line.Y = Top;
                    l_rect_Line.Height = m_Obj_RungManager.CellHeight;
                    Top = Top + m_Obj_RungManager.CellHeight;

                    if (IsLineContains_MasterControlReset_Instruction(i, j))
                    {
                        RungFound = true;
                        RungNumber = i;
                        break;
                    }
                }
                if (RungFound)
                {
                    break;
                }
            }

            // As in the Next check, shapes are walked in list order up to the first
            // MasterControlReset, and non-HLine shapes whose top-left lies on the found line are
            // reported.
            if (RungFound)
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.MasterControlReset)
                    {
                        break;
                    }
                    else if (((LadderInstruction)_screenShapes[i]).InstType != InstructionType.HLine)
                    {
                        if (l_rect_Line.Contains(((Shape)_screenShapes[i]).ShapeTL))
                        {
                            uint l_pErrorSourceID = ((Shape)_screenShapes[i]).ObjectID;
                            arrErrorList.Add(FillErrorStructure(l_pErrorSourceID, (RungNumber + 1).ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INSTRUCTION_IN_MCR_INSTRUCTION), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }

        #region Jump Control Reset

        /// <summary>
        /// Same procedure again for JumpControlReset, gated by the JCS/JCR pairing check and
        /// reporting LADDER_ERROR_INSTRUCTION_IN_JCR_INSTRUCTION.
        /// </summary>
        public void checkJumpControlResetLineContainsInstrucion(ref ArrayList arrErrorList)
        {
            Rectangle l_rect_RungArea = new Rectangle();
            Rectangle l_rect_Line = new Rectangle();

            int Top = 0;
            int l_int_NoRungCells = 0;
            bool RungFound = false;
            int RungNumber = 0;
            // A false result from Check_JCS_JCR_InstructionValidation ends the method before any
            // line is searched.
            if (!Check_JCS_JCR_InstructionValidation(ref arrErrorList)) return;

            for (int i = 0; i < objRungManager.TotalRungs; i++)
            {
                l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_rect_RungArea;
                l_int_NoRungCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                Top = l_rect_RungArea.Top;
                RungFound = false;

                for (int j = 0; j < l_int_NoRungCells; j++)
                {
                    l_rect_Line.X = l_rect_RungArea.Left;
                    l_rect_Line.Width = l_rect_RungArea.Width;
                    l_rect_Line.Y = Top;
                    l_rect_Line.Height = m_Obj_RungManager.CellHeight;
                    Top = Top + m_Obj_RungManager.CellHeight;

                    if (IsLineContains_JumpControlReset_Instruction(i, j))
                    {
                        RungFound = true;
                        RungNumber = i;
                        break;
                    }
                }
                if (RungFound)
                {
                    break;
                }
            }

            // Shapes are walked in list order up to the first JumpControlReset; HLine shapes are
            // never reported.
            if (RungFound)
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.JumpControlReset)
                    {
                        break;
                    }
                    else if (((LadderInstruction)_screenShapes[i]).InstType != InstructionType.HLine)
                    {
                        if (l_rect_Line.Contains(((Shape)_screenShapes[i]).ShapeTL))
                        {
                            uint l_pErrorSourceID = ((Shape)_screenShapes[i]).ObjectID;
                            arrErrorList.Add(FillErrorStructure(l_pErrorSourceID, (RungNumber + 1).ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INSTRUCTION_IN_JCR_INSTRUCTION), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }

        #endregion Jump Control Reset

        /// <summary>
        /// Verifies whether block type is subroutine and whether return instruction is present or not
        /// </summary>
        /// <param name="arrErrorList"></param>
        public void CheckSubroutineContainsBlock(ref ArrayList arrErrorList)
        {
            // BlockType is read once up front; the decision below compares it against the literal
            // 2.
            int l_int_BlockType = this.BlockType;
            int l_int_RungNumber = 0;
            int l_int_NoRungCells = 0;
            bool l_boolean_Found = false;
            bool RungFound = false;

            // Unlike the check methods above, the outer loop does not break on a match, so every
            // rung is visited.
            for (int i = 0; i < objRungManager.TotalRungs; i++)
            {
                l_int_NoRungCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;

                // In the first matching rung the inner loop stops at the line holding a Return
                // shape.
                for (int j = 0; j < l_int_NoRungCells; j++)
                {
                    if (IsLineContains_ReturnInstruction(i, j))
                    {
                        l_int_RungNumber = i;
                        l_boolean_Found = true;
                        RungFound = true;
                        break;
                    }

                    if (l_boolean_Found)
                    {
                        break;
                    }
                }
            }

            // No Return found on any probed line means no errors, even if a Return shape straddles
            // two lines.
            if (RungFound)
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    {
                        // Every Return shape on the screen is reported, all with the same single
                        // rung number found above, when the block type is anything other than 2.
                        if (l_int_BlockType != 2)
                        {
                            uint l_pErrorSourceID = ((Shape)_screenShapes[i]).ObjectID;
                            // The rung number is reported counted from 1, matching the other
                            // checks.
                            arrErrorList.Add(FillErrorStructure(l_pErrorSourceID, (l_int_RungNumber + 1).ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INSTRUCTION_RETURN_IN_OTHER_BLOCK), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verifies whether block type is interrupt and whether enable/disable interrupt is present or not in other
        /// than interrupt routine
        /// </summary>
        /// <param name="arrErrorList"></param>
        public void CheckEnable_Disable_InterruptContainsBlock(ref ArrayList arrErrorList)
        {
            // Same search pattern as CheckSubroutineContainsBlock, but for EnableInterrupt or
            // DisableInterrupt shapes and a required block type of 1.
            int l_int_BlockType = this.BlockType;
            int l_int_RungNumber = 0;
            int l_int_NoRungCells = 0;
            bool l_boolean_Found = false;
            bool RungFound = false;

            for (int i = 0; i < objRungManager.TotalRungs; i++)
            {
                l_int_NoRungCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;

                for (int j = 0; j < l_int_NoRungCells; j++)
                {
                    // The same flag logic applies: after a first match, later rungs only have
                    // their first line probed, and a hit there replaces the stored rung number.
                    if (IsLineContainsEnableDisableInstruction(i, j))
                    {
                        l_int_RungNumber = i;
                        l_boolean_Found = true;
                        RungFound = true;
                        break;
                    }

                    if (l_boolean_Found)
                    {
                        break;
                    }
                }
            }

            if (RungFound)
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.EnableInterrupt
                        || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.DisableInterrupt)
                    {
                        // Every enable or disable shape is reported with the one stored rung
                        // number when the block type is not 1; with block type 1 nothing is added.
                        if (l_int_BlockType != 1)
                        {
                            uint l_pErrorSourceID = ((Shape)_screenShapes[i]).ObjectID;
                            arrErrorList.Add(FillErrorStructure(l_pErrorSourceID, (l_int_RungNumber + 1).ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INSTRUCTION_ENABLE_DISABLE_IN_OTHER_BLOCK), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verifies whether block type is subroutine and whether End instruction is present or not
        /// </summary>
        /// <param name="arrErrorList"></param>
        public void CheckEndContainsBlock(ref ArrayList arrErrorList)
        {
            // Same search pattern again, this time for End shapes, with the condition reversed:
            // errors are added only when the block type equals 2.
            int l_int_BlockType = this.BlockType;
            int l_int_RungNumber = 0;
            int l_int_NoRungCells = 0;
            bool l_boolean_Found = false;
            bool RungFound = false;

            for (int i = 0; i < objRungManager.TotalRungs; i++)
            {
                l_int_NoRungCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;

                for (int j = 0; j < l_int_NoRungCells; j++)
                {
                    // IsLineContains_EndInstruction matches End only, unlike
                    // IsRungContains_EndInstruction, which also accepts Return.
                    if (IsLineContains_EndInstruction(i, j))
                    {
                        l_int_RungNumber = i;
                        l_boolean_Found = true;
                        RungFound = true;
                        break;
                    }

                    if (l_boolean_Found)
                    {
                        break;
                    }
                }
            }

            if (RungFound)
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End)
                    {
                        // With any block type other than 2 this loop adds nothing, even though End
                        // shapes were found.
                        if (l_int_BlockType == 2)
                        {
                            uint l_pErrorSourceID = ((Shape)_screenShapes[i]).ObjectID;
                            arrErrorList.Add(FillErrorStructure(l_pErrorSourceID, (l_int_RungNumber + 1).ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INSTRUCTION_END_IN_SUBROUTINE_BLOCK), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Line-level query for either interrupt instruction, built the same way as the other line
        /// queries; CheckEnable_Disable_InterruptContainsBlock relies on it.
        /// </summary>
        public bool IsLineContainsEnableDisableInstruction(int RungNumber, int LineNumber)
        {
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    break;
                }
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.EnableInterrupt
                        || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.DisableInterrupt)
                {
                    if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This function checks whether a given Rung is empty.
        /// </summary>
        /// <param name="RungNumber"></param>
        /// <returns></returns>
        public bool IsRungEmpty(int RungNumber)
        {
            // RungNumber indexes the rung list directly, without a range check before the lookup.
            Rectangle l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Full containment and plain overlap both make the rung non-empty, so a shape
                // crossing into the rung from a neighbouring one also counts.
                if (l_rect_RungArea.Contains(((Shape)_screenShapes[i]).Rectangle())) return false;
                if (l_rect_RungArea.IntersectsWith(((Shape)_screenShapes[i]).Rectangle())) return false;
            }

            return true;
        }

        /// <summary>
        /// This function checks whether a given Line is empty.
        /// </summary>
        /// <param name="RungNumber"></param>
        /// <param name="LineNumber"></param>
        /// <returns></returns>
        public bool IsLineEmpty(int RungNumber, int LineNumber)
        {
            // The line rectangle is built exactly as in the instruction queries; an out-of-range
            // rung or line leaves it empty at the origin.
            Rectangle l_rect_RungArea;

            int Top = 0;
            int l_int_LineCount = 0;
            Rectangle l_rect_Line = new Rectangle();

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_rect_RungArea = ((RungInfo)m_Obj_RungManager.ListRungInfo[RungNumber]).m_rect_RungArea;
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    Top = l_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        if (j == LineNumber)
                        {
                            l_rect_Line.X = l_rect_RungArea.Left;
                            l_rect_Line.Width = l_rect_RungArea.Width;
                            l_rect_Line.Y = Top;
                            l_rect_Line.Height = m_Obj_RungManager.CellHeight;

                            break;
                        }
                        else Top = Top + m_Obj_RungManager.CellHeight;
                    }

                    break;
                }
            }

            // Any shape, of any instruction type including HLine, that lies inside or overlaps the
            // line makes it non-empty.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (l_rect_Line.Contains(((Shape)_screenShapes[i]).Rectangle())) return false;
                if (l_rect_Line.IntersectsWith(((Shape)_screenShapes[i]).Rectangle())) return false;
            }

            return true;
        }

        /// <summary>
        /// This function deletes given line in a specified Rung and shifts following objects in the specified direction.
        /// And, to delete one of the lines and to shift all the objects upwards
        /// </summary>
        /// <param name="RungNumber"></param>
        /// <param name="LineNumber"></param>
        public void DeleteLine(int RungNumber, int LineNumber)
        {
            // Only the line count and the shapes below the deleted line are changed; shapes lying
            // in the deleted line itself are not removed here.
            int l_int_Top = 0;
            int l_int_LineCount = 0;

            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (i == RungNumber)
                {
                    l_int_LineCount = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    l_int_Top = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_rect_RungArea.Top;

                    for (int j = 0; j < l_int_LineCount; j++)
                    {
                        // The rung's line count drops by one before RefreshDrawingRect, so the
                        // refreshed drawing area already reflects the smaller rung when objects
                        // are shifted.
                        if (j == LineNumber)
                        {
                            ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells--;
                            m_Obj_RungManager.RefreshDrawingRect();

                            l_int_Top = l_int_Top + m_Obj_RungManager.CellHeight;
                            // ShiftObjects receives that Y and a negative cell height, here 140
                            // and -20, to move following content up by one line.
                            ShiftObjects(l_int_Top, -m_Obj_RungManager.CellHeight);

                            break;
                        }
                        else l_int_Top = l_int_Top + m_Obj_RungManager.CellHeight;
                    }

                    // A RungNumber or LineNumber outside the current layout leaves rungs and
                    // shapes unchanged.
                    break;
                }
            }
        }
        
        #endregion Validation Routines

        /// <summary>
        /// Appends, for every instruction that uses the tag, a pair of records: one naming this
        /// screen and one naming the instruction with its position. The same list object is
        /// returned.
        /// </summary>
        public override ArrayList GetTagUsageInformation(ArrayList parrTagUsageList, int piTagID)
        {
            // The base implementation is called with the same list first; its return value is
            // ignored, so only changes it makes to that list carry over.
            base.GetTagUsageInformation(parrTagUsageList, piTagID);

            Point l_pnt_InstructionStartPoint = new Point();

            // Each matching instruction adds its own screen record, so a screen with three
            // matching instructions contributes three identical screen records.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).IsTagIDUsedInLadderInstructions(piTagID))
                {
                    l_pnt_InstructionStartPoint.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                    l_pnt_InstructionStartPoint.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;

                    // Screen record: ladder class, the screen number converted to int and the
                    // screen name.
                    CommonConstants.TagUsageInformation l_stuct_LadderScreen = new CommonConstants.TagUsageInformation();
                    l_stuct_LadderScreen.iClassIdentification = ClassIdentification.LADDER_CLASS;
                    l_stuct_LadderScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                    l_stuct_LadderScreen.strEntityName = ScreenName;
                    parrTagUsageList.Add(l_stuct_LadderScreen);

                    CommonConstants.TagUsageInformation l_struct_Instruction = new CommonConstants.TagUsageInformation();
                    l_struct_Instruction.iClassIdentification = ClassIdentification.LADDER_SHAPE_CLASS;
                    l_struct_Instruction.iEntityId = Convert.ToInt32(((Shape)_screenShapes[i]).ObjectID);
                    l_struct_Instruction.strEntityName = ScreenName;
                    l_struct_Instruction.strInstructionName = ((LadderInstruction)_screenShapes[i]).InstType.ToString();
                    // Rung number is reported counted from 1, taken from the instruction's
                    // top-left corner.
                    l_struct_Instruction.intRungNumber = m_Obj_RungManager.GetRungNo(l_pnt_InstructionStartPoint) + 1;
                    // GetLineNumber is given the zero-based rung index, so only the rung number in
                    // the record is shifted by one.
                    l_struct_Instruction.intLineNumber = m_Obj_RungManager.GetLineNumber(m_Obj_RungManager.GetRungNo(l_pnt_InstructionStartPoint), l_pnt_InstructionStartPoint);
                    parrTagUsageList.Add(l_struct_Instruction);
                }
            }
            // Same list that was passed in, now with the added records at its end.
            return parrTagUsageList;
        }

        /// <summary>
        /// Always appends exactly two records without consulting any tag or shape: a screen record
        /// and an instruction record that carries the given block name.
        /// </summary>
        public override void GetTagUsageInfoStraton(string BlockName, ref ArrayList parrTagUsageList)
        {
            CommonConstants.TagUsageInformation l_stuct_LadderScreen = new CommonConstants.TagUsageInformation();
            l_stuct_LadderScreen.iClassIdentification = ClassIdentification.LADDER_CLASS;
            l_stuct_LadderScreen.iEntityId = Convert.ToInt32(ScreenNumber);
            l_stuct_LadderScreen.strEntityName = ScreenName;
            parrTagUsageList.Add(l_stuct_LadderScreen);

            CommonConstants.TagUsageInformation l_struct_Instruction = new CommonConstants.TagUsageInformation();
            l_struct_Instruction.iClassIdentification = ClassIdentification.LADDER_SHAPE_CLASS;
            // Entity id is fixed at 0 because no particular shape is identified; the BlockName
            // parameter hides the BlockName member inside this method.
            l_struct_Instruction.iEntityId = 0;
            l_struct_Instruction.strEntityName = ScreenName;
            l_struct_Instruction.strInstructionName = BlockName;
            parrTagUsageList.Add(l_struct_Instruction);
        }

        /// <summary>
        /// Replaces the current selection with the shape whose ObjectID matches, then focuses the
        /// rung containing it.
        /// </summary>
        public override void SelectErrorObject(uint pErrorSourceID)
        {
            // The selection is cleared even when no shape matches, so an unknown ID leaves nothing
            // selected.
            _screenSelectedShapes.Clear();

            // The result is an index into _screenShapes, with -1 for no match; the selection list
            // stores that index.
            int shapeID = CommonConstants.GetShapeIndex(_screenShapes, pErrorSourceID);
            if (shapeID != -1)
            {
                _screenSelectedShapes.Add(shapeID);
                int l_int_RungNo = 0;
                Point l_pnt_InstructionStartPoint = new Point();
                l_pnt_InstructionStartPoint = ((Shape)_screenShapes[shapeID]).ShapeTL;
                // Moving 5 pixels into the shape keeps the lookup point off the shape's own
                // corner, which can sit on a rung border.
                l_pnt_InstructionStartPoint.X += 5;
                l_pnt_InstructionStartPoint.Y += 5;
                l_int_RungNo = objRungManager.GetRungNo(l_pnt_InstructionStartPoint);
                // Focus only changes when GetRungNo returns a rung index of 0 or more.
                if (l_int_RungNo >= 0) SetFocusRungNumber(l_int_RungNo);
            }
        }
    }
}
