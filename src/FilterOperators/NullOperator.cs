/*
 * Produces a null Bit constant for a filter expression: it reads no stack operands and fills the
 * slot at index from one shared column created with the parameterless BooleanDataType constructor.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class NullOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Private, unlike TrueValue and FalseValue, so only this class reads it; it is set once in
        /// the static constructor.
        /// </summary>
        private static readonly HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column NullValue;

        internal NullOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.Null, Priorities.Generator, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            // Same pattern as TrueOperator: the slot receives
            // JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false) of the shared column.
            stack[index].SetValue(NullValue.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
        }

        static NullOperator()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            NullValue = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType();
        }
    }
}
