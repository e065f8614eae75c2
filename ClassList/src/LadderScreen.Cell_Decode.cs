/*
 * Turns one cell of a rung's compilation grid into PLC program output, in one of two passes chosen
 * by CalculateSize_flag. The listing pass writes mnemonic text to file_obj and counts bytes and
 * instructions, while the binary pass writes opcodes, constant words and RAM addresses to
 * m_file_ladderdownload and records a debug step for each instruction it emits. Parallel branches
 * are handled by pairing forward and back links through the CFRF and CBRB stacks. A forward link
 * saves the current result to a TR register, and a back link reloads it, recursively decodes the
 * branch row, and merges the two results with ORLD. State such as m_COL, m_ROW, ForwardLinkCount,
 * b_recursionflag, m_b_parallelop and the FOR/NEXT, JCS/JCR and step-sequence tables lives in
 * instance fields, so the result depends on the order in which cells are visited. Most instruction
 * kinds go to CreateLadderDownloadInfo_ helpers, each given a mnemonic string and a matching
 * opcode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ExpansionConfiguration;



namespace ClassList
{
    public partial class LadderScreen : Screen
    {

        /// <summary>
        /// Decodes one ladder cell and, through back links, the parallel branch that closes at it.
        /// When CalculateSize_flag is true it writes opcodes and RAM addresses to
        /// m_file_ladderdownload. When it is false it writes the text listing to file_obj and adds
        /// to m_i_ProgramSize and m_i_TotalInstruction. The skip tables for FOR/NEXT and JCS/JCR
        /// are filled in the listing pass and read back in the binary pass, so the listing pass has
        /// to run first over the same cells.
        /// </summary>
        public void Cell_Decode(int l_Row, int l_Col, int l_RungNumber, bool CalculateSize_flag)
        {
            // Every recursive call for a branch passes the same l_RungNumber, so the whole branch
            // walk shares this one CompilationRungInfo grid. The cells it reads are never modified
            // here.
            CompilationRungInfo l_CompilationWrite = null;

            // Each rung has its own compilation grid, indexed by row and column. l_RungNumber must
            // be a valid index into m_listCompilationRungInfo.
            l_CompilationWrite = (CompilationRungInfo)m_listCompilationRungInfo[l_RungNumber];

            // Only the JumpControlSet case uses this buffer. The array created here is replaced by
            // the one GetWord returns before any byte is written.
            byte[] l_Tempbytes = new byte[4];
            // l_Operand1 holds the full operand text of a cell, l_Operand2 its prefix, and
            // l_ExtractOperand what follows the prefix. Several cases reparse into these same
            // variables for other cells or for saved step inputs, so their values are only
            // meaningful right after they are set.
            string l_Operand1 = string.Empty;
            string l_Operand2 = string.Empty;
            string l_ExtractOperand = string.Empty;
            // Holds the result of GetDataType_Compare for the compare and math cases. It is reset
            // to 0 for each cell with an instruction.
            Int32 l_DataType_In = 0;

            // Each emitting branch of the binary pass creates a new DebugStepInfo. runNo is
            // l_RungNumber + 1, so debug records use 1-based rung numbers: rung index 0 is stored
            // as 1.
            CommonConstants.DebugStepInfo l_DebugStepInfo;

            // Filled only when this cell has a back link. It gives the grid row whose cells make
            // up the branch being closed.
            int l_Bk_End_Position = 0;
            // A copy of the popped forward column, used as the loop start when the branch is
            // walked. The field Pop_FW_Col can change during the recursive calls inside that loop.
            int l_Fw_Col = 0;

            // Used only by DIRECT_IO, to hold the two characters that are parsed as the module
            // number.
            string str1 = string.Empty;



            // A forward link opens a parallel branch. Its cell position goes on the CFRF stack so
            // the matching back link can pop it later. ForwardLinkCount is the nesting depth of
            // open branches, and it also serves as the TR register index.
            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].FW_Link != 0)
            {
                // Nesting example: two forward links that are open at once raise the depth to 2.
                // The inner branch therefore stores its result in TR1 and the outer one in TR0.
                ForwardLinkCount++;
                // The push happens for every forward link, including one in column 0 that emits no
                // OUT TR. This keeps each later back link's Pop_CFRF paired with a push.
                Push_CFRF(l_Row, l_Col);

                // OUT TR is emitted only for a branch that opens after column 0. It is skipped for
                // the first cell of a recursive branch walk, where b_recursionflag is false, and
                // when m_b_parallelop is false. It stores the current result in TR number depth-1
                // so the back link can reload it with LD TR. Example: at the first branch
                // ForwardLinkCount becomes 1, so the result is stored in TR0.
                if (l_Col != 0 && b_recursionflag == true)
                {
                    // This method sets m_b_parallelop to true after the check in every call, so
                    // the value can be false here only when it was set false outside this method
                    // before the call.
                    if (m_b_parallelop == true)
                    {
                        // In the binary pass this writes the OUT opcode followed by the address of
                        // TR register ForwardLinkCount-1.
                        if (CalculateSize_flag == true)
                        {
                            // The OUT opcode is followed by the TR address. m_str_opcode is set to
                            // strTR before the address helpers run, the same way the operand cases
                            // set it to the operand prefix.
                            SetTwoByte(OUT);
                            m_str_opcode = strTR;
                            // GetStartingAddr selects the TR area. CalculateRAMAddr then takes the
                            // register index as a decimal string, so with ForwardLinkCount 2 it
                            // receives "1".
                            GetStartingAddr(strTR);
                            CalculateRAMAddr((ForwardLinkCount - 1).ToString());
                        }
                        else
                        {
                            // In the listing pass this writes an "OUT TR n" line and counts it as
                            // 6 bytes and one instruction.
                            file_obj.Write(strOUTTR);
                            // The register index is written right after the strOUTTR text on the
                            // same listing line. For example, at depth 1 the index written is 0.
                            file_obj.WriteLine(ForwardLinkCount - 1);
                            m_i_ProgramSize += 6;
                            m_i_TotalInstruction += 1;
                        }
                    }
                }
            }

            // This is set after the link check, so from here on every later forward link in the
            // walk will emit its OUT TR.
            m_b_parallelop = true;


            // InstructuonType -1 marks a cell with no instruction, for example a pure link cell.
            // The link handling before and after this block still runs for such cells.
            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].InstructuonType != -1)
            {
                // The operand variables are cleared at the start of each cell, so values parsed
                // for a previous cell or a saved step input do not carry over into this one.
                l_Operand1 = "";
                l_Operand2 = "";
                l_ExtractOperand = "";
                l_DataType_In = 0;
                // This is the raw operand text stored in the grid cell. The cases below pass it
                // unchanged to the single-cell helpers and write it into the listing.
                l_Operand1 = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand;

                // The operand is split into a prefix from GetPrefix and the remainder. The prefix
                // chooses the memory area in GetStartingAddr, and the remainder is the offset
                // given to CalculateRAMAddr. m_str_opcode keeps the prefix for those calls. An
                // empty operand leaves all three as empty strings.
                if (l_Operand1 != string.Empty)
                {
                    // GetPrefix must return a leading part of l_Operand1. Remove(0, length) then
                    // drops that many characters, so if GetPrefix returned "B" for "B12" the
                    // remainder would be "12".
                    l_Operand2 = GetPrefix(l_Operand1);
                    // The address helpers read m_str_opcode. It is set here so that any case that
                    // calls GetStartingAddr and CalculateRAMAddr with this cell's prefix sees a
                    // matching value.
                    m_str_opcode = l_Operand2;
                    l_ExtractOperand = l_Operand1.Remove(0, l_Operand2.Length);
                }

                // An instruction type without a case here emits nothing in either pass. The back
                // link handling after the switch still runs for that cell.
                switch (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].InstructuonType)
                {
                    // NO is a normally open contact. The column decides between a load form and an
                    // AND form. For example, a NO contact in column 0 gives LD, and the same
                    // contact in column 3 gives AND.
                    case (int)InstructionType.NO:

                        // A contact in column 0 starts a new logic chain, so it becomes LD or
                        // LDNOT. Any later contact is ANDed into the chain.
                        if (l_Col == 0)
                        {
                            // The single-cell helper receives both the mnemonic and the opcode and
                            // handles both passes, so the text and the binary forms come from one
                            // call.
                            CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_Operand1, strLD, LD, l_RungNumber, l_Row, l_Col);

                            // A cell marked "MCS" gets an extra dummy contact after its load
                            // instruction.
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant_String == "MCS")
                            {
                                // The dummy contact follows LD in the output, and each pass writes
                                // it to that pass's own destination.
                                CreateLadderDownloadInfo_DummyContact(CalculateSize_flag, "", "", DUMMYCONTACT);
                            }
                        }
                        else
                            CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_Operand1, strAND, AND, l_RungNumber, l_Row, l_Col);
                        break;
                    // NC follows the same rule as NO with the inverted forms: LDNOT in column 0
                    // and ANDNOT elsewhere, including the extra dummy contact for an "MCS" cell.
                    case (int)InstructionType.NC:
                        if (l_Col == 0)
                        {
                            CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_Operand1, strLDNOT, LDNOT, l_RungNumber, l_Row, l_Col);

                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant_String == "MCS")
                            {
                                CreateLadderDownloadInfo_DummyContact(CalculateSize_flag, "", "", DUMMYCONTACT);
                            }
                        }
                        else
                            CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_Operand1, strANDNOT, ANDNOT, l_RungNumber, l_Row, l_Col);
                        break;
                    // Unlike contacts, coils do not depend on the column. OUTPUT and InverterCoil
                    // always go through the single-cell helper with the cell's operand.
                    case (int)InstructionType.OUTPUT: CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_Operand1, strOUT, OUT, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.InverterCoil: CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_Operand1, strINVERTERCOIL, INVERTERCOIL, l_RungNumber, l_Row, l_Col); break;
                    // In the binary pass a debug step records the file position before the opcode,
                    // so the debugger can map a byte offset back to the rung, row and column. The
                    // same pattern repeats in the cases below.
                    case (int)InstructionType.Inveter:
                        // Inveter carries no operand in the binary output, only its opcode. The
                        // listing still prints the cell's Operand text after the mnemonic.
                        if (CalculateSize_flag == true)
                        {
                            l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                            l_DebugStepInfo.runNo = l_RungNumber + 1;
                            l_DebugStepInfo.Row = l_Row;
                            l_DebugStepInfo.Column = l_Col;
                            l_DebugStepInfo.Operand = "";
                            // The position is read before SetTwoByte, so startAddress is the
                            // offset of the first byte of the INVERTER opcode.
                            l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                            m_ListStepInfo.Add(l_DebugStepInfo);

                            SetTwoByte(INVERTER);
                        }
                        else
                        {
                            file_obj.Write(strINVERTER);
                            file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                            // 2 bytes matches the single two-byte opcode that the binary branch
                            // writes for this cell.
                            m_i_ProgramSize += 2;
                            m_i_TotalInstruction += 1;
                        }
                        break;
                    // Rising and falling edges pass Leading_Trailing_Count to the edge helper,
                    // which decides from it what the cell contributes.
                    case (int)InstructionType.RisingEdge:CreateLadderDownloadInfo_EdgeInstruction(CalculateSize_flag, l_Operand1, strRISINGEDGE, RISINGEDGE,
                        l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.FallingEdge: CreateLadderDownloadInfo_EdgeInstruction(CalculateSize_flag, l_Operand1, strFALLINGEDGE, FALLINGEDGE,
                        l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count, l_RungNumber, l_Row, l_Col); break;
                    // Pulse contacts and pulse coils share the contact helper. Only the mnemonic
                    // and the opcode differ between the four cases, and each passes its
                    // Leading_Trailing_Count.
                    case (int)InstructionType.PositivePulseContact: CreateLadderDownloadInfo_ContactInstruction(CalculateSize_flag, l_Operand1, strPOSITIVEPULSECONTACT,
                        POSITIVEPULSECONTACT, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.NegativePulseContact: CreateLadderDownloadInfo_ContactInstruction(CalculateSize_flag, l_Operand1, strNEGATIVEPULSECONTACT,
                        NEGATIVEPULSECONTACT, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.PositivePulseCoil: CreateLadderDownloadInfo_ContactInstruction(CalculateSize_flag, l_Operand1, strPOSITIVEPULSECOIL,
                        POSITIVEPULSECOIL, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.NegativePulseCoil: CreateLadderDownloadInfo_ContactInstruction(CalculateSize_flag, l_Operand1, strNEGATIVEPULSECOIL,
                        NEGATIVEPULSECOIL, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count, l_RungNumber, l_Row, l_Col); break;
                    // Leading_Trailing_Count controls how much of the counter gets written. A
                    // value of 0 writes the opcode and its debug step. Any value except -1 writes
                    // the operand address. Any value other than 0 and -1 also writes
                    // SourceTagIndex and the count itself.
                    case (int)InstructionType.Counter:

                        // A counter can occupy several grid cells. Each cell is decoded by this
                        // case, and the count tells the cell's role.
                        if (CalculateSize_flag == true)
                        {
                            // Only the cell whose count is 0 writes the opcode and a debug step,
                            // so the counter gets one COUNTER opcode no matter how many of its
                            // cells are decoded.
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count == 0)
                            {
                                l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                l_DebugStepInfo.runNo = l_RungNumber + 1;
                                l_DebugStepInfo.Row = l_Row;
                                l_DebugStepInfo.Column = l_Col;
                                l_DebugStepInfo.Operand = "";
                                l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                m_ListStepInfo.Add(l_DebugStepInfo);

                                SetTwoByte(COUNTER);
                            }

                            // A count of -1 writes nothing in the binary pass. Counts of 0 and
                            // above each write the address of this cell's operand.
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count != -1)
                            {
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);
                            }
                            // For example, a cell with count 5 writes only its address and then
                            // the SourceTagIndex and 5 as two-byte words. A cell with count 0
                            // writes the opcode and an address.
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count != 0 && l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count != -1)
                            {
                                SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex);
                                SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count);
                            }
                        }
                        else
                        {
                            // The listing line is written for every counter cell, whatever its
                            // count. Size and the instruction count are added only at count 0.
                            file_obj.Write(strCOUNTER);
                            file_obj.Write(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                            file_obj.Write(",");
                            // The listing pairs this cell's operand with the operand of the next
                            // cell, so column l_Col+1 must exist in the grid.
                            file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand);

                            // The size is added once per counter, so a counter spread over several
                            // cells counts as one instruction in m_i_TotalInstruction.
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count == 0)
                            {
                                // The INVERTERCOIL opcode constant is added here as the byte size
                                // of the instruction. Only the cell with count 0 adds size and an
                                // instruction.
                                m_i_ProgramSize += INVERTERCOIL;
                                // Counts one instruction per counter, matching the single COUNTER
                                // opcode that the binary pass writes.
                                m_i_TotalInstruction += 1;
                            }

                            // m_COL moves past the extra columns that the counter block occupies.
                            m_COL = m_COL + 2;
                        }
                        break;
                    // The up/down counter emits one opcode and one address. The listing counts
                    // this as 4 bytes.
                    case (int)InstructionType.UpDownCounter:

                        if (CalculateSize_flag == true)
                        {
                            // Only operands with the "C" prefix emit anything. Other prefixes
                            // produce no bytes and no listing line.
                            if (l_Operand2 == "C" && l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count != -1)
                            {
                                l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                l_DebugStepInfo.runNo = l_RungNumber + 1;
                                l_DebugStepInfo.Row = l_Row;
                                l_DebugStepInfo.Column = l_Col;
                                l_DebugStepInfo.Operand = "";
                                l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                m_ListStepInfo.Add(l_DebugStepInfo);
                                // A debug step, the opcode and then the operand address are
                                // written in that order. This is the whole binary form of the
                                // up/down counter.
                                SetTwoByte(UPDNCOUNTER);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);
                            }
                        }
                        else
                        {
                            // An operand whose prefix is not "C" writes no listing line, adds no
                            // size and leaves m_COL unchanged.
                            if (l_Operand2 == "C")
                            {
                                file_obj.Write(strUPDNCOUNTER);
                                file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                                m_i_ProgramSize += 4;
                                m_i_TotalInstruction += 1;

                                // m_COL moves two columns past this cell's block, the same step
                                // used by Counter, Flip_Flop and the shift registers.
                                m_COL = m_COL + 2;

                            }
                        }
                        break;
                    // The flip-flop is encoded as an opcode followed by the address of its
                    // operand. The listing counts this as 6 bytes.
                    case (int)InstructionType.Flip_Flop:
                        if (CalculateSize_flag == true)
                        {
                            // Only operands with the prefixes B, Y or S are encoded. Both passes
                            // use the same test, so size and bytes stay in step.
                            if (l_Operand2 == "B" || l_Operand2 == "Y" || l_Operand2 == "S")
                            {
                                l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                l_DebugStepInfo.runNo = l_RungNumber + 1;
                                l_DebugStepInfo.Row = l_Row;
                                l_DebugStepInfo.Column = l_Col;
                                l_DebugStepInfo.Operand = "";
                                l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                m_ListStepInfo.Add(l_DebugStepInfo);
                                // The FLIPFLOP opcode goes out first, then GetStartingAddr and
                                // CalculateRAMAddr write the operand's address.
                                SetTwoByte(FLIPFLOP);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);
                            }
                        }
                        else
                        {
                            // For a prefix outside B, Y and S, nothing is written, no size is
                            // counted, and m_COL is not moved.
                            if (l_Operand2 == "B" || l_Operand2 == "Y" || l_Operand2 == "S")
                            {
                                file_obj.Write(strFLIPFLOP);
                                file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                                m_i_ProgramSize += 6;
                                m_i_TotalInstruction += 1;

                                m_COL = m_COL + 2;

                            }
                        }
                        break;
                    // Prefixes Y, B, S and M are accepted. Any other prefix skips the instruction
                    // in both passes, with no size, no bytes and no column move.
                    case (int)InstructionType.ShiftRegister:
                        if (CalculateSize_flag == true)
                        {
                            // After the address comes a two-byte TableSize word. Together with the
                            // opcode this matches the 8 bytes counted in the listing pass.
                            if (l_Operand2 == "Y" || l_Operand2 == "B" || l_Operand2 == "S" || l_Operand2 == "M")
                            {
                                l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                l_DebugStepInfo.runNo = l_RungNumber + 1;
                                l_DebugStepInfo.Row = l_Row;
                                l_DebugStepInfo.Column = l_Col;
                                l_DebugStepInfo.Operand = "";
                                l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                m_ListStepInfo.Add(l_DebugStepInfo);
                                SetTwoByte(SHIFTREGISTER);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);
                                // TableSize comes from the grid cell and is written after the
                                // address as the last field of the instruction.
                                SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].TableSize);
                            }
                        }
                        else
                        {
                            if (l_Operand2 == "Y" || l_Operand2 == "B" || l_Operand2 == "S" || l_Operand2 == "M")
                            {
                                file_obj.Write(strSHIFTREGISTER);
                                file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                                // 8 bytes are counted for the opcode, the address and the
                                // TableSize word.
                                m_i_ProgramSize += 8;
                                m_i_TotalInstruction += 1;

                                m_COL = m_COL + 2;

                            }
                        }
                        break;
                    // The bidirectional shift register has the same layout as ShiftRegister:
                    // opcode, address, then TableSize. It accepts the same four prefixes and is
                    // counted as 8 bytes.
                    case (int)InstructionType.ShiftBidirectionalRegister:
                        if (CalculateSize_flag == true)
                        {
                            if (l_Operand2 == "Y" || l_Operand2 == "B" || l_Operand2 == "S" || l_Operand2 == "M")
                            {
                                l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                l_DebugStepInfo.runNo = l_RungNumber + 1;
                                l_DebugStepInfo.Row = l_Row;
                                l_DebugStepInfo.Column = l_Col;
                                l_DebugStepInfo.Operand = "";
                                l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                m_ListStepInfo.Add(l_DebugStepInfo);
                                // Only the opcode differs from the ShiftRegister case. The address
                                // and TableSize are written the same way.
                                SetTwoByte(BIDIRECTIONALSHIFTREGISTER);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);
                                SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].TableSize);
                            }
                        }
                        else
                        {
                            if (l_Operand2 == "Y" || l_Operand2 == "B" || l_Operand2 == "S" || l_Operand2 == "M")
                            {
                                file_obj.Write(strBIDIRECTIONALSHIFTREGISTER);
                                file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                                // The size matches ShiftRegister because the binary layout is the
                                // same.
                                m_i_ProgramSize += 8;
                                m_i_TotalInstruction += 1;

                                m_COL = m_COL + 2;

                            }
                        }
                        break;
                    // IsOprandPresent guards emission in both passes. When it is false the cell
                    // adds no bytes and no listing line, which keeps the computed size equal to
                    // what is written.
                    case (int)InstructionType.OnDelayTimer: if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Timer(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strONTIMER, ONTIMER, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.OffDelayTimer: if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Timer(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strOFFTIMER, OFFTIMER, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.SingleShotTimer: if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Timer(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSSTIMER, SSTIMER, l_RungNumber, l_Row, l_Col); break;
                    // Each compare instruction picks its opcode from the data type. FLOAT uses the
                    // float helper, DOUBLEWORD uses the doubleword helper, and WORD and
                    // UNSIGNEDWORD share the word helper with signed and unsigned opcodes.
                    case (int)InstructionType.Greaterthan:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {

                            // The FLOAT check comes first. Other datatypes go through
                            // GetDataType_Compare, and a result other than WORD, DOUBLEWORD or
                            // UNSIGNEDWORD emits nothing.
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_CompareFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANFLOAT, GREATERTHANFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                // Datatype and ByteFormat are both passed in, so two cells with
                                // the same Datatype can map to different compare types when their
                                // ByteFormat differs.
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                // For example, a result of WORD selects GREATERTHANSIGNEDWORD and
                                // a result of UNSIGNEDWORD selects GREATERTHANUNSIGNEDWORD, both
                                // through the word compare helper.
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANSIGNEDWORD, GREATERTHANSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_CompareDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANSIGNEDDOUBLEWORD, GREATERTHANSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.UNSIGNEDWORD)//Unsigned Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANUNSIGNEDWORD, GREATERTHANUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                    // Greater-or-equal follows the same FLOAT, WORD, DOUBLEWORD and UNSIGNEDWORD
                    // selection as Greaterthan, using its own opcodes.
                    case (int)InstructionType.Greaterthanorequal:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {

                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_CompareFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANOREQUALFLOAT, GREATERTHANOREQUALFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANOREQUALSIGNEDWORD, GREATERTHANOREQUALSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_CompareDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANOREQUALSIGNEDDOUBLEWORD, GREATERTHANOREQUALSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.UNSIGNEDWORD)//Unsigned Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strGREATERTHANOREQUALUNSIGNEDWORD, GREATERTHANOREQUALUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                    // Equal uses the same datatype selection as the other compares. A datatype
                    // that matches none of the branches emits nothing.
                    case (int)InstructionType.Equal:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_CompareFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strEQUALFLOAT, EQUALFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strEQUALSIGNEDWORD, EQUALSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_CompareDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strEQUALSIGNEDDOUBLEWORD, EQUALSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.UNSIGNEDWORD)//Unsigned Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strEQUALUNSIGNEDWORD, EQUALUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;

                    // NotEqual uses the same four-way selection, with the NOTEQUAL opcodes.
                    case (int)InstructionType.NotEqual:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_CompareFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strNOTEQUALFLOAT, NOTEQUALFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strNOTEQUALSIGNEDWORD, NOTEQUALSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_CompareDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strNOTEQUALSIGNEDDOUBLEWORD, NOTEQUALSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.UNSIGNEDWORD)//Unsigned Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strNOTEQUALUNSIGNEDWORD, NOTEQUALUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                    // Lessthan follows the same selection pattern as the other compare cases.
                    case (int)InstructionType.Lessthan:
                         if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_CompareFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLESSTHANFLOAT, LESSTHANFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLESSTHANSIGNEDWORD, LESSTHANSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_CompareDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLESSTHANSIGNEDDOUBLEWORD, LESSTHANSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.UNSIGNEDWORD)//Unsigned Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row , l_Col, l_RungNumber, strLESSTHANUNSIGNEDWORD, LESSTHANUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                    // Lessthanorequal follows the same selection pattern, with the LESSTHANOREQUAL
                    // opcodes.
                    case (int)InstructionType.Lessthanorequal:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_CompareFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLESSTHANOREQUALFLOAT, LESSTHANOREQUALFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLESSTHANOREQUALSIGNEDWORD, LESSTHANOREQUALSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_CompareDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLESSTHANOREQUALSIGNEDDOUBLEWORD, LESSTHANOREQUALSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.UNSIGNEDWORD)//Unsigned Type
                                    CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLESSTHANOREQUALUNSIGNEDWORD, LESSTHANOREQUALUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
 
                    // The subroutine call is written as its opcode followed by Constant as a
                    // two-byte word. The listing counts this as 4 bytes.
                    case (int)InstructionType.SubroutineCall:

                        // A Constant of 0 emits no call in either pass.
                        if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant != 0)
                        {
                            if (CalculateSize_flag == true)
                            {
                                l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                l_DebugStepInfo.runNo = l_RungNumber + 1;
                                l_DebugStepInfo.Row = l_Row;
                                l_DebugStepInfo.Column = l_Col;
                                l_DebugStepInfo.Operand = "";
                                l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                m_ListStepInfo.Add(l_DebugStepInfo);
                                SetTwoByte(SUBROUTINECALL);
                                // Constant is written directly as the call target word.
                                SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant);
                            }
                            else
                            {
                                file_obj.Write(strSUBROUTINECALL);
                                file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant.ToString());
                                m_i_ProgramSize += 4;
                                m_i_TotalInstruction += 1;

                                // The call moves m_COL by one column, unlike the two-column moves
                                // of the counter and register blocks.
                                m_COL = m_COL + 1;

                            }
                        }
                        break;

                    // Return and End use the helper overload without an operand or position, so
                    // their output is just the mnemonic and the opcode.
                    case (int)InstructionType.Return: CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strSUBROUTINERET, SUBROUTINERET); break;
                    case (int)InstructionType.End:CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strEND, END); break;
                    case (int)InstructionType.For:
                        // FOR goes through the Shift helper with the cell's Operand and
                        // SourceTagIndex. In the binary pass the count word is appended after
                        // whatever that helper writes.
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Shift(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand,  l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex, strFOR, FOR, l_RungNumber, l_Row, l_Col);

                        // The listing pass records the program size, rung and instruction count at
                        // the FOR cell. NEXT measures its skip from these values.
                        if (CalculateSize_flag == false)
                        {
                            // This is read after the helper call above, so FOR_SkipBytes already
                            // includes any size that the helper added for this FOR cell.
                            FOR_SkipBytes = m_i_ProgramSize;
                            FOR_SkipRung = l_RungNumber;
                            // The table has one entry per rung, so a later FOR in the same rung
                            // overwrites the instruction count stored for an earlier one.
                            Arr_FOR_TotalInstructionAll[l_RungNumber] = m_i_TotalInstruction;
                        }
                        else
                        {
                            // The binary pass writes an instruction count word. It is
                            // Arr_FOR_TotalInstruction minus the count recorded for this rung at
                            // FOR. Example: 57 - 50 gives a word of 7.
                            if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            {
                                // Arr_FOR_TotalInstruction is only read in this method. The
                                // difference is stored in m_i_For_TotalInstruction before it is
                                // written.
                                m_i_For_TotalInstruction = Arr_FOR_TotalInstruction[l_RungNumber] - Arr_FOR_TotalInstructionAll[l_RungNumber];
                                SetTwoByte(m_i_For_TotalInstruction);
                            }
                        }

                        break;

                    case (int)InstructionType.Next:

                        // The helper writes the NEXT mnemonic and opcode first. The skip words
                        // below follow that opcode in the binary output.
                        CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strNEXT, NEXT);

                        if (CalculateSize_flag == true)
                        {
                            l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                            l_DebugStepInfo.runNo = l_RungNumber + 1;
                            l_DebugStepInfo.Row = l_Row;
                            l_DebugStepInfo.Column = l_Col;
                            l_DebugStepInfo.Operand = "";
                            l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                            // This step is recorded after the helper has written the NEXT opcode,
                            // so startAddress points at the first skip word.
                            m_ListStepInfo.Add(l_DebugStepInfo);

                            // The binary pass reads the skip values that the listing pass stored
                            // under the same NEXT_CNT index. Both passes must reach the NEXT cells
                            // in the same order for these indexes to match.
                            SetTwoByte(Arr_NEXTINFO_SkipBytes[NEXT_CNT]);
                            // The skip byte count goes first and the rung difference second. The
                            // post-increment moves NEXT_CNT to the next pair, matching the listing
                            // pass, which also advances NEXT_CNT once per NEXT.
                            SetTwoByte(Arr_NEXTINFO_SkipRung[NEXT_CNT++]);
                        }
                        else
                        {
                            int l_For_TotalInstruction;

                            l_For_TotalInstruction = 0;

                            // This is the program size at the NEXT cell, measured before NEXT's
                            // own 6 bytes are added below.
                            NEXT_SkipBytes = m_i_ProgramSize;
                            l_For_TotalInstruction = NEXT_SkipBytes;
                            NEXT_SkipRung = l_RungNumber;

                            // The skip is the byte distance from FOR to NEXT plus 2 bytes for each
                            // rung crossed. Example: FOR at size 100 in rung 3 and NEXT at size
                            // 140 in rung 5 give 40 + 2*2 = 44.
                            NEXT_SkipRung = NEXT_SkipRung - FOR_SkipRung;
                            // This is the byte distance. NEXT_SkipRung now holds the rung
                            // difference, which is needed to add the 2 bytes per rung on the next
                            // line.
                            l_For_TotalInstruction = l_For_TotalInstruction - FOR_SkipBytes;
                            l_For_TotalInstruction = l_For_TotalInstruction + (NEXT_SkipRung * 2);

                            // When FOR wrote its extra count word, the skip grows by 2 and the
                            // rung difference by 1. In the example above this gives 46 and 3.
                            if (Arr_FOR_TotalInstruction[FOR_SkipRung] - Arr_FOR_TotalInstructionAll[FOR_SkipRung] != 0)
                            {
                                // The 2 bytes added here match the count word that the binary pass
                                // writes after FOR when the difference is not zero.
                                l_For_TotalInstruction = l_For_TotalInstruction + 2;
                                NEXT_SkipRung = NEXT_SkipRung + 1;
                                // NEXT counts as 6 bytes on both branches.
                                m_i_ProgramSize += 6;
                            }
                            else
                                m_i_ProgramSize += 6;

                            // The finished values are stored under the current NEXT_CNT, which is
                            // then advanced. The binary pass reads them back under the same index.
                            Arr_NEXTINFO_SkipBytes[NEXT_CNT] = l_For_TotalInstruction;
                            Arr_NEXTINFO_SkipRung[NEXT_CNT++] = NEXT_SkipRung;
                        }

                        // This WriteLine runs in both passes.
                        file_obj.WriteLine();

                        break;

                    // MoveWord goes through the word compare helper, so it is written by the same
                    // routine as a signed word compare, with the MOVEWORD opcode.
                    case (int)InstructionType.MoveWord:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Compare(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMOVEWORD, MOVEWORD, l_RungNumber, l_Row, l_Col);
                        break;

                    // The doubleword move has its own helper, and runs only when IsOprandPresent
                    // accepts the cell's prefix and SourceTagIndex.
                    case (int)InstructionType.MoveDWord:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MoveDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMOVEDWORD, MOVEDWORD, l_RungNumber, l_Row, l_Col);
                        break;

                    // Data exchange and invert transfer share the InvertTransfer helper, with
                    // their own mnemonic and opcode.
                    case (int)InstructionType.DataExchabge:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_InvertTransfer(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDATAXCHG, DATAXCHG, l_RungNumber, l_Row, l_Col);
                        break;

                    case (int)InstructionType.InvTransfer:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_InvertTransfer(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strINVERTTRANSFER, INVERTTRANSFER, l_RungNumber, l_Row, l_Col);
                        break;

                    // TableInitialize has its own helper. A cell that fails the operand check
                    // writes nothing.
                    case (int)InstructionType.TableInitialize:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_TableInitialize(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTABLEINITIALIZE, TABLEINITIALIZE, l_RungNumber, l_Row, l_Col);
                        break;

                    // TableTransfer uses the TableInvert helper. Encode, Decode and
                    // TableInvTransfer use it too.
                    case (int)InstructionType.TableTransfer:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_TableInvert(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTABLETRANSFER, TABLETRANSFER, l_RungNumber, l_Row, l_Col);
                        break;

                    case (int)InstructionType.Block_Copy:

                        // Block copy checks only that the operand text is not empty, not
                        // IsOprandPresent, so any non-empty operand reaches the helper.
                        if (l_Operand1.Length >0)
                            CreateLadderDownloadInfo_BlockCopy(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strBlockCopy, BLOCKCOPY, l_RungNumber, l_Row, l_Col);
                        break;

                    case (int)InstructionType.TableInvTransfer:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_TableInvert(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTABLEINVERTTRANSFER, TABLEINVERTTRANSFER, l_RungNumber, l_Row, l_Col);
                        break;

                    // Multiplexer and demultiplexer each have their own helper. Both require
                    // IsOprandPresent to pass.
                    case (int)InstructionType.Multiplexer:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Multiplexer(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMUX, MUX, l_RungNumber, l_Row, l_Col);
                        break;

                    case (int)InstructionType.DeMultiplexer:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_DeMultiplexer(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDMUX, DMUX, l_RungNumber, l_Row, l_Col);
                        break;

                    // Addition supports FLOAT, WORD and DOUBLEWORD. An UNSIGNEDWORD result from
                    // GetDataType_Compare matches no branch here and emits nothing.
                    case (int)InstructionType.Addition:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_MathFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strADDFLOAT, ADDFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strADDSIGNEDWORD, ADDSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_MathDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strADDSIGNEDDOUBLEWORD, ADDSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                    // Subtraction has the same three choices as Addition: float, signed word or
                    // signed doubleword.
                    case (int)InstructionType.Subtraction:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_MathFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSUBFLOAT, SUBFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSUBSIGNEDWORD, SUBSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.DOUBLEWORD)//Long Type
                                    CreateLadderDownloadInfo_MathDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSUBSIGNEDDOUBLEWORD, SUBSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;

                    // Multiplication handles FLOAT through the float helper. The two word forms
                    // are picked as noted below.
                    case (int)InstructionType.Multiplication:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_MathFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMULFLOAT, MULFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                l_DataType_In = GetDataType_Compare(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].ByteFormat);
                                // Only UNSIGNEDWORD and WORD emit a multiply. Other types write
                                // nothing here.
                                if (l_DataType_In == (int)EnumDataType.UNSIGNEDWORD)
                                    CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMULUNSIGNEDWORD, MULUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                                else if (l_DataType_In == (int)EnumDataType.WORD)//Signed Type
                                    CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMULSIGNEDWORD, MULSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                    // Division chooses from the raw Datatype, not from GetDataType_Compare, so
                    // ByteFormat has no effect on which opcode is used.
                    case (int)InstructionType.Division:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            // The datatype selects the division opcode. UNSIGNEDBYTE gives
                            // unsigned word, BYTE gives signed word, FLOAT gives float, and any
                            // other datatype emits nothing.
                            if(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.UNSIGNEDBYTE)
                                CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDIVUNSIGNEDWORD, DIVUNSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            else if(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.BYTE)
                                CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDIVSIGNEDWORD, DIVSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                            else if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_MathFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDIVFLOAT, DIVFLOAT, l_RungNumber, l_Row, l_Col);
                        }
                        break;

                    // The doubleword division always uses the unsigned doubleword opcode, whatever
                    // the cell's Datatype.
                    case (int)InstructionType.Division_DoubleWord:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MathDoubleWord(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDIVUNSIGNEDDOUBLEWORD, DIVUNSIGNEDDOUBLEWORD, l_RungNumber, l_Row, l_Col);
                        break;
                    // Add with carry is written with the word math helper and a signed word
                    // opcode.
                    case (int)InstructionType.AddC:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strADDCARRYSIGNEDWORD, ADDCARRYSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                        break;
                    // Subtract with carry mirrors AddC, using the SUBCARRYSIGNEDWORD opcode.
                    case (int)InstructionType.SubC:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSUBCARRYSIGNEDWORD, SUBCARRYSIGNEDWORD, l_RungNumber, l_Row, l_Col);
                        break;
                    // Increment and decrement use the Shift helper, which takes the operand text
                    // and SourceTagIndex rather than the cell position.
                    case (int)InstructionType.Increment:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Shift(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex, strINCREMENT, INCREMENT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Decrement:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Shift(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex, strDECREMENT, DECREMENT, l_RungNumber, l_Row, l_Col);
                        break;
                    // Logical AND, OR and EXOR are encoded through the word math helper. Only the
                    // mnemonic and the opcode differ between them.
                    case (int)InstructionType.AND:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLOGICAND, LOGICAND, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.OR:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strOR, OR, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.EXOR:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strEXOR, EXOR, l_RungNumber, l_Row, l_Col);
                        break;
                    // Single-bit shifts and rotates use the Shift helper. The n-bit forms use
                    // MBits, which takes the cell position.
                    case (int)InstructionType.ShiftBitLeft:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Shift(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex, strSHIFTBITLEFT, SHIFTBITLEFT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.ShiftBitRight:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Shift(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex, strSHIFTBITRIGHT, SHIFTBITRIGHT, l_RungNumber, l_Row, l_Col);
                        break;
                    // ShiftnBitsLeft goes through the MBits helper, which is given the row and
                    // column so it can read the cell itself.
                    case (int)InstructionType.ShiftnBitsLeft:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MBits(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSHIFTNBITLEFT, SHIFTNBITLEFT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.ShiftnBitsRight:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MBits(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSHIFTNBITRIGHT, SHIFTNBITRIGHT, l_RungNumber, l_Row, l_Col);
                        break;

                    // RotateBitLeft uses the same Shift helper as the single-bit shifts, with its
                    // own opcode.
                    case (int)InstructionType.RotateBitLeft:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Shift(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex, strROTATEBITLEFT, ROTATEBITLEFT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.RotateBitRight:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Shift(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex, strROTATEBITRIGHT, ROTATEBITRIGHT, l_RungNumber, l_Row, l_Col);
                        break;
                    // The n-bit rotates mirror the n-bit shifts and use the MBits helper.
                    case (int)InstructionType.RotatenBitsLeft:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MBits(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strROTATENBITLEFT, ROTATENBITLEFT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.RotatenBitsRight:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MBits(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strROTATENBITRIGHT, ROTATENBITRIGHT, l_RungNumber, l_Row, l_Col);
                        break;
                    // Hex to ASCII, ASCII to hex, two's complement, seven-segment, absolute value,
                    // binary, BCD, bit count and calendar operation all share the Conversion
                    // helper.
                    case (int)InstructionType.HEX_ASCII:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strHEX_ASCII, HEX_ASCII, l_RungNumber, l_Row, l_Col);
                        break;
                    // Pack and unpack have their own helper, separate from the other conversions.
                    case (int)InstructionType.PACK:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionPackUnpack(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strPACK, PACK, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.UNPACK:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionPackUnpack(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strUNPACK, UNPACK, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.ASCII_HEX:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strASCII_HEX, ASCII_HEX, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Seconds_Complement:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTWOSCOMPLEMENT, TWOSCOMPLEMENT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Seven_Seg_Decode:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSEVENSEGMENT, SEVENSEGMENT, l_RungNumber, l_Row, l_Col);
                        break;
                    // The doubleword two's complement has a dedicated helper, apart from the word
                    // form in Seconds_Complement.
                    case (int)InstructionType.DWord_Seconds_Complement:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_DWord_Twos_Complement(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTWOSCOMPLEMENTDWORD, TWOSCOMPLEMENTDWORD, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.ABSValue:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strABSOLUTEVALUE, ABSOLUTEVALUE, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.ASCII_Conversion:
                        // The guard here is a non-empty Constant_String rather than
                        // IsOprandPresent.
                        if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant_String != string.Empty)
                            CreateLadderDownloadInfo_ASCIIConversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strASCIICONVERSION, ASCIICONVERSION, l_RungNumber, l_Row, l_Col);
                        break;

                    case (int)InstructionType.Binary_Conversion:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strBINARYCONVERSION, BINARYCONVERSION, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.BCD_Conversion:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strBCDCONVERSION, BCDCONVERSION, l_RungNumber, l_Row, l_Col);
                        break;
                    // Integer/float conversions and the float math functions (logs, antilogs,
                    // square root, sine, cosine, tangent) all share the ConversionFloat helper.
                    case (int)InstructionType.INTEGER_TO_FLOAT:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strINT_FLOAT, INT_FLOAT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.FLOAT_TO_INTEGER:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strFLOAT_INT, FLOAT_INT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.LOG10:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLOG10, LOG10, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.LOGe:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLOGe, LOGe, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.ANTILOG10:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strANTILOG10, ANTILOG10, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.ANTILOGe:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strANTILOGe, ANTILOGe, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.SQRT:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strSQUAREROOT, SQUAREROOT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.SIN:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTRIGONOMETRICSIN, TRIGONOMETRICSIN, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.COS:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTRIGONOMETRICCOS, TRIGONOMETRICCOS, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.TAN:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_ConversionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strTRIGONOMETRICTAN, TRIGONOMETRICTAN, l_RungNumber, l_Row, l_Col);
                        break;
                    // Because the file_obj.WriteLine after the helper runs in both passes,
                    // file_obj must be writable during the binary pass as well.
                    case (int)InstructionType.Set_Carry: CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strSETCARRY, SETCARRY);
                        file_obj.WriteLine(); break;
                    case (int)InstructionType.Reset_Carry: CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strRESETCARRY, RESETCARRY);
                        file_obj.WriteLine(); break;
                    // Device set and reset use the operand form of the single-cell helper with
                    // SETCOIL and RESETCOIL opcodes.
                    case (int)InstructionType.Device_Set:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, strSETCOIL, SETCOIL, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Device_Reset:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, strRESETCOIL, RESETCOIL, l_RungNumber, l_Row, l_Col);
                        break;
                    // Register set, register reset and Set_Calendar use the register-address
                    // variant of the single-cell helper.
                    case (int)InstructionType.Register_Set:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_SingleCell_RegisterAddress(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, strSETREGISTER, SETREGISTER, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Register_Reset:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_SingleCell_RegisterAddress(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, strRESETREGISTER, RESETREGISTER, l_RungNumber, l_Row, l_Col);
                        break;
                    // Encode and Decode are written with the TableInvert helper.
                    case (int)InstructionType.Encode:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_TableInvert(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strENCODE, ENCODE, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Decode:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_TableInvert(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDECODE, DECODE, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Bit_Count:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strBITCOUNT, BITCOUNT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Set_Calendar:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_SingleCell_RegisterAddress(CalculateSize_flag, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand, strSETCALENDER, SETCALENDER, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.Calendar_Operation:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Conversion(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strCALENDEROPERATION, CALENDEROPERATION, l_RungNumber, l_Row, l_Col);
                        break;
                    // Moving average, digital filter, the three PID variants, the data module read
                    // and write, and two of the function generator forms share the Functions
                    // helper.
                    case (int)InstructionType.MOV_AVG:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMOVINGAVG, MOVINGAVG, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.DIGITAL_FILTER:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strDIGITALFILTER, DIGITALFILTER, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.REAL_PID:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strPREDERIVATIVEPID, PREDERIVATIVEPID, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.REAL_PID1:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strPREDERIVATIVEPID1, PREDERIVATIVEPID1, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.REAL_PID2:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strPREDERIVATIVEPID2, PREDERIVATIVEPID2, l_RungNumber, l_Row, l_Col);
                        break;
                    // The function generator uses the float helper for FLOAT. For other types,
                    // BYTE selects FUNCGENRATOR and UNSIGNEDBYTE selects FGUNSIGNEWORD, and any
                    // other datatype emits nothing.
                    case (int)InstructionType.FUNCTN_GENERATOR:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                CreateLadderDownloadInfo_FunctionFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strFGFLOAT, FGFLOAT, l_RungNumber, l_Row, l_Col);
                            else
                            {
                                if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.BYTE)
                                    CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strFUNCGENRATOR, FUNCGENRATOR, l_RungNumber, l_Row, l_Col);
                                else if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.UNSIGNEDBYTE)
                                    CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strFGUNSIGNEDWORD, FGUNSIGNEWORD, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                    // Lower and upper limits go through the word math helper.
                    case (int)InstructionType.LOW_LIMIT:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strLOWERLIMIT, LOWERLIMIT, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.UPP_LIMIT:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Math(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strUPPERLIMIT, UPPERLIMIT, l_RungNumber, l_Row, l_Col);
                        break;
                    // Max, min and average use the MaxMinAvg helper, each with its own opcode.
                    case (int)InstructionType.MAX_VAL:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MaxMinAvg(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMAXVALUE, MAXVALUE, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.MIN_VAL:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MaxMinAvg(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strMINVALUE, MINVALUE, l_RungNumber, l_Row, l_Col);
                        break;
                    case (int)InstructionType.AVG_VAL:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_MaxMinAvg(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strAVGVALUE, AVGVALUE, l_RungNumber, l_Row, l_Col);
                        break;
                    // Enable and disable interrupt have no operand. Their extra WriteLine runs in
                    // both passes, like Set_Carry.
                    case (int)InstructionType.EnableInterrupt:
                        CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strEI, EI);
                        file_obj.WriteLine();
                        break;
                    case (int)InstructionType.DisableInterrupt:
                        CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strDI, DI);
                        file_obj.WriteLine();
                        break;
                    // The watchdog reset writes its opcode and then TableSize as a two-byte word.
                    // The listing counts this as 4 bytes.
                    case (int)InstructionType.WatchDogTimerReset:
                        if (CalculateSize_flag == true)
                        {
                            l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                            l_DebugStepInfo.runNo = l_RungNumber + 1;
                            l_DebugStepInfo.Row = l_Row;
                            l_DebugStepInfo.Column = l_Col;
                            l_DebugStepInfo.Operand = "";
                            l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                            m_ListStepInfo.Add(l_DebugStepInfo);
                            SetTwoByte(WDT);
                            SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].TableSize);
                        }
                        else
                        {
                            file_obj.Write(strWDT);
                            file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].TableSize);
                            m_i_ProgramSize += 4;
                            m_i_TotalInstruction += 1;
                        }
                        break;
                    // MCS and MCR are written by the single-cell helper without an operand, each
                    // followed by a blank listing line in both passes.
                    case (int)InstructionType.MasterControlSet:
                        CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strMCS, MCS);
                        file_obj.WriteLine();
                        break;

                    case (int)InstructionType.MasterControlReset:
                        CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strMCR, MCR);
                        file_obj.WriteLine();
                        break;
                    // JCS emits its opcode through the helper. The binary pass then adds the skip
                    // fields that were computed at the matching JCR.
                    case (int)InstructionType.JumpControlSet:

                        CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strJCS, JCS);

                        // The listing pass records the size and rung at the JCS cell, in
                        // JCR_SkipBytes and JCR_SkipRung. JCR uses these to compute the skip.
                        if (CalculateSize_flag == false)
                        {
                            // JCR_SkipBytes is taken after the helper call, so it includes any
                            // size that the helper added for JCS.
                            JCR_SkipBytes = m_i_ProgramSize;
                            JCR_SkipRung = l_RungNumber;
                        }
                        else
                        {
                            // The skip is read at this JCS rung, where the listing pass stored it
                            // at the matching JCR cell. The binary pass writes the four bytes from
                            // GetWord and then the rung difference as a two-byte word.
                            l_Tempbytes = CommonConstants.GetWord(Arr_JCSINFO_SkipBytes[l_RungNumber]);

                            // The bytes are written in the order GetWord returns them, from index
                            // 0 to index 3.
                            m_file_ladderdownload.WriteByte(l_Tempbytes[0]);
                            m_file_ladderdownload.WriteByte(l_Tempbytes[1]);
                            m_file_ladderdownload.WriteByte(l_Tempbytes[2]);
                            m_file_ladderdownload.WriteByte(l_Tempbytes[3]);

                            // The rung difference follows as a two-byte word, completing the
                            // fields after the JCS opcode.
                            SetTwoByte(Arr_JCSINFO_SkipRung[l_RungNumber]);
                        }

                        file_obj.WriteLine();

                        break;

                    // JCR emits its opcode through the helper. Its skip calculation runs only in
                    // the listing pass.
                    case (int)InstructionType.JumpControlReset:
                        CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strJCR, JCR);

                        if (CalculateSize_flag == false)
                        {
                            // The 6 bytes for JCR are added before the distance is taken, so the
                            // skip includes the JCR instruction.
                            m_i_ProgramSize = m_i_ProgramSize + 6;
                            // The post-JCR size is first copied into JCS_SkipBytes and then turned
                            // into the distance below.
                            JCS_SkipBytes = m_i_ProgramSize;
                            JCS_SkipRung = l_RungNumber;

                            // temp_jcs_rung_num records the JCR rung. It is not read in this
                            // method.
                            temp_jcs_rung_num = l_RungNumber;

                            // Skip = size after JCR - size at JCS - 8 + 2 per rung crossed + 2.
                            // Example: JCS at 200 in rung 2 and JCR ending at 256 in rung 4 give
                            // 256-200-8 = 48, then 48 + 4 + 2 = 54.
                            JCS_SkipBytes = JCS_SkipBytes - JCR_SkipBytes - 8;

                            // The rung difference is computed separately because it is both added
                            // into the byte skip and stored on its own.
                            JCS_SkipRung = JCS_SkipRung - JCR_SkipRung;

                            // Each rung crossed adds 2 bytes. With 2 rungs crossed, 4 is added,
                            // plus the fixed 2.
                            JCS_SkipBytes = JCS_SkipBytes + (JCS_SkipRung * 2) + 2;

                            // Entries are indexed by the rung number of the JCS.
                            Arr_JCSINFO_SkipBytes[JCR_SkipRung] = JCS_SkipBytes;
                            // Because the tables are indexed by the JCS rung, a later JCS/JCR pair
                            // starting in the same rung would replace this entry.
                            Arr_JCSINFO_SkipRung[JCR_SkipRung] = JCS_SkipRung;
                        }

                        file_obj.WriteLine();

                        break;

                    // The step sequence initialize writes its opcode, Leading_Trailing_Count,
                    // TableSize and then the operand's address. Column 0 does not change this
                    // output.
                    case (int)InstructionType.StepSequenceInitialize:

                        if (CalculateSize_flag == true)
                        {                          
                            l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                            l_DebugStepInfo.runNo = l_RungNumber + 1;
                            l_DebugStepInfo.Row = l_Row;
                            l_DebugStepInfo.Column = l_Col;
                            l_DebugStepInfo.Operand = "";
                            l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                            m_ListStepInfo.Add(l_DebugStepInfo);
                            // The two constant words follow the opcode directly, before the
                            // address fields.
                            SetTwoByte(STIZ);
                            SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Leading_Trailing_Count);
                            SetTwoByte(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].TableSize);                           

                            l_Operand1 = "";
                            l_Operand2 = "";
                            // The operand is parsed again here, so the prefix and remainder come
                            // from this cell even if the variables were changed earlier in the
                            // case.
                            l_Operand1 = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand;
                            l_Operand2 = GetPrefix(l_Operand1);
                            m_str_opcode = l_Operand2;
                            l_ExtractOperand = l_Operand1.Remove(0, l_Operand2.Length);
                            // The operand address is the last field of STIZ.
                            GetStartingAddr(l_Operand2);
                            CalculateRAMAddr(l_ExtractOperand);
                        }
                        else
                        {
                            file_obj.Write(strSTIZ);
                            file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                            // INVERTERCOIL is used here as the byte size, the same as for Counter.
                            m_i_ProgramSize += INVERTERCOIL;
                            m_i_TotalInstruction += 1;
                            // STIZ moves m_COL by one column.
                            m_COL = m_COL + 1;
                        }

                        break;
                    // A step input is both emitted as an instruction and recorded for a later STOT
                    // in the same rung.
                    case (int)InstructionType.StepSequenceInput:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (CalculateSize_flag == true)
                            {
                                // In column 0 a step input is written as DUMMY_STEPSQUENCE. In
                                // other columns it is written as STIN.
                                if (l_Col == 0)
                                {
                                    l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                    l_DebugStepInfo.runNo = l_RungNumber + 1;
                                    l_DebugStepInfo.Row = l_Row;
                                    l_DebugStepInfo.Column = l_Col;
                                    l_DebugStepInfo.Operand = "";
                                    l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                    m_ListStepInfo.Add(l_DebugStepInfo);

                                    // The column 0 form is written as DUMMY_STEPSQUENCE, and its
                                    // address follows after the branch below, the same as for
                                    // STIN.
                                    SetTwoByte(DUMMY_STEPSQUENCE);

                                    if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant_String == "MCS")
                                    {
                                        // An "MCS" cell gets a dummy contact after
                                        // DUMMY_STEPSQUENCE, the same as the NO and NC load forms.
                                        CreateLadderDownloadInfo_DummyContact(CalculateSize_flag, "", "", DUMMYCONTACT);
                                    }
                                }
                                else
                                    SetTwoByte(STIN);

                                // The address is written for both column forms. The operand is
                                // reparsed from this cell first.
                                l_Operand1 = "";
                                l_Operand2 = "";
                                l_Operand1 = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand;
                                l_Operand2 = GetPrefix(l_Operand1);
                                m_str_opcode = l_Operand2;
                                l_ExtractOperand = l_Operand1.Remove(0, l_Operand2.Length);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);

                            }
                            else
                            {
                                // The listing prints strSTIN for every column, including column 0,
                                // where the binary pass writes DUMMY_STEPSQUENCE.
                                file_obj.Write(strSTIN);

                                if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Constant_String == "MCS")
                                {
                                    // In the listing pass the dummy contact output falls between
                                    // the mnemonic and the operand text of the same line.
                                    CreateLadderDownloadInfo_DummyContact(CalculateSize_flag, "", "", DUMMYCONTACT);
                                }
                                file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                                // 6 bytes are counted for each step input, however the binary pass
                                // encodes its column.
                                m_i_ProgramSize += 6;
                                m_i_TotalInstruction += 1;
                                m_COL = m_COL + 1;

                                // The listing pass saves each STIN operand under its rung. STOT in
                                // the same rung encodes all of them. STIN_INSTR_CNT keeps counting
                                // across calls, so STEPINPUT_CNT holds the running total.
                                STEPINPUT_OPRAND[l_RungNumber, STIN_INSTR_CNT] = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand;
                                // The pre-increment stores the count after this input. For
                                // example, the first recorded input makes STEPINPUT_CNT for the
                                // rung 1.
                                STEPINPUT_CNT[l_RungNumber] = ++STIN_INSTR_CNT;
                            }
                        }
                        break;
                    // STOT gathers all step inputs saved for its rung during the listing pass, so
                    // the listing pass must have run over those STIN cells first.
                    case (int)InstructionType.StepSequenceOutput:

                        if (CalculateSize_flag == true)
                        {
                            l_Operand1 = "";
                            l_Operand2 = "";
                            l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                            l_DebugStepInfo.runNo = l_RungNumber + 1;
                            l_DebugStepInfo.Row = l_Row;
                            l_DebugStepInfo.Column = l_Col;
                            l_DebugStepInfo.Operand = "";
                            l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                            m_ListStepInfo.Add(l_DebugStepInfo);
                            // The debug step is recorded before the STOT opcode, so startAddress
                            // is the offset of the opcode itself.
                            SetTwoByte(STOT);
                            // STOT writes the count of step inputs, then the address of each
                            // recorded input, then its own operand address.
                            SetTwoByte(STEPINPUT_CNT[l_RungNumber]);
                            // Each saved STIN operand is parsed again and writes its own address,
                            // in the order it was saved.
                            for (int n1 = 0; n1 < STEPINPUT_CNT[l_RungNumber]; n1++)
                            {
                                // The saved operand text is split with the same GetPrefix and
                                // Remove steps used for the cell's own operand.
                                l_Operand1 = STEPINPUT_OPRAND[l_RungNumber, n1];
                                l_Operand2 = GetPrefix(l_Operand1);
                                m_str_opcode = l_Operand2;
                                l_ExtractOperand = l_Operand1.Remove(0, l_Operand2.Length);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);
                            }
                            l_Operand1 = "";
                            // The STOT cell's own operand is parsed last, and its address ends the
                            // instruction.
                            l_Operand1 = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand;
                            l_Operand2 = GetPrefix(l_Operand1);
                            m_str_opcode = l_Operand2;
                            l_ExtractOperand = l_Operand1.Remove(0, l_Operand2.Length);
                            GetStartingAddr(l_Operand2);
                            CalculateRAMAddr(l_ExtractOperand);
                        }
                        else
                        {
                            file_obj.Write(strSTOT);
                            file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                            // Size is 2 bytes plus 4 per recorded input plus 6. Example: 3 inputs
                            // give 2 + 12 + 6 = 20.
                            m_i_ProgramSize += 2;
                            // Each saved input adds 4 bytes, matching one address per input in the
                            // binary loop.
                            m_i_ProgramSize += STEPINPUT_CNT[l_RungNumber] * 4;
                            m_i_ProgramSize += 6;
                            m_i_TotalInstruction += 1;
                            // STOT moves m_COL by one column.
                            m_COL = m_COL + 1;
                        }
                        break;

                    // Data module access
                    case (int)InstructionType.SP_MOD_DATA_READ:
                        // Data module read and write go through the Functions helper, guarded by
                        // IsOprandPresent.
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strRETENTIVE_READ, RETENTIVE_READ, l_RungNumber, l_Row, l_Col); break;
                    case (int)InstructionType.SP_MOD_DATA_WRITE:
                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            CreateLadderDownloadInfo_Functions(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strRETENTIVE_WRITE, RETENTIVE_WRITE, l_RungNumber, l_Row, l_Col); break;
                    // Direct IO
                    case (int)InstructionType.DIRECT_IO:
                        // DIRECT_IO has no IsOprandPresent guard. The operand is parsed again here
                        // so the module number can be taken from the remainder.
                        if (CalculateSize_flag == true)
                        {
                            str1 = "";
                            // Module number taken from the operand text. It is written as one byte
                            // after the DIRECTIO opcode.
                            byte m_ModuleNo = 0;
                            l_Operand1 = string.Empty;
                            l_Operand2 = string.Empty;
                            l_Operand1 = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand;
                            l_Operand2 = GetPrefix(l_Operand1);
                            m_str_opcode = l_Operand2;
                            l_ExtractOperand = l_Operand1.Remove(0, l_Operand2.Length);
                            // The first two characters of the extracted operand are parsed as the
                            // module number byte. The operand needs at least two characters, and
                            // Convert.ToByte throws unless they form a number from 0 to 255.
                            str1 = l_ExtractOperand.Remove(2, l_ExtractOperand.Length - 2);
                            m_ModuleNo = Convert.ToByte(str1);

                            l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                            l_DebugStepInfo.runNo = l_RungNumber + 1;
                            l_DebugStepInfo.Row = l_Row;
                            l_DebugStepInfo.Column = l_Col;
                            l_DebugStepInfo.Operand = "";
                            l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                            m_ListStepInfo.Add(l_DebugStepInfo);
                            SetTwoByte(DIRECTIO);
                            // The module number is written as a single raw byte, not through
                            // SetTwoByte.
                            m_file_ladderdownload.WriteByte(m_ModuleNo);
                            // The module number is followed by a zero byte, which makes a two-byte
                            // field before the address.
                            m_file_ladderdownload.WriteByte(0);
                            // The full remainder, including the two module digits, is passed to
                            // CalculateRAMAddr.
                            GetStartingAddr(l_Operand2);
                            CalculateRAMAddr(l_ExtractOperand);
                        }
                        else
                        {
                            file_obj.Write(strDIRECTIO);
                            file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                            // The listing counts 6 bytes and moves m_COL by one column.
                            m_i_ProgramSize += 6;
                            m_i_TotalInstruction += 1;
                            m_COL = m_COL + 1;
                        }
                        break;
                    // The upload instruction writes one opcode and then four addresses, taken from
                    // this cell and the three cells to its right.
                    case (int)InstructionType.UploadLoggeddata:

                        if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                        {
                            if (CalculateSize_flag == true)
                            {
                                l_DebugStepInfo = new CommonConstants.DebugStepInfo();
                                l_DebugStepInfo.runNo = l_RungNumber + 1;
                                l_DebugStepInfo.Row = l_Row;
                                l_DebugStepInfo.Column = l_Col;
                                l_DebugStepInfo.Operand = "";
                                l_DebugStepInfo.startAddress = m_file_ladderdownload.Position;
                                m_ListStepInfo.Add(l_DebugStepInfo);
                                // The debug step and the opcode are written once, before the four
                                // addresses.
                                SetTwoByte(UPLOADLOGGEDDATA);

                                l_Operand2 = "";
                                // This instruction spans four cells, l_Col through l_Col+3, and
                                // each one contributes an address in order.
                                l_Operand2 = GetPrefix(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                                // m_str_opcode is updated before each of the four addresses, so
                                // each GetStartingAddr call sees the prefix of the cell it is
                                // encoding.
                                m_str_opcode = l_Operand2;
                                l_ExtractOperand = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand.Remove(0, l_Operand2.Length);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);

                                l_Operand2 = "";
                                // This is the second of the four cells. Columns l_Col+1 to l_Col+3
                                // must exist in the grid.
                                l_Operand2 = GetPrefix(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand);
                                m_str_opcode = l_Operand2;
                                l_ExtractOperand = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand.Remove(0, l_Operand2.Length);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);

                                l_Operand2 = "";
                                // Third cell of the block, encoded the same way.
                                l_Operand2 = GetPrefix(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 2].Operand);
                                m_str_opcode = l_Operand2;
                                l_ExtractOperand = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 2].Operand.Remove(0, l_Operand2.Length);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);

                                l_Operand2 = "";
                                // Fourth and last cell of the block.
                                l_Operand2 = GetPrefix(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 3].Operand);
                                m_str_opcode = l_Operand2;
                                l_ExtractOperand = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 3].Operand.Remove(0, l_Operand2.Length);
                                GetStartingAddr(l_Operand2);
                                CalculateRAMAddr(l_ExtractOperand);
                            }
                            else
                            {
                                // The listing line joins all four operands with commas after the
                                // mnemonic.
                                file_obj.Write(strUPLOADLOGGEDDATA);
                                file_obj.Write(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Operand);
                                file_obj.Write(",");
                                file_obj.Write(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand);
                                file_obj.Write(",");
                                file_obj.Write(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 2].Operand);
                                file_obj.Write(",");
                                file_obj.WriteLine(l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 3].Operand);
                                // The same size constant as Counter and STIZ is added, and the
                                // block counts as one instruction.
                                m_i_ProgramSize += INVERTERCOIL;
                                m_i_TotalInstruction += 1;
                                // m_COL moves past the cells that this block occupies.
                                m_COL = m_COL + 6;
                            }
                        }
                        break;

                    // Added for EXPONENTIAL Instruction
                    case (int)InstructionType.EXPONENTIAL:
                        {
                            // The exponential is emitted only for a FLOAT datatype. Any other
                            // datatype writes nothing, even when the operand check passes.
                            if (IsOprandPresent(l_Operand2, l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].SourceTagIndex))
                            {
                                if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].Datatype == (int)ProjectDatatypeName.FLOAT)
                                    CreateLadderDownloadInfo_MathFloat(CalculateSize_flag, l_Row, l_Col, l_RungNumber, strEXPONENTIAL, EXPONENTIAL, l_RungNumber, l_Row, l_Col);
                            }
                        }
                        break;
                }
            }
            // A back link closes a branch. The forward position is popped, and the depth drops
            // before it is used as the TR index. Example: depth 1 becomes 0, so the code reads
            // TR0, which is where the matching OUT TR stored the result.
            if (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].BK_Link != 0)
            {
                // The back link position is saved before the branch is walked, so it can be
                // restored into m_COL and m_ROW afterward.
                Push_CBRB(l_Row, l_Col);
                // After this call Pop_FW_Col holds the column of the forward link being closed. It
                // is read below both for the LD TR test and as the loop start.
                Pop_CFRF();
                // This undoes the increment made by the matching forward link, so the depth is the
                // same as it was before that branch opened.
                ForwardLinkCount--;
                // A branch that opened in column 0 has no stored result to reload, so it emits no
                // LD TR.
                if (Pop_FW_Col != 0)
                {
                    if (CalculateSize_flag == true)
                    {
                        // The LD opcode and TR address mirror the OUT TR written at the forward
                        // link, reloading the result that was saved there.
                        SetTwoByte(LD);
                        m_str_opcode = strTR;
                        GetStartingAddr(strTR);
                        // After the decrement, ForwardLinkCount equals the index that the OUT TR
                        // used, because that code stored into depth-1.
                        CalculateRAMAddr(ForwardLinkCount.ToString());
                    }
                    else
                    {
                        file_obj.Write(strLDTR);
                        file_obj.WriteLine(ForwardLinkCount);
                        // LD TR counts as 6 bytes, the same as OUT TR at the forward link.
                        m_i_ProgramSize += 6;
                        m_i_TotalInstruction += 1;
                    }
                }

                // BK_End_Position is used as the row of the branch. For example, a back link at
                // row 0 whose end position is 2 makes the loop decode row 2.
                l_Bk_End_Position = l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col].BK_End_Position;
                // The column is copied before the loop, so the loop bounds stay fixed while the
                // recursive calls push and pop links.
                l_Fw_Col = Pop_FW_Col;
                // Each cell of the branch row is decoded from the forward column up to this
                // column. On the first cell b_recursionflag is false, so a nested forward link
                // there emits no OUT TR. The recursion can nest further through back links inside
                // the branch.
                for (int j = l_Fw_Col; j <= l_Col; j++)
                {
                    // Only the first cell of the branch row gets false, so a forward link in that
                    // cell emits no OUT TR. Every later cell gets true.
                    if (j == Pop_FW_Col)
                        b_recursionflag = false;
                    else
                        b_recursionflag = true;
                    // Each cell of the branch row runs through this whole method, including its
                    // own link handling, so a back link inside the branch closes its own branch
                    // first.
                    Cell_Decode(l_Bk_End_Position, j, l_RungNumber, CalculateSize_flag);
                }

                // Pop_CBRB is paired with the Push_CBRB at the start of this block. Pop_BL_Col and
                // Pop_BL_Row are read right after it.
                Pop_CBRB();
                // m_COL and m_ROW are restored from the CBRB stack, because the branch walk and
                // the cell handlers change them.
                m_COL = Pop_BL_Col;
                // After the restore, m_ROW again holds the row of this back link cell, which the
                // branch walk may have changed.
                m_ROW = Pop_BL_Row;

                // ORLD is written only after the branch row has been decoded, so it merges the
                // branch result with the main line result.
                if (CalculateSize_flag == true)
                {
                    // ORLD joins the branch result into the main line. It is left out when the
                    // next cell is ORLD, OUT, TABLEINITIALIZE, TABLETRANSFER or ASCII_HEX, or when
                    // its operand is "CNT" or "SHIFT". Both passes apply the same test so that
                    // size and bytes agree. Column l_Col+1 must exist in the grid.
                    if ((l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != ORLD) && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != OUT)
                        && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != TABLEINITIALIZE) && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != TABLETRANSFER) && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != ASCII_HEX))
                    {
                        // The next cell's InstructuonType is compared with the opcode constants
                        // ORLD, OUT and the others, and its operand text with "CNT" and "SHIFT".
                        if ((l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand != "CNT") && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand != "SHIFT"))
                        {
                            // ORLD is a bare two-byte opcode with no operand.
                            SetTwoByte(ORLD);
                        }
                    }
                }
                else
                {
                    if ((l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != ORLD) && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != OUT)
                        && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != TABLEINITIALIZE) && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != TABLETRANSFER) && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].InstructuonType != ASCII_HEX))
                    {
                        // The listing pass applies the same next-cell test as the binary branch
                        // above.
                        if ((l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand != "CNT") && (l_CompilationWrite.ObjLAdderCompilationRungInfo[l_Row, l_Col + 1].Operand != "SHIFT"))
                        {
                            file_obj.WriteLine(strORLD);
                            // 2 bytes matches the single ORLD opcode written in the binary pass.
                            m_i_ProgramSize += 2;
                            m_i_TotalInstruction += 1;
                        }
                    }
                }
            }
        }

    }
}
