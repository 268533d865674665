/*
 * Checks table schemas: column types, identities, default values, constraints, indexes, foreign
 * keys, a full-text index and column captions. These are set through NewTable and CreateTable,
 * created or dropped on an open table, or changed with AlterTable. Most tests reopen the database
 * to show that the schema and rows were written to the file. AlterTable tests check that rows are
 * kept, that renames carry through to indexes, defaults and constraints, and that a refused change
 * leaves the table as it was. The remaining tests pin the error ids for unknown tables, values of
 * the wrong type and values or names that are too long. Each test uses its own temp database file,
 * which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    public class TableSchemaTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "schema-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// Reads one column in the table's current order, from First until EndOfTable, and leaves
        /// the cursor at the end of the table.
        /// </summary>
        private static List<object> Column(IVistaDBTable table, string column)
        {
            List<object> values = new List<object>();
            table.First();
            while (!table.EndOfTable)
            {
                values.Add(table.Get(column).Value);
                table.Next();
            }
            return values;
        }

        [Fact]
        public void TableWithColumnsOfSeveralTypesKeepsTheirValues()
        {
            DateTime when = new DateTime(2024, 2, 29, 13, 14, 15);
            Guid id = Guid.NewGuid();
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Items");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 40);
                schema.AddColumn("Price", VistaDBType.Decimal, 10, 2);
                schema.AddColumn("Stamp", VistaDBType.DateTime);
                schema.AddColumn("Active", VistaDBType.Bit);
                schema.AddColumn("Key", VistaDBType.UniqueIdentifier);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                table.Insert();
                table.PutInt32("Id", 7);
                table.PutString("Name", "Lamp");
                table.PutDecimal("Price", 12.5m);
                table.PutDateTime("Stamp", when);
                table.PutBoolean("Active", true);
                table.PutGuid("Key", id);
                table.Post();
                table.Close();
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTableSchema schema = db.TableSchema("Items");
                Assert.Equal(6, schema.ColumnCount);
                Assert.Equal(VistaDBType.Decimal, schema["Price"].Type);
                IVistaDBTable table = db.OpenTable("Items", false, false);
                table.First();
                // Assert.Equal compares these boxed values with Equals, so each one must come back
                // as the CLR type it was put as, for example 7 as an int and 12.5m as a decimal.
                Assert.Equal(7, table.Get("Id").Value);
                Assert.Equal("Lamp", table.Get("Name").Value);
                Assert.Equal(12.5m, table.Get("Price").Value);
                Assert.Equal(when, table.Get("Stamp").Value);
                Assert.Equal(true, table.Get("Active").Value);
                Assert.Equal(id, table.Get("Key").Value);
                table.Close();
            }
        }

        [Fact]
        public void IdentityDefaultAndConstraintApplyOnInsert()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Orders");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Qty", VistaDBType.Int);
                schema.AddColumn("Note", VistaDBType.NVarChar, 20);
                // The identity is given as seed and step expressions in strings, here seed 1 and
                // step 1.
                schema.DefineIdentity("Id", "1", "1");
                // The default is an SQL expression, so the string literal keeps its quotes. The
                // value stored in rows is none, without quotes.
                schema.DefineDefaultValue("Note", "'none'", false, null);
                schema.DefineConstraint("QtyPositive", "Qty > 0", null, true, true, false);
                IVistaDBTable table = db.CreateTable(schema, false, false);

                foreach (int qty in new[] { 5, 3, 9 })
                {
                    table.Insert();
                    table.PutInt32("Qty", qty);
                    table.Post();
                }
                // None of the three inserts set Id, so the identity gives them 1, 2 and 3, and the
                // default fills every Note.
                Assert.Equal(new List<object> { 1, 2, 3 }, Column(table, "Id"));
                Assert.Equal(new List<object> { "none", "none", "none" }, Column(table, "Note"));

                table.Insert();
                table.PutInt32("Qty", -1);
                // A value of -1 breaks "Qty > 0". Post fails with 250, the same id a duplicate key
                // gives, and the row count stays at 3.
                VistaDBException error = Assert.Throws<VistaDBException>(() => table.Post());
                Assert.Equal(250, error.ErrorId);
                Assert.Equal(3, table.RowCount);
                table.Close();
            }
        }

        [Fact]
        public void IdentityDefaultAndConstraintAreReadBackWhenTheDatabaseIsReopened()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Orders");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Qty", VistaDBType.Int);
                schema.AddColumn("Note", VistaDBType.NVarChar, 20);
                schema.DefineIdentity("Id", "10", "5");
                schema.DefineDefaultValue("Note", "'none'", false, null);
                schema.DefineConstraint("QtyPositive", "Qty > 0", null, true, true, false);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                table.Insert();
                table.PutInt32("Qty", 1);
                table.Post();
                table.Close();
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTableSchema schema = db.TableSchema("Orders");
                Assert.Equal("5", schema.Identities["Id"].StepExpression);
                Assert.Equal("'none'", schema.DefaultValues["Note"].Expression);
                Assert.Equal("Qty > 0", schema.Constraints["QtyPositive"].Expression);

                IVistaDBTable table = db.OpenTable("Orders", false, false);
                table.Insert();
                table.PutInt32("Qty", 2);
                table.Post();
                Assert.Equal(new List<object> { 10, 15 }, Column(table, "Id"));
                Assert.Equal(new List<object> { "none", "none" }, Column(table, "Note"));

                table.Insert();
                table.PutInt32("Qty", 0);
                // Zero also fails the constraint, which shows that the constraint read back from
                // the file is enforced and not only listed.
                Assert.Equal(250, Assert.Throws<VistaDBException>(() => table.Post()).ErrorId);
                table.Close();
            }
        }

        /// <summary>
        /// Table C with primary key PK_C, and table O whose schema the define action fills.
        /// </summary>
        private void CreateParentAndOther(Action<IVistaDBTableSchema> define)
        {
            // The database is closed before this helper returns, so callers open the file again to
            // work on O.
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("C");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.DefineIndex("PK_C", "Id", true, true);
                db.CreateTable(schema, false, false).Close();
                schema = db.NewTable("O");
                schema.AddColumn("OId", VistaDBType.Int);
                schema.AddColumn("CId", VistaDBType.Int);
                schema.AddColumn("Note", VistaDBType.NVarChar, 20);
                define(schema);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                // The full-text index and the foreign key to C are created only when the define
                // action added IX_Note. Callers that define nothing get an O without them.
                if (schema.Indexes.ContainsKey("IX_Note"))
                {
                    table.CreateFTSIndex("FTS", "Note");
                    table.CreateForeignKey("FK_O_C", "CId", "C", VistaDBReferentialIntegrity.None, VistaDBReferentialIntegrity.None, "");
                }
                table.Close();
            }
        }

        private static string Rules(IVistaDBTableSchema schema)
        {
            // Five groups are separated by spaces: identities, defaults, constraints, foreign keys
            // and indexes, with names inside a group joined by commas. An empty group adds nothing
            // between its spaces, so a schema holding only the index IX_N2 gives four spaces and
            // then IX_N2.
            return string.Join(" ", new[] { string.Join(",", schema.Identities.Keys), string.Join(",", schema.DefaultValues.Keys), string.Join(",", schema.Constraints.Keys), string.Join(",", schema.ForeignKeys.Keys), string.Join(",", schema.Indexes.Keys) });
        }

        [Fact]
        public void RulesCreatedOnAnOpenTableAreKeptWhenTheDatabaseIsReopened()
        {
            // The empty delegate leaves O with no rules, so everything the Rules string shows
            // afterwards was created on the open table.
            CreateParentAndOther(delegate { });
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTable table = db.OpenTable("O", false, false);
                table.CreateIdentity("OId", "1", "1");
                table.CreateDefaultValue("Note", "'n'", false, null);
                table.CreateConstraint("CK_O", "OId > 0", "", true, true, false);
                table.CreateForeignKey("FK_O_C", "CId", "C", VistaDBReferentialIntegrity.None, VistaDBReferentialIntegrity.None, "");
                table.Close();
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
                Assert.Equal("OId Note CK_O FK_O_C FK_O_C", Rules(db.TableSchema("O")));
        }

        [Fact]
        public void RulesAndIndexesDroppedOnAnOpenTableStayDropped()
        {
            CreateParentAndOther(delegate(IVistaDBTableSchema schema)
            {
                schema.DefineIdentity("OId", "1", "1");
                schema.DefineDefaultValue("Note", "'n'", false, null);
                schema.DefineConstraint("CK_O", "OId > 0", "", true, true, false);
                schema.DefineIndex("IX_Note", "Note", false, false);
            });
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTable table = db.OpenTable("O", false, false);
                table.DropIdentity("OId");
                table.DropDefaultValue("Note");
                table.DropConstraint("CK_O");
                table.RenameIndex("IX_Note", "IX_N2");
                table.DropFTSIndex();
                table.DropForeignKey("FK_O_C");
                // This row is accepted only because the rules are gone. OId 0 would break CK_O,
                // and CId 9 has no row in the empty table C to refer to.
                table.Insert();
                table.PutInt32("OId", 0);
                table.PutInt32("CId", 9);
                table.Post();
                table.Close();
                // After the drops, only the renamed index is left in the schema.
                Assert.Equal("    IX_N2", Rules(db.TableSchema("O")));
                table = db.OpenTable("O", false, false);
                // The index being dropped is the table's active one.
                table.ActiveIndex = "IX_N2";
                table.DropIndex("IX_N2");
                table.Close();
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
                Assert.Equal("    ", Rules(db.TableSchema("O")));
        }

        [Fact]
        public void IndexDroppedThroughAlterTableStaysDropped()
        {
            // Defining IX_Note also makes the helper add the FTS index and the FK_O_C foreign key.
            CreateParentAndOther(delegate(IVistaDBTableSchema schema) { schema.DefineIndex("IX_Note", "Note", false, false); });
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTableSchema changed = db.TableSchema("O");
                changed.DropIndex("IX_Note");
                db.AlterTable("O", changed);
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
                Assert.Equal("FK_O_C,FTS", string.Join(",", db.TableSchema("O").Indexes.Keys));
        }

        /// <summary>
        /// The seed and the last value given stay with the table when it closes, so a deleted
        /// row's id is not given again after a reopen.
        /// </summary>
        [Fact]
        public void IdentityKeepsItsSeedAndLastValueWhenTheDatabaseIsReopened()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
                db.ExecuteSql("CREATE TABLE U (Id INT IDENTITY(100,5), Name NVARCHAR(20))", null).Dispose();
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                foreach (string name in new[] { "a", "b", "c" })
                    db.ExecuteSql("INSERT INTO U (Name) VALUES (@n)", new Dictionary<string, object> { { "n", name } }).Dispose();
                // With IDENTITY(100,5) the three rows get 100, 105 and 110, and the row with 110
                // is the last one given, which is deleted here.
                db.ExecuteSql("DELETE FROM U WHERE Id = 110", null).Dispose();
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                db.ExecuteSql("INSERT INTO U (Name) VALUES ('d')", null).Dispose();
                IVistaDBTable table = db.OpenTable("U", false, false);
                // The insert after the reopen gets 115, not 110, so the last value given was kept
                // in the file rather than worked out from the rows left.
                Assert.Equal(new List<object> { 100, 105, 115 }, Column(table, "Id"));
                table.Close();
            }
        }

        [Fact]
        public void AlterTableAddsAndDropsColumnsAndKeepsRows()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("People");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 30);
                schema.AddColumn("Age", VistaDBType.Int);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                foreach (var p in new[] { (1, "Ann", 30), (2, "Bob", 40) })
                {
                    table.Insert();
                    table.PutInt32("Id", p.Item1);
                    table.PutString("Name", p.Item2);
                    table.PutInt32("Age", p.Item3);
                    table.Post();
                }
                table.Close();

                IVistaDBTableSchema changed = db.TableSchema("People");
                changed.AddColumn("City", VistaDBType.NVarChar, 30);
                changed.DropColumn("Age");
                db.AlterTable("People", changed);

                table = db.OpenTable("People", false, false);
                Assert.Equal(new List<object> { 1, 2 }, Column(table, "Id"));
                Assert.Equal(new List<object> { "Ann", "Bob" }, Column(table, "Name"));
                // A column added by AlterTable is null in the rows that existed before.
                Assert.Equal(new List<object> { null, null }, Column(table, "City"));
                // ThrowsAny accepts any exception type, since only the failure matters for reading
                // a dropped column.
                Assert.ThrowsAny<Exception>(() => table.Get("Age"));
                table.Close();
            }
        }

        [Fact]
        public void CaptionAndDescriptionGivenThroughAlterTableAreReadBack()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("T");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 40);
                db.CreateTable(schema, false, false).Close();
                IVistaDBTableSchema changed = db.TableSchema("T");
                changed.DefineColumnAttributes("Id", true, false, false, false, "Number", "the id");
                db.AlterTable("T", changed);
                Assert.Equal("Number", db.TableSchema("T")["Id"].Caption);
            }
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                Assert.Equal("Number", db.TableSchema("T")["Id"].Caption);
                Assert.Equal("the id", db.TableSchema("T")["Id"].Description);
            }
        }

        [Fact]
        public void AlterTableChangesColumnsOfATableWithAPrimaryKey()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Customer");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 40);
                schema.AddColumn("Country", VistaDBType.NVarChar, 20);
                schema.AddColumn("Notes", VistaDBType.NVarChar, 20);
                schema.DefineIndex("PK_Customer", "Id", true, true);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                foreach (var c in new[] { (1, "Ann", "NL"), (2, "Bob", "DE") })
                {
                    table.Insert();
                    table.PutInt32("Id", c.Item1);
                    table.PutString("Name", c.Item2);
                    table.PutString("Country", c.Item3);
                    table.Post();
                }
                table.Close();

                IVistaDBTableSchema changed = db.TableSchema("Customer");
                changed.AddColumn("Email", VistaDBType.NVarChar, 60);
                // Renaming the column keeps its data, so the countries come back under Land.
                changed.AlterColumnName("Country", "Land");
                changed.DropColumn("Notes");
                db.AlterTable("Customer", changed);

                // The primary key keeps its Primary flag through the alter, and Find on it still
                // reaches row 2.
                Assert.True(db.TableSchema("Customer").Indexes["PK_Customer"].Primary);
                table = db.OpenTable("Customer", false, false);
                Assert.Equal(new List<object> { "NL", "DE" }, Column(table, "Land"));
                Assert.Equal(new List<object> { null, null }, Column(table, "Email"));
                Assert.ThrowsAny<Exception>(() => table.Get("Notes"));
                Assert.True(table.Find("2", "PK_Customer", false, false));
                Assert.Equal("Bob", table.Get("Name").Value);
                table.Close();
            }
        }

        /// <summary>
        /// The altered table's identity carries on from the highest value its rows hold.
        /// </summary>
        [Fact]
        public void AlterTableKeepsTheIdentityOfATable()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("C");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 20);
                schema.AddColumn("Notes", VistaDBType.NVarChar, 20);
                schema.DefineIdentity("Id", "100", "5");
                IVistaDBTable table = db.CreateTable(schema, false, false);
                foreach (string name in new[] { "Ann", "Bob" })
                {
                    table.Insert();
                    table.PutString("Name", name);
                    table.Post();
                }
                table.Close();

                IVistaDBTableSchema changed = db.TableSchema("C");
                changed.AddColumn("E", VistaDBType.Int);
                changed.AlterColumnName("Name", "Nm");
                changed.DropColumn("Notes");
                db.AlterTable("C", changed);

                table = db.OpenTable("C", false, false);
                table.Insert();
                table.PutString("Nm", "Cid");
                table.Post();
                // The rows held 100 and 105 before the alter, and the next value after it is 110.
                Assert.Equal(new List<object> { 100, 105, 110 }, Column(table, "Id"));
                Assert.Equal(new List<object> { "Ann", "Bob", "Cid" }, Column(table, "Nm"));
                table.Close();
            }
        }

        /// <summary>
        /// Table T with PK_T on Id, IX_T_Name on Name, the defaults Cnt = Qty * 10 and
        /// Name = 'Qty', the constraint CK_T = Qty <= QtyMax, and the rows 1 'a' and 2 'b'.
        /// </summary>
        private static void CreateRuledTable(IVistaDBDatabase db)
        {
            IVistaDBTableSchema schema = db.NewTable("T");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 20);
            schema.AddColumn("Qty", VistaDBType.Int);
            schema.AddColumn("QtyMax", VistaDBType.Int);
            schema.AddColumn("Cnt", VistaDBType.Int);
            schema.DefineIndex("PK_T", "Id", true, true);
            schema.DefineIndex("IX_T_Name", "Name", false, false);
            schema.DefineDefaultValue("Cnt", "Qty * 10", false, "");
            // The default for Name is the string 'Qty'. It must not change when the Qty column is
            // renamed, because it is not a column reference.
            schema.DefineDefaultValue("Name", "'Qty'", false, "");
            schema.DefineConstraint("CK_T", "Qty <= QtyMax", "", true, true, false);
            db.CreateTable(schema, false, false).Close();
            // Both rows leave Cnt unset, so the Cnt default gives them 10 and 20.
            Insert(db, "Id, Name, Qty", 1, "a", 1);
            Insert(db, "Id, Name, Qty", 2, "b", 2);
        }

        private static void Insert(IVistaDBDatabase db, string columns, int id, string name, int qty)
        {
            Dictionary<string, object> values = new Dictionary<string, object> { { "id", id }, { "name", name }, { "qty", qty } };
            // The column list comes from the caller so that renamed columns can be named. QtyMax
            // is always 5, and Cnt is left out so that its default applies.
            db.ExecuteSql("INSERT INTO T (" + columns + ", QtyMax) VALUES (@id, @name, @qty, 5)", values).Dispose();
        }

        /// <summary>
        /// The index keys, the default and the constraint follow the renamed column as a name:
        /// QtyMax and the string 'Qty' stay.
        /// </summary>
        [Theory]
        [InlineData("Name", "FullName", "Qty <= QtyMax", "Qty * 10")]
        [InlineData("Id", "Num", "Qty <= QtyMax", "Qty * 10")]
        [InlineData("Qty", "Amount", "Amount <= QtyMax", "Amount * 10")]
        public void AlterTableRenamesAColumnThatAnIndexADefaultOrAConstraintUses(string column, string newName, string constraint, string defaultValue)
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                CreateRuledTable(db);
                IVistaDBTableSchema changed = db.TableSchema("T");
                changed.AlterColumnName(column, newName);
                db.AlterTable("T", changed);

                // Replace swaps in the new name. For example, Qty renamed to Amount gives "Id,
                // Name, Amount".
                string columns = string.Join(", ", new[] { "Id", "Name", "Qty" }).Replace(column, newName);
                // Row 3 is given the name "0" and Qty 3, so the Cnt default, still tied to the
                // renamed Qty where that applies, gives 30.
                Insert(db, columns, 3, "0", 3);
                // The first insert reuses Id 3 and breaks PK_T. The second sets Qty 9 above QtyMax
                // 5 and breaks CK_T. Both fail with 250.
                Assert.Equal(250, Assert.Throws<VistaDBException>(() => Insert(db, columns, 3, "d", 1)).ErrorId);
                Assert.Equal(250, Assert.Throws<VistaDBException>(() => Insert(db, columns, 4, "d", 9)).ErrorId);
                IVistaDBTableSchema schema = db.TableSchema("T");
                Assert.Equal(constraint, schema.Constraints["CK_T"].Expression);
                Assert.Equal(defaultValue, schema.DefaultValues["Cnt"].Expression);
                // When Name is renamed, its default moves to the new key. The expression stays
                // 'Qty' in every case.
                Assert.Equal("'Qty'", schema.DefaultValues[column == "Name" ? newName : "Name"].Expression);
                IVistaDBTable table = db.OpenTable("T", false, false);
                table.ActiveIndex = "IX_T_Name";
                // In IX_T_Name order, "0" comes before "a" and "b", so Cnt reads 30, 10, 20 for
                // rows 3, 1 and 2.
                Assert.Equal(new List<object> { "0", "a", "b" }, Column(table, column == "Name" ? newName : "Name"));
                Assert.Equal(new List<object> { 30, 10, 20 }, Column(table, "Cnt"));
                Assert.True(table.Find("2", "PK_T", false, false));
                table.Close();
            }
        }

        [Fact]
        public void AlterTableRenamesAnIdentityColumnAndTheIdentityCarriesOn()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // IDENTITY(1,2) gives the two rows 1 and 3.
                db.ExecuteSql("CREATE TABLE T4 (Id INT IDENTITY(1,2), Name NVARCHAR(20))", null).Dispose();
                db.ExecuteSql("INSERT INTO T4 (Name) VALUES ('a')", null).Dispose();
                db.ExecuteSql("INSERT INTO T4 (Name) VALUES ('b')", null).Dispose();
                IVistaDBTableSchema changed = db.TableSchema("T4");
                changed.AlterColumnName("Id", "Num");
                db.AlterTable("T4", changed);

                db.ExecuteSql("INSERT INTO T4 (Name) VALUES (@n)", new Dictionary<string, object> { { "n", "c" } }).Dispose();
                // The insert after Id is renamed to Num gets 5, so the identity moved with the
                // column.
                Assert.Equal(new List<object> { 1, 3, 5 }, Column(db.OpenTable("T4", false, false), "Num"));
            }
        }

        [Fact]
        public void AlterTableRefusesADefaultThatDoesNotParseAndKeepsTheTable()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                CreateRuledTable(db);
                IVistaDBTableSchema changed = db.TableSchema("T");
                // The default refers to a column named Nope that T does not have.
                changed.DefineDefaultValue("Qty", "Nope + 1", false, "");
                VistaDBException error = Assert.Throws<VistaDBException>(() => db.AlterTable("T", changed));
                // AlterTable reports error 285.
                Assert.True(error.Contains(285));

                // The refused alter leaves T's defaults and rows exactly as they were before.
                Assert.Equal("Cnt,Name", string.Join(",", db.TableSchema("T").DefaultValues.Keys));
                Assert.Equal(new List<object> { 1, 2 }, Column(db.OpenTable("T", false, false), "Qty"));
            }
        }

        [Fact]
        public void AlteredTableIsAlteredAgainAndDroppedInTheSameOpen()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("D");
                schema.AddColumn("Id", VistaDBType.Int);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                foreach (int id in new[] { 1, 2 })
                {
                    table.Insert();
                    table.PutInt32("Id", id);
                    table.Post();
                }
                table.Close();

                IVistaDBTableSchema changed = db.TableSchema("D");
                changed.AddColumn("E", VistaDBType.Int);
                db.AlterTable("D", changed);
                table = db.OpenTable("D", false, false);
                table.Insert();
                table.PutInt32("Id", 3);
                table.Post();
                table.Close();
                changed = db.TableSchema("D");
                changed.AddColumn("F", VistaDBType.Int);
                // The second alter works on a table that was already altered and then written to
                // in the same open, and row 3 survives both alters.
                db.AlterTable("D", changed);

                table = db.OpenTable("D", false, false);
                Assert.Equal(new List<object> { 1, 2, 3 }, Column(table, "Id"));
                table.Close();
                db.DropTable("D");
                // A table created with the dropped table's name in the same open starts empty and
                // holds only the new column X.
                db.ExecuteSql("CREATE TABLE D (X INT)", null).Dispose();
                db.ExecuteSql("INSERT INTO D (X) VALUES (7)", null).Dispose();
                table = db.OpenTable("D", false, false);
                Assert.Equal(new List<object> { 7 }, Column(table, "X"));
                table.Close();
            }
        }

        [Fact]
        public void DroppedOrUnknownTableCannotBeOpened()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                VistaDBException missing = Assert.Throws<VistaDBException>(() => db.OpenTable("Nowhere", false, false));
                // An unknown table gives 125, with 126 also among the reported errors. A dropped
                // table reports 126 as well.
                Assert.Equal(125, missing.ErrorId);
                Assert.True(missing.Contains(126));

                IVistaDBTableSchema schema = db.NewTable("Temp");
                schema.AddColumn("Id", VistaDBType.Int);
                db.CreateTable(schema, false, false).Close();
                db.DropTable("Temp");
                Assert.True(Assert.Throws<VistaDBException>(() => db.OpenTable("Temp", false, false)).Contains(126));
            }
        }

        [Fact]
        public void ValueOfTheWrongTypeIsRefused()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Numbers");
                schema.AddColumn("Id", VistaDBType.Int);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                table.Insert();
                // The type is checked at Put, before Post, and a Guid put into an Int column fails
                // with 302.
                VistaDBException error = Assert.Throws<VistaDBException>(() => table.PutGuid("Id", Guid.NewGuid()));
                Assert.Equal(302, error.ErrorId);
                table.Close();
            }
        }

        [Fact]
        public void TooLongValueOrTableNameIsRefused()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Dept");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 5);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                table.Insert();
                table.PutInt32("Id", 1);
                // Exactly five characters fit the NVarChar(5) column.
                table.PutString("Name", "abcde");
                table.Post();
                table.Insert();
                // Ten characters fail at Put with 301, and the exception's Data carries the column
                // name and the refused value.
                VistaDBException error = Assert.Throws<VistaDBException>(() => table.PutString("Name", "abcdefghij"));
                Assert.Equal(301, error.ErrorId);
                Assert.Equal("Name", error.Data["Column"]);
                Assert.Equal("abcdefghij", error.Data["Value"]);
                table.Close();
                Dictionary<string, object> values = new Dictionary<string, object> { { "Name", "abcdefghij" } };
                // SQL inserts and updates that pass the same value through a parameter also fail
                // with 301. The table keeps only the first row's "abcde".
                Assert.True(Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql("INSERT INTO Dept (Id, Name) VALUES (2, @Name)", values).Dispose()).Contains(301));
                Assert.True(Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql("UPDATE Dept SET Name = @Name", values).Dispose()).Contains(301));
                Assert.Equal(new List<object> { "abcde" }, Column(db.OpenTable("Dept", false, false), "Name"));

                IVistaDBTableSchema longName = db.NewTable(new string('T', 300));
                longName.AddColumn("Id", VistaDBType.Int);
                // A 300-character table name is refused with 119 when the table is created.
                VistaDBException name = Assert.Throws<VistaDBException>(() => db.CreateTable(longName, false, false));
                Assert.Equal(119, name.ErrorId);
                Assert.Contains("name exceeds maximum", name.Message);
            }
        }

        /// <summary>
        /// Text and NText are not limited by the column that carries a value to them.
        /// </summary>
        [Fact]
        public void TextTakesAValueLongerThanAnyCharacterColumn()
        {
            // The 10,000-character value is longer than the NVarChar lengths used elsewhere in
            // these tests.
            string big = new string('x', 10000);
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("Docs");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Tx", VistaDBType.Text);
                schema.AddColumn("NTx", VistaDBType.NText);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                table.Insert();
                table.PutInt32("Id", 1);
                table.PutString("Tx", big);
                table.PutString("NTx", big + "y");
                table.Post();
                table.Close();
                // The SQL insert stores an even longer value through a parameter and leaves NTx
                // unset in row 2.
                db.ExecuteSql("INSERT INTO Docs (Id, Tx) VALUES (2, @t)", new Dictionary<string, object> { { "t", big + "z" } }).Dispose();
                Assert.Equal(new List<object> { big, big + "z" }, Column(db.OpenTable("Docs", false, false), "Tx"));
                // Only row 1's NTx is read back here, and it holds the value with the "y"
                // appended.
                Assert.Equal(big + "y", Column(db.OpenTable("Docs", false, false), "NTx")[0]);
            }
        }
    }
}
