/*
 * Reads and writes the schema catalog rows for tables, columns, the database description, indexes,
 * identities, defaults, constraints and relationships, using the shared helpers IterateObjects,
 * InsertObject, ReplaceObject and DeleteObjects. Readers pass a callback delegate plus an object[]
 * whose first slot holds the collection or row the callback fills. Several entry points take
 * LockTree and release it in a finally block, so the lock is freed even when the work throws.
 * Setters for identities, defaults and constraints delete any existing entry before inserting.
 * Writers touching a table call MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH on it before changing its
 * catalog rows.
 */
using System;
using System.Collections;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Calls the five-argument overload with fixed flags, which takes and releases LockTree
		/// again while this call still holds it. UnregisterTrackedTable runs only when
		/// DropAnchorIfUnused returns false. Any failure is rethrown wrapped with code 121 and the
		/// name.
		/// </summary>
		internal void IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(string name)
		{
			LockTree();
			try
			{
				IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(name, deleteOpenDb: true, closeOpenDb: false, checkIfInDbBeneath: true, checkIfInTransaction: true);
				if (!DropAnchorIfUnused())
				{
					UnregisterTrackedTable(name);
				}
			}
			catch (Exception ex)
			{
				throw new VistaDB.Diagnostic.VistaDBException(ex, 121, name);
			}
			finally
			{
				UnlockTree(true);
			}
		}

		internal void IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(string name, bool deleteOpenDb, bool closeOpenDb, bool checkIfInDbBeneath, bool checkIfInTransaction)
		{
			LockTree();
			try
			{
				JHMFOBDBFHOMBADCBNPFMMKDNBNBCEGNGNLD(name, deleteOpenDb, closeOpenDb, checkIfInDbBeneath, checkIfInTransaction);
			}
			catch (Exception ex)
			{
				throw new VistaDB.Diagnostic.VistaDBException(ex, 121, name);
			}
			finally
			{
				// Passes the caller's deleteOpenDb flag to UnlockTree, where the other methods
				// here pass a literal true.
				UnlockTree(deleteOpenDb);
			}
		}

		/// <summary>
		/// Returns a TableNameCollection built with the database culture. The Table entries under
		/// the root parent Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ are visited, and each is handed
		/// to GHMMNKLNLEMEAEAAOCBAMCNPGKEMLBJODGEP, which finds the collection in parameters[0].
		/// </summary>
		internal TableNameCollection BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI()
		{
			LockTree();
			try
			{
				TableNameCollection result = new TableNameCollection(GetCulture());
				Database.VdbObjects objectType = Database.VdbObjects.Table;
				ulong parentId = Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
				PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN callback = new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(GHMMNKLNLEMEAEAAOCBAMCNPGKEMLBJODGEP);
				object[] parameters = new object[1] {
					result
				};
				IterateObjects(objectType, parentId, callback, parameters);
				return result;
			}
			finally
			{
				UnlockTree(true);
			}
		}

		/// <summary>
		/// Loads relationships with parent id 0 into a new collection and returns it under the tree
		/// lock.
		/// </summary>
		internal VistaDB.DDA.IVistaDBRelationshipCollection MEDJHFGBEICGBPKFBNDHOGHIGEJECIEKIJGM()
		{
			LockTree();
			try
			{
				GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO();
				LoadRelationships(0uL, relationships);
				return relationships;
			}
			finally
			{
				UnlockTree(true);
			}
		}

		/// <summary>
		/// Visits Description entries under the root parent and lets the callback append to the
		/// ArrayList. Only element 0 is returned; an empty list yields null rather than an empty
		/// string.
		/// </summary>
		internal string GCKECODJNJBPDNADJLEHBGINHBOEJOGDPMEP()
		{
			LockTree();
			try
			{
				ArrayList arrayList = new ArrayList();
				Database.VdbObjects objectType = Database.VdbObjects.Description;
				ulong parentId = Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
				PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN callback = new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(EnumeratePrimaryKeys);
				object[] parameters = new object[1] {
					arrayList
				};
				IterateObjects(objectType, parentId, callback, parameters);
				return (arrayList.Count != 0) ? ((string)arrayList[0]) : null;
			}
			finally
			{
				UnlockTree(true);
			}
		}

		/// <summary>
		/// Any stored description is removed first, so a null or zero-length argument leaves none,
		/// and any other value replaces the old one rather than adding a second entry.
		/// </summary>
		internal void KJKFJBJDAACJCEGPHPIPEDMOKKMLAGNPEAPE(string description)
		{
			LockTree();
			try
			{
				DeleteObjects(Database.VdbObjects.Description, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, null, false);
				if (description != null && description.Length != 0)
				{
					InsertObject(true, Database.VdbObjects.Description, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, ALGGHLHALBKBJKBLNDANDADOHHLDEPGEEKAM, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0L, true, null, description, null, null);
				}
			}
			finally
			{
				UnlockTree(true);
			}
		}

		internal void PIBGJNHIJKBAONHIBPFANEJLLMFJIIACAFGB(DataStorage table)
		{
			// Each column returned by FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG gets both calls, in
			// this order, before the table-wide step and the schema rules are applied.
			foreach (Row.Column column in table.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG())
			{
				table.FIEPKDAEPHKMDDOFJDECJBJLDPIONCOJFGEF(column);
				table.JAFMPGCNMDHIONMMIFNAOBICGPFHKKNGHOFB(column);
			}
			table.BPCODPLBPEOEEONMNPMJINJICLOEKANLLNJH();
			AddColumnRulesFromSchema(table, DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(table.Name, true));
		}

		/// <summary>
		/// Resolves the stored table pointer by name, then fills a fresh row from
		/// LEJCEGIAIHNIMHEKHIEHHPFPBOGNJBIJOAAO with that table's columns while the tree lock is
		/// held.
		/// </summary>
		internal VistaDB.Engine.Internal.IRowBufferInternal MNEHKDOJNFPCLEDJCKFIOINEGINGIDCHMPDA(string tableName)
		{
			LockTree();
			try
			{
				string storedName;
				Table.TableType tableType;
				ulong tablePointer = LookupTable(tableName, out storedName, out tableType, true);
				return MNAHIHNNCPDOMOIECHPFJEPCDKPMCAMDFOED(tablePointer, LEJCEGIAIHNIMHEKHIEHHPFPBOGNJBIJOAAO());
			}
			finally
			{
				UnlockTree(true);
			}
		}

		/// <summary>
		/// Writes one Table entry carrying the schema options and description, then one Column
		/// entry per schema column. Each column entry is keyed by the table's StorageId and stores
		/// the column's RowIndex and its type signature in the options field.
		/// </summary>
		internal void JCFIDFFGGPBPGPCJDGGNIFLKBOKNBLGGDAKF(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, VistaDB.DDA.IVistaDBTableSchema schema)
		{
			long tableOptions = (int)((Table.TableSchema)(object)schema).EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO();
			InsertObject(false, Database.VdbObjects.Table, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, table.Name, table.StorageId, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, tableOptions, true, null, schema.Description, null, null);
			foreach (VistaDB.DDA.IVistaDBColumnAttributes column in schema)
			{
				ulong value = GetTypeSignature(column);
				InsertObject(false, Database.VdbObjects.Column, table.StorageId, column.Name, (ulong)column.RowIndex, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, (long)value, true, null, column.Description, null, null);
			}
		}

		/// <summary>
		/// Scans every relationship and stops at the first whose
		/// FOFDJPLEOKAOIECJBNIEOBDBMDCBHJALAEMG name matches tableName under EqualNames. On a match
		/// it sets relationshipName and returns true; otherwise it returns false and leaves the ref
		/// argument as it was.
		/// </summary>
		internal bool LBLGNPBDMLGFMMNLGIBFLHEBCKBCIBPLJAKC(string tableName, ref string relationshipName)
		{
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO();
			LoadRelationships(0uL, relationships);
			foreach (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA relationship in relationships.Values)
			{
				if (DatabaseObject.EqualNames(relationship.FOFDJPLEOKAOIECJBNIEOBDBMDCBHJALAEMG(), tableName))
				{
					relationshipName = relationship.Name;
					return true;
				}
			}
			return false;
		}

		internal bool OCHNBAFHNNBCBNLKIAPJDONNLFHGMFJKLMEE(string tableName)
		{
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO();
			LoadRelationships(0uL, relationships);
			foreach (VistaDB.DDA.IVistaDBRelationshipInformation relationship in relationships.Values)
			{
				// A relationship counts only when the table is the primary side and a different
				// table is the foreign side, so a table that references only itself yields false.
				if (DatabaseObject.EqualNames(relationship.PrimaryTable, tableName) && !DatabaseObject.EqualNames(relationship.ForeignTable, tableName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Rewrites the index entry. The old key uses index.Alias and the current expression; the
		/// new values take indexInfo.Name and indexInfo.KeyExpression. The isNew flag is forwarded
		/// to ReplaceObject.
		/// </summary>
		internal void EJLJBFFLLEOFCPBLDHLKFOFIJAHBIGFKPGMM(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index, VistaDB.DDA.IVistaDBIndexInformation indexInfo, bool isNew)
		{
			((DataStorage)index.ParentRowset).MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			ReplaceObject(isNew, Database.VdbObjects.Index, index.ParentRowset.StorageId, index.Alias, index.StorageId, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, index.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD(), index.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().HCGOLNDPFNNGPFCJJJDIAPJADELKNMLMFJAD(), index.ODLDLBGIELIDEKLPJFJDGJPKDPGDJDCNHBOD(), null, index.INPAANMMCCDFPCAPHABHGPKMJNBOHLHCNMAP(), null, Database.VdbObjects.Index, index.ParentRowset.StorageId, indexInfo.Name, index.StorageId, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, index.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD(), index.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().HCGOLNDPFNNGPFCJJJDIAPJADELKNMLMFJAD(), indexInfo.KeyExpression, null, index.INPAANMMCCDFPCAPHABHGPKMJNBOHLHCNMAP(), null);
			// XOR runs the fix only when the index's current flag differs from indexInfo.Primary:
			// false ^ true runs it, true ^ true skips it.
			if (index.BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM() ^ indexInfo.Primary)
			{
				FixPrimaryKeyColumns(index.ParentRowset.StorageId, index.HAEKBJMEGEINCBHLBNGLLFFONMADDGHJFPKM().GJGMCEEHHONHHIMLEAHMDHPPOMJKKBGCNEAB(), false);
			}
		}

		internal void NIDNCBPDFDGNIPEOAEABCOEFPJHMGCLMMBPL(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index)
		{
			((DataStorage)index.ParentRowset).MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			// The stored expression is cut to the MaxLength of the column at
			// scriptValueColumnIndex. For example, with a MaxLength of 100, a 150-character
			// expression keeps its first 100 characters.
			int maxLength = MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[scriptValueColumnIndex].MaxLength;
			string text = index.ODLDLBGIELIDEKLPJFJDGJPKDPGDJDCNHBOD();
			if (text.Length > maxLength)
			{
				text = text.Substring(0, maxLength);
			}
			InsertObject(false, Database.VdbObjects.Index, index.ParentRowset.StorageId, index.Alias, index.StorageId, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, index.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD(), index.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().HCGOLNDPFNNGPFCJJJDIAPJADELKNMLMFJAD(), text, null, index.INPAANMMCCDFPCAPHABHGPKMJNBOHLHCNMAP(), null);
			// The primary key columns are fixed only when the new index reports true from
			// BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM.
			if (index.BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM())
			{
				FixPrimaryKeyColumns(index.ParentRowset.StorageId, index.HAEKBJMEGEINCBHLBNGLLFFONMADDGHJFPKM().GJGMCEEHHONHHIMLEAHMDHPPOMJKKBGCNEAB(), false);
			}
		}

		internal void KFJPGJEDHBONGIFLAMGFLBJIACEOMKEGLLHN(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index)
		{
			// Both checks run before anything is changed, so a throw leaves this table's catalog
			// entries untouched. An alias missing from the table's loaded indexes throws 127.
			VistaDB.DDA.IVistaDBIndexCollection iVistaDBIndexCollection = new Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM();
			DFKPBBLOLOADHIIBEPBOLILHNEOKGOGMFKGP(index.ParentRowset.StorageId, iVistaDBIndexCollection);
			if (!iVistaDBIndexCollection.ContainsKey(index.Alias))
			{
				throw new VistaDB.Diagnostic.VistaDBException(127, index.Alias);
			}
			string relationshipName = null;
			// When BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM is true and a relationship matches the
			// table name, the drop is refused with code 199 and that relationship's name.
			if (index.BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM() && LBLGNPBDMLGFMMNLGIBFLHEBCKBCIBPLJAKC(index.ParentRowset.Name, ref relationshipName))
			{
				throw new VistaDB.Diagnostic.VistaDBException(199, relationshipName);
			}
			((DataStorage)index.ParentRowset).MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			DeleteObjects(Database.VdbObjects.Index, index.ParentRowset.StorageId, index.Alias, false);
		}

		/// <summary>
		/// Loads the table's identity entries into a new collection and tests it for the column
		/// name.
		/// </summary>
		internal bool BNLKNGEEIACMBMADCLPJNHNJMAOLOPOKLBBB(DataStorage table, string columnName)
		{
			Table.TableSchema.IdentityCollection identities = new Table.TableSchema.IdentityCollection();
			GAEDPKLGFKBCLMJJMIGMGJINCKGGHBJBDKJP(table.StorageId, identities, table.Name);
			return identities.ContainsKey(columnName);
		}

		/// <summary>
		/// Removes any existing identity and any default for the column before inserting, so this
		/// path never leaves the column with both a default and an identity. The expression goes in
		/// the script slot, and the options value is 0.
		/// </summary>
		internal void PMABINHGNELMJCIAGIBLBNBEPODCLOOAKHBC(DataStorage table, string columnName, string expression)
		{
			if (BNLKNGEEIACMBMADCLPJNHNJMAOLOPOKLBBB(table, columnName))
			{
				NDBMBPKKGJCDCLIDNKHPJLACFKAGAEFGEOBA(table, columnName, false);
			}
			if (PDLBNPBMPFKIDJHNPNLHCEAMNEJFIOMHEOPG(table, columnName))
			{
				JMMIJHKLGMGDIODPJJJKJIOFKKKCJKIJHCHG(table, columnName, false);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			InsertObject(false, Database.VdbObjects.Identity, table.StorageId, columnName, 0uL, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0L, true, expression, null, null, null);
		}

		internal void NDBMBPKKGJCDCLIDNKHPJLACFKAGAEFGEOBA(DataStorage table, string columnName, bool mustExist)
		{
			// When mustExist is false, a missing identity is not an error and the delete simply
			// finds nothing. When it is true, a missing identity throws 185.
			if (mustExist && !BNLKNGEEIACMBMADCLPJNHNJMAOLOPOKLBBB(table, columnName))
			{
				throw new VistaDB.Diagnostic.VistaDBException(185, columnName);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			DeleteObjects(Database.VdbObjects.Identity, table.StorageId, columnName, false);
		}

		/// <summary>
		/// Loads the table's default-value entries and tests them for the column name.
		/// </summary>
		internal bool PDLBNPBMPFKIDJHNPNLHCEAMNEJFIOMHEOPG(DataStorage table, string columnName)
		{
			Table.TableSchema.DefaultValueCollection defaults = new Table.TableSchema.DefaultValueCollection();
			AIJOAAEPMJKONFEJEBHDPBCAFDAPFLOGLBJO(table.StorageId, defaults);
			return defaults.ContainsKey(columnName);
		}

		internal void IPPOIHDFMKCILFLLKLEOIEGMDACIAHODPLMK(DataStorage table, string columnName, string expression, bool useInUpdate, string description)
		{
			if (PDLBNPBMPFKIDJHNPNLHCEAMNEJFIOMHEOPG(table, columnName))
			{
				JMMIJHKLGMGDIODPJJJKJIOFKKKCJKIJHCHG(table, columnName, false);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			// useInUpdate is stored as 1 or 0 in the options field, and the expression and
			// description are saved with it.
			InsertObject(false, Database.VdbObjects.DefaultValue, table.StorageId, columnName, 0uL, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, useInUpdate ? 1 : 0, true, expression, description, null, null);
		}

		internal void JMMIJHKLGMGDIODPJJJKJIOFKKKCJKIJHCHG(DataStorage table, string columnName, bool mustExist)
		{
			// Same contract as the identity drop, with 192 thrown when a required default is
			// missing.
			if (mustExist && !PDLBNPBMPFKIDJHNPNLHCEAMNEJFIOMHEOPG(table, columnName))
			{
				throw new VistaDB.Diagnostic.VistaDBException(192, columnName);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			DeleteObjects(Database.VdbObjects.DefaultValue, table.StorageId, columnName, false);
		}

		internal bool HDJPCIJMNPMGHILNOFICDPJNAONANLNBOJKJ(DataStorage table, string constraintName)
		{
			Table.TableSchema.ConstraintCollection constraints = new Table.TableSchema.ConstraintCollection();
			JKOJHHOOMAKINNJMEAOPGHKPELOCJBGCNDKC(table.StorageId, constraints);
			return constraints.ContainsKey(constraintName);
		}

		internal void BICGHIOBJGKFBBNCOGGDAJPPCCKGPHHBBIIE(DataStorage table, string constraintName, string expression, int option, string description)
		{
			// An existing constraint of the same name is dropped first, so calling this again with
			// that name replaces the constraint. The caller's option value is stored as-is.
			if (HDJPCIJMNPMGHILNOFICDPJNAONANLNBOJKJ(table, constraintName))
			{
				LEKDJJMCOMJFEHEGJPDNDBDJNJCCHNKJNAFH(table, constraintName, false);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			InsertObject(false, Database.VdbObjects.Constraint, table.StorageId, constraintName, 0uL, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, option, false, expression, description, null, null);
		}

		internal void LEKDJJMCOMJFEHEGJPDNDBDJNJCCHNKJNAFH(DataStorage table, string constraintName, bool mustExist)
		{
			// Throws 195 only when mustExist is true and the constraint is not found.
			if (mustExist && !HDJPCIJMNPMGHILNOFICDPJNAONANLNBOJKJ(table, constraintName))
			{
				throw new VistaDB.Diagnostic.VistaDBException(195, constraintName);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			DeleteObjects(Database.VdbObjects.Constraint, table.StorageId, constraintName, false);
		}

		internal void CMFKOAGHHEAJCBHAAPGBGPOHJDKBFEBJNMGD(string relationshipName, DataStorage table, DataStorage referencedTable, string keyExpression, VistaDB.DDA.VistaDBReferentialIntegrity updateIntegrity, VistaDB.DDA.VistaDBReferentialIntegrity deleteIntegrity, string description)
		{
			// Unlike the constraint setter, a duplicate relationship name is rejected with 204
			// instead of being replaced.
			if (EODADMFOKEEOGMFCPMNFIEGCEEFAJFCDLOLI(table, relationshipName))
			{
				throw new VistaDB.Diagnostic.VistaDBException(204, relationshipName);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			// Both referential-integrity choices are packed into one int by
			// NLNGMNLCDFLBCIMJNLKCEDBDIIPNPEFKMFDD and stored as the options value. The referenced
			// table's StorageId takes the slot the other inserts fill with
			// Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ.
			int integrityOptions = (int)GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA.NLNGMNLCDFLBCIMJNLKCEDBDIIPNPEFKMFDD(updateIntegrity, deleteIntegrity);
			InsertObject(false, Database.VdbObjects.Relationship, table.StorageId, relationshipName, 0uL, referencedTable.StorageId, integrityOptions, true, keyExpression, description, null, null);
		}

		internal void GOCJFHEBBPPIGLFFHFGEACPHLAJKFDLMBELA(string relationshipName, DataStorage table)
		{
			// Dropping a relationship that does not exist throws 205.
			if (!EODADMFOKEEOGMFCPMNFIEGCEEFAJFCDLOLI(table, relationshipName))
			{
				throw new VistaDB.Diagnostic.VistaDBException(205, relationshipName);
			}
			table.MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH();
			DeleteObjects(Database.VdbObjects.Relationship, table.StorageId, relationshipName, false);
		}

		/// <summary>
		/// Takes no lock itself. The caller at MNEHKDOJNFPCLEDJCKFIOINEGINGIDCHMPDA invokes it
		/// while holding LockTree. Column entries under tablePointer are handed to the callback
		/// along with the given row and a case-insensitivity flag, which is the inverse of
		/// CaseSensitive. After the final step the same row object that was passed in is returned.
		/// </summary>
		internal Row MNAHIHNNCPDOMOIECHPFJEPCDKPMCAMDFOED(ulong tablePointer, Row triggers)
		{
			bool insensitive = !CaseSensitive;
			Database.VdbObjects objectType = Database.VdbObjects.Column;
			ulong parentId = tablePointer;
			PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN callback = new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(APGMEPFBFJMCDILFPCFLMPIHBGCGCHHHHCOE);
			object[] parameters = new object[2]
			{
				triggers,
				insensitive
			};
			IterateObjects(objectType, parentId, callback, parameters);
			triggers.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
			return triggers;
		}
	}
}
