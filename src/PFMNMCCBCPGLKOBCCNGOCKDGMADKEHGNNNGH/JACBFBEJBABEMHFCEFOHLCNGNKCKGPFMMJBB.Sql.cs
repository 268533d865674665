/*
 * Shared base classes for SQL operator nodes. The binary base keeps a left and a right operand and
 * passes change tracking, null detection, width, column counts, aggregate lookup, equality and
 * parameter relinking to both of them. The arithmetic subclass prepares both operands for a
 * numeric operation. The prefix base does the same work for a single operand. Operands are parsed
 * inside the constructors, and OnPrepare must run before execution, because it sets the result
 * type and the converted value columns.
 */
using System.Collections.Generic;
using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Base of SQL binary operators. Built on the operator token with the left operand already
	/// parsed; the right operand is parsed with the given maximum operator priority, which keeps
	/// operators of the same or a lower binding out of it. HODFG.../ILHAE... hold the operand
	/// values converted to the operation type; subclasses prepare them in OnPrepare.
	/// </summary>
	internal abstract class JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>Left operand.</summary>
		protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC;

		/// <summary>Right operand.</summary>
		protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN;

		/// <summary>Left value converted to the operation type.</summary>
		protected VistaDB.Engine.Internal.IVistaDBColumnEx HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN;

		/// <summary>Right value converted to the operation type.</summary>
		protected VistaDB.Engine.Internal.IVistaDBColumnEx ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF;

		/// <summary>
		/// The priority sets how far the right side reaches. OR passes 5, so in "a OR b AND c" its
		/// right operand takes "b AND c" but stops before a second OR. Multiplication passes 0,
		/// addition 1 and AND 4.
		/// </summary>
		protected JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM left, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int priority)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC = left;
			// The right operand is parsed here, so once construction returns, the node's shape is
			// fixed.
			MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN = parser.ScanValueTokenEx(true, true, priority);
		}

		/// <summary>For operators that read their right operand themselves (comparisons).</summary>
		protected JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM left, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// The right operand stays unset here, so the subclass must assign it before any other
			// member runs. Nearly every override in this class dereferences it.
			NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC = left;
		}

		/// <summary>
		/// Operator InternalExecute methods recompute only when this is true; otherwise they return
		/// the result cached from the last run.
		/// </summary>
		protected override bool InternalGetIsChanged()
		{
			return NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP() || MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
		}

		public override void SetChanged()
		{
			// Marks the whole subtree, so the next execution re-evaluates both operands as well as
			// this node.
			base.SetChanged();
			NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.SetChanged();
			MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.SetChanged();
		}

		/// <summary>
		/// Only the operands are cleared, because this node's changed state is read from them in
		/// InternalGetIsChanged.
		/// </summary>
		public override void ClearChanged()
		{
			NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.ClearChanged();
			MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.ClearChanged();
		}

		public override bool AlwaysNull
		{
			// One always-null side makes the node always null; AND and OR override this because
			// false or true can win over a null.
			get { return NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.AlwaysNull || MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.AlwaysNull; }
		}

		public override int ColumnCount
		{
			// Columns from both sides are added, for example 1 + 2 gives 3.
			get { return NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.ColumnCount + MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.ColumnCount; }
		}

		public override int GetWidth()
		{
			int left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.GetWidth();
			int right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.GetWidth();
			// The wider side wins, for example widths 5 and 12 give 12.
			return left > right ? left : right;
		}

		public override bool HasAggregateFunction(out bool useAll)
		{
			bool leftAll, rightAll;
			// Both sides are always asked, so both out values are assigned before they are
			// combined.
			bool left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.HasAggregateFunction(out leftAll);
			bool right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.HasAggregateFunction(out rightAll);
			useAll = leftAll || rightAll;
			return left || right;
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			// Left before right, so aggregates are appended in the order they appear in the
			// source.
			NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.GetAggregateFunctions(container);
			MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.GetAggregateFunctions(container);
		}

		/// <summary>Same operator over equal operands.</summary>
		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			if (!base.IsEquals(expr))
				return false;
			// The cast is reached only after the base check succeeds.
			JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB other = (JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB)expr;
			// Operands are compared with the expression type's == operator.
			return NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC == other.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC && MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN == other.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN;
		}

		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB other = expr as JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB;
			// An expression of another kind leaves the position unchanged.
			if ((object)other == null)
				return;
			// Left then right, so the position moves through parameters in source order.
			RelinkOperand(NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, other.NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref position);
			RelinkOperand(MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, other.MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, ref position);
		}
	}

	/// <summary>
	/// Arithmetic binary operator: prepare converts both operands to the numeric operation type.
	/// </summary>
	internal abstract class ACOBEAPDALCHDFGMJFALKJJPDHECHFNBFHIG : JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		protected ACOBEAPDALCHDFGMJFALKJJPDHECHFNBFHIG(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM left, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int priority)
			: base(left, parser, priority)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override SignatureType OnPrepare()
		{
			bool isDate;
			// Passes false where addition passes true to accept strings; the date flag is
			// discarded, since only addition moves dates.
			return CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, out resultDataType, out HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, out ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF, out isDate, false, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
		}
	}

	/// <summary>
	/// Base of SQL prefix operators: built on the operator token, the operand is parsed with the
	/// given maximum operator priority. The operand's type is the result type.
	/// </summary>
	internal abstract class ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>Operand.</summary>
		protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA;

		protected ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int priority)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// NOT passes 3 so comparisons fall inside its operand; "~" and EXISTS pass 0.
			ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA = parser.ScanValueTokenEx(true, true, priority);
		}

		public override SignatureType OnPrepare()
		{
			// The operand is prepared first so that its result type is known on the next line.
			SignatureType result = ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.Prepare();
			resultDataType = ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			// A constant operand makes the node constant; otherwise the node reports its own
			// signature kind.
			return result == SignatureType.Constant ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override bool InternalGetIsChanged()
		{
			// Changed exactly when the operand is.
			return ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
		}

		public override void SetChanged()
		{
			base.SetChanged();
			ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.SetChanged();
		}

		public override void ClearChanged()
		{
			// As in the binary base, only the operand is cleared.
			ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.ClearChanged();
		}

		public override bool AlwaysNull
		{
			get { return ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.AlwaysNull; }
		}

		public override int ColumnCount
		{
			get { return ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.ColumnCount; }
		}

		public override int GetWidth()
		{
			return ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.GetWidth();
		}

		public override bool HasAggregateFunction(out bool useAll)
		{
			return ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.HasAggregateFunction(out useAll);
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.GetAggregateFunctions(container);
		}

		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			// The cast is reached only after the base check succeeds.
			return base.IsEquals(expr) && ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA == ((ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL)expr).ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA;
		}

		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL other = expr as ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL;
			// An expression of another kind is skipped and the position is left unchanged.
			if ((object)other != null)
				RelinkOperand(ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA, other.ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA, ref position);
		}
	}
}
