/*
 * Stand-in for the operator panel (the device) that the download/upload code of ClassList
 * talks to. A panel can't be had here; this one answers the protocols as the code expects a panel
 * to answer and keeps what it receives, so that a test can check it:
 *   - QT panels over a serial port (USBSerialQT, RecipeUSB, BootupUSB, Application.RecipeAndBootupTransfer.cs) and over
 *     TCP (TCPEthernetQT, RecipeTCPEthernetQT, BootupTCPEthernetQT): RunQtSession below, on a
 *     pseudo-terminal (PanelSerialPort.cs) or on 127.0.0.1 (PanelTcpServer.cs);
 *   - older panels over TCP, the frame protocol of BootupEthernet (start frame, 1400-byte frames,
 *     "OK" replies): RunClassicSession below, when ClassicEthernet is set;
 *   - FTP (FTPEthernet STOR, BootupEthernet SIZE/RETR of Upload/test.zip): PanelFtpServer.cs;
 *   - the older USB-HID panels (USB2 through TestVCDLL.Class1): PanelUsbDevice.cs, whose answers
 *     also serve older panels on the pseudo-terminal (Serial.cs) when ClassicSerial is set.
 * Files received are kept in memory (Files); files to upload are set by the test (SetUpload,
 * FtpFiles, UsbUploads). Nothing is written to disk.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// One file the panel received.
    /// </summary>
    public sealed class PanelFile
    {
        public PanelFile(string pTransport, string pName, int pFileId, byte[] pData)
        {
            Transport = pTransport;
            Name = pName;
            FileId = pFileId;
            Data = pData;
        }

        /// <summary>
        /// "serial", "tcp", "ftp" or "usb".
        /// </summary>
        public string Transport { get; private set; }

        /// <summary>
        /// What the protocol tells about the file: "#1", "#2", "#3" for the files of a QT download
        /// in the order they came (update.ini, then test.zip and/or the .tar.bz2); "XTI" and
        /// "IEC.zip"; "recipememdb.db"; "Bootup.bmp" and "splashFirmware.tar.bz2"; the FTP file
        /// name; "0x02" and the like for a file ID of the frame protocols.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// File ID of the frame protocols (classic Ethernet, USB-HID), else -1.
        /// </summary>
        public int FileId { get; private set; }

        public byte[] Data { get; private set; }
    }

    /// <summary>
    /// The panel: what it has received, what it serves, and the protocol answers shared by its
    /// transports.
    /// </summary>
    public class Panel : IDisposable
    {
        // QT protocol bytes (USBSerialQT.cs, TCPEthernetQT.cs, Recipe*, Bootup*, Application.RecipeAndBootupTransfer.cs).
        private const byte QT_FRAME = 0x04;
        private const byte ACK_DONE = 0xDD;
        private const byte SELECTOR_DEVICE_INFO = 0x08;
        private const int DEVICE_INFO_SIZE = 128;
        private const int SPLASH_FRAME_SIZE = 5;

        // Frame protocol of the older Ethernet panels (BootupEthernet.cs).
        private const int STARTFRAMESIZE = 40;
        private const int FRAMEDATASIZE = 1400;
        private const int PLC_INFO_FRAMESIZE = 65;
        private const byte PLC_STATUS_FILEID = 0x66;
        private const byte ETHERNET_SETTINGS_FILEID = 0x44;
        private const int ETHERNET_SETTINGS_FRAMESIZE = 20;

        private readonly object _panelLock = new object();
        private readonly List<PanelFile> _panelFiles = new List<PanelFile>();
        private readonly List<string> _panelLog = new List<string>();
        private readonly Dictionary<byte, byte[]> _panelUploads = new Dictionary<byte, byte[]>();
        private readonly List<IDisposable> _panelTransports = new List<IDisposable>();

        public Panel()
        {
            ReplyDelay = 100;
            ReadTimeout = 5000;
            FtpUser = "FTPUser";
            FtpFiles = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            UsbUploads = new Dictionary<int, byte[]>();
            UsbProductName = "Panel";
        }

        #region Settings

        /// <summary>
        /// Product ID the panel reports (PLC info frame of the older Ethernet panels); the code
        /// stops with "product mismatch" when it differs from the project's.
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// When set, TCP connections speak the frame protocol of the older Ethernet panels
        /// (BootupEthernet.DownLoadFunc) instead of the QT protocol.
        /// </summary>
        public bool ClassicEthernet { get; set; }

        /// <summary>
        /// When set, the pseudo-terminal speaks the frame protocol of the older panels (Serial.cs)
        /// with the answers of the USB-HID panel (PanelUsbDevice) instead of the QT protocol.
        /// </summary>
        public bool ClassicSerial { get; set; }

        /// <summary>
        /// Upload password of the panel (at most 8 bytes); null: uploads need none.
        /// </summary>
        public string UploadPassword { get; set; }

        /// <summary>
        /// The 128 bytes the panel answers to a device-information request (04 08 'Q' 'T',
        /// USBSerialQT.Read_DeviceInfo); null: it answers 'N'.
        /// </summary>
        public byte[] DeviceInfo { get; set; }

        /// <summary>
        /// Content of the recipe integrity file the panel sends before a recipe download
        /// (RecipeUSB / RecipeTCPEthernetQT compare it with UploadRecipe\UpFolderIntegrityFile.txt);
        /// null: the panel has no recipe and answers 'N'.
        /// </summary>
        public byte[] RecipeIntegrity { get; set; }

        /// <summary>
        /// Version (major, minor) of the splash firmware on the panel. A bootup download that
        /// announces a newer version is asked for the splash firmware ("FW") and sets it.
        /// </summary>
        public int SplashFirmwareMajor { get; set; }

        public int SplashFirmwareMinor { get; set; }

        /// <summary>
        /// Milliseconds the panel takes before it acknowledges a received file (0xDD, "OK", 'Y'):
        /// the time a panel needs to store it. The serial download discards its input just
        /// before it reads some of these acknowledgements, so they must not come at once.
        /// </summary>
        public int ReplyDelay { get; set; }

        /// <summary>
        /// Milliseconds the panel waits for the rest of a message once it has begun.
        /// </summary>
        public int ReadTimeout { get; set; }

        /// <summary>
        /// When above 0, the panel drops the connection on receiving that many files of a QT
        /// download, without acknowledging the last one.
        /// </summary>
        public int DropAfterFiles { get; set; }

        /// <summary>
        /// FTP login; FtpPassword null accepts any password for FtpUser.
        /// </summary>
        public string FtpUser { get; set; }

        public string FtpPassword { get; set; }

        /// <summary>
        /// Files the FTP server holds, by path without leading '/' (e.g. "Upload/test.zip" for
        /// BootupEthernet's upload); every STOR lands here too.
        /// </summary>
        public Dictionary<string, byte[]> FtpFiles { get; private set; }

        /// <summary>
        /// Files the older panel (USB-HID or serial) sends when the code asks for them, by upload
        /// file ID (0xBB application, 0xAA logged data, 0x22 historical alarms, 0xCC ladder ...).
        /// </summary>
        public Dictionary<int, byte[]> UsbUploads { get; private set; }

        /// <summary>
        /// Name the USB driver reports for the opened device (TestVCDLL.Class1.ProductName).
        /// </summary>
        public string UsbProductName { get; set; }

        #endregion

        #region What the panel received

        /// <summary>
        /// Files received so far, in order (a copy).
        /// </summary>
        public List<PanelFile> Files
        {
            get { lock (_panelLock) return new List<PanelFile>(_panelFiles); }
        }

        /// <summary>
        /// The last file received under that name, or null.
        /// </summary>
        public PanelFile File(string pName)
        {
            lock (_panelLock)
            {
                for (int i = _panelFiles.Count - 1; i >= 0; i--)
                    if (_panelFiles[i].Name == pName)
                        return _panelFiles[i];
            }
            return null;
        }

        /// <summary>
        /// One line per request the panel answered, e.g. "tcp upload request 1: Y" (a copy).
        /// </summary>
        public List<string> Log
        {
            get { lock (_panelLock) return new List<string>(_panelLog); }
        }

        /// <summary>
        /// Waits until the panel holds pCount files; false when pTimeout ms pass first.
        /// </summary>
        public bool WaitForFiles(int pCount, int pTimeout)
        {
            DateTime lEnd = DateTime.Now.AddMilliseconds(pTimeout);
            lock (_panelLock)
            {
                while (_panelFiles.Count < pCount)
                {
                    int lLeft = (int)(lEnd - DateTime.Now).TotalMilliseconds;
                    if (lLeft <= 0)
                        return false;
                    Monitor.Wait(_panelLock, lLeft);
                }
            }
            return true;
        }

        internal void Keep(PanelFile pFile)
        {
            lock (_panelLock)
            {
                _panelFiles.Add(pFile);
                _panelLog.Add(pFile.Transport + " received " + pFile.Name + " (" + pFile.Data.Length + " bytes)");
                Monitor.PulseAll(_panelLock);
            }
        }

        internal void Note(string pLine)
        {
            lock (_panelLock)
                _panelLog.Add(pLine);
        }

        #endregion

        #region What the panel serves

        /// <summary>
        /// Sets the file the panel sends for a QT upload selector: 1 application (test.zip), 2
        /// logged data (.db), 3 historical alarms (.db), 4 logged data .db-wal, 5 .db-shm, 7 logic
        /// (IEC.zip), 9 recipes (.db) (TCPEthernetQT.StatrtUSBUpload and its siblings); null
        /// removes it, and the panel answers 'N' ("not present").
        /// </summary>
        public void SetUpload(byte pSelector, byte[] pData)
        {
            lock (_panelLock)
            {
                if (pData == null)
                    _panelUploads.Remove(pSelector);
                else
                    _panelUploads[pSelector] = pData;
            }
        }

        private byte[] GetUpload(byte pSelector)
        {
            byte[] lData;
            lock (_panelLock)
                _panelUploads.TryGetValue(pSelector, out lData);
            return lData;
        }

        #endregion

        #region Transports

        /// <summary>
        /// Opens a pseudo-terminal that answers as the panel's USB serial port; the code opens
        /// its PortName (e.g. /dev/pts/3) as its COM port.
        /// </summary>
        public PanelSerialPort OpenSerialPort()
        {
            PanelSerialPort lPort = new PanelSerialPort(this);
            lock (_panelLock)
                _panelTransports.Add(lPort);
            return lPort;
        }

        /// <summary>
        /// Listens on 127.0.0.1:pPort (the code's port is CommonConstants.ETHERNET_PORT_NUMBER,
        /// 5000; its address is the IP it is given).
        /// </summary>
        public PanelTcpServer ListenTcp(int pPort)
        {
            return ListenTcp("127.0.0.1", pPort);
        }

        /// <summary>
        /// Listens on pAddress:pPort, a loopback address (127.x.x.x) the code is pointed at: a
        /// panel of its own, which stand-ins on 127.0.0.1 of other runs never share.
        /// </summary>
        public PanelTcpServer ListenTcp(string pAddress, int pPort)
        {
            PanelTcpServer lServer = new PanelTcpServer(this, IPAddress.Parse(pAddress), pPort);
            lock (_panelLock)
                _panelTransports.Add(lServer);
            return lServer;
        }

        /// <summary>
        /// Listens for FTP on 127.0.0.1:pPort (FTPEthernet always uses 2121; BootupEthernet's
        /// upload the FTP port it is given).
        /// </summary>
        public PanelFtpServer ListenFtp(int pPort)
        {
            PanelFtpServer lServer = new PanelFtpServer(this, pPort);
            lock (_panelLock)
                _panelTransports.Add(lServer);
            return lServer;
        }

        /// <summary>
        /// Plugs the panel in as the USB-HID device that TestVCDLL.Class1 opens.
        /// </summary>
        public PanelUsbDevice PlugUsb()
        {
            PanelUsbDevice lDevice = new PanelUsbDevice(this);
            lock (_panelLock)
                _panelTransports.Add(lDevice);
            return lDevice;
        }

        /// <summary>
        /// Closes every transport (the USB device is unplugged).
        /// </summary>
        public void Dispose()
        {
            List<IDisposable> lTransports;
            lock (_panelLock)
            {
                lTransports = new List<IDisposable>(_panelTransports);
                _panelTransports.Clear();
            }
            foreach (IDisposable lTransport in lTransports)
                lTransport.Dispose();
        }

        #endregion

        #region QT protocol (serial and TCP)

        /// <summary>
        /// Answers QT requests on a byte link until it closes or pStop is set. Each message is
        /// told by its first bytes:
        ///   04 sel 'Q' 'T'   upload request -> 04 'Q' 'T' 'Y' + 8-byte length + file, or 'N';
        ///                    with a password: [4+n] 'Q' 'T' 'P' n password, then 1 byte from the
        ///                    code (1 = right: the file follows), sel 8 -> 'Y' + 128 info bytes;
        ///   04 'o' 'p' 'q'   recipe download start -> 'Y' + 4-byte length + integrity file;
        ///   04 'o' 'p' 'r'   recipe database -> 'Y', then 4-byte length + file, then 'Y';
        ///   04 'C' 'S' 'D'   bootup download -> 'Y', then the 5-byte splash frame (see Splash);
        ///   "T5XT"           XTI download -> "OK", 4-byte length + file, 0xDD, same for IEC.zip;
        ///   40-byte start frame of the older protocol (BootupEthernet) -> "QE" (a QT panel);
        ///   anything else    an 8-byte length (little-endian, as RawSerialize(long) writes it)
        ///                    and that many bytes: one file of a download, answered 0xDD.
        /// </summary>
        internal void RunQtSession(PanelLink pLink, string pTransport, Func<bool> pStop)
        {
            byte[] lHead = new byte[4];
            int lDownloadIndex = 0;
            while (!pStop())
            {
                int lRead = pLink.Read(lHead, 0, 1, 200);
                if (lRead < 0)
                    return;
                if (lRead == 0)
                    continue;
                if (!pLink.ReadExactly(lHead, 1, 3, ReadTimeout))
                {
                    Note(pTransport + " incomplete message");
                    continue;
                }
                if (lHead[0] == QT_FRAME && lHead[2] == 'Q' && lHead[3] == 'T')
                {
                    lDownloadIndex = 0;
                    UploadRequest(pLink, pTransport, lHead[1]);
                }
                else if (lHead[0] == QT_FRAME && lHead[1] == 'o' && lHead[2] == 'p' && lHead[3] == 'q')
                {
                    lDownloadIndex = 0;
                    RecipeStart(pLink, pTransport);
                }
                else if (lHead[0] == QT_FRAME && lHead[1] == 'o' && lHead[2] == 'p' && lHead[3] == 'r')
                {
                    lDownloadIndex = 0;
                    RecipeDatabase(pLink, pTransport);
                }
                else if (lHead[0] == QT_FRAME && lHead[1] == 'C' && lHead[2] == 'S' && lHead[3] == 'D')
                {
                    lDownloadIndex = 0;
                    Splash(pLink, pTransport);
                }
                else if (lHead[0] == 'T' && lHead[1] == '5' && lHead[2] == 'X' && lHead[3] == 'T')
                {
                    lDownloadIndex = 0;
                    Xti(pLink, pTransport);
                }
                else
                {
                    byte[] lLength = new byte[8];
                    Array.Copy(lHead, lLength, 4);
                    if (!pLink.ReadExactly(lLength, 4, 4, ReadTimeout))
                    {
                        Note(pTransport + " incomplete message");
                        continue;
                    }
                    if (IsOldStartFrame(lLength))
                    {
                        byte[] lRest = new byte[STARTFRAMESIZE - 8];
                        pLink.ReadExactly(lRest, 0, lRest.Length, ReadTimeout);
                        Note(pTransport + " start frame of the older protocol: QE");
                        pLink.Write(new byte[] { (byte)'Q', (byte)'E', 0 });
                        continue;
                    }
                    long lSize = BitConverter.ToInt64(lLength, 0);
                    byte[] lData = ReadFile(pLink, lSize);
                    if (lData == null)
                    {
                        Note(pTransport + " download broke off");
                        continue;
                    }
                    lDownloadIndex++;
                    Keep(new PanelFile(pTransport, "#" + lDownloadIndex, -1, lData));
                    if (lDownloadIndex == DropAfterFiles)
                    {
                        Note(pTransport + " connection dropped");
                        return;
                    }
                    Acknowledge(pLink, ACK_DONE);
                }
            }
        }

        /// <summary>
        /// The type-1 start frame BootupEthernet sends to learn what panel it has (product 1, file
        /// type 1, length 0, frames 0): a QT panel answers "QE" and the code goes on with the QT
        /// protocol. Read as an 8-byte length it would be 65537, which no download file is taken
        /// to be.
        /// </summary>
        private static bool IsOldStartFrame(byte[] pFirst8)
        {
            return pFirst8[0] == 1 && pFirst8[1] == 0 && pFirst8[2] == 1 && pFirst8[3] == 0
                && pFirst8[4] == 0 && pFirst8[5] == 0 && pFirst8[6] == 0 && pFirst8[7] == 0;
        }

        private void UploadRequest(PanelLink pLink, string pTransport, byte pSelector)
        {
            if (pSelector == SELECTOR_DEVICE_INFO)
            {
                bool lHasInfo = DeviceInfo != null;
                Note(pTransport + " device information request: " + (lHasInfo ? "Y" : "N"));
                pLink.Write(QtReply(lHasInfo ? 'Y' : 'N'));
                if (lHasInfo)
                {
                    byte[] lInfo = new byte[DEVICE_INFO_SIZE];
                    Array.Copy(DeviceInfo, lInfo, Math.Min(DeviceInfo.Length, DEVICE_INFO_SIZE));
                    pLink.Write(lInfo);
                }
                return;
            }
            byte[] lData = GetUpload(pSelector);
            if (!string.IsNullOrEmpty(UploadPassword))
            {
                byte[] lPassword = Encoding.UTF8.GetBytes(UploadPassword);
                byte[] lReply = new byte[5 + lPassword.Length];
                lReply[0] = (byte)(QT_FRAME + lPassword.Length);
                lReply[1] = (byte)'Q';
                lReply[2] = (byte)'T';
                lReply[3] = (byte)'P';
                lReply[4] = (byte)lPassword.Length;
                Array.Copy(lPassword, 0, lReply, 5, lPassword.Length);
                pLink.Write(lReply);
                byte[] lAnswer = new byte[1];
                bool lAccepted = pLink.ReadExactly(lAnswer, 0, 1, ReadTimeout) && lAnswer[0] == 1;
                Note(pTransport + " upload request " + pSelector + ": password " + (lAccepted ? "accepted" : "refused"));
                if (lAccepted && lData != null)
                    SendFile(pLink, lData);
                return;
            }
            Note(pTransport + " upload request " + pSelector + ": " + (lData != null ? "Y" : "N"));
            if (lData == null)
            {
                pLink.Write(QtReply('N'));
                return;
            }
            pLink.Write(QtReply('Y'));
            SendFile(pLink, lData);
        }

        private void RecipeStart(PanelLink pLink, string pTransport)
        {
            byte[] lIntegrity = RecipeIntegrity;
            Note(pTransport + " recipe download request: " + (lIntegrity != null ? "Y" : "N"));
            if (lIntegrity == null)
            {
                pLink.Write(QtReply('N'));
                return;
            }
            pLink.Write(QtReply('Y'));
            pLink.Write(BitConverter.GetBytes(lIntegrity.Length));
            pLink.Write(lIntegrity);
        }

        private void RecipeDatabase(PanelLink pLink, string pTransport)
        {
            Note(pTransport + " recipe database: Y");
            pLink.Write(QtReply('Y'));
            byte[] lData = ReadFileWithLength4(pLink);
            if (lData == null)
            {
                Note(pTransport + " recipe database broke off");
                return;
            }
            Keep(new PanelFile(pTransport, "recipememdb.db", -1, lData));
            Acknowledge(pLink, (byte)'Y');
        }

        /// <summary>
        /// Bootup (splash) download: 'Y' to the request; the code then sends 05, default flag
        /// (0 default screen, 1 own image), 01, version major, minor of its splash firmware and
        /// gets 03 'O' 'K'. With an own image, 4-byte length + image follow; the panel answers
        /// 03 'F' 'W' when the announced version is newer than its own (the code then sends the
        /// splash firmware the same way and gets 03 'O' 'K'), else 03 'O' 'K'.
        /// </summary>
        private void Splash(PanelLink pLink, string pTransport)
        {
            Note(pTransport + " bootup download request: Y");
            pLink.Write(QtReply('Y'));
            byte[] lFrame = new byte[SPLASH_FRAME_SIZE];
            if (!pLink.ReadExactly(lFrame, 0, SPLASH_FRAME_SIZE, ReadTimeout) || lFrame[0] != 0x05)
            {
                Note(pTransport + " no splash frame");
                return;
            }
            pLink.Write(SplashReply('O', 'K'));
            if (lFrame[1] == 0)
            {
                Note(pTransport + " splash: default screen");
                return;
            }
            byte[] lImage = ReadFileWithLength4(pLink);
            if (lImage == null)
            {
                Note(pTransport + " splash image broke off");
                return;
            }
            Keep(new PanelFile(pTransport, "Bootup.bmp", -1, lImage));
            int lMajor = lFrame[3];
            int lMinor = lFrame[4];
            bool lNewer = lMajor > SplashFirmwareMajor || (lMajor == SplashFirmwareMajor && lMinor > SplashFirmwareMinor);
            if (!lNewer)
            {
                Thread.Sleep(ReplyDelay);
                pLink.Write(SplashReply('O', 'K'));
                return;
            }
            Thread.Sleep(ReplyDelay);
            pLink.Write(SplashReply('F', 'W'));
            byte[] lFirmware = ReadFileWithLength4(pLink);
            if (lFirmware == null)
            {
                Note(pTransport + " splash firmware broke off");
                return;
            }
            Keep(new PanelFile(pTransport, "splashFirmware.tar.bz2", -1, lFirmware));
            SplashFirmwareMajor = lMajor;
            SplashFirmwareMinor = lMinor;
            Thread.Sleep(ReplyDelay);
            pLink.Write(SplashReply('O', 'K'));
        }

        /// <summary>
        /// XTI download (Download_XTI_File): "OK", then 4-byte length + file answered 0xDD, then
        /// the same for IEC.zip, which the code sends only when it has one.
        /// </summary>
        private void Xti(PanelLink pLink, string pTransport)
        {
            Note(pTransport + " XTI download request: OK");
            pLink.Write(new byte[] { (byte)'O', (byte)'K' });
            byte[] lXti = ReadFileWithLength4(pLink);
            if (lXti == null)
            {
                Note(pTransport + " XTI file broke off");
                return;
            }
            Keep(new PanelFile(pTransport, "XTI", -1, lXti));
            Acknowledge(pLink, ACK_DONE);
            byte[] lZip = ReadFileWithLength4(pLink);
            if (lZip == null)
                return;
            Keep(new PanelFile(pTransport, "IEC.zip", -1, lZip));
            Acknowledge(pLink, ACK_DONE);
        }

        private static byte[] QtReply(char pAnswer)
        {
            return new byte[] { QT_FRAME, (byte)'Q', (byte)'T', (byte)pAnswer };
        }

        private static byte[] SplashReply(char pFirst, char pSecond)
        {
            return new byte[] { 0x03, (byte)pFirst, (byte)pSecond };
        }

        private void Acknowledge(PanelLink pLink, byte pByte)
        {
            Thread.Sleep(ReplyDelay);
            pLink.Write(new byte[] { pByte });
        }

        /// <summary>
        /// An upload: 8-byte length (as the code reads it, BitConverter.ToInt64), then the file,
        /// in one go: the serial upload stops reading when the port stays empty for 50 ms.
        /// </summary>
        private static void SendFile(PanelLink pLink, byte[] pData)
        {
            byte[] lMessage = new byte[8 + pData.Length];
            Array.Copy(BitConverter.GetBytes((long)pData.Length), lMessage, 8);
            Array.Copy(pData, 0, lMessage, 8, pData.Length);
            pLink.Write(lMessage);
        }

        private byte[] ReadFileWithLength4(PanelLink pLink)
        {
            byte[] lLength = new byte[4];
            if (!pLink.ReadExactly(lLength, 0, 4, ReadTimeout))
                return null;
            return ReadFile(pLink, BitConverter.ToInt32(lLength, 0));
        }

        private byte[] ReadFile(PanelLink pLink, long pSize)
        {
            if (pSize < 0 || pSize > int.MaxValue)
                return null;
            byte[] lData = new byte[pSize];
            if (!pLink.ReadExactly(lData, 0, lData.Length, ReadTimeout))
                return null;
            return lData;
        }

        #endregion

        #region Frame protocol of the older Ethernet panels

        /// <summary>
        /// BootupEthernet.DownLoadFunc, per file: a 40-byte start frame asking for the PLC mode
        /// (byte 12 = 0x66) answered by the 65-byte PLC information frame (status, 0, product ID
        /// low, high, ...); then the start frame of the file (bytes 4-7 length, 8-11 frame count,
        /// 12 file ID); then for each frame "OK" and the frame (1400 bytes, the last one the rest,
        /// 41 bytes when the rest is 40, 20 bytes for the Ethernet settings 0x44); a last "OK".
        /// </summary>
        internal void RunClassicSession(PanelLink pLink, string pTransport, Func<bool> pStop)
        {
            byte[] lStart = new byte[STARTFRAMESIZE];
            while (!pStop())
            {
                int lRead = pLink.Read(lStart, 0, 1, 200);
                if (lRead < 0)
                    return;
                if (lRead == 0)
                    continue;
                if (!pLink.ReadExactly(lStart, 1, STARTFRAMESIZE - 1, ReadTimeout))
                {
                    Note(pTransport + " incomplete start frame");
                    continue;
                }
                byte lFileId = lStart[12];
                if (lStart[2] == 1)
                {
                    // Type-1 start frame: the setup of an upload (BootupEthernet.UpLoadFunc and
                    // BootupDownloadFunc). Only a QT panel's answer to it ("QE") is in the code;
                    // an older panel refuses it here.
                    Note(pTransport + " upload setup frame for file 0x" + lFileId.ToString("X2") + ": NO");
                    pLink.Write(new byte[] { (byte)'N', (byte)'O', 0 });
                    continue;
                }
                if (lFileId == PLC_STATUS_FILEID)
                {
                    byte[] lInfo = new byte[PLC_INFO_FRAMESIZE];
                    lInfo[2] = (byte)(ProductId & 0xFF);
                    lInfo[3] = (byte)(ProductId >> 8);
                    Note(pTransport + " PLC information, product " + ProductId);
                    pLink.Write(lInfo);
                    continue;
                }
                uint lLength = BitConverter.ToUInt32(lStart, 4);
                uint lFrames = BitConverter.ToUInt32(lStart, 8);
                byte[] lData = ReceiveFrames(pLink, lFileId, lLength, lFrames);
                if (lData == null)
                {
                    Note(pTransport + " file 0x" + lFileId.ToString("X2") + " broke off");
                    continue;
                }
                Keep(new PanelFile(pTransport, "0x" + lFileId.ToString("X2"), lFileId, lData));
                Thread.Sleep(ReplyDelay);
                pLink.Write(ClassicOk());
            }
        }

        private byte[] ReceiveFrames(PanelLink pLink, byte pFileId, uint pLength, uint pFrames)
        {
            if (pFileId == ETHERNET_SETTINGS_FILEID)
            {
                byte[] lSettings = new byte[ETHERNET_SETTINGS_FRAMESIZE];
                pLink.Write(ClassicOk());
                return pLink.ReadExactly(lSettings, 0, lSettings.Length, ReadTimeout) ? lSettings : null;
            }
            byte[] lData = new byte[pLength];
            int lOffset = 0;
            for (uint lFrame = 1; lFrame <= pFrames; lFrame++)
            {
                pLink.Write(ClassicOk());
                int lSize = FRAMEDATASIZE;
                int lRest = (int)(pLength % FRAMEDATASIZE);
                if (lFrame == pFrames && lRest != 0)
                    lSize = lRest;
                byte[] lBuffer = new byte[lFrame == pFrames && lRest == STARTFRAMESIZE ? lSize + 1 : lSize];
                if (!pLink.ReadExactly(lBuffer, 0, lBuffer.Length, ReadTimeout))
                    return null;
                Array.Copy(lBuffer, 0, lData, lOffset, Math.Min(lSize, lData.Length - lOffset));
                lOffset += lSize;
            }
            return lData;
        }

        private static byte[] ClassicOk()
        {
            return new byte[] { (byte)'O', (byte)'K', 0 };
        }

        #endregion
    }

    /// <summary>
    /// A byte link to the code (a pseudo-terminal or a TCP connection).
    /// </summary>
    internal abstract class PanelLink
    {
        /// <summary>
        /// Reads up to pCount bytes, waiting at most pTimeout ms for the first one: the count
        /// read, 0 when none came in time, -1 when the link is closed.
        /// </summary>
        public abstract int Read(byte[] pBuffer, int pOffset, int pCount, int pTimeout);

        public abstract void Write(byte[] pBuffer);

        /// <summary>
        /// Reads exactly pCount bytes; false when the link closes or no byte comes for pTimeout ms.
        /// </summary>
        public bool ReadExactly(byte[] pBuffer, int pOffset, int pCount, int pTimeout)
        {
            while (pCount > 0)
            {
                int lRead = Read(pBuffer, pOffset, pCount, pTimeout);
                if (lRead <= 0)
                    return false;
                pOffset += lRead;
                pCount -= lRead;
            }
            return true;
        }
    }
}
