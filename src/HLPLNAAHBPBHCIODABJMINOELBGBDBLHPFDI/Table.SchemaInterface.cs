/*
 * Implements the explicit schema-editing members of the table schema: renaming, retyping,
 * reordering and re-flagging columns, and defining or dropping indexes, identities, default values
 * and check constraints. Columns are held in the list itself by position, and AlterColumnOrder
 * keeps each moved column's RowIndex equal to its slot. Several name-keyed side collections hold
 * columns by name, identities and default values, and a rename must rekey each of them. Each
 * Define method updates an existing entry with the same key in place, or else adds a new one, and
 * the Drop methods throw a VistaDBException with an error code when nothing is removed. Disposal
 * releases these collections once, guarded by a flag shared by Dispose and the finalizer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table : Dictionary<string, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, VistaDB.DDA.IVistaDBTable, IDisposable
	{
		internal partial class TableSchema : List<Row.Column>, VistaDB.DDA.IVistaDBDatabaseObject, VistaDB.DDA.IVistaDBTableSchema, IEnumerable<VistaDB.DDA.IVistaDBColumnAttributes>, IDisposable, IEnumerable
		{
			VistaDB.DDA.IVistaDBColumnAttributes VistaDB.DDA.IVistaDBTableSchema.AlterColumnName(string columnName, string newName)
			{
				// Both names go through the same normalising call, so the lookups and comparisons
				// below see the same form the collections were keyed with.
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				newName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(newName);
				Row.Column column = (Row.Column)((VistaDB.DDA.IVistaDBTableSchema)this)[columnName];
				if (column == null)
				{
					throw new VistaDB.Diagnostic.VistaDBException(181, columnName);
				}
				this.HFJNCJCEAIMLDJCOFKCHAJFNNCCKPOEBDGND(column);
				// EqualNames is checked twice with different third arguments: if the names match
				// under both, nothing changes and the column is returned. If they match only under
				// the true form, the HMNCENGAOKBLCOKFGODBJNONIKPFCAEOIOBN call on the new name is
				// skipped. If they differ, that call runs before any state is touched.
				if (Database.DatabaseObject.EqualNames(columnName, newName, true))
				{
					if (Database.DatabaseObject.EqualNames(columnName, newName, false))
					{
						return column;
					}
				}
				else
				{
					this.HMNCENGAOKBLCOKFGODBJNONIKPFCAEOIOBN(newName);
				}
				// The column keeps its AllowNull, ReadOnly, Encrypted and Packed flags and changes
				// only its name.
				column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(newName, column.AllowNull, column.ReadOnly, column.Encrypted, column.Packed);
				// The name-to-column map is rekeyed by removing the old key and adding the new
				// one, so later lookups by the new name find this same column object.
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.Remove(columnName);
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.Add(newName, column);
				// The old name is recorded under the column's JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC
				// value only if no entry exists for that value and the value is below
				// FPPDJLBCJHOIPPONNECMNBJPAKBNKGOALMLF. A second rename therefore keeps the first
				// recorded name.
				if (!HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ.ContainsKey(column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC()) && column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC() < FPPDJLBCJHOIPPONNECMNBJPAKBNKGOALMLF)
				{
					HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ.Add(column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC(), columnName);
				}
				VistaDB.DDA.IVistaDBIdentityInformation vistaDBIdentityInformation;
				if (NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.TryGetValue(columnName, out vistaDBIdentityInformation))
				{
					// The seed is taken while the table still knows the column by its old name.
					((Table.TableSchema.IdentityCollection.IdentityInformation)vistaDBIdentityInformation).seedValue = vistaDBIdentityInformation.SeedValue;
					((Table.TableSchema.IdentityCollection.IdentityInformation)vistaDBIdentityInformation).Name = newName;
					// Identity and default-value entries are keyed by column name, so they are
					// rekeyed the same way as the column map, and their own Name is updated to
					// match.
					NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.Remove(columnName);
					NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.Add(newName, vistaDBIdentityInformation);
				}
				VistaDB.DDA.IVistaDBDefaultValueInformation vistaDBDefaultValueInformation;
				if (NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.TryGetValue(columnName, out vistaDBDefaultValueInformation))
				{
					((Table.TableSchema.DefaultValueCollection.DefaultValueInformation)vistaDBDefaultValueInformation).Name = newName;
					NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.Remove(columnName);
					NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.Add(newName, vistaDBDefaultValueInformation);
				}
				return column;
			}

			VistaDB.DDA.IVistaDBColumnAttributes VistaDB.DDA.IVistaDBTableSchema.AlterColumnType(string columnName, VistaDB.VistaDBType newType)
			{
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				Row.Column column = (Row.Column)((VistaDB.DDA.IVistaDBTableSchema)this)[columnName];
				if (column == null)
				{
					throw new VistaDB.Diagnostic.VistaDBException(181, columnName);
				}
				// Only the type is compared, so asking for the current type returns the existing
				// column unchanged.
				if (column.Type == newType)
				{
					return column;
				}
				// The replacement column is built with the old MaxLength cast to short and the old
				// code page, and its case flag is the negation of the factory object's
				// CaseSensitive. The next line copies the name and the four attribute flags before
				// ReplaceColumn swaps it in.
				Row.Column newColumn = JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP(newType, (short)column.MaxLength, column.CodePage, !JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.CaseSensitive, false);
				newColumn.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(columnName, column.AllowNull, column.ReadOnly, column.Encrypted, column.Packed);
				this.ReplaceColumn(column, newColumn);
				return newColumn;
			}

			VistaDB.DDA.IVistaDBColumnAttributes VistaDB.DDA.IVistaDBTableSchema.AlterColumnType(string columnName, VistaDB.VistaDBType newType, int maxLength, int codePage)
			{
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				Row.Column column = (Row.Column)((VistaDB.DDA.IVistaDBTableSchema)this)[columnName];
				if (column == null)
				{
					throw new VistaDB.Diagnostic.VistaDBException(181, columnName);
				}
				// The length counts as unchanged for extended or fixed types whatever maxLength is
				// passed, so for those the early return depends only on the type and the code
				// page.
				bool flag = column.ExtendedType || column.FixedType || column.MaxLength == maxLength;
				if (column.Type == newType && flag && column.CodePage == codePage)
				{
					return column;
				}
				// A codePage of 0 keeps the column's current code page. The check above still
				// compares against 0, so a column with code page 1252 and codePage 0 gets a new
				// column carrying 1252.
				Row.Column newColumn = JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP(newType, (short)maxLength, (codePage == 0) ? column.CodePage : codePage, !JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.CaseSensitive, false);
				newColumn.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(columnName, column.AllowNull, column.ReadOnly, column.Encrypted, column.Packed);
				this.ReplaceColumn(column, newColumn);
				return newColumn;
			}

			VistaDB.DDA.IVistaDBColumnAttributes VistaDB.DDA.IVistaDBTableSchema.AlterColumnOrder(string columnName, int order)
			{
				// order must be a valid slot in [0, Count). For example, with 4 columns, 4 throws
				// error 182.
				if (order < 0 || order >= base.Count)
				{
					throw new VistaDB.Diagnostic.VistaDBException(182, order.ToString());
				}
				Row.Column column;
				if (!this.HPPHLLBLPBCPLNJGJAGMAFHFGMECDLHLNNJK(columnName, out column))
				{
					throw new VistaDB.Diagnostic.VistaDBException(181, columnName);
				}
				this.HFJNCJCEAIMLDJCOFKCHAJFNNCCKPOEBDGND(column);
				int rowIndex = column.RowIndex;
				if (rowIndex == order)
				{
					return column;
				}
				// Columns between the old and new positions shift one slot toward the gap, and
				// each shifted column's RowIndex is updated with it. Moving A from 0 to 2 in
				// [A,B,C,D] copies B to 0 and C to 1, then puts A at 2, giving [B,C,A,D].
				Row.Column item = column;
				if (rowIndex < order)
				{
					int target = rowIndex;
					int source = rowIndex + 1;
					while (source <= order)
					{
						Row.Column shifted = base[source];
						base[target] = shifted;
						shifted.RowIndex = target;
						target++;
						source++;
					}
				}
				else
				{
					// Moving toward the front shifts the other way: moving D from 3 to 1 in
					// [A,B,C,D] copies C to 3 and B to 2, then puts D at 1, giving [A,D,B,C].
					int target = rowIndex;
					int source = rowIndex - 1;
					while (source >= order)
					{
						Row.Column shifted = base[source];
						base[target] = shifted;
						shifted.RowIndex = target;
						target--;
						source--;
					}
				}
				base[order] = item;
				item.RowIndex = order;
				return column;
			}

			VistaDB.DDA.IVistaDBColumnAttributes VistaDB.DDA.IVistaDBTableSchema.DefineColumnAttributes(string columnName, bool allowNull, bool readOnly, bool encrypted, bool packed, string caption, string description)
			{
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				VistaDB.DDA.IVistaDBColumnAttributes vistaDBColumnAttributes = ((VistaDB.DDA.IVistaDBTableSchema)this)[columnName];
				if (vistaDBColumnAttributes == null)
				{
					throw new VistaDB.Diagnostic.VistaDBException(181, columnName);
				}
				// System columns are returned as they are, and all the passed attributes, caption
				// and description are ignored for them.
				if (vistaDBColumnAttributes.IsSystem)
				{
					return vistaDBColumnAttributes;
				}
				((Row.Column)vistaDBColumnAttributes).EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(columnName, allowNull, readOnly, encrypted, packed);
				vistaDBColumnAttributes.Caption = caption;
				vistaDBColumnAttributes.Description = description;
				return vistaDBColumnAttributes;
			}

			VistaDB.DDA.IVistaDBIndexInformation VistaDB.DDA.IVistaDBTableSchema.DefineIndex(string indexName, string keyExpression, bool primary, bool unique)
			{
				keyExpression = NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.IBHPLFOGOMMNEBLKJLKFLNFFLNEPKHDIMIAP(keyExpression);
				VistaDB.DDA.IVistaDBIndexInformation vistaDBIndexInformation;
				// When the index name already exists, the index is updated in place and
				// SetStateFlag(false) is called. This path returns before the primary-key check
				// below, so that check runs only for new indexes.
				if (FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP.TryGetValue(indexName, out vistaDBIndexInformation))
				{
					((Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation)vistaDBIndexInformation).SetKeyExpression(keyExpression);
					((Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation)vistaDBIndexInformation).SetUnique(unique);
					((Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation)vistaDBIndexInformation).SetPrimary(primary);
					((Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation)vistaDBIndexInformation).SetStateFlag(false);
					return vistaDBIndexInformation;
				}
				// A table may have only one primary index. Any existing primary index makes a new
				// primary definition fail with error 143, and the error carries the existing
				// index's name.
				if (primary)
				{
					foreach (Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation index in FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP.Values)
					{
						if (index.GetPrimary())
						{
							throw new VistaDB.Diagnostic.VistaDBException(143, index.Name);
						}
					}
				}
				vistaDBIndexInformation = new Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation("", indexName, keyExpression, unique, primary, false, false, false, false, false, 0UL, null);
				FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP.Add(indexName, vistaDBIndexInformation);
				return vistaDBIndexInformation;
			}

			void VistaDB.DDA.IVistaDBTableSchema.DropIndex(string indexName)
			{
				VistaDB.DDA.IVistaDBIndexInformation obj = FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP[indexName];
				if (!FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP.TryGetValue(indexName, out obj))
				{
					throw new VistaDB.Diagnostic.VistaDBException(127, indexName);
				}
				// An index that backs a foreign-key constraint cannot be dropped. Both this case
				// and a failed removal report error 132.
				if (obj.FKConstraint)
				{
					throw new VistaDB.Diagnostic.VistaDBException(132, indexName);
				}
				if (!FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP.Remove(indexName))
				{
					throw new VistaDB.Diagnostic.VistaDBException(132, indexName);
				}
			}

			void VistaDB.DDA.IVistaDBTableSchema.DefineIdentity(string columnName, string seedExpression, string stepExpression)
			{
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				VistaDB.DDA.IVistaDBIdentityInformation vistaDBIdentityInformation;
				// Redefining an identity overwrites both its seed and step expressions.
				if (NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.TryGetValue(columnName, out vistaDBIdentityInformation))
				{
					((Table.TableSchema.IdentityCollection.IdentityInformation)vistaDBIdentityInformation).seedValue = seedExpression;
					((Table.TableSchema.IdentityCollection.IdentityInformation)vistaDBIdentityInformation).stepExpression = stepExpression;
					return;
				}
				vistaDBIdentityInformation = new Table.TableSchema.IdentityCollection.IdentityInformation(null, null, columnName, seedExpression, stepExpression);
				NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.Add(columnName, vistaDBIdentityInformation);
			}

			void VistaDB.DDA.IVistaDBTableSchema.DropIdentity(string columnName)
			{
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				// Remove returning false means the column had no identity, which is reported as
				// error 187.
				if (!NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.Remove(columnName))
				{
					throw new VistaDB.Diagnostic.VistaDBException(187, columnName);
				}
			}

			void VistaDB.DDA.IVistaDBTableSchema.DefineDefaultValue(string columnName, string expression, bool useInUpdate, string description)
			{
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				VistaDB.DDA.IVistaDBDefaultValueInformation vistaDBDefaultValueInformation;
				// Redefining a default value replaces its expression, update flag and description
				// together.
				if (NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.TryGetValue(columnName, out vistaDBDefaultValueInformation))
				{
					((Table.TableSchema.DefaultValueCollection.DefaultValueInformation)vistaDBDefaultValueInformation).SetExpression(expression);
					((Table.TableSchema.DefaultValueCollection.DefaultValueInformation)vistaDBDefaultValueInformation).SetUseInUpdate(useInUpdate);
					((Table.TableSchema.DefaultValueCollection.DefaultValueInformation)vistaDBDefaultValueInformation).Description = description;
					return;
				}
				vistaDBDefaultValueInformation = new Table.TableSchema.DefaultValueCollection.DefaultValueInformation(columnName, expression, useInUpdate, description);
				NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.Add(columnName, vistaDBDefaultValueInformation);
			}

			void VistaDB.DDA.IVistaDBTableSchema.DropDefaultValue(string columnName)
			{
				columnName = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(columnName);
				if (!NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.Remove(columnName))
				{
					throw new VistaDB.Diagnostic.VistaDBException(194, columnName);
				}
			}

			void VistaDB.DDA.IVistaDBTableSchema.DefineConstraint(string constraintName, string expression, string description, bool checkOnInsert, bool checkOnUpdate, bool checkOnDelete)
			{
				// The three check options are packed as bits: insert is 1, update is 2 and delete
				// is 4. For example, insert plus delete gives 5.
				int num = 0;
				if (checkOnInsert)
				{
					num |= 1;
				}
				if (checkOnUpdate)
				{
					num |= 2;
				}
				if (checkOnDelete)
				{
					num |= 4;
				}
				VistaDB.DDA.IVistaDBConstraintInformation constraintInformation;
				// Constraint names are used as given, without the column-name normalisation
				// applied elsewhere in this file.
				if (LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD.TryGetValue(constraintName, out constraintInformation))
				{
					((Table.TableSchema.ConstraintCollection.ConstraintInformation)constraintInformation).SetExpression(expression);
					((Table.TableSchema.ConstraintCollection.ConstraintInformation)constraintInformation).Description = description;
					((Table.TableSchema.ConstraintCollection.ConstraintInformation)constraintInformation).SetOptions(num);
					return;
				}
				constraintInformation = new Table.TableSchema.ConstraintCollection.ConstraintInformation(constraintName, expression, description, num);
				LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD.Add(constraintName, constraintInformation);
			}

			void VistaDB.DDA.IVistaDBTableSchema.DropConstraint(string constraintName)
			{
				if (!LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD.Remove(constraintName))
				{
					throw new VistaDB.Diagnostic.VistaDBException(197, constraintName);
				}
			}

			public int IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(object value)
			{
				// Returns -1 for every argument and does not read value.
				return -1;
			}

			private void Dispose(bool disposing)
			{
				// Only an explicit Dispose clears the identity and default-value collections and
				// the column list. The finalizer path skips this and only drops the references
				// below.
				if (disposing)
				{
					NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.Clear();
					NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.Clear();
					Clear();
				}
				JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD = null;
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI = null;
				FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP = null;
				NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI = null;
				NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF = null;
				LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD = null;
				MPNKGNIIAHGMDPPGLEHCNBNPBGJAKNGMOEDK = null;
				FBLOIEAJPFCANOIPLADHGLLIJGMAKJJANFNN = null;
			}

			public void Dispose()
			{
				// The flag is set before disposing, so repeated calls to Dispose, or the finalizer
				// after Dispose, do nothing.
				if (!OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA)
				{
					OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA = true;
					GC.SuppressFinalize(this);
					Dispose(true);
				}
			}

			~TableSchema()
			{
				if (!OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA)
				{
					OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA = true;
					Dispose(false);
				}
			}

			IEnumerator<VistaDB.DDA.IVistaDBColumnAttributes> IEnumerable<VistaDB.DDA.IVistaDBColumnAttributes>.GetEnumerator()
			{
				// Wraps the list's own enumerator so each Row.Column is yielded as
				// IVistaDBColumnAttributes, in the list order that AlterColumnOrder maintains.
				return new ACFNDPECMFODINEAPPJBAEFKPAKJFNIPCMOA.CastingEnumerator<Row.Column, VistaDB.DDA.IVistaDBColumnAttributes>(base.GetEnumerator());
			}

			internal partial class OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, VistaDB.DDA.IVistaDBIndexInformation>, VistaDB.DDA.IVistaDBKeyedCollection<string, VistaDB.DDA.IVistaDBIndexInformation>, VistaDB.DDA.IVistaDBIndexCollection, ICollection<VistaDB.DDA.IVistaDBIndexInformation>, IEnumerable, IEnumerable<VistaDB.DDA.IVistaDBIndexInformation>
			{
				internal class AGHAACCLKNMCJBHGHFPMELDHKBCOHHLFFPBN : VistaDB.DDA.IVistaDBKeyColumn
				{
					internal AGHAACCLKNMCJBHGHFPMELDHKBCOHHLFFPBN(byte lowIndex, byte flags)
					{
						LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
						// Bits 1 to 3 of flags (mask 14) are shifted left by 7, which places them
						// at bits 8 to 10 above the 8-bit lowIndex, so RowIndex ranges from 0 to
						// 2047. Bit 0 of flags marks a descending key. For example, lowIndex 5
						// with flags 7 gives (6 << 7) | 5 = 773, descending.
						this.rowIndex = ((flags & 14) << 7) | lowIndex;
						this.descending = (flags & 1) != 0;
					}

					public int RowIndex
					{
						get
						{
							return this.rowIndex;
						}
					}

					public bool Descending
					{
						get
						{
							return this.descending;
						}
					}

					private int rowIndex;

					private bool descending;
				}
			}
		}
	}
}
