using System;

namespace IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK
{
    /// <summary>
    /// The base of the page encryptions (see EncryptionKey.Cypher); rows carry the one of their
    /// storage.
    /// </summary>
    internal abstract class AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN
    {
        private readonly int blockSize;

        protected AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN(int blockSize)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.blockSize = blockSize;
        }

        /// <summary>
        /// The encryption the key's cypher names, keyed with it; null for a key without a cypher
        /// (the storage is not encrypted).
        /// </summary>
        internal static AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey key)
        {
            switch (key.GetCypher())
            {
                case EncryptionKey.Cypher.Blowfish:
                    return new BlowfishEncryption(key);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Callers pad their data to a multiple of this many bytes.
        /// </summary>
        internal int EBPFEHHHIAIJKJGGMILNDIGEEALJMIBGKGGM()
        {
            return this.blockSize;
        }

        internal void HMAOGNEIGDLCCIGIKHGNDFKIJELDOGPGIDOJ(byte[] source, byte[] destination, int count)
        {
            this.OnEncrypt(source, destination, 0, count);
        }

        internal void JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM(byte[] source, byte[] destination, int count)
        {
            this.OnDecrypt(source, destination, 0, count);
        }

        /// <summary>
        /// The base leaves the bytes as they are; an encryption passes on what its blocks do not
        /// cover.
        /// </summary>
        protected virtual void OnEncrypt(byte[] source, byte[] destination, int offset, int count)
        {
            Buffer.BlockCopy(source, offset, destination, offset, count);
        }

        protected virtual void OnDecrypt(byte[] source, byte[] destination, int offset, int count)
        {
            Buffer.BlockCopy(source, offset, destination, offset, count);
        }
    }
}
