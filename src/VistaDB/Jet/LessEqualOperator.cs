/*
 * Evaluates less-or-equal. CompareValues gets the values at the operator's slot and the next slot,
 * and the left slot is replaced with a Boolean that is true when the result is zero or negative.
 */
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Jet
{
    internal class LessEqualOperator :
        ComparisonOperator
    {
        internal LessEqualOperator(string text, int position) :
            base(text, position, Operations.LessEqual)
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
            // Operands are taken pairwise starting at index, and only the left slot is written, so
            // it carries the result onward. For example, a compare result of 0 gives true and 1
            // gives false.
            NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA leftOperand = operands[index];
            NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA rightOperand = operands[index + 1];

            leftOperand.SetValue(
                    new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(
                        CompareValues(
                            leftOperand.GetValue(),
                            rightOperand.GetValue(),
                            database) <= 0));
        }
    }
}
