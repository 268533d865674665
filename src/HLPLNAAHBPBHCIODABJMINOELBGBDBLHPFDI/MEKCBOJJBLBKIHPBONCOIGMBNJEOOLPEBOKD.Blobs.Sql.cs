namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class MEKCBOJJBLBKIHPBONCOIGMBNJEOOLPEBOKD
    {
        /// <summary>
        /// Before a row goes into the tree: each changed column whose value lives in pages
        /// (VarBinary, Image, long text) writes its value, in the row when it is short enough,
        /// else in pages of this storage; the row then holds where to read it back.
        /// </summary>
        private void WriteColumnPages(PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ row)
        {
            foreach (PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ.BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD column in row)
            {
                LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK paged = column as LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK;
                if (paged != null)
                {
                    paged.IOFMGDOFOOGFMIALLDLFOMPEJOOHFABJKHOH(this, true);
                }
            }
        }
    }
}
