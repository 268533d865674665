using VistaDB.Engine.SQL;
using VistaDB.Engine.Core;
using VistaDB.DDA;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Summary description for ExecuteGetTriggers.
	/// </summary>
	internal class ExecuteGetTriggers : ExecuteSelect
	{
		internal ExecuteGetTriggers(Database.DBSession session, ExecuteStatement parent, Parser parser,
			long queryStartOffset)
			: base(session, parent, parser, queryStartOffset)
		{
		}

		protected override void OnParse(Database.DBSession session, Parser parser)
		{
			parser.SetStartSearchKey(true);
			// Requires the TABLE keyword first, so the inherited select parsing starts after it.
			parser.IfNextStatementCompareOneOfKeywords("TABLE", null);
			base.OnParse (session, parser);
		}
	}
}
