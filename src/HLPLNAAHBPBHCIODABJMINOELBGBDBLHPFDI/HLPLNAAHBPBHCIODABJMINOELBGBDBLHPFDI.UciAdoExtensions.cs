/*
 * Rebuilds a database from an ADO.NET DataSet and applies schema differences between table
 * schemas. CreateDataSet first creates every table from string extended properties on tables,
 * columns and constraints, including XML sections for indexes, identities, constraints and default
 * values. It then recreates relationships from the DataSet's relations, and views, assemblies and
 * CLR procedures from a "databaseObjects" XML property. CopyData opens each destination table by
 * its source table's name and inserts every source row with constraint and identity checks
 * switched off. The remaining helpers take a schema comparison result and update the table entry,
 * default values, identities, constraints and changed columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Xml;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI {
    internal partial class Database : DataStorage {

        /// <summary>
        /// Every table is created before any relation is handled, because a relation can name any
        /// two tables. Each finished schema is kept in the dictionary so both ends of each relation
        /// can be looked up afterwards.
        /// </summary>
        private void CreateDataSet(DataSet source) {
            // The comparer ignores case, so tables named "Orders" and "orders" share a key, and
            // the second dictionary.Add at the end of the loop throws ArgumentException.
            Dictionary<string, Table.TableSchema> dictionary = new Dictionary<string, Table.TableSchema>(StringComparer.OrdinalIgnoreCase);

            foreach (DataTable dt in source.Tables) {

                // Every metadata value below is cast to string, so a non-string property value
                // throws InvalidCastException.
                PropertyCollection tableProperties = dt.ExtendedProperties;

                Table.TableType type = Table.ParseTableType((string)tableProperties["tableType"]);
                IVistaDBTableSchema table = new Table.TableSchema(dt.TableName, type, (string)tableProperties["description"], 0, this);

                foreach (DataColumn dc in dt.Columns) {
                    PropertyCollection columnProperties = dc.ExtendedProperties;
                    VistaDBType vdbType = Row.Column.ParseType((string)columnProperties["vdbType"]);
                    object eString = columnProperties["encrypted"];
                    // An absent key means false; a present one must be "true" or "false" in any
                    // case, or bool.Parse throws FormatException. For example "True" gives true.
                    bool encrypted = (eString != null && bool.Parse((string)eString));
                    object packedString = columnProperties["packed"];
                    bool packed = packedString != null && bool.Parse((string)packedString);
                    object syncString = columnProperties["sync"];
                    // Unlike the other flags, sync is on whenever the key exists; its value is
                    // never parsed, so "false" still turns it on.
                    bool sync = syncString != null;
                    string description = (string)columnProperties["description"];

                    // Character types use the AddColumn overload that takes a maximum length and a
                    // code page. Every other type gets only a name and a type.
                    switch (vdbType) {
                        case VistaDBType.Char:
                        case VistaDBType.VarChar:
                        case VistaDBType.Text:
                            string cp = (string)dc.ExtendedProperties["codepage"];
                            // dc.MaxLength is passed through unchanged, and it is -1 when no limit
                            // was set on the DataColumn. A missing codepage gives 0, "1252" gives
                            // 1252, and non-numeric text makes int.Parse throw.
                            table.AddColumn(dc.ColumnName, vdbType, dc.MaxLength, cp==null ? 0 : int.Parse(cp));
                            break;
                        case VistaDBType.NChar:
                        case VistaDBType.NVarChar:
                            cp = (string)dc.ExtendedProperties["codepage"];
                            // Unicode character types default to NCharField.AKFMFPOGLNCFJAKPMAIGIFOCFDCIDLGEDNPF instead
                            // of 0.
                            table.AddColumn(dc.ColumnName, vdbType, dc.MaxLength, cp == null ? NCharField.AKFMFPOGLNCFJAKPMAIGIFOCFDCIDLGEDNPF : int.Parse(cp));
                            break;
                        default:
                            // Only non-character columns look at sync, so the flag is ignored for
                            // the five character types. The cast is needed because the TableSchema
                            // method is not on IVistaDBTableSchema.
                            if (!sync)
                                table.AddColumn(dc.ColumnName, vdbType);
                            else {
                                ((Table.TableSchema)table).GMNEHCHHKHMNJOAIBJNPMHFBGMFGLICOFGAG(dc.ColumnName, vdbType);
                            }
                            break;
                    }

                    // This runs after AddColumn for every type branch, and it attaches
                    // nullability, read-only, encryption, packing, caption and description to the
                    // column by name.
                    table.DefineColumnAttributes(dc.ColumnName, dc.AllowDBNull, dc.ReadOnly, encrypted, packed, dc.Caption, description);
                }

                // Each table property other than the two scalar ones already read is parsed as
                // XML. The DataSet takes the key as its name, so the name checks below really
                // compare the property key.
                foreach (string sectionName in tableProperties.Keys) {

                    DataSet ds = new DataSet(sectionName);

                    if (!DatabaseObject.EqualNames(ds.DataSetName, "description") && !DatabaseObject.EqualNames(ds.DataSetName, "tableType")) {
                        string xml = (string)tableProperties[sectionName];
                        using (Stream readStream = new MemoryStream(Encoding.Unicode.GetBytes(xml))) {
                            // With DTDs prohibited and no resolver, a DOCTYPE in the section makes
                            // the reader throw XmlException, and no external resource is fetched.
                            using (XmlReader reader = XmlReader.Create(readStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
                                ds.ReadXml(reader);
                            }
                        }

                        if (DatabaseObject.EqualNames(ds.DataSetName, "indexes") == true) {
                            // Only the first table of the section is read, and each of its columns
                            // describes one index. If the section has no tables, Tables[0] throws
                            // IndexOutOfRangeException.
                            DataTable dtSection = ds.Tables[0];

                            foreach (DataColumn dc in dtSection.Columns) {
                                PropertyCollection columnProperties = dc.ExtendedProperties;

                                string key = (string)columnProperties["key"];
                                string unique = (string)columnProperties["unique"];
                                // A missing unique flag means a non-unique index.
                                bool uniqueValue = unique != null && bool.Parse(unique);
                                string ftsString = (string)columnProperties["fts"];

                                if (ftsString != null)
                                    bool.Parse(ftsString);

                                // Indexes defined here are never primary and pass their unique flag
                                // last. Indexes built from UniqueConstraints below are passed true.
                                table.DefineIndex(dc.ColumnName, key, false, uniqueValue);
                            }
                        }

                        if (DatabaseObject.EqualNames(ds.DataSetName, "identities") == true) {
                            DataTable dtSection = ds.Tables[0];

                            foreach (DataColumn dc in dtSection.Columns) {
                                PropertyCollection columnProperties = dc.ExtendedProperties;

                                // A missing seed becomes "0", while the step expression is passed
                                // as found, which may be null.
                                string seed = (string)columnProperties["seedExpression"];
                                string step = (string)columnProperties["stepExpression"];

                                table.DefineIdentity(dc.ColumnName, seed==null ? "0" : seed, step);
                            }
                        }
                        else if (DatabaseObject.EqualNames(ds.DataSetName, "constraints") == true) {
                            DataTable dtSection = ds.Tables[0];

                            foreach (DataColumn dc in dtSection.Columns) {
                                PropertyCollection columnProperties = dc.ExtendedProperties;

                                // Each column is one constraint named after the column. The
                                // insertion, update and delete flags each default to false when
                                // their key is absent.
                                string insertString = (string)columnProperties["insertion"];
                                bool insert = insertString != null && bool.Parse(insertString);
                                string updateString = (string)columnProperties["update"];
                                bool update = updateString != null && bool.Parse(updateString);
                                string deleteString = (string)columnProperties["delete"];
                                bool delete = deleteString != null && bool.Parse(deleteString);

                                table.DefineConstraint(dc.ColumnName, (string)columnProperties["expression"], (string)columnProperties["description"], insert, update, delete);
                            }
                        }
                        else if (DatabaseObject.EqualNames(ds.DataSetName, "defaultValues")) {
                            DataTable dtSection = ds.Tables[0];

                            foreach (DataColumn dc in dtSection.Columns) {
                                PropertyCollection columnProperties = dc.ExtendedProperties;

                                // The update flag defaults to false. The expression and
                                // description pass through as found, null included.
                                string updateString = (string)columnProperties["update"];
                                bool update = updateString != null && bool.Parse(updateString);

                                table.DefineDefaultValue(dc.ColumnName, (string)columnProperties["expression"], update, (string)columnProperties["description"]);
                            }
                        }
                    }
                }

                // Foreign keys are skipped here. Unique constraints on this table become indexes
                // named after the constraint, always unique, and primary only when IsPrimaryKey is
                // set.
                foreach (Constraint cs in dt.Constraints) {
                    // Relationships are handled as part of the source data set.
					if (cs is ForeignKeyConstraint)
						continue;
					else if (cs is UniqueConstraint && DatabaseObject.EqualNames(dt.TableName, cs.Table.TableName)) {
						PropertyCollection columnProperties = cs.ExtendedProperties;

						// The key expression comes from the constraint's own "key" property, not
						// from its Columns.
						string key = (string)columnProperties["key"];
						table.DefineIndex(cs.ConstraintName, key, ((UniqueConstraint)cs).IsPrimaryKey, true);
					}
                }

                // The table is created only after its columns, sections and constraints are all
                // defined. The returned object is disposed at once; only the creation is used
                // here.
                CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM(table, !IsShared(), IsReadOnly(), true).Dispose();
                dictionary.Add(dt.TableName, (Table.TableSchema)table);
            }

            if (source.Relations.Count > 0) {
                GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relations = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO();

                foreach (DataRelation dr in source.Relations) {
                    string toTable = dr.ParentTable.TableName;
                    string fromTable = dr.ChildTable.TableName;

                    // A relation whose parent or child is not one of the DataSet's tables makes
                    // the dictionary indexer throw KeyNotFoundException.
                    Table.TableSchema toTableSchema = dictionary[toTable];
                    Table.TableSchema fromTableSchema = dictionary[fromTable];

                    // Child column names are joined with ';' and no trailing separator. For
                    // columns A, B, C, idx reaches 3 == Length on C, giving "A;B;C"; one column
                    // gives just "A".
                    string fkeys = string.Empty;
                    int idx = 0;
                    foreach (DataColumn dc in dr.ChildColumns) {
                        idx++;
                        fkeys += dc.ColumnName + (idx == dr.ChildColumns.Length ? "" : ";");
                    }

                    ForeignKeyConstraint fk = dr.ChildKeyConstraint;
                    GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA rl = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA(dr.RelationName, fromTableSchema.PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP(), fkeys, toTableSchema.PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP(),
                        GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA.NLNGMNLCDFLBCIMJNLKCEDBDIIPNPEFKMFDD((VistaDBReferentialIntegrity)fk.UpdateRule, (VistaDBReferentialIntegrity)fk.DeleteRule), (string)fk.ExtendedProperties["description"]);

                    rl.IIJLKEBBPDDPEHFHCDAGICFDAOIAEHFCCALL(fromTable);
                    rl.MMANLAMAMFBCMHGIPFGKDFDDFMHCCDIIPIHH(toTable);
                    // All relations are collected first, keyed by relation name, and handed over
                    // in one call after the loop.
                    relations.Add(dr.RelationName, (IVistaDBRelationshipInformation)rl);
                }

                LLMMGCPNOEHMJMPJFKMENDCCGJNIAHCNFALM(relations);
            }

            PropertyCollection dbProperties = source.ExtendedProperties;
            // Only the "databaseObjects" key is used at database level; any other property is
            // ignored.
            foreach (string sectionName in dbProperties.Keys) {
                if (DatabaseObject.EqualNames(sectionName, "databaseObjects") == true) {
                    DataSet ds = new DataSet(sectionName);
                    string xml = (string)dbProperties[sectionName];
                    // Like the table sections, this text is encoded with
                    // Encoding.Unicode, matching the UTF-16 string.
                    using (Stream readStream = new MemoryStream(Encoding.Unicode.GetBytes(xml))) {
                        using (XmlReader reader = XmlReader.Create(readStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
                            ds.ReadXml(reader);
                        }
                    }

                    foreach (DataTable dt in ds.Tables) {
                        if (DatabaseObject.EqualNames(dt.TableName, "views") == true) {
                            // Each view row holds the name in column 0 and the expression in
                            // column 1.
                            foreach (DataRow dr in dt.Rows) {
                                string name = (string)dr[0];
                                string expr = (string)dr[1];
                                LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO view = new ViewList.ViewInfo(name);
                                view.Expression = expr;
                                _CreateView(view);
                            }
                        }
                        else if (DatabaseObject.EqualNames(dt.TableName, "assemblies") == true) {
                            foreach (DataRow dr in dt.Rows) {
                                string name = (string)dr[0];
                                string fileName = (string)dr[1];
                                string fullName = (string)dr[2];
                                string origPath = null;
                                // The original path is read only when the table has more than five
                                // columns, so a five-column table still loads with a null path.
                                // Columns 3 and 5 may be DBNull; column 4 holds the raw bytes.
                                if (dr.Table.Columns.Count > 5)
                                    origPath = dr.IsNull(5) ? null : (string)dr[5];
                                string description = dr.IsNull(3) ? null : (string)dr[3];
                                byte[] data = (byte[])dr[4];
                                HPAFGMBLNJDIMAFPCGBAJOBPCICPGAHDJCHJ(name, data, fileName, fullName, origPath, description);
                            }
                        }
                        else if (DatabaseObject.EqualNames(dt.TableName, "clrProcs") == true) {
                            foreach (DataRow dr in dt.Rows) {
                                string name = (string)dr[0];
                                string sigHash = (string)dr[1];
                                string returnType = (string)dr[2];
                                string className = (string)dr[3];
                                string origCls = dr.IsNull(4) ? null : (string)dr[4];
                                // Column 4 is passed before column 3 in this call.
                                PHLAEGBPPBIAELBEBBMPPKHNAIJCNAOFCPEK(name, sigHash, returnType, origCls, className);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enforcement is switched off before copying, so rows are written without constraint or
        /// identity checks. The finally block turns both back on and releases the table's locks
        /// even when an insert throws.
        /// </summary>
        private void CopyData(DataSet source) {
            foreach (DataTable dt in source.Tables) {
                IVistaDBTable dst = _OpenTable(dt.TableName, IsReadOnly());
                dst.EnforceConstraints = false;
                dst.EnforceIdentities = false;
                try {
                    foreach (DataRow dr in dt.Rows) {
                        // The row object is taken before Insert, filled, assigned back and posted.
                        IVistaDBRow row = dst.CurrentRow;
                        dst.Insert();
                        foreach (IVistaDBColumn c in row) {
                            // Each destination column is looked up in the source row by name, so a
                            // column missing from the source DataTable makes the DataRow indexer
                            // throw ArgumentException. DBNull becomes null.
                            object o = dr[c.Name];
                            c.Value = o == DBNull.Value ? null : o;
                        }
                        dst.CurrentRow = row;
                        ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG)dst).Post();
                    }
                } finally {
                    // Both settings are set to true, not to whatever they were before the copy.
                    dst.EnforceConstraints = true;
                    dst.EnforceIdentities = true;
                    ReleaseObjectLocks((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG)dst);
                }
            }
        }

        private void LoadFromDataReader() {
        }

        private void LoadFromReader() {
        }

        /// <summary>
        /// Wraps both schemas in one comparer and runs Compare. added receives its result, and the
        /// comparer is returned for the namespace methods below to read its dropped, changed and
        /// new sets.
        /// </summary>
        private FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ CompareSchemas(Table.TableSchema container, Table.TableSchema dv, out bool added) {
            FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ sch = new FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ(container, dv);
            added = sch.Compare();
            return sch;
        }

        private bool UpdateTableEntry(Table.TableSchema dst, Table.TableSchema src, bool forceCreate) {
            // Nothing happens when the names match and the descriptions are equal by
            // string.Compare, which is case-sensitive and treats two nulls as equal.
            if (DatabaseObject.EqualNames(dst.Name, src.Name, false) && string.Compare(dst.Description, src.Description) == 0)
                return false;

            ulong tableId = dst.PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP();
            // A table whose id equals the Row constant cannot be replaced, and VistaDBException
            // 126 is raised with its name.
            if (tableId == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                throw new VistaDBException(126, dst.Name);

            int dstRecordSize = (int)dst.GELKLFCKOEAOEFDJOECCKIDOLBAPOMKNHBEN();
            int srcRecordSize = (int)src.GELKLFCKOEAOEFDJOECCKIDOLBAPOMKNHBEN();
            // The old entry, with dst's name, description and record size, is replaced by the new
            // one with src's, keeping the same table id and type.
            ReplaceObject(forceCreate, VdbObjects.Table, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, dst.Name,
                tableId, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, dstRecordSize,
                true, null, dst.Description, null, null,
                VdbObjects.Table, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, src.Name, tableId, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, srcRecordSize,
                true, null, src.Description, null, null);

            return true;
        }

        /// <summary>
        /// Changes go in a fixed order: default values, then identities, then constraints. Within
        /// each, removals come first, then changed items, then new ones. The result is true as soon
        /// as any single step runs.
        /// </summary>
        private bool AddConstraintAndIdentityToNameSpace(DataStorage dst, FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ src, bool forceCreate, Row dv) {
            bool added = false;
            src.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA();
            src.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP();

            foreach (string s in src.GetDroppedDefaultValues().Keys) {
                JMMIJHKLGMGDIODPJJJKJIOFKKKCJKIJHCHG(dst, s, true);
                added = true;
            }

            // A changed default value is removed by its key before being defined again from its
            // new information.
            foreach (string s in src.GetChangedDefaultValues().Keys) {
                IVistaDBDefaultValueInformation condv = src.GetChangedDefaultValues()[s];
                JMMIJHKLGMGDIODPJJJKJIOFKKKCJKIJHCHG(dst, s, true);
                IPPOIHDFMKCILFLLKLEOIEGMDACIAHODPLMK(dst, condv.ColumnName, condv.Expression, condv.UseInUpdate, condv.Description);
                added = true;
            }

            foreach (IVistaDBDefaultValueInformation condv in src.GetNewDefaultValues().Values) {
                IPPOIHDFMKCILFLLKLEOIEGMDACIAHODPLMK(dst, condv.ColumnName, condv.Expression, condv.UseInUpdate, condv.Description);
                added = true;
            }

            // Add Identity
            foreach (string s in src.GetDroppedIdentities().Keys)
            {
                NDBMBPKKGJCDCLIDNKHPJLACFKAGAEFGEOBA(dst, s, true);
                added = true;
            }

            foreach (string s in src.GetChangedIdentities().Keys) {
                IVistaDBIdentityInformation idId = src.GetChangedIdentities()[s];
                // The column's row index in the compared schema locates the destination column.
                // dv's value at that index is converted into dst's current row, the current row's
                // counter is raised by one, and the identity is then defined with the new step.
                int rowIdx = src.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(s).RowIndex;
                Row.Column destIndex = dst.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[rowIdx];
                Conversion.Convert(dv[destIndex.RowIndex], dst.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[destIndex.RowIndex]);
                Row currentRow = dst.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
                currentRow.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(currentRow.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ() + 1);
                PMABINHGNELMJCIAGIBLBNBEPODCLOOAKHBC(dst, idId.ColumnName, idId.StepExpression);
                added = true;
            }

            foreach (IVistaDBIdentityInformation idId in src.GetNewIdentities().Values) {
                int rowIdx = src.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA().NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(idId.ColumnName).RowIndex;
                Row.Column destIndex = dst.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[rowIdx];
                Conversion.Convert(dv[destIndex.RowIndex], dst.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[destIndex.RowIndex]);
                Row currentRow = dst.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
                currentRow.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(currentRow.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ() + 1);
                // Only new identities refresh dst before the identity is defined; changed ones are
                // defined without a refresh.
                dst.Refresh();
                PMABINHGNELMJCIAGIBLBNBEPODCLOOAKHBC(dst, idId.ColumnName, idId.StepExpression);
                added = true;
            }

            foreach (string s in src.GetDroppedConstraints().Keys)
            {
                LEKDJJMCOMJFEHEGJPDNDBDJNJCCHNKJNAFH(dst, s, true);
                added = true;
            }

            // Add Constraints
            foreach (string s in src.BOPIGOKIBKNEMGLBKLACMCMCAICOBNOGDMNP().Keys) {
                IVistaDBConstraintInformation condv = src.BOPIGOKIBKNEMGLBKLACMCMCAICOBNOGDMNP()[s];
                BICGHIOBJGKFBBNCOGGDAJPPCCKGPHHBBIIE(dst, condv.Name, condv.Expression,
                    BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.From(condv.AffectsInsertion, condv.AffectsUpdate, condv.AffectsDelete),
                    condv.Description);
                added = true;
            }

            foreach (IVistaDBConstraintInformation cs in src.GetNewConstraints().Values) {
                BICGHIOBJGKFBBNCOGGDAJPPCCKGPHHBBIIE(dst, cs.Name, cs.Expression,
                    BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.From(cs.AffectsInsertion, cs.AffectsUpdate, cs.AffectsDelete),
                    cs.Description);
                added = true;
            }

            return added;
        }

        /// <summary>
        /// Returns true when at least one entry has changed, and false when there are none or all
        /// are unchanged. Unchanged entries are skipped entirely.
        /// </summary>
        private bool CleanNameSpace(FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ src, bool onlyRemove) {
            ulong containerId = src.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP();
            bool rv = false;

            foreach (FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ.FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG n in src.Values) {

                if (!n.IsChanged())
                    continue;

                rv = true;
                Row.Column item = (Row.Column)n.IADBDCKIKFMHNMJEIPNILNNAPKJNIPBJJIMF();
                // A column that must now reject nulls but still allows them is redefined with
                // AllowNull false, keeping its read-only, encrypted and packed settings.
                if (n.MustBeNotNull() && item.AllowNull) {
                    item.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(item.Name, false, item.ReadOnly, item.Encrypted, item.Packed);
                }

                // The old and new column are then handed on together with the container id and the
                // onlyRemove flag.
                HFJKJHCHLEMNFADGKPLPHHMOONGBCKAOLGFK(n.GetOldColumn(), item, containerId, onlyRemove);
            }

            return rv;
        }
    }
}
