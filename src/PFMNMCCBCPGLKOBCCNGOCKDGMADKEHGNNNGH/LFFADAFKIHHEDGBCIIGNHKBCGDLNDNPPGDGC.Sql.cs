using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Reference to a variable or parameter "@name" of the statement. Prepare looks the name up
	/// in the statement (error 616 when it is not declared) and takes its type; execution reads
	/// its current value.
	/// </summary>
	internal partial class LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		private VistaDB.Engine.Internal.IParameter parameter;

		private LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.Parameter;
			parameter = null;
		}

		/// <summary>True for a variable name: "@" followed by a name (not "@@").</summary>
		public static bool MAMFGCJHOBFNMCHGODNBJFOKAOBNHHDLMLLE(string text)
		{
			return text != null && text.Length > 1 && text[0] == '@' && text[1] != '@';
		}

		/// <summary>Builds the reference from the "@name" token, which stays current.</summary>
		public static AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			return new LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC(parser);
		}

		public override SignatureType OnPrepare()
		{
			parameter = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.DoGetParam(OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Substring(1));
			if (parameter == null)
				throw new VistaDBSQLException(616, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			resultDataType = parameter.DataType;
			return SignatureType.Parameter;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (parameter == null)
				OnPrepare();
			VistaDB.Engine.Internal.IVistaDBColumnEx result = FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN();
			object value = parameter.Value;
			VistaDB.Engine.Internal.IVistaDBValue column = value as VistaDB.Engine.Internal.IVistaDBValue;
			result.Value = column != null ? column.Value : value;
			return result;
		}

		/// <summary>The value can be set between two executions, so it always counts as changed.</summary>
		protected override bool InternalGetIsChanged()
		{
			return true;
		}

		public override int GetWidth()
		{
			return parameter == null || !(parameter.Value is string) ? 0 : ((string)parameter.Value).Length;
		}

		/// <summary>References to the same name are equal.</summary>
		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			return base.IsEquals(expr) && string.Compare(OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB, ((LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC)expr).OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB, true, System.Globalization.CultureInfo.InvariantCulture) == 0;
		}
	}
}
