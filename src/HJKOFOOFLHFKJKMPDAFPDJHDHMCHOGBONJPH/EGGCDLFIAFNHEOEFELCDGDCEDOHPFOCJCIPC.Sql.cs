using System.Collections.Generic;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// CREATE VIEW name [(column, ...)] AS SELECT .... The query is parsed and prepared with the
	/// statement (so its tables must exist); running it stores the view with its defining text,
	/// from CREATE to the end of the query.
	/// </summary>
	internal class EGGCDLFIAFNHEOEFELCDGDCEDOHPFOCJCIPC : Statement
	{
		private string viewName;

		private List<string> columnNames;

		private SelectStatement query;

		private string expression;

		internal EGGCDLFIAFNHEOEFELCDGDCEDOHPFOCJCIPC(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads from the VIEW word on; the parser is left on the token after the query.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			int start = parser.TokenCurrent.GetCursorPos();
			parser.MoveNextToken(true);
			viewName = parser.ParseTableName(this);
			parser.MoveNextToken(true);
			if (parser.CheckTokenCurrent("("))
			{
				columnNames = new List<string>();
				do
				{
					parser.MoveNextToken(true);
					columnNames.Add(parser.TokenCurrent.GetValue());
					parser.MoveNextToken(true);
				}
				while (parser.CheckTokenCurrent(","));
				parser.ErrorExpected(")", ",");
				parser.MoveNextToken(true);
			}
			parser.ErrorExpected("AS");
			parser.MoveNextToken(true);
			parser.ErrorExpected("SELECT");
			query = new SelectStatement(connection, this, parser);
			int end = parser.EndOfText ? parser.SqlToScan.Length : parser.TokenCurrent.GetCursorPos();
			expression = "CREATE " + parser.SqlToScan.Substring(start, end - start).Trim();
		}

		protected override VistaDBType OnPrepareQuery()
		{
			query.PrepareQuery();
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateViewObject(viewName, expression);
			return null;
		}

		public override void Dispose()
		{
			if (query != null)
			{
				query.Dispose();
				query = null;
			}
			base.Dispose();
		}
	}
}
