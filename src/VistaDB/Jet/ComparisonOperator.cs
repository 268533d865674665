/*
 * Base class for the binary comparison operators. It fixes their Comparing priority and Bit result
 * type, and supplies CompareValues. Each derived operator passes its two operand values to
 * CompareValues and turns the returned number into a Boolean by testing its sign. When the two
 * values differ in type, the right one is converted before the comparison.
 */
using System;
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Jet
{
    internal class ComparisonOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal ComparisonOperator(string text, int position, Operations operation)
            : base(text, position, operation, Priorities.Comparing, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			KDOJHLFBHOHEGNDOBFLFOAEFKPGEFOHMELNI = true;

			// These calls number two, matching the two operands each derived evaluation reads, at
			// index and index + 1.
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected long CompareValues(
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.
			Column left,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.
			Column right,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database)
		{
			VistaDB.Engine.Core.DataTypeMap
				conversion = database.Conversion;

			if (left.Type == right.Type)
			{
				return
					left.CJBDANONMBCKDCDAHEELPGAJIJPPAMAKKAOJ(right);
			}

			// When the types differ, right is converted through the database's conversion map into
			// a column obtained from left, and left is compared with that column instead of with
			// right.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.
				Column converted =
					left.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false);

			conversion.Convert(right, converted);

			return
				left.CJBDANONMBCKDCDAHEELPGAJIJPPAMAKKAOJ(converted);
		}
    }
}
