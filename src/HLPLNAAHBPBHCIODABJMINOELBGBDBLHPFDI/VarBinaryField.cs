namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A VarBinary or Image column: the bytes kept in pages outside the row, or in the row when
    /// they are few.
    /// </summary>
    internal class VarBinaryField : LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK
    {
        internal VarBinaryField()
            : base(VistaDB.VistaDBType.VarBinary)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal VarBinaryField(VarBinaryField source)
            : base(source)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new VarBinaryField(this);
        }
    }
}
