/*
 * Declares a disposable result that pairs row data with its column schema and an affected-row
 * count.
 */
using System;

namespace VistaDB.Engine.Internal
{
    internal interface IResultSet : System.IDisposable
    {
        IQueryResult ResultSet { get; }
        IResultSchema Schema { get; }

        long AffectedRows { get; }
    }
}
