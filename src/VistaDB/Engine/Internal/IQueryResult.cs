/*
 * Declares a row cursor over a query result, moved with FirstRow and NextRow and read column by
 * column through an ordinal.
 */
namespace VistaDB.Engine.Internal
{
    internal interface IQueryResult
    {
        void FirstRow();
        void NextRow();
        void Close();

        object GetValue(int ordinal, VistaDB.VistaDBType type);
        IVistaDBColumnEx GetColumn(int index);

        bool IsNull(int ordinal);

        int GetColumnCount();

        bool EndOfTable { get; }
        long RowCount { get; }
    }
}
