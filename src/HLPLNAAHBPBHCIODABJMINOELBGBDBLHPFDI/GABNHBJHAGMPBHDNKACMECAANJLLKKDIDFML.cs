namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A byte array kept in pages of its own: the row holds only its length and the positions of
    /// its pages. An index node keeps here the keys that do not fit in its page.
    /// </summary>
    internal class GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML : LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK
    {
        internal GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML() : base(VistaDB.VistaDBType.VarBinary)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML(GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML source) : base(source)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML(this);
        }
    }
}
