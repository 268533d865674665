namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Database : DataStorage
    {
        /// <summary>
        /// The name the catalog of a database is stored under.
        /// </summary>
        static Database()
        {
            MEELKLBPLHAHJKEICBDJHHPAOMMBCNCFFIHP = "__DatabaseSchema";
        }

        /// <summary>
        /// How many keys of a full catalog page stay in it when it splits; the catalog splits
        /// like any other rowset.
        /// </summary>
        private int DLMAFEONLPHDEMMOBFJOJDIFLIPDAGEMMFPB(int calculatedTotalRows)
        {
            return base.IDIGJIKNIEDCJIPPLEODGJBOHKJOKHLBGNLD(calculatedTotalRows);
        }

        /// <summary>
        /// A post of a table was committed: the database's header and cached pages are written,
        /// so the change is in the file.
        /// </summary>
        internal void LFMODJFIAKMBKGGMOPAHJKHDJOAIFGCOCEMK()
        {
            LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(false, true);
        }
    }
}
