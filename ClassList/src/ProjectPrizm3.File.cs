using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace ClassList
{
    //* ****************************************************************************
    //**
    //Description: Project files of ProjectPrizm3.
    //
    //Details     : A project is saved (WriteXML) as the project file, which holds a
    //              short header, and the folder of the same name beside it, whose
    //              XProjectData folder holds one XML file per manager (each manager
    //              writes and reads its own file; the header file carries the
    //              project-level tables that the SQLite converter and the node
    //              reader read). The download file (Write) holds the header, the
    //              downloadable sections of the managers and, at its end, the
    //              zipped XML project, so that a file uploaded from a unit can be
    //              opened again (UploadFileOpen). Read opens either kind.
    //*****************************************************************************
    public partial class ProjectPrizm3
    {
        #region Constants
        /// <summary>
        /// First bytes of the project file; the fifth byte tells the kind of file.
        /// </summary>
        private static readonly byte[] FileSignature = Encoding.ASCII.GetBytes("PRZM");
        private const byte FileKindXML = (byte)'X';
        private const byte FileKindDownload = (byte)'B';
        /// <summary>
        /// Marks the end of the zipped project appended to a download file.
        /// </summary>
        private static readonly byte[] ArchiveTrailer = Encoding.ASCII.GetBytes("PRZMZIP3");
        private const string SettingsXMLFile = "ProjectSettings.xml";
        private const string GlobalKeysTable = "Keys";
        private const string PowerOnTaskTable = "PowerOn";
        private const string GlobalTaskTable = "Global";
        #endregion

        #region Paths
        /// <summary>
        /// One section of a save or read (see RunSection).
        /// </summary>
        private delegate void ProjectSection();

        /// <summary>
        /// The project folder: the project file name without its extension (the managers derive
        /// it the same way from the stream they are given).
        /// </summary>
        private static string GetProjectFolder(string pstrFileName)
        {
            string strExtension = Path.GetExtension(pstrFileName);
            if (strExtension.Length == 0)
                return pstrFileName;
            return pstrFileName.Remove(pstrFileName.LastIndexOf(strExtension));
        }

        private static string GetXProjectDataFolder(string pstrFileName)
        {
            return GetProjectFolder(pstrFileName) + "\\" + CommonConstants.XProjectData + "\\";
        }

        private static string GetTemplateFile(string pstrName)
        {
            return Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + pstrName;
        }

        /// <summary>
        /// A DataSet with the schema of the given template file (empty when the template is
        /// missing).
        /// </summary>
        private static DataSet ReadTemplate(string pstrName)
        {
            DataSet objDataSet = new DataSet();
            string strTemplate = GetTemplateFile(pstrName);
            if (File.Exists(strTemplate))
            {
                objDataSet.ReadXml(strTemplate);
                foreach (DataTable objTable in objDataSet.Tables)
                    objTable.Rows.Clear();
                objDataSet.AcceptChanges();
            }
            return objDataSet;
        }

        private short ProductIDForFiles
        {
            get
            {
                return Convert.ToInt16(_projectSettings.ProductID & 0x7FFF);
            }
        }

        /// <summary>
        /// Runs one section of a save or read; a failing section is logged and the others still
        /// run (the managers log their own errors the same way).
        /// </summary>
        private bool RunSection(string pstrSection, string pstrLogFolder, bool pblRead, ProjectSection pSection)
        {
            try
            {
                pSection();
                return true;
            }
            catch (Exception ex)
            {
                if (pblRead)
                    ExceptionLogger.Readlog(ex, pstrSection, "Project read", pstrLogFolder);
                else
                    ExceptionLogger.log(ex, pstrSection, "Project write", pstrLogFolder);
                return false;
            }
        }
        #endregion

        #region New project
        /// <summary>
        /// Sets up a new, empty project for the product: the product becomes the current one for
        /// the whole object model, the screen manager and the grid settings take the product's
        /// values and the project folder is created beside the project path.
        /// </summary>
        public void NewProject(short pProductID)
        {
            MakeCurrentProduct(pProductID);
            _projectSettings.AlphanumericGridSize = CommonConstants.ProductDataInfo.SzAlphanumericGridSize;
            _projectSettings.TouchGridSize = CommonConstants.ProductDataInfo.SzAlphanumericGridSize;
            _projectSettings.SnapToGrid = CommonConstants.ProductDataInfo.BlSnapToGrid;
            _projectSettings.OverlappingAllowed = CommonConstants.ProductDataInfo.IsOverlapAllowed;
            IsNewProject = true;
            EditProject = false;

            if (!string.IsNullOrEmpty(ProjectPath))
            {
                string strDataFolder = GetXProjectDataFolder(ProjectPath);
                if (!Directory.Exists(strDataFolder))
                    Directory.CreateDirectory(strDataFolder);
            }
            DirtyFlag = true;
        }

        /// <summary>
        /// Makes the product the project's and the current one (CommonConstants and the screen
        /// manager), the way the screen builders switch the product (ScreenManager.ScreenInfoDownload.cs).
        /// </summary>
        private void MakeCurrentProduct(int piProductID)
        {
            _projectSettings.ProductID = piProductID;
            CommonConstants.ProductData objProductData = CommonConstants.ProductDataInfo;
            objProductData.iProductID = piProductID;
            CommonConstants.ProductDataInfo = objProductData;
            CommonConstants.ProductIdentifier = piProductID;
            CommonConstants.productID = piProductID;
            CommonConstants.SelectedProjectID = _projectID;
            _projectScreenManager.ProductID = piProductID;
        }
        #endregion

        #region Save (XML)
        /// <summary>
        /// Saves the project as XML: the project file with its header, and one XML file per
        /// manager in the project's XProjectData folder. Returns 0, or -1 when the project file
        /// can't be written.
        /// </summary>
        public int WriteXML(string pstrFileName)
        {
            string strDataFolder = GetXProjectDataFolder(pstrFileName);
            try
            {
                if (!Directory.Exists(strDataFolder))
                    Directory.CreateDirectory(strDataFolder);
                if (!Directory.Exists(strDataFolder + "Screens"))
                    Directory.CreateDirectory(strDataFolder + "Screens");
            }
            catch (Exception ex)
            {
                ExceptionLogger.log(ex, pstrFileName, "Project write", Path.GetDirectoryName(pstrFileName) + "\\");
                return -1;
            }

            // The tag tables and several managers work on the selected project.
            CommonConstants.SelectedProjectID = _projectID;
            FileStream objFileStream;
            try
            {
                objFileStream = new FileStream(pstrFileName, FileMode.Create, FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                ExceptionLogger.log(ex, pstrFileName, "Project write", strDataFolder);
                return -1;
            }

            using (objFileStream)
            {
                WriteFileHeader(objFileStream, FileKindXML);
                WriteXMLSections(objFileStream, strDataFolder);
            }
            ProjectPath = pstrFileName;
            IsNewProject = false;
            return 0;
        }

        private void WriteXMLSections(FileStream pFileStream, string pstrDataFolder)
        {
            short shProductID = ProductIDForFiles;
            RunSection("Header", pstrDataFolder, false, delegate { WriteHeaderXML(pstrDataFolder); });
            RunSection("Nodes", pstrDataFolder, false, delegate { _projectNodeManager.WriteNodeDownLoadInfoXML(pFileStream); });
            RunSection("Screens", pstrDataFolder, false, delegate { _projectScreenManager.WriteScreenDownloadableInfoXML(pFileStream, shProductID); });
            RunSection("Alarms", pstrDataFolder, false, delegate
            {
                DataSet objAlarmDataSet = ReadTemplate(CommonConstants.AlarmInformationXML);
                _projectAlarmManager.WritePrizm3AlarmInfoXML(pFileStream, shProductID, pFileStream.Name, objAlarmDataSet);
            });
            RunSection("E-mail", pstrDataFolder, false, delegate { _projectEmailManager.WriteXML(pFileStream, shProductID); });
            RunSection("Data logger", pstrDataFolder, false, delegate { _projectDataLogger.WriteXML(pFileStream); });
            RunSection("Data logger (external)", pstrDataFolder, false, delegate { _projectDataLoggerExternal.WriteXML(pFileStream); });
            RunSection("Data logger (QT)", pstrDataFolder, false, delegate { _projectDataLoggerQT.WriteXML(pFileStream); });
            RunSection("Serial drivers", pstrDataFolder, false, delegate { _projectUniversalSerDriverManager.WriteXML(pFileStream); });
            RunSection("FTP", pstrDataFolder, false, delegate { _projectFTPConfig.WriteXML(pFileStream); });
            RunSection("FTP host", pstrDataFolder, false, delegate { _projectFTPHostConfig.WriteXML(pFileStream); });
            RunSection("MQTT", pstrDataFolder, false, delegate
            {
                _projectMQTTBrokerConfig.WriteXML(pFileStream);
                _projectMQTTBrokerConfig.WriteXMLPublish(pFileStream);
                _projectMQTTBrokerConfig.WriteXMLSubscribe(pFileStream);
            });
            RunSection("Access levels", pstrDataFolder, false, delegate { _accessLvlUserMgr.WriteAccessLvlUserInfoXML(pFileStream); });
            RunSection("Totalizer", pstrDataFolder, false, delegate { _projectTotalizerManager.WriteXML(pFileStream); });
            RunSection("Bluetooth", pstrDataFolder, false, delegate { _projectBluetoothConfigManager.WriteXML(pFileStream); });
            RunSection("Keypads", pstrDataFolder, false, delegate { _projectKeypadManager.WritekeyInformation(pFileStream); });
            RunSection("Project tasks", pstrDataFolder, false, delegate { WriteProjectTasksXML(pFileStream, pstrDataFolder); });
            RunSection("Global keys", pstrDataFolder, false, delegate { WriteGlobalKeysXML(pFileStream, pstrDataFolder); });
            RunSection("Settings", pstrDataFolder, false, delegate
            {
                File.WriteAllText(pstrDataFolder + SettingsXMLFile, SettingsToXml(), Encoding.UTF8);
            });
        }

        /// <summary>
        /// The project header file: table Headers (project information and the project-level
        /// flags), HWInfo (hardware structure per port, read by the node reader and the SQLite
        /// converter) and EV3Object (touch screen orientation).
        /// </summary>
        private void WriteHeaderXML(string pstrDataFolder)
        {
            DataSet objHeader = new DataSet("ProjectHeader");

            DataTable objHeaders = objHeader.Tables.Add("Headers");
            foreach (string strColumn in new string[] { "Title", "Author", "Pwd", "Descp", "DtLstEdt", "TmLstEdt", "PrjVer", "PrdID", "PrevPrdID",
                "Orientation", "ScrnSvr", "ScrnSvrTm", "FltFrmtHWLW", "TgNmDwnld", "Disp", "Bzrstat", "chkSystPswrd", "SystPswrd",
                "PSWchkUpld", "rdbtnErrMsg", "MsgDurtn", "TlPwrOnTsk", "TlGblTsk", "AlmTy" })
                objHeaders.Columns.Add(strColumn, typeof(string));
            DataRow objRow = objHeaders.NewRow();
            objRow["Title"] = ProjectTitle;
            objRow["Author"] = ProjectAuthor;
            objRow["Pwd"] = ProjectPassword;
            objRow["Descp"] = ProjectDescription ?? "";
            objRow["DtLstEdt"] = DateLastEdited ?? "";
            objRow["TmLstEdt"] = TimeLastEdited ?? "";
            objRow["PrjVer"] = CommonConstants.ProjectCurrentVersion;
            objRow["PrdID"] = _projectSettings.ProductID;
            objRow["PrevPrdID"] = _projectSettings.PrevProductID;
            objRow["Orientation"] = _projectSettings.Orientation ? 1 : 0;
            objRow["ScrnSvr"] = _projectSettings.EnableScreenSaver ? 1 : 0;
            objRow["ScrnSvrTm"] = _projectSettings.ScreenSaverTime;
            objRow["FltFrmtHWLW"] = _projectSettings.HighWordLowWordFloatFormat ? 1 : 0;
            objRow["TgNmDwnld"] = _projectSettings.TagNameDownload;
            // No setting of this model holds the display, buzzer, system password and error
            // message choices of the unit; they are written with their off values.
            objRow["Disp"] = 0;
            objRow["Bzrstat"] = 0;
            objRow["chkSystPswrd"] = 0;
            objRow["SystPswrd"] = "";
            objRow["PSWchkUpld"] = ProjectPassword.Length > 0 ? 1 : 0;
            objRow["rdbtnErrMsg"] = 0;
            objRow["MsgDurtn"] = 0;
            objRow["TlPwrOnTsk"] = _projectSettings.PowerOnTaskIDList.Count;
            objRow["TlGblTsk"] = _projectSettings.GlobalTaskIDList.Count;
            objRow["AlmTy"] = (int)_projectSettings.AlarmType;
            objHeaders.Rows.Add(objRow);

            DataTable objHWInfo = objHeader.Tables.Add("HWInfo");
            objHWInfo.Columns.Add("EraseDLMem", typeof(string));
            objHWInfo.Columns.Add("Pwd", typeof(string));
            objHWInfo.Columns.Add("AccScnTm", typeof(string));
            objHWInfo.Columns.Add("SpclPLCInfo", typeof(string));
            objHWInfo.Columns.Add("SpclPLCInfoCom4", typeof(string));
            for (int iPort = 1; iPort < _projectSettings.HWProtocolOnPort.Length; iPort++)
            {
                objHWInfo.Columns.Add("ProtoPort" + iPort, typeof(string));
                objHWInfo.Columns.Add("FltFrmtPort" + iPort, typeof(string));
                objHWInfo.Columns.Add("IntFrmtPort" + iPort, typeof(string));
                objHWInfo.Columns.Add("ByteFrmtPort" + iPort, typeof(string));
                objHWInfo.Columns.Add("Lrl8btcom" + iPort, typeof(string));
            }
            objHWInfo.Columns.Add("FrmtPort3", typeof(string));
            objRow = objHWInfo.NewRow();
            objRow["EraseDLMem"] = _projectSettings.EraseDataLoggerMemory ? 1 : 0;
            objRow["Pwd"] = ProjectPassword;
            objRow["AccScnTm"] = _projectSettings.AccelerateScanTime;
            objRow["SpclPLCInfo"] = JoinBytes(_projectSettings.HWSpecialPLCInfo);
            objRow["SpclPLCInfoCom4"] = JoinBytes(_projectSettings.HWSpecialPLCInfoCom4);
            for (int iPort = 1; iPort < _projectSettings.HWProtocolOnPort.Length; iPort++)
            {
                objRow["ProtoPort" + iPort] = _projectSettings.HWProtocolOnPort[iPort];
                objRow["FltFrmtPort" + iPort] = _projectSettings.HWFloatFormat[iPort];
                // The int format of the port (SetIntFormatPort1/2/4) serves the 2- and the 4-byte int.
                objRow["IntFrmtPort" + iPort] = _projectSettings.HWByteFormat[iPort];
                objRow["ByteFrmtPort" + iPort] = _projectSettings.HWByteFormat[iPort];
                objRow["Lrl8btcom" + iPort] = _projectSettings.HWFloatFormat8Byte[iPort];
            }
            // Port 3 keeps its formats as one mask: bit 0 the int, bit 1 the 4-byte int, bit 2 the float format.
            objRow["FrmtPort3"] = (_projectSettings.HWByteFormat[3] != 0 ? 3 : 0) + (_projectSettings.HWFloatFormat[3] != 0 ? 4 : 0);
            objHWInfo.Rows.Add(objRow);

            DataTable objEV3Object = objHeader.Tables.Add("EV3Object");
            objEV3Object.Columns.Add("TchScrnDisp", typeof(string));
            objRow = objEV3Object.NewRow();
            objRow["TchScrnDisp"] = _projectSettings.Orientation ? 1 : 0;
            objEV3Object.Rows.Add(objRow);

            objHeader.WriteXml(pstrDataFolder + CommonConstants.HeaderXMLFile);
        }

        private static string JoinBytes(List<byte> plstBytes)
        {
            StringBuilder objBuilder = new StringBuilder();
            for (int i = 0; i < plstBytes.Count; i++)
            {
                if (i > 0)
                    objBuilder.Append(',');
                objBuilder.Append(plstBytes[i]);
            }
            return objBuilder.ToString();
        }

        /// <summary>
        /// The power-on and global tasks, in the task file's PowerOn and Global tables.
        /// </summary>
        private void WriteProjectTasksXML(FileStream pFileStream, string pstrDataFolder)
        {
            DataSet objTaskDataSet = ReadTemplate(CommonConstants.TaskXMLFile);
            if (objTaskDataSet.Tables.Contains(PowerOnTaskTable))
                TaskManager.WriteTaskXML(pFileStream, objTaskDataSet, _projectSettings.PowerOnTaskIDList, PowerOnTaskTable, pstrDataFolder);
            if (objTaskDataSet.Tables.Contains(GlobalTaskTable))
                TaskManager.WriteTaskXML(pFileStream, objTaskDataSet, _projectSettings.GlobalTaskIDList, GlobalTaskTable, pstrDataFolder);
            objTaskDataSet.WriteXml(pstrDataFolder + CommonConstants.TaskXMLFile);
        }

        private void WriteGlobalKeysXML(FileStream pFileStream, string pstrDataFolder)
        {
            DataSet objKeysDataSet = ReadTemplate(CommonConstants.KeysXMLFile);
            if (!objKeysDataSet.Tables.Contains(GlobalKeysTable))
                return;
            foreach (GlobalKeys objKey in _projectSettings.GlobalKeysList)
            {
                DataRow objRow = objKeysDataSet.Tables[GlobalKeysTable].NewRow();
                objKey.WriteKeysXML(pFileStream, objKeysDataSet, objRow, GlobalKeysTable, pstrDataFolder);
            }
            objKeysDataSet.WriteXml(pstrDataFolder + "Global" + CommonConstants.KeysXMLFile);
        }

        /// <summary>
        /// The settings and the language list, as XML.
        /// </summary>
        private string SettingsToXml()
        {
            SettingsFile objFile = new SettingsFile();
            objFile.Settings = _projectSettings;
            objFile.Languages = _projectLanguageInfoList;
            return SettingsSerializer.ToXml(objFile);
        }

        private void SettingsFromXml(string pstrXml)
        {
            SettingsFile objFile = new SettingsFile();
            objFile.Settings = new ProjectSettings();
            objFile.Languages = new List<CommonConstants.LanguageInformation>();
            SettingsSerializer.FromXml(pstrXml, objFile);
            _projectSettings = objFile.Settings ?? new ProjectSettings();
            // The list object is shared with the alarm manager, so it is refilled, not replaced.
            _projectLanguageInfoList.Clear();
            if (objFile.Languages != null)
                _projectLanguageInfoList.AddRange(objFile.Languages);
        }

        private class SettingsFile
        {
            public ProjectSettings Settings;
            public List<CommonConstants.LanguageInformation> Languages;
        }
        #endregion

        #region Open
        /// <summary>
        /// Opens a project file: an XML project (see WriteXML) or a download file (see Write).
        /// Returns 0 on success, -1 when the file is missing or not a project file.
        /// </summary>
        public override int Read(string pstrFileName)
        {
            if (!File.Exists(pstrFileName))
                return -1;
            byte btKind = ReadFileKind(pstrFileName);
            if (btKind == FileKindDownload)
                return UploadFileOpen(pstrFileName);
            if (btKind != FileKindXML)
                return -1;
            return ReadXMLProject(pstrFileName);
        }

        private static byte ReadFileKind(string pstrFileName)
        {
            byte[] arrHeader = new byte[FileSignature.Length + 1];
            using (FileStream objStream = new FileStream(pstrFileName, FileMode.Open, FileAccess.Read))
            {
                if (objStream.Read(arrHeader, 0, arrHeader.Length) != arrHeader.Length)
                    return 0;
            }
            for (int i = 0; i < FileSignature.Length; i++)
            {
                if (arrHeader[i] != FileSignature[i])
                    return 0;
            }
            return arrHeader[FileSignature.Length];
        }

        private int ReadXMLProject(string pstrFileName)
        {
            string strDataFolder = GetXProjectDataFolder(pstrFileName);
            CommonConstants.SelectedProjectID = _projectID;
            using (FileStream objFileStream = new FileStream(pstrFileName, FileMode.Open, FileAccess.Read))
            {
                int iVersion;
                int iProductID;
                if (!ReadFileHeader(objFileStream, out iVersion, out iProductID))
                    return -1;
                CommonConstants.ProjectReadVersion = iVersion;
                // Task records are read in the layout of the file's version; records written later
                // take the current layout again (below).
                TaskManager.SetVersionNumber(iVersion);
                MakeCurrentProduct(iProductID);

                if (File.Exists(strDataFolder + SettingsXMLFile))
                    RunSection("Settings", strDataFolder, true, delegate { SettingsFromXml(File.ReadAllText(strDataFolder + SettingsXMLFile, Encoding.UTF8)); });
                _projectSettings.ProductID = iProductID;
                SetOrientation(_projectSettings.Orientation);
                RunSection("Header", strDataFolder, true, delegate { ReadHeaderXML(strDataFolder); });

                short shProductID = ProductIDForFiles;
                // A project saved without tags has no tag file; one that is there must read.
                if (File.Exists(strDataFolder + CommonConstants.TagDBXMLFile) && !RunSection("Tags", strDataFolder, true, delegate
                {
                    if (!ProjectTagInformation.ReadTagXML(objFileStream))
                        throw new InvalidDataException("Tag database not read");
                }))
                {
                    TaskManager.SetVersionNumber(CommonConstants.ProjectCurrentVersion);
                    return -1;
                }
                RunSection("Nodes", strDataFolder, true, delegate { _projectNodeManager.ReadNodeInformationXML(objFileStream); });
                RunSection("Screens", strDataFolder, true, delegate { ReadScreensXML(objFileStream, strDataFolder, shProductID); });
                RunSection("Alarms", strDataFolder, true, delegate
                {
                    if (File.Exists(strDataFolder + CommonConstants.AlarmInformationXML))
                    {
                        DataSet objAlarmDataSet = new DataSet();
                        objAlarmDataSet.ReadXml(strDataFolder + CommonConstants.AlarmInformationXML);
                        int iTotalAlarms = objAlarmDataSet.Tables.Contains("BitAlrmInfo") ? objAlarmDataSet.Tables["BitAlrmInfo"].Rows.Count : 0;
                        _projectAlarmManager.ReadPrizm3AlarmInfoXML(objFileStream, iTotalAlarms, shProductID, objAlarmDataSet, (byte)_projectLanguageInfoList.Count);
                    }
                });
                RunSection("E-mail", strDataFolder, true, delegate { _projectEmailManager.ReadXML(objFileStream); });
                RunSection("Data logger", strDataFolder, true, delegate { _projectDataLogger.ReadXML(objFileStream); });
                RunSection("Data logger (external)", strDataFolder, true, delegate { _projectDataLoggerExternal.ReadXML(objFileStream); });
                RunSection("Data logger (QT)", strDataFolder, true, delegate { _projectDataLoggerQT.ReadXML(objFileStream); });
                RunSection("Serial drivers", strDataFolder, true, delegate { _projectUniversalSerDriverManager.ReadXML(objFileStream, GetNodePorts()); });
                RunSection("FTP", strDataFolder, true, delegate { _projectFTPConfig.ReadXML(objFileStream); });
                RunSection("FTP host", strDataFolder, true, delegate { _projectFTPHostConfig.ReadXML(objFileStream); });
                RunSection("MQTT", strDataFolder, true, delegate
                {
                    _projectMQTTBrokerConfig.ReadXML(objFileStream);
                    _projectMQTTBrokerConfig.ReadXMLPublish(objFileStream);
                    _projectMQTTBrokerConfig.ReadXMLSubscribe(objFileStream);
                });
                RunSection("Access levels", strDataFolder, true, delegate { _accessLvlUserMgr.ReadAccessLvlUserInfoXML(objFileStream); });
                RunSection("Totalizer", strDataFolder, true, delegate { _projectTotalizerManager.ReadXML(objFileStream); });
                RunSection("Bluetooth", strDataFolder, true, delegate { _projectBluetoothConfigManager.ReadXML(objFileStream); });
                RunSection("Keypads", strDataFolder, true, delegate { _projectKeypadManager.ReadXML(objFileStream); });
                RunSection("Project tasks", strDataFolder, true, delegate { ReadProjectTasksXML(objFileStream, strDataFolder); });
                RunSection("Global keys", strDataFolder, true, delegate { ReadGlobalKeysXML(objFileStream, strDataFolder); });
            }
            TaskManager.SetVersionNumber(CommonConstants.ProjectCurrentVersion);
            ProjectPath = pstrFileName;
            IsNewProject = false;
            ResetDirtyFlag();
            return 0;
        }

        private void ReadHeaderXML(string pstrDataFolder)
        {
            if (!File.Exists(pstrDataFolder + CommonConstants.HeaderXMLFile))
                return;
            DataSet objHeader = new DataSet();
            objHeader.ReadXml(pstrDataFolder + CommonConstants.HeaderXMLFile);
            if (objHeader.Tables.Contains("Headers") && objHeader.Tables["Headers"].Rows.Count > 0)
            {
                DataRow objRow = objHeader.Tables["Headers"].Rows[0];
                ProjectTitle = Convert.ToString(objRow["Title"]);
                ProjectAuthor = Convert.ToString(objRow["Author"]);
                ProjectPassword = Convert.ToString(objRow["Pwd"]);
                ProjectDescription = Convert.ToString(objRow["Descp"]);
                if (string.IsNullOrEmpty(DateLastEdited))
                    DateLastEdited = Convert.ToString(objRow["DtLstEdt"]);
                if (string.IsNullOrEmpty(TimeLastEdited))
                    TimeLastEdited = Convert.ToString(objRow["TmLstEdt"]);
            }
        }

        /// <summary>
        /// Reads the screens saved by ScreenManager.WriteScreenDownloadableInfoXML: the screen
        /// header table gives one row per screen, each screen's folder its object header, tasks
        /// and keys; the screens are then handed to the screen manager.
        /// </summary>
        private void ReadScreensXML(FileStream pFileStream, string pstrDataFolder, short pProductID)
        {
            string strHeaderFile = pstrDataFolder + CommonConstants.screenHeader;
            if (!File.Exists(strHeaderFile))
                return;
            DataSet objScreenHeaders = new DataSet();
            objScreenHeaders.ReadXml(strHeaderFile);
            if (!objScreenHeaders.Tables.Contains("ScreenInfo"))
                return;
            DataTable objAssociated = objScreenHeaders.Tables["AssociatedScrnInfo"];
            List<Screen> lstScreens = new List<Screen>();
            int iScreenCount = 0;
            foreach (DataRow objRow in objScreenHeaders.Tables["ScreenInfo"].Rows)
            {
                // The top two bits of the screen type mark a logic block (type 2).
                Screen objScreen;
                if (objRow.Table.Columns.Contains("BasePopupType") && ((Convert.ToByte(objRow["BasePopupType"]) >> 6) == 2))
                    objScreen = new LadderScreen();
                else
                    objScreen = new Screen();
                if (ReadScreenXML(objScreen, pFileStream, pstrDataFolder, objRow, objAssociated, iScreenCount, pProductID))
                    lstScreens.Add(objScreen);
                iScreenCount++;
            }
            if (lstScreens.Count > 0)
                _projectScreenManager.CopyScreenAcrossProjects(lstScreens, new List<Screen>());
        }

        /// <summary>
        /// Reads one screen of an XML project: its header row, and from its folder under Screens
        /// the object header, the tasks and the keys.
        /// </summary>
        private static bool ReadScreenXML(Screen pobjScreen, FileStream pFileStream, string pstrDataFolder, DataRow pobjRow, DataTable pobjAssociated, int piScreenCount, short pProductID)
        {
            string strScreenFolder = pstrDataFolder + "Screens\\" + Convert.ToString(pobjRow["ScrnNo"]) + "\\";
            DataSet objObjectHeader = new DataSet();
            if (File.Exists(strScreenFolder + CommonConstants.objectHeader))
                objObjectHeader.ReadXml(strScreenFolder + CommonConstants.objectHeader);
            DataSet objScreenTask = new DataSet();
            if (File.Exists(strScreenFolder + CommonConstants.TaskXMLFile))
                objScreenTask.ReadXml(strScreenFolder + CommonConstants.TaskXMLFile);
            DataSet objScreenKeys = new DataSet();
            if (File.Exists(strScreenFolder + CommonConstants.KeysXMLFile))
                objScreenKeys.ReadXml(strScreenFolder + CommonConstants.KeysXMLFile);
            pobjScreen.ProductID = (ProductID)pProductID;
            DataTable objObjectTable = objObjectHeader.Tables.Contains("ObjectHeader") ? objObjectHeader.Tables["ObjectHeader"] : null;
            return pobjScreen.ReadScreenInfoXML(pFileStream, piScreenCount, pProductID, true, pobjRow, pobjAssociated, objObjectTable, objScreenTask, objScreenKeys);
        }

        private void ReadProjectTasksXML(FileStream pFileStream, string pstrDataFolder)
        {
            if (!File.Exists(pstrDataFolder + CommonConstants.TaskXMLFile))
                return;
            DataSet objTaskDataSet = new DataSet();
            objTaskDataSet.ReadXml(pstrDataFolder + CommonConstants.TaskXMLFile);
            if (objTaskDataSet.Tables.Contains(PowerOnTaskTable))
                _projectSettings.PowerOnTaskIDList = TaskManager.ReadTaskXML(pFileStream, objTaskDataSet, PowerOnTaskTable);
            if (objTaskDataSet.Tables.Contains(GlobalTaskTable))
                _projectSettings.GlobalTaskIDList = TaskManager.ReadTaskXML(pFileStream, objTaskDataSet, GlobalTaskTable);
        }

        private void ReadGlobalKeysXML(FileStream pFileStream, string pstrDataFolder)
        {
            string strFile = pstrDataFolder + "Global" + CommonConstants.KeysXMLFile;
            if (!File.Exists(strFile))
                return;
            DataSet objKeysDataSet = new DataSet();
            objKeysDataSet.ReadXml(strFile);
            if (!objKeysDataSet.Tables.Contains(GlobalKeysTable))
                return;
            List<GlobalKeys> lstKeys = new List<GlobalKeys>();
            foreach (DataRow objRow in objKeysDataSet.Tables[GlobalKeysTable].Rows)
            {
                GlobalKeys objKey = new GlobalKeys();
                objKey.ReadKeysXML(pFileStream, objKeysDataSet, objRow);
                lstKeys.Add(objKey);
            }
            _projectSettings.GlobalKeysList = lstKeys;
        }

        /// <summary>
        /// The ports that carry nodes (the serial driver settings are kept per port).
        /// </summary>
        private ArrayList GetNodePorts()
        {
            ArrayList arrPorts = new ArrayList();
            foreach (CommonConstants.NodeInfo objNode in _projectNodeManager.GetNodeList())
            {
                if (!arrPorts.Contains(objNode._btPort))
                    arrPorts.Add(objNode._btPort);
            }
            return arrPorts;
        }
        #endregion

        #region Save for download (binary)
        /// <summary>
        /// Writes the download file: the header, the project's downloadable sections as the
        /// managers write them, the settings and the zipped XML project. Returns 0, or -1 when the
        /// file can't be written.
        /// </summary>
        public override int Write(string pStrFileName)
        {
            CommonConstants.SelectedProjectID = _projectID;
            string strLogFolder = Path.GetDirectoryName(Path.GetFullPath(pStrFileName)) + "\\";
            string strArchive = Path.Combine(Path.GetTempPath(), "Prizm3Project_" + _projectID + "_" + Guid.NewGuid().ToString("N"));
            try
            {
                // The archive carries the saved XML project. A project that has a path is saved
                // there first (the screens write only what changed since the last save, so the
                // folder on disk must be the project's own); a project never saved is saved in a
                // scratch folder, where its new screens are all written.
                string strXMLFile;
                if (!string.IsNullOrEmpty(ProjectPath))
                {
                    strXMLFile = ProjectPath;
                    if (WriteXML(strXMLFile) != 0)
                        return -1;
                }
                else
                {
                    string strSavedPath = ProjectPath;
                    Directory.CreateDirectory(strArchive);
                    strXMLFile = strArchive + "\\" + Path.GetFileNameWithoutExtension(pStrFileName) + CommonConstants.ProjectExtension;
                    if (WriteXML(strXMLFile) != 0)
                        return -1;
                    ProjectPath = strSavedPath;
                    IsNewProject = true;
                }
                string strZip = strArchive + ".zip";
                ZipUtil.ZipBackupFolder(GetProjectFolder(strXMLFile), strZip, "");

                // The screen manager keeps its screen caches in the program's XProjectData\Screens.
                Directory.CreateDirectory(CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens");
                using (FileStream objFileStream = new FileStream(pStrFileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    WriteFileHeader(objFileStream, FileKindDownload);
                    WriteDownloadSections(objFileStream, strLogFolder);
                    WriteStringToFile(objFileStream, SettingsToXml());

                    byte[] arrZip = File.Exists(strZip) ? File.ReadAllBytes(strZip) : new byte[0];
                    objFileStream.Write(arrZip, 0, arrZip.Length);
                    WriteDWord(objFileStream, arrZip.Length);
                    objFileStream.Write(ArchiveTrailer, 0, ArchiveTrailer.Length);
                }
                if (File.Exists(strZip))
                    File.Delete(strZip);
                return 0;
            }
            catch (Exception ex)
            {
                ExceptionLogger.log(ex, pStrFileName, "Project write", strLogFolder);
                return -1;
            }
            finally
            {
                try
                {
                    if (Directory.Exists(strArchive))
                        Directory.Delete(strArchive, true);
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// The sections the unit reads, each written by the manager that holds the data.
        /// </summary>
        private void WriteDownloadSections(FileStream pFileStream, string pstrLogFolder)
        {
            short shProductID = ProductIDForFiles;
            // Logic blocks come first, so that a block import can read them right after the
            // header (ReadLadderImport_Block).
            ArrayList arrBlocks = new ArrayList();
            _projectScreenManager.GetLadderScreenName(ref arrBlocks);
            WriteWord(pFileStream, arrBlocks.Count);
            _projectScreenManager.WriteLadder_Data(pFileStream, shProductID, _projectNodeManager, _projectTagManager);

            int iTotalNodes = _projectNodeManager.GetTotalNumberOfNodes();
            WriteWord(pFileStream, iTotalNodes);
            for (int i = 0; i < iTotalNodes; i++)
                _projectNodeManager.WriteNodeDownLoadInfo(pFileStream, i);
            for (int i = 0; i < iTotalNodes; i++)
                _projectNodeManager.WriteNodeNames(pFileStream, i);
            _projectNodeManager.WriteModbusBroadcastSettings(pFileStream);

            // Tag table: the whole tag DataSet of the project.
            StringWriter objTagWriter = new StringWriter();
            ProjectTagInformation.GetAllTagInformationDataset(_projectID).WriteXml(objTagWriter, XmlWriteMode.WriteSchema);
            WriteStringToFile(pFileStream, objTagWriter.ToString());

            _projectScreenManager.FillScreenInformation(shProductID);
            _projectScreenManager.WriteScreenDownloadableInfo(pFileStream, shProductID);
            _projectScreenManager.WritePictureBytes(pFileStream, _projectAlarmManager.AlarmList);
            _projectScreenManager.WriteWindowsFontBytes(pFileStream);
            _projectAlarmManager.WritePrizm3AlarmInfo(pFileStream, shProductID);
            _projectDataLogger.Write(pFileStream);
            _projectDataLoggerExternal.Write(pFileStream);
            _projectDataLoggerQT.Write(pFileStream);
            _projectEmailManager.Write(pFileStream, shProductID);
            _projectUniversalSerDriverManager.Write(pFileStream);
            _projectFTPConfig.Write(pFileStream);
            _projectTotalizerManager.Write(pFileStream);
            _projectBluetoothConfigManager.Write(pFileStream);
            _accessLvlUserMgr.WriteAccessLvlUserInfo(pFileStream);

            WriteWord(pFileStream, _projectSettings.PowerOnTaskIDList.Count);
            foreach (int iTaskID in _projectSettings.PowerOnTaskIDList)
                TaskManager.WriteTask(pFileStream, iTaskID);
            WriteWord(pFileStream, _projectSettings.GlobalTaskIDList.Count);
            foreach (int iTaskID in _projectSettings.GlobalTaskIDList)
                TaskManager.WriteTask(pFileStream, iTaskID);
            WriteWord(pFileStream, _projectSettings.GlobalKeysList.Count);
            foreach (GlobalKeys objKey in _projectSettings.GlobalKeysList)
                objKey.WriteKeys(pFileStream);
        }

        /// <summary>
        /// Opens a download file, as uploaded from a unit: the zipped XML project at its end is
        /// unpacked into the folder "&lt;file&gt;_Upload" beside it and opened from there.
        /// Returns 0, or -1 when the file carries no project or its archive can't be unpacked.
        /// </summary>
        public int UploadFileOpen(string pstrFileName)
        {
            if (!File.Exists(pstrFileName))
                return -1;
            byte[] arrZip;
            using (FileStream objFileStream = new FileStream(pstrFileName, FileMode.Open, FileAccess.Read))
            {
                int iTail = ArchiveTrailer.Length + 4;
                if (objFileStream.Length < iTail)
                    return -1;
                objFileStream.Seek(-iTail, SeekOrigin.End);
                int iZipLength = ReadDWord(objFileStream);
                byte[] arrTrailer = new byte[ArchiveTrailer.Length];
                objFileStream.Read(arrTrailer, 0, arrTrailer.Length);
                for (int i = 0; i < arrTrailer.Length; i++)
                {
                    if (arrTrailer[i] != ArchiveTrailer[i])
                        return -1;
                }
                if (iZipLength <= 0 || iZipLength > objFileStream.Length - iTail)
                    return -1;
                arrZip = new byte[iZipLength];
                objFileStream.Seek(-(iTail + iZipLength), SeekOrigin.End);
                objFileStream.Read(arrZip, 0, arrZip.Length);
            }

            string strTarget = GetProjectFolder(pstrFileName) + "_Upload";
            if (Directory.Exists(strTarget))
                Directory.Delete(strTarget, true);
            Directory.CreateDirectory(strTarget);
            string strZip = strTarget + "\\Project.zip";
            File.WriteAllBytes(strZip, arrZip);
            try
            {
                ZipUtil.UnZipProjectFiles(strZip, strTarget + "\\", "", true);
            }
            catch (Exception)
            {
                return -1;
            }

            string[] arrProjects = Directory.GetFiles(strTarget, "*" + CommonConstants.ProjectExtension);
            if (arrProjects.Length == 0)
                return -1;
            int iResult = ReadXMLProject(arrProjects[0]);
            if (iResult == 0)
                DirtyFlag = true;
            return iResult;
        }

        private void WriteFileHeader(FileStream pFileStream, byte pbtKind)
        {
            pFileStream.Write(FileSignature, 0, FileSignature.Length);
            pFileStream.WriteByte(pbtKind);
            WriteDWord(pFileStream, CommonConstants.ProjectCurrentVersion);
            WriteDWord(pFileStream, _projectSettings.ProductID);
        }

        private bool ReadFileHeader(FileStream pFileStream, out int piVersion, out int piProductID)
        {
            piVersion = 0;
            piProductID = 0;
            byte[] arrSignature = new byte[FileSignature.Length + 1];
            if (pFileStream.Read(arrSignature, 0, arrSignature.Length) != arrSignature.Length)
                return false;
            piVersion = ReadDWord(pFileStream);
            piProductID = ReadDWord(pFileStream);
            return true;
        }

        /// <summary>
        /// Size in bytes of the given file (0 when it does not exist).
        /// </summary>
        public uint GetfileSize(string pstrFileName)
        {
            if (!File.Exists(pstrFileName))
                return 0;
            return (uint)new FileInfo(pstrFileName).Length;
        }

        /// <summary>
        /// Deletes the pictures in the project's picture folder that no screen object names any
        /// more. The objects keep their picture names in the saved XML files, so a picture is in
        /// use while a file under XProjectData mentions its name (callers save first).
        /// </summary>
        public void RemoveUnusedImagesFromProject(string pstrProjectPath)
        {
            string strProjectFolder = GetProjectFolder(pstrProjectPath);
            string strPictureFolder = strProjectFolder + "\\" + CommonConstants.PictureFolder;
            string strDataFolder = strProjectFolder + "\\" + CommonConstants.XProjectData;
            if (!Directory.Exists(strPictureFolder) || !Directory.Exists(strDataFolder))
                return;
            StringBuilder objSavedText = new StringBuilder();
            foreach (string strFile in Directory.GetFiles(strDataFolder, "*", SearchOption.AllDirectories))
                objSavedText.Append(File.ReadAllText(strFile).ToUpperInvariant());
            string strSaved = objSavedText.ToString();
            foreach (string strFile in Directory.GetFiles(strPictureFolder))
            {
                string strName = Path.GetFileNameWithoutExtension(strFile).ToUpperInvariant();
                if (strName.Length == 0 || strSaved.Contains(strName) || IsImageUsedIn_XYPlot(Path.GetFileName(strFile)))
                    continue;
                try
                {
                    File.Delete(strFile);
                }
                catch (IOException)
                {
                }
            }
        }
        #endregion

        #region Binary helpers (data monitor records)
        /// <summary>
        /// The helpers DmBlockInfo and DmTagInfo write their records with; the same layout as
        /// LadderInstruction's: little-endian words and double words, strings as a 16-bit length
        /// followed by 16-bit characters.
        /// </summary>
        public void WriteByte(FileStream pFileStream, byte pbtValue)
        {
            pFileStream.WriteByte(pbtValue);
        }

        public int ReadByte(FileStream pFileStream)
        {
            int iValue = pFileStream.ReadByte();
            return iValue < 0 ? 0 : iValue;
        }

        public void WriteWord(FileStream pFileStream, int piValue)
        {
            byte[] arrBuffer = new byte[2];
            arrBuffer[0] = CommonConstants.LOBYTE(piValue);
            arrBuffer[1] = CommonConstants.HIBYTE(piValue);
            pFileStream.Write(arrBuffer, 0, arrBuffer.Length);
        }

        public int ReadWord(FileStream pFileStream)
        {
            byte[] arrBuffer = new byte[2];
            pFileStream.Read(arrBuffer, 0, 2);
            return (ushort)(arrBuffer[0] | (arrBuffer[1] << 8));
        }

        public void WriteDWord(FileStream pFileStream, int piValue)
        {
            byte[] arrBuffer = BitConverter.GetBytes(piValue);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(arrBuffer);
            pFileStream.Write(arrBuffer, 0, arrBuffer.Length);
        }

        public int ReadDWord(FileStream pFileStream)
        {
            byte[] arrBuffer = new byte[4];
            pFileStream.Read(arrBuffer, 0, 4);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(arrBuffer);
            return BitConverter.ToInt32(arrBuffer, 0);
        }

        public void WriteDouble(FileStream pFileStream, double pdValue)
        {
            byte[] arrBuffer = BitConverter.GetBytes(pdValue);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(arrBuffer);
            pFileStream.Write(arrBuffer, 0, arrBuffer.Length);
        }

        public double ReadDouble(FileStream pFileStream)
        {
            byte[] arrBuffer = new byte[8];
            pFileStream.Read(arrBuffer, 0, 8);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(arrBuffer);
            return BitConverter.ToDouble(arrBuffer, 0);
        }

        /// <summary>
        /// A string as a 16-bit length and 16-bit characters; lengths above 0xFFFF (the settings
        /// text of the download file) take a 0xFFFF marker and a 32-bit length.
        /// </summary>
        public void WriteStringToFile(FileStream pFileStream, string pstrValue)
        {
            if (pstrValue == null)
                pstrValue = "";
            if (pstrValue.Length >= 0xFFFF)
            {
                WriteWord(pFileStream, 0xFFFF);
                WriteDWord(pFileStream, pstrValue.Length);
            }
            else
                WriteWord(pFileStream, pstrValue.Length);
            byte[] arrBuffer = new byte[pstrValue.Length * 2];
            for (int i = 0; i < pstrValue.Length; i++)
            {
                arrBuffer[2 * i] = CommonConstants.LOBYTE(pstrValue[i]);
                arrBuffer[2 * i + 1] = CommonConstants.HIBYTE(pstrValue[i]);
            }
            pFileStream.Write(arrBuffer, 0, arrBuffer.Length);
        }

        public string ReadStringFromFile(FileStream pFileStream)
        {
            int iLength = ReadWord(pFileStream);
            if (iLength == 0xFFFF)
                iLength = ReadDWord(pFileStream);
            byte[] arrBuffer = new byte[iLength * 2];
            pFileStream.Read(arrBuffer, 0, arrBuffer.Length);
            StringBuilder objBuilder = new StringBuilder(iLength);
            for (int i = 0; i < iLength; i++)
                objBuilder.Append((char)(arrBuffer[2 * i] | (arrBuffer[2 * i + 1] << 8)));
            return objBuilder.ToString();
        }
        #endregion
    }
}
