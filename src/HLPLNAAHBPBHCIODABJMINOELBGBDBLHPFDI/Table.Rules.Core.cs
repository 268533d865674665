namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table
	{
		/// <summary>
		/// A table taken again from the open tables is made ready for optimized filtering: the
		/// filter map and the scopes its last user left are dropped.
		/// </summary>
		internal void EnableOptimizations()
		{
			((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG)this).ResetOptimizedFiltering();
		}

		/// <summary>
		/// Drops the table's foreign key of the name.
		/// </summary>
		internal void RemoveForeignKey(string name, bool commit)
		{
			GetStorage().RemoveForeignKey(name, commit);
		}
	}
}
