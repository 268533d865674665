using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// What a row needs as an index key or a page header: the reference it points at, the version
    /// and mark of the transaction that wrote it, and the boundary keys.
    /// </summary>
    internal partial class Row
    {
        /// <summary>
        /// The row id of the top key; no row has it.
        /// </summary>
        internal static readonly uint JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB = uint.MinValue;

        /// <summary>
        /// The row id of the bottom key, and the answer of a search that found nothing.
        /// </summary>
        internal static readonly uint KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG = uint.MaxValue;

        private ulong reference = HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
        private uint version;
        private bool flagged;
        /// <summary>
        /// The column that carries the reference while the key is written or read with it.
        /// </summary>
        private PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE referenceColumn;

        protected Row(uint rowId, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption)
            : this(rowId, encryption, null)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal ulong HHEDNJKBBDICCILANFMLFGLEPJBOHJLFOKAN()
        {
            return reference;
        }

        internal void CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI(ulong value)
        {
            reference = value;
        }

        internal uint IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ()
        {
            return version;
        }

        internal void EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(uint value)
        {
            version = value;
        }

        internal bool PGELHLAFAOIMIONADNLOFHNOMAFKGEJAAAFE()
        {
            return flagged;
        }

        internal void DMGJHNKFJNKEDJKBNDIPAACMNGCCIJBIFGEF(bool value)
        {
            flagged = value;
        }

        /// <summary>
        /// With true the reference becomes the row's last column, so the buffer writer and reader
        /// take it along with the key; with false the column goes and its value stays the
        /// reference. The key order does not name the column, so comparing is not changed.
        /// </summary>
        internal void FCJMPINKLFGDGEDMAFIKNLAKGOAECLANCAGC(bool value)
        {
            if (value == (referenceColumn != null))
                return;

            if (value)
            {
                referenceColumn = new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE((long)reference);
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(referenceColumn);
                return;
            }

            reference = referenceColumn.IsNull ? HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ : (ulong)(long)referenceColumn.Value;
            Remove(referenceColumn);
            referenceColumn = null;
        }

        /// <summary>
        /// Both rows hold the same key. The row id is not compared: equal keys of other rows
        /// match too.
        /// </summary>
        internal bool JEJEPBPPFKCOMAGADKGFLPCJEGMCHOLLGBNJ(Row other, bool clustered)
        {
            return CompareKeys(this, other) == 0;
        }

        /// <summary>
        /// Makes this the lowest key: every column null, as nulls order first (at its largest
        /// value where the column orders descending), with the top row id.
        /// </summary>
        internal void InitTop()
        {
            SetBoundary(true);
            rowId = JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB;
        }

        /// <summary>
        /// Makes this the highest key, with the bottom row id.
        /// </summary>
        internal void InitBottom()
        {
            SetBoundary(false);
            rowId = KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG;
        }

        private void SetBoundary(bool lowest)
        {
            for (int i = 0; i < Count; i++)
            {
                bool descending = order != null && Array.IndexOf(order, -(i + 1)) >= 0;
                this[i].Value = (lowest != descending) ? null : this[i].MaxValue;
            }
        }

        /// <summary>
        /// Takes the key of the source row: its values, row id, version and mark.
        /// </summary>
        internal void CPDAEPHOGNLBDKAKMFCMMNMPOIOAODMPDEGF(Row source)
        {
            for (int i = 0; i < Count && i < source.Count; i++)
            {
                // A value kept in pages is taken whole (its in-row bytes and page layout too),
                // else the row would be written back without where to find it.
                if (this[i] is LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK paged && source[i] is LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK)
                    paged.OAHHCFMPODNKBGDAJDMLAJCGMGDDPODDAIIO(source[i]);
                else
                    this[i].Value = source[i].Value;
            }
            rowId = source.rowId;
            version = source.version;
            flagged = source.flagged;
        }

        /// <summary>
        /// The values now held count as unedited, as after a read.
        /// </summary>
        internal void LOKNMPKEFPALCEMAELOFGHKODAKLPMJAHANN()
        {
            foreach (Column column in this)
                column.Edited = false;
        }

        /// <summary>
        /// Releases the pages that the key's extension columns hold in the storage.
        /// </summary>
        internal void FAJABKKANNEIELOMGMAFNLGDJJHJNCHKMHCE(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage)
        {
            foreach (Column column in this)
            {
                LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK extension = column as LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK;
                if (extension != null)
                    extension.BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB(storage);
            }
        }

        /// <summary>
        /// After a read: the key's extension columns take their values from their pages in the
        /// storage, at once or on first use when lazy.
        /// </summary>
        internal void ENNAKPPBHJOFKHOHDAAMGCHNOJNOGLIGDKNH(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, bool lazy)
        {
            if (storage == null)
                return;

            foreach (Column column in this)
            {
                LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK extension = column as LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK;
                if (extension != null)
                    extension.IMHIDCACDMGDEKFAAEJFLCBBNNLHCCFCMPAC(storage, lazy, this, false);
            }
        }
    }
}
