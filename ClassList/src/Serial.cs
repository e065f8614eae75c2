using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ClassList
{
    /// <summary>
    /// Downloads to and uploads from a unit over a serial link with the frame protocol of the
    /// older units, and holds that protocol for USB2, which sends the same frames over USB:
    /// - a request is the one-byte file ID, which the unit answers with the ID (ready), ID + 1,
    ///   ID + 2 (wants the four bytes "REPL" first) or ID + 5 (nothing to upload);
    /// - a download then sends the 20-byte setup frame (GetSetFrameIntoBuff), answered with 1,
    ///   and the file in data frames [length, frame number, frame number / DATAFRAMESIZE, data,
    ///   XOR of the data], each answered with one byte (0xFF asks for the frame again), and ends
    ///   with the end frame [0, CRC of the first frame] (FinalizeUSBDownloading);
    /// - an upload asks for the size with the byte 1, reads a four-byte size and then the file in
    ///   RECVFRAMESIZE-byte frames, and acknowledges with 0x55.
    /// The link itself (SendBuffer, ReceiveReport) is the serial port here; USB2 replaces it.
    /// </summary>
    public class Serial : Device
    {
        #region "Constants"

        public delegate void DownloadPercentage(float pPercentage);
        public delegate void DownloadStatus(int pMessage);

        protected const int HALF_SEC_DELAY = 500;
        protected const int TWO_SEC_DELAY = 2000;
        protected const int THREE_SEC_DELAY = 3000;
        protected const int TEN_SEC_DELAY = 10000;
        /// <summary>
        /// Size of an upload frame, as the ladder upload writes it (64 bytes).
        /// </summary>
        protected const int RECVFRAMESIZE = 64;
        /// <summary>
        /// Size of the setup frame that starts a download (USB2: "the 20-byte setup frame").
        /// </summary>
        protected const int SETUPFRAMESIZE = 20;
        /// <summary>
        /// File ID of the Ethernet-settings download (USB2 sends it on its own thread).
        /// </summary>
        protected const byte SERIAL_ETHER_SETTINGS_DNLD = 0x44;
        /// <summary>
        /// File ID of the hardware-settings download, as BootupEthernet sends it.
        /// </summary>
        protected const byte SERIAL_FHWT_DNLD = 0x33;
        /// <summary>
        /// Acknowledgement of an upload and of a setup frame.
        /// </summary>
        private const byte UPLOAD_ACK = 0x55;
        private const byte SETUP_ACK = 1;
        private const byte FRAME_RESEND = 0xFF;

        #endregion

        #region "Variables"

        public event DownloadPercentage _deviceDownloadPercentage;
        public event DownloadStatus _deviceDownloadStatus;

        /// <summary>
        /// Payload bytes of a data frame; USB2 sets 60.
        /// </summary>
        protected int DATAFRAMESIZE = 60;
        protected byte[] _serialSendBuff;
        protected byte[] _serialRecvBuff;
        protected byte _serialReceivedByte;
        /// <summary>
        /// The files still to transfer, as DownloadData bits.
        /// </summary>
        protected int _serialFileID;
        protected System.Timers.Timer _serialATimer;
        protected int _serialNoOfSent;
        protected byte _serialCrcByte;
        protected byte _serialTotalCrcByte;
        /// <summary>
        /// Set to 1 by OnTimedEvent when a reply timer runs out.
        /// </summary>
        protected int _serialTimeOut;
        protected int _serialNoOfByteRead;
        protected int _serialNoOfByteTORead;
        protected string _serialIPAddress;
        protected string _serialSubnetMask;
        protected string _serialDefaultGateway;
        protected int _serialEthSettingPortNo;
        protected bool _serialDHCPFlag;

        private SerialPort _serialPort;
        private Thread _serialThread;
        private int _serialUploadResult;

        #endregion

        #region "Constructor"

        /// <summary>
        /// For links that bring their own transport (USB2).
        /// </summary>
        protected Serial()
        {
            _serialSendBuff = new byte[1020];
            _serialRecvBuff = new byte[1020];
        }

        /// <summary>
        /// A serial link on port pPort. Parity follows System.IO.Ports.Parity (0 none, 1 odd, 2
        /// even, 3 mark, 4 space); a stop-bits value of 2 gives two stop bits and any other value
        /// one (guess: the callers show no value).
        /// </summary>
        public Serial(string pPort, int pBaudRate, byte pParity, byte pByteSize, byte pStopBits, byte[] pSetupFrame)
            : this()
        {
            _serialPort = new SerialPort(pPort, pBaudRate, (Parity)pParity, pByteSize, pStopBits == 2 ? StopBits.Two : StopBits.One);
            _serialPort.ReadTimeout = TEN_SEC_DELAY;
            _serialPort.WriteTimeout = TEN_SEC_DELAY;
            _arrdwnlsetupframe = pSetupFrame;
        }

        #endregion

        #region "Link"

        public override int Connect()
        {
            try
            {
                if (!_serialPort.IsOpen)
                    _serialPort.Open();
                _serialPort.DiscardInBuffer();
                _deviceIsConnected = true;
                return 0;
            }
            catch (Exception ex)
            {
                _deviceLastError = ex.Message;
                _deviceIsConnected = false;
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                return -1;
            }
        }

        public override void Close()
        {
            if (_serialPort != null && _serialPort.IsOpen)
                _serialPort.Close();
            _deviceIsConnected = false;
        }

        /// <summary>
        /// Writes the first pCount bytes of _serialSendBuff to the unit.
        /// </summary>
        protected virtual void SendBuffer(int pCount)
        {
            _serialPort.Write(_serialSendBuff, 0, pCount);
        }

        /// <summary>
        /// Reads a reply into _serialRecvBuff: one byte for pType 0, an upload frame of
        /// RECVFRAMESIZE bytes for pType 1, and pType bytes otherwise (the four-byte size, the
        /// eight-byte write reply). Byte 0 becomes _serialReceivedByte. False when nothing came
        /// in time.
        /// </summary>
        protected virtual bool ReceiveReport(int pType)
        {
            int count = pType == 0 ? 1 : (pType == 1 ? RECVFRAMESIZE : pType);
            _serialRecvBuff[0] = 0;
            _serialReceivedByte = 0;
            _serialNoOfByteRead = 0;
            try
            {
                while (_serialNoOfByteRead < count)
                    _serialNoOfByteRead += _serialPort.Read(_serialRecvBuff, _serialNoOfByteRead, count - _serialNoOfByteRead);
            }
            catch (TimeoutException)
            {
            }
            if (_serialNoOfByteRead > 0)
            {
                _serialReceivedByte = _serialRecvBuff[0];
                return true;
            }
            _serialRecvBuff[0] = 0;
            return false;
        }

        /// <summary>
        /// Reports a status message; USB2 reports through its own event.
        /// </summary>
        protected virtual void OnDownloadStatus(int pMessage)
        {
            if (_deviceDownloadStatus != null)
                _deviceDownloadStatus(pMessage);
        }

        /// <summary>
        /// Reports the progress in percent; USB2 reports through its own event.
        /// </summary>
        protected virtual void OnDownloadPercentage(float pPercentage)
        {
            if (_deviceDownloadPercentage != null)
                _deviceDownloadPercentage(pPercentage);
        }

        /// <summary>
        /// Marks a reply timer as run out and stops it.
        /// </summary>
        protected void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            _serialTimeOut = 1;
            ((System.Timers.Timer)source).Enabled = false;
        }

        #endregion

        #region "Frames"

        /// <summary>
        /// _serialCrcByte becomes the XOR of the pCount data bytes of the frame in _serialSendBuff
        /// (from index 3).
        /// </summary>
        protected void CalculateCRC(int pCount)
        {
            byte crc = 0;
            for (int i = 0; i < pCount; i++)
                crc ^= _serialSendBuff[3 + i];
            _serialCrcByte = crc;
        }

        /// <summary>
        /// Puts the setup frame of the file in transfer into _serialSendBuff and sets _deviceLength
        /// and _deviceTotalFrames from the file (0 when there is none, as for a data-monitor
        /// download). Layout, like BootupEthernet's start frame: product ID (2 bytes, low first),
        /// file ID (2), file length (4), frame count (4), file ID, setup frame bytes 0 to 4, a
        /// spare byte and the XOR of the first 19 bytes (guess: the code shows the size and the
        /// answer 1 only). Returns -1 when the file cannot be read.
        /// </summary>
        protected int GetSetFrameIntoBuff()
        {
            _deviceLength = 0;
            try
            {
                if (!string.IsNullOrEmpty(_deviceFileName) && File.Exists(_deviceFileName))
                    _deviceLength = Convert.ToUInt32(new FileInfo(_deviceFileName).Length);
            }
            catch (Exception ex)
            {
                _deviceLastError = ex.Message;
                return -1;
            }
            _deviceTotalFrames = _deviceLength / (uint)DATAFRAMESIZE + 1;

            int index = 0;
            _serialSendBuff[index++] = (byte)_deviceProdID;
            _serialSendBuff[index++] = (byte)(_deviceProdID >> 8);
            _serialSendBuff[index++] = _deviceFileID;
            _serialSendBuff[index++] = 0;
            for (int shift = 0; shift < 32; shift += 8)
                _serialSendBuff[index++] = (byte)(_deviceLength >> shift);
            for (int shift = 0; shift < 32; shift += 8)
                _serialSendBuff[index++] = (byte)(_deviceTotalFrames >> shift);
            _serialSendBuff[index++] = _deviceFileID;
            for (int i = 0; i < 5; i++)
                _serialSendBuff[index++] = (_arrdwnlsetupframe != null && i < _arrdwnlsetupframe.Length) ? _arrdwnlsetupframe[i] : (byte)0;
            _serialSendBuff[index++] = 0;
            byte crc = 0;
            for (int i = 0; i < index; i++)
                crc ^= _serialSendBuff[i];
            _serialSendBuff[index] = crc;
            return 0;
        }

        /// <summary>
        /// Sends a data frame of pCount bytes already placed at index 3 of _serialSendBuff.
        /// </summary>
        private void SendDataFrame(int pFrameNum, int pCount)
        {
            _serialSendBuff[0] = (byte)pCount;
            _serialSendBuff[1] = (byte)pFrameNum;
            _serialSendBuff[2] = (byte)(pFrameNum / DATAFRAMESIZE);
            _serialSendBuff[pCount + 3] = _serialCrcByte;
            SendBuffer(pCount + 4);
        }

        /// <summary>
        /// Asks the unit for the file ID in _deviceFileID: sends it and reads the answer into
        /// _serialReceivedByte; on ID + 2 sends "REPL". Returns 0 when the unit is ready, 2 when it
        /// has nothing to upload (ID + 5) and -1 otherwise.
        /// </summary>
        private int RequestFile()
        {
            _serialSendBuff[0] = _deviceFileID;
            SendBuffer(1);
            if (!ReceiveReport(0))
                return -1;
            if (_serialReceivedByte == _deviceFileID + 2)
            {
                _serialSendBuff[0] = (byte)'R';
                _serialSendBuff[1] = (byte)'E';
                _serialSendBuff[2] = (byte)'P';
                _serialSendBuff[3] = (byte)'L';
                Thread.Sleep(100);
                SendBuffer(4);
                return 0;
            }
            if (_serialReceivedByte == _deviceFileID || _serialReceivedByte == _deviceFileID + 1)
                return 0;
            if (_serialReceivedByte == _deviceFileID + 5)
                return 2;
            return -1;
        }

        #endregion

        #region "Download"

        /// <summary>
        /// The file of the next set bit of pFileID, and its file ID in _deviceFileID; the bit is
        /// cleared from _serialFileID. The order and the files are those of
        /// BootupEthernet.GetFileID with the serial file IDs: firmware (2), application (1),
        /// ladder (4), font (8), Ethernet settings (64), hardware settings (128). Null when no
        /// file is left.
        /// </summary>
        protected string GetFileID(int pFileID)
        {
            string lFileName = null;
            _deviceFileID = 0;
            if ((pFileID & 2) > 0)
            {
                _deviceFileID = CommonConstants.SERIAL_FIRMWARE_DNLD_FILEID;
                if (CommonConstants.IsProductFlexiPanels(CommonConstants.ProductDataInfo.iProductID))
                    lFileName = Directory.GetCurrentDirectory() + "\\HIO\\Object\\" + CommonConstants.GetFolderName(CommonConstants.ProductDataInfo.iProductID) + "\\" + CommonConstants.DOWNLOAD_FIRMWARE_FILENAME;
                else
                    lFileName = Directory.GetCurrentDirectory() + "\\HIO\\Object\\" + CommonConstants.GetProductName(_deviceProdID) + "\\" + CommonConstants.DOWNLOAD_FIRMWARE_FILENAME;
                _serialFileID &= ~2;
            }
            else if ((pFileID & 1) > 0)
            {
                _deviceFileID = CommonConstants.SERIAL_APPLICATION_DNLD_FILEID;
                lFileName = CommonConstants.TEMP_DOWNLOAD_FILENAME;
                _serialFileID &= ~1;
            }
            else if ((pFileID & 4) > 0)
            {
                _deviceFileID = CommonConstants.SERIAL_LADDER_DNLD_FILEID;
                lFileName = CommonConstants.DOWNLOAD_LADDER_FILENAME;
                _serialFileID &= ~4;
            }
            else if ((pFileID & 8) > 0)
            {
                _deviceFileID = CommonConstants.SERIAL_FONT_DNLD_FILEID;
                lFileName = CommonConstants.DOWNLOAD_FONT_FILENAME;
                _serialFileID &= ~8;
            }
            else if ((pFileID & 64) > 0)
            {
                _deviceFileID = SERIAL_ETHER_SETTINGS_DNLD;
                lFileName = "EthernetSettings.txt";
                File.WriteAllText(lFileName, Environment.NewLine);
                _serialFileID &= ~64;
            }
            else if ((pFileID & 128) > 0)
            {
                _deviceFileID = SERIAL_FHWT_DNLD;
                lFileName = CommonConstants.DOWNLOAD_FHWT_FILENAME;
                _serialFileID &= ~128;
            }
            return lFileName;
        }

        /// <summary>
        /// Sends the setup frame of the file in transfer and waits for its answer 1; 0 when the
        /// unit accepted it.
        /// </summary>
        protected int InitiateCommunication()
        {
            if (GetSetFrameIntoBuff() != 0)
                return -1;
            SendBuffer(SETUPFRAMESIZE);
            if (!ReceiveReport(0) || _serialReceivedByte != SETUP_ACK)
            {
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The whole start of a download for the units that need no separate ready check: the
        /// file ID request (the unit echoes the ID) followed by InitiateCommunication.
        /// </summary>
        protected int InitiateCommunication_Except_FL004_FP2_Series()
        {
            if (RequestFile() != 0)
            {
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotReady));
                return -1;
            }
            return InitiateCommunication();
        }

        /// <summary>
        /// Sends the Ethernet settings (_serialIPAddress, _serialSubnetMask,
        /// _serialDefaultGateway, _serialEthSettingPortNo, _serialDHCPFlag) in the frame layout of
        /// BootupEthernet's settings frame with its XOR byte, waits for the answer 1 and reports
        /// the result. Runs on its own thread after the file ID request.
        /// </summary>
        protected void InitiateCommunicationForEthernetSetting()
        {
            int index = 0;
            foreach (string address in new string[] { _serialIPAddress, _serialSubnetMask, _serialDefaultGateway })
            {
                string[] parts = (address ?? "0.0.0.0").Split('.');
                for (int i = 0; i < 4; i++)
                    _serialSendBuff[index++] = i < parts.Length ? Convert.ToByte(parts[i]) : (byte)0;
            }
            _serialSendBuff[index++] = (byte)(_serialEthSettingPortNo & 0xFF);
            _serialSendBuff[index++] = (byte)((_serialEthSettingPortNo >> 8) & 0xFF);
            _serialSendBuff[index++] = 0;
            _serialSendBuff[index++] = 0;
            _serialSendBuff[index++] = _serialDHCPFlag ? (byte)0xFF : (byte)0x00;
            _serialSendBuff[index++] = 0xFF;
            _serialSendBuff[index++] = 0;
            byte crc = 0;
            for (int i = 0; i < index; i++)
                crc ^= _serialSendBuff[i];
            _serialSendBuff[index++] = crc;
            SendBuffer(index);
            bool accepted = ReceiveReport(0) && _serialReceivedByte == SETUP_ACK;
            Close();
            CommonConstants.communicationStatus = 0;
            if (accepted)
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
            else
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
        }

        /// <summary>
        /// Ends the file: sends the end frame [0, CRC of the first frame] and reads the unit's
        /// answer.
        /// </summary>
        protected void FinalizeUSBDownloading()
        {
            _serialSendBuff[0] = 0;
            _serialSendBuff[1] = _serialTotalCrcByte;
            SendBuffer(2);
            ReceiveReport(0);
        }

        /// <summary>
        /// Downloads the files selected by the DownloadData bits in pFileID (pFileName is not used:
        /// the files are those of GetFileID). Returns once the first file has been accepted; the
        /// frames go on a thread that reports progress and the end.
        /// </summary>
        public override int SendFile(string pFileName, byte pFileID)
        {
            _serialNoOfSent = 0;
            _serialFileID = pFileID;
            _deviceFileName = GetFileID(pFileID);
            OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strConnectingtoPrizm));
            if (_deviceFileName == null || !File.Exists(_deviceFileName) || !_deviceIsConnected)
            {
                Close();
                return -1;
            }
            if (_deviceFileID == SERIAL_ETHER_SETTINGS_DNLD)
            {
                if (RequestFile() != 0)
                {
                    OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    return -1;
                }
                _serialThread = new Thread(InitiateCommunicationForEthernetSetting);
                _serialThread.Start();
                return 0;
            }
            if (InitiateCommunication_Except_FL004_FP2_Series() != 0)
            {
                Close();
                return -1;
            }
            _serialThread = new Thread(DownLoadFunc);
            _serialThread.Start();
            return 0;
        }

        /// <summary>
        /// Sends every file of the download in data frames, starting the next file of the chain
        /// with a new request and setup frame, and reports the end.
        /// </summary>
        private void DownLoadFunc()
        {
            bool interrupted = false;
            CommonConstants.communicationStatus = 1;
            CommonConstants.communicationType = 1;
            while (true)
            {
                // 3 plus 256 times the file kind, as USB2 reports it: ladder 4, font 8,
                // firmware 2.
                int multiplier = 256;
                if (_deviceFileID == CommonConstants.SERIAL_LADDER_DNLD_FILEID)
                    multiplier *= 4;
                if (_deviceFileID == CommonConstants.SERIAL_FONT_DNLD_FILEID)
                    multiplier *= 8;
                if (_deviceFileID == CommonConstants.SERIAL_FIRMWARE_DNLD_FILEID)
                    multiplier *= 2;
                OnDownloadStatus(3 + multiplier);

                using (FileStream fStream = new FileStream(_deviceFileName, FileMode.Open, FileAccess.Read))
                {
                    for (int frame = 1; frame <= _deviceTotalFrames; frame++)
                    {
                        int count = fStream.Read(_serialSendBuff, 3, DATAFRAMESIZE);
                        if (count <= 0)
                            break;
                        CalculateCRC(count);
                        if (frame == 1)
                            _serialTotalCrcByte = _serialCrcByte;
                        SendDataFrame(frame, count);
                        if (!ReceiveReport(0) || CommonConstants.communicationStatus < 0 || CommonConstants._abortFlag)
                        {
                            interrupted = true;
                            break;
                        }
                        // 0xFF asks for the same frame again.
                        if (_serialReceivedByte == FRAME_RESEND)
                        {
                            fStream.Seek(-count, SeekOrigin.Current);
                            frame--;
                            continue;
                        }
                        OnDownloadPercentage(frame * 100 / (int)_deviceTotalFrames);
                    }
                }
                if (interrupted)
                    break;
                FinalizeUSBDownloading();

                _deviceFileName = GetFileID(_serialFileID);
                if (_deviceFileName == null)
                    break;
                if (InitiateCommunication_Except_FL004_FP2_Series() != 0)
                {
                    interrupted = true;
                    break;
                }
            }
            Close();
            if (!interrupted)
            {
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
            }
            else if (CommonConstants.communicationStatus == -1 || CommonConstants.communicationStatus == -2 || CommonConstants._abortFlag)
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
            else
            {
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
            }
        }

        #endregion

        #region "Upload"

        /// <summary>
        /// The file ID of the upload selected by pFileID, in _deviceFileID, historical alarms
        /// first: historical alarms (256), logged data (16), application (1), ladder (4). The bit
        /// is cleared from _serialFileID.
        /// </summary>
        protected void GetUploadFileIDForAlarm(int pFileID)
        {
            if ((pFileID & 256) > 0)
            {
                _deviceFileID = CommonConstants.SERIAL_HISTALARM_UPLD_FILEID;
                _serialFileID &= ~256;
            }
            else if ((pFileID & 16) > 0)
            {
                _deviceFileID = CommonConstants.SERIAL_LOGGED_UPLD_FILEID;
                _serialFileID &= ~16;
            }
            else if ((pFileID & 1) > 0)
            {
                _deviceFileID = CommonConstants.SERIAL_APPLICATION_UPLD_FILEID;
                _serialFileID &= ~1;
            }
            else if ((pFileID & 4) > 0)
            {
                _deviceFileID = CommonConstants.LADDER_UPLD_FILEID;
                _serialFileID &= ~4;
            }
        }

        /// <summary>
        /// Uploads the file selected by the DownloadData bits in pFileID into pFileName. Returns
        /// once the unit has accepted the request; the frames come on a thread that reports the
        /// end.
        /// </summary>
        public override int ReceiveFile(string pFileName, int pFileID)
        {
            _deviceFileName = pFileName;
            _serialFileID = pFileID;
            GetUploadFileIDForAlarm(pFileID);
            int request = RequestFile();
            if (request == 2)
            {
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strApplicationNotPresent));
                return -1;
            }
            if (request != 0)
            {
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                return -1;
            }
            if ((pFileID & 0x100) > 0)
                _serialThread = new Thread(UpLoadFuncForAlarm);
            else
                _serialThread = new Thread(UpLoadFunc);
            _serialThread.Start();
            return 0;
        }

        /// <summary>
        /// Uploads the ladder (or the file pFileID names) into pFileName and waits for the end:
        /// 0 when it came complete, 2 when the unit has none and -1 on failure.
        /// </summary>
        public int ReceiveFile_UploadLadder(string pFileName, byte pFileID)
        {
            _deviceFileName = pFileName;
            _serialFileID = pFileID;
            _deviceFileID = pFileID;
            int request = RequestFile();
            if (request != 0)
                return request == 2 ? 2 : -1;
            _serialThread = new Thread(UpLoadFunc);
            _serialThread.Start();
            _serialThread.Join();
            return _serialUploadResult;
        }

        /// <summary>
        /// Receives the requested file into _deviceFileName and reports the end.
        /// </summary>
        protected void UpLoadFunc()
        {
            ReceiveUploadedFile();
        }

        /// <summary>
        /// Receives the requested historical alarm (or logged) data into _deviceFileName and
        /// reports the end; the data comes in the same frames as any upload.
        /// </summary>
        protected void UpLoadFuncForAlarm()
        {
            ReceiveUploadedFile();
        }

        /// <summary>
        /// Asks for the size (the byte 1, answered with four bytes, low first), then reads the
        /// frames, writes the file and acknowledges with 0x55.
        /// </summary>
        private void ReceiveUploadedFile()
        {
            _serialUploadResult = -1;
            CommonConstants.communicationStatus = 1;
            bool complete = false;
            try
            {
                _serialSendBuff[0] = 1;
                SendBuffer(1);
                _serialNoOfByteTORead = 4;
                if (ReceiveReport(4) && _serialNoOfByteRead == 4)
                {
                    byte[] sizeBytes = new byte[] { _serialRecvBuff[0], _serialRecvBuff[1], _serialRecvBuff[2], _serialRecvBuff[3] };
                    uint size = CommonConstants.MAKEUINT(sizeBytes);
                    _deviceLength = size;
                    _deviceTotalFrames = (size + RECVFRAMESIZE - 1) / RECVFRAMESIZE;
                    using (FileStream fStream = new FileStream(_deviceFileName, FileMode.Create))
                    {
                        uint remaining = size;
                        for (uint frame = 1; frame <= _deviceTotalFrames; frame++)
                        {
                            if (!ReceiveReport(1) || CommonConstants._abortFlag)
                                break;
                            int count = (int)Math.Min((uint)_serialNoOfByteRead, remaining);
                            fStream.Write(_serialRecvBuff, 0, count);
                            remaining -= (uint)count;
                            OnDownloadPercentage(frame * 100 / _deviceTotalFrames);
                        }
                        complete = remaining == 0;
                    }
                    _serialSendBuff[0] = UPLOAD_ACK;
                    SendBuffer(1);
                }
            }
            catch (Exception ex)
            {
                _deviceLastError = ex.Message;
                complete = false;
            }
            Close();
            if (complete)
            {
                _serialUploadResult = 0;
                CommonConstants.communicationStatus = 0;
                OnDownloadStatus(Convert.ToInt32(DownloadingStatusMessages.strUploadComplete));
            }
            else
            {
                CommonConstants.communicationStatus = -1;
                OnDownloadStatus(Convert.ToInt32(CommonConstants._abortFlag ? DownloadingStatusMessages.strCommunicationAborted : DownloadingStatusMessages.strPrizmNotResponding));
            }
        }

        #endregion
    }
}
