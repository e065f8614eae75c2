/* ************************************************************ */
/* *  K5MW_h.h  -  Middleware Library header file             * */
/* ************************************************************ */

using System;
using System.Linq;
using System.Runtime.InteropServices;


namespace K5
{
    /// <summary>
    /// Holds the numeric codes, symbol names and P/Invoke declarations for the native K5MW.dll.
    /// Every member is const or static extern, so the class is used without creating an instance.
    /// Each extern binds to the export named in its EntryPoint the first time it is called. A
    /// missing DLL or export therefore only surfaces at that first call, as DllNotFoundException or
    /// EntryPointNotFoundException.
    /// </summary>
    public class MW 
    {
        /* ************************************************************ */
        /* *                    Standard Constants                    * */
        /* ************************************************************ */

        /*    A K5MWxxx result is normally returned from all functions  */
        /*    this avoids return values being allocated from separate   */
        /*    ranges.                                                   */


        public const int K5MW_OK = 0;
        /// <summary>
        /// The codes from here down to K5MWPSW_NEW run as one unbroken sequence from 0 to 97, so
        /// each number has exactly one meaning across the error, status, button, dialog and
        /// file-transfer groups. A new code keeps that property only if it takes 98 or above.
        /// </summary>
        public const int K5MWERR_INTERNAL = 1;
        public const int K5MWERR_UNKNOWNCLIENT = 2;
        public const int K5MWERR_UNKNOWNPROJECT = 3;
        public const int K5MWERR_UNKNOWNSYMBOL = 4;
        public const int K5MWERR_LOOPIDUSED = 5;
        public const int K5MWERR_UNKNOWNLOOP = 6;
        public const int K5MWERR_NOCOMMOK = 7;

        /* Link status returns */

        public const int K5MWSTAT_CNXOK = 8;       /* Good comms */
        /// <summary>
        /// Link states continue straight on from the errors at 8 to 14. A returned int can
        /// therefore be tested against K5MW_OK, the K5MWERR values and these states without any two
        /// cases colliding.
        /// </summary>
        public const int K5MWSTAT_CNXINVALID = 9;  /* Unusable comms */
        public const int K5MWSTAT_CNXLOGON = 10;    /* conn ok */
        public const int K5MWSTAT_CNXLOGOFF = 11;   /* disc */
        public const int K5MWSTAT_CNXNOAPP = 12;    /* server no app */
        public const int K5MWSTAT_CNXOTHERAPP = 13; /* other app in use */
        public const int K5MWSTAT_CNXCOMMERROR = 14;/* comms error */

        /* App status returns */

        public const int K5MWSTAT_APPRUN = 15;
        /// <summary>
        /// App states take 15 to 19, directly after the link states, so a switch can hold link and
        /// app cases side by side.
        /// </summary>
        public const int K5MWSTAT_APPSTOP = 16;
        public const int K5MWSTAT_APPSFCBREAK = 17;
        public const int K5MWSTAT_APPERROR = 18;
        public const int K5MWSTAT_APPINVALID = 19;

        /* Local program execution states */

        public const int K5MWPRGSTAT_INACTIVE = 20;        /* not running */
        /// <summary>
        /// Program execution states 20 to 22 share the same numbering, so they can appear in the
        /// same switch as the link and app states without clashing cases.
        /// </summary>
        public const int K5MWPRGSTAT_ACTIVE = 21;  /* running */
        public const int K5MWPRGSTAT_FROZEN = 22;  /* stepped/breaked */

        /* Values for buttons */

        public const int M5MWBUT_FORCE = 23;
        /// <summary>
        /// These button values use the prefix M5MWBUT rather than K5MW, so a search for K5MW
        /// constants does not find them, although they still occupy 23 to 38 of the shared
        /// sequence.
        /// </summary>
        public const int M5MWBUT_TRUE = 24;
        public const int M5MWBUT_FALSE = 25;
        public const int M5MWBUT_LOCK = 26;
        public const int M5MWBUT_UNLOCK = 27;
        public const int M5MWBUT_STARTTIMER = 28;
        public const int M5MWBUT_STOPTIMER = 29;
        public const int M5MWBUT_BREAKSTEP = 30;
        public const int M5MWBUT_REMBREAKSTEP = 31;
        public const int M5MWBUT_FORCETRANS = 32;
        public const int M5MWBUT_BREAKTRANS = 33;
        public const int M5MWBUT_REMBREAKTRANS = 34;
        public const int M5MWBUT_STARTPROG = 35;
        public const int M5MWBUT_STOPPROG = 36;
        public const int M5MWBUT_SUSPENDPROG = 37;
        public const int M5MWBUT_RESTARTPROG = 38;

        /// <summary>
        /// Value-conversion errors resume the sequence at 39, after the buttons, rather than
        /// sitting with the other errors at 1 to 7. A check for "is an error" cannot be a simple
        /// range test on 1 to 7.
        /// </summary>
        public const int K5MWERR_BADDINTVALUE = 39; /* bad integer value */
        public const int K5MWERR_BADREALVALUE = 40;  /* bad real value */
        public const int K5MWERR_BADTIMEVALUE = 41;  /* bad time value */
        public const int K5MWERR_BADSTRINGVALUE = 42;        /* bad string value */

        public const int K5MWSTAT_MISSRSC = 43;

        /* Password dialog values */

        public const int K5MWPSW_PASSWORD = 44;
        /// <summary>
        /// Password dialog values take 44 to 47; the remaining two password values come later, at
        /// 96 and 97.
        /// </summary>
        public const int K5MWPSW_REMEMBER = 45;
        public const int K5MWPSW_OK = 46;
        public const int K5MWPSW_CANCEL = 47;

        /* Uploader values */

        public const int K5MWUP_CANTSTORE = 48;
        /// <summary>
        /// Uploader values occupy 48 to 56 of the shared sequence.
        /// </summary>
        public const int K5MWUP_CAPTION = 49;
        public const int K5MWUP_NOCNX = 50;
        public const int K5MWUP_CANTUPLOAD = 51;
        public const int K5MWUP_PROGRESS = 52;
        public const int K5MWUP_ERRORS = 53;
        public const int K5MWUP_CANCEL = 54;
        public const int K5MWUP_CLOSE = 55;
        public const int K5MWUP_COMPLETE = 56;

        /// <summary>
        /// A further three status values at 57 to 59 are separated from the other K5MWSTAT entries.
        /// </summary>
        public const int K5MWSTAT_APP = 57;
        public const int K5MWSTAT_BADVERS = 58;
        public const int K5MWSTAT_APPSTEPPING = 59;

        /// <summary>
        /// File-transfer errors take the block 60 to 84. The FTT5_ entries form a sub-block, 74 to
        /// 83, between FTTIMEOUT and FTABORT.
        /// </summary>
        public const int K5MWERR_FTBUSY = 60;
        public const int K5MWERR_FTOPENREADLOCAL = 61;
        public const int K5MWERR_FTRETCODE = 62;
        public const int K5MWERR_FTFRAME = 63;
        public const int K5MWERR_FTOPENWRITELOCAL = 64;
        public const int K5MWERR_FTWRITELOCAL = 65;
        public const int K5MWERR_FTCRC = 66;
        public const int K5MWERR_FTCONNECTION = 67;
        public const int K5MWERR_FTREGISTERCLASS = 68;
        public const int K5MWERR_FTCREATECALLBACK = 69;
        public const int K5MWERR_FTMWCONNECT = 70;
        public const int K5MWERR_FTMWOPEN = 71;
        public const int K5MWERR_FTMWOBJ = 72;
        public const int K5MWERR_FTTIMEOUT = 73;
        public const int K5MWERR_FTT5_UNKNOWN = 74;
        public const int K5MWERR_FTT5_OPENWRITE = 75;
        public const int K5MWERR_FTT5_WRITE = 76;
        public const int K5MWERR_FTT5_CLOSE = 77;
        public const int K5MWERR_FTT5_OPENREAD = 78;
        public const int K5MWERR_FTT5_READ = 79;
        public const int K5MWERR_FTT5_DELETE = 80;
        public const int K5MWERR_FTT5_OPENDIR = 81;
        public const int K5MWERR_FTT5_CLOSEDIR = 82;
        public const int K5MWERR_FTT5_GETDIR = 83;
        public const int K5MWERR_FTABORT = 84;

        /// <summary>
        /// Three file-transfer values at 85 to 87 sit between the file-transfer errors and the
        /// errors that follow.
        /// </summary>
        public const int K5MWFT_LOAD = 85;
        public const int K5MWFT_FROM = 86;
        public const int K5MWFT_TO = 87;

        /// <summary>
        /// Numbering continues at 88. Busy, breakpoint and lock entries are mixed here with two
        /// dialog values at 94 and 95.
        /// </summary>
        public const int K5MWERR_BADSYNTAX = 88;
        public const int K5MWERR_BUSY = 89;
        public const int K5MWERR_BKPROMPT = 90;
        public const int K5MWERR_BKERROR = 91;
        public const int K5MWERR_LKPROMPT = 92;
        public const int K5MWERR_LKERROR = 93;
        public const int K5MWDLG_LISTLOCK = 94;
        public const int K5MWDLG_UNLOCKALL = 95;

        /* passwords in password dialog */

        public const int K5MWPSW_OLD = 96;
        public const int K5MWPSW_NEW = 97;

        /* ************************************************************ */
        /* *                    Event Definitions                     * */
        /* ************************************************************ */

        /* notification codes for event callback function */


        public const int K5MWEV_CHANGE = 1;
        /// <summary>
        /// Event notification codes restart at 1, so K5MWEV_CHANGE and K5MWERR_INTERNAL share the
        /// value 1. An int is only meaningful once it is known whether it is a result code or an
        /// event code.
        /// </summary>
        public const int K5MWEV_STATUS = 2;
        public const int K5MWEV_TIMING = 3;
        public const int K5MWEV_PROGRESS = 4;
        public const int K5MWEV_OBJREAD = 5;
        public const int K5MWEV_POLL = 6;
        public const int K5MWEV_UPLOAD = 7;
        public const int K5MWEV_EASTATUS = 8;
        public const int K5MWEV_EASUBSCRIBEFAIL = 9;
        public const int K5MWEV_EAEVENT = 10;
        public const int K5MWEV_EASYSEVENT = 11;
        public const int K5MWEV_LOADCOMPLETE = 12;
        public const int K5MWEV_CHANGEOK = 13;

        /* Object types passed to K5MW_OBJREAD event callback.*/

        public const int K5MWOBJ_CLIENT = 1;
        /// <summary>
        /// Object types also restart at 1, so K5MWOBJ_CLIENT has the same value as K5MWEV_CHANGE
        /// and K5MWERR_INTERNAL.
        /// </summary>
        public const int K5MWOBJ_PROJECT = 2;
        public const int K5MWOBJ_UPLOAD = 3;

        /* ************************************************************ */
        /* *                  Symbol Name Definitions                 * */
        /* ************************************************************ */

        /* Client /Middleware Layer Sub/poll strings */

        public const string K5MW_LOCALAPPNAME = "<LocalAppName>";
        /// <summary>
        /// These names are const strings, so the compiler copies their text into every assembly
        /// that uses them. Changing a value here does not reach a caller until that caller is
        /// rebuilt.
        /// </summary>
        public const string K5MW_LOCALAPPVERS = "<LocalAppVers>";
        public const string K5MW_LOCALAPPCODECRC = "<LocalAppCodeCrc>";
        public const string K5MW_LOCALAPPDATACRC = "<LocalAppDataCrc>";
        public const string K5MW_LOCALAPPTIMESTAMP = "<LocalAppTimeStamp>";

        /// <summary>
        /// The target group mirrors the local group name for name: the bracketed text differs only
        /// in the Local/Target prefix.
        /// </summary>
        public const string K5MW_TARGETAPPNAME = "<TargetAppName>";
        public const string K5MW_TARGETAPPVERS = "<TargetAppVers>";
        public const string K5MW_TARGETAPPCODECRC = "<TargetAppCodeCrc>";
        public const string K5MW_TARGETAPPDATACRC = "<TargetAppDataCrc>";
        public const string K5MW_TARGETAPPTIMESTAMP = "<TargetAppTimeStamp>";

        public const string K5MW_TARGETCODESUFFIX = "<TargetCodeSuffix>";

        /// <summary>
        /// Status names use mixed case inside the brackets; the exact spelling and case are part of
        /// each value.
        /// </summary>
        public const string K5MW_CNXSTATUS = "<CnxStatus>";
        public const string K5MW_APPSTATUS = "<AppStatus>";
        public const string K5MW_MAINSTATUS = "<MainStatus>";
        public const string K5MW_APPFLAGS = "<AppFlags>";

        public const string K5MW_CYCLECURRENT = "<CycleCurrent>";
        public const string K5MW_CYCLEALLOWED = "<CycleAllowed>";
        public const string K5MW_CYCLEMAXIMUM = "<CycleMaximum>";
        public const string K5MW_CYCLEOVERFLOW = "<CycleOverflow>";

        public const string K5MW_STEPPINGPOSITION = "<SteppingPosition>";

        public const string K5MW_SYSFLAGSEX = "<SysFlagsEx>";
        public const string K5MW_SYSCAPS1 = "<SysCaps1>";
        public const string K5MW_SYSCAPS2 = "<SysCaps2>";

        /// <summary>
        /// From here the bracketed text is upper case with a SYS prefix, unlike the mixed-case
        /// names above.
        /// </summary>
        public const string K5MW_SYSVERS = "<SYSVERS>";
        public const string K5MW_SYSFB = "<SYSFB>";
        public const string K5MW_SYSFBNX = "<SYSFBNX>";
        public const string K5MW_SYSNAME = "<SYSNAME>";
        public const string K5MW_SYSAUTHOR = "<SYSAUTHOR>";
        public const string K5MW_SYSOXC = "<SYSOXC>";

        /// <summary>
        /// These constant names drop the SYS prefix that their values keep: K5MW_LOCKLST holds
        /// &lt;SYSLOCKLST&gt; and K5MW_HEAPF holds &lt;SYSHEAPFREE&gt;.
        /// </summary>
        public const string K5MW_LOCKLST = "<SYSLOCKLST>";
        public const string K5MW_DBSIZE = "<SYSDBSIZE>";
        public const string K5MW_HEAPF = "<SYSHEAPFREE>";
        public const string K5MW_ELAPSEDS = "<SYSELAPSEDS>";
        public const string K5MW_ELAPSEDMS = "<SYSELAPSEDMS>";

        /// <summary>
        /// These two are typed uint, unlike the int codes above, so comparing them with uint values
        /// involves no signed conversion.
        /// </summary>
        public const uint K5NETBKP_DELETED = 0;
        public const uint K5NETBKP_SIMPLE = 1;

        /// <summary>
        /// Declared as ushort. It widens implicitly to int or uint wherever it is used as a size or
        /// count.
        /// </summary>
        public const ushort K5NETMAX_VALUEBUFF = 257;

        /* ************************************************************ */
        /* * K5MW Function Extensions to Middleware                   * */
        /* ************************************************************ */

        [DllImport("K5MW.dll", EntryPoint = "K5MW_Connect", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint Connect(System.IntPtr hWnd, uint uMsg, uint flags, uint data,
                             string szClient);

        /// <summary>
        /// Connect is the only entry point here that takes no hClient; every other one except
        /// ZipProjectSource takes hClient as its first argument. Disconnect returns void, so it
        /// reports no result code.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_Disconnect", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Disconnect(uint hClient);

        /// <summary>
        /// The three strings are marshalled with the DllImport default CharSet, ANSI, as
        /// null-terminated copies that last only for the duration of the call. id and protocol pass
        /// through as raw 32-bit values.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_OpenProject", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint OpenProject(uint hClient, string szProject, string szDriver, string szSetup,
                                 uint id, uint protocol);

        /// <summary>
        /// Returns void like Disconnect, so a failed close is not reported through a result code.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_CloseProject", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CloseProject(uint hClient, uint hProject);

        /// <summary>
        /// The managed name differs from the export K5MW_IsCommOK. Renaming the C# method leaves
        /// the binding intact, whereas editing the EntryPoint string breaks it at the first call.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_IsCommOK", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint IsCommunicationOK(uint hClient);

        /* Attach a symbol to a client/project. */

        [DllImport("K5MW.dll", EntryPoint = "K5MW_Subscribe", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint Subscribe(uint hClient, uint hProject, uint loop, string syb, string parent);

        /// <summary>
        /// The loop value is the only per-subscription argument here, unlike Subscribe, which also
        /// takes the symbol and parent strings.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_Unsubscribe", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint Unsubscribe(uint hClient, uint hProject, uint loop);

        /* Get the value of a symbol on a client/project */

        [DllImport("K5MW.dll", EntryPoint = "K5MW_GetIDStringValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr GetIDStringValue(uint hClient, uint hProject, uint loop);

        /// <summary>
        /// Returns IntPtr rather than string, so the runtime neither copies nor frees the native
        /// text. Callers convert it themselves, for example with Marshal.PtrToStringAnsi; this
        /// class never releases the pointer.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_GetStringValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr GetStringValue(uint hClient, uint hProject, string syb, string parent);

        /// <summary>
        /// ptr passes through unmarshalled, so the caller allocates and frees whatever it points
        /// to. bValid and bLocked are passed by reference, so C# requires them to be assigned
        /// before the call, and any value stored by the native side is visible afterwards.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_GetBinValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetBinValue(uint hClient, uint hProject,
                               string syb, string parent,
                               System.IntPtr ptr,
                               ref uint bValid, ref uint bLocked);

        /* Execute a command on a client/project pair. */

        [DllImport("K5MW.dll", EntryPoint = "K5MW_Execute", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr Execute(uint hClient, uint hProject, string sCommand);

        /// <summary>
        /// Returns a raw pointer, like the other IntPtr-returning calls, leaving any conversion to
        /// the caller.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_SubscribeToBreakpoints", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr SubscribeToBreakpoints(uint hClient, uint hProject, uint hFirstLoopID);

        /// <summary>
        /// Takes only the client and project arguments and returns a raw pointer that the caller
        /// converts.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_GetSteppingLocation", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr GetSteppingLocation(uint hClient, uint hProject);

        /// <summary>
        /// pdwX and pdwYorLine are ref, so the caller's values go in and whatever the native side
        /// stores comes back through the same variables. The three strings are ANSI copies that
        /// last only for the call.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_SetBreakpoint", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr SetBreakpoint(uint hClient, uint hProject, uint dwStyle,
                                string szProgram, string szSfcLocation, string szSfcActionBlock,
                                ref uint pdwX, ref uint pdwYorLine);

        /* K5MW_GetStatus returns a status message for the project */
        [DllImport("K5MW.dll", EntryPoint = "K5MW_GetStatus", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr GetStatus(uint hClient, uint hProject, ref uint pdwCnxStatus,
                        ref uint pdwAppStatus);

        /// <summary>
        /// The only entry point that takes neither a client nor a project argument. It returns a
        /// uint result directly.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_ZipProjectSource", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ZipProjectSource(string szName, uint dwFlags, string szExtra, string szZipFile);

        /// <summary>
        /// pSetting passes through unmarshalled as a bare pointer; the memory behind it stays with
        /// the caller.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_CreateObject", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint CreateObject(uint hClient, uint hProject, uint dwStyle, uint dwData,
                                System.IntPtr pSetting);

        /// <summary>
        /// Returns void, like DeleteObject, so no result code comes back.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_RefreshObject", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RefreshObject(uint hClient, uint hProject, uint hObject);

        /// <summary>
        /// The marshaller knows nothing about the size of the buffer behind pData, so dwLength is
        /// the only size information the call carries.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_SetObjData", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint SetObjData(uint hClient, uint hProject, uint hObject,
                               uint dwLength, System.IntPtr pData);

        /// <summary>
        /// There is no length parameter, so the buffer behind pData has to be sized by the caller
        /// beforehand, for instance from GetObjDataLength.
        /// </summary>
        [DllImport("K5MW.dll", EntryPoint = "K5MW_GetObjData", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetObjData(uint hClient, uint hProject, uint hObject, System.IntPtr pData);

        [DllImport("K5MW.dll", EntryPoint = "K5MW_GetObjDataLength", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetObjDataLength(uint hClient, uint hProject, uint hObject);

        [DllImport("K5MW.dll", EntryPoint = "K5MW_DeleteObject", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DeleteObject(uint hClient, uint hProject, uint hObject);
 
    }

}
