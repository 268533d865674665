using System;
using System.Globalization;

using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// What the row-expression language asks of the storage it runs against: its conversion
    /// rules, culture and case setting, and its columns by name.
    /// </summary>
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        internal abstract VistaDB.Engine.Core.DataTypeMap Conversion { get; }

        internal abstract bool CaseSensitive { get; }

        internal abstract string Name { get; }

        internal abstract CultureInfo GetCulture();

        /// <summary>
        /// The storage's columns, in row order.
        /// </summary>
        internal abstract Row MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN();

        /// <summary>
        /// An empty column of the type, with the storage's culture and case setting. It holds a
        /// value on its way to a column, so its text has no length limit: that column sets one.
        /// </summary>
        internal Row.Column CreateEmptyColumn(VistaDBType type)
        {
            return BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, int.MaxValue, !CaseSensitive, GetCulture());
        }

        /// <summary>
        /// Names and keywords are matched in the storage's culture, ignoring case.
        /// </summary>
        internal StringComparer GetComparer()
        {
            return StringComparer.Create(GetCulture(), true);
        }

        internal Row.Column BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(string name)
        {
            StringComparer comparer = GetComparer();
            foreach (Row.Column column in MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN())
            {
                if (column.Name != null && comparer.Equals(column.Name, name))
                    return column;
            }
            return null;
        }

        /// <summary>
        /// The column whose name stands at the index of the source as a whole word, the longest
        /// of them; null when there is none.
        /// </summary>
        internal Row.Column Find(char[] source, int index, bool caseSensitive)
        {
            Row.Column found = null;
            foreach (Row.Column column in MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN())
            {
                string name = column.Name;
                if (string.IsNullOrEmpty(name) || index + name.Length > source.Length || (found != null && name.Length <= found.Name.Length))
                    continue;
                int end = index + name.Length;
                if (end < source.Length && (char.IsLetterOrDigit(source[end]) || source[end] == '_'))
                    continue;
                if (string.Compare(new string(source, index, name.Length), name, !caseSensitive, GetCulture()) == 0)
                    found = column;
            }
            return found;
        }
    }
}
