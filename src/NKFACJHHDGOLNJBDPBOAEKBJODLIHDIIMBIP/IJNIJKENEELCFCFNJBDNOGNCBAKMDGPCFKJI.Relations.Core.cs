namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        /// <summary>
        /// Whether the row being written refers, through the named relationship, to a row the
        /// primary table has. A rowset that keeps no relationships refers to no other table,
        /// so nothing it holds is missing.
        /// </summary>
        internal virtual bool JLMDKPBAJIOLFMJAODHGGDECNGBFDINAKGFC(string relationship)
        {
            return true;
        }

        /// <summary>
        /// Whether rows of the foreign table still refer, through the named relationship, to
        /// the key of the row being deleted or changed, once the integrity rule has been
        /// followed. A rowset that keeps no relationships is referred to by no other table.
        /// </summary>
        internal virtual bool PNOJBHPPDPEAKCBJCIGEGKFKGAIKJPONGPNM(string foreignTable, string relationship, VistaDB.DDA.VistaDBReferentialIntegrity integrity)
        {
            return false;
        }
    }
}
