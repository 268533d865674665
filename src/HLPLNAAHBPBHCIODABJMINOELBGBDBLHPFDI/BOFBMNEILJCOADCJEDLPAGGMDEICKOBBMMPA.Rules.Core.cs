namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        /// <summary>
        /// Whether the link between two rowsets lets the row of this rowset be inserted: the
        /// link's condition holds for the rowset's current row.
        /// </summary>
        internal abstract bool KBJICGJLFMMDALEKPICCOAKFHHGFGONLGLCB(AssociationList.Association association);

        /// <summary>
        /// The same for an update of the current row.
        /// </summary>
        internal abstract bool ELHDLPOOIJIHPOHAJKJFGNEDEPPLIDJGOBOK(AssociationList.Association association);

        /// <summary>
        /// The same for a delete of the current row.
        /// </summary>
        internal abstract bool JLONAKPLNCMCMDGLNKBFNDBMKHBIAIJIHPGE(AssociationList.Association association);

        /// <summary>
        /// The same for a change of the current row's key.
        /// </summary>
        internal abstract bool EIKEGFCHIGDOAAKGNBFFIBOJCEGECABNNGCE(AssociationList.Association association);

        /// <summary>
        /// Whether the child of the link lets its parent's row be updated: a change the child
        /// follows (cascaded) always passes, otherwise the link's condition must hold for the
        /// child's current row.
        /// </summary>
        internal abstract bool OCCFJGFPADMAAMJPHKHNDHIEBAFPHEFKNIIG(AssociationList.Association association, bool cascaded);

        /// <summary>
        /// The same for a delete of the parent's row.
        /// </summary>
        internal abstract bool KDEAGIOHDEMOMINLCFCDKCFFGJGNDIGBEFEB(AssociationList.Association association, bool cascaded);
    }
}
