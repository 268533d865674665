using System;
using System.Globalization;
using VistaDB.DDA;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	/// <summary>
	/// The database as SQL statements and expressions use it: tables and their schemas, empty
	/// columns and the type conversion, culture and case rules, last identity, and the stored
	/// routines.
	/// </summary>
	internal partial interface EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG : IVistaDBDatabase
	{
		/// <summary>
		/// A new empty column of the type.
		/// </summary>
		VistaDB.Engine.Internal.IVistaDBColumnEx CreateEmptyColumn(VistaDB.VistaDBType type);

		/// <summary>
		/// Converts values between column types.
		/// </summary>
		VistaDB.Engine.Core.DataTypeMap Conversion { get; }

		CultureInfo Culture { get; }

		bool CaseSensitive { get; }

		/// <summary>
		/// The last identity value generated (of the table and column, or of the session when
		/// both are null).
		/// </summary>
		IVistaDBColumn GetLastIdentity(string tableName, string columnName);

		/// <summary>
		/// Changes each time the database schema changes.
		/// </summary>
		Guid VersionGuid { get; }

		/// <summary>
		/// Depth of open transactions (0 when none).
		/// </summary>
		int NestedTransactionLevel { get; }

		BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF EnumViews();

		IVistaDBTableNameCollection GetTableNames();

		CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA GetUserDefinedFunctions();

		JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM GetStoredProcedures();

		IVistaDBClrProcedureCollection GetClrProcedures();

		/// <summary>
		/// The .NET procedure registered under the name; false when there is none.
		/// </summary>
		bool TryGetProcedure(string name, out Hosting.ClrHosting.ClrMethod procedure);

		void DeleteUserDefinedFunctionObject(string name);

		void DeleteStoredProcedureObject(string name);

		void UnregisterClrProcedure(string name);

		void UnregisterClrTrigger(string name);
	}
}
