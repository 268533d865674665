namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class DataStorage
    {
        /// <summary>
        /// Before a row goes into the tree: each changed column whose value lives in pages
        /// (VarBinary, Image, long text) writes its value, in the row when it is short enough,
        /// else in pages of this storage; the row then holds where to read it back.
        /// </summary>
        private void WriteColumnPages(Row row)
        {
            foreach (Row.Column column in row)
            {
                LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK paged = column as LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK;
                if (paged != null && paged.Edited)
                {
                    // A copied row keeps the edit mark but not the unsaved-value mark the write
                    // looks at; setting the mark again gives it both.
                    paged.Edited = true;
                    paged.IOFMGDOFOOGFMIALLDLFOMPEJOOHFABJKHOH(this, true);
                }
            }
        }
    }
}
