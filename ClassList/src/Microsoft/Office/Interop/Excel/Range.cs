/*
 * Declares an embedded, late-bound COM view of an Excel cell range. It exposes the members needed
 * to read and write cells, style fonts and autofit. Columns, Rows and EntireColumn each return
 * another Range, so calls can be chained, for example EntireColumn then AutoFit. Calls go through
 * IDispatch using the dispatch IDs given here. The TypeIdentifier attribute lets it match the full
 * Excel interop type.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface Range : IEnumerable
    {
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(237)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();

        Range Columns { [DispId(241)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig)] get; }

        int Count { [DispId(118)] [MethodImpl(MethodImplOptions.PreserveSig)] get; }

        /// <summary>
        /// Dispatch ID 0 makes this the default member. Both indexes are optional, so range[r, c]
        /// addresses one cell.
        /// </summary>
        [IndexerName("_Default")]
        object this[[Optional, In, MarshalAs(UnmanagedType.Struct)] object RowIndex, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig)] get; [DispId(0)] [param: Optional, In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig)] set; }

        Range EntireColumn { [DispId(246)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig)] get; }

        Font Font { [DispId(146)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig)] get; }

        Range Rows { [DispId(258)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig)] get; }

        /// <summary>
        /// Value takes an argument, so it is exposed as a get method and a set method that share
        /// dispatch ID 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value([Optional, In, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType);

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
        void set_Value([Optional, In, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object value);
    }
}
