namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	internal abstract partial class AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>
		/// Row holder and slot the node reads its value from while bound (grouped SELECT: the
		/// node's value is already stored in a row of the temporary table); null when unbound.
		/// </summary>
		private HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD boundRow;
		private int boundIndex;

		/// <summary>
		/// Binds the node to a slot of the rows given through the holder: while bound and the
		/// holder has a row, the node's value is the value in that slot.
		/// </summary>
		public void LGJJPDDNEBFKJEPEPMOJPNFDMNNEIMNGBHIH(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD row, int index)
		{
			boundRow = row;
			boundIndex = index;
		}

		/// <summary>
		/// Ends the binding; the node is evaluated again from its operands.
		/// </summary>
		public void BMPEMLIJLCEFLMNFFKJALKEFPNHGOIMIEGOC()
		{
			boundRow = null;
		}

		/// <summary>
		/// Reads the bound slot into the node's value column. False when the node is not bound
		/// or the holder has no row, and the node must be evaluated normally.
		/// </summary>
		protected bool ReadBoundValue()
		{
			if (boundRow == null || boundRow.Row == null)
			{
				return false;
			}
			VistaDB.Engine.Internal.IVistaDBColumnEx value = boundRow.Row[boundIndex];
			if (CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD == null)
			{
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType == VistaDB.VistaDBType.Unknown ? value.InternalType : resultDataType);
			}
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK(value, CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD);
			return true;
		}

		/// <summary>
		/// Redirects the node to the temporary table: when it is the expression of the result
		/// column, it is bound to that column's slot of the holder's rows.
		/// </summary>
		public void SwitchToTempTable(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD row, int index, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement.ResultColumn column)
		{
			if (this == column.GetSignature())
			{
				LGJJPDDNEBFKJEPEPMOJPNFDMNNEIMNGBHIH(row, index);
			}
		}
	}

	internal abstract partial class HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP
	{
		/// <summary>
		/// Ends the current group: the node's value is the result of the rows added to it.
		/// </summary>
		public void MPCABPFHKCJGKNJDIDIPNCHEIPPGMNJGNMDB()
		{
			FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP();
		}

		/// <summary>
		/// A group without rows: the node's value is the value of an empty group.
		/// </summary>
		public void ABLJAGGJJIAINIDECKPMGFAMFMKHABBPIGOO()
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = null;
			FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB();
		}
	}
}
