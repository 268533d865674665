namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        /// <summary>
        /// Before the cursor goes to an end, seeks or counts, the table storage the rowset belongs
        /// to takes what another handle of its table posted meanwhile.
        /// </summary>
        private void SynchronizeHandles()
        {
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage storage = (parentRowset ?? this) as HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage;
            if (storage != null)
            {
                storage.SynchronizeWithOtherHandles();
            }
        }

        /// <summary>
        /// Whether the tree holds changes not yet written to its pages.
        /// </summary>
        internal bool HoldsUnwrittenNodes()
        {
            if (tree.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA())
            {
                return true;
            }
            foreach (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node in tree.Values)
            {
                if (node.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lets go of the tree's cached nodes, so they are read again from the file's pages, and
        /// puts the cursor back on its key (or before the first, or past the last key).
        /// </summary>
        internal void ReloadTree()
        {
            BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE root = tree.MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF();
            if (root == null)
            {
                return;
            }
            bool past = PastLastKey();
            bool before = !past && BeforeFirstKey();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key = past || before ? null : tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            ulong rootId = root.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
            tree.Clear();
            tree.GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(rootId);
            if (key != null)
            {
                SeekNotBefore(key);
            }
            else if (before)
            {
                tree.CFBBMDBIGFIBNHHMJGBMOGKGJCLKLGBOCMNL();
            }
            else
            {
                HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row bottom = keyPattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                bottom.InitBottom();
                SeekNotBefore(bottom);
            }
        }
    }
}
