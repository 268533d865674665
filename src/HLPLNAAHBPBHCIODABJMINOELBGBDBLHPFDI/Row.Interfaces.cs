using VistaDB.Engine.Internal;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The row as the engine's key row and its columns as column values.
    /// </summary>
    internal partial class Row : IRowBufferInternal
    {
        IVistaDBColumnEx IRowBufferInternal.this[int i]
        {
            get { return this[i]; }
        }

        IRowBufferInternal IRowBufferInternal.CopyInstance()
        {
            return GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
        }

        uint IRowBufferInternal.RowId
        {
            get { return rowId; }
            set { rowId = value; }
        }

        /// <summary>
        /// Equal keys are ordered by row id, so the top and bottom row ids bound every equal key.
        /// </summary>
        int IRowBufferInternal.Compare(IRowBufferInternal row)
        {
            Row other = (Row)row;
            int result = this - other;
            if (result != 0)
                return result;
            return rowId.CompareTo(other.rowId);
        }

        int IRowBufferInternal.CompareKey(IRowBufferInternal row)
        {
            return CompareKeys(this, (Row)row);
        }

        void IRowBufferInternal.InitTop()
        {
            InitTop();
        }

        void IRowBufferInternal.InitBottom()
        {
            InitBottom();
        }

        internal abstract partial class Column : IVistaDBColumnEx
        {
            /// <summary>
            /// Only byte-array columns keep their value outside the row.
            /// </summary>
            bool IVistaDBColumnEx.ExtendedType
            {
                get
                {
                    HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH array = this as HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH;
                    return array != null && array.ExtendedType;
                }
            }

            /// <summary>
            /// The sort direction belongs to the row's key order, not to the column.
            /// </summary>
            bool IVistaDBColumnEx.Descending
            {
                get { return false; }
            }

            bool IVistaDBColumnEx.IsSystem
            {
                get { return false; }
            }

            /// <summary>
            /// Null orders before any value; gives -1, 0 or 1.
            /// </summary>
            int IVistaDBColumnEx.Compare(IVistaDBColumnEx column)
            {
                long result = CJBDANONMBCKDCDAHEELPGAJIJPPAMAKKAOJ((Column)column);
                return result > 0 ? 1 : (result < 0 ? -1 : 0);
            }

            IVistaDBColumnEx IVistaDBColumnEx.Clone()
            {
                return JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(true);
            }
        }
    }
}
