// Stands in for the Infragistics WinForms grid, Infragistics.Win.UltraWinGrid (commercial, not served):
// rows, cells, selection and key mappings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        internal UltraGrid Grid;
        internal DataGridViewRow View;
        internal Dictionary<UltraGridColumn, UltraGridCell> CellMap = new Dictionary<UltraGridColumn, UltraGridCell>();
        private bool _hidden;
        private Appearance _cellAppearance;

        internal UltraGridRow(UltraGrid grid)
        {
            Grid = grid;
            Cells = new CellsCollection(this);
        }

        public CellsCollection Cells { get; private set; }

        // Position in the grid's (sorted) rows.
        public int Index
        {
            get { return View == null ? -1 : View.Index; }
        }

        // Position in the bound list.
        public int ListIndex
        {
            get { return Grid.ListRows.IndexOf(this); }
        }

        public bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; Grid.ApplyVisibility(this); }
        }

        public bool Selected
        {
            get { return Grid.Selected.Rows.Contains(this); }
            set { Grid.Selected.Rows.Set(this, value); }
        }

        public Appearance CellAppearance
        {
            get { Grid.Invalidate(); return _cellAppearance ?? (_cellAppearance = new Appearance()); }
            set { _cellAppearance = value; Grid.Invalidate(); }
        }

        internal Appearance CellAppearanceIfSet
        {
            get { return _cellAppearance; }
        }
    }

    public class CellsCollection
    {
        private UltraGridRow _row;

        internal CellsCollection(UltraGridRow row)
        {
            _row = row;
        }

        public UltraGridCell this[string key]
        {
            get { return Get(_row.Grid.DisplayLayout.Bands[0].Columns[key]); }
        }

        public UltraGridCell this[int index]
        {
            get { return Get(_row.Grid.DisplayLayout.Bands[0].Columns[index]); }
        }

        private UltraGridCell Get(UltraGridColumn col)
        {
            if (col == null)
                throw new ArgumentException("No such column");
            UltraGridCell cell;
            if (!_row.CellMap.TryGetValue(col, out cell))
                _row.CellMap[col] = cell = new UltraGridCell(_row, col);
            return cell;
        }
    }

    public class UltraGridCell
    {
        private Appearance _appearance;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }

        public object Value
        {
            get { return Row.Grid.GetValue(Row, Column); }
            set { Row.Grid.SetValue(Row, Column, value); }
        }

        // The editor's text while editing, otherwise the shown text.
        public string Text
        {
            get { return IsInEditMode ? Row.Grid.Editor.Text : Convert.ToString(Value); }
        }

        public bool Selected
        {
            get { return Row.Grid.Selected.Cells.Contains(this); }
            set { Row.Grid.Selected.Cells.Set(this, value); }
        }

        public Appearance Appearance
        {
            get { Row.Grid.Invalidate(); return _appearance ?? (_appearance = new Appearance()); }
            set { _appearance = value; Row.Grid.Invalidate(); }
        }

        internal Appearance AppearanceIfSet
        {
            get { return _appearance; }
        }

        public bool IsInEditMode
        {
            get { return Row.Grid.EditCell == this; }
        }

        public bool CanEnterEditMode
        {
            get { return Row.Grid.CanEdit(this); }
        }

        public EmbeddableEditorBase EditorResolved
        {
            // This is always a plain EmbeddableEditorBase over the grid's one text box, made anew
            // on each read; in Infragistics the resolved editor depends on the column's data type
            // and style.
            get { return new EmbeddableEditorBase(Row.Grid.Editor); }
        }
    }

    public class RowsCollection : IEnumerable
    {
        private UltraGrid _grid;

        internal RowsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _grid.ListRows.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return (UltraGridRow)((DataGridView)_grid).Rows[index].Tag; }
        }

        public UltraGridRow[] All
        {
            get
            {
                UltraGridRow[] all = new UltraGridRow[Count];
                for (int i = 0; i < all.Length; i++)
                    all[i] = this[i];
                return all;
            }
        }

        public UltraGridRow GetRowWithListIndex(int listIndex)
        {
            return _grid.ListRows[listIndex];
        }

        public IEnumerator GetEnumerator()
        {
            return All.GetEnumerator();
        }
    }

    public class Selected
    {
        internal Selected(UltraGrid grid)
        {
            Rows = new SelectedRowsCollection { Grid = grid };
            Cells = new SelectedCellsCollection { Grid = grid };
            Columns = new SelectedColsCollection { Grid = grid };
        }

        public SelectedRowsCollection Rows { get; private set; }
        public SelectedCellsCollection Cells { get; private set; }
        public SelectedColsCollection Columns { get; private set; }
    }

    // A selection list; changes repaint the grid, and enumeration works on a copy.
    public class SelectedCollection<T> : IEnumerable
    {
        internal UltraGrid Grid;
        internal List<T> List = new List<T>();

        public int Count
        {
            get { return List.Count; }
        }

        public T this[int index]
        {
            get { return List[index]; }
        }

        public bool Contains(T item)
        {
            return List.Contains(item);
        }

        public void Clear()
        {
            List.Clear();
            Grid?.Invalidate();
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Set(item, true);
        }

        internal void Set(T item, bool selected)
        {
            if (!selected)
                List.Remove(item);
            else if (!List.Contains(item))
                List.Add(item);
            Grid?.Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToArray().GetEnumerator();
        }
    }

    public class SelectedRowsCollection : SelectedCollection<UltraGridRow> { }
    public class SelectedCellsCollection : SelectedCollection<UltraGridCell> { }
    public class SelectedColsCollection : SelectedCollection<ColumnHeader> { }

    public enum UltraGridAction { EnterEditMode, ExitEditMode, UndoCell, ToggleCellSel }

    [Flags]
    public enum UltraGridState { Cell = 1, InEdit = 2, Row = 4 }

    [Flags]
    public enum SpecialKeys { Shift = 1, Ctrl = 2, Alt = 4 }

    public class GridKeyActionMapping
    {
        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
        {
            KeyCode = keyCode;
            ActionCode = actionCode;
            StateDisallowed = stateDisallowed;
            StateRequired = stateRequired;
            SpecialKeysDisallowed = specialKeysDisallowed;
            SpecialKeysRequired = specialKeysRequired;
        }

        public Keys KeyCode { get; private set; }
        public UltraGridAction ActionCode { get; private set; }
        public UltraGridState StateDisallowed { get; private set; }
        public UltraGridState StateRequired { get; private set; }
        public SpecialKeys SpecialKeysDisallowed { get; private set; }
        public SpecialKeys SpecialKeysRequired { get; private set; }

        internal bool Matches(Keys keyData, UltraGridState state)
        {
            SpecialKeys special = ((keyData & Keys.Shift) != 0 ? SpecialKeys.Shift : 0) | ((keyData & Keys.Control) != 0 ? SpecialKeys.Ctrl : 0) | ((keyData & Keys.Alt) != 0 ? SpecialKeys.Alt : 0);
            return (keyData & Keys.KeyCode) == KeyCode && (state & StateRequired) == StateRequired && (state & StateDisallowed) == 0
                && (special & SpecialKeysRequired) == SpecialKeysRequired && (special & SpecialKeysDisallowed) == 0;
        }
    }

    public class GridKeyActionMappings : IEnumerable
    {
        /// <summary>
        /// The list starts with only these three mappings; Infragistics fills it with many more
        /// defaults, such as arrow keys, Tab and Home.
        /// </summary>
        private List<GridKeyActionMapping> _list = new List<GridKeyActionMapping>
        {
            new GridKeyActionMapping(Keys.Escape, UltraGridAction.UndoCell, 0, UltraGridState.InEdit, 0, 0),
            new GridKeyActionMapping(Keys.Enter, UltraGridAction.ExitEditMode, 0, UltraGridState.InEdit, 0, 0),
            new GridKeyActionMapping(Keys.F2, UltraGridAction.EnterEditMode, UltraGridState.InEdit, UltraGridState.Cell, 0, 0),
        };

        public void Add(GridKeyActionMapping mapping)
        {
            _list.Add(mapping);
        }

        public void Remove(GridKeyActionMapping mapping)
        {
            _list.Remove(mapping);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
