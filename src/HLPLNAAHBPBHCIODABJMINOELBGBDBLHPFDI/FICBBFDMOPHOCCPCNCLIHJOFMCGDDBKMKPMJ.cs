using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using VistaDB;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    using Column = Row.Column;
    using TableSchema = Table.TableSchema;

    /// <summary>
    /// The difference between an old and a new table schema: a change entry for each column,
    /// keyed by column name, and the indexes, identities, defaults and constraints dropped,
    /// changed or added.
    /// </summary>
    internal class FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ : Dictionary<string, FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ.FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG>
    {
        /// <summary>
        /// One column of the old schema and what it became in the new one: the new column is
        /// null when the column was dropped.
        /// </summary>
        internal class FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG
        {
            private Column oldColumn;
            private Column newColumn;
            private bool mustBeNotNull;

            internal FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG(Column oldColumn, Column newColumn, bool mustBeNotNull)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.oldColumn = oldColumn;
                this.newColumn = newColumn;
                this.mustBeNotNull = mustBeNotNull;
            }

            internal IVistaDBColumnAttributes GetOldColumn()
            {
                return oldColumn;
            }

            /// <summary>
            /// The column in the new schema; null when the column was dropped.
            /// </summary>
            internal IVistaDBColumnAttributes IADBDCKIKFMHNMJEIPNILNNAPKJNIPBJJIMF()
            {
                return newColumn;
            }

            /// <summary>
            /// The stored values must be rewritten: the column was dropped, moved, or its type,
            /// length, code page, encryption or packing changed. A rename alone needs no rewrite.
            /// </summary>
            internal bool IBHBCICKDHLHJPIBJCPKLEAIHJALOCAMJPEO()
            {
                if (newColumn == null)
                    return true;
                return oldColumn.Type != newColumn.Type
                    || (!newColumn.ExtendedType && !newColumn.FixedType && oldColumn.MaxLength != newColumn.MaxLength)
                    || oldColumn.CodePage != newColumn.CodePage
                    || oldColumn.Encrypted != newColumn.Encrypted
                    || oldColumn.Packed != newColumn.Packed
                    || oldColumn.RowIndex != newColumn.RowIndex;
            }

            /// <summary>
            /// The column is kept and something of it differs: its name (case counts), its
            /// flags, caption or description, or anything that needs a rewrite.
            /// </summary>
            internal bool IsChanged()
            {
                if (newColumn == null)
                    return false;
                return string.CompareOrdinal(oldColumn.Name, newColumn.Name) != 0
                    || oldColumn.AllowNull != newColumn.AllowNull
                    || oldColumn.ReadOnly != newColumn.ReadOnly
                    || string.CompareOrdinal(oldColumn.Caption, newColumn.Caption) != 0
                    || string.CompareOrdinal(oldColumn.Description, newColumn.Description) != 0
                    || IBHBCICKDHLHJPIBJCPKLEAIHJALOCAMJPEO();
            }

            /// <summary>
            /// The column is a key column of the primary index, which allows no null.
            /// </summary>
            internal bool MustBeNotNull()
            {
                return mustBeNotNull;
            }
        }

        private TableSchema oldSchema;
        private TableSchema newSchema;

        private Dictionary<string, IVistaDBIndexInformation> droppedIndexes;
        private Dictionary<string, IVistaDBIndexInformation> commonIndexes;
        private Dictionary<string, IVistaDBIndexInformation> rebuiltIndexes;
        private Dictionary<string, IVistaDBIndexInformation> newIndexes;

        private Dictionary<string, IVistaDBIdentityInformation> droppedIdentities;
        private Dictionary<string, IVistaDBIdentityInformation> changedIdentities;
        private Dictionary<string, IVistaDBIdentityInformation> newIdentities;

        private Dictionary<string, IVistaDBDefaultValueInformation> droppedDefaults;
        private Dictionary<string, IVistaDBDefaultValueInformation> changedDefaults;
        private Dictionary<string, IVistaDBDefaultValueInformation> newDefaults;

        private Dictionary<string, IVistaDBConstraintInformation> droppedConstraints;
        private Dictionary<string, IVistaDBConstraintInformation> commonConstraints;
        private Dictionary<string, IVistaDBConstraintInformation> changedConstraints;
        private Dictionary<string, IVistaDBConstraintInformation> newConstraints;

        /// <summary>
        /// Column names are matched as the schema matches them, ignoring case.
        /// </summary>
        internal FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ(TableSchema oldSchema, TableSchema newSchema)
            : base(StringComparer.CurrentCultureIgnoreCase)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.oldSchema = oldSchema;
            this.newSchema = newSchema;
            droppedIndexes = new Dictionary<string, IVistaDBIndexInformation>(StringComparer.CurrentCultureIgnoreCase);
            commonIndexes = new Dictionary<string, IVistaDBIndexInformation>(StringComparer.CurrentCultureIgnoreCase);
            rebuiltIndexes = new Dictionary<string, IVistaDBIndexInformation>(StringComparer.CurrentCultureIgnoreCase);
            newIndexes = new Dictionary<string, IVistaDBIndexInformation>(StringComparer.CurrentCultureIgnoreCase);
            droppedIdentities = new Dictionary<string, IVistaDBIdentityInformation>(StringComparer.CurrentCultureIgnoreCase);
            changedIdentities = new Dictionary<string, IVistaDBIdentityInformation>(StringComparer.CurrentCultureIgnoreCase);
            newIdentities = new Dictionary<string, IVistaDBIdentityInformation>(StringComparer.CurrentCultureIgnoreCase);
            droppedDefaults = new Dictionary<string, IVistaDBDefaultValueInformation>(StringComparer.CurrentCultureIgnoreCase);
            changedDefaults = new Dictionary<string, IVistaDBDefaultValueInformation>(StringComparer.CurrentCultureIgnoreCase);
            newDefaults = new Dictionary<string, IVistaDBDefaultValueInformation>(StringComparer.CurrentCultureIgnoreCase);
            droppedConstraints = new Dictionary<string, IVistaDBConstraintInformation>(StringComparer.CurrentCultureIgnoreCase);
            commonConstraints = new Dictionary<string, IVistaDBConstraintInformation>(StringComparer.CurrentCultureIgnoreCase);
            changedConstraints = new Dictionary<string, IVistaDBConstraintInformation>(StringComparer.CurrentCultureIgnoreCase);
            newConstraints = new Dictionary<string, IVistaDBConstraintInformation>(StringComparer.CurrentCultureIgnoreCase);
        }

        internal TableSchema KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC()
        {
            return oldSchema;
        }

        internal TableSchema LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA()
        {
            return newSchema;
        }

        /// <summary>
        /// Indexes of the old schema to drop.
        /// </summary>
        internal Dictionary<string, IVistaDBIndexInformation> ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA()
        {
            return droppedIndexes;
        }

        /// <summary>
        /// Indexes in both schemas, still to be reconciled with the column changes; the values
        /// are the new definitions.
        /// </summary>
        internal Dictionary<string, IVistaDBIndexInformation> NAMIIFBABHGNBNGKOAJIOJHMJHJMFFNLBIEL()
        {
            return commonIndexes;
        }

        /// <summary>
        /// Indexes kept whose keys must be built again.
        /// </summary>
        internal Dictionary<string, IVistaDBIndexInformation> CPAOGAGGPMPEFMFCELAEJECOOFFAADGBCGOC()
        {
            return rebuiltIndexes;
        }

        /// <summary>
        /// Indexes to create.
        /// </summary>
        internal Dictionary<string, IVistaDBIndexInformation> IFEBKGKJDKNGLODPABDFFMGMOFGMNOJLKDJI()
        {
            return newIndexes;
        }

        internal Dictionary<string, IVistaDBIdentityInformation> GetDroppedIdentities()
        {
            return droppedIdentities;
        }

        internal Dictionary<string, IVistaDBIdentityInformation> GetChangedIdentities()
        {
            return changedIdentities;
        }

        internal Dictionary<string, IVistaDBIdentityInformation> GetNewIdentities()
        {
            return newIdentities;
        }

        internal Dictionary<string, IVistaDBDefaultValueInformation> GetDroppedDefaultValues()
        {
            return droppedDefaults;
        }

        internal Dictionary<string, IVistaDBDefaultValueInformation> GetChangedDefaultValues()
        {
            return changedDefaults;
        }

        internal Dictionary<string, IVistaDBDefaultValueInformation> GetNewDefaultValues()
        {
            return newDefaults;
        }

        internal Dictionary<string, IVistaDBConstraintInformation> GetDroppedConstraints()
        {
            return droppedConstraints;
        }

        /// <summary>
        /// Constraints in both schemas with the same definition, still to be checked against
        /// column renames.
        /// </summary>
        internal Dictionary<string, IVistaDBConstraintInformation> BKHBLLGNEMPHGHFEDIANGKKNOAPIHNPDNJGL()
        {
            return commonConstraints;
        }

        /// <summary>
        /// Constraints in both schemas whose definition changed; they are defined again.
        /// </summary>
        internal Dictionary<string, IVistaDBConstraintInformation> BOPIGOKIBKNEMGLBKLACMCMCAICOBNOGDMNP()
        {
            return changedConstraints;
        }

        internal Dictionary<string, IVistaDBConstraintInformation> GetNewConstraints()
        {
            return newConstraints;
        }

        /// <summary>
        /// The change entry of an old column by name; null when there is none.
        /// </summary>
        internal FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(string columnName)
        {
            FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG change;
            if (!TryGetValue(columnName, out change))
                return null;
            return change;
        }

        /// <summary>
        /// The expression with each name of a renamed column, plain or in brackets, replaced by
        /// its new name in one pass; quoted text, numbers and other names, even those holding a
        /// column's name, stay as they are, and so does a rename that only changes case.
        /// </summary>
        internal string RenameColumns(string expression)
        {
            return Regex.Replace(expression, @"'[^']*'|\d[\w.]*|(?<=\[)[^\]]+(?=\])|[@\w]+", delegate(Match name)
            {
                FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG change = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(name.Value);
                IVistaDBColumnAttributes column = change == null ? null : change.IADBDCKIKFMHNMJEIPNILNNAPKJNIPBJJIMF();
                return column == null || Database.DatabaseObject.EqualNames(name.Value, column.Name, true) ? name.Value : column.Name;
            });
        }

        /// <summary>
        /// Fills the change entries and the object lists. The result tells whether identities
        /// are added or changed, or the table takes part in relationships: then the caller needs
        /// the table built from the new schema before it applies the changes.
        /// </summary>
        internal bool Compare()
        {
            Clear();
            CompareColumns();
            CompareIndexes();
            CompareObjects<IVistaDBIdentityInformation>(oldSchema.IAJEPFLICPGADDONFKHNJDKOJBHFHDPOELOJ(), newSchema.IAJEPFLICPGADDONFKHNJDKOJBHFHDPOELOJ(), droppedIdentities, null, changedIdentities, newIdentities);
            CompareObjects<IVistaDBDefaultValueInformation>(oldSchema.EHMHHGHKANDIFPIKNEAINMOMEOJDILPEKNIJ(), newSchema.EHMHHGHKANDIFPIKNEAINMOMEOJDILPEKNIJ(), droppedDefaults, null, changedDefaults, newDefaults);
            CompareObjects<IVistaDBConstraintInformation>(oldSchema.MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO(), newSchema.MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO(), droppedConstraints, commonConstraints, changedConstraints, newConstraints);
            return newIdentities.Count > 0 || changedIdentities.Count > 0 || oldSchema.NINBMBDNGAHIEMPFJDMJPJLFBENFHFPMHHHO().Count > 0;
        }

        /// <summary>
        /// Pairs every old column with the new column it became. A schema read from the table
        /// keeps each column's ordinal through renames, drops and moves, so once the new schema
        /// shows any of these the pair is found by ordinal (a column added again under a dropped
        /// name has a fresh ordinal and pairs with nothing). Otherwise, as for a schema built
        /// from nothing, where positions and ordinals agree, the pair is found by name.
        /// </summary>
        private void CompareColumns()
        {
            bool byOrdinal = false;
            foreach (Column column in newSchema)
            {
                if (column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC() != column.RowIndex || newSchema.ENCJCHMPEKILGBOENCNEPLOEHEBLIGODOIEM().Count > 0 || newSchema.BAOENLNCHHGPACEKDLGKCBILEELOHCMGIEDO().Count > 0)
                {
                    byOrdinal = true;
                    break;
                }
            }
            Dictionary<int, Column> newByOrdinal = new Dictionary<int, Column>();
            foreach (Column column in newSchema)
                newByOrdinal[column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC()] = column;

            List<int> primaryKey = new List<int>();
            bool keepsPrimary = false;
            foreach (IVistaDBIndexInformation index in newSchema.EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI().Values)
                if (index.Primary)
                    keepsPrimary = true;
            foreach (IVistaDBIndexInformation index in oldSchema.EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI().Values)
                if (index.Primary && index.KeyStructure != null)
                    foreach (IVistaDBKeyColumn keyColumn in index.KeyStructure)
                        primaryKey.Add(keyColumn.RowIndex);

            foreach (Column oldColumn in oldSchema)
            {
                Column newColumn;
                if (byOrdinal)
                {
                    newByOrdinal.TryGetValue(oldColumn.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC(), out newColumn);
                }
                else
                    newColumn = newSchema.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(oldColumn.Name);
                bool mustBeNotNull = keepsPrimary && newColumn != null && primaryKey.Contains(oldColumn.RowIndex);
                Add(oldColumn.Name, new FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG(oldColumn, newColumn, mustBeNotNull));
            }
        }

        /// <summary>
        /// An index only in the old schema is dropped, one only in the new schema is created,
        /// and one in both waits in the common list for the column changes.
        /// </summary>
        private void CompareIndexes()
        {
            Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM oldIndexes = oldSchema.EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI();
            Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM currentIndexes = newSchema.EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI();
            IVistaDBIndexInformation index;
            foreach (IVistaDBIndexInformation oldIndex in oldIndexes.Values)
            {
                if (currentIndexes.TryGetValue(oldIndex.Name, out index) && index != null)
                    commonIndexes.Add(oldIndex.Name, index);
                else
                    droppedIndexes.Add(oldIndex.Name, oldIndex);
            }
            foreach (IVistaDBIndexInformation newIndex in currentIndexes.Values)
                if (!oldIndexes.ContainsKey(newIndex.Name))
                    newIndexes.Add(newIndex.Name, newIndex);
        }

        /// <summary>
        /// Sorts keyed objects: only in the old collection is dropped, only in the new is new;
        /// in both, an equal definition goes to same (where kept) and a different one to
        /// changed.
        /// </summary>
        private static void CompareObjects<T>(IVistaDBKeyedCollection<string, T> oldObjects, IVistaDBKeyedCollection<string, T> newObjects,
            Dictionary<string, T> dropped, Dictionary<string, T> same, Dictionary<string, T> changed, Dictionary<string, T> added)
            where T : class, IVistaDBDatabaseObject
        {
            T current;
            foreach (string key in oldObjects.Keys)
            {
                if (!newObjects.TryGetValue(key, out current) || current == null)
                    dropped.Add(key, oldObjects[key]);
                else if (current.Equals(oldObjects[key]))
                {
                    if (same != null)
                        same.Add(key, current);
                }
                else
                    changed.Add(key, current);
            }
            foreach (string key in newObjects.Keys)
                if (!oldObjects.ContainsKey(key))
                    added.Add(key, newObjects[key]);
        }

        /// <summary>
        /// Whether the rows must be copied into a table of the new layout: a column was
        /// dropped or added, or a kept column needs its values rewritten. Forcing always copies.
        /// </summary>
        internal bool DPPJNKFIOADKFJNEHFFICLDKAMHKJMGIBCIO(bool force, Database database)
        {
            if (force)
                return true;
            int kept = 0;
            foreach (FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG change in Values)
            {
                if (change.IBHBCICKDHLHJPIBJCPKLEAIHJALOCAMJPEO())
                    return true;
                kept++;
            }
            return kept != newSchema.Count;
        }

        /// <summary>
        /// Gives the schema of the table the rows are copied into the columns of the new schema
        /// (copies, in order, sync columns kept as sync columns) and its indexes, identities,
        /// defaults and constraints. Relationships are recreated on the final table.
        /// </summary>
        internal void GGBBHHJLMHPAIAIKKGJABENIICHDMOFOALBB(TableSchema target)
        {
            foreach (Column column in newSchema)
            {
                Column copy = column.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false);
                if (copy.IsSync)
                    target.GMNEHCHHKHMNJOAIBJNPMHFBGMFGLICOFGAG(copy);
                else
                    target.AIKADMGHONLGJFAPIAIINCOIBAFKIFLJJAJD(copy);
            }
            Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM indexes = target.EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI();
            indexes.Clear();
            foreach (IVistaDBIndexInformation index in newSchema.EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI().Values)
                indexes.Add(index.Name, index);
            Table.TableSchema.IdentityCollection identities = target.IAJEPFLICPGADDONFKHNJDKOJBHFHDPOELOJ();
            identities.Clear();
            foreach (IVistaDBIdentityInformation identity in newSchema.IAJEPFLICPGADDONFKHNJDKOJBHFHDPOELOJ().Values)
                identities.Add(identity.ColumnName, identity);
            Table.TableSchema.DefaultValueCollection defaults = target.EHMHHGHKANDIFPIKNEAINMOMEOJDILPEKNIJ();
            defaults.Clear();
            foreach (IVistaDBDefaultValueInformation defaultValue in newSchema.EHMHHGHKANDIFPIKNEAINMOMEOJDILPEKNIJ().Values)
                defaults.Add(defaultValue.ColumnName, defaultValue);
            Table.TableSchema.ConstraintCollection constraints = target.MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO();
            constraints.Clear();
            foreach (IVistaDBConstraintInformation constraint in newSchema.MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO().Values)
                constraints.Add(constraint.Name, constraint);
        }
    }
}
