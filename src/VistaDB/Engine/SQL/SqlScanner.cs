/*
 * Splits a SQL string into tokens for the rest of SqlParser, tracking a character position, a row
 * and a column. SetSql loads the text and resets the position to 0 and the row and column to 1.
 * MoveNextToken skips comments, chooses a scanner from the first character (hex binary, number,
 * name, quoted string, bracketed or double-quoted object name, or operator), cuts that token's
 * text and stores it in the single current Token object. At end of input it stores a token with a
 * null value, which is what EndOfText tests. A stack of contexts records the parse nesting;
 * InStoredFunction reads it from the innermost entry outward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;
using System.Globalization;
using VistaDB.Provider;
using VistaDB.DDA;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    internal partial class SqlParser
    {
		internal static SqlParser Create(string sql, CultureInfo culture)
		{
			return new SqlParser(sql, culture);
		}

		/// <summary>
		/// The connection starts as null, so Connection must be set before ScanFunction reaches its
		/// user-defined-function lookup.
		/// </summary>
		private SqlParser(string sql, CultureInfo culture)
		{
			this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI = null;
			this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO = new Token();
			this.NMCFGNEELOFGOMOBMEHMNGMOCMPGEJNLKFBC = new Stack();
			this.OLBIMEILGNHGPBKMJGGDFJAAKFKNKBJGPPFG = culture;
			SetSql(sql);
		}

		/// <summary>
		/// Resets only the text, length, position, row and column; the current token and the
		/// context stack keep whatever they held before.
		/// </summary>
		public void SetSql(string sql)
		{
			this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB = sql;
			this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Length;
			this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP = 0;
			this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO = 1;
			this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM = 1;
		}

		/// <summary>
		/// Gets or sets the connection.
		/// </summary>
		/// <value>The connection.</value>
		public Statement Connection
		{
			get { return this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI; }
			set { this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI = value; }
		}

		/// <summary>
		/// Gets the sql to scan.
		/// </summary>
		/// <value>The sql to scan.</value>
		public string SqlToScan
		{
			get { return this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB; }
		}

		/// <summary>
		/// Gets the current scan position.
		/// </summary>
		public int CurrentPosition
		{
			get { return this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP; }
		}

		public bool EndOfText
		{
			// True once MoveNextToken has hit the end of the text, because that path stores a
			// token whose value is null.
			get { return (this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue() == null); }
		}

		/// <summary>
		/// Gets or sets the cultureInfo.
		/// </summary>
		/// <value>The cultureInfo.</value>
		public CultureInfo CultureInfo
		{
			get { return this.OLBIMEILGNHGPBKMJGGDFJAAKFKNKBJGPPFG; }
			set { this.OLBIMEILGNHGPBKMJGGDFJAAKFKNKBJGPPFG = value; }
		}

		internal HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO CurrentContext
		{
			// Peek on an empty System.Collections.Stack throws InvalidOperationException, so a
			// context must have been pushed first; a top item of another type yields null here.
			get { return this.NMCFGNEELOFGOMOBMEHMNGMOCMPGEJNLKFBC.Peek() as HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO; }
		}

		internal void PushContext(HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO item)
		{
			this.NMCFGNEELOFGOMOBMEHMNGMOCMPGEJNLKFBC.Push(item);
		}

		internal void PopContext()
		{
			this.NMCFGNEELOFGOMOBMEHMNGMOCMPGEJNLKFBC.Pop();
		}

		/// <summary>
		/// A Stack enumerates from the most recently pushed item, so only the innermost
		/// StoredFunction context is compared, using string.CompareTo; outer ones are never
		/// checked, and false comes back when there is none.
		/// </summary>
		private bool InStoredFunction(string functionName)
		{
			foreach (HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO ctx in this.NMCFGNEELOFGOMOBMEHMNGMOCMPGEJNLKFBC)
			{
				if (ctx.NMKPKADMPHPJGKNPICGFBJHJBMONCHACGOFB() == HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.StoredFunction)
				{
					string ctxName = ctx.Name;
					return (ctxName.CompareTo(functionName) == 0);
				}
			}

			return false;
		}

		/// <summary>
		/// With andMove false the parse starts at the current token without advancing; id -1 parses
		/// a single operand, any other id a full expression. A null result is an error only when
		/// errEOF is set, and that error reports the scan position plus one.
		/// </summary>
		internal PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM ScanValueTokenEx(bool andMove, bool errEOF, int id)
		{
			if (andMove == false || MoveNextToken(errEOF))
			{
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM exp = (id == -1) ? ParseOperand() : 
					ParseExpression(id);

				if (errEOF && exp == null)
					throw new VistaDBSQLException(502, "end of text", this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO, this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP+1);

				return exp;
			}
			else
				return null;
		}

		#region Move next token

		internal Token TokenCurrent
		{
			get { return this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO; }
		}

		/// <summary>
		/// Throws error 507 unless the current token is a non-string whose value equals term,
		/// ignoring case. The message lists term followed by the alternatives joined with ", ", so
		/// term "(" with alternative "AS" gives "(, AS".
		/// </summary>
		internal void ErrorExpected(string term, params string[] alternative)
		{
			if ((this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType() == TokenType.String) || (String.Compare(term, this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue(), true, CultureInfo.InvariantCulture) != 0))
			{
				if (alternative != null)
				{
					foreach (string str in alternative)
					{
						term += ", ";
						term += str;
					}
				}

				throw new VistaDBSQLException(507, term, this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo(), this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo());
			}
		}

		internal bool CheckTokenCurrent(string term)
		{
			// String literals never match, so a quoted 'FROM' is not taken as the keyword FROM;
			// the comparison ignores case under the invariant culture.
			return ((this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType() != TokenType.String) &&
				(String.Compare(this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue(), term, true, CultureInfo.InvariantCulture) == 0));
		}

		internal bool EndsWithTokenCurrent(string term)
		{
			return ((this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType() != TokenType.String) &&
				(this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue().EndsWith(term, true, CultureInfo.InvariantCulture)));
		}

		internal bool IsStoredFunction()
		{
			return BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG.ContainsKey(this.TokenCurrent.GetValue());
		}

		/// <summary>
		/// Rewinds the current token to the function's start before handing the parser to whichever
		/// handler matches.
		/// </summary>
		internal PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM ScanFunction(string func, int startPos, int startRow, int startColumn)
		{
			this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.SetPosition(startRow, startColumn, startPos);

			// The BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG lookup is tried first, so a name found
			// there wins over a user-defined function with the same name.
			PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK result = BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG.Find(func);
			if (result != null)
				return result.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(this);

			// Reached only when the first lookup fails, and it needs Connection to be set.
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA functions = this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetUserDefinedFunctions();
			if (functions.ContainsKey(func))
			{
				VistaDB.Engine.Internal.IVistaDBProcedure udf = (VistaDB.Engine.Internal.IVistaDBProcedure)functions[func];
				// Only table-valued user-defined functions can be run here; a scalar-valued one
				// throws.
				if (udf.ScalarValued)
					throw new Exception("Scalar-valued function can't be executed from exec");
				else
					return new PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.DDPPCDJEMDDGLIDILPKMJJIGLCNNGGDKMLDH(udf).LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(this);
			}

			// Any name found in neither lookup becomes an SPExecutor for that name.
			return new VistaDB.CLR.SPExecutor(this, func);
		}

		internal void CheckParameterName()
		{
			// A parameter needs a leading '@' (error 500) and at least one character after it
			// (error 621): "x" gives 500 and "@" gives 621.
			string value = this.TokenCurrent.GetValue();

			if (value[0] != '@')
				throw new VistaDBSQLException(500, "@", this.TokenCurrent.GetLineNo(), this.TokenCurrent.GetSymbolNo());

			if (value.Length == 1)
				throw new VistaDBSQLException(621, value, this.TokenCurrent.GetLineNo(), this.TokenCurrent.GetSymbolNo());
		}

		/*
		 * <SQL-statements> ::= <SQL-statements> <SQL-statement> 
		 *								| <SQL-statement>
		 */
		/// <summary>
		/// Scans the statements.
		/// </summary>
		internal bool ScanStatements()
		{
			// Skips runs of ';' tokens between statements. It returns true when the text ends, and
			// false when it stops on the first token of the next statement, as with "; ; SELECT".
			bool endOut = this.EndOfText;
			
			while ((endOut == false) && CheckTokenCurrent(";"))
			{
				MoveNextToken(false);
				endOut = this.EndOfText;
			}

			return endOut;
		}

		/// <summary>
		/// Moves the next token.
		/// </summary>
		/// <param name="errEOF">if set to <c>true</c> [err EOF].</param>
		public bool MoveNextToken(bool errEOF)
		{
			TokenType type;
			// Captured before comments are skipped, so the position stored in the token is where
			// this call began, while the row and column are those of the token's first character.
			int initialPos = this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;

			while (SkipComment());

			if (this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH == this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP)
			{
				// A null value here is what makes EndOfText true; the token is reset even when
				// errEOF then throws.
				this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.Init(0, 0, 0, null, TokenType.Unknown);

				if (errEOF == true)
					throw new VistaDBSQLException(502, "end of text", this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO, this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1);

				return false;
			}

			char currentChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
			int startPos = this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;
			int startRow = this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO;
			int startColumn = this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM;
			bool indirect = false;

			this.DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF = 0;

			// "0x" or "0X" counts as binary only when a character follows the '0'. The else-if
			// that follows routes a digit, or a '.' with a digit after it (".5"), to the number
			// scanner.
			if ((currentChar == '0') && (this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1) && 
				(((this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1] == 'x') || (this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1] == 'X'))))
			{
				type = ScanBinaryToken();
			}
			else if (IsDigit(currentChar) || 
				((currentChar == '.') && 
				(this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1) && 
				IsDigit(this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1])))
			{
				type = ScanNumberToken(currentChar);
			}
			else if (IsNameChar(currentChar))
			{
				type = ScanNameToken(currentChar, ref indirect);
			}
			else if (currentChar == '\'')
			{
				type = ScanStringToken(currentChar);
			}
			else if ((currentChar == '[') || (currentChar == '"'))
			{
				type = ScanObjectName(currentChar, ref indirect);
			}
			else
			{
				type = ScanOtherToken(currentChar);
			}

			string text;
			switch (type)
			{
				case TokenType.String:
					// Drops the enclosing quotes by taking length minus 2 from startPos+1, then
					// replaces each DJJLAHNEDBOJOEGJGGBCJLHNAONCLAJBIBBH sequence with one quote.
					text = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Substring(startPos + 1, this.DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF - 2).Replace(DJJLAHNEDBOJOEGJGGBCJLHNAONCLAJBIBBH, "\'".ToString());
					break;

				case TokenType.Name:
					// Strips the delimiters from both ends, so "[My Table]" (length 10) becomes
					// "My Table".
					text = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Substring(startPos + 1, this.DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF - 2);
					break;

				default:
					// Every other type keeps its raw text, including ComplexName, so "[dbo].[t]"
					// keeps its brackets and dot.
					text = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Substring(startPos, this.DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF);
					break;
			}

			this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.Init(startRow, startColumn, initialPos, text, type, indirect);

			return true;
		}

		/// <summary>
		/// Gets the current value.
		/// </summary>
		/// <param name="separator">The separator char.</param>
		public string GetCurrentValue(char separator)
		{
			while (SkipComment());

			// A quoted value goes through MoveNextToken and comes back unquoted; anything else is
			// read raw up to the separator.
			if ((this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP) && (this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP] == '\''))
			{
				if (MoveNextToken(false) == false)
					return null;

				return this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
			}

			int startPos = this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;

			// Stops at the separator without consuming it, so for "abc,def" with ',' it returns
			// "abc" and leaves the position on the ','.
			while ((this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP) && (this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP] != separator))
				AdvanceChar(true);

			// Null when the separator or the end of the text comes first.
			if (startPos == this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP)
				return null;

			return this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Substring(startPos, this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP - startPos);
		}
		#endregion

		#region Token#0000_0001
		/// <summary>
		/// Scans the binary token.
		/// </summary>
		private TokenType ScanBinaryToken()
		{
			// Steps past the '0'. The loop then steps past the 'x' and over hex digits, ending at
			// the first non-hex character or when AdvanceChar returns false: "0x1F," stops on the
			// ','.
			AdvanceChar(false);

			do
			{
			} while (AdvanceChar(false) && 
				IsHexDigit(OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP])
				);

			return TokenType.Binary;
		}
		#endregion

		#region Token#0000_0010
		/// <summary>
		/// Scans the string token.
		/// </summary>
		/// <param name="startChar">The start char.</param>
		private TokenType ScanStringToken(char startChar)
		{
			bool finish = false;

			// Scanning continues unless AdvanceChar reports false and the position has also
			// reached the length.
			if (AdvanceChar(true) || (this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH != this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP))
			{
				startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];

				while(true)
				{
					// A quote ends the string unless another quote follows it. In 'it''s' the
					// doubled quote is stepped over by the AdvanceChar below, and the string goes
					// on.
					if (startChar == '\'')
					{
                        if (!AdvanceChar(false) || this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP] != '\'')
						{
							finish = true;
							break;
						}
                    }
					
					if (!AdvanceChar(true) && (this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH == this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP))
						break;

					startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
				}
			}

			// Reaching the end without a closing quote raises error 503.
			if (finish == false)
				throw new VistaDBSQLException(503, "", this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO, this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM + 1);

			return TokenType.String;
		}
		#endregion

		#region Token#0000_0011
		/// <summary>
		/// Scans the number token.
		/// </summary>
		/// <param name="startChar">The start char.</param>
		private TokenType ScanNumberToken(char startChar)
		{
			// A leading '.' starts the token as Float; only another '.' can turn an Integer into a
			// Float, so exponent letters never change the type.
			TokenType tokenType = (startChar == '.') ? TokenType.Float : TokenType.Integer;

			if (AdvanceChar(false))
			{
				startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];

				while (IsNumberChar(startChar))
				{
					if (startChar == '.')
					{
						// A second '.' ends the number, so "1.2.3" scans as "1.2".
						if (tokenType == TokenType.Float)
							break;
	
						tokenType = TokenType.Float;
					}
					else if ((startChar == '+') || (startChar == '-'))
					{
						// A sign stays in the number only directly after 'e' or 'E': "1e-5" is one
						// token, while "1-2" stops before the '-'.
						startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP - 1];

						if ((startChar != 'e') && (startChar != 'E'))
							break;
					}

					if (AdvanceChar(false) == false)
						break;

					startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
				}
			}

			return tokenType;
		}
		#endregion

		#region Token#0000_0100
		/// <summary>
		/// Scans the name token.
		/// </summary>
		/// <param name="nextChar">The start char.</param>
		/// <param name="indirect">Set when a bracketed part follows.</param>
		private TokenType ScanNameToken(char nextChar, ref bool indirect)
		{
			// Plain names return Unknown, so MoveNextToken keeps their full text.
			if (AdvanceChar(false))
			{
				char tmpChar = '\0';
				nextChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
				// tmpChar holds the previously consumed character, so after a '.' the loop takes
				// one more character whatever it is.
				while (IsNameChar(nextChar) || IsDigit(nextChar) || (tmpChar == '.'))
				{
					if (AdvanceChar(false) == false)
						break;

					tmpChar = nextChar;
					nextChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];

					// A '[' or '"' right after the '.' hands the rest to ScanObjectName, so
					// dbo.[My Table] becomes one ComplexName token.
					if (tmpChar == '.')
					{
						if ((nextChar == '[') || (nextChar == '\"'))
						{
							ScanObjectName(nextChar, ref indirect);
							return TokenType.ComplexName;
						}
					}
				}
			}

			// This also clears indirect when ScanObjectName called this method for a plain
			// trailing part.
			indirect = false;
			return TokenType.Unknown;
		}
		#endregion

		#region Token#0001
		/// <summary>
		/// Scans the other token.
		/// </summary>
		/// <param name="startChar">The start char.</param>
		private TokenType ScanOtherToken(char startChar)
		{
			TokenType retVal = TokenType.Unknown;

			switch(startChar)
			{
				case '(':
					retVal = TokenType.LeftBracket;
					break;

				case '<':
					// Two-character operators "<>", "<=", ">=", "!=" and "||" take an extra
					// AdvanceChar here. Every result except '(' stays Unknown, so the token text
					// decides the operator.
					if ((this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1) && 
						((this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1] == '>') || 
						(this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1] == '=')))
					{
						AdvanceChar(false);
					}
					break;

				case '>':
					if ((this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1) && (this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1] == '='))
						AdvanceChar(false);
					break;

				case '!':
					if ((this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1) && (this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1] == '='))
						AdvanceChar(false);
					break;

				case '|':
					if ((this.MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1) && (this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 1] == '|'))
						AdvanceChar(false);
					break;

				case '=':
					break;
			}

			// This final step consumes the first or only character, so each token here is one or
			// two characters long.
			AdvanceChar(false);	/* skip after recognising the token */

			return retVal;
		}
		#endregion

		#region Token#00_00000_0101
		/// <summary>
		/// Scans the complex name.
		/// </summary>
		/// <param name="startChar">The start char.</param>
		private TokenType ScanObjectName(char startChar, ref bool indirect)
		{
			// A double quote closes with another double quote, and '[' closes with ']'.
			char endChar = ((startChar == '"') ? startChar : ']');

			do
			{
				// The name must be closed before the text ends, otherwise error 504 is raised.
				if (AdvanceChar(false) == false)
					throw new VistaDBSQLException(504, "", this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO, this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM + 1);

				startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
			}
			while (startChar != endChar);
			
			// Marks that the name was delimited; ScanNameToken can clear it again below.
			indirect = true;

			// A '.' after the closing delimiter starts a second part, and a '.' at the very end
			// raises error 505.
			if ((AdvanceChar(false) == true) && (this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP] == '.'))
			{
				if (AdvanceChar(false) == false)
					throw new VistaDBSQLException(505, "", this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO, this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM + 1);

				startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
				if ((startChar == '[') || (startChar == '"'))
				{
					endChar = ((startChar == '"') ? startChar : ']');
					do
					{
						if (AdvanceChar(false) == false)
							throw new VistaDBSQLException(505, "", this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO, this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM + 1);

						startChar = this.OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
					}
					while (startChar != endChar);
				
					AdvanceChar(false);
				}
				else
				{
					// A plain second part is scanned as a name, which leaves indirect false:
					// "[a].b" gives a ComplexName with indirect false.
					ScanNameToken(startChar, ref indirect);
				}

				return TokenType.ComplexName;
			}

			// A single delimited part is a Name, and MoveNextToken strips its delimiters, so "[a]"
			// yields "a".
			return TokenType.Name;
		}
		#endregion
	}
}
