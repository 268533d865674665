/*
 * Declares checks of whether a named table, or one of its columns by ordinal, is used.
 */
namespace VistaDB.Engine.Internal
{
    internal interface ITableExpression
    {
        bool IsColumnUsed(string tableName, int ordinal);
        bool IsTableUsed(string tableName);
    }
}
