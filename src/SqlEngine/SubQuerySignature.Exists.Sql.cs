namespace SqlEngine
{
	internal partial class SubQuerySignature
	{
		/// <summary>True when the sub-query gives at least one row (EXISTS).</summary>
		public bool HasRows()
		{
			VistaDB.Engine.Internal.IQueryResult result = statement.ExecuteQuery();
			if (result == null)
			{
				return false;
			}
			try
			{
				result.FirstRow();
				return !result.EndOfTable;
			}
			finally
			{
				result.Close();
			}
		}
	}
}
