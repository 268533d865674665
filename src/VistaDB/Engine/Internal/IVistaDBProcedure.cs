/*
 * Declares a procedure object that also reports whether it is scalar-valued.
 */
namespace VistaDB.Engine.Internal
{
    internal interface IVistaDBProcedure : IVistaDBObject, VistaDB.DDA.IVistaDBDatabaseObject
    {
        bool ScalarValued { get; }
    }
}
