using VistaDB.DDA;
using VistaDB.Engine.Internal;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The user-defined functions of a database, found by name.
    /// </summary>
    internal interface CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA : IVistaDBKeyedCollection<string, IVistaDBProcedure>
    {
    }
}
