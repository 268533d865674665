namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class SelectStatement
	{
		/// <summary>
		/// Connection the statement runs on.
		/// </summary>
		private LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML;

		/// <summary>
		/// Result column list (the select list, plus hidden columns added for GROUP BY and ORDER BY).
		/// </summary>
		private AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC;

		/// <summary>
		/// Second column list used while grouping; null when not in use.
		/// </summary>
		private AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ;

		/// <summary>
		/// ORDER BY list.
		/// </summary>
		private KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF;

		/// <summary>
		/// Materialized result of the query, and the table currently read from.
		/// </summary>
		private EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG queryResult;
		private EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP;

		/// <summary>
		/// Aggregate functions of a grouped query with their field names; built at prepare.
		/// </summary>
		private MGFBLDMKAIACIKDMIBPJBEFLHMODCNEEKGLJ NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL;

		/// <summary>
		/// TOP expression (null without TOP) and its value; long.MaxValue means no limit.
		/// </summary>
		private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA;
		private long BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE;

		/// <summary>
		/// True when the query is grouped (GROUP BY or aggregates in the select list).
		/// </summary>
		private bool AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC;

		/// <summary>
		/// Set when a GROUP BY clause made the query grouped without aggregates.
		/// </summary>
		private bool MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI;

		/// <summary>
		/// Set when some aggregate column holds only aggregates.
		/// </summary>
		private bool KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII;

		/// <summary>
		/// UNION ALL: duplicate rows are kept.
		/// </summary>
		private bool unionAll;

		/// <summary>
		/// Variable assignment mode (SELECT @a = ...): the result goes into parameters.
		/// </summary>
		private bool BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB;

		/// <summary>
		/// End of the result reached.
		/// </summary>
		private bool HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE;

		private bool IODAGLEIFFKENCGHBBFGLBCJFMCFCHHHLAOF;
		private bool NFJIFKPEGONJBKBCFNOGEPKKPOOOHCIAKMMJ;

		/// <summary>
		/// When set, the TOP value is reduced to 1 or 0.
		/// </summary>
		private bool HDGJJFOAFBNMMOAEEAGIIMECPOCKBGDJGFKJ;

		/// <summary>
		/// When clear, GetSchemaTable returns null.
		/// </summary>
		private bool CGDHDPKLBHBGFDJEEIBILICBGKEEDJCDHHEB;

		public SelectStatement(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML = connection;
			NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC = new AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO(this);
			LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ = null;
			GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF = new KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF(this);
			queryResult = null;
			DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP = null;
			NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL = new MGFBLDMKAIACIKDMIBPJBEFLHMODCNEEKGLJ();
			EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA = null;
			BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE = long.MaxValue;
			AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC = false;
			MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI = false;
			KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII = false;
			unionAll = false;
			BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB = false;
			HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE = true;
			IODAGLEIFFKENCGHBBFGLBCJFMCFCHHHLAOF = false;
			NFJIFKPEGONJBKBCFNOGEPKKPOOOHCIAKMMJ = false;
			HDGJJFOAFBNMMOAEEAGIIMECPOCKBGDJGFKJ = false;
			CGDHDPKLBHBGFDJEEIBILICBGKEEDJCDHHEB = true;
		}
	}
}
