/*
 * Turns compiled ladder cells for block copy, multiplexer, conversion, function and
 * max/min/average instructions into either a text listing line or a binary download record. Two
 * helpers at the end pull a decimal number out of fixed-position expansion address strings. Each
 * instruction method reads its operands from consecutive columns c, c + 1 and sometimes c + 2 of
 * row r in the CompilationRungInfo at m_listCompilationRungInfo[RungNumber]. When b_flag is true,
 * it first adds a DebugStepInfo holding the current position of m_file_ladderdownload, then writes
 * the opcode and operand fields. When b_flag is false, it writes the mnemonic and operands to
 * file_obj and advances the shared counters m_i_ProgramSize, m_i_TotalInstruction and m_COL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region "Functions"

        /// <summary>
        /// Encodes a block copy with its source in cell (r, c) and its destination in cell (r, c +
        /// 1). Unlike the other methods here, it does not resolve operand strings. It writes
        /// address byte arrays already stored on the cells, and it writes the opcode and length
        /// straight to the stream, low byte first.
        /// </summary>
        public void CreateLadderDownloadInfo_BlockCopy(bool b_flag,
                                                        int r,
                                                        int c,
                                                        int RungNumber,
                                                        string strMnemonics,
                                                        int opcode,
                                                        int rung,
                                                        int row,
                                                        int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            // The cast expects the entry at RungNumber to be a CompilationRungInfo. An index
            // outside the list, or an element of another type, throws before anything is written.
            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            int length = 0;

            byte[] m_buffer1 = new byte[6];
            byte[] m_buffer2 = new byte[6];
            byte[] m_buffer3 = new byte[6];
            byte[] m_buffer4 = new byte[6];


            string direct_store = String.Empty;
            string Indirect_store = String.Empty;

            // Here the operand names go only into the debug entry and the listing; the binary
            // record uses the stored address arrays instead.
            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            // The source cell's TableSize is the block length, written right after the opcode.
            length = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].TableSize;

            // These casts replace the 6-byte arrays allocated above, so each write sends whatever
            // array the cell holds, at that array's own length.
            m_buffer1 = (byte[])objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Direct_Address_Source;
            m_buffer2 = (byte[])objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Indirect_Address_Source;
            m_buffer3 = (byte[])objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Direct_Address_Dest;
            m_buffer4 = (byte[])objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Indirect_Address_Dest;


            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                // runNo is one-based (rung + 1). startAddress is read before any byte of this
                // instruction is written, so it marks where the instruction begins in the download
                // stream; moving this after the writes would shift every recorded address.
                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_restore;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);

                byte[] m_buffer = new byte[2];

                //For Instruction
                m_buffer[0] = CommonConstants.LOBYTE(opcode);
                m_buffer[1] = CommonConstants.HIBYTE(opcode);

                m_file_ladderdownload.Write(m_buffer, 0, m_buffer.Length);
                //For Instruction

                //For Length
                m_buffer[0] = CommonConstants.LOBYTE(length);
                m_buffer[1] = CommonConstants.HIBYTE(length);

                m_file_ladderdownload.Write(m_buffer, 0, m_buffer.Length);
                //End

                //Source Address
                m_file_ladderdownload.Write(m_buffer1, 0, m_buffer1.Length);

                // The source is written as its direct address array followed by its indirect one;
                // the destination keeps the same direct-then-indirect order.
                m_file_ladderdownload.Write(m_buffer2, 0, m_buffer2.Length);
                //End

                //Destination Address
                m_file_ladderdownload.Write(m_buffer3, 0, m_buffer3.Length);



                m_file_ladderdownload.Write(m_buffer4, 0, m_buffer4.Length);
            }
            else
            {
                // The listing branch never touches the download stream. It only records text and
                // grows the size and instruction counters.
                file_obj.Write(strMnemonics);
                file_obj.Write(shortOperand_restore);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_store);

                // When all four address arrays hold 6 bytes, the record is 2 + 2 + 4 × 6 = 28
                // bytes, which equals the 6 + 22 added here.
                m_i_ProgramSize = m_i_ProgramSize + 6 + 22;
                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                // m_COL moves by 3 for two-operand instructions and by 4 for the three-operand
                // ones (multiplexer, demultiplexer and functions).
                m_COL = m_COL + 3;
            }
        }


        /// <summary>
        /// Encodes a multiplexer whose three operands are in cells c, c + 1 and c + 2. Record
        /// order: opcode, first operand, TableSize of cell c, second operand, SourceTagIndex of
        /// cell c, third operand, DestinationTagIndex of cell c + 2.
        /// </summary>
        public void CreateLadderDownloadInfo_Multiplexer(bool b_flag,
                                                        int r,
                                                        int c,
                                                        int RungNumber,
                                                        string strMnemonics,
                                                        int opcode,
                                                        int rung,
                                                        int row,
                                                        int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;

            // Reading c + 2 requires the cell grid to extend two columns past c in row r.
            string shortOperand_Count = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 2].Operand;


            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_Count;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);


                //For Instruction
                SetTwoByte(opcode);
                //For Instruction

                //For Source 
                Prefix = GetPrefix(shortOperand_Count);
                // Each operand is split into a prefix and the rest. The prefix is stored in the
                // shared field m_str_opcode and passed to GetStartingAddr; the rest then goes to
                // CalculateRAMAddr. Remove(0, Prefix.Length) throws if the prefix is longer than
                // the operand.
                m_str_opcode = Prefix;
                str1 = shortOperand_Count.Remove(0, Prefix.Length);
                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Source


                //For Table Size
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].TableSize);
                //For Table Size

                //For Destination
                Prefix = GetPrefix(shortOperand_restore);
                // m_str_opcode is reassigned for every operand just before its address calls, so
                // each pair of calls sees that operand's prefix in the field rather than the
                // previous one's.
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);




                // The source tag index comes from the first cell, while the destination tag index
                // further down comes from the third cell.
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                //For Destination Length
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);


                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 2].DestinationTagIndex);
                //For Destination Length






            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(shortOperand_Count);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_restore);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_store);

                // The 14 is 6 more than the 8 that the functions method adds when it writes no
                // optional fields. That difference matches the three extra two-byte fields written
                // above: TableSize, SourceTagIndex and DestinationTagIndex.
                m_i_ProgramSize = m_i_ProgramSize + 14;
                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 4;
            }
        }

        /// <summary>
        /// Uses the same three operands and the same size of 14 as the multiplexer, but in a
        /// different record order: opcode, first operand, SourceTagIndex of cell c, TableSize of
        /// cell c, second operand, DestinationTagIndex of cell c + 1, third operand.
        /// </summary>
        public void CreateLadderDownloadInfo_DeMultiplexer(bool b_flag,
                                                int r,
                                                int c,
                                                int RungNumber,
                                                string strMnemonics,
                                                int opcode,
                                                int rung,
                                                int row,
                                                int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;


            string shortOperand_Count = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 2].Operand;





            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_Count;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);


                //For Instruction
                SetTwoByte(opcode);
                //For Instruction

                //For Source 
                Prefix = GetPrefix(shortOperand_Count);
                m_str_opcode = Prefix;

                str1 = shortOperand_Count.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);

                // SourceTagIndex comes before TableSize here, the reverse of the multiplexer, so a
                // reader of the record must use the order for the specific opcode.
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                //For Table Size
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].TableSize);
                //For Table Size

                //For Destination
                Prefix = GetPrefix(shortOperand_restore);
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);




                // The destination tag index is read from the middle cell, not from c + 2 as in the
                // multiplexer, and the third operand's address is the last field.
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);

                //For Destination Length
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);


                //For Destination Length
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(shortOperand_Count);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_restore);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_store);

                m_i_ProgramSize = m_i_ProgramSize + 14;
                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 4;
            }
        }

        /// <summary>
        /// Encodes a two-operand conversion from cell c to cell c + 1. Which trailing two-byte
        /// fields follow the two addresses depends on the opcode.
        /// </summary>
        public void CreateLadderDownloadInfo_Conversion(bool b_flag,
                                                int r,
                                                int c,
                                                int RungNumber,
                                                string strMnemonics,
                                                int opcode,
                                                int rung,
                                                int row,
                                                int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;



            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;



            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_restore;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);

                //For Instruction
                SetTwoByte(opcode);
                //For Instruction
                //For Source
                Prefix = GetPrefix(shortOperand_restore);
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Source

                //For Destination
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Destination


                if (opcode != CALENDEROPERATION)
                    SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                // SourceTagIndex is written for every opcode except CALENDEROPERATION. TableSize
                // is written only for HEX_ASCII and ASCII_HEX, so those two carry both fields.
                if ((opcode == HEX_ASCII) || (opcode == ASCII_HEX))
                    SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].TableSize);

            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(shortOperand_restore);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_store);

                // The sizes trace the fields written above: 6 for CALENDEROPERATION with no
                // trailing field, 8 with SourceTagIndex alone, and 10 for HEX_ASCII or ASCII_HEX,
                // which add TableSize. Each optional two-byte field adds 2.
                if ((opcode == HEX_ASCII) || (opcode == ASCII_HEX))
                {
                    m_i_ProgramSize = m_i_ProgramSize + 10;
                }
                else
                {
                    if (opcode == CALENDEROPERATION)
                        m_i_ProgramSize = m_i_ProgramSize + 6;
                    else
                        m_i_ProgramSize = m_i_ProgramSize + 8;
                }

                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 3;
            }
        }

        /// <summary>
        /// Encodes a two-operand conversion whose source address routine depends on the source
        /// cell's SourceTagIndex and the opcode. The destination always uses CalculateRAMAddr,
        /// whatever the source type.
        /// </summary>
        public void CreateLadderDownloadInfo_ConversionFloat(bool b_flag,
                                        int r,
                                        int c,
                                        int RungNumber,
                                        string strMnemonics,
                                        int opcode,
                                        int rung,
                                        int row,
                                        int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;

            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;



            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_restore;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);




                //For Instruction
                SetTwoByte(opcode);
                //For Instruction


                //For Source
                Prefix = GetPrefix(shortOperand_restore);
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);

                // SourceTagIndex 4 with INT_FLOAT takes the double-word routine, and 4 with any
                // other opcode takes the float routine. Any other SourceTagIndex, for example 2
                // with any opcode, takes the double-word routine.
                if (objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex == 4)
                {
                    if (opcode == INT_FLOAT)
                        CalculateRAMAddr_DoubleWordInstruction(str1);
                    else
                        CalculateRAMAddr_FloatInstruction(str1);
                }
                else
                    CalculateRAMAddr_DoubleWordInstruction(str1);

                //For Source

                //For Destination
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);

                // The source cell's SourceTagIndex is written after the destination address, not
                // next to the source.
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);
                //For Destination





                if ((opcode != 145) &&
                    (opcode != 146) &&
                     (opcode != TRIGONOMETRICTAN))
                    SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].DestinationTagIndex);
                //For Destination
            }
            else
            {
                file_obj.Write(strMnemonics);
                // These read the same cells as shortOperand_restore and shortOperand_store, so the
                // listing shows the source and then the destination.
                file_obj.Write(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand);
                file_obj.Write(",");
                file_obj.WriteLine(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand);

                // Opcodes 145, 146 and TRIGONOMETRICTAN skip DestinationTagIndex in the record
                // branch and add 10 here. All other opcodes write that field and add 12, so the
                // two sizes differ by exactly that one two-byte field.
                if ((opcode == 145) ||
                    (opcode == 146) ||
                     (opcode == TRIGONOMETRICTAN))
                { m_i_ProgramSize = m_i_ProgramSize + 10; }
                else
                { m_i_ProgramSize = m_i_ProgramSize + 12; }


                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 3;
            }
        }


        /// <summary>
        /// Encodes a two-operand instruction: opcode, source address, destination address, then two
        /// trailing fields taken from the source cell.
        /// </summary>
        public void CreateLadderDownloadInfo_ConversionPackUnpack(bool b_flag,
                                                                    int r,
                                                                    int c,
                                                                    int RungNumber,
                                                                    string strMnemonics,
                                                                    int opcode,
                                                                    int rung,
                                                                    int row,
                                                                    int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;



            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;


            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_restore;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);





                //For Instruction
                SetTwoByte(opcode);
                //For Instruction
                //For Source
                Prefix = GetPrefix(shortOperand_restore);
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Source

                //For Destination
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Destination

                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].TableSize);
                // ByteOrderValue is the last field and comes from the source cell, not the
                // destination cell.
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].ByteOrderValue);


            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(shortOperand_restore);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_store);

                m_i_ProgramSize = m_i_ProgramSize + 10;
                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 3;
            }
        }


        /// <summary>
        /// Encodes a two-operand instruction. The source goes through
        /// CalculateRAMAddr_DoubleWordInstruction and the destination through CalculateRAMAddr,
        /// followed by the source cell's SourceTagIndex.
        /// </summary>
        public void CreateLadderDownloadInfo_DWord_Twos_Complement(bool b_flag,
                                                        int r,
                                                        int c,
                                                        int RungNumber,
                                                        string strMnemonics,
                                                        int opcode,
                                                        int rung,
                                                        int row,
                                                        int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;

            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;



            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_restore;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);

                //For Instruction
                SetTwoByte(opcode);
                //For Instruction

                //For Source
                Prefix = GetPrefix(shortOperand_restore);
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr_DoubleWordInstruction(str1);
                //For Source

                //For Destination
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Destination

                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);


            }
            else
            {
                // The listing line names only the source operand, even though the record branch
                // also encodes the destination.
                file_obj.Write(strMnemonics);
                file_obj.WriteLine(shortOperand_restore);

                m_i_ProgramSize = m_i_ProgramSize + 10;
                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 3;
            }
        }

        /// <summary>
        /// Encodes a constant string for the destination operand. Record order: opcode, padded byte
        /// count, destination address, then the raw character bytes.
        /// </summary>
        public void CreateLadderDownloadInfo_ASCIIConversion(bool b_flag,
                                                        int r,
                                                        int c,
                                                        int RungNumber,
                                                        string strMnemonics,
                                                        int opcode,
                                                        int rung,
                                                        int row,
                                                        int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;

            // The operand here is the cell's Constant_String, not its Operand. A null value throws
            // at the Length check below, before either branch runs.
            string shortConstant_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Constant_String;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            byte[] m_buffer1;

            // The buffer length is rounded up to even. "ABC" (3 characters) gets 4 bytes with the
            // last left at 0x00, "AB" gets exactly 2, and an empty string gives an empty buffer.
            if (shortConstant_restore.Length % 2 == 0)
                m_buffer1 = new byte[shortConstant_restore.Length];
            else
                m_buffer1 = new byte[shortConstant_restore.Length + 1];


            for (int charIndex = 0; charIndex < shortConstant_restore.Length; charIndex++)
            {
                // Convert.ToByte(char) keeps the character code and throws OverflowException for
                // any character above 255, so only single-byte characters can be stored.
                m_buffer1[charIndex] = Convert.ToByte(shortConstant_restore[charIndex]);
            }


            // For an odd length, index Length is the extra padding slot, and it holds 0x00.
            if (shortConstant_restore.Length % 2 != 0)
                m_buffer1[shortConstant_restore.Length] = 0x00;

            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                // The debug entry records the constant text itself, since this instruction has no
                // source operand name.
                objDebugStepInfo.Operand = shortConstant_restore;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);




                //For Instruction
                SetTwoByte(opcode);
                //For Instruction

                SetTwoByte(m_buffer1.Length);
                //For Destination
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);

                // The string bytes are the final part of the record, after the destination
                // address. Their count is the padded length written just after the opcode.
                m_file_ladderdownload.Write(m_buffer1, 0, m_buffer1.Length); ;
                //For Destination
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.WriteLine(shortConstant_restore);

                // The size is 6 plus the padded length, so the pad byte is counted: "ABC" adds 6 +
                // 4 = 10.
                m_i_ProgramSize = m_i_ProgramSize + 6 + m_buffer1.Length;
                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 3;
            }
        }

        /// <summary>
        /// Encodes a three-operand function instruction, with the opcode followed by the three
        /// addresses. TableSize comes after the first address, SourceTagIndex after the third, and
        /// some opcodes skip one or both; the listing size follows the same cases.
        /// </summary>
        public void CreateLadderDownloadInfo_Functions(bool b_flag,
                                                        int r,
                                                        int c,
                                                        int RungNumber,
                                                        string strMnemonics,
                                                        int opcode,
                                                        int rung,
                                                        int row,
                                                        int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;

            string shortOperand_Count = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;
            string shortOperand_store = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 2].Operand;




            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_Count;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);


                // The opcode is the first field, so the startAddress captured above points at it.
                SetTwoByte(opcode);

                //For Source
                Prefix = GetPrefix(shortOperand_Count);
                m_str_opcode = Prefix;

                str1 = shortOperand_Count.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Source

                if (((opcode != PREDERIVATIVEPID) &&
                    (opcode != 120) &&
                    (opcode != 121) &&
                    (opcode != DIGITALFILTER) &&
                    (opcode != 117) &&
                    (opcode != RETENTIVE_WRITE)))
                    SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].TableSize);

                //For Destination
                Prefix = GetPrefix(shortOperand_restore);
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Destination

                //For Destination Length
                Prefix = GetPrefix(shortOperand_store);
                m_str_opcode = Prefix;

                str1 = shortOperand_store.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Destination Length

                if (((opcode != PREDERIVATIVEPID) &&
                    (opcode != 120) &&
                    (opcode != 121) &&
                     (opcode != 117) &&
                     (opcode != RETENTIVE_WRITE)))
                    SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].SourceTagIndex);

                // PREDERIVATIVEPID writes neither TableSize nor SourceTagIndex, but ends with
                // three zero fields. DIGITALFILTER is excluded only from TableSize, so it still
                // writes SourceTagIndex after the third address.
                if (opcode == PREDERIVATIVEPID)
                {
                    SetTwoByte(0);
                    SetTwoByte(0);
                    SetTwoByte(0);
                }
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(shortOperand_Count);
                file_obj.Write(",");
                file_obj.Write(shortOperand_restore);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_store);

                // The sizes trace the optional fields: 8 for 120, 121, 117 and RETENTIVE_WRITE,
                // which write none; 10 for DIGITALFILTER with SourceTagIndex only; 12 for other
                // opcodes with both TableSize and SourceTagIndex; and 14 for PREDERIVATIVEPID,
                // whose three zero fields add 6 to the base 8.
                if (opcode == DIGITALFILTER)
                    m_i_ProgramSize = m_i_ProgramSize + 10;
                else
                {
                    if ((opcode == 120) || (opcode == 121) ||
                         (opcode == 117) || (opcode == RETENTIVE_WRITE))
                        m_i_ProgramSize = m_i_ProgramSize + 8;
                    else
                    {
                        if (opcode == PREDERIVATIVEPID)
                            m_i_ProgramSize = m_i_ProgramSize + 14;
                        else
                            m_i_ProgramSize = m_i_ProgramSize + 12;
                    }
                }

                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                // Uses 4, like the other three-operand forms.
                m_COL = m_COL + 4;
            }
        }

        /// <summary>
        /// Encodes a two-operand instruction: opcode, source address, the source cell's TableSize,
        /// then destination address. With that one extra field the listing adds 8.
        /// </summary>
        public void CreateLadderDownloadInfo_MaxMinAvg(bool b_flag,
                                                    int r,
                                                    int c,
                                                    int RungNumber,
                                                    string strMnemonics,
                                                    int opcode,
                                                    int rung,
                                                    int row,
                                                    int Col)
        {
            CompilationRungInfo objCompilationRungInfo = null;

            objCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];

            string Prefix = String.Empty;
            string str1 = String.Empty;

            string shortOperand_Count = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].Operand;
            string shortOperand_restore = objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c + 1].Operand;

            if (b_flag)
            {
                CommonConstants.DebugStepInfo objDebugStepInfo = new CommonConstants.DebugStepInfo();


                objDebugStepInfo.runNo = rung + 1;
                objDebugStepInfo.Row = row;
                objDebugStepInfo.Column = Col;
                objDebugStepInfo.Operand = shortOperand_Count;
                objDebugStepInfo.startAddress = m_file_ladderdownload.Position;

                m_ListStepInfo.Add(objDebugStepInfo);

                SetTwoByte(opcode);
                //For Source
                Prefix = GetPrefix(shortOperand_Count);
                m_str_opcode = Prefix;

                str1 = shortOperand_Count.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Source
                SetTwoByte(objCompilationRungInfo.ObjLAdderCompilationRungInfo[r, c].TableSize);

                //For Destination
                Prefix = GetPrefix(shortOperand_restore);
                m_str_opcode = Prefix;

                str1 = shortOperand_restore.Remove(0, Prefix.Length);

                GetStartingAddr(Prefix);
                CalculateRAMAddr(str1);
                //For Destination
            }
            else
            {
                file_obj.Write(strMnemonics);
                file_obj.Write(shortOperand_Count);
                file_obj.Write(",");
                file_obj.WriteLine(shortOperand_restore);

                m_i_ProgramSize = m_i_ProgramSize + 8;
                m_i_TotalInstruction = m_i_TotalInstruction + 1;
                m_COL = m_COL + 3;
            }
        }
        #endregion


        #region "Expansion Conversion functions"
        /// <summary>
        /// Returns the decimal value of the first two characters with leading zeros dropped, so
        /// "07123" gives "7". Characters 2 to 4 are also parsed but do not change the result. pStr
        /// therefore needs at least five characters, and all five must parse as integers, or an
        /// IndexOutOfRangeException or FormatException is thrown.
        /// </summary>
        public string GetBitAddress_Expansion(string pStr)
        {

            int Address = 0;
            int intAddress = 0;
            int byteAddress = 0;
            // Characters are picked by fixed position, so a string shorter than five throws while
            // indexing, before any parse runs.
            string byteAddress1 = String.Concat(pStr[0].ToString(), pStr[1].ToString());
            string intAddress1 = String.Concat(pStr[2].ToString(), pStr[3].ToString(), pStr[4].ToString());


            intAddress = Convert.ToInt32(intAddress1);
            byteAddress = Convert.ToInt32(byteAddress1);
            Address = byteAddress;

            return Address.ToString();

        }

        /// <summary>
        /// Works like the bit version on four characters. The first two give the result, and
        /// characters 2 and 3 must also parse, so "1205" gives "12" and a three-character string
        /// throws.
        /// </summary>
        public string GetRegisterAddress_Expansion(string pStr)
        {
            int Address = 0;
            int intAddress = 0;
            int byteAddress = 0;
            string byteAddress1 = String.Concat(pStr[0].ToString(), pStr[1].ToString());
            string intAddress1 = String.Concat(pStr[2].ToString(), pStr[3].ToString());


            intAddress = Convert.ToInt32(intAddress1);
            byteAddress = Convert.ToInt32(byteAddress1);
            // Only the first two characters reach the returned string; the parsed value of the
            // last two is not combined into it.
            Address = byteAddress;
            return Address.ToString();

        }
        #endregion


    }
}
