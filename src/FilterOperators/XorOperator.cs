using System;
using VistaDB;
namespace FilterOperators
{
    internal class XorOperator : OperatorSignature
    {
        internal XorOperator(System.String name, System.Int32 position)
            : base(name, position, Operations.Xor, Priorities.Bitwise, VistaDBType.Bit)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AddParameter(VistaDBType.Bit);
            AddParameter(VistaDBType.Bit);
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            StackEntry operand = stack[index + 1];
            // Null operands are read as false before comparing, so null XOR true gives true and
            // null XOR null gives false.
            System.Boolean left = (System.Boolean)(entry.GetValue().IsNull ? (object)false : entry.GetValue().Value);
            System.Boolean right = (System.Boolean)(operand.GetValue().IsNull ? (object)false : operand.GetValue().Value);
            // The result replaces the left entry's value.
            entry.GetValue().Value = left ^ right;
        }
    }
}
