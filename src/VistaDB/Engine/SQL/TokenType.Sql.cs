namespace VistaDB.Engine.SQL
{
	/// <summary>
	/// Kind of a token read by the SQL parser. Words and operators are Unknown; a bracketed or
	/// double-quoted name is Name; a dotted name with a delimited part is ComplexName.
	/// </summary>
	internal enum TokenType
	{
		Unknown,
		Name,
		ComplexName,
		String,
		Integer,
		Float,
		Binary,
		LeftBracket
	}

	/// <summary>
	/// SQL data type words read by the parser. The value indexes the parser's type tables.
	/// </summary>
	internal enum SqlDataType
	{
		Char,
		NChar,
		VarChar,
		NVarChar,
		Text,
		NText,
		TinyInt,
		SmallInt,
		Int,
		BigInt,
		Real,
		Float,
		Decimal,
		Money,
		SmallMoney,
		Bit,
		DateTime,
		SmallDateTime,
		Image,
		VarBinary,
		UniqueIdentifier,
		Timestamp,
		Binary,
		Double,
		National,
		Table
	}
}
