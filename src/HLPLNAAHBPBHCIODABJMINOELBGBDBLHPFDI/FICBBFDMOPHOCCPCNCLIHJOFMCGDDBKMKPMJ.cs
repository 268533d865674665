namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The difference between an old and a new table schema: a change entry for each column,
    /// keyed by column name, and the indexes, identities, defaults and constraints dropped,
    /// changed or added.
    /// </summary>
    internal class FICBBFDMOPHOCCPCNCLIHJOFMCGDDBKMKPMJ
    {
        internal class FLNIDFONAAPFPCCNDLBBADGBNMBNDCPKAGNG
        {
        }
    }
}
