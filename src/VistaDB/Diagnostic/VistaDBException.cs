using System;

namespace VistaDB.Diagnostic
{
    /// <summary>
    /// An engine error, known by its code. The message is looked up from the code; a hint names
    /// the object the error is about.
    /// </summary>
    public partial class VistaDBException : Exception
    {
        private readonly int errorId;

        public VistaDBException(int errorId)
            : this(null, errorId, null)
        {
        }

        public VistaDBException(int errorId, string hint)
            : this(null, errorId, hint)
        {
        }

        public VistaDBException(Exception innerException, int errorId)
            : this(innerException, errorId, null)
        {
        }

        public VistaDBException(Exception innerException, int errorId, string hint)
            : base(GetMessage(errorId, hint), innerException)
        {
            this.errorId = errorId;
        }

        public int ErrorId
        {
            get { return errorId; }
        }

        internal static string GetMessage(int errorId, string hint)
        {
            string message = "VistaDB error " + errorId;
            return string.IsNullOrEmpty(hint) ? message : message + ": " + hint;
        }
    }

    /// <summary>
    /// An error in SQL text, with the line and column where it was found.
    /// </summary>
    public partial class VistaDBSQLException : VistaDBException
    {
        public VistaDBSQLException(int errorId, string hint, int lineNo, int columnNo)
            : base(errorId, hint + " (line " + lineNo + ", column " + columnNo + ")")
        {
        }
    }

    /// <summary>
    /// An error raised by the data-binding helpers over a table.
    /// </summary>
    public class VistaDBDataTableException : VistaDBException
    {
        public VistaDBDataTableException(int errorId)
            : base(errorId)
        {
        }

        public VistaDBDataTableException(Exception innerException, int errorId)
            : base(innerException, errorId)
        {
        }
    }

    /// <summary>
    /// Named error codes. A lock that is not free carries the code the storage file raises for a
    /// region locked already.
    /// </summary>
    public enum VistaDBErrorCodes
    {
        LockNotFree = 162,
        LockGeneralError
    }
}
