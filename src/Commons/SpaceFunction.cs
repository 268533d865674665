/*
 * Builds a string of n spaces from an Int argument. It is typed NVarChar, unlike the NChar results
 * of the other functions here, and has a fixed width of 8192.
 */
namespace Commons {

	internal class SpaceFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public SpaceFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NVarChar;

			argumentTypes[0] = VistaDB.VistaDBType.Int;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			int n = (int)argumentValues[0].Value;
			System.Text.StringBuilder s = new System.Text.StringBuilder(n);
			// Setting Length first makes indices 0 to n-1 writable; a count of 0 skips the loop
			// and gives an empty string.
			s.Length = n;

			for (int i = 0; i < n; i++) {
				s[i] = ' ';
			}

			return s.ToString();
		}

		public override int GetWidth()
		{
			return 8192;
		}

		#endregion
	}
}
