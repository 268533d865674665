/*
 * Drops CLR triggers by passing each name in BuildNames, in order, to the session's
 * UnregisterClrTrigger.
 */
using VistaDB.Diagnostic;
using VistaDB.Engine.Core;
using VistaDB.Engine.SQL;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Summary description for ExecuteDropTrigger.
	/// </summary>
	internal class ExecuteDropTrigger : ExecuteDropStatement
	{
		internal ExecuteDropTrigger(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			long queryStartOffset)
			: base(session, parent, parser,
			queryStartOffset)
		{
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			foreach (string name in this.BuildNames)
			{
				// Unlike the function and procedure drops, no lookup comes before this call, so an
				// unknown name goes straight to the session.
				this.GetSession().UnregisterClrTrigger(name);
			}
			return null;
		}
	}
}
