/*
 * Lets the alias that the index reports as its Name be replaced after construction.
 */
namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal partial class LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP
    {
        /// <summary>
        /// Renames the index.
        /// </summary>
        internal void SetAlias(string newAlias)
        {
            alias = newAlias;
        }
    }
}
