using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class HNMKCHIIPHPBMENJJDPHGDKIKABPCNPGIMFG
	{
		/// <summary>
		/// The database the table was opened through.
		/// </summary>
		internal BCCHGAOPBHHEKDOCEKHIOHMFNBJHNFKLAHDD GetProvider()
		{
			return database;
		}

		/// <summary>
		/// Opened for this handle alone: the table storage is not shared with other handles.
		/// </summary>
		internal bool IsExclusive()
		{
			return !GetStorage().EPMIJCFMNJLMMIJALJBIEIKKODOOILCMBIFA();
		}

		/// <summary>
		/// The table lives in a temporary storage file, deleted when it is closed.
		/// </summary>
		internal bool IsTemporary()
		{
			return GetStorage().IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ABHMBPJLEEIEDAOOFGEHKMFLCDEFBKPEJOLH();
		}

		/// <summary>
		/// Alias of the active index; null when the table is in physical order.
		/// </summary>
		internal string GetActiveIndexName()
		{
			IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = GetActiveIndex();
			if (index == null || index == GetStorage())
				return null;
			return index.Alias;
		}

		/// <summary>
		/// Positions the table on the row whose key, under the named index, equals key; false when
		/// there is no such row.
		/// </summary>
		internal bool SeekRow(PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ key, string indexName)
		{
			return TrySeek(key, FindIndex(indexName), false, false, true);
		}
	}
}
