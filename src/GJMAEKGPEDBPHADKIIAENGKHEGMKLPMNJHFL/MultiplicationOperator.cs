/*
 * Implements multiplication of two column values in the same shape as DivisionOperator. At type
 * setup, each operand type is recorded with its position 0 or 1. AdditionOperator.GetResultType
 * then chooses the result type, throwing on an unsupported type and otherwise keeping the
 * higher-ranked one. Evaluation returns early through AdditionOperator.NullResult when either
 * operand is NULL, and otherwise puts left * right in the left slot.
 */
using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	internal class MultiplicationOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM {
		/// <summary>
		/// Passes Priorities.Mutliplication, shared with DivisionOperator, and makes two
		/// EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP calls, as the other binary operators do.
		/// </summary>
		internal MultiplicationOperator(string text, int position) : base(text, position, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.Nomark, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Priorities.Mutliplication, VistaDB.VistaDBType.Unknown) {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDB.VistaDBType.Unknown);
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDB.VistaDBType.Unknown);
		}
		internal override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM() {
			// No option is carried over, since this constructor takes only text and position.
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM clone = new MultiplicationOperator(new string(LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH()), KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA());
			clone.AMPBHMJBFODKOOIOCPAGGEFPPMDHBELLFPNC(JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA());
			return clone;
		}
		protected override void PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE operands, int index, VistaDB.VistaDBType resultType) {
            VistaDB.VistaDBType leftType = operands[index].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC();
			VistaDB.VistaDBType rightType = operands[index + 1].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC();
			AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(0, leftType);
			AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(1, rightType);
			// The incoming resultType is ignored; the product's type is worked out from the
			// operand types alone.
			base.PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(operands, index, AdditionOperator.GetResultType(leftType, rightType));
		}
		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK values, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA scope, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target) {
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA left = values[index];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA right = values[index + 1];
			if (AdditionOperator.NullResult(left, right))
				return;
			// For operands 3 and 4, the left slot ends holding 12. The column type's * operator
			// does the work, and the right slot is not changed here.
			left.SetValue(left.GetValue() * right.GetValue());
		}
	}
}
