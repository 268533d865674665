namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class JKNLFDBMMIEJGNCAFOCOAGIOEPEIHNIGFPJD
	{
		/// <summary>
		/// The page size the header gives: its stored count of blocks times the block size.
		/// </summary>
		internal int OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK()
		{
			return (short)base[pageCountIndex].Value * VistaDB.IO.StorageFile.DefaultBlockSize;
		}

		/// <summary>
		/// The flag stored right after the sequence: whether names and values are compared with
		/// case.
		/// </summary>
		internal bool KKCKKAJANGAKGEKJGGBJNOPFEKJJENLAGJEP()
		{
			return (bool)base[sequenceIndex + 1].Value;
		}

		internal void PIBMNGAOGGHHJFBFLFGLGGEGGBEPBJCBMJBL(bool value)
		{
			GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(KKCKKAJANGAKGEKJGGBJNOPFEKJJENLAGJEP() != value);
			base[sequenceIndex + 1].Value = value;
		}
	}
}
