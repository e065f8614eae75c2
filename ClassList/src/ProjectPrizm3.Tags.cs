using System;
using System.Collections;
using System.Collections.Generic;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Tags (project tag table)
        public void DeselectAllTagCheckBox(int pID)
        {
            ProjectTagInformation.DeselectAllTagCheckBox(pID);
        }

        public List<CommonConstants.Prizm3TagStructure> GetTagInformationByNode(int piNodeID)
        {
            return ProjectTagInformation.GetTagInformationByNode(_projectID, piNodeID);
        }

        public void SetIsExportTagStatus(bool pstrIsTagExportStatus, int piTagId)
        {
            ProjectTagInformation.SetIsExportTagStatus(_projectID, pstrIsTagExportStatus, piTagId);
        }

        public void SetTagName(string pstrTagName, int piTagId)
        {
            ProjectTagInformation.SetTagName(_projectID, pstrTagName, piTagId);
        }

        public bool SetTagValue(string pstrName, string strValue)
        {
            return ProjectTagInformation.SetTagValue(_projectID, pstrName, strValue);
        }

        public CommonConstants.Prizm3TagStructure getTagInfoByTagName(string ptagnm)
        {
            return ProjectTagInformation.getTagInfoByTagName(_projectID, ptagnm);
        }

        /// <summary>
        /// The tag with the ID. (Project.GetTagInformation(int) gives the tags of a node;
        /// callers holding a ProjectPrizm3 ask for one tag by its ID.)
        /// </summary>
        public new CommonConstants.Prizm3TagStructure GetTagInformation(int piTagID)
        {
            return ProjectTagInformation.GetTagInformation(_projectID, piTagID);
        }

        public string GetTagName(int piTagID)
        {
            return ProjectTagInformation.GetTagName(_projectID, piTagID);
        }

        /// <summary>
        /// Deletes the tag with the address and name; returns why it was not deleted, or None.
        /// </summary>
        public DeleteTagMessage DeleteTag(string pstrTagAddress, string pstrTagName)
        {
            int iTagID = ProjectTagInformation.GetTagIDByTagName(_projectID, pstrTagName);
            if (iTagID != -1)
            {
                DeleteTagMessage enMessage = CheckUsedTag(ProjectTagInformation.GetTagInformation(_projectID, iTagID));
                if (enMessage != DeleteTagMessage.None)
                    return enMessage;
            }
            return ProjectTagInformation.DeleteTag(_projectID, pstrTagAddress, pstrTagName);
        }

        /// <summary>
        /// Deletes a tag by ID whatever uses it (FL100 products rebuild their tag table).
        /// </summary>
        public void DeleteTag_FL100(int piTagID)
        {
            ProjectTagInformation.DeleteTag(_projectID, piTagID);
        }

        /// <summary>
        /// Every tag of the project (Prizm3TagStructure items).
        /// </summary>
        public ArrayList GetTagListAll()
        {
            return ProjectTagInformation.GetAllTagInfoArrayList(_projectID);
        }

        /// <summary>
        /// Number of tags in the project's tag table.
        /// </summary>
        public int GetTagTableSize()
        {
            return ProjectTagInformation.GetTagsCount(_projectID);
        }

        /// <summary>
        /// Adds the default (system) tags of the project to the list.
        /// </summary>
        public void FillDefaultTagList(ref ArrayList parrTempList)
        {
            if (parrTempList == null)
                parrTempList = new ArrayList();
            foreach (CommonConstants.Prizm3TagStructure objTag in ProjectTagInformation.getDefaultTags(_projectID))
                parrTempList.Add(objTag);
        }

        /// <summary>
        /// The used-tag list with the default (system) tags that are not in it yet added.
        /// </summary>
        public ArrayList GetDefaultTagList(ArrayList parrUsedTagsList)
        {
            ArrayList arrResult = parrUsedTagsList == null ? new ArrayList() : new ArrayList(parrUsedTagsList);
            foreach (CommonConstants.Prizm3TagStructure objTag in ProjectTagInformation.getDefaultTags(_projectID))
            {
                bool blPresent = false;
                foreach (object objItem in arrResult)
                {
                    if (objItem is CommonConstants.Prizm3TagStructure && ((CommonConstants.Prizm3TagStructure)objItem)._TagTagID == objTag._TagTagID)
                    {
                        blPresent = true;
                        break;
                    }
                }
                if (!blPresent)
                    arrResult.Add(objTag);
            }
            return arrResult;
        }

        /// <summary>
        /// Gives a free variable (internal tag) its IEC data type.
        /// </summary>
        public void AssignStratonDatatype(string pstrTagName, string pstrDataType)
        {
            int iTagID = ProjectTagInformation.GetTagIDByTagName(_projectID, pstrTagName);
            if (iTagID == -1)
                return;
            CommonConstants.Prizm3TagStructure objTag = ProjectTagInformation.GetTagInformation(_projectID, iTagID);
            objTag._StratonDataType = pstrDataType;
            ProjectTagInformation.UpdateTag(_projectID, objTag);
        }

        /// <summary>
        /// The next free address (TgVal) of the internal tags with the prefix: one past the
        /// highest one used, 0 when none is used.
        /// </summary>
        public int GetNextStAddress(string pstrPrefix)
        {
            List<int> lstUsed = ProjectTagInformation.getStratonNextTagAddress(_projectID, new List<int>(), pstrPrefix);
            int iNext = 0;
            foreach (int iAddress in lstUsed)
            {
                if (iAddress + 1 > iNext)
                    iNext = iAddress + 1;
            }
            return iNext;
        }

        /// <summary>
        /// Sets the size of each listed tag to the block size of its node.
        /// </summary>
        public void ModifyTagForBlockSize(ArrayList parrTagIDList)
        {
            foreach (object objID in parrTagIDList)
            {
                int iTagID = Convert.ToInt32(objID);
                if (!ProjectTagInformation.IsTagIdPresent(_projectID, iTagID))
                    continue;
                CommonConstants.Prizm3TagStructure objTag = ProjectTagInformation.GetTagInformation(_projectID, iTagID);
                CommonConstants.NodeInfo objNode = _projectNodeManager.GetNodeInformation(objTag._NodeID);
                if (objNode._btModbusBlkSz == 0)
                    continue;
                objTag._TagSize = objNode._btModbusBlkSz;
                objTag._blockSize = objNode._btModbusBlkSz;
                ProjectTagInformation.UpdateTag(_projectID, objTag);
            }
        }

        /// <summary>
        /// Adds the tag entered in the property grid to the tag table, after the checks the tag
        /// editor makes: a free name, a free address on the node and a known prefix.
        /// </summary>
        public AddDefaultTagError AddPropertyGridTagData(CommonConstants.PropertyGridAddTagData pobjData)
        {
            CommonConstants.Prizm3TagStructure objTag = new CommonConstants.Prizm3TagStructure();
            objTag._TagName = pobjData._TagName;
            objTag._TagAddress = pobjData._TagAddress;
            objTag._strPrefix = pobjData._strPrefix;
            objTag._NodeName = pobjData._NodeName;
            objTag._TagType = pobjData._TagType;
            objTag._NoOfBytes = pobjData._NoOfBytes;
            objTag._StratonDataType = pobjData._StratonDataType;
            int iNodeID = _projectNodeManager.GetNodeID(objTag._NodeName);
            if (iNodeID == -1)
                return AddDefaultTagError.InvalidePrefix;
            objTag._NodeID = iNodeID;
            if (string.IsNullOrEmpty(objTag._strPrefix))
                return AddDefaultTagError.InvalidePrefix;
            if (ProjectTagInformation.IsTagNamePresent(_projectID, objTag._TagName))
                return AddDefaultTagError.TagAlreadyPresent;
            if (ProjectTagInformation.IsTagAddressPresent(_projectID, objTag._TagAddress, iNodeID, objTag))
                return AddDefaultTagError.TagAddressAlareadyPresent;
            ProjectTagInformation.AddTag(true, _projectID, objTag);
            DirtyFlag = true;
            return AddDefaultTagError.None;
        }
        #endregion

        #region Tag usage
        /// <summary>
        /// Where the tag is used, first hit in the order system tag, loggers, alarms, ladder,
        /// screens, project tasks; None when it is not used.
        /// </summary>
        public DeleteTagMessage CheckUsedTag(CommonConstants.Prizm3TagStructure pobjTag)
        {
            if (ProjectTagInformation.SystemTagCheck(_projectID, pobjTag))
                return DeleteTagMessage.SystemTag;
            int iTagID = pobjTag._TagTagID;
            if (_projectDataLogger.IsTagUsedInDatalogger(iTagID))
                return DeleteTagMessage.UsedInDataLogger;
            if (_projectDataLoggerExternal.IsTagUsedInDatalogger(iTagID))
                return DeleteTagMessage.UsedInDataLoggerExternal;
            if (_projectDataLoggerQT.IsTagUsedInDatalogger(iTagID))
                return DeleteTagMessage.UsedInDataLoggerQT;
            if (_projectAlarmManager.IsTagUsedInAlarm(iTagID))
                return DeleteTagMessage.UsedInAlarm;
            if (!string.IsNullOrEmpty(pobjTag._TagAddress) && _projectScreenManager.IsTagUsedInLadderInstructions(pobjTag._TagAddress))
                return DeleteTagMessage.UsedInLadder;
            if (_projectScreenManager.IsTagUsedInScreen(iTagID))
                return DeleteTagMessage.UsedTag;
            foreach (int iTaskID in _projectSettings.PowerOnTaskIDList)
            {
                if (TaskManager.IsTaskContainTagID(iTagID, iTaskID))
                    return DeleteTagMessage.UsedTag;
            }
            foreach (int iTaskID in _projectSettings.GlobalTaskIDList)
            {
                if (TaskManager.IsTaskContainTagID(iTagID, iTaskID))
                    return DeleteTagMessage.UsedTag;
            }
            return DeleteTagMessage.None;
        }

        public DeleteTagMessage CheckDeleteTag(CommonConstants.Prizm3TagStructure pobjTag)
        {
            return CheckUsedTag(pobjTag);
        }

        /// <summary>
        /// As CheckDeleteTag; a tag an XY plot or historical trend shows counts as used.
        /// </summary>
        public DeleteTagMessage CheckDeleteTagforXYPlot(CommonConstants.Prizm3TagStructure pobjTag)
        {
            DeleteTagMessage enMessage = CheckUsedTag(pobjTag);
            if (enMessage == DeleteTagMessage.None && _projectScreenManager.IsTagPresentinHistoricalTrend(pobjTag._TagTagID))
                enMessage = DeleteTagMessage.UsedTag;
            return enMessage;
        }

        /// <summary>
        /// Marks the tag used or unused in the tag table, after what the screen objects use.
        /// </summary>
        public void CheckObjectsForThisTag(CommonConstants.Prizm3TagStructure pobjTag)
        {
            bool blUsed = CheckUsedTag(pobjTag) != DeleteTagMessage.None;
            if (pobjTag._IsTagUsed == blUsed)
                return;
            pobjTag._IsTagUsed = blUsed;
            ProjectTagInformation.UpdateTag(_projectID, pobjTag);
        }

        /// <summary>
        /// Where the tag is used: the screens' and ladder blocks' entries, then the alarms'.
        /// </summary>
        public ArrayList GetTagUsageInformation(int piTagID)
        {
            ArrayList arrUsage = new ArrayList();
            arrUsage = _projectScreenManager.GetTagUsageInformation(arrUsage, piTagID);
            arrUsage = _projectScreenManager.GetTagUsageInformation_Ladder(arrUsage, piTagID);
            arrUsage = _projectAlarmManager.GetTagUsageInformation(arrUsage, piTagID);
            return arrUsage;
        }

        public bool IsTagPresentInHistoricalTrend(int piTagID)
        {
            return _projectScreenManager.IsTagPresentinHistoricalTrend(piTagID);
        }

        public bool IsTagUsedinDataLogger(int piTagID)
        {
            return _projectDataLogger.IsTagUsedInDatalogger(piTagID);
        }

        public bool IsTagUsedinDataLoggerExternal(int piTagID)
        {
            return _projectDataLoggerExternal.IsTagUsedInDatalogger(piTagID);
        }

        public bool IsTagUsedinDataLoggerQT(int piTagID)
        {
            return _projectDataLoggerQT.IsTagUsedInDatalogger(piTagID);
        }

        /// <summary>
        /// Drops the tag selection data kept for the tag dialogs (a new instance is made for the
        /// next project).
        /// </summary>
        public void RemoveTagSelectionInfoObject()
        {
            TagInformation.getTagInformationInstance().ResetInstance();
        }
        #endregion

        #region Tag groups
        /// <summary>
        /// The tag groups of the project (the group table the tag dialogs show).
        /// </summary>
        public SortableBindingList<stTagGroup> GetTagGroups()
        {
            SortableBindingList<stTagGroup> lstGroups = new SortableBindingList<stTagGroup>();
            foreach (stTagGroup objGroup in _projectSettings.TagGroups)
                lstGroups.Add(objGroup);
            return lstGroups;
        }

        /// <summary>
        /// Adds a group under the next free ID.
        /// </summary>
        public void AddTagGroup(string pstrGroupName)
        {
            int iNextID = 0;
            foreach (stTagGroup objGroup in _projectSettings.TagGroups)
            {
                if (objGroup.GroupID >= iNextID)
                    iNextID = objGroup.GroupID + 1;
            }
            AddDefaultTagGroup(iNextID, pstrGroupName);
        }

        /// <summary>
        /// Adds a group under the given ID, unless that ID is taken.
        /// </summary>
        public void AddDefaultTagGroup(int piGroupID, string pstrGroupName)
        {
            foreach (stTagGroup objGroup in _projectSettings.TagGroups)
            {
                if (objGroup.GroupID == piGroupID)
                    return;
            }
            stTagGroup objNewGroup = new stTagGroup();
            objNewGroup.GroupID = piGroupID;
            objNewGroup.GroupName = pstrGroupName;
            _projectSettings.TagGroups.Add(objNewGroup);
            DirtyFlag = true;
        }

        public void UpdateTagGroup(int piGroupID, string pstrGroupName)
        {
            for (int i = 0; i < _projectSettings.TagGroups.Count; i++)
            {
                if (_projectSettings.TagGroups[i].GroupID == piGroupID)
                {
                    stTagGroup objGroup = _projectSettings.TagGroups[i];
                    objGroup.GroupName = pstrGroupName;
                    _projectSettings.TagGroups[i] = objGroup;
                    DirtyFlag = true;
                }
            }
        }

        public void DeleteTagGroup(int piGroupID)
        {
            if (_projectSettings.TagGroups.RemoveAll(delegate(stTagGroup objGroup) { return objGroup.GroupID == piGroupID; }) > 0)
                DirtyFlag = true;
        }
        #endregion
    }
}
