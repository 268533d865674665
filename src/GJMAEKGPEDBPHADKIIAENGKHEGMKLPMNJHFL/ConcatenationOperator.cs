/*
 * Adds an operator that keeps AdditionOperator's constructor, type rule and evaluation unchanged,
 * so its operands are combined with the same + over column values; only the clone is its own.
 */
using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	internal class ConcatenationOperator : AdditionOperator {
		internal ConcatenationOperator(string text, int position, int option) : base(text, position, option) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
		internal override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM() {
			// The copy gets a fresh string built from LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH's
			// characters and the same KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA value. It also gets the
			// stored option, so it behaves like the source.
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM clone = new ConcatenationOperator(new string(LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH()), KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA(), CJCCKEAJGBFPMENFIKIPEDGOCJCBMFNAOJNK);
			clone.AMPBHMJBFODKOOIOCPAGGEFPPMDHBELLFPNC(JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA());
			return clone;
		}
	}
}
