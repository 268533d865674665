/*
 * Applies a table alteration to the database's catalogue, using an alteration object that holds
 * the old schema, the new schema and named lists of indexes, constraints and defaults.
 * CCPLNMIHOMPKCDDOJFFIMJBMOOBLPCPFKOHN sorts old indexes into those lists by checking which key
 * columns were renamed, changed or lost, and rewrites constraint and default expressions for
 * renamed columns. BDAAFJPNOGJKLLLAHAAIIKKFMLLHCIJLLBJN then reads the drop list
 * (ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA) and the rebuild list
 * (CPAOGAGGPMPEFMFCELAEJECOOFFAADGBCGOC) that the sorting fills. The remaining methods reconcile
 * relationships, check a primary key against a table opened from the new schema, and delete a
 * table's catalogue entries.
 */
using System;
using System.Collections.Generic;

using VistaDB.DDA;
using VistaDB.Diagnostic;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Returns true when at least one index was dropped, updated or rebuilt. A primary index on
		/// the drop list raises error 321 when LBLGNPBDMLGFMMNLGIBFLHEBCKBCIBPLJAKC reports true
		/// for the table name, before that index is touched; indexes handled earlier in the loop
		/// stay handled.
		/// </summary>
		private bool BDAAFJPNOGJKLLLAHAAIIKKFMLLHCIJLLBJN(Table table, FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ alteration, bool option)
		{
			bool modified = false;
			IVistaDBIndexInformation index = null;
			string tableName = null, reference = null;
			foreach (string indexName in alteration.ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA().Keys)
			{
				index = alteration.ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA()[indexName];
				if (index.Primary)
				{
					tableName = alteration.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().Name;
					reference = null;
					if (LBLGNPBDMLGFMMNLGIBFLHEBCKBCIBPLJAKC(tableName, ref reference))
						throw new VistaDBException(321, tableName);
				}
				// A foreign-key index is updated rather than dropped, and its relation is removed
				// from the new schema's relation collection. Any other index is dropped outright.
				if (index.FKConstraint)
				{
					table.UpdateIndex(indexName, false);
					alteration.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA().NINBMBDNGAHIEMPFJDMJPJLFBENFHFPMHHHO().Remove(indexName);
				}
				else
					table.DropIndex(indexName, false);
				modified = true;
			}
			IVistaDBIndexInformation newIndex = null;
			LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP tableIndex = null;
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA oldRelation = null, newRelation = null;
			// For each foreign-key index on the rebuild list, a copy of the stored relation is
			// made with the index's new key expression. Only when the copy differs is the index
			// rebuilt through the storage and the stored relation replaced by
			// HBCNGKMIFPDPKJAPMMDMHOKFIJCDOGAEMCDA.
			foreach (string indexName in alteration.CPAOGAGGPMPEFMFCELAEJECOOFFAADGBCGOC().Keys)
			{
				newIndex = alteration.CPAOGAGGPMPEFMFCELAEJECOOFFAADGBCGOC()[indexName];
				tableIndex = (LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)table[indexName];
				if (newIndex.FKConstraint)
				{
					oldRelation = (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA)(object)alteration.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().NINBMBDNGAHIEMPFJDMJPJLFBENFHFPMHHHO()[indexName];
					// Every constructor value except the third comes from the old relation. The
					// third is the new index's key expression.
					newRelation = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA(oldRelation.Name, oldRelation.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC(), newIndex.KeyExpression, oldRelation.BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC(), oldRelation.IHKLCIPOGKEJDNLICOALFFOMJEEEPEADAAMN(), oldRelation.Description);
					if (!newRelation.Equals(oldRelation))
					{
						table.GetStorage().AJICJCALKPJMICIOPBNNBCMGJMDGPAOKALCL(tableIndex, newIndex, false);
						modified = true;
						HBCNGKMIFPDPKJAPMMDMHOKFIJCDOGAEMCDA(oldRelation, newRelation, false);
					}
				}
			}
			return modified;
		}
		/// <summary>
		/// For each old index that is still in the new schema and listed in
		/// NAMIIFBABHGNBNGKOAJIOJHMJHJMFFNLBIEL, decides whether it is dropped and created anew,
		/// dropped, rebuilt, or only given a new key expression. Key column positions are resolved
		/// against the table's current columns, so the names looked up are the old ones.
		/// </summary>
		private void CCPLNMIHOMPKCDDOJFFIMJBMOOBLPCPFKOHN(Table table, FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ alteration)
		{
			Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM
				oldIndexes = alteration.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI();
			Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM
				newIndexes = alteration.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA().EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI();
			IVistaDBIndexInformation newIndex = null;
			DataStorage database = table.GetStorage();
			Row
				columns = database.MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN();
			string indexName = null;
			foreach (Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation oldIndex in oldIndexes.Values)
			{
				indexName = oldIndex.Name;
				if (newIndexes.TryGetValue(indexName, out newIndex))
					if (newIndex != null)
						if (alteration.NAMIIFBABHGNBNGKOAJIOJHMJHJMFFNLBIEL().ContainsKey(indexName))
							if (newIndex.KeyStructure == null)
							{
								// A new index without a key structure leaves the listing. The old
								// index is put on the drop list if the table has it and it is not
								// already there, and the new one is listed in
								// IFEBKGKJDKNGLODPABDFFMGMOFGMNOJLKDJI.
								alteration.NAMIIFBABHGNBNGKOAJIOJHMJHJMFFNLBIEL().Remove(indexName);
								if (table.ContainsKey(indexName))
								{
									if (!alteration.ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA().ContainsKey(indexName))
										alteration.ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA().Add(indexName, (IVistaDBIndexInformation)oldIndex);
								}
								alteration.IFEBKGKJDKNGLODPABDFFMGMOFGMNOJLKDJI().Add(indexName, newIndex);
							}
							else
							{
								// Rebuilds the key text from new column names. Take key columns A,
								// descending B and C, where A is unchanged, B is renamed Bx and
								// C's change has no new column. The text is "A;DESC(Bx);", and the
								// rename sets rebuild.
								bool rebuild = false;
								string keyExpression = String.Empty;
								foreach (IVistaDBKeyColumn keyColumn in newIndex.KeyStructure)
								{
									IVistaDBColumnAttributes
										column = columns[keyColumn.RowIndex];
									string columnName = column.Name;
									FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ.FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG
										columnChange = null;
									// Key columns with no column change, or whose change yields no
									// new column, are left out of the key.
									if (alteration.TryGetValue(columnName, out columnChange))
									{
										IVistaDBColumnAttributes newColumn = columnChange.IADBDCKIKFMHNMJEIPNILNNAPKJNIPBJJIMF();
										if (newColumn != null)
										{
											string newColumnName = newColumn.Name;
											if (keyColumn.Descending)
												newColumnName = "DESC" + '(' + newColumnName + ')';
											keyExpression += newColumnName + ";";

											// A renamed key column rebuilds the index too, so that its key is
											// written under the new name.
											if (columnChange.IBHBCICKDHLHJPIBJCPKLEAIHJALOCAMJPEO() || !DatabaseObject.EqualNames(columnName, newColumn.Name, true))
												rebuild = true;

										}
									}
								}
								// The assembled text is passed through
								// IBHPLFOGOMMNEBLKJLKFLNFFLNEPKHDIMIAP before the emptiness test.
								// An empty result means no key column survived, so the index
								// leaves the new schema and the old one goes on the drop list.
								keyExpression = IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.IBHPLFOGOMMNEBLKJLKFLNFFLNEPKHDIMIAP(keyExpression);
								if (keyExpression.Length == 0)
								{
									alteration.NAMIIFBABHGNBNGKOAJIOJHMJHJMFFNLBIEL().Remove(indexName);
									newIndexes.Remove(indexName);
									alteration.ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA().Add(indexName, (IVistaDBIndexInformation)oldIndex);
								}
								else
								{
									// The index moves to the rebuild list only when a key column
									// was renamed or its change reports
									// IBHBCICKDHLHJPIBJCPKLEAIHJALOCAMJPEO. In every non-empty
									// case the new index takes the rewritten key expression.
									if (rebuild)
									{
										alteration.NAMIIFBABHGNBNGKOAJIOJHMJHJMFFNLBIEL().Remove(indexName);
										alteration.CPAOGAGGPMPEFMFCELAEJECOOFFAADGBCGOC().Add(indexName, newIndex);
									}
									((Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation)(object)newIndex).SetKeyExpression(keyExpression);
								}
							}
			}
			// Constraints listed in BKHBLLGNEMPHGHFEDIANGKKNOAPIHNPDNJGL whose expression names a
			// renamed column get the rewritten text and move to
			// BOPIGOKIBKNEMGLBKLACMCMCAICOBNOGDMNP. The rest stay where they were.
			IVistaDBConstraintCollection oldConstraints = alteration.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO();
			IVistaDBConstraintCollection newConstraints = alteration.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA().MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO();
			IVistaDBConstraintInformation newConstraint = null;
			foreach (IVistaDBConstraintInformation oldConstraint in oldConstraints.Values)
			{
				string constraintName = oldConstraint.Name;
				if (newConstraints.TryGetValue(constraintName, out newConstraint))
					if (alteration.BKHBLLGNEMPHGHFEDIANGKKNOAPIHNPDNJGL().ContainsKey(constraintName))
					{
						string
							expression = alteration.RenameColumns(newConstraint.Expression);
						// The renamed and original texts differ only when RenameColumns replaced
						// at least one name.
						bool renamed = expression != newConstraint.Expression;
						if (renamed)
						{
							((Table.TableSchema.ConstraintCollection.ConstraintInformation)(object)newConstraint).SetExpression(
								expression);
							alteration.BKHBLLGNEMPHGHFEDIANGKKNOAPIHNPDNJGL().Remove(
								constraintName);
							alteration.BOPIGOKIBKNEMGLBKLACMCMCAICOBNOGDMNP().Add(constraintName, newConstraint);
						}
					}

			}
			// A default's expression follows the renamed columns the same way; one kept as it was
			// is defined again.
			foreach (IVistaDBDefaultValueInformation defaultValue in alteration.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA().EHMHHGHKANDIFPIKNEAINMOMEOJDILPEKNIJ().Values)
			{
				string expression = alteration.RenameColumns(defaultValue.Expression);
				if (expression == defaultValue.Expression)
					continue;
				((Table.TableSchema.DefaultValueCollection.DefaultValueInformation)defaultValue).SetExpression(expression);
				// A default already listed as new keeps that status. Otherwise it is recorded as
				// changed under its column name, replacing any earlier entry.
				if (!alteration.GetNewDefaultValues().ContainsKey(defaultValue.ColumnName))
					alteration.GetChangedDefaultValues()[defaultValue.ColumnName] = defaultValue;
			}
		}
		/// <summary>
		/// Sorts every database relationship into dropped, unchanged, updated in place or deleted
		/// and returned, for the table named by the old schema. The returned collection is the new
		/// schema's relation collection, refilled only with the changed relations whose old
		/// catalogue entries were deleted.
		/// </summary>
		private GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO GPNEJMPJEAPMBEAEKOEHBDIAKCLIFMDMJBKB(
			FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ alteration, Table.TableSchema indexes, bool option)
		{
			string tableName = alteration.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().Name;
			Dictionary<string, GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA>
				relationsToDrop = new Dictionary<string, GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA>(),
				changedRelations = new Dictionary<string, GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA>();
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO
				relations = (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO)MEDJHFGBEICGBPKFBNDHOGHIGEJECIEKIJGM(),
				newRelations = alteration.LKBKFGKBDAMNNNDJHHAAOEAPNHBIHGBLGBBA().NINBMBDNGAHIEMPFJDMJPJLFBENFHFPMHHHO();
			IVistaDBIndexInformation droppedIndex = null;
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA updated = null;
			IVistaDBIndexInformation index = null;
			ulong tableId;
			string keyExpression;
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA
				changed = null;
			foreach (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA relation in relations.Values)
			{
				// A relation named like a dropped foreign-key index is queued for deletion and
				// skips the second test. Otherwise, when FOFDJPLEOKAOIECJBNIEOBDBMDCBHJALAEMG
				// names the altered table, a copy gets the fourth constructor slot set to the
				// table id from indexes.
				if (alteration.ACABAINDHGELGDMGJNDCJFBPNFIDBBIODNBA().TryGetValue(relation.Name, out droppedIndex) && droppedIndex.FKConstraint)
					relationsToDrop.Add(relation.Name, relation);
				else if (DatabaseObject.EqualNames(tableName, relation.FOFDJPLEOKAOIECJBNIEOBDBMDCBHJALAEMG()))
				{
					updated = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA(relation.Name, 
						relation.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC(), relation.IIJIGAEFDCBGLPGBENPEDDNKDFFHICJNENOG(),
						indexes.PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP(), relation.IHKLCIPOGKEJDNLICOALFFOMJEEEPEADAAMN(),
						relation.Description);
					if (!updated.Equals(relation))
						changedRelations.Add(relation.Name, updated);
				}
				// When OJDLELGCKBDEMAGAKCGGAJKAJANALBOKNMAK names the altered table, the second
				// slot and key expression are refreshed from the same-named index, which must
				// exist in indexes. They are merged into any copy made above, so a relation on its
				// own table gets both updates.
				if (!relationsToDrop.ContainsKey(relation.Name) && DatabaseObject.EqualNames(tableName, relation.OJDLELGCKBDEMAGAKCGGAJKAJANALBOKNMAK()))
				{
					index = indexes.EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI()[relation.Name];
					tableId = indexes.PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP();
					keyExpression = index.KeyExpression;
					if (!changedRelations.TryGetValue(relation.Name, out changed))
						changed = new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA(relation.Name,
							tableId, keyExpression, relation.BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC(), relation.IHKLCIPOGKEJDNLICOALFFOMJEEEPEADAAMN(),
							relation.Description);
					else
					{
						changed.GKKPNEFJFCBMANHPHJKCBGHKNNENFEAGANDD(tableId);
						changed.DHPJLJPMKHOOHKHJNBDAINHAAHFCCHFNBPBN(keyExpression);
					}
					if (!changed.Equals(relation))
						changedRelations[relation.Name] = changed;
				}
			}
			ulong relationId;
			foreach (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA dropped in relationsToDrop.Values)
			{
				relationId = dropped.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC();
				DeleteObjects(VdbObjects.Relationship, relationId, dropped.Name, false);
			}
			// The collection is emptied so that it ends up holding only the relations deleted
			// below.
			newRelations.Clear();
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA oldRelation = null;
			ulong newTableId, oldRelationId;
			foreach (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA current in changedRelations.Values)
			{
				oldRelation = (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA)(object)relations[current.Name];
				newTableId = indexes.PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP();
				// A changed relation whose fourth slot equals the new table id and differs from
				// its second slot is replaced in place. For example, 7 in the fourth slot and 3 in
				// the second, with new table id 7, goes through
				// HBCNGKMIFPDPKJAPMMDMHOKFIJCDOGAEMCDA. Any other change, including equal slots,
				// deletes the old entry and is returned.
				if (current.BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC() != current.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC() &&
					current.BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC() == newTableId)
				{
					HBCNGKMIFPDPKJAPMMDMHOKFIJCDOGAEMCDA(oldRelation, current, false);
					continue;
				}
				oldRelationId = oldRelation.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC();
				DeleteObjects(VdbObjects.Relationship, oldRelationId, oldRelation.Name, false);
				newRelations.Add(current.Name, (IVistaDBRelationshipInformation)current);
			}
			return newRelations;
		}
		/// <summary>
		/// Opens a table built from the new schema and returns its columns. When both schemas have
		/// a primary index, the new key must have as many columns as the old one and contain each
		/// old key column under its new name, else error 321 is raised. An old key (Id, Code) with
		/// Code renamed Ref passes against (Ref, Id).
		/// </summary>
		private Row DNMCNGBAOPGKEFEDEBIMPIJHGHGNJCBGOIBG(
			Table table, FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ alteration,
			IVistaDBTableSchema schema)
		{
			bool opened = false;
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG newTable = null;
			Row columns;
			try
			{
				try
				{
					// opened is set only after the open succeeds, so the outer finally calls
					// IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ with the schema's name only for a table
					// that was opened.
					newTable = CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM(schema, true,
						IsReadOnly(), true);
					opened = true;
					columns = ((Table)(object)newTable).GetStorage()
						.MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
					IVistaDBIndexCollection
						oldIndexes = alteration.KKEIDIBGBDPBFMICIPIGPGFDIIMGCABJKFBC().EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI();
					IVistaDBIndexCollection
						newIndexes = schema.Indexes;
					IVistaDBIndexInformation
						oldPrimary = null, newPrimary = null;
					foreach (IVistaDBIndexInformation index in oldIndexes.Values)
						if (index.Primary)
						{
							oldPrimary = index;
							break;
						}
					// If either side has no primary index there is nothing to compare, and the
					// columns are returned unchecked.
					if (oldPrimary == null)
						return columns;
					foreach (IVistaDBIndexInformation index in newIndexes.Values)
						if (index.Primary)
						{
							newPrimary = index;
							break;
						}
					if (newPrimary == null)
						return columns;
					LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP
						primaryIndex = (LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)((Table)(object)newTable)[newPrimary.Name];
					IVistaDBKeyColumn[]
						oldKey = oldPrimary.KeyStructure, newKey = primaryIndex.CFFOBAMELIGJMGGNMPIKMJLKIKLJAMAHHEOK().KeyStructure;
					if (oldKey.Length != newKey.Length)
						throw new VistaDBException(321, table.GetStorage().Name);
					foreach (IVistaDBKeyColumn keyColumn in oldKey)
					{
						String oldColumnName = table.GetStorage().MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[keyColumn.RowIndex].Name;
						// Maps the old key column's name through the alteration to its new
						// column's name, which is then searched in the new key with EqualNames.
						String newColumnName = alteration.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(oldColumnName).IADBDCKIKFMHNMJEIPNILNNAPKJNIPBJJIMF().Name;
						bool found = false;
						foreach (IVistaDBKeyColumn newKeyColumn in newKey)
						{
							string keyColumnName = ((Table)(object)newTable).GetStorage()
								.MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[newKeyColumn.RowIndex].Name;
							if (DatabaseObject.EqualNames(keyColumnName, newColumnName))
							{
								found = true;
								break;
							}
						}
						if (!found)
							throw new VistaDBException(321, table.GetStorage().Name);
					}
					return columns;
				}
				finally
				{
					// This inner finally closes the table before the outer finally passes its name
					// to IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ. That order holds on both the return
					// and the exception paths.
					if (newTable != null)
						newTable.Close();
					newTable = null;
				}
			}
			finally
			{
				if (opened)
					IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(schema.Name, true, false, false, false);
			}
		}
		/// <summary>
		/// Deletes the table's identity, default, constraint, relationship, index, column and CLR
		/// trigger entries by table id, then its own entry by name. Finally it removes the name
		/// from two name-keyed collections. flag is passed unchanged to each DeleteObjects call.
		/// </summary>
		private void JHMFOBDBFHOMBADCBNPFMMKDNBNBCEGNGNLD(string tableName, ulong tableId, bool flag)
		{
			DeleteObjects(VdbObjects.Identity, tableId, null, flag);
			DeleteObjects(VdbObjects.DefaultValue, tableId, null, flag);
			DeleteObjects(VdbObjects.Constraint, tableId, null, flag);
			DeleteObjects(VdbObjects.Relationship, tableId, null, flag);
			DeleteObjects(VdbObjects.Index, tableId, null, flag);
			DeleteObjects(VdbObjects.Column, tableId, null, flag);
			DeleteObjects(VdbObjects.CLRTrigger, tableId, null, flag);
			DeleteObjects(VdbObjects.Table, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, tableName, flag);
			JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG.RemoveKey(tableName);
			ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL.RemoveKey(tableName);
		}


	}
}
