/*
 * Stand-in for an older panel on USB, which USB2.cs reaches through the HID driver wrapper
 * TestVCDLL.Class1 (stubs/TestVCDLL/Class1.cs): each WriteUSB_Device is one report to the panel,
 * each ReadUSB_Device takes one report from it. While plugged in (Panel.PlugUsb) it is the device
 * Class1.OpenUSB_Dev finds. Its answers follow the frames USB2.cs builds and reads:
 *   [id]        a file ID or command byte (USB2.ReadUSBData): id + 1 = ready (id + 5 = nothing to
 *               upload); 0x80 (data monitor) -> 0x81; "REPL" after it -> id + 1;
 *   20 bytes    setup frame (laid out as BootupEthernet's start frame: bytes 4-7 file length,
 *               byte 12 file ID) -> 1;
 *   2 bytes     frame count, low byte first -> the same 2 bytes (USB2.Initial_ProtocolForDataMonitor);
 *   [n, frame low, frame / 60, n data bytes, crc]   data frame (USB2.SendReport_DataFrame), crc
 *               taken as the XOR of the data bytes -> 1, or 0xFF to have it sent again;
 *   [0, crc]    end frame of a file (Serial.FinalizeUSBDownloading) -> 1; right after the setup
 *               frame of an empty file (the blank firmware placeholder) the file is kept empty;
 *   uploads     after "ready", [1] asks for the size: a 4-byte length (low byte first), then the
 *               file in 64-byte reports (length / 64 + 1 of them, as UpLoadFunc_UploadLadder
 *               counts); 0x55 ends. 0xAA and 0x22 (sent without waiting) are answered by 0xAA,
 *               the length low and high byte, then the 64-byte reports.
 *   anything else (register writes, data-monitor frames) -> its first 8 bytes back, as a write
 *               reply echoes the request, and it is logged.
 * USB2 takes this exchange from its base class Serial (Serial.cs), which speaks it over a serial
 * port: RunSerialSession gives the same answers there, on the pseudo-terminal of PanelSerialPort
 * when Panel.ClassicSerial is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Stubs
{
    public sealed class PanelUsbDevice : IDisposable
    {
        /// <summary>
        /// The device interface class the driver wrapper is opened with (USB2.HIDGuid).
        /// </summary>
        public static readonly Guid InterfaceGuid = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        private const byte DATA_MONITOR = 0x80;
        private const byte UPLOAD_SIZE_REQUEST = 1;
        private const byte UPLOAD_END = 0x55;
        private const int UPLOAD_FRAMESIZE = 64;
        private const int SETUP_FRAMESIZE = 20;
        private const int DATAFRAMESIZE = 60;
        private const int REPLY_SIZE = 8;

        private enum State
        {
            Idle,
            Setup,
            FrameCount,
            Frames,
            DataMonitor,
            Upload
        }

        private static readonly object _usbBusLock = new object();
        private static PanelUsbDevice _usbPlugged;

        private readonly Panel _usbPanel;
        private readonly string _usbTransport;
        private readonly object _usbLock = new object();
        private readonly Queue<byte[]> _usbToHost = new Queue<byte[]>();
        private int _usbCancelCount;
        private State _usbState = State.Idle;
        private byte _usbCommand;
        private int _usbFileId;
        private long _usbLength;
        private int _usbFrames;
        private MemoryStream _usbReceived;

        internal PanelUsbDevice(Panel pPanel) : this(pPanel, "usb")
        {
            lock (_usbBusLock)
                _usbPlugged = this;
        }

        private PanelUsbDevice(Panel pPanel, string pTransport)
        {
            _usbPanel = pPanel;
            _usbTransport = pTransport;
        }

        /// <summary>
        /// The device plugged in now, or null.
        /// </summary>
        public static PanelUsbDevice Plugged
        {
            get { lock (_usbBusLock) return _usbPlugged; }
        }

        public bool IsPlugged
        {
            get { return Plugged == this; }
        }

        public string ProductName
        {
            get { return _usbPanel.UsbProductName; }
        }

        /// <summary>
        /// Unplugs the device: reads waiting on it end.
        /// </summary>
        public void Dispose()
        {
            lock (_usbBusLock)
            {
                if (_usbPlugged == this)
                    _usbPlugged = null;
            }
            CancelReads();
        }

        #region Driver side (TestVCDLL.Class1)

        internal int CancelCount
        {
            get { lock (_usbLock) return _usbCancelCount; }
        }

        /// <summary>
        /// The next report for the code: null when the wait was cancelled (or the device
        /// unplugged), a TimeoutException when none came in pTimeout ms.
        /// </summary>
        internal byte[] NextReport(int pTimeout, int pCancelCount)
        {
            DateTime lEnd = DateTime.Now.AddMilliseconds(pTimeout);
            lock (_usbLock)
            {
                while (_usbToHost.Count == 0)
                {
                    if (_usbCancelCount != pCancelCount || !IsPlugged)
                        return null;
                    int lLeft = (int)(lEnd - DateTime.Now).TotalMilliseconds;
                    if (lLeft <= 0)
                        throw new TimeoutException("The USB device sent no report.");
                    Monitor.Wait(_usbLock, lLeft);
                }
                return _usbToHost.Dequeue();
            }
        }

        internal void CancelReads()
        {
            lock (_usbLock)
            {
                _usbCancelCount++;
                Monitor.PulseAll(_usbLock);
            }
        }

        /// <summary>
        /// A report from the code, answered at once.
        /// </summary>
        internal void Receive(byte[] pReport)
        {
            lock (_usbLock)
            {
                Answer(pReport);
                Monitor.PulseAll(_usbLock);
            }
        }

        #endregion

        /// <summary>
        /// The answers above on a byte link (the serial port of Serial.cs): the stream is cut
        /// into the reports by the lengths the protocol fixes, and the replies are written back.
        /// </summary>
        internal static void RunSerialSession(Panel pPanel, PanelLink pLink, Func<bool> pStop)
        {
            PanelUsbDevice lDevice = new PanelUsbDevice(pPanel, "serial");
            byte[] lFirst = new byte[1];
            while (!pStop())
            {
                int lRead = pLink.Read(lFirst, 0, 1, 200);
                if (lRead < 0)
                    return;
                if (lRead == 0)
                    continue;
                byte[] lReport = new byte[lDevice.ReportLength(lFirst[0])];
                lReport[0] = lFirst[0];
                if (!pLink.ReadExactly(lReport, 1, lReport.Length - 1, pPanel.ReadTimeout))
                {
                    lDevice.Note("incomplete message");
                    continue;
                }
                lDevice.Receive(lReport);
                for (byte[] lReply; (lReply = lDevice.NextReport(0, lDevice.CancelCount)) != null; )
                    pLink.Write(lReply);
            }
        }

        /// <summary>
        /// Length of the report a stream byte begins: the setup frame after a file ID, the end
        /// frame [0, crc], a data frame led by its length, else a one-byte file ID or command.
        /// </summary>
        private int ReportLength(byte pFirst)
        {
            if (_usbState == State.Setup)
                return SETUP_FRAMESIZE;
            if (pFirst == 0)
                return 2;
            return _usbState == State.FrameCount ? pFirst + 4 : 1;
        }

        private void Reply(params byte[] pReport)
        {
            _usbToHost.Enqueue(pReport);
        }

        private void Answer(byte[] pReport)
        {
            // A file download sends its data frames right after the setup frame (USB2.SendFile);
            // only the data monitor sends a frame count first.
            if ((_usbState == State.Frames || (_usbState == State.FrameCount && _usbCommand != DATA_MONITOR)) && IsDataFrame(pReport))
            {
                DataFrame(pReport);
                return;
            }
            if (pReport.Length == 2 && pReport[0] == 0 && _usbCommand != DATA_MONITOR)
            {
                if (_usbState == State.FrameCount && _usbLength == 0)
                    Keep("0x" + _usbFileId.ToString("X2"), _usbFileId, new byte[0]);
                _usbState = State.Idle;
                Reply(1);
                return;
            }
            if (_usbState == State.FrameCount && pReport.Length == 2)
            {
                _usbFrames = pReport[0] | (pReport[1] << 8);
                _usbState = _usbCommand == DATA_MONITOR ? State.DataMonitor : State.Frames;
                Reply(pReport[0], pReport[1]);
                return;
            }
            if (pReport.Length == SETUP_FRAMESIZE && (_usbState == State.Setup || _usbState == State.Idle))
            {
                _usbLength = BitConverter.ToUInt32(pReport, 4);
                _usbFileId = pReport[12] != 0 ? pReport[12] : _usbCommand;
                _usbReceived = new MemoryStream();
                _usbState = State.FrameCount;
                Note("setup frame: file 0x" + _usbFileId.ToString("X2") + ", " + _usbLength + " bytes");
                Reply(1);
                return;
            }
            if (pReport.Length == 4 && pReport[0] == 'R' && pReport[1] == 'E' && pReport[2] == 'P' && pReport[3] == 'L')
            {
                Note("REPL");
                Reply((byte)(_usbCommand + 1));
                return;
            }
            if (pReport.Length == 1)
            {
                Command(pReport[0]);
                return;
            }
            if (_usbState == State.DataMonitor)
            {
                _usbReceived.Write(pReport, 0, pReport.Length);
                if (--_usbFrames <= 0)
                {
                    Keep("data monitor", -1, _usbReceived.ToArray());
                    _usbState = State.Idle;
                }
            }
            else
                Note("report of " + pReport.Length + " bytes, first 0x" + pReport[0].ToString("X2"));
            byte[] lEcho = new byte[Math.Min(REPLY_SIZE, pReport.Length)];
            Array.Copy(pReport, lEcho, lEcho.Length);
            Reply(lEcho);
        }

        private void Command(byte pCommand)
        {
            if (_usbState == State.Upload && pCommand == UPLOAD_SIZE_REQUEST)
            {
                byte[] lData = Upload(_usbCommand);
                Reply(BitConverter.GetBytes((uint)lData.Length));
                SendFrames(lData);
                return;
            }
            if (_usbState == State.Upload && pCommand == UPLOAD_END)
            {
                Note("upload 0x" + _usbCommand.ToString("X2") + " acknowledged");
                _usbState = State.Idle;
                return;
            }
            _usbCommand = pCommand;
            if (pCommand == DATA_MONITOR)
            {
                _usbState = State.Setup;
                Note("data monitor request: ready");
                Reply(DATA_MONITOR + 1);
                return;
            }
            byte[] lUpload;
            lock (_usbPanel.UsbUploads)
                _usbPanel.UsbUploads.TryGetValue(pCommand, out lUpload);
            if (pCommand == 0xAA || pCommand == 0x22)
            {
                Note("upload request 0x" + pCommand.ToString("X2") + (lUpload != null ? "" : ": nothing to send"));
                if (lUpload == null)
                    return;
                _usbState = State.Upload;
                Reply(pCommand);
                Reply((byte)(lUpload.Length & 0xFF));
                Reply((byte)((lUpload.Length >> 8) & 0xFF));
                SendFrames(lUpload);
                return;
            }
            if (lUpload != null)
            {
                _usbState = State.Upload;
                Note("upload request 0x" + pCommand.ToString("X2") + ": ready");
                Reply((byte)(pCommand + 1));
                return;
            }
            if (IsUploadId(pCommand))
            {
                Note("upload request 0x" + pCommand.ToString("X2") + ": nothing to send");
                Reply((byte)(pCommand + 5));
                return;
            }
            _usbState = State.Setup;
            Note("file 0x" + pCommand.ToString("X2") + ": ready");
            Reply((byte)(pCommand + 1));
        }

        /// <summary>
        /// Upload IDs of USB2 (application 0xBB, ladder 0xCC): asked for with nothing stored, the
        /// panel has nothing to send.
        /// </summary>
        private static bool IsUploadId(byte pCommand)
        {
            return pCommand == 0xBB || pCommand == 0xCC;
        }

        private byte[] Upload(byte pCommand)
        {
            byte[] lData;
            lock (_usbPanel.UsbUploads)
                _usbPanel.UsbUploads.TryGetValue(pCommand, out lData);
            return lData ?? new byte[0];
        }

        private void SendFrames(byte[] pData)
        {
            int lFrames = pData.Length / UPLOAD_FRAMESIZE + 1;
            for (int i = 0; i < lFrames; i++)
            {
                byte[] lFrame = new byte[UPLOAD_FRAMESIZE];
                int lOffset = i * UPLOAD_FRAMESIZE;
                if (lOffset < pData.Length)
                    Array.Copy(pData, lOffset, lFrame, 0, Math.Min(UPLOAD_FRAMESIZE, pData.Length - lOffset));
                Reply(lFrame);
            }
        }

        private static bool IsDataFrame(byte[] pReport)
        {
            return pReport.Length > 4 && pReport[0] <= DATAFRAMESIZE && pReport.Length == pReport[0] + 4;
        }

        private void DataFrame(byte[] pReport)
        {
            int lSize = pReport[0];
            byte lCrc = 0;
            for (int i = 0; i < lSize; i++)
                lCrc ^= pReport[3 + i];
            if (lCrc != pReport[3 + lSize])
            {
                Note("frame " + (_usbReceived.Length / DATAFRAMESIZE + 1) + ": crc wrong, sent again");
                Reply(0xFF);
                return;
            }
            _usbReceived.Write(pReport, 3, lSize);
            _usbFrames--;
            bool lComplete = _usbLength > 0 ? _usbReceived.Length >= _usbLength : _usbFrames <= 0;
            Reply(1);
            if (lComplete)
            {
                byte[] lData = _usbReceived.ToArray();
                if (_usbLength > 0 && lData.Length > _usbLength)
                    Array.Resize(ref lData, (int)_usbLength);
                Keep("0x" + _usbFileId.ToString("X2"), _usbFileId, lData);
                _usbState = State.Idle;
            }
        }

        private void Keep(string pName, int pFileId, byte[] pData)
        {
            _usbPanel.Keep(new PanelFile(_usbTransport, pName, pFileId, pData));
        }

        private void Note(string pLine)
        {
            _usbPanel.Note(_usbTransport + " " + pLine);
        }
    }
}
