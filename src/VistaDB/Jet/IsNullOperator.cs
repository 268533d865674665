/*
 * Evaluates a null test whose direction is chosen by the right operand, and writes the Boolean
 * result into the left slot. Unlike the comparison operators, it does not call CompareValues, and
 * it is ranked with the IsBitwise priority instead of Comparing.
 */
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Jet
{
    internal class IsNullOperator :
        AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal IsNullOperator(string text, int position) :
            base(text, position, Operations.IsNull, Priorities.IsBitwise, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			KDOJHLFBHOHEGNDOBFLFOAEFKPGEFOHMELNI = true;

			// These calls number two, matching the two operands read during evaluation.
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(
            JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK operands, int index,
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context,
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database,
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row current,
            ref bool changed, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row previous)
        {
            NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA leftOperand = operands[index];
            NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA rightOperand = operands[index + 1];

            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.
                Column result =
                    new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(true);

            // If right is null, the result is true exactly when the left value is null.
            if (rightOperand.GetValue().IsNull)
            {
                result =
                    new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(
                        leftOperand.GetValue().IsNull);
            }
            else if (!((bool)rightOperand.GetValue().Value))
            {
                // If right is false, the result is true when the left value is not null. The bool
                // cast in the test throws InvalidCastException if a non-null right value is not a
                // bool.
                result =
                    new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(
                        !leftOperand.GetValue().IsNull);
            }
            else
            {
                // If right is true, the result is a BooleanDataType built with no argument.
                result =
                    new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType();
            }

            // Whichever branch ran, its result replaces the left slot; the right slot is not
            // written.
            leftOperand.SetValue(result);
        }
    }
}
