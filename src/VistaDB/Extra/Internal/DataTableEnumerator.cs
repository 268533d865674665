/*
 * Advances a position counter over a VistaDBDataTable without handing out rows, because Current
 * always returns null. Only the number of successful MoveNext calls carries any information.
 */
namespace VistaDB.Extra.Internal
{
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using VistaDB;
    using VistaDB.DDA;
    using VistaDB.Diagnostic;
    using VistaDB.Engine.Core;
    using VistaDB.Extra;

    internal class DataTableEnumerator : IEnumerator
    {
        private VistaDBDataTable table;
        private int position;

        public DataTableEnumerator(VistaDBDataTable dataTable)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            table = dataTable;
            Reset();
        }

        public object Current
        {
            get
            {
                return null;
            }
        }

        public bool MoveNext()
        {
            // Position starts at 0, and Reset leaves it unchanged. With a Count of 5, MoveNext
            // returns true while position is 0, 1 and 2, then false once it reaches 3.
            if (position < (table.Count - 2))
            {
                position++;
                return true;
            }
            return false;
        }

        public void Reset()
        {
        }
    }
}
