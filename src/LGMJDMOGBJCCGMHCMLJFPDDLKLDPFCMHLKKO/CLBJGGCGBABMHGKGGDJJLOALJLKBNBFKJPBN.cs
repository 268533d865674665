using System;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	/// <summary>
	/// The connection an expression runs in. The expression parser asks it for the storages
	/// open in it by name.
	/// </summary>
	internal abstract partial class CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN
	{
		internal abstract HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Lookup(string name);

		/// <summary>
		/// The storage whose name stands at the index of the source, or null.
		/// </summary>
		internal abstract HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA Lookup(char[] source, int index, bool caseSensitive);
	}
}
