using System;
using System.Collections.Generic;

using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A row: a list of typed column values, with the row id and the key order the engine sorts
    /// by. Rows are built by the static factory, filled with columns, and written to and read
    /// from page buffers.
    /// </summary>
    internal partial class Row : List<Row.Column>, VistaDB.DDA.IVistaDBRow
    {
        /// <summary>
        /// The reference that points nowhere: no page, node or object. Position 0 is a real
        /// place in a file, so it is not 0.
        /// </summary>
        internal static readonly ulong HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ = ulong.MaxValue;

        private uint rowId;
        private IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption;
        /// <summary>
        /// One entry a key column: its 1-based index, negative for a descending column. Null
        /// until the layout is finished, which then orders by every column ascending.
        /// </summary>
        private int[] order;
        /// <summary>
        /// A row kept in a page of the file has the page's buffer and its position there; other
        /// rows have none.
        /// </summary>
        protected byte[] pageBuffer;
        protected ulong pagePosition;

        private Row(uint rowId, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption, int[] order)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.rowId = rowId;
            this.encryption = encryption;
            this.order = order;
        }

        /// <summary>
        /// Every caller passes true for the second argument; the row keeps no setting for it.
        /// </summary>
        internal static Row NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(uint rowId, bool active, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption, int[] order)
        {
            return new Row(rowId, encryption, order);
        }

        internal byte[] FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG()
        {
            return pageBuffer;
        }

        internal ulong OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA()
        {
            return pagePosition;
        }

        internal uint CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG()
        {
            return rowId;
        }

        internal void CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(uint value)
        {
            rowId = value;
        }

        /// <summary>
        /// Appends a column and returns its index in the row.
        /// </summary>
        internal int OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(Column column)
        {
            column.RowIndex = Count;
            Add(column);
            return column.RowIndex;
        }

        /// <summary>
        /// Removes every column.
        /// </summary>
        internal void PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD()
        {
            Clear();
        }

        /// <summary>
        /// Finishes the layout once the columns are in: without a given key order the row
        /// orders by every column, ascending.
        /// </summary>
        internal void CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL()
        {
            if (order != null)
                return;

            order = new int[Count];
            for (int i = 0; i < Count; i++)
                order[i] = i + 1;
        }

        internal int[] JOFKFKCAGLOKGPLHLFLOBMJJAOJDHDBAOCBI()
        {
            return order;
        }

        /// <summary>
        /// A deep copy: the same id and key order, with copies of the columns. The key order is
        /// shared, so a new order set on a pattern row (a sort of a result table) holds for its
        /// copies too.
        /// </summary>
        internal Row GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ()
        {
            Row copy = new Row(rowId, encryption, order);
            foreach (Column column in this)
                copy.Add(column.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(true));
            return copy;
        }

        #region Buffer

        private static readonly int RowIdSize = 4;

        private int NullFlagsSize
        {
            get { return (Count + 7) / 8; }
        }

        /// <summary>
        /// The byte count an encrypted value is stored after: its length cannot be read before
        /// the value is decrypted.
        /// </summary>
        private static readonly int SealedLengthSize = 4;

        /// <summary>
        /// A value of an encrypted column is kept encrypted with the row's encryption.
        /// </summary>
        private bool IsSealed(int index)
        {
            return encryption != null && this[index].Encrypted;
        }

        private int SealValue(int index, byte[] buffer, int offset, Column previous)
        {
            int start = offset + SealedLengthSize;
            int end = this[index].AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(buffer, start, previous);
            byte[] data = new byte[end - start];
            Buffer.BlockCopy(buffer, start, data, 0, data.Length);
            encryption.HMAOGNEIGDLCCIGIKHGNDFKIJELDOGPGIDOJ(data, data, data.Length);
            Buffer.BlockCopy(data, 0, buffer, start, data.Length);
            VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)data.Length, buffer, offset, SealedLengthSize);
            return end;
        }

        /// <summary>
        /// Reads an encrypted value from a decrypted copy, so the buffer keeps its bytes.
        /// </summary>
        private int UnsealValue(int index, byte[] buffer, int offset, Column previous)
        {
            int length = BitConverter.ToInt32(buffer, offset);
            offset += SealedLengthSize;
            byte[] data = new byte[length];
            Buffer.BlockCopy(buffer, offset, data, 0, length);
            encryption.JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM(data, data, length);
            this[index].PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(data, 0, previous);
            return offset + length;
        }

        private Column PackedPrevious(int index, Row previous)
        {
            if (previous == null || !this[index].Packed || previous[index].IsNull)
                return null;
            return previous[index];
        }

        /// <summary>
        /// Bytes the row takes in a buffer: its id, then per run of eight columns a null-flags
        /// byte and each value that is not null, packed against the previous row where the
        /// column is packed.
        /// </summary>
        public virtual int GetMemoryApartment(Row previous)
        {
            int size = RowIdSize + NullFlagsSize;
            for (int i = 0; i < Count; i++)
            {
                if (!this[i].IsNull)
                    size += this[i].BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA(PackedPrevious(i, previous)) + (IsSealed(i) ? SealedLengthSize : 0);
            }
            return size;
        }

        /// <summary>
        /// Writes the row at offset and returns the offset after it.
        /// </summary>
        internal int KAOEEJKOANIDMJKMLHAKOBDGKGFHBJKGPOLE(byte[] buffer, int offset, Row previous)
        {
            offset = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian(rowId, buffer, offset, RowIdSize);
            int flags = offset;
            for (int i = 0; i < Count; i++)
            {
                // Each run of eight values follows its own null-flags byte, so a row read with
                // fewer columns (a header before its schema fields are added) still lines up.
                if (i % 8 == 0)
                    buffer[flags = offset++] = 0;
                if (this[i].IsNull)
                    buffer[flags] |= (byte)(1 << (i % 8));
                else if (IsSealed(i))
                    offset = SealValue(i, buffer, offset, PackedPrevious(i, previous));
                else
                    offset = this[i].AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(buffer, offset, PackedPrevious(i, previous));
            }
            return offset;
        }

        /// <summary>
        /// Reads the row written by KAOEEJ... into this row and returns the offset after it.
        /// The values read count as unedited.
        /// </summary>
        internal int HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB(byte[] buffer, int offset, Row previous)
        {
            rowId = BitConverter.ToUInt32(buffer, offset);
            offset += RowIdSize;
            int flags = offset;
            for (int i = 0; i < Count; i++)
            {
                if (i % 8 == 0)
                    flags = offset++;
                if ((buffer[flags] & (1 << (i % 8))) != 0)
                    this[i].GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = null;
                else if (IsSealed(i))
                    offset = UnsealValue(i, buffer, offset, PackedPrevious(i, previous));
                else
                    offset = this[i].PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(buffer, offset, PackedPrevious(i, previous));
                this[i].Edited = false;
            }
            return offset;
        }

        #endregion

        #region Comparing

        /// <summary>
        /// Compares two rows of one layout by the key order: nulls first, descending columns
        /// reversed; equal keys by row id, then by version. Gives -1, 0 or 1.
        /// </summary>
        public static int operator -(Row left, Row right)
        {
            int result = CompareKeys(left, right);
            if (result == 0)
                result = left.rowId != right.rowId ? left.rowId.CompareTo(right.rowId) : left.version.CompareTo(right.version);
            return Math.Sign(result);
        }

        /// <summary>
        /// Compares the key columns alone, as the operator does before the row id.
        /// </summary>
        private static int CompareKeys(Row left, Row right)
        {
            foreach (int key in left.order)
            {
                if (key == 0)
                    continue;

                int index = Math.Abs(key) - 1;
                long result = left[index].CJBDANONMBCKDCDAHEELPGAJIJPPAMAKKAOJ(right[index]);
                if (result != 0)
                    return (result > 0) == (key > 0) ? 1 : -1;
            }
            return 0;
        }

        /// <summary>
        /// Rows are equal when they hold the same number of columns and every value compares
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            Row other = obj as Row;
            if (other == null || other.Count != Count)
                return false;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].CJBDANONMBCKDCDAHEELPGAJIJPPAMAKKAOJ(other[i]) != 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Equal rows may hold values that differ in case or trailing blanks, so only the column
        /// count goes into the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Count;
        }

        #endregion
    }
}
