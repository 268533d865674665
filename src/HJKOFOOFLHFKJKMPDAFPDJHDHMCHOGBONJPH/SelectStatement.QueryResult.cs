/*
 * Serves a SELECT statement's result: it describes the result columns, moves a row cursor and
 * reads values from the current row. The per-column accessors each fetch a ResultColumn by index
 * from the NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC list, and GetSchemaTable collects the same
 * properties into a DataTable. FirstRow and NextRow share the end-of-table flag and a row counter,
 * and stop once the counter reaches the limit returned by FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH.
 * GetValue and GetColumn return null once that flag is set, which Close also does. FirstRow must
 * run before NextRow so the counter starts at 0 or 1.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {

  internal partial class SelectStatement
    : LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA,
      LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN,
      VistaDB.Engine.Internal.IQueryResult {

    /// <summary>
    /// Walks every entry of NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL and writes into its target. A
    /// target whose IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE is null can only be set to null. Any other
    /// target takes the source column at sourceIndex, which then advances. Example:
    /// firstSourceIndex 3, entries [non-null, null, non-null], targetIndex 2: entry 0 is skipped
    /// but moves sourceIndex to 4, entry 1 is skipped, and entry 2 gets source column 4.
    /// </summary>
    private void LLOPCAEKDFNIOMBJAPCMNBOMMJLIEHPFDLBF(int targetIndex, int firstSourceIndex) {
      PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP target;
      int sourceIndex = firstSourceIndex;
      {
        object value;
        int index = 0;
        for (; index < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; index++) {
          target = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[index].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO();
          if (target.IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE() == null) {
            // && binds tighter than ||, so this reads (targetIndex < 0 && !flag) || targetIndex ==
            // index. A negative targetIndex writes every target whose flag is false; otherwise
            // only the entry at targetIndex is written.
            if (targetIndex < 0 && !target.FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE() || targetIndex == index) {
              target.OCHPJKGDLHGMLJJKFNJPPCAAMKIGCDIMMKPK(null);
            }
          }
          else {
            if (targetIndex < 0 && !target.FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE() || targetIndex == index) {
              value = DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.GetColumn(sourceIndex).Value;
              target.OCHPJKGDLHGMLJJKFNJPPCAAMKIGCDIMMKPK(value);
            }
            // Incremented outside the inner if, so entries that are not written still use up a
            // source column and later entries stay aligned.
            sourceIndex++;
          }
        }
      }
    }

    /// <summary>
    /// Compares two statements field by field and stops at the first mismatch. The boolean field is
    /// compared with ==, and the others through their own comparison methods. Because other's
    /// fields are read directly, other must not be null.
    /// </summary>
    public bool HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(SelectStatement other) {
      return
        this.MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI == other.MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI &&
        this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(other.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC) &&
        this.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.IsEquals(other.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF) &&
        this.AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(other.AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI) &&
        this.KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(other.KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM) &&
        this.LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(other.LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO) &&
        this.GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(other.GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF);
    }

    /// <summary>
    /// Returns true if any of four checks holds: the result-column list reports true,
    /// HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF exists and has RowUpdated set,
    /// AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI reports true, or LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO
    /// reports true. A null HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF counts as not updated.
    /// </summary>
    public bool ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP() {
      if (!this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
        if (this.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF == null || !this.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.RowUpdated)
          if (!this.AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
            return this.LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
      return true;
    }

    /// <summary>
    /// True only when HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF is set, both boolean flags are false,
    /// GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF is empty, and there is no union query and no row
    /// callback. If any one of these fails, the result is false.
    /// </summary>
    public bool JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI() {
      return
        this.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF != null &&
        !this.AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC &&
        this.GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Count == 0 &&
        this.unionQuery == null &&
        this.rowCallback == null &&
        !this.MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI;
    }

    public void NMJOGKLHPADIKMGBHHCLAIOOLJNOJKCLBDAF() {
      this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.IKKIAKNOKKDPLHLJJBNNHHIHNLHGIADOLBJI();
      this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
      this.AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
      this.LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
      // Guarded because HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF may be null, which the other checks
      // in this class also allow for.
      if (this.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF != null)
        this.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int CAIAFFPEAGIMPNOHNPLMFBHPBICHCDEDOKFM() {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool MNCBBEFAGGGBLKNCOBHGLAGJMJDLEBNBCFFD() {
      return this.unionAll;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public SelectStatement CMPMCFJBKGBDEJFELJCIJHIMKNDIAJHNMECG() {
      return this.unionQuery;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GGEINMPHIMPPJAEKEEGOBHMHJHMIJAAMPFOA() {
      return this.AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE() {
      return this.MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI;
    }

    /// <summary>
    /// long.MaxValue is treated as unset. Either a different value or a non-null
    /// EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA makes this true.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal bool DHJLJCJNBMCBLMMODJFDCLIOACJBKLLDIHDP() {
      return
        this.BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE != long.MaxValue ||
        this.EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA != null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool CJIAOOAEFFFODBOCIBBMPIGCHGGHHNKNLKKI() {
      return
        this.GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Count > 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GIFBGJHBIMNLAKOJGPAEHNPPAPGBKPFIKLCB() {
      return
        this.AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD() != null;
    }

    /// <summary>
    /// Unlike the accessor above, this one also returns false for a null list, not only an empty
    /// one.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool FIGIPAPFALJHBFCJMNLNFFLBKOCCBPCJJBOG() {
      return
        this.GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF != null &&
        this.GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Count > 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool BMPEAAHMNBDLHNALPLIPNIMKOLKLECPHCJEC() {
      return
        this.LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD() != null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool JOIJDFNMOEGCMOJMAGELAAFLMOBCGPLAOHKG() {
      return
        this.KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM != null &&
        this.KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.Count > 0;
    }

    /// <summary>
    /// Each per-column accessor from here on fetches the ResultColumn at index and returns a single
    /// property. index is passed on unchecked, so its valid range is whatever
    /// NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF accepts.
    /// </summary>
    public string ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetAlias();
    }

    /// <summary>
    /// For a name that is not found, this returns whatever IndexOfColumn returns in that case.
    /// </summary>
    public int KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(string name) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.IndexOfColumn(name);
    }

    public int GetWidth(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA();
    }

    public bool GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetIsKey();
    }

    public string PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetColumnName();
    }

    public string MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetTableName();
    }

    public System.Type MANCLKMEGBOHDPEOPMBEGIHFAGJLHCGMMKPN(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSystemType();
    }

    public bool CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetAllowNull();
    }

    public VistaDB.VistaDBType FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetDataType();
    }

    public bool GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetIsReadOnly();
    }

    public bool IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetIsExpression();
    }

    public bool GNBFMPNPLGJONCDAFIGGIKIEJFBHKLGBDDBP(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetIsBlob();
    }

    public bool HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetIsIdentity();
    }

    public bool NGDEGPLICJLNFBBELLAEBCHHJHEJIAGNBNAD(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetIsExpressionOrRenamed();
    }

    /// <summary>
    /// ToString on the VistaDBType enum gives the member's name, not its numeric value.
    /// </summary>
    public string GetDataTypeName(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetDataType().ToString();
    }

    /// <summary>
    /// Builds one schema row per visible column, or returns null when
    /// CGDHDPKLBHBGFDJEEIBILICBGKEEDJCDHHEB is false. The loop is bounded by ColumnCount, so
    /// trailing columns excluded there get no row. Example: 7 columns with 2 subtracted gives rows
    /// for indexes 0 to 4 only.
    /// </summary>
    public System.Data.DataTable GetSchemaTable() {
      if (!this.CGDHDPKLBHBGFDJEEIBILICBGKEEDJCDHHEB)
        return null;
      System.Data.DataTable table = LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA.JMAIKKPLLJKOEMJPGNMEBLAPFOGHBLGOIDHH();
      // BeginLoadData suspends notifications, index upkeep and constraints while the rows are
      // added. EndLoadData at the end turns them back on.
      table.BeginLoadData();
      for (int index = 0, count = this.ColumnCount; index < count; index++) {
        SelectStatement.ResultColumn column = this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
        System.Data.DataRow row = table.NewRow();
        row[SelectStatement.BDEBFDHPHOHJBOGDKNKOOHAGIGHHDMKMEAHK] = column.GetAlias();
        row[SelectStatement.AFNPFLOPELKCPCKLIIDEOKPOIMDAKCDLNLBF] = index;
        row[SelectStatement.BLKENLHHFCJJBHOCBGLEBFMKMNDMCOBBFIFG] = column.MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA();
        // These two fields get the same constant 255 for every column, whatever its type.
        row[SelectStatement.AEEKFFLNDLIEPJKOPLGDBJGDJNHGLEOFBJND] = 255;
        row[SelectStatement.LOJNGDOAAIICOOAIGJDFKCEFOGFAPPGBHILF] = 255;
        row[SelectStatement.OHCLNJGGJMOEAGMJHLDCHPHODFKLCGILPGMA] = column.GetIsKey();
        // The key flag fills two fields, as the blob flag and the system type do further down.
        row[SelectStatement.FKIAHFELDDOGIFOPDKBPFBDAHEHBMJEKGBPI] = column.GetIsKey();
        row[SelectStatement.DBIPJBFKEDGGFEDGEJOFCMDBEFOKKAFCGKHA] = column.GetColumnName();
        row[SelectStatement.EMFCMGBPCBIJLFOENIPFLDJNPPGCFFGOGFAK] = null;
        row[SelectStatement.DAFBKLNBLBAMPNNINENPNNILLJEHNEFCDAGC] = column.GetTableName();
        row[SelectStatement.MHBPDKFMOJEHPNKBJALGEEKFHADMDJAFKDEG] = column.GetSystemType();
        row[SelectStatement.NDGFIGMBIPJKANNAPLLFEFKNHHDCGPCMGFAM] = column.GetAllowNull();
        row[SelectStatement.AFDBHKBAOFEOKDKCDPFDKEFHNMAMKLAHDDAN] = (int)column.GetDataType();
        row[SelectStatement.IHFLGJHDOLMDFFNNDHEKCEHNPJPHFDPJGINF] = column.GetIsReadOnly();
        row[SelectStatement.OIOKODNNEEDNADFKMFPFCKPGLNLGDACFIHGO] = column.GetIsExpression();
        row[SelectStatement.FPICELEKKMOLCONCHPJMDMADALDCGIGKCENO] = column.GetIsBlob();
        row[SelectStatement.PDBHFEKCHGOOIHPKHAEAHLLDDDBCADCNKCFF] = column.GetIsBlob();
        row[SelectStatement.LPAIOFCFNAMOFJMGFHLILHKMEGEJFMFPJIHF] = false;
        row[SelectStatement.HOEJNMBJJFGPMJNGEEFLFFGDFEAINEFJOJDG] = false;
        row[SelectStatement.IHKJABIIGJEHIJMBBDJHHILLMMLFGOFGCEHJ] = column.GetIsIdentity();
        row[SelectStatement.JMCBCNPGJPLIBNFNEGKJMCGDEAPNBKNLKMFL] = column.GetIsExpressionOrRenamed();
        row[SelectStatement.JOONONIBMEJKKGNCPOFEMKJJKMCFMLBOGBAC] = column.GetSystemType();
        row[SelectStatement.OLGLBMEDPIECJGLDJCKFIMGIJIIHCEGMMEIJ] = column.GetDataType().ToString();
        table.Rows.Add(row);
      }
      // AcceptChanges marks the added rows Unchanged, so the returned table has no pending
      // changes.
      table.AcceptChanges();
      table.EndLoadData();
      return table;
    }

    public string AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetDescription();
    }

    public string CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetCaption();
    }

    public bool JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetIsEncrypted();
    }

    public int LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetCodePage();
    }

    /// <summary>
    /// Returns the check constraint and passes the identity seed and step out through the two out
    /// parameters.
    /// </summary>
    public string GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(int index, out string first, out string second) {
      SelectStatement.ResultColumn column = this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
      first = column.GetIdentitySeed();
      second = column.GetIdentityStep();
      return column.GetCheckConstraint();
    }

    /// <summary>
    /// Returns the default value and sets flag to the column's use-default-in-update setting.
    /// </summary>
    public string JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(int index, out bool flag) {
      SelectStatement.ResultColumn column = this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
      flag = column.GetUseDefaultInUpdate();
      return column.GetDefaultValue();
    }

    public int ColumnCount {
      get {
        // Counts visible columns: the total minus the count from
        // JKGDFHGLIPMCIBPHDFCDHOEKFGFKMPJCJCPD. GetColumnCount below returns the total without
        // subtracting, for example 7 against 5.
        return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB() - this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.JKGDFHGLIPMCIBPHDFCDHOEKFGFKMPJCJCPD();
      }
    }

    public void FirstRow() {
      // An empty source collection or a zero limit ends the cursor at once, with RowCount 0 and no
      // source touched.
      if (this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.Count == 0 || this.FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH() == 0L) {
        this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE = true;
        this.BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG = 0L;
        return;
      }
      if (!this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.LIKDFPHEEIEFDHPGDFLANDMOHKNKJHICOJJN() &&
        this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.HNIEADIBFFLKIJPPMNLADIJIMMPAINBBLNHP())
        this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG();
      // Because || short-circuits, JECMBFCKIHIAHCGPLFHAKPOGMFODBGMHBKGG runs only when positioning
      // the first source succeeded. Either failing ends the cursor.
      this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE =
        !this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH[0].GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH(this.PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL) ||
        !this.JECMBFCKIHIAHCGPLFHAKPOGMFODBGMHBKGG();
      // The counter starts at 1 only when a first row was reached, which NextRow's limit check
      // relies on.
      this.BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG = this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE ? 0 : 1;
    }

    public void NextRow() {
      // Caps the rows at the limit. With a limit of 5 and the counter at 5, this ends the cursor
      // without advancing, so at most 5 rows are returned.
      if (this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.Count == 0 || this.FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH() <= this.BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG) {
        this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE = true;
        return;
      }
      this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE =
        !this.HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.Next(this.PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL) ||
        !this.JECMBFCKIHIAHCGPLFHAKPOGMFODBGMHBKGG();
      // The counter rises only after a successful step, so RowCount counts the rows reached so
      // far, not the total.
      if (!this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE)
        this.BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG++;
    }

    public void Close() {
      // The source collection's method is called only when CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML is
      // set. SetChanged and the end flag are applied either way.
      if (this.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML != null)
        this.OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.IKKIAKNOKKDPLHLJJBNNHHIHNLHGIADOLBJI();
      this.SetChanged();
      this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE = true;
    }

    /// <summary>
    /// Returns null at end of table. With Unknown or a matching internal type, the stored value
    /// comes back as is. Any other requested type gets a column of that type from the signature,
    /// filled through the conversion service.
    /// </summary>
    public object GetValue(int index, VistaDB.VistaDBType type) {
      if (this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE)
        return null;
      VistaDB.Engine.Internal.IVistaDBColumnEx value = this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
      if (type == VistaDB.VistaDBType.Unknown || value.InternalType == type)
        return value.Value;
      VistaDB.Engine.Internal.IVistaDBColumnEx converted = this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(type);
      this.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(value, converted);
      return converted.Value;
    }

    /// <summary>
    /// Returns null at end of table instead of the current row's column.
    /// </summary>
    public VistaDB.Engine.Internal.IVistaDBColumnEx GetColumn(int index) {
      if (!this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE)
        return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
      return null;
    }

    /// <summary>
    /// Does not check the end flag; it reads the signature's current column whatever the cursor
    /// state.
    /// </summary>
    public bool IsNull(int index) {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().IsNull;
    }

    public int GetColumnCount() {
      return this.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB();
    }

    /// <summary>
    /// Set by FirstRow, NextRow and Close, and checked by GetValue and GetColumn before they read a
    /// row.
    /// </summary>
    public bool EndOfTable {
      get {
        return this.HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE;
      }
    }

    public long RowCount {
      get {
        return this.BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG;
      }
    }

    /// <summary>
    /// Always returns 0, and the setter below discards its argument, so a value set there is never
    /// read back.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public long EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() {
      return 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(long value) {
    }
  }
}
