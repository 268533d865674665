using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Base of the statements that change the rows of one target table (UPDATE): the subclass
	/// reads the target table and its own clauses, this class reads the WHERE condition after
	/// them. The target is the only source table and the row source of the scan; every row the
	/// WHERE condition accepts is handed to DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN, which changes it
	/// and counts it. The table's triggers are prepared before the scan and run after it.
	/// </summary>
	internal abstract class FHJKHCOCKIKMBCJPFEDKGKENIFNHNPALCCOE : LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA
	{
		/// <summary>
		/// Target table of the statement.
		/// </summary>
		protected EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL;

		protected FHJKHCOCKIKMBCJPFEDKGKENIFNHNPALCCOE(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Binds the statement's own clauses to the schema of the target table.
		/// </summary>
		protected abstract void BEPLPEBMAMGKEOJBDCGGOLFKNLOONILNDGDC();

		/// <summary>
		/// Prepares the triggers of the target table that the statement fires.
		/// </summary>
		protected abstract void FBPIEIFIEGKPIMOOHOIDCCAAHJCLNJFKINDD();

		/// <summary>
		/// Runs the prepared triggers; the flag tells whether any row was changed.
		/// </summary>
		protected abstract void ILFGPDODAOEIFJCNHECKKJGEHOCDEGHLEMEM(bool dataChanged);

		/// <summary>
		/// Reads the optional WHERE condition; the subclass has read the target and its clauses.
		/// The target table becomes the row source.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL;
			if (parser.CheckTokenCurrent("WHERE"))
			{
				AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(parser.ScanValueTokenEx(true, true, 6));
			}
		}

		/// <summary>
		/// Resolves the target table against the database (it takes slot 0 of the source tables),
		/// then binds the clauses and the WHERE condition to it. The statement gives no result.
		/// </summary>
		protected override VistaDBType OnPrepareQuery()
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF views = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().EnumViews();
			VistaDB.DDA.IVistaDBTableNameCollection tables = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetTableNames();
			int index = 0;
			OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.Clear();
			HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(tables, views, OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH, false, ref index);
			OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
			NBMKHLGAEMPJCMMADHPEACDFOEHPIPLJBKPC();
			BEPLPEBMAMGKEOJBDCGGOLFKNLOONILNDGDC();
			AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
			OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.GNGGAOJFOLPDBKLILMEBGDELKEAAAPGKJDNN();
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// Prepares the triggers, changes the rows, then runs the triggers. The rows changed are
		/// the statement's affected rows.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG = 0;
			FBPIEIFIEGKPIMOOHOIDCCAAHJCLNJFKINDD();
			PGAOBJBMFNNEIGFEHKGMJCBACMFOGGDJOBOB();
			ILFGPDODAOEIFJCNHECKKJGEHOCDEGHLEMEM(BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG > 0);
			AffectedRows = BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG;
			return null;
		}

		/// <summary>
		/// Scans the target: every row the WHERE condition accepts is handed to the per-row action.
		/// A WHERE condition that is constantly false reads no row. The source tables are closed
		/// afterwards, also when the scan fails.
		/// </summary>
		protected virtual void PGAOBJBMFNNEIGFEHKGMJCBACMFOGGDJOBOB()
		{
			if (AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.IFHOBHFJEIJMONHGBJGIHPIDNBIBABIJIKEI())
			{
				return;
			}
			PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK();
			try
			{
				JHCNHJCJMEEHLGHLPDOLDJODJLKGOOMEIGJI();
			}
			finally
			{
				OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.IKKIAKNOKKDPLHLJJBNNHHIHNLHGIADOLBJI();
			}
		}

		/// <summary>
		/// The statement returns no rows, so it has no result schema.
		/// </summary>
		public override LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN GetSchemaInfo()
		{
			return null;
		}
	}
}
