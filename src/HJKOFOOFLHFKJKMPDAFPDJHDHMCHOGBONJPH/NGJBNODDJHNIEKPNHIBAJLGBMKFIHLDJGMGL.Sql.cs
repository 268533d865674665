using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// RETURN [value]: leaves the stored routine (or the batch) it stands in; nothing after it
	/// runs there. The value, converted to the type of the return parameter, is given to the
	/// caller through that parameter (the stored function's result, or the variable of
	/// EXEC @variable = procedure); without a return parameter it is dropped.
	/// </summary>
	internal class NGJBNODDJHNIEKPNHIBAJLGBMKFIHLDJGMGL : Statement
	{
		private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM valueExpression;

		public NGJBNODDJHNIEKPNHIBAJLGBMKFIHLDJGMGL(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads the value after RETURN, unless the statement ends there: end of text, ";", END,
		/// ELSE or the first word of another statement.
		/// </summary>
		protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			parser.MoveNextToken(false);
			if (parser.EndOfText || parser.CheckTokenCurrent(";") || parser.CheckTokenCurrent("END") || parser.CheckTokenCurrent("ELSE"))
			{
				return;
			}
			if (parser.TokenCurrent.GetTokenType() != VistaDB.Engine.SQL.TokenType.String && LocalSQLConnection.IsStatementWord(parser.TokenCurrent.GetValue()))
			{
				return;
			}
			valueExpression = parser.ScanValueTokenEx(false, true, 6);
		}

		protected override VistaDBType OnPrepareQuery()
		{
			if (valueExpression != null)
			{
				valueExpression.Prepare();
			}
			return VistaDBType.Unknown;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			VistaDB.Engine.Internal.IParameter returnParameter = DoGetReturnParameter();
			if (valueExpression != null && returnParameter != null)
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx value = valueExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				if (returnParameter.DataType == VistaDBType.Unknown)
				{
					returnParameter.Value = value.Value;
				}
				else
				{
					VistaDB.Engine.Internal.IVistaDBColumnEx column = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(returnParameter.DataType);
					MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(value, column);
					returnParameter.Value = column.Value;
				}
				valueExpression.SetChanged();
			}
			SetReturnPending();
			return null;
		}
	}
}
