/*
 * Returns the last n characters of a string, with n taken from the Int second argument and capped
 * at the string length.
 */
namespace Commons {

	internal class RightFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public RightFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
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
			string s = (string)argumentValues[0].Value;
			int n = (int)argumentValues[1].Value;
			// With the cap, the start index s.Length - n is never negative: RIGHT('abc', 5) gives
			// 'abc', and RIGHT('abc', 2) takes Substring(1, 2) = 'bc'.
			if (n > s.Length) n = s.Length;

			return s.Substring(s.Length - n, n);
		}

		public override int GetWidth()
		{
			return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth();
		}
		#endregion
	}
}
