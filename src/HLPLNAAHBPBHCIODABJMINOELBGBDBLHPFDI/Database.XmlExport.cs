/*
 * Turns the open database into ADO.NET objects for XML export, and loads triggers and
 * relationships for a given object. BuildSchemaDataSet makes one DataTable per table that passes
 * the ContainsName filter, keyed by upper-cased name. It stores VistaDB-only details (indexes,
 * identities, check constraints, defaults, views, assemblies, CLR procedures) as extended
 * properties holding XML text. ReadTableData then fills rows, but only for tables already in the
 * DataSet, so the schema must be built first. GetKeyColumns assumes each DataTable's columns are
 * in the table schema's column order, which BuildSchemaDataSet keeps.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;

using VistaDB;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Load all triggers defined for object.
		/// </summary>
		private void LoadTriggers(ulong objectId, EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG triggers, string value)
		{
			// Cleared first so the collection holds only this object's triggers; the object id
			// goes to the callback as a long inside the argument array.
			triggers.Clear();

			IterateObjects(VdbObjects.CLRTrigger,
				objectId,
				new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(AddClrTriggerInformation),
				new object[] 
				{
					triggers,
					(long)objectId,
					VdbObjects.CLRTrigger 
				});

			// Runs only after the iteration, so every trigger that was found receives the same
			// value.
			foreach (EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG.GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC trigger in triggers.Values)
				trigger.KAGFGMNCOKECEGHJOHLDEPFODHIGGNNAKOFN(value);
		}

		/// <summary>
		/// Refills the collection with the relationships for objectId, then names their tables
		/// through ResolveRelationships.
		/// </summary>
		private void LoadRelationships(ulong objectId, GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships)
		{
			relationships.Clear();

			// An objectId of 0 is passed to the callback as long.MaxValue; any other id is passed
			// as its long value.
			IterateObjects(VdbObjects.Relationship,
				objectId,
				new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(GBEGEHOJBOJIMLMGDBILEGKPCLDEIHNFCEFK),
				new object[] { relationships, objectId == 0 ? long.MaxValue : (long)objectId });

			ResolveRelationships(relationships);
		}

		/// <summary>
		/// Replaces the two stored table references of each relationship with names looked up in
		/// the table name collection.
		/// </summary>
		private void ResolveRelationships(GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships)
		{
			// With no relationships the table name collection is never fetched.
			if (relationships.Count == 0) return;

			// check relationship tables
			TableNameCollection database = BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI();

			foreach (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA relationship in relationships.Values)
			{
				relationship.IIJLKEBBPDDPEHFHCDAGICFDAOIAEHFCCALL(database.GetName(relationship.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC()));
				relationship.MMANLAMAMFBCMHGIPFGKDFDDFMHCCDIIPIHH(database.GetName(relationship.BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC()));
			}
		}

		/// <summary>
		/// Return packed type signature based on column attributes.
		/// </summary>
		/// <param name="attributes">Column attributes.</param>
		/// <returns>Type signature.</returns>
		private ulong GetTypeSignature(IVistaDBColumnAttributes attributes)
		{
			// Bit layout after all shifts: type from bit 56 up, length in bits 24 to 55, code page
			// in bits 8 to 23, flags in bits 0 to 5.
			ulong ret = (ulong)attributes.Type;

			ret <<= 32;
			// Extended and fixed types put 0 here, so their MaxLength does not change the
			// signature.
			ret |= (uint)(attributes.ExtendedType || attributes.FixedType ? 0 : attributes.MaxLength);
			ret <<= 16;
			ret |= (ushort)attributes.CodePage;
			// Frees the low byte for the six flag bits below. Example: MaxLength 10, CodePage 2,
			// AllowNull and Packed give 0x0A000209 under the type bits.
			ret <<= 8;

			if (attributes.AllowNull)
				ret |= 1;

			if (attributes.ReadOnly)
				ret |= 2;

			if (attributes.Encrypted)
				ret |= 4;

			if (attributes.Packed)
				ret |= 8;

			if (((Row.Column)(object)attributes).CNEOLDJGLCPMCCGPOJJFAABHDNCLEIPFGBAN())
				ret |= 16;

			if (((Row.Column)(object)attributes).IsSync)
				ret |= 32;

			return ret;
		}

		/// <summary>
		/// Only primary key columns that still allow nulls are touched; columns already marked
		/// non-null are left as they are.
		/// </summary>
		private void FixPrimaryKeyColumns(ulong objectId, List<Row.Column> pkColumns, bool flag)
		{
			// convert allowNull from true to false for PK columns and add default column attributes to XML
			for (int n = 0; n < pkColumns.Count; n++)
				if (pkColumns[n].AllowNull == true)
				{
					// Rewrites the column with AllowNull false and keeps its name, ReadOnly,
					// Encrypted and Packed values.
					pkColumns[n].EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(pkColumns[n].Name, false, pkColumns[n].ReadOnly, pkColumns[n].Encrypted, pkColumns[n].Packed);
					// The column is passed as both arguments, together with the owning object id
					// and the caller's flag.
					HFJKJHCHLEMNFADGKPLPHHMOONGBCKAOLGFK(pkColumns[n], pkColumns[n], objectId, flag);
				}
		}

		/// <summary>
		/// Maps each key column to the DataTable column at its RowIndex, so the result follows the
		/// order of the key structure, not the order of the table.
		/// </summary>
		private DataColumn[] GetKeyColumns(DataTable dt, IVistaDBKeyColumn[] columnNames)
		{
			DataColumn[] ret = new DataColumn[columnNames.Length];

			for (int n = 0; n < ret.Length; n++)
			{
				IVistaDBKeyColumn column = columnNames[n];
				ret[n] = dt.Columns[(int)column.RowIndex];
			}

			return ret;
		}

		/// <summary>
		/// Copies every record of each exported table into its DataTable, matching values to
		/// columns by name.
		/// </summary>
		private void ReadTableData(DataSet dataSet)
		{
			// Turned off so rows can be added table by table without unique or foreign key checks
			// failing partway through.
			dataSet.EnforceConstraints = false;

			foreach (DataTable dt in dataSet.Tables)
			{
				// Tables that fail the same filter used when building the schema have no matching
				// rows to load and are skipped.
				if (!CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.ContainsName(dt.TableName.ToUpper(GetCulture())))
					continue;

				// openedHere tells ReleaseObjectLocks in the finally block whether this call
				// opened the table.
				LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG table = _OpenTable(dt.TableName, IsReadOnly(), false, out bool openedHere);
				try
				{
					// read records
					for (table.First(); !table.EndOfTable; table.Next())
					{
						VistaDB.Engine.Internal.IRowBufferInternal enumerator = table.CurrentRow;
						DataRow dr = dt.NewRow();

						// Engine nulls become DBNull.Value, because a DataRow cannot hold a plain
						// null.
						foreach (Row.Column c in enumerator)
							dr[c.Name] = c.IsNull ? DBNull.Value : c.Value;

						dt.Rows.Add(dr);
					}
				}
				finally
				{
					ReleaseObjectLocks(table, openedHere);
				}
			}
		}

		/// <summary>
		/// Builds the schema in one pass over the tables. Primary key and foreign key columns are
		/// gathered along the way, and relations are added only after every table exists.
		/// </summary>
		private void BuildSchemaDataSet(DataSet dataSet)
		{
			// Maps table name to primary key columns; Add throws if one table reports two primary
			// indexes.
			Dictionary<string, DataColumn[]> ukeys = new Dictionary<string, DataColumn[]>(StringComparer.OrdinalIgnoreCase);
			// Keyed by "indexName:tableName" for foreign key indexes, so that relationships can
			// find their child columns later.
			Dictionary<string, DataColumn[]> relations = new Dictionary<string, DataColumn[]>(StringComparer.OrdinalIgnoreCase);
			string keySeparator = ":";

			dataSet.Namespace = "VistaDB";
			dataSet.Locale = GetCulture();

			PropertyCollection extendedProperties = dataSet.ExtendedProperties;
			// Case sensitivity and the storage version go into the DataSet's own extended
			// properties.
			extendedProperties.Add("sensitivity", CaseSensitive);
			extendedProperties.Add("specification", MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GetVersion());

			// read schema into dataset
			TableNameCollection db = BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI();

			foreach (string tableName in db.Names)
			{
				// only legal tables to process, some database objects are system ones
				if (!CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.ContainsName(tableName.ToUpper(GetCulture())))
					continue;

				// Every table schema comes from this call, with true as the second argument.
				IVistaDBTableSchema vdbti = DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, true);
				DataTable dt = new DataTable(tableName);
				dataSet.Tables.Add(dt);
				PropertyCollection dtAttributes = dt.ExtendedProperties;

				if (vdbti.Description != null)
					dtAttributes.Add("description", vdbti.Description);

				// object type
				if (vdbti.IsSystemTable)
					dtAttributes.Add("tableType", ((Table.TableSchema)(object)vdbti).EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO());

				// columns with attributes
				foreach (IVistaDBColumnAttributes col in vdbti)
				{
					// store general attributes
					DataColumn column = new DataColumn(col.Name, col.SystemType);

					// Added before any index is read, so the column positions match the RowIndex
					// values that GetKeyColumns uses.
					dt.Columns.Add(column);

					column.AllowDBNull = col.AllowNull;
					column.ReadOnly = col.ReadOnly;

					if (col.Caption != null)
						column.Caption = col.Caption;

					// vista specific attributes (to column extened properties)
					PropertyCollection cattr = column.ExtendedProperties;
					// vdbType is always written; encrypted, packed and sync are written only when
					// true, so a missing property means false.
					cattr.Add("vdbType", col.Type);

					if (col.Encrypted)
						cattr.Add("encrypted", col.Encrypted);

					if (col.Packed)
						cattr.Add("packed", col.Packed);
					
					// The sync property is driven by IsSystem.
					if (col.IsSystem)
						cattr.Add("sync", true);

					if (col.Description != null)
						cattr.Add("description", col.Description);

					// load codepage for strings
					VistaDBType type = col.Type;
					VistaDBType obj = ((Row.Column)(object)col).InternalType;

					// Code page and MaxLength are set only for columns whose internal type is
					// NChar.
					if (obj == VistaDBType.NChar)
					{
						cattr.Add("codepage", col.CodePage);

						int maxLen = col.MaxLength;
						// The quotient is taken first with integer division. Example: a quotient
						// of 4 turns a MaxLength of 2 into 8.
						if (type == VistaDBType.Text || type == VistaDBType.NText)
							maxLen *= OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK() / VistaDB.IO.StorageFile.DefaultBlockSize;

						column.MaxLength = maxLen;
					}
				}

				// indexes to other relation which could not be expressed by database
				if (vdbti.Indexes.Count > 0)
				{
					// Indexes go into a separate DataSet whose XML schema is stored as text under
					// the "indexes" property of the table.
					DataSet indexDataSet = new DataSet("indexes");
					indexDataSet.Locale = GetCulture();
					DataTable indexes = new DataTable(indexDataSet.DataSetName + keySeparator + dt.TableName);
					indexDataSet.Tables.Add(indexes);
					bool hasIndeces = false;

					foreach (IVistaDBIndexInformation indx in vdbti.Indexes.Values)
					{
						// skip temporary indexes
						if (indx.Temporary)
							continue;

						// read table relationships
						if (indx.FKConstraint == true)
						{
							// Foreign key indexes are only remembered for the relation pass, and
							// no XML is written for them.
							relations.Add(indx.Name + keySeparator + dt.TableName, 
								GetKeyColumns(dt, indx.KeyStructure));
							continue;
						}

						bool primaryKey = indx.Primary;

						if (primaryKey || indx.Unique == true)
						{
							DataColumn[] cols = GetKeyColumns(dt, indx.KeyStructure);

							// Only the primary index feeds ukeys; both primary and unique indexes
							// become UniqueConstraints that carry their key expression.
							if (primaryKey)
								ukeys.Add(dt.TableName, cols);
							
							UniqueConstraint constraint = new UniqueConstraint(indx.Name, cols, primaryKey);
							PropertyCollection uniqueAttresses = constraint.ExtendedProperties;
							uniqueAttresses.Add("key", indx.KeyExpression);
							dt.Constraints.Add(constraint);
							continue;
						}
						
						// read the indicies
						DataColumn indexColumn = new DataColumn(indx.Name, typeof(char));
						// Only set for indexes left after the skips above, so a table whose
						// indexes are all temporary, foreign key, primary or unique gets no
						// "indexes" property.
						hasIndeces = true;
						// Each ordinary index becomes a char column. Its name and extended
						// properties carry the data, and the column type carries none.
						indexes.Columns.Add(indexColumn);
						PropertyCollection attrs = indexColumn.ExtendedProperties;
						attrs.Add("key", indx.KeyExpression);

						if (indx.FullTextSearch)
							attrs.Add("fts", true);

						if (indx.Unique)
							attrs.Add("unique", true);

					} // index, name index loop

					// store index structure to table
					if (hasIndeces)
						dtAttributes.Add(indexDataSet.DataSetName, indexDataSet.GetXmlSchema());

				} // index count > 0

				// now store all other properties of table in dataset.
				// other properties - identities, constraints, default values
				// wich specific to VistaDB

				// identities
				if (vdbti.Identities.Count > 0)
				{
					// Each identity becomes a column of an "identities:TableName" table, and the
					// schema is stored as text under "identities".
					DataSet identDataSet = new DataSet("identities");
					identDataSet.Locale = GetCulture();
					DataTable identities = new DataTable(identDataSet.DataSetName + keySeparator + dt.TableName);
					identDataSet.Tables.Add(identities);

					foreach (IVistaDBIdentityInformation ident in vdbti.Identities.Values)
					{
						DataColumn column = new DataColumn(ident.ColumnName, typeof(char));
						identities.Columns.Add(column);
						PropertyCollection columnAttributes = column.ExtendedProperties;
						// The seed is always written as "1"; only the step expression comes from
						// the identity.
						columnAttributes.Add("seedExpression", "1");
						columnAttributes.Add("stepExpression", ident.StepExpression);
					}

					dtAttributes.Add(identDataSet.DataSetName, identDataSet.GetXmlSchema());
				}

				// constraints
				if (vdbti.Constraints.Count > 0)
				{
					// Check constraints follow the same pattern; the insertion, update and delete
					// flags are written only when true.
					DataSet constraintDataSet = new DataSet("constraints");
					constraintDataSet.Locale = GetCulture();
					DataTable constraints = new DataTable(constraintDataSet.DataSetName + keySeparator + dt.TableName);
					constraintDataSet.Tables.Add(constraints);

					foreach (IVistaDBConstraintInformation constraint in vdbti.Constraints)
					{
						DataColumn column = new DataColumn(constraint.Name, typeof(char));
						constraints.Columns.Add(column);
						PropertyCollection columnAttributes = column.ExtendedProperties;
						columnAttributes.Add("expression", constraint.Expression);

						if (constraint.Description != null)
							columnAttributes.Add("description", constraint.Description);

						if (constraint.AffectsInsertion)
							columnAttributes.Add("insertion", true);

						if (constraint.AffectsUpdate)
							columnAttributes.Add("update", true);

						if (constraint.AffectsDelete)
							columnAttributes.Add("delete", true);
					}

					dtAttributes.Add(constraintDataSet.DataSetName, constraintDataSet.GetXmlSchema());
				}

				// default values
				if (vdbti.DefaultValues.Count > 0)
				{
					// Default values follow the same pattern; "update" is written only when
					// UseInUpdate is set.
					DataSet defaultDataSet = new DataSet("defaultValues");
					defaultDataSet.Locale = GetCulture();
					DataTable defaultValues = new DataTable(defaultDataSet.DataSetName + keySeparator + dt.TableName);
					defaultDataSet.Tables.Add(defaultValues);

					foreach (IVistaDBDefaultValueInformation defaultValue in vdbti.DefaultValues.Values)
					{
						DataColumn column = new DataColumn(defaultValue.ColumnName, typeof(char));
						defaultValues.Columns.Add(column);
						PropertyCollection columnAttributes = column.ExtendedProperties;
						columnAttributes.Add("expression", defaultValue.Expression);

						if (defaultValue.UseInUpdate)
							columnAttributes.Add("update", true);

						if (defaultValue.Description != null)
							columnAttributes.Add("description", defaultValue.Description);
					}

					dtAttributes.Add(defaultDataSet.DataSetName, defaultDataSet.GetXmlSchema());
				}

			} // table cycle(attributes storing to dataset)

			// parse relationships from database
			{
				IVistaDBRelationshipCollection relationships = MEDJHFGBEICGBPKFBNDHOGHIGEJECIEKIJGM();

				foreach (IVistaDBRelationshipInformation relship in relationships.Values)
				{
					// A relationship is exported only when both of its tables passed the filter,
					// so that both DataTables exist.
					if (CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.ContainsName(relship.PrimaryTable.ToUpper(GetCulture())) && CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.ContainsName(relship.ForeignTable.ToUpper(GetCulture())))
					{
						DataTable child = dataSet.Tables[relship.ForeignTable];
						// Looks up the foreign key index whose name equals the relationship name
						// in the child table; a missing entry throws KeyNotFoundException.
						DataColumn[] childCols = relations[relship.Name + keySeparator + relship.ForeignTable];
						// The parent side uses the primary key of the parent table, so a parent
						// table without one also throws here.
						DataColumn[] parentCols = ukeys[relship.PrimaryTable];

						// Passing true creates the unique and foreign key constraints on the
						// tables along with the relation.
						DataRelation dataRelation = dataSet.Relations.Add(relship.Name, parentCols, childCols, true);
						ForeignKeyConstraint fkConstraint = dataRelation.ChildKeyConstraint;
						// The integrity values are cast to System.Data.Rule by their numeric
						// value.
						fkConstraint.UpdateRule = (Rule)relship.UpdateIntegrity;
						fkConstraint.DeleteRule = (Rule)relship.DeleteIntegrity;
						fkConstraint.ExtendedProperties.Add("description", relship.Description);
					}

				} // foreach relation ship to dataset...

				// database objects
				{
					// Views, assemblies and CLR procedures go into their own DataSet, which shares
					// the namespace and locale of the outer DataSet.
					DataSet dbObjects = new DataSet("databaseObjects");
					dbObjects.Namespace = dataSet.Namespace;
					dbObjects.Locale = dataSet.Locale;

					// views
					{
						LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF views = GetViews();

						// Each object kind gets a table only when it has entries, so an empty or
						// null collection leaves no table behind.
						if (views != null && views.Count > 0)
						{
							DataTable viewDT = new DataTable("views");
							dbObjects.Tables.Add(viewDT);

							viewDT.Columns.Add(new DataColumn("name", typeof(string)));
							viewDT.Columns.Add(new DataColumn("expression", typeof(string)));

							foreach (LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO vi in views)
							{
								DataRow row = viewDT.NewRow();
								row[0] = vi.Name;
								row[1] = vi.Expression;

								viewDT.Rows.Add(row);
							}
						}

						// assemblies (load schema)
						IVistaDBAssemblyCollection assemblies = GetAssemblies(false);

						if (assemblies != null && assemblies.Count > 0)
						{
							DataTable asmDT = new DataTable("assemblies");
							dbObjects.Tables.Add(asmDT);

							asmDT.Columns.Add(new DataColumn("name", typeof(string)));
							asmDT.Columns.Add(new DataColumn("fullName", typeof(string)));
							asmDT.Columns.Add(new DataColumn("runtimeVersion", typeof(string)));
							asmDT.Columns.Add(new DataColumn("description", typeof(string)));
							// The assembly image is stored as a byte array, which WriteXml writes
							// out as base64 text.
							asmDT.Columns.Add(new DataColumn("coffImage", typeof(byte[])));
							asmDT.Columns.Add(new DataColumn("vistadbVersion", typeof(string)));

							foreach (IVistaDBAssemblyInformation ai in assemblies)
							{
								DataRow row = asmDT.NewRow();
								row[0] = ai.Name;
								row[1] = ai.FullName;
								row["runtimeVersion"] = ai.ImageRuntimeVersion;
								row[3] = ai.Description;
								row[4] = ai.COFFImage;
								row["vistadbVersion"] = ai.VistaDBRuntimeVersion;

								asmDT.Rows.Add(row);
							}
						}

						// clr host procedures
						IVistaDBClrProcedureCollection clrProcsCol = GetClrProcedures();

						if (clrProcsCol != null && clrProcsCol.Count > 0)
						{
							DataTable clrProcDT = new DataTable("clrProcs");
							dbObjects.Tables.Add(clrProcDT);

							clrProcDT.Columns.Add(new DataColumn("name", typeof(string)));
							clrProcDT.Columns.Add(new DataColumn("fullClrName", typeof(string)));
							clrProcDT.Columns.Add(new DataColumn("assemblyName", typeof(string)));
							clrProcDT.Columns.Add(new DataColumn("signature", typeof(string)));
							clrProcDT.Columns.Add(new DataColumn("description", typeof(string)));

							foreach (IVistaDBClrProcedureInformation cpi in clrProcsCol)
							{
								DataRow row = clrProcDT.NewRow();
								row[0] = cpi.Name;
								row[1] = cpi.FullHostedName;
								row[2] = cpi.AssemblyName;
								row[3] = cpi.Signature;
								row[4] = cpi.Description;

								clrProcDT.Rows.Add(row);
							}
						}

						// add all custom tables to dataset with schemas
						{
							// When no views, assemblies or CLR procedures exist, no
							// "databaseObjects" property is written at all.
							if (dbObjects.Tables.Count > 0)
							{
								// Disposed in the finally block, even if WriteXml throws.
								MemoryStream xmlStream = new MemoryStream();
								try
								{
									// WriteSchema puts the schema into the same text, so the
									// string can be read back without a separate schema.
									dbObjects.WriteXml(xmlStream, XmlWriteMode.WriteSchema);
									// The XML, with its schema, is decoded as UTF-8 and stored as a
									// string property of the outer data set.
									extendedProperties.Add(dbObjects.DataSetName, Encoding.UTF8.GetString(xmlStream.ToArray(), 0, (int)xmlStream.Length));
								}
								finally
								{
									if (xmlStream != null)
										xmlStream.Dispose();
								}
							}

							// finished processing dataset
							return;
						}
					}
				}
			}
		}
	}
}
