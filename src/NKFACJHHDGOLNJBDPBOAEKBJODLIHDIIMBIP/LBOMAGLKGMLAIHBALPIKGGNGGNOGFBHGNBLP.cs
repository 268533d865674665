/*
 * Describes an index kept as its own rowset in a storage file, under a parent rowset. Its name is
 * the alias given at construction, which SetAlias can replace later. Conversion, case sensitivity
 * and culture come from the parent, so keys are typed, compared and formatted like the parent's
 * values. The index information is attached after construction; until then, the primary and
 * temporary checks both return false.
 */
using System.Globalization;

namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    /// <summary>
    /// An index of a table: a rowset of keys whose rows live in the parent rowset, under an alias
    /// and the index information it was made with.
    /// </summary>
    internal partial class LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP : IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        /// <summary>
        /// Alias reported as Name.
        /// </summary>
        private string alias;
        /// <summary>
        /// Null until the setter below is called.
        /// </summary>
        private VistaDB.DDA.IVistaDBIndexInformation information;

        /// <summary>
        /// File, storage id, page size, encryption and row pattern pass straight to the base
        /// rowset.
        /// </summary>
        internal LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP(string alias, VistaDB.IO.StorageFile file, ulong storageId, int pageSize, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryption, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI parent)
            : base(file, storageId, pageSize, encryption, pattern, parent)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.alias = alias;
        }

        internal override string Name
        {
            get { return alias; }
        }

        internal override VistaDB.Engine.Core.DataTypeMap Conversion
        {
            get { return ParentRowset.Conversion; }
        }

        internal override bool CaseSensitive
        {
            get { return ParentRowset.CaseSensitive; }
        }

        internal override CultureInfo GetCulture()
        {
            return ParentRowset.GetCulture();
        }

        internal override HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()
        {
            return CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ();
        }

        /// <summary>
        /// The information the index was made with.
        /// </summary>
        internal VistaDB.DDA.IVistaDBIndexInformation CFFOBAMELIGJMGGNMPIKMJLKIKLJAMAHHEOK()
        {
            return information;
        }

        internal void OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(VistaDB.DDA.IVistaDBIndexInformation indexInformation)
        {
            information = indexInformation;
        }

        internal override bool BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM()
        {
            // Null information gives false rather than throwing.
            return information != null && information.Primary;
        }

        internal override bool JMLFEHPFPCEGGENBEPAONADLDIILBMIPLLIB()
        {
            // Same null rule as the primary check.
            return information != null && information.Temporary;
        }
    }
}
