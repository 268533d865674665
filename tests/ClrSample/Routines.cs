using System.Collections;
using VistaDB.Compatibility.SqlServer;

namespace ClrSample
{
    /// <summary>
    /// Methods the SQL CLR tests store in a database and call from SQL.
    /// </summary>
    public static class Routines
    {
        /// <summary>
        /// Procedure: the sum of two numbers through an output parameter, their product as the result.
        /// </summary>
        public static int AddNumbers(int a, int b, out int sum)
        {
            sum = a + b;
            return a * b;
        }

        /// <summary>
        /// Procedure: half of a decimal number.
        /// </summary>
        public static System.Data.SqlTypes.SqlDecimal Halve(decimal value)
        {
            return value / 2;
        }

        /// <summary>
        /// Table-valued function: the numbers 1..count, one row each with its square.
        /// </summary>
        [SqlFunction(FillRowMethodName = "FillSquare")]
        public static IEnumerable Squares(int count)
        {
            for (int i = 1; i <= count; i++)
                yield return i;
        }

        public static void FillSquare(object item, out int n, out int square)
        {
            n = (int)item;
            square = n * n;
        }

        /// <summary>
        /// Trigger: counts its calls in the process-wide data slot "ClrSample.Audit" (the
        /// database loads its own copy of this assembly, so a static field would not be seen).
        /// </summary>
        public static void Audit()
        {
            object count = System.AppDomain.CurrentDomain.GetData("ClrSample.Audit");
            System.AppDomain.CurrentDomain.SetData("ClrSample.Audit", count == null ? 1 : (int)count + 1);
        }
    }
}
