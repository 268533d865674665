using System;

namespace VistaDB.Diagnostic
{
    public partial class VistaDBException
    {
        /// <summary>
        /// Whether this error or any engine error nested in its chain of inner exceptions has
        /// the given code.
        /// </summary>
        internal bool Contains(int errorId)
        {
            for (Exception error = this; error != null; error = error.InnerException)
            {
                VistaDBException engineError = error as VistaDBException;
                if (engineError != null && engineError.ErrorId == errorId)
                    return true;
            }
            return false;
        }
    }
}
