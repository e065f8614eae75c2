using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace ClassList
{
    /// <summary>
    /// The tag manager of a project. The tags themselves live in the project's table of
    /// ProjectTagInformation (the selected project), so most members hand over to it. The manager
    /// keeps what belongs to one project session: the undefined tags (tags an imported screen or
    /// rung refers to that are not yet defined, with IDs below -1), the tag name list of the
    /// download order, and the block and tag numbers given to the tags by the download compile.
    /// </summary>
    public class TagManager
    {
        #region Variables
        private ArrayList _tagMgrUndefinedTags = new ArrayList();
        private ArrayList _tagMgrTagNameList = new ArrayList();
        /// <summary>
        /// Block number and tag number per tag ID, as SetBlockTagNumber stores them.
        /// </summary>
        private Dictionary<int, int[]> _tagMgrBlockTagNumbers = new Dictionary<int, int[]>();
        private bool _tagMgrDirtyFlag = false;
        #endregion

        #region Properties
        private int ProjectID
        {
            get { return CommonConstants.SelectedProjectID; }
        }

        public bool DirtyFlag
        {
            get { return _tagMgrDirtyFlag || ProjectTagInformation._DirtyFlag; }
            set
            {
                _tagMgrDirtyFlag = value;
                ProjectTagInformation._DirtyFlag = value;
            }
        }

        /// <summary>
        /// The tag names in download order (InsertTagName, SwapTagName).
        /// </summary>
        public ArrayList TagNameList
        {
            get { return _tagMgrTagNameList; }
        }
        #endregion

        #region Add, update and delete
        /// <summary>
        /// Adds the tag to node piNodeID and returns its ID. A tag already defined at the same
        /// address of the node is not added again; its ID is returned. With pblUpdateTagId the tag
        /// gets a new ID, otherwise it keeps the one it carries. An undefined tag that the new tag
        /// defines (pblUndefinedTag, piUndefinedTag) leaves the undefined list.
        /// </summary>
        public int AddTag(CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure,
            int piNodeID, int piProductID, bool pblUndefinedTag, int piUndefinedTag, bool pblUpdateTagId)
        {
            return AddTag(ProjectID, pTagStructure, piNodeID, pblUndefinedTag, piUndefinedTag, pblUpdateTagId);
        }

        public int AddTag_Download(CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure,
            int piNodeID, int piProductID, bool pblUndefinedTag, int piUndefinedTag, bool pblUpdateTagId)
        {
            return AddTag(ProjectID, pTagStructure, piNodeID, pblUndefinedTag, piUndefinedTag, pblUpdateTagId);
        }

        /// <summary>
        /// The Modbus path of the download; the node model does not change the stored tag.
        /// </summary>
        public int AddModbusTag_Download(CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure,
            int piNodeID, int piProductID, bool pblUndefinedTag, int piUndefinedTag, bool pblUpdateTagId, byte pbtPLCModel)
        {
            return AddTag(ProjectID, pTagStructure, piNodeID, pblUndefinedTag, piUndefinedTag, pblUpdateTagId);
        }

        /// <summary>
        /// Adds to the project being imported into, not to the selected one.
        /// </summary>
        public int AddTag_ScreenImport(int pProjectID, CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure,
            int piNodeID, int piProductID, bool pblUndefinedTag, int piUndefinedTag, bool pblUpdateTagId)
        {
            return AddTag(pProjectID, pTagStructure, piNodeID, pblUndefinedTag, piUndefinedTag, pblUpdateTagId);
        }

        private int AddTag(int pID, CommonConstants.Prizm3TagStructure pTagStructure, int piNodeID, bool pblUndefinedTag, int piUndefinedTag, bool pblUpdateTagId)
        {
            pTagStructure._NodeID = piNodeID;
            int iTagID = ProjectTagInformation.IsTagAddressPresent_GetTagID(pID, pTagStructure._TagAddress ?? "", piNodeID, pTagStructure);
            if (iTagID == -1)
                iTagID = ProjectTagInformation.AddTag(pblUpdateTagId, pID, pTagStructure);

            if (pblUndefinedTag)
                RemoveUndefinedTag(piUndefinedTag);
            _tagMgrDirtyFlag = true;
            return iTagID;
        }

        /// <summary>
        /// Updates the tag with the structure's ID. A tag that is not defined yet is reported as
        /// ADD_NEW_TAG so the caller adds it.
        /// </summary>
        public UpdateTag UpdateTagData(CommonConstants.Prizm3TagStructure pTagStruct, string pstrTagAddress)
        {
            if (!ProjectTagInformation.IsTagIdPresent(ProjectID, pTagStruct._TagTagID))
                return ClassList.UpdateTag.ADD_NEW_TAG;
            ProjectTagInformation.UpdateTag(ProjectID, pTagStruct);
            _tagMgrDirtyFlag = true;
            return ClassList.UpdateTag.UPDATE_TAG;
        }

        /// <summary>
        /// Deletes every tag that is neither a system tag nor used, as Block.DeleteTag does per
        /// block.
        /// </summary>
        public void DeleteTag()
        {
            List<CommonConstants.Prizm3TagStructure> lstTags = ProjectTagInformation.GetAllTagInfoList(ProjectID);
            for (int i = 0; i < lstTags.Count; i++)
            {
                if (!lstTags[i]._IsTagSystem && !lstTags[i]._IsTagUsed)
                {
                    ProjectTagInformation.DeleteTag(ProjectID, lstTags[i]._TagTagID);
                    _tagMgrBlockTagNumbers.Remove(lstTags[i]._TagTagID);
                    _tagMgrDirtyFlag = true;
                }
            }
        }
        #endregion

        #region Undefined tags
        /// <summary>
        /// Records a tag that is referred to but not defined and returns it with its ID (-2, -3
        /// ...). An address already recorded keeps its first ID.
        /// </summary>
        public CommonConstants.Prizm3TagStructure AddUndefinedTag(CommonConstants.Prizm3TagStructure pTagStructure)
        {
            for (int i = 0; i < _tagMgrUndefinedTags.Count; i++)
            {
                CommonConstants.Prizm3TagStructure objTag = (CommonConstants.Prizm3TagStructure)_tagMgrUndefinedTags[i];
                if (objTag._TagAddress == pTagStructure._TagAddress && objTag._NodeName == pTagStructure._NodeName)
                    return objTag;
            }

            int iTagID = -2;
            for (int i = 0; i < _tagMgrUndefinedTags.Count; i++)
                iTagID = Math.Min(iTagID, ((CommonConstants.Prizm3TagStructure)_tagMgrUndefinedTags[i])._TagTagID - 1);
            pTagStructure._TagTagID = iTagID;
            _tagMgrUndefinedTags.Add(pTagStructure);
            _tagMgrDirtyFlag = true;
            return pTagStructure;
        }

        public ArrayList GetUndefinedTagList()
        {
            return _tagMgrUndefinedTags;
        }

        public string GetUndefinedTagAddress(int piUndefinedTagID)
        {
            foreach (CommonConstants.Prizm3TagStructure objTag in _tagMgrUndefinedTags)
            {
                if (objTag._TagTagID == piUndefinedTagID)
                    return objTag._TagAddress;
            }
            return "";
        }

        /// <summary>
        /// Returns -1 when the address is not an undefined tag.
        /// </summary>
        public int GetUndefinedTagID(string pstrUndefinedTagAddress)
        {
            foreach (CommonConstants.Prizm3TagStructure objTag in _tagMgrUndefinedTags)
            {
                if (objTag._TagAddress == pstrUndefinedTagAddress)
                    return objTag._TagTagID;
            }
            return -1;
        }

        private void RemoveUndefinedTag(int piUndefinedTagID)
        {
            for (int i = 0; i < _tagMgrUndefinedTags.Count; i++)
            {
                if (((CommonConstants.Prizm3TagStructure)_tagMgrUndefinedTags[i])._TagTagID == piUndefinedTagID)
                {
                    _tagMgrUndefinedTags.RemoveAt(i);
                    return;
                }
            }
        }
        #endregion

        #region Lookups
        public string GetTagName(int piTagID)
        {
            return ProjectTagInformation.GetTagName(ProjectID, piTagID);
        }

        /// <summary>
        /// The name of the tag when it lies in the block (or has no block number yet); empty when
        /// the download placed it in another block.
        /// </summary>
        public string GetTagName(int piTagID, int piBlockNumber)
        {
            int[] iNumbers;
            if (_tagMgrBlockTagNumbers.TryGetValue(piTagID, out iNumbers) && iNumbers[0] != piBlockNumber)
                return "";
            return ProjectTagInformation.GetTagName(ProjectID, piTagID);
        }

        public string GetTagAddress(int piTagID)
        {
            return ProjectTagInformation.GetTagAddress(ProjectID, piTagID);
        }

        public int GetTagValue(int piTagID)
        {
            return ProjectTagInformation.GetTagValue(ProjectID, piTagID);
        }

        public TagType GetTagType(int piTagID)
        {
            return ProjectTagInformation.GetTagType(ProjectID, piTagID);
        }

        public int GetNodeID(int piTagID)
        {
            return ProjectTagInformation.GetNodeID(ProjectID, piTagID);
        }

        public int GetTagID(string pstrTagAddress)
        {
            return ProjectTagInformation.GetTagID(ProjectID, pstrTagAddress);
        }

        public int GetTagID(string pstrTagAddress, CommonConstants.LadderOperandInfo pOperandInfo)
        {
            return ProjectTagInformation.GetTagID(ProjectID, pstrTagAddress, pOperandInfo);
        }

        public int GetTagIDByTagName(string pstrTagName)
        {
            return ProjectTagInformation.GetTagIDByTagName(ProjectID, pstrTagName);
        }

        public int GetTagIDByTagNameforAnimation(string pstrTagName)
        {
            return ProjectTagInformation.GetTagIDByTagNameForAnimation(ProjectID, pstrTagName);
        }

        public int GetTagsCount()
        {
            return ProjectTagInformation.GetTagsCount(ProjectID);
        }

        public int GetUsedTagCount()
        {
            int iCount = 0;
            foreach (CommonConstants.Prizm3TagStructure objTag in ProjectTagInformation.GetAllTagInfoList(ProjectID))
            {
                if (objTag._IsTagUsed)
                    iCount++;
            }
            return iCount;
        }

        public bool IsTagIdPresent(int piTagID)
        {
            return ProjectTagInformation.IsTagIdPresent(ProjectID, piTagID);
        }

        public bool IsTagNamePresent(string pstrTagName)
        {
            return ProjectTagInformation.IsTagNamePresent(ProjectID, pstrTagName);
        }

        public bool IsTagAddressPresent(string pstrTagAddress, int piNodeID, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            return ProjectTagInformation.IsTagAddressPresent(ProjectID, pstrTagAddress, piNodeID, pTagStructure);
        }

        public bool IsUsedTag(string pstrTagAddress)
        {
            return ProjectTagInformation.IsUsedTag(ProjectID, pstrTagAddress);
        }

        public bool IsSystemTag(string pstrTagAddress)
        {
            return ProjectTagInformation.IsSystemTag(ProjectID, pstrTagAddress);
        }

        public bool SystemTagCheck(CommonConstants.Prizm3TagStructure pTagStructure)
        {
            return ProjectTagInformation.SystemTagCheck(ProjectID, pTagStructure);
        }

        public bool ISNodeContainsTag(int piNodeID)
        {
            return ProjectTagInformation.ISNodeContainsTag(ProjectID, piNodeID);
        }

        public bool IsNodeContainsSinglePLCSettingTag(int piNodeID, ref string pstrTagAddress)
        {
            return ProjectTagInformation.IsNodeContainsSinglePLCSettingTag(ProjectID, piNodeID, ref pstrTagAddress);
        }

        public CommonConstants.Prizm3TagStructure GetTagInformation(int piTagID)
        {
            return ProjectTagInformation.GetTagInformation(ProjectID, piTagID);
        }

        public CommonConstants.Prizm3TagStructure GetTagInformation(string pstrTagAddress, int piNodeID, byte pbtTagBytes, byte pbtHighLow)
        {
            return ProjectTagInformation.GetTagInformation(ProjectID, pstrTagAddress, piNodeID, pbtTagBytes, pbtHighLow);
        }

        /// <summary>
        /// The tags of the IDs in the list (boxed ints); IDs of no tag are skipped.
        /// </summary>
        public ArrayList GetTagInformation(ArrayList parrTagIDList)
        {
            return new ArrayList(ProjectTagInformation.GetTagInfo(ProjectID, parrTagIDList));
        }

        public List<CommonConstants.Prizm3TagStructure> GetTagInfo(ArrayList parrTagIDList)
        {
            return ProjectTagInformation.GetTagInfo(ProjectID, parrTagIDList);
        }

        public ArrayList GetTagInfo()
        {
            return ProjectTagInformation.GetAllTagInfoArrayList(ProjectID);
        }

        public ArrayList GetTagInfo(int piNodeID)
        {
            return ProjectTagInformation.GetTagInfo(ProjectID, piNodeID);
        }

        /// <summary>
        /// The tags of the node in download order: by prefix, then by address value.
        /// </summary>
        public ArrayList GetTagInfo_Download(int piNodeID)
        {
            ArrayList arrTags = ProjectTagInformation.GetTagInfo(ProjectID, piNodeID);
            arrTags.Sort(new TagDownloadOrderComparer());
            return arrTags;
        }

        /// <summary>
        /// All tags in the order of the older applications: by node, then in download order.
        /// </summary>
        public ArrayList GetTagInfo_OldApps()
        {
            ArrayList arrTags = ProjectTagInformation.GetAllTagInfoArrayList(ProjectID);
            arrTags.Sort(new TagDownloadOrderComparer());
            return arrTags;
        }

        public void GetTagList(ref ArrayList parrTagList)
        {
            parrTagList.AddRange(ProjectTagInformation.GetAllTagInfoArrayList(ProjectID));
        }

        /// <summary>
        /// The ID of each tag structure of the list, looked up by node and address (-1 for a tag
        /// that is not defined).
        /// </summary>
        public ArrayList GetTagIDList(ArrayList parrTagInfoList)
        {
            ArrayList arrTagIDs = new ArrayList();
            foreach (CommonConstants.Prizm3TagStructure objTag in parrTagInfoList)
                arrTagIDs.Add(ProjectTagInformation.IsTagAddressPresent_GetTagID(ProjectID, objTag._TagAddress ?? "", objTag._NodeID, objTag));
            return arrTagIDs;
        }

        public void GetTagAdderessandNameFromTagId(int piTagID, ref string pstrTagName, ref string pstrTagAddress)
        {
            if (!ProjectTagInformation.IsTagIdPresent(ProjectID, piTagID))
                return;
            pstrTagName = ProjectTagInformation.GetTagName(ProjectID, piTagID);
            pstrTagAddress = ProjectTagInformation.GetTagAddress(ProjectID, piTagID);
        }
        #endregion

        #region Direct and indirect addresses
        /// <summary>
        /// The 6-byte direct address of a tag (LadderInstruction): byte 0 the node port, bytes 1-2
        /// the node address, bytes 3-4 the tag's register value and byte 5 its bit number for a
        /// register-bit tag or its low/high byte otherwise, the pair Block.GetTagIdFromAddress
        /// matches on.
        /// </summary>
        public byte[] GetTagDirectAddressBytes(int piTagID, int piNodeCom, short psNodeAddress, int piNodeID)
        {
            byte[] btAddress = new byte[6];
            byte[] btTemp = new byte[2];
            CommonConstants.Prizm3TagStructure objTag = ProjectTagInformation.GetTagInformation(ProjectID, piTagID);
            btAddress[0] = Convert.ToByte(piNodeCom & 0xFF);
            CommonConstants.BREAKWORD(btTemp, psNodeAddress);
            btAddress[1] = btTemp[0];
            btAddress[2] = btTemp[1];
            CommonConstants.BREAKWORD(btTemp, GetAddressValue(objTag));
            btAddress[3] = btTemp[0];
            btAddress[4] = btTemp[1];
            btAddress[5] = GetBitOrLowHigh(objTag);
            return btAddress;
        }

        /// <summary>
        /// The tag of the node whose register value and bit/low-high byte match a direct address;
        /// -1 when none.
        /// </summary>
        public int GetDirectAddressTagID(int piNodeID, int piTagAddress, int piBitOrLowHigh)
        {
            foreach (CommonConstants.Prizm3TagStructure objTag in ProjectTagInformation.GetTagInformationByNode(ProjectID, piNodeID))
            {
                if ((GetAddressValue(objTag) & 0xFFFF) == (piTagAddress & 0xFFFF) && GetBitOrLowHigh(objTag) == piBitOrLowHigh)
                    return objTag._TagTagID;
            }
            return -1;
        }

        /// <summary>
        /// The 6-byte indirect address of a tag: byte 0 the tag's port, bytes 1-2 its node ID,
        /// bytes 3-4 its block number and byte 5 its tag number in the block, as SetBlockTagNumber
        /// stored them (0 before the download compile). The layout is a guess.
        /// </summary>
        public byte[] GetTagIndirectAddressBytes(int piTagID, int piNodeID)
        {
            byte[] btAddress = new byte[6];
            byte[] btTemp = new byte[2];
            CommonConstants.Prizm3TagStructure objTag = ProjectTagInformation.GetTagInformation(ProjectID, piTagID);
            int[] iNumbers;
            if (!_tagMgrBlockTagNumbers.TryGetValue(piTagID, out iNumbers))
                iNumbers = new int[2];
            btAddress[0] = Convert.ToByte(objTag._ComID & 0xFF);
            CommonConstants.BREAKWORD(btTemp, piNodeID);
            btAddress[1] = btTemp[0];
            btAddress[2] = btTemp[1];
            CommonConstants.BREAKWORD(btTemp, iNumbers[0]);
            btAddress[3] = btTemp[0];
            btAddress[4] = btTemp[1];
            btAddress[5] = Convert.ToByte(iNumbers[1] & 0xFF);
            return btAddress;
        }

        /// <summary>
        /// Special-character and special-range tags carry their register number in TagValue2
        /// (Block.GetTagIdFromAddress).
        /// </summary>
        private static int GetAddressValue(CommonConstants.Prizm3TagStructure pTag)
        {
            if (pTag._IsSpecialCharPresentInTagAddr || pTag._IsSpecialRangePLCTag)
                return pTag._TagValue2;
            return pTag._TagValue;
        }

        private static byte GetBitOrLowHigh(CommonConstants.Prizm3TagStructure pTag)
        {
            if (pTag._TagType == (byte)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                return pTag._BitNumber;
            return pTag._LowHigh;
        }
        #endregion

        #region Download blocks and tag names
        public void SetBlockTagNumber(int piTagID, int piBlockNumber, int piTagNumber)
        {
            _tagMgrBlockTagNumbers[piTagID] = new int[] { piBlockNumber, piTagNumber };
        }

        /// <summary>
        /// One row per tag with a block number: BlockNo, TagNo, TagID, NodeID, TgAddr and TgNm,
        /// ordered by block and tag number.
        /// </summary>
        public DataTable GetBlockTagInformation()
        {
            DataTable dtBlockTags = new DataTable("BlockTagInfo");
            dtBlockTags.Columns.Add("BlockNo", typeof(int));
            dtBlockTags.Columns.Add("TagNo", typeof(int));
            dtBlockTags.Columns.Add("TagID", typeof(int));
            dtBlockTags.Columns.Add("NodeID", typeof(int));
            dtBlockTags.Columns.Add("TgAddr", typeof(string));
            dtBlockTags.Columns.Add("TgNm", typeof(string));
            foreach (KeyValuePair<int, int[]> objEntry in _tagMgrBlockTagNumbers)
            {
                if (!ProjectTagInformation.IsTagIdPresent(ProjectID, objEntry.Key))
                    continue;
                CommonConstants.Prizm3TagStructure objTag = ProjectTagInformation.GetTagInformation(ProjectID, objEntry.Key);
                dtBlockTags.Rows.Add(objEntry.Value[0], objEntry.Value[1], objEntry.Key, objTag._NodeID, objTag._TagAddress, objTag._TagName);
            }
            dtBlockTags.DefaultView.Sort = "BlockNo, TagNo";
            return dtBlockTags.DefaultView.ToTable("BlockTagInfo");
        }

        /// <summary>
        /// True when a node reads its tags in blocks of a size set per node (a Modbus or ASCII
        /// block size, NodeManager.SetASCIINodeblblksz) rather than the fixed size of its model.
        /// </summary>
        public bool IsVariableBlockSize(List<CommonConstants.NodeInfo> plstNodeInfo)
        {
            foreach (CommonConstants.NodeInfo objNode in plstNodeInfo)
            {
                if (objNode._btModbusBlkSz != 0)
                    return true;
            }
            return false;
        }

        public void ClearBlocklistAndTagNames()
        {
            _tagMgrBlockTagNumbers.Clear();
            _tagMgrTagNameList.Clear();
        }

        /// <summary>
        /// Sets the name at the index of the name list (pblFlagUpdate with an existing index) or
        /// inserts it there.
        /// </summary>
        public void InsertTagName(int piTagNameIndex, string pstrTagName, bool pblFlagUpdate)
        {
            if (pblFlagUpdate && piTagNameIndex >= 0 && piTagNameIndex < _tagMgrTagNameList.Count)
                _tagMgrTagNameList[piTagNameIndex] = pstrTagName;
            else if (piTagNameIndex >= 0 && piTagNameIndex <= _tagMgrTagNameList.Count)
                _tagMgrTagNameList.Insert(piTagNameIndex, pstrTagName);
            else
                _tagMgrTagNameList.Add(pstrTagName);
            _tagMgrDirtyFlag = true;
        }

        public void SwapTagName(int piFirstTagNameIndex, int piSecondTagNameIndex)
        {
            object objName = _tagMgrTagNameList[piFirstTagNameIndex];
            _tagMgrTagNameList[piFirstTagNameIndex] = _tagMgrTagNameList[piSecondTagNameIndex];
            _tagMgrTagNameList[piSecondTagNameIndex] = objName;
            _tagMgrDirtyFlag = true;
        }

        /// <summary>
        /// The tag part of the project compile: an error for each undefined tag still referred to
        /// and for each user tag without a name.
        /// </summary>
        public ArrayList Compile()
        {
            ArrayList arrErrors = new ArrayList();
            foreach (CommonConstants.Prizm3TagStructure objTag in _tagMgrUndefinedTags)
                arrErrors.Add(FillErrorStructure(objTag._TagAddress, ErrorType.UNDEFINEDTAG_PRESENT));

            foreach (CommonConstants.Prizm3TagStructure objTag in ProjectTagInformation.GetAllTagInfoList(ProjectID))
            {
                if (!objTag._IsTagSystem && string.IsNullOrEmpty(objTag._TagName))
                    arrErrors.Add(FillErrorStructure(objTag._TagAddress, ErrorType.TAG_NAME_NOT_SET));
            }
            return arrErrors;
        }

        private CommonConstants.ErrorInfo FillErrorStructure(string pstrTagAddress, ErrorType pErrorType)
        {
            CommonConstants.ErrorInfo objError = new CommonConstants.ErrorInfo();
            objError.usScreenNumber = 0;
            objError.strErrorSourceName = pstrTagAddress;
            objError.strScreenName = "";
            objError.uiErrorSourceID = 0;
            objError.btErrorType = Convert.ToByte(pErrorType);
            objError.btWarningType = Convert.ToByte(WarningType.NONE);
            objError.strScreenNotDefined = "";
            return objError;
        }

        /// <summary>
        /// Orders tags by node, prefix and register value, then by bit and low/high byte.
        /// </summary>
        private class TagDownloadOrderComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                CommonConstants.Prizm3TagStructure objX = (CommonConstants.Prizm3TagStructure)x;
                CommonConstants.Prizm3TagStructure objY = (CommonConstants.Prizm3TagStructure)y;
                int iResult = objX._NodeID.CompareTo(objY._NodeID);
                if (iResult == 0)
                    iResult = string.CompareOrdinal(objX._strPrefix ?? "", objY._strPrefix ?? "");
                if (iResult == 0)
                    iResult = GetAddressValue(objX).CompareTo(GetAddressValue(objY));
                if (iResult == 0)
                    iResult = objX._BitNumber.CompareTo(objY._BitNumber);
                if (iResult == 0)
                    iResult = objX._LowHigh.CompareTo(objY._LowHigh);
                return iResult;
            }
        }
        #endregion
    }
}
