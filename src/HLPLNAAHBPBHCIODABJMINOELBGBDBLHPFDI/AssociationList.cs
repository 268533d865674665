/*
 * Keeps an ordered list of links between pairs of parent and child objects, each with a
 * relationship type, an action value and an on/off flag, and lets callers check operations against
 * each link. Pairs are matched by reference identity, so adding a pair already present does
 * nothing. Suspend and Resume nest through a shared counter: only the outermost Suspend turns
 * every link off, and only the Resume that brings the counter back to zero turns them all on
 * again. Each Validate method passes at once when its link is off and otherwise hands the check to
 * the table or child object.
 */
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using VistaDB.Diagnostic;
using System;
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{

	internal class AssociationList : System.Collections.Generic.List<AssociationList.Association>
	{
		/// <summary>
		/// Nesting depth of Suspend calls; Resume clamps it at zero, so extra Resume calls cannot
		/// drive it negative.
		/// </summary>
		private int suspendCount;
		internal void AddAssociation(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA parent, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA child, AssociationList.Type type, GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI action, bool insertFirst)
		{
			// An existing pair keeps its original type and action, and the new ones are dropped
			// silently. The casts to object force reference comparison, ignoring any overloaded
			// equality.
			foreach (AssociationList.Association existing in this)
			{
				if ((object)existing.GetParent() == (object)parent && (object)existing.GetChild() == (object)child)
				{
					return;
				}
			}
			{
				AssociationList.Association association = new AssociationList.Association(parent, child, type, action);
				// Front insertion puts this link ahead of all earlier ones in iteration order.
				if (insertFirst)
				{
					Insert(0, association);
					return;
				}
				Add(association);
			}
		}
		internal void RemoveAssociation(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA parent, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA child)
		{
			// Scans backward and stops at the first hit, so only the last matching entry is
			// removed; no match leaves the list unchanged.
			for (int index = Count - 1; index >= 0; index--)
			{
				AssociationList.Association association = this[index];
				if ((object)association.GetParent() == (object)parent && (object)association.GetChild() == (object)child)
				{
					RemoveAt(index);
					return;
				}
			}
		}
		internal bool Suspend(bool defaultResult)
		{
			// Example: after two Suspend calls the count is 2, and the second call returns
			// defaultResult without touching any link.
			if ((suspendCount = suspendCount + 1) > 1)
			{
				return defaultResult;
			}
			bool anyActive = false;
			foreach (AssociationList.Association association in this)
			{
				// Read before SetActive(false), so the first Suspend tells whether any link was on.
				anyActive = (anyActive || association.IsActive());
				association.SetActive(false);
			}
			return anyActive;
		}
		internal bool Resume(bool defaultResult)
		{
			// Example: after two Suspend calls, the first Resume leaves the count at 1 and returns
			// defaultResult. The second brings it to 0, switches every link on, including ones
			// that were off before suspending, and returns true.
			if ((suspendCount = suspendCount - 1) <= 0)
			{
				suspendCount = 0;
				foreach (AssociationList.Association association in this)
				{
					association.SetActive(true);
				}
				return true;
			}
			return defaultResult;
		}
		internal bool SetAssociationActive(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA parent, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA child, bool active)
		{
			foreach (AssociationList.Association association in this)
			{
				if ((object)association.GetParent() == (object)parent && (object)association.GetChild() == (object)child)
				{
					// Returns the previous state. False also comes back when no pair matches, so
					// callers cannot tell a missing link from an inactive one.
					bool wasActive = association.IsActive();
					association.SetActive(active);
					return wasActive;
				}
			}
			return false;
		}
		public AssociationList()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		internal class Association
		{
			private BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA parent;
			private BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA child;
			private GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI action;
			private AssociationList.Type type;
			private bool active;
			internal Association(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA parent, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA child, AssociationList.Type type, GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI action)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.parent = parent;
				this.child = child;
				this.type = type;
				this.action = action;
				// New links start inactive, so their Validate methods pass until something
				// activates them.
				this.active = false;
			}
			internal BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA GetParent()
			{
				return parent;
			}
			internal BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA GetChild()
			{
				return child;
			}
			internal GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI GetAction()
			{
				return action;
			}
			internal AssociationList.Type GetAssociationType()
			{
				return type;
			}
			internal bool IsActive()
			{
				return active;
			}
			internal void SetActive(bool value)
			{
				active = value;
			}
			internal bool ValidateInsert(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table)
			{
				// Short-circuit evaluation means the table check runs only for an active link.
				return !active || table.KBJICGJLFMMDALEKPICCOAKFHHGFGONLGLCB(this);
			}
			internal bool ValidateUpdate(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table)
			{
				return !active || table.ELHDLPOOIJIHPOHAJKJFGNEDEPPLIDJGOBOK(this);
			}
			internal bool ValidateDelete(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table)
			{
				return !active || table.JLONAKPLNCMCMDGLNKBFNDBMKHBIAIJIHPGE(this);
			}
			internal bool ValidateKeyChange(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table)
			{
				return !active || table.EIKEGFCHIGDOAAKGNBFFIBOJCEGECABNNGCE(this);
			}
			internal bool ValidateChildUpdate(bool flag)
			{
				return !active || GetChild().OCCFJGFPADMAAMJPHKHNDHIEBAFPHEFKNIIG(this, flag);
			}
			internal bool ValidateChildDelete(bool flag)
			{
				return !active || GetChild().KDEAGIOHDEMOMINLCFCDKCFFGJGNDIGBEFEB(this, flag);
			}
		}

		internal enum Type
		{
			One_To_One,
			OneOrZero_To_One,
			One_To_ZeroOrOne,
			OneOrZero_To_OneOrZero,
			Many_To_OneOrZero
		}
	}

}
