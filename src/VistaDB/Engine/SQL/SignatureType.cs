namespace VistaDB.Engine.SQL
{
	/// <summary>
	/// Kind of an SQL expression node, returned by its prepare step. Constant is 0: callers test
	/// the value against 0 for "constant".
	/// </summary>
	internal enum SignatureType
	{
		Constant = 0,
		Expression,
		Column,
		ExternalColumn,
		MultiplyColumn,
		Parameter,
		Common,
		AnyExact,
		Unknown
	}
}
