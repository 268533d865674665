/*
 * Holds one fixed-size block of file bytes that starts at a file offset and is tagged with a
 * storage id, and copies caller bytes into and out of it. A write into the block marks it dirty.
 * Sync then loads the block from the FileStream at its offset, or stores it there, and clears the
 * dirty flag only when the file operation finishes.
 */
using System;
using System.IO;

namespace EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL
{
	internal partial class PageCache
	{
		internal class Page
		{
			private ulong offset;

			private ulong storageId;

			private bool dirty;

			private byte[] data;

			internal Page(ulong storageId, ulong offset, int size)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.storageId = storageId;
				this.offset = offset;
				this.data = new byte[size];
			}

			internal bool IsDirty()
			{
				return this.dirty;
			}

			internal ulong GetOffset()
			{
				return this.offset;
			}

			internal ulong GetStorageId()
			{
				return this.storageId;
			}

			internal int ReadTo(byte[] buffer, ref int bufferOffset, ref ulong position, int count)
			{
				// The position must fall inside this page, and the copy stops at the page end. For
				// example, offset 4096, size 4096, position 8000 and count 500 give start 3904 and
				// copy 192 bytes.
				int num = (int)(position - this.offset);
				int num2 = this.data.Length - num;
				int num3 = (count <= num2) ? count : num2;
				System.Array.Copy(this.data, num, buffer, bufferOffset, num3);
				// Both refs move forward, so the caller's loop can carry on into the next page
				// with the same cursor.
				bufferOffset += num3;
				position += (ulong)num3;
				return num3;
			}

			internal int WriteFrom(byte[] buffer, ref int bufferOffset, ref ulong position, int count)
			{
				int num = (int)(position - this.offset);
				int num2 = this.data.Length - num;
				int num3 = (count <= num2) ? count : num2;
				System.Array.Copy(buffer, bufferOffset, this.data, num, num3);
				this.dirty = true;
				bufferOffset += num3;
				position += (ulong)num3;
				return num3;
			}

			internal void Sync(FileStream stream, bool read)
			{
				this.Sync(stream, read, this.data.Length);
			}

			internal void Sync(FileStream stream, bool read, int count)
			{
				// Count is capped at the page size, so a larger request still moves at most one
				// page.
				count = ((count < this.data.Length) ? count : this.data.Length);
				bool completed = false;
				try
				{
					stream.Seek((long)this.offset, SeekOrigin.Begin);
					if (read)
					{
						if (this.CanRead())
						{
							stream.Read(this.data, 0, count);
						}
					}
					else
					{
						stream.Write(this.data, 0, count);
					}
					completed = true;
				}
				finally
				{
					// Cleared only when the file operation completes, so a failed write stays
					// flagged as dirty.
					if (completed)
					{
						this.dirty = false;
					}
				}
			}

			private bool CanRead()
			{
				return true;
			}
		}
	}
}
