using System.Collections;
using System.Collections.Generic;

namespace VistaDB.DDA
{
    /// <summary>
    /// A named object kept in a database: a table, index, view, procedure, assembly, ...
    /// </summary>
    public interface IVistaDBDatabaseObject
    {
        string Name { get; }
        string Description { get; }
    }

    /// <summary>
    /// A column of a row: its attributes and its value. Type is declared again here so that it
    /// names one member, not the attribute's and the value's alike.
    /// </summary>
    public interface IVistaDBColumn : IVistaDBColumnAttributes, IVistaDBValue
    {
        new VistaDBType Type { get; }
    }

    /// <summary>
    /// A row of column values, enumerable over its columns.
    /// </summary>
    public interface IVistaDBRow : IEnumerable
    {
        int Count { get; }
        IVistaDBColumn this[int index] { get; }
        long RowId { get; }

        /// <summary>
        /// Compares the key values only; gives 0 when both rows hold the same key.
        /// </summary>
        int CompareKey(IVistaDBRow row);

        /// <summary>
        /// The values now held count as unedited.
        /// </summary>
        void ClearModified();
    }

    /// <summary>
    /// A connection to a database, handed out by the engine.
    /// </summary>
    public interface IVistaDBConnection
    {
    }

    /// <summary>
    /// A read-only collection of values found by key; a missing key gives the default value.
    /// </summary>
    public interface IVistaDBKeyedCollection<TKey, TValue> : ICollection<TValue>
    {
        ICollection<TKey> Keys { get; }
        ICollection<TValue> Values { get; }
        bool ContainsKey(TKey key);
        bool TryGetValue(TKey key, out TValue value);
        TValue this[TKey key] { get; }
    }
}
