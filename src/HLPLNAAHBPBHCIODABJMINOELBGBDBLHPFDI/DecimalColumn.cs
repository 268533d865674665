/*
 * Represents a decimal column value, with a 14-byte binary encoding, comparison and in-place
 * arithmetic. The encoder writes the three 32-bit words of the 96-bit integer part, then a scale
 * byte, then a sign byte. The decoder reads the same fields in the same order and rebuilds the
 * decimal. Arithmetic methods first convert the other operand with ToDecimal, then replace this
 * column's Value and return the same instance.
 */
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    using System;
    using System.Text;
    using System.Data;
    using System.Data.SqlTypes;

    using Initializer = LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;
    using ColumnBase = Row.Column;
    using BufferWriter = VistaDB.Engine.Internal.ResponseInfo;

    internal class DecimalColumn : ColumnBase
    {
        /// <summary>
        /// Byte widths of the encoded fields; the static constructor fills them before any instance
        /// constructor runs, so TotalSize is ready when the parameterless constructor passes it to
        /// the base.
        /// </summary>
        private static readonly int Int32Size;
        private static readonly int SignSize;
        private static readonly int ScaleSize;
        private static readonly int TotalSize;

        /// <summary>
        /// Handles operand types case by case: NChar text goes through decimal.Parse, which uses
        /// the current culture and throws on bad text. The four integer types are unboxed to their
        /// exact type and widened.
        /// </summary>
        internal static decimal ToDecimal( ColumnBase source )
        {
            switch ( source.InternalType )
            {
                case VistaDB.VistaDBType.NChar:
                    return decimal.Parse( (string)source.Value );

                case VistaDB.VistaDBType.TinyInt:
                    return (decimal)(byte)source.Value;

                case VistaDB.VistaDBType.SmallInt:
                    return (decimal)(short)source.Value;

                case VistaDB.VistaDBType.Int:
                    return (decimal)(int)source.Value;

                case VistaDB.VistaDBType.BigInt:
                    return (decimal)(long)source.Value;

                // Any other type must already hold a boxed decimal, or the unboxing cast throws
                // InvalidCastException.
                default:
                    return (decimal)source.Value;
            }
        } // end method

        internal DecimalColumn( DecimalColumn source ) : base(source)
        {
            Initializer.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        } // end constructor

        internal DecimalColumn()
            : this(VistaDB.VistaDBType.Decimal, TotalSize)
        {
        } // end constructor

        internal DecimalColumn( decimal value )
            : this()
        {
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = value;
        } // end constructor

        protected DecimalColumn( VistaDB.VistaDBType type, int size )
            : base((object)null, type, size)
        {
            Initializer.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        } // end constructor

        internal override object DummyNull
        {
            get
            {
                // Same value as decimal.MinValue: every bit of the 96-bit integer is set, the sign
                // is negative and the scale is 0.
                return new decimal(-1, -1, -1, 128 != 0, 0);
            }
        } // end property

        public override object MaxValue
        {
            get
            {
                return new decimal(-1, -1, -1, false, 0);
            }
        } // end property

        public override object Value
        {
            set
            {
                // Null passes through unchanged. Any other value must be a boxed decimal, so a
                // boxed int throws here instead of being converted.
                base.Value = value == null ? value : (decimal)value;
            }
        } // end property

        public override VistaDB.VistaDBType InternalType
        {
            get
            {
                return VistaDB.VistaDBType.Decimal;
            }
        } // end property

        public override System.Type SystemType
        {
            get
            {
                return typeof(decimal);
            }
        } // end property

        protected override ColumnBase LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM( bool deep )
        {
            return new DecimalColumn(this);
        } // end method

        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL( byte[] buffer, int offset, ColumnBase previous )
        {
            // For example, 1.5m gives bits {15, 0, 0, 0x00010000}, encoded as 0F 00 00 00, eight
            // zero bytes, then 01 for the scale and 00 for the sign.
            int[] bits = decimal.GetBits((decimal)Value);

            offset = BufferWriter.WriteLittleEndian((uint)bits[0], buffer, offset, Int32Size);
            offset = BufferWriter.WriteLittleEndian((uint)bits[1], buffer, offset, Int32Size);
            offset = BufferWriter.WriteLittleEndian((uint)bits[2], buffer, offset, Int32Size);

            // Bits[3] keeps the scale in bits 16 to 23 and the sign in bit 31. GetBytes returns
            // them at byte indexes 2 and 3 on a little-endian machine.
            Byte[] flags = BitConverter.GetBytes(bits[3]);

            Array.Copy(flags, 2, buffer, offset, ScaleSize);
            offset += ScaleSize;

            // The sign byte is stored raw, as 0x80 for negative and 0 otherwise; the decoder
            // treats any nonzero byte as negative.
            Array.Copy(flags, 3, buffer, offset, SignSize);
            offset += SignSize;

            return offset;
        } // end method

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO( byte[] buffer, int offset, ColumnBase previous )
        {
            int low = BitConverter.ToInt32(buffer, offset);
            offset += Int32Size;

            int middle = BitConverter.ToInt32(buffer, offset);
            offset += Int32Size;

            int high = BitConverter.ToInt32(buffer, offset);
            offset += Int32Size;

            // Must mirror the encoder's order exactly: three words, then scale, then sign.
            // Swapping the last two would turn a scale of 1 into a negative sign.
            byte scale = buffer[offset];
            offset += ScaleSize;

            bool negative = BitConverter.ToBoolean(buffer, offset);
            offset += SignSize;

            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = new decimal(low, middle, high, negative, scale);

            return offset;
        } // end method

        /// <summary>
        /// Returns -1, 0 or 1. Both values must be non-null decimals, or the casts throw.
        /// </summary>
        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ( ColumnBase other )
        {
            return decimal.Compare( (decimal)Value, (decimal)other.Value );
        } // end method

        protected override ColumnBase IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()
        {
            Value = decimal.Negate((decimal)Value);

            return this;
        } // end method

        protected override ColumnBase KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN( ColumnBase other )
        {
            Value = (decimal)Value - ToDecimal(other);

            return this;
        } // end method

        protected override ColumnBase JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF( ColumnBase other )
        {
            Value = (decimal)Value + ToDecimal(other);

            return this;
        } // end method

        protected override ColumnBase KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP( ColumnBase other )
        {
            Value = decimal.Multiply((decimal)Value, ToDecimal(other));

            return this;
        } // end method

        protected override ColumnBase EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG( ColumnBase other )
        {
            Value = decimal.Divide((decimal)Value, ToDecimal(other));

            return this;
        } // end method

        /// <summary>
        /// Reversed division: computes other / this, so a this value of 0 throws
        /// DivideByZeroException.
        /// </summary>
        protected override ColumnBase GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL( ColumnBase other )
        {
            Value = decimal.Divide(ToDecimal(other), (decimal)Value);

            return this;
        } // end method

        protected override ColumnBase OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ( ColumnBase other )
        {
            Value = (decimal)Value % ToDecimal(other);

            return this;
        } // end method

        /// <summary>
        /// Reversed remainder: computes other % this, mirroring the reversed division above.
        /// </summary>
        protected override ColumnBase CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ( ColumnBase other )
        {
            Value = ToDecimal(other) % (decimal)Value;

            return this;
        } // end method

        static DecimalColumn()
        {
            Initializer.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            Int32Size = 4;
            SignSize = 1;
            ScaleSize = 1;

            // 4 + 4 + 4 + 1 + 1 = 14 bytes, the same count the encoder writes and the decoder
            // consumes.
            TotalSize =   Int32Size
                        + Int32Size
                        + Int32Size
                        + SignSize
                        + ScaleSize;
        } // end constructor
    } // end class
} // end namespace
