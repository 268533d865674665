using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// WHILE condition statement: runs the statement (a BEGIN...END block for more) again and
	/// again while the condition is true (a NULL condition counts as false), or until a RETURN
	/// has run. The affected rows of all runs add up; the result is the last result set given.
	/// </summary>
	internal class HINPGLLJAHLPPIINICCOAFMLJIEHHJJBPLHG : Statement
	{
		private ConditionClause condition = new ConditionClause();

		private Statement body;

		public HINPGLLJAHLPPIINICCOAFMLJIEHHJJBPLHG(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads the condition and the statement after it.
		/// </summary>
		protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			condition.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(parser.ScanValueTokenEx(true, true, 6));
			body = connection.OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(this, id);
		}

		/// <summary>
		/// Prepares the condition (it must be of type Bit, error 557) and the statement.
		/// </summary>
		protected override VistaDBType OnPrepareQuery()
		{
			condition.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
			return body.PrepareQuery();
		}

		/// <summary>
		/// The condition is read afresh before every round, as the statement changes what it reads.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			VistaDB.Engine.Internal.IQueryResult result = null;
			while (!ReturnPending)
			{
				condition.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
				if (!condition.GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH())
				{
					break;
				}
				VistaDB.Engine.Internal.IQueryResult current = body.ExecuteQuery();
				AffectedRows += body.AffectedRows;
				if (current != null)
				{
					result = current;
				}
			}
			return result;
		}

		public override void Dispose()
		{
			body.Dispose();
			base.Dispose();
		}
	}
}
