/*
 * Computes logical AND over the two Bit operands at stack slots index and index + 1, treating a
 * null operand as false and writing the result back into the left slot's existing column.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class AndOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal AndOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.And, Priorities.Bitwise, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Both EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP calls pass Bit, matching the two bool
            // casts the evaluator makes from the stack.
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Bit);
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Bit);
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = stack[index];
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = stack[index + 1];
            // Because null becomes false, null AND true yields false rather than null; a non-null
            // value must box a bool or the cast throws InvalidCastException.
            System.Boolean left = (System.Boolean)(entry.GetValue().IsNull ? (object)false : entry.GetValue().Value);
            System.Boolean right = (System.Boolean)(operand.GetValue().IsNull ? (object)false : operand.GetValue().Value);
            entry.GetValue().Value = !left ? false : right;
        }
    }
}
