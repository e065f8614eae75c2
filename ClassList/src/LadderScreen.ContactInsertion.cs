/*
 * Places ladder instructions on a grid of rungs, lines and cells, and brings copied or dragged
 * shapes into that grid. InsertContact makes room at the clicked cell. It may widen the ladder's
 * column count, remove horizontal line segments or shift shapes to the right. It then fills gaps
 * on the rung's other lines with one-cell HLine segments. paste and Screen_DragDrop rebuild shapes
 * from an ArrayList whose entries from index 5 on are shapes, offset them onto whole cells, and
 * keep only those that land in a rung without overlapping anything. After adding shapes, both
 * record undo, sort the list between the before and after copies, and add lines for shapes that
 * cross rungs. Everything works on the shared _screenShapes list and the rung manager's layout,
 * and a successful edit sets m_bCompileLadder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region Methods

        /// <summary>
        /// Makes room on the rung under ptClicked for an instruction InstWidth by Instheight pixels
        /// in size. It returns false only when widening would reach the 255-column limit; every
        /// other path returns true. When shapes have to move, PtObjTL.X and ptObjBR.X are moved to
        /// the insertion column and keep InstWidth between them; their Y values are left alone. The
        /// early return for a rung that already has room skips setting m_bCompileLadder.
        /// </summary>
        public bool InsertContact(ref Point PtObjTL, ref Point ptObjBR, int InstWidth, int Instheight)
        {
            int iRungNo = 0, iLineNo = 0, iMaxXofRung = 0;
            Size sizInst;
            // Rung number and line number are both found from the click point; iLineNo is used
            // later to skip the clicked line when HLines are filled in.
            Point ptInst = new Point(ptClicked.X, ptClicked.Y);
            iRungNo = objRungManager.GetRungNo(ptInst);
            iLineNo = objRungManager.GetLineNumber(iRungNo, ptInst);
            int iLineCount = objRungManager.GetRungLineCount(iRungNo);
            bool bBrunchInstruction = false;
            Rectangle RunRect = new Rectangle();
            Rectangle objInsertArea = new Rectangle(PtObjTL.X, PtObjTL.Y, InstWidth, Instheight);
            Rectangle objPasteArea = new Rectangle(PtObjTL.X, PtObjTL.Y, InstWidth, Instheight);

            sizInst = new Size(InstWidth, Instheight);

            // The vertical line type and the End, Return, MasterControlReset, JumpControlReset and
            // Next types skip all space making; for them the method only sets the compile flag and
            // returns true.
            if (CommonConstants.INST_TYPE != InstructionType.VLine &&
                CommonConstants.INST_TYPE != InstructionType.End &&
                CommonConstants.INST_TYPE != InstructionType.Return &&
                CommonConstants.INST_TYPE != InstructionType.MasterControlReset &&
                CommonConstants.INST_TYPE != InstructionType.JumpControlReset &&
                CommonConstants.INST_TYPE != InstructionType.Next)
            {
                int iNumberOfColsToAdd = 0;
                // The ladder grows when the instruction's right edge reaches or passes the
                // ladder's right edge. The needed columns are rounded up and one more column is
                // always added. For example, with CellWidth 40 and an edge 50 px past the ladder,
                // 50/40 = 1 with remainder 10, which gives 2 columns; TotalColumns then grows by
                // 3.
                int ixTemp = m_Obj_RungManager.LadderBoundingRect.Right;
                if (ptObjBR.X >= ixTemp)
                {
                    if (ptObjBR.X > ixTemp)
                    {
                        int j = ptObjBR.X - ixTemp;
                        iNumberOfColsToAdd = j / m_Obj_RungManager.CellWidth;
                        if (j % m_Obj_RungManager.CellWidth > 0)
                            iNumberOfColsToAdd++;
                    }
                    else
                    {
                        iNumberOfColsToAdd = 0;
                    }
                    int iExistingColumnCount = 0;
                    iExistingColumnCount = objRungManager.TotalColumns;
                    // The new total must stay below 255. For example, 250 existing columns plus 4
                    // to add gives 250 + 5 = 255, which fails with a message and returns false.
                    if (iExistingColumnCount + (iNumberOfColsToAdd + 1) < 255)
                    {
                        m_Obj_RungManager.TotalColumns = m_Obj_RungManager.TotalColumns + iNumberOfColsToAdd + 1;
                        // Recomputes the drawing rectangle so the later reads of
                        // LadderBoundingRect and column-based positions see the new column count.
                        RefreshLadder(0);
                    }
                    else
                    {
                        MessageBox.Show("Number of columns can not be more than 255. Failed to insert instruction.");
                        return (false);
                    }
                }

                int iRows = 0, iCleanCount = 0, iTempRow = 0;
                bool bNeedToMoveForList = false;
                int i;
                int iNoOfInst = _screenShapes.Count;
                // Integer division gives the instruction's size in whole cells. For example, width
                // 80 with CellWidth 40 gives 2 columns; a remainder is dropped.
                int iCols = InstWidth / m_Obj_RungManager.CellWidth;
                int iItemRows = Instheight / m_Obj_RungManager.CellHeight;
                objRungManager.GetRungAreaRect(ptInst, ref RunRect);
                // Snaps the click to the top-left of its cell. For example, X 95 with CellWidth 40
                // gives 80.
                int iStartX = ptClicked.X / objRungManager.CellWidth * objRungManager.CellWidth;
                int iStartY = ptClicked.Y / objRungManager.CellHeight * objRungManager.CellHeight;
                // Returns the left X of a rung shape that ends at the last column, or else the
                // ladder's right edge; later this marks the strip at the rung's right end.
                iMaxXofRung = GetMaxX_ForRung(RunRect);
                Rectangle rectTemp = new Rectangle();
                int iCleanColVal = new int();
                int iInitialValue = 0;
                int iTempCol = 0;
                bool bItemPresent = false;
                // Looks at each row the instruction would cover and counts the free cells among
                // its columns, starting at the snapped click. iInitialValue keeps the largest
                // count found in any row.
                for (i = 0; i < iItemRows; i++)
                {
                    iCleanColVal = 0;

                    for (int j = 0; j < iCols; j++)
                    {
                        rectTemp.X = iStartX + j * objRungManager.CellWidth;
                        rectTemp.Width = objRungManager.CellWidth;
                        rectTemp.Y = iStartY + i * objRungManager.CellHeight;
                        rectTemp.Height = objRungManager.CellHeight;
                        for (int k = 0; k < _screenShapes.Count; k++)
                        {
                            // A shape belongs to this rung only when a point 1 px inside its
                            // top-left corner lies in the rung rectangle, so shapes that merely
                            // touch the rung's border are left out.
                            int iInitialX = (((Shape)_screenShapes[k]).Rectangle().Left);
                            int iInitialY = (((Shape)_screenShapes[k]).Rectangle().Top);
                            if (RunRect.Contains(iInitialX + 1, iInitialY + 1))
                            {
                                // Vertical lines are skipped, so they never make a cell count as
                                // occupied.
                                if (((LadderInstruction)_screenShapes[k]).InstType == InstructionType.VLine)
                                    continue;

                                int iInitialXP = ((Shape)_screenShapes[k]).Rectangle().Right;
                                int iInitialYP = ((Shape)_screenShapes[k]).Rectangle().Bottom;

                                // A cell counts as taken when it holds the shape's top-left or
                                // bottom-right corner (each pulled 1 px inward) or when the shape
                                // covers the whole cell.
                                if (rectTemp.Contains(iInitialX + 1, iInitialY + 1) ||
                                    rectTemp.Contains(iInitialXP - 1, iInitialYP - 1) ||
                                    ((Shape)_screenShapes[k]).Rectangle().Contains(rectTemp))
                                {
                                    bItemPresent = true;
                                    break;
                                }
                            }
                        }

                        // Not Present, Then
                        //   Clean column ++
                        //   Begin Paste This position
                        //  Else
                        //   Do Not Change the column no's...
                        if (bItemPresent == false)
                            iCleanColVal++;
                    }

                    if (iCleanColVal > iInitialValue)
                        iInitialValue = iCleanColVal;
                }

                // When every needed column is free in some row, nothing is moved and the reference
                // points are returned unchanged.
                if (iCols == iInitialValue) // Rung is sufficient to addition of new instruction
                {
                    // NO CHANGES are required
                    return (true);
                }
                else if (iInitialValue < iCols) //  Smaller Amount for columns are available
                {
                    // iTempCol is the number of missing columns. For example, 3 needed with 1 free
                    // gives 2; the else branch further down uses it to widen the ladder.
                    iTempCol = iCols - iInitialValue;
                }

                // Add the User Managment - for undo operation
                AddCommandForUndoRungLayout();

                // objPasteArea becomes a strip InstWidth wide that ends at iMaxXofRung and spans
                // the full rung height: the space at the rung's right end that insertion would
                // push into.
                objPasteArea.X = iMaxXofRung - InstWidth;
                objPasteArea.Width = InstWidth;
                objPasteArea.Y = RunRect.Y;
                objPasteArea.Height = RunRect.Height;
                int iNoOfItemsToRemove = 0;
                // Checks what occupies that end strip. HLine segments there are only counted,
                // since they can be deleted. Any other instruction means the ladder must be
                // widened and shapes shifted instead (bNeedToMoveForList).
                for (int k = 0; k < _screenShapes.Count; k++)
                {
                    int iInitialX = (((Shape)_screenShapes[k]).Rectangle().Left);
                    int iInitialY = (((Shape)_screenShapes[k]).Rectangle().Top);
                    int iInitialXP = ((Shape)_screenShapes[k]).Rectangle().Right;
                    int iInitialYP = ((Shape)_screenShapes[k]).Rectangle().Bottom;
                    if (RunRect.Contains(iInitialX + 1, iInitialY + 1))
                    {
                        if (objPasteArea.Contains(iInitialX + 1, iInitialY + 1) ||
                            objPasteArea.Contains(iInitialXP - 1, iInitialYP - 1) ||
                            ((Shape)_screenShapes[k]).Rectangle().Contains(objPasteArea))
                        {
                            if (((LadderInstruction)_screenShapes[k]).InstType == InstructionType.HLine)
                                iNoOfItemsToRemove++;
                            else
                            {

                                bNeedToMoveForList = true;
                                break;
                            }


                        }
                    }
                }

                if (bNeedToMoveForList == false)
                {
                    // Removes one HLine per pass and restarts the scan each time, because RemoveAt
                    // shifts the indices of the shapes after it.
                    for (i = 0; i < iNoOfItemsToRemove; i++)
                    {
                        for (int k = 0; k < _screenShapes.Count; k++)
                        {
                            int iInitialX = (((Shape)_screenShapes[k]).Rectangle().Left);
                            int iInitialY = (((Shape)_screenShapes[k]).Rectangle().Top);

                            if (RunRect.Contains(iInitialX + 1, iInitialY + 1))
                            {
                                if (objPasteArea.Contains(iInitialX + 1, iInitialY + 1))
                                {
                                    if (((LadderInstruction)_screenShapes[k]).InstType == InstructionType.HLine)
                                    {
                                        _screenShapes.RemoveAt(k);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (bNeedToMoveForList == false)
                {
                    // ixPasteEnd keeps the left edge of the freed strip, so the area becomes the
                    // span from the insertion column up to that strip.
                    int ixPasteEnd = objPasteArea.X;
                    int iInitialValue1 = ptClicked.X / objRungManager.CellWidth * objRungManager.CellWidth;
                    // When the click falls inside a shape, insertion starts at that shape's left
                    // edge instead of the snapped cell, so the new instruction goes in front of
                    // it.
                    if (IsPointInObject(ptClicked.X, ptClicked.Y))


                        iInitialValue1 = GetClickedObjectX(ptClicked.X, ptClicked.Y);
                    objPasteArea.X = iInitialValue1;
                    objPasteArea.Width = ixPasteEnd - iInitialValue1;
                    objPasteArea.Y = RunRect.Y;
                    objPasteArea.Height = RunRect.Height;

                    // Reports the insertion position back through the ref points.
                    PtObjTL.X = iInitialValue1;
                    ptObjBR.X = PtObjTL.X + InstWidth;

                    iNoOfInst = _screenShapes.Count;


                    // Each rung shape whose top-left lies in the area moves right by InstWidth,
                    // filling the freed strip and opening a gap at the insertion column. A
                    // vertical line exactly at the insertion X stays where it is.
                    for (int k = 0; k < iNoOfInst; k++)
                    {
                        int iInitialX = (((Shape)_screenShapes[k]).Rectangle().Left);
                        int iInitialY = (((Shape)_screenShapes[k]).Rectangle().Top);

                        int itempW = (((Shape)_screenShapes[k]).Rectangle().Width);
                        int itempH = (((Shape)_screenShapes[k]).Rectangle().Height);
                        if (RunRect.Contains(iInitialX + 1, iInitialY + 1))
                        {
                            if (objPasteArea.Contains(iInitialX + 1, iInitialY + 1))
                            {
                                if (((LadderInstruction)_screenShapes[k]).InstType == InstructionType.VLine && iInitialX == iInitialValue1)
                                    continue;

                                iInitialX = iInitialX + InstWidth;
                                ((Shape)_screenShapes[k]).SetTopLeft(iInitialX, iInitialY);
                                ((Shape)_screenShapes[k]).SetBottomRight(iInitialX + itempW, iInitialY + itempH);
                            }
                        }
                    }


                    // On every rung line except the clicked one, lines are taken as one cell tall
                    // from the rung's top. iLineY steps by CellHeight even when a line is skipped,
                    // so it stays on the line numbered h.
                    int iCount = objRungManager.GetRungLineCount(iRungNo);
                    Point ptPoint = new Point();
                    Point ptPointInitial = new Point();
                    int iTemp = InstWidth / objRungManager.CellWidth;
                    ptPointInitial.X = iInitialValue1;
                    int iLineY = RunRect.Y;

                    Point m_ptPoint = new Point();
                    Point m_ptPointNext = new Point();

                    for (int h = 1; h <= iCount; h++)
                    {

                        if (h != iLineNo)
                        {
                            m_ptPoint.X = iInitialValue1;
                            m_ptPoint.Y = iLineY;


                            m_ptPointNext.X = m_ptPoint.X + InstWidth;
                            m_ptPointNext.Y = iLineY;
                            // At the left margin there is no object to the left to test, so the
                            // left probe is moved past the span's end; both probes then look to
                            // the right of the gap.
                            if (m_ptPoint.X == objRungManager.LeftMargin)
                            {
                                m_ptPoint.X = m_ptPointNext.X + 2;
                            }
                            // Only lines that have objects just left and just right of the opened
                            // span get filler, so the new span does not break a connected line.
                            if (IsPointInObject(m_ptPoint.X - 1, m_ptPoint.Y) &&
                                IsPointInObject(m_ptPointNext.X + 1, m_ptPointNext.Y))
                            {
                                {
                                    // Checks each cell of the span separately; iTemp is InstWidth
                                    // in whole cells.
                                    for (int l = 0; l < iTemp; l++)
                                    {
                                        ptPointInitial.X = iInitialValue1 + l * objRungManager.CellWidth;
                                        ptPoint.X = ptPointInitial.X + objRungManager.CellWidth;

                                        ptPointInitial.Y = iLineY;
                                        ptPoint.Y = ptPointInitial.Y + objRungManager.CellHeight;
                                        // Builds the one-cell rectangle for this column on this
                                        // line and tests it the same way the first scan tested
                                        // cells.
                                        rectTemp = new Rectangle(ptPointInitial.X, ptPointInitial.Y, objRungManager.CellWidth, objRungManager.CellHeight);

                                        bool m_bItemPresent = false;
                                        for (int k = 0; k < _screenShapes.Count; k++)
                                        {
                                            int iInitialX = (((Shape)_screenShapes[k]).Rectangle().Left);
                                            int iInitialY = (((Shape)_screenShapes[k]).Rectangle().Top);

                                            if (RunRect.Contains(iInitialX + 1, iInitialY + 1))
                                            {
                                                if (((LadderInstruction)_screenShapes[k]).InstType == InstructionType.VLine)
                                                    continue;

                                                int iInitialXP = ((Shape)_screenShapes[k]).Rectangle().Right;
                                                int iInitialYP = ((Shape)_screenShapes[k]).Rectangle().Bottom;

                                                if (rectTemp.Contains(iInitialX + 1, iInitialY + 1) ||
                                                     rectTemp.Contains(iInitialXP - 1, iInitialYP - 1) ||
                                                     ((Shape)_screenShapes[k]).Rectangle().Contains(rectTemp))
                                                {
                                                    m_bItemPresent = true;
                                                    break;
                                                }
                                            }
                                        }

                                        // An empty cell gets a one-cell HLine from its top-left to
                                        // its bottom-right corner.
                                        if (m_bItemPresent == false)
                                            _screenShapes.Add(new BitInstruction(0, ptPointInitial, ptPoint, InstructionType.HLine));

                                    }

                                }

                            }
                        }
                        iLineY = iLineY + objRungManager.CellHeight;
                    }
                }
                else
                {
                    // Shapes other than HLines sit in the end strip, so the ladder is widened by
                    // the shortfall plus one column. For example, 20 columns with iTempCol 2
                    // becomes 23.
                    iRows = 0;
                    iRows = objRungManager.TotalColumns;
                    if (iRows + iTempCol < 255)
                    {
                        objRungManager.TotalColumns = objRungManager.TotalColumns + iTempCol + 1;
                        // iCols is reused here as a pixel distance: the shortfall width. For
                        // example, 2 * 40 = 80, which is how far the shapes are shifted below.
                        iCols = iTempCol * objRungManager.CellWidth;
                        RefreshLadder(0);
                        // iMaxXofRung is set from the column count before widening, which is the
                        // rung's old right edge.
                        iMaxXofRung = objRungManager.LeftMargin + iRows * objRungManager.CellWidth;

                    }
                    else
                    {
                        MessageBox.Show("Number of columns can not be more than 255. Failed to insert instruction.");
                        return false;
                    }
                    int iInitialValue1 = ptClicked.X / objRungManager.CellWidth * objRungManager.CellWidth;
                    if (IsPointInObject(ptClicked.X, ptClicked.Y))
                        iInitialValue1 = GetClickedObjectX(ptClicked.X, ptClicked.Y);
                    objPasteArea.X = iInitialValue1;
                    // The area runs from the insertion column to the old right edge, so everything
                    // to the right of the insertion moves.
                    objPasteArea.Width = iMaxXofRung - iInitialValue1;
                    objPasteArea.Y = RunRect.Y;
                    objPasteArea.Height = RunRect.Height;

                    PtObjTL.X = iInitialValue1;
                    ptObjBR.X = PtObjTL.X + InstWidth;

                    iNoOfInst = _screenShapes.Count;


                    // Shapes move by the shortfall width, not by InstWidth. Only the area's
                    // rung-height span decides which shapes move; there is no separate rung
                    // rectangle test here.
                    for (i = 0; i < iNoOfInst; i++)
                    {
                        int iInitialX = (((Shape)_screenShapes[i]).Rectangle().Left);
                        int iInitialY = (((Shape)_screenShapes[i]).Rectangle().Top);
                        int itempW = (((Shape)_screenShapes[i]).Rectangle().Width);
                        int itempH = (((Shape)_screenShapes[i]).Rectangle().Height);
                        if (objPasteArea.Contains(iInitialX + 1, iInitialY + 1))
                        {
                            // A vertical line sitting exactly at the insertion column is left in
                            // place, as in the other branch.
                            if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine && iInitialX == iInitialValue1)
                                continue;
                            iInitialX = iInitialX + iCols;
                            ((Shape)_screenShapes[i]).SetTopLeft(iInitialX, iInitialY);
                            ((Shape)_screenShapes[i]).SetBottomRight(iInitialX + itempW, iInitialY + itempH);
                        }
                    }
                    // Fills gaps on the other rung lines with HLines, by the same rules as the
                    // branch without widening.
                    int iCount = objRungManager.GetRungLineCount(iRungNo);
                    Point ptPoint = new Point();
                    Point ptPointInitial = new Point();
                    int iTemp = InstWidth / objRungManager.CellWidth;
                    ptPointInitial.X = iInitialValue1;
                    int iLineY = RunRect.Y;

                    Point m_ptPoint = new Point();
                    Point m_ptPointNext = new Point();

                    for (int h = 1; h <= iCount; h++)
                    {

                        if (h != iLineNo)
                        {
                            m_ptPoint.X = iInitialValue1;
                            m_ptPoint.Y = iLineY;


                            m_ptPointNext.X = m_ptPoint.X + InstWidth;
                            m_ptPointNext.Y = iLineY;
                            // The left rail has nothing to its left, so the left probe is moved
                            // just past the span's end.
                            if (m_ptPoint.X == objRungManager.LeftMargin)
                            {
                                m_ptPoint.X = m_ptPointNext.X + 2;
                            }
                            if (IsPointInObject(m_ptPoint.X - 1, m_ptPoint.Y) &&
                                IsPointInObject(m_ptPointNext.X + 1, m_ptPointNext.Y))
                            {

                                {
                                    // Each cell in the span gets its own free-or-taken test
                                    // against this rung's shapes.
                                    for (int l = 0; l < iTemp; l++)
                                    {
                                        ptPointInitial.X = iInitialValue1 + l * objRungManager.CellWidth;
                                        ptPoint.X = ptPointInitial.X + objRungManager.CellWidth;
                                        ptPointInitial.Y = iLineY;
                                        ptPoint.Y = ptPointInitial.Y + objRungManager.CellHeight;

                                        rectTemp = new Rectangle(ptPointInitial.X, ptPointInitial.Y,
                                            objRungManager.CellWidth, objRungManager.CellHeight);

                                        bool m_bItemPresent = false;
                                        for (int k = 0; k < _screenShapes.Count; k++)
                                        {
                                            int iInitialX = (((Shape)_screenShapes[k]).Rectangle().Left);
                                            int iInitialY = (((Shape)_screenShapes[k]).Rectangle().Top);

                                            if (RunRect.Contains(iInitialX + 1, iInitialY + 1))
                                            {
                                                if (((LadderInstruction)_screenShapes[k]).InstType == InstructionType.VLine)
                                                    continue;

                                                int iInitialXP = ((Shape)_screenShapes[k]).Rectangle().Right;
                                                int iInitialYP = ((Shape)_screenShapes[k]).Rectangle().Bottom;

                                                if (rectTemp.Contains(iInitialX + 1, iInitialY + 1) ||
                                                    rectTemp.Contains(iInitialXP - 1, iInitialYP - 1) ||
                                                    ((Shape)_screenShapes[k]).Rectangle().Contains(rectTemp))
                                                {
                                                    m_bItemPresent = true;
                                                    break;
                                                }
                                            }
                                        }

                                        // Not Present, Then
                                        //   Clean column ++
                                        //   Begin Paste This position
                                        //  Else
                                        //   Do Not Change the column no's...
                                        if (m_bItemPresent == false)
                                            //  Addition of HLINE Instruction for each instruction
                                            _screenShapes.Add(new BitInstruction(0, ptPointInitial, ptPoint, InstructionType.HLine));

                                    }

                                }

                            }
                        }
                        // Moves to the next rung line; one cell height per line.
                        iLineY = iLineY + objRungManager.CellHeight;
                    }
                }
            }
            // Marks the ladder for recompilation after any path that reaches here, including the
            // skipped instruction types.
            m_bCompileLadder = true;
            return (true);
        }

        /// <summary>
        /// Returns the left X of the first shape in list order that contains (x, y), skipping group
        /// shapes, or 0 when none does. The list order decides the result when shapes overlap.
        /// </summary>
        public int GetClickedObjectX(int x, int y)
        {
            int intNoOfInst = _screenShapes.Count;
            Shape objShape = null;
            for (int i = 0; i < intNoOfInst; i++)
            {
                objShape = ((Shape)(_screenShapes[i]));
                // Groups are skipped so that a member's own edge is returned, not the group's
                // bounds.
                if (objShape._shapeID == DrawingObjects.GROUP)
                    continue;

                if (objShape.Rectangle().Contains(x, y))
                    return objShape.Rectangle().X;
            }
            return 0;

        }

        /// <summary>
        /// Recomputes the rung manager's drawing rectangle and then stores objRungManager in
        /// CommonConstants, so code reading it there sees the current layout. The cell width
        /// argument is not read.
        /// </summary>
        public void RefreshLadder(int NewCellWidth)
        {
            m_Obj_RungManager.RefreshDrawingRect();
            CommonConstants.objRungManager = objRungManager;
        }

        public int GetMaxX_ForRung(Rectangle objRunRect)
        {
            // The ladder's right edge comes from the column count. For example, LeftMargin 30 with
            // 20 columns of 40 gives 830.
            int ixTemp = objRungManager.LeftMargin + objRungManager.TotalColumns * objRungManager.CellWidth;

            int iValue = 0;
            // Takes the first shape in the rung whose right edge lies exactly on that edge and
            // returns its left X. For example, a shape from 790 to 830 gives 790.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                int x = (((Shape)_screenShapes[i]).Rectangle().Left);
                int y = (((Shape)_screenShapes[i]).Rectangle().Top);
                int xP = (((Shape)_screenShapes[i]).Rectangle().Right);
                if (objRunRect.Contains(x + 1, y + 1))
                {
                    if (xP == ixTemp)
                    {
                        iValue = x;
                        break;
                    }
                }
            }
            // With no such shape the ladder's right edge is returned. A matching shape whose left
            // X is 0 gives the same result.
            if (iValue == 0)
                iValue = ixTemp;
            return (iValue);
        }

        /// <summary>
        /// Performs the same lookup as GetClickedObjectX: the left X of the first non-group shape
        /// containing the point, or 0.
        /// </summary>
        public int GetObjectX(int x, int y)
        {
            int intNoOfInst = _screenShapes.Count;
            Shape objShape = null;
            for (int i = 0; i < intNoOfInst; i++)
            {
                objShape = ((Shape)(_screenShapes[i]));
                if (objShape._shapeID == DrawingObjects.GROUP)
                    continue;

                if (objShape.Rectangle().Contains(x, y))
                    return objShape.Rectangle().X;
            }
            return 0;

        }

        /// <summary>
        /// Gives a block without one its visible End (a function block its Return) on the rung
        /// after the last rung in use, rung 0 on an empty block, with lines from the left rail.
        /// </summary>
        public void AddEndInstruction_ForDefaultBlock()
        {
            // Nothing is added when the block already has an End, or, for BlockType 2, a Return.
            if (IsEndInstructionDefined() || (BlockType == 2 && IsReturnInstructionDefined()))
                return;
            int iRung = 0;
            // The rung after the one holding the lowest shape. One pixel is taken off the bottom
            // so the point lands inside that rung; an empty list keeps rung 0.
            if (_screenShapes.Count > 0)
                iRung = objRungManager.GetRungNumber(new Point(objRungManager.LeftMargin + 1, GetMaxY(_screenShapes) - 1)) + 1;
            // Rungs are added when the target rung number is past the current TotalRungs.
            if (iRung >= objRungManager.TotalRungs)
                m_Obj_RungManager.AddnewRungs(m_Obj_RungManager.TotalRungs, iRung + 1);
            CreateEndInstructionForUploadedBlock(iRung);
            m_bCompileLadder = true;
        }

        /// <summary>
        /// Decides from the current instruction type and product ID whether the instruction may be
        /// placed. ForcedCoil, REAL_PID, SubroutineEntry and InterruptReturn are refused on the
        /// listed product IDs and on 4020-compatible products. The three expansion and
        /// special-module data types are always refused; every other type is allowed.
        /// </summary>
        public bool IsInstructionSupported()
        {
            bool bRetValue = true;
            switch (CommonConstants.INST_TYPE)
            {
                case InstructionType.ForcedCoil:
                case InstructionType.REAL_PID:
                case InstructionType.SubroutineEntry:
                case InstructionType.InterruptReturn:
                    if (CommonConstants.ProductDataInfo.iProductID == 914 ||
                        CommonConstants.ProductDataInfo.iProductID == 942 ||
                        CommonConstants.ProductDataInfo.iProductID == 931 ||
                        CommonConstants.ProductDataInfo.iProductID == 1211 ||
                        CommonConstants.ProductDataInfo.iProductID == 1212 ||
                        CommonConstants.ProductDataInfo.iProductID == 1621 ||
                        CommonConstants.ProductDataInfo.iProductID == 1200 ||
                        CommonConstants.ProductDataInfo.iProductID == 1209 ||
                        CommonConstants.ProductDataInfo.iProductID == 1210 ||
                        CommonConstants.ProductDataInfo.iProductID == 1908 ||
                        CommonConstants.ProductDataInfo.iProductID == 1532 ||
                        CommonConstants.ProductDataInfo.iProductID == 1531 ||
                        CommonConstants.ProductDataInfo.iProductID == 1613 ||
                        CommonConstants.ProductDataInfo.iProductID == 1612 ||
                        CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID))
                    {
                        bRetValue = false;
                    }
                    else
                    {
                        bRetValue = true;
                    }
                    break;

                case InstructionType.EXP_DATA_TRANSFER:
                case InstructionType.SP_MOD_DATA_READ:
                case InstructionType.SP_MOD_DATA_WRITE:
                    bRetValue = false;
                    break;

                default:
                    bRetValue = true;
                    break;
            }
            return bRetValue;
        }

        /// <summary>
        /// DIRECT_IO is allowed only when the product has local I/O or an expansion port, or counts
        /// as a PLC; every other instruction type returns true.
        /// </summary>
        public bool Is_DirectIO_InstructionSupported()
        {
            bool bRetValue = true;
            switch (CommonConstants.INST_TYPE)
            {
                case InstructionType.DIRECT_IO:
                    {
                        if ((CommonConstants.IsProductSupports_LocalIO(CommonConstants.ProductDataInfo.iProductID)
                              || CommonConstants.IsProductSupports_ExpansionPort(CommonConstants.ProductDataInfo.iProductID)
                              || CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID)))
                            bRetValue = true;
                        else
                            bRetValue = false;

                        break;
                    }
                default:
                    bRetValue = true;
                    break;
            }
            return bRetValue;
        }

        /// <summary>
        /// Pastes clipboard shapes while ladder editing is on; at other times it does nothing. The
        /// data must be an ArrayList. Entry 4 holds a line count, and the entries from index 5 on
        /// are the shapes.
        /// </summary>
        public override void paste()
        {
            if (!CommonConstants.bLadderEditing)
                return;

            IDataObject dashTape;
            string[] formats = new string[NEGATIVEPULSECOIL];
            ArrayList pasteData = null;
            // A fresh selection list is made so that, after the paste, it holds only the indexes
            // of the newly added shapes.
            _screenSelectedShapes = null;
            _screenSelectedShapes = new ArrayList();
            dashTape = Clipboard.GetDataObject();
            formats = dashTape.GetFormats();

            if (Clipboard.ContainsData("System.Collections.ArrayList"))
            {
                if (dashTape.GetDataPresent("System.Collections.ArrayList"))
                {
                    object result = new object();
                    // The data is read under the first format the clipboard reports, after the
                    // ArrayList format has been confirmed present; a null result stops the paste.
                    result = dashTape.GetData(formats[0]);
                    if (result == null) return;
                    pasteData = new ArrayList((ICollection)result);
                }
                else
                    return;
            }
            else
                return;

            if (formats.Length <= 0)
            {
                MesgBox objCop = new MesgBox();
                // Shows the resource string "strCopy" when the clipboard reports no formats.
                MessageBox.Show(objCop.MesgBoxResourceManager.GetString("strCopy"));
            }
            else
            {
                _screenSelectedShapes.Clear();
                ArrayList shapeTemp = new ArrayList();
                // Copies the shape entries back to front, skipping the first five entries.
                for (int i = pasteData.Count - 1; i >= 5; i--)
                {
                    shapeTemp.Add(pasteData[i]);
                }
                int xMove = 0, yMove = 0;
                Point ptRightClick = m_pt_RightClick;
                // A paste after a right-click places the shapes so that their smallest left X and
                // Y land on the clicked cell, with X raised to the left margin first. For example,
                // click X 95 with CellWidth 40 and smallest left X 200 gives xMove = 80 - 200 =
                // -120. The flag is cleared so the next paste falls back to the default placement.
                if (CommonConstants.bLadderScreenRightClick)
                {
                    Point pointTemp = m_pt_RightClick;
                    if (pointTemp.X <= objRungManager.LeftMargin)
                        pointTemp.X = objRungManager.LeftMargin;
                    xMove = pointTemp.X / objRungManager.CellWidth * objRungManager.CellWidth - GetSmallestLeftX(shapeTemp);
                    yMove = pointTemp.Y / objRungManager.CellHeight * objRungManager.CellHeight - GetSmallestLeftY(shapeTemp);
                    CommonConstants.bLadderScreenRightClick = false;
                }
                else
                {
                    // The default paste keeps the horizontal positions and moves the shapes below
                    // the lowest existing shape, past a comment area found just under it.
                    xMove = 0;
                    int iMinY = 0, iRungNo = 0;
                    Point ptP = new Point();
                    string strDesc = "";
                    Rectangle rtRect = new Rectangle();
                    iMinY = GetMaxY(_screenShapes);

                    ptP.X = objRungManager.LeftMargin;
                    ptP.Y = objRungManager.TopMargin;
                    ptP.Y = iMinY + 1;
                    if (objRungManager.IsPtInCommentArea(ptP, ref iRungNo, ref rtRect, ref strDesc) == true)
                    {
                        iMinY = iMinY + rtRect.Height;
                    }

                    yMove = iMinY / objRungManager.CellHeight * objRungManager.CellHeight - GetSmallestLeftY(shapeTemp);

                    // With no shapes on screen, GetMaxY is taken as 0, so the top margin is added
                    // to keep the paste off the top edge.
                    if (iMinY == 0)
                        yMove = yMove + objRungManager.TopMargin;
                    // The rung and lines are made ready where the shapes go, not at an earlier
                    // right-click; the right-click point is put back after CheckForPaste.
                    m_pt_RightClick = new Point(objRungManager.LeftMargin, yMove + GetSmallestLeftY(shapeTemp));
                }
                // Entry 4 is the line count the pasted rung needs; for a positive count the target
                // rung is prepared first.
                int iInitialValue = Convert.ToInt32(pasteData[4]);
                if (iInitialValue > 0)
                    CheckForPaste(iInitialValue);
                // The saved right-click point is restored whether or not the paste branch replaced
                // it.
                m_pt_RightClick = ptRightClick;

                int iX = 0, iCount = 0;
                if (shapeTemp.Count > 0)
                {
                    iX = 0;
                    iCount = 0;
                    // The column count is raised to fit the rightmost shape after the move. For
                    // example, X 900 with CellWidth 40 gives 22 - 1 = 21 columns when the current
                    // count is lower. The ladder is then refreshed.
                    iX = GetMaxX(shapeTemp) + xMove;
                    iCount = iX / objRungManager.CellWidth - 1;
                    if (iCount > objRungManager.TotalColumns)
                    {
                        objRungManager.TotalColumns = iCount;
                    }
                    RefreshLadder(0);
                }

                bool bObjectInArea = false;
                Shape objInst = null;
                Point ptTemp = new Point();
                for (int i = 0; i < shapeTemp.Count; i++)
                {
                    // Builds a new shape from each copied one, then offsets both of its corners by
                    // the paste move.
                    objInst = createObject((Shape)shapeTemp[i], false);
                    bObjectInArea = false;
                    if (objInst != null)
                    {
                        objInst.SetTopLeft(objInst.ShapeTL.X + xMove, objInst.ShapeTL.Y + yMove);
                        objInst.SetBottomRight(objInst.ShapeBR.X + xMove, objInst.ShapeBR.Y + yMove);

                        // Vertical lines are kept on half-cell Y values and other shapes on
                        // whole-cell Y values by moving them down half a cell. For example, with
                        // CellHeight 40 a contact at Y 60 moves to 80, and a vertical line at Y 80
                        // moves to 100.
                        if (((LadderInstruction)(object)objInst).InstType == InstructionType.VLine)
                        {
                            if (objInst.ShapeTL.Y % objRungManager.CellHeight == 0)
                            {
                                objInst.SetTopLeft(objInst.ShapeTL.X, objInst.ShapeTL.Y + objRungManager.CellHeight / 2);
                                objInst.SetBottomRight(objInst.ShapeBR.X, objInst.ShapeBR.Y + objRungManager.CellHeight / 2);
                            }
                        }
                        else
                        {
                            if (objInst.ShapeTL.Y % objRungManager.CellHeight != 0)
                            {
                                objInst.SetTopLeft(objInst.ShapeTL.X, objInst.ShapeTL.Y + objRungManager.CellHeight / 2);
                                objInst.SetBottomRight(objInst.ShapeBR.X, objInst.ShapeBR.Y + objRungManager.CellHeight / 2);
                            }
                        }

                        // A shape is dropped when its top-left lies outside the rung area or when
                        // it overlaps an existing object. Its bottom-right is checked too, after
                        // being pulled 1 px up, and 1 px left when it sits on the ladder's right
                        // edge, so a shape flush with those edges still counts as inside.
                        if (!objRungManager.IsPtInRungArea(objInst.ShapeTL)) bObjectInArea = true;
                        ptTemp.X = objInst.ShapeBR.X;
                        ptTemp.Y = objInst.ShapeBR.Y;
                        if (ptTemp.X == objRungManager.LadderBoundingRect.Right) ptTemp.X = ptTemp.X - 1;
                        ptTemp.Y = ptTemp.Y - 1;
                        if (!objRungManager.IsPtInRungArea(ptTemp)) bObjectInArea = true;
                        if (objRungManager.IsPointInObject(objInst, ((LadderInstruction)(object)objInst).InstType, objInst.ShapeTL, objInst.ShapeBR)) bObjectInArea = true;
                        if (!bObjectInArea)
                        {
                            // The selection stores the new shape's index before the add, and its
                            // z-level is set to the list count after the add.
                            _screenSelectedShapes.Add(_screenShapes.Count);
                            _screenShapes.Add(objInst);
                            ((Shape)_screenShapes[(int)_screenSelectedShapes[_screenSelectedShapes.Count - 1]])._shapeZLevel = _screenShapes.Count;
                        }
                    }
                }
                // Undo records how many shapes were added by this paste.
                ArrayList input = new ArrayList();
                input.Add(_screenSelectedShapes.Count);
                _screenUndoActionStack.PushAction(ActionID.Paste, input);

                // The list is sorted between the before and after snapshots. New lines are added
                // once for each count GetCountForLines returns, for shapes that cross rungs.
                CopyShapeListBeforeSort();
                SortObjectList(ref _screenShapes);
                int iNoOfLines = GetCountForLines();
                for (int j = 0; j < iNoOfLines; j++)
                    AddNewLines_IfObjectIsAcrossRungs();
                CopyShapeListAfterSort();

                // Switches to selecting mode, so the pasted shapes are the current selection.
                CommonConstants.DRAWOPERATION = DrawingOperations.SELECTING;

                pasteData = null;
                DirtyFlag = true;
                m_bCompileLadder = true;
            }
        }

        /// <summary>
        /// Prepares the rung under the right-click point (on a paste without one, the point the
        /// shapes go to) for a paste needing NoOfLines lines.
        /// Points left of one cell are clamped to a single cell width. If the rung already has
        /// instructions, a new rung is inserted first.
        /// </summary>
        public void CheckForPaste(int NoOfLines)
        {
            // The right-click point finds the rung; X below one cell width is raised to one cell
            // width.
            int m_nX = m_pt_RightClick.X;
            int m_nY = m_pt_RightClick.Y;
            if (m_nX < objRungManager.CellWidth) m_nX = objRungManager.CellWidth;
            Point ptP = new Point(m_nX, m_nY);
            // An occupied rung gets a new rung inserted before the rung number is read from the
            // same point.
            if (CheckIfAnyInstructionPresent() == true)
                InsertRung();
            int iRungNo = objRungManager.GetRungNumber(ptP);
            // A rung that already has NoOfLines cells needs nothing more.
            if (((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo]).m_int_NoRungCells == NoOfLines)
                return;

            // With too few cells, NoOfLines becomes the shortfall plus one, so the loop below
            // inserts exactly the shortfall. For example, a rung with 2 cells needing 5 gives 4,
            // which means 3 InsertLine calls.
            if (((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo]).m_int_NoRungCells < NoOfLines)
                NoOfLines = NoOfLines - ((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo]).m_int_NoRungCells + 1;
            for (int i = 1; i < NoOfLines; i++)
            {
                InsertLine();
            }
        }

        /// <summary>
        /// Returns true when any shape's rectangle lies wholly inside the rung under the
        /// right-click point, with X raised to at least one cell width. Shapes that only partly
        /// overlap the rung do not count.
        /// </summary>
        public bool CheckIfAnyInstructionPresent()
        {
            Rectangle m_Rungrect;
            int m_nX = m_pt_RightClick.X;
            int m_nY = m_pt_RightClick.Y;
            if (m_nX < objRungManager.CellWidth) m_nX = objRungManager.CellWidth;
            Point ptP = new Point(m_nX, m_nY);
            int iRungNo = objRungManager.GetRungNumber(ptP);
            m_Rungrect = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo]).m_rect_RungArea;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (m_Rungrect.Contains(((Shape)_screenShapes[i]).Rectangle()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Drops dragged shapes at the drop point. The dragged ArrayList uses the same layout as
        /// paste. Only group entries from index 5 on are read, back to front; their member shapes
        /// are placed and non-group entries are skipped.
        /// </summary>
        public override void Screen_DragDrop(DragEventArgs e)
        {
            int iCount = 0, iMaxY = 0, iRungNo = 0;
            ArrayList Tempshapes = new ArrayList();
            Tempshapes = (ArrayList)e.Data.GetData(System.Type.GetType("System.Collections.ArrayList"));
            _screenSelectedShapes.Clear();
            ArrayList shapeTemp = new ArrayList();
            for (int i = Tempshapes.Count - 1; i >= 5; i--)
            {
                if (((Shape)Tempshapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)Tempshapes[i]).ShapesInGroup.Count; j++)
                    {
                        shapeTemp.Add((Shape)((Group)Tempshapes[i]).ShapesInGroup[j]);
                    }
                }
            }
            // Moves the shapes so their smallest left X and Y land on the cell under the drop
            // point's X and Y.
            int xMove = e.X / objRungManager.CellWidth * objRungManager.CellWidth - GetSmallestLeftX(shapeTemp);
            int yMove = e.Y / objRungManager.CellHeight * objRungManager.CellHeight - GetSmallestLeftY(shapeTemp);
            bool bObjectInArea = false;
            Shape objInst = null;
            Point ptTemp = new Point();
            for (int i = 0; i < shapeTemp.Count; i++)
            {
                objInst = createObject((Shape)shapeTemp[i], false);
                bObjectInArea = false;
                if (objInst != null)
                {
                    objInst.SetTopLeft(objInst.ShapeTL.X + xMove, objInst.ShapeTL.Y + yMove);
                    objInst.SetBottomRight(objInst.ShapeBR.X + xMove, objInst.ShapeBR.Y + yMove);
                    // Uses the same half-cell Y adjustment as paste: vertical lines sit on half
                    // cells and other shapes on whole cells.
                    if (((LadderInstruction)(object)objInst).InstType == InstructionType.VLine)
                    {
                        if (objInst.ShapeTL.Y % objRungManager.CellHeight == 0)
                        {
                            objInst.SetTopLeft(objInst.ShapeTL.X, objInst.ShapeTL.Y + objRungManager.CellHeight / 2);
                            objInst.SetBottomRight(objInst.ShapeBR.X, objInst.ShapeBR.Y + objRungManager.CellHeight / 2);
                        }
                    }
                    else
                    {
                        if (objInst.ShapeTL.Y % objRungManager.CellHeight != 0)
                        {
                            objInst.SetTopLeft(objInst.ShapeTL.X, objInst.ShapeTL.Y + objRungManager.CellHeight / 2);
                            objInst.SetBottomRight(objInst.ShapeBR.X, objInst.ShapeBR.Y + objRungManager.CellHeight / 2);
                        }
                    }
                    // Uses the same placement rules as paste; a shape outside the rung area or
                    // overlapping an object is not added.
                    if (!objRungManager.IsPtInRungArea(objInst.ShapeTL)) bObjectInArea = true;
                    ptTemp.X = objInst.ShapeBR.X;
                    ptTemp.Y = objInst.ShapeBR.Y;
                    if (ptTemp.X == objRungManager.LadderBoundingRect.Right) ptTemp.X = ptTemp.X - 1;
                    ptTemp.Y = ptTemp.Y - 1;
                    if (!objRungManager.IsPtInRungArea(ptTemp)) bObjectInArea = true;
                    if (objRungManager.IsPointInObject(objInst, ((LadderInstruction)(object)objInst).InstType, objInst.ShapeTL, objInst.ShapeBR)) bObjectInArea = true;
                    if (!bObjectInArea)
                    {
                        _screenSelectedShapes.Add(_screenShapes.Count);
                        _screenShapes.Add(objInst);
                        ((Shape)_screenShapes[(int)_screenSelectedShapes[_screenSelectedShapes.Count - 1]])._shapeZLevel = _screenShapes.Count;
                    }
                }

            }

            // Undo gets a multi-add entry and then a rung layout snapshot; both are taken after
            // the shapes are added.
            _screenUndoActionStack.PushAction(ActionID.MultiAdd);
            AddCommandForUndoRungLayout();
            CopyShapeListBeforeSort();
            SortObjectList(ref _screenShapes);
            // Sorts the list and adds lines for shapes that cross rungs, as paste does, then marks
            // the screen changed and the ladder for recompilation.
            int iNoOfLines = GetCountForLines();
            for (int i = 0; i < iNoOfLines; i++)
                AddNewLines_IfObjectIsAcrossRungs();
            CopyShapeListAfterSort();
            DirtyFlag = true;
            m_bCompileLadder = true;
        }
        #endregion
    }
}
