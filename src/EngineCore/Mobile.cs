using System;

using EngineCore;

namespace EngineCore
{
    internal interface IRowTransformer
    {
        Row Transform(DataStorage.StorageContext context, Row row, Filter filter, long rowId);
    }

    internal interface ISourceTable
    {
        VistaDB.VistaDBType[] GetColumnTypes();
        string[] GetColumnNames();
        void Open();
        /// <summary>
        /// First and Next fill a buffer supplied by the caller instead of returning a row.
        /// </summary>
        bool First(DataStorage.RowBuffer buffer);
        bool Next(DataStorage.RowBuffer buffer);
        void Close();
        VistaDB.Engine.SQL.SignatureType Prepare();
    }

    internal interface IValueChecker
    {
        bool IsValuePresent(DataStorage.ColumnValue value);
    }

    /// <summary>
    /// A default RowState has Index 0 and IsValid false.
    /// </summary>
    internal struct RowState
    {
        public int Index;
        public bool IsValid;
    }
}
