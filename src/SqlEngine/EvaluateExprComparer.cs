/*
 * Implements binary SQL operators that work on two operand columns: bitwise and, or and xor, the
 * six comparisons, and IN. The bitwise classes share one preparation step that settles a common
 * result type and creates a column of that type for each side. At run time both evaluated operands
 * are converted into those columns, and the virtual Compute combines them, so Or and Xor differ
 * from And only in Compute. The comparison classes supply CompareOperands, an operation and its
 * mirror, and switch to a set path when comparing against a subquery. InOperator parses its own
 * parenthesised list or subquery and can turn short lists into OR-joined equality constraints.
 */
using System;

namespace SqlEngine
{
	/// <summary>
	/// Base of the bitwise family: it prepares the per-side columns and the result type and leaves
	/// the actual combination to Compute.
	/// </summary>
	internal class BitwiseAndOperator : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		public BitwiseAndOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser, 1)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Returns the same result column on every call and overwrites its Value, so anyone holding
		/// that reference sees it change on the next evaluation. If the initial check fails, the
		/// column is returned as it stands and neither operand is evaluated.
		/// </summary>
		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (!this.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
			{
				return this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			}
			// Both operands are evaluated before the null test, so the right side is evaluated
			// even when the left is already NULL.
			VistaDB.Engine.Internal.IVistaDBColumnEx leftColumn = this.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			VistaDB.Engine.Internal.IVistaDBColumnEx rightColumn = this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			// NULL comes out when either side is NULL.
			if (leftColumn.IsNull || rightColumn.IsNull)
			{
				this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = null;
				return this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			}
			// Both operands are converted into the columns made in OnPrepare, so the column
			// operator always sees one shared integer type.
			this.ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(leftColumn, this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
			this.ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(rightColumn, this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);
			// Compute is the only step the Or and Xor subclasses replace; NULL handling and
			// conversion always come from this method.
			this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = this.Compute();
			return this.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		protected virtual object Compute()
		{
			// Casting both prepared columns to Row.Column selects that type's & operator; the
			// Value of the column it yields becomes the result.
			return ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN & (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			bool isDate;
			// Resolves the result data type from both operands, passing them by ref so the helper
			// may replace either node, and also yields two columns and a date flag. The
			// upper-cased operator text and the two trailing values are the same ones the
			// exception below reports.
			VistaDB.Engine.SQL.SignatureType signatureType = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref this.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, out this.resultDataType, out this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, out this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF, out isDate, false, this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), this.GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			// A result type the predicate rejects stops preparation with error 558, so evaluation
			// never reaches Compute with that type.
			if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.IHANIPNDDIOCKPINDMCDCPJONDDNENIEKFAF(this.resultDataType))
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(558, this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), this.GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
			// The columns returned by the helper are replaced by two new ones built for
			// resultDataType, so at run time both sides are converted to the same type whatever
			// their own types were.
			this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN = this.HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(this.resultDataType);
			this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF = this.HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(this.resultDataType);
			return signatureType;
		}
	}
	/// <summary>
	/// Reuses all preparation and evaluation of BitwiseAndOperator; only the combining operator in
	/// Compute differs.
	/// </summary>
	internal class BitwiseOrOperator : BitwiseAndOperator
	{
		public BitwiseOrOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override object Compute()
		{
			return ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN | (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
		}
	}
	/// <summary>
	/// Like BitwiseOrOperator, only Compute differs from the base.
	/// </summary>
	internal class BitwiseXorOperator : BitwiseAndOperator
	{
		public BitwiseXorOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override object Compute()
		{
			return ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN ^ (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
		}
	}
	/// <summary>
	/// Equality comparison; NotEqualOperator derives from it and so inherits this OnPrepare.
	/// </summary>
	internal class EqualOperator : CompareOperator
	{
		public EqualOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType result = base.OnPrepare();
			// PrepareCompare runs only after base preparation has returned, and the base's
			// signature type is passed back unchanged.
			this.PrepareCompare();
			return result;
		}

		/// <summary>
		/// Outside a set comparison the two prepared columns are compared directly, and equality
		/// means Compare returns 0. In the set path the right operand must be a SubQuerySignature,
		/// which receives the left value, the quantifier and Equal.
		/// </summary>
		protected override bool CompareOperands()
		{
			if (!this.compareWithSet)
			{
				return this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Compare(this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF) == 0;
			}
			return ((SubQuerySignature)this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN).CompareValue(this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, this.quantifier, VistaDB.Engine.Internal.CompareOperation.Equal);
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetCompareOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.Equal;
		}

		/// <summary>
		/// Equality is symmetric, so swapping the operands keeps the same operation.
		/// </summary>
		protected override VistaDB.Engine.Internal.CompareOperation GetMirrorOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.Equal;
		}
	}
	/// <summary>
	/// Overrides only the comparison and the two operations; preparation, including PrepareCompare,
	/// is inherited from EqualOperator.
	/// </summary>
	internal class NotEqualOperator : EqualOperator
	{
		public NotEqualOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override bool CompareOperands()
		{
			if (!this.compareWithSet)
			{
				// Example: a Compare result of -1 or 1 gives true, and 0 gives false.
				return this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Compare(this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF) != 0;
			}
			return ((SubQuerySignature)this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN).CompareValue(this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, this.quantifier, VistaDB.Engine.Internal.CompareOperation.NotEqual);
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetCompareOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.NotEqual;
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetMirrorOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.NotEqual;
		}
	}
	internal class LessOperator : CompareOperator
	{
		public LessOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType result = base.OnPrepare();
			this.PrepareCompare();
			return result;
		}

		protected override bool CompareOperands()
		{
			if (!this.compareWithSet)
			{
				// Example: a Compare result of -1 makes this true; 0 or 1 makes it false.
				return this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Compare(this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF) < 0;
			}
			return ((SubQuerySignature)this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN).CompareValue(this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, this.quantifier, VistaDB.Engine.Internal.CompareOperation.Less);
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetCompareOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.Less;
		}

		/// <summary>
		/// The mirror is the operation that holds when the operands are swapped: a &lt; b is the
		/// same test as b &gt; a.
		/// </summary>
		protected override VistaDB.Engine.Internal.CompareOperation GetMirrorOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.Greater;
		}
	}
	internal class LessOrEqualOperator : CompareOperator
	{
		public LessOrEqualOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType result = base.OnPrepare();
			this.PrepareCompare();
			return result;
		}

		protected override bool CompareOperands()
		{
			if (!this.compareWithSet)
			{
				// Example: a Compare result of 0 is true here but false for LessOperator.
				return this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Compare(this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF) <= 0;
			}
			return ((SubQuerySignature)this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN).CompareValue(this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, this.quantifier, VistaDB.Engine.Internal.CompareOperation.LessOrEqual);
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetCompareOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.LessOrEqual;
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetMirrorOperation()
		{
			// a <= b is the same test as b >= a.
			return VistaDB.Engine.Internal.CompareOperation.GreaterOrEqual;
		}
	}
	internal class GreaterOperator : CompareOperator
	{
		public GreaterOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType result = base.OnPrepare();
			this.PrepareCompare();
			return result;
		}

		protected override bool CompareOperands()
		{
			if (!this.compareWithSet)
			{
				// Example: a Compare result of 1 makes this true; 0 or -1 makes it false.
				return this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Compare(this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF) > 0;
			}
			return ((SubQuerySignature)this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN).CompareValue(this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, this.quantifier, VistaDB.Engine.Internal.CompareOperation.Greater);
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetCompareOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.Greater;
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetMirrorOperation()
		{
			// a > b is the same test as b < a.
			return VistaDB.Engine.Internal.CompareOperation.Less;
		}
	}
	internal class GreaterOrEqualOperator : CompareOperator
	{
		public GreaterOrEqualOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType result = base.OnPrepare();
			this.PrepareCompare();
			return result;
		}

		protected override bool CompareOperands()
		{
			if (!this.compareWithSet)
			{
				// Example: a Compare result of 0 is true here but false for GreaterOperator.
				return this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Compare(this.ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF) >= 0;
			}
			return ((SubQuerySignature)this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN).CompareValue(this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, this.quantifier, VistaDB.Engine.Internal.CompareOperation.GreaterOrEqual);
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetCompareOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.GreaterOrEqual;
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetMirrorOperation()
		{
			// a >= b is the same test as b <= a.
			return VistaDB.Engine.Internal.CompareOperation.LessOrEqual;
		}
	}
	/// <summary>
	/// IN test whose right side, a value list or a subquery, is parsed by the constructor rather
	/// than by ParseRightOperand.
	/// </summary>
	internal class InOperator : CompareOperator
	{
		public InOperator(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parent, parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// Steps past the current token, requires an opening parenthesis and moves to the first
			// token inside it; that token decides between a subquery and a value list.
			parser.MoveNextToken(true);
			parser.ErrorExpected("(", new string[0]);
			parser.MoveNextToken(true);
			if (SubQuerySignature.IsSubQuery(parser.TokenCurrent.GetValue()))
			{
				this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN = SubQuerySignature.CreateSignature(parser);
			}
			else
			{
				this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN = ValueListSignature.CreateSignature(parser);
			}
			// After the list or subquery has been consumed, the closing parenthesis is required
			// and skipped, and compareWithSet then marks the operator as comparing against a set.
			parser.ErrorExpected(")", new string[0]);
			parser.MoveNextToken(false);
			this.compareWithSet = true;
		}

		/// <summary>
		/// Left empty because the constructor has already parsed the right operand.
		/// </summary>
		protected override void ParseRightOperand(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int priority)
		{
		}

		/// <summary>
		/// Unlike the other comparisons, this calls neither base.OnPrepare nor PrepareCompare. It
		/// prepares each side itself and records the left operand's type and whether the right side
		/// is constant.
		/// </summary>
		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			this.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.Prepare();
			this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.OnPrepare();
			this.operandType = this.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			this.rightIsConstant = (this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Constant);
			// A null operand on either side, or constants on both sides, lets the whole IN be
			// folded to a constant.
			if (this.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.AlwaysNull || this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.AlwaysNull || (this.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Constant && this.rightIsConstant))
			{
				return VistaDB.Engine.SQL.SignatureType.Constant;
			}
			return this.DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override bool CompareOperands()
		{
			// A right side whose type is still Unknown raises error 637 with the upper-cased
			// operator text before any lookup.
			if (this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() == VistaDB.VistaDBType.Unknown)
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(637, this.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK().ToUpper(), this.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), this.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
			}
			// Membership is decided by the right signature through IValueList, given the left
			// value.
			return ((IValueList)this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN).IsValuePresent(this.HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
		}

		/// <summary>
		/// IN reports Equal as both its operation and its mirror, matching the equality constraints
		/// that OnOptimize adds.
		/// </summary>
		protected override VistaDB.Engine.Internal.CompareOperation GetCompareOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.Equal;
		}

		protected override VistaDB.Engine.Internal.CompareOperation GetMirrorOperation()
		{
			return VistaDB.Engine.Internal.CompareOperation.Equal;
		}

		/// <summary>
		/// Turns the IN into constraints only for a value list of at most three entries; a subquery
		/// or a longer list returns false without adding anything.
		/// </summary>
		protected override bool OnOptimize(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.ConstraintOperations constraintOperations)
		{
			ValueListSignature valueList = this.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN as ValueListSignature;
			if (valueList == null || valueList.GetCount() > 3)
			{
				return false;
			}
			int num = 0;
			// Each value adds an equality constraint on the left operand, and from the second
			// value on, AddOr joins it with what came before. Example: x IN (1, 2, 3) adds x = 1,
			// then x = 2 and an OR, then x = 3 and an OR, giving three constraints and two ORs.
			foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM item in valueList)
			{
				if (!constraintOperations.AddCompareConstraint(this.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, item, VistaDB.Engine.Internal.CompareOperation.Equal, VistaDB.Engine.Internal.CompareOperation.Equal, false))
				{
					// A refused constraint or OR returns false at once; constraints added before
					// that point are not removed here.
					return false;
				}
				if (num > 0 && !constraintOperations.AddOr())
				{
					return false;
				}
				num++;
			}
			return true;
		}
	}
}
