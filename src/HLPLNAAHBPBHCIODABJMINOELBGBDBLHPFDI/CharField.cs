/*
 * Defines a character column value that tags itself as VistaDBType.Char and holds the static code
 * page values that the other string fields read, such as the UnicodeCodePage that NVarCharField
 * passes to its base. Copies are made through the copy constructor, and the clone override can
 * call BOJFHBDODJDJAFHHMPKEANDMJNPKAPEIPLKI on the new copy.
 */
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Internal VistaDB character string class
    /// </summary>
    internal class CharField : CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ
    {
        static CharField()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // The static constructor assigns these readonly values in order. DefaultCodePage
            // copies Utf8CodePage, so it must be set after it.
            Utf8CodePage = 0xFDE9;
            UnicodeCodePage = 0x4B0;
            DefaultCodePage = Utf8CodePage;
        }

		internal static readonly int Utf8CodePage;
		internal static readonly int UnicodeCodePage;
		internal static readonly int DefaultCodePage;

		/// <summary>
		/// Returns e unchanged only when it equals UnicodeCodePage or Utf8CodePage. Any other
		/// value, including zero or a negative number, maps to DefaultCodePage.
		/// </summary>
		internal static int ValidateCodePage(int e)
		{
			if (e == UnicodeCodePage ||
				e == Utf8CodePage)
				return (e);
			return (DefaultCodePage);
		}
	    
		internal CharField(string value, int maxLength, int codePage, System.Globalization.CultureInfo culture, bool caseInsensitive)
            : base(value, maxLength, codePage, culture, caseInsensitive)
        {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Tags the column as Char, while InternalType below reports NChar.
            EDCHKNEPPPNHIFKDFABGEPHIKPFEKIHIEOBD(VistaDB.VistaDBType.Char);
		}

		internal CharField(CharField e)
            : base(e)
        {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

    	/// <summary>
    	/// Builds a copy through the copy constructor. When e is true,
    	/// BOJFHBDODJDJAFHHMPKEANDMJNPKAPEIPLKI is called on that copy rather than on this
    	/// instance.
    	/// </summary>
    	protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool e)
        {
            CharField f = new CharField(this);
            if (e)
                f.BOJFHBDODJDJAFHHMPKEANDMJNPKAPEIPLKI();
            return f;
        }

		public override VistaDB.VistaDBType InternalType
		{
			get
			{
				return (VistaDB.VistaDBType.NChar);
			}
		}
	}
}
