/*
 * Tests database file features: encryption with a phrase, refusal of a wrong phrase, read-only
 * opening, and export and import of XML schema and data. It also checks that tables opened during
 * AlterTable or ExportXml get closed. Each test builds a fresh file through CreatePeople,
 * ExportTAndU or CreateDatabase and then reopens it or a second target file. Rows and Columns turn
 * query results and schemas into strings for compact comparison, and Dispose deletes whichever of
 * the four paths exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    public class DatabaseFileTests : IDisposable
    {
        private const string Phrase = "secret phrase";
        /// <summary>
        /// The names are rare words, so a match in the file bytes cannot come from unrelated
        /// content.
        /// </summary>
        private static readonly string[] Names = { "Quetzalcoatl", "Xylophonist", "Zanzibarian" };

        private readonly string file = Path.Combine(Path.GetTempPath(), "dbfile-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly string xml = Path.Combine(Path.GetTempPath(), "dbfile-" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly string target = Path.Combine(Path.GetTempPath(), "dbfile-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            // xml + ".schema" is where ExportTAndU writes the schema-only export.
            foreach (string other in new[] { target, xml + ".schema" })
                if (File.Exists(other))
                    File.Delete(other);
            if (File.Exists(file))
                File.Delete(file);
            if (File.Exists(xml))
                File.Delete(xml);
        }

        /// <summary>
        /// A database with one table of three rows, closed again.
        /// </summary>
        private void CreatePeople(string phrase)
        {
            // A null phrase creates an unencrypted file, which is what the XML tests use.
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, phrase))
            {
                IVistaDBTableSchema schema = db.NewTable("People");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 50);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                for (int i = 0; i < Names.Length; i++)
                {
                    table.Insert();
                    table.PutInt32("Id", i + 1);
                    table.PutString("Name", Names[i]);
                    table.Post();
                }
                table.Close();
            }
        }

        private static List<string> ReadNames(IVistaDBDatabase db)
        {
            List<string> names = new List<string>();
            IVistaDBTable table = db.OpenTable("People", false, false);
            for (table.First(); !table.EndOfTable; table.Next())
                names.Add((string)table.Get("Name").Value);
            table.Close();
            return names;
        }

        /// <summary>
        /// The bytes are searched three ways: as UTF-16 from offset 0, as UTF-16 from offset 1, and
        /// as ASCII. The shifted decode catches UTF-16 text that starts on an odd byte, which the
        /// first decode would misalign.
        /// </summary>
        private bool FileHolds(string text)
        {
            byte[] bytes = File.ReadAllBytes(file);
            string wide = Encoding.Unicode.GetString(bytes);
            string wideShifted = Encoding.Unicode.GetString(bytes, 1, bytes.Length - 1);
            string narrow = Encoding.ASCII.GetString(bytes);
            return wide.Contains(text) || wideShifted.Contains(text) || narrow.Contains(text);
        }

        [Fact]
        public void EncryptedDatabaseKeepsNoPlainTextAndReadsBackWithItsPhrase()
        {
            CreatePeople(Phrase);

            foreach (string name in Names)
                Assert.False(FileHolds(name), name);
            Assert.False(FileHolds("People"));

            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, Phrase))
                Assert.Equal(Names, ReadNames(db));
        }

        /// <summary>
        /// The three cases are a wrong phrase, no phrase for an encrypted file, and a phrase for an
        /// unencrypted file. Each open is refused with error id 116.
        /// </summary>
        [Theory]
        [InlineData(Phrase, "another phrase")]
        [InlineData(Phrase, null)]
        [InlineData(null, Phrase)]
        public void OpeningWithAnotherPhraseIsRefusedAndLeavesTheFileClosed(string created, string given)
        {
            CreatePeople(created);

            VistaDBException refused = Assert.Throws<VistaDBException>(() => VistaDBEngine.OpenDatabase(file, true, false, given));
            Assert.Equal(116, refused.ErrorId);

            // The refused open let go of the file: the right phrase opens it exclusively.
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, created))
                Assert.Equal(Names, ReadNames(db));
        }

        [Fact]
        public void ReadOnlyDatabaseRefusesInsertsThroughItsTablesAndSql()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // Each ExecuteSql result is disposed, so no result stays open when the database
                // closes.
                db.ExecuteSql("CREATE TABLE T (Id INT, Name NVARCHAR(20))", null).Dispose();
                db.ExecuteSql("INSERT INTO T (Id, Name) VALUES (1, 'a')", null).Dispose();
            }

            // Opened with false and true, the database refuses writes: both Post and the SQL
            // INSERT throw error id 208. A SELECT still runs and shows only the original row 1.
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, false, true, null))
            {
                IVistaDBTable table = db.OpenTable("T", false, false);
                table.Insert();
                table.PutInt32("Id", 2);
                table.PutString("Name", "b");
                Assert.Equal(208, Assert.Throws<VistaDBException>(() => table.Post()).ErrorId);
                Assert.Equal(208, Assert.Throws<VistaDBException>(() => db.ExecuteSql("INSERT INTO T (Id, Name) VALUES (3, 'c')", null)).ErrorId);

                IVistaDBQueryResult result = db.ExecuteSql("SELECT Id FROM T", null);
                List<int> ids = new List<int>();
                for (result.FirstRow(); !result.EndOfTable; result.NextRow())
                    ids.Add((int)result.GetValue(0));
                result.Dispose();
                Assert.Equal(new[] { 1 }, ids);
                table.Close();
            }
        }

        [Fact]
        public void ExportXmlWritesTheTablesAndTheirRows()
        {
            CreatePeople(null);
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
                db.ExportXml(xml, VistaDBXmlWriteMode.DataOnly);

            DataSet data = new DataSet();
            // ReadXml without a schema infers column types, so Id is compared with the strings
            // "1", "2" and "3".
            data.ReadXml(xml);
            DataTable people = data.Tables["People"];
            Assert.NotNull(people);
            Assert.Equal(Names.Length, people.Rows.Count);
            for (int i = 0; i < Names.Length; i++)
            {
                Assert.Equal((i + 1).ToString(), people.Rows[i]["Id"]);
                Assert.Equal(Names[i], people.Rows[i]["Name"]);
            }
        }

        [Fact]
        public void ExportRootAndRefusedOpenNameTheDatabaseFile()
        {
            CreatePeople(Phrase);
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, Phrase))
                db.ExportXml(xml, VistaDBXmlWriteMode.DataOnly);
            DataSet data = new DataSet();
            data.ReadXml(xml);
            // The export's DataSetName is the database file name without its extension, and the
            // refused open's message contains the full path.
            Assert.Equal(Path.GetFileNameWithoutExtension(file), data.DataSetName);

            VistaDBException refused = Assert.Throws<VistaDBException>(() => VistaDBEngine.OpenDatabase(file, true, false, "another phrase"));
            Assert.Contains(file, refused.Message);
        }

        [Fact]
        public void ExportXmlSchemaOnlyDescribesTheTablesWithoutRows()
        {
            CreatePeople(null);
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
                db.ExportXml(xml, VistaDBXmlWriteMode.SchemaOnly);

            DataSet schema = new DataSet();
            // ReadSchema loads the schema written by SchemaOnly, so Id is int and Name keeps
            // MaxLength 50 while no rows are loaded. The raw text must not contain any name
            // either.
            schema.ReadXml(xml, XmlReadMode.ReadSchema);
            DataTable people = schema.Tables["People"];
            Assert.NotNull(people);
            Assert.Equal(typeof(int), people.Columns["Id"].DataType);
            Assert.Equal(50, people.Columns["Name"].MaxLength);
            Assert.Empty(people.Rows);
            Assert.DoesNotContain(Names[0], File.ReadAllText(xml));
        }

        [Fact]
        public void TableThatAlterTableOrExportXmlOpensIsClosedAfterIt()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                db.ExecuteSql("CREATE TABLE D (Id INT, Name NVARCHAR(20))", null).Dispose();
                db.ExecuteSql("INSERT INTO D (Id, Name) VALUES (1, 'a')", null).Dispose();
                IVistaDBTableSchema changed = db.TableSchema("D");
                changed.DefineDefaultValue("Name", "'x'", false, "");
                db.AlterTable("D", changed);
                // The exclusive open after AlterTable, and the CREATE INDEX and DropTable after
                // ExportXml, each need D to be released by the step before them.
                db.OpenTable("D", true, false).Close();

                db.ExportXml(xml, VistaDBXmlWriteMode.DataOnly);
                db.ExecuteSql("CREATE INDEX IX2 ON D (Id)", null).Dispose();
                db.DropTable("D");
            }
        }

        private const string TableT = "CREATE TABLE T (Id INT PRIMARY KEY, Name NVARCHAR(20), Born DATETIME)";
        private const string TableU = "CREATE TABLE U (K INT, V NVARCHAR(10))";

        /// <summary>
        /// T and U with their rows, exported as data to xml and as schema to xml + ".schema".
        /// </summary>
        private void ExportTAndU()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // T has a primary key and a DATETIME column, so an import must bring back keys and
                // dates as well as text. Data and schema go to separate files.
                foreach (string sql in new[] { TableT, TableU, "INSERT INTO T (Id, Name, Born) VALUES (1, 'Ann', '2001-02-03')",
                    "INSERT INTO T (Id, Name, Born) VALUES (2, 'Bo', '1999-12-31')", "INSERT INTO U (K, V) VALUES (7, 'x')" })
                    db.ExecuteSql(sql, null).Dispose();
                db.ExportXml(xml, VistaDBXmlWriteMode.DataOnly);
                db.ExportXml(xml + ".schema", VistaDBXmlWriteMode.SchemaOnly);
            }
        }

        private static string Rows(IVistaDBDatabase db, string sql)
        {
            List<string> rows = new List<string>();
            using (IVistaDBQueryResult result = db.ExecuteSql(sql, null))
                for (result.FirstRow(); !result.EndOfTable; result.NextRow())
                {
                    List<string> values = new List<string>();
                    for (int i = 0; i < result.ColumnCount; i++)
                        values.Add(result.GetValue(i) is DateTime d ? d.ToString("yyyy-MM-dd") : result.GetValue(i).ToString());
                    rows.Add(string.Join("|", values));
                }
            // Cells are joined by "|" and rows by " ; ", for example "1|Ann|2001-02-03 ;
            // 2|Bo|1999-12-31".
            return string.Join(" ; ", rows);
        }

        private static string Columns(IVistaDBTableSchema schema)
        {
            // Each column is shown as name, type and max length, for example "Id Int 4".
            return string.Join(", ", schema.Cast<IVistaDBColumnAttributes>().Select(c => c.Name + " " + c.Type + " " + c.MaxLength));
        }

        /// <summary>
        /// T's two rows, then " / ", then U's single row, matching how the tests join two Rows
        /// calls.
        /// </summary>
        private const string RowsOfTAndU = "1|Ann|2001-02-03 ; 2|Bo|1999-12-31 / 7|x";

        [Fact]
        public void ImportXmlDataOnlyFillsTheTablesTheDatabaseHas()
        {
            ExportTAndU();
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(target, null))
            {
                // DataOnly fills tables that must already exist, so they are created first with
                // the same SQL used for the export.
                db.ExecuteSql(TableT, null).Dispose();
                db.ExecuteSql(TableU, null).Dispose();
                db.ImportXml(xml, VistaDBXmlReadMode.DataOnly, true);
                Assert.Equal(RowsOfTAndU, Rows(db, "SELECT Id, Name, Born FROM T ORDER BY Id") + " / " + Rows(db, "SELECT K, V FROM U"));
            }
        }

        [Fact]
        public void ImportXmlSchemaOnlyCreatesTheTablesThatDataOnlyThenFills()
        {
            ExportTAndU();
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(target, null))
            {
                // SchemaOnly recreates T and U with their column types and the primary index but
                // no rows, so COUNT is 0. DataOnly then fills them, and the restored key refuses a
                // second Id 1 with error id 250.
                db.ImportXml(xml + ".schema", VistaDBXmlReadMode.SchemaOnly, true);
                Assert.Equal("Id Int 4, Name NVarChar 20, Born DateTime 8", Columns(db.TableSchema("T")));
                Assert.Equal("K Int 4, V NVarChar 10", Columns(db.TableSchema("U")));
                Assert.True(db.TableSchema("T").Indexes.Values.Single().Primary);
                Assert.Equal("0", Rows(db, "SELECT COUNT(*) FROM T"));

                db.ImportXml(xml, VistaDBXmlReadMode.DataOnly, true);
                Assert.Equal(RowsOfTAndU, Rows(db, "SELECT Id, Name, Born FROM T ORDER BY Id") + " / " + Rows(db, "SELECT K, V FROM U"));
                Assert.Equal(250, Assert.Throws<VistaDBException>(() => db.ExecuteSql("INSERT INTO T (Id, Name) VALUES (1, 'Cy')", null)).ErrorId);
            }
        }

        [Fact]
        public void ImportXmlIntoReadOnlyDatabaseIsRefusedNamingItsFile()
        {
            ExportTAndU();
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(target, null))
            {
                db.ImportXml(xml + ".schema", VistaDBXmlReadMode.SchemaOnly, true);
                db.ImportXml(xml, VistaDBXmlReadMode.DataOnly, true);
            }
            // Reopened with false and true, the import is refused with error id 337, the message
            // contains the target path, and COUNT stays at 2.
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(target, false, true, null))
            {
                VistaDBException refused = Assert.Throws<VistaDBException>(() => db.ImportXml(xml, VistaDBXmlReadMode.DataOnly, true));
                Assert.Equal(337, refused.ErrorId);
                Assert.Contains(target, refused.Message);
                Assert.Equal("2", Rows(db, "SELECT COUNT(*) FROM T"));
            }
        }
    }
}
