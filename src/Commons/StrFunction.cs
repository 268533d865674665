/*
 * Formats a decimal as right-aligned text of a fixed length. It takes one to three arguments: the
 * value, the total length (10 by default) and the number of decimal places (capped at 16). A
 * custom .NET numeric format string is built from them, the value is formatted, and the result is
 * padded or cut to the length. The result is null for a non-positive length, negative decimal
 * places, or an integer part that does not fit.
 */
using System.Globalization;

using VistaDB.Diagnostic;

namespace Commons {

	internal class StrFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		public StrFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, -1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() < 1 || AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() > 3) {
				throw new VistaDBSQLException(501, "STR", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			resultDataType = VistaDB.VistaDBType.NChar;

			argumentTypes[0] = VistaDB.VistaDBType.Decimal;
			if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() > 1) {
				argumentTypes[1] = VistaDB.VistaDBType.Int;
				if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() > 2) {
					argumentTypes[2] = VistaDB.VistaDBType.Int;
				}
			}
		}

		#region Overriden methods

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			decimal d;
			int length;
			int n;

			string s = string.Empty;

			d = (decimal)argumentValues[0].Value;
			if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() > 1) {
				length = (int)argumentValues[1].Value;
				if (length <= 0)
					return null;
			} else {
				length = 10;
			}

			// For length 5 the pattern becomes '####0': optional digits followed by one required
			// digit, so zero prints as '0'.
			for (int i = 0; i < length - 1; i++) {
				s += "#";
			}
			s += "0";

			if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() > 2) {
				n = (int)argumentValues[2].Value;
				if (n > 16)
					n = 16;
				else if (n < 0)
					return null;

				// Two decimals make '####0.00'. In a custom format the '.' stands for the current
				// culture's separator, which is what the lookup below searches for.
				s += ".";
				for (int i = 0; i < n; i++) {
					s += "0";
				}
			} else {
				n = 0;
			}

			string res = d.ToString(s);

			// When the text is too long, the fractional digits are cut without rounding again. For
			// length 4, the formatted '12.35' has the separator at 2 and becomes '12.3'. For
			// length 3 the separator sits at length-1 and is dropped as well, giving '12'. There
			// is no room when there is no separator or the separator lies beyond the length.
			if (res.Length > length) {
				int pos = res.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

				if (pos < 0 || pos > length) {
					return null;
				} else if (pos == length - 1) {
					return res.Substring(0, length - 1);
				} else {
					return res.Substring(0, length);
				}
			} else if (res.Length < length) {
				// Shorter text is padded on the left with spaces, so 12 with the default length 10
				// becomes eight spaces followed by '12'.
				return res.PadLeft(length, ' ');
			} else {
				return res;
			}
		}

		public override int GetWidth()
		{
			return 30;
		}

		#endregion
	}
}
