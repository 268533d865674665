/*
 * Concrete column factory that turns the parser's next column reference into a ColumnSignature.
 */
using ExecutableItem = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM;

namespace VistaDB.Engine.SQL.Items
{
    internal class ColumnItemCreator : ColumnItemCreateFactory
    {
        #region Public Members

        public override ExecutableItem CreateColumn(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
        {
            // Delegates to the parsing overload of ColumnSignature.Create, so the new column is
            // also added to the parser's ColumnsRead list when that list exists.
            return PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature.Create(parser);
        }

        #endregion
        #region [.ctor.]

        public ColumnItemCreator()
            : base()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        #endregion

    }
}
