/*
 * Stores a column's string value as bytes of its code page and reads it back, and compares values
 * in the column's culture, optionally ignoring case. The constructors fix the code page, culture
 * and case rule, and the overrides below use all three.
 */
using System;
using System.Globalization;
using System.Text;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A Text or NText column: text kept as the bytes of its code page in pages outside the row,
    /// or in the row when they are few; compared in its culture.
    /// </summary>
    internal class TextField : LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK
    {
        private int codePage;
        private CultureInfo culture;
        private bool caseInsensitive;

        internal TextField(int codePage, CultureInfo culture, bool caseInsensitive)
            : base(VistaDB.VistaDBType.Text)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.codePage = CharField.ValidateCodePage(codePage);
            // A null culture falls back to the invariant culture, so comparing never receives a
            // null culture.
            this.culture = culture == null ? CultureInfo.InvariantCulture : culture;
            this.caseInsensitive = caseInsensitive;
        }

        internal TextField(TextField source)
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
            // Row.SetBoundary writes this value where a boundary key needs the largest value:
            // MaxArraySize copies of char.MaxValue.
            get { return new string(char.MaxValue, MaxArraySize); }
        }

        protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            // The copy constructor copies the code page, culture and case rule whatever deep is.
            return new TextField(this);
        }

        protected override byte[] JHEKEHBMNILOACDDCEFPDHDNDPDDHFLBKJNL()
        {
            string text = (string)Value;
            // A null value gives null bytes, not an empty array.
            return text == null ? null : Encoding.GetEncoding(codePage).GetBytes(text);
        }

        protected override object PFGMPJKGHKCBFNKJKPLLDOOHGAPIEDBPHJKI(byte[] data, int length)
        {
            // Only the first length bytes are decoded, with the same code page that encoded them.
            return Encoding.GetEncoding(codePage).GetString(data, 0, length);
        }

        /// <summary>
        /// Adding text joins it to this value.
        /// </summary>
        protected override Row.Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(Row.Column other)
        {
            // A null side joins as empty text, so null plus "ab" gives "ab".
            Value = (string)Value + (string)other.Value;
            return this;
        }

        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Row.Column other)
        {
            // With caseInsensitive set, "abc" and "ABC" compare as 0.
            return string.Compare((string)Value, (string)other.Value, culture, caseInsensitive ? CompareOptions.IgnoreCase : CompareOptions.None);
        }
    }
}
