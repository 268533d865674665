/*
 * Table is a string-keyed dictionary whose entries are indexes, one of which is the very object
 * returned by GetStorage(). It implements the public table interface and an internal table
 * interface by resolving an index and forwarding to that index or to storage. Index lookups share
 * a pattern: an absent name means the active index, any other name goes through FindIndex, and a
 * result identical to GetStorage() is refused with an exception. Filtering, posting and deleting
 * bracket the real work with lock/unlock or a true/false storage toggle inside try/finally, so the
 * closing step runs even when the work throws. Dispose and the finalizer share a flag so that
 * release happens at most once through them; release disposes indexes, then storage, then detaches
 * from the owning database.
 */
using System;
using System.Collections.Generic;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Table : Dictionary<string,
    NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG,
    IVistaDBTable, IDisposable
    {
        static Table() {
            // This call runs before any of the static fields below are assigned.
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            RowIdColumnName = "INSERTED";
            RowStateColumnName = "DELETED";
            KIMGDMFELCADIHEHPNPPFHLDIEHBKMEJMMPG = 0x400;
            sharedText = "___exporting___";
        }

        /// <summary>
        /// A scope needs both bounds; if either one is null, the whole scope is reset rather than
        /// left open on one side.
        /// </summary>
        void IVistaDBTable.SetScope(IVistaDBRow lowValue, IVistaDBRow highValue) {
            if (lowValue == null || highValue == null) {
                ((IVistaDBTable)this).ResetScope();
            } else {
                // Both bounds must be Row instances; any other IVistaDBRow implementation fails
                // the cast with InvalidCastException before any scope is applied.
                this.FJMIPAMNFKGAJFDJIFOPCOCBHEBMLAFEPNLG(
                    (Row)lowValue,
                    (Row)highValue,
                    BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.ScopeType.UserScope, false);
            }
        }

        Boolean IVistaDBTable.Find(IVistaDBRow key, String indexName, Boolean partialMatching, Boolean softPosition) {
            // Both null and empty names select the active index here, while KeyStructure falls
            // back only on null and sends an empty name to FindIndex.
            NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = (String.IsNullOrEmpty(indexName) ? this.GetActiveIndex() : this.FindIndex(indexName));
            // Resolution falls back to GetStorage() when no real index
            // matches; searching it is refused with error 272.
            if ((Object)index == (Object)this.GetStorage()) {
                throw new VistaDBException(272, this.GetStorage().Name);
            }
            // The final true is the one difference from the internal seek further down, which
            // passes false for it and also disables partial matching and soft positioning.
            return this.TrySeek(
                (Row)key, index, partialMatching, softPosition, true);
        }

        IVistaDBIndexCollection IVistaDBTable.TemporaryIndexes {
            get {
                // A fresh collection is built on every read, so adding to or removing from the
                // result never changes the table itself.
                TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM indexes = new TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM();
                foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in this.Values) {
                    // The GetStorage() entry is always left out; the
                    // remaining indexes are split by JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB(), true
                    // ones listed here.
                    if ((Object)index != (Object)this.GetStorage()) {
                        if (index.JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB()) {
                            // Each listed index is cast to the
                            // LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP type; an entry of any other
                            // type ends the enumeration with InvalidCastException.
                            indexes.Add(index.Alias, ((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)index).CFFOBAMELIGJMGGNMPIKMJLKIKLJAMAHHEOK());
                        }
                    }
                }

                return indexes;
            }
        }

        VistaDB.DDA.IVistaDBIndexCollection IVistaDBTable.RegularIndexes {
            get {
                // Built fresh on every read, like TemporaryIndexes, and keyed by each index's
                // Alias.
                TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM indexes = new TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM();
                foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in this.Values) {
                    if ((Object)index != (Object)this.GetStorage()) {
                        // The complement of TemporaryIndexes: each
                        // non-GetStorage() index lands in exactly one of
                        // the two collections.
                        if (index.JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB() == false) {
                            indexes.Add(index.Alias, ((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)index).CFFOBAMELIGJMGGNMPIKMJLKIKLJAMAHHEOK());
                        }
                    }
                }
                return indexes;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public UInt64 PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG() {
            return this.internalId;
        }
        VistaDB.Engine.Internal.IRowBufferInternal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.CurrentKey {
            // The setter casts to Row, so only Row buffers are accepted as the current key.
            get { return this.GetActiveIndexRow(); }
            set { this.SetActiveIndexRow((Row)value); }
        }

        VistaDB.Engine.Internal.IRowBufferInternal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.CurrentRow {
            get { return this.GetCurrentRow(); }
            set { this.UpdateCurrentRow((Row)value); }
        }

        Boolean LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.SuppressErrors {
            // The flag lives on storage, not on the table, so every holder of this table sees the
            // same value.
            get { return this.GetStorage().SuppressErrors; }
            set { this.GetStorage().SuppressErrors = value; }
        }

        String LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.PKIndex {
            get {
                // Returns null when the table has no key index instead of throwing.
                return (this.keyIndex == null) ? null :
                    this.keyIndex.Alias;
            }
        }

        String LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.Alias {
            get {
                return this.storage.Alias;
            }
        }

        public Boolean IsReadOnly {
            get {
                return this.GetStorage().IsReadOnly();
            }
        }

        Boolean LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.IsExclusive {
            get {
                // True only when storage is not shared and the second storage check also returns
                // false; either condition alone makes the table non-exclusive.
                return (this.GetStorage().IsShared() == false &&
                    this.GetStorage().MMMCMONPLOJIMPGGBLAHKGKLNBJBEJOPIIGH() == false);
            }
        }

        Boolean LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.AllowPooling {
            get {
                return IsAllowPooling();
            }
        }

        VistaDB.Engine.Internal.IRowBufferInternal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.KeyStructure(String indexName) {
            // Only a null name falls back to the active index. When that fallback yields the
            // storage entry, error 127 is raised with a null name.
            NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = (indexName == null ? this.GetActiveIndex() : this.FindIndex(indexName));
            if ((Object)index == (Object)this.GetStorage()) {
                throw new VistaDBException(127, indexName);
            }

            return index.CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
        }

        internal Boolean IOGDMHMDJALHPMFPNFFENOHMNNKDOLDGKJHM(VistaDB.Engine.Internal.IRowBufferInternal key, String indexName) {
            // Same resolution and refusal as IVistaDBTable.Find, but the seek is always exact,
            // never soft, and passes false as its last argument.
            NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = (String.IsNullOrEmpty(indexName) ? this.GetActiveIndex() : this.FindIndex(indexName));
            if ((Object)index == (Object)this.GetStorage()) {
                throw new VistaDBException(272, this.GetStorage().Name);
            }
            return this.TrySeek(
                (Row)key, index, false, false, false);
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.CreateSparseIndex(String name, String keyExpression) {
            // The name and key expression are passed through, the third argument is null, and the
            // flags are fixed, so callers cannot choose other index options here.
            this.AddIndex(name, keyExpression, (String)null, false, true, false, true, false, false, false);
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.FreezeSelfRelationships() {
            // Storage receives the table itself as the argument; DefreezeSelfRelationships below
            // hands it over the same way.
            this.GetStorage().NBBGMCJJHAKFOFNNHHPBKFLCJGHLAIBDOEKC(this);
        }
        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.DefreezeSelfRelationships()
        {
            this.GetStorage().OOBJCEPNBKINEALBGNOMFEFAONHLMHPJNNPF(this);
        }
        LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.BuildFilterMap(String indexName, VistaDB.Engine.Internal.IRowBufferInternal lowValue, VistaDB.Engine.Internal.IRowBufferInternal highValue, Boolean flag) {
            ((IVistaDBTable)this).ActiveIndex = indexName;
            // ActiveIndex is set through the public interface, so the table stays on indexName
            // after the map is built, and GetActiveIndex returns that same index.
            NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = this.GetActiveIndex();
            // Two nested pairs: storage is entered first and left
            // last, the index inside it, so each release runs in reverse order even when the map
            // build throws.
            this.storage.LockTree();
            try {
                index.LockTree();
                try {
                    return index.EFFMNDFDGDCBAHMPCHELFMCHAPIENCCJOIJM(
                        (Row)lowValue,
                        (Row)highValue,
                        flag);
                } finally {
                    index.UnlockTree(true);
                }
            } finally {
                this.storage.UnlockTree(true);
            }
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.BeginOptimizedFiltering(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filterMap, String indexName) {
            // The map goes to storage before the active index changes, and ResetScope runs last,
            // so any scope left from the previous index is cleared on the new one.
            this.GetStorage().OELHADKIOKNCEIKAMNONCHAGNILKJLOGPBOF(filterMap);
            ((IVistaDBTable)this).ActiveIndex = indexName;
            ((IVistaDBTable)this).ResetScope();
        }

        /// <summary>
        /// Empty in this class; a derived table can override it to add its own reset work.
        /// </summary>
        virtual internal void DoResetOptimizedFiltering()
        {
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.ResetOptimizedFiltering() {
            // The storage-level filter is cleared first, and only then are the per-index scopes
            // dropped.
            this.GetStorage().HKPBNJGEBMCIJNBFEHDPGEGMLKEBLMNLNKOG();
            // Every index, including GetStorage(), loses its user scope
            // along with the filter.
            foreach (BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA index in this.Values) {
                // Only the UserScope kind is removed; other scope types on each index stay in
                // place.
                index.KCMNPMPHKJIFNFPHIHJNCOAMPHMAKFFMDGIJ(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.ScopeType.UserScope);
            }
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.ClearCachedBitmaps() {
            // This walks all entries, so the GetStorage() entry is cleared along with the ordinary
            // indexes.
            foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in this.Values) {
                index.MBPADEJLNJPLCALPCDNLMBMKDKCHJBEBHAAC();
            }
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.PrepareFtsOptimization() {
            // Acts on the active index only; preparing another index means switching ActiveIndex
            // first.
            this.GetActiveIndex().ALAPAGLFKEFNBFMDNHDIEGHHJPKCJDAJANFG();
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.Post() {
            // The toggle is raised before the post, and the finally block lowers it even when the
            // post throws.
            this.GetStorage().MNBFLMBALKNPCJIDKFNGLBPGGGADEFKCPDHD(true);
            try {
                ((IVistaDBTable)this).Post();
            } finally {
                this.GetStorage().MNBFLMBALKNPCJIDKFNGLBPGGGADEFKCPDHD(false);
            }
        }

        void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG.Delete() {
            // Same raise-then-lower bracket as Post, wrapped around the delete.
            this.GetStorage().MNBFLMBALKNPCJIDKFNGLBPGGGADEFKCPDHD(true);
            try {
                ((IVistaDBTable)this).Delete();
            } finally {
                this.GetStorage().MNBFLMBALKNPCJIDKFNGLBPGGGADEFKCPDHD(false);
            }
        }

        public void Dispose() {
            // While counter is positive, Dispose returns without releasing anything and without
            // setting flag, so a later call can still release the table.
            if (this.counter > 0) {
                return;
            }
            if (this.flag == false) {
                this.flag = true;
                // Finalization is suppressed before release starts, so the finalizer cannot run a
                // second release even if this one throws.
                GC.SuppressFinalize(this);
                // The name is read before release so that a failure can still be reported with it.
                String name = this.GetTableName();
                try {
                    // Any exception raised during release is wrapped as error 128 with the table
                    // name. Because flag is already true, a second Dispose call will not retry.
                    GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN(true);
                } catch (Exception ex) {
                    throw new VistaDBException(ex, 128, name);
                }
            }
        }

        /// <summary>
        /// Releases every owned index, then the object in storage,
        /// then empties the dictionary. A null storage means release
        /// already happened, so a repeat call returns at once.
        /// </summary>
        private void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN(Boolean disposing)
        {
            if (this.storage == null) {
                return;
            }

            try {
                foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in this.Values) {
                    // The entry equal to GetStorage() is skipped and not
                    // disposed, and null entries are tolerated.
                    if (((Object)index != (Object)this.GetStorage()) && (index != null)) {
                        // Each index is disposed before storage, so the indexes are released while
                        // storage is still in place.
                        index.Dispose();
                    }
                }
                if (this.storage != null) {
                    this.storage.Dispose();
                }
                // Setting storage to null is what turns later release calls into immediate
                // returns.
                this.storage = null;
                this.Clear();
            } finally {
                // The database link is cleared before the owner callback and inside finally, so
                // detaching happens even when an index or storage dispose throws.
                Database owner = this.database;
                this.database = null;
                if (owner != null) {
                    owner.IDEGJIFAGBLFOCOAIMJJLPGIDMFHIHKPNLHD(this);
                }
            }
        }

        ~Table() {
            // The finalizer shares flag with Dispose but does not check counter, and it passes
            // false to release.
            if (this.flag == false) {
                this.flag = true;
                this.GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN(false);
            }
        }

        internal Boolean HAILJGOJHLNNPGBGFCKMEDPAENGMOKCOPPKO(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN.Settings setting, Object value) {
            // Stops at the first index that returns false, so the remaining indexes are not
            // called. With no entries, or only null ones, the result is true.
            foreach (BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA index in this.Values) {
                if (index != null && !index.HAILJGOJHLNNPGBGFCKMEDPAENGMOKCOPPKO(setting, value))
                    return false;
            }
            return true;
        }

        internal partial class TableSchema : List<Row.Column>, IVistaDBDatabaseObject, IVistaDBTableSchema, IEnumerable<IVistaDBColumnAttributes>, IDisposable, System.Collections.IEnumerable
        {
            private String JKFAOBNFIELFFJCAMDHLEKPEMKBBHAHNHBCO;
            private String JJDOLGCBECPNPMOAAAOOPLFCJBOEMMMOKEKM;
            /// <summary>
            /// Column names are looked up case-insensitively under the current culture, starting
            /// with a capacity of 0x19 (25).
            /// </summary>
            private Dictionary<String, Row.Column> EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI;
            private BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD;
            private TableType BLHDFDENKLKCDOBEFEFELHBNOPKCLIMGILDF;
            private OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP;
            private IdentityCollection NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI;
            private DefaultValueCollection NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF;
            private ConstraintCollection LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD;
            private Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO MPNKGNIIAHGMDPPGLEHCNBNPBGJAKNGMOEDK;
            private Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG FBLOIEAJPFCANOIPLADHGLLIJGMAKJJANFNN;
            private UInt64 GMEBKDJCGKKHLCJOKHAMLEHEICEBNACNFDNL;
            /// <summary>
            /// Two separate int-to-string maps, each created with the same initial capacity as the
            /// column-name dictionary.
            /// </summary>
            private Dictionary<Int32, String> LKMLOFMPICNGMHDMFHKLEAGMACCBGLKDFBCL;
            private Dictionary<Int32, String> HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ;
            private Int32 CHDDMNJEKIIPKOECHFOGDEEIHMANNMFNNGPE;
            private Int32 FPPDJLBCJHOIPPONNECMNBJPAKBNKGOALMLF;
            /// <summary>
            /// Set to -1 in the constructor before any column is added.
            /// </summary>
            private Int32 timestampIndex;
            private Boolean ELCDEDDEKLLHGJEPPHACJJNMMBALFOENHONB;
            private Boolean OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA;

            internal TableSchema(String name, TableType type,
            String description, UInt64 algoValue, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA index) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                // Every collection is created before the name check, so the fields are already
                // populated even when the constructor throws.
                this.EKJLLFFCKCKKBKMCFJOINPHJPNECBKLNHEDI =
                    new Dictionary<String, Row.Column>(
                        0x19, StringComparer.CurrentCultureIgnoreCase);
                this.FBDJFFAJOJBAIALKMNHMENNICLKIMBGIABPP =
                    new OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM();
                this.NOEFEOAEJIIOEDDBHBNJCALOFNDBBIEEFDKI =
                    new IdentityCollection();
                this.NNCBPBGNNKLAGHKBGDAEGFEANPOAGCAFBLPF =
                    new DefaultValueCollection();
                this.LIJPIDDGCMDJCDHHPPKANNNBKFIMMCOIFOMD =
                    new ConstraintCollection();
                this.MPNKGNIIAHGMDPPGLEHCNBNPBGJAKNGMOEDK =
                    new Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO();
                this.FBLOIEAJPFCANOIPLADHGLLIJGMAKJJANFNN =
                    new Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG();
                this.LKMLOFMPICNGMHDMFHKLEAGMACCBGLKDFBCL =
                    new Dictionary<Int32, String>(0x19);
                this.HDGNKGKJAAKBFDCBMCIMIFBEDGAMGKGPDNFJ =
                    new Dictionary<Int32, String>(0x19);
                this.timestampIndex = -(0x1);
                // Error 152 covers both a null name and a name that becomes empty after trimming.
                if (name == null) {
                    throw new VistaDBException(152);
                }
                // Only trailing whitespace is removed: "Orders  " is stored as "Orders", " Orders"
                // keeps its leading space, and "   " trims to empty and throws 152.
                name = name.TrimEnd();
                if ((name == String.Empty)) {
                    throw new VistaDBException(152);
                }
                this.JJDOLGCBECPNPMOAAAOOPLFCJBOEMMMOKEKM = name;
                this.GMEBKDJCGKKHLCJOKHAMLEHEICEBNACNFDNL = algoValue;
                this.JAGHFDHHCMJKENMKOHLCONADMELNDBPEAIKD = index;
                this.BLHDFDENKLKCDOBEFEFELHBNOPKCLIMGILDF = type;
                // Description is assigned through the property, last, after the name, algoValue,
                // index and type fields are set.
                this.Description = description;
            }

            Boolean IsUserTimestamp(Row.Column column) {
                // True only for Timestamp columns not marked as system, so a system timestamp
                // column does not count.
                return column.Type == VistaDBType.Timestamp && !column.IsSystem;
            }

            void HMNCENGAOKBLCOKFGODBJNONIKPFCAEOIOBN(String name) {
                // The lookup goes through the IVistaDBTableSchema indexer; any non-null match
                // means the name is already taken, and error 147 is thrown with that name.
                if (((IVistaDBTableSchema)this)[name] != null) {
                    throw new VistaDBException(147, name);
                }
            }

            void HFJNCJCEAIMLDJCOFKCHAJFNNCCKPOEBDGND(Row.Column column) {
                // System columns are rejected with error 207, which reports the column's name.
                if (column.IsSystem) {
                    throw new VistaDBException(207, column.Name);
                }
            }
        }
    }
}
