/*
 * Implements a two-argument SQL function that returns the first argument's value, or null when it
 * equals the second. OnPrepare takes the result type from the first argument, may replace a
 * constant second argument, and builds a column per argument in argumentValues. Evaluation
 * compares these directly when their internal types match, and otherwise tries converting the
 * second into a column of the result type first.
 */
namespace EvaluatorFunctions
{
	using System;

	internal class NullIfFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public NullIfFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : base(e, 2, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.propagatesNulls = false;
			this.argumentTypes[0] = VistaDB.VistaDBType.Unknown;
			this.argumentTypes[1] = VistaDB.VistaDBType.Unknown;
		}
		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType signatureType = base.OnPrepare();
			this.resultDataType = this.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter = this.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(1);
			if (signatureType != VistaDB.Engine.SQL.SignatureType.Constant && parameter.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() != this.resultDataType && parameter.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Constant)
			{
				parameter = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.AJLNDEDOMDMGDGBCBGGLJBPGOLDGJBFOPOIF(parameter, this.resultDataType);
				this.SetArgument(1, parameter);
			}
			// These columns must exist before evaluation, which reads both slots without checks.
			this.argumentValues[0] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(this.resultDataType);
			this.argumentValues[1] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(parameter.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED());
			return signatureType;
		}
		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			VistaDB.Engine.Internal.IVistaDBColumnEx first = this.argumentValues[0];
			VistaDB.Engine.Internal.IVistaDBColumnEx second = this.argumentValues[1];
			// With a NULL on either side nothing is compared, so NULLIF(5, NULL) gives 5.
			if (first.IsNull || second.IsNull)
			{
				return first.Value;
			}
			if (first.InternalType == second.InternalType)
			{
				if (first.Compare(second) != 0)
				{
					return first.Value;
				}
				return null;
			}
			else
			{
				// A type pair failing this check is treated as unequal.
				if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(first.InternalType, second.InternalType))
				{
					return first.Value;
				}
				VistaDB.Engine.Internal.IVistaDBColumnEx converted = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(this.resultDataType);
				// A failed conversion also counts as unequal instead of raising an error.
				try
				{
					ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(second, converted);
				}
				catch (Exception)
				{
					return first.Value;
				}
				// Equal after conversion gives null, for example 5 against text that converts to
				// 5.
				if (first.Compare(converted) != 0)
				{
					return first.Value;
				}
				return null;
			}
		}
	}
}
