using System.Globalization;
using VistaDB;
using VistaDB.Engine.SQL;

namespace SqlEngine
{
	/// <summary>
	/// A sub-query used as an operand: "SELECT ..." read up to the token after it (the closing
	/// ")" stays current). As a value it gives the first column of the first row (null when
	/// there is none); as a set (IN, ALL, ANY, SOME) every row's first column is tested. The
	/// sub-query runs again on each evaluation, so it may refer to the outer row.
	/// </summary>
	internal partial class SubQuerySignature : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM, IValueList
	{
		private HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement statement;

		/// <summary>Row value converted to the type of the value it is compared with.</summary>
		private VistaDB.Engine.Internal.IVistaDBColumnEx rowValue;

		private SubQuerySignature(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent = parser.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG();
			statement = new HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement(parent.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK(), parent, parser, 0);
			statement.DoParse();
		}

		/// <summary>True when the token starts a sub-query.</summary>
		public static bool IsSubQuery(string text)
		{
			return string.Compare(text, "SELECT", true, CultureInfo.InvariantCulture) == 0;
		}

		/// <summary>Reads the sub-query; entered on its SELECT.</summary>
		public static SubQuerySignature CreateSignature(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
		{
			return new SubQuerySignature(parser);
		}

		/// <summary>The type of the sub-query's single result column (Unknown otherwise).</summary>
		public override SignatureType OnPrepare()
		{
			resultDataType = statement.PrepareQuery();
			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			VistaDB.Engine.Internal.IQueryResult result = statement.ExecuteQuery();
			VistaDB.Engine.Internal.IVistaDBColumnEx value = FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN();
			value.Value = null;
			if (result != null)
			{
				result.FirstRow();
				if (!result.EndOfTable)
				{
					ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(result.GetColumn(0), value);
				}
				result.Close();
			}
			return value;
		}

		/// <summary>
		/// Compares the value with the first column of every row: with ALL it must hold for every
		/// row, otherwise (ANY, SOME, IN) for at least one. A null row value never satisfies the
		/// comparison.
		/// </summary>
		public bool CompareValue(VistaDB.Engine.Internal.IVistaDBColumnEx value, CompareOperator.CompareQuantifier quantifier, VistaDB.Engine.Internal.CompareOperation operation)
		{
			bool all = quantifier == CompareOperator.CompareQuantifier.All;
			VistaDB.Engine.Internal.IQueryResult result = statement.ExecuteQuery();
			if (result == null)
			{
				return all;
			}
			try
			{
				if (rowValue == null || rowValue.Type != value.Type)
				{
					rowValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(value.Type);
				}
				for (result.FirstRow(); !result.EndOfTable; result.NextRow())
				{
					VistaDB.Engine.Internal.IVistaDBColumnEx current = result.GetColumn(0);
					bool holds = false;
					if (!current.IsNull)
					{
						ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(current, rowValue);
						holds = Holds(value.Compare(rowValue), operation);
					}
					if (holds != all)
					{
						return holds;
					}
				}
				return all;
			}
			finally
			{
				result.Close();
			}
		}

		/// <summary>True when a row of the sub-query equals the value (IN).</summary>
		public bool IsValuePresent(VistaDB.Engine.Internal.IVistaDBColumnEx value)
		{
			return CompareValue(value, CompareOperator.CompareQuantifier.Any, VistaDB.Engine.Internal.CompareOperation.Equal);
		}

		private static bool Holds(int compared, VistaDB.Engine.Internal.CompareOperation operation)
		{
			switch (operation)
			{
				case VistaDB.Engine.Internal.CompareOperation.Equal:
					return compared == 0;
				case VistaDB.Engine.Internal.CompareOperation.NotEqual:
					return compared != 0;
				case VistaDB.Engine.Internal.CompareOperation.Less:
					return compared < 0;
				case VistaDB.Engine.Internal.CompareOperation.LessOrEqual:
					return compared <= 0;
				case VistaDB.Engine.Internal.CompareOperation.Greater:
					return compared > 0;
				case VistaDB.Engine.Internal.CompareOperation.GreaterOrEqual:
					return compared >= 0;
				default:
					return false;
			}
		}

		/// <summary>The sub-query may read the outer row, so it is always run again.</summary>
		protected override bool InternalGetIsChanged()
		{
			return true;
		}
	}
}
