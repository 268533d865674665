using System.Collections.Generic;
using VistaDB.Engine.SQL;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Base of the DROP statements that remove routines by name (DROP FUNCTION, PROCEDURE,
	/// TRIGGER): reads the comma-separated names after the object word; the subclass drops them
	/// when run.
	/// </summary>
	internal abstract class ExecuteDropStatement : HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement
	{
		private List<string> names = new List<string>();

		protected ExecuteDropStatement(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			long queryStartOffset)
			: base(session, parent, parser, queryStartOffset)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads name [, name ...]; the parser is on the object word (FUNCTION, ...) when called.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			do
			{
				parser.MoveNextToken(true);
				HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.Token token = parser.TokenCurrent;
				names.Add(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParseTableName(token.GetValue(), token.GetTokenType(), token.GetLineNo(), token.GetSymbolNo()));
				parser.MoveNextToken(false);
			}
			while (parser.CheckTokenCurrent(","));
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// The names to drop, in the order written.
		/// </summary>
		protected List<string> BuildNames
		{
			get { return names; }
		}

		/// <summary>
		/// The database the routines are dropped from.
		/// </summary>
		protected LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG GetSession()
		{
			return MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ();
		}

		/// <summary>
		/// Line of the statement, for error messages.
		/// </summary>
		protected int CurrentStatement
		{
			get { return GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH; }
		}

		/// <summary>
		/// Column of the statement, for error messages.
		/// </summary>
		protected int QueryStart
		{
			get { return CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP; }
		}
	}
}
