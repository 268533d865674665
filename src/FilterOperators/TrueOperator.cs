using System;
using VistaDB;
namespace FilterOperators
{
    internal class TrueOperator : OperatorSignature
    {
        internal static readonly Storage.Row.Column TrueValue;

        internal TrueOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.True, Priorities.Generator, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            // A duplicate is pushed so that a later operator writing into this stack entry cannot
            // alter the shared constant.
            stack[index].SetValue(TrueValue.Duplicate(false));
        }

        static TrueOperator()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // The shared true constant is built once, here in the static constructor, and is also
            // read by other operators.
            TrueValue = new Storage.BitColumn(true);
        }
    }
}
