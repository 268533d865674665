/*
 * Makes the empty (null) column of each data type and holds the key the storage's pages are cached
 * under. The four-argument overload picks a column class in a switch. Most types return their new
 * column at once. Pairs that share a class (BigInt and Timestamp, Money and SmallMoney, DateTime
 * and SmallDateTime, VarBinary and Image) and the two text types break out instead, and the column
 * is then given the requested type. The three-argument overload supplies the default character
 * length.
 */
using System.Globalization;

using VistaDB;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The storage base of the database and its tables. This part makes the empty column of each
    /// data type.
    /// </summary>
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        /// <summary>
        /// The length a character column gets when none is given.
        /// </summary>
        private static readonly int DefaultLength = 8192;

        /// <summary>
        /// Set by AttachFile along with the file, page size and encryption; the handle
        /// synchronization skips a storage whose id equals the row constant it compares against.
        /// </summary>
        private ulong storageId;

        /// <summary>
        /// The key the storage's pages are cached under.
        /// </summary>
        internal ulong StorageId
        {
            get { return storageId; }
        }

        internal static Row.Column BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType type, bool caseInsensitive, CultureInfo culture)
        {
            // Example: VarChar through this overload gives a VarChar column 8192 characters long;
            // non-character types ignore the size.
            return BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, DefaultLength, caseInsensitive, culture);
        }

        /// <summary>
        /// An empty (null) column of the type; the size is the length of a character column.
        /// </summary>
        internal static Row.Column BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType type, int size, bool caseInsensitive, CultureInfo culture)
        {
            // Assigned only on the cases that break; every other case returns or throws, so it is
            // always set when the code after the switch runs.
            Row.Column column;
            switch (type)
            {
                case VistaDBType.Char:
                    return new CharField(null, size, CharField.DefaultCodePage, culture, caseInsensitive);
                case VistaDBType.NChar:
                    return new NCharField(null, size, culture, caseInsensitive, CharField.DefaultCodePage);
                case VistaDBType.VarChar:
                    return new VarCharField(null, size, CharField.DefaultCodePage, culture, caseInsensitive);
                case VistaDBType.NVarChar:
                    return new NVarCharField(null, size, culture, caseInsensitive);
                case VistaDBType.TinyInt:
                    return new HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL();
                case VistaDBType.SmallInt:
                    return new IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK();
                case VistaDBType.Int:
                    return new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO();
                case VistaDBType.BigInt:
                // Both types share one class, so the type is set on the column after the switch.
                case VistaDBType.Timestamp:
                    column = new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE();
                    break;
                case VistaDBType.Real:
                    return new FloatDataType();
                case VistaDBType.Float:
                    return new DoubleDataType();
                case VistaDBType.Decimal:
                    return new DecimalColumn();
                case VistaDBType.Money:
                case VistaDBType.SmallMoney:
                    column = new JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK();
                    break;
                case VistaDBType.Bit:
                    return new BooleanDataType();
                case VistaDBType.DateTime:
                case VistaDBType.SmallDateTime:
                    column = new PHIKPLMLPAKDIFGDHDAACJBIFFFDPJNLANMG();
                    break;
                case VistaDBType.UniqueIdentifier:
                    return new OGOPHLEIMNEPPFINHJAFIONFJLNLEDLEEHEF();
                case VistaDBType.VarBinary:
                case VistaDBType.Image:
                    column = new VarBinaryField();
                    break;
                case VistaDBType.Text:
                    // Text and NText use the same class and differ only in the code page they
                    // store in.
                    column = new TextField(CharField.DefaultCodePage, culture, caseInsensitive);
                    break;
                case VistaDBType.NText:
                    column = new TextField(CharField.UnicodeCodePage, culture, caseInsensitive);
                    break;
                default:
                    // Any type not listed, such as a new enum value, fails with error 179 naming
                    // the type.
                    throw new VistaDBException(179, type.ToString());
            }

            // Gives the column the requested type, which its class alone cannot tell within a
            // shared pair.
            column.EDCHKNEPPPNHIFKDFABGEPHIKPFEKIHIEOBD(type);
            return column;
        }
    }
}
