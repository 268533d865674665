using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The row as the public row: columns by position, its row id, key comparison.
    /// </summary>
    internal partial class Row
    {
        IVistaDBColumn IVistaDBRow.this[int index]
        {
            get { return this[index]; }
        }

        long IVistaDBRow.RowId
        {
            get { return rowId; }
        }

        /// <summary>
        /// A row of the table's own order has no key columns: its row id is its key.
        /// </summary>
        int IVistaDBRow.CompareKey(IVistaDBRow row)
        {
            Row other = (Row)row;
            if (!System.Array.Exists(order, column => column != 0))
                return rowId.CompareTo(other.rowId);
            return CompareKeys(this, other);
        }

        void IVistaDBRow.ClearModified()
        {
            LOKNMPKEFPALCEMAELOFGHKODAKLPMJAHANN();
        }
    }
}
