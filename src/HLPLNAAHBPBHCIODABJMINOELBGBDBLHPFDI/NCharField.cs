/*
 * Defines a character field that inherits VarCharField but tags itself as NChar. Unlike CharField,
 * its clone override ignores the flag and returns a plain copy.
 */
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class NCharField : VarCharField
	{
		/// <summary>
		/// Takes codePage as its last argument and forwards it in the third position, which is
		/// where VarCharField expects it.
		/// </summary>
		internal NCharField(string value, int maxLength, System.Globalization.CultureInfo culture, bool caseInsensitive, int codePage)
            : base(value, maxLength, codePage, culture, caseInsensitive)
        {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            EDCHKNEPPPNHIFKDFABGEPHIKPFEKIHIEOBD(VistaDB.VistaDBType.NChar);
		}

		internal NCharField(NCharField e)
            : base(e)
        {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

    	protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool e)
        {
            return new NCharField(this);
        }
	}
}
