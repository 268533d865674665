using System.Collections;
using System.Collections.Generic;
using VistaDB;
using VistaDB.Engine.SQL;

namespace SqlEngine
{
	/// <summary>
	/// Base of the SQL comparison operators. The right operand is read by ParseRightOperand:
	/// an ordinary expression, or "ALL | ANY | SOME ( sub-query )", which makes the comparison
	/// one with a set under the quantifier. Prepare settles the operand type; execution converts
	/// the operands into it and stores the Bit result of CompareOperands. A null operand gives a
	/// null result.
	/// </summary>
	internal abstract class CompareOperator : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		/// <summary>Quantifier of a comparison with a set.</summary>
		internal enum CompareQuantifier
		{
			None,
			All,
			Any
		}

		/// <summary>Set when the right operand is a set (IN list, quantified sub-query).</summary>
		protected bool compareWithSet;

		protected CompareQuantifier quantifier;

		/// <summary>Type both operands are compared in.</summary>
		protected VistaDBType operandType;

		protected bool rightIsConstant;

		protected CompareOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM left, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
			: base(left, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			compareWithSet = false;
			quantifier = CompareQuantifier.None;
			operandType = VistaDBType.Unknown;
			rightIsConstant = false;
			resultDataType = VistaDBType.Bit;
			// Arithmetic binds tighter than comparison, so the right operand takes operators up
			// to priority 2.
			ParseRightOperand(parser, 2);
		}

		/// <summary>Reads the right operand; entered on the operator token.</summary>
		protected virtual void ParseRightOperand(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int priority)
		{
			parser.MoveNextToken(true);
			if (parser.CheckTokenCurrent("ALL"))
				quantifier = CompareQuantifier.All;
			else if (parser.CheckTokenCurrent("ANY") || parser.CheckTokenCurrent("SOME"))
				quantifier = CompareQuantifier.Any;
			if (quantifier == CompareQuantifier.None)
			{
				MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN = parser.ScanValueTokenEx(false, true, priority);
				return;
			}
			parser.MoveNextToken(true);
			parser.ErrorExpected("(", new string[0]);
			parser.MoveNextToken(true);
			MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN = SubQuerySignature.CreateSignature(parser);
			parser.ErrorExpected(")", new string[0]);
			parser.MoveNextToken(false);
			compareWithSet = true;
		}

		/// <summary>Result of the comparison of the converted operands.</summary>
		protected abstract bool CompareOperands();

		/// <summary>Comparison kind, for index optimisation.</summary>
		protected abstract VistaDB.Engine.Internal.CompareOperation GetCompareOperation();

		/// <summary>Comparison kind that holds with the operands swapped.</summary>
		protected abstract VistaDB.Engine.Internal.CompareOperation GetMirrorOperation();

		public override SignatureType OnPrepare()
		{
			bool isDate;
			VistaDB.Engine.Internal.IVistaDBColumnEx rightValue;
			SignatureType result = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, out operandType, out HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, out rightValue, out isDate, true, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP, true);
			ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF = compareWithSet ? null : rightValue;
			resultDataType = VistaDBType.Bit;
			rightIsConstant = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == SignatureType.Constant;
			return result == SignatureType.Constant ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>
		/// Makes the columns the operands are converted into, of the operand type (only the left
		/// one when comparing with a set).
		/// </summary>
		protected void PrepareCompare()
		{
			if (operandType == VistaDBType.Unknown)
				operandType = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			if (operandType == VistaDBType.Unknown)
				return;
			if (HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN == null || HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Type != operandType)
				HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(operandType);
			if (!compareWithSet && (ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF == null || ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF.Type != operandType))
				ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(operandType);
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (!ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			VistaDB.Engine.Internal.IVistaDBColumnEx left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			if (left.IsNull)
			{
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			}
			if (operandType == VistaDBType.Unknown)
				operandType = left.Type;
			PrepareCompare();
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(left, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
			if (!compareWithSet)
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (right.IsNull)
				{
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(right, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);
			}
			FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = CompareOperands();
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		/// <summary>
		/// Adds the comparison to the index constraints; false when it cannot become one.
		/// </summary>
		protected virtual bool OnOptimize(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.ConstraintOperations constraintOperations)
		{
			if (compareWithSet)
				return false;
			return constraintOperations.AddCompareConstraint(NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, GetCompareOperation(), GetMirrorOperation(), false);
		}
	}

	/// <summary>Set of values an IN operator tests membership in.</summary>
	internal interface IValueList
	{
		bool IsValuePresent(VistaDB.Engine.Internal.IVistaDBColumnEx value);
	}

	/// <summary>
	/// Parenthesised value list of an IN operator: "a, b, ..." read up to the closing ")",
	/// which stays current. Its type is that of the first item.
	/// </summary>
	internal class ValueListSignature : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM, IValueList, IEnumerable<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>
	{
		private List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> items;
		private VistaDB.Engine.Internal.IVistaDBColumnEx itemValue;

		private ValueListSignature(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			items = new List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>();
			items.Add(parser.ScanValueTokenEx(false, true, 6));
			while (parser.CheckTokenCurrent(","))
				items.Add(parser.ScanValueTokenEx(true, true, 6));
		}

		/// <summary>Reads the list; entered on its first item.</summary>
		public static ValueListSignature CreateSignature(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			return new ValueListSignature(parser);
		}

		public int GetCount()
		{
			return items.Count;
		}

		public IEnumerator<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public override SignatureType OnPrepare()
		{
			bool constant = true;
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i].Prepare() != SignatureType.Constant)
					constant = false;
				if (resultDataType == VistaDBType.Unknown)
					resultDataType = items[i].KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			}
			return constant ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>True when an item equals the value, compared in the value's type.</summary>
		public bool IsValuePresent(VistaDB.Engine.Internal.IVistaDBColumnEx value)
		{
			if (itemValue == null || itemValue.Type != value.Type)
				itemValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(value.Type);
			foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx current = item.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (current.IsNull)
					continue;
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(current, itemValue);
				if (value.Compare(itemValue) == 0)
					return true;
			}
			return false;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			return items[0].EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
		}

		protected override bool InternalGetIsChanged()
		{
			foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
			{
				if (item.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
					return true;
			}
			return false;
		}

		public override void SetChanged()
		{
			base.SetChanged();
			foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
				item.SetChanged();
		}

		public override void ClearChanged()
		{
			foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
				item.ClearChanged();
		}

		/// <summary>A list is always null only when every item is.</summary>
		public override bool AlwaysNull
		{
			get
			{
				foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
				{
					if (!item.AlwaysNull)
						return false;
				}
				return true;
			}
		}

		public override int ColumnCount
		{
			get
			{
				int count = 0;
				foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
					count += item.ColumnCount;
				return count;
			}
		}

		public override bool HasAggregateFunction(out bool useAll)
		{
			useAll = false;
			bool found = false;
			foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
			{
				bool all;
				if (item.HasAggregateFunction(out all))
				{
					found = true;
					useAll = useAll || all;
				}
			}
			return found;
		}

		public override void GetAggregateFunctions(List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in items)
				item.GetAggregateFunctions(container);
		}

		protected override bool IsEquals(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			if (!base.IsEquals(expr))
				return false;
			ValueListSignature other = (ValueListSignature)expr;
			if (other.items.Count != items.Count)
				return false;
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i] != other.items[i])
					return false;
			}
			return true;
		}
	}
}
