using System;
using System.Globalization;
using VistaDB;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// The database as SQL statements see it: each member of the statement interface is the
	/// database's own member of the same use.
	/// </summary>
	internal partial class Database : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG
	{
		/// <summary>
		/// The identity value the session gave last; null until a row of a table with an
		/// identity column is inserted.
		/// </summary>
		private IVistaDBColumn lastSessionIdentity;

		/// <summary>
		/// Keeps the identity value just given to a new row as the session's last identity
		/// (what @@IDENTITY reads).
		/// </summary>
		internal void KeepLastIdentity(IVistaDBColumn value)
		{
			lastSessionIdentity = value;
		}

		/// <summary>
		/// The Unknown type (of a NULL operand) is held in a text column, as the NULL constant
		/// holds it.
		/// </summary>
		VistaDB.Engine.Internal.IVistaDBColumnEx LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.CreateEmptyColumn(VistaDBType type)
		{
			return CreateEmptyColumn(type == VistaDBType.Unknown ? VistaDBType.NChar : type);
		}

		VistaDB.Engine.Core.DataTypeMap LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.Conversion
		{
			get { return Conversion; }
		}

		CultureInfo LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.Culture
		{
			get { return GetCulture(); }
		}

		bool LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.CaseSensitive
		{
			get { return CaseSensitive; }
		}

		/// <summary>
		/// With a table: the identity column's value in the row holding the table's last row id
		/// (the named column, or else the table's identity column). Without one: the value the
		/// session gave last.
		/// </summary>
		IVistaDBColumn LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.GetLastIdentity(string tableName, string columnName)
		{
			if (tableName == null)
			{
				return lastSessionIdentity;
			}
			Table table = (Table)_OpenTable(tableName, true);
			if (table == null)
			{
				return null;
			}
			try
			{
				DataStorage storage = table.GetStorage();
				Row.Column column = null;
				if (columnName != null)
				{
					column = storage.BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName);
				}
				else
				{
					foreach (IVistaDBIdentityInformation identity in ((IVistaDBTableSchema)DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, false)).Identities.Values)
					{
						column = storage.BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(identity.ColumnName);
						break;
					}
				}
				Row row = column == null ? null : storage.GetLastRow();
				return row == null ? null : row[column.RowIndex];
			}
			finally
			{
				ReleaseObjectLocks(table);
			}
		}

		/// <summary>
		/// The database's identifier, the one rows copied by synchronization carry as their origin.
		/// </summary>
		Guid LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.VersionGuid
		{
			get { return Originator; }
		}

		/// <summary>
		/// A session holds one transaction at most (a nested begin is refused): 1 while it is
		/// open, else 0.
		/// </summary>
		int LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.NestedTransactionLevel
		{
			get { return AFDGFFPNPCOPOHMICJCMGHMHMBDPHJJBBOLG() ? 1 : 0; }
		}

		LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.EnumViews()
		{
			return GetViews();
		}

		IVistaDBTableNameCollection LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.GetTableNames()
		{
			return BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI();
		}

		LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.GetUserDefinedFunctions()
		{
			return GetUdfs();
		}

		LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.GetStoredProcedures()
		{
			return GetStoredProcedures();
		}

		IVistaDBClrProcedureCollection LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.GetClrProcedures()
		{
			return GetClrProcedures();
		}

		/// <summary>
		/// A procedure already loaded is taken from memory; one only registered in the catalog
		/// is loaded first.
		/// </summary>
		bool LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.TryGetProcedure(string name, out Hosting.ClrHosting.ClrMethod procedure)
		{
			if (_FindClrProcedure(name, out procedure))
			{
				return true;
			}
			if (!GetClrProcedures().ContainsKey(name))
			{
				return false;
			}
			procedure = _GetClrProcedureElement(name);
			return procedure != null;
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.DeleteUserDefinedFunctionObject(string name)
		{
			DeleteUdf(name, true);
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.DeleteStoredProcedureObject(string name)
		{
			DropStoredProcedure(name, true);
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.UnregisterClrProcedure(string name)
		{
			_UnregisterClrProcedure(name, true, null);
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.UnregisterClrTrigger(string name)
		{
			DropClrTrigger(name, true, GetClrTriggers()[name]);
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.CreateViewObject(string name, string expression)
		{
			_CreateView(new ViewList.ViewInfo(name, expression, null, null));
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.DropViewObject(string name)
		{
			_DropView(new ViewList.ViewInfo(name));
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.CreateStoredProcedureObject(string name, string statement)
		{
			AddStoredProcedure(new StoredProcedureCollection.StoredProcedureInformation(name, statement, null));
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.CreateUserDefinedFunctionObject(string name, string statement, bool scalarValued)
		{
			CreateUdf(new UserDefinedFunctionCollection.UserDefinedFunctionInformation(name, statement, scalarValued, null));
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.AddAssemblyObject(string name, byte[] image)
		{
			AddAssembly(name, image, null, true);
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.RegisterClrProcedure(string name, string fullMethodName, string assemblyName)
		{
			_RegisterClrProcedure(name, fullMethodName, assemblyName, null);
		}
	}
}
