/*
 * Decides whether a link, given as an association, holds for the current row. Four overrides pass
 * the association straight to LinkHolds, which evaluates the association's condition against the
 * row FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG returns and reports whether it came out true. The two
 * overrides that take a cascaded flag count the link as holding when the flag is set, without
 * evaluating any condition.
 */
namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        internal override bool KBJICGJLFMMDALEKPICCOAKFHHGFGONLGLCB(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.AssociationList.Association association)
        {
            return LinkHolds(association);
        }

        internal override bool ELHDLPOOIJIHPOHAJKJFGNEDEPPLIDJGOBOK(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.AssociationList.Association association)
        {
            return LinkHolds(association);
        }

        internal override bool JLONAKPLNCMCMDGLNKBFNDBMKHBIAIJIHPGE(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.AssociationList.Association association)
        {
            return LinkHolds(association);
        }

        internal override bool EIKEGFCHIGDOAAKGNBFFIBOJCEGECABNNGCE(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.AssociationList.Association association)
        {
            return LinkHolds(association);
        }

        /// <summary>
        /// With cascaded true the || stops early, so LinkHolds is not called and no condition is
        /// evaluated.
        /// </summary>
        internal override bool OCCFJGFPADMAAMJPHKHNDHIEBAFPHEFKNIIG(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.AssociationList.Association association, bool cascaded)
        {
            return cascaded || LinkHolds(association);
        }

        internal override bool KDEAGIOHDEMOMINLCFCDKCFFGJGNDIGBEFEB(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.AssociationList.Association association, bool cascaded)
        {
            return cascaded || LinkHolds(association);
        }

        /// <summary>
        /// Whether the link's condition holds for the current row; a link without a condition
        /// always holds.
        /// </summary>
        private bool LinkHolds(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.AssociationList.Association association)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI condition = association.GetAction();
            if (condition == null)
            {
                return true;
            }
            // The condition must be evaluated before GetIsTrue reads its result.
            condition.Evaluate(FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG());
            return condition.GetIsTrue();
        }
    }
}
