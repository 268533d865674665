using System;
using System.Globalization;
using System.Text;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Base of the character columns: text held as NChar, no longer than the column's length,
    /// stored in its code page and compared in its culture, ignoring trailing blanks.
    /// </summary>
    internal class CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ : Row.Column
    {
        private static readonly int LengthSize = 4;

        private int codePage;
        private CultureInfo culture;
        private bool caseInsensitive;

        internal CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ(string value, int maxLength, int codePage, CultureInfo culture, bool caseInsensitive)
            : base(value, VistaDB.VistaDBType.NChar, maxLength)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.codePage = CharField.ValidateCodePage(codePage);
            this.culture = culture == null ? CultureInfo.InvariantCulture : culture;
            this.caseInsensitive = caseInsensitive;
        }

        internal CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ(CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ source)
            : base(source)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            codePage = source.codePage;
            culture = source.culture;
            caseInsensitive = source.caseInsensitive;
        }

        public int CodePage
        {
            get { return codePage; }
        }

        public override VistaDB.VistaDBType InternalType
        {
            get { return VistaDB.VistaDBType.NChar; }
        }

        public override Type SystemType
        {
            get { return typeof(string); }
        }

        internal override object DummyNull
        {
            get { return string.Empty; }
        }

        public override object MaxValue
        {
            get { return new string(char.MaxValue, Math.Max(1, MaxLength)); }
        }

        /// <summary>
        /// Text longer than the column is refused with error 301, which names the column and the
        /// value.
        /// </summary>
        public override object Value
        {
            set
            {
                if (value != null && ((string)value).Length > MaxLength)
                {
                    VistaDB.Diagnostic.VistaDBException error = new VistaDB.Diagnostic.VistaDBException(301, Name);
                    error.Data["Column"] = Name;
                    error.Data["Value"] = value;
                    throw error;
                }
                base.Value = value == null ? value : GKBAMFFHCKMHIFAAIEKFAPBFECALKLAHDEPI((string)value, MaxLength);
            }
        }

        public override object TrimmedValue
        {
            get { return IsNull ? null : ((string)Value).TrimEnd(); }
        }

        /// <summary>
        /// The text as the fixed-length column shows it: filled with blanks to the column's
        /// length.
        /// </summary>
        internal virtual string PaddedStringValue
        {
            get { return IsNull ? null : ((string)Value).PadRight(MaxLength); }
            set { Value = value; }
        }

        /// <summary>
        /// Sets the code page the text is stored in.
        /// </summary>
        protected virtual void POJJKACGPHJHNDPMLAKMMEIHBDGEOPGCNBOE(int value)
        {
            codePage = CharField.ValidateCodePage(value);
        }

        /// <summary>
        /// Cuts the text to the given length.
        /// </summary>
        protected virtual string GKBAMFFHCKMHIFAAIEKFAPBFECALKLAHDEPI(string value, int length)
        {
            return value.Length > length ? value.Substring(0, length) : value;
        }

        /// <summary>
        /// Drops the trailing blanks of the value.
        /// </summary>
        protected void BOJFHBDODJDJAFHHMPKEANDMJNPKAPEIPLKI()
        {
            if (!IsNull)
                GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = ((string)GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH).TrimEnd();
        }

        protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ(this);
        }

        private Encoding GetEncoding()
        {
            return Encoding.GetEncoding(codePage);
        }

        internal override int BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA(Row.Column previous)
        {
            return IsNull ? 0 : LengthSize + GetEncoding().GetByteCount((string)Value);
        }

        /// <summary>
        /// Stores the byte length, then the text in the column's code page.
        /// </summary>
        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Row.Column previous)
        {
            string text = (string)Value;
            int length = GetEncoding().GetBytes(text, 0, text.Length, buffer, offset + LengthSize);
            VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)length, buffer, offset, LengthSize);
            return offset + LengthSize + length;
        }

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Row.Column previous)
        {
            int length = BitConverter.ToInt32(buffer, offset);
            offset += LengthSize;
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = GetEncoding().GetString(buffer, offset, length);
            return offset + length;
        }

        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Row.Column other)
        {
            return string.Compare((string)TrimmedValue, (string)other.TrimmedValue, culture, caseInsensitive ? CompareOptions.IgnoreCase : CompareOptions.None);
        }

        /// <summary>
        /// Adding text joins it to this value.
        /// </summary>
        protected override Row.Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(Row.Column other)
        {
            Value = (string)Value + (string)other.Value;
            return this;
        }
    }
}
