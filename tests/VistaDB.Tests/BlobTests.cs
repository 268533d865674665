/*
 * Tests the engine's large-value columns by round-tripping one value at a time. Each test builds a
 * one-column row with NewRow, sets its value, and writes it with Save: first the value to pages of
 * the shared storage, then the row to a byte buffer. Load then reads the buffer back into a fresh
 * row of the same layout. PagesTaken measures how many pages a save used. The tests cover the
 * quarter-page limit for values kept in the row, encryption, packing, lazy reads, null, text and
 * binary ordering, type conversion, long index keys and the length limit.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;
using VistaDB.Diagnostic;
using VistaDB.Engine.Core;
using VistaDB.IO;
using Xunit;
using Blob = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK;
using Encryption = IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN;
using Tree = NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK;

namespace VistaDB.Tests
{
    public class BlobTests : IDisposable
    {
        /// <summary>
        /// Page arithmetic in the tests is in units of this size, so the in-row limit and the
        /// length limit follow it.
        /// </summary>
        private const int PageSize = TestStorage.PageSize;

        /// <summary>
        /// xUnit makes a new instance for each test, so the GUID gives every test its own file in
        /// the temp folder.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "vdb-blob-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM files = new JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM();
        private readonly StorageFile file;
        private readonly TestStorage storage;

        public BlobTests()
        {
            // CreateNew fails if the file already exists, which the fresh GUID name rules out.
            file = files.CreateItem(path, new StorageFile.AccessOptions(FileMode.CreateNew, FileShare.ReadWrite, FileAccess.ReadWrite, FileAttributes.Normal, false, false, false), PageSize, false);
            // Passing null here gives an unencrypted storage; the encryption test builds its own
            // storages over the same file.
            storage = new TestStorage(file, null, Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null));
        }

        public void Dispose()
        {
            files.Dispose();
            File.Delete(path);
        }

        /// <summary>
        /// The column is always named "Data". Load must be given the same encrypted and packed
        /// flags as the row that was saved, because it rebuilds the layout through this method.
        /// </summary>
        private static Row NewRow(VistaDBType type, bool encrypted = false, bool packed = false, bool caseInsensitive = false)
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null);
            row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, caseInsensitive, CultureInfo.InvariantCulture));
            row[0].EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE("Data", true, false, encrypted, packed);
            row.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
            return row;
        }

        private static byte[] Bytes(int length)
        {
            byte[] data = new byte[length];
            // The generator is seeded with the length, so equal lengths give equal bytes. The
            // tests rely on this: Bytes(PageSize / 4) is compared with a second call, and
            // Bytes(801)[..800] has the same length as Bytes(800) but different content.
            new Random(length).NextBytes(data);
            return data;
        }

        /// <summary>
        /// As the engine saves a row: the value to its pages, then the row to a buffer.
        /// </summary>
        private static byte[] Save(TestStorage into, Row row, bool allowInRow)
        {
            ((Blob)row[0]).IOFMGDOFOOGFMIALLDLFOMPEJOOHFABJKHOH(into, allowInRow);
            // The buffer is sized by the row itself after the value has been saved, so it fits
            // whatever the column keeps in the row.
            byte[] buffer = new byte[row.GetMemoryApartment(null)];
            row.KAOEEJKOANIDMJKMLHAKOBDGKGFHBJKGPOLE(buffer, 0, null);
            return buffer;
        }

        /// <summary>
        /// The pages of the storage that saving the row takes.
        /// </summary>
        private int PagesTaken(Row row, bool allowInRow, out byte[] buffer)
        {
            ulong before = storage.GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1);
            buffer = Save(storage, row, allowInRow);
            // The difference of the two readings is turned into pages and reduced by one. In the
            // first test a 3000-byte value must give 3, so the readings differ by four pages.
            return (int)((storage.GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1) - before) / PageSize) - 1;
        }

        private Row Saved(VistaDBType type, object value, bool caseInsensitive = false)
        {
            // Saved values go to the shared storage, so the row subtractions in the compare tests
            // see stored rows on both sides.
            Row row = NewRow(type, caseInsensitive: caseInsensitive);
            row[0].Value = value;
            Save(storage, row, true);
            return row;
        }

        /// <summary>
        /// As the engine reads a row: the buffer into a new row of the layout, then the value from
        /// its pages.
        /// </summary>
        private static Row Load(TestStorage from, byte[] buffer, VistaDBType type, bool lazy, bool encrypted = false, bool packed = false)
        {
            // Reading starts from an empty row of the same type, so the buffer alone decides the
            // value.
            Row row = NewRow(type, encrypted, packed);
            row.HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB(buffer, 0, null);
            ((Blob)row[0]).IMHIDCACDMGDEKFAAEJFLCBBNNLHCCFCMPAC(from, lazy, row, false);
            return row;
        }

        [Fact]
        public void BigValueGoesToPagesAndReadsBack()
        {
            Row row = NewRow(VistaDBType.VarBinary);
            byte[] value = Bytes(3000);
            row[0].Value = value;

            // Three pages are taken, yet the row buffer stays under 100 bytes because the value
            // lives on the pages.
            Assert.Equal(3, PagesTaken(row, true, out byte[] buffer));
            Assert.True(buffer.Length < 100);
            Assert.Equal(value, Load(storage, buffer, VistaDBType.VarBinary, false)[0].Value);
        }

        [Fact]
        public void ValuesUpToAQuarterPageStayInTheRow()
        {
            Row row = NewRow(VistaDBType.Image);
            row[0].Value = Bytes(PageSize / 4);
            Assert.Equal(0, PagesTaken(row, true, out byte[] buffer));
            // Loading with no storage still succeeds, which shows a quarter-page value is read
            // from the buffer alone.
            Assert.Equal(Bytes(PageSize / 4), Load(null, buffer, VistaDBType.Image, false)[0].Value);

            row[0].Value = Bytes(PageSize / 4 + 1);
            // One byte over the quarter page moves the value onto a page.
            Assert.Equal(1, PagesTaken(row, true, out buffer));
            Assert.Equal(Bytes(PageSize / 4 + 1), Load(storage, buffer, VistaDBType.Image, false)[0].Value);

            // A caller that allows no value in the row gets pages even for a small one.
            row[0].Value = Bytes(10);
            Assert.Equal(1, PagesTaken(row, false, out _));
        }

        [Fact]
        public void EncryptedValueReadsBackOnlyWithItsKey()
        {
            // This storage shares the file with the unencrypted one but encrypts with the key
            // "secret".
            TestStorage encrypted = new TestStorage(file, Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey.Create("secret")), Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null));
            Row row = NewRow(VistaDBType.VarBinary, encrypted: true);
            byte[] value = Bytes(3001);
            row[0].Value = value;
            byte[] buffer = Save(encrypted, row, true);

            TestStorage sameKey = new TestStorage(file, Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey.Create("secret")), Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null));
            // This key differs only in the case of one letter. The read that follows gives
            // different bytes, so the two keys are not treated as equal.
            TestStorage otherKey = new TestStorage(file, Encryption.LGIJOICKEMIINHGLJAEEBOMMEBCMELHEHAOC(EncryptionKey.Create("Secret")), Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null));
            Assert.Equal(value, Load(sameKey, buffer, VistaDBType.VarBinary, false, encrypted: true)[0].Value);
            Assert.NotEqual(value, Load(otherKey, buffer, VistaDBType.VarBinary, false, encrypted: true)[0].Value);
        }

        [Fact]
        public void PackedValueTakesFewerPagesAndUnpacks()
        {
            Row row = NewRow(VistaDBType.VarBinary, packed: true);
            // Ten pages of a repeating 16-byte pattern pack into far less space.
            byte[] value = new byte[10 * PageSize];
            for (int i = 0; i < value.Length; i++)
                value[i] = (byte)(i % 16);
            row[0].Value = value;

            // With in-row storage refused, the packed value fits on one page instead of ten.
            Assert.Equal(1, PagesTaken(row, false, out byte[] buffer));
            Assert.Equal(value, Load(storage, buffer, VistaDBType.VarBinary, false, packed: true)[0].Value);

            // Packed small enough, it goes in the row.
            row[0].Value = value;
            // The same value, saved again with in-row storage allowed, takes no pages, and it
            // loads with a null storage.
            Assert.Equal(0, PagesTaken(row, true, out buffer));
            Assert.Equal(value, Load(null, buffer, VistaDBType.VarBinary, false, packed: true)[0].Value);
        }

        [Fact]
        public void LazyValueIsReadOnFirstAccessOnly()
        {
            Row row = NewRow(VistaDBType.VarBinary);
            row[0].Value = Bytes(800);
            // Loading with lazy true leaves the value on its pages until it is first accessed.
            Row lazy = Load(storage, Save(storage, row, true), VistaDBType.VarBinary, true);
            // The column already reports a value before anything has been read from the pages.
            Assert.False(lazy[0].IsNull);

            // The page is freed and takes another value before the first access: that is what
            // the access reads; a later change is not read again.
            Blob column = (Blob)row[0];
            column.BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB(storage);
            column.Value = Bytes(801)[..800];
            Save(storage, row, true);
            // The first access reads the page as it is now, so it returns the replacement bytes
            // written after the load.
            Assert.Equal(Bytes(801)[..800], lazy[0].Value);

            column.BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB(storage);
            column.Value = Bytes(802)[..800];
            Save(storage, row, true);
            // The value cached on first access stays; the third write is not seen.
            Assert.Equal(Bytes(801)[..800], lazy[0].Value);
        }

        [Fact]
        public void NullIsCarried()
        {
            Row row = NewRow(VistaDBType.Text);
            row[0].Value = null;
            // A null value takes no pages at all.
            Assert.Equal(0, PagesTaken(row, true, out byte[] buffer));

            Row read = Load(storage, buffer, VistaDBType.Text, false);
            Assert.True(read[0].IsNull);
            Assert.Null(read[0].Value);
        }

        [Fact]
        public void TextColumnsKeepCompareAndConvertTheirText()
        {
            // Two hundred repeats of mixed-script text run to thousands of characters, far past a
            // quarter page.
            string text = string.Concat(System.Linq.Enumerable.Repeat("Grüße, 世界! ", 200));
            foreach (VistaDBType type in new[] { VistaDBType.Text, VistaDBType.NText })
            {
                Row row = NewRow(type);
                row[0].Value = text;
                Assert.True(PagesTaken(row, true, out byte[] buffer) > 0);
                Assert.Equal(text, Load(storage, buffer, type, false)[0].Value);
            }

            Row left = Saved(VistaDBType.NText, "abc", true);
            // With the case-insensitive flag, "abc" and "ABC" compare equal, and "abc" sorts
            // before "abd", giving -1.
            Assert.Equal(0, left - Saved(VistaDBType.NText, "ABC", true));
            Assert.Equal(-1, left - Saved(VistaDBType.NText, "abd", true));
            // Without the flag, the same pair compares unequal.
            Assert.NotEqual(0, Saved(VistaDBType.Text, "abc") - Saved(VistaDBType.Text, "ABC"));

            // Text is held as NChar, binary values as VarBinary.
            DataTypeMap map = new DataTypeMap(CultureInfo.InvariantCulture);
            // The target is a VarChar column of length 20, enough for "abc".
            Row.Column varChar = BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.VarChar, 20, false, CultureInfo.InvariantCulture);
            map.Convert(left[0], varChar);
            Assert.Equal("abc", varChar.Value);
            Row image = NewRow(VistaDBType.Image);
            map.Convert(varChar, image[0]);
            // Text converted to an Image column becomes its UTF-8 bytes.
            Assert.Equal(Encoding.UTF8.GetBytes("abc"), image[0].Value);
        }

        [Fact]
        public void BinaryValuesCompareByteByByte()
        {
            Row left = Saved(VistaDBType.VarBinary, new byte[] { 1, 2 });
            // Bytes are compared in order, and a shorter prefix ranks lower: {1,2} is below both
            // {1,3} and {1,2,0}.
            Assert.Equal(-1, left - Saved(VistaDBType.VarBinary, new byte[] { 1, 3 }));
            Assert.Equal(-1, left - Saved(VistaDBType.VarBinary, new byte[] { 1, 2, 0 }));
            Assert.Equal(0, left - Saved(VistaDBType.VarBinary, new byte[] { 1, 2 }));
            // A fresh row with no value set ranks below {1,2}.
            Assert.Equal(1, left - NewRow(VistaDBType.VarBinary));
        }

        [Fact]
        public void IndexKeysBeyondTheirPageGoToExtensionPages()
        {
            // Keys of over 800 bytes: a page of 1024 keeps one, its node the others in pages of
            // its extension column.
            Row pattern = NewRow(VistaDBType.NVarChar);
            // The tree runs over its own storage on the shared file, with the NVarChar row as its
            // key layout.
            Tree tree = new Tree(new TestStorage(file, null, pattern));
            tree.KMJIAOFFJJLFBJANGMOBCAJOJBANPNKJFMKB();
            Row top = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            top.InitTop();
            string[] keys = new string[30];
            for (int i = 0; i < keys.Length; i++)
            {
                // The letter is 'a' + i*7 % 26. Because 7 and 26 share no factor, i from 0 to 25
                // gives distinct letters, and i from 26 to 29 repeats a letter (27 gives 'h', as 1
                // does). The number suffix keeps every key distinct.
                keys[i] = new string((char)('a' + i * 7 % 26), 400) + i;
                Row key = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                key[0].Value = keys[i];
                key.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE((uint)i + 1);
                Assert.True(tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(top, key, 0u));
            }
            tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();

            // A second tree reads the structure the first one wrote to the same file, so the check
            // covers what was stored, not what is held in memory.
            Tree reader = new Tree(new TestStorage(file, null, pattern));
            reader.GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(tree.MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF().PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
            reader.LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(top, null);
            // The walk must return keys in ordinal order, so the expected list is sorted that way.
            Array.Sort(keys, StringComparer.Ordinal);
            foreach (string expected in keys)
            {
                Assert.Equal(expected, reader.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP()[0].Value);
                reader.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
            }
        }

        [Fact]
        public void ValueTooLongForItsPagesIsRefused()
        {
            // Pages are spread over four groups of at most 32767 pages.
            Blob column = (Blob)BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.Image, false, CultureInfo.InvariantCulture);
            // One page short of four full groups of 32767 pages is accepted.
            column.NDCEBLEKOGLGFPEPJILPDJGNDFNHNBGINAHD(4 * 32767 * PageSize - PageSize, PageSize);
            // The full four groups are refused with error 304.
            Assert.Equal(304, Assert.Throws<VistaDBException>(() => column.NDCEBLEKOGLGFPEPJILPDJGNDFNHNBGINAHD(4 * 32767 * PageSize, PageSize)).ErrorId);
        }
    }
}
