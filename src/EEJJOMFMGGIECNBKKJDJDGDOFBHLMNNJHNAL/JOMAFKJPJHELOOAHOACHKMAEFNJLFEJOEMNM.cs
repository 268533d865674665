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
	/// <summary>
	/// Shared list of open file entries. CreateItem, RemoveItem and Dispose all lock the static
	/// lockObject, so every instance of this list waits on the same lock.
	/// </summary>
	internal class JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM : List<ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO>, IDisposable
	{
		private static Random SENTINEL_KEY = new Random();
		private static object lockObject = new object();
		private bool insufficientPoolingPermission = false;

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
        /// Matches on path, ignoring case, and on an equal creation mode. The first match wins.
        /// With no match, including an empty list, item is null and the result is false.
        /// </summary>
        private bool Find(string path, ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO.KNAJCIOMIGJEOEOLAJOAIBBOJCPEJHDBLPJD creationMode, bool exclusive, out ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO item)
        {
            {
                int count = this.Count;

                for (int i = 0; i < count; i++)
                {
                    ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO current = base[i];

                    if (current.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH().Equals(path, StringComparison.OrdinalIgnoreCase) && current.OEKCJMFBBPCLLBMEOGHFLIILBFADIGBIBHJM() == creationMode)
                    {
                        item = current;
                        return true;
                    }
                }
            }

            item = null;

            return false;
        }
        
        private ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO FindForExclusive(ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO item)
        {
            return null;
        }

        /// <summary>
        /// Unlike Find, the path test here is exact and case-sensitive, and the mode is not
        /// compared. The first entry with that path gets the requested mode applied before it is
        /// returned. With no match the result is null.
        /// </summary>
        private ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO FindForChange(string fullPath, ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO.KNAJCIOMIGJEOEOLAJOAIBBOJCPEJHDBLPJD creationMode)
        {
            ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO result = null;
            for (int i = 0; i <= this.Count - 1; i++)
            {
                result = base[i];

                if (fullPath == result.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH())
                {
                    result.KBMMGDHOOAOPBABBCPCBNLPOMELHMOEOJPJC(creationMode, true);

                    return result;
                }
            }
            return null;
        }
        #endregion

        #region CreateTemporaryItem

        internal ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO CreateTemporaryItem(int allowShareMode, bool random, bool sequental)
        {
            string tempFileName = null;

            try
            {
                // GetTempFileName creates a zero-byte file. Deleting it frees the name, so the
                // CreateNew open that follows does not fail because the file already exists.
                tempFileName = Path.GetTempFileName();

                File.Delete(tempFileName);
            } 
            catch (SecurityException) 
            {
                // Used when the temp folder cannot be reached. The name is relative, so it
                // resolves against the process's current directory. The Guid keeps it unique.
                tempFileName = "VistaDB." + Guid.NewGuid().ToString() + ".tmp";
            }

            return this.CreateTemporaryItem(tempFileName, allowShareMode, random, sequental);
        }

        internal ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO CreateTemporaryItem(string path, int allowShareMode, bool random, bool sequental)
        {
            // CreateNew throws if the path already exists, so a temporary entry is never opened
            // over an existing file.
            return this.CreateItem(path, new ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO.KNAJCIOMIGJEOEOLAJOAIBBOJCPEJHDBLPJD(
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
        
        internal ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO CreateFileItem(string path, bool readOnly, int allowShareMode, bool sequental, bool fastRandom) 
        {
            // readOnly lets other handles keep reading and writing the file, otherwise no sharing
            // is allowed. fastRandom is passed inverted inside the mode and also as
            // hasRandomAccess.
            return CreateItem(path, new ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO.KNAJCIOMIGJEOEOLAJOAIBBOJCPEJHDBLPJD(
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

        internal ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO CreateItem(string path, ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO.KNAJCIOMIGJEOEOLAJOAIBBOJCPEJHDBLPJD creationMode, int exclusiveMode, bool hasRandomAccess) 
        {
            ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO result;

            ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO curItem = null;
            ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO pItem = null;
            System.Object _lock;
			// The lock covers the lookup, the construction and the Add, so two threads cannot both
			// add an entry for the same path.
			System.Threading.Monitor.Enter(_lock = lockObject);
			try
			{
				if (insufficientPoolingPermission && (creationMode.FDJNJENLMJBONLJCGMCABPPPALICDCLDNDDH() & FileAttributes.Temporary) != FileAttributes.Temporary)
				{
					curItem = FindForChange(path, creationMode);

					if (curItem != null) 
                    {
                        curItem.AOIPEOECCOGMJCBCLJPPHKPKALAMAJBPPEIB();
						return curItem;
					}

                    creationMode.JMLHHIMCMECMEKFIJMNLINEIGKKCAADADPDK();
				}

                creationMode.OCGDAKEGHDIGJGHILBOAHIPNIJPAOABIAIMH(creationMode.ADHIFPJBIBMAFBFFGKHAKHNCEHMNJPBCPEHG() || this.InsufficientPoolingPermission);

                // If the constructor throws, nothing has been added and result stays unassigned,
                // so the exception reaches the caller.
                pItem = new ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO(path, creationMode, exclusiveMode, hasRandomAccess);

                Add(pItem);

				pItem.AOIPEOECCOGMJCBCLJPPHKPKALAMAJBPPEIB();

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
        /// when AGCOPBHPKIBEPGBLKIOEICACGPCOAIHDPLIK returns true; otherwise it stays listed.
        /// </summary>
        internal void RemoveItem(ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO item)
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

				if (!item.AGCOPBHPKIBEPGBLKIOEICACGPCOAIHDPLIK())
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
                // The flag makes repeat calls do nothing after the first.
                if (!m_dispose)
                {
                    Dispose(true);
                    m_dispose = true;
                }
                
                GC.SuppressFinalize(this);
            }
            finally
            {
                System.Threading.Monitor.Exit(_lock);
            }
        }
        #endregion

		#region Destructor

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
        /// Null entries are skipped. If one entry's Dispose throws, the entries after it are not
        /// disposed, but Clear in finally still empties the list.
        /// </summary>
        private void Dispose(bool disposing)
		{
			try
			{
                foreach(ECHKAAEIENAOMJHOGCBNCNCFBPHLMMMLDLIO items in this)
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
