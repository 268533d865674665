/*
 * Declares column metadata for a result set. Most getters take a column index, and GetOrdinal maps
 * a name back to an index. GetSchemaTable returns the same kind of information as one DataTable.
 */
using System;
using System.Data;

namespace VistaDB.Engine.Internal
{
    internal interface IResultSchema
    {
        int ColumnCount { get; }

        string GetName(int columnIndex);

        int GetOrdinal(string name);
        int GetWidth(int columnIndex);

        bool GetIsKey(int column);

        string GetColumnName(int column);
        string GetBaseColumnName(int column);

        Type GetFieldType(int column);
        bool GetIsAllowNull(int column);
        VistaDB.VistaDBType GetColumnVistaDBType(int column);

        bool GetIsReadOnly(int column);
        bool GetIsAutoIncrement(int column);
        bool GetIsLong(int column);
        bool GetIsUnique(int column);
        bool GetIsAliased(int column);

        string GetDataTypeName(int column);
        string GetColumnDescription(int column);
        string GetColumnCaption(int column);

        bool GetIsEncrypted(int column);
        int GetCodePage(int column);

        /// <summary>
        /// Returns a string and also hands back a catalog and a table name through out parameters.
        /// </summary>
        string GetBaseTableName(int column, out string catalog, out string tableName);
        /// <summary>
        /// Returns the identity as a string and also hands back a hash flag through an out
        /// parameter.
        /// </summary>
        string GetIdentity(int column, out bool hash);

        DataTable GetSchemaTable();
    }
}
