namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	/// <summary>
	/// What the CREATE and DROP statements store in the database: views, stored routines,
	/// assemblies and .NET procedures.
	/// </summary>
	internal partial interface EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG
	{
		/// <summary>
		/// Stores a view under its name with the text that defines it (a view of the same name is
		/// replaced).
		/// </summary>
		void CreateViewObject(string name, string expression);

		void DropViewObject(string name);

		/// <summary>
		/// Stores a stored procedure with its text.
		/// </summary>
		void CreateStoredProcedureObject(string name, string statement);

		/// <summary>
		/// Stores a user-defined function with its text; scalarValued is false for a function
		/// that returns a table.
		/// </summary>
		void CreateUserDefinedFunctionObject(string name, string statement, bool scalarValued);

		/// <summary>
		/// Stores a .NET assembly from its image.
		/// </summary>
		void AddAssemblyObject(string name, byte[] image);

		/// <summary>
		/// Registers the method (class.method) of a stored assembly as a .NET procedure.
		/// </summary>
		void RegisterClrProcedure(string name, string fullMethodName, string assemblyName);
	}
}
