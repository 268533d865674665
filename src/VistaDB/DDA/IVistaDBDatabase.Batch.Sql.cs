using System;
using System.Collections.Generic;

namespace VistaDB.DDA
{
    /// <summary>
    /// SQL on an open database.
    /// </summary>
    public partial interface IVistaDBDatabase
    {
        /// <summary>
        /// Runs a batch of SQL statements. Each @name in the text takes the value of the entry of
        /// parameters under that name (the key with or without '@'; the SQL type follows the
        /// value's .NET type); parameters may be null. The result holds the rows of the batch's
        /// last statement that gives rows and the rows the batch changed; dispose it once read.
        /// </summary>
        IVistaDBQueryResult ExecuteSql(string sql, IDictionary<string, object> parameters);
    }

    /// <summary>
    /// The result of a batch: its rows, read from FirstRow on while EndOfTable is false, their
    /// column names, and the number of rows the batch changed. A batch that gives no rows has no
    /// columns and is at its end.
    /// </summary>
    public interface IVistaDBQueryResult : IDisposable
    {
        /// <summary>
        /// FirstRow and NextRow move through rows; check EndOfTable before reading values.
        /// </summary>
        void FirstRow();
        void NextRow();

        bool EndOfTable { get; }

        /// <summary>
        /// Rows read so far.
        /// </summary>
        long RowCount { get; }

        int ColumnCount { get; }

        string GetName(int ordinal);

        /// <summary>
        /// The value of the column in the current row; null for a NULL.
        /// </summary>
        object GetValue(int ordinal);

        bool IsNull(int ordinal);

        /// <summary>
        /// Rows inserted, changed or deleted by the batch.
        /// </summary>
        long AffectedRows { get; }
    }
}
