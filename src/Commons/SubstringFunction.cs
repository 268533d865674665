/*
 * Extracts up to n2 characters from a 1-based start position and keeps the source's width. The
 * result is null when the start falls outside the string or the length is negative.
 */
namespace Commons {

	internal class SubstringFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public SubstringFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 3, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
			argumentTypes[1] = VistaDB.VistaDBType.Int;
			argumentTypes[2] = VistaDB.VistaDBType.Int;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			string s = (string)argumentValues[0].Value;
			int n1 = (int)argumentValues[1].Value - 1;
			int n2 = (int)argumentValues[2].Value;

			if (n1 < 0 || n1 >= s.Length || n2 < 0) {
				return null;
			}

			// Starting at the first character with a length covering the whole string returns the
			// source itself.
			if (n1 == 0 && n2 >= s.Length)
				return s;

			// An overlong length is cut at the end: SUBSTRING('abcde', 4, 10) gives n1 = 3 and n2
			// = 2, which is 'de'.
			if (n1 + n2 > s.Length) {
				n2 = s.Length - n1;
			}

			return s.Substring(n1, n2);
		}

		public override int GetWidth()
		{
			return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth();
		}

		#endregion
	}
}
