namespace VistaDB.Engine.SchemaProviders
{
    /// <summary>
    /// A node of the schema tree that schema providers take and return.
    /// </summary>
    internal class SchemaNode
    {
    }

    /// <summary>
    /// Builds the schema tree by passing a node through the schema providers.
    /// </summary>
    internal class SchemaBuilder
    {
        /// <summary>
        /// The state of one build, handed to each provider with the node.
        /// </summary>
        internal class BuildContext
        {
        }
    }
}
