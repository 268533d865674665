/*
 * Exposes an external row source as a read-only table inside SQL statements. Each fetch reads into
 * one reused row, whose empty columns are built from the types and names the source reports. The
 * preparing override must run first: it prepares the source and builds `row` and `columnNames`,
 * and ColumnCount, the name lookups and the column readers all depend on them. Opening marks the
 * cursor opened. Moving to the first or next row hands the same row to the source and sets `eof`
 * from its answer. Schema queries return fixed values, and the three write paths throw.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {
  using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH = global::PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
  using AGEEMIMGBMLKKIFFIBIHOCGGFNGKEIDPCHJL = IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK;
  using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI = global::HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
  using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO = global::LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
  using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ = global::LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
  using System;
  using System.Data;
  using VistaDB;
  using VistaDB.DDA;
  using VistaDB.Diagnostic;
  using VistaDB.Engine.Internal;
  using VistaDB.Engine.SQL;

  internal class BGHPHFDGBDLFIFFPICBLELBPEEGCMLFKJLEH : HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN {
    /// <summary>
    /// Row source that this table reads from; Open, Close and Prepare are forwarded to it.
    /// </summary>
    private BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI source;
    private bool opened;
    /// <summary>
    /// One row object reused for every fetch; null until BuildColumns runs, so indexing it before
    /// the preparing step throws NullReferenceException.
    /// </summary>
    private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row;
    private bool eof;
    private string[] columnNames;

    public BGHPHFDGBDLFIFFPICBLELBPEEGCMLFKJLEH(Statement parent, BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI dataSource, string name, int index, int lineNumber, int symbolNumber) : base(parent, name, name, index, lineNumber, symbolNumber) {
      LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
      opened = false;
      source = dataSource;
      row = null;
      // Starts at end, so Eof is true until a first row is actually read.
      eof = true;
      columnNames = null;
    }

    /// <summary>
    /// Creates a new row with one empty column per source type, in the source's order, so column i
    /// lines up with name i; calling it again replaces the row instead of adding more columns to
    /// the old one.
    /// </summary>
    private void BuildColumns() {
      VistaDB.Engine.Internal.IVistaDBColumnEx column;
      LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG factory = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ();
      VistaDB.VistaDBType[] types = source.HFJKIBGNLKAFMBIBABCJJAEEKDFKOFIFPPPC();
      // Names come from the same source as the types; ColumnCount counts these names, while the
      // row holds one column per type.
      columnNames = source.LIEFACDCAMPPDLHLOLIHJKEGDPAEGEDHABIF();
      row = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0u, true, (IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN)null, (int[])null);
      for (int index = 0, count = types.Length; index < count; index++) {
        column = factory.CreateEmptyColumn(types[index]);
        row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)column);
      }
    }
    public override VistaDB.Engine.Internal.IVistaDBColumnEx AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA(int columnIndex) {
      // Returns the column held in the shared row; the same row object is passed to the source on
      // every fetch, so the column's value follows the cursor.
      return row[columnIndex];
    }
    /// <summary>
    /// No-op: IsUpdatable is false, so there is nothing to post.
    /// </summary>
    public override void Post() {
    }
    public override void Close() {
      // Returns early when not opened, so a second Close does not call source.Close again.
      if (!opened) {
        return;
      }
      opened = false;
      source.Close();
    }
    public override void ANJHMBIKAENBKPHHLFLJAMFPDCCJLJBKMPCN() {
      // Closes the source only when it is of that type, and leaves `opened` as it was.
      if (source is PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ICNDMHBNBGFHABLCIPCDOAFNAEEMDMPNAHLG) {
        source.Close();
      }
    }
    public override VistaDB.DDA.IVistaDBTableSchema DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC() {
      return null;
    }
    public override VistaDB.Engine.Internal.IVistaDBColumnEx GetLastIdentity(string columnName) {
      return null;
    }
    public override string CreateIndex(string expression, bool flag) {
      return null;
    }
    public override int GetColumnCount() {
      return ColumnCount;
    }
    protected override void ANOBOPLLEGDPKALLBADEDINGDCDMPIGBIFJP(bool flag) {
      // Opening only forwards to the source and marks the cursor opened; the columns were already
      // built by the preparing step.
      source.Open();
      opened = true;
    }

    protected override bool GHHFFGGHBKFMLAGPJNBNICOKAABJLIEBDCLM() {
      // Short-circuits: when not opened, the source is not asked for a first row and the cursor
      // reports end; otherwise eof is the inverse of what source.First returns.
      eof = !opened || !source.First(row);
      return !eof;
    }
    protected override bool CALCGBOECEIBCGHPJNHIBOJDMEIKCIGFEKEP() {
      // eof is the inverse of the source's answer for the next row, which it reads into the same
      // shared row.
      eof = !source.KPBFDLIIFNKJKOLLPEGABBMKJFFDFGCDEKBI(row);
      return !eof;
    }
    protected override LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN FJILIGBJLIHHLBAKJLIKBLGFAHFNDLMJJBEK() {
      // Prepare comes before BuildColumns, which reads the source's types and names.
      source.Prepare();
      BuildColumns();
      return this;
    }
    protected override void ELPAOKNMBGKBNPLMGPICINPAIGFBHNONCBDH() {
      // All three write paths throw the same VistaDBSQLException, code 609, with the statement's
      // two position values.
      throw new VistaDB.Diagnostic.VistaDBSQLException(609, "", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
    }
    protected override void BLBDPNNMABPMHBFMEALOHFIJFDFEKLJOFBAK(int columnIndex, VistaDB.Engine.Internal.IVistaDBColumnEx value) {
      throw new VistaDB.Diagnostic.VistaDBSQLException(609, "", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
    }
    protected override void KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO() {
      throw new VistaDB.Diagnostic.VistaDBSQLException(609, "", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
    }
    public override bool Eof {
      get {
        return eof;
      }
    }
    public override bool IsNativeTable {
      get {
        return false;
      }
    }
    public override bool Opened {
      get {
        return opened;
      }
    }
    public override bool IsUpdatable {
      get {
        return false;
      }
    }
    public string ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(int index) {
      // Reads columnNames, so it needs the preparing step first; an index outside the names throws
      // IndexOutOfRangeException.
      return columnNames[index];
    }

    public int KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(string name) {
      // Linear search with the comparer, where the first match wins. For names A, B, A, looking up
      // A returns 0; with no match it returns -1.
      LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC comparer = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK();
      for (int index = 0, count = columnNames.Length; index < count; index++) {
        if (comparer.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(columnNames[index], name, true) == 0) {
          return index;
        }
      }
      return -1;
    }

    /// <summary>
    /// Every column reports a width of 8192, whatever its type.
    /// </summary>
    public int GetWidth(int index) {
      return 8192;
    }
    public bool GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(int index) {
      return false;
    }
    public string PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(int index) {
      return columnNames[index];
    }
    public string MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(int index) {
      return null;
    }
    public System.Type MANCLKMEGBOHDPEOPMBEGIHFAGJLHCGMMKPN(int index) {
      // Type information comes from the empty columns built for each source type.
      return row[index].SystemType;
    }
    public bool CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(int index) {
      return true;
    }
    public VistaDB.VistaDBType FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(int index) {
      return row[index].Type;
    }
    public bool GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(int index) {
      return true;
    }
    public bool IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(int index) {
      return true;
    }
    public bool GNBFMPNPLGJONCDAFIGGIKIEJFBHKLGBDDBP(int index) {
      return false;
    }
    public bool HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(int index) {
      return false;
    }
    public bool NGDEGPLICJLNFBBELLAEBCHHJHEJIAGNBNAD(int index) {
      return false;
    }
    public string GetDataTypeName(int index) {
      return row[index].Type.ToString();
    }
    public System.Data.DataTable GetSchemaTable() {
      return null;
    }
    public string AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(int index) {
      return null;
    }
    public string CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(int index) {
      return null;
    }
    public bool JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(int index) {
      return false;
    }
    public int LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(int index) {
      return 0;
    }
    public string GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(int index, out string first, out string second) {
      first = null;
      second = null;
      return null;
    }
    public string JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(int index, out bool flag) {
      flag = false;
      return null;
    }
    public int ColumnCount {
      get {
        // Counts names rather than row columns; throws NullReferenceException before BuildColumns
        // has set columnNames.
        return columnNames.Length;
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO() {
      return source;
    }
  }
}
