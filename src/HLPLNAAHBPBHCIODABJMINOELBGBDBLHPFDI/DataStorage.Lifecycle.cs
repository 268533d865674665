using System;
using System.Data;
using System.Globalization;
using System.IO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The life of a table storage: where it is kept, its header, creating and opening it in
    /// its file, and the settings a table takes from its database.
    /// </summary>
    internal partial class DataStorage
    {
        /// <summary>
        /// Row locks are taken on bytes far past the end of any file, one byte a row, each
        /// storage in a range of its own.
        /// </summary>
        private static readonly ulong LockAreaStart = 0x4000000000000000UL;

        private string fileName;
        private string alias;
        private Database database;
        private LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM connection;
        private VistaDB.Glacier parser;
        private DataStorage source;
        private Table.TableType tableType;
        private DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA header;
        private VistaDB.DDA.IVistaDBTableSchema declaredSchema;
        private Row defaultRow;
        private VistaDB.IO.StorageFile.AccessOptions accessOptions;
        private bool ownsFile;
        private HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI transactionLog;
        private bool destroyed;
        private bool systemOperation;
        private IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.EncryptionKey encryptionKey = IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.EncryptionKey.GetEmpty();

        /// <summary>
        /// The transaction the storage was created in; 0 when it was created outside one or
        /// for no transaction.
        /// </summary>
        protected uint creatingTransactionId;

        protected DataStorage(string fileName, string alias, Database database, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM connection, VistaDB.Glacier parser, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption, DataStorage source, Table.TableType tableType)
            : base(null, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0, encryption, Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0u, true, encryption, null), null)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.fileName = fileName;
            this.alias = alias;
            this.database = database;
            this.connection = connection;
            this.parser = parser;
            this.source = source;
            this.tableType = tableType;
        }

        /// <summary>
        /// The storage of a table of the database, kept in the database's file with its page
        /// size and culture.
        /// </summary>
        internal static DataStorage NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(string name, Database database, DataStorage source, Table.TableType tableType)
        {
            DataStorage storage = new DataStorage(database.fileName, name, database, database.connection, database.parser, database.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK(), source, tableType);
            storage.DoAfterConstruction(database.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), database.GetCulture());
            return storage;
        }

        /// <summary>
        /// Builds the header once the page size and the culture are known.
        /// </summary>
        internal void DoAfterConstruction(int pageSize, CultureInfo culture)
        {
            header = (DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA)DoCreateHeaderInstance(pageSize, culture, this);
            defaultRow = null;
        }

        #region Owners

        /// <summary>
        /// The database the storage belongs to; the database is its own.
        /// </summary>
        internal Database DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA()
        {
            return database ?? this as Database;
        }

        /// <summary>
        /// The connection handle the storage's expressions run in.
        /// </summary>
        internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM LOECNOMGDECJDBPKJNNFHOJHLFPPPNCDPNAG()
        {
            return connection;
        }

        /// <summary>
        /// Whether the storage is one the engine keeps for itself (a tombstone or an anchor
        /// table) rather than a plain table.
        /// </summary>
        internal bool GJIBCJCEBAKCFHMMFCIIOOMEBANJHGODCMIE()
        {
            return tableType != Table.TableType.Default;
        }

        #endregion

        #region Settings taken from the database

        protected virtual bool OnNotifyChangedEnvironment(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN.Settings type, object message)
        {
            // A table keeps no settings of its own: its database applies them.
            return database != null && database.OnNotifyChangedEnvironment(type, message);
        }

        internal virtual VistaDB.DDA.OperationCallbackDelegate operationDelegate
        {
            get { return database == null ? null : database.operationDelegate; }
            set
            {
                if (database != null)
                    database.operationDelegate = value;
            }
        }

        internal virtual uint TotalOperationStatusLoops
        {
            get { return database == null ? 1u : database.TotalOperationStatusLoops; }
            set
            {
                if (database != null)
                    database.TotalOperationStatusLoops = value;
            }
        }

        internal virtual uint CurrentOperationStatusLoop
        {
            get { return database == null ? 0u : database.CurrentOperationStatusLoop; }
            set
            {
                if (database != null)
                    database.CurrentOperationStatusLoop = value;
            }
        }

        internal virtual bool ForcedCollectionMode
        {
            get { return database != null && database.ForcedCollectionMode; }
            set
            {
                if (database != null)
                    database.ForcedCollectionMode = value;
            }
        }

        internal virtual IsolationLevel TpIsolationLevel
        {
            get { return database == null ? IsolationLevel.ReadCommitted : database.TpIsolationLevel; }
            set
            {
                if (database != null)
                    database.TpIsolationLevel = value;
            }
        }

        internal virtual Guid Originator
        {
            get { return database == null ? Guid.Empty : database.Originator; }
        }

        internal override uint TransactionId
        {
            get { return database == null ? 0u : database.TransactionId; }
        }

        internal override VistaDB.Engine.Core.TpStatus DoGettingAnotherTransactionStatus(uint id)
        {
            if (database == null)
                return base.DoGettingAnotherTransactionStatus(id);
            return database.DoGettingAnotherTransactionStatus(id);
        }

        /// <summary>
        /// A table's rows are kept in row id order, so an index finds the row its key points
        /// at; the database's own rows are kept in the order of their columns.
        /// </summary>
        internal override bool IsClustered
        {
            get { return database != null; }
        }

        internal override VistaDB.Engine.Core.DataTypeMap Conversion
        {
            get { return database == null ? null : database.Conversion; }
        }

        internal override bool CaseSensitive
        {
            get
            {
                if (header != null)
                    return header.KKCKKAJANGAKGEKJGGBJNOPFEKJJENLAGJEP();
                return database != null && database.CaseSensitive;
            }
        }

        internal override string Name
        {
            get { return alias; }
        }

        /// <summary>
        /// The file the storage lives in; a database's Name is its alias.
        /// </summary>
        internal string FileName
        {
            get { return fileName; }
        }

        internal override CultureInfo GetCulture()
        {
            if (header != null)
                return header.GetCulture();
            return database == null ? CultureInfo.InvariantCulture : database.GetCulture();
        }

        /// <summary>
        /// The storage's columns: those of the declared schema, then those the header adds.
        /// </summary>
        internal override Row MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()
        {
            if (defaultRow == null)
            {
                Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0u, true, PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK(), IsClustered ? new int[0] : null);
                if (declaredSchema != null)
                {
                    foreach (VistaDB.DDA.IVistaDBColumnAttributes column in declaredSchema)
                    {
                        row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(((Row.Column)column).JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
                    }
                }
                if (header != null)
                    row = header.AllocateDefaultRow(row);
                row.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
                defaultRow = row;
            }
            return defaultRow;
        }

        #endregion

        #region Header

        internal DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD()
        {
            return header;
        }

        /// <summary>
        /// Puts a rebuilt header in place of the current one.
        /// </summary>
        internal void AOFCOMBEJNNOJLJCJEKOLAMLNACLOEMLFHDH(DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA newHeader)
        {
            header = newHeader;
            defaultRow = null;
        }

        protected virtual JKNLFDBMMIEJGNCAFOCOAGIOEPEIHNIGFPJD DoCreateHeaderInstance(int pageSize, CultureInfo cultureInfo, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage)
        {
            return DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA.Create(storage, pageSize, cultureInfo);
        }

        /// <summary>
        /// Reads the header at its page; when the schema the header activates needs another
        /// page size it is read again, and the storage takes the header's page size and the
        /// root of its tree.
        /// </summary>
        protected virtual void OnActivateHeader(ulong headerSlice)
        {
            header.Activate(headerSlice);
            if (header.ActivateSchema())
            {
                // Read again in the page size the header gave.
                header.Activate(headerSlice);
                header.ActivateSchema();
            }
            defaultRow = null;
            ResetLayout(IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO(), headerSlice, header.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN());
            if (header.GetRootNode() != Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                Tree.GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(header.GetRootNode());
        }

        /// <summary>
        /// Writes the new header at its page.
        /// </summary>
        protected virtual void OnCreateHeader(ulong headerSlice)
        {
            header.AAOJDKNBINPLIOCJHLDJKJFHEPKGEHPEMMEK();
            header.ICGMMBOHOIOGPODFBKPEGBJMAMJHECKNOPHD(headerSlice);
        }

        /// <summary>
        /// Writes the header when it changed.
        /// </summary>
        internal void IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN()
        {
            if (header != null && header.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA() && IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO() != null && !IsReadOnly())
            {
                header.ICGMMBOHOIOGPODFBKPEGBJMAMJHECKNOPHD(StorageId);
                header.KeepVersion();
            }
        }

        #endregion

        #region Schema version

        /// <summary>
        /// The storage's schema objects change: the header's version moves on, so that the
        /// handles holding the old schema read it again.
        /// </summary>
        internal void MBGIOFLFFDNGIFLOLLABMLMBDONEBOECGOMH()
        {
            header.HAGOBCLELLFOJCEJFEDKNJAABFMPIEHFHDHG(header.MICDFCOHGMGMFDOJHMJDCPPFDFINLJDFNMHF() + 1);
        }

        /// <summary>
        /// Marks the changes that follow as the engine's own, not the user's.
        /// </summary>
        internal void SetSystemOperation(bool value)
        {
            systemOperation = value;
        }

        /// <summary>
        /// Locks the current row before it is changed.
        /// </summary>
        internal void LockRow()
        {
            if (!IIJICDCAILCMBIJFIBKKFDLJIDMBNMPCPBHC(FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG(), false))
                throw new VistaDBException(162, Name);
        }

        #endregion

        #region Encryption

        /// <summary>
        /// The key the storage's pages are encrypted with; a table uses its database's.
        /// </summary>
        internal IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.EncryptionKey EncryptionKey
        {
            get { return database == null ? encryptionKey : database.EncryptionKey; }
            set { encryptionKey = value; }
        }

        /// <summary>
        /// The file keeps no encryption: its pages are read and written as they are.
        /// </summary>
        internal void DBLEOLFBCJIBDFADPLBNCABEEOAPGAKDHCEK()
        {
            AttachFile(IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO(), StorageId, OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), null);
        }

        #endregion

        #region Creating and opening

        /// <summary>
        /// The schema the storage is created with; its columns make the storage's rows.
        /// </summary>
        internal void OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(VistaDB.DDA.IVistaDBTableSchema schema)
        {
            declaredSchema = schema;
            defaultRow = null;
        }

        protected virtual void OnDeclareNewStorage(object storageInterface)
        {
            VistaDB.DDA.IVistaDBTableSchema schema = storageInterface as VistaDB.DDA.IVistaDBTableSchema;
            if (schema == null)
                return;
            header.CreateSchema(schema);
            header.RegisterSchema(schema);
            // A table's name and columns go into its database's catalog, where opening finds it.
            if (database != null)
                database.JCFIDFFGGPBPGPCJDGGNIFLKBOKNBLGGDAKF(this, schema);
            defaultRow = null;
        }

        /// <summary>
        /// A new storage: the schema goes into the header, a page is taken for the header when
        /// the storage has none yet, and the header is written there.
        /// </summary>
        protected virtual void OnCreateStorage(VistaDB.IO.StorageFile.AccessOptions storageInterface, ulong diskPageSize)
        {
            OnDeclareNewStorage(declaredSchema);
            ulong headerSlice = StorageId;
            // A storage in a file of its own starts the file: its header takes the first page.
            if (headerSlice == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ || ownsFile)
                headerSlice = OnGetFreeCluster(1);
            ResetLayout(IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO(), headerSlice, (int)diskPageSize, MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN());
            // The rows start as an empty tree: a root that is a leaf, named by the header.
            Tree.KMJIAOFFJJLFBJANGMOBCAJOJBANPNKJFMKB();
            header.SetRootNode(Tree.MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF().PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
            Tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            Tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();
            OnCreateHeader(headerSlice);
        }

        protected virtual void OnOpenStorage(VistaDB.IO.StorageFile.AccessOptions storageInterface, ulong diskPageSize)
        {
            OnActivateHeader(StorageId);
        }

        /// <summary>
        /// Creates the storage at the page given (a page is taken when none is); with
        /// includeTransactionId it belongs to the transaction that creates it.
        /// </summary>
        internal void CGEFFNPMBKKNEADNHLBLMBFDBCKNIIAJMEAO(VistaDB.IO.StorageFile.AccessOptions options, ulong storageId, bool includeTransactionId)
        {
            creatingTransactionId = includeTransactionId ? TransactionId : 0u;
            AcquireFile(options, storageId);
            OnCreateStorage(options, (ulong)OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK());
        }

        /// <summary>
        /// Opens the storage whose header is at the page given.
        /// </summary>
        internal void JCJNLDDDNLJEEEGJEFKKEOHGKBIEGJIMDDDN(VistaDB.IO.StorageFile.AccessOptions options, ulong storageId)
        {
            AcquireFile(options, storageId);
            OnOpenStorage(options, (ulong)OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK());
        }

        /// <summary>
        /// The file the storage is kept in: a table, a log and a trigger table live in the
        /// database's file; the database opens its own, in the page size of its header.
        /// </summary>
        private VistaDB.IO.StorageFile AcquireFile(VistaDB.IO.StorageFile.AccessOptions options, ulong storageId)
        {
            accessOptions = options;
            VistaDB.IO.StorageFile file = (database == null || KeepsOwnFile) ? null : database.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO();
            int pageSize = database == null ? header.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK() : database.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK();
            if (file == null)
            {
                file = new VistaDB.IO.StorageFile(fileName, options, pageSize, false);
                file.AddReference();
                ownsFile = true;
            }
            AttachFile(file, storageId, pageSize, PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK());
            return file;
        }

        /// <summary>
        /// Whether the storage keeps a file of its own although it belongs to a database.
        /// </summary>
        protected virtual bool KeepsOwnFile
        {
            get { return false; }
        }

        /// <summary>
        /// Opened to share with other handles.
        /// </summary>
        internal bool IsShared()
        {
            VistaDB.IO.StorageFile.AccessOptions options = accessOptions ?? (database == null ? null : database.accessOptions);
            return (object)options != null && options.IsShared();
        }

        /// <summary>
        /// Opened for reading only.
        /// </summary>
        internal bool IsReadOnly()
        {
            VistaDB.IO.StorageFile.AccessOptions options = accessOptions ?? (database == null ? null : database.accessOptions);
            return (object)options != null && options.IsReadOnlyAccess();
        }

        /// <summary>
        /// Shared with others for reading only.
        /// </summary>
        internal bool MMMCMONPLOJIMPGGBLAHKGKLNBJBEJOPIIGH()
        {
            VistaDB.IO.StorageFile.AccessOptions options = accessOptions ?? (database == null ? null : database.accessOptions);
            return (object)options != null && options.IsReadShare();
        }

        #endregion

        #region Pages

        protected virtual ulong OnGetFreeCluster(int canTreatFreeSlicesAsBusy)
        {
            return GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(canTreatFreeSlicesAsBusy);
        }

        protected virtual void OnSetFreeCluster(ulong slice, int status)
        {
            PGJOLNMJNHBDFHPHIHABPCPKBKBAGEDEBGOP(slice, status);
        }

        #endregion

        #region Row locks

        private ulong RowLockPosition(uint row)
        {
            return LockAreaStart + ((StorageId % 0x100000UL) << 32) + row;
        }

        private bool NeedsRowLocks()
        {
            return IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO() != null && IsShared();
        }

        /// <summary>
        /// Locks the row for this handle; canceled tells that the lock could not be taken.
        /// A row already locked needs nothing more.
        /// </summary>
        protected virtual void OnLockRow(uint row, bool locked, ref bool canceled)
        {
            canceled = false;
            if (locked)
                return;
            try
            {
                OnLowLevelLockRow(row);
            }
            catch (VistaDBException)
            {
                canceled = true;
            }
            catch (IOException)
            {
                canceled = true;
            }
        }

        protected virtual void OnUnlockRow(uint row, bool normal, bool transaction)
        {
            OnLowLevelUnlockRow(row);
        }

        protected virtual void OnLowLevelLockRow(uint headerSlice)
        {
            if (NeedsRowLocks())
                IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().LockRegion(RowLockPosition(headerSlice), 1, StorageId);
        }

        protected virtual void OnLowLevelUnlockRow(uint headerSlice)
        {
            if (NeedsRowLocks())
                IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().UnlockRegion(RowLockPosition(headerSlice), 1, StorageId);
        }

        #endregion

        #region Transactions

        internal virtual HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI DPOGJBECDFCNPBMJKLNCIPKGNKFJHOKCJMEB(bool includeTransactionId)
        {
            return database == null ? null : database.WriteSessionToken(this, includeTransactionId);
        }

        internal virtual HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI MMBDKKPANLBDMEFGBAKJBJJDFBKLCFGFNCLG(ulong recordPos)
        {
            return database == null ? null : database.ReadSessionToken(this, recordPos);
        }

        /// <summary>
        /// The transaction log of the storage, read from the page the header names; null when
        /// the storage has none.
        /// </summary>
        internal HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH()
        {
            TakeTransactionLog();
            if (transactionLog == null && header != null && header.DJLJBMLIHBAIILBGJAIOAKBAOKEMDPNNMKHG() != 0UL)
                transactionLog = MMBDKKPANLBDMEFGBAKJBJJDFBKLCFGFNCLG(header.DJLJBMLIHBAIILBGJAIOAKBAOKEMDPNNMKHG());
            return transactionLog;
        }

        /// <summary>
        /// The transaction's rows are committed: the header is written and, unless kept, the
        /// log is let go.
        /// </summary>
        internal void ONNCILMKIGPLPKILPMNFJCFGBCDEKDCEMEMI(bool keepLog, int count)
        {
            if (header != null && count > 0)
                header.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();
            if (count > 0)
                DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().PostStamp++;
            if (!keepLog)
                ReleaseTransactionLog();
        }

        /// <summary>
        /// The transaction's rows are rolled back: the changes the log recorded are undone.
        /// </summary>
        internal void KJECGKBFJHPNCKMMKAJDODLECBOEKPBICALI(bool keepLog)
        {
            UndoChanges();
            if (!keepLog)
                ReleaseTransactionLog();
        }

        /// <summary>
        /// Ends an operation: a rollback gives the header back its last written state, a
        /// commit writes it and the cached pages.
        /// </summary>
        internal void LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(bool rollback, bool commit)
        {
            if (rollback)
            {
                Refresh();
                return;
            }
            if (commit)
            {
                // The storage's own tree first: changes made under the lock without a flush (the
                // catalog's records) are written here, before the header that follows them.
                Tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();
                IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();
                foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in indexes)
                    index.Tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();
                if (IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO() != null)
                    IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().FlushCache();
                // The post is written: the other handles of the table read their pages again.
                DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().PostStamp++;
            }
        }

        /// <summary>
        /// Drops the cached pages of the storage and reads its header again from the file.
        /// </summary>
        internal void Refresh()
        {
            VistaDB.IO.StorageFile file = IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO();
            if (header == null || file == null || StorageId == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                return;
            file.ResetCache(StorageId, false);
            header.ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME(StorageId);
        }

        private void ReleaseTransactionLog()
        {
            if (transactionLog == null)
                return;
            transactionLog.Dispose();
            transactionLog = null;
        }

        #endregion

        #region Destroy

        /// <summary>
        /// Lets go of the log, the tree and, for the database, its file.
        /// </summary>
        protected virtual void Destroy()
        {
            KeepTransactionLog();
            ReleaseTransactionLog();
            base.Dispose();
            VistaDB.IO.StorageFile file = IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO();
            if (ownsFile && file != null && file.ReleaseReference())
                file.Dispose();
            ownsFile = false;
            header = null;
            defaultRow = null;
        }

        internal override void Dispose()
        {
            if (destroyed)
                return;
            destroyed = true;
            Destroy();
        }

        #endregion
    }
}
