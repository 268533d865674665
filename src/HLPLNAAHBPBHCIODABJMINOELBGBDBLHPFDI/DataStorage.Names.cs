namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class DataStorage
    {
        /// <summary>
        /// The name a table takes while it is rebuilt under a new structure; {0} is the table's
        /// name.
        /// </summary>
        internal static readonly string BKMFEFOKKCEMANLOBAIDHKHOGINJEAMAJJOP = "__Restructure_{0}";

        internal static partial class NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD
        {
            /// <summary>
            /// The table that lists the tables whose changes are tracked for synchronization:
            /// the anchor of the tracking.
            /// </summary>
            internal const string TrackedTablesTable = "__SyncTrackedTables";

            internal const string FPILLGPGIDABMHFMDGFOANGGHOCJEAMDAOKC = TrackedTablesTable;

            /// <summary>
            /// The column of the tracked tables table holding a table's name.
            /// </summary>
            internal const string TableNameColumn = "TableName";

            /// <summary>
            /// A tracked table's deleted rows are kept in a table of the prefix and its name.
            /// </summary>
            internal const string EBAIAMKCLOCBDAHHFMOALIOLOFEEPNDCCEMC = "__SyncTombstone_";

            internal const string TombstoneDescriptionPrefix = "Deleted rows of ";

            private const int TableNameLength = 128;

            /// <summary>
            /// The schema of the anchor table: one row a tracked table, by name.
            /// </summary>
            internal static Table.TableSchema CELCKPEOGNJEKFKPLFDMEMKOFMBLNDAAOIJB(Database database)
            {
                Table.TableSchema schema = new Table.TableSchema(FPILLGPGIDABMHFMDGFOANGGHOCJEAMDAOKC, Table.TableType.Anchor, null, 0, database);
                ((VistaDB.DDA.IVistaDBTableSchema)schema).AddColumn(TableNameColumn, VistaDB.VistaDBType.NVarChar, TableNameLength);
                return schema;
            }
        }
    }
}
