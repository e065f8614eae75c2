/*
 * Declares an embedded, late-bound COM view of an Excel workbook, exposing its active sheet, its
 * sheet collection, Close and SaveAs. The optional VARIANT arguments let callers pass only the
 * values they need. LCIDConversion sets where the locale goes in each native call.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Workbook
    {
        /// <summary>
        /// Returned as a plain IDispatch object, so callers must cast it to the sheet interface
        /// they use.
        /// </summary>
        object ActiveSheet
        {
            [DispId(307)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// LCIDConversion(3) places the locale after SaveChanges, Filename and RouteWorkbook.
        /// </summary>
        [LCIDConversion(3), DispId(277)]
        void Close([Optional, In, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

        Sheets Sheets { [DispId(485)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// SaveAs has twelve parameters, so LCIDConversion(12) appends the locale after them.
        /// AccessMode is the only typed one and defaults to xlNoChange.
        /// </summary>
        [LCIDConversion(12), DispId(1925)]
        void SaveAs([Optional, In, MarshalAs(UnmanagedType.Struct)] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FileFormat, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Password, [Optional, In, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [Optional, In, MarshalAs(UnmanagedType.Struct)] object CreateBackup, [Optional, In, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AddToMru, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local);
    }
}
