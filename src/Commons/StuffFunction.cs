/*
 * Deletes a run of characters at a 1-based start and inserts another string in its place. The
 * arguments are source, start, delete count and insertion. The result is null when the start is
 * outside the source or the count is negative. GetWidth adds the widths of the source and
 * insertion arguments, using 30 for each one whose test fails.
 */
namespace Commons {

	internal class StuffFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public StuffFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 4, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
			argumentTypes[1] = VistaDB.VistaDBType.Int;
			argumentTypes[2] = VistaDB.VistaDBType.Int;
			argumentTypes[3] = VistaDB.VistaDBType.NChar;
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			string s = (string)argumentValues[0].Value;
			// The start is converted to a 0-based index.
			int n1 = (int)argumentValues[1].Value - 1;
			int n2 = (int)argumentValues[2].Value;
			string u = (string)argumentValues[3].Value;

			if (n1 < 0 || n1 >= s.Length || n2 < 0) {
				return null;
			}

			// At the first position the insertion replaces the leading n2 characters, and deleting
			// at least the whole source returns just the insertion.
			if (n1 == 0) {
				if (n2 >= s.Length)
					return u;
				return u + s.Substring(n2, s.Length - n2);
			}

			// A deletion that runs past the end keeps only the prefix: STUFF('abcdef', 3, 10, 'X')
			// gives n1 = 2, and since 12 > 6 the result is 'abX'.
			if (n1 + n2 > s.Length) {
				return s.Substring(0, n1) + u;
			}

			// Otherwise the result is prefix, insertion and remainder: STUFF('abcdef', 2, 3, 'XY')
			// gives 'a' + 'XY' + 'ef' = 'aXYef'.
			return s.Substring(0, n1) + u + s.Substring(n1 + n2, s.Length - (n1 + n2));
		}

		public override int GetWidth()
		{
			int value;

			value = (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED())) ? NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth() : 30;
			value += (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(3).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED())) ? NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(3).GetWidth() : 30;
			return value;
		}
		#endregion
	}
}
