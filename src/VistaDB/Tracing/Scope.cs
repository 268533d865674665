using System;
using System.Diagnostics;

namespace VistaDB.Tracing
{
    /// <summary>
    /// A traced stretch of work: leaving it writes its message under its title to the trace
    /// listeners.
    /// </summary>
    internal sealed class Scope : IDisposable
    {
        private readonly string title;
        private readonly string message;

        private Scope(string title, string message)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.title = title;
            this.message = message;
        }

        internal static Scope Enter(string title, string message)
        {
            return new Scope(title, message);
        }

        public void Dispose()
        {
            Trace.WriteLine(message, title);
        }
    }
}
