using System;
using System.Collections.Generic;
using System.Threading;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table
	{
		/// <summary>
		/// The last id handed to a table; every table gets the next one, so two tables open on the
		/// same storage name still have different ids in the database's table map.
		/// </summary>
		private static long lastInternalId;

		/// <summary>
		/// The saved active index and status of nested operations; see HNDOHMGHPLELIDCIMJFOAABKFEMKNDOGJEOH.
		/// </summary>
		private StateStack FHBOENLOIAPMMKLMFHJIPKBIJNCIHHJMAKOA;

		/// <summary>
		/// Wraps an opened or created table storage. The storage is also the first entry of the
		/// index dictionary and the active order, so a table without indexes reads in physical
		/// order. Index names are matched ignoring case. The storage is added as it is, not as a key
		/// index, so it never becomes the primary key index of the table.
		/// </summary>
		internal Table(DataStorage storage, Database database)
			: base(StringComparer.OrdinalIgnoreCase)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			internalId = (ulong)Interlocked.Increment(ref lastInternalId);
			this.storage = storage;
			this.database = database;
			status = Status.NoAction;
			FHBOENLOIAPMMKLMFHJIPKBIJNCIHHJMAKOA = new StateStack(this);
			Add(storage.Alias, storage);
			activeIndex = storage;
		}
	}
}
