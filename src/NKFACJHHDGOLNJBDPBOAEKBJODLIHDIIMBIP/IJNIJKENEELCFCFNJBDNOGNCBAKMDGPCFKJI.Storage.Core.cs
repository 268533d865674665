namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        /// <summary>
        /// Places the rowset in its file once the file is open and the page size known: the
        /// keys take the pattern's layout and the tree starts over on the new pages.
        /// </summary>
        protected void ResetLayout(VistaDB.IO.StorageFile file, ulong storageId, int pageSize, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern)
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
        /// <summary>
        /// The low bound of the scope, made the first time it is asked for: its columns are set
        /// in place to narrow the scope.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ScopeTop()
        {
            if (scopeLow == null)
            {
                scopeLow = keyPattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                scopeLow.InitTop();
            }
            return scopeLow;
        }

        /// <summary>
        /// The high bound of the scope, set in place like the low one.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row ScopeBottom()
        {
            if (scopeHigh == null)
            {
                scopeHigh = keyPattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                scopeHigh.InitBottom();
            }
            return scopeHigh;
        }

        /// <summary>
        /// Puts the cursor on the first row not below key and reads it into the current row.
        /// </summary>
        internal void MoveToRow(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key)
        {
            SeekNotBefore(key);
            AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
        }

        /// <summary>
        /// Moves the cursor to the next row and reads it into the current row.
        /// </summary>
        internal void NextRow()
        {
            LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC();
            AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
        }
    }
}
