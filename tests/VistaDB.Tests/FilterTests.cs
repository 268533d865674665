/*
 * Tests filters that decide for each row whether it passes. These are an expression filter parsed
 * from text, table filters set through SetFilter on a temporary database, and bitmap filters. A
 * bitmap filter keeps a three-valued state (ON, OFF or Null) for each row id and combines with
 * other bitmaps or with a fixed value. The helpers build one-column rows that carry a row id and a
 * qty value. Passing probes ids beyond maxRow, so both the spare slots and the first id past the
 * map are checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using Xunit;
using BitmapFilter = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM;
using Filter = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI;
using FixedFilter = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.KCBJBLLFBHOIFPOCKDAMBHDEBCEAMNPDGCDM;

namespace VistaDB.Tests
{
    public class FilterTests
    {
        private static Row NewRow(uint id, int? qty)
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(id, true, null, null);
            Row.Column column = BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.Int, 0, true, CultureInfo.InvariantCulture);
            column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE("qty", true, false, false, false);
            column.Value = qty;
            row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
            return row;
        }

        /// <summary>
        /// Marks each listed id ON. An id listed twice is marked twice, and the RowCount assertion
        /// below shows that both marks are counted.
        /// </summary>
        private static BitmapFilter On(uint maxRow, params uint[] ids)
        {
            BitmapFilter filter = new BitmapFilter(maxRow);
            foreach (uint id in ids)
                filter.JLADIDKGHBOLNMCCDCPNEBBPCCBKJHOBMEKF(NewRow(id, null), true);
            return filter;
        }

        private static uint[] Passing(Filter filter, uint maxRow)
        {
            // Probes ids 0 to maxRow+2. For maxRow 10 that is 0 to 12: slot 0, rows 1–10, spare
            // slot 11 and id 12 past the map.
            return Enumerable.Range(0, (int)maxRow + 3).Select(i => (uint)i).Where(id => filter.Evaluate(NewRow(id, null))).ToArray();
        }

        [Fact]
        public void ExpressionFilterPassesTheRowsItHoldsTrueFor()
        {
            TestStorage storage = new TestStorage(null, null, NewRow(0, null));
            Filter filter = new Filter(new Glacier(null).Parse("qty > 1", storage, true), Filter.FilterType.Ordinary, true, false, 0);

            Assert.True(filter.Evaluate(NewRow(1, 5)));
            Assert.False(filter.Evaluate(NewRow(2, 1)));
            // A null qty does not make the comparison true, so the row fails rather than throwing.
            Assert.False(filter.Evaluate(NewRow(3, null)));
            Assert.Equal("qty > 1", filter.Expression);
        }

        private static void WithDatabase(Action<IVistaDBDatabase> test)
        {
            // The using block disposes the database before finally deletes the file, so the file
            // is closed first. The file is deleted even when the test fails.
            string file = Path.Combine(Path.GetTempPath(), "filter-" + Guid.NewGuid().ToString("N") + ".vdb");
            try
            {
                using (IVistaDBDatabase db = VistaDBEngine.CreateDatabase(file, null))
                    test(db);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Runs the test on table T (Id, Name, Price): (105, Lee, 2.5), (NULL, Nul, NULL), (110, Max, 4).
        /// </summary>
        private static void WithTable(Action<IVistaDBTable> test)
        {
            WithDatabase(db =>
            {
                // The second insert names only Name, so Id and Price stay null in the Nul row.
                foreach (string sql in new[] { "CREATE TABLE T (Id Int, Name NVarChar(20), Price Decimal(10,2))",
                    "INSERT INTO T (Id, Name, Price) VALUES (105, 'Lee', 2.5)", "INSERT INTO T (Name) VALUES ('Nul')",
                    "INSERT INTO T (Id, Name, Price) VALUES (110, 'Max', 4)" })
                    db.ExecuteSql(sql, null).Dispose();
                test(db.OpenTable("T", false, false));
            });
        }

        private static List<string> Names(IVistaDBTable table)
        {
            List<string> names = new List<string>();
            // Reads forward only, so it relies on EndOfTable alone.
            for (table.First(); !table.EndOfTable; table.Next())
                names.Add((string)table.Get("Name").Value);
            return names;
        }

        [Fact]
        public void ArithmeticOnANullColumnFailsTheRow()
        {
            WithTable(table =>
            {
                // Lee gives 105 + 5 = 110 and passes. Max gives 115. For Nul, null + 5 stays null,
                // so that row fails without throwing.
                table.SetFilter("Id + 5 = 110", false);
                Assert.Equal(new[] { "Lee" }, Names(table));
                // Lee gives 2.5 × 2 = 5 and Nul gives null, so only Max at 4 × 2 = 8 is above 6.
                table.SetFilter("Price * 2 > 6", false);
                Assert.Equal(new[] { "Max" }, Names(table));
            });
        }

        [Fact]
        public void EvaluateWorksOnTheRowMovedTo()
        {
            WithTable(table =>
            {
                table.First();
                // The expression is evaluated on the row the cursor is on: 105 × 2 = 210, then
                // null for Nul, then 110 × 2 = 220.
                Assert.Equal(210, table.Evaluate("Id * 2")[0].Value);
                table.Next();
                Assert.Null(table.Evaluate("Id * 2")[0].Value);
                table.Next();
                Assert.Equal(220, table.Evaluate("Id * 2")[0].Value);
            });
        }

        [Fact]
        public void BareBitColumnFilterPassesOnlyTrueRows()
        {
            WithDatabase(db =>
            {
                db.ExecuteSql("CREATE TABLE B (Id Int, Ok Bit)", null).Dispose();
                IVistaDBTable table = db.OpenTable("B", false, false);
                // For Id 3 PutBoolean is skipped, so Ok stays null.
                foreach (var row in new[] { (1, (bool?)true), (2, false), (3, null) })
                {
                    table.Insert();
                    table.PutInt32("Id", row.Item1);
                    if (row.Item2.HasValue)
                        table.PutBoolean("Ok", row.Item2.Value);
                    table.Post();
                }
                // A Bit column on its own works as a condition. False and null both fail, so only
                // Id 1 is left.
                table.SetFilter("Ok", false);
                List<int> ids = new List<int>();
                for (table.First(); !table.EndOfTable; table.Next())
                    ids.Add((int)table.Get("Id").Value);
                Assert.Equal(new[] { 1 }, ids);
            });
        }

        [Fact]
        public void BitmapFilterPassesTheRowsMarkedOn()
        {
            BitmapFilter filter = On(10, 3, 7, 7);

            Assert.Equal(new uint[] { 3, 7 }, Passing(filter, 10));
            // Every mark counts, whatever the slot held before.
            Assert.Equal(3, filter.RowCount);
        }

        [Fact]
        public void FreshBitmapHoldsNullRowsAndOffSpareSlots()
        {
            // maxRow 10 gives 12 slots: slot 0 and slot 11 start OFF, slots 1-10 start Null.
            BitmapFilter filter = On(10);
            // A fresh map passes nothing, because every slot is either OFF or Null.
            Assert.Empty(Passing(filter, 10));

            // Null stays Null under NOT; only the OFF slots turn ON.
            filter.OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(true);
            // Inverting with true also recounts, so RowCount becomes 2, one for each spare slot
            // turned ON.
            Assert.Equal(2, filter.RowCount);
            Assert.Equal(new uint[] { 0, 11 }, Passing(filter, 10));

            // Rows past the last byte can neither be set nor pass.
            filter.JLADIDKGHBOLNMCCDCPNEBBPCCBKJHOBMEKF(NewRow(12, null), true);
            Assert.False(filter.Evaluate(NewRow(12, null)));
        }

        [Fact]
        public void OnlyAFailedRowIsWrittenBack()
        {
            BitmapFilter filter = On(3, 1);

            // A false write-back turns both the ON row 1 and the Null row 2 OFF. The true
            // write-back leaves row 3 as Null.
            filter.WriteBack(NewRow(1, null), false);
            filter.WriteBack(NewRow(2, null), false);
            filter.WriteBack(NewRow(3, null), true);
            // Row 1 stops passing once it has been written back as failed.
            Assert.Empty(Passing(filter, 3));

            // Rows 1 and 2 are now OFF, so NOT turns them ON; row 3 stayed Null.
            filter.OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(true);
            Assert.Equal(new uint[] { 0, 1, 2 }, Passing(filter, 3));
        }

        [Fact]
        public void MapsCombineRowByRowInThreeValuedLogic()
        {
            BitmapFilter and = On(10, 2, 3, 5);
            BitmapFilter or = On(10, 2, 3, 5);
            BitmapFilter other = On(10, 3, 4);
            // Row 5 is now OFF in other, while row 4 is Null in and and or.
            other.JLADIDKGHBOLNMCCDCPNEBBPCCBKJHOBMEKF(NewRow(5, null), false);

            // Row by row with AND: row 2 is ON AND Null, giving Null. Row 3 is ON AND ON, giving
            // ON. Row 4 is Null AND ON, giving Null. Row 5 is ON AND OFF, giving OFF. Only row 3
            // passes.
            and.CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE(other);
            // With OR: row 2 is ON OR Null, giving ON. Rows 3, 4 and 5 each have at least one ON
            // side. So four rows pass.
            or.HANHBDAJBNNIOLFFFJJMEHFNFNEFAOMHBMML(other);

            Assert.Equal(new uint[] { 3 }, Passing(and, 10));
            Assert.Equal(1, and.RowCount);
            Assert.Equal(new uint[] { 2, 3, 4, 5 }, Passing(or, 10));
            Assert.Equal(4, or.RowCount);
        }

        [Fact]
        public void FixedValueCombinesWithEverySlot()
        {
            BitmapFilter none = On(10, 2, 3);
            BitmapFilter all = On(10, 2, 3);

            // A fixed False makes every slot OFF under AND. A fixed True makes every slot ON under
            // OR, including the two spare slots.
            none.CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE(new FixedFilter(TriState.Value.False));
            all.HANHBDAJBNNIOLFFFJJMEHFNFNEFAOMHBMML(new FixedFilter(TriState.Value.True));

            Assert.Empty(Passing(none, 10));
            Assert.Equal(0, none.RowCount);
            // The spare slots 0 and 11 are set and counted too.
            Assert.Equal(Enumerable.Range(0, 12).Select(i => (uint)i), Passing(all, 10));
            Assert.Equal(12, all.RowCount);
        }

        [Fact]
        public void InvertWithoutCountWaitsForFlush()
        {
            BitmapFilter filter = On(3, 1);

            // Inverting with false changes neither what passes nor the count kept: RowCount reads
            // 0 while row 1 still passes.
            filter.OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(false);
            Assert.Equal(0, filter.RowCount);
            Assert.Equal(new uint[] { 1 }, Passing(filter, 3));

            // The copy takes over the pending invert. Flushing the copy turns OFF slot 0 ON, turns
            // ON row 1 OFF, and leaves rows 2 and 3 Null.
            BitmapFilter copy = filter.NDAEDNHDMNMMDPOABPEGDIHHGNGBKFBBKPCL();
            copy.ENMIFBNDLLMIMMBPKHDLBCLKDJDOBKMKDCFH();
            Assert.Equal(new uint[] { 0 }, Passing(copy, 3));

            // Two inverts cancel; the copy's flush left the original pending.
            filter.OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(false);
            filter.ENMIFBNDLLMIMMBPKHDLBCLKDJDOBKMKDCFH();
            Assert.Equal(new uint[] { 1 }, Passing(filter, 3));
        }
    }
}
