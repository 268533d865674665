using System;
using VistaDB;
namespace FilterOperators
{
    internal class FalseOperator : OperatorSignature
    {
        internal static readonly Storage.Row.Column FalseValue;

        internal FalseOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.False, Priorities.Generator, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            // A copy is pushed so that writes made into the stack entry never reach the shared
            // false constant.
            stack[index].SetValue(FalseValue.Duplicate(false));
        }

        static FalseOperator()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            FalseValue = new Storage.BitColumn(false);
        }
    }
}
