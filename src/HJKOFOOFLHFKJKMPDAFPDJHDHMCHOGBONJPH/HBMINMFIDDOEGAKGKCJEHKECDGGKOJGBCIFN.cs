/*
 * A stateless descriptor whose only job is to build a KPCCFADDIFGNNJNJCPIJPBFGJMIFKLOHEFOM from
 * the connection, parent statement, parser and id it is handed.
 */
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    internal class HBMINMFIDDOEGAKGKCJEHKECDGGKOJGBCIFN : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
    {
        // REINDEX

        public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
        {
            // A fresh statement is created on every call, with all four arguments passed through
            // unchanged; the descriptor itself keeps no state between calls.
            return new KPCCFADDIFGNNJNJCPIJPBFGJMIFKLOHEFOM(connection, parent, parser, id);
        }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA


        #region Constructors -------------------------------------------------

        public HBMINMFIDDOEGAKGKCJEHKECDGGKOJGBCIFN()
        {
            // The constructor's only work is this one static call.
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }       // HBMINMFIDDOEGAKGKCJEHKECDGGKOJGBCIFN()

        #endregion -----------------------------------------------------------

    }       // internal class HBMINMFIDDOEGAKGKCJEHKECDGGKOJGBCIFN : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
}
