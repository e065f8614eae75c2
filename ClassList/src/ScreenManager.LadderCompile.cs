using System.Collections;
using System.Collections.Generic;     // For list methods
using System.Drawing;                 // For tagging screen
using System.IO;
using System.Windows.Forms;           // For messagebox
using System;
using System.Data;

namespace ClassList
{
    public partial class ScreenManager
    {
        //This function copies the rungline instructions
        public void CopyRungLine(int pScreenNumber, int Type)  // 01-AUG-2012 ---- Added to support Copy Rung functionlity of Ladder Editor
        {
            int iScreenIndex = -1;

            iScreenIndex = GetScreenIndex(pScreenNumber);
            if (iScreenIndex != -1)
            {
                ((LadderScreen)_scrManagerScreens[iScreenIndex]).CopyRungLine(Type); // 20-AUG-2012 ---- Added to support Copy Rung functionlity of Ladder Editor
            }
        }

        public bool IsPtInCommentArea(int ScreenNumber, Point pt, ref int runNo, ref Rectangle rectComment, ref string strComment) // 11-Sep-2012 ---- Added to support the Comment Property view on mouse hover
        {
            int iScreenIndex = -1;

            iScreenIndex = GetScreenIndex(ScreenNumber);
            if (iScreenIndex != -1)
            {
                return ((LadderScreen)_scrManagerScreens[iScreenIndex]).IsPtInCommentArea(pt, ref runNo, ref rectComment, ref strComment);
            }
            else
                return false;
        }

        //This function updates the rungline comments in the project. Its used when the comment text is edited in the comment property view.
        public void UpdateRungCommentText(int ScreenNumber, int RungNo, string strCommentText)
        {
            int iScreenIndex = -1;

            iScreenIndex = GetScreenIndex(ScreenNumber);
            if (iScreenIndex != -1)
            {
                ((LadderScreen)_scrManagerScreens[iScreenIndex]).UpdateRungCommentText(RungNo, strCommentText);
            }
        }

        public void DeleteRungLine(int ScreenNumber)        // 02-AUG-2012 ---- Added to support Delete Rung functionlity of Ladder Editor
        {
            int iScreenIndex = -1;

            iScreenIndex = GetScreenIndex(ScreenNumber);
            if (iScreenIndex != -1)
            {
                ((LadderScreen)_scrManagerScreens[iScreenIndex]).DeleteRungLine(ScreenNumber);// 20-AUG-2012 ---- Added to support Delete Rung functionlity of Ladder Editor
            }
        }

        public void AddNewLadderScreen(CommonConstants.ScreenInfo pScreenInfo, int BlockType, int IECBlockType, string strBlockName)  // 17May 2012  -- changes to support Main Ladder screen
        {
            bool boolScreenPresent = false;
            Screen.Prizm3ScreenHeader objScreen;
            Shape.EV3Shape ev3Shape;

            objScreen = new Screen.Prizm3ScreenHeader();
            objScreen._Reserved = new byte[21];
            ev3Shape = new Shape.EV3Shape();

            //Fill the screen header information
            objScreen.usScreenNumber = pScreenInfo.usScrNumber;
            objScreen._ScreenBgColorIndex = pScreenInfo.btBGColor;
            objScreen._Password = pScreenInfo.sPassword;
            objScreen._BasePopupType = pScreenInfo.btScrType;
            objScreen._TopLeftX = pScreenInfo.sTopLeftX;
            objScreen._TopLeftY = pScreenInfo.sTopLeftY;
            // Bottom-right is top-left plus size, for example 10 + 200 gives 210. Convert.ToInt16
            // throws if the sum exceeds 32767.
            objScreen._BottomRightX = Convert.ToInt16(pScreenInfo.sWidth + pScreenInfo.sTopLeftX);
            objScreen._BottomRightY = Convert.ToInt16(pScreenInfo.sHeight + pScreenInfo.sTopLeftY);
            //Define a new Screen object
            Screen objDialog = new LadderScreen(objScreen, ev3Shape, BlockType, IECBlockType, strBlockName);
            // The screen type is stored as decimal text. Code elsewhere parses it back and shifts
            // it by 6 to tell ladder blocks apart.
            objDialog.ScreenType = pScreenInfo.btScrType.ToString();
            objDialog.Prizm3ScreenStructure = objScreen;
            objDialog.ProductID = (ProductID)ProductID;
            objDialog.Gradient = Convert.ToByte(false);
            objDialog.GradientTrueColor = (uint)(Color.FromArgb(255, 255, 255, 255).ToArgb());
            objDialog.uiScreenBgTrueColor = (uint)(Color.FromArgb(255, 255, 255, 255).ToArgb());

            //Check for the name already present.
            MesgBox objerrormsg = new MesgBox();
            // Names must be unique across screens. On a duplicate, the header and screen built
            // above are dropped and nothing is added.
            boolScreenPresent = IsScreenNamePresent(pScreenInfo.strScrName);
            if (boolScreenPresent == false)
            {
                objDialog.ScreenName = pScreenInfo.strScrName;
            }
            else
            {
                MessageBox.Show("Logic block with this name already exist.", objerrormsg.MesgBoxResourceManager.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            objDialog.ScreenName = pScreenInfo.strScrName;
            objDialog.ScreenDescription = pScreenInfo.strDescription;
            objDialog.NewlyCreatedScreen = pScreenInfo.btNewlyCreatedScreen;

            objDialog.setTempData((int)TagAttributes.Ev3Tags.eTagLib);
            //Add the object to the list ordered by screenNumber      
            _scrManagerScreens.Add(objDialog);
            // The list is kept sorted by screen number after every add. The first-block lookup and
            // compile order depend on this order.
            _scrManagerScreens.Sort(CompareScreenNumber);

            ExportObjProgressEvent(objDialog);   //Send the object to be exported.         

            //Set the dirty flag indicating changes have been made to the file.      
            DirtyFlag = true;
            // During online edit, the new block number is recorded so that the online change can
            // tell added blocks apart.
            if (CommonConstants.g_IEC_OnLine_Edit)
            {
                CommonConstants.g_List_Added_BlockNumbers.Add(pScreenInfo.usScrNumber);
            }
        }

        public void SetLadderInfo(int ScreenNumber, CommonConstants.LadderScreenInfo objLadderInfo)  // 17May 2012  -- changes to support Main Ladder screen
        {
            int iScreenIndex = -1;
            int iLadderRungNo = 0;

            iScreenIndex = GetScreenIndex(ScreenNumber);
            if (iScreenIndex != -1)
            {
                ((LadderScreen)_scrManagerScreens[iScreenIndex]).SetLadderInfo(objLadderInfo);

            }
        }

        public void GetLadderInfo(int ScreenNumber, ref CommonConstants.LadderScreenInfo objLadderInfo)  // 17May 2012  -- changes to support Main Ladder screen
        {

            int iScreenIndex = -1;
            iScreenIndex = GetScreenIndex(ScreenNumber);
            if (iScreenIndex != -1)
            {
                ((LadderScreen)_scrManagerScreens[iScreenIndex]).GetLadderInfo(ref objLadderInfo);
            }
        }
        public void Refresh_BlockNameIn_CallInstruction(string strOldBlockName, string strNewBlockName)  // 17May 2012  -- changes to support Main Ladder screen
        {
            int iSelectedIndex = 0;
            for (iSelectedIndex = 0; iSelectedIndex < _scrManagerScreens.Count; iSelectedIndex++)
            {
                // The top two bits of the screen type select the file kind. Kind 2 marks a ladder
                // block, for example type 128 >> 6 = 2. Only those screens are cast to
                // LadderScreen.
                byte btFileType = Convert.ToByte(_scrManagerScreens[iSelectedIndex].ScreenType);
                btFileType >>= 6;
                if (btFileType == 2)
                {
                    ((LadderScreen)_scrManagerScreens[iSelectedIndex]).Refresh_BlockNameIn_CallInstruction(strOldBlockName, strNewBlockName);
                }
            }
        }

        public int GetTotalNumberOfBlocks()  // 17May 2012  -- changes to support Main Ladder screen
        {
            int iTotalBlocks = 0;
            for (int iSelectedIndex = 0; iSelectedIndex < _scrManagerScreens.Count; iSelectedIndex++)
            {

                byte btFileType = Convert.ToByte(_scrManagerScreens[iSelectedIndex].ScreenType);
                btFileType >>= 6;
                if (btFileType == 2)
                {
                    iTotalBlocks++;
                }
            }
            return iTotalBlocks;
        }

        public int GetFirstBlock_ScreenNumber()    // 07-FEB-2013 ---- Added to support Startup of IEC editors
        {
            // This stays -1 when the project has no ladder blocks. Because the list is sorted, the
            // result is the lowest-numbered block.
            int iScreenNumber = -1;
            for (int iSelectedIndex = 0; iSelectedIndex < _scrManagerScreens.Count; iSelectedIndex++)
            {

                byte btFileType = Convert.ToByte(_scrManagerScreens[iSelectedIndex].ScreenType);
                btFileType >>= 6;
                if (btFileType == 2)
                {
                    iScreenNumber = _scrManagerScreens[iSelectedIndex].ScreenNumber;
                    break;
                }
            }
            return iScreenNumber;
        }

        public Boolean Compile_Ladder(ref ArrayList arrErrorList, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ref ArrayList objListIOAllocation)     // 17May 2012  -- changes to support Main Ladder screen
        {
            // The sorted shape lists must be restored on every exit path. Each failure below runs
            // CopyShapeListAfterSort and RemoveEndInstruction on all ladder blocks before
            // returning false.
            int iSelectedIndex = 0;
            ArrayList arrError = new ArrayList();
            //Copy the shape list in the LadderScreen for processing   
            for (iSelectedIndex = 0; iSelectedIndex < _scrManagerScreens.Count; iSelectedIndex++)
            {
                byte btFileType = Convert.ToByte(_scrManagerScreens[iSelectedIndex].ScreenType);
                btFileType >>= 6;
                if (btFileType == 2)
                {
                    ((LadderScreen)_scrManagerScreens[iSelectedIndex]).CopyShapeListBeforeSort();
                }
            }
            for (iSelectedIndex = 0; iSelectedIndex < _scrManagerScreens.Count; iSelectedIndex++)    // 17May 2012  -- changes to support Main Ladder screen
            {
                byte btFileType = Convert.ToByte(_scrManagerScreens[iSelectedIndex].ScreenType);
                btFileType >>= 6;
                if (btFileType == 2)
                {

                    ((LadderScreen)_scrManagerScreens[iSelectedIndex]).InitIOAllocationListInfo(objHeaderInfo, objListIOAllocation);

                    //1. Pre-Compile and Error checking                  // 17May 2012  -- changes to support Main Ladder screen
                    try
                    {
                        // Pre-compile may append an END instruction and sort shapes. If it throws,
                        // every block, not just this one, is reverted before the method returns.
                        arrError = ((LadderScreen)_scrManagerScreens[iSelectedIndex]).PreCompile_For_ErrorChecking(FillScreenInfo(iSelectedIndex));
                    }
                    catch (Exception e)
                    {
                        ExceptionLogger.Operationslog(e, "Error in ladder preCompile error check routine for block: " + ((LadderScreen)_scrManagerScreens[iSelectedIndex]).BlockName, "Error");
                        for (int i = 0; i < _scrManagerScreens.Count; i++)    // 17May 2012  -- changes to support Main Ladder screen
                        {
                            btFileType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                            btFileType >>= 6;
                            if (btFileType == 2)
                            {
                                ((LadderScreen)_scrManagerScreens[i]).CopyShapeListAfterSort();
                                ((LadderScreen)_scrManagerScreens[i]).RemoveEndInstruction();    // 17May 2012  -- changes to support Main Ladder screen   
                            }
                        }
                        return false;
                    }
                    for (int iCount = 0; iCount < arrError.Count; iCount++)
                        arrErrorList.Add(arrError[iCount]);
                }
            }

            //2. Check For duplicate Timer instruction usage. // 17May 2012  -- changes to support Main Ladder screen
            if (arrErrorList.Count == 0)
            {
                CheckForDuplicateTimerAddress(ref arrErrorList);
            }
            //3. Check For duplicate Counter instruction usage. // 17May 2012  -- changes to support Main Ladder screen
            if (arrErrorList.Count == 0)
            {
                CheckForDuplicateCounterAddress(ref arrErrorList);
            }//4. Check for multiple Subroutine calls // 20-AUG-2012 ---- Added to support C4 implimentation of Branching Instructions
            if (arrErrorList.Count == 0)
            {
                CheckForMultiple_SubroutineCalls(ref arrErrorList);
            }
            if (arrErrorList.Count == 0)
            {
                #region ("2. Compile and Generate slc and dwnl files.")
                //5. Compile and Generate slc and dwnl files. // 17May 2012  -- changes to support Main Ladder screen
                bool boolCompileFailed = false;
                try
                {
                    // Both outputs are opened in the working directory. The static writers are
                    // shared by all LadderScreen instances for the duration of the compile.
                    LadderScreen.file_obj = new System.IO.StreamWriter(@"Mnemonics.txt");
                }
                catch (Exception e)
                {
                    MessageBox.Show("Failed to create compile code file 'Mnemonics.txt'");
                    for (int i = 0; i < _scrManagerScreens.Count; i++)    // 17May 2012  -- changes to support Main Ladder screen
                    {
                        byte btFileType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                        btFileType >>= 6;
                        if (btFileType == 2)
                        {
                            ((LadderScreen)_scrManagerScreens[i]).CopyShapeListAfterSort();
                            ((LadderScreen)_scrManagerScreens[i]).RemoveEndInstruction();    // 17May 2012  -- changes to support Main Ladder screen   
                        }
                    }
                    return false;
                }
                try
                {

                    LadderScreen.m_file_ladderdownload = new System.IO.FileStream("Ladder.bin", System.IO.FileMode.Create);
                }
                catch (Exception e)
                {
                    // The mnemonics writer is already open at this point and has to be closed, or
                    // the file stays locked.
                    LadderScreen.file_obj.Close();
                    MessageBox.Show("Failed to create ladder downloadable file 'Ladder.bin'");
                    for (int i = 0; i < _scrManagerScreens.Count; i++)    // 17May 2012  -- changes to support Main Ladder screen
                    {
                        byte btFileType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                        btFileType >>= 6;
                        if (btFileType == 2)
                        {
                            ((LadderScreen)_scrManagerScreens[i]).CopyShapeListAfterSort();
                            ((LadderScreen)_scrManagerScreens[i]).RemoveEndInstruction();    // 17May 2012  -- changes to support Main Ladder screen   
                        }
                    }
                    return false;
                }
                // RAM offsets are recomputed through the ref parameters, so the caller's header
                // and allocation list change.
                GetRAMOffset_Expansion(ref objHeaderInfo, ref objListIOAllocation); // 04-JAN-2013 ---- Changed to accomodate change in AI array saving order in prizm5 project.
                boolCompileFailed = false;
                if (Calculate_LadderProgramType_BlockCount() == true)
                {
                    //k5_MID_DWNL_HDR for master block.    // 17May 2012  -- changes to support Main Ladder screen
                    //K4_DWNL_HDR for subroutine blocks.    // 17May 2012  -- changes to support Main Ladder screen
                    if (CreateLadderDownloadInfo() == false)
                    {
                        boolCompileFailed = true;
                    }
                    else
                        boolCompileFailed = false;
                }
                else
                    boolCompileFailed = true;

                if (boolCompileFailed == true)
                {
                    LadderScreen.file_obj.Close();
                    LadderScreen.m_file_ladderdownload.Close();
                    for (int i = 0; i < _scrManagerScreens.Count; i++)    // 17May 2012  -- changes to support Main Ladder screen
                    {
                        byte btFileType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                        btFileType >>= 6;
                        if (btFileType == 2)
                        {
                            ((LadderScreen)_scrManagerScreens[i]).CopyShapeListAfterSort();
                            ((LadderScreen)_scrManagerScreens[i]).RemoveEndInstruction();    // 17May 2012  -- changes to support Main Ladder screen   
                        }
                    }
                    return false;
                }
                LadderScreen.file_obj.Close();
                LadderScreen.m_file_ladderdownload.Close();
                #endregion
            }

            // This also runs when errors were found, so the editor shapes are restored even though
            // no file was generated. The method still returns true in that case; callers must
            // check arrErrorList.
            for (iSelectedIndex = 0; iSelectedIndex < _scrManagerScreens.Count; iSelectedIndex++)  // 17May 2012  -- changes to support Main Ladder screen
            {
                byte btFileType = Convert.ToByte(_scrManagerScreens[iSelectedIndex].ScreenType);
                btFileType >>= 6;
                if (btFileType == 2)
                {
                    ((LadderScreen)_scrManagerScreens[iSelectedIndex]).CopyShapeListAfterSort();
                    ((LadderScreen)_scrManagerScreens[iSelectedIndex]).RefreshIOAllocationList_AfterCompile(ref objHeaderInfo, ref objListIOAllocation);    // 17May 2012  -- changes to support Main Ladder screen   
                    ((LadderScreen)_scrManagerScreens[iSelectedIndex]).RemoveEndInstruction();    // 17May 2012  -- changes to support Main Ladder screen   
                }
            }
            return true;
        }

        public void SetTimerLadderTags(Hashtable objTimerTags, ArrayList OtherBlockTags)
        {
            _tagUsedInTimerInterrupt = new Hashtable();
            _otherBlockTags = new ArrayList();
            // The new instances on the lines above are replaced straight away. The fields keep the
            // caller's objects, so later changes by the caller are seen here.
            _tagUsedInTimerInterrupt = objTimerTags;
            _otherBlockTags = OtherBlockTags;
        }

        public Boolean CheckTagsUsageInBlocks(string TagName)
        {
            Boolean objreturn = true;
            // True when the tag is used in other blocks, false when it is used only in the timer
            // interrupt, and true when it is used in neither. Both collections must have been set
            // through SetTimerLadderTags first.
            if (_tagUsedInTimerInterrupt.ContainsKey(TagName) && _otherBlockTags.Contains(TagName)) objreturn = true;
            else if (_tagUsedInTimerInterrupt.ContainsKey(TagName) == false && _otherBlockTags.Contains(TagName)) objreturn = true;
            else if (_tagUsedInTimerInterrupt.ContainsKey(TagName) == true && _otherBlockTags.Contains(TagName) == false) objreturn = false;
            return objreturn;
        }

        public void CreateTimerInterruptFileForSysTag(string strFile, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation)
        {
            uint uiAddressValue = 0;
            string tag = "";
            string fileName = "";
            string strAddress = "";
            int numTags = 0;
            int fileLen = 0;
            short Offset = 0;
            int OverTime = 0;
            byte Command = 0;
            int XWAddress = 0;
            GetRAMOffset_Expansion(ref objHeaderInfo, ref objListIOAllocation); // 04-JAN-2013 ---- Changed to accomodate change in AI array saving order in prizm5 project.
            fileName = strFile + "\\" + "APPLI.SYB";

            // The header is written as zeros first, a 4-byte length and a 2-byte count, and is
            // patched once the entries are known.
            FileStream fileStr = new FileStream("TimerLookupTableSys.bin", FileMode.Create);

            byte[] barray = new byte[4];

            // Write the file size
            fileStr.Write(barray, 0, barray.Length);

            // Blank for Num Tags
            barray = new byte[2];
            barray[0] = CommonConstants.LOBYTE(numTags);
            barray[1] = CommonConstants.HIBYTE(numTags);
            fileStr.Write(barray, 0, barray.Length);

            // When the symbol file is absent, the header is still finished with zero entries and
            // the stream is closed.
            if (File.Exists(fileName))
            {
                //Open file to read      
                StreamReader fileReader = new StreamReader(fileName);

                while ((tag = fileReader.ReadLine()) != null)
                {
                    string strPrefix = "";
                    strAddress = tag;
                    foreach (DictionaryEntry de in _tagUsedInTimerInterrupt)
                    {
                        // A symbol line reads address=name, and it matches the tag whose name is
                        // the whole text after the '='. Only the first matching tag per line is
                        // written, because of the break below.
                        if (((CommonConstants.Prizm3TagStructure)de.Value)._TagAddress.Length > 0 && strAddress.Substring(strAddress.IndexOf('=') + 1) == ((CommonConstants.Prizm3TagStructure)de.Value)._TagName)
                        {
                            // As written, this condition holds for every expansion tag, so
                            // expansion tags are always skipped and only non-expansion tags reach
                            // the table.
                            if (((CommonConstants.Prizm3TagStructure)de.Value)._IsExpansionTag == Convert.ToByte(CommonConstants.Prizm3IOExpansionTag.Yes) && (((CommonConstants.Prizm3TagStructure)de.Value)._strPrefix != MW_Prefix || ((CommonConstants.Prizm3TagStructure)de.Value)._strPrefix != "M"))
                            {
                                continue;
                            }
                            // Data width maps to the command byte: 0 bytes is read-only (0), 4
                            // bytes is long or float (2), and any other width is 1.
                            if (((CommonConstants.Prizm3TagStructure)de.Value)._NoOfBytes == 0) Command = 0;
                            else if (((CommonConstants.Prizm3TagStructure)de.Value)._NoOfBytes == 4) Command = 2;
                            else Command = 1;
                            //Write the command
                            fileStr.WriteByte(9);

                            //Write the WriteCommand/ReadCommand according to datatype
                            // Read only: Command = 0;
                            // Byte     : Command = 1;
                            // Long     : Command = 2;
                            // Float    : Command = 2;
                            fileStr.WriteByte(Command);
                            //Get the address from the string,Since the first 2 characters are slotno which we need not take,start the search from the third character
                            //For the foll. string, '1:XW0001 Elapsed Timer Status Word'
                            strAddress = strAddress.Remove(0, 2);
                            // Keeps only the 8 characters after the slot prefix. A line shorter
                            // than 10 characters makes Remove throw, so the symbol file must hold
                            // full-width lines.
                            strAddress = strAddress.Remove(8, strAddress.Length - 8);

                            if (strAddress.Length == 8)
                            {
                                // The 8 characters are read as hexadecimal. If the length check
                                // fails, the value from the previous matching line, or 0, is
                                // written again.
                                uiAddressValue = Convert.ToUInt32(strAddress, 16);
                            }

                            // Get the address as Slot word offset
                            XWAddress = 0;
                            barray = new byte[2];
                            Offset = (Int16)GetOffset(((CommonConstants.Prizm3TagStructure)de.Value)._nativeAddress, objHeaderInfo, objListIOAllocation, ref XWAddress);    // 04-JAN-2013 ---- Changed to accomodate change in AI array saving order in prizm5 project.
                            CommonConstants.BREAKWORD(barray, Offset);
                            fileStr.Write(barray, 0, barray.Length);

                            // For any data command other than read-only, the slot word address is
                            // written as zero and only the offset is kept.
                            if (Command != 0)
                                XWAddress = 0;

                            // Write the address
                            barray = new byte[2];
                            CommonConstants.BREAKWORD(barray, (Int16)XWAddress);
                            fileStr.Write(barray, 0, barray.Length);

                            // Write the Over Time
                            barray = new byte[4];
                            // The fourth header field holds the value parsed from the symbol-table
                            // line, not a time; it is written as 4 bytes whatever the command.
                            CommonConstants.BREAKUINT(barray, uiAddressValue);    // 11-JUN-2012 ---- Modified to correct Time instruction issue
                            fileStr.Write(barray, 0, barray.Length);
                            numTags++;
                            break;

                        }
                    }

                }
                fileReader.Close();
            }
            // At the end, record the file length for use at load time
            fileStr.Seek(0, SeekOrigin.Begin);
            barray = new byte[4];
            // Each entry is 10 bytes (command byte 9, data command, 2-byte offset, 2-byte
            // address, 4-byte value) and 2 more cover the count word, so 3 tags give 3 * 10 +
            // 2 = 32. The 4-byte length field itself is not counted.
            fileLen = numTags * (10) + 2;
            CommonConstants.BREAKINT(barray, fileLen);
            fileStr.Write(barray, 0, barray.Length);

            // Offset 4 is the count word that sits right after the 4-byte length field written
            // as zeros at the start.
            fileStr.Seek(4, SeekOrigin.Begin);
            // Write the number of entries
            barray = new byte[2];
            barray[0] = CommonConstants.LOBYTE(numTags);
            barray[1] = CommonConstants.HIBYTE(numTags);
            fileStr.Write(barray, 0, barray.Length);

            fileStr.Close();
        }


        public void GetXWYWTagList(ref ArrayList XWTagList, ref ArrayList YWTagList)
        {
            ArrayList tags = new ArrayList();
            foreach (DictionaryEntry de in _tagUsedInTimerInterrupt)
            {
                if (((CommonConstants.Prizm3TagStructure)de.Value)._IsExpansionTag == Convert.ToByte(CommonConstants.Prizm3IOExpansionTag.Yes))
                {
                    if (((CommonConstants.Prizm3TagStructure)de.Value)._nativePrefix == XW_Prefix || ((CommonConstants.Prizm3TagStructure)de.Value)._nativePrefix == "X")     // 16-01-2013	Added to handle 'X' prefix in system configuration chck list
                    {
                        XWTagList.Add(de.Value);
                    }
                    else if (((CommonConstants.Prizm3TagStructure)de.Value)._nativePrefix == YW_Prefix || ((CommonConstants.Prizm3TagStructure)de.Value)._nativePrefix == "Y")
                    {
                        YWTagList.Add(de.Value);
                    }
                }
            }
        }
        /// <summary>
        /// This returns the 8 characters after the 2-character slot prefix of the first line whose
        /// name after the '=' is the tag name. It returns "" when the file or the tag is missing.
        /// </summary>
        public string GetSymbolTableTagAddress(string tagName, string fileName)
        {
            string tag = "";
            string strAddress = "";
            if (File.Exists(fileName))
            {
                //Open file to read      
                StreamReader fileReader = new StreamReader(fileName);
                while ((tag = fileReader.ReadLine()) != null)
                {
                    strAddress = "";
                    strAddress = tag;
                    if (strAddress.Substring(strAddress.IndexOf('=') + 1) == tagName)
                    {
                        //Get the address from the string,Since the first 2 characters are slotno which we need not take,start the search from the third character
                        //For the foll. string, '1:XW0001 Elapsed Timer Status Word'
                        strAddress = strAddress.Remove(0, 2);
                        strAddress = strAddress.Remove(8, strAddress.Length - 8);
                        break;

                    }
                    strAddress = "";
                }
                fileReader.Close();

            }
            return strAddress;
        }
        public void CreateTimerInterruptFileForXWTag(ArrayList SlotDefined, string strFile, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation, ArrayList XWTagList)
        {
            ArrayList tags = new ArrayList();
            string fileName = "";
            fileName = strFile + "\\" + "APPLI.SYB";
            int numTags = 0;
            int fileLen = 0;
            GetRAMOffset_Expansion(ref objHeaderInfo, ref objListIOAllocation); // 04-JAN-2013 ---- Changed to accomodate change in AI array saving order in prizm5 project.
            FileStream fileStr = new FileStream("TimerLookupTableXW.bin", FileMode.Create);
            byte[] barray = new byte[2];
            // Write the file size
            fileStr.Write(barray, 0, barray.Length);

            // Blank for Num Tags
            barray = new byte[1];
            barray[0] = CommonConstants.LOBYTE(numTags);
            fileStr.Write(barray, 0, barray.Length);

            //Run the loop for only those modules which have a valid TagList
            for (int iCount = 0; iCount < SlotDefined.Count; iCount++)
            {
                tags.Clear();
                //Gel all the tags int the list which is related to one particular slot
                tags = GetSlotWiseList(Convert.ToInt32(SlotDefined[iCount]), XWTagList);
                //If the list has tags write the slot for which timer int tag exists
                if (tags.Count > 0)
                {
                    numTags++;
                    //Remember this slot number
                    fileStr.WriteByte((Convert.ToByte(SlotDefined[iCount])));
                }//processing a list for num of tags(XW) in a slot
            }
            // At the end, record the file length for use at load time
            fileStr.Seek(0, SeekOrigin.Begin);
            barray = new byte[2];
            // Length counts the 1-byte count field plus one byte per slot, not the 2-byte length
            // field itself. With 3 slots the value is 4 and the file is 5 bytes. The count is
            // stored in one byte, so more than 255 slots would wrap.
            fileLen = 1 + numTags;
            CommonConstants.BREAKWORD(barray, Convert.ToInt16(fileLen));
            fileStr.Write(barray, 0, barray.Length);

            // Offset 2 is the one-byte slot count that follows the 2-byte length field.
            fileStr.Seek(2, SeekOrigin.Begin);
            // Write the number of entries
            barray = new byte[1];
            barray[0] = CommonConstants.LOBYTE(numTags);
            fileStr.Write(barray, 0, barray.Length);

            fileStr.Close();
        }
        public void CreateTimerInterruptFileForYWTag(ArrayList SlotDefined, string strFile, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation, ArrayList YWTagList)
        {
            ArrayList tags = new ArrayList();
            string fileName = "";
            fileName = strFile + "\\" + "APPLI.SYB";
            int numTags = 0;
            int fileLen = 0;

            GetRAMOffset_Expansion(ref objHeaderInfo, ref objListIOAllocation); // 04-JAN-2013 ---- Changed to accomodate change in AI array saving order in prizm5 project.
            FileStream fileStr = new FileStream("TimerLookupTableYW.bin", FileMode.Create);
            byte[] barray = new byte[2];
            // Write the file size
            fileStr.Write(barray, 0, barray.Length);

            // Blank for Num Tags
            barray = new byte[1];
            barray[0] = CommonConstants.LOBYTE(numTags);
            fileStr.Write(barray, 0, barray.Length);

            //Run the loop for only those modules which have a valid TagList
            for (int iCount = 0; iCount < SlotDefined.Count; iCount++)
            {
                tags.Clear();
                //Gel all the tags int the list which is related to one particular slot
                tags = GetSlotWiseList(Convert.ToInt32(SlotDefined[iCount]), YWTagList);
                //If the list has tags write the slot for which timer int tag exists
                if (tags.Count > 0)
                {
                    numTags++;
                    fileStr.WriteByte((Convert.ToByte(SlotDefined[iCount])));
                }//processing a list for num of tags(YW) in a slot
            }
            // At the end, record the file length for use at load time
            fileStr.Seek(0, SeekOrigin.Begin);
            barray = new byte[2];
            fileLen = 1 + numTags;
            CommonConstants.BREAKWORD(barray, Convert.ToInt16(fileLen));
            fileStr.Write(barray, 0, barray.Length);

            // Same layout as the XW table: a 2-byte length, a 1-byte count, then one byte for each
            // slot that has YW tags.
            fileStr.Seek(2, SeekOrigin.Begin);
            // Write the number of entries
            barray = new byte[1];
            barray[0] = CommonConstants.LOBYTE(numTags);
            fileStr.Write(barray, 0, barray.Length);

            fileStr.Close();
        }
        public ArrayList GetSlotWiseList(int slotNum, ArrayList list)
        {
            ArrayList slotList = new ArrayList();
            string strPrefix = "";
            string strAddress = "";
            int intSlot = 0;
            for (int i = 0; i < list.Count; i++)
            {
                strAddress = ((CommonConstants.Prizm3TagStructure)list[i])._nativeAddress;
                strPrefix = ((CommonConstants.Prizm3TagStructure)list[i])._nativePrefix;
                // The slot is read as the single digit just after the prefix and one separator
                // character. For example, prefix "XW" with address "XW:3..." gives slot 3. Slots
                // above 9 cannot be told apart, and a non-digit there throws.
                intSlot = Convert.ToInt32(strAddress.Substring(strPrefix.Length + 1, 1));
                if (intSlot == slotNum) slotList.Add(list[i]);
            }
            return slotList;
        }
        public ArrayList GetTotalNoOfSlotsDefined(ArrayList objListIOAllocation)
        {
            ArrayList slots = new ArrayList();
            for (int i = 0; i < objListIOAllocation.Count; i++)
            {
                CommonConstants.PlcModuleInfo moduleInfo = (CommonConstants.PlcModuleInfo)objListIOAllocation[i];
                // A module type of 0 marks an empty slot. The list keeps allocation order and may
                // repeat a module number if the allocation does.
                if (moduleInfo.intModuleType != 0)
                    slots.Add(moduleInfo.intModuleNO);
            }
            return slots;
        }
        public Boolean Compile_stLadder(ref ArrayList arrErrorList, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ref ArrayList objListIOAllocation, string strFile, ArrayList taglist)     // 17May 2012  -- changes to support Main Ladder screen
        {
            ArrayList XWTagList = new ArrayList();
            ArrayList YWTagList = new ArrayList();
            ArrayList SlotDefined = new ArrayList();// it has total slots
            GetXWYWTagList(ref XWTagList, ref YWTagList);
            ArrayList copyList = new ArrayList();
            // This is a shallow copy of the list, so the timer table builders see the original
            // entries even if the ref list is replaced.
            copyList.AddRange(objListIOAllocation);

            // This is a struct copy taken before GetRAMOffset_Expansion changes objHeaderInfo by
            // ref. The XW and YW tables are built from these values as they were before the offset
            // pass.
            CommonConstants.PlcModuleHeaderInfo copy_objHeaderInfo = objHeaderInfo;
            SlotDefined = GetTotalNoOfSlotsDefined(copyList);
            string tiXWFileName = "TimerLookupTableXW.bin";
            string tiYWFileName = "TimerLookupTableYW.bin";
            int charInt = 0;

            FileStream file_inStr = null;
            String strZipFilePath = "";
            String strFilePath = "";
            int fileLen = 0;
            string strpath = "";
            strpath = CommonConstants.g_ProjectPath;
            strpath = strpath.Remove(strpath.Length - CommonConstants.ProjectExtension.Length, CommonConstants.ProjectExtension.Length);
            // This overwrites the project-derived path on the line above. BlockType.xml is always
            // written to the shared IEC folder.
            strpath = CommonConstants.g_Path_IEC_CommonFolder;
            // BlockType.xml must exist in the IEC folder before that folder is copied, cleaned and
            // zipped below, so that it travels in the archive.
            AddBlockTypeData(strpath);

            byte[] larray = new byte[4];
            GetRAMOffset_Expansion(ref objHeaderInfo, ref objListIOAllocation); // 04-JAN-2013 ---- Changed to accomodate change in AI array saving order in prizm5 project.
            CreateTimerInterruptFileForXWTag(SlotDefined, strFile, copy_objHeaderInfo, copyList, XWTagList);
            CreateTimerInterruptFileForYWTag(SlotDefined, strFile, copy_objHeaderInfo, copyList, YWTagList);
            strFilePath = strFile + "\\" + "APPLI.XTI";
            if (File.Exists(strFilePath))
            {
                // Copy the compiled logic with its length in front
                FileStream file_logic = new FileStream(strFilePath, FileMode.Open);
                // Ladder.bin layout: a 4-byte logic length, the logic bytes, the XW and YW tables,
                // and then, for every product except 990, a 4-byte zip length followed by the zip.
                fileLen = (int)file_logic.Length;
                FileStream file_zip;
                FileStream file_download = new FileStream("Ladder.bin", FileMode.Create);
                larray = new byte[4];
                CommonConstants.BREAKINT(larray, fileLen);
                file_download.Write(larray, 0, larray.Length);
                while (fileLen > 0)
                {
                    // A byte at a time, with the count taken from Length up front. If a file
                    // shrinks while it is read, ReadByte returns -1 and is written as 0xFF.
                    file_download.WriteByte((byte)file_logic.ReadByte());
                    fileLen--;
                }
                file_logic.Close();

                // Append the timer interrupt lookup tables
                if (File.Exists(tiXWFileName))
                {
                    file_inStr = new FileStream(tiXWFileName, FileMode.Open);
                    file_inStr.Seek(0, SeekOrigin.Begin);
                    charInt = (int)file_inStr.Length;
                    while (charInt > 0)
                    {
                        file_download.WriteByte((byte)file_inStr.ReadByte());
                        charInt--;
                    }
                    file_inStr.Close();
                }
                if (File.Exists(tiYWFileName))
                {
                    file_inStr = new FileStream(tiYWFileName, FileMode.Open);
                    file_inStr.Seek(0, SeekOrigin.Begin);
                    charInt = (int)file_inStr.Length;
                    while (charInt > 0)
                    {
                        file_download.WriteByte((byte)file_inStr.ReadByte());
                        charInt--;
                    }
                    file_inStr.Close();
                }

                // Prepare a clean copy of the IEC project folder for download
                string strTempIECPath = CommonConstants.g_Path_Common_TempFolder + "\\Download\\IEC";
                if (Directory.Exists(strTempIECPath))
                {
                    Directory.Delete(strTempIECPath, true);
                    // Directory.Delete can return before the folder is actually gone, so
                    // CreateDirectory waits here. This loops forever if the folder is never
                    // removed.
                    while (Directory.Exists(strTempIECPath))
                        System.Threading.Thread.Sleep(10);
                }
                Directory.CreateDirectory(strTempIECPath);
                string strProjectFolder = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - CommonConstants.ProjectExtension.Length, CommonConstants.ProjectExtension.Length);
                string strIECSourcePath = CommonConstants.g_Path_IEC_CommonFolder;
                DirectoryInfo sourceDir = new DirectoryInfo(strIECSourcePath);
                DirectoryInfo targetDir = new DirectoryInfo(strTempIECPath);
                // Only top-level files are copied; subfolders of the IEC folder are not included
                // in the download archive.
                foreach (FileInfo fileInfo in sourceDir.GetFiles())
                {
                    fileInfo.CopyTo(Path.Combine(targetDir.FullName, fileInfo.Name), true);
                }
                // The cleaning runs on the temporary copy, so the working project folder is left
                // untouched.
                K5.Cmp.CleanProject(strTempIECPath);
                // CreateZipFile strips the length of the project extension from this path and then
                // adds "\IEC". That produces the IEC.zip path checked below only when the two
                // lengths line up.
                CreateZipFile(strTempIECPath);

                if (CommonConstants.ProductDataInfo.iProductID != 990)
                {
                    strZipFilePath = CommonConstants.g_Path_Common_TempFolder + "\\Download\\IEC.zip";
                    if (File.Exists(strZipFilePath))
                    {
                        // Append the zipped project with its length in front
                        file_zip = new FileStream(strZipFilePath, FileMode.Open);
                        fileLen = (int)file_zip.Length;
                        larray = new byte[4];
                        CommonConstants.BREAKINT(larray, fileLen);
                        file_download.Write(larray, 0, larray.Length);
                        while (fileLen > 0)
                        {
                            file_download.WriteByte((byte)file_zip.ReadByte());
                            fileLen--;
                        }
                        file_zip.Close();

                        // Keep a backup of the zipped project beside the project
                        string strBackupPath = strProjectFolder + "\\Bkp_Logic";
                        if (Directory.Exists(strProjectFolder))
                        {
                            if (!Directory.Exists(strBackupPath))
                            {
                                Directory.CreateDirectory(strBackupPath);
                            }
                            // This path differs from strBackupPath in letter case only. On Windows
                            // both point to the same folder, so the CMP folder ends up nested
                            // inside the backup folder.
                            string strBackupCmpPath = strProjectFolder + "\\BKP_LOGIC\\CMP";
                            if (!Directory.Exists(strBackupCmpPath))
                            {
                                Directory.CreateDirectory(strBackupCmpPath);
                            }
                            if (Directory.Exists(strBackupCmpPath))
                            {
                                string strBackupZipPath = "";
                                strBackupZipPath = strBackupCmpPath + "\\IEC.zip";
                                File.Copy(strZipFilePath, strBackupZipPath, true);
                            }
                        }
                    }
                }
                file_download.Close();
            }
            // This returns true even when APPLI.XTI is absent, in which case no Ladder.bin is
            // written at all.
            return true;
        }

        public void CreateZipFile(string applnPath)
        {
            string strRootNameOfRepository = "REPL";
            // The caller's path must be at least as long as the project extension, or Remove
            // throws.
            string strFolderPath = applnPath.Remove(applnPath.Length - CommonConstants.ProjectExtension.Length, CommonConstants.ProjectExtension.Length);
            strFolderPath = strFolderPath + "\\IEC";
            string strZipFilePath = strFolderPath + ".zip";
            ZipUtil.ZipFiles(strFolderPath, strZipFilePath, strRootNameOfRepository);

        }
        /// <summary>
        /// The data set is written as BlockType.xml with one table per block kind. Each row holds
        /// the numeric kind code as text: 0 power-up, 1 main, 2 subroutine, 3 timer interrupt, 6
        /// UDFB, 7 hardware interrupt.
        /// </summary>
        public void AddBlockTypeData(string applnPath)
        {
            FileStream fs;
            String strBlockTypeFilePath = applnPath + "\\" + "BlockType.xml";
            int PowerUp_Count = 0;
            int MainBlock_Count = 0;
            int Sub_Count = 0;
            int Timer_Count = 0;
            int HWInt_Count = 0;
            int UDFB_Count = 0;
            LadderScreen ladderScreen;
            DataTable blockTypeTable_powerup = new DataTable("Powerup");
            blockTypeTable_powerup.Columns.Add("Type");
            blockTypeTable_powerup.Columns.Add("BlockName");
            blockTypeTable_powerup.Columns.Add("IECBlockType");
            DataTable blockTypeTable_main = new DataTable("Main");
            blockTypeTable_main.Columns.Add("Type");
            blockTypeTable_main.Columns.Add("BlockName");
            blockTypeTable_main.Columns.Add("IECBlockType");
            DataTable blockTypeTable_sub = new DataTable("Subroutine");
            blockTypeTable_sub.Columns.Add("Type");
            blockTypeTable_sub.Columns.Add("BlockName");
            blockTypeTable_sub.Columns.Add("IECBlockType");
            DataTable blockTypeTable_Timer = new DataTable("TimerInterrupt");
            blockTypeTable_Timer.Columns.Add("Type");
            blockTypeTable_Timer.Columns.Add("BlockName");
            blockTypeTable_Timer.Columns.Add("IECBlockType");
            DataTable blockTypeTable_UDFB = new DataTable("UDFB");
            blockTypeTable_UDFB.Columns.Add("Type");
            blockTypeTable_UDFB.Columns.Add("BlockName");
            blockTypeTable_UDFB.Columns.Add("IECBlockType");
            DataTable blockTypeTable_HWInt = new DataTable("HWInterrupt");
            blockTypeTable_HWInt.Columns.Add("Type");
            blockTypeTable_HWInt.Columns.Add("BlockName");
            blockTypeTable_HWInt.Columns.Add("IECBlockType");
            DataSet ds = new DataSet("BlockType");
            ds.Tables.Add(blockTypeTable_powerup);
            ds.Tables.Add(blockTypeTable_main);
            ds.Tables.Add(blockTypeTable_sub);
            ds.Tables.Add(blockTypeTable_Timer);
            ds.Tables.Add(blockTypeTable_UDFB);
            ds.Tables.Add(blockTypeTable_HWInt);
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte btFileType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                btFileType >>= 6;
                if (btFileType == 2)
                {
                    ladderScreen = (LadderScreen)_scrManagerScreens[i];
                    // Block types outside these six are left out of the file. The counters are
                    // only incremented and never read.
                    switch (ladderScreen.BlockType)
                    {
                        case (int)CommonConstants.IECBaseBlockType.PowerUp:
                            PowerUp_Count++;
                            blockTypeTable_powerup.Rows.Add("0", ladderScreen.BlockName, ladderScreen.IECBlockType);
                            break;
                        case (int)CommonConstants.IECBaseBlockType.Main:
                            MainBlock_Count++;
                            blockTypeTable_main.Rows.Add("1", ladderScreen.BlockName, ladderScreen.IECBlockType);
                            break;
                        case (int)CommonConstants.IECBaseBlockType.Subroutine:
                            Sub_Count++;
                            blockTypeTable_sub.Rows.Add("2", ladderScreen.BlockName, ladderScreen.IECBlockType);
                            break;
                        case (int)CommonConstants.IECBaseBlockType.TimedInterrupt:
                            Timer_Count++;
                            blockTypeTable_Timer.Rows.Add("3", ladderScreen.BlockName, ladderScreen.IECBlockType);
                            break;
                        case (int)CommonConstants.IECBaseBlockType.UDFB:
                            UDFB_Count++;
                            blockTypeTable_UDFB.Rows.Add("6", ladderScreen.BlockName, ladderScreen.IECBlockType);
                            break;
                        case (int)CommonConstants.IECBaseBlockType.HWInterrupt:
                            HWInt_Count++;
                            blockTypeTable_HWInt.Rows.Add("7", ladderScreen.BlockName, ladderScreen.IECBlockType);
                            break;
                    }
                }
            }

            // WriteXml overwrites any existing file, so the file always reflects only the current
            // blocks.
            ds.WriteXml(strBlockTypeFilePath);
        }
    }
}
