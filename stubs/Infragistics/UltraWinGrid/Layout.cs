// Stands in for the Infragistics WinForms grid, Infragistics.Win.UltraWinGrid (commercial, not served):
// layout, band, column and header settings, enums and event arguments.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowAddNew { Default, No }
    public enum AllowColMoving { Default, WithinBand }
    public enum AllowRowSummaries { Default, False }
    public enum SummaryDisplayAreas { Default, None, Inline }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum SelectType { Default, None, Extended }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    /// <summary>
    /// Only SingleBand exists here; Infragistics also has MultiBand for showing child bands.
    /// </summary>
    public enum ViewStyle { SingleBand }
    public enum ViewStyleBand { Vertical, OutlookGroupBy }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum FixedHeaderIndicator { Default, Button }
    public enum TipStyle { Default, Hide }
    public enum ColumnAutoSizeMode { Default, AllRowsInBand }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum Activation { AllowEdit, ActivateOnly }
    /// <summary>
    /// Only Equals exists here; Infragistics also defines NotEquals, LessThan, Like and other
    /// comparisons.
    /// </summary>
    public enum FilterComparisionOperator { Equals }

    public class UltraGridLayout
    {
        internal UltraGrid Grid;
        internal UltraGridBand Band;
        private Appearance _appearance;
        private AutoFitStyle _autoFit;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Override = new UltraGridOverride();
            GroupByBox = new GroupByBox();
            ColScrollRegions = new List<ColScrollRegion> { new ColScrollRegion() };
            UIElement = new UIElement(grid);
        }

        public Appearance Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
        public UltraGridOverride Override { get; private set; }
        public GroupByBox GroupByBox { get; private set; }
        public List<ColScrollRegion> ColScrollRegions { get; private set; }
        public UIElement UIElement { get; private set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public bool UseFixedHeaders { get; set; }

        // The band laid out before binding by the designer; binding keeps its column settings.
        public BandsSerializer BandsSerializer
        {
            get { return new BandsSerializer(this); }
        }

        public UltraGridBand[] Bands
        {
            // This always holds one band, made on first read as "Band 0" unless BandsSerializer
            // supplied one; Infragistics holds one band per level of hierarchical data.
            get { return new UltraGridBand[] { Band ?? (Band = new UltraGridBand("Band 0", -1)) }; }
        }

        public RowsCollection Rows
        {
            get { return Grid.Rows; }
        }

        public AutoFitStyle AutoFitStyle
        {
            get { return _autoFit; }
            set
            {
                _autoFit = value;
                ApplyAutoFit();
            }
        }

        // Columns share the width left by the fixed (frozen) ones.
        internal void ApplyAutoFit()
        {
            foreach (UltraGridColumn col in Bands[0].Columns)
            {
                if (col.View != null && !col.View.Frozen)
                    col.View.AutoSizeMode = _autoFit == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
            }
        }
    }

    public class BandsSerializer
    {
        private UltraGridLayout _layout;

        internal BandsSerializer(UltraGridLayout layout)
        {
            _layout = layout;
        }

        public void Add(UltraGridBand band)
        {
            _layout.Band = band;
        }
    }

    public class UltraGridOverride
    {
        private Appearance _cell, _row, _rowAlt, _header, _fixedCell, _selectedRow, _activeCell, _activeRow, _cardArea, _groupByRow, _templateAddRow;

        public Appearance CellAppearance { get { return _cell ?? (_cell = new Appearance()); } set { _cell = value; } }
        public Appearance RowAppearance { get { return _row ?? (_row = new Appearance()); } set { _row = value; } }
        public Appearance RowAlternateAppearance { get { return _rowAlt ?? (_rowAlt = new Appearance()); } set { _rowAlt = value; } }
        public Appearance HeaderAppearance { get { return _header ?? (_header = new Appearance()); } set { _header = value; } }
        public Appearance FixedCellAppearance { get { return _fixedCell ?? (_fixedCell = new Appearance()); } set { _fixedCell = value; } }
        public Appearance SelectedRowAppearance { get { return _selectedRow ?? (_selectedRow = new Appearance()); } set { _selectedRow = value; } }
        public Appearance ActiveCellAppearance { get { return _activeCell ?? (_activeCell = new Appearance()); } set { _activeCell = value; } }
        public Appearance ActiveRowAppearance { get { return _activeRow ?? (_activeRow = new Appearance()); } set { _activeRow = value; } }
        public Appearance CardAreaAppearance { get { return _cardArea ?? (_cardArea = new Appearance()); } set { _cardArea = value; } }
        public Appearance GroupByRowAppearance { get { return _groupByRow ?? (_groupByRow = new Appearance()); } set { _groupByRow = value; } }
        public Appearance TemplateAddRowAppearance { get { return _templateAddRow ?? (_templateAddRow = new Appearance()); } set { _templateAddRow = value; } }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public TipStyle TipStyleCell { get; set; }
    }

    public class GroupByBox
    {
        /// <summary>
        /// These three are plain properties that give null until assigned, unlike Infragistics,
        /// which creates an appearance on first read.
        /// </summary>
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class ColScrollRegion
    {
        // One region shows every column; fixed headers keep the split-off columns in view instead.
        public ColScrollRegion Split(int position)
        {
            // This returns the same region and adds nothing, so ColScrollRegions keeps its single
            // entry; Infragistics splits off and returns a new region.
            return this;
        }
    }

    public class UltraGridBand : KeyedSubObjectBase
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection();
            Override = new UltraGridOverride();
            ColumnFilters = new ColumnFiltersCollection(this);
        }

        internal UltraGrid Grid;

        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public ColumnFiltersCollection ColumnFilters { get; private set; }
    }

    public class ColumnsCollection : KeyedSubObjectsCollectionBase<UltraGridColumn>
    {
        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn col in columns)
            {
                Add(col);
            }
        }
    }

    public class UltraGridColumn : KeyedSubObjectBase
    {
        internal UltraGridBand Band;
        internal PropertyDescriptor Property;
        internal DataGridViewColumn View;
        private bool _hidden, _locked;
        private int _width = 100;
        private SortIndicator _sort;
        private Appearance _cellAppearance;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader(this);
        }

        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
        {
            _sort = sortIndicator;
            _hidden = hidden;
        }

        public ColumnHeader Header { get; private set; }
        public Activation CellActivation { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public Appearance CellAppearance
        {
            get { Band?.Grid?.Invalidate(); return _cellAppearance ?? (_cellAppearance = new Appearance()); }
            set { _cellAppearance = value; Band?.Grid?.Invalidate(); }
        }

        public int Index
        {
            get { return Band == null ? -1 : Band.Columns.IndexOf(this); }
        }

        internal Appearance CellAppearanceIfSet
        {
            get { return _cellAppearance; }
        }

        public bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; if (View != null) View.Visible = !value; }
        }

        public bool IsVisibleInLayout
        {
            get { return !_hidden; }
        }

        public int Width
        {
            get { return View != null ? View.Width : _width; }
            set { _width = value; if (View != null) View.Width = value; }
        }

        public bool LockedWidth
        {
            get { return _locked; }
            set { _locked = value; if (View != null) View.Resizable = value ? DataGridViewTriState.False : DataGridViewTriState.True; }
        }

        // Setting Ascending or Descending makes this the grid's sort column.
        public SortIndicator SortIndicator
        {
            get { return _sort; }
            set
            {
                _sort = value;
                if (Band != null && (value == SortIndicator.Ascending || value == SortIndicator.Descending))
                {
                    foreach (UltraGridColumn col in Band.Columns)
                    {
                        if (col != this && col._sort != SortIndicator.Disabled)
                            col._sort = SortIndicator.None;
                    }
                }
                Band?.Grid?.ApplySort(value == SortIndicator.Ascending || value == SortIndicator.Descending);
            }
        }

        public void PerformAutoResize()
        {
            PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
        }

        public void PerformAutoResize(PerformAutoSizeType type)
        {
            if (View != null)
            {
                View.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                Width = CalculateAutoResizeWidth(type, true);
            }
        }

        /// <summary>
        /// The type argument is ignored, so every visible row is measured, while Infragistics with
        /// VisibleRows measures only the rows in view.
        /// </summary>
        public int CalculateAutoResizeWidth(PerformAutoSizeType type, bool includeHeader)
        {
            if (View == null)
                return Width;
            Font font = View.DataGridView.Font;
            int width = includeHeader ? TextRenderer.MeasureText(Header.Caption, font).Width + 16 : 0;
            foreach (DataGridViewRow row in View.DataGridView.Rows)
            {
                if (row.Visible)
                    width = Math.Max(width, TextRenderer.MeasureText(Convert.ToString(row.Cells[View.Index].Value), font).Width + 6);
            }
            return width;
        }
    }

    public class ColumnHeader
    {
        private string _caption;
        private bool _fixed;

        internal ColumnHeader(UltraGridColumn column)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; private set; }
        public int VisiblePosition { get; set; }
        public ColScrollRegion ExclusiveColScrollRegion { get; set; }

        public string Caption
        {
            get { return _caption ?? Column.Key; }
            set { _caption = value; if (Column.View != null) Column.View.HeaderText = Caption; }
        }

        // A fixed column stays in view while the others scroll.
        public bool Fixed
        {
            get { return _fixed; }
            set { _fixed = value; if (Column.View != null) Column.View.Frozen = value; }
        }
    }

    public class ColumnFiltersCollection
    {
        private UltraGridBand _band;
        private Dictionary<string, ColumnFilter> _filters = new Dictionary<string, ColumnFilter>();

        internal ColumnFiltersCollection(UltraGridBand band)
        {
            _band = band;
        }

        public ColumnFilter this[string key]
        {
            get
            {
                ColumnFilter f;
                if (!_filters.TryGetValue(key, out f))
                    _filters[key] = f = new ColumnFilter(_band, key);
                return f;
            }
        }

        internal bool Passes(UltraGridRow row)
        {
            foreach (ColumnFilter f in _filters.Values)
            {
                if (!f.FilterConditions.Passes(row.Cells[f.Key].Value))
                    return false;
            }
            return true;
        }
    }

    public class ColumnFilter
    {
        internal string Key;

        internal ColumnFilter(UltraGridBand band, string key)
        {
            Key = key;
            FilterConditions = new FilterConditionsCollection(band);
        }

        public FilterConditionsCollection FilterConditions { get; private set; }
    }

    // Conditions (Equals) on one column all have to hold for a row to stay shown; text compares without case.
    public class FilterConditionsCollection
    {
        private UltraGridBand _band;
        private List<KeyValuePair<FilterComparisionOperator, object>> _conditions = new List<KeyValuePair<FilterComparisionOperator, object>>();

        internal FilterConditionsCollection(UltraGridBand band)
        {
            _band = band;
        }

        public void Add(FilterComparisionOperator op, object value)
        {
            _conditions.Add(new KeyValuePair<FilterComparisionOperator, object>(op, value));
            _band.Grid?.ApplyVisibility();
        }

        public void Clear()
        {
            _conditions.Clear();
            _band.Grid?.ApplyVisibility();
        }

        internal bool Passes(object value)
        {
            foreach (KeyValuePair<FilterComparisionOperator, object> c in _conditions)
            {
                if (!string.Equals(Convert.ToString(value), Convert.ToString(c.Value), StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return true;
        }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool cancellingEditOperation)
        {
            ForceExit = forceExit;
            CancellingEditOperation = cancellingEditOperation;
        }

        public bool ForceExit { get; private set; }
        public bool CancellingEditOperation { get; private set; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class DoubleClickCellEventArgs : CellEventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }

    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; private set; }
    }

    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        public BeforeSortChangeEventArgs(UltraGridBand band, SortedColumnsCollection sortedColumns)
        {
            Band = band;
            SortedColumns = sortedColumns;
        }

        public UltraGridBand Band { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
    }

    // The columns a header click is about to sort by; a handler may clear it to keep the order.
    public class SortedColumnsCollection : List<UltraGridColumn>
    {
    }
}
