/*
 * Computes logical exclusive OR over the two Bit operands at stack slots index and index + 1,
 * writing the result into the left slot's existing column.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class XorOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal XorOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.Xor, Priorities.Bitwise, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Both calls pass Bit, matching the two bool casts in the evaluator.
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Bit);
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Bit);
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = stack[index];
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = stack[index + 1];
            // Null counts as false before the XOR, so null XOR true is true and null XOR null is
            // false; a non-null value that is not a bool fails the cast.
            System.Boolean left = (System.Boolean)(entry.GetValue().IsNull ? (object)false : entry.GetValue().Value);
            System.Boolean right = (System.Boolean)(operand.GetValue().IsNull ? (object)false : operand.GetValue().Value);
            // Unlike And and Or, both operands always decide the result here.
            entry.GetValue().Value = left ^ right;
        }
    }
}
