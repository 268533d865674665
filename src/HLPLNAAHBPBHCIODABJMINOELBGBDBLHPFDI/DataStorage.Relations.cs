using System;
using System.Collections.Generic;
using System.Globalization;

using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The relationships of a table storage at work. Each relationship is a rule of the
    /// expression language: the foreign table checks FOREIGN KEY REFERENCES (name) on the rows
    /// it writes, the primary table PRIMARY KEY REFERENCED (foreign table, name, integrity) on
    /// the rows it deletes or whose key it changes. The operators ask the storage, which finds
    /// the relationship's key columns in the relationship records of its database.
    /// </summary>
    internal partial class DataStorage
    {
        private Row relationOldRow;
        private Row relationNewRow;
        private bool relationCommit;
        private int cascadeDepth;

        private static string Quoted(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// The rule of the foreign table: the row written refers to a row of the primary table.
        /// </summary>
        private GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI ForeignKeyRule(string name)
        {
            return NewParser().Parse(VistaDB.Jet.ForeignKeyReferencesOperator.ForeignKeyReferencesText + "(" + Quoted(name) + ")", this, true);
        }

        /// <summary>
        /// The rule of the primary table: rows of the foreign table refer to the key of the row
        /// deleted or changed, once the integrity given is followed.
        /// </summary>
        private GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI PrimaryKeyRule(string foreignTable, string name, VistaDBReferentialIntegrity integrity)
        {
            return NewParser().Parse(VistaDB.Jet.PrimaryKeyReferencedOperator.PrimaryKeyReferencedText + "(" + Quoted(foreignTable) + ", " + Quoted(name) + ", " + ((int)integrity).ToString(CultureInfo.InvariantCulture) + ")", this, true);
        }

        /// <summary>
        /// Whether the row change passes the table's relationships: a new or changed row must
        /// refer to rows its primary tables have; a row deleted (newRow null) or changed must
        /// not leave rows of its foreign tables referring to its old key.
        /// </summary>
        private bool PassesRelationships(Row oldRow, Row newRow, bool commit)
        {
            if (childRelationships.Count == 0 && parentRelationships.Count == 0)
            {
                return true;
            }
            Row keptOld = relationOldRow;
            Row keptNew = relationNewRow;
            bool keptCommit = relationCommit;
            relationOldRow = oldRow;
            relationNewRow = newRow;
            relationCommit = commit;
            try
            {
                // A row the primary table writes while following its key changes refers to the
                // key the primary table is giving it.
                if (newRow != null && cascadeDepth == 0)
                {
                    foreach (RelationshipRule rule in new List<RelationshipRule>(childRelationships))
                    {
                        if (IsHeld(rule))
                        {
                            continue;
                        }
                        rule.Condition.Evaluate(newRow);
                        if (!rule.Condition.GetIsTrue())
                        {
                            return false;
                        }
                    }
                }
                if (oldRow != null)
                {
                    foreach (RelationshipRule rule in new List<RelationshipRule>(parentRelationships))
                    {
                        if (IsHeld(rule))
                        {
                            continue;
                        }
                        GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI condition = newRow == null ? rule.Condition : rule.UpdateCondition;
                        condition.Evaluate(oldRow);
                        if (condition.GetIsTrue())
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            finally
            {
                relationOldRow = keptOld;
                relationNewRow = keptNew;
                relationCommit = keptCommit;
            }
        }

        /// <summary>
        /// A relationship of the table with itself is held while the table's self relationships
        /// are frozen.
        /// </summary>
        private bool IsHeld(RelationshipRule rule)
        {
            return frozenRelationships > 0 && GetComparer().Equals(rule.Table, Name);
        }

        internal override bool JLMDKPBAJIOLFMJAODHGGDECNGBFDINAKGFC(string relationship)
        {
            RelationshipRule rule = FindRelationship(childRelationships, relationship);
            IVistaDBRelationshipInformation information = RelationshipRecord(relationship);
            if (rule == null || information == null || relationNewRow == null)
            {
                return true;
            }
            Row.Column[] key = KeyValues(relationNewRow, KeyColumns(information.ForeignKey));
            // A key with a null part refers to no row.
            if (HasNull(key))
            {
                return true;
            }
            Database owner = DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA();
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG primary = owner._OpenTable(rule.Table, false, true, out bool openedHere);
            try
            {
                string[] primaryColumns = PrimaryKeyColumns(owner, rule.Table);
                return primaryColumns != null && ((Table)primary).GetStorage().FindRows(primaryColumns, key, true).Count > 0;
            }
            finally
            {
                owner.ReleaseObjectLocks(primary, openedHere);
            }
        }

        internal override bool PNOJBHPPDPEAKCBJCIGEGKFKGAIKJPONGPNM(string foreignTable, string relationship, VistaDBReferentialIntegrity integrity)
        {
            IVistaDBRelationshipInformation information = RelationshipRecord(relationship);
            Database owner = DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA();
            string[] primaryColumns = information == null || relationOldRow == null ? null : PrimaryKeyColumns(owner, Name);
            if (primaryColumns == null)
            {
                return false;
            }
            Row.Column[] oldKey = KeyValues(relationOldRow, primaryColumns);
            Row.Column[] newKey = relationNewRow == null ? null : KeyValues(relationNewRow, primaryColumns);
            // An old key with a null part is referred to by no row; an update that keeps the key
            // changes no reference.
            if (HasNull(oldKey) || (newKey != null && SameKey(oldKey, newKey)))
            {
                return false;
            }
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG table = owner._OpenTable(foreignTable, false, true, out bool openedHere);
            try
            {
                DataStorage foreign = ((Table)table).GetStorage();
                string[] foreignColumns = KeyColumns(information.ForeignKey);
                List<Row> children = foreign.FindRows(foreignColumns, oldKey, integrity == VistaDBReferentialIntegrity.None);
                if (children.Count == 0)
                {
                    return false;
                }
                if (integrity == VistaDBReferentialIntegrity.None)
                {
                    return true;
                }
                foreign.cascadeDepth++;
                try
                {
                    foreach (Row child in children)
                    {
                        foreign.MoveToRow(child);
                        bool followed;
                        if (newKey == null && integrity == VistaDBReferentialIntegrity.Cascade)
                        {
                            followed = foreign.KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB(relationCommit);
                        }
                        else
                        {
                            // Cascade gives the children the new key; SetNull empties their key.
                            foreign.MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB();
                            Row edit = foreign.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP();
                            for (int i = 0; i < foreignColumns.Length; i++)
                            {
                                Row.Column column = edit[foreign.KeyColumn(foreignColumns[i]).RowIndex];
                                if (integrity == VistaDBReferentialIntegrity.Cascade)
                                {
                                    Conversion.Convert(newKey[i], column);
                                }
                                else
                                {
                                    column.Value = null;
                                }
                                column.Edited = true;
                            }
                            followed = foreign.HDBBJOHGKHHFLFKENLCDLLMOINIPPMOLLPAO(relationCommit);
                        }
                        if (!followed)
                        {
                            return true;
                        }
                    }
                }
                finally
                {
                    foreign.cascadeDepth--;
                }
                return false;
            }
            finally
            {
                owner.ReleaseObjectLocks(table, openedHere);
            }
        }

        /// <summary>
        /// The record the database keeps of the named relationship; null when it has none.
        /// </summary>
        private IVistaDBRelationshipInformation RelationshipRecord(string name)
        {
            StringComparer comparer = GetComparer();
            foreach (IVistaDBRelationshipInformation information in DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().MEDJHFGBEICGBPKFBNDHOGHIGEJECIEKIJGM().Values)
            {
                if (comparer.Equals(information.Name, name))
                {
                    return information;
                }
            }
            return null;
        }

        /// <summary>
        /// The columns of the table's primary key, the key its foreign tables refer to; null
        /// when the table has no primary key.
        /// </summary>
        private static string[] PrimaryKeyColumns(Database database, string tableName)
        {
            using (IVistaDBTableSchema schema = database.DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, false))
            {
                foreach (IVistaDBIndexInformation index in schema.Indexes)
                {
                    if (index.Primary)
                    {
                        return KeyColumns(index.KeyExpression);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The column names of a key written as names separated by ';', brackets taken off.
        /// </summary>
        private static string[] KeyColumns(string keyExpression)
        {
            string[] columns = keyExpression.Split(';');
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = columns[i].Trim().TrimStart('[').TrimEnd(']').Trim();
            }
            return columns;
        }

        private Row.Column KeyColumn(string name)
        {
            Row.Column column = BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(name);
            if (column == null)
            {
                throw new VistaDBException(181, name);
            }
            return column;
        }

        /// <summary>
        /// The values of the row's key columns.
        /// </summary>
        private Row.Column[] KeyValues(Row row, string[] columns)
        {
            Row.Column[] key = new Row.Column[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                key[i] = row[KeyColumn(columns[i]).RowIndex];
            }
            return key;
        }

        private static bool HasNull(Row.Column[] key)
        {
            foreach (Row.Column value in key)
            {
                if (value.IsNull)
                {
                    return true;
                }
            }
            return false;
        }

        private bool SameKey(Row.Column[] left, Row.Column[] right)
        {
            for (int i = 0; i < left.Length; i++)
            {
                if (!SameValue(left[i].Value, right[i].Value))
                {
                    return false;
                }
            }
            return true;
        }

        private bool SameValue(object left, object right)
        {
            if (left is string && right is string)
            {
                return GetComparer().Equals((string)left, (string)right);
            }
            return object.Equals(left, right);
        }

        /// <summary>
        /// Copies of the stored rows whose key columns hold the key given, its values taken in
        /// the columns' types; with firstOnly the search ends at the first. The cursor is where
        /// it was afterwards.
        /// </summary>
        private List<Row> FindRows(string[] columns, Row.Column[] key, bool firstOnly)
        {
            List<Row> rows = new List<Row>();
            int[] rowIndexes = new int[columns.Length];
            object[] values = new object[columns.Length];
            for (int i = 0; i < columns.Length && i < key.Length; i++)
            {
                Row.Column column = KeyColumn(columns[i]);
                Row.Column value = CreateEmptyColumn(column.Type);
                Conversion.Convert(key[i], value);
                rowIndexes[i] = column.RowIndex;
                values[i] = value.Value;
            }
            EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB();
            try
            {
                for (LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN(); !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC())
                {
                    AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
                    Row row = FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
                    bool matches = true;
                    for (int i = 0; i < rowIndexes.Length && matches; i++)
                    {
                        matches = SameValue(row[rowIndexes[i]].Value, values[i]);
                    }
                    if (matches)
                    {
                        rows.Add(row.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ());
                        if (firstOnly)
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF();
            }
            return rows;
        }
    }
}
