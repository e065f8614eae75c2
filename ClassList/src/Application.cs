/*
 * Holds application-wide state, chiefly the ArrayList of open projects, and relays events from
 * ProjectPrizm3 instances to this class's own public events. Every project lookup goes through
 * GetProjectIndex, and -1 is treated as not found. Screen import runs in order.
 * GetImportScreenData(string, ref int) saves several CommonConstants globals, inserts a temporary
 * ProjectPrizm3 at index 0, wires its events and reads the file. Callers then use the returned ID
 * to fetch screens, languages and templates and to add imported screens. ResetImportScreenData
 * restores the saved globals and removes the temporary project.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ClassList
{
    //Declare a Serializeable class
    [Serializable]
    public partial class Application
    {


        /// <summary>
        /// Created with the object, so it exists before the constructor body subscribes its three
        /// download events; GetPrizm3Object hands out this same instance typed as object.
        /// </summary>
        public ProjectPrizm3 ProjectPrizm3 = new ProjectPrizm3();
        public object GetPrizm3Object()
        {
            return ProjectPrizm3;
        }


        private string _appSignature = "Configuration Software";
        private string _appFileType = "Application.dat";
        private string _appProduct = "Prizm";
        private byte _appMajorVersion = 4;
        private byte _appMinorVersion = 0;
        private short _appBuild = 0;
        private byte _appCRC = 0;
        private bool _appAuthenticateUsers = true;
        private bool _appAuditTrail = true;

        private string _appLanguage = "";
        private string _appLastUser = "";

        private string _appPassword = "";
        private bool _appRememberMe = false;
        private int _appUserID = 0;
        private bool _appRtToCreateNewProj = false;
        /// <summary>
        /// Holds Project objects; members cast entries to Project or, for import calls, to
        /// ProjectPrizm3, so a non-ProjectPrizm3 entry reached through those calls throws
        /// InvalidCastException.
        /// </summary>
        private ArrayList _appProjects;
        private System.DateTime _appDateTime;
        private LoginInfo _appLoginInfo;
        private ArrayList _appLoginList;
        private ArrayList _appUserList;
        protected UserManager _appUserManager;
        private HIOLibrary _appHIOLibrary;
        private Process _appBatchProcess;

        private Process _appSimulationProcess;
        private ArrayList _appEv3ModelNames;
        private ArrayList _appEv3ModelBMPNames;
        protected AccessLvlUserMGR _accessLvlMgr = new AccessLvlUserMGR();
        private ArrayList _appRecentProjectPaths;

        /// <summary>
        /// The _prev_ fields and the ImportScreen* fields below are written by GetImportScreenData
        /// only when a project is already open, and ResetImportScreenData reads some of them back.
        /// </summary>
        private bool _appDirtyFlag = false;
        private bool _prev_g_Support_IEC_Ladder = false;
        private string _prev_g_ProjectPath = "";
        private CommonConstants.ProductData _prevProductDataInfo;
        /// <summary>
        /// Starts at -1, so a reset that runs without a prior save sets
        /// CommonConstants.SelectedProjectID to -1.
        /// </summary>
        private int ImportScreenSelectedProjectID = -1;
        /// <summary>
        /// Snapshots of the static Tag.TagIDCount and Node.NodeIDCount counters, taken at the start
        /// of an import.
        /// </summary>
        private int ImportScreenTagIDCount = 0;
        private int ImportScreenNodeIDCount = 0;
        #region "Events Definition"
        ///<summary>
        /// Public Events
        ///</summary>
        public event DownloadPercentage _applicationDownloadPercentage;
        public event DownloadStatus _applicationDownloadStatus;
        public event DownloadStatusForQT _applicationDownloadStatusForQT;
        public event ActivateSimulationWindow _applicationactivateSimulationWindow;
        public event CloseSimulationWindow _applicationcloseSimulationWindow;
        public event ImportProgressValue _applicationImportProgressValue;
        public event ExportProgressValue _applicationExportProgressValue;
        public event ExportObjectsProgressBar _applicationExportObjectsProgressBar;
        /// <summary>
        /// Raised through the relays when a project asks for a tag or node status tag to be added
        /// during import.
        /// </summary>
        public event AddTagInStratonVMDB _evntAddTagInStratonVMDB;
        public event AddNodeStatusTagOnImport _evntAddNodeStatusTagOnImport;
        public event ImportSlaveTagAtCom1Com2 _importSlaveTagAtCom1Com2;
        public event ImportSlaveTagAtEthernet _importSlaveTagAtEthernet;
        public event ImportModbusSlaveTagAtCom1Com2 _importModbusSlaveTagAtCom1Com2;
        public event ImportModbusSlaveTagAtEthernet _importModbusSlaveTagAtEthernet;
        public event ImportNodeSelection _importNodeSelection;
        public event ShowImportTags _ShowImportTags;
        public event ModelImported _ModelImported;
        public event ShowDeletedTags _ShowDeletedTags;

        /// <summary>
        /// The relays of the project events (GetPercentage, serial__deviceDownloadStatus,
        /// StatusMsgQT__deviceDownloadStatusForQT, ProjectPrizm3__projectprizm3ImportProgressValue,
        /// ProjectPrizm3__evntAddTagInStratonVMDB, ProjectPrizm3__evntAddNodeStatusTagOnImport)
        /// raise the Application events of the same signature through these names; like the
        /// other relays they raise them without a null check.
        /// </summary>
        private DownloadPercentage DownloadPercentageHandler
        {
            get
            {
                return _applicationDownloadPercentage;
            }
        }
        private DownloadStatus DownloadStatusHandler
        {
            get
            {
                return _applicationDownloadStatus;
            }
        }
        private DownloadStatusForQT DownloadStatusForQTHandler
        {
            get
            {
                return _applicationDownloadStatusForQT;
            }
        }
        private ImportProgressValue ImportProgressValueHandler
        {
            get
            {
                return _applicationImportProgressValue;
            }
        }
        private AddTagInStratonVMDB AddTagInStratonVMDBHandler
        {
            get
            {
                return _evntAddTagInStratonVMDB;
            }
        }
        private AddNodeStatusTagOnImport AddNodeStatusTagOnImportHandler
        {
            get
            {
                return _evntAddNodeStatusTagOnImport;
            }
        }
        #endregion

        /// <summary>
        /// Subscribed to each project created by GetImportScreenData; it forwards the export
        /// progress counts and the finished flag unchanged.
        /// </summary>
        private void ProjectPrizm3__projectPrizm3ExportProgressValue(int piProgressValue, int piTotalTags, bool pblExportFinished)
        {
            _applicationExportProgressValue(piProgressValue, piTotalTags, pblExportFinished);
        }

        /// <summary>
        /// Forwards the object count, the total and the screen name, so a progress bar can show
        /// which screen is being exported.
        /// </summary>
        private void ProjectPrizm3__exportObjectProgressBar(int piObjCount, int piTotalObjects, string pstrScreenName)
        {
            _applicationExportObjectsProgressBar(piObjCount, piTotalObjects, pstrScreenName);
        }

        #region "Constructors/Destructors"
        /// <summary>
        /// Allocates every collection, loads Configure.xml into the recent-project dataset, hooks
        /// the batch process's Exited event and calls SetModelSpecificData. It then subscribes the
        /// download events of the ProjectPrizm3 field.
        /// </summary>
        public Application()
        //default constructor
        {
            _appProjects = new System.Collections.ArrayList();
            _appLoginList = new System.Collections.ArrayList();
            _appUserList = new System.Collections.ArrayList();
            _appHIOLibrary = new HIOLibrary();
            _appLoginInfo = new LoginInfo();
            _appUserManager = new UserManager();
            // Building a DateTime from Now.Ticks keeps the local clock value but gives it
            // DateTimeKind.Unspecified.
            _appDateTime = new DateTime(System.DateTime.Now.Ticks);
            _appHIOLibrary = new HIOLibrary();
            _appBatchProcess = new Process();
            _appSimulationProcess = new Process();
            _appEv3ModelNames = new ArrayList();
            _appEv3ModelBMPNames = new ArrayList();
            _appRecentProjectPaths = new ArrayList();

            // With an empty FileName, Process.Start on this object fails until a real path is
            // assigned.
            _appSimulationProcess.StartInfo.FileName = "";
            CommonConstants.dsRecentProjectList.ReadXml("Configure.xml");
            _appBatchProcess.Exited += new EventHandler(_appBatchProcess_Exited);
            SetModelSpecificData();
            ProjectPrizm3._projectprizm3DownloadPercentage += new ProjectPrizm3.DownloadPercentage(GetPercentage);
            ProjectPrizm3._projectprizm3DownloadStatus += new ProjectPrizm3.DownloadStatus(serial__deviceDownloadStatus);
            ProjectPrizm3._projectprizm3DownloadStatusForQT += new ProjectPrizm3.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);

            
        }

        /// <summary>
        /// Runs on the finalizer thread at an unpredictable time after the object becomes
        /// unreachable; it clears and drops the lists it owns.
        /// </summary>
        ~Application()
        //destructor
        {
            _appProjects.Clear();
            _appLoginList.Clear();
            _appUserList.Clear();
            _appEv3ModelNames.Clear();
            _appEv3ModelBMPNames.Clear();
            _appRecentProjectPaths.Clear();

            _appProjects = null;
            _appLoginList = null;
            _appUserList = null;
            _appEv3ModelNames = null;
            _appEv3ModelNames = null;
            _appEv3ModelBMPNames = null;
            _appRecentProjectPaths = null;

        }
        #endregion

        /// <summary>
        /// Unknown project IDs are ignored silently, so nothing is stored and no error is raised.
        /// </summary>
        public void SetOpenScreenList(int[] pOpenScreenList, int pProjectID)
        {
            int projectIndex;
            projectIndex = GetProjectIndex(pProjectID);
            if (!(projectIndex == -1))
            {
                ((Project)_appProjects[projectIndex]).SetOpenScreenList(pOpenScreenList);
            }
        }

        /// <summary>
        /// Returns null when the ID is not found, unlike the import getters below, which return
        /// empty objects.
        /// </summary>
        public int[] GetOpenScreenList(int pProjectID)
        {
            int projectIndex;
            projectIndex = GetProjectIndex(pProjectID);
            if (!(projectIndex == -1))
            {
                return ((Project)_appProjects[projectIndex]).GetOpenScreenList();
            }
            return null;
        }

        /// <summary>
        /// Opens pstrFileName as a temporary import project and returns its ID through
        /// ImportProjectID. On a read failure the project is removed again, but ImportProjectID
        /// keeps the removed ID. Later lookups with that ID then get -1 and fall back to empty
        /// results.
        /// </summary>
        public void GetImportScreenData(string pstrFileName,ref int ImportProjectID)
        {
            // Holds the int result of Read, which is compared against ReturnValue.Success.
            int retValue = 0;
           
            // Settings are saved only when a project is already open; otherwise the later reset
            // restores fields that were never filled (empty path, false, -1).
            if (_appProjects.Count > 0)
            {
                _prev_g_Support_IEC_Ladder = CommonConstants.g_Support_IEC_Ladder;
                _prevProductDataInfo = CommonConstants.ProductDataInfo;
                _prev_g_ProjectPath = CommonConstants.g_ProjectPath;
                CommonConstants.ImportTempDefaultRegTagName = CommonConstants.DefaultRegTagName;
                CommonConstants.ImportTempDefaultRegTagId = CommonConstants.DefaultRegTagId;
                CommonConstants.ImportTempDefaultBitTagName = CommonConstants.DefaultBitTagName;
                CommonConstants.ImportTempDefaultBitTagId = CommonConstants.DefaultBitTagId;
                CommonConstants.ImportScreenIsProductVertical = CommonConstants._isProductVertical;
                ImportScreenSelectedProjectID = CommonConstants.SelectedProjectID;
                // Captured so the ID counters in use before the import are on record while the
                // imported project assigns its own tags and nodes.
                ImportScreenTagIDCount = Tag.TagIDCount;
                ImportScreenNodeIDCount = Node.NodeIDCount;
        }
           
            // Inserting at index 0 moves every open project up one position, so callers must look
            // projects up by ID and never keep an earlier index.
            ProjectPrizm3 objProject1 = new ProjectPrizm3();
            //Insert this new project at the front of the list of all projects.
            _appProjects.Insert(0, objProject1);
            ((Project)_appProjects[0]).Projecttype = ProjectType.Prizm3;
            ((Project)_appProjects[0]).ProjectPath = pstrFileName;
            // Read before the file is loaded, so the ID comes from the project object itself and
            // not from file contents.
            ImportProjectID = ((Project)_appProjects[0]).ProjectID;
            // Edit date and time come from the file system. The time parts are joined without zero
            // padding, so 09:05:07 becomes "9:5:7".
            if (System.IO.File.Exists(pstrFileName))
            {
                ((Project)_appProjects[0]).DateLastEdited = System.IO.File.GetLastWriteTime(pstrFileName).ToShortDateString();
                ((Project)_appProjects[0]).TimeLastEdited = System.IO.File.GetLastWriteTime(pstrFileName).TimeOfDay.Hours + ":" + System.IO.File.GetLastWriteTime(pstrFileName).TimeOfDay.Minutes + ":" + System.IO.File.GetLastWriteTime(pstrFileName).TimeOfDay.Seconds;
            }


            // Handlers are attached before Read so that progress, status and tag-creation events
            // raised while reading reach the Application events.
            objProject1._projectprizm3DownloadPercentage += new ProjectPrizm3.DownloadPercentage(GetPercentage);
            objProject1._projectprizm3DownloadStatus += new ProjectPrizm3.DownloadStatus(serial__deviceDownloadStatus);
            objProject1._projectprizm3DownloadStatusForQT += new ProjectPrizm3.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);
            objProject1._projectprizm3ImportProgressValue += new ProjectPrizm3.ImportProgressValue(ProjectPrizm3__projectprizm3ImportProgressValue);

            objProject1._projectPrizm3ExportProgressValue += new ProjectPrizm3.ExportProgressValue(this.ProjectPrizm3__projectPrizm3ExportProgressValue);
            objProject1._exportObjectProgressBar += new ProjectPrizm3.ExportObjectProgressBar(this.ProjectPrizm3__exportObjectProgressBar);

            //procedure to create tag in stratonvmdb and to add node status tags on import
            objProject1._evntAddTagInStratonVMDB += new ProjectPrizm3.AddTagInStratonVMDB(ProjectPrizm3__evntAddTagInStratonVMDB);
            objProject1._evntAddNodeStatusTagOnImport += new ProjectPrizm3.AddNodeStatusTagOnImport(ProjectPrizm3__evntAddNodeStatusTagOnImport);

            // Loads the whole project file into the new object; every later import call works on
            // what this read produced.
            retValue = objProject1.Read(pstrFileName);
            // Any result other than Success undoes the insert. It drops the tag selection info,
            // removes the entry at index 0 and removes the project's tag information by ID.
            if (retValue != (int)ReturnValue.Success)
            {
                ((ProjectPrizm3)_appProjects[0]).RemoveTagSelectionInfoObject();
                _appProjects.RemoveAt(0);
                ProjectTagInformation.RemoveProject(ImportProjectID);
                objProject1 = null;
            }
        }

        /// <summary>
        /// Passes the port to the UI-side handler and returns its int answer to the calling
        /// project; no handler attached means a NullReferenceException.
        /// </summary>
        private int ProjectPrizm3__importSlaveTagAtCom1Com2(string port)

        {
            return _importSlaveTagAtCom1Com2(port);
        }

        /// <summary>
        /// Same relay pattern for the Ethernet slave-tag prompt; the handler's int result goes back
        /// unchanged.
        /// </summary>
        private int ProjectPrizm3__importSlaveTagAtEthernet(string port)

        {
            return _importSlaveTagAtEthernet(port);
        }

        /// <summary>
        /// Modbus serial variant of the slave-tag relay; the return value passes straight through.
        /// </summary>
        private int ProjectPrizm3__importModbusSlaveTagAtCom1Com2(string port)

        {
            return _importModbusSlaveTagAtCom1Com2(port);
        }

        /// <summary>
        /// Modbus Ethernet variant; the result of _importModbusSlaveTagAtEthernet becomes this
        /// method's result.
        /// </summary>
        private int ProjectPrizm3__importModbusSlaveTagAtEthernet(string port)

        {
            return _importModbusSlaveTagAtEthernet(port);
        }

        /// <summary>
        /// Hands the node list to the selection handler and returns the string it chooses.
        /// </summary>
        private string ProjectPrizm3__importNodeSelection(ArrayList arr)

        {
            return _importNodeSelection(arr);
        }

        /// <summary>
        /// Passes the full tag list to the handler for display; nothing comes back.
        /// </summary>
        private void ProjectPrizm3__ShowImportTags(ArrayList _totalTagList)
        {
            _ShowImportTags(_totalTagList);
        }

        /// <summary>
        /// Shows the deleted tags through the handler and returns its int result to the project.
        /// </summary>
        private int ProjectPrizm3__ShowDeletedTags(ArrayList _totalDeletedTagList)
        {
            return _ShowDeletedTags(_totalDeletedTagList);
        }

        /// <summary>
        /// Starts with an empty list, so an unknown ID yields an empty list rather than null.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetImportedScreenInformation(int pProjectID )
        {
            int projectIndex;
            List<CommonConstants.ScreenInfo> lstScreenInfo = new List<CommonConstants.ScreenInfo>();
            projectIndex = GetProjectIndex(pProjectID);
            if (!(projectIndex == -1))
            {
                lstScreenInfo = ((ProjectPrizm3)_appProjects[projectIndex]).GetImportedScreenInformation();
            }
            return lstScreenInfo;
        }
        /// <summary>
        /// An unknown ID returns a freshly constructed blank Screen, and callers can't tell it
        /// apart from a real screen by nullness.
        /// </summary>
        public Screen GetImportScreenData(int pProjectID, int ScreenNumber)

        {
            Screen s = new Screen();
            int projectIndex = GetProjectIndex(pProjectID);
            if (!(projectIndex == -1))
            { 
                s = ((ProjectPrizm3)_appProjects[projectIndex]).GetImportScreenData(ScreenNumber);
            }
            return s;
        }

        /// <summary>
        /// Passes the import project's own ProjectPath along with the screen, so the import can
        /// resolve files relative to the source project. An unknown ID does nothing.
        /// </summary>
        public void AddImportedScreen(int pProjectID,Screen objScreenInfo, string ScreenName, ushort ScreenNumber,ArrayList ImportErrorsList,short LangCount)
        {
            int projectIndex = GetProjectIndex(pProjectID);
             if (!(projectIndex == -1)) 
            ((ProjectPrizm3)_appProjects[projectIndex]).AddImportedScreen(objScreenInfo, ((ProjectPrizm3)_appProjects[projectIndex]).ProjectPath, ScreenName, ScreenNumber,ImportErrorsList,LangCount);
        }

        /// <summary>
        /// An empty list is returned when the import project is gone, for example after a failed
        /// Read.
        /// </summary>
        public List<CommonConstants.LanguageInformation> GetImportedLanguageList(int importProjectId)
        {
            List<CommonConstants.LanguageInformation> langauge = new List<CommonConstants.LanguageInformation>();
            int projectIndex = GetProjectIndex(importProjectId);
            if (!(projectIndex == -1))
            {
                langauge = ((Project)_appProjects[projectIndex]).GetImportedLanguageList();
            }
            return langauge;
        }

        /// <summary>
        /// Forwards the language data to the matching project; an unknown ID leaves everything
        /// unchanged.
        /// </summary>
        public void AddImportedLanguageData(int ProjectID, List<CommonConstants.LanguageInformation> objLang)
        {
            int projectIndex = GetProjectIndex(ProjectID);
            if (!(projectIndex == -1))
            {
                ((Project)_appProjects[projectIndex]).AddImportedLanguageData(objLang);
            }
        }


        /// <summary>
        /// Restores the CommonConstants globals saved by GetImportScreenData, then drops the
        /// temporary project. Restoration happens only while the ID is still in the list. If Read
        /// failed and removed the project, this method changes nothing.
        /// </summary>
        public void ResetImportScreenData(int ImportProjectID)
        {
            int projectIndex = GetProjectIndex(ImportProjectID);
            if (!(projectIndex == -1))
            {
                CommonConstants.g_Support_IEC_Ladder = _prev_g_Support_IEC_Ladder;
                CommonConstants.ProductDataInfo = _prevProductDataInfo;
                CommonConstants.g_ProjectPath = _prev_g_ProjectPath;
                CommonConstants.DefaultRegTagName = CommonConstants.ImportTempDefaultRegTagName;
                CommonConstants.DefaultRegTagId = CommonConstants.ImportTempDefaultRegTagId;
                CommonConstants.DefaultBitTagName = CommonConstants.ImportTempDefaultBitTagName;
                CommonConstants.DefaultBitTagId = CommonConstants.ImportTempDefaultBitTagId;
                CommonConstants.IsXMLFileSaveRoutine = CommonConstants.ImportScreenXmlRoutine;
                CommonConstants._isProductVertical = CommonConstants.ImportScreenIsProductVertical;

                // Restored before the removal, so SelectedProjectID again points at the project
                // chosen before the import.
                CommonConstants.SelectedProjectID = ImportScreenSelectedProjectID;
                // Removes by the index found above; the other projects shift back down to their
                // earlier positions.
                _appProjects.RemoveAt(projectIndex);
            }
        }
        /// <summary>
        /// The import project works out which template screens the chosen screens depend on. An
        /// unknown ID returns an empty ArrayList.
        /// </summary>
        public ArrayList GetAssociatedTemplateScreenInfo(ArrayList listImportScreens,int ImportProjectID)
        {
            ArrayList associatedScreens = new ArrayList();
            int projectIndex = GetProjectIndex(ImportProjectID);
            if (!(projectIndex == -1))
            {
                associatedScreens = ((ProjectPrizm3)_appProjects[projectIndex]).GetAssociatedTemplateScreenInfo(listImportScreens);

            }
            return associatedScreens;
        }

        /// <summary>
        /// Returns the import project's template screen list, or an empty ArrayList when the ID is
        /// not found.
        /// </summary>
        public ArrayList GetTemplateScreenInformation(int pProjectID)
        {
            int projectIndex;
            ArrayList lstScreenInfo = new ArrayList();
            projectIndex = GetProjectIndex(pProjectID);
            if (!(projectIndex == -1))
            {
                lstScreenInfo = ((ProjectPrizm3)_appProjects[projectIndex]).GetTemplateScreenInformation();
            }
            return lstScreenInfo;
        
        }
    }
}
