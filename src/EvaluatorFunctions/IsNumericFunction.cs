/*
 * Implements a one-argument SQL function that yields 1 for a number, or for text that parses as
 * one, and 0 otherwise, NULL included. The constructor fixes the result type to Int and builds the
 * result column once; OnPrepare may replace a constant argument; evaluation writes 1 or 0 into
 * that shared column.
 */
namespace EvaluatorFunctions
{
	internal class IsNumericFunction : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		internal IsNumericFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : base(e, 1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// The evaluation below handles a NULL argument itself, giving 0.
			this.propagatesNulls = false;
			this.argumentTypes[0] = VistaDB.VistaDBType.Unknown;
			this.resultDataType = VistaDB.VistaDBType.Int;
			this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(this.resultDataType);
		}
		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType result = base.OnPrepare();
			PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter = this.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0);
			// Only when the call as a whole is not constant, the argument is constant and its type
			// is not Int, the argument is replaced by what AJLNDEDOMDMGDGBCBGGLJBPGOLDGJBFOPOIF
			// returns for it and Int.
			if (result != VistaDB.Engine.SQL.SignatureType.Constant && parameter.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() != this.resultDataType && parameter.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Constant)
			{
				this.SetArgument(0, PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.AJLNDEDOMDMGDGBCBGGLJBPGOLDGJBFOPOIF(parameter, this.resultDataType));
			}
			// Reports the signature computed from the argument by the base preparation.
			return result;
		}
		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			bool value = false;
			VistaDB.Engine.Internal.IVistaDBColumnEx column = this.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			if (!column.IsNull)
			{
				switch (column.Type)
				{
				case VistaDB.VistaDBType.Char:
				case VistaDB.VistaDBType.NChar:
				case VistaDB.VistaDBType.VarChar:
				case VistaDB.VistaDBType.NVarChar:
				case VistaDB.VistaDBType.Text:
				case VistaDB.VistaDBType.NText:
					long num;
					double num2;
					decimal num3;
					// Text is numeric if any parse succeeds with the engine's number format, tried
					// as integer, then float, then number style; "1e3" fails the integer parse but
					// passes the float one, giving 1.
					value = (long.TryParse(column.Value.ToString(), System.Globalization.NumberStyles.Integer, VistaDB.Engine.Core.DataTypeMap.GetNumberFormat(), out num) || double.TryParse(column.Value.ToString(), System.Globalization.NumberStyles.Float, VistaDB.Engine.Core.DataTypeMap.GetNumberFormat(), out num2) || decimal.TryParse(column.Value.ToString(), System.Globalization.NumberStyles.Number, VistaDB.Engine.Core.DataTypeMap.GetNumberFormat(), out num3));
					break;
				case VistaDB.VistaDBType.TinyInt:
				case VistaDB.VistaDBType.SmallInt:
				case VistaDB.VistaDBType.Int:
				case VistaDB.VistaDBType.BigInt:
				case VistaDB.VistaDBType.Real:
				case VistaDB.VistaDBType.Float:
				case VistaDB.VistaDBType.Decimal:
				case VistaDB.VistaDBType.Money:
				case VistaDB.VistaDBType.SmallMoney:
					value = true;
					break;
				// Every type not listed above gives 0.
				default:
					value = false;
					break;
				}
			}
			// The result is stored in the shared column and read back from it.
			this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = (value ? 1 : 0);
			return this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value;
		}
	}
}
