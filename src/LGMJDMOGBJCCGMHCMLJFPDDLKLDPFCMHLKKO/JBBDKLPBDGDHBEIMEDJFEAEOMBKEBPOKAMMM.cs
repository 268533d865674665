using VistaDB.DDA;
using VistaDB.Engine.Internal;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The stored procedures of a database, found by name.
    /// </summary>
    internal interface JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM : IVistaDBKeyedCollection<string, IVistaDBObject>
    {
    }
}
