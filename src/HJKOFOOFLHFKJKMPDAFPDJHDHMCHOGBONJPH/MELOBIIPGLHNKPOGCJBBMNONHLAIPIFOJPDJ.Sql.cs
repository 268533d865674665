using System.Text;
using VistaDB;
using VistaDB.DDA;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// CREATE INDEX name ON table (column [ASC | DESC], ...). Running it adds the index to the
	/// table; the key is written as the table keeps it: the columns separated by ';', a descending
	/// one as DESC(column).
	/// </summary>
	internal class MELOBIIPGLHNKPOGCJBBMNONHLAIPIFOJPDJ : Statement
	{
		private string indexName;

		private string tableName;

		private string keyExpression;

		internal MELOBIIPGLHNKPOGCJBBMNONHLAIPIFOJPDJ(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads from the INDEX word on; the parser is left on the token after the column list.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			parser.MoveNextToken(true);
			indexName = parser.TokenCurrent.GetValue();
			parser.MoveNextToken(true);
			parser.ErrorExpected("ON");
			parser.MoveNextToken(true);
			tableName = parser.ParseTableName(this);
			parser.MoveNextToken(true);
			parser.ErrorExpected("(");
			StringBuilder key = new StringBuilder();
			do
			{
				parser.MoveNextToken(true);
				string column = parser.TokenCurrent.GetValue();
				parser.MoveNextToken(true);
				if (parser.CheckTokenCurrent("DESC"))
				{
					column = "DESC(" + column + ")";
					parser.MoveNextToken(true);
				}
				else if (parser.CheckTokenCurrent("ASC"))
				{
					parser.MoveNextToken(true);
				}
				key.Append(column).Append(';');
			}
			while (parser.CheckTokenCurrent(","));
			parser.ErrorExpected(")", ",");
			parser.MoveNextToken(false);
			keyExpression = key.ToString();
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			IVistaDBTable table = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().OpenTable(tableName, true, false);
			try
			{
				table.CreateIndex(indexName, keyExpression, false, false);
			}
			finally
			{
				table.Close();
			}
			return null;
		}
	}
}
