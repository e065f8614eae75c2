/*
 * Declares P/Invoke entry points in ole32 and user32 for OLE initialization and for creating and
 * moving native windows, plus Win32 style, message and size constants and a POINT struct for
 * interop.
 */
using System;
using System.Runtime.InteropServices;

namespace WinAPI
{
    public class Ole
    {
        /// <summary>
        /// Win32 requires pvReserved to be IntPtr.Zero; the result is an HRESULT returned as int.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int OleInitialize(IntPtr pvReserved);
    }
    public class CWnd
    {
        /// <summary>
        /// Combine these bits with bitwise OR for dwStyle; WS_CHILD needs a non-zero hWndParent.
        /// </summary>
        public const UInt32 WS_CHILD = 0x40000000;
        public const UInt32 WS_VISIBLE = 0x10000000;
        public const UInt32 WS_BORDER = 0x00800000;

        /// <summary>
        /// With CharSet.Ansi and ExactSpelling false, the runtime binds to the ANSI export
        /// CreateWindowExA. A failed call returns IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern IntPtr CreateWindowEx(UInt32 dwExStyle,
                                                  String lpClassName,
                                                  String lpWindowName,
                                                  UInt32 dwStyle,
                                                  Int32 x,
                                                  Int32 y,
                                                  Int32 width,
                                                  Int32 height,
                                                  IntPtr hWndParent,
                                                  IntPtr hMenu,
                                                  IntPtr hInstance,
                                                  IntPtr lpParam);
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error explain a false return.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true )]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
    }
    public class Const
    {
        public const int WM_COMMAND = 0x0111;
        /// <summary>
        /// Application-defined messages are numbered upward from this value.
        /// </summary>
        public const int WM_USER = 0x0400;
        public const int _MAX_PATH = 260;
    }

    public class Types
    {
        /// <summary>
        /// Two 32-bit fields in declaration order, matching the Win32 POINT layout.
        /// </summary>
        public struct POINT
        {
            public Int32 x;
            public Int32 y;
        }
    }
}
