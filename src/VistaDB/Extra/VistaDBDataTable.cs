namespace VistaDB.Extra
{
    using System;
    using System.ComponentModel;
    using IGCKOAOFHANGNCFMCCGDCFJGEKIGHMNILHEE;
    using VistaDB;
    using VistaDB.DDA;
    using VistaDB.Extra.Internal;

    /// <summary>
    /// The change pending on the row being edited. A new row that takes values is Insert | Update.
    /// </summary>
    [Flags]
    public enum TypeOfOperation
    {
        Nothing = 0,
        Insert = 1,
        Update = 2,
        Delete = 4
    }

    /// <summary>
    /// A table's rows as a bindable list: one row view a position, the columns as properties of
    /// the views. Rows are read through a row cache over the open table; edits go back through it.
    /// </summary>
    public class VistaDBDataTable : ITypedList
    {
        private TableRowCache rows;
        private string tableName;
        private bool readOnly;
        private TypeOfOperation operation;

        public VistaDBDataTable(IVistaDBDatabase database, string tableName, bool exclusive, bool readOnly)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.tableName = tableName;
            this.readOnly = readOnly;
            rows = new TableRowCache(database, tableName, exclusive, readOnly);
        }

        /// <summary>
        /// Capacity is the number of rows the cache holds at once; the rows follow the index order.
        /// </summary>
        public VistaDBDataTable(IVistaDBDatabase database, string tableName, bool exclusive, bool readOnly, int capacity, string indexName, bool optimisticLock)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.tableName = tableName;
            this.readOnly = readOnly;
            rows = new TableRowCache(database, tableName, exclusive, readOnly, capacity, indexName, optimisticLock);
        }

        /// <summary>
        /// The rows reported so far, a new row being added included.
        /// </summary>
        public int Count
        {
            get
            {
                return (int)rows.GetKnownRowCount();
            }
        }

        /// <summary>
        /// The view of the row at the position; it reads the row anew on every access.
        /// </summary>
        public object this[int index]
        {
            get
            {
                return new DataTableRowView(this, index);
            }
        }

        /// <summary>
        /// Starts a new row at the end of the list; its edit ends with EndEdit or CancelEdit.
        /// </summary>
        public object AddNew()
        {
            rows.BeginInsert();
            operation = TypeOfOperation.Insert;
            return new DataTableRowView(this, Count - 1);
        }

        public void RemoveAt(int index)
        {
            rows.DeleteRow(index);
            RefreshRows();
        }

        public void Close()
        {
            rows.Close();
        }

        /// <summary>
        /// Reloads the rows from the table, so the list shows changes made through other handles.
        /// </summary>
        public void RefreshRows()
        {
            rows.Refresh();
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            int index = 0;
            foreach (IVistaDBColumn column in rows.GetEditRow())
            {
                properties.Add(new ColumnPropertyDescriptor(column.Name, column.SystemType, index++, column.Type, readOnly || column.ReadOnly));
            }
            return properties;
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return tableName;
        }

        internal IVistaDBRow GetRowAt(int index)
        {
            return rows.GetRow(index);
        }

        internal TypeOfOperation GetOperation()
        {
            return operation;
        }

        internal void SetOperation(TypeOfOperation value)
        {
            operation = value;
        }

        internal void SetColumnValue(int rowIndex, int columnIndex, object value)
        {
            rows.SetValue(rowIndex, columnIndex, value);
        }

        internal void BeginRowEdit(int rowIndex)
        {
            rows.LoadEditRow(rowIndex);
        }

        /// <summary>
        /// Drops the edit: the row reads its stored values again, and a new row is taken back.
        /// </summary>
        internal void CancelRowEdit()
        {
            rows.CancelInsert();
            rows.ResetEditRow();
            operation = TypeOfOperation.Nothing;
        }

        /// <summary>
        /// Writes the pending change to the table: 1 for an update, 2 for an insert, 3 for a
        /// delete, 0 when nothing was pending.
        /// </summary>
        internal int EndRowEdit(int rowIndex)
        {
            return rows.ApplyChange(rowIndex, operation);
        }

        /// <summary>
        /// Ends the edit state once the change is in the table.
        /// </summary>
        internal void PostChanges()
        {
            rows.SetInsertPending(false);
            rows.ResetEditRow();
        }
    }
}
