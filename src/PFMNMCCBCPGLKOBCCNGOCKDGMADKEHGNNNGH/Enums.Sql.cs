namespace VistaDB.Engine.Internal
{
	/// <summary>
	/// Comparison kinds of SQL comparison operators and of constraint (index range) optimisation.
	/// </summary>
	internal enum CompareOperation
	{
		Equal,
		NotEqual,
		Less,
		LessOrEqual,
		Greater,
		GreaterOrEqual,
		IsNull,
		InScope
	}
}

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Date part read by the DATEPART/DATENAME-style functions.
	/// </summary>
	internal enum DatePart
	{
		Year,
		Quarter,
		Month,
		DayOfYear,
		Day,
		Week,
		WeekDay,
		Hour,
		Minute,
		Second,
		Millisecond
	}
}
