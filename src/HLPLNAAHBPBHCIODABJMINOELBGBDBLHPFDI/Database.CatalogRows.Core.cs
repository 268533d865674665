using System;
using System.Collections;
using System.Text;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		#region Catalog record readers

		/// <summary>
		/// Table record: hints[0] is the TableNameCollection; the table is listed under the
		/// storage id kept in the objectId column.
		/// </summary>
		private bool GHMMNKLNLEMEAEAAOCBAMCNPGKEMLBJODGEP(Row row, params object[] hints)
		{
			TableNameCollection tables = (TableNameCollection)hints[0];
			tables.AddTable((string)row[nameColumnIndex].Value, (ulong)(long)row[objectIdColumnIndex].Value);
			return true;
		}

		/// <summary>
		/// Column record of a table: hints[0] is the row being built and hints[1] whether string
		/// columns ignore case. The options column holds the packed type signature written by
		/// GetTypeSignature; the objectId column holds the column's position in the row.
		/// </summary>
		private bool APGMEPFBFJMCDILFPCFLMPIHBGCGCHHHHCOE(Row row, params object[] hints)
		{
			Row columns = (Row)hints[0];
			bool insensitive = (bool)hints[1];
			ulong signature = (ulong)(long)row[optionsColumnIndex].Value;
			int position = (int)(long)row[objectIdColumnIndex].Value;
			// Unpacks in the reverse order of GetTypeSignature: 8 flag bits, 16 bits of code page,
			// 32 bits of max length, then the type.
			int flags = (int)(signature & 0xFF);
			int codePage = (int)((signature >> 8) & 0xFFFF);
			int maxLength = (int)((signature >> 24) & 0xFFFFFFFF);
			VistaDB.VistaDBType type = (VistaDB.VistaDBType)(int)(signature >> 56);
			Row.Column column = KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP(type, (short)maxLength, codePage, insensitive, (flags & 32) != 0);
			column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE((string)row[nameColumnIndex].Value, (flags & 1) != 0, (flags & 2) != 0, (flags & 4) != 0, (flags & 8) != 0);
			column.Description = (string)row[descriptionColumnIndex].Value;
			column.Caption = (string)row[scriptValueColumnIndex].Value;
			column.RowIndex = position;
			// Records come in name order, so each column is put before the first one with a
			// higher position, leaving the row in position order.
			int index = 0;
			while (index < columns.Count && columns[index].RowIndex < position)
				index++;
			columns.Insert(index, column);
			return true;
		}

		/// <summary>
		/// An empty row for the columns of a table, with the database's encryption.
		/// </summary>
		private Row LEJCEGIAIHNIMHEKHIEHHPFPBOGNJBIJOAAO()
		{
			return Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0u, true, PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK(), null);
		}

		/// <summary>
		/// User-defined function record: options 0 marks a scalar-valued function, as CreateUdf
		/// writes it.
		/// </summary>
		private bool CLPPKIPPMFLEKMBBLNKNKLJNAGJDHDIGPJFM(Row row, params object[] hints)
		{
			UserDefinedFunctionCollection functions = (UserDefinedFunctionCollection)hints[0];
			functions.AddFunction((string)row[nameColumnIndex].Value, (byte[])row[extraBlobColumnIndex].Value, (long)row[optionsColumnIndex].Value == 0L, (string)row[descriptionColumnIndex].Value, (bool)row[statusColumnIndex].Value);
			return true;
		}

		/// <summary>
		/// CLR procedure record: hosted name and signature in the script column, the assembly name
		/// as UTF-16 bytes in the binary column.
		/// </summary>
		private bool AddClrProcedureInformation(Row row, params object[] hints)
		{
			ClrProcedureCollection procedures = (ClrProcedureCollection)hints[0];
			procedures.AddProcedure((string)row[nameColumnIndex].Value, (string)row[scriptValueColumnIndex].Value, (string)row[descriptionColumnIndex].Value, (byte[])row[extraBinaryColumnIndex].Value, (bool)row[statusColumnIndex].Value);
			return true;
		}

		/// <summary>
		/// CLR trigger record: like a CLR procedure, with the owning table's id in the
		/// foreignReference column and the trigger actions in the options column.
		/// </summary>
		private bool AddClrTriggerInformation(Row row, params object[] hints)
		{
			EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG triggers = (EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG)hints[0];
			triggers.AddTrigger((string)row[nameColumnIndex].Value, (string)row[scriptValueColumnIndex].Value, (string)row[descriptionColumnIndex].Value, (byte[])row[extraBinaryColumnIndex].Value, (bool)row[statusColumnIndex].Value, (ulong)(long)row[foreignReferenceColumnIndex].Value, (long)row[optionsColumnIndex].Value);
			return true;
		}

		#endregion

		#region Table schema loaders

		/// <summary>
		/// Identities of a table, read from its identity records: the step expression is kept in
		/// the script column. The seed is not kept in the catalog, so it is left empty for the
		/// caller to take from the table's current identity value.
		/// </summary>
		private void GAEDPKLGFKBCLMJJMIGMGJINCKGGHBJBDKJP(ulong tableId, Table.TableSchema.IdentityCollection identities, string tableName)
		{
			IterateObjects(VdbObjects.Identity, tableId, new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(LoadIdentity), new object[] { identities, tableName });
		}

		private bool LoadIdentity(Row row, params object[] hints)
		{
			Table.TableSchema.IdentityCollection identities = (Table.TableSchema.IdentityCollection)hints[0];
			string columnName = (string)row[nameColumnIndex].Value;
			identities.Add(columnName, new Table.TableSchema.IdentityCollection.IdentityInformation(IdentitySeed, (string)hints[1], columnName, string.Empty, (string)row[scriptValueColumnIndex].Value));
			return true;
		}

		/// <summary>
		/// The seed the catalog leaves to the table: where the table's identity stands, read from
		/// the open table or from the table opened for it.
		/// </summary>
		private string IdentitySeed(string tableName, string columnName)
		{
			Table table = PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.FindTable(tableName, true);
			if (table != null)
				return table.GetStorage().IdentityValue(columnName);
			VistaDB.DDA.IVistaDBTable opened = ((VistaDB.DDA.IVistaDBDatabase)this).OpenTable(tableName, false, true);
			try
			{
				return ((Table)opened).GetStorage().IdentityValue(columnName);
			}
			finally
			{
				opened.Close();
			}
		}

		/// <summary>
		/// Default values of a table: expression in the script column, the use-in-update flag as
		/// options 1 or 0, the description in the description column.
		/// </summary>
		private void AIJOAAEPMJKONFEJEBHDPBCAFDAPFLOGLBJO(ulong tableId, Table.TableSchema.DefaultValueCollection defaults)
		{
			IterateObjects(VdbObjects.DefaultValue, tableId, new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(LoadDefaultValue), new object[] { defaults });
		}

		private bool LoadDefaultValue(Row row, params object[] hints)
		{
			Table.TableSchema.DefaultValueCollection defaults = (Table.TableSchema.DefaultValueCollection)hints[0];
			string columnName = (string)row[nameColumnIndex].Value;
			defaults.Add(columnName, new Table.TableSchema.DefaultValueCollection.DefaultValueInformation(columnName, (string)row[scriptValueColumnIndex].Value, (long)row[optionsColumnIndex].Value != 0L, (string)row[descriptionColumnIndex].Value));
			return true;
		}

		/// <summary>
		/// Check constraints of a table: expression in the script column, the option bits in the
		/// options column.
		/// </summary>
		private void JKOJHHOOMAKINNJMEAOPGHKPELOCJBGCNDKC(ulong tableId, Table.TableSchema.ConstraintCollection constraints)
		{
			IterateObjects(VdbObjects.Constraint, tableId, new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(LoadConstraint), new object[] { constraints });
		}

		private bool LoadConstraint(Row row, params object[] hints)
		{
			Table.TableSchema.ConstraintCollection constraints = (Table.TableSchema.ConstraintCollection)hints[0];
			string name = (string)row[nameColumnIndex].Value;
			constraints.Add(name, new Table.TableSchema.ConstraintCollection.ConstraintInformation(name, (string)row[scriptValueColumnIndex].Value, (string)row[descriptionColumnIndex].Value, (int)(long)row[optionsColumnIndex].Value));
			return true;
		}

		#endregion

		internal partial class StoredProcedureCollection
		{
			internal partial class StoredProcedureInformation
			{
				/// <summary>
				/// From a catalog record: the statement is stored as UTF-16 bytes, the form
				/// GetCompiledStatement gives back.
				/// </summary>
				internal StoredProcedureInformation(string name, byte[] statement, string description, bool flag)
					: this(name, statement == null ? null : Encoding.Unicode.GetString(statement, 0, statement.Length), description)
				{
					LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				}
			}
		}

		internal partial class UserDefinedFunctionCollection
		{
			internal partial class UserDefinedFunctionInformation
			{
				internal UserDefinedFunctionInformation(string name, byte[] statement, bool scalarValued, string description, bool flag)
					: this(name, statement == null ? null : Encoding.Unicode.GetString(statement, 0, statement.Length), scalarValued, description)
				{
					LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				}
			}
		}
	}
}
