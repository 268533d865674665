using System.Globalization;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The clustered storage of one table: its rows kept in the order of the table's own key,
    /// with the table's name, header and the transaction-aware row operations the table and
    /// the database build on.
    /// </summary>
    internal partial class DataStorage : NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        /// <summary>
        /// Header of a table storage: the storage header with the index type in front.
        /// </summary>
        internal partial class DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA : JKNLFDBMMIEJGNCAFOCOAGIOEPEIHNIGFPJD
        {
            protected DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId headerId, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.Type type, int pageSize, CultureInfo culture)
                : base(storage, headerId, 0UL, (int)type, pageSize, culture)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                rootIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE((long)Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ));
            }
        }

        /// <summary>
        /// Names the engine reserves for its own objects.
        /// </summary>
        internal static partial class NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD
        {
        }
    }
}
