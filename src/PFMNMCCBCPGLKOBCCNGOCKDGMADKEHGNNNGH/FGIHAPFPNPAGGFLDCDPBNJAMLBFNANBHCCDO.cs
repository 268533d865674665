/*
 * Defines a zero-argument SQL function that returns the current date and time as a DateTime. The
 * first evaluation reads the clock through the virtual GetCurrentDateTime and stores the result,
 * so later evaluations of the same instance return that same moment. Subclasses change only where
 * the clock is read.
 */
using System;
using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    internal class FGIHAPFPNPAGGFLDCDPBNJAMLBFNANBHCCDO: GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
    {
        private System.DateTime cachedDateTime;

        public FGIHAPFPNPAGGFLDCDPBNJAMLBFNANBHCCDO(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : 
                base(e, 0, true)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            cachedDateTime = System.DateTime.MinValue;
            resultDataType = VistaDB.VistaDBType.DateTime;
        }

        protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
        {
            // MinValue, set in the constructor, marks that no clock reading has been stored yet.
            if (cachedDateTime == System.DateTime.MinValue)
            {
                cachedDateTime = GetCurrentDateTime();
            }
            return cachedDateTime;
        }

        protected virtual System.DateTime GetCurrentDateTime()
        {
            return System.DateTime.Now;
        }

        public override SignatureType OnPrepare()
        {
            return SignatureType.Expression;
        }
    }
}
