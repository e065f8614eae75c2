using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    public partial class Application
    {
        //----for creating instances of delegates used to:

        //--Import delegate
        public delegate void ActivateSimulationWindow();

        /// <summary>
        /// The delegates below are callbacks the UI registers so long imports, exports and
        /// downloads can report progress or ask the user without this class referencing forms.
        /// </summary>
        public delegate void AddNodeStatusTagOnImport(string pNodename);

        //--Static Tags program
        public delegate bool AddTagInStratonVMDB(string pstrPrefix, byte btStratonBlockType, string InitialValue, string GroupName, CommonConstants.Prizm3TagStructure pobjTagdata);

        public delegate void CloseSimulationWindow();

        //--Real time Database delegate
        public delegate void DownloadPercentage(float pPercentage);

        //--Project Loading delegate
        public delegate void DownloadStatus(int pMessage);

        public delegate void DownloadStatusForQT(int pMessage);

        public delegate void ExportObjectsProgressBar(int piObjCount, int piTotalObjects, string pstrScreenName);

        //--Export of Excel for Third party
        public delegate void ExportProgressValue(int piProgressValue, int piTotalTags, bool pblExportFinished);

        //-----for reading modbus slave tags at Com1, Com2 and Ethernet.
        //----to access import slave tags property from 
        //----ImportSlaveTAgsAtCom1_Com2, ImportSlaveTagesAtEthernet 
        //----to change the forecolor of label to blue or black
        public delegate int ImportModbusSlaveTagAtCom1Com2(string port);

        //-----for reading modbus slave tags at Com1, Com2 and Ethernet.
        //----to access import slave tags property from 
        //----ImportSlaveTAgsAtCom1_Com2, ImportSlaveTagesAtEthernet 
        //----to change the forecolor of label to blue or black
        public delegate int ImportModbusSlaveTagAtEthernet(string port);

        //--Import Tags delegate
        //--to open the node selection screen
        //--and get the selected nodename
        public delegate string ImportNodeSelection(ArrayList arr);

        public delegate void ImportProgressValue(int piProgressValue, int piTotalNodeTag);

        //--for reding IT Protocol slave tags at Com and Ethernet
        //----delegates for changing the label forecolor to blue or black
        public delegate int ImportSlaveTagAtCom1Com2(string port);

        public delegate int ImportSlaveTagAtEthernet(string port);

        //--Import Model delegate
        //--to open the node selection screen
        //--and get the selectd modelname to import
        public delegate string ModelImported(string modelName);

        //-----Import Tag screen loads these delegates to 
        //-----show new(w.r.t ref exit XML) and deleted tags
        //-----use this delegate to show deleted tags
        //-----and use this delegate for new tags
        public delegate int ShowDeletedTags(ArrayList _totalDeleteTagList);

        public delegate void ShowImportTags(ArrayList _totalTagList);

        public struct LoginInfo
        {
            public int iUserID;

            public string strUserName;

            public string strPwd;
        }
        #region Call from conversion program

        /// <summary>
        /// Delete tags from "_appProjects" which are not supported by product and populate a list "listDeleteVMDB" containing index of tags deleted
        /// </summary>
        public void Conversion_DeleteUnSupportedTags(CommonConstants.ProductConversionParameters prodConvrtPreferences, ref List<int> lstConvertAppTagId, ref ArrayList listDeleteVMDB)
        {
            // Only the first loaded project is converted, whatever its ID. This throws if no
            // project is loaded, and the cast fails unless it is a ProjectPrizm3.
            var pProjectID = ((Project)_appProjects[0]).ProjectID;
            if (pProjectID != -1)
                ((ProjectPrizm3)_appProjects[0]).Conversion_DeleteUnSupportedTags(prodConvrtPreferences, ref lstConvertAppTagId, ref listDeleteVMDB);
        }

        public void RemoveAll_Blocks(int pProjectId)
        {
            var projectIndex = GetProjectIndex(pProjectId);
            if (projectIndex != -1)
                ((ProjectPrizm3)_appProjects[projectIndex]).RemoveAll_Blocks();
        }

        public void CreateSQLiteTables(int pProjectID)
        {
            var pProjectIndex = GetProjectIndex(pProjectID);
            if (pProjectIndex == -1) return;
            ((ProjectPrizm3)_appProjects[pProjectIndex]).CreateSQLiteTables();
        }

        public void Prepare_QtTagOffset_List(int pProjectId)
        {
            int iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[iProjectIndex]).Prepare_QtTagOffset_List(pProjectId);
        }

        /// <summary>
        /// Unlike the methods around it, this one does not check for -1, so an unknown project ID
        /// makes the list lookup throw.
        /// </summary>
        public void FindIn_Instruction(int pProjectID, string strFind, uint flags, ref ArrayList objList)
        {
            var pProjectIndex = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[pProjectIndex]).FindIn_Instruction(strFind, flags, ref objList);
        }

        /// <summary>
        /// returns the next address for the given prefix
        /// </summary>
        public int GetNextStAddress(int pProjectID, string pPrefix)
        {
            var adr = -1;
            var pProjectIndex = GetProjectIndex(pProjectID);
            if (pProjectIndex != -1)
                adr = ((ProjectPrizm3)_appProjects[pProjectIndex]).GetNextStAddress(pPrefix);
            return adr;
        }

        /// <summary>
        /// An unknown project ID throws here instead of returning false.
        /// </summary>
        public bool ImportProjectTask(int pProjectID, FileStream objFileStream, ref CommonConstants.ImportTaskInfo objTaskInfo)
        {
            var pProjectIndex = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[pProjectIndex]).ImportProjectTask(objFileStream, ref objTaskInfo);
        }

        public void GetScreenNamesList(int pProjectID, ref List<string> arrScreenNamesList)
        {
            var pProjectIndex = GetProjectIndex(pProjectID);
            if (pProjectIndex != -1)
                ((Project)_appProjects[pProjectIndex]).GetScreenNamesList(ref arrScreenNamesList);
        }

        public void setDisplayRange(int pProjectID, int keypadType, bool displRange)
        {
            var pProjectIndex = GetProjectIndex(pProjectID);
            if (pProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[pProjectIndex]).setDisplayRange(keypadType, displRange);
        }

        /// <summary>
        /// Defaults to showing the range when the project is not found.
        /// </summary>
        public bool getDisplayRange(int pProjectID, int keypadType)
        {
            var displayRange = true;
            var pProjectIndex = GetProjectIndex(pProjectID);
            if (pProjectIndex != -1)
                displayRange = ((ProjectPrizm3)_appProjects[pProjectIndex]).getDisplayRange(keypadType);
            return displayRange;
        }

        /// <summary>
        /// call to add default keypads
        /// </summary>
        public void LoadDefaultKeypads(int pProjectID, LXKeypadInfo pKeypadData)
        {
            var pProjectIndex = GetProjectIndex(pProjectID);
            if (pProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[pProjectIndex]).LoadDefaultKeypads(pKeypadData);
        }

        #endregion
    }
}
