/*
 * Replaces every occurrence of a pattern in a source string with a replacement string, with all
 * three arguments typed NChar. Evaluation gives null when the pattern is longer than the source
 * and returns the source unchanged for an empty pattern. GetWidth estimates the result size from
 * the source and replacement arguments.
 */
namespace Commons {

	internal class ReplaceFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public ReplaceFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 3, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
			argumentTypes[1] = VistaDB.VistaDBType.NChar;
			argumentTypes[2] = VistaDB.VistaDBType.NChar;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			string s1 = (string)argumentValues[0].Value;
			string s2 = (string)argumentValues[1].Value;
			string s3 = (string)argumentValues[2].Value;

			// A pattern longer than the source gives null, e.g. pattern 'abcd' against source
			// 'abc'.
			if (s2.Length > s1.Length) {
				return null;
			}

			// An empty pattern leaves the source unchanged.
			if (s2.Length == 0) {
				return s1;
			}

			// String.Replace with string arguments compares ordinally, so the match is
			// case-sensitive.
			return s1.Replace(s2, s3);
		}

		public override int GetWidth()
		{
			int width;

			// For argument 0 and then argument 2, the test on its
			// KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED value picks that argument's own width,
			// otherwise 30; if both tests fail the total is 60.
			width = (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED())) ? NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth() : 30;
			width += (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(2).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED())) ? NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(2).GetWidth() : 30;
			return width;
		}
		#endregion
	}
}
