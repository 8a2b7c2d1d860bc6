// Stands in for Infragistics.Documents.Excel (commercial, not served): cell formats, handing the
// work to NPOI (HSSF, .xls) cell styles.
using System;
using System.Drawing;
using NPOI.SS.UserModel;

namespace Infragistics.Documents.Excel
{
    public enum HorizontalCellAlignment
    {
        Center = (int)HorizontalAlignment.Center
    }

    public enum FillPatternStyle
    {
        Solid = (int)FillPattern.SolidForeground
    }

    public enum CellBorderLineStyle
    {
        Thin = (int)BorderStyle.Thin
    }

    // The format of a cell, row, column or merged region: on the first change, a new NPOI style
    // copied from the owner's present one (if any), handed to the owner after every change.
    public class WorksheetCellFormat
    {
        private Workbook _workbook;
        private ICellStyle _current;
        private Action<ICellStyle> _apply;
        private ICellStyle _style;

        internal WorksheetCellFormat(Workbook workbook, ICellStyle current, Action<ICellStyle> apply)
        {
            _workbook = workbook;
            _current = current;
            _apply = apply;
        }

        private ICellStyle Style
        {
            get
            {
                if (_style == null)
                {
                    _style = _workbook.Book.CreateCellStyle();
                    if (_current != null)
                    {
                        _style.CloneStyleFrom(_current);
                    }
                }
                return _style;
            }
        }

        public HorizontalCellAlignment Alignment
        {
            set { Style.Alignment = (HorizontalAlignment)value; _apply(_style); }
        }

        public FillPatternStyle FillPattern
        {
            set { Style.FillPattern = (NPOI.SS.UserModel.FillPattern)value; _apply(_style); }
        }

        /// <summary>
        /// .xls holds a palette of 56 colours: the exact one if there, else the nearest.
        /// </summary>
        public Color FillPatternForegroundColor
        {
            set
            {
                var palette = _workbook.Book.GetCustomPalette();
                var color = palette.FindColor(value.R, value.G, value.B) ?? palette.FindSimilarColor(value.R, value.G, value.B);
                Style.FillForegroundColor = color.Indexed;
                _apply(_style);
            }
        }

        public CellBorderLineStyle BottomBorderStyle
        {
            set { Style.BorderBottom = (BorderStyle)value; _apply(_style); }
        }

        public CellBorderLineStyle RightBorderStyle
        {
            set { Style.BorderRight = (BorderStyle)value; _apply(_style); }
        }
    }
}
