using System;
using System.Collections.Generic;

namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
	/// <summary>
	/// The disk side of the row sort buffer. Each spill is a run of rows in key order, written to
	/// a temporary storage file; the queue then hands out the rows of all runs merged in key
	/// order. With compress set, packed columns are stored against the row before them.
	/// </summary>
	internal class OKCCOAHDLOLGELPJOMOCDFPHPMAHCDBJPLCI : IDisposable
	{
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern;
		private EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL.JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM engine;
		private bool compress;
		private int pageSize;
		private VistaDB.IO.StorageFile file;
		private RunQueue queue;
		private Run current;

		internal OKCCOAHDLOLGELPJOMOCDFPHPMAHCDBJPLCI(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern, EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL.JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM engine, bool compress)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.pattern = pattern;
			this.engine = engine;
			this.compress = compress;
			pageSize = OCMFAEBODHHEMKMKOFLNGOLNCMNMKIPHJGGO.NMCMNGFIEGGNIOCPHKGDKHHCBNKNJLPEJANF(pattern);
			queue = new RunQueue();
		}

		internal RunQueue GOJCLJBIFIAKFEJJHLOKPOINILGJNLIHDFPB()
		{
			return queue;
		}

		/// <summary>
		/// Writes out the part-filled last block of the run being written, so that it can be read.
		/// </summary>
		internal void ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB()
		{
			if (current == null)
			{
				return;
			}
			current.Flush();
			current = null;
		}

		/// <summary>
		/// Starts a run of count rows, written in blocks of pageCount pages. The temporary file is
		/// made with the first run and deleted when this is disposed.
		/// </summary>
		internal Run CMCCODKLJGMPEABHKNJKGDFNINMKEMMMOAKO(int count, int pageCount)
		{
			if (file == null)
			{
				file = engine.CreateTemporaryItem(pageSize, false, false);
			}
			current = new Run(this, count, pageCount);
			queue.Add(current);
			return current;
		}

		/// <summary>
		/// Ends the writing and sets each run not read yet on its first row, so that the queue gives
		/// the rows of every run in key order.
		/// </summary>
		internal void PLEIMAALPENKLEDNFLBKJIAGHKCONKELMELO()
		{
			ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB();
			foreach (Run run in queue)
			{
				run.Start();
			}
		}

		public void Dispose()
		{
			queue.Clear();
			current = null;
			if (file != null)
			{
				engine.RemoveItem(file);
				file = null;
			}
		}

		internal class RunQueue : List<Run>
		{
			internal RunQueue()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}

			/// <summary>
			/// Rows not handed out yet.
			/// </summary>
			internal int BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH()
			{
				int count = 0;
				foreach (Run run in this)
				{
					count += run.Left;
				}
				return count;
			}

			/// <summary>
			/// Takes the smallest first row of the runs; of equal rows, that of the earlier run. Null
			/// once every run is read out.
			/// </summary>
			internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row HMBFKMNDCONPELKNHEFBAMNKEPKIAOKDKHDN()
			{
				Run first = null;
				foreach (Run run in this)
				{
					if (run.Head != null && (first == null || run.Head - first.Head < 0))
					{
						first = run;
					}
				}
				return first == null ? null : first.Take();
			}
		}

		internal class Run
		{
			private OKCCOAHDLOLGELPJOMOCDFPHPMAHCDBJPLCI owner;
			private int pageCount;
			private byte[] block;
			// Bytes of the block filled while writing; the read position in it while reading.
			private int used;
			private List<ulong> blocks;
			private int blockIndex;
			private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row previous;
			private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row head;
			private int left;
			private bool started;

			internal Run(OKCCOAHDLOLGELPJOMOCDFPHPMAHCDBJPLCI owner, int count, int pageCount)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.owner = owner;
				this.pageCount = pageCount;
				left = count;
				block = new byte[pageCount * owner.pageSize];
				blocks = new List<ulong>();
			}

			internal int Left
			{
				get { return left; }
			}

			internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Head
			{
				get { return head; }
			}

			/// <summary>
			/// Appends a row: its length in four bytes, then the row as it writes itself.
			/// Records run on across blocks.
			/// </summary>
			internal void ALHOIMOMACDEDFDAGLIGNILECDBEKFIBPLMN(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row)
			{
				HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row packedAgainst = owner.compress ? previous : null;
				byte[] record = new byte[4 + row.GetMemoryApartment(packedAgainst)];
				VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((uint)(record.Length - 4), record, 0, 4);
				row.KAOEEJKOANIDMJKMLHAKOBDGKGFHBJKGPOLE(record, 4, packedAgainst);
				previous = row;
				int offset = 0;
				while (offset < record.Length)
				{
					int size = Math.Min(record.Length - offset, block.Length - used);
					Array.Copy(record, offset, block, used, size);
					used += size;
					offset += size;
					if (used == block.Length)
					{
						Flush();
					}
				}
			}

			/// <summary>
			/// Writes the filled part of the block to newly allocated pages.
			/// </summary>
			internal void Flush()
			{
				if (used == 0)
				{
					return;
				}
				ulong position = owner.file.AllocatePages(pageCount, owner.pageSize);
				int count = used;
				int offset = 0;
				while (count > 0)
				{
					offset = owner.file.WriteBlock(null, position + (ulong)offset, block, offset, ref count);
				}
				blocks.Add(position);
				used = 0;
			}

			internal void Start()
			{
				if (started)
				{
					return;
				}
				started = true;
				previous = null;
				// A full block read position makes the first read load the first block.
				used = block.Length;
				head = left > 0 ? Read() : null;
			}

			internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Take()
			{
				// The next row is read before this one is handed out, so changes to it cannot reach
				// the row the next one is packed against.
				HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row = head;
				left--;
				head = left > 0 ? Read() : null;
				return row;
			}

			private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Read()
			{
				byte[] header = new byte[4];
				Fill(header);
				byte[] record = new byte[BitConverter.ToInt32(header, 0)];
				Fill(record);
				HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row = owner.pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
				row.HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB(record, 0, owner.compress ? previous : null);
				previous = row;
				return row;
			}

			private void Fill(byte[] buffer)
			{
				int offset = 0;
				while (offset < buffer.Length)
				{
					if (used == block.Length)
					{
						ulong position = blocks[blockIndex++];
						int count = block.Length;
						int read = 0;
						while (count > 0)
						{
							read = owner.file.ReadBlock(null, position + (ulong)read, block, read, ref count);
						}
						used = 0;
					}
					int size = Math.Min(buffer.Length - offset, block.Length - used);
					Array.Copy(block, used, buffer, offset, size);
					used += size;
					offset += size;
				}
			}
		}
	}
}
