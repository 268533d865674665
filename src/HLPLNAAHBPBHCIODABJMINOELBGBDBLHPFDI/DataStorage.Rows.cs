using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The rows of a table storage as its table works them: the edit row, writing, changing and
    /// removing rows with the keys of the attached indexes, row locks, filters, the copy of rows
    /// into another storage and the schema rules the table hands on to its database.
    /// </summary>
    internal partial class DataStorage
    {
        /// <summary>
        /// A stamp raised by every committed post of any table, so a table can tell that rows
        /// changed since it last looked.
        /// </summary>
        internal static ulong GGFIIHMMPEDJAMBOFBPDLBDDNEOGHKHELHPF;

        private Row editRow;
        private Row lastInsertedRow;
        private bool suppressErrors;
        private bool postOwner;
        private bool internalOperation;
        private int bulkDepth;
        private DataStorage copyTarget;
        private Dictionary<uint, bool> lockedRows = new Dictionary<uint, bool>();
        private TriggerAction preparedTriggers;
        private int frozenRelationships;
        private bool constraintsEnforced = true;
        private bool identitiesEnforced = true;
        private Dictionary<DDAEventDelegateType, IVistaDBDDAEventDelegate> eventDelegates = new Dictionary<DDAEventDelegateType, IVistaDBDDAEventDelegate>();
        private List<FilterEntry> filters = new List<FilterEntry>();
        private List<NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI> indexes = new List<NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>();
        private FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ columnChanges;
        private Dictionary<int, IdentityRule> identityRules = new Dictionary<int, IdentityRule>();
        private Dictionary<int, DefaultRule> defaultRules = new Dictionary<int, DefaultRule>();
        private List<CheckRule> checkRules = new List<CheckRule>();

        /// <summary>
        /// A filter the storage keeps, under its kind, its level and the name it was set with.
        /// </summary>
        private class FilterEntry
        {
            internal JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType Type;
            internal int Level;
            internal string Name;
            internal JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI Filter;
        }

        /// <summary>
        /// An identity column: the step expression, the seed it starts from and the last value
        /// given, null until the first row needs one.
        /// </summary>
        private class IdentityRule
        {
            internal string Step;
            internal string Seed;
            internal decimal? Last;
        }

        /// <summary>
        /// A default value: its parsed expression and whether an update sets it too.
        /// </summary>
        private class DefaultRule
        {
            internal GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI Expression;
            internal bool UseInUpdate;
        }

        /// <summary>
        /// A check constraint: its parsed condition and when it is checked (insertion, update,
        /// deletion bits).
        /// </summary>
        private class CheckRule
        {
            internal string Name;
            internal GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI Condition;
            internal int Options;
        }

        #region Edit row

        /// <summary>
        /// The row being edited: what the next insert or update writes.
        /// </summary>
        internal Row FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP()
        {
            if (editRow == null || editRow.Count != CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().Count)
            {
                editRow = CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            }
            return editRow;
        }

        /// <summary>
        /// Starts an edit: the edit row takes the current row, its values unedited, so that only
        /// what is put from now on counts as changed.
        /// </summary>
        internal void MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB()
        {
            Row row = FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP();
            row.CPDAEPHOGNLBDKAKMFCMMNMPOIOAODMPDEGF(FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG());
            row.LOKNMPKEFPALCEMAELOFGHKODAKLPMJAHANN();
        }

        /// <summary>
        /// Puts a value into the column of the row at rowIndex, converted to the column's type.
        /// </summary>
        internal void EFJEOILECDFPNKMALOAJAPPPJIMHHPLGNEOP(int rowIndex, VistaDBType type, Row row, VistaDB.Engine.Internal.IVistaDBValue value)
        {
            Row.Column column = row[rowIndex];
            if (value == null)
            {
                column.Value = null;
                return;
            }
            Conversion.Convert(value, column);
        }

        /// <summary>
        /// Copies the source row into the target row column by column, matching the columns by
        /// name, or through the schema changes given for the copy when there are some; a target
        /// column no source column goes to is left null and unedited.
        /// </summary>
        internal void IIMKAINACNCGNKFDFOIJCELEJELNDJMHNJMP(Row source, Row target)
        {
            StringComparer comparer = GetComparer();
            foreach (Row.Column column in target)
            {
                column.Value = null;
            }
            target.LOKNMPKEFPALCEMAELOFGHKODAKLPMJAHANN();
            foreach (Row.Column from in source)
            {
                string name = from.Name;
                if (name == null)
                {
                    continue;
                }
                if (columnChanges != null)
                {
                    FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ.FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG change = columnChanges.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(name);
                    if (change != null)
                    {
                        if (change.IADBDCKIKFMHNMJEIPNILNNAPKJNIPBJJIMF() == null)
                        {
                            continue;
                        }
                        name = change.IADBDCKIKFMHNMJEIPNILNNAPKJNIPBJJIMF().Name;
                    }
                }
                foreach (Row.Column column in target)
                {
                    if (column.Name != null && comparer.Equals(column.Name, name))
                    {
                        Conversion.Convert(from, column);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The schema changes the next copy of rows follows, old columns to new ones.
        /// </summary>
        internal void KKNNHFABLODEPLBDCPNEALKDOEKFALEDMFEA(FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ difference)
        {
            columnChanges = difference;
        }

        /// <summary>
        /// A new empty column of the storage's text type.
        /// </summary>
        internal Row.Column NewColumn()
        {
            return CreateEmptyColumn(VistaDBType.NChar);
        }

        #endregion

        #region Writing rows

        /// <summary>
        /// Writes the edit row as a new row under a new row id; with blank set the row carries
        /// no values. Every attached index takes the key of the new row.
        /// </summary>
        internal bool FGDEKMNPALMBNPCLBPKHICJKGNBGCLKIKMMH(bool commit, bool blank)
        {
            Row edited = FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP();
            Row row = edited.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            for (int i = 0; i < row.Count; i++)
            {
                if (blank || !edited[i].Edited)
                {
                    row[i].Value = null;
                }
            }
            LockTree();
            SynchronizeWithOtherHandles();
            bool written = false;
            try
            {
                ApplyRules(row, blank ? null : edited, true);
                if (!PassesChecks(row, BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.From(true, false, false)) || KeyTaken(row, null) || !PassesRelationships(null, row, commit))
                {
                    return false;
                }
                row.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().OBOGDHLJNCABJIKHFONOFIJGLBIDEGPAMGLI());
                row.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(TreeTransactionId);
                Row none = CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                none.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB);
                WriteColumnPages(row);
                written = Tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(none, row, TreeTransactionId);
                if (written)
                {
                    LogChange(null, row);
                    foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in AttachedIndexes())
                    {
                        Row noKey = index.CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                        noKey.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB);
                        index.Tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(noKey, IndexKey(index, row), TreeTransactionId);
                    }
                    MoveToRow(row);
                    lastInsertedRow = row.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                }
            }
            finally
            {
                UnlockTree(commit);
            }
            if (commit)
            {
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!written, true);
            }
            if (written)
                FireEvent(DDAEventDelegateType.AfterInsert, row);
            return written;
        }

        /// <summary>
        /// Writes the edit row in place of the current row, under the same row id; the attached
        /// indexes move the row's key.
        /// </summary>
        internal bool HDBBJOHGKHHFLFKENLCDLLMOINIPPMOLLPAO(bool commit)
        {
            Row oldRow = FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            Row newRow = FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            if (oldRow.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() == Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB || oldRow.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() == Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG)
            {
                return false;
            }
            newRow.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(oldRow.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
            newRow.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(TreeTransactionId);
            LockTree();
            SynchronizeWithOtherHandles();
            bool written = false;
            try
            {
                ApplyRules(newRow, FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), false);
                if (!PassesChecks(newRow, BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.From(false, true, false)) || KeyTaken(newRow, oldRow) || !PassesRelationships(oldRow, newRow, commit))
                {
                    return false;
                }
                WriteColumnPages(newRow);
                written = Tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(oldRow, newRow, TreeTransactionId);
                if (written)
                {
                    LogChange(oldRow, newRow);
                    foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in AttachedIndexes())
                    {
                        Row oldKey = IndexKey(index, oldRow);
                        Row newKey = IndexKey(index, newRow);
                        if (oldKey - newKey != 0)
                        {
                            index.Tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(oldKey, newKey, TreeTransactionId);
                        }
                    }
                    MoveToRow(newRow);
                }
            }
            finally
            {
                UnlockTree(commit);
            }
            if (commit)
            {
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!written, true);
            }
            if (written)
                FireEvent(DDAEventDelegateType.AfterUpdate, newRow);
            return written;
        }

        /// <summary>
        /// Removes the current row and its keys from the attached indexes; the cursor goes on to
        /// the next row.
        /// </summary>
        internal bool KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB(bool commit)
        {
            Row row = FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            if (row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() == Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB || row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() == Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG)
            {
                return false;
            }
            LockTree();
            SynchronizeWithOtherHandles();
            bool removed = false;
            try
            {
                if (!PassesChecks(row, BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.From(false, false, true)) || !PassesRelationships(row, null, commit))
                {
                    return false;
                }
                foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in AttachedIndexes())
                {
                    index.Tree.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(IndexKey(index, row), TreeTransactionId);
                }
                removed = Tree.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(row, TreeTransactionId);
                if (removed)
                    LogChange(row, null);
                AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
            }
            finally
            {
                UnlockTree(commit);
            }
            if (commit)
            {
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!removed, true);
            }
            if (removed)
                FireEvent(DDAEventDelegateType.AfterDelete, row);
            return removed;
        }

        /// <summary>
        /// The indexes of the storage, which take the keys of its rows as they are written.
        /// </summary>
        private List<NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI> AttachedIndexes()
        {
            return new List<NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>(indexes);
        }

        /// <summary>
        /// Takes the index off the storage, so it follows the rows and the cursor no more.
        /// </summary>
        internal void UnregisterIndex(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index)
        {
            indexes.Remove(index);
            HIMKAGNKGAJHBKEKCDAMIIGECHJNNLACCEFP(this, index, false);
        }

        /// <summary>
        /// Makes the index one of the storage's indexes, kept up with its rows from now on.
        /// </summary>
        internal void RegisterIndex(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index)
        {
            if (!indexes.Contains(index))
            {
                indexes.Add(index);
            }
        }

        /// <summary>
        /// The key an index holds for the row: each key column takes the row's column of the
        /// same name, and the key points at the row by its row id.
        /// </summary>
        private Row IndexKey(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index, Row row)
        {
            Row key = index.CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            StringComparer comparer = GetComparer();
            foreach (Row.Column column in key)
            {
                foreach (Row.Column value in row)
                {
                    if (value.Name != null && column.Name != null && comparer.Equals(value.Name, column.Name))
                    {
                        Conversion.Convert(value, column);
                        break;
                    }
                }
            }
            key.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
            key.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(row.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ());
            return key;
        }

        /// <summary>
        /// Whether a unique index of the storage holds the row's key for another row already;
        /// an update that keeps the old row's key takes no other row's.
        /// </summary>
        private bool KeyTaken(Row row, Row oldRow)
        {
            foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in AttachedIndexes())
            {
                NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP tableIndex = index as NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP;
                if (tableIndex == null || tableIndex.CFFOBAMELIGJMGGNMPIKMJLKIKLJAMAHHEOK() == null || !tableIndex.CFFOBAMELIGJMGGNMPIKMJLKIKLJAMAHHEOK().Unique)
                {
                    continue;
                }
                Row key = IndexKey(index, row);
                if (oldRow != null && key.JEJEPBPPFKCOMAGADKGFLPCJEGMCHOLLGBNJ(IndexKey(index, oldRow), false))
                {
                    continue;
                }
                if (index.Tree.NLMLAFJBCBKADGIJHHAMELKADDFFPNOPMAEH(key) != Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The row last written by this storage.
        /// </summary>
        internal Row GetLastRowByRowIndex()
        {
            return lastInsertedRow;
        }

        /// <summary>
        /// The row holding the last row id the storage gave; null when it is gone.
        /// </summary>
        internal Row GetLastRow()
        {
            uint lastId = MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().NKOAAICCEPOIMHBLMCGOBGBIBFDEPPFONDBC();
            Row found = null;
            LockTree();
            try
            {
                EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB();
                try
                {
                    for (LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN(); found == null && !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC())
                    {
                        AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
                        if (FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() == lastId)
                        {
                            found = FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                        }
                    }
                }
                finally
                {
                    CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF();
                }
            }
            finally
            {
                UnlockTree(false);
            }
            return found;
        }

        #endregion

        #region Post settings

        /// <summary>
        /// Whether a failed write is let pass without an error.
        /// </summary>
        internal bool SuppressErrors
        {
            get { return suppressErrors; }
            set { suppressErrors = value; }
        }

        /// <summary>
        /// Set while a bulk operation holds the storage, so the table does not lock it again to
        /// re-read its position.
        /// </summary>
        internal bool PostponedSynchronization
        {
            get { return bulkDepth > 0; }
        }

        /// <summary>
        /// Whether the posts now made are the owner's own.
        /// </summary>
        internal bool HMCJBLDFBBGHAODNFEPOEJADOAFIIEHCNHCE()
        {
            return postOwner;
        }

        internal void GCHLHHOKBHIBPAAIBJHLEAOLGOAJKEEGKLIJ(bool owner)
        {
            postOwner = owner;
        }

        /// <summary>
        /// Marks the posts and deletes the engine makes through its own table interface.
        /// </summary>
        internal void MNBFLMBALKNPCJIDKFNGLBPGGGADEFKCPDHD(bool value)
        {
            internalOperation = value;
        }

        /// <summary>
        /// Whether the change now made comes through the engine's own table interface.
        /// </summary>
        internal bool POBEAPHHINGCCIDBMOAEIBNELPPJKNPBFMHA()
        {
            return internalOperation;
        }

        /// <summary>
        /// Whether the storage is open for reading only, so its rows cannot be changed.
        /// </summary>
        internal bool GABCBDLBCEFAKCCBJIHHOIBNNIODAIJOACKP()
        {
            return IsReadOnly();
        }

        /// <summary>
        /// Starts a bulk write: the storage is held, and the table leaves the locking to it,
        /// until the matching end.
        /// </summary>
        internal void AAKPMKKMOCNCELEPDCLKEHGBIJINOFIFFMGH()
        {
            LockTree();
            bulkDepth++;
        }

        internal void JLNAEOEEADKKMKKAJANLPOGFADLILHFENAEM()
        {
            bulkDepth--;
            UnlockTree(true);
        }

        /// <summary>
        /// Reports the progress of a long operation to the operation callback; uint.MaxValue
        /// ends it.
        /// </summary>
        internal void LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(uint percent, VistaDBOperationStatusTypes type)
        {
            LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(percent, type, null, null);
        }

        /// <summary>
        /// The same, with a message about one object of the operation; a message is always
        /// reported.
        /// </summary>
        internal void LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(uint percent, VistaDBOperationStatusTypes type, string objectName, string message)
        {
            if (percent == uint.MaxValue)
            {
                CurrentOperationStatusLoop = 0u;
                return;
            }
            if (percent == CurrentOperationStatusLoop && message == null)
            {
                return;
            }
            CurrentOperationStatusLoop = percent;
            if (operationDelegate != null)
            {
                operationDelegate();
            }
        }

        #endregion

        /// <summary>
        /// A changed setting goes to the storage's handler of environment changes.
        /// </summary>
        internal override bool HAILJGOJHLNNPGBGFCKMEDPAENGMOKCOPPKO(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN.Settings setting, object value)
        {
            return OnNotifyChangedEnvironment(setting, value);
        }

        #region Copying rows

        /// <summary>
        /// Holds the target of a copy until the copy ends.
        /// </summary>
        internal void CODOFNPMKJIEPHMIIEFGONNCJMHKJAGJCNNK(DataStorage target)
        {
            target.LockTree();
            copyTarget = target;
        }

        internal void MNFOJEAPMKGEEMAJAKNJKEBOMOBBNKBDEICC()
        {
            columnChanges = null;
            if (copyTarget == null)
            {
                return;
            }
            DataStorage target = copyTarget;
            copyTarget = null;
            target.UnlockTree(true);
        }

        /// <summary>
        /// Copies every row of the storage, in its own order, into the target as new rows; with
        /// stopOnError a row the target refuses ends the copy with an error.
        /// </summary>
        internal void DDJBHGNOJEPFDHBIEEBPFEHFGHEJGKPPEFID(DataStorage target, bool stopOnError)
        {
            uint total = RowCount;
            uint done = 0u;
            for (LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN(); !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC())
            {
                AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
                IIMKAINACNCGNKFDFOIJCELEJELNDJMHNJMP(FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG(), target.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP());
                if (target.PassesNamedFilters(target.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP()) && !target.FGDEKMNPALMBNPCLBPKHICJKGNBGCLKIKMMH(true, false) && stopOnError)
                {
                    throw new VistaDBException(250, target.Name);
                }
                target.LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(++done * 100 / (total == 0 ? 1u : total), VistaDBOperationStatusTypes.DataExportOperation);
            }
        }

        #endregion

        #region Row locks

        /// <summary>
        /// Locks the row for this storage; a lock kept as the owner's stays until it is
        /// released. False when the lock could not be taken.
        /// </summary>
        internal bool IIJICDCAILCMBIJFIBKKFDLJIDMBNMPCPBHC(uint rowId, bool ownLock)
        {
            bool canceled = false;
            OnLockRow(rowId, lockedRows.ContainsKey(rowId), ref canceled);
            if (!canceled && ownLock)
            {
                lockedRows[rowId] = true;
            }
            return !canceled;
        }

        internal void BMHNHBIMEHHLMIPLFEBKFGMCGPDDJPAGALBB(uint rowId, bool normal, bool transaction)
        {
            OnUnlockRow(rowId, normal, transaction);
            lockedRows.Remove(rowId);
        }

        #endregion

        #region Triggers and relationships

        /// <summary>
        /// Readies the triggers of the action for the changes that follow.
        /// </summary>
        internal void JLADAKFFAPECIHAEAJBBMOJEJOACICECDOHD(TriggerAction action)
        {
            preparedTriggers |= action;
        }

        /// <summary>
        /// Ends the triggers of the action that were readied.
        /// </summary>
        internal void OPPHLKHEOKLONILNALBMPKAFOPIEJNCLNFOH(TriggerAction action, bool dataChanged)
        {
            preparedTriggers &= ~action;
        }

        /// <summary>
        /// Relationships of the table with itself are held while frozen; freezing nests.
        /// </summary>
        internal void NBBGMCJJHAKFOFNNHHPBKFLCJGHLAIBDOEKC(Table table)
        {
            frozenRelationships++;
        }

        internal void OOBJCEPNBKINEALBGNOMFEFAONHLMHPJNNPF(Table table)
        {
            if (frozenRelationships > 0)
            {
                frozenRelationships--;
            }
        }

        #endregion

        #region Indexes

        /// <summary>
        /// Drops the index: its record leaves the catalog, unless it is a temporary index, and
        /// the storage lets it go.
        /// </summary>
        internal void AJMLELOPLFJINPNPJNPOKJHGDNCBNJNMACDH(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index, bool commit)
        {
            if (!index.JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB())
            {
                ChangeCatalog(delegate(Database owner) { owner.KFJPGJEDHBONGIFLAMGFLBJIACEOMKEGLLHN(index); });
            }
            UnregisterIndex(index);
            if (commit)
            {
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(false, true);
            }
        }

        /// <summary>
        /// Gives the index its new name.
        /// </summary>
        internal void EOCEAGPNBJGBFPGEKLDHJDELDIFHHLENICCG(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index, string oldName, string newName, bool commit)
        {
            if (!index.JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB())
            {
                ChangeCatalog(delegate(Database owner) { owner.EJLJBFFLLEOFCPBLDHLKFOFIJAHBIGFKPGMM(index, new Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation(string.Empty, newName, index.ODLDLBGIELIDEKLPJFJDGJPKDPGDJDCNHBOD(), false, index.BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM(), false, false, false, false, false, 0uL, null), false); });
            }
            index.SetAlias(newName);
            if (commit)
            {
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(false, true);
            }
        }

        /// <summary>
        /// Lets go of the index the table is about to take out to update it.
        /// </summary>
        internal void MACEJNJLLGMPAGAHAAKIIEMBICMMEFMKKDNP(Table table, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index, string name, bool commit)
        {
            AJMLELOPLFJINPNPJNPOKJHGDNCBNJNMACDH(index, commit);
        }

        #endregion

        #region Filters

        internal VistaDB.Glacier NewParser()
        {
            return parser;
        }

        /// <summary>
        /// Sets the ordinary filter of the storage.
        /// </summary>
        internal void SetFilterInfo(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI filter)
        {
            SetFilter(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Ordinary, 0, null, filter);
        }

        /// <summary>
        /// Drops every filter of the kind.
        /// </summary>
        internal void ClearFilter(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType type)
        {
            filters.RemoveAll(delegate(FilterEntry entry) { return entry.Type == type; });
        }

        /// <summary>
        /// The filter of the kind at the level; a filter without an expression when none is set.
        /// </summary>
        internal JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI GetEffectiveFilterInfo(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType type, int level)
        {
            foreach (FilterEntry entry in filters)
            {
                if (entry.Type == type && entry.Level == level)
                {
                    return entry.Filter;
                }
            }
            return new JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI(null, type, false, false, level);
        }

        /// <summary>
        /// Sets the filter map as the optimized filter.
        /// </summary>
        internal void OELHADKIOKNCEIKAMNONCHAGNILKJLOGPBOF(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filterMap)
        {
            SetFilter(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Optimized, 0, null, (JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI)filterMap);
        }

        internal void HKPBNJGEBMCIJNBFEHDPGEGMLKEBLMNLNKOG()
        {
            ClearFilter(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Optimized);
        }

        /// <summary>
        /// Sets a named filter on the expression, parsed against the storage given, at the level.
        /// </summary>
        internal void BMAMJJOMGGFJFHFMMFIKAFHACEHJOKGBDNCL(string name, string expression, int level, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, bool optimized)
        {
            JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType type = optimized ? JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Optimized : JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Ordinary;
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI condition = NewParser().Parse(expression, storage, true);
            SetFilter(type, level, name, new JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI(condition, type, true, false, level));
        }

        internal void DBDNMIHAEKINFOKHANNKEKAJJDKPNDOAGMHE(string name)
        {
            StringComparer comparer = GetComparer();
            filters.RemoveAll(delegate(FilterEntry entry) { return entry.Name != null && comparer.Equals(entry.Name, name); });
        }

        /// <summary>
        /// Whether the row passes every named filter of the storage, as a copy into it sets.
        /// </summary>
        internal bool PassesNamedFilters(Row row)
        {
            return filters.TrueForAll(delegate(FilterEntry entry) { return entry.Name == null || entry.Filter.Evaluate(row); });
        }

        private void SetFilter(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType type, int level, string name, JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI filter)
        {
            filters.RemoveAll(delegate(FilterEntry entry) { return entry.Type == type && entry.Level == level; });
            FilterEntry added = new FilterEntry();
            added.Type = type;
            added.Level = level;
            added.Name = name;
            added.Filter = filter;
            filters.Add(added);
        }

        #endregion

        #region Schema rules

        /// <summary>
        /// Makes the column an identity stepping by the step expression, starting at the seed
        /// in an empty table; the database keeps it in its catalog.
        /// </summary>
        internal void SetIdentity(string columnName, string seed, string step)
        {
            Row.Column column = BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName);
            if (column == null)
            {
                throw new VistaDBException(181, columnName);
            }
            ChangeCatalog(delegate(Database owner) { owner.PMABINHGNELMJCIAGIBLBNBEPODCLOOAKHBC(this, column.Name, step); });
            SetIdentity(column, step);
            identityRules[column.RowIndex].Seed = seed;
            SaveIdentities();
            IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();
        }

        internal void RemoveIdentity(string columnName)
        {
            ChangeCatalog(delegate(Database owner) { owner.NDBMBPKKGJCDCLIDNKHPJLACFKAGAEFGEOBA(this, columnName, true); });
            identityRules.Remove(BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName).RowIndex);
        }

        internal void SetDefaultValue(string columnName, string expression, bool useInUpdate, string description)
        {
            Row.Column column = BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName);
            if (column == null)
            {
                throw new VistaDBException(181, columnName);
            }
            SetDefaultValue(column, expression, useInUpdate);
            ChangeCatalog(delegate(Database owner) { owner.IPPOIHDFMKCILFLLKLEOIEGMDACIAHODPLMK(this, columnName, expression, useInUpdate, description); });
        }

        internal void RemoveDefaultValue(string columnName)
        {
            ChangeCatalog(delegate(Database owner) { owner.JMMIJHKLGMGDIODPJJJKJIOFKKKCJKIJHCHG(this, columnName, true); });
            defaultRules.Remove(BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName).RowIndex);
        }

        /// <summary>
        /// Adds a check constraint checked on insertion, update and deletion as the flags say.
        /// </summary>
        internal void AddConstraint(string name, string expression, string description, bool insertion, bool update, bool delete)
        {
            AddTableCheck(name, expression, BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.From(insertion, update, delete), this, true);
            ChangeCatalog(delegate(Database owner) { owner.BICGHIOBJGKFBBNCOGGDAJPPCCKGPHHBBIIE(this, name, expression, BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG.From(insertion, update, delete), description); });
        }

        internal void RemoveConstraint(string name)
        {
            ChangeCatalog(delegate(Database owner) { owner.LEKDJJMCOMJFEHEGJPDNDBDJNJCCHNKJNAFH(this, name, true); });
            StringComparer comparer = GetComparer();
            checkRules.RemoveAll(delegate(CheckRule rule) { return comparer.Equals(rule.Name, name); });
        }

        /// <summary>
        /// Adds the relationship of the table's key columns to the primary table.
        /// </summary>
        internal void AddForeignKey(Table table, string name, string keyExpression, string primaryTable, VistaDBReferentialIntegrity updateIntegrity, VistaDBReferentialIntegrity deleteIntegrity, string description)
        {
            Database owner = DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA();
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG referenced = owner._OpenTable(primaryTable, false, true, out bool openedHere);
            try
            {
                ChangeCatalog(delegate(Database catalog) { catalog.CMFKOAGHHEAJCBHAAPGBGPOHJDKBFEBJNMGD(name, table.GetStorage(), ((Table)referenced).GetStorage(), keyExpression, updateIntegrity, deleteIntegrity, description); });
                // The table keeps an index of the relationship's name on its key columns, marked
                // as the foreign key's.
                table.AddIndex(name, keyExpression, null, false, false, false, false, true, false, false);
                // The open tables take the relationship at once, as when they are opened.
                AddPrimaryKey(table, name, primaryTable);
                ((Table)referenced).GetStorage().AddForeignKey((Table)referenced, Name, name, updateIntegrity, deleteIntegrity);
            }
            finally
            {
                owner.ReleaseObjectLocks(referenced, openedHere);
            }
        }

        /// <summary>
        /// Drops the table's relationship to its primary table: its record leaves the catalog,
        /// so the rows the table writes are no longer checked against it.
        /// </summary>
        internal void RemoveForeignKey(string name, bool commit)
        {
            ChangeCatalog(delegate(Database owner) { owner.GOCJFHEBBPPIGLFFHFGEACPHLAJKFDLMBELA(name, this); });
            StringComparer comparer = GetComparer();
            childRelationships.RemoveAll(delegate(RelationshipRule rule) { return comparer.Equals(rule.Name, name); });
            if (commit)
            {
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(false, true);
            }
        }

        /// <summary>
        /// Changes the database's catalog under the database's lock and writes the change when
        /// done, as CreateTable does, so that it is kept without a later call.
        /// </summary>
        private void ChangeCatalog(Action<Database> change)
        {
            Database owner = DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA();
            owner.LockTree();
            try
            {
                change(owner);
            }
            finally
            {
                owner.UnlockTree(true);
            }
        }

        /// <summary>
        /// Makes the column an identity stepping by the step expression; an identity already
        /// set on the column keeps its seed and last value.
        /// </summary>
        internal void SetIdentity(Row.Column column, string step)
        {
            IdentityRule rule;
            if (!identityRules.TryGetValue(column.RowIndex, out rule))
            {
                rule = new IdentityRule();
                identityRules[column.RowIndex] = rule;
                // A new rule takes where the identity stands from the table's header.
                foreach (string entry in MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().GetIdentities().Split(';'))
                {
                    string[] parts = entry.Split(':');
                    if (parts[0] != column.RowIndex.ToString(CultureInfo.InvariantCulture))
                    {
                        continue;
                    }
                    rule.Seed = parts[1].Length == 0 ? null : parts[1];
                    rule.Last = parts[2].Length == 0 ? (decimal?)null : decimal.Parse(parts[2], CultureInfo.InvariantCulture);
                }
            }
            rule.Step = step;
        }

        /// <summary>
        /// Puts where each identity stands (its seed, the last value given) into the table's
        /// header, so that it survives the table being closed.
        /// </summary>
        private void SaveIdentities()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<int, IdentityRule> entry in identityRules)
            {
                text.Append(entry.Key.ToString(CultureInfo.InvariantCulture)).Append(':').Append(entry.Value.Seed).Append(':');
                text.Append(entry.Value.Last == null ? null : entry.Value.Last.Value.ToString(CultureInfo.InvariantCulture)).Append(';');
            }
            MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().SetIdentities(text.ToString());
        }

        internal void FIEPKDAEPHKMDDOFJDECJBJLDPIONCOJFGEF(Row.Column column)
        {
            identityRules.Remove(column.RowIndex);
            SaveIdentities();
        }

        /// <summary>
        /// Gives the column a default value: the expression fills the column when a new row
        /// leaves it unset, and with useInUpdate also when an update leaves it unchanged.
        /// </summary>
        internal void SetDefaultValue(Row.Column column, string expression, bool useInUpdate)
        {
            DefaultRule rule = new DefaultRule();
            rule.Expression = NewParser().Parse(expression, this, false);
            rule.UseInUpdate = useInUpdate;
            defaultRules[column.RowIndex] = rule;
        }

        internal void JAFMPGCNMDHIONMMIFNAOBICGPFHKKNGHOFB(Row.Column column)
        {
            defaultRules.Remove(column.RowIndex);
        }

        /// <summary>
        /// Adds a check constraint, its expression read against the storage given; the options
        /// say whether it is checked on insertion, update and deletion. With replace set, a
        /// check of the same name goes first.
        /// </summary>
        internal void AddTableCheck(string name, string expression, int options, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, bool replace)
        {
            if (replace)
            {
                StringComparer comparer = GetComparer();
                checkRules.RemoveAll(delegate(CheckRule rule) { return comparer.Equals(rule.Name, name); });
            }
            CheckRule check = new CheckRule();
            check.Name = name;
            check.Condition = NewParser().Parse(expression, storage, true);
            check.Options = options;
            checkRules.Add(check);
        }

        /// <summary>
        /// Drops every check constraint of the storage.
        /// </summary>
        internal void BPCODPLBPEOEEONMNPMJINJICLOEKANLLNJH()
        {
            checkRules.Clear();
        }

        /// <summary>
        /// Fills the row's default values where the edit row left the column unset and, while
        /// identities are enforced, the identity values of a new row, before the row is written
        /// as a new row (insert) or over the old one.
        /// </summary>
        private void ApplyRules(Row row, Row edited, bool insert)
        {
            StampTimestamps(row);
            foreach (KeyValuePair<int, DefaultRule> entry in defaultRules)
            {
                Row.Column column = row[entry.Key];
                if ((edited != null && edited[entry.Key].Edited) || (!insert && !entry.Value.UseInUpdate))
                {
                    continue;
                }
                entry.Value.Expression.Evaluate(row);
                Conversion.Convert(entry.Value.Expression.GetResult(), column);
            }
            if (!insert || !identitiesEnforced)
            {
                return;
            }
            foreach (KeyValuePair<int, IdentityRule> entry in identityRules)
            {
                Row.Column column = row[entry.Key];
                IdentityRule rule = entry.Value;
                decimal next;
                if (rule.Last == null)
                {
                    rule.Last = HighestValue(entry.Key);
                }
                if (rule.Last == null)
                {
                    next = rule.Seed == null ? 1m : Convert.ToDecimal(rule.Seed, GetCulture());
                }
                else
                {
                    GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI step = NewParser().Parse(rule.Step, this, false);
                    step.Evaluate(row);
                    next = rule.Last.Value + Convert.ToDecimal(step.GetResult().Value, GetCulture());
                }
                rule.Last = next;
                SaveIdentities();
                Row.Column value = CreateEmptyColumn(VistaDBType.Decimal);
                value.Value = next;
                Conversion.Convert(value, column);
                // A copy of the value just given is the session's last identity (@@IDENTITY).
                Row.Column kept = CreateEmptyColumn(column.Type);
                kept.Value = column.Value;
                DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA()?.KeepLastIdentity(kept);
            }
        }

        /// <summary>
        /// Where the column's identity stands: the last value it gave, else the highest value a
        /// row holds, else the seed its first row gets.
        /// </summary>
        internal string IdentityValue(string columnName)
        {
            int index = BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName).RowIndex;
            IdentityRule rule = identityRules[index];
            decimal? value = rule.Last ?? HighestValue(index);
            return value == null ? rule.Seed ?? "1" : value.Value.ToString(GetCulture());
        }

        /// <summary>
        /// The highest value the column holds in the stored rows; null when no row holds one.
        /// </summary>
        private decimal? HighestValue(int rowIndex)
        {
            decimal? highest = null;
            EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB();
            try
            {
                for (LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN(); !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC())
                {
                    AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
                    Row.Column column = FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[rowIndex];
                    if (column.IsNull)
                    {
                        continue;
                    }
                    decimal value = Convert.ToDecimal(column.Value, GetCulture());
                    if (highest == null || value > highest.Value)
                    {
                        highest = value;
                    }
                }
            }
            finally
            {
                CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF();
            }
            return highest;
        }

        /// <summary>
        /// Whether the row meets every check constraint checked on the operation, while
        /// constraints are enforced.
        /// </summary>
        private bool PassesChecks(Row row, int operation)
        {
            if (!constraintsEnforced)
            {
                return true;
            }
            foreach (CheckRule check in checkRules)
            {
                if ((check.Options & operation) == 0)
                {
                    continue;
                }
                check.Condition.Evaluate(row);
                if (!check.Condition.GetIsTrue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the index information for the index of the table, new or in place of what
        /// it had, and the index takes it.
        /// </summary>
        internal void AJICJCALKPJMICIOPBNNBCMGJMDGPAOKALCL(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index, IVistaDBIndexInformation information, bool isNew)
        {
            DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().EJLJBFFLLEOFCPBLDHLKFOFIJAHBIGFKPGMM(index, information, isNew);
            index.OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(information);
        }

        internal bool AreConstraintsEnforced()
        {
            return constraintsEnforced;
        }

        internal void SetConstraintsEnforced(bool value)
        {
            constraintsEnforced = value;
        }

        internal bool AreIdentitiesEnforced()
        {
            return identitiesEnforced;
        }

        internal void SetIdentitiesEnforced(bool value)
        {
            identitiesEnforced = value;
        }

        internal void SetEventDelegate(IVistaDBDDAEventDelegate eventDelegate)
        {
            eventDelegates[eventDelegate.Type] = eventDelegate;
        }

        internal void ResetEventDelegate(DDAEventDelegateType eventType)
        {
            eventDelegates.Remove(eventType);
        }

        /// <summary>
        /// Calls the handler bound to the event, if any, with the row written or removed.
        /// </summary>
        private void FireEvent(DDAEventDelegateType eventType, Row row)
        {
            IVistaDBDDAEventDelegate eventDelegate;
            if (eventDelegates.TryGetValue(eventType, out eventDelegate) && eventDelegate.EventDelegate != null)
            {
                eventDelegate.EventDelegate(eventDelegate, row);
            }
        }

        #endregion
    }
}
