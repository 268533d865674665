/*
 * Converts the value in stack slot index to a BigInt column by formatting it as text and parsing
 * it as Int64. A null input yields a column built with the parameterless
 * PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE constructor.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class ToBigIntOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal ToBigIntOperator(System.String name, System.Int32 position, System.Int32 parameterCount)
            : base(name, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.BigInt, parameterCount)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = stack[index];
            // The round trip through ToString means 42 or "42" both give 42L. "12.5", "True" or
            // text beyond the Int64 range throw FormatException or OverflowException from
            // Int64.Parse, which also follows the current culture.
            entry.SetValue(entry.GetValue().IsNull ? new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE() : new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(System.Int64.Parse(entry.GetValue().Value.ToString())));
        }

    }
}
