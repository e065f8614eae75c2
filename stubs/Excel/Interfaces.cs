/*
 * Stand-in for the Excel interop types that AlarmManager.cs calls (alarm export
 * ExportFiletoExcelusingDatatable and import ReadExcel) and that the tree's own six interop files
 * (ClassList/src/Microsoft/Office/Interop/Excel: Font, Range, Sheets, Workbooks, XlPlatform,
 * _Workbook) do not declare: Application, Workbook, Worksheet, XlSaveAsAccessMode and the type of
 * Worksheet.Range. Only the members the tree calls are declared. No Excel is started: the CoClass
 * of Application is ApplicationClass (Stubs.Excel), which does the work with ClosedXML, so
 * `new Excel.Application()` creates it.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel application: `new Application()` creates the ClosedXML-backed ApplicationClass.
    /// </summary>
    [ComImport]
    [Guid("C7D2A8AF-0D95-48BD-B138-13CDDFCCD6AD")]
    [CoClass(typeof(Stubs.Excel.ApplicationClass))]
    public interface Application
    {
        bool Visible { get; set; }

        bool DisplayAlerts { get; set; }

        Workbooks Workbooks { get; }

        void Quit();
    }

    /// <summary>
    /// A workbook; all the members the tree calls are those of _Workbook.
    /// </summary>
    public interface Workbook : _Workbook
    {
    }

    /// <summary>
    /// One sheet of a workbook.
    /// </summary>
    public interface Worksheet
    {
        string Name { get; set; }

        /// <summary>
        /// All cells of the sheet; Cells[row, column] is one cell, both 1-based.
        /// </summary>
        Range Cells { get; }

        /// <summary>
        /// The rectangle from A1 to the last cell that holds a value (A1 alone on an empty sheet).
        /// </summary>
        Range UsedRange { get; }

        /// <summary>
        /// Range[Cell1, Cell2]: the rectangle spanned by two cells (or addresses such as "B2").
        /// </summary>
        WorksheetRange Range { get; }
    }

    /// <summary>
    /// Excel's Worksheet.Range is a property with arguments, which C# cannot declare; this type
    /// carries its two arguments as an indexer so that `sheet.Range[a, b]` reads the same.
    /// </summary>
    public interface WorksheetRange
    {
        Range this[object Cell1, [Optional] object Cell2] { get; }
    }

    /// <summary>
    /// Access mode of SaveAs; the tree passes only xlNoChange (Excel's value 1).
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }
}
