namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// CREATE FUNCTION name [(] parameters [)] RETURNS type | @variable TABLE (...) [AS] BEGIN
	/// ... END, or AS EXTERNAL NAME assembly.class.method for a .NET function. Read like CREATE
	/// PROCEDURE; running it stores the function's text, scalar unless it returns a table.
	/// </summary>
	internal class MNPEFIPLKNAAIGDHFBHJFJPBOPMINJAPJMPB : NNDGOHOKBCJNJDENEMLHILJEBKAPCNBDIGEH
	{
		internal MNPEFIPLKNAAIGDHFBHJFJPBOPMINJAPJMPB(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void StoreRoutine(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database)
		{
			database.CreateUserDefinedFunctionObject(routineName, statementText, !returnsTable);
		}
	}
}
