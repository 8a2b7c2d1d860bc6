// Stands in for the Infragistics WinForms grid's data source, Infragistics.Win.UltraWinDataSource (commercial, not served).
// The rows live in a DataTable, so values keep their column type and the grid binds to its DataView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        internal DataTable Table = new DataTable("Band 0");

        public UltraDataSource()
        {
            Band = new UltraDataBand(this);
            Rows = new UltraDataRowsCollection(this);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container.Add(this);
        }

        public UltraDataBand Band { get; private set; }

        public UltraDataRowsCollection Rows { get; private set; }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            return Table.DefaultView;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraDataBand
    {
        internal UltraDataBand(UltraDataSource owner)
        {
            Columns = new UltraDataColumnsCollection(owner);
        }

        public UltraDataColumnsCollection Columns { get; private set; }
    }

    public class UltraDataColumn : KeyedSubObjectBase
    {
        internal DataColumn Column;

        public UltraDataColumn(string key)
        {
            Key = key;
            Column = new DataColumn(key, typeof(string));
        }

        public Type DataType
        {
            get { return Column.DataType; }
            set { Column.DataType = value; }
        }

        public object DefaultValue
        {
            get { return Column.DefaultValue; }
            set { Column.DefaultValue = value ?? DBNull.Value; }
        }
    }

    public class UltraDataColumnsCollection : KeyedSubObjectsCollectionBase<UltraDataColumn>
    {
        private UltraDataSource _owner;

        internal UltraDataColumnsCollection(UltraDataSource owner)
        {
            _owner = owner;
        }

        public UltraDataColumn Add(string key)
        {
            UltraDataColumn col = new UltraDataColumn(key);
            base.Add(col);
            _owner.Table.Columns.Add(col.Column);
            return col;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn col in columns)
            {
                base.Add(col);
                _owner.Table.Columns.Add(col.Column);
            }
        }
    }

    public class UltraDataRowsCollection : IEnumerable
    {
        private UltraDataSource _owner;
        internal List<UltraDataRow> List = new List<UltraDataRow>();

        internal UltraDataRowsCollection(UltraDataSource owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return List.Count; }
        }

        public UltraDataRow this[int index]
        {
            get { return List[index]; }
        }

        public UltraDataRow Add()
        {
            UltraDataRow row = new UltraDataRow(this, _owner.Table.NewRow());
            List.Add(row);
            _owner.Table.Rows.Add(row.Row);
            return row;
        }

        public void Clear()
        {
            List.Clear();
            _owner.Table.Rows.Clear();
        }

        /// <summary>
        /// raiseEvents is ignored and no event is raised in this stub, unlike Infragistics, which
        /// raises its row-deletion events when it is true.
        /// </summary>
        public void RemoveAt(int index, bool raiseEvents)
        {
            DataRow row = List[index].Row;
            List.RemoveAt(index);
            _owner.Table.Rows.Remove(row);
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToArray().GetEnumerator();
        }
    }

    public class UltraDataRow
    {
        private UltraDataRowsCollection _owner;
        internal DataRow Row;

        internal UltraDataRow(UltraDataRowsCollection owner, DataRow row)
        {
            _owner = owner;
            Row = row;
        }

        public int Index
        {
            get { return _owner.List.IndexOf(this); }
        }

        public object Tag { get; set; }

        public object GetCellValue(int column)
        {
            return Row[column];
        }

        public object GetCellValue(string column)
        {
            return Row[column];
        }

        // The value is converted to the column's data type; null clears the cell.
        public void SetCellValue(int column, object value)
        {
            Row[column] = value ?? DBNull.Value;
        }

        public void SetCellValue(string column, object value)
        {
            Row[column] = value ?? DBNull.Value;
        }
    }
}
