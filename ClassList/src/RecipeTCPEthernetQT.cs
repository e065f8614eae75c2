/*
 * Moves recipe data between this PC and a device over one TCP connection, and reports progress and
 * outcome through two events: a status code and a percentage. Open runs connect, which starts
 * ConnectTCP on a background thread and polls the static TCPConnectedFlag until it can use the
 * shared client and netstream fields. Every send and read helper goes through that one netstream,
 * and Close tears it down. A download runs on its own thread: it exchanges a command, receives an
 * integrity file and compares it with a local one, reopens the connection and streams the local
 * recipe database. An upload also runs on its own thread: it asks whether recipe data exists,
 * receives a length-prefixed database file, then reads every table into memory on another thread
 * and writes one CSV per group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Text;
using System.Net.Sockets;
using System.Data.SQLite;
using System.Data;


namespace ClassList
{
    /// <summary>
    /// Holds one connection's endpoint, socket, stream and scratch buffers, so one instance serves
    /// one transfer at a time. The status event is raised without a null check almost everywhere,
    /// so a handler must be attached before any transfer method is called.
    /// </summary>
    public class RecipeTCPEthernetQT
    {
        #region constructor

        /// <summary>
        /// Leaves the FTP port at its default of 0; only the IP address and TCP port are needed by
        /// the connect path.
        /// </summary>
        public RecipeTCPEthernetQT(string strIPAddress, int intPortNumber)
        {
            _strIPAddress = strIPAddress;
            _intTCPPortNumber = intPortNumber;
        }
        /// <summary>
        /// Same as the two-argument form but also records an FTP port, which nothing in this class
        /// reads apart from the FTPPortNumber property.
        /// </summary>
        public RecipeTCPEthernetQT(string strIPAddress, int intTCPPortNumber, int intFTPPortNumber)
        {
            _intFTPPortNumber = intFTPPortNumber;
            _strIPAddress = strIPAddress;
            _intTCPPortNumber = intTCPPortNumber;

        }
        #endregion constructor


        #region Return types
        /// <summary>
        /// SendData returns these two codes, and Open compares connect's result against SUCCESS;
        /// connect itself returns the literals 0 and -1, which match them.
        /// </summary>
        private const int SUCCESS = 0;
        private const int FAILURE = -1;
        #endregion Return types

        #region common declare variables
        public static string _uploadFileName = "";
        public static string VID = "1B31";
        public static string PID = "0001";
        private string COMPort = "";
        private int _uploadDatainfo = 0;

        /// <summary>
        /// Worker threads created by TCPEthernetDownload and USBUpload; the references are kept in
        /// fields but never joined or checked afterwards.
        /// </summary>
        Thread _USBThread;
        Thread _USBUploadThread;

        /// <summary>
        /// Scratch arrays for the read helpers: bufferUpload holds the 4-byte replies of
        /// ReadDataForUpload, and bufferUploadPassword holds 8 bytes, or the single byte in
        /// ReadByteForUpload.
        /// </summary>
        private byte[] buffer = new byte[1];
        private byte[] bufferUpload = new byte[4];
        private byte[] bufferUploadPassword = new byte[8];

        private bool blDBFile = false;
        private bool blDBShmFile = false;
        private bool blDBWalFile = false;
        private string _strIPAddress;
        /// <summary>
        /// Reset to 0 when an upload finishes successfully; nothing here increments it.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Public counter of Open attempts that threw; Open retries recursively while it stays
        /// below 5, and since it is a field it accumulates across calls.
        /// </summary>
        public int _openCount = 0;
        /// <summary>
        /// Static, so every instance shares it: ConnectTCP clears it before dialing and sets it
        /// once the stream exists, and connect polls it to decide success.
        /// </summary>
        public static bool TCPConnectedFlag = false;

        /// <summary>
        /// The live connection; null until ConnectTCP runs, and replaced by a new TcpClient on each
        /// connect.
        /// </summary>
        TcpClient client = null;
        NetworkStream netstream = null;
        /// <summary>
        /// One-byte buffer reused by ReadData; every call returns this same array, so a caller must
        /// copy element 0 before the next ReadData call overwrites it.
        /// </summary>
        private byte[] readBuffer = new byte[1];
        /// <summary>
        /// Base path of the received database without the ".db" suffix; uploadApplication sets it
        /// and DatabaseConnection appends ".db" when opening.
        /// </summary>
        private string _fileName = "";

        /// <summary>
        /// Connection, command and reader are fields only as holders; DatabaseConnection disposes
        /// each through using blocks.
        /// </summary>
        SQLiteConnection m_dbConnection;
        SQLiteCommand command;
        SQLiteDataReader reader;
        DataSet dataSet = null;
        DataTable dTable;
        /// <summary>
        /// One DataTable per table of the uploaded database, in schema order; GenerateRecipeCSV
        /// treats index 0 as recipe values and index 1 as group names.
        /// </summary>
        List<DataTable> listOfTables = new List<DataTable>();
        #endregion common declare varables


        /// <summary>
        /// Reports percent as a float; callers pass integer percents from 0 to 100, and the
        /// download phase passes 50 to 99 for the file-send step.
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        public event DownloadPercentage _deviceDownloadEthernetPercentage;

        /// <summary>
        /// Reports an int converted from a DownloadingStatusMessagesForQT member, raised once per
        /// outcome and sometimes more than once when a failure path leads to a second close.
        /// </summary>
        public delegate void DownloadStatusForQT(int pMessage);
        public event DownloadStatusForQT _deviceDownloadEthernetStatus;
        private int _intTCPPortNumber;
        private int _intFTPPortNumber;

        /// <summary>
        /// Selects what StatrtUSBUpload does; only the DataUploadInfo.UploadRecipeData value leads
        /// to a transfer, and any other value reports an abort.
        /// </summary>
        public int UploadDataInformation
        {
            get { return _uploadDatainfo; }
            set { _uploadDatainfo = value; }
        }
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
        public string IPAddressTCPFTP
        {
            get { return _strIPAddress; }
            set { _strIPAddress = value; }

        }



        /// <summary>
        /// Returns true as soon as the worker thread is started, or when no recipe download is
        /// requested at all, so the real outcome arrives only through the status and percentage
        /// events.
        /// </summary>
        public bool TCPEthernetDownload()
        {
            // Marks communication as in progress; the worker later sets it to 0 on success or -1
            // on failure.
            CommonConstants.communicationStatus = 1;
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
                return false;
            }

            // Without this flag nothing is sent, yet the method still returns true.
            if (CommonConstants._recipeDownloadFlag)
            {
                #region Recipe App Download Part

                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
                // The worker uses netstream straight away, so the connection must already be open;
                // otherwise step 0's reads fail and report a timeout.
                _USBThread = new Thread(StartDownloadUSBApplication);
                _USBThread.Priority = ThreadPriority.Highest;
                Thread.Sleep(100);
                _USBThread.Start();
                new LogWriter(" started sending Application");
                #endregion
            }
            return true;
        }

        /// <summary>
        /// Function to perform Download Operation
        /// </summary>
        public void StartDownloadUSBApplication()
        {

            // Runs the download as three fixed steps in one loop: command handshake, integrity
            // file receive and compare, then reconnect and send the database. Every exit path
            // calls Close and raises exactly one status before returning, except the timeout path
            // in step 2.
            if (_deviceDownloadEthernetPercentage != null)
                _deviceDownloadEthernetPercentage(0);

            LogWriter.WriteLogForUpload("Start 0%");
            FileInfo applicationFile;
            string strApplicationFileWithPath;
            string strApplicationFileName = "";
            byte[] byBuffer = new byte[4];
            byte[] buff = new byte[1];
            // The database sent in step 2 is <install location>\QTRecipeFile\recipememdb.db; the
            // integrity files live in the QT upload recipe folder under the same install location.
            string strInstalledLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;

            string DBFilePath = strInstalledLocation + "\\" + "QTRecipeFile";
            strApplicationFileWithPath = DBFilePath + "\\recipememdb.db";
            int iReturn;

            try
            {
                // The loop index selects the step, so each iteration runs exactly one of the three
                // blocks, in order; an abort between steps closes the connection before the next
                // step starts.
                for (int i = 0; i < 3; i++)
                {

                    if (CommonConstants._abortFlag)
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                        new LogWriter("CommunicationAborted. _abortFlag true");
                        Close();
                        return;
                    }
                    if (i == 0)
                    {
                        #region download start command

                        // Command bytes are 4, 'o', 'p', 'q'; the device is expected to answer 4,
                        // 'Q', 'T' and then 'Y' or 'N'.
                        byte[] byBuffCommand = new byte[4];
                        byBuffCommand[0] = 4;
                        byBuffCommand[1] = Convert.ToByte('o');
                        byBuffCommand[2] = Convert.ToByte('p');
                        byBuffCommand[3] = Convert.ToByte('q');

                        // The return code is ignored; if the write failed, the reads below get no
                        // data and the first-byte check reports a timeout.
                        iReturn = SendData(byBuffCommand);
                        Thread.Sleep(200);

                        // Each ReadData call returns the shared readBuffer, so element 0 is copied
                        // into a local right away before the next call overwrites it; a failed
                        // read yields 0.
                        byte[] bytCommandResponse = ReadData();
                        byte cmdResponse1 = bytCommandResponse[0];
                        byte[] bytCommandResponse2 = ReadData();
                        byte cmdResponse2 = bytCommandResponse2[0];
                        byte[] bytCommandResponse3 = ReadData();
                        byte cmdResponse3 = bytCommandResponse3[0];
                        byte[] bytCommandResponse4 = ReadData();
                        byte cmdResponse4 = bytCommandResponse4[0];

                        // Only a wrong first byte is treated as a timeout. A first byte of 4
                        // followed by anything other than 'Q','T' or a fourth byte other than
                        // 'Y'/'N' falls through, and step 1 runs anyway.
                        if (cmdResponse1 == 4)
                        {
                            if (cmdResponse2 == Convert.ToByte('Q') && cmdResponse3 == Convert.ToByte('T'))
                            {
                                if (cmdResponse4 == Convert.ToByte('Y'))
                                {
                                    bool dummyFlag = true;
                                    if (dummyFlag == false)
                                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                }
                                else if (cmdResponse4 == Convert.ToByte('N'))
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strRecipeNotPresent));
                                    Close();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                            Close();
                            return;
                        }
                        #endregion
                    }

                    // Receives a length-prefixed integrity file from the device into
                    // Integrity.txt, then requires it to match UpFolderIntegrityFile.txt line for
                    // line before the database is sent.
                    if (i == 1)
                    {

                        #region Download File and Send Expected Data
                        // This local hides the static field of the same name, so the static
                        // _uploadFileName is never changed here.
                        string _uploadFileName = strInstalledLocation;
                        // Creates the upload folder on first use, so File.Open below never fails
                        // because the folder is missing.
                        if (!Directory.Exists(strInstalledLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME))
                            Directory.CreateDirectory(strInstalledLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME);
                        _uploadFileName = strInstalledLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\Integrity.txt";

                        // The first four bytes carry the file length as an Int32 in machine byte
                        // order; a short read leaves the upper bytes zero and yields a smaller
                        // length.
                        byte[] buffPassword = new byte[4];
                        System.Threading.Thread.Sleep(200);
                        netstream.Read(buffPassword, 0, buffPassword.Length);

                        int len = BitConverter.ToInt32(buffPassword, 0);
                        int percentCounter = 0;
                        bool blinner = false;

                        try
                        {

                            using (FileStream stream = File.Open(_uploadFileName, FileMode.Create))
                            {

                                try
                                {
                                    int length = Convert.ToInt32(len);

                                    // Chunk size is the smaller of the length and 4096. A length
                                    // of 0 makes an empty buffer and skips the loop, and the empty
                                    // file then counts as complete. A negative length throws when
                                    // the array is created, and the catch reports an abort.
                                    byte[] buf = new byte[Math.Min(length, 4096)];

                                    long totalLength = 0;
                                    // The loop ends either when totalLength reaches len, which
                                    // forces length to 0, or when a Read returns 0. In the second
                                    // case the stream is shorter than len and the mismatch branch
                                    // below runs.
                                    while (length != 0)
                                    {
                                        if (CommonConstants._abortFlag)
                                        {
                                            LogWriter.WriteLog("Abort clicked....");
                                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                            Close();
                                            return;
                                        }
                                        // Requests no more than the bytes still missing, so no
                                        // byte of the next message is consumed. Example: len 10000
                                        // reads 4096, 4096, then 1808.
                                        length = netstream.Read(buf, 0, (int)Math.Min((long)buf.Length, len - totalLength));
                                        stream.Write(buf, 0, length);
                                        if (length == 0 && len != stream.Length)
                                        {
                                            System.Threading.Thread.Sleep(50);
                                        }

                                        totalLength += length;

                                        if (totalLength == len)
                                            length = 0;
                                        // Decimal division keeps the fraction before truncating.
                                        // For len 10000, the totals 4096, 8192 and 10000 give 40,
                                        // 81 and 100; the event fires only when the integer
                                        // percent rises.
                                        int percent = (int)((decimal)totalLength / (decimal)len * 100);
                                        if (percentCounter < percent)
                                        {
                                            if (_deviceDownloadEthernetPercentage != null)
                                                _deviceDownloadEthernetPercentage(percent);
                                            percentCounter = percent;
                                        }
                                    }
                                    // Compares the bytes actually written with the announced
                                    // length. On a match the connection is closed here, which is
                                    // why step 2 has to call Open again.
                                    if (len == stream.Length)
                                    {
                                        blinner = true;
                                        Close();

                                    }
                                    else
                                    {
                                        // The using block would dispose the stream anyway; this
                                        // early close lets the status and Close run while the file
                                        // is already released.
                                        stream.Flush();
                                        stream.Dispose();
                                        stream.Close();
                                        CommonConstants.communicationStatus = -1;
                                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCRCMismatch));
                                        LogWriter.WriteLog("Upload data missmatch...:( ");
                                        Close();
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Clears communicationType as well as marking failure; other
                                    // failure paths in this method set only communicationStatus.
                                    CommonConstants.communicationType = 0;
                                    CommonConstants.communicationStatus = -1;
                                    new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    stream.Flush();
                                    stream.Dispose();
                                    stream.Close();
                                    Close();
                                    return;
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
                            return;
                        }

                        //IntegrityCheck- Uploading file integrity check - START
                        string darwinDeviceFilePath = _uploadFileName;

                        // Reference copy of the integrity data, expected to be in place before the
                        // download starts; if it or the received file is missing, the download is
                        // reported as aborted.
                        string darwinUplaodFilePath = strInstalledLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\UpFolderIntegrityFile.txt";

                        if (System.IO.File.Exists(darwinDeviceFilePath) && System.IO.File.Exists(darwinUplaodFilePath))
                        {
                            var linesCurrent = System.IO.File.ReadLines(darwinDeviceFilePath);
                            var expectedLines = System.IO.File.ReadLines(darwinUplaodFilePath);

                            // SequenceEqual compares line by line, so line content and line count
                            // must match; ReadLines strips line endings, so CRLF and LF files
                            // still compare equal.
                            bool sameContent = linesCurrent.SequenceEqual(expectedLines);
                            if (sameContent == false)
                            {
                                CommonConstants.communicationType = 0;
                                CommonConstants.communicationStatus = -1;
                                new LogWriter("USBSerialQT Uploading exception  : ");
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strMatrixMismatch));
                                Close();
                                return;
                            }
                            else
                                CommonConstants.communicationStatus = 0;
                        }
                        else
                        {
                            CommonConstants.communicationType = 0;
                            CommonConstants.communicationStatus = -1;
                            new LogWriter("USBSerialQT Uploading exception  : ");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                        #endregion
                    }

                    // Reconnects, since step 1 closed the stream, then sends the database as a
                    // 4-byte size followed by 4096-byte chunks.
                    if (i == 2)
                    {

                        #region Open and Download File to Project

                        // Open does not return a result; if it fails it raises a status itself,
                        // and the writes below then throw into the outer catch.
                        Open();
                        if (_deviceDownloadEthernetPercentage != null)
                            _deviceDownloadEthernetPercentage(0);
                        // Resets the shared one-byte field; the reads in this step go through
                        // readBuffer, not buffer.
                        buffer = new byte[1];
                        byBuffer = new byte[4];
                        byBuffer[0] = 4;
                        byBuffer[1] = Convert.ToByte('o');
                        byBuffer[2] = Convert.ToByte('p');
                        byBuffer[3] = Convert.ToByte('r'); //command to project for upload
                        SendData(byBuffer);
                        Thread.Sleep(200);

                        // Same single-byte reply handling as step 0: each value is copied before
                        // the next ReadData reuses readBuffer.
                        byte[] bytCommandResponse = ReadData();
                        byte cmdResponse1 = bytCommandResponse[0];
                        byte[] bytCommandResponse2 = ReadData();
                        byte cmdResponse2 = bytCommandResponse2[0];
                        byte[] bytCommandResponse3 = ReadData();
                        byte cmdResponse3 = bytCommandResponse3[0];
                        byte[] bytCommandResponse4 = ReadData();
                        byte cmdResponse4 = bytCommandResponse4[0];


                        if (cmdResponse1 == 4)
                        {
                            if (cmdResponse2 == Convert.ToByte('Q') && cmdResponse3 == Convert.ToByte('T'))
                            {

                                if (cmdResponse4 == Convert.ToByte('Y'))
                                {

                                    #region project accepts to send APP
                                    // A reply of 'Y' means the device accepts the file; the whole
                                    // file is then streamed with no per-chunk acknowledgment.
                                    int bufferSize = 4096;
                                    long currentPosition = 0;
                                    byte[] readByte = new byte[bufferSize];
                                    // Forces a collection and waits for finalizers before opening
                                    // the database file.
                                    System.GC.Collect();
                                    System.GC.WaitForPendingFinalizers();
                                    using (FileStream fileStream = System.IO.File.OpenRead(strApplicationFileWithPath))
                                    {
                                        int bytesRead = fileStream.Read(readByte, 0, bufferSize);
                                        // Convert.ToInt32 throws for files over Int32.MaxValue
                                        // bytes; the outer catch then reports an abort.
                                        int filesize = Convert.ToInt32(new FileInfo(strApplicationFileWithPath).Length);
                                        byte[] sizeArray = System.BitConverter.GetBytes(filesize);
                                        // The size goes out as four bytes in machine byte order
                                        // before any content, so the device can count the bytes
                                        // that follow.
                                        netstream.Write(sizeArray, 0, sizeArray.Length);
                                        while (bytesRead > 0)
                                        {
                                            try
                                            {
                                                if (CommonConstants._abortFlag)
                                                {
                                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                                    fileStream.Flush();
                                                    fileStream.Dispose();
                                                    fileStream.Close();
                                                    Close();
                                                    return;
                                                }
                                                netstream.Write(readByte, 0, bytesRead);

                                                currentPosition += bytesRead;
                                                // This step maps progress onto 50 to 100: i is
                                                // always 2 here, so 50 is added. Example: an
                                                // 8192-byte file reports 75 after the first 4096
                                                // bytes; the final 100 is withheld until the device
                                                // confirms.
                                                int percent = (int)((decimal)currentPosition / (decimal)filesize * 50);
                                                if (i == 2)
                                                {
                                                    percent += 50;
                                                }

                                                if (i == 1 || i == 2)
                                                {
                                                    if (percent < 100)
                                                    {
                                                        if (_deviceDownloadEthernetPercentage != null)
                                                            _deviceDownloadEthernetPercentage(percent);
                                                    }
                                                }


                                                bytesRead = fileStream.Read(readByte, 0, bufferSize);



                                            }
                                            catch (Exception ex)
                                            {
                                                CommonConstants.communicationStatus = -1;
                                                new LogWriter("USBSerialQT StartDownloadUSBApplication while loop exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                                fileStream.Flush();
                                                fileStream.Dispose();
                                                fileStream.Close();
                                                Close();
                                                return;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                else if (cmdResponse4 == Convert.ToByte('N'))
                                {
                                    // A refusal here still raises the recipe-not-present status,
                                    // which is the same status step 0 raises on 'N'.
                                    CommonConstants.communicationStatus = -1;
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strRecipeNotPresent));

                                    Close();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // This branch has no return, so execution falls through, sets the
                            // status back to 0 and continues to the final one-byte response read.
                            CommonConstants.communicationStatus = -1;
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                            Close();
                        }
                        // Marks success after the file is written, before the device's final
                        // verdict; the response handling below does not change communicationStatus
                        // on 'N' or on an unexpected byte.
                        CommonConstants.communicationStatus = 0;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBApplication exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
                return;
            }

            #region Get Response from Project

            try
            {
                // Reads the device's one-byte verdict on the whole transfer. A failed read leaves
                // buff[0] at 0, which falls to the timeout branch.
                netstream.Read(buff, 0, buff.Length);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
            }

            // 'Y' completes the download: the percentage jumps to 100 and the complete status is
            // raised; 'N' reports an abort.
            if (buff[0] == Convert.ToByte('Y'))
            {
                new LogWriter("Project response 89 Completed :) ");
                if (_deviceDownloadEthernetPercentage != null)
                    _deviceDownloadEthernetPercentage(100);
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                Close();
            }
            else if (buff[0] == Convert.ToByte('N'))
            {
                new LogWriter("Project response 78");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
            }
            else
            {
                // Any other byte, including the 0 left after a failed read, is reported as a
                // timeout.
                new LogWriter("Project responseis different.");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                Close();
            }
            #endregion
            LogWriter.WriteLogForUpload("End 100%");
        }
        /// <summary>
        /// Starts the upload on a highest-priority thread and returns at once; results arrive only
        /// through the events, and the connection must already be open.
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
        /// Runs on the upload thread: it first confirms that the device has the requested data,
        /// then receives it; either step returning false ends the upload, after that step has
        /// already raised its own status and closed.
        /// </summary>
        private void StatrtUSBUpload()
        {

            blDBFile = false;
            // The property is read once, so changes made after the thread starts do not affect
            // this run.
            int duploadInfo = UploadDataInformation;
            LogWriter.WriteLogForUpload("Upload data Information : " + duploadInfo);

            switch (duploadInfo)
            {
                case (int)DataUploadInfo.UploadRecipeData:
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingRecipe));

                        // 9 is the request byte that CheckDeviceFileStatusOnDevice sends for
                        // recipe data, and also the value its 'N' branch maps to the
                        // recipe-not-present status.
                        bool checkFileStatus = CheckDeviceFileStatusOnDevice(9);
                        //if data is not avaialbe, no further processiing is required
                        if (!checkFileStatus)
                            return;

                        checkFileStatus = uploadApplication((int)DataUploadInfo.UploadRecipeData);
                        if (!checkFileStatus)
                            return;

                    }
                    break;

                // Any other DataUploadInfo value is reported as an abort without touching the
                // connection.
                default:
                    LogWriter.WriteLogForUpload("Upload data Info: Defult: Error Please check code");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    break;

            }//end swtich

        }

        #region recipeplans
        /// <summary>
        /// Receives the recipe database: an 8-byte length, then that many bytes written to the
        /// upload folder. On success it closes the connection and starts the CSV conversion on a
        /// separate thread. Returns false after raising a status on each failure.
        /// </summary>
        private bool uploadApplication(int uploadInformation)
        {
            // Set to 1 for the transfer; it is set to 0 on success and -1 on failure below.
            CommonConstants.communicationStatus = 1;
            try
            {
                if (_deviceDownloadEthernetPercentage != null)
                    _deviceDownloadEthernetPercentage(0);
                //if user abort communication
                if (CommonConstants._abortFlag)
                {
                    LogWriter.WriteLog("Abort clicked....");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }


                // The destination is <install location>\<QT upload
                // folder>\<UPLOAD_RECIPE_FILE_NAME>.db, overwritten on each upload through
                // FileMode.Create.
                string strInstallLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;

                #region UPLOAD BLOCK
                string strUploadFile = strInstallLocation;

                if (!Directory.Exists(strInstallLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME))
                    Directory.CreateDirectory(strInstallLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME);



                if (uploadInformation == ((int)DataUploadInfo.UploadRecipeData))
                {
                    strUploadFile = strInstallLocation + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_RECIPE_FILE_NAME + ".db";
                    LogWriter.WriteLogForUpload("Upload File name " + strUploadFile);
                }
                else
                {
                    // Only recipe data is accepted; any other code closes the connection and
                    // returns false without reading.
                    LogWriter.WriteLog("Got Different Download data...:" + uploadInformation);
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));

                    Close();
                    return false;
                }


                // This reply carries the length as an Int64, unlike the 4-byte length in the
                // download path; it is read after a fixed 200 ms pause.
                byte[] buffPassword = new byte[8];
                System.Threading.Thread.Sleep(200);
                netstream.Read(buffPassword, 0, buffPassword.Length);

                long len;
                len = BitConverter.ToInt64(buffPassword, 0);
                int percentCounter = 0;
                bool blinner = false;

                try
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    using (FileStream stream = File.Open(strUploadFile, FileMode.Create))
                    {
                        try
                        {
                            // Narrows the 64-bit length to int, so a value above Int32.MaxValue
                            // throws OverflowException into the inner catch and is reported as an
                            // abort.
                            int length = Convert.ToInt32(len);

                            // Buffer sized as in the download receive: a zero length skips the
                            // loop, and a negative length throws when the array is created.
                            byte[] buf = new byte[Math.Min(length, 4096)];

                            long totalLength = 0;
                            while (length != 0)
                            {
                                if (CommonConstants._abortFlag)
                                {
                                    LogWriter.WriteLog("Abort clicked....");
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    Close();
                                    return false;
                                }



                                // Limits each read to what is still owed, so for len 5000 the
                                // reads are 4096 and then 904, and progress reports 81 and then
                                // 100.
                                length = netstream.Read(buf, 0, (int)Math.Min((long)buf.Length, len - totalLength));
                                stream.Write(buf, 0, length);
                                if (length == 0 && len != stream.Length)
                                {
                                    System.Threading.Thread.Sleep(50);
                                }

                                totalLength += length;

                                if (totalLength == len)
                                    length = 0;
                                int percent = (int)((decimal)totalLength / (decimal)len * 100);
                                if (percentCounter < percent)
                                {
                                    if (_deviceDownloadEthernetPercentage != null)
                                        _deviceDownloadEthernetPercentage(percent);
                                    percentCounter = percent;
                                }


                            }
                            // Success requires the written length to equal the announced one; a
                            // short stream raises the CRC-mismatch status instead.
                            if (len == stream.Length)
                            {
                                blinner = true;
                                Close();
                            }
                            else
                            {
                                stream.Flush();
                                stream.Dispose();
                                stream.Close();
                                CommonConstants.communicationStatus = -1;
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCRCMismatch));
                                LogWriter.WriteLog("Upload data missmatch...:( ");
                                Close();
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonConstants.communicationType = 0;
                            CommonConstants.communicationStatus = -1;
                            new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            stream.Flush();
                            stream.Dispose();
                            stream.Close();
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
                // Only a complete receive sets blinner, so the conversion and completion status
                // run only after the length check has passed.
                if (blinner && (uploadInformation == ((int)DataUploadInfo.UploadRecipeData)))
                {
                    string strUploadFileName = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_RECIPE_FILE_NAME;

                    string readfromDB = strUploadFileName + ".db";
                    // _fileName is stored without ".db" because DatabaseConnection appends the
                    // suffix itself.
                    _fileName = strUploadFileName;

                    if (File.Exists(readfromDB))
                    {



                        // The conversion runs on its own thread, so the complete status and the
                        // 100% below are raised while the CSV files may still be being written.
                        Thread loadDataThread = new Thread(ConvertLoggedDataToCSV);
                        loadDataThread.Priority = ThreadPriority.AboveNormal;
                        Thread.Sleep(50);
                        loadDataThread.Start();



                        CommonConstants.communicationStatus = 0;

                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));

                        LogWriter.WriteLogForUpload("Upload Completed END....");
                        if (_deviceDownloadEthernetPercentage != null)
                            _deviceDownloadEthernetPercentage(100);

                        // Sets the shared completion flag at the same moment as the status event,
                        // again before the CSV conversion has finished.
                        CommonConstants._uploadLoggedDataCompleteFlag = true;
                        count = 0;
                    }
                }
                #endregion UPLOAD BLOCK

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
        /// Sends a four-byte query (4, request byte, 'Q', 'T') and expects 4, 'Q', 'T', 'Y'. 'N'
        /// raises a per-request status (only request 9 has one), and anything else raises an abort
        /// or timeout; every false path closes the connection.
        /// </summary>
        private bool CheckDeviceFileStatusOnDevice(byte _UploadfileInfoByte)
        {

            //command begining 
            byte[] byBuffer = new byte[4];
            byBuffer[0] = 4;
            byBuffer[1] = _UploadfileInfoByte;
            byBuffer[2] = System.Convert.ToByte('Q');
            byBuffer[3] = System.Convert.ToByte('T');
            // SendData returns 0 on abort too, which equals SUCCESS, so an aborted send still goes
            // on to the read below.
            int iReturn = SendData(byBuffer);
            if (iReturn == SUCCESS)
            {
                // A fixed 500 ms wait gives the device time to reply before the 4-byte read.
                System.Threading.Thread.Sleep(500);
                byte[] buff = new byte[4];
                // ReadDataForUpload always returns a 4-byte array, zeroed when the read throws, so
                // a failed read shows up as a first byte of 0 and takes the timeout branch.
                buff = ReadDataForUpload();
                if (buff != null)
                {
                    if (buff[0] == 4)
                    {
                        if (buff[1] == System.Convert.ToByte('Q') && buff[2] == System.Convert.ToByte('T'))
                        {
                            // Only 'Y' lets the upload continue; all other branches return false.
                            if (buff[3] == System.Convert.ToByte('Y'))
                                return true;
                            else if (buff[3] == System.Convert.ToByte('N'))
                            {
                                // Maps request byte 9 to the recipe-not-present status; for other
                                // request bytes, an 'N' closes the connection without raising any
                                // status.
                                switch (_UploadfileInfoByte)
                                {
                                    case 9:
                                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strRecipeNotPresent));
                                        break;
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
        /// Runs on the thread started by uploadApplication. Any exception from loading or writing
        /// is only logged, so a failed conversion does not change the status already reported.
        /// </summary>
        private void ConvertLoggedDataToCSV()
        {
            LogWriter.WriteLogForUpload("Start CSV convert for Recipe Data  ");
            try
            {
                // Must run first: it fills listOfTables from the file named by _fileName, and
                // GenerateRecipeCSV reads only from that list.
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
        /// Writes one CSV per group row, turning the per-element value rows into one line per
        /// recipe: recipe number + 1, name, then one column per element in ascending element order.
        /// </summary>
        public void GenerateRecipeCSV()
        {
            // The pattern gives year, day, month without a leading zero, then time, with dashes
            // between parts so it can be used in a folder name.
            string todaystring = System.DateTime.Now.ToString("yyyy-dd-M--HH-mm-ss");
            // Writes the extended path back into the shared RecipeFolder, so a second call in the
            // same process creates its folder inside the previous one.
            CommonConstants.RecipeFolder = CommonConstants.RecipeFolder + @"\RecipeUpload_" + todaystring;
            if (!System.IO.Directory.Exists(CommonConstants.RecipeFolder))
                System.IO.Directory.CreateDirectory(CommonConstants.RecipeFolder);

            if (string.IsNullOrEmpty(CommonConstants.RecipeFolder) == false)
            {
                StringBuilder sb = new StringBuilder();

                // Needs at least two tables. With exactly one, the index 1 access throws and
                // ConvertLoggedDataToCSV logs the exception.
                if(listOfTables.Count > 0)
                {
                    DataTable table = listOfTables[0]; // this is for regular recipe data
                    DataTable groupnametable = listOfTables[1]; // this is for stroing the recipe group
                    if (groupnametable != null &&  groupnametable.Rows.Count> 0)
                    {


                        // Each group row yields one file, named from its GroupName and GroupNo;
                        // the table rows are walked once per group and filtered by GroupNo.
                        for (int j = groupnametable.Rows.Count - 1; j >= 0; j--)
                        {

                            // Drops the last character of GroupName before adding the number.
                            // Example: "Line1#" with GroupNo 4 gives "Line1_4". An empty name
                            // makes Remove throw.
                            string currgroup = groupnametable.Rows[j]["GroupName"].ToString().Remove(groupnametable.Rows[j]["GroupName"].ToString().Length-1,1) + "_" + groupnametable.Rows[j]["GroupNo"].ToString();
                            string path = CommonConstants.RecipeFolder + @"\" + currgroup + ".csv";
                            int currgrpno = Convert.ToInt32(groupnametable.Rows[j]["GroupNo"].ToString());

                            if (table != null && table.Rows.Count > 0)
                            { 
                                // Keyed by recipe number + 1; the SortedList makes the rows come
                                // out in ascending order whatever the row order in the table.
                                SortedList<int, string> recNoWiseValues = new SortedList<int, string>();

                                StringBuilder finalString1 = new StringBuilder();
                                finalString1.Append("RecipeNumber" + "," + "RecipeName" + ",");

                                // The table is walked backwards, and both the stack and the
                                // prepending below reverse that order again. Example: rows
                                // (0,0,"5"),(0,1,"7"),(1,0,"9"),(1,1,"2") give the header Element
                                // 1,Element 2 and the lines "1,<name of recipe 0>,5,7" and
                                // "2,<name of recipe 1>,9,2".
                                Stack<string> Elements = new Stack<string>();
                                // Names are added once per recipe on first sight during the
                                // backward walk, so the list runs from the highest recipe to the
                                // lowest; the output loop reads it from the end to match the
                                // ascending keys.
                                List<string> recipeNames = new List<string>();

                                //reading the first table for the reipe data & restructuring it
                                for (int i = table.Rows.Count - 1; i >= 0; i--)
                                {

                                    int grpNo = Convert.ToInt32(table.Rows[i]["GroupNo"].ToString());

                                    //creating only for one group at a time. runs multiple times if multiple groups
                                    if (grpNo == currgrpno)
                                    {

                                        // The +1 turns zero-based recipe numbers into the numbers
                                        // written in the first CSV column.
                                        int CurrentRecipeNoPlus1 = Convert.ToInt32(table.Rows[i]["RecipeNumber"].ToString()) + 1;
                                        int element = Convert.ToInt32(table.Rows[i]["Element"].ToString());
                                        string value = table.Rows[i]["Value"].ToString();

                                        string currRecipeName = table.Rows[i]["RecipeName"].ToString();

                                        // Element columns are labelled from 1, so Element value 0
                                        // becomes "Element 1".
                                        string elementString = "Element " + Convert.ToString(element + 1);

                                        // Contains keeps each label once; pushing in backward row
                                        // order leaves the lowest element on top, and the stack
                                        // enumerates from the top.
                                        if (!Elements.Contains(elementString))
                                        {
                                            Elements.Push(elementString);
                                        }

                                        if (recNoWiseValues.ContainsKey(CurrentRecipeNoPlus1))
                                        {
                                            string exist = recNoWiseValues[CurrentRecipeNoPlus1];
                                            // Prepending undoes the backward walk, so values end
                                            // up in the order in which their rows appear in the
                                            // table.
                                            recNoWiseValues[CurrentRecipeNoPlus1] = value + "," + exist;
                                        }
                                        else
                                        {
                                            recNoWiseValues.Add(CurrentRecipeNoPlus1, value);
                                            recipeNames.Add(currRecipeName);
                                        }
                                    }

                                }
                                if (Elements.Count > 0)
                                {
                                    finalString1.Append(string.Join(",", Elements));
                                    finalString1.AppendLine();
                                }

                                if (recipeNames.Count > 0 && recNoWiseValues.Count > 0)
                                {
                                    // The pairing of names with keys assumes that rows are grouped
                                    // by ascending recipe number, so that the first-seen name
                                    // order is the reverse of the key order.
                                    int Listcount = recipeNames.Count - 1;

                                    foreach (int recNo in recNoWiseValues.Keys)
                                    {

                                        var i = recNo;
                                        finalString1.Append(i).Append(",");
                                        finalString1.Append(recipeNames[Listcount--] + "," + recNoWiseValues[i]);
                                        finalString1.AppendLine();

                                    }
                                }
                                if (Elements.Count > 0)
                                {
                                    // Appends rather than overwrites, but each call uses a new
                                    // timestamped folder; a group with no matching rows produces
                                    // no file.
                                    System.IO.File.AppendAllText(path, finalString1.ToString());
                                }

                            }

                        }
                    }

                }

            }
        }


        #endregion recipe




        #region database functions

        /// <summary>
        /// Opens the SQLite file at _fileName + ".db" and loads every table listed by the
        /// connection's "Tables" schema into its own DataTable, in schema order, replacing the
        /// previous list.
        /// </summary>
        public void DatabaseConnection()
        {

            listOfTables = new List<DataTable>();
            // The path is inserted without quoting, so a value of _fileName that contains ';'
            // would change the meaning of the connection string.
            string cs = string.Format("Data Source={0}.db;Version=3;New=True;Compress=True;", this._fileName);
            m_dbConnection = new SQLiteConnection(cs);
            using (m_dbConnection)
            {
                m_dbConnection.Open();
                // Each schema row describes one table, and column index 2 of that row holds the
                // table name.
                DataTable tables = m_dbConnection.GetSchema("Tables");
                foreach (DataRow row in tables.Rows)
                {
                    string tablename = (string)row[2];
                    // Wraps the name in double quotes and doubles any quotes inside it, so names
                    // with spaces or quote characters still form a valid identifier.
                    string sql = "select * from \"" + tablename.Replace("\"", "\"\"") + "\"";
                    command = new SQLiteCommand(sql, m_dbConnection);
                    using (command)
                    {
                        reader = command.ExecuteReader();
                        using (reader)
                        {
                            // BeginLoadData and EndLoadData suspend constraint checks and index
                            // upkeep during Load; OverwriteChanges takes the values as read.
                            dTable = new DataTable(tablename);
                            dTable.BeginLoadData();
                            dTable.Load(reader, LoadOption.OverwriteChanges);
                            dTable.EndLoadData();
                        }
                    }
                    // Appended outside the using blocks; the DataTable keeps its rows after the
                    // reader and command are disposed.
                    listOfTables.Add(dTable);
                }
            }
        }

        #endregion


        #region Read Data
        /// <summary>
        /// To read 4 bytes data from port
        /// </summary>
        /// <returns></returns>
        public byte[] ReadDataForUpload()
        {
            // A fresh array is assigned before the read, so a read that throws returns four zero
            // bytes; a short read leaves the bytes it did not fill at zero.
            try
            {
                bufferUpload = new byte[4];
                netstream.Read(bufferUpload, 0, bufferUpload.Length);
            }
            catch(Exception ex)
            {
                new LogWriter("netstream ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
            }
            return bufferUpload;
        }
        #endregion Read Data

        #region Read Data
        /// <summary>
        /// To read 8 bytes of data from port
        /// </summary>
        /// <returns></returns>
        public byte[] ReadPasswordForUpload(int len)
        {
            // Reads len bytes into a new 8-byte array. On failure, which includes a len above 8,
            // it raises a timeout status and returns zeros.
            try
            {
                bufferUploadPassword = new byte[8];
                netstream.Read(bufferUploadPassword, 0, len);
            }
            catch(Exception ex)
            {

                new LogWriter("netstream Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }
            return bufferUploadPassword;
        }
        #endregion Read Data


        #region Read Byte for Upload
        /// <summary>
        /// Returns 0 when the read throws; it reuses bufferUploadPassword as its one-byte scratch
        /// space.
        /// </summary>
        public byte ReadByteForUpload()
        {
            byte bByte = 0;
            try
            {
                // A zero-byte return also leaves element 0 as it was, so an empty read returns
                // whatever was stored there before.
                netstream.Read(bufferUploadPassword, 0, 1);
                bByte = bufferUploadPassword[0];
            }
            catch (Exception ex)
            {
                new LogWriter("port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }
            return bByte;
        }
        #endregion ReadByte


        #region Write Byte to Device
        /// <summary>
        /// Write one byte data
        /// </summary>
        /// <param name="pByte"></param>
        public void WriteByteToDevice(byte pByte)
        {
            // Exceptions are swallowed, so the caller gets no signal that the byte was not sent.
            try
            {
                byte[] btData = new byte[1];
                btData[0] = pByte;
                netstream.Write(btData, 0, 1);
            }
            catch (Exception)
            {
            }
        }
        #endregion Write Byte to Device


        #region Open the port
        /// <summary>
        /// Function to Open the port
        /// </summary>
        /// <returns></returns>
        public void Open()
        {
            // Raises a timeout status when connect gives up, and the not-ready status only after
            // the fifth exception.
            try
            {
                // Passing false suppresses the connecting status that connect can raise.
                int Return = connect(false);
                if (Return != SUCCESS)
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
            catch (Exception ex)
            {
                // Each thrown attempt waits 100 ms and calls Open again, so up to five attempts
                // are made before giving up, counted through _openCount.
                LogWriter.WriteLogForUpload("ethernet opening exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _openCount = _openCount + 1;
                if (_openCount < 5)
                {
                    LogWriter.WriteLogForUpload("Catch block open call count is : " + _openCount );
                    System.Threading.Thread.Sleep(100);
                    Open();
                }
                else
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPrizmNotReady));
            }
        }


        #endregion Open the port


        /// <summary>
        /// Runs on connect's background thread. It clears the shared flag first and sets it only
        /// after the stream exists, so connect cannot report success for a half-built connection.
        /// </summary>
        private void ConnectTCP()
        {
            try
            {
                TCPConnectedFlag = false;
                client = new TcpClient();
                // IPAddress.Parse accepts only a literal address, so a host name throws here, and
                // the catch leaves the flag false.
                client.Connect(System.Net.IPAddress.Parse(IPAddressTCPFTP), TCPPortNumber);

                netstream = client.GetStream();
                TCPConnectedFlag = true;

                // With 2500 ms timeouts, a silent device makes Read or Write throw IOException
                // instead of blocking forever; the read helpers catch that and return zero bytes.
                netstream.WriteTimeout = 2500;
                netstream.ReadTimeout = 2500;
                LogWriter.WriteLogForUpload(" Connected TCP");

            }
            catch (Exception)
            {
                // Every connection failure ends here: the flag stays false and connect reports
                // failure after its polling runs out.
                LogWriter.WriteLogForUpload("Exception ConnectTCP : No Issue");
            }
        }
        /// <summary>
        /// Connects without blocking on the socket call: it polls the shared flag. It returns 0
        /// once the flag is set, or -1 after about 300 + 12 × 500 = 6300 ms.
        /// </summary>
        public int connect(bool bShow)
        {
            if (bShow)
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));

            Thread thread;
            // A background thread cannot keep the process alive if the connect call hangs after
            // connect has already returned -1.
            thread = new Thread(ConnectTCP);
            thread.IsBackground = true;
            thread.Priority = ThreadPriority.Highest;
            thread.Start();
            Thread.Sleep(300);
            byte i = 0;


            // Twelve checks, 500 ms apart, make up the timeout; a connection that completes later
            // still sets the flag, but the caller has already been told -1.
            for (i = 0; i < 12; i++)
            {
                if (TCPConnectedFlag)
                {
                    return 0;
                }
                else
                {
                    Thread.Sleep(500);
                }

            }

            return -1;
        }

        public int SendData(byte[] btData)
        {
            // An abort raises the aborted status and sends nothing, but returns 0, the same value
            // as SUCCESS.
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                return 0;
            }

            try
            {
                // Writes the whole array in one call; any exception, including a null stream or a
                // timeout, becomes FAILURE.
                netstream.Write(btData, 0, btData.Length);
            }
            catch (Exception)
            {
                return FAILURE;
            }
            return SUCCESS;
        }

        /// <summary>
        /// Reads one byte into the shared readBuffer and returns that array itself. A thrown read
        /// yields 0. A read that returns zero bytes leaves the previous value in place.
        /// </summary>
        public byte[] ReadData()
        {
            try
            {
                netstream.Read(readBuffer, 0, readBuffer.Length);
            }
            catch (Exception)
            {
                readBuffer[0] = 0;
            }
            return readBuffer;
        }

        /// <summary>
        /// Closes the stream and then the client. Both are fields, so this can run more than once
        /// per transfer, and exceptions such as a null stream before any connect are only logged.
        /// </summary>
        public void Close()
        {
            try
            {

                LogWriter.WriteLogForUpload(" Close TCP");

                // Both branches close the stream; when unread data is waiting it is also flushed
                // and disposed first.
                if (netstream.DataAvailable)
                {
                    netstream.Flush();
                    netstream.Close();
                    netstream.Dispose();
                }
                else
                {
                    netstream.Close();
                }
                // The client is closed only while it still reports Connected.
                if (client.Connected)
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                new LogWriter(" Close FTP exception  : " + ex.StackTrace + " Message : " + ex.ToString());
            }
        }


        /// <summary>
        /// Send XTI File to QT Over Ethernet
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns>
        /// integer
        /// 1- XT Error
        /// 0 - Transfer success
        /// 2 - Cam error
        /// 3 - Cam Execute Failed
        /// 4 - File Size is zero
        /// 5 - File not found
        /// </returns>

        public int Download_XTI_File( string strFileName)
        {

            // Sends a file after the ASCII header "T5XT" and a two-byte "OK" reply: a size block,
            // then 4096-byte chunks, then a one-byte verdict. The verdict can trigger a second
            // transfer of IEC.zip from the working directory. Write failures are not caught and
            // reach the caller; the connection is closed in every case where the file exists.
            int iRet = 0;
            string strResult="";
            int iBytesRead = 0;
            bool bEndoFFile = false;
            int iMaxBufferSize = 4096;
            int iLen = 0;
            int iReadCount = 0;
            int intFileSize = 0;




            if (File.Exists(strFileName))
            {
                // The whole file length is cast to int; the file is not opened for sharing and is
                // closed only at the end of this branch.
                FileStream f1 = new FileStream(strFileName, FileMode.Open);
                intFileSize = (int)f1.Length;
                if (intFileSize > 0)
                {
                    // The device must answer the header with exactly "OK" within the 3000 ms read
                    // timeout set below; anything else returns 1.
                    byte[] ackbuf = Encoding.ASCII.GetBytes("T5XT");

                    netstream.Write(ackbuf, 0, ackbuf.Length);

                    System.Threading.Thread.Sleep(100);

                    netstream.ReadTimeout = 3000;

                    IOException strErrorException;

                    //ack 1
                    try
                    {
                        ackbuf = new byte[2];
                        // If the read throws, iReadCount keeps its initial 0 and strResult stays
                        // empty, so the else branch returns 1.
                        iReadCount = netstream.Read(ackbuf, 0, ackbuf.Length);
                    }
                    catch (IOException e)
                    {
                        strErrorException = e;
                    }

                    if (iReadCount == 2)
                    {
                        strResult = Encoding.ASCII.GetString(ackbuf);
                    }

                    if (strResult == "OK")
                    {
                        ackbuf = new byte[4];
                        // The size block comes from CommonConstants.RawSerialize; the device reads
                        // it before the file content.
                        ackbuf = CommonConstants.RawSerialize(intFileSize);

                        netstream.Write(ackbuf, 0, ackbuf.Length);

                        // Counts down the bytes still to send. Example: 10000 bytes go out as
                        // 4096, 4096 and 1808, and the loop stops when the count reaches 0.
                        iBytesRead = intFileSize;
                        while (!bEndoFFile)
                        {

                            if (iBytesRead > iMaxBufferSize)
                                iLen = iMaxBufferSize;
                            else
                                iLen = iBytesRead;

                            ackbuf = new byte[iLen];

                            // read a chunk of data from the file:
                            f1.Read(ackbuf, 0, ackbuf.Length);

                            netstream.Write(ackbuf, 0, ackbuf.Length);
                            // The count drops by the requested chunk length whatever
                            // FileStream.Read actually returned.
                            iBytesRead -= iLen;


                            if (iBytesRead <= 0)
                            {
                                bEndoFFile = true;
                            }
                        }


                        // Only a 0xDD or 0xDE reply to the XTI file replaces this "no response" code.
                        iRet = 1;

                        // final ack
                        System.Threading.Thread.Sleep(100);

                        // Fresh buffer for the one-byte verdict, read with the same 3000 ms
                        // timeout; if this read throws, iReadCount keeps the earlier 2, which is
                        // not 1, so the preset 1 stands.
                        ackbuf = new byte[1];

                        netstream.ReadTimeout = 3000;

                        try
                        {
                            iReadCount = netstream.Read(ackbuf, 0, ackbuf.Length);
                        }
                        catch (IOException e)
                        {
                            strErrorException = e;
                        }

                        if (iReadCount == 1)
                        {
                            if (ackbuf[0] == 0xDD)
                            {
                                iRet = 2;
                            }
                            else if (ackbuf[0] == 0xDE)
                            {
                                iRet = 3;
                            }

                        }


                        // A verdict of 0xDD starts the second transfer; the result is reset to 0
                        // first, so it is set again only by the second verdict.
                        if (iRet == 2)
                        {
                            iRet = 0;
                            bEndoFFile = false;
                            string strDSPFileName;

                            // Looked up in the process's current directory, not the install
                            // location; if the file is missing, nothing is sent and the second
                            // verdict is still awaited.
                            strDSPFileName = Directory.GetCurrentDirectory() + @"\" + "IEC" + ".zip";

                            if (System.IO.File.Exists(strDSPFileName))
                            {

                                iBytesRead = 0;
                                // An empty IEC.zip sends neither a size nor content, but the
                                // verdict is still read.
                                FileStream f2 = new FileStream(strDSPFileName, FileMode.Open);
                                intFileSize = (int)f2.Length;
                                if (intFileSize > 0)
                                {
                                    ackbuf = new byte[4];
                                    ackbuf = CommonConstants.RawSerialize(intFileSize);

                                    // Same framing as the first file: size block first, then
                                    // 4096-byte chunks counted down from the file length.
                                    netstream.Write(ackbuf, 0, ackbuf.Length);

                                    iBytesRead = intFileSize;
                                    while (!bEndoFFile)
                                    {

                                        if (iBytesRead > iMaxBufferSize)
                                            iLen = iMaxBufferSize;
                                        else
                                            iLen = iBytesRead;

                                        ackbuf = new byte[iLen];

                                        // read a chunk of data from the file:
                                        f2.Read(ackbuf, 0, ackbuf.Length);

                                        netstream.Write(ackbuf, 0, ackbuf.Length);

                                        iBytesRead -= iLen;


                                        if (iBytesRead <= 0)
                                        {
                                            bEndoFFile = true;
                                        }
                                    }
                                }
                                f2.Close();

                            }


                            // final ack
                            System.Threading.Thread.Sleep(100);

                            // The second verdict uses the same byte values as the first, mapped to
                            // 2 and 3 as in the return summary above.
                            ackbuf = new byte[1];

                            netstream.ReadTimeout = 3000;

                            try
                            {
                                iReadCount = netstream.Read(ackbuf, 0, ackbuf.Length);
                            }
                            catch (IOException e)
                            {
                                strErrorException = e;
                            }

                            if (iReadCount == 1)
                            {
                                if (ackbuf[0] == 0xDD)
                                {
                                    iRet = 2;
                                }
                                else if (ackbuf[0] == 0xDE)
                                {
                                    iRet = 3;
                                }
                            }


                        }//iret==2
                    }//Result==OK
                    else
                    {
                        // A missing or wrong "OK" reply lands here: no size or content is sent.
                        iRet = 1;
                    }
                }
                else
                {
                    // An empty file is rejected before anything is written to the stream.
                    iRet = 4;
                }

                // Runs after every branch that opened the file, so f1 is closed whatever the
                // result.
                f1.Close();


                // The connection is closed after every attempt on an existing file, so the next
                // transfer must reconnect.
                Close();
            }
            else
            {
                // A missing file returns 5 without touching the stream or closing the connection.
                iRet = 5;
            }
            return iRet;
        }
    }
}
