using System;
using VistaDB;
namespace FilterOperators
{
    internal class ToBigIntOperator : OperatorSignature
    {
        internal ToBigIntOperator(System.String name, System.Int32 position, System.Int32 parameterCount)
            : base(name, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.BigInt, parameterCount)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AddParameter(VistaDBType.Unknown);
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            // A null input stays null; otherwise the text form must parse as a 64-bit integer, so
            // "12.5" or a value beyond Int64 range throws instead of truncating.
            entry.SetValue(entry.GetValue().IsNull ? new Storage.BigIntColumn() : new Storage.BigIntColumn(System.Int64.Parse(entry.GetValue().Value.ToString())));
        }

    }
}
