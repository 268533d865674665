/*
 * Checks that sync tracking, switched on and off per table through IVistaDBDatabase, adds a system
 * timestamp column and a tombstone table to each tracked table. It also checks that tracked tables
 * are listed in a shared __SyncTrackedTables table, and that removal takes these back out table by
 * table. Each test works on its own database file in the temp folder, and Dispose deletes that
 * file afterwards. Rows turns a whole query result into one string, so a single assertion can
 * compare a complete result set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    /// <summary>
    /// AddSyncTracking, RemoveSyncTracking and GetLastTimestamp through IVistaDBDatabase.
    /// </summary>
    public class SyncTrackingTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so the GUID gives every test run
        /// a file of its own.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "sync-" + Guid.NewGuid().ToString("N") + ".vdb");

        /// <summary>
        /// The check lets cleanup pass quietly when a test failed before its file was created.
        /// </summary>
        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// The rows of a query, each as its values joined with '|', the rows joined with ';'.
        /// </summary>
        private static string Rows(IVistaDBDatabase db, string sql)
        {
            List<string> rows = new List<string>();
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
            {
                // An empty result never enters the loop, so Rows returns an empty string.
                for (result.FirstRow(); !result.EndOfTable; result.NextRow())
                {
                    List<string> values = new List<string>();
                    for (int i = 0; i < result.ColumnCount; i++)
                        values.Add(Convert.ToString(result.GetValue(i)));
                    rows.Add(string.Join("|", values));
                }
            }
            // For example, the rows (1, Anna, 3) and (2, Bo, 2) give "1|Anna|3;2|Bo|2".
            return string.Join(";", rows);
        }

        /// <summary>
        /// The test runs twice. With reopen set to true, the database is closed and opened again
        /// between stamping and removal, so the last timestamp must be read back from the file.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TrackingIsAddedStampsRowsAndIsRemovedTableByTable(bool reopen)
        {
            // db is replaced when reopen is true, so a try/finally is used instead of using, and
            // the finally disposes whichever handle is current.
            IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null);
            try
            {
                db.ExecuteSql("CREATE TABLE T (Id INT PRIMARY KEY, Name NVARCHAR(20))", null).Dispose();
                db.ExecuteSql("INSERT INTO T (Id, Name) VALUES (1, 'Ann')", null).Dispose();
                db.ExecuteSql("CREATE TABLE V (Id INT)", null).Dispose();
                // T has no timestamp column before tracking is added, so GetLastTimestamp returns
                // null.
                Assert.Null(db.GetLastTimestamp("T"));
                db.AddSyncTracking("T");
                db.AddSyncTracking("V");
                Assert.Equal(VistaDBType.Timestamp, db.TableSchema("T")["__SyncTimestamp"].Type);
                Assert.True(db.TableSchema("T")["__SyncTimestamp"].IsSystem);
                IVistaDBTableSchema tombstone = db.TableSchema("__SyncTombstone_T");
                Assert.True(tombstone.IsSystemTable);
                Assert.Equal("Deleted rows of T", tombstone.Description);
                Assert.Equal(3, tombstone.ColumnCount);
                Assert.Equal("T;V", Rows(db, "SELECT TableName FROM [__SyncTrackedTables]"));

                db.ExecuteSql("INSERT INTO T (Id, Name) VALUES (2, 'Bo')", null).Dispose();
                db.ExecuteSql("UPDATE T SET Name = 'Anna' WHERE Id = 1", null).Dispose();
                // The insert of row 2 is stamped 2, and the later update of row 1 gets the higher
                // stamp 3. GetLastTimestamp("T") then reports that highest value, 3.
                Assert.Equal("1|Anna|3;2|Bo|2", Rows(db, "SELECT Id, Name, __SyncTimestamp FROM T ORDER BY Id"));
                Assert.Equal(3L, db.GetLastTimestamp("T").Value);
                // W has a plain Timestamp column and no sync tracking. After two inserts its last
                // value is 2, not a figure carried on from T.
                db.ExecuteSql("CREATE TABLE W (Id INT, Ts TIMESTAMP)", null).Dispose();
                db.ExecuteSql("INSERT INTO W (Id) VALUES (1)", null).Dispose();
                db.ExecuteSql("INSERT INTO W (Id) VALUES (2)", null).Dispose();
                Assert.Equal(2L, db.GetLastTimestamp("W").Value);
                if (reopen)
                {
                    db.Dispose();
                    db = VistaDBEngine.OpenDatabase(file, true, false, null);
                    Assert.Equal(3L, db.GetLastTimestamp("T").Value);
                }

                // Removing tracking from T drops its timestamp column, so SELECT * returns only Id
                // and Name. It also drops T's tombstone table and T's row in the listing.
                db.RemoveSyncTracking("T");
                Assert.Equal("1|Anna;2|Bo", Rows(db, "SELECT * FROM T ORDER BY Id"));
                Assert.Throws<VistaDBException>(() => db.OpenTable("__SyncTombstone_T", false, false));
                Assert.Equal("V", Rows(db, "SELECT TableName FROM [__SyncTrackedTables]"));
                db.RemoveSyncTracking("V");
                // Once the last tracked table, V, is removed, the listing table itself is gone.
                Assert.Throws<VistaDBException>(() => db.OpenTable("__SyncTrackedTables", false, false));
                // Error 210 comes from adding tracking to an unknown table, and error 211 from
                // removing it.
                Assert.Equal(210, Assert.Throws<VistaDBException>(() => db.AddSyncTracking("Nope")).ErrorId);
                Assert.Equal(211, Assert.Throws<VistaDBException>(() => db.RemoveSyncTracking("Nope")).ErrorId);
            }
            finally
            {
                db.Dispose();
            }
        }

        [Fact]
        public void DeleteMovesOnToTheNextRowThatPassesTheFilter()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Names");
                schema.AddColumn("Name", VistaDBType.NVarChar, 20);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                foreach (string name in new[] { "A", "B", "A" })
                {
                    table.Insert();
                    table.PutString("Name", name);
                    table.Post();
                }
                table.SetFilter("Name = 'A'", true);
                // The loop has no step, so it ends only if each Delete moves the cursor to the
                // next row that passes the filter. Of the rows A, B, A, both A rows are deleted
                // and only B is left.
                for (table.First(); !table.EndOfTable; )
                    table.Delete();
                table.Close();
                Assert.Equal("B", Rows(db, "SELECT Name FROM Names"));
            }
        }
    }
}
