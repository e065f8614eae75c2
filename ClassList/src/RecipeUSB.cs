/*
 * Moves recipe data between the PC and a device over a 115200-baud USB serial port. A download
 * thread receives a length-prefixed integrity file and compares it with a saved copy. It then
 * reopens the port, passes a 4-byte handshake, streams the recipe database after a 4-byte length
 * and ends on a one-byte verdict. An upload thread receives an 8-byte length and the device's
 * database, then a further thread turns its SQLite tables into one CSV per recipe group. Results
 * reach the caller through the two events and CommonConstants.communicationStatus (1 running, 0
 * done, -1 failed); Close nulls an open port, so Open must precede later traffic.
 */
#define DEBUG
using System.Data.SQLite;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Management;
using System.Linq;
using Microsoft.Win32;
namespace ClassList
{
    public class RecipeUSB
    {
        /// <summary>
        /// Returned by SendData; CheckDeviceFileStatusOnDevice goes on to read the device's reply
        /// only when it gets this value.
        /// </summary>
        private const int SUCCESS = 0;
        /// <summary>
        /// Returned by SendData after any write exception, once a strCommunicationTimeout status
        /// has been raised.
        /// </summary>
        private const int FAILURE = -1;
        public static string _uploadFileName = "";
        /// <summary>
        /// Vendor and product ids as hexadecimal text, the form Windows uses inside USB device ids;
        /// GetQTProductPort matches this same pair, written as a literal inside its search string.
        /// </summary>
        public static string VID = "1B31";
        public static string PID = "0001";
        /// <summary>
        /// Backing field for UploadDataInformation. StatrtUSBUpload copies it once when its thread
        /// starts, and only the value 512 leads to a transfer.
        /// </summary>
        private int _uploadDatainfo;
        /// <summary>
        /// Port name kept from the constructor so that Open can build a new SerialPort after Close
        /// has set _serialPort to null.
        /// </summary>
        string COMPort = "";
        SerialPort _serialPort;
        /// <summary>
        /// One-byte receive buffer shared by every ReadData call. Close sets it to null, which is
        /// why the second download pass allocates it again before its handshake.
        /// </summary>
        private byte[] buffer = new byte[1];
        /// <summary>
        /// Four-byte reply buffer. ReadDataForUpload replaces it with a new array on each call, so
        /// an array it returned earlier is not overwritten by later reads.
        /// </summary>
        private byte[] bufferUpload = new byte[4];
        /// <summary>
        /// Eight-byte buffer that ReadPasswordForUpload replaces on each call and ReadByteForUpload
        /// reuses through slot 0; Close leaves this one in place.
        /// </summary>
        private byte[] bufferUploadPassword = new byte[8];
        /// <summary>
        /// Worker threads for download and upload. Each start creates a new Thread and stores it
        /// here, and nothing in this class joins them.
        /// </summary>
        Thread _USBThread, _USBUploadThread = null;

        public delegate void DownloadPercentage(float pPercentage);
        public delegate void DownloadStatusForQT(int pMessage);
        /// <summary>
        /// Progress event, 0 to 100. Every raise in this class checks it for null first, so having
        /// no subscriber is allowed.
        /// </summary>
        public event DownloadPercentage _deviceDownloadEthernetPercentage;
        /// <summary>
        /// Status event carrying a DownloadingStatusMessagesForQT value as int. It is raised
        /// without a null check, so a handler must be attached before any method that can report
        /// status runs.
        /// </summary>
        public event DownloadStatusForQT _deviceDownloadEthernetStatus;
        /// <summary>
        /// SQLite objects used only inside DatabaseConnection; dTable holds each loaded table just
        /// long enough to add it to listOfTables.
        /// </summary>
        SQLiteConnection m_dbConnection;
        SQLiteCommand command;
        SQLiteDataReader reader;
        DataTable dTable = null;
        /// <summary>
        /// Existence flags for the uploaded database and its -shm and -wal side files;
        /// StatrtUSBUpload resets all three to false at the start of each upload.
        /// </summary>
        bool blDBFile = false;
        bool blDBShmFile = false;
        bool blDBWalFile = false;
        int count = 0;
        /// <summary>
        /// Path of the uploaded database without its ".db" extension, set by uploadApplication
        /// after a successful upload; DatabaseConnection appends ".db" when it builds the
        /// connection string.
        /// </summary>
        string _fileName = "";
        DataSet dataSet = null;
        /// <summary>
        /// Filled by DatabaseConnection in schema order and read by GenerateRecipeCSV at indexes 0
        /// and 1. Tables are appended and the list is not cleared in this class, so those indexes
        /// refer to the first two tables loaded during the object's life.
        /// </summary>
        List<DataTable> listOfTables = new List<DataTable>();
        /// <summary>
        /// Counts failed Open attempts; at 5 Open stops retrying and reports strPrizmNotReady. It
        /// is reset only in the constructor, so the limit counts failures over the object's whole
        /// life.
        /// </summary>
        public int _openCount = 0;
        /// <summary>
        /// Selects the upload kind. The caller sets it before USBUpload, because the upload thread
        /// reads it only once, when it starts.
        /// </summary>
        public int UploadDataInformation
        {
            get { return _uploadDatainfo; }
            set { _uploadDatainfo = value; }
        }
        /* RecipeUSB Constructor (used only for Constructor)*/
        public RecipeUSB(string ComPort)
        {
            try
            {
                LogWriter logWriter = new LogWriter("start opening port");
                    // Only builds the port object; nothing here opens it, so a caller must call
                    // Open before USBDownload or USBUpload, whose threads begin by reading from
                    // the port.
                    _serialPort = new SerialPort(ComPort, 115200, Parity.None, 8, StopBits.One);

                new LogWriter( "port open ");
                COMPort = ComPort;
                // Reads and writes that wait longer than 3000 ms throw TimeoutException; Open
                // applies the same limits when it rebuilds the port.
                _serialPort.ReadTimeout = 3000;
                _serialPort.WriteTimeout = 3000;
                // Starts the Open retry budget at zero.
                _openCount = 0;

            }
            catch (Exception ex)
            {
                new LogWriter( "port opening exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPrizmNotReady));
            }
        }
        /*Initialize Recipe Download */
        public bool USBDownload()
        {
            // Communication is marked as running before the abort check, so an aborted start
            // leaves the shared status at 1.
            CommonConstants.communicationStatus = 1;
            // An abort requested before the download begins is reported, the input buffer is
            // drained, the port is closed and false is returned.
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return false;
            }
            // The worker thread starts only when the recipe download flag is set; otherwise the
            // method returns true without any transfer or status event.
            if (CommonConstants._recipeDownloadFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));
                _USBThread = new Thread(new ThreadStart(this.StartDownloadUSB));
                _USBThread.Priority = ThreadPriority.Highest;
                Thread.Sleep(100);
                _USBThread.Start();
                new LogWriter(" started sending Application");
            }
            // True says only that no abort was pending; the outcome of the transfer arrives later
            // through the status event.
            return true;
        }

        /*Start of Recipe Download Thread*/
        public void StartDownloadUSB()
        {

            CommonConstants.communicationStatus = 1;
            // Resets the progress display to 0 before any port access.
            if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(0);
            LogWriter.WriteLogForUpload("Start 0%");
            // Receives the device's one-byte verdict after both passes; it is read after the loop,
            // so any pass that ends in return skips it.
            byte[] btproductInfoFirmWare = new byte[1];
            try
            {
                // An abort set before the first read ends the thread with strCommunicationAborted
                // before any data is received.
                if (CommonConstants._abortFlag)
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    new LogWriter("CommunicationAborted. _abortFlag true");
                    ClearSerialBufferData();
                    Close();
                    return;
                }

                string installFolder = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;

                 string downloadFolderpath = installFolder + @"\QTRecipeFile";

                // Database that pass 1 sends. The folder and file must already exist:
                // File.OpenRead throws otherwise, and the outer catch reports
                // strCommunicationAborted.
                string matDB = downloadFolderpath + @"\recipememdb.db";

                int length = 0;

                // path1 is the install folder; pass 0 replaces path2 with the path of the received
                // integrity file.
                string path1 = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;

                string path2 = path1;

                // Two passes in fixed order: pass 0 receives and checks the integrity file, pass 1
                // sends the database. Every failure inside leaves the method through return, so
                // pass 1 runs only after pass 0 has matched.
                for (int i = 0; i < 2; i++)
                {

                    if (i == 0)
                    {//write data to txt folder to check the integrity
                        byte[] _binaryReceivedData;
                        _binaryReceivedData = new byte[4];
                        Thread.Sleep(200);
                        // Nothing is sent to the device before this read in pass 0, so the length
                        // prefix must already be on its way when the thread starts.
                        _serialPort.Read(_binaryReceivedData, 0, _binaryReceivedData.Length);
                        // The length prefix is 4 bytes in the machine's byte order, which is
                        // little-endian on Windows x86/x64. It is read after a short settling
                        // delay, the same one the upload path uses.
                        length = BitConverter.ToInt32(_binaryReceivedData, 0);

                        // These counters are local to this pass; the file length check below, not
                        // status, decides success.
                        long totalBytesRead = 0;
                        int oldProgressPercentage = 0;
                        bool status = false;
                        // Creates the upload folder under the install folder if it is missing; the
                        // received integrity file and its reference copy both live there.
                        if (!Directory.Exists(path1 + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME)) Directory.CreateDirectory(path1 + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME);

                        path2 = path1 + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + @"\Integrity.txt";

                        try
                        {
                            // FileMode.Create truncates any earlier Integrity.txt, so a shorter
                            // transfer cannot leave old bytes at its end.
                            using (var outputStream = File.Open(path2, FileMode.Create))
                            {
                                try
                                {
                                    // Drains whatever the driver has buffered, writes it and polls
                                    // again. When a poll finds nothing and the file is still short
                                    // of the announced length, it waits 50 ms once and polls
                                    // again; a second empty poll ends the loop. If nothing is
                                    // buffered yet at this point, the loop body never runs and the
                                    // file stays empty.
                                    int bytesRead = _serialPort.BytesToRead;

                                    var buffer = new byte[bytesRead];
                                    totalBytesRead = bytesRead;

                                    while (bytesRead != 0)
                                    {
                                        if (CommonConstants._abortFlag)
                                        {
                                            LogWriter.WriteLog("Abort clicked....");
                                            ClearSerialBufferData();
                                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                            Close();
                                            return;
                                        }
                                        // The buffer is sized to the last BytesToRead poll, and
                                        // the whole buffer is written to the file.
                                        _serialPort.Read(buffer, 0, buffer.Length);
                                        outputStream.Write(buffer, 0, buffer.Length);
                                        bytesRead = _serialPort.BytesToRead;
                                        // Example: with 6000 of 10000 bytes written and nothing
                                        // buffered, the loop sleeps 50 ms; if more bytes have
                                        // arrived it goes on, otherwise it stops at 6000 and the
                                        // length check reports strCRCMismatch.
                                        if (bytesRead == 0)
                                        {
                                            if (length != outputStream.Length)
                                            {
                                                Thread.Sleep(50);
                                                bytesRead = _serialPort.BytesToRead;
                                            }
                                        }


                                        // You may want to ensure the actual total bytes read is not larger than fileSize if you are concerned that the device may be in error or sending wrong data
                                        totalBytesRead += bytesRead;


                                        // Progress percentage can be found this way
                                        var progressPercentage = (int)((decimal)totalBytesRead / (decimal)length * 100);

                                        // We don't want to overload the caller with notifications if the percentage didn't change
                                        if (oldProgressPercentage < progressPercentage)
                                        {
                                            // totalBytesRead already includes the chunk about to
                                            // be read, so progress runs one chunk ahead. Example:
                                            // 2048 buffered bytes of an 8192-byte file give
                                            // (int)(2048/8192*100) = 25. A length of 0 makes the
                                            // decimal division throw DivideByZeroException, which
                                            // the catch below reports as strCommunicationAborted.
                                            // Only rises are reported, so each percentage value is
                                            // raised at most once.
                                            if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(progressPercentage);

                                            oldProgressPercentage = progressPercentage;
                                        }

                                        // Sized for the next Read; a size of 0 lets the loop
                                        // condition end the transfer.
                                        buffer = new byte[bytesRead];
                                    }

                                    // The only success test is that the file holds exactly the
                                    // announced number of bytes. The port is closed here, so pass
                                    // 1 must reopen it.
                                    if (length == outputStream.Length)
                                    {
                                        status = true;
                                        Close();
                                        // File download complete
                                    }
                                    else
                                    {
                                        // Length mismatch: the partial file stays on disk,
                                        // communicationStatus becomes -1 and strCRCMismatch is
                                        // reported.
                                        outputStream.Flush();
                                        outputStream.Dispose();
                                        outputStream.Close();
                                        CommonConstants.communicationStatus = -1;
                                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCRCMismatch));
                                        LogWriter.WriteLog("Upload data missmatch...:( ");
                                        Close();
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any read or write failure during the transfer resets
                                    // communicationType to 0, marks failure and reports
                                    // strCommunicationAborted.
                                    CommonConstants.communicationType = 0;
                                    CommonConstants.communicationStatus = -1;
                                    new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    ClearSerialBufferData();
                                    outputStream.Flush();
                                    outputStream.Dispose();
                                    outputStream.Close();
                                    Close();
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches failures outside the receive loop, such as File.Open failing
                            // while Integrity.txt is held open elsewhere.
                            CommonConstants.communicationType = 0;
                            CommonConstants.communicationStatus = -1;
                            new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }


                        string sourcePath = path2;
                        // Reference copy that must already exist in the upload folder; the
                        // received file has to match it line for line.
                        string targetPath = path1 + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\UpFolderIntegrityFile.txt";

                        if (File.Exists(sourcePath) && File.Exists(targetPath))
                        {
                            // SequenceEqual over ReadLines compares line text in order, so
                            // differences in line-ending style do not count, but any changed,
                            // missing or extra line does.
                            bool check = File.ReadLines(sourcePath).SequenceEqual(File.ReadLines(targetPath));
                            // A differing file is reported as strMatrixMismatch and ends the
                            // download before any recipe data is sent.
                            if (check == false)
                            {
                                CommonConstants.communicationType = 0;
                                CommonConstants.communicationStatus = -1;
                                new LogWriter("USBSerialQT Uploading exception  : ");
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strMatrixMismatch));
                                Close();
                                return;
                            }
                            else
                            {
                                // Marks the check as passed; pass 1 sets the status again after
                                // its own handshake.
                                CommonConstants.communicationStatus = 0;
                            }
                        }
                        else
                        {
                            // A missing integrity file or reference copy ends the download with
                            // strCommunicationAborted.
                            CommonConstants.communicationType = 0;
                            CommonConstants.communicationStatus = -1;
                            new LogWriter("USBSerialQT Uploading exception  : ");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            Close();
                            return;
                        }
                    }
                    if (i == 1)
                    {//write actual data files
                        // Reopens the port that pass 0 closed; Open builds a new SerialPort
                        // because Close set the field to null.
                        Open();
                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(0);
                        // Recreated because Close set buffer to null and ReadData reads into it.
                        buffer = new byte[1];
                        // Four-byte command that starts the recipe send; the device answers with
                        // four single bytes, read below.
                        var b = new byte[4];
                        b[0] = 4;
                        b[1] = 111;
                        b[2] = 112;
                        b[3] = 114;

                        SendData(b);
                        Thread.Sleep(200);
                        // ReadData returns the same shared array on every call, so each reply byte
                        // is copied into a local before the next call overwrites it. A timed-out
                        // read yields 0 and raises strCommunicationTimeout.
                        byte[] ack = ReadData();
                        byte res = ack[0];
                        byte[] A1 = ReadData();
                        byte A = A1[0];
                        byte[] T1 = ReadData();
                        byte T = T1[0];
                        byte[] Y1 = ReadData();
                        byte Y = Y1[0];
                        // The reply must start with 0x04 and carry 'Q', 'T', then 'Y' to proceed
                        // or 'N' for no recipe. A 0x04 reply with any other bytes sends nothing
                        // and continues to the final verdict read.
                        if (res == 0x04)
                        {
                            if (A == 0x51 && T == 0x54)
                            {
                                if (Y == 0x59)
                                {
                                    // Blocks of 4096 bytes; the last block may be shorter.
                                    int blockSize = 4096;
                                    long totalBytesTransferrd = 0;

                                    var fileData = new byte[blockSize];
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();

                                    using (FileStream _inputStream = File.OpenRead(matDB))
                                    {
                                        // The first block is read before the length is sent, and
                                        // each later block is read at the end of the loop, so a
                                        // read of 0 bytes ends the transfer.
                                        int bytesRead = _inputStream.Read(fileData, 0, blockSize);
                                        // The file size goes out as a 4-byte int in machine byte
                                        // order. A file over int.MaxValue bytes makes
                                        // Convert.ToInt32 throw OverflowException, which the outer
                                        // catch reports as strCommunicationAborted.
                                        length = Convert.ToInt32(new FileInfo(matDB).Length);
                                        byte[] URlen = BitConverter.GetBytes(length);
                                        _serialPort.Write(URlen, 0, URlen.Length);



                                        while (bytesRead > 0)
                                        {
                                            try
                                            {
                                                // Checked before every block, so an abort stops the
                                                // send within one 4096-byte write and the device
                                                // receives a short file.
                                                if (CommonConstants._abortFlag)
                                                {
                                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                                    ClearSerialBufferData();
                                                    _inputStream.Flush();
                                                    _inputStream.Dispose();
                                                    _inputStream.Close();
                                                    Close();
                                                    return;
                                                }
                                                _serialPort.Write(fileData, 0, bytesRead);

                                                totalBytesTransferrd += bytesRead;
                                                // This pass fills only half the progress range.
                                                // Example: 2048 of 8192 bytes sent gives
                                                // (int)(2048/8192*50) = 12. The value 100 is raised
                                                // only after the device's 'Y' verdict.
                                                var progressPercentage = (int)((decimal)totalBytesTransferrd / (decimal)length * 50);
                                                if (i == 2)
                                                {
                                                    progressPercentage += 50;
                                                }
                                                if (i == 1 || i == 2)
                                                {
                                                    // The send loop never raises 100 itself.
                                                    if (progressPercentage < 100)
                                                    {
                                                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(progressPercentage);
                                                    }
                                                }
                                                // Reader portion in the loop
                                                bytesRead = _inputStream.Read(fileData, 0, blockSize);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A write timeout or read error here marks failure,
                                                // closes the database file and the port, and reports
                                                // strCommunicationAborted.
                                                CommonConstants.communicationStatus = -1;
                                                new LogWriter("USBSerialQT StartDownloadUSBApplication while loop exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                                ClearSerialBufferData();
                                                _inputStream.Flush();
                                                _inputStream.Dispose();
                                                _inputStream.Close();
                                                Close();
                                                return;
                                            }
                                        }
                                    }
                                }

                                else if (Y == 0x4e)
                                {
                                    CommonConstants.communicationStatus = -1;
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strRecipeNotPresent));
                                    Close();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A first reply byte other than 0x04, including the 0 left by a
                            // timed-out read, is reported as strCommunicationTimeout and the port
                            // is closed.
                            CommonConstants.communicationStatus = -1;
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                            Close();
                        }
                        // Set after pass 1 on every path that reaches this point.
                        CommonConstants.communicationStatus = 0;

                    }
                }
            }
            catch (Exception ex)
            {
                // Covers exceptions not handled inside a pass, such as File.OpenRead failing on a
                // missing database file.
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBApplication exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return;
            }



            try
            {
                // After the data, the thread waits up to 5000 ms for a one-byte verdict; the
                // longer limit stays set on this port object until it is closed.
                _serialPort.ReadTimeout = 5000;
                _serialPort.Read(btproductInfoFirmWare, 0, btproductInfoFirmWare.Length);
            }
            catch (Exception ex)
            {
                // A failed verdict read leaves the byte at 0, which falls to the timeout branch
                // below.
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT StartDownloadUSBFirmWare exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
            }

            // 'Y' completes the download with progress 100 and strDownloadComplete, 'N' reports
            // strCommunicationAborted, and any other byte reports strCommunicationTimeout; the
            // port is closed in all three cases.
            if (btproductInfoFirmWare[0] == 0x59)
            {
                new LogWriter("Project response 89 Completed.");
                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                CommonConstants.communicationStatus = 0;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                Close();
            }
            else if (btproductInfoFirmWare[0] == 0x4e)
            {
                new LogWriter("Project response 78");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
            }
            else
            {
                new LogWriter("Project responseis different.");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                Close();
            }
            // Written on every path that reaches the verdict check, failures included.
            LogWriter.WriteLogForUpload("End 100%");
        }
        
    
        /// <summary>
        /// Starts the upload thread and returns at once; UploadDataInformation must be set first,
        /// and results arrive only through the events. The 100 ms pause holds the caller before the
        /// thread starts.
        /// </summary>
        public void USBUpload()
        {

            LogWriter.WriteLog("Upload data Method  ");

            _USBUploadThread = new Thread(new ThreadStart(this.StatrtUSBUpload));
            _USBUploadThread.Priority = ThreadPriority.Highest;

            Thread.Sleep(100);
            _USBUploadThread.Start();
            new LogWriter(" started Uploading Application Thread");

        }

        /// <summary>
        /// Thread body that dispatches on the upload kind read once from UploadDataInformation. 512
        /// reports strUploadingRecipe and runs uploadApplication; any other value is reported as
        /// strCommunicationAborted without touching the port.
        /// </summary>
        void StatrtUSBUpload()
        {
            blDBFile = false;//File existance for _Light_Mat
            blDBShmFile = false;// File existance for _Light_Mat.shm
            blDBWalFile = false;//File existance for _Light_Mat.Wal

            int UploadInformation = UploadDataInformation;
            LogWriter.WriteLogForUpload("Upload data Information : " + UploadInformation);

            bool status = false;

            switch (UploadInformation)
            {
                case 512:
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadingRecipe));
                        status = uploadApplication(512);
                    }
                    break;
                default:
                    LogWriter.WriteLogForUpload("Upload data Info: Defult: Error Please check code");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    break;
            }
        }
  
        /// <summary>
        /// Receives the device's recipe database and saves it as UPLOAD_RECIPE_FILE_NAME plus ".db"
        /// in the upload folder. The device must already be sending: after a pause the method reads
        /// an 8-byte length, drains the port until the file reaches that length, closes the port
        /// and, on success, starts ConvertLoggedDataToCSV on another thread. It returns false on an
        /// early abort, an unknown kind or a transfer failure, and true otherwise, including after
        /// the outer catch has reported an error.
        /// </summary>
        bool uploadApplication(int uploadInformation)
        {
            // Marks communication as running for the whole upload.
            CommonConstants.communicationStatus = 1;
            Thread thrdExcelExport;

            try
            {
                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(0);
                // An abort set before any data is read drains the input, reports
                // strCommunicationAborted and returns false.
                if (CommonConstants._abortFlag)
                {
                    LogWriter.WriteLog("Abort clicked....");
                    ClearSerialBufferData();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }

                string INSTALLED_FLEXISOFT_LOCATION = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                /*Create folder to download upload file*/

                if (!Directory.Exists(INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME))
                    Directory.CreateDirectory(INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME);

                string matBinFile = INSTALLED_FLEXISOFT_LOCATION;
               

                // Only 512 names a target file; any other value drains the input, closes the port
                // and returns false.
                if (uploadInformation == 512)
                {
              
                    matBinFile = INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\" + CommonConstants.UPLOAD_RECIPE_FILE_NAME + ".db";
                    LogWriter.WriteLogForUpload("Upload File name " + matBinFile);
                }        
               

                else
                {
                    LogWriter.WriteLog("Got Different Download data...:" + uploadInformation);
                    ClearSerialBufferData();
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                    return false;
                }

                byte[] _binaryReceivedData;
                _binaryReceivedData = new byte[8];

                if (uploadInformation == 16)//Exceptional case 
                    Thread.Sleep(1000);
                else
                    Thread.Sleep(200);

                // Reads the 8-byte length prefix after the pause above. BitConverter uses machine
                // byte order, which is little-endian on Windows x86/x64, and a Read that returns
                // fewer bytes leaves the rest of the array at 0.
                _serialPort.Read(_binaryReceivedData, 0, _binaryReceivedData.Length);
                long length = BitConverter.ToInt64(_binaryReceivedData, 0);

                // Progress state for this transfer; status turns true only when the file length
                // matches.
                long totalBytesRead = 0;
                int oldProgressPercentage = 0;
                bool status = false;

                try
                {
                    // Running pending finalizers lets unreachable objects still holding the
                    // database file release their handles before FileMode.Create truncates it.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // FileMode.Create truncates the previous upload, so a shorter database cannot
                    // keep old trailing bytes.
                    using (var outputStream = File.Open(matBinFile, FileMode.Create))
                    {
                        try
                        {
                            // Same receive loop as for the integrity file in StartDownloadUSB:
                            // drain what is buffered, poll again, and wait 50 ms once when the
                            // buffer is empty but the file is still short of the length; a second
                            // empty poll ends the loop.
                            int bytesRead = _serialPort.BytesToRead;

                            var buffer = new byte[bytesRead];
                            totalBytesRead = bytesRead;

                            while (bytesRead != 0)
                            {
                                // An abort inside the loop reports strCommunicationAborted and
                                // returns false; the partly written file is left behind when the
                                // using block closes it.
                                if (CommonConstants._abortFlag)
                                {
                                    LogWriter.WriteLog("Abort clicked....");
                                    ClearSerialBufferData();
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    Close();
                                    return false;
                                }
                                _serialPort.Read(buffer, 0, buffer.Length);
                                outputStream.Write(buffer, 0, buffer.Length);
                                bytesRead = _serialPort.BytesToRead;
                                if (bytesRead == 0)
                                {
                                    if (length != outputStream.Length)
                                    {
                                        Thread.Sleep(50);
                                        bytesRead = _serialPort.BytesToRead;
                                    }
                                }


                                // You may want to ensure the actual total bytes read is not larger than fileSize if you are concerned that the device may be in error or sending wrong data
                                totalBytesRead += bytesRead;


                                // Progress percentage can be found this way
                                var progressPercentage = (int)((decimal)totalBytesRead / (decimal)length * 100);

                                // We don't want to overload the caller with notifications if the percentage didn't change
                                if (oldProgressPercentage < progressPercentage)
                                {
                                    // Same percentage as in the download receive loop. Example:
                                    // 1048576 bytes counted of a 4194304-byte database give 25; a
                                    // length of 0 throws DivideByZeroException, which the catch
                                    // below reports.
                                    if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(progressPercentage);

                                    oldProgressPercentage = progressPercentage;
                                }

                                // Sized for the next read; 0 ends the loop.
                                buffer = new byte[bytesRead];
                            }

                            // Exact length equality is the only success test; the port is closed
                            // on both outcomes.
                            if (length == outputStream.Length)
                            {
                                status = true;
                                Close();
                                // File download complete
                            }
                            else
                            {
                                // A length mismatch keeps the partial file, sets
                                // communicationStatus to -1, reports strCRCMismatch and returns
                                // false.
                                outputStream.Flush();
                                outputStream.Dispose();
                                outputStream.Close();
                                CommonConstants.communicationStatus = -1;
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCRCMismatch));
                                LogWriter.WriteLog("Upload data missmatch...:( ");
                                Close();
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Read or write errors reset communicationType to 0, mark failure and
                            // report strCommunicationAborted.
                            CommonConstants.communicationType = 0;
                            CommonConstants.communicationStatus = -1;
                            new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            ClearSerialBufferData();
                            outputStream.Flush();
                            outputStream.Dispose();
                            outputStream.Close();
                            Close();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches File.Open failures, for example while the database file is still
                    // held open elsewhere.
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    ClearSerialBufferData();
                    Close();
                    return false;
                }
                // After a complete file, _fileName gets the path without ".db", because
                // DatabaseConnection adds the extension itself.
                if (status && uploadInformation == 512)
                {
                  
                     matBinFile = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\"
                        + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\"
                        + CommonConstants.UPLOAD_RECIPE_FILE_NAME;

                    string destinationFile = matBinFile + ".db";

                    _fileName = matBinFile;

                    // When the file exists, CSV export starts on its own thread and
                    // strUploadComplete with 100% is reported at once, without waiting for the
                    // export, so completion can arrive before the CSV files exist. If the file is
                    // missing, no status is raised and the method still returns true.
                    if (File.Exists(destinationFile))
                    {
                        thrdExcelExport = new Thread(ConvertLoggedDataToCSV);
                        thrdExcelExport.Priority = ThreadPriority.AboveNormal;
                        Thread.Sleep(50);
                        thrdExcelExport.Start();
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strUploadComplete));
                        LogWriter.WriteLogForUpload("Upload Completed END....");
                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                        // Set only on this path, after the completion status has been raised.
                        CommonConstants._uploadLoggedDataCompleteFlag = true;
                    }

                }


            }
            catch (Exception ex)
            {
                // Catches errors outside the transfer, such as failing to create the upload
                // folder; here the status is reported after the port is closed.
                CommonConstants.communicationType = 0;
                CommonConstants.communicationStatus = -1;
                new LogWriter("USBSerialQT Uploading exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                ClearSerialBufferData();
                Close();
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
            }

            LogWriter.WriteLog("Upload completd after ctach block");
            // Reached after success, after a missing file and after the outer catch alike.
            return true;
        }

        /// <summary>
        /// Asks the device whether it holds the file named by _UploadfileInfoByte and returns true
        /// only for a 0x04 'Q' 'T' 'Y' reply, leaving the port open. Every other outcome closes the
        /// port and returns false, raising strRecipeNotPresent for an 'N' to query 0x09,
        /// strCommunicationAborted for unexpected reply bytes, and strCommunicationTimeout for a
        /// failed send or a wrong first byte.
        /// </summary>
        private bool CheckDeviceFileStatusOnDevice(byte _UploadfileInfoByte)
        {
            var b = new byte[4];
            b[0] = 0x04;
            b[1] = _UploadfileInfoByte;
            b[2] = Convert.ToByte('Q');
            b[3] = Convert.ToByte('T');
            int serialWriteStatus = SendData(b);
            if (serialWriteStatus == SUCCESS)
            {
                // Gives the device 500 ms to answer before the read.
                Thread.Sleep(500);
                byte[] ack = new byte[4];

                // ReadDataForUpload hands back a new 4-byte array; after a failed read it holds
                // zeros or a partial reply, which the first-byte check below then rejects.
                ack = ReadDataForUpload();
                if (ack != null)
                {
                    if (ack[0] == 0x04)
                    {
                        if (ack[1] == 0x51 && ack[2] == 0x54)//51=>Q and 54=>T
                        {
                            if (ack[3] == 0x59) //59=>Y
                                return true;
                            else if (ack[3] == 0x4e)//4E=>N
                            {
                                // Only query 0x09 maps an 'N' to strRecipeNotPresent; for other
                                // queries the port closes without a status event.
                                if (_UploadfileInfoByte == 0x09)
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
        /// Runs on the thread started after a successful upload. DatabaseConnection must fill
        /// listOfTables before GenerateRecipeCSV reads it, so the two calls stay in this order;
        /// exceptions from either are not caught in this method.
        /// </summary>
        void ConvertLoggedDataToCSV()
        {
            LogWriter.WriteLogForUpload("Start CSV convert for Recipe Data  ");
                DatabaseConnection();
                GenerateRecipeCSV();
            LogWriter.WriteLogForUpload("End CSV convert for Recipe Data  ");


        }

        /* Export Recipe information*/
        public void GenerateRecipeCSV()
        {
            // Timestamp for the folder name: year, day, then month without padding, followed by
            // hours, minutes and seconds, with "--" between the date and time parts.
            string dateTime = DateTime.Now.ToString("yyyy-dd-M--HH-mm-ss");
            // CommonConstants.RecipeFolder is extended in place, so each export nests its folder
            // inside the previous export's folder unless other code resets the field.
            CommonConstants.RecipeFolder = CommonConstants.RecipeFolder + @"\RecipeUpload_" + dateTime;
            if (!Directory.Exists(CommonConstants.RecipeFolder)) Directory.CreateDirectory(CommonConstants.RecipeFolder);
                if (!string.IsNullOrEmpty(CommonConstants.RecipeFolder))
                {
                    var csvLines = new StringBuilder();
                    if (listOfTables.Count > 0)
                    {
                        // Index 0 must be the value table with GroupNo, RecipeNumber, Element,
                        // Value and RecipeName columns, and index 1 the group table with GroupName
                        // and GroupNo, in the order DatabaseConnection loaded them.
                        DataTable TableOne = listOfTables[0];
                        DataTable TableTwo = listOfTables[1];

                        if (TableTwo != null)
                        {
                            if (TableTwo.Rows.Count > 0)
                            {
                                // One CSV per group row, walked from the last row to the first.
                                for (int i = TableTwo.Rows.Count - 1; i >= 0; i--)
                                {
                                    // The file name is GroupName without its last character, an
                                    // underscore and GroupNo; for example GroupName "Mix1" with
                                    // GroupNo 3 gives "Mix_3.csv". An empty GroupName makes Remove
                                    // throw ArgumentOutOfRangeException.
                                    string grpBased = TableTwo.Rows[i]["GroupName"].ToString().Remove(TableTwo.Rows[i]["GroupName"].ToString().Length - 1, 1)
                                            + "_" + TableTwo.Rows[i]["GroupNo"].ToString();

                                    string _filenameExportCSV = CommonConstants.RecipeFolder + @"\" + grpBased + ".csv";

                                    // Convert.ToInt32 throws FormatException if GroupNo does not
                                    // hold an integer.
                                    int grpNumber = Convert.ToInt32(TableTwo.Rows[i]["GroupNo"].ToString());
                                    if (TableOne != null)
                                    {
                                        if (TableOne.Rows.Count > 0)
                                        {
                                            // SortedList keeps recipe numbers ascending, so the
                                            // CSV rows come out in numeric order whatever the
                                            // table order.
                                            SortedList<int, string> recipeNumberDict = new SortedList<int, string>();
                                            StringBuilder sb = new StringBuilder();

                                            sb.Append("RecipeNumber,");
                                            sb.Append("RecipeName,");
                                            Stack<string> elementName = new Stack<string>();
                                            Dictionary<int, string> recipeName = new Dictionary<int, string>();
                                            // Value rows are scanned from last to first, and each
                                            // value is put in front of those already stored.
                                            // Example: rows for one recipe with elements 0, 1, 2
                                            // give "v2", then "v1,v2", then "v0,v1,v2", so columns
                                            // follow the table's row order.
                                            for (int j = TableOne.Rows.Count - 1; j >= 0; j--)
                                            {

                                                int grpVal = Convert.ToInt32(TableOne.Rows[j]["GroupNo"].ToString());

                                                // Only value rows of the current group contribute to
                                                // this file.
                                                if (grpVal == grpNumber)
                                                {

                                                    // Recipe and element numbers are shown one-based:
                                                    // RecipeNumber 0 becomes 1 and Element 0 becomes
                                                    // "Element 1".
                                                    int recipeNumber = Convert.ToInt32(TableOne.Rows[j]["RecipeNumber"].ToString()) + 1;
                                                    int element = Convert.ToInt32(TableOne.Rows[j]["Element"].ToString());
                                                    string val = TableOne.Rows[j]["Value"].ToString();
                                                    string recipe = TableOne.Rows[j]["RecipeName"].ToString();
                                                    string elementForCSV = @"Element " + Convert.ToString(element + 1);

                                                    // The stack collects each element heading once.
                                                    // string.Join enumerates a Stack from the last push,
                                                    // so the reverse scan that pushes "Element 3",
                                                    // "Element 2", "Element 1" yields the header
                                                    // "Element 1,Element 2,Element 3".
                                                    if (!elementName.Contains(elementForCSV))
                                                    {
                                                        elementName.Push(elementForCSV);
                                                    }

                                                    if (recipeNumberDict.ContainsKey(recipeNumber))
                                                    {
                                                        string existingRecipeData = recipeNumberDict[recipeNumber];
                                                        // Prepending, together with the reverse scan,
                                                        // restores the table's row order within each recipe.
                                                        recipeNumberDict[recipeNumber] = val + "," + existingRecipeData;

                                                        // Each recipe number keeps one name, taken from
                                                        // its rows.
                                                        if (!recipeName.ContainsKey(recipeNumber))
                                                        {
                                                            recipeName.Add(recipeNumber, recipe);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // The first row seen for a recipe number starts its
                                                        // value list and records its name.
                                                        recipeNumberDict.Add(recipeNumber, val);
                                                        recipeName[recipeNumber] = recipe;
                                                    }
                                                }
                                            }
                                            // The header line is written only when the group has
                                            // at least one value row; it follows the RecipeNumber
                                            // and RecipeName columns already appended.
                                            if (elementName.Count > 0)
                                            {
                                                sb.Append(string.Join(",", elementName));
                                                sb.AppendLine();
                                            }
                                            // Each data line is the recipe number, its name, then
                                            // the element values in row order.
                                            if (recipeName.Count > 0 && recipeNumberDict.Count > 0)
                                            {
                                                // Names are looked up by recipe number, so each row
                                                // gets the name recorded for that recipe.
                                                foreach (int key in recipeNumberDict.Keys)
                                                {
                                                    int number = key;
                                                    sb.Append(number).Append(",");
                                                    sb.Append(recipeName[number] + "," + recipeNumberDict[number]);
                                                    sb.AppendLine();
                                                }
                                            }

                                            // Groups without value rows produce no file.
                                            // AppendAllText adds to an existing file, so two
                                            // groups with the same file name end up in one CSV.
                                            if (elementName.Count > 0)
                                            {
                                                File.AppendAllText(_filenameExportCSV, sb.ToString());
                                            }

                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                 
                   
            
        }

    /*Database Connection*/
    public void DatabaseConnection()
        {


            // Opens the database at _fileName plus ".db" with SQLite version 3 options; _fileName
            // must be set first, which uploadApplication does before it starts the export thread.
            string clog = string.Format("Data Source={0}.db;Version=3;New=True;Compress=True;", _fileName);
            m_dbConnection = new SQLiteConnection(clog);
            m_dbConnection.Open();
            // The "Tables" schema holds one row per table, and column 2 of each row holds the
            // table name.
            DataTable tables = m_dbConnection.GetSchema("Tables");
            string tablename;
            foreach (DataRow row in tables.Rows)
            {
                tablename = (string)row[2];
                // Quotes the name as an SQL identifier, doubling embedded double quotes, so names
                // with spaces or quotes still select correctly.
                string strsel = "select * from \"" + tablename.Replace("\"", "\"\"") + "\"";
                command = new SQLiteCommand(strsel, m_dbConnection);
                // Each table is read whole into a new DataTable named after it, then appended to
                // listOfTables in schema order.
                reader = command.ExecuteReader();
                using (reader)
                {
                    dTable = new DataTable(tablename);
                    dTable.BeginLoadData();
                    dTable.Load(reader, LoadOption.OverwriteChanges);
                    dTable.EndLoadData();

                }
                command.Dispose();
                listOfTables.Add(dTable);

            }
            // The loaded tables stay in memory after the connection closes.
            m_dbConnection.Close();
        }

        /// <summary>
        /// Asks WMI for Win32_SerialPort devices and returns the DeviceID, the port name, of the
        /// first one whose PNPDeviceID contains either of two USB VID/PID markers, or "None" when
        /// none matches. The id is upper-cased before matching, so its case in WMI does not matter.
        /// </summary>
        public static string GetQTProductPort()
        {
            string productPort = "None";
            string[] ports = SerialPort.GetPortNames();
            System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort");
            ManagementObjectCollection collection = searcher.Get();
            if (collection.Count > 0)
            {
                foreach (ManagementObject Mobject in collection)
                {
                    if (Mobject["PNPDeviceID"].ToString().ToUpper().Contains("USB\\VID_1B31&PID_0001\\"))
                    {
                        {
                           return Mobject["DeviceID"].ToString();
                        }
                    }
                    if (Mobject["PNPDeviceID"].ToString().ToUpper().Contains("USB\\VID_0525&PID_A4A7\\"))
                    {
                        {
                            return Mobject["DeviceID"].ToString();
                        }
                    }
                }
            }

            return productPort;
        }
        /// <summary>
        /// Searches the registry under HKLM\SYSTEM\CurrentControlSet\Enum for device keys whose
        /// names start with VID_ and PID_ for the given ids, ignoring case, and collects the
        /// PortName value from each instance's "Device Parameters" key. The '.' in the pattern
        /// matches whatever single character separates the two ids. An instance without that key
        /// makes rk6 null and GetValue throw NullReferenceException; a key without PortName adds
        /// null to the list.
        /// </summary>
        private static List<string> ComPortNames(String VID, String PID)
        {
            string pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey rk1 = Microsoft.Win32.Registry.LocalMachine;
            RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            foreach (String s3 in rk2.GetSubKeyNames())
            {
                RegistryKey rk3 = rk2.OpenSubKey(s3);
                foreach (String s in rk3.GetSubKeyNames())
                {
                    if (_rx.Match(s).Success)
                    {
                        RegistryKey rk4 = rk3.OpenSubKey(s);
                        foreach (String s2 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s2);
                            RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
                            comports.Add((string)rk6.GetValue("PortName"));
                        }
                    }
                }
            }
            return comports;
        }
        /// <summary>
        /// Writes the whole array; any exception is logged, reported as strCommunicationTimeout and
        /// turned into FAILURE.
        /// </summary>
        public int SendData(byte[] btData)
        {
            try
            {
                _serialPort.Write(btData, 0, btData.Length);
                return SUCCESS;
            }
            catch (Exception ex)
            {
                new LogWriter( "port SendData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                return FAILURE;
            }
        }
        /// <summary>
        /// After a failed read, the returned byte is set to 0 so that no stale byte is returned as
        /// fresh data, and strCommunicationTimeout is raised.
        /// </summary>
        public byte[] ReadData()
        {
            try
            {
                // Reads one byte into the shared buffer and returns that same array each time, so
                // callers must copy the byte before the next call. After Close the buffer is null,
                // the read then throws, the null check skips the reset, and null is returned.
                _serialPort.Read(buffer, 0, buffer.Length);
            }
            catch (Exception ex)
            {
                new LogWriter( "port ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                if (buffer != null) buffer[0] = 0;
            }
            return buffer;
        }
        /// <summary>
        /// Reads up to four bytes into a freshly allocated array, so earlier results are not
        /// overwritten. A failed read is only logged: no status event is raised, and the array
        /// holds zeros or a partial reply.
        /// </summary>
        public byte[] ReadDataForUpload()
        {
            try
            {
                bufferUpload = new byte[4];
                _serialPort.Read(bufferUpload, 0, bufferUpload.Length);
            }
            catch (Exception ex)
            {
                new LogWriter( "port ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
            }
            return bufferUpload;
        }
        /// <summary>
        /// Reads up to len bytes into a new 8-byte array, so bytes past len stay 0. A len outside 0
        /// to 8 makes Read throw, which is handled like a timeout: strCommunicationTimeout is
        /// raised and the first byte is set to 0.
        /// </summary>
        public byte[] ReadPasswordForUpload(int len)
        {
            try
            {
                bufferUploadPassword = new byte[8];
                _serialPort.Read(bufferUploadPassword, 0, len);
            }
            catch (Exception ex)
            {
                new LogWriter( "port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }
            return bufferUploadPassword;
        }

        /// <summary>
        /// Reads one byte into slot 0 of bufferUploadPassword and returns it, or returns 0 with
        /// strCommunicationTimeout after a failed read, so a real 0 byte and a failure look alike
        /// to the caller.
        /// </summary>
        public byte ReadByteForUpload()
        {
            byte bt = 0;
            try
            {
                _serialPort.Read(bufferUploadPassword, 0, 1);
                bt = bufferUploadPassword[0];
            }
            catch (Exception ex)
            {
                new LogWriter( "port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                bufferUploadPassword[0] = 0;
            }
            return bt;
        }

        /// <summary>
        /// Sends one byte; any exception is swallowed, so the caller gets no sign of a failed
        /// write.
        /// </summary>
        public void WriteByteToDevice(byte pByte)
        {
            try
            {
                byte[] _btBuffer = new byte[1];
                _btBuffer[0] = pByte;
                _serialPort.Write(_btBuffer, 0, 1);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Acts only on a port that exists and is open; only then are the port and the two receive
        /// buffers set to null. A port object that is already closed stays as it is.
        /// </summary>
        public void Close()
        {
            try
            {
                if (_serialPort != null)
                {
                    if (_serialPort.IsOpen)
                    {
                        // The null assignment makes Open build a new SerialPort from COMPort
                        // later.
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
                // Even a failed close drops the port and both buffers and raises
                // strCommunicationTimeout.
                _serialPort = null;
                buffer = null;
                bufferUpload = null;
                LogWriter.WriteLogForUpload("port Closing exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
        }

        /// <summary>
        /// Makes the port usable: it rebuilds the SerialPort from COMPort when the field is null,
        /// opens a closed port, and closes then reopens one that is already open. Failures retry by
        /// recursion after 100 ms.
        /// </summary>
        public void Open()
        {
            try
            {
                if (_serialPort == null)
                {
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
                    _serialPort.Close();
                    _serialPort.Open();
                    LogWriter.WriteLogForUpload("close karun open kela");
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogForUpload("port opening exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                // Example from a fresh count: failures 1 to 4 each retry, and the fifth sets
                // _openCount to 5 and reports strPrizmNotReady instead, so at most five attempts
                // are made.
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
        /// Discards pending input until the port stays quiet: after each discard it checks again
        /// after 2 ms and, if empty, once more after 20 ms. The field must not be null here, since
        /// IsOpen is read without a check and Close sets the field to null.
        /// </summary>
        public void ClearSerialBufferData()
        {
            if (_serialPort.IsOpen)
            {
                int i = _serialPort.BytesToRead;
                while (i != 0)
                {
                    _serialPort.DiscardInBuffer();
                    Thread.Sleep(2);
                    i = _serialPort.BytesToRead;
                    if (i == 0)
                    {
                        Thread.Sleep(20);
                        i = _serialPort.BytesToRead;
                    }
                    LogWriter.WriteLog("Inside clear buff loop  ");
                }
            }
        }
        /// <summary>
        /// Return codes: 5 means the file is missing. 4 means the file is empty. 1 means no "OK"
        /// reply, or no 0xDD or 0xDE reply to the file. 3 means the device answered 0xDE. 2 means
        /// the device answered 0xDD even after the key was sent. 0 covers every other outcome. The
        /// port is closed whenever the file exists.
        /// </summary>
        public int Download_XTI_File(string strFileName)
        {
            int iRetVal = 0;
            string ss = "";
            int iRemainingDataLen = 0;
            int iFileBlockSize = 4096;
            bool bAllDataSend = false;
            int iBufferSize = 0;
            int iRead = 0;
            int iFileLength = 0;
            if (File.Exists(strFileName))
            {
                // Closed by the explicit Close near the end of this branch rather than by a using
                // block.
                FileStream _inputStream = new FileStream(strFileName, FileMode.Open);
                iFileLength = (int)_inputStream.Length;

                if (iFileLength > 0)
                {
                    //write cmd {'T','5','X','T'} with ok message response
                    byte[] btData = System.Text.Encoding.ASCII.GetBytes("T5XT");
                    // Stale input is discarded before the command, so the two-byte reply read next
                    // answers this command.
                    _serialPort.DiscardInBuffer();
                    _serialPort.Write(btData, 0, btData.Length);

                    //sent cmd
                    //	delay to give time the micro to free memory and goto 120 Mhz
                    Thread.Sleep(100);

                    // Allows 3000 ms for the two-byte "OK".
                    _serialPort.ReadTimeout = 3000;

                    //read response
                    try
                    {
                        btData = new byte[2];
                        // A Read that returns only one byte leaves iRead at 1, so ss stays empty
                        // and the result is 1, as if no reply had come.
                        iRead = _serialPort.Read(btData, 0, btData.Length);
                    }
                    catch (TimeoutException aa)
                    {
                        btData[0] = 0;
                        btData[1] = 0;
                    }
                    if (iRead == 2)
                    {
                        ss = System.Text.Encoding.ASCII.GetString(btData);
                    }

                    //validate response msg (it must be “OK”)
                    if (ss == "OK")
                    {
                        //write 4 bytes of file length
                        btData = new byte[4];
                        // The length in the encoding CommonConstants.RawSerialize produces; the
                        // new byte[4] is replaced by its result.
                        btData = CommonConstants.RawSerialize(iFileLength);

                        _serialPort.DiscardInBuffer();
                        _serialPort.Write(btData, 0, btData.Length);
                        iRemainingDataLen = iFileLength;
                        // Sends the file in blocks of at most 4096 bytes. Example: 10000 bytes go
                        // as 4096, 4096 and 1808, after which iRemainingDataLen is 0 and the loop
                        // ends.
                        while (bAllDataSend == false)
                        {
                            if (iRemainingDataLen > iFileBlockSize)
                                iBufferSize = iFileBlockSize;
                            else
                                iBufferSize = iRemainingDataLen;
                            btData = new byte[iBufferSize];
                            _inputStream.Read(btData, 0, btData.Length);
                            // Input is discarded before every block, so any bytes the device sends
                            // during the transfer are dropped and only the reply after the last
                            // block is read.
                            _serialPort.DiscardInBuffer();
                            _serialPort.Write(btData, 0, btData.Length);
                            iRemainingDataLen -= iBufferSize;
                            if (iRemainingDataLen <= 0)
                            {
                                bAllDataSend = true;
                            }
                        }
                        // Only a 0xDD or 0xDE reply to the XTI file replaces this "no response" code.
                        iRetVal = 1;
                        // Gives the device 100 ms to answer the file with one byte.
                        Thread.Sleep(100);
                        btData = new byte[1];
                        _serialPort.ReadTimeout = 3000;
                        try
                        {
                            iRead = _serialPort.Read(btData, 0, btData.Length);
                        }
                        catch (TimeoutException aa)
                        {
                            btData[0] = 0;

                        }
                        // If the read times out, iRead keeps its earlier value, but btData[0] is
                        // then 0, which matches neither code.
                        if (iRead == 1)	//Check if response = 0xDD – proceed to download key
                        {
                            if (btData[0] == 0xDD)
                            {
                                iRetVal = 2;
                            }
                            else if (btData[0] == 0xDE)
                            {
                                iRetVal = 3;
                            }
                        }

                        //validate response - if key to be downloaded
                        if (iRetVal == 2)
                        {
                            // After 0xDD the key file is sent next, and the result is decided
                            // again, starting from 0, by the device's answer to it.
                            iRetVal = 0;
                            bAllDataSend = false;
                            // The key file is taken from the process's current directory; if it is
                            // missing or empty, nothing is sent, yet the reply is still awaited.
                            string ss1 = System.IO.Directory.GetCurrentDirectory() + "\\IEC.zip";
                            if (File.Exists(ss1))
                            {
                                iRemainingDataLen = 0;
                                FileStream _inputStream1 = new FileStream(ss1, FileMode.Open);
                                iFileLength = (int)_inputStream1.Length;
                                if (iFileLength > 0)
                                {
                                    //write 4 bytes of file length
                                    btData = new byte[4];
                                    btData = CommonConstants.RawSerialize(iFileLength);
                                    _serialPort.DiscardInBuffer();
                                    _serialPort.Write(btData, 0, btData.Length);
                                    iRemainingDataLen = iFileLength;
                                    while (bAllDataSend == false)
                                    {
                                        if (iRemainingDataLen > iFileBlockSize)
                                            iBufferSize = iFileBlockSize;
                                        else
                                            iBufferSize = iRemainingDataLen;
                                        btData = new byte[iBufferSize];
                                        _inputStream1.Read(btData, 0, btData.Length);
                                        _serialPort.DiscardInBuffer();
                                        _serialPort.Write(btData, 0, btData.Length);
                                        iRemainingDataLen -= iBufferSize;
                                        if (iRemainingDataLen <= 0)
                                        {
                                            bAllDataSend = true;
                                        }
                                    }
                                }
                                _inputStream1.Close();
                            }
                            // Same one-byte reply wait as for the XTI file.
                            Thread.Sleep(100);
                            btData = new byte[1];
                            _serialPort.ReadTimeout = 3000;
                            try
                            {
                                iRead = _serialPort.Read(btData, 0, btData.Length);
                            }
                            catch (TimeoutException iAA)
                            {
                                btData[0] = 0;
                            }

                            // 0xDD gives 2, 0xDE gives 3, and any other byte or a timeout leaves
                            // 0.
                            if (iRead == 1)	//Check if response = 0xDD – proceed to download key
                            {
                                if (btData[0] == 0xDD)
                                {
                                    iRetVal = 2;
                                }
                                else if (btData[0] == 0xDE)
                                {
                                    iRetVal = 3;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No "OK" reply to the command.
                        iRetVal = 1;
                    }
                }
                else
                {
                    // Empty file: no command is sent to the device.
                    iRetVal = 4;
                }

                _inputStream.Close();

                // The port is closed directly, leaving the field set; a later Open finds the
                // closed port and reopens the same object.
                _serialPort.Close();
            }
            else
            {
                iRetVal = 5;
            }
            return iRetVal;
        }


        /// <summary>
        /// Queries the device for its 128-byte product-info block and copies it into s_ProductInfo,
        /// which must hold at least 128 bytes or Array.Copy throws. Returns false on a timeout of
        /// the 4-byte reply or on any reply other than 0x04 'Q' 'T' 'Y'; other exceptions, and a
        /// timeout on the 128-byte read, reach the caller.
        /// </summary>
        public bool Read_DeviceInfo(ref byte[] s_ProductInfo)
        {
            int iRead = 0;
            bool bRetVal = false;
            byte[] btData = new byte[4];
            btData[0] = 0x4;
            btData[1] = 0x8;
            btData[2] = 0x51;
            btData[3] = 0x54;
            // Stale input is discarded so that the 4-byte reply read next belongs to this query.
            _serialPort.DiscardInBuffer();
            _serialPort.Write(btData, 0, btData.Length);

            //	delay to give time the micro to free memory and goto 120 Mhz
            Thread.Sleep(100);
            _serialPort.ReadTimeout = 3000;

            //	receive response 4 bytes

            try
            {
                btData = new byte[4];

                // The reply must arrive in one Read; a partial read of fewer than 4 bytes leads to
                // false.
                iRead = _serialPort.Read(btData, 0, btData.Length);
            }
            catch (TimeoutException aa)
            {
                return false;
            }
            //	validate response msg
            bRetVal = false;
            if (iRead == 4)
            {
                if (btData[0] == 04 && btData[1] == 0x51
                    && btData[2] == 0x54 && btData[3] == 0x59)
                    bRetVal = true;
            }

            //	if valide response msg
            //	receive response 128 bytes
            if (bRetVal)
            {
                btData = new byte[128];

                // A timeout on this read is not caught here and reaches the caller. A block that
                // arrives in several parts is read on until all 128 bytes are in.
                iRead = 0;
                while (iRead < btData.Length)
                    iRead += _serialPort.Read(btData, iRead, btData.Length - iRead);

                if (iRead == 128)
                {
                    // Only the array's contents change; the ref parameter itself is not
                    // reassigned.
                    Array.Copy(btData, s_ProductInfo, btData.Length);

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
