using System;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// COUNT(*) counts the rows of the group; COUNT(expression) the rows whose value is not
	/// null. An empty group counts 0.
	/// </summary>
	class CountAggregateFunction : HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP
	{
		public CountAggregateFunction(
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) : base( e, true )
		{
			resultDataType = VistaDBType.Int;
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();
			resultDataType = VistaDBType.Int;
			return result;
		}

		/// <summary>With "*" (no argument) every row counts, the value given being null.</summary>
		private int Counts( object context )
		{
			return (object)OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF == null || context != null ? 1 : 0;
		}

		protected override void HHMEHCNKDEEKOCHBNEMLFMLLAPFLLFPJOCON( ref object context )
		{
			context = GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
		}

		protected override void JJLBCAAGFEOOHCLHJNONNLIDJCILIFMEBHNJ( object context )
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = context;
		}

		protected override object LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB()
		{
			return 0;
		}

		protected override object OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA( object context )
		{
			return Counts( context );
		}

		protected override object JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ( object context )
		{
			return ( GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH == null ? 0 : (int)GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH ) + Counts( context );
		}

		protected override object FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP()
		{
			return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
		}
	}


	/// <summary>
	/// SUM of the non-null values of a numeric argument, in the argument's type; null when the
	/// group has no non-null value.
	/// </summary>
	class SumAggregateFunction : HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP
	{
		VistaDB.Engine.Internal.IVistaDBColumnEx currentValue;

		public SumAggregateFunction(
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) : base( e, false )
		{
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();
			resultDataType = OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			// Only numbers can be added up; any other argument type is error 550, as for STDEV.
			if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM( resultDataType ))
				throw new VistaDBSQLException( 550, "SUM", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP );
			currentValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );
			return result;
		}

		protected override void HHMEHCNKDEEKOCHBNEMLFMLLAPFLLFPJOCON( ref object context )
		{
			context = GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
		}

		protected override void JJLBCAAGFEOOHCLHJNONNLIDJCILIFMEBHNJ( object context )
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = context;
		}

		protected override object LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB()
		{
			return null;
		}

		protected override object OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA( object context )
		{
			return context;
		}

		protected override object JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ( object context )
		{
			// Null rows are skipped; the first non-null value starts the sum.
			if (context == null)
				return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
			if (GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH == null)
				return context;
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
			currentValue.Value = context;
			return ((Column)(object)CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD + (Column)(object)currentValue).Value;
		}

		protected override object FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP()
		{
			return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
		}
	}


	/// <summary>
	/// AVG of the non-null values of a numeric argument: their sum divided by their count, in
	/// the argument's type; null when the group has no non-null value.
	/// </summary>
	class AvgAggregateFunction : HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP
	{
		private class AvgContext
		{
			public object Sum;
			public long Count;
		}

		VistaDB.Engine.Internal.IVistaDBColumnEx sumValue;
		VistaDB.Engine.Internal.IVistaDBColumnEx currentValue;
		VistaDB.Engine.Internal.IVistaDBColumnEx countValue;

		object sum;
		long count;

		public AvgAggregateFunction(
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) : base( e, false )
		{
			sum = null;
			count = 0;
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();
			resultDataType = OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM( resultDataType ))
				throw new VistaDBSQLException( 550, "AVG", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP );
			sumValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );
			currentValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );
			countValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( VistaDBType.BigInt );
			return result;
		}

		protected override void HHMEHCNKDEEKOCHBNEMLFMLLAPFLLFPJOCON( ref object context )
		{
			AvgContext contextRef = context as AvgContext;
			if (contextRef == null)
			{
				contextRef = new AvgContext();
				context = contextRef;
			}
			contextRef.Sum = sum;
			contextRef.Count = count;
		}

		protected override void JJLBCAAGFEOOHCLHJNONNLIDJCILIFMEBHNJ( object context )
		{
			AvgContext contextRef = ( AvgContext )context;
			sum = contextRef.Sum;
			count = contextRef.Count;
		}

		protected override object LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB()
		{
			return null;
		}

		protected override object OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA( object context )
		{
			// The first row of a group resets the totals; a null value is not counted.
			sum = context;
			count = context == null ? 0 : 1;
			return null;
		}

		protected override object JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ( object context )
		{
			if (context == null)
				return null;
			count++;
			if (sum == null)
			{
				sum = context;
				return null;
			}
			sumValue.Value = sum;
			currentValue.Value = context;
			sum = ((Column)(object)sumValue + (Column)(object)currentValue).Value;
			return null;
		}

		protected override object FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP()
		{
			if (count == 0)
				return null;
			// The count is brought to the argument's type, so the division is done in that type
			// (an integer argument gives an integer average).
			sumValue.Value = sum;
			countValue.Value = count;
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK( countValue, currentValue );
			return ((Column)(object)sumValue / (Column)(object)currentValue).Value;
		}
	}


	/// <summary>
	/// DATEADD( part, number, date ): the date moved by number units of the part.
	/// </summary>
	internal class DateAddFunction : LEKKPPBNCPKJPBJDCIACLLMNPMKJENHNBCAI
	{
		public DateAddFunction( HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) :
			base( e, 2 )
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			argumentTypes[0] = VistaDBType.Int;
			argumentTypes[1] = VistaDBType.DateTime;
			resultDataType = VistaDBType.DateTime;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			int number = (int)argumentValues[0].Value;
			DateTime date = (DateTime)argumentValues[1].Value;
			switch (HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH)
			{
				case DatePart.Year:
					return date.AddYears( number );
				case DatePart.Quarter:
					return date.AddMonths( 3 * number );
				case DatePart.Month:
					return date.AddMonths( number );
				case DatePart.DayOfYear:
				case DatePart.Day:
				case DatePart.WeekDay:
					return date.AddDays( number );
				case DatePart.Week:
					return date.AddDays( 7.0 * number );
				case DatePart.Hour:
					return date.AddHours( number );
				case DatePart.Minute:
					return date.AddMinutes( number );
				case DatePart.Second:
					return date.AddSeconds( number );
				case DatePart.Millisecond:
					return date.AddMilliseconds( number );
			}
			return null;
		}
	}


	/// <summary>
	/// DATEDIFF( part, start, end ): the number of part boundaries crossed from start to end
	/// (negative when end is earlier). Weeks start on Sunday.
	/// </summary>
	internal class DateDiffFunction : LEKKPPBNCPKJPBJDCIACLLMNPMKJENHNBCAI
	{
		public DateDiffFunction( HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) :
			base( e, 2 )
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			argumentTypes[0] = VistaDBType.DateTime;
			argumentTypes[1] = VistaDBType.DateTime;
			resultDataType = VistaDBType.Int;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			DateTime start = (DateTime)argumentValues[0].Value;
			DateTime end = (DateTime)argumentValues[1].Value;
			switch (HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH)
			{
				case DatePart.Year:
					return end.Year - start.Year;
				case DatePart.Quarter:
					return ( end.Year * 4 + ( end.Month - 1 ) / 3 ) - ( start.Year * 4 + ( start.Month - 1 ) / 3 );
				case DatePart.Month:
					return ( end.Year * 12 + end.Month ) - ( start.Year * 12 + start.Month );
				case DatePart.DayOfYear:
				case DatePart.Day:
				case DatePart.WeekDay:
					return Units( start, end, TimeSpan.TicksPerDay, 0 );
				case DatePart.Week:
					// Day 0 of the tick count is a Monday; moving it one day on makes every week
					// begin on a Sunday.
					return Units( start, end, 7 * TimeSpan.TicksPerDay, TimeSpan.TicksPerDay );
				case DatePart.Hour:
					return Units( start, end, TimeSpan.TicksPerHour, 0 );
				case DatePart.Minute:
					return Units( start, end, TimeSpan.TicksPerMinute, 0 );
				case DatePart.Second:
					return Units( start, end, TimeSpan.TicksPerSecond, 0 );
				case DatePart.Millisecond:
					return Units( start, end, TimeSpan.TicksPerMillisecond, 0 );
			}
			return null;
		}

		/// <summary>Whole units between the unit starts of the two dates.</summary>
		private static int Units( DateTime start, DateTime end, long unitTicks, long offsetTicks )
		{
			return (int)( ( end.Ticks + offsetTicks ) / unitTicks - ( start.Ticks + offsetTicks ) / unitTicks );
		}
	}
}
