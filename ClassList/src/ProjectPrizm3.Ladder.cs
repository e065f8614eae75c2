/*
 * Ladder and logic-block features of the project, mostly handed straight to the screen manager.
 * Some calls also pass the project's node and tag managers, so the screen manager can resolve
 * addresses and tag IDs. Beyond forwarding, the code does four things: it refreshes the address
 * bytes of block copy instructions, collects the block names executed by the global and power-on
 * task lists, and imports logic blocks from another project file. It also builds the QT tag offset
 * table. An imported file is either a download file, read as a header followed by a block count,
 * or an XML project, read through its screen header rows. The offset table lives in
 * _projectQtTagOffsets; it is filled only when Prepare_QtTagOffset_List runs and is rebuilt on
 * each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Ladder (ladder screens of the screen manager)
        /// <summary>
        /// Overrides the base class member; like the other members here, it passes its arguments on
        /// unchanged and adds nothing of its own.
        /// </summary>
        public override void AddNewLadderScreen(CommonConstants.ScreenInfo pScreenInfo, Int32 type, Int32 IECBlockType, string blockname)
        {
            _projectScreenManager.AddNewLadderScreen(pScreenInfo, type, IECBlockType, blockname);
        }

        public void AddEndInstruction(int pScreenNumber)
        {
            _projectScreenManager.AddEndInstruction(pScreenNumber);
        }

        /// <summary>
        /// The bool comes straight from the screen manager. The error list, header info and IO
        /// allocation are passed by ref, so the screen manager can fill or replace the caller's
        /// objects.
        /// </summary>
        public bool Compile_stLadder(ref ArrayList arrErrorList, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ref ArrayList objListIOAllocation, string strFile, ArrayList taglist)
        {
            return _projectScreenManager.Compile_stLadder(ref arrErrorList, ref objHeaderInfo, ref objListIOAllocation, strFile, taglist);
        }

        public void DeleteRungLine(int ScreenNumber)
        {
            _projectScreenManager.DeleteRungLine(ScreenNumber);
        }

        public void FindIn_Instruction(string strFind, uint flags, ref ArrayList objList)
        {
            _projectScreenManager.FindIn_Instruction(strFind, flags, ref objList);
        }

        public ArrayList GetAll_BlockNames_List()
        {
            return _projectScreenManager.GetAll_BlockNames_List();
        }

        public int GetBlockCount(int type)
        {
            return _projectScreenManager.GetBlockCount(type);
        }

        public ArrayList GetBlockList(int type)
        {
            return _projectScreenManager.GetBlockList(type);
        }

        public string GetBlockName(string strName)
        {
            return _projectScreenManager.GetBlockName(strName);
        }

        public int GetBreakPointCount()
        {
            return _projectScreenManager.GetBreakPointCount();
        }

        public bool GetBreakPointInfo(int screenNumber, ref long address)
        {
            return _projectScreenManager.GetBreakPointInfo(screenNumber, ref address);
        }

        public void GetBreakPointList(ref ArrayList objList)
        {
            _projectScreenManager.GetBreakPointList(ref objList);
        }

        public bool GetDedugStepInfo(int screenNumber, ref CommonConstants.DebugStepInfo objInfo)
        {
            return _projectScreenManager.GetDedugStepInfo(screenNumber, ref objInfo);
        }

        public void GetHWIntr_UsedChannelList(int screenNumber, ref ArrayList objList)
        {
            _projectScreenManager.GetHWIntr_UsedChannelList(screenNumber, ref objList);
        }

        public void GetInstructionList(ref ArrayList objList, int pScreenNumber)
        {
            _projectScreenManager.GetInstructionList(ref objList, pScreenNumber);
        }

        public void GetLadderBlockName_ForUsedTag(string strAddress, ref string strBlockName)
        {
            _projectScreenManager.GetLadderBlockName_ForUsedTag(strAddress, ref strBlockName);
        }

        public void GetLadderInfo(int ScreenNumber, ref CommonConstants.LadderScreenInfo objLadderInfo)
        {
            _projectScreenManager.GetLadderInfo(ScreenNumber, ref objLadderInfo);
        }

        public void GetLadderScreenName(ref ArrayList objList)
        {
            _projectScreenManager.GetLadderScreenName(ref objList);
        }

        public void GetLogicBlockInfo(ref ArrayList objList)
        {
            _projectScreenManager.GetLogicBlockInfo(ref objList);
        }

        public bool GetNextStepObjectID(int screenNumber, long StepAddress, ref int ID, ref long NextStepAddr)
        {
            return _projectScreenManager.GetNextStepObjectID(screenNumber, StepAddress, ref ID, ref NextStepAddr);
        }

        public void GetOperandAddressList(ref ArrayList objList)
        {
            _projectScreenManager.GetOperandAddressList(ref objList);
        }

        /// <summary>
        /// Overload of the method above that narrows the operand list to one ladder screen.
        /// </summary>
        public void GetOperandAddressList(ref ArrayList objList, int pScreenNumber)
        {
            _projectScreenManager.GetOperandAddressList(ref objList, pScreenNumber);
        }

        public bool GetOperandInfo(int pScreenNumber, Point pt, int which, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            return _projectScreenManager.GetOperandInfo(pScreenNumber, pt, which, ref objLadderOperandInfo);
        }

        public void GetOperandNameList(ref ArrayList objList)
        {
            _projectScreenManager.GetOperandNameList(ref objList);
        }

        public void GetOperandRectList(int pScreenNumber, ref ArrayList objList)
        {
            _projectScreenManager.GetOperandRectList(pScreenNumber, ref objList);
        }

        public ArrayList GetSFCBlockList(int type)
        {
            return _projectScreenManager.GetSFCBlockList(type);
        }

        public void GetTagUsageInfoStraton(string BlockName, ref ArrayList parrTagUsageList)
        {
            _projectScreenManager.GetTagUsageInfoStraton(BlockName, ref parrTagUsageList);
        }

        public bool IsBreakPointDefined(int screenNumber)
        {
            return _projectScreenManager.IsBreakPointDefined(screenNumber);
        }

        public bool IsLadderscreenExists(int screenNumber)
        {
            return _projectScreenManager.IsLadderscreenExists(screenNumber);
        }

        public bool IsPtInCommentArea(int ScreenNumber, Point pt, ref int runNo, ref Rectangle rectComment, ref string strComment)
        {
            return _projectScreenManager.IsPtInCommentArea(ScreenNumber, pt, ref runNo, ref rectComment, ref strComment);
        }

        public bool IsPtInOperandAddressArea(int screenNumber, Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            return _projectScreenManager.IsPtInOperandAddressArea(screenNumber, pt, ref objLadderOperandInfo);
        }

        public void ModifyBreakPoint(int screenNumber, int ID, bool shBreak, bool shStep)
        {
            _projectScreenManager.ModifyBreakPoint(screenNumber, ID, shBreak, shStep);
        }

        public void RemoveAllBreakPoints()
        {
            _projectScreenManager.RemoveAllBreakPoints();
        }

        public void RemoveAll_Blocks()
        {
            _projectScreenManager.RemoveAll_Blocks();
        }

        public void ResetBreakPointInfo(int type)
        {
            _projectScreenManager.ResetBreakPointInfo(type);
        }

        public void SetBreakPointInfo(int screenNumber, uint ID, int type, bool b1, bool b2, long address)
        {
            _projectScreenManager.SetBreakPointInfo(screenNumber, ID, type, b1, b2, address);
        }

        public void SetLadderInfo(int ScreenNumber, CommonConstants.LadderScreenInfo objLadderInfo)
        {
            _projectScreenManager.SetLadderInfo(ScreenNumber, objLadderInfo);
        }

        public void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            _projectScreenManager.SetTagIDForOperandAddress(strAddress, TagID, NoOfBytes);
        }

        public void SetTimerLadderTags(Hashtable objTimerTags, ArrayList OtherBlockTags)
        {
            _projectScreenManager.SetTimerLadderTags(objTimerTags, OtherBlockTags);
        }

        public void ShowCommentArea(int ScreenNumber)
        {
            _projectScreenManager.ShowCommentArea(ScreenNumber);
        }

        public void UpdateBlockName_InCallInstruction(string strBlkName, string strNewName)
        {
            _projectScreenManager.UpdateBlockName_InCallInstruction(strBlkName, strNewName);
        }

        public void UpdateOperandAddress(int pScreenNumber, CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            _projectScreenManager.UpdateOperandAddress(pScreenNumber, objLadderOperandInfo);
        }

        public void UpdateRungCommentText(int ScreenNumber, int RungNo, string strCommentText)
        {
            _projectScreenManager.UpdateRungCommentText(ScreenNumber, RungNo, strCommentText);
        }

        public void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            _projectScreenManager.UpdateTagInfo_LadderInstructions(strOldAddress, strNewAddress, strNewName);
        }

        /// <summary>
        /// The screen manager method has a different name (CreateLadderBlocks_FromUploadedData);
        /// the header, IO allocation and file name pass through as given.
        /// </summary>
        public void CreateLadderFromUploadedData(CommonConstants.PlcModuleHeaderInfo pobjHeaderInfo, ArrayList parrListIOAllocation, string pstrLdrFileName)
        {
            _projectScreenManager.CreateLadderBlocks_FromUploadedData(pobjHeaderInfo, parrListIOAllocation, pstrLdrFileName);
        }

        public void SetLAdderInstructionsTagNamesFromTagID()
        {
            // The tag manager is passed so that the instructions can look up each tag's name from
            // its stored tag ID.
            _projectScreenManager.SetLAdderInstructionsTagNamesFromTagID(_projectTagManager);
        }

        public void SetTagID_FromDirectAddress()
        {
            // Both the node manager and the tag manager are passed, since matching a direct
            // address to a tag needs the node as well as the tag tables.
            _projectScreenManager.SetTagID_FromDirectAddress(_projectNodeManager, _projectTagManager);
        }

        public List<CommonConstants.ScreenLadderTaskInfo> GetScreenLadderInfo()
        {
            // Forwards to GetScreenLadderTaskInfo; the name differs from this method's.
            return _projectScreenManager.GetScreenLadderTaskInfo();
        }

        /// <summary>
        /// Gives the block copy instructions the current address bytes of the tags they use.
        /// </summary>
        public void Update_AddressInfo_BlockCopy_Instruction()
        {
            // Every tag ID of the project is collected, internal and node tags alike, and the
            // screen manager picks out the ones used by block copy instructions.
            ArrayList arrAllTags = new ArrayList();
            foreach (CommonConstants.Prizm3TagStructure objTag in ProjectTagInformation.GetAllTagInfoList(_projectID))
                arrAllTags.Add(objTag._TagTagID);
            foreach (object objID in _projectScreenManager.GetTagIDList_BlockCopy(arrAllTags))
            {
                // The ArrayList hands back objects, so each ID is converted before use.
                int iTagID = Convert.ToInt32(objID);
                // The node comes from the tag's stored node ID. Both byte arrays are worked out
                // for that node and then passed together, so an instruction gets its direct and
                // indirect forms in one update.
                int iNodeID = ProjectTagInformation.GetNodeID(_projectID, iTagID);
                byte[] arrDirect = GetTagDirectAddressBytes(iTagID, iNodeID);
                byte[] arrIndirect = _projectTagManager.GetTagIndirectAddressBytes(iTagID, iNodeID);
                _projectScreenManager.UpdateAddressBytes_BlockCopy(iTagID, arrDirect, arrIndirect);
            }
        }

        /// <summary>
        /// Direct address bytes of a tag on the port and address of its node.
        /// </summary>
        private byte[] GetTagDirectAddressBytes(int piTagID, int piNodeID)
        {
            CommonConstants.NodeInfo objNode = _projectNodeManager.GetNodeInformation(piNodeID);
            // The node address is a ushort turned into Int16 with Convert.ToInt16, which throws
            // OverflowException for addresses above 32767.
            return _projectTagManager.GetTagDirectAddressBytes(piTagID, objNode._btPort, Convert.ToInt16(objNode._usAddress), piNodeID);
        }

        /// <summary>
        /// Names of the logic blocks that the global tasks execute.
        /// </summary>
        public List<string> GetGlobalLadderBlockNames()
        {
            return GetExecutedBlockNames(_projectSettings.GlobalTaskIDList);
        }

        /// <summary>
        /// Names of the logic blocks that the power-on tasks execute.
        /// </summary>
        public List<string> GetPowerOnLadderBlockNames()
        {
            return GetExecutedBlockNames(_projectSettings.PowerOnTaskIDList);
        }

        private static List<string> GetExecutedBlockNames(List<int> plstTaskIDs)
        {
            List<string> lstNames = new List<string>();
            foreach (int iTaskID in plstTaskIDs)
            {
                // Only tasks whose code is ExecutePLCLogicBlock count; all other task codes are
                // ignored.
                if (TaskManager.GetTaskCode(iTaskID) == (short)TaskCode.ExecutePLCLogicBlock)
                {
                    string strName = TaskManager.GetBlockName(iTaskID);
                    // Null or empty names are dropped, and repeats are kept once in first-seen
                    // order. For example, tasks running A, B, A give [A, B].
                    if (!string.IsNullOrEmpty(strName) && !lstNames.Contains(strName))
                        lstNames.Add(strName);
                }
            }
            return lstNames;
        }

        /// <summary>
        /// Block information of a tag. CommonConstants.Prizm3BlockStructure holds no fields in
        /// this tree (callers only pass it on), so a tag that exists gives an empty structure.
        /// </summary>
        public CommonConstants.Prizm3BlockStructure GetBlockInformation(int piTagID)
        {
            return new CommonConstants.Prizm3BlockStructure();
        }
        #endregion

        #region Ladder block import
        /// <summary>
        /// Lists the logic blocks of another project file (download file or XML project);
        /// pblIsLadderSupported tells whether the file carries logic blocks at all.
        /// </summary>
        public void ReadLadderImport_Block(ref ArrayList parrBlockList, string pstrFileName, ref bool pblIsLadderSupported)
        {
            // The flag is cleared first, so a missing file or an unknown file kind reports false
            // and leaves the list untouched.
            pblIsLadderSupported = false;
            if (!File.Exists(pstrFileName))
                return;
            byte btKind = ReadFileKind(pstrFileName);
            if (btKind == FileKindDownload)
            {
                using (FileStream objFileStream = new FileStream(pstrFileName, FileMode.Open, FileAccess.Read))
                {
                    int iVersion, iProductID;
                    // The header read moves the stream forward, and the block count word follows
                    // it directly. Changing the order of these two reads would give the screen
                    // manager a wrong count and position.
                    ReadFileHeader(objFileStream, out iVersion, out iProductID);
                    int iTotalBlocks = ReadWord(objFileStream);
                    // For a download file the flag is set as soon as the header is read, even when
                    // the block count is zero.
                    pblIsLadderSupported = true;
                    // The mask keeps the low 15 bits of the product ID so the cast to short cannot
                    // turn negative. For example, 0x8005 becomes 5.
                    _projectScreenManager.GetDetailsOfBlockListToImport(iVersion, objFileStream, iTotalBlocks, (short)(iProductID & 0x7FFF), _projectNodeManager, _projectTagManager, ref parrBlockList);
                }
            }
            else if (btKind == FileKindXML)
            {
                foreach (DataRow objRow in GetLadderScreenRows(pstrFileName))
                {
                    // Names are added to whatever the caller's list already holds. For an XML
                    // project the flag turns true only when at least one logic block row exists.
                    parrBlockList.Add(Convert.ToString(objRow["ScrnNm"]));
                    pblIsLadderSupported = true;
                }
            }
        }

        /// <summary>
        /// Imports the named logic blocks of another project file into this project.
        /// </summary>
        public void ReadImportInstructionToBlock(string pstrFileName, ArrayList parrSelectedBlockNames)
        {
            // A missing file returns quietly and imports nothing.
            if (!File.Exists(pstrFileName))
                return;
            byte btKind = ReadFileKind(pstrFileName);
            if (btKind == FileKindDownload)
            {
                using (FileStream objFileStream = new FileStream(pstrFileName, FileMode.Open, FileAccess.Read))
                {
                    int iVersion, iProductID;
                    // The same read sequence as in ReadLadderImport_Block: header, then block
                    // count, leaving the stream where the block data starts.
                    ReadFileHeader(objFileStream, out iVersion, out iProductID);
                    int iTotalBlocks = ReadWord(objFileStream);
                    _projectScreenManager.ImportListOfBlockSelected(iVersion, objFileStream, iTotalBlocks, (short)(iProductID & 0x7FFF), _projectNodeManager, _projectTagManager, parrSelectedBlockNames);
                }
            }
            else if (btKind == FileKindXML)
            {
                string strDataFolder = GetXProjectDataFolder(pstrFileName);
                List<Screen> lstBlocks = new List<Screen>();
                // The project file stays open for the whole loop, because ReadScreenXML reads each
                // selected block from this stream together with the data folder.
                using (FileStream objFileStream = new FileStream(pstrFileName, FileMode.Open, FileAccess.Read))
                {
                    int iCount = 0;
                    foreach (DataRow objRow in GetLadderScreenRows(pstrFileName))
                    {
                        // The selection is matched by ArrayList.Contains on the screen name, which
                        // is an exact, case-sensitive string comparison.
                        if (!parrSelectedBlockNames.Contains(Convert.ToString(objRow["ScrnNm"])))
                            continue;
                        LadderScreen objBlock = new LadderScreen();
                        // iCount goes up only for selected rows and whether or not the read
                        // succeeds. The selected blocks get indexes 0, 1, 2… in row order, and a
                        // block that fails to read is left out.
                        if (ReadScreenXML(objBlock, objFileStream, strDataFolder, objRow, null, iCount++, ProductIDForFiles))
                            lstBlocks.Add(objBlock);
                    }
                }
                // IsScreenAlreadyPresent fills lstExisting with the blocks this project already
                // has. The copy then receives both the new and the existing lists, so it can
                // handle the name clashes.
                if (lstBlocks.Count > 0)
                {
                    List<Screen> lstExisting = new List<Screen>();
                    _projectScreenManager.IsScreenAlreadyPresent(lstBlocks, ref lstExisting);
                    _projectScreenManager.CopyScreenAcrossProjects(lstBlocks, lstExisting);
                }
            }
        }

        /// <summary>
        /// The screen header rows of an XML project whose screen type is a logic block (the top
        /// two bits of the type are 2, as the screen manager tests it).
        /// </summary>
        private static List<DataRow> GetLadderScreenRows(string pstrFileName)
        {
            List<DataRow> lstRows = new List<DataRow>();
            // The header file name is added straight onto the data folder string, with no
            // separator inserted here.
            string strHeaderFile = GetXProjectDataFolder(pstrFileName) + CommonConstants.screenHeader;
            if (!File.Exists(strHeaderFile))
                return lstRows;
            DataSet objHeaders = new DataSet();
            objHeaders.ReadXml(strHeaderFile);
            if (!objHeaders.Tables.Contains("ScreenInfo"))
                return lstRows;
            foreach (DataRow objRow in objHeaders.Tables["ScreenInfo"].Rows)
            {
                // Rows without a BasePopupType column are skipped. Shifting the byte right by 6
                // leaves its top two bits. For example, 0x80 (128) gives 2 and is kept, 0xC0 (192)
                // gives 3 and 0x40 gives 1, and both are dropped.
                if (objRow.Table.Columns.Contains("BasePopupType") && ((Convert.ToByte(objRow["BasePopupType"]) >> 6) == 2))
                    lstRows.Add(objRow);
            }
            return lstRows;
        }
        #endregion

        #region Ladder debug and tags
        /// <summary>
        /// Builds the offset table of the tags for the SQLite conversion of QT products: the
        /// internal (node 0) tags one after the other in tag ID order, each taking its size in
        /// bytes.
        /// </summary>
        public void Prepare_QtTagOffset_List(int piProjectId)
        {
            // A fresh dictionary on each call means offsets from an earlier project or tag set
            // never linger.
            _projectQtTagOffsets = new Dictionary<int, double>();
            // The tags are read for piProjectId, whichever project that is.
            List<CommonConstants.Prizm3TagStructure> lstTags = ProjectTagInformation.GetAllTagInfoList(piProjectId == _projectID ? _projectID : piProjectId);
            // Sorting by tag ID makes the offsets independent of the order in which the tag list
            // comes back.
            lstTags.Sort(delegate(CommonConstants.Prizm3TagStructure a, CommonConstants.Prizm3TagStructure b) { return a._TagTagID.CompareTo(b._TagTagID); });
            double dOffset = 0;
            foreach (CommonConstants.Prizm3TagStructure objTag in lstTags)
            {
                // Tags on a node get no entry, so looking them up in the table misses.
                if (objTag._NodeID != 0)
                    continue;
                _projectQtTagOffsets[objTag._TagTagID] = dOffset;
                // A tag of zero bytes still takes one byte, so it doesn't share its offset with
                // the next tag. For example, sizes 4, 0, 2 in ID order give offsets 0, 4, 5, with
                // 7 as the next free offset.
                dOffset += Math.Max((int)objTag._NoOfBytes, 1);
            }
        }

        /// <summary>
        /// Tag ID to offset, filled by Prepare_QtTagOffset_List and handed to the SQLite
        /// converter.
        /// </summary>
        private Dictionary<int, double> _projectQtTagOffsets = new Dictionary<int, double>();
        #endregion
    }
}
