/*
 * Exposes the project's data logging settings by forwarding each call to one of three logger
 * objects: the main logger, the external logger and the QT logger. Most members are one-line
 * get/set pairs. The name suffix (none, External or Ext, QT) usually picks the logger, but not
 * always: the unsuffixed memory used, log clear, safe removal and group control bit members go to
 * the external logger, and the CSV export pair, Is_DataLogGroup_Empty and UpdateTagName_GroupInfo
 * go to the QT logger. The task checks walk TaskManager's task list, while the erase flags, the
 * group control bit array info and the totalizer list live in _projectSettings. The free memory
 * figure combines all three loggers.
 */
using System;
using System.Collections.Generic;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Data loggers (DataLogger, DataLoggerExternal, DataLoggerQT)
        /// <summary>
        /// Asks only the main logger; the group number comes back as the result and the tag's
        /// position as piTagIndex, so a tag logged by the external or QT logger needs the matching
        /// variant below.
        /// </summary>
        public byte GetGroupNoFromLoggedTagsID(int piTagId, out int piTagIndex)
        {
            return _projectDataLogger.GetGroupNoFromLoggedTagsID(piTagId, out piTagIndex);
        }

        public byte GetGroupNoFromLoggedTagsIDExternal(int piTagId, out int piTagIndex)
        {
            return _projectDataLoggerExternal.GetGroupNoFromLoggedTagsID(piTagId, out piTagIndex);
        }

        public byte GetGroupNoFromLoggedTagsIDQT(int piTagId, out int piTagIndex)
        {
            return _projectDataLoggerQT.GetGroupNoFromLoggedTagsID(piTagId, out piTagIndex);
        }

        /// <summary>
        /// The print properties and the unsuffixed print tags calls read and write the main logger
        /// only.
        /// </summary>
        public List<CommonConstants.PrintPropertiesInfo> GetPrintPropertiesInformation()
        {
            return _projectDataLogger.GetPrintPropertiesInformation();
        }

        /// <summary>
        /// GroupIndex is passed through unchanged, so it must be in the range the main logger's
        /// groups use; the External and QT variants apply their own logger's group list.
        /// </summary>
        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformation(int GroupIndex)
        {
            return _projectDataLogger.GetPrintTagsInformation(GroupIndex);
        }

        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformationExternal(int GroupIndex)
        {
            return _projectDataLoggerExternal.GetPrintTagsInformation(GroupIndex);
        }

        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformationQT(int GroupIndex)
        {
            return _projectDataLoggerQT.GetPrintTagsInformation(GroupIndex);
        }

        /// <summary>
        /// Each of the three key task checks asks only its own logger about piGroupNo.
        /// </summary>
        public bool IsLoggingModeKeyTask(int piGroupNo)
        {
            return _projectDataLogger.IsLoggingModeKeyTask(piGroupNo);
        }

        public bool IsLoggingModeKeyTaskExternal(int piGroupNo)
        {
            return _projectDataLoggerExternal.IsLoggingModeKeyTask(piGroupNo);
        }

        public bool IsLoggingModeKeyTaskQT(int piGroupNo)
        {
            return _projectDataLoggerQT.IsLoggingModeKeyTask(piGroupNo);
        }

        /// <summary>
        /// The parameterless overload asks the logger about printing tags as a whole, while the
        /// overload below asks about a single group number.
        /// </summary>
        public bool IsPrintingTagsPresent()
        {
            return _projectDataLogger.IsPrintingTagsPresent();
        }

        public bool IsPrintingTagsPresent(int piGroupNo)
        {
            return _projectDataLogger.IsPrintingTagsPresent(piGroupNo);
        }

        /// <summary>
        /// Goes to the QT logger although the name has no QT suffix; grpNumber is passed by ref, so
        /// the logger may change the caller's variable.
        /// </summary>
        public bool Is_DataLogGroup_Empty(ref int grpNumber)
        {
            return _projectDataLoggerQT.Is_DataLogGroup_Empty(ref grpNumber);
        }

        /// <summary>
        /// The list is handed to the main logger as given.
        /// </summary>
        public void SetPrintPropertiesInformation(List<CommonConstants.PrintPropertiesInfo> PrintPropInfo)
        {
            _projectDataLogger.SetPrintPropertiesInformation(PrintPropInfo);
        }

        public void SetPrintTagsInformation(int gIndex, List<CommonConstants.PrintTagsInformation> PrintTagsInfo)
        {
            _projectDataLogger.SetPrintTagsInformation(gIndex, PrintTagsInfo);
        }

        public void SetPrintTagsInformationExternal(int gIndex, List<CommonConstants.PrintTagsInformation> PrintTagsInfo)
        {
            _projectDataLoggerExternal.SetPrintTagsInformation(gIndex, PrintTagsInfo);
        }

        public void SetPrintTagsInformationQT(int gIndex, List<CommonConstants.PrintTagsInformation> PrintTagsInfo)
        {
            _projectDataLoggerQT.SetPrintTagsInformation(gIndex, PrintTagsInfo);
        }

        /// <summary>
        /// Renames a tag only in the QT logger's group data; the main and external loggers are not
        /// called here.
        /// </summary>
        public void UpdateTagName_GroupInfo(string strOldName, string strNewName)
        {
            _projectDataLoggerQT.UpdateTagName_GroupInfo(strOldName, strNewName);
        }

        /// <summary>
        /// Reads from the totalizer manager, a separate source from the list that
        /// Set_Totalizer_Info and Get_Totalizer_Info keep in project settings.
        /// </summary>
        public stTotalizerInfo getTotalizerInfo()
        {
            return _projectTotalizerManager.getTotalizerInfo();
        }

        /// <summary>
        /// groupIndex selects which QT group receives the list.
        /// </summary>
        public void setLoggedTagInformationQT(List<CommonConstants.DLoggerGroupInfoQT> DLoggerGroupinfoQT, int groupIndex)
        {
            _projectDataLoggerQT.setLoggedTagInformationQT(DLoggerGroupinfoQT, groupIndex);
        }

        /// <summary>
        /// Group list of the main logger, paired with SetDataLoggerLoggerGroupsInformation below.
        /// </summary>
        public List<CommonConstants.LoggerGroupInfo> GetLoggerGroupsInformation()
        {
            return _projectDataLogger.GetLoggergrpsInfo();
        }

        public void SetDataLoggerLoggerGroupsInformation(List<CommonConstants.LoggerGroupInfo> plstLoggerGroups)
        {
            _projectDataLogger.SetLoggerGrpsInfo(plstLoggerGroups);
        }

        /// <summary>
        /// piGroupIndex picks one group of the main logger; the result holds tag IDs.
        /// </summary>
        public List<int> GetLoggerGroupTagsInformation(int piGroupIndex)
        {
            return _projectDataLogger.GetLoggerGroupTags(piGroupIndex);
        }

        /// <summary>
        /// Array index data for the main logger's group tags, keyed by string, as set through the
        /// two-argument SetDataLoggerLogTagList.
        /// </summary>
        public Dictionary<string, TaskArrayIndex> GetLoggerGroupTagsInformationArrayInfo()
        {
            return _projectDataLogger.GetLoggerGroupTagsArrayInfo();
        }

        public List<int> GetLoggerTagIDList()
        {
            return _projectDataLogger.GetLoggerTagIdList();
        }

        /// <summary>
        /// The one-argument overload sets only the tag ID grid and leaves any array info set
        /// earlier in the logger as it was.
        /// </summary>
        public void SetDataLoggerLogTagList(int[,] piGroupTagId)
        {
            _projectDataLogger.SetTagList(piGroupTagId);
        }

        /// <summary>
        /// Sets the tag ID grid and its array index dictionary together, in one call to the logger.
        /// </summary>
        public void SetDataLoggerLogTagList(int[,] piGroupTagId, Dictionary<string, TaskArrayIndex> pdictArrayInfo)
        {
            _projectDataLogger.SetTagList(piGroupTagId, pdictArrayInfo);
        }

        /// <summary>
        /// Logging type, memory full and memory size are each held as a single byte in the main
        /// logger.
        /// </summary>
        public byte GetDataLoggerLoggingTypeInfo()
        {
            return _projectDataLogger.GetLoggingTypeInfo();
        }

        public void SetDataloggerLoggingType(byte pbtLoggingType)
        {
            _projectDataLogger.SetDataloggerLoggingTypeInfo(pbtLoggingType);
        }

        public byte GetDataloggerMemFullInformation()
        {
            return _projectDataLogger.GetMemFullInfo();
        }

        public void SetDataloggerMemFullInformation(byte pbtMemoryFull)
        {
            _projectDataLogger.SetMemoryFullInfo(pbtMemoryFull);
        }

        public byte GetDataloggerMemSizeInformation()
        {
            return _projectDataLogger.GetMemSizeInfo();
        }

        public void SetDataLoggerMemSizeInformation(byte pbtMemorySize)
        {
            _projectDataLogger.SetMemSizeInfo(pbtMemorySize);
        }

        /// <summary>
        /// Frequency tag ID of the main logger, read straight from its FrequencyTags property.
        /// </summary>
        public int GetFrequencyTagsTagId()
        {
            return _projectDataLogger.FrequencyTags;
        }

        /// <summary>
        /// This overload does not touch TaskArrayIndexFreqTag, so array info from an earlier call
        /// stays in place.
        /// </summary>
        public void SetFrequencyTagTagId(int piTagID)
        {
            _projectDataLogger.SetFrequencyTagTagID(piTagID);
        }

        /// <summary>
        /// Stores the tag ID first and then its array index info; both overloads share the same
        /// logger call for the ID.
        /// </summary>
        public void SetFrequencyTagTagId(int piTagID, TaskArrayIndex pobjArrayIndex)
        {
            _projectDataLogger.SetFrequencyTagTagID(piTagID);
            _projectDataLogger.TaskArrayIndexFreqTag = pobjArrayIndex;
        }

        public TaskArrayIndex GetFrequencyTagsTagIdArrayInfo()
        {
            return _projectDataLogger.TaskArrayIndexFreqTag;
        }

        /// <summary>
        /// Returns whatever array the logger's TimeTagsTagId property holds.
        /// </summary>
        public int[] GettimeTagsTagId()
        {
            return _projectDataLogger.TimeTagsTagId;
        }

        public TaskArrayIndex[] GettimeTagsTagIdArrayInfo()
        {
            return _projectDataLogger.BtTimeTagsIndTagIdArrayInfo;
        }

        /// <summary>
        /// The one-argument overload leaves BtTimeTagsIndTagIdArrayInfo unchanged.
        /// </summary>
        public void SetTimeTagsTagId(int[] parrTimeTagsId)
        {
            _projectDataLogger.TimeTagsTagId = parrTimeTagsId;
        }

        /// <summary>
        /// Tag IDs and array info are set as two separate arrays, so callers keep them aligned by
        /// position.
        /// </summary>
        public void SetTimeTagsTagId(int[] parrTimeTagsId, TaskArrayIndex[] parrArrayInfo)
        {
            _projectDataLogger.TimeTagsTagId = parrTimeTagsId;
            _projectDataLogger.BtTimeTagsIndTagIdArrayInfo = parrArrayInfo;
        }

        public int[] GetLoggingBitTagId()
        {
            return _projectDataLogger.LoggingBitTags;
        }

        /// <summary>
        /// The one-argument overload leaves TaskArrayIndexBitTag unchanged.
        /// </summary>
        public void SetLoggingBitTagsTagId(int[] parrLoggingBitTagId)
        {
            _projectDataLogger.LoggingBitTags = parrLoggingBitTagId;
        }

        /// <summary>
        /// Tag IDs and their array info are stored as parallel arrays on the main logger.
        /// </summary>
        public void SetLoggingBitTagsTagId(int[] parrLoggingBitTagId, TaskArrayIndex[] parrArrayInfo)
        {
            _projectDataLogger.LoggingBitTags = parrLoggingBitTagId;
            _projectDataLogger.TaskArrayIndexBitTag = parrArrayInfo;
        }

        public TaskArrayIndex[] GetBitTagTagIdArrayInfo()
        {
            return _projectDataLogger.TaskArrayIndexBitTag;
        }

        /// <summary>
        /// Print duration is a byte property of the main logger alone.
        /// </summary>
        public byte GetPrintDuration()
        {
            return _projectDataLogger.PrintDuration;
        }

        public void SetPrintDuration(byte pbtPrintDuration)
        {
            _projectDataLogger.PrintDuration = pbtPrintDuration;
        }

        /// <summary>
        /// true when a task of the project (screens, global and power-on tasks) starts or stops
        /// the logger group.
        /// </summary>
        public bool IsDataLoggerGroupPresentinTask(int piGroupNo)
        {
            // Stops at the first task that uses the group; an empty task list gives false.
            foreach (Task objTask in TaskManager.TaskManagerTasks)
            {
                // The check is made per task ID, so each task is asked separately about piGroupNo.
                if (TaskManager.IsLoggerTaskPresent(objTask.TaskID, piGroupNo))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan as above, but each task is checked against the external logger's group.
        /// </summary>
        public bool IsDataLoggerGroupPresentinTaskExternal(int piGroupNo)
        {
            foreach (Task objTask in TaskManager.TaskManagerTasks)
            {
                if (TaskManager.IsLoggerTaskPresentExternal(objTask.TaskID, piGroupNo))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan, checked against the QT logger's group.
        /// </summary>
        public bool IsDataLoggerGroupPresentinTaskQT(int piGroupNo)
        {
            foreach (Task objTask in TaskManager.TaskManagerTasks)
            {
                if (TaskManager.IsLoggerTaskPresentQT(objTask.TaskID, piGroupNo))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The external logger keeps its own group type, LoggerGroupInfoExternal, separate from the
        /// main logger's.
        /// </summary>
        public List<CommonConstants.LoggerGroupInfoExternal> GetLoggerGroupsInformationExternal()
        {
            return _projectDataLoggerExternal.GetLoggergrpsInfo();
        }

        public void SetDataLoggerLoggerGroupsInformationExternal(List<CommonConstants.LoggerGroupInfoExternal> plstLoggerGroups)
        {
            _projectDataLoggerExternal.SetLoggerGrpsInfo(plstLoggerGroups);
        }

        public List<int> GetLoggerGroupTagsInformationExternal(int piGroupIndex)
        {
            return _projectDataLoggerExternal.GetLoggerGroupTags(piGroupIndex);
        }

        /// <summary>
        /// The external logger keeps a data type list for each group alongside its tag ID list.
        /// </summary>
        public List<int> GetLoggerGroupTagsDataTypeInformationExternal(int piGroupIndex)
        {
            return _projectDataLoggerExternal.GetLoggerGroupTagsDataType(piGroupIndex);
        }

        public Dictionary<string, TaskArrayIndex> GetLoggerGroupTagsInformationArrayInfoExt()
        {
            return _projectDataLoggerExternal.GetLoggerGroupTagsArrayInfo();
        }

        public List<int> GetLoggerTagIDListExternal()
        {
            return _projectDataLoggerExternal.GetLoggerTagIdList();
        }

        /// <summary>
        /// The one-argument overload leaves the external logger's array dictionary unchanged.
        /// </summary>
        public void SetDataLoggerLogTagListExternal(int[,] piGroupTagId)
        {
            _projectDataLoggerExternal.SetTagList(piGroupTagId);
        }

        public void SetDataLoggerLogTagListExternal(int[,] piGroupTagId, Dictionary<string, TaskArrayIndex> pdictArrayInfo)
        {
            _projectDataLoggerExternal.SetTagList(piGroupTagId, pdictArrayInfo);
        }

        /// <summary>
        /// Data types are passed as a grid, like the tag ID grid in
        /// SetDataLoggerLogTagListExternal.
        /// </summary>
        public void SetDataLoggerLoggedTagsDataTypeInformationExternal(int[,] piGroupTagDataType)
        {
            _projectDataLoggerExternal.SetTagListDataType(piGroupTagDataType);
        }

        public byte GetDataLoggerLoggingTypeExternal()
        {
            return _projectDataLoggerExternal.GetLoggingTypeInfo();
        }

        public void SetDataloggerLoggingTypeExternal(byte pbtLoggingType)
        {
            _projectDataLoggerExternal.SetDataloggerLoggingTypeInfo(pbtLoggingType);
        }

        public int GetFrequencyTagsTagIdExternal()
        {
            return _projectDataLoggerExternal.FrequencyTags;
        }

        /// <summary>
        /// Goes through the external logger's own setter, SetFrequencyTagTagIdExternal.
        /// </summary>
        public void SetFrequencyTagTagIdExternal(int piTagID)
        {
            _projectDataLoggerExternal.SetFrequencyTagTagIdExternal(piTagID);
        }

        /// <summary>
        /// Sets the ID first, then the array info; the one-argument overload leaves
        /// TaskArrayIndexFreqTag as it was.
        /// </summary>
        public void SetFrequencyTagTagIdExternal(int piTagID, TaskArrayIndex pobjArrayIndex)
        {
            _projectDataLoggerExternal.SetFrequencyTagTagIdExternal(piTagID);
            _projectDataLoggerExternal.TaskArrayIndexFreqTag = pobjArrayIndex;
        }

        public TaskArrayIndex GetFrequencyTagsTagIdArrayInfoExt()
        {
            return _projectDataLoggerExternal.TaskArrayIndexFreqTag;
        }

        public int[] GetLoggingBitTagIdExternal()
        {
            return _projectDataLoggerExternal.LoggingBitTags;
        }

        public void SetLoggingBitTagsTagIdExternal(int[] parrLoggingBitTagId)
        {
            _projectDataLoggerExternal.LoggingBitTags = parrLoggingBitTagId;
        }

        /// <summary>
        /// The bit tag IDs and their array info are stored as parallel arrays.
        /// </summary>
        public void SetLoggingBitTagsTagIdExternal(int[] parrLoggingBitTagId, TaskArrayIndex[] parrArrayInfo)
        {
            _projectDataLoggerExternal.LoggingBitTags = parrLoggingBitTagId;
            _projectDataLoggerExternal.TaskArrayIndexBitTag = parrArrayInfo;
        }

        public TaskArrayIndex[] GetBitTagTagIdArrayInfoExt()
        {
            return _projectDataLoggerExternal.TaskArrayIndexBitTag;
        }

        /// <summary>
        /// Reads the external logger although the name has no suffix; the QT logger's copy is
        /// GetMemoryUsedRegTagIdQT.
        /// </summary>
        public int GetMemoryUsedRegTagId()
        {
            return _projectDataLoggerExternal.MemoryUesdRegTag;
        }

        public void SetmemoryUesdRegTagId(int piTagID)
        {
            _projectDataLoggerExternal.MemoryUesdRegTag = piTagID;
        }

        public int GetDataLogClearBitTagId()
        {
            return _projectDataLoggerExternal.DataLogClearBitTag;
        }

        public void SetDataLogClearBitTagId(int piTagID)
        {
            _projectDataLoggerExternal.DataLogClearBitTag = piTagID;
        }

        public int GetDeviceSafeRemovelBitTagId()
        {
            return _projectDataLoggerExternal.DeviceSafeRemovelBitTag;
        }

        public void SetDeviceSafeRemovelBitTagId(int piTagID)
        {
            _projectDataLoggerExternal.DeviceSafeRemovelBitTag = piTagID;
        }

        /// <summary>
        /// Group control bit tags are stored as an array on the external logger.
        /// </summary>
        public int[] GetGroupControlBitTagId()
        {
            return _projectDataLoggerExternal.GroupControlBitTag;
        }

        public void SetGroupControlBitTagId(int[] parrTagID)
        {
            _projectDataLoggerExternal.GroupControlBitTag = parrTagID;
        }

        /// <summary>
        /// The array info goes to TaskArrayIndexBitTaskTag, not to the project-level
        /// GroupControlBitArrayInfo that SetArrayInfoForMemorySafeBit writes.
        /// </summary>
        public void SetGroupControlBitTagId(int[] parrTagID, TaskArrayIndex[] parrArrayInfo)
        {
            _projectDataLoggerExternal.GroupControlBitTag = parrTagID;
            _projectDataLoggerExternal.TaskArrayIndexBitTaskTag = parrArrayInfo;
        }

        public TaskArrayIndex[] GetGroupControlBitTagIdForArray()
        {
            return _projectDataLoggerExternal.TaskArrayIndexBitTaskTag;
        }

        /// <summary>
        /// Array index data of the external logger's single control tags: the group control bit
        /// (kept by the project, the logger keeps it per group), the log clear bit and the memory
        /// used register.
        /// </summary>
        public void SetArrayInfoForMemorySafeBit(TaskArrayIndex pobjGroupControlBitTagsIdArray, TaskArrayIndex pobjDataLogClearBitTagsIdArray, TaskArrayIndex pobjMemoryUesdRegTagsIdArray)
        {
            _projectSettings.GroupControlBitArrayInfo = pobjGroupControlBitTagsIdArray;
            _projectDataLoggerExternal.DataLogClearBitTagsIdArray = pobjDataLogClearBitTagsIdArray;
            _projectDataLoggerExternal.MemoryUesdRegTagsIdArray = pobjMemoryUesdRegTagsIdArray;
        }

        /// <summary>
        /// Reads project settings rather than the external logger, so it returns what
        /// SetArrayInfoForMemorySafeBit stored, not the array from SetGroupControlBitTagId.
        /// </summary>
        public TaskArrayIndex GetGroupControlBitTagsIdArray()
        {
            return _projectSettings.GroupControlBitArrayInfo;
        }

        public TaskArrayIndex GetDataLogClearBitTagsIdArray()
        {
            return _projectDataLoggerExternal.DataLogClearBitTagsIdArray;
        }

        public TaskArrayIndex GetMemoryUesdRegTagsIdArray()
        {
            return _projectDataLoggerExternal.MemoryUesdRegTagsIdArray;
        }

        /// <summary>
        /// The QT logger has its own group type, LoggerGroupInfoQT.
        /// </summary>
        public List<CommonConstants.LoggerGroupInfoQT> GetLoggerGroupsInformationQT()
        {
            return _projectDataLoggerQT.GetLoggergrpsInfo();
        }

        public void SetDataLoggerLoggerGroupsInformationQT(List<CommonConstants.LoggerGroupInfoQT> plstLoggerGroups)
        {
            _projectDataLoggerQT.SetLoggerGrpsInfo(plstLoggerGroups);
        }

        public List<int> GetLoggerGroupTagsInformationQT(int piGroupIndex)
        {
            return _projectDataLoggerQT.GetLoggerGroupTags(piGroupIndex);
        }

        /// <summary>
        /// The QT logger also keeps a data type list for each group alongside its tag IDs.
        /// </summary>
        public List<int> GetLoggerGroupTagsDataTypeInformationQT(int piGroupIndex)
        {
            return _projectDataLoggerQT.GetLoggerGroupTagsDataType(piGroupIndex);
        }

        public List<int> GetLoggerTagIDListQT()
        {
            return _projectDataLoggerQT.GetLoggerTagIdList();
        }

        /// <summary>
        /// Unlike the main and external loggers, the QT logger is given only the tag ID grid here,
        /// with no array dictionary.
        /// </summary>
        public void SetDataLoggerLogTagListQT(int[,] piGroupTagId)
        {
            _projectDataLoggerQT.SetTagList(piGroupTagId);
        }

        public void SetDataLoggerLoggedTagsDataTypeInformationQT(int[,] piGroupTagDataType)
        {
            _projectDataLoggerQT.SetTagListDataType(piGroupTagDataType);
        }

        public byte GetDataLoggerLoggingTypeQT()
        {
            return _projectDataLoggerQT.GetLoggingTypeInfo();
        }

        public void SetDataloggerLoggingTypeQT(byte pbtLoggingType)
        {
            _projectDataLoggerQT.SetDataloggerLoggingTypeInfo(pbtLoggingType);
        }

        public byte GetDataloggerMemFullInformationQT()
        {
            return _projectDataLoggerQT.GetMemFullInfo();
        }

        public void SetDataloggerMemFullInformationQT(byte pbtMemoryFull)
        {
            _projectDataLoggerQT.SetMemoryFullInfo(pbtMemoryFull);
        }

        public byte GetDataloggerMemSizeInformationQT()
        {
            return _projectDataLoggerQT.GetMemSizeInfo();
        }

        public void SetDataLoggerMemSizeInformationQT(byte pbtMemorySize)
        {
            _projectDataLoggerQT.SetMemSizeInfo(pbtMemorySize);
        }

        /// <summary>
        /// Sample type is a byte setting held by the QT logger alone.
        /// </summary>
        public byte GetDataloggerSampleTypeInfoQT()
        {
            return _projectDataLoggerQT.GetSampleTypeInfo();
        }

        public void SetDataLoggerSampleTypeQT(byte pbtSampleType)
        {
            _projectDataLoggerQT.SetSampleType(pbtSampleType);
        }

        /// <summary>
        /// The CSV export setting lives in the QT logger although the name has no QT suffix.
        /// </summary>
        public byte GetDataLoggerLoggingCSVExport()
        {
            return _projectDataLoggerQT.GetLoggingCSVExport();
        }

        public void SetDataLoggerLoggingCSVExport(byte pbtCSVExport)
        {
            _projectDataLoggerQT.SetLoggingCSVExport(pbtCSVExport);
        }

        public int GetFrequencyTagsTagIdQT()
        {
            return _projectDataLoggerQT.FrequencyTags;
        }

        /// <summary>
        /// The QT frequency tag is set through SetFrequencyTagTagIdExternal on the QT logger
        /// object.
        /// </summary>
        public void SetFrequencyTagTagIdQT(int piTagID)
        {
            _projectDataLoggerQT.SetFrequencyTagTagIdExternal(piTagID);
        }

        public int[] GetLoggingBitTagIdQT()
        {
            return _projectDataLoggerQT.LoggingBitTags;
        }

        public void SetLoggingBitTagsTagIdQT(int[] parrLoggingBitTagId)
        {
            _projectDataLoggerQT.LoggingBitTags = parrLoggingBitTagId;
        }

        /// <summary>
        /// The QT set of control tags (memory used, log clear, safe removal, group control) mirrors
        /// the external one but is kept on the QT logger.
        /// </summary>
        public int GetMemoryUsedRegTagIdQT()
        {
            return _projectDataLoggerQT.MemoryUesdRegTag;
        }

        public void SetmemoryUesdRegTagIdQT(int piTagID)
        {
            _projectDataLoggerQT.MemoryUesdRegTag = piTagID;
        }

        public int GetDataLogClearBitTagIdQT()
        {
            return _projectDataLoggerQT.DataLogClearBitTag;
        }

        public void SetDataLogClearBitTagIdQT(int piTagID)
        {
            _projectDataLoggerQT.DataLogClearBitTag = piTagID;
        }

        public int GetDeviceSafeRemovelBitTagIdQT()
        {
            return _projectDataLoggerQT.DeviceSafeRemovelBitTag;
        }

        public void SetDeviceSafeRemovelBitTagIdQT(int piTagID)
        {
            _projectDataLoggerQT.DeviceSafeRemovelBitTag = piTagID;
        }

        public int[] GetGroupControlBitTagIdQT()
        {
            return _projectDataLoggerQT.GroupControlBitTag;
        }

        public void SetGroupControlBitTagIdQT(int[] parrTagID)
        {
            _projectDataLoggerQT.GroupControlBitTag = parrTagID;
        }

        /// <summary>
        /// The logged tag details of every group; the list passed in is filled and returned.
        /// </summary>
        public List<CommonConstants.DLoggerGroupInfoQT> getLoggedTagInformationQT(ref List<CommonConstants.DLoggerGroupInfoQT> plstInfo)
        {
            // A null list is replaced by a new one, and through ref the caller's variable then
            // points at it.
            if (plstInfo == null)
                plstInfo = new List<CommonConstants.DLoggerGroupInfoQT>();
            // Clearing first means passing the same list twice does not duplicate entries.
            plstInfo.Clear();
            // Copies the QT logger's entries into the caller's list.
            plstInfo.AddRange(_projectDataLoggerQT.getLoggedTagInformationQT());
            // The returned list is the same instance the caller passed in, or the newly made one.
            return plstInfo;
        }

        #endregion

        #region Logger memory
        /// <summary>
        /// Erase the logger memory at the next download.
        /// </summary>
        public bool EraseDataLoggerMemory
        {
            // The property, SetEraseDataLoggerMemory and IsEraseDataLoggerMemory all read or write
            // the same settings flag.
            get
            {
                return _projectSettings.EraseDataLoggerMemory;
            }
            set
            {
                _projectSettings.EraseDataLoggerMemory = value;
            }
        }

        public void SetEraseDataLoggerMemory(byte pbtErase)
        {
            // Any nonzero byte means erase: 0 gives false, and 1 or 2 give true.
            _projectSettings.EraseDataLoggerMemory = pbtErase != 0;
        }

        /// <summary>
        /// Same value as the EraseDataLoggerMemory getter.
        /// </summary>
        public bool IsEraseDataLoggerMemory()
        {
            return _projectSettings.EraseDataLoggerMemory;
        }

        /// <summary>
        /// Erase the logger memory when the unit raises the erase event.
        /// </summary>
        public bool DataLoggerEraseMemoryEvent
        {
            get
            {
                return _projectSettings.DataLoggerEraseMemoryEvent;
            }
            set
            {
                _projectSettings.DataLoggerEraseMemoryEvent = value;
            }
        }

        /// <summary>
        /// Logger memory left after the logger groups: the memory size setting, taken in KB (a
        /// guess; the setting's unit is not in this tree), less the bytes the three loggers'
        /// records take.
        /// </summary>
        public uint GetAvailablememorySizeWithDataLogger()
        {
            // Uses the larger of the main and QT sizes, not their sum, and ignores the external
            // logger's size; the product is formed as a long. For sizes 4 and 8 this gives 8 *
            // 1024 = 8192.
            long lMemory = (long)Math.Max(_projectDataLogger.DataLoggerMemSize, _projectDataLoggerQT.DataLoggerMemSize) * 1024;
            // Usage is summed over all three loggers, so every logger's groups count against the
            // one shared size; for example 3000 + 1000 + 500 = 4500.
            long lUsed = (long)_projectDataLogger.GetTotalBytes() + _projectDataLoggerExternal.GetTotalBytes() + _projectDataLoggerQT.GetTotalBytes();
            // The subtraction is done in long, so usage above the size gives 0 instead of wrapping
            // to a large uint. With the figures above the result is 8192 - 4500 = 3692; if usage
            // were 9000 the result would be 0.
            return lMemory > lUsed ? (uint)(lMemory - lUsed) : 0;
        }
        #endregion

        #region Totalizer
        /// <summary>
        /// Unlike the logger setters in this file, this one marks the project dirty.
        /// </summary>
        public void Set_Totalizer_Info(List<CommonConstants.TotalizerInfo> plstTotalizerInfo)
        {
            // Stores a new list holding the same elements, so later adds or removes on the
            // caller's list do not reach the settings; a null argument makes the List constructor
            // throw.
            _projectSettings.TotalizerInfo = new List<CommonConstants.TotalizerInfo>(plstTotalizerInfo);
            DirtyFlag = true;
        }

        public List<CommonConstants.TotalizerInfo> Get_Totalizer_Info()
        {
            // Returns a new list each time, so callers can change it without altering the stored
            // one; SetTotalizer_Info must be called to save changes.
            return new List<CommonConstants.TotalizerInfo>(_projectSettings.TotalizerInfo);
        }
        #endregion
    }
}
