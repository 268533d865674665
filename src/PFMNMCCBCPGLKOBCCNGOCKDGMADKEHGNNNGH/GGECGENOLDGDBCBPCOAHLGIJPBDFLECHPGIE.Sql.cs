using System.Collections.Generic;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Base of SQL scalar functions. The constructor parses the argument list "( a, b, ... )"
	/// that follows the function name; prepare checks each argument against its expected type
	/// (Unknown accepts any) and makes one value column per argument; execution evaluates the
	/// arguments into those columns and stores what the subclass computes in the result column.
	/// With nulls propagated, a null argument gives a null result without calling the subclass.
	/// </summary>
	internal abstract partial class GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>Argument expressions.</summary>
		protected List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> argumentList;

		/// <summary>Expected argument types (Unknown: the argument's own type).</summary>
		protected VistaDBType[] argumentTypes;

		/// <summary>Evaluated argument values, converted to the expected types.</summary>
		protected VistaDB.Engine.Internal.IVistaDBColumnEx[] argumentValues;

		/// <summary>When set, a null argument makes the result null.</summary>
		protected bool propagatesNulls;

		/// <summary>Return-value parameter of stored routine calls.</summary>
		protected VistaDB.Engine.Internal.IParameter EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID;

		/// <summary>
		/// For functions that parse their own syntax (CAST): the current token stays on the name.
		/// </summary>
		protected GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			argumentList = new List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>();
			argumentTypes = new VistaDBType[0];
			argumentValues = new VistaDB.Engine.Internal.IVistaDBColumnEx[0];
			propagatesNulls = true;
		}

		/// <summary>
		/// Parses the argument list; argumentCount -1 accepts any number, otherwise a different
		/// number raises error 501. The flag is the initial propagate-nulls setting.
		/// </summary>
		protected GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int argumentCount, bool propagateNulls)
			: this(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			propagatesNulls = propagateNulls;
			FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(parser);
			if (argumentCount >= 0 && argumentList.Count != argumentCount)
				throw new VistaDBSQLException(501, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			argumentTypes = new VistaDBType[argumentList.Count];
			for (int i = 0; i < argumentTypes.Length; i++)
				argumentTypes[i] = VistaDBType.Unknown;
			argumentValues = new VistaDB.Engine.Internal.IVistaDBColumnEx[argumentList.Count];
		}

		/// <summary>
		/// Parses "( arg, ... )". Entered on the function name (or on its "("); leaves the current
		/// token on the closing ")".
		/// </summary>
		protected virtual void FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			if (!parser.CheckTokenCurrent("("))
				parser.MoveNextToken(true);
			if (!parser.CheckTokenCurrent("("))
				throw new VistaDBSQLException(500, "\"(\"", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			parser.MoveNextToken(true);
			if (parser.CheckTokenCurrent(")"))
				return;
			argumentList.Add(parser.ScanValueTokenEx(false, true, 6));
			while (parser.CheckTokenCurrent(","))
				argumentList.Add(parser.ScanValueTokenEx(true, true, 6));
			parser.ErrorExpected(")", new string[0]);
		}

		/// <summary>Computes the function value from the evaluated arguments.</summary>
		protected abstract object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF();

		/// <summary>Number of arguments.</summary>
		public int AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF()
		{
			return argumentList.Count;
		}

		/// <summary>Argument expression i.</summary>
		public AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(int index)
		{
			return argumentList[index];
		}

		/// <summary>Replaces argument expression i.</summary>
		protected void SetArgument(int index, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression)
		{
			argumentList[index] = expression;
		}

		/// <summary>
		/// Prepares the arguments, checks them against the expected types and makes their value
		/// columns. Constant when every argument is constant.
		/// </summary>
		public override SignatureType OnPrepare()
		{
			bool constant = true;
			for (int i = 0; i < argumentList.Count; i++)
			{
				AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument = argumentList[i];
				if ((object)argument == null)
					continue;
				if (argument.Prepare() != SignatureType.Constant)
					constant = false;
				if (i >= argumentTypes.Length || i >= argumentValues.Length)
					continue;
				VistaDBType type = argument.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
				if (argumentTypes[i] == VistaDBType.Unknown)
				{
					argumentValues[i] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(type);
					continue;
				}
				if (type != VistaDBType.Unknown && !argument.AlwaysNull &&
					!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(argumentTypes[i], type))
					throw new VistaDBSQLException(550, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
				argumentValues[i] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(argumentTypes[i]);
			}
			return constant ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>
		/// Evaluates the arguments into their value columns. False when a null argument decides
		/// the result (nulls propagated).
		/// </summary>
		private bool EvaluateArguments()
		{
			for (int i = 0; i < argumentList.Count && i < argumentValues.Length; i++)
			{
				AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument = argumentList[i];
				if ((object)argument == null)
					continue;
				VistaDB.Engine.Internal.IVistaDBColumnEx value = argument.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (propagatesNulls && value.IsNull)
					return false;
				if (argumentValues[i] == null)
					argumentValues[i] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(value.Type);
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(value, argumentValues[i]);
			}
			return true;
		}

		/// <summary>Evaluates the function into value; false when the result is null by propagation.</summary>
		protected bool JEDPMFOPPFDJMBOAOFAFCDBJBJNKCFOIMEFB(out object value)
		{
			if (!EvaluateArguments())
			{
				value = null;
				return false;
			}
			value = LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF();
			return true;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			object value;
			JEDPMFOPPFDJMBOAOFAFCDBJBJNKCFOIMEFB(out value);
			FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = value;
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		/// <summary>Release hook of routine calls.</summary>
		internal virtual void BDPIPFKADEHJOOGLBEDFOMAAOILNMPHGIJEO()
		{
		}

		protected override bool InternalGetIsChanged()
		{
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
			{
				if ((object)argument != null && argument.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
					return true;
			}
			return false;
		}

		public override void SetChanged()
		{
			base.SetChanged();
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
			{
				if ((object)argument != null)
					argument.SetChanged();
			}
		}

		public override void ClearChanged()
		{
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
			{
				if ((object)argument != null)
					argument.ClearChanged();
			}
		}

		public override bool AlwaysNull
		{
			get
			{
				if (!propagatesNulls)
					return false;
				foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
				{
					if ((object)argument != null && argument.AlwaysNull)
						return true;
				}
				return false;
			}
		}

		public override int ColumnCount
		{
			get
			{
				int count = 0;
				foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
				{
					if ((object)argument != null)
						count += argument.ColumnCount;
				}
				return count;
			}
		}

		public override bool HasAggregateFunction(out bool useAll)
		{
			useAll = false;
			bool found = false;
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
			{
				bool all;
				if ((object)argument != null && argument.HasAggregateFunction(out all))
				{
					found = true;
					useAll = useAll || all;
				}
			}
			return found;
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
			{
				if ((object)argument != null)
					argument.GetAggregateFunctions(container);
			}
		}

		/// <summary>Same function with equal arguments in the same order.</summary>
		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			if (!base.IsEquals(expr))
				return false;
			GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE function = (GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE)expr;
			if (function.argumentList.Count != argumentList.Count)
				return false;
			for (int i = 0; i < argumentList.Count; i++)
			{
				if (argumentList[i] != function.argumentList[i])
					return false;
			}
			return true;
		}

		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE function = expr as GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE;
			if ((object)function == null)
				return;
			for (int i = 0; i < argumentList.Count && i < function.argumentList.Count; i++)
				RelinkOperand(argumentList[i], function.argumentList[i], ref position);
		}

		public override int GetWidth()
		{
			int width = 0;
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument in argumentList)
			{
				if ((object)argument != null && argument.GetWidth() > width)
					width = argument.GetWidth();
			}
			return width;
		}
	}
}
