/*
 * Runs INSERT, SELECT, UPDATE, DELETE and CREATE statements through ExecuteSql against a database
 * file in the temp folder, then checks affected-row counts, result rows and error ids. Each test
 * builds its database either with CreatePeople or with its own schema, and disposes it in a using
 * block before the class's Dispose deletes the file. Execute gives the AffectedRows of a
 * statement, and Rows flattens a query's rows into strings for comparison. ErrorOf gives the
 * ErrorId that a refused statement throws.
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
    /// INSERT, SELECT, UPDATE and DELETE through IVistaDBDatabase.ExecuteSql.
    /// </summary>
    public class SqlStatementTests : IDisposable
    {
        /// <summary>
        /// The Guid makes each instance's path unique; xUnit builds a fresh instance for every
        /// test, so no two tests share a database file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "sql-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            // Runs after the test body, whose using blocks have already disposed the database.
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// A database with People (Id primary key, Name) holding 3=Cid, 1=Ann, 2=Bob, posted in that order.
        /// </summary>
        private IVistaDBDatabase CreatePeople()
        {
            IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null);
            IVistaDBTableSchema schema = db.NewTable("People");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 50);
            schema.DefineIndex("PK_People", "Id", true, true);
            IVistaDBTable table = db.CreateTable(schema, false, false);
            string[] names = { "Cid", "Ann", "Bob" };
            // Ids are posted out of order (3, 1, 2), so a test that expects sorted results depends
            // on ORDER BY or the index, not on posting order.
            int[] ids = { 3, 1, 2 };
            for (int i = 0; i < ids.Length; i++)
            {
                // Each row takes Insert, then the Put calls, then Post; the values are set on the
                // row that Insert opened.
                table.Insert();
                table.PutInt32("Id", ids[i]);
                table.PutString("Name", names[i]);
                table.Post();
            }
            // Only the table handle is closed; the database stays open and the caller owns and
            // disposes it.
            table.Close();
            return db;
        }

        /// <summary>
        /// Takes alternating name/value arguments, such as ("id", 2) giving { id: 2 }; an odd count
        /// throws at pairs[i + 1], and a repeated name keeps its last value.
        /// </summary>
        private static Dictionary<string, object> Values(params object[] pairs)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
                values[(string)pairs[i]] = pairs[i + 1];
            return values;
        }

        /// <summary>
        /// The rows of a query, each as its values joined with '='.
        /// </summary>
        private static List<string> Rows(IVistaDBDatabase db, string sql, Dictionary<string, object> parameters = null)
        {
            List<string> rows = new List<string>();
            // The result is disposed even when reading a row throws.
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, parameters))
            {
                // Walks from FirstRow until EndOfTable, so an empty result gives an empty list.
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

        /// <summary>
        /// Disposes the result and returns only its AffectedRows.
        /// </summary>
        private static long Execute(IVistaDBDatabase db, string sql, Dictionary<string, object> parameters = null)
        {
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, parameters))
                return result.AffectedRows;
        }

        [Fact]
        public void InsertWithParametersThenSelectStarReadsEveryRowWithItsColumnNames()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                // Parameter names are passed both with and without '@' ("@id", "name"), and the
                // insert reports one affected row.
                Assert.Equal(1, Execute(db, "INSERT INTO People (Id, Name) VALUES (@id, @name)", Values("@id", 4, "name", "Dan")));
                using (IVistaDBQueryResult result = db.ExecuteSql("SELECT * FROM People", null))
                {
                    Assert.Equal(2, result.ColumnCount);
                    Assert.Equal("Id", result.GetName(0));
                    Assert.Equal("Name", result.GetName(1));
                }
                List<string> rows = Rows(db, "SELECT * FROM People");
                // SELECT without ORDER BY sets no order, so the rows are sorted here; ordinal
                // sorting works because every Id has one digit.
                rows.Sort(StringComparer.Ordinal);
                Assert.Equal(new[] { "1=Ann", "2=Bob", "3=Cid", "4=Dan" }, rows);
            }
        }

        /// <summary>
        /// The tables of a database opened again, whose index information is read from the file,
        /// are queried and changed through SQL as in the session that made them.
        /// </summary>
        [Fact]
        public void SqlRunsOnADatabaseOpenedAgain()
        {
            // Creating and disposing the database first means the reopened database reads its
            // schema from the file.
            CreatePeople().Dispose();
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                Assert.Equal(1, Execute(db, "UPDATE People SET Name = @name WHERE Id = @id", Values("name", "Bobby", "id", 2)));
                Assert.Equal(new[] { "2=Bobby" }, Rows(db, "SELECT * FROM People WHERE Id = 2"));
                // A descending sort giving 3, 2, 1 on the reopened table shows its Id ordering
                // still works.
                Assert.Equal(new[] { "3=Cid", "2=Bobby", "1=Ann" }, Rows(db, "SELECT * FROM People ORDER BY Id DESC"));
            }
        }

        [Fact]
        public void InsertSelectAddsTheRowsTheQueryGives()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                // Only Ids 1 and 2 are below @limit = 3, so two rows are added as 11=Ann and
                // 12=Bob.
                Assert.Equal(2, Execute(db, "INSERT INTO People (Id, Name) SELECT Id + 10, Name FROM People WHERE Id < @limit", Values("limit", 3)));
                Assert.Equal(new[] { "1=Ann", "2=Bob", "3=Cid", "11=Ann", "12=Bob" }, Rows(db, "SELECT Id, Name FROM People ORDER BY Id"));
            }
        }

        [Fact]
        public void InsertDefaultValuesTakesTheIdentityAndTheDefaults()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Log");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Note", VistaDBType.NVarChar, 50);
                schema.AddColumn("Qty", VistaDBType.Int);
                // Identity with "1" and "1" makes the first two rows take Ids 1 and 2.
                schema.DefineIdentity("Id", "1", "1");
                // Note takes 'none' when no value is given; Qty has no default, so it reads back
                // NULL.
                schema.DefineDefaultValue("Note", "'none'", false, null);
                db.CreateTable(schema, false, false).Close();

                Assert.Equal(1, Execute(db, "INSERT INTO Log DEFAULT VALUES"));
                Assert.Equal(1, Execute(db, "INSERT INTO Log (Qty) VALUES (@qty)", Values("qty", 7)));
                Assert.Equal(new[] { "1=none=NULL", "2=none=7" }, Rows(db, "SELECT * FROM Log ORDER BY Id"));
            }
        }

        /// <summary>
        /// ORDER BY sorts either way, by a column the select list gives, by one it does not give
        /// (which the result does not show) and by position; WHERE keeps only the rows it selects.
        /// </summary>
        [Fact]
        public void WhereFiltersAndOrderBySortsByNameOrPositionEitherWay()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                // Id > 1 keeps Bob and Cid, and Name DESC puts Cid first.
                Assert.Equal(new[] { "3=Cid", "2=Bob" }, Rows(db, "SELECT * FROM People WHERE Id > @id ORDER BY Name DESC", Values("id", 1)));
                // Id is a sort key only, so the result has one column.
                using (IVistaDBQueryResult result = db.ExecuteSql("SELECT Name FROM People ORDER BY Id DESC", null))
                    Assert.Equal(1, result.ColumnCount);
                Assert.Equal(new[] { "Cid", "Bob", "Ann" }, Rows(db, "SELECT Name FROM People ORDER BY Id DESC"));
                // ORDER BY 1 sorts by the first select-list column, Name, so the rows run Ann,
                // Bob, Cid.
                Assert.Equal(new[] { "Ann=1", "Bob=2", "Cid=3" }, Rows(db, "SELECT Name, Id FROM People ORDER BY 1"));
            }
        }

        /// <summary>
        /// TOP keeps the first rows after the sort; DISTINCT keeps one of each repeated row.
        /// </summary>
        [Fact]
        public void TopKeepsTheFirstSortedRowsAndDistinctDropsRepeats()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                // A second Ann gives DISTINCT a repeated name to drop.
                Execute(db, "INSERT INTO People (Id, Name) VALUES (4, 'Ann')");
                // After a descending sort of 4, 3, 2, 1, TOP 2 keeps 4 and 3.
                Assert.Equal(new[] { "4=Ann", "3=Cid" }, Rows(db, "SELECT TOP 2 Id, Name FROM People ORDER BY Id DESC"));
                Assert.Equal(new[] { "Ann", "Bob", "Cid" }, Rows(db, "SELECT DISTINCT Name FROM People ORDER BY Name"));
            }
        }

        [Fact]
        public void UpdateChangesTheRowsTheWhereSelectsOrEveryRowWithoutOne()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                // SET reads Id + 10 from the row the WHERE selected, so Id 2 becomes 12=Bobby.
                Assert.Equal(1, Execute(db, "UPDATE People SET Name = @name, Id = Id + 10 WHERE Id = @id", Values("name", "Bobby", "id", 2)));
                Assert.Equal(new[] { "1=Ann", "3=Cid", "12=Bobby" }, Rows(db, "SELECT * FROM People ORDER BY Id"));
                // Id 2 no longer exists after the previous update, so nothing changes and the
                // count is 0.
                Assert.Equal(0, Execute(db, "UPDATE People SET Name = 'X' WHERE Id = 2"));
                // The IN list holds a column, so each row tests its own Name; only Cid's row
                // matches.
                Assert.Equal(1, Execute(db, "UPDATE People SET Name = 'Y' WHERE 'Cid' IN (Name, 'Z')"));
                // With no WHERE, all three rows change, and DISTINCT then gives the single value
                // X.
                Assert.Equal(3, Execute(db, "UPDATE People SET Name = 'X'"));
                Assert.Equal(new[] { "X" }, Rows(db, "SELECT DISTINCT Name FROM People"));
            }
        }

        [Fact]
        public void DeleteRemovesTheRowsTheWhereSelectsOrEveryRowWithoutOne()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                // Id >= 2 removes Ids 2 and 3 and leaves Ann.
                Assert.Equal(2, Execute(db, "DELETE FROM People WHERE Id >= @id", Values("id", 2)));
                Assert.Equal(new[] { "1=Ann" }, Rows(db, "SELECT * FROM People"));
                // Without a WHERE, the one remaining row is deleted.
                Assert.Equal(1, Execute(db, "DELETE FROM People"));
                Assert.Empty(Rows(db, "SELECT * FROM People"));
            }
        }

        /// <summary>
        /// CREATE INDEX opens the table exclusively; tables the same database used through SQL
        /// before, in a transaction or not, do not block it.
        /// </summary>
        [Fact]
        public void CreateIndexRunsOnATableEarlierStatementsUsed()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                Execute(db, "CREATE TABLE Pets (Id INT PRIMARY KEY, Name NVARCHAR(20))");
                Execute(db, "INSERT INTO Pets (Id, Name) VALUES (1, 'Rex')");
                // This index is built after the table was used by the CREATE TABLE and INSERT
                // before it.
                Execute(db, "CREATE INDEX IX_Pets_Name ON Pets (Name)");
                // The transaction's INSERT uses the table again before the next CREATE INDEX.
                Execute(db, "BEGIN TRANSACTION; INSERT INTO Pets (Id, Name) VALUES (2, 'Max'); COMMIT");
                Execute(db, "CREATE INDEX IX_Pets_Id ON Pets (Id)");
                // Confirms the first index is in the stored schema, not only that the statement
                // did not throw.
                Assert.True(db.TableSchema("Pets").Indexes.ContainsKey("IX_Pets_Name"));
                Assert.Equal(new[] { "1=Rex" }, Rows(db, "SELECT * FROM Pets WHERE Name = @name", Values("name", "Rex")));
            }
        }

        /// <summary>
        /// Text, NText, VarBinary and Image values written through SQL or the table interface
        /// read back as stored: as columns, in LEN, WHERE and an UPDATE's SET; a null stays null.
        /// </summary>
        [Fact]
        public void OutOfRowColumnsGiveTheirStoredValues()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                Execute(db, "CREATE TABLE T (Id INT, Tx TEXT, Nt NTEXT, VBin VARBINARY(10), Img IMAGE)");
                // One @b parameter fills both VBin and Img with the same bytes.
                Execute(db, "INSERT INTO T (Id, Tx, Nt, VBin, Img) VALUES (1, 'abc', @n, @b, @b)", Values("n", "ünï", "b", new byte[] { 5, 6 }));
                // Row 3 gives only Id, so its other columns stay null.
                Execute(db, "INSERT INTO T (Id) VALUES (3)");
                // Row 2 is written through the table interface, not SQL, and sets only Id and Tx.
                IVistaDBTable table = db.OpenTable("T", false, false);
                table.Insert();
                table.PutInt32("Id", 2);
                table.PutString("Tx", "dda");
                table.Post();
                table.Close();
                // The expected order 1, 3, 2 is the posting order, since the query has no ORDER
                // BY; LEN('abc') and LEN('dda') are both 3, and LEN of a null is NULL.
                Assert.Equal(new[] { "1=3=abc=ünï", "3=NULL=NULL=NULL", "2=3=dda=NULL" }, Rows(db, "SELECT Id, LEN(Tx), Tx, Nt FROM T"));
                using (IVistaDBQueryResult result = db.ExecuteSql("SELECT VBin, Img FROM T WHERE Id = 1", null))
                {
                    result.FirstRow();
                    // Binary values are compared as arrays through GetValue, because Rows would
                    // show only their type name.
                    Assert.Equal(new byte[] { 5, 6 }, result.GetValue(0));
                    Assert.Equal(new byte[] { 5, 6 }, result.GetValue(1));
                }
                Assert.Equal(new[] { "1" }, Rows(db, "SELECT Id FROM T WHERE Tx = 'abc' AND Nt LIKE 'ü%'"));
                // Rows 3 and 2 never set Img, so both match IS NULL.
                Assert.Equal(new[] { "3", "2" }, Rows(db, "SELECT Id FROM T WHERE Img IS NULL"));
                // Tx + Tx joins the stored text to itself, so "dda" becomes "ddadda".
                Execute(db, "UPDATE T SET Tx = Tx + Tx WHERE Id = 2");
                Assert.Equal(new[] { "ddadda" }, Rows(db, "SELECT Tx FROM T WHERE Id = 2"));
            }
        }

        private static int ErrorOf(IVistaDBDatabase db, string sql)
        {
            // ThrowsAny also accepts exceptions derived from VistaDBException; Dispose closes the
            // result if no exception is thrown, and the assertion then fails.
            return Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql(sql, null).Dispose()).ErrorId;
        }

        /// <summary>
        /// A word that starts no statement (507), a statement cut short (502) and a VALUES list
        /// shorter than its columns (588) are refused; the database runs SQL after them.
        /// </summary>
        [Fact]
        public void BadTokensAndShortStatementsAreRefused()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                Assert.Equal(507, ErrorOf(db, "SELEKT * FROM People"));
                Assert.Equal(502, ErrorOf(db, "SELECT * FROM People WHERE"));
                Assert.Equal(588, ErrorOf(db, "INSERT INTO People (Id, Name) VALUES (4)"));
                // All three rows are still there, and the database still runs SQL after three
                // refused statements.
                Assert.Equal(3, Rows(db, "SELECT * FROM People").Count);
            }
        }

        /// <summary>
        /// A missing table (126) and a missing column (567; in a select list wrapped as error 662
        /// of that column) are refused whatever the statement.
        /// </summary>
        [Fact]
        public void MissingTablesAndColumnsAreRefused()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                Assert.Equal(126, ErrorOf(db, "SELECT * FROM Nobody"));
                Assert.Equal(126, ErrorOf(db, "UPDATE Nobody SET Name = 'a'"));
                VistaDBException select = Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql("SELECT Nope FROM People", null).Dispose());
                Assert.Equal(662, select.ErrorId);
                // The select-list error carries the missing-column error as its InnerException.
                Assert.Equal(567, ((VistaDBException)select.InnerException).ErrorId);
                Assert.Equal(567, ErrorOf(db, "INSERT INTO People (Id, Nope) VALUES (4, 'a')"));
                Assert.Equal(567, ErrorOf(db, "UPDATE People SET Nope = 1"));
            }
        }

        /// <summary>
        /// Operands an operator cannot compare (558), a value of a type the column cannot take
        /// (302) and a WHERE that is not a condition (557) are refused, and no row changes.
        /// </summary>
        [Fact]
        public void TypeMismatchesAreRefused()
        {
            using (IVistaDBDatabase db = CreatePeople())
            {
                Assert.Equal(558, ErrorOf(db, "SELECT * FROM People WHERE Id = GETDATE()"));
                Assert.Equal(302, ErrorOf(db, "INSERT INTO People (Id, Name) VALUES (GETDATE(), 'a')"));
                Assert.Equal(302, ErrorOf(db, "UPDATE People SET Id = GETDATE()"));
                Assert.Equal(557, ErrorOf(db, "SELECT * FROM People WHERE Name"));
                // The rows are unchanged after the refused INSERT and UPDATE, so neither left a
                // partial change.
                Assert.Equal(new[] { "1=Ann", "2=Bob", "3=Cid" }, Rows(db, "SELECT * FROM People ORDER BY Id"));
            }
        }
    }
}
