/*
 * Defines a one-argument SQL function that takes a DateTime and returns its month number, 1 to 12,
 * as an Int.
 */
using System;
using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH 
{
    internal class HAPLHMPFOEKEOFKKBPOAJOBFIOHGIAFGNEFF : GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
    {
        public HAPLHMPFOEKEOFKKBPOAJOBFIOHGIAFGNEFF(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : 
                base(e, 1, true)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            resultDataType = VistaDB.VistaDBType.Int;
            argumentTypes[0] = VistaDB.VistaDBType.DateTime;
        }

        protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
        {
            // The cast relies on argument 0 holding the declared DateTime type; a value in March
            // returns 3, not a month name.
            return ((System.DateTime)argumentValues[0].Value).Month;
        }
    }
}
