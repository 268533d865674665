/*
 * Builds the table that maps each word following CREATE to a descriptor whose factory method
 * constructs the matching statement object. The constructor fills the inherited
 * BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK Hashtable once. Each nested descriptor class is stateless
 * and only forwards connection, parent, parser and id to a single statement constructor. Looking
 * up a keyword therefore yields the object whose KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA call decides
 * which statement type handles that keyword.
 */
using System.Collections;
using VistaDB.Diagnostic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    /// <summary>
    /// Every nested descriptor is private, so other code reaches them only through the entries this
    /// constructor adds to the table.
    /// </summary>
    internal class OMCCGIBCODDJLDGFMGICCJDBICEOBPCHEEJK : CHBMBDCKLGJKKMFMBEENMAGKBKDGNHFJPFKM
    {

        // CREATE VIEW

        private class CreateViewDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            /// <summary>
            /// Returns a fresh EGGCDLFIAFNHEOEFELCDGDCEDOHPFOCJCIPC on each call, passing all four
            /// arguments through unchanged.
            /// </summary>
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                return new EGGCDLFIAFNHEOEFELCDGDCEDOHPFOCJCIPC(connection, parent, parser, id);
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public CreateViewDescr()
            {
                // Each descriptor constructor, like the outer one, makes only this static call.
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // CreateViewDescr()
        }       // private class CreateViewDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        // CREATE ASSEMBLY

        private class CreateAssemblyDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            /// <summary>
            /// Same pattern as the view descriptor, but the statement built is
            /// ABPCDLHKDDMEAFEGDGLEAICBGAFBMBNACKKB.
            /// </summary>
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                return new ABPCDLHKDDMEAFEGDGLEAICBGAFBMBNACKKB(connection, parent, parser, id);
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public CreateAssemblyDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // CreateAssemblyDescr()
        }       // private class CreateAssemblyDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        // CREATE FUNCTION

        private class CreateFunctionDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            /// <summary>
            /// Builds MNPEFIPLKNAAIGDHFBHJFJPBOPMINJAPJMPB and is registered under FUNCTION only.
            /// </summary>
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                return new MNPEFIPLKNAAIGDHFBHJFJPBOPMINJAPJMPB(connection, parent, parser, id);
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public CreateFunctionDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // CreateFunctionDescr()
        }       // private class CreateFunctionDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        // CREATE PROCEDURE

        private class CreateProcedureDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            /// <summary>
            /// Builds NNDGOHOKBCJNJDENEMLHILJEBKAPCNBDIGEH; a single instance of this descriptor
            /// serves both PROCEDURE and PROC.
            /// </summary>
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                return new NNDGOHOKBCJNJDENEMLHILJEBKAPCNBDIGEH(connection, parent, parser, id);
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public CreateProcedureDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // CreateProcedureDescr()
        }       // private class CreateProcedureDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        // CREATE TABLE

        private class CreateTableDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            /// <summary>
            /// Builds LEPFDDNDDHKLJLMNJEIKGCJGGJCMBACINFCA for the TABLE entry.
            /// </summary>
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                return new LEPFDDNDDHKLJLMNJEIKGCJGGJCMBACINFCA(connection, parent, parser, id);
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public CreateTableDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // CreateTableDescr()
        }       // private class CreateTableDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        // CREATE INDEX

        private class CreateIndexDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
        {
            /// <summary>
            /// Builds MELOBIIPGLHNKPOGCJBBMNONHLAIPIFOJPDJ for the INDEX entry.
            /// </summary>
            public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
            {
                return new MELOBIIPGLHNKPOGCJBBMNONHLAIPIFOJPDJ(connection, parent, parser, id);
            }       // KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA

            // Constructor

            public CreateIndexDescr()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }       // CreateIndexDescr()
        }       // private class CreateIndexDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN{}


        #region Constructors -------------------------------------------------

        public OMCCGIBCODDJLDGFMGICCJDBICEOBPCHEEJK()
        {
            // Made before the table is created, the same call every descriptor constructor makes.
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            // Replaces whatever the inherited field held with a new, empty Hashtable, so the
            // entries below are the complete set for this instance.
            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK = new Hashtable();


            // Keys are plain uppercase strings, and the default Hashtable comparer is
            // case-sensitive, so only a key spelled exactly VIEW matches this entry.
            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "VIEW",
                new CreateViewDescr()
            );


            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "ASSEMBLY",
                new CreateAssemblyDescr()
            );


            // Kept in a local so that PROCEDURE and PROC point to the very same descriptor object
            // instead of two separate instances.
            BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN procedure = new CreateProcedureDescr();

            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "PROCEDURE",
                procedure
            );

            // Hashtable.Add throws ArgumentException on a key already present, so each keyword can
            // be registered only once even when its value is shared.
            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "PROC",
                procedure
            );


            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "FUNCTION",
                new CreateFunctionDescr()
            );


            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "TABLE",
                new CreateTableDescr()
            );


            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add(
                "INDEX",
                new CreateIndexDescr()
            );

            // TRIGGER is the eighth and last key added; seven distinct descriptor objects back the
            // eight keys because PROCEDURE and PROC share one.
            BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("TRIGGER", new CreateTriggerDescr());
        }       // OMCCGIBCODDJLDGFMGICCJDBICEOBPCHEEJK()

        #endregion -----------------------------------------------------------

    }       // internal class OMCCGIBCODDJLDGFMGICCJDBICEOBPCHEEJK : CHBMBDCKLGJKKMFMBEENMAGKBKDGNHFJPFKM
}       // namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
