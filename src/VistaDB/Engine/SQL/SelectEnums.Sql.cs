namespace VistaDB.Engine.SQL
{
	/// <summary>
	/// Direction of one ORDER BY item.
	/// </summary>
	internal enum OrderDirection
	{
		Ascending,
		Descending
	}

	/// <summary>
	/// How far a WHERE condition can be served from indexes: not at all, for part of it, or fully.
	/// </summary>
	internal enum OptimizationLevel
	{
		None,
		Part,
		Full
	}

	/// <summary>
	/// What a row handed to the result callback holds: the result column list, a table row, or a
	/// list of values.
	/// </summary>
	internal enum DataRowType
	{
		ResultColumnList,
		TableRow,
		ArrayList
	}
}

namespace VistaDB.Engine.SQL
{
	/// <summary>
	/// Result of looking an unqualified column name up in the source tables of a statement.
	/// </summary>
	internal enum SearchColumnResult
	{
		NotFound,
		Found,
		Duplicated
	}
}
