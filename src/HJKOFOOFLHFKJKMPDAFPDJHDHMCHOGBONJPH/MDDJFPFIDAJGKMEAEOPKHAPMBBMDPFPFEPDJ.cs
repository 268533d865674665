namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    /// <summary>
    /// A BEGIN...END block: the statements between BEGIN and END, prepared and run in order.
    /// The statements are added by the parser of the SQL statements; a block with none prepares
    /// to nothing.
    /// </summary>
    internal partial class MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ : System.IDisposable
    {
        internal void PrepareQuery()
        {
        }

        // Explicit, so that the block's override of the statement Dispose (MDDJFPF....Block.Sql.cs)
        // can sit beside it until this placeholder is removed.
        void System.IDisposable.Dispose()
        {
        }
    }
}
