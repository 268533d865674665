using System;
using System.Data;
using VistaDB;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// The database as a caller of the library sees it: its tables, transactions and export.
	/// </summary>
	internal partial class Database : IVistaDBDatabase
	{
		IVistaDBTable IVistaDBDatabase.OpenTable(string tableName, bool exclusive, bool readOnly)
		{
			return FEMDGNIIGEFOFFBEKFMIAFODDBFEAONFMPHC(tableName, exclusive, readOnly, true);
		}

		IVistaDBTableSchema IVistaDBDatabase.NewTable(string tableName)
		{
			return new Table.TableSchema(tableName, Table.TableType.Default, null, 0uL, this);
		}

		IVistaDBTable IVistaDBDatabase.CreateTable(IVistaDBTableSchema schema, bool exclusive, bool readOnly)
		{
			return CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM(schema, exclusive, readOnly, true);
		}

		IVistaDBTableSchema IVistaDBDatabase.TableSchema(string tableName)
		{
			return DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, false);
		}

		void IVistaDBDatabase.AlterTable(string tableName, IVistaDBTableSchema schema)
		{
			ANOJMKDLIEGAMKHEHEFJPHENBMHMCINCFBBN(tableName, (Table.TableSchema)schema, false, false);
		}

		void IVistaDBDatabase.DropTable(string tableName)
		{
			IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(tableName);
		}

		void IVistaDBDatabase.AddSyncTracking(string tableName)
		{
			AddSyncTracking(tableName);
		}

		void IVistaDBDatabase.RemoveSyncTracking(string tableName)
		{
			RemoveSyncTracking(tableName);
		}

		IVistaDBValue IVistaDBDatabase.GetLastTimestamp(string tableName)
		{
			return GetLastTimestamp(tableName);
		}

		void IVistaDBDatabase.BeginTransaction()
		{
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		void IVistaDBDatabase.CommitTransaction()
		{
			CommitTransaction();
		}

		void IVistaDBDatabase.RollbackTransaction()
		{
			RollbackTransaction();
		}

		void IVistaDBDatabase.ExportXml(string fileName, VistaDBXmlWriteMode mode)
		{
			// The export takes the tables named in the transfer list; from here that is every
			// table of the database.
			ClearTableNames();
			foreach (string tableName in BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI().Names)
				RegisterTableName(tableName);
			try
			{
				ExportXml(fileName, mode);
			}
			finally
			{
				ClearTableNames();
			}
		}

		void IVistaDBDatabase.ImportXml(string fileName, VistaDBXmlReadMode mode, bool haltOnError)
		{
			// As the export: a data import reads the rows of every table of the database.
			ClearTableNames();
			foreach (string tableName in BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI().Names)
				RegisterTableName(tableName);
			try
			{
				ImportXml(fileName, mode, haltOnError);
			}
			finally
			{
				ClearTableNames();
			}
		}

		void IDisposable.Dispose()
		{
			Dispose();
		}

		/// <summary>
		/// The storage of a table this database has open under that name, or the database itself
		/// under its own name; null when there is none.
		/// </summary>
		internal BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA FindOpenStorage(string name, bool caseSensitive)
		{
			StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			if (string.Equals(Name, name, comparison))
				return this;
			foreach (Table table in PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.Values)
			{
				if (string.Equals(table.GetStorage().Name, name, comparison))
					return table.GetStorage();
			}
			return null;
		}
	}
}
