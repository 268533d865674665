namespace VistaDB.DDA
{
    /// <summary>
    /// A .NET assembly stored in the database, with the procedures and triggers it offers.
    /// </summary>
    public interface IVistaDBAssemblyInformation : IVistaDBDatabaseObject
    {
        string FullName { get; }
        string ImageRuntimeVersion { get; }
        string VistaDBRuntimeVersion { get; }
        byte[] COFFImage { get; }
        IVistaDBClrProcedureCollection Procedures { get; }
        IVistaDBClrTriggerCollection Triggers { get; }
    }

    /// <summary>
    /// A .NET method registered as a procedure.
    /// </summary>
    public interface IVistaDBClrProcedureInformation : IVistaDBDatabaseObject
    {
        string FullHostedName { get; }
        string Signature { get; }
        string AssemblyName { get; }
    }

    /// <summary>
    /// A .NET method registered as a trigger on a table.
    /// </summary>
    public interface IVistaDBClrTriggerInformation : IVistaDBDatabaseObject
    {
        new string Name { get; }
        string FullHostedName { get; }
        string Signature { get; }
        string AssemblyName { get; }
        string TableName { get; }
        TriggerAction TriggerAction { get; }
    }

    public interface IVistaDBAssemblyCollection : IVistaDBKeyedCollection<string, IVistaDBAssemblyInformation>
    {
    }

    public interface IVistaDBClrProcedureCollection : IVistaDBKeyedCollection<string, IVistaDBClrProcedureInformation>
    {
    }

    public interface IVistaDBClrTriggerCollection : IVistaDBKeyedCollection<string, IVistaDBClrTriggerInformation>
    {
    }
}
