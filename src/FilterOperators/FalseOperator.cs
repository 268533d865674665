/*
 * Produces the constant false for a filter expression: it reads no operands and fills the slot at
 * index from one shared false column built in the static constructor.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class FalseOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Assigned once by the static constructor and never written afterwards.
        /// </summary>
        internal static readonly HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column FalseValue;

        internal FalseOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.False, Priorities.Generator, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            // The slot gets the result of JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false) on the
            // shared column rather than the column itself, as TrueOperator and NullOperator also
            // do.
            stack[index].SetValue(FalseValue.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
        }

        static FalseOperator()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            FalseValue = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(false);
        }
    }
}
