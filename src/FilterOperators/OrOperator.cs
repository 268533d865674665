/*
 * Computes logical OR over the two Bit operands at stack slots index and index + 1; a null operand
 * counts as false, and the result is written into the left slot's existing column.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class OrOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal OrOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.Or, Priorities.Bitwise, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Both calls pass Bit, matching the two slots the evaluator casts to bool.
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Bit);
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Bit);
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = stack[index];
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = stack[index + 1];
            // Since null maps to false, null OR null gives false and null OR true gives true;
            // non-null values must box a bool or the cast throws.
            System.Boolean left = (System.Boolean)(entry.GetValue().IsNull ? (object)false : entry.GetValue().Value);
            System.Boolean right = (System.Boolean)(operand.GetValue().IsNull ? (object)false : operand.GetValue().Value);
            entry.GetValue().Value = left ? true : right;
        }
    }
}
