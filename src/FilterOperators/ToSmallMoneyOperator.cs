/*
 * Converts the value in stack slot index to a SmallMoney column by parsing its text form as
 * Decimal; a null input yields a column built with the parameterless
 * JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK constructor.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class ToSmallMoneyOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        internal ToSmallMoneyOperator(System.String name, System.Int32 position, System.Int32 parameterCount)
            : base(name, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.SmallMoney, parameterCount)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
        }

        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = stack[index];
            // Decimal.Parse uses the current culture, so "1.5" gives 1.5 where the dot is the
            // decimal separator but parses as 15 where the dot groups thousands. Non-numeric text
            // throws FormatException.
            entry.SetValue(entry.GetValue().IsNull ? new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK() : new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK(System.Decimal.Parse(entry.GetValue().Value.ToString())));
        }

    }
}
