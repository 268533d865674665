using System;

using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Row
    {
        /// <summary>
        /// A column value of the row: the base of every data type. Each type writes and reads
        /// its value in a buffer, compares it, and does its arithmetic in place on this value.
        /// </summary>
        internal abstract partial class Column : VistaDB.Engine.Internal.IVistaDBValue, VistaDB.DDA.IVistaDBColumn
        {
            /// <summary>
            /// Type widening for arithmetic: of two operands the one of higher rank takes the
            /// result. Unsupported types take part in no arithmetic.
            /// </summary>
            internal enum ArithmeticRank
            {
                Unsupported,
                Character,
                TinyInt,
                SmallInt,
                Int,
                BigInt,
                Money,
                Decimal,
                Real,
                Float
            }

            /// <summary>
            /// The stored value; null stands for a null column.
            /// </summary>
            protected internal object GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
            private VistaDBType type;
            private int maxLength;
            private string name;
            private bool allowNull;
            private bool readOnly;
            private bool encrypted;
            private bool packed;
            private int rowIndex;
            private bool edited;

            protected Column(object value, VistaDBType type, int maxLength)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = value;
                this.type = type;
                this.maxLength = maxLength;
                allowNull = true;
            }

            protected Column(Column source)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = source.GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
                type = source.type;
                maxLength = source.maxLength;
                name = source.name;
                allowNull = source.allowNull;
                readOnly = source.readOnly;
                encrypted = source.encrypted;
                packed = source.packed;
                rowIndex = source.rowIndex;
                edited = source.edited;
                CopySchemaAttributes(source);
            }

            #region Value

            /// <summary>
            /// Setting the value marks the column edited; types override the setter to unbox the
            /// value to their own type.
            /// </summary>
            public virtual object Value
            {
                get { return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH; }
                set
                {
                    GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = value;
                    edited = true;
                }
            }

            public virtual object TrimmedValue
            {
                get { return Value; }
            }

            public virtual bool IsNull
            {
                get { return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH == null; }
            }

            /// <summary>
            /// The declared type; InternalType is the type the value is held in.
            /// </summary>
            public VistaDBType Type
            {
                get { return type; }
            }

            public virtual VistaDBType InternalType
            {
                get { return type; }
            }

            public abstract Type SystemType { get; }

            internal abstract object DummyNull { get; }

            public abstract object MaxValue { get; }

            public virtual int MaxLength
            {
                get { return maxLength; }
            }

            public virtual bool Edited
            {
                get { return edited; }
                set { edited = value; }
            }

            /// <summary>
            /// The type a value of the declared type is held in: the character types as NChar,
            /// the binary ones as VarBinary, money as Decimal, dates as DateTime and a timestamp
            /// as BigInt.
            /// </summary>
            internal static VistaDBType OPCKHACHEPDODOBFPJJOINFEHALOPEDFGAEA(VistaDBType type)
            {
                switch (type)
                {
                    case VistaDBType.Char:
                    case VistaDBType.VarChar:
                    case VistaDBType.NVarChar:
                    case VistaDBType.Text:
                    case VistaDBType.NText:
                        return VistaDBType.NChar;
                    case VistaDBType.Image:
                        return VistaDBType.VarBinary;
                    case VistaDBType.Money:
                    case VistaDBType.SmallMoney:
                        return VistaDBType.Decimal;
                    case VistaDBType.SmallDateTime:
                        return VistaDBType.DateTime;
                    case VistaDBType.Timestamp:
                        return VistaDBType.BigInt;
                    default:
                        return type;
                }
            }

            internal void EDCHKNEPPPNHIFKDFABGEPHIKPFEKIHIEOBD(VistaDBType declaredType)
            {
                type = declaredType;
            }

            public override string ToString()
            {
                return IsNull ? string.Empty : Value.ToString();
            }

            #endregion

            #region Attributes

            public string Name
            {
                get { return name; }
            }

            public bool AllowNull
            {
                get { return allowNull; }
            }

            public bool ReadOnly
            {
                get { return readOnly; }
            }

            public bool Encrypted
            {
                get { return encrypted; }
            }

            public bool Packed
            {
                get { return packed; }
            }

            public int RowIndex
            {
                get { return rowIndex; }
                internal set { rowIndex = value; }
            }

            /// <summary>
            /// Sets the column's attributes; a null name leaves the name as it is.
            /// </summary>
            internal void EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(string name, bool allowNull, bool readOnly, bool encrypted, bool packed)
            {
                if (name != null)
                    this.name = name;
                this.allowNull = allowNull;
                this.readOnly = readOnly;
                this.encrypted = encrypted;
                this.packed = packed;
            }

            #endregion

            #region Copy and buffer

            protected abstract Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep);

            /// <summary>
            /// A copy of this column with its value and attributes.
            /// </summary>
            internal Column JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(bool deep)
            {
                return LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(deep);
            }

            /// <summary>
            /// Writes the value at offset and returns the offset after it. A previous column, where
            /// given, is the same column of the row before, for types that store the difference.
            /// </summary>
            internal abstract int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Column previous);

            internal abstract int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Column previous);

            /// <summary>
            /// Bytes the value takes when written.
            /// </summary>
            internal virtual int BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA(Column previous)
            {
                if (IsNull)
                    return 0;
                return AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(new byte[4 * MaxLength + 16], 0, previous);
            }

            /// <summary>
            /// Header bytes the stored form adds in front of the value.
            /// </summary>
            internal virtual int DOEIAPEIKLEAICJLNIDMDJICLEGKHIBEBGOA(Column previous)
            {
                return 0;
            }

            /// <summary>
            /// The size code a stored value carries in its header.
            /// </summary>
            internal virtual int IJLJCAEPAOKHPLENBLHLAJMPFNPMIEDMCHKG(byte[] buffer, int offset, Column previous)
            {
                return 0;
            }

            #endregion

            #region Comparing

            protected abstract long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Column other);

            /// <summary>
            /// Compares with a column of the same type: null orders before any value.
            /// </summary>
            internal long CJBDANONMBCKDCDAHEELPGAJIJPPAMAKKAOJ(Column other)
            {
                if (IsNull)
                    return other.IsNull ? 0 : -1;
                if (other.IsNull)
                    return 1;
                return ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(other);
            }

            #endregion

            #region Arithmetic

            internal static ArithmeticRank GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(VistaDBType type)
            {
                switch (type)
                {
                    case VistaDBType.Char:
                    case VistaDBType.NChar:
                    case VistaDBType.VarChar:
                    case VistaDBType.NVarChar:
                    case VistaDBType.Text:
                    case VistaDBType.NText:
                        return ArithmeticRank.Character;
                    case VistaDBType.TinyInt:
                        return ArithmeticRank.TinyInt;
                    case VistaDBType.SmallInt:
                        return ArithmeticRank.SmallInt;
                    case VistaDBType.Int:
                        return ArithmeticRank.Int;
                    case VistaDBType.BigInt:
                        return ArithmeticRank.BigInt;
                    case VistaDBType.SmallMoney:
                    case VistaDBType.Money:
                        return ArithmeticRank.Money;
                    case VistaDBType.Decimal:
                        return ArithmeticRank.Decimal;
                    case VistaDBType.Real:
                        return ArithmeticRank.Real;
                    case VistaDBType.Float:
                        return ArithmeticRank.Float;
                    default:
                        return ArithmeticRank.Unsupported;
                }
            }

            /// <summary>
            /// True when the right operand ranks above the left, so the result is worked out in
            /// the right operand.
            /// </summary>
            private static bool Widens(Column left, Column right)
            {
                return GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(right.InternalType) > GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(left.InternalType);
            }

            private NotSupportedException Unsupported()
            {
                return new NotSupportedException(Type.ToString());
            }

            /// <summary>
            /// Negates this value.
            /// </summary>
            protected virtual Column IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()
            {
                throw Unsupported();
            }

            /// <summary>
            /// This minus the other.
            /// </summary>
            protected virtual Column KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN(Column other)
            {
                throw Unsupported();
            }

            /// <summary>
            /// This plus the other.
            /// </summary>
            protected virtual Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(Column other)
            {
                throw Unsupported();
            }

            /// <summary>
            /// This times the other.
            /// </summary>
            protected virtual Column KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP(Column other)
            {
                throw Unsupported();
            }

            /// <summary>
            /// This divided by the other.
            /// </summary>
            protected virtual Column EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG(Column other)
            {
                throw Unsupported();
            }

            /// <summary>
            /// The other divided by this.
            /// </summary>
            protected virtual Column GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL(Column other)
            {
                throw Unsupported();
            }

            /// <summary>
            /// This modulo the other.
            /// </summary>
            protected virtual Column OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ(Column other)
            {
                throw Unsupported();
            }

            /// <summary>
            /// The other modulo this.
            /// </summary>
            protected virtual Column CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ(Column other)
            {
                throw Unsupported();
            }

            protected virtual Column KKEMIDGMLFCFLMGHEKGDLPJNCGGHDEKPIBMB()
            {
                throw Unsupported();
            }

            protected virtual Column DEMPLEGMIOELLKDIAHFKIOAGNCMECHGNEFHB(Column other)
            {
                throw Unsupported();
            }

            protected virtual Column EFBKONEIGGCDIBCPOJBGFKBCLPGMMJDJGMBE(Column other)
            {
                throw Unsupported();
            }

            protected virtual Column EPABBGGEFGDKJJBOGAGGONMLNGKOGKKDECPM(Column other)
            {
                throw Unsupported();
            }

            // The operators work in place on the operand of higher rank and return it. A wider
            // right operand takes the reversed form: a - b as -b + a, a / b and a % b through
            // the reversed division and modulo.

            public static Column operator +(Column left, Column right)
            {
                return Widens(left, right) ? right.JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(left) : left.JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(right);
            }

            public static Column operator -(Column left, Column right)
            {
                return Widens(left, right) ? right.IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC().JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(left) : left.KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN(right);
            }

            public static Column operator *(Column left, Column right)
            {
                return Widens(left, right) ? right.KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP(left) : left.KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP(right);
            }

            public static Column operator /(Column left, Column right)
            {
                return Widens(left, right) ? right.GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL(left) : left.EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG(right);
            }

            public static Column operator %(Column left, Column right)
            {
                return Widens(left, right) ? right.CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ(left) : left.OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ(right);
            }

            public static Column operator -(Column operand)
            {
                return operand.IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC();
            }

            public static Column operator ~(Column operand)
            {
                return operand.KKEMIDGMLFCFLMGHEKGDLPJNCGGHDEKPIBMB();
            }

            public static Column operator &(Column left, Column right)
            {
                return Widens(left, right) ? right.DEMPLEGMIOELLKDIAHFKIOAGNCMECHGNEFHB(left) : left.DEMPLEGMIOELLKDIAHFKIOAGNCMECHGNEFHB(right);
            }

            public static Column operator |(Column left, Column right)
            {
                return Widens(left, right) ? right.EFBKONEIGGCDIBCPOJBGFKBCLPGMMJDJGMBE(left) : left.EFBKONEIGGCDIBCPOJBGFKBCLPGMMJDJGMBE(right);
            }

            public static Column operator ^(Column left, Column right)
            {
                return Widens(left, right) ? right.EPABBGGEFGDKJJBOGAGGONMLNGKOGKKDECPM(left) : left.EPABBGGEFGDKJJBOGAGGONMLNGKOGKKDECPM(right);
            }

            #endregion
        }
    }
}
