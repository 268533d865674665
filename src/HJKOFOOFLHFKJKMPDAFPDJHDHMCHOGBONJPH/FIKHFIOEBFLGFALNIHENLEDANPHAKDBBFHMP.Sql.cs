/*
 * Runs DROP VIEW by dropping, through the session, each view name in the inherited BuildNames
 * list, and gives no result set.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// DROP VIEW name [, name ...]: drops the views in the order written.
	/// </summary>
	internal class FIKHFIOEBFLGFALNIHENLEDANPHAKDBBFHMP : VistaDB.Engine.Internal.Executors.ExecuteDropStatement
	{
		internal FIKHFIOEBFLGFALNIHENLEDANPHAKDBBFHMP(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			foreach (string name in BuildNames)
			{
				// If a drop throws, the loop ends there, so the views named after it are not
				// reached.
				GetSession().DropViewObject(name);
			}
			return null;
		}
	}
}
