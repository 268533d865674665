using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH {
	/// <summary>
	/// Unary plus operator
	/// </summary>
	internal class UnaryPlusOperator : LFKGFLKHEIBPMIHIFIBOOFOCECMMPMJLJMFJ {
		/// <summary>
		/// Create a new instance of the class
		/// </summary>
		/// <param name="parameter1">Parameters 1</param>
		public UnaryPlusOperator(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter1) : base(parameter1, 1) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// OnExecute overrides method
		/// </summary>
		/// <returns>A method containing the resultset</returns>
		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute() {
			// When this check fails, the previous result is returned as it is.
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP()) {
				// The operand's value is copied across unchanged, with no negation, conversion or
				// null check here.
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}
}
