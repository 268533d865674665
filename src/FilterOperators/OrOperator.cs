using System;
using VistaDB;
namespace FilterOperators
{
    internal class OrOperator : OperatorSignature
    {
        internal OrOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.Or, Priorities.Bitwise, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AddParameter(VistaDBType.Bit);
            AddParameter(VistaDBType.Bit);
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            StackEntry operand = stack[index + 1];
            // A null operand counts as false, so null OR false gives false and null OR true gives
            // true, never null.
            System.Boolean left = (System.Boolean)(entry.GetValue().IsNull ? (object)false : entry.GetValue().Value);
            System.Boolean right = (System.Boolean)(operand.GetValue().IsNull ? (object)false : operand.GetValue().Value);
            // The result overwrites the left entry's value in place.
            entry.GetValue().Value = left ? true : right;
        }
    }
}
