using System;
using System.Diagnostics;
using System.IO;

namespace ClassList
{
    //* ****************************************************************************
    //**
    //Description: Download of a ProjectPrizm3 to a unit.
    //
    //Details     : Older units take the download file (Write) through the port
    //              classes (Serial, USB2, Ethernet), which send it as the file of
    //              the chosen id. QT units take a package: the SQLite databases the
    //              converter makes from the saved XML project, update.ini and the
    //              ETH_SETTING file in the product's folder under the application
    //              path, packed into Project.tar.bz2, plus the zipped project
    //              (test.zip) in the installation folder for a later upload; the
    //              QT port classes (USBSerialQT, TCPEthernetQT, FTPEthernet) send
    //              those files once the package is flagged ready.
    //*****************************************************************************
    public partial class ProjectPrizm3
    {
        #region Constants
        private const string UpdateIniFile = "update.ini";
        private const string ProjectPackageFile = "Project.tar.bz2";
        private const string ProjectZipFile = "test.zip";
        #endregion

        #region Download file for older units
        /// <summary>
        /// The project file goes with the application bit: it is written afresh first.
        /// </summary>
        private void PrepareDownloadFile(DownloadData pDownloadData, string pstrFileName)
        {
            if ((pDownloadData & DownloadData.Application) == DownloadData.Application)
                Write(pstrFileName);
            CommonConstants.TEMP_DOWNLOAD_FILENAME = pstrFileName;
        }

        /// <summary>
        /// Download over Ethernet (TCP). Progress and result come back through the download
        /// events.
        /// </summary>
        public void Download(DownloadData pDownloadData, string pstrIPAddress, string pstrFileName, int piProductID, int piResponseTimeOut, byte[] parrSetupFrameMode)
        {
            PrepareDownloadFile(pDownloadData, pstrFileName);
            Ethernet objEthernet = new Ethernet(Convert.ToInt16(piProductID), parrSetupFrameMode);
            objEthernet.SetIpAndPort(pstrIPAddress, CommonConstants.ETHERNET_PORT_NUMBER, CommonConstants.FTP_PORT_NUMBER);
            objEthernet._deviceDownloadEthernetPercentage += OnDownloadPercentage;
            objEthernet._deviceDownloadEthernetStatus += OnDownloadStatus;
            objEthernet._deviceDownloadEthernetStatusForTCPQT += OnDownloadStatusForQT;
            objEthernet.ResponseTimeOut = piResponseTimeOut;
            objEthernet.OperationType = CommunicationOperationType.DOWNLOAD;
            if (objEthernet.Connect() == 0)
                objEthernet.SendFile(pstrFileName, Convert.ToByte((int)pDownloadData & 0xFF));
        }

        /// <summary>
        /// Download over the USB port of the unit.
        /// </summary>
        public void Download(DownloadData pDownloadData, string pstrFileName, int piProductID, string pstrComPort, byte[] parrSetupFrameMode)
        {
            PrepareDownloadFile(pDownloadData, pstrFileName);
            USB2 objUSB = new USB2(Convert.ToInt16(piProductID), pstrComPort, parrSetupFrameMode);
            objUSB._deviceDownloadUSBPercentage += OnDownloadPercentage;
            objUSB._deviceDownloadUSBStatus += OnDownloadStatus;
            if (objUSB.Connect_ForFirstTime() == 0)
                objUSB.SendFile(pstrFileName, Convert.ToByte((int)pDownloadData & 0xFF));
        }

        /// <summary>
        /// Download over a serial port.
        /// </summary>
        public void Download(DownloadData pDownloadData, string pstrComPort, string pstrFileName, int piProductID, int piBaudRate, byte pbtParity, byte pbtByteSize, byte pbtStopBits, byte[] parrSetupFrameMode)
        {
            PrepareDownloadFile(pDownloadData, pstrFileName);
            Serial objSerial = new Serial(pstrComPort, piBaudRate, pbtParity, pbtByteSize, pbtStopBits, parrSetupFrameMode);
            objSerial.DeviceProdID = Convert.ToInt16(piProductID);
            objSerial._deviceDownloadPercentage += OnDownloadPercentage;
            objSerial._deviceDownloadStatus += OnDownloadStatus;
            if (objSerial.Connect() == 0)
                objSerial.SendFile(pstrFileName, Convert.ToByte((int)pDownloadData & 0xFF));
        }

        /// <summary>
        /// Sends an expansion module file over the USB port.
        /// </summary>
        public void ExpansionDownload(string pstrFileName, int piProductID, byte[] parrSetupFrameMode, bool pblIsConvertProcess)
        {
            if (CommonConstants.IsProductSupportQTProduct(piProductID))
            {
                USBSerialQT objUSBQT = new USBSerialQT(USBSerialQT.GetQTProductPort());
                objUSBQT._deviceDownloadEthernetPercentage += OnDownloadPercentage;
                objUSBQT._deviceDownloadEthernetStatus += OnDownloadStatusForQT;
                objUSBQT.m_Convert_Expansion = pblIsConvertProcess;
                objUSBQT.m_Upgrade_Expansion = !pblIsConvertProcess;
                objUSBQT.Open();
                objUSBQT.Download_Expansion(pstrFileName);
                return;
            }
            USB2 objUSB = new USB2(Convert.ToInt16(piProductID), "", parrSetupFrameMode);
            objUSB._deviceDownloadUSBPercentage += OnDownloadPercentage;
            objUSB._deviceDownloadUSBStatus += OnDownloadStatus;
            if (objUSB.Connect_ForFirstTime() == 0)
                objUSB.SendFile(pstrFileName);
        }

        /// <summary>
        /// Sends the two files of an analog expansion module over the USB port.
        /// </summary>
        public void ExpansionDownload_Analog(string pstrFileName1, string pstrFileName2, byte pbtFirst, byte pbtSecond, int piProductID, byte[] parrSetupFrameMode)
        {
            USB2 objUSB = new USB2(Convert.ToInt16(piProductID), pstrFileName1, pstrFileName2, pbtFirst, pbtSecond, parrSetupFrameMode);
            objUSB._deviceDownloadUSBPercentage += OnDownloadPercentage;
            objUSB._deviceDownloadUSBStatus += OnDownloadStatus;
            if (objUSB.Connect_ForFirstTime() == 0)
                objUSB.SendFile_AnalogExpansion(pstrFileName1);
        }
        #endregion

        #region Package for QT units
        /// <summary>
        /// The product's folder under the application path, where the SQLite converter puts the
        /// databases and the QT port classes take the download files from.
        /// </summary>
        private static string GetProductDownloadFolder(int piProductID)
        {
            return CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(piProductID);
        }

        /// <summary>
        /// Builds the download package for a QT unit (see the file comment) and flags it ready
        /// for the port classes.
        /// </summary>
        private void PrepareQTPackage(int piProductID)
        {
            FTPEthernet._zipCreationFlag = false;
            MakeCurrentProduct(piProductID);
            string strFolder = GetProductDownloadFolder(piProductID);
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);

            CreateSQLiteTables();
            if (!File.Exists(strFolder + "\\" + UpdateIniFile))
            {
                // The settings the unit reads from update.ini, with the values a normal
                // application download keeps (USBSerialQT.EditINIFile turns them round for a unit
                // reset).
                File.WriteAllLines(strFolder + "\\" + UpdateIniFile, new string[] { "RECIPE_INIT = 0", "KEEP_MEMORY_o = 1", "KEEP_MEMORY_INIT = 0" });
            }
            CreateETH_SETTING(piProductID, new ProjectInfo());

            if (!string.IsNullOrEmpty(ProjectPath))
                ZipUtil.ZipBackupFolder(GetProjectFolder(ProjectPath), CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + ProjectZipFile, "");
            string strPackage = strFolder + "\\" + ProjectPackageFile;
            if (File.Exists(strPackage))
                File.Delete(strPackage);
            _projectTar.CreateTarBz2(strFolder, strPackage);
            FTPEthernet._zipCreationFlag = true;
        }

        /// <summary>
        /// Application download to a QT unit over its USB (virtual COM) port, or over TCP when the
        /// download type is Ethernet (pstrComPort then holds the IP address).
        /// </summary>
        public void USBDownload(DownloadType pDownloadType, int piProductID, string pstrComPort)
        {
            PrepareQTPackage(piProductID);
            if (pDownloadType == DownloadType.Ethernet)
            {
                TCPEthernetQT objTCP = new TCPEthernetQT(pstrComPort, CommonConstants.ETHERNET_PORT_NUMBER);
                objTCP._deviceDownloadEthernetPercentage += OnDownloadPercentage;
                objTCP._deviceDownloadEthernetStatus += OnDownloadStatusForQT;
                objTCP.Open();
                objTCP.TCPEthernetDownload();
                return;
            }
            USBSerialQT objUSB = new USBSerialQT(string.IsNullOrEmpty(pstrComPort) ? USBSerialQT.GetQTProductPort() : pstrComPort);
            objUSB._deviceDownloadEthernetPercentage += OnDownloadPercentage;
            objUSB._deviceDownloadEthernetStatus += OnDownloadStatusForQT;
            objUSB.Open();
            objUSB.USBDownload();
        }

        /// <summary>
        /// Application download to a QT unit over FTP.
        /// </summary>
        public void FTPDownload(DownloadType pDownloadType, string pstrIPAddress, int piPortNumber, int piProductID)
        {
            PrepareQTPackage(piProductID);
            FTPEthernet objFTP = new FTPEthernet(pstrIPAddress, piPortNumber);
            objFTP._deviceDownloadEthernetPercentage += OnDownloadPercentage;
            objFTP._deviceDownloadEthernetStatus += OnDownloadStatusForQT;
            objFTP.sendFTPfiles(pstrIPAddress, piPortNumber);
        }

        /// <summary>
        /// Reads the product information of the QT unit on its USB port into parrProductInfo.
        /// </summary>
        public bool GetProductInfo(ref byte[] parrProductInfo, int piProductID)
        {
            return GetProductInfo(ref parrProductInfo, piProductID, "USB", "");
        }

        /// <summary>
        /// As GetProductInfo, on the given serial port (the unit's own USB port when none is
        /// given).
        /// </summary>
        public bool GetProductInfo(ref byte[] parrProductInfo, int piProductID, string pstrMode, string pstrPort)
        {
            string strPort = string.IsNullOrEmpty(pstrPort) ? USBSerialQT.GetQTProductPort() : pstrPort;
            if (string.IsNullOrEmpty(strPort))
                return false;
            USBSerialQT objUSB = new USBSerialQT(strPort);
            try
            {
                objUSB.Open();
                return objUSB.Read_DeviceInfo(ref parrProductInfo);
            }
            finally
            {
                objUSB.Close();
            }
        }
        #endregion

        #region SQLite, firmware, USB folder, simulation
        /// <summary>
        /// Converts the saved XML project into the unit's SQLite databases (in the product's
        /// folder under the application path). The project is saved first, since the converter
        /// reads the XProjectData files.
        /// </summary>
        public void CreateSQLiteTables()
        {
            CommonConstants.SelectedProjectID = _projectID;
            if (!string.IsNullOrEmpty(ProjectPath))
            {
                bool blDirty = DirtyFlag;
                WriteXML(ProjectPath);
                DirtyFlag = blDirty;
            }
            if (_projectQtTagOffsets.Count == 0)
                Prepare_QtTagOffset_List(_projectID);
            SqliteConvert objConvert = new SqliteConvert(GetProjectFolder(ProjectPath ?? ""), _projectQtTagOffsets, _projectSettings.ExpansionInfo);
            objConvert.SqliteConnectionOpen();
            objConvert.XmlToSqliteConversion();
        }

        /// <summary>
        /// Puts the runtime firmware of the product (the file the port classes send for a firmware
        /// download) into the product's download folder, beside the application files.
        /// </summary>
        public void CreateFirmWare(int piProductID)
        {
            string strFirmware = Directory.GetCurrentDirectory() + "\\HIO\\Object\\" + CommonConstants.GetFolderName(piProductID) + "\\" + CommonConstants.DOWNLOAD_FIRMWARE_FILENAME;
            if (!File.Exists(strFirmware))
                return;
            string strFolder = GetProductDownloadFolder(piProductID);
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);
            File.Copy(strFirmware, strFolder + "\\" + CommonConstants.DOWNLOAD_FIRMWARE_FILENAME, true);
        }

        /// <summary>
        /// Copies the download files of the product (its folder under the application path) to
        /// the USB folder of the project, from where they go to a USB stick for the panel.
        /// </summary>
        public void CopyFileToUSBFolder_FlexiPanel(int piProductID, ProjectInfo pobjProjectInfo)
        {
            string strSource = GetProductDownloadFolder(piProductID);
            if (!Directory.Exists(strSource) || string.IsNullOrEmpty(ProjectPath))
                return;
            string strTarget = GetProjectFolder(ProjectPath) + "\\USB";
            if (!Directory.Exists(strTarget))
                Directory.CreateDirectory(strTarget);
            foreach (string strFile in Directory.GetFiles(strSource))
                File.Copy(strFile, strTarget + "\\" + Path.GetFileName(strFile), true);
        }

        /// <summary>
        /// Prepares the simulation: checks that the simulator and its batch file are there and
        /// that no simulator runs, writes the project's download file beside the project
        /// (&lt;project&gt;.sim) and runs the batch file on it to its end. Returns a
        /// SimulationErrorType value.
        /// </summary>
        public byte ExecuteBatchFile(string pstrProjectName, int piProjectID)
        {
            const string strBatchFile = "Simulation.bat";
            const string strSimulator = "Simulation.exe";
            if (!File.Exists(strBatchFile))
                return Convert.ToByte(SimulationErrorType.BATCH_FILE_NOT_PRESENT);
            if (!File.Exists(strSimulator))
                return Convert.ToByte(SimulationErrorType.SIMULATION_FILE_NOT_PRESENT);
            if (Process.GetProcessesByName("Simulation").Length > 0)
                return Convert.ToByte(SimulationErrorType.SIMULATION_ALREADY_RUNNING);

            string strProjectFile = string.IsNullOrEmpty(ProjectPath) ? pstrProjectName : ProjectPath;
            string strSimulationFile = GetProjectFolder(strProjectFile) + ".sim";
            if (Write(strSimulationFile) != 0)
                return Convert.ToByte(SimulationErrorType.BATCH_FILE_NOT_PRESENT);

            ProcessStartInfo objStart = new ProcessStartInfo(Path.GetFullPath(strBatchFile), "\"" + strSimulationFile + "\"");
            objStart.UseShellExecute = false;
            objStart.CreateNoWindow = true;
            using (Process objBatch = Process.Start(objStart))
                objBatch.WaitForExit();
            return Convert.ToByte(SimulationErrorType.NONE);
        }
        #endregion
    }
}
