using System;
using VistaDB;
namespace FilterOperators
{
    internal class NullOperator : OperatorSignature
    {
        private static readonly Storage.Row.Column NullValue;

        internal NullOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.Null, Priorities.Generator, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            // A copy of the null bit is pushed so that later writes into the stack entry leave the
            // shared constant null.
            stack[index].SetValue(NullValue.Duplicate(false));
        }

        static NullOperator()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            // The parameterless constructor gives a null bit, so this operator yields a typed null
            // rather than false.
            NullValue = new Storage.BitColumn();
        }
    }
}
