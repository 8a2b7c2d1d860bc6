// Stands in for the Infragistics WinForms grid, Infragistics.Win.UltraWinGrid (commercial, not served).
// Built on a DataGridView that shows the bound list (an UltraDataSource, a DataSet/DataTable or a list).
// Selection, activation, edit mode, sorting and filtering are kept by this class, as the grid's callers expect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : DataGridView, ISupportInitialize
    {
        private object _dataSource;
        private string _dataMember = "";
        private IList _list;
        private IBindingList _bindingList;
        private bool _initializing, _exiting, _setting, _keyDown;
        private int _quiet;
        private UltraGridCell _anchor, _dragFrom, _hover;
        private UltraGridRow _rowAnchor;
        internal List<UltraGridRow> ListRows = new List<UltraGridRow>();
        internal UltraGridCell EditCell;
        internal TextBox Editor;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
            KeyActionMappings = new GridKeyActionMappings();
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            ReadOnly = true;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event EventHandler AfterCellActivate;
        public event CancelEventHandler BeforeEnterEditMode;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event BeforeSortChangeEventHandler BeforeSortChange;
        public event BandEventHandler AfterSortChange;
        public event CellEventHandler CellChange;
        public event UIElementEventHandler MouseEnterElement;

        public UltraGridLayout DisplayLayout { get; private set; }
        public new RowsCollection Rows { get; private set; }
        public Selected Selected { get; private set; }
        public GridKeyActionMappings KeyActionMappings { get; private set; }
        /// <summary>
        /// Stored only and never read in this stub; in the library the value decides whether the
        /// grid draws with the operating system's themes.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }

        public new object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Bind(); }
        }

        // For a DataSet, the table shown; an UltraDataSource has one band only.
        public new string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value ?? ""; Bind(); }
        }

        public UltraGridCell ActiveCell
        {
            get
            {
                DataGridViewCell c = CurrentCell;
                if (c == null || c.RowIndex < 0 || c.ColumnIndex < 0)
                    return null;
                return ((UltraGridRow)base.Rows[c.RowIndex].Tag).Cells[c.ColumnIndex];
            }
            set { Activate(value == null ? null : value.Row.View.Cells[value.Column.View.Index]); }
        }

        public UltraGridRow ActiveRow
        {
            get { return ActiveCell?.Row; }
            set
            {
                if (value == null || value.View == null || !value.View.Visible)
                    return;
                DataGridViewColumn col = CurrentCell != null ? base.Columns[CurrentCell.ColumnIndex] : base.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (col != null)
                    Activate(value.View.Cells[col.Index]);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            _initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            Bind();
        }

        public void BeginUpdate()
        {
            // This stub only suspends layout, so the grid still repaints during the update; the
            // library's BeginUpdate stops painting until EndUpdate.
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
            Invalidate();
        }

        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                    return EnterEdit(false);
                case UltraGridAction.ExitEditMode:
                    return ExitEdit(false);
                case UltraGridAction.UndoCell:
                    return ExitEdit(true);
                // In this stub, any action other than entering, leaving or undoing an edit only
                // toggles the active cell's selection. It returns false when no cell is active.
                // The library carries out each named action instead, such as moving to another
                // cell or row.
                default:
                    UltraGridCell cell = ActiveCell;
                    if (cell != null)
                        cell.Selected = !cell.Selected;
                    return cell != null;
            }
        }

        #region Binding

        private UltraGridBand Band
        {
            // Only the first band is ever built here, so a DataSet's related tables give no child
            // rows. The library shows such relations as child bands under each parent row.
            get { return DisplayLayout.Bands[0]; }
        }

        private void Bind()
        {
            if (_initializing)
                return;
            if (_bindingList != null)
                _bindingList.ListChanged -= OnListChanged;
            object source = _dataSource;
            DataSet ds = source as DataSet;
            if (ds != null)
                source = ds.Tables.Contains(_dataMember) ? ds.Tables[_dataMember] : ds.Tables.Contains(Band.Key) ? ds.Tables[Band.Key] : ds.Tables.Count > 0 ? ds.Tables[0] : null;
            _list = source == null ? null : ListBindingHelper.GetList(source) as IList;
            _bindingList = _list as IBindingList;
            if (_bindingList != null)
                _bindingList.ListChanged += OnListChanged;
            RowHeadersVisible = DisplayLayout.Override.RowSelectors != DefaultableBoolean.False;
            Color back = DisplayLayout.Appearance.BackColor;
            if (!back.IsEmpty && back.A == 255)
                BackgroundColor = back;
            BuildColumns();
            if (_list != null)
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
        }

        // Columns follow the list's properties; a column laid out before (by key) keeps its settings.
        private void BuildColumns()
        {
            UltraGridBand band = Band;
            band.Grid = this;
            CloseEditor();
            base.Rows.Clear();
            base.Columns.Clear();
            List<UltraGridColumn> old = new List<UltraGridColumn>(band.Columns);
            foreach (UltraGridColumn col in old)
            {
                if (col.View != null)
                    col.Width = col.View.Width;
            }
            band.Columns.Clear();
            if (_list != null)
            {
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(_list))
                {
                    UltraGridColumn col = old.Find(c => c.Key == pd.Name) ?? new UltraGridColumn(pd.Name);
                    col.Band = band;
                    col.Property = pd;
                    col.View = null;
                    DataGridViewTextBoxColumn view = new DataGridViewTextBoxColumn();
                    view.Name = pd.Name;
                    view.HeaderText = col.Header.Caption;
                    view.SortMode = DataGridViewColumnSortMode.Programmatic;
                    view.Width = col.Width;
                    view.Visible = !col.Hidden;
                    view.Resizable = col.LockedWidth ? DataGridViewTriState.False : DataGridViewTriState.True;
                    band.Columns.Add(col);
                    base.Columns.Add(view);
                    col.View = view;
                }
            }
            int position = 0;
            foreach (UltraGridColumn col in band.Columns.OrderBy(c => c.Header.VisiblePosition).ToList())
                col.View.DisplayIndex = position++;
            foreach (UltraGridColumn col in band.Columns)
                col.View.Frozen = col.Header.Fixed;
            DisplayLayout.ApplyAutoFit();
            ApplySort(false);
            RebuildRows();
        }

        private void RebuildRows()
        {
            int count = _list == null ? 0 : _list.Count;
            if (ListRows.Count > count)
                ListRows.RemoveRange(count, ListRows.Count - count);
            while (ListRows.Count < count)
                ListRows.Add(new UltraGridRow(this));
            Selected.Rows.List.RemoveAll(r => !ListRows.Contains(r));
            Selected.Cells.List.RemoveAll(c => !ListRows.Contains(c.Row));
            RebuildView();
        }

        private void RebuildView()
        {
            UltraGridCell active = ActiveCell;
            CloseEditor();
            _quiet++;
            try
            {
                base.Rows.Clear();
                IEnumerable<UltraGridRow> order = ListRows;
                UltraGridColumn sortColumn = SortColumn();
                if (sortColumn != null)
                {
                    object[] values = ListRows.Select((r, i) => sortColumn.Property.GetValue(_list[i])).ToArray();
                    Comparer<int> byValue = Comparer<int>.Create((a, b) => CompareValues(values[a], values[b]));
                    IEnumerable<int> indexes = Enumerable.Range(0, values.Length);
                    indexes = sortColumn.SortIndicator == SortIndicator.Descending ? indexes.OrderByDescending(i => i, byValue) : indexes.OrderBy(i => i, byValue);
                    order = indexes.Select(i => ListRows[i]).ToList();
                }
                foreach (UltraGridRow row in order)
                    AddView(row, -1);
                if (active != null && active.Row.View != null && active.Row.View.Index >= 0 && active.Row.View.Visible && !active.Column.Hidden)
                    CurrentCell = active.Row.View.Cells[active.Column.View.Index];
            }
            finally
            {
                _quiet--;
            }
        }

        private static int CompareValues(object a, object b)
        {
            bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
            if (noA || noB)
                return noA == noB ? 0 : noA ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        private void AddView(UltraGridRow row, int position)
        {
            if (base.Columns.Count == 0)
                return;
            DataGridViewRow view = new DataGridViewRow();
            view.CreateCells(this);
            view.Tag = row;
            row.View = view;
            FillView(row, view);
            view.Visible = IsShown(row);
            if (position < 0)
                base.Rows.Add(view);
            else
                base.Rows.Insert(position, view);
        }

        private void FillView(UltraGridRow row, DataGridViewRow view)
        {
            object item = _list[ListRows.IndexOf(row)];
            foreach (UltraGridColumn col in Band.Columns)
                view.Cells[col.View.Index].Value = col.Property.GetValue(item);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    UltraGridRow added = new UltraGridRow(this);
                    ListRows.Insert(e.NewIndex, added);
                    if (SortColumn() == null && e.NewIndex == ListRows.Count - 1)
                        AddView(added, -1);
                    else
                        RebuildView();
                    break;
                case ListChangedType.ItemDeleted:
                    UltraGridRow gone = ListRows[e.NewIndex];
                    if (EditCell != null && EditCell.Row == gone)
                        CloseEditor();
                    ListRows.RemoveAt(e.NewIndex);
                    Selected.Rows.List.Remove(gone);
                    Selected.Cells.List.RemoveAll(c => c.Row == gone);
                    if (gone.View != null && gone.View.Index >= 0)
                        base.Rows.Remove(gone.View);
                    break;
                case ListChangedType.ItemChanged:
                    UltraGridRow changed = ListRows[e.NewIndex];
                    if (changed.View != null && changed.View.Index >= 0)
                    {
                        FillView(changed, changed.View);
                        ApplyVisibility(changed);
                    }
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    BuildColumns();
                    break;
                default:
                    RebuildRows();
                    break;
            }
        }

        internal object GetValue(UltraGridRow row, UltraGridColumn column)
        {
            return column.Property.GetValue(_list[ListRows.IndexOf(row)]);
        }

        internal void SetValue(UltraGridRow row, UltraGridColumn column, object value)
        {
            object item = _list[ListRows.IndexOf(row)];
            column.Property.SetValue(item, value == null && item is DataRowView ? DBNull.Value : value);
            (item as IEditableObject)?.EndEdit();
            if (_bindingList == null && row.View != null)
                FillView(row, row.View);
        }

        #endregion

        #region Sorting, filtering and hiding

        private HeaderClickAction HeaderAction()
        {
            HeaderClickAction act = Band.Override.HeaderClickAction;
            return act != HeaderClickAction.Default ? act : DisplayLayout.Override.HeaderClickAction;
        }

        // The column whose indicator orders the rows; external sorting leaves the order to the caller.
        private UltraGridColumn SortColumn()
        {
            HeaderClickAction act = HeaderAction();
            if (act == HeaderClickAction.ExternalSortSingle || act == HeaderClickAction.ExternalSortMulti)
                return null;
            return Band.Columns.Find(c => c.Property != null && (c.SortIndicator == SortIndicator.Ascending || c.SortIndicator == SortIndicator.Descending));
        }

        internal void ApplySort(bool reorder)
        {
            foreach (UltraGridColumn col in Band.Columns)
            {
                if (col.View != null)
                    col.View.HeaderCell.SortGlyphDirection = col.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending : col.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
            }
            if (reorder && SortColumn() != null && _list != null)
                RebuildView();
        }

        private bool IsShown(UltraGridRow row)
        {
            return !row.Hidden && Band.ColumnFilters.Passes(row);
        }

        internal void ApplyVisibility()
        {
            foreach (UltraGridRow row in ListRows)
                ApplyVisibility(row);
        }

        internal void ApplyVisibility(UltraGridRow row)
        {
            if (row.View == null || row.View.Index < 0)
                return;
            bool shown = IsShown(row);
            if (!shown && CurrentCell != null && CurrentCell.RowIndex == row.View.Index)
            {
                CloseEditor();
                _quiet++;
                try { CurrentCell = null; } finally { _quiet--; }
            }
            row.View.Visible = shown;
        }

        #endregion

        #region Edit mode

        private DefaultableBoolean AllowUpdate()
        {
            DefaultableBoolean allow = Band.Override.AllowUpdate;
            return allow != DefaultableBoolean.Default ? allow : DisplayLayout.Override.AllowUpdate;
        }

        private CellClickAction ClickAction(UltraGridColumn column)
        {
            CellClickAction act = column.CellClickAction;
            if (act == CellClickAction.Default)
                act = Band.Override.CellClickAction;
            if (act == CellClickAction.Default)
                act = DisplayLayout.Override.CellClickAction;
            return act == CellClickAction.Default ? CellClickAction.Edit : act;
        }

        internal bool CanEdit(UltraGridCell cell)
        {
            return AllowUpdate() != DefaultableBoolean.False && cell.Column.CellActivation == Activation.AllowEdit && !cell.Column.Property.IsReadOnly;
        }

        // A text box over the active cell; BeforeEnterEditMode may refuse.
        private bool EnterEdit(bool selectAll)
        {
            UltraGridCell cell = ActiveCell;
            if (cell == null || EditCell != null || !cell.CanEnterEditMode)
                return false;
            CancelEventArgs e = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, e);
            if (e.Cancel)
                return false;
            string text = cell.Text;
            // This stub always edits through a plain text box and writes back the typed string as
            // the value. The library picks an editor that fits the column's style and data type,
            // such as a check box or a drop-down.
            Editor = new TextBox();
            Editor.Font = Font;
            Editor.Text = text;
            Editor.Bounds = GetCellDisplayRectangle(cell.Column.View.Index, cell.Row.View.Index, false);
            EditCell = cell;
            Editor.TextChanged += (s, a) => CellChange?.Invoke(this, new CellEventArgs(EditCell));
            Editor.Leave += (s, a) => ExitEdit(false);
            Controls.Add(Editor);
            Editor.Focus();
            if (selectAll)
                Editor.SelectAll();
            else
                Editor.SelectionStart = text.Length;
            return true;
        }

        // BeforeExitEditMode may keep the editor open unless the edit is being cancelled; otherwise a
        // changed text becomes the cell's value.
        private bool ExitEdit(bool cancel)
        {
            if (EditCell == null)
                return true;
            if (_exiting)
                return false;
            BeforeExitEditModeEventArgs e = new BeforeExitEditModeEventArgs(false, cancel);
            _exiting = true;
            try
            {
                BeforeExitEditMode?.Invoke(this, e);
            }
            finally
            {
                _exiting = false;
            }
            if (e.Cancel && !cancel)
                return false;
            UltraGridCell cell = EditCell;
            string text = Editor.Text;
            CloseEditor();
            if (!cancel && text != cell.Text)
                cell.Value = text;
            return true;
        }

        private void CloseEditor()
        {
            TextBox box = Editor;
            EditCell = null;
            Editor = null;
            if (box != null)
            {
                bool focused = box.Focused;
                Controls.Remove(box);
                box.Dispose();
                if (focused)
                    Focus();
            }
        }

        // Keys that move the active cell also move the selection (see OnCurrentCellChanged).
        protected override void OnKeyDown(KeyEventArgs e)
        {
            _keyDown = true;
            try { base.OnKeyDown(e); } finally { _keyDown = false; }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            _keyDown = true;
            try { return base.ProcessDialogKey(keyData); } finally { _keyDown = false; }
        }

        // While a cell is edited, keys (Home and End too) belong to its editor: focus that comes
        // back to the grid, as after a refused exit, goes on to the editor.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor?.Focus();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            ExitEdit(false);
            base.OnScroll(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            UltraGridState state = (ActiveCell != null ? UltraGridState.Cell | UltraGridState.Row : 0) | (EditCell != null ? UltraGridState.InEdit : 0);
            bool handled = false;
            foreach (GridKeyActionMapping mapping in KeyActionMappings)
            {
                if (mapping.Matches(keyData, state))
                {
                    PerformAction(mapping.ActionCode);
                    handled = true;
                }
            }
            return handled || base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Activation, selection and mouse

        private void Activate(DataGridViewCell cell)
        {
            if (EditCell != null && !ExitEdit(false))
                return;
            _setting = true;
            try
            {
                CurrentCell = cell;
            }
            finally
            {
                _setting = false;
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            UltraGridCell cell = ActiveCell;
            if (_quiet > 0 || cell == null)
                return;
            // Moved by the keyboard: Shift extends the selection, otherwise a cell-select cell is selected alone.
            if (_keyDown && !_setting && DisplayLayout.Override.SelectTypeCell != SelectType.None)
            {
                if ((ModifierKeys & Keys.Shift) != 0 && _anchor != null)
                    SelectRange(_anchor, cell);
                else if (ClickAction(cell.Column) == CellClickAction.CellSelect)
                    Pick(Selected.Cells, _anchor = cell, false);
                else
                    _anchor = cell;
            }
            AfterCellActivate?.Invoke(this, EventArgs.Empty);
        }

        // Selects one item; without Ctrl the rest is cleared, with Ctrl the item toggles.
        // Cells, rows and columns are never selected together.
        private void Pick<T>(SelectedCollection<T> target, T item, bool ctrl)
        {
            if (!ctrl || (object)target != Selected.Rows)
                Selected.Rows.List.Clear();
            if (!ctrl || (object)target != Selected.Cells)
                Selected.Cells.List.Clear();
            if (!ctrl || (object)target != Selected.Columns)
                Selected.Columns.List.Clear();
            target.Set(item, !target.Contains(item));
        }

        private void SelectRange(UltraGridCell from, UltraGridCell to)
        {
            Pick(Selected.Cells, from, false);
            int r0 = Math.Min(from.Row.Index, to.Row.Index), r1 = Math.Max(from.Row.Index, to.Row.Index);
            int c0 = Math.Min(from.Column.View.DisplayIndex, to.Column.View.DisplayIndex), c1 = Math.Max(from.Column.View.DisplayIndex, to.Column.View.DisplayIndex);
            for (int r = r0; r <= r1; r++)
            {
                UltraGridRow row = Rows[r];
                foreach (UltraGridColumn col in Band.Columns)
                {
                    if (row.View.Visible && !col.Hidden && col.View.DisplayIndex >= c0 && col.View.DisplayIndex <= c1)
                        Selected.Cells.Set(row.Cells[col.Index], true);
                }
            }
        }

        private void SelectRow(UltraGridRow row, bool ctrl, bool shift)
        {
            if (DisplayLayout.Override.SelectTypeRow == SelectType.None)
                return;
            if (shift && _rowAnchor != null && _rowAnchor.View.Index >= 0)
            {
                Pick(Selected.Rows, _rowAnchor, false);
                for (int r = Math.Min(row.Index, _rowAnchor.Index); r <= Math.Max(row.Index, _rowAnchor.Index); r++)
                {
                    if (Rows[r].View.Visible)
                        Selected.Rows.Set(Rows[r], true);
                }
            }
            else
            {
                Pick(Selected.Rows, _rowAnchor = row, ctrl);
            }
        }

        private UltraGridCell CellAt(int row, int column)
        {
            return Rows[row].Cells[column];
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (EditCell != null && !ExitEdit(false))
                return;
            HitTestInfo hit = HitTest(e.X, e.Y);
            base.OnMouseDown(e);
            if (hit.Type == DataGridViewHitTestType.Cell)
                ActiveCell = CellAt(hit.RowIndex, hit.ColumnIndex);
            else if (hit.Type == DataGridViewHitTestType.RowHeader)
                ActiveRow = Rows[hit.RowIndex];
            _dragFrom = null;
            if (e.Button != MouseButtons.Left)
                return;
            bool ctrl = (ModifierKeys & Keys.Control) != 0, shift = (ModifierKeys & Keys.Shift) != 0;
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                UltraGridCell cell = CellAt(hit.RowIndex, hit.ColumnIndex);
                CellClickAction act = ClickAction(cell.Column);
                if (act == CellClickAction.RowSelect)
                {
                    SelectRow(cell.Row, ctrl, shift);
                }
                else if (ctrl || shift || act == CellClickAction.CellSelect)
                {
                    if (DisplayLayout.Override.SelectTypeCell == SelectType.None)
                        return;
                    if (shift && _anchor != null)
                        SelectRange(_anchor, cell);
                    else
                        Pick(Selected.Cells, _anchor = cell, ctrl);
                    _dragFrom = _anchor;
                }
                else
                {
                    _anchor = _dragFrom = cell;
                    Selected.Rows.Clear();
                    Selected.Cells.Clear();
                    Selected.Columns.Clear();
                    EnterEdit(act == CellClickAction.EditAndSelectText);
                }
            }
            else if (hit.Type == DataGridViewHitTestType.RowHeader)
            {
                SelectRow(Rows[hit.RowIndex], ctrl, shift);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragFrom = null;
            base.OnMouseUp(e);
        }

        // Dragging selects the cells between; entering a cell raises MouseEnterElement.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            UltraGridCell cell = hit.Type == DataGridViewHitTestType.Cell ? CellAt(hit.RowIndex, hit.ColumnIndex) : null;
            if (cell == _hover)
                return;
            _hover = cell;
            if (cell == null)
                return;
            if (_dragFrom != null && e.Button == MouseButtons.Left && DisplayLayout.Override.SelectTypeCell != SelectType.None && ExitEdit(false))
                SelectRange(_dragFrom, cell);
            MouseEnterElement?.Invoke(this, new UIElementEventArgs(CellElement(cell)));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = null;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell)
                DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(CellAt(hit.RowIndex, hit.ColumnIndex)));
        }

        // A header click selects the column or, unless its sorting is disabled, raises the sort events.
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0)
                return;
            UltraGridColumn col = Band.Columns[e.ColumnIndex];
            if (HeaderAction() == HeaderClickAction.Select)
            {
                if (DisplayLayout.Override.SelectTypeCol != SelectType.None)
                    Pick(Selected.Columns, col.Header, (ModifierKeys & Keys.Control) != 0);
                return;
            }
            if (col.SortIndicator == SortIndicator.Disabled)
                return;
            BeforeSortChangeEventArgs args = new BeforeSortChangeEventArgs(Band, new SortedColumnsCollection { col });
            BeforeSortChange?.Invoke(this, args);
            if (args.Cancel)
                return;
            if (args.SortedColumns.Contains(col))
                col.SortIndicator = col.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            AfterSortChange?.Invoke(this, new BandEventArgs(Band));
        }

        internal CellUIElement CellElement(UltraGridCell cell)
        {
            return new CellUIElement(this, cell, GetCellDisplayRectangle(cell.Column.View.Index, cell.Row.View.Index, false));
        }

        internal CellUIElement CellElementAt(Point point)
        {
            HitTestInfo hit = HitTest(point.X, point.Y);
            return hit.Type == DataGridViewHitTestType.Cell ? CellElement(CellAt(hit.RowIndex, hit.ColumnIndex)) : null;
        }

        internal RowScrollbarUIElement RowScrollbar()
        {
            return VerticalScrollBar.Visible ? new RowScrollbarUIElement(this, VerticalScrollBar.Bounds) : null;
        }

        #endregion

        // Colours: selection first, then the cell's, row's and column's own appearance, then the layout's.
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            UltraGridRow row = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : base.Rows[e.RowIndex].Tag as UltraGridRow;
            if (row == null)
                return;
            UltraGridColumn col = Band.Columns[e.ColumnIndex];
            UltraGridCell cell;
            row.CellMap.TryGetValue(col, out cell);
            UltraGridOverride o = DisplayLayout.Override;
            bool selected = Selected.Rows.Contains(row) || Selected.Cells.Contains(cell) || Selected.Columns.Contains(col.Header);
            Appearance[] chain = selected ? new[] { o.SelectedRowAppearance } : new[] { cell?.AppearanceIfSet, row.CellAppearanceIfSet, col.CellAppearanceIfSet,
                DisplayLayout.UseFixedHeaders && col.Header.Fixed ? o.FixedCellAppearance : null, o.CellAppearance, e.RowIndex % 2 == 1 ? o.RowAlternateAppearance : null, o.RowAppearance };
            // In this stub, only the back and fore colours of the appearances are used. The
            // library also applies their fonts, images and alignment.
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = First(chain, a => a.BackColor, selected ? SystemColors.Highlight : SystemColors.Window);
            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = First(chain, a => a.ForeColor, selected ? SystemColors.HighlightText : SystemColors.WindowText);
        }

        private static Color First(Appearance[] chain, Func<Appearance, Color> color, Color fallback)
        {
            foreach (Appearance a in chain)
            {
                if (a != null && !color(a).IsEmpty)
                    return color(a);
            }
            return fallback;
        }
    }
}
