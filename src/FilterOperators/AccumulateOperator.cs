using System;
using VistaDB;
namespace FilterOperators
{
    internal class AccumulateOperator : OperatorSignature
    {
        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            StackEntry operand = stack[index + 1];
            // The operand at index + 1 is added into the current row's column at this index, while
            // resultRow keeps the value from before the addition.
            System.Int32 rowIndex = entry.GetValue().RowIndex;
            Storage.Row currentRow = table.GetCurrentRow();
            Storage.Row.Column current = currentRow[rowIndex];
            Storage.Row.Column result = resultRow[rowIndex];
            // The prior value is copied out first so the result row records the value before
            // accumulation, not after it.
            result.Value = current.Value;
            current += operand.GetValue();
            // Each call bumps the row's counter by one, so after three accumulated values the
            // counter has grown by three.
            currentRow.SetCounter(currentRow.GetCounter() + 1u);
            entry.SetValue(TrueOperator.TrueValue);
        }
    }
}
