using System.Collections.Generic;
using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Base of every SQL expression node (constants, columns, parameters, functions, operators).
	/// A node is built from the parser at its first token, which gives its text, line, column and
	/// parent statement; Prepare() types it and reports its signature, and Execute() evaluates it
	/// into the result value column. Two nodes compare with == when they describe the same
	/// expression.
	/// </summary>
	internal abstract partial class AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>Result data type.</summary>
		protected VistaDBType resultDataType;

		/// <summary>Result value column, reused by every execution.</summary>
		protected VistaDB.Engine.Internal.IVistaDBColumnEx CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;

		/// <summary>Signature kind reported by default from OnPrepare.</summary>
		protected SignatureType DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;

		/// <summary>Statement the expression belongs to.</summary>
		protected HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;

		/// <summary>Text of the first token (the function or operator name).</summary>
		protected string OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB;

		/// <summary>Line of the first token.</summary>
		protected int GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH;

		/// <summary>Column of the first token.</summary>
		protected int CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;

		/// <summary>Set by nodes whose value can change between two executions.</summary>
		protected bool HFBJHAFMFMAPMMCMAOOFENKDLDONOMIIHKNH;

		/// <summary>False until the first execution, so the first GetIsChanged always reports a change.</summary>
		private bool executed;

		protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
			: this(parser.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, parser.TokenCurrent.GetValue(), parser.TokenCurrent.GetLineNo(), parser.TokenCurrent.GetSymbolNo())
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, string text, int line, int column)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI = parent;
			OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB = text;
			GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH = line;
			CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP = column;
			resultDataType = VistaDBType.Unknown;
			DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.Expression;
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = null;
		}

		#region Prepare and execute

		/// <summary>
		/// Types the node. A result column of the prepared type is (re)created here when the node
		/// has none or the type changed, so InternalExecute can always write into it.
		/// </summary>
		public SignatureType Prepare()
		{
			SignatureType result = OnPrepare();
			if (resultDataType != VistaDBType.Unknown &&
				(CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD == null || CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Type != resultDataType))
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType);
			executed = false;
			return result;
		}

		public virtual SignatureType OnPrepare()
		{
			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>Evaluates the node for the current row.</summary>
		public VistaDB.Engine.Internal.IVistaDBColumnEx EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN()
		{
			if (ReadBoundValue())
			{
				executed = true;
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			}
			// A node built already typed (a column of a "*" expansion) is never prepared: its
			// result column is made on its first evaluation.
			if (CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD == null && resultDataType != VistaDBType.Unknown)
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType);
			VistaDB.Engine.Internal.IVistaDBColumnEx result = InternalExecute();
			executed = true;
			return result;
		}

		protected abstract VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute();

		/// <summary>Evaluation whose result is only left in the node (no result returned).</summary>
		protected virtual void OnSimpleExecute()
		{
			EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
		}

		/// <summary>True when the value may differ from the last execution.</summary>
		public bool ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP()
		{
			return !executed || InternalGetIsChanged();
		}

		protected virtual bool InternalGetIsChanged()
		{
			return true;
		}

		public virtual void SetChanged()
		{
			executed = false;
		}

		public virtual void ClearChanged()
		{
		}

		/// <summary>Row filter check: true when the condition is true for the current row.</summary>
		public bool PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
		{
			VistaDB.Engine.Internal.IVistaDBColumnEx value = EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			return !value.IsNull && (bool)value.Value;
		}

		#endregion

		#region Description

		/// <summary>Result data type.</summary>
		public VistaDBType KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED()
		{
			return resultDataType;
		}

		/// <summary>Signature kind.</summary>
		public SignatureType FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH()
		{
			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>Result value column; created for the result type when there is none yet.</summary>
		public VistaDB.Engine.Internal.IVistaDBColumnEx FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN()
		{
			if (CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD == null)
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType);
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		/// <summary>Line of the node's first token.</summary>
		public int FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ()
		{
			return GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH;
		}

		/// <summary>Column of the node's first token.</summary>
		public int KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD()
		{
			return CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;
		}

		/// <summary>Text of the node's first token (a name keeps its "@").</summary>
		public string MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK()
		{
			return OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB;
		}

		/// <summary>Statement the node belongs to.</summary>
		public HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG()
		{
			return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;
		}

		public virtual int GetWidth()
		{
			return 0;
		}

		public virtual bool AlwaysNull
		{
			get { return false; }
		}

		/// <summary>Number of table columns the expression reads.</summary>
		public virtual int ColumnCount
		{
			get { return 0; }
		}

		public virtual bool HasAggregateFunction(out bool useAll)
		{
			useAll = false;
			return false;
		}

		public virtual void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
		}

		#endregion

		#region Comparison and relinking

		protected virtual bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			return GetType() == expr.GetType();
		}

		protected virtual void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
		}

		/// <summary>Relinks the parameters of this expression to those of an equal expression.</summary>
		public void HIHBJHGLHLBMEFDJEPDCHACHCMBPIOEEMJEG(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			RelinkParameters(expr, ref position);
		}

		/// <summary>Relinking helper for subclasses that forward it to their operands.</summary>
		protected static void RelinkOperand(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			if ((object)operand != null && (object)expr != null)
				operand.RelinkParameters(expr, ref position);
		}

		public static bool operator ==(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM left, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM right)
		{
			if ((object)left == null || (object)right == null)
				return (object)left == (object)right;
			return (object)left == (object)right || left.IsEquals(right);
		}

		public static bool operator !=(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM left, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM right)
		{
			return !(left == right);
		}

		public override bool Equals(object obj)
		{
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr = obj as AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM;
			return (object)expr != null && this == expr;
		}

		public override int GetHashCode()
		{
			return GetType().GetHashCode();
		}

		#endregion

		#region Values

		/// <summary>Creates an empty value column of the type, through the statement's database.</summary>
		protected internal VistaDB.Engine.Internal.IVistaDBColumnEx HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(VistaDBType type)
		{
			return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(type);
		}

		/// <summary>Converts the source value into the target column's type.</summary>
		protected void ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(VistaDB.Engine.Internal.IVistaDBColumnEx source, VistaDB.Engine.Internal.IVistaDBColumnEx destination)
		{
			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(source, destination);
		}

		#endregion
	}
}
