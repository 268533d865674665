/*
 * Defines signature classes that each forward their text and position to the shared base
 * constructor, fixing the Operations kind, a priority and an Unknown VistaDB type. Bracket and
 * delimiter signatures get minimum priority, while the group, block and no-mark signatures get
 * maximum priority. NoMarkSignature is the only one that sets any state after the base call.
 */
namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL
{
    using LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ;
    using VistaDB;

    internal class NoMarkSignature : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Passes no text, only the position e, and sets the inherited flag to true after the base
        /// constructor has run.
        /// </summary>
        internal NoMarkSignature(int e) : base((string)null, e, Operations.Nomark, Priorities.MaximumPriority, VistaDBType.Unknown)
        {
            KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.KDOJHLFBHOHEGNDOBFLFOAEFKPGEFOHMELNI = true;
        }
    }

    internal class LeftBracketSignature : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Passes null in the slot where the right bracket and delimiter pass "(", and a fixed ")"
        /// in the last text slot.
        /// </summary>
        internal LeftBracketSignature(string e, int i, int p)
            : base(e, i, Operations.BgnGroup, Priorities.MinPriority, VistaDBType.Unknown, null, ",", ' ', ")", p)
        {
            KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }

    internal class RightBracketSignature : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Passes its own text e in the slot where the other bracket passes a fixed ")".
        /// </summary>
        internal RightBracketSignature(string e, int i, int p) :
            base(e, i, Operations.EndGroup, Priorities.MinPriority, VistaDBType.Unknown, "(", ",", ' ', e, p)
        {
            KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }

    internal class DelimiterSignature : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Passes its own text e in the slot where both brackets pass ",".
        /// </summary>
        internal DelimiterSignature(string e, int i, int p)
            : base(e, i, Operations.Delimiter, Priorities.MinPriority, VistaDBType.Unknown, "(", e, ' ', ")", p)
        {
            KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }

    internal class BeginGroupSignature : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Shares BgnGroup with the left bracket but takes maximum priority and the shorter base
        /// constructor.
        /// </summary>
        internal BeginGroupSignature(string e, int i) : base(e, i, Operations.BgnGroup, Priorities.MaximumPriority, VistaDBType.Unknown)
        {
            KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }

    internal class BeginBlockSignature : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Position p fills both int slots, the last offset by one, so p = 4 passes 4 and 5; i
        /// takes the slot where brackets pass ")".
        /// </summary>
        internal BeginBlockSignature(string e, string i, int p)
            : base(e, p, Operations.BgnGroup, Priorities.MaximumPriority, VistaDBType.Unknown, "", " ", ' ', i, p + 1)
        {
            KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }

    internal class EndBlockSignature : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        /// <summary>
        /// Passes e twice, as the text and where brackets pass "(", and passes no trailing int.
        /// </summary>
        internal EndBlockSignature(string e, string i, int p) : base(e, p, Operations.EndGroup, Priorities.MaximumPriority, VistaDBType.Unknown, e, " ", ' ', i)
        {
            KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
}
