using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// DELETE [FROM] table [WHERE condition]: deletes every row of the table that the condition
	/// accepts (every row without one). The rows deleted are the affected rows; the table's
	/// after-delete triggers run after the scan.
	/// </summary>
	internal class NJCEACHEIOCLADFIMJCJNGHCOLJDJLGCKCEI : FHJKHCOCKIKMBCJPFEDKGKENIFNHNPALCCOE
	{
		public NJCEACHEIOCLADFIMJCJNGHCOLJDJLGCKCEI(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads the target table after DELETE (and an optional FROM); the base class reads the
		/// WHERE condition.
		/// </summary>
		protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			SqlParser.Token token = parser.TokenCurrent;
			parser.MoveNextToken(true);
			if (parser.CheckTokenCurrent("FROM"))
			{
				parser.MoveNextToken(true);
			}
			// As for UPDATE, only a name may stand where the table name should be (error 585).
			if ((((int)token.GetTokenType() != 0) && (token.GetTokenType() != VistaDB.Engine.SQL.TokenType.Name)) && (token.GetTokenType() != VistaDB.Engine.SQL.TokenType.ComplexName))
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(585, token.GetValue(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
			int line = token.GetLineNo();
			int column = token.GetSymbolNo();
			string tableName = parser.ParseTableName(this);
			PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL = new EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK(this, tableName, tableName, 0, line, column);
			parser.MoveNextToken(false);
			base.OnParse(connection, parser);
		}

		/// <summary>
		/// The table is opened for the scan and always released afterwards.
		/// </summary>
		protected override void PGAOBJBMFNNEIGFEHKGMJCBACMFOGGDJOBOB()
		{
			PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.HMPPGLBEGFAGFPODMICJLFMBGJPFDGPDIMIL(false, false);
			try
			{
				base.PGAOBJBMFNNEIGFEHKGMJCBACMFOGGDJOBOB();
			}
			finally
			{
				PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.BMJAAGCEPIDOMGMHEOBFFPMOEIEINONELPBI();
			}
		}

		/// <summary>
		/// DELETE has no clauses of its own to bind.
		/// </summary>
		protected override void BEPLPEBMAMGKEOJBDCGGOLFKNLOONILNDGDC()
		{
		}

		protected override void FBPIEIFIEGKPIMOOHOIDCCAAHJCLNJFKINDD()
		{
			PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.PrepareTriggers(VistaDB.TriggerAction.AfterDelete);
		}

		protected override void ILFGPDODAOEIFJCNHECKKJGEHOCDEGHLEMEM(bool dataChanged)
		{
			PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.ExecuteTriggers(VistaDB.TriggerAction.AfterDelete, dataChanged);
		}

		/// <summary>
		/// Deletes the current row and counts it. The table is then on the row after it, which
		/// the scan takes as its next row.
		/// </summary>
		protected override bool DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN()
		{
			if (!PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.RowAvailable)
			{
				return true;
			}
			PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB();
			BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG++;
			return true;
		}

		public override void SetChanged()
		{
			AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
		}
	}
}
