using VistaDB.Engine.Core;
using VistaDB.Engine.SQL;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Summary description for ExecuteLogTableInfo.
	/// </summary>
	internal class ExecuteLogTableInfo : ExecuteStatement
	{
		private bool onOff;

		public ExecuteLogTableInfo(Database.DBSession session, ExecuteStatement parent, Parser parser,
			long queryStartOffset)
			: base(session, parent, parser,
			queryStartOffset)
		{
		}

		protected override void OnParse(Database.DBSession session, Parser parser)
		{
			parser.SetStartSearchKey(true);
			// ON turns logging on. Any other word must be OFF, and ON is passed as the other
			// accepted keyword.
			if (parser.IfAheadCompareKeyword("ON"))
				this.onOff = true;
			else
			{
				parser.IfNextStatementCompareOneOfKeywords("OFF", new string[] {"ON"});
				this.onOff = false;
			}
			// Key-search mode is switched off again after the single ON/OFF keyword has been read.
			parser.SetStartSearchKey(false);
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		protected override Database.QueryResult OnExecuteQuery()
		{
			DataProvider.LogTableInfo(onOff);
			return null;
		}
	}
}
