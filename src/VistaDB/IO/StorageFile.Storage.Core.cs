using System.IO;

namespace VistaDB.IO
{
	internal partial class StorageFile
	{
		/// <summary>
		/// Whether the file is a temporary one, deleted when it is closed; the files opened next
		/// to it for the same database are temporary as well.
		/// </summary>
		internal bool ABHMBPJLEEIEDAOOFGEHKMFLCDEFBKPEJOLH()
		{
			return options.IsTemporary();
		}

		internal partial class AccessOptions
		{
			/// <summary>
			/// Options of a storage the engine opens: shared opens let other handles read and
			/// write (or only read, with readShare), a temporary storage is hidden and deleted
			/// when it is closed.
			/// </summary>
			internal AccessOptions(FileMode mode, bool shared, bool readShare, FileAccess access, bool isolatedStorage, bool temporary)
				: this(mode, shared ? (readShare ? FileShare.Read : FileShare.ReadWrite) : FileShare.None, access, temporary ? FileAttributes.Temporary | FileAttributes.Hidden | FileAttributes.NotContentIndexed : FileAttributes.Normal, false, temporary, isolatedStorage)
			{
			}
		}
	}
}
