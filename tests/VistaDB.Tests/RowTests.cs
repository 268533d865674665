/*
 * Tests Row and Column in several areas. Rows are written to a byte buffer and read back into a
 * copy, and rows are ordered by their key columns. Values are converted through DataTypeMap,
 * declared types are checked for compatibility, and the column arithmetic operators are exercised.
 * NewRow builds a row from column types and an optional order array. ReadBack writes a row at
 * offset 3, can write and read relative to a previous row, and reads the bytes into a copy whose
 * values were cleared.
 */
using System;
using System.Globalization;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.Diagnostic;
using VistaDB.Engine.Core;
using Xunit;
using Column = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column;
using Storage = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA;

namespace VistaDB.Tests
{
    public class RowTests
    {
        private static Column NewColumn(VistaDBType type, int size = 20)
        {
            return Storage.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, size, true, CultureInfo.InvariantCulture);
        }

        private static Row NewRow(int[] order, params VistaDBType[] types)
        {
            Row row = Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, order);
            foreach (VistaDBType type in types)
                row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(NewColumn(type));
            row.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
            return row;
        }

        private static Row ReadBack(Row row, Row previous = null, Row previousCopy = null)
        {
            // The buffer is the reported size plus 3 for the offset. The write must end exactly at
            // the buffer end, which shows that the reported size equals the bytes written.
            byte[] buffer = new byte[row.GetMemoryApartment(previous) + 3];
            int end = row.KAOEEJKOANIDMJKMLHAKOBDGKGFHBJKGPOLE(buffer, 3, previous);
            Assert.Equal(buffer.Length, end);

            Row copy = row.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            // The copy's values are cleared, so any value found afterwards can only have come from
            // the buffer.
            foreach (Column column in copy)
                column.Value = null;
            // The read must consume exactly as many bytes as the write produced. previousCopy
            // defaults to previous, so both sides use the same reference row.
            Assert.Equal(end, copy.HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB(buffer, 3, previousCopy ?? previous));
            return copy;
        }

        [Fact]
        public void EveryTypeIsStoredAndReadBackWithNulls()
        {
            object[] values =
            {
                "fixed", "national", "varying", "unicode \u00e9\u4e2d", (byte)200, (short)-1234, -123456789,
                9876543210123L, 1.5f, -2.25d, 12345.678m, 99.95m, 1.25m, true,
                new DateTime(2024, 2, 29, 13, 14, 15), new DateTime(2000, 1, 1), Guid.NewGuid(), 42L, null
            };
            Row row = NewRow(null, VistaDBType.Char, VistaDBType.NChar, VistaDBType.VarChar, VistaDBType.NVarChar,
                VistaDBType.TinyInt, VistaDBType.SmallInt, VistaDBType.Int, VistaDBType.BigInt, VistaDBType.Real,
                VistaDBType.Float, VistaDBType.Decimal, VistaDBType.Money, VistaDBType.SmallMoney, VistaDBType.Bit,
                VistaDBType.DateTime, VistaDBType.SmallDateTime, VistaDBType.UniqueIdentifier, VistaDBType.Timestamp,
                VistaDBType.Int);
            for (int i = 0; i < values.Length; i++)
                row[i].Value = values[i];

            Row copy = ReadBack(row);

            Assert.True(row.Equals(copy));
            for (int i = 0; i < values.Length; i++)
            {
                Assert.Equal(values[i], copy[i].Value);
                Assert.Equal(row[i].Type, copy[i].Type);
                // Values read from storage are not marked Edited.
                Assert.False(copy[i].Edited);
            }
            Assert.True(copy[values.Length - 1].IsNull);
            // A Char column reports NChar as its internal type, and the Timestamp column at index
            // 17 reports BigInt.
            Assert.Equal(VistaDBType.NChar, copy[0].InternalType);
            Assert.Equal(VistaDBType.BigInt, copy[17].InternalType);
        }

        [Fact]
        public void PackedIntegersAreStoredAsDifferencesFromThePreviousRow()
        {
            // The pairs cover a rise, a fall, a jump of int.MaxValue, and MaxValue to MinValue.
            // The last difference does not fit in an int, yet the value must come back exactly.
            foreach (int[] pair in new[] { new[] { 100, 103 }, new[] { 100, 97 }, new[] { 0, int.MaxValue }, new[] { int.MaxValue, int.MinValue } })
            {
                Row previous = NewRow(null, VistaDBType.Int);
                Row row = NewRow(null, VistaDBType.Int);
                previous[0].EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE("id", true, false, false, true);
                row[0].EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE("id", true, false, false, true);
                previous[0].Value = pair[0];
                row[0].Value = pair[1];

                // The previous row is used both when writing and when reading, so the stored form
                // of row can depend on it.
                Assert.Equal(pair[1], ReadBack(row, previous)[0].Value);
            }
        }

        [Fact]
        public void RowsOrderByTheirKeyColumns()
        {
            // First column descending, then the second ascending; null orders first.
            Row a = NewRow(new[] { -1, 2 }, VistaDBType.Int, VistaDBType.NChar);
            Row b = NewRow(new[] { -1, 2 }, VistaDBType.Int, VistaDBType.NChar);
            a[0].Value = 1; b[0].Value = 2;
            // Column 0 is descending: a holds 1 and b holds 2, so a orders after b and a − b gives
            // 1.
            Assert.Equal(1, a - b);
            Assert.Equal(-1, b - a);

            b[0].Value = 1;
            a[1].Value = "apple"; b[1].Value = "Banana";
            // With column 0 equal, the text column decides: "apple" orders before "Banana" without
            // regard to case.
            Assert.Equal(-1, a - b);
            b[1].Value = null;
            // A null orders first, so once b's text is null, a orders after b.
            Assert.Equal(1, a - b);

            // Text compares without case (as made here) and without trailing blanks.
            b[1].Value = "APPLE   ";
            Assert.Equal(0, a - b);
            Assert.True(a.Equals(b));
        }

        [Fact]
        public void ConversionsFollowTheTypeMap()
        {
            DataTypeMap map = new DataTypeMap(CultureInfo.InvariantCulture);

            Column text = NewColumn(VistaDBType.NChar);
            Column big = NewColumn(VistaDBType.BigInt);
            // The trailing blanks do not stop the text from converting to 1234567890123.
            text.Value = "1234567890123  ";
            map.Convert(text, big);
            Assert.Equal(1234567890123L, big.Value);

            Column number = NewColumn(VistaDBType.Int);
            number.Value = 42;
            // The text column is reused as the target here, and its old value is replaced by "42".
            map.Convert(number, text);
            Assert.Equal("42", text.Value);

            Column bit = NewColumn(VistaDBType.Bit);
            // The non-zero Int 42 converts to true.
            map.Convert(number, bit);
            Assert.Equal(true, bit.Value);

            number.Value = null;
            // A null source leaves the target null.
            map.Convert(number, big);
            Assert.True(big.IsNull);

            Assert.True(((VistaDB.Engine.Internal.IVistaDBTransactibleSupport)map).IsConvertible(VistaDBType.NChar, VistaDBType.Decimal));
            Assert.False(((VistaDB.Engine.Internal.IVistaDBTransactibleSupport)map).IsConvertible(VistaDBType.DateTime, VistaDBType.Int));
        }

        [Fact]
        public void ConversionsRefuseWhatTheRulesDoNotAllow()
        {
            DataTypeMap map = new DataTypeMap(CultureInfo.InvariantCulture);
            Column text = NewColumn(VistaDBType.NChar);
            Column tiny = NewColumn(VistaDBType.TinyInt);
            Column date = NewColumn(VistaDBType.DateTime);

            text.Value = "300";
            // 300 is above the TinyInt maximum of 255, so the conversion throws OverflowException.
            Assert.Throws<OverflowException>(() => map.Convert(text, tiny));
            text.Value = "abc";
            Assert.Throws<FormatException>(() => map.Convert(text, NewColumn(VistaDBType.Int)));

            date.Value = DateTime.Now;
            // DateTime to Int is refused with error 302, the same error a null source column gets.
            VistaDBException refused = Assert.Throws<VistaDBException>(() => map.Convert(date, NewColumn(VistaDBType.Int)));
            Assert.Equal(302, refused.ErrorId);
            Assert.Equal(302, Assert.Throws<VistaDBException>(() => map.Convert(null, tiny)).ErrorId);

            // The Unknown type cannot make a column and gives error 179.
            Assert.Equal(179, Assert.Throws<VistaDBException>(() => NewColumn(VistaDBType.Unknown)).ErrorId);
        }

        [Fact]
        public void DeclaredTypesAreCompatibleByTheTypesTheyAreHeldIn()
        {
            Func<VistaDBType, VistaDBType, bool> compatible = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE;

            Assert.True(compatible(VistaDBType.Char, VistaDBType.NText));
            Assert.True(compatible(VistaDBType.Money, VistaDBType.Decimal));
            Assert.True(compatible(VistaDBType.VarChar, VistaDBType.Int));
            Assert.True(compatible(VistaDBType.Unknown, VistaDBType.Image));
            Assert.False(compatible(VistaDBType.SmallDateTime, VistaDBType.Int));
            Assert.False(compatible(VistaDBType.UniqueIdentifier, VistaDBType.Timestamp));
        }

        [Fact]
        public void ArithmeticWorksInTheWiderOperand()
        {
            Column left = NewColumn(VistaDBType.Int);
            Column right = NewColumn(VistaDBType.Float);
            left.Value = 7;
            right.Value = 2.0d;
            Column result = left / right;
            // The result is the Float operand itself, so right's value is overwritten with 7 / 2.0
            // = 3.5. The operators reuse the wider operand, and callers must not count on it
            // staying unchanged.
            Assert.Same(right, result);
            Assert.Equal(3.5d, result.Value);

            left.Value = 7;
            Column big = NewColumn(VistaDBType.BigInt);
            big.Value = 10L;
            // The BigInt side is wider, so 7 − 10 comes back as the long −3.
            Assert.Equal(-3L, (left - big).Value);

            Column tiny = NewColumn(VistaDBType.TinyInt);
            tiny.Value = (byte)250;
            Column ten = NewColumn(VistaDBType.TinyInt);
            ten.Value = (byte)10;
            // Both operands are TinyInt, so 250 + 10 = 260 wraps to 4 instead of overflowing.
            Assert.Equal((byte)4, (tiny + ten).Value);

            left.Value = 1;
            Column zero = NewColumn(VistaDBType.Int);
            zero.Value = 0;
            // Integer division by zero throws instead of giving null.
            Assert.Throws<DivideByZeroException>(() => left / zero);

            Column text = NewColumn(VistaDBType.VarChar);
            text.Value = "ab";
            Column more = NewColumn(VistaDBType.VarChar);
            more.Value = "cd";
            Assert.Equal("abcd", (text + more).Value);
            // + joins text columns, but two Bit columns have no + operation.
            Assert.Throws<NotSupportedException>(() => NewColumn(VistaDBType.Bit) + NewColumn(VistaDBType.Bit));
        }
    }
}
