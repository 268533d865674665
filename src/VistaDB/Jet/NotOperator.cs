/*
 * Evaluates logical NOT on a single Bit operand by flipping the value held in its slot, so true
 * becomes false and false becomes true.
 */
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Jet
{
	internal class NotOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal NotOperator(string text, int position) :
			base(text, position, Operations.Not, Priorities.Bitwise, VistaDBType.Bit) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // One call, with Bit, matching the single operand read during evaluation.
            EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Bit);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(
			JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK operands, int index,
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row current,
			ref bool changed, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row previous)
		{
			// Unlike the other operators, the result is assigned to the Value of the object that
			// GetValue returns, instead of going through SetValue.
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = operands[index];

			// A null operand stays null, so NOT of an unknown value remains unknown;
			// a non-null operand must hold a bool or the cast throws.
			operand.GetValue().Value = 
                (operand.GetValue().Value == null ? null :
                (object)!((bool)operand.GetValue().Value));
		}
	}
}
