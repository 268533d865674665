using System;
using System.Collections.Generic;
using System.Threading;
using VistaDB.Diagnostic;

namespace VistaDB.DDA
{
	/// <summary>
	/// This class implements a lock manager for rows and for the whole file.
	/// Locks are reference counted, so a repeated lock of the same row or file
	/// has to be released the same number of times.
	/// </summary>
	class DDARecordLock : IDisposable
	{
        internal enum LockType
        {
            RowLock,
            FileLock
        };

	    #region Private Fields
		
        private NFileData.IDiskFile m_file;	// pointer to the file object

        private UInt64 m_fileLockRefCounter;
	    /// <summary>
	    /// This table holds row offsets registered by callers passing doNotTrack. Those rows are
	    /// skipped by LockRepeat and by UnlockAllRows.
	    /// </summary>
	    private HashLocks m_fileLockHashTable;				// tracked row locks
        private HashLocks m_rowLockHashTable;				// row locks storage
	    private bool _disposed;

	    #endregion

	    #region Constructor, Destructor

	    internal DDARecordLock(NFileData.IDiskFile file)
	    {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            // UInt64.MaxValue is the reserved value meaning the file is not locked. Any other
            // value is the number of outstanding file locks.
            m_fileLockRefCounter = UInt64.MaxValue;
            m_fileLockHashTable = new HashLocks();
            m_rowLockHashTable = new HashLocks();
            m_file = file;
	    }

	    #endregion

	    #region Private Methods

        /// <summary>
        /// Called to lock the file
        /// </summary>
        void FileLockLock()
        {
            // The file lock must succeed before the counter changes, so a failed attempt leaves
            // the unlocked marker in place.
            m_file.LockExtend(0, 0);

            // initialize new interlocked member
            m_fileLockRefCounter = 1;
        }

        /// <summary>
        /// Called when file lock must be released
        /// </summary>
        void FileLockUnlock()
        {
            if (m_file != null)
                m_file.UnlockExtend(0, 0);

            // set reserved value for non-locking
            m_fileLockRefCounter = UInt64.MaxValue;
        }

        /// <summary>
        /// Call when we need to lock a row
        /// </summary>
        /// <param name="rowOffset">The row offset</param>
        void RowLockLock(UInt64 rowOffset)
        {
            // The OS lock is taken first. If it throws, the row is not recorded and the caller's
            // retry loop tries again.
            m_file.LockWrite((UInt32)rowOffset);

            // add to hash table
            lock (m_rowLockHashTable.SyncRoot)
                m_rowLockHashTable.AddRowLock(rowOffset);
        }

        /// <summary>
        /// Call when we need to unlock a row
        /// </summary>
        /// <param name="rowOffset">The row offset</param>
        void RowLockUnlock(UInt64 rowOffset)
        {
            m_file.UnlockWrite((UInt32)rowOffset);

            // remove from hash table
            lock (m_rowLockHashTable.SyncRoot)
                m_rowLockHashTable.RemoveRowLock(rowOffset);
        }

        /// <summary>
        /// Call to unlock all rows
        /// </summary>
        void RowLockUnlockAll()
        {
            // The OS locks are released while the table is held, so no other thread sees entries
            // whose locks are already gone.
            lock (m_rowLockHashTable.SyncRoot)
            {
                // enumerate all rows and unlock it
                foreach (UInt64 key in m_rowLockHashTable.Keys)
                    m_file.UnlockWrite((uint)key);

                // clear the table
                m_rowLockHashTable.Clear();
            }
        }

        /// <summary>
        /// Check whether current row or file is already locked
        /// </summary>
        /// <param name="lockMode">The lock mode</param>
        /// <param name="rowOffset">The row offset</param>
        /// <returns>True if the row or file is already locked otherwise false</returns>
        bool CanLockCurrent(LockType lockMode, UInt64 rowOffset)
        {
            // check RowLock behavior
            if (lockMode == LockType.FileLock)
                // the file is locked unless the counter holds the reserved value
                return m_fileLockRefCounter != UInt64.MaxValue;

            return m_rowLockHashTable.Contains(rowOffset);
        }

        /// <summary>
        /// If the row or file is already held, this bumps its reference count and returns true, so
        /// the caller skips the OS-level lock and lockResult stays false.
        /// </summary>
        bool CanLock(LockType lockMode, UInt64 rowOffset)
        {
            // check condition to lock
            if (!CanLockCurrent(lockMode, rowOffset))
                return false;

            // check RowLock behavior
            if (lockMode == LockType.FileLock)
                m_fileLockRefCounter++;
            else
            {
                lock (m_rowLockHashTable.SyncRoot)
                {
                    // The indexer is safe here because CanLockCurrent has just confirmed the key
                    // exists.
                    int count = m_rowLockHashTable[rowOffset];
                    m_rowLockHashTable[rowOffset] = ++count;
                }
            }

            return true;
        }

        // unlock locked record
        bool CanUnlockCurrent(LockType lockMode, UInt64 rowOffset)
        {
            // check condition to lock
            if (!CanLockCurrent(lockMode, rowOffset))
                return false;

            // check RowLock behavior
            if (lockMode == LockType.FileLock)
            {
                if (m_fileLockRefCounter > 0)
                    m_fileLockRefCounter--;

                // The file counter starts at 1 after a real lock, so reaching 0 means the last
                // reference has been released.
                return m_fileLockRefCounter == 0;
            }

            lock (m_rowLockHashTable.SyncRoot)
            {
                int count = m_rowLockHashTable[rowOffset];
                if (count > 0)
                    m_rowLockHashTable[rowOffset] = --count;

                // A count that is already 0 stays at 0 and still reports true.
                return count == 0;
            }
        }
	    #endregion
	
	    #region Public Methods

        /// <summary>
        /// Call to lock a row. If the row is already locked, it calls again
        /// </summary>
        /// <param name="doNotTrack">True if a row don't has to be tracked by the lock manager</param>
        /// <param name="rowOffset">The row offset</param>
        /// <param name="lockMode">The lock mode</param>
        /// <param name="lockResult">On output tells whether operation was successfull (true) or not (false)</param>
        /// <param name="timeout">Timeout in milliseconds to repeat the lock operation</param>
        internal void LockRepeat(bool doNotTrack, UInt64 rowOffset, 
            LockType lockMode, ref bool lockResult, int timeout)
		{
            lockResult = false;

            // A row already recorded in the tracking table is not locked again; the caller gets
            // lockResult false and no reference count changes.
            if (doNotTrack && m_fileLockHashTable.Contains(rowOffset))
                return;

            // wrap the locking operation in try block 
			try
            {
                // do nothing if a row was already locked
                if (CanLock(lockMode, rowOffset))
                    return;

                // set defaults wait interval
                int wait = 20;

                // try to guarantee that the thread is locked
                while (timeout >= 0)
				{
					try
					{
                        // determine that we lock a row or the file
						if (lockMode == LockType.FileLock)
                            FileLockLock();
						else
                            RowLockLock(rowOffset);
                        
                        // set the result to true
						lockResult = true;

                        // exit loop
                        break;
					}
					catch (Exception e)
					{
                         // Any earlier failure is swallowed so the loop can sleep and retry.
                         if (timeout < wait)
                            // the timeout is over
							throw new VistaDBException(e, 
								(int)VistaDBErrorCodes.LockNotFree, 
								m_file.Name);
					}

                    // wait for unlocked file or a row
                    System.Threading.Thread.Sleep(wait);

                    // wait to exceed the timeout
					timeout -= wait;
				}
			}
			catch (Exception e)
			{
				// This also catches the LockNotFree exception thrown inside the loop, so callers
				// receive it wrapped as LockGeneralError.
				throw new VistaDBException(e, (int)VistaDBErrorCodes.LockGeneralError, m_file.Name);
			}

			// track row lock by the lock manager
			if (doNotTrack)
                m_fileLockHashTable.AddRowLock(rowOffset);
		}

        /// <summary>
        /// Called to unlock the current locked row
        /// </summary>
        /// <param name="doNotTrack">True if a row don't has to be tracked by the lock manager</param>
        /// <param name="rowOffset">The row offset</param>
        /// <param name="lockMode">The lock mode</param>
        /// <param name="lockResult">On input it must contain value set by LockRepeat().</param>
        internal void Unlock(bool doNotTrack, UInt64 rowOffset, 
            LockType lockMode, bool lockResult)
		{
            // The OS-level release happens only when the reference count reaches zero and
            // lockResult is false.
            if (CanUnlockCurrent(lockMode, rowOffset) && !lockResult)
			{
				if (lockMode == LockType.FileLock)
                    FileLockUnlock();
				else
                    RowLockUnlock(rowOffset);
			}

            // stop tracking a row
			if (doNotTrack)
				m_fileLockHashTable.RemoveRowLock(rowOffset);
		}

		/// <summary>
        /// Called to unlock all rows that is locked by the current process
		/// </summary>
		internal void UnlockAllRows()
		{
            // The file lock is dropped here only when its count has fallen to zero.
            if (m_fileLockRefCounter == 0)
                FileLockUnlock();

			// just unlock all rows
			UInt64[] rowOffsets;

		    int count;

            lock (m_rowLockHashTable.SyncRoot)
            {
                // Offsets are copied out first because RowLockUnlock removes entries, and a
                // Dictionary cannot be modified while it is being enumerated.
                rowOffsets = new UInt64[m_rowLockHashTable.Count];

                // enumerate all values and remove
                count = 0;
                foreach (UInt64 rowOffset in m_rowLockHashTable.Keys)
                {
                    int refCount = m_rowLockHashTable[rowOffset];

                    // Only rows whose count has dropped to zero and that are not in the tracking
                    // table are released.
                    if ((refCount == 0) && !m_fileLockHashTable.Contains((uint)rowOffset))
                        rowOffsets[count++] = rowOffset;
                }

                for (int i = 0; i < count; i++)
                    RowLockUnlock(rowOffsets[i]);
            }
		}

        /// <summary>
        /// Calll to unlock all processes locked by the current process, rows and files. clears the lock tables.
        /// </summary>
        internal void UnlockAllProcesses()
        {
            // The file lock is released only if one is currently held.
            if (m_fileLockRefCounter != UInt64.MaxValue)
                FileLockUnlock();

            RowLockUnlockAll();

            m_fileLockHashTable.Clear();
        }

	    #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (!_disposed)
            {
                // The flag is set before cleanup, so a repeated Dispose call does nothing.
                _disposed = true;
                GC.SuppressFinalize(this);

                try
                {
                    // unlock all records
                    if (m_file != null)
                        UnlockAllProcesses();

                    m_fileLockHashTable = null;

                    if (m_rowLockHashTable != null)
                        m_rowLockHashTable.Clear();

                    m_rowLockHashTable = null;
                    m_file = null;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        #endregion

        // this class maps row offsets to lock reference counts
        // and carries its own object to synchronize on
        class HashLocks : Dictionary<UInt64, int>
        {
            /// <summary>
            /// All callers synchronize on this dedicated object rather than on the dictionary
            /// itself.
            /// </summary>
            public object SyncRoot;

            public HashLocks()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                SyncRoot = new object();
            }

            public void AddRowLock(UInt64 rowOffset)
            {
                // Dictionary.Add throws on a duplicate key. RowLockLock reaches this only for rows
                // that CanLock found absent.
                Add(rowOffset, 1);
            }

            public void RemoveRowLock(UInt64 rowOffset)
            {
                Remove(rowOffset);
            }

            public bool Contains(UInt64 rowOffset)
            {
                return ContainsKey(rowOffset);
            }
        }
	}
}
