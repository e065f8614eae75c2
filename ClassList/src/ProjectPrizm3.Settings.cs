/*
 * Keeps the project-wide settings in one private ProjectSettings object and exposes them through
 * plain get/set pairs, grouped by area: product, screen saver, grid, unit settings, printer ports,
 * hardware structure, analog and expansion I/O, PLC and serial I/O modules, and data monitor. Most
 * setters also set DirtyFlag so the project is marked as changed, but several property setters and
 * Init methods do not. A few setters (orientation, overlap, alphanumeric grid size, snap to grid)
 * also copy the value into CommonConstants.ProductDataInfo, the copy the editors read. List
 * setters and several getters work on a new list built from the source, while the analog
 * configuration and data monitor accessors hand out the stored list itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using ExpansionConfiguration;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Settings store
        /// <summary>
        /// The settings of a project that no manager keeps. Each field is saved with the project
        /// by SettingsSerializer under its own name, so a field added here is saved and read back
        /// without further code.
        /// </summary>
        private class ProjectSettings
        {
            /// <summary>
            /// Written only by SetProductID. IsEv3Product and any caller of GetProductID read it,
            /// so changing it changes what IsEv3Product reports.
            /// </summary>
            public int ProductID = 0;
            /// <summary>
            /// Kept separately from ProductID: SetProductID does not move the old value here, so a
            /// caller converting a product sets both.
            /// </summary>
            public int PrevProductID = 0;
            /// <summary>
            /// Two writers exist: the Orientation property stores only this field, while
            /// SetOrientation also updates ProductDataInfo.
            /// </summary>
            public bool Orientation = false;

            /// <summary>
            /// Changed through the EnableScreenSaver property, which also marks the project dirty.
            /// </summary>
            public bool EnableScreenSaver = false;
            public ushort ScreenSaverTime = 0;
            public CommonConstants.ScreenSaverSettings ScreenSaverSettings = new CommonConstants.ScreenSaverSettings();

            /// <summary>
            /// The two word-order flags are independent fields: setting one does not clear the
            /// other, and neither setter marks the project dirty.
            /// </summary>
            public bool HighWordLowWordFloatFormat = false;
            /// <summary>
            /// Defaults to true, so a new project starts with low word first and
            /// HighWordLowWordFloatFormat false.
            /// </summary>
            public bool LowWordHighWordFloatFormat = true;
            /// <summary>
            /// Read only as zero or nonzero: DownLoadTagName and IsTagNameDownload both return true
            /// for any nonzero value.
            /// </summary>
            public byte TagNameDownload = 0;
            public bool OverlappingAllowed = false;
            public bool SnapToGrid = false;
            public bool ShowAlphanumericGrid = false;
            public bool ShowTouchGrid = false;
            /// <summary>
            /// Both grid sizes stay Size.Empty until ConfigureGrid is called.
            /// </summary>
            public Size AlphanumericGridSize = Size.Empty;
            public Size TouchGridSize = Size.Empty;
            public bool BaseConversion = false;
            public bool DownloadConfiguration = false;
            /// <summary>
            /// Keyed by keypad type. A type never set reads as false in getDisplayRange, the same
            /// as an explicit false.
            /// </summary>
            public Dictionary<int, bool> DisplayRange = new Dictionary<int, bool>();

            public CommonConstants.EthernetSettings EthernetSettings = new CommonConstants.EthernetSettings();
            public CommonConstants.SetPowerOnMessage PowerOnMessage = new CommonConstants.SetPowerOnMessage();
            public CommonConstants.ErrorMessageInfoQT ErrorMessagesInfo = new CommonConstants.ErrorMessageInfoQT();
            public CommonConstants.RecipeConfigInfo RecipeConfigInfo = new CommonConstants.RecipeConfigInfo();
            public CommonConstants.CommnicationModuleInfo CommunicationModuleInfo = new CommonConstants.CommnicationModuleInfo();
            public List<CommonConstants.TotalizerInfo> TotalizerInfo = new List<CommonConstants.TotalizerInfo>();
            public List<stTagGroup> TagGroups = new List<stTagGroup>();
            public List<CommonConstants.Retain_VMDBInfo> RetainVarList = new List<CommonConstants.Retain_VMDBInfo>();

            public CommonConstants.AlarmConfigInfo AlarmConfigInfo = new CommonConstants.AlarmConfigInfo();
            /// <summary>
            /// Default alarm type for a new project.
            /// </summary>
            public AlarmType AlarmType = AlarmType.Consicutive_Words_16;
            public List<CommonConstants.QT_AlarmConfigInfo> QTAlarmConfigInfo = new List<CommonConstants.QT_AlarmConfigInfo>();
            public CommonConstants.QT_AlarmSettings QTAlarmSettings = new CommonConstants.QT_AlarmSettings();

            public byte ExpansionModuleType = 0;
            public bool AnalogInputEnable = false;
            public bool AnalogOutputEnable = false;
            public List<CommonConstants.AnalogInputConfiguration> AnalogInputConfiguration = new List<CommonConstants.AnalogInputConfiguration>();
            public List<CommonConstants.AnalogOutputConfiguration> AnalogOutputConfiguration = new List<CommonConstants.AnalogOutputConfiguration>();
            public IOConfigurationSetting ExpansionSettingInfo = new IOConfigurationSetting();
            /// <summary>
            /// Replaced and read only as a new list built from the caller's or the stored list, so
            /// outside edits reach it only through SetExpansioSettingInfo.
            /// </summary>
            public ArrayList ExpansionInfo = new ArrayList();
            public CommonConstants.ExpansionSlotsCheckBox ExpansionSlotsCheckBox = new CommonConstants.ExpansionSlotsCheckBox();

            public bool EraseDataLoggerMemory = false;
            public bool DataLoggerEraseMemoryEvent = false;
            public List<CommonConstants.PrinterPortSettings> PrinterPortSettings = new List<CommonConstants.PrinterPortSettings>();

            /// <summary>
            /// Hardware structure of the unit: protocol code and word/float/int formats per port
            /// (index = port number as the callers pass it), the special PLC bytes of COM1/COM2
            /// and COM4, and the accelerated scan time.
            /// </summary>
            public byte[] HWProtocolOnPort = new byte[8];
            /// <summary>
            /// Same 8-entry layout as HWProtocolOnPort. The setters below write only indices 1, 2
            /// and 4, so the other entries stay 0 unless set elsewhere.
            /// </summary>
            public byte[] HWFloatFormat = new byte[8];
            public byte[] HWFloatFormat8Byte = new byte[8];
            public byte[] HWByteFormat = new byte[8];
            /// <summary>
            /// Stored as a list of its own and handed in and out as new lists.
            /// </summary>
            public List<byte> HWSpecialPLCInfo = new List<byte>();
            public List<byte> HWSpecialPLCInfoCom4 = new List<byte>();
            /// <summary>
            /// Zero means off; any other value counts as on in IsAccelerateScanTime.
            /// </summary>
            public byte AccelerateScanTime = 0;

            /// <summary>
            /// Task IDs are valid only while the tasks are in the task table, so the task lists
            /// and keys are saved with their tasks (task and key XML files, download file) and
            /// not with the settings.
            /// </summary>
            public ArrayList SystemMemoryData = new ArrayList();
            /// <summary>
            /// GetDataMonitorList returns this list itself, so a caller that edits the returned
            /// list changes the project without setting DirtyFlag.
            /// </summary>
            public ArrayList DataMonitorList = new ArrayList();
            /// <summary>
            /// Holds DmTagInfo items, which the two Replace_DataMonitor methods edit in place.
            /// GetDataMonitorInfo returns the list itself.
            /// </summary>
            public ArrayList DataMonitorInfo = new ArrayList();
            public CommonConstants.PlcModuleHeaderInfo PLCModuleHeaderInfo = new CommonConstants.PlcModuleHeaderInfo();
            public ArrayList PLCModuleInfo = new ArrayList();
            /// <summary>
            /// Keyed by serial IO type. A type with no entry reads as an empty header in
            /// GetSerialIOInfo.
            /// </summary>
            public Dictionary<int, CommonConstants.PlcModuleHeaderInfo> SerialIOHeaderInfo = new Dictionary<int, CommonConstants.PlcModuleHeaderInfo>();
            /// <summary>
            /// Keyed the same way as SerialIOHeaderInfo. InitSerialIOInfo and SetSerialIOInfo
            /// always write both maps together for one type.
            /// </summary>
            public Dictionary<int, ArrayList> SerialIOModuleInfo = new Dictionary<int, ArrayList>();

            [NonSerialized]
            public List<int> PowerOnTaskIDList = new List<int>();
            [NonSerialized]
            public List<int> GlobalTaskIDList = new List<int>();
            [NonSerialized]
            public List<GlobalKeys> GlobalKeysList = new List<GlobalKeys>();

            public ArrayList ModbusSlaveComData = new ArrayList();
            public TaskArrayIndex GroupControlBitArrayInfo = new TaskArrayIndex();

            public List<CommonConstants.GwyBlockInfo> GwyBlockList = new List<CommonConstants.GwyBlockInfo>();
            public List<CommonConstants.GwyContolWordInfo> GwyCwList = new List<CommonConstants.GwyContolWordInfo>();
            public CommonConstants.GwyErrorBitInfo GwyErrorBitInfo = new CommonConstants.GwyErrorBitInfo();
            [NonSerialized]
            public List<int> GwyGlobalTaskIDList = new List<int>();
            [NonSerialized]
            public List<int> GwyPowerOnTaskIDList = new List<int>();

            public CommonConstants.EmailConfigData EmailConfigData = new CommonConstants.EmailConfigData();
            public List<ContactManager> EmailContacts = new List<ContactManager>();
        }
        #endregion

        #region Product and orientation
        /// <summary>
        /// Marks the project dirty but leaves PrevProductID and the orientation unchanged.
        /// </summary>
        public void SetProductID(int piProductID)
        {
            _projectSettings.ProductID = piProductID;
            DirtyFlag = true;
        }

        public int GetProductID()
        {
            return _projectSettings.ProductID;
        }

        /// <summary>
        /// The product the project had before the last product conversion.
        /// </summary>
        public int PrevProductID
        {
            get
            {
                return _projectSettings.PrevProductID;
            }
            // Does not mark the project dirty.
            set
            {
                _projectSettings.PrevProductID = value;
            }
        }

        /// <summary>
        /// true = vertical (portrait) screens.
        /// </summary>
        public bool Orientation
        {
            get
            {
                return _projectSettings.Orientation;
            }
            // Stores the field only; ProductDataInfo keeps its old orientation until
            // SetOrientation is called.
            set
            {
                _projectSettings.Orientation = value;
            }
        }

        /// <summary>
        /// Stores the orientation and makes it the current product's orientation, which the screen
        /// code reads from ProductDataInfo (ScreenManager.ScreenInfoDownload.cs).
        /// </summary>
        public void SetOrientation(bool pblOrientation)
        {
            _projectSettings.Orientation = pblOrientation;
            // ProductDataInfo keeps the orientation as an int: true is stored as 1, false as 0.
            CommonConstants.ProductDataInfo.Orientation = pblOrientation ? 1 : 0;
        }

        public bool IsEv3Product()
        {
            // True when CommonConstants.IsProductSupportQTProduct accepts the stored ProductID, so
            // the answer follows SetProductID.
            return CommonConstants.IsProductSupportQTProduct(_projectSettings.ProductID);
        }

        /// <summary>
        /// Version byte of the project format, as written in the project header.
        /// </summary>
        public byte GetPrizmVersion()
        {
            // Taken from CommonConstants.ProjectCurrentVersion, not from the stored settings, so
            // every project returns the same value.
            return (byte)CommonConstants.ProjectCurrentVersion;
        }

        /// <summary>
        /// Stores the flag only. The project is not marked dirty.
        /// </summary>
        public void IsBaseConversion_Click(bool pblConversion)
        {
            _projectSettings.BaseConversion = pblConversion;
        }
        #endregion

        #region Screen saver, float format, tag names
        public bool EnableScreenSaver
        {
            get
            {
                return _projectSettings.EnableScreenSaver;
            }
            set
            {
                _projectSettings.EnableScreenSaver = value;
                // Marks the project dirty, as do the other screen saver setters below.
                DirtyFlag = true;
            }
        }

        public ushort ScreenSaverTime
        {
            get
            {
                return _projectSettings.ScreenSaverTime;
            }
            set
            {
                _projectSettings.ScreenSaverTime = value;
                DirtyFlag = true;
            }
        }

        public void SetScreenSaverSettings(CommonConstants.ScreenSaverSettings pobjSettings)
        {
            _projectSettings.ScreenSaverSettings = pobjSettings;
            DirtyFlag = true;
        }

        /// <summary>
        /// The incoming value of the ref parameter is ignored. It is overwritten with the stored
        /// settings.
        /// </summary>
        public void GetScreenSaverSettings(ref CommonConstants.ScreenSaverSettings pobjSettings)
        {
            pobjSettings = _projectSettings.ScreenSaverSettings;
        }

        public bool HighWordLowWordFloatFormat
        {
            get
            {
                return _projectSettings.HighWordLowWordFloatFormat;
            }
            set
            {
                _projectSettings.HighWordLowWordFloatFormat = value;
            }
        }

        public bool LowWordHighWordFloatFormat
        {
            get
            {
                return _projectSettings.LowWordHighWordFloatFormat;
            }
            set
            {
                _projectSettings.LowWordHighWordFloatFormat = value;
            }
        }

        /// <summary>
        /// true when tag names are sent to the unit with the application.
        /// </summary>
        public bool DownLoadTagName
        {
            get
            {
                // Gives the same result as IsTagNameDownload; for example, a stored 2 reads as
                // true.
                return _projectSettings.TagNameDownload != 0;
            }
        }

        public void SetTagNameDownload(byte pbtTagNameDownload)
        {
            // Stored as given; the readers only distinguish zero from nonzero.
            _projectSettings.TagNameDownload = pbtTagNameDownload;
            DirtyFlag = true;
        }

        public bool IsTagNameDownload()
        {
            return _projectSettings.TagNameDownload != 0;
        }
        #endregion

        #region Grid and overlap
        public bool IsOverlappingAllowed
        {
            get
            {
                return _projectSettings.OverlappingAllowed;
            }
            set
            {
                _projectSettings.OverlappingAllowed = value;
                // Mirrored into ProductDataInfo so that code reading the product data sees the new
                // overlap rule without asking the project.
                CommonConstants.ProductDataInfo.IsOverlapAllowed = value;
            }
        }

        public void ConfigureGrid(Size pszAlphanumericGridSize, Size pszTouchGridSize)
        {
            // Both sizes are stored, marked dirty, and only the alphanumeric one is mirrored
            // below.
            _projectSettings.AlphanumericGridSize = pszAlphanumericGridSize;
            _projectSettings.TouchGridSize = pszTouchGridSize;
            // The touch grid size is not mirrored; only GetTouchGridSize returns it.
            CommonConstants.ProductDataInfo.SzAlphanumericGridSize = pszAlphanumericGridSize;
            DirtyFlag = true;
        }

        public Size GetAlphanumericGridSize()
        {
            return _projectSettings.AlphanumericGridSize;
        }

        public Size GetTouchGridSize()
        {
            return _projectSettings.TouchGridSize;
        }

        /// <summary>
        /// The show-grid flags are view settings: neither setter marks the project dirty.
        /// </summary>
        public void SetShowAlphanumericGrid(bool pblShow)
        {
            _projectSettings.ShowAlphanumericGrid = pblShow;
        }

        public bool ShowAlphanumericGrid()
        {
            return _projectSettings.ShowAlphanumericGrid;
        }

        public void SetShowTouchGrid(bool pblShow)
        {
            _projectSettings.ShowTouchGrid = pblShow;
        }

        public bool ShowTouchGrid()
        {
            return _projectSettings.ShowTouchGrid;
        }

        public void SetSnapToGridFlag(bool pblSnapToGrid)
        {
            _projectSettings.SnapToGrid = pblSnapToGrid;
            // Mirrored like the overlap flag, so snapping in the editors follows this setting at
            // once.
            CommonConstants.ProductDataInfo.BlSnapToGrid = pblSnapToGrid;
        }

        public bool GetSnapToGrid()
        {
            return _projectSettings.SnapToGrid;
        }
        #endregion

        #region Unit settings
        public CommonConstants.EthernetSettings Ethernetsettings
        {
            get
            {
                return _projectSettings.EthernetSettings;
            }
            set
            {
                _projectSettings.EthernetSettings = value;
                DirtyFlag = true;
            }
        }

        public void SetPowerOnMessage(CommonConstants.SetPowerOnMessage pobjPowerMsg)
        {
            _projectSettings.PowerOnMessage = pobjPowerMsg;
            DirtyFlag = true;
        }

        public void GetPowerOnMessage(ref CommonConstants.SetPowerOnMessage pobjPowerMsg)
        {
            pobjPowerMsg = _projectSettings.PowerOnMessage;
        }

        public void SetErrorMessagesInfo(CommonConstants.ErrorMessageInfoQT pobjErrorMessInfo)
        {
            _projectSettings.ErrorMessagesInfo = pobjErrorMessInfo;
            DirtyFlag = true;
        }

        public void GetErrorMessagesInfo(ref CommonConstants.ErrorMessageInfoQT pobjErrorMessInfo)
        {
            pobjErrorMessInfo = _projectSettings.ErrorMessagesInfo;
        }

        public void Set_RecipeConfigInfo(CommonConstants.RecipeConfigInfo pobjRecipeConfigInfo)
        {
            _projectSettings.RecipeConfigInfo = pobjRecipeConfigInfo;
            DirtyFlag = true;
        }

        public CommonConstants.RecipeConfigInfo Get_RecipeConfigInfo()
        {
            return _projectSettings.RecipeConfigInfo;
        }

        public void SetcommunicationModuleInfo(CommonConstants.CommnicationModuleInfo pobjInfo)
        {
            _projectSettings.CommunicationModuleInfo = pobjInfo;
            DirtyFlag = true;
        }

        public void GetcommunicationModuleInfo(ref CommonConstants.CommnicationModuleInfo pobjInfo)
        {
            pobjInfo = _projectSettings.CommunicationModuleInfo;
        }

        public void SetDownloadConfiguration(bool pblFlag)
        {
            _projectSettings.DownloadConfiguration = pblFlag;
            DirtyFlag = true;
        }

        public bool GetDownloadConfiguration()
        {
            return _projectSettings.DownloadConfiguration;
        }

        /// <summary>
        /// Whether the keypad of the given type shows the range of the value being entered.
        /// </summary>
        public void setDisplayRange(int piKeypadType, bool pblDisplayRange)
        {
            // The indexer adds the key or replaces its value, so setting the same keypad type
            // twice keeps the last value.
            _projectSettings.DisplayRange[piKeypadType] = pblDisplayRange;
            DirtyFlag = true;
        }

        public bool getDisplayRange(int piKeypadType)
        {
            bool blDisplayRange;
            // TryGetValue avoids the KeyNotFoundException the indexer would throw for a keypad
            // type that was never set.
            if (_projectSettings.DisplayRange.TryGetValue(piKeypadType, out blDisplayRange))
                return blDisplayRange;
            return false;
        }

        public void Create_RetainVarList(List<CommonConstants.Retain_VMDBInfo> plstVarInfo)
        {
            // A new list is built from the caller's, so adding or removing items in the caller's
            // list later does not change the stored list.
            _projectSettings.RetainVarList = new List<CommonConstants.Retain_VMDBInfo>(plstVarInfo);
            DirtyFlag = true;
        }
        #endregion

        #region Printer
        public void SetPrinterPortSettings(CommonConstants.PrinterPortSettings pPrinterPortSettings, Port pPort)
        {
            List<CommonConstants.PrinterPortSettings> lstSettings = _projectSettings.PrinterPortSettings;
            // Grows the list with default entries until the port index exists. For example, with
            // an empty list and a port whose value is 2, three defaults are added (indices 0, 1
            // and 2), and index 2 is then replaced.
            while (lstSettings.Count <= (int)pPort)
                lstSettings.Add(new CommonConstants.PrinterPortSettings());
            lstSettings[(int)pPort] = pPrinterPortSettings;
            DirtyFlag = true;
        }

        public CommonConstants.PrinterPortSettings GetPrinterPortSettings(Port pPort)
        {
            // A port past the end of the list gets a new default object that is not stored, so
            // changes to it are not saved unless passed back through SetPrinterPortSettings.
            if ((int)pPort < _projectSettings.PrinterPortSettings.Count)
                return _projectSettings.PrinterPortSettings[(int)pPort];
            return new CommonConstants.PrinterPortSettings();
        }
        #endregion

        #region Hardware structure
        private static void SetPortByte(byte[] parrValues, int piPort, byte pbtValue)
        {
            // Ports outside 0 to Length-1 (0 to 7 for the hardware arrays) are ignored without
            // error, so a bad port number leaves the array unchanged.
            if (piPort >= 0 && piPort < parrValues.Length)
                parrValues[piPort] = pbtValue;
        }

        /// <summary>
        /// Stores the PLC type (protocol code) that the unit runs on the given port.
        /// </summary>
        public void SetHardwareStructure(byte pbtPort, byte pbtIBMSerialPLCType)
        {
            // The port byte widens to int for SetPortByte; ports 8 and above are dropped there,
            // but the project is still marked dirty.
            SetPortByte(_projectSettings.HWProtocolOnPort, pbtPort, pbtIBMSerialPLCType);
            DirtyFlag = true;
        }

        public byte GetHWStructProtocolOnPortValue(byte pbtPort)
        {
            // A byte cannot be negative, so only the upper bound is checked. An out-of-range port
            // reads 0, the same as a port never set.
            if (pbtPort < _projectSettings.HWProtocolOnPort.Length)
                return _projectSettings.HWProtocolOnPort[pbtPort];
            return 0;
        }

        /// <summary>
        /// Reserved byte 4 of the hardware structure: the byte/int format of COM4 (the fourth
        /// port entry), which the unit keeps there.
        /// </summary>
        public byte GetHW_Reserved4_ByteValue()
        {
            // Reads the fixed index 4 of HWByteFormat, the entry SetByteFormatPort4 writes.
            return _projectSettings.HWByteFormat[4];
        }

        /// <summary>
        /// None of the float or byte format setters marks the project dirty, unlike
        /// SetHardwareStructure.
        /// </summary>
        public void SetFloatFormatPort1(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWFloatFormat, 1, pbtHighWordLowWord);
        }

        public void SetFloatFormatPort2(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWFloatFormat, 2, pbtHighWordLowWord);
        }

        public void SetFloatFormatPort4(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWFloatFormat, 4, pbtHighWordLowWord);
        }

        /// <summary>
        /// The 8-byte float format has its own array, written at the same port indices 1, 2 and 4
        /// as the 4-byte one.
        /// </summary>
        public void SetFloatFormatfor8bytePort1(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWFloatFormat8Byte, 1, pbtHighWordLowWord);
        }

        public void SetFloatFormatfor8bytePort2(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWFloatFormat8Byte, 2, pbtHighWordLowWord);
        }

        public void SetFloatFormatfor8bytePort4(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWFloatFormat8Byte, 4, pbtHighWordLowWord);
        }

        public void SetByteFormatPort1(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWByteFormat, 1, pbtHighWordLowWord);
        }

        public void SetByteFormatPort2(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWByteFormat, 2, pbtHighWordLowWord);
        }

        public void SetByteFormatPort4(byte pbtHighWordLowWord)
        {
            SetPortByte(_projectSettings.HWByteFormat, 4, pbtHighWordLowWord);
        }

        public void SetHWStructureSpecialPLCInfo(List<byte> plstSpecialPLCInfo)
        {
            // A new list is stored so that later changes to the caller's list do not reach the
            // settings.
            _projectSettings.HWSpecialPLCInfo = new List<byte>(plstSpecialPLCInfo);
            DirtyFlag = true;
        }

        public List<byte> GetHWStructureSpecialPLCInfo()
        {
            // Returns a new list: editing it changes nothing until it is passed back to the
            // setter.
            return new List<byte>(_projectSettings.HWSpecialPLCInfo);
        }

        public void SetHWStructureSpecialPLCInfoCom4(List<byte> plstSpecialPLCInfo)
        {
            _projectSettings.HWSpecialPLCInfoCom4 = new List<byte>(plstSpecialPLCInfo);
            DirtyFlag = true;
        }

        public List<byte> GetHWStructureSpecialPLCInfoCom4()
        {
            // Same copy rule as GetHWStructureSpecialPLCInfo, for the COM4 bytes.
            return new List<byte>(_projectSettings.HWSpecialPLCInfoCom4);
        }

        public void SetAccelerateScanTime(byte pbtAccelerateScanTime)
        {
            _projectSettings.AccelerateScanTime = pbtAccelerateScanTime;
            DirtyFlag = true;
        }

        public bool IsAccelerateScanTime()
        {
            // Any nonzero scan time byte means accelerated scanning is on.
            return _projectSettings.AccelerateScanTime != 0;
        }
        #endregion

        #region Analog and expansion settings
        public bool AnalogInputEnable
        {
            get
            {
                return _projectSettings.AnalogInputEnable;
            }
            set
            {
                // The analog enable setters do not mark the project dirty; the configuration list
                // setters below do.
                _projectSettings.AnalogInputEnable = value;
            }
        }

        public bool AnalogOutputEnable
        {
            get
            {
                return _projectSettings.AnalogOutputEnable;
            }
            set
            {
                _projectSettings.AnalogOutputEnable = value;
            }
        }

        public List<CommonConstants.AnalogInputConfiguration> AnalogInputConfiguration
        {
            get
            {
                // Returns the stored list itself, and the setter stores the given list itself, so
                // later edits to either list change the project without setting DirtyFlag.
                return _projectSettings.AnalogInputConfiguration;
            }
            set
            {
                _projectSettings.AnalogInputConfiguration = value;
                DirtyFlag = true;
            }
        }

        public List<CommonConstants.AnalogOutputConfiguration> AnalogOutputConfiguration
        {
            get
            {
                return _projectSettings.AnalogOutputConfiguration;
            }
            set
            {
                _projectSettings.AnalogOutputConfiguration = value;
                DirtyFlag = true;
            }
        }

        public byte ExpansionModuleType
        {
            get
            {
                return _projectSettings.ExpansionModuleType;
            }
            set
            {
                _projectSettings.ExpansionModuleType = value;
                DirtyFlag = true;
            }
        }

        public void SetExpansioSettingInfo(IOConfigurationSetting pobjExpData, ArrayList parrExpansionInfo)
        {
            _projectSettings.ExpansionSettingInfo = pobjExpData;
            // The header object is stored as given, while the expansion list is stored as a new
            // list.
            _projectSettings.ExpansionInfo = new ArrayList(parrExpansionInfo);
            DirtyFlag = true;
        }

        public void GetExpansioSettingInfo(ref IOConfigurationSetting pobjExpData, ref ArrayList parrExpansionInfo)
        {
            pobjExpData = _projectSettings.ExpansionSettingInfo;
            // Gives the stored setting object and a new list, so removing or adding list items
            // does not touch the stored list.
            parrExpansionInfo = new ArrayList(_projectSettings.ExpansionInfo);
        }

        public void SetExpSlotsChkBox(CommonConstants.ExpansionSlotsCheckBox pobjSlotsCheckbox)
        {
            _projectSettings.ExpansionSlotsCheckBox = pobjSlotsCheckbox;
            DirtyFlag = true;
        }

        public void GetExpSlotsChkBox(ref CommonConstants.ExpansionSlotsCheckBox pobjSlotsCheckbox)
        {
            pobjSlotsCheckbox = _projectSettings.ExpansionSlotsCheckBox;
        }
        #endregion

        #region PLC modules, serial IO, system memory, data monitor
        /// <summary>
        /// Starts the PLC module table afresh: an empty header and no modules.
        /// </summary>
        public void InitPLCModuleInfo()
        {
            // Resets without marking the project dirty.
            _projectSettings.PLCModuleHeaderInfo = new CommonConstants.PlcModuleHeaderInfo();
            _projectSettings.PLCModuleInfo = new ArrayList();
        }

        public void SetPLCModuleInfo(CommonConstants.PlcModuleHeaderInfo pobjHeaderInfo, ArrayList parrModuleInfo)
        {
            _projectSettings.PLCModuleHeaderInfo = pobjHeaderInfo;
            _projectSettings.PLCModuleInfo = new ArrayList(parrModuleInfo);
            DirtyFlag = true;
        }

        public void GetPLCModuleInfo(ref CommonConstants.PlcModuleHeaderInfo pobjHeaderInfo, ref ArrayList parrModuleInfo)
        {
            pobjHeaderInfo = _projectSettings.PLCModuleHeaderInfo;
            parrModuleInfo = new ArrayList(_projectSettings.PLCModuleInfo);
        }

        /// <summary>
        /// Starts the serial IO table of the given type afresh.
        /// </summary>
        public void InitSerialIOInfo(int piType)
        {
            // Adds or replaces only the entry for this type; the tables of other types are kept.
            _projectSettings.SerialIOHeaderInfo[piType] = new CommonConstants.PlcModuleHeaderInfo();
            _projectSettings.SerialIOModuleInfo[piType] = new ArrayList();
        }

        public void SetSerialIOInfo(int piType, CommonConstants.PlcModuleHeaderInfo pobjHeaderInfo, ArrayList parrModuleInfo)
        {
            _projectSettings.SerialIOHeaderInfo[piType] = pobjHeaderInfo;
            _projectSettings.SerialIOModuleInfo[piType] = new ArrayList(parrModuleInfo);
            DirtyFlag = true;
        }

        public void GetSerialIOInfo(int piType, ref CommonConstants.PlcModuleHeaderInfo pobjHeaderInfo, ref ArrayList parrModuleInfo)
        {
            CommonConstants.PlcModuleHeaderInfo objHeader;
            ArrayList arrModules;
            // A type with no entry gets a new empty header and an empty list. Nothing is added to
            // the maps, so reading never creates entries.
            if (_projectSettings.SerialIOHeaderInfo.TryGetValue(piType, out objHeader))
                pobjHeaderInfo = objHeader;
            else
                pobjHeaderInfo = new CommonConstants.PlcModuleHeaderInfo();
            if (_projectSettings.SerialIOModuleInfo.TryGetValue(piType, out arrModules))
                parrModuleInfo = new ArrayList(arrModules);
            else
                parrModuleInfo = new ArrayList();
        }

        public void InitSystemMemoryData()
        {
            // Clears without marking the project dirty, like InitPLCModuleInfo.
            _projectSettings.SystemMemoryData = new ArrayList();
        }

        public void SetSystemMemoryData(ArrayList parrListData)
        {
            _projectSettings.SystemMemoryData = new ArrayList(parrListData);
            DirtyFlag = true;
        }

        public ArrayList GetSystemMemoryData()
        {
            // Returns a new list; changes must go back through SetSystemMemoryData to be kept.
            return new ArrayList(_projectSettings.SystemMemoryData);
        }

        /// <summary>
        /// The data monitor blocks (DmBlockInfo).
        /// </summary>
        public void SetDataMonitorList(ArrayList parrDataMonitorList)
        {
            _projectSettings.DataMonitorList = new ArrayList(parrDataMonitorList);
            DirtyFlag = true;
        }

        public ArrayList GetDataMonitorList()
        {
            // Not copied, unlike GetSystemMemoryData: the caller gets the stored list.
            return _projectSettings.DataMonitorList;
        }

        /// <summary>
        /// The data monitor variables (DmTagInfo).
        /// </summary>
        public void SetDataMonitorInfo(ArrayList parrDataMonitorInfo)
        {
            _projectSettings.DataMonitorInfo = new ArrayList(parrDataMonitorInfo);
            DirtyFlag = true;
        }

        public ArrayList GetDataMonitorInfo()
        {
            return _projectSettings.DataMonitorInfo;
        }

        /// <summary>
        /// Renames a variable in the data monitor list; true when one was renamed.
        /// </summary>
        public bool Replace_DataMonitor_VarName(string pstrOldName, string pstrNewName)
        {
            bool blReplaced = false;
            // Every matching item is renamed, not only the first. Items that are not DmTagInfo are
            // skipped, because the as cast yields null for them.
            foreach (object objItem in _projectSettings.DataMonitorInfo)
            {
                DmTagInfo objTag = objItem as DmTagInfo;
                // The == comparison is exact and case-sensitive, so "Tag1" does not match "tag1".
                if (objTag != null && objTag.strTagAddress == pstrOldName)
                {
                    objTag.strTagAddress = pstrNewName;
                    blReplaced = true;
                }
            }
            // The project is marked dirty only when at least one item changed, so a name that is
            // not found leaves DirtyFlag as it was.
            if (blReplaced)
                DirtyFlag = true;
            return blReplaced;
        }

        /// <summary>
        /// Changes the type of a data monitor variable; true when one was changed.
        /// </summary>
        public bool Replace_DataMonitor_VarType(string pstrVarName, string pstrNewType)
        {
            bool blReplaced = false;
            foreach (object objItem in _projectSettings.DataMonitorInfo)
            {
                DmTagInfo objTag = objItem as DmTagInfo;
                // An item whose type already equals the new one does not count. For example,
                // setting "INT" on a variable that is already "INT" returns false and leaves
                // DirtyFlag unchanged.
                if (objTag != null && objTag.strTagAddress == pstrVarName && objTag.strType != pstrNewType)
                {
                    objTag.strType = pstrNewType;
                    blReplaced = true;
                }
            }
            if (blReplaced)
                DirtyFlag = true;
            return blReplaced;
        }
        #endregion
    }
}
