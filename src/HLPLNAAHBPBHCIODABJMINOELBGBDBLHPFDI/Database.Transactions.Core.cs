namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Whether a transaction is active: the database header holds a non-zero current
		/// transaction id from BeginTransaction until commit or rollback.
		/// </summary>
		private bool AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG()
		{
			return TransactionId != 0u;
		}
	}
}
