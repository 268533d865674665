/*
 * Implements division of two column values, borrowing both static helpers from AdditionOperator.
 * At type setup, each operand type is recorded with its position 0 or 1.
 * AdditionOperator.GetResultType then picks the result type: an unsupported type throws, and
 * otherwise the higher-ranked type wins. Evaluation defers to AdditionOperator.NullResult for NULL
 * operands and otherwise stores left / right in the left slot.
 */
using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	internal class DivisionOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM {
		/// <summary>
		/// Passes Priorities.Mutliplication, the same priority MultiplicationOperator uses, and
		/// makes the two EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP calls that the binary operators make.
		/// </summary>
		internal DivisionOperator(string text, int position) : base(text, position, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.Nomark, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Priorities.Mutliplication, VistaDB.VistaDBType.Unknown) {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDB.VistaDBType.Unknown);
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDB.VistaDBType.Unknown);
		}
		internal override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM() {
			// Unlike the additive operators, no option is carried over, since this constructor
			// takes none.
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM clone = new DivisionOperator(new string(LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH()), KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA());
			clone.AMPBHMJBFODKOOIOCPAGGEFPPMDHBELLFPNC(JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA());
			return clone;
		}
		protected override void PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE operands, int index, VistaDB.VistaDBType resultType) {
            VistaDB.VistaDBType leftType = operands[index].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC();
			VistaDB.VistaDBType rightType = operands[index + 1].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC();
			AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(0, leftType);
			AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(1, rightType);
			// The incoming resultType is ignored; the quotient's type is worked out from the
			// operand types alone.
			base.PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(operands, index, AdditionOperator.GetResultType(leftType, rightType));
		}
		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK values, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA scope, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target) {
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA left = values[index];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA right = values[index + 1];
			if (AdditionOperator.NullResult(left, right))
				return;
			// For operands 10 and 2, the left slot ends holding 5. The division itself is done by
			// the column type's / operator, and the right slot is not changed here.
			left.SetValue(left.GetValue() / right.GetValue());
		}
	}
}
