/*
 * Exposes one column of a VistaDBDataTable row as a component-model property that data binding can
 * read and write. Reads fetch the row through DataTableRowView.GetRow and index it by the stored
 * column position. Writes go through DataTableRowView.SetColumnValue, which also records the
 * table's pending operation. Type, column index and read-only flag are fixed at construction.
 */
namespace VistaDB.Extra.Internal
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using VistaDB;
    using VistaDB.DDA;
    using VistaDB.Diagnostic;
    using VistaDB.Engine.Core;
    using VistaDB.Extra;

    internal class ColumnPropertyDescriptor : PropertyDescriptor
    {
        private System.Type propertyType;
        /// <summary>
        /// Zero-based position of the column within the row, used for both reads and writes.
        /// </summary>
        private int columnIndex;
        private VistaDBType columnType;
        private bool readOnly;

        internal ColumnPropertyDescriptor(string name, System.Type type, int index, VistaDBType dataType, bool isReadOnly) :
            base(name, null)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            propertyType = type;
            columnIndex = index;
            columnType = dataType;
            readOnly = isReadOnly;
        }

        public override Type ComponentType
        {
            get
            {
                // Components must be DataTableRowView instances, because GetValue and SetValue
                // both cast to that type.
                return typeof(DataTableRowView);
            }
        }

        public override object GetValue(object component)
        {
            try
            {
                IVistaDBColumn column = ((DataTableRowView)component).GetRow()[
                    columnIndex];
                // A null column value is returned as DBNull.Value, the marker data binding uses
                // for database nulls.
                return column.Value == null ? DBNull.Value : column.Value;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed cast or an out-of-range column index, is
                // rethrown as error 2041 wrapping the original exception.
                throw new VistaDBDataTableException(ex, 2041);
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return readOnly;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return propertyType;
            }
        }

        public override bool CanResetValue(object component)
        {
            return true;
        }

        public override void ResetValue(object component)
        {
        }

        /// <summary>
        /// Unlike GetValue, this method does not wrap failures, so a component of the wrong type
        /// surfaces as the raw cast exception.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            ((DataTableRowView)component).SetColumnValue(columnIndex, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }
    }
}
