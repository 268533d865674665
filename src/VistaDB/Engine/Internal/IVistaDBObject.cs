/*
 * Declares a database object that carries statement text and its compiled bytes.
 */
namespace VistaDB.Engine.Internal
{
    internal interface IVistaDBObject : VistaDB.DDA.IVistaDBDatabaseObject
    {
        string Statement { get; }
        byte[] GetCompiledStatement();
    }
}
