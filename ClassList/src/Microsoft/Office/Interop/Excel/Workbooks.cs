/*
 * Declares an embedded, late-bound COM view of Excel's workbook collection, exposing only Add and
 * Open. Both return a Workbook through an interface pointer. Every argument after Filename is
 * optional, so callers pass only what they need. The LCIDConversion attribute tells the marshaller
 * where to insert the locale argument in the native call.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier, DefaultMember("_Default")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Workbooks : IEnumerable
    {

        /// <summary>
        /// LCIDConversion(1) puts the locale after Template, the only argument.
        /// </summary>
        [LCIDConversion(1), DispId(181)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Template);
        
        /// <summary>
        /// Open has fifteen parameters, Filename through CorruptLoad, so LCIDConversion(15) appends
        /// the locale after all of them.
        /// </summary>
        [LCIDConversion(15), DispId(1923)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReadOnly, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Format, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Password, [Optional, In, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Origin, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Delimiter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Editable, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Notify, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Converter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AddToMru, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local, [Optional, In, MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
    }
}
