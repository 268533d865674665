namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	/// <summary>
	/// What DROP ASSEMBLY and CREATE TRIGGER change in the database, and the triggers a statement runs.
	/// </summary>
	internal partial interface EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG
	{
		/// <summary>
		/// Drops a stored assembly; refused while a procedure or trigger still uses it.
		/// </summary>
		void DropAssemblyObject(string name);

		/// <summary>
		/// Registers the method (class.method) of a stored assembly as a trigger of the table,
		/// run after the actions given.
		/// </summary>
		void RegisterClrTrigger(string name, string fullMethodName, string assemblyName, string tableName, VistaDB.TriggerAction action);

		/// <summary>
		/// Runs each .NET trigger of the table registered for the action.
		/// </summary>
		void FireClrTriggers(string tableName, VistaDB.TriggerAction action);
	}
}
