namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The storage's pages: the file they are kept in, their size and encryption, taking and
    /// releasing them.
    /// </summary>
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        private VistaDB.IO.StorageFile storageFile;
        private int pageSize;
        private IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption;

        /// <summary>
        /// Places the storage in the file: its pages are cached under the id.
        /// </summary>
        protected void AttachFile(VistaDB.IO.StorageFile file, ulong id, int size, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN pageEncryption)
        {
            storageFile = file;
            storageId = id;
            pageSize = size;
            encryption = pageEncryption;
        }

        internal VistaDB.IO.StorageFile IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO()
        {
            return storageFile;
        }

        internal int OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK()
        {
            return pageSize;
        }

        /// <summary>
        /// The page encryption, or null when the storage is not encrypted.
        /// </summary>
        internal IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK()
        {
            return encryption;
        }

        /// <summary>
        /// Takes pageCount pages in a row and returns the position of the first.
        /// </summary>
        internal ulong GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(int pageCount)
        {
            return storageFile.AllocatePages(pageCount, pageSize);
        }

        internal void PGJOLNMJNHBDFHPHIHABPCPKBKBAGEDEBGOP(ulong position, int pageCount)
        {
            storageFile.FreePages(position, pageCount);
        }
    }
}
