/*
 * Declares static P/Invoke bindings to several native DLLs, all using the cdecl calling
 * convention, so managed code can call them directly as static methods. Every call goes straight
 * to native code with no checks or wrapping, and a missing DLL or entry point surfaces only when
 * the method is first called. Strings are marshalled with the DllImport default character set,
 * which is ANSI, and bool return values use the default four-byte Win32 BOOL marshalling.
 */
using System;
using System.Runtime.InteropServices;


namespace K5
{
    public class Cmp
    {

    /// <summary>
    /// Parameters typed IntPtr are passed as raw native handles or pointers; IntPtr.Zero passes a
    /// null value to the native side.
    /// </summary>
    [DllImport("K5Cmp.dll", EntryPoint = "K5CmpNeedBuild", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool NeedBuild(String szProjectPath, int iCodeType);

    [DllImport("K5Cmp.dll", EntryPoint = "K5CmpCleanProject", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CleanProject(String szProjectPath);

    [DllImport("K5Cmp.dll", EntryPoint = "K5CmpBuildDefault", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool BuildDefault(String szProjectPath, IntPtr hwndOutputListbox);

    [DllImport("K5Cmp.dll", EntryPoint = "K5CmpCheckProgram", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool CheckProgram(String szProjectPath, String szProgramName, int iCodeType, IntPtr hwndOutputListbox, IntPtr file);

    [DllImport("K5XREF.DLL", EntryPoint = "K5XRef_FindUnusedVars", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint FindUnusedVar(string szProjectPath, System.IntPtr hwndOutputListbox, System.IntPtr hGroup, uint hVar, uint Value);

    /// <summary>
    /// FindUsedVar and FindInFiles bind the same native entry point with the same signature, so the
    /// two names are interchangeable.
    /// </summary>
    [DllImport("K5XREF.DLL", EntryPoint = "K5XRef_FindInFiles", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint FindUsedVar(string szProjectPath, string szTagName, System.IntPtr hwndOutputListbox, System.IntPtr fOutputFile, Int32 dwFlags, Int32 dwData);
    
     [DllImport("K5XREF.DLL", EntryPoint = "K5XRef_FindInFiles", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint FindInFiles(string szProjectPath, string szTagName, System.IntPtr hwndOutputListbox, System.IntPtr fOutputFile, Int32 dwFlags, Int32 dwData);

    [DllImport("K5IS.dll", EntryPoint = "K5IS_Misc", CallingConvention = CallingConvention.Cdecl)]
    public static extern UInt32 K5IS_Misc(uint hProject, uint param, String strText);

    [DllImport("K5LicRENU.dll", EntryPoint = "K5RENU", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint K5RENU(string szDestDir);
        

    [DllImport("K5Cmp.dll", EntryPoint = "K5CMP_SLCheck", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool K5CMP_SLCheck(System.IntPtr pt1, string st1);

    [DllImport("K5Cmp.dll", EntryPoint = "K5CmpConvertProgram", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool ConvertProgram(String szProj, String szProg, uint lang, uint option);

    [DllImport("K5DBOpt.dll", EntryPoint = "K5DBOPT_EditEx", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool EditEx(IntPtr hProject, string szpath, uint flags);

    [DllImport("K5DiffView.dll", EntryPoint = "K5DIFFVIEW_Run", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool DIFFVIEW_Run(IntPtr hwndParent, string szProj, string szProj2, uint flags);
    }

    /// <summary>
    /// Bindings to K5GDI.dll for getting and setting drawing style and colours.
    /// </summary>
    public class GDI
    {
        /// <summary>
        /// These are plain int constants, not an enum, so nothing here limits which values the
        /// native calls receive.
        /// </summary>
        public const int GDISTYLE_XP = 0;
        public const int GDISTYLE_VISTA = 1;
        public const int GDI_BACK_LD = 2;

        [DllImport("K5GDI.dll", EntryPoint = "K5GDI_SetStyle", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetStyle(int iStyle);

        [DllImport("K5GDI.dll", EntryPoint = "K5GDI_SetColor", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetColor(uint fnObject, int rgbNewValue, string szFile);

        [DllImport("K5GDI.dll", EntryPoint = "K5GDI_GetColor", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetColor(uint fnObject);

    }

}
