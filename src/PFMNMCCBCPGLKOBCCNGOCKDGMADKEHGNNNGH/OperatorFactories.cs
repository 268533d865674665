/*
 * Turns an operator found while parsing a SQL expression into an expression node, with one small
 * factory class per operator. Every factory exposes a Priority and a creation method that takes
 * the left-hand node built so far and the SqlParser, and returns a new node. Binary operators
 * receive both arguments, while the unary signs and a few other node types receive only the
 * parser. Abstract bases fix the Priority for a whole group at 1, 2 or 3, and a standalone class
 * reports 4, so a caller can rank factories without knowing their concrete types. Every
 * constructor, the abstract bases' included, calls the same static method on
 * LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI, so creating a derived
 * factory runs that call twice: once in the implicitly invoked base constructor and once in its
 * own.
 */
using System;
using VistaDB.Diagnostic;
using System.Globalization;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    /// <summary>
    /// Groups the factories whose Priority is 1. Subclasses only choose the node type, through the
    /// abstract creation method.
    /// </summary>
    internal abstract class PriorityOneOperatorFactory : GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
    {
        /// <summary>
        /// The parameters are the left-hand node, then the parser. Every override and the
        /// standalone priority-4 factory follow this order.
        /// </summary>
        public abstract AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM p0, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser p1);
        /// <summary>
        /// Priority is a constant, not stored state, so every instance of every subclass reports 1.
        /// Changing it here re-ranks every operator in the group at once.
        /// </summary>
        public int Priority { get { return 1; } } protected PriorityOneOperatorFactory() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityOneOperatorFactory1 : PriorityOneOperatorFactory
    {
        /// <summary>
        /// Ignores the left-hand node e and builds the node from the parser alone, so e is not
        /// passed to the new node.
        /// </summary>
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new IEHAKAHKIMPBGPCCBPMEBHPNFMINOKINGHHK(i);
        }
        public PriorityOneOperatorFactory1() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityOneOperatorFactory2 : PriorityOneOperatorFactory
    {
        /// <summary>
        /// Like the factory above, this one drops e and hands only the parser to the constructor.
        /// </summary>
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new AIKPNHCDPDBIMDBGPEIANJBFEIDMKPPGMBCP(i);
        }
        public PriorityOneOperatorFactory2() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    } 
    
    internal class PriorityOneOperatorFactory3 : PriorityOneOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            // Passes both the left-hand node and the parser. The remaining priority-one factories,
            // division and modulo, follow the same binary pattern.
            return new PCAHFFDBNHIIBLKIMHJOKECEGPHOKBGFMKCL(e, i);
        }
        public PriorityOneOperatorFactory3() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityOneOperatorFactory4 : PriorityOneOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new DivisionOperator(e, i);
        }
        public PriorityOneOperatorFactory4() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityOneOperatorFactory5 : PriorityOneOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new ModuloOperator(e, i);
        }
        public PriorityOneOperatorFactory5() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
  
    /// <summary>
    /// Has the same shape as the priority-one base but reports 2. It groups the unary signs,
    /// subtraction and the three bitwise operators with one further node type.
    /// </summary>
    internal abstract class PriorityTwoOperatorFactory : GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
    {
        public abstract AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM p0, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser p1);
        /// <summary>
        /// The protected constructor can run only through a subclass, and it makes its static call
        /// before the subclass constructor makes its own.
        /// </summary>
        public int Priority { get { return 2; } } protected PriorityTwoOperatorFactory() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityTwoOperatorFactory1 : PriorityTwoOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            // Unary plus and minus take only the parser because a prefix sign has no left-hand
            // operand, so e is dropped even when it is non-null.
            return new UnaryPlusOperator(i);
        }
        public PriorityTwoOperatorFactory1() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityTwoOperatorFactory2 : PriorityTwoOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new UnaryMinusOperator(i);
        }
        public PriorityTwoOperatorFactory2() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityTwoOperatorFactory3 : PriorityTwoOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            // This is the only priority-two factory besides the bitwise and subtraction ones that
            // keeps e, passing it with the parser.
            return new KPAICJLDCNEMNFJMFEKGNCFMNNPBHHGNCFLE(e, i);
        }
        public PriorityTwoOperatorFactory3() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityTwoOperatorFactory4 : PriorityTwoOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            // SubtractionOperator gets e as its left operand, unlike UnaryMinusOperator two
            // factories above.
            return new SubtractionOperator(e, i);
        }
        public PriorityTwoOperatorFactory4() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityTwoOperatorFactory5 : PriorityTwoOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.BitwiseAndOperator(e, i);
        }
        public PriorityTwoOperatorFactory5() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityTwoOperatorFactory6 : PriorityTwoOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.BitwiseOrOperator(e, i);
        }
        public PriorityTwoOperatorFactory6() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityTwoOperatorFactory7 : PriorityTwoOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.BitwiseXorOperator(e, i);
        }
        public PriorityTwoOperatorFactory7() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    /// <summary>
    /// Groups the factories whose Priority is 3: equality, ordering comparisons, InOperator and
    /// three further node types. It is also the base of the IN/LIKE/BETWEEN factory.
    /// </summary>
    internal abstract class PriorityThreeOperatorFactory : GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
    {
        public abstract AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM p0, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser p1);
        public int Priority { get { return 3; } } protected PriorityThreeOperatorFactory() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    /// <summary>
    /// The comparison factories that follow all pass the left-hand node and the parser unchanged.
    /// They differ only in the SqlEngine node type they construct.
    /// </summary>
    internal class PriorityThreeOperatorFactory1 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.EqualOperator(e, i);
        }
        public PriorityThreeOperatorFactory1() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityThreeOperatorFactory2 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.NotEqualOperator(e, i);
        }
        public PriorityThreeOperatorFactory2() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }

    internal class PriorityThreeOperatorFactory3 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.LessOperator(e, i);
        }
        public PriorityThreeOperatorFactory3() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityThreeOperatorFactory4 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.LessOrEqualOperator(e, i);
        }
        public PriorityThreeOperatorFactory4() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    } 
    
    internal class PriorityThreeOperatorFactory5 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.GreaterOperator(e, i);
        }
        public PriorityThreeOperatorFactory5() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityThreeOperatorFactory6 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new SqlEngine.GreaterOrEqualOperator(e, i);
        }
        public PriorityThreeOperatorFactory6() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityThreeOperatorFactory7 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            // InOperator is built here directly from e and the parser.
            // InLikeBetweenOperatorFactory builds a different node type when it reads IN itself,
            // so the two paths produce distinct nodes for that keyword.
            return new SqlEngine.InOperator(e, i);
        }
        public PriorityThreeOperatorFactory7() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    } 
    
    internal class PriorityThreeOperatorFactory8 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new IGGNNHOBPDBNLDNFIEONMJMIJPMOKJFLIBND(e, i);
        }
        public PriorityThreeOperatorFactory8() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityThreeOperatorFactory9 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new MNIOBOGANLFPGDHBAALINMNMNEGJBGGMFPDP(e, i);
        }
        public PriorityThreeOperatorFactory9() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    internal class PriorityThreeOperatorFactory10 : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new ODGOIHOLFFLCBFCFHLMAAAMKDECJEJNHGIFH(e, i);
        }
        public PriorityThreeOperatorFactory10() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    /// <summary>
    /// Unlike its siblings, this factory does not know its operator in advance. It inspects a token
    /// to choose among three node types, all ranked at Priority 3.
    /// </summary>
    internal class InLikeBetweenOperatorFactory : PriorityThreeOperatorFactory
    {
        public override AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            // Advances the parser before reading, so the token examined is the one after the
            // parser's position at entry. Because the parser is shared, the node constructors
            // below receive it already positioned on that keyword, and the error path reports that
            // same token's position.
            i.MoveNextToken(true);
            // The keyword's text is compared case-insensitively below, so "in", "In" and "IN" all
            // select the same node.
            string op = i.TokenCurrent.GetValue();
            // Comparing under the invariant culture keeps the match independent of the thread
            // culture. Under a Turkish culture, for example, a culture-sensitive case-insensitive
            // check can fail to equate "in" with "IN". Compare returns 0 only on a match, so op
            // "Like" gives a nonzero result here and falls through to the next test.
            if (String.Compare("IN",op,true,CultureInfo.InvariantCulture)==0)
            {
                return new EHGDFBAMAMEJLOJFPHLJNMOIFHMDFIOKIGNH(e, i);
            }
            // Reached only when the token was not IN. For op "like", this test returns 0 and a
            // LIKE node is built from e and the parser.
            if (String.Compare("LIKE", op, true, CultureInfo.InvariantCulture) == 0)
            {
                return new OCDPKNCHEKJFMJBDPLINGBAMFIGHALHCFHBH(e, i);
            }
            // BETWEEN is tested last. Since the three keywords differ, the order of the tests does
            // not change which one matches.
            if (String.Compare("BETWEEN", op, true, CultureInfo.InvariantCulture) == 0)
            {
                return new IPPJGBPLCMEOMFKOPDDADGJBCKKOFGNDKJHN(e, i);
            }
            // Any other token ends here, whether empty text or another operator. Error 507 is
            // raised with the list of accepted keywords and the token's line and symbol number, so
            // nothing is returned and e is dropped.
            throw new VistaDBSQLException(507, "LIKE, IN, BETWEEN", i.TokenCurrent.
                GetLineNo(), i.TokenCurrent.
                GetSymbolNo());
        }
        public InLikeBetweenOperatorFactory() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
    
    /// <summary>
    /// Derives directly from GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ instead of from a group base. It
    /// is not abstract, has its own public constructor and reports a Priority of 4.
    /// </summary>
    internal class PriorityFourOperatorFactory : GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
    {
        /// <summary>
        /// Like the unary factories, it ignores e and builds MOFJOIIADHBPEFJONNMKNLHALDCALNHEGBGJ
        /// from the parser alone. The method is not virtual, so a subclass could only hide it, not
        /// override it.
        /// </summary>
        public AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i) {
            return new MOFJOIIADHBPEFJONNMKNLHALDCALNHEGBGJ(i);
        } public int Priority { get { return 4; } } public PriorityFourOperatorFactory() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
}
