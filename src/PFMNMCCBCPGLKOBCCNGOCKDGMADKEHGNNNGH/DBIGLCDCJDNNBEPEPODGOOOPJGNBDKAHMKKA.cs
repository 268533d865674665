/*
 * Defines a one-argument SQL function that takes a DateTime and returns its day of the month, 1 to
 * 31, as an Int.
 */
using System;
using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    internal class DBIGLCDCJDNNBEPEPODGOOOPJGNBDKAHMKKA: GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
    {
        public DBIGLCDCJDNNBEPEPODGOOOPJGNBDKAHMKKA(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : 
                base(e, 1, true)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            resultDataType = VistaDB.VistaDBType.Int;
            argumentTypes[0] = VistaDB.VistaDBType.DateTime;
        }

        protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
        {
            // The cast relies on argument 0 holding the DateTime type that the constructor
            // declared for it; a value on the 15th returns 15.
            return ((System.DateTime)argumentValues[0].Value).Day;
        }
    }
}
