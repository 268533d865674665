using System;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL
{
	/// <summary>
	/// A constant of the expression text. The parser copies the table's entry for each constant
	/// and stores the value in the copy, whose result type becomes the value's type.
	/// </summary>
	internal class NKIHAICGPDPKPCNIJNDJFMMKMCFCBHABIGHE : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column value;

		internal NKIHAICGPDPKPCNIJNDJFMMKMCFCBHABIGHE(string text, int id)
			: base(text, id, Operations.Nomark, Priorities.Generator, VistaDBType.Unknown)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		internal void CBNPLDFIDJDPPLGMONACBDLLHKDIHLHECHDA(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column value)
		{
			this.value = value;
			PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(null, 0, value.InternalType);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			// Operators work on their operands in place, so the slot gets a copy and the
			// constant keeps its value for the next row.
			c[Index].SetValue(value.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
		}
	}
}
