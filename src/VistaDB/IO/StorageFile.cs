/*
 * Wraps one open disk file for page-based storage. The constructor opens a FileStream or an
 * isolated-storage stream according to AccessOptions and, unless the options carry the Temporary
 * attribute, puts a page cache in front of it. Page and block reads and writes go either straight
 * to the stream under syncRoot or through the cache. DirectRead and DirectWrite choose the route
 * on each call, and both are true whenever there is no cache. AllocatePages reuses a freed run of
 * equal page count before growing the file, and LockManager counts byte-range locks per owner key
 * by calling back into LockFile and UnlockFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;

namespace VistaDB.IO
{
	internal partial class StorageFile : IDisposable, VistaDB.DDA.NFileData.IDiskFile
	{
		#region Data

		internal static readonly int DefaultBlockSize;

		/// <summary>
		/// Guards the shared stream position, the free list, lock manager calls and Dispose, and is
		/// also passed to the page cache's constructor.
		/// </summary>
		private object syncRoot;

		internal FileStream fileStream;
		/// <summary>
		/// Caps how many bytes one ReadBlock or WriteBlock call moves, and sets the CopyFrom buffer
		/// to eight pages.
		/// </summary>
		private int pageSize;

		private AccessOptions options;
		private LockManager lockManager;
		/// <summary>
		/// Changed without taking syncRoot.
		/// </summary>
		private int referenceCount;

		/// <summary>
		/// Null when the options carry the Temporary attribute; then every page and block access
		/// goes to the stream directly.
		/// </summary>
		private EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL.PageCache cache;

		private bool directRead;
		private bool directWrite;

		/// <summary>
		/// In-memory record of freed page runs keyed by position; it is not written to the file and
		/// is emptied by ClearCache, by ResetCache when asked, and by Dispose.
		/// </summary>
		private FreeSpaceList freeSpace;

		/// <summary>
		/// When true, Dispose closes the file without the explicit delete even if the options ask
		/// for it.
		/// </summary>
		private bool keepOnClose;
		private bool disposed;

		#endregion

		#region Construction

		/// <summary>
		/// Open runs before the lock manager exists and may downgrade the options to read sharing.
		/// </summary>
		internal StorageFile(string fileName, AccessOptions options, int pageSize, bool keepOnClose)
		{
			syncRoot = new object();

			freeSpace = new FreeSpaceList();

			this.options = options;
			this.pageSize = pageSize;
			this.keepOnClose = keepOnClose;

			Open(fileName, pageSize, !options.IsTemporary());

			lockManager = new LockManager(this);
		}

		#endregion

		#region Properties

		internal object SyncRoot
		{
			get { return syncRoot; }
		}

		internal AccessOptions Options
		{
			get { return options; }
		}

		internal string Name
		{
			get
			{
				return fileStream.Name;
			}
		}

		internal bool OptionFlag
		{
			get
			{
				return options.GetOptionFlag();
			}
		}

		internal bool IsIsolatedStorage
		{
			get
			{
				return options.IsIsolatedStorage();
			}
		}

		/// <summary>
		/// Assigning false has no effect while there is no cache, since the getter then reports
		/// true.
		/// </summary>
		internal bool DirectRead
		{
			get { return cache == null || directRead; }
			set { directRead = value; }
		}

		internal bool DirectWrite
		{
			get { return cache == null || directWrite; }
			set
			{
				// Going direct, the pages the cache holds are written first, so that the file's
				// length and contents are those the cache had.
				if (value && !directWrite && cache != null)
					cache.Flush();
				directWrite = value;
			}
		}

		internal bool KeepOnClose
		{
			set { keepOnClose = value; }
		}

		/// <summary>
		/// The cache's length while writes are cached, otherwise the stream length; setting it is
		/// routed the same way.
		/// </summary>
		private ulong Size
		{
			get { return GetSize(); }
			set { SetSize(value); }
		}

		#endregion

		#region Private Methods

		private void Open(string fileName, int cachePageSize, bool useCache)
		{
			// A shared read-write open of a file whose attributes are exactly ReadOnly, with no
			// other flag set, drops to read sharing instead of failing.
			if (options.GetMode() == FileMode.Open
				&&
				options.GetShare() == FileShare.ReadWrite
				&&
				!IsIsolatedStorage)
			{
				FileAttributes attributes = File.GetAttributes(fileName);

				if (attributes == FileAttributes.ReadOnly)
					options.SetReadShare();
			}

			// For an existing file outside isolated storage, asking for write access to a ReadOnly
			// file throws 108; a shared read-only open of such a file drops to read sharing.
			if (!options.IsCreateMode()
				&&
				!IsIsolatedStorage)
			{
				if (!options.IsReadOnlyAccess())
				{
					FileAttributes currentAttributes = File.GetAttributes(fileName);

					if ((currentAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						throw new Diagnostic.VistaDBException(108, fileName);
				}
				else
					if (options.IsShared())
					{
						FileAttributes sharedAttributes = File.GetAttributes(fileName);
						if ((sharedAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
							options.SetReadShare();
					}
			}

			try
			{
				if (IsIsolatedStorage)
					fileStream = new IsolatedStorageFileStream(fileName, options.GetMode(), options.GetAccess(), options.GetShare());
				else
				{
					FileOptions fileOptions = FileOptions.RandomAccess;

					if (Options.IsDeleteOnClose())
						fileOptions |= FileOptions.DeleteOnClose;

					fileStream = new FileStream(fileName, options.GetMode(), options.GetAccess(), options.GetShare(), 8, fileOptions);
				}
			}
			catch(Exception)
			{
				throw;
			}

			// When Temporary is requested, all attributes in the options are applied to the file
			// after it has been opened.
			if ((options.GetAttributes() & FileAttributes.Temporary) == FileAttributes.Temporary)
				File.SetAttributes(fileStream.Name, options.GetAttributes());

			if (useCache)
				cache = new EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL.PageCache(cachePageSize, fileStream, syncRoot);
		}

		/// <summary>
		/// The cache is released before the stream closes. The delete step runs in finally even if
		/// closing throws, and any exception from File.Delete is swallowed. fileStream stays
		/// non-null, so Dispose still disposes it afterwards.
		/// </summary>
		private void Close(bool keepFile)
		{
			if (fileStream == null)
				return;

			try
			{
				if (cache != null)
				{
					cache.Release();
					cache = null;
				}

				fileStream.Close();
			}
			finally
			{
				// ShouldDeleteOnClose is false when the stream was opened with
				// FileOptions.DeleteOnClose, so the system deletion and this explicit delete never
				// both run.
				if (options.ShouldDeleteOnClose() && !keepFile)
					try
					{
						File.Delete(fileStream.Name);
					}
					catch(IOException)
					{
					}
					catch(Exception)
					{
					}
			}
		}

		private ulong GetSize()
		{
			if (!DirectWrite)
				return cache.GetLength();

			return (ulong) fileStream.Length;
		}

		private void SetSize(ulong size)
		{
			if (DirectWrite)
				fileStream.SetLength((long) size);
			else
				lock(syncRoot)
				{
					cache.SetLength(size);
				}
		}

		/// <summary>
		/// Clamps count to the room left in buffer after offset, then sets the position and reads
		/// under syncRoot so no other thread moves the shared position in between. The cache is
		/// bypassed, and near the end of the file fewer bytes may come back. Example: buffer 4096,
		/// offset 1024, count 4096 reads at most 3072.
		/// </summary>
		private int ReadAt(ulong position, byte[] buffer, int offset, int count)
		{
			int available = buffer.Length - offset;
			count = count < available ? count : available;

			int read;

			lock(syncRoot)
			{
				fileStream.Position = (long) position;
				read = fileStream.Read(buffer, offset, count);
			}

			return read;
		}

		/// <summary>
		/// Drops the cached page keyed at position before writing, so the cache does not hand back
		/// its older copy. The clamped count is returned, not a count reported by the stream.
		/// </summary>
		private int WriteAt(ulong position, byte[] buffer, int offset, int count)
		{
			int available = buffer.Length - offset;
			count = count < available ? count : available;

			lock(syncRoot)
			{
				if (cache != null)
					cache.Remove(position);

				fileStream.Position = (long) position;
				fileStream.Write(buffer, offset, count);
			}

			return count;
		}
		#endregion

		#region Internal Methods

		internal void CheckCompatibility(AccessOptions other, bool flag)
		{
			Options.CheckCompatibility(other, flag, fileStream.Name);
		}

		/// <summary>
		/// Also sets the step size of ReadBlock and WriteBlock; with a cache, its pages are
		/// released before the cache's page size changes.
		/// </summary>
		internal void SetPageSize(int size)
		{
			pageSize = size;

			if (cache == null)
				return;

			cache.Release();
			cache.SetPageSize(size);
		}

		internal void AddReference()
		{
			referenceCount++;
		}

		/// <summary>
		/// True only when the count lands exactly on zero; a call at zero takes it negative and
		/// returns false.
		/// </summary>
		internal bool ReleaseReference()
		{
			referenceCount--;

			return referenceCount == 0;
		}

		/// <summary>
		/// A freed run with exactly pageCount pages is tried first; getting the sentinel back means
		/// none matched. Otherwise the run is appended at the end: with Size 8192, size 1024 and
		/// pageCount 3, Size becomes 11264 and 8192 is returned. Holding syncRoot keeps two callers
		/// from receiving the same end position.
		/// </summary>
		internal ulong AllocatePages(int pageCount, int size)
		{
			ulong freePosition, endPosition, newSize;

			lock(syncRoot)
			{
				freePosition = freeSpace.TakeFreeBlock(pageCount);

				if (freePosition != HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
					return freePosition;

				endPosition = Size;
				newSize = endPosition + (ulong) (size * pageCount);

				Size = newSize;

				return endPosition;
			}
		}

		/// <summary>
		/// Only records the run for AllocatePages; the file is not shrunk, and freeing the same
		/// position twice keeps the first entry.
		/// </summary>
		internal void FreePages(ulong position, int pageCount)
		{
			lock(syncRoot)
			{
				freeSpace.AddFreeBlock(position, pageCount);
			}
		}

		/// <summary>
		/// When writing direct, size bytes of the page's buffer, starting at index 0, go to the
		/// page's position; otherwise the page is handed to the cache.
		/// </summary>
		internal void WritePage(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA handle, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row page, int size)
		{
			if (DirectWrite)
				WriteAt(page.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA(), page.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG(), 0, size);
			else
				cache.WriteField(handle, page, size);
		}

		/// <summary>
		/// flag is only passed on to the cache; a direct read ignores it and the count of bytes
		/// read.
		/// </summary>
		internal void ReadPage(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA handle, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row page, int size, bool flag)
		{
			if (DirectRead)
				ReadAt(page.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA(), page.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG(), 0, size);
			else
				cache.ReadField(handle, page, size, flag);
		}

		/// <summary>
		/// Moves at most one page per call, subtracts the bytes moved from count and returns the
		/// advanced offset, so callers loop until count is zero. position is not advanced here.
		/// Example: count 2500 with pageSize 1024 writes 1024, leaves count 1476 and returns offset
		/// + 1024.
		/// </summary>
		internal int WriteBlock(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA handle, ulong position, byte[] buffer, int offset, ref int count)
		{
			int written = count > pageSize ? pageSize : count;

			written = DirectWrite
				? WriteAt(position, buffer, offset, written)
				: cache.Write(handle, position, buffer, offset, written);

			count -= written;
			offset += written;

			return offset;
		}

		/// <summary>
		/// As in WriteBlock, but a short read near the end of the file shrinks the step, and a read
		/// of 0 leaves count and offset unchanged.
		/// </summary>
		internal int ReadBlock(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA handle, ulong position, byte[] buffer, int offset, ref int count)
		{
			int read = count > pageSize ? pageSize : count;

			read = DirectRead
				? ReadAt(position, buffer, offset, read)
				: cache.Read(handle, position, buffer, offset, read);

			count -= read;
			offset += read;

			return offset;
		}

		/// <summary>
		/// Seek, Write, Read and GetLength use the stream directly, without syncRoot or the cache;
		/// Write and Read start at buffer index 0 and use the current stream position.
		/// </summary>
		internal long Seek(long offset, SeekOrigin origin)
		{
			return fileStream.Seek(offset, origin);
		}

		internal void Write(byte[] buffer, int count)
		{
			fileStream.Write(buffer, 0, count);
		}

		internal int Read(byte[] buffer, int count)
		{
			return fileStream.Read(buffer, 0, count);
		}

		internal long GetLength()
		{
			return fileStream.Length;
		}

		/// <summary>
		/// Counted per owner through LockManager; the null check covers calls after Dispose has
		/// cleared lockManager.
		/// </summary>
		internal void LockRegion(ulong position, int size, ulong ownerKey)
		{
			lock(syncRoot)
			{
				if (lockManager != null)
					lockManager.Lock(ownerKey, position, size);
			}
		}

		internal void UnlockRegion(ulong position, int size, ulong ownerKey)
		{
			lock(syncRoot)
			{
				if (lockManager != null)
					lockManager.Unlock(ownerKey, position, size);
			}
		}

		/// <summary>
		/// Without write access, locking is refused with 337 unless the share mode is ReadWrite;
		/// FileStream.Lock throws IOException when the range is already locked.
		/// </summary>
		internal void LockFile(ulong position, int size)
		{
			if (Options.IsLockingDisabled())
				return;

			lock(syncRoot)
			{
				if (!fileStream.CanWrite && Options.GetShare() != FileShare.ReadWrite)
					throw new Diagnostic.VistaDBException(337, Name);

				fileStream.Lock((long) position, (long) size);
			}
		}

		internal void UnlockFile(ulong position, int size)
		{
			if (Options.IsLockingDisabled())
				return;

			lock(syncRoot)
			{
				if (!fileStream.CanWrite && Options.GetShare() != FileShare.ReadWrite)
					throw new Diagnostic.VistaDBException(337, Name);

				fileStream.Unlock((long) position, (long) size);
			}
		}

		internal void FlushCache()
		{
			if (cache != null)
				cache.Flush();
		}

		/// <summary>
		/// With the free runs forgotten, AllocatePages grows the file until pages are freed again.
		/// </summary>
		internal void ClearCache()
		{
			freeSpace.Clear();

			if (cache != null)
				cache.Release();
		}

		internal void ExpireCachedPage(ulong position)
		{
			if (cache != null)
				cache.Remove(position);
		}

		/// <summary>
		/// clearFreeSpace decides whether free runs are forgotten; cached pages are dropped through
		/// RemovePages at position.
		/// </summary>
		internal void ResetCache(ulong position, bool clearFreeSpace)
		{
			if (clearFreeSpace)
				freeSpace.Clear();

			if (cache != null)
				cache.RemovePages(position);
		}

		internal void TrimCache()
		{
			if (cache != null)
				cache.Trim();
		}

		/// <summary>
		/// Clears this file's cache and free list, sizes the stream to source.Size, then copies in
		/// chunks of eight source pages through ReadAt and WriteAt. Both of those bypass the
		/// caches. Example: pageSize 1024 gives 8192-byte chunks, so a 20000-byte source is read at
		/// 0, 8192 and 16384, the last pass reading at most 3616 bytes.
		/// </summary>
		internal void CopyFrom(StorageFile source)
		{
			int bufferSize = 8 * source.pageSize;
			byte[] buffer = new byte[bufferSize];

			ClearCache();

			fileStream.SetLength((long) source.Size);

			ulong position = 0;
			ulong size = source.Size;

			while (position < size)
			{
				int read = source.ReadAt(position, buffer, 0, bufferSize);
				WriteAt(position, buffer, 0, read);
				position += (ulong) bufferSize;
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Need lock around Dispose, write cache flush will write to the file stream before being disposed
			lock (syncRoot)
			{
				if (!disposed)
				{
					// Region locks are released while the stream is still open, because releasing
					// them calls UnlockFile on it.
					if (lockManager != null)
						lockManager.Release();

					Close(keepOnClose);

					if (freeSpace != null)
					{
						freeSpace.Clear();
						freeSpace = null;
					}

					if (cache != null)
					{
						cache.Release();
						cache = null;
					}

					if (fileStream != null)
					{
						fileStream.Dispose();
						fileStream = null;
					}

					lockManager = null;

					// Later Dispose calls find this set and do nothing.
					disposed = true;

					GC.SuppressFinalize(this);
				}
			}
		}

		#endregion

		#region IDiskFile Members

		string VistaDB.DDA.NFileData.IDiskFile.Name
		{
			get { return Name; }
		}

		/// <summary>
		/// The record lock manager locks the file from a position (0, 0 for the whole file) and a
		/// row by one byte at its offset.
		/// </summary>
		void VistaDB.DDA.NFileData.IDiskFile.LockExtend(int position, int size)
		{
			LockFile((ulong) position, size);
		}

		void VistaDB.DDA.NFileData.IDiskFile.UnlockExtend(int position, int size)
		{
			UnlockFile((ulong) position, size);
		}

		/// <summary>
		/// A one-byte lock at the row offset taken straight on the file, without LockManager's
		/// counting.
		/// </summary>
		void VistaDB.DDA.NFileData.IDiskFile.LockWrite(uint rowOffset)
		{
			LockFile(rowOffset, 1);
		}

		void VistaDB.DDA.NFileData.IDiskFile.UnlockWrite(uint rowOffset)
		{
			UnlockFile(rowOffset, 1);
		}

		#endregion

		#region Static Initialization
		static StorageFile()
		{
			DefaultBlockSize = 1024;
		}
		#endregion

		#region Nested Classes

		internal partial class AccessOptions
		{
			/// <summary>
			/// Set by the constructor; Open may change share to Read, and SetExclusive sets None.
			/// </summary>
			private FileMode mode;
			private FileShare share;
			private FileAccess access;
			private FileAttributes attributes;

			/// <summary>
			/// Only stored and returned through GetOptionFlag.
			/// </summary>
			private bool optionFlag;
			private bool lockingDisabled;
			/// <summary>
			/// deleteOnDispose makes Close delete the file itself, while deleteOnClose opens the
			/// stream with FileOptions.DeleteOnClose and turns the explicit delete off.
			/// </summary>
			private bool deleteOnDispose;
			private bool deleteOnClose;
			private bool isolatedStorage;

			internal AccessOptions(FileMode mode, FileShare share, FileAccess access, FileAttributes attributes, bool optionFlag, bool deleteOnDispose, bool isolatedStorage)
			{
				this.mode = mode;
				this.share = share;
				this.access = access;
				this.attributes = attributes;
				this.deleteOnDispose = deleteOnDispose;
				this.optionFlag = optionFlag;
				lockingDisabled = false;
				this.isolatedStorage = isolatedStorage;
			}

			/// <summary>
			/// Always false, so CheckCompatibility rejects any writer against an instance opened
			/// read-only.
			/// </summary>
			private bool IsAccessUpgradeAllowed()
			{
				return false;
			}

			internal FileMode GetMode()
			{
				return mode;
			}

			internal FileShare GetShare()
			{
				return share;
			}

			internal FileAccess GetAccess()
			{
				return access;
			}

			internal FileAttributes GetAttributes()
			{
				return attributes;
			}

			internal bool ShouldDeleteOnClose()
			{
				return deleteOnDispose && !deleteOnClose;
			}

			internal void SetDeleteOnClose(bool value)
			{
				deleteOnClose = value;
			}

			internal bool IsDeleteOnClose()
			{
				return deleteOnClose;
			}

			internal bool IsReadOnlyAccess()
			{
				return access == FileAccess.Read;
			}

			internal bool IsReadShare()
			{
				return share == FileShare.Read;
			}
		
			/// <summary>
			/// True for every share mode other than None, Read included.
			/// </summary>
			internal bool IsShared()
			{
				return share != FileShare.None;
			}

			internal bool IsTemporary()
			{
				return (attributes & FileAttributes.Temporary) == FileAttributes.Temporary;
			}

			/// <summary>
			/// Adds the Temporary attribute; a file opened with it gets no page cache.
			/// </summary>
			internal void SetTemporary(bool value)
			{
				attributes |= FileAttributes.Temporary;
			}

			internal bool GetOptionFlag()
			{
				return optionFlag;
			}

			internal bool IsIsolatedStorage()
			{
				return isolatedStorage;
			}

			internal bool IsLockingDisabled()
			{
				return lockingDisabled;
			}

			internal void SetLockingDisabled(bool value)
			{
				lockingDisabled = value;
			}

			/// <summary>
			/// OpenOrCreate counts as create, so Open skips its attribute checks even when the file
			/// already exists.
			/// </summary>
			internal bool IsCreateMode()
			{
				return mode == FileMode.CreateNew || mode == FileMode.Create || mode == FileMode.OpenOrCreate;
			}

			internal bool IsOpenMode()
			{
				return mode == FileMode.Open;
			}

			/// <summary>
			/// Throws 108 when this instance was opened for Read and the other asks for any other
			/// access; only access is compared.
			/// </summary>
			internal void CheckCompatibility(AccessOptions other, bool flag, string fileName)
			{
				if (GetAccess() == FileAccess.Read && other.GetAccess() != FileAccess.Read && !IsAccessUpgradeAllowed())
					throw new Diagnostic.VistaDBException(108, fileName);
			}

			internal void SetExclusive()
			{
				share = FileShare.None;
			}

			internal void SetReadShare()
			{
				share = FileShare.Read;
			}

			#region Operators

			/// <summary>
			/// Compares mode, share and access; the attributes and flags take no part.
			/// </summary>
			public static bool operator == (AccessOptions left, AccessOptions right)
			{
				return left.mode == right.mode &&
					left.share == right.share &&
					left.access == right.access &&
					left.access == right.access;
			}

			public static bool operator != (AccessOptions left, AccessOptions right)
			{
				return !(left == right);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				return (this == (AccessOptions) obj);
			}

			#endregion
		}

		/// <summary>
		/// Maps an owner key to that owner's list of held regions; lists are created on first use
		/// and all are released together by Release.
		/// </summary>
		[System.Reflection.DefaultMember("Item")]
		internal class LockManager: Dictionary<ulong, LockManager.LockList>
		{
			#region Data

			private StorageFile owner;

			#endregion

			#region Construction

			internal LockManager(StorageFile owner)
			{
				this.owner = owner;
			}

			#endregion

			#region Private Methods

			/// <summary>
			/// Unlock on an unknown key also creates an empty list, which then finds nothing to
			/// unlock.
			/// </summary>
			private LockList GetLockList(ulong key)
			{
				if (ContainsKey(key))
					return this[key];

				LockList list = new LockList(owner);
				Add(key, list);

				return list;
			}

			#endregion

			#region Internal Methods

			public void Release()
			{
				foreach (LockList list in Values)
					list.Release();

				Clear();
			}

			internal void Lock(ulong key, ulong position, int size)
			{
				GetLockList(key).Lock(position, size);
			}

			internal void Unlock(ulong key, ulong position, int size)
			{
				GetLockList(key).Unlock(position, size);
			}

			#endregion

			#region Nested Classes

			/// <summary>
			/// Regions held by one owner, each with a nesting count; its syncRoot is its own and
			/// separate from the file's.
			/// </summary>
			internal class LockList: List<LockList.RegionLock>
			{
				#region Data

				internal StorageFile file;
				internal bool lockingDisabled;
				internal object syncRoot;

				#endregion

				#region Construction

				internal LockList(StorageFile file)
				{
					syncRoot = new object();
					this.file = file;
					// Copied at creation, so later option changes do not reach this list, though
					// LockFile still reads the live option.
					lockingDisabled = file.Options.IsLockingDisabled();
				}

				#endregion

				#region Internal Methods

				/// <summary>
				/// An exact repeat of a held region only raises its count and takes no new OS lock;
				/// a region overlapping a held one without matching it throws 162. Example: holding
				/// 100 with size 100, locking 100 with size 100 increments, while 150 with size 10
				/// throws.
				/// </summary>
				internal void Lock(ulong position, int size)
				{
					ulong start = position;
					ulong end = start + (ulong) (size - 1);

					lock(syncRoot)
						for (int index = 0; index < Count; index++)
						{
							RegionLock existing = this[index];

							if (existing != null)
							{
								ulong existingStart = existing.Position;
								ulong existingEnd = (ulong) (existing.Size - 1) + existingStart;

								if (start >= existingStart || end >= existingStart)
									if (start <= existingEnd || end <= existingEnd)
									{
										if (start == existingStart && end == existingEnd)
										{
											existing.Increment();
											return;
										}

										throw new Diagnostic.VistaDBException(162, position.ToString());
									}
							}
						}

					RegionLock regionLock = new RegionLock(position, size);

					// The OS lock comes first; if recording the region fails it is undone, so list
					// and file stay in step.
					file.LockFile(position, size);

					try
					{
						lock(syncRoot)
							Add(regionLock);
					}
					catch(Exception exception)
					{
						file.UnlockFile(regionLock.Position, regionLock.Size);

						throw new Diagnostic.VistaDBException(exception, 162, position.ToString());
					}
				}

				/// <summary>
				/// A region starts with count 0, so each Unlock either lowers a nested count or, at
				/// 0, unlocks the OS range and removes the entry in finally even if UnlockFile
				/// throws. Example: two Locks raise the count to 1; the first Unlock takes it to 0,
				/// and the second unlocks. A region not held matches nothing.
				/// </summary>
				internal void Unlock(ulong position, int size)
				{
					lock(syncRoot)
						for (int index = 0; index < Count; index++)
						{
							RegionLock regionLock = this[index];

							if (regionLock != null && regionLock.Position == position && regionLock.Size == size && !regionLock.Decrement())
							{
								try
								{
									file.UnlockFile(regionLock.Position, regionLock.Size);
									return;
								}
								finally
								{
									RemoveAt(index);
								}
							}
						}
				}

				/// <summary>
				/// OS unlocks are skipped when locking was disabled at creation, but the list is
				/// always emptied.
				/// </summary>
				public void Release()
				{
					if (!lockingDisabled)
					{
						lock(syncRoot)
							foreach (RegionLock regionLock in this)
								file.UnlockFile(regionLock.Position, regionLock.Size);
					}

					Clear();
				}

				#endregion

				#region Nested Classes

				internal class RegionLock
				{
					#region Data

					private ulong position;
					private int size;
					/// <summary>
					/// Counts holds beyond the first.
					/// </summary>
					private int lockCount;

					#endregion

					#region Construction

					internal RegionLock(ulong position, int size)
					{
						this.position = position;
						this.size = size;
						lockCount = 0;
					}

					#endregion

					#region Properties

					internal ulong Position
					{
						get { return position; }
					}

					internal int Size
					{
						get { return size; }
					}

					internal int LockCount
					{
						get { return lockCount; }
					}
					#endregion

					#region Internal Methods

					/// <summary>
					/// Returns false only for a negative count, which Decrement never produces.
					/// </summary>
					internal bool Increment()
					{
						if (lockCount < 0)
							return false;

						lockCount++;

						return true;
					}

					/// <summary>
					/// False means the count is already 0, which Unlock takes as the last hold.
					/// </summary>
					internal bool Decrement()
					{
						if (lockCount < 1)
							return false;

						lockCount--;

						return true;
					}

					#endregion
				}

				#endregion
			}

			#endregion
		}

		private class FreeSpaceList: Dictionary<ulong, FreeSpaceList.FreeBlock>
		{
			#region Internal Methods

			/// <summary>
			/// The first run with an equal page count wins; runs are never split or merged, so a
			/// freed 4-page run never serves a 2-page request. Returning right after Remove stops
			/// the enumeration over the changed dictionary. Without a match, the sentinel is
			/// returned.
			/// </summary>
			internal ulong TakeFreeBlock(int pageCount)
			{
				foreach (FreeBlock block in Values)
				{
					if (block.PageCount == pageCount)
					{
						ulong position = block.Position;

						Remove(position);

						return position;
					}
				}

				return HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
			}

			/// <summary>
			/// A position already recorded keeps its first page count.
			/// </summary>
			internal void AddFreeBlock(ulong position, int pageCount)
			{
				if (ContainsKey(position))
					return;

				Add(position, new FreeBlock(position, pageCount));
			}

			#endregion
			
			#region Construction

			public FreeSpaceList()
			{
			}

			#endregion

			#region Nested Classes

			internal class FreeBlock
			{
				#region Data

				private ulong position;
				private int pageCount;

				#endregion

				#region Construction

				internal FreeBlock(ulong position, int pageCount)
				{
					this.position = position;
					this.pageCount = pageCount;
				}

				#endregion

				#region Properties

				internal ulong Position
				{
					get { return position; }
				}

				internal int PageCount
				{
					get { return pageCount; }
				}

				#endregion
			}
			#endregion
		}

		#endregion
	}
}
