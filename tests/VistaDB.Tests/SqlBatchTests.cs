/*
 * Runs SQL batches through ExecuteSql against a fresh database file in the temporary folder,
 * covering variables, control flow, RETURN, transactions, stored routines and temporary tables.
 * xUnit makes a new instance for each test, so each test gets its own file name, and Dispose
 * deletes the file after the test. Rows turns a result into comparable strings, Execute runs a
 * statement and gives its affected-row count, and ErrorOf gives the ErrorId of the exception a
 * failing statement throws.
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
    /// Variables, blocks, IF/WHILE/RETURN, transactions, stored procedures and functions and
    /// temporary tables through IVistaDBDatabase.ExecuteSql.
    /// </summary>
    public class SqlBatchTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives the GUID as 32 hex digits without hyphens, so tests running at the
        /// same time never share a file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "sqlbatch-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            // A test that fails before creating the database leaves no file, so the file is
            // deleted only if it exists.
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// A database with the empty table T (Id primary key, Name).
        /// </summary>
        private IVistaDBDatabase CreateWithTable()
        {
            IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null);
            // Every later insert in these tests relies on Id being the primary key and Name
            // holding up to 20 characters.
            Execute(db, "CREATE TABLE T (Id INT PRIMARY KEY, Name NVARCHAR(20))");
            return db;
        }

        /// <summary>
        /// The rows of the batch's result, each as its values joined with '='.
        /// </summary>
        private static List<string> Rows(IVistaDBDatabase db, string sql)
        {
            List<string> rows = new List<string>();
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
            {
                // An empty result never enters the loop and gives an empty list.
                for (result.FirstRow(); !result.EndOfTable; result.NextRow())
                {
                    string row = "";
                    for (int i = 0; i < result.ColumnCount; i++)
                        row += (i == 0 ? "" : "=") + (result.IsNull(i) ? "NULL" : result.GetValue(i));
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static long Execute(IVistaDBDatabase db, string sql)
        {
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
                return result.AffectedRows;
        }

        private static int ErrorOf(IVistaDBDatabase db, string sql)
        {
            // Disposing inside the lambda closes the result if the statement succeeds; the
            // assertion then fails because nothing was thrown.
            return Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql(sql, null).Dispose()).ErrorId;
        }

        [Fact]
        public void VariablesBlocksIfAndWhileRunInOneBatch()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // The block sees the outer variable: 5 + 1 gives 6.
                Assert.Equal(new[] { "6" }, Rows(db, "DECLARE @x INT; SET @x = 5; BEGIN SET @x = @x + 1; SELECT @x END"));
                // 2 > 3 is false, so only the ELSE branch runs.
                Assert.Equal(new[] { "small" }, Rows(db, "DECLARE @x INT; SET @x = 2; IF @x > 3 SELECT 'big' ELSE SELECT 'small'"));
                // The loop adds 1 through 10, which sums to 55.
                Assert.Equal(new[] { "55" }, Rows(db, "DECLARE @i INT; DECLARE @s INT; SET @i = 0; SET @s = 0; WHILE @i < 10 BEGIN SET @i = @i + 1; SET @s = @s + @i; END; SELECT @s"));
            }
        }

        /// <summary>
        /// RETURN leaves the batch, a block inside it, a TRY part, and a procedure body (whose
        /// value it gives to EXEC @r =); what follows it does not run.
        /// </summary>
        [Fact]
        public void ReturnStopsTheStatementsAfterIt()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                Assert.Equal(new[] { "1" }, Rows(db, "SELECT 1; RETURN; SELECT 2"));
                Assert.Equal(new[] { "in" }, Rows(db, "DECLARE @x INT; SET @x = 1; IF @x = 1 BEGIN SELECT 'in'; RETURN; END; SELECT 'after'"));
                // RETURN inside TRY leaves the batch without running the CATCH part, so neither 2
                // nor 3 is selected.
                Assert.Equal(new[] { "1" }, Rows(db, "BEGIN TRY SELECT 1; RETURN; SELECT 2; END TRY BEGIN CATCH SELECT 3; END CATCH"));
                // Early returns 1 for any positive @v before the SELECT, and returns 2 otherwise.
                Execute(db, "CREATE PROCEDURE Early @v INT AS BEGIN IF @v > 0 RETURN 1; SELECT 'went on'; RETURN 2; END");
                Assert.Equal(new[] { "1" }, Rows(db, "DECLARE @r INT; EXEC @r = Early 5; SELECT @r"));
                Assert.Equal(new[] { "2" }, Rows(db, "DECLARE @r INT; EXEC @r = Early 0; SELECT @r"));
            }
        }

        [Fact]
        public void RollbackUndoesAndCommitKeepsTheBatchInserts()
        {
            using (IVistaDBDatabase db = CreateWithTable())
            {
                Assert.Equal(new[] { "0" }, Rows(db, "BEGIN TRANSACTION; INSERT INTO T (Id, Name) VALUES (1, 'a'); ROLLBACK; SELECT COUNT(*) FROM T"));
                Assert.Equal(new[] { "1" }, Rows(db, "BEGIN TRANSACTION; INSERT INTO T (Id, Name) VALUES (2, 'b'); COMMIT; SELECT COUNT(*) FROM T"));
                // After the ROLLBACK and the COMMIT, no transaction is left open between batches.
                Assert.Equal(new[] { "0" }, Rows(db, "SELECT @@TRANCOUNT"));
            }
        }

        [Fact]
        public void RollbackUndoesAndCommitKeepsTheBatchDeletesAndUpdates()
        {
            using (IVistaDBDatabase db = CreateWithTable())
            {
                // Both rows are inserted outside any transaction, so later rollbacks cannot remove
                // them.
                Execute(db, "INSERT INTO T (Id, Name) VALUES (1, 'a'); INSERT INTO T (Id, Name) VALUES (2, 'b')");
                Assert.Equal(new[] { "2" }, Rows(db, "BEGIN TRANSACTION; DELETE FROM T WHERE Id = 1; ROLLBACK; SELECT COUNT(*) FROM T"));
                Assert.Equal(new[] { "1=a", "2=b" }, Rows(db, "BEGIN TRANSACTION; UPDATE T SET Name = 'z'; ROLLBACK; SELECT * FROM T ORDER BY Id"));
                // The commit keeps both changes together: row 1 is deleted and the one row left is
                // renamed.
                Assert.Equal(new[] { "2=z" }, Rows(db, "BEGIN TRANSACTION; DELETE FROM T WHERE Id = 1; UPDATE T SET Name = 'z'; COMMIT; SELECT * FROM T"));
            }
        }

        /// <summary>
        /// A procedure and a function run in the session that created them (the cached routine
        /// lists are read again) and after the database is opened again (their text is read back
        /// from the catalog).
        /// </summary>
        [Fact]
        public void RoutinesRunInTheirSessionAndAfterReopening()
        {
            using (IVistaDBDatabase db = CreateWithTable())
            {
                Execute(db, "CREATE PROCEDURE AddRow @id INT, @name NVARCHAR(20) AS BEGIN INSERT INTO T (Id, Name) VALUES (@id, @name); END");
                Execute(db, "CREATE FUNCTION Twice (@v INT) RETURNS INT AS BEGIN RETURN @v * 2; END");
                // The procedure inserts one row, and its affected-row count is reported through
                // EXEC.
                Assert.Equal(1, Execute(db, "EXEC AddRow 1, 'a'"));
                Assert.Equal(new[] { "42" }, Rows(db, "SELECT Twice(21)"));
            }
            // The first database is disposed before this, so the procedure, the function and row 1
            // must come back from the file.
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                // Row 2 joins row 1, which the first session wrote, giving both rows in Id order.
                Assert.Equal(1, Execute(db, "EXEC AddRow 2, 'b'"));
                Assert.Equal(new[] { "1=a", "2=b" }, Rows(db, "SELECT * FROM T ORDER BY Id"));
                Assert.Equal(new[] { "10" }, Rows(db, "SELECT Twice(5)"));
            }
        }

        /// <summary>
        /// A dropped function or procedure is no longer known (607); neither is a name never
        /// created.
        /// </summary>
        [Fact]
        public void DroppedRoutinesAreGone()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                Execute(db, "CREATE FUNCTION Twice (@v INT) RETURNS INT AS BEGIN RETURN @v * 2; END");
                Execute(db, "CREATE PROCEDURE P1 AS BEGIN SELECT 1; END");
                Execute(db, "DROP FUNCTION Twice");
                Execute(db, "DROP PROCEDURE P1");
                Assert.Equal(607, ErrorOf(db, "SELECT Twice(1)"));
                // Dropping the procedure a second time fails with the same error as calling a
                // dropped function.
                Assert.Equal(607, ErrorOf(db, "DROP PROCEDURE P1"));
                Assert.Equal(607, ErrorOf(db, "DROP FUNCTION Nobody"));
            }
        }

        [Fact]
        public void TableVariablesAndTemporaryTablesHoldRows()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // The table variable is declared, filled and read within one batch.
                Assert.Equal(new[] { "1=x" }, Rows(db, "DECLARE @t TABLE (A INT, B NVARCHAR(10)); INSERT INTO @t (A, B) VALUES (1, 'x'); SELECT * FROM @t"));
                Execute(db, "CREATE TABLE #tmp (A INT)");
                Execute(db, "INSERT INTO #tmp (A) VALUES (7)");
                // The temporary table and its row outlive the separate ExecuteSql calls that
                // created and filled it on the same database.
                Assert.Equal(new[] { "7" }, Rows(db, "SELECT * FROM #tmp"));
            }
        }
    }
}
