namespace VistaDB
{
    /// <summary>
    /// A typed value that may be null.
    /// </summary>
    public interface IVistaDBValue
    {
        VistaDBType Type { get; }
        bool IsNull { get; }
        object Value { get; set; }
    }
}
