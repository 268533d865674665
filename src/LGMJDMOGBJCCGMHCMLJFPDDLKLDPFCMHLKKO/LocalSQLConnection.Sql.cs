using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	/// <summary>
	/// The SQL connection of a local database session. It holds the database, turns SQL text into
	/// statements (a batch, or the body of a stored function or procedure) and gives the
	/// statements the database, the name comparison and the session counters. The text being
	/// read is held while it is parsed: nested statements (the statements of a block) are read
	/// from it by OLPNDDOC.... A statement starts with a word looked up in the statement table;
	/// the word's descriptor builds the statement, which then reads the rest of its text.
	/// </summary>
	internal class LocalSQLConnection : OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC, IDisposable
	{
		/// <summary>
		/// First word of a statement (upper case) to the descriptor that builds the statement.
		/// </summary>
		private static readonly Hashtable statementDescriptors = CreateStatementDescriptors();

		private EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database;

		/// <summary>
		/// Parser of the text being read; null between parses.
		/// </summary>
		private SqlParser parser;

		private VistaDBException lastException;

		private long counter;

		private int rowCount;

		private bool groupInMemory = true;

		internal LocalSQLConnection(EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.database = database;
		}

		private static Hashtable CreateStatementDescriptors()
		{
			Hashtable table = new Hashtable();
			table.Add("SELECT", new SelectDescr());
			table.Add("INSERT", new InsertDescr());
			table.Add("UPDATE", new UpdateDescr());
			table.Add("SET", new SetDescr());
			table.Add("CREATE", new OMCCGIBCODDJLDGFMGICCJDBICEOBPCHEEJK());
			table.Add("BEGIN", new PEAPKAAPGCFHDPIGGIDLMEAHICAPOCKHKIFB());
			table.Add("DROP", new DropDescr());
			// HBMIN...'s statement is EXEC: the parser resolves bare routine names only inside it
			// (or a SELECT).
			BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN exec = new HBMINMFIDDOEGAKGKCJEHKECDGGKOJGBCIFN();
			table.Add("EXEC", exec);
			table.Add("EXECUTE", exec);
			table.Add("DELETE", new NFDFPBEHGCCGDIGMNPGHAHAMAGAAIPKFBINL());
			table.Add("DECLARE", new AHEPPCDJAPCEIACGNCNJHHFMBIGBJBFPLOEB());
			table.Add("IF", new PCCKHABIEDPNJCLFLHLBNCANKODAIFDMEIHD());
			table.Add("WHILE", new EFEHPLIHEGGKDADLEEOGKHNKHFGJDNLCIMIB());
			table.Add("RETURN", new JGMKINEGNBNAALCPGLFAFBAFELJMIELJMGMA());
			table.Add("PRINT", new PNEIEGNJLBCDCELGCHMGBAIJCAPGIHDIALGE());
			table.Add("COMMIT", new LMPOPBAOBBOGDCGHGAIKGIPOHEFDCICPDDGP());
			table.Add("ROLLBACK", new NCHJGIJLGKDHFBPOEOJBKPCCNGOFGMHEGGMN());
			return table;
		}

		/// <summary>
		/// True when the word (any case) starts a statement.
		/// </summary>
		internal static bool IsStatementWord(string word)
		{
			return word != null && statementDescriptors.ContainsKey(word.ToUpper(CultureInfo.InvariantCulture));
		}

		public EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ()
		{
			return database;
		}

		public VistaDBException LastException
		{
			get { return lastException; }
		}

		private CultureInfo Culture
		{
			get { return database == null || database.Culture == null ? CultureInfo.InvariantCulture : database.Culture; }
		}

		/// <summary>
		/// Parses a batch: every statement of the text, in order, in one block (the top
		/// statement, which keeps the batch's variables). A parse error is kept as the last error.
		/// </summary>
		public MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ OHBOPLIICDCOKFPMFGGKPGGCMMAMHGIGCKLN(string text, long id)
		{
			SqlParser previous = parser;
			parser = SqlParser.Create(text, Culture);
			parser.PushContext(new HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO(HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.UsualText, string.Empty));
			try
			{
				parser.MoveNextToken(false);
				MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ batch = new MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ(this, null, parser, id);
				while (!parser.ScanStatements())
				{
					batch.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(batch, id));
				}
				return batch;
			}
			catch (VistaDBException e)
			{
				lastException = e;
				throw;
			}
			finally
			{
				parser = previous;
			}
		}

		/// <summary>
		/// Reads the statement that starts at the current word of the text being parsed.
		/// </summary>
		public Statement OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(Statement parent, long id)
		{
			BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN descriptor = null;
			if (parser.TokenCurrent.GetTokenType() != TokenType.String)
			{
				descriptor = statementDescriptors[parser.TokenCurrent.GetValue().ToUpper(CultureInfo.InvariantCulture)] as BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN;
			}
			if (descriptor == null)
			{
				string[] words = new string[statementDescriptors.Count];
				statementDescriptors.Keys.CopyTo(words, 0);
				string[] others = new string[words.Length - 1];
				Array.Copy(words, 1, others, 0, others.Length);
				parser.ErrorExpected(words[0], others);
			}
			Statement statement = descriptor.KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(this, parent, parser, id);
			statement.DoParse();
			return statement;
		}

		/// <summary>
		/// Compares two object names with the database's culture; 0 when they are the same name.
		/// </summary>
		public int FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(string first, string second, bool ignoreCase)
		{
			return string.Compare(first, second, ignoreCase, Culture);
		}

		/// <summary>
		/// Compiles a stored function: [CREATE FUNCTION name] [(] parameters [)] RETURNS type
		/// [AS] BEGIN ... END. For RETURNS @name TABLE (...) the table variable is the result table,
		/// known in the body under its name.
		/// </summary>
		public DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN GFJDJEIONGOIADLIAEBEFGNEONAPCLBALMEK(Statement parent, string text, out VistaDB.VistaDBType resultType, out List<SqlParser.ParameterDeclaration> parameters, out FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM resultTable)
		{
			SqlParser previous = parser;
			parser = SqlParser.Create(text, Culture);
			try
			{
				parser.MoveNextToken(false);
				string name = ReadRoutineName("FUNCTION");
				parser.PushContext(new HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO(HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.StoredFunction, name));
				// The header is read for a statement of its own: the table variable of the result
				// is registered there until the body exists.
				DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN header = new DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN(this, parent, parser, -1L);
				parser.Connection = header;
				parameters = ReadParameters();
				parser.ErrorExpected("RETURNS");
				parser.MoveNextToken(true);
				resultTable = null;
				string resultName = null;
				if (parser.TokenCurrent.GetValue().StartsWith("@"))
				{
					List<SqlParser.ParameterDeclaration> result = parser.ParseParameterDeclarations();
					resultName = result[0].Name;
					resultType = result[0].DataType;
					resultTable = header.DoGetTemporaryTableName(resultName);
				}
				else
				{
					int length;
					resultType = parser.ICLILKNFOBFADKIGBEDJLMHFFJFIHEBOEDBG(out length);
				}
				if (parser.CheckTokenCurrent("AS"))
				{
					parser.MoveNextToken(true);
				}
				parser.ErrorExpected("BEGIN");
				DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN body = (DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN)OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(parent, -1L);
				if (resultTable != null)
				{
					body.DoRegisterTemporaryTableName(resultName, resultTable);
				}
				return body;
			}
			catch (VistaDBException e)
			{
				lastException = e;
				throw;
			}
			finally
			{
				parser = previous;
			}
		}

		/// <summary>
		/// Compiles a stored procedure: [CREATE PROC[EDURE] name] [(] parameters [)] [AS] and the
		/// body, a BEGIN ... END block or the statements up to the end of the text.
		/// </summary>
		public Statement JJAMCHFOLMMGNGBHEBEDCHJEBKBBGABFBDKB(Statement parent, string text, out List<SqlParser.ParameterDeclaration> parameters)
		{
			SqlParser previous = parser;
			parser = SqlParser.Create(text, Culture);
			try
			{
				parser.MoveNextToken(false);
				string name = ReadRoutineName("PROCEDURE", "PROC");
				parser.PushContext(new HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO(HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.StoredProcedure, name));
				CIFKIBNBIIEAFPAPLNCDBNCCHOMMDFCECCNG body = new CIFKIBNBIIEAFPAPLNCDBNCCHOMMDFCECCNG(this, parent, parser, -1L);
				parser.Connection = body;
				parameters = ReadParameters();
				if (parser.CheckTokenCurrent("AS"))
				{
					parser.MoveNextToken(false);
				}
				if (parser.CheckTokenCurrent("BEGIN"))
				{
					Statement block = OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(parent, -1L);
					if (parser.ScanStatements())
					{
						return block;
					}
					body.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(block);
				}
				while (!parser.ScanStatements())
				{
					body.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(body, -1L));
				}
				return body;
			}
			catch (VistaDBException e)
			{
				lastException = e;
				throw;
			}
			finally
			{
				parser = previous;
			}
		}

		/// <summary>
		/// Skips "CREATE kind name" at the start of a routine's text; gives the name (empty when
		/// the text starts with the parameters).
		/// </summary>
		private string ReadRoutineName(params string[] kinds)
		{
			if (!parser.CheckTokenCurrent("CREATE"))
			{
				return string.Empty;
			}
			parser.MoveNextToken(true);
			bool known = false;
			foreach (string kind in kinds)
			{
				known |= parser.CheckTokenCurrent(kind);
			}
			if (!known)
			{
				string[] others = new string[kinds.Length - 1];
				Array.Copy(kinds, 1, others, 0, others.Length);
				parser.ErrorExpected(kinds[0], others);
			}
			parser.MoveNextToken(true);
			string name = parser.TokenCurrent.GetValue();
			parser.MoveNextToken(true);
			return name;
		}

		/// <summary>
		/// Reads the parameter list of a routine, in brackets or not; null when there is none.
		/// </summary>
		private List<SqlParser.ParameterDeclaration> ReadParameters()
		{
			if (!parser.CheckTokenCurrent("("))
			{
				return parser.ParseParameterDeclarations();
			}
			parser.MoveNextToken(true);
			List<SqlParser.ParameterDeclaration> parameters = parser.ParseParameterDeclarations();
			parser.ErrorExpected(")");
			parser.MoveNextToken(true);
			return parameters;
		}

		/// <summary>
		/// BEGIN TRANSACTION: begins a transaction of the database.
		/// </summary>
		public void MLOKCHEHCCIFAGKIHMNHLMLKIEDBMKHLKECM()
		{
			database.BeginTransaction();
		}

		/// <summary>
		/// The connection's running counter: a new, greater value on every call.
		/// </summary>
		public long LHPNEGKLFHJIADIKHKDGLCIIDBAGPABHLDEP()
		{
			return ++counter;
		}

		/// <summary>
		/// Records the rows the last statement gave (1 after a single value is read).
		/// </summary>
		public void ALAHPEKPLILEFKFJEOHNNICEGDPNAABGGGHO(int value)
		{
			rowCount = value;
		}

		/// <summary>
		/// Session setting: a grouped SELECT may group its rows in memory (on unless switched off,
		/// then grouping goes through a sorted temporary table).
		/// </summary>
		internal bool GroupInMemory
		{
			get { return groupInMemory; }
			set { groupInMemory = value; }
		}

		public bool KGHNFFDBHDGMLDBEMCHPEAAMJCFBCEPHCGFE()
		{
			return groupInMemory;
		}

		public void Dispose()
		{
			parser = null;
			database = null;
		}

		#region Statement descriptors

		/// <summary>
		/// SELECT: the statement reads its text from the SELECT word on.
		/// </summary>
		private class SelectDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
		{
			public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			{
				return new SelectStatement(connection, parent, parser, id);
			}

			public SelectDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		}

		/// <summary>
		/// INSERT [INTO]: the statement reads its text from the INSERT word on.
		/// </summary>
		private class InsertDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
		{
			public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			{
				return new VistaDB.Engine.SQL.StatementInsert(connection, parent, parser, id);
			}

			public InsertDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		}

		/// <summary>
		/// UPDATE: the statement reads its text from the UPDATE word on.
		/// </summary>
		private class UpdateDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
		{
			public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			{
				return new BHIMEBAMKLGKKCJFNAPHGNADPFINAJOLPIPC(connection, parent, parser, id);
			}

			public UpdateDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		}

		/// <summary>
		/// SET @variable = value: the statement reads its text from the variable on.
		/// </summary>
		private class SetDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
		{
			public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			{
				parser.MoveNextToken(true);
				return new SetVariableStatement(connection, parent, parser, id);
			}

			public SetDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		}

		/// <summary>
		/// Keyword table for the word that follows DROP.
		/// </summary>
		private class DropDescr : CHBMBDCKLGJKKMFMBEENMAGKBKDGNHFJPFKM
		{
			public DropDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK = new Hashtable();
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("FUNCTION", new DropFunctionDescr());
				BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN procedure = new DropProcedureDescr();
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("PROCEDURE", procedure);
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("PROC", procedure);
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("TRIGGER", new DropTriggerDescr());
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("TABLE", new OBGOJEHGMAMCGBJPBJDCIALJNEADFLKNOPFD());
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("VIEW", new OOKKADFIKJMCJGGDIDELPHJPPNMPJPBLHDEA());
				BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Add("ASSEMBLY", new VistaDB.Engine.Internal.Executors.DropAssemblyDescr());
			}
		}

		private class DropFunctionDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
		{
			public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			{
				return new VistaDB.Engine.Internal.Executors.ExecuteDropFunction(connection, parent, parser, id);
			}

			public DropFunctionDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		}

		private class DropProcedureDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
		{
			public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			{
				return new VistaDB.Engine.Internal.Executors.ExecuteDropProcedure(connection, parent, parser, id);
			}

			public DropProcedureDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		}

		private class DropTriggerDescr : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
		{
			public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			{
				return new VistaDB.Engine.Internal.Executors.ExecuteDropTrigger(connection, parent, parser, id);
			}

			public DropTriggerDescr()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		}

		#endregion
	}
}
