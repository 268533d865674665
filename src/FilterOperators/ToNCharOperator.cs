using System;
using VistaDB;
namespace FilterOperators
{
    internal class ToNCharOperator : OperatorSignature
    {
        internal ToNCharOperator(System.String name, System.Int32 position, System.Int32 parameterCount)
            : base(name, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.NChar, parameterCount)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AddParameter(VistaDBType.Unknown);
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            Storage.Row.Column source = entry.GetValue();
            // The source is captured before the slot is replaced, because SetValue swaps in a
            // fresh empty NChar column and the original value would otherwise be lost.
            entry.SetValue(table.CreateEmptyColumn(VistaDBType.NChar));
            // Null is kept as null rather than converted, so a null input never becomes a text
            // value.
            entry.GetValue().Value = source.IsNull ? null : source.Value.ToString();
        }

    }
}
