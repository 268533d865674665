/*
 * Checks ordering through the IRowBufferInternal and IVistaDBColumnEx interfaces on one-column Int
 * key rows built by Key. Compare on a whole row breaks ties by row id, but CompareKey does not. A
 * null value orders before any value. InitTop and InitBottom make bounds below and above every
 * key.
 */
using System.Globalization;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;
using VistaDB.Engine.Internal;
using Xunit;

namespace VistaDB.Tests
{
    public class RowInterfaceTests
    {
        private static IRowBufferInternal Key(object value, uint rowId)
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(rowId, true, null, null);
            row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(VistaDBType.Int, false, CultureInfo.InvariantCulture));
            row.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
            IRowBufferInternal key = row;
            key[0].Value = value;
            return key;
        }

        [Fact]
        public void CompareOrdersEqualKeysByRowIdButCompareKeyDoesNot()
        {
            IRowBufferInternal low = Key(5, 1), high = Key(5, 2);
            // Both values are 5, so Compare falls back to the row ids and 1 before 2 gives −1.
            // CompareKey ignores the row id and gives 0.
            Assert.Equal(-1, low.Compare(high));
            Assert.Equal(0, low.CompareKey(high));
            Assert.Equal(1, Key(6, 1).Compare(high));
        }

        [Fact]
        public void ColumnCompareOrdersNullFirst()
        {
            IVistaDBColumnEx none = Key(null, 1)[0], value = Key(-7, 1)[0];
            Assert.Equal(-1, none.Compare(value));
            Assert.Equal(1, value.Compare(none));
            Assert.Equal(0, none.Compare(Key(null, 2)[0]));
        }

        [Fact]
        public void InitTopAndBottomBoundEveryKey()
        {
            // bottom is copied from top before InitTop runs. Even a key of int.MinValue must fall
            // between the two bounds.
            IRowBufferInternal top = Key(0, 5), bottom = top.CopyInstance(), key = Key(int.MinValue, 7);
            top.InitTop();
            bottom.InitBottom();
            Assert.True(top.Compare(key) < 0);
            Assert.True(bottom.Compare(key) > 0);
        }
    }
}
