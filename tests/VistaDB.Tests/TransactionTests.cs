/*
 * Tests database transactions, each test on its own new file. A test builds tables through the
 * table API (CreatePeople, Insert) or through SQL, changes rows between BeginTransaction and
 * CommitTransaction or RollbackTransaction, and then compares the rows read back by Rows or
 * SqlRows with expected strings. ChangeRows applies one fixed insert, update and delete to any
 * table, so every commit or rollback can be checked against a known result. Dispose deletes the
 * file if it exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    public class TransactionTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own file name. The
        /// Guid in "N" format is 32 hex digits with no hyphens.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "tx-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            // The existence check stops Dispose from failing when a test never created the file.
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// Ids are assigned from 1 upward in argument order, so the names "Ann", "Bob" and "Cid"
        /// give the rows 1=Ann, 2=Bob and 3=Cid.
        /// </summary>
        private static IVistaDBTable CreatePeople(IVistaDBDatabase db, string name, params string[] names)
        {
            IVistaDBTableSchema schema = db.NewTable(name);
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 50);
            schema.DefineIndex("PK_" + name, "Id", true, true);
            IVistaDBTable table = db.CreateTable(schema, false, false);
            for (int i = 0; i < names.Length; i++)
                Insert(table, i + 1, names[i]);
            return table;
        }

        /// <summary>
        /// Insert starts a new row, the Put calls fill it, and Post saves it. Values put before
        /// Post belong to the new row.
        /// </summary>
        private static void Insert(IVistaDBTable table, int id, string name)
        {
            table.Insert();
            table.PutInt32("Id", id);
            table.PutString("Name", name);
            table.Post();
        }

        /// <summary>
        /// This is a linear scan from the first row. The assert ensures a later Put or Delete acts
        /// on the found row and not on a cursor past the end.
        /// </summary>
        private static void MoveTo(IVistaDBTable table, int id)
        {
            table.First();
            while (!table.EndOfTable && (int)table.Get("Id").Value != id)
                table.Next();
            Assert.False(table.EndOfTable);
        }

        /// <summary>
        /// The cursor is left at the end of the table, so callers must move it again before
        /// editing.
        /// </summary>
        private static List<string> Rows(IVistaDBTable table)
        {
            List<string> rows = new List<string>();
            table.First();
            while (!table.EndOfTable)
            {
                rows.Add(table.Get("Id").Value + "=" + table.Get("Name").Value);
                table.Next();
            }
            return rows;
        }

        /// <summary>
        /// Changes the rows of the table: one inserted, one updated, one deleted.
        /// </summary>
        private static void ChangeRows(IVistaDBTable table)
        {
            // Starting from 1=Ann, 2=Bob and 3=Cid, these steps leave 1=Annie, 3=Cid and 4=Dan.
            Insert(table, 4, "Dan");
            MoveTo(table, 1);
            // No Insert comes before this Put, so the Post that follows saves an update to the
            // current row.
            table.PutString("Name", "Annie");
            table.Post();
            MoveTo(table, 2);
            table.Delete();
        }

        [Fact]
        public void CommitKeepsTheRowsChangedInTheTransaction()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable table = CreatePeople(db, "People", "Ann", "Bob", "Cid");
                db.BeginTransaction();
                ChangeRows(table);
                db.CommitTransaction();
                Assert.Equal(new[] { "1=Annie", "3=Cid", "4=Dan" }, Rows(table));
            }
        }

        /// <summary>
        /// The first two columns of each row are joined with "|" and the rows with " ; ". For
        /// example, the rows (1,101) and (2,102) give "1|101 ; 2|102".
        /// </summary>
        private static string SqlRows(IVistaDBDatabase db, string sql)
        {
            List<string> rows = new List<string>();
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
                for (result.FirstRow(); !result.EndOfTable; result.NextRow())
                    rows.Add(result.GetValue(0) + "|" + result.GetValue(1));
            return string.Join(" ; ", rows);
        }

        [Fact]
        public void SqlUpdateInTransactionChangesEveryRowItSelects()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                db.ExecuteSql("CREATE TABLE A (Id INT, V INT)", null).Dispose();
                // A has no primary key and B has one, so the updates are checked on both an
                // unkeyed table and a keyed table.
                db.ExecuteSql("CREATE TABLE B (Id INT PRIMARY KEY, V INT)", null).Dispose();
                for (int i = 1; i <= 5; i++)
                    foreach (string table in new[] { "A", "B" })
                        db.ExecuteSql("INSERT INTO " + table + " (Id, V) VALUES (@Id, @Id)", new Dictionary<string, object> { { "Id", i } }).Dispose();
                // Here the whole transaction runs inside one SQL batch rather than through the API
                // calls.
                db.ExecuteSql("BEGIN TRANSACTION; UPDATE A SET V = V + 100; COMMIT", null).Dispose();
                Assert.Equal("1|101 ; 2|102 ; 3|103 ; 4|104 ; 5|105", SqlRows(db, "SELECT Id, V FROM A ORDER BY Id"));
                db.BeginTransaction();
                // Every row has an Id greater than 0, so all 5 rows must be reported as affected.
                using (IVistaDBQueryResult result = db.ExecuteSql("UPDATE B SET V = V * 10 WHERE Id > 0", null))
                    Assert.Equal(5, result.AffectedRows);
                db.CommitTransaction();
                Assert.Equal("1|10 ; 2|20 ; 3|30 ; 4|40 ; 5|50", SqlRows(db, "SELECT Id, V FROM B ORDER BY Id"));
                // The rollback must leave the values committed by the earlier batch, 101 to 105,
                // and not 201 to 205.
                db.ExecuteSql("BEGIN TRANSACTION; UPDATE A SET V = V + 100; ROLLBACK", null).Dispose();
                Assert.Equal("1|101 ; 2|102 ; 3|103 ; 4|104 ; 5|105", SqlRows(db, "SELECT Id, V FROM A ORDER BY Id"));
            }
        }

        [Fact]
        public void InsertInTransactionLeavesTheTableOnThePostedRow()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("T1");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 20);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                // The expected ids 10, 11 and 12 show that the identity starts at 10 and steps by
                // 1.
                table.CreateIdentity("Id", "10", "1");
                List<string> seen = new List<string>();
                foreach (string name in new[] { "a", "b", "c" })
                {
                    // Row "a" is posted outside the transaction and rows "b" and "c" inside it.
                    // The recorded EndOfTable value checks that Post leaves the cursor on the
                    // posted row in both cases.
                    if (name == "b")
                        db.BeginTransaction();
                    table.Insert();
                    table.PutString("Name", name);
                    table.Post();
                    seen.Add(table.Get("Id").Value + "=" + table.Get("Name").Value + "," + table.EndOfTable);
                }
                db.CommitTransaction();
                Assert.Equal(new[] { "10=a,False", "11=b,False", "12=c,False" }, seen);
                Assert.Equal(new[] { "10=a", "11=b", "12=c" }, Rows(table));
                db.ExecuteSql("BEGIN TRANSACTION; INSERT INTO T1 (Name) VALUES ('d'); ROLLBACK", null).Dispose();
                db.ExecuteSql("BEGIN TRANSACTION; INSERT INTO T1 (Name) VALUES ('e'); COMMIT", null).Dispose();
                // After 'd' is rolled back and 'e' is committed, the table has four rows and the
                // greatest Name is "e".
                Assert.Equal("4|e", SqlRows(db, "SELECT COUNT(*), MAX(Name) FROM T1"));
            }
        }

        [Fact]
        public void RollbackUndoesInsertUpdateAndDeleteInEveryTable()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable people = CreatePeople(db, "People", "Ann", "Bob", "Cid");
                // ChangeRows on Pets updates row 1, deletes row 2 and adds row 4, even though that
                // table has no row 3.
                IVistaDBTable pets = CreatePeople(db, "Pets", "Rex", "Tom");
                db.BeginTransaction();
                ChangeRows(people);
                ChangeRows(pets);
                // Before the rollback, the uncommitted changes are already visible through the
                // table.
                Assert.Equal(new[] { "1=Annie", "3=Cid", "4=Dan" }, Rows(people));
                db.RollbackTransaction();
                Assert.Equal(new[] { "1=Ann", "2=Bob", "3=Cid" }, Rows(people));
                Assert.Equal(new[] { "1=Rex", "2=Tom" }, Rows(pets));
            }
        }

        [Fact]
        public void TransactionAfterRollbackCommitsOnlyItsOwnRows()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // Bob's insert is rolled back, Cid's insert is committed, and the later delete of
                // Cid is rolled back, so only rows 1 and 3 remain.
                IVistaDBTable table = CreatePeople(db, "People", "Ann");
                db.BeginTransaction();
                Insert(table, 2, "Bob");
                db.RollbackTransaction();
                db.BeginTransaction();
                Insert(table, 3, "Cid");
                db.CommitTransaction();
                db.BeginTransaction();
                MoveTo(table, 3);
                table.Delete();
                db.RollbackTransaction();
                Assert.Equal(new[] { "1=Ann", "3=Cid" }, Rows(table));
            }
        }

        [Fact]
        public void TransactionCallsOutOfOrderAreRefused()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // Commit with no open transaction gives error 451, rollback gives 452, and a
                // second Begin while a transaction is open gives 450. The final commit closes the
                // open transaction before the database is disposed.
                Assert.Equal(451, Assert.Throws<VistaDBException>(() => db.CommitTransaction()).ErrorId);
                Assert.Equal(452, Assert.Throws<VistaDBException>(() => db.RollbackTransaction()).ErrorId);
                db.BeginTransaction();
                Assert.Equal(450, Assert.Throws<VistaDBException>(() => db.BeginTransaction()).ErrorId);
                db.CommitTransaction();
            }
        }
    }
}
