/*
 * Evaluates equality. The values in the operator's slot and the next slot go to CompareValues, and
 * the left slot is overwritten with a Boolean that is true only when the result is 0.
 */
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Jet
{
	internal class EqualOperator :
        ComparisonOperator
	{
		internal EqualOperator(string text, int position) :
			base(text, position, Operations.Equivalence)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(
			JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK operands, int index,
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row current,
			ref bool changed, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row previous)
		{
			// The result is written back into this left slot, so after evaluation it holds the
			// Boolean; the right slot is not written here.
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA leftOperand = operands[index];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA rightOperand = operands[index + 1];

			leftOperand.SetValue(
					new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(
						CompareValues(
							leftOperand.GetValue(),
							rightOperand.GetValue(),
							database) == 0));
		}
	}
}
