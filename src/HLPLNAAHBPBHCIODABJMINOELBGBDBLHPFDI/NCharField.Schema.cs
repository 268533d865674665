namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class NCharField
	{
		/// <summary>
		/// The code page a Unicode character column gets when none is given.
		/// </summary>
		internal static readonly int AKFMFPOGLNCFJAKPMAIGIFOCFDCIDLGEDNPF = CharField.UnicodeCodePage;
	}
}
