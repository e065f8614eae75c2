using System.Collections;
using System.Collections.Generic;

namespace ClassList
{
    //* ****************************************************************************
    //**
    //Description: Defines the ProjectPrizm3 class, the per-project object that the
    //             Application keeps in its project list.
    //
    //Details     : The managers that hold the project data are built by Project.
    //              This class adds the project settings that no manager keeps, the
    //              managers that only this kind of project owns (keypads, totalizer,
    //              Bluetooth), the events the Application listens to, and the jobs
    //              that span several managers (new, open, save, download ...). The
    //              members are spread over the ProjectPrizm3.*.cs pieces by area.
    //*****************************************************************************
    public partial class ProjectPrizm3 : Project
    {
        #region Delegates
        public delegate void DownloadPercentage(float pPercentage);
        public delegate void DownloadStatus(int pMessage);
        public delegate void DownloadStatusForQT(int pMessage);
        public delegate void ImportProgressValue(int piProgressValue, int piTotalNodeTag);
        public delegate void ExportProgressValue(int piProgressValue, int piTotalTags, bool pblExportFinished);
        public delegate void ExportObjectProgressBar(int piObjCount, int piTotalObjects, string pstrScreenName);
        public delegate bool AddTagInStratonVMDB(string pstrPrefix, byte pbtStratonBlockType, string pstrInitialValue, string pstrGroupName, CommonConstants.Prizm3TagStructure pobjTagData);
        public delegate void AddNodeStatusTagOnImport(string pstrNodeName);
        public delegate int ImportSlaveTagAtCom1Com2(string pstrPort);
        public delegate int ImportSlaveTagAtEthernet(string pstrPort);
        public delegate int ImportModbusSlaveTagAtCom1Com2(string pstrPort);
        public delegate int ImportModbusSlaveTagAtEthernet(string pstrPort);
        public delegate string ImportNodeSelection(ArrayList parrNodeList);
        public delegate void ShowImportTags(ArrayList parrTotalTagList);
        public delegate int ShowDeletedTags(ArrayList parrTotalDeletedTagList);
        #endregion

        #region Events
        public event DownloadPercentage _projectprizm3DownloadPercentage;
        public event DownloadStatus _projectprizm3DownloadStatus;
        public event DownloadStatusForQT _projectprizm3DownloadStatusForQT;
        public event ImportProgressValue _projectprizm3ImportProgressValue;
        public event ExportProgressValue _projectPrizm3ExportProgressValue;
        public event ExportObjectProgressBar _exportObjectProgressBar;
        public event AddTagInStratonVMDB _evntAddTagInStratonVMDB;
        public event AddNodeStatusTagOnImport _evntAddNodeStatusTagOnImport;
        public event ImportSlaveTagAtCom1Com2 _importSlaveTagAtCom1Com2;
        public event ImportSlaveTagAtEthernet _importSlaveTagAtEthernet;
        public event ImportModbusSlaveTagAtCom1Com2 _importModbusSlaveTagAtCom1Com2;
        public event ImportModbusSlaveTagAtEthernet _importModbusSlaveTagAtEthernet;
        public event ImportNodeSelection _importNodeSelection;
        public event ShowImportTags _ShowImportTags;
        public event ShowDeletedTags _ShowDeletedTags;
        #endregion

        #region Constructor
        /// <summary>
        /// Project has built the shared managers; this adds the managers only this project kind
        /// owns, hands the alarm manager the project's alarm configuration (the alarm manager asks
        /// for it through _evtGetAlarmConfigInfo and nothing else answered it) and sets the
        /// project settings to their defaults.
        /// </summary>
        public ProjectPrizm3()
            : base()
        {
            _projectKeypadManager = new KeypadManager();
            _projectTotalizerManager = new TotalizerManager();
            _projectBluetoothConfigManager = new BluetoothConfigManager();
            _projectAlarmManager._evtGetAlarmConfigInfo += new AlarmManager.GetAlarmConfigInfo(_projectAlarmManager__evtGetAlarmConfigInfo);
            // The screen manager asks the project for these; Project wires the tag queries.
            _projectScreenManager._exportObjectsProgressBar += new ScreenManager.ExportObjectsProgressBar(OnExportObjectProgressBar);
            _projectScreenManager._getTagTypeForObjects += new ScreenManager.GetTagTypeForObjects(_projectScreenManager__getTagTypeForObjects);
            _projectScreenManager._getIsDataLoggerHasAllPLCTags += new ScreenManager.IsDataLoggerHasAllPLCTags(_projectScreenManager__getIsDataLoggerHasAllPLCTags);
            _projectScreenManager._getHistoricaltagId += new ScreenManager.IsDataLoggerPresent(_projectScreenManager__getHistoricaltagId);
            _projectScreenManager._getLoggedTagID += new ScreenManager.IsLoggedTagPresent(_projectScreenManager__getLoggedTagID);
            _projectScreenManager._getAlarmParametersInfo += new ScreenManager.GeAlarmParametersInfo(_projectAlarmManager.GetAlarmParameters);
            _projectSettings = new ProjectSettings();
        }

        private CommonConstants.AlarmConfigInfo _projectAlarmManager__evtGetAlarmConfigInfo()
        {
            return _projectSettings.AlarmConfigInfo;
        }

        private DrawingObjects _projectScreenManager__getTagTypeForObjects(int piTagId)
        {
            return ProjectTagInformation.GetTagTypeForObjects(_projectID, piTagId);
        }

        /// <summary>
        /// The logger of the product: the QT logger on QT units, the panel logger otherwise.
        /// </summary>
        private bool IsQTLogger
        {
            get
            {
                return CommonConstants.IsProductSupportQTProduct(_projectSettings.ProductID);
            }
        }

        /// <summary>
        /// The logged tags of the product's logger.
        /// </summary>
        private List<int> _projectScreenManager__getLoggedTagID()
        {
            return IsQTLogger ? _projectDataLoggerQT.GetLoggerTagIdList() : _projectDataLogger.GetLoggerTagIdList();
        }

        /// <summary>
        /// true when every logged tag is a PLC tag (none is an internal tag of the unit).
        /// </summary>
        private bool _projectScreenManager__getIsDataLoggerHasAllPLCTags()
        {
            foreach (int iTagID in _projectScreenManager__getLoggedTagID())
            {
                if (ProjectTagInformation.GetNodeID(_projectID, iTagID) == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The logging type of the product's logger (0 when it logs nothing).
        /// </summary>
        private int _projectScreenManager__getHistoricaltagId()
        {
            return IsQTLogger ? _projectDataLoggerQT.GetLoggingTypeInfo() : _projectDataLogger.GetLoggingTypeInfo();
        }
        #endregion

        #region Event raisers
        private void OnDownloadPercentage(float pPercentage)
        {
            if (_projectprizm3DownloadPercentage != null)
                _projectprizm3DownloadPercentage(pPercentage);
        }

        private void OnDownloadStatus(int pMessage)
        {
            if (_projectprizm3DownloadStatus != null)
                _projectprizm3DownloadStatus(pMessage);
        }

        private void OnDownloadStatusForQT(int pMessage)
        {
            if (_projectprizm3DownloadStatusForQT != null)
                _projectprizm3DownloadStatusForQT(pMessage);
        }

        private void OnImportProgressValue(int piProgressValue, int piTotalNodeTag)
        {
            if (_projectprizm3ImportProgressValue != null)
                _projectprizm3ImportProgressValue(piProgressValue, piTotalNodeTag);
        }

        private void OnExportProgressValue(int piProgressValue, int piTotalTags, bool pblExportFinished)
        {
            if (_projectPrizm3ExportProgressValue != null)
                _projectPrizm3ExportProgressValue(piProgressValue, piTotalTags, pblExportFinished);
        }

        private void OnExportObjectProgressBar(int piObjCount, int piTotalObjects, string pstrScreenName)
        {
            if (_exportObjectProgressBar != null)
                _exportObjectProgressBar(piObjCount, piTotalObjects, pstrScreenName);
        }

        private bool OnAddTagInStratonVMDB(string pstrPrefix, byte pbtStratonBlockType, string pstrInitialValue, string pstrGroupName, CommonConstants.Prizm3TagStructure pobjTagData)
        {
            if (_evntAddTagInStratonVMDB != null)
                return _evntAddTagInStratonVMDB(pstrPrefix, pbtStratonBlockType, pstrInitialValue, pstrGroupName, pobjTagData);
            return false;
        }

        private void OnAddNodeStatusTagOnImport(string pstrNodeName)
        {
            if (_evntAddNodeStatusTagOnImport != null)
                _evntAddNodeStatusTagOnImport(pstrNodeName);
        }
        #endregion

        #region Managers owned by this project
        /// <summary>
        /// The totalizer settings of the project (Application reaches them through this property).
        /// </summary>
        public TotalizerManager totalizerMngr
        {
            get
            {
                return _projectTotalizerManager;
            }
        }

        /// <summary>
        /// The Bluetooth settings of the project (Application reaches them through this property).
        /// </summary>
        public BluetoothConfigManager bluetoothConfigMngr
        {
            get
            {
                return _projectBluetoothConfigManager;
            }
        }

        public NodeManager GetNodeManager()
        {
            return _projectNodeManager;
        }
        #endregion

        #region VARIABLES
        protected KeypadManager _projectKeypadManager;
        protected TotalizerManager _projectTotalizerManager;
        protected BluetoothConfigManager _projectBluetoothConfigManager;

        /// <summary>
        /// The project settings that no manager keeps; saved with the project (see
        /// ProjectPrizm3.File.cs).
        /// </summary>
        private ProjectSettings _projectSettings;
        #endregion
    }
}
