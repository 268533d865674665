/*
 * Finds the 1-based position of the first argument inside the second, with an optional third
 * argument giving a 1-based start position. The constructor accepts only two or three arguments,
 * raising error 501 otherwise, and types the third as Int only when it is present. Evaluation
 * returns 0 for no match and for an empty string on either side.
 */
using System;

using VistaDB.Diagnostic;

namespace Commons {

	internal class CharIndexFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public CharIndexFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, -1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() < 2 || AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() > 3) {
				throw new VistaDBSQLException(501, "CHARINDEX", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			resultDataType = VistaDB.VistaDBType.Int;

			argumentTypes[0] = VistaDB.VistaDBType.NChar;
			argumentTypes[1] = VistaDB.VistaDBType.NChar;
			if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() == 3) {
				argumentTypes[2] = VistaDB.VistaDBType.Int;
			}
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			string s = (string)argumentValues[0].Value;
			if (s.Length == 0)
				return 0;

			string u = (string)argumentValues[1].Value;
			if (u.Length == 0)
				return 0;

			// The 1-based start becomes 0-based; a start of 0 or below turns negative and is
			// raised to 0 in the IndexOf call.
			int start = AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() == 3 ? (int)argumentValues[2].Value - 1 : 0;
			// IndexOf rejects a start index past the end of the string, so that case returns 0
			// before the call.
			if (start >= u.Length)
				return 0;

			StringComparison comparison = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;

			// IndexOf gives -1 when there is no match, so adding 1 turns it into 0; finding "b" in
			// "abc" gives 1 + 1 = 2.
			return u.IndexOf(s, start < 0 ? 0 : start, comparison) + 1;
		}

		#endregion
	}
}
