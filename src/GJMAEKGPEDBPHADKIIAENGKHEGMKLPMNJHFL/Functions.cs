/*
 * Implements evaluation steps for expression functions: reading a result column, logical AND,
 * assigning a value to a result column, clock and GUID generators, and numeric conversions. Each
 * class passes a name, id, operation kind, priority and output type to the shared base
 * constructor. Each overrides one evaluation method that gets an operand collection c with a
 * position Index, the current result row and an optional MarkReceiver row. Operands are read from
 * c[Index] and, for two-operand steps, c[Index + 1]. The result goes back into c[Index], by
 * SetValue or by changing its value in place, so that entry carries the result onward. AndFunction
 * is the only step that uses MarkReceiver, where it merges column sets instead of evaluating a
 * boolean.
 */
using System;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL {
	/// <summary>
	/// Replaces an operand that holds a position in the result row with a value taken from that
	/// result column.
	/// </summary>
	internal class ColumnFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal ColumnFunction(int id, VistaDBType outputType)
			: base("Column", id, Operations.Nomark, Priorities.Generator, outputType)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			// The row index is saved before SetValue replaces the operand's value, then written
			// onto the new value, so the operand still points at the same result column
			// afterwards.
			int RowId = SColumn.GetValue().RowIndex;
			SColumn.SetValue(ResultColumns[SColumn.GetValue().RowIndex].JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
			SColumn.GetValue().RowIndex = RowId;
		}
	}

	/// <summary>
	/// Two-operand step that either ANDs two booleans or, when a mark receiver is given, gathers
	/// the columns both operands refer to into that receiver.
	/// </summary>
	internal class AndFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>
		/// Scratch list kept on the instance and cleared on each mark pass, so repeated evaluations
		/// reuse one buffer instead of allocating a new one.
		/// </summary>
		private System.Collections.Generic.List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column> markColumns;

		internal AndFunction(string exportName, int inId)
			: base(exportName, inId, Operations.Nomark, Priorities.Endline, VistaDBType.Unknown)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Called twice, matching the two operands the evaluator reads at Index and Index + 1.
            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
			markColumns = new System.Collections.Generic.List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column>(64);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn1 = c[Index];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn2 = c[Index + 1];

            // With no receiver this is plain boolean evaluation, and the second operand is left
            // untouched.
            if (MarkReceiver == null)
            {
                // Direct casts: a value that is not a boxed bool throws InvalidCastException. The
                // AND result overwrites the first operand's value in place.
                bool b1 = (bool)SColumn1.GetValue().Value;
                bool b2 = (bool)SColumn2.GetValue().Value;
                SColumn1.GetValue().Value = b1 && b2;
                return;
            }

			// Each operand may carry a row of columns, or null when it stands for a single value.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row columns = SColumn1.HLLOHIECPBJMLANMONOGLNIGDNFJJALOKPKC();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row columnsMark = SColumn2.HLLOHIECPBJMLANMONOGLNIGDNFJJALOKPKC();

			// The list is filled first, with the first operand's columns followed by the second's.
			// Duplicates are kept. Example: a two-column row plus a single value gives three
			// entries.
			markColumns.Clear();

			// When an operand has no row, its own value is added as one entry, so every operand
			// contributes at least one column.
			if (columns != null)
			{
				foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column in columns) markColumns.Add(column);
			}
			else
			{
				markColumns.Add(SColumn1.GetValue());
			}

			if (columnsMark != null)
			{
				foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column in columnsMark) markColumns.Add(column);
			}
			else
			{
				markColumns.Add(SColumn2.GetValue());
			}

			// The columns were copied into markColumns before any call on MarkReceiver, so the
			// list does not depend on what these calls do to the receiver, even if an operand's
			// row is the receiver itself.
			MarkReceiver.PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD();

			foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column in markColumns)
			{
				MarkReceiver.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
			}
			
			// The filled receiver is handed to the first operand, which is the slot later steps
			// read.
			SColumn1.AOLPNIIFNFINEEFAGKOIJEMBHEOBIHMEDDFE(MarkReceiver);

		}
	}

	/// <summary>
	/// Assigns the second operand's value into the result column named by the first operand, then
	/// yields true.
	/// </summary>
	internal class SetColumnFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal SetColumnFunction(string exportName, int inId, VistaDBType o)
			: base(exportName, inId, Operations.Nomark, Priorities.Setting, VistaDBType.Bit)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			KDOJHLFBHOHEGNDOBFLFOAEFKPGEFOHMELNI = true;
            // The first operand slot takes the type passed in as o; the second is Unknown.
            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(o);
            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn1 = c[Index];
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn2 = c[Index + 1];
			// The target column is looked up by the first operand's row index before SetValue
			// replaces that operand's value.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column Column1 = ResultColumns[SColumn1.GetValue().RowIndex];
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column Column2 = SColumn2.GetValue();
			// The source is converted into the target's type and stored there, so a value that
			// cannot be converted fails here and the operand is never set to true.
			Database.Conversion.Convert(Column2, Column1);
			// The step's own result is the true constant, whatever value was assigned.
			SColumn1.SetValue(FilterOperators.TrueOperator.TrueValue);
        }
    }

	/// <summary>
	/// Takes no input value and writes the current UTC time into its slot.
	/// </summary>
	internal class GetUtcDateFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal GetUtcDateFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.DateTime, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			// The clock is read on every evaluation, so each row gets the time at which it was
			// evaluated.
			SColumn.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG(DateTime.UtcNow));
		}
	}

	/// <summary>
	/// Same as the UTC variant but uses local time.
	/// </summary>
	internal class GetDateFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal GetDateFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.DateTime, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			SColumn.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG(DateTime.Now));
		}
	}

	/// <summary>
	/// Yields the current local date with the time part dropped.
	/// </summary>
	internal class TodayFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal TodayFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.DateTime, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			// Example: evaluated at 14:35 local time, this gives 00:00 on the same day.
			SColumn.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG(DateTime.Now.Date));
		}
	}

	/// <summary>
	/// Produces a new GUID on each evaluation, so each row receives a different value.
	/// </summary>
	internal class NewIdFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal NewIdFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.UniqueIdentifier, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			SColumn.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF(System.Guid.NewGuid()));
		}
	}

	/// <summary>
	/// Converts the operand to a single-precision Real by going through its text form.
	/// </summary>
	internal class ToRealFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal ToRealFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.Real, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			// A null input yields the parameterless FloatDataType without parsing. Otherwise
			// Value.ToString is parsed with the shared number format, so text that is not a number
			// throws FormatException. Example: "3.5" becomes 3.5f.
			SColumn.SetValue(SColumn.GetValue().IsNull ? new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.FloatDataType() : new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.FloatDataType(float.Parse(SColumn.GetValue().Value.ToString(), VistaDB.Engine.Core.DataTypeMap.GetNumberFormat())));
		}
	}

	/// <summary>
	/// Same text-based conversion as ToReal, but to double, with output type Float.
	/// </summary>
	internal class ToFloatFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal ToFloatFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.Float, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			// Null gives the parameterless DoubleDataType. Any other value is parsed from its
			// text, so non-numeric text throws FormatException.
			SColumn.SetValue(SColumn.GetValue().IsNull ? new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DoubleDataType() : new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DoubleDataType(double.Parse(SColumn.GetValue().Value.ToString(), VistaDB.Engine.Core.DataTypeMap.GetNumberFormat())));
		}
	}

	/// <summary>
	/// Converts the operand to Decimal through its text form, keeping null as the parameterless
	/// DecimalColumn.
	/// </summary>
	internal class ToDecimalFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal ToDecimalFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.Decimal, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			// Like the float conversions, this parse takes the shared format provider. Text out of
			// decimal range throws OverflowException.
			SColumn.SetValue(SColumn.GetValue().IsNull ? new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DecimalColumn() : new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DecimalColumn(decimal.Parse(SColumn.GetValue().Value.ToString(), VistaDB.Engine.Core.DataTypeMap.GetNumberFormat())));
		}
	}

	/// <summary>
	/// Converts the operand to Money through its text form, keeping null as the parameterless Money
	/// value.
	/// </summary>
	internal class ToMoneyFunction : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		internal ToMoneyFunction(string exportName, int inId, int arguments)
			: base(exportName, inId, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.Money, arguments)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType.Unknown);
		}

		protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK c, int Index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN Context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ResultColumns, ref bool DoSkipRow, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MarkReceiver)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SColumn = c[Index];
			// Parses to decimal with the shared format provider, like ToDecimal, and wraps the
			// result as Money. Any limits on money's range or scale are left to the Money value's
			// constructor.
			SColumn.SetValue(SColumn.GetValue().IsNull ? new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK() : new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK(decimal.Parse(SColumn.GetValue().Value.ToString(), VistaDB.Engine.Core.DataTypeMap.GetNumberFormat())));
		}
	}
}
