/*
 * Walks the screen list, picks out screens whose type byte shifted right by six equals 2, casts
 * them to LadderScreen, and forwards tag, address and block-copy queries to them. It also builds
 * the logic download stream. Calculate_LadderProgramType_BlockCount must run first: it resets and
 * fills the per-section block counts and sizes and allocates LadderScreen.TotalInstruction.
 * CreateLadderDownloadInfo then reads those fields and writes section headers and per-block
 * records into the static LadderScreen.m_file_ladderdownload, using the
 * WriteInitialLadderDownloadInfo helpers. The remaining methods look up screens by number, set
 * template associations, process ids and tag address bytes, and gather driver and shape-ID lists.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ClassList
{
    public partial class ScreenManager
    {
        /// <summary>
        /// Sums GetBytes_HWIntr_IEC over ladder screens whose BlockType is 7. For example, two such
        /// screens reporting 12 and 20 give 32, and with none the result is 0. nBytes holds only
        /// the latest screen's value, while nPrevID holds the running total.
        /// </summary>
        public int GetBytes_HWIntr_IEC()
        {
            int nPrevID = 0;
            int nBytes = 0;

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                // Convert.ToByte followed by a shift right by six keeps the top two bits of the
                // type byte. A result of 2 marks the screens that are cast to LadderScreen, here
                // and in the other loops of this file.
                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    // Only BlockType 7 screens contribute; other ladder screens are passed over.
                    if (((LadderScreen)_scrManagerScreens[i]).BlockType == 7)
                    {
                        nBytes = ((LadderScreen)_scrManagerScreens[i]).GetBytes_HWIntr_IEC();
                        nPrevID += nBytes;
                    }
                    continue;
                }
            }
            return nPrevID;
        }

        public bool IsTagused_BlockCopy_Instruction(int tagID)
        {
            // Only screens with shifted type 2 are asked, so an empty screen list gives false.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    // Every ladder screen is checked until one reports the tag as used.
                    if (((LadderScreen)_scrManagerScreens[i]).IsTagused_BlockCopy_Instruction(tagID))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Passes the tag ID and both address arrays unchanged to every ladder screen. No result is
        /// gathered, so each screen applies the update itself.
        /// </summary>
        public void UpdateAddressBytes_BlockCopy(int tagID, Byte[] directAdd, Byte[] IndirectAdd)

        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    ((LadderScreen)_scrManagerScreens[i]).UpdateAddressBytes_BlockCopy(tagID, directAdd, IndirectAdd);
                }
            }
        }

        public ArrayList GetTagIDList_BlockCopy(ArrayList parrTagID)
        {
            // One list object is threaded through the ladder screens in list order, and each
            // call's return becomes the next call's input.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    // Every ladder screen adds to the list. With no ladder screen the input
                    // list is returned unchanged.
                    parrTagID = ((LadderScreen)_scrManagerScreens[i]).GetTagIDList_BlockCopy(parrTagID);
                }
            }
            return parrTagID;
        }

        public void SetTagID_FromDirectAddress(NodeManager objNodeManager, TagManager objTagManager)
        {
            // Runs SetTagID_FromDirectAddress on each ladder screen in list order, handing every
            // one the same node and tag managers.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    ((LadderScreen)_scrManagerScreens[i]).SetTagID_FromDirectAddress(objNodeManager, objTagManager);
                }
            }
        }

        public void RemoveAll_Blocks()
        {
            // Numbers are collected in a first pass and deleted in a second, so the index loop
            // over _scrManagerScreens is finished before DeleteScreenNumber runs.
            ArrayList arrLadderScreenNumber = new ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                // Here the type goes through Convert.ToInt32, so the shift keeps every bit above
                // bit 5, not just two. For types below 256 a result of 2 selects the same screens
                // as the byte form used elsewhere.
                int byScrType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    arrLadderScreenNumber.Add(_scrManagerScreens[i].ScreenNumber);
                }
            }
            ushort scrNo;
            for (int i = 0; i < arrLadderScreenNumber.Count; i++)
            {
                // The unboxing cast succeeds only if ScreenNumber was boxed as a ushort; any other
                // stored type throws InvalidCastException.
                scrNo = (ushort)arrLadderScreenNumber[i];
                DeleteScreenNumber(scrNo);
            }
        }

        public void updateHisTrend_TagName(string strOldName, string strNewName)
        {
            // Renames the tag only on screens whose shifted type is 0. Ladder screens and every
            // other kind are left alone.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                int byScrType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 0)
                {
                    _scrManagerScreens[i].updateHisTrend_TagName(strOldName, strNewName);
                }
            }
        }

        public bool IsImageUsedIn_XYPlot(string strImage)
        {
            // Checks every screen except those with shifted type 2, and stops at the first one
            // that reports the image in an XY plot.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                int byScrType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType != 2)
                {
                    if (_scrManagerScreens[i].IsImageUsedIn_XYPlot(strImage))
                        return true;
                }
            }
            return false;
        }
        #region "Ladder Program Size"

        public bool CreateLadderDownloadInfo()
        {
            // Writes the logic download stream from the counts and sizes set by
            // Calculate_LadderProgramType_BlockCount, which must run first. Sections go out in a
            // fixed order: power-up, main, subroutine, timer interrupt, IO interrupt, hardware
            // interrupt. Each section that has blocks gets a header, then for each matching block
            // a 2-byte ID followed by a compile call for that block. A compile exception is logged
            // and returns false, and the bytes already written stay in
            // LadderScreen.m_file_ladderdownload.
            LadderScreen objLadderScreen = null;

            // These program-type codes become the first halfword of each section header. The
            // hardware interrupt section uses HW_nAscIndex instead.
            int nLadderBlockNumber = 1;
            int nMainBlockNumber = 2;
            int nTimerInterruptBlockNumber = 3;
            int nIO_Interrupt_BlockNumber = 4;
            int nSubroutineBlockNumber = 5;
            // Each section has its own ID counter starting at 1, so block IDs restart at 1 in
            // every section. nAscIndex serves interrupt 2 and dwnld_nAscIndex serves the hardware
            // interrupt.
            int nStartingID = 1;
            int nID_Program_Main = 1;
            int nID_Program_Subroutine = 1;
            int nID_Program_TimerInterrupt = 1;
            int nID_Program_IO_Interrupt = 1;
            int nAscIndex = 1;
            Byte[] bTmpbyte = new Byte[4];

            int nBlockInfo = 0;
            // The static leading/trailing count on LadderScreen is reset before any block
            // compiles.
            LadderScreen.m_i_leading_trailing_Count  = 0;
            //************Ladder Program***********
            int Block_Count = 0;
            int Ladder_Count = 0;
            int Subroutine_Count = 0;
            int Timer_Interrupt_Count = 0;
            int IO_Interrupt_Count = 0;
            int HWIntr_Interrupt_Count = 0;

            int HW_nAscIndex = 7;

            //File downloadable
            int dwnld_nAscIndex = 1;

            // Each flag becomes 1 when its section has at least one block, and both IO interrupts
            // share one flag.
            if (Powerup_ProgramBlockCount != 0) Block_Count = 1;
            if (Main_ProgramBlockCount != 0) Ladder_Count = 1;
            if (Subroutine_ProgramBlockCount != 0) Subroutine_Count = 1;
            if (Timer_ProgramBlockCount != 0) Timer_Interrupt_Count = 1;
            if (Interrupt1_ProgramBlockCount != 0 || Interrupt2_ProgramBlockCount != 0) IO_Interrupt_Count = 1;
            if (HWIntr_ProgramBlockCount != 0) HWIntr_Interrupt_Count = 1;
            Byte bBlockCount = 0;
            Byte bBlockDownloadVersion = 1;
            // The first byte is the number of sections present, from 0 to 6; for example,
            // power-up, main and one IO interrupt give 3. The version byte 1 follows it.
            bBlockCount = (Byte)(Block_Count + Ladder_Count + Subroutine_Count + Timer_Interrupt_Count + IO_Interrupt_Count + HWIntr_Interrupt_Count);
            // LadderScreen.m_file_ladderdownload is a static stream shared with LadderScreen, so
            // it must be open before this runs. Every byte written here follows whatever it
            // already holds.
            LadderScreen.m_file_ladderdownload.WriteByte(bBlockCount);
            LadderScreen.m_file_ladderdownload.WriteByte(bBlockDownloadVersion);

            long ProgramSize; 

            if (Powerup_ProgramBlockCount != 0)
            {
                // Example: with TotalSize_PowerupProgram at 100, already including the 2 added at
                // the end of the size pass, ProgramSize is 106 and goes into the header's first
                // size field.
                ProgramSize = TotalSize_PowerupProgram + 4 + 2;
                WriteInitialLadderDownloadInfo(nLadderBlockNumber, ProgramSize, TotalSize_PowerupProgram, Powerup_ProgramBlockCount);

                // nBlockInfo counts every ladder screen, not only power-up ones. It is therefore
                // the block's position among all ladder screens, matching the iCurrentPos the size
                // pass gave CalculateProgramSize and the block's row in
                // LadderScreen.TotalInstruction.
                nBlockInfo = 0;
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    byScrType >>= 6;
                    if (byScrType == 2)
                    {
                        objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                        if (objLadderScreen.BlockType == 0)//Power up 
                        {
                            //Write the block information
                            bTmpbyte =  ClassList.CommonConstants.GetHalfWord(nStartingID);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
                            try
                            {
                                // Compilation runs after the block's ID halfword is written. On an
                                // exception the method returns false with the section header and
                                // this ID already in the stream.
                                objLadderScreen.LadderCompile(nBlockInfo);
                            }
                            catch (System.Exception excp)
                            {
                                ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                                return false;
                            }

                            // Only power-up blocks advance this ID, so power-up IDs run 1, 2, 3
                            // with no gaps.
                            nStartingID++;
                        }
                        nBlockInfo++;
                    }
                }
                nBlockInfo = 0;
            }
            //***************MAIN PROGRAM*********
            if (Main_ProgramBlockCount != 0)
            {
                // Same layout as the power-up section, with program type 2 and the main totals.
                ProgramSize = TotalSize_MainProgram + 4 + 2;
                WriteInitialLadderDownloadInfo(nMainBlockNumber, ProgramSize, TotalSize_MainProgram, Main_ProgramBlockCount);

                nBlockInfo = 0;
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    byScrType >>= 6;
                    if (byScrType == 2)
                    {
                        objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                        // Main blocks, BlockType 1, are compiled with their position among all
                        // ladder screens, as in the power-up loop.
                        if (objLadderScreen.BlockType == 1)//Main 
                        {
                            //Write the block information
                            bTmpbyte = ClassList.CommonConstants.GetHalfWord(nID_Program_Main); 
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

                            try
                            {
                                objLadderScreen.LadderCompile(nBlockInfo);
                            }
                            catch (System.Exception excp)
                            {
                                ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                                return false; ;
                            }

                            nID_Program_Main++;
                        }
                        nBlockInfo++;
                    }
                }
                nBlockInfo = 0;
            }

            //***************SUBROUTINE PROGRAM*********
            if (Subroutine_ProgramBlockCount != 0)
            {
                // Adds one 4 per block, matching the 4-byte size word each subroutine block writes
                // below, plus 2. For example, two subroutines totalling 200 give 200 + 8 + 2 =
                // 210. TotalSize_SubroutineProgram gets no extra 2 in the size pass.
                ProgramSize = TotalSize_SubroutineProgram + (4 * Subroutine_ProgramBlockCount) + 2;
                // The subroutine header holds only the type, the size and the block count, without
                // the 1, 0 bytes and the second size word of the other sections.
                WriteInitialLadderDownloadInfo_Subroutine(nSubroutineBlockNumber, ProgramSize, TotalSize_SubroutineProgram, Subroutine_ProgramBlockCount);

                nBlockInfo = 0;
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    byScrType >>= 6;
                    if (byScrType == 2)
                    {
                        objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                        if (objLadderScreen.BlockType == 2)//Subroutine 
                        {
                            //Write the block information
                            bTmpbyte = CommonConstants.GetWord(Individual_SubroutineProgramSize[nID_Program_Subroutine]);
                            // Each subroutine record is its own 4-byte size followed by a 2-byte
                            // ID. Individual_SubroutineProgramSize was filled from index 1 in the
                            // same screen order, so nID_Program_Subroutine picks the size computed
                            // for this block.
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);
                            bTmpbyte = CommonConstants.GetHalfWord(nID_Program_Subroutine);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

                            try
                            {
                                objLadderScreen.LadderCompile(nBlockInfo);
                            }
                            catch (System.Exception excp)
                            {
                                ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                                return false; ;
                            }

                            nID_Program_Subroutine++;
                        }
                        nBlockInfo++;
                    }
                }
                nBlockInfo = 0;
            }
            //***************TIMER INTERRUPT PROGRAM*********
            if (Timer_ProgramBlockCount != 0)
            {
                // Timer interrupt section: type 3, with the same header layout as power-up and
                // main.
                ProgramSize = TotalSize_TimerProgram + 4 + 2;
                WriteInitialLadderDownloadInfo(nTimerInterruptBlockNumber, ProgramSize, TotalSize_TimerProgram, Timer_ProgramBlockCount);

                nBlockInfo = 0;
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    byScrType >>= 6;
                    if (byScrType == 2)
                    {
                        objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                        if (objLadderScreen.BlockType == 3)//Timer Interrupt 
                        {
                            //Write the block information
                            bTmpbyte = ClassList.CommonConstants.GetHalfWord(nID_Program_TimerInterrupt);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

                            try
                            {
                                objLadderScreen.LadderCompile(nBlockInfo);
                            }
                            catch (System.Exception excp)
                            {
                                ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                                return false; ;
                            }

                            nID_Program_TimerInterrupt++;
                        }
                        nBlockInfo++;
                    }
                }
                nBlockInfo = 0;
            }
            //***************IO INTERRUPT PROGRAM*********
            if (Interrupt1_ProgramBlockCount != 0 || Interrupt2_ProgramBlockCount != 0)
            {
                // IO interrupt 1 and 2 share one section of type 4, and a zero count leaves that
                // part's size at 0. Example: interrupt 1 totals 50 and interrupt 2 is empty,
                // giving ProgramSizeInt1 = 56, ProgramSizeInt2 = 0 and TotalProgramSize = 56.
                long ProgramSizeInt1 = 0;
                long ProgramSizeInt2 = 0;
                long TotalProgramSize = 0;
                // Each size is set when its interrupt has blocks, and TotalProgramSize is
                // their sum.
                if (Interrupt1_ProgramBlockCount != 0)
                {
                    ProgramSizeInt1 = TotalSize_InterruptProgram1 + 4 + 2;
                }
                if (Interrupt2_ProgramBlockCount != 0)
                {
                    ProgramSizeInt2 = TotalSize_InterruptProgram2 + 4 + 2;
                }

                TotalProgramSize = ProgramSizeInt1 + ProgramSizeInt2;
                // TotalProgramSize goes into the shared interrupt header.
                WriteInitialLadderDownloadInfo_Interrupt(nIO_Interrupt_BlockNumber, TotalProgramSize);

                //***Interrupt 1***
                if (Interrupt1_ProgramBlockCount != 0)
                {
                    // Interrupt 1 sub-header: its 4-byte total size and 2-byte block count,
                    // written right after the shared header.
                    WriteInitialLadderDownloadInfo_Interrupt(TotalSize_InterruptProgram1, Interrupt1_ProgramBlockCount);

                    nBlockInfo = 0;
                    for (int i = 0; i < _scrManagerScreens.Count; i++)
                    {
                        Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                        byScrType >>= 6;
                        if (byScrType == 2)
                        {
                            objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                            // BlockType 4 blocks take IDs from nID_Program_IO_Interrupt, starting
                            // at 1.
                            if (objLadderScreen.BlockType == 4)//IO Interrupt 1
                            {
                                //Write the block information
                                bTmpbyte = ClassList.CommonConstants.GetHalfWord(nID_Program_IO_Interrupt);
                                LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                                LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

                                try
                                {
                                    objLadderScreen.LadderCompile(nBlockInfo);
                                }
                                catch (System.Exception excp)
                                {
                                    ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                                    return false; ;
                                }

                                nID_Program_IO_Interrupt++;
                            }
                            nBlockInfo++;
                        }
                    }
                    nBlockInfo = 0;
                }
                else
                {
                    // With no interrupt 1 blocks, only the four bytes GetWord gives for 0 are
                    // written and no block-count halfword follows, so this slot takes 4 bytes
                    // instead of 6.
                    bTmpbyte = CommonConstants.GetWord(0);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);
                }

                //***Interrupt 2***

                if (Interrupt2_ProgramBlockCount != 0)
                {
                    // Interrupt 2 sub-header, written after interrupt 1's blocks or its four-byte
                    // placeholder.
                    WriteInitialLadderDownloadInfo_Interrupt(TotalSize_InterruptProgram2, Interrupt2_ProgramBlockCount);

                    nBlockInfo = 0;
                    for (int i = 0; i < _scrManagerScreens.Count; i++)
                    {
                        Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                        byScrType >>= 6;
                        if (byScrType == 2)
                        {
                            objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                            if (objLadderScreen.BlockType == 5)//IO Interrupt 2
                            {
                                //Write the block information
                                bTmpbyte = ClassList.CommonConstants.GetHalfWord(nAscIndex);
                                LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                                LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

                                try
                                {
                                    objLadderScreen.LadderCompile(nBlockInfo);
                                }
                                catch (System.Exception excp)
                                {
                                    ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                                    return false; ;
                                }
                                nAscIndex++;
                            }
                            nBlockInfo++;
                        }
                    }
                    nBlockInfo = 0;
                }
                else
                {
                    // Same four-byte placeholder as for an empty interrupt 1.
                    bTmpbyte = CommonConstants.GetWord(0);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
                    LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);
                }
            }

            //***************HW INTERRUPT PROGRAM*********
            if (HWIntr_ProgramBlockCount != 0)
            {
                // The hardware section size is TotalSize_HWInterruptProgram as it stands, with no
                // 4 + 2 here and no 2 from the size pass.
                long ProgramSize_HW = TotalSize_HWInterruptProgram;
                // HW_nAscIndex, which is 7, is the program type written for this section.
                WriteInitialLadderDownloadInfo_HW_Interrupt(HW_nAscIndex, ProgramSize_HW);

                nBlockInfo = 0;

                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    byScrType >>= 6;
                    if (byScrType == 2)
                    {
                        objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                        if (objLadderScreen.BlockType == 7)//HW Intr 
                        {
                            //Write the block information
                            bTmpbyte = ClassList.CommonConstants.GetHalfWord(dwnld_nAscIndex);  
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
                            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

                            try
                            {
                                // Hardware interrupt blocks go through WriteHWIntr_BlockInfo
                                // rather than LadderCompile, still given their position among all
                                // ladder screens.
                                objLadderScreen.WriteHWIntr_BlockInfo(nBlockInfo);
                            }
                            catch (System.Exception excp)
                            {
                                ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                                return false; ;
                            }

                            dwnld_nAscIndex++;
                        }
                        nBlockInfo++;
                    }
                }
                nBlockInfo = 0;
            }

            // Clears LadderScreen.Valid_SubroutineNumber at indices 0 to 254, because the loop
            // stops before byte.MaxValue. This runs only when every section succeeded; an early
            // false return leaves the array as it was.
            for (int i = 0; i < byte.MaxValue; i++)
                LadderScreen.Valid_SubroutineNumber[i] = 0;
            return true;
        }

        /// <summary>
        /// To Calcuate Program type and program count 
        /// </summary>
        /// <returns></returns>
        public bool Calculate_LadderProgramType_BlockCount()
        {
            // Resets every section count and size, then walks the ladder screens in list order.
            // Each block's size is added to its section, and cumulative special-instruction limits
            // are enforced. CreateLadderDownloadInfo reads all of these fields, so this must run
            // first.
            LadderScreen objLadderScreen = null;
            int nProgramSize = 0;
            int nSpecialCount = 0;
            int nSpecialCount_Main = 0;
            int nSpecialCount_Subroutine = 0;
            int nSpecialCount_Timer = 0;
            int nSpecialCount_Interrupt1 = 0;
            int nSpecialCount_Interrupt2 = 0;
            int nSpecialCount_Interrupt3 = 0;

            // Limits are cumulative per section: 512 for power-up, subroutine, timer, both IO
            // interrupts and the hardware interrupt, and 2048 for main. Example: two timer blocks
            // with 300 special instructions each reach 600 on the second block and fail.
            int m_iSpecialLimit = 512;
            Main_ProgramBlockCount = 0;
            Powerup_ProgramBlockCount = 0;
            Subroutine_ProgramBlockCount = 0;
            Timer_ProgramBlockCount = 0;
            Interrupt1_ProgramBlockCount = 0;
            Interrupt2_ProgramBlockCount = 0;
            TotalSize_PowerupProgram = 0;
            TotalSize_MainProgram = 0;
            TotalSize_SubroutineProgram = 0;
            TotalSize_TimerProgram = 0;
            TotalSize_InterruptProgram1 = 0;
            TotalSize_InterruptProgram2 = 0;
            int iCurrentPos = 0;
            // nAscIndex starts at 1, so the first subroutine's size lands at
            // Individual_SubroutineProgramSize[1], the index CreateLadderDownloadInfo reads first.
            int nAscIndex = 1;

            //Reinitialize variables related in HWIntr
            int m_iSpecialLimition_HW = 512;
            HWIntr_ProgramBlockCount = 0;
            TotalSize_HWInterruptProgram = 0;

            int LadderBlockcount = 0;

            // First pass: count the ladder screens and find the largest rung list. Screens with a
            // null ListRungInfo still count as blocks but don't affect the width.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    LadderBlockcount++;
                    if (((LadderScreen)_scrManagerScreens[i]).objRungManager.ListRungInfo != null)
                    {
                        int rungsCnt = ((LadderScreen)_scrManagerScreens[i]).objRungManager.ListRungInfo.Count;
                        if (rungsCnt > m_iSpecialLimition_HW)
                            m_iSpecialLimition_HW = rungsCnt;
                    }
                }
            }
            // Example: three ladder screens whose largest has 700 rungs give a 3 by 700 array; if
            // none exceeds 512 it is 3 by 512. There is one row per ladder screen, indexed by the
            // position later passed as iCurrentPos and nBlockInfo.
            LadderScreen.TotalInstruction = new int[LadderBlockcount, m_iSpecialLimition_HW];

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {                    
                        try
                        {
                            objLadderScreen = (LadderScreen)_scrManagerScreens[i];
                            if (objLadderScreen.BlockType == 0)//Power up 
                            {
                                nSpecialCount_Main += objLadderScreen.GetSpecialInstructionCount();
                                if (nSpecialCount_Main > m_iSpecialLimit)
                                {
                                    // Going over a limit shows a modal error box and returns false
                                    // before that block's size is added. Counts and sizes already
                                    // gathered stay in the fields.
                                    MessageBox.Show("Special instruction count for Power Up logic block has exceeded max limit of " + m_iSpecialLimit + ". Hence can not create logic downloadable file.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                nProgramSize = objLadderScreen.CalculateProgramSize(false, iCurrentPos);
                                TotalSize_PowerupProgram += nProgramSize;
                                Powerup_ProgramBlockCount++;
                            }
                            else if (objLadderScreen.BlockType == 1)//Main 
                            {
                                nSpecialCount += objLadderScreen.GetSpecialInstructionCount();
                                // Main blocks alone have the higher limit of 2048.
                                if (nSpecialCount > 2048)
                                {
                                    MessageBox.Show("Special instruction count for Main logic block has exceeded max limit of 2048. Hence can not create logic downloadable file.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                nProgramSize = objLadderScreen.CalculateProgramSize(false, iCurrentPos);
                                TotalSize_MainProgram += nProgramSize;
                                Main_ProgramBlockCount++;
                            }
                            else if (objLadderScreen.BlockType == 2)//Subroutine 
                            {
                                nSpecialCount_Subroutine += objLadderScreen.GetSpecialInstructionCount();
                                if (nSpecialCount_Subroutine > m_iSpecialLimit)
                                {
                                    MessageBox.Show("Special instruction count for subroutine logic block has exceeded max limit of " + m_iSpecialLimit + ". Hence can not create logic downloadable file.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                nProgramSize = objLadderScreen.CalculateProgramSize(false, iCurrentPos);
                                TotalSize_SubroutineProgram += nProgramSize;
                                // Each subroutine's own size is stored by position, so
                                // CreateLadderDownloadInfo can write it just before that block's
                                // ID.
                                Individual_SubroutineProgramSize[nAscIndex] = nProgramSize;
                                Subroutine_ProgramBlockCount++;
                                nAscIndex++;

                            }
                            else if (objLadderScreen.BlockType == 3)//Timer Interrupt 
                            {
                                nSpecialCount_Timer += objLadderScreen.GetSpecialInstructionCount();
                                if (nSpecialCount_Timer > m_iSpecialLimit)
                                {
                                    MessageBox.Show("Special instruction count for timer interrupt logic block has exceeded max limit of " + m_iSpecialLimit + ". Hence can not create logic downloadable file.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                nProgramSize = objLadderScreen.CalculateProgramSize(false, iCurrentPos);
                                TotalSize_TimerProgram += nProgramSize;
                                Timer_ProgramBlockCount++;
                            }
                            else if (objLadderScreen.BlockType == 4)//IO Interrupt1
                            {
                                nSpecialCount_Interrupt1 += objLadderScreen.GetSpecialInstructionCount();
                                if (nSpecialCount_Interrupt1 > m_iSpecialLimit)
                                {
                                    MessageBox.Show("Special instruction count for IO interrupt1 logic block has exceeded max limit of " + m_iSpecialLimit + ". Hence can not create logic downloadable file.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                nProgramSize = objLadderScreen.CalculateProgramSize(false, iCurrentPos);
                                TotalSize_InterruptProgram1 += nProgramSize;
                                Interrupt1_ProgramBlockCount++;
                            }
                            else if (objLadderScreen.BlockType == 5)//IO Interrupt2
                            {
                                nSpecialCount_Interrupt2 += objLadderScreen.GetSpecialInstructionCount();

                                if (nSpecialCount_Interrupt2 > m_iSpecialLimit)
                                {
                                    MessageBox.Show("Special instruction count for IO interrupt2 logic block has exceeded max limit of " + m_iSpecialLimit + ". Hence can not create logic downloadable file.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                nProgramSize = objLadderScreen.CalculateProgramSize(false, iCurrentPos);
                                TotalSize_InterruptProgram2 += nProgramSize;
                                Interrupt2_ProgramBlockCount++;
                            }
                            else if (objLadderScreen.BlockType == 7)//HW Interrupt
                            {
                                nSpecialCount_Interrupt3 += objLadderScreen.GetSpecialInstructionCount();

                                if (nSpecialCount_Interrupt3 > m_iSpecialLimit)
                                {
                                    MessageBox.Show("Special instruction count for Hardware interrupt logic block has exceeded max limit of " + m_iSpecialLimit + ". Hence can not create logic downloadable file.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                // Hardware interrupt blocks are sized by
                                // CalculateProgramSize_HWIntr instead of CalculateProgramSize.
                                nProgramSize = objLadderScreen.CalculateProgramSize_HWIntr(false, iCurrentPos);
                                TotalSize_HWInterruptProgram += nProgramSize;
                                HWIntr_ProgramBlockCount++;
                            }
                            // iCurrentPos rises for every ladder screen, including block types
                            // that no branch matches. It therefore stays equal to the nBlockInfo
                            // that CreateLadderDownloadInfo passes for the same screen.
                            iCurrentPos++;
                        }
                        catch (System.Exception excp)
                        {
                            // Any exception from counting or sizing is logged with the current
                            // block's name and ends the pass with false.
                            ExceptionLogger.Operationslog(excp, "Ladder Compile code generation error for Block: " + objLadderScreen.BlockName, "Error");
                            return false; ;
                        }
                }
            }
            // Adds 2 to five section totals, even when their count is 0; the subroutine and
            // hardware interrupt totals get nothing. CreateLadderDownloadInfo then adds 4 + 2 on
            // top for the sections it writes.
            TotalSize_MainProgram += 2; TotalSize_PowerupProgram += 2; TotalSize_TimerProgram += 2; TotalSize_InterruptProgram1 += 2; TotalSize_InterruptProgram2 += 2;
            return true;
        }
        /// <summary>
        /// This writes initial file downlodable information.
        /// </summary>
        /// <param name="programtype"></param>
        /// <param name="totalsize"></param>
        /// <param name="total_sizeof_program"></param>
        /// <param name="numberofblocks"></param>
        public void WriteInitialLadderDownloadInfo(int programtype, long totalsize, long total_sizeof_program, int numberofblocks)
        {
            // Writes a 14-byte header: 2-byte program type, 4-byte totalsize, the bytes 1 and 0,
            // 4-byte total_sizeof_program, and 2-byte block count. The byte order inside each
            // field is whatever GetHalfWord and GetWord return.
            Byte[] bTmpbyte = new Byte[4];
            bTmpbyte = CommonConstants.GetHalfWord(programtype);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

            bTmpbyte = CommonConstants.GetWord(totalsize);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);

            // The fixed bytes 1 then 0 sit here; the shared interrupt header writes 2 then 0 at
            // the same offset.
            LadderScreen.m_file_ladderdownload.WriteByte((byte)1);
            LadderScreen.m_file_ladderdownload.WriteByte((byte)0);
            bTmpbyte = CommonConstants.GetWord(total_sizeof_program);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);
            bTmpbyte = CommonConstants.GetHalfWord(numberofblocks);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
        }
        /// <summary>
        /// This writes initial file downlodable information for interrupt.
        /// </summary>
        /// <param name="programtype"></param>
        /// <param name="totalsize"></param>
        public void WriteInitialLadderDownloadInfo_Interrupt(int programtype, long totalsize)
        {
            // Writes the 8-byte shared IO interrupt header: 2-byte type, 4-byte combined size,
            // then the bytes 2 and 0. The size and count of each interrupt follow through the
            // other overload.
            Byte[] bTmpbyte = new Byte[4];
            bTmpbyte = CommonConstants.GetHalfWord(programtype);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

            bTmpbyte = CommonConstants.GetWord(totalsize);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);

            LadderScreen.m_file_ladderdownload.WriteByte((byte)2);
            LadderScreen.m_file_ladderdownload.WriteByte((byte)0);
        }

        public void WriteInitialLadderDownloadInfo_Interrupt(long total_sizeof_program, int numberofblocks)
        {
            // Writes the 6-byte sub-header for one IO interrupt: a 4-byte size then a 2-byte block
            // count, with no type field.
            Byte[] bTmpbyte = new Byte[4];
            bTmpbyte = CommonConstants.GetWord(total_sizeof_program);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);

            bTmpbyte = CommonConstants.GetHalfWord(numberofblocks);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
        }

        public void WriteInitialLadderDownloadInfo_Subroutine(int programtype, long totalsize, long total_sizeof_program, int numberofblocks)
        {
            // Writes 8 bytes: 2-byte type, 4-byte totalsize and 2-byte block count. Each block's
            // own size is written later with that block.
            Byte[] bTmpbyte = new Byte[4];

            bTmpbyte = CommonConstants.GetHalfWord(programtype);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

            bTmpbyte = CommonConstants.GetWord(totalsize);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);

            bTmpbyte = CommonConstants.GetHalfWord(numberofblocks);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
        }

        public void WriteInitialLadderDownloadInfo_HW_Interrupt(int programtype, long totalsize)
        {
            // The header is a 2-byte type, a 4-byte size, one byte holding the interrupt group
            // count, one priority byte per group, and then the 2-byte HWIntr_ProgramBlockCount,
            // which is read from the field rather than a parameter.
            Byte[] bTmpbyte = new Byte[4];

            bTmpbyte = CommonConstants.GetHalfWord(programtype);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);

            bTmpbyte = CommonConstants.GetWord(totalsize);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[2]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[3]);

            LadderScreen.m_file_ladderdownload.WriteByte(CommonConstants.g_Count_IntrGroups);
            // Only indices 0 to 4 write a priority byte, groups A to E in order; for example, a
            // group count of 3 writes A, B, C.
            for (int i = 0; i < CommonConstants.g_Count_IntrGroups; i++)
            {
                if (i == 0)
                    LadderScreen.m_file_ladderdownload.WriteByte(CommonConstants.g_Priority_GrpA);
                else if (i == 1)
                    LadderScreen.m_file_ladderdownload.WriteByte(CommonConstants.g_Priority_GrpB);
                else if (i == 2)
                    LadderScreen.m_file_ladderdownload.WriteByte(CommonConstants.g_Priority_GrpC);
                else if (i == 3)
                    LadderScreen.m_file_ladderdownload.WriteByte(CommonConstants.g_Priority_GrpD);
                else if (i == 4)
                    LadderScreen.m_file_ladderdownload.WriteByte(CommonConstants.g_Priority_GrpE);
            }

            // HWIntr_ProgramBlockCount is the value set by the size pass, so that pass must run
            // first.
            bTmpbyte = CommonConstants.GetHalfWord(HWIntr_ProgramBlockCount);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[0]);
            LadderScreen.m_file_ladderdownload.WriteByte(bTmpbyte[1]);
        }
        #endregion
        /// <summary>
        /// To get defaut screen number
        /// </summary>
        /// <returns></returns>
        public int GetDefaultScreenNumber()
        {
            // Returns how many screens have shifted type 2, not a screen number; with none it
            // returns 0.
            int nScreenNumber = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    nScreenNumber++;
                }
            }
            return nScreenNumber;
        }
        /// <summary>
        /// To check if particular ladder screen exist
        /// </summary>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool IsLadderscreenExists(int screenNumber)
        {
            // True only when a screen with shifted type 2 has the given number; a non-ladder
            // screen with that number gives false.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    if (_scrManagerScreens[i].ScreenNumber == screenNumber)
                        return true;
                }
            }
            return false;
        }

        public bool IsHMIScreenExists(int screenNumber)
        {
            // Skips screens whose raw type byte is exactly 4 and screens with shifted type 2, then
            // matches the number against what remains.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                Byte byScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                // The 4 is compared before the shift, against the whole byte.
                if(byScrType == 4)
                {
                    continue;
                }
                byScrType >>= 6;
                if (byScrType == 2)
                {
                    continue;
                }
                if (_scrManagerScreens[i].ScreenNumber == screenNumber)                
                        return true;                
            }
            return false;
        }
        /// <summary>
        /// To Set Associated Screen Information
        /// </summary>
        public void SetAssociatedScreenInfo(List<CommonConstants.AssociatedScreenInfo> pAssocScreenInfo)
        {
            // Entries whose BaseScreenNo has no index, where GetScreenIndex returns -1, are
            // skipped. For a found screen the association list is replaced, the screen is marked
            // dirty, and UseTemplate records whether any templates were given.
            int nScreenIndex;

            for (int i = 0; i < pAssocScreenInfo.Count; i++)
            {
                nScreenIndex = GetScreenIndex(Convert.ToInt32(pAssocScreenInfo[i].BaseScreenNo));
                if (nScreenIndex != -1)
                {
                    _scrManagerScreens[nScreenIndex].AsscoiatedScreenNumberList.Clear();
                    _scrManagerScreens[nScreenIndex].DirtyFlag = true;

                    for (int j = 0; j < pAssocScreenInfo[i].AssoTemplateList.Count; j++)
                    {
                        _scrManagerScreens[nScreenIndex].AsscoiatedScreenNumberList.Add(pAssocScreenInfo[i].AssoTemplateList[j]);
                    }

                    if(pAssocScreenInfo[i].AssoTemplateList.Count > 0)
                    {   
                        _scrManagerScreens[nScreenIndex].UseTemplate = true;
                        // NoOfTemplates gets the list count in both branches; only UseTemplate
                        // differs.
                        _scrManagerScreens[nScreenIndex].NoOfTemplates = Convert.ToUInt16(pAssocScreenInfo[i].AssoTemplateList.Count);
                    }
                    else
                    {
                        _scrManagerScreens[nScreenIndex].UseTemplate = false;
                        _scrManagerScreens[nScreenIndex].NoOfTemplates = Convert.ToUInt16(pAssocScreenInfo[i].AssoTemplateList.Count);
                    }
                    
                    // Names fill Templates from index 0, and the slots after them up to index 9
                    // become "None"; with 3 names, slots 3 through 9 are "None". Ten or more names
                    // leave no "None" slots, and Templates must be long enough for every name.
                    for (int j = 0; j < pAssocScreenInfo[i].AssoTemplateNames.Count; j++)
                    {
                        _scrManagerScreens[nScreenIndex].Templates[j] = pAssocScreenInfo[i].AssoTemplateNames[j];
                    }
                    for(int k=pAssocScreenInfo[i].AssoTemplateNames.Count; k<10; k++)
                    {
                        _scrManagerScreens[nScreenIndex].Templates[k] = "None";
                    }
                }
            }
        }
        /// <summary>
        /// Assigning Plc to all the HmiElements on all screen.
        /// </summary>
        public void AssignPLCToPrizm()
        {
            // Calls AssignePlcToPrizm on each screen in list order; an empty list does nothing.
            if (_scrManagerScreens.Count != 0)
            {
                for (int i = 0; i < _scrManagerScreens.Count; i++)
                {
                    _scrManagerScreens[i].AssignePlcToPrizm();
                }
            }
        }
        /// <summary>
        /// Assigning indirect tag address bytes on the given screen if it is modified.
        /// </summary>
        public void AssignIndirectTagAddressBytes(int piTagID, byte[] pbtTagIndirectAddBytes, int piScreenNumber)
        {
            // Stops at the first screen with this number whose DirtyFlag is set. A matching screen
            // that is not dirty is passed over and the search continues.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == piScreenNumber)
                {
                    if (_scrManagerScreens[i].DirtyFlag)
                    {
                        _scrManagerScreens[i].AssignIndirectTagAddressBytes(piTagID, pbtTagIndirectAddBytes);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// This function gets driver information for ethernet protocols for communication server.
        /// </summary>
        /// <returns></returns>
        public List<DriverInformation> GetDriverInformation()
        {
            // A screen's result is kept only when its ScreenObjectList has entries, so screens
            // with nothing to report are left out and the returned list may be empty.
            DriverInformation objDriverInformation = new DriverInformation();
            List<DriverInformation> lstDriverInformation = new List<DriverInformation>();

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                objDriverInformation = _scrManagerScreens[i].GetDriverInformation();
                if (objDriverInformation.ScreenObjectList.Count > 0)
                {
                    lstDriverInformation.Add(objDriverInformation);
                }
            }

            return lstDriverInformation;
        }
        /// <summary>
        /// This function sets the process id to screen. As screen can have indirect tag.
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pScreenNumber"></param>
        public void SetProcessID(int pProjectID, int pScreenNumber)
        {
            // Convert.ToUInt16 throws OverflowException for a pScreenNumber below 0 or above
            // 65535. Every screen with that number, not just the first, gets the id of the running
            // process.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == Convert.ToUInt16(pScreenNumber))
                {
                    _scrManagerScreens[i].ProcessID = Process.GetCurrentProcess().Id;
                }
            }
        }
        /// <summary>
        /// Function Added Direct Add Line ShapeID List
        /// </summary>
        /// <returns></returns>
        public ArrayList GetDirectAddLineShapeIDList()
        {
            // Screens are filtered with CommonConstants.IsLadderScreen on the screen number rather
            // than the type bits used elsewhere. Each non-ladder screen appends to the shared
            // list, and TrimToSize then drops the spare capacity.
            ArrayList arlDirectAddLineShapeIDList = new ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                    arlDirectAddLineShapeIDList = _scrManagerScreens[i].GetDirectAddLineShapeIDList(arlDirectAddLineShapeIDList);
            }

            arlDirectAddLineShapeIDList.TrimToSize();

            return arlDirectAddLineShapeIDList;
        }
    }
}
