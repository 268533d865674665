/*
 * Holds a date and time as a column value by storing only its tick count. The write method puts
 * the ticks into eight bytes of a row buffer. The read method rebuilds a DateTime from them
 * straight into the value field, without marking the column edited, and comparison uses
 * DateTime.Compare.
 */
using System;
using VistaDB;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using static LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Column value for a date and time, stored as its ticks in eight bytes.
    /// </summary>
    internal class PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG : Column
    {
        private static readonly int ValueSize = 8;

        internal PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG() : base(null, VistaDBType.DateTime, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG(DateTime value) : base(value, VistaDBType.DateTime, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG(PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG source) : base(source)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal override object DummyNull => DateTime.MinValue;

        public override object MaxValue => DateTime.MaxValue;

        public override Type SystemType => typeof(DateTime);

        /// <summary>
        /// A small date time column is declared as such and holds a DateTime.
        /// </summary>
        public override VistaDBType InternalType => VistaDBType.DateTime;

        public override object Value
        {
            set
            {
                // Only a boxed DateTime or null is accepted; any other boxed type throws
                // InvalidCastException.
                base.Value = value == null ? value : (DateTime)value;
            }
        }

        protected override Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG(this);
        }

        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Column previous)
        {
            // Ticks are never negative, so the cast to ulong keeps the number; DateTime.Kind is
            // not written.
            return VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((ulong)((DateTime)Value).Ticks, buffer, offset, ValueSize);
        }

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Column previous)
        {
            // The value read back has Kind Unspecified, whatever Kind was written.
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = new DateTime(BitConverter.ToInt64(buffer, offset));
            return offset + ValueSize;
        }

        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Column other)
        {
            // DateTime.Compare looks at ticks only, so two values with equal ticks but different
            // Kind compare equal.
            return DateTime.Compare((DateTime)Value, (DateTime)other.Value);
        }
    }
}
