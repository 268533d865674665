using VistaDB;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// The .NET objects as SQL statements change them, and the triggers a statement runs.
	/// </summary>
	internal partial class Database
	{
		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.DropAssemblyObject(string name)
		{
			DropAssembly(name, false);
		}

		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.RegisterClrTrigger(string name, string fullMethodName, string assemblyName, string tableName, TriggerAction action)
		{
			AddClrTrigger(name, fullMethodName, assemblyName, tableName, action, null);
		}

		/// <summary>
		/// Runs each .NET trigger of the table registered for the action.
		/// </summary>
		void LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG.FireClrTriggers(string tableName, TriggerAction action)
		{
			foreach (IVistaDBClrTriggerInformation trigger in ((IVistaDBClrTriggerCollection)GetTriggers(null)).Values)
			{
				if ((trigger.TriggerAction & action) == action && Hosting.ClrHosting.NamesEqual(trigger.TableName, tableName))
				{
					OpenClrTrigger(trigger.Name);
				}
			}
		}
	}
}
