/*
 * Scans the ladder shapes of one screen for three kinds of wiring error and appends one error
 * structure per finding to a list the caller supplies: element terminals left unconnected,
 * vertical lines whose two ends join neither rail together and no other vertical line, and shapes
 * whose top and bottom fall in different rungs. Each scan walks _screenShapes in list order and
 * stops at the first End or Return instruction, so list order, not drawing position, decides which
 * shapes are examined. Whether points connect is judged by IsPointOpenCkt, IsTwoPointConnected and
 * IsTwoVerticalLinesPointConnected, while the rung manager supplies margins, grid size, line areas
 * and rung numbers. The single-argument IsLastInstructionInLine decides which rightmost terminals
 * the open-terminal scan exempts. None of the checks clears the list, so entries from successive
 * calls pile up in it.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel.Design;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Results arrive only through arrErrorList, which is added to in place and never
        /// reassigned. Each entry carries the shape's ObjectID, a 1-based rung number as text, this
        /// screen's BlockName and LADDER_ERROR_LINE_OPEN, and one shape can add several entries,
        /// one for each open point. If the list is empty on entry and it is still empty afterwards,
        /// no open terminal was found before the first End or Return.
        /// </summary>
        public void checkForRungOpenCircut(ref ArrayList arrErrorList)
        {
            int leftMargin = 0;
            // rightMargin is recomputed right before every rail comparison below, so no value
            // carries over from one shape or point to the next.
            int rightMargin = 0;
            // objectId is overwritten just before each use, so an entry never picks up the ID of
            // an earlier shape.
            int objectId = 0;

            // Publishes this screen's objRungManager through the static
            // CommonConstants.objRungManager before the scan. The assignment stays in place after
            // the method returns, and neither of the other two checks sets it.
            CommonConstants.objRungManager = objRungManager;
            // One Point value is reused for every probe. Each branch either overwrites both
            // coordinates or takes a fresh point from a GetIOPoint-style call, except at the two
            // places below that deliberately keep one coordinate from the previous probe.
            Point pt = new Point();
            // Check for open circuit
            for (int cnt = 0; cnt < _screenShapes.Count; cnt++)
            {
                // End or Return ends the whole scan, so shapes after the first such instruction in
                // list order are never checked. The test runs before any terminal test, so the End
                // or Return shape itself is never checked either.
                if ((((ClassList.LadderInstruction)(_screenShapes[cnt])).InstType == InstructionType.End) || (((ClassList.LadderInstruction)(_screenShapes[cnt])).InstType == InstructionType.Return))
                    return;

                // Shapes are dispatched on _shapeID through a single else-if chain, and a shape
                // whose ID matches no branch is passed over without any test. Every entry is cast
                // to LadderInstruction above and to Shape here, so both casts must succeed for
                // each entry before the first End or Return, or an InvalidCastException ends the
                // scan.
                if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.BIT_INSTRUCTION)
                {
                    // Among bit instructions, only VLine shapes are probed at their top and bottom
                    // ends, and every other bit instruction is probed at its left and right
                    // terminals in the else branch.
                    if (((ClassList.LadderInstruction)(_screenShapes[cnt])).InstType == InstructionType.VLine)
                    {
                        pt.X = ((ClassList.Shape)(_screenShapes[cnt])).ShapeTL.X; //Left
                        pt.Y = ((ClassList.Shape)(_screenShapes[cnt])).ShapeTL.Y; //Top
                        
                        // Vertical lines are tested at both ends, each at the line's left X. Each
                        // open end adds its own error, so one line can be listed twice.
                        if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                        {
                            // The ObjectID passes through int here before the UInt32 cast in the
                            // call below.
                            objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                            // GetRungNo is zero-based, and adding 1 gives the number that is
                            // shown. A point in the first rung gives 0, which is reported as "1".
                            int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                            // The rung goes in as text, and the error and warning kinds are turned
                            // into bytes with Convert.ToByte, which throws OverflowException for a
                            // value outside 0 to 255.
                            arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                        Convert.ToByte(WarningType.NONE)));
                        }
                        
                        pt.X = pt.X;//Left
                        // Only Y moves, to the bottom edge. For example, a line whose ShapeTL is
                        // (130, 40) and whose ShapeBR.Y is 80 is probed at (130, 40) and then at
                        // (130, 80).
                        pt.Y = ((ClassList.Shape)(_screenShapes[cnt])).ShapeBR.Y;//Bottom
                        
                        // The bottom test runs whether or not the top test reported. Each entry
                        // takes its rung from the end it probed, so the two entries for one line
                        // can name different rungs when the line crosses a rung boundary.
                        if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                        {
                            objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                            int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                            arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                        Convert.ToByte(WarningType.NONE)));
                        }
                    }
                    else
                    {
                        /// Check for open circut error 
                        /// Left end
                        /// 
                        pt.X = ((ClassList.Shape)(_screenShapes[cnt])).Rectangle().Left;// Left
                        // The terminal is taken at mid-height of the left edge. For example, Top
                        // 40 and Height 20 give Y 50.
                        pt.Y = ((ClassList.Shape)(_screenShapes[cnt])).Rectangle().Top + ((ClassList.Shape)(_screenShapes[cnt])).Rectangle().Height / 2; ;// Top + Height/2

                        // A left terminal lying exactly on the left margin touches the power rail,
                        // so it is never tested.
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            // The left terminal is tested even when the shape is last in its line.
                            // Only the right terminal depends on IsLastInstructionInLine.
                            if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                            {
                                objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                // The rung comes from the left terminal's own point, at mid-height
                                // of the shape.
                                int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                            Convert.ToByte(WarningType.NONE)));
                            }
                        }

                        // The right terminal of the rightmost element in its line is not tested.
                        if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])) == false)
                        {
                            /// Right end
                            /// 
                            pt.X = ((ClassList.Shape)(_screenShapes[cnt])).Rectangle().Right;// Left + width
                            // Y is kept from the left terminal, so both terminals are probed on
                            // the same midline. For example, a rectangle at Left 70, Top 40, Width
                            // 60 and Height 20 is probed at (70, 50) on the left and at (130, 50)
                            // on the right.
                            pt.Y = pt.Y;// Top + Height/2

                            // The right rail X is LeftMargin + TotalColumns * CellWidth. For
                            // example, 10 + 8 * 60 = 490.
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            // A right terminal lying exactly on the right rail counts as
                            // connected.
                            if (pt.X != rightMargin)
                            {
                                // A right terminal is reported only when the shape is not last in
                                // its line and its X differs from the rail. Either condition alone
                                // exempts it.
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    // The entry is the same one the left terminal produces, so the
                                    // list does not record which side was open.
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.COUNTER_INSTRUCTION)
                {
                    // numIO is the number of point indices, 0 to numIO - 1, passed to
                    // GetCounterIOPoint. For example, a Counter that is last in its line is probed
                    // at indices 0 and 1 only, and the four-point type in the same position at 0,
                    // 1 and 3.
                    int numIO = 0;
                    // A Counter has 3 I/O points and the other counter type has 4. Point index 2
                    // is skipped when the block is last in its line.
                    if (((ClassList.LadderInstruction)(_screenShapes[cnt])).InstType == InstructionType.Counter)
                        numIO = 3;
                    else
                        numIO = 4;

                    // Each index takes a fresh point from the shape and replaces everything pt
                    // held from earlier probes, including those of the previous shape.
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        // IsLastInstructionInLine is evaluated only when the loop reaches index 2,
                        // so it runs at most once per counter block.
                        if (ioCnt == 2)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                // continue goes on to the next index, so on the four-point type
                                // index 3 is still tested after index 2 is skipped.
                                continue;
                            }
                        // Every point, on either side, is excluded when it lies exactly on the
                        // left or the right rail.
                        pt = ((ClassList.CounterInstruction)(_screenShapes[cnt])).GetCounterIOPoint(ioCnt);
                        // The comparison is exact equality. A point even one pixel off the left
                        // margin is tested.
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            // The rail X is derived from the current LeftMargin, TotalColumns and
                            // CellWidth on every pass of the loop.
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                // Only a true result adds an entry. A counter with several points
                                // open is listed once for each of them.
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    // The rung comes from the I/O point itself, not from the
                                    // block's top-left corner, so points of one block that lie in
                                    // different rung areas give different rung numbers.
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.TIMER_INSTRUCTION)
                {
                    // This block has two points, and index 1 is skipped when the block is last in
                    // its line. The same pattern repeats in the two-point blocks below.
                    int numIO = 2;
                    // Index 0 is probed unless it lies on a rail. Index 1 is probed only when the
                    // block is not last in its line and does not lie on a rail.
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // Any shape carrying TIMER_INSTRUCTION must be a TimerInstruction, or this
                        // cast throws InvalidCastException.
                        pt = ((ClassList.TimerInstruction)(_screenShapes[cnt])).GetTimerIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            // With LeftMargin 10, TotalColumns 8 and CellWidth 60 the rail is at
                            // 490, so a timer output at X 490 is not tested.
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.DATA_TRANSFER)
                {
                    // Data transfer blocks always have two points, whatever their InstType.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The DATA_TRANSFER ID must belong to a DataTransfer object for this cast
                        // to succeed.
                        pt = ((ClassList.DataTransfer)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        // An input point on the left rail is skipped. With LeftMargin 10, a point
                        // at X 10 is never tested, while one at X 11 is.
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.DATA_CONVERSION)
                {
                    // Data conversion blocks use the same two-point scheme, with index 1 exempt
                    // when last in line.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a DataConversion for this cast to succeed.
                        pt = ((ClassList.DataConversion)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            // With LeftMargin 10, TotalColumns 8 and CellWidth 60 the rail is 490,
                            // so an output point at X 490 is skipped and one at X 430 is tested.
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.MATH)
                {
                    // numIO is fixed at 2 for math blocks, whatever their InstType.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a MathOperation for this cast to succeed.
                        pt = ((ClassList.MathOperation)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    // The reported number is one more than the zero-based index
                                    // from GetRungNo. A point in rung index 4 is filed as rung
                                    // "5".
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.MULTIPLEXER)
                {
                    // Multiplexer blocks use the two-point scheme, so at most two entries come
                    // from one block.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a Multiplexer for this cast to succeed.
                        pt = ((ClassList.Multiplexer)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.SHIFT_BIT)
                {
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        // When the block is last in its line only index 0 is probed, so at most
                        // one entry comes from it.
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a ShiftBit for this cast to succeed.
                        pt = ((ClassList.ShiftBit)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.SHIFT_MBITS)
                {
                    // A multi-bit shift block that is not last in its line can add up to two
                    // entries, one for each point.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a ShiftMBits for this cast to succeed.
                        pt = ((ClassList.ShiftMBits)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.COMPARE_INSTRUCTION)
                {
                    // Compare blocks follow the same two-point scheme.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a Compare for this cast to succeed.
                        pt = ((ClassList.Compare)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.FUNCTIONS)
                {
                    // Function blocks follow the same two-point scheme.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a Functions object for this cast to succeed.
                        pt = ((ClassList.Functions)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.DATA_PROCESSING)
                {
                    // Data processing blocks follow the same two-point scheme.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a DataProcessing object for this cast to succeed.
                        pt = ((ClassList.DataProcessing)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.PROGRAMCONTROL_INSTRUCTION)
                {
                    // Program control blocks follow the same two-point scheme. The End and Return
                    // types never get here, because the scan has already returned on them.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a ProgramControl object for this cast to succeed.
                        pt = ((ClassList.ProgramControl)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.SHIFT_REG)
                {
                    // This first value is always replaced by the test below, so only InstType
                    // decides the count.
                    int numIO = 4;
                    // A bidirectional shift register has 5 points and the other types have 4. Only
                    // index 3 is skipped when the block is last in its line.
                    if (((ClassList.LadderInstruction)(_screenShapes[cnt])).InstType == InstructionType.ShiftBidirectionalRegister)
                        numIO = 5;
                    else
                        numIO = 4;

                    // For example, a bidirectional register that is last in its line is probed at
                    // 0, 1, 2 and 4. Index 4 is not exempt, and an index that lands on a rail is
                    // skipped as usual.
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        // Index 3 is the only exempt index for every shift register type.
                        if (ioCnt == 3)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a ShiftRegister for this cast to succeed.
                        pt = ((ClassList.ShiftRegister)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.FLIP_FLOP_INSTRUCTION)
                {
                    // A flip-flop has 3 points, and index 2 is skipped when it is last in its
                    // line.
                    int numIO = 3;
                    // For example, a flip-flop that is last in its line is probed at indices 0 and
                    // 1, and one that is not last at 0, 1 and 2.
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 2)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a FlipFlopInstruction for this cast to succeed.
                        pt = ((ClassList.FlipFlopInstruction)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION)
                {
                    // Upload blocks follow the same two-point scheme.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a DataLogUploadInstruction for this cast to succeed.
                        pt = ((ClassList.DataLogUploadInstruction)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.FLOAT_DATA_CONVERSION)
                {
                    // Float conversion blocks follow the same two-point scheme.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a FloatDataConversion for this cast to succeed.
                        pt = ((ClassList.FloatDataConversion)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
                else if (((ClassList.Shape)(_screenShapes[cnt]))._shapeID == DrawingObjects.LOGANTILOG)
                {
                    // Log and antilog blocks use the same two-point scheme. When the list holds no
                    // End or Return, the scan finishes after the last shape and the method returns
                    // normally.
                    int numIO = 2;
                    for (int ioCnt = 0; ioCnt < numIO; ioCnt++)
                    {
                        if (ioCnt == 1)
                            if (IsLastInstructionInLine((ClassList.Shape)(_screenShapes[cnt])))
                            {
                                continue;
                            }
                        // The shape must be a LogAntiLog for this cast to succeed.
                        pt = ((ClassList.LogAntiLog)(_screenShapes[cnt])).GetIOPoint(ioCnt);
                        if (pt.X != m_Obj_RungManager.LeftMargin)
                        {
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            if (pt.X != rightMargin)
                            {
                                if (IsPointOpenCkt(((ClassList.Shape)(_screenShapes[cnt])).ObjectID, pt.X, pt.Y))
                                {
                                    objectId = (int)((ClassList.Shape)(_screenShapes[cnt])).ObjectID;
                                    int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_LINE_OPEN),
                                                Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether a shape has the greatest left X among all shapes in the line area that
        /// holds its top-left corner. The probe point is moved 1 pixel in from the corner so it
        /// lands inside the area and not on its border. A shape counts as being in the line if its
        /// inner top-left or inner bottom-right point lies in the area, or if its rectangle
        /// intersects the area. The running maximum starts at 0, so a lone shape at X 0 is still
        /// reported as last. Two shapes with the same greatest left X are both reported as last.
        /// </summary>
        public bool IsLastInstructionInLine(Shape ObjShape)
        {
            // re is filled by GetLineAreaRect through its ref parameter. The empty value assigned
            // here is only a starting value.
            Rectangle re = new Rectangle();
            Point pt = new Point();
            // For example, a shape whose ShapeTL is (70, 40) asks for the line area that holds
            // (71, 41).
            pt.X = ObjShape.ShapeTL.X + 1;
            pt.Y = ObjShape.ShapeTL.Y + 1;
            // left keeps the greatest ShapeTL.X found so far among shapes that fall in the area.
            int left = 0;
            m_Obj_RungManager.GetLineAreaRect(pt, ref re);
            
            //inspect all shapes and find last element on this line
            for (int loopCnt = 0; loopCnt < _screenShapes.Count; loopCnt++)
            {
                // Right and Bottom of a System.Drawing.Rectangle are Left + Width and Top +
                // Height, so subtracting 1 below gives the last pixel inside the shape.
                int shapeLeft = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Left;
                int shapeTop = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Top;
                int shapeRight = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Right;
                int shapeBottom = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Bottom;

                // Rectangle.IntersectsWith needs an overlap of positive width and height, so the
                // two inner-point probes can still admit a shape of zero width or height whose
                // probe lands inside the area.
                if (re.Contains(shapeLeft + 1, shapeTop + 1) || re.Contains(shapeRight - 1, shapeBottom - 1) || re.IntersectsWith(((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle()))
                {
                    // Shapes whose ShapeTL.X is 0 or less never raise left, so left stays 0 when
                    // every shape in the area lies at X 0 or less.
                    if (((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X > left)//last element at this point in line
                    {
                        left = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X;
                    }
                }
            }
            // For example, shapes in the area at X 10, 70 and 130 leave left at 130, so the shape
            // at 130 gets true and the one at 70 gets false.
            if (ObjShape.ShapeTL.X == left)//its last element in this line!!!
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same test, but only shapes fully inside objRect take part.
        /// </summary>
        public bool IsLastInstructionInLine(Shape ObjShape, Rectangle objRect)
        {
            Rectangle re = new Rectangle();
            Point pt = new Point();
            pt.X = ObjShape.ShapeTL.X + 1;
            pt.Y = ObjShape.ShapeTL.Y + 1;
            int left = 0;
            // The line area is found exactly as in the single-argument overload.
            m_Obj_RungManager.GetLineAreaRect(pt, ref re);

            //inspect all shapes and find last element on this line
            for (int loopCnt = 0; loopCnt < _screenShapes.Count; loopCnt++)
            {
                // Rectangle.Contains(Rectangle) counts shared edges as inside, so a shape whose
                // edges coincide with objRect still qualifies, while one only partly inside is
                // ignored even when it lies in the line area.
                if (objRect.Contains(((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle()))
                {
                    int shapeLeft = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Left;
                    int shapeTop = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Top;
                    int shapeRight = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Right;
                    int shapeBottom = ((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle().Bottom;

                    // The line-area tests are the same as in the single-argument overload, applied
                    // only to shapes that passed the objRect test.
                    if (re.Contains(shapeLeft + 1, shapeTop + 1) || re.Contains(shapeRight - 1, shapeBottom - 1) || re.IntersectsWith(((ClassList.Shape)(_screenShapes[loopCnt])).Rectangle()))
                    {
                        if (((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X > left)//last element at this point in line
                        {
                            left = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X;
                        }
                    }
                }
            }
            // For example, if objRect covers shapes at X 10 and 70 but not one at 130 in the same
            // line, the shape at 70 counts as last here, whereas the single-argument overload
            // would return false for it.
            if (ObjShape.ShapeTL.X == left)//its last element in this line!!!
                return true;
            return false;
        }

        /// <summary>
        /// A vertical line passes if both of its ends connect toward the left rail. Failing that,
        /// it passes if both ends connect toward the right rail. Failing that, it passes if it is
        /// joined to another vertical line. Otherwise one branch-open error is added for it.
        /// Results are delivered only through arrErrorList, because the method always returns
        /// false.
        /// </summary>
        public bool checkForBranchOpen_Circuit(ref ArrayList arrErrorList)
        {
            int objectId = 0;
            int rightMargin;
            int leftMargin;
            Point pt = new Point();
            int rowTop=0, rowBottom=0,colLeft=0,colRight=0;
            bool hoz1 = false, hoz2 = false, ver1 = false, ver2 = false;
            bool _self_ok = false;
            bool _other_ok = false;
            bool br_shape_match = false;

            // Shapes are taken in list order, and every entry before the first End or Return must
            // cast to both LadderInstruction and Shape.
            for (int loopCnt = 0; loopCnt < _screenShapes.Count; loopCnt++)
            {
                if ((((ClassList.LadderInstruction)(_screenShapes[loopCnt])).InstType == InstructionType.End) || (((ClassList.LadderInstruction)(_screenShapes[loopCnt])).InstType == InstructionType.Return))
                {
                    // Unlike the other checks, this uses break and not return, so control reaches
                    // the final return false.
                    break;
                }

                // Resetting per shape is required. Otherwise a pass from the previous vertical
                // line would hide this line's error.
                br_shape_match = false;

                // Only VLine bit instructions are examined here, and every other shape goes
                // through the loop untouched.
                if (((ClassList.Shape)(_screenShapes[loopCnt]))._shapeID == DrawingObjects.BIT_INSTRUCTION)
                {
                    if (((ClassList.LadderInstruction)(_screenShapes[loopCnt])).InstType == InstructionType.VLine)
                    {
                        pt.X = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X; //Left
                        pt.Y = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.Y; //Top

                        pt.X = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X; //Left
                        pt.Y = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.Y; //Top
                        // First test: both the top and the bottom end connect toward the left
                        // margin.
                        if (IsTwoPointConnected(objRungManager.LeftMargin, pt.X, pt.Y, ref hoz1))
                        {
                            ver1 = hoz1; //Horizontal
                            pt.X = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X; //Left
                            pt.Y = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeBR.Y; //Bottom
                            // The bottom end is probed only after the top end passed, so when the
                            // top fails, pt still holds the top end.
                            if (IsTwoPointConnected(objRungManager.LeftMargin, pt.X, pt.Y, ref hoz1))
                            {
                                br_shape_match = true;
                            }
                        }
                        if (br_shape_match == false)
                        {
                            // Second test: both ends connect toward the right rail, computed the
                            // same way as in the open-circuit check.
                            rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                            // Both coordinates are reset to the top end, since the left test may
                            // have left pt at the bottom.
                            pt.X = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X; //Left
                            pt.Y = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.Y; //Top
                            // A line passes a rail test only when both ends satisfy the same side.
                            // For example, a top connected toward the left and a bottom connected
                            // only toward the right passes neither rail test and falls through to
                            // the vertical-line test.
                            if (IsTwoPointConnected(rightMargin, pt.X, pt.Y, ref hoz1))
                            {
                                ver1 = hoz1; //Horizontal
                                pt.X = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL.X; //Left
                                pt.Y = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeBR.Y; //Bottom
                                if (IsTwoPointConnected(rightMargin, pt.X, pt.Y, ref hoz1))
                                {
                                    br_shape_match = true;
                                }
                            }
                        }
                        // Last resort: the line is joined to another vertical line.
                        if (br_shape_match == false && IsTwoVerticalLinesPointConnected((ClassList.Shape)(_screenShapes[loopCnt]), ref hoz1))
                        {
                            br_shape_match=true;
                        }
                        
                        // At most one branch-open entry is added for each vertical line, even when
                        // both ends are unconnected.
                        if (br_shape_match == false)
                        {
                            objectId = (int)((ClassList.Shape)(_screenShapes[loopCnt])).ObjectID;
                            // pt still holds the last end that was probed, which is always the top
                            // or the bottom of this line, so the rung is taken from one of the
                            // line's own ends.
                            int rungNo = m_Obj_RungManager.GetRungNo(pt) + 1;
                            // This entry carries LADDER_ERROR_BRANCH_OPEN, which separates it from
                            // the line-open entries of the terminal scan.
                            arrErrorList.Add(FillErrorStructure((UInt32)objectId, rungNo.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_BRANCH_OPEN),
                                        Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports every shape whose top and bottom fall in different rungs, for shapes before the
        /// first End or Return.
        /// </summary>
        public void checkForObjectAcrossRungs(ref ArrayList arrErrorList)
        {
            int objectId = 0;
            int rightMargin;
            int leftMargin;
            int rung1 = 0;
            int rung2 = 0;
            Rectangle reFirstLoc = new Rectangle();
            Rectangle reLastLoc = new Rectangle();
            Point point1 = new Point();
            Point point2 = new Point();
            // No type filter applies: every shape up to the first End or Return is checked,
            // vertical lines and blocks alike.
            for (int loopCnt = 0; loopCnt < _screenShapes.Count; loopCnt++)
            {
                // Point is a value type, so point1 is a copy, and the adjustment below leaves the
                // shape's ShapeTL untouched.
                point1 = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeTL;
                // The top is probed 1 pixel down, so a top edge lying exactly on a rung boundary
                // counts toward the shape's own rung.
                point1.Y += 1;
                // rung1 is the zero-based index from GetRungNo.
                rung1 = m_Obj_RungManager.GetRungNo(point1);

                // point2 is likewise a copy of the shape's bottom-right corner.
                point2 = ((ClassList.Shape)(_screenShapes[loopCnt])).ShapeBR;
                // The bottom is probed 1 pixel up for the same reason. For example, Top 100 and
                // Bottom 140 are probed at Y 101 and Y 139.
                point2.Y = point2.Y - 1;

                // The rail X is the same value the other checks use: LeftMargin plus TotalColumns
                // times CellWidth.
                rightMargin = m_Obj_RungManager.LeftMargin + (m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth);
                // A bottom-right corner on the right rail is moved 1 pixel left, so the probe
                // stays inside the grid width.
                if (point2.X == rightMargin)
                    point2.X = point2.X - 1;

                // rung2 is also zero-based, so the two indices compare directly.
                rung2 = m_Obj_RungManager.GetRungNo(point2);

                // This test runs after both rung lookups, but End and Return are still never
                // reported.
                if ((((ClassList.LadderInstruction)(_screenShapes[loopCnt])).InstType == InstructionType.End) || (((ClassList.LadderInstruction)(_screenShapes[loopCnt])).InstType == InstructionType.Return))
                    return;

                // For example, a block probed at Y 101 in rung index 2 and at Y 139 in rung index
                // 3 gives rung1 2 and rung2 3, so it is reported as rung "3". A shape spanning
                // three rungs is still reported only once.
                if (rung1 != rung2)
                {
                    // Instruction crosses from rung1 to rung2
                    objectId = (int)((ClassList.Shape)(_screenShapes[loopCnt])).ObjectID;
                    // The error is filed under the upper rung, converted to the 1-based number
                    // that is shown.
                    int rung = rung1 + 1;
                    // This entry carries LADDER_ERROR_OBJECT_ACROSS_BRANCH with the shape's
                    // ObjectID and this screen's BlockName.
                    arrErrorList.Add(FillErrorStructure((UInt32)objectId, rung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_OBJECT_ACROSS_BRANCH),
                                Convert.ToByte(WarningType.NONE)));
                }
            }
        }
    }
}
