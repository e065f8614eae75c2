/*
 * This class contains all the functions related to download firmware application and project via Ethernet Port. It has some methods
 * related to communication also.
 */


using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// Sends update packages to a device over TCP and fetches application, logic, logged-data and
    /// historical-alarm files back, reporting progress and status through two events. connect runs
    /// ConnectTCP on a background thread and polls the static TCPConnectedFlag. The client and
    /// netstream that ConnectTCP fills are shared by every read and write, and Close releases them.
    /// Downloads run on a worker started by TCPEthernetDownload: each file is sent as a length and
    /// then its bytes, with a 0xDD reply awaited between files. Uploads run on a worker started by
    /// USBUpload: each file is queried, received and followed by Close, so Open must come before
    /// the next query.
    /// </summary>
    public class TCPEthernetQT
    {
        #region Fields

        /// <summary>
        /// Raised with a value from 0 to 100. Every raise first checks for a subscriber. The value
        /// 100 is raised only once the device confirms a transfer or a file is fully received,
        /// never from inside a download's sending loop.
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        public event DownloadPercentage _deviceDownloadEthernetPercentage;
        /// <summary>
        /// Carries an integer taken from a DownloadingStatusMessagesForQT member. It is raised
        /// without a null check everywhere in this class, so a handler must be attached before any
        /// transfer, connect(true), failed Open or password step can report; otherwise the raise
        /// throws NullReferenceException.
        /// </summary>
        public delegate void DownloadStatusForQT(int pMessage);
        public event DownloadStatusForQT _deviceDownloadEthernetStatus;
        /// <summary>
        /// Result codes returned by connect and SendData, and compared by
        /// CheckDeviceFileStatusOnDevice and StartEthernetPasswordUpload.
        /// </summary>
        private const int SUCCESS = 0;
        private const int FAILURE = -1;
        /// <summary>
        /// Selects the branch of StatrtUSBUpload's switch. Set it through UploadDataInformation
        /// before calling USBUpload, because the worker reads it only when it reaches the switch.
        /// </summary>
        private int _uploadDatainfo;
        /// <summary>
        /// Hold the download and upload worker threads. They are assigned and started but never
        /// joined, so callers learn the outcome from the status event and
        /// CommonConstants.communicationStatus.
        /// </summary>
        private System.Threading.Thread _USBThread;
        private System.Threading.Thread _USBUploadThread;
        private String _strIPAddress;

        public static string _uploadFileName = "";

        public int UploadDataInformation
        {
            get { return _uploadDatainfo; }
            set { _uploadDatainfo = value; }
        }

        public static String VID = "1B31";
        public static String PID = "0001";
        /// <summary>
        /// Static, so one value is shared by every instance. ConnectTCP clears it before connecting
        /// and sets it once a stream exists, and connect polls it to decide success.
        /// </summary>
        public static bool TCPConnectedFlag = false;
        #endregion Fields

        String COMPort = "";
        byte[] buffer = new byte[1];
        /// <summary>
        /// Both arrays are replaced with fresh ones on each ReadDataForUpload or
        /// ReadPasswordForUpload call, so an array returned earlier keeps its contents.
        /// ReadByteForUpload reads into element 0 of whichever password array is current.
        /// </summary>
        byte[] bufferUpload = new byte[4];
        byte[] bufferUploadPassword = new byte[8];

        /// <summary>
        /// Tell the next UPLOAD_LOG_DATA_INFO call of uploadApplication which database file to
        /// write. uploadApplication tests them in the order .db, .db-wal, .db-shm and clears the
        /// one it used, so StatrtUSBUpload sets exactly one before each call.
        /// </summary>
        bool blDBFile = false;
        bool blDBShmFile = false;
        bool blDBWalFile = false;
        /// <summary>
        /// Counts log-database files selected for upload since the last conversion.
        /// uploadApplication starts the CSV conversion only when this reaches 3 and all three files
        /// are present, then resets it to 0.
        /// </summary>
        int count = 0;

        /// <summary>
        /// Counts exceptions caught by Open. It is only ever incremented, so the limit of five
        /// attempts applies across all Open calls made on this instance.
        /// </summary>
        public int _openCount = 0;
        /// <summary>
        /// Filled by ConnectTCP and used by every send and receive method; each reconnect replaces
        /// both. netstream stays null until a connection succeeds, which is why TCPEthernetDownload
        /// checks it first.
        /// </summary>
        TcpClient client = null;
        NetworkStream netstream = null;
        /// <summary>
        /// Single byte reused by ReadData; the same array is returned on every call.
        /// </summary>
        byte[] readBuffer = new byte[1];

        private int _intTCPPortNumber;

        private int _intFTPPortNumber;

        /// <summary>
        /// Leaves the FTP port at 0; the code in this class uses only the TCP port.
        /// </summary>
        public TCPEthernetQT(String strIPAddress, int intPortNumber)
        {
            _strIPAddress = strIPAddress;
            _intTCPPortNumber = intPortNumber;
        }

        /// <summary>
        /// Stores all three connection settings. No connection is made until connect or Open runs.
        /// </summary>
        public TCPEthernetQT(String strIPAddress, int intTCPPortNumber, int intFTPPortNumber)
        {
            _intFTPPortNumber = intFTPPortNumber;
            _strIPAddress = strIPAddress;
            _intTCPPortNumber = intTCPPortNumber;
        }
        #region Properties

        /// <summary>
        /// ConnectTCP reads the address and the TCP port each time it runs, so a change here takes
        /// effect on the next connect or Open, not on a stream already open.
        /// </summary>
        public int TCPPortNumber
        {
            get
            {
                return _intTCPPortNumber;
            }
            set
            {
                _intTCPPortNumber = value;
            }
        }
        public int FTPPortNumber
        {
            get
            {
                return _intFTPPortNumber;
            }
            set
            {
                _intFTPPortNumber = value;
            }
        }
        /// <summary>
        /// Must be text that IPAddress.Parse accepts. Otherwise ConnectTCP logs and swallows the
        /// exception, and connect reports FAILURE only after its polling time runs out.
        /// </summary>
        public String IPAddressTCPFTP
        {
            get
            {
                return _strIPAddress;
            }
            set
            {
                _strIPAddress = value;
            }
        }
        #endregion Properties

        #region Download Function 
        /// <summary>
        /// This function is responsible for downloading firmware/application via Ethernet port.
        /// </summary>
        /// <returns> Returns True or False for download status </returns>
        public bool TCPEthernetDownload()
        {
            // No connection: Open has reported the time-out and there is no stream to send on.
            if (netstream == null)
                return false;

            // Marks communication as running before anything starts. The worker threads set
            // success or failure later, so this method's true result only means a worker was
            // launched.
            CommonConstants.communicationStatus = CommonConstants.COMM_RUNNING;
            // An abort requested before the transfer starts reports aborted, closes the link and
            // launches no worker.
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
                return false;
            }

            // With the flag set, StartDownloadUSBApplication sends three files: update.ini,
            // test.zip and the project or app archive. Otherwise StartDownloadUSBFirmWare sends
            // two files. Both run on a highest-priority thread started after a 100 ms pause.
            if (CommonConstants._FirmwareApplicationFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
                this._USBThread = new System.Threading.Thread(StartDownloadUSBApplication);
                this._USBThread.Priority = System.Threading.ThreadPriority.Highest;
                Thread.Sleep(100);
                this._USBThread.Start();
                new LogWriter(" started sending Application");
            }
            else
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
                this._USBThread = new System.Threading.Thread(StartDownloadUSBFirmWare);
                this._USBThread.Priority = System.Threading.ThreadPriority.Highest;
                Thread.Sleep(100);
                this._USBThread.Start();
                new LogWriter(" started sending Runtime");
            }
            return true;
        }
        /// <summary>
        /// Using the method downloading the QT 3000 runtime( firmware)
        /// </summary>
        public void StartDownloadUSBFirmWare()
        {
            
            // Sends two files as pass 0 and pass 1 of one loop. Pass 0 writes the length of
            // update.ini and then its bytes, with no handshake. Pass 1 waits for a one-byte reply,
            // and only 0xDD lets it send the archive's length and bytes. A final reply byte after
            // both files decides the reported result, and every exit closes the connection.
            FileInfo f;
            string strFileName = "";
            string strUpdateFileName = "";
            // Holds the byte form that CommonConstants.RawSerialize gives the file length; it is
            // written unchanged ahead of each file's data.
            byte[] bufferFileLength = new byte[8];
            byte[] iRetBuf = new byte[1];
            float iDownloadPercentage = 0;
            try
            {
                for (int uiFileSelected = 0; uiFileSelected < 2; uiFileSelected++)
                {

                    // Abort is checked at the start of each pass and again before every 4 KB
                    // chunk.
                    if (CommonConstants._abortFlag)
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                        new LogWriter("CommunicationAborted. _abortFlag true");
                        Close();
                        return;
                    }

                    if (uiFileSelected==0)
                    {
                        // With the flag clear, update.ini comes from the product folder under the
                        // install location. resetUnit switches to resetdevice\app and names the
                        // folder from CommonConstants.productID instead of
                        // ProductDataInfo.iProductID.
                        if (CommonConstants._FirmwareApplicationFlag != true)
                        {
                            string strProductFileName = "";
                            strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);

                            string strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            strUpdateFileName = "update.ini";
                            strFileName = strApplicationPath + "\\" + strProductFileName + "\\" + strUpdateFileName;
                            

                            if (CommonConstants.resetUnit)
                            {
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\app\";
                                strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                            }
                        }
                        else
                        {
                            strUpdateFileName = "update.ini";
                            // With the flag set, update.ini comes from ApplicationPath. In the
                            // reset case EditINIFile rewrites that file before the FileInfo below
                            // measures it, so the length sent matches the edited content; swapping
                            // those two steps would announce the old size.
                            strFileName = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\update.ini";
                            if (CommonConstants.resetUnit)
                            {
                                string strApplicationPath;
                                string strProductFileName;
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\project\";
                                strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                                EditINIFile(strFileName);
                            }
                        }
                        // A missing file makes FileInfo.Length throw FileNotFoundException. The
                        // outer catch turns this into failure status, an aborted report and Close.
                        f = new FileInfo(strFileName);
                        bufferFileLength = CommonConstants.RawSerialize(f.Length);
                        // Pass 0 writes its length with no reply expected first; the device's
                        // first reply is read at the start of pass 1.
                        netstream.Write(bufferFileLength, 0, bufferFileLength.Length);
                    }

                    if (uiFileSelected == 1)
                    {
                        new LogWriter("Project.tar.bz2 or App.tar.bz2 file sending starts.");
                        // The archive is Project.tar.bz2 from ApplicationPath when the flag is
                        // set, and App.tar.bz2 from the install location otherwise. resetUnit
                        // redirects either one under resetdevice.
                        if (CommonConstants._FirmwareApplicationFlag)
                        {
                            strUpdateFileName = "Project.tar.bz2";
                            strFileName = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\Project.tar.bz2";
                            if (CommonConstants.resetUnit)
                            {
                                string strApplicationPath;
                                string strProductFileName;
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\project\";
                                strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                            }
                        }
                        else
                        {
                            string strProductFileName = "";
                            strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID);

                            string strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            strUpdateFileName = "App.tar.bz2";
                            strFileName = strApplicationPath + "\\" + strProductFileName + "\\" + strUpdateFileName;
                            if (CommonConstants.resetUnit)
                            {
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\app\";
                                strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                            }
                        }
                        f = new FileInfo(strFileName);
                        bufferFileLength = CommonConstants.RawSerialize(f.Length);

                        // Cleared first so that a read returning zero bytes leaves 0x00 and falls
                        // into the abort branch. A read timeout throws instead and reaches the
                        // outer catch.
                        iRetBuf[0] = 0x00;
                        netstream.Read(iRetBuf, 0, iRetBuf.Length);

                        // 0xDD is the go-ahead for the archive's length. 0xDE or any other byte
                        // reports aborted and ends the transfer with nothing more sent.
                        if (iRetBuf[0] == 0xDD)
                        {
                            new LogWriter("1st response 221");
                            netstream.Write(bufferFileLength, 0, bufferFileLength.Length);
                        }
                        else if (iRetBuf[0] == 0xDE)
                        {
                            new LogWriter("1st response 222");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                        else
                        {
                            new LogWriter("1st response is different.");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                    }
                    // These locals hide the one-byte buffer field. The running total restarts at
                    // zero for each pass, so progress rises from 0 for update.ini and again for
                    // the archive.
                    int buffer_size = 4 * 1024;
                    long total_received = 0;
                    byte[] buffer = new byte[buffer_size];


                    // The file is read in 4 KB chunks until Read returns 0, so an empty file sends
                    // nothing after its length.
                    using (FileStream reader = File.OpenRead(strFileName))
                    {
                        new LogWriter("Start sending File No :" + uiFileSelected);
                        int read = reader.Read(buffer, 0, buffer_size);
                        long total_length = new FileInfo(strFileName).Length;

                        while (read > 0)
                        {
                            try
                            {
                                // An abort between chunks stops mid-file: the device has the
                                // length but only part of the bytes, and the connection is closed
                                // with no end marker.
                                if (CommonConstants._abortFlag)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                    Close();
                                    reader.Flush();
                                    reader.Dispose();
                                    reader.Close();
                                    return;
                                }

                                netstream.Write(buffer, 0, read);
                                total_received += read;
                                // Percentage of this file sent, truncated by the int cast. For a
                                // 10,000-byte file the chunks give 4096 → 40, 8192 → 81 and 10000
                                // → 100. The check below holds back the last value, so 100 is
                                // raised only after the device's final 0xDD.
                                int iPercentage = (int)((decimal)total_received / (decimal)total_length * 100);
                                if (iPercentage < 100)
                                {
                                    if (_deviceDownloadEthernetPercentage != null)
                                        _deviceDownloadEthernetPercentage(iPercentage);
                                }

                                read = reader.Read(buffer, 0, buffer_size);

                            }
                            catch (Exception ex)
                            {
                                // A write failure, such as the 2.5 s write timeout set by
                                // ConnectTCP, marks failure, reports aborted, and closes both the
                                // link and the file.
                                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                                new LogWriter("USBSerialQT StartDownloadUSBFirmWare while loop exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                Close();
                                reader.Flush();
                                reader.Dispose();
                                reader.Close();
                                return;
                            }
                        }
                    }
                    new LogWriter("Done File No :" + uiFileSelected);
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the chunk loop, such as a missing file or the pass 1
                // reply read timing out.
                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
                return;
            }
            new LogWriter("Done both file..");
            // Cleared so that a failed final read, which is only logged, leaves 0x00 and is
            // reported as a timeout rather than success.
            iRetBuf[0] = 0x00;
            try
            {
                netstream.Read(iRetBuf, 0, iRetBuf.Length);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
            }

            // Only this branch sets downloadSucess and COMM_SUCCESS. The 100 percent report comes
            // before the complete status.
            if (iRetBuf[0] == 0xDD)
            {
                new LogWriter("Runtime response 221 Completed.");
                CommonConstants.downloadSucess = true;
                CommonConstants.communicationStatus = CommonConstants.COMM_SUCCESS;
                if (_deviceDownloadEthernetPercentage != null)
                    _deviceDownloadEthernetPercentage((float)100);

                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
            }
            else if (iRetBuf[0] == 0xDE)
            {
                new LogWriter("Runtime response 222");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
            }
            else
            {
                new LogWriter("Runtime response is different.");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
            // Every outcome of the final reply ends with the connection closed.
            Close();
        }

        /// <summary>
        /// Using this method downloading the application to the Gx QT product
        /// </summary>
        public void StartDownloadUSBApplication()
        {
            // Sends three files in passes 0 to 2: first update.ini with no handshake, then
            // test.zip, then the project or app archive. Each of the last two is announced by its
            // length only after the device replies 0xDD. Pass 0 reports no progress, test.zip
            // fills 0 to 49 and the archive 50 to 99; 100 waits for the final reply. In reset mode
            // the method returns after a 30 s pause instead of reading that reply.
            LogWriter.WriteLogForUpload("Start 0%");
            FileInfo f;
            string strFileName = "";
            string strUpdateFileName = "";
            byte[] bufferFileLength = new byte[8];
            byte[] iRetBuf = new byte[1];
            // Reads use the configured response time-out, given in seconds and multiplied by 1000.
            // netstream must be non-null here, which TCPEthernetDownload checks before starting
            // this worker.
            netstream.ReadTimeout = CommonConstants.responseTimeOutDownloadQT * 1000;

            try
            {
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
                        // Unlike StartDownloadUSBFirmWare, the flag-clear path takes update.ini
                        // straight from the install location, with no product folder.
                        if (CommonConstants._FirmwareApplicationFlag != true)
                        {
                            string strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                            strUpdateFileName = "update.ini";
                            strFileName = strApplicationPath + "\\" + strUpdateFileName;
                        }
                        else
                        {
                            strUpdateFileName = "update.ini";
                            strFileName = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\update.ini";
                            // In reset mode the project-side update.ini is edited before its
                            // length is taken, so the announced length matches what is sent.
                            if (CommonConstants.resetUnit)
                            {
                                string strApplicationPath;
                                string strProductFileName;
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\project\";
                                strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                                EditINIFile(strFileName);
                            }
                        }
                        f = new FileInfo(strFileName);
                        bufferFileLength = CommonConstants.RawSerialize(f.Length);

                        netstream.Write(bufferFileLength, 0, bufferFileLength.Length);
                    }
                    if (i == 1)
                    {
                        new LogWriter("Zip file code started.");
                        if (i == 1)
                        {
                            string strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;

                            // test.zip is taken from the install location, or in reset mode from
                            // the product folder under resetdevice\project.
                            strUpdateFileName = "test.zip";
                            strFileName = strApplicationPath + "\\" + strUpdateFileName;
                            if (CommonConstants.resetUnit)
                            {
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\project\";
                                string strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                            }
                        }
                        // Outside reset mode, FTPEthernet._zipCreationFlag must already mark the
                        // zip as ready. The loop checks it up to 20 times, one second apart, so it
                        // waits about 20 s at most before giving up.
                        if (i == 1 && CommonConstants.resetUnit == false)
                        {
                            for (int iZipWaitCounter = 0; iZipWaitCounter < 20; iZipWaitCounter++)
                            {
                                if (FTPEthernet._zipCreationFlag == true)
                                {
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(1000);
                                }
                            }
                            // Giving up shows a message box on this worker thread, which blocks it
                            // until dismissed, and then closes the link. No status event is
                            // raised, and communicationStatus stays at running.
                            if (FTPEthernet._zipCreationFlag != true)
                            {
                                MessageBox.Show("zip file unsuccessful.");
                                Close();
                                return;
                            }
                        }
                        f = new FileInfo(strFileName);
                        bufferFileLength = CommonConstants.RawSerialize(f.Length);

                        iRetBuf[0] = 0x00;
                        // Reply to update.ini: 0xDD sends test.zip's length. 0xDE or any other
                        // byte, including the 0x00 left by an empty read, reports aborted and
                        // stops.
                        netstream.Read(iRetBuf, 0, iRetBuf.Length);

                        if (iRetBuf[0] == 0xDD)
                        {
                            new LogWriter("1st response 221");
                            netstream.Write(bufferFileLength, 0, bufferFileLength.Length);
                        }
                        else if (iRetBuf[0] == 0xDE)
                        {
                            new LogWriter("1st response 222");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                        else
                        {
                            new LogWriter("1st response is different.");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                    }
                    if (i == 2)
                    {
                        // The archive choice matches StartDownloadUSBFirmWare, except that with
                        // the flag clear App.tar.bz2 is taken from the install location without a
                        // product folder.
                        if (CommonConstants._FirmwareApplicationFlag)
                        {
                            strUpdateFileName = "Project.tar.bz2";
                            strFileName = CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.ProductDataInfo.iProductID) + "\\Project.tar.bz2";
                            if (CommonConstants.resetUnit)
                            {
                                string strApplicationPath;
                                string strProductFileName;
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\project\";
                                strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                            }
                        }
                        else
                        {
                            string strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;

                            strUpdateFileName = "App.tar.bz2";
                            strFileName = strApplicationPath + "\\" + strUpdateFileName;
                            if (CommonConstants.resetUnit)
                            {
                                strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + @"\resetdevice\app\";
                                string strProductFileName = CommonConstants.GetProductNameForUSBHostFileName(CommonConstants.productID);
                                strFileName = strApplicationPath + strProductFileName + "\\" + strUpdateFileName;
                            }
                        }
                        f = new FileInfo(strFileName);
                        bufferFileLength = CommonConstants.RawSerialize(f.Length);
                        // A 10 ms pause comes before the reply read for test.zip; a timeout there
                        // throws and ends in the outer catch.
                        Thread.Sleep(10);
                        iRetBuf[0] = 0x00;
                        netstream.Read(iRetBuf, 0, iRetBuf.Length);

                        if (iRetBuf[0] == 0xDD)
                        {
                            new LogWriter("2nd response 221");
                            netstream.Write(bufferFileLength, 0, bufferFileLength.Length);
                        }
                        else if (iRetBuf[0] == 0xDE)
                        {
                            new LogWriter("2nd response 222");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                        else
                        {
                            new LogWriter("2nd response is different.");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                    }

                    // Same 4 KB chunk loop as the firmware path, with the total restarting at zero
                    // for each file.
                    int buffer_size = 4 * 1024;
                    long total_received = 0;
                    byte[] buffer = new byte[buffer_size];

                    using (FileStream reader = File.OpenRead(strFileName))
                    {
                        int read = reader.Read(buffer, 0, buffer_size);
                        long total_length = new FileInfo(strFileName).Length;
                        while (read > 0)
                        {
                            try
                            {
                                if (CommonConstants._abortFlag)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                    reader.Flush();
                                    reader.Dispose();
                                    reader.Close();
                                    Close();
                                    return;
                                }
                                netstream.Write(buffer, 0, read);
                                total_received += read;
                                // Each file maps onto half the progress bar. For an 8,192-byte
                                // test.zip the chunks give 25 and 50. For a 12,288-byte archive
                                // they give 16+50=66, 33+50=83 and 50+50=100, and the < 100 test
                                // holds back that last value.
                                int iPercentage = (int)((decimal)total_received / (decimal)total_length * 50);
                                if (i == 2)
                                {
                                    iPercentage = iPercentage + 50;
                                }
                                // Pass 0, the update.ini file, is excluded, so the progress bar
                                // starts with test.zip.
                                if (i == 1 || i == 2)
                                {
                                    if (iPercentage < 100)
                                    {
                                        if (_deviceDownloadEthernetPercentage != null)
                                            _deviceDownloadEthernetPercentage(iPercentage);
                                    }
                                }
                                read = reader.Read(buffer, 0, buffer_size);
                            }
                            catch (Exception ex)
                            {
                                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                                new LogWriter("USBSerialQT StartDownloadUSBApplication while loop exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                reader.Flush();
                                reader.Dispose();
                                reader.Close();
                                Close();
                                return;
                            }
                        }
                    }
                }
                // Reset mode skips the final reply. It reports connecting, closes, sleeps 30 s on
                // this worker, sets resetUnitQTEthDwnl to 1 and reports connecting again, leaving
                // communicationStatus at running.
                if (CommonConstants.resetUnit)
                {
                    CommonConstants.communicationStatus = CommonConstants.COMM_RUNNING;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
                    Close();
                    Thread.Sleep(30000);
                    CommonConstants.resetUnitQTEthDwnl = 1;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
                    return;
                }
                else
                    CommonConstants.communicationStatus = CommonConstants.COMM_SUCCESS;
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                new LogWriter("USBSerialQT StartDownloadUSBApplication exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
                return;
            }
            // Outside reset mode communicationStatus is already success here, before the final
            // reply is read. Only a failing read below changes it, so a 0xDE reply still leaves
            // success in place.
            iRetBuf[0] = 0x00;
            try
            {
                netstream.Read(iRetBuf, 0, iRetBuf.Length);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
            }

            // 0xDD raises 100 and the complete status; 0xDE reports aborted; any other byte,
            // including the 0x00 left by a failed read, reports a timeout. Each branch closes the
            // link.
            if (iRetBuf[0] == 0xDD)
            {
                new LogWriter("Project response 221 Completed :) ");
                if (_deviceDownloadEthernetPercentage != null)
                    _deviceDownloadEthernetPercentage((float)100);

                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                Close();
            }
            else if (iRetBuf[0] == 0xDE)
            {
                new LogWriter("Project response 222");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
            }
            else
            {
                new LogWriter("Project response is different.");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                Close();
            }
            // Logged on every non-reset exit that reaches the final reply.
            LogWriter.WriteLogForUpload("End 100%");
        }

        /// <summary>
        /// Edits a configuration file (update.ini). It takes 
        /// the file path as an input parameter.
        /// 
        /// </summary>
        /// <param name="FilePath"> Configuration file path  </param>

        public void EditINIFile(string FilePath)
        {
            // Lines must equal these strings exactly, spaces and case included; a line such as
            // RECIPE_INIT=0 is left as it is.
            string FindRECIPEINIT = "RECIPE_INIT = 0";
            string FindKEEPMEMORYo = "KEEP_MEMORY_o = 1";
            string FindKEEPMEMORYINIT = "KEEP_MEMORY_INIT = 0";
            string ReplaceRECIPEINIT = "RECIPE_INIT = 1";
            string ReplaceKEEPMEMORYo = "KEEP_MEMORY_o = 0";
            string ReplaceKEEPMEMORYINIT = "KEEP_MEMORY_INIT = 1";
            // The whole file is read into memory. A missing file throws to the caller, whose catch
            // reports the failure.
            string[] file = File.ReadAllLines(FilePath);

            // Each line is tested against the three patterns in order, and at most one rewrite
            // applies per line. The edit is repeatable: after one run RECIPE_INIT reads 1, so a
            // second run finds nothing to change.
            for (int IndexLines = 0; IndexLines < file.Length; IndexLines++)
            {
                if (file[IndexLines] == FindRECIPEINIT)
                {
                    // Replacing the whole line, using the line itself as the search text, amounts
                    // to assigning the new line.
                    file[IndexLines] = file[IndexLines].Replace(file[IndexLines], ReplaceRECIPEINIT);
                }
                else if (file[IndexLines] == FindKEEPMEMORYo)
                {
                    file[IndexLines] = file[IndexLines].Replace(file[IndexLines], ReplaceKEEPMEMORYo);
                }
                else if (file[IndexLines] == FindKEEPMEMORYINIT)
                {
                    file[IndexLines] = file[IndexLines].Replace(file[IndexLines], ReplaceKEEPMEMORYINIT);
                }
            }
            // The file is rewritten in place with WriteAllLines, which ends every line, the last
            // included, with the system newline.
            File.WriteAllLines(FilePath, file);
        }
        #endregion Download Function 

        #region Upload Function
        /// <summary>
        /// Starting the upload in a different thread
        /// </summary>
        public void USBUpload()
        {
            // Returns as soon as the worker is started. Most branches of StatrtUSBUpload write to
            // netstream before calling Open, so the connection is expected to be open already;
            // only UPLOAD_LOG_HISTORICAL_INFO opens first.
            LogWriter.WriteLog("Upload data Method  ");
            this._USBUploadThread = new System.Threading.Thread(StatrtUSBUpload);
            this._USBUploadThread.Priority = System.Threading.ThreadPriority.Highest;
            Thread.Sleep(100);
            this._USBUploadThread.Start();
            new LogWriter(" started Uploading Application Thread");
        }

        /// <summary>
        /// This method uploads various information from the Gx 
        /// </summary>
        private void StatrtUSBUpload()
        {
            // When the user has already been asked for a password, the password exchange runs
            // first. On a match it clears AlreadyAskedPasswrd1 and calls this method again on the
            // same thread, which then takes the switch below.
            if (CommonConstants.AlreadyAskedPasswrd1 == true)
            {
                StartEthernetPasswordUpload(1);
            }
            else
            {
                // Cleared so that no flag left over from an earlier run picks the database file.
                blDBFile = false;
                blDBShmFile = false;
                blDBWalFile = false;

                int uploadinfo = UploadDataInformation;
                LogWriter.WriteLogForUpload("Upload data Information : " + uploadinfo);
                // Each branch follows one pattern: report a status, query a file with
                // CheckDeviceFileStatusOnDevice, receive it with uploadApplication, then Open
                // again because uploadApplication closes the link after a complete file. Any false
                // result returns at once, and both helpers report and close the link before
                // returning false.
                switch (uploadinfo)
                {
                    case CommonConstants.UPLOAD_APPLICATION_INFO:
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                            // The byte 1 query is skipped once the password exchange has
                            // completed; that exchange already sent a byte 1 query frame.
                            if (CommonConstants.EthernetPasswordCompleted == false)
                            {
                                if (!CheckDeviceFileStatusOnDevice(1)) return;
                            }
                            if (!uploadApplication(CommonConstants.UPLOAD_APPLICATION_INFO)) return;
                            Open();
                            // Query byte 7 comes before the logic upload, which is written to
                            // IEC.zip in the current directory.
                            if (!CheckDeviceFileStatusOnDevice(7)) return;

                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLogic));
                            if (!uploadApplication(CommonConstants.UPLOAD_LOGIC_INFO)) return;
                            return;
                        }
                    case CommonConstants.UPLOAD_LOG_DATA_INFO:
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                            // The three log files are queried with bytes 2, 4 and 5 and received
                            // as .db, .db-wal and .db-shm. Each flag is set just before its upload
                            // because uploadApplication consumes it.
                            if (!CheckDeviceFileStatusOnDevice(2)) return;
                            blDBFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(4)) return;
                            blDBWalFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(5)) return;
                            blDBShmFile = true;
                            // The third file brings count to 3, which is when uploadApplication
                            // starts the CSV conversion and reports completion.
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            return;
                        }
                    case CommonConstants.UPLOAD_HISTORICAL_DATA_INFO:
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                            if (!CheckDeviceFileStatusOnDevice(3)) return;
                            if (!uploadApplication(CommonConstants.UPLOAD_HISTORICAL_DATA_INFO)) return;
                            return;
                        }
                    // Combined uploads send no byte 1 query before the application, whatever the
                    // password state.
                    case CommonConstants.UPLOAD_APP_LOG_DATA_INFO:
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                            if (!uploadApplication(CommonConstants.UPLOAD_APPLICATION_INFO)) return;
                            Open();
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                            if (!CheckDeviceFileStatusOnDevice(2)) return;
                            blDBFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(4)) return;
                            blDBWalFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(5)) return;
                            blDBShmFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            return;
                        }
                    case CommonConstants.UPLOAD_APP_HISTORICAL_INFO:
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                            if (!uploadApplication(CommonConstants.UPLOAD_APPLICATION_INFO)) return;
                            Open();
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                            if (!CheckDeviceFileStatusOnDevice(3)) return;
                            if (!uploadApplication(CommonConstants.UPLOAD_HISTORICAL_DATA_INFO)) return;
                            return;
                        }
                    case CommonConstants.UPLOAD_APP_LOG_HISTORICAL_INFO:
                        {
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingApplication));
                            if (!uploadApplication(CommonConstants.UPLOAD_APPLICATION_INFO)) return;
                            Open();
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                            if (!CheckDeviceFileStatusOnDevice(2)) return;
                            blDBFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(4)) return;
                            blDBWalFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(5)) return;
                            blDBShmFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                            if (!CheckDeviceFileStatusOnDevice(3)) return;
                            if (!uploadApplication(CommonConstants.UPLOAD_HISTORICAL_DATA_INFO)) return;
                            return;
                        }
                    // This is the only branch that opens the connection before its first query.
                    case CommonConstants.UPLOAD_LOG_HISTORICAL_INFO:
                        {
                            Open();
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingLoggedData));
                            if (!CheckDeviceFileStatusOnDevice(2)) return;
                            blDBFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(4)) return;
                            blDBWalFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            if (!CheckDeviceFileStatusOnDevice(5)) return;
                            blDBShmFile = true;
                            if (!uploadApplication(CommonConstants.UPLOAD_LOG_DATA_INFO)) return;
                            Open();
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingHistoricalAlarmData));
                            if (!CheckDeviceFileStatusOnDevice(3)) return;
                            if (!uploadApplication(CommonConstants.UPLOAD_HISTORICAL_DATA_INFO)) return;
                            return;
                        }
                    // An unknown selector reports aborted without touching the connection.
                    default:
                        {
                            LogWriter.WriteLogForUpload("Upload data Info: Defult: Error Please check code");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));

                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Upload from the Gx QT device. This function uploads the application, logic,
        /// logged data and historical alarm data files.
        /// </summary>
        /// <param name="uploadInformation"> Indicates what kind of file has to be uploaded </param>
        /// <returns> Returns True or False for Upload status </returns>
        private bool uploadApplication(int uploadInformation)
        {
            // Receives one file the caller has already queried. It chooses the destination, reads
            // an 8-byte length, copies that many bytes from netstream into the file, and closes
            // the link when the count matches. It then post-processes application, logic,
            // logged-data or historical-alarm files. It reports, closes and returns false on
            // abort, an unknown type, a short file or any exception.
            CommonConstants.communicationStatus = CommonConstants.COMM_RUNNING;

            try
            {
                if (_deviceDownloadEthernetPercentage != null)
                    _deviceDownloadEthernetPercentage((float)0);
                if (CommonConstants._abortFlag)
                {
                    LogWriter.WriteLog("Abort clicked....");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }
                string strApplicationPath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                string strUploadFileName = strApplicationPath + "\\Samples\\test.zip";
                // The log folder and the Samples folder are created if absent before any
                // destination is opened.
                if (!Directory.Exists(strApplicationPath + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME))
                    Directory.CreateDirectory(strApplicationPath + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME);
                Directory.CreateDirectory(strApplicationPath + "\\Samples");
                if (uploadInformation == CommonConstants.UPLOAD_APPLICATION_INFO)
                {
                    strUploadFileName = strApplicationPath + "\\Samples\\test.zip";
                    LogWriter.WriteLogForUpload("Upload File name " + strUploadFileName);
                }
                else if (uploadInformation == CommonConstants.UPLOAD_LOGIC_INFO)
                {
                    // The logic archive is written relative to the process's current directory, so
                    // its location depends on that directory.
                    strUploadFileName = System.IO.Directory.GetCurrentDirectory() + "\\IEC.zip";
                    LogWriter.WriteLogForUpload("Upload File name " + strUploadFileName);
                }
                else if (uploadInformation == CommonConstants.UPLOAD_LOG_DATA_INFO)
                {
                    // If no flag is set, the path stays at the Samples\test.zip default assigned
                    // above.
                    if (blDBFile)
                    {
                        strUploadFileName = strApplicationPath + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME+ "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME + ".db";
                        blDBFile = false;
                        count++;
                    }
                    else if (blDBWalFile)
                    {
                        strUploadFileName = strApplicationPath + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME+ "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME + ".db-wal";
                        blDBWalFile = false;
                        count++;
                    }
                    else if (blDBShmFile)
                    {
                        strUploadFileName = strApplicationPath + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME+ "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME + ".db-shm";
                        blDBShmFile = false;
                        count++;
                    }
                    LogWriter.WriteLogForUpload("Upload File name " + strUploadFileName);
                }
                else if (uploadInformation == CommonConstants.UPLOAD_HISTORICAL_DATA_INFO)
                {
                    strUploadFileName = strApplicationPath + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME+ "\\" + CommonConstants.UPLOAD_HISTORICAL_DATA_FILE_NAME + ".db";
                    LogWriter.WriteLogForUpload("Upload File name " + strUploadFileName);
                }
                else
                {
                    // Any type other than the four handled ones reports aborted and closes without
                    // reading.
                    LogWriter.WriteLog("Got Different Download data...:" + uploadInformation);
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }

                byte[] bufFileLength = new byte[8];
                // After a 200 ms pause the length is read and decoded by BitConverter in machine
                // byte order. On a little-endian machine the bytes 00 10 00 00 00 00 00 00 give
                // 4096.
                Thread.Sleep(200);
                netstream.Read(bufFileLength, 0, bufFileLength.Length);
                Int64 iFileLength = BitConverter.ToInt64(bufFileLength, 0);

                int iTmpPercentage = 0;
                bool bUploadCompleted = false;
                try
                {
                    using (Stream destination = File.Open(strUploadFileName, FileMode.Create))
                    {
                        try
                        {
                            int buffer_size = 4 * 1024;
                            byte[] buffer = new byte[buffer_size];
                            // A length of 0 or less skips the loop. A zero length then matches the
                            // empty file and counts as complete, while a negative one fails the
                            // size check.
                            int nRead = iFileLength > 0 ? buffer_size : 0;
                            Int64 total = 0;

                            while (nRead != 0)
                            {
                                if (CommonConstants._abortFlag)
                                {
                                    LogWriter.WriteLog("Abort clicked....");
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    Close();
                                    return false;
                                }
                                // Never asks for more than what remains, so bytes after the file
                                // stay in the stream. For a 10,000-byte file the requests are
                                // 4096, 4096 and 1808.
                                nRead = netstream.Read(buffer, 0, (int)Math.Min((Int64)buffer.Length, iFileLength - total));
                                destination.Write(buffer, 0, nRead);
                                // A zero-byte read means nothing more arrived. After a 50 ms pause
                                // the loop ends because nRead is 0, and the size check below
                                // reports the shortfall.
                                if (nRead == 0 && iFileLength != destination.Length)
                                {
                                    Thread.Sleep(50);
                                }
                                total += nRead;
                                // Reaching the announced length ends the loop even though the last
                                // read returned data.
                                if (total == iFileLength)
                                    nRead = 0;
                                // Progress is raised only when the integer percentage rises, so a
                                // 10,000-byte file reports 40, 81 and 100.
                                int tmpPercentage = (int)((decimal)total / (decimal)iFileLength * 100);
                                if (iTmpPercentage < tmpPercentage)
                                {
                                    if (_deviceDownloadEthernetPercentage != null)
                                        _deviceDownloadEthernetPercentage(tmpPercentage);
                                    iTmpPercentage = tmpPercentage;
                                }
                            }
                            // A complete file closes the link at once, before any post-processing,
                            // which is why StatrtUSBUpload calls Open before its next query.
                            if (iFileLength == destination.Length)
                            {
                                bUploadCompleted = true;
                                Close();
                            }
                            else
                            {
                                // A short file is reported with the CRC mismatch status. No
                                // checksum is computed here; only the byte count is compared.
                                destination.Flush();
                                destination.Dispose();
                                destination.Close();
                                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCRCMismatch));
                                LogWriter.WriteLog("Upload data missmatch...:( ");
                                Close();
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Read or write failures inside the loop, such as a read timeout,
                            // clear communicationType and mark failure.
                            CommonConstants.communicationType = CommonConstants.COMM_TYPE_NONE;
                            CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                            new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            destination.Flush();
                            destination.Dispose();
                            destination.Close();
                            Close();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonConstants.communicationType = CommonConstants.COMM_TYPE_NONE;
                    CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                    new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }
                // ZipUtil.unZipForQTProduct unpacks the received zip into a freshly emptied
                // Samples\ZipQT. Its top-level folders and files are then moved into Samples under
                // names built from CommonConstants._deviceNameUploadEthernet.
                if (bUploadCompleted && uploadInformation == CommonConstants.UPLOAD_APPLICATION_INFO)
                {
                    string strPath = strApplicationPath + "\\Samples\\ZipQT";
                    if (System.IO.Directory.Exists(strPath))
                        System.IO.Directory.Delete(strPath, true);
                    if (!System.IO.Directory.Exists(strPath))
                        System.IO.Directory.CreateDirectory(strPath);
                    ZipUtil.unZipForQTProduct(strUploadFileName, strPath, "ReplBkpQT", true);
                    string[] dirs = Directory.GetDirectories(strPath);
                    string[] files = Directory.GetFiles(strPath);
                    foreach (string dir in dirs)
                    {
                        String NewDeviceName = strApplicationPath + "\\" + CommonConstants._deviceNameUploadEthernet;
                        // Folders take the device name without its extension, so a name such as
                        // Plant.abc gives Samples\Plant; any existing folder there is deleted
                        // first.
                        string deviceName = System.IO.Path.GetFileNameWithoutExtension(NewDeviceName);
                        string strOnlyFilePath = strApplicationPath + "\\Samples\\" + deviceName;
                        if (System.IO.Directory.Exists(strOnlyFilePath))
                            System.IO.Directory.Delete(strOnlyFilePath, true);
                        Directory.Move(dir, strOnlyFilePath);

                    }
                    foreach (string file in files)
                    {
                        String NewDeviceName = strApplicationPath + "\\" + CommonConstants._deviceNameUploadEthernet;
                        // Files take the device name with its extension, replacing any existing
                        // file of that name.
                        string deviceName = System.IO.Path.GetFileName(NewDeviceName);
                        string strOnlyFilePath = strApplicationPath + "\\Samples\\" + deviceName;
                        if (System.IO.File.Exists(strOnlyFilePath))
                            System.IO.File.Delete(strOnlyFilePath);
                        File.Move(file, strOnlyFilePath);
                    }
                    // Sets the shared flags, success status and save type together before
                    // reporting completion and 100 percent.
                    CommonConstants._uploadOpenQTproduct = true;
                    CommonConstants._uploadOpenProblemFlag = true;
                    CommonConstants._QTsaveAsFlag = true;
                    CommonConstants.communicationStatus = CommonConstants.COMM_SUCCESS;
                    CommonConstants.communicationType = CommonConstants.COMM_TYPE_SAVE;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                    LogWriter.WriteLogForUpload("Upload Completed END....");
                    if (_deviceDownloadEthernetPercentage != null)
                        _deviceDownloadEthernetPercentage((float)100);
                }
                // The logic step runs whenever this type reaches here. That only happens after a
                // complete file, because every incomplete case has already returned false.
                if (uploadInformation == CommonConstants.UPLOAD_LOGIC_INFO)
                {
                    CommonConstants.g_Upload_FromZip = true;
                    String strIECzipFilePath = "";
                    strIECzipFilePath = System.IO.Directory.GetCurrentDirectory() + "\\IEC.zip";
                    if (File.Exists(strIECzipFilePath))
                    {
                        String NewDeviceName = strApplicationPath + "\\Samples\\" + CommonConstants._deviceNameUploadEthernet;
                        // Strips the last ProjectExtension.Length characters from the device path,
                        // whatever they are, and extracts IEC.zip into an IEC folder there. A
                        // device name Plant.abc with a four-character extension gives
                        // Samples\Plant\IEC.
                        string strTMP = NewDeviceName.Remove(NewDeviceName.Length - CommonConstants.ProjectExtension.Length, CommonConstants.ProjectExtension.Length);
                        string strTmpF = strTMP + "\\IEC";
                        if (System.IO.Directory.Exists(strTmpF))
                            System.IO.Directory.Delete(strTmpF, true);
                        ZipUtil.UnZipFiles(strIECzipFilePath, strTmpF, "REPL", false);
                    }

                    CommonConstants._uploadOpenQTproduct = true;
                    CommonConstants._uploadOpenProblemFlag = true;
                    CommonConstants._QTsaveAsFlag = true;
                    CommonConstants.communicationStatus = CommonConstants.COMM_SUCCESS;
                    CommonConstants.communicationType = CommonConstants.COMM_TYPE_SAVE;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                    LogWriter.WriteLogForUpload("Upload Completed END....");
                    if (_deviceDownloadEthernetPercentage != null)
                        _deviceDownloadEthernetPercentage((float)100);
                }
                // Completion is reported only once all three database files exist and count has
                // reached 3. The first two log-file calls return true without any completion
                // status.
                if (bUploadCompleted && uploadInformation == CommonConstants.UPLOAD_LOG_DATA_INFO)
                {
                    String strLogDataFilePath = strApplicationPath + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME;
                    String strLoggedDataDB = strLogDataFilePath + ".db";
                    String strLoggedDataDBShm = strLogDataFilePath + ".db-shm";
                    String strLoggedDataDBWal = strLogDataFilePath + ".db-wal";
                    if (File.Exists(strLoggedDataDB) && File.Exists(strLoggedDataDBShm) && File.Exists(strLoggedDataDBWal) && count == 3)
                    {
                        // The CSV conversion runs on its own thread, so this method reports
                        // completion before the conversion ends; LOGGED_DATA_COMPLETE_FLAG shows
                        // when it has finished.
                        System.Threading.Thread NewThreadSaveCSVFile = new System.Threading.Thread(ConvertLoggedDataToCSV);
                        NewThreadSaveCSVFile.Priority = System.Threading.ThreadPriority.AboveNormal;
                        Thread.Sleep(50);
                        NewThreadSaveCSVFile.Start();
                        CommonConstants.communicationStatus = CommonConstants.COMM_SUCCESS;
                        CommonConstants.communicationType = CommonConstants.COMM_TYPE_SAVE;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                        LogWriter.WriteLogForUpload("Upload Completed END....");
                        if (_deviceDownloadEthernetPercentage != null)
                            _deviceDownloadEthernetPercentage((float)100);
                        CommonConstants._uploadLoggedDataCompleteFlag = true;
                        count = 0;
                    }
                }
                // Same hand-off for historical alarms, but here communicationStatus and
                // communicationType are left unchanged.
                if (bUploadCompleted && uploadInformation == CommonConstants.UPLOAD_HISTORICAL_DATA_INFO)
                {
                    System.Threading.Thread NewThreadSaveCSVFile = new System.Threading.Thread(ConvertHistoricalDataToCSV);
                    NewThreadSaveCSVFile.Priority = System.Threading.ThreadPriority.AboveNormal;
                    Thread.Sleep(50);
                    NewThreadSaveCSVFile.Start();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                    LogWriter.WriteLogForUpload("Upload Completed END....");
                    if (_deviceDownloadEthernetPercentage != null)
                        _deviceDownloadEthernetPercentage((float)100);
                    CommonConstants._uploadHistoricalAlaramDataCompleteFlag = true;
                }
            }
            catch (Exception ex)
            {
                // Failures outside the transfer loop, such as creating folders, unzipping or
                // moving files, close the link and report aborted. Here Close runs before the
                // report, the reverse of the inner handlers.
                CommonConstants.communicationType = CommonConstants.COMM_TYPE_NONE;
                CommonConstants.communicationStatus = CommonConstants.COMM_FAILURE;
                new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                Close();
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                return false;
            }
            LogWriter.WriteLog("Upload completd after ctach block");

            return true;
        }

        /// <summary>
        /// This gives the Status of the file as per the file type we are asking for
        /// For.eg. If we need logged data, we need to check does it exists in the Gx QT device
        /// 
        /// </summary>
        /// <param name="_UploadfileInfoByte"> It is of type byte, it is nothing but file type</param>
        /// <returns> Returns True or False for file Status</returns>
        private bool CheckDeviceFileStatusOnDevice(byte _UploadfileInfoByte)
        {
            // Query frame: 0x04, the file selector, then 'Q' and 'T'. The expected reply is 0x04,
            // 'Q', 'T', then 'Y' for present or 'N' for absent.
            byte[] _UploadAuthenticationByte = new byte[4];
            _UploadAuthenticationByte[0] = 0x04;
            _UploadAuthenticationByte[1] = _UploadfileInfoByte;
            _UploadAuthenticationByte[2] = Convert.ToByte('Q');
            _UploadAuthenticationByte[3] = Convert.ToByte('T');
            byte[] _UploadAuthenticationbyteRet = new byte[4];

            // SendData returns SUCCESS without writing when abort is set, so the reply read below
            // still runs.
            int _uploadWriteRet = SendData(_UploadAuthenticationByte);
            if (_uploadWriteRet == SUCCESS)
            {
                Thread.Sleep(500);
                // After a 500 ms pause the four reply bytes are read. ReadDataForUpload never
                // returns null, so a failed read arrives as zeros and takes the timeout branch for
                // a first byte other than 0x04.
                _UploadAuthenticationbyteRet = ReadDataForUpload();
                if (_UploadAuthenticationbyteRet != null)
                {
                    if (_UploadAuthenticationbyteRet[0] == 0x04)
                    {
                        // 0x04 followed by anything other than 'Q','T' is reported as aborted,
                        // while a wrong first byte is reported as a timeout.
                        if (_UploadAuthenticationbyteRet[1] == 'Q' && _UploadAuthenticationbyteRet[2] == 'T')
                        {
                            if (_UploadAuthenticationbyteRet[3] == 'Y')
                                return true;
                            else if (_UploadAuthenticationbyteRet[3] == 'N')
                            {
                                // Only selectors 1, 2 and 3 have a not-present message. An 'N' for
                                // 4, 5 or 7 closes and returns false without any status report.
                                if (_UploadfileInfoByte == 1)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strApplicationNotPresent));
                                }
                                else if (_UploadfileInfoByte == 2)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strLoggedDataNotPresent));
                                }
                                else if (_UploadfileInfoByte == 3)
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
        /// This function is responsible to upload the password from the Gx QT device.
        /// </summary>
        /// <param name="_UploadfileInfoByte"> It is a byte data which gives the file type</param>
        /// <returns> Returns the status in bool</returns>
        private bool StartEthernetPasswordUpload(byte _UploadfileInfoByte)
        {
            
            // Sends the same query frame as CheckDeviceFileStatusOnDevice. It expects a reply
            // whose first byte lies from 0x05 to 0x0D, followed by 'Q','T','P', then a length byte
            // and that many password bytes. The decoded password is compared with
            // CommonConstants.PasswordFromUser. A match answers byte 1 and restarts
            // StatrtUSBUpload; a mismatch answers byte 0, closes and reports.
            byte[] _UploadAuthenticationByte = new byte[4];
            _UploadAuthenticationByte[0] = 0x04;
            _UploadAuthenticationByte[1] = _UploadfileInfoByte;
            _UploadAuthenticationByte[2] = Convert.ToByte('Q');
            _UploadAuthenticationByte[3] = Convert.ToByte('T');
            byte[] _UploadAuthenticationbyteRet = new byte[4];

            int _uploadWriteRet = SendData(_UploadAuthenticationByte);
            if (_uploadWriteRet == SUCCESS)
            {
                Thread.Sleep(500);
                // The 5 s read timeout stays on the stream for later reads until something sets
                // another, such as ConnectTCP on reconnect.
                netstream.ReadTimeout = 5000;
                _UploadAuthenticationbyteRet = ReadDataForUpload();

                if (_UploadAuthenticationbyteRet != null)
                {
                    LogWriter.WriteLogForUpload("Upload fram Data : " + _UploadAuthenticationbyteRet[0] + " : " + _UploadAuthenticationbyteRet[1] + " : " + _UploadAuthenticationbyteRet[2] + " : " + _UploadAuthenticationbyteRet[3]);
                    // The first byte must be greater than 0x04 and at most 0x0D; 0x04 itself, the
                    // file-status reply, is treated here as a timeout.
                    if (_UploadAuthenticationbyteRet[0] > 0x04 && _UploadAuthenticationbyteRet[0] <= 0x0D)
                    {
                        // A reply in range but without 'Q','T','P' returns false with no status
                        // and leaves the link open.
                        if (_UploadAuthenticationbyteRet[1] == 'Q' && _UploadAuthenticationbyteRet[2] == 'T' && _UploadAuthenticationbyteRet[3] == 'P')
                        {
                            byte iLength = ReadByteForUpload();
                            byte[] _UploadPasswordBytes = ReadPasswordForUpload(iLength);
                            // NUL padding becomes spaces and is trimmed, so the bytes 'a','b','c'
                            // followed by NULs give abc.
                            CommonConstants.PasswordFromUnit = System.Text.Encoding.UTF8.GetString(_UploadPasswordBytes).Replace('\0', ' ').Trim();
                            // When AlreadyAskedPasswrd1 is false, the unit's password is left in
                            // PasswordFromUnit and false is returned without a reply byte.
                            if (CommonConstants.AlreadyAskedPasswrd1)
                            {
                                CommonConstants.PasswordFromUnit = System.Text.Encoding.UTF8.GetString(_UploadPasswordBytes).Replace('\0', ' ').Trim();
                                if (CommonConstants.PasswordFromUnit == CommonConstants.PasswordFromUser)
                                {
                                    CommonConstants.PasswordFromUnit = "";
                                    CommonConstants.PasswordFromUser = "";
                                    CommonConstants.Upload_AskPasswordToUser = false;
                                    CommonConstants.AlreadyAskedPasswrd1 = false;
                                    // Byte 1 is sent before the upload restarts.
                                    // EthernetPasswordCompleted then makes the application branch
                                    // skip its own byte 1 query.
                                    WriteByteToDevice(1);
                                    CommonConstants.EthernetPasswordCompleted = true;
                                    StatrtUSBUpload();
                                    return true;
                                }
                                else
                                {
                                    CommonConstants.PasswordFromUnit = "";
                                    CommonConstants.PasswordFromUser = "";
                                    CommonConstants.Upload_AskPasswordToUser = false;
                                    CommonConstants.AlreadyAskedPasswrd1 = false;
                                    Thread.Sleep(10);
                                    // Short pauses surround the rejection byte before the link is
                                    // closed and the mismatch is reported.
                                    WriteByteToDevice(0);
                                    Thread.Sleep(100);
                                    Close();
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPasswordMismatch));
                                    return false;
                                }
                            }
                        }
                        return false;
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
        /// This function is basically used for bonus QT product. In this function we are converting the 
        /// database file to the CSV file. It is for the logged data table.
        /// </summary>
        private void ConvertLoggedDataToCSV()
        {
            // Runs on the thread that uploadApplication starts after the third log file.
            // LOGGED_DATA_COMPLETE_FLAG is false while LogDataQT.GenerateExcel works and true
            // afterwards. Nothing here catches exceptions, so if GenerateExcel throws the flag
            // stays false.
            LogWriter.WriteLogForUpload("Start CSV convert for Logged Data  ");
            CommonConstants.LOGGED_DATA_COMPLETE_FLAG = false;
            LogDataQT logDataQT = new LogDataQT(CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_LOG_DATA_FILE_NAME);
            logDataQT.GenerateExcel();
            CommonConstants.LOGGED_DATA_COMPLETE_FLAG = true;
            LogWriter.WriteLogForUpload("End CSV convert for Logged Data  ");
        }

        /// <summary>
        /// This function is basically used for bonus QT product. In this function we are converting the 
        /// database file to the CSV file. It is for the Historical alarm data table.
        /// </summary>
        private void ConvertHistoricalDataToCSV()
        {
            // Same pattern for the historical alarm table, using GenerateCSV and
            // HISTORICAL_DATA_COMPLETE_FLAG.
            LogWriter.WriteLogForUpload("Start CSV convert for Historical Data  ");
            CommonConstants.HISTORICAL_DATA_COMPLETE_FLAG = false;
            LogDataQT logDataQT = new LogDataQT(CommonConstants.HISTORICAL_ALARM_TABLE_NAME, CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_LOG_FILE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_HISTORICAL_DATA_FILE_NAME);
            logDataQT.GenerateCSV();
            CommonConstants.HISTORICAL_DATA_COMPLETE_FLAG = true;
            LogWriter.WriteLogForUpload("End CSV convert for Historical Data  ");
        }
        
        /// <summary>
        /// This function is responsible to read the packet that has been sent back by the Gx QT product
        /// </summary>
        /// <returns> Function returns 4 byte data</returns>
        public byte[] ReadDataForUpload()
        {
            try
            {
                // A fresh four-byte array is made on each call. A read returning fewer bytes
                // leaves the rest zero, and a failed read is logged and yields all zeros, never
                // null.
                bufferUpload = new byte[4];
                netstream.Read(bufferUpload, 0, bufferUpload.Length);
            }
            catch (Exception ex)
            {
                new LogWriter("netstream ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
            }
            return bufferUpload;
        }
        

        /// <summary>
        /// Here we are reading the password that gets transmitted from the Gx QT device to check whether the password is correct of not
        /// 
        /// </summary>
        /// <param name="len"> Lenth of the password</param>
        /// <returns> byte of array containing the password </returns>
        public byte[] ReadPasswordForUpload(int len)
        {
            try
            {
                // Reads up to len bytes into a new eight-byte array. A len above 8 makes Read
                // throw, which is caught and reported as a timeout, and the array is returned with
                // a zero first byte.
                bufferUploadPassword = new byte[8];
                netstream.Read(bufferUploadPassword, 0, len);
            }
            catch (Exception ex)
            {
                new LogWriter("netstream Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0x00;
            }
            return bufferUploadPassword;
        }

        /// <summary>
        /// Function for ehternet communication - ReadByteForUpload
        /// </summary>
        /// <returns>Returns one byte</returns>
        public byte ReadByteForUpload()
        {
            byte ret = 0x00;
            try
            {
                // Reads into element 0 of the current password array. A failure reports a timeout
                // and returns 0, which makes ReadPasswordForUpload read nothing.
                netstream.Read(bufferUploadPassword, 0, 1);
                ret = bufferUploadPassword[0];
            }
            catch (Exception ex)
            {
                new LogWriter("port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0x00;
            }
            return ret;
        }

        /// <summary>
        /// This function writes single byte to send to device
        /// </summary>
        /// <param name="pByte">byte data</param>
        public void WriteByteToDevice(byte pByte)
        {
            try
            {
                // Write failures are ignored, so the device may never get the answer byte; the
                // caller carries on either way.
                byte[] _UploadBtyes = new byte[1];
                _UploadBtyes[0] = pByte;
                netstream.Write(_UploadBtyes, 0, 1);
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Finally creating a connection here and passing a flag to connect fucntion
        /// As a retry try
        /// </summary>
        public void Open()
        {
            // A FAILURE result from connect is reported as a timeout once and not retried. Only an
            // exception thrown during connect or that report is retried, recursively and 100 ms
            // apart, until _openCount reaches 5; a not-ready status is then sent. The previous
            // stream is not closed here; ConnectTCP simply replaces it.
            try
            {
                int iRet = connect(false);
                if (iRet != SUCCESS)
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogForUpload("ethernet opening exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _openCount++;
                if (_openCount < 5)
                {
                    LogWriter.WriteLogForUpload("Catch block open call count is : " + _openCount);
                    Thread.Sleep(100);
                    Open();
                }
                else
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPrizmNotReady));
                }
            }
        }

        /// <summary>
        /// This function create a connection with the Gx QT device.
        /// </summary>
        private void ConnectTCP()
        {
            // Runs on connect's background thread. The flag is cleared first so connect does not
            // see a value left by the previous connection. Connect blocks until it succeeds or
            // throws; any exception is logged and swallowed, leaving the flag false so connect
            // times out. On success, writes time out after 2.5 s and reads after the configured
            // number of seconds.
            try
            {
                TCPConnectedFlag = false;
                client = new TcpClient();
                client.Connect(IPAddress.Parse(IPAddressTCPFTP), TCPPortNumber);
                netstream = client.GetStream();
                TCPConnectedFlag = true;
                netstream.WriteTimeout = 2500;
                netstream.ReadTimeout = CommonConstants.responseTimeOutDownloadQT * 1000;
                LogWriter.WriteLogForUpload(" Connected TCP");
            }
            catch (Exception)
            {
                LogWriter.WriteLogForUpload("Exception ConnectTCP : No Issue");
            }
        }

        /// <summary>
        /// This function is responsible for connecting to the device.
        /// </summary>
        /// <param name="bShow">Boolean used to show UI</param>
        /// <returns> Return 0 when done succesfull and -1 if not</returns>
        public int connect(bool bShow)
        {
            // With bShow set, a connecting status is reported first.
            if (bShow)
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));
            
            // A background thread does not keep the process alive while Connect is still pending.
            // The thread is not stopped when this method gives up, so a connection that completes
            // later still replaces client and netstream.
            Thread NewThreadConnectTCP = new Thread(ConnectTCP);
            NewThreadConnectTCP.IsBackground = true;
            NewThreadConnectTCP.Priority = ThreadPriority.Highest;
            NewThreadConnectTCP.Start();
            // After 300 ms the flag is polled once a second, res times. With res = 6 the checks
            // fall near 0.3, 1.3 … 5.3 s, and FAILURE returns after about 6.3 s. Supported
            // products use responseTimeOutDownloadQT polls instead.
            Thread.Sleep(300);
            int res = 0;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                res = CommonConstants.responseTimeOutDownloadQT;
            }
            else
            {
                res = 6;
            }
            for (int iCount = 0; iCount < res; iCount++)
            {
                if (TCPConnectedFlag)
                {
                    return SUCCESS;
                }
                Thread.Sleep(1000);
            }
            return FAILURE;
        }


        /// <summary>
        /// This function is responsible to send the data to the Gx.
        /// </summary>
        /// <param name="btData"> Data containing bytes</param>
        /// <returns> Returns if the task was sucessfull or not</returns>
        public int SendData(byte[] btData)
        {
            // An abort reports the aborted status and returns SUCCESS without writing, so callers
            // carry on to their reply read. Only a write exception gives FAILURE.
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
        /// This function is responsible to read the data from the Gx
        /// </summary>
        /// <returns> Returns the data in 1 byte complete</returns>
        public byte[] ReadData()
        {
            // Always returns the same one-byte array, so a later call overwrites the value a
            // caller holds; a failed read sets it to 0x00.
            try
            {
                netstream.Read(readBuffer, 0, readBuffer.Length);
            }
            catch (Exception)
            {
                readBuffer[0] = 0x00;
            }
            return readBuffer;
        }
        /// <summary>
        /// This function is responsible for closing the connection.
        /// </summary>
        public void Close()
        {
            // Flushes and disposes the stream if unread data is waiting, otherwise just closes it,
            // then closes the client if it is still connected. Calling Close before any
            // connection, or a second time, throws inside the try, which is caught and logged, so
            // repeated calls on one exit path only add log entries.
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
                if (client.Connected == true)
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                new LogWriter(" Close FTP exception  : " + ex.StackTrace + " Message : " + ex.ToString());
            }
        }
        #endregion Upload Function

        #region Download XTI File Function

        /// <summary>
        /// This function is responsible for downloading and XTI file to Gx through Ethernet port
        /// </summary>
        /// <param name="strFileName"> It contains the XTI complete path</param>
        /// <returns> Function returns the integer value as per the return type.</returns>
        public int Download_XTI_File(string strFileName)
        {
            // Sends a "T5XT" command and, after an "OK" reply, the XTI file. If the device then
            // answers 0xDD, it sends the IEC.zip from the temp Download folder and reads a second
            // reply. Returns 5 if the XTI file is missing, 4 if it is empty, 1 without an "OK" or
            // a recognized first reply, 3 for 0xDE at either step, 2 for 0xDD after the second
            // file, and 0 when the second reply is missing or unrecognized.
            string pSignature = "";
            int pStatus = 0;
            int iBufferSize = 4096;
            bool bDownloading = false;
            int iWriteLength = 0;
            int iReadLength = 0;
            int iFileSize = 0;
            if (File.Exists(strFileName))
            {
                // The XTI file stays open through the whole exchange and is closed at the end,
                // followed by Close on the connection.
                FileStream stReadFileData = new FileStream(strFileName, FileMode.Open);
                iFileSize = (int)stReadFileData.Length;
                if (iFileSize > 0)
                {
                    byte[] iCmdBuffer = System.Text.Encoding.ASCII.GetBytes("T5XT");
                    netstream.Write(iCmdBuffer, 0, iCmdBuffer.Length);
                    Thread.Sleep(100);
                    // A 3 s read timeout applies to this reply and is set again before each later
                    // reply.
                    netstream.ReadTimeout = 3000;
                    // Timeouts are caught only to swallow them; the stored exception is never
                    // examined, and a timeout shows up as a read length of 0.
                    IOException TimeOutExcepObject;
                    try
                    {
                        iCmdBuffer = new byte[2];

                        iReadLength = netstream.Read(iCmdBuffer, 0, iCmdBuffer.Length);
                    }
                    catch (IOException TimeOutExcep)
                    {
                        TimeOutExcepObject = TimeOutExcep;
                    }
                    // Only a full two-byte read is decoded; a one-byte partial read leaves the
                    // signature empty and gives status 1.
                    if (iReadLength == 2)
                    {
                        pSignature = System.Text.Encoding.ASCII.GetString(iCmdBuffer);
                    }
                    if (pSignature == "OK")
                    {
                        iCmdBuffer = new byte[4];
                        // The size is serialized from an int here, while the download workers
                        // serialize a long length.
                        iCmdBuffer = CommonConstants.RawSerialize(iFileSize);
                        netstream.Write(iCmdBuffer, 0, iCmdBuffer.Length);
                        iWriteLength = iFileSize;
                        // Sends at most 4096 bytes per pass until the remaining count reaches
                        // zero, so a 10,000-byte file goes as 4096, 4096 and 1808.
                        while (!bDownloading)
                        {
                            if (iWriteLength > iBufferSize)
                                iReadLength = iBufferSize;
                            else
                                iReadLength = iWriteLength;

                            iCmdBuffer = new byte[iReadLength];

                            stReadFileData.Read(iCmdBuffer, 0, iCmdBuffer.Length);
                            netstream.Write(iCmdBuffer, 0, iCmdBuffer.Length);
                            iWriteLength -= iReadLength;
                            if (iWriteLength <= 0)
                            {
                                bDownloading = true;
                            }
                        }
                        // Only a 0xDD or 0xDE reply to the XTI file replaces this "no response" code.
                        pStatus = 1;
                        Thread.Sleep(100);
                        iCmdBuffer = new byte[1];
                        netstream.ReadTimeout = 3000;
                        try
                        {
                            iReadLength = netstream.Read(iCmdBuffer, 0, iCmdBuffer.Length);
                        }
                        catch (IOException TimeOutExcep)
                        {
                            TimeOutExcepObject = TimeOutExcep;
                        }
                        if (iReadLength == 1)
                        {
                            if (iCmdBuffer[0] == 0xDD)
                            {
                                pStatus = 2;
                            }
                            else if (iCmdBuffer[0] == 0xDE)
                            {
                                pStatus = 3;
                            }
                        }
                        // Only a 0xDD reply to the XTI file starts the second stage.
                        if (pStatus == 2)
                        {
                            pStatus = 0;
                            // Status resets to 0 and the done flag is cleared so the same loop can
                            // send the second file. If IEC.zip is missing or empty, nothing is
                            // sent and the second reply is still awaited.
                            bDownloading = false;
                            string strAppFilepath = CommonConstants.g_Path_Common_TempFolder + "\\Download\\IEC.zip";
                            if (File.Exists(strAppFilepath))
                            {
                                iWriteLength = 0;
                                FileStream stAppReadFileData = new FileStream(strAppFilepath, FileMode.Open);
                                iFileSize = (int)stAppReadFileData.Length;
                                if (iFileSize > 0)
                                {
                                    iCmdBuffer = new byte[4];
                                    iCmdBuffer = CommonConstants.RawSerialize(iFileSize);
                                    netstream.Write(iCmdBuffer, 0, iCmdBuffer.Length);
                                    iWriteLength = iFileSize;
                                    while (!bDownloading)
                                    {
                                        if (iWriteLength > iBufferSize)
                                            iReadLength = iBufferSize;
                                        else
                                            iReadLength = iWriteLength;

                                        iCmdBuffer = new byte[iReadLength];

                                        stAppReadFileData.Read(iCmdBuffer, 0, iCmdBuffer.Length);
                                        netstream.Write(iCmdBuffer, 0, iCmdBuffer.Length);
                                        iWriteLength -= iReadLength;
                                        if (iWriteLength <= 0)
                                        {
                                            bDownloading = true;
                                        }
                                    }
                                }
                                stAppReadFileData.Close();
                            }
                            Thread.Sleep(100);
                            iCmdBuffer = new byte[1];
                            netstream.ReadTimeout = 3000;
                            try
                            {
                                iReadLength = netstream.Read(iCmdBuffer, 0, iCmdBuffer.Length);
                            }
                            catch (IOException TimeOutExcep)
                            {
                                TimeOutExcepObject = TimeOutExcep;
                            }
                            // Only 0xDD or 0xDE changes the 0 set above, so silence after the
                            // second file returns 0.
                            if (iReadLength == 1)
                            {
                                if (iCmdBuffer[0] == 0xDD)
                                {
                                    pStatus = 2;
                                }
                                else if (iCmdBuffer[0] == 0xDE)
                                {
                                    pStatus = 3;
                                }
                            }
                        }
                    }
                    else
                    {
                        pStatus = 1;
                    }
                }
                else
                {
                    pStatus = 4;
                }
                stReadFileData.Close();
                Close();
            }
            else
            {
                pStatus = 5;
            }

            return pStatus;
        }
        #endregion Download XTI File Function
    }
}
