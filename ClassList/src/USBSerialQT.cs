/*
 * Moves files between this program and a panel over a serial COM port. Downloads send an 8-byte
 * length header and then 4096-byte blocks, and wait for a one-byte 0xDD (go on or done) or 0xDE
 * (refused). Uploads read an 8-byte size header and collect bytes until the port goes quiet.
 * USBDownload, Download_Expansion and USBUpload start a worker thread and return at once, and
 * results arrive through the status and percentage events and CommonConstants fields. Workers poll
 * CommonConstants._abortFlag between files and blocks, and Close drops the SerialPort, so Open
 * must run before each exchange that follows it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Management;

namespace ClassList
{
    /// <summary>
    /// Each instance is bound to one COM port name, captured by the constructor and reused by Open
    /// whenever Close has dropped the SerialPort. A subscriber for _deviceDownloadEthernetStatus
    /// must be attached before any transfer starts, because every raise of that event in this class
    /// is made without a null check.
    /// </summary>
    public class USBSerialQT
    {
        /// <summary>
        /// Return codes of SendData. CheckDeviceFileStatusOnDevice compares the result against
        /// SUCCESS before it waits for the panel's reply.
        /// </summary>
        private const int SUCCESS = 0;
        private const int FAILURE = -1;
        /// <summary>
        /// Backing value for UploadDataInformation. StatrtUSBUpload reads it once when the worker
        /// starts and switches on it against the UploadDataQTInfo values, so changing it after
        /// USBUpload has started does not affect that run.
        /// </summary>
        private int _uploadDatainfo;
        /// <summary>
        /// Raised with a whole-number percentage converted to float. Every raise in this class is
        /// preceded by a null check, so progress reporting is optional for subscribers.
        /// </summary>
        public event DownloadPercentage _deviceDownloadEthernetPercentage;
        /// <summary>
        /// Raised with the int value of a status enum on success, refusal, timeout, abort and close
        /// failures alike; the handler runs on whichever thread raised it, usually a worker thread.
        /// </summary>
        public event DownloadStatusForQT _deviceDownloadEthernetStatus;
        /// <summary>
        /// Selector for the next upload; it has to be set before USBUpload is called.
        /// </summary>
        public int UploadDataInformation
        {
            get { return _uploadDatainfo; }
            set { _uploadDatainfo = value; }
        }

        /// <summary>
        /// Set to null by Close and rebuilt by Open from COMPort. The transfer, read and write
        /// methods dereference it directly, so each of them needs Open to have run since the last
        /// Close.
        /// </summary>
        private SerialPort _serialPort;
        /// <summary>
        /// Worker for the download paths. Each start replaces this reference and nothing here joins
        /// or checks a previous worker, so the caller must not start a second download while one is
        /// still running.
        /// </summary>
        private Thread _USBThread;
        /// <summary>
        /// Worker for the upload sequence started by USBUpload; like the download worker it runs at
        /// the highest thread priority.
        /// </summary>
        private Thread _USBUploadThread;
        /// <summary>
        /// In this class it is read by Thread_Download_Expansion_Firmware: when true, a successful
        /// expansion transfer ends with the power-cycle prompt instead of the upgrade-complete
        /// status and message.
        /// </summary>
        public bool m_Convert_Expansion = false;
        public bool m_Upgrade_Expansion = false;
        public bool m_Convert_Status = false;
        public bool m_Upgrade_Status = false;
        /// <summary>
        /// Port name kept so Open can build a fresh SerialPort after Close has dropped the old one;
        /// it stays empty if the constructor failed.
        /// </summary>
        private string COMPort = "";
        /// <summary>
        /// One-byte receive buffer shared by every ReadData call. The returned array is this same
        /// object, so a caller that keeps it sees it overwritten by the next read.
        /// </summary>
        byte[] buffer = new byte[1];
        /// <summary>
        /// Four-byte receive buffer for the file-status reply; ReadDataForUpload replaces it with a
        /// new array on each call.
        /// </summary>
        byte[] bufferUpload = new byte[4];
        /// <summary>
        /// Eight-byte buffer shared by ReadPasswordForUpload and ReadByteForUpload.
        /// ReadPasswordForUpload replaces it on each call, while ReadByteForUpload writes into
        /// whichever array is current.
        /// </summary>
        byte[] bufferUploadPassword = new byte[8];
        /// <summary>
        /// Selection flags for uploadApplication's logged-data branch, tested in the order .db,
        /// .db-wal, .db-shm. StatrtUSBUpload sets one before each logged-data call and
        /// uploadApplication clears it when it picks the path.
        /// </summary>
        bool blDBFile = false;
        bool blDBShmFile = false;
        bool blDBWalFile = false;
        /// <summary>
        /// Counts logged-data files chosen in the current sequence. uploadApplication starts CSV
        /// conversion only when it equals 3 and all three files exist, and sets it back to 0 at
        /// that point.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Failure counter for Open's recursive retries. Only the constructor sets it to 0.
        /// </summary>
        public int _openCount = 0;

        /// <summary>
        /// Static, so one value is shared by every instance. After an application upload the
        /// unpacked folder and files are renamed after it, and the logic upload derives the project
        /// folder from it, so it must be set before USBUpload.
        /// </summary>
        public static string _uploadFileName = "";
        public static string VID = "1B31";
        public static string PID = "0001";

        /// <summary>
        /// Firmware path handed from Download_Expansion to its worker. It is assigned before the
        /// thread is created, so the worker reads the new value.
        /// </summary>
        private string m_str_File_ExpansionFirmware = "";

        /// <summary>
        /// Progress callback type; the class passes whole-number percentages converted to float.
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        /// <summary>
        /// Status callback type. The int is a value of DownloadingStatusMessagesForQT, or of
        /// DownloadingStatusMessages in the expansion worker.
        /// </summary>
        public delegate void DownloadStatusForQT(int pMessage);
        /// <summary>
        /// Settings are 115200 baud, 8 data bits, no parity and one stop bit. Open repeats the same
        /// settings when it rebuilds the port, so a change here has to be made there as well.
        /// </summary>
        public USBSerialQT(string ComPort)
        {
            try
            {
                new LogWriter("start opening port");
                // The port is only configured here, not opened. Open() must be called before any
                // read or write.
                _serialPort = new SerialPort(ComPort, 115200, Parity.None, 8, StopBits.One);
                new LogWriter("port open ");
                // COMPort is assigned only after the SerialPort constructor succeeds, so a
                // rejected name leaves it empty for later Open calls.
                COMPort = ComPort;
                // The 3 s read and write timeouts apply to every handshake unless a method raises
                // them, as the final acknowledgements do.
                _serialPort.ReadTimeout = 3000;
                _serialPort.WriteTimeout = 3000;
                // Resets the retry budget that Open consumes when opening fails.
                _openCount = 0;
            }
            catch (Exception ex)
            {
                // The catch logs and reports instead of rethrowing, so construction completes even
                // when the port settings are rejected, with _serialPort left null.
                new LogWriter("port opening exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                // This runs inside the constructor, so no handler can have subscribed yet. The
                // event is therefore null at this point.
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPrizmNotReady));
            }
        }

        /// <summary>
        /// Starts the expansion-firmware worker. communicationStatus is set to 1 here, and the
        /// worker later sets -1 on errors or 0 when the panel sends its success byte.
        /// </summary>
        public Boolean Download_Expansion(string strFileName)
        {
            CommonConstants.communicationStatus = 1; 
            // The abort flag is checked before any thread is made. An abort drains and closes the
            // port and returns false, and no worker runs.
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return false;
            }
            m_str_File_ExpansionFirmware = strFileName;
            // The downloading status is raised on the calling thread before the worker starts, so
            // it reaches subscribers ahead of any progress event.
            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
            // The transfer runs on its own high-priority thread, so this call returns true at
            // once. Results arrive only through the status and percentage events.
            _USBThread = new Thread(new ThreadStart(Thread_Download_Expansion_Firmware));
            _USBThread.Priority = ThreadPriority.Highest;
            // The 100 ms pause comes before the thread starts, and Start follows immediately after
            // it.
            Thread.Sleep(100);
            _USBThread.Start();
            return true;
        }

        /// <summary>
        /// Chooses the worker by CommonConstants._FirmwareApplicationFlag: true runs the three-file
        /// application download, false the two-file runtime download. Both branches report the
        /// downloading status first and return true as soon as the thread is started.
        /// </summary>
        public Boolean USBDownload()
        {
            CommonConstants.communicationStatus = 1;
            // As in Download_Expansion, an abort here stops before any thread is created and
            // returns false.
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return false;
            }

            if (CommonConstants._FirmwareApplicationFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
                _USBThread = new Thread(new ThreadStart(StartDownloadUSBApplication));
                _USBThread.Priority = ThreadPriority.Highest;
                Thread.Sleep(100);
                _USBThread.Start();
                new LogWriter(" started sending Application");
            }
            else
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
                _USBThread = new Thread(new ThreadStart(StartDownloadUSBFirmWare));
                _USBThread.Priority = ThreadPriority.Highest;
                Thread.Sleep(100);
                _USBThread.Start();
                new LogWriter(" started sending Runtime");
            }
            return true;
        }

        /// <summary>
        /// Sends update.ini and then a tar.bz2 archive. With _FirmwareApplicationFlag false the
        /// files come from the installed location's product folder (App.tar.bz2). With it true they
        /// come from ApplicationPath's product folder (Project.tar.bz2). resetUnit redirects either
        /// set to the resetdevice\app or resetdevice\project tree and takes the product name from
        /// CommonConstants.productID instead of ProductDataInfo.iProductID.
        /// </summary>
        public void StartDownloadUSBFirmWare()
        {
            // Holds each one-byte reply from the panel. It is cleared to 0 before each read so
            // that a value from an earlier handshake cannot be mistaken for the current one.
            byte[] panelReply = new byte[1];
            try
            {
                string _binPath = "";
                string _fileName = "";
                byte[] fileLengthBytes = new byte[8];

                // Pass 0 sends update.ini and pass 1 the archive. Each pass picks the path, sends
                // the length header and then streams the file.
                for (int i = 0; i < 2; i++)
                {
                    // Checked once per file, before anything is sent for it.
                    if (CommonConstants._abortFlag)
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted)); ;
                        new LogWriter("CommunicationAborted. _abortFlag true");
                        ClearSerialBufferData();
                        Close();
                        return;
                    }
                    if (i == 0)
                    {

                        if (!CommonConstants._FirmwareApplicationFlag)
                        {

                            string Producttypeinfo = "";
                            Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                            string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            _fileName = "update.ini";
                            _binPath = s_ExeLocation + "\\" + Producttypeinfo + "\\" + _fileName;
                            // The reset-unit base path already ends in a backslash, so the product
                            // folder is appended with no extra separator.
                            if (CommonConstants.resetUnit)
                            {
                                s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\app\\";
                                Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                            }
                        }
                        else
                        {
                            _fileName = "update.ini";
                            _binPath = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\update.ini";
                            if (CommonConstants.resetUnit)
                            {
                                string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\project\\";
                                string Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                                // Under reset-unit, update.ini is edited in place before its size
                                // is measured. The length sent therefore matches the edited file.
                                EditINIFile(_binPath);
                            }
                        }

                        // FileInfo.Length throws FileNotFoundException when the file is absent.
                        // That exception leaves the loop and reaches the outer catch, which
                        // reports the aborted status and closes the port.
                        FileInfo getfileInfo = new FileInfo(_binPath);
                        fileLengthBytes = CommonConstants.RawSerialize(getfileInfo.Length);
                        // The first file's length goes out as an 8-byte serialized value with no
                        // handshake beforehand. Later files wait for the panel's 0xDD first.
                        _serialPort.Write(fileLengthBytes, 0, fileLengthBytes.Length);
                    }
                    if (i == 1)
                    {
                        new LogWriter("Project.tar.bz2 or App.tar.bz2 file sending starts.");
                        if (CommonConstants._FirmwareApplicationFlag)
                        {
                            _fileName = "Project.tar.bz2";
                            _binPath = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\Project.tar.bz2";
                            if (CommonConstants.resetUnit)
                            {
                                string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\project\\";
                                string Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                            }
                        }
                        else
                        {
                            string Producttypeinfo = "";
                            Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                            string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            _fileName = "App.tar.bz2";

                            _binPath = s_ExeLocation + "\\" + Producttypeinfo + "\\" + _fileName;
                            if (CommonConstants.resetUnit)
                            {
                                s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\app\\";
                                Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                            }
                        }
                        FileInfo getfileInfo = new FileInfo(_binPath);
                        fileLengthBytes = CommonConstants.RawSerialize(getfileInfo.Length);

                        panelReply[0] = 0;
                        // Before the second file the panel must acknowledge with 0xDD (221) to
                        // continue. 0xDE (222) or any other byte aborts the transfer without
                        // sending anything more.
                        _serialPort.Read(panelReply, 0, panelReply.Length);
                        // A read timeout in this handshake throws TimeoutException, which nothing
                        // inside the loop catches. It ends in the outer catch with the aborted
                        // status rather than in the branches below.
                        if (panelReply[0] == 0xDD)
                        {
                            new LogWriter("1st response 221");
                            // The archive's length header goes out only after the 0xDD, so the
                            // order on the wire is acknowledgement, header, data.
                            _serialPort.Write(fileLengthBytes, 0, fileLengthBytes.Length);
                        }
                        else if (panelReply[0] == 0xDE)
                        {
                            new LogWriter("1st response 222");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }
                        else
                        {
                            new LogWriter("1st response is different.");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }
                    }
                    // Files are streamed in 4096-byte blocks. The abort flag is checked before
                    // every block, so an abort takes effect within one block.
                    int _bytesToRead = 4096;
                    // TotaldownloadBytes restarts at 0 for each file, so progress runs towards 100
                    // once for update.ini and again for the archive. Example: after two blocks of
                    // a 16384-byte archive, 8192 / 16384 × 100 gives 50.
                    long TotaldownloadBytes = 0;
                    byte[] theData = new byte[_bytesToRead];
                    // The stream is opened outside the try, but the finally below disposes it on
                    // every exit from the block, including the early returns in the abort and
                    // error paths.
                    FileStream myReadFile = File.OpenRead(_binPath);
                    try
                    {
                        new LogWriter("Start sending File No :" + i);
                        // The first block is read before the loop. An empty file yields 0 here, so
                        // only its length header is sent.
                        int nBytesRead = myReadFile.Read(theData, 0, _bytesToRead);
                        // totalFileSize comes from a fresh FileInfo, so it equals the length
                        // already sent in the header unless the file changes in between.
                        long totalFileSize = new FileInfo(_binPath).Length;

                        while (nBytesRead > 0)
                        {
                            try
                            {
                                if (CommonConstants._abortFlag)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted)); ;
                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                    ClearSerialBufferData();
                                    Close();
                                    myReadFile.Flush();
                                    myReadFile.Dispose();
                                    myReadFile.Close();
                                    return;
                                }
                                // Write blocks until the bytes reach the driver or the 3 s
                                // WriteTimeout expires. A timeout throws into the catch below.
                                _serialPort.Write(theData, 0, nBytesRead);
                                TotaldownloadBytes = TotaldownloadBytes + nBytesRead;
                                // Percentage is kept below 100 during the stream. The 100 event is
                                // sent only after the last file is done, so the UI never shows
                                // completion too early.
                                int Percentage = (int)(((TotaldownloadBytes) / (decimal)totalFileSize) * 100);
                                if (Percentage < 100)
                                {
                                    if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(Percentage);
                                }
                                nBytesRead = myReadFile.Read(theData, 0, _bytesToRead);
                            }
                            catch (Exception ex)
                            {
                                // Any failure inside the block loop, such as a write timeout or a
                                // file read error, ends the whole download: status -1, the aborted
                                // report, drained input and a closed port.
                                CommonConstants.communicationStatus = -1;
                                new LogWriter("USBSerialQT StartDownloadUSBFirmWare while loop exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                ClearSerialBufferData();
                                Close();
                                myReadFile.Flush();
                                myReadFile.Dispose();
                                myReadFile.Close();
                                return;
                            }
                        }
                    }
                    finally
                    {
                        // Dispose runs here even after the abort paths have disposed the stream; a
                        // second Dispose on a FileStream has no further effect.
                        if (myReadFile != null) myReadFile.Dispose();
                    }
                    new LogWriter("Done File No :" + i);
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the block loop: a missing file, a handshake timeout
                // or a failed header write.
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return;
            }
            new LogWriter("Done both file..");
            panelReply[0] = 0;
            try
            {
                // The final acknowledgement gets 15 s instead of the 3 s default, giving the panel
                // time to process the runtime. A timeout leaves the byte at 0, and the else branch
                // reports it as a timeout.
                _serialPort.ReadTimeout = 15000;
                _serialPort.Read(panelReply, 0, panelReply.Length);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
            }
            // 221 and 0xDD are the same value, so the final status uses the same success and
            // failure bytes as the per-file handshake.
            if (panelReply[0] == 221)
            {
                new LogWriter("Runtime response 221 Completed :) ");
                // downloadSucess and communicationStatus = 0 are set before the events are raised,
                // so a handler that reads them sees the completed state.
                CommonConstants.downloadSucess = true;
                CommonConstants.communicationStatus = 0;
                // This is the only place this worker raises 100, and it comes after the panel
                // confirms the whole runtime.
                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                ClearSerialBufferData();
                Close();
            }
            else if (panelReply[0] == 222)
            {
                new LogWriter("Runtime response 222");
                // A 222 final reply reports aborted, the same status as a refused handshake.
                // communicationStatus is not changed in this branch.
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
            }
            else
            {
                new LogWriter("Runtime response is different.");
                // Any other byte, including the 0 left by a timed-out read, is reported as a
                // timeout.
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                ClearSerialBufferData();
                Close();
            }
        }

        /// <summary>
        /// The application download sends three files in order: update.ini, test.zip and the
        /// project or app archive. Progress for the second and third files is mapped onto 0–50 and
        /// 50–100.
        /// </summary>
        public void StartDownloadUSBApplication()
        {
            // Upload-log markers bracket the run. The end marker is written only after the final
            // reply has been checked, not on the early-return paths.
            LogWriter.WriteLogForUpload("Start 0%");
            byte[] panelReply = new byte[1];
            try
            {
                string _binPath = "";
                string _fileName = "";
                byte[] fileLengthBytes = new byte[8];

                // Pass 0 sends update.ini, pass 1 test.zip and pass 2 the archive. The first file
                // goes out without a handshake, and the second and third each wait for a 0xDD
                // first.
                for (int i = 0; i < 3; i++)
                {
                    if (CommonConstants._abortFlag)
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                        new LogWriter("CommunicationAborted. _abortFlag true");
                        ClearSerialBufferData();
                        Close();
                        return;
                    }
                    if (i == 0)
                    {

                        if (!CommonConstants._FirmwareApplicationFlag)
                        {
                            // With _FirmwareApplicationFlag false, update.ini is taken from the
                            // installed location itself, not from a product subfolder as in the
                            // runtime download.
                            string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            _fileName = "update.ini";
                            _binPath = s_ExeLocation + "\\" + _fileName;
                        }
                        else
                        {
                            _fileName = "update.ini";
                            _binPath = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\update.ini";
                            if (CommonConstants.resetUnit)
                            {
                                string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\project\\";
                                string Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                                EditINIFile(_binPath);
                            }
                        }

                        FileInfo getfileInfo = new FileInfo(_binPath);
                        fileLengthBytes = CommonConstants.RawSerialize(getfileInfo.Length);
                        _serialPort.Write(fileLengthBytes, 0, fileLengthBytes.Length);
                    }
                    if (i == 1)
                    {
                        new LogWriter("Zip file code started.");
                        if (i == 1)
                        {
                            string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            // test.zip is read from the installed location, or from the reset-unit
                            // project tree for the current productID.
                            _fileName = "test.zip";
                            _binPath = s_ExeLocation + "\\" + _fileName;
                            if (CommonConstants.resetUnit)
                            {
                                s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\project\\";
                                string Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                            }
                        }

                        if (i == 1)
                        {
                            // The sender waits up to 20 seconds, in one-second steps, for the zip
                            // built elsewhere to be flagged ready. It gives up and closes the port
                            // if the flag is never set.
                            for (int z = 0; z < 20; z++)
                            {
                                // FTPEthernet._zipCreationFlag is a static flag of another class.
                                // This loop only reads it, so whatever builds test.zip must set it
                                // for this worker to go on. Example: if the flag turns true during
                                // the sixth sleep, the seventh check breaks out, about six seconds
                                // in.
                                if (FTPEthernet._zipCreationFlag)
                                    break;
                                else
                                    Thread.Sleep(1000);
                            }

                            if (!FTPEthernet._zipCreationFlag)
                            {
                                // This path closes the port and returns without raising any status
                                // event, and communicationStatus keeps the 1 set by USBDownload.
                                // The message box blocks this worker until it is dismissed.
                                MessageBox.Show("zip file unsuccessful.");
                                this.Close();
                                return;
                            }
                        }
                        // The zip's length is measured only after the ready flag is seen, so the
                        // header reflects the finished archive.
                        FileInfo getfileInfo = new FileInfo(_binPath);
                        fileLengthBytes = CommonConstants.RawSerialize(getfileInfo.Length);

                        panelReply[0] = 0;
                        // This read takes the first byte already waiting in the input, with no
                        // discard beforehand. A timeout throws TimeoutException to the outer
                        // catch, which reports aborted.
                        _serialPort.Read(panelReply, 0, panelReply.Length);
                        if (panelReply[0] == 0xDD)
                        {
                            new LogWriter("1st response 221");
                            _serialPort.Write(fileLengthBytes, 0, fileLengthBytes.Length);
                        }
                        else if (panelReply[0] == 0xDE)
                        {
                            new LogWriter("1st response 222");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }
                        else
                        {
                            new LogWriter("1st response is different.");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }
                    }
                    if (i == 2)
                    {
                        if (CommonConstants._FirmwareApplicationFlag)
                        {
                            _fileName = "Project.tar.bz2";
                            _binPath = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\Project.tar.bz2";
                            if (CommonConstants.resetUnit)
                            {
                                string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\project\\";
                                string Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                            }
                        }
                        else
                        {
                            string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            _fileName = "App.tar.bz2";

                            // When _FirmwareApplicationFlag is false, App.tar.bz2 also comes from
                            // the root of the installed location.
                            _binPath = s_ExeLocation + "\\" + _fileName;
                            if (CommonConstants.resetUnit)
                            {
                                s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\app\\";
                                string Producttypeinfo = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                _binPath = s_ExeLocation + Producttypeinfo + "\\" + _fileName;
                            }
                        }
                        FileInfo getfileInfo = new FileInfo(_binPath);
                        fileLengthBytes = CommonConstants.RawSerialize(getfileInfo.Length);
                        // Stale input is discarded before waiting for the second handshake byte,
                        // so an earlier reply cannot be taken as this acknowledgement.
                        _serialPort.DiscardInBuffer();
                        Thread.Sleep(10);
                        panelReply[0] = 0;
                        _serialPort.Read(panelReply, 0, panelReply.Length);
                        // This is the same three-way check as for test.zip: 0xDD sends the header,
                        // while 0xDE or any other byte aborts.
                        if (panelReply[0] == 0xDD)
                        {
                            new LogWriter("2nd response 221");
                            _serialPort.Write(fileLengthBytes, 0, fileLengthBytes.Length);
                        }
                        else if (panelReply[0] == 0xDE)
                        {
                            new LogWriter("2nd response 222");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }
                        else
                        {
                            new LogWriter("2nd response is different.");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }
                    }
                    // All three files are streamed the same way, 4096 bytes per write, with the
                    // abort flag tested before each block.
                    int _bytesToRead = 4096;
                    long TotaldownloadBytes = 0;
                    byte[] theData = new byte[_bytesToRead];
                    // The using block disposes the stream on every exit, so the explicit Dispose
                    // calls in the abort and error paths are repeated by it without effect.
                    using (FileStream myReadFile = File.OpenRead(_binPath))
                    {
                        int nBytesRead = myReadFile.Read(theData, 0, _bytesToRead);
                        long totalFileSize = new FileInfo(_binPath).Length;

                        while (nBytesRead > 0)
                        {
                            try
                            {
                                if (CommonConstants._abortFlag)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                    ClearSerialBufferData();
                                    myReadFile.Flush();
                                    myReadFile.Dispose();
                                    myReadFile.Close();
                                    Close();
                                    return;
                                }
                                _serialPort.Write(theData, 0, nBytesRead);
                                TotaldownloadBytes = TotaldownloadBytes + nBytesRead;
                                // For example, half of file 1 gives 25 percent and half of file 2
                                // gives 75 percent. File 0 (update.ini) reports no progress.
                                int Percentage = (int)(((TotaldownloadBytes) / (decimal)totalFileSize) * (decimal)50);
                                // Example: with 2048 of 8192 archive bytes sent, 2048 / 8192 × 50
                                // = 12.5, truncated to 12, plus 50 gives 62.
                                if (i == 2)
                                {
                                    Percentage += 50;
                                }
                                // update.ini (pass 0) still computes a value, but it is never
                                // raised.
                                if (i == 1 || i == 2)
                                {
                                    // The last archive block reaches exactly 100 and is held back.
                                    // 100 is raised only after the final 221, while the last
                                    // test.zip block raises 50.
                                    if (Percentage < 100)
                                    {
                                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(Percentage);
                                    }
                                }
                                nBytesRead = myReadFile.Read(theData, 0, _bytesToRead);
                            }
                            catch (Exception ex)
                            {
                                CommonConstants.communicationStatus = -1;
                                new LogWriter("USBSerialQT StartDownloadUSBApplication while loop exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                ClearSerialBufferData();
                                myReadFile.Flush();
                                myReadFile.Dispose();
                                myReadFile.Close();
                                Close();
                                return;
                            }
                        }
                    }
                }
                // After a reset-unit download the port is closed and the code waits 30 s. It then
                // sets resetUnitQTEthDwnl and reports "connecting" again instead of reading a
                // final acknowledgement.
                if (CommonConstants.resetUnit)
                {
                    CommonConstants.communicationStatus = 1;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
                    this.Close();
                    Thread.Sleep(30000);
                    CommonConstants.resetUnitQTEthDwnl = 1;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
                    return;
                }
                else
                    CommonConstants.communicationStatus = 0;
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBApplication exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return;
            }
            panelReply[0] = 0;
            try
            {
                // The application's final acknowledgement gets 5 s, shorter than the 15 s allowed
                // for runtime.
                _serialPort.ReadTimeout = 5000;
                _serialPort.Read(panelReply, 0, panelReply.Length);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
            }
            // 221 raises 100 and the complete status, then closes. Unlike the runtime worker, it
            // does not drain the input first.
            if (panelReply[0] == 221)
            {
                new LogWriter("Project response 221 Completed :) ");
                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                this.Close();
                // downloadSucess is set only after the port has closed, so code that polls the
                // flag sees the port already released.
                CommonConstants.downloadSucess = true;

            }
            else if (panelReply[0] == 222)
            {
                new LogWriter("Project response 222");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                this.Close();
            }
            else
            {
                new LogWriter("Project response is different.");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                this.Close();
            }
            LogWriter.WriteLogForUpload("End 100%");
        }

        /// <summary>
        /// Sends one expansion-firmware file: an 8-byte length header, then 4096-byte blocks with
        /// no handshake, then one reply byte read with a 15 s timeout. Status values here come from
        /// DownloadingStatusMessages, so subscribers receive that enum's numbers rather than
        /// DownloadingStatusMessagesForQT's.
        /// </summary>
        public void Thread_Download_Expansion_Firmware()
        {
            // It starts at 0, so a missing file or a timed-out read leads to the timeout branch.
            byte[] Dwnldstatus = new byte[1];
            try
            {
                // A missing firmware file skips the send, but the code below still waits for the
                // panel's byte.
                if (File.Exists(m_str_File_ExpansionFirmware))
                {
                    FileInfo getfileInfo = new FileInfo(m_str_File_ExpansionFirmware);
                    byte[] _Size = CommonConstants.RawSerialize(getfileInfo.Length);
                    // The header is written without waiting for any acknowledgement from the
                    // panel.
                    _serialPort.Write(_Size, 0, _Size.Length);
                    int _bytesToRead = 4096;
                    long TotaldownloadBytes = 0;
                    byte[] theData = new byte[_bytesToRead];
                    using (FileStream myReadFile = File.OpenRead(m_str_File_ExpansionFirmware))
                    {
                        int nBytesRead = myReadFile.Read(theData, 0, _bytesToRead);
                        long totalFileSize = new FileInfo(m_str_File_ExpansionFirmware).Length;
                        while (nBytesRead > 0)
                        {
                            try
                            {
                                if (CommonConstants._abortFlag)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted)); ;
                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                    ClearSerialBufferData();
                                    Close();
                                    myReadFile.Flush();
                                    myReadFile.Dispose();
                                    myReadFile.Close();
                                    return;
                                }
                                _serialPort.Write(theData, 0, nBytesRead);
                                TotaldownloadBytes = TotaldownloadBytes + nBytesRead;
                                // Example: 12288 of 20480 bytes sent gives 0.6 × 100 = 60. The
                                // last block gives 100, which is held back until the reply byte
                                // arrives.
                                int Percentage = (int)(((TotaldownloadBytes) / (decimal)totalFileSize) * 100);
                                if (Percentage < 100)
                                {
                                    if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(Percentage);
                                }
                                nBytesRead = myReadFile.Read(theData, 0, _bytesToRead);
                            }
                            catch (Exception ex)
                            {
                                CommonConstants.communicationStatus = -1;
                                new LogWriter("USBSerialQT StartDownloadUSBFirmWare while loop exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                                ClearSerialBufferData();
                                Close();
                                myReadFile.Flush();
                                myReadFile.Dispose();
                                myReadFile.Close();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for failures before or around streaming, such as a header write timing
                // out. It sets status -1 and reports aborted.
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return;
            }
            try
            {
                // The timeout stays at 15 s on this SerialPort object until Open rebuilds the port
                // after a Close.
                _serialPort.ReadTimeout = 15000;
                _serialPort.Read(Dwnldstatus, 0, Dwnldstatus.Length);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
            }
            if (Dwnldstatus[0] == 221)
            {
                new LogWriter("Runtime response 221 Completed :) ");
                // The success flags and the 100 event go out before either follow-up branch, so
                // the UI shows completion before the long waits below.
                CommonConstants.downloadSucess = true;
                CommonConstants.communicationStatus = 0;
                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));

                if (m_Convert_Expansion)
                {
                    // After converting an expansion, the user must power-cycle twice before the
                    // upgrade. The 20 s wait comes before the prompt.
                    Thread.Sleep(20000);
                    // MessageBox.Show blocks this worker until the user clicks OK. The port stays
                    // open until then and is closed just after.
                    MessageBox.Show("Please Power Off/On device for 2 times and click OK. And go for Upgrade.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.Close();
                    // The port is closed first, then the code waits 25 s before reporting the
                    // expansion upgrade as complete.
                    Thread.Sleep(25000);
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strExpUpgradeCompleted));
                    MessageBox.Show("Expansion Upgrade Completed Successfully!! Power off the device for 4 seconds then power on the device.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // In the upgrade branch the port was already closed and set to null, so these two
                // calls do nothing. In the convert branch they drain and close the port that is
                // still open.
                ClearSerialBufferData();
                Close();
            }
            else if (Dwnldstatus[0] == 222)
            {
                new LogWriter("Runtime response 222");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
            }
            else
            {
                new LogWriter("Runtime response is different.");
                // A missing firmware file also ends here, since no reply byte was read into the
                // zeroed buffer.
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationTimeout));
                ClearSerialBufferData();
                Close();
            }
        }
        /// <summary>
        /// Only lines that match exactly, spacing included, are changed. Each of the three settings
        /// flips between its 0 and 1 form, and all other lines are written back unchanged.
        /// </summary>
        public void EditINIFile(string FilePath)
        {
            // The search forms are RECIPE_INIT and KEEP_MEMORY_INIT at 0 and KEEP_MEMORY_o at 1.
            string RECIPE_RESTORE0 = "RECIPE_INIT = 0";
            string KEEP_Memory0 = "KEEP_MEMORY_o = 1";
            string KEEP_Memory_INIT0 = "KEEP_MEMORY_INIT = 0";
            //New String to change old String 

            string RECIPE_RESTORE1 = "RECIPE_INIT = 1";
            // KEEP_MEMORY_o goes from 1 to 0 while the other two go from 0 to 1. No replacement
            // equals a search form, so a second call on the same file changes nothing.
            string KEEP_Memory1 = "KEEP_MEMORY_o = 0";
            string KEEP_Memory_INIT1 = "KEEP_MEMORY_INIT = 1";

            // Read From the File 
            string[] allLines = File.ReadAllLines(FilePath);

            // check and change
            for (int j = 0; j < allLines.Length; j++)
            {
                // The comparison is ordinal and covers the whole line, so a line with a trailing
                // space or text after the value is left as it is.
                if (allLines[j] == RECIPE_RESTORE0)
                {
                    // Replacing the whole line with itself as the search text amounts to replacing
                    // the line with the new setting.
                    allLines[j] = allLines[j].Replace(allLines[j], RECIPE_RESTORE1);
                }
                else if (allLines[j] == KEEP_Memory0)
                {
                    allLines[j] = allLines[j].Replace(allLines[j], KEEP_Memory1);
                }
                else if (allLines[j] == KEEP_Memory_INIT0)
                {
                    allLines[j] = allLines[j].Replace(allLines[j], KEEP_Memory_INIT1);
                }
            }
            // Write the file with the new changes
            File.WriteAllLines(FilePath, allLines);
        }

        /// <summary>
        /// Starts the upload worker and returns at once, with no abort check and no status of its
        /// own. Every selector except UploadHistoryLData begins by reading an upload, so for those
        /// the port must already be open and the first request exchanged.
        /// </summary>
        public void USBUpload()
        {
            LogWriter.WriteLog("Upload data Method  ");
            _USBUploadThread = new Thread(new ThreadStart(StatrtUSBUpload));
            _USBUploadThread.Priority = ThreadPriority.Highest;
            Thread.Sleep(100);
            _USBUploadThread.Start();
            new LogWriter(" started Uploading Application Thread");
        }

        /// <summary>
        /// Runs one upload selector as a fixed sequence. Each file after the first is preceded by
        /// Open and CheckDeviceFileStatusOnDevice, and any false return ends the sequence at once,
        /// because the failing step has already reported its status and closed the port.
        /// </summary>
        void StatrtUSBUpload()
        {
            // All three file-selection flags are cleared at the start, so a sequence left
            // half-finished earlier cannot choose the wrong target file.
            blDBFile = blDBShmFile = blDBWalFile = false;
            int UploadfileInfo = UploadDataInformation;
            LogWriter.WriteLogForUpload("Upload data Information : " + UploadfileInfo);
            switch (UploadfileInfo)
            {
                // Application, then logic. The application archive arrives first, and the IEC
                // logic file follows only if the panel answers 'Y' to the LogicIEC query.
                case (int)UploadDataQTInfo.UploadPrizmApplication:
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                    bool temp = uploadApplication((int)UploadDataQTInfo.UploadPrizmApplication);
                    if (!temp) return;
                    // The port is reopened before every further request, because uploadApplication
                    // closes it after each successful transfer.
                    Open();
                    // The panel is asked whether the next file exists before it is requested. A
                    // 'N' reply reports "not present" and ends the sequence.
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LogicIEC);
                    if (!temp) return;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLogic));
                    temp = uploadApplication((int)UploadDataQTInfo.LogicFileInfo);
                    if (!temp) return;
                    break;
                // The three SQLite parts arrive in the order .db, .db-wal, .db-shm. Each part
                // after the first is queried on a freshly opened port.
                case (int)UploadDataQTInfo.UploadLoggedData:
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                    // The caller has asked for the .db (request 2) and read the panel's 'Y'.
                    blDBFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_wal);
                    if (!temp) return;
                    // Set only after the query succeeds, so uploadApplication's flag chain picks
                    // the .db-wal name for the next call.
                    blDBWalFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_shm);
                    if (!temp) return;
                    blDBShmFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    break;
                // Historical alarm data is a single file, so no further query follows.
                case (int)UploadDataQTInfo.UploadHistoricalData:
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                    temp = uploadApplication((int)UploadDataQTInfo.UploadHistoricalData);
                    if (!temp) return;
                    break;
                // This case uploads the application and then the three logged-data parts. Unlike
                // UploadLoggedData, the .db part is queried with the LoggedData selector before it
                // is read.
                case (int)UploadDataQTInfo.UploadAppLogic:
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                    temp = uploadApplication((int)UploadDataQTInfo.UploadPrizmApplication);
                    if (!temp) return;
                    Open();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData); //Log_Data
                    if (!temp) return;
                    blDBFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_wal); 
                    if (!temp) return;
                    blDBWalFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_shm);
                    if (!temp) return;
                    blDBShmFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    break;
                // Application, then historical data, the latter only after a 'Y' to the
                // HistoricalData query.
                case (int)UploadDataQTInfo.UploadAppHistoryData:
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                    temp = uploadApplication((int)UploadDataQTInfo.UploadPrizmApplication);
                    if (!temp) return;
                    Open();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.HistoricalData);//HistoricalData
                    if (!temp) return;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadHistoricalData);
                    if (!temp) return;
                    break;
                // Application, the three logged-data parts, then historical data: four
                // Open-and-query steps between five transfers.
                case (int)UploadDataQTInfo.UploadAppHistoryLData:
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                    temp = uploadApplication((int)UploadDataQTInfo.UploadPrizmApplication);
                    if (!temp) return;
                    Open();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData); //Log_Data
                    if (!temp) return;
                    blDBFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_wal);
                    if (!temp) return;
                    blDBWalFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_shm);
                    if (!temp) return;
                    blDBShmFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.HistoricalData);//HistoricalData
                    if (!temp) return;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadHistoricalData);
                    if (!temp) return;
                    break;
                // Logged and historical data without the application. This is the only case that
                // opens the port and queries before its first transfer.
                case (int)UploadDataQTInfo.UploadHistoryLData:
                    Open();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData); //Log_Data
                    if (!temp) return;
                    blDBFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_wal);
                    if (!temp) return;
                    blDBWalFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.LoggedData_db_shm);
                    if (!temp) return;
                    blDBShmFile = true;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadLoggedData);
                    if (!temp) return;
                    Open();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                    temp = CheckDeviceFileStatusOnDevice((byte)FileInfoUpload.HistoricalData);//HistoricalData
                    if (!temp) return;
                    temp = uploadApplication((int)UploadDataQTInfo.UploadHistoricalData);
                    if (!temp) return;
                    break;
                // An unknown selector raises aborted without touching the port, which stays as the
                // caller left it.
                default:
                    LogWriter.WriteLogForUpload("Upload data Info: Defult: Error Please check code");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    break;
            }

        }
        /// <summary>
        /// Receives one file from the panel into a path chosen by uploadInformation, then
        /// post-processes it. The application archive is unpacked under Samples, the logic zip into
        /// the project's IEC folder, and logged or historical data are converted to CSV on a
        /// background thread. It returns true when the byte count matched and no exception
        /// occurred, and every false return has already raised a status and closed the port.
        /// </summary>
        private bool uploadApplication(int uploadInformation)
        {
            CommonConstants.communicationStatus = 1;

            try
            {
                // Progress is reset to 0 for each file, so a multi-file sequence restarts the bar
                // at every part.
                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(0);
                if (CommonConstants._abortFlag)
                {
                    LogWriter.WriteLog("Abort clicked....");
                    ClearSerialBufferData();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }
                string s_ExeLocation = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                string filename = s_ExeLocation + "\\Samples\\test.zip";
                if (!Directory.Exists(s_ExeLocation + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME))
                    Directory.CreateDirectory(s_ExeLocation + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME);
                // Directory.CreateDirectory does nothing when the folder already exists, so
                // Samples needs no existence check.
                Directory.CreateDirectory(s_ExeLocation + "\\Samples");
                if (uploadInformation == (int)UploadDataQTInfo.UploadPrizmApplication)
                {
                    filename = s_ExeLocation + "\\Samples\\test.zip";
                    LogWriter.WriteLogForUpload("Upload File name " + filename);
                }
                else if (uploadInformation == (int)UploadDataQTInfo.LogicFileInfo)
                {
                    // IEC.zip is written to the process's current directory, and the logic
                    // post-processing below reads it from there again.
                    filename = Directory.GetCurrentDirectory() + "\\IEC.zip";
                    LogWriter.WriteLogForUpload("Upload File name " + filename);
                }
                else if (uploadInformation == (int)UploadDataQTInfo.UploadLoggedData)
                {
                    // The blDB* flags choose which of the three logged-data files this call
                    // writes. Each flag is cleared as soon as it is used, so the caller must set
                    // exactly one flag before each call.
                    if (blDBFile)
                    {
                        filename = s_ExeLocation + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME + ".db";
                        blDBFile = false;
                        // count is incremented when the path is chosen, before any byte is
                        // received, so a part whose transfer then fails has still been counted.
                        count++;
                    }
                    else if (blDBWalFile)
                    {
                        filename = s_ExeLocation + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME + ".db-wal";
                        blDBWalFile = false;
                        count++;
                    }
                    else if (blDBShmFile)
                    {
                        filename = s_ExeLocation + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME + ".db-shm";
                        blDBShmFile = false;
                        count++;
                    }
                    LogWriter.WriteLogForUpload("Upload File name " + filename);
                }
                else if (uploadInformation == (int)UploadDataQTInfo.UploadHistoricalData)
                {
                    filename = s_ExeLocation + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_HISTORICAL_DATA_FILE_NAME + ".db";
                    LogWriter.WriteLogForUpload("Upload File name " + filename);
                }
                else
                {
                    LogWriter.WriteLog("Got Different Download data...:" + uploadInformation);
                    ClearSerialBufferData();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }


                byte[] Datasizebuf = new byte[8];
                // Logged-data files get a longer pause before the size header is read than the
                // other uploads: 1000 ms instead of 200 ms.
                if (uploadInformation == (int)UploadDataQTInfo.UploadLoggedData) Thread.Sleep(1000);
                else
                    Thread.Sleep(200);


                // The panel first sends the file length as an 8-byte value, read with
                // BitConverter.ToInt64 in machine byte order. Everything read after it is treated
                // as file content.
                _serialPort.Read(Datasizebuf, 0, Datasizebuf.Length);
                // filesize is the target for both the progress percentage and the final length
                // check.
                long filesize = BitConverter.ToInt64(Datasizebuf, 0);
                int temppercentage = 0;
                bool flag = false;
                try
                {
                    // FileMode.Create truncates an existing file, so a repeated upload replaces
                    // the previous copy instead of appending to it.
                    using (var stream = File.Open(filename, FileMode.Create))
                    {
                        // Each buffer is sized to whatever is waiting in the port at that moment,
                        // so chunk sizes follow the arrival rate rather than a fixed block size.
                        int nBytesRead = _serialPort.BytesToRead;
                        byte[] DataBuffer = new byte[nBytesRead];
                        // totalFileSize starts with the bytes already waiting, so the first
                        // percentage already counts them.
                        long totalFileSize = nBytesRead;

                        // If nothing is waiting right after the header, the loop does not run and
                        // the file stays empty. The length check then succeeds only for a declared
                        // size of 0.
                        while (nBytesRead != 0)
                        {
                            if (CommonConstants._abortFlag)
                            {
                                LogWriter.WriteLog("Abort clicked....");
                                ClearSerialBufferData();
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                Close();
                                return false;
                            }
                            _serialPort.Read(DataBuffer, 0, DataBuffer.Length);
                            stream.Write(DataBuffer, 0, DataBuffer.Length);
                            nBytesRead = _serialPort.BytesToRead;
                            // When the receive buffer runs dry before the byte count announced in
                            // the size header has arrived, the loop waits once for 50 ms and
                            // checks again. A second empty read ends the loop, and the length
                            // check below then decides the outcome.
                            if (nBytesRead == 0 && filesize != stream.Length)
                            {
                                Thread.Sleep(50);
                                nBytesRead = _serialPort.BytesToRead;
                            }
                            // Progress is computed from the bytes reported waiting, not from the
                            // stream length. For example, 3000 of an announced 12000 bytes gives
                            // 25 percent.
                            totalFileSize = totalFileSize + nBytesRead;
                            int percentage = (int)(((totalFileSize) / (decimal)filesize) * 100);
                            // A progress event fires only when the whole-number percentage goes
                            // up, so the UI is not flooded with repeated values.
                            if (temppercentage < percentage)
                            {
                                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(percentage);
                                temppercentage = percentage;
                            }
                            // The next buffer is sized to the bytes now waiting, and a size of 0
                            // ends the loop at the next test.
                            DataBuffer = new byte[nBytesRead];
                        }
                        // The upload counts as complete only when the bytes written to disk equal
                        // the 8-byte size the panel sent first. A short transfer is reported as a
                        // CRC mismatch rather than a timeout.
                        if (filesize == stream.Length)
                        {
                            // On a match the port is closed here, and the using block then closes
                            // the file.
                            flag = true;
                            Close();
                        }
                        else
                        {
                            // The stream is closed explicitly before the status is raised; the
                            // using block's later Dispose has no further effect.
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
                }
                catch (Exception ex)
                {
                    // communicationType is set to 0 on failure, while the success paths below set
                    // it to 2.
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    ClearSerialBufferData();
                    Close();
                    return false;
                }
                // flag is true only when the length check passed.
                if (flag)
                {
                    if (uploadInformation == (int)UploadDataQTInfo.UploadPrizmApplication)
                    {
                        // ZipQT is a scratch folder. It is deleted with its contents and
                        // recreated, so only this archive's entries are moved out of it.
                        string ASamlple = s_ExeLocation + "\\Samples\\ZipQT";
                        if (Directory.Exists(ASamlple))
                            Directory.Delete(ASamlple, true);
                        if (!Directory.Exists(ASamlple))
                            Directory.CreateDirectory(ASamlple);
                        // The uploaded archive is unpacked into a fresh ZipQT folder. Each
                        // top-level folder and file is then moved under Samples, using the name
                        // taken from _uploadFileName.
                        ZipUtil.unZipForQTProduct(filename, ASamlple, "ReplBkpQT", true);
                        string[] Dir = Directory.GetDirectories(ASamlple);
                        string[] files = Directory.GetFiles(ASamlple);
                        // Every top-level folder is moved to the same destination,
                        // Samples\<_uploadFileName without extension>, deleting what is there
                        // first. With several folders, each move removes the previous one and only
                        // the last remains.
                        foreach (string SourceFile in Dir)
                        {
                            string uploadfilename = s_ExeLocation + "\\" + _uploadFileName;
                            string Filename = Path.GetFileNameWithoutExtension(uploadfilename);
                            string DestFile = s_ExeLocation + "\\Samples\\" + Filename;
                            if (Directory.Exists(DestFile))
                                Directory.Delete(DestFile, true);
                            Directory.Move(SourceFile, DestFile);
                        }
                        // Top-level files go to Samples\<_uploadFileName with its extension> under
                        // the same delete-then-move rule, so again only the last file remains.
                        foreach (string SourceFile in files)
                        {
                            string uploadfilename = s_ExeLocation + "\\" + _uploadFileName;
                            string Filename = Path.GetFileName(uploadfilename);
                            string DestFile = s_ExeLocation + "\\Samples\\" + Filename;
                            if (File.Exists(DestFile))
                                File.Delete(DestFile);
                            File.Move(SourceFile, DestFile);
                        }
                        // These three flags are set only on this success path and on the logic
                        // path below.
                        CommonConstants._uploadOpenQTproduct = true;
                        CommonConstants._uploadOpenProblemFlag = true;// for upload in errorwindow mapping
                        CommonConstants._QTsaveAsFlag = true;// for upload in errorwindow mapping
                        CommonConstants.communicationStatus = 0;
                        CommonConstants.communicationType = 2;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                        LogWriter.WriteLogForUpload("Upload Completed END....");
                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                    }
                    else if (flag && uploadInformation == (int)UploadDataQTInfo.LogicFileInfo)
                    {
                        CommonConstants.g_Upload_FromZip = true;
                        string zip_File = "";
                        zip_File = Directory.GetCurrentDirectory() + "\\IEC.zip";
                        // When IEC.zip is missing the unzip is skipped, but the upload is still
                        // reported complete.
                        if (File.Exists(zip_File))
                        {
                            string uploadfilename = s_ExeLocation + "\\Samples\\" + _uploadFileName;
                            // The project extension is removed from the file name to get the
                            // project folder, and the logic is unpacked into its IEC subfolder.
                            string folderPath = uploadfilename.Remove(uploadfilename.Length - CommonConstants.ProjectExtension.Length, CommonConstants.ProjectExtension.Length);
                            string Outputfolder = folderPath + "\\" + "IEC";
                            // Any IEC folder from an earlier upload is removed first, so the
                            // unpacked logic does not mix with old files.
                            if (Directory.Exists(Outputfolder))
                                Directory.Delete(Outputfolder, true);
                            ZipUtil.UnZipFiles(zip_File, Outputfolder, "REPL", false);
                        }
                        CommonConstants._uploadOpenQTproduct = true;
                        CommonConstants._uploadOpenProblemFlag = true;// for upload in errorwindow mapping
                        CommonConstants._QTsaveAsFlag = true;// for upload in errorwindow mapping
                        CommonConstants.communicationStatus = 0;
                        CommonConstants.communicationType = 2;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                        LogWriter.WriteLogForUpload("Upload Completed END....");
                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                    }
                    else if (flag && uploadInformation == (int)UploadDataQTInfo.UploadLoggedData)
                    {
                        string s_logFileLocation = s_ExeLocation + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME;
                        string dbFilePath = s_logFileLocation + ".db";
                        string dbFilePath_db_shm = s_logFileLocation + ".db-shm";
                        string dbFilePath_db_wal = s_logFileLocation + ".db-wal";
                        // CSV conversion starts only after all three SQLite files (.db, .db-wal
                        // and .db-shm) exist and count shows three uploads in this session.
                        // Earlier calls in the sequence fall through without reporting completion.
                        if (File.Exists(dbFilePath) && File.Exists(dbFilePath_db_shm) && File.Exists(dbFilePath_db_wal) && count == 3)
                        {
                            Thread myThread;
                            // Conversion runs on its own AboveNormal thread. The complete status
                            // and 100 are raised without waiting for it, and
                            // LOGGED_DATA_COMPLETE_FLAG marks when the CSV is done.
                            myThread = new Thread(new ThreadStart(ConvertLoggedDataToCSV));
                            myThread.Priority = ThreadPriority.AboveNormal;
                            Thread.Sleep(50);
                            myThread.Start();
                            CommonConstants.communicationStatus = 0;
                            CommonConstants.communicationType = 2;
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                            LogWriter.WriteLogForUpload("Upload Completed END....");
                            if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                            CommonConstants._uploadLoggedDataCompleteFlag = true;
                            // The counter is reset here only. If a sequence stops partway, the
                            // leftover count carries into the next upload on this instance.
                            count = 0;
                        }
                    }
                    else if (flag && uploadInformation == (int)UploadDataQTInfo.UploadHistoricalData)
                    {
                        // Historical data needs no count check, because one file triggers
                        // conversion. communicationStatus and communicationType are not updated on
                        // this path, so communicationStatus keeps the 1 set at entry.
                        Thread myThread;
                        myThread = new Thread(new ThreadStart(ConvertHistoricalDataToCSV));
                        myThread.Priority = ThreadPriority.AboveNormal;
                        Thread.Sleep(50);
                        myThread.Start();
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                        LogWriter.WriteLogForUpload("Upload Completed END....");
                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                        CommonConstants._uploadHistoricalAlaramDataCompleteFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Outer catch for failures outside the receive loop, such as a size-header timeout
                // or an unzip error. Here the port is closed before the aborted status is raised.
                CommonConstants.communicationType = 0;
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                ClearSerialBufferData();
                Close();
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                return false;
            }
            LogWriter.WriteLog("Upload completd after ctach block");
            // true is also returned for the first and second logged-data parts, which write their
            // file but report no completion.
            return true;
        }

        /// <summary>
        /// The query is four bytes: 0x04, the file selector, 'Q', 'T'. The panel answers with four
        /// bytes: 0x04, 'Q', 'T', then 'Y' or 'N'. Any other shape is reported as aborted or timed
        /// out, and every failure closes the port.
        /// </summary>
        private bool CheckDeviceFileStatusOnDevice(byte _UploadfileInfoByte)
        {
            byte[] sendbuffer = new byte[4];
            sendbuffer[0] = 0x04;
            sendbuffer[1] = _UploadfileInfoByte;
            sendbuffer[2] = Convert.ToByte('Q');
            sendbuffer[3] = Convert.ToByte('T');
            // A failed send has already raised the timeout status inside SendData, and the else
            // branch below raises it a second time before closing.
            int temp = SendData(sendbuffer);
            if (temp == SUCCESS)
            {
                // A 500 ms pause gives the panel time to answer before the four-byte read, which
                // uses the port's read timeout.
                Thread.Sleep(500);
                byte[] revbuffer = new byte[4];
                // ReadDataForUpload returns a fresh four-byte array, so the array made on the line
                // above is replaced straight away.
                revbuffer = ReadDataForUpload();
                if (revbuffer != null)
                {
                    // A first byte other than 0x04, including the zeros left by a timed-out read,
                    // is reported as a timeout. A correct first byte followed by anything but
                    // 'Q','T' is reported as aborted.
                    if (revbuffer[0] == 0x04)
                    {
                        if (revbuffer[1] == 'Q' && revbuffer[2] == 'T')
                        {
                            // 'Y' is the only reply that leaves the port open, ready for
                            // uploadApplication to read the size header that follows.
                            if (revbuffer[3] == 'Y')
                                return true;
                            else if (revbuffer[3] == 'N')
                            {
                                // Only the firmware, logged-data and historical-data selectors
                                // have their own "not present" message. For other selectors the
                                // port still closes, but no status is raised.
                                if (_UploadfileInfoByte == (byte)FileInfoUpload.Firmware)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strApplicationNotPresent));
                                }
                                else if (_UploadfileInfoByte == (byte)FileInfoUpload.LoggedData)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strLoggedDataNotPresent));
                                }
                                else if (_UploadfileInfoByte == (byte)FileInfoUpload.HistoricalData)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strHistoricalDataNotPresent));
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
        /// Builds the spreadsheet from the three uploaded SQLite parts. LogDataQT receives the
        /// shared path without any extension.
        /// </summary>
        void ConvertLoggedDataToCSV()
        {
            LogWriter.WriteLogForUpload("Start CSV convert for Logged Data  ");
            CommonConstants.LOGGED_DATA_COMPLETE_FLAG = false;
            string logFileType = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME;
            // This runs on its own thread after an upload. LOGGED_DATA_COMPLETE_FLAG is false
            // while the spreadsheet is being written.
            LogDataQT dl = new LogDataQT(logFileType);
            dl.GenerateExcel();
            // The flag becomes true only if GenerateExcel returns normally; an exception from it
            // leaves the flag false.
            CommonConstants.LOGGED_DATA_COMPLETE_FLAG = true;
            LogWriter.WriteLogForUpload("End CSV convert for Logged Data  ");
        }

        /// <summary>
        /// Historical counterpart of ConvertLoggedDataToCSV. It uses LogDataQT's two-argument form
        /// with a table name and a path without extension, and calls GenerateCSV rather than
        /// GenerateExcel.
        /// </summary>
        void ConvertHistoricalDataToCSV()
        {
            LogWriter.WriteLogForUpload("Start CSV convert for Historical Data  ");
            CommonConstants.HISTORICAL_DATA_COMPLETE_FLAG = false;
            // Historical alarms are read from the named table and written as CSV. The completion
            // flag brackets the work.
            LogDataQT dl = new LogDataQT(CommonConstants.HISTORICAL_ALARM_TABLE_NAME, CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_HISTORICAL_DATA_FILE_NAME);
            dl.GenerateCSV();
            CommonConstants.HISTORICAL_DATA_COMPLETE_FLAG = true;
            LogWriter.WriteLogForUpload("End CSV convert for Historical Data  ");
        }
        /// <summary>
        /// To get Prizm com port
        /// </summary>
        /// <returns>string of port</returns>

        public static string GetQTProductPort()
        {
            // "None" is the no-port result, so callers must compare against that string, not
            // against null or empty.
            string CommPort = "None";
            // A non-empty CommonConstants.QTProductPort short-circuits the search, so a port set
            // there takes priority over detection.
            if (!string.IsNullOrEmpty(CommonConstants.QTProductPort)) return CommonConstants.QTProductPort;


            string[] PortNames = SerialPort.GetPortNames();

            // Win32_SerialPort is queried through WMI. Each result carries PNPDeviceID for
            // matching and DeviceID as the COM name that is returned.
            ManagementObjectSearcher managementObject = new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort");
            ManagementObjectCollection managementCollection;
            try { managementCollection = managementObject.Get(); } catch (NotImplementedException) { return CommPort; } // no WMI (Mono): no port found
            if (managementCollection.Count > 0)
            {
                // Devices are visited in the order WMI returns them, and ToUpper makes the ID
                // match case-insensitive.
                foreach (ManagementObject item in managementCollection)
                {
                    // The first WMI serial port whose plug-and-play ID contains either of these
                    // two VID/PID pairs is returned. "None" means no match was found.
                    if (item["PNPDeviceID"].ToString().ToUpper().Contains(@"USB\VID_1B31&PID_0001\"))
                        return item["DeviceID"].ToString();
                    else if (item["PNPDeviceID"].ToString().ToUpper().Contains(@"USB\VID_0525&PID_A4A7\"))
                        return item["DeviceID"].ToString();
                }
            }

            return CommPort;
        }

        /// <summary>
        /// Collects every port name registered for one VID and PID, one entry per device instance,
        /// in registry enumeration order.
        /// </summary>
        private static List<string> ComPortNames(String VID, String PID)
        {
            // This matches registry enum keys that start with the VID and PID. Each instance under
            // a matching key adds its "Device Parameters" PortName.
            String pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            // IgnoreCase lets lowercase hex match, and the unescaped '.' accepts any separator
            // character. Both VID_ab12&PID_cd34 and VID_AB12_PID_CD34 match VID ab12 with PID
            // cd34.
            Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey rk = Registry.LocalMachine;
            // The first level under Enum is searched key by key, and device keys are matched one
            // level below it.
            RegistryKey rkey = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            foreach (string s3 in rkey.GetSubKeyNames())
            {
                RegistryKey rk2 = rkey.OpenSubKey(s3);
                foreach (string s in rk2.GetSubKeyNames())
                {
                    if (_rx.Match(s).Success)
                    {
                        RegistryKey rk3 = rk2.OpenSubKey(s);
                        foreach (string s2 in rk3.GetSubKeyNames())
                        {
                            RegistryKey rk4 = rk3.OpenSubKey(s2);
                            RegistryKey rk5 = rk4.OpenSubKey("Device Parameters");
                            // A device instance without a PortName value adds null to the list.
                            comports.Add((string)rk5.GetValue("PortName"));
                        }
                    }
                }
            }
            return comports;
        }

        /// <summary>
        /// Writes the whole array in one call. Any exception, including a write timeout or a port
        /// left null by Close, is logged, raised as the timeout status and returned as FAILURE.
        /// </summary>
        public int SendData(byte[] btData)
        {
            try
            {
                _serialPort.Write(btData, 0, btData.Length);
            }
            catch (Exception ex)
            {
                new LogWriter("port SendData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                return FAILURE;
            }
            return SUCCESS;
        }

        /// <summary>
        /// Reads one byte into the shared buffer and returns that array. After Close has set buffer
        /// to null, the read throws, the null check skips the reset, and null is returned.
        /// </summary>
        public byte[] ReadData()
        {
            try
            {
                // The shared one-byte buffer is reused. After a timeout the byte is set to 0 so
                // that no stale byte is returned as fresh data.
                _serialPort.Read(buffer, 0, buffer.Length);
            }
            catch (Exception ex)
            {
                new LogWriter("port ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                if (buffer != null) buffer[0] = 0;
            }
            return buffer;
        }

        /// <summary>
        /// Unlike ReadData, a failure here is only logged and no status event is raised, so the
        /// caller decides how to report it.
        /// </summary>
        public byte[] ReadDataForUpload()
        {
            try
            {
                // A new four-byte array is made on every call, so a failed read returns zeros.
                // CheckDeviceFileStatusOnDevice then treats those zeros as a timeout.
                bufferUpload = new byte[4];
                // Read can return fewer than four bytes, and the rest of the array then stays 0.
                _serialPort.Read(bufferUpload, 0, bufferUpload.Length);
            }
            catch (Exception ex)
            {
                new LogWriter("port ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
            }
            return bufferUpload;
        }

        /// <summary>
        /// Reads up to len bytes into a fresh eight-byte array and returns it; bytes beyond those
        /// read stay 0.
        /// </summary>
        public byte[] ReadPasswordForUpload(int len)
        {
            try
            {
                bufferUploadPassword = new byte[8];
                // len must not exceed 8, the size of the buffer. On failure only byte 0 is zeroed.
                _serialPort.Read(bufferUploadPassword, 0, len);
            }
            catch (Exception ex)
            {
                new LogWriter("port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }
            return bufferUploadPassword;
        }

        /// <summary>
        /// bv is assigned only after the read succeeds, so a failure returns 0 whatever the buffer
        /// holds.
        /// </summary>
        public Byte ReadByteForUpload()
        {
            Byte bv = 0;
            try
            {
                // The first byte of the password buffer is reused as scratch space. A failure
                // returns 0.
                _serialPort.Read(bufferUploadPassword, 0, 1);
                bv = bufferUploadPassword[0];
            }
            catch (Exception ex)
            {
                new LogWriter("port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }
            return bv;
        }

        /// <summary>
        /// Sends one byte. Every exception is swallowed with no log and no status, so callers
        /// cannot tell whether the byte went out.
        /// </summary>
        public void WriteByteToDevice(byte pByte)
        {
            try
            {
                byte[] temp = new byte[1];
                temp[0] = pByte;
                _serialPort.Write(temp, 0, 1);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Close also sets the port and both read buffers to null. Open() can rebuild the port
        /// later, but ReadData needs a new buffer after this.
        /// </summary>
        public void Close()
        {
            try
            {
                if (_serialPort != null)
                {
                    // Only an open port is released. A SerialPort that exists but is closed keeps
                    // its reference, and Open reuses that object.
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                        _serialPort = null;
                        buffer = null;
                        bufferUpload = null;
                        LogWriter.WriteLogForUpload("port Exist and it is Closed");
                    }
                }
            }
            catch (Exception ex)
            {
                // If closing throws, the references are dropped anyway and the timeout status is
                // raised.
                _serialPort = null;
                buffer = null;
                bufferUpload = null;
                LogWriter.WriteLogForUpload("port Closing exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
        }


        public void Open()
        {
            try
            {
                // A port dropped by Close is rebuilt from the saved COM name with the same
                // settings as the constructor.
                if (_serialPort == null)
                {
                    // A port rebuilt here gets the 3 s timeouts back, replacing any longer
                    // ReadTimeout set by a worker on the discarded object.
                    _serialPort = new SerialPort(COMPort, 115200, Parity.None, 8, StopBits.One);
                    _serialPort.ReadTimeout = 3000;
                    _serialPort.WriteTimeout = 3000;
                }

                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                    LogWriter.WriteLogForUpload("close hota open kela done ");
                }
                else
                {
                    // A port that is already open is closed and opened again, so every Open()
                    // starts a new session.
                    _serialPort.Close();
                    _serialPort.Open();
                    LogWriter.WriteLogForUpload("close karun open kela");
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogForUpload("port opening exception  : " + ex.StackTrace + " Message : " + ex.ToString());

                // A failed open retries recursively, waiting 100 ms each time, until _openCount
                // reaches 5. The count is never reset, so later calls get fewer retries.
                _openCount++;
                if (_openCount < 5)
                {
                    LogWriter.WriteLogForUpload("Catch block open call count is : " + _openCount);
                    Thread.Sleep(100);
                    Open();
                }
            }
        }

        /// <summary>
        /// Drains pending input. It does nothing when the port is null or closed, so it has no
        /// effect after Close.
        /// </summary>
        public void ClearSerialBufferData()
        {
            if (_serialPort != null)
            {
                if (_serialPort.IsOpen)
                {
                    // This local hides the field count, so draining leaves the logged-data counter
                    // alone.
                    int count = _serialPort.BytesToRead;
                    // The buffer is discarded repeatedly until it stays empty through a 2 ms pause
                    // and then a 20 ms pause. Data still arriving after the first discard is
                    // removed as well.
                    while (count != 0)
                    {
                        // Example: bytes are waiting, the first discard empties the buffer, and 0
                        // bytes are waiting 2 ms later and again after 20 ms, so the loop ends
                        // after one pass.
                        _serialPort.DiscardInBuffer();
                        Thread.Sleep(2);
                        count = _serialPort.BytesToRead;
                        if (count == 0)
                        {
                            Thread.Sleep(20);
                            count = _serialPort.BytesToRead;
                        }
                        LogWriter.WriteLog("Inside clear buff loop  ");
                    }
                }
            }
        }

        /// <summary>
        /// Return codes: 0 means the XTI file and IEC.zip were both accepted, 1 means no "OK"
        /// reply or no reply to the XTI file, 3 means the panel rejected a file, 4 means the file
        /// is empty, and 5 means the file was not found. The port is closed in every path where
        /// the file exists.
        /// </summary>
        public int Download_XTI_File(string strFileName)
        {
            // The result code changes step by step, and each branch below sets the value that
            // outcome returns.
            int nErrorFlag = 0;
            string sResponse = "";
            int size_in_bytes = 0;
            // Block size for both files; bytes_copied holds the size of the current block.
            int data = 4096;
            bool done = false;
            int bytes_copied = 0;
            int bytes_read = 0;
            int size_of_file = 0;
            if (File.Exists(strFileName))
            {
                // This stream stays open through both transfers and is closed only after them.
                FileStream input_file = new FileStream(strFileName, FileMode.Open);

                // The length is narrowed to int, and that int is what the size header carries.
                size_of_file = (int)input_file.Length;
                if (size_of_file > 0)
                {
                    // The panel must answer "T5XT" with the two ASCII bytes "OK" before the
                    // four-byte size and the data are sent.
                    byte[] temp = Encoding.ASCII.GetBytes("T5XT");
                    // Input is discarded before the command, so the two-byte reply cannot be mixed
                    // with older bytes.
                    _serialPort.DiscardInBuffer();
                    _serialPort.Write(temp, 0, temp.Length);
                    Thread.Sleep(100);
                    _serialPort.ReadTimeout = 3000;
                    try
                    {
                        temp = new byte[2];
                        // A timeout is caught and leaves bytes_read at 0. A short read of one byte
                        // also skips the "OK" test, and both cases give code 1.
                        bytes_read = _serialPort.Read(temp, 0, temp.Length);
                    }
                    catch (TimeoutException)
                    {
                    }
                    if (bytes_read == 2)
                    {
                        sResponse = Encoding.ASCII.GetString(temp);
                    }
                    if (sResponse == "OK")
                    {
                        temp = new byte[4];
                        // The size is serialized from an int here, not from a long as in the other
                        // downloads. RawSerialize's output for int sets the header width.
                        temp = CommonConstants.RawSerialize(size_of_file);
                        _serialPort.DiscardInBuffer();
                        _serialPort.Write(temp, 0, temp.Length);
                        size_in_bytes = size_of_file;
                        // Example: a 10000-byte file goes out as blocks of 4096, 4096 and 1808,
                        // after which size_in_bytes reaches 0 and done is set.
                        while (!done)
                        {
                            // determine if the copy requirement is less than max buffer size
                            if (size_in_bytes > data)
                                bytes_copied = data;
                            else
                                bytes_copied = size_in_bytes;
                            // initialize the structure array required for copying the buffer
                            temp = new byte[bytes_copied];
                            // read the contents into the buffer
                            input_file.Read(temp, 0, temp.Length);
                            // write the buffer contents to the port
                            _serialPort.DiscardInBuffer();
                            // Input is discarded before each block write, so bytes the panel sends
                            // during the transfer are dropped and only the reply read after the
                            // last block counts.
                            _serialPort.Write(temp, 0, temp.Length);
                            // substract the number of bytes copied to the total number of bytes requiring copy
                            size_in_bytes -= bytes_copied;
                            // determine if the copy is complete
                            if (size_in_bytes <= 0)
                            {
                                done = true;
                            }
                        }
                        // Only a 0xDD or 0xDE reply to the XTI file replaces this "no response" code.
                        nErrorFlag = 1;
                        Thread.Sleep(100);
                        temp = new byte[1];
                        _serialPort.ReadTimeout = 3000;
                        try
                        {
                            bytes_read = _serialPort.Read(temp, 0, temp.Length);
                        }
                        catch (TimeoutException)
                        {
                        }
                        if (bytes_read == 1)
                        {
                            if (temp[0] == 0xDD)
                            {
                                // 2 is an intermediate value here. It selects the IEC.zip step
                                // below, which resets it.
                                nErrorFlag = 2;// "Download Success";
                            }
                            else if (temp[0] == 0xDE)
                            {
                                // A 0xDE reply to the XTI file skips the zip step and returns 3.
                                nErrorFlag = 3;// "Download Failed";
                            }
                        }
                        // IEC.zip is sent only after the panel accepts the XTI file with 0xDD. Its
                        // own acknowledgement then decides the final code.
                        if (nErrorFlag == 2)
                        {
                            // nErrorFlag is reset here, so only a 0xDE reply to the zip can change
                            // the success result. A missing zip or no reply both return 0.
                            nErrorFlag = 0;
                            done = false;
                            string zip_File = "";
                            zip_File = CommonConstants.g_Path_Common_TempFolder + "\\Download\\IEC.zip";
                            // Without IEC.zip nothing more is sent, but the code still waits for a
                            // reply byte.
                            if (File.Exists(zip_File))
                            {
                                bytes_copied = 0;
                                FileStream input_file1 = new FileStream(zip_File, FileMode.Open);

                                // For an empty zip no header or data is sent, and the reply wait
                                // still follows.
                                size_of_file = (int)input_file1.Length;
                                if (size_of_file > 0)
                                {
                                    temp = new byte[4];
                                    temp = CommonConstants.RawSerialize(size_of_file);
                                    _serialPort.DiscardInBuffer();
                                    _serialPort.Write(temp, 0, temp.Length);
                                    size_in_bytes = size_of_file;
                                    while (!done)
                                    {
                                        // determine if the copy requirement is less than max buffer size
                                        if (size_in_bytes > data)
                                            bytes_copied = data;
                                        else
                                            bytes_copied = size_in_bytes;
                                        // initialize the structure array required for copying the buffer
                                        temp = new byte[bytes_copied];
                                        // read the contents into the buffer
                                        input_file1.Read(temp, 0, temp.Length);
                                        // write the buffer contents to the port
                                        _serialPort.DiscardInBuffer();
                                        _serialPort.Write(temp, 0, temp.Length);
                                        // substract the number of bytes copied to the total number of bytes requiring copy
                                        size_in_bytes -= bytes_copied;
                                        // determine if the copy is complete
                                        if (size_in_bytes <= 0)
                                        {
                                            done = true;
                                        }
                                    }
                                }
                                input_file1.Close();
                            }
                            Thread.Sleep(100);
                            temp = new byte[1];
                            _serialPort.ReadTimeout = 3000;
                            try
                            {
                                bytes_read = _serialPort.Read(temp, 0, temp.Length);
                            }
                            catch (TimeoutException)
                            {
                            }
                            if (bytes_read == 1)
                            {
                                if (temp[0] == 0xDD)
                                {
                                    // A 0xDD reply to the zip sets 2, and that is the value
                                    // returned. 0 remains only when the zip step gets no reply
                                    // byte or an unrecognised one.
                                    nErrorFlag = 2;// "Download Success";
                                }
                                else if (temp[0] == 0xDE)
                                {
                                    nErrorFlag = 3;// "Download Failed";
                                }
                            }
                        }
                    }
                    else
                    {
                        nErrorFlag = 1;// "No response from the device. Check the communication";
                    }
                }
                else
                {
                    nErrorFlag = 4;// "Firmware is Empty";
                }
                // The port is closed with SerialPort.Close directly rather than this class's
                // Close, so _serialPort keeps its reference and Open reopens that object. When the
                // file does not exist, the port is left open.
                input_file.Close();
                _serialPort.Close();
            }
            else
            {
                nErrorFlag = 5;//"Update.ini not found";
            }
            return nErrorFlag;
        }

        /// <summary>
        /// The request is four fixed bytes. The reply must be exactly four matching bytes, followed
        /// by a 128-byte block. s_ProductInfo must hold at least 128 bytes.
        /// </summary>
        public bool Read_DeviceInfo(ref byte[] s_ProductInfo)
        {
            int nReadBytes = 0;
            bool status = false;
            byte[] temp = new byte[4];
            // The request is 0x04, 0x08, then 0x51 and 0x54, the ASCII codes of 'Q' and 'T'. It
            // has the same shape as CheckDeviceFileStatusOnDevice's query, with 0x08 in the
            // selector position.
            temp[0] = 0x04;
            temp[1] = 0x08;
            temp[2] = 0x51;
            temp[3] = 0x54;
            _serialPort.DiscardInBuffer();
            _serialPort.Write(temp, 0, temp.Length);
            Thread.Sleep(100);
            _serialPort.ReadTimeout = 3000;
            try
            {
                temp = new byte[4];
                // A reply shorter than four bytes fails the check below, and the method returns
                // false.
                nReadBytes = _serialPort.Read(temp, 0, temp.Length);
            }
            catch (TimeoutException)
            {
                return false;
            }

            status = false;

            if (nReadBytes == 4)
            {
                // The expected reply is 0x04, 'Q', 'T', 'Y' (0x59), the same as the 'Y' answer to
                // a file query.
                if (temp[0] == 0x04 && temp[1] == 0x51 && temp[2] == 0x54 && temp[3] == 0x59)
                    status = true;
            }

            if (status == true)
            {
                temp = new byte[128];
                // This read is outside the timeout catch, so a timeout here reaches the caller as
                // an exception. A block that arrives in several parts is read on until all 128
                // bytes are in.
                nReadBytes = 0;
                while (nReadBytes < temp.Length)
                    nReadBytes += _serialPort.Read(temp, nReadBytes, temp.Length - nReadBytes);

                if (nReadBytes == 128)
                {
                    // Only the first 128 bytes of s_ProductInfo are overwritten, and any later
                    // bytes keep their values.
                    System.Array.Copy(temp, s_ProductInfo, temp.Length);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
