/*
 * Represents a TinyInt column holding a boxed byte, with one-byte serialization and in-place
 * arithmetic and bitwise operators. Each binary operator converts its operand through the static
 * helper, computes in int, narrows the result back to byte, stores it through the Value setter and
 * returns this column, so calls can chain. The static constructor sets the one-byte size before
 * any instance constructor passes it to the base.
 */
using System;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using VistaDB;
using static LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal class HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL : Column
    {
        /// <summary>
        /// Width in bytes of the stored value; the static constructor sets it to 1, and it serves
        /// both as the base column size and as the offset advance in serialization.
        /// </summary>
        readonly private static int ValueSize;

        /// <summary>
        /// NChar text goes through Byte.Parse, so "300" or non-digit text throws. Every other type
        /// is unboxed directly, which throws InvalidCastException when the value is boxed as
        /// something else, such as a short.
        /// </summary>
        internal static byte BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK( Column operand)
        {
            switch (operand.InternalType)
            {
                case VistaDBType.NChar:
                    return Byte.Parse((string)operand.Value);
                default:
                    return (byte)operand.Value;
            }
        }

        internal HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL( HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL source) : base(source) 
        { 
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        /// <summary>
        /// ValueSize is already 1 here because the static constructor runs before any instance
        /// constructor.
        /// </summary>
        internal HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL() : base(null, VistaDBType.TinyInt, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal override object DummyNull
        {
            get { return (byte) 0; }
        }

        public override object MaxValue
        {
            get
            {
                return Byte.MaxValue;
            }
        }

        public override Type SystemType
        {
            get
            {
                return typeof(byte);
            }
        }

        public override object Value
        {
            set
            {
                // Null is kept as is; anything else must already be a boxed byte, which is why
                // every operator below casts its result to byte before assigning.
                base.Value = value == null ? value : (byte) value;
            }
        }

        protected override Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL(this);
        }

        /// <summary>
        /// Writes the stored value as a single byte at offset and returns the next free offset,
        /// offset plus 1.
        /// </summary>
        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Column previous)
        {
            buffer[offset] = (byte)GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
            return offset + ValueSize;
        }

        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Column previous)
        {
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = buffer[offset];
            return offset + ValueSize;
        }

        /// <summary>
        /// The long difference orders the two values by its sign, e.g. 3 and 250 give -247. The
        /// operand is unboxed directly as byte, not through the helper.
        /// </summary>
        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Column operand)
        {
            return (byte) Value - (byte) operand.Value;
        }

        protected override Column IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()
        {
            // Negation happens in int and is then narrowed, so it wraps in the default unchecked
            // context: 5 becomes -5 and then 251.
            Value = (byte) -(byte) Value;
            return this;
        }

        protected override Column KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN( Column operand)
        {
            Value = (byte) ((byte) Value - BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF( Column operand)
        {
            // The int sum is narrowed to byte, so 200 + 100 stores 44.
            Value = (byte) ((byte) Value + BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP( Column operand)
        {
            Value = (byte) ((byte) Value * BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG( Column operand)
        {
            // A zero operand throws DivideByZeroException.
            Value = (byte) ((byte) Value / BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL( Column operand)
        {
            // The order is reversed: the operand is divided by this column's value, so a zero
            // value here throws.
            Value = (byte) (BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand) / (byte) Value);
            return this;
        }

        protected override Column OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ( Column operand)
        {
            Value = (byte) ((byte) Value % BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ( Column operand)
        {
            Value = (byte) (BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand) % (byte) Value);
            return this;
        }

        protected override Column KKEMIDGMLFCFLMGHEKGDLPJNCGGHDEKPIBMB()
        {
            Value = (byte) ~(byte) Value;
            return this;
        }

        protected override Column DEMPLEGMIOELLKDIAHFKIOAGNCMECHGNEFHB( Column operand)
        {
            Value = (byte) ((byte) Value & BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column EFBKONEIGGCDIBCPOJBGFKBCLPGMMJDJGMBE( Column operand)
        {
            Value = (byte) ((byte) Value | BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        protected override Column EPABBGGEFGDKJJBOGAGGONMLNGKOGKKDECPM( Column operand)
        {
            Value = (byte) ((byte) Value ^ BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(operand));
            return this;
        }

        static HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL()
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            ValueSize = 1;
        }
    }
}
