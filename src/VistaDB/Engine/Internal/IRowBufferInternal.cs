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
    }
}
