/*
 * Declares an embedded, late-bound COM view of the Excel font. It exposes only Color, read and set
 * as a VARIANT through dispatch ID 99.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [Guid("0002084D-0000-0000-C000-000000000046")]
    public interface Font
    {
        object Color { [DispId(99)] [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig)] get; [DispId(99)] [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.PreserveSig)] set; }
    }
}
