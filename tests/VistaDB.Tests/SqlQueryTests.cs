using System;
using System.Collections.Generic;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    /// <summary>
    /// Joins, grouping, subqueries, views and table variables through IVistaDBDatabase.ExecuteSql.
    /// </summary>
    public class SqlQueryTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "sqlq-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// Dept (Id, Name): 1=Sales, 2=Dev, 3=Empty; Emp (Id, Name, DeptId, Salary): Ann 1 100,
        /// Bob 1 200, Cid 2 300, Dan 9 50 (no such department). Rows are put in through the
        /// table interface.
        /// </summary>
        private IVistaDBDatabase CreateCompany()
        {
            IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null);
            IVistaDBTableSchema schema = db.NewTable("Dept");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 50);
            schema.DefineIndex("PK_Dept", "Id", true, true);
            IVistaDBTable table = db.CreateTable(schema, false, false);
            foreach (var d in new[] { (1, "Sales"), (2, "Dev"), (3, "Empty") })
            {
                table.Insert();
                table.PutInt32("Id", d.Item1);
                table.PutString("Name", d.Item2);
                table.Post();
            }
            table.Close();
            schema = db.NewTable("Emp");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 50);
            schema.AddColumn("DeptId", VistaDBType.Int);
            schema.AddColumn("Salary", VistaDBType.Int);
            schema.DefineIndex("PK_Emp", "Id", true, true);
            table = db.CreateTable(schema, false, false);
            foreach (var e in new[] { (1, "Ann", 1, 100), (2, "Bob", 1, 200), (3, "Cid", 2, 300), (4, "Dan", 9, 50) })
            {
                table.Insert();
                table.PutInt32("Id", e.Item1);
                table.PutString("Name", e.Item2);
                table.PutInt32("DeptId", e.Item3);
                table.PutInt32("Salary", e.Item4);
                table.Post();
            }
            table.Close();
            return db;
        }

        /// <summary>
        /// Through SQL: Emp (Id, Name, DeptId, Salary): Ann 1 100, Bob 1 200, Cid 2 300, Dan 9 NULL,
        /// Eve NULL 150; C (Name): Ann, ann, ANN, Bob.
        /// </summary>
        private IVistaDBDatabase CreateStaff()
        {
            IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null);
            db.ExecuteSql("CREATE TABLE Emp (Id INT PRIMARY KEY, Name NVARCHAR(20), DeptId INT, Salary INT)", null).Dispose();
            foreach (object[] r in new[] { new object[] { 1, "Ann", 1, 100 }, new object[] { 2, "Bob", 1, 200 }, new object[] { 3, "Cid", 2, 300 }, new object[] { 4, "Dan", 9, null }, new object[] { 5, "Eve", null, 150 } })
                db.ExecuteSql("INSERT INTO Emp VALUES (@Id, @Name, @DeptId, @Salary)", new Dictionary<string, object> { { "Id", r[0] }, { "Name", r[1] }, { "DeptId", r[2] }, { "Salary", r[3] } }).Dispose();
            db.ExecuteSql("CREATE TABLE C (Name NVARCHAR(10))", null).Dispose();
            foreach (string name in new[] { "Ann", "ann", "ANN", "Bob" })
                db.ExecuteSql("INSERT INTO C VALUES (@Name)", new Dictionary<string, object> { { "Name", name } }).Dispose();
            return db;
        }

        /// <summary>
        /// The rows of a query, each as its values joined with '='.
        /// </summary>
        private static List<string> Rows(IVistaDBDatabase db, string sql)
        {
            List<string> rows = new List<string>();
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
            {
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
        /// The error numbers of a refused batch, outermost first (a prepare error wraps the cause).
        /// </summary>
        private static List<int> Errors(IVistaDBDatabase db, string sql)
        {
            List<int> errors = new List<int>();
            for (Exception e = Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql(sql, null).Dispose()); e is VistaDBException; e = e.InnerException)
                errors.Add(((VistaDBException)e).ErrorId);
            return errors;
        }

        [Fact]
        public void InnerJoinPairsMatchingRows()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "Ann=Sales", "Bob=Sales", "Cid=Dev" },
                    Rows(db, "SELECT e.Name, d.Name FROM Emp e INNER JOIN Dept d ON e.DeptId = d.Id"));
            }
        }

        [Fact]
        public void GroupByGivesAggregatesPerGroup()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "1=2=300=150=200=100", "2=1=300=300=300=300", "9=1=50=50=50=50" },
                    Rows(db, "SELECT DeptId, COUNT(*), SUM(Salary), AVG(Salary), MAX(Salary), MIN(Salary) FROM Emp GROUP BY DeptId"));
            }
        }

        [Fact]
        public void UnionAddsRowsOfBothSelects()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                List<string> all = Rows(db, "SELECT DeptId FROM Emp WHERE Salary > 150 UNION ALL SELECT Id FROM Dept WHERE Id < 3 UNION ALL SELECT Id FROM Dept WHERE Id = 3");
                all.Sort();
                Assert.Equal(new[] { "1", "1", "2", "2", "3" }, all);
                // Without ALL the duplicates are removed.
                List<string> distinct = Rows(db, "SELECT DeptId FROM Emp UNION SELECT Id FROM Dept");
                distinct.Sort();
                Assert.Equal(new[] { "1", "2", "3", "9" }, distinct);
                Assert.Equal(new[] { "9", "3", "2", "1" }, Rows(db, "SELECT DeptId FROM Emp UNION SELECT Id FROM Dept ORDER BY DeptId DESC"));
            }
        }

        [Fact]
        public void InSubqueryFiltersRows()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "Ann", "Bob", "Cid" }, Rows(db, "SELECT Name FROM Emp WHERE DeptId IN (SELECT Id FROM Dept)"));
                Assert.Equal(new[] { "Dan" }, Rows(db, "SELECT Name FROM Emp WHERE DeptId NOT IN (SELECT Id FROM Dept)"));
            }
        }

        [Fact]
        public void ScalarSubqueryGivesOneValuePerRow()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "Sales=2", "Dev=1", "Empty=0" },
                    Rows(db, "SELECT Name, (SELECT COUNT(*) FROM Emp e WHERE e.DeptId = d.Id) FROM Dept d"));
                Assert.Equal(new[] { "Cid" }, Rows(db, "SELECT Name FROM Emp WHERE Salary = (SELECT MAX(Salary) FROM Emp)"));
            }
        }

        [Fact]
        public void ExistsSubqueryTestsForRows()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "Sales", "Dev" }, Rows(db, "SELECT Name FROM Dept d WHERE EXISTS (SELECT * FROM Emp e WHERE e.DeptId = d.Id)"));
                Assert.Equal(new[] { "Empty" }, Rows(db, "SELECT Name FROM Dept d WHERE NOT EXISTS (SELECT * FROM Emp e WHERE e.DeptId = d.Id)"));
            }
        }

        [Fact]
        public void ViewIsReadThroughItsQuery()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                db.ExecuteSql("CREATE VIEW HighPaid AS SELECT Name, Salary FROM Emp WHERE Salary > 150", null).Dispose();
                Assert.Equal(new[] { "Bob=200", "Cid=300" }, Rows(db, "SELECT * FROM HighPaid"));
                Assert.Equal(new[] { "Bob" }, Rows(db, "SELECT h.Name FROM HighPaid h WHERE h.Salary < 300"));
            }
        }

        /// <summary>
        /// A view text longer than the catalog's 2000 characters is stored in two parts; a line
        /// break that ends the first part stays a line break, so a line comment before it ends
        /// there.
        /// </summary>
        [Fact]
        public void LongViewKeepsTheLineBreakWhereItsTextIsCut()
        {
            string create = "CREATE VIEW Commented AS SELECT Name --";
            using (IVistaDBDatabase db = CreateCompany())
                db.ExecuteSql(create + new string('x', 1999 - create.Length) + "\nFROM Emp WHERE Salary > 150", null).Dispose();
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
                Assert.Equal(new[] { "Bob", "Cid" }, Rows(db, "SELECT * FROM Commented"));
        }

        /// <summary>
        /// A view (or derived table) over a grouped query gives the query's groups, under the
        /// view's column names.
        /// </summary>
        [Fact]
        public void ViewOverGroupedQueryGivesItsGroups()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                db.ExecuteSql("CREATE VIEW DeptPay (Dept, Total) AS SELECT DeptId, SUM(Salary) FROM Emp GROUP BY DeptId", null).Dispose();
                Assert.Equal(new[] { "Sales=300", "Dev=300" }, Rows(db, "SELECT d.Name, p.Total FROM Dept d INNER JOIN DeptPay p ON p.Dept = d.Id"));
                Assert.Equal(new[] { "4" }, Rows(db, "SELECT x.C FROM (SELECT COUNT(*) AS C FROM Emp) AS x"));
            }
        }

        /// <summary>
        /// Outer join: a left row without a match comes once, its right columns NULL.
        /// </summary>
        [Fact]
        public void LeftJoinKeepsUnmatchedLeftRows()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "Ann=Sales", "Bob=Sales", "Cid=Dev", "Dan=NULL" },
                    Rows(db, "SELECT e.Name, d.Name FROM Emp e LEFT JOIN Dept d ON e.DeptId = d.Id"));
                Assert.Equal(new[] { "Sales=2", "Dev=1", "Empty=0" },
                    Rows(db, "SELECT d.Name, COUNT(e.Id) FROM Dept d LEFT JOIN Emp e ON e.DeptId = d.Id GROUP BY d.Name"));
            }
        }

        /// <summary>
        /// Grouping rules: a column neither grouped nor aggregated is refused (569), with or
        /// without GROUP BY; an aggregate inside GROUP BY is refused (574); HAVING without an
        /// aggregate in the select list is refused (575).
        /// </summary>
        [Fact]
        public void GroupingRulesRefuseLooseColumns()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Contains(569, Errors(db, "SELECT Name, COUNT(*) FROM Emp GROUP BY DeptId"));
                Assert.Contains(569, Errors(db, "SELECT Name, COUNT(*) FROM Emp"));
                Assert.Contains(574, Errors(db, "SELECT DeptId, COUNT(*) FROM Emp GROUP BY COUNT(*)"));
                Assert.Contains(575, Errors(db, "SELECT DeptId FROM Emp HAVING COUNT(*) > 1"));
            }
        }

        /// <summary>
        /// HAVING keeps the groups whose aggregate passes, also for an aggregate the select list
        /// does not show.
        /// </summary>
        [Fact]
        public void HavingFiltersGroupsOnAggregates()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "1=2" }, Rows(db, "SELECT DeptId, COUNT(*) FROM Emp GROUP BY DeptId HAVING COUNT(*) > 1"));
                Assert.Equal(new[] { "1=2", "2=1" }, Rows(db, "SELECT DeptId, COUNT(*) FROM Emp GROUP BY DeptId HAVING SUM(Salary) >= 300"));
            }
        }

        /// <summary>
        /// HAVING reads a grouping column as the group's value, and without GROUP BY it filters the
        /// one row.
        /// </summary>
        [Fact]
        public void HavingReadsGroupingColumnsAndFiltersWithoutGroupBy()
        {
            using (IVistaDBDatabase db = CreateStaff())
            {
                Assert.Equal(new[] { "2=1", "9=1" }, Rows(db, "SELECT DeptId, COUNT(*) FROM Emp GROUP BY DeptId HAVING DeptId > 1"));
                Assert.Equal(new[] { "NULL=1" }, Rows(db, "SELECT DeptId, COUNT(*) FROM Emp GROUP BY DeptId HAVING DeptId IS NULL"));
                Assert.Equal(new[] { "Ann=1" }, Rows(db, "SELECT Name, COUNT(*) FROM Emp GROUP BY Name HAVING Name LIKE 'A%'"));
                Assert.Empty(Rows(db, "SELECT COUNT(*) FROM Emp HAVING COUNT(*) > 30"));
            }
        }

        /// <summary>
        /// ORDER BY takes a grouping column the select list leaves out, without showing it.
        /// </summary>
        [Fact]
        public void OrderByTakesGroupingColumnLeftOutOfSelect()
        {
            using (IVistaDBDatabase db = CreateStaff())
            {
                Assert.Equal(new[] { "1", "2", "1", "1" }, Rows(db, "SELECT COUNT(*) FROM Emp GROUP BY DeptId ORDER BY DeptId"));
            }
        }

        /// <summary>
        /// Grouping compares text as the rest of the database does, without case.
        /// </summary>
        [Fact]
        public void GroupingComparesTextWithoutCase()
        {
            using (IVistaDBDatabase db = CreateStaff())
            {
                Assert.Equal(new[] { "Ann=3", "Bob=1" }, Rows(db, "SELECT Name, COUNT(*) FROM C GROUP BY Name"));
            }
        }

        /// <summary>
        /// An aggregate query without GROUP BY whose WHERE is constant false still gives its row.
        /// </summary>
        [Fact]
        public void AggregateOverConstantFalseWhereGivesOneRow()
        {
            using (IVistaDBDatabase db = CreateStaff())
            {
                Assert.Equal(new[] { "0" }, Rows(db, "SELECT COUNT(*) FROM Emp WHERE 1 = 0"));
            }
        }

        /// <summary>
        /// Aggregates without GROUP BY give one row, also over no rows (COUNT 0, SUM NULL); an
        /// aggregate's argument columns are no loose columns.
        /// </summary>
        [Fact]
        public void AggregatesWithoutGroupByGiveOneRow()
        {
            using (IVistaDBDatabase db = CreateCompany())
            {
                Assert.Equal(new[] { "3=Ann=300" }, Rows(db, "SELECT COUNT(*), MIN(Name), MAX(Salary) FROM Emp WHERE Salary > 60"));
                Assert.Equal(new[] { "0=NULL" }, Rows(db, "SELECT COUNT(*), SUM(Salary) FROM Emp WHERE Id > 100"));
            }
        }

        /// <summary>
        /// DISTINCT inside an aggregate takes each value once (NULL left out), without GROUP BY as
        /// with it.
        /// </summary>
        [Fact]
        public void DistinctAggregateTakesEachValueOnce()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                db.ExecuteSql("CREATE TABLE E (Id INT, Dept INT, Name NVARCHAR(20), Sal INT)", null).Dispose();
                foreach (object[] r in new[] { new object[] { 1, 1, "a", 10 }, new object[] { 2, 1, "b", 10 }, new object[] { 3, 2, "c", 20 }, new object[] { 4, 2, "a", 30 }, new object[] { 5, 3, "d", 10 } })
                    db.ExecuteSql("INSERT INTO E VALUES (@Id, @Dept, @Name, @Sal)", new Dictionary<string, object> { { "Id", r[0] }, { "Dept", r[1] }, { "Name", r[2] }, { "Sal", r[3] } }).Dispose();
                db.ExecuteSql("INSERT INTO E (Id, Name) VALUES (@Id, @Name)", new Dictionary<string, object> { { "Id", 6 }, { "Name", "e" } }).Dispose();
                Assert.Equal(new[] { "3" }, Rows(db, "SELECT COUNT(DISTINCT Dept) FROM E"));
                Assert.Equal(new[] { "5" }, Rows(db, "SELECT COUNT(DISTINCT Name) FROM E"));
                Assert.Equal(new[] { "3=5=6" }, Rows(db, "SELECT COUNT(DISTINCT Sal), COUNT(Sal), COUNT(*) FROM E"));
                Assert.Equal(new[] { "60=20" }, Rows(db, "SELECT SUM(DISTINCT Sal), AVG(DISTINCT Sal) FROM E"));
                Assert.Equal(new[] { "3=30" }, Rows(db, "SELECT COUNT(DISTINCT Dept), MAX(Sal) FROM E"));
                Assert.Equal(new[] { "0=NULL" }, Rows(db, "SELECT COUNT(DISTINCT Dept), SUM(DISTINCT Sal) FROM E WHERE Id > 6"));
                Assert.Equal(new[] { "NULL=1", "1=2", "2=2", "3=1" }, Rows(db, "SELECT Dept, COUNT(DISTINCT Name) FROM E GROUP BY Dept ORDER BY Dept"));
            }
        }

        /// <summary>
        /// DISTINCT inside an aggregate takes text that differs only in case as one value, as
        /// DISTINCT and GROUP BY do under the database's default setting.
        /// </summary>
        [Fact]
        public void DistinctAggregateComparesTextAsGroupByDoes()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                db.ExecuteSql("CREATE TABLE N (Id INT, Name NVARCHAR(20), Dept INT)", null).Dispose();
                foreach (object[] r in new[] { new object[] { 1, "ann", 1 }, new object[] { 2, "ANN", 1 }, new object[] { 3, "bo", 2 } })
                    db.ExecuteSql("INSERT INTO N (Id, Name, Dept) VALUES (@Id, @Name, @Dept)", new Dictionary<string, object> { { "Id", r[0] }, { "Name", r[1] }, { "Dept", r[2] } }).Dispose();
                Assert.Equal(new[] { "2" }, Rows(db, "SELECT COUNT(DISTINCT Name) FROM N"));
                Assert.Equal(new[] { "1=1", "2=1" }, Rows(db, "SELECT Dept, COUNT(DISTINCT Name) FROM N GROUP BY Dept"));
            }
        }
    }
}
