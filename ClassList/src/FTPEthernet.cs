/*
 * Uploads a device's update files over FTP on a background thread, and also offers a plain TCP
 * link for byte-level exchange with the same unit. sendFTPfiles records the target address and
 * port, raises a downloading status and starts one of two workers chosen by
 * CommonConstants._FirmwareApplicationFlag: the three-file upload (update.ini, test.zip, then an
 * archive) or the two-file upload (update.ini, then an archive). Both workers report through the
 * percentage and status events and through CommonConstants.communicationStatus, and they check
 * CommonConstants._abortFlag before each file and each 4096-byte block. The TCP side is used in
 * the order connect, then SendData and ReadData, then Close; connect waits on the static
 * TCPConnectedFlag that ConnectTCP sets from its own thread. Static flags such as
 * FTPAbortProbelmFlag and FTPCompletedFlag are shared by every instance and keep their values
 * between uploads.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Diagnostics;

namespace ClassList
{
    public class FTPEthernet
    {
        /// <summary>
        /// delegete to track pc setup status
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        /// <summary>
        /// Raised from the upload thread with a whole-number percentage; every raise is guarded by
        /// a null check, so subscribing is optional.
        /// </summary>
        public event DownloadPercentage _deviceDownloadEthernetPercentage;

        /// <summary>
        /// delegete to track pc setup status
        /// </summary>
        public delegate void DownloadStatusForQT(int pMessage);
        /// <summary>
        /// Carries a DownloadingStatusMessagesForQT value converted to int. It is raised without a
        /// null check in sendFTPfiles, both upload workers, connect and SendData, so a handler must
        /// be attached before any of them runs.
        /// </summary>
        public event DownloadStatusForQT _deviceDownloadEthernetStatus;

        /// <summary>
        /// Retry counter for failures that happen before an FTP request stream is open: each such
        /// failure increments it and restarts the upload until it reaches 2, and opening a request
        /// stream sets it straight to 2. It is static and this class never lowers it, so once it is
        /// 2 any failure caught outside the block loop ends the upload with an aborted status.
        /// </summary>
        public static int FTPAbortProbelmFlag = 0;
        /// <summary>
        /// connect and SendData return these codes.
        /// </summary>
        const int    SUCCESS                = 0;
        const int FAILURE                   = -1;
        /// <summary>
        /// The FTP port of the unit's server (the port the callers hand to sendFTPfiles).
        /// </summary>
        const int FTPPORTNUMBER             = 2121;
        /// <summary>
        /// Set true once the last file of either upload has been sent; this class never clears it.
        /// </summary>
        public static bool FTPCompletedFlag = false;

        const string _FTPUserName           = "FTPUser";
        const string _FTPpassword           = "<FTP_PASSWORD>";
        /// <summary>
        /// Polled by the three-file upload before its archive, which checks it up to ten times at
        /// one-second intervals.
        /// </summary>
        public static bool _zipCreationFlag = false;
        public static bool _uploadOpenQTproduct = false;

        private string _strIPAddress;
        public string _deviceProductName;
        public string _deviceNameUpload;

        /// <summary>
        /// TCP connection state used only by ConnectTCP, SendData, ReadData and Close; netstream
        /// stays null until a connection succeeds.
        /// </summary>
        private TcpClient client = null;
        private int _intTCPPortNumber;
        private int _intFTPPortNumber;
        private NetworkStream netstream = null;
        /// <summary>
        /// One-byte buffer reused by every ReadData call, so each call returns the same array.
        /// </summary>
        private byte[] readBuffer = new byte[1];
        /// <summary>
        /// Holds the latest upload thread; a restart after a failure replaces it with a new thread.
        /// </summary>
        private Thread _FTPEthernetThread;

        public string DeviceProductName
        {
            get { return _deviceProductName; }
            set { _deviceProductName = value; }
        }

        public string DeviceNameUpload
        {
            get { return _deviceNameUpload; }
            set { _deviceNameUpload = value; }
        }

        public string IPAddressTCPFTP
        {
            get { return _strIPAddress; }
            set { _strIPAddress = value; }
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

        /// <summary>
        /// TCP-only constructor: the FTP port stays 0 until sendFTPfiles sets it.
        /// </summary>
        public FTPEthernet(string strIPAddress, int intPortNumber)
        {
            this._strIPAddress      = strIPAddress;
            this._intTCPPortNumber  = intPortNumber;
        }

        public FTPEthernet(string strIPAddress, int intTCPPortNumber, int intFTPPortNumber)
        {
            this._intFTPPortNumber  = intFTPPortNumber;
            // constructors
            this._strIPAddress      = strIPAddress;
            this._intTCPPortNumber  = intTCPPortNumber;
        }

        /// <summary>
        /// Set by ConnectTCP on its own thread and polled by connect; because it is static, all
        /// instances share it.
        /// </summary>
        public static bool TCPConnectedFlag = false;

        /// <summary>
        /// Starts the upload on a new thread and returns true right away. The result of the upload
        /// is reported only through the events. The files go to the FTP server at strIPAddress,
        /// port intPortNumber.
        /// </summary>
        public bool sendFTPfiles(string strIPAddress, int intPortNumber)
        {
            IPAddressTCPFTP = strIPAddress;
            FTPPortNumber = intPortNumber;
            // Sets communicationStatus to 1 before the worker starts; the workers later overwrite
            // it with a Communication_Errors value when they finish or fail.
            CommonConstants.communicationStatus = 1;
            // The flag picks the worker: true runs the three-file upload, false the two-file one.
            // The same choice is made again on each restart after a failure.
            if(CommonConstants._FirmwareApplicationFlag)
            {
                _deviceDownloadEthernetStatus( Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));

                this._FTPEthernetThread = new Thread(new ThreadStart(sendApplicationFTPFileForProject));
                this._FTPEthernetThread.Priority = ThreadPriority.Highest;
                // Pauses 100 ms on the caller's thread before starting the worker. The worker is a
                // foreground thread, so it keeps the process alive until it ends.
                Thread.Sleep(100);
                this._FTPEthernetThread.Start();
            }
            else
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));

                this._FTPEthernetThread = new Thread(new ThreadStart(sendApplicationFTPFileForProject1));
                this._FTPEthernetThread.Priority = ThreadPriority.Highest;
                Thread.Sleep(100);
                this._FTPEthernetThread.Start();
            }
            return true;
        }

        /// <summary>
        /// Sends update.ini, test.zip and then an archive in three passes, each as one STOR request
        /// streamed in 4096-byte blocks. Progress covers only the last two passes: test.zip maps to
        /// 0–50 percent and the archive to 50–100. A failure before a request stream opens restarts
        /// the whole upload through sendFTPfiles; a failure after it opens ends with an aborted
        /// status. After the last file it reports completion and, when resetUnit is set, waits
        /// thirty seconds around setting resetUnitQTEthDwnl to 1.
        /// </summary>
        private void sendApplicationFTPFileForProject()
        {
            LogWriter.WriteLog("Start Sending");
            String fileName         = "";
            String filename2        = "";
            String fileFTPName      = "";
            String networkPath      = IPAddressTCPFTP + ":" + FTPPortNumber;

            for (int filecnt = 0; filecnt < 3; filecnt++)
            {
                // Checked before each of the three files; an abort here skips the remaining files
                // and the reset step.
                if(CommonConstants._abortFlag)
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    return;
                }
                // If _zipCreationFlag is still false after ten one-second polls, the archive is
                // sent anyway.
                if (filecnt == 2)
                {
                    // update.ini wait until project.tar.bz2 created.
                    for (int i = 0; i < 10; i++)
                    {
                        if (_zipCreationFlag)
                            break;
                        Thread.Sleep(1000);
                    }
                }
                // Each pass chooses the local file from the product name and two flags. resetUnit
                // switches to the resetdevice copy under the install location, and
                // _FirmwareApplicationFlag switches between the install location and the product
                // folder under ApplicationPath.
                if(filecnt == 0)
                {
                    if(CommonConstants._FirmwareApplicationFlag == false)
                    {
                        string qtPath   = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                        fileFTPName     = "update.ini";
                        if (CommonConstants.resetUnit)
                        {
                            qtPath      += "\\resetdevice\\app\\";
                            string prodName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                            qtPath += @prodName;
                        }
                        filename2 = qtPath + @"\" + fileFTPName;
                    }                        
                    else
                    {
                        fileFTPName = "update.ini";
                        filename2   = CommonConstants.ApplicationPath + @"\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + @"\update.ini";
                        // update.ini
                        if (CommonConstants.resetUnit)
                        {
                            string qtPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            qtPath += "\\resetdevice\\project\\";
                            string prodName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                            qtPath += @prodName;
                            filename2 = qtPath + @"\" + fileFTPName;
                        }
                    }
                }
                // project.tar.bz2
                if (filecnt == 2)
                {
                    if(CommonConstants._FirmwareApplicationFlag == true)
                    {
                        // Project.tar.bz2 comes from the product folder under ApplicationPath, or
                        // from resetdevice\project\<product> under the install location when
                        // resetUnit is set.
                        fileFTPName = "Project.tar.bz2";
                        filename2 = CommonConstants.ApplicationPath + @"\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + @"\Project.tar.bz2";
                        if (CommonConstants.resetUnit)
                        {
                            string qtPath   = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            qtPath          += "\\resetdevice\\project\\";
                            string prodName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                            qtPath += @prodName;
                            filename2 = qtPath + @"\" + fileFTPName;
                        }
                    }    
                    else
                    {
                        string qtPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                        // App.tar.bz2 is read from the install location itself, unless resetUnit
                        // adds resetdevice\app\<product>.
                        fileFTPName = "App.tar.bz2";
                        if(CommonConstants.resetUnit)
                        {
                            qtPath += "\\resetdevice\\app\\";
                            string prodName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                            qtPath += @prodName;
                        }
                        filename2 = qtPath + @"\" + fileFTPName;
                    }
                }
                // test.zip
                if (filecnt == 1)
                {
                    // test.zip is always taken from the install location, under
                    // resetdevice\project\<product> when resetUnit is set.
                    string qtPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                    fileFTPName = "test.zip";
                    if (CommonConstants.resetUnit)
                    {
                        qtPath += "\\resetdevice\\project\\";
                        string prodName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                        qtPath += @prodName;
                    }
                    filename2 = qtPath + @"\" + fileFTPName;
                }
                try
                {
                    // create FTP network Path
                    
                    FtpWebRequest ftpReq = WebRequest.Create(new Uri(string.Format("ftp://{0}/{1}", networkPath, fileFTPName))) as FtpWebRequest;
                    // STOR in binary mode with passive data connections. The five-second Timeout
                    // limits the wait for the request stream.
                    ftpReq.Method       = "STOR";
                    ftpReq.UseBinary    = true;
                    ftpReq.UsePassive   = true;
                    ftpReq.KeepAlive    = true;
                    ftpReq.Credentials  = new NetworkCredential(_FTPUserName, _FTPpassword);
                    // A shared connection group together with KeepAlive lets the successive
                    // requests reuse a control connection to the unit.
                    ftpReq.ConnectionGroupName = "group";
                     ftpReq.Timeout      = 5000; 
                    
                    // write the file to FTP Stream
                    int buffLen = 4096;
                    Int64 total = 0;
                    byte[] buffer = new byte[buffLen];

                    // Opening the request stream contacts the server; an exception here reaches
                    // the outer handler while the retry counter is still below 2, so it leads to a
                    // restart.
                    using (Stream reqStream = ftpReq.GetRequestStream())
                    {
                        // Each block write may wait at most five seconds before throwing, and the
                        // inner catch turns that into an aborted status.
                        reqStream.WriteTimeout = 5000;

                        // From this point on, any failure in this pass is no longer retried.
                        FTPAbortProbelmFlag = 2;

                        using (FileStream fs = File.OpenRead(filename2))
                        {
                            int readcnt     = fs.Read(buffer, 0, buffLen);
                            // An empty file never enters the loop, so filelen is never a zero
                            // divisor below.
                            Int64 filelen   = (new FileInfo(filename2)).Length;
                            int startPos    = 0;

                            // startPos is reset for each file and remembers the last percentage
                            // sent, so the event fires only when the whole-number value rises.
                            while (readcnt > 0)
                            {
                                try
                                {
                                    // Abort is checked before every block; returning here leaves
                                    // the remaining files unsent.
                                    if (CommonConstants._abortFlag)
                                    {
                                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                        fs.Flush();
                                        fs.Dispose();
                                        fs.Close();
                                        return ;
                                    }

                                    // The block is written before progress is computed, so each
                                    // report counts only bytes already handed to the request
                                    // stream.
                                    reqStream.Write(buffer, 0, readcnt);
                                    total += readcnt;
                                    // The decimal division keeps the fraction before scaling.
                                    // Worked example: 2048 of 4096 bytes gives 25, and in the
                                    // archive pass 50 is added, giving 75.
                                    int progress_pc = (int)((decimal)total / (decimal)filelen * 50);
                                    if (filecnt == 2)
                                    {
                                        progress_pc += 50;
                                    }
                                    // Pass 0 (update.ini) reports no percentage.
                                    if (filecnt == 1 || filecnt == 2)
                                    {
                                        if (startPos < progress_pc)
                                        {
                                            // Send current pc download percentage to ModelPCSetup
                                            if (_deviceDownloadEthernetPercentage != null)
                                                _deviceDownloadEthernetPercentage(progress_pc);
                                            startPos = progress_pc;
                                        }
                                    }
                                    readcnt = fs.Read(buffer, 0, buffLen);
                                }
                                catch (Exception tEe)
                                {
                                    // A read or write failure inside the loop is not retried: the
                                    // pass logs it, marks ERROR_GENERAL, raises aborted and stops.
                                    LogWriter.WriteLogForUpload(" Inside FTP Exception : " + tEe.StackTrace);
                                    CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_GENERAL;
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    fs.Flush();
                                    fs.Dispose();
                                    fs.Close();
                                    return ;
                                }
                            }
                        }
                    }
                }
                catch(Exception fe)
                {
                    // to eleminate abort phenomenon
                    if (FTPAbortProbelmFlag != 2)
                    {
                        // Restarts from the first file on a new thread through sendFTPfiles, and
                        // this thread then returns.
                        CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_GENERAL;
                        LogWriter.WriteLogForUpload(" Inside FTP Exception : " + fe.StackTrace);
                        filecnt = 0;
                        FTPAbortProbelmFlag++;
                        sendFTPfiles(this.IPAddressTCPFTP, FTPPortNumber);
                        return;
                    }
                    else
                    {
                        // Reached once the request stream had been opened, for example when
                        // opening the local file fails.
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                        return;
                    }
                }
                // Completion is reported only after the third file; the 100 percent event follows
                // the last block-level report.
                if (filecnt == 2)
                {
                    CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_NONE;
                    // Done...
                    if (_deviceDownloadEthernetPercentage != null)
                        _deviceDownloadEthernetPercentage(100);
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                    FTPCompletedFlag = true;
                }
            }
            // QT Reset
            if (CommonConstants.resetUnit)
            {
                // Reached only when all three files went out without an abort or error. The status
                // is raised twice around a 30-second pause on this thread, and resetUnitQTEthDwnl
                // is set to 1 between the two.
                CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_RECEIVING;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
                Thread.Sleep(30000);
                CommonConstants.resetUnitQTEthDwnl = 1;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
            }
            // Replaces the ERROR_RECEIVING value set for the reset step.
            CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_NONE;
            LogWriter.WriteLog("Send End ");
        }

        /// <summary>
        /// Two-pass upload: update.ini, then Project.tar.bz2 or App.tar.bz2, with 0–100 percent
        /// progress reported only for the archive. Failures are restarted or aborted by the same
        /// counter rule as the three-file upload. Completion is reported inside the try right after
        /// the archive, with a 300 ms pause and no reset wait.
        /// </summary>
        private void sendApplicationFTPFileForProject1()
        {
            LogWriter.WriteLog("Start Sending");
            String fileName         = "";
            String filename2        = "";
            String fileFTPName      = "";
            String networkPath      = IPAddressTCPFTP + ":" + FTPPortNumber;

            for (int filecnt = 0; filecnt < 2; filecnt++)
            {
                if(CommonConstants._abortFlag)
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    return;
                }
                if(filecnt == 0)
                {
                    // Without the firmware flag both files come from <install>\<product>, or from
                    // <install>\resetdevice\app\<product> when resetUnit is set; with the flag
                    // they come from <ApplicationPath>\<product>.
                    if(CommonConstants._FirmwareApplicationFlag == false)
                    {
                        String productNameForQt = "";
                        productNameForQt        = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                        string qtPath           = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                        if (CommonConstants.resetUnit)
                            qtPath              += "\\resetdevice\\app";
                        fileFTPName             = "update.ini";
                        filename2               = qtPath + @"\" + productNameForQt + @"\" + fileFTPName;
                    }
                    else
                    {
                        fileFTPName     = "update.ini";
                        filename2       = CommonConstants.ApplicationPath + @"\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + @"\update.ini";
                    }
                }
                if(filecnt == 1)
                {
                    if(CommonConstants._FirmwareApplicationFlag == true)
                    {
                        fileFTPName = "Project.tar.bz2";
                        filename2   = CommonConstants.ApplicationPath + @"\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + @"\Project.tar.bz2";
                    }
                    else
                    {
                        String productNameForQt         = "";
                        productNameForQt                = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);
                        string qtPath                   = CommonConstants.INSTALLED_FLEXISOFT_LOCATION; 
                        fileFTPName                     = "App.tar.bz2";
                        if (CommonConstants.resetUnit)
                            qtPath += "\\resetdevice\\app";
                        filename2 = qtPath + @"\" + productNameForQt + @"\" + fileFTPName;
                    }
                }
                try
                {
                    FtpWebRequest ftpReq = WebRequest.Create(new Uri(string.Format("ftp://{0}/{1}", networkPath, fileFTPName))) as FtpWebRequest;
                    ftpReq.Method       = "STOR";
                    ftpReq.UseBinary    = true;
                    ftpReq.UsePassive   = true;
                    ftpReq.KeepAlive    = true;
                    ftpReq.Credentials  = new NetworkCredential(_FTPUserName, _FTPpassword);
                    ftpReq.ConnectionGroupName = "group";
                    ftpReq.Timeout      = 5000; 
                    
                    // write the file to FTP Stream
                    int buffLen = 4096;
                    Int64 total = 0;
                    byte[] buffer = new byte[buffLen];

                    using(Stream reqStream = ftpReq.GetRequestStream())
                    {
                        reqStream.WriteTimeout = 5000;

                        // As in the three-file upload, failures from here on end the upload
                        // instead of restarting it.
                        FTPAbortProbelmFlag = 2;
                        
                        using(FileStream fs = File.OpenRead(filename2))
                        {
                            int readcnt     = fs.Read(buffer, 0, buffLen);
                            Int64 filelen   = (new FileInfo(filename2)).Length;
                            int startPos    = 0;

                            while(readcnt > 0)
                            {
                                try
                                {
                                    if(CommonConstants._abortFlag)
                                    {
                                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                        fs.Flush();
                                        CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_GENERAL;
                                        fs.Dispose();
                                        fs.Close();
                                        return ;
                                    }

                                    reqStream.Write(buffer, 0, readcnt);
                                    total += readcnt;
                                    // Example: 1024 of 4096 bytes gives 25 percent. Only the
                                    // archive pass raises the event, so update.ini adds nothing to
                                    // the bar.
                                    int progress_pc = (int)((decimal)total / (decimal)filelen * 100);
                                    if (filecnt == 1)
                                    {
                                        if (startPos < progress_pc)
                                        {
                                            // Send current pc download percentage 
                                            if (_deviceDownloadEthernetPercentage != null)
                                                _deviceDownloadEthernetPercentage(progress_pc);
                                            startPos = progress_pc;
                                        }
                                    }
                                    readcnt = fs.Read(buffer, 0, buffLen);
                                }
                                catch(Exception vFe)
                                {
                                    CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_GENERAL;
                                    new LogWriter("Application sub exception  : " + vFe.StackTrace + " Message : " + vFe.ToString());
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    fs.Flush();
                                    fs.Dispose();
                                    fs.Close();
                                    return ;
                                }
                            }
                        }
                    }
                    // Because this block is inside the try, an exception thrown by a subscriber
                    // here is handled by the outer catch like a transfer failure.
                    if(filecnt == 1)
                    {
                        // Done...
                        if (_deviceDownloadEthernetPercentage != null)
                            _deviceDownloadEthernetPercentage(100);
                        Thread.Sleep(300);
                        CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_NONE;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                            
                        new LogWriter("Done sent....");
                        FTPCompletedFlag = true;
                    }
                }
                catch(Exception fe)
                {
                    // to eleminate abort phenomenon
                    if (FTPAbortProbelmFlag != 2)
                    {
                        filecnt = 0;
                        LogWriter.WriteLogForUpload(" Inside FTP Exception : " + fe.StackTrace);
                        CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_GENERAL;
                        FTPAbortProbelmFlag++;
                        // Restarts both files on a new thread. When the counter starts at 0, its
                        // increments allow at most two such restarts.
                        sendFTPfiles(this.IPAddressTCPFTP, FTPPortNumber);
                        return;
                    }
                    else
                    {
                        new LogWriter(" Application main exception  : " + fe.StackTrace + " Message : " + fe.ToString());
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                        return;
                    }
                }
            }
            CommonConstants.communicationStatus = (int)Communication_Errors.ERROR_NONE;
            LogWriter.WriteLog("End Send");
        }

        /// <summary>
        /// Runs on the thread started by connect and clears the flag before trying. IPAddress.Parse
        /// accepts only a literal address, so a host name fails like a refused connection: the
        /// exception is logged and TCPConnectedFlag stays false.
        /// </summary>
        private void ConnectTCP()
        {
            try
            {
                TCPConnectedFlag = false;
                client          = new TcpClient();
                client.Connect(IPAddress.Parse(IPAddressTCPFTP), this.TCPPortNumber);
                netstream       = client.GetStream();
                TCPConnectedFlag = true;
                // The 2500 ms limits make SendData and ReadData fail instead of blocking
                // indefinitely.
                netstream.WriteTimeout = 2500;
                netstream.ReadTimeout = 2500;
                LogWriter.WriteLogForUpload(" Connected TCP");
            }
            catch(Exception)
            {
                LogWriter.WriteLogForUpload("Exception ConnectTCP : No Issue");
            }
        }

        /// <summary>
        /// Returns SUCCESS (0) once the background thread reports a connection. It checks after 300
        /// ms and then every 500 ms, twelve checks in all, and returns FAILURE (-1) after about 6.3
        /// seconds. The connect thread is not stopped on failure and may still finish and set the
        /// flag later.
        /// </summary>
        public int connect()
        {
            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
            Thread t1 = new Thread(new ThreadStart(ConnectTCP)) { IsBackground = true, Priority = ThreadPriority.Highest };
            t1.Start();
            Thread.Sleep(300);
            for (int i = 0; i < 12; i++)
            {
                if (TCPConnectedFlag)
                {
                    return SUCCESS;
                }
                Thread.Sleep(500);
            }
            return FAILURE;
        }

        /// <summary>
        /// Returns SUCCESS after an abort without writing anything. It returns FAILURE when the
        /// write throws, including when no connection was made and netstream is null, or when the
        /// 2500 ms write timeout expires.
        /// </summary>
        public int SendData(Byte[] btData)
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
        /// Reads at most one byte into the shared one-byte buffer and returns that array. A failure
        /// such as the 2500 ms read timeout stores 0, while a read that returns no bytes leaves the
        /// previous byte in place.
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
        /// Closes the stream, then the client if it is still connected. Calling this before a
        /// successful connect throws on the null stream, and that exception is only logged.
        /// </summary>
        public void Close()
        {
            try
            {
                LogWriter.WriteLogForUpload(" Close TCP");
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
                if (client.Connected)
                {
                    client.Close();
                }
            }
            catch(Exception tEe)
            {
                new LogWriter(" Close FTP exception  : " + tEe.StackTrace + " Message : " + tEe.ToString());
            }
        }
    }
}
