namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class MEKCBOJJBLBKIHPBONCOIGMBNJEOOLPEBOKD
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
        private void LogChange(PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ before, PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ after)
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
        /// Undoes the rows the log recorded, the last change first: an inserted row and its keys
        /// go, an updated row takes its old values back, a deleted row comes back with its keys.
        /// </summary>
        private void UndoChanges()
        {
            if (transactionLog == null)
                return;
            FDMNGBDNNAPNLMOLMINJMMFADCGLHLNILKPN();
            try
            {
                foreach (HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI.Change change in transactionLog.ChangesToUndo())
                {
                    PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ from = change.After;
                    PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ to = change.Before;
                    if (from == null)
                    {
                        from = CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                        from.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB);
                    }
                    foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in AttachedIndexes())
                    {
                        PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ fromKey = IndexKey(index, from);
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
                KHBLMMIAKBDMMKLFOGGHBNNFFNJKAFEBKBGE(true);
            }
            LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(false, true);
        }
    }
}
