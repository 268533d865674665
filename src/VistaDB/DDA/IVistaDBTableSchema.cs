/*
 * Describes a table's layout as interfaces. IVistaDBTableSchema hands out the columns by name or
 * by position, together with string-keyed collections of indexes, identities, defaults,
 * constraints, foreign keys and CLR triggers. Its Add, Alter, Define and Drop members are the way
 * to change that layout. Each of the other read-only interfaces describes one kind of entry that
 * those collections and members deal with.
 */
using System;
using System.Collections.Generic;

namespace VistaDB.DDA
{
    /// <summary>
    /// The layout of a table: its columns and the indexes, identities, defaults, constraints,
    /// foreign keys and triggers defined on them.
    /// </summary>
    public interface IVistaDBTableSchema : IVistaDBDatabaseObject, IEnumerable<IVistaDBColumnAttributes>, IDisposable
    {
        int ColumnCount { get; }
        IVistaDBColumnAttributes this[string name] { get; }
        /// <summary>
        /// Second indexer over the same columns, by position; ColumnCount gives the number of
        /// positions.
        /// </summary>
        IVistaDBColumnAttributes this[int index] { get; }
        ICollection<string> DroppedColumns { get; }
        ICollection<string> RenamedColumns { get; }
        IVistaDBIndexCollection Indexes { get; }
        IVistaDBIdentityCollection Identities { get; }
        IVistaDBDefaultValueCollection DefaultValues { get; }
        IVistaDBConstraintCollection Constraints { get; }
        IVistaDBRelationshipCollection ForeignKeys { get; }
        /// <summary>
        /// Uses the same trigger collection type that an assembly's Triggers offers.
        /// </summary>
        IVistaDBClrTriggerCollection Triggers { get; }
        bool IsSynchronized { get; }
        bool IsSystemTable { get; }

        /// <summary>
        /// The three overloads differ only in the size arguments they take: none, a maximum length,
        /// or a precision with a scale.
        /// </summary>
        IVistaDBColumnAttributes AddColumn(string name, VistaDBType type);
        IVistaDBColumnAttributes AddColumn(string name, VistaDBType type, int maxLength);
        IVistaDBColumnAttributes AddColumn(string name, VistaDBType type, int precision, int scale);
        void DropColumn(string name);
        IVistaDBColumnAttributes AlterColumnName(string columnName, string newName);
        IVistaDBColumnAttributes AlterColumnType(string columnName, VistaDBType newType);
        /// <summary>
        /// The code page given here is the value that IVistaDBColumnAttributes.CodePage reports.
        /// </summary>
        IVistaDBColumnAttributes AlterColumnType(string columnName, VistaDBType newType, int maxLength, int codePage);
        IVistaDBColumnAttributes AlterColumnOrder(string columnName, int order);
        /// <summary>
        /// Sets in one call the values that IVistaDBColumnAttributes reads back as AllowNull,
        /// ReadOnly, Encrypted, Packed, Caption and Description.
        /// </summary>
        IVistaDBColumnAttributes DefineColumnAttributes(string columnName, bool allowNull, bool readOnly, bool encrypted, bool packed, string caption, string description);

        /// <summary>
        /// The key is given as a single expression string; the returned information also breaks it
        /// into KeyStructure entries.
        /// </summary>
        IVistaDBIndexInformation DefineIndex(string indexName, string keyExpression, bool primary, bool unique);
        void DropIndex(string indexName);
        /// <summary>
        /// Seed and step are passed as expression strings and read back as SeedValue and
        /// StepExpression.
        /// </summary>
        void DefineIdentity(string columnName, string seedExpression, string stepExpression);
        void DropIdentity(string columnName);
        void DefineDefaultValue(string columnName, string expression, bool useInUpdate, string description);
        void DropDefaultValue(string columnName);
        /// <summary>
        /// The three check flags come back as AffectsInsertion, AffectsUpdate and AffectsDelete on
        /// IVistaDBConstraintInformation.
        /// </summary>
        void DefineConstraint(string constraintName, string expression, string description, bool checkOnInsert, bool checkOnUpdate, bool checkOnDelete);
        void DropConstraint(string constraintName);
    }

    /// <summary>
    /// A column's declared attributes.
    /// </summary>
    public interface IVistaDBColumnAttributes
    {
        string Name { get; }
        VistaDBType Type { get; }
        Type SystemType { get; }
        int MaxLength { get; }
        /// <summary>
        /// The column's position in the row; IVistaDBKeyColumn.RowIndex uses the same number to
        /// name an index key column.
        /// </summary>
        int RowIndex { get; }
        bool AllowNull { get; }
        bool ReadOnly { get; }
        bool Encrypted { get; }
        bool Packed { get; }
        /// <summary>
        /// Caption and Description are the only settable members here; every other attribute
        /// changes through the schema's Alter and Define methods.
        /// </summary>
        string Caption { get; set; }
        string Description { get; set; }
        bool IsSystem { get; }
        int CodePage { get; }
        bool ExtendedType { get; }
        bool FixedType { get; }
    }

    /// <summary>
    /// One index of a table.
    /// </summary>
    public interface IVistaDBIndexInformation : IVistaDBDatabaseObject
    {
        string KeyExpression { get; }
        /// <summary>
        /// Holds one entry per key column, each giving a row position and a sort direction.
        /// </summary>
        IVistaDBKeyColumn[] KeyStructure { get; }
        bool Primary { get; }
        bool Unique { get; }
        bool FKConstraint { get; }
        bool FullTextSearch { get; }
        bool Temporary { get; }
    }

    /// <summary>
    /// One column of an index key: its position in the row and its sort direction.
    /// </summary>
    public interface IVistaDBKeyColumn
    {
        int RowIndex { get; }
        bool Descending { get; }
    }

    /// <summary>
    /// The identity (auto-increment) definition of a column.
    /// </summary>
    public interface IVistaDBIdentityInformation : IVistaDBDatabaseObject
    {
        string ColumnName { get; }
        string SeedValue { get; }
        string StepExpression { get; }
    }

    /// <summary>
    /// The default value definition of a column.
    /// </summary>
    public interface IVistaDBDefaultValueInformation : IVistaDBDatabaseObject
    {
        string ColumnName { get; }
        string Expression { get; }
        bool UseInUpdate { get; }
    }

    /// <summary>
    /// A check constraint and the operations it is checked on.
    /// </summary>
    public interface IVistaDBConstraintInformation : IVistaDBDatabaseObject
    {
        string Expression { get; }
        bool AffectsInsertion { get; }
        bool AffectsUpdate { get; }
        bool AffectsDelete { get; }
    }

    /// <summary>
    /// A foreign key: the referencing table and key, the referenced table and the integrity rules.
    /// </summary>
    public interface IVistaDBRelationshipInformation : IVistaDBDatabaseObject
    {
        string ForeignTable { get; }
        string PrimaryTable { get; }
        string ForeignKey { get; }
        /// <summary>
        /// The update and delete rules take VistaDBReferentialIntegrity values: None, Cascade or
        /// SetNull.
        /// </summary>
        VistaDBReferentialIntegrity UpdateIntegrity { get; }
        VistaDBReferentialIntegrity DeleteIntegrity { get; }
    }

    /// <summary>
    /// Each of these collections holds one kind of schema information, looked up by a string key.
    /// </summary>
    public interface IVistaDBIndexCollection : IVistaDBKeyedCollection<string, IVistaDBIndexInformation>
    {
    }

    public interface IVistaDBIdentityCollection : IVistaDBKeyedCollection<string, IVistaDBIdentityInformation>
    {
    }

    public interface IVistaDBDefaultValueCollection : IVistaDBKeyedCollection<string, IVistaDBDefaultValueInformation>
    {
    }

    public interface IVistaDBConstraintCollection : IVistaDBKeyedCollection<string, IVistaDBConstraintInformation>
    {
    }

    public interface IVistaDBRelationshipCollection : IVistaDBKeyedCollection<string, IVistaDBRelationshipInformation>
    {
    }

    /// <summary>
    /// The names of a database's tables.
    /// </summary>
    public interface IVistaDBTableNameCollection : ICollection<string>
    {
    }
}
