using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Filter map of one query pass: the slots of the source tables whose rows the filter rejects.
	/// Row sources and conditions add slots while the filter is checked; a table whose slot is in
	/// the map gives no row.
	/// </summary>
	internal class MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM : List<int>
	{
		internal MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// True when the rows of the table in this slot are rejected.
		/// </summary>
		internal bool GNOMDCLFCCLHCIIPFMDJEFCKMLODLPHJKINA(int tableSlot)
		{
			return Contains(tableSlot);
		}

		/// <summary>
		/// Merges slots added after earlier ones: keeps the map sorted with each slot once.
		/// </summary>
		internal void IDJAAIJKONIFBNBIKNCODGLLALBPOJOLNIAE()
		{
			Sort();
			int last = 0;
			for (int i = 1; i < Count; i++)
			{
				if (this[i] != this[last])
				{
					this[++last] = this[i];
				}
			}
			if (Count > 0)
			{
				RemoveRange(last + 1, Count - last - 1);
			}
		}
	}
}
