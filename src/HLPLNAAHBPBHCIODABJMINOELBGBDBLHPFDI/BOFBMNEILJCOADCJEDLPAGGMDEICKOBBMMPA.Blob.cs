namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        /// <summary>
        /// The deferred read of a column kept in pages: the row is the reader's copy, taken when
        /// the row was read, so its column names the pages of that read. The owner takes what is
        /// read from them.
        /// </summary>
        internal void LAIABBJPFEIKOCMAOPAKFGJJMKJOOOGAGMGH(LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK owner, Row row)
        {
            LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK column = (LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK)row[owner.RowIndex];
            column.IMHIDCACDMGDEKFAAEJFLCBBNNLHCCFCMPAC(this, false, row, false);
            owner.OAHHCFMPODNKBGDAJDMLAJCGMGDDPODDAIIO(column);
        }
    }
}
