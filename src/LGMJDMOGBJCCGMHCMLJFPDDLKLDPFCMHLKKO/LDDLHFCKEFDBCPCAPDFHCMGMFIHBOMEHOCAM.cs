namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The handle of a database: the connection its expressions run in, bearing the culture the
    /// database is created with.
    /// </summary>
    internal abstract class LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM : CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN
    {
        internal abstract int LCID { get; }
    }
}
