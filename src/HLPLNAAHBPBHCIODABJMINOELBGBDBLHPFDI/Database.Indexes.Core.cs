using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Index records of a table, as the index writes them: the index's header page in the
		/// parentId column, its header type in the options column (bit 0 a plain, not unique,
		/// index; bit 1 the primary key; bit 2 full text), its option (a foreign key index) in the
		/// status column, the key expression in the script column and the key columns in the
		/// binary column.
		/// </summary>
		internal void DFKPBBLOLOADHIIBEPBOLILHNEOKGOGMFKGP(ulong tableId, VistaDB.DDA.IVistaDBIndexCollection indexes)
		{
			IterateObjects(VdbObjects.Index, tableId, new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(LoadIndex), new object[] { indexes });
		}

		private bool LoadIndex(Row row, params object[] hints)
		{
			Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM indexes = (Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM)hints[0];
			string name = (string)row[nameColumnIndex].Value;
			long type = (long)row[optionsColumnIndex].Value;
			indexes.Add(name, new Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation(string.Empty, name, (string)row[scriptValueColumnIndex].Value, (type & 1L) == 0L, (type & 2L) != 0L, false, false, (bool)row[statusColumnIndex].Value, (type & 4L) != 0L, false, (ulong)(long)row[objectIdColumnIndex].Value, (byte[])row[extraBinaryColumnIndex].Value));
			return true;
		}
	}
}
