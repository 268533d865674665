/*
 * Represents one row of a VistaDBDataTable by its index and forwards the edit lifecycle to the
 * table. A column write first marks the table's pending operation, then stores the value. EndEdit
 * asks the table to finish the row edit. On a result of 1, 2 or 3 it posts changes, refreshes rows
 * and resets the operation to Nothing. The index can be reassigned, so one view can be pointed at
 * another row.
 */
namespace VistaDB.Extra.Internal
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using VistaDB;
    using VistaDB.DDA;
    using VistaDB.Diagnostic;
    using VistaDB.Engine.Core;
    using VistaDB.Extra;

    internal class DataTableRowView : IEditableObject
    {
        private VistaDBDataTable table;
        private int rowIndex;

        [System.Runtime.CompilerServices.SpecialName()]
        internal IVistaDBRow GetRow()
        {
            // The row is looked up on every call, so it always follows the current rowIndex.
            return table.GetRowAt(
                rowIndex);
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal int GetRowIndex()
        {
            return rowIndex;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal void SetRowIndex(int index)
        {
            rowIndex = index;
        }

        internal DataTableRowView(VistaDBDataTable dataTable, int index)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            table = dataTable;
            rowIndex = index;
        }

        internal void SetColumnValue(int columnIndex, object value)
        {
            // No pending operation becomes Update, and a pending Insert becomes Insert|Update so
            // both flags last until EndEdit clears them. Any other state, such as an existing
            // Update, is left unchanged.
            if (table.GetOperation() ==
                TypeOfOperation.Nothing)
            {
                table.SetOperation(
                    TypeOfOperation.Update);
            }
            if (table.GetOperation() ==
                TypeOfOperation.Insert)
            {
                table.SetOperation(
                    TypeOfOperation.Insert | TypeOfOperation.Update);
            }
            table.SetColumnValue(
                rowIndex, columnIndex, value);
        }

        void IEditableObject.BeginEdit()
        {
            table.BeginRowEdit(rowIndex);
        }

        void IEditableObject.CancelEdit()
        {
            table.CancelRowEdit();
        }

        void IEditableObject.EndEdit()
        {
            try
            {
                int result = table.EndRowEdit(rowIndex);
                // Any other result skips posting, so the operation flag stays set.
                if (result == 1 || result == 2 || result == 3)
                {
                    table.PostChanges();
                    table.RefreshRows();
                    table.SetOperation(TypeOfOperation.Nothing);
                }
            }
            catch (VistaDBDataTableException ex)
            {
                long errorId = ex.ErrorId;
                // Codes 0x7e3 to 0x7e5 cancel the row edit, and 0x7e6 refreshes rows. The
                // exception is then rethrown for every code except 0x7e4, which ends quietly after
                // its cancel.
                switch (errorId)
                {
                    case 0x7e3L:
                    case 0x7e4L:
                    case 0x7e5L:
                        ((IEditableObject)this).CancelEdit();
                        break;

                    case 0x7e6L:
                        table.RefreshRows();
                        break;
                }
                if (errorId != 0x7e4L)
                {
                    throw ex;
                }
            }
        }
    }
}
