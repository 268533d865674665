using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// The source tables of a query, in the order of their slot numbers (a table's slot is its
	/// index in this list).
	/// </summary>
	internal partial class GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM : List<HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL>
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
		/// <summary>
		/// Opens every table of the list that is not open yet.
		/// </summary>
		internal void LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG()
		{
			foreach (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table in this)
			{
				table.LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG();
			}
		}

		/// <summary>
		/// Closes every table of the list.
		/// </summary>
		internal void IKKIAKNOKKDPLHLJJBNNHHIHNLHGIADOLBJI()
		{
			foreach (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table in this)
			{
				table.Close();
			}
		}

		/// <summary>
		/// Prepares every table, which builds its column map.
		/// </summary>
		internal void IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO()
		{
			foreach (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table in this)
			{
				table.Prepare();
			}
		}

		/// <summary>
		/// Drops the column map of every table, so the next prepare builds it again.
		/// </summary>
		internal void GNGGAOJFOLPDBKLILMEBGDELKEAAAPGKJDNN()
		{
			foreach (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table in this)
			{
				table.GNGGAOJFOLPDBKLILMEBGDELKEAAAPGKJDNN();
			}
		}
	}
}
