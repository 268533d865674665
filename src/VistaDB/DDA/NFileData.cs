namespace VistaDB.DDA.NFileData
{
    /// <summary>
    /// A database file as the record lock manager locks it: the whole file, or one row's
    /// offset.
    /// </summary>
    internal interface IDiskFile
    {
        string Name { get; }
        void LockExtend(int position, int size);
        void UnlockExtend(int position, int size);
        void LockWrite(uint rowOffset);
        void UnlockWrite(uint rowOffset);
    }
}
