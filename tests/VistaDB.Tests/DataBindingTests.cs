/*
 * Tests a bindable list over table People. It reads rows through the PropertyDescriptors the list
 * exposes as ITypedList, edits items as IEditableObject, adds and removes rows, and covers the
 * table event delegates. The constructor creates a fresh database with Ann, Bob and Cid under
 * primary index PK_People on Id, then closes the table, so each test opens its own list or table
 * on the shared database. Names reads values through the list, while TableNames reopens the table
 * to see what was actually stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Extra;
using Xunit;

namespace VistaDB.Tests
{
    public class DataBindingTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "binding-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly IVistaDBDatabase db;

        public DataBindingTests()
        {
            db = VistaDBEngine.CreateDatabase(file, null);
            IVistaDBTableSchema schema = db.NewTable("People");
            schema.AddColumn("Id", VistaDBType.Int);
            schema.AddColumn("Name", VistaDBType.NVarChar, 50);
            schema.DefineIndex("PK_People", "Id", true, true);
            IVistaDBTable table = db.CreateTable(schema, false, false);
            // Rows are inserted in Id order 1, 2, 3, which is the order the tests expect the names
            // in.
            foreach (var p in new[] { (1, "Ann"), (2, "Bob"), (3, "Cid") })
            {
                table.Insert();
                table.PutInt32("Id", p.Item1);
                table.PutString("Name", p.Item2);
                table.Post();
            }
            // The setup table is closed, so each test starts with only the database open.
            table.Close();
        }

        public void Dispose()
        {
            // The database is disposed before the delete so the file is no longer held.
            db.Dispose();
            if (File.Exists(file))
                File.Delete(file);
        }

        private static PropertyDescriptor Column(VistaDBDataTable list, string name)
        {
            // GetItemProperties(null) gives the list's top-level properties. Indexing the
            // collection by name returns that column's descriptor, or null if no property has that
            // name.
            return ((ITypedList)list).GetItemProperties(null)[name];
        }

        private static List<string> Names(VistaDBDataTable list)
        {
            PropertyDescriptor name = Column(list, "Name");
            List<string> names = new List<string>();
            for (int i = 0; i < list.Count; i++)
                names.Add((string)name.GetValue(list[i]));
            return names;
        }

        private static List<string> TableNames(IVistaDBDatabase db)
        {
            List<string> names = new List<string>();
            // A separate table object shows what reached the database, independent of what the
            // list holds.
            IVistaDBTable table = db.OpenTable("People", false, false);
            for (table.First(); !table.EndOfTable; table.Next())
                names.Add((string)table.Get("Name").Value);
            table.Close();
            return names;
        }

        [Fact]
        public void RowsAreListedAndReadThroughColumnProperties()
        {
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false);
            Assert.Equal(3, list.Count);
            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, Names(list));
            // list[1] is Bob, whose Id is 2. The property type is int because the column is Int.
            Assert.Equal(2, Column(list, "Id").GetValue(list[1]));
            Assert.Equal(typeof(int), Column(list, "Id").PropertyType);
            list.Close();
        }

        [Fact]
        public void EndEditWritesTheRowAndCancelEditRestoresIt()
        {
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false);
            PropertyDescriptor name = Column(list, "Name");
            // Values set between BeginEdit and EndEdit are written to the table on EndEdit.
            // CancelEdit brings back the value from before BeginEdit, which here is "Bobby" from
            // the previous committed edit, and leaves the table unchanged.
            IEditableObject view = (IEditableObject)list[1];
            view.BeginEdit();
            name.SetValue(view, "Bobby");
            Assert.Equal("Bobby", name.GetValue(view));
            view.EndEdit();
            Assert.Equal(new[] { "Ann", "Bobby", "Cid" }, TableNames(db));

            view.BeginEdit();
            name.SetValue(view, "Robert");
            view.CancelEdit();
            Assert.Equal("Bobby", name.GetValue(view));
            Assert.Equal(new[] { "Ann", "Bobby", "Cid" }, TableNames(db));
            list.Close();
        }

        [Fact]
        public void RowsAreAddedAndDeletedThroughTheList()
        {
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false);
            // AddNew already counts toward Count (4) before EndEdit writes the row with Id 4 and
            // Name Dan.
            IEditableObject view = (IEditableObject)list.AddNew();
            Assert.Equal(4, list.Count);
            view.BeginEdit();
            Column(list, "Id").SetValue(view, 4);
            Column(list, "Name").SetValue(view, "Dan");
            view.EndEdit();
            Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dan" }, Names(list));

            // RemoveAt also deletes the row from the table, as TableNames confirms.
            list.RemoveAt(0);
            Assert.Equal(new[] { "Bob", "Cid", "Dan" }, Names(list));
            Assert.Equal(new[] { "Bob", "Cid", "Dan" }, TableNames(db));
            list.Close();
        }

        [Fact]
        public void AListHoldingSeveralRowsShowsTheTableAfterADelete()
        {
            // This uses the longer constructor with 3, "PK_People" and true, the same form as the
            // window test. After an add and a delete, the list must still list the remaining rows
            // in order.
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false, 3, "PK_People", true);
            IEditableObject view = (IEditableObject)list.AddNew();
            Column(list, "Id").SetValue(view, 4);
            Column(list, "Name").SetValue(view, "Dan");
            view.EndEdit();
            list.RemoveAt(0);
            Assert.Equal(new[] { "Bob", "Cid", "Dan" }, Names(list));
            list.Close();
        }

        [Fact]
        public void AnEditTheTableRefusesIsRolledBack()
        {
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false, 2, "PK_People", true);
            PropertyDescriptor id = Column(list, "Id");
            IEditableObject view = (IEditableObject)list[1];
            view.BeginEdit();
            // Id 1 on Bob's row collides with Ann's Id in the primary index. EndEdit throws error
            // id 2019, the item goes back to Id 2, and the table keeps its three rows.
            id.SetValue(view, 1);
            VistaDBDataTableException error = Assert.Throws<VistaDBDataTableException>(() => view.EndEdit());
            Assert.Equal(2019, error.ErrorId);
            Assert.Equal(2, id.GetValue(view));
            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, TableNames(db));
            list.Close();
        }

        [Fact]
        public void APositionPastTheDeletedLastRowReadsNulls()
        {
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false);
            // The item object for the last row is kept across its own deletion. Reading through it
            // afterwards gives DBNull.Value instead of throwing.
            object last = list[2];
            list.RemoveAt(2);
            Assert.Equal(2, list.Count);
            Assert.Equal(DBNull.Value, Column(list, "Name").GetValue(last));
            Assert.Equal(new[] { "Ann", "Bob" }, TableNames(db));
            list.Close();
        }

        [Fact]
        public void AWindowSmallerThanTheTableMovesBothWays()
        {
            IVistaDBTable table = db.OpenTable("People", false, false);
            // These rows are inserted out of Id order as 7, 5, 4, 6. The list, built over
            // PK_People, still places them by Id, so positions 0 to 6 run Ann to Gus.
            foreach (var p in new[] { (7, "Gus"), (5, "Eve"), (4, "Dan"), (6, "Fay") })
            {
                table.Insert();
                table.PutInt32("Id", p.Item1);
                table.PutString("Name", p.Item2);
                table.Post();
            }
            table.Close();
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false, 3, "PK_People", true);
            PropertyDescriptor name = Column(list, "Name");
            Assert.Equal(7, list.Count);
            // Reading positions 6, 0 and 3, then the whole list backwards, moves through a list
            // built with 3 in both directions.
            Assert.Equal("Gus", name.GetValue(list[6]));
            Assert.Equal("Ann", name.GetValue(list[0]));
            Assert.Equal("Dan", name.GetValue(list[3]));
            List<string> backward = new List<string>();
            for (int i = list.Count - 1; i >= 0; i--)
                backward.Add((string)name.GetValue(list[i]));
            Assert.Equal(new[] { "Gus", "Fay", "Eve", "Dan", "Cid", "Bob", "Ann" }, backward);
            Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dan", "Eve", "Fay", "Gus" }, Names(list));
            list.Close();
        }

        [Fact]
        public void CancelEditTakesBackANewRow()
        {
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false);
            IEditableObject view = (IEditableObject)list.AddNew();
            view.BeginEdit();
            Column(list, "Name").SetValue(view, "Dan");
            // CancelEdit on an item from AddNew drops it: Count returns to 3 and nothing is
            // stored.
            view.CancelEdit();
            Assert.Equal(3, list.Count);
            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, TableNames(db));
            list.Close();
        }

        /// <summary>
        /// A minimal event delegate holding the event type, the handler and a user object, handed
        /// to SetDDAEventDelegate. The handler reads UsersData back from it.
        /// </summary>
        private class EventHandlerOf : IVistaDBDDAEventDelegate
        {
            public EventHandlerOf(DDAEventDelegateType type, DDAEventDelegate handler, object usersData)
            {
                Type = type;
                EventDelegate = handler;
                UsersData = usersData;
            }

            public DDAEventDelegateType Type { get; }
            public DDAEventDelegate EventDelegate { get; }
            public object UsersData { get; }
        }

        [Fact]
        public void TableEventsReportEachWrittenOrRemovedRow()
        {
            List<string> seen = new List<string>();
            // row[1] is the Name column (Id is column 0), so each entry reads like "insert:Dan".
            DDAEventDelegate record = (eventDelegate, row) => seen.Add(eventDelegate.UsersData + ":" + row[1].Value);
            IVistaDBTable table = db.OpenTable("People", false, false);
            table.SetDDAEventDelegate(new EventHandlerOf(DDAEventDelegateType.AfterInsert, record, "insert"));
            table.SetDDAEventDelegate(new EventHandlerOf(DDAEventDelegateType.AfterUpdate, record, "update"));
            table.SetDDAEventDelegate(new EventHandlerOf(DDAEventDelegateType.AfterDelete, record, "delete"));
            table.Insert();
            table.PutInt32("Id", 4);
            table.PutString("Name", "Dan");
            table.Post();
            // First is Ann, who is renamed Anna and then deleted, which adds "update:Anna" and
            // "delete:Anna".
            table.First();
            table.PutString("Name", "Anna");
            table.Post();
            table.First();
            table.Delete();
            Assert.Equal(new[] { "insert:Dan", "update:Anna", "delete:Anna" }, seen);

            // After AfterInsert is reset, Eve's insert records nothing, so the count stays at 3.
            table.ResetEventDelegate(DDAEventDelegateType.AfterInsert);
            table.Insert();
            table.PutInt32("Id", 5);
            table.PutString("Name", "Eve");
            table.Post();
            Assert.Equal(3, seen.Count);
            table.Close();
        }

        [Fact]
        public void TheListFollowsChangesThroughTheTableEvents()
        {
            VistaDBDataTable list = new VistaDBDataTable(db, "People", false, false);
            IVistaDBTable table = db.OpenTable("People", false, false);
            // The AfterInsert handler calls RefreshRows, which is how a row posted through a
            // separate table object shows up in the list's Names.
            table.SetDDAEventDelegate(new EventHandlerOf(DDAEventDelegateType.AfterInsert, (eventDelegate, row) => list.RefreshRows(), null));
            table.Insert();
            table.PutInt32("Id", 4);
            table.PutString("Name", "Dan");
            table.Post();
            Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dan" }, Names(list));
            table.Close();
            list.Close();
        }
    }
}
