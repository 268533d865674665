/*
 * Presents one in-memory row as a table that is always open and never at its end. Moving to the
 * first or next row both report success, and every read returns columns of the current row. A
 * caller swaps in another row through NBGM…, which also increments `KLDO…`; nothing else changes
 * the row. Metadata comes from the row's columns where they carry it (name, type, length,
 * nullability, read-only) and is fixed otherwise. Open, Close, Post and the three write paths do
 * nothing.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {
  using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI = global::HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
  using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO = global::LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
  using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ = global::LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
  using System;
  using VistaDB.DDA;
  using VistaDB.Engine.Internal;
  using VistaDB.Engine.SQL;

  internal class MDKKGKPLLMANMCIEHKBPJPPNAEMBJKNJFHIN : HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN {
    /// <summary>
    /// Current row: set by the constructor and replaced only by NBGM…, never filled by a fetch.
    /// </summary>
    private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row;

    public MDKKGKPLLMANMCIEHKBPJPPNAEMBJKNJFHIN(Statement parent, string name, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row initialRow) : base(parent, name, name, 0, 0, 0) {
      LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
      row = initialRow;
    }

    public void NBGMNOFNKFACGILJPFDJBCIMGFEKOOPHFGLK(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row newRow) {
      // Each swap increments `KLDO…` before replacing the row, so two swaps raise it by 2.
      KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH++;
      row = newRow;
    }
    public override VistaDB.Engine.Internal.IVistaDBColumnEx AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA(int columnIndex) {
      return row[columnIndex];
    }
    public override void Post() {
    }
    public override void Close() {
    }
    public override void ANJHMBIKAENBKPHHLFLJAMFPDCCJLJBKMPCN() {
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
    }
    protected override bool GHHFFGGHBKFMLAGPJNBNICOKAABJLIEBDCLM() {
      // Both the first and next steps report a row and Eof stays false, so a loop over this cursor
      // must stop on some other condition.
      return true;
    }
    protected override bool CALCGBOECEIBCGHPJNHIBOJDMEIKCIGFEKEP() {
      return true;
    }
    protected override LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN FJILIGBJLIHHLBAKJLIKBLGFAHFNDLMJJBEK() {
      return this;
    }
    protected override void ELPAOKNMBGKBNPLMGPICINPAIGFBHNONCBDH() {
    }
    /// <summary>
    /// Writes are ignored here, unlike the external-source table, which throws on them.
    /// </summary>
    protected override void BLBDPNNMABPMHBFMEALOHFIJFDFEKLJOFBAK(int columnIndex, VistaDB.Engine.Internal.IVistaDBColumnEx value) {
    }
    protected override void KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO() {
    }
    public override bool Eof {
      get {
        return false;
      }
    }
    public override bool IsNativeTable {
      get {
        // Reported as native, unlike the external-source table.
        return true;
      }
    }
    public override bool Opened {
      get {
        return true;
      }
    }
    public override bool IsUpdatable {
      get {
        return false;
      }
    }
    public string ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(int index) {
      return row[index].Name;
    }
    public int KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(string name) {
      HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column = null;
      // The row has no lookup by name: its columns are compared by name as the database does.
      for (int i = 0; i < row.Count && column == null; i++) {
        if (OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(row[i].Name, name, true) == 0)
          column = row[i];
      }
      // Returns the matched column's own RowIndex, not the loop position; the loop stops at the
      // first match, and no match returns -1.
      if (column != (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)null) {
        return column.RowIndex;
      }
      return -1;
    }
    public int GetWidth(int index) {
      // Width comes from the column's MaxLength.
      return row[index].MaxLength;
    }
    public bool GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(int index) {
      return false;
    }
    public string PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(int index) {
      return row[index].Name;
    }
    public string MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(int index) {
      // Every column reports the same `IGDF…` value, whatever the index.
      return IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB;
    }
    public System.Type MANCLKMEGBOHDPEOPMBEGIHFAGJLHCGMMKPN(int index) {
      return row[index].SystemType;
    }
    public bool CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(int index) {
      // A column is nullable when `JFEK…` is set for the whole table or when the column itself
      // allows null.
      return JFEKAIBIHHIGKBKCPDNNAGLFJCNHOGBJLBIK || row[index].AllowNull;
    }
    public VistaDB.VistaDBType FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(int index) {
      return row[index].Type;
    }
    public bool GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(int index) {
      return false;
    }
    public bool IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(int index) {
      return false;
    }
    public bool GNBFMPNPLGJONCDAFIGGIKIEJFBHKLGBDDBP(int index) {
      return false;
    }
    public bool HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(int index) {
      return false;
    }
    public bool NGDEGPLICJLNFBBELLAEBCHHJHEJIAGNBNAD(int index) {
      // Read-only state comes from the column.
      return row[index].ReadOnly;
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
        // Follows the current row, so swapping in a row with a different number of columns changes
        // the count.
        return row.Count;
      }
    }
  }
}
