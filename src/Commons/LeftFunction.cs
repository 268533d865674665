/*
 * Returns the first n characters of a string, where n is the Int second argument; its width is
 * taken from the string argument.
 */
namespace Commons {

	internal class LeftFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public LeftFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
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
			int n = (int)argumentValues[1].Value;
			string s = argumentValues[0].Value as string;

			// A count longer than the string returns the whole string, so LEFT('abc', 5) gives
			// 'abc' and LEFT('abc', 2) gives 'ab'.
			if (n <= s.Length)
				return s.Substring(0, n);

			return s;
		}

		public override int GetWidth()
		{
			return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth();
		}

		#endregion
	}
}
