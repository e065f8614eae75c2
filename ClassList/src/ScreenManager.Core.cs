using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Core piece of the screen manager: the screen list, the product, the dirty state, the
    /// DataSets of the XML save, the ladder download counters and the events through which the
    /// project answers questions about tags, loggers and alarms.
    /// </summary>
    public partial class ScreenManager
    {
        #region Fields

        /// <summary>
        /// Every screen of the project (base, popup, template, web, factory and ladder blocks),
        /// kept in ascending screen-number order by Sort(CompareScreenNumber).
        /// </summary>
        private List<Screen> _scrManagerScreens;
        private int _screenManagerProductID;
        private bool _screenManagerDirtyFlag = false;
        private int[] _screenManagerOpenScreenList;
        /// <summary>
        /// Set while compiling when a base (type 0) or GSM (type 5) screen has been met.
        /// </summary>
        private bool _screenManagerBaseScreenCount = false;
        private bool _screenManagerGSMScreenCount = false;

        // DataSets of the XML save, seeded from the templates of the XMLTemplateFolder.
        private DataSet screenHeaders;
        private DataSet screenObjHeader;
        private DataSet screenKeysTask;
        private DataSet screenTask;
        private DataSet screenObjectTask;

        // Tags used by the timer interrupt block and by the other ladder blocks.
        private Hashtable _tagUsedInTimerInterrupt;
        private ArrayList _otherBlockTags;

        #endregion

        #region Ladder download counters

        // Block counts and total program sizes per program type, filled by
        // Calculate_LadderProgramType_BlockCount and written by the ladder download.
        private int Powerup_ProgramBlockCount = 0;
        private int Main_ProgramBlockCount = 0;
        private int Subroutine_ProgramBlockCount = 0;
        private int Timer_ProgramBlockCount = 0;
        private int Interrupt1_ProgramBlockCount = 0;
        private int Interrupt2_ProgramBlockCount = 0;
        private int HWIntr_ProgramBlockCount = 0;
        private long TotalSize_PowerupProgram = 0;
        private long TotalSize_MainProgram = 0;
        private long TotalSize_SubroutineProgram = 0;
        private long TotalSize_TimerProgram = 0;
        private long TotalSize_InterruptProgram1 = 0;
        private long TotalSize_InterruptProgram2 = 0;
        private long TotalSize_HWInterruptProgram = 0;
        /// <summary>
        /// Size of each subroutine block, by subroutine number from 1 up. Subroutine numbers run
        /// up to 255 (LadderScreen.Valid_SubroutineNumber has 255 entries).
        /// </summary>
        private int[] Individual_SubroutineProgramSize = new int[256];

        #endregion

        #region Ladder address map (Prizm Basic)

        // GetOffset works on the Prizm Basic RAM map, the defaults of LadderScreen.cs.
        private const string RW_Prefix = "BW";
        private const string XW_Prefix = "XW";
        private const string YW_Prefix = "YW";
        private const string SW_Prefix = "SW";
        private const string MW_Prefix = "MW";
        private const string TDevice_Prefix = "T.";
        private const string CDevice_Prefix = "C.";
        private int X_PhysicalInput_Start_Addr = 2;
        private int Y_PhysicalOutput_Start_Addr = 802;
        private int B_InternalCoil_Start_Addr = 1602;
        private int M_ConfigRegister_Start_Addr = 2114;
        private int T_TimerRegister_Start_Addr = 5314;
        private int C_CounterRegister_Start_Addr = 5826;
        private int D_DataRegister_Start_Addr = 6338;
        private int S_SystemRegister_Start_Addr = 14530;
        private int S_SystemDevice_Start_Addr = 15042;
        private int T_TimerDevice_Start_Addr = 15056;
        private int C_CounterDevice_Start_Addr = 15088;
        private int I_Index_Start_Addr = 15122;
        private int J_Index_Start_Addr = 15124;
        private int K_Index_Start_Addr = 15126;
        private int R_Retentive_Start_Addr = 20000;
        private int m_Starting_Addr = 0;

        #endregion

        /// <summary>
        /// Longest screen description (the non-downloadable record holds 100 characters and a
        /// terminator); the vertical FP password screen puts its keypad at this Y.
        /// </summary>
        private const int PRIZM3_MAX_SCREEN_DESC = 100;

        #region Events

        /// <summary>
        /// Asked for the screen blocks of a file (Project.cs subscribes).
        /// </summary>
        public event ScreenManagerReadScreenBlocks _screenmanagerReadScreenBlocks;
        public event GetTagAdderessandNameFromTagId _getTagAdderessandNameFromTagId;
        public event IsTagIDPresent _getTagId;
        public event GetTagTypeByTagId _getTagTypeByTagId;
        public event ExportObjectsProgressBar _exportObjectsProgressBar;
        public event GetTagTypeForObjects _getTagTypeForObjects;
        public event IsDataLoggerHasAllPLCTags _getIsDataLoggerHasAllPLCTags;
        public event IsDataLoggerPresent _getHistoricaltagId;
        public event IsLoggedTagPresent _getLoggedTagID;
        public event GeAlarmParametersInfo _getAlarmParametersInfo;

        #endregion

        #region Constructor

        public ScreenManager()
        {
            _scrManagerScreens = new List<Screen>();
            _screenManagerOpenScreenList = new int[0];
            _tagUsedInTimerInterrupt = new Hashtable();
            _otherBlockTags = new ArrayList();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Product of the project. The top bit may carry a flag, so readers mask it with 0x7FFF.
        /// </summary>
        public int ProductID
        {
            get { return _screenManagerProductID; }
            set { _screenManagerProductID = value; }
        }

        /// <summary>
        /// True once the screen list or any screen has changed since the last save.
        /// </summary>
        public bool DirtyFlag
        {
            get { return _screenManagerDirtyFlag; }
            set { _screenManagerDirtyFlag = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears the dirty flag of the manager and of every screen, after the project is saved.
        /// </summary>
        public void ResetDirtyFlag()
        {
            _screenManagerDirtyFlag = false;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
                _scrManagerScreens[i].DirtyFlag = false;
        }

        /// <summary>
        /// Returns the screen with this number, or a new empty screen when there is none.
        /// </summary>
        public Screen GetImportScreenData(int piScreenNumber)
        {
            Screen objScreen = new Screen();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == piScreenNumber)
                {
                    objScreen = _scrManagerScreens[i];
                    break;
                }
            }
            return objScreen;
        }

        /// <summary>
        /// Lists the screen files ("number_name.obj") of a screens folder, in folder order.
        /// piMode 0 gives the file names without extension, which name the .obj files; piMode 1
        /// gives the screen names. Both lists are paired by index. A missing folder gives an
        /// empty list. The "number_name" file naming is a guess: nothing in the tree writes
        /// this folder.
        /// </summary>
        private ArrayList ScreenNames(string pstrPath, int piMode)
        {
            ArrayList arrNames = new ArrayList();
            if (!Directory.Exists(pstrPath))
                return arrNames;
            string[] files = Directory.GetFiles(pstrPath, "*.obj");
            for (int i = 0; i < files.Length; i++)
            {
                string strBaseName = Path.GetFileNameWithoutExtension(files[i]);
                if (piMode == 0)
                    arrNames.Add(strBaseName);
                else
                {
                    int iSeparator = strBaseName.IndexOf('_');
                    arrNames.Add(iSeparator >= 0 ? strBaseName.Substring(iSeparator + 1) : strBaseName);
                }
            }
            return arrNames;
        }

        /// <summary>
        /// Index in ScreenNames(pstrPath, piMode) of the file of this screen number, or -1.
        /// </summary>
        private int ScreenNamesIndex(string pstrPath, int piMode, int piScreenNumber)
        {
            ArrayList arrNames = ScreenNames(pstrPath, piMode);
            for (int i = 0; i < arrNames.Count; i++)
            {
                string strName = arrNames[i].ToString();
                int iSeparator = strName.IndexOf('_');
                string strNumber = iSeparator >= 0 ? strName.Substring(0, iSeparator) : strName;
                int iNumber;
                if (int.TryParse(strNumber, out iNumber) && iNumber == piScreenNumber)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Screen name of the file of this screen number in a screens folder, or "" when none.
        /// </summary>
        private string ScreenNamesFromNumber(string pstrPath, int piMode, int piScreenNumber)
        {
            int iIndex = ScreenNamesIndex(pstrPath, piMode, piScreenNumber);
            if (iIndex == -1)
                return "";
            return ScreenNames(pstrPath, 1)[iIndex].ToString();
        }

        #endregion

        #region Event raisers

        /// <summary>
        /// Raises _exportObjectsProgressBar (nothing happens when nobody listens).
        /// </summary>
        private void ReportExportProgress(int piObjectCount, int piTotalObjects, string pstrScreenName)
        {
            ExportObjectsProgressBar handler = _exportObjectsProgressBar;
            if (handler != null)
                handler(piObjectCount, piTotalObjects, pstrScreenName);
        }

        /// <summary>
        /// Raises _getTagAdderessandNameFromTagId (name and address stay unchanged when nobody
        /// listens).
        /// </summary>
        private void GetTagAddressAndName(int piTagId, ref string pstrTagName, ref string pstrTagAdderess)
        {
            GetTagAdderessandNameFromTagId handler = _getTagAdderessandNameFromTagId;
            if (handler != null)
                handler(piTagId, ref pstrTagName, ref pstrTagAdderess);
        }

        /// <summary>
        /// Raises _getTagTypeForObjects (NOOBJECT when nobody listens).
        /// </summary>
        private DrawingObjects GetObjectTypeOfTag(int piTagId)
        {
            GetTagTypeForObjects handler = _getTagTypeForObjects;
            return handler == null ? DrawingObjects.NOOBJECT : handler(piTagId);
        }

        /// <summary>
        /// Raises _getTagId: whether the tag exists (false when nobody listens).
        /// </summary>
        private bool IsTagIdPresent(int piTagId)
        {
            IsTagIDPresent handler = _getTagId;
            return handler == null ? false : handler(piTagId);
        }

        /// <summary>
        /// Raises _getHistoricaltagId: the data logger setting of the project (0, no logger, when
        /// nobody listens).
        /// </summary>
        private int GetDataLoggerSetting()
        {
            IsDataLoggerPresent handler = _getHistoricaltagId;
            return handler == null ? 0 : handler();
        }

        /// <summary>
        /// Raises _getLoggedTagID: the tags the data logger logs (none when nobody listens).
        /// </summary>
        private List<int> GetLoggedTagIds()
        {
            IsLoggedTagPresent handler = _getLoggedTagID;
            return handler == null ? new List<int>() : handler();
        }

        /// <summary>
        /// Raises _getIsDataLoggerHasAllPLCTags (false when nobody listens).
        /// </summary>
        private bool DataLoggerHasAllPLCTags()
        {
            IsDataLoggerHasAllPLCTags handler = _getIsDataLoggerHasAllPLCTags;
            return handler == null ? false : handler();
        }

        /// <summary>
        /// Raises _getTagTypeByTagId (TagType.Invalid when nobody listens).
        /// </summary>
        private TagType GetTagTypeOfTag(int piTagId)
        {
            GetTagTypeByTagId handler = _getTagTypeByTagId;
            return handler == null ? TagType.Invalid : handler(piTagId);
        }

        /// <summary>
        /// Raises _getAlarmParametersInfo: the alarm parameters of the project (none when nobody
        /// listens).
        /// </summary>
        private List<CommonConstants.AlarmParameters> GetAlarmParameters()
        {
            GeAlarmParametersInfo handler = _getAlarmParametersInfo;
            return handler == null ? new List<CommonConstants.AlarmParameters>() : handler();
        }

        #endregion
    }
}
