using System.Collections.Generic;

namespace VistaDB.Engine.Internal
{
    /// <summary>
    /// Row buffer indexable by column position and enumerable over its columns.
    /// </summary>
    internal interface IRowBufferInternal : VistaDB.DDA.IVistaDBRow,
        System.Collections.IEnumerable
    {
        IVistaDBColumnEx this[int i] { get; }

        IRowBufferInternal CopyInstance();

        uint RowId { get; set; }

        /// <summary>
        /// Compare orders by the key and then by the row id; CompareKey by the key values only.
        /// </summary>
        int Compare(IRowBufferInternal row);
        int CompareKey(IRowBufferInternal row);

        void InitTop();
        void InitBottom();
    }
}
