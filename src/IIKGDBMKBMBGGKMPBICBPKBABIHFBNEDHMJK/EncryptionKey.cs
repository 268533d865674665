/*
 * Holds a password and a cypher choice, plus a shared empty key that has no password and
 * Cypher.None. Create maps a null password to that empty key and otherwise pairs the password with
 * Blowfish, while the private constructor rejects an empty string. GetKey hashes the cypher byte
 * followed by the password's UTF-16 bytes. It returns a fixed value when there is nothing to hash.
 */
using System;
using System.Text;
using VistaDB.Diagnostic;

namespace IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK
{
    internal struct EncryptionKey
    {
        private string password;

        private EncryptionKey.Cypher cypher;

        internal static EncryptionKey Create(string password)
        {
            if (password == null)
            {
                return EncryptionKey.GetEmpty();
            }
            return new EncryptionKey(password, EncryptionKey.Cypher.Blowfish);
        }

        private EncryptionKey(string password, EncryptionKey.Cypher cypher)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Null passes here so the static constructor can build the empty key; only a
            // zero-length string raises exception 461.
            if (password != null && password.Length == 0)
            {
                throw new VistaDBException(461);
            }
            this.password = password;
            this.cypher = cypher;
        }

        internal static EncryptionKey GetEmpty()
        {
            return EncryptionKey.emptyKey;
        }

        internal string GetPassword()
        {
            return this.password;
        }

        internal EncryptionKey.Cypher GetCypher()
        {
            return this.cypher;
        }

        internal OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM GetKey()
        {
            // default(EncryptionKey) has a null password and cypher Blowfish, since Blowfish is 0,
            // and takes this branch through the null check.
            if (this.GetPassword() == null || this.GetCypher() == EncryptionKey.Cypher.None)
            {
                return OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.GGBGDHGMPIDFCBOMIJJGIFMGOBJFLDEBJMMG;
            }
            byte[] bytes = Encoding.Unicode.GetBytes(this.GetPassword());
            // Example: password "ab" gives 4 bytes, so the array has 5, with the cypher value at
            // index 0 (0 for Blowfish) and the password bytes after it. Because the cypher byte
            // comes first, the same password under a different cypher gives different hash input.
            byte[] array = new byte[bytes.Length + 1];
            array[0] = (byte)this.GetCypher();
            Array.Copy(bytes, 0, array, 1, bytes.Length);
            OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED hasher = new OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED();
            return hasher.ABMLMLKINJPLCHFEBAAIDMDBFBDGBJOCBDFH(array);
        }

        static EncryptionKey()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            EncryptionKey.emptyKey = new EncryptionKey(null, EncryptionKey.Cypher.None);
        }

        private static EncryptionKey emptyKey;

        public enum Cypher
        {
            Blowfish,
            None
        }
    }
}
