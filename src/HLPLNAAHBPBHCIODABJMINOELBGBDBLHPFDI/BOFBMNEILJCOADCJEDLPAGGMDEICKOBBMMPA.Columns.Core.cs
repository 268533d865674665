/*
 * Builds an empty column for this storage: it resolves the culture, length and code page first,
 * builds the four character types directly and hands every other type to the general column
 * factory.
 */
using System.Globalization;

using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        /// <summary>
        /// An empty column of the type in the storage's culture: character columns take the
        /// length and code page given (the defaults for 0), and a sync column is marked so.
        /// </summary>
        internal Row.Column KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP(VistaDBType type, short maxLength, int codePage, bool caseInsensitive, bool isSync)
        {
            CultureInfo culture = GetCulture();
            // Any length of 0 or below takes DefaultLength, so 0 gives DefaultLength and 20 gives
            // 20.
            int size = maxLength > 0 ? maxLength : DefaultLength;
            int page = codePage == 0 ? CharField.DefaultCodePage : codePage;
            Row.Column column;
            switch (type)
            {
                case VistaDBType.Char:
                    column = new CharField(null, size, page, culture, caseInsensitive);
                    break;
                case VistaDBType.NChar:
                    // NChar takes the code page as its last argument, unlike Char and VarChar.
                    column = new NCharField(null, size, culture, caseInsensitive, page);
                    break;
                case VistaDBType.VarChar:
                    column = new VarCharField(null, size, page, culture, caseInsensitive);
                    break;
                case VistaDBType.Text:
                    // Text gets no length; its type is set on the column just after it is built.
                    column = new TextField(page, culture, caseInsensitive);
                    column.EDCHKNEPPPNHIFKDFABGEPHIKPFEKIHIEOBD(type);
                    break;
                default:
                    column = BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, size, caseInsensitive, culture);
                    break;
            }
            // Every branch reaches this line, so the sync mark is set whatever the type.
            column.IsSync = isSync;
            return column;
        }
    }
}
