/*
 * Three operators for the filter evaluator. One flags its operand's value as edited. The other two
 * cast the database to a checker type, ask it a key-reference question, and write the shared
 * TrueValue or FalseValue into their first operand slot. The key operators pass their operand
 * counts (1 and 3) to the base along with the BgnGroup operation, and each exposes its keyword
 * text as a static string.
 */
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Jet
{
	/// <summary>
	/// Takes a nesting level from the caller and passes it to the base constructor along with the
	/// BgnGroup operation.
	/// </summary>
	internal class BeginGroupOperator :
		AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal BeginGroupOperator(string text, int position, int level) :
			base(text, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.Unknown, level)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(
			JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK operands, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context
			,HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row current,
			ref bool changed, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row previous)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = operands[index];

			// Sets Edited on the value object directly and does not call SetValue, so the operand
			// keeps its value and only gains the flag.
			operand.GetValue().Edited = true;
		}
	}

	internal class ForeignKeyReferencesOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
		/// <summary>
		/// Written as a function of one operand: the keyword, then the operand in brackets.
		/// </summary>
		internal ForeignKeyReferencesOperator(string text, int position) :
			base(text, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.Bit, 1)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// One call, matching the single operand read during evaluation.
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(
			JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK operands, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row current,
			ref bool changed, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row previous)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = operands[index];
			// The cast goes through object, so it compiles for any database type but throws
			// InvalidCastException at run time if the database object is not of the checker type.
			NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI checker =
				(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI)(object)database;

			// The operand value is passed in its string form, and a null Value makes ToString
			// throw NullReferenceException.
			bool referenced = checker.JLMDKPBAJIOLFMJAODHGGDECNGBFDINAKGFC(operand.GetValue().Value.ToString());
			// The operand slot is overwritten with one of the shared true and false values instead
			// of a new BooleanDataType.
			operand.SetValue(referenced ? FilterOperators.TrueOperator.TrueValue :
				FilterOperators.FalseOperator.FalseValue);
		}

		internal static readonly string ForeignKeyReferencesText;
        static ForeignKeyReferencesOperator()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            ForeignKeyReferencesText = "FOREIGN KEY REFERENCES ";
        }
    }

    internal class PrimaryKeyReferencedOperator : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
		/// <summary>
		/// Written as a function of three operands: the keyword, then the operands in brackets.
		/// </summary>
		internal PrimaryKeyReferencedOperator(string text, int position) :
			base(text, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.Bit, 3)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// Three calls, one for each operand read at index, index + 1 and index + 2.
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
			EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(
			JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK operands, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database,
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row current,
			ref bool changed, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row previous)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA firstOperand = operands[index];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA secondOperand = operands[index + 1];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA integrityOperand = operands[index + 2];
			NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI checker =
				(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI)(object)database;

			// The first two values are passed as strings. The third is unboxed as short before
			// being converted to VistaDBReferentialIntegrity, so it must be a boxed short exactly;
			// a boxed int, for example, throws InvalidCastException.
			bool referenced = checker.PNOJBHPPDPEAKCBJCIGEGKFKGAIKJPONGPNM(firstOperand.GetValue().Value.ToString(), secondOperand.GetValue().Value.ToString(), (VistaDB.DDA.VistaDBReferentialIntegrity)(short)integrityOperand.GetValue().Value);
			// Only the first slot receives the result; the second and third slots are not written.
			firstOperand.SetValue(referenced ? FilterOperators.TrueOperator.TrueValue :
				FilterOperators.FalseOperator.FalseValue);
		}

        internal static readonly string PrimaryKeyReferencedText;
        static PrimaryKeyReferencedOperator()
        {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.
                LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            PrimaryKeyReferencedText = "PRIMARY KEY REFERENCED ";
        }
    }    
}
