namespace VistaDB.Engine.Factories {
/// <summary>
/// Every factory in this file follows one pattern: the constructor calls
/// LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC() and Create wraps the parser context in one fixed expression type,
/// so a factory only hands out expressions after the shared engine state has been readied.
/// </summary>
internal class Expression01Factory: ExpressionFactory {
/// <summary>
/// Create passes the context straight to the expression constructor without checking it, so a null
/// context is handled, or not, by Expression01 itself, and each call returns a new expression
/// object rather than a shared one.
/// </summary>
public override Expression Create(Parser.Context e) {
return new Expression01(e);
}
/// <summary>
/// Ensure runs once per factory instance, at construction, and Create never calls it again; a
/// factory built before the shared state could be readied would never retry, so construction must
/// stay the point where readiness is checked.
/// </summary>
public Expression01Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
/// <summary>
/// The same rules as Expression01Factory apply here: construction readies the shared engine state
/// and Create returns a new Expression02 for the given context.
/// </summary>
internal class Expression02Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression02(e);
}
public Expression02Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression03Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression03(e);
}
public Expression03Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression04Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression04(e);
}
public Expression04Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
/// <summary>
/// Each factory is tied to exactly one expression type; a new expression kind needs its own factory
/// with the same Ensure call in the constructor, or its instances could be made before the shared
/// state is ready.
/// </summary>
internal class Expression05Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression05(e);
}
public Expression05Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression06Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression06(e);
}
public Expression06Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression07Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression07(e);
}
public Expression07Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression08Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression08(e);
}
public Expression08Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression09Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression09(e);
}
public Expression09Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression10Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression10(e);
}
public Expression10Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression11Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression11(e);
}
public Expression11Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression12Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression12(e);
}
public Expression12Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression13Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression13(e);
}
public Expression13Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression14Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression14(e);
}
public Expression14Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression15Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression15(e);
}
public Expression15Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression16Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression16(e);
}
public Expression16Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression17Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression17(e);
}
public Expression17Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression18Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression18(e);
}
public Expression18Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression19Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression19(e);
}
public Expression19Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression20Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression20(e);
}
public Expression20Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression21Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression21(e);
}
public Expression21Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression22Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression22(e);
}
public Expression22Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression23Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression23(e);
}
public Expression23Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression24Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression24(e);
}
public Expression24Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression25Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression25(e);
}
public Expression25Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression26Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression26(e);
}
public Expression26Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression27Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression27(e);
}
public Expression27Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression28Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression28(e);
}
public Expression28Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression29Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression29(e);
}
public Expression29Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
internal class Expression30Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression30(e);
}
public Expression30Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}
/// <summary>
/// The last factory keeps the same contract as the rest, so code choosing among these factories can
/// treat them all alike without readying the engine state first.
/// </summary>
internal class Expression31Factory: ExpressionFactory {
public override Expression Create(Parser.Context e) {
return new Expression31(e);
}
public Expression31Factory() {
LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
}}}
