/*
 * Defines a variable-length character field that always uses CharField.UnicodeCodePage and tags
 * itself as NVarChar, while InternalType reports NChar. Its overrides let values pass through
 * unchanged: the int hook is empty, the string hook returns its input, and PaddedStringValue reads
 * and writes Value directly.
 */
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal class NVarCharField : NCharField
    {
        /// <summary>
        /// Has no code page parameter. Reading CharField.UnicodeCodePage runs CharField's static
        /// constructor first, so the value is set by the time it is passed.
        /// </summary>
        internal NVarCharField(string value, int maxLength, System.Globalization.CultureInfo culture, bool caseInsensitive)
            : base(value, maxLength, culture, caseInsensitive, CharField.UnicodeCodePage)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            EDCHKNEPPPNHIFKDFABGEPHIKPFEKIHIEOBD(VistaDB.VistaDBType.NVarChar);
        }

        internal NVarCharField(NVarCharField e)
            : base(e)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

    	protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool e)
        {
            return new NVarCharField(this);
        }
        public override VistaDB.VistaDBType InternalType
        {
            get
            {
                return ( VistaDB.VistaDBType.NChar );
            }
        }

		#region Class Overloads

        /// <summary>
        /// Empty override, so the value passed in has no effect on this class.
        /// </summary>
        protected override void POJJKACGPHJHNDPMLAKMMEIHBDGEOPGCNBOE(int value)
        {
        }

        /// <summary>
        /// Returns value as given and never reads length, so no padding or truncation happens here.
        /// </summary>
        protected override string GKBAMFFHCKMHIFAAIEKFAPBFECALKLAHDEPI(string value, int length)
        {
            return (value);
        }

        /// <summary>
        /// Both accessors bypass padding: the getter casts Value to string, and the setter assigns
        /// Value directly.
        /// </summary>
        internal override string PaddedStringValue
		{
			get
			{
				return ((string)Value);
			}
			set
			{
				Value = value;
			}
		}
		#endregion
    }

}
