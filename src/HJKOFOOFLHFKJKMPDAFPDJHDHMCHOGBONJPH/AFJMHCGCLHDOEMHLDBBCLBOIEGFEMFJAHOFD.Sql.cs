namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Holder of the row a SELECT is building while it walks its joins. Column buffers are bound
	/// to the holder once; the query then swaps the row it holds (a table row, or a row of a join
	/// result) and the buffers read through it.
	/// </summary>
	internal class AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD
	{
		/// <summary>
		/// The row currently held; null until the query puts one in.
		/// </summary>
		public VistaDB.Engine.Internal.IRowBufferInternal Row;

		public AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			Row = null;
		}
	}
}
