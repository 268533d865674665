using System;

using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Row
    {
        /// <summary>
        /// What a column carries as part of a table schema: its caption and description, the
        /// sync mark, its ordinal in the schema and the size class of its type.
        /// </summary>
        internal abstract partial class Column
        {
            private string caption;
            private string description;
            private bool isSync;
            /// <summary>
            /// The position the column was added at in its schema; it is never reused, so it
            /// still names the column after renames, drops and reorders.
            /// </summary>
            private int ordinal;

            /// <summary>
            /// Copies the schema attributes of the source; the copy constructor calls it.
            /// </summary>
            private void CopySchemaAttributes(Column source)
            {
                caption = source.caption;
                description = source.description;
                isSync = source.isSync;
                ordinal = source.ordinal;
            }

            public string Caption
            {
                get { return caption; }
                set { caption = value; }
            }

            public string Description
            {
                get { return description; }
                set { description = value; }
            }

            /// <summary>
            /// A column the engine keeps for synchronization.
            /// </summary>
            public bool IsSync
            {
                get { return isSync; }
                internal set { isSync = value; }
            }

            /// <summary>
            /// The columns the engine adds itself are the sync columns.
            /// </summary>
            public bool IsSystem
            {
                get { return isSync; }
            }

            /// <summary>
            /// Only character and text columns have a code page; other types give 0.
            /// </summary>
            public int CodePage
            {
                get
                {
                    CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ characters = this as CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ;
                    if (characters != null)
                        return characters.CodePage;
                    TextField text = this as TextField;
                    return text != null ? text.CodePage : 0;
                }
            }

            /// <summary>
            /// Only byte-array columns keep their value outside the row.
            /// </summary>
            public bool ExtendedType
            {
                get
                {
                    HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH array = this as HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH;
                    return array != null && array.ExtendedType;
                }
            }

            /// <summary>
            /// Types whose values all take the same room; the character and binary types are
            /// the ones whose length is declared.
            /// </summary>
            public bool FixedType
            {
                get
                {
                    switch (Type)
                    {
                        case VistaDBType.Char:
                        case VistaDBType.NChar:
                        case VistaDBType.VarChar:
                        case VistaDBType.NVarChar:
                        case VistaDBType.Text:
                        case VistaDBType.NText:
                        case VistaDBType.VarBinary:
                        case VistaDBType.Image:
                            return false;
                        default:
                            return true;
                    }
                }
            }

            /// <summary>
            /// The system flag of the column, as the type signature stores it.
            /// </summary>
            internal bool CNEOLDJGLCPMCCGPOJJFAABHDNCLEIPFGBAN()
            {
                return IsSystem;
            }

            internal int JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC()
            {
                return ordinal;
            }

            internal void OAACIFNMICKKIOJLGJCEDLFMFALAMCKBOOLO(int value)
            {
                ordinal = value;
            }

            /// <summary>
            /// The form a name is kept and looked up in: trailing blanks are dropped; null stays
            /// null.
            /// </summary>
            internal static string PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(string name)
            {
                return name == null ? null : name.TrimEnd();
            }

            /// <summary>
            /// The type named by its enum name, as a schema export writes it; case is ignored.
            /// </summary>
            internal static VistaDBType ParseType(string name)
            {
                return (VistaDBType)Enum.Parse(typeof(VistaDBType), name, true);
            }
        }
    }
}
