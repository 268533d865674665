/*
 * Implements unary minus on UnaryArithmeticOperator, so the result type is the operand's own type.
 * Evaluation works in place on the single slot values[index].
 */
using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	internal class UnaryMinusOperator : UnaryArithmeticOperator {
		internal UnaryMinusOperator(string text, int position) : base(text, position) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK values, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA scope, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target) {
			// Overwrites the operand's value with its negation, so the result lives at
			// values[index]. For example, 5 becomes -5. A NULL operand stays NULL.
			if (values[index].GetValue().IsNull)
				return;
			values[index].SetValue(-values[index].GetValue());
		}
		internal override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM() {
			// The copy is rebuilt from a fresh string of LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH's
			// characters and KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA's value, the constructor's text
			// and position.
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM clone = new UnaryMinusOperator(new string(LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH()), KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA());
			clone.AMPBHMJBFODKOOIOCPAGGEFPPMDHBELLFPNC(JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA());
			return clone;
		}
	}
}
