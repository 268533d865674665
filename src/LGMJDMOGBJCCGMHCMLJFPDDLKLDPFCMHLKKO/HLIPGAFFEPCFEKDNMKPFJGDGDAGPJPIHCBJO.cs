using VistaDB.DDA;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// A view kept in the database: its name, description and query text.
    /// </summary>
    internal interface HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO : IVistaDBDatabaseObject
    {
        string Expression { get; set; }
    }
}
