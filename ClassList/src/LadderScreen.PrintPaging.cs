/*
 * Builds the print and paging data for a ladder screen from its shape list `_screenShapes` and its
 * rung manager `objRungManager`. It copies instruction shapes by ID, finds the extents of shape
 * lists, and sorts shapes into reading order. It also fills a print-info record whose height comes
 * from `GetPrintDataHeight`, which uses `GetMaxY`. When a proposed page end crosses a rung, an
 * instruction or a comment area, it moves the page break up to the rung top, the instruction top
 * or the comment top. It can also test whether a rectangle holds shapes and measure the shapes
 * lying wholly inside it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Picks a copy constructor by `_shapeID` and passes 0 with the source shape, so the cast
        /// must match the ID or an InvalidCastException follows. `flag` is not read. Any ID not
        /// listed, such as GROUP, returns null.
        /// </summary>
        public override Shape createObject(Shape pShape, bool flag)
        {
            Shape shape = null;

            if (pShape._shapeID == DrawingObjects.BIT_INSTRUCTION)
                shape = new BitInstruction(0, (BitInstruction)pShape);
            else if (pShape._shapeID == DrawingObjects.COUNTER_INSTRUCTION)
                shape = new CounterInstruction(0, (CounterInstruction)pShape);
            else if (pShape._shapeID == DrawingObjects.TIMER_INSTRUCTION)
                shape = new TimerInstruction(0, (TimerInstruction)pShape);
            else if (pShape._shapeID == DrawingObjects.DATA_TRANSFER)
                shape = new DataTransfer(0, (DataTransfer)pShape);
            else if (pShape._shapeID == DrawingObjects.MULTIPLEXER)
                shape = new Multiplexer(0, (Multiplexer)pShape);
            else if (pShape._shapeID == DrawingObjects.MATH)
                shape = new MathOperation(0, (MathOperation)pShape);
            else if (pShape._shapeID == DrawingObjects.SHIFT_BIT)
                shape = new ShiftBit(0, (ShiftBit)pShape);
            else if (pShape._shapeID == DrawingObjects.SHIFT_MBITS)
                shape = new ShiftMBits(0, (ShiftMBits)pShape);
            else if (pShape._shapeID == DrawingObjects.SHIFT_REG)
                shape = new ShiftRegister(0, (ShiftRegister)pShape);
            else if (pShape._shapeID == DrawingObjects.COMPARE_INSTRUCTION)
                shape = new Compare(0, (Compare)pShape);
            else if (pShape._shapeID == DrawingObjects.PROGRAMCONTROL_INSTRUCTION)
                shape = new ProgramControl(0, (ProgramControl)pShape);
            else if (pShape._shapeID == DrawingObjects.DATA_CONVERSION)
                shape = new DataConversion(0, (DataConversion)pShape);
            else if (pShape._shapeID == DrawingObjects.DATA_PROCESSING)
                shape = new DataProcessing(0, (DataProcessing)pShape);
            else if (pShape._shapeID == DrawingObjects.FUNCTIONS)
                shape = new Functions(0, (Functions)pShape);
            else if (pShape._shapeID == DrawingObjects.FLIP_FLOP_INSTRUCTION)
                shape = new FlipFlopInstruction(0, (FlipFlopInstruction)pShape);
            else if (pShape._shapeID == DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION)
                shape = new DataLogUploadInstruction(0, (DataLogUploadInstruction)pShape);
            else if (pShape._shapeID == DrawingObjects.FLOAT_DATA_CONVERSION)
                shape = new FloatDataConversion(0, (FloatDataConversion)pShape);
            else if (pShape._shapeID == DrawingObjects.LOGANTILOG)
                shape = new LogAntiLog(0, (LogAntiLog)pShape);
            else if (pShape._shapeID == DrawingObjects.BLOCK_COPY)
                shape = new BlockCopy(0, (BlockCopy)pShape);
            return shape;
        }

        /// <summary>
        /// Returns the smallest left edge of the shapes. An empty list also gives 0, which a caller
        /// can't tell apart from a real edge at 0. Every item must be a Shape or the cast throws.
        /// </summary>
        public int GetSmallestLeftX(ArrayList objList)
        {
            int x = 0;
            if (objList.Count == 0)
                return 0;
            x = ((Shape)objList[0]).ShapeTL.X;
            for (int i = 0; i < objList.Count; i++)
            {
                if (((Shape)objList[i]).ShapeTL.X < x)
                    x = ((Shape)objList[i]).ShapeTL.X;
            }
            return x;
        }

        /// <summary>
        /// Same as `GetSmallestLeftX`, but over the top edges `ShapeTL.Y`.
        /// </summary>
        public int GetSmallestLeftY(ArrayList objList)
        {
            int y = 0;
            if (objList.Count == 0)
                return 0;
            y = ((Shape)objList[0]).ShapeTL.Y;
            for (int i = 0; i < objList.Count; i++)
            {
                if (((Shape)objList[i]).ShapeTL.Y < y)
                    y = ((Shape)objList[i]).ShapeTL.Y;
            }
            return y;
        }

        /// <summary>
        /// Returns the lowest bottom edge. For example, bottoms of 40, 120 and 90 give 120. An
        /// empty list gives 0.
        /// </summary>
        public int GetMaxY(ArrayList objList)
        {
            int y = 0;
            if (objList.Count == 0)
                return 0;
            y = ((Shape)objList[0]).ShapeBR.Y;
            for (int i = 0; i < objList.Count; i++)
            {
                if (((Shape)objList[i]).ShapeBR.Y > y)
                    y = ((Shape)objList[i]).ShapeBR.Y;
            }
            return y;
        }

        /// <summary>
        /// Same as `GetMaxY`, but over the right edges `ShapeBR.X`.
        /// </summary>
        public int GetMaxX(ArrayList objList)
        {
            int x = 0;
            if (objList.Count == 0)
                return 0;
            x = ((Shape)objList[0]).ShapeBR.X;
            for (int i = 0; i < objList.Count; i++)
            {
                if (((Shape)objList[i]).ShapeBR.X > x)
                    x = ((Shape)objList[i]).ShapeBR.X;
            }
            return x;
        }

        /// <summary>
        /// Reorders the list in place, top to bottom and then left to right within a row.
        /// </summary>
        public void SortObjectList(ref ArrayList objList)
        {
            Shape objTemp;
            if (objList.Count <= 1) return;
            // First pass is an exchange sort by top Y, ascending.
            for (int i = 0; i < objList.Count; i++)
            {
                for (int j = i + 1; j < objList.Count; j++)
                {
                    if (((Shape)objList[j]).ShapeTL.Y < ((Shape)objList[i]).ShapeTL.Y)
                    {
                        objTemp = (Shape)objList[i];
                        objList[i] = objList[j];
                        objList[j] = objTemp;
                    }
                }
            }
            // After the first pass, shapes with equal Y sit next to each other. Swapping only
            // equal-Y pairs by X therefore orders each row without upsetting the Y order. For
            // example, (50,10),(20,10),(5,30) becomes (20,10),(50,10),(5,30).
            for (int i = 0; i < objList.Count; i++)
            {
                for (int j = i + 1; j < objList.Count; j++)
                {
                    if (((Shape)objList[j]).ShapeTL.Y == ((Shape)objList[i]).ShapeTL.Y)
                    {
                        if (((Shape)objList[j]).ShapeTL.X < ((Shape)objList[i]).ShapeTL.X)
                        {
                            objTemp = (Shape)objList[i];
                            objList[i] = objList[j];
                            objList[j] = objTemp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one record for this screen. Width is the left margin plus the ladder bounding
        /// width. For example, a top margin of 20 with a data height of 401 gives a PrintHeight of
        /// 421.
        /// </summary>
        public void GetPrintInfo(ref ArrayList objArrayList)
        {
            CommonConstants.LadderBlockPrintInfo tmp;
            tmp = new CommonConstants.LadderBlockPrintInfo();
            tmp.ScreenNumber = this.ScreenNumber;
            tmp.BlockName = this.ScreenName;
            tmp.PrintWidth = objRungManager.LeftMargin + objRungManager.LadderBoundingRect.Width;
            tmp.PrintHeight = objRungManager.TopMargin + GetPrintDataHeight();

            // With IEC ladder support the block is always added and carries its IEC block type.
            // Otherwise an empty screen still gets `TopMargin` as its height, so it is dropped
            // only when that sum is not positive.
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                tmp.IECBlockType = this.IECBlockType;
                objArrayList.Add(tmp);
            }
            else
            {
                if (tmp.PrintHeight > 0)
                {
                    objArrayList.Add(tmp);
                }
            }
        }

        /// <summary>
        /// Measures from the ladder bounding top down to the lowest shape bottom. The +1 counts
        /// both end rows, so a top of 100 and a bottom of 500 give 401. No shapes gives 0.
        /// </summary>
        public int GetPrintDataHeight()
        {
            int PrintDataHeight = 0;
            int iHeight = 0;

            if (_screenShapes.Count == 0) return PrintDataHeight;
            iHeight = GetMaxY(_screenShapes);
            PrintDataHeight = iHeight - objRungManager.LadderBoundingRect.Top + 1;
            return PrintDataHeight;
        }

        /// <summary>
        /// `ptEnd` is a Point value, so changing its X does not reach the caller. Only the first
        /// instruction, or comment area, that the end line crosses decides the result. If none is
        /// crossed, `PageHeight` comes back unchanged. Shapes that aren't groups must be
        /// LadderInstruction, or the cast throws.
        /// </summary>
        public void GetLAdderNewPageHeight(Point ptEnd, ref int PageHeight) 
        {
            // Each cut is measured from the height passed in, so that value is kept for the
            // subtraction.
            int PageHeight_BackUp = PageHeight;
            int iDiff = 0;
            int ncount=_screenShapes.Count;
            Shape objLadderInstruction = null;

            string CommentId = "";
            Rectangle CommentRect = new Rectangle();

            int iRungIndex = 0;
            Rectangle rectRung = new Rectangle();

            int iTempPageHeight = 0;
            for (int i = 0; i < ncount; i++)
            {
                objLadderInstruction = (Shape)_screenShapes[i];
                if (objLadderInstruction._shapeID == DrawingObjects.GROUP)
                {
                }
                else if (((LadderInstruction)objLadderInstruction).InstType == InstructionType.VLine || ((LadderInstruction)objLadderInstruction).InstType == InstructionType.HLine)
                {}
                else
                {
                    // Moving X to the shape's own left edge makes the containment test depend only
                    // on whether `ptEnd.Y` falls within the shape's height.
                    ptEnd.X = objLadderInstruction.Rectangle().X;
                    if (objLadderInstruction.Rectangle().Contains(ptEnd.X, ptEnd.Y) == true)
                    {
                        iTempPageHeight = 0;
                        // The rung is found from the shape's top-left. A negative index means no
                        // rung, and the loop goes on to the next shape.
                        iRungIndex = objRungManager.GetRungNo(objLadderInstruction.ShapeTL);
                        if (iRungIndex >= 0)
                        {
                            rectRung = ((RungInfo) (objRungManager.ListRungInfo[iRungIndex])).m_rect_RungArea;
                            iTempPageHeight = rectRung.Height;
                            if (((RungInfo) (objRungManager.ListRungInfo[iRungIndex])).m_b_ShowCommentArea)
                            {
                                iTempPageHeight += ((RungInfo)(objRungManager.ListRungInfo[iRungIndex])).m_rect_CommentArea.Height;
                            }
                            // If the rung, plus its comment area when shown, is shorter than a
                            // page, the break moves to the rung top. For example, with a page of
                            // 1000, `ptEnd.Y` 2300, a rung at Y 2200 and 300 high, the page
                            // becomes 900. A shown comment area 50 high makes it 850.
                            if (iTempPageHeight < PageHeight)
                            {
                                iDiff = (ptEnd.Y - rectRung.Y);
                                PageHeight = PageHeight_BackUp - iDiff;
                                if (((RungInfo)(objRungManager.ListRungInfo[iRungIndex])).m_b_ShowCommentArea)
                                {
                                    PageHeight = PageHeight - ((RungInfo)(objRungManager.ListRungInfo[iRungIndex])).m_rect_CommentArea.Height;
                                }
                            }
                            else
                            {
                                // A rung as tall as a page or taller can't move whole, so the
                                // break falls at the crossed instruction's top instead.
                                iDiff = (ptEnd.Y - objLadderInstruction.Rectangle().Y);
                                PageHeight = PageHeight_BackUp - iDiff;
                            }
                            // Returns once a rung is found. If the rung index is negative, the
                            // loop continues.
                            return;
                        }
                    }
                    else if (IsPtInCommentArea(ptEnd, ref iRungIndex, ref CommentRect, ref CommentId))
                    {
                        iDiff = (ptEnd.Y - CommentRect.Y);
                        PageHeight = PageHeight_BackUp - iDiff;
                        return;
                    }
                }

            }        
      
        }

        /// <summary>
        /// Returns false as soon as any shape has its top-left or bottom-right corner inside
        /// `objRect`. A shape with both corners outside the rect does not count, even if it covers
        /// it. `Contains` excludes the right and bottom edges.
        /// </summary>
        public bool IsPageEmpty(Rectangle objRect)
        {
            int iCount = _screenShapes.Count;

            for (int i = 0; i < iCount; i++)
            {
                if (objRect.Contains(((Shape)_screenShapes[i]).ShapeTL))
                    return false;
                if (objRect.Contains(((Shape)_screenShapes[i]).ShapeBR))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Only shapes lying wholly inside objRect count. Each extent is set only by those shapes,
        /// and with none inside, both width and height come out as 0.
        /// </summary>
        public void GetMaxMin(Rectangle objRect,ref int width, ref int height)
        {
            // The maximums start at 0 and the minimums at `int.MaxValue`, so the first shape found
            // inside sets each one. For example, shapes (10,20)-(110,60) and (50,80)-(200,140)
            // give a width of 190 and a height of 120.
            int iMaxX = 0;
            int iMinX = int.MaxValue;
            int iMaxY = 0;
            int iMinY = int.MaxValue;

            int iCount = _screenShapes.Count;
            for (int i = 0; i < iCount; i++)
            {
                // `Contains(Rectangle)` needs the whole shape rectangle inside, so shapes crossing
                // the border are ignored.
                if (objRect.Contains(((Shape)_screenShapes[i]).Rectangle()))
                {
                    if (((Shape)_screenShapes[i]).ShapeBR.X > iMaxX)
                        iMaxX = ((Shape)_screenShapes[i]).ShapeBR.X;
                }
            }
            for (int i = 0; i < iCount; i++)
            {
                if (objRect.Contains(((Shape)_screenShapes[i]).Rectangle()))
                {
                    if (((Shape)_screenShapes[i]).ShapeTL.X < iMinX)
                        iMinX = ((Shape)_screenShapes[i]).ShapeTL.X;
                }
            }

            for (int i = 0; i < iCount; i++)
            {
                if (objRect.Contains(((Shape)_screenShapes[i]).Rectangle()))
                {
                    if (((Shape)_screenShapes[i]).ShapeBR.Y > iMaxY)
                        iMaxY = ((Shape)_screenShapes[i]).ShapeBR.Y;
                }
            }
            for (int i = 0; i < iCount; i++)
            {
                if (objRect.Contains(((Shape)_screenShapes[i]).Rectangle()))
                {
                    if (((Shape)_screenShapes[i]).ShapeTL.Y < iMinY)
                        iMinY = ((Shape)_screenShapes[i]).ShapeTL.Y;
                }
            }
            // The same shapes set both minimums, so testing `iMinX` alone is enough. The reset
            // keeps the subtraction from using `int.MaxValue`.
            if (iMinX == int.MaxValue)
            {
                iMinX = 0;
                iMinY = 0;
            }
            width = iMaxX - iMinX;
            height = iMaxY - iMinY;
        }

       
    }
}
