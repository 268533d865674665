namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	internal abstract partial class CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN
	{
		/// <summary>
		/// An environment setting whose change is passed on to the open tables and their indexes.
		/// </summary>
		internal enum Settings
		{
		}
	}
}
