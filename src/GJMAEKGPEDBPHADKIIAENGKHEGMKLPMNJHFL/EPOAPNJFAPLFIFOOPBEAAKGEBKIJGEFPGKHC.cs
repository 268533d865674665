/*
 * Builds the whole table in its constructor in a fixed order. First come the markers and comments,
 * one variable entry per data type, the constant entry and the two unary signs. Then come the
 * keyword range and the symbol range, whose start indexes the parser reads back. Register stamps
 * each entry with its position and returns it. The function entries are built before their bracket
 * pair exists and are tied to the closing bracket only at the end of the constructor.
 */
using System;
using System.Collections.Generic;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL
{
	/// <summary>
	/// The syntax table of the row-expression language. Each entry's id is its index, except the
	/// run of variable entries, one a data type, which share the id of the first. Keywords are
	/// matched in order from the pattern start; symbols from the operand start, the longest
	/// first. The entries before the pattern start are reached only through their index.
	/// </summary>
	internal class EPOAPNJFAPLFIFOOPBEAAKGEBKIJGEFPGKHC : List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>
	{
		/// <summary>
		/// Indexes of the no-mark entry, the first variable entry, the constant entry and the left
		/// bracket, each set as the constructor registers it.
		/// </summary>
		internal readonly int MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ;
		internal readonly int DEAGLMDHLJPKDLHHLAAEIIHPAMLNPJPDKGNF;
		internal readonly int JCFJKMJIAGCOJLFBMFEKKFCCPBDCICGLCMMB;
		internal readonly int EGBMJMJHMIMEFPKOILCCLHDOMDKEJDOKLAPA;
		internal readonly int LineCommentIndex;
		internal readonly int BlockCommentIndex;

		// The language has no iteration and no case-sensitive operator: no entry has these ids.
		internal readonly int IterationStart = -1;
		internal readonly int IterationGroup = -1;
		internal readonly int IterationBody = -1;
		internal readonly int IterationEnd = -1;
		internal readonly int CaseSensitiveIndex = -1;

		/// <summary>
		/// Both are fixed once the constructor ends; the keyword range runs from patternStart up to
		/// operandStart, and the symbol range from there to the end of the list.
		/// </summary>
		private readonly int patternStart;
		private readonly int operandStart;

		internal EPOAPNJFAPLFIFOOPBEAAKGEBKIJGEFPGKHC()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// Count before Register is the index the entry is about to take, so passing Count as
			// the id makes id and index agree.
			MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ = Register(new NoMarkSignature(Count));
			LineCommentIndex = Register(new EndBlockSignature("--", "\n", Count));
			BlockCommentIndex = Register(new BeginBlockSignature("/*", "*/", Count));
			// Each variable entry gets this first index as its id, one entry per VistaDBType value
			// in the order Enum.GetValues returns them.
			DEAGLMDHLJPKDLHHLAAEIIHPAMLNPJPDKGNF = Count;
			foreach (VistaDBType type in Enum.GetValues(typeof(VistaDBType)))
			{
				Register(new ColumnFunction(DEAGLMDHLJPKDLHHLAAEIIHPAMLNPJPDKGNF, type));
			}
			// With null text, Compare returns 0 for this entry, so no text ever matches it; the
			// parser reaches it by its index.
			JCFJKMJIAGCOJLFBMFEKKFCCPBDCICGLCMMB = Register(new NKIHAICGPDPKPCNIJNDJFMMKMCFCBHABIGHE(null, Count));
			// The unary signs sit before the pattern start, so only the index handed to the binary
			// + and - below leads to them.
			int unaryPlus = Register(new UnaryPlusOperator("+", Count));
			int unaryMinus = Register(new UnaryMinusOperator("-", Count));

			patternStart = Count;
			Register(new FilterOperators.AndOperator("AND", Count));
			Register(new FilterOperators.OrOperator("OR", Count));
			Register(new FilterOperators.XorOperator("XOR", Count));
			Register(new VistaDB.Jet.NotOperator("NOT", Count));
			Register(new VistaDB.Jet.IsNullOperator("IS", Count));
			Register(new FilterOperators.TrueOperator("TRUE", Count));
			Register(new FilterOperators.FalseOperator("FALSE", Count));
			Register(new FilterOperators.NullOperator("NULL", Count));
			// Function ids are Count plus an offset because nothing is registered until the loop
			// below; the loop adds them in list order, so each lands at the index its id names,
			// and inserting one means shifting every offset after it.
			List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> functions = new List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>();
			// The last argument is the operand count: 0 for the first four entries, 1 for the TO
			// entries.
			functions.Add(new GetDateFunction("GETDATE", Count, 0));
			functions.Add(new GetUtcDateFunction("GETUTCDATE", Count + 1, 0));
			functions.Add(new TodayFunction("TODAY", Count + 2, 0));
			functions.Add(new NewIdFunction("NEWID", Count + 3, 0));
			functions.Add(new ToRealFunction("TOREAL", Count + 4, 1));
			functions.Add(new ToFloatFunction("TOFLOAT", Count + 5, 1));
			functions.Add(new ToDecimalFunction("TODECIMAL", Count + 6, 1));
			functions.Add(new ToMoneyFunction("TOMONEY", Count + 7, 1));
			functions.Add(new FilterOperators.ToBigIntOperator("TOBIGINT", Count + 8, 1));
			functions.Add(new FilterOperators.ToNCharOperator("TONCHAR", Count + 9, 1));
			functions.Add(new FilterOperators.ToSmallMoneyOperator("TOSMALLMONEY", Count + 10, 1));
			functions.Add(new VistaDB.Jet.ForeignKeyReferencesOperator(VistaDB.Jet.ForeignKeyReferencesOperator.ForeignKeyReferencesText, Count + 11));
			functions.Add(new VistaDB.Jet.PrimaryKeyReferencedOperator(VistaDB.Jet.PrimaryKeyReferencedOperator.PrimaryKeyReferencedText, Count + 12));
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM function in functions)
			{
				Register(function);
			}

			operandStart = Count;
			// The right bracket is registered straight after the left, so close is open + 1 and
			// each bracket can name the other before both exist.
			int open = Count;
			int close = open + 1;
			EGBMJMJHMIMEFPKOILCCLHDOMDKEJDOKLAPA = Register(new LeftBracketSignature("(", open, close));
			Register(new RightBracketSignature(")", close, open));
			// The comma names the left bracket as its group, so its separators are counted inside
			// that bracket pair.
			Register(new DelimiterSignature(",", Count, open));
			// The binary + and - carry the index of their unary form, which the parser takes where
			// an entry allows a unary operator.
			Register(new AdditionOperator("+", Count, unaryPlus));
			Register(new SubtractionOperator("-", Count, unaryMinus));
			Register(new MultiplicationOperator("*", Count));
			Register(new DivisionOperator("/", Count));
			Register(new VistaDB.Jet.EqualOperator("=", Count));
			Register(new VistaDB.Jet.LessOperator("<", Count));
			Register(new VistaDB.Jet.GreaterOperator(">", Count));
			// Symbols are matched longest first, so <= is read as one operator rather than <
			// followed by =.
			Register(new VistaDB.Jet.LessEqualOperator("<=", Count));
			Register(new VistaDB.Jet.GreaterEqualOperator(">=", Count));
			foreach (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM function in functions)
			{
				// Functions take their operands in brackets, so each one's group end becomes the
				// right bracket's index, known only now.
				function.SetGroupEnd(close);
			}
		}

		private int Register(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature)
		{
			// The entry is stamped with its position before it is added, so the stored index
			// matches the returned value.
			signature.AMPBHMJBFODKOOIOCPAGGEFPPMDHBELLFPNC(Count);
			Add(signature);
			return Count - 1;
		}

		internal int GetPatternStart()
		{
			return patternStart;
		}

		internal int GetOperandStart()
		{
			return operandStart;
		}

		internal int GetCaseInsensitiveOffset()
		{
			return 0;
		}
	}
}
