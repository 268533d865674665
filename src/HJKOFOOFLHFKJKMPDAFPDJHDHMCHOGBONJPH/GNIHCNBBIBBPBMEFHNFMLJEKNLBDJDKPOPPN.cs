/*
 * Wraps a nested select statement as a table source that can be read in two ways. On open, when
 * the statement's check returns false, the query is executed and its result is kept in `rows`.
 * Otherwise the statement fills `columnBuffers`, sets the `ECEB…` field through an out parameter,
 * and the cursor follows the statement's own row position. Column reads and the first and next
 * steps use `rows` when it is set, and fall back to the statement and buffers when it is not. The
 * buffers are built once, on the first open, sized from the statement's column count.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {
  using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH = global::PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
  using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI = global::HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
  using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO = global::LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
  using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ = global::LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
  using System.Collections.Generic;
  using VistaDB.DDA;
  using VistaDB.Engine.Internal;
  using VistaDB.Engine.SQL;

  internal class GNIHCNBBIBBPBMEFHNFMLJEKNLBDJDKPOPPN : EHHEKCOMALEPECABAFKKADFKLGLLPCMOBCEE {
    /// <summary>
    /// One buffer per statement column, created on the first open; null before that, so
    /// GetColumnCount throws until then.
    /// </summary>
    private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM[] columnBuffers;
    private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row rowTemplate;
    private bool opened;
    private bool eof;
    /// <summary>
    /// Rows of a query that cannot be read row by row from its sources (it groups, aggregates,
    /// sorts or unites rows): they are built when the cursor opens and read from there.
    /// </summary>
    private VistaDB.Engine.Internal.IQueryResult rows;

    public GNIHCNBBIBBPBMEFHNFMLJEKNLBDJDKPOPPN(Statement parent, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO table, System.Collections.Generic.List<string> columnNames, SelectStatement source, string alias, int index, int lineNumber, int symbolNumber) : base(parent, table, columnNames, source, alias, index, lineNumber, symbolNumber) {
      LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
      columnBuffers = null;
      rowTemplate = null;
      opened = false;
      eof = false;
    }

    private void BuildColumns() {
      VistaDB.Engine.Internal.IVistaDBColumnEx column;
      LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG factory = IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ();
      // The statement object doubles as the schema: its column count and per-column types drive
      // the buffers and the template row.
      LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema = IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF;
      columnBuffers = new PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM[schema.ColumnCount];
      rowTemplate = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0u, true, (IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN)null, (int[])null);
      // Adds one empty column per statement column, index for index, using the type the statement
      // reports for that index.
      for (int index = 0, count = schema.ColumnCount; index < count; index++) {
        column = factory.CreateEmptyColumn(schema.FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(index));
        rowTemplate.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)column);
      }
    }
    public override VistaDB.Engine.Internal.IVistaDBColumnEx AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA(int columnIndex) {
      // A kept result takes priority; the buffers are read only when `rows` is null.
      if (rows != null) {
        return rows.GetColumn(columnIndex);
      }
      return columnBuffers[columnIndex].EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
    }
    public override void Close() {
      // Returns early when not opened, so a second Close neither closes the result nor the
      // statement again.
      if (!opened) {
        return;
      }
      opened = false;
      ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM = null;
      if (rows != null) {
        rows.Close();
        // Nulling `rows` after closing it makes later reads fall back to the buffers and lets a
        // later Close skip it.
        rows = null;
      }
      IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.Close();
    }

    public override void ANJHMBIKAENBKPHHLFLJAMFPDCCJLJBKMPCN() {
      // Resets state without the opened check used by Close and without closing `rows`; the
      // statement receives NMJ… instead of Close.
      opened = false;
      ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM = null;
      IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.NMJOGKLHPADIKMGBHHCLAIOOLJNOJKCLBDAF();
    }
    public override int GetColumnCount() {
      return columnBuffers.Length;
    }
    protected override void ANOBOPLLEGDPKALLBADEDINGDCDMPIGBIFJP(bool flag) {
      // The buffers are built only once; later opens reuse them.
      if (columnBuffers == null) {
        BuildColumns();
      }
      if (!IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI()) {
        ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM = null;
        rows = IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.ExecuteQuery();
        // eof is true when ExecuteQuery returns null or a result already at its end. With a null
        // result, `rows` stays null, so column reads fall back to the buffers.
        eof = rows == null || rows.EndOfTable;
        opened = true;
        return;
      }
      // The statement fills the buffers and sets the `ECEB…` field through the out parameter, and
      // `flag` is passed through to it.
      IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.FMDKGAJJPMBLBOPLGAFHKEGCKDALGIHGJPCM(columnBuffers, flag, out ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM);
      eof = IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.EndOfTable;
      opened = true;
    }

    protected override bool GHHFFGGHBKFMLAGPJNBNICOKAABJLIEBDCLM() {
      // Before open, reports no first row without touching either `rows` or the statement.
      if (!opened) {
        return false;
      }
      if (rows != null) {
        rows.FirstRow();
        eof = rows.EndOfTable;
        return !eof;
      }
      IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.FirstRow();
      eof = IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.EndOfTable;
      return !eof;
    }
    protected override bool CALCGBOECEIBCGHPJNHIBOJDMEIKCIGFEKEP() {
      // Moves whichever reader is active, `rows` first, and copies its end state into eof.
      if (rows != null) {
        rows.NextRow();
        eof = rows.EndOfTable;
        return !eof;
      }
      IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.NextRow();
      eof = IJLCKDNKEEPJNGPOBGKAAIKBKHHDDEHHEAOF.EndOfTable;
      return !eof;
    }
    protected override void KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO() {
      base.KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO();
      // Reads Eof from the `ECEB…` field after the base step, so that field must be non-null, as
      // the buffered open leaves it; the execute path and Close set it to null.
      eof = ECEBMJJKHALIBBGOCABJEKCBIANDNFMICNEM.Eof;
    }
    public override bool Eof {
      get {
        return eof;
      }
    }
    public override bool Opened {
      get {
        return opened;
      }
    }
  }
}
