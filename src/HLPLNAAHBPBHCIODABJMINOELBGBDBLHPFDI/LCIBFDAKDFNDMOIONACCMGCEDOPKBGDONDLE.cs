namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A temporary storage in memory, shaped after a pattern row; holds the INSERTED and
    /// DELETED rows a trigger reads.
    /// </summary>
    internal partial class LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE : DataStorage
    {
    }
}
