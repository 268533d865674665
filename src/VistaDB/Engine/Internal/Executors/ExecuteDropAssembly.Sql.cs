/*
 * Handles DROP ASSEMBLY by reusing the comma-separated name reader of ExecuteDropStatement, then
 * asks the session to drop each listed assembly in the order it was written.
 */
namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// DROP ASSEMBLY name [, name ...]: drops stored assemblies that no procedure or trigger uses.
	/// </summary>
	internal class ExecuteDropAssembly : ExecuteDropStatement
	{
		internal ExecuteDropAssembly(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			long queryStartOffset)
			: base(session, parent, parser, queryStartOffset)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Names are dropped one at a time, so if a drop throws, the names after it are not
		/// reached; it returns null because DROP gives no rows.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			foreach (string name in this.BuildNames)
			{
				this.GetSession().DropAssemblyObject(name);
			}
			return null;
		}
	}

	/// <summary>
	/// The word ASSEMBLY after DROP.
	/// </summary>
	internal class DropAssemblyDescr : HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		/// <summary>
		/// Builds the DROP ASSEMBLY statement for the parser, passing the parser on so that OnParse
		/// can read the name list that follows the word.
		/// </summary>
		public HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, long id)
		{
			return new ExecuteDropAssembly(connection, parent, parser, id);
		}

		public DropAssemblyDescr()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}
}
