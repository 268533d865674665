/*
 * Parses and runs a statement that assigns an expression's value to a named parameter. Parsing
 * stores the parameter token, requires "=" and scans the value expression. Preparing looks the
 * parameter up, throws error 616 if it is absent, adopts its data type and prepares the
 * expression. Executing converts the expression's result into a column of that type and writes it
 * back to the parameter. Preparation must come before execution, which relies on dataType and the
 * prepared expression.
 */
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.DDA;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal class SetVariableStatement : Statement
	{
		private string			parameterToken;
		private string			parameterName;
		private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM valueExpression;
		private VistaDB.Engine.Internal.IVistaDBColumnEx valueColumn;
		private VistaDBType	   dataType;
		
		public SetVariableStatement(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC e, Statement i, 
			SqlParser p, long @as) : base(e, i, p, @as)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			dataType = VistaDBType.Unknown;
		}		
		
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC e, SqlParser i)
		{
			parameterToken = i.TokenCurrent.GetValue();
			i.CheckParameterName();
			// Drops the token's first character, so a token "@x" yields the name "x".
			parameterName = parameterToken.Substring(1);
            i.MoveNextToken(true);
            i.ErrorExpected("=");
            valueExpression = i.ScanValueTokenEx(true, true, 6);
		}						
		
		protected override VistaDBType OnPrepareQuery()
		{
			VistaDB.Engine.Internal.IParameter p = DoGetParam(parameterName);
			if (p == null)
				throw new VistaDBSQLException(616, 
					parameterToken, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

			dataType = p.DataType;
			valueExpression.Prepare();
			return dataType;
		}
		
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			// Created on the first execution and reused afterwards, typed by dataType from
			// preparation.
			if (valueColumn == null)
				valueColumn = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(dataType);
			
			MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(valueExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), valueColumn);
			valueExpression.SetChanged();
			
			VistaDB.Engine.Internal.IParameter p = DoGetParam(parameterName);
			// Passes the parameter's existing direction back, so only its value and type are set.
			DoSetParam(
				parameterName,
				valueColumn.Value,
				dataType,
				p.Direction);

			return null;
		}
	}
}
