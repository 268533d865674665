using System.Collections.Generic;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The members of the SQL connection that statements and expressions call.
    /// </summary>
    internal partial interface OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC
    {
        /// <summary>
        /// The database the connection works on (null when none is open).
        /// </summary>
        EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ();

        /// <summary>
        /// Reads the next statement from the current text, nested in the given statement, with the
        /// given id.
        /// </summary>
        HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, long id);

        /// <summary>
        /// Compares two object names as the database does; 0 when they are the same name.
        /// </summary>
        int FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(string first, string second, bool ignoreCase);

        /// <summary>
        /// Compiles the text of a stored function: gives its body, its result type, its parameters
        /// and, for a table-valued function, the statement that builds the result table.
        /// </summary>
        HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN GFJDJEIONGOIADLIAEBEFGNEONAPCLBALMEK(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, string text, out VistaDB.VistaDBType resultType, out List<HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration> parameters, out HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM resultTable);

        /// <summary>
        /// Compiles the text of a stored procedure: gives its body and its parameters.
        /// </summary>
        HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement JJAMCHFOLMMGNGBHEBEDCHJEBKBBGABFBDKB(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, string text, out List<HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration> parameters);

        /// <summary>
        /// The last error raised on the connection (null when none).
        /// </summary>
        VistaDB.Diagnostic.VistaDBException LastException { get; }

        /// <summary>
        /// Begins a transaction (BEGIN TRANSACTION).
        /// </summary>
        void MLOKCHEHCCIFAGKIHMNHLMLKIEDBMKHLKECM();

        /// <summary>
        /// The connection's running counter value.
        /// </summary>
        long LHPNEGKLFHJIADIKHKDGLCIIDBAGPABHLDEP();

        /// <summary>
        /// Called with 1 after the transaction level is read.
        /// </summary>
        void ALAHPEKPLILEFKFJEOHNNICEGDPNAABGGGHO(int value);
    }
}
