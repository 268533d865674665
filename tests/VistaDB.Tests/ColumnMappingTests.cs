/*
 * Checks that a column mapping collection looks up mappings by the source column's name without
 * regard to case, and that a mapping copies a value from a source row into a target row of another
 * column type. It also checks that removing a mapping leaves no lookup result, and that
 * enumerating the collection yields mapping objects. NewRow gives each test one-column rows, so
 * every mapping refers to column 0.
 */
using System.Globalization;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using Xunit;
using Column = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column;
using Storage = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA;

namespace VistaDB.Tests
{
    public class ColumnMappingTests
    {
        /// <summary>
        /// Builds a row whose only column has the given name and type.
        /// CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL is called after the column is added, so callers can
        /// index the column as row[0].
        /// </summary>
        private static Row NewRow(string name, VistaDBType type)
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, new int[0]);
            Column column = Storage.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, 20, true, CultureInfo.InvariantCulture);
            column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(name, true, false, false, false);
            row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
            row.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
            return row;
        }

        [Fact]
        public void MappedColumnIsCopiedThroughTheTypeConversion()
        {
            Row source = NewRow("Qty", VistaDBType.Int);
            Row target = NewRow("Qty", VistaDBType.BigInt);
            source[0].Value = 42;
            ColumnMappingCollection mappings = new ColumnMappingCollection();
            mappings.AddMapping(source[0], target[0]);

            // The key is the source column's name, compared ignoring case.
            Row other = NewRow("QTY", VistaDBType.Int);
            Assert.True(mappings.ContainsMapping(other[0]));
            // The Int 42 must come back as the long 42L. Assert.Equal with a boxed long would not
            // match an int, so the copy converts the value to the BigInt target's type.
            mappings.GetMapping(source[0]).CopyValue(source, target, CultureInfo.InvariantCulture);
            Assert.Equal(42L, target[0].Value);

            // Once the mapping is removed, GetMapping is expected to return null rather than
            // throw.
            mappings.RemoveMapping(source[0]);
            Assert.Null(mappings.GetMapping(source[0]));
        }

        [Fact]
        public void EnumeratingTheNameTableYieldsTheStoredObjects()
        {
            Row source = NewRow("A", VistaDBType.Int);
            ColumnMappingCollection mappings = new ColumnMappingCollection();
            mappings.AddMapping(source[0], source[0]);
            foreach (object mapping in mappings)
                Assert.IsType<ColumnMappingCollection.ColumnMapping>(mapping);
        }
    }
}
