using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    /// <summary>
    /// Built-in functions and operators evaluated by SELECT through IVistaDBDatabase.ExecuteSql:
    /// their values, NULL arguments and the errors bad arguments raise.
    /// </summary>
    public class SqlFunctionTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "sqlfn-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly IVistaDBDatabase db;

        public SqlFunctionTests()
        {
            db = VistaDBEngine.CreateDatabase(file, null);
        }

        public void Dispose()
        {
            db.Dispose();
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// The values of the first row, each as invariant text ("NULL" for a null).
        /// </summary>
        private List<string> Row(string sql)
        {
            List<string> values = new List<string>();
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
            {
                result.FirstRow();
                Assert.False(result.EndOfTable);
                for (int i = 0; i < result.ColumnCount; i++)
                    values.Add(result.IsNull(i) ? "NULL" : Convert.ToString(result.GetValue(i), CultureInfo.InvariantCulture));
            }
            return values;
        }

        private object Scalar(string sql)
        {
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
            {
                result.FirstRow();
                Assert.False(result.EndOfTable);
                return result.IsNull(0) ? null : result.GetValue(0);
            }
        }

        private string Text(string sql)
        {
            object value = Scalar(sql);
            return value == null ? "NULL" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private long Count(string sql)
        {
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
            {
                long rows = 0;
                for (result.FirstRow(); !result.EndOfTable; result.NextRow())
                    rows++;
                return rows;
            }
        }

        /// <summary>
        /// The SQL error number of the exception, or of the exception it wraps when it is the
        /// select-list error 662.
        /// </summary>
        private static int ErrorOf(Exception e)
        {
            VistaDBException error = Assert.IsAssignableFrom<VistaDBException>(e);
            if (error.ErrorId == 662 && error.InnerException is VistaDBException inner)
                return inner.ErrorId;
            return error.ErrorId;
        }

        /// <summary>
        /// N(Id, V, F, S) with a null in each of V, F and S.
        /// </summary>
        private void CreateNumbers()
        {
            IVistaDBTableSchema schema = db.NewTable("N");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("V", VistaDBType.Int);
            schema.AddColumn("F", VistaDBType.Float);
            schema.AddColumn("S", VistaDBType.NVarChar, 20);
            IVistaDBTable table = db.CreateTable(schema, false, false);
            object[][] rows =
            {
                new object[] { 1, 4, 1.5, "b" },
                new object[] { 2, null, 2.5, "a" },
                new object[] { 3, 2, null, "c" },
                new object[] { 4, 6, 3.5, null },
            };
            foreach (object[] row in rows)
            {
                table.Insert();
                table.PutInt32("Id", (int)row[0]);
                if (row[1] != null)
                    table.PutInt32("V", (int)row[1]);
                if (row[2] != null)
                    table.PutDouble("F", (double)row[2]);
                if (row[3] != null)
                    table.PutString("S", (string)row[3]);
                table.Post();
            }
            table.Close();
        }

        [Fact]
        public void SelectWithoutFromEvaluatesFunctionsAndOperators()
        {
            using (IVistaDBQueryResult result = db.ExecuteSql("SELECT LEN('ab '), LEFT('abcdef', 3), 2 + 3 * 4, POWER(2, 10)", null))
            {
                result.FirstRow();
                Assert.Equal(4, result.ColumnCount);
                Assert.Equal(2, result.GetValue(0));
                Assert.Equal("abc", result.GetValue(1));
                Assert.Equal(14, result.GetValue(2));
                Assert.Equal(1024.0, result.GetValue(3));
                result.NextRow();
                Assert.True(result.EndOfTable);
            }
        }

        /// <summary>
        /// String functions: LEN ignores trailing spaces, counts past the end are clamped or give
        /// NULL as each function's code says, and a NULL argument gives NULL.
        /// </summary>
        [Theory]
        [InlineData("SELECT LEN('ab ')", "2")]
        [InlineData("SELECT LEN(NULL)", "NULL")]
        [InlineData("SELECT LEFT('ab', 5)", "ab")]
        [InlineData("SELECT RIGHT('abcdef', 3)", "def")]
        [InlineData("SELECT RIGHT('ab', 5)", "ab")]
        [InlineData("SELECT LTRIM('  ab  ')", "ab  ")]
        [InlineData("SELECT RTRIM('  ab  ')", "  ab")]
        [InlineData("SELECT REPLACE('abcabc', 'b', 'xy')", "axycaxyc")]
        [InlineData("SELECT REPLACE('abc', 'abcd', 'x')", "NULL")]
        [InlineData("SELECT REPLICATE('ab', 3)", "ababab")]
        [InlineData("SELECT REPLICATE('ab', 0)", "NULL")]
        [InlineData("SELECT REVERSE('abc')", "cba")]
        [InlineData("SELECT SPACE(3)", "   ")]
        [InlineData("SELECT STR(123.456, 8, 2)", "  123.46")]
        [InlineData("SELECT STR(123.456)", "       123")]
        [InlineData("SELECT STR(123456, 3)", "NULL")]
        [InlineData("SELECT STUFF('abcdef', 2, 3, 'XY')", "aXYef")]
        [InlineData("SELECT STUFF('abc', 5, 1, 'x')", "NULL")]
        [InlineData("SELECT SUBSTRING('abcdef', 2, 3)", "bcd")]
        [InlineData("SELECT SUBSTRING('abc', 2, 10)", "bc")]
        [InlineData("SELECT SUBSTRING('abc', 5, 2)", "NULL")]
        [InlineData("SELECT CHAR(65)", "A")]
        [InlineData("SELECT CHAR(-1)", "NULL")]
        [InlineData("SELECT CHARINDEX('b', 'abcb')", "2")]
        [InlineData("SELECT CHARINDEX('b', 'abcb', 3)", "4")]
        [InlineData("SELECT CHARINDEX('z', 'abc')", "0")]
        public void StringFunctions(string sql, string expected)
        {
            Assert.Equal(expected, Text(sql));
        }

        /// <summary>
        /// A wrong number of arguments is error 501 when the statement is parsed; counts the
        /// string code cannot take fail with the .NET error of the call it makes.
        /// </summary>
        [Fact]
        public void StringFunctionsRejectBadArguments()
        {
            Assert.Equal(501, ErrorOf(Assert.ThrowsAny<Exception>(() => Scalar("SELECT LEN('a', 'b')"))));
            Assert.Equal(501, ErrorOf(Assert.ThrowsAny<Exception>(() => Scalar("SELECT SUBSTRING('abc', 1)"))));
            Assert.Throws<ArgumentOutOfRangeException>(() => Scalar("SELECT LEFT('abc', -1)"));
            Assert.Throws<ArgumentOutOfRangeException>(() => Scalar("SELECT SPACE(-1)"));
            Assert.Equal("abc", Text("SELECT REPLACE('abc', '', 'x')"));
        }

        /// <summary>
        /// Maths: INT drops the fraction toward zero, LOG is base 10, MAXOF/MINOF take the
        /// greatest/least of their values in the widest type, and NULL gives NULL.
        /// </summary>
        [Theory]
        [InlineData("SELECT INT(-3.7)", "-3")]
        [InlineData("SELECT LOG(100)", "2")]
        [InlineData("SELECT LOG(NULL)", "NULL")]
        [InlineData("SELECT LN(1)", "0")]
        [InlineData("SELECT PI()", "3.141592653589793")]
        [InlineData("SELECT POWER(2.5, 2)", "6.25")]
        [InlineData("SELECT RADIANS(180)", "3.141592653589793")]
        [InlineData("SELECT SIGN(-5)", "-1")]
        [InlineData("SELECT SIGN(3.2)", "1")]
        [InlineData("SELECT MAXOF(1, 5, 3)", "5")]
        [InlineData("SELECT MINOF(4, 2.5, 7)", "2.5")]
        [InlineData("SELECT MAXOF(1, NULL)", "NULL")]
        public void MathFunctions(string sql, string expected)
        {
            Assert.Equal(expected, Text(sql));
        }

        /// <summary>
        /// INT and SIGN take numbers (or time spans) only: text or a bare NULL is error 550 at
        /// prepare; PI takes no argument and MAXOF at least one (501).
        /// </summary>
        [Theory]
        [InlineData("SELECT INT('x')", 550)]
        [InlineData("SELECT SIGN(NULL)", 550)]
        [InlineData("SELECT PI(1)", 501)]
        [InlineData("SELECT MAXOF()", 501)]
        public void MathFunctionsRejectBadArguments(string sql, int error)
        {
            Assert.Equal(error, ErrorOf(Assert.ThrowsAny<Exception>(() => Scalar(sql))));
        }

        /// <summary>
        /// ISNUMERIC gives 0 for NULL (nulls not propagated); NULLIF gives NULL for equal values
        /// (text compared without case) and the first value otherwise.
        /// </summary>
        [Theory]
        [InlineData("SELECT ISNUMERIC('12')", "1")]
        [InlineData("SELECT ISNUMERIC('1e5')", "1")]
        [InlineData("SELECT ISNUMERIC('a')", "0")]
        [InlineData("SELECT ISNUMERIC(NULL)", "0")]
        [InlineData("SELECT ISNUMERIC(GETDATE())", "0")]
        [InlineData("SELECT NULLIF(1, 1)", "NULL")]
        [InlineData("SELECT NULLIF(2, 1)", "2")]
        [InlineData("SELECT NULLIF(1, NULL)", "1")]
        [InlineData("SELECT NULLIF('a', 'A')", "NULL")]
        public void IsNumericAndNullIf(string sql, string expected)
        {
            Assert.Equal(expected, Text(sql));
        }

        /// <summary>
        /// Date parts and names from a date in text; a NULL date gives NULL, an unknown part is
        /// error 500 and a date that is no date fails its conversion.
        /// </summary>
        [Theory]
        [InlineData("SELECT DATEPART(year, '2024-03-05')", "2024")]
        [InlineData("SELECT DATEPART(quarter, '2024-08-05')", "3")]
        [InlineData("SELECT DATEPART(weekday, '2024-03-05')", "3")]
        [InlineData("SELECT DATEPART(year, NULL)", "NULL")]
        [InlineData("SELECT DATENAME(month, '2024-03-05')", "March")]
        [InlineData("SELECT DATENAME(dw, '2024-03-05')", "Tuesday")]
        [InlineData("SELECT DATENAME(year, '2024-03-05')", "2024")]
        [InlineData("SELECT DAY('2024-03-05')", "5")]
        [InlineData("SELECT MONTH('2024-03-05')", "3")]
        [InlineData("SELECT YEAR('2024-03-05')", "2024")]
        public void DatePartsAndNames(string sql, string expected)
        {
            Assert.Equal(expected, Text(sql));
        }

        [Fact]
        public void DatePartsRejectBadArguments()
        {
            Assert.Equal(500, ErrorOf(Assert.ThrowsAny<Exception>(() => Scalar("SELECT DATEPART(foo, '2024-03-05')"))));
            Assert.Equal(550, ErrorOf(Assert.ThrowsAny<Exception>(() => Scalar("SELECT DAY(5)"))));
            Assert.Equal(501, ErrorOf(Assert.ThrowsAny<Exception>(() => Scalar("SELECT GETDATE(1)"))));
            Assert.Throws<FormatException>(() => Scalar("SELECT DAY('abc')"));
        }

        /// <summary>
        /// GETDATE is the local time and GETUTCDATE the universal time of the moment of the query.
        /// </summary>
        [Fact]
        public void GetDateAndGetUtcDateGiveNow()
        {
            DateTime before = DateTime.Now.AddSeconds(-1);
            DateTime beforeUtc = DateTime.UtcNow.AddSeconds(-1);
            List<string> row = Row("SELECT GETDATE(), GETUTCDATE()");
            DateTime local = DateTime.Parse(row[0], CultureInfo.InvariantCulture);
            DateTime utc = DateTime.Parse(row[1], CultureInfo.InvariantCulture);
            Assert.InRange(local, before, DateTime.Now.AddSeconds(1));
            Assert.InRange(utc, beforeUtc, DateTime.UtcNow.AddSeconds(1));
        }

        /// <summary>
        /// The no-argument built-ins: @@IDENTITY is NULL until an identity is given and then the
        /// last one given in the session, @@TRANCOUNT counts open transactions, @@DBTS rises with
        /// each change, @@VERSION and @@VERSIONGUID describe the engine and database.
        /// </summary>
        [Fact]
        public void NoArgumentBuiltIns()
        {
            Assert.Null(Scalar("SELECT @@IDENTITY"));
            Assert.Equal(0, Scalar("SELECT @@TRANCOUNT"));
            Assert.IsType<string>(Scalar("SELECT @@VERSION"));
            Assert.IsType<Guid>(Scalar("SELECT @@VERSIONGUID"));
            long stamp = (long)Scalar("SELECT @@DBTS");

            db.ExecuteSql("CREATE TABLE Q (Id INT IDENTITY(1,1) PRIMARY KEY, N NVARCHAR(10))", null).Dispose();
            db.ExecuteSql("INSERT INTO Q (N) VALUES ('a')", null).Dispose();
            Assert.Equal(1, Scalar("SELECT @@IDENTITY"));
            Assert.Equal(2, Scalar("INSERT INTO Q (N) VALUES ('b'); SELECT @@IDENTITY"));
            Assert.True((long)Scalar("SELECT @@DBTS") > stamp);

            db.ExecuteSql("BEGIN TRANSACTION", null).Dispose();
            Assert.Equal(1, Scalar("SELECT @@TRANCOUNT"));
            db.ExecuteSql("ROLLBACK TRANSACTION", null).Dispose();
            Assert.Equal(0, Scalar("SELECT @@TRANCOUNT"));
        }

        /// <summary>
        /// Aggregates skip NULLs; over no rows they give NULL (COUNT 0); STDEV of one value is
        /// NULL.
        /// </summary>
        [Fact]
        public void Aggregates()
        {
            CreateNumbers();
            Assert.Equal(new[] { "6", "2", "12", "4", "3", "4", "2" }, Row("SELECT MAX(V), MIN(V), SUM(V), AVG(V), COUNT(V), COUNT(*), STDEV(V) FROM N"));
            Assert.Equal(new[] { "c", "a", "3.5", "1.5", "1" }, Row("SELECT MAX(S), MIN(S), MAX(F), MIN(F), STDEV(F) FROM N"));
            Assert.Equal(new[] { "NULL", "NULL", "NULL", "0" }, Row("SELECT MAX(V), MIN(V), SUM(V), COUNT(V) FROM N WHERE Id > 10"));
            Assert.Equal("NULL", Text("SELECT STDEV(V) FROM N WHERE Id = 1"));
        }

        /// <summary>
        /// Arithmetic: priorities, integer division and modulo of integers, decimals kept exact,
        /// an exponent literal read as Float, and a NULL operand giving NULL.
        /// </summary>
        [Theory]
        [InlineData("SELECT 7 / 2", "3")]
        [InlineData("SELECT 7 % 3", "1")]
        [InlineData("SELECT 7.0 / 2", "3.5")]
        [InlineData("SELECT -5 - (-7)", "2")]
        [InlineData("SELECT 1e2 / 8", "12.5")]
        [InlineData("SELECT 'a' + 'b'", "ab")]
        [InlineData("SELECT 1 + NULL", "NULL")]
        [InlineData("SELECT NULL % 2", "NULL")]
        [InlineData("SELECT 6 & 3", "2")]
        [InlineData("SELECT 6 | 3", "7")]
        [InlineData("SELECT 6 ^ 3", "5")]
        [InlineData("SELECT 6 & NULL", "NULL")]
        [InlineData("SELECT ~6", "-7")]
        [InlineData("SELECT ~NULL", "NULL")]
        public void ArithmeticAndBitwiseOperators(string sql, string expected)
        {
            Assert.Equal(expected, Text(sql));
        }

        /// <summary>
        /// Division by zero of integers and decimals raises DivideByZeroException; a bitwise
        /// operator on a non-integer is error 558 at prepare.
        /// </summary>
        [Fact]
        public void OperatorsRejectBadOperands()
        {
            Assert.Throws<DivideByZeroException>(() => Scalar("SELECT 1 / 0"));
            Assert.Throws<DivideByZeroException>(() => Scalar("SELECT 1.0 / 0"));
            Assert.Throws<DivideByZeroException>(() => Scalar("SELECT 5 % 0"));
            Assert.Equal("Infinity", Text("SELECT 1e0 / 0"));
            Assert.Equal(558, ErrorOf(Assert.ThrowsAny<Exception>(() => Scalar("SELECT 6.5 & 3"))));
        }

        /// <summary>
        /// Comparison and logical operators in WHERE: a comparison with NULL is never true.
        /// </summary>
        [Theory]
        [InlineData("1 = 1", 1)]
        [InlineData("1 < 2 AND 2 <= 2", 1)]
        [InlineData("'a' <> 'b' AND 3 >= 3 AND 2 > 1", 1)]
        [InlineData("1 != 1", 0)]
        [InlineData("1 = 2 OR 2 = 2", 1)]
        [InlineData("NOT 1 = 2", 1)]
        [InlineData("NULL = NULL", 0)]
        [InlineData("NULL <> 1", 0)]
        [InlineData("NULL IS NULL", 1)]
        [InlineData("'abc' LIKE 'a%'", 1)]
        [InlineData("2 BETWEEN 1 AND 3", 1)]
        [InlineData("2 IN (1, 2)", 1)]
        public void ComparisonAndLogicalOperators(string condition, long rows)
        {
            Assert.Equal(rows, Count("SELECT 1 WHERE " + condition));
        }

        /// <summary>
        /// A date compared with a string (comparison, BETWEEN, IN) is compared as a date, the
        /// string converted to it; a string that is no date fails its conversion.
        /// </summary>
        [Fact]
        public void DateComparedWithStringAsDate()
        {
            IVistaDBTableSchema schema = db.NewTable("Emp");
            schema.AddColumn("Hired", VistaDBType.DateTime);
            IVistaDBTable table = db.CreateTable(schema, false, false);
            foreach (string day in new[] { "2020-01-15", "2021-06-01", "2019-11-30", "2018-07-07" })
            {
                table.Insert();
                table.PutDateTime("Hired", DateTime.Parse(day, CultureInfo.InvariantCulture));
                table.Post();
            }
            table.Close();
            Assert.Equal(2, Count("SELECT * FROM Emp WHERE Hired > '2020-01-01'"));
            Assert.Equal(2, Count("SELECT * FROM Emp WHERE Hired BETWEEN '2019-01-01' AND '2020-12-31'"));
            Assert.Equal(1, Count("SELECT * FROM Emp WHERE Hired IN ('2018-07-07', '2017-01-01')"));
            Assert.Equal(1, Count("SELECT 1 WHERE GETUTCDATE() > '2020-01-01'"));
            Assert.Throws<FormatException>(() => Count("SELECT * FROM Emp WHERE Hired > 'abc'"));
        }
    }
}
