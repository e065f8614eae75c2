/*
 * Creates the two SQLite databases, FPSQLDB.sqlite and memdb.db, that this partial class writes
 * into, and holds the shared state for that work. SqliteConnectionOpen puts fresh copies of
 * template databases from AppDB into a per-product folder under the application path, and then
 * opens a connection to each file in a field. The project, global and power tag tables come in
 * through the Set methods and are kept by reference. Fixed lists of expansion register addresses
 * are built into fields. FetchExpansionAddress needs ExpansionTagsAddress to have run,
 * TagDataTable to be loaded and m_dbConnection to be open before it inserts the matching tags into
 * ExpansionTags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ExpansionConfiguration;

namespace ClassList
{
    public partial class SqliteConvert
    {

        #region Constants

        /// <summary>
        /// IEC data type codes. The numbering has gaps (6, 9 to 11, 13 to 15 and others have no
        /// constant), so a code cannot be worked out from its position in this list.
        /// </summary>
        private const byte IEC_BOOL = (1); //BOOLEAN
        private const byte IEC_SINT = (2); //short integer
        private const byte IEC_DINT = (3); //(32 bit) integer
        private const byte IEC_LINT = (4); //long integer
        private const byte IEC_REAL = (5); //real
        private const byte IEC_TIME = (7); //time
        private const byte IEC_STRING = (8); //string
        private const byte IEC_INT = (12); //(16 bit) integer
        private const byte IEC_BYTE = (16); //byte
        private const byte IEC_WORD = (17); //(16 bit) unsigned integer
        private const byte IEC_DWORD = (18); //(32 bit) unsigned integer
        private const byte IEC_USINT = (26); //short unsigned integer
        private const byte IEC_UINT = (27); //(16 bit) unsigned integer
        private const byte IEC_UDINT = (28); //(32 bit) unsigned integer

        /// <summary>
        /// Shape type codes, declared as ushort unlike the byte IEC codes. Their values are sparse
        /// and not in order, and some (7, 8, 16) also occur among the IEC codes, so a bare number
        /// does not show which set it belongs to.
        /// </summary>
        private const ushort FS_DATA_ENTRY = 3;
        private const ushort FS_DISPLAY_DATA = 5;
        private const ushort FS_TEXTWIZARD = 41;
        private const ushort FS_BTNWIZARD = 61;
        private const ushort FS_PICTURE = 96;
        private const ushort FS_WORDBTNWIZARD = 63;
        private const ushort FS_BITDATA_DISPLAY = 4;
        private const ushort FS_BITDATA_ENTRY = 2;
        private const ushort FS_Text_Property = 6;
        private const ushort FS_Custom_Ketpad = 95;
        private const ushort FS_Static_Line = 13;
        private const ushort FS_Static_Rect = 10;
        private const ushort FS_BARGRAPH = 21;
        private const ushort FS_Analog_Meter = 65;
        private const ushort FS_Trend = 68;
        private const ushort FS_Hist_Trend = 69;
        private const ushort FS_Alarm = 16;
        private const ushort FS_SLIDER = 100;
        private const ushort FS_COMBOBOX = 101;
        private const ushort FS_CHECKBOX = 102;
        private const ushort FS_DTPICKER = 103;
        private const ushort FS_TIME = 7;
        private const ushort FS_DATE = 8;
        private const ushort FS_XYPLOT = 97;
        private const ushort FS_EMAILLOG = 106;
        private const ushort FS_ADV_AnalogMeter = 107;
        private const ushort FS_ADVANED_BARGRAPH = 108;
        private const ushort FS_SCALE = 109;

        private const ushort Global_TaskCode = 1;
        private const ushort Power_TaskCode = 0;

        /// <summary>
        /// Connection to the main database file. SqliteConnectionOpen or TempleteCreation opens it,
        /// and FetchExpansionAddress runs its INSERT on it, so one of the opening methods must run
        /// first.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection m_dbConnection;
        /// <summary>
        /// Second connection, to memdb.db. It is opened in the same methods and with the same
        /// connection-string options as m_dbConnection.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection memdbConnection;

        #endregion

        private byte HwDataInfoForNode = 0;
        private Dictionary<int, int> dictShapeIDs = new Dictionary<int, int>();

        public int RecipeUsed = 0;
        private string DEFAULT_PATH = string.Empty;
        private DataSet xmlScreenHeaderDataSet;
        private DataSet dsLogger;
        private DataTable TagDataTable;
        private DataTable NodeDataTable;
        private DataTable Tag_Table;
        private DataTable _Fonttable;
        private DataTable HardwareInfo;
        public bool _istagApresentForArray = false;
        private DataTable EmailGroup_Table;
        private List<int> AlarmusedTags = new List<int>();
        private List<int> LoggerTag = new List<int>();
        private List<LogicStruct> Logstr = new List<LogicStruct>();
        //ScreenNO
        private List<int> _ScrnnoList = new List<int>();

        private List<int> Prev_TagID;
        private List<int> pData_TagID;
        private List<string> imglist;
        private List<string> _imglist_XPlot;
        private List<string> _imglist_WizText;

        /// <summary>
        /// Has no initializer. FetchSystemStatusTagAddress calls Add on it, so it must be assigned
        /// a dictionary before that call.
        /// </summary>
        private Dictionary<string, string> dictSysTagAddr;
        /// <summary>
        /// Starts empty for the parameterless constructor. The three-argument constructor replaces
        /// it with the caller's own dictionary, so changes made on either side are visible to both.
        /// </summary>
        private Dictionary<int, double> _OffsetAddr = new Dictionary<int, double>();
        private Dictionary<uint, double> dictTagOffset = new Dictionary<uint, double>();
        private List<uint> uiReconnectTagList = new List<uint>();
        private List<int> checkServerTag = new List<int>();

        private Dictionary<uint, ArrayList> ArrayTagStructure = new Dictionary<uint, ArrayList>();

        private int iButtonStateID;
        private int iTextID;
        private int iFontID;
        private int DataTagID;
        private int ControlTagID;
        private int FeedbackTagID;
        private int FlashTagid = 0;
        private int LaguageTagID = -1;
        private int Popup_screen_TagID = -1;
        private int Popup_Trigger_TagID = -1;
        private int Forced_Buzzer_Control_TagID = -1;
        // 0 (no tag) rather than -1: the screen-change tasks store it unsigned as their A tag.
        private int TriggerTagID = 0;
        private int ScreenSaverTagID = -1;
        private ushort _logtype = 0;

        private ushort Borderindx;
        private string isTransparent = "False";
        private int USBStausTagID = -1;
        private int SDTagID = -1;
        private int ExportTagID = -1;
        private int FTPEnable = 0;
        private int m_BarcodeStatus = 0;
        private int EmailControlBitTagID = -1;
        private bool m_ScrnDef = false;
        private bool m_GrpDef = false;
        private bool bSlave = false;
        private bool Scrnlang = false;
        private int iQos = 0;
        private int iPublishorSubscribe = 0;
        private byte PLCFloatformat = 0;
        private byte PLCIntFormat = 0;
        private byte PLCDIntFormat = 0;
        private byte PLCLongFloatformat = 0;
        private byte PLCEthernetPort3 = 0;
        /// <summary>
        /// Filled by ExpansionTags and null until that method runs.
        /// </summary>
        private List<string> ExepansionTags;
        private List<string> TotalExpansionIOWizardTags;
        private List<string> TotalFL_ExpansionIOWizardTags;
        /// <summary>
        /// Filled by ExpansionTagsAddress. FetchExpansionAddress loops over it, so calling that
        /// first gives a NullReferenceException.
        /// </summary>
        private List<string> TagsAddrExp;
        private List<string> Email_tagsList;

        private StringBuilder ScrnTagmap = new StringBuilder();
        private StringBuilder RDBTagmap = new StringBuilder();
        private StringBuilder TagDtpval = new StringBuilder();
        private StringBuilder WebScrnTag = new StringBuilder();

        //Screen Tables and Objects
        private StringBuilder txtbuild = new StringBuilder();
        private StringBuilder txtval = new StringBuilder();
        private StringBuilder strBuilderTextWiz = new StringBuilder();
        private StringBuilder picobjbuilder = new StringBuilder();
        private StringBuilder Dispdatabuilder = new StringBuilder();
        private StringBuilder StaticObjbuilder = new StringBuilder();
        private StringBuilder msgdata = new StringBuilder();
        private StringBuilder bargraphbuilder = new StringBuilder();
        private StringBuilder trendbuilder = new StringBuilder();
        private StringBuilder labelbuilder = new StringBuilder();
        private StringBuilder trendTags = new StringBuilder();
        private StringBuilder HistrendGroupColmnSet = new StringBuilder();
        private StringBuilder Almbuilder = new StringBuilder();
        private StringBuilder AlmButtonbld = new StringBuilder();
        private StringBuilder alminfoval = new StringBuilder();
        private StringBuilder xyplotbuilder = new StringBuilder();
        private StringBuilder xyplotImage = new StringBuilder();
        private StringBuilder xylineval = new StringBuilder();
        private StringBuilder pointval = new StringBuilder();
        private StringBuilder bitbuttonpro = new StringBuilder();
        private StringBuilder Prjtskval = new StringBuilder();
        private StringBuilder btntskval = new StringBuilder();
        private StringBuilder LogicTags = new StringBuilder();
        private StringBuilder Meterobj = new StringBuilder();
        private StringBuilder MeterPatch = new StringBuilder();
        private StringBuilder AdvanceAnalogMeterobj = new StringBuilder();
        private StringBuilder AdvanceAnalogMeterPatch = new StringBuilder();
        private StringBuilder Advancedbargraphbuilder = new StringBuilder();
        private StringBuilder AdvanceBargraphPatch = new StringBuilder();
        private StringBuilder ScaleObj = new StringBuilder();
        private StringBuilder TimeVal = new StringBuilder();
        private StringBuilder webscrnbuilder = new StringBuilder();
        private StringBuilder ErrorMsgbuilder = new StringBuilder();
        private StringBuilder clrAnimation = new StringBuilder();
        private StringBuilder VisbAnimation = new StringBuilder();
        private StringBuilder flashval = new StringBuilder();
        private StringBuilder retentiveTag = new StringBuilder();
        private StringBuilder strArrayTagData = new StringBuilder();
        private StringBuilder ftpClientbuilder = new StringBuilder();
        private StringBuilder mqttConfigbuilder = new StringBuilder();
        private StringBuilder strArraySMem = new StringBuilder();
        private StringBuilder strPLCArraySMem = new StringBuilder();
        private List<stPLCArrayData> lstPLCArrayTags = new List<stPLCArrayData>();
        private List<stPLCArrayData> lstInternalArrayTags = new List<stPLCArrayData>();
        private StringBuilder EmailConfigbuilder = new StringBuilder();
        private StringBuilder EmailContactbuilder = new StringBuilder();

        /// <summary>
        /// Project-scope tag tables, replaced as a whole by SetTagTableData. They start as empty
        /// lists, so reading them before that call sees no rows rather than null.
        /// </summary>
        List<BRTable> lstBRTable = new List<BRTable>();
        List<RPTable> lstRPTable = new List<RPTable>();
        List<FLTable> lstFLTable = new List<FLTable>();

        /// <summary>
        /// Global-scope tag tables, replaced as a whole by SetGlobalTagTableData.
        /// </summary>
        List<BRTable> gblBRTable = new List<BRTable>();
        List<RPTable> gblRPTable = new List<RPTable>();
        List<FLTable> gblFLTable = new List<FLTable>();

        /// <summary>
        /// Power-scope tag tables, replaced as a whole by SetPowerTagTableData.
        /// </summary>
        List<BRTable> pwrBRTable = new List<BRTable>();
        List<RPTable> pwrRPTable = new List<RPTable>();
        List<FLTable> pwrFLTable = new List<FLTable>();

        private IOConfigurationSetting _objExpSettingInfo;
        private ArrayList _objExpansionInfo = new ArrayList();
        private CommonConstants.ExpansionSlotsCheckBox _objEXpSlotChkBox = new CommonConstants.ExpansionSlotsCheckBox();

        bool DownloadExpConfiguration = false;

        /// <summary>
        /// Keeps the project path, the offset dictionary and the expansion list as references to
        /// the caller's objects, not copies. The two array-tag lists are set again to new empty
        /// lists here.
        /// </summary>
        public SqliteConvert(string _Projectpath, Dictionary<int, double> _GetOffset, ArrayList _pobjExpansionInfo)
        {
            DEFAULT_PATH = _Projectpath;
            _OffsetAddr = _GetOffset;
            _objExpansionInfo = _pobjExpansionInfo;
            lstPLCArrayTags = new List<stPLCArrayData>();
            lstInternalArrayTags = new List<stPLCArrayData>();
        }
        /// <summary>
        /// Leaves every field at its initializer, so DEFAULT_PATH stays empty and _objExpansionInfo
        /// stays an empty ArrayList.
        /// </summary>
        public SqliteConvert()
        {


        }

        /// <summary>
        /// Stores the three lists by reference, so later changes the caller makes to them are seen
        /// here. A null argument replaces the empty default with null.
        /// </summary>
        public void SetTagTableData(List<BRTable> plstBRTable, List<RPTable> plstRPTable, List<FLTable> plstFLTable)
        {
            lstBRTable = plstBRTable;
            lstRPTable = plstRPTable;
            lstFLTable = plstFLTable;
        }

        /// <summary>
        /// Same reference semantics as SetTagTableData, for the global tables.
        /// </summary>
        public void SetGlobalTagTableData(List<BRTable> plstBRTable, List<RPTable> plstRPTable, List<FLTable> pGBlFLTable)
        {
            gblBRTable = plstBRTable;
            gblRPTable = plstRPTable;
            gblFLTable = pGBlFLTable;
        }

        /// <summary>
        /// Same reference semantics as SetTagTableData, for the power tables.
        /// </summary>
        public void SetPowerTagTableData(List<BRTable> plstBRTable, List<RPTable> plstRPTable, List<FLTable> plstFLTable)
        {
            pwrBRTable = plstBRTable;
            pwrRPTable = plstRPTable;
            pwrFLTable = plstFLTable;
        }        

        public void SqliteConnectionOpen()
        {

            // Per-product folder under the application path. Both database files live here and are
            // replaced on every call.
            string strProjectFilePath = CommonConstants.ApplicationPath + @"\" + ClassList.CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
            string strDBFile = strProjectFilePath + @"\FPSQLDB.sqlite";
            string strMemDBFile = strProjectFilePath + @"\memdb.db";
            // CreateDirectory does nothing when the folder already exists, so repeated calls reach
            // the file checks below.
            Directory.CreateDirectory(strProjectFilePath);

            // When both files exist they are deleted and copied again from the templates, so every
            // call starts from the template contents.
            if ((File.Exists(strDBFile)) && (File.Exists(strMemDBFile)))
            {
                // Forces finalization of unreferenced connection objects so they release their
                // file handles before File.Delete runs. A file that is still open would make the
                // delete throw.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Only the reference is cleared. Close or Dispose is not called on the old
                // connection.
                m_dbConnection = null;
                File.Delete(strDBFile);
                File.Delete(strMemDBFile);

                // The destinations were just deleted, so File.Copy without overwrite can create
                // them.
                File.Copy(GetTemplateDB("FPSQLDB.sqlite"), strDBFile);
                File.Copy(GetTemplateDB("memdb.db"), strMemDBFile);

                string myPath = strDBFile;

                // The path is quoted inside Data Source so that spaces in the folder name stay
                // part of the path.
                m_dbConnection = new System.Data.SQLite.SQLiteConnection("Data Source='" + myPath + "';Version=3;New=True;Compress=True;");

                System.Uri uri = new Uri(myPath);
                // For a UNC (network share) path, the connection string is parsed by the
                // framework's parser instead of the library's own.
                if (uri.IsUnc)
                {
                    m_dbConnection.ParseViaFramework = true;
                }
                m_dbConnection.Open();

                // memdb.db gets its own connection with the same options and the same UNC
                // handling.
                memdbConnection = new System.Data.SQLite.SQLiteConnection("Data Source='" + strMemDBFile + "';Version=3;New=True;Compress=True;");

                System.Uri memuri = new Uri(strMemDBFile);
                if (memuri.IsUnc)
                {
                    memdbConnection.ParseViaFramework = true;
                }
                memdbConnection.Open();
            }
            else
            {
                // Reached when either file is missing. File.Copy here does not overwrite, so this
                // branch needs both targets to be absent, and a single leftover file makes the
                // copy onto it throw IOException.
                File.Copy(GetTemplateDB("FPSQLDB.sqlite"), strDBFile);
                File.Copy(GetTemplateDB("memdb.db"), strMemDBFile);

                // Same opening steps as the branch above, without the collection and delete.
                m_dbConnection = new System.Data.SQLite.SQLiteConnection("Data Source='" + strDBFile + "';Version=3;New=True;Compress=True;");
                System.Uri uri = new Uri(strDBFile);
                if (uri.IsUnc)
                {
                    m_dbConnection.ParseViaFramework = true;
                }
                m_dbConnection.Open();

                memdbConnection = new System.Data.SQLite.SQLiteConnection("Data Source='" + strMemDBFile + "';Version=3;New=True;Compress=True;");
                System.Uri memuri = new Uri(strMemDBFile);
                if (memuri.IsUnc)
                {
                    memdbConnection.ParseViaFramework = true;
                }
                memdbConnection.Open();
            }
        }

        /// <summary>
        /// Template database of the AppDB folder in the working directory. The program ships it;
        /// when it is missing it is made from the schema script shipped beside it
        /// (AppDB\FPSQLDB.sql for FPSQLDB.sqlite, AppDB\memdb.sql for memdb.db).
        /// </summary>
        private static string GetTemplateDB(string pstrFile)
        {
            // The path is relative, so it resolves against the current working directory, not the
            // application path used by SqliteConnectionOpen. For example, "FPSQLDB.sqlite" gives
            // AppDB\FPSQLDB.sqlite.
            string strTemplate = Path.Combine("AppDB", pstrFile);
            // Only existence is checked. An existing file is returned as is, whatever it contains.
            if (!File.Exists(strTemplate))
            {
                // CreateFile makes an empty database file, and the script run next supplies its
                // schema.
                System.Data.SQLite.SQLiteConnection.CreateFile(strTemplate);
                using (System.Data.SQLite.SQLiteConnection objConnection = new System.Data.SQLite.SQLiteConnection("Data Source='" + strTemplate + "';Version=3;"))
                {
                    objConnection.Open();
                    // The whole script text goes into one command, and ExecuteNonQuery runs its
                    // statements in sequence. The AppDB folder must already exist for both the
                    // file creation and the script read.
                    using (System.Data.SQLite.SQLiteCommand objCommand = new System.Data.SQLite.SQLiteCommand(File.ReadAllText(Path.Combine("AppDB", Path.GetFileNameWithoutExtension(pstrFile) + ".sql")), objConnection))
                        objCommand.ExecuteNonQuery();
                }
            }
            // Returns the relative path, which File.Copy in SqliteConnectionOpen resolves against
            // the same working directory.
            return strTemplate;
        }

        /// <summary>
        /// Creates both databases as new files in the working directory, with no template and no
        /// product folder, opens them into the shared connection fields, and then calls
        /// Prepare_Create_Query on those open connections.
        /// </summary>
        private void TempleteCreation()
        {
            System.Data.SQLite.SQLiteConnection.CreateFile("FPSQLDB.sqlite");

            m_dbConnection = new System.Data.SQLite.SQLiteConnection("Data Source=FPSQLDB.sqlite;Version=3;New=True;Compress=True;");
            m_dbConnection.Open();

            System.Data.SQLite.SQLiteConnection.CreateFile("memdb.db");
            memdbConnection = new System.Data.SQLite.SQLiteConnection("Data Source=memdb.db;Version=3;New=True;Compress=True;");
            memdbConnection.Open();

            Prepare_Create_Query();
        }

        /// <summary>
        /// Fills dictSysTagAddr in both directions. The first six entries map status names to
        /// addresses. Only SW0003_00 and SW0003_01 get a reverse entry, and SW0002 and S00043
        /// appear only as address-to-name keys. Add throws ArgumentException on a repeated key, so
        /// a second call on the same dictionary fails.
        /// </summary>
        private void FetchSystemStatusTagAddress()
        {
            dictSysTagAddr.Add("Logger_memory_full_status", "SW0003_00");
            dictSysTagAddr.Add("Logger_memory_clear_status", "SW0003_01");
            dictSysTagAddr.Add("RTC_status", "SW0003_02");
            dictSysTagAddr.Add("COM_1_status", "SW0003_14");
            dictSysTagAddr.Add("COM_2_status", "SW0003_15");
            dictSysTagAddr.Add("COM_3_status", "SW0003_13");

            // Reverse entries. Lookup by address works only for the four keys listed here.
            dictSysTagAddr.Add("SW0003_00", "Logger_memory_full_status");
            dictSysTagAddr.Add("SW0003_01", "Logger_memory_clear_status");
            dictSysTagAddr.Add("SW0002", "Logger_memory_usage");
            dictSysTagAddr.Add("S00043", "Logged_Data_Clear_Bit");
        }

        /// <summary>
        /// Finds the TagDataTable rows whose NAddr is one of the fixed expansion addresses and
        /// writes them to ExpansionTags with a single multi-row INSERT.
        /// </summary>
        private void FetchExpansionAddress()
        {
            StringBuilder dsb = new StringBuilder();
            for (int i = 0; i < TagsAddrExp.Count; i++)
            {
                string Addr = TagsAddrExp[i];
                // Exact match on NAddr. An address can match several rows, each becoming its own
                // tuple, or match none and add nothing.
                DataRow[] dr = TagDataTable.Select("NAddr = '" + Addr + "'");
                foreach (DataRow drTagID in dr)
                {
                    int TagAddr;
                    TagAddr = Convert.ToInt32(drTagID["TagID"]);
                    string address;
                    address = drTagID["NAddr"].ToString();
                    int TagSize;
                    // NoOfBytes is converted to ushort, so a negative value or one above 65535
                    // throws OverflowException.
                    TagSize = Convert.ToUInt16(drTagID["NoOfBytes"]);
                    // Each tuple ends with a comma. For example, TagID 5, address XW0100 and 2
                    // bytes give ('5','XW0100','2'), with every value sent as quoted text.
                    dsb.Append("('" + TagAddr + "','" + address + "','" + TagSize + "'),");
                }
            }
            // With no matching rows nothing is written, which avoids an INSERT with an empty
            // VALUES list.
            if (dsb.Length > 0)
            {
                // Drops the comma after the last tuple so the VALUES list is valid SQL.
                dsb = dsb.Remove(dsb.Length - 1, 1);
                string sql = "INSERT INTO ExpansionTags (TagID,TagAddress,Size) values " + dsb;
                System.Data.SQLite.SQLiteCommand oldcmd = new System.Data.SQLite.SQLiteCommand(sql, m_dbConnection);
                oldcmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets TagsAddrExp to a new list of fixed addresses. FetchExpansionAddress walks this list
        /// in order, so this order is the order in which rows are inserted.
        /// </summary>
        private void ExpansionTagsAddress()
        {
            TagsAddrExp = new List<string>();
            TagsAddrExp.Clear();
            // After XW0101 the XW addresses step by two, so XW0102, XW0104 and so on are not
            // looked up.
            TagsAddrExp.Add("XW0100");
            TagsAddrExp.Add("XW0101");
            TagsAddrExp.Add("XW0103");
            TagsAddrExp.Add("XW0105");
            TagsAddrExp.Add("XW0107");
            TagsAddrExp.Add("XW0109");
            TagsAddrExp.Add("XW0111");
            TagsAddrExp.Add("XW0113");
            TagsAddrExp.Add("XW0115");

            TagsAddrExp.Add("YW0100");
            TagsAddrExp.Add("YW0101");
            TagsAddrExp.Add("YW0102");
            TagsAddrExp.Add("YW0103");
            TagsAddrExp.Add("YW0104");
            TagsAddrExp.Add("YW0105");
            TagsAddrExp.Add("YW0106");
            TagsAddrExp.Add("YW0107");
            TagsAddrExp.Add("YW0108");

            // MW0100 to MW0113 are consecutive. The list then steps by two through MW0115 to
            // MW0123 and MW0124 to MW0134, and is consecutive again from MW0135 to MW0164.
            TagsAddrExp.Add("MW0100");
            TagsAddrExp.Add("MW0101");
            TagsAddrExp.Add("MW0102");
            TagsAddrExp.Add("MW0103");
            TagsAddrExp.Add("MW0104");
            TagsAddrExp.Add("MW0105");
            TagsAddrExp.Add("MW0106");
            TagsAddrExp.Add("MW0107");
            TagsAddrExp.Add("MW0108");
            TagsAddrExp.Add("MW0109");
            TagsAddrExp.Add("MW0110");
            TagsAddrExp.Add("MW0111");
            TagsAddrExp.Add("MW0112");
            TagsAddrExp.Add("MW0113");
            TagsAddrExp.Add("MW0115");
            TagsAddrExp.Add("MW0117");
            TagsAddrExp.Add("MW0119");
            TagsAddrExp.Add("MW0121");
            TagsAddrExp.Add("MW0123");
            TagsAddrExp.Add("MW0124");
            TagsAddrExp.Add("MW0126");
            TagsAddrExp.Add("MW0128");
            TagsAddrExp.Add("MW0130");
            TagsAddrExp.Add("MW0132");
            TagsAddrExp.Add("MW0134");
            TagsAddrExp.Add("MW0135");
            TagsAddrExp.Add("MW0136");
            TagsAddrExp.Add("MW0137");
            TagsAddrExp.Add("MW0138");
            TagsAddrExp.Add("MW0139");
            TagsAddrExp.Add("MW0140");
            TagsAddrExp.Add("MW0141");
            TagsAddrExp.Add("MW0142");
            TagsAddrExp.Add("MW0143");
            TagsAddrExp.Add("MW0144");
            TagsAddrExp.Add("MW0145");
            TagsAddrExp.Add("MW0146");
            TagsAddrExp.Add("MW0147");
            TagsAddrExp.Add("MW0148");
            TagsAddrExp.Add("MW0149");
            TagsAddrExp.Add("MW0150");
            TagsAddrExp.Add("MW0151");
            TagsAddrExp.Add("MW0152");
            TagsAddrExp.Add("MW0153");
            TagsAddrExp.Add("MW0154");
            TagsAddrExp.Add("MW0155");
            TagsAddrExp.Add("MW0156");
            TagsAddrExp.Add("MW0157");
            TagsAddrExp.Add("MW0158");
            TagsAddrExp.Add("MW0159");
            TagsAddrExp.Add("MW0160");
            TagsAddrExp.Add("MW0161");
            TagsAddrExp.Add("MW0162");
            TagsAddrExp.Add("MW0163");
            TagsAddrExp.Add("MW0164");
        }

        /// <summary>
        /// Builds ExepansionTags, a wider fixed list than TagsAddrExp. Its MW0100 to MW0164 range
        /// has no gaps, and it also holds MW1796 to MW1811, ZW addresses, and X01001 to X01016 and
        /// Y01001 to Y01016.
        /// </summary>
        private void ExpansionTags()
        {
            ExepansionTags = new List<string>();
            ExepansionTags.Clear();
            ExepansionTags.Add("MW1796");
            ExepansionTags.Add("MW1797");
            ExepansionTags.Add("MW1798");
            ExepansionTags.Add("MW1799");
            ExepansionTags.Add("MW1800");
            ExepansionTags.Add("MW1801");
            ExepansionTags.Add("MW1802");
            ExepansionTags.Add("MW1803");
            ExepansionTags.Add("MW1804");
            ExepansionTags.Add("MW1805");
            ExepansionTags.Add("MW1806");
            ExepansionTags.Add("MW1807");
            ExepansionTags.Add("MW1808");
            ExepansionTags.Add("MW1809");
            ExepansionTags.Add("MW1810");
            ExepansionTags.Add("MW1811");
            // Appends the decimal value of i, so 92 gives ZW0192 and 175 gives ZW01175. A byte
            // counter is enough because 175 stays below 255.
            for (byte i = 92; i <= 175; i++)
            {
                string name = "ZW01" + i;
                ExepansionTags.Add(name);
            }
            // ZW0100 to ZW0102 are added after the loop, so they follow the looped ZW entries in
            // list order.
            ExepansionTags.Add("ZW0100");
            ExepansionTags.Add("ZW0101");
            ExepansionTags.Add("ZW0102");

            // Same XW addresses, with the same gaps, as in TagsAddrExp.
            ExepansionTags.Add("XW0100");
            ExepansionTags.Add("XW0101");
            ExepansionTags.Add("XW0103");
            ExepansionTags.Add("XW0105");
            ExepansionTags.Add("XW0107");
            ExepansionTags.Add("XW0109");
            ExepansionTags.Add("XW0111");
            ExepansionTags.Add("XW0113");
            ExepansionTags.Add("XW0115");

            ExepansionTags.Add("YW0100");
            ExepansionTags.Add("YW0101");
            ExepansionTags.Add("YW0102");
            ExepansionTags.Add("YW0103");
            ExepansionTags.Add("YW0104");
            ExepansionTags.Add("YW0105");
            ExepansionTags.Add("YW0106");
            ExepansionTags.Add("YW0107");
            ExepansionTags.Add("YW0108");

            ExepansionTags.Add("MW0100");
            ExepansionTags.Add("MW0101");
            ExepansionTags.Add("MW0102");
            ExepansionTags.Add("MW0103");
            ExepansionTags.Add("MW0104");
            ExepansionTags.Add("MW0105");
            ExepansionTags.Add("MW0106");
            ExepansionTags.Add("MW0107");
            ExepansionTags.Add("MW0108");
            ExepansionTags.Add("MW0109");
            ExepansionTags.Add("MW0110");
            // Same concatenation as above: 11 gives MW0111 and 64 gives MW0164, continuing MW0100
            // to MW0110 without a gap.
            for (byte i = 11; i <= 64; i++)
            {
                string name = "MW01" + i;
                ExepansionTags.Add(name);
            }
            // Sixteen consecutive X entries, followed by sixteen matching Y entries.
            ExepansionTags.Add("X01001");
            ExepansionTags.Add("X01002");
            ExepansionTags.Add("X01003");
            ExepansionTags.Add("X01004");
            ExepansionTags.Add("X01005");
            ExepansionTags.Add("X01006");
            ExepansionTags.Add("X01007");
            ExepansionTags.Add("X01008");
            ExepansionTags.Add("X01009");
            ExepansionTags.Add("X01010");
            ExepansionTags.Add("X01011");
            ExepansionTags.Add("X01012");
            ExepansionTags.Add("X01013");
            ExepansionTags.Add("X01014");
            ExepansionTags.Add("X01015");
            ExepansionTags.Add("X01016");

            ExepansionTags.Add("Y01001");
            ExepansionTags.Add("Y01002");
            ExepansionTags.Add("Y01003");
            ExepansionTags.Add("Y01004");
            ExepansionTags.Add("Y01005");
            ExepansionTags.Add("Y01006");
            ExepansionTags.Add("Y01007");
            ExepansionTags.Add("Y01008");
            ExepansionTags.Add("Y01009");
            ExepansionTags.Add("Y01010");
            ExepansionTags.Add("Y01011");
            ExepansionTags.Add("Y01012");
            ExepansionTags.Add("Y01013");
            ExepansionTags.Add("Y01014");
            ExepansionTags.Add("Y01015");
            ExepansionTags.Add("Y01016");
        }
    }
}
