/*
 * Runs a TCP session with a device that carries a boot image download and a recipe database
 * upload. Open and connect start a background connect on ConnectTCP, which sets client, netstream
 * and the static TCPConnectedFlag. Every later read, write and Close goes through that shared
 * netstream, so Open must succeed first. Download and upload each run on a thread of their own
 * started by TCPEthernetDownload and USBUpload, and report progress and status through two events.
 * A finished upload starts another thread that loads the received SQLite file (DatabaseConnection)
 * and writes per-group CSV files from it (GenerateRecipeCSV).
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace ClassList
{
    /// <summary>
    /// Holds one connection per instance. The status event is raised directly, without a null
    /// check, by almost every path, so it needs a subscriber before Open, a download or an upload
    /// runs; the percentage event is checked for null each time.
    /// </summary>
    public class BootupTCPEthernetQT
    {
        /// <summary>
        /// Return codes used by connect and SendData; Open compares against SUCCESS.
        /// </summary>
        private const int SUCCESS = 0; /* Function called successfully */
        private const int FAILURE = -1; /* Function failed */
        /// <summary>
        /// Backing field for UploadDataInformation, read once by StatrtUSBUpload to choose what to
        /// receive.
        /// </summary>
        private int _uploadDatainfo;
        /// <summary>
        /// Worker threads for the download and upload; both are started at highest priority and are
        /// not joined here.
        /// </summary>
        private Thread _USBThread;
        private Thread _USBUploadThread;
        private string _strIPAddress;

        /// <summary>
        /// SQLite objects reassigned on each DatabaseConnection call; dTable holds the most
        /// recently loaded table until it is added to listOfTables.
        /// </summary>
        private SQLiteConnection m_dbConnection;
        private SQLiteCommand command;
        private SQLiteDataReader reader;
        private DataTable dTable;

        /// <summary>
        /// Progress callback; callers get values in the range 0–100.
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        public event DownloadPercentage _deviceDownloadEthernetPercentage;
        /// <summary>
        /// Status callback; the int is one of the DownloadingStatusMessagesForQT values converted
        /// with Convert.ToInt32.
        /// </summary>
        public delegate void DownloadStatusForQT(int pMessage);
        public event DownloadStatusForQT _deviceDownloadEthernetStatus;

        public static string _uploadFileName = "";
        public static string VID = "1B31";
        public static string PID = "0001";
        string COMPort = "";
        private int _intTCPPortNumber;
        private int _intFTPPortNumber;
        byte[] buffer = new byte[1];
        /// <summary>
        /// Four-byte reply buffer for ReadDataForUpload, replaced by a fresh zeroed array on each
        /// call.
        /// </summary>
        byte[] bufferUpload = new byte[4];
        /// <summary>
        /// Eight-byte buffer shared by ReadPasswordForUpload and ReadByteForUpload;
        /// ReadPasswordForUpload replaces it, ReadByteForUpload reuses it.
        /// </summary>
        byte[] bufferUploadPassword = new byte[8];

        bool blDBFile = false;
        bool blDBShmFile = false;
        bool blDBWalFile = false;

        int count = 0;
        /// <summary>
        /// Counts Open calls whose connect threw; Open retries only while this stays below 5.
        /// </summary>
        public int _openCount = 0;
        /// <summary>
        /// Created on the ConnectTCP thread and then used from the caller's and worker threads;
        /// null until a connect succeeds.
        /// </summary>
        private TcpClient client = null;
        private NetworkStream netstream = null;
        /// <summary>
        /// Static, so it is shared by every instance; ConnectTCP sets it true only after the stream
        /// is obtained, and connect polls it.
        /// </summary>
        public static bool TCPConnectedFlag = false;
        /// <summary>
        /// Single-byte buffer returned by ReadData itself, so each caller copies element 0 out
        /// before the next ReadData overwrites it.
        /// </summary>
        private byte[] readBuffer = new byte[1];
        /// <summary>
        /// Recipe database path without the ".db" extension; uploadApplication sets it and
        /// DatabaseConnection appends ".db".
        /// </summary>
        private string _fileName = "";
        private DataSet dataSet = null;
        /// <summary>
        /// Filled by DatabaseConnection in schema order; GenerateRecipeCSV treats index 0 as the
        /// recipe table and index 1 as the group table.
        /// </summary>
        private List<DataTable> listOfTables = new List<DataTable>();
        #region Properties

        /// <summary>
        /// Must be set before USBUpload; StatrtUSBUpload handles only the recipe value and reports
        /// abort for anything else.
        /// </summary>
        public int UploadDataInformation
        {
            get { return _uploadDatainfo; }
            set { _uploadDatainfo = value; }
        }
        //only TCP
        public int TCPPortNumber
        {
            get { return _intTCPPortNumber; }
            set { _intTCPPortNumber = value; }
        }
        public int FTPPortNumber
        {
            get { return _intFTPPortNumber; }
            set { _intFTPPortNumber = value; }
        }
        //TCP and FTP both present
        public string IPAddressTCPFTP
        {
            get { return _strIPAddress; }
            set { _strIPAddress = value; }
        }
        #endregion

        /// <summary>
        /// Only stores the address and port; no connection is made until Open.
        /// </summary>
        public BootupTCPEthernetQT(string strIPAddress, int intPortNumber)
        {
            _strIPAddress = strIPAddress;
            _intTCPPortNumber = intPortNumber;
        }
        /// <summary>
        /// Same as the two-argument form, also storing the FTP port.
        /// </summary>
        public BootupTCPEthernetQT(string strIPAddress, int intTCPPortNumber, int intFTPPortNumber)
        {
            _intFTPPortNumber = intFTPPortNumber;
            _strIPAddress = strIPAddress;
            _intTCPPortNumber = intTCPPortNumber;
        }
        /// <summary>
        /// prepareForTCPEthernetDownload  
        /// </summary>
        public bool TCPEthernetDownload()
        {
            // Marks communication as in progress; the worker resets it to 0 on success or -1 on
            // failure.
            CommonConstants.communicationStatus = 1;
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
                return false;
            }

            if (CommonConstants._bootupDownloadFlag == true)
            {
                byte[] btUploadInitTCP = new byte[4];
                btUploadInitTCP[0] = 0x04;
                btUploadInitTCP[1] = (byte)'C';
                btUploadInitTCP[2] = (byte)'S';
                btUploadInitTCP[3] = (byte)'D';

                int res = SendData(btUploadInitTCP);
                // The 200 ms pause gives the device time to answer before the four blocking
                // single-byte reads; each read is bounded by the 5 s read timeout set in
                // ConnectTCP.
                Thread.Sleep(200);
                byte topByte, byte1, byte2, byte3;
                // A failed ReadData yields 0 and raises a timeout status, so a silent device makes
                // topByte 0 and the timeout branch below runs.
                byte[] testByte = ReadData();
                topByte = testByte[0];
                byte[] byteAck1 = ReadData();
                byte1 = byteAck1[0];
                byte[] byteAck2 = ReadData();
                byte2 = byteAck2[0];
                byte[] byteAck3 = ReadData();
                byte3 = byteAck3[0];

                if (topByte == 4)
                {
                    if (byte1 == 'Q' && byte2 == 'T')
                    {
                        if (byte3 == 'Y')
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
                            // The transfer runs off the caller's thread; the 100 ms sleep happens
                            // before Start, so the handshake method returns shortly after the
                            // thread begins.
                            _USBThread = new Thread(StartDownloadApplication);
                            _USBThread.Priority = ThreadPriority.Highest;
                            Thread.Sleep(100);
                            _USBThread.Start();
                           
                            new LogWriter(" started sending Application");
                        }
                        else if (byte3 == 'N')
                        {
                            // 'N' means the device refused; the connection is closed and false
                            // returned.
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strBootupSplashNotPresent));
                            Close();
                            return false;
                        }
                        return true;
                    }
                   
                }
                else
                {
                    // Any first byte other than 4, including 0 from a failed read, is reported as
                    // a timeout.
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                    Close();
                    return false;

                }
            }
            return true;
        }

        /// <summary>
        /// StartDownloadApplication
        /// </summary>
        public void StartDownloadApplication()
        {
            CommonConstants.communicationStatus = 1;
            if (_deviceDownloadEthernetPercentage != null)
                _deviceDownloadEthernetPercentage(0);

            LogWriter.WriteLogForUpload("Start 0%");

            string _fwDeployLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
            string _splashFolder = "";
            FileInfo _firmwarefile;
            string _updatefile = "";
            string _srcFilePath = "";
            byte[] _splashPath = new byte[3];
            byte[] _splashPathSend = new byte[5];
            byte[] _firmWarebyte = new byte[1];
            Byte versionMajor, versionMinor;
            //splash update reading from file
            try
            {
                if (CommonConstants._abortFlag)
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    new LogWriter("Communication Aborted : abortFlag true");
                    Close();
                    return;
                }
                versionMajor = 0;
                versionMinor = 0;
                
                _splashFolder = _fwDeployLocation + @"\Splash";
                _updatefile = _splashFolder + @"\update.ini";

                new LogWriter("Read Update.ini started");
                // A missing update.ini makes ReadAllLines throw; the outer catch then reports
                // abort and closes.
                string[] _versionString = File.ReadAllLines(_updatefile);

                foreach (string line in _versionString)
                {
                    // Each matching line is split on '=' and the second part parsed as a byte, so
                    // "Version_Major=3" gives 3; a value outside 0–255 or not numeric throws and
                    // aborts through the outer catch. If a key appears on several lines, the last
                    // one wins.
                    if (line.Contains("Version_Major"))
                    {
                        string[] canBaudRate = line.Split('=');
                        versionMajor = Convert.ToByte(canBaudRate[1]);
                    }
                    if (line.Contains("Version_Minor"))
                    {
                        string[] canSyncRate = line.Split('=');
                        versionMinor = Convert.ToByte(canSyncRate[1]);
                    }
                }
                new LogWriter("Read Update.ini completed.");

                // Round 0 sends the header and the boot file; round 1 reacts to the device's
                // answer and may send the firmware archive.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        buffer = new byte[1];

                        // Header layout: 0x05, 0 when _defaultFlag is set or 1 otherwise, a
                        // constant 1, then the major and minor version bytes.
                        _splashPathSend = new byte[5];
                        _splashPathSend[0] = 0x05;
                        if (CommonConstants._defaultFlag == true)
                            _splashPathSend[1] = 0;
                        else
                            _splashPathSend[1] = 1;
                        _splashPathSend[2] = 1;
                        _splashPathSend[3] = versionMajor;
                        _splashPathSend[4] = versionMinor;

                        SendData(_splashPathSend);
                        new LogWriter("Sent Update.ini data");
                        Thread.Sleep(200);
                        byte[] testByte = ReadData();
                        byte topByte = testByte[0];

                        byte[] byteAck1 = ReadData();
                        byte byte1 = byteAck1[0];
                        byte[] byteAck2 = ReadData();
                        byte byte2 = byteAck2[0];

                        // Only a 3,'O','K' reply selects the boot file; with _defaultFlag set, the
                        // header alone completes the download.
                        if (topByte == 3)
                        {
                            if (byte1 == 'O' && byte2 == 'K')
                            {
                                if (CommonConstants._defaultFlag == true)
                                {
                                    new LogWriter("_defaultFlag true");
                                    if (_deviceDownloadEthernetPercentage != null)
                                        _deviceDownloadEthernetPercentage(100);
                                    CommonConstants.communicationStatus = 0;
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                                    new LogWriter("Default image download completed.");

                                    Close();
                                    return;
                                }

                                // Source for the transfer that follows in this same round.
                                _srcFilePath = CommonConstants.BOOTUP_FILE_NAME;
                                new LogWriter("Set BOOTUP_FILE_NAME into _srcFilePath: " + _srcFilePath);
                            }
                        }
                    }
                    if (i == 1)
                    {
                        new LogWriter("i == 1");

                        // These three bytes answer the file sent in round 0.
                        byte[] _byteWD = ReadData();
                        byte byteWDK = _byteWD[0];

                        byte[] _byteWD1 = ReadData();
                        byte byteWDK1 = _byteWD1[0];

                        byte[] _byteWD2 = ReadData();
                        byte byteWDK2 = _byteWD2[0];
                        new LogWriter("byte 1: " + byteWDK);
                        new LogWriter("byte 2: " + byteWDK1);
                        new LogWriter("byte 3: " + byteWDK2);

                        if (byteWDK == 3)
                        {
                            if (byteWDK1 == 'O' && byteWDK2 == 'K')
                            {
                                if (_deviceDownloadEthernetPercentage != null)
                                    _deviceDownloadEthernetPercentage(100);
                                CommonConstants.communicationStatus = 0;
                                new LogWriter("Response OK.");
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                                new LogWriter("Download Completed 100%");
                                Close();
                                return;
                            }
                            else if (byteWDK1 == 'F' && byteWDK2 == 'W')
                            {
                                new LogWriter("Response FW.");
                                // The device asked for firmware, so this round sends the archive
                                // from the Splash folder.
                                _srcFilePath = _splashFolder + @"\splashFirmware.tar.bz2";
                            }
                        }
                        else
                        {
                            // Any first byte other than 3 ends the download as aborted.
                            new LogWriter("Project response: " + byteWDK + " instead of 3");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                    }
                    //reading file:
                    int ChunkSize = 4096;
                    long totalCountBytes = 0;
                    // Each chunk reuses this 4096-byte array; only the count returned by Read is
                    // sent.
                    byte[] bytes = new byte[ChunkSize];
                    
                    new LogWriter("ChunkSize : " + ChunkSize);                    

                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    using (FileStream fsSource = File.OpenRead(_srcFilePath))
                    {
                        // The first chunk is read before the length is sent so the loop below can
                        // test BytesRead from the start.
                        int BytesRead = fsSource.Read(bytes, 0, ChunkSize);
                        new LogWriter("BytesRead:" + BytesRead);
                        // The length is narrowed to int, so a file of 2 GiB or more throws
                        // OverflowException, which the outer catch reports as abort.
                        int fileSize = Convert.ToInt32(new FileInfo(_srcFilePath).Length);
                        new LogWriter("File Size : " + fileSize);
                        // Sent as 4 raw bytes in the machine's byte order (little-endian on
                        // x86/x64) with no marker before them; the device reads this as the size
                        // of the data that follows.
                        byte[] bData = BitConverter.GetBytes(fileSize); // since fileSize is an integer                         
                        netstream.Write(bData, 0, bData.Length);

                        while (BytesRead > 0)
                        {
                            try
                            {
                                // Abort is checked before every chunk, so an abort stops the
                                // transfer within one 4096-byte write.
                                if (CommonConstants._abortFlag)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    new LogWriter("Communication Aborted. _abortFlag true");

                                    fsSource.Flush();
                                    fsSource.Dispose();
                                    fsSource.Close();
                                    Close();
                                    return;
                                }
                                netstream.Write(bytes, 0, BytesRead);
                                new LogWriter("netstream.Write:" + BytesRead);
                                totalCountBytes = totalCountBytes + BytesRead;
                                // Each round fills half the bar, using decimal to avoid integer
                                // division. Example: fileSize 10000, after 4096 bytes →
                                // 4096/10000×50 = 20.48 → 20 in round 0, or 70 in round 1 once 50
                                // is added below.
                                int Progress = (int)((totalCountBytes / (decimal)fileSize) * 50);

                                if (i == 1)
                                {
                                    Progress = Progress + 50;
                                }


                                if (i == 0 || i == 1)
                                {
                                    // Values of 100 or more are held back; 100 is reported only
                                    // when the device confirms with OK.
                                    if (Progress < 100)
                                    {
                                        if (_deviceDownloadEthernetPercentage != null)
                                            _deviceDownloadEthernetPercentage(Progress);
                                    }
                                }
                                BytesRead = fsSource.Read(bytes, 0, ChunkSize);
                                new LogWriter("BytesRead:" + BytesRead);
                            }
                            catch (Exception ex)
                            {
                                // Any read or write failure inside the loop marks status -1,
                                // reports abort and closes the connection.
                                CommonConstants.communicationStatus = -1;
                                new LogWriter("File read write exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                new LogWriter("Communication Aborted. Line 391");

                                fsSource.Flush();
                                fsSource.Dispose();
                                fsSource.Close();
                                Close();
                                return;
                            }
                        }
                    }
                }
                // Reached only after both rounds have sent their files without returning early.
                CommonConstants.communicationStatus = 0;
            }
            catch (Exception ex1)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("Exception  : " + ex1.StackTrace + " Message : " + ex1.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                new LogWriter("Communication Aborted. Line 406");
                Close();
                return;
            }


            try
            {
                // The final answer waits up to 5 s; ConnectTCP sets the same read timeout.
                netstream.ReadTimeout = 5000;
                byte[] _byteWD = ReadData();
                byte byteWDK = _byteWD[0];

                byte[] _byteWD1 = ReadData();
                byte byteWDK1 = _byteWD1[0];

                byte[] _byteWD2 = ReadData();
                byte byteWDK2 = _byteWD2[0];

                // 3,'O','K' completes the download at 100%; a reply starting with 3 but not OK is
                // reported as abort.
                if (byteWDK == 3)
                {
                    if (byteWDK1 == 'O' && byteWDK2 == 'K')
                    {
                        new LogWriter("Project response OK Completed.");
                        if (_deviceDownloadEthernetPercentage != null)
                            _deviceDownloadEthernetPercentage(100);
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                        new LogWriter("Download Completed 100%");
                        Close();
                    }
                    else
                    {
                        new LogWriter("Project response not OK");
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                        Close();
                    }
                }
                else
                {
                    new LogWriter("Project response: " + byteWDK + " instead of 3");
                }
            }
            catch (Exception ex1)
            {
                // Failures here only set status -1 and log; no status event is raised in this
                // catch.
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex1.StackTrace + " Message : " + ex1.ToString());
            }
        }

        /// <summary>
        /// Starts the upload on a highest-priority thread and returns at once;
        /// UploadDataInformation must be set first, and the result arrives through the events.
        /// </summary>
        public void USBUpload()
        {
            LogWriter.WriteLog("Upload data Method  ");

            _USBUploadThread = new Thread(StatrtUSBUpload);
            _USBUploadThread.Priority = ThreadPriority.Highest;
            Thread.Sleep(100);
            _USBUploadThread.Start();

            new LogWriter(" started Uploading Application Thread");
        }

        /// <summary>
        /// Dispatches on UploadDataInformation. For recipe data it first asks the device whether
        /// the file exists, then receives it with uploadApplication; every other value reports
        /// abort.
        /// </summary>
        private void StatrtUSBUpload()
        {
            blDBFile = false;
            int deviceInfo = UploadDataInformation;

            LogWriter.WriteLogForUpload("Upload data Information : " + deviceInfo);
            switch (deviceInfo)
            {
                case (int)DataUploadInfo.UploadRecipeData:
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingRecipe));

                        // The literal 9 is what CheckDeviceFileStatusOnDevice compares against to
                        // choose the recipe-not-present message.
                        if (!CheckDeviceFileStatusOnDevice(9))
                            return;

                        if (!uploadApplication((int)DataUploadInfo.UploadRecipeData))// 9 Recipe upload
                        {
                            return;
                        }
                    }
                    break;

                default:
                    LogWriter.WriteLogForUpload("Upload data Info: Defult: Error Please check code");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    break;
            }

        }

        /// <summary>
        /// Receives the recipe database into &lt;install&gt;\&lt;recipe folder&gt;\&lt;recipe
        /// name&gt;.db. After a 200 ms pause it reads an 8-byte length, then reads at most that
        /// many bytes in chunks of up to 4096, writing each to the file and raising progress. If
        /// the file length matches, the connection is closed and a background thread converts the
        /// data to CSV. Returns false on abort, a length mismatch or an exception, and true
        /// otherwise.
        /// </summary>
        private bool uploadApplication(int uploadInformation)
        {
            CommonConstants.communicationStatus = 1;
            try
            {
                if (_deviceDownloadEthernetPercentage != null)
                    _deviceDownloadEthernetPercentage(0);

                if (CommonConstants._abortFlag)
                {
                    LogWriter.WriteLog("Abort clicked....");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }

                string _fwDeployLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                string _updateLocation = _fwDeployLocation;

                // Ensures the target folder exists, so File.Open below can create the file.
                if (!Directory.Exists(_fwDeployLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME)) Directory.CreateDirectory(_fwDeployLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME);

                if (uploadInformation == (int)DataUploadInfo.UploadRecipeData)
                {
                    _updateLocation = _fwDeployLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_RECIPE_FILE_NAME + ".db";
                    LogWriter.WriteLogForUpload("Upload File name " + _updateLocation);
                }
                else
                {
                    LogWriter.WriteLog("Got Different Download data...:" + uploadInformation);
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }

                // The length arrives as 8 bytes decoded as Int64 in machine order; on a
                // little-endian machine, bytes 00 10 00 00 00 00 00 00 decode to 4096.
                byte[] byteFlag = new byte[8];

                Thread.Sleep(200);
                netstream.Read(byteFlag, 0, byteFlag.Length);
                long fileSize = BitConverter.ToInt64(byteFlag, 0);


                int percent = 0;
                bool _UploadComplete = false;
                try
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // FileMode.Create truncates any earlier upload at the same path.
                    using (FileStream fsSource = File.Open(_updateLocation, FileMode.Create))
                    {
                        try
                        {
                            // Narrowing to int throws for sizes of 2 GiB or more, which the inner
                            // catch reports as abort. A size of 0 gives a zero-length buffer,
                            // skips the loop, and counts as complete because the file length 0
                            // matches.
                            int bufsize1 = System.Convert.ToInt32(fileSize);
                            byte[] buf = new byte[Math.Min(bufsize1, 4096)];//chunk of fileSize

                            //keep track of our total progress
                            long iTotalProgress = 0;

                            // The loop ends when a read returns 0 or when the total reaches
                            // fileSize, which forces bufsize1 to 0 below.
                            while (bufsize1 != 0)
                            {
                                if (CommonConstants._abortFlag)
                                {
                                    LogWriter.WriteLog("Abort clicked....");
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    Close();
                                    return false;
                                }

                                //read the bytes we got into our buffer
                                //and write them to our file.
                                bufsize1 = netstream.Read(buf, 0, (int)Math.Min(buf.Length, fileSize - iTotalProgress));
                                // Each read asks for no more than the remaining bytes, so nothing
                                // past the file is consumed. Example: fileSize 10000 after two
                                // full chunks requests min(4096, 1808) = 1808.
                                fsSource.Write(buf, 0, bufsize1);
                                // A zero-byte read ends the loop; when the file is still short,
                                // the 50 ms pause happens and the length check after the loop
                                // reports the mismatch.
                                if (bufsize1 == 0)
                                {
                                    if (fileSize != fsSource.Length)
                                    {
                                        Thread.Sleep(50);                                       
                                    }
                                }
                                //add total bytes read to our counter
                                iTotalProgress += bufsize1;


                                //if the total of the file is done, then we've finished
                                //and we can break out of our loop
                                if (iTotalProgress == fileSize)
                                    bufsize1 = 0;

                                //report the progress of the download in percent
                                //just so our user doesn't think it's hung.
                                int Progress = (int)((iTotalProgress / (decimal)fileSize) * 100);
                                
                                // percent holds the last value reported, so the event fires only
                                // when the whole-number percentage rises; for 10000 bytes the
                                // reports are 40, 81 and then 100.
                                if (percent < Progress)
                                {
                                    if (_deviceDownloadEthernetPercentage != null)
                                        _deviceDownloadEthernetPercentage(Progress);
                                    percent = Progress;
                                }
                            }

                            //download completed successfully!
                            if (fileSize == fsSource.Length)
                            {
                                // The connection is closed before the file is processed; the using
                                // block then disposes the file stream.
                                _UploadComplete = true;
                                Close();
                            }
                            else
                            {
                                // Only the byte count is compared here; a short file is reported
                                // with the CRC-mismatch status.
                                fsSource.Flush();
                                fsSource.Dispose();
                                fsSource.Close();
                                CommonConstants.communicationStatus = -1;
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCRCMismatch));
                                LogWriter.WriteLog("Upload data missmatch...:( ");
                                Close();
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures reset communicationType to 0 as well as setting status -1.
                            CommonConstants.communicationType = 0;
                            CommonConstants.communicationStatus = -1;
                            new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            fsSource.Flush();
                            fsSource.Dispose();
                            fsSource.Close();
                            Close();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }
                // Conversion runs only for a completed recipe upload whose file is present on
                // disk.
                if (_UploadComplete && uploadInformation == (int)DataUploadInfo.UploadRecipeData)
                {
                    string fileName = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + @"\" + CommonConstants.UPLOAD_RECIPE_FILE_NAME;
                    string rawDataFileName = fileName + ".db";
                    // Stored without the extension because DatabaseConnection adds ".db" itself.
                    _fileName = fileName;

                    if (File.Exists(rawDataFileName))
                    {
                        // CSV generation runs on its own thread; upload-complete and 100% are
                        // reported without waiting for it, and its errors are only logged.
                        Thread _uploadConverterThread = new Thread(ConvertLoggedDataToCSV);
                        _uploadConverterThread.Priority = ThreadPriority.AboveNormal;
                        Thread.Sleep(50);
                        _uploadConverterThread.Start();
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                        LogWriter.WriteLogForUpload("Upload Completed END....");
                        if (_deviceDownloadEthernetPercentage != null)
                            _deviceDownloadEthernetPercentage(100);

                        CommonConstants._uploadLoggedDataCompleteFlag = true;
                        count = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonConstants.communicationType = 0;
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                Close();
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                return false;
            }

            LogWriter.WriteLog("Upload completd after ctach block");
            return true;
        }

        /// <summary>
        /// Asks the device whether a file is present by sending 0x04, the info byte, 'Q', 'T',
        /// waiting 500 ms and reading 4 bytes. Returns true only for 4,'Q','T','Y'. An 'N' reports
        /// recipe-not-present when the byte is 9; other fourth bytes or a bad second or third byte
        /// report abort; a wrong first byte or a failed send reports timeout. Every false path
        /// closes the connection.
        /// </summary>
        private bool CheckDeviceFileStatusOnDevice(byte _UploadfileInfoByte)
        {
            byte[] btUploadInitTCP = new byte[4];
            btUploadInitTCP[0] = 0x04;
            btUploadInitTCP[1] = _UploadfileInfoByte;
            btUploadInitTCP[2] = Convert.ToByte('Q');
            btUploadInitTCP[3] = Convert.ToByte('T');

            // SendData also returns SUCCESS when the abort flag is set, without writing anything.
            int res = SendData(btUploadInitTCP);
            if (res == SUCCESS)
            {
                System.Threading.Thread.Sleep(500);

                byte[] g_sRxData = new byte[4];
                // ReadDataForUpload returns a freshly zeroed array, so a failed read gives first
                // byte 0 and takes the timeout branch.
                g_sRxData = ReadDataForUpload();

                if (g_sRxData != null)
                {
                    if (g_sRxData[0] == 4)
                    {
                        if (g_sRxData[1] == 'Q' && g_sRxData[2] == 'T')
                        {
                            if (g_sRxData[3] == 'Y')
                                return true;
                            else if (g_sRxData[3] == 'N')
                            {
                                if (_UploadfileInfoByte == 9)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strRecipeNotPresent));
                                }
                                Close();
                                return false;
                            }
                            else
                            {
                                LogWriter.WriteLogForUpload("got somthing else....in CheckDeviceFileStatusOnDevice");
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                Close();
                                return false;
                            }
                        }
                        else
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return false;
                        }
                    }
                    else
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                        Close();
                        return false;
                    }
                }
                else
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                    Close();
                    return false;
                }
            }
            else
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                Close();
                return false;
            }
        }

        /// <summary>
        /// Thread body started after an upload: loads every table from the received database, then
        /// writes the CSV files. Exceptions from either step are only logged, so the caller's
        /// status is unaffected.
        /// </summary>
        private void ConvertLoggedDataToCSV()
        {
            LogWriter.WriteLogForUpload("Start CSV convert for Recipe Data  ");

            try
            {
                DatabaseConnection();
                GenerateRecipeCSV();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogForUpload("CSV convert exception  : " + ex.StackTrace + " Message : " + ex.ToString());
            }

            LogWriter.WriteLogForUpload("End CSV convert for Recipe Data  ");
        }
        /// <summary>
        /// Writes one CSV per row of the group table into a new folder under
        /// CommonConstants.RecipeFolder. The folder name uses the current time as year, day,
        /// unpadded month, then 24-hour time. Each file has a header of RecipeNumber, RecipeName
        /// and the element names, then one line per recipe with that recipe's values.
        /// </summary>
        public void GenerateRecipeCSV()
        {
           string folder = DateTime.Now.ToString("yyyy-dd-M--HH-mm-ss");
           // The static folder path itself is extended, and the result is used for every file
           // below.
           CommonConstants.RecipeFolder += @"\RecipeUpload_" + folder;
           if (!Directory.Exists(CommonConstants.RecipeFolder)) Directory.CreateDirectory(CommonConstants.RecipeFolder);

            if (!String.IsNullOrEmpty(CommonConstants.RecipeFolder))
            {
                StringBuilder sbLogHeaderData = new StringBuilder();

                // Reading index 1 needs at least two tables; with only one, the indexer throws,
                // and ConvertLoggedDataToCSV logs the exception.
                if (listOfTables.Count > 0)
                {
                    DataTable dtRecipesTable = listOfTables[0];
                    DataTable dtGroupNameTable = listOfTables[1];

                    if (dtGroupNameTable != null && dtGroupNameTable.Rows.Count > 0)
                    {
                        // Groups are processed last row first, each writing its own file.
                        for (int _index = dtGroupNameTable.Rows.Count - 1; _index >= 0; _index--)
                        {
                            // File name is GroupName with its last character removed, "_" and
                            // GroupNo; GroupName "Oven:" with GroupNo 2 gives "Oven_2.csv". An
                            // empty GroupName makes Remove throw.
                            string _rawDataFileName = dtGroupNameTable.Rows[_index]["GroupName"].ToString().Remove(dtGroupNameTable.Rows[_index]["GroupName"].ToString().Length - 1, 1) + "_" + dtGroupNameTable.Rows[_index]["GroupNo"].ToString();
                            string combineFiles = CommonConstants.RecipeFolder + @"\" + _rawDataFileName + ".csv";
                            int groupNo = Convert.ToInt32(dtGroupNameTable.Rows[_index]["GroupNo"].ToString());

                            if (dtRecipesTable != null && dtRecipesTable.Rows.Count > 0)
                            {
                                SortedList<int, string> fileData = new SortedList<int, string>();
                                StringBuilder builder = new StringBuilder();
                                builder.Append("RecipeNumber,");
                                builder.Append("RecipeName,");
                                Stack<string> elementNames = new Stack<string>();
                                List<string> recipeName = new List<string>();

                                // Recipe rows are scanned from last to first. Recipe numbers are
                                // stored shifted by one and element numbers by one in the header,
                                // so stored recipe 0 and element 0 appear as 1 and "Element 1".
                                for (int _strRecipeDataIndex = dtRecipesTable.Rows.Count - 1; _strRecipeDataIndex >= 0; _strRecipeDataIndex--)
                                {
                                    int gNumber = Convert.ToInt32(dtRecipesTable.Rows[_strRecipeDataIndex]["GroupNo"].ToString());
                                    if (gNumber == groupNo)
                                    {
                                        int recipeNumber = Convert.ToInt32(dtRecipesTable.Rows[_strRecipeDataIndex]["RecipeNumber"].ToString()) + 1;
                                        int elementNumber = Convert.ToInt32(dtRecipesTable.Rows[_strRecipeDataIndex]["Element"].ToString());
                                        string value = dtRecipesTable.Rows[_strRecipeDataIndex]["Value"].ToString();
                                        string RecipeName = dtRecipesTable.Rows[_strRecipeDataIndex]["RecipeName"].ToString();

                                        string _strElementForHeader = "Element " + Convert.ToString(elementNumber + 1);
                                        // Headers are pushed in reverse row order, and String.Join
                                        // enumerates a stack from the top, which restores row
                                        // order: elements 0,1,2 are pushed as "Element 3","Element
                                        // 2","Element 1" and joined as "Element 1,Element
                                        // 2,Element 3".
                                        if (!elementNames.Contains(_strElementForHeader))
                                        {
                                            elementNames.Push(_strElementForHeader);
                                        }

                                        if (fileData.ContainsKey(recipeNumber))
                                        {
                                            //Concat value if Recipe Numbe is already there. 
                                            string preValue = fileData[recipeNumber];
                                            // Prepending undoes the backward scan: values a,b,c in
                                            // row order arrive as c, then b, then a, and build
                                            // "c", then "b,c", then "a,b,c".
                                            fileData[recipeNumber] = value + "," + preValue;
                                        }
                                        else
                                        {
                                            fileData.Add(recipeNumber, value);
                                            // Names are recorded once per recipe, in the order
                                            // recipes are first seen during the backward scan.
                                            recipeName.Add(RecipeName);
                                        }
                                    }
                                }

                                if (elementNames.Count > 0)
                                {
                                    builder.Append(String.Join(",", elementNames));
                                    builder.AppendLine();
                                    // Written as UTF-16 (Encoding.Unicode). A new file gets a
                                    // byte-order mark; an existing file of the same name is
                                    // appended to.
                                    File.AppendAllText(combineFiles, builder.ToString(), Encoding.Unicode);
                                }

                                if (recipeName.Count > 0 && fileData.Count > 0)
                                {
                                    // fileData iterates in ascending recipe number while
                                    // recipeName holds names in reverse row order, so walking
                                    // index down from the end pairs them when the table lists
                                    // recipes in ascending number. Example: rows for recipes
                                    // 1,1,2,2 give names [name2, name1]; key 1 takes index 1
                                    // (name1), key 2 takes index 0 (name2).
                                    int index = recipeName.Count - 1;
                                    foreach (int key in fileData.Keys)
                                    {

                                        int recipeNumber = key;
                                        StringBuilder strBuilder = new StringBuilder();

                                        strBuilder.Append(recipeNumber).Append(",");
                                        strBuilder.Append(recipeName[index--] + "," + fileData[recipeNumber]);
                                        strBuilder.AppendLine();
                                        // Each line is a separate append, which opens and closes
                                        // the file once per recipe.
                                        File.AppendAllText(combineFiles, strBuilder.ToString(), Encoding.Unicode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the SQLite file at _fileName + ".db", lists its tables through
        /// GetSchema("Tables"), and loads each table fully into a DataTable named after it. The
        /// tables are added to a fresh listOfTables in the order the schema lists them.
        /// </summary>
        public void DatabaseConnection() 
        {
            listOfTables = new List<DataTable>();
            string connectionString = String.Format("Data Source={0}.db;Version=3;New=True;Compress=True;", _fileName);
            m_dbConnection = new SQLiteConnection(connectionString);

            // Disposing at the end closes the connection; the field still references the disposed
            // object afterwards.
            using (m_dbConnection)
            {
                m_dbConnection.Open();
                DataTable tableList = m_dbConnection.GetSchema("Tables");
                foreach (DataRow row in tableList.Rows)
                {
                    // The third column of the schema row is used as the table name.
                    string tableName = (string)row[2];

                    // Embedded double quotes are doubled so the name stays one quoted identifier;
                    // a"b becomes "a""b".
                    string sqlQuery = "select * from \"" + tableName.Replace("\"", "\"\"") + "\"";
                    command = new SQLiteCommand(sqlQuery, m_dbConnection);
                    using (command)
                    {
                        reader = command.ExecuteReader();
                        using (reader)
                        {
                            dTable = new DataTable(tableName);

                            // BeginLoadData suspends notifications and constraint checks during
                            // the bulk load; EndLoadData restores them.
                            dTable.BeginLoadData();
                            dTable.Load(reader, LoadOption.OverwriteChanges);
                            dTable.EndLoadData();
                        }
                    }
                    // Added after the reader is disposed; the DataTable keeps the loaded rows.
                    listOfTables.Add(dTable);
                }
            }
        }

        /// <summary>
        /// Makes one Read into a new 4-byte array, so fewer than 4 bytes may arrive and the rest
        /// stay 0. Exceptions are logged and the array is returned anyway.
        /// </summary>
        public byte[] ReadDataForUpload()
        {
            try
            {
                bufferUpload = new byte[4];
                netstream.Read(bufferUpload, 0, bufferUpload.Length);
            }
            catch (Exception ex1)
            {
                new LogWriter("netstream ReadData exception  : " + ex1.StackTrace + " Message : " + ex1.ToString());
            }

            return bufferUpload;
        }
        /// <summary>
        /// Reads up to len bytes into a new 8-byte array; a len above 8 makes Read throw, which
        /// raises a timeout status and sets the first byte to 0.
        /// </summary>
        public byte[] ReadPasswordForUpload(int len)
        {
            try
            {
                bufferUploadPassword = new byte[8];
                netstream.Read(bufferUploadPassword, 0, len);
            }
            catch (Exception ex1)
            {
                new LogWriter("netstream Readpassword exception  : " + ex1.StackTrace + " Message : " + ex1.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }

            return bufferUploadPassword;
        }
        /// <summary>
        /// Reads one byte into the shared password buffer; a failure returns 0 and raises a timeout
        /// status.
        /// </summary>
        public byte ReadByteForUpload()
        {
            byte rxByte = 0;
            try
            {
                netstream.Read(bufferUploadPassword, 0, 1);
                rxByte = bufferUploadPassword[0];
            }
            catch (Exception ex1)
            {
                new LogWriter("port Readpassword exception  : " + ex1.StackTrace + " Message : " + ex1.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }

            return rxByte;
        }

        /// <summary>
        /// Sends one byte; any exception, including one from a null stream, is ignored.
        /// </summary>
        public void WriteByteToDevice(byte pByte)
        {
            try
            {
                byte[] passwordBytes = new byte[1];
                passwordBytes[0] = pByte;
                netstream.Write(passwordBytes, 0, 1);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Connects without the connecting message and reports timeout when connect returns
        /// FAILURE. If connect throws, it retries recursively after 100 ms until _openCount reaches
        /// 5, then reports the device as not ready.
        /// </summary>
        public void Open()
        {
            try
            {
                int returnStatus = 0;
                returnStatus = connect(false);
                if (returnStatus != SUCCESS)
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
            catch (Exception ex1)
            {
                LogWriter.WriteLogForUpload("ethernet opening exception  : " + ex1.StackTrace + " Message : " + ex1.ToString());
                _openCount++;
                if (_openCount < 5)
                {                    
                    LogWriter.WriteLogForUpload("Catch block open call count is : " + _openCount);
                    System.Threading.Thread.Sleep(100);
                    Open();
                    return;
                }

                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPrizmNotReady));
            }
        }

        /// <summary>
        /// Thread body for connect. It clears the flag, connects, takes the stream, sets the flag,
        /// then sets a 2.5 s write timeout and a 5 s read timeout. Any exception is only logged,
        /// which leaves the flag false so connect ends in FAILURE.
        /// </summary>
        private void ConnectTCP()
        {
            try
            {
                TCPConnectedFlag = false;

                client = new TcpClient();
                client.Connect(System.Net.IPAddress.Parse(IPAddressTCPFTP), TCPPortNumber);
                netstream = client.GetStream();

                TCPConnectedFlag = true;
                netstream.WriteTimeout = 2500;
                netstream.ReadTimeout = 5000;
                LogWriter.WriteLogForUpload(" Connected TCP");
            }
            catch (Exception)
            {
                LogWriter.WriteLogForUpload("Exception ConnectTCP : No Issue");
            }
        }
        /// <summary>
        /// Starts ConnectTCP on a background thread, waits 300 ms, then checks the flag up to 12
        /// times at 500 ms intervals. The worst case is 300 + 12×500 = 6300 ms before FAILURE.
        /// Being a background thread, the connect thread does not keep the process alive.
        /// </summary>
        public int connect(bool bShow)
        {
            if (bShow == true)//printing message only once using this parameter true/false
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));

            Thread _TCPConnectThread = new Thread(ConnectTCP);
            _TCPConnectThread.IsBackground = true;
            _TCPConnectThread.Priority = ThreadPriority.Highest;
            
            _TCPConnectThread.Start();
            System.Threading.Thread.Sleep(300);

            for (int i = 0; i < 12; i++)
            {
                if (TCPConnectedFlag == true)
                {
                    return (SUCCESS);
                }

                System.Threading.Thread.Sleep(500);
            }

            return (FAILURE);
        }
        
        /// <summary>
        /// Writes the whole array in one call. When abort is set, it raises the aborted status and
        /// returns SUCCESS without writing; a write exception returns FAILURE.
        /// </summary>
        public int SendData(byte[] btData)
        {
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                return SUCCESS;
            }

            try
            {
                netstream.Write(btData, 0, btData.Length);
            }
            catch (Exception)
            {
                return FAILURE;
            }
            return SUCCESS;
        }
        /// <summary>
        /// Reads one byte into the shared readBuffer and returns that same array. On an exception
        /// the byte is set to 0 and a timeout status is raised, so callers see 0 as a failed read.
        /// </summary>
        public byte[] ReadData()
        {
            try
            {
                netstream.Read(readBuffer, 0, readBuffer.Length);
            }
            catch (Exception ex1)
            {
                readBuffer[0] = 0;

                new LogWriter("port ReadData exception  : " + ex1.StackTrace + " Message : " + ex1.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
            return readBuffer;
        }
        /// <summary>
        /// Closes the stream and then the client; any exception is logged. Calling it before a
        /// connect has succeeded ends in the catch, because netstream is still null.
        /// </summary>
        public void Close()
        {
            try
            {
                LogWriter.WriteLogForUpload(" Close TCP");
                // Both branches close the stream; the flush happens only when unread data is
                // pending.
                if (netstream.DataAvailable == true)
                {
                    netstream.Flush();
                    netstream.Close();
                    netstream.Dispose();
                }
                else
                {
                    netstream.Close();
                }

                // The client is closed only while it still reports being connected.
                if(client.Connected == true)
                {
                    client.Close();
                }
            }

            catch (Exception ex1)
            {
                new LogWriter(" Close FTP exception  : " + ex1.StackTrace + " Message : " + ex1.ToString());
            }
        }

    }
}
