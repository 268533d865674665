/*
 * Repeats a string a given number of times by concatenation, with the count taken from the Int
 * second argument and a fixed width of 8192.
 */
namespace Commons {

	internal class ReplicateFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public ReplicateFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 2, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
			argumentTypes[1] = VistaDB.VistaDBType.Int;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			// Subtracting 1 counts only the copies added after the first. A count of 0 or less
			// goes negative and gives null, while REPLICATE('ab', 3) loops twice to give 'ababab'.
			int n = (int)argumentValues[1].Value - 1;
			if (n < 0) {
				return null;
			}

			string s = (string)argumentValues[0].Value;
			string res = s;

			for (int i = 0; i < n; i++) {
				res += s;
			}

			return res;
		}

		public override int GetWidth()
		{
			return 8192;
		}
		#endregion
	}
}
