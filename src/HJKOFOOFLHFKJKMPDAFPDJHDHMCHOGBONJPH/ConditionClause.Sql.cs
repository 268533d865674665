using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Holder of a WHERE or HAVING condition of a query statement. Empty until a condition is
	/// parsed; an empty holder accepts every row. A constant condition is evaluated once at prepare
	/// time: a false or NULL constant makes the whole query empty.
	/// </summary>
	internal class ConditionClause
	{
		private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM condition;
		private bool alwaysFalse;

		/// <summary>
		/// Column references of the condition (a HAVING condition's, gathered as it is read).
		/// </summary>
		internal System.Collections.Generic.List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature> Columns = new System.Collections.Generic.List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature>();

		internal ConditionClause()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			condition = null;
			alwaysFalse = false;
		}

		/// <summary>
		/// Sets the parsed condition.
		/// </summary>
		public void PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression)
		{
			condition = expression;
		}

		/// <summary>
		/// The condition, or null when the clause is absent.
		/// </summary>
		public PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD()
		{
			return condition;
		}

		/// <summary>
		/// Prepares the condition; it must be of type Bit (error 557 otherwise).
		/// </summary>
		public void IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO()
		{
			alwaysFalse = false;
			if (condition == null)
			{
				return;
			}
			SignatureType signatureType = condition.Prepare();
			if (condition.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() != VistaDB.VistaDBType.Bit)
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(557, string.Empty, condition.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), condition.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
			}
			if (signatureType == SignatureType.Constant)
			{
				VistaDB.Engine.Internal.IVistaDBColumnEx value = condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
				alwaysFalse = value.IsNull || !(bool)value.Value;
			}
		}

		/// <summary>
		/// True when a constant condition rejects every row, so no row needs to be read.
		/// </summary>
		public bool IFHOBHFJEIJMONHGBJGIHPIDNBIBABIJIKEI()
		{
			return alwaysFalse;
		}

		/// <summary>
		/// True when the current row satisfies the condition (a NULL result rejects the row).
		/// </summary>
		public bool GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH()
		{
			if (condition == null)
			{
				return true;
			}
			VistaDB.Engine.Internal.IVistaDBColumnEx value = condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
			return !value.IsNull && (bool)value.Value;
		}

		/// <summary>
		/// Lets the condition mark the slots of the tables whose rows it rejects in the filter map.
		/// </summary>
		public bool PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
		{
			return condition == null || condition.PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(context);
		}

		public void NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF()
		{
			if (condition != null)
			{
				condition.SetChanged();
			}
		}

		public void FEDCJEFLNALIFLHLHDJPDBNCGFIJDFBNOCLC()
		{
			if (condition != null)
			{
				condition.ClearChanged();
			}
		}

		public bool ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP()
		{
			return condition != null && condition.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
		}

		/// <summary>
		/// Equal when both are empty or both conditions compare equal.
		/// </summary>
		public bool HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(ConditionClause other)
		{
			if (condition == null || other.condition == null)
			{
				return (object)condition == (object)other.condition;
			}
			return condition == other.condition;
		}
	}
}
