/*
 * Handles the ladder editor screen's keyboard nudging of selected shapes, the checks run before
 * compiling, and the bookkeeping that links ladder instructions to tag addresses and subroutine
 * numbers. An arrow key records an undo entry, then moves the first selected shape by one grid
 * cell by sending it a made-up mouse-move while the global draw operation is set to MOVING.
 * PreCompile_For_ErrorChecking runs a fixed chain of checks and stops after the first one that
 * reports errors; a successful pass clears m_bCompileLadder, and any key press sets it again.
 * Several methods sort _screenShapes into drawing order and later put it back. They rely on
 * CopyShapeListBeforeSort being called before CopyShapeListAfterSort, since the second only copies
 * back what the first saved in m_listOfShapesBeforeSort. OptimizeLadder makes sure a block has an
 * END or RET instruction, then removes empty rungs and empty lines above that instruction.
 */
using System;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;
using System.Resources;
namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region Overriden Base Functions
        /// <summary>
        /// Handles a key press while shapes are selected. Non-arrow keys break apart temporary
        /// groups. Arrow keys move the first selected shape by one rung cell and record the old
        /// position for undo.
        /// </summary>
        public override void Screen_KeyDown(KeyEventArgs e)
        {
            // With nothing selected there is nothing to move or ungroup, so the key is ignored and
            // the compile flag is left as it was.
            if (_screenSelectedShapes.Count <= 0)
                return;
            // Any key press with a selection counts as an edit, so the next
            // PreCompile_For_ErrorChecking call runs its checks again instead of returning early.
            m_bCompileLadder = true;
            this._screenIsControlPressed = e.Control;
            int index;

            // Any key other than the four arrows dissolves temporary groups, so their members
            // become separately selectable shapes again.
            if (e.KeyData != Keys.Left && e.KeyData != Keys.Right && e.KeyData != Keys.Up && e.KeyData != Keys.Down)
            {
                for (index = 0; index < _screenShapes.Count; index++)
                {
                    if (((Shape)_screenShapes[index])._shapeID == DrawingObjects.GROUP)
                    {
                        // Only temporary groups are broken here. Polygon and polyline groups are
                        // left as they are, even when they are marked temporary.
                        if (((Group)_screenShapes[index]).IsTempGroup &&
                            !((Group)_screenShapes[index]).IsPolyGonGroup &&
                            !((Group)_screenShapes[index]).IsPolyLineGroup)
                        {
                            // BreakGroup works on the current selection, so the selection is
                            // reduced to just this group's index before the call.
                            _screenSelectedShapes.Clear();
                            _screenSelectedShapes.Add(index);
                            BreakGroup();
                            CommonConstants.isMoveOutSide = false;
                        }
                    }
                }
            }
            else
            {
                index = 0;

                // When several shapes are selected they are first combined into a temporary group,
                // so the code below, which only reads selection entry 0, acts on them as a single
                // shape.
                if (_screenSelectedShapes.Count > 1)
                    CreateTempGroup();

                // An undo entry is pushed only while _screenArrowKeyDown is false. The flag is set
                // straight away, so later arrow presses push nothing until the flag is cleared
                // again.
                if (!_screenArrowKeyDown)
                {
                    _screenArrowKeyDown = true;

                    ArrayList ArgymentArraylist = new ArrayList();

                    // A temporary group that is not a polygon or polyline group records every
                    // member's state, so undo can restore each member separately.
                    if (((Shape)_screenShapes[(int)_screenSelectedShapes[index]])._shapeID == DrawingObjects.GROUP)
                    {
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[index]]).IsTempGroup &&
                            !((Group)_screenShapes[(int)_screenSelectedShapes[index]]).IsPolyLineGroup &&
                            !((Group)_screenShapes[(int)_screenSelectedShapes[index]]).IsPolyGonGroup )
                        {
                            // For each member, three entries are added in this order: z-level,
                            // top-left, bottom-right. A group of two members therefore produces a
                            // six-item MultiChange argument list.
                            for (int k = 0; k < ((Group)_screenShapes[(int)_screenSelectedShapes[index]]).ShapesInGroup.Count; k++)
                            {
                                ArgymentArraylist.Add(((Shape)((Group)_screenShapes[(int)_screenSelectedShapes[index]]).ShapesInGroup[k])._shapeZLevel);
                                ArgymentArraylist.Add(((Shape)((Group)_screenShapes[(int)_screenSelectedShapes[index]]).ShapesInGroup[k]).ShapeTL);
                                ArgymentArraylist.Add(((Shape)((Group)_screenShapes[(int)_screenSelectedShapes[index]]).ShapesInGroup[k]).ShapeBR);
                            }
                            _screenUndoActionStack.PushAction(ActionID.MultiChange, ArgymentArraylist);
                        }
                        else
                        {
                            // Any other group is undone as a single rectangle: its shape index,
                            // followed by its top-left and bottom-right corners.
                            ArgymentArraylist.Add((int)_screenSelectedShapes[index]);
                            ArgymentArraylist.Add(((Rectangular)_screenShapes[(int)_screenSelectedShapes[index]]).ShapeTL);
                            ArgymentArraylist.Add(((Rectangular)_screenShapes[(int)_screenSelectedShapes[index]]).ShapeBR);
                            _screenUndoActionStack.PushAction(ActionID.Change, ArgymentArraylist);
                        }

                    }
                    else
                    {
                        ArgymentArraylist.Add((int)_screenSelectedShapes[index]);
                        if (((Shape)_screenShapes[(int)_screenSelectedShapes[index]])._shapeID == DrawingObjects.LINE)
                        {
                            ArgymentArraylist.Add(((Line)_screenShapes[(int)_screenSelectedShapes[index]]).ShapeTL);
                            ArgymentArraylist.Add(((Line)_screenShapes[(int)_screenSelectedShapes[index]]).ShapeBR);
                        }
                        else if (((Shape)_screenShapes[(int)_screenSelectedShapes[index]])._shapeID == DrawingObjects.POLYLINE)
                        {
                            // A polyline's position is defined by its points and not only by two
                            // corners, so a new PolyLine built from the current shape is stored
                            // for undo. Polygons are handled the same way below.
                            ArgymentArraylist.Add(new PolyLine((PolyLine)_screenShapes[(int)_screenSelectedShapes[index]]));
                        }
                        else if (((Shape)_screenShapes[(int)_screenSelectedShapes[index]])._shapeID == DrawingObjects.POLYGON)
                        {
                            ArgymentArraylist.Add(new Polygon((Polygon)_screenShapes[(int)_screenSelectedShapes[index]]));
                        }
                        else
                        {
                            ArgymentArraylist.Add(((Rectangular)_screenShapes[(int)_screenSelectedShapes[index]]).ShapeTL);
                            ArgymentArraylist.Add(((Rectangular)_screenShapes[(int)_screenSelectedShapes[index]]).ShapeBR);
                        }
                        _screenUndoActionStack.PushAction(ActionID.Change, ArgymentArraylist);
                    }
                }

                // The move always starts from the top-left corner of the first selected shape.
                // After CreateTempGroup, that shape is the group.
                int X = ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X;
                int Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y;
                int NewX = X;
                int NewY = Y;

                // Each arrow press moves by exactly one rung-manager cell. For example, with a
                // top-left of (100, 40), a CellWidth of 50 and the Left key, NewX becomes 50 and
                // NewY stays 40.
                if (e.KeyData == Keys.Left)
                    NewX = X - objRungManager.CellWidth;
                else if (e.KeyData == Keys.Right)
                    NewX = X + objRungManager.CellWidth;
                else if (e.KeyData == Keys.Up)
                    NewY = Y - objRungManager.CellHeight;
                else if (e.KeyData == Keys.Down)
                    NewY = Y + objRungManager.CellHeight;

                // The target point is wrapped in a left-button MouseEventArgs, so the shape's
                // normal OnMouseMove drag logic performs the move.
                MouseEventArgs ev = new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, NewX, NewY, 0);

                // The global draw operation is saved and forced to MOVING, so OnMouseMove treats
                // the event as a move. The saved value is put back afterwards.
                DrawingOperations DrawOperationTemp = CommonConstants.DRAWOPERATION;
                CommonConstants.DRAWOPERATION = DrawingOperations.MOVING;
                // For rectangular shapes and lines, x1/y1 are set to the current top-left, so the
                // move is measured from the old corner to the new point.
                if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID != DrawingObjects.LINE &&
                    ((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID != DrawingObjects.POLYLINE &&
                    ((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID != DrawingObjects.POLYGON)
                {
                    ((Rectangular)_screenShapes[(int)_screenSelectedShapes[0]]).x1 = X;
                    ((Rectangular)_screenShapes[(int)_screenSelectedShapes[0]]).y1 = Y;
                }
                else
                {
                    if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYLINE ||
                        ((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYGON)
                    {
                        // For polylines and polygons, Screen_DoubleClick is called first, and then
                        // the last index in _screenShapes is added to the selection.
                        Screen_DoubleClick();
                        _screenSelectedShapes.Add(this._screenShapes.Count - 1);
                    }
                    else
                    {
                        ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).x1 = X;
                        ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).y1 = Y;
                    }
                }

                ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).OnMouseMove(ref CommonConstants.DRAWOPERATION, ev, DrawingObjects.GROUP);
                // The draw operation saved before the synthetic move is restored, so the keyboard
                // move does not leave the editor in MOVING mode.
                CommonConstants.DRAWOPERATION = DrawOperationTemp;
            }
        }
        #endregion
        #region Save & Compilation
        /// <summary>
        /// Returns an empty error list on every call, whatever pScreenInfo holds. The ladder's real
        /// error checking is done in PreCompile_For_ErrorChecking.
        /// </summary>
        public override ArrayList Compile(CommonConstants.ScreenInfo pScreenInfo)
        {
            ArrayList ErrorList = new ArrayList();
            return ErrorList;
        }
        /// <summary>
        /// Runs the ladder validation checks in a fixed order and returns the errors found. Each
        /// check runs only while ErrorList is still empty, so the result holds the errors of the
        /// first failing check at most. If an exception occurs, a message box is shown and the
        /// errors gathered so far are returned.
        /// </summary>
        public ArrayList PreCompile_For_ErrorChecking(CommonConstants.ScreenInfo pScreenInfo)
        {
            ArrayList ErrorList = new ArrayList();
            try
            {
                System.Drawing.Size ScreenSize = new Size((int)pScreenInfo.sWidth, (int)pScreenInfo.sHeight);
                System.Drawing.Point ScreeTopLeft = new Point((int)pScreenInfo.sTopLeftX, (int)pScreenInfo.sTopLeftY);
                string sSubroutineName = ScreenName;
                int nSubrountineNo = 0;
                int RungNoToDelete = 0;
                bool InstDeleted = false;
                // The shape list is sorted before any check runs, and it is not restored
                // afterwards. The checks, including the For/Next pairing, depend on this sorted
                // order.
                SortObjectList(ref this._screenShapes);

                // The screen's rung manager is published through CommonConstants before the checks
                // run.
                CommonConstants.objRungManager = this.objRungManager;

                // If nothing has changed since the last successful pass, the checks are skipped
                // and an empty list is returned.
                if (!m_bCompileLadder)
                    return ErrorList;
                // Checks run in order and each one appends to the same list. The ErrorList.Count
                // == 0 guards stop later checks from running once any check has reported an error.
                checkForInstructionLocationError(ref ErrorList);
                if (ErrorList.Count == 0)
                {
                    checkForEmptyOperand(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForValid_IOAddress(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForValid_IOAddress_ExpansionMW(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForRungOpenCircut(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForReversePowerFlow(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForInCompleteFirstRungLine(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForBranchShort_Circuit(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForObjectAcrossRungs(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    // A BlockType of 2 is checked against RET rules, while every other block type
                    // is checked against END rules. OptimizeLadder uses the same split.
                    if (BlockType == 2)
                    {
                        checkReturnLineContainsInstrucion(ref ErrorList);
                    }
                    else
                    {
                        checkEndLineContainsInstrucion(ref ErrorList);
                    }
                }
                if (ErrorList.Count == 0)
                {
                    if (BlockType == 2)
                        checkForRETInstructionLocationError(ref ErrorList);
                    else
                        checkForEndInstructionLocationError(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkBrachConnectionBetnTwoLines(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForVLinkLocationError(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkForZigZagOf_BranchLink(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckFor_SubroutineName_InCallInstruction(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckNumberOfLinesInRung(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkNextLineContainsInstrucion(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkMasterControlResetContainsInstrucion(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    checkJumpControlResetLineContainsInstrucion(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckSubroutineContainsBlock(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckEnable_Disable_InterruptContainsBlock(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckEndContainsBlock(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckTagAddressFor_MATH_DoubleWord(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckForDoubleWordLastAddressError(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckForOperandAddressOverRange(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckIsInputConnectedWithHorizontalLink(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    Check_ForNext_InstructionValidation(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    CheckIfNextIsPlacedInLastColumn(ref ErrorList);
                }
                if (ErrorList.Count == 0)
                {
                    // The flag is cleared only when every check passes. A block with errors, or
                    // one that threw an exception, is checked again on the next call.
                    m_bCompileLadder = false;
                }
            }
            catch (Exception)
            {
                // An exception skips the flag reset, so the next call runs the full check chain
                // again.
                MessageBox.Show("Unexpected error in function 'Ladder Precompile', failed to compile logic block: " + this.BlockName);
            }
            return ErrorList;
        }
        /// <summary>
        /// Saves the current order of _screenShapes into m_listOfShapesBeforeSort, copying the
        /// references one by one, so that CopyShapeListAfterSort can restore this order after a
        /// temporary sort.
        /// </summary>
        public void CopyShapeListBeforeSort ()
        {
            m_listOfShapesBeforeSort = new ArrayList();
            for (int i = 0; i < this._screenShapes.Count; i++)
               m_listOfShapesBeforeSort.Add ( _screenShapes [i]);
        }
        /// <summary>
        /// Empties _screenShapes and refills it from the list saved by CopyShapeListBeforeSort. It
        /// must come after that call, because it copies back whatever that list holds.
        /// </summary>
        public void CopyShapeListAfterSort()
        {
            this._screenShapes.Clear();
            for (int i = 0; i < m_listOfShapesBeforeSort.Count ; i++)
                this._screenShapes.Add(m_listOfShapesBeforeSort[i]);
        }

        /// <summary>
        /// Checks that For and Next instructions pair up by rung. Both kinds are collected in list
        /// order, and the nth For is paired with the nth Next. One error is reported for each pair
        /// in which the Next is not on a later rung. When the counts differ, a single error is
        /// reported instead. Every shape must be a LadderInstruction, or the cast throws.
        /// </summary>
        public void Check_ForNext_InstructionValidation ( ref ArrayList ErrorList)
        {
            int index = 0;
            Point NewShapePointTL;
            CommonConstants.ForNextInfo StructForTinfo;
            ArrayList NextList = new ArrayList();
            ArrayList ForList = new ArrayList();

            // NextList collects the For instructions and ForList collects the Next instructions.
            // The comparisons below follow that naming.
            for ( int i =  0  ; i < this._screenShapes.Count ; i ++ )
            {
                if ( ((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.For)
                {
                    NewShapePointTL  = ((LadderInstruction)this._screenShapes[i]).ShapeTL  ;
                    // The rung is looked up one pixel inside the top-left corner (down and to the
                    // right) rather than at the corner itself.
                    NewShapePointTL.X += 1;
                    NewShapePointTL.Y += 1;
                    StructForTinfo = new CommonConstants.ForNextInfo();
                    StructForTinfo.RungNo = this.objRungManager.GetRungNo ( NewShapePointTL);
                    StructForTinfo.ObjectID = ((LadderInstruction)this._screenShapes[i]).ObjectID;
                    NextList.Add (StructForTinfo);
                }
            }
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.Next)
                {
                    NewShapePointTL = ((LadderInstruction)this._screenShapes[i]).ShapeTL;
                    NewShapePointTL.X += 1;
                    NewShapePointTL.Y += 1;
                    StructForTinfo = new CommonConstants.ForNextInfo();
                    StructForTinfo.RungNo = this.objRungManager.GetRungNo(NewShapePointTL);
                    StructForTinfo.ObjectID = ((LadderInstruction)this._screenShapes[i]).ObjectID;
                    ForList.Add(StructForTinfo);
                }
            }
            // A block with no For and no Next passes without any error.
            if (NextList.Count == 0 && ForList.Count == 0 ) return ;
            // With equal counts, every pair is checked and each bad pair adds its own error,
            // reported at the For instruction.
            if (NextList.Count == ForList.Count)
            {
                int FirstInst = 0;
                int SecondInst = 0;
                for (int i = 0; i < NextList.Count; i++)
                {
                    FirstInst = ((CommonConstants.ForNextInfo)NextList[i]).RungNo;
                    SecondInst = ((CommonConstants.ForNextInfo)ForList[i]).RungNo;
                    // A pair passes only if the Next rung is strictly greater than the For rung.
                    // For example, For on rung 2 with Next on rung 5 passes, while For and Next
                    // both on rung 2 add an error.
                    if (SecondInst > FirstInst)
                    {
                        continue;
                    }
                    else
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)NextList[i]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_FOR_NEXT_INST), Convert.ToByte(WarningType.NONE)));
                    }
                }
            }
            else
            {
                // With unequal counts, only one error is added. It is reported at an entry of the
                // longer list.
                int Index = 0;
                if (NextList.Count > ForList.Count)
                {
                    // The reported entry's index is the count difference minus one. For example,
                    // with 3 For and 1 Next, the difference is 2, so the For at index 1 is
                    // reported.
                    Index = NextList.Count - ForList.Count - 1;
                    if (Index < NextList.Count)
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)NextList[Index]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_FOR_NEXT_INST), Convert.ToByte(WarningType.NONE)));
                    }
                }
                else if (ForList.Count > NextList.Count)
                {
                    Index = ForList.Count - NextList.Count - 1;
                    if (Index < ForList.Count)
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)ForList[Index]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_FOR_NEXT_INST), Convert.ToByte(WarningType.NONE)));
                    }
                }
            }
        }

        /// <summary>
        /// Same pairing check as Check_ForNext_InstructionValidation, applied to JumpControlSet
        /// (NextList) and JumpControlReset (ForList). It differs in two ways: it stops at the first
        /// error, and it returns true only when instructions exist and all pairs are in order.
        /// </summary>
        public bool Check_JCS_JCR_InstructionValidation(ref ArrayList ErrorList)
        {
            int index = 0;
            Point NewShapePointTL;
            CommonConstants.ForNextInfo StructForTinfo;
            ArrayList NextList = new ArrayList();
            ArrayList ForList = new ArrayList();

            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.JumpControlSet)
                {
                    NewShapePointTL = ((LadderInstruction)this._screenShapes[i]).ShapeTL;
                    NewShapePointTL.X += 1;
                    NewShapePointTL.Y += 1;
                    StructForTinfo = new CommonConstants.ForNextInfo();
                    StructForTinfo.RungNo = this.objRungManager.GetRungNo(NewShapePointTL);
                    StructForTinfo.ObjectID = ((LadderInstruction)this._screenShapes[i]).ObjectID;
                    NextList.Add(StructForTinfo);
                }
            }
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.JumpControlReset)
                {
                    NewShapePointTL = ((LadderInstruction)this._screenShapes[i]).ShapeTL;
                    NewShapePointTL.X += 1;
                    NewShapePointTL.Y += 1;
                    StructForTinfo = new CommonConstants.ForNextInfo();
                    StructForTinfo.RungNo = this.objRungManager.GetRungNo(NewShapePointTL);
                    StructForTinfo.ObjectID = ((LadderInstruction)this._screenShapes[i]).ObjectID;
                    ForList.Add(StructForTinfo);
                }
            }
            // Returns false even though no error is added, so a false result alone does not mean
            // that ErrorList grew.
            if (NextList.Count == 0 && ForList.Count == 0) return false;
            if (NextList.Count == ForList.Count)
            {
                int FirstInst = 0;
                int SecondInst = 0;
                for (int i = 0; i < NextList.Count; i++)
                {
                    FirstInst = ((CommonConstants.ForNextInfo)NextList[i]).RungNo;
                    SecondInst = ((CommonConstants.ForNextInfo)ForList[i]).RungNo;
                    if (SecondInst > FirstInst)
                    {
                        continue;
                    }
                    else
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)NextList[i]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_JCS_JCR_INST), Convert.ToByte(WarningType.NONE)));
                        // Unlike the For/Next check, it returns on the first bad pair, so later
                        // pairs are not examined.
                        return false;
                    }
                }
            }
            else
            {
                int Index = 0;
                if (NextList.Count > ForList.Count)
                {
                    Index = NextList.Count - ForList.Count - 1;
                    if (Index < NextList.Count)
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)NextList[Index]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_JCS_JCR_INST), Convert.ToByte(WarningType.NONE)));
                        return false;
                    }
                }
                else if (ForList.Count > NextList.Count)
                {
                    Index = ForList.Count - NextList.Count - 1;
                    if (Index < ForList.Count)
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)ForList[Index]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_JCS_JCR_INST), Convert.ToByte(WarningType.NONE)));
                        return false;
                    }
                }
            }
            // Reached only when counts are equal and every reset lies on a later rung than its
            // paired set.
            return true;
        }

        /// <summary>
        /// Same pairing and return rules as Check_JCS_JCR_InstructionValidation, applied to
        /// MasterControlSet (NextList) and MasterControlReset (ForList), reporting
        /// LADDER_ERROR_INVALID_MCS_MCR_INST.
        /// </summary>
        public bool Check_MCS_MCR_InstructionValidation(ref ArrayList ErrorList)
        {
            int index = 0;
            Point NewShapePointTL;
            CommonConstants.ForNextInfo StructForTinfo;
            ArrayList NextList = new ArrayList();
            ArrayList ForList = new ArrayList();

            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.MasterControlSet)
                {
                    NewShapePointTL = ((LadderInstruction)this._screenShapes[i]).ShapeTL;
                    NewShapePointTL.X += 1;
                    NewShapePointTL.Y += 1;
                    StructForTinfo = new CommonConstants.ForNextInfo();
                    StructForTinfo.RungNo = this.objRungManager.GetRungNo(NewShapePointTL);
                    StructForTinfo.ObjectID = ((LadderInstruction)this._screenShapes[i]).ObjectID;
                    NextList.Add(StructForTinfo);
                }
            }
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.MasterControlReset)
                {
                    NewShapePointTL = ((LadderInstruction)this._screenShapes[i]).ShapeTL;
                    NewShapePointTL.X += 1;
                    NewShapePointTL.Y += 1;
                    StructForTinfo = new CommonConstants.ForNextInfo();
                    StructForTinfo.RungNo = this.objRungManager.GetRungNo(NewShapePointTL);
                    StructForTinfo.ObjectID = ((LadderInstruction)this._screenShapes[i]).ObjectID;
                    ForList.Add(StructForTinfo);
                }
            }
            // No MCS or MCR at all gives false, with no error added.
            if (NextList.Count == 0 && ForList.Count == 0) return false;
            if (NextList.Count == ForList.Count)
            {
                int FirstInst = 0;
                int SecondInst = 0;
                for (int i = 0; i < NextList.Count; i++)
                {
                    FirstInst = ((CommonConstants.ForNextInfo)NextList[i]).RungNo;
                    SecondInst = ((CommonConstants.ForNextInfo)ForList[i]).RungNo;
                    if (SecondInst > FirstInst)
                    {
                        continue;
                    }
                    else
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)NextList[i]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_MCS_MCR_INST), Convert.ToByte(WarningType.NONE)));
                        return false;
                    }
                }
            }
            else
            {
                int Index = 0;
                if (NextList.Count > ForList.Count)
                {
                    Index = NextList.Count - ForList.Count - 1;
                    if (Index < NextList.Count)
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)NextList[Index]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_MCS_MCR_INST), Convert.ToByte(WarningType.NONE)));
                        return false;
                    }
                }
                else if (ForList.Count > NextList.Count)
                {
                    Index = ForList.Count - NextList.Count - 1;
                    if (Index < ForList.Count)
                    {
                        StructForTinfo = ((CommonConstants.ForNextInfo)ForList[Index]);
                        ErrorList.Add(FillErrorStructure(StructForTinfo.ObjectID, StructForTinfo.RungNo.ToString(), this.BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_MCS_MCR_INST), Convert.ToByte(WarningType.NONE)));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Fills objArraylist with the tags to monitor. It first adds six system tags, each once.
        /// In online mode it then asks each instruction drawn inside or across rectClient to add
        /// the tags it reads. The shape list is sorted for the scan and put back in its saved order
        /// afterwards.
        /// </summary>
        public void GetTagAddressListForCommunication(Rectangle rectClient, ref ArrayList objArraylist)
        {
            Shape s = null;
            string Block_InstructionName = "";
            string Block_InstructionDescription = "";
            CommonConstants.LadderMonitorTagInfo LadderTagAddressInfo;
            Rectangle rectangle = new Rectangle() ;

            // Sorting is wrapped in a save and a restore, so the caller's shape order is unchanged
            // when the method returns.
            CopyShapeListBeforeSort();
            SortObjectList(ref this._screenShapes);
            #region System tag
            // System tags use OperandType 1. Each is added only if its address string is not
            // already in the list, so repeated calls do not duplicate them.
            LadderTagAddressInfo = new CommonConstants.LadderMonitorTagInfo();
            LadderTagAddressInfo.TagAddress =  CommonConstants.SystemTag_MainLoopScanTime ;
            LadderTagAddressInfo.value = 0;
            LadderTagAddressInfo.OperandType = 1;
            LadderTagAddressInfo.DataType = 0;
            LadderTagAddressInfo.DataSize = 0;
            if (IsTagAddressExists(objArraylist, LadderTagAddressInfo.TagAddress) == false)
                objArraylist.Add(LadderTagAddressInfo);

            LadderTagAddressInfo = new CommonConstants.LadderMonitorTagInfo();
            LadderTagAddressInfo.TagAddress =  CommonConstants.SystemTag_PLCMode ;
            LadderTagAddressInfo.value = 0;
            LadderTagAddressInfo.OperandType = 1; // System tag
            LadderTagAddressInfo.DataType = 0;
            LadderTagAddressInfo.DataSize = 0;
            if (IsTagAddressExists(objArraylist, LadderTagAddressInfo.TagAddress) == false)
                objArraylist.Add(LadderTagAddressInfo);

            LadderTagAddressInfo = new CommonConstants.LadderMonitorTagInfo();
            LadderTagAddressInfo.TagAddress = CommonConstants.SystemTag_LadderScanTime ;
            LadderTagAddressInfo.value = 0;
            LadderTagAddressInfo.OperandType = 1; // System tag
            LadderTagAddressInfo.DataType = 0;
            LadderTagAddressInfo.DataSize = 0;
            if (IsTagAddressExists(objArraylist, LadderTagAddressInfo.TagAddress) == false)
                objArraylist.Add(LadderTagAddressInfo);

            LadderTagAddressInfo = new CommonConstants.LadderMonitorTagInfo();
            LadderTagAddressInfo.TagAddress =  CommonConstants.SystemTag_DebugMode ;
            LadderTagAddressInfo.value = 0;
            LadderTagAddressInfo.OperandType = 1; // System tag
            LadderTagAddressInfo.DataType = 0;
            LadderTagAddressInfo.DataSize = 0;
            if (IsTagAddressExists(objArraylist, LadderTagAddressInfo.TagAddress) == false)
                objArraylist.Add(LadderTagAddressInfo);

            LadderTagAddressInfo = new CommonConstants.LadderMonitorTagInfo();
            LadderTagAddressInfo.TagAddress = CommonConstants.SystemTag_ActiveStep;
            LadderTagAddressInfo.value = 0;
            LadderTagAddressInfo.OperandType = 1; // System tag
            LadderTagAddressInfo.DataType = 0;
            // ActiveStep and BkPoint are given a DataSize of 1, while the four system tags before
            // them use 0.
            LadderTagAddressInfo.DataSize = 1 ;
            if (IsTagAddressExists(objArraylist, LadderTagAddressInfo.TagAddress) == false)
                objArraylist.Add(LadderTagAddressInfo);

            LadderTagAddressInfo = new CommonConstants.LadderMonitorTagInfo();
            LadderTagAddressInfo.TagAddress = CommonConstants.SystemTag_BkPoint ;
            LadderTagAddressInfo.value = 0;
            LadderTagAddressInfo.OperandType = 1; // System tag
            LadderTagAddressInfo.DataType = 0;
            LadderTagAddressInfo.DataSize = 1;
            if (IsTagAddressExists(objArraylist, LadderTagAddressInfo.TagAddress) == false)
                objArraylist.Add(LadderTagAddressInfo);
            #endregion
            // Instruction tags are gathered only in online mode. In any other mode the list holds
            // just the system tags.
            if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE )
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    s = (Shape)_screenShapes[i];

                    // The scan stops at the first End instruction in sorted order, so instructions
                    // placed after it add no tags.
                    if (((LadderInstruction)s).InstType == InstructionType.End )
                    {
                        break;
                    }
                    rectangle = s.Rectangle();
                    // The shape rectangle is converted to the current zoom level before the test,
                    // so it can be compared with the client area. A shape counts as visible if it
                    // lies inside the area or overlaps it.
                    GetActualRectForZoomLevel(ref rectangle );
                    if (rectClient.Contains(rectangle) == true || rectClient.IntersectsWith(rectangle) == true)
                    {
                        ((LadderInstruction)s).GetReadOperationTagAddressList(ref objArraylist);
                    }
                }
            }
            // Puts back the order saved at the start, undoing the sort done for this scan.
            CopyShapeListAfterSort();
        }
        /// <summary>
        /// Linear search that compares TagAddress with the given address using string.Equals, which
        /// is case-sensitive. Every entry in the list must be a LadderMonitorTagInfo, or the cast
        /// throws.
        /// </summary>
        public bool IsTagAddressExists(ArrayList objArraylist, string strAddress)
        {
            for (int i = 0; i < objArraylist.Count; i++)
            {
                if (((CommonConstants.LadderMonitorTagInfo)objArraylist[i]).TagAddress.Equals(strAddress))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Passes a new tag value to the instructions. Type 0 updates only non-bit instructions,
        /// and any other Type updates only bit instructions. Each instruction's RefreshTagValues
        /// receives the address and value.
        /// </summary>
        public void Refresh_LadderInstruction_TagValue(int Type, string TagAddress, double NewTagValue)
        {
            Shape s = null;
            string Block_InstructionName = "";
            if (Type == 0) // Refresh all others beside Bit operation instructions
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    s = (Shape)_screenShapes[i];
                    if (((LadderInstruction)s).IsBitInstruction() == true)
                        continue;
                    ((LadderInstruction)s).RefreshTagValues(TagAddress, NewTagValue);
                }
            }
            else // Refresh only bit operation instructions
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    s = (Shape)_screenShapes[i];
                    if (((LadderInstruction)s).IsBitInstruction() == true)
                        ((LadderInstruction)s).RefreshTagValues(TagAddress, NewTagValue);
                }
            }
        }
        /// <summary>
        /// Same filtering as Refresh_LadderInstruction_TagValue: Type 0 updates non-bit
        /// instructions, any other value updates bit instructions, and every shape in the list is
        /// visited.
        /// </summary>
        public void Refresh_LadderInstruction_TagValueNew(int Type, string TagAddress, double NewTagValue, Rectangle rectClient)
        {
            Shape s = null;
            string Block_InstructionName = "";
            Rectangle rectangle;
            if (Type == 0) // Refresh all others beside Bit operation instructions
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    s = (Shape)_screenShapes[i];
                    if (((LadderInstruction)s).IsBitInstruction() == true)
                        continue;
                    ((LadderInstruction)s).RefreshTagValues(TagAddress, NewTagValue);
                }
            }
            else // Refresh only bit operation instructions
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    s = (Shape)_screenShapes[i];
                    if (((LadderInstruction)s).IsBitInstruction() == true)
                        ((LadderInstruction)s).RefreshTagValues(TagAddress, NewTagValue);
                }
            }
        }
        /// <summary>
        /// Collects operand addresses from every instruction in current list order into the
        /// caller's list. Each instruction adds its own entries.
        /// </summary>
        public void GetOperandAddressList(ref ArrayList objList)
        {
            for (int i = 0; i < this._screenShapes .Count; i++)
            {
                ((LadderInstruction)this._screenShapes[i]).GetOperandAddressList(ref objList);
            }
        }
        public void GetOperandNameList(ref ArrayList objList)
        {
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                ((LadderInstruction)this._screenShapes[i]).GetOperandNameList(ref objList);
            }
        }
        /// <summary>
        /// Passes the tag ID and byte count for one address to every instruction. Each instruction
        /// handles matching its own operands against strAddress.
        /// </summary>
        public void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                ((LadderInstruction)this._screenShapes[i]).SetTagIDForOperandAddress(strAddress, TagID, NoOfBytes);
            }
        }
        public void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                ((LadderInstruction)this._screenShapes[i]).SetTagIDFromName_ForUndefinedTag(strAddress, strName, TagID);
            }
        }
        /// <summary>
        /// Prepares the ladder for compiling. It ensures an END exists, or requires a RET for
        /// BlockType 2. It then splits objects that cross rungs, trims empty rungs after the END
        /// rung, removes empty rungs before it, and deletes empty lines up to the END/RET line. It
        /// returns false if the RET is missing or an exception occurs.
        /// </summary>
        public bool OptimizeLadder()
        {
            try
            {
                int NoOfLinesInRung = 0;
                bool bRemoveLinesForEnd = false;
                m_bEndAdded = false;
                Rectangle rect;
                // A BlockType 2 block without a RET stops optimisation. A message is shown and
                // CommonConstants.EndorRetInstError is set so callers can detect the failure.
                if (BlockType == 2 )
                {
                    if ( !IsReturnInstructionDefined ( ))
                    {
                        MesgBox ObjBox = new MesgBox();
                        string err_msg = ObjBox.MesgBoxResourceManager.GetString("strSubroutineError") + " ( " + BlockName + " ) " + ObjBox.MesgBoxResourceManager.GetString("strCompileError");
                        err_msg += MessageBox.Show(err_msg, "Information");
                        CommonConstants.EndorRetInstError = true;
                        return false;
                    }
                }
                else
                {
                    // For every other block type, a missing END is created automatically instead
                    // of being treated as an error.
                    if (!IsEndInstructionDefined())
                    {
                        CreateEndInstruction();
                    }
                }
                // The line-adding pass runs on the sorted list, and the original order is restored
                // straight afterwards.
                CopyShapeListBeforeSort();
                SortObjectList(ref this._screenShapes);

                // AddNewLines_IfObjectIsAcrossRungs is called once for each count returned by
                // GetCountForLines. For example, a count of 3 means three passes.
                int Count = GetCountForLines();

                for (int i = 0; i < Count; i++)
                    AddNewLines_IfObjectIsAcrossRungs();

                CopyShapeListAfterSort();

                // If no rung contains END, this is 0, so the next loop covers every rung.
                int RungAddFromEnd = GetRungNumberForEndInstruction();

                // From the END rung onward, every empty rung is reduced to a single line.
                for (int i = RungAddFromEnd; i < m_Obj_RungManager.TotalRungs; i++)
                {
                    if (IsRungEmpty(i))
                    {
                        ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells = 1;
                    }
                }
                // Empty rungs before the END rung are removed one at a time, and the loop stops at
                // the first rung that contains END.
                for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
                {
                    if (IsRungContains_EndInstruction(i))
                    {
                        break;
                    }
                    else if (IsRungEmpty(i))
                    {
                        int CommentHt = 0;
                        int RungAreaHt = 0;
                        rect = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_rect_RungArea;
                        if (((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_b_ShowCommentArea == true)
                        {
                            CommentHt = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_rect_CommentArea.Height ;
                        }
                        // The space removed is the rung area plus its comment area when the
                        // comment is shown. For example, a 60-pixel rung with a visible 20-pixel
                        // comment shifts the objects below it up by 80.
                        RungAreaHt = CommentHt + rect.Height;

                        m_Obj_RungManager.TotalRungs -= 1;
                        m_Obj_RungManager.ListRungInfo.RemoveAt(i);
                        m_Obj_RungManager.RefreshDrawingRect();
                        ShiftObjects(rect.Bottom, -RungAreaHt);
                        // Removing a rung changes the indices of all later rungs, so the scan
                        // starts again from rung 0.
                        i = -1;
                    }
                }
                // Empty lines are deleted rung by rung until the first line holding END or RET.
                // Lines from that point onward are left alone.
                for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
                {
                    NoOfLinesInRung = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                    for (int j = 0; j < NoOfLinesInRung; j++)
                    {
                        if (IsLineContains_EndInstruction(i, j))
                        {
                            bRemoveLinesForEnd = true;
                            break;
                        }
                        else if (IsLineContains_ReturnInstruction(i, j))
                        {
                            bRemoveLinesForEnd = true;
                            break;
                        }
                        else if (IsLineEmpty(i, j))
                        {
                            DeleteLine(i, j);
                            NoOfLinesInRung = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
                            j = -1;
                        }
                    }
                    // Once the END/RET line has been reached, no later rungs are examined.
                    if (bRemoveLinesForEnd)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unexpected error in function 'OptimizeLadder', failed to compile logic block: " + this.BlockName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the index of the first rung that contains END. It also returns 0 when no rung
        /// does, which looks the same as END being on rung 0.
        /// </summary>
        public int GetRungNumberForEndInstruction()
        {
            int rungNumber = 0;
            for (int i = 0; i < m_Obj_RungManager.TotalRungs; i++)
            {
                if (IsRungContains_EndInstruction(i))
                {
                    rungNumber = i;
                    break;
                }
            }
            return rungNumber;
        }
        /// <summary>
        /// For each subroutine call, stores the 1-based position of its block name in objList. If
        /// the name is empty or not in the list, the call keeps its existing number.
        /// </summary>
        public void SetSubroutineNumber_FromBlockName(ArrayList objList)
        {
            for (int i = 0; i <  this._screenShapes .Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.SubroutineCall  )
                {
                    int intResult = 0;
                    string blockName = ((ProgramControl)this._screenShapes[i]).strBlockName ;
                    if (blockName.Length > 0)
                    {
                        intResult = GetSubroutineNumber (objList, blockName);
                        // GetSubroutineNumber returns 0 for a name it cannot find, so only real
                        // matches overwrite intSubroutineNo.
                        if ( intResult > 0 )
                            ((ProgramControl)this._screenShapes[i]).intSubroutineNo = intResult;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the 1-based index of the first exact, case-sensitive match. For example, in
        /// ["A", "B"], "B" gives 2. Returns 0 when the name is absent, and with duplicate names the
        /// first one wins.
        /// </summary>
        public int GetSubroutineNumber(ArrayList objList, string blockName)
        {
            for (int i = 0; i < objList.Count; i++)
            {
                if ((string)objList[i] == blockName)
                    return (i + 1);
            }
            return 0;
        }
        /// <summary>
        /// Reverse of GetSubroutineNumber: returns the entry at position number - 1. Returns an
        /// empty string when number is 0, negative, or past the end of the list.
        /// </summary>
        public string GetSubroutineBlockname(ArrayList objList, int number)
        {
            string blockName = "";
            for (int i = 0; i < objList.Count; i++)
            {
                if (number == (i + 1))
                {
                    blockName = (string)objList[i];
                    break;
                }
            }
            return blockName;
        }
        /// <summary>
        /// Restores block names from stored subroutine numbers. Calls with a number of 0 or less
        /// keep their name, and a number past the end of objList sets the name to an empty string.
        /// </summary>
        public void SetBlockNames_ForCallInstructions(ArrayList objList)
        {
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.SubroutineCall)
                {
                    int intSubroutineNo = ((ProgramControl)this._screenShapes[i]).intSubroutineNo;
                    if (intSubroutineNo > 0 )
                    {
                        ((ProgramControl)this._screenShapes[i]).strBlockName = GetSubroutineBlockname (objList, intSubroutineNo);
                    }
                }
            }
        }
        /// <summary>
        /// True as soon as any shape is an End instruction, wherever it is placed. Every shape must
        /// be a LadderInstruction, or the cast throws.
        /// </summary>
        public bool IsEndInstructionDefined()
        {
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((LadderInstruction)this._screenShapes[i]).InstType == InstructionType.End)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
