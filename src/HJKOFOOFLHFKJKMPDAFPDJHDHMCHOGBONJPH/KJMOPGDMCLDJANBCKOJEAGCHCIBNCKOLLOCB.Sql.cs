/*
 * Runs DROP TABLE by dropping, through the session, each table name in the inherited BuildNames
 * list, and gives no result set.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// DROP TABLE name [, name ...]: drops the tables in the order written.
	/// </summary>
	internal class KJMOPGDMCLDJANBCKOJEAGCHCIBNCKOLLOCB : VistaDB.Engine.Internal.Executors.ExecuteDropStatement
	{
		internal KJMOPGDMCLDJANBCKOJEAGCHCIBNCKOLLOCB(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			foreach (string name in BuildNames)
			{
				// If a drop throws, the loop ends there, so the tables named after it are not
				// reached.
				GetSession().DropTable(name);
			}
			return null;
		}
	}
}
