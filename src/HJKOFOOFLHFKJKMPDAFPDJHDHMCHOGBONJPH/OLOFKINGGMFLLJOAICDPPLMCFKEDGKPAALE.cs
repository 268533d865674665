/*
 * Joins two row sources under an optional condition and exposes the joined pair as a single row
 * source of the same interface. The abstract base owns the two sources and the condition. It
 * passes preparation, change flags, rebinding and the AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH call on
 * to both sides, and it advances them like an odometer. Each subclass supplies only MoveToMatch,
 * which decides how the left and right rows are paired. FindRightMatch is the shared scan that
 * evaluates the condition against the current right rows.
 */
using System;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    internal abstract class BPLAMDNNOIBPDDCNIDGPKPDPLMOCDEDLAJEO : AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL
    {
        #region Join evaluation

        /// <summary>
        /// Boolean join predicate; null only for the subclass that pairs rows without a condition.
        /// Prepare may replace it with a constant form.
        /// </summary>
        protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM condition;
        protected AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL leftSource;
        protected AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL rightSource;

        protected BPLAMDNNOIBPDDCNIDGPKPDPLMOCDEDLAJEO(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM condition, AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL left, AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL right)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.condition = condition;
            leftSource = left;
            rightSource = right;
        }

        protected abstract bool MoveToMatch(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context);

        /// <summary>
        /// Scans forward on the right side from its current row and stops on the first row where
        /// the condition evaluates to non-null true. It returns false once the right side has no
        /// row or cannot advance. This needs a non-null condition; the condition-less subclass
        /// never calls it.
        /// </summary>
        protected bool FindRightMatch(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
        {
            while (rightSource.EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(context))
            {
                VistaDB.Engine.Internal.IVistaDBColumnEx value = condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                // A null result counts as no match, so unknown comparisons drop the pair just as
                // false ones do.
                if (!value.IsNull && (bool)value.Value)
                {
                    return true;
                }
                if (!rightSource.Next(context))
                {
                    return false;
                }
            }
            return false;
        }

        #endregion Join evaluation

        #region AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL Members

        /// <summary>
        /// Right is the inner side: it is advanced first, and the left side moves only when the
        /// right side reports no further row, because || short-circuits.
        /// </summary>
        public bool Next(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
        {
            return rightSource.Next(context) ||
                   leftSource.Next(context);
        }

        public bool EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
        {
            // MoveToMatch is skipped entirely when neither side has a row.
            return RowAvailable && MoveToMatch(context);
        }

        public void AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH()
        {
            leftSource.AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH();
            rightSource.AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH();
        }

        public bool IsEquals(AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL other)
        {
            if (other == null || GetType() != other.GetType())
            {
                return false;
            }
            BPLAMDNNOIBPDDCNIDGPKPDPLMOCDEDLAJEO join = (BPLAMDNNOIBPDDCNIDGPKPDPLMOCDEDLAJEO)other;
            // The sources are compared structurally, but the conditions are compared with ==.
            return leftSource.IsEquals(join.leftSource) &&
                   rightSource.IsEquals(join.rightSource) &&
                   condition == join.condition;
        }

        public void Prepare()
        {
            if (condition != null)
            {
                // The condition is prepared before either source, and its declared type must be
                // Bit, otherwise error 557 is thrown.
                SignatureType signatureType = condition.Prepare();
                if (condition.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() != VistaDB.VistaDBType.Bit)
                {
                    throw new VistaDB.Diagnostic.VistaDBSQLException(557, String.Empty, condition.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(),
                        condition.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                }
                // A constant condition that is not already Immutable is evaluated once and
                // replaced by the object LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM builds from its
                // value, so later rows reuse that value.
                if (signatureType == SignatureType.Constant &&
                    condition.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() != CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.Immutable)
                {
                    condition = CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), condition.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG());
                }
            }
            leftSource.Prepare();
            rightSource.Prepare();
        }

        /// <summary>
        /// Returns false as soon as the condition (unless it is Immutable), the null context, the
        /// left side or the right side fails. The two sides are checked in order, left then right.
        /// </summary>
        public bool PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
        {
            if (condition != null &&
                condition.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() != CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.Immutable &&
                !condition.PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(context))
            {
                return false;
            }
            if (context == null)
            {
                return false;
            }
            // Count is sampled before each side. If a side grows a context that was already
            // non-empty, IDJAAIJKONIFBNBIKNCODGLLALBPOJOLNIAE is called. For example, 2 becoming 3
            // triggers the call, while 0 becoming 1 does not.
            int count = context.Count;
            if (!leftSource.PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(context))
            {
                return false;
            }
            if (count > 0 && context.Count > count)
            {
                context.IDJAAIJKONIFBNBIKNCODGLLALBPOJOLNIAE();
            }
            count = context.Count;
            if (!rightSource.PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(context))
            {
                return false;
            }
            if (count > 0 && context.Count > count)
            {
                context.IDJAAIJKONIFBNBIKNCODGLLALBPOJOLNIAE();
            }
            return true;
        }

        public void KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL()
        {
            if (condition != null)
            {
                condition.SetChanged();
            }
            leftSource.KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL();
            rightSource.KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL();
        }

        public void IIPBCEHJJPEGJOKAHPBDGCAKNPIFCAMHFMJM()
        {
            if (condition != null)
            {
                condition.ClearChanged();
            }
            leftSource.IIPBCEHJJPEGJOKAHPBDGCAKNPIFCAMHFMJM();
            rightSource.IIPBCEHJJPEGJOKAHPBDGCAKNPIFCAMHFMJM();
        }

        /// <summary>
        /// True while at least one side still has a row, which lets an outer pairing continue when
        /// only one side is positioned.
        /// </summary>
        public bool RowAvailable
        {
            get { return leftSource.RowAvailable || rightSource.RowAvailable; }
        }

        public bool RowUpdated
        {
            get { return leftSource.RowUpdated || rightSource.RowUpdated; }
        }

        public virtual bool OuterRow
        {
            get { return false; }
        }

        /// <summary>
        /// Both sources are rebound and replaced. Index is passed by ref, so the left side takes
        /// its indices before the right side does. The same outerSide flag goes to both sides.
        /// </summary>
        public virtual AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(VistaDB.DDA.IVistaDBTableNameCollection tableNames,
                                                                                                   LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF resolver,
                                                                                                   GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM parent,
                                                                                                   bool outerSide, ref int index)
        {
            leftSource = leftSource.FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(tableNames, resolver, parent, outerSide, ref index);
            rightSource = rightSource.FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(tableNames, resolver, parent, outerSide, ref index);
            return this;
        }

        public AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL COAPICKGPLAHPKLBDJLCNJILNGMIFMPFFLCH()
        {
            return leftSource;
        }

        public AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL JMLNCJBKHPLHBPPBCBEBHNBIDHFHEBMBIILJ()
        {
            return rightSource;
        }

        #endregion AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL Members
    }

    /// <summary>
    /// Pairs every available left row with its matching right rows. A left row that finds no match
    /// is still returned when it was marked updated before it was positioned.
    /// </summary>
    internal class OGKAOCLHBOCDAGFNEBPCCPFGABOKCBEHJMPC : BPLAMDNNOIBPDDCNIDGPKPDPLMOCDEDLAJEO
    {
        public OGKAOCLHBOCDAGFNEBPCCPFGABOKCBEHJMPC(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM condition,
                                                    AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL left, AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL right)
            : base(condition, left, right)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        public override AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(VistaDB.DDA.IVistaDBTableNameCollection tableNames,
                                                                                                   LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF resolver,
                                                                                                   GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM parent,
                                                                                                   bool outerSide, ref int index)
        {
            leftSource = leftSource.FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(tableNames, resolver, parent, outerSide, ref index);
            // Unlike the base, the right side is always rebound with outerSide set to true.
            rightSource = rightSource.FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(tableNames, resolver, parent, true, ref index);
            return this;
        }

        protected override bool MoveToMatch(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
        {
            while (true)
            {
                // Read before EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA, because positioning the left
                // side can change this flag.
                bool leftUpdated = leftSource.RowUpdated;
                if (!leftSource.EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(context))
                {
                    return false;
                }
                if (FindRightMatch(context))
                {
                    return true;
                }
                // No right row matched this left row. If it was updated, the right side gets
                // AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH and the left row is returned on its own
                // rather than skipped.
                if (leftUpdated)
                {
                    rightSource.AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH();
                    return true;
                }
                if (!leftSource.Next(context))
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// True when exactly one side has a row. This is the unmatched-left case produced above,
        /// and also the case where only the right side remains.
        /// </summary>
        public override bool OuterRow
        {
            get { return leftSource.RowAvailable != rightSource.RowAvailable; }
        }
    }

    /// <summary>
    /// Returns only pairs that satisfy the condition. Left rows without a matching right row are
    /// skipped by advancing the left side.
    /// </summary>
    internal class ILBGLGCFFCFHCEOMLBDOPCOCOHEHDCMCGJDB : BPLAMDNNOIBPDDCNIDGPKPDPLMOCDEDLAJEO
    {
        public ILBGLGCFFCFHCEOMLBDOPCOCOHEHDCMCGJDB(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM condition,
                                                    AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL left, AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL right)
            : base(condition, left, right)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override bool MoveToMatch(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
        {
            while (leftSource.EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(context))
            {
                if (FindRightMatch(context))
                {
                    return true;
                }
                if (!leftSource.Next(context))
                {
                    return false;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Built with a null condition, so any positioned right row counts as a match for the current
    /// left row. This gives every left row combined with every right row.
    /// </summary>
    internal class AGJMJLMEFDKMJKNINGHJABOKKHNPMPGFFCKK : BPLAMDNNOIBPDDCNIDGPKPDPLMOCDEDLAJEO
    {
        public AGJMJLMEFDKMJKNINGHJABOKKHNPMPGFFCKK(AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL left,
                                                    AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL right)
            : base(null, left, right)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override bool MoveToMatch(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context)
        {
            while (leftSource.EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(context))
            {
                // No condition is evaluated. If the right side cannot be positioned, the current
                // left row is skipped.
                if (rightSource.EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(context))
                {
                    return true;
                }
                if (!leftSource.Next(context))
                {
                    return false;
                }
            }
            return false;
        }
    }
}
