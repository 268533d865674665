namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The views of a database; enumerates HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO.
    /// </summary>
    internal interface BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF : System.Collections.ICollection
    {
    }
}
