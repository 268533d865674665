using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// The source tables of a query, in the order of their slot numbers (a table's slot is its
	/// index in this list).
	/// </summary>
	internal class GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM : List<HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL>
	{
		internal GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Appends a source table.
		/// </summary>
		internal void ALIOONOCMCFBEEELAKFADHEDNABDKEFOFCAM(HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table)
		{
			Add(table);
		}
	}
}
