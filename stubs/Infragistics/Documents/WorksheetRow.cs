// Stands in for Infragistics.Documents.Excel (commercial, not served): rows, columns and cells,
// handing the work to NPOI (HSSF, .xls).
using NPOI.SS.UserModel;

namespace Infragistics.Documents.Excel
{
    public class WorksheetRowCollection
    {
        private Worksheet _sheet;

        internal WorksheetRowCollection(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public WorksheetRow this[int index]
        {
            get
            {
                return new WorksheetRow(_sheet, index);
            }
        }
    }

    public class WorksheetRow
    {
        private Worksheet _sheet;
        private int _index;

        internal WorksheetRow(Worksheet sheet, int index)
        {
            _sheet = sheet;
            _index = index;
            Cells = new WorksheetCellCollection(sheet, index);
        }

        public WorksheetCellCollection Cells { get; }

        /// <summary>
        /// Write-only in this stub; in Infragistics Hidden can also be read.
        /// </summary>
        public bool Hidden
        {
            set
            {
                _sheet.GetRow(_index).ZeroHeight = value;
            }
        }

        public WorksheetCellFormat CellFormat
        {
            get
            {
                return new WorksheetCellFormat(_sheet.Workbook, _sheet.Sheet.GetRow(_index)?.RowStyle, style => _sheet.GetRow(_index).RowStyle = style);
            }
        }
    }

    public class WorksheetColumnCollection
    {
        private Worksheet _sheet;

        internal WorksheetColumnCollection(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public WorksheetColumn this[int index]
        {
            get
            {
                return new WorksheetColumn(_sheet, index);
            }
        }
    }

    public class WorksheetColumn
    {
        private Worksheet _sheet;
        private int _index;

        internal WorksheetColumn(Worksheet sheet, int index)
        {
            _sheet = sheet;
            _index = index;
        }

        public WorksheetCellFormat CellFormat
        {
            get
            {
                return new WorksheetCellFormat(_sheet.Workbook, _sheet.Sheet.GetColumnStyle(_index), style => _sheet.Sheet.SetDefaultColumnStyle(_index, style));
            }
        }
    }

    public class WorksheetCellCollection
    {
        private Worksheet _sheet;
        private int _row;

        internal WorksheetCellCollection(Worksheet sheet, int row)
        {
            _sheet = sheet;
            _row = row;
        }

        public WorksheetCell this[int index]
        {
            get
            {
                return new WorksheetCell(_sheet, _row, index);
            }
        }
    }

    public class WorksheetCell
    {
        private Worksheet _sheet;
        private int _row;
        private int _column;

        internal WorksheetCell(Worksheet sheet, int row, int column)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
        }

        // A cell never written (or only formatted) reads back as null.
        public object Value
        {
            // Numbers always come back as double here, and formula or error cells come back as
            // null, while Infragistics gives back the value that was stored, or a formula's
            // result.
            get
            {
                ICell cell = _sheet.Sheet.GetRow(_row)?.GetCell(_column);
                if (cell == null)
                {
                    return null;
                }
                switch (cell.CellType)
                {
                    case CellType.String:
                        return cell.StringCellValue;
                    case CellType.Numeric:
                        return cell.NumericCellValue;
                    case CellType.Boolean:
                        return cell.BooleanCellValue;
                    default:
                        return null;
                }
            }
            set
            {
                ICell cell = _sheet.GetCell(_row, _column);
                if (value == null || value is string)
                {
                    cell.SetCellValue((string)value);
                }
                else
                {
                    cell.SetCellValue(System.Convert.ToDouble(value));
                }
            }
        }

        public WorksheetCellFormat CellFormat
        {
            get
            {
                return new WorksheetCellFormat(_sheet.Workbook, _sheet.Sheet.GetRow(_row)?.GetCell(_column)?.CellStyle, style => _sheet.GetCell(_row, _column).CellStyle = style);
            }
        }
    }
}
