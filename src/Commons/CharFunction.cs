/*
 * Turns an integer argument into a one-character string. The constructor declares one Int argument
 * and an NChar result, and the evaluation override maps 0 through 0xFFFF to that single UTF-16
 * character.
 */
namespace Commons {

	internal class CharFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public CharFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.Int;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			int n = (int)argumentValues[0].Value;
			// Values outside the char range give null, because the unchecked char cast would
			// otherwise wrap them silently, e.g. 65601 becoming 'A'.
			if (n < 0x00 || n > 0xFFFF) {
				return null;
			}

			return ((char)n).ToString();
		}

		public override int GetWidth()
		{
			return 1;
		}

		#endregion
	}
}
