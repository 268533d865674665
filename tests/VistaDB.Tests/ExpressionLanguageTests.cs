using System;
using System.Collections.Generic;
using System.IO;
using VistaDB.DDA;
using Xunit;

namespace VistaDB.Tests
{
    public class ExpressionLanguageTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "expr-" + Guid.NewGuid().ToString("N") + ".vdb");

        public void Dispose()
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        private static List<int> Ids(IVistaDBTable table)
        {
            List<int> ids = new List<int>();
            table.First();
            while (!table.EndOfTable)
            {
                ids.Add((int)table.Get("Id").Value);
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
                schema.DefineIndex("PK_Goods", "Id", true, true);
                IVistaDBTable table = db.CreateTable(schema, false, false);
                int?[] qty = { 5, 0, null, 7, 1 };
                for (int i = 0; i < qty.Length; i++)
                {
                    table.Insert();
                    table.PutInt32("Id", i + 1);
                    if (qty[i].HasValue)
                        table.PutInt32("Qty", qty[i].Value);
                    table.Post();
                }

                table.SetFilter("Qty > 1", false);
                Assert.Equal(new[] { 1, 4 }, Ids(table));

                table.ActiveIndex = "PK_Goods";
                Assert.Equal(new[] { 1, 4 }, Ids(table));

                table.SetFilter(null, false);
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Ids(table));
                table.Close();
            }
        }
    }
}
