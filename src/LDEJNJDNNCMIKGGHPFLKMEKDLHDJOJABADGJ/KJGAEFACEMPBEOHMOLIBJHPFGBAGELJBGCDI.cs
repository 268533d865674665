namespace LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ
{
    /// <summary>
    /// Readies the engine's shared state. Constructors, static ones too, call it first; only the
    /// first call does the work.
    /// </summary>
    internal static class KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI
    {
        private static bool initialized;
        private static readonly object syncRoot = new object();

        internal static void LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC()
        {
            if (initialized)
                return;

            lock (syncRoot)
            {
                initialized = true;
            }
        }
    }
}
