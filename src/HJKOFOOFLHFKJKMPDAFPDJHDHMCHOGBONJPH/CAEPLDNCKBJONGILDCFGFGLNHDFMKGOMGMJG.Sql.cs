using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// IF condition statement [ELSE statement]: runs the first statement when the condition is
	/// true, else the ELSE statement if there is one (a NULL condition counts as false). Each
	/// branch is one statement, a BEGIN...END block for more.
	/// </summary>
	internal class CAEPLDNCKBJONGILDCFGFGLNHDFMKGOMGMJG : Statement
	{
		private ConditionClause condition = new ConditionClause();

		private Statement thenStatement;

		private Statement elseStatement;

		public CAEPLDNCKBJONGILDCFGFGLNHDFMKGOMGMJG(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads the condition, the statement after it and, after ELSE (separators before ELSE
		/// are skipped), the other statement.
		/// </summary>
		protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			condition.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(parser.ScanValueTokenEx(true, true, 6));
			thenStatement = connection.OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(this, id);
			if (!parser.ScanStatements() && parser.CheckTokenCurrent("ELSE"))
			{
				parser.MoveNextToken(true);
				elseStatement = connection.OLPNDDOCLDBIIDFJPDPCOFBGDLFCEBMIOPEI(this, id);
			}
		}

		/// <summary>
		/// Prepares the condition (it must be of type Bit, error 557) and both branches.
		/// </summary>
		protected override VistaDBType OnPrepareQuery()
		{
			condition.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
			VistaDBType type = thenStatement.PrepareQuery();
			if (elseStatement != null)
			{
				elseStatement.PrepareQuery();
			}
			return type;
		}

		/// <summary>
		/// Runs the branch the condition picks; its result and affected rows are the statement's.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			condition.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
			Statement branch = condition.GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH() ? thenStatement : elseStatement;
			if (branch == null)
			{
				return null;
			}
			VistaDB.Engine.Internal.IQueryResult result = branch.ExecuteQuery();
			AffectedRows += branch.AffectedRows;
			return result;
		}

		public override void Dispose()
		{
			thenStatement.Dispose();
			if (elseStatement != null)
			{
				elseStatement.Dispose();
			}
			base.Dispose();
		}
	}
}
