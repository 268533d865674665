/*
 * Defines binary addition over column values and the two static helpers that the other arithmetic
 * operators reuse. At type setup, the override records each operand type with its position and
 * gives the base the type that GetResultType picks by arithmetic rank. At evaluation, the operands
 * sit at values[index] and values[index + 1]. NullResult settles the NULL case; otherwise the sum
 * replaces the left slot, where the caller reads the result.
 */
using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.Diagnostic;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	internal class AdditionOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM {
		internal AdditionOperator(string text, int position, int option) : base(text, position, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.Nomark, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Priorities.Summation, VistaDBType.Unknown) {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// The option is kept in the inherited field CJCCKEAJGBFPMENFIKIPEDGOCJCBMFNAOJNK. The
			// clone methods of ConcatenationOperator and SubtractionOperator pass it back to their
			// constructors, so a copy keeps it.
			CJCCKEAJGBFPMENFIKIPEDGOCJCBMFNAOJNK = option;
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}
		/// <summary>
		/// Each type is ranked with GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED, and an Unsupported rank
		/// on either side throws VistaDBException(288). Otherwise the right type is returned only
		/// when it strictly outranks the left, so equal ranks keep the left type.
		/// </summary>
		internal static VistaDBType GetResultType(VistaDBType leftType, VistaDBType rightType) {
			if (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(leftType) == HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.ArithmeticRank.Unsupported || HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(rightType) == HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.ArithmeticRank.Unsupported) {
				throw new VistaDBException(288);
			}
			if ((int)HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(leftType) < (int)HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(rightType)) {
				return rightType;
			}
			return leftType;
		}
		/// <summary>
		/// A NULL operand gives NULL, as in SQL: the left slot takes the operand of the result's
		/// type, emptied. False when neither operand is NULL, so the operator works the value out.
		/// </summary>
		internal static bool NullResult(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA left, NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA right) {
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column leftValue = left.GetValue();
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column rightValue = right.GetValue();
			if (!leftValue.IsNull && !rightValue.IsNull)
				return false;
			// If the right type outranks the left, the left slot first takes the right column, so
			// the emptied result carries the higher-ranked type. On a tie, or when the left
			// outranks the right, the left column is emptied as it is.
			if (GetResultType(leftValue.Type, rightValue.Type) != leftValue.Type)
				left.SetValue(rightValue);
			left.GetValue().Value = null;
			return true;
		}
		/// <summary>
		/// The incoming resultType is not passed on. The base gets the type computed from the two
		/// operand types, and GetResultType throws before the base call if either type is
		/// unsupported.
		/// </summary>
		protected override void PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE operands, int index, VistaDBType resultType) {
			VistaDBType leftType = operands[index].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC();
			VistaDBType rightType = operands[index + 1].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC();
			AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(0, leftType);
			AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(1, rightType);
			base.PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(operands, index, GetResultType(leftType, rightType));
		}
		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK values, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA scope, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target) {
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA left = values[index];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA right = values[index + 1];
			if (NullResult(left, right))
				return;
			// For operands 2 and 3, the left slot ends holding 5, and the right slot is not
			// changed here.
			left.SetValue(left.GetValue() + right.GetValue());
		}
	}
}
