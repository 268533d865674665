using System;

namespace VistaDB.Diagnostic
{
    public partial class VistaDBSQLException
    {
        /// <summary>
        /// An error in SQL text caused by another exception, with the line and column where it
        /// was found.
        /// </summary>
        public VistaDBSQLException(Exception innerException, int errorId, string hint, int lineNo, int columnNo)
            : base(innerException, errorId, hint + " (line " + lineNo + ", column " + columnNo + ")")
        {
        }
    }
}
