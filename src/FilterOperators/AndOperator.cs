using System;
using VistaDB;
namespace FilterOperators
{
    internal class AndOperator : OperatorSignature
    {
        internal AndOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.And, Priorities.Bitwise, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AddParameter(VistaDBType.Bit);
            AddParameter(VistaDBType.Bit);
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            StackEntry operand = stack[index + 1];
            // A null operand is treated as false, so null AND true gives false here instead of a
            // three-valued null.
            System.Boolean left = (System.Boolean)(entry.GetValue().IsNull ? (object)false : entry.GetValue().Value);
            System.Boolean right = (System.Boolean)(operand.GetValue().IsNull ? (object)false : operand.GetValue().Value);
            // The result is written into the left entry's own column, which becomes the output of
            // this operator.
            entry.GetValue().Value = !left ? false : right;
        }
    }
}
