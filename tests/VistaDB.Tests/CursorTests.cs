/*
 * Tests an index cursor directly on a temporary storage file, and tests a table cursor through the
 * database API. The constructor creates the file and a pattern row with one Int column. Key fills
 * a copy of that pattern with a value and a row id, NewIndex inserts shuffled keys into a fresh
 * tree, and Scan and Current read the keys back. The table tests build table T through NewTable
 * and read its Id order with Ids. Dispose releases the file collection before deleting both temp
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;
using VistaDB.DDA;
using VistaDB.IO;
using Xunit;
using Index = NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP;

namespace VistaDB.Tests
{
    public class CursorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named index
        /// file and database path.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "vdb-cursor-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly string database = Path.Combine(Path.GetTempPath(), "vdb-cursor-db-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM files = new JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM();
        private readonly StorageFile file;
        private readonly Row pattern;

        public CursorTests()
        {
            // FileMode.CreateNew throws if the file already exists, which the GUID name keeps from
            // happening. The page size is TestStorage.PageSize, the same size NewIndex passes to
            // the index.
            file = files.CreateItem(path, new StorageFile.AccessOptions(FileMode.CreateNew, FileShare.ReadWrite, FileAccess.ReadWrite, FileAttributes.Normal, false, false, false), TestStorage.PageSize, false);
            pattern = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null);
            pattern.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.Int, false, CultureInfo.InvariantCulture));
            pattern.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
        }

        public void Dispose()
        {
            // The file collection is disposed first so the storage file is no longer held when it
            // is deleted. File.Delete does nothing for a missing file, so the database path is
            // removed safely even in tests that never create it.
            files.Dispose();
            File.Delete(path);
            File.Delete(database);
        }

        private Row Key(int value, uint rowId)
        {
            // The value goes into column 0, the pattern's only column. The row id is set
            // separately, so seek and scope keys can pass 0u or another id while data keys carry
            // their real row.
            Row key = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            key[0].Value = value;
            key.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(rowId);
            return key;
        }

        /// <summary>
        /// An index over the given values, shuffled in; the key of value n points at row n + 1.
        /// </summary>
        private Index NewIndex(IEnumerable<int> values)
        {
            // The index and its TestStorage share the same file and pattern row, so the keys built
            // by Key match the layout the index stores.
            Index index = new Index("ByValue", file, 1UL, TestStorage.PageSize, null, pattern, new TestStorage(file, null, pattern));
            index.Tree.KMJIAOFFJJLFBJANGMOBCAJOJBANPNKJFMKB();
            Row top = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            top.InitTop();
            List<int> shuffled = new List<int>(values);
            int[] keys = shuffled.ToArray();
            // The fixed seed 7 makes the shuffle the same on every run. The keys still go in out
            // of order, so the sorted result of a scan comes from the index and not from the
            // insertion order.
            new Random(7).Shuffle(keys);
            foreach (int value in keys)
                index.Tree.JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(top, Key(value, (uint)value + 1), 0u);
            return index;
        }

        private static int Current(Index index)
        {
            // AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA is called before the current key is read.
            // Column 0 is cast to int because the pattern column is Int.
            index.AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
            return (int)index.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[0].Value;
        }

        private static List<int> Scan(Index index)
        {
            List<int> values = new List<int>();
            // The loop starts with LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN and stops as soon as
            // NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK reports true. On an empty index that happens at
            // once, so the list stays empty.
            for (index.LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN(); !index.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); index.LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC())
                values.Add(Current(index));
            return values;
        }

        private static List<int> Range(int start, int count)
        {
            // Range(300, 10) yields 300 to 309. A List lets Assert.Equal compare it element by
            // element with the list Scan returns.
            return new List<int>(System.Linq.Enumerable.Range(start, count));
        }

        /// <summary>
        /// Table T (Id, Name) with PK_T on Id and IX_Name on Name, holding the rows given as
        /// id and name pairs (a null name put as null).
        /// </summary>
        private static IVistaDBTable NewTable(IVistaDBDatabase db, params object[] rows)
        {
            // PK_T orders rows by Id and IX_Name by Name. The tests switch ActiveIndex between the
            // two to see each order.
            IVistaDBTableSchema schema = db.NewTable("T");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 40);
            schema.DefineIndex("PK_T", "Id", true, true);
            schema.DefineIndex("IX_Name", "Name", false, false);
            IVistaDBTable table = db.CreateTable(schema, false, false);
            // rows is read in pairs, id at i and name at i + 1. For example, (1, "b", 2, null)
            // inserts two rows, the second with a null Name.
            for (int i = 0; i < rows.Length; i += 2)
            {
                table.Insert();
                table.PutInt32("Id", (int)rows[i]);
                // A null entry is written with PutNull, so that row's IX_Name key is null.
                if (rows[i + 1] == null)
                    table.PutNull("Name");
                else
                    table.PutString("Name", (string)rows[i + 1]);
                table.Post();
            }
            return table;
        }

        private static string Ids(IVistaDBTable table)
        {
            List<string> ids = new List<string>();
            // Reads rows from First to EndOfTable in the order of the active index and joins their
            // Ids with single spaces, for example "2 4 5 7".
            for (table.First(); !table.EndOfTable; table.Next())
                ids.Add(table.Get("Id").Value.ToString());
            return string.Join(" ", ids);
        }

        [Fact]
        public void AScanGoesFromTheFirstKeyToTheEndInOrder()
        {
            Index index = NewIndex(Range(0, 1000));

            Assert.Equal(Range(0, 1000), Scan(index));
            Assert.Equal(1000u, index.RowCount);

            // From the last key, 999, a move of -500 lands on 499. A move of -1000 goes past key
            // 0, and DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP then reports true. A move of 1 from
            // there comes back to key 0.
            index.MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO();
            Assert.Equal(999, Current(index));
            index.DFCLBMNCOFOMKNPMCFGNNDGDCKHDMEHIHGIJ(-500);
            Assert.Equal(499, Current(index));
            index.DFCLBMNCOFOMKNPMCFGNNDGDCKHDMEHIHGIJ(-1000);
            Assert.True(index.DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP());
            index.DFCLBMNCOFOMKNPMCFGNNDGDCKHDMEHIHGIJ(1);
            Assert.Equal(0, Current(index));
        }

        [Fact]
        public void AnEmptyIndexIsAtItsEndAndBeforeItsStart()
        {
            Index index = NewIndex(new int[0]);

            // On an empty tree the start call already reports the end and
            // MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF is false. After
            // MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO the start-side check is true as well, so both
            // ends hold at once.
            index.LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN();
            Assert.True(index.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK());
            Assert.False(index.MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF());
            index.MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO();
            Assert.True(index.DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP());
            Assert.Equal(0u, index.RowCount);
        }

        [Fact]
        public void ASeekFindsTheKeyOrStopsOnTheNextOne()
        {
            // The keys are the even numbers 0 to 998, so 401 is absent and its next key is 402,
            // while 5000 lies beyond the largest key.
            Index index = NewIndex(System.Linq.Enumerable.Select(Range(0, 500), v => v * 2));

            Assert.True(index.NFDLBFOJHPDECBOOFLKEPIPIHEFBELJEJGEB(Key(400, 0u), false));
            Assert.Equal(400, Current(index));

            // A missed seek returns false, MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF reports true, and
            // the cursor rests on the next greater key, 402. Seeking 5000 instead leaves the
            // cursor at the end.
            Assert.False(index.NFDLBFOJHPDECBOOFLKEPIPIHEFBELJEJGEB(Key(401, 0u), false));
            Assert.True(index.MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF());
            Assert.Equal(402, Current(index));

            Assert.False(index.NFDLBFOJHPDECBOOFLKEPIPIHEFBELJEJGEB(Key(5000, 0u), false));
            Assert.True(index.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK());
        }

        [Fact]
        public void AScopeLimitsTheCursorAndResettingItRestoresTheSet()
        {
            Index index = NewIndex(Range(0, 1000));

            // The lower bound key has row id 0u and the upper has
            // Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG. With these bounds the values 300 to 309
            // fall inside, which is the ten keys ELNMGLGEHEOCBPKPPIHOGMEPAJLFCMDFEPJI reports.
            index.GOJOPKJEGONAKBAMHCJIDGAHDKPDANEMIKKK(Key(300, 0u), Key(309, Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG), BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.ScopeType.UserScope, false);
            Assert.Equal(300, Current(index));
            Assert.Equal(Range(300, 10), Scan(index));
            Assert.Equal(10, index.ELNMGLGEHEOCBPKPPIHOGMEPAJLFCMDFEPJI());
            index.MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO();
            Assert.Equal(309, Current(index));
            // Inside the scope, moving -20 from 309 passes the scope's first key, and a seek to
            // 500, which is outside the scope, returns false.
            index.DFCLBMNCOFOMKNPMCFGNNDGDCKHDMEHIHGIJ(-20);
            Assert.True(index.DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP());
            Assert.False(index.NFDLBFOJHPDECBOOFLKEPIPIHEFBELJEJGEB(Key(500, 0u), false));

            // Resetting the UserScope type lets a fresh scan cover all 1000 keys again.
            index.KCMNPMPHKJIFNFPHIHJNCOAMPHMAKFFMDGIJ(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.ScopeType.UserScope);
            Assert.Equal(Range(0, 1000), Scan(index));
        }

        [Fact]
        public void GetGivesTheActiveIndexsKeyColumnsOfTheRowFoundPostedOrChanged()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(database, null))
            {
                // The rows are Id 1 "b", Id 2 with a null Name, and Id 3 "a".
                IVistaDBTable table = NewTable(db, 1, "b", 2, null, 3, "a");
                table.ActiveIndex = "PK_T";
                // Find takes the key as text: "2" for the Int Id, and the quoted "'b'" for the
                // NVarChar Name.
                Assert.True(table.Find("2", "PK_T", false, false));
                Assert.Equal(2, table.Get("Id").Value);

                // After each Post, Get is expected to read the row just posted: the inserted Id 4,
                // then Id 1 changed to 7. So the cursor follows the row and not the old key's
                // position.
                table.Insert();
                table.PutInt32("Id", 4);
                table.PutString("Name", "d");
                table.Post();
                Assert.Equal(4, table.Get("Id").Value);

                Assert.True(table.Find("1", "PK_T", false, false));
                table.PutInt32("Id", 7);
                table.Post();
                Assert.Equal(7, table.Get("Id").Value);

                table.ActiveIndex = "IX_Name";
                // Under IX_Name, 'b' now finds the row whose Id became 7, and its Name is changed
                // to "x".
                Assert.True(table.Find("'b'", "IX_Name", false, false));
                table.PutString("Name", "x");
                table.Post();
                Assert.Equal("x", table.Get("Name").Value);
                table.Close();
            }
        }

        [Fact]
        public void NextGoesOnInIndexOrderFromARowWhoseKeyChanged()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(database, null))
            {
                // The rows start as 2 null, 3 "a", 4 "d", 7 "b". Once 3 becomes 5, Next under PK_T
                // lands on 7. Changing Id 4's Name does not touch its PK_T key, so Next from it
                // lands on 5, and the final order is "2 4 5 7".
                IVistaDBTable table = NewTable(db, 2, null, 3, "a", 4, "d", 7, "b");
                table.ActiveIndex = "PK_T";
                Assert.True(table.Find("3", "PK_T", false, false));
                table.PutInt32("Id", 5);
                table.Post();
                table.Next();
                Assert.Equal(7, table.Get("Id").Value);

                Assert.True(table.Find("4", "PK_T", false, false));
                table.PutString("Name", "e");
                table.Post();
                table.Next();
                Assert.Equal(5, table.Get("Id").Value);
                Assert.Equal("2 4 5 7", Ids(table));
                table.Close();
            }
        }

        [Fact]
        public void RowsWhoseKeyIsNullComeFirstForwardAndAreCounted()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(database, null))
            {
                IVistaDBTable table = NewTable(db, 7, "b", 2, null, 5, "a", 4, "d");
                table.ActiveIndex = "IX_Name";
                // Under IX_Name the null Name of Id 2 sorts first, then "a" (5), "b" (7) and "d"
                // (4). The backward walk gives the exact reverse, and RowCount still counts the
                // null-keyed row among the 4.
                Assert.Equal("2 5 7 4", Ids(table));
                List<string> backwards = new List<string>();
                for (table.Last(); !table.StartOfTable; table.Prev())
                    backwards.Add(table.Get("Id").Value.ToString());
                Assert.Equal("4 7 5 2", string.Join(" ", backwards));
                Assert.Equal(4, table.RowCount);
                table.Close();
            }
        }
    }
}
