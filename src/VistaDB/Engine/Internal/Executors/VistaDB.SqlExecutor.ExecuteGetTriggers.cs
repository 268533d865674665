/*
 * Parses a trigger listing as a select statement: it steps past the opening token and checks for
 * TABLE, and the rest of the parse and all execution come from the inherited select statement.
 */
using VistaDB.Engine.SQL;
using VistaDB.Engine.Core;
using VistaDB.DDA;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Summary description for ExecuteGetTriggers.
	/// </summary>
	internal class ExecuteGetTriggers : HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement
	{
		internal ExecuteGetTriggers(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			long queryStartOffset)
			: base(session, parent, parser, queryStartOffset)
		{
		}

		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			parser.MoveNextToken(true);
			parser.ErrorExpected("TABLE", null);
			// The parser is handed on from the position reached here, so the token checks above
			// must stay before this call.
			base.OnParse (session, parser);
		}
	}
}
