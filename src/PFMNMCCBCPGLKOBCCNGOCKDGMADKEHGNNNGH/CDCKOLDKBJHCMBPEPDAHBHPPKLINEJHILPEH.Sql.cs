using System;
using System.Globalization;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Constant expression: a literal read by the parser (string, integer, number, binary, NULL)
	/// or a value folded at prepare time. Its value column is fixed, so it never reports a
	/// change after the first execution. Also holds the static helpers that prepare operands:
	/// the typed conversion of an argument and the preparation of binary operator operands.
	/// </summary>
	internal class CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>Signature kind of a constant node.</summary>
		public const SignatureType Immutable = SignatureType.Constant;

		private int width;

		private CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, VistaDBType type, object value)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			Init(type, value);
		}

		private CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, VistaDBType type, object value)
			: base(parent, null, 0, 0)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			Init(type, value);
		}

		private void Init(VistaDBType type, object value)
		{
			DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = Immutable;
			resultDataType = type;
			// NULL keeps the Unknown type, so an operator takes the other operand's type; its
			// value is held in a text column.
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(type == VistaDBType.Unknown ? VistaDBType.NChar : type);
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = value;
			string text = value as string;
			byte[] bytes = value as byte[];
			width = text != null ? text.Length : (bytes != null ? bytes.Length : 0);
		}

		#region Creators

		/// <summary>
		/// Reads a literal at the parser's current token; null when the token is no literal. The
		/// current token is left on the literal.
		/// </summary>
		public static AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			string text = parser.TokenCurrent.GetValue();
			switch (parser.TokenCurrent.GetTokenType())
			{
				case TokenType.String:
					return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parser, VistaDBType.NChar, text);
				case TokenType.Integer:
					{
						long number;
						if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
						{
							if (number >= int.MinValue && number <= int.MaxValue)
								return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parser, VistaDBType.Int, (int)number);
							return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parser, VistaDBType.BigInt, number);
						}
						// The scanner keeps an exponent (1e5) in an integer token; beyond the
						// BigInt range or with an exponent the number is read as below.
						goto case TokenType.Float;
					}
				case TokenType.Float:
					// A number with an exponent is Float; a plain decimal point keeps Decimal.
					if (text.IndexOf('e') >= 0 || text.IndexOf('E') >= 0)
						return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parser, VistaDBType.Float, double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture));
					return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parser, VistaDBType.Decimal, decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture));
				case TokenType.Binary:
					return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parser, VistaDBType.VarBinary, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.FPAIGOCKPLBAKCPAKFFJFAOMHMJPCGLPKFKM(text));
				case TokenType.Unknown:
					if (parser.CheckTokenCurrent("NULL"))
						return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parser, VistaDBType.Unknown, null);
					return null;
				default:
					return null;
			}
		}

		/// <summary>Constant holding a copy of the value, of the value's type.</summary>
		public static AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(VistaDB.Engine.Internal.IVistaDBColumnEx value, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent)
		{
			return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parent, value.Type, value.Value);
		}

		/// <summary>Constant holding the value converted to the type.</summary>
		public static AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(VistaDB.Engine.Internal.IVistaDBColumnEx value, VistaDBType type, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent)
		{
			CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH constant = new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(parent, type, null);
			constant.ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(value, constant.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD);
			return constant;
		}

		#endregion

		#region Operand helpers

		/// <summary>
		/// The expression converted to the type: a constant is folded into a constant of the
		/// type, anything else is wrapped in a conversion node.
		/// </summary>
		public static AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM AJLNDEDOMDMGDGBCBGGLJBPGOLDGJBFOPOIF(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression, VistaDBType type)
		{
			if (expression.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() == type)
				return expression;
			if (expression.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == Immutable)
			{
				if (expression.AlwaysNull)
					return new CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH(expression.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG(), type, null);
				return LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(expression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), type, expression.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG());
			}
			return new ConversionExpression(expression, type);
		}

		/// <summary>
		/// Prepares the two operands of a binary operator and settles the operation type: the
		/// numeric result type of the two (with strings allowed, the higher-ranked type when
		/// neither is numeric). A date and a number give a date operation (isDate) of the date
		/// type with the number taken as Float days. Incompatible types raise error 558. The value
		/// columns the operands are converted into are returned; the signature is Constant when
		/// both operands are. In a comparison a date and a character type are compared in the
		/// date type, the string converted to it.
		/// </summary>
		public static SignatureType EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM left, ref AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM right, out VistaDBType type, out VistaDB.Engine.Internal.IVistaDBColumnEx leftValue, out VistaDB.Engine.Internal.IVistaDBColumnEx rightValue, out bool isDate, bool allowStrings, string text, int line, int column, bool compare = false)
		{
			SignatureType leftSignature = left.Prepare();
			SignatureType rightSignature = right.Prepare();
			VistaDBType leftType = left.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			VistaDBType rightType = right.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			if (leftType == VistaDBType.Unknown)
				leftType = rightType;
			if (rightType == VistaDBType.Unknown)
				rightType = leftType;
			if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(leftType, rightType))
				throw new VistaDBSQLException(558, text, line, column);
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent = left.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG();
			isDate = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.AALDNOGOKOANCCKKLBICPCEKIKGNCHEHEKBM(leftType) &&
				HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(rightType);
			if (isDate)
			{
				type = leftType;
				leftValue = parent.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(leftType);
				rightValue = parent.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(VistaDBType.Float);
			}
			else
			{
				bool leftNumeric = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(leftType);
				bool rightNumeric = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(rightType);
				if (allowStrings && !leftNumeric && !rightNumeric)
					type = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.AJONBAECGKEJFGJHGFJIBNHELDKEIDBBFMJF(leftType, rightType);
				else
					type = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.HJPMJCNIMMEIMDENGFPKHHDHJOPFINNHJIKO(leftType, rightType);
				if (compare && HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.AALDNOGOKOANCCKKLBICPCEKIKGNCHEHEKBM(leftType) && HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO(rightType))
					type = leftType;
				if (compare && HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.AALDNOGOKOANCCKKLBICPCEKIKGNCHEHEKBM(rightType) && HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO(leftType))
					type = rightType;
				leftValue = parent.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(type);
				rightValue = parent.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(type);
			}
			return (leftSignature == SignatureType.Constant && rightSignature == SignatureType.Constant) ? SignatureType.Constant : SignatureType.Expression;
		}

		#endregion

		#region Overrides

		public override SignatureType OnPrepare()
		{
			return Immutable;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		protected override bool InternalGetIsChanged()
		{
			return false;
		}

		public override bool AlwaysNull
		{
			get { return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.IsNull; }
		}

		public override int GetWidth()
		{
			return width;
		}

		/// <summary>Equal constants have the same type and value.</summary>
		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			if (!base.IsEquals(expr))
				return false;
			CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH constant = (CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH)expr;
			if (AlwaysNull || constant.AlwaysNull)
				return AlwaysNull && constant.AlwaysNull;
			return resultDataType == constant.resultDataType &&
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Compare(constant.CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD) == 0;
		}

		#endregion

		/// <summary>
		/// Converts the value of a non-constant expression to a type at each execution.
		/// </summary>
		private class ConversionExpression : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
		{
			private AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand;

			public ConversionExpression(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand, VistaDBType type)
				: base(operand.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG(), null, operand.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), operand.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD())
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.operand = operand;
				resultDataType = type;
			}

			public override SignatureType OnPrepare()
			{
				return operand.Prepare();
			}

			protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
			{
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(operand.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN());
				return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
			}

			protected override bool InternalGetIsChanged()
			{
				return operand.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
			}

			public override bool AlwaysNull
			{
				get { return operand.AlwaysNull; }
			}

			public override int ColumnCount
			{
				get { return operand.ColumnCount; }
			}

			public override int GetWidth()
			{
				return operand.GetWidth();
			}

			public override bool HasAggregateFunction(out bool useAll)
			{
				return operand.HasAggregateFunction(out useAll);
			}

			public override void GetAggregateFunctions(System.Collections.Generic.List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
			{
				operand.GetAggregateFunctions(container);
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

			protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
			{
				return base.IsEquals(expr) && resultDataType == expr.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() && operand == ((ConversionExpression)expr).operand;
			}

			protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
			{
				ConversionExpression conversion = expr as ConversionExpression;
				if (conversion != null)
					RelinkOperand(operand, conversion.operand, ref position);
			}
		}
	}
}
