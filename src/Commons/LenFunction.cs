/*
 * Returns the length of its NChar argument as an Int, leaving trailing white space out of the
 * count.
 */
namespace Commons {

	internal class LenFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public LenFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.Int;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			// Because TrimEnd runs before counting, 'ab  ' gives 2, while leading spaces still
			// count, so '  ab' gives 4.
			return ((string)argumentValues[0].Value).TrimEnd().Length;
		}

		#endregion
	}
}
