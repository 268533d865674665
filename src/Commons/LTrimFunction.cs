/*
 * Strips leading white space from its single NChar argument and reports that argument's width as
 * its own, since trimming never makes the string longer.
 */
namespace Commons {

	internal class LTrimFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public LTrimFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			// TrimStart with no arguments removes every leading Unicode white-space character,
			// tabs and line breaks included, not only spaces.
			return ((string)argumentValues[0].Value).TrimStart();
		}

		public override int GetWidth()
		{
			return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth();
		}

		#endregion
	}
}
