/*
 * Checks the expression language in two ways: through a filter on a real table, and by parsing
 * expressions directly and evaluating them on in-memory rows. The table test writes a temporary
 * database file, and Dispose deletes it. The direct tests parse each expression against the shared
 * Sample storage, whose all-null row has the columns name, qty, big and when. They then evaluate
 * it on the Filled or Empty row and return the value of the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using Xunit;
using Column = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column;
using Expression = GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI;

namespace VistaDB.Tests
{
    /// <summary>
    /// The expression language through a table filter, and the operator rules ExpressionTests
    /// leaves open: comparing with nulls, which side's type a comparison takes, and overflow
    /// beyond the Int and SmallInt wrap.
    /// </summary>
    public class ExpressionLanguageTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own uniquely
        /// named file, which Dispose removes afterwards.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "expr-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// Walks every row that passes the current filter, from either end. The loop stops when the
        /// cursor leaves the table at either end, so one loop condition serves both directions.
        /// </summary>
        private static List<int> Ids(IVistaDBTable table, bool backward)
        {
            List<int> ids = new List<int>();
            if (backward)
                table.Last();
            else
                table.First();
            while (!table.EndOfTable && !table.StartOfTable)
            {
                ids.Add((int)table.Get("Id").Value);
                if (backward)
                    table.Prev();
                else
                    table.Next();
            }
            return ids;
        }

        [Fact]
        public void FilterOnTableScansOnlyMatchingRows()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Goods");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Qty", VistaDBType.Int);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                // The row with Id 4 gets no PutInt32 call, so its Qty stays null.
                int?[] qty = { 0, 5, 0, null, 7, 1 };
                for (int i = 0; i < qty.Length; i++)
                {
                    table.Insert();
                    table.PutInt32("Id", i + 1);
                    if (qty[i].HasValue)
                        table.PutInt32("Qty", qty[i].Value);
                    table.Post();
                }

                // The first and last rows fail, so both ends skip; a null Qty fails too.
                table.SetFilter("Qty > 1", false);
                // Only Id 2 (Qty 5) and Id 5 (Qty 7) are above 1. Id 6 has Qty 1, so it fails as
                // the last row, just as Id 1 fails as the first.
                Assert.Equal(new[] { 2, 5 }, Ids(table, false));
                Assert.Equal(new[] { 5, 2 }, Ids(table, true));

                // A null filter removes the filter, so all six rows come back.
                table.SetFilter(null, false);
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Ids(table, false));
                table.Close();
            }
        }

        /// <summary>
        /// Parse takes only the column names and types from this all-null row. The expressions
        /// parsed against it are evaluated on Filled or Empty.
        /// </summary>
        private static readonly TestStorage Sample = new TestStorage(null, null, NewRow(null, null, null, null));

        private static Row NewRow(string name, int? qty, long? big, DateTime? when)
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null);
            object[] values = { name, qty, big, when };
            VistaDBType[] types = { VistaDBType.NVarChar, VistaDBType.Int, VistaDBType.BigInt, VistaDBType.DateTime };
            string[] names = { "name", "qty", "big", "when" };
            for (int i = 0; i < types.Length; i++)
            {
                // Columns are added in the order of the names array, so index i of values, types
                // and names describes the same column.
                Column column = BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(types[i], 20, true, CultureInfo.InvariantCulture);
                column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(names[i], true, false, false, false);
                column.Value = values[i];
                row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
            }
            return row;
        }

        private static object Value(string text, Row row)
        {
            // A new parser is made for each call, so no state carries over between expressions.
            // The result comes back boxed, for example a bool for comparisons.
            Expression expression = new Glacier(null).Parse(text, Sample, false);
            expression.Evaluate(row);
            return expression.GetResult().Value;
        }

        /// <summary>
        /// The value of big, 3,000,000,000, is beyond the Int range, so big only fits as a BigInt.
        /// </summary>
        private static readonly Row Filled = NewRow("3", 3, 3000000000L, new DateTime(2021, 1, 1));
        private static readonly Row Empty = NewRow(null, null, null, null);

        [Theory]
        [InlineData("qty = NULL", false, true)]
        [InlineData("NULL = qty", false, true)]
        [InlineData("name = NULL", false, true)]
        [InlineData("when = NULL", false, true)]
        [InlineData("qty < 0", false, true)]
        [InlineData("when > '2020-01-01'", true, false)]
        public void NullEqualsNullAndSortsBelowEveryValue(string text, bool filled, bool empty)
        {
            // In each row, comparing a column with NULL holds only when the column is null. A null
            // qty orders below 0, so qty < 0 holds for Empty. A null date is not later than 2020.
            Assert.Equal(filled, Value(text, Filled));
            Assert.Equal(empty, Value(text, Empty));
        }

        [Fact]
        public void RightOperandThatDoesNotConvertToTheLeftTypeIsAnError()
        {
            // qty is an Int, so the text 'abc' is converted to Int and fails, instead of the two
            // being compared as text.
            Assert.Throws<FormatException>(() => Value("qty = 'abc'", Filled));
        }

        [Fact]
        public void BigIntWrapsWideningAvoidsTheWrapAndDecimalOverflowThrows()
        {
            // 3,000,000,000 × 10,000,000,000 = 3e19, which is more than the long maximum. Wrapping
            // modulo 2^64 gives 30000000000000000000 − 36893488147419103232 =
            // −6893488147419103232.
            Assert.Equal(-6893488147419103232L, Value("big * 10000000000", Filled));
            // Converting qty to BigInt first keeps 3 × 1,000,000,000 = 3,000,000,000 from wrapping
            // at the Int range.
            Assert.Equal(3000000000L, Value("TOBIGINT(qty) * 1000000000", Filled));
            // Int plus BigInt is worked out as BigInt: 3 + 3,000,000,000.
            Assert.Equal(3000000003L, Value("qty + big", Filled));
            // The decimal maximum plus 1 throws rather than wrapping the way the integer types do.
            Assert.Throws<OverflowException>(() => Value("TODECIMAL('79228162514264337593543950335') + 1", Filled));
        }
    }
}
