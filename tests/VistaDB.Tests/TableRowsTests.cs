/*
 * Exercises row work through IVistaDBTable: inserting, walking rows in storage or index order,
 * seeking, updating, deleting and scoping. It also covers refusals by unique indexes, two handles
 * on one table, long values, moving text between files and columns, and copying filtered rows into
 * another table. Each test uses its own temp database file, which Dispose deletes. CreatePeople
 * builds the People table used by most tests, Insert posts one row, and Rows renders the rows in
 * the table's current order as "Id=Name" pairs. Rows also leaves the cursor at the end of the
 * table, so a test that needs a row afterwards must call Find or First again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    public class TableRowsTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "rows-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// PK_People is created as the primary, unique index on Id. The last DefineIndex argument
        /// follows nameIndexUnique, so a true value makes IX_Name refuse a second row with the same
        /// name.
        /// </summary>
        private static IVistaDBTable CreatePeople(IVistaDBDatabase db, bool nameIndexUnique)
        {
            IVistaDBTableSchema schema = db.NewTable("People");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 50);
            schema.DefineIndex("PK_People", "Id", true, true);
            schema.DefineIndex("IX_Name", "Name", false, nameIndexUnique);
            return db.CreateTable(schema, false, false);
        }

        /// <summary>
        /// Post writes the row and is the step that can throw when a key is duplicated or a rule
        /// fails.
        /// </summary>
        private static void Insert(IVistaDBTable table, int id, string name)
        {
            table.Insert();
            table.PutInt32("Id", id);
            table.PutString("Name", name);
            table.Post();
        }

        /// <summary>
        /// For example, two rows give "1=Ann 2=Bob". An empty table gives an empty string.
        /// </summary>
        private static string Rows(IVistaDBTable table)
        {
            List<string> rows = new List<string>();
            for (table.First(); !table.EndOfTable; table.Next())
                rows.Add(table.Get("Id").Value + "=" + table.Get("Name").Value);
            return string.Join(" ", rows);
        }

        [Fact]
        public void RowsAreWrittenSoughtChangedAndReadBackAfterReopen()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable table = CreatePeople(db, false);
                Insert(table, 3, "Cid");
                Insert(table, 1, "Ann");
                Insert(table, 2, "Bob");
                // With no active index, rows come back in the order they were inserted: 3, 1, 2.
                Assert.Equal("3=Cid 1=Ann 2=Bob", Rows(table));

                // Once PK_People is active, the walk follows Id order instead.
                table.ActiveIndex = "PK_People";
                Assert.Equal("PK_People", table.ActiveIndex);
                Assert.Equal("1=Ann 2=Bob 3=Cid", Rows(table));
                List<object> backwards = new List<object>();
                // Last and Prev walk backwards until StartOfTable, so the names come back in
                // descending Id order.
                for (table.Last(); !table.StartOfTable; table.Prev())
                    backwards.Add(table.Get("Name").Value);
                Assert.Equal(new object[] { "Cid", "Bob", "Ann" }, backwards);

                // A successful Find positions the cursor on the found row, so the Put and Post
                // that follow update Bob's row.
                Assert.True(table.Find("2", "PK_People", false, false));
                Assert.Equal("Bob", table.Get("Name").Value);
                table.PutString("Name", "Bobby");
                table.Post();
                Assert.True(table.Find("1", "PK_People", false, false));
                table.Delete();
                // After the Delete, key 1 can no longer be found through PK_People.
                Assert.False(table.Find("1", "PK_People", false, false));
                Assert.Equal("2=Bobby 3=Cid", Rows(table));
                Assert.Equal(2, table.RowCount);

                // The scope limits the walk to keys from "3" to "9" on the active PK_People index,
                // so only Id 3 is in range. ResetScope brings back every row.
                table.SetScope("3", "9");
                Assert.Equal("3=Cid", Rows(table));
                table.ResetScope();
                Assert.Equal("2=Bobby 3=Cid", Rows(table));
                table.Close();
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTable table = db.OpenTable("People", false, false);
                // After the reopen there is no active index, so the order is storage order. Cid
                // stays ahead of Bobby, which shows that the update left the row in place.
                Assert.Equal("3=Cid 2=Bobby", Rows(table));
                // IX_Name orders by name, and "Bobby" sorts before "Cid".
                table.ActiveIndex = "IX_Name";
                Assert.Equal("2=Bobby 3=Cid", Rows(table));
                // Naming PK_People in Find works while IX_Name is the active index.
                Assert.True(table.Find("3", "PK_People", false, false));
                Assert.Equal("Cid", table.Get("Name").Value);
                table.Close();
            }
        }

        [Fact]
        public void UniqueIndexesRefuseASecondRowWithTheSameKey()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable table = CreatePeople(db, true);
                Insert(table, 1, "Ann");
                Insert(table, 2, "Bob");

                // The first insert repeats Id 1 and breaks PK_People. The second repeats the name
                // Ann and breaks the unique IX_Name. Both inserts fail with 250.
                Assert.Equal(250, Assert.Throws<VistaDBException>(() => Insert(table, 1, "Cid")).ErrorId);
                Assert.Equal(250, Assert.Throws<VistaDBException>(() => Insert(table, 3, "Ann")).ErrorId);

                table.ActiveIndex = "PK_People";
                Assert.True(table.Find("2", "PK_People", false, false));
                table.PutInt32("Id", 1);
                // Changing the key of an existing row to one that is already taken fails with 251,
                // which is a different error from the 250 raised on insert.
                Assert.Equal(251, Assert.Throws<VistaDBException>(() => table.Post()).ErrorId);
                // The refused insert and the refused update left no trace in the rows or in the
                // row count.
                Assert.Equal("1=Ann 2=Bob", Rows(table));
                Assert.Equal(2, table.RowCount);
                table.Close();
            }
        }

        [Fact]
        public void PlainIndexKeepsTheKeysOfRowsWithEqualValuesApart()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // IX_Name is not unique here, so three rows can share the name Ann.
                IVistaDBTable table = CreatePeople(db, false);
                Insert(table, 1, "Ann");
                Insert(table, 2, "Ann");
                Insert(table, 3, "Bob");
                Insert(table, 4, "Ann");

                table.ActiveIndex = "PK_People";
                Assert.True(table.Find("2", "PK_People", false, false));
                // Deleting row 2 and renaming row 4 must change only those rows' keys in IX_Name.
                // Row 1 keeps its Ann entry, which gives "1=Ann 3=Bob 4=Cid".
                table.Delete();
                Assert.True(table.Find("4", "PK_People", false, false));
                table.PutString("Name", "Cid");
                table.Post();

                table.ActiveIndex = "IX_Name";
                Assert.Equal("1=Ann 3=Bob 4=Cid", Rows(table));
                table.Close();
            }
        }

        [Fact]
        public void SeekAndScopeNeedAnIndex()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable table = CreatePeople(db, false);
                Insert(table, 1, "Ann");

                // A freshly created table has no active index.
                Assert.Null(table.ActiveIndex);
                // Find with a null index name and SetScope both fail with 272 while no index is
                // active. An unknown index name gives 127 instead.
                Assert.Equal(272, Assert.Throws<VistaDBException>(() => table.Find("1", null, false, false)).ErrorId);
                Assert.Equal(272, Assert.Throws<VistaDBException>(() => table.SetScope("1", "2")).ErrorId);
                Assert.Equal(127, Assert.Throws<VistaDBException>(() => table.Find("1", "IX_Missing", false, false)).ErrorId);
                // A key that is not present is not an error: Find simply returns false.
                Assert.False(table.Find("5", "PK_People", false, false));
                table.Close();
            }
        }

        [Fact]
        public void TwoHandlesOfOneTableSeeEachOthersChanges()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                CreatePeople(db, false).Close();
                IVistaDBTable a = db.OpenTable("People", false, false);
                IVistaDBTable b = db.OpenTable("People", false, false);
                // Both handles are opened before any row exists, yet each one sees rows posted
                // through the other.
                Assert.Equal(0, b.RowCount);
                Insert(a, 1, "Ann");
                Insert(b, 2, "Bob");
                Assert.Equal(2, b.RowCount);
                Assert.Equal("1=Ann 2=Bob", Rows(a));
                Assert.Equal("1=Ann 2=Bob", Rows(b));

                Assert.True(b.Find("1", "PK_People", false, false));
                b.PutString("Name", "Anna");
                b.Post();
                Assert.True(a.Find("2", "PK_People", false, false));
                // The delete goes through a while the rename went through b, and both handles then
                // show the single row "1=Anna".
                a.Delete();
                Assert.Equal("1=Anna", Rows(a));
                Assert.Equal("1=Anna", Rows(b));
                Assert.Equal(1, a.RowCount);

                // A row inserted through a inside a committed transaction is visible to b,
                // including in b's IX_Name order.
                db.BeginTransaction();
                Insert(a, 3, "Cid");
                db.CommitTransaction();
                b.ActiveIndex = "IX_Name";
                Assert.Equal("1=Anna 3=Cid", Rows(b));
                a.Close();
                b.Close();
            }
        }

        [Fact]
        public void PagedAndVariableLengthValuesReadBackAfterUpdateAndReopen()
        {
            // The value is 5000 characters long, and the test checks that it survives an update of
            // another column and a reopen.
            string longText = new string('x', 5000);
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Docs");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Bin", VistaDBType.VarBinary, 100);
                schema.AddColumn("Note", VistaDBType.NText);
                schema.AddColumn("Body", VistaDBType.NText);
                schema.DefineIndex("PK_Docs", "Id", true, true);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                table.Insert();
                table.PutInt32("Id", 1);
                table.PutBinary("Bin", new byte[] { 1, 2, 3 });
                table.PutString("Note", "short");
                table.PutString("Body", longText);
                table.Post();
                table.Close();
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                // An update of one column keeps the paged values it does not touch.
                IVistaDBTable table = db.OpenTable("Docs", false, false);
                table.First();
                table.PutString("Note", "changed");
                table.Post();
                table.Close();
            }
            // The third open reads back all three values. Bin and Body were never touched by the
            // update, and Note holds the new text.
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTable table = db.OpenTable("Docs", false, false);
                table.First();
                Assert.Equal(new byte[] { 1, 2, 3 }, table.Get("Bin").Value);
                Assert.Equal("changed", table.Get("Note").Value);
                Assert.Equal(longText, table.Get("Body").Value);
                table.Close();
            }
        }

        [Fact]
        public void TextColumnsTakeAFileAndGiveItBack()
        {
            // Both side files take the test's unique database file name plus an extension, so
            // parallel tests do not share them.
            string source = file + ".txt", copy = file + ".out";
            File.WriteAllText(source, new string('t', 3000));
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Docs");
                schema.AddColumn("Note", VistaDBType.Text);
                schema.AddColumn("Body", VistaDBType.NText);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                table.Insert();
                // The same 3000-character source file is loaded into a Text column and into an
                // NText column.
                table.PutFromFile("Note", source);
                table.PutFromFile("Body", source);
                table.Post();
                table.First();
                foreach (string column in new[] { "Note", "Body" })
                {
                    // The same copy path is reused for both columns. The second byte comparison
                    // passes only if GetToFile leaves exactly the column's value in the file.
                    table.GetToFile(column, copy);
                    Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
                }
                table.Close();
            }
            File.Delete(source);
            File.Delete(copy);
        }

        [Fact]
        public void ExportDataCopiesOnlyTheRowsTheFilterPasses()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable table = CreatePeople(db, false);
                for (int id = 1; id <= 6; id++)
                    Insert(table, id, "n" + id);
                // Filters and expected results are matched by position. "Id > 100" passes no row,
                // so its result is an empty string, and the null filter copies all six rows.
                string[] filters = { "Id > 4", "Name = 'n2'", "Id > 100", null };
                string[] expected = { "5=n5 6=n6", "2=n2", "", "1=n1 2=n2 3=n3 4=n4 5=n5 6=n6" };
                for (int i = 0; i < filters.Length; i++)
                {
                    // Each filter gets a fresh target table, X0 to X3. These tables have no index,
                    // so Rows lists their rows in the order ExportData wrote them.
                    IVistaDBTableSchema schema = db.NewTable("X" + i);
                    schema.AddColumn("Id", VistaDBType.Int);
                    schema.AddColumn("Name", VistaDBType.NVarChar, 20);
                    IVistaDBTable target = db.CreateTable(schema, false, false);
                    table.ExportData(target, filters[i]);
                    Assert.Equal(expected[i], Rows(target));
                    target.Close();
                }
                table.Close();
            }
        }
    }
}
