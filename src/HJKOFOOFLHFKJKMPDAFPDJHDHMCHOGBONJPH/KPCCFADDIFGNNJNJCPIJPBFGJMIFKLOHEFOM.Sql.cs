using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using VistaDB;
using VistaDB.Diagnostic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// EXEC[UTE] [@variable =] routine arguments: calls a stored procedure of the database (its
	/// arguments as in "@a, @b OUTPUT, @name = value"), or else a .NET procedure or a function
	/// with its arguments in brackets. The routine's RETURN value goes to the variable; the result
	/// set the routine gives and the rows it changes are the statement's.
	/// </summary>
	internal class KPCCFADDIFGNNJNJCPIJPBFGJMIFKLOHEFOM : Statement
	{
		private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM routine;

		/// <summary>
		/// "@variable" of EXEC @variable = ...; null when the return value is not kept.
		/// </summary>
		private string returnToken;

		private VistaDB.Engine.Internal.IParameter returnParameter;

		public KPCCFADDIFGNNJNJCPIJPBFGJMIFKLOHEFOM(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads the optional "@variable =", then the routine and its arguments. A stored
		/// procedure reads its arguments up to the end of the statement; any other routine is
		/// looked up as the parser looks up functions and reads "( ... )".
		/// </summary>
		protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			parser.MoveNextToken(true);
			if (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC.MAMFGCJHOBFNMCHGODNBJFOKAOBNHHDLMLLE(parser.TokenCurrent.GetValue()))
			{
				parser.CheckParameterName();
				returnToken = parser.TokenCurrent.GetValue();
				parser.MoveNextToken(true);
				parser.ErrorExpected("=");
				parser.MoveNextToken(true);
			}
			string name = parser.TokenCurrent.GetValue();
			JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM procedures = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetStoredProcedures();
			if (procedures.ContainsKey(name))
			{
				// The call reads its arguments and leaves the token after the last one.
				routine = new PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.EMBPIEILFHOBPOEMFGADPELLCLDPEIHBJAJG(procedures[name]).LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(parser);
				return;
			}
			SqlParser.Token token = parser.TokenCurrent;
			routine = parser.ScanFunction(name, token.GetCursorPos(), token.GetLineNo(), token.GetSymbolNo());
			// A function call stops on its closing bracket.
			parser.MoveNextToken(false);
		}

		/// <summary>
		/// Finds the variable for the return value (error 616 when it is not declared) and
		/// prepares the call, which compiles a stored procedure.
		/// </summary>
		protected override VistaDBType OnPrepareQuery()
		{
			returnParameter = null;
			if (returnToken != null)
			{
				returnParameter = DoGetParam(returnToken.Substring(1));
				if (returnParameter == null)
				{
					throw new VistaDBSQLException(616, returnToken, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
				}
			}
			routine.Prepare();
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// Runs the routine once; a stored procedure adds the rows it changed to this statement's.
		/// A routine that is not a call (a table-valued function) is only evaluated.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE call = routine as PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE;
			if ((object)call == null)
			{
				routine.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				routine.SetChanged();
				return null;
			}
			return call.ExecuteRoutine(returnParameter) as VistaDB.Engine.Internal.IQueryResult;
		}

		public override void Dispose()
		{
			PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE call = routine as PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE;
			if ((object)call != null)
			{
				call.BDPIPFKADEHJOOGLBEDFOMAAOILNMPHGIJEO();
			}
			base.Dispose();
		}
	}
}
