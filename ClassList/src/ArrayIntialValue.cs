/*
 * Declares three Cdecl entry points of the native K5DBSrv.dll. FindGroup and FindVarInGroup return
 * uint handles for a group name and a variable name, and GetVarInitValue takes the client,
 * project, group and variable handles with a buffer pointer, so a lookup calls them in that order.
 * The string parameters marshal with the default ANSI character set.
 */
using System;
using System.Runtime.InteropServices;

namespace ClassList
{
    internal class ArrayIntialValue
    {
        public const string K5DBGROUPNAME_GLOBAL = "(Global)";
        public const string K5DBGROUPNAME_RETAIN = "(Retain)";

        [DllImport("K5DBSrv.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "K5DB_FindVarInGroup")]
        public static extern uint FindVarInGroup(uint hClient, uint hProject, uint hGroup, string szVarName);

        [DllImport("K5DBSrv.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "K5DB_GetVarInitValue")]
        public static extern IntPtr GetVarInitValue(uint hClient, uint hProject, uint hGroup, uint hVar, IntPtr ptrValue);

        [DllImport("K5DBSrv.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "K5DB_FindGroup")]
        public static extern uint FindGroup(uint hClient, uint hProject, string szGroupName);
    }
}
