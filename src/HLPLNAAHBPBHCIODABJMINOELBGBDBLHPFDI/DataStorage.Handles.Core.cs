namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class DataStorage
    {
        /// <summary>
        /// Counts the posts written in the database, kept on the database's own storage.
        /// </summary>
        internal ulong PostStamp;

        /// <summary>
        /// The database's post stamp at which the storage last read its header and its trees.
        /// </summary>
        private ulong seenStamp;

        /// <summary>
        /// Each handle of a table keeps a storage of its own over the pages the file caches for
        /// all of them. When a post was written since the storage last looked, its header (row
        /// ids, root) and the nodes of its tree and of its indexes' trees are read again from
        /// those pages; not while the storage holds changes of its own not yet written. Only a
        /// table's storage is shared so: the database, its logs and trigger tables are not.
        /// </summary>
        internal void SynchronizeWithOtherHandles()
        {
            if (DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA() == null || seenStamp == DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().PostStamp || GetType() != typeof(DataStorage) || header == null || header.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA() || IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO() == null || StorageId == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
            {
                return;
            }
            if (HoldsUnwrittenNodes() || indexes.Exists(index => index.HoldsUnwrittenNodes()))
            {
                return;
            }
            seenStamp = DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().PostStamp;
            header.ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME(StorageId);
            ReloadTree();
            foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index in AttachedIndexes())
            {
                index.ReloadTree();
            }
        }
    }
}
