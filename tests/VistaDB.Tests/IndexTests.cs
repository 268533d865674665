/*
 * Exercises an index tree of single Int keys kept in pages of a temporary storage file. Keys are
 * inserted in shuffled order, read back in order along the leaf links, looked up and deleted, and
 * a second tree is opened at the first tree's stored root. The constructor creates the file and
 * the one-column key pattern that every key, top bound and tree is built from. Each batch of
 * inserts or deletes ends with the same closing call on the tree before the tree is read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;
using VistaDB.Engine.Core;
using VistaDB.IO;
using Xunit;
using Tree = NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK;

namespace VistaDB.Tests
{
    public class IndexTests : IDisposable
    {
        private const int PageSize = TestStorage.PageSize;

        /// <summary>
        /// The GUID makes the path unique for each test instance, and FileMode.CreateNew below
        /// would fail if the file already existed.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "vdb-index-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM files = new JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM();
        private readonly StorageFile file;
        private readonly Row pattern;

        public IndexTests()
        {
            file = files.CreateItem(path, new StorageFile.AccessOptions(FileMode.CreateNew, FileShare.ReadWrite, FileAccess.ReadWrite, FileAttributes.Normal, false, false, false), PageSize, false);
            pattern = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null);
            pattern.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.Int, false, CultureInfo.InvariantCulture));
            pattern.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
        }

        public void Dispose()
        {
            // The file set is disposed first, so no open handle remains when the file is deleted.
            files.Dispose();
            File.Delete(path);
        }

        private Tree NewTree()
        {
            // Each tree gets its own TestStorage over the same file and pattern. That is what lets
            // the reader tree find pages the writer stored.
            Tree tree = new Tree(new TestStorage(file, null, pattern));
            tree.KMJIAOFFJJLFBJANGMOBCAJOJBANPNKJFMKB();
            return tree;
        }

        /// <summary>
        /// The key of value n points at row n + 1.
        /// </summary>
        private Row Key(int value)
        {
            Row key = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            key[0].Value = value;
            // The row id is value + 1, so Key(500) points at row 501, which is the 501u the
            // lookups expect.
            key.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE((uint)value + 1);
            return key;
        }

        private void Insert(Tree tree, IEnumerable<int> values)
        {
            Row top = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            // The top bound orders before every key, as RowInterfaceTests shows, so it works as a
            // starting position.
            top.InitTop();
            foreach (int value in values)
                Assert.True(tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(top, Key(value), 0u));
            tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();
        }

        /// <summary>
        /// The key values from the first leaf along the right links to the end.
        /// </summary>
        private static List<int> Scan(Tree tree, Row pattern)
        {
            Row top = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            top.InitTop();
            // The tree is positioned at the top bound. The loop reads the current key and advances
            // until the key's row id equals the sentinel Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG.
            tree.LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(top, null);
            List<int> values = new List<int>();
            for (Row key = tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP(); key.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() != Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG; key = tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP())
            {
                values.Add((int)key[0].Value);
                tree.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
            }
            return values;
        }

        private static int[] Shuffled(int count)
        {
            int[] values = new int[count];
            for (int i = 0; i < count; i++)
                values[i] = i;
            // The fixed seed 11 gives the same order on every run, so a failing insert sequence
            // can be repeated.
            new Random(11).Shuffle(values);
            return values;
        }

        [Fact]
        public void KeysComeBackOrderedAreFoundAndDeleted()
        {
            Tree tree = NewTree();
            Insert(tree, Shuffled(1000));

            // 1000 keys of five bytes do not fit in one page of 1024: the root split.
            Assert.False(tree.MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF().IsLeaf);
            Assert.Equal(Enumerable(0, 1000), Scan(tree, pattern));
            Assert.Equal(501u, tree.NLMLAFJBCBKADGIJHHAMELKADDFFPNOPMAEH(Key(500)));

            // Deletes every third key, 0, 3 and so on up to 999, which is 334 keys. Each delete is
            // expected to return true.
            for (int value = 0; value < 1000; value += 3)
                Assert.True(tree.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(Key(value), 0u));
            tree.DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII();

            // After the deletion, looking up 300 returns the sentinel and deleting 300 again
            // returns false, while 301 still leads to row 302.
            Assert.Equal(Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG, tree.NLMLAFJBCBKADGIJHHAMELKADDFFPNOPMAEH(Key(300)));
            Assert.False(tree.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(Key(300), 0u));
            Assert.Equal(302u, tree.NLMLAFJBCBKADGIJHHAMELKADDFFPNOPMAEH(Key(301)));
            Assert.Equal(System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(Enumerable(0, 1000), v => v % 3 != 0)), Scan(tree, pattern));
        }

        [Fact]
        public void APageThatFitsStaysOneLeaf()
        {
            Tree tree = NewTree();
            Insert(tree, Shuffled(100));

            Assert.True(tree.MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF().IsLeaf);
            Assert.Equal(Enumerable(0, 100), Scan(tree, pattern));
        }

        [Fact]
        public void NodesWrittenToTheFileAreReadBackByAnotherTree()
        {
            Tree tree = NewTree();
            Insert(tree, Shuffled(1000));
            // The position of the split root is read from the first tree, and the reader below
            // opens directly at it.
            ulong root = tree.MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF().PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();

            Tree reader = new Tree(new TestStorage(file, null, pattern));
            reader.GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(root);

            Assert.Equal(Enumerable(0, 1000), Scan(reader, pattern));
            Assert.Equal(501u, reader.NLMLAFJBCBKADGIJHHAMELKADDFFPNOPMAEH(Key(500)));
            // Opening a tree at the position Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ throws a
            // VistaDBException.
            Assert.Throws<VistaDB.Diagnostic.VistaDBException>(() => new Tree(new TestStorage(file, null, pattern)).GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ));
        }

        /// <summary>
        /// This helper hides System.Linq.Enumerable inside the class, which is why the Linq calls
        /// here are fully qualified.
        /// </summary>
        private static List<int> Enumerable(int start, int count)
        {
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Range(start, count));
        }
    }
}
