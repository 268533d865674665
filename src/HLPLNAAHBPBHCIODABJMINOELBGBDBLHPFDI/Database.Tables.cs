/*
 * Opens, creates, alters and drops the database's tables, and re-creates foreign keys between
 * them. Each table operation takes the database tree lock first and releases it in a finally, with
 * file options built from the read-only flags and the isolated-storage setting. Opening and
 * creating follow the same sequence: build a Table from a schema, pass it to
 * KOECGLEPBEKPFBMGKMMPNHNDCBMPICBMDIBN, give the schema to its storage, then open or create the
 * storage file. Altering compares the old and new schema and then either changes the table in
 * place or copies its rows into a temporary table built from the new schema. After a copy, the
 * relationships are re-created through the foreign-key method. Six short wrappers forward column
 * add, find and load calls to two column collections keyed by table name.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Database : DataStorage
    {
        /// <summary>
        /// Adds a column under name to the JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG collection; the
        /// find and load wrappers below read that same collection by name.
        /// </summary>
        internal void LHLIIGMKLMOEDNNPNKADFHAKPPGGAPFEBOCG(string name, Row.Column item)
        {
            JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG.AddColumn(name, item);
        }

        /// <summary>
        /// Looks up a column in the same collection by name and alias; the lookup on the second
        /// collection always passes a null alias instead.
        /// </summary>
        internal VistaDB.Engine.Internal.IVistaDBColumnEx DJIKIKDBPIFEBIJBOFHCPELOOKEKHGMPBANB(string name, string alias)
        {
            return JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG.FindColumn(name, alias);
        }

        /// <summary>
        /// Loads the values kept under name in that collection into the given row.
        /// </summary>
        internal void IOGPAFNHNBPMLKEFFHLNDOEHKPOBFCAOJMGE(string name, Row table)
        {
            JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG.LoadValues(name, table);
        }

        /// <summary>
        /// The same three operations run against the second collection,
        /// ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL; altering a table removes the old name from both
        /// collections.
        /// </summary>
        internal void HENGLBGDLPIAGPLHLLAFIABDGEMIJMDKDGGH(string name, Row.Column item)
        {
            ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL.AddColumn(name, item);
        }

        internal VistaDB.Engine.Internal.IVistaDBColumnEx GFGKPCIOFHOIIOBJNIFJGMLLFNCIDOOHKOAM(string name)
        {
            return ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL.FindColumn(name, null);
        }

        internal void DDCPDHBJJJGJCDENIIOOIBENMCHKMDKLFPIE(string name, Row table)
        {
            ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL.LoadValues(name, table);
        }

        /// <summary>
        /// Opens an existing table by name and returns it, or returns null when the open fails and
        /// PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB returns true. CheckNotInUse runs before the tree
        /// lock is taken. When exclusive is false the file is opened shared, and it is opened
        /// read-only when either readOnly or the database itself is read-only.
        /// </summary>
        internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG FEMDGNIIGEFOFFBEKFMIAFODDBFEAONFMPHC(string tableName, bool exclusive, bool readOnly, bool withRelations)
        {
            PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.CheckNotInUse(tableName, exclusive);
            Table table = null;
            VistaDB.IO.StorageFile.AccessOptions openMode = new VistaDB.IO.StorageFile.AccessOptions(FileMode.Open, !exclusive, false, readOnly || IsReadOnly() ? FileAccess.Read : FileAccess.ReadWrite, IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().IsIsolatedStorage, IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ABHMBPJLEEIEDAOOFGEHKMFLCDEFBKPEJOLH());
            LockTree();
            try
            {
                // The empty-name check sits inside the try so that the finally block still runs
                // after LockTree has been called.
                if (string.IsNullOrEmpty(tableName))
                {
                    throw new VistaDBException(152);
                }
                // Reads the stored schema for the name; it supplies both the value passed to
                // Table.CreateTable and the argument used to open the storage.
                Table.TableSchema schema = DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, true);
                table = Table.CreateTable(tableName, this, null, schema.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO());
                DataStorage storage = table.GetStorage();
                // From here on, a failure passes the partly built table to
                // IDEGJIFAGBLFOCOAIMJJLPGIDMFHIHKPNLHD in the catch; table is still null there if
                // the empty-name check or the schema read failed.
                KOECGLEPBEKPFBMGKMMPNHNDCBMPICBMDIBN(table);
                storage.OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(schema);
                // The storage gets its schema first and is then opened with FileMode.Open, so a
                // table whose file does not exist fails here.
                storage.JCJNLDDDNLJEEEGJEFKKEOHGKBIEGJIMDDDN(openMode, schema.PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP());
                if (withRelations)
                {
                    // Relations are loaded only when the caller asks for them.
                    CBMFEHBCGIJHDLNNOAPBHBKBGPKDEFFDJAAJ(table, schema);
                }
                return table;
            }
            catch (Exception ex)
            {
                IDEGJIFAGBLFOCOAIMJJLPGIDMFHIHKPNLHD(table);
                // When the check returns true, the error is swallowed and null is returned;
                // otherwise the original exception is wrapped as error 125 with the table name.
                if (!PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                {
                    throw new VistaDBException(ex, 125, tableName);
                }
                return null;
            }
            finally
            {
                // Runs on every path, including the early return and the null return.
                UnlockTree(true);
            }
        }

        /// <summary>
        /// Builds schema objects on a table in a fixed order: indexes from schema.Indexes, then
        /// PGFAOBIIKJIEGJKIGKEILEDBOADFKGOLKBHI, then identities and defaults. Altering calls it on
        /// the temporary table only after the rows have been copied.
        /// </summary>
        internal void LELKJOGNMNGOCOKHCMABAIILCFIOMBFPIPEK(Table table, IVistaDBTableSchema schema)
        {
            KHMDOJLOIOLJOPMELDMDDBOEBIBBMGDFHLOI(table, schema.Indexes);
            PGFAOBIIKJIEGJKIGKEILEDBOADFKGOLKBHI(table, schema);
            AddIdentitiesAndDefaults(table, schema);
        }

        internal void LLMMGCPNOEHMJMPJFKMENDCCGJNIAHCNFALM(Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships)
        {
            // Starts with an empty list of reserved names, so only names of the sysN or
            // ForeignKeyN form get renamed.
            LLMMGCPNOEHMJMPJFKMENDCCGJNIAHCNFALM(relationships, new List<string>());
        }

        /// <summary>
        /// Creates each foreign key in relationships on its foreign table. globalNames holds names
        /// already in use, in upper case; each generated name is added to it, so later keys in the
        /// same call avoid it. An empty collection returns before any table is opened.
        /// </summary>
        internal void LLMMGCPNOEHMJMPJFKMENDCCGJNIAHCNFALM(Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships, IList<string> globalNames)
        {
            if (relationships.Count == 0)
            {
                return;
            }
            // This cache is case-insensitive, so each foreign table is opened once per call, even
            // when several relationships name it or name it with different letter case.
            Dictionary<string, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG> openTables = new Dictionary<string, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG>(StringComparer.CurrentCultureIgnoreCase);
            // The tables no one held open before are closed again after.
            List<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG> openedHere = new List<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG>();
            try
            {
                foreach (IVistaDBRelationshipInformation relation in relationships.Values)
                {
                    try
                    {
                        LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG foreignTable;
                        string foreignTableName = relation.ForeignTable;
                        if (!openTables.TryGetValue(foreignTableName, out foreignTable))
                        {
                            // opened reports whether _OpenTable opened the table for this call;
                            // only those tables go into openedHere.
                            foreignTable = _OpenTable(foreignTableName, IsReadOnly(), true, out bool opened);
                            openTables.Add(foreignTableName, foreignTable);
                            if (opened)
                            {
                                openedHere.Add(foreignTable);
                            }
                        }
                        string keyName = relation.Name;
                        Int32 number = 0;
                        // A key is renamed when its upper-cased name is in globalNames, or when it
                        // is "sys" or "ForeignKey" plus a number that formats back to exactly the
                        // whole name. Example: "sys12" parses to 12 and formats back to "sys12",
                        // so it is renamed. "sys012" also parses to 12 but formats to "sys12", so
                        // it is kept. A bare "sys" fails the parse and is kept.
                        if (globalNames.Contains(keyName.ToUpperInvariant()) || (keyName.StartsWith("sys", StringComparison.InvariantCultureIgnoreCase) && Int32.TryParse(keyName.Substring(3), out number) && keyName.Equals(string.Format("sys{0}", number), StringComparison.InvariantCultureIgnoreCase)) || (keyName.StartsWith("ForeignKey", StringComparison.InvariantCultureIgnoreCase) && Int32.TryParse(keyName.Substring(FNCILPJEIDBAKEDKFAHGEFPBDLJMCKGHMJKN), out number) && keyName.Equals(string.Format("ForeignKey{0}", number), StringComparison.InvariantCultureIgnoreCase)))
                        {
                            // The replacement is FK_<primary>_<foreign>. If that name is taken,
                            // the loop tries suffixes 1, 2, … and keeps the first free one: with
                            // FK_Orders_Items and FK_Orders_Items1 taken, the result is
                            // FK_Orders_Items2.
                            keyName = string.Format("FK_{0}_{1}", relation.PrimaryTable, relation.ForeignTable);
                            if (globalNames.Contains(keyName.ToUpperInvariant()))
                            {
                                Int32 suffix;
                                for (suffix = 1; globalNames.Contains(string.Format("{0}{1}", keyName, suffix).ToUpperInvariant()); suffix++)
                                {
                                }
                                keyName = string.Format("{0}{1}", keyName, suffix);
                            }
                            globalNames.Add(keyName.ToUpperInvariant());
                            // The status message is reported under the relationship's original
                            // name, and the message names the new one.
                            LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(0, VistaDBOperationStatusTypes.ConstraintOperation, relation.Name, "Renamed foreign key to " + keyName + " to prevent schema collisions");
                        }
                        String foreignKey;
                        // The key is split on ';', and each segment that both starts with '[' and
                        // ends with ']' loses those brackets and any spaces inside them. Other
                        // segments pass through unchanged: "[A ];B" becomes "A;B". The message is
                        // logged whenever a '[' appears, even if no segment changed.
                        if (relation.ForeignKey.Contains("["))
                        {
                            StringBuilder builder = new StringBuilder();
                            Boolean first = true;
                            foreach (String seg in relation.ForeignKey.Split(new char[] { ';' }))
                            {
                                if (first)
                                {
                                    first = false;
                                }
                                else
                                {
                                    builder.Append(';');
                                }
                                if (seg[0] == '[' && seg[seg.Length - 1] == ']')
                                {
                                    builder.Append(seg.TrimStart(new char[] { '[' }).TrimEnd(new char[] { ']' }).Trim());
                                }
                                else
                                {
                                    builder.Append(seg);
                                }
                            }
                            foreignKey = builder.ToString();
                            LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(0, VistaDB.DDA.VistaDBOperationStatusTypes.ConstraintOperation, relation.Name, "Removed invalid '[]'s from key names.");
                        }
                        else
                        {
                            foreignKey = relation.ForeignKey;
                        }
                        // The key is created on the foreign table and references the primary
                        // table, with the relationship's update and delete rules and description.
                        foreignTable.CreateForeignKey(keyName, foreignKey, relation.PrimaryTable, relation.UpdateIntegrity, relation.DeleteIntegrity, relation.Description);
                    }
                    catch (Exception)
                    {
                        // When the check returns true, a failed relationship is skipped and the
                        // loop goes on to the next one. Otherwise the exception propagates, and
                        // the finally still releases every cached table.
                        if (!this.PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                foreach (LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG openTable in openTables.Values)
                {
                    // The second argument is true only for tables this call opened, as recorded in
                    // openedHere.
                    ReleaseObjectLocks(openTable, openedHere.Contains(openTable));
                }
                openTables.Clear();
            }
        }

        /// <summary>
        /// Creates a new table from schema and returns it. Before any lock is taken, the schema
        /// must have at least one column and at most NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ columns,
        /// and the byte figure from GELKLFCKOEAOEFDJOECCKIDOLBAPOMKNHBEN must stay below
        /// OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK. FileMode.CreateNew makes the file creation fail if
        /// the file already exists.
        /// </summary>
        internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM(IVistaDBTableSchema schema, Boolean exclusive, Boolean readOnly, Boolean createSchemaObjects)
        {
            string tableName = schema.Name;
            Table table = null;
            if (schema.ColumnCount == 0)
            {
                throw new VistaDBException(124, tableName);
            }
            if (schema.ColumnCount > NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ)
            {
                throw new VistaDBException(154, NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ.ToString());
            }
            if (((Table.TableSchema)schema).GELKLFCKOEAOEFDJOECCKIDOLBAPOMKNHBEN() >= OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK())
            {
                throw new VistaDBException(167, ((Table.TableSchema)schema).GELKLFCKOEAOEFDJOECCKIDOLBAPOMKNHBEN().ToString() + " bytes");
            }
            VistaDB.IO.StorageFile.AccessOptions openMode = new VistaDB.IO.StorageFile.AccessOptions(FileMode.CreateNew, !exclusive, false, (readOnly ? FileAccess.Read : FileAccess.ReadWrite), IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().IsIsolatedStorage, IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ABHMBPJLEEIEDAOOFGEHKMFLCDEFBKPEJOLH());
            LockTree();
            // Stays false until LookupTable returns; an error 301 raised before that point is
            // reported as the table name exceeding the name column's length.
            bool nameChecked = false;
            try
            {
                string existingName;
                Table.TableType tableType;
                ulong existingId = LookupTable(tableName, out existingName, out tableType, false);
                nameChecked = true;
                // Any id other than Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ means a table with
                // this name already exists, which raises error 145.
                if (existingId != Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                {
                    throw new VistaDBException(145, tableName);
                }
                // The new storage id is reserved before the table object is built and is passed to
                // storage creation. The resulting StorageId is then written back into the schema.
                ulong storageId = GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1);
                table = Table.CreateTable(tableName, this, null, ((Table.TableSchema)schema).EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO());
                DataStorage storage = table.GetStorage();
                KOECGLEPBEKPFBMGKMMPNHNDCBMPICBMDIBN(table);
                storage.OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(schema);
                storage.CGEFFNPMBKKNEADNHLBLMBFDBCKNIIAJMEAO(openMode, storageId, true);
                ((Table.TableSchema)schema).ALOOKGPPEHCKHMBIPJMHHFDINLLAKJBIFHNO(storage.StorageId);
                // When false, as the alter path passes for its temporary table, indexes,
                // identities and defaults are left for the caller to build.
                if (createSchemaObjects)
                {
                    LELKJOGNMNGOCOKHCMABAIILCFIOMBFPIPEK(table, schema);
                }
                return table;
            }
            catch (VistaDBException dbException)
            {
                IDEGJIFAGBLFOCOAIMJJLPGIDMFHIHKPNLHD(table);
                if (!nameChecked && dbException.ErrorId == 301)
                {
                    throw new VistaDBException(dbException, 119, tableName + " name exceeds maximum of " + FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[nameColumnIndex].MaxLength.ToString() + " characters for this database.");
                }
                // Otherwise, the chain of inner VistaDBExceptions is walked to the first one with
                // error 301. Its Data["Column"] names the column that overflowed: the name and
                // description columns each get a message stating their length limit.
                if (dbException.Contains(301))
                {
                    VistaDBException inner = dbException;
                    while (inner != null && inner.ErrorId != 301)
                    {
                        inner = inner.InnerException as VistaDBException;
                    }
                    if (inner != null)
                    {
                        object column = inner.Data["Column"];
                        if (column != null)
                        {
                            if (column.ToString().Equals(FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[nameColumnIndex].Name))
                            {
                                throw new VistaDBException(dbException, 119, tableName + " column name " + inner.Data["Value"].ToString() + " exceeds maximum of " + FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[nameColumnIndex].MaxLength.ToString() + " characters for this database.");
                            }
                            if (column.ToString().Equals(FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[descriptionColumnIndex].Name))
                            {
                                throw new VistaDBException(dbException, 119, tableName + " description exceeds maximum of " + FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[descriptionColumnIndex].MaxLength.ToString() + " characters for this database.");
                            }
                        }
                    }
                }
                // Every other VistaDBException is wrapped as plain error 119 with the table name.
                throw new VistaDBException(dbException, 119, tableName);
            }
            catch (Exception ex)
            {
                // Other exception types get the same cleanup and are also wrapped as error 119.
                IDEGJIFAGBLFOCOAIMJJLPGIDMFHIHKPNLHD(table);
                throw new VistaDBException(ex, 119, tableName);
            }
            finally
            {
                UnlockTree(true);
            }
        }

        /// <summary>
        /// Alters table tableName to match newSchema. tempName is formatted from the raw argument,
        /// before tableName is normalised by PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB. Rows are copied
        /// only on the slow path; both paths end in the same commit-or-rollback finally blocks.
        /// </summary>
        internal void ANOJMKDLIEGAMKHEHEFJPHENBMHMCINCFBBN(string tableName, Table.TableSchema newSchema, Boolean ignoreUsage, Boolean option)
        {
            string tempName = string.Format(DataStorage.BKMFEFOKKCEMANLOBAIDHKHOGINJEAMAJJOP, tableName);
            tableName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(tableName);
            string newName = newSchema.Name;
            bool committed = false;
            bool changed = false;
            // The same call on tempName, with the same flags, runs again in the outer finally.
            IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(tempName, true, false, false, false);
            this.LockTree();
            try
            {
                GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships = null;
                bool openedHere;
                Table table = (Table)_OpenTable(tableName, IsReadOnly(), true, out openedHere);
                DataStorage storage = table.GetStorage();
                // Unless ignoreUsage is true, error 208 is raised when either storage check
                // reports true. Because it is thrown inside the outer try, callers see it wrapped
                // as error 120.
                if (!ignoreUsage)
                {
                    if (storage.GABCBDLBCEFAKCCBJIHHOIBNNIODAIJOACKP() || storage.GJIBCJCEBAKCFHMMFCIIOOMEBANJHGODCMIE())
                    {
                        throw new VistaDBException(208, storage.Name);
                    }
                }
                Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM indexes = null;
                storage.LockTree();
                try
                {
                    // With ignoreUsage, a database whose guid is Guid.Empty is given a new guid
                    // before the schemas are compared.
                    if (ignoreUsage && MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GetDatabaseGuid() == Guid.Empty)
                    {
                        MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().SetDatabaseGuid(Guid.NewGuid());
                    }
                    Table.TableSchema oldSchema = DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, true);
                    bool hasRelations;
                    // hasRelations decides whether the fast path maps the difference onto
                    // tempSchema and builds a mapping row.
                    FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ difference = CompareSchemas(oldSchema, newSchema, out hasRelations);
                    // The temporary schema starts with only the temporary name, the default type
                    // and the new description; the mapping call fills in the rest from difference.
                    Table.TableSchema tempSchema = new Table.TableSchema(tempName, Table.TableType.Default, newSchema.Description, 0, this);
                    bool needsRebuild = difference.DPPJNKFIOADKFJNEHFFICLDKAMHKJMGIBCIO(false, this);
                    CCPLNMIHOMPKCDDOJFFIMJBMOOBLPCPFKOHN(table, difference);
                    // Fast path: when no rebuild is needed and the collection is empty, the table
                    // is altered in place and no copy is made. Each step's result is ORed into
                    // changed, so a false from a later step never hides an earlier change. A new
                    // or changed default or constraint takes the copy, where the new table reads
                    // it as CreateTable does and refuses one that does not parse.
                    if (!needsRebuild && difference.CPAOGAGGPMPEFMFCELAEJECOOFFAADGBCGOC().Count == 0 && difference.GetNewDefaultValues().Count + difference.GetChangedDefaultValues().Count + difference.GetNewConstraints().Count + difference.BOPIGOKIBKNEMGLBKLACMCMCAICOBNOGDMNP().Count == 0)
                    {
                        Row mapping = null;
                        // Without relations, mapping stays null when it is passed to
                        // AddConstraintAndIdentityToNameSpace.
                        if (hasRelations)
                        {
                            difference.GGBBHHJLMHPAIAIKKGJABENIICHDMOFOALBB(tempSchema);
                            mapping = DNMCNGBAOPGKEFEDEBIMPIJHGHGNJCBGOIBG(table, difference, tempSchema);
                        }
                        changed = AddConstraintAndIdentityToNameSpace(storage, difference, false, mapping);
                        changed = CleanNameSpace(difference, false) || changed;
                        changed = BDAAFJPNOGJKLLLAHAAIIKKFMLLHCIJLLBJN(table, difference, false) || changed;
                        // committed takes whatever UpdateTableEntry reports for the old-to-new
                        // entry update; the outer finally decides its rollback from this value
                        // alone.
                        committed = UpdateTableEntry(oldSchema, newSchema, false);
                        if (committed || changed)
                        {
                            // Entries kept under the old name are removed from both column
                            // collections, and their removal also counts as a change.
                            if (JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG.ContainsKey(oldSchema.Name) || ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL.ContainsKey(oldSchema.Name))
                            {
                                JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG.RemoveKey(oldSchema.Name);
                                ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL.RemoveKey(oldSchema.Name);
                                changed = true;
                            }
                        }
                        // New indexes are not built here. They are copied into indexes and built
                        // in the finally, after the storage lock is released and the table has
                        // been reopened under newName.
                        if (difference.IFEBKGKJDKNGLODPABDFFMGMOFGMNOJLKDJI().Count > 0)
                        {
                            indexes = difference.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA().EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI();
                            indexes.Clear();
                            foreach (IVistaDBIndexInformation index in difference.IFEBKGKJDKNGLODPABDFFMGMOFGMNOJLKDJI().Values)
                            {
                                indexes.Add(index.Name, index);
                            }
                        }
                        if (changed)
                        {
                            storage.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
                        }
                        // This return still runs both finally blocks: storage unlock, commit or
                        // rollback, index build, outer unlock, and the second call on tempName.
                        return;
                    }
                    // Slow path: the same mapping the fast path makes only when relations exist is
                    // always made here.
                    difference.GGBBHHJLMHPAIAIKKGJABENIICHDMOFOALBB(tempSchema);
                    DNMCNGBAOPGKEFEDEBIMPIJHGHGNJCBGOIBG(table, difference, tempSchema);
                    tempSchema.FPKCBNBLHLFOHHCDHAEBGBEINPDGFIAJGAAE(false);
                    // The temporary table is created exclusive and without schema objects, so the
                    // rows are copied before its indexes are built.
                    Table tempTable = (Table)CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM(tempSchema, true, IsReadOnly(), false);
                    try
                    {
                        table.GetStorage().KKNNHFABLODEPLBDCPNEALKDOEKFALEDMFEA(difference);
                        // The third argument is the inverse of ignoreUsage.
                        table.CopyDataTo(tempTable, null, !ignoreUsage, false);
                        LELKJOGNMNGOCOKHCMABAIILCFIOMBFPIPEK(tempTable, tempSchema);
                        // The relationships are collected from the temporary schema and re-created
                        // only after the old table object has been disposed.
                        relationships = GPNEJMPJEAPMBEAEKOEHBDIAKCLIFMDMJBKB(difference, tempSchema, false);
                    }
                    finally
                    {
                        // The temporary table object is disposed whether or not the copy
                        // succeeded.
                        if (tempTable != null)
                        {
                            ((IDisposable)tempTable).Dispose();
                        }
                    }
                    // Receives the original name and the old storage id; the table entry is then
                    // updated from tempSchema to newSchema.
                    this.JHMFOBDBFHOMBADCBNPFMMKDNBNBCEGNGNLD(tableName, storage.StorageId, false);
                    UpdateTableEntry(tempSchema, newSchema, false);
                    storage.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
                    changed = true;
                }
                finally
                {
                    storage.UnlockTree(false);
                    // Rolls back only when nothing changed and nothing was committed; for example,
                    // the fast path where every step returned false.
                    bool rollback = !changed && !committed;
                    storage.LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(rollback, changed);
                    if (rollback)
                    {
                        ResetTransactionState();
                    }
                    ReleaseObjectLocks(table, openedHere);
                    if (indexes != null)
                    {
                        // The table is reopened by newName because the entry may now carry the new
                        // name.
                        table = (Table)_OpenTable(newName, IsReadOnly(), true, out openedHere);
                        try
                        {
                            KHMDOJLOIOLJOPMELDMDDBOEBIBBMGDFHLOI(table, indexes);
                        }
                        finally
                        {
                            ReleaseObjectLocks(table, openedHere);
                        }
                    }
                }
                // Only the slow path gets here: the old table object is replaced, so it leaves the
                // registry and the next open reads the new table.
                table.Dispose();
                // relationships is non-null only when the slow path got past the copy.
                if (relationships != null)
                {
                    ResolveRelationships(relationships);
                    LLMMGCPNOEHMJMPJFKMENDCCGJNIAHCNFALM(relationships);
                }
                committed = true;
            }
            catch (Exception ex)
            {
                // Every failure, error 208 included, is wrapped as error 120 with the new name.
                throw new VistaDBException(ex, 120, newName);
            }
            finally
            {
                UnlockTree(false);
                // The outer transaction ends here, with the first argument true whenever committed
                // is false.
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!committed, true);
                if (!committed)
                {
                    ResetTransactionState();
                }
                IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(tempName, true, false, false, false);
            }
        }

        /// <summary>
        /// Drops a table: it disposes the open object from the registry if there is one, then makes
        /// the same call with the same flags that the alter path makes on tempName. The name is
        /// passed on even when no open table was found.
        /// </summary>
        internal void JMCIAGPHPOCFPJIDEMHANFDPNLBGJFBKLIKB(string tableName)
        {
            Table table = PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.FindTable(tableName);
            if (table != null)
            {
                table.Dispose();
            }
            this.IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(tableName, true, false, false, false);
        }
    }
}
