namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    /// <summary>
    /// A rowset kept as a B+tree of key pages in a storage file: the owner of the tree, giving it
    /// the key layout, the pages and the rules of the transaction it works for. The table
    /// storage derives from it.
    /// </summary>
    internal abstract class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ keyPattern;
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ currentRow;
        private IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI parentRowset;

        protected IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI(VistaDB.IO.StorageFile file, ulong storageId, int pageSize, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ pattern, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI parent)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AttachFile(file, storageId, pageSize, encryption);
            keyPattern = pattern;
            currentRow = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            parentRowset = parent;
        }

        /// <summary>
        /// The layout of the keys; new pages take copies of it.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ()
        {
            return keyPattern;
        }

        /// <summary>
        /// The current row, of the key layout.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()
        {
            return currentRow;
        }

        /// <summary>
        /// The rowset whose rows the keys point at; null for a rowset of its own.
        /// </summary>
        internal IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI ParentRowset
        {
            get { return parentRowset; }
        }

        internal virtual bool AllowPostponing
        {
            get { return false; }
        }

        internal virtual bool IsClustered
        {
            get { return false; }
        }

        /// <summary>
        /// The transaction the rowset works for; 0 outside a transaction.
        /// </summary>
        internal virtual uint TransactionId
        {
            get { return 0u; }
        }

        /// <summary>
        /// How many keys of a full page stay in it when it splits: half of them.
        /// </summary>
        internal virtual int IDIGJIKNIEDCJIPPLEODGJBOHKJOKHLBGNLD(int calculatedTotalRows)
        {
            return calculatedTotalRows / 2;
        }

        /// <summary>
        /// Whether the transaction sees the key. This rowset keeps no versions, so it sees every
        /// key; the table storage decides by the versions.
        /// </summary>
        internal virtual bool EHKLDMEBIGGKBGIJNKIJAPECINLDEPFJANCN(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ key, uint transactionId)
        {
            return true;
        }

        internal virtual VistaDB.Engine.Core.TpStatus DoGettingAnotherTransactionStatus(uint id)
        {
            return VistaDB.Engine.Core.TpStatus.Active;
        }
    }
}
