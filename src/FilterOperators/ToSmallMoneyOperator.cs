using System;
using VistaDB;
namespace FilterOperators
{
    internal class ToSmallMoneyOperator : OperatorSignature
    {
        internal ToSmallMoneyOperator(System.String name, System.Int32 position, System.Int32 parameterCount)
            : base(name, position, Operations.BgnGroup, Priorities.StdOperator, VistaDBType.SmallMoney, parameterCount)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            AddParameter(VistaDBType.Unknown);
        }

        protected override void Execute(EvaluationStack stack, System.Int32 index, Processing.Processor processor, Storage.Table table, Storage.Row resultRow, ref System.Boolean handled, Storage.Row extraRow)
        {
            StackEntry entry = stack[index];
            // A null input yields a null small-money value; otherwise the value's text form is
            // parsed as a decimal, so text that is not a number throws a FormatException.
            entry.SetValue(entry.GetValue().IsNull ? new Storage.SmallMoneyColumn() : new Storage.SmallMoneyColumn(System.Decimal.Parse(entry.GetValue().Value.ToString())));
        }

    }
}
