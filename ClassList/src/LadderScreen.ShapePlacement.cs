/*
 * Turns a mouse click on the ladder grid into a new instruction shape of the type held in the
 * shared CommonConstants.INST_TYPE. A chain of checks runs first, and each failed check shows an
 * information box and returns. The chosen type then fixes a footprint in grid cells, which is
 * positioned from the click: some types are forced into the last column, others are pulled back
 * from the right edge, and vertical lines are moved half a cell down. The area is then tested for
 * overlap, or insert mode hands placement to InsertContact. Rungs grow when the footprint reaches
 * below its rung, with an undo record of the layout taken first. Only after all of this is the
 * shape built, appended to _screenShapes, selected, pushed as an Add undo action, and the ladder
 * flagged for recompiling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region "Public Functions"

        /// <summary>
        /// Takes the instruction type from CommonConstants.INST_TYPE rather than from its
        /// arguments; sender and f are not read in the body. Rung growth, lines in previous cells
        /// and the new shape are applied only after every check below has passed, including the
        /// overlap test. Most placement logic works on the two corners start and end, which are
        /// kept exactly one footprint apart.
        /// </summary>
        public override void AddShape(object sender, MouseEventArgs e, Form f)
        {
            Point ptRungPosition;
            // Stays 0 unless one of the rung-growth branches near the end looks up the rung under
            // the click.
            int iRungNo = 0;

            // The default footprint is one cell wide and one cell high. Any instruction type not
            // listed in the first switch keeps this size.
            int iObjectWidth = m_Obj_RungManager.CellWidth;
            int iObjectHeight = m_Obj_RungManager.CellHeight;

            // Object width will vary depending on the selected instruction

            Point ptMouseDown = new Point(e.X, e.Y + iObjectHeight / 2);
            Point ptMouseUp = new Point(e.X, e.Y);
            // Built only after the footprint has been positioned. Its top-left and bottom-right
            // corners are the two points passed to the overlap test.
            Rectangle rectRung;
            // A MesgBox instance is created only to reach MesgBoxResourceManager, which supplies
            // localized text for the keys used in the rejections. A fresh instance is made for
            // each rejection.
            MesgBox objMeaasgeBox;
            // A type refused by IsInstructionSupported is stopped here, before any other rule is
            // looked at.
            if (!IsInstructionSupported())
            {
                objMeaasgeBox = new MesgBox();
                MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strNotImplemented"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This gate runs for every type, not only DIRECT_IO. Its result alone decides whether
            // placement goes on.
            if (!Is_DirectIO_InstructionSupported())
            {
                objMeaasgeBox = new MesgBox();
                MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strNotAllow"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // BlockType gates: End and SubroutineCall are refused when BlockType is 2, Return is
            // refused unless it is 2, and EnableInterrupt/DisableInterrupt are refused unless it
            // is 1. Types not named in these gates pass whatever the BlockType.
            if (CommonConstants.INST_TYPE == InstructionType.End)
            {
                if (BlockType == 2)
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strSubroutineEndInstruction"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // This gate is the reverse of the End gate above: Return is accepted only when
            // BlockType equals 2.
            if (CommonConstants.INST_TYPE == InstructionType.Return)
            {
                if (BlockType != 2)
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strSubroutineReturnInstruction"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Both interrupt types share one gate and one message key, and need BlockType to equal
            // exactly 1.
            if (CommonConstants.INST_TYPE == InstructionType.EnableInterrupt || CommonConstants.INST_TYPE == InstructionType.DisableInterrupt)
            {
                if (BlockType != 1)
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strEIDI"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // SubroutineCall is refused under the same BlockType value that refuses End.
            if (CommonConstants.INST_TYPE == InstructionType.SubroutineCall)
            {
                if (BlockType == 2)
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strNoSupportCall_Sub"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // The first-column rule for HLine compares X for exact equality with LeftMargin. An X
            // anywhere else inside the first cell is not refused here.
            if (CommonConstants.INST_TYPE == InstructionType.HLine)
            {
                if (e.X == m_Obj_RungManager.LeftMargin)
                {
                    // This message is a literal string and does not come from the resource manager
                    // like the others.
                    MessageBox.Show("This instruction is not allowed in 1st Column.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Sets the footprint in pixels as a multiple of the cell size. For example, with
            // CellWidth 40 and CellHeight 30, a MoveWord is 200 by 30, a Counter 120 by 60 and an
            // UpDownCounter 120 by 90. Types taller than one cell later trigger the rung-growth
            // branch.
            switch (CommonConstants.INST_TYPE)
            {
                case InstructionType.NO:
                case InstructionType.NC:
                case InstructionType.OUTPUT:
                case InstructionType.HLine:
                case InstructionType.End:
                case InstructionType.RisingEdge:
                case InstructionType.FallingEdge:
                case InstructionType.ForcedCoil:
                case InstructionType.Inveter:
                case InstructionType.InverterCoil:
                case InstructionType.PositivePulseContact:
                case InstructionType.NegativePulseContact:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:
                    // Bit-level types keep the single-cell default. ptMouseDown is recomputed half
                    // a cell below the click for the two connection checks that follow.
                    iObjectWidth = m_Obj_RungManager.CellWidth;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    // Both checks use the clicked X. For End, the X is only moved to the last
                    // column further down, so End is checked at the point where it was clicked.
                    ptMouseDown = new Point(e.X, e.Y + iObjectHeight / 2);
                    ptMouseUp = new Point(e.X, e.Y);

                    //Counter and ShiftRegister instructions should not overlap with Horizontal thick bit line instruction vertical position
                    if (!IsPointConnectedToCounterObjectisValid(1, ptMouseDown))
                    {
                        // The first check passes 1 together with the half-cell-down point. If it
                        // fails, the strInvalidCounter message is shown and nothing is placed.
                        objMeaasgeBox = new MesgBox();
                        MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strInvalidCounter"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (!IsPointConnectedToShiftRegisterOutputValid(ptMouseDown))
                    {
                        objMeaasgeBox = new MesgBox();
                        MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strInvalidShiftReg"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    break;
                // VLine is 2 pixels wide, not a whole cell, and one cell high. It skips the
                // counter and shift-register checks above.
                case InstructionType.VLine:
                    iObjectWidth = 2;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;


                // Three cells wide and two high. Being taller than a cell, these go through the
                // extra-lines computation after the overlap checks.
                case InstructionType.Counter:
                case InstructionType.Flip_Flop:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight * 2;
                    break;
                // Three cells high, so with CellHeight 30 the footprint reaches 90 pixels below
                // the click.
                case InstructionType.UpDownCounter:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight * 3;
                    break;
                // Timers, moves, table operations, comparisons and Block_Copy are all five cells
                // wide and one high.
                case InstructionType.OnDelayTimer:
                case InstructionType.OffDelayTimer:
                case InstructionType.SingleShotTimer:
                case InstructionType.MoveWord:
                case InstructionType.MoveDWord:
                case InstructionType .InvTransfer:
                case InstructionType.DataExchabge:
                case InstructionType.TableInitialize:
                case InstructionType.TableTransfer :
                case InstructionType.TableInvTransfer:
                case InstructionType.Greaterthan:
                case InstructionType.Greaterthanorequal:
                case InstructionType.Equal:
                case InstructionType.NotEqual:
                case InstructionType.Lessthan:
                case InstructionType.Lessthanorequal:
                case InstructionType.Block_Copy:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 5;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // Program-control types that take operands are three cells wide. The one-cell
                // control types are handled in the next group.
                case InstructionType.SubroutineCall:
                case InstructionType.For:
                case InstructionType.SubroutineEntry:
                case InstructionType.WatchDogTimerReset:
                case InstructionType.StepSequenceInitialize:
                case InstructionType.StepSequenceInput:
                case InstructionType.StepSequenceOutput:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // Single-cell control types. Return and Next are also moved to the last column
                // later, whatever X was clicked.
                case InstructionType.Return:
                case InstructionType.Next:
                case InstructionType.EnableInterrupt:
                case InstructionType.DisableInterrupt:
                case InstructionType.InterruptReturn:
                    iObjectWidth = m_Obj_RungManager.CellWidth;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // Six cells wide, the same width as the math group below.
                case InstructionType.Multiplexer:
                case InstructionType.DeMultiplexer:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 6;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                case InstructionType.Addition:
                case InstructionType.Subtraction:
                case InstructionType.Multiplication:
                case InstructionType.Division:
                case InstructionType.AddC:
                case InstructionType.SubC:
                case InstructionType.AND:
                case InstructionType.OR:
                case InstructionType.EXOR:
                case InstructionType.Division_DoubleWord:
                case InstructionType.EXPONENTIAL:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 6;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                case InstructionType.Increment:
                case InstructionType.Decrement:
                case InstructionType.ShiftBitLeft:
                case InstructionType.ShiftBitRight:
                case InstructionType.RotateBitLeft:
                case InstructionType.RotateBitRight:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // ShiftRegister is three cells high, and the bidirectional form below is four, so
                // these are the tallest footprints in the switch.
                case InstructionType.ShiftRegister:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight * 3;
                    break;
                case InstructionType.ShiftBidirectionalRegister:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight * 4;
                    break;
                case InstructionType.ShiftnBitsLeft:
                case InstructionType.ShiftnBitsRight:
                case InstructionType.RotatenBitsLeft:
                case InstructionType.RotatenBitsRight:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 5;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // Conversion types are five cells wide and one high. They get their own object
                // class in the second switch.
                case InstructionType.HEX_ASCII:
                case InstructionType.ASCII_HEX:
                case InstructionType.ABSValue:
                case InstructionType.Seconds_Complement:
                case InstructionType.DWord_Seconds_Complement:
                case InstructionType.Seven_Seg_Decode:
                case InstructionType.ASCII_Conversion:
                case InstructionType.Binary_Conversion:
                case InstructionType.BCD_Conversion:
                case InstructionType.PACK:
                case InstructionType.UNPACK:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 5;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // Set and reset of devices and registers, plus Set_Calendar, are three cells wide.
                // The second switch builds all of them as DataProcessing.
                case InstructionType.Device_Set:
                case InstructionType.Device_Reset:
                case InstructionType.Register_Set:
                case InstructionType.Register_Reset:
                case InstructionType.Set_Calendar:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // Carry, master-control and jump-control set/reset use a single cell. The reset
                // forms among them are forced to the last column further down.
                case InstructionType.Set_Carry:
                case InstructionType.Reset_Carry:
                case InstructionType.MasterControlSet:
                case InstructionType.MasterControlReset:
                case InstructionType.JumpControlSet:
                case InstructionType.JumpControlReset:
                    iObjectWidth = m_Obj_RungManager.CellWidth;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                case InstructionType.Encode:
                case InstructionType.Decode:
                case InstructionType.Bit_Count:
                case InstructionType.Calendar_Operation:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 5;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // DIRECT_IO is three cells wide here, but the second switch builds it as a
                // Functions object together with the six-wide types.
                case InstructionType.DIRECT_IO:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 3;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                case InstructionType.MAX_VAL:
                case InstructionType.MIN_VAL:
                case InstructionType.AVG_VAL:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 5;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // Six cells wide. Every type in this group is built as a Functions object.
                case InstructionType.MOV_AVG:
                case InstructionType.DIGITAL_FILTER:
                case InstructionType.REAL_PID:
                case InstructionType.UPP_LIMIT:
                case InstructionType.LOW_LIMIT:
                case InstructionType.FUNCTN_GENERATOR:
                case InstructionType.EXP_DATA_TRANSFER:
                case InstructionType.SP_MOD_DATA_READ:
                case InstructionType.SP_MOD_DATA_WRITE:
                case InstructionType.REAL_PID1:
                case InstructionType.REAL_PID2:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 6;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // At eight cells, UploadLoggeddata is the widest footprint.
                case InstructionType.UploadLoggeddata:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 8;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                // The float conversions and the math functions in the next group are five cells
                // wide. Each group gets its own class later.
                case InstructionType.INTEGER_TO_FLOAT:
                case InstructionType.FLOAT_TO_INTEGER:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 5;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
                case InstructionType.LOG10:
                case InstructionType.LOGe:
                case InstructionType.ANTILOG10:
                case InstructionType.ANTILOGe:
                case InstructionType.SQRT:
                case InstructionType.SIN:
                case InstructionType.COS:
                case InstructionType.TAN:
                    iObjectWidth = m_Obj_RungManager.CellWidth * 5;
                    iObjectHeight = m_Obj_RungManager.CellHeight;
                    break;
            }
            // The footprint is anchored at the click's top-left. For example, a click at (100, 60)
            // with a 200 by 30 footprint gives end (300, 90).
            Point start = new Point(e.X, e.Y);
            Point end = new Point(start.X + iObjectWidth, start.Y + iObjectHeight);

            // Read only when bAddPrevCellLines is set, which happens in the three last-column
            // branches below.
            int leftMargin = 0;
            int lastObjectRight;
            bool bAddPrevCellLines = false;

            // End ignores the clicked X and is placed in the last column. For example, with
            // LeftMargin 20, TotalColumns 10 and CellWidth 40, start.X becomes 20 + 9 × 40 = 380
            // and end.X becomes 420.
            if (CommonConstants.INST_TYPE == InstructionType.End)
            {
                start.X = m_Obj_RungManager.LeftMargin + ((m_Obj_RungManager.TotalColumns - 1) * m_Obj_RungManager.CellWidth);
                end = new Point(start.X + iObjectWidth, start.Y + iObjectHeight);

                // Placement is refused when IsInstructiondefinedinPrevCellsOfLine reports
                // something in the earlier cells of this line. The same test guards Return and the
                // reset types.
                if (IsInstructiondefinedinPrevCellsOfLine(start))
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strEndInstnDefinedError"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // This only records the request. Lines are added to the earlier cells after the
                // overlap checks pass, so a rejected placement leaves the row untouched.
                leftMargin = m_Obj_RungManager.LeftMargin;
                bAddPrevCellLines = true;
            }
            else if (CommonConstants.INST_TYPE == InstructionType.Return)
            {
                // Return uses the same last-column formula and the same previous-cell test as End,
                // with its own message key.
                start.X = m_Obj_RungManager.LeftMargin + ((m_Obj_RungManager.TotalColumns - 1) * m_Obj_RungManager.CellWidth);
                end = new Point(start.X + iObjectWidth, start.Y + iObjectHeight);

                if (IsInstructiondefinedinPrevCellsOfLine(start))
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strRETInstnDefinedError"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                leftMargin = m_Obj_RungManager.LeftMargin;
                bAddPrevCellLines = true;
            }
            else if (CommonConstants.INST_TYPE == InstructionType.MasterControlReset
               || CommonConstants.INST_TYPE == InstructionType.JumpControlReset
               || CommonConstants.INST_TYPE == InstructionType.Next)
            {
                // MasterControlReset, JumpControlReset and Next share one branch and one message
                // key, strNextInstnDefinedError.
                start.X = m_Obj_RungManager.LeftMargin + ((m_Obj_RungManager.TotalColumns - 1) * m_Obj_RungManager.CellWidth);
                end = new Point(start.X + iObjectWidth, start.Y + iObjectHeight);

                if (IsInstructiondefinedinPrevCellsOfLine(start))
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strNextInstnDefinedError"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                leftMargin = m_Obj_RungManager.LeftMargin;
                bAddPrevCellLines = true;
            }
            else
            {
                // In overwrite mode, a footprint that would run past the ladder's right edge is
                // slid left so that it ends on the edge. VLine is exempt from this.
                if (!CommonConstants.g_InsertMode)
                {
                    if (CommonConstants.INST_TYPE != InstructionType.VLine)
                    {
                        // With iExtraRungColumn at 0, lastObjectRight is simply the right edge of
                        // LadderBoundingRect.
                        int iExtraRungColumn = 0;
                        lastObjectRight = m_Obj_RungManager.LadderBoundingRect.Right - (m_Obj_RungManager.CellWidth * iExtraRungColumn);

                        // The footprint is slid back onto the edge. For example, with a right edge
                        // of 420, a five-cell 200-pixel box clicked at X 300 would end at 500, so
                        // end.X becomes 420 and start.X 220.
                        if (end.X >= lastObjectRight)
                        {
                            end.X = lastObjectRight;
                            start.X = end.X - iObjectWidth;
                            // A type refused in the last column by
                            // IsInstructionAllowedIn_LastColumn is moved one more cell left. In
                            // the example above that gives end 380 and start 180.
                            if (!IsInstructionAllowedIn_LastColumn(CommonConstants.INST_TYPE))
                            {
                                end.X -= m_Obj_RungManager.CellWidth;
                                start.X = end.X - iObjectWidth;
                            }
                        }
                    }
                }
            }

            // DeleteObjects_WithinObjectBoundingRect runs only in overwrite mode, for a type that
            // IsOutputInstruction rejects, whose footprint is exactly one cell, and which is not
            // VLine. Its sizes are compared through objRungManager.
            if (!CommonConstants.g_InsertMode)
            {
                if (!IsOutputInstruction(CommonConstants.INST_TYPE))
                {
                    if (iObjectWidth == objRungManager.CellWidth && iObjectHeight == objRungManager.CellHeight)
                    {
                        if (CommonConstants.INST_TYPE != InstructionType.VLine)
                        {
                            // Runs before the overlap test below, so whatever it does to the
                            // shapes in this area is already in place when overlap is tested.
                            DeleteObjects_WithinObjectBoundingRect(CommonConstants.INST_TYPE, start, end, iObjectWidth, iObjectHeight);
                        }
                    }
                }
            }

            // A vertical line is moved half a cell down and kept out of the first column. For
            // example, with CellHeight 30 a click at Y 100 gives start.Y 115 and end.Y 145. With
            // LeftMargin 20 and CellWidth 40, any start.X below 60 becomes 60.
            if (CommonConstants.INST_TYPE == InstructionType.VLine)
            {
                start.Y += m_Obj_RungManager.CellHeight / 2;
                end.Y += m_Obj_RungManager.CellHeight / 2;

                if (start.X < m_Obj_RungManager.LeftMargin + m_Obj_RungManager.CellWidth)
                {
                    start.X = m_Obj_RungManager.LeftMargin + m_Obj_RungManager.CellWidth;
                    end.X = start.X + iObjectWidth;
                }
                // Both branches build the same rectangle from start and the footprint, so the
                // VLine adjustments reach rectRung only through start.
                rectRung = new Rectangle(start.X, start.Y, iObjectWidth, iObjectHeight);
            }
            else
            {
                rectRung = new Rectangle(start.X, start.Y, iObjectWidth, iObjectHeight);
            }
            // Because end is always kept at start plus the footprint, MouseUp equals end. The
            // overlap test checks only these two corners.
            Point MouseDown = new Point(rectRung.Left, rectRung.Top);
            Point MouseUp = new Point(rectRung.Right, rectRung.Bottom);

            // In insert mode, InsertContact receives start and end by reference and may move them.
            // A false result abandons the placement, and the overlap test is skipped.
            if (CommonConstants.g_InsertMode)
            {
                if (!InsertContact(ref start, ref end, iObjectWidth, iObjectHeight))
                    return;
            }
            else
            {
                // An overlap at either corner cancels placement. Unlike the earlier rejections, it
                // also resets DRAWOPERATION to NONE.
                if (objRungManager.IsPointInObject(CommonConstants.INST_TYPE, MouseDown, rectRung))
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strOverlappingError"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
                    return;
                }
                // Same test for the bottom-right corner, with the same message and reset.
                if (objRungManager.IsPointInObject(CommonConstants.INST_TYPE, MouseUp, rectRung))
                {
                    objMeaasgeBox = new MesgBox();
                    MessageBox.Show(objMeaasgeBox.MesgBoxResourceManager.GetString("strOverlappingError"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
                    return;
                }
            }
            // Runs only for the last-column types, once every check has passed. It passes the
            // placed start and LeftMargin.
            if (bAddPrevCellLines)
            {
                AddLineObjectsToPreviousCells(start, leftMargin);
            }
            // For a vertical line, the rung is found from the raw click point, not from the start
            // point that was moved half a cell down.
            if (CommonConstants.INST_TYPE == InstructionType.VLine)
            {
                ptRungPosition = new Point(e.X, e.Y);
                iRungNo = m_Obj_RungManager.GetRungNo(ptRungPosition);

                // A negative rung number means the click lies in no rung, and the layout is left
                // alone.
                if (iRungNo >= 0)
                {
                    // A line whose bottom passes the ladder's bounding rectangle causes
                    // AddnewRungs to be called with TotalRungs and TotalRungs + 1.
                    if (end.Y > m_Obj_RungManager.LadderBoundingRect.Bottom)
                    {
                        m_Obj_RungManager.AddnewRungs(m_Obj_RungManager.TotalRungs, m_Obj_RungManager.TotalRungs + 1);
                    }

                    // The undo snapshot is taken before the layout changes. The next rung's top is
                    // read before AddLineInRung, so ShiftObjects moves everything from the old
                    // boundary down by one cell height.
                    if (m_Obj_RungManager.IsLastLineOfRung(iRungNo, ptRungPosition) == true)
                    {
                        AddCommandForUndoRungLayout();
                        int iObjFirstRungTop = 0;
                        int iObjectHeight1 = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo]).m_rect_CommentArea.Height;
                        iObjFirstRungTop = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo + 1]).m_rect_RungArea.Y;
                        m_Obj_RungManager.AddLineInRung(iRungNo);
                        ShiftObjects(iObjFirstRungTop, m_Obj_RungManager.CellHeight);
                    }
                }
            }
            else if (iObjectHeight > m_Obj_RungManager.CellHeight)
            {
                // A footprint taller than one cell may reach below its rung, so the rung under the
                // click gets enough extra lines to hold it.
                ptRungPosition = new Point(e.X, e.Y);
                iRungNo = m_Obj_RungManager.GetRungNo(ptRungPosition);
                if (iRungNo >= 0)
                {
                    // Integer division gives whole cells. For example, with CellHeight 30, a
                    // 60-pixel Counter clicked at Y 100 has end.Y 160; if the rung area ends at
                    // 130, (160 − 130) / 30 = 1 extra line. A result of zero or less adds nothing.
                    int iExtraLines = (end.Y - ((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo]).m_rect_RungArea.Bottom) / m_Obj_RungManager.CellHeight;
                    if (iExtraLines > 0)
                    {
                        // The rung layout is recorded for undo before any line is added.
                        AddCommandForUndoRungLayout();
                        int iObjFirstRungTop = 0;
                        int iObjectHeight1 = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo]).m_rect_CommentArea.Height;

                        // Only a rung that has another rung after it reads that rung's top. For
                        // the last rung, iObjFirstRungTop stays 0 and no shift is made.
                        if (iRungNo < m_Obj_RungManager.TotalRungs - 1)
                        {
                            iObjFirstRungTop = ((RungInfo)m_Obj_RungManager.ListRungInfo[iRungNo + 1]).m_rect_RungArea.Y;
                        }
                        //add rungs for no of extra cells occupied
                        for (int iRungs = 0; iRungs < iExtraLines; iRungs++)
                        {
                            // Each call adds one line to the same rung, so the rung grows by
                            // iExtraLines lines in all.
                            m_Obj_RungManager.AddLineInRung(iRungNo);
                        }
                        if (iRungNo < m_Obj_RungManager.TotalRungs - 1)
                        {
                            // Objects from the next rung's old top downward are shifted by the
                            // comment-area height of this rung multiplied by iExtraLines.
                            ShiftObjects(iObjFirstRungTop, iObjectHeight1 * iExtraLines);
                        }
                    }
                }
            }
            // Chooses the shape class from the type. The groups differ from the sizing switch: for
            // example, DIRECT_IO and MAX_VAL are built as Functions, and Block_Copy gets its own
            // class although it was sized with the comparisons.
            switch (CommonConstants.INST_TYPE)
            {
                case InstructionType.NO:
                case InstructionType.NC:
                case InstructionType.OUTPUT:
                case InstructionType.HLine:
                case InstructionType.VLine:
                case InstructionType.End:
                case InstructionType.RisingEdge:
                case InstructionType.FallingEdge:
                case InstructionType.ForcedCoil:
                case InstructionType.Inveter:
                case InstructionType.InverterCoil:
                case InstructionType.PositivePulseContact:
                case InstructionType.NegativePulseContact:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:
                    // Every constructor here gets 0 as its first argument, the final start and end
                    // corners, and the type.
                    _screenShapes.Add(new BitInstruction(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Counter:
                case InstructionType.UpDownCounter:
                    _screenShapes.Add(new CounterInstruction(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.OnDelayTimer:
                case InstructionType.OffDelayTimer:
                case InstructionType.SingleShotTimer:
                    _screenShapes.Add(new TimerInstruction(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.MoveWord:
                case InstructionType.MoveDWord:
                case InstructionType.InvTransfer :
                case InstructionType.DataExchabge:
                case InstructionType.TableInitialize:
                case InstructionType.TableTransfer:
                case InstructionType.TableInvTransfer :
                    _screenShapes.Add(new DataTransfer(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Multiplexer:
                case InstructionType.DeMultiplexer:
                    _screenShapes.Add(new Multiplexer(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Addition:
                case InstructionType.Subtraction:
                case InstructionType.Multiplication:
                case InstructionType.Division:
                case InstructionType.AddC:
                case InstructionType.SubC:
                case InstructionType.AND:
                case InstructionType.OR:
                case InstructionType.EXOR:
                case InstructionType.Division_DoubleWord:
                case InstructionType.EXPONENTIAL:
                    _screenShapes.Add(new MathOperation(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Increment:
                case InstructionType.Decrement:
                case InstructionType.ShiftBitLeft:
                case InstructionType.ShiftBitRight:
                case InstructionType.RotateBitLeft:
                case InstructionType.RotateBitRight:
                    _screenShapes.Add(new ShiftBit(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.ShiftRegister:
                case InstructionType.ShiftBidirectionalRegister:
                    _screenShapes.Add(new ShiftRegister(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.ShiftnBitsLeft:
                case InstructionType.ShiftnBitsRight:
                case InstructionType.RotatenBitsLeft:
                case InstructionType.RotatenBitsRight:
                    _screenShapes.Add(new ShiftMBits(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Greaterthan:
                case InstructionType.Greaterthanorequal:
                case InstructionType.Equal:
                case InstructionType.NotEqual:
                case InstructionType.Lessthan:
                case InstructionType.Lessthanorequal:
                    _screenShapes.Add(new Compare(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.HEX_ASCII:
                case InstructionType.ASCII_HEX:
                case InstructionType.ABSValue:
                case InstructionType.Seconds_Complement:
                case InstructionType.DWord_Seconds_Complement:
                case InstructionType.Seven_Seg_Decode:
                case InstructionType.ASCII_Conversion:
                case InstructionType.Binary_Conversion:
                case InstructionType.BCD_Conversion:
                case InstructionType.PACK:
                case InstructionType.UNPACK:
                    _screenShapes.Add(new DataConversion(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Device_Set:
                case InstructionType.Device_Reset:
                case InstructionType.Register_Set:
                case InstructionType.Register_Reset:
                case InstructionType.Set_Carry:
                case InstructionType.Reset_Carry:
                case InstructionType.Encode:
                case InstructionType.Decode:
                case InstructionType.Bit_Count:
                case InstructionType.Set_Calendar:
                case InstructionType.Calendar_Operation:
                    _screenShapes.Add(new DataProcessing(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.MOV_AVG:
                case InstructionType.DIGITAL_FILTER:
                case InstructionType.REAL_PID:
                case InstructionType.UPP_LIMIT:
                case InstructionType.LOW_LIMIT:
                case InstructionType.MAX_VAL:
                case InstructionType.MIN_VAL:
                case InstructionType.AVG_VAL:
                case InstructionType.FUNCTN_GENERATOR:
                case InstructionType.DIRECT_IO:
                case InstructionType.EXP_DATA_TRANSFER:
                case InstructionType.SP_MOD_DATA_READ:
                case InstructionType.SP_MOD_DATA_WRITE:
                case InstructionType.REAL_PID1:
                case InstructionType.REAL_PID2:
                    _screenShapes.Add(new Functions(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.SubroutineCall:
                case InstructionType.Return:
                case InstructionType.For:
                case InstructionType.Next:
                case InstructionType.SubroutineEntry:
                case InstructionType.EnableInterrupt:
                case InstructionType.DisableInterrupt:
                case InstructionType.InterruptReturn:
                case InstructionType.WatchDogTimerReset:
                case InstructionType.StepSequenceInitialize:
                case InstructionType.StepSequenceInput:
                case InstructionType.StepSequenceOutput:
                case InstructionType.MasterControlSet:
                case InstructionType.MasterControlReset:
                case InstructionType.JumpControlSet:
                case InstructionType.JumpControlReset:
                    _screenShapes.Add(new ProgramControl(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Flip_Flop:
                    _screenShapes.Add(new FlipFlopInstruction(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.UploadLoggeddata:
                    _screenShapes.Add(new DataLogUploadInstruction(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.INTEGER_TO_FLOAT:
                case InstructionType.FLOAT_TO_INTEGER:
                    _screenShapes.Add(new FloatDataConversion(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.LOG10:
                case InstructionType.LOGe:
                case InstructionType.ANTILOG10:
                case InstructionType.ANTILOGe:
                case InstructionType.SQRT:
                case InstructionType.SIN:
                case InstructionType.COS:
                case InstructionType.TAN:
                    _screenShapes.Add(new LogAntiLog(0, start, end, CommonConstants.INST_TYPE));
                    break;
                case InstructionType.Block_Copy:
                    _screenShapes.Add(new BlockCopy(0, start, end, CommonConstants.INST_TYPE));
                    break;

            }
            // The new shape is last in _screenShapes, so its index is Count − 1. The index is
            // added to the selection rather than the object.
            _screenSelectedShapes.Add(_screenShapes.Count - 1);
            // Pushed after the shape is in the list, so an undo of this Add finds the shape in
            // place.
            _screenUndoActionStack.PushAction(ActionID.Add);

            // These flags record that the ladder changed: a new object was added, and
            // m_bCompileLadder marks the ladder for recompiling.
            CommonConstants.bNewObjectAdded = true;
            m_bCompileLadder = true;
        }

        #endregion
    }
}
