// Stand-in for the Excel program behind Microsoft.Office.Interop.Excel: only the members this
// project calls, handing the work to ClosedXML. Save/SaveAs write a real .xlsx and Open reads one.
using ClosedXML.Excel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange }
    public enum XlListObjectSourceType { xlSrcRange }
    public enum XlYesNoGuess { xlYes, xlNo }
    public enum XlHAlign { xlHAlignCenter }
    public enum XlVAlign { xlVAlignCenter }

    public class Application
    {
        /// <summary>
        /// Setting it changes nothing here, whereas in Excel false stops the screen redrawing until
        /// it is set back.
        /// </summary>
        public bool ScreenUpdating { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Every tracked workbook is disposed without saving, while Excel would ask about unsaved
        /// changes.
        /// </summary>
        public void Quit() => Workbooks.CloseAll();
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable)
        {
            // Only Filename is used. ReadOnly, Password and the other arguments are ignored,
            // unlike in Excel.
            return Track(new XLWorkbook(Filename));
        }

        // As in Excel, a new workbook starts with one sheet named Sheet1.
        public Workbook Add(object Template)
        {
            // Template is ignored, whereas Excel builds the new workbook from the template it
            // names.
            var book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return Track(book);
        }

        private Workbook Track(XLWorkbook book)
        {
            var workbook = new Workbook(book);
            open.Add(workbook);
            return workbook;
        }

        internal void CloseAll()
        {
            open.ForEach(workbook => workbook.Book.Dispose());
            open.Clear();
        }
    }

    public class Workbook
    {
        internal readonly XLWorkbook Book;
        private readonly Dictionary<IXLWorksheet, Worksheet> wrappers = new Dictionary<IXLWorksheet, Worksheet>();

        internal Workbook(XLWorkbook book)
        {
            Book = book;
            Worksheets = new Sheets(this);
            Names = new Names(this);
        }

        public Sheets Worksheets { get; }
        public Sheets Sheets => Worksheets;
        public Names Names { get; }

        public void Save() => Book.Save();

        public void Close(object SaveChanges)
        {
            // Only a SaveChanges of true saves, and any other value discards changes. When
            // SaveChanges is omitted, Excel asks the user instead.
            if (SaveChanges is true)
            {
                Book.Save();
            }
            Book.Dispose();
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // FileFormat and the other arguments are ignored, and ClosedXML always writes .xlsx,
            // unlike Excel, which saves in the format asked for.
            Book.SaveAs((string)Filename);
        }

        // One wrapper per sheet, so two lookups of the same sheet compare equal with ==.
        internal Worksheet Wrap(IXLWorksheet sheet)
        {
            if (!wrappers.TryGetValue(sheet, out var worksheet))
            {
                wrappers[sheet] = worksheet = new Worksheet(this, sheet);
            }
            return worksheet;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook) => this.workbook = workbook;

        public int Count => workbook.Book.Worksheets.Count;

        // 1-based, as in Excel.
        public object this[int Index] => workbook.Wrap(workbook.Book.Worksheet(Index));

        // The new sheet goes right after After, or at the end, and is named SheetN until renamed.
        public object Add(object Before, object After, object Count, object Type)
        {
            var sheets = workbook.Book.Worksheets;
            var number = sheets.Count + 1;
            while (sheets.Contains("Sheet" + number))
            {
                number++;
            }
            // Before, Count and Type are ignored. Without After the sheet goes last, whereas Excel
            // inserts it before the active sheet.
            var position = After is Worksheet after ? after.Sheet.Position + 1 : sheets.Count + 1;
            return workbook.Wrap(sheets.Add("Sheet" + number, position));
        }

        public IEnumerator GetEnumerator() => workbook.Book.Worksheets.Select(workbook.Wrap).ToList().GetEnumerator();
    }

    public interface Name
    {
        string Name { get; }
        Range RefersToRange { get; }
        void Delete();
    }

    public class Names : IEnumerable
    {
        private readonly Workbook workbook;

        internal Names(Workbook workbook) => this.workbook = workbook;

        /// <summary>
        /// Index must be a name. Excel also accepts a number here, which in this stub fails the
        /// string cast.
        /// </summary>
        public Name Item(object Index) => new DefinedName(workbook, workbook.Book.DefinedName((string)Index));

        // Enumerates a copy, so names can be deleted along the way.
        public IEnumerator GetEnumerator() => workbook.Book.DefinedNames.Select(name => new DefinedName(workbook, name)).ToList().GetEnumerator();
    }

    internal class DefinedName : Name
    {
        private readonly Workbook workbook;
        private readonly IXLDefinedName name;

        internal DefinedName(Workbook workbook, IXLDefinedName name)
        {
            this.workbook = workbook;
            this.name = name;
        }

        public string Name => name.Name;

        // Like Excel, a name whose reference is broken throws COMException.
        public Range RefersToRange
        {
            get
            {
                var range = name.Ranges.FirstOrDefault() ?? throw new COMException("The name refers to no range.");
                return new Range(workbook.Wrap(range.Worksheet), range);
            }
        }

        public void Delete() => name.Delete();
    }

    public class Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
            Range = new RangeIndexer(this);
            ListObjects = new ListObjects(this);
        }

        public string Name
        {
            get => Sheet.Name;
            set => Sheet.Name = value;
        }

        public Range Cells => new Range(this, Sheet.AsRange());
        public RangeIndexer Range { get; }
        public ListObjects ListObjects { get; }

        public void Activate() => Sheet.SetTabActive();
    }

    /// <summary>worksheet.Range["B2"] or worksheet.Range["B2:C3"].</summary>
    public class RangeIndexer
    {
        private readonly Worksheet worksheet;

        internal RangeIndexer(Worksheet worksheet) => this.worksheet = worksheet;

        public Range this[string Cell1] => new Range(worksheet, worksheet.Sheet.Range(Cell1));
    }

    /// <summary>range.Resize[rows, cols], anchored at the range's top-left cell.</summary>
    public class ResizeIndexer
    {
        private readonly Range range;

        internal ResizeIndexer(Range range) => this.range = range;

        public Range this[int RowSize, int ColumnSize]
        {
            get
            {
                var first = range.Cells_.RangeAddress.FirstAddress;
                return new Range(range.Worksheet, range.Worksheet.Sheet.Range(first.RowNumber, first.ColumnNumber, first.RowNumber + RowSize - 1, first.ColumnNumber + ColumnSize - 1));
            }
        }
    }

    public class Range
    {
        internal readonly IXLRange Cells_;
        private readonly int? count;

        internal Range(Worksheet worksheet, IXLRange cells, int? count = null)
        {
            Worksheet = worksheet;
            Cells_ = cells;
            this.count = count;
        }

        public Worksheet Worksheet { get; }
        public Range Cells => new Range(Worksheet, Cells_);
        public Range Rows => new Range(Worksheet, Cells_, Cells_.RowCount());
        public Range Columns => new Range(Worksheet, Cells_, Cells_.ColumnCount());
        public int Count => count ?? Cells_.RowCount() * Cells_.ColumnCount();
        public ResizeIndexer Resize => new ResizeIndexer(this);
        public Range EntireColumn => new Range(Worksheet, Worksheet.Sheet.Range(1, Cells_.RangeAddress.FirstAddress.ColumnNumber, XLHelper.MaxRowNumber, Cells_.RangeAddress.LastAddress.ColumnNumber));
        public Font Font => new Font(Cells_.Style.Font);

        // Get returns the workbook name that refers to exactly this range, and throws
        // COMException when there is none, as Excel does. Set defines the name here, moving it if
        // it already exists.
        public object Name
        {
            get
            {
                var address = Address(Cells_);
                var name = Worksheet.Workbook.Book.DefinedNames.FirstOrDefault(n => n.Ranges.Count == 1 && Address(n.Ranges.First()) == address);
                return name is null ? throw new COMException("The range has no name.") : new DefinedName(Worksheet.Workbook, name);
            }
            set
            {
                var names = Worksheet.Workbook.Book.DefinedNames;
                var text = (string)value;
                if (names.Contains(text))
                {
                    names.Delete(text);
                }
                // A single cell is referred to as $C$4, as Excel does, not as $C$4:$C$4.
                var address = Cells_.RangeAddress;
                names.Add(text, address.FirstAddress.Equals(address.LastAddress) ? address.FirstAddress.ToStringFixed(XLReferenceStyle.A1, true) : Address(Cells_));
            }
        }

        // A 2D array fills the range cell by cell. Strings starting with "=" become formulas;
        // null and "" leave the cell empty.
        public object Value2
        {
            set
            {
                // Only a two-dimensional array is accepted, and there is no getter. Excel also
                // fills a range from a single value and can read Value2 back.
                var values = (object[,])value;
                for (var row = 0; row < values.GetLength(0); row++)
                {
                    for (var column = 0; column < values.GetLength(1); column++)
                    {
                        var cell = Cells_.Cell(row + 1, column + 1);
                        var datum = values[row, column];
                        if (datum is string text && text.StartsWith("="))
                        {
                            cell.FormulaA1 = text;
                        }
                        else
                        {
                            cell.Value = datum is "" ? Blank.Value : XLCellValue.FromObject(datum);
                        }
                    }
                }
            }
        }

        public string NumberFormat
        {
            set => Cells_.Style.NumberFormat.Format = value;
        }

        // Centre is the only alignment the project sets.
        public XlHAlign HorizontalAlignment
        {
            set => Cells_.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        }

        public XlVAlign VerticalAlignment
        {
            // The value is ignored and vertical centring is always set, while Excel applies the
            // alignment passed.
            set => Cells_.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        }

        public void Clear() => Cells_.Clear();
        public void ClearContents() => Cells_.Clear(XLClearOptions.Contents);
        public void ClearFormats() => Cells_.Clear(XLClearOptions.AllFormats);
        public void Merge() => Cells_.Merge();

        public void AutoFit()
        {
            var address = Cells_.RangeAddress;
            Worksheet.Sheet.Columns(address.FirstAddress.ColumnNumber, address.LastAddress.ColumnNumber).AdjustToContents();
        }

        private static string Address(IXLRangeBase range) => range.RangeAddress.ToStringFixed(XLReferenceStyle.A1, true);
    }

    public class Font
    {
        private readonly IXLFont font;

        internal Font(IXLFont font) => this.font = font;

        public bool Bold
        {
            set => font.Bold = value;
        }

        // An OLE colour, laid out as 0x00BBGGRR.
        public int Color
        {
            set => font.FontColor = XLColor.FromArgb(value & 0xFF, (value >> 8) & 0xFF, (value >> 16) & 0xFF);
        }
    }

    public class ListObjects
    {
        private readonly Worksheet worksheet;

        internal ListObjects(Worksheet worksheet) => this.worksheet = worksheet;

        // The first row of Source becomes the header row.
        public ListObject Add(XlListObjectSourceType SourceType, object Source, object LinkSource, XlYesNoGuess XlListObjectHasHeaders, object Destination)
        {
            // XlListObjectHasHeaders and Destination are ignored. Excel, given xlNo, inserts a new
            // header row above the data instead.
            return new ListObject(worksheet, ((Range)Source).Cells_.CreateTable());
        }
    }

    public class ListObject
    {
        private readonly Worksheet worksheet;
        private readonly IXLTable table;

        internal ListObject(Worksheet worksheet, IXLTable table)
        {
            this.worksheet = worksheet;
            this.table = table;
        }

        public bool ShowAutoFilter
        {
            set => table.ShowAutoFilter = value;
        }

        public string TableStyle
        {
            set => table.Theme = XLTableTheme.FromName(value);
        }

        public string Name
        {
            set => table.Name = value;
        }

        public Range HeaderRowRange => new Range(worksheet, worksheet.Sheet.Range(table.HeadersRow().RangeAddress));
    }
}
