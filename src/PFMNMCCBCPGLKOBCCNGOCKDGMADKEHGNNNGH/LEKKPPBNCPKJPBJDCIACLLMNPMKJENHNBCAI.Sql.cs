using System;
using System.Globalization;
using VistaDB;
using VistaDB.Diagnostic;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Base of the functions whose first argument is a date part word, as in
	/// "NAME( part, date )": the part is read as a word (full name or abbreviation) into
	/// HHGANKEH..., the remaining arguments are ordinary expressions.
	/// </summary>
	internal abstract class LEKKPPBNCPKJPBJDCIACLLMNPMKJENHNBCAI : GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		/// <summary>Date part the function works on.</summary>
		protected DatePart HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH;

		protected LEKKPPBNCPKJPBJDCIACLLMNPMKJENHNBCAI(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int argumentCount)
			: base(parser, argumentCount, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Parses "( part, arg, ... )" from the function name; leaves the current token on ")".
		/// </summary>
		protected override void FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			parser.MoveNextToken(true);
			if (!parser.CheckTokenCurrent("("))
				throw new VistaDBSQLException(500, "\"(\"", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			parser.MoveNextToken(true);
			HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH = ParseDatePart(parser.TokenCurrent.GetValue());
			parser.MoveNextToken(true);
			while (parser.CheckTokenCurrent(","))
				argumentList.Add(parser.ScanValueTokenEx(true, true, 6));
			parser.ErrorExpected(")", new string[0]);
		}

		private DatePart ParseDatePart(string word)
		{
			switch (word.ToUpper(CultureInfo.InvariantCulture))
			{
				case "YEAR":
				case "YY":
				case "YYYY":
					return DatePart.Year;
				case "QUARTER":
				case "QQ":
				case "Q":
					return DatePart.Quarter;
				case "MONTH":
				case "MM":
				case "M":
					return DatePart.Month;
				case "DAYOFYEAR":
				case "DY":
				case "Y":
					return DatePart.DayOfYear;
				case "DAY":
				case "DD":
				case "D":
					return DatePart.Day;
				case "WEEK":
				case "WK":
				case "WW":
					return DatePart.Week;
				case "WEEKDAY":
				case "DW":
					return DatePart.WeekDay;
				case "HOUR":
				case "HH":
					return DatePart.Hour;
				case "MINUTE":
				case "MI":
				case "N":
					return DatePart.Minute;
				case "SECOND":
				case "SS":
				case "S":
					return DatePart.Second;
				case "MILLISECOND":
				case "MS":
					return DatePart.Millisecond;
				default:
					throw new VistaDBSQLException(500, "date part", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
		}

		/// <summary>Same function over the same date part and equal arguments.</summary>
		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			return base.IsEquals(expr) && HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH == ((LEKKPPBNCPKJPBJDCIACLLMNPMKJENHNBCAI)expr).HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH;
		}
	}
}
