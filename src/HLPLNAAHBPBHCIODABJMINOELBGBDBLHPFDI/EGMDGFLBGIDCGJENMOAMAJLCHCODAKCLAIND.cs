namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A page header: a row whose columns are the header fields, kept at the start of a page
    /// buffer of its storage. The row id tells the kind of header. Its first fields are the
    /// type flags and the rows count; the kinds of header add theirs after them.
    /// </summary>
    internal class EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND : Row
    {
        private BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage;
        private int typeIndex;
        private int countIndex;
        private bool modified;

        protected EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, HeaderId id, ulong position, int type, int pageSize)
            : base((uint)id, storage.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK())
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.storage = storage;
            pageBuffer = new byte[pageSize];
            pagePosition = position;
            typeIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(type));
            countIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(0));
        }

        internal BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB()
        {
            return storage;
        }

        internal bool KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA()
        {
            return modified;
        }

        /// <summary>
        /// A false value does not undo an earlier change: the header stays modified until it is
        /// written.
        /// </summary>
        internal void GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(bool value)
        {
            modified = modified || value;
        }

        internal uint JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD()
        {
            return (uint)(int)base[typeIndex].Value;
        }

        internal void PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(uint value)
        {
            base[typeIndex].Value = (int)value;
        }

        internal uint IBOHDDKCHFCAAHPEOABKPLNCPHOBACEECCLA()
        {
            return (uint)(int)base[countIndex].Value;
        }

        internal void FJICMPNPLOFFMCJDJDGHMIHAIKJPEHPNHNCM(uint value)
        {
            GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(IBOHDDKCHFCAAHPEOABKPLNCPHOBACEECCLA() != value);
            base[countIndex].Value = (int)value;
        }

        /// <summary>
        /// The size of the page buffer.
        /// </summary>
        internal int MDFPFPPLBPCHINJMPJECOOGKJEPDBIMNKOAL()
        {
            return pageBuffer.Length;
        }

        internal void HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(ulong position)
        {
            pagePosition = position;
        }

        /// <summary>
        /// A new header: it is modified, so its page is written on the next save.
        /// </summary>
        internal void AAOJDKNBINPLIOCJHLDJKJFHEPKGEHPEMMEK()
        {
            GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
        }

        /// <summary>
        /// Reads the page at position and the header fields at its start, with the values of the
        /// fields kept in pages of their own.
        /// </summary>
        internal void ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME(ulong position)
        {
            pagePosition = position;
            storage.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ReadPage(storage, this, pageBuffer.Length, false);
            HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB(pageBuffer, 0, null);
            foreach (Column column in this)
            {
                GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML extension = column as GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML;
                if (extension != null)
                    extension.IMHIDCACDMGDEKFAAEJFLCBBNNLHCCFCMPAC(storage, false, this, false);
            }
            OnAfterRead(pageBuffer.Length, false);
            modified = false;
        }

        /// <summary>
        /// Writes the header fields into the page and the page at position.
        /// </summary>
        internal void ICGMMBOHOIOGPODFBKPEGBJMAMJHECKNOPHD(ulong position)
        {
            pagePosition = position;
            OnUpdate();
            storage.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().WritePage(storage, this, pageBuffer.Length);
            modified = false;
        }

        /// <summary>
        /// Puts the header fields at the start of the page buffer; fields kept in pages of their
        /// own are written to them first.
        /// </summary>
        protected virtual void OnUpdate()
        {
            foreach (Column column in this)
            {
                GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML extension = column as GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML;
                if (extension != null)
                    extension.IOFMGDOFOOGFMIALLDLFOMPEJOOHFABJKHOH(storage, false);
            }
            KAOEEJKOANIDMJKMLHAKOBDGKGFHBJKGPOLE(pageBuffer, 0, null);
        }

        /// <summary>
        /// After a read the page buffer takes the page size the header gives; its bytes are kept
        /// as far as they go.
        /// </summary>
        protected virtual void OnAfterRead(int pageSize, bool partial)
        {
            if (pageSize <= 0 || pageSize == pageBuffer.Length)
                return;

            byte[] buffer = new byte[pageSize];
            System.Buffer.BlockCopy(pageBuffer, 0, buffer, 0, System.Math.Min(pageSize, pageBuffer.Length));
            pageBuffer = buffer;
        }

        protected virtual void DoResetVersion()
        {
        }

        protected virtual void DoKeepVersion()
        {
        }

        internal enum HeaderId : uint
        {
            DATABASE_HEADER = 1,
            BplusTreeRootNode = 2,
            LargeObjectRootNode = 3
        }
    }
}
