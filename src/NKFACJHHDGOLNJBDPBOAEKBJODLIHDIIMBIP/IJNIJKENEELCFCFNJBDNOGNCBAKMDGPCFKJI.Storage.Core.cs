namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        /// <summary>
        /// Places the rowset in its file once the file is open and the page size known: the
        /// keys take the pattern's layout and the tree starts over on the new pages.
        /// </summary>
        protected void ResetLayout(VistaDB.IO.StorageFile file, ulong storageId, int pageSize, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ pattern)
        {
            AttachFile(file, storageId, pageSize, PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK());
            keyPattern = pattern;
            currentRow = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            scopeLow = null;
            scopeHigh = null;
            if (tree != null)
            {
                tree.Dispose();
            }
            tree = new GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK(this);
        }
    }
}
