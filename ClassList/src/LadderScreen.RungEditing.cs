using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Runtime.InteropServices;
namespace ClassList
{
    /// <summary>
    /// This class contains methods and properties related to a Ladder Screen.
    /// </summary>
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Run through all shape in list and check if that shape is of shift 
        /// register type.
        /// </summary>
        /// <param name="pt">Point to check if line is passing through shift register at this point </param>
        /// <returns></returns>
        public bool IsShiftRegisterDefinedOnLine(Point pt)
        {
            int nCount = _screenShapes.Count;
            Shape objShape = null;
            for (int i = 0; i < nCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                if (objShape._shapeID == DrawingObjects.SHIFT_REG)
                {
                    // Bounds are exclusive, so a point exactly on a shift register's top or bottom
                    // edge does not count.
                    if (pt.Y > objShape.Rectangle().Top && pt.Y < objShape.Rectangle().Bottom)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This function checks if the Mouse Coordinates are in a Comment string Area.
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="rungNo"></param>
        /// <param name="rectComment"></param>
        /// <param name="strComment"></param>
        /// <returns> true if the pt is within the Comment Area.</returns>
        public bool IsPtInCommentArea(Point pt, ref int rungNo, ref Rectangle rectComment, ref string strComment)
        {
            if (m_Obj_RungManager.IsPtInCommentArea(pt, ref rungNo, ref rectComment, ref strComment))
            {
                // Get the Top Left Rect (Actual Co-ordinates) in Zoom
                int rectX = rectComment.X;
                int rectTop = rectComment.Top;
                Point pt1 = new Point(rectX, rectTop);
                // Both corners are scaled by the zoom factor, so width and height are in zoom
                // coordinates too.
                pt1 = GetZoomFromActual(pt1);

                // Get the Bottom Right Rect (Actual Co-ordinates) in Zoom
                Point pt2 = new Point(rectComment.Right - m_Obj_RungManager.WidthCloseButton, rectComment.Bottom);
                pt2 = GetZoomFromActual(pt2);

                // Get the width and height of Comment in Zoom (Not Actual) Co-ordinates
                int width = pt2.X - pt1.X;
                int height = pt2.Y - pt1.Y;

                // Return the Rectangle with all Co-ordinates in Zoom (Not Actual) Co-ordinates
                rectComment = new Rectangle(pt1.X, pt1.Y, width, height);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// This function checks if a Shape is having an Operand and if the Mouse Pointer is on the Operand Text.
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="objLadderOperandInfo"></param>
        /// <returns> true - if Mouse Pointer is on Operand else false.</returns>
        public bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            int nCount = _screenShapes.Count;
            Shape objShape;
            for (int i = 0; i < nCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                // Groups are skipped because every other shape is cast to LadderInstruction below.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                    continue;

                if (((LadderInstruction)objShape).IsPtInOperandAddressArea(pt, ref objLadderOperandInfo))
                {
                    objLadderOperandInfo.intShapeID = (int)((LadderInstruction)objShape)._shapeID;
                    objLadderOperandInfo.intObjectID = (int)((LadderInstruction)objShape).ObjectID;
                    objLadderOperandInfo.InstType = ((LadderInstruction)objShape).InstType;
                    // The first instruction hit wins, so overlapping operand areas resolve by list
                    // order.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This function is called to Set Tag names of Latter Instructions after Loading the Project.
        /// This function construvt actual Tag Name address by getting the Tag names from TagIDs.
        /// Latter Function - (RefreshTagnameFromTagID())  does the reverse of this function.
        /// </summary>
        public void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            for (int i = _screenShapes.Count, j = 0; j < i; j++)
            {
                ((LadderInstruction)_screenShapes[j]).SetLAdderInstructionsTagNamesFromTagID(objTagManager);
            }
        }

        /// <summary>
        /// Retrieve operand Information corresponding to a Mouse click. 
        /// </summary>
        /// <param name="pt">Mouse Click position</param>
        /// <param name="which">1 - Address, 2 -CoilOp, 3 - ContactOp 4- BitOp</param>
        /// <param name="objLadderOperandInfo">Returns a Struct variable with necessary operand information.</param>
        /// <returns></returns>
        public bool GetOperandInfo(Point pt, int which, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Shape objShape = null;
            int shapesCount = _screenShapes.Count;
            for (int i = 0; i < shapesCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                // Every shape with the matching object ID is updated; the method always returns
                // true.
                if (objShape.ObjectID == objLadderOperandInfo.intObjectID)
                    ((LadderInstruction)_screenShapes[i]).GetOperandInfo(pt, ref objLadderOperandInfo);
            }
            return true;
        }

        /// <summary>
        /// Get Operand rectangle co-ordinates.
        /// </summary>
        /// <param name="objList">Returns a ArrayList containing objects each of type "CheckInfo". One object of type "CheckInfo" for every operand.</param>
        public void GetOperandRectList(ref ArrayList objList)
        {
            // Shapes are sorted only while these steps run, and the order from before the sort is
            // restored afterwards, so callers see list order unchanged.
            CopyShapeListBeforeSort();
            SortObjectList(ref _screenShapes);
            for (int i = _screenShapes.Count, j = 0; j < i; j++)
            {
                if (((LadderInstruction)_screenShapes[j]).Is_Instruction_OperandSupported())
                    ((LadderInstruction)_screenShapes[j]).GetOperandRectList(ref objList);
            }
            CopyShapeListAfterSort();
        }

        /// <summary>
        /// Get List of Operands in Each instruction on a Ladder Screen that Matches the "Find String".
        /// This string is passed as parameter "str".
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="str">search string.</param>
        /// <param name="objList">Returns a ArrayList containing objects each of type "CheckInfo". One object of type "CheckInfo" for every operand </param>
        public void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            CopyShapeListBeforeSort();
            SortObjectList(ref _screenShapes);
            int nCount = _screenShapes.Count;
            Shape objShape;
            for (int i = 0; i < nCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                ((LadderInstruction)objShape).GetMatching_OperandInfoList(Type, str, ref objList);
            }
            CopyShapeListAfterSort();
        }

        /// <summary>
        /// Replace a string in an Operand.
        /// This method is usually called when the Entire Project
        /// Operands are checked to see if a string is Present in any Operand. This method checks for the string and replaces it if available.
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="str">String to be replaced</param>
        /// <param name="strReplace">String to be replaced it with</param>
        /// <param name="pos">Position from which the replacement is to take place.</param>
        /// <returns></returns>
        public bool ReplaceString(int Type, string str, string strReplace, int pos)
        {
            // One offset is shared across all instructions, and the first instruction to make a
            // replacement ends the search.
            int offset = 0;
            bool found = false;
            CopyShapeListBeforeSort();
            SortObjectList(ref _screenShapes);
            int nCount = _screenShapes.Count;
            Shape objShape;
            for (int i = 0; i < nCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                if (((LadderInstruction)objShape).ReplaceString(Type, str, strReplace, ref offset, pos))
                {
                    found = true;
                    break;
                }
            }
            CopyShapeListAfterSort();
            return found;
        }

        /// <summary>
        /// Update Operand info in a Object after the user has Edited it.
        /// (The Operand info is updated using a "ModifyCheckForm" which calls this method.
        /// </summary>
        /// <param name="objLadderOperandInfo"></param>
        public void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            int nCount = _screenShapes.Count;
            Shape objShape;
            // The ladder is marked for recompiling even if no instruction has the given object ID.
            m_bCompileLadder = true;
            for (int i = 0; i < nCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                if (objShape.ObjectID == objLadderOperandInfo.intObjectID)
                {
                    ((LadderInstruction)objShape).UpdateOperandAddress(objLadderOperandInfo);
                    // Only the first shape with the ID is updated.
                    return;
                }
            }
        }

        /// <summary>
        /// Update Rung Comment.
        /// </summary>
        /// <param name="RungNo"></param>
        /// <param name="strCommentText"></param>
        public void UpdateRungCommentText(int RungNo, string strCommentText)
        {
            m_bCompileLadder = true;
            // The undo snapshot is taken before the comment text changes.
            AddCommandForUndoRungLayout();
            m_Obj_RungManager.UpdateRungCommentText(RungNo, strCommentText);
        }

        /// <summary>
        /// Get the Zoomed Point corresponding to the Actual point.
        /// This function is used to put the Rung comment name in the Right place after the screen has been Zoomed.
        /// </summary>
        /// <param name="p"></param>
        /// <returns>This method returns the Zoomed point</returns>
        public Point GetZoomFromActual(Point p)
        {
            Point[] points = { p };
            Matrix m = new Matrix();
            // Scaling only, with no translation. Example: zoom 2 maps (10, 15) to (20, 30).
            m.Scale(CommonConstants.ZoomFactor, CommonConstants.ZoomFactor, MatrixOrder.Append);
            m.TransformPoints(points);
            // The Point given by "TransformPoints" is handled to the calling function.
            return points[0];
        }

        /// <summary>
        /// Show Rung comment area.
        /// This method is calaled when a User toggles an option to Hide and show comment Area.
        /// Function is called by clicking on the relevent option in Right Click Menu.
        /// </summary>
        /// <param name="ScreenNumber"></param>
        public void ShowCommentArea(int ScreenNumber)
        {
            int rungNo = 0;
            Point pt = m_pt_RightClick;
            if (pt.X <= objRungManager.LeftMargin)
                pt.X = objRungManager.LeftMargin + objRungManager.CellWidth;
            if (m_Obj_RungManager.IsPtInRungArea(pt))
            {
                rungNo = m_Obj_RungManager.GetRungNo(pt);
                if (rungNo >= 0)
                {
                    // The comment area is opened only if it is hidden now, so repeated calls do
                    // not push objects down twice.
                    if (!((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_b_ShowCommentArea)
                    {
                        AddCommandForUndoRungLayout();
                        int ShiftStart = 0;
                        // The comment height and rung top are read before ShowHideCommentArea
                        // changes the rung, and objects from that top move down by the comment
                        // height.
                        int ShiftY = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_rect_CommentArea.Height;
                        ShiftStart = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_rect_RungArea.Y;
                        m_Obj_RungManager.ShowHideCommentArea(rungNo, true);
                        ShiftObjects(ShiftStart, ShiftY);
                    }
                }
            }
        }

        /// <summary>
        /// Insert a Rung on a PLC Screen.
        /// </summary>
        public void InsertRung()
        {
            int rungNo = 0;
            int shiftY = 0;
            Rectangle rect;
            Point pt = m_pt_RightClick;
            // Clicks on or left of the left margin are moved one cell into the grid so that rung
            // lookup finds the rung on that row. The same adjustment is made in every rung and
            // line command.
            if (pt.X <= objRungManager.LeftMargin)
                pt.X = objRungManager.LeftMargin + objRungManager.CellWidth;
            if (m_Obj_RungManager.IsPtInRungArea(pt))
            {
                rungNo = m_Obj_RungManager.GetRungNo(pt);
                if (rungNo >= 0)
                {
                    // The undo snapshot is taken before the rung count or the list changes, so
                    // undo restores the earlier layout.
                    AddCommandForUndoRungLayout();
                    rect = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_rect_RungArea;
                    // TotalRungs is raised before InsertRungObjectInList, which returns the height
                    // that objects at or below the old rung top are then pushed down by.
                    m_Obj_RungManager.TotalRungs++;
                    shiftY = m_Obj_RungManager.InsertRungObjectInList(rungNo);
                    ShiftObjects(rect.Top, shiftY);
                }
            }
        }

        /// <summary>
        /// Delete a Rung from the Ladder Screen.
        /// </summary>
        public void DeleteRung()
        {
            int rungNo = 0;
            Rectangle rect;
            Point pt = m_pt_RightClick;
            if (pt.X <= objRungManager.LeftMargin)
                pt.X = objRungManager.LeftMargin + objRungManager.CellWidth;
            if (m_Obj_RungManager.IsPtInRungArea(pt))
            {
                rungNo = m_Obj_RungManager.GetRungNo(pt);
                if (rungNo >= 0)
                {
                    AddCommandForUndoRungLayout();
                    rect = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_rect_RungArea;
                    // Deletion of the objects needs to be done first 
                    // because during the process of deleting the rung the rung top need to be adjusted
                    // due to which the  Rectangle covering the objects will not be found correctly.
                    DeleteObjectsInArea(rect);
                    // The rung is removed only if DeleteObjectsInArea left it empty; group shapes
                    // are skipped there, so they can keep a rung from being deleted.
                    if (IsRungEmpty(rungNo))
                    {
                        // The last remaining rung is never removed, so the screen always keeps at
                        // least one rung; its objects are still deleted above.
                        if (m_Obj_RungManager.TotalRungs > 1)
                        {
                            int cmtAreaHeight = 0;
                            int delRungHeight = 0;
                            // The rung rectangle is read again here, after the objects were
                            // deleted.
                            rect = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_rect_RungArea;
                            if (((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_b_ShowCommentArea)
                            {
                                cmtAreaHeight = ((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_rect_CommentArea.Height;
                            }
                            // The height to close up includes the comment area only when it is
                            // shown, because a hidden comment area takes no vertical space.
                            // Example: rung 60 plus shown comment 20 shifts later objects up by
                            // 80.
                            delRungHeight = cmtAreaHeight + rect.Height;
                            m_Obj_RungManager.TotalRungs--;
                            // TotalRungs is decremented before the rung entry is removed so both
                            // always move together; RefreshDrawingRect then recomputes rung
                            // positions before objects below are shifted.
                            m_Obj_RungManager.ListRungInfo.RemoveAt(rungNo);
                            m_Obj_RungManager.RefreshDrawingRect();
                            // Shifting starts at the old bottom of the deleted rung, so only
                            // objects below it move up.
                            ShiftObjects(rect.Bottom, -delRungHeight);
                        }
                    }
                    else
                    {
                        MesgBox objMesgBox = new MesgBox();
                        MessageBox.Show(objMesgBox.MesgBoxResourceManager.GetString("strRungNotEmpty"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        ///  Insert a Line (row ) on a PLC Screen. 
        /// </summary>
        public void InsertLine()
        {
            int rungNo = 0;
            int ShiftStart = 0;
            Point pt = m_pt_RightClick;
            if (pt.X <= objRungManager.LeftMargin)
                pt.X = objRungManager.LeftMargin + objRungManager.CellWidth;
            if (m_Obj_RungManager.IsPtInRungArea(pt))
            {
                rungNo = m_Obj_RungManager.GetRungNo(pt);
                if (rungNo >= 0)
                {
                    // The line top is read before the line is added, because adding a line changes
                    // rung geometry.
                    ShiftStart = m_Obj_RungManager.GetClickedLineTopY(rungNo, pt);
                    AddCommandForUndoRungLayout();
                    m_Obj_RungManager.AddLineInRung(rungNo);
                    // Objects from the clicked line downward move down by exactly one cell height,
                    // the height of the added line.
                    ShiftObjects(ShiftStart, m_Obj_RungManager.CellHeight);
                }
            }
        }

        /// <summary>
        /// Delete a Row from the PLC Screen
        /// </summary>
        /// <param name="ScreenNumber"></param>
        public void DeleteRungLine(int ScreenNumber)
        {
            int rungNo = 0;
            int delLineY = 0;
            Rectangle rect;
            rect = new Rectangle();
            Point pt = m_pt_RightClick;
            if (pt.X <= objRungManager.LeftMargin)
                pt.X = objRungManager.LeftMargin + objRungManager.CellWidth;
            if (m_Obj_RungManager.IsPtInRungArea(pt))
            {
                rungNo = m_Obj_RungManager.GetRungNo(pt);
                if (rungNo >= 0)
                {
                    // A rung with only one line is deleted as a whole rung, since removing its
                    // only line would leave an empty rung.
                    if (((RungInfo)m_Obj_RungManager.ListRungInfo[rungNo]).m_int_NoRungCells == 1)
                    {
                        DeleteRung();
                        return;
                    }
                    AddCommandForUndoRungLayout();
                    m_Obj_RungManager.GetLineAreaRect(pt, ref rect);
                    DeleteObjectsInArea(rect);
                    // The line is removed only if it is empty after the delete; otherwise the user
                    // is told and the layout stays as it is.
                    if (m_Obj_RungManager.IsRungLineEmpty(rungNo, pt, _screenShapes))
                    {
                        // The line bottom is read before DeleteLineInRung changes the rung, so the
                        // shift starts at the right place.
                        delLineY = m_Obj_RungManager.GetClickedLineBottomY(rungNo, pt);
                        int success = 0;
                        success = m_Obj_RungManager.DeleteLineInRung(rungNo);
                        // Objects move up only when the rung manager reports that a line was
                        // removed.
                        if (success > 0)
                        {
                            ShiftObjects(delLineY, -m_Obj_RungManager.CellHeight);
                        }
                    }
                    else
                    {
                        MesgBox objMesgBox = new MesgBox();
                        MessageBox.Show(objMesgBox.MesgBoxResourceManager.GetString("strDeleteRungLine"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// This function is called when a user wants to insert a rung or line, 
        /// and if the user chooses the "Insert Rung" or "Insert Line" option from the 
        /// RightClick Menu. 
        /// </summary>
        /// <param name="OpType">Parameter to specify one of the below operation
        ///             0- Insert rung/ 1 - Add Line/ 2 - Delete Rung/ 3 - Delete Line</param>
        /// <param name="screenNumber"></param>
        public void InsertDeleteRungLine(int OpType, int screenNumber)
        {
            switch (OpType)
            {
                case 0:
                    InsertRung();
                    break;
                case 1:
                    InsertLine();
                    break;
                case 2:
                    DeleteRung();
                    break;
                case 3:
                    DeleteRungLine(screenNumber);
                    break;
            }
        }

        /// <summary>
        /// Delete all objects in an area.
        /// This method is called when a rung line(row) or rung is deleted.
        /// </summary>
        /// <param name="objRectArea">Area from which objects need to be deleted</param>
        public void DeleteObjectsInArea(Rectangle objRectArea)
        {
            Shape objShape = null;
            ArrayList delList = new ArrayList();
            ArrayList delObjList = new ArrayList();
            _screenSelectedShapes.Clear();

            int shapesCount = _screenShapes.Count;
            for (int i = 0; i < shapesCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                // Any shape touching the area counts, not only shapes fully inside it, so shapes
                // crossing the edge are removed as well.
                if (objRectArea.Contains(objShape.Rectangle()) || objRectArea.IntersectsWith(objShape.Rectangle()))
                {
                    // Group shapes are never deleted here.
                    if (objShape._shapeID == DrawingObjects.GROUP)
                        continue;
                    delObjList.Add(objShape);
                    delList.Add(i);
                }
            }

            // Indices are removed highest first so each RemoveAt leaves the lower indices still to
            // be removed pointing at the same shapes; ascending order would shift them and remove
            // the wrong shapes.
            IComparer myComparer = new myDescendingClass();
            // Sorting with myDescendingClass puts the largest index first.
            delList.Sort(0, delList.Count, myComparer);
            for (int i = 0; i < delList.Count; i++)
            {
                _screenShapes.RemoveAt((int)delList[i]);
            }
        }

        /// <summary>
        /// Get object index into _screenShapes, of all objects within a specified Rectangle
        /// </summary>
        /// <param name="objRectArea">Area of selection</param>
        /// <returns>List containing all object indexes in that area.</returns>
        public ArrayList GetObjectList_InRectangle(Rectangle objRectArea)
        {
            ArrayList templist = new ArrayList();
            Shape objShape = null;
            int shapesCount = _screenShapes.Count;
            for (int i = 0; i < shapesCount; i++)
            {
                objShape = (Shape)_screenShapes[i];
                // Shapes that only partly overlap the area are included too.
                if (objRectArea.Contains(objShape.Rectangle()) || objRectArea.IntersectsWith(objShape.Rectangle()))
                {
                    templist.Add(i);
                }
            }
            return templist;
        }

        /// <summary>
        /// When a right click is done on a PLC Screen this function is called to 
        /// calulte where the right Click takes place. and if it is in a Row or Line 
        /// accordingly we launch the corresponding Insert/Delete row or Insert/Delete 
        /// Line. 
        /// For "Copy Row" and "Copy Line" operation
        /// </summary>
        /// <param name="which">0 -Line 1 - Rung</param>
        /// <param name="objRect">returns a rectangle in Zoom co-ordinates. It is in Zoom co-ordinates for
        /// for testing if an object is within that rectangle.
        /// In the "CopyRung" or "CopyLine" Function we convert this to actual size</param>
        public void GetRightClickedPt_LineRungRectArea(int which, ref Rectangle objRect)
        {
            if (which == 0)
                objRungManager.GetLineAreaRect(m_pt_RightClick, ref objRect);
            else
                objRungManager.GetRungAreaRect(m_pt_RightClick, ref objRect);
        }

        /// <summary>
        /// For "Copy Row" and "Copy Line" operation.
        /// </summary>
        /// <param name="Type">0 - Copy Line, 1 - Copy Rung</param>
        public void CopyRungLine(int Type)
        {
            Point pt = m_pt_RightClick;
            if (pt.X <= objRungManager.LeftMargin)
                pt.X = objRungManager.LeftMargin + objRungManager.CellWidth;
            ArrayList objSelShapeIndexes = new ArrayList();
            Rectangle objRect;
            objRect = new Rectangle();
            if (Type == 0)
                objRungManager.GetLineAreaRect(pt, ref objRect);
            else
                objRungManager.GetRungAreaRect(pt, ref objRect);
            objSelShapeIndexes = GetObjectList_InRectangle(objRect);
            ArrayList arrTemp = new ArrayList();
            DataObject objData = new DataObject();
            // Nothing goes to the clipboard when the area holds no shapes, so an earlier copy
            // stays in place.
            if (objSelShapeIndexes.Count <= 0)
                return;
            arrTemp.Add(ScreenNumber);
            arrTemp.Add(_screenProductID);
            arrTemp.Add(_screenProjectType);
            arrTemp.Add(_screenProcessID);
            // The rung number is taken from the adjusted point, the same one used to build the
            // copy rectangle.
            int rungNo = objRungManager.GetRungNo(pt);
            arrTemp.Add(objRungManager.GetRungLineCount(rungNo));
            for (int i = 0; i < objSelShapeIndexes.Count; i++)
            {
                arrTemp.Add(_screenShapes[(int)objSelShapeIndexes[i]]);
            }
            if (Type == 0)
            {
                int cnt = 1;
                // When a VLine is present the row count stored in the clipboard header is replaced
                // with cnt, capped at 3. Example: four VLines in the line still store 3.
                if (CheckIfVerticalLinkPresent(arrTemp, ref cnt))
                {
                    if (cnt > 2)
                        cnt = 3;
                    // Index 4 must stay the row or rung count; code that reads the clipboard
                    // expects it in that position.
                    arrTemp[4] = cnt; // here 4 is the index where we keep the "Row/Rung" information.
                }
            }
            objData.SetData(arrTemp);
            // The clipboard data holds the shapes in the list as they are; no copies are made
            // here.
            Clipboard.SetDataObject(objData);
            // The paste counter is reset so pastes of this new clipboard content start from zero.
            _screenPastingTime = 0;
            arrTemp = null;
            objData = null;
        }
        /// <summary>
        /// For "Copy Row" and "Copy Line" operation.
        /// Check if a VLine is present in a row.
        /// </summary>
        /// <param name="arrTemp">ArrayList containing objects which need to be checked.</param>
        /// <param name="cnt">Start Index.</param>
        /// <returns>true - If Vline found else else flase</returns>
        public bool CheckIfVerticalLinkPresent(ArrayList arrTemp, ref int cnt)
        {
            // Only indices 5 and above are shapes; 0 to 4 hold the screen number, product ID,
            // project type, process ID and the row count written by CopyRungLine.
            for (int j = arrTemp.Count - 1; j >= 5; j--)
            {
                if (((LadderInstruction)arrTemp[j]).InstType == InstructionType.VLine)
                    cnt++;
                // Counting stops once cnt passes 2. With the default start of 1, two VLines give
                // cnt 3.
                if (cnt > 2)
                    return true;
            }
            // cnt still equal to its start of 1 means no VLine was found, which also returns true.
            if (cnt == 1)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Called this function when an action is carried on the ladder screen that causes the
        /// change in the total no of rungs/rung Layout to undo the change in the rung layout.
        /// </summary>
        public void AddCommandForUndoRungLayout()
        {
            // Two entries are pushed per layout change, the objects first and the rung list
            // second; undo handling depends on this order.
            ArrayList arrTemp = new ArrayList();
            int count = _screenShapes.Count;
            for (int i = 0; i < count; i++)
            {
                // Shapes and rungs are copied so later edits do not change the stored snapshot.
                arrTemp.Add(createObject((Shape)_screenShapes[i], false));
            }
            _screenUndoActionStack.PushAction(ActionID.LadderObjectLayout, arrTemp);

            ArrayList arrRungList = new ArrayList();
            count = m_Obj_RungManager.ListRungInfo.Count;
            for (int i = 0; i < count; i++)
            {
                RungInfo objRung = (RungInfo)(((RungInfo)m_Obj_RungManager.ListRungInfo[i]).CreateCopyOfObject());
                arrRungList.Add(objRung);
            }
            _screenUndoActionStack.PushAction(ActionID.RungLayout, arrRungList);
            // Every layout change marks the ladder for recompiling.
            m_bCompileLadder = true;
        }

        /// <summary>
        /// Called this function when an action is undone on the ladder screen
        /// that caused the change in the no of rungs or the rung layout and the
        /// change (the undo action) needs to be redone.
        /// This function Pushes the action into the RedoActionstack so that it can be 
        /// redone when the user clicks the Redo option.
        /// </summary>
        public void RedoPushRungLayoutChangeAction()
        {
            ArrayList arrTemp = new ArrayList();
            int count = _screenShapes.Count;
            for (int i = 0; i < count; i++)
            {
                arrTemp.Add(createObject((Shape)_screenShapes[i], false));
            }
            _screenRedoActionStack.PushAction(ActionID.LadderObjectLayout, arrTemp);

            ArrayList arrRungList = new ArrayList();
            count = m_Obj_RungManager.ListRungInfo.Count;
            for (int i = 0; i < count; i++)
            {
                RungInfo objRung = (RungInfo)(((RungInfo)m_Obj_RungManager.ListRungInfo[i]).CreateCopyOfObject());
                arrRungList.Add(objRung);
            }
            _screenRedoActionStack.PushAction(ActionID.RungLayout, arrRungList);
            m_bCompileLadder = true;
        }

        /// <summary>
        /// This function pops the LadderObjectLayout action done on the 
        /// ladder screen and re-does the obtained LadderObjectLayout action on the ladder screen.
        /// </summary>
        /// <param name="parrObjectList"></param>
        public void RedoPopupObjectLayoutChangeAction(ArrayList parrObjectList)
        {
            // An empty snapshot leaves the current shapes as they are rather than clearing the
            // screen.
            if (parrObjectList.Count > 0)
            {
                // The snapshot objects are added as they are, not copied, so the screen shares
                // them with the stack entry.
                _screenShapes.Clear();
                for (int i = 0; i < parrObjectList.Count; i++)
                {
                    _screenShapes.Add(parrObjectList[i]);
                }
            }
            m_bCompileLadder = true;
        }

        /// <summary>
        /// This function pops the RungLayout action done on the ladder screen and re-does the obtained RungLayout
        /// change on the ladder screen
        /// </summary>
        /// <param name="parrObjectList"></param>
        public void RedoPopupRungLayoutChangeAction(ArrayList parrObjectList)
        {
            // Before the stored rung layout is applied, the current objects and rungs go on the
            // undo stack in the same two-entry order, so the redo itself can be undone.
            if (parrObjectList.Count > 0)
            {
                ArrayList arrTemp = new ArrayList();
                int count = _screenShapes.Count;
                for (int i = 0; i < count; i++)
                {
                    arrTemp.Add(createObject((Shape)_screenShapes[i], false));
                }
                _screenUndoActionStack.PushAction(ActionID.LadderObjectLayout, arrTemp);

                ArrayList arrRungList = new ArrayList();
                count = m_Obj_RungManager.ListRungInfo.Count;
                for (int i = 0; i < count; i++)
                {
                    RungInfo objRung = (RungInfo)(((RungInfo)m_Obj_RungManager.ListRungInfo[i]).CreateCopyOfObject());
                    arrRungList.Add(objRung);
                }
                _screenUndoActionStack.PushAction(ActionID.RungLayout, arrRungList);

                count = parrObjectList.Count;
                // TotalRungs is set from the snapshot size so it matches ListRungInfo.
                m_Obj_RungManager.TotalRungs = count;
                m_Obj_RungManager.ListRungInfo = new ArrayList();
                for (int i = 0; i < count; i++)
                {
                    m_Obj_RungManager.ListRungInfo.Add((RungInfo)parrObjectList[i]);
                }
                // Drawing rectangles are recomputed once the rung list has been replaced.
                m_Obj_RungManager.RefreshDrawingRect();
            }
            m_bCompileLadder = true;
        }

        /// <summary>
        /// When user does a redo for a cut / delete action this function is called,
        /// Shapes are cut from the list. 
        /// This function is an overloaded function called from LadderScreen class only.
        /// </summary>
        /// <param name="pActionID">The action type <ActionID></param>
        public override void RedoPopupCutDeleteAction(ActionID pActionID)
        {
            ArrayList tempList = new ArrayList();
            IComparer myComparer = new myDescendingClass();
            // The selected indices are sorted in descending order before removal, for the same
            // reason as in DeleteObjectsInArea, so earlier removals do not move the indices still
            // waiting.
            _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparer);
            // Duplicates must go before removal; the same index listed twice would remove two
            // different shapes once the list has shifted.
            RemoveDuplicateObjects();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                // Removed shapes are collected so the undo stack can put them back; an empty
                // collection pushes no undo action.
                if (_screenShapes[(int)_screenSelectedShapes[i]] != null)
                {
                    tempList.Add(_screenShapes[(int)_screenSelectedShapes[i]]);
                    _screenShapes.RemoveAt((int)_screenSelectedShapes[i]);
                }
            }

            _screenSelectedShapes.Clear();
            // After the cut the last remaining shape becomes the selection; with no shapes left
            // nothing is selected.
            if (_screenShapes.Count > 0)
            {
                _screenSelectedShapes.Add(_screenShapes.Count - 1);
            }
            if (tempList.Count > 0)
                _screenUndoActionStack.PushAction(pActionID, tempList);
            m_bCompileLadder = true;
        }

        /// <summary>
        /// When selected rags are deleted it may happen that the same object ID has been
        /// pushed twice into the "DeletedShapesStack" action stack. To avoid that, this routine is used to
        /// remove the duplicate objects.
        /// </summary>
        public void RemoveDuplicateObjects()
        {
            // The bound i is decremented with each RemoveAt so the loop does not run past the
            // shortened list.
            for (int i = _screenSelectedShapes.Count, j = 0; j < i; j++)
            {
                // An index is dropped only while it still occurs more than once, so one copy of
                // each duplicated index stays.
                if (GetObjectCount((int)_screenSelectedShapes[j]) > 1)
                {
                    _screenSelectedShapes.RemoveAt(j);
                    i--;
                }
            }
            m_bCompileLadder = true;
        }

        /// <summary>
        /// Returns the no of times an index is encountered while checking in the selected Object list.
        /// </summary>
        /// <param name="objIndex">object index that needs to be checked.</param>
        /// <returns></returns>
        public int GetObjectCount(int objIndex)
        {
            int nCount = 0;
            for (int i = _screenSelectedShapes.Count, j = 0; j < i; j++)
            {
                if ((int)_screenSelectedShapes[j] == objIndex)
                    nCount++;
            }
            return nCount;
        }

        /// <summary>
        /// This method is called from "FileLoadSave" class SaveAsExe method.
        /// This function stores ladder program information to the ladder screen class object.
        /// (_dbScreenInfo.Instance.m_LadderBlock)
        /// </summary>
        /// <param name="objLadderInfo"></param>
        public void SetLadderInfo(CommonConstants.LadderScreenInfo objLadderInfo)
        {
            objRungManager = objLadderInfo.RungManager;
            BlockName = objLadderInfo.LadderBlockName;
            ScreenName = objLadderInfo.LadderBlockName;
            BlockCommentTextColor = objLadderInfo.LadderCommentTextColor;
            m_i_CommentBackcolor = objLadderInfo.LadderCommentBackColor;
            BlockCommentFont = objLadderInfo.LadderCommentFont;
            m_i_BlockType = objLadderInfo.LadderBlockTypeIndex;
            IECBlockType = objLadderInfo.BlockType;
            objRungManager.SetShapeList(_screenShapes);
            m_bCompileLadder = true;
            m_GrpNumber = objLadderInfo.GrpNumber;
            m_ListChannelInfo = objLadderInfo.ListChannelInfo;
            m_strPassword = objLadderInfo.strPassword;
        }

        /// <summary>
        /// This method is called from "Export_LadderInfo" class - "ExportToCSV" method
        /// This function stores ladder program information from the ladder screen class object to the local object
        /// </summary>
        /// <param name="objLadderInfo"></param>
        public void GetLadderInfo(ref CommonConstants.LadderScreenInfo objLadderInfo)
        {
            objLadderInfo.RungManager = objRungManager;
            objLadderInfo.LadderBlockName = BlockName;
            objLadderInfo.LadderCommentTextColor = BlockCommentTextColor;
            objLadderInfo.LadderCommentBackColor = m_i_CommentBackcolor;
            objLadderInfo.LadderCommentFont = BlockCommentFont;
            objLadderInfo.LadderBlockTypeIndex = m_i_BlockType;
            objLadderInfo.BlockType = IECBlockType;
            objLadderInfo.GrpNumber = m_GrpNumber;
            objLadderInfo.ListChannelInfo = m_ListChannelInfo;
            objLadderInfo.strPassword = m_strPassword;
        }

        /// <summary>
        /// This method is called when the User edits Block Properties.
        /// This methos is called by "ScreenDesign.cs" Class - "Refresh_Program_BlockType" method
        /// </summary>
        /// <param name="strOldBlockName"></param>
        /// <param name="strNewBlockName"></param>
        public void Refresh_BlockNameIn_CallInstruction(string strOldBlockName, string strNewBlockName)
        {
            for (int i = _screenShapes.Count, j = 0; j < i; j++)
            {
                if (((LadderInstruction)_screenShapes[j]).InstType == InstructionType.SubroutineCall)
                {
                    if (((ProgramControl)_screenShapes[j]).strBlockName == strOldBlockName)
                    {
                        ((ProgramControl)_screenShapes[j]).strBlockName = strNewBlockName;
                    }
                }
            }
        }

        /// <summary>
        /// Check in a Ladder Screen if Tag is passed in Ladder Instructions
        /// </summary>
        /// <param name="strTagAddress"></param>
        /// <returns></returns>
        public bool IsTagUsedInLadderInstructions(string strTagAddress)
        {
            for (int i = _screenShapes.Count, j = 0; j < i; j++)
            {
                if (((LadderInstruction)_screenShapes[j]).IsTagUsedInLadderInstructions(strTagAddress))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Function to check if a tag is used as copy instruction.
        /// This function is called from Modify Index compute expression from  tag Property expression.
        /// before deleting or modifying the tag object.
        /// </summary>
        /// <param name="tagID">Tag ID of the tag should be passed</param>
        /// <returns></returns>
        public bool IsTagused_BlockCopy_Instruction(int tagID)
        {
            int nCount = _screenShapes.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Block_Copy)
                {
                    if (((BlockCopy)_screenShapes[i]).IsTagIDUsedInLadderInstructions(tagID))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This function is called to Set Tag ID corresponding to the direct addresses.
        /// </summary>
        public void SetTagID_FromDirectAddress(NodeManager objNodeManager, TagManager objTagManager)
        {
            for (int i = _screenShapes.Count, j = 0; j < i; j++)
            {
                if (((LadderInstruction)_screenShapes[j]).InstType == InstructionType.Block_Copy)
                {
                    ((BlockCopy)_screenShapes[j]).SetTagID_FromDirectAddress(objNodeManager, objTagManager);
                }
            }
        }

        /// <summary>
        /// Retrun true, if a particular tag is used as parameter in function block, when the program is compiled.
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public bool IsTagUsedInLadderInstructions_IECLadder(string strName)
        {
            String strRoot = CommonConstants.g_ProjectPath;
            // strRoot is overwritten on the next line, so this trimmed path has no effect.
            strRoot = strRoot.Substring(0, strRoot.Length - 4);
            strRoot = CommonConstants.g_Path_IEC_CommonFolder;
            // Any nonzero result from the compiler call is taken to mean the name is in use.
            uint nRet = K5.Cmp.FindUsedVar(strRoot, strName, System.IntPtr.Zero, System.IntPtr.Zero, 0, 0);
            if (nRet != 0) return true;

            return false;
        }

        /// <summary>
        /// This function updates the corresponding object proeprties when 
        /// the corresponding tag address is changed.
        /// </summary>
        /// <param name="strOldAddress"></param>
        /// <param name="strNewAddress"></param>
        /// <param name="strNewName"></param>
        public void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            for (int i = _screenShapes.Count, j = 0; j < i; j++)
            {
                if (((LadderInstruction)_screenShapes[j]).IsTagUsedInLadderInstructions(strOldAddress))
                {
                    ((LadderInstruction)_screenShapes[j]).UpdateTagInfo_LadderInstructions(strOldAddress, strNewAddress, strNewName);
                }
            }
        }

        /// <summary>
        /// This function is called when the application is saved. 
        /// This function gets all the tags that are used in the copy instructions.
        /// This is done so that these tags can be saved with Address Bytes.
        /// </summary>
        /// <param name="parrTagID">ArrayList to be passed already allocating to this function.
        /// This same are list, returns with tagIDs after checking through copy instructions.</param>
        public ArrayList GetTagIDList_BlockCopy(ArrayList parrTagID)
        {
            int nCount = _screenShapes.Count;
            int nTagID = 0;
            for (int i = 0; i < nCount; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Block_Copy)
                {
                    nTagID = ((BlockCopy)_screenShapes[i]).intTagIDRegA;
                    // Tag IDs are added only if missing, so each appears once; the caller's list
                    // is changed and returned.
                    if (!parrTagID.Contains(nTagID))
                        parrTagID.Add(nTagID);
                    nTagID = ((BlockCopy)_screenShapes[i]).intTagIDRegB;
                    if (!parrTagID.Contains(nTagID))
                        parrTagID.Add(nTagID);
                }
            }
            return parrTagID;
        }

        /// <summary>
        /// This function is called when the application is loaded. 
        /// This function sets all the direct address information and Indirect address information corresponding to the tag used in the 
        /// copy instructions.
        /// tags that are used in the copy instructions.
        /// </summary>          
        public void UpdateAddressBytes_BlockCopy(int tagID, byte[] directAdd, byte[] IndirectAdd)
        {
            int nCount = _screenShapes.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Block_Copy)
                {
                    ((BlockCopy)_screenShapes[i]).UpdateAddressBytes_BlockCopy(tagID, directAdd, IndirectAdd);
                }
            }
        }

        /// <summary>
        /// This function creates the End Instruction. This function is called only when the Compiler pops up.
        /// </summary>
        /// <param name="RungCount">Index of the Rung where the End instruction is to be added.</param>
        public void CreateEndInstructionForUploadedBlock(int RungCount)
        {
            int width = 0;
            int height = 0;
            int rungs = 0;
            Point firstPoint, secondPoint;
            firstPoint = new Point();
            secondPoint = new Point();
            int Y = 0;
            // Y is the top of the rung at index RungCount, reached by adding the heights of all
            // rungs above it to the top margin. Example: margin 10 and two rungs of 60 give 130.
            Y = objRungManager.TopMargin;
            for (int i = 0; i < RungCount; i++)
            {
                Y += ((RungInfo)objRungManager.ListRungInfo[i]).m_rect_RungArea.Height;
            }
            // The end instruction goes in the last column; HLines fill every column to its left.
            firstPoint.X = objRungManager.LeftMargin + (objRungManager.TotalColumns - 1) * objRungManager.CellWidth;
            firstPoint.Y = Y;
            width = m_Obj_RungManager.CellWidth;
            height = m_Obj_RungManager.CellHeight;
            secondPoint.X = firstPoint.X + width;
            secondPoint.Y = firstPoint.Y + height;
            // Block type 2 gets a Return instead of End. RemoveEndInstruction looks only for End,
            // so it does not remove this Return.
            if (BlockType == 2) // Function
                _screenShapes.Add(new ProgramControl(0, firstPoint, secondPoint, InstructionType.Return, 0));
            else // POU
                _screenShapes.Add(new BitInstruction(0, firstPoint, secondPoint, InstructionType.End, ""));
            rungs = objRungManager.TotalColumns - 1;
            for (int i = 0; i < rungs; i++)
            {
                firstPoint.X = objRungManager.LeftMargin + i * objRungManager.CellWidth;
                firstPoint.Y = Y;
                width = m_Obj_RungManager.CellWidth;
                height = m_Obj_RungManager.CellHeight;
                secondPoint.X = firstPoint.X + width;
                secondPoint.Y = firstPoint.Y + height;
                _screenShapes.Add(new BitInstruction(0, firstPoint, secondPoint, InstructionType.HLine, ""));
            }
        }

        /// <summary>
        /// This function removes the End Instruction which was added for compilation.
        /// </summary>
        public void RemoveEndInstruction()
        {
            int shapesCount = 0;
            int Y = 0;
            bool RemoveII = false;
            int RemoveCount = 0;
            // Nothing is removed unless CreateEndInstruction set m_bEndAdded.
            if (m_bEndAdded == true)
            {
                shapesCount = _screenShapes.Count;
                for (int i = 0; i < shapesCount; i++)
                {
                    if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End)
                    {
                        // The End row's Y is recorded so only HLines on that same row are removed.
                        Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        _screenShapes.RemoveAt(i);
                        RemoveII = true;
                        break;
                    }
                }
                if (RemoveII == true)
                {
                    shapesCount = _screenShapes.Count;
                    for (int i = 0; i < shapesCount; i++)
                    {
                        if (Y == ((Shape)_screenShapes[i]).ShapeTL.Y)
                        {
                            if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.HLine)
                            {
                                RemoveCount++;
                            }
                        }
                    }
                    // HLines are counted first and then removed one per pass, starting the scan
                    // again each time because every RemoveAt shifts the list. Any user HLine on
                    // that row is also removed.
                    for (int i = 0; i < RemoveCount; i++)
                    {
                        shapesCount = _screenShapes.Count;
                        for (int j = 0; j < shapesCount; j++)
                        {
                            if (Y == ((Shape)_screenShapes[j]).ShapeTL.Y)
                            {
                                if (((LadderInstruction)_screenShapes[j]).InstType == InstructionType.HLine)
                                {
                                    _screenShapes.RemoveAt(j);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function creates the End Instruction. This function is called only when the Compiler pops up.
        /// </summary>
        public void CreateEndInstruction()
        {
            int width = 0;
            int height = 0;
            Rectangle limitingRect;
            limitingRect = new Rectangle();
            Point firstPoint, secondPoint;
            firstPoint = new Point();
            secondPoint = new Point();

            Point tmpPoint;
            tmpPoint = new Point();
            tmpPoint.X = objRungManager.LeftMargin + 1;
            int shapesMaxY = 0;
            int RungNo = 0;
            // On an empty screen the End goes on rung 0; otherwise it goes on the rung after the
            // one holding the lowest shape.
            if (_screenShapes.Count == 0)
            {
                RungNo = 0;
            }
            else
            {
                shapesMaxY = this.GetMaxY(_screenShapes);
                // One pixel above the lowest edge keeps the test point inside the last used rung
                // instead of on its boundary.
                tmpPoint.Y = shapesMaxY - 1;
                RungNo = objRungManager.GetRungNumber(tmpPoint);
            }
            // When the last used rung is the final rung, one rung is added so there is a rung
            // below it to hold the End.
            if (RungNo == objRungManager.TotalRungs - 1)
            {
                m_Obj_RungManager.AddnewRungs(m_Obj_RungManager.TotalRungs, m_Obj_RungManager.TotalRungs + 1);
            }
            if (_screenShapes.Count == 0)
                objRungManager.GetRungAreaRect(RungNo, ref limitingRect);
            else
                objRungManager.GetRungAreaRect(RungNo + 1, ref limitingRect);
            firstPoint.X = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns - 1) * m_Obj_RungManager.CellWidth;
            firstPoint.Y = limitingRect.Y;
            width = m_Obj_RungManager.CellWidth;
            height = m_Obj_RungManager.CellHeight;
            secondPoint.X = firstPoint.X + width;
            secondPoint.Y = firstPoint.Y + height;
            BitInstruction objBi = new BitInstruction(0, firstPoint, secondPoint, InstructionType.End, "");
            // The End and its HLines are hidden so the user does not see the instructions added
            // for compiling.
            objBi.bShow = false;
            _screenShapes.Add(objBi);

            m_bEndAdded = true;

            // The HLine count includes the left margin divided by the cell width. Example: margin
            // 0 with 10 columns gives 8 HLines; a margin of one cell width gives 9.
            int rungs = (m_Obj_RungManager.LeftMargin +
                (m_Obj_RungManager.TotalColumns - 2) * m_Obj_RungManager.CellWidth) / m_Obj_RungManager.CellWidth;
            for (int i = 0; i < rungs; i++)
            {
                firstPoint.X = m_Obj_RungManager.LeftMargin + i * m_Obj_RungManager.CellWidth;
                firstPoint.Y = limitingRect.Y;
                width = m_Obj_RungManager.CellWidth;
                height = m_Obj_RungManager.CellHeight;
                secondPoint.X = firstPoint.X + width;
                secondPoint.Y = firstPoint.Y + height;
                objBi = new BitInstruction(0, firstPoint, secondPoint, InstructionType.HLine, "");
                _screenShapes.Add(objBi);
                objBi.bShow = false;
            }
        }

        /// <summary>
        /// Returns a list of all the Instructions in the current Screen. This list will contain
        /// both Empty instruction and Anyother Instruction object u
        /// </summary>
        /// <param name="objList"></param>
        public void GetInstructionList(ref ArrayList objList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                ((LadderInstruction)_screenShapes[i]).GetInstructionList(ref objList);
            }
        }

        public void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                ((LadderInstruction)_screenShapes[i]).GetAddressList(ref objList, InstructionName, Add, ref objFindList);
            }
        }

        public void InitIOAllocationListInfo(CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation)
        {
            _ObjModuleHeaderInfo = objHeaderInfo;
            _listOfSlotsIoAllocation = objListIOAllocation;
        }

        public void RefreshIOAllocationList_AfterCompile(ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ref ArrayList objListIOAllocation)
        {
            objHeaderInfo = _ObjModuleHeaderInfo;
            objListIOAllocation = _listOfSlotsIoAllocation;
        }
    }
}
