namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// Makes the value of a target column that has no source column in a column mapping.
	/// </summary>
	internal abstract class BLIEBKNKBCHOIFFIMFPEABHGPKIKLCJCMDJG
	{
		internal abstract void FHFLBGCOEJGPKCBMFIAJDJILDEBEEMLNOAKH(Row targetRow);
	}
}
