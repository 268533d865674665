/*
 * Fills the two lookup tables the parser uses to build expression nodes: built-in function names,
 * and operator texts, each mapped to a factory that makes a new node for a given parser. Prefix
 * operator forms are stored under their text plus the "_U" suffix, so one symbol can have both an
 * infix and a prefix entry. Function and operator classes that have no factory of their own are
 * wrapped in two small delegate-based factories. The function table is built once, when
 * SqlParser's static field is initialized, and is shared by every parser.
 */
using System;
using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class SqlParser
	{
		/// <summary>
		/// The built-in functions: each name is stored with the factory that builds its node.
		/// </summary>
		internal partial class FunctionCollection
		{
			/// <summary>
			/// Runs once, from the static initializer of SqlParser's function table, so every
			/// parser instance sees the same entries.
			/// </summary>
			internal FunctionCollection()
			{
				// CHAR is also a type word in the separate type table; this entry only covers its
				// use as a function call.
				Add("CHAR", new GGMDLCHONLBJCIIFLKEMIOKKNEPCOEBNGMAA());
				Add("CHARINDEX", new DJOGDKIICENPCFJKBEPGIEOKJCBHHBOLAFJB());
				// The names of the @@ functions include the "@@" prefix.
				Add("@@IDENTITY", new PCPNCDMHNHFEECJAKFMECIADBCEOEDELACFI());
				Add("@@VERSION", new JNOJEKEKCGJAHAOMNDPIBJHGCCMEADPBDEIO());
				Add("@@ERROR", new LJAANPACBGKDFIOOBECJICHHBOJLBJAIANHB());
				Add("@@DBTS", new LPOCJBBBOEPCKOFIJMFPDEGBBILPJCKDOAOP());
				Add("@@TRANCOUNT", new EEJKHCFICOHFAEPHJBMEFKDDIADNGDDNJGMM());
				Add("@@VERSIONGUID", new DCOFFDECGOEOIHAGCHEFJNHPMIBMLDBPHHNB());
				Add("LEFT", new MGOAOAJCKDPLLPOFPOLJJDABCGIJHLHHPFCC());
				Add("LEN", new ADBOLAJOGAMJKGFIFNGFKAAJCLKFNOCGJAHN());
				Add("LTRIM", new PEEFAPFDKANLOMEDDMPFFKJGCFCBBBOGABEO());
				Add("REPLACE", new PIALELMKFCOICGHKOJGGIILLMJINJCKAALMJ());
				Add("REPLICATE", new OGLBLGCPGMHGAPCMFJJGLFPOMGFLMCCFANFH());
				Add("REVERSE", new FICDAGFJLDJHNKAPJFIMHDKJHDINJGKLOHNK());
				Add("RIGHT", new MMJEEBNLBMKFBICKJMOFKCGDJDJPIKAEBGOD());
				Add("RTRIM", new LLFIFFBJINLJBCABJJDBLEOHPAEJAEAPFHPG());
				Add("SPACE", new LLONCNLNOFGNOEKPLHEDKJELDGOFLJHGEOFP());
				Add("STR", new LJJJCBIIOFMHLPPIOMJIBLBCKHBFNMBGJJMP());
				Add("DATENAME", new EPNNOIFBHEKMOCMKENCMDNOPGPOMPNPAEJJC());
				Add("DATEPART", new KGKGIMIEDDAAJIPOJICOBFDNLELBDGAOOCLD());
				Add("DAY", new JDDPBDBDBMNHCAMIMFAPBBOHOKCHNDLDKKOP());
				Add("GETDATE", new HMDDMOOJAEECKBJOGNLEJODGDLOAAEFGJEMI());
				Add("GETUTCDATE", new JACBLHPMCKKMAPAPDGINMEOJFHBJFKMKBMOF());
				Add("MONTH", new PPJJENLKIBKHDHOELHJKHKFBBGIPPHMBOGDG());
				Add("YEAR", new FGADKILOBHCBOOBNMKKDOOKLCDJFDOAILLBN());
				Add("STUFF", new PMMCHHBGOLDFDJFIKCELIDNCJGJAOAFFOFLK());
				// The entries below use the delegate wrapper, because their node classes have no
				// factory of their own.
				Add("SUBSTRING", new LEEPAIGAPNPHPNAPLHOBNLBHMNPMGHABHMLJ());

				// Functions whose classes have no factory of their own in the compiled files.
				Add("CAST", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new CastFunction(parser); }));
				Add("ISNULL", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new IsNullFunction(parser); }));
				Add("MAX", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new MaxAggregateFunction(parser); }));
				Add("MIN", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new MinAggregateFunction(parser); }));
				Add("STDEV", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new StDevAggregateFunction(parser); }));
				Add("COUNT", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new CountAggregateFunction(parser); }));
				Add("SUM", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new SumAggregateFunction(parser); }));
				Add("AVG", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new AvgAggregateFunction(parser); }));
				Add("DATEADD", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new DateAddFunction(parser); }));
				Add("DATEDIFF", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new DateDiffFunction(parser); }));
				Add("ISNUMERIC", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new EvaluatorFunctions.IsNumericFunction(parser); }));
				Add("NULLIF", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new EvaluatorFunctions.NullIfFunction(parser); }));
				// INT also names a data type, but type words live in a different dictionary, so
				// the two uses do not collide.
				Add("INT", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Int(parser); }));
				Add("LN", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Ln(parser); }));
				Add("LOG", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Log(parser); }));
				Add("PI", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.PI(parser); }));
				Add("POWER", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Power(parser); }));
				Add("RADIANS", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Radians(parser); }));
				Add("SIGN", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Sign(parser); }));
				// Greatest/least of a list of values (the class names itself MAXOF in its error).
				Add("MAXOF", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Max(parser); }));
				// MINOF is the counterpart of MAXOF: it gives the least of a list of values.
				Add("MINOF", new BuiltInFunctionFactory(delegate(SqlParser parser) { return new VistaDB.Provider.Min(parser); }));
			}
		}

		/// <summary>
		/// Factory of a built-in function whose class has no factory of its own.
		/// </summary>
		private sealed class BuiltInFunctionFactory : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
		{
			/// <summary>
			/// Builds one new node from the parser each time the factory is asked.
			/// </summary>
			private readonly Func<SqlParser, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> create;

			internal BuiltInFunctionFactory(Func<SqlParser, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> create)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.create = create;
			}

			/// <summary>
			/// Every call returns a fresh node, so one factory serves all uses of the function in a
			/// statement.
			/// </summary>
			public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(SqlParser e)
			{
				return create(e);
			}
		}

		/// <summary>
		/// Factory of a prefix operator at priority 0 (the priority-0 factory base has no
		/// subclass of its own in the compiled files).
		/// </summary>
		private sealed class PrefixOperatorFactory : DGNHKNLJGGFIEPMCNIJDAMPNLNFBHBLMGFGK
		{
			/// <summary>
			/// Same delegate pattern as BuiltInFunctionFactory, but it fits the operator factory
			/// base, whose build method also receives a left operand.
			/// </summary>
			private readonly Func<SqlParser, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> create;

			internal PrefixOperatorFactory(Func<SqlParser, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> create)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.create = create;
			}

			/// <summary>
			/// Only the parser reaches the new node; the operand given as source is not passed on.
			/// </summary>
			public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM source, SqlParser e)
			{
				return create(e);
			}
		}

		internal partial class ProcedureDictionary
		{
			/// <summary>
			/// The operators: each operator text (prefix forms with the "_U" suffix) is stored with
			/// the factory that builds its node.
			/// </summary>
			private void AddOperators()
			{
				// The sign and bit-inverse prefixes bind tightest (priority 0), so the right side of
				// "*" or "-" (parsed at priority 0 or 1) can start with one: 5 * -7, 5 - -7.
				Add("~" + HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD, new PrefixOperatorFactory(delegate(SqlParser parser) { return new IEHAKAHKIMPBGPCCBPMEBHPNFMINOKINGHHK(parser); }));
				// The "_U" key means EXISTS is looked up only where it starts an expression.
				Add("EXISTS" + HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD, new PriorityOneOperatorFactory2());
				// There is no "*_U" entry, so "*" has only an infix form in this table.
				Add("*", new PriorityOneOperatorFactory3());
				Add("/", new PriorityOneOperatorFactory4());
				Add("%", new PriorityOneOperatorFactory5());
				// "+" and "+_U" are separate keys. The suffix is added only when the operator
				// starts an expression, so in 5 - -7 the first "-" finds the infix factory and the
				// second finds UnaryMinusOperator.
				Add("+" + HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD, new PrefixOperatorFactory(delegate(SqlParser parser) { return new UnaryPlusOperator(parser); }));
				Add("-" + HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD, new PrefixOperatorFactory(delegate(SqlParser parser) { return new UnaryMinusOperator(parser); }));
				Add("+", new PriorityTwoOperatorFactory3());
				Add("-", new PriorityTwoOperatorFactory4());
				Add("&", new PriorityTwoOperatorFactory5());
				Add("|", new PriorityTwoOperatorFactory6());
				Add("^", new PriorityTwoOperatorFactory7());
				Add("=", new PriorityThreeOperatorFactory1());
				// One factory instance is stored under both spellings, so <> and != build the same
				// kind of node.
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ notEqual = new PriorityThreeOperatorFactory2();
				Add("<>", notEqual);
				Add("!=", notEqual);
				Add("<", new PriorityThreeOperatorFactory3());
				Add("<=", new PriorityThreeOperatorFactory4());
				Add(">", new PriorityThreeOperatorFactory5());
				Add(">=", new PriorityThreeOperatorFactory6());
				// IN, LIKE, BETWEEN and IS sit at the same priority as the comparison signs.
				Add("IN", new PriorityThreeOperatorFactory7());
				Add("LIKE", new PriorityThreeOperatorFactory8());
				Add("BETWEEN", new PriorityThreeOperatorFactory9());
				Add("IS", new PriorityThreeOperatorFactory10());
				// NOT after an operand: NOT IN, NOT LIKE, NOT BETWEEN.
				Add("NOT", new InLikeBetweenOperatorFactory());
				// NOT at the start of an expression is the logical prefix. It is distinct from the
				// NOT entry above, which follows an operand.
				Add("NOT" + HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD, new PriorityFourOperatorFactory());
				// AND and OR get their own factories, separate from the comparison operators.
				Add("AND", new PriorityFiveOperatorFactory());
				Add("OR", new PrioritySixOperatorFactory());
			}
		}
	}
}
