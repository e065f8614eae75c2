/*
 * Part of the Excel stand-in (see ApplicationClass.cs). The tree's six interop files
 * (ClassList/src/Microsoft/Office/Interop/Excel/*.cs, built in this project unchanged) carry
 * [TypeIdentifier], the mark of interop types embedded from Excel's interop assembly. A compiler
 * that meets such a type in a referenced assembly (here: ClassList referencing Stubs) treats it as
 * an embedded copy, hides it and looks for the interop assembly it came from (error CS1748). This
 * attribute of the same name in the files' own namespace is found before the one of
 * System.Runtime.InteropServices that their `using` brings in, so in this build the six are plain
 * interfaces that other assemblies can use.
 */
using System;

namespace Microsoft.Office.Interop.Excel
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum, Inherited = false)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string pScope, string pIdentifier)
        {
        }
    }
}
