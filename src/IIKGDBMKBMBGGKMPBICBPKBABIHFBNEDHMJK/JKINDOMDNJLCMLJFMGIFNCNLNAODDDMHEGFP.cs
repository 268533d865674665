/*
 * Encrypts and decrypts one 64-bit block with the BouncyCastle Blowfish engine, taking the block
 * as two 32-bit halves. The constructor keys two engines from the same key, one set to encrypt and
 * one to decrypt, so calls never re-initialise an engine. Both public methods go through Process,
 * which packs the halves into an 8-byte buffer, transforms it in place and unpacks the result.
 */
using System;
using System.Buffers.Binary;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK
{
    /// <summary>
    /// The Blowfish block cipher (the package's engine) on one 64-bit block, given as its left
    /// and right 32-bit halves.
    /// </summary>
    internal class JKINDOMDNJLCMLJFMGIFNCNLNAODDDMHEGFP
    {
        private readonly BlowfishEngine encryptor;

        private readonly BlowfishEngine decryptor;

        internal JKINDOMDNJLCMLJFMGIFNCNLNAODDDMHEGFP(byte[] key)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.encryptor = new BlowfishEngine();
            // Init(true) sets this engine to encrypt; the second engine gets false, to decrypt.
            this.encryptor.Init(true, new KeyParameter(key));
            this.decryptor = new BlowfishEngine();
            this.decryptor.Init(false, new KeyParameter(key));
        }

        internal void HMAOGNEIGDLCCIGIKHGNDFKIJELDOGPGIDOJ(ref int left, ref int right)
        {
            JKINDOMDNJLCMLJFMGIFNCNLNAODDDMHEGFP.Process(this.encryptor, ref left, ref right);
        }

        internal void JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM(ref int left, ref int right)
        {
            JKINDOMDNJLCMLJFMGIFNCNLNAODDDMHEGFP.Process(this.decryptor, ref left, ref right);
        }

        private static void Process(BlowfishEngine engine, ref int left, ref int right)
        {
            Span<byte> block = stackalloc byte[8];
            // Big-endian packing puts left in bytes 0–3 and right in 4–7, so left 0x01020304
            // becomes 01 02 03 04.
            BinaryPrimitives.WriteInt32BigEndian(block, left);
            BinaryPrimitives.WriteInt32BigEndian(block.Slice(4), right);
            // Input and output are the same span, so the block is overwritten in place.
            engine.ProcessBlock(block, block);
            left = BinaryPrimitives.ReadInt32BigEndian(block);
            right = BinaryPrimitives.ReadInt32BigEndian(block.Slice(4));
        }
    }
}
