/*
 * Adds a settable expression and description to a database object.
 */
namespace VistaDB.Engine.Internal
{
    internal interface IVistaDBIndex : VistaDB.DDA.IVistaDBDatabaseObject
    {
        string Expression { get; set; }
        string Description { get; set; }
    }
}
