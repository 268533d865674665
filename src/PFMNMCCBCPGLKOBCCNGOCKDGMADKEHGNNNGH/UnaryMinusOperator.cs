using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH {
	/// <summary>
	/// Unary minus unary operator
	/// </summary>
	internal class UnaryMinusOperator : LFKGFLKHEIBPMIHIFIBOOFOCECMMPMJLJMFJ {
		/// <summary>
		/// Create a new instance of the class
		/// </summary>
		/// <param name="parameter1">Parameters 1</param>
		public UnaryMinusOperator(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter1) : base(parameter1, 1) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// OnExecute overrides method
		/// </summary>
		/// <returns>A method containing the resultset</returns>
		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute() {
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP()) {
				var operand = ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				// A NULL operand gives NULL, as in the binary operators.
				if (operand.IsNull) {
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}
				// The operand's value is negated through the cast type's own minus operator.
				var val = -(Column)(object)operand;

				// The result object is built from the type of the first negated value and reused
				// on later runs, so its type stays fixed after the first call.
				if (CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD == null)
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(val.Type);

				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = val.Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}
}
