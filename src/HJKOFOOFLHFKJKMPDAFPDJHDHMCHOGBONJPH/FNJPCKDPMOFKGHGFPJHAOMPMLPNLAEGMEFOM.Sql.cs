using System;
using System.Collections.Generic;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// A table variable (TABLE data type of DECLARE, of a parameter or of the result of a
	/// table-valued function). It is built by the parser when it meets the TABLE type and reads
	/// the column list that follows at once: "(name type [NULL | NOT NULL] [IDENTITY[(seed,
	/// step)]] [PRIMARY KEY], ...)". Running the statement creates the table in the database under
	/// a name of its own (given by AEPKABAG...), which stands for the variable in every statement;
	/// running it again gives a new empty table. Disposing the statement drops the table.
	/// </summary>
	internal class FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM : BMILJPHBPDIDCEGEGGGLOPIOPAIKNMDJJPBA
	{
		private List<ColumnDefinition> columns = new List<ColumnDefinition>();

		private string tableName;

		private bool created;

		internal FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, BMILJPHBPDIDCEGEGGGLOPIOPAIKNMDJJPBA parent, KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			tableName = "TableVariable_" + Guid.NewGuid().ToString("N");
			DoParse();
		}

		/// <summary>
		/// Name of the database table that holds the variable's rows.
		/// </summary>
		internal string AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL()
		{
			return tableName;
		}

		/// <summary>
		/// Reads the column list; the parser is left on the token after the closing bracket.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH parser)
		{
			parser.ErrorExpected("(");
			do
			{
				parser.MoveNextToken(true);
				KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH.Token token = parser.TokenCurrent;
				ColumnDefinition column = new ColumnDefinition(token.GetValue(), token.GetLineNo(), token.GetSymbolNo());
				parser.MoveNextToken(true);
				int length;
				column.Type = parser.ICLILKNFOBFADKIGBEDJLMHFFJFIHEBOEDBG(out length);
				column.Length = length;
				ParseColumnOptions(parser, column);
				columns.Add(column);
			}
			while (parser.CheckTokenCurrent(","));
			parser.ErrorExpected(")", ",");
			parser.MoveNextToken(false);
		}

		private void ParseColumnOptions(KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH parser, ColumnDefinition column)
		{
			while (!parser.EndOfText)
			{
				if (parser.CheckTokenCurrent("NULL"))
				{
					column.AllowNull = true;
					parser.MoveNextToken(true);
				}
				else if (parser.CheckTokenCurrent("NOT"))
				{
					parser.MoveNextToken(true);
					parser.ErrorExpected("NULL");
					column.AllowNull = false;
					parser.MoveNextToken(true);
				}
				else if (parser.CheckTokenCurrent("IDENTITY"))
				{
					column.Seed = "1";
					column.Step = "1";
					parser.MoveNextToken(true);
					if (parser.CheckTokenCurrent("("))
					{
						parser.MoveNextToken(true);
						column.Seed = parser.TokenCurrent.GetValue();
						parser.MoveNextToken(true);
						parser.ErrorExpected(",");
						parser.MoveNextToken(true);
						column.Step = parser.TokenCurrent.GetValue();
						parser.MoveNextToken(true);
						parser.ErrorExpected(")");
						parser.MoveNextToken(true);
					}
					column.AllowNull = false;
				}
				else if (parser.CheckTokenCurrent("PRIMARY"))
				{
					parser.MoveNextToken(true);
					parser.ErrorExpected("KEY");
					column.PrimaryKey = true;
					column.AllowNull = false;
					parser.MoveNextToken(true);
				}
				else
				{
					return;
				}
			}
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// Creates the (empty) table of the variable; a table left by an earlier run is dropped
		/// first.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ();
			DropTable(database);
			IVistaDBTableSchema schema = database.NewTable(tableName);
			foreach (ColumnDefinition column in columns)
			{
				if (column.Length > 0)
				{
					schema.AddColumn(column.Name, column.Type, column.Length);
				}
				else
				{
					schema.AddColumn(column.Name, column.Type);
				}
				schema.DefineColumnAttributes(column.Name, column.AllowNull, false, false, false, null, null);
				if (column.Seed != null)
				{
					schema.DefineIdentity(column.Name, column.Seed, column.Step);
				}
				if (column.PrimaryKey)
				{
					schema.DefineIndex("PK_" + column.Name, column.Name, true, true);
				}
			}
			IVistaDBTable table = database.CreateTable(schema, false, false);
			created = true;
			table.Close();
			return null;
		}

		private void DropTable(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database)
		{
			if (!created || database == null)
			{
				return;
			}
			created = false;
			if (database.GetTableNames().Contains(tableName))
			{
				database.DropTable(tableName);
			}
		}

		public override void Dispose()
		{
			DropTable(connection == null ? null : MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ());
			base.Dispose();
		}

		/// <summary>
		/// One column of the table variable as declared.
		/// </summary>
		private class ColumnDefinition
		{
			internal string Name;
			internal VistaDBType Type;
			internal int Length;
			internal bool AllowNull = true;
			internal bool PrimaryKey;
			internal string Seed;
			internal string Step;
			internal int LineNo;
			internal int SymbolNo;

			internal ColumnDefinition(string name, int lineNo, int symbolNo)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				Name = name;
				LineNo = lineNo;
				SymbolNo = symbolNo;
			}
		}
	}
}
