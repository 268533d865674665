using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using System;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH {
	/// <summary>
	/// Subtraction operator
	/// </summary>
	internal class SubtractionOperator : JACBFBEJBABEMHFCEFOHLCNGNKCKGPFMMJBB {
		/// <summary>
		/// Used internally to store the subtraction operator type.
		/// </summary>
		private bool isDateSubtraction;

		/// <summary>
		/// Create a new instance of the class
		/// </summary>
		/// <param name="parameter1">Parameters 1</param>
		/// <param name="parameter2">Parameters 2</param>
		public SubtractionOperator(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter1, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parameter2)
			: base(parameter1, parameter2, 1) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// The flag starts false and only OnPrepare sets it, so before preparation every call
			// takes the plain numeric path.
			isDateSubtraction = false;
		}

		/// <summary>
		/// OnExecute overrides method
		/// </summary>
		/// <returns>A method containing the resultset</returns>
		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute() {
			if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP()) {
				var p = NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				var v = MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();

				if (p.IsNull || v.IsNull) {
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = null;
					return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
				}

				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(p, HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN);
				ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(v, ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF);

				// Which path runs is decided at prepare time, not per row.
				if (isDateSubtraction)
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = SubtractDays();
				else
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = ((Column)(object)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN - (Column)(object)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF).Value;
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		/// <summary>
		/// Use variant type == data time
		/// </summary>
		/// <returns>Returns a method containing the resultset</returns>
		private object SubtractDays() {
			// Unboxing needs an exact boxed DateTime and Double, and any other boxed type throws
			// InvalidCastException. A right-hand 2.5 moves the date back two days and twelve
			// hours. AddDays throws ArgumentOutOfRangeException if the result leaves the DateTime
			// range.
			return ((DateTime)HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN.Value).AddDays(-((Double)ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF.Value));
		}

		/// <summary>
		/// Prepare the method for executing
		/// </summary>
		/// <returns>Returns SignatureType</returns>
		public override VistaDB.Engine.SQL.SignatureType OnPrepare() {
			// This call may replace both operand references and fills the two fields
			// InternalExecute converts into, plus the date flag. The operator text is passed
			// upper-cased.
			VistaDB.Engine.SQL.SignatureType result = CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.EGMEEINEEJNIDFBOFCEBGMPDNIAIAFODMCBD(ref NICKPBBJCPEOPGADJCALCMEGBOJPNIOMCEJC, ref MBOBPOLNONBCCEAFHBOKHHHBEIELDDKIPAAN, out resultDataType, out HODFGAEBLCPBGADECHJODKGJNKPBEHPHNGJN, out ILHAEAKKDOHFKBBHIHNOMFNOJGCFGEMOMIOF, out isDateSubtraction, false, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			
			return result;
		}
	}
}
