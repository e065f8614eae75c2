/*
 * Handles a mouse press on the ladder screen. Inside the rung area it sets the drawable window
 * bounds and then either snaps the point to the cell grid and adds a shape, or passes the event to
 * isMovingOrSelecting. Outside it, it checks each rung's comment buttons to close, shrink or grow
 * that rung's comment area and shifts the objects below. Every press clears the redo stack and
 * sets m_bCompileLadder.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        public override void OnMouseDown(object sender, MouseEventArgs e, Form pForm)
        {
            this.CurrentMouseStatus = MouseStatus.Down;
            // A new press starts a new edit, so earlier undone actions can no longer be redone.
            this._screenRedoActionStack.Clear();
            ptClicked = new Point(e.X, e.Y);

            if (e.Button == MouseButtons.Right)
            {
                m_pt_RightClick = ptClicked;
            }

            if (m_Obj_RungManager.IsPtInRungArea(ptClicked))
            {
                // The larger of the scroll extent and the form size is used, each divided by the
                // zoom, and the margin is subtracted only when the form size wins: with zoom 2, a
                // scroll width of 1000 gives 500 and a form width of 800 gives 400, so the result
                // is 500; with a form width of 1200 it is 600 - 10 = 590.
                Shape.MAX_WINDOW_SIZE_X = ((Convert.ToInt32(pForm.AutoScrollMinSize.Width / CommonConstants.ZoomFactor) > Convert.ToInt32(pForm.Size.Width / CommonConstants.ZoomFactor)) ? Convert.ToInt32(pForm.AutoScrollMinSize.Width / CommonConstants.ZoomFactor) : Convert.ToInt32(pForm.Size.Width / CommonConstants.ZoomFactor) - 10);
                Shape.MAX_WINDOW_SIZE_Y = ((Convert.ToInt32(pForm.AutoScrollMinSize.Height / CommonConstants.ZoomFactor) > Convert.ToInt32(pForm.Size.Height / CommonConstants.ZoomFactor)) ? Convert.ToInt32(pForm.AutoScrollMinSize.Height / CommonConstants.ZoomFactor) : Convert.ToInt32(pForm.Size.Height / CommonConstants.ZoomFactor) - 35);

                if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING)
                {
                    // Integer division rounds down to a cell corner: with a cell width of 40, X =
                    // 95 becomes 80.
                    Int32 iMouseX = (e.X / objRungManager.CellWidth) * objRungManager.CellWidth;
                    Int32 iMouseY = (e.Y / objRungManager.CellHeight) * objRungManager.CellHeight;

                    if (CommonConstants.INST_TYPE == InstructionType.VLine)
                    {
                        Int32 iRightEdgeX = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns - 1) * m_Obj_RungManager.CellWidth;

                        // Vertical lines snap to the nearest column line, except at or right of
                        // the last column's left edge: X = 105 first gives 80, and its remainder
                        // of 25 is over 20, so it moves to 120.
                        if (e.X < iRightEdgeX)
                        {
                            Int32 iRemainderX = e.X % m_Obj_RungManager.CellWidth;
                            if (iRemainderX > (m_Obj_RungManager.CellWidth / 2))
                            {
                                iMouseX += m_Obj_RungManager.CellWidth;
                            }
                        }
                    }

                    // Rebuilt so that AddShape sees the snapped coordinates.
                    MouseEventArgs mouseEventArgs = new MouseEventArgs(e.Button, e.Clicks, iMouseX, iMouseY, e.Delta);

                    this._screenSelectedShapes.Clear();
                    AddShape(sender, mouseEventArgs, pForm);
                }

                if (CommonConstants.DRAWOPERATION == DrawingOperations.NONE || CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING || CommonConstants.DRAWOPERATION == DrawingOperations.MOVING)
                {
                    isMovingOrSelecting(sender, e, pForm);
                }

                // The focus rung comes from the raw click point, not the snapped one.
                m_Obj_RungManager.FocusRungNo = m_Obj_RungManager.GetRungNo(ptClicked);
            }
            else
            {
                // The loop ends at the first button hit, except a close button on a rung whose
                // comment is already hidden, where the search goes on.
                for (Int32 iRung = 0; iRung < m_Obj_RungManager.TotalRungs; iRung++)
                {
                    if (((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_CloseButton.Contains(ptClicked))
                    {
                        if (((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_b_ShowCommentArea == true)
                        {
                            // The undo snapshot must be taken before the layout changes.
                            AddCommandForUndoRungLayout();

                            Int32 iStartY = 0;
                            Int32 iCommentHeight = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_CommentArea.Height;

                            // Objects from this rung's top down move up by the removed comment
                            // height.
                            iStartY = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_RungArea.Y - m_Obj_RungManager.TopMargin;
                            m_Obj_RungManager.ShowHideCommentArea(iRung, false);

                            ShiftObjects(iStartY, -iCommentHeight);
                            break;
                        }
                    }
                    else if (((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_ButtonUp.Contains(ptClicked))
                    {
                        Int32 iStartY = 0;
                        iStartY = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_RungArea.Y - m_Obj_RungManager.TopMargin;

                        // Shrinking stops at one cell, but the click still ends the search.
                        if (((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_CommentArea.Height > m_Obj_RungManager.CellHeight)
                        {
                            AddCommandForUndoRungLayout();
                            m_Obj_RungManager.ChangeHeightOfCommentArea(iRung, 1);
                            ShiftObjects(iStartY, -m_Obj_RungManager.CellHeight);
                        }
                        break;
                    }
                    else if (((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_ButtonDown.Contains(ptClicked))
                    {
                        // Growing has no limit here.
                        AddCommandForUndoRungLayout();
                        Int32 iStartY = 0;
                        iStartY = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRung]).m_rect_RungArea.Y - m_Obj_RungManager.TopMargin;
                        m_Obj_RungManager.ChangeHeightOfCommentArea(iRung, 0);
                        ShiftObjects(iStartY, +m_Obj_RungManager.CellHeight);
                        break;
                    }
                }

                // Selecting and moving also start from clicks outside the rung area.
                if (CommonConstants.DRAWOPERATION == DrawingOperations.NONE || CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING || CommonConstants.DRAWOPERATION == DrawingOperations.MOVING)
                {
                    isMovingOrSelecting(sender, e, pForm);
                }
            }
            m_bCompileLadder = true;
        }
    }
}
