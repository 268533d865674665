/*
 * Sets up the descriptors for the words that may follow BEGIN. TRANS and TRANSACTION share one
 * TransactionDescr, and TRY gets a TryCatchDescr, all in the inherited Hashtable. A
 * BeginBlockDescr is kept apart from the table, in the NIPGDPENEEKBHCBNHLBLNKJACMKFEHGFDABD field.
 * The block and try/catch descriptors parse their own bodies: they repeatedly ask the connection
 * for the next nested statement, attach it to the statement being built, stop at END, and then
 * check the closing keywords in a fixed order.
 */
using System.Collections;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal class PEAPKAAPGCFHDPIGGIDLMEAHICAPOCKHKIFB : CHBMBDCKLGJKKMFMBEENMAGKBKDGNHFJPFKM
	{
        #region Constructors -------------------------------------------------

        public PEAPKAAPGCFHDPIGGIDLMEAHICAPOCKHKIFB()
		{
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            // The local is reused: it first holds the transaction descriptor shared by two keys,
            // then is reassigned to the try/catch descriptor.
            BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN Trans = new TransactionDescr();


            // A new table replaces any inherited one and ends up with exactly three keys: TRANS,
            // TRANSACTION and TRY.
            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK = new Hashtable();

            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
				"TRANS",
                Trans
			);
            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "TRANSACTION",
                Trans
            );


            Trans = new TryCatchDescr();
            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("TRY", Trans);


            // Not a table entry, so no keyword lookup returns it; it is reached only through this
            // field.
            NIPGDPENEEKBHCBNHLBLNKJACMKFEHGFDABD = new BeginBlockDescr();
        }       // PEAPKAAPGCFHDPIGGIDLMEAHICAPOCKHKIFB()

        #endregion -----------------------------------------------------------

        private class BeginBlockDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ statement;
                // The class is chosen from the parser context in force before this method pushes
                // its own. StoredFunction gives DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN,
                // StoredProcedure gives CIFKIBNBIIEAFPAPLNCDBNCCHOMMDFCECCNG, and any other value
                // gives MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ itself.
                switch (parser.CurrentContext.NMKPKADMPHPJGKNPICGFBJHJBMONCHACGOFB())
                {
                    case HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.StoredFunction:
                        statement = new DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN(connection, parent, parser, id);
                        break;
                    case HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.StoredProcedure:
                        statement = new CIFKIBNBIIEAFPAPLNCDBNCCHOMMDFCECCNG(connection, parent, parser, id);
                        break;
                    default:
                        statement = new MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ(connection, parent, parser, id);
                        break;
                }       // switch ( parser.CurrentContext.NMKPKADMPHPJGKNPICGFBJHJBMONCHACGOFB() )

                // The body is parsed under a UsualText context with an empty string. The finally
                // below pops it, so the parser's context stack is restored even if a nested
                // statement throws.
                parser.PushContext(new HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO(HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.UsualText, string.Empty));
                try
                {
                    // Each pass adds one nested statement, built by the connection with this block
                    // as parent and the same id. The loop ends when ScanStatements returns true or
                    // the current token is END, so an empty block adds nothing.
                    while (!parser.ScanStatements() &&
                            !parser.CheckTokenCurrent("END")
                    )
                    {
                        statement.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(
                            connection.OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(
                                statement,
                                id
                            )
                        );
                    }       // while ( !parser.ScanStatements() && !parser.CheckTokenCurrent("END") )
                }
                finally
                {
                    parser.PopContext();
                }       // try

                // Because the loop can also end through ScanStatements, END is required here after
                // the context is popped, and the parser then steps past it.
                parser.ErrorExpected("END");

                parser.MoveNextToken(false);
                return statement;
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public BeginBlockDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // BeginBlockDescr()

        }       // private class BeginBlockDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        // BEGIN TRANSACTION

        private class TransactionDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                // Returns a new CDFCLNEJPCNIMNIJIDDIAIEEFPDHHIOMKBCO, reached through either TRANS
                // or TRANSACTION.
                return new CDFCLNEJPCNIMNIJIDDIAIEEFPDHHIOMKBCO(connection, parent, parser, id);
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public TransactionDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // TransactionDescr()
        }       // private class TransactionDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        // BEGIN TRY ... END TRY BEGIN CATCH ... END CATCH

        private class TryCatchDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                // Parses the try body, END TRY, BEGIN CATCH, the catch body and END CATCH into one
                // statement object. No parser context is pushed here, so nested statements parse
                // in the caller's context.
                var statement = new NEIAAPNGAOLENIKBAEDBODNCHDNBHLDIHDML(connection, parent, parser, id);

                parser.MoveNextToken(true);


                while (!parser.ScanStatements() &&

                        !parser.CheckTokenCurrent("END")
                )
                {
                    statement.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(
                        connection.OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(
                            statement,
                            id
                        )
                    );
                }       // while ( !parser.ScanStatements() && !parser.CheckTokenCurrent("END") )

                // The keywords END, TRY, BEGIN and CATCH must follow in exactly this order; each
                // is required and then skipped.
                parser.ErrorExpected("END");

                parser.MoveNextToken(true);

                parser.ErrorExpected("TRY");

                parser.MoveNextToken(true);

                parser.ErrorExpected("BEGIN");

                parser.MoveNextToken(true);

                parser.ErrorExpected("CATCH");

                parser.MoveNextToken(true);

                // Begin Catch
                statement.KLOKHEGDJCMHBDNEMDDBHDDEAMLIPOBKGOFO(statement.SubQueryCount);

                // SubQueryCount was passed just above, after the try body and before any catch
                // statement is added. The catch body is then filled by the same loop as the try
                // body.
                while (!parser.ScanStatements() &&

                        !parser.CheckTokenCurrent("END")
                )
                {
                    statement.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(
                        connection.OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(
                            statement,
                            id
                        )
                    );
                }       // while ( !parser.ScanStatements() && !parser.CheckTokenCurrent("END") )

                // This closes with END CATCH, and only the final MoveNextToken passes false, the
                // same as the block descriptor's last step.
                parser.ErrorExpected("END");

                parser.MoveNextToken(true);

                parser.ErrorExpected("CATCH");

                parser.MoveNextToken(false);

                return statement;
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public TryCatchDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // TryCatchDescr()
        }       // private class TryCatchDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
    }       // PEAPKAAPGCFHDPIGGIDLMEAHICAPOCKHKIFB : CHBMBDCKLGJKKMFMBEENMAGKBKDGNHFJPFKM        
}
