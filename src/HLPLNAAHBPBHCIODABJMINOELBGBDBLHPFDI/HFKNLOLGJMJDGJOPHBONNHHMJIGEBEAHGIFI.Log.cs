namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI
    {
        private HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI(Database database, string name)
            : base(null, name, database, database.LOECNOMGDECJDBPKJNNFHOJHLFPPPNCDPNAG(), null, database.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK(), null, Table.TableType.Default)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        /// <summary>
        /// The log of the storage named name, kept in the database's file in its page size.
        /// </summary>
        internal static HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(Database database, string name)
        {
            HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI log = new HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI(database, name);
            log.DoAfterConstruction(database.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), database.GetCulture());
            return log;
        }

        /// <summary>
        /// A new log names in its header the transaction it records.
        /// </summary>
        protected override void OnCreateHeader(ulong headerSlice)
        {
            MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().CBNCJNFIHGHCDCJILKNICJIGBBPFNILDLFLM(creatingTransactionId);
            base.OnCreateHeader(headerSlice);
        }

        /// <summary>
        /// Whether the log records the transaction; count takes the rows it changed.
        /// </summary>
        internal bool BIOKCFBBLPOJJJCMGGDDPPKLHCACNDHEDPOF(uint transactionId, ref int count)
        {
            DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA header = MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD();
            if (header == null || header.DJOHPMIJIMIGDGOMNHOCDAMJIBIHHDCPKPJA() != transactionId)
                return false;
            count = (int)header.IBOHDDKCHFCAAHPEOABKPLNCPHOBACEECCLA();
            return true;
        }

        /// <summary>
        /// Forgets what the log recorded for the transaction, which is rolled back.
        /// </summary>
        internal void JFDOHIPKDFNHGILODDGIOAEGGLHIMEHMNBKM(uint transactionId)
        {
            DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA header = MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD();
            if (header == null || header.DJOHPMIJIMIGDGOMNHOCDAMJIBIHHDCPKPJA() != transactionId)
                return;
            header.CBNCJNFIHGHCDCJILKNICJIGBBPFNILDLFLM(0UL);
            header.FJICMPNPLOFFMCJDJDGHMIHAIKJPEHPNHNCM(0u);
            header.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            IPFGIIJEILEOMADIGMBBDFFJHHAEMDDHFOJN();
        }
    }
}
