/*
 * Produces the constant true for a filter expression: it reads no operands and fills the slot at
 * index from one shared true column built in the static constructor.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class TrueOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// AccumulateOperator also stores this column in its stack slot, directly rather than
        /// through the JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH call used below.
        /// </summary>
        internal static readonly HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column TrueValue;

        internal TrueOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.True, Priorities.Generator, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            // The slot receives JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false) of TrueValue, not
            // TrueValue itself.
            stack[index].SetValue(TrueValue.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
        }

        static TrueOperator()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            TrueValue = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(true);
        }
    }
}
