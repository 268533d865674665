using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Multiplication operator "*".
	/// </summary>
	internal class PCAHFFDBNHIIBLKIMHJOKECEGPHOKBGFMKCL : ACOBEAPDALCHDFGMJFALKJJPDHECHFNBFHIG
	{
		public PCAHFFDBNHIIBLKIMHJOKECEGPHOKBGFMKCL(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, 0)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
			{
				var p = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				var v = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				// A null on either side gives a null result, as in the other arithmetic operators.
				if (p.IsNull || v.IsNull)
				{
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(p, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(v, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = ((Column)(object)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN * (Column)(object)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}

	/// <summary>
	/// Addition operator "+": numbers are added, strings joined, and a date plus a number moves
	/// the date by that many days.
	/// </summary>
	internal class KPAICJLDCNEMNFJMFEKGNCFMNNPBHHGNCFLE : JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		private bool isDateAddition;

		public KPAICJLDCNEMNFJMFEKGNCFMNNPBHHGNCFLE(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, 1)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			isDateAddition = false;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
			{
				var p = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				var v = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (p.IsNull || v.IsNull)
				{
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(p, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(v, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);
				if (isDateAddition)
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = ((DateTime)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Value).AddDays((Double)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF.Value);
				else
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = ((Column)(object)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN + (Column)(object)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		public override SignatureType OnPrepare()
		{
			// Strings are allowed here (joined), unlike the other arithmetic operators.
			return CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, out resultDataType, out HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, out ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF, out isDateAddition, true, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
		}
	}

	/// <summary>
	/// Bitwise NOT prefix operator "~" over an integer operand.
	/// </summary>
	internal class IEHAKAHKIMPBGPCCBPMEBHPNFMINOKINGHHK : LFKGFLKHEIBPMIHIFIBOOFOCECMMPMJLJMFJ
	{
		/// <summary>Copy of the operand value the operator works on.</summary>
		private VistaDB.Engine.Internal.IVistaDBColumnEx operandValue;

		public IEHAKAHKIMPBGPCCBPMEBHPNFMINOKINGHHK(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter1)
			: base(parameter1, 0)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();
			// Only the integer types have bits to invert; anything else is error 558, as in the
			// binary bitwise operators.
			if (!AlwaysNull && !HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.IHANIPNDDIOCKPINDMCDCPJONDDNENIEKFAF(resultDataType))
				throw new VistaDBSQLException(558, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			operandValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType);
			return result;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx value = ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (value.IsNull)
				{
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}
				// The column operator works in place, so it is applied to a copy and the
				// operand's own value stays as it is.
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(value, operandValue);
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = (~(Column)(object)operandValue).Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}

	/// <summary>
	/// EXISTS prefix operator: true when the parenthesised sub-query gives at least one row.
	/// </summary>
	internal class AIKPNHCDPDBIMDBGPEIANJBFEIDMKPPGMBCP : ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL
	{
		public AIKPNHCDPDBIMDBGPEIANJBFEIDMKPPGMBCP(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter1)
			: base(parameter1, 0)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			if (!(ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA is SqlEngine.SubQuerySignature))
				throw new VistaDBSQLException(500, "SELECT", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			resultDataType = VistaDBType.Bit;
		}

		public override SignatureType OnPrepare()
		{
			ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.Prepare();
			resultDataType = VistaDBType.Bit;
			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = ((SqlEngine.SubQuerySignature)ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA).HasRows();
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}

	/// <summary>
	/// Logical NOT prefix operator. The operand takes comparisons (priority 3), so NOT a = b is
	/// NOT (a = b). NOT of null is null.
	/// </summary>
	internal class MOFJOIIADHBPEFJONNMKNLHALDCALNHEGBGJ : ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL
	{
		public MOFJOIIADHBPEFJONNMKNLHALDCALNHEGBGJ(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter1)
			: base(parameter1, 3)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();
			AndOperator.CheckLogicalOperand(this, ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA);
			resultDataType = VistaDBType.Bit;
			return result;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx value = ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = value.IsNull ? null : (object)!(bool)value.Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}

	/// <summary>
	/// Logical AND (priority 5): false when either side is false, else null when either side is
	/// null, else true. The right side is not evaluated once the left side is false.
	/// </summary>
	internal class AndOperator : JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		public AndOperator(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, 4)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			resultDataType = VistaDBType.Bit;
		}

		/// <summary>
		/// A logical operand must give Bit (a NULL constant, of no type, is accepted); anything
		/// else is error 558 for the operator.
		/// </summary>
		internal static void CheckLogicalOperand(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM op, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand)
		{
			VistaDBType type = operand.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			if (type != VistaDBType.Bit && type != VistaDBType.Unknown && !operand.AlwaysNull)
				throw new VistaDBSQLException(558, op.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK().ToUpper(), op.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), op.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
		}

		public override SignatureType OnPrepare()
		{
			SignatureType left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.Prepare();
			SignatureType right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.Prepare();
			CheckLogicalOperand(this, NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC);
			CheckLogicalOperand(this, MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN);
			resultDataType = VistaDBType.Bit;
			return (left == SignatureType.Constant && right == SignatureType.Constant) ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>AND is null only when a side is null and neither side is false.</summary>
		public override bool AlwaysNull
		{
			get { return NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.AlwaysNull && MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.AlwaysNull; }
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (!left.IsNull && !(bool)left.Value)
				{
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = false;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}
				VistaDB.Engine.Internal.IVistaDBColumnEx right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (!right.IsNull && !(bool)right.Value)
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = false;
				else if (left.IsNull || right.IsNull)
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
				else
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = true;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}

	/// <summary>
	/// Logical OR (priority 6): true when either side is true, else null when either side is
	/// null, else false. The right side is not evaluated once the left side is true.
	/// </summary>
	internal class OrOperator : JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		public OrOperator(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, 5)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			resultDataType = VistaDBType.Bit;
		}

		public override SignatureType OnPrepare()
		{
			SignatureType left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.Prepare();
			SignatureType right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.Prepare();
			AndOperator.CheckLogicalOperand(this, NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC);
			AndOperator.CheckLogicalOperand(this, MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN);
			resultDataType = VistaDBType.Bit;
			return (left == SignatureType.Constant && right == SignatureType.Constant) ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>OR is null only when a side is null and neither side is true.</summary>
		public override bool AlwaysNull
		{
			get { return NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.AlwaysNull && MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.AlwaysNull; }
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (!left.IsNull && (bool)left.Value)
				{
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = true;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}
				VistaDB.Engine.Internal.IVistaDBColumnEx right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (!right.IsNull && (bool)right.Value)
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = true;
				else if (left.IsNull || right.IsNull)
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
				else
					FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = false;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}

	/// <summary>
	/// LIKE operator: "text LIKE pattern [ESCAPE char]". In the pattern % matches any run of
	/// characters, _ one character, [abc] / [a-c] one of a set and [^abc] one not in it; the
	/// escape character makes the next pattern character literal. Both sides are compared as
	/// text, ignoring case unless the database is case sensitive. A null operand gives null.
	/// </summary>
	internal class IGGNNHOBPDBNLDNFIEONMJMIJPMOKJFLIBND : JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		/// <summary>True for NOT LIKE.</summary>
		private readonly bool negate;

		/// <summary>ESCAPE expression; null when none was given.</summary>
		private AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM escape;

		private VistaDB.Engine.Internal.IVistaDBColumnEx escapeValue;

		/// <summary>Last pattern turned into a regular expression, with its escape character.</summary>
		private string lastPattern;
		private char lastEscape;
		private Regex regex;

		public IGGNNHOBPDBNLDNFIEONMJMIJPMOKJFLIBND(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: this(parameter1, parameter2, false)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected IGGNNHOBPDBNLDNFIEONMJMIJPMOKJFLIBND(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2, bool negate)
			: base(parameter1, parameter2)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.negate = negate;
			resultDataType = VistaDBType.Bit;
			// Entered on LIKE; arithmetic binds tighter than the comparison, as in the compare
			// operators.
			MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN = parameter2.ScanValueTokenEx(true, true, 2);
			if (parameter2.CheckTokenCurrent("ESCAPE"))
				escape = parameter2.ScanValueTokenEx(true, true, 2);
		}

		public override SignatureType OnPrepare()
		{
			SignatureType left = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.Prepare();
			SignatureType right = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.Prepare();
			SignatureType escapeSignature = (object)escape == null ? SignatureType.Constant : escape.Prepare();
			CheckText(NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC);
			CheckText(MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN);
			HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(VistaDBType.NChar);
			ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(VistaDBType.NChar);
			if ((object)escape != null)
			{
				CheckText(escape);
				escapeValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(VistaDBType.NChar);
			}
			resultDataType = VistaDBType.Bit;
			regex = null;
			return (left == SignatureType.Constant && right == SignatureType.Constant && escapeSignature == SignatureType.Constant) ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		/// <summary>An operand must convert to text; otherwise error 558.</summary>
		private void CheckText(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand)
		{
			if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(VistaDBType.NChar, operand.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED()))
				throw new VistaDBSQLException(558, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (!ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			VistaDB.Engine.Internal.IVistaDBColumnEx text = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			VistaDB.Engine.Internal.IVistaDBColumnEx pattern = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			VistaDB.Engine.Internal.IVistaDBColumnEx escapeChar = (object)escape == null ? null : escape.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			if (text.IsNull || pattern.IsNull || (escapeChar != null && escapeChar.IsNull))
			{
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			}
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(text, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(pattern, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);
			char escapeCharacter = '\0';
			if (escapeChar != null)
			{
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(escapeChar, escapeValue);
				string escapeText = (string)escapeValue.Value;
				if (escapeText.Length != 1)
					throw new VistaDBSQLException(558, "ESCAPE", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
				escapeCharacter = escapeText[0];
			}
			string patternText = (string)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF.Value;
			if (regex == null || patternText != lastPattern || escapeCharacter != lastEscape)
			{
				RegexOptions options = RegexOptions.Singleline | RegexOptions.CultureInvariant;
				if (!OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CaseSensitive)
					options |= RegexOptions.IgnoreCase;
				regex = new Regex(ToRegex(patternText, escapeCharacter), options);
				lastPattern = patternText;
				lastEscape = escapeCharacter;
			}
			bool match = regex.IsMatch((string)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Value);
			FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = negate ? !match : match;
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		/// <summary>
		/// The pattern as an anchored regular expression. An unclosed "[" is taken literally.
		/// </summary>
		private static string ToRegex(string pattern, char escapeCharacter)
		{
			StringBuilder result = new StringBuilder("^");
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				if (escapeCharacter != '\0' && c == escapeCharacter && i + 1 < pattern.Length)
				{
					i++;
					result.Append(Regex.Escape(pattern[i].ToString()));
				}
				else if (c == '%')
					result.Append(".*");
				else if (c == '_')
					result.Append('.');
				else if (c == '[' && pattern.IndexOf(']', i + 1) > i + 1)
				{
					int end = pattern.IndexOf(']', i + 1);
					string set = pattern.Substring(i + 1, end - i - 1);
					result.Append('[');
					int start = 0;
					if (set[0] == '^' && set.Length > 1)
					{
						result.Append('^');
						start = 1;
					}
					for (int j = start; j < set.Length; j++)
					{
						// A "-" between two characters is a range; any other character is itself.
						if (set[j] == '-' && j > start && j < set.Length - 1)
							result.Append('-');
						else
							result.Append(Regex.Escape(set[j].ToString()).Replace("]", "\\]").Replace("-", "\\-"));
					}
					result.Append(']');
					i = end;
				}
				else
					result.Append(Regex.Escape(c.ToString()));
			}
			result.Append("\\z");
			return result.ToString();
		}

		protected override bool InternalGetIsChanged()
		{
			return base.InternalGetIsChanged() || ((object)escape != null && escape.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP());
		}

		public override void SetChanged()
		{
			base.SetChanged();
			if ((object)escape != null)
				escape.SetChanged();
		}

		public override void ClearChanged()
		{
			base.ClearChanged();
			if ((object)escape != null)
				escape.ClearChanged();
		}

		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			return base.IsEquals(expr) && escape == ((IGGNNHOBPDBNLDNFIEONMJMIJPMOKJFLIBND)expr).escape;
		}
	}

	/// <summary>
	/// NOT LIKE: the negation of LIKE (null stays null).
	/// </summary>
	internal class OCDPKNCHEKJFMJBDPLINGBAMFIGHALHCFHBH : IGGNNHOBPDBNLDNFIEONMJMIJPMOKJFLIBND
	{
		public OCDPKNCHEKJFMJBDPLINGBAMFIGHALHCFHBH(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	/// <summary>
	/// BETWEEN operator: "a BETWEEN low AND high" is a &gt;= low AND a &lt;= high, each
	/// comparison in the type its two operands settle on, with the AND's null rules.
	/// </summary>
	internal class MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP : JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB
	{
		/// <summary>True for NOT BETWEEN.</summary>
		private readonly bool negate;

		/// <summary>Upper bound (the right operand is the lower bound).</summary>
		private AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM high;

		/// <summary>Left value converted for the comparison with the upper bound.</summary>
		private VistaDB.Engine.Internal.IVistaDBColumnEx leftHighValue;

		/// <summary>Upper bound converted to the type of that comparison.</summary>
		private VistaDB.Engine.Internal.IVistaDBColumnEx highValue;

		public MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: this(parameter1, parameter2, false)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2, bool negate)
			: base(parameter1, parameter2)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.negate = negate;
			resultDataType = VistaDBType.Bit;
			// Entered on BETWEEN. The bounds stop before AND, which binds looser than arithmetic.
			MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN = parameter2.ScanValueTokenEx(true, true, 2);
			parameter2.ErrorExpected("AND", new string[0]);
			high = parameter2.ScanValueTokenEx(true, true, 2);
		}

		public override SignatureType OnPrepare()
		{
			bool isDate;
			VistaDBType lowType, highType;
			SignatureType low = CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, out lowType, out HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, out ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF, out isDate, true, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP, true);
			SignatureType upper = CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref high, out highType, out leftHighValue, out highValue, out isDate, true, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP, true);
			resultDataType = VistaDBType.Bit;
			return (low == SignatureType.Constant && upper == SignatureType.Constant) ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (!ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			VistaDB.Engine.Internal.IVistaDBColumnEx value = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			if (value.IsNull)
			{
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			}
			bool? aboveLow = Holds(value, MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF, 1);
			bool? belowHigh = aboveLow == false ? (bool?)null : Holds(value, high, leftHighValue, highValue, -1);
			bool? result;
			if (aboveLow == false || belowHigh == false)
				result = false;
			else if (aboveLow == null || belowHigh == null)
				result = null;
			else
				result = true;
			if (result == null)
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = null;
			else
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = negate ? !result.Value : result.Value;
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		/// <summary>
		/// Compares the value with a bound: true when it is on the bound or on the given side of
		/// it (1 above, -1 below), null when the bound is null.
		/// </summary>
		private bool? Holds(VistaDB.Engine.Internal.IVistaDBColumnEx value, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM bound, VistaDB.Engine.Internal.IVistaDBColumnEx leftColumn, VistaDB.Engine.Internal.IVistaDBColumnEx boundColumn, int side)
		{
			VistaDB.Engine.Internal.IVistaDBColumnEx boundValue = bound.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			if (boundValue.IsNull)
				return null;
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(value, leftColumn);
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(boundValue, boundColumn);
			return Math.Sign(leftColumn.Compare(boundColumn)) * side >= 0;
		}

		protected override bool InternalGetIsChanged()
		{
			return base.InternalGetIsChanged() || high.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
		}

		public override void SetChanged()
		{
			base.SetChanged();
			high.SetChanged();
		}

		public override void ClearChanged()
		{
			base.ClearChanged();
			high.ClearChanged();
		}

		public override bool AlwaysNull
		{
			get { return NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.AlwaysNull || (MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.AlwaysNull && high.AlwaysNull); }
		}

		public override int ColumnCount
		{
			get { return base.ColumnCount + high.ColumnCount; }
		}

		public override bool HasAggregateFunction(out bool useAll)
		{
			bool highAll;
			bool found = base.HasAggregateFunction(out useAll);
			bool highFound = high.HasAggregateFunction(out highAll);
			useAll = useAll || highAll;
			return found || highFound;
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			base.GetAggregateFunctions(container);
			high.GetAggregateFunctions(container);
		}

		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			return base.IsEquals(expr) && high == ((MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP)expr).high;
		}

		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			base.RelinkParameters(expr, ref position);
			MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP other = expr as MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP;
			if ((object)other != null)
				RelinkOperand(high, other.high, ref position);
		}
	}

	/// <summary>
	/// NOT BETWEEN: the negation of BETWEEN (null stays null).
	/// </summary>
	internal class IPPJGBPLCMEOMFKOPDDADGJBCKKOFGNDKJHN : MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP
	{
		public IPPJGBPLCMEOMFKOPDDADGJBCKKOFGNDKJHN(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	/// <summary>
	/// IS [NOT] NULL operator: "a IS NULL" / "a IS NOT NULL", true or false, never null.
	/// </summary>
	internal class ODGOIHOLFFLCBFCFHLMAAAMKDECJEJNHGIFH : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>Tested operand.</summary>
		private AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand;

		/// <summary>True for IS NOT NULL.</summary>
		private bool negate;

		public ODGOIHOLFFLCBFCFHLMAAAMKDECJEJNHGIFH(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter2)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			operand = parameter1;
			resultDataType = VistaDBType.Bit;
			// Entered on IS; leaves the token after NULL current.
			parameter2.MoveNextToken(true);
			negate = parameter2.CheckTokenCurrent("NOT");
			if (negate)
				parameter2.MoveNextToken(true);
			parameter2.ErrorExpected("NULL", new string[0]);
			parameter2.MoveNextToken(false);
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = operand.Prepare();
			resultDataType = VistaDBType.Bit;
			return result == SignatureType.Constant ? SignatureType.Constant : DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = operand.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().IsNull != negate;
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		protected override bool InternalGetIsChanged()
		{
			return operand.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
		}

		public override void SetChanged()
		{
			base.SetChanged();
			operand.SetChanged();
		}

		public override void ClearChanged()
		{
			operand.ClearChanged();
		}

		public override int ColumnCount
		{
			get { return operand.ColumnCount; }
		}

		public override bool HasAggregateFunction(out bool useAll)
		{
			return operand.HasAggregateFunction(out useAll);
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			operand.GetAggregateFunctions(container);
		}

		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			if (!base.IsEquals(expr))
				return false;
			ODGOIHOLFFLCBFCFHLMAAAMKDECJEJNHGIFH other = (ODGOIHOLFFLCBFCFHLMAAAMKDECJEJNHGIFH)expr;
			return negate == other.negate && operand == other.operand;
		}

		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			ODGOIHOLFFLCBFCFHLMAAAMKDECJEJNHGIFH other = expr as ODGOIHOLFFLCBFCFHLMAAAMKDECJEJNHGIFH;
			if ((object)other != null)
				RelinkOperand(operand, other.operand, ref position);
		}
	}

	/// <summary>
	/// NOT IN: the negation of IN (null stays null). It never becomes index constraints: the
	/// equalities IN would add describe the rows it rejects.
	/// </summary>
	internal class EHGDFBAMAMEJLOJFPHLJNMOIFHMDFIOKIGNH : SqlEngine.InOperator
	{
		public EHGDFBAMAMEJLOJFPHLJNMOIFHMDFIOKIGNH(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override bool CompareOperands()
		{
			return !base.CompareOperands();
		}

		protected override bool OnOptimize(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.ConstraintOperations constraintOperations)
		{
			return false;
		}
	}

	/// <summary>
	/// Factory of AND, alone at priority 5.
	/// </summary>
	internal class PriorityFiveOperatorFactory : GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
	{
		public AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i)
		{
			return new AndOperator(e, i);
		}

		public int Priority { get { return 5; } }

		public PriorityFiveOperatorFactory() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
	}

	/// <summary>
	/// Factory of OR, alone at priority 6 (the loosest: a whole expression is read with 6).
	/// </summary>
	internal class PrioritySixOperatorFactory : GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
	{
		public AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i)
		{
			return new OrOperator(e, i);
		}

		public int Priority { get { return 6; } }

		public PrioritySixOperatorFactory() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
	}
}
