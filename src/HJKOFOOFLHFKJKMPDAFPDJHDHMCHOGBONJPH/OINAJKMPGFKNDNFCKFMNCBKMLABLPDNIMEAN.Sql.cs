using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// ROLLBACK [TRANS | TRANSACTION]: undoes the changes of the open transaction on the database;
	/// the counterpart of BEGIN TRANSACTION (CDFCLNEJ...). It returns no result.
	/// </summary>
	internal class OINAJKMPGFKNDNFCKFMNCBKMLABLPDNIMEAN : Statement
	{
		public OINAJKMPGFKNDNFCKFMNCBKMLABLPDNIMEAN(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId) : base(context, identifier, varParamList, envId)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// The parser is on ROLLBACK; the optional TRANS or TRANSACTION word (the words BEGIN takes) after it is passed over.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, SqlParser varParamList)
		{
			varParamList.MoveNextToken(false);
			if (varParamList.CheckTokenCurrent("TRANS") || varParamList.CheckTokenCurrent("TRANSACTION"))
				varParamList.MoveNextToken(false);
		}

		protected override VistaDBType OnPrepareQuery()
		{
			// Unknown because the statement produces no typed value.
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().RollbackTransaction();

			// Null because the statement yields no result set.
			return null;
		}
	}
}
