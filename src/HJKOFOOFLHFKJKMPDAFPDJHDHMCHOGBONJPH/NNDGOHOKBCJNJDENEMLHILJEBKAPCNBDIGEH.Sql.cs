using System.Collections.Generic;
using System.Globalization;
using System.Text;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// CREATE PROC[EDURE] name [(] parameters [)] AS body, or AS EXTERNAL NAME
	/// assembly.class.method for a .NET procedure. The routine runs to the end of the text, so it
	/// is the last statement of its batch. Running it stores the text, from CREATE on (it is
	/// compiled when the procedure is called), or registers the .NET method.
	/// </summary>
	internal class NNDGOHOKBCJNJDENEMLHILJEBKAPCNBDIGEH : Statement
	{
		protected string routineName;

		/// <summary>
		/// The routine's text from CREATE to the end of the batch.
		/// </summary>
		protected string statementText;

		/// <summary>
		/// Assembly and class.method of EXTERNAL NAME; null for a routine written in SQL.
		/// </summary>
		protected string externalAssembly;

		protected string externalMethod;

		/// <summary>
		/// True when the word after RETURNS names a table (@variable TABLE or TABLE).
		/// </summary>
		protected bool returnsTable;

		internal NNDGOHOKBCJNJDENEMLHILJEBKAPCNBDIGEH(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads from the PROCEDURE (FUNCTION) word to the end of the text.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			string text = parser.SqlToScan;
			int start = parser.TokenCurrent.GetCursorPos();
			parser.MoveNextToken(true);
			SqlParser.Token token = parser.TokenCurrent;
			routineName = SqlParser.ParseTableName(token.GetValue(), token.GetTokenType(), token.GetLineNo(), token.GetSymbolNo());
			bool afterAs = false;
			bool afterReturns = false;
			bool returnsSeen = false;
			int externalLine = 0;
			int externalSymbol = 0;
			int externalStart = -1;
			while (parser.MoveNextToken(false))
			{
				if (afterReturns)
				{
					string word = parser.TokenCurrent.GetValue();
					returnsTable = word.StartsWith("@") || parser.CheckTokenCurrent("TABLE");
					afterReturns = false;
				}
				else if (!returnsSeen && parser.CheckTokenCurrent("RETURNS"))
				{
					returnsSeen = true;
					afterReturns = true;
				}
				if (externalStart < 0 && afterAs && parser.CheckTokenCurrent("EXTERNAL"))
				{
					externalLine = parser.TokenCurrent.GetLineNo();
					externalSymbol = parser.TokenCurrent.GetSymbolNo();
					parser.MoveNextToken(true);
					parser.ErrorExpected("NAME");
					parser.MoveNextToken(true);
					externalStart = parser.TokenCurrent.GetCursorPos();
				}
				afterAs = parser.CheckTokenCurrent("AS");
			}
			statementText = "CREATE " + text.Substring(start).Trim();
			if (externalStart >= 0)
			{
				ReadExternalName(text.Substring(externalStart).Trim().TrimEnd(';').Trim(), externalLine, externalSymbol);
			}
		}

		/// <summary>
		/// Splits assembly.class.method at the dots outside brackets and quotes; the first part
		/// is the assembly, the rest the method's full name.
		/// </summary>
		private void ReadExternalName(string name, int lineNo, int symbolNo)
		{
			List<string> parts = new List<string>();
			StringBuilder part = new StringBuilder();
			char close = '\0';
			foreach (char c in name)
			{
				if (close != '\0')
				{
					if (c == close)
					{
						close = '\0';
					}
					else
					{
						part.Append(c);
					}
				}
				else if (c == '[')
				{
					close = ']';
				}
				else if (c == '"')
				{
					close = '"';
				}
				else if (c == '.')
				{
					parts.Add(part.ToString().Trim());
					part.Length = 0;
				}
				else
				{
					part.Append(c);
				}
			}
			parts.Add(part.ToString().Trim());
			if (parts.Count < 3)
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(507, "assembly.class.method", lineNo, symbolNo);
			}
			externalAssembly = parts[0];
			parts.RemoveAt(0);
			externalMethod = string.Join(".", parts.ToArray());
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			if (externalAssembly != null)
			{
				MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().RegisterClrProcedure(routineName, externalMethod, externalAssembly);
			}
			else
			{
				StoreRoutine(MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ());
			}
			return null;
		}

		/// <summary>
		/// Stores the routine written in SQL.
		/// </summary>
		protected virtual void StoreRoutine(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database)
		{
			database.CreateStoredProcedureObject(routineName, statementText);
		}
	}
}
