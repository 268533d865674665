using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ
    {
        /// <summary>
        /// Takes the row id of the source row, whose marks this row is to receive.
        /// </summary>
        internal void IKCHAPCDEMMBOPELKAGBNIJHAPLNMDDFKFNB(PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ source)
        {
            rowId = source.rowId;
        }
    }
}
