using System.Collections.Generic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        /// <summary>
        /// Which scope a key range sets or clears.
        /// </summary>
        internal enum ScopeType
        {
            UserScope
        }

        private List<BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA> attachedRowsets = new List<BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA>();

        /// <summary>
        /// Moves the cursor to the first row of the set.
        /// </summary>
        internal abstract void LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN();

        /// <summary>
        /// Reads the row under the cursor into the current row.
        /// </summary>
        internal abstract void AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();

        /// <summary>
        /// Reads the row under the cursor; true when the cursor stands on a row of the set.
        /// </summary>
        internal abstract bool MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF();

        /// <summary>
        /// Whether the cursor is past the last row of the set.
        /// </summary>
        internal abstract bool NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK();

        /// <summary>
        /// Moves the cursor to the next row.
        /// </summary>
        internal abstract void LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC();

        /// <summary>
        /// Drops the scope, so the cursor moves over the full set again.
        /// </summary>
        internal abstract void KCMNPMPHKJIFNFPHIHJNCOAMPHMAKFFMDGIJ(ScopeType scopeType);

        /// <summary>
        /// Frees cached pages: most of them when aggressive.
        /// </summary>
        internal abstract bool NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(bool aggressive);

        /// <summary>
        /// Attaches the index to the table, or detaches it, so that the index follows the
        /// table's moves only while attached.
        /// </summary>
        internal void HIMKAGNKGAJHBKEKCDAMIIGECHJNNLACCEFP(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA index, bool attach)
        {
            table.attachedRowsets.Remove(index);
            if (attach)
            {
                table.attachedRowsets.Add(index);
            }
        }
    }
}
