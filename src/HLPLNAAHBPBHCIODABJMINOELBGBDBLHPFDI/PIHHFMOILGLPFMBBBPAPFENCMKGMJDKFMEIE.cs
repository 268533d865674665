/*
 * Holds a signed 64-bit integer as a column value and does its arithmetic in place. Each binary
 * operation turns the other operand into a long through the static helper and combines it with
 * this value. The result is stored through Value, which marks the column edited, and this same
 * column is returned, so the caller's operand is changed rather than copied. Reading rebuilds the
 * value directly into the value field.
 */
using System;
using VistaDB;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using static LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Column value for a signed 64-bit integer stored in eight bytes. Arithmetic wraps.
    /// </summary>
    internal class PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE : Column
    {
        private static readonly int ValueSize = 8;

        /// <summary>
        /// Text is parsed, narrower integers widen; any other operand must hold a boxed long.
        /// </summary>
        internal static long BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(Column operand)
        {
            switch (operand.InternalType)
            {
                // long.Parse throws FormatException for text that is not a whole number,
                // OverflowException for a number outside the long range and ArgumentNullException
                // for a null value.
                case VistaDBType.NChar: return long.Parse((string)operand.Value);
                // Each narrower case unboxes to its exact type before widening, because unboxing a
                // boxed byte, short or int straight to long would throw.
                case VistaDBType.TinyInt: return (byte)operand.Value;
                case VistaDBType.SmallInt: return (short)operand.Value;
                case VistaDBType.Int: return (int)operand.Value;
            }

            // Any other operand, such as another BigInt, must hold a boxed long, or the unbox
            // throws InvalidCastException.
            return (long)operand.Value;
        }

        internal PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE() : base(null, VistaDBType.BigInt, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(long value) : base(value, VistaDBType.BigInt, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE source) : base(source)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal override object DummyNull => long.MinValue;

        public override object MaxValue => long.MaxValue;

        public override Type SystemType => typeof(long);

        /// <summary>
        /// A timestamp column is declared as such and holds a BigInt.
        /// </summary>
        public override VistaDBType InternalType => VistaDBType.BigInt;

        public override object Value
        {
            set
            {
                base.Value = value == null ? value : (long)value;
            }
        }

        protected override Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(this);
        }

        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Column previous)
        {
            // The cast through ulong keeps the two's-complement bits, so negative values are
            // written without change.
            return VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((ulong)(long)Value, buffer, offset, ValueSize);
        }

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Column previous)
        {
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = BitConverter.ToInt64(buffer, offset);
            return offset + ValueSize;
        }

        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Column other)
        {
            long left = (long)Value;
            long right = (long)other.Value;
            // A three-way test gives exactly -1, 0 or 1; subtracting would wrap when the values
            // are far apart, as long.MaxValue - (-1) gives long.MinValue.
            return left > right ? 1 : left < right ? -1 : 0;
        }

        protected override Column IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()
        {
            // Negating long.MinValue wraps back to long.MinValue.
            Value = -(long)Value;
            return this;
        }

        protected override Column KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN(Column other)
        {
            // The - operator calls this only when the other operand is not wider; a wider right
            // operand takes -b + a instead, so Int 5 - BigInt 8 negates 8 and adds 5 to give -3.
            Value = (long)Value - BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(Column other)
        {
            Value = (long)Value + BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP(Column other)
        {
            Value = (long)Value * BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG(Column other)
        {
            // A zero divisor throws DivideByZeroException, and long.MinValue / -1 throws
            // OverflowException rather than wrapping.
            Value = (long)Value / BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL(Column other)
        {
            // This is the reversed form the / operator uses when this column is the wider right
            // operand: Int 7 divided by this BigInt 2 puts 3 in this column's value.
            Value = BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other) / (long)Value;
            return this;
        }

        protected override Column OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ(Column other)
        {
            Value = (long)Value % BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ(Column other)
        {
            // This is the reversed modulo the % operator uses with this column on the right: Int 7
            // % BigInt 2 stores 1 here.
            Value = BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other) % (long)Value;
            return this;
        }

        protected override Column KKEMIDGMLFCFLMGHEKGDLPJNCGGHDEKPIBMB()
        {
            Value = ~(long)Value;
            return this;
        }

        protected override Column DEMPLEGMIOELLKDIAHFKIOAGNCMECHGNEFHB(Column other)
        {
            Value = (long)Value & BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column EFBKONEIGGCDIBCPOJBGFKBCLPGMMJDJGMBE(Column other)
        {
            Value = (long)Value | BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column EPABBGGEFGDKJJBOGAGGONMLNGKOGKKDECPM(Column other)
        {
            Value = (long)Value ^ BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }
    }
}
