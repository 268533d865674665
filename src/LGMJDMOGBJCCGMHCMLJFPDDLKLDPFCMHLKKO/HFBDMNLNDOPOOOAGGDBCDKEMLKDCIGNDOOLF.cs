namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// A map of the rows that pass a filter. Maps combine in place by AND and OR, or invert; each
    /// step renews RowCount.
    /// </summary>
    internal interface HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF
    {
        void CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE(HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filter);
        void HANHBDAJBNNIOLFFFJJMEHFNFNEFAOMHBMML(HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filter);
        void OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(bool countOn);

        /// <summary>
        /// True for a map that stands for one fixed value instead of a bitmap.
        /// </summary>
        bool GNJBOKEHNAIPOJJBELBHAMANDKHMNDDDJOCB();

        long RowCount { get; }
    }
}
