/*
 * Keeps a table's column list in step with a name-keyed lookup. A column's position in the list is
 * its RowIndex, and each column gets a number from a running counter when it is added. Adding,
 * replacing and dropping columns also update the single-timestamp index, the name-keyed identity
 * and default-value collections, and two maps keyed by column number that record renamed and
 * dropped columns. EIHLFHEDMJCACGAEGKKOLAKDNFFJAEJEILEN stores the counter as a snapshot. Only
 * columns numbered below that snapshot are logged as dropped when they are removed. The remaining
 * members expose the schema's collections and flags through IVistaDBTableSchema and internal
 * getters and setters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	using Column = Row.Column;

	internal partial class Table : Dictionary<String, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, IVistaDBTable
	{
		internal partial class TableSchema : List<Column>, IVistaDBTableSchema
		{
			/// <summary>
			/// Enforces at most one timestamp column per table:
			/// timestampIndex holds the timestamp column's index, or a
			/// negative value when there is none. System columns bypass the check.
			/// </summary>
			private void CheckSingleTimestamp(Column column)
			{
				if (column.IsSystem) {
					return;
				}
				switch (column.Type) {
					case VistaDBType.Timestamp:
						if (timestampIndex >= 0) {
							throw new VistaDBException(157);
						}
						break;
				}
			}
			/// <summary>
			/// Appends a user column. The timestamp check runs before anything is registered, so a
			/// rejected column is never placed. RowIndex is the list slot just taken. The
			/// post-increment hands out the current counter value and then advances it: with the
			/// counter at 5, this column is numbered 5 and the next one 6. Only after the column is
			/// placed does timestampIndex point at it.
			/// </summary>
			internal IVistaDBColumnAttributes AIKADMGHONLGJFAPIAIINCOIBAFKIFLJJAJD(Column column)
			{
				CheckSingleTimestamp(column);
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.Add(column.Name, column);
				Add(column);
				column.RowIndex = Count - 1;
				column.OAACIFNMICKKIOJLGJCEDLFMFALAMCKBOOLO(CHDDMNJEKIIPKOECHFOGDEEIHMANNMFNNGPE++);
				if (IsUserTimestamp(column))
				{
					timestampIndex = column.RowIndex;
				}
				return column;
			}
			/// <summary>
			/// Registers a sync column the same way as the user-column path, but without the
			/// timestamp check or the timestampIndex update. A column whose IsSync is false is not
			/// added, and null is returned. The name goes through
			/// HMNCENGAOKBLCOKFGODBJNONIKPFCAEOIOBN first, as in AddColumn.
			/// </summary>
			internal IVistaDBColumnAttributes GMNEHCHHKHMNJOAIBJNPMHFBGMFGLICOFGAG(Column column)
			{
				if (!column.IsSync) {
					return null;
				}
				HMNCENGAOKBLCOKFGODBJNONIKPFCAEOIOBN(column.Name);
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.Add(column.Name, column);
				Add(column);
				column.RowIndex = Count - 1;
				column.OAACIFNMICKKIOJLGJCEDLFMFALAMCKBOOLO(CHDDMNJEKIIPKOECHFOGDEEIHMANNMFNNGPE++);
				return column;
			}


			/// <summary>
			/// Builds a column of the given type with zero precision and scale, then passes it to
			/// the sync-column path; the returned attributes are discarded.
			/// </summary>
			internal void GMNEHCHHKHMNJOAIBJNPMHFBGMFGLICOFGAG(string name, VistaDBType type)
			{
				Column column = JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP(type, (short)0, 0, false, true);
				column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(name, false, true, false, false);
				GMNEHCHHKHMNJOAIBJNPMHFBGMFGLICOFGAG(column);
			}
			/// <summary>
			/// Drops by name only when the column exists and is a sync column. An unknown name, a
			/// null entry or a non-sync column is ignored without error, unlike DropColumn, which
			/// throws.
			/// </summary>
			internal void KGAHCBFKKDPCPMDEOCKLGHOPGFCGLAAJKJBK(string name)
			{
				Column column;
				if (!HPPHLLBLPBCPLNJGJAGMAFHFGMECDLHLNNJK(name, out column)) {
					return;
				}
				if ((column == null) || (column.IsSync == false)) {
					return;
				}
				CKJJCBNKKNHDPIMKBBEDFPENKAIEIEKMIIJB(column);
			}
			/// <summary>
			/// Snapshots the column-number counter. The removal path treats columns numbered below
			/// this value as pre-existing and logs them in the dropped map; columns added after the
			/// snapshot disappear without a record.
			/// </summary>
			internal void EIHLFHEDMJCACGAEGKKOLAKDNFFJAEJEILEN()
			{
				FPPDJLBCJHOIPPONNECMNBJPAKBNKGOALMLF = CHDDMNJEKIIPKOECHFOGDEEIHMANNMFNNGPE;
			}

			/// <summary>
			/// Removes a column from every structure the schema tracks. RemoveAt shifts later
			/// columns down, so the loop below rewrites each RowIndex to its new slot. Without that
			/// loop, later lookups by RowIndex, including ReplaceColumn and another removal, would
			/// hit the wrong position.
			/// </summary>
			private void CKJJCBNKKNHDPIMKBBEDFPENKAIEIEKMIIJB(Column column)
			{
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.Remove(column.Name);
				RemoveAt(column.RowIndex);
				if (IsUserTimestamp(column)) {
					timestampIndex = -1;
				}
				// Example: columns A, B and C are numbered 0, 1 and 2, and the snapshot is 3.
				// Dropping B logs entry 1 in the dropped map, using the renamed map's name for 1
				// if it has one and "B" otherwise. Entry 1 is then cleared from the renamed map,
				// and C ends up with RowIndex 1.
				if (column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC() < FPPDJLBCJHOIPPONNECMNBJPAKBNKGOALMLF) {
					string droppedName = HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ.ContainsKey(column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC()) ? HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ[column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC()] : column.Name;
					HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ.Remove(column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC());
					LKMLOFMPICNGMHDMFHKLEAGMACCBGLKDFBCL.Add(column.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC(), droppedName);
				}
				for (int index = 0; index < Count; index++) {
					Column current = this[index];
					current.RowIndex = index;
				}
				// Identity and default-value entries are keyed by column name, so they are removed
				// under the dropped column's name.
				NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.Remove(column.Name);
				NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF.Remove(column.Name);
			}
			/// <summary>
			/// Swaps a column in place. The new column keeps the old list position and column
			/// number, so rename and drop tracking, which is keyed by number, still applies to it.
			/// HFJNCJCEAIMLDJCOFKCHAJFNNCCKPOEBDGND runs on the old column first, as in DropColumn.
			/// The single-timestamp check is skipped when the old column was itself the timestamp,
			/// so one timestamp can replace another. After that, timestampIndex either follows the
			/// new column or is cleared if the timestamp slot now holds something else.
			/// </summary>
			private void ReplaceColumn(Column oldColumn, Column newColumn)
			{
				HFJNCJCEAIMLDJCOFKCHAJFNNCCKPOEBDGND(oldColumn);
				if (timestampIndex != oldColumn.RowIndex) {
					CheckSingleTimestamp(newColumn);
				}
				if (IsUserTimestamp(newColumn)) {
					timestampIndex = oldColumn.RowIndex;
				} else if (timestampIndex == oldColumn.RowIndex) {
					timestampIndex = -1;
				}
				newColumn.OAACIFNMICKKIOJLGJCEDLFMFALAMCKBOOLO(oldColumn.JABAIMDIHLDIFCLGNEGODCIACOLCPKIBLBCC());
				this[oldColumn.RowIndex] = newColumn;
				newColumn.RowIndex = oldColumn.RowIndex;
				// Rebinds the name lookup so the new name resolves to the new column and the old
				// name no longer resolves.
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.Remove(oldColumn.Name);
				EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.Add(newColumn.Name, newColumn);
				// An identity entry under the old name survives only if the new type is SmallInt,
				// Int or BigInt; any other type removes it.
				if (NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.ContainsKey(oldColumn.Name)) {
					if (newColumn.Type != VistaDBType.SmallInt && newColumn.Type != VistaDBType.Int && newColumn.Type != VistaDBType.BigInt) {
						NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI.Remove(oldColumn.Name);
					}
				}
			}

			internal int GELKLFCKOEAOEFDJOECCKIDOLBAPOMKNHBEN()
			{
				int result = 0;
				return result;
			}
			internal int JJDCKAMPCGNFEBKKPGFDOPDIEJNGLFCOFDHB()
			{
				// Integer division plus one. A size below one block gives 1, and an exact multiple
				// still gets an extra block: twice the block size gives 3.
				return GELKLFCKOEAOEFDJOECCKIDOLBAPOMKNHBEN() / VistaDB.IO.StorageFile.DefaultBlockSize + 1;
			}

			/// <summary>
			/// These getters and setters hand back or replace the stored objects directly, so
			/// callers work on the schema's live instances.
			/// </summary>
			internal ulong PMNNMGMODFLMEIAIJFKNOGIFGNJMLIPKABMP()
			{
				return GMEBKDJCGKKHLCJOKHAMLEHEICEBNACNFDNL;
			}
			internal void ALOOKGPPEHCKHMBIPJMHHFDINLLAKJBIFHNO(ulong value)
			{
				GMEBKDJCGKKHLCJOKHAMLEHEICEBNACNFDNL = value;
			}

			internal Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM EKPNIILJFHPBJEJFEGLKGKKPMKDBHMEBFKKI()
			{
				return FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP;
			}
			internal void HAPCABGPLFNAKNIFNAKKNCKIMNMLHHMGFNLC(Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM value)
			{
				FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP = value;
			}

			internal Table.TableSchema.IdentityCollection IAJEPFLICPGADDONFKHNJDKOJBHFHDPOELOJ()
			{
				return NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI;
			}
			internal void GPBEAGFICLNJMHGOJJGNIMFGIHNBEDGJBJBC(Table.TableSchema.IdentityCollection value)
			{
				NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI = value;
			}

			internal Table.TableSchema.DefaultValueCollection EHMHHGHKANDIFPIKNEAINMOMEOJDILPEKNIJ()
			{
				return NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF;
			}
			internal void NDAHHJELFLGKFIEALHGPKMACPJLPDMAKPCBF(Table.TableSchema.DefaultValueCollection value)
			{
				NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF = value;
			}

			internal Table.TableSchema.ConstraintCollection MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO()
			{
				return LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD;
			}
			internal void AIONLGELPPAKMOHFJJPBKHLJEEGMABOBBGNL(Table.TableSchema.ConstraintCollection value)
			{
				LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD = value;
			}

			/// <summary>
			/// Dropped columns, keyed by column number, holding the name recorded at the time of
			/// the drop.
			/// </summary>
			internal Dictionary<int, string> BAOENLNCHHGPACEKDLGKCBILEELOHCMGIEDO()
			{
				return LKMLOFMPICNGMHDMFHKLEAGMACCBGLKDFBCL;
			}
			/// <summary>
			/// Column number to a name that the removal path prefers over the column's current name
			/// when it logs a drop.
			/// </summary>
			internal Dictionary<int, string> ENCJCHMPEKILGBOENCNEPLOEHEBLIGODOIEM()
			{
				return HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ;
			}

			/// <summary>
			/// Returns true at the first sync column found; an empty schema gives false.
			/// IsSynchronized reports this result.
			/// </summary>
			internal bool KKLPFICKJDDIFFMBJBGBEHJEKBKBGLMKMOGP()
			{
				foreach (Column column in this)
				{
					if (column.IsSync)
					{ 
						return true;
					}
				}
				return false;
			}
			internal bool MLBOFEKHMICIGGBJPOLGOFKAFKBODKPABBAO()
			{
				return ELCDEDDEKLLHGJEPPHACJJNMMBALFOENHONB;
			}
			internal void FPKCBNBLHLFOHHCDHAEBGBEINPDGFIAJGAAE(bool value)
			{
				ELCDEDDEKLLHGJEPPHACJJNMMBALFOENHONB = value;
			}

			internal Table.TableType EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
			{
				return BLHDFDENKLKCDOBEFEFELHBNOPKCLIMGILDF;
			}
			/// <summary>
			/// Returns null rather than throwing for an unknown name.
			/// </summary>
			internal Column NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(string name)
			{
				Column column;
				if (!HPPHLLBLPBCPLNJGJAGMAFHFGMECDLHLNNJK(name, out column)) {
					return null;
				}
				return column;
			}
			/// <summary>
			/// Any index outside 0 to Count - 1 gives null instead of an exception.
			/// </summary>
			internal Column NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(int index)
			{
				if (index < 0 || index >= Count) {
					return null;
				}
				return this[index];
			}
			internal Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO NINBMBDNGAHIEMPFJDMJPJLFBENFHFPMHHHO()
			{
				return MPNKGNIIAHGMDPPGLEHCNBNPBGJAKNGMOEDK;
			}
			internal Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG BPBIABBGCMKEFIEDLJGDGIJCBLCABNKDGDKB()
			{
				return FBLOIEAJPFCANOIPLADHGLLIJGMAKJJANFNN;
			}
			internal bool HPPHLLBLPBCPLNJGJAGMAFHFGMECDLHLNNJK(string name, out Column column)
			{
				return EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI.TryGetValue(name, out column);
			}

			public string Name {
				get { return JJDOLGCBECPNPMOAAAOOPLFCJBOEMMMOKEKM; }
				// Each assigned name passes through the same Column helper that AddColumn applies
				// to column names.
				set { JJDOLGCBECPNPMOAAAOOPLFCJBOEMMMOKEKM = Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(value); }
			}
			public string Description {
				get { return JKFAOBNFIELFFJCAMDHLEKPEMKBBHAHNHBCO; }
				set {
					// An empty string is stored as null, so readers see null for both an empty and
					// a null value.
					JKFAOBNFIELFFJCAMDHLEKPEMKBBHAHNHBCO = ((value == null) || (value.Length == 0)) ? null : value;
				}
			}


			#region "Implementation of VistaDBTableSchema"
			int IVistaDBTableSchema.ColumnCount {
				get {
					return Count;
				}
			}
			IVistaDBColumnAttributes IVistaDBTableSchema.this[string name] {
				get {
					Column c;
					if (!HPPHLLBLPBCPLNJGJAGMAFHFGMECDLHLNNJK(name, out c)) {
						return null;
					}
					return c;
				}
			}
			IVistaDBColumnAttributes IVistaDBTableSchema.this[int index] {
				get {
					if (index < 0 || index >= Count) {
						return null;
					}
					return this[index];
				}
			}
			/// <summary>
			/// Exposes only the names, not the column numbers they are keyed by.
			/// </summary>
			ICollection<string> IVistaDBTableSchema.DroppedColumns {
				get {
					return LKMLOFMPICNGMHDMFHKLEAGMACCBGLKDFBCL.Values;
				}
			}
			ICollection<string> IVistaDBTableSchema.RenamedColumns {
				get {
					return HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ.Values;
				}
			}
			IVistaDBIndexCollection IVistaDBTableSchema.Indexes {
				get {
					return FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP;
				}
			}
			IVistaDBIdentityCollection IVistaDBTableSchema.Identities {
				get {
					return NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI;
				}
			}
			IVistaDBDefaultValueCollection IVistaDBTableSchema.DefaultValues {
				get {
					return NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF;
				}
			}
			IVistaDBConstraintCollection IVistaDBTableSchema.Constraints {
				get {
					return LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD;
				}
			}
			IVistaDBRelationshipCollection IVistaDBTableSchema.ForeignKeys {
				get {
					return MPNKGNIIAHGMDPPGLEHCNBNPBGJAKNGMOEDK;
				}
			}
			IVistaDBClrTriggerCollection IVistaDBTableSchema.Triggers {
				get {
					return FBLOIEAJPFCANOIPLADHGLLIJGMAKJJANFNN;
				}
			}
			bool IVistaDBTableSchema.IsSynchronized {
				get {
					return KKLPFICKJDDIFFMBJBGBEHJEKBKBGLMKMOGP();
				}
			}
			/// <summary>
			/// Both Anchor and Tombstone tables count as system tables.
			/// </summary>
			bool IVistaDBTableSchema.IsSystemTable {
				get {
					return BLHDFDENKLKCDOBEFEFELHBNOPKCLIMGILDF == TableType.Anchor || BLHDFDENKLKCDOBEFEFELHBNOPKCLIMGILDF == TableType.Tombstone;
				}
			}
			public bool IsTombstoneTable {
				get {
					return BLHDFDENKLKCDOBEFEFELHBNOPKCLIMGILDF == TableType.Tombstone;
				}
			}
			/// <summary>
			/// Unlike the sync-only drop, an unknown name raises error 181 carrying the name.
			/// HFJNCJCEAIMLDJCOFKCHAJFNNCCKPOEBDGND runs on the column before it is removed.
			/// </summary>
			void IVistaDBTableSchema.DropColumn(string name)
			{
				Column column;
				if (!HPPHLLBLPBCPLNJGJAGMAFHFGMECDLHLNNJK(name, out column)) {
					throw new VistaDBException(181, name);
				}
				HFJNCJCEAIMLDJCOFKCHAJFNNCCKPOEBDGND(column);
				CKJJCBNKKNHDPIMKBBEDFPENKAIEIEKMIIJB(column);
			}
			/// <summary>
			/// Creates an empty column of the type without naming or registering it.
			/// </summary>
			private VistaDB.Engine.Internal.IVistaDBColumnEx EGBNAFCMKMEBDELHIMMPPBPPLLEAPKNMBIDA(VistaDBType type)
			{
				return JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.CreateEmptyColumn(type);
			}
			/// <summary>
			/// The normalized name, not the caller's string, is validated and stored. The fourth
			/// flag is set when PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK returns a non-null value.
			/// </summary>
			IVistaDBColumnAttributes IVistaDBTableSchema.AddColumn(string name, VistaDBType type)
			{
				name = Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(name);
				HMNCENGAOKBLCOKFGODBJNONIKPFCAEOIOBN(name);
				Column column = JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.CreateEmptyColumn(type);
				column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(name, true, false, JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK() != null, false);
				return AIKADMGHONLGJFAPIAIINCOIBAFKIFLJJAJD(column);
			}
			/// <summary>
			/// Same flow as the basic AddColumn, but the column is built with precision, scale and
			/// the Unicode flag. Its case-insensitivity flag is the inverse of the CaseSensitive
			/// setting.
			/// </summary>
			internal IVistaDBColumnAttributes HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(string name, VistaDBType type, int precision, int scale, bool UnicodeData)
			{
				name = Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(name);
				HMNCENGAOKBLCOKFGODBJNONIKPFCAEOIOBN(name);
				Column column = JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP(type, (short)precision, scale, JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.CaseSensitive == false, UnicodeData);
				column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(name, true, false, JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK() != null, false);
				return AIKADMGHONLGJFAPIAIINCOIBAFKIFLJJAJD(column);
			}
			/// <summary>
			/// Passes UnicodeData as false.
			/// </summary>
			IVistaDBColumnAttributes IVistaDBTableSchema.AddColumn(string name, VistaDBType type, int precision, int scale)
			{
				return HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(name, type, precision, scale, false);
			}
			IVistaDBColumnAttributes IVistaDBTableSchema.AddColumn(string name, VistaDBType type, int maxLength)
			{
				// Text-length overload: maxLength is passed as precision and the culture's ANSI
				// code page as scale. The chain ends in the path that sets UnicodeData to false.
				return((IVistaDBTableSchema)(this)).AddColumn(name, type, maxLength, JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD.GetCulture().TextInfo.ANSICodePage);
			}
			#endregion
		}
	}
}
