namespace VistaDB.Engine.Core
{
    /// <summary>
    /// The state of a transaction as another one sees it.
    /// </summary>
    internal enum TpStatus
    {
        Active,
        Rollback
    }
}
