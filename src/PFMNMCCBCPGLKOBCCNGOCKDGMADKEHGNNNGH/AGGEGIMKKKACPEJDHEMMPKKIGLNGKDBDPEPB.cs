/*
 * Supplies one small factory class per expression type. Each concrete class derives from
 * BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK and overrides LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM, which
 * takes the SqlParser in use and returns a new node of one fixed type built over that parser. Most
 * factories keep no state, so one instance can serve any number of calls.
 * EMBPIEILFHOBPOEMFGADPELLCLDPEIHBJAJG and DDPPCDJEMDDGLIDILPKMJJIGLCNNGGDKMLDH instead capture a
 * VistaDB object at construction and hand it to every node they create. Every constructor first
 * calls the same static LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC member, and the abstract class at the
 * end declares a second factory shape that also receives a source node.
 */
namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
    using HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH;
    /// <summary>
    /// Factory for Commons.CharFunction; the parser argument is the only input the created node
    /// receives, so any context it needs must come from that parser.
    /// </summary>
    internal class GGMDLCHONLBJCIIFLKEMIOKKNEPCOEBNGMAA : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        /// <summary>
        /// Creates a new node on every call rather than caching one, so no two callers share a
        /// node; the parser reference is passed through unchanged, with no null check here.
        /// </summary>
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.CharFunction(e);
        }

        public GGMDLCHONLBJCIIFLKEMIOKKNEPCOEBNGMAA()
        {
            // Runs the shared static member before the instance is usable; every constructor in
            // this namespace opens with the same call, so changing it affects all of these
            // factories at once.
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Same shape as the class above, producing Commons.CharIndexFunction instead.
    /// </summary>
    internal class DJOGDKIICENPCFJKBEPGIEOKJCBHHBOLAFJB : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.CharIndexFunction(e);
        }

        public DJOGDKIICENPCFJKBEPGIEOKJCBHHBOLAFJB()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Unlike the Commons-based factories, this one creates GDIMKFDFAEEPFNOGAEPEKAHGILAMOOHIMGHA,
    /// resolved from the namespaces imported at the top, still from the parser alone.
    /// </summary>
    internal class PCPNCDMHNHFEECJAKFMECIADBCEOEDELACFI : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new GDIMKFDFAEEPFNOGAEPEKAHGILAMOOHIMGHA(e);
        }

        public PCPNCDMHNHFEECJAKFMECIADBCEOEDELACFI()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces BJJJDJACNENALEHFIPMFECNGCMNMEDFPKOEB over the parser; like its neighbours it holds
    /// no fields, so instances are interchangeable.
    /// </summary>
    internal class JNOJEKEKCGJAHAOMNDPIBJHGCCMEADPBDEIO : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new BJJJDJACNENALEHFIPMFECNGCMNMEDFPKOEB(e);
        }

        public JNOJEKEKCGJAHAOMNDPIBJHGCCMEADPBDEIO()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces HAFLDGKKIEFLNELLLIFMJOOJLOJGBGBBGPAG; the node type must be assignable to
    /// AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM for the override to compile.
    /// </summary>
    internal class LJAANPACBGKDFIOOBECJICHHBOJLBJAIANHB : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new HAFLDGKKIEFLNELLLIFMJOOJLOJGBGBBGPAG(e);
        }

        public LJAANPACBGKDFIOOBECJICHHBOJLBJAIANHB()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces JEHGHNBEGGOKICNOHOJHMKHKBGMFJIGOEILP from the parser, with no other arguments.
    /// </summary>
    internal class LPOCJBBBOEPCKOFIJMFPDEGBBILPJCKDOAOP : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new JEHGHNBEGGOKICNOHOJHMKHKBGMFJIGOEILP(e);
        }

        public LPOCJBBBOEPCKOFIJMFPDEGBBILPJCKDOAOP()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces LKFCJEDJCBKELPFFPACLMCPMNCAFCEHJNACH from the parser, with no other arguments.
    /// </summary>
    internal class EEJKHCFICOHFAEPHJBMEFKDDIADNGDDNJGMM : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new LKFCJEDJCBKELPFFPACLMCPMNCAFCEHJNACH(e);
        }

        public EEJKHCFICOHFAEPHJBMEFKDDIADNGDDNJGMM()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces NGJMMBFPHJCNHEPLNGLIABGHPNPMGJHLHIKA from the parser, with no other arguments.
    /// </summary>
    internal class DCOFFDECGOEOIHAGCHEFJNHPMIBMLDBPHHNB : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new NGJMMBFPHJCNHEPLNGLIABGHPNPMGJHLHIKA(e);
        }

        public DCOFFDECGOEOIHAGCHEFJNHPMIBMLDBPHHNB()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.LeftFunction.
    /// </summary>
    internal class MGOAOAJCKDPLLPOFPOLJJDABCGIJHLHHPFCC : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.LeftFunction(e);
        }

        public MGOAOAJCKDPLLPOFPOLJJDABCGIJHLHHPFCC()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.LenFunction.
    /// </summary>
    internal class ADBOLAJOGAMJKGFIFNGFKAAJCLKFNOCGJAHN : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.LenFunction(e);
        }

        public ADBOLAJOGAMJKGFIFNGFKAAJCLKFNOCGJAHN()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.LTrimFunction; the paired RTrim factory appears further down as a
    /// separate class.
    /// </summary>
    internal class PEEFAPFDKANLOMEDDMPFFKJGCFCBBBOGABEO : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.LTrimFunction(e);
        }

        public PEEFAPFDKANLOMEDDMPFFKJGCFCBBBOGABEO()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.ReplaceFunction.
    /// </summary>
    internal class PIALELMKFCOICGHKOJGGIILLMJINJCKAALMJ : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.ReplaceFunction(e);
        }

        public PIALELMKFCOICGHKOJGGIILLMJINJCKAALMJ()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.ReplicateFunction.
    /// </summary>
    internal class OGLBLGCPGMHGAPCMFJJGLFPOMGFLMCCFANFH : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.ReplicateFunction(e);
        }

        public OGLBLGCPGMHGAPCMFJJGLFPOMGFLMCCFANFH()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.ReverseFunction.
    /// </summary>
    internal class FICDAGFJLDJHNKAPJFIMHDKJHDINJGKLOHNK : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.ReverseFunction(e);
        }

        public FICDAGFJLDJHNKAPJFIMHDKJHDINJGKLOHNK()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.RightFunction.
    /// </summary>
    internal class MMJEEBNLBMKFBICKJMOFKCGDJDJPIKAEBGOD : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.RightFunction(e);
        }

        public MMJEEBNLBMKFBICKJMOFKCGDJDJPIKAEBGOD()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.RTrimFunction.
    /// </summary>
    internal class LLFIFFBJINLJBCABJJDBLEOHPAEJAEAPFHPG : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.RTrimFunction(e);
        }

        public LLFIFFBJINLJBCABJJDBLEOHPAEJAEAPFHPG()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.SpaceFunction.
    /// </summary>
    internal class LLONCNLNOFGNOEKPLHEDKJELDGOFLJHGEOFP : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.SpaceFunction(e);
        }

        public LLONCNLNOFGNOEKPLHEDKJELDGOFLJHGEOFP()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.StrFunction.
    /// </summary>
    internal class LJJJCBIIOFMHLPPIOMJIBLBCKHBFNMBGJJMP : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.StrFunction(e);
        }

        public LJJJCBIIOFMHLPPIOMJIBLBCKHBFNMBGJJMP()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces NHGAIFPPPILHLCFBGPEEJCAEIADAFLAMCNBF; this run of factories up to the Stuff one
    /// builds types from the imported namespaces rather than Commons.
    /// </summary>
    internal class EPNNOIFBHEKMOCMKENCMDNOPGPOMPNPAEJJC : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new NHGAIFPPPILHLCFBGPEEJCAEIADAFLAMCNBF(e);
        }

        public EPNNOIFBHEKMOCMKENCMDNOPGPOMPNPAEJJC()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces KKOGLDPLONFPDJKHHNJOHOPEPDCLGOILHABD from the parser.
    /// </summary>
    internal class KGKGIMIEDDAAJIPOJICOBFDNLELBDGAOOCLD : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new KKOGLDPLONFPDJKHHNJOHOPEPDCLGOILHABD(e);
        }

        public KGKGIMIEDDAAJIPOJICOBFDNLELBDGAOOCLD()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces DBIGLCDCJDNNBEPEPODGOOOPJGNBDKAHMKKA from the parser.
    /// </summary>
    internal class JDDPBDBDBMNHCAMIMFAPBBOHOKCHNDLDKKOP : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new DBIGLCDCJDNNBEPEPODGOOOPJGNBDKAHMKKA(e);
        }

        public JDDPBDBDBMNHCAMIMFAPBBOHOKCHNDLDKKOP()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces FGIHAPFPNPAGGFLDCDPBNJAMLBFNANBHCCDO from the parser.
    /// </summary>
    internal class HMDDMOOJAEECKBJOGNLEJODGDLOAAEFGJEMI : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new FGIHAPFPNPAGGFLDCDPBNJAMLBFNANBHCCDO(e);
        }

        public HMDDMOOJAEECKBJOGNLEJODGDLOAAEFGJEMI()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces DNJCCMOCEBIKHJGHOFLNIONLMAHPFDEMDNFK from the parser.
    /// </summary>
    internal class JACBLHPMCKKMAPAPDGINMEOJFHBJFKMKBMOF : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new DNJCCMOCEBIKHJGHOFLNIONLMAHPFDEMDNFK(e);
        }

        public JACBLHPMCKKMAPAPDGINMEOJFHBJFKMKBMOF()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces HAPLHMPFOEKEOFKKBPOAJOBFIOHGIAFGNEFF from the parser.
    /// </summary>
    internal class PPJJENLKIBKHDHOELHJKHKFBBGIPPHMBOGDG : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new HAPLHMPFOEKEOFKKBPOAJOBFIOHGIAFGNEFF(e);
        }

        public PPJJENLKIBKHDHOELHJKHKFBBGIPPHMBOGDG()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Produces DCIJKLPDDHMGMJBHCKOGACBICIBMIDOLJIOI from the parser.
    /// </summary>
    internal class FGADKILOBHCBOOBNMKKDOOKLCDJFDOAILLBN : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new DCIJKLPDDHMGMJBHCKOGACBICIBMIDOLJIOI(e);
        }

        public FGADKILOBHCBOOBNMKKDOOKLCDJFDOAILLBN()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.StuffFunction.
    /// </summary>
    internal class PMMCHHBGOLDFDJFIKCELIDNCJGJAOAFFOFLK : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.StuffFunction(e);
        }

        public PMMCHHBGOLDFDJFIKCELIDNCJGJAOAFFOFLK()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Factory for Commons.SubstringFunction, the last of the stateless factories.
    /// </summary>
    internal class LEEPAIGAPNPHPNAPLHOBNLBHMNPMGHABHMLJ : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new Commons.SubstringFunction(e);
        }

        public LEEPAIGAPNPHPNAPLHOBNLBHMNPMGHABHMLJ()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
    /// <summary>
    /// Stateful factory: it is bound to one VistaDB object when created, and every node it builds
    /// refers to that same object.
    /// </summary>
    internal class EMBPIEILFHOBPOEMFGADPELLCLDPEIHBJAJG : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        /// <summary>
        /// Holds the object given to the constructor; each call passes the field's current value,
        /// so reassigning it changes only nodes built afterwards.
        /// </summary>
        internal VistaDB.Engine.Internal.IVistaDBObject NGBNONMEKFPCBHFOGOPLJEEIOMLNGIPNDAFF;
        /// <summary>
        /// Internal and without a parameterless overload, so code in this assembly must supply the
        /// object; a null argument is stored as given because nothing checks it.
        /// </summary>
        internal EMBPIEILFHOBPOEMFGADPELLCLDPEIHBJAJG(VistaDB.Engine.Internal.IVistaDBObject e)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // Assigned after the static member runs, so the field is still null while that call
            // executes.
            NGBNONMEKFPCBHFOGOPLJEEIOMLNGIPNDAFF = e;
        }

        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            // Pairs the parser with the stored object, so the StoredProcedureCall target is fixed
            // when the factory is created rather than looked up on each call.
            return new StoredProcedureCall(e, NGBNONMEKFPCBHFOGOPLJEEIOMLNGIPNDAFF);
        }
    }
    /// <summary>
    /// Same pattern as the class above, but bound to an IVistaDBProcedure instead of a general
    /// IVistaDBObject.
    /// </summary>
    internal class DDPPCDJEMDDGLIDILPKMJJIGLCNNGGDKMLDH : BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
    {
        /// <summary>
        /// Set once by the constructor and handed to every NKDDMCDOKPLLNCGDELLPJMAPEGEBCAFBDMFE
        /// this factory creates.
        /// </summary>
        internal VistaDB.Engine.Internal.IVistaDBProcedure MBBKAENEOGHEIMEGAHBCICIAODMLPJPKDIIG;
        internal DDPPCDJEMDDGLIDILPKMJJIGLCNNGGDKMLDH(VistaDB.Engine.Internal.IVistaDBProcedure e)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            MBBKAENEOGHEIMEGAHBCICIAODMLPJPKDIIG = e;
        }

        /// <summary>
        /// Builds the node from both the parser and the stored procedure, in that argument order.
        /// </summary>
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
        {
            return new NKDDMCDOKPLLNCGDELLPJMAPEGEBCAFBDMFE(e, MBBKAENEOGHEIMEGAHBCICIAODMLPJPKDIIG);
        }
    }
    /// <summary>
    /// Abstract factory with a different contract: its method also receives an existing node as
    /// source, so implementers build on a node that already exists instead of starting from the
    /// parser alone.
    /// </summary>
    internal abstract class DGNHKNLJGGFIEPMCNIJDAMPNLNFBHBLMGFGK : GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
    {
        /// <summary>
        /// Implementers must return an AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM; whether source is
        /// reused or replaced is left to each subclass.
        /// </summary>
        public abstract AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM source, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e);
        /// <summary>
        /// Always zero, because the getter is not virtual and subclasses cannot override it; any
        /// comparison by Priority among these factories finds them equal.
        /// </summary>
        public int Priority
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Protected, so only derived factories can invoke it; it opens with the same static call
        /// as every concrete factory above.
        /// </summary>
        protected DGNHKNLJGGFIEPMCNIJDAMPNLNFBHBLMGFGK()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }
}
