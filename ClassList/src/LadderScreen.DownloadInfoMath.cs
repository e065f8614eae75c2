/*
 * Turns one ladder instruction at a time into download data, and each method runs in one of two
 * passes chosen by b_flag. With b_flag false, a method writes the mnemonic and operand text to
 * file_obj (DummyContact writes none), adds a fixed size to m_i_ProgramSize and bumps
 * m_i_TotalInstruction; the box methods also advance m_COL. With b_flag true, it emits the opcode
 * and other fields through SetTwoByte. It resolves each operand address by splitting off a prefix
 * with GetPrefix, storing that prefix in m_str_opcode, then calling GetStartingAddr and a
 * CalculateRAMAddr variant on the remaining text. Most binary-pass methods first append a
 * DebugStepInfo to m_ListStepInfo, and the box methods read operands and tag indices from cell (r,
 * c) and its right-hand neighbours in the rung chosen by RungNumber.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassList
{
    public partial class LadderScreen: Screen
    {
        //Construct the download information by the Instruction Box.
        public void CreateLadderDownloadInfo_SingleCell(bool b_flag, string strMnemonics, int opcode)
        {
            // This is the opcode-only form: the binary pass emits just the opcode, with no operand
            // and no debug step record, and the text pass counts it as 2 of program size.
            if (b_flag)
            {//(true) Genering intermediate file to  generate .bin. 
                SetTwoByte(opcode);
            }
            else
            {
                // Write, not WriteLine, leaves the mnemonic without a line break, so whatever is
                // written to file_obj next continues on the same line.
                file_obj.Write(strMnemonics);
                // The 2 is a fixed size for an opcode with no operand and is not measured from the
                // binary pass, so the two branches must be kept in step by hand when either one
                // changes.
                m_i_ProgramSize += 2;
                // Only the text pass touches m_i_TotalInstruction and m_i_ProgramSize; the binary
                // branch never updates either counter.
                m_i_TotalInstruction++;
            }
        }

        /// <summary>
        /// This single-address overload records no DebugStepInfo. The seven-argument overload below
        /// emits the same fields and counts the same size, but logs a step record first.
        /// </summary>
        public void CreateLadderDownloadInfo_SingleCell(bool b_flag, string strAddr, string strMnemonics, int opcode)
        {
            string prefix = string.Empty;
            string temp = string.Empty;
            if (b_flag)
            {

                // Splits the address by removing GetPrefix's result length from the front of
                // strAddr. If the returned prefix were longer than strAddr, string.Remove would
                // throw ArgumentOutOfRangeException.
                prefix = GetPrefix(strAddr);
                // m_str_opcode is shared state set to this operand's prefix before the address
                // helpers run. Every operand overwrites it, so it only reflects the operand
                // processed most recently.
                m_str_opcode = prefix;
                temp = strAddr.Remove(0, prefix.Length);
                // The opcode is emitted before the address is resolved, so in the binary output
                // the opcode field comes ahead of the operand's address field.
                SetTwoByte(opcode);

                // GetStartingAddr receives the prefix and runs before CalculateRAMAddr, which gets
                // only the text left after the prefix. This prefix-then-remainder order is
                // repeated for every operand in this file.
                GetStartingAddr(prefix);

                CalculateRAMAddr(temp);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.WriteLine(strAddr);
                // Counts 6 for an opcode with one address, against 2 for the opcode-only overload
                // above.
                m_i_ProgramSize += 6;
                m_i_TotalInstruction++;
            }
        }

        /// <summary>
        /// The binary pass emits only the opcode and ignores strAddr. The text pass writes nothing
        /// to file_obj but still counts 2 and one instruction, so a dummy contact adds to the
        /// program size without appearing in the text listing.
        /// </summary>
        public void CreateLadderDownloadInfo_DummyContact(bool b_flag, string strAddr, string strMnemonics, int opcode)
        {
            string prefix = string.Empty;
            string temp = string.Empty;
            if (b_flag)
            {
                SetTwoByte(opcode);
            }
            else
            {
                m_i_ProgramSize += 2;
                m_i_TotalInstruction++;
            }
        }

        public void CreateLadderDownloadInfo_SingleCell(bool b_flag, string strAddr, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            string prefix = string.Empty;
            string temp = string.Empty;

            // Compared with the four-argument overload, this one also logs a DebugStepInfo before
            // emitting; the fields it emits and the size it counts are otherwise the same.
            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                prefix = GetPrefix(strAddr);
                m_str_opcode = prefix;
                temp = strAddr.Remove(0, prefix.Length);

                // Builds a record that pairs this instruction's place in the ladder grid with its
                // offset in the download stream.
                CommonConstants.DebugStepInfo temp1 = new CommonConstants.DebugStepInfo();
                // The rung index is stored one higher, so rung 0 is recorded as runNo 1; row and
                // column are stored unchanged.
                temp1.runNo = rung + 1;
                temp1.Row = row;
                temp1.Column = Col;
                // Operand keeps the full address including its prefix, not the stripped text that
                // is passed to CalculateRAMAddr.
                temp1.Operand = strAddr;
                // Position is read before SetTwoByte(opcode) is called, so startAddress holds the
                // stream offset as it stood when this instruction began.
                temp1.startAddress = m_file_ladderdownload.Position;

                // Records are appended in the same order as instructions are emitted, so
                // m_ListStepInfo follows the order of the binary output.
                m_ListStepInfo.Add(temp1);

                SetTwoByte(opcode);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.WriteLine(strAddr);
                m_i_ProgramSize += 6;
                m_i_TotalInstruction++;
            }
        }
        /// <summary>
        /// The binary pass is identical to the seven-argument SingleCell overload; only the text
        /// pass differs, counting 4 of program size instead of 6.
        /// </summary>
        public void CreateLadderDownloadInfo_SingleCell_RegisterAddress(bool b_flag, string strAddr, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            string prefix = string.Empty;
            string temp = string.Empty;
            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                prefix = GetPrefix(strAddr);
                m_str_opcode = prefix;
                temp = strAddr.Remove(0, prefix.Length);

                CommonConstants.DebugStepInfo temp1 = new CommonConstants.DebugStepInfo();
                temp1.runNo = rung + 1;
                temp1.Row = row;
                temp1.Column = Col;
                temp1.Operand = strAddr;
                temp1.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp1);

                SetTwoByte(opcode);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.WriteLine(strAddr);
                m_i_ProgramSize += 4;
                m_i_TotalInstruction++;
            }
        }

        /// <summary>
        /// The edge instruction carries no operand address. The binary pass emits the opcode
        /// followed by count, and strAddr is used only for the debug record.
        /// </summary>
        public void CreateLadderDownloadInfo_EdgeInstruction(bool b_flag, string strAddr, string strMnemonics, int opcode, int count, int rung, int row, int Col)
        {

            if (b_flag)
            {
                CommonConstants.DebugStepInfo temp1 = new CommonConstants.DebugStepInfo();
                temp1.runNo = rung + 1;
                temp1.Row = row;
                temp1.Column = Col;
                temp1.Operand = strAddr;
                temp1.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp1);

                SetTwoByte(opcode);
                // count is emitted straight after the opcode with nothing in between, giving the
                // layout opcode then count.
                SetTwoByte(count);
            }
            else
            {
                // WriteLine with only the mnemonic, so strAddr never reaches the text listing for
                // edge instructions. Unlike the Write-only forms, the line is terminated here.
                file_obj.WriteLine(strMnemonics);
                m_i_ProgramSize += 4;
                m_i_TotalInstruction++;
            }
        }

        public void CreateLadderDownloadInfo_ContactInstruction(bool b_flag, string strAddr, string strMnemonics, int opcode, int count, int rung, int row, int Col)
        {
            string prefix = string.Empty;
            string temp = string.Empty;
            if (b_flag)
            {
                CommonConstants.DebugStepInfo temp1 = new CommonConstants.DebugStepInfo();
                temp1.runNo = rung + 1;
                temp1.Row = row;
                temp1.Column = Col;
                temp1.Operand = strAddr;
                temp1.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp1);

                // Unlike the SingleCell forms, the opcode here is emitted before the prefix is
                // split, although the resulting field order is the same.
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr);
                m_str_opcode = prefix;
                temp = strAddr.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp);
                // count follows the address, so the layout is opcode, operand address, then count.
                SetTwoByte(count);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.WriteLine(strAddr);
                // Counts 8, the largest fixed size among the single-address forms in this file (2,
                // 4, 6 and 8 are used).
                m_i_ProgramSize += 8;
                m_i_TotalInstruction++;
            }
        }

        public void CreateLadderDownloadInfo_Timer(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            // RungNumber picks the compiled rung used for operand lookup, while rung only feeds
            // the debug record; the two parameters are separate and are not checked against each
            // other. An explicit cast fails with InvalidCastException if the element is not a
            // CompilationRungInfo, and this lookup happens before any output is written.
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            // The timer spans two adjacent cells: the first operand comes from (r, c) and the
            // second from (r, c + 1), so c + 1 must be a valid column in the rung's grid.
            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                // Only the first operand is recorded in the step info, even though the instruction
                // has two.
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);

                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                // The first cell's SourceTagIndex sits between the two addresses, giving the
                // layout opcode, address1, source index, address2. The compare forms instead put
                // both indices after both addresses.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                // The prefix and m_str_opcode are recomputed for the second operand, replacing the
                // first operand's values before its address is resolved.
                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
            }
            else
            {
                file_obj.Write(strMnemonics);
                // The text line is the mnemonic followed by both operands separated by a comma.
                // For example, mnemonic M with operands A and B gives "MA,B", unless strMnemonics
                // itself ends with a separator.
                file_obj.Write(strAddr1);
                file_obj.Write(",");
                file_obj.WriteLine(strAddr2);
                m_i_ProgramSize += 8;
                m_i_TotalInstruction++;
                // m_COL advances by 3 in the text pass only; the binary pass leaves it unchanged.
                m_COL += 3;
            }
        }

        /// <summary>
        /// Maps a (type, byte) pair to a compare data-type code: 0/0 gives BYTE_COMPARE, 0/1
        /// SHORT_COMPARE, 1/0 CHARACTER_COMPARE and 1/1 INTEGER_COMPARE. Any other pair, for
        /// example iIndexType 2 with iIndexByte 0, falls through to CHARACTER_COMPARE, so
        /// out-of-range indices never throw. The method reads no fields.
        /// </summary>
        public int GetDataType_Compare(int iIndexType, int iIndexByte)
        {
            if (iIndexType == 0 && iIndexByte == 0)
                return (int)CommonConstants.ParameterDataTypes_InstructionWise.BYTE_COMPARE;
            else if (iIndexType == 0 && iIndexByte == 1)
                return (int)CommonConstants.ParameterDataTypes_InstructionWise.SHORT_COMPARE;
            else if (iIndexType == 1 && iIndexByte == 0)
                return (int)CommonConstants.ParameterDataTypes_InstructionWise.CHARACTER_COMPARE;
            else if (iIndexType == 1 && iIndexByte == 1)
                return (int)CommonConstants.ParameterDataTypes_InstructionWise.INTEGER_COMPARE;
            else
                return (int)CommonConstants.ParameterDataTypes_InstructionWise.CHARACTER_COMPARE;
        }

        public void CreateLadderDownloadInfo_Compare(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            // Both operands are read before the branch, so the binary and text passes see the same
            // strings.
            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);

                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                // Both operands use plain CalculateRAMAddr here, whatever their tag indices are.
                CalculateRAMAddr(temp1);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);


                // Both tag indices follow both addresses, giving the layout opcode, address1,
                // address2, the source index of (r, c), then the destination index of (r, c + 1).
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
            }
            else
            {
                file_obj.Write(strMnemonics);
                // The text branch reads the operands from the grid again rather than using
                // strAddr1 and strAddr2; these are the same cells read above.
                file_obj.Write(temp.ObjLAdderCompilationRungInfo[r, c].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand);
                // The size comes from the INVERTERCOIL constant rather than a literal.
                // InvertTransfer and TableInitialize use the same constant, so changing it alters
                // all three.
                m_i_ProgramSize += INVERTERCOIL;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }

        public void CreateLadderDownloadInfo_CompareFloat(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);

                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                // Each operand picks its address routine from its own tag index: a value equal to
                // FLOAT_COMPARE uses the float variant, any other value the double-word variant.
                // For example, a FLOAT_COMPARE source with a different destination index resolves
                // address1 as float and address2 as double word.
                if (temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex == (int)CommonConstants.ParameterDataTypes_InstructionWise.FLOAT_COMPARE)
                    CalculateRAMAddr_FloatInstruction(temp1);
                else
                    CalculateRAMAddr_DoubleWordInstruction(temp1);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                // The second operand is tested on the neighbouring cell's DestinationTagIndex, not
                // on the first cell's index.
                if (temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex == (int)CommonConstants.ParameterDataTypes_InstructionWise.FLOAT_COMPARE)
                    CalculateRAMAddr_FloatInstruction(temp1);
                else
                    CalculateRAMAddr_DoubleWordInstruction(temp1);

                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(temp.ObjLAdderCompilationRungInfo[r, c].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand);
                // CompareDoubleWord, Math and FunctionFloat also use POSITIVEPULSECOIL, so all
                // four share one size.
                m_i_ProgramSize += POSITIVEPULSECOIL;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }

        public void CreateLadderDownloadInfo_MoveDoubleWord(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                // The source is resolved with the double-word routine, but the destination below
                // uses plain CalculateRAMAddr.
                CalculateRAMAddr_DoubleWordInstruction(temp1);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(temp.ObjLAdderCompilationRungInfo[r, c].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand);
                // Sized by POSITIVEPULSECONTACT, which MBits also uses.
                m_i_ProgramSize += POSITIVEPULSECONTACT;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }

        public void CreateLadderDownloadInfo_CompareDoubleWord(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);

                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                // Both operands take the double-word routine regardless of tag index, unlike
                // CompareFloat, which chooses per operand.
                CalculateRAMAddr_DoubleWordInstruction(temp1);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr_DoubleWordInstruction(temp1);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(temp.ObjLAdderCompilationRungInfo[r, c].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand);
                m_i_ProgramSize += POSITIVEPULSECOIL;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }
        public void CreateLadderDownloadInfo_InvertTransfer(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];


            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                CalculateRAMAddr(temp1);

                // Tag indices are interleaved with the addresses, giving the layout opcode,
                // address1, source index, address2, destination index.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(strAddr1);
                file_obj.Write(",");
                file_obj.WriteLine(strAddr2);
                m_i_ProgramSize += INVERTERCOIL;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }
        public void CreateLadderDownloadInfo_Math(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;

            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;
            // Three operands come from three consecutive cells, (r, c) through (r, c + 2), so the
            // cell at c + 2 must exist in the grid.
            string strAddr3 = temp.ObjLAdderCompilationRungInfo[r, c + 2].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                //* Downloading the file content in to binary file 
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                // All three operands use plain CalculateRAMAddr, each after its own prefix has
                // been split off and stored.
                CalculateRAMAddr(temp1);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                prefix = GetPrefix(strAddr3);
                m_str_opcode = prefix;
                temp1 = strAddr3.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
                // All three tag indices follow the three addresses, each taken from its own cell:
                // source, destination, then third operand.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 2].ThirdOprandTagIndex);
            }
            else //Writing it to intermediate file to generate .bin
            {
                file_obj.Write(strMnemonics);

                file_obj.Write(strAddr1);
                file_obj.Write(",");
                file_obj.Write(strAddr2);
                file_obj.Write(",");
                // The text is the mnemonic followed by the three operands, comma-separated, on a
                // single line.
                file_obj.WriteLine(strAddr3);
                m_i_ProgramSize += POSITIVEPULSECOIL;
                m_i_TotalInstruction++;
                // m_COL advances by a fixed amount per method rather than by the number of cells
                // read; FunctionFloat also reads three cells but adds 4.
                m_COL += 3;
            }
        }

        public void CreateLadderDownloadInfo_MathFloat(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;
            string strAddr3 = temp.ObjLAdderCompilationRungInfo[r, c + 2].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                // As in CompareFloat, the first two operands choose the float or double-word
                // routine by tag index; the third always uses plain CalculateRAMAddr.
                if (temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex == (int)CommonConstants.ParameterDataTypes_InstructionWise.FLOAT_COMPARE)
                    CalculateRAMAddr_FloatInstruction(temp1);
                else
                    CalculateRAMAddr_DoubleWordInstruction(temp1);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                if (temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex == (int)CommonConstants.ParameterDataTypes_InstructionWise.FLOAT_COMPARE)
                    CalculateRAMAddr_FloatInstruction(temp1);
                else
                    CalculateRAMAddr_DoubleWordInstruction(temp1);

                prefix = GetPrefix(strAddr3);
                m_str_opcode = prefix;
                temp1 = strAddr3.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
                // The three tag indices are emitted after the three addresses, in the same order
                // as Math.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 2].ThirdOprandTagIndex);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(temp.ObjLAdderCompilationRungInfo[r, c].Operand);
                file_obj.Write(",");
                // WriteLine after the second operand splits this listing across two lines. For
                // example, mnemonic M with A, B and C gives "MA,B" and then ",C".
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 2].Operand);
                // Sized by OFFTIMER, which MathDoubleWord also uses.
                m_i_ProgramSize += OFFTIMER;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }

        public void CreateLadderDownloadInfo_FunctionFloat(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;
            string strAddr3 = temp.ObjLAdderCompilationRungInfo[r, c + 2].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                if (temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex == (int)CommonConstants.ParameterDataTypes_InstructionWise.FLOAT_COMPARE)
                    CalculateRAMAddr_FloatInstruction(temp1);
                else
                    CalculateRAMAddr_DoubleWordInstruction(temp1);

                // The first cell's TableSize sits straight after the first address, before the
                // second and third operands are resolved.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].TableSize);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                prefix = GetPrefix(strAddr3);
                m_str_opcode = prefix;
                temp1 = strAddr3.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
                // Only the first cell's SourceTagIndex closes the instruction; unlike Math, no
                // destination or third-operand index is emitted.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(temp.ObjLAdderCompilationRungInfo[r, c].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(temp.ObjLAdderCompilationRungInfo[r, c + 2].Operand);
                m_i_ProgramSize += POSITIVEPULSECOIL;
                m_i_TotalInstruction++;
                // m_COL advances by 4 here, one more than the other three-operand methods.
                m_COL += 4;
            }
        }

        public void CreateLadderDownloadInfo_MathDoubleWord(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;

            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;
            string strAddr3 = temp.ObjLAdderCompilationRungInfo[r, c + 2].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {

                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                // The opcode, not a tag index, picks the routine: when opcode equals
                // DIVUNSIGNEDDOUBLEWORD the first two operands use the unsigned double-word
                // variant, otherwise the double-word one. The third operand always uses plain
                // CalculateRAMAddr.
                if (opcode == DIVUNSIGNEDDOUBLEWORD)
                    CalculateRAMAddr_UnsignedDoubleWordInstruction(temp1);
                else
                    CalculateRAMAddr_DoubleWordInstruction(temp1);


                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);
                if (opcode == DIVUNSIGNEDDOUBLEWORD)
                    CalculateRAMAddr_UnsignedDoubleWordInstruction(temp1);
                else
                    CalculateRAMAddr_DoubleWordInstruction(temp1);

                prefix = GetPrefix(strAddr3);
                m_str_opcode = prefix;
                temp1 = strAddr3.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 2].ThirdOprandTagIndex);
            }
            else //Writing it to intermediate file to generate .bin
            {
                file_obj.Write(strMnemonics);

                file_obj.Write(strAddr1);
                file_obj.Write(",");
                // Same two-line text layout as MathFloat, with the third operand on its own line
                // after a comma.
                file_obj.WriteLine(strAddr2);
                file_obj.Write(",");
                file_obj.WriteLine(strAddr3);
                m_i_ProgramSize += OFFTIMER;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }

        /// <summary>
        /// This single-operand form takes its source index from the caller as srcIndex instead of
        /// reading it from the rung grid, and emits the layout opcode, address, srcIndex.
        /// </summary>
        public void CreateLadderDownloadInfo_Shift(bool b_flag, string strAddr1, int srcIndex, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            string prefix = string.Empty;
            string temp1 = string.Empty;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                SetTwoByte(srcIndex);

            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.WriteLine(strAddr1);
                // Counts 6, the same size as the single-address SingleCell forms, although the
                // binary pass emits one field more.
                m_i_ProgramSize += 6;
                m_i_TotalInstruction++;
                // m_COL advances by 1 here, against 3 or 4 for the grid-based box methods.
                m_COL++;
            }
        }

        public void CreateLadderDownloadInfo_MBits(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                // After the first address come two fields from the same cell, source index then
                // TableSize; only then come the second address and its destination index.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].TableSize);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(strAddr1);
                file_obj.Write(",");
                file_obj.WriteLine(strAddr2);
                // Sized by POSITIVEPULSECONTACT, shared with MoveDoubleWord.
                m_i_ProgramSize += POSITIVEPULSECONTACT;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }


        public void CreateLadderDownloadInfo_TableInitialize(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                // TableSize is emitted straight after the opcode, before any address, which is the
                // reverse of MBits, where it follows the first address.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].TableSize);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);

                // Only the source index is emitted. The second operand's address comes last, with
                // no destination index after it.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(strAddr1);
                file_obj.Write(",");
                file_obj.WriteLine(strAddr2);
                m_i_ProgramSize += INVERTERCOIL;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }

        public void CreateLadderDownloadInfo_TableInvert(bool b_flag, int r, int c, int RungNumber, string strMnemonics, int opcode, int rung, int row, int Col)
        {
            CompilationRungInfo temp = null;
            temp = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string prefix = string.Empty;
            string temp1 = string.Empty;

            string strAddr1 = temp.ObjLAdderCompilationRungInfo[r, c].Operand;
            string strAddr2 = temp.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)// (true) Genering intermediate file to  generate .bin
            {
                CommonConstants.DebugStepInfo temp2 = new CommonConstants.DebugStepInfo();
                temp2.runNo = rung + 1;
                temp2.Row = row;
                temp2.Column = Col;
                temp2.Operand = strAddr1;
                temp2.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(temp2);
                SetTwoByte(opcode);

                // The layout is opcode, TableSize, address1, address2; no tag index is emitted for
                // either operand.
                SetTwoByte(temp.ObjLAdderCompilationRungInfo[r, c].TableSize);

                prefix = GetPrefix(strAddr1);
                m_str_opcode = prefix;
                temp1 = strAddr1.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);


                prefix = GetPrefix(strAddr2);
                m_str_opcode = prefix;
                temp1 = strAddr2.Remove(0, prefix.Length);

                GetStartingAddr(prefix);

                CalculateRAMAddr(temp1);
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(strAddr1);
                file_obj.Write(",");
                file_obj.WriteLine(strAddr2);
                // Uses the literal 8 where the other two-cell methods mostly use named size
                // constants.
                m_i_ProgramSize += 8;
                m_i_TotalInstruction++;
                m_COL += 3;
            }
        }
    };
}
