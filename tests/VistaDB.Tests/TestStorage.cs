using System.Globalization;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;
using VistaDB.Engine.Core;
using VistaDB.IO;
using Encryption = IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN;
using Row = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;

namespace VistaDB.Tests
{
    /// <summary>
    /// No concrete storage (table or database) is in the build yet: the index rowset with what
    /// the storage base asks of every storage, over a file (or none) and a column layout.
    /// </summary>
    internal class TestStorage : IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        internal const int PageSize = 1024;

        internal TestStorage(StorageFile file, Encryption encryption, Row pattern)
            : base(file, 1UL, PageSize, encryption, pattern, null)
        {
        }

        internal override DataTypeMap Conversion => new DataTypeMap(CultureInfo.InvariantCulture);
        internal override bool CaseSensitive => false;
        internal override string Name => "Test";
        internal override CultureInfo GetCulture() => CultureInfo.InvariantCulture;
        internal override Row MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN() => CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ();
    }
}
