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
    /// A column's description; its members come with the files that call them.
    /// </summary>
    public interface IVistaDBColumn
    {
    }

    /// <summary>
    /// A row of column values.
    /// </summary>
    public interface IVistaDBRow
    {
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
