/*
 * Tests that store the ClrSample assembly in a new database file, register its methods as a
 * procedure, a table-valued function or a trigger, and call them through SQL. Every test first
 * calls AddSample, because routines are created from an assembly the database already holds. Run
 * executes a batch and turns each result row into comma-joined text, with "NULL" for nulls, so
 * expectations are plain string arrays. The trigger tests read a counter kept in the AppDomain
 * data slot "ClrSample.Audit" and expect it to rise by one per firing.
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
    /// .NET routines through SQL: the tests' own ClrSample assembly stored in the database, its
    /// methods registered and called.
    /// </summary>
    public class SqlClrTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own file under a fresh
        /// Guid name, and Dispose removes it.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "clr-" + Guid.NewGuid().ToString("N") + ".vdb");

        /// <summary>
        /// The sample DLL is expected next to the test assembly in the output directory.
        /// </summary>
        private static readonly string sample = Path.Combine(AppContext.BaseDirectory, "ClrSample.dll");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// Reads every row of the result before disposing it; a result with no rows gives an empty
        /// list.
        /// </summary>
        private static List<string> Run(IVistaDBDatabase db, string sql, IDictionary<string, object> parameters = null)
        {
            List<string> rows = new List<string>();
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, parameters))
            {
                result.FirstRow();
                while (!result.EndOfTable)
                {
                    List<string> values = new List<string>();
                    for (int i = 0; i < result.ColumnCount; i++)
                        values.Add(result.IsNull(i) ? "NULL" : Convert.ToString(result.GetValue(i)));
                    rows.Add(string.Join(",", values));
                    result.NextRow();
                }
            }
            return rows;
        }

        private static void AddSample(IVistaDBDatabase db)
        {
            // The statement takes the file name as a literal only.
            Run(db, "CREATE ASSEMBLY ClrSample FROM '" + sample.Replace("'", "''") + "'");
        }

        [Fact]
        public void ProcedureCalledWithInputAndOutputParameters()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                AddSample(db);
                Run(db, "CREATE PROCEDURE AddNumbers AS EXTERNAL NAME ClrSample.ClrSample.Routines.AddNumbers");
            }
            // The assembly image and the procedure are kept in the file.
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, false, false, null))
            {
                // AddNumbers(4, 5, @sum) is expected to set @sum to 9 through its third, output
                // argument and to return 20, which EXEC stores in @product; the row reads "9,20".
                List<string> rows = Run(db, "DECLARE @sum INT; DECLARE @product INT; EXEC @product = AddNumbers(4, 5, @sum); SELECT @sum, @product");
                Assert.Equal(new[] { "9,20" }, rows);
                Run(db, "CREATE PROCEDURE Halve AS EXTERNAL NAME ClrSample.ClrSample.Routines.Halve");
                // The procedure is created after the reopen, so the stored assembly must be usable
                // without the file on disk. Halve(5.0) should return 2.5 into the DECIMAL(10, 2)
                // variable.
                Assert.Equal(new[] { "2.5" }, Run(db, "DECLARE @half DECIMAL(10, 2); EXEC @half = Halve(5.0); SELECT @half"));
            }
        }
    
        [Fact]
        public void TableValuedFunctionRowsReadInSelect()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                AddSample(db);
                Run(db, "CREATE FUNCTION Squares AS EXTERNAL NAME ClrSample.ClrSample.Routines.Squares");
                // With @count = 3 the function gives rows (1,1), (2,4) and (3,9). The WHERE clause
                // drops the first row, which leaves "2,4" and "3,9".
                List<string> rows = Run(db, "SELECT n, square FROM Squares(@count) WHERE square > 1", new Dictionary<string, object> { { "count", 3 } });
                Assert.Equal(new[] { "2,4", "3,9" }, rows);
            }
        }

        [Fact]
        public void TriggerRunsOnInsertUpdateAndDelete()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                AddSample(db);
                Run(db, "CREATE TABLE Items (Id INT PRIMARY KEY, Name NVARCHAR(20))");
                Run(db, "CREATE TRIGGER ItemsAudit ON Items FOR INSERT, UPDATE, DELETE AS EXTERNAL NAME ClrSample.ClrSample.Routines.Audit");
                // The slot is cleared before the first statement, so each statement that fires the
                // trigger moves the count to 1, then 2, then 3.
                AppDomain.CurrentDomain.SetData("ClrSample.Audit", null);
                Run(db, "INSERT INTO Items (Id, Name) VALUES (@id, @name)", new Dictionary<string, object> { { "id", 1 }, { "name", "one" } });
                Assert.Equal(1, AppDomain.CurrentDomain.GetData("ClrSample.Audit"));
                Run(db, "UPDATE Items SET Name = @name WHERE Id = @id", new Dictionary<string, object> { { "id", 1 }, { "name", "uno" } });
                Assert.Equal(2, AppDomain.CurrentDomain.GetData("ClrSample.Audit"));
                Run(db, "DELETE FROM Items WHERE Id = @id", new Dictionary<string, object> { { "id", 1 } });
                Assert.Equal(3, AppDomain.CurrentDomain.GetData("ClrSample.Audit"));
            }
        }

        [Fact]
        public void DroppedTriggerNoLongerFires()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                AddSample(db);
                Run(db, "CREATE TABLE Items (Id INT PRIMARY KEY)");
                Run(db, "CREATE TRIGGER ItemsAudit ON Items FOR INSERT AS EXTERNAL NAME ClrSample.ClrSample.Routines.Audit");
                // Once the trigger is dropped, the insert must leave the cleared slot null.
                Run(db, "DROP TRIGGER ItemsAudit");
                AppDomain.CurrentDomain.SetData("ClrSample.Audit", null);
                Run(db, "INSERT INTO Items (Id) VALUES (@id)", new Dictionary<string, object> { { "id", 1 } });
                Assert.Null(AppDomain.CurrentDomain.GetData("ClrSample.Audit"));
            }
        }

        [Fact]
        public void AssemblyListedOnceAndDropped()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                AddSample(db);
                // The name is listed: adding it again is refused (389, reported as 391).
                VistaDBException twice = Assert.ThrowsAny<VistaDBException>(() => AddSample(db));
                Assert.True(twice.Contains(389));
                Run(db, "DROP ASSEMBLY ClrSample");
                // After the drop the name is free again, so the same CREATE ASSEMBLY succeeds.
                AddSample(db);
            }
        }

        [Fact]
        public void RoutineErrors()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                AddSample(db);
                // A method the assembly does not have (380).
                VistaDBException missing = Assert.ThrowsAny<VistaDBException>(() => Run(db, "CREATE PROCEDURE Nothing AS EXTERNAL NAME ClrSample.ClrSample.Routines.NoSuchMethod"));
                Assert.True(missing.Contains(380));
                Run(db, "CREATE PROCEDURE AddNumbers AS EXTERNAL NAME ClrSample.ClrSample.Routines.AddNumbers");
                // The method takes three arguments (501).
                VistaDBException count = Assert.ThrowsAny<VistaDBException>(() => Run(db, "DECLARE @sum INT; EXEC AddNumbers(1, @sum)"));
                Assert.True(count.Contains(501));
                // The assembly is still in use by AddNumbers (385).
                VistaDBException inUse = Assert.ThrowsAny<VistaDBException>(() => Run(db, "DROP ASSEMBLY ClrSample"));
                Assert.True(inUse.Contains(385));
                // The order matters: the procedure has to go first, because dropping the assembly
                // while AddNumbers still uses it raises 385, as shown above.
                Run(db, "DROP PROCEDURE AddNumbers");
                Run(db, "DROP ASSEMBLY ClrSample");
            }
        }
}
}
