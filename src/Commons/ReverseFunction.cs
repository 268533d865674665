/*
 * Reverses a string by writing its characters from the end of a pre-sized StringBuilder backwards,
 * and keeps the argument's width.
 */
using System.Text;

namespace Commons {

	internal class ReverseFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public ReverseFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			string s = (string)argumentValues[0].Value;
			int length = s.Length;

			StringBuilder sb = new StringBuilder(length);

			// Setting Length fills the builder with '\0' characters so that the indexed writes
			// below are valid; every slot is then overwritten.
			sb.Length = length;
			for (int i = 0; i < length; i++) {
				// Index i goes to length-1-i, so for 'abc' the 'a' lands at 2 and the 'c' at 0;
				// this works on single UTF-16 code units.
				sb[length - 1 - i] = s[i];
			}

			return sb.ToString();
		}

		public override int GetWidth()
		{
			return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth();
		}

		#endregion
	}
}
