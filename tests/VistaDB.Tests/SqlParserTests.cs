using System;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    /// <summary>
    /// The SQL expression parser through IVistaDBDatabase.ExecuteSql: operator precedence and
    /// the errors of expressions it cannot read.
    /// </summary>
    public class SqlParserTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "sqlparser-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly IVistaDBDatabase db;

        public SqlParserTests()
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
        /// Prefix signs and ~ bind before * / %, those before + -, those before comparisons,
        /// then NOT, AND, OR; operators of one level group from the left. A comparison is a
        /// select-list value; "name = expr" stays an alias.
        /// </summary>
        [Theory]
        [InlineData("SELECT 5 * -7", "-35")]
        [InlineData("SELECT 5 - -7", "12")]
        [InlineData("SELECT 5 * ~1", "-10")]
        [InlineData("SELECT -(2 + 3) * 2", "-10")]
        [InlineData("SELECT 2 + 3 * 4", "14")]
        [InlineData("SELECT 10 - 2 - 3", "5")]
        [InlineData("SELECT 12 / 2 * 3", "18")]
        [InlineData("SELECT 1 + 2 = 3", "True")]
        [InlineData("SELECT NOT 1 = 2 AND 1 = 2", "False")]
        [InlineData("SELECT 1 = 1 OR 1 = 2 AND 1 = 2", "True")]
        [InlineData("SELECT x = 5 * -2", "-10")]
        public void OperatorsFollowSqlPrecedence(string sql, string expected)
        {
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
            {
                result.FirstRow();
                Assert.Equal(expected, result.GetValue(0).ToString());
            }
        }

        private int ErrorOf(string sql)
        {
            return Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql(sql, null).Dispose()).ErrorId;
        }

        /// <summary>
        /// A name followed by "(" that is no function is error 607 (not a column, nor a word that
        /// starts no statement), in a select list or a WHERE; an operator with no operand after it
        /// is the end-of-text error 502.
        /// </summary>
        [Fact]
        public void UnknownFunctionsAndMissingOperandsAreRefused()
        {
            IVistaDBTableSchema schema = db.NewTable("T");
            schema.AddColumn("Id", VistaDBType.Int);
            db.CreateTable(schema, false, false).Close();
            VistaDBException error = Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql("SELECT FOO(1)", null).Dispose());
            Assert.Equal(607, error.ErrorId);
            Assert.Contains("FOO", error.Message);
            Assert.Equal(607, ErrorOf("SELECT Id FROM T WHERE FOO(Id) = 1"));
            Assert.Equal(502, ErrorOf("SELECT 5 * -"));
        }
    }
}
