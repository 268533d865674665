using System.Collections.Generic;

using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Row
    {
        /// <summary>
        /// The columns whose values live in pages outside the row (Text, NText, Image,
        /// VarBinary), or null when the row has none. Such a row is not whole in its own buffer.
        /// </summary>
        internal List<Column> Extensions
        {
            get
            {
                List<Column> extensions = null;
                foreach (Column column in this)
                {
                    switch (column.Type)
                    {
                        case VistaDBType.Text:
                        case VistaDBType.NText:
                        case VistaDBType.Image:
                        case VistaDBType.VarBinary:
                            if (extensions == null)
                                extensions = new List<Column>();
                            extensions.Add(column);
                            break;
                    }
                }
                return extensions;
            }
        }
    }
}
