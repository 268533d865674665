/*
 * Converts the value in stack slot index to NChar text. The old column is kept aside, the slot
 * gets a fresh empty NChar column from the table, and the text form of the old value is stored in
 * that new column.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class ToNCharOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal ToNCharOperator(System.String name, System.Int32 position, System.Int32 parameterCount)
            : base(name, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.NChar, parameterCount)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = stack[index];
            // The source must be captured before SetValue below, because afterwards GetValue
            // returns the new empty column.
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column source = entry.GetValue();
            entry.SetValue(table.CreateEmptyColumn(VistaDBType.NChar));
            // Null stays null; other values use their own ToString, so numbers and dates come out
            // in the current culture's format.
            entry.GetValue().Value = source.IsNull ? null : source.Value.ToString();
        }

    }
}
