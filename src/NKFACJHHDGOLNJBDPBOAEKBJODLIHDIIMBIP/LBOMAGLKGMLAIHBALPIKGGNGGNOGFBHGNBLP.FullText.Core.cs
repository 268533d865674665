/*
 * Tells whether the index information asks for full-text search; without that information, false.
 */
namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal partial class LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP
    {
        internal override bool NCONENLIMBENEDDEOOGIEKGBNNHNKACKDHDA()
        {
            return information != null && information.FullTextSearch;
        }
    }
}
