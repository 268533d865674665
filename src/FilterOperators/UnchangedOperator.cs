using System;
using VistaDB;
namespace FilterOperators
{
    internal class UnchangedOperator : OperatorSignature
    {
        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            System.Int32 rowIndex = entry.GetValue().RowIndex;
            Storage.Row.Column original = table.GetOriginalRow()[rowIndex];
            // A column counts as unchanged only when its original-row entry is not marked edited;
            // the result is a non-null bit.
            entry.SetValue(new Storage.BitColumn(!original.Edited));
        }

    }
}
