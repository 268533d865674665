namespace VistaDB.DDA
{
    /// <summary>
    /// What a foreign key does to referencing rows when the referenced row changes. The values
    /// match System.Data.Rule, to and from which the engine casts them.
    /// </summary>
    public enum VistaDBReferentialIntegrity
    {
        None = 0,
        Cascade = 1,
        SetNull = 2
    }

    /// <summary>
    /// The kind of long operation a progress report is about.
    /// </summary>
    public enum VistaDBOperationStatusTypes
    {
        IndexOperation,
        ConstraintOperation,
        DataExportOperation,
        ViewOperation,
        SqlProcOperation
    }

    /// <summary>
    /// What an XML import reads; any other mode reads the schema from the file as well.
    /// </summary>
    public enum VistaDBXmlReadMode
    {
        DataOnly,
        SchemaOnly
    }

    /// <summary>
    /// What an XML export writes; any other mode writes both schema and data.
    /// </summary>
    public enum VistaDBXmlWriteMode
    {
        DataOnly,
        SchemaOnly
    }
}
