/*
 * Checks ladder operand addresses against the PLC's I/O allocation, reports misuse of timer,
 * counter and subroutine-call instructions, and manages debug steps and breakpoints for the
 * instructions on one ladder screen. Nearly every method walks _screenShapes and casts each entry
 * to Shape or LadderInstruction, so that list must hold only ladder instructions. Operand strings
 * are always parsed the same way: a prefix from GetPrefix, then two digits naming a slot, then the
 * address digits. Shape positions are turned into rung, row and column through the rung manager
 * and matched against the DebugStepInfo entries in m_ListStepInfo, which is how breakpoints and
 * stepping find their shapes. Breakpoint state lives on each instruction in m_bShowBreakPoint,
 * m_bShowStep and m_StepAddress.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        //Function ========================================================
        public bool IsIOAddressValid(string strOperand)
        {
            // Returns whether an operand's address fits the RAM area configured for its prefix.
            // For example, if GetPrefix returns "X" for "X01005", the remainder is "01005": its
            // first two characters give slot 1 and the rest gives address 5. Slot 0 and
            // UPDNCOUNTER are checked against the module header totals, and any other slot against
            // its own entry in _listOfSlotsIoAllocation. A remainder shorter than two characters
            // throws IndexOutOfRangeException, and non-digit text makes Convert.ToInt32 throw
            // FormatException.
            string strPrefix = "";
            string strTemp1 = "";
            string strTemp2 = "";
            int nOperand = 0;
            int nTemp = 0;
            int nAddress, nTotal = 0;

            strPrefix = GetPrefix(strOperand);
            // Removing exactly the prefix length leaves the slot digits at the start of strTemp1.
            strTemp1 = strOperand.Remove(0, strPrefix.Length);
            // Only the first two characters are copied, so a slot number always takes two digits,
            // such as "01" for slot 1.
            for (int i = 0; i < 2; i++)
                strTemp2 += strTemp1[i];

            nOperand = System.Convert.ToInt32(strTemp2);
            // Slot 0 and UPDNCOUNTER share the header-level limits instead of a per-slot entry.
            if (nOperand == 0 || nOperand == UPDNCOUNTER)
            {
                // After the two slot digits, what remains is the address within the area.
                strTemp1 = strTemp1.Remove(0, 2);
                nAddress = System.Convert.ToInt32(strTemp1);

                // Bit prefixes ("X", "Y", "M") are limited to the word count times 16, and word
                // prefixes to the word count itself. For example, intRAM_OffsetXW = 4 allows X
                // addresses 0 to 63 and XW addresses 0 to 3.
                if (strPrefix == "X")
                {
                    // A word count of zero or less means the area does not exist, so every address
                    // with this prefix is rejected.
                    if (_ObjModuleHeaderInfo.intRAM_OffsetXW > 0)
                    {
                        nTotal = (_ObjModuleHeaderInfo.intRAM_OffsetXW) * 16;

                        if (nAddress < nTotal)
                            return true;
                    }
                }
                else if (strPrefix == XW_Prefix)
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetXW > 0)
                    {
                        if (nAddress < _ObjModuleHeaderInfo.intRAM_OffsetXW)
                            return true;
                    }
                }
                else if (strPrefix == "Y")
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetYW > 0)
                    {
                        nTotal = (_ObjModuleHeaderInfo.intRAM_OffsetYW) * 16;

                        if (nAddress < nTotal)
                            return true;
                    }
                }
                else if (strPrefix == YW_Prefix)
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetYW > 0)
                    {
                        if (nAddress < _ObjModuleHeaderInfo.intRAM_OffsetYW)
                            return true;
                    }
                }
                else if (strPrefix == MW_Prefix)
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetMW > 0)
                    {
                        if (nAddress < _ObjModuleHeaderInfo.intRAM_OffsetMW)
                            return true;
                    }
                }
                else if (strPrefix == "M")
                {
                    if (_ObjModuleHeaderInfo.intRAM_OffsetMW > 0)
                    {
                        nTotal = (_ObjModuleHeaderInfo.intRAM_OffsetMW) * 16;

                        if (nAddress < nTotal)
                            return true;
                    }
                }

                // Reached for an unrecognised prefix or for an address at or past the limit.
                return false;
            }
            else
            {
                // Slot numbers run from 1 to intNoModules. A higher number has no slot entry to
                // check.
                if (nOperand > _ObjModuleHeaderInfo.intNoModules)
                    return false;

                strTemp1 = strTemp1.Remove(0, 2);
                nAddress = System.Convert.ToInt32(strTemp1);
                // Slot N is stored at index N-1, so the loop compares nOperand with i + 1. A slot
                // whose intModuleType is zero or less is skipped, so every address on it is
                // rejected.
                for (int i = 0; i < (_ObjModuleHeaderInfo.intNoModules); i++)
                {
                    // _listOfSlotsIoAllocation must hold at least intNoModules entries, or this
                    // index throws.
                    CommonConstants.PlcModuleInfo objSlotsModuleInfo = (CommonConstants.PlcModuleInfo)this._listOfSlotsIoAllocation[i];

                    if (objSlotsModuleInfo.intModuleType > 0)
                    {
                        if (nOperand == (i + 1))
                        {
                            // The X check requires the module to have X coils, but it bounds the
                            // address by the slot's XW word count times 16. For example, 2 words
                            // allow bits 0 to 31.
                            if (strPrefix == "X")
                            {
                                if (objSlotsModuleInfo.intNumberOfXCOils > 0)
                                {
                                    nTotal = objSlotsModuleInfo.intRAM_OffsetXW * 16;

                                    if (nAddress < nTotal)
                                        return true;
                                }
                            }
                            else if (strPrefix == XW_Prefix)
                            {
                                // XW and YW are bounded by the slot's own word counts, MW by its
                                // MW word count, and M by that count times 16.
                                if (objSlotsModuleInfo.intRAM_OffsetXW > 0)
                                {
                                    if (nAddress < objSlotsModuleInfo.intRAM_OffsetXW)
                                        return true;
                                }
                            }
                            else if (strPrefix == "Y")
                            {
                                // Y addresses are bounded by intNumberOfYCOils directly, with no
                                // multiplication by 16: 8 coils allow addresses 0 to 7.
                                if (objSlotsModuleInfo.intNumberOfYCOils > 0)
                                {
                                    if (nAddress < objSlotsModuleInfo.intNumberOfYCOils)
                                        return true;
                                }
                            }
                            else if (strPrefix == YW_Prefix)
                            {
                                if (objSlotsModuleInfo.intRAM_OffsetYW > 0)
                                {
                                    if (nAddress < objSlotsModuleInfo.intRAM_OffsetYW)
                                        return true;
                                }
                            }
                            else if (strPrefix == MW_Prefix)
                            {
                                if (objSlotsModuleInfo.intRAM_OffsetMW > 0)
                                {
                                    if (nAddress < objSlotsModuleInfo.intRAM_OffsetMW)
                                        return true;
                                }
                            }
                            else if (strPrefix == "M")
                            {
                                if (objSlotsModuleInfo.intRAM_OffsetMW > 0)
                                {
                                    nTotal = objSlotsModuleInfo.intRAM_OffsetMW * 16;

                                    if (nAddress < nTotal)
                                        return true;
                                }
                            }
                        }
                    }
                }
                // No enabled slot matched the number, or the address was out of range.
                return false;
            }
        }

        /// <summary>
        /// Decides whether an MW or M operand on an expansion slot may be used for this instruction
        /// and operand position. Move, output, set and reset instructions are always accepted, and
        /// so are slot 0 and UPDNCOUNTER. For other slots, check_operand decides the outcome. When
        /// it flags the position and the slot has an MW area, the result is false. When it does not
        /// flag the position, the result is true. Operands with any other prefix end with false.
        /// </summary>
        public bool IsIOAddressValid_Expansion_MW(string strOperand, InstructionType InstType, int OperandNum)
        {
            // These instruction types return before the operand is parsed, so their operand text
            // is never examined here.
            if (InstType == InstructionType.MoveWord || InstType == InstructionType.MoveDWord ||
                InstType == InstructionType.OUTPUT || InstType == InstructionType.Device_Set ||
                InstType == InstructionType.Device_Reset)
                return true;

            string strPrefix = "";
            string strTemp1 = "";
            string strTemp2 = "";
            int nOperand = 0;
            int nTemp = 0;
            int nAddress, nTotal = 0;

            strPrefix = GetPrefix(strOperand);
            strTemp1 = strOperand.Remove(0, strPrefix.Length);
            for (int i = 0; i < 2; i++)
                strTemp2 += strTemp1[i];

            // Parsed the same way as in IsIOAddressValid: two slot digits follow the prefix.
            nOperand = System.Convert.ToInt32(strTemp2);
            if (nOperand == 0 || nOperand == UPDNCOUNTER)
            {
                return true;
            }
            else
            {
                // A slot number beyond intNoModules is rejected before the address is parsed.
                if (nOperand > _ObjModuleHeaderInfo.intNoModules)
                    return false;

                strTemp1 = strTemp1.Remove(0, 2);
                nAddress = System.Convert.ToInt32(strTemp1);
                for (int i = 0; i < (_ObjModuleHeaderInfo.intNoModules); i++)
                {
                    CommonConstants.PlcModuleInfo objSlotsModuleInfo = (CommonConstants.PlcModuleInfo)this._listOfSlotsIoAllocation[i];

                    if (objSlotsModuleInfo.intModuleType > 0)
                    {
                        if (nOperand == (i + 1))
                        {
                            if (strPrefix == MW_Prefix)
                            {
                                // Example: Addition with OperandNum 2 makes check_operand true, so
                                // an MW operand on a slot with an MW area returns false. With
                                // OperandNum 0, check_operand is false and the operand is
                                // accepted.
                                if (check_operand(InstType, OperandNum))
                                {
                                    // When the slot has no MW area, this branch falls through and
                                    // the method ends with false.
                                    if (objSlotsModuleInfo.intRAM_OffsetMW > 0)
                                        return false;
                                }
                                else
                                    return true;
                            }
                            else if (strPrefix == "M")
                            {
                                // Follows the same decision as for MW, with the address also
                                // compared against nTotal.
                                if (check_operand(InstType, OperandNum))
                                {
                                    if (objSlotsModuleInfo.intRAM_OffsetMW > 0)
                                    {
                                        if (nAddress < nTotal)
                                            return false;
                                    }
                                }
                                else
                                    return true;
                            }
                        }
                    }
                }
                // Reached for prefixes other than MW and M, for disabled or unmatched slots, and
                // for flagged positions on slots without an MW area.
                return false;
            }
        }

        /// <summary>
        /// Returns true only when operandnumber equals the position listed for the instruction
        /// type. For example, Counter is flagged only for operand 0, Addition only for operand 2,
        /// and UploadLoggeddata only for operand 3. Any instruction type not listed, such as
        /// MoveWord, always gives false. Several groups share a position but are kept as separate
        /// cases, and merging them would not change any result.
        /// </summary>
        public bool check_operand(InstructionType InstType, int operandnumber)
        {
            bool result = false;

            switch (InstType)
            {
                case InstructionType.HLine:
                case InstructionType.End:
                case InstructionType.RisingEdge:
                case InstructionType.FallingEdge:
                case InstructionType.ForcedCoil:
                case InstructionType.InverterCoil:
                case InstructionType.PositivePulseCoil:
                case InstructionType.NegativePulseCoil:
                    if (operandnumber == 0)
                        result = true;
                    break;

                case InstructionType.InvTransfer:
                case InstructionType.TableInitialize:
                case InstructionType.TableTransfer:
                case InstructionType.TableInvTransfer:
                    if (operandnumber == 1)
                        result = true;
                    break;

                // DataExchabge is the only type flagged at two positions, 0 and 1.
                case InstructionType.DataExchabge:
                    if ((operandnumber == 0) || (operandnumber == 1))
                        result = true;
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
                    if (operandnumber == 2)
                        result = true;
                    break;

                case InstructionType.Multiplexer:
                case InstructionType.DeMultiplexer:
                    if (operandnumber == 2)
                        result = true;
                    break;

                case InstructionType.Increment:
                case InstructionType.Decrement:
                case InstructionType.ShiftBitLeft:
                case InstructionType.ShiftBitRight:
                case InstructionType.RotateBitLeft:
                case InstructionType.RotateBitRight:
                    if ((operandnumber == 0))
                        result = true;
                    break;

                case InstructionType.ShiftnBitsLeft:
                case InstructionType.ShiftnBitsRight:
                case InstructionType.RotatenBitsLeft:
                case InstructionType.RotatenBitsRight:
                    if ((operandnumber == 1))
                        result = true;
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
                    if ((operandnumber == 1))
                        result = true;
                    break;

                case InstructionType.Register_Set:
                case InstructionType.Register_Reset:
                case InstructionType.Set_Calendar:
                    if ((operandnumber == 0))
                        result = true;
                    break;

                case InstructionType.Encode:
                case InstructionType.Decode:
                case InstructionType.Bit_Count:
                case InstructionType.Calendar_Operation:
                    if ((operandnumber == 1))
                        result = true;
                    break;

                case InstructionType.MAX_VAL:
                case InstructionType.MIN_VAL:
                case InstructionType.AVG_VAL:
                    if ((operandnumber == 1))
                        result = true;
                    break;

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
                    if ((operandnumber == 2))
                        result = true;
                    break;

                case InstructionType.SubroutineCall:
                case InstructionType.For:
                case InstructionType.SubroutineEntry:
                case InstructionType.WatchDogTimerReset:
                case InstructionType.StepSequenceInitialize:
                case InstructionType.StepSequenceInput:
                case InstructionType.StepSequenceOutput:
                    if ((operandnumber == 0))
                        result = true;
                    break;

                case InstructionType.ShiftRegister:
                case InstructionType.ShiftBidirectionalRegister:
                case InstructionType.Flip_Flop:
                    if ((operandnumber == 0))
                        result = true;
                    break;

                case InstructionType.Counter:
                    if ((operandnumber == 0))
                        result = true;
                    break;

                case InstructionType.UploadLoggeddata:
                    if ((operandnumber == 3))
                        result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the two-digit slot number of an operand, parsed exactly as in IsIOAddressValid.
        /// If GetPrefix returns "Y" for "Y12003", the result is 12. Short or non-numeric text
        /// throws in the same way as there.
        /// </summary>
        public int GetSlotNumberForOperand(string strOperand)
        {
            string strPrefix = "";
            string strTemp1 = "";
            string strTemp2 = "";
            strPrefix = GetPrefix(strOperand);
            strTemp1 = strOperand.Remove(0, strPrefix.Length);
            for (int i = 0; i < 2; i++)
                strTemp2 += strTemp1[i];

            return System.Convert.ToInt32(strTemp2);
        }

        /// <summary>
        /// Lets each on-delay, off-delay and single-shot timer append its address data to the
        /// caller's list. The list is not cleared, so entries from earlier calls or other screens
        /// accumulate.
        /// </summary>
        public void checkForUniqueTimerAddress(ref ArrayList arrTimerAddressList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Every shape is cast to LadderInstruction for the type test, and to
                // TimerInstruction only after the test passes.
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.OnDelayTimer
                    || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.OffDelayTimer
                    || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.SingleShotTimer)
                {
                    ((TimerInstruction)_screenShapes[i]).GetTimerInstructionListInfo(ref arrTimerAddressList);
                }
            }
        }

        /// <summary>
        /// Collects counter data the same way, from Counter and UpDownCounter instructions through
        /// GetCounterInstructionListInfo, into the caller's uncleared list.
        /// </summary>
        public void checkForUniqueCounterAddress(ref ArrayList arrCounterAddressList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Counter ||
                    ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.UpDownCounter)
                {
                    ((CounterInstruction)_screenShapes[i]).GetCounterInstructionListInfo(ref arrCounterAddressList);
                }
            }
        }

        /// <summary>
        /// Adds one duplicate-timer-address error when TagAddress is used by more than one timer.
        /// CheckTimerForDuplicateAddress updates TagAddressCount by ref, and the count keeps
        /// growing across shapes and across calls, so callers must reset it before counting a new
        /// address. Only the "T" prefix is checked; any other prefix adds nothing.
        /// </summary>
        public void checkErrorTimerAddress(ref ArrayList arrErrorList, string TagAddress, string Prefix, ref int TagAddressCount)
        {
            // Publishes this screen's rung manager through the static
            // CommonConstants.objRungManager before any rung lookup.
            CommonConstants.objRungManager = objRungManager;
            Point point = new Point();
            int nObjId, nRungNo;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.OnDelayTimer
                    || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.OffDelayTimer
                    || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.SingleShotTimer)
                {
                    // The shape's top-left corner is the point used to find its rung.
                    point.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                    point.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;

                    if (Prefix == "T")
                    {
                        ((TimerInstruction)_screenShapes[i]).CheckTimerForDuplicateAddress(TagAddress, ref TagAddressCount);

                        // The error is attached to the shape at which the count first exceeds 1.
                        // Returning right after it means at most one error is added per call.
                        if (TagAddressCount > 1)
                        {
                            nObjId = (int)((Shape)_screenShapes[i]).ObjectID;
                            // GetRungNo counts from zero, so adding 1 gives the rung number shown
                            // in the error: rung index 0 is reported as "1".
                            nRungNo = objRungManager.GetRungNo(point) + 1;
                            arrErrorList.Add(FillErrorStructure((uint)nObjId, nRungNo.ToString(), BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_DUPLICATE_USE_OF_TIMER_ADDRESS),
                                Convert.ToByte(WarningType.NONE)));

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like checkErrorTimerAddress, but for counters: it checks Counter and UpDownCounter
        /// shapes with prefix "C", calls CheckCounterForDuplicateAddress, and adds the
        /// duplicate-counter error. The same ref-count and one-error-per-call rules apply.
        /// </summary>
        public void checkErrorCounterAddress(ref ArrayList arrErrorList, string TagAddress, string Prefix, ref int TagAddressCount)
        {
            CommonConstants.objRungManager = objRungManager;
            Point point = new Point();
            int nObjId, nRungNo;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Counter
                    || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.UpDownCounter)
                {
                    point.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                    point.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;

                    if (Prefix == "C")
                    {
                        ((CounterInstruction)_screenShapes[i]).CheckCounterForDuplicateAddress(TagAddress, ref TagAddressCount);

                        if (TagAddressCount > 1)
                        {
                            nObjId = (int)((Shape)_screenShapes[i]).ObjectID;
                            // The reported rung is one-based, as in the timer check.
                            nRungNo = objRungManager.GetRungNo(point) + 1;
                            arrErrorList.Add(FillErrorStructure((uint)nObjId, nRungNo.ToString(), BlockName,
                                Convert.ToByte(ErrorType.LADDER_ERROR_DUPLICATE_USE_OF_COUNTER_ADDRESS),
                                Convert.ToByte(WarningType.NONE)));

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the first SubroutineCall found when the block type does not allow it. BlockType
        /// 1 yields LADDER_ERROR_SUB_CALL_USED_MAIN and BlockType 3 yields
        /// LADDER_ERROR_SUB_CALL_USED_TI. For any other BlockType, no error is added and every
        /// shape is scanned.
        /// </summary>
        public void AddError_SubroutineCall(ref ArrayList arrErrorList)
        {
            CommonConstants.objRungManager = objRungManager;
            Point point = new Point();
            int nObjId, nRungNo;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.SubroutineCall)
                {
                    point.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                    point.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;

                    nObjId = (int)((Shape)_screenShapes[i]).ObjectID;
                    nRungNo = objRungManager.GetRungNo(point) + 1;

                    // Each branch returns after adding its error, so at most one error is added
                    // per call however many calls the block holds.
                    if (BlockType == 1)
                    {
                        arrErrorList.Add(FillErrorStructure((uint)nObjId, nRungNo.ToString(), BlockName,
                            Convert.ToByte(ErrorType.LADDER_ERROR_SUB_CALL_USED_MAIN),
                            Convert.ToByte(WarningType.NONE)));
                        return;
                    }
                    else if (BlockType == 3)
                    {
                        arrErrorList.Add(FillErrorStructure((uint)nObjId, nRungNo.ToString(), BlockName,
                            Convert.ToByte(ErrorType.LADDER_ERROR_SUB_CALL_USED_TI),
                            Convert.ToByte(WarningType.NONE)));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Counts timers, counters, pulse coils and contacts, edge detectors and step-sequence
        /// initializations. It does so only when the product ID in CommonConstants.ProductDataInfo
        /// passes one of the three product checks; for any other product the result is 0. Null
        /// entries are skipped, but any other entry must be a LadderInstruction.
        /// </summary>
        public int GetSpecialInstructionCount()
        {
            Shape tempShape = null;
            int nCount = 0;

            if (CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductDataInfo.iProductID))
            {
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    tempShape = (Shape)_screenShapes[i];
                    if (tempShape != null)
                    {
                        if (((LadderInstruction)tempShape).InstType == InstructionType.StepSequenceInitialize ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.OnDelayTimer ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.OffDelayTimer ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.SingleShotTimer ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.PositivePulseCoil ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.NegativePulseCoil ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.PositivePulseContact ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.NegativePulseContact ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.FallingEdge ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.RisingEdge ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.UpDownCounter ||
                            ((LadderInstruction)tempShape).InstType == InstructionType.Counter)
                            ++nCount;
                    }
                }
            }

            return nCount;
        }

        /// <summary>
        /// Appends one FindInfo to objList for each instruction whose Find_In_Instruction accepts
        /// the search text and flags; the matching rules live in that method. The list is not
        /// cleared first, so results add to whatever the caller passed in.
        /// </summary>
        public void FindIn_Instruction(string strFind, uint flags, ref ArrayList objList)
        {
            int nCount = _screenShapes.Count;

            Point point = new Point();
            int nRungNo = 0;
            int nLineNumber = 0;

            for (int i = 0; i < nCount; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).Find_In_Instruction(strFind, flags))
                {
                    CommonConstants.FindInfo objinfo = new CommonConstants.FindInfo();
                    point = ((Shape)_screenShapes[i]).ShapeTL;
                    // Moving the point down by one places it inside the shape rather than on its
                    // top edge before the rung and line lookup.
                    point.Y += 1;

                    // This search uses m_Obj_RungManager, while the other methods here use
                    // objRungManager.
                    nRungNo = m_Obj_RungManager.GetRungNo(point);
                    nLineNumber = m_Obj_RungManager.GetLineNumber(nRungNo, point);

                    objinfo.ObjectID = ((Shape)_screenShapes[i]).ObjectID;
                    // The rung is stored one-based, while GetLineNumber above receives the
                    // zero-based rung.
                    objinfo.RungNo = nRungNo + 1;
                    objinfo.BlockName = BlockName;
                    objinfo.InstName = (((LadderInstruction)_screenShapes[i]).InstType).ToString();
                    objinfo.LineNo = nLineNumber;
                    objList.Add(objinfo);
                }
            }
        }

        /// <summary>
        /// When exactly one shape is selected, finds the debug step at the same rung, row and
        /// column. It copies that step into objInfo with a one-based StepNo and the shape's
        /// ObjectID. It returns false for no selection, several selections, a negative index or no
        /// matching step, and objInfo is left unchanged then.
        /// </summary>
        public bool GetDedugStepInfo(ref CommonConstants.DebugStepInfo objInfo)
        {
            int nRow = 0;
            int nColumn = 0;
            int nRung = 0;

            Shape tempShape = null;

            if (SelectedShapes.Count == 1)
            {
                int nIndex = (int)SelectedShapes[0];
                if (nIndex < 0)
                    return false;

                tempShape = (Shape)_screenShapes[nIndex];
                if (tempShape != null)
                {
                    int nCount = 0;

                    CommonConstants.DebugStepInfo objStepInfo = new CommonConstants.DebugStepInfo();

                    // Offsetting the corner by 2 in both directions puts the lookup point inside
                    // the shape.
                    Point pt = new Point(tempShape.ShapeTL.X + 2, tempShape.ShapeTL.Y + 2);
                    nRung = objRungManager.GetRungNumber(pt) + 1;

                    // GetRungNumber counts from zero, so the +1 above is undone to index
                    // ListRungInfo.
                    int nRungTop = ((RungInfo)objRungManager.ListRungInfo[nRung - 1]).m_rect_RungArea.Top;

                    // Example: ShapeTL.X = 150 and CellWidth = 50 give column 150/50 - 1 = 2.
                    // ShapeTL.Y = 260, a rung top of 200 and CellHeight = 30 give row 60/30 = 2.
                    // Integer division drops any remainder. These formulas must match the ones in
                    // GetNextStepObjectID, because both methods locate the same steps.
                    nColumn = ((tempShape.ShapeTL.X) / objRungManager.CellWidth) - 1;
                    nRow = ((tempShape.ShapeTL.Y - nRungTop) / objRungManager.CellHeight);

                    for (int i = 0; i < m_ListStepInfo.Count; i++)
                    {
                        // nCount always equals i + 1, so StepNo is the entry's one-based position
                        // in m_ListStepInfo.
                        nCount = nCount + 1;
                        objStepInfo = (CommonConstants.DebugStepInfo)m_ListStepInfo[i];
                        // Steps are matched by rung first, then by row and column, and the first
                        // matching entry is returned.
                        if (objStepInfo.runNo == nRung)
                        {
                            if (objStepInfo.Row == nRow && objStepInfo.Column == nColumn)
                            {
                                objInfo = objStepInfo;
                                objInfo.StepNo = nCount;
                                objInfo.ObjectID = tempShape.ObjectID;
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Applies breakpoint data to every shape with the given ObjectID. Type 0 sets the
        /// breakpoint flag and the step address. Type 1 only records the address, and only on
        /// shapes that do not already show a breakpoint, so an existing breakpoint's address is
        /// kept. Any other type value changes nothing.
        /// </summary>
        public void SetBreakPointInfo(uint ObjectID, int type, bool breakPoint, bool Step, long address)
        {
            int _TotalShapesCount = _screenShapes.Count;
            Shape tempShape = null;

            // for selected
            if (type == 0)
            {
                for (int i = 0; i < _TotalShapesCount; i++)
                {
                    tempShape = (Shape)_screenShapes[i];
                    if (tempShape.ObjectID == ObjectID)
                    {
                        ((LadderInstruction)tempShape).m_bShowBreakPoint = breakPoint;
                        ((LadderInstruction)tempShape).m_StepAddress = address;
                    }
                }
            }
            // for previous
            else if (type == 1)
            {
                for (int i = 0; i < _TotalShapesCount; i++)
                {
                    tempShape = (Shape)_screenShapes[i];
                    if (tempShape.ObjectID == ObjectID)
                    {
                        if (!((LadderInstruction)tempShape).m_bShowBreakPoint)
                            ((LadderInstruction)tempShape).m_StepAddress = address;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the step address of the first shape, in _screenShapes order, that shows a
        /// breakpoint. When none does, stepAddres is left unchanged and the result is false.
        /// </summary>
        public bool GetBreakPointInfo(ref long stepAddres)
        {
            int _ShapesTotal = _screenShapes.Count;
            Shape tempShape = null;

            for (int i = 0; i < _ShapesTotal; i++)
            {
                tempShape = (Shape)_screenShapes[i];
                if (((LadderInstruction)tempShape).m_bShowBreakPoint)
                {
                    stepAddres = ((LadderInstruction)tempShape).m_StepAddress;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Type 0 clears only the breakpoint flags. Type 1 also zeroes each step address and clears
        /// the step flag. Any other value changes nothing, although the loop still visits every
        /// shape.
        /// </summary>
        public void ResetBreakPointInfo(int type)
        {
            int nTotalShapes = _screenShapes.Count;
            Shape tempShape = null;

            for (int i = 0; i < nTotalShapes; i++)
            {
                tempShape = (Shape)_screenShapes[i];
                // for selected
                if (type == 0)
                {
                    ((LadderInstruction)tempShape).m_bShowBreakPoint = false;
                }
                else if (type == 1)
                {
                    ((LadderInstruction)tempShape).m_bShowBreakPoint = false;
                    ((LadderInstruction)tempShape).m_StepAddress = 0;
                    ((LadderInstruction)tempShape).m_bShowStep = false;
                }
            }
        }

        /// <summary>
        /// Hands the tag address and its new value to every instruction's RefreshStepValue, which
        /// decides whether the tag concerns it.
        /// </summary>
        public void Refresh_LadderInstruction_Step(int Type, string TagAddress, double NewTagValue, Rectangle rectClient)
        {
            Shape tempShape = null;
            string strText = "";

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                tempShape = (Shape)_screenShapes[i];
                ((LadderInstruction)tempShape).RefreshStepValue(TagAddress, NewTagValue);
            }
        }

        /// <summary>
        /// Counts the shapes showing a breakpoint. GetBreakPointInfo and GetBreakPointList use the
        /// same flag.
        /// </summary>
        public int GetBreakPointCount()
        {
            int _ShapesTotal = _screenShapes.Count;
            Shape tempShape = null;

            int nCount = 0;
            for (int i = 0; i < _ShapesTotal; i++)
            {
                tempShape = (Shape)_screenShapes[i];
                if (((LadderInstruction)tempShape).m_bShowBreakPoint)
                {
                    nCount++;
                }
            }

            return nCount;
        }

        /// <summary>
        /// Sets the breakpoint and step flags on the first shape with the given ID and stops there,
        /// so a later shape with the same ID keeps its flags. ObjectID is uint and objectID is int,
        /// so C# compares them as long, and a negative objectID never matches.
        /// </summary>
        public void ModifyBreakPoint(int objectID, bool shBreak, bool shStep)
        {
            int _ShapesTotal = _screenShapes.Count;
            Shape tempShape = null;

            uint nCount = 0;
            for (int i = 0; i < _ShapesTotal; i++)
            {
                tempShape = (Shape)_screenShapes[i];
                if (tempShape.ObjectID == objectID)
                {
                    ((LadderInstruction)tempShape).m_bShowBreakPoint = shBreak;
                    ((LadderInstruction)tempShape).m_bShowStep = shStep;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns true only when a single selected shape, at a non-negative index, shows a
        /// breakpoint.
        /// </summary>
        public bool IsBreakPointDefined()
        {
            Shape tempShape = null;

            if (SelectedShapes.Count == 1)
            {
                int nIndex = (int)SelectedShapes[0];
                if (nIndex < 0)
                    return false;

                tempShape = (Shape)_screenShapes[nIndex];
                if (tempShape != null)
                {
                    if (((LadderInstruction)tempShape).m_bShowBreakPoint)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Appends every breakpoint on this screen to objList, then sorts the whole list by
        /// ascending StepAddress, including entries that were already there. Every existing entry
        /// must be a BreakPointInfo, or the cast in the sort throws.
        /// </summary>
        public void GetBreakPointList(ref  ArrayList objList)
        {
            int _ShapesTotal = _screenShapes.Count;
            Shape tempShape = null;

            int nCount = 0;
            for (int i = 0; i < _ShapesTotal; i++)
            {
                tempShape = (Shape)_screenShapes[i];
                if (((LadderInstruction)tempShape).m_bShowBreakPoint)
                {
                    CommonConstants.BreakPointInfo objectinfo = new CommonConstants.BreakPointInfo();
                    objectinfo.ObjectID = tempShape.ObjectID;
                    objectinfo.StepAddress = ((LadderInstruction)tempShape).m_StepAddress;
                    objectinfo.ScreenNumber = this.ScreenNumber;

                    objList.Add(objectinfo);
                }
            }

            CommonConstants.BreakPointInfo objectinfo1;
            // Exchange sort: each position i is swapped with any later entry that has a smaller
            // address. Example: addresses 30, 10, 20 become 10, 30, 20 at i = 0, then 10, 20, 30
            // at i = 1. Equal addresses are never swapped with each other, yet their relative
            // order can still change, so the sort is not stable.
            for (int i = 0; i < objList.Count; i++)
            {
                for (int j = i + 1; j < objList.Count; j++)
                {
                    if (((CommonConstants.BreakPointInfo)objList[j]).StepAddress < ((CommonConstants.BreakPointInfo)objList[i]).StepAddress)
                    {
                        objectinfo1 = (CommonConstants.BreakPointInfo)objList[i];
                        objList[i] = objList[j];
                        objList[j] = objectinfo1;

                    }
                }
            }
        }

        /// <summary>
        /// Finds the debug step that follows StepAddress in m_ListStepInfo, then the shape drawn at
        /// that step's rung, row and column. NextStepAddr is written as soon as a successor entry
        /// is found, even when no shape sits at its position and the method returns false. ID is
        /// written only on success.
        /// </summary>
        public bool GetNextStepObjectID(long StepAddress, ref int ID, ref long NextStepAddr)
        {
            CommonConstants.DebugStepInfo objStepInfo = new CommonConstants.DebugStepInfo();
            long nAddress = 0;
            bool bValid = false;

            for (int i = 0; i < m_ListStepInfo.Count; i++)
            {
                // An entry whose address matches but is last in the list has no successor, so the
                // scan continues, looking for a later entry with the same address.
                if (((CommonConstants.DebugStepInfo)m_ListStepInfo[i]).startAddress == StepAddress)
                {
                    int nNext = i + 1;
                    if (nNext < m_ListStepInfo.Count)
                    {
                        objStepInfo = (CommonConstants.DebugStepInfo)m_ListStepInfo[nNext];
                        NextStepAddr = objStepInfo.startAddress;
                        bValid = true;
                        break;
                    }
                }
            }

            if (bValid)
            {
                int nCount = _screenShapes.Count;
                Shape tempShape = null;
                int nIndex = 0;
                for (int i = 0; i < nCount; i++)
                {
                    tempShape = (Shape)_screenShapes[i];
                    if (tempShape != null)
                    {
                        int nRung = 0, nRow = 0, nColumn = 0, nTop = 0;

                        // Uses the same rung, row and column formulas as GetDedugStepInfo. They
                        // must stay identical so that both methods agree on positions.
                        Point pt = new Point(tempShape.ShapeTL.X + 2, tempShape.ShapeTL.Y + 2);
                        nRung = objRungManager.GetRungNumber(pt) + 1;

                        int nRungTop = ((RungInfo)objRungManager.ListRungInfo[nRung - 1]).m_rect_RungArea.Top;

                        nColumn = ((tempShape.ShapeTL.X) / objRungManager.CellWidth) - 1;
                        nRow = ((tempShape.ShapeTL.Y - nRungTop) / objRungManager.CellHeight);

                        // The first shape at the successor's cell is returned; later shapes at the
                        // same cell are not considered.
                        if (objStepInfo.runNo == nRung)
                        {
                            if (objStepInfo.Row == nRow && objStepInfo.Column == nColumn)
                            {
                                ID = (int)tempShape.ObjectID;
                                return (true);
                            }
                        }
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// Clears only the breakpoint flags. Step addresses and step flags stay as they are, unlike
        /// ResetBreakPointInfo with type 1.
        /// </summary>
        public void RemoveAllBreakPoints()
        {
            int _ShapesTotal = _screenShapes.Count;
            Shape tempShape = null;

            int nCount = 0;
            for (int i = 0; i < _ShapesTotal; i++)
            {
                tempShape = (Shape)_screenShapes[i];
                ((LadderInstruction)tempShape).m_bShowBreakPoint = false;
            }
        }

        /// <summary>
        /// Converts this screen's ladder for the product DestID. First, each instruction updates
        /// its tag references from lstConvertAppTagId, given the block name, one-based rung and
        /// line. Then instructions the destination cannot hold are removed: EXPONENTIAL unless one
        /// of its product checks passes, REAL_PID when DestID is one of the listed IDs or passes
        /// IsProductCompatibleWith4020, and DIRECT_IO unless the product has local I/O or an
        /// expansion port or is a PLC.
        /// </summary>
        public void Conversion_UpdateTagInfo_Ladder(List<int> lstConvertAppTagId, int SourceID, int DestID)
        {
            Shape tempShape = null;
            string strText = "";
            Point point = new Point();
            int n, nnn, nnnn;
            for (n = 0; n < _screenShapes.Count; n++)
            {
                tempShape = (Shape)_screenShapes[n];
                // The offset of 2 makes the rung and line lookup use a point inside the shape.
                point.X = tempShape.ShapeTL.X + 2;
                point.Y = tempShape.ShapeTL.Y + 2;
                int nRung = objRungManager.GetRungNumber(point);
                int nLine = objRungManager.GetLineNumber(nRung, point);
                ((LadderInstruction)tempShape).Conversion_UpdateTagInfo(lstConvertAppTagId, BlockName, nRung + 1, nLine);
            }

            int nObjID = 0;
            ArrayList arrShapesToDelete = new ArrayList();
            // IDs are collected in a separate pass, so no shape is removed while _screenShapes is
            // being scanned by index.
            for (n = 0; n < _screenShapes.Count; n++)
            {
                tempShape = (Shape)_screenShapes[n];
                nObjID = (int)tempShape.ObjectID;
                // An empty branch below means the instruction is kept.
                if (((LadderInstruction)tempShape).InstType == InstructionType.EXPONENTIAL)
                {
                    if (CommonConstants.IsProductSupportedFP4035(DestID) || CommonConstants.IsProductSupportedFP4057(DestID) ||
                        CommonConstants.IsProductSupportedFP5043(DestID) || CommonConstants.IsProductSupportedFP5070(DestID) ||
                        CommonConstants.IsProductSupportedFP5121(DestID) || CommonConstants.IsProductMXSpecialCase_OldModel(DestID))
                    {

                    }
                    else
                    {
                        arrShapesToDelete.Add(nObjID);
                    }
                }
                else if (((LadderInstruction)tempShape).InstType == InstructionType.REAL_PID)
                {
                    // Unlike the other two cases, here the listed conditions decide removal rather
                    // than retention.
                    if (DestID == 914  || DestID == 942  || DestID == 931  ||
                        DestID == 1211 || DestID == 1212 || DestID == 1621 ||
                        DestID == 1200 || DestID == 1209 || DestID == 1210 ||
                        DestID == 1908 || DestID == 1532 || DestID == 1531 ||
                        DestID == 1613 || DestID == 1612 ||
                        CommonConstants.IsProductCompatibleWith4020(DestID))
                    {
                        arrShapesToDelete.Add(nObjID);
                    }
                }
                else if (((LadderInstruction)tempShape).InstType == InstructionType.DIRECT_IO)
                {
                    if (CommonConstants.IsProductSupports_LocalIO(DestID) || CommonConstants.IsProductSupports_ExpansionPort(DestID) || CommonConstants.IsProductPLC(DestID))
                    {

                    }
                    else
                    {
                        arrShapesToDelete.Add(nObjID);
                    }
                }
            }

            // Each deletion looks the shape up by ObjectID instead of a saved index, because every
            // RemoveAt shifts the indexes of the shapes after it.
            for (n = 0; n < arrShapesToDelete.Count; n++)
            {
                nnn = 0;
                nnn = (int)arrShapesToDelete[n];

                for (nnnn = 0; nnnn < _screenShapes.Count; nnnn++)
                {
                    tempShape = (Shape)_screenShapes[nnnn];

                    if (tempShape.ObjectID == nnn)
                    {
                        _screenShapes.RemoveAt(nnnn);
                        // Only the first shape with that ID is removed.
                        break;
                    }
                }
            }

            // This flag is set on every call, whether or not any shape was removed.
            m_bCompileLadder = true;
        }

        /// <summary>
        /// Writes this screen's ladder data to fStreamTemp through WriteLadderScreenInfo. Any
        /// exception is caught, a message box shows the resource string strTempBin1, and the method
        /// returns false; the exception itself is discarded.
        /// </summary>
        public bool PreapareLadderDataToWrite(short ProductID, NodeManager objNodeManager, TagManager objTagManager, FileStream fStreamTemp)
        {
            try
            {
                this.WriteLadderScreenInfo(fStreamTemp, ProductID, objNodeManager, objTagManager);
            }
            catch (Exception)
            {
                MesgBox msg = new MesgBox();
                MessageBox.Show(msg.MesgBoxResourceManager.GetString("strTempBin1"), "Error");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps an instruction category number to the drawing object for its shape. An unknown
        /// category shows the resource message strInvalidInstn and returns NOOBJECT, so callers get
        /// NOOBJECT rather than an exception.
        /// </summary>
        public DrawingObjects GetShapeID_FromInstructionID(int InstID)
        {
            DrawingObjects obj;

            switch (InstID)
            {
                case (int)CommonConstants.InstructionCategory.BACBIT: // Bit
                    obj = DrawingObjects.BIT_INSTRUCTION; break;

                case (int)CommonConstants.InstructionCategory.COUNTER://Counter
                    obj = DrawingObjects.COUNTER_INSTRUCTION; break;

                case (int)CommonConstants.InstructionCategory.TIMERS:  //Timer
                    obj = DrawingObjects.TIMER_INSTRUCTION; break;

                case (int)CommonConstants.InstructionCategory.DATATRANS://Data Transfer
                    obj = DrawingObjects.DATA_TRANSFER; break;

                case (int)CommonConstants.InstructionCategory.MULTPLEXR: //Multiplexer
                    obj = DrawingObjects.MULTIPLEXER; break;

                case (int)CommonConstants.InstructionCategory.MATHMTIC: //Math
                    obj = DrawingObjects.MATH; break;

                case (int)CommonConstants.InstructionCategory.SFTBIT:  // Shift Bit
                    obj = DrawingObjects.SHIFT_BIT; break;

                case (int)CommonConstants.InstructionCategory.SFTMBIT: // Shift M bit
                    obj = DrawingObjects.SHIFT_MBITS; break;

                case (int)CommonConstants.InstructionCategory.SFTREG: // shift register
                    obj = DrawingObjects.SHIFT_REG; break;

                case (int)CommonConstants.InstructionCategory.CMPINST: // compare
                    obj = DrawingObjects.COMPARE_INSTRUCTION; break;

                case (int)CommonConstants.InstructionCategory.PRGCTL: //pgrm ctrl
                    obj = DrawingObjects.PROGRAMCONTROL_INSTRUCTION; break;

                case (int)CommonConstants.InstructionCategory.DATACNVSN:// data conv
                    obj = DrawingObjects.DATA_CONVERSION; break;

                case (int)CommonConstants.InstructionCategory.DATAPRCS: //data proc
                    obj = DrawingObjects.DATA_PROCESSING; break;

                case (int)CommonConstants.InstructionCategory.FUNCTIONS: // func
                    obj = DrawingObjects.FUNCTIONS; break;

                case (int)CommonConstants.InstructionCategory.FLIPFLOP: // flip flop
                    obj = DrawingObjects.FLIP_FLOP_INSTRUCTION; break;

                case (int)CommonConstants.InstructionCategory.UPLOADLOGGEDDATA: // upload log data
                    obj = DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION; break;

                case (int)CommonConstants.InstructionCategory.FLOAT_DATACNVSN:  // float data conv
                    obj = DrawingObjects.FLOAT_DATA_CONVERSION; break;

                case (int)CommonConstants.InstructionCategory.LOGICALCNVSN:// logantilog
                    obj = DrawingObjects.LOGANTILOG; break;

                case (int)CommonConstants.InstructionCategory.BLOCK_COPY:// block copy
                    obj = DrawingObjects.BLOCK_COPY; break;
                    
                default:
                    {
                        MesgBox msg = new MesgBox();
                        MessageBox.Show(msg.MesgBoxResourceManager.GetString("strInvalidInstn"));
                        obj = DrawingObjects.NOOBJECT;
                        break;
                    }
            }

            return obj;
        }
    }
}
