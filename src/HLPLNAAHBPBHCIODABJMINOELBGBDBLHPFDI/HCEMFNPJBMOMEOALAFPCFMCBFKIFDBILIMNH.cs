using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A byte-array column: the row keeps the bytes after their length. A column that keeps more
    /// after them gives its size in InheritedSize.
    /// </summary>
    internal class HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH : Row.Column
    {
        private static readonly int LengthSize = 4;

        protected HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH(VistaDB.VistaDBType type)
            : base(null, type, 0)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH(HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH source)
            : base(source)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        /// <summary>
        /// Whether the value is kept outside the row.
        /// </summary>
        public virtual bool ExtendedType
        {
            get { return false; }
        }

        /// <summary>
        /// Bytes a column of this kind writes after the array.
        /// </summary>
        protected virtual ushort InheritedSize
        {
            get { return 0; }
        }

        /// <summary>
        /// The longest array the column keeps.
        /// </summary>
        protected virtual int MaxArraySize
        {
            get { return MaxLength; }
        }

        public override VistaDB.VistaDBType InternalType
        {
            get { return OPCKHACHEPDODOBFPJJOINFEHALOPEDFGAEA(Type); }
        }

        public override Type SystemType
        {
            get { return typeof(byte[]); }
        }

        internal override object DummyNull
        {
            get { return new byte[0]; }
        }

        public override object MaxValue
        {
            get
            {
                byte[] value = new byte[MaxArraySize];
                for (int i = 0; i < value.Length; i++)
                    value[i] = byte.MaxValue;
                return value;
            }
        }

        protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH(this);
        }

        /// <summary>
        /// Takes the stored array of the column.
        /// </summary>
        internal virtual void OAHHCFMPODNKBGDAJDMLAJCGMGDDPODDAIIO(Row.Column column)
        {
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = column.GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
        }

        internal override int DOEIAPEIKLEAICJLNIDMDJICLEGKHIBEBGOA(Row.Column previous)
        {
            return LengthSize;
        }

        internal override int BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA(Row.Column previous)
        {
            return IsNull ? 0 : LengthSize + ((byte[])GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH).Length;
        }

        /// <summary>
        /// Stores the length, then the bytes of the stored array.
        /// </summary>
        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Row.Column previous)
        {
            byte[] data = (byte[])GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
            offset = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)data.Length, buffer, offset, LengthSize);
            Buffer.BlockCopy(data, 0, buffer, offset, data.Length);
            return offset + data.Length;
        }

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Row.Column previous)
        {
            byte[] data = new byte[BitConverter.ToInt32(buffer, offset)];
            offset += LengthSize;
            Buffer.BlockCopy(buffer, offset, data, 0, data.Length);
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = data;
            return offset + data.Length;
        }

        /// <summary>
        /// Byte by byte; of two arrays that agree as far as the shorter goes, the shorter is less.
        /// </summary>
        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Row.Column other)
        {
            byte[] left = (byte[])Value;
            byte[] right = (byte[])other.Value;
            for (int i = 0; i < left.Length && i < right.Length; i++)
            {
                if (left[i] != right[i])
                    return left[i] > right[i] ? 1 : -1;
            }
            return left.Length.CompareTo(right.Length);
        }
    }
}
