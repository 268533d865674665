/*
 * Creates and sets up the engine's own database object on top of DataStorage. A static factory
 * gives each instance an alias from a shared counter, sets the encryption key, finishes
 * construction with a block size and culture, and then sets a header flag. The constructor only
 * builds empty caches, lists and hosting objects and sets defaults. The schema builder derives
 * column widths and two length limits from the ratio of the block size to the default block size.
 * Two helpers copy indexes, then default values, identities and constraints onto a table; each
 * failure is rethrown unless a tolerance flag is set.
 */
using System;
using System.Data;
using System.Globalization;
using VistaDB;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Passed as the second constructor argument of the table-name collection built in the
		/// private constructor.
		/// </summary>
		private const int FNCILPJEIDBAKEDKFAHGEFPBDLJMCKGHMJKN = 10;

		internal static string MEELKLBPLHAHJKEICBDJHHPAOMMBCNCFFIHP;

		internal static string ALGGHLHALBKBJKBLNDANDADOHHLDEPGEEKAM;

		/// <summary>
		/// Static counter shared by every instance and read only by the factory. It is incremented
		/// before use, so from its default of zero the first alias is "DB1", the next "DB2".
		/// </summary>
		internal static ulong FELMMCDCPMNKOEGAJIMABGHHGEEFOAFKPFBO;

		private Database.OpenTableList PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE;

		private Database.ColumnValueCache JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG;

		private Database.ColumnValueCache ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL;

		private VistaDB.Engine.Core.DataTypeMap ENNIJDCGHCEFJCMAFAFLDNGELOIFHHFAGONK;

		private int typeIdColumnIndex;

		private int foreignReferenceColumnIndex;

		private int nameColumnIndex;

		private int objectIdColumnIndex;

		private int referenceColumnIndex;

		private int optionsColumnIndex;

		private int statusColumnIndex;

		private int scriptValueColumnIndex;

		private int descriptionColumnIndex;

		private int extraBinaryColumnIndex;

		private int extraBlobColumnIndex;

		private VistaDB.Glacier ILAOLGAGLFHKBOCMMLEFICGNGMIFBGKFKKMN;

		private Database.TableNameCollection CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH;

		private Hosting.ClrHosting KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK;

		private Hosting.ClrHosting IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL;

		private LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL;

		private bool PKEOOJFLGADBNNCJNBAADKCPNOPJOFHHOKKI;

		private bool EIDAPCEOBBPOFHDLEHHLOBOBPJALOOHGKLCH;

		private bool MBIMOJGEEKDMEONIMDAGLJLHIIEHEMDCNLMI;

		private bool JOIODGEOPIFMNEPPOKEBLJBBMKGMDLGGNKNG;

		private bool GJAMLLOJLCKLACMMIKGABKFJBHLGGELCOMLN;

		private bool MKGJPKMDOOACPMOLACIOHFLFAIECHJAKLLFL;

		private System.Data.IsolationLevel GHNPDIOICKJIGDCFHLPFAABCDJLCLDGJHBDN;

		private bool FPINJHKHJPHJNKALOFIAIGLDFNKFPIHCKPFK;

		private char CNEHNHFONLKENOPIEMGPCBDGBGGJDOPMEIHK;

		private OperationCallbackDelegate EPKDALLMJCEHMBCNAAANCLODFJOHKLJIPMJK;

		private uint CLDMKAFPDILOJIEAELKNAHHMFNFIOANCKGKO;

		private uint CECKGIPADMFIFCKLGECPBFCKOBAFJELLNJJF;

		private bool GLKCKOCNJFLHPNEOAHHKBKELNIFGDGCPNCEA;

		private int NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ;

		private int ENLPIKDMNHCIFIJKKGJBIOHFNONKNPNIKDPD;

		private Database.CachedList<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF> IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ;

		private Database.CachedList<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM> BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF;

		private Database.CachedList<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA> MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP;

		internal static Database NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(string fileName, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM culture, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.EncryptionKey mode, int size, int lcid, bool headerFlag, bool flag)
		{
			FELMMCDCPMNKOEGAJIMABGHHGEEFOAFKPFBO++;
			Database database = new Database(fileName, "DB" + FELMMCDCPMNKOEGAJIMABGHHGEEFOAFKPFBO.ToString(), culture, new VistaDB.Glacier(culture), IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(mode), flag);
			// The key itself is kept too: the header stores its signature and checks it on open.
			database.EncryptionKey = mode;
			// A zero lcid falls back to the culture's own LCID: lcid 0 with a culture LCID of 1033
			// builds CultureInfo(1033), while lcid 1031 is used as given. This step runs after the
			// encryption key is assigned.
			database.DoAfterConstruction(size, new CultureInfo((lcid == 0) ? culture.LCID : lcid));
			// Goes through the typed storage accessor, so it depends on DoAfterConstruction having
			// already set up the base storage.
			database.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().PIBMNGAOGGHHJFBFLFGLGGEGGBEPBJCBMJBL(headerFlag);
			return database;
		}

		private Database(string fileName, string alias, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM culture, VistaDB.Glacier parser, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN storage, bool flag) : base(fileName, alias, null, culture, parser, storage, null, Table.TableType.Default)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG = new Database.ColumnValueCache();
			ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL = new Database.ColumnValueCache();
			// The name collection gets a fresh CultureInfo built from the culture's LCID, not the
			// culture object itself.
			CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH = new Database.TableNameCollection(new CultureInfo(culture.LCID), FNCILPJEIDBAKEDKFAHGEFPBDLJMCKGHMJKN);
			GHNPDIOICKJIGDCFHLPFAABCDJLCLDGJHBDN = System.Data.IsolationLevel.ReadCommitted;
			CNEHNHFONLKENOPIEMGPCBDGBGGJDOPMEIHK = 'ￜ';
			// The total starts at 1, matching the value the CurrentOperationStatusLoop setter
			// resets it to.
			CLDMKAFPDILOJIEAELKNAHHMFNFIOANCKGKO = 1u;
			// Both limits start at the same Table constant. The schema builder later recomputes
			// both and may shrink them for small block sizes.
			NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ = Table.KIMGDMFELCADIHEHPNPPFHLDIEHBKMEJMMPG;
			ENLPIKDMNHCIFIJKKGJBIOHFNONKNPNIKDPD = Table.KIMGDMFELCADIHEHPNPPFHLDIEHBKMEJMMPG;
			IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ = new Database.CachedList<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF>();
			BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF = new Database.CachedList<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM>();
			MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP = new Database.CachedList<LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA>();
			ILAOLGAGLFHKBOCMMLEFICGNGMIFBGKFKKMN = new VistaDB.Glacier(culture);
			PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE = new Database.OpenTableList();
			KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK = new Hosting.ClrHosting();
			IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL = new Hosting.ClrHosting();
			PKEOOJFLGADBNNCJNBAADKCPNOPJOFHHOKKI = flag;
		}

		internal VistaDB.Glacier IJMHEFMICIGKGKPIBIIDJBPFCCGDOLFJNHAD()
		{
			return ILAOLGAGLFHKBOCMMLEFICGNGMIFBGKFKKMN;
		}

		internal string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
		{
			return GCKECODJNJBPDNADJLEHBGINHBOEJOGDPMEP();
		}

		internal void PMMCOHCGLHGGKPBGAEGDLMHPEOBPDPLHDJDG(string value)
		{
			KJKFJBJDAACJCEGPHPIPEDMOKKMLAGNPEAPE(value);
		}

		internal bool CMMFFAFCLFGCCBFKLNPPJCGJCIIJFBEIDKOF()
		{
			// True only when the flag is set and the header version is below 6. Version 5 passes
			// both this check and the next one; version 6 passes only the next.
			return EIDAPCEOBBPOFHDLEHHLOBOBPJALOOHGKLCH && MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GetVersion() < 6;
		}

		internal bool PHOHOABEJBIPKPJHGMPJJNOALDCBBMHMIODL()
		{
			return EIDAPCEOBBPOFHDLEHHLOBOBPJALOOHGKLCH && MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GetVersion() < 7;
		}

		internal bool PDFKJNDMBMAJEPKFLOOIJHDKKPCDIMHBGEFK()
		{
			return MBIMOJGEEKDMEONIMDAGLJLHIIEHEMDCNLMI;
		}

		internal bool BJLBKPNHNECDFMODNNJDNAKGKHKMJIJFFMPP()
		{
			return JOIODGEOPIFMNEPPOKEBLJBBMKGMDLGGNKNG;
		}

		internal void ACJFGNODFKHBMMNPFDODOBAGPPCPIFFECBHO(bool value)
		{
			JOIODGEOPIFMNEPPOKEBLJBBMKGMDLGGNKNG = value;
		}

		internal bool BKNENFCDPAKKNFOOHMMAFIIOAHJCGIEPCPPA()
		{
			return GJAMLLOJLCKLACMMIKGABKFJBHLGGELCOMLN;
		}

		internal void LHGMKJGAMKDAHNJGAIFNCBJLHAMIMBJNPKMB(bool value)
		{
			GJAMLLOJLCKLACMMIKGABKFJBHLGGELCOMLN = value;
		}

		internal bool PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB()
		{
			return GLKCKOCNJFLHPNEOAHHKBKELNIFGDGCPNCEA;
		}

		internal void ICFEGKPFDAKIBPACEMMABNLBOLCDHPPMJIPK(bool value)
		{
			GLKCKOCNJFLHPNEOAHHKBKELNIFGDGCPNCEA = value;
		}

		internal override OperationCallbackDelegate operationDelegate
		{
			get
			{
				return EPKDALLMJCEHMBCNAAANCLODFJOHKLJIPMJK;
			}
			set
			{
				EPKDALLMJCEHMBCNAAANCLODFJOHKLJIPMJK = value;
			}
		}

		internal override uint TotalOperationStatusLoops
		{
			get
			{
				return CLDMKAFPDILOJIEAELKNAHHMFNFIOANCKGKO;
			}
			// Assigning a new total always restarts the current loop at zero.
			set
			{
				CLDMKAFPDILOJIEAELKNAHHMFNFIOANCKGKO = value;
				CECKGIPADMFIFCKLGECPBFCKOBAFJELLNJJF = 0u;
			}
		}

		internal override uint CurrentOperationStatusLoop
		{
			get
			{
				return CECKGIPADMFIFCKLGECPBFCKOBAFJELLNJJF;
			}
			set
			{
				// Reaching or passing the total resets the pair through the
				// TotalOperationStatusLoops setter: total 1, current 0. With a total of 10,
				// assigning 9 stores 9, while assigning 10 gives total 1 and current 0.
				if (value >= CLDMKAFPDILOJIEAELKNAHHMFNFIOANCKGKO)
				{
					TotalOperationStatusLoops = 1u;
				}
				else
				{
					CECKGIPADMFIFCKLGECPBFCKOBAFJELLNJJF = value;
				}
			}
		}

		/// <summary>
		/// Hides the base accessor with "new" and casts its result. If the base returns another
		/// storage type, the cast throws InvalidCastException.
		/// </summary>
		internal new Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD()
		{
			return (DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC)base.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD();
		}

		internal override VistaDB.Engine.Core.DataTypeMap Conversion
		{
			get
			{
				return ENNIJDCGHCEFJCMAFAFLDNGELOIFHHFAGONK;
			}
		}

		internal int CCLFJPBKBJCPEAKDDIGFBOJCCDJPNPIIJPHO()
		{
			return NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ;
		}

		internal int GJLCONFDCPFKOOAFNKOKAOHJFDFNBKCBPNJE()
		{
			return ENLPIKDMNHCIFIJKKGJBIOHFNONKNPNIKDPD;
		}

		internal override bool CaseSensitive
		{
			get
			{
				return base.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().KKCKKAJANGAKGEKJGGBJNOPFEKJJENLAGJEP();
			}
		}

		/// <summary>
		/// This class never allows postponing, whatever its flags.
		/// </summary>
		internal override bool AllowPostponing
		{
			get
			{
				return false;
			}
		}

		internal override bool ForcedCollectionMode
		{
			get
			{
				return MKGJPKMDOOACPMOLACIOHFLFAIECHJAKLLFL;
			}
			set
			{
				MKGJPKMDOOACPMOLACIOHFLFAIECHJAKLLFL = value;
			}
		}

		private void EIGACLKAHPNPFPCJJFKBNODKMCMBBLMPCDAL()
		{
			IIJICDCAILCMBIJFIBKKFDLJIDMBNMPCPBHC(uint.MaxValue, false);
		}

		private void AECHPLKNHCBALHFNHHCMGOFFBEIMNLMBAKAK()
		{
			BMHNHBIMEHHLMIPLFEBKFGMCGPDDJPAGALBB(uint.MaxValue, false, false);
		}

		private void KOECGLEPBEKPFBMGKMMPNHNDCBMPICBMDIBN(Table table)
		{
			PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.Add(table.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG(), table);
		}

		/// <summary>
		/// The null check on the list lets this run after the cleanup method has released the
		/// open-table list; it then does nothing.
		/// </summary>
		internal void IDEGJIFAGBLFOCOAIMJJLPGIDMFHIHKPNLHD(Table table)
		{
			if (table != null && PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE != null)
			{
				PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.Remove(table.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
			}
		}

		/// <summary>
		/// Releases the open-table list and both column value caches. Each is emptied or reset
		/// before its field is set to null. Later removals become no-ops because of the null check
		/// above.
		/// </summary>
		private void OGHIHLLFLGPFJDFDNGPCFINHLGDCCLGMODOP()
		{
			if (PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE != null)
			{
				PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.Clear();
			}
			PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE = null;
			if (JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG != null)
			{
				JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG.Reset();
			}
			JICJDCGGMIFFEBNJPEILFOAPFILHDGKGNPCG = null;
			if (ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL != null)
			{
				ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL.Reset();
			}
			ANEAMPIPIAEJHFAEPFFNELLNJBPLLGNEPBDL = null;
		}

		private IVistaDBTableSchema CBDABBDGMGPOKBODMJKPHHONDGKADGOCHLMO()
		{
			// The table type is 1 when the flag read by BJLBKPNHNECDFMODNNJDNAKGKHKMJIJFFMPP is
			// set and 0 otherwise.
			IVistaDBTableSchema schema = new Table.TableSchema(MEELKLBPLHAHJKEICBDJHHPAOMMBCNCFFIHP, (Table.TableType)(BJLBKPNHNECDFMODNNJDNAKGKHKMJIJFFMPP() ? 1 : 0), null, 0uL, this);
			bool columnFlag = PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK() != null;
			// Integer division, so a block size below the default gives 0. Example with a ratio of
			// 2: name width = size/32, description 200, script 500, first limit divided by 32,
			// second limit half of that, binary width 128.
			int sizeFactor = OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK() / VistaDB.IO.StorageFile.DefaultBlockSize;
			int maximumLength = 128;
			if (sizeFactor < 4)
			{
				maximumLength = OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK() / 32;
			}
			int maximumLength2 = sizeFactor * 100;
			int maximumLength3 = sizeFactor * 250;
			NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ = Table.KIMGDMFELCADIHEHPNPPFHLDIEHBKMEJMMPG;
			if (sizeFactor < 7)
			{
				// Parsed as 2 << (6 - sizeFactor), because subtraction binds tighter than shift. A
				// ratio of 6 divides by 2, a ratio of 2 by 32, and a ratio of 0 by 128.
				NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ /= 2 << 6 - sizeFactor;
			}
			ENLPIKDMNHCIFIJKKGJBIOHFNONKNPNIKDPD = NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ;
			// At a ratio of 7 the first limit stays whole but the second is still halved. From 8
			// upward both equal the full constant.
			if (sizeFactor < 8)
			{
				ENLPIKDMNHCIFIJKKGJBIOHFNONKNPNIKDPD = NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ / 2;
			}
			// Above a ratio of 4 the binary column is twice the first limit. At a ratio of 8 the
			// widths are name 128, description 800 and script 2000.
			int maximumLength4 = NFFPKENLKEBJCAGMANCMAKNGLFDAPMFMMBBJ * 2;
			if (sizeFactor <= 4)
			{
				maximumLength4 = 128;
			}
			// The order of AddColumn calls fixes each RowIndex, and the index fields keep those
			// positions for later access by position.
			typeIdColumnIndex = schema.AddColumn("typeId", VistaDBType.Int).RowIndex;
			foreignReferenceColumnIndex = schema.AddColumn("foreignReference", VistaDBType.BigInt).RowIndex;
			nameColumnIndex = schema.AddColumn("name", VistaDBType.NChar, maximumLength, CharField.UnicodeCodePage).RowIndex;
			// Attributes are set only on the first three columns, and each gets columnFlag as its
			// fourth argument.
			schema.DefineColumnAttributes("typeId", false, true, columnFlag, false, null, null);
			schema.DefineColumnAttributes("foreignReference", false, true, columnFlag, false, null, null);
			schema.DefineColumnAttributes("name", false, true, columnFlag, false, null, null);
			objectIdColumnIndex = schema.AddColumn("objectId", VistaDBType.BigInt).RowIndex;
			referenceColumnIndex = schema.AddColumn("reference", VistaDBType.BigInt).RowIndex;
			optionsColumnIndex = schema.AddColumn("options", VistaDBType.BigInt).RowIndex;
			statusColumnIndex = schema.AddColumn("status", VistaDBType.Bit).RowIndex;
			scriptValueColumnIndex = schema.AddColumn("scriptValue", VistaDBType.NChar, maximumLength3, CharField.UnicodeCodePage).RowIndex;
			descriptionColumnIndex = schema.AddColumn("description", VistaDBType.NChar, maximumLength2, CharField.UnicodeCodePage).RowIndex;
			extraBinaryColumnIndex = schema.AddColumn("extraBinary", VistaDBType.VarBinary, maximumLength4).RowIndex;
			extraBlobColumnIndex = schema.AddColumn("extraBlob", VistaDBType.Image).RowIndex;
			if (BJLBKPNHNECDFMODNNJDNAKGKHKMJIJFFMPP())
			{
				OFCMGMMKCNOOKDIODAOBEDMEJEJJICFIAGGK((Table.TableSchema)schema);
			}
			return schema;
		}

		/// <summary>
		/// Copies every non-foreign-key index onto the table, so the fKConstraint value passed on
		/// is always false. A failed creation is rethrown unless the tolerance flag read by
		/// PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB is set, in which case that index is skipped.
		/// </summary>
		private void KHMDOJLOIOLJOPMELDMDDBOEBIBBMGDFHLOI(Table table, IVistaDBIndexCollection indexes)
		{
			bool flag = false;
			foreach (IVistaDBIndexInformation value in indexes.Values)
			{
				if (!value.FKConstraint)
				{
					string name = value.Name;
					string keyExpression = value.KeyExpression;
					bool primary = value.Primary;
					bool unique = value.Unique;
					bool fKConstraint = value.FKConstraint;
					bool fullTextSearch = value.FullTextSearch;
					try
					{
						table.CreateIndex(name, keyExpression, null, primary, unique, false, false, fKConstraint, fullTextSearch, false, 0);
						flag = true;
					}
					catch (Exception)
					{
						if (!PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
						{
							throw;
						}
					}
				}
			}
			// Indexes are rebuilt once, and only when at least one creation succeeded. An empty
			// set, or one with only foreign-key indexes or only failures, triggers no rebuild.
			if (flag)
			{
				table.RebuildIndexes(false);
			}
		}

		/// <summary>
		/// Applies default values, then identities, then constraints from the schema to the table.
		/// Each item is tried on its own, so with the tolerance flag set a failure skips only that
		/// item.
		/// </summary>
		private void PGFAOBIIKJIEGJKIGKEILEDBOADFKGOLKBHI(Table table, IVistaDBTableSchema schema)
		{
			IVistaDBTable target = table;
			foreach (IVistaDBDefaultValueInformation defaultValue in schema.DefaultValues.Values)
			{
				try
				{
					target.CreateDefaultValue(defaultValue.ColumnName, defaultValue.Expression, defaultValue.UseInUpdate, defaultValue.Description);
				}
				catch (Exception)
				{
					if (!PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
					{
						throw;
					}
				}
			}
			foreach (IVistaDBIdentityInformation identity in schema.Identities.Values)
			{
				try
				{
					string text = identity.SeedValue;
					// An empty or null seed falls back to a stored value. The column is found by
					// name, its RowIndex picks the entry in the row from
					// MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN, and that value's text becomes the
					// seed. A null value throws here and is handled like any other failure.
					if (string.IsNullOrEmpty(text))
					{
						Row.Column value = table.GetStorage().BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(identity.ColumnName);
						value = table.GetStorage().MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[value.RowIndex];
						text = value.Value.ToString();
					}
					target.CreateIdentity(identity.ColumnName, text, identity.StepExpression);
				}
				catch (Exception)
				{
					if (!PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
					{
						throw;
					}
				}
			}
			foreach (IVistaDBConstraintInformation constraint in schema.Constraints.Values)
			{
				try
				{
					target.CreateConstraint(constraint.Name, constraint.Expression, constraint.Description, constraint.AffectsInsertion, constraint.AffectsUpdate, constraint.AffectsDelete);
				}
				catch (Exception)
				{
					if (!PHNAMNBBLPOMKCCEJONPJBBDIDECGHFFMKAB())
					{
						throw;
					}
				}
			}
		}
	}
}
