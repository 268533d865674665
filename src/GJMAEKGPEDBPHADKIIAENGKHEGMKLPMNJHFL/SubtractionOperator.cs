/*
 * Implements subtraction as addition of the negated right operand, reusing AdditionOperator's type
 * rule, NULL handling, sum and option handling.
 */
using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	internal class SubtractionOperator : AdditionOperator {
		internal SubtractionOperator(string text, int position, int option) : base(text, position, option) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK values, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA scope, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target) {
			// The NULL check runs before negation, so a NULL right operand is never negated. The
			// base call repeats the check before adding.
			if (NullResult(values[index], values[index + 1]))
				return;
			// The right slot is overwritten with its own negation and keeps that value afterwards.
			// For 7 - 3, the right slot becomes -3 and the base leaves 4 in the left slot.
			values[index + 1].SetValue(-values[index + 1].GetValue());
			base.FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(values, index, context, scope, source, ref handled, target);
		}
		internal override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM() {
			// The stored option is passed back, so the copy keeps it.
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM clone = new SubtractionOperator(new string(LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH()), KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA(), CJCCKEAJGBFPMENFIKIPEDGOCJCBMFNAOJNK);
			clone.AMPBHMJBFODKOOIOCPAGGEFPPMDHBELLFPNC(JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA());
			return clone;
		}
	}
}
