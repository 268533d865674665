using System;
using System.Collections.Generic;
using System.Data;
using VistaDB;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// SQL from a caller of the library: the batch runs on the SQL connection the database's
	/// session context holds.
	/// </summary>
	internal partial class Database : IVistaDBDatabase
	{
		/// <summary>
		/// The SQL connection of the session; made on first use and kept as the session context
		/// (the database disposes it with itself).
		/// </summary>
		internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC GetSqlConnection()
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection = GetSessionContext();
			if (connection == null)
			{
				connection = new LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LocalSQLConnection(this);
				SetSessionContext(connection);
			}
			return connection;
		}

		/// <summary>
		/// Parses the batch, gives each parameter to it (name without '@'), prepares it and runs
		/// its statements in order, as the block runs them, keeping the statement whose rows are
		/// the result: its schema names the columns.
		/// </summary>
		IVistaDBQueryResult IVistaDBDatabase.ExecuteSql(string sql, IDictionary<string, object> parameters)
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection = GetSqlConnection();
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ batch = connection.OHBOPLIICDCOKFPMFGGKPGGCMMAMHGIGCKLN(sql, connection.LHPNEGKLFHJIADIKHKDGLCIIDBAGPABHLDEP());
			VistaDB.Engine.Internal.IQueryResult rows = null;
			try
			{
				if (parameters != null)
				{
					foreach (KeyValuePair<string, object> parameter in parameters)
					{
						string name = parameter.Key.StartsWith("@") ? parameter.Key.Substring(1) : parameter.Key;
						object value = parameter.Value is DBNull ? null : parameter.Value;
						VistaDBType type = value == null ? VistaDBType.Unknown : HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.BPDHEFNGGNHFCHDJCHCLKBKAPKJKONEJFJDI(value.GetType());
						batch.DoSetParam(name, value, type, ParameterDirection.Input);
					}
				}
				batch.PrepareQuery();
				long affectedRows = 0;
				LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema = null;
				for (int i = 0; i < batch.SubQueryCount; i++)
				{
					HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement statement = batch[i];
					VistaDB.Engine.Internal.IQueryResult current = statement.ExecuteQuery();
					affectedRows += statement.AffectedRows;
					if (batch.ReturnPending) i = batch.SubQueryCount;
					if (current == null)
					{
						continue;
					}
					// Rows an earlier statement gave are not the result: their sources close.
					if (rows != null && rows != current)
					{
						rows.Close();
					}
					rows = current;
					HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA query = statement as HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA;
					schema = query != null ? query.GetSchemaInfo() : current as LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN;
				}
				return new QueryResult(batch, rows, schema, affectedRows);
			}
			catch
			{
				if (rows != null)
				{
					rows.Close();
				}
				batch.Dispose();
				throw;
			}
		}

		/// <summary>
		/// The rows of a batch with their column names and the rows the batch changed. Disposing
		/// it closes the rows and disposes the batch's statements.
		/// </summary>
		private sealed class QueryResult : IVistaDBQueryResult
		{
			private HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ batch;

			private VistaDB.Engine.Internal.IQueryResult rows;

			private readonly LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema;

			private readonly long affectedRows;

			internal QueryResult(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ batch, VistaDB.Engine.Internal.IQueryResult rows, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema, long affectedRows)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.batch = batch;
				this.rows = rows;
				this.schema = schema;
				this.affectedRows = affectedRows;
			}

			public void FirstRow()
			{
				if (rows != null)
				{
					rows.FirstRow();
				}
			}

			public void NextRow()
			{
				if (rows != null)
				{
					rows.NextRow();
				}
			}

			public bool EndOfTable
			{
				get { return rows == null || rows.EndOfTable; }
			}

			public long RowCount
			{
				get { return rows == null ? 0 : rows.RowCount; }
			}

			/// <summary>
			/// The columns the schema shows (a query's hidden sort columns are not counted).
			/// </summary>
			public int ColumnCount
			{
				get { return rows == null ? 0 : schema != null ? schema.ColumnCount : rows.GetColumnCount(); }
			}

			public string GetName(int ordinal)
			{
				if (schema != null)
				{
					return schema.ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(ordinal);
				}
				VistaDB.Engine.Internal.IVistaDBColumnEx column = rows == null ? null : rows.GetColumn(ordinal);
				return column == null ? null : column.Name;
			}

			public object GetValue(int ordinal)
			{
				return rows == null ? null : rows.GetValue(ordinal, VistaDBType.Unknown);
			}

			public bool IsNull(int ordinal)
			{
				return rows == null || rows.IsNull(ordinal);
			}

			public long AffectedRows
			{
				get { return affectedRows; }
			}

			public void Dispose()
			{
				if (rows != null)
				{
					rows.Close();
					rows = null;
				}
				if (batch != null)
				{
					batch.Dispose();
					batch = null;
				}
			}
		}
	}
}
