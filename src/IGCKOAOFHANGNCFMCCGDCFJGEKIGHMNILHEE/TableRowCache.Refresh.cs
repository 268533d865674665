namespace IGCKOAOFHANGNCFMCCGDCFJGEKIGHMNILHEE
{
	internal partial class TableRowCache
	{
		/// <summary>
		/// Reloads the window from the first row and reports the new count, as the constructor does.
		/// </summary>
		internal void Refresh()
		{
			Reset();
			knownRowCount = rowCount;
		}
	}
}
