/*
 * Implements the table's cursor, column access, scope, index management, row editing, locking and
 * referential propagation, mostly by delegating to its storage (GetStorage) and its active index
 * (GetActiveIndex). Reads and cursor queries usually call SynchronizePosition first. Edits set a
 * Table.Status and then call PostChanges. The two propagation methods lock the storage tree and
 * seek matching rows in a loop. They also bracket that loop with a Push/Pop on
 * FHBOENLOIAPMMKLMFHJIPKBIJNCIHHJMAKOA, the same stack that the counter-based pair of methods
 * pushes and pops one level at a time.
 */
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;
using System;
using System.Collections.Generic;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table : Dictionary<string, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, IVistaDBTable, IDisposable
	{
		/// <summary>
		/// Finds rows in this table that match foreignTable's key row on indexName and rewrites
		/// their key columns according to integrity. Cascade copies foreignTable's column j into
		/// key column j, and SetNull nulls them. Any other value writes back each key column's
		/// value from the storage's MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN row.
		/// </summary>
		internal void EJMHMBGMFMPKMFPBEPLLEIDCKEGCJHFONOCE(IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI foreignTable, string indexName, VistaDBReferentialIntegrity integrity)
		{
			LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index = (LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)FindIndex(indexName);
			// Key columns are ordered as in the index, so position j here pairs with column j of
			// foreignTable's row in the Cascade branch; RowIndex addresses the storage row.
			List<Row.Column> keyColumns = index.HAEKBJMEGEINCBHLBNGLLFFONMADDGHJFPKM().GJGMCEEHHONHHIMLEAHMDHPPOMJKKBGCNEAB();
			// The storage tree lock covers all seeks and posts and is released in the outer
			// finally even if propagation throws.
			GetStorage().LockTree();
			try
			{
				Row key = foreignTable.GCNIGNAFCGFBLCECPHFKFOECBMJJGAONLAOM().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
				// The key row gets 0u through both setters before any seek uses it.
				key.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(0u);
				key.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(0u);
				// Pushed here and popped in the inner finally, so the stack stays balanced when a
				// seek or post throws.
				HNDOHMGHPLELIDCIMJFOAABKFEMKNDOGJEOH();
				try
				{
					switch (integrity)
					{
					case VistaDBReferentialIntegrity.Cascade:
						// The loop ends only when TrySeek finds no matching row, so each posted
						// change has to take the row out of the key's range or the loop repeats.
						while (TrySeek(key, index, false, false, false))
						{
							SetStatus(Table.Status.Update);
							for (int j = 0; j < keyColumns.Count; j++)
							{
								Row.Column column = keyColumns[j];
								GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP()[column.RowIndex].Value = foreignTable.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[j].Value;
							}
							PostChanges(false, true);
						}
						break;
					case VistaDBReferentialIntegrity.SetNull:
						while (TrySeek(key, index, false, false, false))
						{
							SetStatus(Table.Status.Update);
							for (int j = 0; j < keyColumns.Count; j++)
							{
								Row.Column column2 = keyColumns[j];
								GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP()[column2.RowIndex].Value = null;
							}
							PostChanges(false, true);
						}
						break;
					default:
					{
						// flag ends true at the first key column for which the storage check
						// returns true; it stays false when none passes or keyColumns is empty.
						bool flag = false;
						int num = 0;
						while (num < keyColumns.Count)
						{
							string name = keyColumns[num].Name;
							flag = GetStorage().DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().PDLBNPBMPFKIDJHNPNLHCEAMNEJFIOMHEOPG(GetStorage(), name);
							if (flag)
							{
								break;
							}
							num++;
						}
						while (TrySeek(key, index, false, false, false))
						{
							SetStatus(Table.Status.Update);
							for (int j = 0; j < keyColumns.Count; j++)
							{
								int rowIndex = keyColumns[j].RowIndex;
								Row.Column column3 = GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP()[rowIndex];
								column3.Value = GetStorage().MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[rowIndex].Value;
								// When any key column passed the check, the written-back columns
								// are left marked as not edited.
								column3.Edited = !flag;
							}
							PostChanges(false, true);
							// Unlike the other branches, this loop also stops once the index's row
							// passes this comparison against key.
							if (index.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().JEJEPBPPFKCOMAGADKGFLPCJEGMCHOLLGBNJ(key, GetStorage().IsClustered))
							{
								break;
							}
						}
						break;
					}
					}
				}
				finally
				{
					IHFOGIFCBJDKJLBMLACMNFMPBDMFBFNKOFBC();
				}
			}
			finally
			{
				GetStorage().UnlockTree(false);
			}
		}
		/// <summary>
		/// Deletes every row of this table that matches foreignTable's key row on indexName, using
		/// the same tree lock and Push/Pop bracketing as the update propagation; it loops until
		/// TrySeek finds nothing.
		/// </summary>
		internal void ABKPCIFJHHAHPBMLDLJOHJFAJNPFMCBLEJOI(IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI foreignTable, string indexName)
		{
			LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index = (LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)FindIndex(indexName);
			GetStorage().LockTree();
			try
			{
				Row key = foreignTable.GCNIGNAFCGFBLCECPHFKFOECBMJJGAONLAOM().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
				key.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(0u);
				key.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(0u);
				HNDOHMGHPLELIDCIMJFOAABKFEMKNDOGJEOH();
				try
				{
					while (TrySeek(key, index, false, false, false))
					{
						DeleteRow(false);
					}
				}
				finally
				{
					IHFOGIFCBJDKJLBMLACMNFMPBDMFBFNKOFBC();
				}
			}
			finally
			{
				GetStorage().UnlockTree(false);
			}
		}
		internal void HNDOHMGHPLELIDCIMJFOAABKFEMKNDOGJEOH()
		{
			FHBOENLOIAPMMKLMFHJIPKBIJNCIHHJMAKOA.Push();
		}
		internal void IHFOGIFCBJDKJLBMLACMNFMPBDMFBFNKOFBC()
		{
			FHBOENLOIAPMMKLMFHJIPKBIJNCIHHJMAKOA.Pop();
		}
		/// <summary>
		/// True while more nesting calls have been made than matching unnesting calls.
		/// </summary>
		internal bool IBHIBJMKJJNIKIJBHOOKOBBNCLBCLPCEPCJD()
		{
			return counter > 0;
		}
		/// <summary>
		/// Each call adds one level and one pushed entry; the method below removes them one at a
		/// time.
		/// </summary>
		internal void EKGDMBCAGGLCCCNDEBGJLPGPPGKDBCPELDHA()
		{
			counter++;
			HNDOHMGHPLELIDCIMJFOAABKFEMKNDOGJEOH();
		}
		/// <summary>
		/// Returns false after removing one level, and true without popping once the counter is
		/// zero. For example, after two nesting calls the first two calls return false and the
		/// third returns true.
		/// </summary>
		internal bool PIHCOBJNFBFEEBOEEKNJNDBDAJPFKOMEKIGM()
		{
			if (counter > 0)
			{
				counter--;
				IHFOGIFCBJDKJLBMLACMNFMPBDMFBFNKOFBC();
				return false;
			}
			return true;
		}
		/// <summary>
		/// An unknown column index is ignored silently. On failure the status is reset to NoAction,
		/// so the table is not left in Update state, and the exception is rethrown.
		/// </summary>
		protected virtual void Put(VistaDB.Engine.Internal.IVistaDBValue value, int columnIndex)
		{
			Row array = GetStorage().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
			Row.Column column = array[columnIndex];
			if (column == null)
			{
				return;
			}
			SynchronizePosition();
			try
			{
				SetStatus(Table.Status.Update);
				GetStorage().EFJEOILECDFPNKMALOAJAPPPJIMHHPLGNEOP(column.RowIndex, column.Type, GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), value);
			}
			catch (System.Exception ex)
			{
				SetStatus(Table.Status.NoAction);
				throw ex;
			}
		}
		/// <summary>
		/// Throws 180 when closed and 182 with the index when the column is missing. If a real
		/// index is active and has a column of the same name, the value is read from the index's
		/// row instead of the storage row.
		/// </summary>
		protected virtual IVistaDBValue Get(int columnIndex)
		{
			if (IsClosed)
			{
				throw new VistaDBException(180);
			}
			Row array = GetStorage().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
			Row.Column column = array[columnIndex];
			if (column == null)
			{
				throw new VistaDBException(182, columnIndex.ToString());
			}
			SynchronizePosition();
			IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI table = GetStorage();
			IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI activeIndex = GetActiveIndex();
			if ((object)table != (object)activeIndex)
			{
				Row.Column indexColumn = GetActiveIndex().BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(column.Name);
				if (indexColumn != null)
				{
					table = activeIndex;
					column = indexColumn;
				}
			}
			return table.PHFBJOBMECJMIFDLJBJADNJNOMLOGDMGGABO(column.RowIndex, column.Type, table.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG());
		}
		internal virtual void DoExportXml(string fileName, VistaDBXmlWriteMode mode)
		{
		}
		internal virtual void DoImportXml(string fileName, VistaDBXmlReadMode mode, bool option)
		{
		}
		protected virtual bool IsAllowPooling()
		{
			// Pooling is allowed only when a database is attached and its options are not
			// temporary.
			return database != null && !database.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().Options.IsTemporary();
		}
		string IVistaDBTable.Name
		{
			get
			{
				return GetTableName();
			}
		}
		void IVistaDBTable.Close()
		{
			Dispose();
		}
		public bool IsClosed
		{
			get
			{
				// A table counts as closed once its storage is null; Get checks this before
				// reading.
				return storage == null;
			}
		}
		IVistaDBRow IVistaDBTable.CurrentKey
		{
			get
			{
				return GetActiveIndexRow().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			}
			set
			{
				SetActiveIndexRow((Row)(object)value);
			}
		}
		IVistaDBRow IVistaDBTable.CurrentRow
		{
			get
			{
				return GetCurrentRow().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			}
			set
			{
				UpdateCurrentRow((Row)(object)value);
			}
		}
		string IVistaDBTable.ActiveIndex
		{
			get
			{
				// Before reporting, the index may be passed to
				// MHDFPALCFANOMAAOLOAJOPIDMHJONJKLJPNE if its check returns true; null is returned
				// when the storage itself is the active index.
				IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = GetActiveIndex();
				if (index != null && index.NCONENLIMBENEDDEOOGIEKGBNNHNKACKDHDA())
				{
					index.MHDFPALCFANOMAAOLOAJOPIDMHJONJKLJPNE();
				}
				if ((object)index != (object)GetStorage())
				{
					return index.Alias;
				}
				return null;
			}
			set
			{
				// Setting the same index is a no-op; otherwise the previous active index goes
				// through MHDFPALCFANOMAAOLOAJOPIDMHJONJKLJPNE before being replaced.
				IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = FindIndex(value);
				if ((object)activeIndex == (object)index)
				{
					return;
				}
				if (activeIndex != null)
				{
					activeIndex.MHDFPALCFANOMAAOLOAJOPIDMHJONJKLJPNE();
				}
				activeIndex = index;
			}
		}
		public bool StartOfTable
		{
			get
			{
				SynchronizePosition();
				return GetActiveIndex().DKCJOKGPPHPDHGPOJNMMMAGCDEEDFLHEEPEP();
			}
		}
		public bool EndOfTable
		{
			get
			{
				SynchronizePosition();
				return GetActiveIndex().NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK();
			}
		}
		public long RowCount
		{
			get
			{
				SynchronizePosition();
				return GetActiveIndex().RowCount;
			}
		}
		/// <summary>
		/// After positioning, the status is set to SynchPosition and filtered rows are skipped
		/// forward; Last does the same skipping backward.
		/// </summary>
		public void First()
		{
			GetActiveIndex().LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN();
			SetStatus(Table.Status.SynchPosition);
			SkipFilteredRows(1);
		}
		public void Last()
		{
			GetActiveIndex().MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO();
			SetStatus(Table.Status.SynchPosition);
			SkipFilteredRows(-1);
		}
		public void MoveBy(int rows)
		{
			MovePassing(rows);
			SetStatus(Table.Status.SynchPosition);
		}
		public void Next()
		{
			MoveBy(1);
		}
		public void Prev()
		{
			MoveBy(-1);
		}
		/// <summary>
		/// The table tree is locked before the index tree and unlocked after it, so locks are
		/// released in reverse order of acquisition.
		/// </summary>
		private void FJMIPAMNFKGAJFDJIFOPCOCBHEBMLAFEPNLG(Row lowKey, Row highKey, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.ScopeType scopeType, bool flag)
		{
			DataStorage table = GetStorage();
			IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = GetActiveIndex();
			table.LockTree();
			try
			{
				index.LockTree();
				try
				{
					index.GOJOPKJEGONAKBAMHCJIDGAHDKPDANEMIKKK(lowKey, highKey, scopeType, flag);
				}
				finally
				{
					index.UnlockTree(true);
				}
			}
			finally
			{
				table.UnlockTree(true);
			}
		}
		void IVistaDBTable.SetScope(string lowValue, string highValue)
		{
			// Null or empty bounds on both sides clear the user scope instead of setting one.
			if ((lowValue == null || lowValue.Length == 0) && (highValue == null || highValue.Length == 0))
			{
				((IVistaDBTable)this).ResetScope();
				return;
			}
			IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = GetActiveIndex();
			if ((object)index == (object)GetStorage())
			{
				// A scope needs a real index; error 272 names the table when none is active.
				throw new VistaDBException(272, GetStorage().Name);
			}
			Row lowKey = index.NDNHGGPDLGHAAJHKNGGCIHPADLGMOJDEEGLM(lowValue, true);
			lowKey.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(0u);
			// With no high value, the high key is derived from the low key, so the scope covers
			// that single key value.
			Row highKey = highValue == null || highValue.Length == 0 ? lowKey.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ() : index.NDNHGGPDLGHAAJHKNGGCIHPADLGMOJDEEGLM(highValue, false);
			highKey.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG);
			FJMIPAMNFKGAJFDJIFOPCOCBHEBMLAFEPNLG(lowKey, highKey, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.ScopeType.UserScope, false);
		}
		void IVistaDBTable.ResetScope()
		{
			GetActiveIndex().KCMNPMPHKJIFNFPHIHJNCOAMPHMAKFFMDGIJ(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.ScopeType.UserScope);
		}
		long IVistaDBTable.ScopeKeyCount
		{
			get
			{
				IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = GetActiveIndex();
				if ((object)index == (object)GetStorage())
				{
					return GetStorage().RowCount;
				}
				return GetActiveIndex().ELNMGLGEHEOCBPKPPIHOGMEPAJLFCMDFEPJI();
			}
		}
		void IVistaDBTable.CreateIndex(string name, string keyExpression, bool primary, bool unique)
		{
			// These three wrappers differ only in the flags: primary and unique here, the last
			// argument for temporary indexes, and the ninth for full-text indexes.
			AddIndex(name, keyExpression, null, primary, unique, false, false, false, false, false);
		}
		void IVistaDBTable.CreateTemporaryIndex(string name, string keyExpression, bool unique)
		{
			AddIndex(name, keyExpression, null, false, unique, false, false, false, false, true);
		}
		void IVistaDBTable.CreateFTSIndex(string name, string columns)
		{
			AddIndex(name, columns, null, false, false, false, false, false, true, false);
		}
		void IVistaDBTable.DropIndex(string name)
		{
			DropIndex(name, true);
		}
		void IVistaDBTable.DropFTSIndex()
		{
			DropMarkedIndex();
		}
		void IVistaDBTable.RenameIndex(string oldName, string newName)
		{
			RenameIndex(oldName, newName);
		}
		void IVistaDBTable.Insert()
		{
			// Only prepares a blank row and sets InsertBlank; nothing is stored until Post.
			GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().InitTop();
			SetStatus(Table.Status.InsertBlank);
		}
		void IVistaDBTable.Post()
		{
			((IVistaDBTable)this).Post(false);
		}
		void IVistaDBTable.Post(bool flag)
		{
			PostChanges(true, flag);
		}
		void IVistaDBTable.Delete()
		{
			SynchronizePosition();
			SetStatus(Table.Status.Delete);
			PostChanges(true, false);
			// After the delete is posted, the cursor skips forward past filtered rows.
			SkipFilteredRows(1);
		}
		void IVistaDBTable.Lock(long rowId)
		{
			// A rowId of zero or less locks the whole tree and then locks row id 0; other ids are
			// passed as uint.
			if (rowId <= 0)
			{
				GetStorage().LockTree();
				rowId = 0L;
			}
			GetStorage().IIJICDCAILCMBIJFIBKKFDLJIDMBNMPCPBHC((uint)rowId, true);
		}
		void IVistaDBTable.Unlock(long rowId)
		{
			// Mirrors Lock: zero or less unlocks the tree, then row id 0 is unlocked.
			if (rowId <= 0)
			{
				GetStorage().UnlockTree(true);
				rowId = 0L;
			}
			GetStorage().BMHNHBIMEHHLMIPLFEBKFGMCGPDDJPAGALBB((uint)rowId, true, true);
		}
		void IVistaDBTable.Put(int columnIndex, object value)
		{
			PutColumn(value, columnIndex);
		}
		void IVistaDBTable.Put(string columnName, IVistaDBValue value)
		{
			// The interface value is cast to Row.Column, so only values of that type are accepted
			// here.
			PutColumn((VistaDB.Engine.Internal.IVistaDBValue)(Row.Column)value, columnName);
		}
		void IVistaDBTable.Put(int columnIndex, IVistaDBValue value)
		{
			Put((Row.Column)value, columnIndex);
		}
		void IVistaDBTable.PutFromFile(string columnName, string fileName)
		{
			// An unknown column name is ignored silently; otherwise the call goes to the
			// index-based overload.
			Row.Column column = GetStorage().BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName);
			if (column == null)
			{
				return;
			}
			((IVistaDBTable)this).PutFromFile(column.RowIndex, fileName);
		}
	}
}
