/*
 * Holds a unique identifier as a column value. The value setter unboxes and reboxes it, the write
 * method copies its sixteen bytes into a row buffer, the read method rebuilds it from them, and
 * comparison uses Guid ordering. Reading stores into the value field directly, so a loaded value
 * is not marked edited, unlike one set through Value.
 */
using System;
using VistaDB;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using static LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Column value for a unique identifier, stored in its sixteen bytes.
    /// </summary>
    internal class OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF : Column
    {
        private static readonly int ValueSize = 16;

        internal OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF() : base(null, VistaDBType.UniqueIdentifier, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF(Guid value) : base(value, VistaDBType.UniqueIdentifier, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF(OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF source) : base(source)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal override object DummyNull => Guid.Empty;

        /// <summary>
        /// Every one of the sixteen bytes is set, which gives the highest Guid value.
        /// </summary>
        public override object MaxValue => new Guid(uint.MaxValue, ushort.MaxValue, ushort.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);

        public override Type SystemType => typeof(Guid);

        public override object Value
        {
            set
            {
                // The cast throws InvalidCastException for a boxed value of another type; null
                // passes through and leaves the column null.
                base.Value = value == null ? value : (Guid)value;
            }
        }

        protected override Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF(this);
        }

        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Column previous)
        {
            // ToByteArray writes the first three Guid fields little-endian, so the byte order in
            // the buffer is not the order that the comparison below follows.
            Array.Copy(((Guid)Value).ToByteArray(), 0, buffer, offset, ValueSize);
            return offset + ValueSize;
        }

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Column previous)
        {
            byte[] bytes = new byte[ValueSize];
            Array.Copy(buffer, offset, bytes, 0, ValueSize);
            // The Guid byte-array constructor reverses ToByteArray, so a written value reads back
            // unchanged.
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = new Guid(bytes);
            return offset + ValueSize;
        }

        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Column other)
        {
            return ((Guid)Value).CompareTo((Guid)other.Value);
        }
    }
}
