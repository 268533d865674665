/*
 * Base class for a table that a Statement reads row by row. It holds the owner and name, a
 * position index, version, options, a counter and flags for the current row, and subclasses supply
 * the actual open, positioning, writing and column access. GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH
 * and Next move this table and then push the same map down a chain of tables.
 * FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK builds that chain by linking each new table to the one
 * before it in a list. rowAccepted is set only when the table is repositioned, and it gates
 * rowAvailable in every later Next, so the order of those calls matters.
 */
using System.Collections.Generic;
using LLIMBJNBFKKOLDBOIHKOCMAAOKJMCBHLNHKM = VistaDB.Engine.Internal.IVistaDBColumnEx;
using HOLECJACGKEBGDLHLIDCHJCIGHAJGGKGIBJA = VistaDB.DDA.IVistaDBTableNameCollection;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {

	/// <summary>
	/// Subclasses implement the abstract cursor, schema and write members, and the flag methods
	/// here track what they report.
	/// </summary>
	internal abstract class HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL: AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL{

		protected Statement OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;
		protected string IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB;
		protected string IHCKIHHNPBNIMOGJBBKLMOFFDBCMGMJJPBKN;
		protected int LOEAHDNJEHOPNMOBPFLPKIMIGHGFJNMNIFLE;
		protected int GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH;
		protected int CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;
		/// <summary>
		/// Counter starting at 0 and raised by GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH,
		/// GJJLFJJEPNGBECCEAMJFCBAJOIBJIIIMEDLL, KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB and Next. It
		/// is read back through OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD.
		/// </summary>
		protected long KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH;
		/// <summary>
		/// Holds the result of FJILIGBJLIHHLBAKJLIKBLGFAHFNDLMJJBEK, built by Prepare and cleared
		/// by GNGGAOJFOLPDBKLILMEBGDELKEAAAPGKJDNN.
		/// </summary>
		private LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN preparedMap;
		/// <summary>
		/// Set by KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB. While it is set, the next call to Next
		/// clears it and reports the current position instead of advancing.
		/// </summary>
		protected bool FKBJILOCKDPCIFMHHBBMPOHALKEOANJPCCOO;
		private bool rowUpdated;
		private bool rowAvailable;
		/// <summary>
		/// Starts true and is reassigned only by GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH. When false,
		/// every Next reports no row until that method runs again.
		/// </summary>
		private bool rowAccepted;
		private bool caseSensitive;
		/// <summary>
		/// Following table in the chain, assigned on the previous list entry by
		/// FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK.
		/// </summary>
		private HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL nextTable;
		/// <summary>
		/// Stays null until the first NIFGBJKGLDJDHLKJLAELMOKHBLOMHMDCNFIA call.
		/// </summary>
		private List<HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL> relatedTables;
		protected bool JFEKAIBIHHIGKBKCPDNNAGLFJCNHOGBJLBIK;

		//abstract methods
		public abstract LLIMBJNBFKKOLDBOIHKOCMAAOKJMCBHLNHKM AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA(int index);
		public abstract void Post();
		public abstract void Close();
		public abstract void ANJHMBIKAENBKPHHLFLJAMFPDCCJLJBKMPCN();
		public abstract VistaDB.DDA.IVistaDBTableSchema DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC();
		public abstract LLIMBJNBFKKOLDBOIHKOCMAAOKJMCBHLNHKM GetLastIdentity(string colname);
		public abstract string CreateIndex(string k, bool sort);
		public abstract int GetColumnCount();

		protected abstract void ANOBOPLLEGDPKALLBADEDINGDCDMPIGBIFJP(bool caseSense);
		protected abstract bool GHHFFGGHBKFMLAGPJNBNICOKAABJLIEBDCLM();
		protected abstract bool CALCGBOECEIBCGHPJNHIBOJDMEIKCIGFEKEP();
		protected abstract LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN FJILIGBJLIHHLBAKJLIKBLGFAHFNDLMJJBEK();
		protected abstract void ELPAOKNMBGKBNPLMGPICINPAIGFBHNONCBDH();
		protected abstract void BLBDPNNMABPMHBFMEALOHFIJFDFEKLJOFBAK(int offset, LLIMBJNBFKKOLDBOIHKOCMAAOKJMCBHLNHKM val);
		protected abstract void KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO();
		public abstract bool Eof{
			get;
		}
		public abstract bool IsNativeTable{
			get;
		}
		public abstract bool Opened{
			get;
		}
		public abstract bool IsUpdatable{ get; }

		//constructor 
		protected HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL(Statement database, string owner, string name, int part, int version, int options) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			rowAccepted = true;
			IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB = owner;
			// A null name is stored as an empty string, so OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ
			// and IsEquals always work with a string.
			IHCKIHHNPBNIMOGJBBKLMOFFDBCMGMJJPBKN = name==null ? "" : name;
			rowAvailable = true;
			KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH = 0;
			preparedMap = null;
			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI = database;
			LOEAHDNJEHOPNMOBPFLPKIMIGHGFJNMNIFLE = part;
			GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH = version;
			CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP = options;
			FKBJILOCKDPCIFMHHBBMPOHALKEOANJPCCOO = false;
			rowUpdated = true;
			caseSensitive = true;
			nextTable = null;
			relatedTables = null;
			JFEKAIBIHHIGKBKCPDNNAGLFJCNHOGBJLBIK = false;
		}

		//virtual methods
		internal virtual VistaDB.Engine.Internal.IRowBufferInternal BFLPIDCIBGNHFBHIHBHAKNECMJFKPJGCDPFC(string kKeyStr) { return null; }
		/// <summary>
		/// The base version returns this table itself; subclasses may return a new one.
		/// </summary>
		protected virtual HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL KMCPNFJHHPIMMGALGMNMPCHDDFDKHGDHFPIF(HOLECJACGKEBGDLHLIDCHJCIGHAJGGKGIBJA sch, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF defsch) { return this; }
		internal virtual long AICIEOMDDAJBKAHMHHBGLLBJNEAPMBDNJHLO(string kNam) { return -1; }
		internal virtual void HMPPGLBEGFAGFPODMICJLFMBGJPFDGPDIMIL(
				bool tabJustCreated,
				bool systemTable) {
		}

		internal virtual void BMJAAGCEPIDOMGMHEOBFFPMOEIEINONELPBI() {}
		internal virtual void CFDPFNHDDOOHFHHMNLLEMGAADCGMEGOPGFEK() {}
		internal virtual void HLGHCNAJBDNPGHOAFDLKCPFLJLFKDDEDJOPI() {}

		/// <summary>
		/// Opens the next table if it is closed, then repositions it with the same map. That call
		/// runs this method again, so the whole rest of the chain moves. With no next table it
		/// returns true, and both callers ignore the result.
		/// </summary>
		private bool SynchronizeNextTable(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM kMap) {
			if( nextTable != null ) {
				if( !nextTable.Opened ) {
					nextTable.LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG();
				}
				return nextTable.GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH(kMap);
			}
			return true;
		}

		/// <summary>
		/// Returns null instead of calling the abstract accessor when no row is available or the
		/// table is at Eof.
		/// </summary>
		public object GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG(int columnIndex) {
			if( rowAvailable && !Eof) {
				return AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA(columnIndex).Value;
			}
			return null;
		}

		public void GNGGAOJFOLPDBKLILMEBGDELKEAAAPGKJDNN() {
			preparedMap = null;
		}

		/// <summary>
		/// Opening is skipped when the table is already open. The case flag passed in is whatever
		/// LJPPLLAHIOIDDIILBIJALPDCLJLEIKMEDHBB last set (true by default).
		/// </summary>
		public void LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG() {
			if( Opened ) {
				return;
			}
			ANOBOPLLEGDPKALLBADEDINGDCDMPIGBIFJP(caseSensitive);
		}

		/// <summary>
		/// Clears the active index first through FCJCMPAKNFDEJMBODGDDKOAKHEMMOFJPGHCA. The row is
		/// accepted when the map is null or its check returns false for this table's index.
		/// </summary>
		public bool GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM kMap) {
			rowUpdated = true;
			KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH++;
			FCJCMPAKNFDEJMBODGDDKOAKHEMMOFJPGHCA();
			rowAccepted = kMap==null || !kMap.GNOMDCLFCCLHCIIPFMDJEFCKMLODLPHJKINA(LOEAHDNJEHOPNMOBPFLPKIMIGHGFJNMNIFLE);
			// The && short-circuits, so the subclass positioning call is skipped when the row is
			// not accepted. Example: a map whose check returns true for index 2 makes the table at
			// index 2 report no row without moving, yet later tables in the chain are still
			// repositioned.
			rowAvailable = rowAccepted && GHHFFGGHBKFMLAGPJNBNICOKAABJLIEBDCLM();
			SynchronizeNextTable(kMap);
			return rowAvailable;
		}

		public void LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM() {
			ELPAOKNMBGKBNPLMGPICINPAIGFBHNONCBDH();
		}

		/// <summary>
		/// The subclass write runs first, then the counter is raised.
		/// </summary>
		public void GJJLFJJEPNGBECCEAMJFCBAJOIBJIIIMEDLL(int offset, LLIMBJNBFKKOLDBOIHKOCMAAOKJMCBHLNHKM value) {
			BLBDPNNMABPMHBFMEALOHFIJFDFEKLJOFBAK(offset,value);
			KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH++;
		}

		/// <summary>
		/// Setting the flag after KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO makes the following Next
		/// report rowAccepted &amp;&amp; !Eof for the current position and skip moving the next
		/// table.
		/// </summary>
		public void KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB() {
			KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO();
			FKBJILOCKDPCIFMHHBBMPOHALKEOANJPCCOO = true;
			rowUpdated = true;
			KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH++;
		}

		/// <summary>
		/// Registration goes both ways, and the IndexOf check ends the mutual recursion. Example: A
		/// gets B, calls B with A, B adds A and calls A with B, and A finds B and returns.
		/// Duplicates are ignored.
		/// </summary>
		public void NIFGBJKGLDJDHLKJLAELMOKHBLOMHMDCNFIA(HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table) {
			if( relatedTables == null ) {
				relatedTables = new List<HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL>();
			} else if( relatedTables.IndexOf(table)>=0 ) {
				return;
			}
			relatedTables.Add(table);
			table.NIFGBJKGLDJDHLKJLAELMOKHBLOMHMDCNFIA(this);
		}

		public string OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ() {
			return IHCKIHHNPBNIMOGJBBKLMOFFDBCMGMJJPBKN;
		}

		public string AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL() {
			return IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB;
		}

		public LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG() {
			return preparedMap;
		}

		public int CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() {
			return LOEAHDNJEHOPNMOBPFLPKIMIGHGFJNMNIFLE;
		}

		public long OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD() {
			return KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH;
		}

		public int FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ() {
			return GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH;
		}

		public int KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD() {
			return CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;
		}

		public Statement INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG() {
			return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;
		}

		public bool HDGIMACEJGAFPIOJEBJBFKLJGHNMDJBIGIIN() {
			return caseSensitive;
		}

		public void LJPPLLAHIOIDDIILBIJALPDCLJLEIKMEDHBB(bool value) {
			caseSensitive = value;
		}

		public bool Next(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM kMap) {
			rowUpdated = true;
			KLDOKBAIIHGCBHPCIEKDMJEFOOBFJDINIFCH++;
			// This path returns without calling SynchronizeNextTable, so chained tables keep their
			// position.
			if( FKBJILOCKDPCIFMHHBBMPOHALKEOANJPCCOO ) {
				FKBJILOCKDPCIFMHHBBMPOHALKEOANJPCCOO = false;
				rowAvailable = rowAccepted && !Eof;
				return rowAvailable;
			}
			rowAvailable = rowAccepted && CALCGBOECEIBCGHPJNHIBOJDMEIKCIGFEKEP();
			SynchronizeNextTable(kMap);
			return rowAvailable;
		}

		/// <summary>
		/// Re-checks the current row without moving. kMap is unused, and the row is marked as not
		/// updated.
		/// </summary>
		public bool EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM kMap) {
			rowAvailable = rowAccepted && !Eof;
			rowUpdated = false;
			return rowAvailable;
		}

		/// <summary>
		/// Marks that there is no current row, while flagging a change.
		/// </summary>
		public void AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH() {
			rowAvailable = false;
			rowUpdated = true;
		}

		/// <summary>
		/// Tables are equal when the runtime types match and both name and owner compare as 0 under
		/// the statement's comparer.
		/// </summary>
		public bool IsEquals(AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL otherObject) {
			if( GetType()!=otherObject.GetType() ) {
				return false;
			}
			HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL ihrlt = (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL)otherObject;
			return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(IHCKIHHNPBNIMOGJBBKLMOFFDBCMGMJJPBKN, ihrlt.IHCKIHHNPBNIMOGJBBKLMOFFDBCMGMJJPBKN, true)==0
				&& OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB, ihrlt.IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB, true)==0;
		}

		/// <summary>
		/// Builds the map only once; a new one is built only after
		/// GNGGAOJFOLPDBKLILMEBGDELKEAAAPGKJDNN clears it.
		/// </summary>
		public void Prepare() {
			if( preparedMap!=null ) {
				return;
			}
			preparedMap = FJILIGBJLIHHLBAKJLIKBLGFAHFNDLMJJBEK();
		}

		/// <summary>
		/// Always true; kMap is ignored.
		/// </summary>
		public bool PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM kMap) {
			return true;
		}

		public void KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL() {
			rowUpdated = true;
		}

		public void IIPBCEHJJPEGJOKAHPBDGCAKNPIFCAMHFMJM() {
			rowUpdated = false;
		}

		public bool RowAvailable {
			get{ return rowAvailable; }
		}

		public bool RowUpdated {
			get{ return rowUpdated; }
		}

		public virtual bool OuterRow {
			get{ return false; }
		}

		/// <summary>
		/// The new table gets lastArrayIndex as its index. With a list, the entry before it is
		/// linked to it, and lastArrayIndex becomes lst.Count. Example: with one entry already in
		/// the list, the new table gets index 1, lst[0].nextTable points at it, and lastArrayIndex
		/// becomes lst.Count. Without a list, lastArrayIndex stays unchanged.
		/// </summary>
		public AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK( HOLECJACGKEBGDLHLIDCHJCIGHAJGGKGIBJA sch, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF defsch, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM lst, bool caseSense, ref int lastArrayIndex ) {
			HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL tbl = KMCPNFJHHPIMMGALGMNMPCHDDFDKHGDHFPIF(sch, defsch);
			tbl.LOEAHDNJEHOPNMOBPFLPKIMIGHGFJNMNIFLE = lastArrayIndex;
			if( lst!=null ) {
				if( lastArrayIndex>0 ) {
					lst[lastArrayIndex-1].nextTable = tbl;
				}
				lst.ALIOONOCMCFBEEELAKFADHEDNABDKEFOFCAM(tbl);
				lastArrayIndex = lst.Count;
			}
			// The flag is set on this instance, not on the returned tbl.
			JFEKAIBIHHIGKBKCPDNNAGLFJCNHOGBJLBIK = caseSense;
			return tbl;
		}

#region TRIGGER handling
		/// <summary>
		/// The trigger hooks do nothing in the base class.
		/// </summary>
		internal virtual void KFOHBPLHAPBLAOPFNOPFFIEKKPDKCAFILEMF(VistaDB.TriggerAction e) { }

		internal virtual void PNKNPMMJMMFABKCMOEGEGJAJGNCOEDBPLACJ(VistaDB.TriggerAction e) { }

		internal virtual void PrepareTriggers(VistaDB.TriggerAction e) { }

		internal virtual void ExecuteTriggers(VistaDB.TriggerAction e, bool dataChanged) { }
#endregion

		/// <summary>
		/// The base class builds no filter map and returns null.
		/// </summary>
		internal virtual LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF BuildFilterMap(string txt, VistaDB.Engine.Internal.IRowBufferInternal scopeBegin, VistaDB.Engine.Internal.IRowBufferInternal scopeEnd, bool caseSense) { return null; }

		internal virtual bool BeginOptimizedFiltering(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF kMap, string scalarTag) { return true; }

		internal virtual void ResetOptimizedFiltering() { }

		internal virtual bool SetScope(VistaDB.Engine.Internal.IRowBufferInternal scopeBegin, VistaDB.Engine.Internal.IRowBufferInternal scopeEnd) { return true; }

		internal virtual string ActiveIndex {
			set { }
		}

		/// <summary>
		/// GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH calls this before every repositioning. The base
		/// ActiveIndex setter discards the value.
		/// </summary>
		internal virtual void FCJCMPAKNFDEJMBODGDDKOAKHEMMOFJPGHCA() {
			ActiveIndex = null;
		}

		/// <summary>
		/// The base class has no temporary indexes.
		/// </summary>
		internal virtual VistaDB.DDA.IVistaDBIndexCollection TemporaryIndexes {
			get { return null; }
		}
	}
}
