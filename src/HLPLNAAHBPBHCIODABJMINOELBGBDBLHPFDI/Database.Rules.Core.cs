using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Adds the sync columns to the schema: the timestamp of a row's last change, which the
		/// last timestamp of a tracked table is read from. True when a column was added, so the
		/// table must be altered to the new layout; a schema that has it already is left as it
		/// is.
		/// </summary>
		internal bool OFCMGMMKCNOOKDIODAOBEDMEJEJJICFIAGGK(Table.TableSchema schema)
		{
			foreach (Row.Column column in schema)
			{
				if (column.IsSync && column.Type == VistaDBType.Timestamp)
					return false;
			}

			schema.GMNEHCHHKHMNJOAIBJNPMHFBGMFGLICOFGAG(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.SyncTimestampColumn, VistaDBType.Timestamp);
			return true;
		}
	}
}
