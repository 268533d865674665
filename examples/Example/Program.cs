/*
 * Uses a new file in the temp folder across three database sessions, each closed by its using
 * block before the next opens the file. The first builds and edits the table through direct table
 * calls. The second reads the rows back, and the third writes and reads through SQL statements.
 * The finally block deletes the file once the sessions end, on success or on an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VistaDB;
using VistaDB.DDA;

// Creates a database file, a table with a primary key, writes, changes and seeks rows, then
// opens the file again and prints what it reads back; opened once more, it inserts a row and
// reads every row through SQL.
class Program
{
    static void Main()
    {
        // A new GUID in "N" form (32 hex digits, no dashes) gives each run a file name of its own,
        // so runs do not clash over one file.
        string file = Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N") + ".vdb");
        try
        {
            using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
            {
                IVistaDBTableSchema schema = db.NewTable("People");
                schema.AddColumn("Id", VistaDBType.Int);
                schema.AddColumn("Name", VistaDBType.NVarChar, 50);
                // The Find calls below search this index on Id.
                schema.DefineIndex("PK_People", "Id", true, true);
                IVistaDBTable table = db.CreateTable(schema, false, false);

                string[] names = { "Ann", "Bob", "Cid" };
                for (int i = 0; i < names.Length; i++)
                {
                    // Insert starts a row, the Put calls fill it and Post writes it; the loop
                    // stores ids 1, 2 and 3 for Ann, Bob and Cid.
                    table.Insert();
                    table.PutInt32("Id", i + 1);
                    table.PutString("Name", names[i]);
                    table.Post();
                }

                table.ActiveIndex = "PK_People";
                // Find takes the key as text; on a hit the table stands on that row, so the Put
                // and Post below turn Bob into Bobby in place.
                if (table.Find("2", "PK_People", false, false))
                {
                    table.PutString("Name", "Bobby");
                    table.Post();
                }
                // Removing id 3 leaves two rows, Ann and Bobby, for the next session to read.
                if (table.Find("3", "PK_People", false, false))
                    table.Delete();
                table.Close();
            }

            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                IVistaDBTable table = db.OpenTable("People", false, true);
                for (table.First(); !table.EndOfTable; table.Next())
                    Console.WriteLine(table.Get("Id").Value + " " + table.Get("Name").Value);
                table.Close();
            }

            using (IVistaDBDatabase db = VistaDBEngine.OpenDatabase(file, true, false, null))
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                // The dictionary keys carry the @ sign exactly as the names appear in the
                // statement text.
                values["@id"] = 4;
                values["@name"] = "Dan";
                using (IVistaDBQueryResult insert = db.ExecuteSql("INSERT INTO People (Id, Name) VALUES (@id, @name)", values))
                    Console.WriteLine("inserted " + insert.AffectedRows);

                // After the insert the ids come back as 1, 2, 4; NameLength is worked out for each
                // row, for example 5 for Bobby.
                using (IVistaDBQueryResult rows = db.ExecuteSql("SELECT Id, Name, LEN(Name) AS NameLength FROM People ORDER BY Id", null))
                {
                    for (rows.FirstRow(); !rows.EndOfTable; rows.NextRow())
                    {
                        string line = "";
                        for (int i = 0; i < rows.ColumnCount; i++)
                            line += (i == 0 ? "" : " ") + rows.GetName(i) + "=" + rows.GetValue(i);
                        Console.WriteLine(line);
                    }
                }
            }
        }
        finally
        {
            File.Delete(file);
        }
    }
}
