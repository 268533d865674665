/*
 * Keeps a sliding window of consecutive rows from one VistaDB table so callers can read and edit
 * rows by absolute position. The list itself holds the current key of each row in the window, in
 * table order, while rowsByKey maps each key to its full row, and firstIndex and lastIndex record
 * which absolute positions the window covers. GetCachePosition turns an absolute index into a
 * window position, moving the window backward or forward through the table when the index falls
 * outside it; GetRow, GetRowId, LoadEditRow and ApplyChange all go through it. Edits are staged in
 * a single editRow buffer and written by ApplyChange, which then reloads the window around the
 * changed row, and GetCachePosition, ApplyChange and ChangeActiveIndex hold the syncRoot lock.
 */
using IGCKOAOFHANGNCFMCCGDCFJGEKIGHMNILHEE;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Extra;
using VistaDB.Extra.Internal;

namespace IGCKOAOFHANGNCFMCCGDCFJGEKIGHMNILHEE
{
	internal partial class TableRowCache : List<IVistaDBRow>
	{
		/// <summary>
		/// Upper bound on the extra Prev or Next steps ScanBackward and ScanForward take past the
		/// window edge in one call.
		/// </summary>
		private const int ScanLimit = 100;

		/// <summary>
		/// Absolute position of the first cached row, -1 when the window is empty; a window
		/// position maps to firstIndex + position.
		/// </summary>
		private long firstIndex;

		/// <summary>
		/// Absolute position of the last cached row, so lastIndex - firstIndex + 1 equals Count
		/// while the window is consistent; -1 when empty.
		/// </summary>
		private long lastIndex;

		/// <summary>
		/// Row count last handed to the caller; CheckRowCountChanged compares it with rowCount, and
		/// BeginInsert uses it to find the last row and the insert position.
		/// </summary>
		private long knownRowCount;

		/// <summary>
		/// Working row count, set by CountRows and raised or corrected while the window moves or
		/// scans find more rows; -1 while Reset is counting.
		/// </summary>
		private long rowCount;

		private IVistaDBTable table;

		private IVistaDBDatabase database;

		private string tableName;

		private bool exclusive;

		private bool readOnly;

		/// <summary>
		/// Maps each cached key to the full row read with it; list adds and removes are paired with
		/// this map, and ClearCache and RemoveCachedAt keep them in step.
		/// </summary>
		private RowCache rowsByKey;

		/// <summary>
		/// When this or scopeActive is true, CountRows walks the table instead of asking it for
		/// RowCount.
		/// </summary>
		private bool filterActive;

		private bool scopeActive;

		private bool optimisticLock;

		/// <summary>
		/// Set by BeginInsert until CancelInsert clears it; while true, LoadEditRow refuses and
		/// SetValue takes no row lock.
		/// </summary>
		private bool insertPending;

		/// <summary>
		/// When false, MoveWindowBack neither jumps to the first row nor probes before the window;
		/// Find and ChangeActiveIndex turn it off.
		/// </summary>
		private bool scanBackward;

		private bool scanForward;

		/// <summary>
		/// Kept with scopeLow and scopeHigh so ReopenTable can reapply them to a freshly opened
		/// table.
		/// </summary>
		private string filterExpression;

		private string scopeLow;

		private string scopeHigh;

		/// <summary>
		/// Single buffer holding the values being edited or inserted; it is the table's CurrentRow
		/// object as returned at open time.
		/// </summary>
		private IVistaDBRow editRow;

		/// <summary>
		/// Absolute index whose values editRow holds, or -1; GetRow returns editRow for this index
		/// instead of the cached row.
		/// </summary>
		private long editRowIndex;

		/// <summary>
		/// Lock for GetCachePosition, ApplyChange and ChangeActiveIndex; Monitor is reentrant, so
		/// ApplyChange can call GetCachePosition while holding it.
		/// </summary>
		private object syncRoot;

		private DDAEventDelegateStub extraState;

		private TableRowCache(IVistaDBDatabase database, string tableName, bool exclusive, bool readOnly, int capacity, bool optimisticLock)
			: base(capacity)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// Both scan modes start enabled and nothing is being edited; the window is not loaded
			// here, so each internal constructor calls Reset afterwards.
			editRowIndex = -1L;
			syncRoot = new object();
			this.optimisticLock = optimisticLock;
			filterActive = false;
			scopeActive = false;
			scanBackward = true;
			scanForward = true;
			rowsByKey = new RowCache();
			table = OpenTable(database, tableName, exclusive, readOnly);
			editRow = table.CurrentRow;
			extraState = new DDAEventDelegateStub();
		}

		/// <summary>
		/// Uses a one-row window with optimistic locking.
		/// </summary>
		internal TableRowCache(IVistaDBDatabase database, string tableName, bool exclusive, bool readOnly)
			: this(database, tableName, exclusive, readOnly, 1, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			Reset();
			// Reset has just counted the rows, so the reported count starts equal to the working
			// count.
			knownRowCount = rowCount;
		}

		internal TableRowCache(IVistaDBDatabase database, string tableName, bool exclusive, bool readOnly, int capacity, string indexName, bool optimisticLock)
			: this(database, tableName, exclusive, readOnly, capacity, optimisticLock)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// Switches to the named index before the first load; a failure with error id 127 is
			// ignored and the table keeps its index, any other error is rethrown.
			try
			{
				table.ActiveIndex = indexName;
			}
			catch (VistaDBException ex)
			{
				if (ex.ErrorId != 127)
				{
					throw ex;
				}
			}
			finally
			{
				// Runs whether or not the index switch succeeded, so the window is loaded and the
				// counts synced either way.
				Reset();
				knownRowCount = rowCount;
			}
		}

		private IVistaDBTable OpenTable(IVistaDBDatabase database, string tableName, bool exclusive, bool readOnly)
		{
			// The open settings are stored before opening so ReopenTable can open the same table
			// again with the same flags; any failure is wrapped with code 2023.
			try
			{
				this.database = database;
				this.tableName = tableName;
				this.exclusive = exclusive;
				this.readOnly = readOnly;
				IVistaDBTable openedTable = database.OpenTable(tableName, exclusive, readOnly);
				return openedTable;
			}
			catch (Exception ex)
			{
				throw new VistaDBDataTableException(ex, 2023);
			}
		}

		private void Reset()
		{
			// Rebuilds the window from the start of the table: empties both caches, clears edit
			// and insert state, recounts, then reads up to Capacity rows from the first one. With
			// Capacity 20 and 7 rows the loop stops at EndOfTable, giving firstIndex 0 and
			// lastIndex 6; with 0 rows both stay -1.
			try
			{
				ClearCache();
				rowCount = -1L;
				editRowIndex = -1L;
				insertPending = false;
				table.First();
				CountRows();
				firstIndex = -1L;
				lastIndex = -1L;
				if (rowCount == 0)
				{
					return;
				}
				firstIndex = 0L;
				lastIndex = -1L;
				// lastIndex runs one behind Count inside the loop, so base[lastIndex + 1] below is
				// the key just added.
				while (lastIndex < base.Capacity - 1)
				{
					if (table.EndOfTable)
					{
						break;
					}
					Add(table.CurrentKey);
					rowsByKey.Add(base[(int)(lastIndex + 1)], table.CurrentRow);
					table.Next();
					lastIndex++;
				}
			}
			catch (VistaDBException ex)
			{
				throw new VistaDBDataTableException(ex, 2024);
			}
		}

		/// <summary>
		/// Sets firstIndex by walking back from the first cached key, counting each Prev until
		/// StartOfTable; one is subtracted, so 3 steps give firstIndex 2, and lastIndex follows
		/// from Count.
		/// </summary>
		private void LocateWindow()
		{
			long steps = 0L;
			table.CurrentKey = base[0];
			while (!table.StartOfTable)
			{
				steps += 1L;
				table.Prev();
			}
			firstIndex = steps - 1L;
			lastIndex = firstIndex + base.Count - 1;
		}

		/// <summary>
		/// Reloads the window around position after an update or delete, using oldKey as the
		/// anchor: rows from oldKey onward fill the window from position forward, rows before it
		/// fill back to 0. Returns false when the window had to be rebuilt from the first row or
		/// reset, true otherwise, including after any exception.
		/// </summary>
		private bool RefreshAfterChange(int position, IVistaDBRow oldKey, IVistaDBRow newKey, TypeOfOperation operation)
		{
			try
			{
				// One past the changed row's absolute position, e.g. firstIndex 10 and position 2
				// give 13.
				long index = firstIndex + position + 1;
				IVistaDBRow currentKey = table.CurrentKey;
				// Seeking the current key onto itself shows whether the row is still reachable in
				// the current view; if the seek lands on another key, the row leaves the window
				// and the counts shrink by one.
				table.CurrentKey = table.CurrentKey;
				if (currentKey.CompareKey(table.CurrentKey) != 0)
				{
					RemoveCachedAt(position);
					rowCount -= 1L;
					if (lastIndex == 0L)
					{
						firstIndex = -1L;
					}
					lastIndex -= 1L;
				}
				table.CurrentKey = oldKey;
				// Under an active index, a change that sorts the row earlier shifts the later
				// positions by one, so index moves forward.
				if (table.ActiveIndex != null && newKey.CompareKey(oldKey) < 0)
				{
					index += 1L;
				}
				// Rewrites positions from position onward with the rows that now follow oldKey,
				// replacing cached entries or appending and widening lastIndex when the window was
				// short.
				for (int i = position; i < base.Capacity; i++)
				{
					if (table.EndOfTable)
					{
						ClearCache();
						table.Last();
						// When the table ends at step i, the window is rebuilt backwards from the
						// last row; e.g. index 13, position 2 and i 4 give lastIndex 13. Deletes
						// keep rowCount; other operations set it from lastIndex.
						lastIndex = index + i - position - 2;
						if (operation != TypeOfOperation.Delete)
						{
							rowCount = lastIndex + 1;
						}
						for (int j = 0; j < base.Capacity; j++)
						{
							if (table.StartOfTable)
							{
								break;
							}
							base.Insert(0, table.CurrentKey);
							rowsByKey.Add(base[0], table.CurrentRow);
							table.Prev();
						}
						if (base.Count == 0)
						{
							// No rows left after the change falls back to a full Reset and reports
							// false.
							Reset();
							return false;
						}
						firstIndex = lastIndex - base.Count + 1;
						return true;
					}
					if (i < base.Count)
					{
						RemoveCachedAt(i);
					}
					else
					{
						lastIndex += 1L;
						if (firstIndex < 0L)
						{
							firstIndex = 0L;
						}
					}
					base.Insert(i, table.CurrentKey);
					rowsByKey.Add(base[i], table.CurrentRow);
					table.Next();
				}
				table.CurrentKey = oldKey;
				// Second pass fills positions from position back to 0 with the rows before oldKey;
				// reaching the start instead reloads from the first row, recounts from what was
				// loaded, and returns false.
				for (int i = position; i >= 0; i--)
				{
					if (table.StartOfTable)
					{
						ClearCache();
						table.First();
						int loaded = 0;
						while (loaded < base.Capacity && !table.EndOfTable)
						{
							Add(table.CurrentKey);
							rowsByKey.Add(base[base.Count - 1], table.CurrentRow);
							table.Next();
							loaded++;
						}
						firstIndex = 0L;
						lastIndex = firstIndex + loaded - 1;
						rowCount = lastIndex + 1;
						return false;
					}
					if (base[i] != null)
					{
						RemoveCachedAt(i);
					}
					base.Insert(i, table.CurrentKey);
					rowsByKey.Add(base[i], table.CurrentRow);
					table.Prev();
				}
				// If the new key sorts before the window's first key under an active index, both
				// edges shift one place.
				if (table.ActiveIndex != null && newKey.CompareKey(base[0]) < 0)
				{
					firstIndex += 1L;
					lastIndex = firstIndex + base.Count - 1;
				}
				return true;
			}
			catch (Exception)
			{
				return true;
			}
		}

		/// <summary>
		/// The caller has just seeked to base[position]; a mismatch means that key is gone from the
		/// view, so the whole window is rebuilt and -1 returned. Callers then return 0 if rows
		/// remain, else -1.
		/// </summary>
		private int CheckKeyAt(int position)
		{
			if (base[position].CompareKey(table.CurrentKey) == 0)
			{
				return 0;
			}
			Reset();
			return -1;
		}

		/// <summary>
		/// Probes up to ScanLimit rows before the key at position, adding one to rowCount per step,
		/// and returns the step count; it returns 0 resting on the first row when nothing lies
		/// before it.
		/// </summary>
		private int ScanBackward(int position)
		{
			table.CurrentKey = base[position];
			table.Prev();
			if (table.StartOfTable)
			{
				table.First();
				return 0;
			}
			int steps = 0;
			while (steps < ScanLimit && !table.StartOfTable)
			{
				table.Prev();
				rowCount += 1L;
				steps++;
			}
			return steps;
		}

		/// <summary>
		/// Same probe toward the end, used at the last counted row so rowCount can grow to include
		/// rows beyond it; it also re-enables scanBackward.
		/// </summary>
		private int ScanForward(int position)
		{
			scanBackward = true;
			table.CurrentKey = base[position];
			table.Next();
			if (table.EndOfTable)
			{
				table.Last();
				return 0;
			}
			int steps = 0;
			while (steps < ScanLimit && !table.EndOfTable)
			{
				table.Next();
				rowCount += 1L;
				steps++;
			}
			return steps;
		}

		/// <summary>
		/// Moves the window back so it starts at target and returns target's position, normally 0.
		/// For firstIndex 50, Count and Capacity 20 and target 45: distance 5, no free slots, so 5
		/// tail keys are dropped, 5 rows inserted at the front, and the window covers 45 to 64.
		/// </summary>
		private int MoveWindowBack(long distance, long target)
		{
			long moved = 0L;
			// A long jump to row 0 loads only the first row instead of stepping back row by row.
			if (distance > 100 && scanBackward && target == 0)
			{
				table.First();
				if (!table.EndOfTable)
				{
				}
				ClearCache();
				IVistaDBRow currentKey = table.CurrentKey;
				Add(currentKey);
				rowsByKey.Add(currentKey, table.CurrentRow);
				lastIndex = 0L;
				firstIndex = 0L;
				return 0;
			}
			int free;
			// Short moves reuse cached keys, stepping back from base[0] one row at a time.
			if (distance < base.Capacity)
			{
				free = base.Capacity - base.Count;
				table.CurrentKey = base[0];
				if (CheckKeyAt(0) != 0)
				{
					if (rowCount > 0L)
					{
						return 0;
					}
					return -1;
				}
				// Drops enough tail entries that inserting distance rows at the front keeps Count
				// within Capacity.
				if (distance > free)
				{
					moved = 0L;
					for (; moved < distance - free; moved += 1L)
					{
						RemoveCachedAt(base.Count - 1);
					}
					table.CurrentKey = base[0];
					if (CheckKeyAt(0) != 0)
					{
						if (rowCount > 0L)
						{
							return 0;
						}
						return -1;
					}
				}
				moved = distance;
				for (; moved > 0L; moved -= 1L)
				{
					if (table.StartOfTable)
					{
						firstIndex = 0L;
						// Reaching the start early anchors the window at 0 and re-derives
						// rowCount, e.g. knownRowCount 100, distance 5 and 2 steps left give 96.
						rowCount = knownRowCount - distance + moved - 1L;
						lastIndex = firstIndex + base.Count - 1;
						return 0;
					}
					table.Prev();
					base.Insert(0, table.CurrentKey);
					rowsByKey.Add(base[0], table.CurrentRow);
				}
				firstIndex -= distance;
				lastIndex = firstIndex + base.Count - 1;
			}
			else
			{
				// Long moves step back from base[0] without caching, then clear and load Capacity
				// rows forward from where the walk stopped.
				table.CurrentKey = base[0];
				if (CheckKeyAt(0) != 0)
				{
					if (rowCount > 0L)
					{
						return 0;
					}
					return -1;
				}
				moved = 0L;
				for (; moved < distance && !table.StartOfTable; moved += 1L)
				{
					table.Prev();
				}
				if (table.StartOfTable)
				{
					table.First();
					rowCount = knownRowCount - distance + moved - 1L;
					firstIndex = 0L;
				}
				else
				{
					firstIndex -= distance;
				}
				ClearCache();
				moved = 0L;
				while (moved < base.Capacity)
				{
					if (table.EndOfTable)
					{
						// Hitting the end while refilling fixes rowCount at firstIndex plus rows
						// loaded and returns the last position.
						rowCount = firstIndex + moved;
						lastIndex = firstIndex + base.Count - 1;
						return base.Count - 1;
					}
					Add(table.CurrentKey);
					rowsByKey.Add(base[base.Count - 1], table.CurrentRow);
					table.Next();
					moved += 1L;
				}
			}
			int extra = 0;
			// When target is 0, the probe counts rows still lying before the window, and both
			// edges shift by that amount.
			if (target == 0L && scanBackward)
			{
				extra = ScanBackward(0);
			}
			lastIndex = firstIndex + base.Count - 1 + extra;
			firstIndex += extra;
			return 0;
		}

		/// <summary>
		/// Moves the window forward so it ends at the requested index and returns that position,
		/// normally Count - 1. For lastIndex 19, Count and Capacity 20 and index 22: distance 3, 3
		/// head keys dropped, 3 rows appended, window 3 to 22, result 19.
		/// </summary>
		private int MoveWindowForward(long distance)
		{
			long moved = 0L;
			// True when the request is for the last counted row; it enables the jump below and the
			// trailing ScanForward probe.
			bool reachesEnd = lastIndex + distance == rowCount - 1;
			if (distance > 100)
			{
				if (reachesEnd && scanForward)
				{
					table.Last();
					if (!table.StartOfTable)
					{
					}
					ClearCache();
					IVistaDBRow currentKey = table.CurrentKey;
					Add(currentKey);
					rowsByKey.Add(currentKey, table.CurrentRow);
					lastIndex = rowCount - 1;
					firstIndex = lastIndex;
					return 0;
				}
			}
			if (distance < base.Capacity)
			{
				int free = base.Capacity - base.Count;
				// Drops distance - free rows from the head so that appending distance rows keeps
				// Count within Capacity.
				if (distance > free)
				{
					moved = 0L;
					for (; moved < distance - free; moved += 1L)
					{
						RemoveCachedAt(0);
					}
				}
				// Distance 0 comes from GetCachePosition when the window is empty, so the first
				// row is loaded as a one-row window; an empty table gives -1.
				if (distance == 0L)
				{
					table.First();
					if (table.EndOfTable)
					{
						return -1;
					}
					Add(table.CurrentKey);
					rowsByKey.Add(base[base.Count - 1], table.CurrentRow);
					firstIndex = 0L;
					lastIndex = 0L;
					return 0;
				}
				table.CurrentKey = base[base.Count - 1];
				if (CheckKeyAt(base.Count - 1) != 0)
				{
					if (rowCount > 0L)
					{
						return 0;
					}
					return -1;
				}
				moved = 0L;
				while (moved < distance)
				{
					// Running off the end fixes rowCount at lastIndex plus rows appended and
					// re-anchors the window on it.
					if (table.EndOfTable)
					{
						rowCount = lastIndex + moved;
						lastIndex = rowCount;
						firstIndex = lastIndex - base.Count + 1;
						return base.Count - 1;
					}
					table.Next();
					Add(table.CurrentKey);
					rowsByKey.Add(base[base.Count - 1], table.CurrentRow);
					moved += 1L;
				}
				lastIndex += distance;
				firstIndex = lastIndex - base.Count + 1;
			}
			else
			{
				// Long moves walk forward from the last cached key, then clear and fill Capacity
				// rows backward from where the walk stopped; reaching the end first makes that the
				// last row and fixes rowCount.
				table.CurrentKey = base[base.Count - 1];
				if (CheckKeyAt(base.Count - 1) != 0)
				{
					if (rowCount > 0L)
					{
						return 0;
					}
					return -1;
				}
				moved = 0L;
				for (; moved < distance && !table.EndOfTable; moved += 1L)
				{
					table.Next();
				}
				if (table.EndOfTable)
				{
					table.Last();
					rowCount = lastIndex + moved;
					lastIndex = rowCount - 1;
				}
				else
				{
					lastIndex += distance;
				}
				ClearCache();
				moved = base.Capacity;
				while (moved > 0L)
				{
					if (table.StartOfTable)
					{
						firstIndex = 0L;
						lastIndex = firstIndex + base.Count - 1;
						return 0;
					}
					base.Insert(0, table.CurrentKey);
					rowsByKey.Add(base[0], table.CurrentRow);
					table.Prev();
					moved -= 1L;
				}
				firstIndex = lastIndex - base.Count + 1;
			}
			// After landing on the last counted row, probe past it so rowCount picks up rows the
			// count missed.
			if (scanForward && reachesEnd)
			{
				ScanForward(base.Count - 1);
			}
			return base.Count - 1;
		}

		private bool ReopenTable()
		{
			// Replaces a closed table with a newly opened one, then restores the active index,
			// filter, scope (only when an upper bound is stored) and current row; any failure
			// gives false.
			try
			{
				IVistaDBRow currentRow = table.CurrentRow;
				string activeIndex = table.ActiveIndex;
				table.Close();
				table = database.OpenTable(tableName, exclusive, readOnly);
				if (activeIndex != null)
				{
					table.ActiveIndex = activeIndex;
				}
				if (filterExpression != null)
				{
					table.SetFilter(filterExpression, true);
				}
				if (scopeHigh != null)
				{
					table.SetScope(scopeLow, scopeHigh);
				}
				table.CurrentRow = currentRow;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Translates an absolute index into a window position, e.g. firstIndex 3 and lastIndex 22
		/// give 7 for index 10. Indexes outside the window move it first and return what
		/// MoveWindowBack or MoveWindowForward report, which can be -1 when the table turns out
		/// empty.
		/// </summary>
		private int GetCachePosition(long index)
		{
			object lockObject;
			Monitor.Enter(lockObject = syncRoot);
			try
			{
				// A closed table is reopened before any seek, so access after Close works again.
				if (table.IsClosed)
				{
					ReopenTable();
				}
				if (index < firstIndex)
				{
					return MoveWindowBack(firstIndex - index, index);
				}
				if (index > lastIndex)
				{
					int result = MoveWindowForward((lastIndex >= 0) ? (index - lastIndex) : 0);
					return result;
				}
				// Requests for the last counted row also probe forward so rowCount can grow.
				if (index == rowCount - 1)
				{
					ScanForward((int)(index - firstIndex));
				}
				if (index - firstIndex < 0 || index - firstIndex >= base.Count)
				{
					throw new IndexOutOfRangeException("Internal cache exception");
				}
				int position = (int)(index - firstIndex);
				return position;
			}
			catch (VistaDBException ex)
			{
				throw ex;
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Unfiltered, unscoped tables report their own RowCount; otherwise rows are counted by
		/// walking from first to end, with the position restored in finally. Once knownRowCount
		/// exceeds 10000 the walk is skipped and a fixed 100000 is used.
		/// </summary>
		private void CountRows()
		{
			if (!filterActive && !scopeActive)
			{
				rowCount = table.RowCount;
				return;
			}
			if (knownRowCount > 10000)
			{
				rowCount = 100000L;
				return;
			}
			if (table == null)
			{
				throw new VistaDBException(2041);
			}
			IVistaDBRow currentKey = table.CurrentKey;
			try
			{
				table.First();
				int count = 0;
				while (!table.EndOfTable)
				{
					count++;
					table.Next();
				}
				rowCount = count;
			}
			finally
			{
				table.CurrentKey = currentKey;
			}
		}

		/// <summary>
		/// Returns editRow for the index being edited so pending values show, otherwise the cached
		/// row; indexes the window can't place, or at or past rowCount, give the table's current
		/// row with every column nulled. An error containing id 140 reopens the table and retries;
		/// if reopening fails it is rethrown.
		/// </summary>
		internal IVistaDBRow GetRow(int index)
		{
			try
			{
				if (index == editRowIndex)
				{
					return editRow;
				}
				int position = GetCachePosition(index);
				if (position >= 0 && index < rowCount)
				{
					return rowsByKey.GetItem(base[position]);
				}
				IVistaDBRow currentRow = table.CurrentRow;
				foreach (IVistaDBColumn item in currentRow)
				{
					item.Value = null;
				}
				return currentRow;
			}
			catch (VistaDBException ex)
			{
				if (ex.Contains(140) && ReopenTable())
				{
					return GetRow(index);
				}
				throw ex;
			}
		}

		/// <summary>
		/// Returns -1 when the window can't place index, the row is missing, or anything throws.
		/// </summary>
		internal long GetRowId(long index)
		{
			try
			{
				int position = GetCachePosition(index);
				if (position < 0 || position >= base.Count)
				{
					return -1L;
				}
				IVistaDBRow row = rowsByKey.GetItem(base[position]);
				return (row != null) ? row.RowId : (-1);
			}
			catch (Exception)
			{
				return -1L;
			}
		}

		internal void ResetEditRow()
		{
			editRowIndex = -1L;
		}

		/// <summary>
		/// Copies the cached row into editRow column by column and clears its modified flags, so
		/// only later SetValue calls count as changes. Refuses while an insert is pending, when
		/// index is already loaded, or when the window can't place it.
		/// </summary>
		internal bool LoadEditRow(long index)
		{
			if (insertPending || editRowIndex == index)
			{
				return false;
			}
			int position = GetCachePosition(index);
			if (position < 0)
			{
				return false;
			}
			IVistaDBRow row = rowsByKey.GetItem(base[position]);
			for (int i = 0; i < row.Count; i++)
			{
				editRow[i].Value = row[i].Value;
			}
			editRow.ClearModified();
			editRowIndex = index;
			return true;
		}

		/// <summary>
		/// In pessimistic mode outside an insert, the row is locked by RowId; ApplyChange's Update
		/// path unlocks it. DBNull is stored as null, and editRowIndex makes GetRow return the
		/// edited values.
		/// </summary>
		internal void SetValue(int index, int column, object value)
		{
			if (!optimisticLock && !insertPending)
			{
				table.Lock(base[GetCachePosition(index)].RowId);
			}
			editRow[column].Value = ((value is DBNull) ? null : value);
			editRowIndex = index;
		}

		/// <summary>
		/// Returns -1 once per change of rowCount and syncs knownRowCount, so later calls return 0
		/// until rowCount moves again.
		/// </summary>
		internal int CheckRowCountChanged()
		{
			if (knownRowCount != rowCount)
			{
				knownRowCount = rowCount;
				return -1;
			}
			return 0;
		}

		internal void Close()
		{
			// The field keeps the closed table, so a later GetCachePosition reopens it through
			// ReopenTable.
			if (table != null)
			{
				table.Close();
				ClearCache();
				firstIndex = -1L;
				lastIndex = -1L;
				rowCount = 0L;
			}
		}

		internal string GetActiveIndex()
		{
			if (table == null)
			{
				throw new InvalidOperationException("Table isn't opened");
			}
			return table.ActiveIndex;
		}

		internal void DeleteRow(long index)
		{
			// ApplyChange refreshes the window; both counts then drop by one.
			ApplyChange((int)index, TypeOfOperation.Delete);
			knownRowCount--;
			rowCount--;
		}

		internal void BeginInsert()
		{
			// Prepares editRow for a new row after the last known one, first checking no rows
			// exist beyond it: remaining starts at -1 so stepping from that row to the end counts
			// only later rows, while an empty window counts from the first row. A vanished last
			// row resets and fails; extra rows are added to both counts and fail.
			try
			{
				int remaining;
				if (base.Count > 0)
				{
					// Fetching knownRowCount - 1 moves the window to the end, and the seek
					// confirms that key still exists.
					IVistaDBRow lastKey = base[GetCachePosition(knownRowCount - 1)];
					table.CurrentKey = lastKey;
					remaining = -1;
					if (lastKey.CompareKey(table.CurrentKey) != 0)
					{
						Reset();
						knownRowCount = rowCount;
						throw new VistaDBDataTableException(2011);
					}
				}
				else
				{
					table.First();
					remaining = 0;
				}
				while (!table.EndOfTable)
				{
					table.Next();
					remaining++;
				}
				table.Last();
				if (remaining != 0)
				{
					knownRowCount += remaining;
					rowCount += remaining;
					throw new VistaDBDataTableException(2012);
				}
				// The new row takes index knownRowCount, one past the last, and both counts grow
				// by one for it.
				editRowIndex = knownRowCount;
				insertPending = true;
				foreach (IVistaDBColumn item in editRow)
				{
					item.Value = null;
				}
				editRow.ClearModified();
				knownRowCount += 1L;
				rowCount += 1L;
			}
			catch (VistaDBException ex)
			{
				throw new VistaDBDataTableException(ex, 2010);
			}
		}

		internal void SetScope(string low, string high)
		{
			// The bounds are kept for ReopenTable; knownRowCount stays as it was, so
			// CheckRowCountChanged next reports -1 if the scoped count differs.
			try
			{
				table.SetScope(low, high);
				scopeHigh = high;
				scopeLow = low;
				scopeActive = true;
				Reset();
			}
			catch (VistaDBException ex)
			{
				throw new VistaDBDataTableException(ex, 2013);
			}
		}

		internal void ResetScope()
		{
			try
			{
				table.ResetScope();
				scopeActive = false;
				scopeHigh = null;
				scopeLow = null;
				Reset();
				knownRowCount = rowCount;
			}
			catch (VistaDBException ex)
			{
				throw new VistaDBDataTableException(ex, 2014);
			}
		}

		internal void SetFilter(string expression, bool optimize)
		{
			try
			{
				table.SetFilter(expression, optimize);
				filterExpression = expression;
				// A null expression clears filterActive, so CountRows returns to the table's
				// RowCount.
				filterActive = (expression != null);
				Reset();
				knownRowCount = rowCount;
			}
			catch (VistaDBException ex)
			{
				throw new VistaDBDataTableException(ex, 2015);
			}
		}

		internal bool CancelInsert()
		{
			// Undoes the count increase from BeginInsert when an insert is pending; always returns
			// true.
			if (insertPending)
			{
				insertPending = false;
				if (rowCount > 0L)
				{
					knownRowCount--;
					rowCount--;
				}
			}
			return true;
		}

		/// <summary>
		/// Writes a change under syncRoot and returns 1 for Update, 2 for the combined Insert |
		/// Update value, 3 for Delete and 0 otherwise. Update and Delete first re-seek the cached
		/// key and throw 2016 if it has gone.
		/// </summary>
		internal int ApplyChange(int index, TypeOfOperation operation)
		{
			object lockObject;
			Monitor.Enter(lockObject = syncRoot);
			try
			{
				TypeOfOperation kind = operation;
				int result;
				switch (kind)
				{
				case TypeOfOperation.Update:
				{
					int position = GetCachePosition(index);
					IVistaDBRow cachedKey = base[position];
					try
					{
						table.CurrentKey = cachedKey;
						if (table.CurrentKey.CompareKey(cachedKey) != 0)
						{
							throw new VistaDBDataTableException(2016);
						}
						table.CurrentRow = editRow;
						table.Post();
						result = 1;
						return result;
					}
					catch (VistaDBException ex)
					{
						throw new VistaDBDataTableException(ex, 2019);
					}
					finally
					{
						// Runs even when the post fails: releases SetValue's pessimistic lock,
						// clears the edit index and reloads the window around the row.
						if (!optimisticLock)
						{
							table.Unlock(cachedKey.RowId);
						}
						editRowIndex = -1L;
						RefreshAfterChange(position, cachedKey, table.CurrentKey, operation);
					}
				}
				// New row is appended from editRow and re-seeked to confirm it is visible; landing
				// off the table or on another key raises 2020 unchanged, other errors are wrapped
				// with 2021.
				case TypeOfOperation.Insert | TypeOfOperation.Update:
				{
					bool failed = false;
					try
					{
						table.Insert();
						table.CurrentRow = editRow;
						table.Post();
						IVistaDBRow currentKey = table.CurrentKey;
						table.CurrentKey = table.CurrentKey;
						if (table.EndOfTable || table.StartOfTable || table.CurrentKey.CompareKey(currentKey) != 0)
						{
							failed = true;
							throw new VistaDBDataTableException(2020);
						}
						result = 2;
						return result;
					}
					catch (VistaDBException ex)
					{
						failed = true;
						if (ex.ErrorId == 2020)
						{
							throw ex;
						}
						throw new VistaDBDataTableException(ex, 2021);
					}
					finally
					{
						// Whatever the outcome, the window is rebuilt backwards from the last row;
						// lastIndex starts at the insert index on success and one less on failure,
						// and firstIndex follows Count each step.
						if (!failed)
						{
							lastIndex = index;
						}
						else
						{
							lastIndex = index - 1;
						}
						table.Last();
						ClearCache();
						int capacity = base.Capacity;
						for (int i = 0; i < capacity; i++)
						{
							if (table.StartOfTable)
							{
								firstIndex = 0L;
								lastIndex = firstIndex + base.Count - 1;
								break;
							}
							base.Insert(0, table.CurrentKey);
							rowsByKey.Add(base[0], table.CurrentRow);
							table.Prev();
							firstIndex = lastIndex - base.Count + 1;
						}
					}
				}
				case TypeOfOperation.Delete:
				{
					// This key check is outside the try, so a mismatch throws 2016 without
					// refreshing the window.
					int position = GetCachePosition(index);
					IVistaDBRow cachedKey = base[position];
					table.CurrentKey = cachedKey;
					if (table.CurrentKey.CompareKey(cachedKey) != 0)
					{
						throw new VistaDBDataTableException(2016);
					}
					try
					{
						table.Delete();
						result = 3;
						return result;
					}
					catch (VistaDBException ex)
					{
						throw new VistaDBDataTableException(ex, 2022);
					}
					finally
					{
						RefreshAfterChange(position, cachedKey, table.CurrentKey, operation);
						editRowIndex = -1L;
					}
				}
				default:
					result = 0;
					return result;
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		internal bool Find(string keyExpression, string indexName, bool partialMatching, bool softPosition)
		{
			// On a hit the window reloads from the found row and indexes restart there, with
			// firstIndex 0 and rowCount equal to rows loaded; scanBackward is turned off so moving
			// back neither jumps nor probes before it. Other exceptions are swallowed and give
			// false.
			try
			{
				if (table.Find(keyExpression, indexName, partialMatching, softPosition))
				{
					ClearCache();
					editRowIndex = -1L;
					for (int i = 0; i < base.Capacity; i++)
					{
						if (table.EndOfTable)
						{
							break;
						}
						Add(table.CurrentKey);
						rowsByKey.Add(base[base.Count - 1], table.CurrentRow);
						table.Next();
					}
					firstIndex = 0L;
					lastIndex = base.Count - 1;
					scanBackward = false;
					rowCount = base.Count;
					return true;
				}
				return false;
			}
			catch (VistaDBException ex)
			{
				throw new VistaDBDataTableException(ex, 2017);
			}
			catch (Exception)
			{
			}
			return false;
		}

		internal long ChangeActiveIndex(long index, string indexName)
		{
			object lockObject;
			Monitor.Enter(lockObject = syncRoot);
			// Switches the active index while keeping the row at index and returns its absolute
			// position under the new index, or -1 if the window can't place it; scans stay off
			// until finally.
			try
			{
				scanBackward = false;
				scanForward = false;
				int position = GetCachePosition(index);
				if (position > -1)
				{
					// The row is made current before switching so the rebuilt window forms around
					// the same row.
					table.CurrentKey = base[position];
				}
				table.ActiveIndex = indexName;
				ClearCache();
				if (position < 0)
				{
					return -1L;
				}
				Add(table.CurrentKey);
				rowsByKey.Add(base[0], table.CurrentRow);
				int before = 0;
				// Loads up to position rows before it; reaching the start means the row's new
				// index equals rows loaded before it.
				for (int i = position - 1; i >= 0; i--)
				{
					table.Prev();
					if (table.StartOfTable)
					{
						firstIndex = 0L;
						lastIndex = base.Count - 1;
						return before;
					}
					base.Insert(0, table.CurrentKey);
					rowsByKey.Add(base[0], table.CurrentRow);
					before++;
				}
				// The original row stays last after the front inserts, so the window fills forward
				// from it; LocateWindow then finds firstIndex, e.g. 5 rows before and firstIndex
				// 40 give 45.
				table.CurrentKey = base[base.Count - 1];
				for (int i = position + 1; i < base.Capacity; i++)
				{
					table.Next();
					if (table.EndOfTable)
					{
						LocateWindow();
						if (base.Count == 0)
						{
							throw new Exception("ERROR");
						}
						return before + firstIndex;
					}
					Add(table.CurrentKey);
					rowsByKey.Add(base[i], table.CurrentRow);
				}
				LocateWindow();
				if (base.Count == 0)
				{
					throw new Exception("ERROR");
				}
				return before + firstIndex;
			}
			catch (VistaDBException ex)
			{
				throw new VistaDBDataTableException(ex, 2018);
			}
			finally
			{
				editRowIndex = -1L;
				scanBackward = true;
				scanForward = true;
				Monitor.Exit(lockObject);
			}
		}

		[SpecialName]
		internal bool GetFilterActive()
		{
			return filterActive;
		}

		/// <summary>
		/// Changes only the flag; the table filter and window stay as they are, and CountRows
		/// chooses its counting path from this value.
		/// </summary>
		[SpecialName]
		internal void SetFilterActive(bool value)
		{
			filterActive = value;
		}

		[SpecialName]
		internal bool GetInsertPending()
		{
			return insertPending;
		}

		[SpecialName]
		internal void SetInsertPending(bool value)
		{
			insertPending = value;
		}

		[SpecialName]
		internal long GetKnownRowCount()
		{
			return knownRowCount;
		}

		[SpecialName]
		internal bool GetOptimisticLock()
		{
			return optimisticLock;
		}

		[SpecialName]
		internal void SetOptimisticLock(bool value)
		{
			optimisticLock = value;
		}

		/// <summary>
		/// Empties the key list and the row map together so they stay in step.
		/// </summary>
		public void ClearCache()
		{
			rowsByKey.Clear();
			Clear();
		}

		/// <summary>
		/// The map entry goes first because its removal needs the key still at position.
		/// </summary>
		public void RemoveCachedAt(int position)
		{
			rowsByKey.Remove(base[position]);
			RemoveAt(position);
		}

		[SpecialName]
		internal IVistaDBRow GetEditRow()
		{
			return editRow;
		}
	}
}
