using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Row
    {
        /// <summary>
        /// Takes the row id of the source row, whose marks this row is to receive.
        /// </summary>
        internal void IKCHAPCDEMMBOPELKAGBNIJHAPLNMDDFKFNB(Row source)
        {
            rowId = source.rowId;
        }
    }
}
