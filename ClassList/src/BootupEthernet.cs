/*
 * Moves files between this program and a networked device over one TCP socket, and also fetches an
 * archive over FTP. SetIpAndPort stores the endpoint and Connect opens the socket. SendFile then
 * picks the first file from a bit mask and starts DownLoadFunc on a worker thread. Each
 * DownLoadFunc pass sends a 40-byte setup frame and checks the device's 65-byte info reply. It
 * then alternates reading an acknowledgement with sending a 1400-byte slice of the file, and
 * afterwards asks GetFileID for the next file. ReceiveFile and ReceiveBootupPageSettings start a
 * worker and poll a shared CommonConstants flag that the worker sets. State is shared through the
 * send and receive buffers, _deviceFileID, the _serialFileID mask, the length and frame counters,
 * and CommonConstants globals.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ExpansionConfiguration;
using System.Data;
using System.Linq;

namespace ClassList
{
    /***********************************************************************************
   Description: This class contains methods for downloading & diagnostics Via Ethernet
   ***********************************************************************************/
    public class BootupEthernet : Device
    {
        #region "Contants"

        /// <summary>
        /// Progress callback; DownLoadFunc passes 100 * frame / total frames as whole steps, and
        /// uploadApplication passes the whole percentage of bytes received.
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        /// <summary>
        /// Status callback carrying an integer code; DownLoadFunc's "Setting Frame" code is 3 plus
        /// 256 shifted left by an amount that depends on the file type.
        /// </summary>
        public delegate void DownloadStatus(int pMessage);

        /// <summary>
        /// Text replies compared against the string ReceiveFrame builds from the receive buffer up
        /// to the first NUL byte.
        /// </summary>
        private const string OK = "OK";
        private const string OK4 = "OK4.0";
        private const string WAIT = "WAIT";
        private const string LWAIT = "LWAIT";
        private const string HWAIT = "HWAIT";
        private const string COMPLETE = "Complete";
        private const string NO = "NO";
        private const int ACKFRAMESIZE = 5;
        /// <summary>
        /// Length of every setup frame sent on the socket. ReceiveFrame(1) treats a read of exactly
        /// this many bytes as something other than data.
        /// </summary>
        protected const int STARTFRAMESIZE = 40;
        /// <summary>
        /// Used as a 100 ms pause before worker threads start and as the polling interval of the
        /// wait loops. ERR_RECONNECTUNIT is derived from it.
        /// </summary>
        protected const int FRAMEDIFFERENCE = 100;
        /// <summary>
        /// Buffer size of 1500, large enough for a 1400-byte payload, the 1401-byte reads in
        /// ReceiveFrame(1) and the byte at offset 40 that GetSetFrameIntoBuff writes.
        /// </summary>
        protected const int DATAFRAMESIZE = 1500;
        /// <summary>
        /// ReceivePLCInfo only reads a product id when exactly this many bytes arrive in one
        /// receive.
        /// </summary>
        private const int PLC_INFO_FRAMESIZE = 65;
        const int TOLERANCE_BYTE_1 = 1;
        const int TOLERANCE_BYTE_2 = 2;
        const int TOLERANCE_BYTE_3 = 3;
        const int TOLERANCE_BYTE_4 = 4;

        //File IDs
        private const byte ETHER_APP_LADD4_DNLD = 0X06;
        private const byte ETHER_LADD_FIRM1_DNLD = 0X05;
        private const byte ETHER_LADDER_DNLD = 0X04;
        private const byte ETHER_FONT_DNLD = 0X03;
        private const byte ETHER_APPLICATION_DNLD = 0X02;
        private const byte ETHER_FIRMWARE_LADD5_DNLD = 0X01;

        //Serial File IDs
        private const int SERIAL_LADDER_DNLD = 0X77;
        private const int SERIAL_FONT_DNLD = 0X88;
        private const int SERIAL_FIRMWARE_DNLD = 0X99;
        private const int SERIAL_APPLICATION_DNLD = 0XEE;

        /// <summary>
        /// ReceiveFile and ReceiveBootupPageSettings compare _deviceFileID with this value and
        /// return 0 without starting the worker thread when they match.
        /// </summary>
        protected const int SERIAL_ETHER_SETTINGS_DNLD = 0X44;
        private const int SERIAL_LOGGEDDATA_UPLD = 0XAA;
        private const int SERIAL_FHWT_DNLD = 0X33;
        private const int SERIAL_HIST_ALARM_DATA_UPLD = 0X22;
        /// <summary>
        /// Evaluates to 100 - 90 = 10; the second constructor uses it as the length of a temporary
        /// setup array.
        /// </summary>
        protected const int ERR_RECONNECTUNIT = FRAMEDIFFERENCE - 90;
        protected const int ERR_SEARCHINGUNIT = 1;

        // ftp
        private const string _FTPUserName = "FTPUser";
        private const string _FTPpassword = "<FTP_PASSWORD>";
        #endregion "Contants"

        #region "Variables"

        public int _EraseData;
        protected int _ftpPortNumber;
        /// <summary>
        /// Both buffers are reallocated at the start of each transfer pass and set to null by
        /// Close, so nothing may touch them between Close and the next reallocation.
        /// </summary>
        protected byte[] _ethernetRecvBuff;
        protected byte[] _ethernetSendBuff;
        /// <summary>
        /// Created on DownLoadFunc by both constructors and replaced by ReceiveFile and
        /// ReceiveBootupPageSettings. A Thread can only be started once, so each start needs a
        /// fresh Thread object.
        /// </summary>
        protected Thread _EthernetThread;
        /// <summary>
        /// When true, offset 12 of the setup frame carries CommonConstants.PLC_STATUS_FILEID
        /// instead of _deviceFileID, which makes the first frame of each pass a status query.
        /// </summary>
        private bool _IsPLCModeSent;
        /// <summary>
        /// Bit mask of files still to transfer. GetFileID and GetUploadFileID each pick one set bit
        /// and clear it with XOR, so the mask reaches 0 once every requested file has been handled.
        /// </summary>
        public int _serialFileID;
        /// <summary>
        /// Keeps the mask as passed to ReceiveFile or ReceiveBootupPageSettings, before any bit is
        /// cleared. It is handed to the follow-on TCP classes as UploadDataInformation.
        /// </summary>
        public int _deviceFileCheckInfo;
        /// <summary>
        /// Raised without a null check in most paths, so a handler must be attached before Connect,
        /// SendFile or any upload call.
        /// </summary>
        public event DownloadStatus _deviceDownloadEthernetStatus;
        #endregion

        #region "Instance Variables"
        private byte _etherCRCBYTE = 0;
        /// <summary>
        /// Milliseconds applied as both send and receive timeout, but only when a socket is
        /// created. A blocking Receive that waits longer throws, and the callers turn that into -1.
        /// </summary>
        private int _ethernetResponseTimeOut = 20000;
        /// <summary>
        /// Some raises check for null and others (the 100f calls) do not, so attach a handler
        /// before a download.
        /// </summary>
        public event DownloadPercentage _deviceDownloadEthernetPercentage;
        private bool _ethernetEraseDataLoggerMemory = false;
        private bool _ethernetEraseHistoricalAlarm = false;
        private int DataLogSize = 0;
        /// <summary>
        /// Number of data frames read or written so far in the current file. Connect resets it, as
        /// does each DownLoadFunc pass. It is compared with _deviceTotalFrames to detect the last
        /// frame, which gets a shorter length.
        /// </summary>
        private int _ethernetFrameNum = 0;
        private CommunicationOperationType _ethernetOperationType;
        /// <summary>
        /// Set when the device replies with ERROR or reports a different product id. DownLoadFunc
        /// checks it first when choosing the failure message.
        /// </summary>
        private bool _productMisMatch = false;
        /// <summary>
        /// Replaced by Connect, Reconnect and ConnectSocket. Set to null when a connect attempt
        /// fails, so Close and the DownLoadFunc cleanup check it before use.
        /// </summary>
        protected Socket _ethernetServerSock = null;
        protected IPAddress _ethernetIpAdd = null;
        private string m_pFileName = string.Empty;
        private byte m_pFileID = 0;
        /// <summary>
        /// Halt and run flags go into setup-frame offsets 13 and 14. GetSetFrameIntoBuff clears the
        /// halt flag after every build, so a halt request is carried by a single frame.
        /// </summary>
        private byte _unitHaltMode = 0;
        private byte _unitRunMode = 0;
        /// <summary>
        /// Set through UpldProductID; ReceiveFrame(1) passes it to IsProductPLC when handling the
        /// last upload frame.
        /// </summary>
        private int _productID = 0; //to store product id
        #endregion "Instance Variables"

        #region "Constructor"


        /// <summary>
        /// Sets up buffers, the product id and a thread bound to DownLoadFunc, but opens no socket.
        /// Unlike the second constructor it leaves _arrdwnlsetupframe as the base class has it.
        /// GetSetFrameIntoBuff(0) and DownLoadFunc read its first four bytes.
        /// </summary>
        public BootupEthernet(Int16 pProductID)
            : base()
        {
            _deviceProdID = pProductID;
            _ethernetRecvBuff = new byte[DATAFRAMESIZE];
            _ethernetSendBuff = new byte[DATAFRAMESIZE];
            _ethernetOperationType = CommunicationOperationType.NONE;
            _EthernetThread = new Thread(new ThreadStart(DownLoadFunc));
        }
        /// <summary>
        /// The caller's setup-mode bytes drive downloads. Byte 0 allows halting a running unit,
        /// byte 1 requests run mode after the last file, and bytes 2 and 3 are copied into
        /// setup-frame offsets 15 and 16.
        /// </summary>
        public BootupEthernet(Int16 pProductID, byte[] _setupFrameMode)
            : base()
        {
            _deviceProdID = pProductID;
            _ethernetRecvBuff = new byte[DATAFRAMESIZE];
            _ethernetSendBuff = new byte[DATAFRAMESIZE];
            _ethernetOperationType = CommunicationOperationType.NONE;
            _EthernetThread = new Thread(new ThreadStart(DownLoadFunc));
            // The 10-byte array is replaced on the next line by a reference to the caller's array,
            // so later changes the caller makes to that array are seen by this object.
            _arrdwnlsetupframe = new byte[ERR_RECONNECTUNIT];
            _arrdwnlsetupframe = _setupFrameMode;

        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Takes effect only for sockets created after it is set, so assign it before Connect.
        /// </summary>
        public int ResponseTimeOut
        {
            set { _ethernetResponseTimeOut = value; }
            get { return _ethernetResponseTimeOut; }
        }

        public CommunicationOperationType OperationType
        {
            get { return _ethernetOperationType; }
            set { _ethernetOperationType = value; }
        }

        private byte UnitRunMode
        {
            set { _unitRunMode = value; }
            get { return _unitRunMode; }
        }

        private byte UnitHaltMode
        {
            set { _unitHaltMode = value; }
            get { return _unitHaltMode; }
        }
        /// <summary>
        /// DownLoadFunc sets this true before building each pass's first setup frame and false
        /// right after it. SendFile's reset path sets it true for the frame it sends itself.
        /// </summary>
        private bool IsPLCModeSent
        {
            set { _IsPLCModeSent = value; }
            get { return _IsPLCModeSent; }
        }
        //product id of unit being uploaded so that it can be used to determine if expansion cards are present
        public int UpldProductID
        {
            set { _productID = value; }
            get { return _productID; }
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Fills _ethernetSendBuff from offset 0 with a setup frame and returns 0, or returns -1 if
        /// the file cannot be opened. Type 0 describes a download and type 1 is a fixed upload
        /// request. Type 0 offsets are 0-1 product id, 2-3 file id, 4-7 length, 8-11 frame count
        /// (all little-endian), 12 file id or status query, 13 halt, 14 run, 15-16 setup bytes,
        /// then zeros. Side effects: it sets _deviceLength and _deviceTotalFrames, which
        /// GetDataFrameIntoBuff and SendFrame rely on.
        /// </summary>
        protected int GetSetFrameIntoBuff(int pType)
        {
            int BuffCounter = 0;
            uint shiftByte = 0;
            int shiftBy8Bits = 8;
            int shiftBy16Bits = 16;
            int shiftBy24Bits = 24;
            uint mask = 0xff;
            int magnitudeBy = 256;

            byte[] _frameLength = new byte[ACKFRAMESIZE];

            /****************************************************************************************
             * pType == 0 - Setup frame with details regarding data to get download 
             *          e.g. size of data
             *                data stream type(i.e. program, application, firmware etc.) 
             *                sequence number of frame
             * ****************************************************************************************/
            FileStream sr = null;
            // Type 0 first opens the file only to learn its length. Any failure to open returns -1
            // before any byte of the buffer is written.
            if (pType == 0)
            {
                try
                {
                    // FileMode.Open throws when the file is missing; the catches below turn every
                    // such exception into -1.
                    sr = new FileStream(_deviceFileName, FileMode.Open);
                    // The download file (ProjectPrizm3.Write) begins with "PRZMB", not with its
                    // length: it goes whole, as over USB and serial.
                    if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                    {
                        // For Ethernet-settings transfers the length is fixed at 18. The file
                        // GetFileID writes for this case holds only a line break, and DownLoadFunc
                        // sends a frame from GetEthernetSettingsFrame instead of file data. With
                        // 18 bytes, 18 / 1400 = 0 with remainder 18, giving one frame.
                        _deviceLength = 18;
                    }
                    else
                        _deviceLength = Convert.ToUInt32(sr.Length);
                }
                catch (UnauthorizedAccessException)
                {
                    // All three catches give the same -1. DownLoadFunc turns it into the
                    // file-in-use failure, and SendFile marks _deviceFileInUse.
                    return -1;
                }
                catch (IOException)
                {
                    return -1;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    if (sr != null)
                        sr.Close();
                }

                shiftByte = _deviceLength;

                //First two bytes for product ID
                _ethernetSendBuff.SetValue(((byte)_deviceProdID), BuffCounter++);
                // The low byte of the product id went in at offset 0 and the high byte goes to
                // offset 1; for example 0x0102 is written as 02 01.
                _ethernetSendBuff.SetValue((byte)(_deviceProdID >> shiftBy8Bits), BuffCounter++);

                //reset device: since reset firmware is small in length delay is unpredictable
                if (CommonConstants.IsProductSupportQTProduct(_deviceProdID) && CommonConstants.resetUnit)
                {
                    // In reset mode, for products that pass IsProductSupportQTProduct, offsets 2
                    // and 3 carry 0x05, 0x00 instead of pType.
                    _ethernetSendBuff.SetValue((byte)0x5, BuffCounter++);
                    _ethernetSendBuff.SetValue((byte)0x0, BuffCounter++); 
                }
                else
                {
                    //Two bytes for file ID
                    _ethernetSendBuff.SetValue(((byte)pType), BuffCounter++);
                    _ethernetSendBuff.SetValue((byte)(pType >> shiftBy8Bits), BuffCounter++);
                }

                //4 bytes for file length
                _ethernetSendBuff.SetValue((byte)(shiftByte), BuffCounter++);
                // The length is written low byte first by repeated division by 256, with the byte
                // cast keeping the low 8 bits. For example 3000 = 0x0BB8 gives B8 0B 00 00.
                _ethernetSendBuff.SetValue((byte)(shiftByte /= (uint)magnitudeBy), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(shiftByte /= (uint)magnitudeBy), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(shiftByte /= (uint)magnitudeBy), BuffCounter++);

                // Frames are the length divided by 1400, rounded up. For example 3000 bytes gives
                // 2 full frames plus a 200-byte remainder, so 3 frames; 2800 bytes gives exactly
                // 2.
                _deviceTotalFrames = (_deviceLength / 1400);
                _deviceTotalFrames = (((_deviceLength % 1400) > 0) ? (++_deviceTotalFrames) : _deviceTotalFrames);

                // The frame count is written low byte first by shifting right 8 bits at a time; 3
                // frames gives 03 00 00 00.
                shiftByte = _deviceTotalFrames;
                //4 bytes for total no. of frames
                _ethernetSendBuff.SetValue((byte)(shiftByte), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(shiftByte >>= shiftBy8Bits), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(shiftByte >>= shiftBy8Bits), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(shiftByte >>= shiftBy8Bits), BuffCounter++);

                //set plc operating mode
                if (IsPLCModeSent)
                    _ethernetSendBuff[BuffCounter++] = CommonConstants.PLC_STATUS_FILEID;
                else
                    _ethernetSendBuff[BuffCounter++] = _deviceFileID;
                // Offsets 13 and 14 take the halt and run flags that DownLoadFunc set from the
                // device's previous reply.
                _ethernetSendBuff.SetValue(UnitHaltMode, BuffCounter++);
                _ethernetSendBuff.SetValue(UnitRunMode, BuffCounter++);
                // Offsets 15 and 16 copy bytes 2 and 3 of the setup-mode array, so that array must
                // hold at least four bytes. A shorter or null array makes this line throw, outside
                // the try above.
                _ethernetSendBuff.SetValue(_arrdwnlsetupframe[2], BuffCounter++);
                _ethernetSendBuff.SetValue(_arrdwnlsetupframe[3], BuffCounter++);

                // Zero-fills offsets 17 to 39, ending the 40-byte frame.
                for (int i = 0; i < 23; i++)
                {
                    _ethernetSendBuff.SetValue((byte)0x00, BuffCounter++);
                }
                // Offset 40 lies past the 40 bytes that callers send, so it never goes out on the
                // wire.
                _ethernetSendBuff[BuffCounter++] = 0;
                string check = "";
                for (BuffCounter = 0; BuffCounter < STARTFRAMESIZE; BuffCounter++)
                    check = check + _ethernetSendBuff[BuffCounter] + " ";
                check = check + _deviceLength + " " + _deviceTotalFrames + " ";
            }
            else if (pType == 1)
            {

                // Type 1 builds a fixed upload request: bytes 1, 0, 1, 0, then zero length and
                // zero frames, with the file id chosen by GetUploadFileID at offset 12. Callers
                // allocate a fresh buffer first, so every other byte is 0.
                _ethernetSendBuff.SetValue((byte)(1), BuffCounter++);//product Id
                _ethernetSendBuff.SetValue((byte)(0), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(1), BuffCounter++);//file id
                _ethernetSendBuff.SetValue((byte)(0), BuffCounter++);

                _ethernetSendBuff.SetValue((byte)(0), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(0), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(0), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(0), BuffCounter++);

                // This also resets the shared frame total to 0 for the upload that follows.
                _deviceTotalFrames = 0;

                //4 bytes for total no. of frames
                _ethernetSendBuff.SetValue((byte)(_deviceTotalFrames), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(_deviceTotalFrames), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(_deviceTotalFrames), BuffCounter++);
                _ethernetSendBuff.SetValue((byte)(_deviceTotalFrames), BuffCounter++);

                _ethernetSendBuff[BuffCounter++] = (_deviceFileID);
                _ethernetSendBuff[BuffCounter++] = (0);
            }

            // Runs after both frame types, so a halt requested for one frame is not repeated
            // unless DownLoadFunc sets it again before the next build.
            UnitHaltMode = 0;
            return 0;
        }

        /// <summary>
        /// Type 0 reads the next file slice into _ethernetSendBuff. Any other type writes the
        /// received slice from _ethernetRecvBuff to the stream. Both advance _ethernetFrameNum, so
        /// SendFrame sees frame number == total on the last frame.
        /// </summary>
        private int GetDataFrameIntoBuff(int pType, FileStream sr)
        {
            if (pType == 0)
            {
                // The last frame is detected before the counter is incremented. With 3 frames that
                // is when _ethernetFrameNum is 2.
                if ((_ethernetFrameNum + 1) == _deviceTotalFrames)
                {
                    if ((_deviceLength % 1400) == 0)
                    {
                        _ethernetSendBuff = new byte[DATAFRAMESIZE];
                        // When the length is an exact multiple of 1400, the last frame is a full
                        // 1400 bytes in a fresh 1500-byte buffer.
                        sr.Read(_ethernetSendBuff, 0, 1400);
                    }
                    else
                    {
                        // A 40-byte remainder gets a 41-byte buffer with a trailing zero. The last
                        // data frame is then never exactly STARTFRAMESIZE bytes, and SendFrame
                        // sends 41 bytes to match.
                        if ((_deviceLength % 1400) == 40u)
                        {
                            _ethernetSendBuff = new byte[(_deviceLength % 1400) + 1];
                            sr.Read(_ethernetSendBuff, 0, (int)(_deviceLength % 1400));
                            _ethernetSendBuff[_deviceLength % 1400] = Convert.ToByte(0);
                        }
                        else
                        {
                            _ethernetSendBuff = new byte[(_deviceLength % 1400)];
                            sr.Read(_ethernetSendBuff, 0, (int)(_deviceLength % 1400));
                        }
                    }
                }
                else
                {
                    // A previous last frame may have shrunk the buffer to its remainder size, so
                    // it is regrown before a full 1400-byte read.
                    if (_ethernetSendBuff.Length < DATAFRAMESIZE)
                        _ethernetSendBuff = new byte[DATAFRAMESIZE];

                    sr.Read(_ethernetSendBuff, 0, 1400);
                }
                _ethernetFrameNum++;
                return 0;
            }
            else
            {
                // Upload direction: writes 1400 bytes per frame, and on the last frame only the
                // remainder of _deviceLength over 1400.
                if ((_ethernetFrameNum + 1) == _deviceTotalFrames)
                {
                    if (_deviceFileID == CommonConstants.ETHER_APP_UPLD_FILEID)
                        sr.Write(_ethernetRecvBuff, 0, (int)(_deviceLength % 1400));
                    else
                        sr.Write(_ethernetRecvBuff, 0, (int)(_deviceLength % 1400));
                }
                else
                    sr.Write(_ethernetRecvBuff, 0, 1400);
                _ethernetFrameNum++;
                return 0;

            }
        }

        /// <summary>
        /// Sends the frame GetDataFrameIntoBuff prepared, with a length matching how that buffer
        /// was sized. It returns 0 if Send reports more than zero bytes, otherwise -1. Socket
        /// exceptions are not caught here and reach DownLoadFunc's catch.
        /// </summary>
        private int SendFrame(int pType)
        {
            if (pType == 0)
            {
                // The settings frame from GetEthernetSettingsFrame fills offsets 0 to 18. Offset
                // 19 is still the zero left by the setup frame's fill, so 20 bytes go out.
                if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                {
                    if (_ethernetServerSock.Send(_ethernetSendBuff, 0, 20, SocketFlags.None) > 0)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    // _ethernetFrameNum has already been incremented by GetDataFrameIntoBuff, so
                    // equality here means the last frame. For 3000 bytes that is frame 3, sent
                    // with 200 bytes.
                    if (_ethernetFrameNum == _deviceTotalFrames)
                    {
                        if ((_deviceLength % 1400) == 40u)
                        {
                            // Sends 41 bytes, matching the zero-padded buffer built for a 40-byte
                            // remainder.
                            if (_ethernetServerSock.Send(_ethernetSendBuff, 0, Convert.ToInt32((_deviceLength % 1400) + 1), SocketFlags.None) > 0)
                            {
                                return 0;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            if (_deviceLength % 1400 == 0)
                            {
                                if (_ethernetServerSock.Send(_ethernetSendBuff, 0, Convert.ToInt32(1400), SocketFlags.None) > 0)
                                {
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                            else
                            {
                                if (_ethernetServerSock.Send(_ethernetSendBuff, 0, (int)(_deviceLength % 1400), SocketFlags.None) > 0)
                                {
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Every frame but the last carries exactly 1400 bytes, even though the
                        // buffer holds 1500.
                        if (_ethernetServerSock.Send(_ethernetSendBuff, 0, 1400, SocketFlags.None) > 0)
                        {
                            return 0;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // Type 1 sends the two characters of OK and a terminating zero (3 bytes); the
                // result of Send is ignored and 0 is returned.
                _ethernetSendBuff[0] = Convert.ToByte(OK[0]);
                _ethernetSendBuff[1] = Convert.ToByte(OK[1]);
                _ethernetSendBuff[2] = Convert.ToByte(0);
                _ethernetServerSock.Send(_ethernetSendBuff, 0, 3, SocketFlags.None);
                return 0;
            }
        }

        /// <summary>
        /// Type 0 reads one reply and maps it to a code: 0 for OK, NO or a passed password check;
        /// -1 for errors; or one of three numeric codes for raw byte signatures. Every return in
        /// the try sets EthernetMainThreadExitForUploadPassword, as does the catch. This releases
        /// the polling loop in ReceiveFile or ReceiveBootupPageSettings. Type 1 receives one upload
        /// data frame into _ethernetRecvBuff.
        /// </summary>
        protected int ReceiveFrame(int pType)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            try
            {
                string ack;
                int byteread;
                if (pType == 0)
                {
                    while (true)
                    {
                        ack = "";
                        // Blocks until data arrives or the receive timeout set at socket creation
                        // expires. A timeout throws into the catch below, which returns -1.
                        byteread = _ethernetServerSock.Receive(_ethernetRecvBuff, 0, 1400, SocketFlags.None);
                        // The text stops at the first zero byte and always leaves out the last
                        // byte read, so a reply of O, K and a zero byte (3 bytes) yields OK.
                        for (int i = 0; (i < byteread - 1) && _ethernetRecvBuff[i] != 0; i++)
                            ack = ack + (char)_ethernetRecvBuff[i];

                        LogWriter.WriteLogForUpload("First frame result from device : " + _ethernetRecvBuff[0] + " " + _ethernetRecvBuff[1]);

                        // Raw first-byte signatures are tested before any text match and win over
                        // it. UpLoadFunc and BootupDownloadFunc hand off to another TCP class only
                        // for 1816 and show an error for 1814 or 1815.
                        if (_ethernetRecvBuff[0] == 0x51 && _ethernetRecvBuff[1] == 0x54)
                        {
                            LogWriter.WriteLogForUpload("This is QT FTP response..");
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            return 1814;
                        }

                        if (_ethernetRecvBuff[0] == 0x51 && _ethernetRecvBuff[1] == 0x45)
                        {
                            LogWriter.WriteLogForUpload("This is QT TCP response..");
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            return 1816;
                        }

                        if (_ethernetRecvBuff[0] == 0xFE)
                        {
                            LogWriter.WriteLogForUpload("This is QT response..File Not Present in Device");
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            return 1815;
                        }

                        // OK, and NO below, both return 0. NO first closes the socket and nulls
                        // both buffers through Close.
                        if (ack == OK)
                        {
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            return 0;
                        }

                        if (ack == NO)
                        {
                            Close();
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            return 0;
                        }

                        //If file is uploaded directly from PC then the OK comes in byte 3 position
                        if (ack == OK4)
                        {
                            // For OK4 the reply is the four ASCII letters R, E, P, L, followed by
                            // a wait for a fresh reply. The nested call's result becomes -1 or 0,
                            // so a nested 1816 comes back as 0.
                            _ethernetSendBuff[0] = Convert.ToByte('R');
                            _ethernetSendBuff[1] = Convert.ToByte('E');
                            _ethernetSendBuff[2] = Convert.ToByte('P');
                            _ethernetSendBuff[3] = Convert.ToByte('L');
                            _ethernetServerSock.Send(_ethernetSendBuff, 4, SocketFlags.None);
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            if (ReceiveFrame(0) == -1)
                                return -1;
                            return 0;
                        }

                        // ERROR may appear anywhere in the text. It raises status 5, the same code
                        // ReceivePLCInfo uses for a product mismatch, and marks _productMisMatch.
                        if (ack.Contains("ERROR"))
                        {
                            CommonConstants.communicationStatus = 0;
                            _deviceDownloadEthernetStatus(5);
                            _productMisMatch = true;
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            return -1;
                        }

                        // The password follows the first three characters of OK8. On the first
                        // prompt it is stored and the user must be asked. When the user has
                        // already answered, it is compared with that answer. Only a match falls
                        // out of this block, so the while loop reads the device's next reply
                        // instead of returning.
                        if (ack.StartsWith("OK8"))
                        {
                            if (CommonConstants.AlreadyAskedPasswrd1)
                            {
                                // For a reply of OK8 followed by abc and a zero, the text is
                                // OK8abc and the stored password is abc. Remaining zero bytes
                                // become spaces and are trimmed.
                                string firstpass = ack.Substring(3);
                                CommonConstants.PasswordFromUnit = firstpass.Replace('\0', ' ').Trim();
                                // Both password strings and both prompt flags are cleared on
                                // either outcome, so a later upload starts the password exchange
                                // afresh.
                                if (CommonConstants.PasswordFromUnit == CommonConstants.PasswordFromUser)
                                {
                                    CommonConstants.PasswordFromUnit = "";
                                    CommonConstants.PasswordFromUser = "";
                                    CommonConstants.Upload_AskPasswordToUser = false;
                                    CommonConstants.AlreadyAskedPasswrd1 = false;
                                    Thread.Sleep(10);
                                    CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                                    // A match is answered with the single byte 80 and a mismatch
                                    // with the single byte 82. Only the first byte of the send
                                    // buffer is sent each time.
                                    _ethernetSendBuff[0] = Convert.ToByte(80);
                                    _ethernetServerSock.Send(_ethernetSendBuff, 1, SocketFlags.None);
                                    Thread.Sleep(100);
                                }
                                else
                                {
                                    CommonConstants.PasswordFromUnit = "";
                                    CommonConstants.PasswordFromUser = "";
                                    CommonConstants.Upload_AskPasswordToUser = false;
                                    CommonConstants.AlreadyAskedPasswrd1 = false;
                                    CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                                    Thread.Sleep(10);
                                    _ethernetSendBuff[0] = Convert.ToByte(82);
                                    _ethernetServerSock.Send(_ethernetSendBuff, 1, SocketFlags.None);
                                    Thread.Sleep(100);
                                    Close();
                                    return -1;
                                }
                            }
                            else
                            {
                                // First prompt: stores the unit's password, sets
                                // Upload_AskPasswordToUser so UpLoadFunc reports status 29,
                                // answers with byte 82 and returns -1.
                                string firstpass = ack.Substring(3);
                                CommonConstants.PasswordFromUnit = firstpass.Replace('\0', ' ').Trim();
                                CommonConstants.PasswordFromUser = "";
                                CommonConstants.Upload_AskPasswordToUser = true;
                                CommonConstants.AlreadyAskedPasswrd1 = false;
                                CommonConstants.EthernetMainThreadExitForUploadPassword = true;                                
                                Thread.Sleep(10);
                                _ethernetSendBuff[0] = Convert.ToByte(82);
                                _ethernetServerSock.Send(_ethernetSendBuff, 1, SocketFlags.None);
                                Thread.Sleep(10);
                                CommonConstants.communicationStatus = 0;
                                _deviceDownloadEthernetStatus(29);
                                return -1;

                            }

                        }
                        else
                        {
                            // Any reply not recognised above returns -1 without raising a status;
                            // the caller decides what to report.
                            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                            return -1;
                        }
                    }
                }

                // Upload frames are read with up to 1401 bytes. A short read that is not 40 bytes
                // is read again, and the second Receive overwrites the buffer from offset 0. For
                // the last of 3 frames with _deviceLength 3000, a first read of 100 bytes gives 2
                // * 1400 + 100 = 2900 < 3000, so another read follows.
                if (pType == 1)
                {
                    ack = "";

                    SocketError errorCode = SocketError.Success;
                    // The waiting caller is released before the upload data is received, not
                    // after.
                    CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                    bool isBound = _ethernetServerSock.IsBound;
                    byteread = _ethernetServerSock.Receive(_ethernetRecvBuff, 0, 1401, SocketFlags.None);

                    if (byteread < 1401)
                    {
                        if (byteread != STARTFRAMESIZE)
                        {
                            if ((_ethernetFrameNum + 1) == _deviceTotalFrames)
                            {
                                if (_deviceLength > (_ethernetFrameNum * 1400) + byteread)
                                {
                                    byteread = _ethernetServerSock.Receive(_ethernetRecvBuff, 0, 1401, SocketFlags.None);
                                }
                                if (!CommonConstants.IsProductPLC(UpldProductID))
                                {
                                    if (_deviceFileID == CommonConstants.ETHER_APP_UPLD_FILEID || _deviceFileID == CommonConstants.ETHER_APPLICATION_DNLD_FILEID)
                                    {
                                        byte[] temparr = new byte[_ethernetRecvBuff.Length];
                                        Array.Copy(_ethernetRecvBuff, 0, temparr, 0, byteread);
                                        Array.Copy(temparr, 0, _ethernetRecvBuff, 0, byteread);
                                    }
                                }
                                
                            }
                            else
                            {
                                byteread = _ethernetServerSock.Receive(_ethernetRecvBuff, 0, 1401, SocketFlags.None);
                            }
                        }
                    }
                    // Returns 0 whatever number of bytes arrived; only an exception produces -1.
                    return 0;

                }
            }

            catch (Exception ex)
            {
                // Timeouts and socket errors all land here. The exception message is kept in
                // _deviceLastError and the not-responding status is raised.
                CommonConstants.communicationStatus = 0;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                _deviceLastError = ex.Message;
                CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                return -1;
            }

            // Reached only when pType is neither 0 nor 1.
            return -1;
        }

        /// <summary>
        /// Writes 19 bytes into _ethernetSendBuff from offset 0. The layout is the IP address,
        /// subnet mask and gateway (4 bytes each), the download port low byte first, two zeros, the
        /// DHCP flag, 0xFF, a zero, and an XOR checksum. Each address part goes through
        /// Convert.ToByte, so a part outside 0-255 or an address with fewer than four parts throws.
        /// DownLoadFunc's catch turns that into a failed download.
        /// </summary>
        private void GetEthernetSettingsFrame()
        {
            int byteCount = 0;

            // In reset mode, defaults replace Device.EthernetSettings before the frame is built:
            // DHCP off, download port 5000, monitoring port 1100, and an address chosen by
            // product.
            if (CommonConstants.resetUnit) //set default ether settings
            {
                CommonConstants.EthernetSettings pEtherSettings;
                pEtherSettings._DHCP = false;
                pEtherSettings._DownloadPort = 5000;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.productID))
                    pEtherSettings._IPAdderess = "192.168.0.252";
                else
                    pEtherSettings._IPAdderess = "192.168.0.254";
                pEtherSettings._SubnetMask = "255.255.255.0";
                pEtherSettings._DefaultGateway = "0.0.0.0";
                pEtherSettings._MonitoringPort = 1100;
                // This overwrites the shared static settings, so the reset defaults remain visible
                // to other code afterwards.
                Device.EthernetSettings = pEtherSettings;
            }

            string[] ipAdress = Device.EthernetSettings._IPAdderess.Split('.');
            _ethernetSendBuff[byteCount++] = Convert.ToByte(ipAdress[0]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(ipAdress[1]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(ipAdress[2]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(ipAdress[3]);

            string[] subnetMask = Device.EthernetSettings._SubnetMask.Split('.');
            _ethernetSendBuff[byteCount++] = Convert.ToByte(subnetMask[0]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(subnetMask[1]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(subnetMask[2]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(subnetMask[3]);

            string[] defaultGateway = Device.EthernetSettings._DefaultGateway.Split('.');
            _ethernetSendBuff[byteCount++] = Convert.ToByte(defaultGateway[0]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(defaultGateway[1]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(defaultGateway[2]);
            _ethernetSendBuff[byteCount++] = Convert.ToByte(defaultGateway[3]);

            // Only the download port is framed: 5000 = 0x1388 becomes 0x88, 0x13. The monitoring
            // port is not written into the frame.
            int downladPort = Convert.ToInt32(Device.EthernetSettings._DownloadPort);
            _ethernetSendBuff[byteCount++] = Convert.ToByte((downladPort & 0xff));//Low
            _ethernetSendBuff[byteCount++] = Convert.ToByte((downladPort >> 8) & 0xff);//high

            _ethernetSendBuff[byteCount++] = 0;
            _ethernetSendBuff[byteCount++] = 0;

            // DHCP is encoded as 0xFF when enabled and 0x00 when disabled.
            _ethernetSendBuff[byteCount++] = Device.EthernetSettings._DHCP == true ? (byte)0xFF : (byte)0x00;
            _ethernetSendBuff[byteCount++] = 0xFF;//byte for future implementation like FTP, not used now
            _ethernetSendBuff[byteCount++] = 0;//spare
            // The checksum covers offsets 0 to 17. It is stored both at offset 18 and in
            // _etherCRCBYTE.
            _ethernetSendBuff[byteCount++] = _etherCRCBYTE = CalculateCrc(0, 18);
        }

        /// <summary>
        /// XOR of piLength bytes of _ethernetSendBuff starting at piStartIndex. For bytes 0x0A,
        /// 0x01, 0x03 the result is 0x0A ^ 0x01 = 0x0B, then 0x0B ^ 0x03 = 0x08. A length of 0 or 1
        /// returns the first byte unchanged.
        /// </summary>
        byte CalculateCrc(int piStartIndex, int piLength)
        {
            byte lvCheckSumByte;
            lvCheckSumByte = _ethernetSendBuff[piStartIndex];
            for (int lvCounter = 1; lvCounter < piLength; lvCounter++)
                lvCheckSumByte ^= _ethernetSendBuff[lvCounter + piStartIndex];

            return lvCheckSumByte;
        }

        #endregion



        #region "Public Methods"
        //set communication port
        public void SetIpAndPort(String pIPAdd, int pPort)
        {
            // IPAddress.Parse throws FormatException for text that is not an address. The port is
            // not checked here, but Connect and ConnectSocket refuse port 0.
            _ethernetIpAdd = IPAddress.Parse(pIPAdd);
            _devicePortNo = pPort;
        }

        // ftp
        public void SetIpAndPort(String pIPAdd, int pPort, int FTPport)
        {
            _ethernetIpAdd = IPAddress.Parse(pIPAdd);
            _devicePortNo = pPort;
            // The FTP port forms the URL in uploadApplication and is passed to the TCP classes
            // that UpLoadFunc and BootupDownloadFunc hand off to.
            _ftpPortNumber = FTPport;
        }



        /// <summary>
        /// Picks the highest-priority set bit of the mask: 2 firmware, 1 application, 4 ladder, 8
        /// font, 64 Ethernet settings, 128 and then 16 unit settings. It sets _deviceFileID, clears
        /// that bit in _serialFileID with XOR and returns the file name, or null if no bit matched.
        /// For mask 0x0B, calls return firmware (mask 0x09), then application (0x08), then font
        /// (0), then null. Callers pass _serialFileID itself; any other value would let the XOR set
        /// a bit instead of clearing it.
        /// </summary>
        public string GetFileID(int pFileID)
        {
            string lFileName = null;

            // Cleared first so that a call matching no bit leaves 0 and returns null, which
            // DownLoadFunc treats as the end of the job.
            _deviceFileID = 0;

            // Firmware is checked first, so when several bits are set it always goes before the
            // other files.
            if ((pFileID & 2) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_FIRMWARE_LADD_DNLD_FILEID;

                // The firmware path is relative to the current directory. For flexi panels the
                // folder comes from ProductDataInfo's product id; otherwise it comes from the
                // product name of _deviceProdID.
                if (CommonConstants.IsProductFlexiPanels(CommonConstants.ProductDataInfo.iProductID))
                    lFileName = Directory.GetCurrentDirectory() + "\\HIO\\Object\\" + CommonConstants.GetFolderName(CommonConstants.ProductDataInfo.iProductID) + "\\" + CommonConstants.DOWNLOAD_FIRMWARE_FILENAME;
                else
                    lFileName = Directory.GetCurrentDirectory() + "\\HIO\\Object\\" + CommonConstants.GetProductName(_deviceProdID) + "\\" + CommonConstants.DOWNLOAD_FIRMWARE_FILENAME;

                _serialFileID ^= 2;

                //firmware file for reset unit
                if (CommonConstants.resetUnit)
                {
                    // Reset mode swaps in a relative file named from the product id; for id 12 it
                    // is resetdevice\firmware12.abs.
                    lFileName = "resetdevice\\firmware" + _deviceProdID.ToString() + ".abs";
                }
            }
            else if ((pFileID & 1) > 0)
            {
                // With bits 1 and 4 both set, the combined application-and-ladder id is used, but
                // only bit 1 is cleared. Bit 4 stays in the mask, and a later call picks the
                // ladder file on its own.
                if ((pFileID & 4) > 0)
                    _deviceFileID = CommonConstants.ETHER_APP_LADD_DNLD_FILEID;
                else
                    _deviceFileID = CommonConstants.ETHER_APPLICATION_DNLD_FILEID;

                lFileName = CommonConstants.TEMP_DOWNLOAD_FILENAME;
                if (CommonConstants.resetUnit)
                    lFileName = "resetdevice\\dwnl" + _deviceProdID.ToString() + ".pzm";

                _serialFileID ^= 1;
            }
            else if ((pFileID & 4) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_LADDER_DNLD_FILEID;

                lFileName = CommonConstants.DOWNLOAD_LADDER_FILENAME;

                if (CommonConstants.resetUnit)
                {
                    lFileName = "resetdevice\\ladder" + _deviceProdID.ToString() + ".bin";
                }

                _serialFileID ^= 4;

            }
            else if ((pFileID & 8) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_FONT_DNLD_FILEID;
                lFileName = CommonConstants.DOWNLOAD_FONT_FILENAME;
                _serialFileID ^= 8;

            }
            else if ((pFileID & 64) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID;
                _serialFileID ^= 64;

                // Creates or overwrites EthernetSettings.txt in the current directory with a
                // single line break. This lets DownLoadFunc's FileStream open and File.Exists
                // check succeed. The content itself is never sent.
                StreamWriter swr = new StreamWriter("EthernetSettings.txt");
                swr.WriteLine();
                swr.Close();
                lFileName = @"EthernetSettings.txt";
            }
            else if ((pFileID & 128) > 0)
            {
                // Bits 128 and 16 map to the same id and file; 128 is taken first, and each call
                // clears only the bit it matched.
                _deviceFileID = SERIAL_FHWT_DNLD;
                _serialFileID ^= 128;

                lFileName = CommonConstants.DOWNLOAD_FHWT_FILENAME;
            }//download unit settings while reset unit
            else if ((pFileID & 16) > 0)
            {
                _deviceFileID = SERIAL_FHWT_DNLD;
                _serialFileID ^= 16;
                lFileName = CommonConstants.DOWNLOAD_FHWT_FILENAME;
            }
            else
            {
                // Runs only in reset mode, for the listed product ids, when no bit matched.
                // Setting CommonConstants.productID to 0 and resetEthSettingDone to true stops it
                // from firing again. SendFile clears resetEthSettingDone on its next call.
                if (!CommonConstants.resetEthSettingDone && _deviceFileID == 0 && CommonConstants.resetUnit && (CommonConstants.productID == 964 || CommonConstants.productID == 965 || CommonConstants.productID == 991))
                {
                    CommonConstants.productID = 0;
                    _deviceFileID = CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID;

                    StreamWriter swr = new StreamWriter("EthernetSettings.txt");
                    swr.WriteLine();
                    swr.Close();
                    lFileName = @"EthernetSettings.txt";
                    CommonConstants.resetEthSettingDone = true;
                }
            }
            return lFileName;
        }

        /// <summary>
        /// Raises status 0, creates a TCP socket with the configured send and receive timeouts and
        /// connects to the endpoint from SetIpAndPort. Success returns 0 and sets
        /// _deviceIsConnected. Failure returns -1 with the not-responding status, with the socket
        /// field set to null and the error text in _deviceLastError. The frame counter is reset
        /// here as well.
        /// </summary>
        public override int Connect()
        {
            _deviceDownloadEthernetStatus(0);//"Checking Ethernet connection..."
            IPEndPoint serverEndPoint = new IPEndPoint(_ethernetIpAdd, _devicePortNo);
            _ethernetFrameNum = 0;
            try
            {
                // If creating the socket throws, the catch creates it again and continues there
                // with the same port check and connect, returning from inside the catch.
                _ethernetServerSock = new Socket((_ethernetIpAdd).AddressFamily,
                                                SocketType.Stream, ProtocolType.Tcp);
                _ethernetServerSock.ReceiveTimeout = _ethernetResponseTimeOut;
                _ethernetServerSock.SendTimeout = _ethernetResponseTimeOut;
            }
            catch (Exception)
            {
                _ethernetServerSock = new Socket((_ethernetIpAdd).AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                _ethernetServerSock.ReceiveTimeout = _ethernetResponseTimeOut;
                _ethernetServerSock.SendTimeout = _ethernetResponseTimeOut;

                // Port 0 from SetIpAndPort is rejected here before any connect attempt.
                if (_ethernetIpAdd == null || _devicePortNo == 0)
                {
                    CommonConstants.communicationStatus = 0;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    return -1;
                }

                try
                {
                    // A failed connect sets the socket field to null, so later Close calls skip
                    // it.
                    _ethernetServerSock.Connect(serverEndPoint);
                }
                catch (Exception ex)
                {
                    CommonConstants.communicationStatus = 0;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    serverEndPoint = null;
                    _ethernetServerSock = null;
                    _deviceLastError = ex.Message;
                    return -1;
                }
                _deviceIsConnected = true;
                return 0;
            }

            if (_ethernetIpAdd == null || _devicePortNo == 0)
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                return -1;
            }
            try
            {
                _ethernetServerSock.Connect(serverEndPoint);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                serverEndPoint = null;
                _ethernetServerSock = null;
                _deviceLastError = ex.Message;
                return -1;
            }
            _deviceIsConnected = true;
            return 0;
        }

        /// <summary>
        /// Starts a download job. In reset mode it first sends a status-query setup frame for the
        /// given file and reads the device info. It returns 55 without starting the thread when the
        /// device's product passes IsProductSupportQTProduct. Otherwise GetFileID picks the first
        /// file from the mask. The method returns 0 once the worker has started; results arrive
        /// only through the status and progress events.
        /// </summary>
        public override int SendFile(string pFileName, byte pFileID)
        {
            
            // Cleared so that GetFileID's reset-mode fallback to Ethernet settings can fire once
            // for this job.
            CommonConstants.resetEthSettingDone = false;
            _serialFileID = pFileID;
            //Get File id function by default catches down mode only
            //for set plc mode, get file id has to be set here
            if (CommonConstants.resetUnit)
            {
                _deviceFileName = pFileName;
                // Fresh buffers are needed because a previous Close may have set both to null.
                _ethernetSendBuff = new byte[DATAFRAMESIZE];
                _ethernetRecvBuff = new byte[DATAFRAMESIZE];
                IsPLCModeSent = true;

                if (GetSetFrameIntoBuff(0) == -1)
                {
                    _deviceFileInUse = true;
                }
                _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);
                // In reset mode ReceivePLCInfo stores the device's product id globally before
                // comparing it. The IsProductSupportQTProduct check below therefore sees the
                // connected unit's id.
                if (ReceivePLCInfo() == 0)
                {
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.productID))
                    {
                        return 55;
                    }
                }

            }
            else
                pFileName = GetFileID(_serialFileID);
            _deviceFileName = pFileName;

            // Starts the thread created in the constructor, so calling SendFile a second time on
            // the same instance makes Start throw.
            _EthernetThread.Priority = ThreadPriority.Highest;
            Thread.Sleep(FRAMEDIFFERENCE);
            _EthernetThread.Start();
            return 0;
        }

        //reconnecting ethernet way similar to serial way
        public int Reconnect()
        {
            // Same socket set-up and connect as Connect, returning 0 or -1. On failure it raises
            // no status and leaves communicationStatus unchanged, so callers must report the error
            // themselves.
            _deviceDownloadEthernetStatus(0);//"Checking Ethernet connection..."
            IPEndPoint serverEndPoint = new IPEndPoint(_ethernetIpAdd, _devicePortNo);
            _ethernetFrameNum = 0;
            try
            {
                _ethernetServerSock = new Socket((_ethernetIpAdd).AddressFamily,
                                                SocketType.Stream, ProtocolType.Tcp);
                _ethernetServerSock.ReceiveTimeout = _ethernetResponseTimeOut;
                _ethernetServerSock.SendTimeout = _ethernetResponseTimeOut;
            }
            catch (Exception)
            {
                _ethernetServerSock = new Socket((_ethernetIpAdd).AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                _ethernetServerSock.ReceiveTimeout = _ethernetResponseTimeOut;
                _ethernetServerSock.SendTimeout = _ethernetResponseTimeOut;

                if (_ethernetIpAdd == null || _devicePortNo == 0)
                {
                    return -1;
                }

                try
                {
                    _ethernetServerSock.Connect(serverEndPoint);
                }
                catch (Exception ex)
                {
                    serverEndPoint = null;
                    _ethernetServerSock = null;
                    _deviceLastError = ex.Message;
                    return -1;
                }
                _deviceIsConnected = true;
                return 0;
            }

            if (_ethernetIpAdd == null || _devicePortNo == 0)
            {
                return -1;
            }
            try
            {
                _ethernetServerSock.Connect(serverEndPoint);
            }
            catch (Exception ex)
            {
                serverEndPoint = null;
                _ethernetServerSock = null;
                _deviceLastError = ex.Message;
                return -1;
            }
            _deviceIsConnected = true;
            return 0;
        }

        #region "Expansion module fw compatability"
        /// <summary>
        /// Checks connected expansion modules against minimum firmware versions read from
        /// ExpansionVersionID.xml in the current directory. For each module of a listed type whose
        /// version byte is below the table's FWVer, it appends a slot line and sets _flag.
        /// _Noofframes == 1 selects the second-reply layout (count at byte 1, types at 10 + 2i,
        /// versions at 26 + 2i, slots from 9). Any other value selects the info-frame layout (count
        /// at byte 10, types at 19 + 2i, versions at 35 + 2i, slots from 1).
        /// </summary>
        public void ReadExpfwversion(byte[] _serialRecvBuff, ref bool _flag, int _Noofframes, ref StringBuilder MessageText)
        {
            // DataSet.ReadXml throws if the file is missing or malformed. Nothing here catches it,
            // so it reaches DownLoadFunc's outer handlers.
            string xmlpath = System.IO.Directory.GetCurrentDirectory() + "\\ExpansionVersionID.xml";
            DataSet dsexpid = new DataSet();
            dsexpid.ReadXml(xmlpath);
            DataTable dt = dsexpid.Tables[0];
            DataRow[] select;
            // These values carry over between modules. When Select finds no row for a type, the
            // previous match's version and name are used; before any match they are 0 and empty,
            // so nothing is reported.
            int fwdtverno = 0;
            string expname = "";
            int Connectfwversion = 0;
            if (_Noofframes == 1)
            {
                // A count above 8 is reduced by 8; a count of 11 gives 3 modules.
                int noofconectexp = Convert.ToInt32(_serialRecvBuff[1]);
                if (noofconectexp > 8)
                    noofconectexp = noofconectexp - 8;
                // The loop bound is tested on the version offset, the larger of the two offsets
                // read, so the type offset is also inside the buffer.
                for (int i = 0; i < noofconectexp && i * 2 + 26 < _serialRecvBuff.Length; i++)
                {
                    int type = Convert.ToInt32(_serialRecvBuff[i * 2 + 10]);
                    switch (type)
                    {
                        case 0x09:
                        case 0x11:
                        case 0x12:
                        case 0x15:
                        case 0x17:
                        case 0x19:
                        case 0x1B:
                        case 0x0F:
                            // The type is compared as decimal text, so type 0x11 gives the filter
                            // ExpId = '17'. If several rows match, the last row's values win.
                            select = dt.Select("ExpId = '" + _serialRecvBuff[i * 2 + 10] + "'");
                            foreach (DataRow dr1 in select)
                            {
                                fwdtverno = Convert.ToInt32(dr1["FWVer"]);
                                expname = Convert.ToString(dr1["ExpName"]);
                            }
                            Connectfwversion = Convert.ToInt32(_serialRecvBuff[i * 2 + 26]);
                            if (Connectfwversion < fwdtverno)
                            {
                                // The slot number starts at 9 in this layout: i = 0 gives slot 9.
                                int slotno = i + 1 + 8;
                                MessageText.AppendLine(string.Format("Slot No. " + slotno + " : " + expname));
                                _flag = true;
                            }

                            break;
                        default:
                            break;

                    }
                }
            }
            else
            {
                // In the info-frame layout the module at i = 0 has its type at byte 19 and its
                // version at byte 35, and is reported as slot 1.
                int noofconectexp = Convert.ToInt32(_serialRecvBuff[10]);
                for (int i = 0; i < noofconectexp && i * 2 + 35 < _serialRecvBuff.Length; i++)
                {
                    int type = Convert.ToInt32(_serialRecvBuff[i * 2 + 19]);
                    switch (type)
                    {
                        case 0x09:
                        case 0x11:
                        case 0x12:
                        case 0x15:
                        case 0x17:
                        case 0x19:
                        case 0x1B:
                        case 0x0F:
                            select = dt.Select("ExpId = '" + _serialRecvBuff[i * 2 + 19] + "'");
                            foreach (DataRow dr1 in select)
                            {
                                fwdtverno = Convert.ToInt32(dr1["FWVer"]);
                                expname = Convert.ToString(dr1["ExpName"]);
                            }
                            Connectfwversion = Convert.ToInt32(_serialRecvBuff[i * 2 + 35]);
                            if (Connectfwversion < fwdtverno)
                            {
                                int slotno = i + 1;
                                MessageText.AppendLine(string.Format("Slot No. " + slotno + " : " + expname));
                                _flag = true;
                            }
                            break;
                        default:
                            break;

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Worker that runs the download job, one loop pass per file. Each pass sends a
        /// status-query setup frame and checks the info reply and the device mode. It then sends
        /// the real setup frame and, for every frame, waits for an acknowledgement before sending
        /// the next 1400-byte slice. After a final acknowledgement it asks GetFileID for the next
        /// file. When the loop ends it closes the socket and raises one final status chosen from
        /// the failure flags, or completion.
        /// </summary>
        public void DownLoadFunc()
        {
            bool lAbortCommunication = false;
            FileStream sr = null;
            bool fileStatus = false;
            int result = 0;
            byte[] deviceReset = { 0x55 };
            bool _productChangedDownload = false;
            // Cleared so that only a failure in this run selects the file-error messages at the
            // end.
            _deviceFileInUse = false;
            int iCounter;


            try
            {

                for (iCounter = 0; ; iCounter++)
                {
                    // The first frame of every pass is a status query. This lets ReceivePLCInfo
                    // and the mode checks run before any file data is sent.
                    IsPLCModeSent = true;
                    _ethernetFrameNum = 0;

                    // Status 1 marks a transfer in progress. A negative value set by other code
                    // stops the frame loop further down.
                    CommonConstants.communicationStatus = 1;
                    CommonConstants.communicationType = 1;

                    //Context for progress: Ladder(<<2), Font(<<3), Firmware(<<1), Ethernet settings(<<7)
                    int TWO_BYTE_WIDTH = 256;
                    // Examples: a ladder file gives 256 << 2 = 1024, raised as status 1027;
                    // firmware gives 512, raised as 515; Ethernet settings give 32768, raised as
                    // 32771.
                    if (_deviceFileID == CommonConstants.ETHER_LADDER_DNLD_FILEID)
                        TWO_BYTE_WIDTH = TWO_BYTE_WIDTH << 2;
                    if (_deviceFileID == CommonConstants.SERIAL_FONT_DNLD_FILEID)
                        TWO_BYTE_WIDTH = TWO_BYTE_WIDTH << 3;
                    if (_deviceFileID == CommonConstants.SERIAL_FIRMWARE_DNLD_FILEID)
                        TWO_BYTE_WIDTH = TWO_BYTE_WIDTH << 1;
                    if (_deviceFileID == CommonConstants.ETHER_FIRMWARE_LADD_DNLD_FILEID)
                        TWO_BYTE_WIDTH = TWO_BYTE_WIDTH << 1;
                    if (_deviceFileID == CommonConstants.ETHER_FONT_DNLD_FILEID)
                        TWO_BYTE_WIDTH = TWO_BYTE_WIDTH << 3;
                    if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                        TWO_BYTE_WIDTH = TWO_BYTE_WIDTH << 7;

                    _deviceDownloadEthernetStatus(3 + TWO_BYTE_WIDTH);//"Setting Frame"

                    // Fresh buffers each pass, because the last data frame may have shrunk the
                    // send buffer and Close may have nulled both.
                    _ethernetSendBuff = new byte[DATAFRAMESIZE];
                    _ethernetRecvBuff = new byte[DATAFRAMESIZE];

                    // The file is opened here only to measure it; failure ends the job with the
                    // file-error path.
                    if (GetSetFrameIntoBuff(0) == -1)
                    {
                        fileStatus = true;
                        result = -1;
                        _deviceFileInUse = true;
                        break;
                    }
                    // From here on, frames carry the real file id at offset 12.
                    IsPLCModeSent = false;

                    // The first 40 bytes go out even though the build wrote offset 40 as well.
                    _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);

                    // A failed info check sets fileStatus. The pass continues only as far as
                    // opening the file, where that flag ends the loop.
                    if (ReceivePLCInfo() == 0)
                    {
                        //expansion module reading
                        if (CommonConstants.IsProductSupported_FL055Series_Only(CommonConstants.ProductIdentifier)
                            && !CommonConstants.resetUnit)
                        {
                            // Starting at 0 makes the first ReadExpfwversion call use the 65-byte
                            // info-frame layout.
                            int noofexpconnect = 0;
                            bool Beforedwn = false;
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCheckingDeviceInformation));
                            StringBuilder builder = new StringBuilder();
                            ReadExpfwversion(_ethernetRecvBuff, ref Beforedwn, noofexpconnect, ref builder);
                            // Byte 61 of the info reply decides whether a second module reply is
                            // requested. That request is the same setup frame with offset 12
                            // changed to 113. The buffer is rebuilt by GetSetFrameIntoBuff before
                            // the next frame that counts.
                            noofexpconnect = _ethernetRecvBuff[61];
                            if (noofexpconnect == 1)
                            {
                                byte[] _recvbuffer = new byte[64];
                                // Offset 12 normally carries the file id, so this change affects
                                // only the one extra request sent below.
                                _ethernetSendBuff[12] = 113;
                                _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);
                                Thread.Sleep(FRAMEDIFFERENCE);
                                int bytesReadexp = _ethernetServerSock.Receive(_recvbuffer, 0, 64, SocketFlags.None);
                                if (bytesReadexp > 0)
                                {
                                    int noofexpconnect1 = Convert.ToInt32(_recvbuffer[1]);
                                    if (noofexpconnect1 > 8)
                                        ReadExpfwversion(_recvbuffer, ref Beforedwn, noofexpconnect, ref builder);
                                    if (Beforedwn)
                                    {
                                        // Shown modally from the worker thread. A module below its
                                        // minimum version ends the pass before any file data is
                                        // sent.
                                        DialogResult _Reset = MessageBox.Show("Need to upgrade following Expansion modules before download " + Environment.NewLine + Environment.NewLine + builder.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        fileStatus = true;
                                        result = -1;
                                    }
                                }
                            }
                        }

                        //PLC mode run
                        if (_ethernetRecvBuff[0] == CommonConstants.PLC_STATUS_FILEID + 3)
                        {
                            // If the unit is in run mode, setup byte 0 equal to 1 asks the next
                            // frame to halt it. Any other value ends the job with the
                            // mode-mismatch status.
                            if (_arrdwnlsetupframe[0] == 1)
                                UnitHaltMode = 1;
                            else
                            {
                                _productChangedDownload = true;
                                UnitHaltMode = 0;
                                fileStatus = true;
                                result = -1;
                            }
                        }
                        else
                            UnitHaltMode = 0;

                        //PLC error mode
                        if (_ethernetRecvBuff[0] == CommonConstants.PLC_STATUS_FILEID + 4)
                        {
                            // Byte 59 equal to 1 marks the error state. Both answers set
                            // lAbortCommunication. With Yes, the halt request still reaches the
                            // unit in the next setup frame, and the frame loop stops at its first
                            // frame. In reset mode that stop restarts the job instead.
                            if (_ethernetRecvBuff[59] == 1)
                            {
                                DialogResult lvDialogResult;
                                // Reset mode answers the prompt itself with Yes, so no dialog
                                // appears.
                                if (CommonConstants.resetUnit)
                                    lvDialogResult = DialogResult.Yes;
                                else
                                    lvDialogResult = MessageBox.Show("PLC is in Error mode, select 'Yes' to reset error mode or 'No' to quit.", "Download", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (lvDialogResult == DialogResult.Yes)
                                {
                                    UnitHaltMode = 1;
                                    lAbortCommunication = true;
                                }
                                else
                                {
                                    lAbortCommunication = true;
                                    CommonConstants.communicationStatus = 0;
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strReady));
                                    fileStatus = true;
                                    result = -1;
                                }
                            }
                        }
                    }
                    else
                    {
                        fileStatus = true;
                        result = -1;
                    }

                    // Run mode is requested only with the last file, when the mask is empty, and
                    // only when setup byte 1 is 1.
                    if (_serialFileID == 0 && _arrdwnlsetupframe[1] == 1)
                        UnitRunMode = 1;
                    else
                        UnitRunMode = 0;

                    // Mask 7, set by the reset restart below, holds bits 1, 2 and 4. GetFileID
                    // then picks firmware first, which is why the status context switches to the
                    // firmware shift of 1.
                    if (CommonConstants.resetUnit && _serialFileID == 7)
                    {
                        _deviceFileName = GetFileID(_serialFileID);
                        TWO_BYTE_WIDTH = 256;
                        TWO_BYTE_WIDTH = TWO_BYTE_WIDTH << 1;
                    }

                    _deviceDownloadEthernetStatus(3 + TWO_BYTE_WIDTH);//"Setting Frame"

                    // Rebuilds the frame with the real file id and the halt and run flags decided
                    // above; GetSetFrameIntoBuff then clears the halt flag.
                    GetSetFrameIntoBuff(0);

                    try
                    {
                        // A missing file throws FileNotFoundException. That is an IOException, so
                        // the catch below treats it as a file-in-use failure.
                        sr = new FileStream(_deviceFileName, FileMode.Open);

                        // Earlier failures stop the pass only after the open, so the finally block
                        // closes the stream just opened.
                        if (fileStatus)
                        {
                            break;
                        }
                        // After this frame the device sends an acknowledgement before each data
                        // frame and one more after the last.
                        _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);

                        bool lRestartTransfer;
                        bool lStopDownload = false;
                        // The whole file is sent again from frame 1 whenever the connection drops
                        // mid-transfer.
                        do
                        {
                            lRestartTransfer = false;

                            //for connection broken issue
                            if (!_ethernetServerSock.Connected)
                            {
                                // The stream is closed and reopened from the start, and the setup
                                // frame is rebuilt and resent on the new socket.
                                sr.Close();
                                Thread.Sleep(500);
                                if (ConnectSocket() == -1)
                                {
                                    result = -1;
                                    lStopDownload = true;
                                    break;
                                }
                                _ethernetSendBuff = new byte[DATAFRAMESIZE];
                                _ethernetRecvBuff = new byte[DATAFRAMESIZE];
                                GetSetFrameIntoBuff(0);
                                sr = new FileStream(_deviceFileName, FileMode.Open);
                                _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);
                            }

                            // Re-checked on each attempt; a file deleted meanwhile ends the job
                            // with a failure.
                            if (!File.Exists(_deviceFileName))
                            {
                                fileStatus = true;
                                result = -1;
                                lStopDownload = true;
                                break;
                            }

                            // For 3 frames the exchange is: acknowledgement, frame 1,
                            // acknowledgement, frame 2, acknowledgement, frame 3, then the final
                            // acknowledgement read after this loop.
                            for (int i = 1; i <= _deviceTotalFrames; i++)
                            {
                                if (lAbortCommunication)
                                {
                                    //reset unit when IO error occurs after sending down packets
                                    if (CommonConstants.resetUnit)
                                    {
                                        // Reset mode answers an aborted pass by reconnecting and
                                        // running the whole job again on this thread. The mask is
                                        // set to 7, and the return after the nested call skips the
                                        // rest of this run.
                                        UnitHaltMode = 0;
                                        lAbortCommunication = false;
                                        sr.Close();
                                        _serialFileID = 7;
                                        Connect();
                                        DownLoadFunc();
                                        return;
                                    }

                                    fileStatus = true;
                                    result = -1;
                                    break;
                                }

                                if (_deviceFileID != CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                                {
                                    // Progress is raised before each frame is sent. With 3 frames
                                    // it is 33, 66 and then 100, by integer division. It is
                                    // skipped while another part of the program has set status -1
                                    // or -2.
                                    if (_deviceDownloadEthernetPercentage != null && CommonConstants.communicationStatus != -1 && CommonConstants.communicationStatus != -2)
                                        _deviceDownloadEthernetPercentage(100 * i / Convert.ToInt32(_deviceTotalFrames));
                                }

                                if (ReceiveFrame(0) == -1)
                                {
                                    fileStatus = true;
                                    result = -1;
                                    break;
                                }

                                // For these products in reset mode, the first acknowledgement
                                // completes the job and no file data is sent.
                                if (CommonConstants.IsProductSupportQTProduct(_deviceProdID) && CommonConstants.resetUnit)
                                {
                                    CommonConstants.downloadSucess = true;
                                    CommonConstants.communicationStatus = 0;
                                    _deviceDownloadEthernetPercentage(100f);
                                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
                                    return;
                                }

                                // A socket dropped during the acknowledgement wait triggers a full
                                // restart through the do-while.
                                if (!_ethernetServerSock.Connected)
                                {
                                    lRestartTransfer = true;
                                    break;
                                }

                                // Ethernet settings replace file data: the stream is closed and
                                // the 19-byte settings frame is built into the send buffer.
                                // SendFrame then sends 20 bytes.
                                if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                                {
                                    sr.Close();
                                    GetEthernetSettingsFrame();
                                    _deviceDownloadEthernetPercentage(100f);
                                    if (CommonConstants.resetUnit)
                                    {
                                        CommonConstants.downloadSucess = true;
                                        CommonConstants.communicationStatus = 0;
                                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
                                    }
                                }
                                else
                                    GetDataFrameIntoBuff(0, sr);

                                // A failed send is only recorded. The loop keeps running, and the
                                // flag decides below whether the final acknowledgement is read.
                                if (SendFrame(0) == 0)
                                    fileStatus = false;
                                else
                                    fileStatus = true;

                                // A negative status set elsewhere stops the transfer. result stays
                                // 0, so the end of the method reports an abort instead of a
                                // failure.
                                if (CommonConstants.communicationStatus < 0)
                                {
                                    fileStatus = true;
                                    break;
                                }
                            }
                        } while (lRestartTransfer);

                        if (lStopDownload)
                        {
                            break;
                        }

                        // The device's reply to the last frame is read only when the last send
                        // succeeded.
                        if (!fileStatus)
                        {
                            if (ReceiveFrame(0) == -1)
                            {
                                fileStatus = true;
                                result = -1;
                                break;
                            }
                        }
                        // GetFileID clears the next bit in the mask. A null or empty name means
                        // every requested file has been sent and the job ends successfully.
                        _deviceFileName = GetFileID(_serialFileID);
                        if (_deviceFileName == null || _deviceFileName == "")
                        {
                            break;
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        fileStatus = true;
                        result = -1;
                        _deviceFileInUse = true;
                        break;
                    }
                    catch (IOException)
                    {
                        fileStatus = true;
                        result = -1;
                        _deviceFileInUse = true;
                        break;
                    }
                    catch (System.Exception)
                    {
                        fileStatus = true;
                        result = -1;
                        break;
                    }
                    finally
                    {
                        if (sr != null)
                            sr.Close();
                    }
                    if (fileStatus)
                    {
                        break;
                    }
                }
                // Closing first sets both buffers to null and closes the socket before the final
                // status is chosen.
                Close();

                // The failure message is chosen in this order: product mismatch, mode mismatch,
                // file error (only for the application-and-ladder and firmware ids), abort, then
                // not responding.
                if (result == -1)
                {
                    if (_productMisMatch)
                    {
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strProductMismatch));
                    }
                    else if (_productChangedDownload)
                    {
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strModeMismatch));
                    }
                    else if (_deviceFileInUse)
                    {
                        CommonConstants.communicationStatus = 0;
                        //for Application Dupload
                        if (_deviceFileID == CommonConstants.ETHER_APP_LADD_DNLD_FILEID)
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strErrorApplicationFileCreation));
                        //for Firmware Dupload
                        else if (_deviceFileID == CommonConstants.ETHER_FIRMWARE_LADD_DNLD_FILEID)
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strErrorFirmwareFileCreation));
                    }
                    else if (lAbortCommunication)
                    {
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strReady));
                    }
                    else
                    {
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    }
                    if (_ethernetServerSock != null)
                        if (_ethernetServerSock.Connected)
                            _ethernetServerSock.Close();
                }
                else if (CommonConstants.communicationStatus == -1 || CommonConstants.communicationStatus == -2)
                {
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                    _ethernetServerSock.Close();
                }
                else
                {
                    // For online downloads with IEC ladder support, completion is held back 16 s
                    // for products with Ethernet support and 10 s for others. This gives the unit
                    // time to initialise.
                    if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.g_DownloadForOnLine)
                    {
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strWaitDeviceIsInitializing));
                        if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductDataInfo.iProductID))
                            Thread.Sleep(16000);
                        else
                            Thread.Sleep(10000);
                    }
                    // Success sets the shared download flag, returns status to 0 and clears the
                    // ladder-modified flag.
                    CommonConstants.downloadSucess = true;
                    CommonConstants.communicationStatus = 0;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
                    CommonConstants.g_LadderModified = false;
                }

                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }

                Close();
            }
            catch (FileNotFoundException)
            {
                //for Application Dupload
                if (_deviceFileID == CommonConstants.ETHER_APP_LADD_DNLD_FILEID)
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strErrorApplicationFileCreation));
                //for Firmware Dupload
                else if (_deviceFileID == CommonConstants.ETHER_FIRMWARE_LADD_DNLD_FILEID)
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strErrorFirmwareFileCreation));
                // Exceptions thrown outside the inner try land in these outer handlers, including
                // those from the event raises, ReceivePLCInfo's caller checks and
                // ReadExpfwversion. Only the application-and-ladder and firmware ids get a status
                // message here.
                Close();
            }
            catch (System.SystemException)
            {
                //for Application Dupload
                if (_deviceFileID == CommonConstants.ETHER_APP_LADD_DNLD_FILEID)
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strErrorApplicationFileCreation));
                //for Firmware Dupload
                else if (_deviceFileID == CommonConstants.ETHER_FIRMWARE_LADD_DNLD_FILEID)
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strErrorFirmwareFileCreation));
                Close();
            }
            catch (Exception ex)
            {
                // Anything not derived from SystemException is only logged; no final status is
                // raised.
                ExceptionLogger.Operationslog(ex, CoreConstStrings.ExCommunicationError, CoreConstStrings.ExGlobalErrorHdr);
            }
        }

        /// <summary>
        /// Reads one reply after a status-query setup frame and returns 0 only for a 65-byte reply
        /// whose product id, from bytes 2 and 3, matches _deviceProdID. An ERROR text or a
        /// different id raises status 5 and marks a mismatch. Other lengths return -1 without a
        /// status, and exceptions raise not responding. The receive buffer keeps the reply, and
        /// DownLoadFunc reads its mode bytes afterwards.
        /// </summary>
        private int ReceivePLCInfo()
        {
            int byteread = 0;
            string ack = "";
            try
            {
                // The whole 65-byte info reply must arrive in this single Receive for the length
                // test below to succeed.
                byteread = _ethernetServerSock.Receive(_ethernetRecvBuff, 0, 1400, SocketFlags.None);
                for (int i = 0; i < byteread - 1 && _ethernetRecvBuff[i] != 0; i++)
                    ack = ack + (char)_ethernetRecvBuff[i];

                if (byteread == PLC_INFO_FRAMESIZE)
                {
                    uint pProdID = CommonConstants.MAKEUWORD(_ethernetRecvBuff[2], _ethernetRecvBuff[3]);
                    //Product id cannot be created at eth unit level
                    if (CommonConstants.resetUnit)
                    {
                        // In reset mode the connected unit's id is adopted globally, in
                        // CommonConstants.productID, DeviceProdID and ProductDataInfo, before the
                        // comparison below.
                        CommonConstants.productID = Convert.ToInt32(pProdID);
                        DeviceProdID = Convert.ToInt16(CommonConstants.productID);
                        CommonConstants.ProductData lvProductData;
                        lvProductData = CommonConstants.ProductDataInfo;
                        lvProductData.iProductID = DeviceProdID;
                        CommonConstants.ProductDataInfo = lvProductData;
                    }
                    // A matching id is the only path that returns 0.
                    if (pProdID == _deviceProdID)
                        return 0;
                    else
                    {
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadEthernetStatus(5);
                        _productMisMatch = true;
                        return -1;
                    }
                }
                else if (ack.Contains("ERROR"))
                {
                    CommonConstants.communicationStatus = 0;
                    _deviceDownloadEthernetStatus(5);
                    _productMisMatch = true;
                    return -1;
                }
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                _deviceLastError = ex.Message;
                return -1;
            }
            // Replies of any other length that do not contain ERROR end here as failure, with no
            // status raised.
            return -1;
        }

        /// <summary>
        /// Reopens the socket for DownLoadFunc's restart after a dropped connection. It differs
        /// from Connect: it raises no status on success or on connect failure, leaves
        /// _deviceIsConnected and the frame counter untouched, and sets communicationStatus to 0
        /// when the connect fails.
        /// </summary>
        private int ConnectSocket()
        {
            IPEndPoint serverEndPoint = new IPEndPoint(_ethernetIpAdd, _devicePortNo);

            try
            {
                _ethernetServerSock = new Socket((_ethernetIpAdd).AddressFamily,
                                                SocketType.Stream, ProtocolType.Tcp);
                _ethernetServerSock.ReceiveTimeout = _ethernetResponseTimeOut;
                _ethernetServerSock.SendTimeout = _ethernetResponseTimeOut;
            }
            catch (Exception)
            {
                // In this fallback the new socket gets no timeouts, unlike the one created in the
                // try.
                _ethernetServerSock = new Socket((_ethernetIpAdd).AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                if (_ethernetIpAdd == null || _devicePortNo == 0)
                {
                    CommonConstants.communicationStatus = 0;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    return -1;
                }
            }
            try
            {
                // On failure the socket field becomes null and -1 tells DownLoadFunc to stop the
                // job.
                _ethernetServerSock.Connect(serverEndPoint);
            }
            catch (Exception ex)
            {
                CommonConstants.communicationStatus = 0;
                serverEndPoint = null;
                _ethernetServerSock = null;
                _deviceLastError = ex.Message;
                return -1;
            }
            return 0;
        }

        //different configuration for upload/download
        public int ReceiveBootupPageSettings(string pFileName, int pFileID)
        {
            // Starts BootupDownloadFunc for the upload chosen by GetUploadFileID, then holds the
            // calling thread until the worker sets EthernetMainThreadExitForUploadPassword,
            // polling every 100 ms. pFileName is replaced by the name GetUploadFileID returns.
            _deviceFileCheckInfo = pFileID;
            _serialFileID = pFileID;
            pFileName = GetUploadFileID(_serialFileID, pFileName);
            _deviceFileName = pFileName;         
            _EthernetThread = new Thread(new ThreadStart(BootupDownloadFunc));

            _EthernetThread.Priority = ThreadPriority.Highest;
            Thread.Sleep(FRAMEDIFFERENCE);
            // Cleared just before the worker starts, so a value left from an earlier run cannot
            // release the wait early.
            CommonConstants.EthernetMainThreadExitForUploadPassword = false;
            // For the Ethernet-settings value the worker is not started and 0 is returned at once.
            if (_deviceFileID != SERIAL_ETHER_SETTINGS_DNLD)
            {
                _EthernetThread.Start();
                // Each exit path of ReceiveFrame sets the flag, as do the worker's failure paths,
                // which ends this wait.
                while (true)
                {
                    if(CommonConstants.EthernetMainThreadExitForUploadPassword == true)
                    {
                        break;
                    }
                    else
                       Thread.Sleep(FRAMEDIFFERENCE);
                }
                return 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// Worker for ReceiveBootupPageSettings. It sends the fixed upload request frame on the
        /// socket opened by Connect and reads the reply. A 1816 reply hands the job to
        /// BootupTCPEthernetQT and returns. Any other reply ends with a failure. Every path leaves
        /// the loop after one pass.
        /// </summary>
        public void BootupDownloadFunc()
        {
            // Status 2 is set while this exchange runs.
            CommonConstants.communicationStatus = 2;

            int statusMessage;

            bool receiveStatus = false;
            int result = 0;
            _ethernetSendBuff = new byte[DATAFRAMESIZE];

            int retryCount = 0;
            int connectionResult;
            string _QTdevicevalidip;
            BootupTCPEthernetQT _bootupTCPQT;
                        

            while (true)
            {
                _ethernetSendBuff = new byte[DATAFRAMESIZE];
                _ethernetRecvBuff = new byte[DATAFRAMESIZE];

                // A fixed 2 s pause comes before each request frame.
                Thread.Sleep(2000);
                // Type 1 needs the fresh zeroed buffer allocated just above, since it writes only
                // offsets 0 to 12.
                GetSetFrameIntoBuff(1);
                
                try
                {
                    LogWriter.WriteLogForUpload("we are sening frame to device 0:- " + _ethernetSendBuff[0] + " 1 :- " + _ethernetSendBuff[1] + " 2 :- " + _ethernetSendBuff[2] + " 3 :- " + _ethernetSendBuff[3]);
                    // Any exception here, including one from a socket left null by a failed
                    // Connect, is reported as not responding.
                    _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogForUpload("Upload FTP Ethernet exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    _deviceLastError = ex.Message;
                    result = -1;
                    receiveStatus = true;
                    break;
                }

                    int bootupres = ReceiveFrame(0);
                    LogWriter.WriteLogForUpload("Upload FTP Ethernet got first from result  :" + bootupres);
                  
                    
                    if (bootupres == 1816)
                    {
                        CommonConstants.EthernetMainThreadExitForUploadPassword = true;       
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloading));
                        
                        // This socket is closed before the hand-off, which opens its own
                        // connection to the same address and port and to the FTP port.
                        Close();

                        //QT_TCP
                        _QTdevicevalidip = _ethernetIpAdd.ToString();
                        _bootupTCPQT = new BootupTCPEthernetQT(_QTdevicevalidip, _devicePortNo, _ftpPortNumber);
                        // The follow-on object's status is forwarded to
                        // _deviceDownloadEthernetStatusForTCPQT and its progress to
                        // _deviceDownloadEthernetPercentage.
                        _bootupTCPQT._deviceDownloadEthernetStatus += new BootupTCPEthernetQT.DownloadStatusForQT(StatusForQT__deviceDownloadStatusTCPQT);
                        _bootupTCPQT._deviceDownloadEthernetPercentage += new BootupTCPEthernetQT.DownloadPercentage(StatusForQT__GetPercentageTCPQT);
                        // Only a result of 0 starts the transfer; anything else is reported as a
                        // communication timeout.
                        connectionResult = _bootupTCPQT.connect(true);
                        if (connectionResult == 0)
                        {
                            _bootupTCPQT.UploadDataInformation = _deviceFileCheckInfo;
                            _bootupTCPQT.TCPEthernetDownload();
                        }
                        else
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationTimeout));
                        
                    // Returning here skips the Close at the end, which has already run above.
                    return; // if this is the case we have to exit completely.
                    }
                    else if (bootupres == -1)
                    {
                        // no reply: ReceiveFrame has reported that the unit does not respond
                        receiveStatus = true;
                        result = -1;
                        break;
                    }
                    else
                    {
                        // Replies 0, 1814 and 1815 all lead here, shown modally from the worker
                        // thread.
                        MessageBox.Show("Recipe Download/Upload supported only for FP4 products.", "Recipe Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                                                
                        receiveStatus = true;
                        result = -1;
                        break;
                    } 
            }
            // ReceiveBootupPageSettings waits for this flag, which a failed send or an unknown
            // reply would otherwise leave unset.
            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
            Close();
        }      

        /// <summary>
        /// Same start-and-wait sequence as ReceiveBootupPageSettings, with UpLoadFunc as the
        /// worker. It also clears CommonConstants.LADDER_PRESENT first.
        /// </summary>
        public override int ReceiveFile(string pFileName, int pFileID)
        {
            CommonConstants.LADDER_PRESENT = false;
            _deviceFileCheckInfo = pFileID;
            _serialFileID = pFileID;
            pFileName = GetUploadFileID(_serialFileID, pFileName);
            _deviceFileName = pFileName;
            _EthernetThread = new Thread(new ThreadStart(UpLoadFunc));

            _EthernetThread.Priority = ThreadPriority.Highest;
            
            Thread.Sleep(FRAMEDIFFERENCE);
            CommonConstants.EthernetMainThreadExitForUploadPassword = false;
            if (_deviceFileID != SERIAL_ETHER_SETTINGS_DNLD)
            {
                _EthernetThread.Start();
                while (true)
                {
                    if (CommonConstants.EthernetMainThreadExitForUploadPassword == true)
                    {
                        break;
                    }
                    else
                        Thread.Sleep(FRAMEDIFFERENCE);
                }
                return 0;
            }
            else
                return 0;
        }

        public void UpLoadFunc()
        {
            // Status 2 is set while the upload exchange runs; the failure path below changes it to
            // -1.
            CommonConstants.communicationStatus = 2;

            int statusMessage;

            bool receiveStatus = false;
            int result = 0;
            _ethernetSendBuff = new byte[DATAFRAMESIZE];

            int retryCount = 0;
            int connectionResult;
            string _QTdevicevalidip;
            TCPEthernetQT _recipeTCPQT;
                        

            while (true)
            {
                statusMessage = 1;
                statusMessage = statusMessage << 8;

                if (_deviceFileID == CommonConstants.ETHER_LOGG_UPLD_FILEID || _deviceFileID == CommonConstants.ETHER_LOGG_UPLD_FLASH_FILEID)
                    statusMessage = statusMessage << 4;
                else if (_deviceFileID == CommonConstants.ETHER_HISTORICAL_ALARM_UPLD_FILEID)
                    statusMessage = statusMessage << 5;
                else if (_deviceFileID == CommonConstants.ETHER_LADDER_DNLD_FILEID)
                    statusMessage = statusMessage << 2;
                else if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                    statusMessage = statusMessage << 7;

                _ethernetSendBuff = new byte[DATAFRAMESIZE];
                _ethernetRecvBuff = new byte[DATAFRAMESIZE];
                
                Thread.Sleep(2000);
                GetSetFrameIntoBuff(1);
                
                try
                {
                    LogWriter.WriteLogForUpload("we are sening frame to device 0:- " + _ethernetSendBuff[0] + " 1 :- " + _ethernetSendBuff[1] + " 2 :- " + _ethernetSendBuff[2] + " 3 :- " + _ethernetSendBuff[3]);
                    _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogForUpload("Upload FTP Ethernet exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    _deviceLastError = ex.Message;
                    result = -1;
                    receiveStatus = true;
                    // The flag is set here as well because ReceiveFrame is never reached on this
                    // path. Without it the caller's wait loop would not end.
                    CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                    break;
                }

                    // Each return from ReceiveFrame has already set the release flag, so
                    // ReceiveFile's wait ends on every reply.
                    int uploadresult = ReceiveFrame(0);
                    LogWriter.WriteLogForUpload("Upload FTP Ethernet got first from result  :" + uploadresult);
                   
                    if (uploadresult == 1816)
                    {
                        CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strUploading));
                        // This socket is closed before TCPEthernetQT opens its own connection.
                        Close();
                       
                        
                        //QT_TCP
                        _QTdevicevalidip = _ethernetIpAdd.ToString();
                        // TCPEthernetQT gets the device address, the data port and the FTP port
                        // stored by SetIpAndPort.
                        _recipeTCPQT = new TCPEthernetQT(_QTdevicevalidip, _devicePortNo, _ftpPortNumber);
                        _recipeTCPQT._deviceDownloadEthernetStatus += new TCPEthernetQT.DownloadStatusForQT(StatusForQT__deviceDownloadStatusTCPQT);
                        _recipeTCPQT._deviceDownloadEthernetPercentage += new TCPEthernetQT.DownloadPercentage(StatusForQT__GetPercentageTCPQT);
                        connectionResult = _recipeTCPQT.connect(true);
                        if (connectionResult == 0)
                        {
                            _recipeTCPQT.UploadDataInformation = _deviceFileCheckInfo;
                            // UploadDataInformation receives the mask as originally passed to
                            // ReceiveFile, with no bits cleared.
                            _recipeTCPQT.USBUpload();
                        }
                        else
                            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationTimeout));

                        return; // if this is the case we have to exit completely.
                    }
                    else if (uploadresult == -1)
                    {
                        // no reply: ReceiveFrame has reported that the unit does not respond
                        receiveStatus = true;
                        result = -1;
                        break;
                    }
                    else
                    {
                        MessageBox.Show("Recipe Download/Upload supported only for FP4 products.", "Recipe Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                                                
                        receiveStatus = true;
                        result = -1;
                        break;
                    } 
                    }
            // Closes the socket and sets both buffers to null before the result is reported.
            Close();
            if (result == -1)
            {
                // An OK8 first prompt from ReceiveFrame sets Upload_AskPasswordToUser, so status
                // 29 is raised here again. Every other failure, including the message-box path, is
                // reported as not responding.
                if (CommonConstants.Upload_AskPasswordToUser)
                {
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    _deviceDownloadEthernetStatus(29);
                }
                else
                {
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                }
            }
            else if (CommonConstants.communicationStatus == -1 || CommonConstants.communicationStatus == -2)
        {
            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
            }
            else
            {
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strUploadComplete));
                CommonConstants.communicationStatus = 0;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strUploadComplete));
            }
        }

        /// <summary>
        /// Forwards status codes from the follow-on TCP classes to
        /// _deviceDownloadEthernetStatusForTCPQT, not to _deviceDownloadEthernetStatus. It raises
        /// without a null check.
        /// </summary>
        public void StatusForQT__deviceDownloadStatusTCPQT(int pMessage)
        {

            _deviceDownloadEthernetStatusForTCPQT(pMessage);
           
        }

        /// <summary>
        /// Forwards progress from the follow-on TCP classes to this object's own progress event,
        /// without a null check.
        /// </summary>
        public void StatusForQT__GetPercentageTCPQT(float pPercentage)
        {
            _deviceDownloadEthernetPercentage(pPercentage);

        }

        /// <summary>
        /// Sets the device file id and returns the file name for the upload.
        /// </summary>
        /// <param name="pFileID"></param>
        /// <param name="pFilename"></param>
        /// <returns></returns>
        protected string GetUploadFileID(int pFileID, string pFilename)
        {
            string lFileName = null;

            // One bit is handled per call, in the order 4 ladder, 1 application, 256 alarm
            // history, 16 logger, 64 Ethernet settings. pFilename is not used, and a mask with
            // none of these bits returns null with _deviceFileID left at 0.
            _deviceFileID = 0;

            if ((pFileID & 4) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_LADDER_DNLD_FILEID;
                
                lFileName = CommonConstants.UPLOAD_LADDER_FILENAME;
                _deviceFileName = lFileName;

                _serialFileID ^= 4;
            }
            else if ((pFileID & 1) > 0)
            {
                // After bit 1 is cleared, any remaining bit switches to the application-upload id.
                // For mask 0x11, clearing bit 1 leaves 0x10, so ETHER_APP_UPLD_FILEID is used.
                _deviceFileID = CommonConstants.ETHER_APPLICATION_DNLD_FILEID;

                lFileName = CommonConstants.TEMP_DOWNLOAD_FILENAME;
                _serialFileID ^= 1;

                if (_serialFileID > 0)
                    _deviceFileID = CommonConstants.ETHER_APP_UPLD_FILEID;
            }
            else if ((pFileID & 256) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_HISTORICAL_ALARM_UPLD_FILEID;
                _serialFileID ^= 256;

                lFileName = "HistAlarmData.BIN";
            }
            else if ((pFileID & 16) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_LOGG_UPLD_FLASH_FILEID;
                _serialFileID ^= 16;

                lFileName = "Logger.BIN";
            }
            else if ((pFileID & 64) > 0)
            {
                _deviceFileID = CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID;
                _serialFileID ^= 64;

                lFileName = @"EthUpld.bin";

            }
            
            return lFileName;
        }

        /// <summary>
        /// ReadSetupFrame function reads the down or up mode setup frame.
        /// </summary>
        private void ReadSetupFrame()
        {
            // Reads a setup frame from _ethernetRecvBuff: the product id from bytes 0 and 1 (low
            // byte first), the length from bytes 4 to 7, and the frame count from bytes 8 to 11.
            // The count computed from the length is replaced by the count read from the frame.
            _deviceProdID = _ethernetRecvBuff[0];
            _deviceProdID += Convert.ToInt16(_ethernetRecvBuff[1] << 8);

            _deviceLength = _ethernetRecvBuff[4];
            _deviceLength += Convert.ToUInt32(_ethernetRecvBuff[5] << 8);
            _deviceLength += Convert.ToUInt32(_ethernetRecvBuff[6] << 16);
            _deviceLength += Convert.ToUInt32(_ethernetRecvBuff[7]);
            _deviceTotalFrames = (_deviceLength / 1400);
            _deviceTotalFrames = (((_deviceLength % 1400) > 0) ? (_deviceTotalFrames + 1) : _deviceTotalFrames);
            _deviceTotalFrames = _ethernetRecvBuff[8];
            _deviceTotalFrames += Convert.ToUInt32(_ethernetRecvBuff[9] << 8);
            _deviceTotalFrames += Convert.ToUInt32(_ethernetRecvBuff[10] << 16);
            _deviceTotalFrames += Convert.ToUInt32(_ethernetRecvBuff[11]);
        }//ReadSetupFrame

        /// <summary>
        /// Sets both buffers to null and closes the socket, but keeps the socket reference. Any use
        /// of the buffers afterwards needs the reallocation that each transfer pass performs.
        /// </summary>
        public override void Close()
        {
            _ethernetRecvBuff = null;
            _ethernetSendBuff = null;
            if (_ethernetServerSock != null)
            {
                _ethernetServerSock.Close();
            }
        }

        public delegate void DownloadStatusForTCPQT(int pMessage);

        /// <summary>
        /// Receives the status codes forwarded from BootupTCPEthernetQT and TCPEthernetQT.
        /// Subscribers to _deviceDownloadEthernetStatus do not see them.
        /// </summary>
        public event DownloadStatusForTCPQT _deviceDownloadEthernetStatusForTCPQT;

        /// <summary>
        /// Destructor
        /// </summary>
        ~BootupEthernet()
        {
            // The finalizer repeats Close's steps for an object that was never closed.
            _ethernetRecvBuff = null;
            _ethernetSendBuff = null;
            if (_ethernetServerSock != null)
            {
                _ethernetServerSock.Close();
            }
        }

        #endregion
        #region "Upload Functions"
        //upload application function
        private void uploadApplication()
        {
            // Fetches test.zip from the device's Upload folder over FTP into Samples under the
            // application directory, with progress and abort checks. It then unpacks the archive
            // into Samples\ZipQT and moves each extracted item into Samples under the name in
            // CommonConstants._deviceNameUploadEthernet. Every failure is caught and reported as
            // an abort with status -1.
            Close();
            CommonConstants.communicationStatus = 1;

            // The shared abort flag is checked once before connecting and again after each chunk
            // read below.
            if (CommonConstants._abortFlag)
            {
                LogWriter.WriteLogForUpload("Abort Click....");
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                return;
            }
            LogWriter.WriteLogForUpload("Start Upload .....");
            string ip = _ethernetIpAdd + ":" + _ftpPortNumber;
            LogWriter.WriteLogForUpload("IP and Port FTP: " + ip);
            string result = "";

            String sUploadFileName = "test.zip";

            // get working dir
            String workingDir2 = Environment.GetCommandLineArgs()[0];
            String apppath = Path.GetDirectoryName(workingDir2);
            String sCurrentFileName = apppath + @"\Samples\test.zip";

            string Path1 = String.Format("ftp://{0}/Upload/{1}", ip, sUploadFileName);

            try
            {
                LogWriter.WriteLogForUpload("URL FTP: " + Path1);
                FtpWebRequest ftpWebFileSize = (FtpWebRequest)WebRequest.Create(Path1);
                ftpWebFileSize.Method = WebRequestMethods.Ftp.GetFileSize;
                ftpWebFileSize.Credentials = new NetworkCredential(_FTPUserName, _FTPpassword);

                // The size is requested first so progress can be computed; a size of 0 makes the
                // decimal division throw, which the catch reports as an abort.
                FtpWebResponse response1 = (FtpWebResponse)ftpWebFileSize.GetResponse();
                Int64 lSize = response1.ContentLength;

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(Path1);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(_FTPUserName, _FTPpassword);
                // Binary mode keeps the archive's bytes unchanged in transit.
                request.UseBinary = true;
                request.Proxy = null;

                try
                {

                    Int64 lLen = 0;
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    Stream responseStream = response.GetResponseStream();
                    // A chunk read that waits longer than 2.5 s throws and is reported as an
                    // abort.
                    responseStream.ReadTimeout = 2500;
                    Byte[] buffer = new Byte[4096];

                    // Any earlier copy of test.zip is deleted so the new file starts empty.
                    if (File.Exists(sCurrentFileName))
                        File.Delete(sCurrentFileName);

                    FileStream fs = new FileStream(sCurrentFileName, FileMode.Create);

                    try
                    {
                        int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                        int lPrev = 0;
                        while (bytesRead > 0)
                        {
                            // An abort closes the file and the stream but leaves the partly
                            // written archive on disk.
                            if (CommonConstants._abortFlag)
                            {
                                LogWriter.WriteLogForUpload("Abort Click....");
                                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                                fs.Close();
                                responseStream.Close();
                                return;
                            }

                            fs.Write(buffer, 0, bytesRead);
                            lLen += bytesRead;

                            // Decimal division keeps the fraction before scaling. For example 8192
                            // of 20480 bytes gives 0.4, then 40.
                            int p = (int)(((decimal)lLen / (decimal)lSize) * 100);

                            // Progress is raised only when the whole percentage rises, so
                            // 4096-byte chunks do not repeat the same value.
                            if (lPrev < p)
                            {
                                if (_deviceDownloadEthernetPercentage != null)
                                    _deviceDownloadEthernetPercentage(p);
                                lPrev = p;
                            }
                            bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                        }
                        fs.Close();
                    }
                    catch (Exception EX2)
                    {
                        // After a failed chunk read the partial file is flushed and closed, and
                        // nothing is unpacked.
                        fs.Flush();
                        fs.Dispose();
                        fs.Close();
                        CommonConstants.communicationType = 0;
                        CommonConstants.communicationStatus = -1;
                        LogWriter.WriteLogForUpload("Upload FTP Ethernet exception  : " + EX2.StackTrace + " Message : " + EX2.ToString());
                        _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                        responseStream.Close();
                        return;

                    }
                    responseStream.Close();
                    result = response.StatusDescription;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogForUpload("Upload FTP Ethernet exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                    CommonConstants.communicationType = 0;
                    CommonConstants.communicationStatus = -1;
                    _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                    return;
                }

                // The unpack folder is deleted with its contents and recreated, so only this
                // archive's items are moved below.
                String unzipPath = apppath + @"\Samples\ZipQT";
                if (Directory.Exists(unzipPath))
                    Directory.Delete(unzipPath, true);

                if (!Directory.Exists(unzipPath))
                    Directory.CreateDirectory(unzipPath);

                // The last two arguments are passed to ZipUtil.unZipForQTProduct as given.
                ZipUtil.unZipForQTProduct(sCurrentFileName, unzipPath, "ReplBkpQT", true);

                String[] allDirInfo = Directory.GetDirectories(unzipPath);
                String[] allFileInfo = Directory.GetFiles(unzipPath);

                // Each extracted directory is moved into Samples under the project name without
                // its extension, after any existing directory of that name is deleted.
                foreach (String di in allDirInfo)
                {
                    String Project = apppath + @"\" + CommonConstants._deviceNameUploadEthernet;
                    String ProjectName = Path.GetFileNameWithoutExtension(Project);
                    String NewProject = apppath + @"\Samples\" + ProjectName;

                    if (Directory.Exists(NewProject))
                        Directory.Delete(NewProject);
                    Directory.Move(di, NewProject);
                }

                // Extracted files keep the project's full file name, extension included, and
                // replace any existing file with that name in Samples.
                foreach (String di in allFileInfo)
                {
                    String Project = apppath + @"\" + CommonConstants._deviceNameUploadEthernet;
                    String ProjectName = Path.GetFileName(Project);
                    String NewProject = apppath + @"\Samples\" + ProjectName;

                    if (File.Exists(NewProject))
                        File.Delete(NewProject);
                    File.Move(di, NewProject);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogForUpload("Upload FTP Ethernet exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                CommonConstants.communicationType = 0;
                CommonConstants.communicationStatus = -1;
                _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
                return;
            }

            // These shared flags are set only after a complete fetch and unpack, followed by the
            // upload-complete status.
            CommonConstants._uploadOpenQTproduct = true;
            CommonConstants._uploadOpenProblemFlag = true;
            CommonConstants._QTsaveAsFlag = true;
            CommonConstants.communicationStatus = 0;
            _deviceDownloadEthernetStatus(Convert.ToInt32(DownloadingStatusMessages.strUploadComplete));

            LogWriter.WriteLogForUpload("Upload Completed END....");
        }
        #endregion
    }
}
