// Stands in for Excel's interop assembly (Microsoft.Office.Interop.Excel): the members the program
// calls, reading and writing real .xlsx files through ClosedXML. Indexers return dynamic, as the
// embedded interop types do. Files are written as .xlsx whatever their name ends in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlExclusive = 3 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool Visible { get; set; }

        // Workbooks still open are dropped unsaved.
        public void Quit()
        {
            foreach (Workbook wb in Workbooks.open.ToArray())
                wb.Close(false);
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> open = new List<Workbook>();

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            using (FileStream fs = File.OpenRead(Filename))
                return Keep(new Workbook(this, new XLWorkbook(fs), Filename));
        }

        // A new workbook has one sheet, "Sheet1".
        public Workbook Add(object Template = null)
        {
            XLWorkbook book = new XLWorkbook();
            book.Worksheets.Add("Sheet1");
            return Keep(new Workbook(this, book, null));
        }

        Workbook Keep(Workbook wb)
        {
            open.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        readonly Workbooks owner;
        readonly XLWorkbook book;
        string path;

        internal Workbook(Workbooks owner, XLWorkbook book, string path)
        {
            this.owner = owner;
            this.book = book;
            this.path = path;
        }

        public Sheets Sheets => new Sheets(book);
        public Sheets Worksheets => Sheets;

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            path = Filename.ToString();
            MemoryStream ms = new MemoryStream();
            book.SaveAs(ms);
            File.WriteAllBytes(path, ms.ToArray());
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool save && save)
                SaveAs(Filename as string ?? path);
            book.Dispose();
            owner.open.Remove(this);
        }
    }

    public class Sheets
    {
        readonly XLWorkbook book;

        internal Sheets(XLWorkbook book) { this.book = book; }

        // Index is 1-based or a sheet name.
        public dynamic this[object Index] => new Worksheet(Index is string name ? book.Worksheet(name) : book.Worksheet(Convert.ToInt32(Index)));
    }

    public class _Worksheet
    {
        readonly IXLWorksheet sheet;

        internal _Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

        public string Name { get => sheet.Name; set => sheet.Name = value; }

        // From the first to the last cell that holds something; A1 on an empty sheet.
        public Range UsedRange => new Range(sheet.RangeUsed() ?? sheet.Range("A1"));
        public Range Cells => new Range(sheet.AsRange());
        public Range Columns => new Range(sheet.AsRange(), true);
        public RangeIndex Range => new RangeIndex(this);

        public Range get_Range(object Cell1, object Cell2 = null) =>
            new Range(Cell2 == null ? sheet.Range(Cell1.ToString()) : sheet.Range(Cell1.ToString(), Cell2.ToString()));
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(IXLWorksheet sheet) : base(sheet) { }
    }

    // Worksheet.Range["A1", "B1"].
    public class RangeIndex
    {
        readonly _Worksheet sheet;

        internal RangeIndex(_Worksheet sheet) { this.sheet = sheet; }

        public Range this[object Cell1, object Cell2 = null] => sheet.get_Range(Cell1, Cell2);
    }

    public class Range
    {
        readonly IXLRangeBase r;
        readonly bool columns;

        internal Range(IXLRangeBase r, bool columns = false)
        {
            this.r = r;
            this.columns = columns;
        }

        IXLWorksheet Ws => r.Worksheet;
        int Row1 => r.RangeAddress.FirstAddress.RowNumber;
        int RowN => r.RangeAddress.LastAddress.RowNumber;
        int Col1 => r.RangeAddress.FirstAddress.ColumnNumber;
        int ColN => r.RangeAddress.LastAddress.ColumnNumber;

        public Range Rows => new Range(r);
        public Range Columns => new Range(r, true);
        public Range Cells => new Range(r);
        public Range EntireRow => new Range(Ws.Range(Row1, 1, RowN, XLHelper.MaxColumnNumber));
        public Range EntireColumn => new Range(Ws.Range(1, Col1, XLHelper.MaxRowNumber, ColN));

        // Rows.Count is the number of rows, Columns.Count the number of columns.
        public int Count => columns ? ColN - Col1 + 1 : RowN - Row1 + 1;

        // Cells[row, column] counted from the range's first cell (and may lie outside it);
        // Columns[n] is the range's n-th column.
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (columns)
                {
                    int c = Col1 + Convert.ToInt32(RowIndex) - 1;
                    return new Range(Ws.Range(Row1, c, RowN, c));
                }
                return new Range(Ws.Cell(Row1 + Convert.ToInt32(RowIndex) - 1, Col1 + Convert.ToInt32(ColumnIndex) - 1).AsRange());
            }
            set { this[RowIndex, ColumnIndex].Value2 = value; }
        }

        // Value2 gives dates as serial numbers; an empty cell gives null.
        public dynamic Value2 { get => Get(true); set => Set(value); }
        public dynamic Value { get => Get(false); set => Set(value); }

        object Get(bool serialDates)
        {
            XLCellValue v = r.FirstCell().Value;
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.Text: return v.GetText();
                case XLDataType.DateTime: return serialDates ? (object)v.GetDateTime().ToOADate() : v.GetDateTime();
                default: return v.ToString();
            }
        }

        // As in Excel, text that reads as a number is stored as a number unless the cell is
        // formatted as text ("@"), and an empty string empties the cell.
        void Set(object value)
        {
            foreach (IXLCell c in r.Cells())
            {
                if (value is string s && s.Length == 0)
                    c.Value = Blank.Value;
                else if (value is string t && c.Style.NumberFormat.Format != "@" && double.TryParse(t, NumberStyles.Float, CultureInfo.CurrentCulture, out double d))
                    c.Value = d;
                else
                    c.Value = XLCellValue.FromObject(value);
            }
        }

        // Whole rows and columns are styled as such, not cell by cell.
        IXLStyle St => r.IsEntireRow() ? Ws.Rows(Row1, RowN).Style : r.IsEntireColumn() ? Ws.Columns(Col1, ColN).Style : r.Style;

        public Font Font => new Font(St.Font);
        public Style Style => new Style(Font);
        public object NumberFormat { get => St.NumberFormat.Format; set => St.NumberFormat.Format = value.ToString(); }

        public object ColumnWidth
        {
            get => Ws.Column(Col1).Width;
            set
            {
                for (int c = Col1; c <= ColN; c++)
                    Ws.Column(c).Width = Convert.ToDouble(value);
            }
        }
    }

    // Range.Style: here the font of the range itself.
    public class Style
    {
        internal Style(Font font) { Font = font; }

        public Font Font { get; }
    }

    public class Font
    {
        readonly IXLFont font;

        internal Font(IXLFont font) { this.font = font; }

        public bool Bold { get => font.Bold; set => font.Bold = value; }
    }
}
