using System;
using System.Collections.Generic;

using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The column rules a table storage takes from its schema when it is opened: the schema's
    /// columns, its relationships with other tables, its timestamps; and the locks a storage
    /// takes on the tables of other handles.
    /// </summary>
    internal partial class DataStorage
    {
        private List<RelationshipRule> childRelationships = new List<RelationshipRule>();
        private List<RelationshipRule> parentRelationships = new List<RelationshipRule>();
        private List<IVistaDBRelationshipInformation> selfRelationships = new List<IVistaDBRelationshipInformation>();
        private List<int> unstampedColumns = new List<int>();
        private TimestampGenerator timestampGenerator;
        private LockProvider lockProvider;

        /// <summary>
        /// A relationship of the table with another: the other table, the relationship's name
        /// and what an update or a delete of a key does to the rows of the foreign table.
        /// </summary>
        private class RelationshipRule
        {
            internal string Table;
            internal string Name;
            internal VistaDBReferentialIntegrity UpdateIntegrity;
            internal VistaDBReferentialIntegrity DeleteIntegrity;
            // The foreign table's rule for the rows it writes, or the primary table's rule for
            // the rows it deletes; UpdateCondition is the primary table's rule for key changes.
            internal GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI Condition;
            internal GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI UpdateCondition;
        }

        #region Schema and relationships

        /// <summary>
        /// The storage takes the schema, with the rules just set on its columns, as its own:
        /// when the schema's columns differ from the layout of the open storage's rows, the rows
        /// are laid out again on them.
        /// </summary>
        internal void UpdateSchemaBytes(IVistaDBTableSchema schema)
        {
            OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(schema);
            if (header == null || IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO() == null || StorageId == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ || SameLayout(CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ(), MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()))
            {
                return;
            }
            ResetLayout(IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO(), StorageId, OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN());
            if (header.GetRootNode() != Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
            {
                Tree.GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(header.GetRootNode());
            }
        }

        private static bool SameLayout(Row layout, Row row)
        {
            if (layout == null || layout.Count != row.Count)
            {
                return false;
            }
            for (int i = 0; i < row.Count; i++)
            {
                if (layout[i].Type != row[i].Type || layout[i].Name != row[i].Name)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The table is the primary table of a relationship: the foreign table's rows follow
        /// its keys as the update and delete integrity say. A relationship of the same name is
        /// taken again.
        /// </summary>
        internal void AddForeignKey(Table table, string foreignTable, string name, VistaDBReferentialIntegrity updateIntegrity, VistaDBReferentialIntegrity deleteIntegrity)
        {
            RelationshipRule rule = FindRelationship(parentRelationships, name);
            if (rule == null)
            {
                rule = new RelationshipRule();
                parentRelationships.Add(rule);
            }
            rule.Table = foreignTable;
            rule.Name = name;
            rule.UpdateIntegrity = updateIntegrity;
            rule.DeleteIntegrity = deleteIntegrity;
            rule.Condition = PrimaryKeyRule(foreignTable, name, deleteIntegrity);
            rule.UpdateCondition = PrimaryKeyRule(foreignTable, name, updateIntegrity);
        }

        /// <summary>
        /// The table is the foreign table of a relationship: its keys refer to the rows of the
        /// primary table.
        /// </summary>
        internal void AddPrimaryKey(Table table, string name, string primaryTable)
        {
            RelationshipRule rule = FindRelationship(childRelationships, name);
            if (rule == null)
            {
                rule = new RelationshipRule();
                childRelationships.Add(rule);
            }
            rule.Table = primaryTable;
            rule.Name = name;
            rule.Condition = ForeignKeyRule(name);
        }

        /// <summary>
        /// A relationship of the table with itself: it is both the primary and the foreign
        /// table, and the relationship is held while the table's self relationships are frozen.
        /// </summary>
        internal void AddTwoWayRelationship(IVistaDBRelationshipInformation relationship)
        {
            StringComparer comparer = GetComparer();
            selfRelationships.RemoveAll(delegate(IVistaDBRelationshipInformation kept) { return comparer.Equals(kept.Name, relationship.Name); });
            selfRelationships.Add(relationship);
        }

        private RelationshipRule FindRelationship(List<RelationshipRule> rules, string name)
        {
            StringComparer comparer = GetComparer();
            foreach (RelationshipRule rule in rules)
            {
                if (comparer.Equals(rule.Name, name))
                {
                    return rule;
                }
            }
            return null;
        }

        #endregion

        #region Timestamps

        /// <summary>
        /// The column keeps the values put in it: the storage writes no timestamp there. A
        /// system (sync) column is the engine's own and keeps its timestamp, as system columns
        /// pass the other user column rules too.
        /// </summary>
        internal void RemoveTimestamp(Row.Column column)
        {
            if (!column.IsSystem && !unstampedColumns.Contains(column.RowIndex))
            {
                unstampedColumns.Add(column.RowIndex);
            }
        }

        /// <summary>
        /// Whether the storage writes a timestamp into a column of its rows: it has a timestamp
        /// column whose timestamp was not removed.
        /// </summary>
        internal bool IsTimestampActive()
        {
            foreach (Row.Column column in MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN())
            {
                if (column.Type == VistaDBType.Timestamp && !unstampedColumns.Contains(column.RowIndex))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The generator of the storage's timestamps.
        /// </summary>
        internal TimestampGenerator GetTimestampGenerator()
        {
            if (timestampGenerator == null)
            {
                timestampGenerator = new TimestampGenerator(this);
            }
            return timestampGenerator;
        }

        /// <summary>
        /// A row written as new or over an old one takes the next timestamp in each timestamp
        /// column of the storage.
        /// </summary>
        private void StampTimestamps(Row row)
        {
            if (!IsTimestampActive())
            {
                return;
            }
            long stamp = (long)GetTimestampGenerator().GetNextValue();
            foreach (Row.Column column in row)
            {
                if (column.Type == VistaDBType.Timestamp && !unstampedColumns.Contains(column.RowIndex))
                {
                    column.Value = stamp;
                }
            }
        }

        /// <summary>
        /// The timestamps of a storage: a counter kept in the storage's header, raised for each
        /// row written, so it survives the storage being closed.
        /// </summary>
        internal class TimestampGenerator
        {
            private DataStorage storage;

            internal TimestampGenerator(DataStorage storage)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.storage = storage;
            }

            /// <summary>
            /// The last timestamp given.
            /// </summary>
            internal ulong GetCurrentValue()
            {
                return storage.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().DJOHPMIJIMIGDGOMNHOCDAMJIBIHHDCPKPJA();
            }

            internal ulong GetNextValue()
            {
                return storage.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().HHPEKCBDILLGECEGDBLNMDNDDCKJDGKNCNAI();
            }
        }

        internal partial class DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA
        {
            /// <summary>
            /// Whether the rows of the header's storage have a timestamp column.
            /// </summary>
            internal bool HasTimestampColumn()
            {
                foreach (Row.Column column in INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN())
                {
                    if (column.Type == VistaDBType.Timestamp)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        internal static partial class NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD
        {
            /// <summary>
            /// The sync column of a tracked table: the timestamp of the row's last change.
            /// </summary>
            internal const string SyncTimestampColumn = "__SyncTimestamp";
        }

        #endregion

        #region Locks on other handles' tables

        /// <summary>
        /// The locks the storage holds on tables that belong to other handles.
        /// </summary>
        internal LockProvider GetLockProvider()
        {
            if (lockProvider == null)
            {
                lockProvider = new LockProvider();
            }
            return lockProvider;
        }

        /// <summary>
        /// The lock a storage takes on a table of another handle before it reads the table's
        /// rows. A table opened for this handle alone is written by no one else; on a shared
        /// table the lock waits until a write another handle is making on it has ended.
        /// </summary>
        internal class LockProvider
        {
            internal LockProvider()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            internal void Lock(Table table, bool shared)
            {
                if (!shared)
                {
                    return;
                }
                DataStorage storage = table.GetStorage();
                storage.LockTree();
                storage.UnlockTree(false);
            }
        }

        #endregion
    }
}
