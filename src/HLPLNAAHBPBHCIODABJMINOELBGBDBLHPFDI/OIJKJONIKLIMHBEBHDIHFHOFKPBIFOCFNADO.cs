/*
 * Implements a 4-byte signed integer column: it converts assigned values to int, does arithmetic,
 * bitwise and comparison operations against other columns in place, and serializes its value. With
 * no previous column the value is written as a plain 4-byte integer. Given a previous column, only
 * the difference from that column's value is written, in 1 to 5 bytes.
 * GetCompressedNumberSizeInBytes picks the width for both the writer and the size method, and the
 * reader undoes the same layout. All three must agree on the low nibble of the first byte: bits
 * 0–2 hold width minus one and bit 3 the sign.
 */
using System;
using VistaDB;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    class OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO : Column
    {
        /// <summary>
        /// Byte width of an int. It is the declared column size, the width of unpacked values, and
        /// the cut-off above which a delta is stored after a marker byte.
        /// </summary>
        private static readonly int IntSize;

        /// <summary>
        /// Scratch buffer of IntSize bytes, created on the first packed decode and reused by later
        /// decodes on this instance.
        /// </summary>
        private byte[] decodeBuffer;

        static OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            IntSize = 4;
        }

        /// <summary>
        /// Reduces an operand column to an int so that every binary operator below works on plain
        /// ints whatever the operand's stored type.
        /// </summary>
        internal static int BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(Column operand)
        {
            switch (operand.InternalType)
            {
                // int.Parse throws on text that isn't a whole number in int range.
                case VistaDBType.NChar: return int.Parse((string)operand.Value);
                case VistaDBType.TinyInt: return (byte)operand.Value;
                case VistaDBType.SmallInt: return (short)operand.Value;
            }

            // Unboxing needs the exact boxed type, so any other type, such as a boxed long, throws
            // InvalidCastException here.
            return (int)operand.Value;
        }

        internal OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO source) : base(source)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO() : base(null, VistaDBType.Int, IntSize)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(int value) : base(value, VistaDBType.Int, IntSize)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal override object DummyNull => int.MinValue;

        public override object MaxValue => int.MaxValue;

        public override Type SystemType => typeof(int);

        public override object Value
        {
            set
            {
                object ojbValue = value;
                // Convert.ChangeType throws when the value can't convert or is outside int range,
                // for example a long of 3000000000.
                if (ojbValue != null && !(ojbValue is int))
                    ojbValue = System.Convert.ChangeType(ojbValue, typeof(int), null);
                base.Value = (ojbValue == null ? ojbValue : (int?)ojbValue);
            }
        }

        protected override Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            // The deep flag is not consulted; both paths copy through the copy constructor.
            return new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(this);
        }

        /// <summary>
        /// Writes at offset either the full value or, when a previous column is given, the packed
        /// difference from it. The result of WriteLittleEndian is returned.
        /// </summary>
        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Column previous)
        {
            uint toCode;
            int index;

            if (previous != null) // packed
            {
                // Calc difference
                int number = (int)GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH - (int)previous.Value;
                bool isNegative;
                index = GetCompressedNumberSizeInBytes(number, out isNegative, out toCode);

                // Only a width of 5 reaches here. That happens only for a delta not flagged
                // negative and above 0x0FFFFFFF, so toCode is still the raw difference. A marker
                // byte of 4 is written, followed by all four delta bytes.
                if (index > IntSize)
                {
                    index--;
                    buffer[offset++] = (byte)index;
                }
                else
                {
                    // Example: a delta of -3 gives toCode 0xFFFFFFFD, which is flagged negative
                    // and inverted to 2, with width 1. Then 2 << 4 is 0x20, the sign makes it
                    // 0x28, and the width bits add 0, so the single byte 0x28 is written. A
                    // width-4 payload fits in 28 bits, so the shift loses nothing.
                    toCode <<= 4;  // makes room for size
                    if (isNegative)
                        toCode |= 8;  // set sign bit to 1
                    toCode |= (uint)(index - 1);

                    // For binary compression the stored value has bit number 3 set to 1 if value is negative
                    // Size is stored in first 3 bits
                }
            }
            else
            {
                toCode = (uint)(int)Value;
                index = IntSize;
            }
            return VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian(toCode, buffer, offset, index);
        }

        /// <summary>
        /// Reads a value written by the method above, using the same previous column, and returns
        /// the offset just past it.
        /// </summary>
        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Column previous)
        {
            if (previous == null)
            {
                GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = BitConverter.ToInt32(buffer, offset);
                return offset + IntSize;
            }

            int size = (buffer[offset] & 7) + 1; // 3 bits comprised the size - an integer between 1 and 8, inclusive
            // A width of 5 means the full 4-byte delta follows the marker byte, hence the
            // pre-increment.
            if (size > IntSize)
            {
                GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = (int)previous.Value + BitConverter.ToInt32(buffer, ++offset);
                return offset + IntSize;
            }
            else
            {
                if (decodeBuffer == null)
                {
                    decodeBuffer = new byte[IntSize];
                }

                var buf = decodeBuffer;
                Array.Clear(buf, 0, size);
                Array.Copy(buffer, offset, buf, 0, size);

                // The width and sign bits sit in the low nibble of the first, least significant
                // byte, so shifting right by 4 leaves the payload; byte 0x28 yields 2.
                uint value = BitConverter.ToUInt32(buf, 0);
                value >>= 4; // remove size bits

                // if following bit was set to 1, the number is negative
                if ((buffer[offset] & 8) == 8)
                {
                    // Restores the delta the writer complemented: ~2 is 0xFFFFFFFD, which as an
                    // int is -3 and is then added to the previous value.
                    value = ~value;
                }

                GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = (int)previous.Value + (int)value;
                return offset + size;
            }
        }

        /// <summary>
        /// Reports the packed width, 1 to 5, matching what the writer emits for the same delta. A
        /// null value reports 0.
        /// </summary>
        internal override int BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA(Column previous)
        {
            if (previous == null || previous.IsNull)
                return base.BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA(previous);
            if (!IsNull)
            {
                bool sign; // doesn't matter
                uint value; // doesn't matter
                return GetCompressedNumberSizeInBytes((int)GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH - (int)previous.Value, out sign, out value);
            }
            return 0;
        }

        internal override int DOEIAPEIKLEAICJLNIDMDJICLEGKHIBEBGOA(Column previous)
        {
            // With 1 here and the low three bits read by the next method, the total equals the
            // width the reader decodes: a marker byte of 4 gives 1 + 4 = 5.
            return previous != null && !previous.IsNull ? 1 : 0;
        }

        internal override int IJLJCAEPAOKHPLENBLHLAJMPFNPMIEDMCHKG(byte[] buffer, int offset, Column previous)
        {
            return previous != null && !previous.IsNull ? (buffer[offset] & 7) : 0;
        }

        /// <summary>
        /// Compares the values instead of subtracting them, so values at opposite ends of the int
        /// range still give the right sign.
        /// </summary>
        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Column other)
        {
            var thisValue = (int)Value;
            var otherValue = (int)other.Value;
            return thisValue > otherValue ? 1 : thisValue < otherValue ? -1 : 0;
        }

        /// <summary>
        /// Each operator overwrites this column's own value and returns the same instance.
        /// </summary>
        protected override Column IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()
        {
            Value = -(int)Value;
            return this;
        }
        protected override Column KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN(Column other)
        {
            Value = (int)Value - BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(Column other)
        {
            Value = (int)Value + BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP(Column other)
        {
            Value = (int)Value * BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG(Column other)
        {
            // Dividing by an operand of zero throws DivideByZeroException.
            Value = (int)Value / BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL(Column other)
        {
            // Operands are reversed here: the other column's value is divided by this one.
            Value = BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other) / (int)Value;
            return this;
        }

        protected override Column OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ(Column other)
        {
            Value = (int)Value % BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ(Column other)
        {
            // The reversed form of modulo: the other column's value modulo this one.
            Value = BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other) % (int)Value;
            return this;
        }

        protected override Column KKEMIDGMLFCFLMGHEKGDLPJNCGGHDEKPIBMB()
        {
            Value = ~(int)Value;
            return this;
        }

        protected override Column DEMPLEGMIOELLKDIAHFKIOAGNCMECHGNEFHB(Column other)
        {
            Value = (int)Value & BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column EFBKONEIGGCDIBCPOJBGFKBCLPGMMJDJGMBE(Column other)
        {
            Value = (int)Value | BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        protected override Column EPABBGGEFGDKJJBOGAGGONMLNGKOGKKDECPM(Column other)
        {
            Value = (int)Value ^ BIBNKGADOAFNKHDNEOKMMILPGBJNNGGOIKAK(other);
            return this;
        }

        private int GetCompressedNumberSizeInBytes(int number, out bool isNegative, out uint toCode)
        {
            toCode = (uint)number;
            // A delta whose top four bits are all ones, from -268435456 to -1, is stored as its
            // complement, so small negatives compress like small positives. Other negatives keep
            // their high bits and take width 5.
            isNegative = (toCode & 0xf0000000) == 0xf0000000;
            if (isNegative)
            {
                toCode = ~toCode;
            }
            // Widths follow the payload bits available. The first byte gives 4 after the size and
            // sign nibble, and each further byte gives 8, so 1 to 4 bytes hold up to 4, 12, 20 or
            // 28 bits.
            if (toCode <= 0xf)
            {
                return 1;
            }
            else
            {
                if (toCode <= 0xfff)
                {
                    return 2;
                }
                else
                {
                    if (toCode <= 0xfffff)
                    {
                        return 3;
                    }
                    else
                    {
                        if (toCode <= 0xfffffff)
                        {
                            return 4;
                        }
                        else
                        {
                            return 5;
                        }
                    }
                }
            }
        }
    }
}
