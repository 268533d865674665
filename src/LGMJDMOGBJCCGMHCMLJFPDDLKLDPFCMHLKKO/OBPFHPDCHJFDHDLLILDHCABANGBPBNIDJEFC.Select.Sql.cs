namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	internal partial interface OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC
	{
		/// <summary>
		/// True when a grouped SELECT may group its rows in memory by the values of the GROUP BY
		/// columns (HKAAHIGG...) instead of sorting a temporary table of the rows.
		/// </summary>
		bool KGHNFFDBHDGMLDBEMCHPEAAMJCFBCEPHCGFE();
	}
}
