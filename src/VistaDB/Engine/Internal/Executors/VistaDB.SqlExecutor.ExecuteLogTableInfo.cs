/*
 * Handles a statement that takes ON or OFF: parsing stores the choice in onOff, preparation
 * reports no value type, and execution passes onOff to the data storage call, disposes what it
 * returns and gives no result set.
 */
using VistaDB.Engine.Core;
using VistaDB.Engine.SQL;

namespace VistaDB.Engine.Internal.Executors
{
	/// <summary>
	/// Summary description for ExecuteLogTableInfo.
	/// </summary>
	internal class ExecuteLogTableInfo : HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement
	{
		/// <summary>
		/// True only when the token after the keyword is ON; any other token goes to ErrorExpected
		/// with OFF as the expected token.
		/// </summary>
		private bool onOff;

		public ExecuteLogTableInfo(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			long queryStartOffset)
			: base(session, parent, parser,
			queryStartOffset)
		{
		}

		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC session, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			parser.MoveNextToken(true);
			if (parser.CheckTokenCurrent("ON"))
				this.onOff = true;
			else
			{
				parser.ErrorExpected("OFF", new string[] {"ON"});
				this.onOff = false;
			}
			// Steps past the ON or OFF token so parsing resumes after this statement's argument.
			parser.MoveNextToken(false);
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			// The database writes its transaction log table (null when no transaction is open); ON
			// records the open transaction in it.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI log = ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage)MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ()).DPOGJBECDFCNPBMJKLNCIPKGNKFJHOKCJMEB(onOff);
			// The returned object is not kept; it is disposed at once whenever the call returns
			// one.
			if (log != null)
				log.Dispose();
			return null;
		}
	}
}
