namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table
	{
		/// <summary>
		/// Moves the cursor on in the direction (1 forward, -1 back) while the row under it fails
		/// the storage's ordinary filter; without a filter expression every row passes.
		/// </summary>
		private void SkipFilteredRows(int direction)
		{
			JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI filter = GetStorage().GetEffectiveFilterInfo(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Ordinary, 0);
			if (filter.Expression == null)
			{
				return;
			}
			while (!EndOfTable && !StartOfTable && !filter.Evaluate(GetCurrentRow()))
			{
				GetActiveIndex().DFCLBMNCOFOMKNPMCFGNNDGDCKHDMEHIHGIJ(direction);
				SetStatus(Table.Status.SynchPosition);
			}
		}

		/// <summary>
		/// Moves the cursor rows rows forward, or back when negative, a row at a time, counting
		/// only the rows that pass the filter.
		/// </summary>
		private void MovePassing(int rows)
		{
			int step = rows < 0 ? -1 : 1;
			for (; rows != 0; rows -= step)
			{
				GetActiveIndex().DFCLBMNCOFOMKNPMCFGNNDGDCKHDMEHIHGIJ(step);
				SetStatus(Table.Status.SynchPosition);
				SkipFilteredRows(step);
			}
		}
	}
}
