/*
 * Saves and restores a table's current row and status as a last-in, first-out stack: Push records
 * the active row with its status, and Pop takes back the latest record, resetting that row's
 * Context to its value at push time before making it active again.
 */
using System;
using System.Collections.Generic;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table : Dictionary<string, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, IVistaDBTable, IDisposable
	{
		private partial class StateStack : List<StateStack.SavedState>
		{
			private readonly Table table;

			internal StateStack(Table owner)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				table = owner;
			}

			internal void Push()
			{
				// Captures the row together with its current Context, so a later Pop can undo
				// Context changes made meanwhile.
				Add(new SavedState(table.activeIndex, table.status));
			}

			internal void Pop()
			{
				// Popping an empty stack does nothing and leaves the table's state unchanged.
				if (Count != 0)
				{
					// The top entry is read before it is removed; Restore writes table.status
					// through the ref parameter.
					table.activeIndex = this[Count - 1].Restore(ref table.status);
					RemoveAt(Count - 1);
				}
			}

			internal partial class SavedState
			{
				private Table.Status status;
				private NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI row;

				internal SavedState(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI savedRow, Table.Status savedStatus)
				{
					LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
					Save(savedRow, savedStatus);
				}

				internal NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI Restore(ref Table.Status restoredStatus)
				{
					row.Context = AMNJMLPONOMJNDLJCBHILJADLJDDJHKNBDJL;
					restoredStatus = status;
					return row;
				}

				internal void Save(NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI savedRow, Table.Status savedStatus)
				{
					status = savedStatus;
					row = savedRow;
					AMNJMLPONOMJNDLJCBHILJADLJDDJHKNBDJL = savedRow.Context;
				}
			}
		}
	}
}
