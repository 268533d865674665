using System;
using System.Security.Cryptography;

namespace IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK
{
    /// <summary>
    /// Hashes bytes (an encryption key's cypher and password) into a 128-bit signature, the one
    /// a database header keeps to check the key it is opened with.
    /// </summary>
    internal class OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED
    {
        internal OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM ABMLMLKINJPLCHFEBAAIDMDBFBDGBJOCBDFH(byte[] data)
        {
            byte[] hash = MD5.HashData(data);
            return new OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(BitConverter.ToInt64(hash, 0), BitConverter.ToInt64(hash, 8));
        }

        /// <summary>
        /// The signature as its two 64-bit halves, as the header stores it.
        /// </summary>
        internal struct AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
        {
            /// <summary>
            /// The signature of no key: the header of a storage that is not encrypted.
            /// </summary>
            internal static readonly OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM GGBGDHGMPIDFCBOMIJJGIFMGOBJFLDEBJMMG;

            private long low;

            private long high;

            static AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.GGBGDHGMPIDFCBOMIJJGIFMGOBJFLDEBJMMG = new OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(0L, 0L);
            }

            internal AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(long low, long high)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.low = low;
                this.high = high;
            }

            internal long FODHGMCPBFPHGBCEGBDNBLAFONHNEGACEOMP()
            {
                return this.low;
            }

            internal long JGJKPAHOODFOLLCEKIOMOJNFNLCBLDNMMILE()
            {
                return this.high;
            }

            internal bool LPLBMAGPJNMNMKMHEJGMOLFEFJPMHDEDEKDJ()
            {
                return this.ANGLIFCPBAPMNFJEMNAAGGKIDDDOBKLJDMEO(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.GGBGDHGMPIDFCBOMIJJGIFMGOBJFLDEBJMMG);
            }

            internal bool ANGLIFCPBAPMNFJEMNAAGGKIDDDOBKLJDMEO(OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM other)
            {
                return this.low == other.low && this.high == other.high;
            }
        }
    }
}
