/*
 * Holds the metadata records kept by a table's schema: index descriptions, column default values,
 * identity columns and constraints, each derived from Database.DatabaseObject. Constructors fill
 * private fields, internal Set and Get methods let owning code change them later, and the VistaDB
 * interface properties only read them back. Index records can also parse a key byte array into
 * column entries and rebuild their expression text from those entries against a schema. In every
 * record, Equals adds its own fields to base.Equals, while GetHashCode uses the base alone. Two
 * enums close the file: table kinds and per-row status codes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table: Dictionary<string, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, IVistaDBTable, IDisposable
	{
		internal partial class TableSchema: List<Row.Column>, IVistaDBTableSchema, IVistaDBDatabaseObject
		{
			internal partial class OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM: LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, IVistaDBIndexInformation>, IVistaDBIndexCollection
			{
				/// <summary>
				/// Describes one index: its key expression text, several flags, a position value
				/// and, when key bytes are given, one entry per key column.
				/// </summary>
				internal class IndexInformation: Database.DatabaseObject, IVistaDBIndexInformation, IVistaDBDatabaseObject
				{
					private string tableName;
					private string keyExpression;
					private bool unique;
					private bool primary;
					private bool optionFlag;
					private bool stateFlag;
					private bool fkConstraint;
					private bool temporary;
					private bool fullTextSearch;
					/// <summary>
					/// Stays null when the constructor gets no key data, and becomes null again
					/// after SetKeyExpression.
					/// </summary>
					private Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.AGHAACCLKNMCJBHGHFPMELDHKBCOHHLFFPBN[] keyStructure;
					/// <summary>
					/// Set only in the constructor and read back by GetPosition.
					/// </summary>
					private ulong position;
					public IndexInformation(string tableName, string name, string keyExpression, bool unique, bool primary, bool optionFlag, bool stateFlag, bool fkConstraint, bool fullTextSearch, bool temporary, ulong position, byte[] keyData): base(Database.VdbObjects.Index, name, null)
					{
						LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
						this.tableName = tableName;
						this.keyExpression = keyExpression;
						this.unique = unique;
						this.primary = primary;
						this.optionFlag = optionFlag;
						this.stateFlag = stateFlag;
						this.fkConstraint = fkConstraint;
						this.temporary = temporary;
						this.fullTextSearch = fullTextSearch;
						this.position = position;
						// With no key data, keyStructure stays null, so the KeyStructure property
						// returns null.
						if (keyData == null)
						{
							return;
						}
						// Each key column takes two bytes, so integer division drops an odd
						// trailing byte: 5 bytes give 2 entries from bytes 0 to 3.
						keyStructure = new Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.AGHAACCLKNMCJBHGHFPMELDHKBCOHHLFFPBN[keyData.Length / 2];
						for (int index = 0; index < keyStructure.Length; index++)
						{
							// Entry i reads bytes 2i and 2i+1; entry 2 reads bytes 4 and 5.
							int offset = 2 * index;
							keyStructure[index] = new Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.AGHAACCLKNMCJBHGHFPMELDHKBCOHHLFFPBN(keyData[offset], keyData[offset + 1]);
						}
					}
					[SpecialName]
					internal ulong GetPosition()
					{
						return position;
					}
					[SpecialName]
					internal void SetKeyExpression(string value)
					{
						keyExpression = value;
						// Clearing the parsed columns keeps them from disagreeing with the new
						// text; KeyStructure returns null afterwards.
						keyStructure = null;
					}
					[SpecialName]
					internal void SetUnique(bool value)
					{
						unique = value;
					}
					[SpecialName]
					internal void SetPrimary(bool value)
					{
						primary = value;
					}
					[SpecialName]
					internal bool GetPrimary()
					{
						return primary;
					}
					[SpecialName]
					internal bool GetStateFlag()
					{
						return stateFlag;
					}
					[SpecialName]
					internal void SetStateFlag(bool value)
					{
						stateFlag = value;
					}
					string IVistaDBIndexInformation.KeyExpression
					{
						get
						{
							return keyExpression;
						}
					}
					bool IVistaDBIndexInformation.Primary
					{
						get
						{
							return primary;
						}
					}
					bool IVistaDBIndexInformation.Unique
					{
						get
						{
							return unique;
						}
					}
					bool IVistaDBIndexInformation.FKConstraint
					{
						get
						{
							return fkConstraint;
						}
					}
					bool IVistaDBIndexInformation.FullTextSearch
					{
						get
						{
							return fullTextSearch;
						}
					}
					bool IVistaDBIndexInformation.Temporary
					{
						get
						{
							return temporary;
						}
					}
					IVistaDBKeyColumn[] IVistaDBIndexInformation.KeyStructure
					{
						get
						{
							return keyStructure;
						}
					}
					public override bool Equals(object obj)
					{
						// The cast runs before any other check, so an argument of another type
						// throws InvalidCastException.
						IVistaDBIndexInformation other = (IVistaDBIndexInformation) obj;
						// Key expressions must compare equal with string.Compare, and the XOR
						// terms require Primary and Unique to match. The other flags, the position
						// and the key structure are not compared.
						return base.Equals(obj) && string.Compare(keyExpression, other.KeyExpression) == 0 && !(primary ^ other.Primary) && !(unique ^ other.Unique);
					}
					public override int GetHashCode()
					{
						// Equals first requires base.Equals, so hashing only the base state keeps
						// equal objects hashing alike.
						return base.GetHashCode();
					}
					/// <summary>
					/// Looks up each column's name in the schema by RowIndex, wraps descending
					/// columns as DESC(name), and ends every entry with a semicolon. Columns Name
					/// ascending and Id descending give "Name;DESC(Id);", and an empty array gives
					/// an empty string. The joined text then goes through the helper call for its
					/// final form.
					/// </summary>
					internal static string BuildKeyExpression(IVistaDBKeyColumn[] columns, IVistaDBTableSchema schema)
					{
						string expression = string.Empty;
						string columnName;
						foreach (IVistaDBKeyColumn column in columns)
						{
							columnName = schema[column.RowIndex].Name;
							if (column.Descending)
							{
								object[] parts = new object[4];
								parts[0] = "DESC";
								parts[1] = '(';
								parts[2] = columnName;
								parts[3] = ')';
								columnName = string.Concat(parts);
							}
							expression = expression + columnName + ";";
						}
						return NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.IBHPLFOGOMMNEBLKJLKFLNFFLNEPKHDIMIAP(expression);
					}
					/// <summary>
					/// Builds the text from the parsed key columns, so it depends on keyStructure
					/// being set: that is, not after SetKeyExpression and not when the index was
					/// built without key data.
					/// </summary>
					internal void RefreshKeyExpression(IVistaDBTableSchema schema)
					{
						keyExpression = BuildKeyExpression(keyStructure, schema);
					}
				}
			}
			
			internal class DefaultValueCollection: LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, IVistaDBDefaultValueInformation>, IVistaDBDefaultValueCollection
			{
				/// <summary>
				/// Describes a column default. The base Name holds the column name, which
				/// ColumnName returns.
				/// </summary>
				internal class DefaultValueInformation: Database.DatabaseObject, IVistaDBDefaultValueInformation, IVistaDBDatabaseObject
				{
					private string expression;
					private bool useInUpdate;
					internal DefaultValueInformation(string columnName, string expression, bool useInUpdate, string description): base(Database.VdbObjects.DefaultValue, columnName, description)
					{
						LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
						this.expression = expression;
						this.useInUpdate = useInUpdate;
					}
					[SpecialName]
					internal void SetExpression(string value)
					{
						expression = value;
					}
					[SpecialName]
					internal void SetUseInUpdate(bool value)
					{
						useInUpdate = value;
					}
					string IVistaDBDefaultValueInformation.ColumnName
					{
						get
						{
							return Name;
						}
					}
					string IVistaDBDefaultValueInformation.Expression
					{
						get
						{
							return expression;
						}
					}
					bool IVistaDBDefaultValueInformation.UseInUpdate
					{
						get
						{
							return useInUpdate;
						}
					}
					public override bool Equals(object obj)
					{
						// Casts obj to this class for each field, then requires the same
						// expression text and the same update flag on top of base.Equals.
						return base.Equals(obj) && string.Compare(expression, ((DefaultValueInformation) obj).expression) == 0 && useInUpdate == ((DefaultValueInformation) obj).useInUpdate;
					}
					public override int GetHashCode()
					{
						return base.GetHashCode();
					}
				}
			}
			
			internal class IdentityCollection: LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, IVistaDBIdentityInformation>, IVistaDBIdentityCollection
			{
				/// <summary>
				/// Describes an identity column. The base Name is the column name, and the seed
				/// text may be fetched on demand.
				/// </summary>
				internal class IdentityInformation: Database.DatabaseObject, IVistaDBIdentityInformation, IVistaDBDatabaseObject
				{
					internal string stepExpression;
					internal string seedValue;
					internal string tableName;
					/// <summary>
					/// Optional callback that supplies seed text from the table and column names
					/// when the stored seed is empty.
					/// </summary>
					private SeedValueProvider seedProvider;
					internal IdentityInformation(SeedValueProvider seedProvider, string tableName, string columnName, string seedValue, string stepExpression): base(Database.VdbObjects.Identity, columnName, null)
					{
						LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
						this.seedProvider = seedProvider;
						this.tableName = tableName;
						this.stepExpression = stepExpression;
						this.seedValue = seedValue;
					}
					string IVistaDBIdentityInformation.ColumnName
					{
						get
						{
							return Name;
						}
					}
					string IVistaDBIdentityInformation.StepExpression
					{
						get
						{
							return stepExpression;
						}
					}
					string IVistaDBIdentityInformation.SeedValue
					{
						get
						{
							// A stored empty seed is replaced by the callback's result, so later
							// reads skip the callback. A null seed does not count as empty,
							// because string.Compare(null, "") is nonzero, so it is returned as
							// is.
							if (seedProvider != null && string.Compare(seedValue, string.Empty) == 0)
							{
								seedValue = seedProvider(tableName, Name);
							}
							// If the first call also gave empty text, the callback runs again and
							// its result is returned without being stored. For example, a callback
							// giving "" and then "5" leaves "" stored and returns "5".
							if (seedProvider != null && string.Compare(seedValue, string.Empty) == 0)
							{
								return seedProvider(tableName, Name);
							}
							return seedValue;
						}
					}
					public override bool Equals(object obj)
					{
						IdentityInformation other = (IdentityInformation) obj;
						// Compares the raw seedValue field, not the value the property may fill
						// in. An identity whose empty seed was never read can therefore differ
						// from one already read. Table names are matched with EqualNames.
						return base.Equals(obj) && string.Compare(seedValue, other.seedValue) == 0 && string.Compare(stepExpression, other.stepExpression) == 0 && Database.DatabaseObject.EqualNames(tableName, other.tableName);
					}
					public override int GetHashCode()
					{
						return base.GetHashCode();
					}
					/// <summary>
					/// Takes the table name and column name and returns the seed text.
					/// </summary>
					internal delegate string SeedValueProvider(string tableName, string columnName);
				}
			}
			
			internal class ConstraintCollection: LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, IVistaDBConstraintInformation>, IVistaDBConstraintCollection
			{
				/// <summary>
				/// Describes a named check constraint: an expression plus an integer of options
				/// that the three Affects properties decode.
				/// </summary>
				internal class ConstraintInformation: Database.DatabaseObject, IVistaDBConstraintInformation, IVistaDBDatabaseObject
				{
					private string expression;
					/// <summary>
					/// Read by three helper calls, one for each of insertion, update and delete.
					/// </summary>
					private int options;
					internal ConstraintInformation(string name, string expression, string description, int options): base(Database.VdbObjects.Constraint, name, description)
					{
						LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
						this.expression = expression;
						this.options = options;
					}
					[SpecialName]
					internal int GetOptions()
					{
						return options;
					}
					[SpecialName]
					internal void SetOptions(int value)
					{
						options = value;
					}
					[SpecialName]
					internal void SetExpression(string value)
					{
						expression = value;
					}
					string IVistaDBConstraintInformation.Expression
					{
						get
						{
							return expression;
						}
					}
					bool IVistaDBConstraintInformation.AffectsInsertion
					{
						get
						{
							// Decoding the options is left to the helper class; this property only
							// passes the stored integer along.
							return BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.NIFDCMCFHMBDGBGPEINAPPPDBOJPFDLOLCPJ(options);
						}
					}
					bool IVistaDBConstraintInformation.AffectsUpdate
					{
						get
						{
							return BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.EJIKKLIOGPECDGKDLHNNMIICGGALKBPEGHEB(options);
						}
					}
					bool IVistaDBConstraintInformation.AffectsDelete
					{
						get
						{
							return BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.IBPDMALGKFBDLKIBHJPHKBPKFLHEFENBHEFJ(options);
						}
					}
					public override bool Equals(object obj)
					{
						ConstraintInformation other = (ConstraintInformation) obj;
						// Options are compared as one integer, so any difference in options makes
						// the constraints unequal, as does any difference in expression text.
						return base.Equals(obj) && options == other.options && string.Compare(expression, other.expression) == 0;
					}
					public override int GetHashCode()
					{
						return base.GetHashCode();
					}
				}
			}
		}
		
		internal enum TableType
		{
			Default, 
			Tombstone, 
			Anchor, 
			Unknown
		}
		
		/// <summary>
		/// Each status has an explicit number. NoAction is 0, so a Status field that was never
		/// assigned reads as NoAction.
		/// </summary>
		private enum Status
		{
			NoAction = 0,
			Update = 1,
			Delete = 2,
			Insert = 3,
			InsertBlank = 4,
			SynchPosition = 5
		}
	}
}
