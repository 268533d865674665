using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// A filter over the rows of a storage. The ordinary filter holds a row expression and passes
	/// the rows it evaluates to true; a subclass may decide from kept row states instead.
	/// </summary>
	internal class JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI
	{
		internal enum FilterType
		{
			Ordinary,
			Optimized
		}

		private GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI expression;

		private FilterType type;

		private bool active;

		private bool flag;

		private int level;

		internal JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI expression, FilterType type, bool active, bool flag, int level)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.expression = expression;
			this.type = type;
			this.active = active;
			this.flag = flag;
			this.level = level;
		}

		/// <summary>
		/// The expression text; null for a filter without an expression.
		/// </summary>
		internal string Expression
		{
			get
			{
				return expression == null ? null : new string(expression.GetExpression());
			}
		}

		/// <summary>
		/// Whether the row passes.
		/// </summary>
		internal bool Evaluate(Row row)
		{
			return FILPHFIECOHEGFKFJMADANEACOBPHMEJCBCO(row);
		}

		/// <summary>
		/// Hands the filter the result the row got, for a filter that keeps row results.
		/// </summary>
		internal void WriteBack(Row row, bool isOn)
		{
			MHKNIFGPJNOLKOBLENCEGIKHKBOODMCJHMCM(row, isOn);
		}

		/// <summary>
		/// A row passes when the expression evaluates to a non-null true for it.
		/// </summary>
		protected virtual bool FILPHFIECOHEGFKFJMADANEACOBPHMEJCBCO(Row row)
		{
			expression.Evaluate(row);
			return expression.GetIsTrue();
		}

		/// <summary>
		/// The expression filter keeps no result.
		/// </summary>
		protected virtual void MHKNIFGPJNOLKOBLENCEGIKHKBOODMCJHMCM(Row row, bool isOn)
		{
		}
	}
}
