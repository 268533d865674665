using System.Collections.Generic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Takes every sync column out of the schema; true when there was one, so the table must
		/// be altered to the new layout.
		/// </summary>
		private bool RemoveSyncColumns(Table.TableSchema schema)
		{
			// The names are collected first, because removing a column changes the schema being
			// enumerated.
			List<string> names = new List<string>();
			foreach (Row.Column column in schema)
			{
				if (column.IsSync)
					names.Add(column.Name);
			}

			foreach (string name in names)
				schema.KGAHCBFKKDPCPMDEOCKLGHOPGFCGLAAJKJBK(name);

			return names.Count > 0;
		}
	}
}
