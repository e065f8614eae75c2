/*
 * Sends files from the installed Splash folder to a device over a serial port, then reports
 * progress and the outcome through the _deviceDownloadEthernetPercentage and
 * _deviceDownloadEthernetStatus events. USBDownload starts a worker thread that runs
 * StartDownloadUSB. StartDownloadUSB reads two version bytes from update.ini and sends a five-byte
 * header. It waits for a three-byte reply, then streams one or two files in 4 KB chunks, each
 * preceded by its 4-byte length. The read and write helpers all share one _serialPort and its
 * one-byte buffer; Close nulls both, and Open rebuilds the port from the stored COMPort. Static
 * helpers find a matching COM port through WMI or the registry, and DatabaseConnection loads every
 * table of an SQLite file into listOfTables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Data.SQLite;
using System.Data;
using System.Management;
using System.Text.RegularExpressions;
using Microsoft.Win32;
namespace ClassList
{
    public class BootupUSB
    {
        /// <summary>
        /// Return codes used by SendData.
        /// </summary>
        const int SUCCESS = 0; const int FAILURE = -1;
        /// <summary>
        /// ReadData reads into this one-byte array and returns the same array each time, so a
        /// caller must copy element 0 before the next ReadData call. Close sets it to null, and
        /// pass 0 of StartDownloadUSB allocates it again.
        /// </summary>
        byte[] buffer = new byte[1];
        /// <summary>
        /// ReadDataForUpload replaces this with a fresh 4-byte array on every call.
        /// </summary>
        byte[] bufferUpload = new byte[4];
        /// <summary>
        /// ReadPasswordForUpload and ReadByteForUpload both use this array, so a single-byte read
        /// overwrites element 0 of the last password read.
        /// </summary>
        byte[] bufferUploadPassword = new byte[8];
        bool blDBFile = false;
        bool blDBShmFile = false;
        bool blDBWalFile = false;
        int count = 0;
        public static string _uploadFileName = "";
        int _uploadDatainfo = 0;
        private string _fileName = "";

        //Port TO open serial port functions of .NET like Read and Write
        SerialPort _serialPort;
        /// <summary>
        /// Kept so that Open can rebuild _serialPort with the same settings after Close has set it
        /// to null.
        /// </summary>
        string COMPort = "";
        //Performs lengthy operations other threads processed in these threads
        Thread _USBThread;
        Thread _USBUploadThread;

        DataSet dataSet = null;
        /// <summary>
        /// DatabaseConnection appends one DataTable per table and never clears the list, so
        /// repeated calls add the tables again.
        /// </summary>
        List<DataTable> listOfTables = new List<DataTable>();

        //DB CONNECTION STRING
        SQLiteConnection m_dbConnection;
        SQLiteCommand command;
        SQLiteDataReader reader;
        DataTable dTable;

        public static string VID = "1B31";
        public static string PID = "0001";
        /// <summary>
        /// Counts failed Open attempts. Only the constructor resets it, so once failures have added
        /// up in one instance, later Open calls get fewer retries.
        /// </summary>
        public int _openCount = 0;
        /// <summary>
        /// Only builds the SerialPort: 115200 baud, no parity, 8 data bits, one stop bit, 5 s read
        /// timeout and 3 s write timeout. The port stays closed until Open is called.
        /// </summary>
        public BootupUSB(string ComPort)
        {
            try
            {
                LogWriter _log = new LogWriter("start opening port for Bootup Page Setting.");

                _serialPort = new SerialPort(ComPort, 115200, System.IO.Ports.Parity.None, 8, StopBits.One);
                _log = new LogWriter("port open ");

                COMPort = ComPort;
                _serialPort.ReadTimeout = 5000;
                _serialPort.WriteTimeout = 3000;
                _openCount = 0;
            }
            catch (Exception ex)
            {
                LogWriter _log = new LogWriter("port opening exception  : " + ex.StackTrace + " Message : " + ex.ToString()); if (_deviceDownloadEthernetStatus != null) _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPrizmNotReady));
            }
        }




        /// <summary>
        /// Returns false only when the abort flag is set, and then it also clears and closes the
        /// port. Otherwise it returns true right away without waiting for the transfer, whether or
        /// not a worker thread was started. A thread is started only when _bootupDownloadFlag is
        /// set.
        /// </summary>
        public bool USBDownload()
        {
            CommonConstants.communicationStatus = 1;
            if (CommonConstants._abortFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                ClearSerialBufferData();
                Close();
                return false;
            }
            if (CommonConstants._bootupDownloadFlag)
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloading));

                // StartDownloadUSB runs on this thread, so every event it raises arrives on the
                // worker thread and not on the caller's thread.
                _USBThread = new Thread(StartDownloadUSB);
                _USBThread.Priority = ThreadPriority.Highest;
                Thread.Sleep(100);
                _USBThread.Start();
                LogWriter _log = new LogWriter(" started sending Application");
            }

            return true;
        }



        /// <summary>
        /// Runs at most two passes. Pass 0 sends the header, checks the acknowledgement and streams
        /// the file named by BOOTUP_FILE_NAME; with _defaultFlag set it stops after the header.
        /// Pass 1 reads the device's reply. "OK" ends the transfer; 'F','W' streams
        /// splashFirmware.tar.bz2, and a final reply is then awaited after the loop. Every failure
        /// path raises strCommunicationAborted and closes the port.
        /// </summary>
        public void StartDownloadUSB()
        {
            CommonConstants.communicationStatus = 1;
            if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(0);

            LogWriter.WriteLogForUpload("Start 0%");
            string executablePath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
            string _srcFilePath = "";
            try
            {
                if (CommonConstants._abortFlag)
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    new LogWriter("CommunicationAborted. _abortFlag true");
                    ClearSerialBufferData();
                    Close();
                    return;
                }
                byte i = 0, j = 0;
                _srcFilePath = executablePath + "\\Splash";

                string updateinipath = _srcFilePath + "\\update.ini";

                new LogWriter("Read Update.ini started");
                // For a line such as "Version_Major=2", the part after '=' becomes byte 2. If a
                // key is missing, its byte stays 0. A value that is not a number from 0 to 255
                // throws, and the outer catch ends the transfer as aborted.
                string[] content = File.ReadAllLines(updateinipath);
                foreach (string data in content)
                {
                    if (data.Contains("Version_Major"))
                    {
                        string[] s = data.Split('=');
                        i = Convert.ToByte(s[1]);
                    }
                    if (data.Contains("Version_Minor"))
                    {
                        string[] s = data.Split('=');
                        j = Convert.ToByte(s[1]);
                    }

                }

                new LogWriter("Read Update.ini completed.");

                for (int sendIndex = 0; sendIndex < 2; sendIndex++)
                {
                    if (sendIndex == 0)
                    {
                        //Defint Buffer size as 1 byte
                        buffer = new byte[1];

                        //Computes upload Prefix Data
                        byte[] sndBuff2 = new byte[5];
                        // Header layout: 0x05, then 0x00 when _defaultFlag is set or 0x01
                        // otherwise, then 0x01, then the major and minor version bytes from
                        // update.ini.
                        sndBuff2[0] = 0x05;
                        if (CommonConstants._defaultFlag)
                            sndBuff2[1] = 0x00;
                        else
                            sndBuff2[1] = 0x01;
                        sndBuff2[2] = 0X01;
                        sndBuff2[3] = i;
                        sndBuff2[4] = j;

                        //Send buff data to PRIZM
                        SendData(sndBuff2);
                        new LogWriter("Sent Update.ini data");
                        //Wait for Oinr ms untile prizm sends response
                        Thread.Sleep(200);
                        // Each reply byte is copied out before the next read because ReadData
                        // reuses one array. On a read timeout ReadData stores 0, so a silent
                        // device fails the check below.
                        byte[] TempBuff1 = ReadData();
                        byte byte1 = TempBuff1[0];
                        TempBuff1 = ReadData();
                        byte byte2 = TempBuff1[0];
                        TempBuff1 = ReadData();
                        byte byte3 = TempBuff1[0];
                        // 0x03 followed by 'O' 'K' (0x4F 0x4B) is the acknowledgement. When pass 0
                        // gets any other reply, the transfer is aborted.
                        if (byte1 != 0x03 || byte2 != 0x4F || byte3 != 0x4B)
                        {
                            new LogWriter("Update.ini response not OK.");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                        // Reached only after a full 0x03 'O' 'K' reply. In default mode the
                        // exchange ends here at 100%, and no file is streamed.
                        if (byte1 == 0x03)
                        {
                            if (byte2 == 0x4F && byte3 == 0x4B)
                            {
                                if (CommonConstants._defaultFlag)
                                {
                                    new LogWriter("_defaultFlag true");
                                    if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                                    CommonConstants.communicationStatus = 0;
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                                    new LogWriter("Default image download completed.");
                                    Close();
                                    return;
                                }
                                else
                                {
                                    // From here on this variable holds the path of the file to
                                    // stream, not update.ini.
                                    updateinipath = CommonConstants.BOOTUP_FILE_NAME;
                                    new LogWriter("Set BOOTUP_FILE_NAME into _srcFilePath: " + updateinipath);
                                }
                            }
                        }
                    }
                    // The device's reply to the pass 0 file. 0x46 0x57 are ASCII 'F' and 'W'. If
                    // 0x03 is followed by any other pair, the path is left unchanged, so the pass
                    // 0 file is streamed again.
                    if (sendIndex == 1)
                    {
                        new LogWriter("i == 1");
                        byte[] TempBuff1 = ReadData();
                        byte byte1 = TempBuff1[0];
                        TempBuff1 = ReadData();
                        byte byte2 = TempBuff1[0];
                        TempBuff1 = ReadData();
                        byte byte3 = TempBuff1[0];
                        new LogWriter("byte 1: " + byte1);
                        new LogWriter("byte 2: " + byte2);
                        new LogWriter("byte 3: " + byte3);
                        if (byte1 == 0x03)
                        {
                            if (byte2 == 0x4F && byte3 == 0x4B)
                            {
                                if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                                CommonConstants.communicationStatus = 0;
                                new LogWriter("Response OK.");
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                                new LogWriter("Download Completed 100%");
                                Close();
                                return;
                            }
                            if (byte2 == 0x46 && byte3 == 0x57)
                            {
                                new LogWriter("Response FW.");
                                updateinipath = _srcFilePath + "\\splashFirmware.tar.bz2";
                            }
                        }
                        else
                        {
                            new LogWriter("Project response: " + byte1 + " instead of 3");
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            Close();
                            return;
                        }
                    }

                    //Do the file writing in chunks
                    int ChunkSize = 1024 * 4;
                    //Defining the Buffer for the Chunk-size
                    int BytesRead = 0;
                    // One 4096-byte array is reused for every chunk; only the first BytesRead
                    // bytes of it are sent.
                    byte[] array = new byte[ChunkSize];
                    new LogWriter("ChunkSize : " + ChunkSize);

                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    using (FileStream fs = File.OpenRead(updateinipath))
                    {
                        //Read first chunk in to Buffer.
                        BytesRead = fs.Read(array, 0, ChunkSize);

                        //get the file size
                        new LogWriter("BytesRead:" + BytesRead);
                        // Convert.ToInt32 throws for files larger than Int32.MaxValue bytes, and
                        // the outer catch ends the transfer as aborted.
                        int fileSize = Convert.ToInt32(new FileInfo(updateinipath).Length);
                        new LogWriter("File Size : " + fileSize);
                        // BitConverter uses the machine's byte order, which is little-endian on
                        // x86 and x64 Windows. For example, 5000 bytes is sent as 0x88 0x13 0x00
                        // 0x00.
                        byte[] size = BitConverter.GetBytes(fileSize);
                        //Send File Size here
                        _serialPort.Write(size, 0, size.Length);

                        int completed = 0;

                        //Do the following until the complete source file is transferred.
                        while (BytesRead > 0)
                        {
                            try
                            {
                                // The abort flag is checked before every chunk, so an abort takes
                                // effect within one 4 KB write.
                                if (CommonConstants._abortFlag)
                                {
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                    new LogWriter("CommunicationAborted. _abortFlag true");
                                    ClearSerialBufferData();
                                    fs.Flush();
                                    fs.Dispose();
                                    fs.Close();
                                    Close();
                                    return;
                                }
                                _serialPort.Write(array, 0, BytesRead);
                                new LogWriter("_serialPort.Write:" + BytesRead);
                                completed += BytesRead;
                                // Each pass fills half of the progress range. With 8192 of 16384
                                // bytes sent, pass 0 reports 25 and pass 1 reports 75. An empty
                                // file never enters the loop, so there is no division by zero. The
                                // value 100 is reported only after an OK reply, never from this
                                // loop.
                                int Percentage = (int)(((decimal)completed / (decimal)fileSize) * 50);
                                if (sendIndex == 1)
                                {
                                    Percentage += 50;
                                }
                                if ((sendIndex == 0 || sendIndex == 1))
                                {
                                    if (Percentage < 100)
                                    {
                                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(Percentage);
                                    }
                                }

                                // Returns 0 at end of file, which ends the loop.
                                BytesRead = fs.Read(array, 0, ChunkSize);
                                new LogWriter("BytesRead:" + BytesRead);
                            }
                            catch (Exception ex)
                            {
                                // Any read or write error during streaming sets the status to -1,
                                // clears and closes the port, and leaves the method.
                                CommonConstants.communicationStatus = -1;
                                new LogWriter("File read write exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                new LogWriter("Communication Aborted. Line 322");
                                ClearSerialBufferData();
                                fs.Flush();
                                fs.Dispose();
                                fs.Close();
                                Close();
                                return;
                            }
                        }
                    }
                }
                // Reached when both passes finish without returning, which includes the pass 1
                // 'F','W' case. The final reply is read below.
                CommonConstants.communicationStatus = 0;
            }
            catch (Exception ex)
            {
                // Covers update.ini reading, version parsing, file opening, the size write and any
                // exception thrown from pass 0 or pass 1 outside the chunk loop.
                CommonConstants.communicationStatus = -1;
                new LogWriter("Exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                new LogWriter("Communication Aborted. Line 340");
                ClearSerialBufferData();
                Close();
                return;
            }

            //wait for response from Device
            try
            {
                new LogWriter("Started End of project response because of splashFirmware.tar.bz2 download request.");
                // Restores the 5 s read timeout before waiting for the device's reply to the last
                // file.
                _serialPort.ReadTimeout = 5000;
                byte[] TempBuff1 = ReadData();
                byte byte1 = TempBuff1[0];
                TempBuff1 = ReadData();
                byte byte2 = TempBuff1[0];
                TempBuff1 = ReadData();
                byte byte3 = TempBuff1[0];
                if (byte1 == 0x03)
                {
                    // Only 0x03 'O' 'K' marks success; any other pair after 0x03 is reported as
                    // aborted.
                    if (byte2 == 0x4F && byte3 == 0x4B)
                    {
                        new LogWriter("Project response OK Completed.");
                        if (_deviceDownloadEthernetPercentage != null) _deviceDownloadEthernetPercentage(100);
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strDownloadComplete));
                        new LogWriter("Download Completed 100%");
                        Close();
                    }
                    else
                    {
                        new LogWriter("Project response not OK.");
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                        Close();
                    }
                }
                else
                {
                    // A reply that does not start with 0x03 ends the transfer as aborted and
                    // closes the port.
                    new LogWriter("Project response: " + byte1 + " instead of 3");
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                    Close();
                }

            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = -1;
                new LogWriter("Exception Read : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                Close();
            }
        }

        public void DatabaseConnection()
        {
            // Opens the file named by _fileName with ".db" appended. New=True lets the connection
            // string create the file if it does not exist.
            string con = string.Format("Data Source={0}.db;Version=3;New=True;Compress=True;", _fileName);
            m_dbConnection = new SQLiteConnection(con);
            m_dbConnection.Open();

            DataTable schema = m_dbConnection.GetSchema("Tables");
            foreach (DataRow row in schema.Rows)
            {
                // Column 2 of the "Tables" schema row is taken as the table name.
                string tablename = (string)row[2];
                // Embedded double quotes are doubled so that any name selects as an identifier.
                // For example, a table named my"t becomes select * from "my""t".
                string sql1 = "select * from \"" + tablename.Replace("\"", "\"\"") + "\"";
                command = new SQLiteCommand(sql1, m_dbConnection);
                reader = command.ExecuteReader();

                using (reader)
                {

                    dTable = new DataTable(tablename);
                    // BeginLoadData suspends notifications, index maintenance and constraints
                    // while Load copies every row, and EndLoadData turns them back on.
                    dTable.BeginLoadData();
                    dTable.Load(reader);
                    dTable.EndLoadData();

                }
                command.Dispose();
                listOfTables.Add(dTable);
            }
            // The connection is closed only after every table has loaded; the DataTables stay
            // usable because Load copied the rows.
            m_dbConnection.Close();
        }
        /// <summary>
        /// Asks WMI for serial ports and returns the DeviceID of the first one whose upper-cased
        /// PNPDeviceID contains either of the two USB vendor/product strings. Returns "None" when
        /// no port matches.
        /// </summary>
        public static string GetQTProductPort()
        {
            String strIndexName = "None";
            string[] ports = SerialPort.GetPortNames();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort");
            ManagementObjectCollection coll = searcher.Get();
            if (coll.Count > 0)
            {
                foreach (ManagementObject queryObj in coll)
                {

                    if (queryObj["PNPDeviceID"].ToString().ToUpper().Contains("USB\\VID_1B31&PID_0001\\"))
                        return queryObj["DeviceID"].ToString();
                    else if (queryObj["PNPDeviceID"].ToString().ToUpper().Contains("USB\\VID_0525&PID_A4A7\\"))
                        return queryObj["DeviceID"].ToString();
                }
            }
            return strIndexName;
        }

        /// <summary>
        /// Walks three levels under HKLM\SYSTEM\CurrentControlSet\Enum: enumerator, device ID, then
        /// instance. For each device key that matches the pattern, it collects PortName from every
        /// instance's "Device Parameters" key. The '.' in the pattern matches any one character, so
        /// "VID_1B31&amp;PID_0001" matches for VID 1B31 and PID 0001.
        /// </summary>
        static List<String> ComPortNames(String VID, String PID)
        {
            String pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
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
        /// On a write error or write timeout it raises strCommunicationTimeout and returns FAILURE
        /// (-1) rather than throwing.
        /// </summary>
        public int SendData(byte[] btData)
        {
            try
            {
                _serialPort.Write(btData, 0, btData.Length);
            }
            catch (Exception ex)
            {
                LogWriter _log = new LogWriter("port SendData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                return FAILURE;
            }
            return SUCCESS;
        }

        /// <summary>
        /// A timeout is swallowed here, and the buffer byte is set to 0 so that no stale byte is
        /// returned as fresh data.
        /// </summary>
        public byte[] ReadData()
        {
            try
            {
                // With a count of 1, SerialPort.Read blocks until at least one byte arrives or
                // ReadTimeout (5 s here) expires.
                int count = _serialPort.Read(buffer, 0, buffer.Length);
            }
            catch (Exception ex)
            {
                LogWriter _log = new LogWriter("port ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                if (buffer != null) buffer[0] = 0;
            }
            return buffer;
        }
        /// <summary>
        /// SerialPort.Read may return fewer than 4 bytes; unfilled entries stay 0. Errors are only
        /// logged, with no status event, so the caller cannot tell a failed read from zero bytes.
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
                LogWriter _log = new LogWriter("port ReadData exception  : " + ex.StackTrace + " Message : " + ex.ToString());

            }
            return bufferUpload;
        }
        /// <summary>
        /// Reads up to len bytes into a fresh 8-byte array. A len greater than 8 makes Read throw,
        /// and the catch then raises strCommunicationTimeout and zeroes element 0.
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
                LogWriter _log = new LogWriter("port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString()); _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout)); bufferUploadPassword[0] = 0;

            }
            return bufferUploadPassword;
        }

        /// <summary>
        /// Returns 0 when the read fails, which the caller cannot tell apart from a received 0
        /// byte.
        /// </summary>
        public byte ReadByteForUpload()
        {
            byte ReadByte = 0;
            try
            {
                _serialPort.Read(bufferUploadPassword, 0, 1);
                ReadByte = bufferUploadPassword[0];
            }
            catch (Exception ex)
            {
                LogWriter _log = new LogWriter("port Readpassword exception  : " + ex.StackTrace + " Message : " + ex.ToString()); _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout)); bufferUploadPassword[0] = 0;
            }
            return ReadByte;
        }

        /// <summary>
        /// Any write exception is dropped without logging or a status event.
        /// </summary>
        public void WriteByteToDevice(byte pByte)
        {
            try
            {
                byte[] TempBuff1 = new byte[1];
                TempBuff1[0] = pByte;
                _serialPort.Write(TempBuff1, 0, 1);
            }
            catch (Exception exp)
            {
                return;
            }
        }
        /// <summary>
        /// Fields are cleared only when the port was open; a port that exists but is closed is left
        /// as it is. After Close, Open must run before any further read or write, since the helpers
        /// use _serialPort directly.
        /// </summary>
        public void Close()
        {
            try
            {
                if (_serialPort != null)
                {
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
                _serialPort = null; buffer = null; bufferUpload = null; LogWriter.WriteLogForUpload("port Closing exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
            }
        }
        /// <summary>
        /// An already open port is closed and opened again, which drops any pending connection
        /// state. A failure retries after 100 ms through a recursive call. Counting the first try,
        /// five failures in a row raise strPrizmNotReady.
        /// </summary>
        public void Open()
        {
            try
            {
                if (_serialPort == null)
                {
                    _serialPort = new SerialPort(COMPort, 115200, System.IO.Ports.Parity.None, 8, StopBits.One);
                    _serialPort.ReadTimeout = 5000;
                    _serialPort.WriteTimeout = 3000;
                }

                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                    LogWriter.WriteLogForUpload("Port was closed so Open Port. ");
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
                _openCount++;
                if (_openCount < 5)
                {
                    LogWriter.WriteLogForUpload("Catch block open call count is : " + _openCount); Thread.Sleep(100); Open(); return;
                }

                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessagesForQT.strPrizmNotReady));
            }
        }

        /// <summary>
        /// Receives percentages from 0 to 100; StartDownloadUSB passes whole numbers.
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        public event DownloadPercentage _deviceDownloadEthernetPercentage;
        /// <summary>
        /// Receives a DownloadingStatusMessagesForQT value converted to int.
        /// </summary>
        public delegate void DownloadStatusForQT(int pMessage);
        public event DownloadStatusForQT _deviceDownloadEthernetStatus;

        /// <summary>
        /// Keeps discarding until BytesToRead is still 0 after a further 20 ms wait, so bytes that
        /// arrive shortly after a discard are dropped too. This requires a non-null _serialPort.
        /// </summary>
        public void ClearSerialBufferData()
        {
            if (_serialPort.IsOpen)
            {
                int count = _serialPort.BytesToRead;
                while (count != 0)
                {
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

        /// <summary>
        /// Sends 0x04 0x08 'Q' 'T' and expects 0x04 'Q' 'T' 'Y' from a single read, then 128 bytes
        /// of product data that are copied into s_ProductInfo. The array passed in must hold at
        /// least 128 bytes. A timeout on the first reply returns false, but a timeout while reading
        /// the 128 bytes is not caught here and propagates to the caller.
        /// </summary>
        public bool Read_DeviceInfo(ref byte[] s_ProductInfo)
        {
            int count = 0;
            bool blValidChar = false;
            byte[] sndBuff = new byte[4];

            sndBuff[0] = 0x04;
            sndBuff[1] = 0x08;
            sndBuff[2] = (byte)'Q';
            sndBuff[3] = (byte)'T';

            // Stale input is dropped first so that old bytes are not taken as the reply.
            _serialPort.DiscardInBuffer();
            _serialPort.Write(sndBuff, 0, sndBuff.Length);

            Thread.Sleep(100);
            _serialPort.ReadTimeout = 5000;
            try
            {
                sndBuff = new byte[4];
                count = _serialPort.Read(sndBuff, 0, sndBuff.Length);
            }
            catch (TimeoutException exp)
            {
                return false;
            }
            blValidChar = false;
            // A reply split across two reads gives a count below 4 and is treated as invalid.
            if (count == 4)
            {
                if (sndBuff[0] == 0x04 && sndBuff[1] == (byte)'Q' && sndBuff[2] == (byte)'T' && sndBuff[3] == (byte)'Y')
                    blValidChar = true;
            }

            if (blValidChar)    //if product is valid
            {
                sndBuff = new byte[128];
                count = 0;
                // Read can return fewer bytes than requested, so the offset advances by each
                // partial count until all 128 bytes are in.
                while (count < sndBuff.Length)
                    count += _serialPort.Read(sndBuff, count, sndBuff.Length - count);

                if (count == 128)
                {
                    Array.Copy(sndBuff, s_ProductInfo, sndBuff.Length);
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
