using System;
using System.IO;
using VistaDB;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// CREATE ASSEMBLY name FROM 'file' | 0x... [WITH PERMISSION_SET = setting]. Running it stores
	/// the assembly image (read from the file, or the binary value) in the database. The
	/// permission setting is read and not kept.
	/// </summary>
	internal class ABPCDLHKDDMEAFEGDGLEAICBGAFBMBNACKKB : Statement
	{
		private string assemblyName;

		private string fileName;

		private byte[] image;

		internal ABPCDLHKDDMEAFEGDGLEAICBGAFBMBNACKKB(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads from the ASSEMBLY word on; the parser is left on the token after the statement.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			parser.MoveNextToken(true);
			SqlParser.Token token = parser.TokenCurrent;
			assemblyName = SqlParser.ParseTableName(token.GetValue(), token.GetTokenType(), token.GetLineNo(), token.GetSymbolNo());
			parser.MoveNextToken(true);
			parser.ErrorExpected("FROM");
			parser.MoveNextToken(true);
			token = parser.TokenCurrent;
			if (token.GetTokenType() == TokenType.String)
			{
				fileName = token.GetValue();
			}
			else if (token.GetTokenType() == TokenType.Binary)
			{
				image = ReadBinary(token.GetValue());
			}
			else
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(507, "'file name', 0x...", token.GetLineNo(), token.GetSymbolNo());
			}
			parser.MoveNextToken(false);
			if (parser.CheckTokenCurrent("WITH"))
			{
				parser.MoveNextToken(true);
				parser.ErrorExpected("PERMISSION_SET");
				parser.MoveNextToken(true);
				parser.ErrorExpected("=");
				parser.MoveNextToken(true);
				parser.MoveNextToken(false);
			}
		}

		/// <summary>
		/// The bytes of a binary value written 0x followed by hexadecimal digits (an odd count
		/// takes a leading 0).
		/// </summary>
		private static byte[] ReadBinary(string text)
		{
			string digits = text.Substring(2);
			if (digits.Length % 2 != 0)
			{
				digits = "0" + digits;
			}
			byte[] bytes = new byte[digits.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = Convert.ToByte(digits.Substring(i * 2, 2), 16);
			}
			return bytes;
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().AddAssemblyObject(assemblyName, image ?? File.ReadAllBytes(fileName));
			return null;
		}
	}
}
