using System;
using System.Collections.Generic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class DataStorage
    {
        /// <summary>
        /// The transaction a table's tree writes under: none, since the table's log keeps what
        /// the transaction changed and undoes it; the database's own rows keep their versions.
        /// </summary>
        private uint TreeTransactionId
        {
            get { return database == null || this is HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI ? TransactionId : 0u; }
        }

        /// <summary>
        /// Records in the storage's transaction log a row the active transaction changed:
        /// before is null for an inserted row, after for a deleted one. The database's own rows
        /// and a storage outside a transaction keep no log.
        /// </summary>
        private void LogChange(Row before, Row after)
        {
            uint transactionId = TransactionId;
            if (transactionId == 0u || database == null || this is HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI)
                return;
            HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI log = NHDBKBCFDNJMCIINHEPPDFBLEHHJIOBKDDKH();
            if (log == null || log.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().DJOHPMIJIMIGDGOMNHOCDAMJIBIHHDCPKPJA() != transactionId)
            {
                ReleaseTransactionLog();
                transactionLog = HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI.ForTransaction(database, Name, transactionId);
                log = transactionLog;
            }
            log.Record(before, after);
        }

        /// <summary>
        /// On the database: the logs of table storages closed while their transaction was
        /// active, by table name, until the table's next storage takes its log back.
        /// </summary>
        private Dictionary<string, HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI> closedLogs;

        /// <summary>
        /// A storage closed in the active transaction (a SQL statement closes its table after
        /// it) leaves its log with the database, so the commit or rollback still finds it.
        /// </summary>
        private void KeepTransactionLog()
        {
            if (transactionLog == null || database == null || TransactionId == 0u)
                return;
            if (database.closedLogs == null)
                database.closedLogs = new Dictionary<string, HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI>(StringComparer.OrdinalIgnoreCase);
            database.closedLogs[Name] = transactionLog;
            transactionLog = null;
        }

        /// <summary>
        /// Takes back the log a closed storage of the table left with the database.
        /// </summary>
        private void TakeTransactionLog()
        {
            if (transactionLog == null && database != null && database.closedLogs != null)
                database.closedLogs.Remove(Name, out transactionLog);
        }

        /// <summary>
        /// Undoes the rows the log recorded, the last change first: an inserted row and its keys
        /// go, an updated row takes its old values back, a deleted row comes back with its keys.
        /// </summary>
        private void UndoChanges()
        {
            if (transactionLog == null)
                return;
            LockTree();
            SynchronizeWithOtherHandles();
            try
            {
                foreach (HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI.Change change in transactionLog.ChangesToUndo())
                {
                    Row from = change.After;
                    Row to = change.Before;
                    if (from == null)
                    {
                        from = CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                        from.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB);
                    }
                    foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in AttachedIndexes())
                    {
                        Row fromKey = IndexKey(index, from);
                        if (to == null)
                            index.Tree.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(fromKey, 0u);
                        else if (change.After == null || fromKey - IndexKey(index, to) != 0)
                            index.Tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(fromKey, IndexKey(index, to), 0u);
                    }
                    if (to == null)
                        Tree.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(from, 0u);
                    else
                        Tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(from, to, 0u);
                }
            }
            finally
            {
                UnlockTree(true);
            }
            LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(false, true);
        }
    }
}
