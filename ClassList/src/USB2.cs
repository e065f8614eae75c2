using System;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using TestVCDLL;
using Microsoft.CSharp;
namespace ClassList
{
    [Serializable()]
    public partial class USB2 : Serial
    {
        /// <summary>
        /// These delegates hide the base class delegates of the same name; the two events declared
        /// below use them, and they are the events this class raises for status codes and
        /// percentages.
        /// </summary>
        public delegate void DownloadPercentage(float pPercentage);
        public delegate void DownloadStatus(int pMessage);

        /// <summary>
        /// The worker thread a constructor prepares; SendFile and SetFileIDAndName start it only
        /// after the setup frame was accepted. A Thread object can be started once, so ReceiveFile,
        /// ReceiveFile_UploadLadder and the Ethernet-settings path of SendFile assign a freshly
        /// created thread here.
        /// </summary>
        private System.Threading.Thread _USBThread;
        private String m_tempFileName;
        private Int32 m_tempFileID;
        private Byte m_tempDeviceFileID;
        /// <summary>
        /// Set after the first successful open, so only the first Connect or Connect_ForFirstTime
        /// on an instance waits half a second before it reports success.
        /// </summary>
        private bool blFlag_Connect = false;
        public event DownloadPercentage _deviceDownloadUSBPercentage;
        public event DownloadStatus _deviceDownloadUSBStatus;
        /// <summary>
        /// Every USB open, read, write, cancel and close in this class goes through this one
        /// instance, which gets a pinned pointer to the buffer and a byte count.
        /// </summary>
        TestVCDLL.Class1 obj = new TestVCDLL.Class1();
       
        /// <summary>
        /// Data-monitor blocks for DataDownload, taken from CommonConstants.objListDataMonitorData;
        /// each entry is cast to DmBlockInfo.
        /// </summary>
        System.Collections.ArrayList m_dataList = new System.Collections.ArrayList();
        /// <summary>
        /// ReceiveFile and ReceiveFile_UploadLadder return -1 when this holds -1 and 0 otherwise.
        /// </summary>
        Int32 i_RetVal = 0;
        /// <summary>
        /// Written by ReadFunction on a helper thread when a one-byte reply came; ReadUSBData
        /// clears it before each attempt and polls it, and DataDownload reads it once per frame.
        /// </summary>
        bool b_USBReadCompleteFlag = false;
        /// <summary>
        /// Shared between ReadUSBData and the helper threads it starts; the constructors and
        /// StartVirtualUSBDwonload set it to 0.
        /// </summary>
        int refCount = 0; 
        
        /// <summary>
        /// Device interface GUID that every connect method passes to obj.OpenUSB_Dev; each get
        /// builds a new Guid from the same text.
        /// </summary>
        public static System.Guid HIDGuid
        {
            get { return new System.Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED"); }
        }

        /// <summary>
        /// Starts a download from state the caller has already chosen: it stores the file name, the
        /// DownloadData bits in tempfileID, the file ID and the setup frame, runs the start
        /// handshake for the product and, when the setup frame is accepted, starts _USBThread. The
        /// data frames then go out on that thread, not on the caller's.
        /// </summary>
        public int SetFileIDAndName(String fileName, int pFileID, byte[] _arrdwnlsetupframe1, String tempFileName, byte tempfileID, byte deviceFileID)
        {
            _deviceFileName = tempFileName;
            _serialFileID = tempfileID;
            _deviceFileID = deviceFileID;
            _arrdwnlsetupframe = _arrdwnlsetupframe1;
            // The else branch is taken when, without a unit reset,
            // CommonConstants.ProductIdentifier passes either product check, or, with a reset,
            // CommonConstants.productID does. Those units get a separate ready check before the
            // setup frame; all others use the base class's combined request.
            if (!(CommonConstants.IsProductSupported_FL004(CommonConstants.ProductIdentifier) && !CommonConstants.resetUnit ||
                    CommonConstants.IsProductFP2SeriesHMIOnly_Series(CommonConstants.ProductIdentifier) && !CommonConstants.resetUnit ||
                    CommonConstants.IsProductSupported_FL004(CommonConstants.productID) && CommonConstants.resetUnit ||
                    CommonConstants.IsProductFP2SeriesHMIOnly_Series(CommonConstants.productID) && CommonConstants.resetUnit))
            {
                // Base path: RequestFile sends the file ID (and REPL when the unit answers ID +
                // 2), then InitiateCommunication sends the 20-byte setup frame and needs the
                // answer 1.
                if (InitiateCommunication_Except_FL004_FP2_Series() == 0)
                {
                    // For the Ethernet-settings file ID the data-frame worker is not started;
                    // SendFile runs InitiateCommunicationForEthernetSetting for that ID instead.
                    if (_deviceFileID != CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                        _USBThread.Start();
                    return 0;
                }
            }
            else
            {
                // IsPrizmUSBReady_Initial succeeds when any one-byte answer to _deviceFileID
                // arrives within ReadUSBData's polling window; the answer's value is left in
                // _serialReceivedByte.
                if (IsPrizmUSBReady_Initial() == 0)
                {

                    if (InitiateCommunication() == 0)
                    {
                        if (_deviceFileID != CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                            _USBThread.Start();
                        return 0;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Puts CommandByte in byte 0 and writes pSize bytes from the start of _serialSendBuff, so
        /// bytes 1 onward go out as the previous frame left them; byte 0 is cleared again
        /// afterwards.
        /// </summary>
        private void SendReportOneByte(Byte CommandByte, int pSize)
        {
            _serialSendBuff[0] = CommandByte;

            bool b_WriteSuccess = false;
            unsafe
            {
                // fixed pins the array so the garbage collector cannot move it while obj works
                // with the pointer; the pin ends when the block ends.
                fixed (byte* p_Out = _serialSendBuff)
                {
                    b_WriteSuccess = obj.WriteUSB_Device(p_Out, pSize);
                }
            }

            _serialSendBuff[0] = 0;
        }
       
        /// <summary>
        /// Starts the virtual-COM download worker directly: it resets the frame size and refCount,
        /// replaces both 1020-byte buffers, so any setup frame built in them is gone, and starts
        /// DownLoadUSBFuncVCOM on a new thread. No ready check and no setup frame are sent here, so
        /// _deviceFileName, _deviceFileID, _deviceLength, _deviceTotalFrames and _serialFileID must
        /// already hold the transfer's values.
        /// </summary>
        public void StartVirtualUSBDwonload(string fileName)
        {
            {
                DATAFRAMESIZE = 60;
                refCount = 0;
                _serialSendBuff = new byte[1020];
                _serialRecvBuff = new byte[1020];
                _USBThread = new System.Threading.Thread(DownLoadUSBFuncVCOM);
                _USBThread.Start();
            }

        }
       


        /// <summary>
        /// Link with no product ID; like every constructor here it sets the 60-byte data frame,
        /// allocates 1020-byte buffers and prepares DownLoadUSBFunc as the worker without starting
        /// it.
        /// </summary>
        public USB2()
        {
             
            DATAFRAMESIZE = 60;
            refCount = 0;
            _serialSendBuff = new byte[1020];
            _serialRecvBuff = new byte[1020];
            _USBThread = new System.Threading.Thread(DownLoadUSBFunc);
        }
        /// <summary>
        /// As the default constructor, with _deviceProdID, which GetSetFrameIntoBuff writes low
        /// byte first into the setup frame and SendFile compares with 68.
        /// </summary>
        public USB2(Int16 pProductID)
        {
            _deviceProdID = pProductID;
            DATAFRAMESIZE = 60;
            refCount = 0;
            _serialSendBuff = new byte[1020];
            _serialRecvBuff = new byte[1020];
            _USBThread = new System.Threading.Thread(DownLoadUSBFunc);

        }
        /// <summary>
        /// Download link for a product with a setup frame; pPort matters only when it holds '|',
        /// and then carries the Ethernet settings.
        /// </summary>
        public USB2(Int16 pProductID, String pPort, byte[] _setupFrameMode)
        {
            _deviceProdID = pProductID;
            DATAFRAMESIZE = 60;
            refCount = 0;

            if (pPort.Contains("|"))
            {
                // Fields 1 to 5 are IP address, subnet mask, default gateway, port number and a
                // DHCP flag written exactly as "True"; field 0 is not read. Fewer than six fields
                // throw IndexOutOfRangeException, and a non-numeric port field makes
                // Convert.ToInt32 throw FormatException.
                string[] strArray = pPort.Split('|');

                _serialEthSettingPortNo = Convert.ToInt32(strArray[4]);
                _serialIPAddress = strArray[1];
                _serialSubnetMask = strArray[2];
                _serialDefaultGateway = strArray[3];
                if (strArray[5] == "True")
                {
                    _serialDHCPFlag = true;
                }
            }
            _serialSendBuff = new byte[1020];
            _serialRecvBuff = new byte[1020];
            _arrdwnlsetupframe = new byte[10];
            // The caller's array itself is kept; GetSetFrameIntoBuff copies its bytes 0 to 4 into
            // the setup frame, and SendFile and DownLoadUSBFunc take a byte 4 of 1 as the request
            // for a data-monitor download.
            _arrdwnlsetupframe = _setupFrameMode;
            // Device.EthernetSettings is applied after the '|' fields, so its values are the ones
            // InitiateCommunicationForEthernetSetting sends.
            _serialEthSettingPortNo = Convert.ToInt32(Device.EthernetSettings._DownloadPort);
            _serialIPAddress = Device.EthernetSettings._IPAdderess;
            _serialSubnetMask = Device.EthernetSettings._SubnetMask;
            _serialDefaultGateway = Device.EthernetSettings._DefaultGateway;
            _serialDHCPFlag = Device.EthernetSettings._DHCP;
            _USBThread = new System.Threading.Thread(DownLoadUSBFunc);
        }
        string strFileName1_Analog = string.Empty;
        string strFileName2_Analog = string.Empty;
        /// <summary>
        /// m_byteFirst is the file ID SendFile_AnalogExpansion sends first; m_byteSecond and
        /// strFileName2_Analog are the file that DownLoadUSBFunc_AnalogModule sends in its second
        /// pass.
        /// </summary>
        byte m_byteFirst = 0;
        byte m_byteSecond = 0;
        /// <summary>
        /// When true, SendFile skips the extra ready check and the reconnect wait it otherwise does
        /// for the products matched there.
        /// </summary>
        public bool m_b_OnlyBootBlock = false;
        /// <summary>
        /// For Analog Input/Output Expansion Module
        /// </summary>
        /// <param name="pProductID"></param>
        /// <param name="pFileName1"></param>
        /// <param name="pFileName2"></param>
        /// <param name="byteFirst"></param>
        /// <param name="byteSecond"></param>
        /// <param name="_setupFrameMode"></param>
        public USB2(Int16 pProductID, string pFileName1, string pFileName2, byte byteFirst, byte byteSecond, byte[] _setupFrameMode)
        {
            strFileName1_Analog = pFileName1;
            strFileName2_Analog = pFileName2;
            m_byteFirst = byteFirst;
            m_byteSecond = byteSecond;
            refCount = 0;
            _deviceProdID = pProductID;
            DATAFRAMESIZE = 60;
            _serialSendBuff = new byte[1020];
            _serialRecvBuff = new byte[1020];
            _arrdwnlsetupframe = new byte[10];
            _arrdwnlsetupframe = _setupFrameMode;

            // The worker is the analog variant, which sends at most two files.
            _USBThread = new System.Threading.Thread(DownLoadUSBFunc_AnalogModule);
        }
        /// <summary>
        /// Opens the USB device like Connect, except that on products where IsProductUSBPortReset
        /// holds it first cancels pending I/O on the opened device. On failure it waits 100 ms and
        /// makes one more attempt through ReConnect, which reports the not-responding status if
        /// that attempt fails too.
        /// </summary>
        public Int32 Connect_ForFirstTime()

        {
            bool isSuccess = false;
            Guid HIDGuid = USB2.HIDGuid;

            // Status 0 is raised before every open attempt, and Class1.ProductName is cleared
            // before it.
            _deviceDownloadUSBStatus(0);
            Class1.ProductName = "";

            isSuccess = obj.OpenUSB_Dev(HIDGuid);
            if (isSuccess)
            {
                if (CommonConstants.IsProductUSBPortReset(CommonConstants.ProductDataInfo.iProductID))
                {
                    obj.USB_CancelPendingIO();
                }

                if (blFlag_Connect == false)
                {
                    Thread.Sleep(HALF_SEC_DELAY);
                    blFlag_Connect = true;
                }

                _deviceIsConnected = true;
                return 0;
            }
            else
            {
                _deviceIsConnected = false;
                System.Threading.Thread.Sleep(100);
                if (ReConnect() == 0)
                    return 0;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Replaces the serial-port Connect: the device is opened through obj, and
        /// _deviceIsConnected, which SendFile and the download workers test, follows the result. A
        /// failed open gets one more try through ReConnect after 100 ms.
        /// </summary>
        public override Int32 Connect()
        {
            bool isSuccess = false;
            Guid HIDGuid = USB2.HIDGuid;

            _deviceDownloadUSBStatus(0);
            Class1.ProductName = "";

            isSuccess = obj.OpenUSB_Dev(HIDGuid);
            if (isSuccess)
            {
                if (blFlag_Connect == false)
                {
                    Thread.Sleep(HALF_SEC_DELAY);
                    blFlag_Connect = true;
                }
                
                
                _deviceIsConnected = true;
                return 0;
            }

            else
            {
                _deviceIsConnected = false;
                System.Threading.Thread.Sleep(100);
                if (ReConnect() == 0)
                    return 0;
                else
                    return -1;
            }
        }

        /// <summary>
        /// A single open attempt with a 100 ms pause after success; on failure it sets
        /// communicationStatus to 0 and reports the not-responding status. SendFile calls it up to
        /// ten times, two seconds apart.
        /// </summary>
        public Int32 ReConnect()
        {
            bool isSuccess = false;
            Guid HIDGuid = USB2.HIDGuid;
            _deviceDownloadUSBStatus(0);
            Class1.ProductName = "";
            isSuccess = obj.OpenUSB_Dev(HIDGuid);
            if (isSuccess)
            {
                System.Threading.Thread.Sleep(100);
                _deviceIsConnected = true;
                return 0;
            }
            else
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                _deviceIsConnected = false;
                return -1;
            }
        }
        /// <summary>
        /// Same as ReConnect but silent on failure, so the up to seven tries after a file download
        /// raise no not-responding status per failed try.
        /// </summary>
        public Int32 ReConnect_DataDownload()
        {
            bool isSuccess = false;
            Guid HIDGuid = USB2.HIDGuid;
            _deviceDownloadUSBStatus(0);
            Class1.ProductName = "";
            isSuccess = obj.OpenUSB_Dev(HIDGuid);
            if (isSuccess)
            {
                System.Threading.Thread.Sleep(100);
                _deviceIsConnected = true;
                return 0;
            }
            else
            {
                _deviceIsConnected = false;
                return -1;
            }
        }
        /// <summary>
        /// Starts an upload and returns before the data arrives. It picks the upload file ID from
        /// the DownloadData bits, historical alarms first, sends it and reads the answer; ID + 7
        /// redirects to an application upload, ID, ID + 1 or ID + 2 go on (ID + 2 after REPL), ID +
        /// 5 reports that no application is present and anything else that the unit is not ready.
        /// Then it reports the upload kind and starts the upload worker.
        /// </summary>
        public override Int32 ReceiveFile(String pFileName, Int32 pFileID)
        {
            CommonConstants.LADDER_PRESENT = false;
            _deviceFileName = pFileName;
            _serialFileID = pFileID;

            GetUploadFileIDForAlarm(pFileID);

            _serialSendBuff[0] = Convert.ToByte(_deviceFileID);

            if ((pFileID & 0x100) > 0)
                _USBThread = new System.Threading.Thread(UpLoadFuncForAlarm);
            else
                _USBThread = new System.Threading.Thread(UpLoadFunc);



            System.Threading.Thread.Sleep(100);

            // DownloadData values 0xAA and 34 get one send through SendReport with no read, so the
            // tests below see whatever _serialReceivedByte held before; every other value goes
            // through ReadUSBData with its three attempts.
            if (pFileID != 0xAA && pFileID != 34)
            {
                if (ReadUSBData(_deviceFileID) == -1)
                {
                    CommonConstants.communicationStatus = 0;
                    _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    return -1;
                }
            }
            else
                SendReport(Convert.ToByte(_deviceFileID), 1);


            // ID + 7: the unit wants the application uploaded first. The upload switches to the
            // application file ID and TEMP_DOWNLOAD_FILENAME, and _serialFileID keeps only the bit
            // of the data still to come: for 21 (16 + 4 + 1) the logged-data bit, for 261 (256 + 4
            // + 1) or 277 (256 + 16 + 4 + 1) the historical-alarm bit.
            if (_serialReceivedByte == (_deviceFileID + 7))
            {
                DownloadData DownloadData = DownloadData.Application;
                _deviceFileID = CommonConstants.SERIAL_APPLICATION_UPLD_FILEID;
                _deviceFileName = CommonConstants.TEMP_DOWNLOAD_FILENAME;
                _serialFileID = 0;
                if (pFileID == 21)
                    _serialFileID |= Convert.ToInt32(DownloadData.LoggedData);
                else if (pFileID == 261)
                    _serialFileID |= Convert.ToInt32(DownloadData.HistAlarmData);
                else if (pFileID == 277)
                {
                    _serialFileID |= Convert.ToInt32(DownloadData.HistAlarmData);
                }

                // The request is made again with the application ID, and the answer tests below
                // compare with that ID.
                if (ReadUSBData(_deviceFileID) == -1)
                {
                    CommonConstants.communicationStatus = 0;
                    _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    return -1;
                }
            }

            // Logged-data and historical-alarm uploads pass this test whatever the unit answered.
            if (_serialReceivedByte == _deviceFileID || _serialReceivedByte == (_deviceFileID + 1) || _serialReceivedByte == (_deviceFileID + 2)
                    || (_deviceFileID == CommonConstants.SERIAL_LOGGED_UPLD_FILEID || _deviceFileID == CommonConstants.SERIAL_HISTALARM_UPLD_FILEID))
            {
                _serialTimeOut = 0;

                // ID + 2: the unit wants the four bytes REPL before the data, sent 100 ms after
                // its answer as in RequestFile.
                if (_serialReceivedByte == (_deviceFileID + 2) && _deviceFileID != CommonConstants.SERIAL_LOGGED_UPLD_FILEID && _deviceFileID != CommonConstants.SERIAL_LOGGED_UPLD_FILEID)
                {
                    _serialSendBuff.SetValue((byte)'R', 0);
                    _serialSendBuff.SetValue((byte)'E', 1);
                    _serialSendBuff.SetValue((byte)'P', 2);
                    _serialSendBuff.SetValue((byte)'L', 3);
                    System.Threading.Thread.Sleep(100);
                    bool b_WriteSuccess = false;
                    unsafe
                    {
                        fixed (byte* p_Out = _serialSendBuff)
                        {
                            b_WriteSuccess = obj.WriteUSB_Device(p_Out, 4);
                        }
                    }
                }
            }
            else
            {
                if (_serialReceivedByte == (_deviceFileID + 5))
                {
                    _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strApplicationNotPresent));
                    CommonConstants.communicationStatus = 0;
                    return -1;
                }
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotReady));
                return -1;
            }
            // Logged and historical-alarm uploads switch to an 8200-byte send buffer (8 × 1024 +
            // 8), which stays in place for later transfers on this instance.
            if (_deviceFileID == CommonConstants.SERIAL_LOGGED_UPLD_FILEID || _deviceFileID == CommonConstants.SERIAL_HISTALARM_UPLD_FILEID)
                _serialSendBuff = new byte[((1024 * 8) + 8)];

            // Status 2 + 256 × kind: logged data 256 × 16 + 2 = 4098, historical alarms 256 × 32 +
            // 2 = 8194, ladder 256 × 4 + 2 = 1026, any other upload 258.
            Int32 multiplier = 1 * 256;
            if (_deviceFileID == CommonConstants.SERIAL_LOGGED_UPLD_FILEID)
                multiplier *= 16;
            if (_deviceFileID == CommonConstants.SERIAL_HISTALARM_UPLD_FILEID)
                multiplier *= 32;
            if (_deviceFileID == CommonConstants.LADDER_UPLD_FILEID)
                multiplier *= 4;
            _deviceDownloadUSBStatus(2 + multiplier);
            _USBThread.Start();
            if (i_RetVal == -1)
                return -1;
            else
                return 0;
         }

        #region Serial.FileTransferFunction

        /// <summary>
        /// Downloads the files selected by the DownloadData bits in pFileID; the first comes from
        /// GetFileID, whose result replaces pFileName. A missing file with setup byte 4 equal to 1,
        /// on a product other than 68, becomes a data-monitor download done on this thread.
        /// Otherwise it needs the file (not for product 68) and an open link, then runs the ready
        /// check and the setup frame and starts _USBThread, which sends the data and any further
        /// files.
        /// </summary>
        public override Int32 SendFile(String pFileName, byte pFileID)
        {
            _serialNoOfSent = 0;
            _serialFileID = pFileID;
            pFileName = GetFileID(pFileID);
            _deviceFileName = pFileName;
            // GetFileID returns null when no bit is left, and File.Exists(null) is false, so an
            // empty selection also takes this branch when setup byte 4 is 1.
            if (!File.Exists(pFileName) && _arrdwnlsetupframe[4] == 1 && _deviceProdID != 68)
            {
                if (this.GetDataDownload() == 0)
                    return 0;
                else
                    return -1;
            }
            else
            {
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strConnectingtoPrizm));
                if (!File.Exists(pFileName) && _deviceProdID != 68)
                {
                    Close();
                    return -1;
                }
                else if (!_deviceIsConnected)
                {
                    Close();
                    return -1;
                }
                else
                {
                    // For the products these two checks match, a first ready check is followed by
                    // up to ten reconnect tries, each after a two-second wait (up to 20 s), and 5
                    // s more before the ready check below. A failed reconnect also shows a message
                    // box on the calling thread, which blocks until it is closed.
                    if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) ||
                        CommonConstants.IsProductFP2SeriesHMIOnly_Series(CommonConstants.ProductDataInfo.iProductID))
                    {
                        if (!m_b_OnlyBootBlock)
                        {
                            if (IsPrizmUSBReady_Initial() == 0)
                            {

                            }
                            else
                            {
                                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                                return -1;
                            }

                            bool b_USBConnectionFlag = false;

                            for (int i = 0; i < 10; i++)
                            {
                                System.Threading.Thread.Sleep(TWO_SEC_DELAY);

                                if (ReConnect() == 0)
                                {
                                    b_USBConnectionFlag = true;

                                    Thread.Sleep(200);

                                    break;

                                }
                            }

                            if (b_USBConnectionFlag == false)
                            {
                                CommonConstants.communicationStatus = 0;
                                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                                MessageBox.Show("USB reconnect failed.");
                                return -1;
                            }


                            Thread.Sleep(5000);
                        }
                    }
                    // The ready check the setup frame depends on: the unit must answer the file ID
                    // within ReadUSBData's polling window.
                    if (IsPrizmUSBReady_Initial() == 0)
                    {
                        // Ethernet settings are a frame of their own, sent by
                        // InitiateCommunicationForEthernetSetting on a new thread instead of the
                        // setup frame and data frames.
                        if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                        {
                            _USBThread = new System.Threading.Thread(InitiateCommunicationForEthernetSetting);
                            _USBThread.Start();
                            return 0;
                        }

                        // InitiateCommunication builds the setup frame with GetSetFrameIntoBuff,
                        // which also sets _deviceLength and _deviceTotalFrames for the worker's
                        // frame loop.
                        if (InitiateCommunication() == 0)
                        {
                            if (_deviceFileID != CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                                _USBThread.Start();
                            return 0;
                        }
                    }
                    else
                    {
                        _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                        return -1;
                    }

                    // Reached when the setup frame was not accepted; the not-responding status, if
                    // any, came from InitiateCommunication.
                    return -1;
                }
            }
             
        }
        /// <summary>
        /// Download of one expansion-module file under SERIAL_EXP_DNLD_FILEID, with no file-bit
        /// selection: link check, ready check, setup frame, then the worker the constructor
        /// prepared.
        /// </summary>
        public int SendFile(String pFileName)
        {
            _deviceFileID = CommonConstants.SERIAL_EXP_DNLD_FILEID;
            _deviceFileName = pFileName;
            if (!File.Exists(pFileName))
                return -1;
            else
            {
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strConnectingtoPrizm));
                if (!_deviceIsConnected)
                {
                    Close();
                    return -1;
                }
                else
                {

                    if (IsPrizmUSBReady_Initial() == 0)
                    {
                        if (InitiateCommunication() == 0)
                        {
                            _USBThread.Start();
                            return 0;
                        }
                    }
                    else
                    {
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                    }
                    return -1;
                }
            }
        }
        /// <summary>
        /// First file of the analog-module download, sent with file ID m_byteFirst; with the analog
        /// constructor the started worker then sends strFileName2_Analog with m_byteSecond.
        /// </summary>
        public int SendFile_AnalogExpansion(String pFileName)
        {
            _deviceFileID = m_byteFirst;
            _deviceFileName = pFileName;
            if (!File.Exists(pFileName))
                return -1;
            else
            {
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strConnectingtoPrizm));
                if (!_deviceIsConnected)
                {
                    Close();
                    return -1;
                }
                else
                {
                    if (IsPrizmUSBReady_Initial() == 0)
                    {
                        if (InitiateCommunication() == 0)
                        {
                            _USBThread.Start();
                            return 0;
                        }
                    }
                    else
                    {
                        _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                        return -1;
                    }
                    return -1;
                }
            }
        }
        /// <summary>
        /// Sends the file ID up to three times through SendReport(1, 1, ...) and stops at the first
        /// nonzero answer. _serialNoOfSent is reset here because SendReport sends nothing once it
        /// reaches 3. The result is not returned: the callers go on to InitiateCommunication, whose
        /// setup-frame answer decides whether the next file is sent.
        /// </summary>
        void IsPrizmUSBReady()
        {
            _serialNoOfSent = 0;
            for (Int32 i = 0; i < 3; i++)
            {
                SendReport(1, 1, TEN_SEC_DELAY);
               
                System.Threading.Thread.Sleep(100);

                if (ReceiveReport())
                {
                    if (_serialReceivedByte == 0)
                        continue;
                    _serialATimer.Enabled = false;
                    i = 3;
                    break;
                }
                else
                {
                    _serialTimeOut = 0;
                    _serialATimer.Enabled = false;
                }
            }
        }
        /// <summary>
        /// pSize chooses the frame: 1 sends the file ID (at most three times per _serialNoOfSent
        /// count), 0 sends the byte 1 that asks for an upload size, 2 sends byte 0 as the caller
        /// placed it, and larger values send a data frame of that many payload bytes. Example: 60
        /// bytes as frame 300 go out as [60, 44, 5, data, CRC], 64 bytes, since (byte)300 is 44 and
        /// 300 / 60 is 5.
        /// </summary>
        void SendReport(Int32 pFrameNum, Int32 pSize, Int32 pDelay)
        {
            if (pSize == 1)
            {
                if (_serialNoOfSent >= 3)
                    return;
                _serialSendBuff[0] = _deviceFileID;
                _serialNoOfSent += 1;
            }
            else if (pSize == 0)
            {
                _serialSendBuff[0] = 1;
                pSize = 1;
            }
            else if (pSize == 2)
            {
                pSize = 1;
            }
            else
            {
                _serialSendBuff[0] = (byte)pSize;
                _serialSendBuff[1] = (byte)pFrameNum;
                _serialSendBuff[2] = (byte)(pFrameNum / DATAFRAMESIZE);
                _serialSendBuff[(pSize + 3)] = _serialCrcByte;
                pSize = pSize + 4;
            }

            bool b_WriteSuccess = false;
            unsafe
            {
                fixed (byte* p_Out = _serialSendBuff)
                {
                    b_WriteSuccess = obj.WriteUSB_Device(p_Out, pSize);
                }
            }

            // Byte 0 is cleared after every write, so a one-byte send that does not set it first
            // sends 0.
            _serialSendBuff[0] = 0;

            // Every call creates a new timer whose elapse runs OnTimedEvent, setting
            // _serialTimeOut to 1; ReceiveReport() clears that flag before each read.
            _serialATimer = new System.Timers.Timer(pDelay);
            _serialATimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            _serialATimer.Enabled = true;
        }

        /// <summary>
        /// Writes CommandByte followed by the next pSize - 1 bytes left in the buffer, logs the
        /// byte in hex and clears byte 0; no timer is started.
        /// </summary>
        void SendReport(byte CommandByte, int pSize)
        {

            _serialSendBuff[0] = CommandByte;
            bool b_WriteSuccess = false;
            LogWriter.WriteLog("SendReport first Byte: " + CommandByte.ToString("x"));
            unsafe
            {
                fixed (byte* p_Out = _serialSendBuff)
                {
                    b_WriteSuccess = obj.WriteUSB_Device(p_Out, pSize);
                }
            }
            _serialSendBuff[0] = 0;
        }

        /// <summary>
        /// Sends a data frame of pSize payload bytes already placed at index 3: header [pSize,
        /// frame number, frame number / DATAFRAMESIZE], the data and the CRC byte, pSize + 4 bytes
        /// in all. Example: a last frame 5 of 10 bytes is [10, 5, 0, ten bytes, CRC], 14 bytes.
        /// With pSize 0 the file ID byte is sent instead, at most three times per _serialNoOfSent
        /// count.
        /// </summary>
        void SendReport_DataFrame(Int32 pFrameNum, Int32 pSize, Int32 pDelay)
        {
            if (pSize == 0)
            {
                if (_serialNoOfSent >= 3)
                    return;
                _serialSendBuff[0] = _deviceFileID;
                _serialNoOfSent += 1;
            }
            else if (pSize == 0)
            {
                _serialSendBuff[0] = 1;
                pSize = 1;
            }
            else if (pSize == 0)
            {
                pSize = 1;

            }
            else
            {
                _serialSendBuff[0] = (byte)pSize;
                _serialSendBuff[1] = (byte)pFrameNum;
                _serialSendBuff[2] = (byte)(pFrameNum / DATAFRAMESIZE);
                _serialSendBuff[pSize + 3] = _serialCrcByte;
                pSize = pSize + 4;
            }

            bool b_WriteSuccess = false;
            unsafe
            {
                fixed (byte* p_Out = _serialSendBuff)
                {
                    b_WriteSuccess = obj.WriteUSB_Device(p_Out, pSize);
                }
            }

            _serialSendBuff[0] = 0;
        }

        /// <summary>
        /// This parameterless overload reads one byte through obj.ReadUSB_Device, logs it in hex
        /// and returns true when a byte came, leaving it in _serialReceivedByte. A TimeoutException
        /// or a zero count leave byte 0 and _serialReceivedByte at 0. Calls with an argument, such
        /// as ReceiveReport(8), resolve to the base class's ReceiveReport(int) instead.
        /// </summary>
        bool ReceiveReport()
        {
            _serialTimeOut = 0;
            _serialRecvBuff[0] = 0;
            _serialReceivedByte = 0;
            try
            {
                unsafe
                {
                    fixed (byte* p_In = _serialRecvBuff)
                    {
                        _serialNoOfByteRead = obj.ReadUSB_Device(p_In, 1);
                    }
                }
                LogWriter.WriteLog("ReceiveReport first Byte: " + _serialRecvBuff[0].ToString("x"));
            }
            catch (TimeoutException)
            {
                _serialRecvBuff[0] = 0;
                return false;
            }
            if (_serialNoOfByteRead > 0)
            {
                _serialReceivedByte = _serialRecvBuff[0];
                return true;
            }
            else
            {
                _serialRecvBuff[0] = 0;
                return false;
            }
        }

        /// <summary>
        /// Writes the two-byte end frame [0, btByte] from its own array, so _serialSendBuff is left
        /// as it was, then sets up the reply timers.
        /// </summary>
        void SendCRCForEtherNEtSettings(Byte btByte)
        {
            byte[] arrCRCValue = new byte[]{ 0x00, btByte };

            bool b_WriteSuccess = false;
            unsafe
            {
                fixed (byte* p_Out = arrCRCValue)
                {
                    b_WriteSuccess = obj.WriteUSB_Device(p_Out, 2);
                }
            }

            _serialATimer = new System.Timers.Timer(10000);
            _serialATimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            _serialATimer.Enabled = true;
            _serialATimer = new System.Timers.Timer(10000);
            _serialATimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            _serialATimer.Enabled = true;
            _serialATimer.Enabled = false;
        }
        #endregion

        #region Serial.Close 
        /// <summary>
        /// Closes the USB device through obj; unlike the base Close it leaves _deviceIsConnected as
        /// it is, so only the connect methods change that flag.
        /// </summary>
        public override void Close()
        {
            obj.USB_CLose();
        }
        #endregion

        #region Serial.DownloadFunction

        #region Serial.DownloadingFunction
        /// <summary>
        /// Worker for the download SendFile started. For each file it reports the kind, streams the
        /// file in data frames that each need a one-byte answer, and sends the end frame; GetFileID
        /// then picks the next file, and the worker closes, waits, reconnects, waits again, runs
        /// the ready check and sends a new setup frame. After the last file, setup byte 4 of 1 adds
        /// the data-monitor download. It ends by closing the device and reporting complete, aborted
        /// (communicationStatus -1 or -2) or not responding.
        /// </summary>
        public void DownLoadUSBFunc()
        {
            bool b_DownloadingInterrupted = false;
            bool isAppFile = false;
            int m_Counter = 0;
            FileStream fStream;
            Int32 i;

            CommonConstants.communicationStatus = 1;
            CommonConstants.communicationType = 1;

            // Frame count length / 60 + 1; the application file keeps the count
            // GetSetFrameIntoBuff set, which is computed the same way. Example: 125 bytes give 3
            // frames (60, 60, 5), and 120 bytes also give 3, the third found empty below.
            if (_deviceFileID != CommonConstants.SERIAL_APPLICATION_DNLD_FILEID)
            {
                FileInfo fInfo = new FileInfo(_deviceFileName);
                _deviceTotalFrames = Convert.ToUInt32((uint)fInfo.Length / DATAFRAMESIZE) + 1;
                fInfo = null;
            }

            m_Counter = 0;

            while (true)
            {
                // Status 3 + 256 × kind: firmware 515, ladder 1027, font 2051, expansion 256 × 64
                // + 3 = 16387, Ethernet settings 256 × 128 + 3 = 32771, any other file 259.
                Int32 multiplier = 1 * 256;
                if (_deviceFileID == CommonConstants.SERIAL_LADDER_DNLD_FILEID)
                    multiplier *= 4;
                if (_deviceFileID == CommonConstants.SERIAL_FONT_DNLD_FILEID)
                    multiplier *= 8;
                if (_deviceFileID == CommonConstants.SERIAL_FIRMWARE_DNLD_FILEID)
                    multiplier *= 2;
                if (_deviceFileID == CommonConstants.SERIAL_EXP_DNLD_FILEID)
                    multiplier *= 64;

                if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                    multiplier *= 128;

                _deviceDownloadUSBStatus(3 + multiplier);

                fStream = new FileStream(_deviceFileName, FileMode.Open);
                for (i = 1; i <= _deviceTotalFrames; i++)
                {
     

                    // Progress is raised before the frame is sent, as i × 100 / n with integer
                    // division: frame 1 of 3 reports 33, frame 3 reports 100. It is not raised
                    // while communicationStatus is -1 or -2.
                    if (_deviceDownloadUSBPercentage != null && CommonConstants.communicationStatus != -1 && CommonConstants.communicationStatus != -2)
                        _deviceDownloadUSBPercentage((Convert.ToInt32(i * 100) / Convert.ToInt32(_deviceTotalFrames)));

                    // The last frame carries _deviceLength mod 60 bytes; when that is 0 it carries
                    // what lies between the stream position and _deviceLength, and with nothing
                    // left the loop ends. Example: 125 bytes send 5 in frame 3, while 120 bytes
                    // find 0 left in frame 3 and stop after two frames.
                    if (i == _deviceTotalFrames)
                    {

                        
                        m_Counter = Convert.ToInt32(_deviceLength % DATAFRAMESIZE);
                        if (_deviceLength >= fStream.Position && m_Counter == 0)
                            m_Counter = Convert.ToInt32(_deviceLength - fStream.Position);
                        if (m_Counter <= 0)
                            break;
                        fStream.Read(_serialSendBuff, 3, m_Counter);
                    }
                    else
                    {
                            m_Counter = fStream.Read(_serialSendBuff, 3, DATAFRAMESIZE);
                    }

                    // The CRC is the XOR of the payload; the first frame's CRC is kept for the end
                    // frame FinalizeUSBDownloading sends.
                    CalculateCRC(m_Counter);
                    if (i == 1)
                        _serialTotalCrcByte = _serialCrcByte;
                    SendReport_DataFrame(i, m_Counter, TEN_SEC_DELAY);
                    // No answer, or a negative communicationStatus set from elsewhere, stops the
                    // whole chain; the abort values -1 and -2 are told apart at the end.
                    if (!ReceiveReport())
                    {
                        b_DownloadingInterrupted = true;
                        break;
                    }
                    if (CommonConstants.communicationStatus < 0)
                    {
                        b_DownloadingInterrupted = true;
                        break;
                    }
                    // A reply of 0xFF asks for the frame to be sent again. The stream is moved
                    // back by the bytes just sent and the loop counter i is stepped back, so the
                    // next iteration resends the same frame number and data.
                    if (_serialReceivedByte == 0xFF)
                    {
                        fStream.Seek(fStream.Position - m_Counter, SeekOrigin.Begin);
                        i--;
                    }
                }

                // FinalizeUSBDownloading sends [0, CRC of frame 1] and reads one answer, whose
                // value is not tested.
                if (!b_DownloadingInterrupted)
                {
                   
                    this.FinalizeUSBDownloading();
                }
                else
                    break;

                if (_deviceFileID == CommonConstants.SERIAL_APPLICATION_DNLD_FILEID)
                {
                    isAppFile = true;
                }
                // GetFileID clears the chosen bit from _serialFileID and sets _deviceFileID; null
                // means no file is left.
                _deviceFileName = GetFileID(_serialFileID);

                fStream.Close();
                if (_deviceFileName == null)
                {
                    break;
                }
                // Between files the device is closed and reopened: products matched by
                // IsProductFreeScale wait 64 ms before reconnecting and 0.5 s after, all others 10
                // s and 3 s.
                Close();
                if (CommonConstants.IsProductFreeScale(CommonConstants.ProductDataInfo.iProductID))
                {
                    Thread.Sleep(RECVFRAMESIZE);
                }
                else
                {
                    Thread.Sleep(TEN_SEC_DELAY);
                }
                Connect();

                if (CommonConstants.IsProductFreeScale(CommonConstants.ProductDataInfo.iProductID))
                {
                    Thread.Sleep(HALF_SEC_DELAY);
                }
                else
                {
                    Thread.Sleep(THREE_SEC_DELAY);
                }

                // A failed reopen raises status 10 and ends the worker at once, without the final
                // status report.
                if (!_deviceIsConnected)
                {
                    _deviceDownloadUSBStatus(10);
                    Close();
                    return;
                }
                isAppFile = false;
                IsPrizmUSBReady();
                // InitiateCommunication also sets _deviceLength for the new file, which the size
                // of the last frame above depends on.
                if (InitiateCommunication() != 0)
                {
                    break;
                }

                if (_deviceFileName == null || _deviceFileName == "" ||
                        b_DownloadingInterrupted)
                {
                    break;
                }
                // For the next file no extra frame is counted when the length is an exact multiple
                // of 60: 120 bytes give 2 frames, 125 give 3.
                if (_deviceFileID != CommonConstants.SERIAL_APPLICATION_DNLD_FILEID &&
                        _deviceFileName != null && _deviceFileName != String.Empty)
                {
                    Int32 countByte = 1;
                    FileInfo fInfo = new FileInfo(_deviceFileName);
                    if ((fInfo.Length % DATAFRAMESIZE) == 0)
                        countByte = 0;
                    _deviceTotalFrames = Convert.ToUInt32(fInfo.Length / DATAFRAMESIZE) + Convert.ToUInt32(countByte);
                    fInfo = null;
                }
                m_Counter++;
            }

            // Setup byte 4 equal to 1 means data-monitor values follow the files. After 64 ms the
            // listed products are reopened: Ethernet-capable products of the inner list get up to
            // seven silent tries two seconds apart, the rest of that list wait 4 s, and products
            // only in the outer list wait 6 s or 4 s, before Connect.
            if (_arrdwnlsetupframe[4] == 1)
            {
                Thread.Sleep(RECVFRAMESIZE);

                if (CommonConstants.IsProductCompatibleWith4035(_deviceProdID) ||
                        CommonConstants.IsProductCompatibleWith4057(_deviceProdID) ||
                        CommonConstants.IsProductMXSpecialCase_Based(_deviceProdID) ||
                        CommonConstants.IsProductFL005MicroPLCBase(_deviceProdID) ||
                        CommonConstants.IsProductSupportedFP4030MT(_deviceProdID) ||
                        CommonConstants.ProductDataInfo.iProductID == 920 ||
                        CommonConstants.ProductDataInfo.iProductID == 5000 || CommonConstants.ProductDataInfo.iProductID == 5001 || CommonConstants.ProductDataInfo.iProductID == 5002)
                {
                    if (CommonConstants.IsProductCompatibleWith4035(_deviceProdID) ||
                        CommonConstants.IsProductCompatibleWith4057(_deviceProdID) ||
                        CommonConstants.IsProductMX257_Based(_deviceProdID) ||
                        CommonConstants.IsProductMXSpecialCase_Based(_deviceProdID) ||
                            CommonConstants.ProductDataInfo.iProductID == 970 || CommonConstants.ProductDataInfo.iProductID == 964 || CommonConstants.ProductDataInfo.iProductID == 965 || CommonConstants.ProductDataInfo.iProductID == 920 || CommonConstants.ProductDataInfo.iProductID == 1016 || CommonConstants.ProductDataInfo.iProductID == 991 || CommonConstants.ProductDataInfo.iProductID == 995 || CommonConstants.ProductDataInfo.iProductID == 1886 || CommonConstants.ProductDataInfo.iProductID == 999 || CommonConstants.ProductDataInfo.iProductID == 1887 || CommonConstants.ProductDataInfo.iProductID == 997 || CommonConstants.ProductDataInfo.iProductID == 994 || CommonConstants.ProductDataInfo.iProductID == 5000 || CommonConstants.ProductDataInfo.iProductID == 5001 || CommonConstants.ProductDataInfo.iProductID == 5002)
                    {
                        if (CommonConstants.IsProductSupportsEthernet(_deviceProdID))
                        {
                            for (i = 0; i < 7; i++)
                            {
                                Thread.Sleep(TWO_SEC_DELAY);
                                if (ReConnect_DataDownload() == 0)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Thread.Sleep(4000);
                            Connect();
                        }
                    }
                    else
                    {
                        if (CommonConstants.IsProductFL005MicroPLCBase(_deviceProdID) || CommonConstants.IsProductSupportedFP4030MT(_deviceProdID))
                        {
                            Thread.Sleep(6000);
                            Connect();
                        }
                        else
                        {
                            Thread.Sleep(4000);
                            Connect();
                        }
                    }

                    // A failed reopen raises status 10 and ends the worker without the final
                    // report.
                    if (!_deviceIsConnected)
                    {
                        _deviceDownloadUSBStatus(10);
                        Close();
                        return;
                    }
                }

                // One byte is read and discarded before the data-monitor frames start.
                ReceiveReport();

                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strConnectingtoPrizm));
                if (DataDownload())
                {
                    b_DownloadingInterrupted = false;
                }
                else b_DownloadingInterrupted = true;
            }

            // The stream was already closed after the last file; closing a FileStream again has no
            // effect.
            fStream.Close();
            fStream = null;
            Close();

            if (!b_DownloadingInterrupted)
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
            }

            else if (CommonConstants.communicationStatus == -1 || CommonConstants.communicationStatus == -2)
            {
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
            }

            else
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
            }


        }

        /// <summary>
        /// Same frame loop, resend on 0xFF, status codes, waits and file chain as DownLoadUSBFunc,
        /// for the download StartVirtualUSBDwonload starts, but with no data-monitor step after the
        /// last file.
        /// </summary>
        public void DownLoadUSBFuncVCOM()
        {

            bool b_DownloadingInterrupted = false;
            bool isAppFile = false;
            int m_Counter = 0;
            FileStream fStream;

            CommonConstants.communicationStatus = 1;
            CommonConstants.communicationType = 1;

            if (_deviceFileID != CommonConstants.SERIAL_APPLICATION_DNLD_FILEID)
            {
                FileInfo fInfo = new FileInfo(_deviceFileName);
                _deviceTotalFrames = Convert.ToUInt32((uint)fInfo.Length / DATAFRAMESIZE) + 1;
                fInfo = null;
            }

            m_Counter = 0;

            while (true)
            {
                Int32 multiplier = 1 * 256;
                if (_deviceFileID == CommonConstants.SERIAL_LADDER_DNLD_FILEID)
                    multiplier *= 4;
                if (_deviceFileID == CommonConstants.SERIAL_FONT_DNLD_FILEID)
                    multiplier *= 8;
                if (_deviceFileID == CommonConstants.SERIAL_FIRMWARE_DNLD_FILEID)
                    multiplier *= 2;
                if (_deviceFileID == CommonConstants.SERIAL_EXP_DNLD_FILEID)
                    multiplier *= 64;
                if (_deviceFileID == CommonConstants.ETHER_ETHERNET_SETTINGS_DNLD_FILEID)
                    multiplier *= 128;
                _deviceDownloadUSBStatus(3 + multiplier);

                fStream = new FileStream(_deviceFileName, FileMode.Open);
                for (int i = 1; i <= _deviceTotalFrames; i++)
                {

                    if (_deviceDownloadUSBPercentage != null && CommonConstants.communicationStatus != -1 && CommonConstants.communicationStatus != -2)
                        _deviceDownloadUSBPercentage((Convert.ToInt32(i * 100) / Convert.ToInt32(_deviceTotalFrames)));

                    if (i == _deviceTotalFrames)
                    {

                        m_Counter = Convert.ToInt32(_deviceLength % DATAFRAMESIZE);
                        if (_deviceLength >= fStream.Position && m_Counter == 0)
                            m_Counter = Convert.ToInt32(_deviceLength - fStream.Position);
                        if (m_Counter <= 0)
                            break;
                        fStream.Read(_serialSendBuff, 3, m_Counter);
                    }
                    else
                        m_Counter = fStream.Read(_serialSendBuff, 3, DATAFRAMESIZE);

                    CalculateCRC(m_Counter);
                    if (i == 1)
                        _serialTotalCrcByte = _serialCrcByte;
                    SendReport_DataFrame(i, m_Counter, TEN_SEC_DELAY);
                    if (!ReceiveReport())
                    {
                        b_DownloadingInterrupted = true;
                        break;
                    }

                    if (CommonConstants.communicationStatus < 0)
                    {
                        b_DownloadingInterrupted = true;
                        break;
                    }
                    if (_serialReceivedByte == 0xFF)
                    {
                        fStream.Seek(fStream.Position - m_Counter, SeekOrigin.Begin);
                        i--;
                    }
                }

                if (!b_DownloadingInterrupted)
                {
                    this.FinalizeUSBDownloading();
                }
                else
                    break;

                if (_deviceFileID == CommonConstants.SERIAL_APPLICATION_DNLD_FILEID)
                {
                    isAppFile = true;
                }
                _deviceFileName = GetFileID(_serialFileID);

                fStream.Close();
                if (_deviceFileName == null)
                {
                    break;
                }
                Close();
                if (CommonConstants.IsProductFreeScale(CommonConstants.ProductDataInfo.iProductID))
                {
                    Thread.Sleep(RECVFRAMESIZE);
                }
                else
                {
                    Thread.Sleep(TEN_SEC_DELAY);
                }
                Connect();

                if (CommonConstants.IsProductFreeScale(CommonConstants.ProductDataInfo.iProductID))
                {
                    Thread.Sleep(HALF_SEC_DELAY);
                }
                else
                {
                    Thread.Sleep(THREE_SEC_DELAY);
                }

                if (!_deviceIsConnected)
                {
                    _deviceDownloadUSBStatus(10);
                    Close();
                    return;
                }
                isAppFile = false;
                IsPrizmUSBReady();
                if (InitiateCommunication() != 0)
                {
                    break;
                }

                if (_deviceFileName == null || _deviceFileName == "" ||
                        b_DownloadingInterrupted)
                {
                    break;
                }
                if (_deviceFileID != CommonConstants.SERIAL_APPLICATION_DNLD_FILEID &&
                        _deviceFileName != null && _deviceFileName != String.Empty)
                {
                    Int32 countByte = 1;
                    FileInfo fInfo = new FileInfo(_deviceFileName);
                    if ((fInfo.Length % DATAFRAMESIZE) == 0)
                        countByte = 0;
                    _deviceTotalFrames = Convert.ToUInt32(fInfo.Length / DATAFRAMESIZE) + Convert.ToUInt32(countByte);
                    fInfo = null;
                }
                m_Counter++;
            }

            fStream.Close();
            fStream = null;
            Close();

            if (!b_DownloadingInterrupted)
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
            }

            else if (CommonConstants.communicationStatus == -1 || CommonConstants.communicationStatus == -2)
            {
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));
            }

            else
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
            }

        }
        /// <summary>
        /// Two-pass variant for the analog expansion module: after the first file and its end frame
        /// it reconnects (10 s before, 3 s after), switches to strFileName2_Analog with
        /// m_byteSecond and sends it after a new setup frame. For that second file the frame count
        /// comes from GetSetFrameIntoBuff through InitiateCommunication. m_LoopCount ends the loop
        /// after the second file.
        /// </summary>
        public void DownLoadUSBFunc_AnalogModule()
        {        
             bool b_DownloadingInterrupted = false;
            bool isAppFile = false;
            int m_Counter = 0;
            FileStream fStream;

            CommonConstants.communicationStatus = 1;
            CommonConstants.communicationType = 1;

            if (_deviceFileID != CommonConstants.SERIAL_APPLICATION_DNLD_FILEID)
            {
                FileInfo fInfo = new FileInfo(_deviceFileName);
                _deviceTotalFrames = Convert.ToUInt32((uint)fInfo.Length / DATAFRAMESIZE) + 1;
                fInfo = null;
            }

            int m_LoopCount = 0;

            while (true)
            {
                Int32 multiplier = 1 * 256;
                if (_deviceFileID == CommonConstants.SERIAL_LADDER_DNLD_FILEID)
                    multiplier *= 4;
                if (_deviceFileID == CommonConstants.SERIAL_FONT_DNLD_FILEID)
                    multiplier *= 8;
                if (_deviceFileID == CommonConstants.SERIAL_FIRMWARE_DNLD_FILEID)
                    multiplier *= 2;
                if (_deviceFileID == CommonConstants.SERIAL_EXP_DNLD_FILEID)
                    multiplier *= 64;
                // Both expansion IDs report 256 × 64 + 3 = 16387.
                if (_deviceFileID == CommonConstants.SERIAL_ANALOGEXP_DNLD_FILEID)
                    multiplier *= 64;
                _deviceDownloadUSBStatus(3 + multiplier);

                fStream = new FileStream(_deviceFileName, FileMode.Open);
                for (int i = 1; i <= _deviceTotalFrames; i++)
                {

                    if (_deviceDownloadUSBPercentage != null && CommonConstants.communicationStatus != -1 && CommonConstants.communicationStatus != -2)
                        _deviceDownloadUSBPercentage((Convert.ToInt32(i * 100) / Convert.ToInt32(_deviceTotalFrames)));

                    if (i == _deviceTotalFrames)
                    {

                        m_Counter = Convert.ToInt32(_deviceLength % DATAFRAMESIZE);
                        if (_deviceLength >= fStream.Position && m_Counter == 0)
                            m_Counter = Convert.ToInt32(_deviceLength - fStream.Position);
                        if (m_Counter <= 0)
                            break;
                        fStream.Read(_serialSendBuff, 3, m_Counter);
                    }
                    else
                        m_Counter = fStream.Read(_serialSendBuff, 3, DATAFRAMESIZE);

                    CalculateCRC(m_Counter);
                    if (i == 1)
                        _serialTotalCrcByte = _serialCrcByte;
                    SendReport_DataFrame(i, m_Counter, TEN_SEC_DELAY);
                    if (!ReceiveReport())
                    {
                        b_DownloadingInterrupted = true;
                        break;
                    }
                    // A first received byte of 255 is treated as a CRC mismatch: the worker
                    // reports it, closes the stream and the device and returns without an end
                    // frame or the final status.
                    if (_serialRecvBuff[0] == 255)
                    {
                        CommonConstants.communicationStatus = 0;
                        _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strCRCMismatch));
                        fStream.Close();
                        fStream = null;
                        Close();
                        return;
                    }
                    if (CommonConstants.communicationStatus < 0)
                    {
                        b_DownloadingInterrupted = true;
                        break;
                    }
                    if (_serialReceivedByte == 0xFF)
                        fStream.Seek(fStream.Position - DATAFRAMESIZE, SeekOrigin.Begin);
                }

                if (!b_DownloadingInterrupted)
                {
                   
                    this.FinalizeUSBDownloading();
                }
                else
                    break;

                if (_deviceFileID == CommonConstants.SERIAL_APPLICATION_DNLD_FILEID)
                {
                    isAppFile = true;
                }

                // m_LoopCount is 0 after the first file and 1 after the second, so the loop ends
                // after the second file.
                if (m_LoopCount == 1) // Loop Count
                    break;  // Exit While(true) Loop

                _deviceFileName = strFileName2_Analog;
                _deviceFileID = m_byteSecond;

                if (_deviceFileName == null)
                {
                    break;
                }

                fStream.Close();
                Close();

                Thread.Sleep(TEN_SEC_DELAY);
                Connect();
                
                Thread.Sleep(THREE_SEC_DELAY);

                if (!_deviceIsConnected)
                {
                    _deviceDownloadUSBStatus(10);
                    Close();
                    return;
                }
                isAppFile = false;
                IsPrizmUSBReady();
                if (InitiateCommunication() != 0)
                {
                    break;
                }

                m_LoopCount++;
            }
      
            // The final status is reported before the stream and the device are closed.
            if (!b_DownloadingInterrupted)
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
            }

            else if (CommonConstants.communicationStatus == -1 || CommonConstants.communicationStatus == -2)
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strCommunicationAborted));

            else
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
            }

            fStream.Close();
            fStream = null;
            Close();
        }

        /// <summary>
        /// Hides the base method of the same signature, so calls through a Serial reference run the
        /// base version. Blocking upload: it sends pFileID (once for 0xAA, otherwise with
        /// ReadUSBData's retries), accepts ID, ID + 1 or ID + 2 (and any answer for 0xAA), sends
        /// REPL on ID + 2, returns 2 on ID + 5 and -1 on any other answer, then runs
        /// UpLoadFunc_UploadLadder and waits for it with Join.
        /// </summary>
        public Int32 ReceiveFile_UploadLadder(String pFileName, byte pFileID)
        {

            _deviceFileName = pFileName;
            _serialFileID = pFileID;
            _serialSendBuff[0] = Convert.ToByte(pFileID);
            _USBThread = new System.Threading.Thread(UpLoadFunc_UploadLadder);

            if (pFileID != 0xAA)
            {
                if (ReadUSBData(pFileID) == -1)
                {
                     return -1;
                }
            }
            else
                SendReport(Convert.ToByte(pFileID), 1);
            if (_serialReceivedByte == pFileID || _serialReceivedByte == (pFileID + 1)
                    || _serialReceivedByte == (pFileID + 2) || pFileID == 170)
            {
                _serialTimeOut = 0;

                if (_serialReceivedByte == (pFileID + 2) && pFileID != 0xAA)
                {
                    _serialSendBuff.SetValue((byte)'R', 0);
                    _serialSendBuff.SetValue((byte)'E', 1);
                    _serialSendBuff.SetValue((byte)'P', 2);
                    _serialSendBuff.SetValue((byte)'L', 3);
                    System.Threading.Thread.Sleep(100);
                    bool b_WriteSuccess = false;
                    unsafe
                    {
                        fixed (byte* p_Out = _serialSendBuff)
                        {
                            b_WriteSuccess = obj.WriteUSB_Device(p_Out, 4);
                        }
                    }

                }
            }
            else
            {
                if (_serialReceivedByte == (pFileID + 5))
                {
                    return 2;
                }
                return -1;
            }

            // File ID 0xAA gets the 8200-byte send buffer, as logged and alarm uploads do in
            // ReceiveFile.
            if (_serialFileID == 0xAA)
                _serialSendBuff = new byte[((1024 * 8) + 8)];

            _USBThread.Start();
            _USBThread.Join();
            if (i_RetVal == -1)
                return -1;
            else
                return 0;

        }
        /// <summary>
        /// Writes the upload into _deviceFileName, creating or truncating it. For 0xAA it reads
        /// single bytes until one is 0xAA, then a two-byte length; for other IDs it reads one byte,
        /// sends the byte 1 that asks for the size and reads the four-byte size with
        /// ReceiveReport(4). Frames then come through ReceiveReport(1) until the frame count is
        /// reached or a read fails, and the upload is acknowledged with 0x55.
        /// </summary>
        public void UpLoadFunc_UploadLadder()
        {

            Int32 length = 0;
            byte[] addressBuff = new byte[4];
          
            FileStream fStream = new FileStream(_deviceFileName, FileMode.Create);
            if (_serialFileID != 0xAA)
                ReceiveReport(0);
            else
            {
                while (true)
                {
                    if (_serialRecvBuff[0] != 0xAA)
                        ReceiveReport(0);
                    else break;
                }
            }
            Int32 pByteSeq = 1;
            while (true)
            {
                if (_serialFileID == 0xAA && pByteSeq == 1)
                {
                    ReceiveReport(0);
                    // The length comes low byte first: bytes 0x10 then 0x02 give 16 + 2 × 256 =
                    // 528, so _serialNoOfByteTORead becomes 530.
                    length = _serialRecvBuff[0];
                    ReceiveReport(0);
                    length += _serialRecvBuff[0] * 256;
                    _serialNoOfByteTORead = length + 2;

                }
                if (_serialFileID != 0xAA && pByteSeq == 1)
                {
                    SendReport(1, 0, THREE_SEC_DELAY);
                    _serialNoOfByteTORead = 4;
                    ReceiveReport(4);

                    if (_serialFileID == CommonConstants.LADDER_UPLD_FILEID)
                    {
                        addressBuff[0] = _serialRecvBuff[6];
                        addressBuff[1] = _serialRecvBuff[7];
                        addressBuff[2] = _serialRecvBuff[8];
                        addressBuff[3] = _serialRecvBuff[9];
                        _deviceTotalFrames = CommonConstants.MAKEUINT(addressBuff);
                        _deviceTotalFrames += 8;
                        _deviceTotalFrames = CommonConstants.MAKEUINT(_serialRecvBuff);
                    }
                    else
                        _deviceTotalFrames = CommonConstants.MAKEUINT(_serialRecvBuff);
                    _deviceTotalFrames = _deviceTotalFrames % 64 > 0 ? (_deviceTotalFrames / 64 + 1) : (_deviceTotalFrames / 64 + 1);
                }
                System.Threading.Thread.Sleep(0);
                if (!ReceiveReport(1))
                {
                    break;
                }
                if (_serialSendBuff[0] == 0xDD)
                    break;

                // Each received frame writes 64 bytes to the file.
                length = 64;
                fStream.Write(_serialRecvBuff, 0, length);

                if (pByteSeq >= (Int64)_deviceTotalFrames)
                    break;
                pByteSeq++;


            }
            bool b_WriteSuccess = false;
            // SendReport with size 2 writes byte 0 as placed here, so this one byte is the
            // acknowledgement.
            _serialSendBuff[0] = 0x55;
            SendReport(1, 2, THREE_SEC_DELAY);

            fStream.Close();
        }

        /// <summary>
        /// Returns 0 when ReadUSBData got any one-byte answer to _deviceFileID and -1 otherwise;
        /// the answer stays in _serialReceivedByte.
        /// </summary>
        private Int32 IsPrizmUSBReady_Initial()
        {
            if (ReadUSBData(_deviceFileID) == 0)
                return 0;
            else return -1;

        }

        /// <summary>
        /// Up to three attempts; each starts a background thread running ReadFunction and polls
        /// b_USBReadCompleteFlag CommonConstants.SleepMultiplier times, sleeping
        /// CommonConstants.SleepCount ms between polls. With 30 polls of 100 ms, for instance, one
        /// attempt waits up to 3 s and all three up to 9 s.
        /// </summary>
        private Int32 ReadUSBData(Byte initialByte)
        {
            for (byte i = 0; i < 3; i++)
            {
                b_USBReadCompleteFlag = false;
                refCount = 0;

                // The delegate captures initialByte, so each helper thread sends the byte passed
                // to this call.
                ThreadStart Child = delegate()
                {

                    ReadFunction(initialByte);

                };

                // IsBackground lets the process exit while a helper thread is still blocked in a
                // read.
                new Thread(Child) { IsBackground = true }.Start();
                for (int j = 0; j < CommonConstants.SleepMultiplier; j++)
                {
                    if (b_USBReadCompleteFlag == true)
                        break;
                    System.Threading.Thread.Sleep(CommonConstants.SleepCount);
                }
                if (b_USBReadCompleteFlag == true)
                {
                    refCount = 0;
                    break;
                }
                // On products that support a USB port reset, cancelling pending I/O unblocks the
                // stuck reader thread. On other products refCount is raised instead, so a late
                // reader thread from a failed attempt does not read until the next attempt
                // begins.
                if (CommonConstants.IsProductUSBPortReset(CommonConstants.ProductDataInfo.iProductID))
                    obj.USB_CancelPendingIO();
                else refCount++;
            }

            if (b_USBReadCompleteFlag == false)
                return -1;                      // return back to caller
            else
                return 0;
        }
        /// <summary>
        /// This runs on the helper thread started by ReadUSBData. It always sends the command byte
        /// but only reads a reply while refCount is 0, meaning the current attempt has not failed. It
        /// sets the flag the polling loop waits on.
        /// </summary>
        void ReadFunction(Byte m_temp_initialByte)
        {

            // SendReport(byte, int) with size 1 writes only the command byte.
            SendReport(m_temp_initialByte, 1);
            System.Threading.Thread.Sleep(100);
            if (refCount == 0)
            {
                // The flag test also keeps a late thread from reading once another thread of this
                // call has already succeeded.
                if (b_USBReadCompleteFlag == false)
                {
                    if (ReceiveReport())
                        b_USBReadCompleteFlag = true;   // set the flag
                    else b_USBReadCompleteFlag = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Asks the user whether to leave error mode; on Yes it writes three registers. IEC ladder
        /// PLC projects write 0, 0 and 1 in IEC frames to the offset addresses GetOffsetAddress
        /// finds for MW0001, MW0002 and the PLC-mode system tag; other projects write the two
        /// error-handle system tags to 0 and the PLC-mode tag to 1. Only the first write decides
        /// success. It then sets communicationStatus to 0, reports ready or error-mode mismatch,
        /// and closes the device.
        /// </summary>
        void ErrorReset_Command()
        {
            bool b_WriteQuerySuccess = false;
            DialogResult eventResult = MessageBox.Show("PLC is in Error mode, select 'Yes' to reset error mode or 'No' to quit.", "Download", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (eventResult == DialogResult.Yes)
            {
                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                {
                    String tag0x389hRegisterAddr = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, "MW0001", 50, 2, 0)._TagName;
                    String tag0x38ahRegisterAddr = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, "MW0002", 50, 2, 0)._TagName;
                    String tag0x342hRegisterAddr = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, CommonConstants.SystemTag_PLCMode, 50, 2, 0)._TagName;
                    UInt32 u32Tag0x38Address = 0;
                    UInt32 u32Tag0x38aAddress = 0;
                    UInt32 u32Tag0x342Address = 0;

                    u32Tag0x38Address = GetOffsetAddress(tag0x389hRegisterAddr);
                    u32Tag0x38aAddress = GetOffsetAddress(tag0x38ahRegisterAddr);
                    u32Tag0x342Address = GetOffsetAddress(tag0x342hRegisterAddr);

                    b_WriteQuerySuccess = WriteQuery_PLCMode_IEC(u32Tag0x38Address, 0);
                    WriteQuery_PLCMode_IEC(u32Tag0x38aAddress, 0);
                    WriteQuery_PLCMode_IEC(u32Tag0x342Address, 1);
                    if (!b_WriteQuerySuccess)
                        MessageBox.Show("Failed to execute error reset command");
                }
                else
                {
                    b_WriteQuerySuccess = WriteQuery_PLCMode(CommonConstants.SystemTag_ErrorHandle1, 0);
                    WriteQuery_PLCMode(CommonConstants.SystemTag_ErrorHandle2, 0);
                    WriteQuery_PLCMode(CommonConstants.SystemTag_PLCMode, 1);
                    if (!b_WriteQuerySuccess)
                        MessageBox.Show("Failed to execute error reset command");
                }
            }

            CommonConstants.communicationStatus = 0;

            if (b_WriteQuerySuccess)
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strReady));
            else
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strErrorModeMismatch));

            Close();

        }
        /// <summary>
        /// Same dialog, but the reset is the single eight-byte command of
        /// WriteQuery_ErrorResetCommand. Only success raises a status (ready); after No or a failed
        /// command nothing is reported before the device is closed.
        /// </summary>
        void ErrorReset_Command_New()
        {
            

            bool b_WriteQuerySuccess = false;
            DialogResult eventResult = MessageBox.Show("PLC is in Error mode, select 'Yes' to reset error mode or 'No' to quit.", "Download", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (eventResult == DialogResult.Yes)
            {
                b_WriteQuerySuccess = WriteQuery_ErrorResetCommand();
                if (!b_WriteQuerySuccess)
                {
                    MessageBox.Show("Failed to execute error reset command");
                }
            }

            CommonConstants.communicationStatus = 0;

            if (b_WriteQuerySuccess)
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strReady));
            Close();

        }

        /// <summary>
        /// Looks up strTagName in APPLI.SYB under CommonConstants.g_Path_IEC_CommonFolder: each
        /// line holding '=' is split on it, and the part after the first '=' is compared with the
        /// name. On a match the eight characters after the two-character prefix are read as hex, so
        /// a line xx00001234=NAME gives 0x1234 = 4660. A missing file or name gives 0.
        /// </summary>
        public UInt32 GetOffsetAddress(string strTagName)
        {
            UInt32 u32OffsetAddr = 0;
            string strRead = "";
            string strFIlePath = "";
            byte[] releaseInfoB = new byte[6];

            int iExtensionLen = CommonConstants.ProjectExtension.Length;
            strFIlePath = CommonConstants.g_ProjectPath.Remove((CommonConstants.g_ProjectPath.Length - iExtensionLen), iExtensionLen);

            strFIlePath = CommonConstants.g_Path_IEC_CommonFolder;

            strFIlePath += @"\APPLI.SYB";
            string strTemp = ""; string strTemp1 = "";
            bool isTagPresent = false;
            if (File.Exists(strFIlePath))
            {
                System.IO.StreamReader file = new System.IO.StreamReader(strFIlePath);
                while ((strRead = file.ReadLine()) != null)
                {
                    strTemp = strRead;
                    if (strRead.Contains("="))
                    {
                        string[] strArray = strRead.Split('=');
                        if (strArray[1] == strTagName)
                        {
                            isTagPresent = true;
                            break;
                        }
                    }
                }

                if (isTagPresent)
                {
                    strTemp = strTemp.Remove(0, 2); //Remove Address Prefix
                    // A matching line shorter than ten characters makes Remove throw
                    // ArgumentOutOfRangeException here.
                    strTemp = strTemp.Remove(8, (strTemp.Length - 8));

                    if (strTemp.Length == 8)
                    {
                        u32OffsetAddr = Convert.ToUInt32(strTemp, 16);
                    }
                }
                file.Close();
            }
            return u32OffsetAddr;
        }

        /// <summary>
        /// Builds the eight-byte register write for the named system register, sends it, and counts
        /// any reply read by ReceiveReport(8) as success; the reply's content is not tested.
        /// </summary>
        Boolean WriteQuery_PLCMode(String SystemRegisterAddr, int QueryID)
        {
            byte[] WriteBuff = new byte[8];
            MakeFrame_WriteRegisterQuery(SystemRegisterAddr, QueryID, ref WriteBuff);
            SendWriteQuery(ref WriteBuff);
            if (!ReceiveReport(8))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Sends a fixed eight-byte command and, like WriteQuery_PLCMode, counts any reply to
        /// ReceiveReport(8) as success.
        /// </summary>
        public Boolean WriteQuery_ErrorResetCommand()
        {
            byte[] WriteBuff = new byte[8];
            WriteBuff[0] = 0x45;
            WriteBuff[1] = 0x52;
            WriteBuff[2] = 0x52;
            WriteBuff[3] = 0x53;
            WriteBuff[4] = 0x54;
            WriteBuff[5] = 0x00;
            WriteBuff[6] = 0x00;
            WriteBuff[7] = 0x00;
            SendWriteQuery(ref WriteBuff);
            if (!ReceiveReport(8))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Sends the 21-byte IEC write frame for a numeric address, then makes fourteen one-byte
        /// reads with ReceiveReport(), whose results are not tested.
        /// </summary>
        Boolean WriteQuery_PLCMode_IEC(uint SystemRegisterAddr, int QueryID)
        {
            byte[] WriteBuff = new byte[21];
            MakeFrame_WriteRegisterQuery_IEC(SystemRegisterAddr, QueryID, ref WriteBuff);
            SendWriteQuery_IEC(ref WriteBuff);

            int index = 0;

            for (index=0; index<14; index++)
            {
                ReceiveReport();
            }
            if (index != 14)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Fills a new 21-byte frame, replacing the caller's array through ref: ten fixed header
        /// bytes, the address's low two bytes low first, two fixed bytes, the value in one byte,
        /// four zero bytes, then two CRC bytes from LadderMonitor.CalculateCRC in the order
        /// outCRCByte[1], outCRCByte[0]. Only bits 0 to 15 of address go out: 0x12345 is sent as
        /// 0x45, 0x23.
        /// </summary>
        public void MakeFrame_WriteRegisterQuery_IEC(uint address, int value, ref byte[] WriteBuff)
        {
            LadderMonitor objMonitor = null;
            objMonitor = new LadderMonitor(CommonConstants.ON_LINE_COMMUNICATION);
            byte[] OneBuff = new byte[2];
            byte[] outCRCByte = new byte[2];
            int iBufferPosition = 0; // for WriteBuff buffer;

            WriteBuff = new byte[21];

            WriteBuff[iBufferPosition++] = 0x54;

            WriteBuff[iBufferPosition++] = 0x35;

            WriteBuff[iBufferPosition++] = 0x00;

            WriteBuff[iBufferPosition++] = 0x0F;

            WriteBuff[iBufferPosition++] = 0x80;

            WriteBuff[iBufferPosition++] = 0x01;

            WriteBuff[iBufferPosition++] = 0x0B;

            WriteBuff[iBufferPosition++] = 0x00;

            WriteBuff[iBufferPosition++] = 0x57;

            WriteBuff[iBufferPosition++] = 0x01;

            UInt32 temp;
            temp = (address & 0x000000FF);
            OneBuff[0] = Convert.ToByte(temp);

            temp = address;
            temp >>= 8;
            OneBuff[1] = Convert.ToByte(temp & 0x000000FF);


            WriteBuff[iBufferPosition++] = OneBuff[0];
            WriteBuff[iBufferPosition++] = OneBuff[1];

            WriteBuff[iBufferPosition++] = 0x00;
            WriteBuff[iBufferPosition++] = 0x11;


            // bit value
            WriteBuff[iBufferPosition++] = Convert.ToByte(value);// bit value

            WriteBuff[iBufferPosition++] = 0x00;

            WriteBuff[iBufferPosition++] = 0x00;

            WriteBuff[iBufferPosition++] = 0x00;

            WriteBuff[iBufferPosition++] = 0x00;

            objMonitor.CalculateCRC(ref outCRCByte, WriteBuff);

            WriteBuff[iBufferPosition++] = outCRCByte[1];
            WriteBuff[iBufferPosition++] = outCRCByte[0];


        }
        /// <summary>
        /// Fills a new eight-byte frame, replacing the caller's array through ref: 0x00, 0x06, the
        /// register address from LadderMonitor.GetAddress in the order OneBuff[1], OneBuff[0], the
        /// value high byte first, and two CRC bytes in the order outCRCByte[0], outCRCByte[1].
        /// Example: value 1 goes out as 0x00, 0x01 and 0x1234 as 0x12, 0x34; bits above 15 are
        /// dropped.
        /// </summary>
        public void MakeFrame_WriteRegisterQuery(string pStr, int value, ref byte[] WriteBuff)
        {
            LadderMonitor objMonitor = null;
            objMonitor = new LadderMonitor(CommonConstants.ON_LINE_COMMUNICATION);
            byte[] OneBuff = new byte[2];
            byte[] outCRCByte = new byte[2];
            int iBufferPosition = 0; // for WriteBuff buffer;

            WriteBuff = new byte[8];
            WriteBuff[iBufferPosition++] = 0x00;
            WriteBuff[iBufferPosition++] = 0x06;

            OneBuff = objMonitor.GetAddress(pStr);
            WriteBuff[iBufferPosition++] = OneBuff[1];
            WriteBuff[iBufferPosition++] = OneBuff[0];

            int temp;
            temp = (value & 0x000000FF);
            OneBuff[0] = System.Convert.ToByte(temp);

            temp = value;
            temp >>= 8;
            OneBuff[1] = System.Convert.ToByte(temp & 0x000000FF);

            WriteBuff[iBufferPosition++] = OneBuff[1];
            WriteBuff[iBufferPosition++] = OneBuff[0];

            objMonitor.CalculateCRC(ref outCRCByte, WriteBuff);
            WriteBuff[iBufferPosition++] = outCRCByte[0];
            WriteBuff[iBufferPosition++] = outCRCByte[1];

        }
        /// <summary>
        /// Writes the first eight bytes of WriteBuff through a pinned pointer; the array itself is
        /// not replaced.
        /// </summary>
        public void SendWriteQuery(ref byte[] WriteBuff)
        {
            int len = 8;
            bool b_WriteSuccess = false;
            unsafe
            {
                fixed (byte* p_Out = WriteBuff)
                {
                    b_WriteSuccess = obj.WriteUSB_Device(p_Out, len);
                }
            }

        }
        /// <summary>
        /// Writes the first 21 bytes of WriteBuff, the size MakeFrame_WriteRegisterQuery_IEC
        /// builds.
        /// </summary>
        public void SendWriteQuery_IEC(ref byte[] WriteBuff)
        {
            int len = 21;
            bool b_WriteSuccess = false;
            unsafe
            {
                fixed (byte* p_Out = WriteBuff)
                {
                    b_WriteSuccess = obj.WriteUSB_Device(p_Out, len);
                    
                }
            }

        }
        /// <summary>
        /// Reads up to eight bytes into a local buffer and returns true when any came; the bytes
        /// themselves are dropped.
        /// </summary>
        public bool GetResponse_WriteQuery()
        {
            int rBufferSize = 8;
            int iBytesRead = 0;
            byte[] rBufferPtr = new byte[rBufferSize];

            DateTime sTime = System.DateTime.Now.AddMilliseconds(20);
            try
            {
                unsafe
                {
                    fixed (byte* p_Out = rBufferPtr)
                    {
                        iBytesRead = obj.ReadUSB_Device(p_Out, rBufferSize);
                    }
                }
            }
            catch (TimeoutException)
            {
                return false;
            }
            if (iBytesRead > 0)
            {
                return true;
            }
            return false;
        }

        #region Serial.DataDownloadFunction
        /// <summary>
        /// Sends the data-monitor values: LadderMonitor is loaded with the block list,
        /// Initial_ProtocolForDataMonitor runs the start handshake with the total frame count, and
        /// each block is then sent in frames built by MakeFrame_MultipleCoilWrite for Bit blocks or
        /// MakeFrame_MultipleRegisterWrite otherwise. Every frame needs a reply to
        /// ReceiveReport(8). Progress is the block number over the block count: block 2 of 4
        /// reports 50.
        /// </summary>
        public bool DataDownload()
        {
            LadderMonitor objMonitor = null;
            objMonitor = new LadderMonitor(CommonConstants.ON_LINE_COMMUNICATION);
            byte[] strBuffer;
            DmBlockInfo dmBlockInfo;
            int iTotalFrames = 0;
            int iFrameOfChars = 0;
            int iBytesLen = 0;
            int iBufferOffset = 0;
            int iNoOfRegister = 52;
            int iNoOfArrayReg = 26;
            int iExceptionCodeLen = 12;
            int QueryLengthToSend = 0;
            bool isSuccess = false;
            int cmndLength = 3;


            m_dataList = CommonConstants.objListDataMonitorData;
            objMonitor.InitDataMonitor_BlockListInfo(m_dataList);
            iTotalFrames = objMonitor.Calculate_DataMonitorTotalFrames();
            if (!Initial_ProtocolForDataMonitor(iTotalFrames)) return false;

            {

                for (int i = 0; i < m_dataList.Count; i++)
                {
                    dmBlockInfo = (DmBlockInfo)m_dataList[i];
                    // Frames per block are tags / 52 + 1 for Bit blocks and tags / 26 + 1
                    // otherwise; 104 bits give 3 and 30 registers 2, and an empty last frame is
                    // skipped below.
                    if (dmBlockInfo.strType == "Bit")
                        iTotalFrames = (dmBlockInfo.TagList.Count) / (iNoOfRegister) + 1;
                    else iTotalFrames = (dmBlockInfo.TagList.Count) / (iNoOfArrayReg) + 1;
                    if (_deviceDownloadUSBPercentage != null && CommonConstants.communicationStatus != -1 && CommonConstants.communicationStatus != -2)
                        _deviceDownloadUSBPercentage((Convert.ToInt32(100 * (i + 1)) / Convert.ToInt32(m_dataList.Count)));
                    iBufferOffset = 0;
                    for (int iByteSeq = 1; iByteSeq <= iTotalFrames; iByteSeq++)
                    {
                        // The last frame carries the remainder: 30 registers leave 60 mod 52 = 8
                        // characters and 30 mod 26 = 4 registers, while 104 bits leave 0
                        // characters, so that frame is not sent.
                        if (iByteSeq == iTotalFrames)
                        {
                            if (dmBlockInfo.strType == "Bit")
                            {
                                iFrameOfChars = ((dmBlockInfo.TagList.Count) % (64 - iExceptionCodeLen));
                                iBytesLen = (dmBlockInfo.TagList.Count) % iNoOfRegister;
                            }
                            else
                            {
                                iFrameOfChars = ((dmBlockInfo.TagList.Count * 2) % (64 - iExceptionCodeLen));
                                iBytesLen = (dmBlockInfo.TagList.Count) % iNoOfArrayReg;
                            }
                            if (iFrameOfChars == 0)
                            {

                                break;
                            }
                        }
                        else
                        {
                            // A full frame carries 52 characters: 52 bits, or 26 two-byte
                            // registers.
                            iFrameOfChars = (64 - iExceptionCodeLen);
                            if (dmBlockInfo.strType == "Bit")
                                iBytesLen = iNoOfRegister;
                            else iBytesLen = iNoOfArrayReg;
                        }
                        strBuffer = new byte[(iFrameOfChars + 10)];
                        if (dmBlockInfo.strType == "Bit")
                        {
                            // The bytes written are the characters plus 10 for coil frames and
                            // plus 9 for register frames, so full frames are 62 and 61 bytes; the
                            // MakeFrame result replaces the array allocated before it.
                            QueryLengthToSend = (iFrameOfChars + 10);
                            strBuffer = new byte[QueryLengthToSend];

                            strBuffer = objMonitor.MakeFrame_MultipleCoilWrite(iByteSeq, i, iFrameOfChars, iBytesLen, iBufferOffset);
                        }
                        else
                        {
                            QueryLengthToSend = (iFrameOfChars + 9);
                            strBuffer = new byte[QueryLengthToSend];
                            strBuffer = objMonitor.MakeFrame_MultipleRegisterWrite(iByteSeq, i, iFrameOfChars, iBytesLen, iBufferOffset);
                        }

                        SendConfigureQuery(QueryLengthToSend, strBuffer);
                        if (!ReceiveReport(8))
                            return false;
                        // The offset into the block's tags advances by the tags just sent.
                        iBufferOffset += iBytesLen;
                        // Each frame also needs b_USBReadCompleteFlag, the flag left by the last
                        // ReadUSBData, to be true.
                        isSuccess = b_USBReadCompleteFlag;
                    

                        if (isSuccess) 
                            continue;
                        else 
                            return false;
                    }
                }

                return true;
            }
        }
        /// <summary>
        /// Runs DataDownload on the calling thread and reports complete or not responding, with
        /// communicationStatus set to 0 either way.
        /// </summary>
        public int GetDataDownload()
        {
            _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strConnectingtoPrizm));

            if (DataDownload())
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strDownloadComplete));
                return 0;
            }
            else
            {
                CommonConstants.communicationStatus = 0;
                _deviceDownloadUSBStatus(Convert.ToInt32(DownloadingStatusMessages.strPrizmNotResponding));
                return -1;
            }
        }

        /// <summary>
        /// Writes the first Length_Buffer bytes of SendBuff through a pinned pointer.
        /// </summary>
        public unsafe void SendConfigureQuery(Int32 Length_Buffer, byte[] SendBuff)
        {
            bool b_WriteSuccess = false;
            fixed (byte* p_Out = SendBuff)
            {
                b_WriteSuccess = obj.WriteUSB_Device(p_Out, Length_Buffer);
            }          
        }
        /// <summary>
        /// Start handshake of the data-monitor download with the byte 0x80: the unit's 0x82 asks
        /// for REPL and another answer, and 0x81 leads to the 20-byte setup frame, which must be
        /// answered with 1. Total_Frames is then sent as a half word, and the handshake succeeds
        /// only when the unit echoes the same count, rebuilt with MAKEWORD from the two reply
        /// bytes. Any other answer returns false.
        /// </summary>
        public bool Initial_ProtocolForDataMonitor(int Total_Frames)
        {
            Byte tmpByte2 = 0x80;
            Int32 queryTotalFrames = 0;
            byte[] m_sendBuffer = new byte[4];
            byte[] m_receiveBuffer = new byte[2];



            m_sendBuffer[0] = tmpByte2;
            this.WriteFrame(1, m_sendBuffer);

            ReceiveFrame(ref m_receiveBuffer, 1);
            if (_serialReceivedByte == (tmpByte2 + 2))
            {
                m_sendBuffer.SetValue((byte)'R', 0);
                m_sendBuffer.SetValue((byte)'E', 1);
                m_sendBuffer.SetValue((byte)'P', 2);
                m_sendBuffer.SetValue((byte)'L', 3);
                WriteFrame(4, m_sendBuffer);

                ReceiveFrame(ref m_receiveBuffer, 1);
            }
            if (_serialReceivedByte == (tmpByte2 + 1))
            {
                // GetSetFrameIntoBuff builds the frame from the current _deviceFileName, which on
                // both paths to this method names no existing file, so the length is 0 and the
                // frame count 1.
                this.GetSetFrameIntoBuff();
                WriteFrame(20, _serialSendBuff);



                if (!ReceiveReport())
                    return false;

                if (!(_serialReceivedByte == 1))
                {
                    return false;
                }

                m_sendBuffer = CommonConstants.GetHalfWord((Total_Frames));
                WriteFrame(2, m_sendBuffer);
                ReceiveFrame(ref m_receiveBuffer, 2);
                queryTotalFrames = CommonConstants.MAKEWORD(m_receiveBuffer[0], m_receiveBuffer[1]);

                if (queryTotalFrames == Total_Frames)
                    return true;
            }
            return false;
        }
        unsafe private void WriteFrame(int pSize, byte[] m_sendBuff)
        {
            
            bool b_WriteSuccess = false;
            fixed (byte* p_Out = m_sendBuff)
            {
                b_WriteSuccess = obj.WriteUSB_Device(p_Out, pSize);
            }

        }
        /// <summary>
        /// Reads up to pSize bytes into m_receBuff; on success byte 0 also goes to
        /// _serialReceivedByte. On a timeout or an empty read only byte 0 is set to 0, and
        /// _serialReceivedByte keeps its earlier value, which the answer tests in
        /// Initial_ProtocolForDataMonitor then see.
        /// </summary>
        unsafe private bool ReceiveFrame(ref byte[] m_receBuff, int pSize)
        {
            try
            {
                fixed (byte* p_In = m_receBuff)
                {
                    _serialNoOfByteRead = obj.ReadUSB_Device(p_In, pSize);
                }
            }
            catch (TimeoutException)
            {
                m_receBuff[0] = 0;
                return false;
            }
            if (_serialNoOfByteRead > 0)
            {
                _serialReceivedByte = m_receBuff[0];
                return true;
            }
            else
            {
                m_receBuff[0] = 0;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Plain get/set accessors over m_tempFileName, m_tempFileID and m_tempDeviceFileID.
        /// </summary>
        public String _tempFileName
        {
            get { return m_tempFileName; }
            set { m_tempFileName = value; }
        }
        public int _tempFileID
        {
            get { return m_tempFileID; }
            set { m_tempFileID = value; }
        }
        public byte _tempDeviceFileID
        {
            get { return m_tempDeviceFileID; }
            set { m_tempDeviceFileID = value; }
        }
        #endregion
    }
}
