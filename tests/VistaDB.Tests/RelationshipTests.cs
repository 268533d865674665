using System;
using System.IO;
using System.Linq;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace VistaDB.Tests
{
    public class RelationshipTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "rel-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        private static IVistaDBTable CreateTable(IVistaDBDatabase db, string name, string otherColumn)
        {
            IVistaDBTableSchema schema = db.NewTable(name);
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn(otherColumn, VistaDBType.Int);
            schema.DefineIndex("PK_" + name, "Id", true, true);
            return db.CreateTable(schema, false, false);
        }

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
            child.CreateForeignKey("FK_Child_Parent", "ParentId", "Parent", VistaDBReferentialIntegrity.None, deleteAction, "Id");
            Insert(child, 100, "ParentId", 1);
        }

        private static void DeleteFirstRow(IVistaDBTable table)
        {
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
                IVistaDBRelationshipInformation relationship = db.TableSchema("Child").ForeignKeys.Values.Single();
                Assert.Equal("FK_Child_Parent", relationship.Name);
                Assert.Equal("Child", relationship.ForeignTable);
                Assert.Equal("Parent", relationship.PrimaryTable);
                Assert.Equal("ParentId", relationship.ForeignKey);
                Assert.Equal(VistaDBReferentialIntegrity.Cascade, relationship.DeleteIntegrity);
            }
        }

        [Fact]
        public void ForeignKeyWithATakenNameOrAMissingTableIsRefused()
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTable parent, child;
                CreateParentAndChild(db, VistaDBReferentialIntegrity.None, out parent, out child);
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
                child.CreateForeignKey("FK_Child_Parent", "ParentId", "Parent", VistaDBReferentialIntegrity.Cascade, VistaDBReferentialIntegrity.None, "Id");
                Insert(child, 100, "ParentId", 1);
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
                parent.Close();
                IVistaDBTable child = CreateTable(db, "Child", "ParentId");
                child.CreateForeignKey("FK_Child_Parent", "ParentId", "Parent", VistaDBReferentialIntegrity.None, VistaDBReferentialIntegrity.None, "Id");
                db.OpenTable("Parent", true, false).Close();

                Insert(child, 100, "ParentId", 1);
                db.ExecuteSql("CREATE INDEX IX ON Parent (Size)", null).Dispose();
                // A table the caller holds open stays open through the insert's check.
                parent = db.OpenTable("Parent", false, false);
                db.ExecuteSql("INSERT INTO Child (Id, ParentId) VALUES (101, 1)", null).Dispose();
                Insert(parent, 2, "Size", 20);
                Assert.Equal(2, child.RowCount);
                Assert.Equal(2, parent.RowCount);
                parent.Close();
                child.Close();
                db.DropTable("Child");
                db.DropTable("Parent");
            }
        }
    }
}
