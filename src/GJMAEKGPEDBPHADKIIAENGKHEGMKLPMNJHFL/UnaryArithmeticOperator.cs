/*
 * Serves as the base for single-operand arithmetic operators. Its constructor passes
 * Priorities.UnarySummation and makes one EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP call where the
 * binary operators make two. At type setup, it records the single operand's type at position 0 and
 * hands that same type to the base as the result.
 */
using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	internal class UnaryArithmeticOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM {
		internal UnaryArithmeticOperator(string text, int position) : base(text, position, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.Nomark, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Priorities.UnarySummation, VistaDB.VistaDBType.Unknown) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDB.VistaDBType.Unknown);
		}
		protected override void PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE operands, int index, VistaDB.VistaDBType resultType) {
			VistaDB.VistaDBType operandType = operands[index].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC();
			AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(0, operandType);
			// The incoming resultType is replaced by the operand's own type, so no rank comparison
			// and no Unsupported check run here.
			base.PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(operands, index, operandType);
		}
	}
}
