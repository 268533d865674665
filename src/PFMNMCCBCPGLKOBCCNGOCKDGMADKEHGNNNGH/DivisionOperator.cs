/*
 * Evaluates a division expression. When ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP returns true, it
 * evaluates both operands and sets a NULL result if either is NULL. Otherwise it passes each value
 * with its own field to ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK and divides those fields as Column
 * values. The quotient is stored in the result column, which every path returns.
 */
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH {
	/// <summary>
	/// Arithmetic division operator
	/// </summary>
	internal class DivisionOperator : ACOBEAPDALCHDFGMJFALKJJPDHECHFNBFHIG {
		/// <summary>
		/// Create a new instance of the class
		/// </summary>
		/// <param name="parameter1">Parameters 1</param>
		/// <param name="parameter2">Parameters 2</param>
		public DivisionOperator(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, 0) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// OnExecute overrides method
		/// </summary>
		/// <returns>A method containing the resultset</returns>
		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute() {
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP()) {
				var p = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				var v = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();

				// Both operands are evaluated before this check, so a NULL on one side does not
				// stop the other side from being evaluated.
				if (p.IsNull || v.IsNull) {
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}

				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(p, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(v, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);
				// The left field is the dividend and the right field the divisor. The casts
				// through object reach the Column division operator.
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = ((Column)(object)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN / (Column)(object)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}
}
