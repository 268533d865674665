namespace VistaDB
{
    /// <summary>
    /// The data types a column or a SQL value can hold. Unknown stays last: the conversion table
    /// is sized by it.
    /// </summary>
    public enum VistaDBType
    {
        Char,
        NChar,
        VarChar,
        NVarChar,
        Text,
        NText,
        TinyInt,
        SmallInt,
        Int,
        BigInt,
        Real,
        Float,
        Decimal,
        Money,
        SmallMoney,
        Bit,
        DateTime,
        SmallDateTime,
        Image,
        VarBinary,
        UniqueIdentifier,
        Timestamp,
        Unknown
    }
}
