/*
 * Tests that dHolder sorts rows and hands them back one at a time, whether rows past its capacity
 * go to a temporary file or stay in memory. NewPattern builds a two-column row layout and NewRows
 * fills rows from it with seeded data. SortThrough drives the holder as a caller would, and
 * AssertSortedSame checks the order and that each source row comes back exactly once. The shared
 * files collection is handed to each holder, and the tests read from it which temporary files
 * exist and whether Dispose removes them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL;
using VistaDB.Diagnostic;
using Xunit;
using Row = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using Storage = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA;

namespace VistaDB.Tests
{
    public class SpillTests
    {
        /// <summary>
        /// Collects the temporary files a holder creates, so a test can check that a spill made
        /// exactly one file and that Dispose removed it.
        /// </summary>
        private readonly JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM files = new JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM();

        // Key: an Int (packed) then a VarChar; the rows sort by both, ascending.
        private static Row NewPattern()
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null);
            row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(Storage.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.Int, 0, false, CultureInfo.InvariantCulture));
            row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(Storage.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.VarChar, 40, false, CultureInfo.InvariantCulture));
            row[0].EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(null, true, false, false, true);
            row.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
            return row;
        }

        private static List<Row> NewRows(Row pattern, int count)
        {
            // The fixed seed makes every run produce the same rows, so a failing order can be
            // reproduced.
            Random random = new Random(11);
            List<Row> rows = new List<Row>();
            for (int i = 0; i < count; i++)
            {
                Row row = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
                // AssertSortedSame reads this number back as the index into rows to find each
                // sorted row's source, so it must equal the row's position in the list.
                row.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE((uint)i);
                // About one row in eight gets a null key, and the rest fall in -50..49, so many
                // Int values repeat and the VarChar decides the order among them.
                row[0].Value = random.Next(8) == 0 ? null : (object)random.Next(-50, 50);
                // Up to 36 'x' characters plus the index; with 300 rows the index has at most 3
                // digits, so the longest text is 39 characters, within the column's 40.
                row[1].Value = new string('x', random.Next(37)) + i;
                rows.Add(row);
            }
            return rows;
        }

        // As a caller sorts: add every row, sort, then take them one by one.
        private static List<Row> SortThrough(dHolder holder, List<Row> rows)
        {
            foreach (Row row in rows)
                holder.PQAdd(row, holder.Count == holder.Capacity);
            holder.Add_Sort();
            List<Row> sorted = new List<Row>();
            while (sorted.Count < rows.Count)
            {
                // The count drops by one after each Peek, so Peek removes the row it returns; the
                // loop reads exactly as many rows as were added.
                Assert.Equal(rows.Count - sorted.Count, holder.GetCount());
                sorted.Add(holder.Peek());
            }
            return sorted;
        }

        private static void AssertSortedSame(List<Row> rows, List<Row> sorted)
        {
            for (int i = 1; i < sorted.Count; i++)
                Assert.True(sorted[i - 1] - sorted[i] <= 0);
            SortedSet<uint> ids = new SortedSet<uint>();
            foreach (Row row in sorted)
            {
                Row source = rows[(int)row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG()];
                Assert.True(source.Equals(row));
                ids.Add(row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
            }
            // Each source row matched its sorted copy and the set has no duplicates, so no row was
            // lost or returned twice.
            Assert.Equal(rows.Count, ids.Count);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RowsBeyondCapacitySpillToATemporaryFileAndComeBackSorted(bool compress)
        {
            Row pattern = NewPattern();
            List<Row> rows = NewRows(pattern, 300);
            int pageSize = 0;
            // 300 rows against a capacity of 70 forces rows out of memory, with and without
            // compression.
            dHolder holder = new dHolder(compress, 70, ref pageSize, pattern, files, false);
            Assert.Equal(70, holder.Capacity);
            // The constructor fills pageSize through the ref parameter.
            Assert.Equal(1024, pageSize);

            AssertSortedSame(rows, SortThrough(holder, rows));
            Assert.Single(files);
            string path = files[0].Name;
            Assert.True(System.IO.File.Exists(path));

            // Dispose must both drop the entry from files and delete the file on disk.
            holder.Dispose();
            Assert.Empty(files);
            Assert.False(System.IO.File.Exists(path));
        }

        [Fact]
        public void FullMemoryKeepsEveryRowInMemory()
        {
            Row pattern = NewPattern();
            List<Row> rows = NewRows(pattern, 50);
            int pageSize = 0;
            // With the last argument true, pageSize stays 0 and no file is made, even though 50
            // rows exceed the capacity of 10.
            dHolder holder = new dHolder(false, 10, ref pageSize, pattern, files, true);
            Assert.Equal(0, pageSize);

            AssertSortedSame(rows, SortThrough(holder, rows));
            Assert.Empty(files);
        }

        [Fact]
        public void CapacityIsAQuarterOfFreeMemoryPerPageAtMost()
        {
            ulong free = dHolder.MaxFreeManagedMemory();
            Assert.InRange(free, 1UL, 1073741823UL / 4);

            int pageSize = 0;
            dHolder holder = new dHolder(false, uint.MaxValue, ref pageSize, NewPattern(), files, false);
            // A request of uint.MaxValue is capped at the free managed memory divided by the page
            // size the constructor reports.
            Assert.Equal((int)(dHolder.MaxFreeManagedMemory() / (ulong)pageSize), holder.Capacity);
        }
    }
}
