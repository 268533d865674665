/*
 * Caches fixed-size pages of one FileStream in a dictionary keyed by page-aligned file offset, and
 * serves byte reads and writes through those pages. Transfer splits each request into page-sized
 * pieces. It loads a missing page from the stream before reading from it and marks each page it
 * writes to as dirty. Flush later writes the dirty pages back. A cached length tracks how far
 * written pages extend the file. Transfer, Flush and the page-removal methods lock the sync object
 * passed in at construction.
 */
using System.IO;

namespace EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL
{
	internal partial class PageCache : System.Collections.Generic.Dictionary<ulong, PageCache.Page>
	{
		private int pageSize;

		private FileStream stream;

		/// <summary>
		/// A value of -1 means unknown. GetLength then reads the stream length once and keeps it
		/// until ResetLength is called.
		/// </summary>
		private long cachedLength;

		private object syncRoot;

		internal PageCache(int pageSize, FileStream stream, object syncRoot)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.cachedLength = -1L;
			this.syncRoot = new object();
			this.pageSize = pageSize;
			this.stream = stream;
			this.GetLength();
			this.syncRoot = syncRoot;
		}

		internal ulong GetLength()
		{
			if (this.cachedLength == -1L)
			{
				this.cachedLength = this.stream.Length;
			}
			return (ulong)this.cachedLength;
		}

		internal void SetLength(ulong length)
		{
			this.cachedLength = (long)length;
		}

		internal void ResetLength()
		{
			this.cachedLength = -1L;
		}

		private PageCache.Page CreateReadPage(ulong storageId, ulong offset)
		{
			return new PageCache.Page(storageId, offset, this.pageSize);
		}

		private PageCache.Page CreateWritePage(ulong storageId, ulong offset)
		{
			return new PageCache.Page(storageId, offset, this.pageSize);
		}

		private int Transfer(ulong storageId, byte[] buffer, int bufferOffset, ulong position, int size, bool read, bool reload)
		{
			ulong firstPage = position;
			// Both ends are rounded down to page starts. For example, page size 4096, position
			// 5000 and size 4000 give a first page of 4096 and a last page of 8192 (rounded down
			// from 8999), so two pages are visited.
			ulong lastPage = position + (ulong)size - 1UL;
			int remaining = size;
			int offset = bufferOffset;
			firstPage -= firstPage % (ulong)this.pageSize;
			lastPage -= lastPage % (ulong)this.pageSize;
			lock (this.GetSyncRoot())
			{
				bool reloadRequested = reload;
				for (ulong pageOffset = firstPage; pageOffset <= lastPage && remaining > 0; pageOffset += (ulong)this.pageSize)
				{
					bool cached = this.ContainsKey(pageOffset);
					// Reload is restored on each pass because the branch below overrides it for
					// new pages.
					reload = reloadRequested;
					PageCache.Page page;
					if (cached)
					{
						page = this[pageOffset];
					}
					else
					{
						page = read ? this.CreateReadPage(storageId, pageOffset) : this.CreateWritePage(storageId, pageOffset);
						// A new page has no contents yet, so a read must fill it from the stream
						// first. A new page being written to is not loaded first.
						reload = read;
						this.Add(pageOffset, page);
					}
					try
					{
						if (read && reload)
						{
							// A new page and a cached page being reloaded both load a whole page.
							page.Sync(this.stream, read, this.pageSize);
						}
						remaining -= (read ? page.ReadTo(buffer, ref offset, ref position, remaining) : page.WriteFrom(buffer, ref offset, ref position, remaining));
						if (!read)
						{
							if (reload)
							{
								page.Sync(this.stream, read, remaining);
							}
							lock (this.syncRoot)
							{
								// A write into a page at or past the known end extends the length
								// to that page's end. For example, a length of 8192 and a write in
								// page 8192 set the length to 12288.
								if (this.GetLength() <= pageOffset)
								{
									this.SetLength(pageOffset + (ulong)this.pageSize);
								}
							}
						}
					}
					catch (System.Exception)
					{
						// A page that failed to load or store is dropped, so a later call starts
						// again from the stream. The exception still propagates.
						this.Remove(pageOffset);
						throw;
					}
				}
			}
			// Returns the requested size, not a count of bytes moved.
			return size;
		}

		internal void Flush()
		{
			lock (this.GetSyncRoot())
			{
				foreach (PageCache.Page current in this.Values)
				{
					if (current.IsDirty())
					{
						current.Sync(this.stream, false);
					}
				}
				// The length is forgotten so that the next GetLength reads the stream's real size
				// after the writes.
				this.ResetLength();
			}
		}

		internal void ReleaseCleanPages(ulong storageId)
		{
			lock (this.GetSyncRoot())
			{
				// Offsets are gathered first because removing entries from the dictionary while
				// enumerating its values would throw.
				ulong[] array = new ulong[this.Count];
				int num = 0;
				foreach (PageCache.Page current in this.Values)
				{
					if (current.GetStorageId() == storageId && current.GetOffset() != storageId && !current.IsDirty())
					{
						array[num++] = current.GetOffset();
					}
				}
				for (int i = 0; i < num; i++)
				{
					this.Remove(array[i]);
				}
			}
		}

		internal void RemovePages(ulong storageId)
		{
			lock (this.GetSyncRoot())
			{
				// Every page of the storage is removed, dirty or not, so unwritten changes in
				// those pages are discarded.
				ulong[] array = new ulong[this.Count];
				int num = 0;
				foreach (PageCache.Page current in this.Values)
				{
					if (current.GetStorageId() == storageId)
					{
						array[num++] = current.GetOffset();
					}
				}
				for (int i = 0; i < num; i++)
				{
					this.Remove(array[i]);
				}
			}
		}

		internal void SetPageSize(int pageSize)
		{
			this.pageSize = pageSize;
		}

		internal int Read(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, ulong position, byte[] buffer, int bufferOffset, int size)
		{
			return this.Transfer(storage.StorageId, buffer, bufferOffset, position, size, true, false);
		}

		internal int Write(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, ulong position, byte[] buffer, int bufferOffset, int size)
		{
			return this.Transfer(storage.StorageId, buffer, bufferOffset, position, size, false, false);
		}

		internal bool ReadField(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row fieldInfo, int size, bool reload)
		{
			// The row supplies the buffer and the file position; the method returns true whenever
			// Transfer does not throw.
			this.Transfer(storage.StorageId, fieldInfo.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG(), 0, fieldInfo.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA(), size, true, reload);
			return true;
		}

		internal bool WriteField(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row fieldInfo, int size)
		{
			this.Transfer(storage.StorageId, fieldInfo.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG(), 0, fieldInfo.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA(), size, false, false);
			return true;
		}

		public object GetSyncRoot()
		{
			return this.syncRoot;
		}

		public void Reset()
		{
			this.Clear();
			this.ResetLength();
		}

		/// <summary>
		/// Writes the dirty pages back while the stream is still open, then drops every page.
		/// </summary>
		internal void Release()
		{
			lock (this.GetSyncRoot())
			{
				this.Flush();
				this.Reset();
			}
		}

		/// <summary>
		/// Drops the pages that hold no unwritten change, of every storage.
		/// </summary>
		internal void Trim()
		{
			lock (this.GetSyncRoot())
			{
				System.Collections.Generic.List<ulong> clean = new System.Collections.Generic.List<ulong>();
				foreach (PageCache.Page current in this.Values)
				{
					if (!current.IsDirty())
					{
						clean.Add(current.GetOffset());
					}
				}
				foreach (ulong offset in clean)
				{
					this.Remove(offset);
				}
			}
		}
	}
}
