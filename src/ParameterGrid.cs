/*
 * Shows parameters as rows of a grid, each with four editable "Index 1" to "Index 4" value cells.
 * InitializeGrid creates 142 rows, so a row's position in the data source equals a parameter
 * number, hides them all, then shows and labels only the rows for parameters in the given list.
 * Clicking the Parameter header switches the sort between the hidden Name and Number columns and
 * relabels that column. BeforeSortChange and AfterSortChange share a flag to do this. Cells marked
 * by WriteCell turn khaki and are kept in a list until SetData, WriteCellRemove or WriteReset
 * clears them. InitializeGrid must run before Select, SetData or ClearData, because they index
 * rows it creates.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

namespace MRC
{
    public class ParameterGrid : UltraGrid
    {
        /// <summary>
        /// Backing rows; row n holds parameter number n.
        /// </summary>
        private UltraDataSource ds = new UltraDataSource();
        /// <summary>
        /// Pending-write cells in the order they were marked. ArrayList.Add does not reject
        /// duplicates.
        /// </summary>
        private ArrayList _writes = new ArrayList();
        /// <summary>
        /// Set by BeforeSortChange when the Parameter header was clicked, and read by
        /// AfterSortChange in the same sort.
        /// </summary>
        private bool bSortColumn1=false;
        /// <summary>
        /// Parameter column mode: None means number order with "n - Name" labels, and Ascending
        /// means name order with "Name (n)" labels.
        /// </summary>
        private SortIndicator siColumn1;

        public ParameterGrid()
        {
            
        }

        /// <summary>
        /// Parameter numbers must lie in 0 to 141, since each one indexes a preallocated row.
        /// </summary>
        public void InitializeGrid(ParameterList param_list)
        {
            _ParamList = param_list;
            ds.Band.Columns.Add("Parameter");
            ds.Band.Columns.Add("Number");
            ds.Band.Columns.Add("Name");
            ds.Band.Columns.Add("Category");
            ds.Band.Columns.Add("DeviceType");
            ds.Band.Columns.Add("Index 1");
            ds.Band.Columns.Add("Index 2");
            ds.Band.Columns.Add("Index 3");
            ds.Band.Columns.Add("Index 4");
            // Typed as Int32 so the number sort is numeric: 10 follows 9, rather than following 1
            // as text would.
            ds.Band.Columns["Number"].DataType = typeof(System.Int32);

            this.DataSource = ds;
            
            // These hidden columns hold the sort keys and category data behind the visible label.
            this.DisplayLayout.Bands[0].Columns["Number"].Hidden = true;
            this.DisplayLayout.Bands[0].Columns["Name"].Hidden = true;
            this.DisplayLayout.Bands[0].Columns["Category"].Hidden = true;
            this.DisplayLayout.Bands[0].Columns["DeviceType"].Hidden = true;

            this.DisplayLayout.Bands[0].Columns["Index 1"].CellClickAction = CellClickAction.Edit;
            this.DisplayLayout.Bands[0].Columns["Index 2"].CellClickAction = CellClickAction.Edit;
            this.DisplayLayout.Bands[0].Columns["Index 3"].CellClickAction = CellClickAction.Edit;
            this.DisplayLayout.Bands[0].Columns["Index 4"].CellClickAction = CellClickAction.Edit;

            this.DisplayLayout.UseFixedHeaders = true;
            this.DisplayLayout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            this.DisplayLayout.Override.FixedCellAppearance.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ActiveBorder);

            // The Parameter column is fixed, styled like a header and only selectable, so it acts
            // as a row label while the index columns scroll.
            UltraGridColumn ugc = this.DisplayLayout.Bands[0].Columns["Parameter"];
            ugc.CellClickAction = CellClickAction.CellSelect;
            ugc.CellAppearance = this.DisplayLayout.Override.HeaderAppearance;
            ugc.Header.Fixed = true;
            this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ugc.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;

            // Rows are created up front and hidden so a parameter's number can address its row
            // directly, even with gaps in the numbering.
            for (int i=0; i<142; i++)
            {
                ds.Rows.Add();
                this.DisplayLayout.Rows[i].Hidden = true;
            }
            
            UltraDataRow row;

            foreach (ParameterInfo param in param_list)
            {
                // For example, parameter 7 named "Gain" fills row 7, is labelled "7 - Gain" and is
                // unhidden. A number outside 0 to 141 fails at this indexer.
                row = ds.Rows[param.Number];
                row.SetCellValue("Parameter", param.Number.ToString() + " - " + param.Name);
                row.SetCellValue("Number", param.Number);
                row.SetCellValue("Name", param.Name);
                row.SetCellValue("Category", param.Configuration.ToString());
                row.SetCellValue("DeviceType", param.DeviceType.ToString());
                this.DisplayLayout.Rows[param.Number].Hidden = false;
            }

            // Rows start out sorted by the hidden Number column, matching siColumn1's None mode.
            this.DisplayLayout.Bands[0].Columns["Number"].SortIndicator = SortIndicator.Ascending;
            ugc.PerformAutoResize(PerformAutoSizeType.VisibleRows);

            this.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.DisplayLayout.MaxColScrollRegions = 1;

            this.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.ToggleCellSel, 0, UltraGridState.InEdit, 0, 0));
            
            // The mappings are copied to a list first because removing from the collection while
            // enumerating it would break the foreach. Every existing Escape mapping is logged and
            // dropped, so only the mapping added below handles Escape.
            foreach (GridKeyActionMapping mapping in this.KeyActionMappings.Cast<GridKeyActionMapping>().ToList())
            {
                if (mapping.KeyCode == Keys.Escape)
                {
                    Console.WriteLine(mapping.ActionCode.ToString() + ":" + mapping.StateRequired.ToString());
                    this.KeyActionMappings.Remove(mapping);
                }
            }

            this.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Escape, UltraGridAction.ExitEditMode, 0, UltraGridState.InEdit, 0, 0));

            this.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            this.DisplayLayout.Override.SelectTypeCol = SelectType.None;

            // Index values can't be sorted; only Parameter and the hidden columns drive ordering.
            this.DisplayLayout.Bands[0].Columns["Index 1"].SortIndicator = SortIndicator.Disabled;
            this.DisplayLayout.Bands[0].Columns["Index 2"].SortIndicator = SortIndicator.Disabled;
            this.DisplayLayout.Bands[0].Columns["Index 3"].SortIndicator = SortIndicator.Disabled;
            this.DisplayLayout.Bands[0].Columns["Index 4"].SortIndicator = SortIndicator.Disabled;
            this.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            this.BeforeSortChange += new BeforeSortChangeEventHandler(ParameterGrid_BeforeSortChange);
            this.AfterSortChange += new BandEventHandler(ParameterGrid_AfterSortChange);
            this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
        }

        /// <summary>
        /// A sort request on the Parameter header is discarded, so the label text is never sorted
        /// as a string. The flag hands the work to AfterSortChange, which sorts a hidden column
        /// instead.
        /// </summary>
        private void ParameterGrid_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            bSortColumn1 = false;
            if (e.SortedColumns[0].Header.Caption == "Parameter")
            {
                e.SortedColumns.Clear();
                bSortColumn1 = true;
            }
        }

        private void ParameterGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            if (bSortColumn1)
            {
                // Each Parameter header click alternates modes. From None it sorts by Name and
                // relabels parameter 7 "Gain" as "Gain (7)". From Ascending it sorts by Number and
                // restores "7 - Gain". The loops relabel all 142 rows; unused rows get empty-name
                // labels but stay hidden.
                switch (siColumn1)
                {
                    case SortIndicator.None:
                        this.DisplayLayout.Bands[0].Columns["Name"].SortIndicator = SortIndicator.Ascending;
                        // BeginUpdate/EndUpdate hold painting while every row's label is
                        // rewritten.
                        this.BeginUpdate();
                        for (int i = 0; i < ds.Rows.Count; i++)
                        {
                            ds.Rows[i].SetCellValue("Parameter", Convert.ToString(ds.Rows[i].GetCellValue("Name")) + " (" + Convert.ToString(ds.Rows[i].GetCellValue("Number")) + ")");
                        }
                        this.EndUpdate();
                        siColumn1 = SortIndicator.Ascending;
                        break;
                    case SortIndicator.Ascending:
                        this.DisplayLayout.Bands[0].Columns["Number"].SortIndicator = SortIndicator.Ascending;
                        this.BeginUpdate();
                        for (int i = 0; i < ds.Rows.Count; i++)
                        {
                            ds.Rows[i].SetCellValue("Parameter", Convert.ToString(ds.Rows[i].GetCellValue("Number")) + " - " + Convert.ToString(ds.Rows[i].GetCellValue("Name")));
                        }
                        this.EndUpdate();
                        siColumn1 = SortIndicator.None;
                        break;
                    default:
                        siColumn1 = SortIndicator.None;
                        break;
                }
            }
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
        private ParameterList _ParamList;
        /// <summary>
        /// Replacing the list changes what Select scans but does not rebuild the rows.
        /// </summary>
        public ParameterList ParameterInfoList
        {
            get
            {
                return _ParamList;
            }
            set
            {
                _ParamList = value;
            }
        }

        /// <summary>
        /// Counts selected cells only; rows selected by Select are not included.
        /// </summary>
        public int SelectionCount
        {
            get
            {
                return this.Selected.Cells.Count;
            }
        }

        private void clearSelection()
        {
            this.Selected.Cells.Clear();
            this.Selected.Rows.Clear();
            this.Selected.Columns.Clear();
        }

        /// <summary>
        /// Type is compared lower-cased against "all", "configuration", "manufacturing" and "conf
        /// w/o mfg". Any other value leaves nothing selected, because the selection is cleared
        /// first.
        /// </summary>
        public void Select(string Type)
        {
            clearSelection();
            
            this.BeginUpdate();

            if (Type.ToLower() == "all")
            {
                this.Selected.Rows.AddRange((UltraGridRow[])this.Rows.All);
            }
            else if (Type.ToLower() == "configuration")
            {
                if (_ParamList != null)
                {
                    foreach (ParameterInfo param in _ParamList)
                    {
                        if (param.Configuration)
                        {
                            // GetRowWithListIndex looks the row up by data-source position, which
                            // is the parameter number, so this works under either sort mode.
                            this.Rows.GetRowWithListIndex(param.Number).Selected = true;
                        }
                    }
                }
            }
            else if (Type.ToLower() == "manufacturing")
            {
                if (_ParamList != null)
                {
                    foreach (ParameterInfo param in _ParamList)
                    {
                        if (param.Manufacturing)
                        {
                            this.Rows.GetRowWithListIndex(param.Number).Selected = true;
                        }
                    }
                }
            }
            else if (Type.ToLower() == "conf w/o mfg")
            {
                if (_ParamList != null)
                {
                    foreach (ParameterInfo param in _ParamList)
                    {
                        // Selects parameters flagged for configuration but not for manufacturing.
                        if (param.Configuration == true && param.Manufacturing == false)
                        {
                            this.Rows.GetRowWithListIndex(param.Number).Selected = true;
                        }
                    }
                }
            }

            this.EndUpdate();
        }

        /// <summary>
        /// Returns a snapshot array, so later marks or removals do not change it.
        /// </summary>
        public UltraGridCell[] GetWriteCells()
        {
            return (UltraGridCell[])_writes.ToArray(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell));
        }

        /// <summary>
        /// Marks a cell as awaiting a write: khaki background plus an entry in _writes.
        /// </summary>
        public void WriteCell(UltraGridCell cell)
        {
            cell.Appearance.BackColor = System.Drawing.Color.Khaki;
            _writes.Add(cell);
        }

        /// <summary>
        /// ArrayList.Remove drops only the first matching entry.
        /// </summary>
        public void WriteCellRemove(UltraGridCell cell)
        {
            cell.Appearance.ResetBackColor();
            _writes.Remove(cell);
        }

        /// <summary>
        /// Any exception while resetting colours is swallowed, and the list is cleared in every
        /// case.
        /// </summary>
        public void WriteReset()
        {
            try
            {
                foreach (UltraGridCell cell in _writes)
                {
                    cell.Appearance.ResetBackColor();
                }
            }
            catch (Exception)
            { }

            _writes.Clear();
        }

        private void HightlightCells(int topRow, int leftCol, int bottomRow, int rightCol)
        {
        }

        /// <summary>
        /// Indexes 1 to 4 select the "Index n" column, and other indexes are ignored. Storing the
        /// value also clears that cell's pending-write mark.
        /// </summary>
        public void SetData(int parameter, int index, object value)
        {
            if (index > 0 & index < 5)
            {
                string datakey = "Index " + index.ToString();
                UltraGridCell cell = this.Rows.GetRowWithListIndex(parameter).Cells[datakey];
                ds.Rows[parameter].SetCellValue(datakey, value);
                WriteCellRemove(cell);
            }
        }

        /// <summary>
        /// Clears all pending-write marks, then blanks the four index cells in every row, hidden
        /// ones included. Exceptions are swallowed.
        /// </summary>
        public void ClearData()
        {
            this.WriteReset();
            try
            {
                foreach (UltraDataRow ds_row in ds.Rows)
                {
                    ds_row.SetCellValue("Index 1", null);
                    ds_row.SetCellValue("Index 2", null);
                    ds_row.SetCellValue("Index 3", null);
                    ds_row.SetCellValue("Index 4", null);
                }
            }
            catch (Exception)
            { }
        }
        
    }
}
