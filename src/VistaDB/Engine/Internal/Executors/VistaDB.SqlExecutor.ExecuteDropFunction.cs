/*
 * Drops user-defined functions by name: each name in BuildNames is looked up among the session's
 * user-defined functions, then among its CLR procedures, and removed from whichever holds it; a
 * name found in neither raises error 607.
 */
using VistaDB.Engine.Core;
using VistaDB.Engine.SQL;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Summary description for ExecuteDropFunction.
	/// </summary>
	internal class ExecuteDropFunction : ExecuteDropStatement
	{
		public ExecuteDropFunction(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			long queryStartOffset)
			: base(session, parent, parser,
			queryStartOffset)
		{
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA functions = this.GetSession().GetUserDefinedFunctions();
			IVistaDBClrProcedureCollection clrProcedures = this.GetSession().GetClrProcedures();

			foreach (string name in this.BuildNames)
			{
				// A name present in both collections deletes only the function; names handled
				// before a throw stay dropped.
				if (functions.ContainsKey(name))
					this.GetSession().DeleteUserDefinedFunctionObject(name);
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
