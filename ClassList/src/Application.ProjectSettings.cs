using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using ExpansionConfiguration;

#region NameSpace - ClassList

namespace ClassList
{
    /// <summary>
    ///  This Class have all projects details.
    /// </summary>
    public partial class Application
    {
        /// <summary>
        /// Get the UniversalSerial Driver Structure 
        /// </summary>
        /// <param name="pobjNodeInfo">NodeInfo's structure</param>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>UniversalSerial Driver structure</returns>
        public CommonConstants.UniversalSerialDriver GetSerialDriverStructure(CommonConstants.NodeInfo pobjNodeInfo, int pProjectID)
        {
            CommonConstants.UniversalSerialDriver _UniversalStructure = new CommonConstants.UniversalSerialDriver();
            // GetProjectIndex returns -1 when no open project has this ID. Every lookup below uses
            // that value to choose between forwarding the call and returning a default.
            int _iProjectID = GetProjectIndex(pProjectID);

            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).GetSerialDriverStructure(pobjNodeInfo);
            // Returns a newly constructed default structure when the project is not found.
            return _UniversalStructure;
        }

        /// <summary>
        /// Get the UniversalSerialDriverIEC Structure 
        /// </summary>
        /// <param name="pobjNodeInfo">NodeInfo's structure</param>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>UniversalSerialDriverIEC</returns>
        public CommonConstants.UniversalSerialDriverIEC GetSerialDriverStructureIEC(CommonConstants.NodeInfo pobjNodeInfo, int pProjectID)
        {
            CommonConstants.UniversalSerialDriverIEC _UniversalStructure = new CommonConstants.UniversalSerialDriverIEC();
            int _iProjectID = GetProjectIndex(pProjectID);

            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).GetSerialDriverStructureIEC(pobjNodeInfo);

            // Returns a newly constructed default structure when the project is not found.
            return _UniversalStructure;
        }

        /// <summary>
        /// Get the SFC Block List for the particular type.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="type">SFC Type</param>
        /// <returns>SFC Block List</returns>
        public ArrayList GetSFCBlockList(int pProjectID, int type)
        {
            int _iProjectID;
            ArrayList _FBlockList = new ArrayList();
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).GetSFCBlockList(type);
            // Returns an empty list when the project is not found.
            return _FBlockList;
        }
        /// <summary>
        /// Set Serial Driver Structure
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pobjSerialDriver">Universal Serial Driver Structure</param>
        /// <param name="pbtPort">Port Number</param>
        public void SetSerialDriverSettingsIEC(int pProjectID, CommonConstants.UniversalSerialDriverIEC pobjSerialDriver, byte pbtPort)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetSerialDriverSettingsIEC(pobjSerialDriver, pbtPort);
        }

        /// <summary>
        /// Delete Old Setting & Set the New Universal Serial Driver settings.
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pobjSerialDriver">Universal Serial Driver's Structure</param>
        /// <param name="pbtPort">Port Number</param>
        /// <param name="pblUpdateFlag">Update Flag</param>
        public void UpdateSerialDriverSettingsIEC(int pProjectID, CommonConstants.UniversalSerialDriverIEC pobjSerialDriver,
            byte pbtPort, bool pblUpdateFlag)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).UpdateSerialDriverSettingsIEC(pobjSerialDriver, pbtPort, pblUpdateFlag);
        }

        /// <summary>
        /// Set Broadcast Settings
        /// </summary>
        /// <param name="pobjBroadcastSettings">Broadcast Settings Structure</param>
        /// <param name="pbtPort">Port Number</param>
        /// <param name="pProjectID">Project Id</param>
        public void SetBroadcastSettings(CommonConstants.BroadcastSettings pobjBroadcastSettings,
            byte pbtPort, int pProjectID, List<bool> plstFlags)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetBroadcastSettings(pobjBroadcastSettings, pbtPort, plstFlags);
        }

        /// <summary>
        /// Get the Broadcast Setings
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pbtPort">Port Number</param>
        /// <returns>Broadcast Settings Structure </returns>
        public CommonConstants.BroadcastSettings GetBroadcastSettings(int pProjectID, byte pbtPort)
        {
            CommonConstants.BroadcastSettings _objBroadcast = new CommonConstants.BroadcastSettings();
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).GetBroadcastSettings(pbtPort);
            // Returns a newly constructed default structure when the project is not found.
            return _objBroadcast;
        }

        /// <summary>
        /// Get the list for Force & Clock Setting for Broadcast Settings.
        /// </summary>
        /// <param name="pProjectID">Prject ID</param>
        /// <param name="pbtPort">Port Number</param>
        /// <param name="nodeId">Node ID</param>
        /// <returns>Force & Clock Settings list</returns>
        public List<bool> GetBroadcastForceCommandFlags(int pProjectID, byte pbtPort, int nodeId)
        {
            List<bool> flagsList = new List<bool>();
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).GetBroadcastForceCommandFlags(pbtPort, nodeId);
            // When the project is not found, the list still holds two entries, both false,
            // matching the force and clock flags named in the summary. A caller that reads both
            // positions therefore gets false instead of an empty list.
            flagsList.Add(false);
            flagsList.Add(false);
            return flagsList;
        }
        /// <summary>
        /// Get the format type flags of a node.
        /// </summary>
        /// <param name="pProjectID">Prject ID</param>
        /// <param name="pbtPort">Port Number</param>
        /// <param name="nodeId">Node ID</param>
        /// <returns>Format type flags list</returns>
        public List<byte> GetFormatTypeFlags(int pProjectID, byte pbtPort, int nodeId)
        {
            int _iProjectID;
            List<byte> lst1 = new List<byte>();
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                lst1 = ((ProjectPrizm3)_appProjects[_iProjectID]).GetFormatTypeFlags(pbtPort, nodeId);
            }
            // Empty when the project is not found. Otherwise this is the list returned by the
            // project.
            return lst1;
        }

        /// <summary>
        /// This will Add task group check box-Does data log
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piGroupNo">Group number</param>
        /// <returns>Returns whether task group has Data Logger Key Task</returns>
        public bool IsLoggingModeKeyTask(int pProjectID, int piGroupNo)
        {
            // False when the project is not found.
            bool retVal = false;

            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                retVal = ((ProjectPrizm3)_appProjects[_iProjectID]).IsLoggingModeKeyTask(piGroupNo);
            return retVal;
        }

        public bool IsLoggingModeKeyTaskExternal(int pProjectID, int piGroupNo)
        {
            // False when the project is not found.
            bool retVal = false;

            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                retVal = ((ProjectPrizm3)_appProjects[_iProjectID]).IsLoggingModeKeyTaskExternal(piGroupNo);
            return retVal;
        }

        public bool IsLoggingModeKeyTaskQT(int pProjectID, int piGroupNo)
        {
            // False when the project is not found.
            bool retVal = false;

            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                retVal = ((ProjectPrizm3)_appProjects[_iProjectID]).IsLoggingModeKeyTaskQT(piGroupNo);
            return retVal;
        }
        /// <summary>
        /// Set SpecialPLCInfo Flags in HW structure
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="plstSpecialPLCInfo">Flags</param>
        public void SetHWStructureSpecialPLCInfo(int pProjectID, List<byte> plstSpecialPLCInfo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetHWStructureSpecialPLCInfo(plstSpecialPLCInfo);
            }
        }
        /// <summary>
        /// Get SpecialPLCInfo Flags in HW structure
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>SpecialPLCInfo</returns>
        public List<byte> GetHWStructureSpecialPLCInfo(int pProjectID)
        {
            int _iProjectID;
            List<byte> lst1 = new List<byte>();
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                lst1 = ((ProjectPrizm3)_appProjects[_iProjectID]).GetHWStructureSpecialPLCInfo();
            }
            // Empty when the project is not found.
            return lst1;
        }
        /// <summary>
        /// Set SpecialPLCInfo Flags in HW structure of Com4
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="plstSpecialPLCInfo">Flags</param>
        public void SetHWStructureSpecialPLCInfoCom4(int pProjectID, List<byte> plstSpecialPLCInfo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetHWStructureSpecialPLCInfoCom4(plstSpecialPLCInfo);
            }
        }
        /// <summary>
        /// Get Special PLC Info of Com4
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Special PLC List</returns>
        public List<byte> GetHWStructureSpecialPLCInfoCom4(int pProjectID)
        {
            int _iProjectID;
            List<byte> lst1 = new List<byte>();
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                lst1 = ((ProjectPrizm3)_appProjects[_iProjectID]).GetHWStructureSpecialPLCInfoCom4();
            }
            // Empty when the project is not found.
            return lst1;
        }
        /// <summary>
        /// This method is used to Set boolean flag for DataLogger Erase Flag setting
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pblEraseMemory">True- False</param>
        public void SetEraseDataLoggerMemory(int pProjectID, bool pblEraseMemory)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).EraseDataLoggerMemory = pblEraseMemory;
            }
        }
        /// <summary>
        /// This method is used to Set Data Logger Erase Data
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtDataEraseDataMemory"> Data Logger Erase Data</param>
        public void SetEraseDataLogger(int pProjectID, byte pbtDataEraseDataMemory)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetEraseDataLoggerMemory(pbtDataEraseDataMemory);
        }

        /// <summary>
        /// This method is used to Get Boolean flag for DataLogger Erase Flag setting
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>True- False</returns>
        public bool GetEraseDataLoggerMemory(int pProjectID)
        {
            int _iProjectID;
            bool blFlag = false;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                blFlag = ((ProjectPrizm3)_appProjects[_iProjectID]).EraseDataLoggerMemory;
            }
            return blFlag;
        }
        /// <summary>
        /// This method is used to Set flag for Erase Data Logger Memory by Trigger Task
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pblEraseMemory">True - False</param>
        public void SetDataLoggerEraseMemoryEvent(int pProjectID, bool pblEraseMemory)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).DataLoggerEraseMemoryEvent = pblEraseMemory;
            }
        }
        /// <summary>
        /// This method is used to Get Expansion Module Type
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <returns> Return Expansion Module Type</returns>
        public byte GetExpansionModuleType(int pProjectID)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).ExpansionModuleType;
            // 0 is returned when the project is not found.
            return 0;
        }

        /// <summary>
        /// This method is used to Set Expansion Module Type
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtExpansionModuletype">Expansion Module type</param>
        public void SetExpansionModuleType(int pProjectID, byte pbtExpansionModuletype)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).ExpansionModuleType = pbtExpansionModuletype;
        }
        /// <summary>
        /// This method is used to Check If Tag can be deleted or not.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pstrucTagInformation">Tag's Information</param>
        /// <returns>Message if can be deleted</returns>
        public DeleteTagMessage CheckDeleteTag(int pProjectID, CommonConstants.Prizm3TagStructure pstrucTagInformation)
        {
            int _iProjectID;
            DeleteTagMessage enumTag = DeleteTagMessage.None;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                enumTag = ((ProjectPrizm3)_appProjects[_iProjectID]).CheckDeleteTag(pstrucTagInformation);
            // DeleteTagMessage.None when the project is not found.
            return enumTag;
        }

        /// <summary>
        /// This method is used to check if tag added in configured objects.
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pstrucTagInformation">Tag's Information</param>
        /// <returns>True - False</returns>
        public DeleteTagMessage CheckDeleteTagforXYPlot(int pProjectID, CommonConstants.Prizm3TagStructure pstrucTagInformation)
        {
            int _iProjectID;
            DeleteTagMessage enumTag = DeleteTagMessage.None;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                enumTag = ((ProjectPrizm3)_appProjects[_iProjectID]).CheckDeleteTagforXYPlot(pstrucTagInformation);
            // DeleteTagMessage.None when the project is not found.
            return enumTag;
        }

        /// <summary>
        ///  This method is used to check if tag added in configured objects.
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pstrucTagInformation">Tag's Information</param>
        /// <returns>Message if used locally</returns>
        public DeleteTagMessage CheckUsedTag(int pProjectID, CommonConstants.Prizm3TagStructure pstrucTagInformation)
        {
            int _iProjectID;
            DeleteTagMessage enumTag = DeleteTagMessage.None;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                enumTag = ((ProjectPrizm3)_appProjects[_iProjectID]).CheckUsedTag(pstrucTagInformation);
            // DeleteTagMessage.None when the project is not found.
            return enumTag;
        }
        /// <summary>
        /// This will Add task group check box-Does data log
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piGroupNo">Group number</param>
        /// <returns>Returns whether the Data Log Group is present/not in Any of the Task</returns>
        public bool IsDataLoggerGroupPresentinTask(int pProjectID, int piGroupNo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsDataLoggerGroupPresentinTask(piGroupNo);
            return false;
        }

        /// <summary>
        /// This will Add task group check box-Does data log
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piGroupNo">Group number</param>
        /// <returns>Returns whether the Data Log Group is present/not in Any of the Task</returns>
        public bool IsDataLoggerGroupPresentinTaskExternal(int pProjectID, int piGroupNo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsDataLoggerGroupPresentinTaskExternal(piGroupNo);
            return false;
        }
        /// <summary>
        /// This will Add task group check box-Does data log
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piGroupNo">Group number</param>
        /// <returns>Returns whether the Data Log Group is present/not in Any of the Task</returns>
        public bool IsDataLoggerGroupPresentinTaskQT(int pProjectID, int piGroupNo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsDataLoggerGroupPresentinTaskQT(piGroupNo);
            return false;
        }

        /// <summary>
        /// Checks whether the Data Log Group is used in any bit button task
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pGroupIndex">Group index</param>
        /// <returns>Returns whether the Data Log Group is present/not in Any of the Task</returns>
        public bool IsDataLoggerGroupPresentinBitButtonTaskQT(int pProjectID, byte pGroupIndex)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsDataLoggerGroupPresentinBitButtonTaskQT(pGroupIndex);
            return false;
        }

        public void setLoggedTagInformationQT(int pProjectID, List<CommonConstants.DLoggerGroupInfoQT> pLoggerGroupInfoQT, int groupIndex)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).setLoggedTagInformationQT(pLoggerGroupInfoQT, groupIndex);
        }

        public List<CommonConstants.DLoggerGroupInfoQT> getLoggedTagInformationQT(int pProjectID)
        {
            int _iProjectID;
            List<CommonConstants.DLoggerGroupInfoQT> _lstDlogGroupInfoQT = new List<CommonConstants.DLoggerGroupInfoQT>();
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _lstDlogGroupInfoQT = ((ProjectPrizm3)_appProjects[_iProjectID]).getLoggedTagInformationQT(ref _lstDlogGroupInfoQT);
            return _lstDlogGroupInfoQT;
        }

        /// <summary>
        /// This method is used to get all screens information
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Returns all information about the screens</returns>
        public List<CommonConstants.ScreenInfo> GetAllScreensInfoExceptFactory(int pProjectID)
        {
            int _iProjectID;
            List<CommonConstants.ScreenInfo> _ScreenInfo = new List<CommonConstants.ScreenInfo>();
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _ScreenInfo = ((Project)_appProjects[_iProjectID]).GetAllScreensInfoExceptFactory();
            return _ScreenInfo;
        }

        /// <summary>
        /// This method is used to Create firmware for the project
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piProductId">Product Id</param>
        public void CreateFirmWare(int pProjectID, int piProductId)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).CreateFirmWare(piProductId);
        }
        /// <summary>
        /// This Function will Create ETH_SETTING file.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piProductId">Product Id</param>
        /// <param name="pProjectInfo">ProjectInfo Class</param>
        public void CreateETH_SETTING(int pProjectID, int piProductId, ProjectInfo pProjectInfo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).CreateETH_SETTING(piProductId, pProjectInfo);
        }
        /// <summary>
        /// This method is used to copy file to USB folder.
        /// </summary>
        /// <param name="piProjectID">Project ID</param>
        /// <param name="piProductID">Product ID</param>
        /// <param name="pProjectInfo">ProjectInfo Class</param>
        public void CopyFileToUSBFolder(int piProjectID, int piProductID, ProjectInfo pProjectInfo)
        {
            int iProId = GetProjectIndex(piProjectID);
            if (iProId != -1)
                ((ProjectPrizm3)_appProjects[iProId]).CopyFileToUSBFolder_FlexiPanel(piProductID, pProjectInfo);
        }
        /// <summary>
        /// This method is used to get total number of base for the project
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Returns total number of base screens</returns>
        public int GetTotalBaseScreenCount(int pProjectID)
        {
            int _iProjectID;
            // 0 when the project is not found.
            int _iBaseScreenCount = 0;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _iBaseScreenCount = ((ProjectPrizm3)_appProjects[_iProjectID]).GetTotalBaseScreenCount();
            return _iBaseScreenCount;
        }
        /// <summary>
        /// This method is used to get total number of template screen for the project
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Returns total number of template screens</returns>
        public int GetTotalTemplateScreenCount(int pProjectID)
        {
            int _iProjectID;
            // 0 when the project is not found.
            int _iBaseScreenCount = 0;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _iBaseScreenCount = ((ProjectPrizm3)_appProjects[_iProjectID]).GetTotalTemplateScreenCount();
            return _iBaseScreenCount;
        }
        /// <summary>
        /// This method is used to get driver information for the project
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Returns driver information</returns>
        public List<DriverInformation> GetDriverInformation(int pProjectID)
        {
            List<DriverInformation> _DriverInformation = new List<DriverInformation>();
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _DriverInformation = ((ProjectPrizm3)_appProjects[_iProjectID]).GetDriverInformation();
            return _DriverInformation;
        }
        /// <summary>
        /// This method is used to get file's size.
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="_strprizmMDISelProjectNameWithPath">Project Name With Path</param>
        /// <returns>File Size</returns>
        public uint GetFileSize(int pProjectID, string _strprizmMDISelProjectNameWithPath)
        {
            int _iProjectID;
            uint _uiSize = 0;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _uiSize = ((ProjectPrizm3)_appProjects[_iProjectID]).GetfileSize(_strprizmMDISelProjectNameWithPath);
            return _uiSize;
        }
        /// <summary>
        /// Get the Last Address of Port
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtPort">Port Number</param>
        /// <param name="piLastAdderess">Last Address</param>
        /// <returns>Boolean</returns>
        public bool GetProtocolLastAdderess(int pProjectID, byte pbtPort, out int piLastAdderess)
        {
            bool blFlag = false;
            // An out parameter must be assigned on every path, so it is set to 0 before the
            // lookup. If the project is not found, the caller gets 0 along with false.
            piLastAdderess = 0;

            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                blFlag = ((ProjectPrizm3)_appProjects[_iProjectID]).GetProtocolLastAdderess(pbtPort, out piLastAdderess);
            return blFlag;
        }
        /// <summary>
        /// This method is used to check if tag is used in Data Logger or not.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piTagId">Tag ID</param>
        /// <returns>True - False</returns>
        public bool IsTagUsedinDataLogger(int pProjectID, int piTagId)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsTagUsedinDataLogger(piTagId);
            return false;
        }
        /// <summary>
        /// This method is used to check if tag is used in Data Logger or not.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piTagId">Tag ID</param>
        /// <returns>True - False</returns>
        public bool IsTagUsedinDataLoggerExternal(int pProjectID, int piTagId)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsTagUsedinDataLoggerExternal(piTagId);
            return false;
        }

        /// <summary>
        /// This method is used to check if tag is used in Data Logger or not.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piTagId">Tag ID</param>
        /// <returns>True - False</returns>
        public bool IsTagUsedinDataLoggerQT(int pProjectID, int piTagId)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsTagUsedinDataLoggerQT(piTagId);
            return false;
        }

        /// <summary>
        /// This function will chk is Screen used in any task
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pScreenNumber">Screen number</param>
        /// <returns>true/false</returns>
        public bool IsScreenUsedInAnyTasks(int pProjectID, int pScreenNumber)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                return ((ProjectPrizm3)_appProjects[_iProjectID]).IsScreenUsedInAnyTasks(pScreenNumber);
            return false;
        }

        /// <summary>
        /// This function will Update alarm language list.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="_almMngrLangList">Language information</param>
        public void UpdateAlarmLanguageList(int pProjectID, List<CommonConstants.LanguageInformation> _almMngrLangList)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((Project)_appProjects[_iProjectID]).UpdateAlarmLanguageList(_almMngrLangList);
        }

        /// <summary>
        /// This function will Fill alarm language list.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="_almMgrLangList">Language List</param>
        public void FillAlarmLanguageList(int pProjectID, List<CommonConstants.LanguageInformation> _almMgrLangList)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((Project)_appProjects[_iProjectID]).FillAlarmLanguageList(_almMgrLangList);
        }
        /// <summary>
        /// This method is used to Set FactoryScreenTask
        /// </summary>
        /// <param name="piProjectID">Project ID</param>
        public void SetFactoryScreenTaskForFP(int piProjectID)
        {
            int _iProjectID = GetProjectIndex(piProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetFactoryScreenTaskForFP();
        }

        /// <summary>
        /// This method is used to add actionId in undo stack
        /// </summary>
        /// <param name="piProjectId">Project Id</param>
        /// <param name="pActionID">Action Id</param>
        public void AddActionIDInUndoStack(int piProjectId, ActionID pActionID)
        {
            int _iProjectID = GetProjectIndex(piProjectId);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).AddActionIDInUndoStack(pActionID);
        }

        /// <summary>
        /// Update Text for Language
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        public void UpdateTextForLanguage(int pProjectId)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            if (_iProjectID != -1)
                ((Project)_appProjects[_iProjectID]).UpdateTextForLangauge();
        }
        /// <summary>
        /// This method is used to check if tag added in configured objects.
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pTagStruct">Tag's Information</param>
        public void CheckObjectsForThisTag(int pProjectID, CommonConstants.Prizm3TagStructure pTagStruct)
        {
            int _iProjectID;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).CheckObjectsForThisTag(pTagStruct);
        }
        /// <summary>
        /// This method is used to check Tag table size
        /// </summary>
        /// <param name="pProjectID">ProjectID ID</param>
        /// <returns>Tag table size</returns>
        public int GetTagTableSize(int pProjectID)
        {
            int _iProjectID;
            // 0 when the project is not found.
            int _iTotalTagCount = 0;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _iTotalTagCount = ((ProjectPrizm3)_appProjects[_iProjectID]).GetTagTableSize();
            return _iTotalTagCount;
        }
        /// <summary>
        /// This method is used to Set Tag Value
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="TagName">Tag Name</param>
        /// <param name="tagValue">Tag Value</param>
        public void SetTagValue(int pProjectID, string TagName, string tagValue)
        {
            int _iProjectID;
            _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetTagValue(TagName, tagValue);
        }
        /// <summary>
        /// This method is used to Get Data Monitor List
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <returns>Data Monitor List</returns>
        public ArrayList GetDataMonitorList(int pProjectID)
        {
            int _iProjectID;
            _iProjectID = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[_iProjectID]).GetDataMonitorList();
        }
        /// <summary>
        /// This method is used to set tags to monitor.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="objtagList">Object Tag List</param>
        public void SetDataMonitorList(int pProjectID, ArrayList objtagList)
        {
            int _iProjectID;
            _iProjectID = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[_iProjectID]).SetDataMonitorList(objtagList);
        }
        /// <summary>
        /// This method is used to add G9SP node on node manager
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pG9SPNodeInfo">G9SP Node Information</param>
        /// <returns>New Node / Exists</returns>
        public AddNode AddG9SPNode(int pProjectID, CommonConstants.G9SPNodeInfo pG9SPNodeInfo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);

            if (_iProjectID != -1)
                return ((Project)_appProjects[_iProjectID]).AddG9SPNode(pG9SPNodeInfo);
            // AddNode.None signals that the project was not found.
            return ClassList.AddNode.None;
        }
        /// <summary>
        /// This method is used to Update G9SP node on node manager
        /// </summary>
        /// <param name="pstrNodeName">Node Name</param>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pNodeInfo">G9SP Node Information</param>
        /// <returns>Updates Node / Exists</returns>
        public AddNode UpdateG9SPNode(string pstrNodeName, int pProjectID, CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            // Stays AddNode.None when the project is not found.
            AddNode _blfAddNode = ClassList.AddNode.None;
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _blfAddNode = ((Project)_appProjects[_iProjectID]).UpdateG9SPNode(pstrNodeName, pNodeInfo);
            return _blfAddNode;
        }
        /// <summary>
        /// This method is used to Get G9SP Node Information
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pstrNodeName">Node's Name</param>
        /// <returns>G9SP Node Information</returns>
        public CommonConstants.G9SPNodeInfo GetG9SPNodeInformation(int pProjectID, string pstrNodeName)
        {
            // A default node structure is returned when the project is not found.
            CommonConstants.G9SPNodeInfo _objG9SPNodeInfo = new CommonConstants.G9SPNodeInfo();
            int _iProjectID = GetProjectIndex(pProjectID);

            if (_iProjectID != -1)
                _objG9SPNodeInfo = ((ProjectPrizm3)_appProjects[_iProjectID]).GetG9SPNodeInformation(pstrNodeName);
            return _objG9SPNodeInfo;
        }
        /// <summary>
        /// This method is used to Check Duplicate Ethernet settings
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pG9SPSrcAddress">Source Address</param>
        /// <param name="pG9SPDestAddress">Destination Address</param>
        /// <param name="pIpaddress">IpAddress</param>
        /// <param name="pnodename">Node Name</param>
        /// <param name="pAddOrEdit">Settings</param>
        /// <returns>True - False</returns>
        public bool CheckDuplicateG9SPEthernetSettings(int pProjectID, byte[] pG9SPSrcAddress, byte[] pG9SPDestAddress, uint pIpaddress, string pnodename, bool pAddOrEdit)
        {
            bool retVal = false;
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                retVal = ((ProjectPrizm3)_appProjects[_iProjectID]).CheckDuplicateG9SPEthernetSettings(pG9SPSrcAddress, pG9SPDestAddress, pIpaddress, pnodename, pAddOrEdit);
            return retVal;
        }
        /// <summary>
        /// This method is used to Get G9SP Node Information by Com Port and Name
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piComPort">Com Port</param>
        /// <param name="pstrNodeName">Node's Name</param>
        /// <returns>G9SP Node Information</returns>
        public CommonConstants.G9SPNodeInfo GetG9SPNodeInfoByComPortNodeName(int pProjectID, byte piComPort, string pstrNodeName)
        {
            // A default node structure is returned when the project is not found.
            CommonConstants.G9SPNodeInfo _objG9SPNodeInfo = new CommonConstants.G9SPNodeInfo();
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                _objG9SPNodeInfo = ((ProjectPrizm3)_appProjects[_iProjectID]).GetG9SPNodeInfoByComPortNodeName(piComPort, pstrNodeName);
            return _objG9SPNodeInfo;
        }
        /// <summary>
        /// This method is used to Remove old ScreenSaver and PasswordScreen
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pScreenNumber">Screen Number</param>
        public void RemoveOldScreenSaver_PasswordScreeen(int pProjectID, int pScreenNumber)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).RemoveOldScreenSaver_PasswordScreeen(pProjectID, pScreenNumber);
        }
        /// <summary>
        /// This method is used to Check Accelerate ScanTime
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>True -False</returns>
        public bool IsAccelerateScanTime(int pProjectID)
        {
            // Starts as true, so a project ID that is not found reports accelerated scan time as
            // on. This differs from the other Is methods here, which fall back to false.
            bool blFlag = true;
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                blFlag = ((ProjectPrizm3)_appProjects[_iProjectID]).IsAccelerateScanTime();
            return blFlag;
        }
        /// <summary>
        /// This method is used to Set Accelerate ScanTime
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtAccelerateScanTime">Scan Time</param>
        public void SetAccelerateScanTime(int pProjectID, byte pbtAccelerateScanTime)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetAccelerateScanTime(pbtAccelerateScanTime);
        }
        /// <summary>
        /// This method is used to Update Screen Dirty Flag
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        public void UpdateScreen_DirtyFlag(int pProjectID)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).UpdateScreen_DirtyFlag();
            }
        }
        /// <summary>
        /// This method is used to add  Tag Group
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="PGroupnm">GroupName</param>
        public void AddTagGroup(int pProjectID, string PGroupnm)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).AddTagGroup(PGroupnm);
        }
        /// <summary>
        /// This method is used to add Default Tag Group
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pGrpID">Group ID</param>
        /// <param name="PGroupnm">Group Name</param>
        public void AddDefaultTagGroup(int pProjectID, int pGrpID, string PGroupnm)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).AddDefaultTagGroup(pGrpID, PGroupnm);
        }
        /// <summary>
        /// This method is used to update Tag Group
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pKey">Key</param>
        /// <param name="pNewGrpnm">New Group Name</param>
        public void UpdateTagGroup(int pProjectID, int pKey, string pNewGrpnm)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).UpdateTagGroup(pKey, pNewGrpnm);
        }
        /// <summary>
        /// This method is used to Delete Tag Group
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pKey">Key</param>
        /// <returns>Always False</returns>
        public bool DeleteTagGroup(int pProjectID, int pKey)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            // Never changes after this line, so the method returns false whether or not a group
            // was deleted.
            bool blTagGrpDeleted = false;
            if (_iProjectID != -1)
                ((ProjectPrizm3)_appProjects[_iProjectID]).DeleteTagGroup(pKey);
            return blTagGrpDeleted;
        }
        /// <summary>
        /// This method is used to Get Tag Groups
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Tag Group Information</returns>
        public SortableBindingList<stTagGroup> GetTagGroups(int pProjectID)
        {
            // An empty list is returned when the project is not found.
            SortableBindingList<stTagGroup> objTagsTable = new SortableBindingList<stTagGroup>();
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                objTagsTable = ((ProjectPrizm3)_appProjects[_iProjectID]).GetTagGroups();
            return objTagsTable;
        }
        /// <summary>
        /// This method is used to Set Toatalizer Info
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pstTotInfo">Totalizer Information</param>
        public void setTotalizerInfo(int pProjectID, stTotalizerInfo pstTotInfo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).totalizerMngr.setTotalizerInfo(pstTotInfo);
            }
        }
        /// <summary>
        /// This method is used to Get Toatalizer Info
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Totalizer Information</returns>
        public stTotalizerInfo getTotalizerInfo(int pProjectID)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            // A default structure is returned when the project is not found.
            stTotalizerInfo _stTotInfo = new stTotalizerInfo();
            if (_iProjectID != -1)
            {
                _stTotInfo = ((ProjectPrizm3)_appProjects[_iProjectID]).getTotalizerInfo();
            }
            return _stTotInfo;
        }
        /// <summary>
        /// This method is used to Set Bluetooth Config Info
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pstBtInfo">Bluetooth Config Information</param>
        public void setBluetoothConfigInfo(int pProjectID, stBluetoothConfig pstBtInfo)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).bluetoothConfigMngr.setBluetoothConfigInfo(pstBtInfo);
            }
        }
        /// <summary>
        /// This method is used to Get Bluetooth Config Info
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Bluetooth Config Information</returns>
        public stBluetoothConfig getBluetoothConfigInfo(int pProjectID)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            // A default structure is returned when the project is not found.
            stBluetoothConfig _stBtInfo = new stBluetoothConfig();
            if (_iProjectID != -1)
            {
                _stBtInfo = ((ProjectPrizm3)_appProjects[_iProjectID]).getBluetoothConfigInfo();
            }
            return _stBtInfo;
        }
        /// <summary>
        /// This function is used to Get Email config data
        /// </summary>
        /// <param name="pProjectId">Project Id</param>
        /// <param name="Obj_EmailSettings">Obj_EmailSettings</param>
        public void Get_EmailConfigInfodata(int pProjectId, ref CommonConstants.EmailConfigData Obj_EmailSettings)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            // When the project is not found, the ref argument is left as the caller passed it.
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).Get_EmailConfigInfo(ref Obj_EmailSettings);
            }
        }
        /// <summary>
        /// This function is used to Set Email config data
        /// </summary>
        /// <param name="pProjectId">Project Id</param>
        /// <param name="Obj_EmailSettings">Obj_EmailSettings</param>
        public void Set_EmailConfigInfodata(int pProjectId, CommonConstants.EmailConfigData Obj_EmailSettings)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).Set_EmailConfigInfo(Obj_EmailSettings);
            }
        }

        /// <summary>
        /// This Function is used to Get Email contacts
        /// </summary>
        /// <param name="pProjectId">Project Id</param>
        /// <returns>Returns Email contacts</returns>
        public List<ContactManager> Get_AppEmailContacts(int pProjectId)
        {
            List<ContactManager> m_ContactManager = new List<ContactManager>();
            List<ContactManager> m_contactManagerNew = new List<ContactManager>();
            int _iProjectID = GetProjectIndex(pProjectId);
            if (_iProjectID != -1)
            {
                m_ContactManager = ((ProjectPrizm3)_appProjects[_iProjectID]).Get_ProEmailContacts();
            }
            // Copies each group into a new ContactManager with new To, Cc and Bcc lists, so adding
            // or removing entries in the returned lists leaves the project's own lists unchanged.
            // The contact entries themselves are the same references the project holds. When the
            // project ID is not found, this loop runs zero times and an empty list is returned.
            for (int i = 0; i < m_ContactManager.Count; i++)
            {
                // Only the group index, name and description are carried over, along with the
                // three recipient lists.
                ContactManager Cm = new ContactManager();
                Cm.m_groupindex = m_ContactManager[i].m_groupindex;
                Cm.m_groupName = m_ContactManager[i].m_groupName;
                Cm.m_groupDesc = m_ContactManager[i].m_groupDesc;

                for (int j = 0; j < m_ContactManager[i].m_LstContact_To.Count; j++)
                {
                    Cm.m_LstContact_To.Add(m_ContactManager[i].m_LstContact_To[j]);
                }
                for (int j = 0; j < m_ContactManager[i].m_LstContact_Cc.Count; j++)
                {
                    Cm.m_LstContact_Cc.Add(m_ContactManager[i].m_LstContact_Cc[j]);
                }
                for (int j = 0; j < m_ContactManager[i].m_LstContact_Bcc.Count; j++)
                {
                    Cm.m_LstContact_Bcc.Add(m_ContactManager[i].m_LstContact_Bcc[j]);
                }
                m_contactManagerNew.Add(Cm);
            }
            return m_contactManagerNew;
        }
        /// <summary>
        /// This function is used to Set Email contacts
        /// </summary>
        /// <param name="pProjectId">Project Id</param>
        /// <param name="m_ContactManager">Contacts</param>
        /// <param name="contactDS">Email Dataset</param>
        public void Set_AppEmailContacts(int pProjectId, List<ContactManager> m_ContactManager, DataSet contactDS)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).Set_ProEmailContacts(m_ContactManager, contactDS);
            }
        }

        /// <summary>
        /// This function is used to Get Email Dataset
        /// </summary>
        /// <param name="pProjectId">Project Id</param>
        /// <returns>Returns Email Dataset</returns>
        public DataSet Get_EmailDataSet(int pProjectId)
        {

            DataSet ds = null;
            // When the project is not found, an empty DataSet named "email" is returned instead of
            // null.
            ds = new DataSet("email");
            int _iProjectID = GetProjectIndex(pProjectId);
            if (_iProjectID != -1)
            {
                // Replaces the empty fallback DataSet with the project's own instance.
                ds = ((ProjectPrizm3)_appProjects[_iProjectID]).Get_EmailDatasetpro();
            }
            return ds;
        }
        /// <summary>
        /// This function is used to Set PowerOn Message.
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pobjPowerMsg">PowerOn Message</param>
        public void SetPowerOnMessage(int pProjectID, CommonConstants.SetPowerOnMessage pobjPowerMsg)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).SetPowerOnMessage(pobjPowerMsg);
            }
        }
        /// <summary>
        /// This function is used to Get PowerOn Message.
        /// </summary>
        /// <param name="pProjectID">Project Id</param>
        /// <param name="pobjPowerMsg">PowerOn Message</param>
        public void GetPowerOnMessage(int pProjectID, ref CommonConstants.SetPowerOnMessage pobjPowerMsg)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            // When the project is not found, the ref argument is left as the caller passed it.
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).GetPowerOnMessage(ref pobjPowerMsg);
            }
        }
        /// <summary>
        /// This function is used to Get alarm group as it is used in Email
        /// </summary>
        /// <param name="pProjectId">Project Id</param>
        /// <returns>Returns alarmgroup list</returns>
        public List<string> Get_AppAlarmUsedgroup(int pProjectId)
        {
            // Empty when the project is not found.
            List<string> m_grouplist = new List<string>();
            int _iProjectID = GetProjectIndex(pProjectId);
            if (_iProjectID != -1)
            {
                m_grouplist = ((ProjectPrizm3)_appProjects[_iProjectID]).Get_AlarmUsedGroupro();
            }
            return m_grouplist;
        }
        /// <summary>
        /// This function is used to Delete Email group.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pGroupName">Group Name</param>
        /// <returns>True - False</returns>
        public bool EmailGroupDelete(int pProjectID, string pGroupName)
        {
            // Stays false when the project is not found.
            bool blFlag = false;
            int _iProjectID = GetProjectIndex(pProjectID);
            if (_iProjectID != -1)
                blFlag = ((ProjectPrizm3)_appProjects[_iProjectID]).EmailGroupDelete(pGroupName);
            return blFlag;
        }
        /// <summary>
        ///  This function is used to Get alarm configure information
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <param name="objList_QT_AlarmConfigInfo">Alarm Info</param>
        /// <param name="Obj_QT_AlarmSettings">Alarm Settings</param>
        public void QT_Get_AlarmConfigInfo(int pProjectId, ref List<CommonConstants.QT_AlarmConfigInfo> objList_QT_AlarmConfigInfo,
            ref CommonConstants.QT_AlarmSettings Obj_QT_AlarmSettings)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            // When the project is not found, both ref arguments are left as the caller passed
            // them.
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).QT_Get_AlarmConfigInfo(ref objList_QT_AlarmConfigInfo, ref Obj_QT_AlarmSettings);
            }
        }
        /// <summary>
        ///  This function is used to Set alarm configure information
        /// </summary>
        /// <param name="pProjectId">Project Id</param>
        /// <param name="objList_QT_AlarmConfigInfo">Alarm Information</param>
        /// <param name="Obj_QT_AlarmSettings">Alarm Settings</param>
        public void QT_Set_AlarmConfigInfo(int pProjectId, List<CommonConstants.QT_AlarmConfigInfo> objList_QT_AlarmConfigInfo, CommonConstants.QT_AlarmSettings Obj_QT_AlarmSettings)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            if (_iProjectID != -1)
            {
                ((ProjectPrizm3)_appProjects[_iProjectID]).QT_Set_AlarmConfigInfo(objList_QT_AlarmConfigInfo, Obj_QT_AlarmSettings);
            }
        }

        /// <summary>
        /// Get the Nodes for copying the links
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <returns>Node List</returns>
        public List<CommonConstants.NodeInfo> Copy_GetNodeList(int pProjectId)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            return ((ProjectPrizm3)_appProjects[_iProjectID]).Copy_GetNodeList();
        }

        /// <summary>
        /// Get the Node Manager
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <returns>NodeManager</returns>
        public NodeManager GetNodeManager(int pProjectId)
        {
            int _iProjectID = GetProjectIndex(pProjectId);
            return ((ProjectPrizm3)_appProjects[_iProjectID]).GetNodeManager();
        }

        /// <summary>
        /// Check Whether the Particular Image used in XYPlot Settings
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="strImage">Selected Image Name</param>
        /// <returns>True - False</returns>
        public bool IsImageUsedIn_XYPlot(int pProjectID, string strImage)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[_iProjectID]).IsImageUsedIn_XYPlot(strImage);
        }
        /// <summary>
        /// Create Image Data
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>True - False</returns>
        public bool Create_ImageData(int pProjectID)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[_iProjectID]).Create_ImageData();
        }

        /// <summary>
        /// Function to Check whether the datalog group is empty or not (i.e.,) group is not used.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="grpNumber">group number</param>
        /// <returns>True - False</returns>
        public bool Is_DataLogGroup_Empty(int pProjectID, ref Int32 grpNumber)
        {
            int _iProjectID = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[_iProjectID]).Is_DataLogGroup_Empty(ref grpNumber);
        }

        #region Public Properties       

        /// <summary>
        /// Authenticate User
        /// True / False
        /// </summary>
        public bool AuthenticateUser
        {
            get { return _appAuthenticateUsers; }
            set { _appAuthenticateUsers = value; }
        }

        /// <summary>
        /// Audit Trail
        /// True / False
        /// </summary>
        public bool AuditTrail
        {
            get { return _appAuditTrail; }
            set { _appAuditTrail = value; }
        }

        /// <summary>
        /// Language
        /// </summary>
        public string Language
        {
            get { return _appLanguage; }
            set { _appLanguage = value; }
        }

        /// <summary>
        /// Last User
        /// </summary>
        public string LastUser
        {
            get { return _appLastUser; }
            set { _appLastUser = value; }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            // Holds the string exactly as assigned. No transformation happens in this property.
            get { return _appPassword; }
            set { _appPassword = value; }
        }

        /// <summary>
        /// Remember Me
        /// </summary>
        public bool RememberMe
        {
            get { return _appRememberMe; }
            set { _appRememberMe = value; }
        }

        /// <summary>
        /// Last Login Date Time
        /// </summary>
        public DateTime LastLoginDateTime
        {
            get { return _appDateTime; }
            set { _appDateTime = value; }
        }

        /// <summary>
        /// Login Information
        /// </summary>
        public LoginInfo LoginInformation
        {
            get { return _appLoginInfo; }
            set { _appLoginInfo = value; }
        }

        /// <summary>
        /// Login List
        /// </summary>
        public ArrayList LoginList
        {
            get { return _appLoginList; }
            set { _appLoginList = value; }
        }
        #endregion
    }
}

#endregion
