/*
 * Stand-in for the Excel application that AlarmManager.cs starts through COM (`new
 * Interop.Application()`, Workbooks.Add/Open, ActiveSheet, Sheets[1], Worksheet Name, Cells,
 * UsedRange, Range[a, b], Range indexer, Rows/Columns/Count, EntireColumn.AutoFit, Font.Color,
 * get_Value, SaveAs, Close, Quit). Excel can't be had here: these classes implement the interop
 * interfaces (the tree's six and those in Interfaces.cs) over ClosedXML, which reads and writes
 * .xlsx files. A legacy .xls file can't be opened by ClosedXML; Open then throws, as Excel does on
 * a file it can't read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using ClosedXML.Excel;
using Interop = Microsoft.Office.Interop.Excel;

namespace Stubs.Excel
{
    /// <summary>
    /// The application: holds the open workbooks. It shows nothing, so Visible and DisplayAlerts
    /// are only kept.
    /// </summary>
    public class ApplicationClass : Interop.Application
    {
        private readonly WorkbooksClass _applicationWorkbooks;

        public ApplicationClass()
        {
            _applicationWorkbooks = new WorkbooksClass();
        }

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public Interop.Workbooks Workbooks
        {
            get { return _applicationWorkbooks; }
        }

        /// <summary>
        /// Closes every open workbook without saving it.
        /// </summary>
        public void Quit()
        {
            _applicationWorkbooks.CloseAll();
        }
    }

    /// <summary>
    /// The open workbooks of an application.
    /// </summary>
    internal class WorkbooksClass : Interop.Workbooks
    {
        private readonly List<WorkbookClass> _workbooksList = new List<WorkbookClass>();

        /// <summary>
        /// A new workbook with one sheet "Sheet1"; a Template that names a file starts from a copy
        /// of that file instead.
        /// </summary>
        public Interop.Workbook Add(object Template)
        {
            XLWorkbook lWorkbook;
            string lTemplate = Template as string;
            if (lTemplate != null)
            {
                lWorkbook = OpenFile(lTemplate);
            }
            else
            {
                lWorkbook = new XLWorkbook();
                lWorkbook.AddWorksheet("Sheet1");
            }
            return Keep(new WorkbookClass(this, lWorkbook, null));
        }

        /// <summary>
        /// Opens an .xlsx file. Only Filename is used: the other arguments (update links, read
        /// only, format, passwords, delimiter ...) change nothing for a file read into memory,
        /// which is never written back unless SaveAs or Close(true) is called.
        /// </summary>
        public Interop.Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return Keep(new WorkbookClass(this, OpenFile(Filename), Path.GetFullPath(Filename)));
        }

        public IEnumerator GetEnumerator()
        {
            return new List<WorkbookClass>(_workbooksList).GetEnumerator();
        }

        internal void Forget(WorkbookClass pWorkbook)
        {
            _workbooksList.Remove(pWorkbook);
        }

        internal void CloseAll()
        {
            foreach (WorkbookClass lWorkbook in new List<WorkbookClass>(_workbooksList))
                lWorkbook.Close(false, Missing.Value, Missing.Value);
        }

        private WorkbookClass Keep(WorkbookClass pWorkbook)
        {
            _workbooksList.Add(pWorkbook);
            return pWorkbook;
        }

        /// <summary>
        /// Reads the file through a stream that lets others keep it open, as Excel opens a file
        /// that another program holds.
        /// </summary>
        private static XLWorkbook OpenFile(string pFileName)
        {
            using (FileStream lStream = new FileStream(pFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new XLWorkbook(lStream);
        }
    }

    /// <summary>
    /// One workbook, held in memory by ClosedXML.
    /// </summary>
    internal class WorkbookClass : Interop.Workbook
    {
        private readonly WorkbooksClass _workbookOwner;
        private readonly XLWorkbook _workbookBook;
        private string _workbookFileName;

        internal WorkbookClass(WorkbooksClass pOwner, XLWorkbook pBook, string pFileName)
        {
            _workbookOwner = pOwner;
            _workbookBook = pBook;
            _workbookFileName = pFileName;
        }

        /// <summary>
        /// The sheet whose tab is active, else the first one.
        /// </summary>
        public object ActiveSheet
        {
            get
            {
                foreach (IXLWorksheet lSheet in _workbookBook.Worksheets)
                    if (lSheet.TabActive)
                        return new WorksheetClass(lSheet);
                return new WorksheetClass(_workbookBook.Worksheet(1));
            }
        }

        public Interop.Sheets Sheets
        {
            get { return new SheetsClass(_workbookBook); }
        }

        /// <summary>
        /// Writes the workbook to Filename as .xlsx (the only format ClosedXML writes); the other
        /// arguments have no meaning for it.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, Interop.XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string lFileName = Filename as string;
            if (lFileName == null)
                lFileName = _workbookFileName;
            _workbookBook.SaveAs(lFileName);
            _workbookFileName = Path.GetFullPath(lFileName);
        }

        /// <summary>
        /// SaveChanges true saves first, to Filename when given, else to the file it came from.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string lFileName = Filename as string;
                if (lFileName != null)
                    _workbookBook.SaveAs(lFileName);
                else
                    _workbookBook.SaveAs(_workbookFileName);
            }
            _workbookOwner.Forget(this);
            _workbookBook.Dispose();
        }
    }

    /// <summary>
    /// The sheets of a workbook: Sheets[1] is the first one, Sheets["name"] the one of that name.
    /// </summary>
    internal class SheetsClass : Interop.Sheets
    {
        private readonly XLWorkbook _sheetsBook;

        internal SheetsClass(XLWorkbook pBook)
        {
            _sheetsBook = pBook;
        }

        public object this[object Index]
        {
            get
            {
                string lName = Index as string;
                if (lName != null)
                    return new WorksheetClass(_sheetsBook.Worksheet(lName));
                return new WorksheetClass(_sheetsBook.Worksheet(Convert.ToInt32(Index, CultureInfo.InvariantCulture)));
            }
        }

        public IEnumerator GetEnumerator()
        {
            List<object> lSheets = new List<object>();
            foreach (IXLWorksheet lSheet in _sheetsBook.Worksheets)
                lSheets.Add(new WorksheetClass(lSheet));
            return lSheets.GetEnumerator();
        }
    }

    /// <summary>
    /// One sheet.
    /// </summary>
    internal class WorksheetClass : Interop.Worksheet, Interop.WorksheetRange
    {
        private readonly IXLWorksheet _worksheetSheet;

        internal WorksheetClass(IXLWorksheet pSheet)
        {
            _worksheetSheet = pSheet;
        }

        public string Name
        {
            get { return _worksheetSheet.Name; }
            set { _worksheetSheet.Name = value; }
        }

        public Interop.Range Cells
        {
            get { return new RangeClass(_worksheetSheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, RangeClass.View.Cells); }
        }

        public Interop.Range UsedRange
        {
            get
            {
                IXLCell lLast = _worksheetSheet.LastCellUsed();
                if (lLast == null)
                    return new RangeClass(_worksheetSheet, 1, 1, 1, 1, RangeClass.View.Cells);
                IXLRow lLastRow = _worksheetSheet.LastRowUsed();
                IXLColumn lLastColumn = _worksheetSheet.LastColumnUsed();
                return new RangeClass(_worksheetSheet, 1, 1, lLastRow.RowNumber(), lLastColumn.ColumnNumber(), RangeClass.View.Cells);
            }
        }

        public Interop.WorksheetRange Range
        {
            get { return this; }
        }

        /// <summary>
        /// The rectangle that holds both cells; each may be a Range or an address ("B2", "A1:C3").
        /// </summary>
        Interop.Range Interop.WorksheetRange.this[object Cell1, object Cell2]
        {
            get
            {
                RangeClass lFirst = RangeClass.Of(_worksheetSheet, Cell1);
                if (Cell2 == null || Cell2 is Missing)
                    return lFirst;
                RangeClass lSecond = RangeClass.Of(_worksheetSheet, Cell2);
                return new RangeClass(_worksheetSheet,
                    Math.Min(lFirst.Top, lSecond.Top), Math.Min(lFirst.Left, lSecond.Left),
                    Math.Max(lFirst.Bottom, lSecond.Bottom), Math.Max(lFirst.Right, lSecond.Right), RangeClass.View.Cells);
            }
        }
    }

    /// <summary>
    /// A rectangle of cells of one sheet (1-based, bounds included), seen as cells, as rows or as
    /// columns: Count and the indexer count and pick cells, rows or columns accordingly.
    /// </summary>
    internal class RangeClass : Interop.Range
    {
        public enum View
        {
            Cells,
            Rows,
            Columns
        }

        private readonly IXLWorksheet _rangeSheet;
        private readonly View _rangeView;

        internal RangeClass(IXLWorksheet pSheet, int pTop, int pLeft, int pBottom, int pRight, View pView)
        {
            _rangeSheet = pSheet;
            Top = pTop;
            Left = pLeft;
            Bottom = pBottom;
            Right = pRight;
            _rangeView = pView;
        }

        internal int Top { get; private set; }

        internal int Left { get; private set; }

        internal int Bottom { get; private set; }

        internal int Right { get; private set; }

        /// <summary>
        /// A range argument: a Range of this stand-in, or an address string.
        /// </summary>
        internal static RangeClass Of(IXLWorksheet pSheet, object pCell)
        {
            RangeClass lRange = pCell as RangeClass;
            if (lRange != null)
                return lRange;
            IXLRangeAddress lAddress = pSheet.Range(Convert.ToString(pCell, CultureInfo.InvariantCulture)).RangeAddress;
            return new RangeClass(pSheet, lAddress.FirstAddress.RowNumber, lAddress.FirstAddress.ColumnNumber,
                lAddress.LastAddress.RowNumber, lAddress.LastAddress.ColumnNumber, View.Cells);
        }

        private int RowCount
        {
            get { return Bottom - Top + 1; }
        }

        private int ColumnCount
        {
            get { return Right - Left + 1; }
        }

        private bool IsWholeColumns
        {
            get { return Top == 1 && Bottom == XLHelper.MaxRowNumber; }
        }

        private bool IsWholeRows
        {
            get { return Left == 1 && Right == XLHelper.MaxColumnNumber; }
        }

        private IXLRange AsXLRange()
        {
            return _rangeSheet.Range(Top, Left, Bottom, Right);
        }

        /// <summary>
        /// Fits the widths of the columns to their contents (the heights of the rows for a range
        /// of whole rows).
        /// </summary>
        public object AutoFit()
        {
            if (IsWholeRows && !IsWholeColumns)
                _rangeSheet.Rows(Top, Bottom).AdjustToContents();
            else if (IsWholeColumns)
                _rangeSheet.Columns(Left, Right).AdjustToContents();
            else
                _rangeSheet.Columns(Left, Right).AdjustToContents(Top, Bottom);
            return true;
        }

        public Interop.Range Columns
        {
            get { return new RangeClass(_rangeSheet, Top, Left, Bottom, Right, View.Columns); }
        }

        public Interop.Range Rows
        {
            get { return new RangeClass(_rangeSheet, Top, Left, Bottom, Right, View.Rows); }
        }

        public int Count
        {
            get
            {
                if (_rangeView == View.Rows)
                    return RowCount;
                if (_rangeView == View.Columns)
                    return ColumnCount;
                return checked(RowCount * ColumnCount);
            }
        }

        /// <summary>
        /// [row, column] is the cell at that place counted from the top left cell of the range
        /// (both 1-based). With one index: the n-th cell row by row, or the n-th row or column of
        /// a Rows or Columns view. Setting it sets the value of that cell.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).set_Value(Missing.Value, value); }
        }

        private RangeClass At(object pRowIndex, object pColumnIndex)
        {
            int lIndex = Convert.ToInt32(pRowIndex, CultureInfo.InvariantCulture);
            if (pColumnIndex != null && !(pColumnIndex is Missing))
            {
                int lRow = Top + lIndex - 1;
                int lColumn = Left + Convert.ToInt32(pColumnIndex, CultureInfo.InvariantCulture) - 1;
                return new RangeClass(_rangeSheet, lRow, lColumn, lRow, lColumn, View.Cells);
            }
            if (_rangeView == View.Rows)
                return new RangeClass(_rangeSheet, Top + lIndex - 1, Left, Top + lIndex - 1, Right, View.Cells);
            if (_rangeView == View.Columns)
                return new RangeClass(_rangeSheet, Top, Left + lIndex - 1, Bottom, Left + lIndex - 1, View.Cells);
            int lCellRow = Top + (lIndex - 1) / ColumnCount;
            int lCellColumn = Left + (lIndex - 1) % ColumnCount;
            return new RangeClass(_rangeSheet, lCellRow, lCellColumn, lCellRow, lCellColumn, View.Cells);
        }

        public Interop.Range EntireColumn
        {
            get { return new RangeClass(_rangeSheet, 1, Left, XLHelper.MaxRowNumber, Right, View.Cells); }
        }

        public Interop.Font Font
        {
            get { return new FontClass(this); }
        }

        /// <summary>
        /// The style of the whole range: the sheet's own style when the range is the whole sheet.
        /// </summary>
        internal IXLStyle Style
        {
            get
            {
                if (IsWholeRows && IsWholeColumns)
                    return _rangeSheet.Style;
                return AsXLRange().Style;
            }
        }

        /// <summary>
        /// One cell gives its value (null when empty, double for a number, string, bool, DateTime;
        /// a time of day as the fraction of a day, an error as its text). Several cells give an
        /// object[rows, columns] array, 1-based, as Excel does.
        /// </summary>
        public object get_Value(object RangeValueDataType)
        {
            if (RowCount == 1 && ColumnCount == 1)
                return ValueOf(_rangeSheet.Cell(Top, Left).Value);
            object[,] lValues = (object[,])Array.CreateInstance(typeof(object), new int[] { RowCount, ColumnCount }, new int[] { 1, 1 });
            for (int lRow = 1; lRow <= RowCount; lRow++)
                for (int lColumn = 1; lColumn <= ColumnCount; lColumn++)
                    lValues[lRow, lColumn] = ValueOf(_rangeSheet.Cell(Top + lRow - 1, Left + lColumn - 1).Value);
            return lValues;
        }

        /// <summary>
        /// An array fills the cells from the top left one; any other value goes into every cell
        /// of the range (null empties them).
        /// </summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            Array lArray = value as Array;
            if (lArray != null && lArray.Rank == 2)
            {
                int lRowBase = lArray.GetLowerBound(0);
                int lColumnBase = lArray.GetLowerBound(1);
                for (int lRow = 0; lRow < lArray.GetLength(0) && lRow < RowCount; lRow++)
                    for (int lColumn = 0; lColumn < lArray.GetLength(1) && lColumn < ColumnCount; lColumn++)
                        _rangeSheet.Cell(Top + lRow, Left + lColumn).Value = CellValue(lArray.GetValue(lRowBase + lRow, lColumnBase + lColumn));
                return;
            }
            XLCellValue lValue = CellValue(value);
            if (RowCount == 1 && ColumnCount == 1)
                _rangeSheet.Cell(Top, Left).Value = lValue;
            else
                AsXLRange().Value = lValue;
        }

        /// <summary>
        /// The cells one by one, row by row (the rows or columns of a Rows or Columns view).
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            int lCount = Count;
            for (int lIndex = 1; lIndex <= lCount; lIndex++)
                yield return At(lIndex, Missing.Value);
        }

        private static XLCellValue CellValue(object pValue)
        {
            if (pValue == null || pValue is Missing || pValue is DBNull)
                return Blank.Value;
            return XLCellValue.FromObject(pValue, CultureInfo.InvariantCulture);
        }

        private static object ValueOf(XLCellValue pValue)
        {
            switch (pValue.Type)
            {
                case XLDataType.Blank:
                    return null;
                case XLDataType.Boolean:
                    return pValue.GetBoolean();
                case XLDataType.Number:
                    return pValue.GetNumber();
                case XLDataType.DateTime:
                    return pValue.GetDateTime();
                case XLDataType.TimeSpan:
                    return pValue.GetTimeSpan().TotalDays;
                default:
                    return pValue.ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// The font of a range. Color is an OLE colour (0x00BBGGRR) as Excel gives it; it may be set
    /// from a number of that kind or from a System.Drawing.Color.
    /// </summary>
    internal class FontClass : Interop.Font
    {
        private readonly RangeClass _fontRange;

        internal FontClass(RangeClass pRange)
        {
            _fontRange = pRange;
        }

        public object Color
        {
            get
            {
                // A theme colour has no fixed RGB without the theme; the font's default theme
                // colour is the text colour, black.
                XLColor lColor = _fontRange.Style.Font.FontColor;
                if (lColor.ColorType == XLColorType.Theme)
                    return 0d;
                return (double)System.Drawing.ColorTranslator.ToOle(lColor.Color);
            }
            set
            {
                System.Drawing.Color lColor;
                if (value is System.Drawing.Color)
                    lColor = (System.Drawing.Color)value;
                else
                    lColor = System.Drawing.ColorTranslator.FromOle(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                _fontRange.Style.Font.FontColor = XLColor.FromColor(lColor);
            }
        }
    }
}
