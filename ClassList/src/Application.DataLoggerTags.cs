/*
 * Exposes per-project data logger, printing, grid, ladder, protocol and tag settings through the
 * application object by forwarding each call to one entry of the shared _appProjects list. Every
 * method first turns the caller's project id into a list position with GetProjectIndex and treats
 * -1 as "no such project". Otherwise it casts that entry to ProjectPrizm3, or to Project for the
 * node, protocol and tag-replace calls, and calls the matching member. For an unknown id, setters
 * do nothing and getters return a fixed fallback such as an empty collection, zero, false, a
 * sentinel enum value or a default-filled array.
 */
using System.Collections.Generic;
using static ClassList.CommonConstants;
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Text.RegularExpressions;

namespace ClassList
{
    /// <summary>
    /// Project collection class for all the applications
    /// </summary>
    public partial class Application
    {
        /// <summary>
        /// Get Frequency Tag tag id array info
        /// </summary>
        public TaskArrayIndex GetFrequencyTagTagIdArrayInfo(int pProjectId)
        {
            // The fallback for an unknown id is a freshly constructed TaskArrayIndex, so callers
            // get an object rather than null. Only a found project replaces it with that project's
            // frequency tag array info.
            TaskArrayIndex frequencyTaskArrayIndex = new TaskArrayIndex();
            // GetProjectIndex maps the id to a position in _appProjects, and -1 means no project
            // has that id. Every method in this class checks for that value before indexing the
            // list, so an unknown id never reaches the list indexer.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                frequencyTaskArrayIndex = (_appProjects[ProjectIndex] as ProjectPrizm3).GetFrequencyTagsTagIdArrayInfo();
            return frequencyTaskArrayIndex;
        }

        /// <summary>
        /// Get details of TagsId array of logger group tags info
        /// </summary>
        public Dictionary<string, TaskArrayIndex> GetLoggerGroupTagsArrayInfo(int pProjectId)
        {
            // This uses the same id-to-position lookup. The dictionary built next stays empty when
            // the id is unknown, so callers can iterate the result without a null check.
            int ProjectIndex = GetProjectIndex(pProjectId);
            Dictionary<string,TaskArrayIndex> rTaskArrayIndex = new Dictionary<string,TaskArrayIndex>(); ;
            // When the project is found, its own dictionary replaces the empty one. The keys and
            // contents are whatever ProjectPrizm3 returns and are passed back unchanged.
            if (ProjectIndex != -1) rTaskArrayIndex = (_appProjects[ProjectIndex] as ProjectPrizm3).GetLoggerGroupTagsInformationArrayInfo();
            return rTaskArrayIndex;
        }

        /// <summary>
        /// Set Logging Tags Information
        /// </summary>
        public void SetDataLoggerLoggedTagsInformation(int pProjectId, int[,] piGroupIdTagId, Dictionary<string,TaskArrayIndex> myDict)
        {
            // This follows the setter pattern. With an unknown id, the 2D group/tag array and the
            // dictionary are dropped silently and no error value is returned.
            int ProjectIndex = GetProjectIndex(pProjectId);
            // The entry must be a ProjectPrizm3, because the as-cast yields null for any other
            // type. The 2D array and its dictionary of per-key array info are handed over together
            // in a single call.
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).SetDataLoggerLogTagList(piGroupIdTagId,myDict);
        }

        /// <summary>
        /// Set Timetag tags Id
        /// </summary>
        public void SetTimeTagsId(int pProjectId, int[] TimeTagsId, TaskArrayIndex[] BtTimeTagsIndTagIdArrayInfo)
        {
            // This overload forwards the tag ids together with their per-tag array info. The
            // shorter SetTimeTagsId overload further down passes only the ids.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).SetTimeTagsTagId(TimeTagsId, BtTimeTagsIndTagIdArrayInfo);
        }

        /// <summary>
        /// Get Bit Tag tag id array info
        /// </summary>
        public TaskArrayIndex[] GetBitTagTagIdArrayInfo(int pProjectId)
        {
            // For an unknown id the caller gets a 12-element array holding only default
            // TaskArrayIndex values rather than null. A found project's own array replaces it,
            // whatever that array's length is.
            TaskArrayIndex[] rTaskArrayIndex = new TaskArrayIndex[12];
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) rTaskArrayIndex = (_appProjects[ProjectIndex] as ProjectPrizm3).GetBitTagTagIdArrayInfo();
            return rTaskArrayIndex;
        }

        /// <summary>
        /// Set Logging Bit Tag Id
        /// </summary>
        public void SetLoggingBitTagId(int[] pIntarrLoggingBitTagId, int pProjectID, TaskArrayIndex[] _taskArrayIndexBitTag)
        {
            // Here the tag-id array comes first and the project id second, unlike most methods in
            // this class, so argument order matters when calling it.
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                (_appProjects[projectIndex] as ProjectPrizm3).SetLoggingBitTagsTagId(pIntarrLoggingBitTagId, _taskArrayIndexBitTag);
        }

        /// <summary>
        /// Get TimeTags tagId array info
        /// </summary>
        public TaskArrayIndex[] GettimeTagsTagIdArrayInfo(int pProjectId)
        {
            // This uses the same 12-slot default fallback as GetBitTagTagIdArrayInfo. When the
            // project is found, its own time-tag array info is returned instead.
            TaskArrayIndex[] timeTags = new TaskArrayIndex[12];
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                timeTags = (_appProjects[ProjectIndex] as ProjectPrizm3).GettimeTagsTagIdArrayInfo();
            return timeTags;
        }

        /// <summary>
        /// Set Logging tags information External
        /// </summary>
        public void SetDataLoggerLoggedTagsInformationExternal(int pProjectId, int[,] piGroupIdTagId, Dictionary<string,TaskArrayIndex> myDict)
        {
            // This is the external counterpart of SetDataLoggerLoggedTagsInformation. It takes the
            // same arguments but goes to SetDataLoggerLogTagListExternal, so the internal and
            // external lists are stored by separate calls.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).SetDataLoggerLogTagListExternal(piGroupIdTagId, myDict);
        }

        /// <summary>
        /// Get Logger group tags information External
        /// </summary>
        public Dictionary<string,TaskArrayIndex> GetLoggerGroupTagsArrayInfoExt(int pProjectId)
        {
            // An unknown id yields an empty dictionary, matching GetLoggerGroupTagsArrayInfo, so
            // callers can treat the internal and external results the same way.
            int ProjectIndex = GetProjectIndex(pProjectId);
            Dictionary<string, TaskArrayIndex> rTaskArrayIndex = new Dictionary<string, TaskArrayIndex>();
            if (ProjectIndex != -1) rTaskArrayIndex = (_appProjects[ProjectIndex] as ProjectPrizm3).GetLoggerGroupTagsInformationArrayInfoExt();
            return rTaskArrayIndex;
        }
        
        /// <summary>
        /// Set Frequency tag tag id external
        /// </summary>
        public void SetFrequencyTagTagIdExternal(int pProjectId, int pTagId, TaskArrayIndex TaskArrayIndex)
        {
            // This forwards both the tag id and its array info. The two-argument
            // SetFrequencyTagTagIdExternal overload further down forwards only the id.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).SetFrequencyTagTagIdExternal(pTagId, TaskArrayIndex);
        }

        /// <summary>
        /// Get Frequency Tag tag id array info ext
        /// </summary>
        public TaskArrayIndex GetFrequencyTagTagIdArrayInfoExt(int pProjectId)
        {
            // This is the external variant of GetFrequencyTagTagIdArrayInfo, with the same
            // new-object fallback when the id is not found.
            TaskArrayIndex frequencyTaskArrayIndex = new TaskArrayIndex();
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                frequencyTaskArrayIndex = (_appProjects[ProjectIndex] as ProjectPrizm3).GetFrequencyTagsTagIdArrayInfoExt();
            return frequencyTaskArrayIndex;
        }
        
        /// <summary>
        /// This is the external counterpart of GetBitTagTagIdArrayInfo. An unknown id again yields
        /// a 12-element array of default values rather than null.
        /// </summary>
        public TaskArrayIndex[] GetBitTagTagIdArrayInfoExt(int pProjectId)
        {
            TaskArrayIndex[] rTaskArrayIndex = new TaskArrayIndex[12];
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) rTaskArrayIndex = (_appProjects[ProjectIndex] as ProjectPrizm3).GetBitTagTagIdArrayInfoExt();
            return rTaskArrayIndex;
        }

        /// <summary>
        /// This is the external counterpart of SetLoggingBitTagId. It keeps the same
        /// tag-array-first, project-id-second parameter order.
        /// </summary>
        public void SetLoggingBitTagIdExternal(int[] pIntarrLoggingBitTagId, int pProjectID, TaskArrayIndex[] _taskArrayIndexBitTag)
        {
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                (_appProjects[projectIndex] as ProjectPrizm3).SetLoggingBitTagsTagIdExternal(pIntarrLoggingBitTagId, _taskArrayIndexBitTag);
        }

        /// <summary>
        /// Set Group Control tags information
        /// </summary>
        public void SetGroupControlBitTagId(int[] pIntarrGroupControlBitTagId, int pProjectID, TaskArrayIndex[] TaskArrayIndex)
        {
            // An unknown id leaves the group control bit tags untouched. Otherwise the id array
            // and the array-info array go to the project in one call.
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                (_appProjects[projectIndex] as ProjectPrizm3).SetGroupControlBitTagId(pIntarrGroupControlBitTagId, TaskArrayIndex);
        }

        /// <summary>
        /// Reads the group control bit array info back from the project set by
        /// SetGroupControlBitTagId. Its fallback array is larger than the 12-slot fallbacks used by
        /// the bit-tag and time-tag getters.
        /// </summary>
        public TaskArrayIndex[] GetGroupControlBitTagIdForArray(int pProjectID)
        {
            // For an id GetProjectIndex cannot find, this array is returned as is, so Length is 50
            // and every element is the default TaskArrayIndex value.
            TaskArrayIndex[] rTaskArrayIndex = new TaskArrayIndex[50];
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                rTaskArrayIndex = (_appProjects[projectIndex] as ProjectPrizm3).GetGroupControlBitTagIdForArray();
            return rTaskArrayIndex;
        }

        /// <summary>
        /// Stores three single TaskArrayIndex values in one call. GetGroupControlBitTagsIdArray,
        /// GetDataLogClearBitTagsIdArray and GetMemoryUesdRegTagsIdArray each read one of them
        /// back, and each returns a new TaskArrayIndex when the id is unknown.
        /// </summary>
        public void SetArrayInfoForMemorySafeBit(int pProjectID, TaskArrayIndex GroupControlBitTagsIdArray, TaskArrayIndex DataLogClearBitTagsIdArray, TaskArrayIndex MemoryUesdRegTagsIdArray)
        {
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                (_appProjects[projectIndex] as ProjectPrizm3).SetArrayInfoForMemorySafeBit(GroupControlBitTagsIdArray, DataLogClearBitTagsIdArray, MemoryUesdRegTagsIdArray);
        }

        /// <summary>
        /// Reads back the first of the three values stored by SetArrayInfoForMemorySafeBit. A new
        /// TaskArrayIndex is returned for an unknown id.
        /// </summary>
        public TaskArrayIndex GetGroupControlBitTagsIdArray(int pProjectID)
        {
            TaskArrayIndex GroupControlBitTagsIdArray = new TaskArrayIndex();
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                GroupControlBitTagsIdArray = (_appProjects[projectIndex] as ProjectPrizm3).GetGroupControlBitTagsIdArray();
            return GroupControlBitTagsIdArray;
        }

        /// <summary>
        /// Reads back the second of the three values stored by SetArrayInfoForMemorySafeBit, with
        /// the same new-object fallback.
        /// </summary>
        public TaskArrayIndex GetDataLogClearBitTagsIdArray(int pProjectID)
        {
            TaskArrayIndex DataLogClearBitTagsIdArray = new TaskArrayIndex();
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                DataLogClearBitTagsIdArray = (_appProjects[projectIndex] as ProjectPrizm3).GetDataLogClearBitTagsIdArray();
            return DataLogClearBitTagsIdArray;
        }

        /// <summary>
        /// Reads back the third value stored by SetArrayInfoForMemorySafeBit. The member name is
        /// used here exactly as ProjectPrizm3 spells it.
        /// </summary>
        public TaskArrayIndex GetMemoryUesdRegTagsIdArray(int pProjectID)
        {
            TaskArrayIndex MemoryUesdRegTagsIdArray = new TaskArrayIndex();
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
                MemoryUesdRegTagsIdArray = (_appProjects[projectIndex] as ProjectPrizm3).GetMemoryUesdRegTagsIdArray();
            return MemoryUesdRegTagsIdArray;
        }

        /// <summary>
        /// Get the data logger logging type information 
        /// - constant logging or on-off bit logging
        /// </summary>
        public byte GetDataLoggerLoggingTypeQT(int pProjectId)
        {
            // The 0 in ProjectIndex is overwritten by GetProjectIndex before use. Only
            // btLoggingType's 0 matters, as the value returned when no project matches.
            int ProjectIndex = 0;
            byte btLoggingType = 0;
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                btLoggingType = (_appProjects[ProjectIndex] as ProjectPrizm3).GetDataLoggerLoggingTypeQT();
            return btLoggingType;
        }

        /// <summary>
        /// Sets the data logger groups properties
        /// </summary>
        public void SetDataLoggerGroupsInformationQT(int pProjectId, List<LoggerGroupInfoQT> LoggerGroups)
        {
            // The list is handed over as given. With an unknown id nothing is stored and no error
            // is reported.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetDataLoggerLoggerGroupsInformationQT(LoggerGroups);
        }

        /// <summary>
        /// Sets the details of the tags that are being logged. 
        /// This is a 2D array of logging tags for each logger group.
        /// </summary>
        public void SetDataLoggerLoggedTagsInformationQT(int pProjectId, int[,] piGroupIdTagId)
        {
            // This QT setter takes only the 2D array, without the dictionary that the
            // three-argument SetDataLoggerLoggedTagsInformation overload also accepts.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetDataLoggerLogTagListQT(piGroupIdTagId);
        }

        /// <summary>
        /// Get printing tags information for Quick tags log
        /// </summary>
        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformationQT(int pProjectId, int GroupIndex)
        {
            int ProjectIndex;
            // An empty list is the result when no project matches the id.
            List<PrintTagsInformation> pPrintTagsInformation = new List<PrintTagsInformation>();
            // DirtyFlag is raised before GetProjectIndex runs, so the flag is set even when the
            // lookup finds no project and an empty list is returned.
            DirtyFlag = true;
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pPrintTagsInformation = (_appProjects[ProjectIndex] as ProjectPrizm3).GetPrintTagsInformationQT(GroupIndex);
            return pPrintTagsInformation;
        }

        /// <summary>
        /// Set printing tags information for Quick tags log
        /// </summary>
        public void SetPrintTagsInformationQT(int pProjectId, int gIndex, List<PrintTagsInformation> PrintTagsInfo)
        {
            // gIndex picks the logger group inside the project and is forwarded together with the
            // list to SetPrintTagsInformationQT.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetPrintTagsInformationQT(gIndex, PrintTagsInfo);
        }

        /// <summary>
        /// Sets the data types of the tags that are being logged. 
        /// This is a 2D array of logging tags for each logger group.
        /// </summary>
        public void SetDataLoggerLoggedTagsDataTypeInformationQT(int pProjectId, int[,] piGroupIdTagId)
        {
            // This takes the same 2D shape as SetDataLoggerLoggedTagsInformationQT but goes to the
            // data-type setter, so tag ids and their data types are stored by two separate calls.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetDataLoggerLoggedTagsDataTypeInformationQT(piGroupIdTagId);
        }

        /// <summary>
        /// This overload has no dictionary and forwards only the 2D group/tag array to the
        /// one-argument SetDataLoggerLogTagList.
        /// </summary>
        public void SetDataLoggerLoggedTagsInformation(int pProjectId, int[,] piGroupIdTagId)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).SetDataLoggerLogTagList(piGroupIdTagId);
        }

        /// <summary>
        /// Get information regarding the properties of the printer
        /// </summary>
        public List<PrintPropertiesInfo> GetPrintPropertiesInformation(int pProjectId)
        {
            int ProjectIndex;
            List<PrintPropertiesInfo> pPrintInfo = new List<PrintPropertiesInfo>();
            // As in the print-tag getters, DirtyFlag is set before the lookup, so an unknown id
            // still marks the application dirty while returning an empty list.
            DirtyFlag = true;
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pPrintInfo = (_appProjects[ProjectIndex] as ProjectPrizm3).GetPrintPropertiesInformation();
            return pPrintInfo;
        }

        /// <summary>
        /// This is the non-QT counterpart of GetPrintTagsInformationQT. It also raises DirtyFlag
        /// first and returns an empty list for an unknown id.
        /// </summary>
        public List<PrintTagsInformation> GetPrintTagsInformation(int pProjectId, int GroupIndex)
        {
            int ProjectIndex;
            List<PrintTagsInformation> pPrintTagsInformation = new List<PrintTagsInformation>();
            DirtyFlag = true;
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pPrintTagsInformation = (_appProjects[ProjectIndex] as ProjectPrizm3).GetPrintTagsInformation(GroupIndex);
            return pPrintTagsInformation;
        }

        /// <summary>
        /// Set information regarding the properties of the printer
        /// </summary>
        public void SetPrintPropertiesInformation(int pProjectId, List<PrintPropertiesInfo> PrintPropertiesInfo)
        {
            // For an unknown id the printer properties list is discarded. Otherwise it is passed
            // on unchanged.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetPrintPropertiesInformation(PrintPropertiesInfo);
        }

        /// <summary>
        /// This is the non-QT counterpart of SetPrintTagsInformationQT and takes the same group
        /// index argument.
        /// </summary>
        public void SetPrintTagsInformation(int pProjectId, int gIndex, List<PrintTagsInformation> PrintTagsInfo)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetPrintTagsInformation(gIndex, PrintTagsInfo);
        }

        /// <summary>
        /// Get Timetags tagId
        /// </summary>
        public int[] GettimeTagsTagId(int pProjectId)
        {
            // An unknown id returns twelve zeros, the int counterpart of the 12-slot
            // TaskArrayIndex fallback in GettimeTagsTagIdArrayInfo.
            int[] timeTags = new int[12];
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                timeTags = (_appProjects[ProjectIndex] as ProjectPrizm3).GettimeTagsTagId();
            return timeTags;
        }

        /// <summary>
        /// Returns byte 0 as the print duration when the id is unknown. A found project's value
        /// replaces it.
        /// </summary>
        public byte GetPrintDuration(int pProjectId)
        {
            byte pPrintDuration = 0;

            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pPrintDuration = (_appProjects[ProjectIndex] as ProjectPrizm3).GetPrintDuration();
            return pPrintDuration;
        }

        /// <summary>
        /// Set Timetags tagId
        /// </summary>
        public void SetTimeTagsId(int pProjectId, int[] TimeTagsId)
        {
            // This overload forwards ids only. The three-argument SetTimeTagsId overload also
            // passes per-tag array info.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetTimeTagsTagId(TimeTagsId);
        }

        /// <summary>
        /// The byte is forwarded as given, and no range check is made at this level.
        /// </summary>
        public void SetPrintDuration(int pProjectId, byte PrintDuration)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetPrintDuration(PrintDuration);
        }

        /// <summary>
        /// To get Frequency tags tagId
        /// </summary>
        public int GetFrequencyTagTagId(int pProjectId)
        {
            // 0 is returned when the id is unknown. A found project whose frequency tag id is 0
            // gives the same result, so the value alone does not show whether the project exists.
            int pTagId = 0;
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pTagId = (_appProjects[ProjectIndex] as ProjectPrizm3).GetFrequencyTagsTagId();
            return pTagId;
        }

        /// <summary>
        /// To Set Frequency tags tagId
        /// </summary>
        public void SetFrequencyTagTagId(int pProjectId, int pTagId, TaskArrayIndex taskArrayIndex)
        {
            // This overload also forwards the tag's array info together with the id.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetFrequencyTagTagId(pTagId,taskArrayIndex);
        }

        /// <summary>
        /// This overload of SetFrequencyTagTagId forwards only the tag id.
        /// </summary>
        public void SetFrequencyTagTagId(int pProjectId, int pTagId)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetFrequencyTagTagId(pTagId);
        }

        /// <summary>
        /// This overload of SetFrequencyTagTagIdExternal forwards only the tag id.
        /// </summary>
        public void SetFrequencyTagTagIdExternal(int pProjectId, int pTagId)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetFrequencyTagTagIdExternal(pTagId);
        }


        /// <summary>
        /// Gets the external frequency tag id, returning 0 for an unknown project, like
        /// GetFrequencyTagTagId.
        /// </summary>
        public int GetFrequencyTagTagIdExernal(int pProjectId)
        {
            int pTagId = 0;
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pTagId = (_appProjects[ProjectIndex] as ProjectPrizm3).GetFrequencyTagsTagIdExternal();
            return pTagId;
        }

        /// <summary>
        /// Sets the QT frequency tag id. Only the id is forwarded, with no array info.
        /// </summary>
        public void SetFrequencyTagTagIdQT(int pProjectId, int pTagId)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetFrequencyTagTagIdQT(pTagId);
        }

        /// <summary>
        /// Gets the QT frequency tag id, returning 0 when no project matches.
        /// </summary>
        public int GetFrequencyTagTagIdQT(int pProjectId)
        {
            int pTagId = 0;
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pTagId = (_appProjects[ProjectIndex] as ProjectPrizm3).GetFrequencyTagsTagIdQT();
            return pTagId;
        }

        /// <summary>
        /// Replace Tag
        /// </summary>
        public void ReplaceTag(AlarmInfo objAlarm, int pProjectId, string sReplace, uint uiSelAlarmId)
        {
            // DirtyFlag is set before the lookup, so it is raised even when no project matches and
            // nothing is replaced.
            DirtyFlag = true;
            int ProjectIndex = GetProjectIndex(pProjectId);
            // This casts to Project rather than ProjectPrizm3, so it needs only the type's
            // ReplaceTag. The alarm, replacement text and selected alarm id are forwarded
            // unchanged.
            if (ProjectIndex != -1)
            {
                (_appProjects[ProjectIndex] as Project).ReplaceTag(objAlarm, sReplace, uiSelAlarmId);
            }
        }

        /// <summary>
        /// Function to get the node id of the protocol corresponding to plc code
        /// </summary>
        /// <param name="pbtPlcCode"></param>
        public int GetNodeId(byte pbtPlcCode, int pProjectId)
        {

            // This casts to Project. The byte PLC code is resolved to a node id by that project.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
            {
                return (_appProjects[ProjectIndex] as Project).GetNodeID(pbtPlcCode);
            }
            // -1 signals "no project", the same sentinel GetProjectIndex uses, so callers can test
            // for it before using the result as a node id.
            return -1;
        }

        /// <summary>
        /// This method displays the contents of the Logger.BIN file into a CSV format.
        /// </summary>
        public void DisplayCSVFormat(string Filename, int pProjectId)
        {
            // Filename is forwarded as given to DisplayLoggerDataCSV. Nothing happens for an
            // unknown id.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).DisplayLoggerDataCSV(Filename);
        }

        /// <summary>
        /// Takes no arguments. The project id comes from the static CommonConstants.projectID, the
        /// file name is fixed to "Logger.BIN", and the folder comes from CommonConstants.Path, so
        /// both statics must be set before calling.
        /// </summary>
        public void DisplayCSVFormatNew()
        {
            int ProjectIndex = GetProjectIndex(CommonConstants.projectID);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).DisplayLoggerDataCSV_New("Logger.BIN", CommonConstants.Path);
        }

        /// <summary>
        /// To Set Tagname
        /// </summary>
        public void SetTagName(int pProjectId, string pstrTagName, int piTagId)
        {
            // The name and tag id are forwarded to the found project. Nothing happens for an
            // unknown id.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetTagName(pstrTagName, piTagId);
        }

        /// <summary>
        /// Sets the export status flag for the single tag piTagId in the found project.
        /// </summary>
        public void SetIsExportTagStatus(int pProjectId,bool pstrIsTagExportStatus, int piTagId)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetIsExportTagStatus(pstrIsTagExportStatus, piTagId);
        }

        /// <summary>
        /// The project id is used for the lookup and is also passed on to DeselectAllTagCheckBox
        /// itself.
        /// </summary>
        public void DeselectAllTagCheckBox(int pProjectId)
        {
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).DeselectAllTagCheckBox(pProjectId);
        }



        /// <summary>
        /// To set the hardware structure
        /// </summary>
        public void SetHardwareStructure(int pProjectId, byte pbtPort, byte pbtIBMSerialPLCType)
        {
            // The port and PLC type bytes are forwarded unchanged to the found project.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetHardwareStructure(pbtPort, pbtIBMSerialPLCType);
        }

        /// <summary>
        /// To get Hardware Structure Protocol on port value
        /// </summary>
        public byte GetHWStructProtocolOnPortValue(int pProjectId, byte pbtPort)
        {
            // The found project's value is returned directly from inside the if.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                return (_appProjects[ProjectIndex] as ProjectPrizm3).GetHWStructProtocolOnPortValue(pbtPort);
            // Convert.ToByte(0) is byte 0, the value returned when no project matches.
            return Convert.ToByte(0);
        }

        /// <summary>
        /// To configure the grid
        /// </summary>
        public void ConfigureGrid(int pProjectId, System.Drawing.Size pszAlphanumericGridSize, System.Drawing.Size pszTouchGridSize)
        {
            // Both sizes go to the project in one call, and GetAlphanumericGridSize and
            // GetTouchGridSize read them back separately.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).ConfigureGrid(pszAlphanumericGridSize, pszTouchGridSize);
        }

        /// <summary>
        /// To get the alphanumeric grid size
        /// </summary>
        public Size GetAlphanumericGridSize(int pProjectId)
        {
            // An unknown id returns an empty Size, with Width 0 and Height 0.
            int ProjectIndex = 0;
            System.Drawing.Size pszAlphanumericGridSize = new System.Drawing.Size();
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pszAlphanumericGridSize = (_appProjects[ProjectIndex] as ProjectPrizm3).GetAlphanumericGridSize();
            return pszAlphanumericGridSize;
        }

        /// <summary>
        /// To get the touch grid size
        /// </summary>
        public Size GetTouchGridSize(int pProjectId)
        {
            // As with the alphanumeric grid, an unknown id returns a Size of Width 0 and Height 0.
            int ProjectIndex = 0;
            System.Drawing.Size pszTouchGridSize = new System.Drawing.Size();
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                pszTouchGridSize = (_appProjects[ProjectIndex] as ProjectPrizm3).GetTouchGridSize();
            return pszTouchGridSize;
        }

        /// <summary>
        /// To get whether to show the alphanumeric grid
        /// </summary>
        public Boolean ShowAlphanumericGrid(int pProjectId)
        {
            // false is returned when no project matches, so an unknown id reads as "do not show
            // the alphanumeric grid".
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                return (_appProjects[ProjectIndex] as ProjectPrizm3).ShowAlphanumericGrid();
            return false;
        }

        /// <summary>
        /// To get whether to show the touch grid
        /// </summary>
        public Boolean ShowTouchGrid(int pProjectId)
        {
            // false is returned when no project matches, so an unknown id reads as "do not show
            // the touch grid".
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                return (_appProjects[ProjectIndex] as ProjectPrizm3).ShowTouchGrid();
            return false;
        }

        /// <summary>
        /// To set whether snap to grid is enabled
        /// </summary>
        public void SetSnapToGrid(int pProjectId, bool pblSnapToGridFlag)
        {
            // The flag is forwarded to SetSnapToGridFlag. Nothing happens for an unknown id.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetSnapToGridFlag(pblSnapToGridFlag);
        }

        /// <summary>
        /// To set whether to show the alphanumeric grid
        /// </summary>
        public void SetShowAlphanumericGrid(int pProjectId, bool pblShowAlphanumericGrid)
        {
            // The flag is forwarded to the found project and is read back through
            // ShowAlphanumericGrid.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetShowAlphanumericGrid(pblShowAlphanumericGrid);
        }

        /// <summary>
        /// To set whether to show the touch grid
        /// </summary>
        public void SetShowTouchGrid(int pProjectId, bool pblShowTouchGrid)
        {
            // The flag is forwarded to the found project and is read back through ShowTouchGrid.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetShowTouchGrid(pblShowTouchGrid);
        }

        /// <summary>
        /// To get the prev product id
        /// </summary>
        public int GetPrevProductID(int pProjectId)
        {
            // Reads the PrevProductID property directly and returns 0 when no project matches.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                return (_appProjects[ProjectIndex] as ProjectPrizm3).PrevProductID;
            return 0;
        }

        /// <summary>
        /// To set the prevoiousProductId
        /// </summary>
        public void SetPrevProductID(int pProjectId, int pProductID)
        {
            // Writes PrevProductID directly, with no project method in between.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).PrevProductID = pProductID;
        }

        /// <summary>
        /// To set the base screen height and width
        /// </summary>
        public void SetBaseScreenHeightWidth(int pProjectId, short shBottomRightX, short shBottomRightY)
        {
            // The two shorts are the bottom-right X and Y, forwarded unchanged.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetBaseScreenHeightWidth(shBottomRightX, shBottomRightY);
        }
        /// <summary>
        /// Get prizm version
        /// </summary>
        public byte GetPrizmVersion(int pProjectId)
        {
            // Returns 0 as the version byte when no project matches.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                return (_appProjects[ProjectIndex] as ProjectPrizm3).GetPrizmVersion();
            return 0;
        }       

        /// <summary>
        /// Is tag present in Historical Trend
        /// </summary>
        public bool IsTagPresentInHistoricalTrend(int pProjectId,int pTagId)
        {
            // The nested if returns true only when a project is found and reports the tag as
            // present. Every other path falls through to false.
            int ProjectIndex = GetProjectIndex(pProjectId);            
            if (ProjectIndex != -1)
                if ((_appProjects[ProjectIndex] as ProjectPrizm3).IsTagPresentInHistoricalTrend(pTagId))
                return true;
            return false; 
        }

        /// <summary>
        /// Is Historical Trend Present
        /// </summary>
        public bool IsHistoricalTrendPresent(int pProjectId)
        {
            // The same nested pattern as IsTagPresentInHistoricalTrend applies: true only from a
            // found project that reports a historical trend, otherwise false.
            int ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1)
                if ((_appProjects[ProjectIndex] as ProjectPrizm3).IsHistoricalTrendPresent())
                    return true;
            return false;
        }
        /// <summary>
        /// Get screen ladder task information of the project
        /// </summary>
        public List<CommonConstants.ScreenLadderTaskInfo> GetScreenLadderTaskInformation(int pProjectId)
        {
            // An empty list is returned for an unknown id. Otherwise the project's
            // GetScreenLadderInfo result is returned.
            int ProjectIndex;
            List<CommonConstants.ScreenLadderTaskInfo> pbtLadderInfo = new List<ScreenLadderTaskInfo>();
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) pbtLadderInfo = (_appProjects[ProjectIndex] as ProjectPrizm3).GetScreenLadderInfo();
            return pbtLadderInfo;
        }

        /// <summary>
        /// Get power on ladder block names of the project
        /// </summary>
        public List<String> GetPowerOnLadderBlockNames(int pProjectId)
        {
            // An empty list of names is returned for an unknown id.
            int ProjectIndex;
            List<string> lstPowerOnLadderNames = new List<string>();
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) lstPowerOnLadderNames = (_appProjects[ProjectIndex] as ProjectPrizm3).GetPowerOnLadderBlockNames();
            return lstPowerOnLadderNames;
        }

        /// <summary>
        /// Get global ladder block names of the project
        /// </summary>
        public List<string> GetGlobalLadderBlockNames(int pProjectId)
        {
            // An empty list of names is returned for an unknown id.
            int ProjectIndex;
            List<string> lstGlobalLadderTasks = new List<string>();
            ProjectIndex = GetProjectIndex(pProjectId);
            if (ProjectIndex != -1) lstGlobalLadderTasks = (_appProjects[ProjectIndex] as ProjectPrizm3).GetGlobalLadderBlockNames();
            return lstGlobalLadderTasks;
        }

        /// <summary>
        /// This function performs necessary actions on change in language
        /// </summary>
        /// <param name="pProjectIndex"></param>
        /// <param name="pLanguageIndex"></param>
        public void SelectedLanguageChange(int pProjectIndex, int pLanguageIndex)
        {
            // The argument is named as an index, but like every other method here it is looked up
            // as an id through GetProjectIndex.
            int ProjectIndex = GetProjectIndex(pProjectIndex);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).SelectedLanguageChange(pLanguageIndex);
        }

        /// <summary>
        /// This function sets the on and off status of the Global tasks
        /// </summary>
        /// <param name="pProjectIndex"></param>
        /// <param name="pState"></param>
        public void SetGlobalOnOff(int pProjectIndex,bool pState)
        {
            // pProjectIndex is treated as a project id and mapped through GetProjectIndex. The
            // bool is forwarded to SetGlobalOnOff unchanged.
            int ProjectIndex = GetProjectIndex(pProjectIndex);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).SetGlobalOnOff(pState);
        }

        /// <summary>
        /// Export Tag Information
        /// </summary>
        public void ExportTagInfo(ExportTagInfo pobjExportTagInfo, int piProjectId,int piProductId)
        {
            // piProductId is forwarded together with the export info. Nothing happens for an
            // unknown id.
            int ProjectIndex = GetProjectIndex(piProjectId);

            if (ProjectIndex != -1)
            {
                (_appProjects[ProjectIndex] as ProjectPrizm3).ExportTagInfo(pobjExportTagInfo, piProductId);
            }
        }

        /// <summary>
        /// Project Property Change
        /// </summary>
        /// <param name="piProjectId"></param>
        public void PropertyChange(int piProjectId)
        {
            // Nothing happens for an unknown id. Otherwise the found project's PropertyChange
            // runs.
            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).PropertyChange();
        }

        /// <summary>
        /// This function sets the alarm type of the Project
        /// </summary>
        /// <param name="piProjectId"></param>
        /// <param name="pObjAlarmType"></param>
        public void SetAlarmType(int piProjectId, AlarmType pObjAlarmType)
        {
            // Assigns the ProjectAlarmType property directly on the found project.
            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1) (_appProjects[ProjectIndex] as ProjectPrizm3).ProjectAlarmType = pObjAlarmType;
        }

        /// <summary>
        /// This function returns the alarm type of the Project
        /// </summary>
        /// <param name="piProjectId"></param>
        public AlarmType GetAlarmType(int piProjectId)
        {
            // For an unknown id the else branch returns AlarmType.Consicutive_Words_16 as the
            // fallback alarm type.
            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1) return (_appProjects[ProjectIndex] as ProjectPrizm3).ProjectAlarmType;
            else return AlarmType.Consicutive_Words_16;
        }

        /// <summary>
        /// Get property grid info
        /// </summary>
        /// <param name="piProjectId"></param>
        public List<PropertyGridNodeInfo> GetPropertyGridNodeInfo(int piProjectId)
        {
            // An empty list is returned for an unknown id.
            List<PropertyGridNodeInfo> pPropertyGridNodeInfoList = new List<PropertyGridNodeInfo>();

            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1)
                pPropertyGridNodeInfoList = (_appProjects[ProjectIndex] as ProjectPrizm3).GetPropertyGridNodeInfo(); ;
            return pPropertyGridNodeInfoList;
        }

        /// <summary>
        /// Get property Grid Register coil type
        /// </summary>
        public List<PropertyGridRegCoilType> GetPropertyGridRegisterCoilType(int piProjectId)
        {
            // An empty list is returned for an unknown id.
            List<PropertyGridRegCoilType> pPropertyGridRegCoilTypeList = new List<PropertyGridRegCoilType>();

            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1)
                pPropertyGridRegCoilTypeList = (_appProjects[ProjectIndex] as ProjectPrizm3).GetPropertyGridRegCoilTypeList();
            return pPropertyGridRegCoilTypeList;
        }

        /// <summary>
        /// Add tag data from propery grid
        /// </summary>
        /// <param name="pPropertyGridAddTagData"></param>
        public AddDefaultTagError AddPropertyGridTagData(int piProjectId, PropertyGridAddTagData pPropertyGridAddTagData)
        {
            // The result starts as AddDefaultTagError.InvalidePrefix, so a missing project is
            // reported through that same value. Only a found project replaces it with its own
            // result.
            AddDefaultTagError pAddDefaultTagError = AddDefaultTagError.InvalidePrefix;

            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1)
                pAddDefaultTagError = (_appProjects[ProjectIndex] as ProjectPrizm3).AddPropertyGridTagData(pPropertyGridAddTagData);

            return pAddDefaultTagError;
        }

        /// <summary>
        /// Get tag data by node
        /// </summary>
        /// <param name="piNodeId"></param>
        public List<Prizm3TagStructure> GetTagInformationByNode(int piProjectId, int piNodeId)
        {
            // An empty list is returned for an unknown id. Otherwise the tags for piNodeId come
            // from the project.
            List<Prizm3TagStructure> pListPrizm3TagStructure = new List<Prizm3TagStructure>();

            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1)
                pListPrizm3TagStructure = (_appProjects[ProjectIndex] as ProjectPrizm3).GetTagInformationByNode(piNodeId);
            return pListPrizm3TagStructure;
        }

        /// <summary>
        /// Export objects
        /// </summary>
        /// <param name="pExportObjectsInfo"></param>
        public void ExporObjects(int piProjectId, ExportObjectsInfo pExportObjectsInfo)
        {
            // The export info is forwarded unchanged. Nothing happens for an unknown id.
            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1)
                (_appProjects[ProjectIndex] as ProjectPrizm3).ExporObjects(pExportObjectsInfo);
        }

        /// <summary>
        /// Is data entry object assigned
        /// </summary>
        /// <param name="pScreenNumber"></param>
        public bool IsDataEntryObjectAssigned(int piProjectId, int pScreenNumber)
        {
            // Returns false when no project matches.
            int ProjectIndex = GetProjectIndex(piProjectId);
            if (ProjectIndex != -1)
                return (_appProjects[ProjectIndex] as ProjectPrizm3).IsDataEntryObjectAssigned(pScreenNumber);
            return false;
        }

        /// <summary>
        /// Get protocol information
        /// </summary>
        public List<NodeInfo> GetProtocolInformation(int pProjectID)
        {
            // An empty node list is returned for an unknown id.
            List<NodeInfo> pNodeInfo = new List<NodeInfo>();

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                pNodeInfo = (_appProjects[ProjectIndex] as ProjectPrizm3).GetProtocolInformation();
            }
            return pNodeInfo;
        }

        /// <summary>
        /// Get unique protocol information
        /// </summary>
        public List<NodeInfo> GetUniqueProtocolInfo(int pProjectID)
        {
            // This uses the same empty-list fallback as GetProtocolInformation but calls
            // GetUniqueProtocolInfo on the project.
            List<NodeInfo> pNodeInfo = new List<NodeInfo>();

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                pNodeInfo = (_appProjects[ProjectIndex] as ProjectPrizm3).GetUniqueProtocolInfo();
            }
            return pNodeInfo;
        }

        /// <summary>
        /// Is object present
        /// </summary>
        /// <param name="pilstScreenNumber"></param>
        public bool IsObjectPresent(int pProjectID, List<int> pilstScreenNumber)
        {
            // The result stays false for an unknown id.
            bool pblFlag = false;

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                pblFlag = (_appProjects[ProjectIndex] as ProjectPrizm3).IsObjectPresent(pilstScreenNumber);
            }
            return pblFlag;
        }

        /// <summary>
        /// To obtain the project count
        /// </summary>
        public int ProjectCount()
        {
            // A null _appProjects list counts as zero projects instead of throwing.
            if (_appProjects == null)
                return 0;
            else
                return _appProjects.Count;
        }

        /// <summary>
        /// Update protocol
        /// </summary> 
        public AddNode UpdateProtocol(string pstrProtocolName, string pstrModelName, string pstrPrevModel, int pProjectID, NodeInfo pNodeInfo)
        {
            // AddNode.None is the result for an unknown id.
            AddNode pAddNode = ClassList.AddNode.None;

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                // This casts to Project. The protocol, model, previous model and node info are
                // forwarded unchanged.
                pAddNode = (_appProjects[ProjectIndex] as Project).UpdateProtocol(pstrProtocolName, pstrModelName, pstrPrevModel, pNodeInfo);
            }
            return pAddNode;


        }

        /// <summary>
        /// Get SCreen keys
        /// </summary>
        public List<GlobalKeys> GetScreenKeys(int pProjectID, UInt16 puiScreenNumber)
        {
            // An empty key list is returned for an unknown id.
            List<GlobalKeys> plstGlobalKeys = new List<GlobalKeys>();

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                plstGlobalKeys = (_appProjects[ProjectIndex] as ProjectPrizm3).GetScreenKeys(puiScreenNumber);
            }

            return plstGlobalKeys;
        }

        /// <summary>
        /// Is tag Name download
        /// </summary>
        public bool IsTagNameDownload(int pProjectID)
        {
            // This default is true, unlike most bool fallbacks here, so an unknown id reports that
            // tag names are downloaded.
            bool pIsTagNameDownload = true;

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                pIsTagNameDownload = (_appProjects[ProjectIndex] as ProjectPrizm3).IsTagNameDownload();
            }

            return pIsTagNameDownload;
        }

        /// <summary>
        /// Whether erase Data logger memory on startup
        /// </summary>
        public bool IsEraseDataLoggerMemory(int pProjectID)
        {
            // This default is false, so an unknown id reports that logger memory is not erased.
            bool pIsEraseDataLoggerMemory = false;

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                pIsEraseDataLoggerMemory = (_appProjects[ProjectIndex] as ProjectPrizm3).IsEraseDataLoggerMemory();
            }

            return pIsEraseDataLoggerMemory;

        }

        /// <summary>
        /// Refresh the pixel information
        /// </summary>
        public void RefreshPixelInfo(int pProjectID)
        {
            // Nothing happens for an unknown id.
            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                ((_appProjects[ProjectIndex]) as ProjectPrizm3).RefreshPixelInfo();
            }
        }

        /// <summary>
        /// Set Tag name download or not...
        /// </summary>
        /// <param name="pbtTagNameDownload"></param>
        public void SetTagNameDownload(int pProjectID, byte pbtTagNameDownload)
        {
            // The byte setting is forwarded unchanged, and IsTagNameDownload reads it back.
            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetTagNameDownload(pbtTagNameDownload);
            }
        }
        
         /// <summary>
        /// Is Printing tags present
       /// </summary>
        public bool IsPrintingTagsPresent(int pProjectID)
        {
            // Declared without a value because each branch returns directly, with false for an
            // unknown id.
            bool pblPrintingTag;

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                pblPrintingTag = (_appProjects[ProjectIndex] as ProjectPrizm3).IsPrintingTagsPresent();
                return pblPrintingTag;
            }
            else
                return false;
        }
       
        /// <summary>
        /// Edit panel settings
       /// </summary>
        public AddNode EditNodeAddrOperatorPanelSettings(byte pCom1Address, byte pCom2Address, byte pCom3Address, int pProjectID)
        {
            // This has no initial value because each branch assigns and returns it.
            AddNode pAddNode;

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                // This casts to Project and forwards the three COM addresses together.
                pAddNode = (_appProjects[ProjectIndex] as Project).EditNodeAddrOperatorPanelSettings(pCom1Address, pCom2Address, pCom3Address);
                return pAddNode;
            }
            else
            {
                // An unknown id returns AddNode.NodeAddressPresent, whereas UpdateProtocol returns
                // AddNode.None in the same case.
                pAddNode = ClassList.AddNode.NodeAddressPresent;
                return pAddNode;
            }
        }

        /// <summary>
        /// Is Printing tags present
        /// </summary>
        public bool IsPrintingTagsPresent(int pProjectID, int piGroupNo)
        {
            // This overload narrows the check to one group number and also returns false for an
            // unknown id.
            bool pblPrintingTag;

            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                pblPrintingTag = (_appProjects[ProjectIndex] as ProjectPrizm3).IsPrintingTagsPresent(piGroupNo);
                return pblPrintingTag;
            }
            else
                return false;
        }

        /// <summary>
        /// function to delete node
        /// </summary>
        public void DeleteNode(int pProjectID, string pstrNodeName, byte pbtPort)
        {
            // This casts to Project. The node name and port are forwarded, and nothing happens for
            // an unknown id.
            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                (_appProjects[ProjectIndex] as Project).DeleteNode(pstrNodeName, pbtPort);

            }
        }

        /// <summary>
        /// The driver settings and port are forwarded unchanged. Nothing happens for an unknown id.
        /// </summary>
        public void SetSerialDriverSettings(int pProjectID, UniversalSerialDriver pobjSerialDriver, byte pbtPort)        
        {
            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                (_appProjects[ProjectIndex] as ProjectPrizm3).SetSerialDriverSettings(pobjSerialDriver, pbtPort);
            }
            
        }

        /// <summary>
        /// Like SetSerialDriverSettings, but pblUpdateFlag is also passed on and
        /// UpdateSerialDriverSettings is called instead.
        /// </summary>
        public void UpdateSerialDriverSettings(int pProjectID, UniversalSerialDriver pobjSerialDriver, byte pbtPort, bool pblUpdateFlag)
        {
            int ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
            {
                (_appProjects[ProjectIndex] as ProjectPrizm3).UpdateSerialDriverSettings(pobjSerialDriver, pbtPort, pblUpdateFlag);
            }
        }
    }   
}
