using System;
using System.Collections.Generic;
using System.Globalization;

namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal partial class LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP
    {
        /// <summary>
        /// Bits of the header type: none set is a unique index (the type a table storage has too).
        /// </summary>
        private static readonly uint PlainTypeBit = 1u;
        private static readonly uint PrimaryTypeBit = 2u;
        private static readonly uint FullTextTypeBit = 4u;

        private IndexHeader header;
        private KeyExpression keyExpression;
        private bool fullText;
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database database;

        /// <summary>
        /// The index has no record in the catalog yet: it is built, then written there.
        /// </summary>
        private bool isNew;

        /// <summary>
        /// The keys taken from the table's rows while the index is built; null when no build runs.
        /// </summary>
        private List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row> pendingKeys;

        /// <summary>
        /// The index alias of the table: its keys are the columns the key expression names, in the
        /// table's file. An index the catalog holds for the table is opened at its header and kept
        /// up to date by the table storage from now on; any other index is new, and gets its pages
        /// when the table builds its indexes. The file name is empty for an index in its table's
        /// file; the connection is the one the table's expressions run in.
        /// </summary>
        internal static LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(string fileName, string alias, string expression, bool fullText, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage parent, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM connection, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database database, CultureInfo culture, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption)
        {
            KeyExpression key = new KeyExpression(expression, parent, encryption);
            ulong position = FindStoredPosition(database, parent.StorageId, alias);
            LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index = new LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP(alias, parent.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO(), position, parent.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), encryption, key.Pattern, parent);
            index.keyExpression = key;
            index.fullText = fullText;
            index.database = database;
            index.header = new IndexHeader(index, parent.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), culture);
            if (position == HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
            {
                index.isNew = true;
            }
            else
            {
                index.OpenStorage(position);
                parent.RegisterIndex(index);
            }
            return index;
        }

        /// <summary>
        /// The page of the header of the table's index of that name, as its catalog record keeps
        /// it; none when the catalog holds no such index.
        /// </summary>
        private static ulong FindStoredPosition(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database database, ulong tableId, string alias)
        {
            ulong position = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
            if (database == null || tableId == HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
            {
                return position;
            }
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM stored = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM();
            database.LockTree();
            try
            {
                database.DFKPBBLOLOADHIIBEPBOLILHNEOKGOGMFKGP(tableId, stored);
            }
            finally
            {
                database.UnlockTree(false);
            }
            string name = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(alias);
            VistaDB.DDA.IVistaDBIndexInformation information;
            if (name != null && stored.TryGetValue(name, out information))
            {
                position = ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation)information).GetPosition();
            }
            return position;
        }

        /// <summary>
        /// Reads the header at its page and puts the tree on the root it names.
        /// </summary>
        private void OpenStorage(ulong position)
        {
            header.Activate(position);
            ResetLayout(IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO(), position, header.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ());
            Tree.GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(header.GetRootNode());
        }

        /// <summary>
        /// The header of the index, its type and option taken from the index information.
        /// </summary>
        internal IndexHeader MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD()
        {
            uint type = TypeBits();
            if (header.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD() != type)
            {
                header.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
                header.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(type);
            }
            if (information != null)
            {
                header.SetOption(information.FKConstraint);
            }
            return header;
        }

        private uint TypeBits()
        {
            uint type = 0u;
            if (information != null && !information.Unique)
            {
                type |= PlainTypeBit;
            }
            if (BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM())
            {
                type |= PrimaryTypeBit;
            }
            if (information != null ? information.FullTextSearch : fullText)
            {
                type |= FullTextTypeBit;
            }
            return type;
        }

        /// <summary>
        /// The key expression as it is stored: "A;DESC(B)".
        /// </summary>
        internal string ODLDLBGIELIDEKLPJFJDGJPKDPGDJDCNHBOD()
        {
            return keyExpression.Text;
        }

        /// <summary>
        /// The key columns as stored in the catalog, two bytes a column: the low byte of the
        /// column's row index, then its higher bits moved up one with the descending flag in bit 0.
        /// </summary>
        internal byte[] INPAANMMCCDFPCAPHABHGPKMJNBOHLHCNMAP()
        {
            return keyExpression.GetKeyData();
        }

        internal KeyExpression HAEKBJMEGEINCBHLBNGLLFFONMADDGHJFPKM()
        {
            return keyExpression;
        }

        internal override uint TransactionId
        {
            get { return ParentRowset == null ? 0u : ParentRowset.TransactionId; }
        }

        #region Build

        /// <summary>
        /// Readies the index for a build over the table's rows: a new index takes a header page
        /// and starts to gather keys, and weight tells the memory a key takes. An index that is
        /// built already needs nothing: the table storage keeps it up to date. True when the index
        /// is to be built.
        /// </summary>
        internal bool PIMGAENPHBCKHLICOBFHENPMHHAOKCPIKEIN(uint rows, ref int weight)
        {
            if (!isNew)
            {
                return false;
            }
            if (StorageId == HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
            {
                ulong position = GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1);
                ResetLayout(IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO(), position, OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ());
            }
            pendingKeys = new List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row>((int)Math.Min(rows, 65536u));
            weight = CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GetMemoryApartment(null);
            return true;
        }

        /// <summary>
        /// Takes the key of the table's row under its cursor, while the index is built. The keys
        /// are kept until the build finishes, so the end of a batch changes nothing here.
        /// </summary>
        internal void DBOCALHFNMOGIALNBJGGCPPJJGAJDDAMAGHG(bool batchEnd)
        {
            if (pendingKeys == null)
            {
                return;
            }
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row = ParentRowset.GCNIGNAFCGFBLCECPHFKFOECBMJJGAONLAOM();
            if (!ParentRowset.EHKLDMEBIGGKBGIJNKIJAPECINLDEPFJANCN(row, ParentRowset.TransactionId))
            {
                return;
            }
            pendingKeys.Add(keyExpression.KeyOf(row, Conversion));
        }

        /// <summary>
        /// Finishes the build: the keys go into the tree in key order, the header names its root
        /// and is written, the table storage keeps the index up to date from now on, and the
        /// index, unless temporary, gets its catalog record.
        /// </summary>
        internal void PJLDFEHODNENPMDDHLCNKJLIHBBHAJOEDCJO()
        {
            if (pendingKeys == null)
            {
                return;
            }
            List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row> keys = pendingKeys;
            pendingKeys = null;
            if (keys.Count == 0)
            {
                Tree.KMJIAOFFJJLFBJANGMOBCAJOJBANPNKJFMKB();
            }
            else
            {
                keys.Sort(delegate(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row left, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row right)
                {
                    int result = left - right;
                    return result != 0 ? result : left.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG().CompareTo(right.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
                });
                foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key in keys)
                {
                    Tree.JNFPNGKHLKAEDFFNBKGCPJALAMLMPPGHCLKI(key);
                }
                Tree.PBJGABOAEOGPKLENMGDLCOPJAIOCGPPFLOKM();
            }
            Tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            Tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();
            IndexHeader indexHeader = MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD();
            indexHeader.SetRootNode(Tree.MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF().PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
            indexHeader.AAOJDKNBINPLIOCJHLDJKJFHEPKGEHPEMMEK();
            indexHeader.ICGMMBOHOIOGPODFBKPEGBJMAMJHECKNOPHD(StorageId);
            ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage)ParentRowset).RegisterIndex(this);
            isNew = false;
            if (database != null && !JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB())
            {
                database.NIDNCBPDFDGNIPEOAEABCOEFPJHMGCLMMBPL(this);
            }
        }

        /// <summary>
        /// Ends the build: the keys gathered are let go; closing also frees the cached pages.
        /// </summary>
        internal void PMEECPFBKKLIFIJEMLPEFBNFPPNAPDCLDGHH(bool close)
        {
            pendingKeys = null;
            if (close)
            {
                PMEECPFBKKLIFIJEMLPEFBNFPPNAPDCLDGHH();
            }
        }

        /// <summary>
        /// Frees the cached pages of the index, all but the root.
        /// </summary>
        internal void PMEECPFBKKLIFIJEMLPEFBNFPPNAPDCLDGHH()
        {
            Tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();
            NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(true);
        }

        #endregion

        /// <summary>
        /// The table storage stops keeping the index up to date before the index goes.
        /// </summary>
        internal override void Dispose()
        {
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage table = ParentRowset as HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage;
            if (table != null)
            {
                table.UnregisterIndex(this);
            }
            pendingKeys = null;
            base.Dispose();
        }

        /// <summary>
        /// The header of an index storage: the storage header with the root of the key tree, and
        /// after it the index option.
        /// </summary>
        internal class IndexHeader : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage.DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA
        {
            private int optionIndex;

            internal IndexHeader(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, int pageSize, CultureInfo culture)
                : base(storage, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId.BplusTreeRootNode, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.Type.Unique, pageSize, culture)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                optionIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BooleanDataType(false));
            }

            /// <summary>
            /// The index option: whether the index serves a foreign key.
            /// </summary>
            internal bool HCGOLNDPFNNGPFCJJJDIAPJADELKNMLMFJAD()
            {
                return (bool)base[optionIndex].Value;
            }

            internal void SetOption(bool value)
            {
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(HCGOLNDPFNNGPFCJJJDIAPJADELKNMLMFJAD() != value);
                base[optionIndex].Value = value;
            }
        }

        /// <summary>
        /// The key expression of an index: the table columns it names, in key order, each
        /// ascending or, written DESC(name), descending; and the layout of the keys made of them.
        /// </summary>
        internal class KeyExpression
        {
            private string text;
            private List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column> columns = new List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column>();
            private List<bool> descending = new List<bool>();
            private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern;

            /// <summary>
            /// A column the expression names that the table lacks fails with error 181.
            /// </summary>
            internal KeyExpression(string expression, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                text = IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.IBHPLFOGOMMNEBLKJLKFLNFFLNEPKHDIMIAP(expression ?? string.Empty);
                foreach (string part in text.Split(';'))
                {
                    if (part.Length == 0)
                    {
                        continue;
                    }
                    string name = part;
                    bool down = false;
                    if (part.StartsWith("DESC(", StringComparison.OrdinalIgnoreCase) && part.EndsWith(")"))
                    {
                        name = part.Substring(5, part.Length - 6).Trim();
                        down = true;
                    }
                    HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column = table.BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(name);
                    if (column == null)
                    {
                        throw new VistaDB.Diagnostic.VistaDBException(181, name);
                    }
                    columns.Add(column);
                    descending.Add(down);
                }
                int[] order = new int[columns.Count];
                for (int i = 0; i < order.Length; i++)
                {
                    order[i] = descending[i] ? -(i + 1) : i + 1;
                }
                pattern = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0u, true, encryption, order);
                foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column in columns)
                {
                    pattern.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
                }
            }

            internal string Text
            {
                get { return text; }
            }

            /// <summary>
            /// The layout of the keys: a copy of each key column, named as in the table.
            /// </summary>
            internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Pattern
            {
                get { return pattern; }
            }

            /// <summary>
            /// The table's columns of the key, in key order; their row indexes are those of the
            /// table's rows.
            /// </summary>
            internal List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column> GJGMCEEHHONHHIMLEAHMDHPPOMJKKBGCNEAB()
            {
                return new List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column>(columns);
            }

            internal byte[] GetKeyData()
            {
                byte[] data = new byte[2 * columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    int rowIndex = columns[i].RowIndex;
                    data[2 * i] = (byte)(rowIndex & 0xFF);
                    data[2 * i + 1] = (byte)((((rowIndex >> 8) & 7) << 1) | (descending[i] ? 1 : 0));
                }
                return data;
            }

            /// <summary>
            /// The key of a table row: the row's key columns, converted to the key's types, and
            /// the row's id and transaction; a leaf key points at no node.
            /// </summary>
            internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row KeyOf(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row, VistaDB.Engine.Core.DataTypeMap conversion)
            {
                HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                for (int i = 0; i < columns.Count; i++)
                {
                    conversion.Convert(row[columns[i].RowIndex], key[i]);
                }
                key.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
                key.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(row.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ());
                key.CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ);
                return key;
            }
        }
    }
}
