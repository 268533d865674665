/*
 * Tests of foreign keys through the table API and SQL. Each test instance gets its own database
 * file path and a sibling XML path, and Dispose deletes both. Helpers build parent and child
 * tables of integer columns with a unique index named "PK_" plus the table name. The tests check
 * how relationships appear in the schema, the index a foreign key owns, how keys survive
 * AlterTable, XML export, refused definitions, refused inserts and deletes, cascades, and that
 * parent tables opened for checks are released.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    public class RelationshipTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets a fresh GUID-named
        /// file and tests never share a database.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "rel-" + Guid.NewGuid().ToString("N") + ".vdb");

        private string Xml { get { return Path.ChangeExtension(file, ".xml"); } }

        /// <summary>
        /// Both files are checked first because many tests never export XML, and a failed test may
        /// never create the database.
        /// </summary>
        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
            if (File.Exists(Xml))
                File.Delete(Xml);
        }

        /// <summary>
        /// The returned table is left open; callers insert through it and then close it or let the
        /// database's disposal end it.
        /// </summary>
        private static IVistaDBTable CreateTable(IVistaDBDatabase db, string name, string otherColumn)
        {
            IVistaDBTableSchema schema = db.NewTable(name);
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn(otherColumn, VistaDBType.Int);
            schema.DefineIndex("PK_" + name, "Id", true, true);
            return db.CreateTable(schema, false, false);
        }

        /// <summary>
        /// Post stores the row. A refused row makes Post throw, which the refusal tests rely on.
        /// </summary>
        private static void Insert(IVistaDBTable table, int id, string otherColumn, int other)
        {
            table.Insert();
            table.PutInt32("Id", id);
            table.PutInt32(otherColumn, other);
            table.Post();
        }

        /// <summary>
        /// A parent with rows 1 and 2, a child with a row of parent 1, and the child's foreign
        /// key with the delete rule given.
        /// </summary>
        private static void CreateParentAndChild(IVistaDBDatabase db, VistaDBReferentialIntegrity deleteAction, out IVistaDBTable parent, out IVistaDBTable child)
        {
            parent = CreateTable(db, "Parent", "Size");
            child = CreateTable(db, "Child", "ParentId");
            Insert(parent, 1, "Size", 10);
            Insert(parent, 2, "Size", 20);
            // Argument four is the update rule and argument five the delete rule, as the
            // cascade-update test shows. The key is created after parents 1 and 2 exist and before
            // the child row, so the row for parent 1 is checked against them.
            child.CreateForeignKey("FK_Child_Parent", "ParentId", "Parent", VistaDBReferentialIntegrity.None, deleteAction, "Id");
            Insert(child, 100, "ParentId", 1);
        }

        /// <summary>
        /// A parent (Id, primary key) with the row 1 and a child (OId, CId) with a row of it, as a
        /// new user makes them: the foreign key on the table CreateTable returns, the row by SQL.
        /// </summary>
        private IVistaDBDatabase CreateWithForeignKey(string parentName, string childName, string foreignKey)
        {
            // The caller owns and must dispose the returned database. Parent and child are closed
            // before the row is inserted by SQL, as a user running separate steps would do. The
            // child has no index of its own, so any index it shows belongs to the foreign key.
            IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null);
            IVistaDBTableSchema schema = db.NewTable(parentName);
            schema.AddColumn("Id", VistaDBType.Int);
            schema.DefineIndex("PK_" + parentName, "Id", true, true);
            IVistaDBTable parent = db.CreateTable(schema, false, false);
            parent.Insert();
            parent.PutInt32("Id", 1);
            parent.Post();
            parent.Close();
            schema = db.NewTable(childName);
            schema.AddColumn("OId", VistaDBType.Int);
            schema.AddColumn("CId", VistaDBType.Int);
            IVistaDBTable child = db.CreateTable(schema, false, false);
            child.CreateForeignKey(foreignKey, "CId", parentName, VistaDBReferentialIntegrity.Cascade, VistaDBReferentialIntegrity.Cascade, "");
            child.Close();
            InsertChild(db, childName, 6, 1);
            return db;
        }

        private static void InsertChild(IVistaDBDatabase db, string childName, int id, int parentId)
        {
            // Parameter names are given without "@"; the SQL text refers to them as @id and
            // @parent.
            db.ExecuteSql("INSERT INTO " + childName + " (OId, CId) VALUES (@id, @parent)", new Dictionary<string, object> { { "id", id }, { "parent", parentId } }).Dispose();
        }

        private static void DeleteFirstRow(IVistaDBTable table)
        {
            // In the parent this is row Id 1, the one child row 100 refers to.
            table.First();
            table.Delete();
        }

        [Fact]
        public void ForeignKeyIsKeptInTheChildTableSchema()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent, child;
                CreateParentAndChild(db, VistaDBReferentialIntegrity.Cascade, out parent, out child);
                // Single asserts that exactly one foreign key exists. The schema reports the child
                // as ForeignTable and the parent as PrimaryTable.
                IVistaDBRelationshipInformation relationship = db.TableSchema("Child").ForeignKeys.Values.Single();
                Assert.Equal("FK_Child_Parent", relationship.Name);
                Assert.Equal("Child", relationship.ForeignTable);
                Assert.Equal("Parent", relationship.PrimaryTable);
                Assert.Equal("ParentId", relationship.ForeignKey);
                Assert.Equal(VistaDBReferentialIntegrity.Cascade, relationship.DeleteIntegrity);
            }
        }

        [Fact]
        public void ForeignKeyHasAnIndexOfItsNameUntilItIsDropped()
        {
            // The first database is disposed before the file is opened again, so the index check
            // is repeated on the stored schema.
            using (IVistaDBDatabase db = CreateWithForeignKey("C", "O", "FK_O_C"))
                Assert.True(db.TableSchema("O").Indexes["FK_O_C"].FKConstraint);
            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBIndexInformation index = db.TableSchema("O").Indexes["FK_O_C"];
                Assert.True(index.FKConstraint);
                Assert.Equal("CId", index.KeyExpression);
                IVistaDBTable child = db.OpenTable("O", false, false);
                // Dropping the key removes its index as well: the child had no other index, so
                // both collections end up empty.
                child.DropForeignKey("FK_O_C");
                child.Close();
                Assert.Empty(db.TableSchema("O").Indexes.Keys);
                Assert.Empty(db.TableSchema("O").ForeignKeys.Keys);
            }
        }

        [Fact]
        public void AlterTableOfTheChildKeepsItsRowsAndItsForeignKey()
        {
            using (IVistaDBDatabase db = CreateWithForeignKey("C", "O", "FK_O_C"))
            {
                IVistaDBTableSchema schema = db.TableSchema("O");
                schema.AddColumn("Extra", VistaDBType.Int);
                db.AlterTable("O", schema);
                schema = db.TableSchema("O");
                Assert.Equal("FK_O_C", schema.ForeignKeys.Keys.Single());
                Assert.True(schema.Indexes["FK_O_C"].FKConstraint);
                // No parent row 9 exists, so the key still enforces after the alter. A RowCount of
                // 1 shows that row 6 was carried over.
                Assert.Throws<VistaDBException>(() => InsertChild(db, "O", 7, 9));
                IVistaDBTable child = db.OpenTable("O", false, false);
                Assert.Equal(1, child.RowCount);
                child.Close();
                db.DropTable("O");
            }
        }

        [Fact]
        public void AlterTableOfATableThatReferencesItselfKeepsItsForeignKey()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                // E refers to itself through Boss. After the alter, inserting Boss 9 is refused
                // because E has no row with Id 9.
                IVistaDBTable table = CreateTable(db, "E", "Boss");
                table.CreateForeignKey("FK_E_Boss", "Boss", "E", VistaDBReferentialIntegrity.None, VistaDBReferentialIntegrity.None, "");
                table.Close();
                IVistaDBTableSchema schema = db.TableSchema("E");
                schema.AddColumn("Extra", VistaDBType.Int);
                db.AlterTable("E", schema);
                Assert.Equal("FK_E_Boss", db.TableSchema("E").ForeignKeys.Keys.Single());
                Assert.ThrowsAny<VistaDBException>(() => db.ExecuteSql("INSERT INTO E (Id, Boss) VALUES (2, 9)", null).Dispose());
            }
        }

        /// <summary>
        /// Two naming sets: short names and longer names in the usual FK_child_parent form.
        /// </summary>
        [Theory]
        [InlineData("C", "O", "FK_O_C")]
        [InlineData("Customer", "Orders", "FK_Orders_Customer")]
        public void DatabaseWithAForeignKeyIsExportedWithTheRelationshipAndTheRows(string parentName, string childName, string foreignKey)
        {
            using (IVistaDBDatabase db = CreateWithForeignKey(parentName, childName, foreignKey))
            {
                // The export of the schema alone must name the relationship. The second export
                // writes over the same file and must hold rows of both tables.
                db.ExportXml(Xml, VistaDBXmlWriteMode.SchemaOnly);
                Assert.Contains(foreignKey, File.ReadAllText(Xml));
                db.ExportXml(Xml, VistaDBXmlWriteMode.DataOnly);
                string data = File.ReadAllText(Xml);
                Assert.Contains("<Id>1</Id>", data);
                Assert.Contains("<OId>6</OId>", data);
            }
        }

        [Fact]
        public void ForeignKeyWithATakenNameOrAMissingTableIsRefused()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent, child;
                CreateParentAndChild(db, VistaDBReferentialIntegrity.None, out parent, out child);
                // The first call reuses an existing key name and the second names a parent table
                // that does not exist; each is refused with its own ErrorId.
                Assert.Equal(204, Assert.Throws<VistaDBException>(() => child.CreateForeignKey("FK_Child_Parent", "ParentId", "Parent", VistaDBReferentialIntegrity.None, VistaDBReferentialIntegrity.None, "Id")).ErrorId);
                Assert.Equal(125, Assert.Throws<VistaDBException>(() => child.CreateForeignKey("FK_Other", "ParentId", "Missing", VistaDBReferentialIntegrity.None, VistaDBReferentialIntegrity.None, "Id")).ErrorId);
            }
        }

        [Fact]
        public void ChildWithoutItsParentIsRefused()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent, child;
                CreateParentAndChild(db, VistaDBReferentialIntegrity.None, out parent, out child);
                // Only parents 1 and 2 exist. Parent 3 is refused, and the child keeps only row
                // 100.
                Assert.Throws<VistaDBException>(() => Insert(child, 101, "ParentId", 3));
                Assert.Equal(1, child.RowCount);
            }
        }

        [Fact]
        public void DeletingAReferencedParentIsRefusedWithoutCascade()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent, child;
                CreateParentAndChild(db, VistaDBReferentialIntegrity.None, out parent, out child);
                // Row 100 still refers to parent 1, so without a cascade the delete is refused and
                // both parent rows remain.
                Assert.Throws<VistaDBException>(() => DeleteFirstRow(parent));
                Assert.Equal(2, parent.RowCount);
            }
        }

        [Fact]
        public void DeletingAParentCascadesToItsChildren()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent, child;
                CreateParentAndChild(db, VistaDBReferentialIntegrity.Cascade, out parent, out child);
                // The cascade removes child row 100. First then finds no row, so EndOfTable is
                // true.
                DeleteFirstRow(parent);
                Assert.Equal(1, parent.RowCount);
                child.First();
                Assert.True(child.EndOfTable);
            }
        }

        [Fact]
        public void ChangingAParentKeyCascadesToItsChildren()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent = CreateTable(db, "Parent", "Size");
                IVistaDBTable child = CreateTable(db, "Child", "ParentId");
                Insert(parent, 1, "Size", 10);
                // Here the update rule is Cascade and the delete rule None.
                child.CreateForeignKey("FK_Child_Parent", "ParentId", "Parent", VistaDBReferentialIntegrity.Cascade, VistaDBReferentialIntegrity.None, "Id");
                Insert(child, 100, "ParentId", 1);
                // The parent key is edited in place with no Insert call: First, then Put and Post
                // change Id 1 to 5. The cascade moves child row 100's ParentId to 5.
                parent.First();
                parent.PutInt32("Id", 5);
                parent.Post();
                child.First();
                Assert.Equal(5, (int)child.Get("ParentId").Value);
            }
        }

        [Fact]
        public void ParentThatAForeignKeyOrAChildInsertOpensIsClosedAfterIt()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent = CreateTable(db, "Parent", "Size");
                Insert(parent, 1, "Size", 10);
                // Parent is closed before the key is created, so any opening of it comes from the
                // engine's own checks. Opening and closing it right after the key is created shows
                // the table can be opened at that point.
                parent.Close();
                IVistaDBTable child = CreateTable(db, "Child", "ParentId");
                child.CreateForeignKey("FK_Child_Parent", "ParentId", "Parent", VistaDBReferentialIntegrity.None, VistaDBReferentialIntegrity.None, "Id");
                db.OpenTable("Parent", true, false).Close();

                Insert(child, 100, "ParentId", 1);
                // This runs after the child insert's parent check, so the index is created once
                // the check has finished with Parent.
                db.ExecuteSql("CREATE INDEX IX ON Parent (Size)", null).Dispose();
                // A table the caller holds open stays open through the insert's check.
                parent = db.OpenTable("Parent", false, false);
                db.ExecuteSql("INSERT INTO Child (Id, ParentId) VALUES (101, 1)", null).Dispose();
                // The insert by SQL checked Parent while the caller held it open, and the caller's
                // handle still accepts a new row afterwards.
                Insert(parent, 2, "Size", 20);
                Assert.Equal(2, child.RowCount);
                Assert.Equal(2, parent.RowCount);
                parent.Close();
                child.Close();
                // Child, which refers to Parent, is dropped before Parent.
                db.DropTable("Child");
                db.DropTable("Parent");
            }
        }
    }
}
