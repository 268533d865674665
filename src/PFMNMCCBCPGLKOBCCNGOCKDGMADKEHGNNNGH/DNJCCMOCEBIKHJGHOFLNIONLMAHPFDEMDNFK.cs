/*
 * Variant of the cached current-time SQL function that reads the clock in UTC rather than local
 * time; caching and preparation are inherited unchanged.
 */
using System;

using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    internal class DNJCCMOCEBIKHJGHOFLNIONLMAHPFDEMDNFK: FGIHAPFPNPAGGFLDCDPBNJAMLBFNANBHCCDO
    {
        public DNJCCMOCEBIKHJGHOFLNIONLMAHPFDEMDNFK(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : 
                base(e)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override System.DateTime GetCurrentDateTime()
        {
            return System.DateTime.UtcNow;
        }
    }
}
