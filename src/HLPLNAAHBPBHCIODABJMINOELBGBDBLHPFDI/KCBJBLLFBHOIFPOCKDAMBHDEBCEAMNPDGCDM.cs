namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// A filter map standing for one fixed value for every row; it holds no bitmap.
	/// </summary>
	internal class KCBJBLLFBHOIFPOCKDAMBHDEBCEAMNPDGCDM : NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM
	{
		private TriState.Value value;

		internal KCBJBLLFBHOIFPOCKDAMBHDEBCEAMNPDGCDM(TriState.Value value)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.value = value;
		}

		public override bool GNJBOKEHNAIPOJJBELBHAMANDKHMNDDDJOCB()
		{
			return true;
		}

		internal TriState.Value BNKBJEAHBBDPJFGAPINOLLIGKIDFJFGJCEEO()
		{
			return value;
		}
	}
}
