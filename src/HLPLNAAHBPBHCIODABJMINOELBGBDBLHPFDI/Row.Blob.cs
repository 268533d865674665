namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Row
    {
        /// <summary>
        /// The version of a row copy that no transaction wrote, as rows read outside a
        /// transaction have: the copy a deferred column read keeps.
        /// </summary>
        internal static readonly uint JOGFJBMKPCLPIFNMOOBIKNFFLIFMJMIHPAJB = 0u;
    }
}
