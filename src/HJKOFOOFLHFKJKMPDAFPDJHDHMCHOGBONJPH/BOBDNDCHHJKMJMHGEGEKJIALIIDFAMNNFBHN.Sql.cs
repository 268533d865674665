using System.Collections;
using System.Globalization;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Statement descriptor: builds a new statement of one kind from the connection, the parent
	/// statement, the parser and the statement id.
	/// </summary>
	internal interface BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id);
	}

	/// <summary>
	/// Descriptor for a statement word followed by a second keyword (CREATE VIEW, BEGIN TRY, ...).
	/// The parser is moved to the word after the statement word; that word is looked up, in upper
	/// case, in the keyword table and its descriptor builds the statement with the word still
	/// current. A word not in the table goes to the default descriptor, or is an error when there
	/// is none.
	/// </summary>
	internal abstract class CHBMBDCKLGJKKMFMBEENMAGKBKDGNHFJPFKM : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		/// <summary>
		/// Keyword (upper case) to descriptor.
		/// </summary>
		protected Hashtable BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK;

		/// <summary>
		/// Descriptor used when the word is not in the table; null when the word is required.
		/// </summary>
		protected BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN NIPGDPENEEKBHCBNHLBLNKJACMKFEHGFDABD;

		protected CHBMBDCKLGJKKMFMBEENMAGKBKDGNHFJPFKM()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
		{
			parser.MoveNextToken(true);
			BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN descriptor = null;
			if (BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK != null && parser.TokenCurrent.GetTokenType() != TokenType.String)
			{
				descriptor = BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK[parser.TokenCurrent.GetValue().ToUpper(CultureInfo.InvariantCulture)] as BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN;
			}
			if (descriptor == null)
			{
				descriptor = NIPGDPENEEKBHCBNHLBLNKJACMKFEHGFDABD;
			}
			if (descriptor == null)
			{
				// No such keyword: report the keywords the table accepts.
				string[] keywords = new string[BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK == null ? 0 : BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Count];
				if (BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK != null)
				{
					BFJFIAEBEIPIOFAECMLDJNHDGMBKNDMIIJPK.Keys.CopyTo(keywords, 0);
				}
				string[] others = new string[keywords.Length > 0 ? keywords.Length - 1 : 0];
				System.Array.Copy(keywords, 1 < keywords.Length ? 1 : keywords.Length, others, 0, others.Length);
				parser.ErrorExpected(keywords.Length > 0 ? keywords[0] : string.Empty, others);
			}
			return descriptor.KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(connection, parent, parser, id);
		}
	}
}
