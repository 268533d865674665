/*
 * Rebuilds a table's in-memory schema from a schema description and reads and writes records in a
 * metadata table whose key is object type, object id and name. The schema path is indexes, then
 * column rules (identities, defaults, checks, schema bytes), then relationships. Each item is
 * wrapped in a try/catch that rethrows unless PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB() is true,
 * which lets loading skip items that fail. The record helpers all lay out column values through
 * FillRow. They position with MoveToRow, or they bound a range with ScopeTop and ScopeBottom,
 * which they reset in finally so later reads are not limited by a stale range.
 */
using System;
using System.Collections;
using VistaDB.Diagnostic;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// Provides helper methods for executing common metadata queries
	/// </summary>
	internal partial class Database : DataStorage
	{
        /// <summary>
        /// Builds the index schema before the full-text check, so that construction runs even when
        /// the index is then skipped or rejected. With full text and
        /// PHOHOABEJBIPKPJHGMPJJNOALDCBBMHMIODL() true, the index is silently dropped if
        /// PKEOOJFLGADBNNCJNBAADKCPNOPJOFHHOKKI is set; otherwise VistaDBException 52 is thrown.
        /// That throw sits outside the try, so it is never swallowed.
        /// </summary>
        internal void AddIndexFromTable(Table metaData, IVistaDBIndexInformation i)
        {
            NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP recordSchema = NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(string.Empty, i.Name, i.KeyExpression,
                i.FullTextSearch,
                metaData.GetStorage(), metaData.GetTableSchema(), this,
                this.GetCulture(), metaData.GetStorage().PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK());

            if (i.FullTextSearch && this.PHOHOABEJBIPKPJHGMPJJNOALDCBBMHMIODL())
            {
                if (this.PKEOOJFLGADBNNCJNBAADKCPNOPJOFHHOKKI)
                {
                    // ignore all full text indexes
                    return;
                }

                throw new VistaDBException(52);
            }

            try
            {
                recordSchema.OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(i);
                // The index is registered under the built schema's Alias, not under i.Name.
                metaData.AddIndex(recordSchema.Alias, recordSchema);
            }
            catch (Exception)
            {
                if (!this.PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                    throw;
            }
        }

        /// <summary>
        /// Passes every index in the collection's Values to AddIndexFromTable in turn, so each
        /// index gets the same full-text and error rules.
        /// </summary>
        private void AddIndexesFromSchema(Table metaData, IVistaDBTableSchema i)
        {
            IVistaDBIndexCollection indexes = i.Indexes;
            metaData.GetStorage();
            foreach (IVistaDBIndexInformation index in indexes.Values)
            {
                this.AddIndexFromTable(metaData, index);
            }
        }

        /// <summary>
        /// Applies identities, then defaults, then check constraints, then stores the schema bytes.
        /// </summary>
        private void AddColumnRulesFromSchema(DataStorage table, IVistaDBTableSchema i)
        {
            IVistaDBIdentityCollection identities = i.Identities;
            foreach (IVistaDBIdentityInformation identity in identities.Values)
            {
                string name = identity.ColumnName;
                Row.Column col = table.BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(name);

                // A missing column raises VistaDBException 181 with the column name. This sits
                // outside the try, so it propagates even when the other failures are being
                // swallowed.
                if (col == null) 
                    throw new VistaDBException(181, name);

                try
                {
                    // StepExpression is passed as given, and any failure is subject to the same
                    // rethrow rule as the other steps.
                    table.SetIdentity(col, identity.StepExpression);
                }
                catch (Exception)
                {
                    if (!this.PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                        throw;
                }
            }

            IVistaDBDefaultValueCollection defaults = i.DefaultValues;
            foreach (IVistaDBDefaultValueInformation defValue in defaults.Values)
            {
                string name = defValue.ColumnName;
                Row.Column col = table.BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(name);

                if (col == null)
                    throw new VistaDBException(181, name);

                try
                {
                    // UseInUpdate is passed along with the expression, so the default's use on
                    // updates comes from the schema entry.
                    table.SetDefaultValue(col, defValue.Expression, defValue.UseInUpdate);
                }
                catch (Exception)
                {
                    if (!this.PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                        throw;
                }
            }

            IVistaDBConstraintCollection checks = i.Constraints;
            foreach (IVistaDBConstraintInformation check in checks.Values)
            {
                try
                {
                    // The constraint is cast to the concrete ConstraintInformation to read its
                    // options. Any other IVistaDBConstraintInformation implementation fails the
                    // cast inside the try, so it is treated like any other failed check.
                    table.AddTableCheck(check.Name, check.Expression,
                        ((Table.TableSchema.ConstraintCollection.ConstraintInformation)check).GetOptions(), table, false);
                }
                catch (Exception)
                {
                    if (!this.PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                        throw;
                }
            }
            
            try
            {
                // Runs after the loops, so the stored bytes are written after the identities,
                // defaults and checks above have been applied.
                table.UpdateSchemaBytes(i);
            }
            catch (Exception)
            {
                if (!this.PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                    throw;
            }
        }

        /// <summary>
        /// Matches each relationship against this table's name on both ends. If this table is the
        /// primary end, AddForeignKey is called with the foreign table. If it is the foreign end,
        /// AddPrimaryKey is called with the primary table. A self-referencing relationship, where
        /// PrimaryTable and ForeignTable both name this table, hits both branches and also
        /// AddTwoWayRelationship, making three calls. A failure abandons only the remaining calls
        /// for that relationship.
        /// </summary>
        private void AddTableRelationshipsFromSchema(Table metaData, IVistaDBTableSchema i)
        {
            DataStorage accessTable = metaData.GetStorage();
            IVistaDBRelationshipCollection relationships = i.ForeignKeys;
            foreach (IVistaDBRelationshipInformation rel in relationships.Values)
            {
                try
                {
                    // add parent relationships
                    if (DatabaseObject.EqualNames(rel.PrimaryTable, accessTable.Name))
                        accessTable.AddForeignKey(metaData, rel.ForeignTable, rel.Name, rel.UpdateIntegrity, rel.DeleteIntegrity);

                    // add child and aggregate relationships
                    if (DatabaseObject.EqualNames(rel.ForeignTable, accessTable.Name))
                    {
                        // only to child
                        accessTable.AddPrimaryKey(metaData, rel.Name, rel.PrimaryTable);

                        // two-way aggregate relationship
                        if (DatabaseObject.EqualNames(rel.PrimaryTable, rel.ForeignTable))
                            accessTable.AddTwoWayRelationship(rel);
                    }
                }
                catch (Exception)
                {
                    if (!this.PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                        throw;
                }
            }
        }

        /// <summary>
        /// For each ReadOnly column of the storage whose name gives null from the schema's
        /// Identities lookup, RemoveTimestamp is called on it. ReadOnly columns that are listed as
        /// identities are left alone.
        /// </summary>
        private void AddIdentitiesAndDefaults(Table metaData, IVistaDBTableSchema i)
        {
            foreach (Row.Column c in metaData.GetStorage().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG())
            {
                if (c.ReadOnly)
                {
                    // check for an identity
                    if (i.Identities[c.Name] == null)
                        metaData.GetStorage().RemoveTimestamp(c);
                }
            }
        }

        /// <summary>
        /// Calls MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB before filling the
        /// FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP row, then hands commit to
        /// FGDEKMNPALMBNPCLBPKHICJKGNBGCLKIKMMH. The row layout is the one FillRow defines.
        /// </summary>
        private void InsertObject(bool commit, VdbObjects objectType, ulong objectId, string name, ulong parentId, ulong relatedId, long subType, bool option, string description, string referenceName, byte[] data, byte[] script)
        {
            this.MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB();
            this.FillRow(this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), objectType, objectId, name, parentId, relatedId, subType, option, description, referenceName, data, script);
            this.FGDEKMNPALMBNPCLBPKHICJKGNBGCLKIKMMH(commit, false);
        }

        /// <summary>
        /// First fills the FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP row with the same values as a
        /// search key and positions on it. It then copies the two values from the positioned
        /// FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG row into the key, so that the comparison below can
        /// match exactly.
        /// </summary>
        private void UpdateObject(bool commit, VdbObjects objectType, ulong objectId, string name, ulong parentId, ulong relatedId, long subType, bool option, string description, string referenceName, byte[] data, byte[] script)
        {
            this.FillRow(this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), objectType, objectId, name, parentId, relatedId, subType, option, description, referenceName, data, script);
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB);
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(Row.JOGFJBMKPCLPIFNMOOBIKNFFLIFMJMIHPAJB);
            this.MoveToRow(this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP());
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ());

            // A nonzero difference between the key row and the positioned row means no record
            // matched. The method then returns without writing and without raising an error.
            if (this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP() - this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG() != 0)
                return;

            // Locks the matched row and refills it before
            // HDBBJOHGKHHFLFKENLCDLLMOINIPPMOLLPAO(commit), so the written values are the caller's
            // values, not what was copied during the lookup.
            this.MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB();
            this.LockRow();
            this.FillRow(this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), objectType, objectId, name, parentId, relatedId, subType, option, description, referenceName, data, script);
            this.HDBBJOHGKHHFLFKENLCDLLMOINIPPMOLLPAO(commit);
        }

        /// <summary>
        /// Works like UpdateObject, but locates the record by the first set of values and writes
        /// the second set. This lets key columns such as type, id or name change, and it returns
        /// silently when no record matches.
        /// </summary>
        private void ReplaceObject(bool commit, VdbObjects objectType, ulong objectId, string name, ulong parentId, ulong relatedId, long subType, bool option, string description, string referenceName, byte[] data, byte[] script,
            VdbObjects newObjectType, ulong newObjectId, string newName, ulong newParentId, ulong newRelatedId, long newSubType, bool newOption, string newDescription, string newReferenceName, byte[] newData, byte[] newScript)
        {
            this.FillRow(this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), objectType, objectId, name, parentId, relatedId, subType, option, description, referenceName, data, script);
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB);
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(Row.JOGFJBMKPCLPIFNMOOBIKNFFLIFMJMIHPAJB);
            this.MoveToRow(this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP());
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
            this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ());

            if (this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP() - this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG() != 0)
                return;

            this.MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB();
            this.LockRow();
            this.FillRow(this.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), newObjectType, newObjectId, newName, newParentId, newRelatedId, newSubType, newOption, newDescription, newReferenceName, newData, newScript);
            this.HDBBJOHGKHHFLFKENLCDLLMOINIPPMOLLPAO(commit);
        }

        /// <summary>
        /// The name is normalised the same way FillRow does it, so it compares equal to stored
        /// names.
        /// </summary>
        private void DeleteObjects(VdbObjects objectType, ulong objectId, string name, bool commit)
        {
            if (name != null)
                name = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(name);

            bool succeeded = false;
            try
            {
                this.ScopeTop().InitTop();
                this.ScopeBottom().InitBottom();
                this.ScopeTop()[typeIdColumnIndex].Value = (int)objectType;
                this.ScopeTop()[foreignReferenceColumnIndex].Value = (long)objectId;
                // The top bound always gets the name, even null. The bottom bound gets it only
                // when it is non-null; with a null name the bottom keeps its InitBottom state, and
                // the range covers every name for this type and id.
                this.ScopeTop()[nameColumnIndex].Value = name;
                this.ScopeBottom()[typeIdColumnIndex].Value = (int)objectType;
                this.ScopeBottom()[foreignReferenceColumnIndex].Value = (long)objectId;

                if (name != null)
                    this.ScopeBottom()[nameColumnIndex].Value = name;

                this.MoveToRow(this.ScopeTop());
                // Calls KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB(false) until
                // NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK() is true, so every row inside the scope is
                // processed, not just the first.
                while (!this.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK())
                    this.KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB(false);

                succeeded = true;
            }
            finally
            {
                // The first argument is true only when the loop threw, so the finishing call can
                // tell failure from success. The scopes are reset afterwards so later lookups are
                // not bounded by this delete.
                this.LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!succeeded, commit);
                this.ScopeTop().InitTop();
                this.ScopeBottom().InitBottom();
            }
        }

        /// <summary>
        /// Builds a search key of type Table with the sentinel HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ
        /// as id and related id, plus the name, and positions on it. The out parameters are preset
        /// to null and Default, so they keep those values on any miss.
        /// </summary>
        private ulong LookupTable(string name, out string primaryTable, out Table.TableType tableType, bool throwIfMissing)
        {
            this.FillRow(this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG(), VdbObjects.Table, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, name, 0, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0, true, null, null, null, null);
            this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB);
            this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(Row.JOGFJBMKPCLPIFNMOOBIKNFFLIFMJMIHPAJB);
            this.MoveToRow(this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG());
            ulong objRec = Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
            primaryTable = null;
            tableType = Table.TableType.Default;

            try
            {
                Row.Column typeColumn = this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[typeIdColumnIndex];

                // The positioned row is only nearby, so it is checked in turn: the type must be
                // non-null and equal to 1, and the name must match. Any failed check returns the
                // sentinel.
                if (typeColumn.IsNull)
                    return objRec;

                if ((int)typeColumn.Value != 1)
                    return objRec;

                if (!DatabaseObject.EqualNames(name, (string)this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[nameColumnIndex].Value))
                    return objRec;

                objRec = (ulong)(long)this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[objectIdColumnIndex].Value;

                // A stored id of 0 is treated like the sentinel, so a caller never receives 0 as a
                // found table.
                if (objRec == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ || objRec == 0)
                {
                    objRec = Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
                    return objRec;
                }

                primaryTable = (string)this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[descriptionColumnIndex].Value;
                // The options column holds a long, so it is unboxed as long and narrowed to int
                // before the cast to TableType.
                tableType = (Table.TableType)(int)(long)this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[optionsColumnIndex].Value;
                return objRec;
            }
            finally
            {
                // The throw in finally replaces the sentinel return. With throwIfMissing set, a
                // missing table raises VistaDBException 126 with the name instead of returning.
                if (objRec == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                {
                    if (throwIfMissing)
                        throw new VistaDBException(126, name);
                }
            }
        }

        /// <summary>
        /// Defines the column layout that every reader here depends on. objectId goes to the
        /// foreign-reference column and parentId to the object-id column. description goes to the
        /// script-value column and referenceName to the description column. Unsigned ids are stored
        /// as long, and readers reverse this with (ulong)(long).
        /// </summary>
        private void FillRow(Row row, VdbObjects objectType, ulong objectId, string name, ulong parentId, ulong relatedId, long subType, bool option, string description, string referenceName, byte[] data, byte[] script)
        {
            if (name != null)
                name = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(name);

            row[typeIdColumnIndex].Value = (int)objectType;
            row[foreignReferenceColumnIndex].Value = (long)objectId;
            row[nameColumnIndex].Value = name;
            row[objectIdColumnIndex].Value = (long)parentId;
            row[referenceColumnIndex].Value = (long)relatedId;
            row[optionsColumnIndex].Value = subType;
            row[statusColumnIndex].Value = option;
            row[scriptValueColumnIndex].Value = description;
            row[descriptionColumnIndex].Value = referenceName;
            row[extraBinaryColumnIndex].Value = data;
            row[extraBlobColumnIndex].Value = script;
        }

        /// <summary>
        /// Scans records of one type, starting at objectId. The upper id is objectId, except for
        /// Relationship and CLRTrigger, where it is hints[1]; for those, hints must have at least
        /// two entries and hints[1] must be a boxed long for the unboxing cast. The handler gets
        /// the whole hints array, and returning false stops the scan early.
        /// </summary>
        private void IterateObjects(VdbObjects objectType, ulong objectId, PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN handler, params object[] hints)
        {
            try
            {
                this.ScopeTop().InitTop();
                this.ScopeBottom().InitBottom();
                this.ScopeTop()[typeIdColumnIndex].Value = (int)objectType;
                this.ScopeTop()[foreignReferenceColumnIndex].Value = (long)objectId;
                this.ScopeBottom()[typeIdColumnIndex].Value = (int)objectType;
                Row.Column idColumn = this.ScopeBottom()[foreignReferenceColumnIndex];

                ulong lastId = objectId;
                if (objectType == VdbObjects.Relationship || objectType == VdbObjects.CLRTrigger)
                    lastId = (ulong)(long)hints[1];

                idColumn.Value = (long)lastId;
                this.MoveToRow(this.ScopeTop());

                while (!this.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK() && handler(this.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG(), hints))
                    this.NextRow();
            }
            finally
            {
                this.ScopeTop().InitTop();
                this.ScopeBottom().InitBottom();
            }
        }

        /// <summary>
        /// Collects the description-column value, which is FillRow's referenceName, into the
        /// ArrayList in parms[0]. It always returns true, so the scan visits every row in range.
        /// </summary>
        private bool EnumeratePrimaryKeys(Row row, params object[] parms)
        {
            string referenceName = (string)row[descriptionColumnIndex].Value;
            ArrayList results = (ArrayList)parms[0];
            results.Add(referenceName);
            return true;
        }

        /// <summary>
        /// Reads the script-value column as description and the description column as
        /// referenceName, matching FillRow's swap. It passes them with the name and blob to the
        /// ViewList in parms[0].
        /// </summary>
        private bool LoadReferences(Row row, params object[] parms)
        {
            string name = (string)row[nameColumnIndex].Value;
            string description = (string)row[scriptValueColumnIndex].Value;
            string referenceName = (string)row[descriptionColumnIndex].Value;
            byte[] script = (byte[])row[extraBlobColumnIndex].Value;
            ViewList relationshipReader = (ViewList)parms[0];
            relationshipReader.AddView(name, description, script, referenceName);
            return true;
        }

        /// <summary>
        /// Hands the name, the blob, the description-column expression and the status flag to the
        /// StoredProcedureCollection in parms[0]. A null status value would fail the bool unboxing.
        /// </summary>
        private bool LoadChecks(Row row, params object[] parms)
        {
            string name = (string)row[nameColumnIndex].Value;
            byte[] rawCheck = (byte[])row[extraBlobColumnIndex].Value;
            string checkExpression = (string)row[descriptionColumnIndex].Value;
            bool option = (bool)row[statusColumnIndex].Value;
            StoredProcedureCollection checkReader = (StoredProcedureCollection)parms[0];
            checkReader.AddProcedure(name, rawCheck, checkExpression, option);
            return true;
        }
	}
}
