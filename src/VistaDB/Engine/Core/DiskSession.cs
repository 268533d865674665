/*
 * Extends the Database storage with catalog access for stored procedures and user-defined
 * functions, transaction control, session tokens and lookup of special tables. Catalog readers
 * lock the tree and return a cached list when the cache reports it current for the
 * MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD() object. Otherwise they rebuild the list with
 * IterateObjects and store it back, and UDF writers reset that cache after changing catalog rows.
 * Commit and rollback open and lock the transacted tables that have a header, apply the step to
 * those tables, then to the database, and finally release and close what they opened. Most
 * mutating steps are bracketed by LockTree and UnlockTree, and
 * LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO is then told whether the work failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Engine.Core;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Database : DataStorage
	{
		#region Database object enumeration

        /// <summary>
        /// Returns the stored procedure collection, rebuilding it only when the
        /// BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF cache is not current for the
        /// MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD() object. One lock covers both the currency check
        /// and the rebuild.
        /// </summary>
        internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM GetStoredProcedures()
        {
            LockTree();

            try
            {
                if (BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF.IsCurrent(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD()))
                    return BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF.GetList();

                Database.StoredProcedureCollection procedures = new Database.StoredProcedureCollection();

                // The collection goes in the argument array so the LoadChecks callback can fill
                // it; that same instance is then cached and returned.
                IterateObjects(Database.VdbObjects.StoredProcedure,
                    Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ,
                    new Database.PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(LoadChecks),
                    new object[] { procedures });

                // Stores the freshly built list so later calls take the early return above while
                // the cache stays current.
                BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), procedures);

                return procedures;
            }
            finally
            {
                // Read-only catalog methods pass true to UnlockTree, while the methods that change
                // catalog rows pass false.
                UnlockTree(true);
            }
        }

        /// <summary>
        /// Registers a UDF as a catalog row under its name, storing its description and compiled
        /// statement. Any failure, including a rejected name, is rethrown as error 401 carrying the
        /// UDF name.
        /// </summary>
        internal void CreateUdf(VistaDB.Engine.Internal.IVistaDBProcedure udf)
        {
            bool success = false;

            LockTree();

            try
            {
                try
                {
                    ValidateClrProcedureName(udf.Name);

                    // The 0 or 1 argument records the function kind: 0 when the UDF is scalar
                    // valued and 1 otherwise.
                    InsertObject(false, Database.VdbObjects.UDF,
                        Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, udf.Name,
                        Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ,
                        Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ,
                        udf.ScalarValued ? 0 : 1, true, null, udf.Description, null,
                        udf.GetCompiledStatement());
                    // Sets the UDF cache entry to null after the insert, so the list built before
                    // the insert is not kept.
                    MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), null);

                    success = true;
                }
                catch (Exception e)
                {
                    throw new VistaDBException(e, 401, udf.Name);
                }
            }
            finally
            {
                // UnlockTree runs first. LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO then receives (true,
                // false) after a failed insert and (false, true) after a successful one.
                UnlockTree(false);
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!success, success);
            }
        }

        /// <summary>
        /// Unlike CreateUdf, the second flag passed to LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO comes
        /// from the caller's commit argument rather than from success. For example, a successful
        /// delete with commit false passes (false, false).
        /// </summary>
        internal void DeleteUdf(string name, bool commit)
        {
            bool success = false;

            LockTree();

            try
            {
                try
                {
                    // Removes the UDF catalog rows matching name; any failure here or in the cache
                    // reset is rethrown as error 402 with the name.
                    DeleteObjects(Database.VdbObjects.UDF,
                        Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, name, false);
                    MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), null);

                    success = true;
                }
                catch (Exception e)
                {
                    throw new VistaDBException(e, 402, name);
                }
            }
            finally
            {
                UnlockTree(false);
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!success, commit);
            }
        }

        /// <summary>
        /// Same cached pattern as GetStoredProcedures, but it uses the
        /// MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP cache, the one CreateUdf and DeleteUdf reset to
        /// null.
        /// </summary>
        internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA GetUdfs()
        {
            LockTree();

            try
            {
                if (MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP.IsCurrent(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD()))
                    return MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP.GetList();

                Database.UserDefinedFunctionCollection udfs = new Database.UserDefinedFunctionCollection();

                IterateObjects(Database.VdbObjects.UDF,
                    Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ,
                    new Database.PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(CLPPKIPPMFLEKMBBLNKNKLJNAGJDHDIGPJFM),
                    new object[] { udfs });

                MGDECODIJOBBFODLMIPIFEJOHPKBMIOFDCMP.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), udfs);

                return udfs;
            }
            finally
            {
                UnlockTree(true);
            }
        }

        /// <summary>
        /// The context is kept as given in PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL and handed back
        /// unchanged by GetSessionContext.
        /// </summary>
        internal void SetSessionContext(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context)
        {
            PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL = context;
        }

        internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC GetSessionContext()
        {
            return PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL;
        }

        /// <summary>
        /// Creates two new generic index storages, named after Table.RowIdColumnName and
        /// Table.RowStateColumnName, both built from the given table's
        /// MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ() value.
        /// They are returned in that order; the action argument is not read.
        /// </summary>
        internal BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA[] CreateTriggerTables(DataStorage table, TriggerAction action)
        {
            BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA[] result = new BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA[2];
            int index = 0;
            BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA triggerTable;
            VistaDB.IO.StorageFile.AccessOptions openParameters;

            string[] names = new string[2];
            names[0] = Table.RowIdColumnName;
            names[1] = Table.RowStateColumnName;

            foreach (string name in names)
            {
                triggerTable = BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA.AllocateGenericIndex(name, this,
                    table.MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ());

                // FileMode.CreateNew with read-write access, so each storage is created fresh
                // rather than reopened.
                openParameters = new VistaDB.IO.StorageFile.AccessOptions(
                    FileMode.CreateNew, false, false, FileAccess.ReadWrite, false, true);

                triggerTable.GetStorage().CGEFFNPMBKKNEADNHLBLMBFDBCKNIIAJMEAO(openParameters, 0ul, true);

                result[index] = triggerTable;
                index++;
            }

            return result;
        }

		#endregion

		#region Transaction methods

        /// <summary>
        /// The tables OpenTransactedTables opened itself, which ReleaseTables closes again.
        /// </summary>
        private readonly List<Table> transactedTablesOpened = new List<Table>();

        /// <summary>
        /// Opens each table named by BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI(). It returns only those
        /// whose storage has a header from NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH(), each with its
        /// tree already locked, so the caller must pass the list to ReleaseTables.
        /// </summary>
        private List<Table> OpenTransactedTables()
        {
            IVistaDBTableNameCollection tableNames = BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI();
            List<Table> result = new List<Table>(tableNames.Count);
            Table table;

            foreach (string tableName in tableNames)
            {
                // A table that FindTable does not find is opened here and recorded for disposal in
                // ReleaseTables; a table that was already open is not disposed later.
                bool openedHere = PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.FindTable(tableName, false) == null;
                table = (Table)_OpenTable(tableName, false);
                if (openedHere)
                    transactedTablesOpened.Add(table);

                // A table without a header is left out of the result and has its object locks
                // released at once. If it was opened here, ReleaseTables still disposes it.
                if (table.GetStorage().NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH() == null)
                {
                    ReleaseObjectLocks(table);
                }
                else
                {
                    result.Add(table);
                    table.GetStorage().LockTree();
                }
            }

            return result;
        }

        /// <summary>
        /// Undoes OpenTransactedTables: each locked table is unlocked and its object locks are
        /// released before the tables opened there are disposed.
        /// </summary>
        private void ReleaseTables(List<Table> instances)
        {
            foreach (Table table in instances)
            {
                table.GetStorage().UnlockTree(true);
                ReleaseObjectLocks(table);
            }
            // The tables opened only for the commit or rollback are closed, so none stays open
            // and blocks an exclusive open after the transaction.
            foreach (Table table in transactedTablesOpened)
                table.Dispose();
            transactedTablesOpened.Clear();
        }

        /// <summary>
        /// Applies the commit to each transacted table, then to the database's own header, and then
        /// commits the transaction on MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(). The outer finally
        /// releases the tables even when locking or committing throws, because OpenTransactedTables
        /// has already locked them.
        /// </summary>
        private void CommitTables()
        {
            List<Table> tables = OpenTransactedTables();

            try
            {
                LockTree();

                bool success = false;

                try
                {
                    HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI header;
                    int count;

                    foreach (Table table in tables)
                    {
                        header = table.GetStorage().NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH();
                        count = 0;

                        // count restarts at 0 for each table. The storage call runs only when the
                        // header call returns true, and it receives the count that call filled in.
                        if (header.BIOKCFBBLPOJJJCMGGDDPPKLHCACNDHEDPOF(TransactionId, ref count))
                            table.GetStorage().ONNCILMKIGPLPKILPMNFJCFGBCDEKDCEMEMI(false, count);
                    }

                    int ownCount;

                    // The database itself is handled the same way as a table, but only when it has
                    // a header of its own.
                    if (NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH() != null)
                    {
                        ownCount = 0;

                        if (NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH().BIOKCFBBLPOJJJCMGGDDPPKLHCACNDHEDPOF(TransactionId, ref ownCount))
                            ONNCILMKIGPLPKILPMNFJCFGBCDEKDCEMEMI(false, ownCount);
                    }

                    // The transaction object is committed only after every table header and the
                    // database header have been processed.
                    MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().CommitTransaction();
                    IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();

                    success = true;
                }
                finally
                {
                    // The database lock is dropped here, before the outer finally releases the
                    // tables' own locks.
                    UnlockTree(false);
                    LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!success, success);
                }
            }
            finally
            {
                ReleaseTables(tables);
            }
        }

        /// <summary>
        /// Mirrors CommitTables. Each table header gets
        /// JFDOHIPKDFNHGILODDGIOAEGGLHIMEHMNBKM(TransactionId) and its storage then gets
        /// KJECGKBFJHPNCKMMKAJDODLECBOEKPBICALI(false), before the database header and the
        /// transaction object are rolled back.
        /// </summary>
        private void RollbackTables()
        {
            List<Table> tables = OpenTransactedTables();

            try
            {
                LockTree();

                bool success = false;

                try
                {
                    HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI header;

                    foreach (Table table in tables)
                    {
                        header = table.GetStorage().NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH();
                        header.JFDOHIPKDFNHGILODDGIOAEGGLHIMEHMNBKM(TransactionId);
                        table.GetStorage().KJECGKBFJHPNCKMMKAJDODLECBOEKPBICALI(false);
                    }

                    if (NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH() != null)
                        NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH().JFDOHIPKDFNHGILODDGIOAEGGLHIMEHMNBKM(TransactionId);

                    MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().RollbackTransaction();
                    IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();

                    success = true;
                }
                finally
                {
                    UnlockTree(false);
                    LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!success, success);
                }
            }
            finally
            {
                ReleaseTables(tables);
            }
        }

        private void OnTransactionBegun(uint transactionId)
        {
        }

        private void OnTransactionEnded(uint transactionId)
        {
        }

        private void ResetTransactionState()
        {
        }

        /// <summary>
        /// A read-only database returns without starting anything. The level is assigned first, so
        /// any level other than ReadCommitted fails there; every failure reaches the caller as
        /// error 450.
        /// </summary>
        internal void BeginTransaction(IsolationLevel isolationLevel)
        {
            if (IsReadOnly())
                return;

            LockTree();

            bool success = false;

            try
            {
                try
                {
                    TpIsolationLevel = isolationLevel;

                    // A nonzero current transaction id means one is already open, so a second
                    // BeginTransaction fails with 457, wrapped in 450, instead of nesting.
                    if (MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GetCurrentTransactionId() != 0u)
                        throw new VistaDBException(457);

                    MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().BeginTransaction();

                    OnTransactionBegun(TransactionId);

                    IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();

                    success = true;
                }
                catch (Exception e)
                {
                    throw new VistaDBException(e, 450);
                }
            }
            finally
            {
                // Restores the default after any failure, so a rejected begin leaves the level at
                // ReadCommitted.
                if (!success)
                    TpIsolationLevel = IsolationLevel.ReadCommitted;

                UnlockTree(false);
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!success, success);
            }
        }

        /// <summary>
        /// A read-only database returns without doing anything. When
        /// AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG() is false, error 459 is raised; that error and any
        /// commit failure reach the caller wrapped as 451.
        /// </summary>
        internal void CommitTransaction()
        {
            if (IsReadOnly())
                return;

            LockTree();

            uint transactionId = TransactionId;

            try
            {
                try
                {
                    if (!AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG())
                        throw new VistaDBException(459);

                    CommitTables();

                    OnTransactionEnded(transactionId);
                }
                catch (Exception e)
                {
                    throw new VistaDBException(e, 451);
                }
            }
            finally
            {
                UnlockTree(true);
            }
        }

        /// <summary>
        /// Same shape as CommitTransaction: a false AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG() raises
        /// 458, and every failure is wrapped as 452.
        /// </summary>
        internal void RollbackTransaction()
        {
            if (IsReadOnly())
                return;

            LockTree();

            uint transactionId = TransactionId;

            try
            {
                try
                {
                    if (!AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG())
                        throw new VistaDBException(458);

                    RollbackTables();

                    OnTransactionEnded(transactionId);
                }
                catch (Exception e)
                {
                    throw new VistaDBException(e, 452);
                }
            }
            finally
            {
                UnlockTree(true);
            }
        }

        /// <summary>
        /// Reads the id from MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD() cast to
        /// DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC; BeginTransaction treats 0 as no open transaction.
        /// </summary>
        internal override uint TransactionId
        {
            get
            {
                return ((Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC)base.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD()).GetCurrentTransactionId();
            }
        }

		#endregion

		#region Isolation level

		/// <summary>
		/// Only ReadCommitted is accepted; any other value throws 456 with the level's name and
		/// leaves the stored value unchanged.
		/// </summary>
		internal override IsolationLevel TpIsolationLevel
		{
			get { return GHNPDIOICKJIGDCFHLPFAABCDJLCLDGJHBDN; }

			set
			{
                if (value != IsolationLevel.ReadCommitted)
                    throw new VistaDBException(456, value.ToString());

				GHNPDIOICKJIGDCFHLPFAABCDJLCLDGJHBDN = value;
			}
		}

		#endregion

		#region Session tokens

		internal override TpStatus DoGettingAnotherTransactionStatus(uint id)
        {
            return base.DoGettingAnotherTransactionStatus(id);
		}

        /// <summary>
        /// Writes a session token with this database as its own owner.
        /// </summary>
        internal override HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI DPOGJBECDFCNPBMJKLNCIPKGNKFJHOKCJMEB(bool includeTransactionId)
        {
            return WriteSessionToken(this, includeTransactionId);
        }

        internal override HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI MMBDKKPANLBDMEFGBAKJBJJDFBKLCFGFNCLG(ulong recordPos)
        {
            return ReadSessionToken(this, recordPos);
        }

        /// <summary>
        /// A record position of 0 yields null without touching storage. Otherwise a token named
        /// after the owner is loaded from recordPos in Open mode, shared when the owner is shared
        /// and read-only when the owner is; failures become error 454 with the owner's name.
        /// </summary>
        internal HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI ReadSessionToken(DataStorage owner, ulong recordPos)
        {
            if (recordPos == 0ul)
                return null;

            VistaDB.IO.StorageFile.AccessOptions openParameters =
                new VistaDB.IO.StorageFile.AccessOptions(
                    FileMode.Open, owner.IsShared(), false,
                    owner.IsReadOnly() ? FileAccess.Read : FileAccess.ReadWrite,
                    IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().IsIsolatedStorage,
                    IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ABHMBPJLEEIEDAOOFGEHKMFLCDEFBKPEJOLH());

            try
            {
                // The owner's tree is locked only while the token is created and loaded; the
                // access options above are built outside the try, so their errors are not wrapped.
                owner.LockTree();

                try
                {
                    HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI token = HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(this, owner.Name);
                    token.JCJNLDDDNLJEEEGJEFKKEOHGKBIEGJIMDDDN(openParameters, recordPos);

                    return token;
                }
                finally
                {
                    owner.UnlockTree(true);
                }
            }
            catch (Exception e)
            {
                throw new VistaDBException(e, 454, owner.Name);
            }
        }

        /// <summary>
        /// Returns null when AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG() is false, the same check commit
        /// and rollback require. Otherwise it allocates a position with
        /// GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1), creates the token there and hands that position
        /// to the owner's MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD() object.
        /// </summary>
        internal HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI WriteSessionToken(DataStorage owner, bool includeTransactionId)
        {
            if (!AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG())
                return null;

            VistaDB.IO.StorageFile.AccessOptions openParameters =
                new VistaDB.IO.StorageFile.AccessOptions(
                    FileMode.CreateNew, owner.IsShared(), false,
                    owner.IsReadOnly() ? FileAccess.Read : FileAccess.ReadWrite,
                    IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().IsIsolatedStorage,
                    IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ABHMBPJLEEIEDAOOFGEHKMFLCDEFBKPEJOLH());

            bool success = false;

            try
            {
                owner.LockTree();

                try
                {
                    ulong recordPos = GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1);
                    HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI result = HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(this, owner.Name);
                    // CreateNew mode: the token storage is newly written at the position just
                    // allocated, optionally including the transaction id.
                    result.CGEFFNPMBKKNEADNHLBLMBFDBCKNIIAJMEAO(openParameters, recordPos, includeTransactionId);
                    owner.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GABMBDMDJONAMIJOFCHGPEAODIEFIGKCAMEP(recordPos);
                    owner.IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();
                    success = true;

                    return result;
                }
                finally
                {
                    owner.UnlockTree(false);

                    // Receives (true, includeTransactionId) when writing failed and (false,
                    // includeTransactionId) when it succeeded; failures then surface as error 453.
                    owner.LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!success, includeTransactionId);
                }
            }
            catch (Exception e)
            {
                throw new VistaDBException(e, 453, owner.Name);
            }
        }

        internal override Guid Originator
        {
            // The originator is the database Guid reported by the
            // MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD() object.
            get { return MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GetDatabaseGuid(); }
        }

		#endregion

        #region Table lookup

        /// <summary>
        /// Prefixes tables with EBAIAMKCLOCBDAHHFMOALIOLOFEEPNDCCEMC and looks the combined name
        /// up. The out flag comes from the type even when the lookup misses, true only for
        /// Tombstone, and the method returns the prefixed name rather than foundName, or null when
        /// the position equals Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ.
        /// </summary>
        private string GetSelectedFileName(string tables, out bool selected_Tables)
        {
            string result = DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.EBAIAMKCLOCBDAHHFMOALIOLOFEEPNDCCEMC + tables;
            string foundName;
            Table.TableType tableType;

            ulong tablePosition = LookupTable(result, out foundName, out tableType, false);

            selected_Tables = tableType == Table.TableType.Tombstone;

            if (tablePosition == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                return null;

            return result;
        }

        /// <summary>
        /// Ensures the table named FPILLGPGIDABMHFMDGFOANGGHOCJEAMDAOKC exists as an Anchor table.
        /// When the lookup returns Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, the table is created
        /// through CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM and the returned object is disposed at
        /// once. When a table of that name exists with another type, error 213 is thrown.
        /// </summary>
        private void CheckAnchorTable()
        {
            string foundName;
            Table.TableType tableType;

            ulong tablePosition = LookupTable(
                DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.FPILLGPGIDABMHFMDGFOANGGHOCJEAMDAOKC,
                out foundName, out tableType, false);

            if (tablePosition == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
            {
                CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM(
                    DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.CELCKPEOGNJEKFKPLFDMEMKOFMBLNDAAOIJB(this),
                    true, IsReadOnly(), false).Dispose();
                return;
            }

            if (tableType != Table.TableType.Anchor)
                throw new VistaDBException(213, DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.FPILLGPGIDABMHFMDGFOANGGHOCJEAMDAOKC);
        }

		#endregion
    }
}
