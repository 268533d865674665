/*
 * Exposes a SELECT statement (a view's query or a derived table) as a row source that the query
 * engine can read like a table. Column metadata is mostly forwarded to the wrapped
 * SelectStatement, which is cast to the same column-info interface this class implements. A
 * caller-supplied alias list can replace the column names. Writes are not done here but passed to
 * a second reader held in a protected field. That field starts as null, and each write first
 * checks that the reader exists and reports itself updatable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    #region DataReader class

    internal abstract class
    EHHEKCOMALEPECABAFKKADFKLGLLPCMOBCEE : HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL,
    LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN
    {
        /// <summary>
        /// The view this reader stands for, or null for a derived table; when null, the base
        /// constructor gets the alias as the source name.
        /// </summary>
        protected LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO JMEJBCEABIHLNPCIPCEGCOLHNIDEPKLOFKGC;

        /// <summary>
        /// The wrapped query; nearly every column method below casts it to the column-info
        /// interface and forwards to it.
        /// </summary>
        protected SelectStatement IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF;

        /// <summary>
        /// Target of Post and of every write call; null after construction, and while null
        /// IsUpdatable is false and the checked writes throw.
        /// </summary>
        protected HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM;

        /// <summary>
        /// Optional replacement column names by ordinal; when null, names come from the wrapped
        /// query.
        /// </summary>
        private List<string> columnAliases;

        #region Constructor

        /// <summary>
        /// A reader over the query source (a view's query when table is the view, or a derived
        /// table). The source is known by the view's name, or by its alias when there is no view.
        /// </summary>
        protected
        EHHEKCOMALEPECABAFKKADFKLGLLPCMOBCEE(Statement parent, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO table, List<string> columnNames, SelectStatement source, string alias, int index, int lineNumber, int symbolNumber)
            : base(parent, table == null ? alias : table.Name, alias, index, lineNumber, symbolNumber)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            JMEJBCEABIHLNPCIPCEGCOLHNIDEPKLOFKGC = table;
            // Only the reference is stored, so later changes the caller makes to the list show
            // through here.
            columnAliases = columnNames;
            IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF = source;
            // Updates stay disabled until this field is assigned after construction.
            ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM = null;
        }

        #endregion

        #region Local functions

        /// <summary>
        /// Guards the write overrides: throws VistaDBSQLException 605 when there is no update
        /// target or it is not updatable, passing three inherited members for the error report.
        /// </summary>
        private void CheckUpdatable()
        {
            if (null == ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM || !ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM.IsUpdatable)
                throw new VistaDB.Diagnostic.VistaDBSQLException(605, IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB,
                    GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
        }

        #endregion
        #region Object overrides

        public override void
        Post()
        {
            // Forwards to the update target without calling CheckUpdatable, so the target must
            // already be non-null here.
            ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM.Post();
        }

        #endregion
        #region IDataReader methods

        /// <summary>
        /// Returns null; a query source supplies no table schema, and the next two overrides
        /// likewise return null.
        /// </summary>
        public override VistaDB.DDA.IVistaDBTableSchema
        DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC()
        {
            return null;
        }

        public override VistaDB.Engine.Internal.IVistaDBColumnEx
        GetLastIdentity(string tableName)
        {
            return null;
        }

        public override string
        CreateIndex(string filePath, bool useMemoTable)
        {
            return null;
        }

        protected override LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN
        FJILIGBJLIHHLBAKJLIKBLGFAHFNDLMJJBEK()
        {
            // The query is prepared first, then this object itself is returned as the column-info
            // provider, so lookups go through the alias-aware methods below.
            IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.PrepareQuery();
            return this;
        }

        protected override void
        ELPAOKNMBGKBNPLMGPICINPAIGFBHNONCBDH()
        {
            // Each write override runs the same check and then delegates, so a non-updatable
            // source fails with 605 before the target is touched.
            CheckUpdatable();
            ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
        }

        protected override void
        BLBDPNNMABPMHBFMEALOHFIJFDFEKLJOFBAK(int ordinal, VistaDB.Engine.Internal.IVistaDBColumnEx value)
        {
            CheckUpdatable();
            // The ordinal and value go through unchanged; aliases rename columns but never remap
            // ordinals.
            ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM.GJJLFJJEPNGBECCEAMJFCBAJOIBJIIIMEDLL(ordinal, value);
        }

        protected override void
        KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO()
        {
            CheckUpdatable();
            ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM.KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB();
        }

        public override bool
        IsNativeTable
        {
            get {
                // Always false, since rows come from a query rather than a stored table.
                return false;
            }
        }

        public override bool
        IsUpdatable
        {
            get {
                // Same condition CheckUpdatable tests, so a true result means the write overrides
                // will not throw 605.
                return null != ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM && ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM.IsUpdatable;
            }
        }

        #endregion
        #region Column methods

        public SelectStatement
        OCFBNMLAMJFOPIKHFCAHKLNKNPJMDMKMGJGP()
        {
            // Hands out the wrapped query itself, not a copy.
            return IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF;
        }

        public string
        ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(int idx)
        {
            if (null != columnAliases) {
                // Aliases replace inner names by position; an idx beyond the alias list throws
                // ArgumentOutOfRangeException from the list indexer.
                return columnAliases[idx];
            }
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(idx);
        }

        public int
        KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(string name)
        {
            if (null == columnAliases) {
                // Without aliases the lookup and its not-found result are the wrapped query's own.
                return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(name);
            }
            // The comparer comes from a static factory, and a result of 0 counts as a match.
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC compare = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK();
            for (int i = 0, icount = columnAliases.Count; i < icount; ++i) {
                // The scan returns the first match, so with aliases ["x","x"] a lookup of "x"
                // gives 0, and a name not in the list gives -1.
                if (0 == compare.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(columnAliases[i], name, true)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// This and the later metadata methods forward unchanged; aliases affect only the column
        /// names.
        /// </summary>
        public int
        GetWidth(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).GetWidth(idx);
        }

        public bool
        GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(idx);
        }

        public string
        PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(int ordinal)
        {
            if (null != columnAliases) {
                // Same alias rule as the name method above: the alias list wins whenever it is
                // set.
                return columnAliases[ordinal];
            }
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(ordinal);
        }

        public string
        MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(idx);
        }

        public Type
        MANCLKMEGBOHDPEOPMBEGIHFAGJLHCGMMKPN(int ordinal)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).MANCLKMEGBOHDPEOPMBEGIHFAGJLHCGMMKPN(ordinal);
        }

        public bool
        CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(int idx)
        {
            // True whenever the inherited flag is set, whatever the wrapped column says; otherwise
            // the wrapped query decides.
            return JFEKAIBIHHIGKBKCPDNNAGLFJCNHOGBJLBIK ||
                ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(idx);
        }

        public VistaDB.VistaDBType
        FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(idx);
        }

        public bool
        GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(idx);
        }

        public bool
        IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(idx);
        }

        public bool
        GNBFMPNPLGJONCDAFIGGIKIEJFBHKLGBDDBP(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).GNBFMPNPLGJONCDAFIGGIKIEJFBHKLGBDDBP(idx);
        }

        public bool
        HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(idx);
        }

        public bool
        NGDEGPLICJLNFBBELLAEBCHHJHEJIAGNBNAD(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).NGDEGPLICJLNFBBELLAEBCHHJHEJIAGNBNAD(idx);
        }

        public string
        GetDataTypeName(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).GetDataTypeName(idx);
        }

        public DataTable
        GetSchemaTable()
        {
            // Built by the wrapped query, so it carries the inner names until the loop below
            // renames them.
            DataTable ret = ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).GetSchemaTable();
            // The alias list must have an entry for every schema row, or indexing it throws
            // ArgumentOutOfRangeException.
            if (null != columnAliases) {
                // The base name stays the inner column's, so updates still find the source column.
                for (int row = 0, count = ret.Rows.Count; row < count; ++row) {
                    // Each schema row is taken to be the column with the same ordinal. With
                    // aliases ["a","b"], row 0 gets "a" as its ColumnName, and row 1 gets "b".
                    ret.Rows[row]["ColumnName"] = columnAliases[row];
                    // This call forwards to the wrapped query, so its value does not depend on the
                    // alias list.
                    ret.Rows[row]["BaseColumnName"] = MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(row);
                }
            }
            return ret;
        }

        public string
        AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(int ordinal)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(ordinal);
        }

        public string
        CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(idx);
        }

        public bool
        JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(idx);
        }

        public int
        LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(int idx)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(idx);
        }

        public string
        GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(int idx, out string dbName, out string tbName)
        {
            // Both out values are filled by the wrapped query; this reader adds nothing of its
            // own.
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(idx, out dbName, out tbName);
        }

        public string
        JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(int idx, out bool allowNull)
        {
            return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(idx, out allowNull);
        }

        public int
        ColumnCount
        {
            get {
                // Count comes from the wrapped query even when aliases are set; the alias list is
                // not checked against it.
                return ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF).ColumnCount;
            }
        }

        #endregion
    }

    #endregion
}
