// Stands in for Infragistics.Documents.Excel (commercial, not served): the workbook and its
// sheets, handing the work to NPOI (HSSF, .xls).
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Infragistics.Documents.Excel
{
    public class Workbook
    {
        internal HSSFWorkbook Book;

        public Workbook() : this(new HSSFWorkbook())
        {
        }

        private Workbook(HSSFWorkbook book)
        {
            Book = book;
            Worksheets = new WorksheetCollection(this);
        }

        public WorksheetCollection Worksheets { get; }

        /// <summary>
        /// loadOptions is ignored, and only the .xls (HSSF) format can be read here, while
        /// Infragistics's Load also reads .xlsx workbooks.
        /// </summary>
        public static Workbook Load(string fileName, object loadOptions)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                return new Workbook(new HSSFWorkbook(stream));
            }
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                Book.Write(stream);
            }
        }
    }

    public class WorksheetCollection
    {
        private Workbook _workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            _workbook = workbook;
        }

        public Worksheet Add(string name)
        {
            return new Worksheet(_workbook, _workbook.Book.CreateSheet(name));
        }

        /// <summary>
        /// Each read wraps the sheet in a new Worksheet, so two reads of one name give different
        /// objects, unlike Infragistics, which returns the one Worksheet held in its collection.
        /// </summary>
        public Worksheet this[string name]
        {
            get
            {
                ISheet sheet = _workbook.Book.GetSheet(name);
                if (sheet == null)
                {
                    throw new KeyNotFoundException("No worksheet named " + name);
                }
                return new Worksheet(_workbook, sheet);
            }
        }
    }

    public class Worksheet
    {
        internal Workbook Workbook;
        internal ISheet Sheet;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
            Rows = new WorksheetRowCollection(this);
            Columns = new WorksheetColumnCollection(this);
            MergedCellsRegions = new WorksheetMergedCellsRegionCollection(this);
        }

        public WorksheetRowCollection Rows { get; }

        public WorksheetColumnCollection Columns { get; }

        public WorksheetMergedCellsRegionCollection MergedCellsRegions { get; }

        internal IRow GetRow(int index)
        {
            return Sheet.GetRow(index) ?? Sheet.CreateRow(index);
        }

        internal ICell GetCell(int row, int column)
        {
            IRow r = GetRow(row);
            return r.GetCell(column) ?? r.CreateCell(column);
        }
    }

    public class WorksheetMergedCellsRegionCollection
    {
        private Worksheet _sheet;

        internal WorksheetMergedCellsRegionCollection(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public WorksheetMergedCellsRegion Add(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            _sheet.Sheet.AddMergedRegion(new CellRangeAddress(firstRow, lastRow, firstColumn, lastColumn));
            return new WorksheetMergedCellsRegion(_sheet, firstRow, firstColumn, lastRow, lastColumn);
        }
    }

    public class WorksheetMergedCellsRegion
    {
        private Worksheet _sheet;
        private int _firstRow;
        private int _firstColumn;

        internal WorksheetMergedCellsRegion(Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            _firstRow = firstRow;
            _firstColumn = firstColumn;
            // One style for the whole region, so its fill covers every cell of it.
            CellFormat = new WorksheetCellFormat(sheet.Workbook, null, style =>
            {
                for (int r = firstRow; r <= lastRow; r++)
                {
                    for (int c = firstColumn; c <= lastColumn; c++)
                    {
                        sheet.GetCell(r, c).CellStyle = style;
                    }
                }
            });
        }

        /// <summary>
        /// Write-only in this stub; in Infragistics the region's value can also be read.
        /// </summary>
        public object Value
        {
            set
            {
                new WorksheetCell(_sheet, _firstRow, _firstColumn).Value = value;
            }
        }

        public WorksheetCellFormat CellFormat { get; }
    }
}
