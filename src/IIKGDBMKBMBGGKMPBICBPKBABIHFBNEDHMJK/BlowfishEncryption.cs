/*
 * Encrypts and decrypts byte ranges with a block cipher keyed from an EncryptionKey's password.
 * Each call walks the range in 8-byte chunks and reads each chunk as two 32-bit words. It
 * transforms the pair in place through the cipher object that the constructor builds once, then
 * writes both words to the destination. Any tail shorter than a chunk is handed to the base class.
 */
using System;

namespace IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK
{
    internal class BlowfishEncryption : AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN
    {
        /// <summary>
        /// The cipher is keyed with the password's bytes in a KeySize buffer, cut there and
        /// zero-padded.
        /// </summary>
        internal BlowfishEncryption(EncryptionKey key) : base(BlowfishEncryption.BlockSize)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Encoding.Unicode yields two bytes per UTF-16 unit, so at most 28 units of the
            // password reach the 56-byte key. For a 5-character password, 10 bytes are copied and
            // the other 46 stay zero. The key must carry a non-null password, because GetBytes
            // throws on null.
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(key.GetPassword());
            byte[] array = new byte[BlowfishEncryption.KeySize];
            Array.Copy(bytes, 0, array, 0, Math.Min(bytes.Length, BlowfishEncryption.KeySize));
            this.blowfish = new JKINDOMDNJLCMLJFMGIFNCNLNAODDDMHEGFP(array);
        }

        protected override void OnEncrypt(byte[] source, byte[] destination, int offset, int count)
        {
            int num = offset;
            int num2 = offset;
            int num3 = count;
            // Example: count 20 runs the loop twice over 16 bytes and leaves count at 4. num3
            // keeps the original 20, so the tail starts at offset + 16.
            while (count >= BlowfishEncryption.ChunkSize)
            {
                int item = BitConverter.ToInt32(source, num);
                num += BlowfishEncryption.WordSize;
                int item2 = BitConverter.ToInt32(source, num);
                num += BlowfishEncryption.WordSize;
                this.blowfish.HMAOGNEIGDLCCIGIKHGNDFKIJELDOGPGIDOJ(ref item, ref item2);
                // The returned position becomes the next write offset. Both words are read before
                // either is written, so source and destination may be the same array.
                num2 = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)item, destination, num2, BlowfishEncryption.WordSize);
                num2 = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)item2, destination, num2, BlowfishEncryption.WordSize);
                count -= BlowfishEncryption.ChunkSize;
            }
            // A remainder of 1 to 7 bytes cannot form a full chunk and goes to the base
            // implementation instead.
            if (count > 0)
            {
                base.OnEncrypt(source, destination, offset + (num3 - count), count);
            }
        }

        protected override void OnDecrypt(byte[] source, byte[] destination, int offset, int count)
        {
            int num = offset;
            int num2 = offset;
            int num3 = count;
            // Mirrors OnEncrypt chunk for chunk, but calls the cipher's inverse transform on each
            // word pair.
            while (count >= BlowfishEncryption.ChunkSize)
            {
                int item = BitConverter.ToInt32(source, num);
                num += BlowfishEncryption.WordSize;
                int item2 = BitConverter.ToInt32(source, num);
                num += BlowfishEncryption.WordSize;
                this.blowfish.JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM(ref item, ref item2);
                num2 = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)item, destination, num2, BlowfishEncryption.WordSize);
                num2 = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)item2, destination, num2, BlowfishEncryption.WordSize);
                count -= BlowfishEncryption.ChunkSize;
            }
            if (count > 0)
            {
                base.OnEncrypt(source, destination, offset + (num3 - count), count);
            }
        }

        static BlowfishEncryption()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // BlockSize goes to the base constructor. ChunkSize equals two WordSize words, which
            // matches the pair the cipher transforms.
            BlowfishEncryption.BlockSize = 8;
            BlowfishEncryption.KeySize = 56;
            BlowfishEncryption.ChunkSize = 8;
            BlowfishEncryption.WordSize = 4;
        }

        private static readonly int BlockSize;

        private static readonly int KeySize;

        private static readonly int ChunkSize;

        private static readonly int WordSize;

        /// <summary>
        /// Created once per instance from the key and reused by every OnEncrypt and OnDecrypt call.
        /// </summary>
        private JKINDOMDNJLCMLJFMGIFNCNLNAODDDMHEGFP blowfish;
    }
}
