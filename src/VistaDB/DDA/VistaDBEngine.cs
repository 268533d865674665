using System.Globalization;
using System.IO;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;

namespace VistaDB.DDA
{
	/// <summary>
	/// The library's way in: creates and opens database files.
	/// </summary>
	public static class VistaDBEngine
	{
		private static readonly int PageSize = 8 * VistaDB.IO.StorageFile.DefaultBlockSize;

		/// <summary>
		/// Creates a database file, encrypted when a phrase is given, and returns it open.
		/// </summary>
		public static IVistaDBDatabase CreateDatabase(string fileName, string encryptionPhrase)
		{
			Database database = NewDatabase(fileName, encryptionPhrase, CultureInfo.CurrentCulture);
			database.CGEFFNPMBKKNEADNHLBLMBFDBCKNIIAJMEAO(new VistaDB.IO.StorageFile.AccessOptions(FileMode.CreateNew, false, false, FileAccess.ReadWrite, false, false), 0uL, false);
			return database;
		}

		/// <summary>
		/// Opens a database file; the phrase must be the one it was created with.
		/// </summary>
		public static IVistaDBDatabase OpenDatabase(string fileName, bool exclusive, bool readOnly, string encryptionPhrase)
		{
			Database database = NewDatabase(fileName, encryptionPhrase, CultureInfo.CurrentCulture);
			try
			{
				database.JCJNLDDDNLJEEEGJEFKKEOHGKBIEGJIMDDDN(new VistaDB.IO.StorageFile.AccessOptions(FileMode.Open, !exclusive, false, readOnly ? FileAccess.Read : FileAccess.ReadWrite, false, false), 0uL);
			}
			catch
			{
				// A refused open (a wrong phrase, a damaged header) leaves the file closed again.
				database.Dispose();
				throw;
			}
			return database;
		}

		private static Database NewDatabase(string fileName, string encryptionPhrase, CultureInfo culture)
		{
			IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.EncryptionKey key = string.IsNullOrEmpty(encryptionPhrase) ? IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.EncryptionKey.GetEmpty() : IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.EncryptionKey.Create(encryptionPhrase);
			Connection connection = new Connection(culture);
			Database database = Database.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(fileName, connection, key, PageSize, culture.LCID, false, false);
			connection.Database = database;
			return database;
		}

		/// <summary>
		/// The connection the expressions of a database run in: it finds the tables the
		/// database has open by name.
		/// </summary>
		private sealed class Connection : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM
		{
			private readonly CultureInfo culture;

			internal Database Database;

			internal Connection(CultureInfo culture)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.culture = culture;
			}

			internal override int LCID
			{
				get { return culture.LCID; }
			}

			internal override BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Lookup(string name)
			{
				return Database == null ? null : Database.FindOpenStorage(name, false);
			}

			internal override BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Lookup(char[] source, int index, bool caseSensitive)
			{
				// The longest name that stands at the index and ends where the identifier ends.
				int end = index;
				while (end < source.Length && (char.IsLetterOrDigit(source[end]) || source[end] == '_'))
					end++;
				return Database == null ? null : Database.FindOpenStorage(new string(source, index, end - index), caseSensitive);
			}
		}
	}
}
