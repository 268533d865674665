namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    /// <summary>
    /// A rowset kept as a B+tree of key pages in a storage file: the owner of the tree, giving it
    /// the key layout, the pages and the rules of the transaction it works for. The table
    /// storage derives from it.
    /// </summary>
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row keyPattern;
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row currentRow;
        private IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI parentRowset;
        private GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK tree;
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row scopeLow;
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row scopeHigh;
        private object lockRoot = new object();

        internal enum Type
        {
            Unique
        }

        protected IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI(VistaDB.IO.StorageFile file, ulong storageId, int pageSize, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI parent)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AttachFile(file, storageId, pageSize, encryption);
            keyPattern = pattern;
            currentRow = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            parentRowset = parent;
            tree = new GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK(this);
        }

        /// <summary>
        /// The B+tree of the keys; its current key is the cursor's row.
        /// </summary>
        internal GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK Tree
        {
            get { return tree; }
        }

        /// <summary>
        /// The layout of the keys; new pages take copies of it.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ()
        {
            return keyPattern;
        }

        /// <summary>
        /// The current row, of the key layout.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()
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
        internal virtual bool EHKLDMEBIGGKBGIJNKIJAPECINLDEPFJANCN(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key, uint transactionId)
        {
            return true;
        }

        internal virtual VistaDB.Engine.Core.TpStatus DoGettingAnotherTransactionStatus(uint id)
        {
            return VistaDB.Engine.Core.TpStatus.Active;
        }

        #region Cursor

        internal virtual string Alias
        {
            get { return Name; }
        }

        /// <summary>
        /// The keys of the whole index, whatever the scope.
        /// </summary>
        internal virtual uint RowCount
        {
            get { return (uint)CountKeys(null, null); }
        }

        /// <summary>
        /// Whether this is the primary key index of its table.
        /// </summary>
        internal virtual bool BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM()
        {
            return false;
        }

        /// <summary>
        /// Whether the index is a temporary one.
        /// </summary>
        internal virtual bool JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB()
        {
            return false;
        }

        internal void LockTree()
        {
            System.Threading.Monitor.Enter(lockRoot);
        }

        /// <summary>
        /// Releases the lock; with flush set, the changed pages of the tree are written first.
        /// </summary>
        internal void UnlockTree(bool flush)
        {
            try
            {
                if (flush)
                {
                    tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(lockRoot);
            }
        }

        private bool PastLastKey()
        {
            return tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() == HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG;
        }

        private bool BeforeFirstKey()
        {
            return tree.BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ().JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA() < 0;
        }

        /// <summary>
        /// Puts the cursor on the first key not below key, or past the last key.
        /// </summary>
        private void SeekNotBefore(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key)
        {
            tree.LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(key, null);
            while (!PastLastKey() && tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP() - key < 0)
            {
                tree.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
            }
        }

        /// <summary>
        /// Past the last key, or past the high key of the scope.
        /// </summary>
        internal override bool NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK()
        {
            return PastLastKey() || (scopeHigh != null && tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP() - scopeHigh > 0);
        }

        /// <summary>
        /// Before the first key, or before the low key of the scope.
        /// </summary>
        internal bool DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP()
        {
            return BeforeFirstKey() || (scopeLow != null && tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP() - scopeLow < 0);
        }

        internal override void LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN()
        {
            SynchronizeHandles();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row low = scopeLow;
            if (low == null)
            {
                low = keyPattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                low.InitTop();
            }
            SeekNotBefore(low);
        }

        /// <summary>
        /// Moves the cursor to the last key of the set; before the first key when the set is
        /// empty.
        /// </summary>
        internal void MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO()
        {
            SynchronizeHandles();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row high = scopeHigh;
            if (high == null)
            {
                high = keyPattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                high.InitBottom();
            }
            tree.LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(high, null);
            while (!BeforeFirstKey() && (PastLastKey() || tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP() - high > 0))
            {
                tree.EHJOPOAFFHLGFBBFNEEIIJHMCDKCHGGHJBNF();
            }
        }

        internal override void LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC()
        {
            tree.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
        }

        /// <summary>
        /// Moves the cursor rows keys forward, or back when negative, stopping at either end of
        /// the set.
        /// </summary>
        internal void DFCLBMNCOFOMKNPMCFGNNDGDCKHDMEHIHGIJ(int rows)
        {
            for (; rows > 0 && !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); rows--)
            {
                tree.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
            }
            for (; rows < 0 && !DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP(); rows++)
            {
                tree.EHJOPOAFFHLGFBBFNEEIIJHMCDKCHGGHJBNF();
            }
        }

        /// <summary>
        /// Puts the cursor on the first key not below key; true when that key equals it within
        /// the scope. The search copy has row id 0, so it lands before every row of the key; a
        /// row of the table's own order has no key columns, so its row id is its key and is kept.
        /// </summary>
        internal bool NFDLBFOJHPDECBOOFLKEPIPIHEFBELJEJGEB(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key, bool partial)
        {
            SynchronizeHandles();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row searchKey = key.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            if (System.Array.Exists(searchKey.JOFKFKCAGLOKGPLHLFLOBMJJAOJDHDBAOCBI(), column => column != 0))
                searchKey.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(0u);
            SeekNotBefore(searchKey);
            return !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK() && !DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP() && key.JEJEPBPPFKCOMAGADKGFLPCJEGMCHOLLGBNJ(tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP(), IsClustered);
        }

        internal override void AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA()
        {
            currentRow.CPDAEPHOGNLBDKAKMFCMMNMPOIOAODMPDEGF(tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP());
        }

        internal override bool MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF()
        {
            AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
            return !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK() && !DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP();
        }

        /// <summary>
        /// Limits the cursor to the keys from low to high and puts it on the first of them.
        /// </summary>
        internal void GOJOPKJEGONAKBAMHCJIDGAHDKPDANEMIKKK(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row low, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row high, ScopeType scopeType, bool flag)
        {
            scopeLow = low.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            scopeHigh = high.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN();
        }

        internal override void KCMNPMPHKJIFNFPHIHJNCOAMPHMAKFFMDGIJ(ScopeType scopeType)
        {
            scopeLow = null;
            scopeHigh = null;
        }

        internal void GetScope(out VistaDB.DDA.IVistaDBRow currentRow, out VistaDB.DDA.IVistaDBRow maxCursorRow)
        {
            currentRow = (VistaDB.DDA.IVistaDBRow)(object)scopeLow;
            maxCursorRow = (VistaDB.DDA.IVistaDBRow)(object)scopeHigh;
        }

        /// <summary>
        /// The keys within the scope.
        /// </summary>
        internal long ELNMGLGEHEOCBPKPPIHOGMEPAJLFCMDFEPJI()
        {
            return CountKeys(scopeLow, scopeHigh);
        }

        /// <summary>
        /// Counts the keys from low to high (the ends of the index for null) and puts the cursor
        /// back where it was.
        /// </summary>
        private long CountKeys(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row low, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row high)
        {
            SynchronizeHandles();
            BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = tree.BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ();
            int position = node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row savedLow = scopeLow;
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row savedHigh = scopeHigh;
            scopeLow = low;
            scopeHigh = high;
            long count = 0;
            try
            {
                for (LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN(); !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); tree.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP())
                {
                    count++;
                }
            }
            finally
            {
                scopeLow = savedLow;
                scopeHigh = savedHigh;
                tree.BDGCDOPIJBFEMFMBBGKCNPGLNFAFBAAIHHLM(node);
                node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(position);
            }
            return count;
        }

        internal override bool NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(bool aggressive)
        {
            return tree.KODDDEJKCBICGIEMGHFKNMBOPEHIHHGEIHHL(aggressive);
        }

        internal virtual void Dispose()
        {
            tree.Dispose();
        }

        #endregion
    }
}
