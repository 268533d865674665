using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// One aggregate function of a grouped query and the generated name of the field that holds
	/// its value in the grouped rows.
	/// </summary>
	internal class EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN
	{
		private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP function;
		private string fieldName;

		public EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP function, string fieldName)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.function = function;
			this.fieldName = fieldName;
		}

		/// <summary>
		/// The aggregate function.
		/// </summary>
		public PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO()
		{
			return function;
		}

		/// <summary>
		/// The expression the aggregate is computed over; null for an aggregate without one
		/// (such as COUNT(*)).
		/// </summary>
		public PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE()
		{
			return function.IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE();
		}

		/// <summary>
		/// Name of the field holding the aggregate's value.
		/// </summary>
		public string OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ()
		{
			return fieldName;
		}
	}

	/// <summary>
	/// The aggregate functions of a grouped query, in the order of their fields.
	/// </summary>
	internal class MGFBLDMKAIACIKDMIBPJBEFLHMODCNEEKGLJ : List<EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN>
	{
		public MGFBLDMKAIACIKDMIBPJBEFLHMODCNEEKGLJ()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Number of aggregates that have an expression: only those get a value slot at the end
		/// of a grouped row.
		/// </summary>
		public int PDLHAOIBNBCNFCMDNNIKOBIPINJBCNLAJEIH()
		{
			int count = 0;
			foreach (EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN entry in this)
			{
				if (entry.IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE() != null)
				{
					count++;
				}
			}
			return count;
		}
	}
}
