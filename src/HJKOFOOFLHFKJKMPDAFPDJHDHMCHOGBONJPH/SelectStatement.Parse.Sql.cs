using System.Collections.Generic;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class SelectStatement
	{
		/// <summary>
		/// Receives the rows of the query instead of the result table: the kind of the row data, the
		/// data (column list, row or value list) and whether it was built for this call only.
		/// False stops the scan.
		/// </summary>
		internal delegate bool RowCallback(DataRowType type, object data, bool copy);

		/// <summary>
		/// GROUP BY list: the result columns that hold the group keys, with the position of each
		/// GROUP BY expression for error messages.
		/// </summary>
		internal class GroupList : List<ResultColumn>
		{
			private SelectStatement owner;
			private List<int> lineNumbers;
			private List<int> symbolNumbers;

			public GroupList(SelectStatement owner)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.owner = owner;
				lineNumbers = new List<int>();
				symbolNumbers = new List<int>();
			}

			/// <summary>
			/// Adds a group key column and the source position of its GROUP BY expression.
			/// </summary>
			public void IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(ResultColumn column, int lineNo, int symbolNo)
			{
				Add(column);
				lineNumbers.Add(lineNo);
				symbolNumbers.Add(symbolNo);
			}

			/// <summary>
			/// Every visible result column that is not an aggregate must be a group key or a
			/// constant (error 569 at the GROUP BY expression list otherwise).
			/// </summary>
			public void IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO()
			{
				if (Count == 0 || !owner.AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
				{
					return;
				}
				AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO columns = owner.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC;
				for (int i = 0; i < columns.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); i++)
				{
					ResultColumn column = columns.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
					if (column.GetHasAggregate() || IndexOfSignature(column) >= 0 || column.GetSignature().FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == SignatureType.Constant)
					{
						continue;
					}
					throw new VistaDBSQLException(569, column.GetAlias(), lineNumbers[0], symbolNumbers[0]);
				}
			}

			/// <summary>
			/// Position of the group key whose expression equals the column's expression; -1 when
			/// the column is no group key.
			/// </summary>
			public int IndexOfSignature(ResultColumn column)
			{
				for (int i = 0; i < Count; i++)
				{
					if (this[i] == column || this[i].GetSignature() == column.GetSignature())
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// Equal when both lists hold equal columns in the same order.
			/// </summary>
			public bool HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(GroupList other)
			{
				if (Count != other.Count)
				{
					return false;
				}
				for (int i = 0; i < Count; i++)
				{
					if (!this[i].IsEqual(other[i]))
					{
						return false;
					}
				}
				return true;
			}
		}

		internal partial class ResultColumn
		{
			/// <summary>
			/// Data type of the column's expression.
			/// </summary>
			public VistaDB.VistaDBType KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED()
			{
				return GetDataType();
			}
		}

		/// <summary>
		/// HAVING condition.
		/// </summary>
		private ConditionClause LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO = new ConditionClause();

		/// <summary>
		/// GROUP BY list.
		/// </summary>
		private GroupList KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM;

		/// <summary>
		/// SELECT on the right of UNION; null without UNION.
		/// </summary>
		private SelectStatement unionQuery;

		/// <summary>
		/// Receiver of the rows instead of the result table; null when rows are stored.
		/// </summary>
		internal RowCallback rowCallback;

		/// <summary>
		/// Grouping object of the optimized GROUP BY path (also the result table); null otherwise.
		/// </summary>
		private HKAAHIGGEFAAAPMOLAJMOAFBEKPKLNPBIKOF KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH;

		/// <summary>
		/// Set while the SELECT after UNION is parsed.
		/// </summary>
		private bool parsingUnion;

		/// <summary>
		/// Builds and parses the SELECT that starts at the parser's current token (the right side
		/// of UNION, a derived table).
		/// </summary>
		public SelectStatement(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser)
			: this(connection, parent, parser, 0L)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			DoParse();
		}

		/// <summary>
		/// Words that end a select-list item or a table reference, so they are never taken as an
		/// alias written without AS.
		/// </summary>
		private static readonly string[] clauseWords = new string[] {
			"FROM", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "INTO", "ON", "JOIN", "INNER", "LEFT", "RIGHT",
			"FULL", "CROSS", "OUTER", "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "SET",
			"DECLARE", "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE", "RETURN", "WHILE", "PRINT", "COMMIT",
			"ROLLBACK", "FOR", "OPTION", "WITH"
		};

		/// <summary>
		/// True when the current token can be an alias written without AS.
		/// </summary>
		private static bool IsImplicitAlias(SqlParser parser)
		{
			if (parser.EndOfText)
			{
				return false;
			}
			SqlParser.Token token = parser.TokenCurrent;
			if (token.GetTokenType() == TokenType.Name || token.GetTokenType() == TokenType.String)
			{
				return true;
			}
			if (token.GetTokenType() != TokenType.Unknown)
			{
				return false;
			}
			string value = token.GetValue();
			if (value.Length == 0 || !(char.IsLetter(value[0]) || value[0] == '_'))
			{
				return false;
			}
			foreach (string word in clauseWords)
			{
				if (parser.CheckTokenCurrent(word))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads "[AS] alias" after an item; null when there is none. The parser is left after it.
		/// </summary>
		private static string ParseAlias(SqlParser parser)
		{
			if (parser.CheckTokenCurrent("AS"))
			{
				parser.MoveNextToken(true);
			}
			else if (!IsImplicitAlias(parser))
			{
				return null;
			}
			string alias = parser.TokenCurrent.GetValue();
			parser.MoveNextToken(false);
			return alias;
		}

		/// <summary>
		/// SELECT [ALL | DISTINCT] [TOP n] list [FROM sources] [WHERE condition] [GROUP BY list]
		/// [HAVING condition] [UNION [ALL] SELECT ...] [ORDER BY list]. The parser starts on the
		/// SELECT keyword and is left on the first token after the statement.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM = new GroupList(this);
			parser.MoveNextToken(true);
			if (parser.CheckTokenCurrent("ALL"))
			{
				parser.MoveNextToken(true);
			}
			else if (parser.CheckTokenCurrent("DISTINCT"))
			{
				// Duplicate rows are removed the same way as for a GROUP BY without aggregates.
				MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI = true;
				parser.MoveNextToken(true);
			}
			if (parser.CheckTokenCurrent("TOP"))
			{
				// The value is read from the expression at the first run (0 means not loaded yet).
				EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA = parser.ScanValueTokenEx(true, true, -1);
				BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE = 0;
			}
			ParseSelectList(parser);
			if (parser.CheckTokenCurrent("FROM"))
			{
				ParseFrom(connection, parser);
			}
			if (parser.CheckTokenCurrent("WHERE"))
			{
				AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(parser.ScanValueTokenEx(true, true, 6));
			}
			FEONKOPIKLKDDJFBCBPNBPDHMJFDBJKNNNHA(parser);
			ECONGBPKAAPILJDFCGIFBGDPMFMEHBICMPBO(parser);
			GABPNEDCAOBDCGMJCKFJGFLEENKBDKCCHJIN();
			parsingUnion = true;
			try
			{
				KJDBOEIEKCMAPBIIMFIHCDCEHPFNCIBDFPED(parser);
			}
			finally
			{
				parsingUnion = false;
			}
			// ORDER BY after a chain of UNIONs orders the whole result, so it is left to the
			// first SELECT of the chain.
			SelectStatement owner = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI as SelectStatement;
			if ((owner == null || !owner.parsingUnion) && parser.CheckTokenCurrent("ORDER"))
			{
				ParseOrderBy(parser);
			}
		}

		/// <summary>
		/// Select list: "expr [[AS] alias]", "alias = expr" or "@variable = expr", separated by
		/// commas. An item whose first token is a name, string or variable followed by "=" is
		/// read up to that "=" (an alias or a variable assignment); any other item is a whole
		/// expression, comparisons and logical operators included.
		/// </summary>
		private void ParseSelectList(SqlParser parser)
		{
			bool first = true;
			do
			{
				if (!first)
				{
					parser.MoveNextToken(true);
				}
				first = false;
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression = parser.ScanValueTokenEx(false, true, IsAssignedName(parser) ? 2 : 6);
				string alias = null;
				string originalName = null;
				if (parser.CheckTokenCurrent("="))
				{
					string name = expression.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK();
					if (expression is PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC)
					{
						// SELECT @a = expr: the value goes into the variable.
						BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB = true;
						originalName = name.Substring(1);
					}
					alias = name;
					expression = parser.ScanValueTokenEx(true, true, 6);
				}
				else
				{
					alias = ParseAlias(parser);
				}
				if (alias == null)
				{
					alias = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(expression);
				}
				ResultColumn column = new ResultColumn(expression, alias, false, originalName);
				if (column.GetHasAggregate())
				{
					AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC = true;
				}
				NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.AddColumn(column);
			}
			while (parser.CheckTokenCurrent(","));
		}

		/// <summary>
		/// True when the current token is a name, string or variable and the next character that
		/// is not white space is "=" ("alias = expr", "@variable = expr").
		/// </summary>
		private static bool IsAssignedName(SqlParser parser)
		{
			TokenType type = parser.TokenCurrent.GetTokenType();
			if (type != TokenType.Unknown && type != TokenType.Name && type != TokenType.ComplexName && type != TokenType.String)
			{
				return false;
			}
			string text = parser.SqlToScan;
			int position = parser.CurrentPosition;
			while (position < text.Length && char.IsWhiteSpace(text[position]))
			{
				position++;
			}
			return position < text.Length && text[position] == '=';
		}

		/// <summary>
		/// FROM list: table references joined by commas (cross join) or by [INNER] JOIN, LEFT
		/// [OUTER] JOIN, RIGHT [OUTER] JOIN ... ON condition and CROSS JOIN.
		/// </summary>
		private void ParseFrom(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			parser.MoveNextToken(true);
			HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = ParseTableReference(connection, parser);
			ParseJoinTail(connection, parser);
		}

		/// <summary>
		/// One table reference: "table [[AS] alias]", "(SELECT ...) [AS] alias" or a parenthesized
		/// join. The parser starts on its first token and is left after it.
		/// </summary>
		private AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL ParseTableReference(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			SqlParser.Token token = parser.TokenCurrent;
			int lineNo = token.GetLineNo();
			int symbolNo = token.GetSymbolNo();
			if (parser.CheckTokenCurrent("("))
			{
				parser.MoveNextToken(true);
				if (parser.CheckTokenCurrent("SELECT"))
				{
					SelectStatement query = new SelectStatement(connection, this, parser);
					parser.ErrorExpected(")");
					parser.MoveNextToken(false);
					string queryAlias = ParseAlias(parser);
					if (queryAlias == null)
					{
						throw new VistaDBSQLException(507, "AS", parser.TokenCurrent.GetLineNo(), parser.TokenCurrent.GetSymbolNo());
					}
					return new GNIHCNBBIBBPBMEFHNFMLJEKNLBDJDKPOPPN(this, null, null, query, queryAlias, 0, lineNo, symbolNo);
				}
				AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL inner = ParseJoinedSources(connection, parser);
				parser.ErrorExpected(")");
				parser.MoveNextToken(false);
				return inner;
			}
			if (token.GetTokenType() != TokenType.Unknown && token.GetTokenType() != TokenType.Name && token.GetTokenType() != TokenType.ComplexName)
			{
				throw new VistaDBSQLException(585, token.GetValue(), lineNo, symbolNo);
			}
			string tableName = parser.ParseTableName(this);
			parser.MoveNextToken(false);
			if (parser.CheckTokenCurrent("("))
			{
				// name(arguments): a function that gives rows, read through a cursor over it.
				BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI function = parser.ScanFunction(tableName, token.GetCursorPos(), lineNo, symbolNo) as BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI;
				if (function == null)
				{
					throw new VistaDBSQLException(585, tableName, lineNo, symbolNo);
				}
				parser.MoveNextToken(false);
				string functionAlias = ParseAlias(parser);
				return new BGHPHFDGBDLFIFFPICBLELBPEEGCMLFKJLEH(this, function, functionAlias == null ? tableName : functionAlias, 0, lineNo, symbolNo);
			}
			string alias = ParseAlias(parser);
			return new EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK(this, tableName, alias == null ? tableName : alias, 0, lineNo, symbolNo);
		}

		/// <summary>
		/// Sources inside parentheses: parsed like a FROM list, without changing the statement's
		/// own row source.
		/// </summary>
		private AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL ParseJoinedSources(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL saved = HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF;
			try
			{
				HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = ParseTableReference(connection, parser);
				ParseJoinTail(connection, parser);
				return HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF;
			}
			finally
			{
				HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = saved;
			}
		}

		/// <summary>
		/// Joins that follow the first source of a list: commas and CROSS JOIN (cross join),
		/// [INNER] JOIN, LEFT [OUTER] JOIN and RIGHT [OUTER] JOIN ... ON condition.
		/// </summary>
		private void ParseJoinTail(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL source = HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF;
			while (parser.CheckTokenCurrent("JOIN") || parser.CheckTokenCurrent("INNER") || parser.CheckTokenCurrent("LEFT") || parser.CheckTokenCurrent("RIGHT") || parser.CheckTokenCurrent("CROSS") || parser.CheckTokenCurrent(","))
			{
				bool cross = parser.CheckTokenCurrent("CROSS") || parser.CheckTokenCurrent(",");
				int kind = parser.CheckTokenCurrent("LEFT") ? 1 : parser.CheckTokenCurrent("RIGHT") ? 2 : 0;
				if (!parser.CheckTokenCurrent("JOIN") && !parser.CheckTokenCurrent(","))
				{
					parser.MoveNextToken(true);
					if (parser.CheckTokenCurrent("OUTER"))
					{
						parser.MoveNextToken(true);
					}
					parser.ErrorExpected("JOIN");
				}
				parser.MoveNextToken(true);
				AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL right = ParseTableReference(connection, parser);
				if (cross)
				{
					source = new AGJMJLMEFDKMJKNINGHJABOKKHNPMPGFFCKK(source, right);
					continue;
				}
				parser.ErrorExpected("ON");
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM condition = parser.ScanValueTokenEx(true, true, 6);
				if (kind == 0)
				{
					source = new ILBGLGCFFCFHCEOMLBDOPCOCOHEHDCMCGJDB(condition, source, right);
				}
				else if (kind == 1)
				{
					source = new OGKAOCLHBOCDAGFNEBPCCPFGABOKCBEHJMPC(condition, source, right);
				}
				else
				{
					source = new OGKAOCLHBOCDAGFNEBPCCPFGABOKCBEHJMPC(condition, right, source);
				}
			}
			HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = source;
		}

		/// <summary>
		/// ORDER BY list: an ordinal, or a [table.]column name or alias, each with an optional
		/// ASC or DESC.
		/// </summary>
		private void ParseOrderBy(SqlParser parser)
		{
			parser.MoveNextToken(true);
			parser.ErrorExpected("BY");
			do
			{
				parser.MoveNextToken(true);
				SqlParser.Token token = parser.TokenCurrent;
				string text = token.GetValue();
				int lineNo = token.GetLineNo();
				int symbolNo = token.GetSymbolNo();
				bool byOrdinal = token.GetTokenType() == TokenType.Integer;
				int ordinal = 0;
				string columnName = null;
				string tableName = null;
				if (byOrdinal)
				{
					ordinal = int.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					tableName = parser.ParseColumnName(out columnName);
					// A column the select list does not give is added to it, counted apart from
					// the columns the result shows.
					NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.DJGACMEOEMAAKIFHDKJOIMBBJEDOOJJIACNP(tableName, columnName, parser);
				}
				parser.MoveNextToken(false);
				OrderDirection direction = OrderDirection.Ascending;
				if (parser.CheckTokenCurrent("DESC"))
				{
					direction = OrderDirection.Descending;
					parser.MoveNextToken(false);
				}
				else if (parser.CheckTokenCurrent("ASC"))
				{
					parser.MoveNextToken(false);
				}
				GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Add(new ONOHDLNCBDDOLBKNIFCHOJCMEBHHIAOBGIOD(GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF, text, byOrdinal, ordinal, columnName, tableName, lineNo, symbolNo, direction));
			}
			while (parser.CheckTokenCurrent(","));
		}

		/// <summary>
		/// Takes one row of the scan: a grouped query feeds its aggregates, a query with a row
		/// receiver hands the row on, any other query appends the row to its result table.
		/// False stops the scan (row limit reached or the receiver asked to stop).
		/// </summary>
		private bool DDMPPNNJDOEOBCBMJOCKNDHBELANHMDMBNNJ(DataRowType type, object data, bool copy)
		{
			if (AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
			{
				return HDIMOKNDANPCKNFLKBBLNLOMKOJHLJFPLNMB();
			}
			if (rowCallback != null)
			{
				BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG++;
				return rowCallback(type, data, copy) && FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH() > BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG;
			}
			queryResult.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
			for (int index = 0; index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index++)
			{
				queryResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), index);
			}
			queryResult.BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN();
			BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG++;
			// With ORDER BY, DISTINCT or UNION every row is needed before the limit applies.
			if (GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Count > 0 || MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI || unionQuery != null)
			{
				return true;
			}
			return FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH() > BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG;
		}
	}
}
