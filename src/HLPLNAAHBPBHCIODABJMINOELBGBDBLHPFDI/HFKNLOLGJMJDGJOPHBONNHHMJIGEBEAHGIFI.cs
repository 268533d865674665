namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// The transaction log of one table: a storage that records, per transaction, the rows a
    /// transaction changed so that they are committed or rolled back together.
    /// </summary>
    internal partial class HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI : DataStorage
    {
    }
}
