/*
 * Declares what callers use on an open database and its tables. IVistaDBDatabase opens, creates,
 * alters and drops tables, runs transactions and does XML import and export, and OpenTable and
 * CreateTable hand back an IVistaDBTable. That table is both a cursor over rows and the place
 * where its indexes, constraints, identities and foreign keys are declared. Row data goes in
 * through Put and comes out through Get. Table events reach callers through DDAEventDelegate,
 * which receives the IVistaDBDDAEventDelegate it was bound with, so a handler can read back its
 * event type and UsersData.
 */
using System;

namespace VistaDB.DDA
{
    /// <summary>
    /// An open table: a cursor over its rows in the order of the active index, with typed
    /// Put/Get of column values, scopes, filters and the table's schema objects.
    /// </summary>
    public interface IVistaDBTable
    {
        string Name { get; }
        void Close();
        bool IsClosed { get; }

        /// <summary>
        /// First, Last, Next and Prev move the cursor, and StartOfTable and EndOfTable are the
        /// flags a scan loop tests after each move.
        /// </summary>
        void First();
        void Last();
        void Next();
        void Prev();
        bool StartOfTable { get; }
        bool EndOfTable { get; }
        long RowCount { get; }

        /// <summary>
        /// CurrentKey and CurrentRow are both IVistaDBRow and both settable, so a key and a full
        /// row share one type; IVistaDBRow.CompareKey compares only the key values.
        /// </summary>
        IVistaDBRow CurrentKey { get; set; }
        IVistaDBRow CurrentRow { get; set; }
        /// <summary>
        /// ActiveIndex names the index whose order the cursor follows; TemporaryIndexes and
        /// RegularIndexes list the indexes made by CreateTemporaryIndex and CreateIndex.
        /// </summary>
        string ActiveIndex { get; set; }
        IVistaDBIndexCollection TemporaryIndexes { get; }
        IVistaDBIndexCollection RegularIndexes { get; }

        /// <summary>
        /// Bounds can be set from two expression strings or from two rows, but GetScope hands them
        /// back only as rows, through out parameters.
        /// </summary>
        void SetScope(string lowValue, string highValue);
        void SetScope(IVistaDBRow lowValue, IVistaDBRow highValue);
        void GetScope(out IVistaDBRow currentRow, out IVistaDBRow maxCursorRow);
        void ResetScope();
        long ScopeKeyCount { get; }

        /// <summary>
        /// Both Find overloads name the index to search and return a bool; the expression form
        /// takes direction and case sensitivity, and the row form takes partial matching and soft
        /// positioning.
        /// </summary>
        bool Find(string expression, string indexName, bool ascending, bool sensitive);
        bool Find(IVistaDBRow key, string indexName, bool partialMatching, bool softPosition);

        void SetFilter(string expression, bool optimize);
        void ResetFilter();
        string GetFilter(bool optimized);
        IVistaDBRow Evaluate(string expression);

        void CreateIndex(string name, string keyExpression, bool primary, bool unique);
        void CreateTemporaryIndex(string name, string keyExpression, bool unique);
        void CreateFTSIndex(string name, string columns);
        void DropIndex(string name);
        void DropFTSIndex();
        void RenameIndex(string oldName, string newName);

        void CreateIdentity(string expression, string initial, string step);
        void DropIdentity(string expression);
        void CreateDefaultValue(string columnName, string expression, bool overwrite, string constraintName);
        void DropDefaultValue(string columnName);
        void CreateConstraint(string name, string columnName, string expression, bool notNull, bool unique, bool primaryKey);
        void DropConstraint(string name);
        /// <summary>
        /// updateAction and deleteAction are separate VistaDBReferentialIntegrity values, None,
        /// Cascade or SetNull, whose numbers match System.Data.Rule, so updates and deletes of the
        /// referenced row can be handled differently.
        /// </summary>
        void CreateForeignKey(string name, string columnNames, string foreignTable, VistaDBReferentialIntegrity updateAction, VistaDBReferentialIntegrity deleteAction, string foreignColumns);
        void DropForeignKey(string name);
        bool EnforceConstraints { get; set; }
        bool EnforceIdentities { get; set; }
        IVistaDBRow LastSessionIdentity { get; }
        IVistaDBRow LastTableIdentity { get; }

        /// <summary>
        /// Insert, Post and Delete work on rows, and Lock and Unlock take a row id, the value
        /// IVistaDBRow.RowId exposes.
        /// </summary>
        void Insert();
        void Post();
        void Post(bool flag);
        void Delete();
        void Lock(long rowId);
        void Unlock(long rowId);

        /// <summary>
        /// Each typed Put has a column-name form and an ordinal form; the object overload exists
        /// only by ordinal, and the IVistaDBValue overloads take a value that is already typed.
        /// </summary>
        void Put(int columnIndex, object value);
        void Put(string columnName, IVistaDBValue value);
        void Put(int columnIndex, IVistaDBValue value);
        void PutFromFile(string columnName, string fileName);
        void PutFromFile(int ordinal, string fileName);
        void PutString(string columnName, string value);
        void PutString(int ordinal, string value);
        void PutByte(string columnName, byte value);
        void PutByte(int ordinal, byte value);
        void PutInt16(string columnName, short value);
        void PutInt16(int ordinal, short value);
        void PutInt32(string columnName, int value);
        void PutInt32(int ordinal, int value);
        void PutInt64(string columnName, long value);
        void PutInt64(int ordinal, long value);
        void PutSingle(string columnName, float value);
        void PutSingle(int ordinal, float value);
        void PutDouble(string columnName, double value);
        void PutDouble(int ordinal, double value);
        void PutDecimal(string columnName, decimal value);
        void PutDecimal(int ordinal, decimal value);
        void PutBoolean(string columnName, bool value);
        void PutBoolean(int ordinal, bool value);
        void PutDateTime(string columnName, DateTime value);
        void PutDateTime(int ordinal, DateTime value);
        void PutBinary(string columnName, byte[] value);
        void PutBinary(int ordinal, byte[] value);
        void PutGuid(string columnName, Guid value);
        void PutGuid(int ordinal, Guid value);
        void PutNull(string columnName);
        void PutNull(int ordinal);

        /// <summary>
        /// Get returns an IVistaDBValue in place of typed getters, so the typed Put methods have no
        /// Get counterparts; GetToFile mirrors PutFromFile.
        /// </summary>
        IVistaDBValue Get(string columnName);
        IVistaDBValue Get(int ordinal);
        void GetToFile(string columnName, string fileName);
        void GetToFile(int ordinal, string fileName);

        void ExportData(IVistaDBTable exportTable, string filter);
        /// <summary>
        /// ResetEventDelegate takes only a DDAEventDelegateType and no delegate, while
        /// SetDDAEventDelegate takes an IVistaDBDDAEventDelegate that carries its own event type.
        /// </summary>
        void SetOperationCallbackDelegate(OperationCallbackDelegate opDelegate);
        void SetDDAEventDelegate(IVistaDBDDAEventDelegate eventDelegate);
        void ResetEventDelegate(DDAEventDelegateType eventType);
    }

    /// <summary>
    /// An open database as far as the engine's own callers use it.
    /// </summary>
    public partial interface IVistaDBDatabase : IDisposable
    {
        /// <summary>
        /// NewTable and TableSchema return an IVistaDBTableSchema, the schema object that
        /// CreateTable and AlterTable take.
        /// </summary>
        IVistaDBTable OpenTable(string tableName, bool exclusive, bool readOnly);
        IVistaDBTableSchema NewTable(string tableName);
        IVistaDBTable CreateTable(IVistaDBTableSchema schema, bool exclusive, bool readOnly);
        IVistaDBTableSchema TableSchema(string tableName);
        void AlterTable(string tableName, IVistaDBTableSchema schema);
        void DropTable(string tableName);
        void AddSyncTracking(string tableName);
        void RemoveSyncTracking(string tableName);
        IVistaDBValue GetLastTimestamp(string tableName);
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        void ExportXml(string fileName, VistaDBXmlWriteMode mode);
        void ImportXml(string fileName, VistaDBXmlReadMode mode, bool haltOnError);
    }

    /// <summary>
    /// A table event handler with the event it is bound to and the caller's own data.
    /// </summary>
    public interface IVistaDBDDAEventDelegate
    {
        DDAEventDelegateType Type { get; }
        DDAEventDelegate EventDelegate { get; }
        object UsersData { get; }
    }

    /// <summary>
    /// The table events a handler can be bound to.
    /// </summary>
    public enum DDAEventDelegateType
    {
        /// <summary>
        /// These three after-events are the only members, so no handler can be bound to run before
        /// a write.
        /// </summary>
        AfterInsert,
        AfterUpdate,
        AfterDelete
    }

    /// <summary>
    /// Handler of a table event: the delegate it was bound with (its event and the caller's data)
    /// and the row written or removed.
    /// </summary>
    public delegate void DDAEventDelegate(IVistaDBDDAEventDelegate eventDelegate, IVistaDBRow row);

    /// <summary>
    /// Progress callback of long operations (no file invokes it yet).
    /// </summary>
    public delegate void OperationCallbackDelegate();
}
