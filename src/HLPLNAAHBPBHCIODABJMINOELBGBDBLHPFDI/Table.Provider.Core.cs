using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table
	{
		/// <summary>
		/// The database the table was opened through.
		/// </summary>
		internal Database GetProvider()
		{
			return database;
		}

		/// <summary>
		/// The table lives in a temporary storage file, deleted when it is closed.
		/// </summary>
		internal bool IsTemporary()
		{
			return GetStorage().IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ABHMBPJLEEIEDAOOFGEHKMFLCDEFBKPEJOLH();
		}
	}
}
