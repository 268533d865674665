namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The SQL connection a database session holds and every statement receives.
    /// </summary>
    internal interface OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC
    {
    }
}
