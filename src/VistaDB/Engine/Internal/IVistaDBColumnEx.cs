/*
 * Combines the DDA column and internal value contracts, adding edit and sort-order flags, a row
 * index, comparison with another column and cloning.
 */
using VistaDB.Engine.Internal;

namespace VistaDB.Engine.Internal
{
    internal interface IVistaDBColumnEx :
        VistaDB.DDA.IVistaDBColumn,
        IVistaDBValue
    {
        int RowIndex { get; }

        bool Edited { get; }

        bool ExtendedType { get; }

        bool Descending { get; }

        bool IsSystem { get; }

        int Compare(IVistaDBColumnEx column);

        IVistaDBColumnEx Clone();
    }
}
