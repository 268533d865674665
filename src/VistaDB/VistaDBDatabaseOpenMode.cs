namespace VistaDB
{
    /// <summary>
    /// How a database is opened; only the read-only modes are named by the engine so far.
    /// </summary>
    public enum VistaDBDatabaseOpenMode
    {
        ExclusiveReadOnly,
        NonexclusiveReadOnly,
        SharedReadOnly
    }
}
