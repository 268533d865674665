/*
 * Static helpers for the engine's column types. They map between VistaDBType and CLR types, rank
 * types to choose a result type, sort types into families, check type compatibility, parse hex
 * text into bytes and test for read-only open modes. The type-to-CLR lookup uses a table that the
 * static constructor fills, indexed by the enum's numeric value. Ranking works through MNDDBLDF…,
 * which compares two types by subtracting values from a helper on Row.Column. AJONBAEC… and
 * HJPMJCNI… pick a result type from that ranking. The other members are separate predicates and
 * converters.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    using VistaDB;

    internal class LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG
    {
        #region Fields
        /// <summary>
        /// Set to NChar by the static constructor; it is public and static, so writes to it are
        /// seen by every caller.
        /// </summary>
        public static VistaDB.VistaDBType HAEDIMABFKCDPGBPDNDMNMHEEHOAHDEEPBLG;
        /// <summary>
        /// Index i holds the CLR type for the VistaDBType whose numeric value is i; the table has
        /// 25 entries, so it only works while the enum order matches it.
        /// </summary>
        private static System.Type[] systemTypes;
        #endregion

        #region Methods
        public LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        public static System.Type BJPOALNILCPHEGAJKLBMADKCNBOECCCNJEOP(VistaDB.VistaDBType type)
        {
            // The enum value is used as an array index, so a value outside 0..24 throws
            // IndexOutOfRangeException.
            return systemTypes[(int)type];
        }

        public static VistaDB.VistaDBType BPDHEFNGGNHFCHDJCHCLKBKAPKJKONEJFJDI(System.Type type)
        {
            System.TypeCode code;
            // Switching on the TypeCode treats enum types as their underlying integer type, since
            // GetTypeCode reports that type for enums.
            code = System.Type.GetTypeCode(type);
            System.TypeCode typeCode;
            typeCode = code;
            switch (typeCode)
            {
                case System.TypeCode.Empty:
                case System.TypeCode.DBNull:
                    {
                        return VistaDB.VistaDBType.Unknown;
                    }
                // Unsigned types map to the signed type of the same width, so a UInt32 becomes
                // Int, the same as an Int32.
                case System.TypeCode.Byte:
                    {
                        return VistaDB.VistaDBType.TinyInt;
                    }
                case System.TypeCode.UInt16:
                    {
                        return VistaDB.VistaDBType.SmallInt;
                    }
                case System.TypeCode.UInt32:
                    {
                        return VistaDB.VistaDBType.Int;
                    }
                case System.TypeCode.UInt64:
                    {
                        return VistaDB.VistaDBType.BigInt;
                    }
                case System.TypeCode.SByte:
                    {
                        return VistaDB.VistaDBType.TinyInt;
                    }
                case System.TypeCode.Int16:
                    {
                        return VistaDB.VistaDBType.SmallInt;
                    }
                case System.TypeCode.Int32:
                    {
                        return VistaDB.VistaDBType.Int;
                    }
                case System.TypeCode.Int64:
                    {
                        return VistaDB.VistaDBType.BigInt;
                    }
                case System.TypeCode.Single:
                    {
                        return VistaDB.VistaDBType.Real;
                    }
                // Char and String both map to NChar, so a single character is handled as a
                // character string.
                case System.TypeCode.Char:
                    {
                        return VistaDB.VistaDBType.NChar;
                    }
                case System.TypeCode.Boolean:
                    {
                        return VistaDB.VistaDBType.Bit;
                    }
                case System.TypeCode.Double:
                    {
                        return VistaDB.VistaDBType.Float;
                    }
                case System.TypeCode.DateTime:
                    {
                        return VistaDB.VistaDBType.DateTime;
                    }
                case System.TypeCode.String:
                    {
                        return VistaDB.VistaDBType.NChar;
                    }
                case System.TypeCode.Decimal:
                    {
                        return VistaDB.VistaDBType.Decimal;
                    }
                case System.TypeCode.Object:
                    {
                        // Among Object-coded types only Guid and byte[] are known; any other class
                        // or struct falls through to Unknown.
                        if (type == typeof(System.Guid))
                        {
                            return VistaDB.VistaDBType.UniqueIdentifier;
                        }
                        if (type == typeof(byte[]))
                        {
                            return VistaDB.VistaDBType.Image;
                        }
                        break;
                    }
            }
            return VistaDB.VistaDBType.Unknown;
        }

        public static int MNDDBLDFDGIFLPHKPEENHBBEBMHHKEDLGMAA(VistaDB.VistaDBType left, VistaDB.VistaDBType right)
        {
            // The result is negative when left ranks below right, zero when both rank the same and
            // positive otherwise; for example, a left rank of 3 and a right rank of 5 give -2.
            return (int)HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(left) - (int)HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED(right);
        }

        public static VistaDB.VistaDBType AJONBAECGKEJFGJHGFJIBNHELDKEIDBBFMJF(VistaDB.VistaDBType left, VistaDB.VistaDBType right)
        {
            // Right is chosen only when it ranks strictly higher, so on a tie the left type is
            // returned.
            if (MNDDBLDFDGIFLPHKPEENHBBEBMHHKEDLGMAA(left, right) < 0)
            {
                return right;
            }
            return left;
        }

        /// <summary>
        /// Picks a numeric result type: two numeric types give the higher-ranked one, a single
        /// numeric type wins alone, and two non-numeric types give Float. For example, (Int, NChar)
        /// gives Int and (NChar, DateTime) gives Float.
        /// </summary>
        public static VistaDB.VistaDBType HJPMJCNIMMEIMDENGFPKHHDHJOPFINNHJIKO(VistaDB.VistaDBType left, VistaDB.VistaDBType right)
        {
            bool leftNumeric;
            bool rightNumeric;
            leftNumeric = PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(left);
            rightNumeric = PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(right);
            if (leftNumeric && rightNumeric)
            {
                return AJONBAECGKEJFGJHGFJIBNHELDKEIDBBFMJF(left, right);
            }
            if (leftNumeric)
            {
                return left;
            }
            if (rightNumeric)
            {
                return right;
            }
            return VistaDB.VistaDBType.Float;
        }
        
        /// <summary>
        /// True for the six fixed- and variable-length character types, both ANSI and Unicode.
        /// </summary>
        public static bool JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO(VistaDB.VistaDBType type)
        {
            VistaDB.VistaDBType kind;
            kind = type;
            switch (kind)
            {
                case VistaDB.VistaDBType.Char:
                case VistaDB.VistaDBType.NChar:
                case VistaDB.VistaDBType.VarChar:
                case VistaDB.VistaDBType.NVarChar:
                case VistaDB.VistaDBType.Text:
                case VistaDB.VistaDBType.NText:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        
        /// <summary>
        /// Numeric includes both money types and the floating and decimal types, unlike the
        /// integer-only check below.
        /// </summary>
        public static bool PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(VistaDB.VistaDBType type)
        {
            VistaDB.VistaDBType kind;
            kind = type;
            switch (kind)
            {
                case VistaDB.VistaDBType.TinyInt:
                case VistaDB.VistaDBType.SmallInt:
                case VistaDB.VistaDBType.Int:
                case VistaDB.VistaDBType.BigInt:
                case VistaDB.VistaDBType.Real:
                case VistaDB.VistaDBType.Float:
                case VistaDB.VistaDBType.Decimal:
                case VistaDB.VistaDBType.Money:
                case VistaDB.VistaDBType.SmallMoney:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        
        /// <summary>
        /// Only the four integer widths count here, from TinyInt through BigInt.
        /// </summary>
        public static bool IHANIPNDDIOCKPINDMCDCPJONDDNENIEKFAF(VistaDB.VistaDBType type)
        {
            VistaDB.VistaDBType kind;
            kind = type;
            switch (kind)
            {
                case VistaDB.VistaDBType.TinyInt:
                case VistaDB.VistaDBType.SmallInt:
                case VistaDB.VistaDBType.Int:
                case VistaDB.VistaDBType.BigInt:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        
        public static bool AALDNOGOKOANCCKKLBICPCEKIKGNCHEHEKBM(VistaDB.VistaDBType type)
        {
            VistaDB.VistaDBType kind;
            kind = type;
            if ((kind == VistaDB.VistaDBType.DateTime) || (kind == VistaDB.VistaDBType.SmallDateTime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for the large text types and the binary types Image and VarBinary.
        /// </summary>
        public static bool IIBNDDILGPHDFLDENOHCBAPOLJIADGDJOONL(VistaDB.VistaDBType type)
        {
            VistaDB.VistaDBType kind;
            kind = type;
            switch (kind)
            {
                case VistaDB.VistaDBType.Text:
                case VistaDB.VistaDBType.NText:
                case VistaDB.VistaDBType.Image:
                case VistaDB.VistaDBType.VarBinary:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        
        public static bool KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(VistaDB.VistaDBType left, VistaDB.VistaDBType right)
        {
            // Both types are normalized first, so types that the helper maps to one type are
            // treated as equal.
            left = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.OPCKHACHEPDODOBFPJJOINFEHALOPEDFGAEA(left);
            right = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.OPCKHACHEPDODOBFPJJOINFEHALOPEDFGAEA(right);
            // An Unknown type on either side is taken as compatible; otherwise the types must be
            // equal or DataTypeMap must offer a conversion from left to right.
            return ((left == VistaDB.VistaDBType.Unknown) || (right == VistaDB.VistaDBType.Unknown)) || ((left == right) || (VistaDB.Engine.Core.DataTypeMap.GetConversion(left, right) != null));
        }

        /// <summary>
        /// Converts one hex digit to 0..15; characters that are neither digits nor 'A'..'F' go
        /// through the lowercase formula, so 'a'..'f' give 10..15.
        /// </summary>
        public static int JJFCOKGKKGIDCODNJGMDDEAFCKDPPLABHFDF(char c)
        {
            if ((c >= '0') && (c <= '9'))
            {
                return c - '0';
            }
            if ((c >= 'A') && (c <= 'F'))
            {
                return 10 + (c - 'A');
            }
            return 10 + (c - 'a');
        }

        /// <summary>
        /// Parses hex text whose first two characters are a prefix, reading pairs from the right.
        /// For "0x1F", count = 4/2-1 = 1 and the result is {0x1F}. For "0x1", the odd length raises
        /// count to 1, and the single digit at position 2 gives {0x01}. A text of length 2 returns
        /// {0}.
        /// </summary>
        public static byte[] FPAIGOCKPLBAKCPAKFFJFAOMHMJPCGLPKFKM(string text)
        {
            byte[] result;
            int index;
            int count;
            int position;
            count = (text.Length / 2) - 1;
            if ((count == 0) && ((text.Length % 2) == 0))
            {
                result = new byte[1];
                result[0] = 0;
                return result;
            }
            if ((text.Length % 2) != 0)
            {
                count++;
            }
            result = new byte[count];
            position = text.Length - 1;
            index = count - 1;
            while (index >= 0)
            {
                // When position reaches 2, only one digit is left after the prefix, so that digit
                // alone fills the leading byte instead of a pair.
                if (position == 2)
                {
                    result[index] = (byte) JJFCOKGKKGIDCODNJGMDDEAFCKDPPLABHFDF(text[position]);
                }
                else
                {
                    // The left digit of each pair is the high nibble: for "1F", 1<<4 | 15 = 0x1F.
                    result[index] = (byte) (JJFCOKGKKGIDCODNJGMDDEAFCKDPPLABHFDF(text[position]) | (JJFCOKGKKGIDCODNJGMDDEAFCKDPPLABHFDF(text[position - 1]) << 4));
                }
                position -= 2;
                index--;
            }
            return result;
        }

        /// <summary>
        /// True only for the three read-only open modes; every other mode counts as writable.
        /// </summary>
        public static bool IHFIOBHMOPNGBCDABEJGOIFNCHDGGGBPNCOC(VistaDB.VistaDBDatabaseOpenMode mode)
        {
            VistaDB.VistaDBDatabaseOpenMode openMode;
            openMode = mode;
            switch (openMode)
            {
                case VistaDB.VistaDBDatabaseOpenMode.ExclusiveReadOnly:
                case VistaDB.VistaDBDatabaseOpenMode.NonexclusiveReadOnly:
                case VistaDB.VistaDBDatabaseOpenMode.SharedReadOnly:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        #endregion

        static LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            HAEDIMABFKCDPGBPDNDMNMHEEHOAHDEEPBLG = VistaDB.VistaDBType.NChar;
            // The order must follow the enum values: the entries at indexes 1 to 6 are all string,
            // while both byte[] entries and both DateTime entries stand for different enum members
            // that share a CLR type.
            systemTypes = new System.Type[] { typeof(object), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(object), typeof(byte), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal), typeof(decimal), typeof(decimal), typeof(bool), typeof(object), typeof(System.DateTime), typeof(byte[]), typeof(byte[]), typeof(System.Guid), typeof(System.DateTime), typeof(long) };
        }
    }
}
