/*
 * Drops stored procedures by name: each name in BuildNames is looked up among the session's stored
 * procedures, then among its CLR procedures, and removed from whichever holds it; a name found in
 * neither raises error 607.
 */
using VistaDB.Engine.Core;
using VistaDB.Engine.SQL;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Summary description for ExecuteDropProcedure.
	/// </summary>
	internal class ExecuteDropProcedure : ExecuteDropStatement
	{
		public ExecuteDropProcedure(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			long queryStartOffset)
			: base(session, parent, parser,
			queryStartOffset)
		{
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM procedures = this.GetSession().GetStoredProcedures();
			IVistaDBClrProcedureCollection clrProcedures = this.GetSession().GetClrProcedures();
			
			foreach (string name in this.BuildNames)
			{
				// A stored procedure wins when a name is in both collections; names handled before
				// a throw stay dropped.
				if (procedures.ContainsKey(name))
					this.GetSession().DeleteStoredProcedureObject(name);
				else if (clrProcedures.ContainsKey(name))
					this.GetSession().UnregisterClrProcedure(name);
				else
					throw new VistaDBSQLException(607, name, this.CurrentStatement, this.QueryStart);
			}

			// The drop yields no result set.
			return null;
		}
	}
}
