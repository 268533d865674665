namespace VistaDB
{
    /// <summary>
    /// A typed value; its members come with the files that call them.
    /// </summary>
    public interface IVistaDBValue
    {
    }
}
