/*
 * A stateless descriptor whose factory method builds a KJMOPGDMCLDJANBCKOJEAGCHCIBNCKOLLOCB from
 * the connection, parent statement, parser and id it is handed.
 */
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    internal class OBGOJEHGMAMCGBJPBJDCIALJNEADFLKNOPFD : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
    {
        public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
        {
            // Every call returns a new statement object, and all four arguments go to its
            // constructor unchanged; nothing is cached here.
            return new KJMOPGDMCLDJANBCKOJEAGCHCIBNCKOLLOCB(connection, parent, parser, id);
        }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA


        #region Constructors -------------------------------------------------

        public OBGOJEHGMAMCGBJPBJDCIALJNEADFLKNOPFD()
        {
            // The constructor does nothing besides this static call.
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }       // OBGOJEHGMAMCGBJPBJDCIALJNEADFLKNOPFD()

        #endregion -----------------------------------------------------------

    }       // internal class OBGOJEHGMAMCGBJPBJDCIALJNEADFLKNOPFD : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
}
