/*
 * Base for an expression node whose result type is taken from its operand once preparation is
 * done, with an always-null node typed BigInt and marked Constant. An operand type that
 * LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM rejects raises error
 * 558.
 */
using HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    internal abstract class LFKGFLKHEIBPMIHIFIBOOFOCECMMPMJLJMFJ : ODLGHOLJFGAODOGBAKNGOABNNMHAKABBJMHL
    {
        #region Constructor

        public LFKGFLKHEIBPMIHIFIBOOFOCECMMPMJLJMFJ(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parent, int index) : base(parent, index)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        #endregion Constructor

        #region Overrides

        public override SignatureType OnPrepare()
        {
            // The base preparation runs first, so the AlwaysNull check and the operand's type both
            // reflect the prepared operand.
            SignatureType result = base.OnPrepare();
            if (AlwaysNull)
            {
                resultDataType = VistaDB.VistaDBType.BigInt;
                return SignatureType.Constant;
            }
            if (!LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED()))
            {
                // The error reports the node's name in upper case along with two of the node's own
                // values.
                throw new VistaDB.Diagnostic.VistaDBSQLException(558, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH,
                    CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
            }
            // Otherwise the node's result type copies the operand's type, and the signature from
            // the base preparation is kept.
            resultDataType = ELBKJEFPFBLJMCBILEDPOMJICLMOEKOJNEJA.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
            return result;
        }

        #endregion Overrides
    }
}
