namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The SQL connection a database session holds and every statement receives.
    /// </summary>
    internal partial interface OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC
    {
        /// <summary>
        /// Parses a batch of SQL text into a block of statements.
        /// </summary>
        HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ OHBOPLIICDCOKFPMFGGKPGGCMMAMHGIGCKLN(string text, long id);
    }
}
