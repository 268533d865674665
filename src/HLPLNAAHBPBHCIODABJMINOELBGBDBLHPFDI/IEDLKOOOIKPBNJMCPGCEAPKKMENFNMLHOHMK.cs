/*
 * Represents a SmallInt column holding a boxed short, stored in two bytes, with in-place
 * arithmetic and bitwise operators. Operands pass through a static converter that accepts NChar
 * text, TinyInt bytes and shorts. Each operator computes in int, narrows the result back to short,
 * stores it through the Value setter and returns this column. The static constructor sets the
 * two-byte size before instance constructors hand it to the base.
 */
using System;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using VistaDB;
using static System.BitConverter;
using static VistaDB.Engine.Internal.ResponseInfo;
using static LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal class IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK : Column
    {
        readonly private static int ValueSize;

        /// <summary>
        /// NChar text goes through Int16.Parse, so out-of-range text such as "40000" throws.
        /// TinyInt values are unboxed as byte and widened. Anything else must be a boxed short, or
        /// unboxing throws InvalidCastException.
        /// </summary>
        internal static short BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(Column operand)
        {
            switch (operand.InternalType)
            {
                case VistaDBType.NChar:
                    return Int16.Parse((string)operand.Value);
                case VistaDBType.TinyInt:
                    return (byte)operand.Value;
                default:
                    return (short)operand.Value;
            }
        }

        internal IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK(IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK source) : base(source) 
        { 
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK() : base(null, VistaDBType.SmallInt, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        /// <summary>
        /// Builds a column that already holds value, unlike the parameterless constructor, which
        /// passes null.
        /// </summary>
        internal IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK(short value) : base(value, VistaDBType.SmallInt, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal override object DummyNull
        {
            get { return Int16.MinValue; }
        }

        public override object MaxValue
        {
            get
            {
                return Int16.MaxValue;
            }
        }

        public override Type SystemType
        {
            get
            {
                return typeof(short);
            }
        }

        public override object Value
        {
            set
            {
                // Only a boxed short or null is accepted, so every operator casts its result to
                // short before assigning.
                base.Value = value == null ? value : (short) value;
            }
        }

        protected override Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK(this);
        }

        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Column previous)
        {
            // The short is reinterpreted as UInt16 before it is written, so -1 goes out as 65535.
            // The helper's result is returned as the next offset.
            return WriteLittleEndian((UInt16)(short)Value, buffer, offset, ValueSize);
        }

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Column previous)
        {
            // Reads two bytes at offset with BitConverter.ToInt16, then advances the offset by
            // ValueSize.
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = ToInt16(buffer, offset);
            return offset + ValueSize;
        }

        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Column operand)
        {
            // The operand is unboxed directly as short, not through the converter, so a TinyInt
            // operand is not widened here. The long difference orders the values by its sign, e.g.
            // -5 and 10 give -15.
            return (short) Value - (short) operand.Value;
        }

        protected override Column IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()
        {
            // Narrowing makes negation wrap: Int16.MinValue, -32768, becomes 32768 in int and then
            // -32768 again.
            Value = (short) -(short) Value;
            return this;
        }

        protected override Column KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN( Column operand)
        {
            Value = (short) ((short) Value - BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF( Column operand)
        {
            // The int sum is narrowed, so 30000 + 10000 stores -25536.
            Value = (short) ((short) Value + BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP( Column operand)
        {
            Value = (short) ((short) Value * BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG( Column operand)
        {
            Value = (short) ((short) Value / BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL( Column operand)
        {
            // The order is reversed: the operand is divided by this value, so a zero value here
            // throws DivideByZeroException.
            Value = (short) (BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand) / (short) Value);
            return this;
        }

        protected override Column OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ( Column operand)
        {
            Value = (short) ((short) Value % BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ( Column operand)
        {
            // Reversed modulo: the operand is taken modulo this value, so a zero value here throws
            // DivideByZeroException.
            Value = (short) (BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand) % (short) Value);
            return this;
        }

        protected override Column KKEMIDGMLFCFLMGHEKGDLPJNCGGHDEKPIBMB()
        {
            Value = (short) ~(short) Value;
            return this;
        }

        protected override Column DEMPLEGMIOELLKDIAHFKIOAGNCMECHGNEFHB( Column operand)
        {
            Value = (short) ((short) Value & BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column EFBKONEIGGCDIBCPOJBGFKBCLPGMMJDJGMBE( Column operand)
        {
            // Both sides are zero-extended as UInt16 before the OR, and the int result is narrowed
            // back. For example, -2 | 1 becomes 65534 | 1 = 65535, which is stored as -1.
            Value = (short) ((UInt16)(short) Value | (UInt16)BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column EPABBGGEFGDKJJBOGAGGONMLNGKOGKKDECPM( Column operand)
        {
            Value = (short) ((short) Value ^ BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        static IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK()
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Runs before any instance constructor, so ValueSize is already 2 when it is passed to
            // the base.
            ValueSize = 2;
        }
    }
}
