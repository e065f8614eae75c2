/*
 * Stand-in for the USB serial port (CDC, 115200 8N1) of a QT panel, which the code opens with
 * System.IO.Ports.SerialPort: USBSerialQT, RecipeUSB, BootupUSB and Application.RecipeAndBootupTransfer.cs (upload,
 * recipe and bootup requests). Linux only: the panel side is the master of a pseudo-terminal and
 * the code opens the slave, whose name (PortName, e.g. /dev/pts/3) is given to the code where it
 * takes its COM port name. The panel answers on it with Panel.RunQtSession or, when
 * Panel.ClassicSerial is set, as an older panel (Serial.cs) with PanelUsbDevice.RunSerialSession.
 *
 * Mono's SerialPort.Open sets the RTS line (ioctl TIOCMSET), which a pseudo-terminal has not, and
 * Open then fails ("Inappropriate ioctl for device"). A pseudo-terminal has no modem lines to set,
 * so the first PanelSerialPort maps Mono's native set_signal (libMonoPosixHelper) to a function
 * of the same library that does nothing and never returns -1 (is_baud_rate_legal), through the
 * runtime's dllmap (mono_dllmap_insert). Only SerialPort's RTS/DTR calls go through set_signal.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Stubs
{
    public sealed class PanelSerialPort : IDisposable
    {
        private const int O_RDWR = 0x2;
        private const int O_NOCTTY = 0x100;
        private const int O_NONBLOCK = 0x800;
        private const int TCSANOW = 0;
        private const short POLLIN = 0x1;
        private const short POLLOUT = 0x4;
        private const int EAGAIN = 11;
        private const int EINTR = 4;

        private static readonly object _serialMapLock = new object();
        private static bool _serialSignalMapped;

        private readonly Panel _serialPanel;
        private readonly int _serialMaster;
        private readonly int _serialSlave;
        private readonly Thread _serialThread;
        private volatile bool _serialStop;

        internal PanelSerialPort(Panel pPanel)
        {
            _serialPanel = pPanel;
            MapSetSignal();
            _serialMaster = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (_serialMaster < 0 || grantpt(_serialMaster) != 0 || unlockpt(_serialMaster) != 0)
                throw new InvalidOperationException("No pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            PortName = Marshal.PtrToStringAnsi(ptsname(_serialMaster));
            // The panel keeps the slave open too: the master then never reads an end while the
            // code closes and reopens its port, and the line is raw (no echo, no line editing)
            // before the code sets it up itself.
            _serialSlave = open(PortName, O_RDWR | O_NOCTTY);
            byte[] lTermios = new byte[256];
            tcgetattr(_serialSlave, lTermios);
            cfmakeraw(lTermios);
            tcsetattr(_serialSlave, TCSANOW, lTermios);
            _serialThread = new Thread(Run) { IsBackground = true, Name = "Panel serial " + PortName };
            _serialThread.Start();
        }

        /// <summary>
        /// The port name to give to the code (the slave of the pseudo-terminal).
        /// </summary>
        public string PortName { get; private set; }

        private void Run()
        {
            try
            {
                if (_serialPanel.ClassicSerial)
                    PanelUsbDevice.RunSerialSession(_serialPanel, new MasterLink(this), () => _serialStop);
                else
                    _serialPanel.RunQtSession(new MasterLink(this), "serial", () => _serialStop);
            }
            catch (Exception lException)
            {
                _serialPanel.Note("serial stopped: " + lException.Message);
            }
        }

        public void Dispose()
        {
            _serialStop = true;
            _serialThread.Join(2000);
            close(_serialSlave);
            close(_serialMaster);
        }

        private static void MapSetSignal()
        {
            lock (_serialMapLock)
            {
                if (_serialSignalMapped || Type.GetType("Mono.Runtime") == null)
                    return;
                // The library as Mono's own config names it ($mono_libdir, two folders above the
                // class libraries); a map entry names the library for every function of it.
                string lLibrary = System.IO.Path.GetFullPath(System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(typeof(object).Assembly.Location), "..", "..", "libMonoPosixHelper.so"));
                if (!System.IO.File.Exists(lLibrary))
                    lLibrary = "libMonoPosixHelper.so";
                mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", "set_signal", lLibrary, "is_baud_rate_legal");
                _serialSignalMapped = true;
            }
        }

        /// <summary>
        /// Reads and writes the master side without blocking for ever: every wait is a poll with a
        /// timeout, so Dispose stops the panel.
        /// </summary>
        private sealed class MasterLink : PanelLink
        {
            private readonly PanelSerialPort _linkPort;

            public MasterLink(PanelSerialPort pPort)
            {
                _linkPort = pPort;
            }

            public override int Read(byte[] pBuffer, int pOffset, int pCount, int pTimeout)
            {
                if (_linkPort._serialStop)
                    return -1;
                if (!Wait(POLLIN, pTimeout))
                    return 0;
                byte[] lBuffer = pOffset == 0 ? pBuffer : new byte[pCount];
                long lRead = (long)read(_linkPort._serialMaster, lBuffer, (IntPtr)pCount);
                if (lRead < 0)
                {
                    int lError = Marshal.GetLastWin32Error();
                    return lError == EAGAIN || lError == EINTR ? 0 : -1;
                }
                if (pOffset != 0)
                    Array.Copy(lBuffer, 0, pBuffer, pOffset, (int)lRead);
                return (int)lRead;
            }

            public override void Write(byte[] pBuffer)
            {
                int lOffset = 0;
                DateTime lLastProgress = DateTime.Now;
                while (lOffset < pBuffer.Length && !_linkPort._serialStop)
                {
                    byte[] lChunk = new byte[pBuffer.Length - lOffset];
                    Array.Copy(pBuffer, lOffset, lChunk, 0, lChunk.Length);
                    long lWritten = (long)write(_linkPort._serialMaster, lChunk, (IntPtr)lChunk.Length);
                    if (lWritten > 0)
                    {
                        lOffset += (int)lWritten;
                        lLastProgress = DateTime.Now;
                        continue;
                    }
                    int lError = Marshal.GetLastWin32Error();
                    if (lWritten < 0 && lError != EAGAIN && lError != EINTR)
                        throw new System.IO.IOException("serial write failed: errno " + lError);
                    // The code reads no more (its port is closed): the rest is dropped, as a
                    // cable would drop it.
                    if ((DateTime.Now - lLastProgress).TotalMilliseconds > _linkPort._serialPanel.ReadTimeout)
                        return;
                    Wait(POLLOUT, 100);
                }
            }

            private bool Wait(short pEvents, int pTimeout)
            {
                PollFd[] lPoll = { new PollFd { fd = _linkPort._serialMaster, events = pEvents } };
                // poll returns EINTR whenever Mono runs a garbage collection: wait out the rest.
                int lResult; DateTime lEnd = DateTime.Now.AddMilliseconds(pTimeout);
                while ((lResult = poll(lPoll, (UIntPtr)1, pTimeout)) < 0 && Marshal.GetLastWin32Error() == EINTR)
                    pTimeout = Math.Max(0, (int)(lEnd - DateTime.Now).TotalMilliseconds);
                return lResult > 0 && (lPoll[0].revents & pEvents) != 0;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int posix_openpt(int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int grantpt(int fd);

        [DllImport("libc", SetLastError = true)]
        private static extern int unlockpt(int fd);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr ptsname(int fd);

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);

        [DllImport("libc", SetLastError = true)]
        private static extern int tcgetattr(int fd, byte[] termios);

        [DllImport("libc", SetLastError = true)]
        private static extern int tcsetattr(int fd, int action, byte[] termios);

        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);

        [DllImport("__Internal")]
        private static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);
    }
}
