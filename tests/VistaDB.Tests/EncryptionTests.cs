/*
 * Tests the block encryption produced from an EncryptionKey. Data transformed in place must read
 * back only through a fresh encryption object made from the same password. A trailing part shorter
 * than one block is copied unchanged. The key rules are checked for empty, null and differing
 * passwords. Each test builds its own keys and encryption objects through the same static factory,
 * so the tests share no state.
 */
using System;
using IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK;
using VistaDB.Diagnostic;
using Xunit;
using Encryption = IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN;

namespace VistaDB.Tests
{
    public class EncryptionTests
    {
        /// <summary>
        /// Fills a deterministic pattern where byte i is i*7+1. For the lengths used here no value
        /// wraps: the last byte of 32 is 31*7+1 = 218, and the last of 13 is 12*7+1 = 85.
        /// </summary>
        private static byte[] Plain(int length)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
                data[i] = (byte)(i * 7 + 1);
            return data;
        }

        [Fact]
        public void DataReadsBackOnlyWithItsKey()
        {
            byte[] plain = Plain(32);
            // The clone is transformed in place, with one array as both source and destination,
            // while plain stays as the reference.
            byte[] data = (byte[])plain.Clone();
            Encryption encryption = Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey.Create("secret"));
            // The test expects 8 here, which matches the 8-byte prefix that the tail test below
            // finds changed.
            Assert.Equal(8, encryption.EBPFEHHHIAIJKJGGMILNDIGEEALJMIBGKGGM());

            encryption.HMAOGNEIGDLCCIGIKHGNDFKIJELDOGPGIDOJ(data, data, data.Length);
            Assert.NotEqual(plain, data);

            // Another password gives other bytes.
            byte[] wrong = (byte[])data.Clone();
            // This password differs only in letter case, so the test expects different output when
            // case differs.
            Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey.Create("Secret")).JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM(wrong, wrong, wrong.Length);
            Assert.NotEqual(plain, wrong);

            // The same password, keyed anew as an opened database does, reads the data back.
            Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey.Create("secret")).JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM(data, data, data.Length);
            Assert.Equal(plain, data);
        }

        [Fact]
        public void TailShorterThanABlockIsLeftAsIs()
        {
            byte[] plain = Plain(13);
            byte[] data = new byte[13];
            byte[] back = new byte[13];
            Encryption encryption = Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey.Create("secret"));

            // Source and destination differ here, so plain is left as it is. The 13 bytes are one
            // whole 8-byte block and a 5-byte tail.
            encryption.HMAOGNEIGDLCCIGIKHGNDFKIJELDOGPGIDOJ(plain, data, 13);
            Assert.NotEqual(plain[..8], data[..8]);
            // Bytes 8 to 12 must arrive in data unchanged. If the tail were skipped instead of
            // copied, data would still hold zeros there.
            Assert.Equal(plain[8..], data[8..]);

            // The reverse call must also copy the tail into back, or bytes 8 to 12 of back would
            // stay zero and the comparison would fail.
            encryption.JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM(data, back, 13);
            Assert.Equal(plain, back);
        }

        [Fact]
        public void KeyRules()
        {
            // An empty string is refused with error 461, while null is accepted below and gives
            // the empty key.
            Assert.Equal(461, Assert.Throws<VistaDBException>(() => EncryptionKey.Create("")).ErrorId);

            // No password: the empty key, which has no cypher, an empty signature and no encryption.
            EncryptionKey none = EncryptionKey.Create(null);
            Assert.Equal(EncryptionKey.Cypher.None, none.GetCypher());
            Assert.True(none.GetKey().LPLBMAGPJNMNMKMHEJGMOLFEFJPMHDEDEKDJ());
            // With no cypher the factory returns null instead of an object that changes nothing,
            // so callers must test for null.
            Assert.Null(Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(none));

            // The signature a header keeps tells passwords apart.
            var key = EncryptionKey.Create("secret").GetKey();
            Assert.False(key.LPLBMAGPJNMNMKMHEJGMOLFEFJPMHDEDEKDJ());
            // A key from the same password matches this signature, and one that differs only in
            // case does not.
            Assert.True(key.ANGLIFCPBAPMNFJEMNAAGGKIDDDOBKLJDMEO(EncryptionKey.Create("secret").GetKey()));
            Assert.False(key.ANGLIFCPBAPMNFJEMNAAGGKIDDDOBKLJDMEO(EncryptionKey.Create("Secret").GetKey()));
        }
    }
}
