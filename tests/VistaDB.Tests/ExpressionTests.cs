/*
 * Tests of the expression engine. Text is parsed against a shared storage whose row has four
 * columns (name, price, qty, flag); the parsed expression is then evaluated against rows built the
 * same way, and read back through GetIsTrue, GetResult or GetResultType. The tests cover filters
 * and checks, null logic, comparisons that convert one side, arithmetic priority and wrapping,
 * result types under a foreign culture, and parse errors. One test runs SQL against a temporary
 * database file instead.
 */
using System;
using System.Globalization;
using System.IO;
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Engine.Core;
using Xunit;
using Column = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column;
using Expression = GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI;

namespace VistaDB.Tests
{
    public class ExpressionTests
    {
        /// <summary>
        /// The parser resolves column names and types against this storage. Its row holds only
        /// nulls because only its shape is used, never its values.
        /// </summary>
        private static readonly TestStorage Goods = new TestStorage(null, null, NewRow(null, null, null, null));

        /// <summary>
        /// Columns are added in a fixed order (name 0, price 1, qty 2, flag 3). Tests index rows by
        /// that position, as row[2] for qty does.
        /// </summary>
        private static Row NewRow(string name, decimal? price, int? qty, bool? flag)
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null);
            object[] values = { name, price, qty, flag };
            VistaDBType[] types = { VistaDBType.NVarChar, VistaDBType.Decimal, VistaDBType.Int, VistaDBType.Bit };
            string[] names = { "name", "price", "qty", "flag" };
            for (int i = 0; i < types.Length; i++)
            {
                Column column = BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(types[i], 20, true, CultureInfo.InvariantCulture);
                column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(names[i], true, false, false, false);
                column.Value = values[i];
                row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
            }
            return row;
        }

        /// <summary>
        /// With boolean true the text must be a condition read with GetIsTrue. Value passes false
        /// so that GetResult returns a number or string. A new Glacier is built for every parse.
        /// </summary>
        private static Expression Parse(string text, bool boolean = true)
        {
            return new Glacier(null).Parse(text, Goods, boolean);
        }

        /// <summary>
        /// Every InlineData expectation rests on this fixed row: name "b", price 12.5, qty 3, flag
        /// null. For example, "-qty + 1" gives -3 + 1 = -2.
        /// </summary>
        private static object Value(string text)
        {
            Expression expression = Parse(text, false);
            expression.Evaluate(NewRow("b", 12.5m, 3, null));
            return expression.GetResult().Value;
        }

        [Fact]
        public void FilterPassesOnlyMatchingRows()
        {
            // AND binds before OR. Row 0 fails on name, row 2 fails on price with qty 3, and row 3
            // passes only through qty < 0, so rows 1 and 3 remain.
            Expression filter = Parse("[price] > 10 AND name = 'b' OR qty < 0");
            Row[] rows = { NewRow("a", 12m, 1, true), NewRow("b", 12m, 2, true), NewRow("b", 9m, 3, true), NewRow("c", 1m, -1, false) };

            // One parsed expression is reused: each row is evaluated and then read with GetIsTrue
            // before the next row replaces the result.
            int[] passed = Array.FindAll(new[] { 0, 1, 2, 3 }, i => { filter.Evaluate(rows[i]); return filter.GetIsTrue(); });

            Assert.Equal(new[] { 1, 3 }, passed);
        }

        [Fact]
        public void CheckConstraintRefusesTheRowThatBreaksIt()
        {
            Expression check = Parse("NOT [name] IS NULL AND qty >= 0");

            check.Evaluate(NewRow("a", 1m, 5, null));
            Assert.True(check.GetIsTrue());
            check.Evaluate(NewRow("a", 1m, -5, null));
            Assert.False(check.GetIsTrue());
            // A null name makes IS NULL true, so NOT turns the whole AND false even though qty is
            // valid.
            check.Evaluate(NewRow(null, 1m, 5, null));
            Assert.False(check.GetIsTrue());
        }

        [Fact]
        public void DefaultValueFillsTheOmittedColumn()
        {
            // TOBIGINT gives BigInt, so the subtraction's type is BigInt and the value is 44 - 2 =
            // 42.
            Expression expression = Parse("TOBIGINT('44') - 2", false);
            Assert.Equal(VistaDBType.BigInt, expression.GetResultType());

            // Operators work in place: the constants must come out the same for every row.
            foreach (Row row in new[] { NewRow("a", 1m, null, null), NewRow("b", 1m, null, null) })
            {
                expression.Evaluate(row);
                // The BigInt result is converted into qty's Int column, which is why the value
                // compares equal to the int 42.
                Goods.Conversion.Convert(expression.GetResult(), row[2]);
                Assert.Equal(42, row[2].Value);
            }
        }

        /// <summary>
        /// With flag null the expectations show null acting as false inside AND, OR and XOR; "flag
        /// OR flag" gives false. NOT of null stays null, and IS NULL sees the null itself.
        /// </summary>
        [Theory]
        [InlineData("flag AND TRUE", false)]
        [InlineData("flag OR TRUE", true)]
        [InlineData("flag OR flag", false)]
        [InlineData("flag XOR TRUE", true)]
        [InlineData("flag XOR flag", false)]
        [InlineData("NOT flag", null)]
        [InlineData("flag IS NULL", true)]
        [InlineData("NOT flag IS NULL", false)]
        public void NullOperandsCountAsFalse(string text, bool? expected)
        {
            Assert.Equal(expected, Value(text));
        }

        /// <summary>
        /// The right operand takes the left operand's type: in "qty = '3'" the string becomes the
        /// int 3, and in "'3' = qty" qty becomes a string. Both come out true.
        /// </summary>
        [Theory]
        [InlineData("price = 12.5", true)]
        [InlineData("price > 12", true)]
        [InlineData("qty = '3'", true)]
        [InlineData("'3' = qty", true)]
        [InlineData("name < 'c'", true)]
        [InlineData("name >= 'c'", false)]
        [InlineData("flag < FALSE", true)]
        public void ComparisonsConvertTheRightOperandToTheLeftType(string text, bool expected)
        {
            Assert.Equal(expected, Value(text));
        }

        /// <summary>
        /// Small literals are typed short, so results come back boxed as short. 32767 + 1 wraps to
        /// -32768. qty is an int: 3 * 1000000000 = 3000000000 wraps to 3000000000 - 4294967296 =
        /// -1294967296. Subtraction groups from the left, so (10 - 4) - 3 = 3.
        /// </summary>
        [Theory]
        [InlineData("2 + 3 * 4", (short)14)]
        [InlineData("(2 + 3) * 4", (short)20)]
        [InlineData("10 - 4 - 3", (short)3)]
        [InlineData("-qty + 1", -2)]
        [InlineData("qty * 1000000000", -1294967296)]
        [InlineData("32767 + 1", (short)-32768)]
        [InlineData("2 /* two */ + 3", (short)5)]
        public void ArithmeticBindsByPriorityAndWrapsOnOverflow(string text, object expected)
        {
            Assert.Equal(expected, Value(text));
        }

        [Fact]
        public void SqlUnaryMinusOfNullIsNull()
        {
            // A uniquely named temporary file; the finally block deletes it even when an assertion
            // fails.
            string file = Path.Combine(Path.GetTempPath(), "expr-" + Guid.NewGuid().ToString("N") + ".vdb");
            try
            {
                using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
                {
                    db.ExecuteSql("CREATE TABLE Emp (Id INT PRIMARY KEY, Name NVARCHAR(20), Salary INT)", null).Dispose();
                    db.ExecuteSql("INSERT INTO Emp VALUES (1, 'Ann', 100)", null).Dispose();
                    db.ExecuteSql("INSERT INTO Emp VALUES (4, 'Dan', NULL)", null).Dispose();
                    using (IVistaDBQueryResult result = db.ExecuteSql("SELECT Id, -Salary FROM Emp ORDER BY Id", null))
                    {
                        result.FirstRow();
                        Assert.Equal(-100, result.GetValue(1));
                        result.NextRow();
                        Assert.Equal(4, result.GetValue(0));
                        Assert.Null(result.GetValue(1));
                    }
                    // A literal NULL and a declared variable that was never assigned must both
                    // negate to null, as the null Salary of row 4 does.
                    foreach (string sql in new[] { "SELECT -NULL", "DECLARE @x INT; SELECT -@x" })
                        using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
                        {
                            result.FirstRow();
                            Assert.Null(result.GetValue(0));
                        }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ArithmeticTakesTheTypeOfHigherRank()
        {
            // price is decimal 12.5. The m suffix keeps the sum decimal, while a plain 2.5 is a
            // double, which ranks higher, so the result is 15d.
            Assert.Equal(15m, Value("price + 2.5m"));
            Assert.Equal(15d, Value("price + 2.5"));
            CultureInfo culture = CultureInfo.CurrentCulture;
            // In de-DE the comma is the decimal separator. Equal results show that literals and
            // the TODECIMAL and TOMONEY strings are parsed independently of the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(15m, Value("price + 2.5m"));
                Assert.Equal(2.5m, Value("TODECIMAL('2.5')"));
                Assert.Equal(2.5m, Value("TOMONEY('2.5')"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // Integer division by zero raises the .NET exception and does not yield null.
            Assert.Throws<DivideByZeroException>(() => Value("qty / 0"));
        }

        /// <summary>
        /// Parse is called with boolean true, so "qty + 1", which is valid arithmetic elsewhere, is
        /// refused because it is not a condition. The outer ErrorId is the same for every case; the
        /// inner exception's ErrorId tells the cases apart.
        /// </summary>
        [Theory]
        [InlineData("qty + 1", 291)]
        [InlineData("qty AND TRUE", 289)]
        [InlineData("(qty > 1", 286)]
        [InlineData("qty > 1)", 297)]
        [InlineData("qty > 1e", 299)]
        public void BadTextIsRefused(string text, int inner)
        {
            VistaDBException error = Assert.Throws<VistaDBException>(() => Parse(text));

            Assert.Equal(285, error.ErrorId);
            Assert.Equal(inner, ((VistaDBException)error.InnerException).ErrorId);
        }
    }
}
