namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal class NCharField : VarCharField
	{
		internal NCharField(NCharField e)
            : base(e)
        {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

    	protected override PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ.BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool e)
        {
            // Overridden so that a copy stays an NCharField instead of becoming a VarCharField.
            return new NCharField(this);
        }
	}
}
