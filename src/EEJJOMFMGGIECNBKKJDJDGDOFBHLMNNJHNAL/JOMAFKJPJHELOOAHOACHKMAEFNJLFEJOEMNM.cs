/*
 * Keeps a list of storage file objects and counts references to each, so that one entry can be
 * handed out and later released. CreateItem builds an item from a path and access options, adds it
 * to the list and gives it a first reference; RemoveItem releases that reference and drops and
 * disposes the item once ReleaseReference reports true. The temporary and file helpers only choose
 * the file mode, sharing and attributes before calling CreateItem. CreateItem, RemoveItem and
 * Dispose all take one static lock, so these calls are serialized across every instance of the
 * class.
 */
using System;
using System.IO;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;

namespace EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL
{
	#region Class JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM
	internal class JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM : List<VistaDB.IO.StorageFile>, IDisposable
	{
		private static Random SENTINEL_KEY = new Random();
		/// <summary>
		/// Static, so every instance shares this monitor rather than each list having its own.
		/// </summary>
		private static object lockObject = new object();
		private bool insufficientPoolingPermission = false;

        /// <summary>
        /// Set after the first Dispose(bool) call, whether from Dispose or the finalizer, so the
        /// entries are disposed at most once through this path.
        /// </summary>
        private bool m_dispose = false;

        #region Internal Constructors / Destructors
        internal JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM()
        {
        }
		
		#endregion
        
        internal bool InsufficientPoolingPermission { get { return false; } }

        #region Internal methods

        #region Find...
        /// <summary>
        /// Returns the first entry whose name matches ignoring case and whose options are equal;
        /// item is null when there is no match.
        /// </summary>
        private bool Find(string path, VistaDB.IO.StorageFile.AccessOptions creationMode, bool exclusive, out VistaDB.IO.StorageFile item)
        {
            {
                int count = this.Count;

                for (int i = 0; i < count; i++)
                {
                    VistaDB.IO.StorageFile current = base[i];

                    if (current.Name.Equals(path, StringComparison.OrdinalIgnoreCase) && current.Options == creationMode)
                    {
                        item = current;
                        return true;
                    }
                }
            }

            item = null;

            return false;
        }
        
        private VistaDB.IO.StorageFile FindForExclusive(VistaDB.IO.StorageFile item)
        {
            return null;
        }

        /// <summary>
        /// Unlike Find, this compares names with exact, case-sensitive equality and ignores the
        /// options, then runs CheckCompatibility against the requested mode on the first match
        /// before returning it.
        /// </summary>
        private VistaDB.IO.StorageFile FindForChange(string fullPath, VistaDB.IO.StorageFile.AccessOptions creationMode)
        {
            VistaDB.IO.StorageFile result = null;
            for (int i = 0; i <= this.Count - 1; i++)
            {
                result = base[i];

                if (fullPath == result.Name)
                {
                    result.CheckCompatibility(creationMode, true);

                    return result;
                }
            }
            return null;
        }
        #endregion

        #region CreateTemporaryItem

        internal VistaDB.IO.StorageFile CreateTemporaryItem(int allowShareMode, bool random, bool sequental)
        {
            string tempFileName = null;

            try
            {
                // GetTempFileName creates an empty file, and it is deleted because the item is
                // opened with FileMode.CreateNew, which fails if the file already exists.
                tempFileName = Path.GetTempFileName();

                File.Delete(tempFileName);
            } 
            catch (SecurityException) 
            {
                // When the temp folder cannot be used, a name such as "VistaDB.<guid>.tmp" is
                // used, with no directory part.
                tempFileName = "VistaDB." + Guid.NewGuid().ToString() + ".tmp";
            }

            return this.CreateTemporaryItem(tempFileName, allowShareMode, random, sequental);
        }

        internal VistaDB.IO.StorageFile CreateTemporaryItem(string path, int allowShareMode, bool random, bool sequental)
        {
            // The file is created new, shares nothing and is hidden and temporary; hasRandomAccess
            // is always false here.
            return this.CreateItem(path, new VistaDB.IO.StorageFile.AccessOptions(
                FileMode.CreateNew,
                FileShare.None,
                FileAccess.ReadWrite,
                FileAttributes.NotContentIndexed |
                FileAttributes.Hidden |
                FileAttributes.Temporary |
                FileAttributes.Archive,
                random,
                true
                , sequental),
                allowShareMode,
                false);
        }

        #endregion

        #region CreateFileItem
        
        internal VistaDB.IO.StorageFile CreateFileItem(string path, bool readOnly, int allowShareMode, bool sequental, bool fastRandom) 
        {
            // readOnly selects FileShare.ReadWrite and otherwise FileShare.None, while fastRandom
            // is passed as hasRandomAccess and its negation goes into the options.
            return CreateItem(path, new VistaDB.IO.StorageFile.AccessOptions(
                FileMode.OpenOrCreate,
                readOnly ? FileShare.ReadWrite : FileShare.None,
                FileAccess.ReadWrite,
                FileAttributes.Temporary | FileAttributes.Archive | FileAttributes.Hidden,
                false,
                !fastRandom,
                sequental),
                allowShareMode,
                fastRandom);
        }

        #endregion

        #region CreateItem

        internal VistaDB.IO.StorageFile CreateItem(string path, VistaDB.IO.StorageFile.AccessOptions creationMode, int exclusiveMode, bool hasRandomAccess) 
        {
            VistaDB.IO.StorageFile result;

            VistaDB.IO.StorageFile curItem = null;
            VistaDB.IO.StorageFile pItem = null;
            System.Object _lock;
			System.Threading.Monitor.Enter(_lock = lockObject);
			try
			{
				// On this path a non-temporary request reuses the listed entry with the same name
				// and adds a reference instead of opening the file again; if there is none, the
				// new item's options are marked exclusive.
				if (insufficientPoolingPermission && (creationMode.GetAttributes() & FileAttributes.Temporary) != FileAttributes.Temporary)
				{
					curItem = FindForChange(path, creationMode);

					if (curItem != null) 
                    {
                        curItem.AddReference();
						return curItem;
					}

                    creationMode.SetExclusive();
				}

                // The options keep locking disabled if it already was; the property can only add
                // to that and never turns locking back on.
                creationMode.SetLockingDisabled(creationMode.IsLockingDisabled() || this.InsufficientPoolingPermission);

                pItem = new VistaDB.IO.StorageFile(path, creationMode, exclusiveMode, hasRandomAccess);

                // Each new item is listed and starts with one reference, which a matching
                // RemoveItem call later releases.
                Add(pItem);

				pItem.AddReference();

				result = pItem;
			}
			finally 
			{
				System.Threading.Monitor.Exit(_lock);
			}

            return result;
        }

        #endregion

        #region RemoveItem

        /// <summary>
        /// A null item, or one not in this list, is ignored. The entry is removed and disposed only
        /// when ReleaseReference returns true; otherwise it stays listed.
        /// </summary>
        internal void RemoveItem(VistaDB.IO.StorageFile item)
        {
            if (item == null)
                return;

            System.Object _lock;
            System.Threading.Monitor.Enter(_lock = lockObject);
            try
            {
                if (!Contains(item))
                {
                    return;
                }

				if (!item.ReleaseReference())
				{
					return;
				}
                Remove(item);
                item.Dispose();
            }
            finally
            {
                System.Threading.Monitor.Exit(_lock);
            }
        }

        #endregion
		#endregion

        #region IDisposable Members
        public void Dispose()
        {
            System.Object _lock;
            System.Threading.Monitor.Enter(_lock = lockObject);
            try
            {
                if (!m_dispose)
                {
                    Dispose(true);
                    m_dispose = true;
                }
                
                // Called on every Dispose call, including repeated ones, so the finalizer does not
                // run afterwards.
                GC.SuppressFinalize(this);
            }
            finally
            {
                System.Threading.Monitor.Exit(_lock);
            }
        }
        #endregion

		#region Destructor

        /// <summary>
        /// Runs only if Dispose was never called, and it does not take the shared lock.
        /// </summary>
        ~JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM()
        {
            if (!m_dispose)
            {
                Dispose(false);
                m_dispose = true;
            }
        }
        #endregion

		#region Private Methods
        /// <summary>
        /// Each non-null entry is disposed; the finally block clears the list even if one Dispose
        /// throws, and that exception is rethrown. The disposing flag is not read.
        /// </summary>
        private void Dispose(bool disposing)
		{
			try
			{
                foreach(VistaDB.IO.StorageFile items in this)
				{
					if (items != null)
						items.Dispose();
				}
			}
			catch (Exception) 
			{
				throw;
			}
			finally 
			{
				Clear();
			}
		}
		#endregion
	}
	#endregion
} 
