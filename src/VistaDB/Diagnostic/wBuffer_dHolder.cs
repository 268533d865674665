/*
 * Builds a dHolder through its parameterless protected constructor, leaving capacity, compression
 * and page size at their defaults.
 */
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;

namespace VistaDB.Diagnostic
{
    internal class wBuffer_dHolder : dHolder
    {
        internal wBuffer_dHolder()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
}
