/*
 * Evaluates a modulo expression in the same steps as division. When
 * ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP returns true, both operands are evaluated and a NULL on
 * either side gives a NULL result. Otherwise each value goes with its own field to
 * ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK before the Column remainder operator combines the fields.
 */
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH {
	/// <summary>
	/// Modulo operator
	/// </summary>
	internal class ModuloOperator : ACOBEAPDALCHDFGMJFALKJJPDHECHFNBFHIG {
		/// <summary>
		/// Create a new instance of the class
		/// </summary>
		/// <param name="parameter1">Parameters 1</param>
		/// <param name="parameter2">Parameters 2</param>
		public ModuloOperator(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2) : base(parameter1, parameter2, 0) {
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

				if (p.IsNull || v.IsNull) {
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}

				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(p, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(v, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);
				// The left field is the dividend and the right field the divisor, so swapping the
				// two fields above would change the remainder.
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = ((Column)(object)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN % (Column)(object)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
			}
			// When the check returns false, no value is written and the column keeps its previous
			// Value.
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}
}
