namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
	internal static class OCMFAEBODHHEMKMKOFLNGOLNCMNMKIPHJGGO
	{
		/// <summary>
		/// The page size a row of this layout needs: whole blocks of the storage file that hold
		/// the row at its largest, its null flags and each value at its maximum length (bounded
		/// as the column base bounds one written value). Example: one Int column, 1 + 32 bytes,
		/// needs one block of 1024.
		/// </summary>
		internal static int NMCMNGFIEGGNIOCPHKGDKHHCBNKNJLPEJANF(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row)
		{
			int size = (row.Count + 7) / 8;
			foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column in row)
			{
				size += 4 * column.MaxLength + 16;
			}
			return (size / VistaDB.IO.StorageFile.DefaultBlockSize + 1) * VistaDB.IO.StorageFile.DefaultBlockSize;
		}
	}
}
