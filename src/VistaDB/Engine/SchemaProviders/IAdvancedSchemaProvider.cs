/*
 * Declares a provider with a priority that takes a schema node and a build context and returns a
 * node.
 */
using VistaDB;
using VistaDB.DDA;

namespace VistaDB.Engine.SchemaProviders
{
    internal interface IAdvancedSchemaProvider
    {
        int Priority { get; }
        SchemaNode Provide(SchemaNode schema, SchemaBuilder.BuildContext kg);
    }
}
