/*
 * Parses CREATE TABLE into a table name and a list of column definitions, then builds a schema
 * from that list and creates the table when run. OnParse reads the name and hands the bracketed
 * list to ParseColumnList, which uses ParseColumnOptions for each column. ParseColumnList,
 * CreateTable and tableName are protected, so a subclass can read a column list and create a table
 * under a name it sets itself.
 */
using System.Collections.Generic;
using VistaDB;
using VistaDB.DDA;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// CREATE TABLE name (column type [NULL | NOT NULL] [IDENTITY[(seed, step)]] [PRIMARY KEY],
	/// ...). Running it creates the table with those columns in the database.
	/// </summary>
	internal class LEPFDDNDDHKLJLMNJEIKGCJGGJCMBACINFCA : Statement
	{
		/// <summary>
		/// Columns are appended in the order they are declared, and CreateTable adds them to the
		/// schema in that same order.
		/// </summary>
		private List<ColumnDefinition> columns = new List<ColumnDefinition>();

		/// <summary>
		/// Name of the table to create.
		/// </summary>
		protected string tableName;

		internal LEPFDDNDDHKLJLMNJEIKGCJGGJCMBACINFCA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads the table name after TABLE, then the column list.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			parser.MoveNextToken(true);
			tableName = parser.ParseTableName(this);
			parser.MoveNextToken(true);
			ParseColumnList(parser);
		}

		/// <summary>
		/// Reads "(column definition, ...)"; the parser is left on the token after the closing
		/// bracket.
		/// </summary>
		protected void ParseColumnList(SqlParser parser)
		{
			parser.ErrorExpected("(");
			// Each round first steps past the "(" or "," to the column name, and the loop repeats
			// while the token after a column's options is a comma.
			do
			{
				parser.MoveNextToken(true);
				ColumnDefinition column = new ColumnDefinition(parser.TokenCurrent.GetValue());
				parser.MoveNextToken(true);
				int length;
				// The type reader returns the length through its out argument, and CreateTable
				// uses that length only when it is positive.
				column.Type = parser.ICLILKNFOBFADKIGBEDJLMHFFJFIHEBOEDBG(out length);
				column.Length = length;
				ParseColumnOptions(parser, column);
				columns.Add(column);
			}
			while (parser.CheckTokenCurrent(","));
			parser.ErrorExpected(")", ",");
			parser.MoveNextToken(false);
		}

		private void ParseColumnOptions(SqlParser parser, ColumnDefinition column)
		{
			// Options may come in any order and may repeat, and the last one to set AllowNull
			// wins: "PRIMARY KEY NULL" ends with AllowNull true, while "NULL PRIMARY KEY" ends
			// with it false.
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
					// IDENTITY without brackets means seed 1 and step 1; seed and step are kept as
					// token text and passed on as strings.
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
					// Any other token ends the options and is left for ParseColumnList, which
					// checks for a comma or the closing bracket.
					return;
				}
			}
		}

		/// <summary>
		/// Nothing is bound before running, and the statement has no result type.
		/// </summary>
		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// Creates the table with the columns read.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			CreateTable(MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ());
			return null;
		}

		protected void CreateTable(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database)
		{
			IVistaDBTableSchema schema = database.NewTable(tableName);
			foreach (ColumnDefinition column in columns)
			{
				// Only a positive length is passed; otherwise the column is added with its type
				// alone.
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
					// Each PRIMARY KEY column gets its own index, so a column Id gives "PK_Id",
					// and two such columns give two separate indexes, not one composite key.
					schema.DefineIndex("PK_" + column.Name, column.Name, true, true);
				}
			}
			// The new table is closed at once, so the statement keeps no open table.
			IVistaDBTable table = database.CreateTable(schema, false, false);
			table.Close();
		}

		/// <summary>
		/// One column as declared.
		/// </summary>
		private class ColumnDefinition
		{
			internal string Name;
			internal VistaDBType Type;
			internal int Length;
			/// <summary>
			/// Defaults to true, so a column with no options accepts NULL.
			/// </summary>
			internal bool AllowNull = true;
			internal bool PrimaryKey;
			internal string Seed;
			internal string Step;

			internal ColumnDefinition(string name)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				Name = name;
			}
		}
	}
}
