/*
 * Parses SQL names and declarations from the token stream: type lengths, table and column names,
 * and parameter declaration lists. Qualified names are split from the raw token text one part at a
 * time, so "a.b" yields table "a" and column "b", and a three-part name must begin with the owner
 * name in DAAOAHEGHKANLGFOLHLIIONKIBNOJDIKLMHK. Unquoted parts are checked against the
 * reserved-word table filled by LoadReservedWords. Table names beginning with '@' are swapped for
 * the name registered in the statement, and parameter parsing can register such names. Token
 * carries one token's text, type and position, and the dictionaries look names up without regard
 * to case.
 */
using HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Provider;
using System.IO;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class SqlParser
	{
		/// <summary>
		/// Skips the current token, reads an integer length, then moves past it, so the token after
		/// the number is left current for the caller.
		/// </summary>
		private int ParseTypeLength(SqlDataType dataType)
		{
			MoveNextToken(true);
			// Error 624 is raised when this type's entry in the per-type table is negative, or
			// when the token is not an integer literal.
			if (OCBGALGPHPDAHKHDJMCFCKHLHDEGCICBHLDF[(int)dataType] < 0 || IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType() != TokenType.Integer)
			{
				throw new VistaDBSQLException(624, "Expected to read DataType and Scale values", (IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo()), IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo());
			}
			// A value outside the int range makes int.Parse throw OverflowException rather than
			// error 624.
			int length = int.Parse(TokenCurrent.GetValue(), System.Globalization.NumberStyles.Integer, VistaDB.Engine.Core.DataTypeMap.GetNumberFormat());
			MoveNextToken(true);
			return length;
		}

		public string ParseColumnName(out string columnName)
		{
			bool isTemporary = CheckTokenCurrent("#");
			if (isTemporary)
			{
				MoveNextToken(true);
			}
			// Quoted identifiers pass false for checkReserved, so a quoted single-part name may be
			// a reserved word.
			string tableName = SplitColumnName(IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue(), IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType(), IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo(), IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo(), out columnName, IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.IsUnquoted());
			if (!isTemporary)
			{
				// '@' table names are resolved against the statement returned by
				// INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG.
				return ResolveTableName(tableName, INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG());
			}
			// With '#', the prefix is put back on the table part. A single-part name has no table
			// part, so null is returned and the name goes only to columnName.
			if (tableName != null)
			{
				return "#" + tableName;
			}
			return null;
		}

		public string ParseTableName(Statement database)
		{
			// If the current token is "#", the next token's text is appended, giving "#t". That
			// text is parsed with the type of the token after the '#'.
			string tableName = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
			if (CheckTokenCurrent("#"))
			{
				MoveNextToken(true);
				tableName += IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
			}
			tableName = ParseTableName(tableName, IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType(), IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo(), IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo());
			return ResolveTableName(tableName, database);
		}

		/// <summary>
		/// Only names starting with '@' are looked up, without the '@'. If no table is registered,
		/// the name comes back unchanged. Null and empty names pass through.
		/// </summary>
		internal static string ResolveTableName(string tableName, Statement database)
		{
			if (tableName != null && tableName.Length > 0 && tableName[0] == '@')
			{
				FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM table = database.DoGetTemporaryTableName(tableName.Substring(1));
				if (table != null)
				{
					tableName = table.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL();
				}
			}
			return tableName;
		}

		private static void LoadReservedWords()
		{
			// Each line of the resource becomes one key. A repeated line makes Dictionary.Add
			// throw ArgumentException.
			using (StringReader reader = new StringReader(ACFNDPECMFODINEAPPJBAEFKPAKJFNIPCMOA.SchemaResources.ReservedWords))
			{
				string line = reader.ReadLine();
				while (line != null)
				{
					AHHHHEEILNDCFIIOCHANNPEDIAFJPJBNKLBP.Add(line, 0);
					line = reader.ReadLine();
				}
			}
		}

		/// <summary>
		/// Accepts one part (column), two (table.column) or three (owner.table.column). A fourth
		/// part raises error 608, and a wrong owner raises 627.
		/// </summary>
		internal static string SplitColumnName(string text, TokenType tokenType, int lineNo, int symbolNo, out string columnName, bool checkReserved)
		{
			int pos;
			string tableName;
			bool checkTable = checkReserved;
			bool checkColumn = checkReserved;
			TokenType type = tokenType;
			if (type == TokenType.Name)
			{
				tableName = null;
				columnName = text;
			}
			else
			{
				pos = 0;
				tableName = ReadNamePart(ref pos, text, lineNo, symbolNo);
				// ReadNamePart has already checked unquoted parts, so the later check is skipped
				// here and, once a column part is read, for the column too.
				checkTable = false;
				if (pos != -1)
				{
					columnName = ReadNamePart(ref pos, text, lineNo, symbolNo);
					if (pos != -1)
					{
						// The first of three parts must be the owner name. The table moves to the
						// middle part and the column to the last.
						CheckOwnerName(tableName, lineNo, symbolNo);
						tableName = columnName;
						columnName = ReadNamePart(ref pos, text, lineNo, symbolNo);
						if (pos != -1)
						{
							throw new VistaDBSQLException(608, text, lineNo, symbolNo);
						}
					}
					checkColumn = false;
				}
				else
				{
					columnName = tableName;
					tableName = null;
				}
			}
			if (tableName != null)
			{
				// An empty char array makes TrimEnd remove trailing white space.
				tableName = tableName.TrimEnd(new char[0]);
				if (checkTable)
				{
					CheckReservedWord(tableName, lineNo, symbolNo);
				}
			}
			if (columnName != null)
			{
				columnName = columnName.TrimEnd(new char[0]);
				if (checkColumn)
				{
					CheckReservedWord(columnName, lineNo, symbolNo);
				}
			}
			return tableName;
		}

		/// <summary>
		/// Like SplitColumnName without a column: one part is returned as is, two parts need an
		/// owner first, and a third raises error 608.
		/// </summary>
		internal static string ParseTableName(string text, TokenType tokenType, int lineNo, int symbolNo)
		{
			if (tokenType == TokenType.Name)
			{
				return text;
			}
			string name;
			int pos = 0;
			name = ReadNamePart(ref pos, text, lineNo, symbolNo);
			if (pos == -1)
			{
				return name;
			}
			CheckOwnerName(name, lineNo, symbolNo);
			name = ReadNamePart(ref pos, text, lineNo, symbolNo);
			if (pos != -1)
			{
				throw new VistaDBSQLException(608, text, lineNo, symbolNo);
			}
			return name;
		}

		/// <summary>
		/// Returns the part starting at pos and advances pos to the start of the next part. pos is
		/// set to -1 when no part follows. At or past the end of text, an empty string is returned
		/// and pos is left unchanged.
		/// </summary>
		internal static string ReadNamePart(ref int pos, string text, int lineNo, int symbolNo)
		{
			if (text.Length <= pos)
			{
				return string.Empty;
			}
			char first = text[pos];
			string part;
			if (first == '[' || first == '"')
			{
				// For "[a].b", the part is "a" and pos jumps past both the ']' and the dot to 4.
				// For "[a]", pos becomes 4, which exceeds the length 3, so it is set to -1.
				pos++;
				char closing = (first == '"') ? first : ']';
				int end = text.IndexOf(closing, pos);
				part = text.Substring(pos, end - pos);
				pos = end + 2;
				if (pos > text.Length)
				{
					pos = -1;
				}
			}
			else
			{
				// Searching from pos + 1 gives an unquoted part at least one character. For "a.b"
				// the dot is at 1, the part is "a" and pos becomes 2.
				int dot = text.IndexOf(".", pos + 1);
				if (dot >= 0)
				{
					part = text.Substring(pos, dot - pos);
					pos = dot + 1;
				}
				else
				{
					part = text.Substring(pos);
					// With no dot left, dot is -1, marking this as the last part.
					pos = dot;
				}
				CheckReservedWord(part, lineNo, symbolNo);
			}
			return part;
		}

		private static void CheckOwnerName(string owner, int lineNo, int symbolNo)
		{
			// Compared case-insensitively with the invariant culture.
			if (string.Compare(owner, DAAOAHEGHKANLGFOLHLIIONKIBNOJDIKLMHK, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
			{
				throw new VistaDBSQLException(627, owner, lineNo, symbolNo);
			}
		}

		internal static void CheckReservedWord(string name, int lineNo, int symbolNo)
		{
			// A name in the reserved-word table is rejected with error 617 unless
			// BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG also holds it.
			if (AHHHHEEILNDCFIIOCHANNPEDIAFJPJBNKLBP.ContainsKey(name) && !BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG.ContainsKey(name))
			{
				throw new VistaDBSQLException(617, name, lineNo, symbolNo);
			}
		}

		internal List<ParameterDeclaration> ParseParameterDeclarations()
		{
			// Returns null, not an empty list, when the current token does not open a parameter.
			if (!PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC.MAMFGCJHOBFNMCHGODNBJFOKAOBNHHDLMLLE(TokenCurrent.GetValue()))
			{
				return null;
			}
			List<ParameterDeclaration> parameters = new List<ParameterDeclaration>();
			while (!EndOfText && PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC.MAMFGCJHOBFNMCHGODNBJFOKAOBNHHDLMLLE(TokenCurrent.GetValue()))
			{
				CheckParameterName();
				string name = TokenCurrent.GetValue();
				VistaDB.Engine.Internal.IVistaDBValue defaultValue = null;
				ParameterDirection direction = ParameterDirection.Input;
				MoveNextToken(true);
				// This optional token, if present, is skipped before the type.
				if (CheckTokenCurrent(GCIMMLOOACNEFGNKJJBKFIOMNDIJIKLAGMAG))
				{
					MoveNextToken(true);
				}
				int size;
				VistaDBType dataType = ICLILKNFOBFADKIGBEDJLMHFFJFIHEBOEDBG(out size);
				if (dataType == VistaDBType.Unknown && KAHIFBCJFJKALAPNMDGINOPGCOMPCAIBOEAC != null)
				{
					// The first character is dropped from the name before registering. The pending
					// field is cleared so it is not attached to a later parameter.
					OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.DoRegisterTemporaryTableName(name.Substring(1), KAHIFBCJFJKALAPNMDGINOPGCOMPCAIBOEAC);
					KAHIFBCJFJKALAPNMDGINOPGCOMPCAIBOEAC = null;
				}
				if (CheckTokenCurrent("="))
				{
					defaultValue = ScanValueTokenEx(true, true, 6).EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				}
				if (CheckTokenCurrent(LGAMGHJNDHPBNIEBJONAIPMMJFEEECAMPKLI))
				{
					direction = ParameterDirection.Output;
					MoveNextToken(true);
				}
				// The two markers are tested in order, so a declaration carrying both ends up as
				// ReturnValue.
				if (CheckTokenCurrent(HPHGOGHNIIKHCGAJJCLOFBEHJDFFLAHHNPFM))
				{
					direction = ParameterDirection.ReturnValue;
					MoveNextToken(true);
				}
				parameters.Add(new ParameterDeclaration(name, dataType, direction, defaultValue));
				// The comma is optional. The loop stops at end of text or when the current token
				// no longer opens a parameter.
				if (CheckTokenCurrent(","))
				{
					MoveNextToken(true);
				}
			}
			return parameters;
		}

		public class Token
		{
			private string value;

			private TokenType tokenType;

			private int lineNo;

			private int symbolNo;

			private int cursorPos;

			private bool quoted;

			public string GetValue()
			{
				return value;
			}

			public TokenType GetTokenType()
			{
				return tokenType;
			}

			public int GetLineNo()
			{
				return lineNo;
			}

			public int GetSymbolNo()
			{
				return symbolNo;
			}

			public int GetCursorPos()
			{
				return cursorPos;
			}

			/// <summary>
			/// Stored as quoted, reported inverted so callers can pass it straight as a
			/// checkReserved flag.
			/// </summary>
			internal bool IsUnquoted()
			{
				return !quoted;
			}

			public void Init(int line, int symbol, int cursor, string text, TokenType type)
			{
				// Tokens created through this overload count as unquoted.
				Init(line, symbol, cursor, text, type, false);
			}

			public void Init(int line, int symbol, int cursor, string text, TokenType type, bool isQuoted)
			{
				lineNo = line;
				symbolNo = symbol;
				cursorPos = cursor;
				value = text;
				tokenType = type;
				quoted = isQuoted;
			}

			/// <summary>
			/// Moves the token without changing its text, type or quoted flag.
			/// </summary>
			public void SetPosition(int line, int symbol, int cursor)
			{
				lineNo = line;
				symbolNo = symbol;
				cursorPos = cursor;
			}
		}

		[DefaultMember("Item")]
		internal class FunctionDictionary : Dictionary<string, PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK>
		{
			// Names are matched without regard to case, as SQL words are.
			internal FunctionDictionary() : base(StringComparer.OrdinalIgnoreCase)
			{
			}

			/// <summary>
			/// Returns null for a missing name instead of throwing KeyNotFoundException.
			/// </summary>
			internal PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK Find(string name)
			{
				if (ContainsKey(name))
				{
					return base[name];
				}
				return null;
			}
		}

		internal partial class FunctionCollection : FunctionDictionary
		{
		}

		[DefaultMember("Item")]
		internal partial class ProcedureDictionary : Dictionary<string, PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ>
		{
			/// <summary>
			/// The dictionary starts filled with the operators added by AddOperators.
			/// </summary>
			internal ProcedureDictionary() : base(StringComparer.OrdinalIgnoreCase)
			{
				AddOperators();
			}

			internal PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ Find(string name)
			{
				if (ContainsKey(name))
				{
					return base[name];
				}
				return null;
			}
		}

		internal class ParameterDeclaration
		{
			public string Name;

			public VistaDBType DataType;

			public ParameterDirection Direction;

			public VistaDB.Engine.Internal.IVistaDBValue DefaultValue;

			public ParameterDeclaration(string name, VistaDBType dataType)
			{
				// The first character is dropped, so "@id" is stored as "id".
				Name = name.Substring(1);
				DataType = dataType;
			}

			public ParameterDeclaration(string name, VistaDBType dataType, ParameterDirection direction)
				: this(name, dataType)
			{
				Direction = direction;
			}

			public ParameterDeclaration(string name, VistaDBType dataType, ParameterDirection direction, VistaDB.Engine.Internal.IVistaDBValue defaultValue)
				: this(name, dataType, direction)
			{
				DefaultValue = defaultValue;
			}
		}
	}
}
