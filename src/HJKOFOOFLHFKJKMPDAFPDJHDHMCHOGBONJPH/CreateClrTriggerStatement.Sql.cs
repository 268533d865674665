/*
 * Parsing records the trigger name, table, action flags, assembly and method. Execution hands all
 * five to the database in one registration call and returns no result. CreateTriggerDescr builds a
 * new statement each time the parser meets TRIGGER after CREATE.
 */
using System.Collections.Generic;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// CREATE TRIGGER name ON table {FOR | AFTER} INSERT [, UPDATE] [, DELETE] AS EXTERNAL NAME
	/// assembly.class.method: registers a method of a stored assembly as a trigger of the table.
	/// The external name runs to the end of the text, so it is the last statement of its batch.
	/// </summary>
	internal class CreateClrTriggerStatement : Statement
	{
		private string triggerName;

		private string tableName;

		private TriggerAction action;

		private string assemblyName;

		private string methodName;

		internal CreateClrTriggerStatement(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads from the TRIGGER word to the end of the text.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			string text = parser.SqlToScan;
			parser.MoveNextToken(true);
			SqlParser.Token token = parser.TokenCurrent;
			triggerName = SqlParser.ParseTableName(token.GetValue(), token.GetTokenType(), token.GetLineNo(), token.GetSymbolNo());
			parser.MoveNextToken(true);
			parser.ErrorExpected("ON");
			parser.MoveNextToken(true);
			token = parser.TokenCurrent;
			tableName = SqlParser.ParseTableName(token.GetValue(), token.GetTokenType(), token.GetLineNo(), token.GetSymbolNo());
			parser.MoveNextToken(true);
			// AFTER is accepted; any other word here must be FOR.
			if (!parser.CheckTokenCurrent("AFTER"))
			{
				parser.ErrorExpected("FOR");
			}
			// Each pass reads one action word and ORs its flag into action, and a comma starts
			// another pass. A word that is neither INSERT nor UPDATE must be DELETE. Naming an
			// action twice just sets its flag again.
			do
			{
				parser.MoveNextToken(true);
				if (parser.CheckTokenCurrent("INSERT"))
				{
					action |= TriggerAction.AfterInsert;
				}
				else if (parser.CheckTokenCurrent("UPDATE"))
				{
					action |= TriggerAction.AfterUpdate;
				}
				else
				{
					parser.ErrorExpected("DELETE");
					action |= TriggerAction.AfterDelete;
				}
				parser.MoveNextToken(true);
			}
			while (parser.CheckTokenCurrent(","));
			parser.ErrorExpected("AS");
			parser.MoveNextToken(true);
			parser.ErrorExpected("EXTERNAL");
			// The position of EXTERNAL is kept so that error 507 points at the clause.
			int lineNo = parser.TokenCurrent.GetLineNo();
			int symbolNo = parser.TokenCurrent.GetSymbolNo();
			parser.MoveNextToken(true);
			parser.ErrorExpected("NAME");
			parser.MoveNextToken(true);
			// This is the text offset of the first token after NAME. The empty loop then moves the
			// parser to the end of the text.
			int start = parser.TokenCurrent.GetCursorPos();
			while (parser.MoveNextToken(false))
			{
			}
			List<string> parts = new List<string>();
			// For example, " [Asm].[Ns.Cls].Method;" is trimmed and loses its ';'. Splitting gives
			// "[Asm]", "[Ns", "Cls]" and "Method", and each part loses brackets and quotes: "Asm",
			// "Ns", "Cls", "Method".
			foreach (string part in text.Substring(start).Trim().TrimEnd(';').Split('.'))
			{
				parts.Add(part.Trim().Trim('[', ']', '"'));
			}
			// A two-part name such as Asm.Method is rejected.
			if (parts.Count < 3)
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(507, "assembly.class.method", lineNo, symbolNo);
			}
			assemblyName = parts[0];
			parts.RemoveAt(0);
			// Everything after the assembly part becomes the method name, here "Ns.Cls.Method".
			methodName = string.Join(".", parts.ToArray());
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			// action may carry several flags, one per listed action.
			MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().RegisterClrTrigger(triggerName, methodName, assemblyName, tableName, action);
			return null;
		}
	}

	/// <summary>
	/// The word TRIGGER after CREATE.
	/// </summary>
	internal class CreateTriggerDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
		{
			return new CreateClrTriggerStatement(connection, parent, parser, id);
		}

		public CreateTriggerDescr()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}
}
