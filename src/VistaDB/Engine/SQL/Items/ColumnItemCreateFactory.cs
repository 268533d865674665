/*
 * Abstract factory whose single method builds an executable column item from the parser; each
 * subclass decides which item type it creates.
 */
using ExecutableItem = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM;

namespace VistaDB.Engine.SQL.Items
{
    internal abstract class ColumnItemCreateFactory
    {
        #region Public Abstract methods

        public abstract ExecutableItem CreateColumn(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser);

        #endregion

        #region [.ctor.]

        protected ColumnItemCreateFactory()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        #endregion


    }
}
