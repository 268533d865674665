using System;
using System.IO;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE
    {
        private Row pattern;

        private LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE(string fileName, string name, Database database, Row pattern)
            : base(fileName, name, database, database.LOECNOMGDECJDBPKJNNFHOJHLFPPPNCDPNAG(), null, database.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK(), null, Table.TableType.Default)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.pattern = pattern;
        }

        /// <summary>
        /// A temporary storage named name, with the columns of the pattern row; it is kept in
        /// a file of its own in the temporary folder.
        /// </summary>
        internal static LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(string name, Database database, Row pattern)
        {
            string fileName = Path.Combine(Path.GetTempPath(), "vdb" + Guid.NewGuid().ToString("N") + ".tmp");
            LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE storage = new LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE(fileName, name, database, pattern);
            storage.DoAfterConstruction(database.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), database.GetCulture());
            return storage;
        }

        protected override bool KeepsOwnFile
        {
            get { return true; }
        }

        /// <summary>
        /// The rows are shaped after the pattern row.
        /// </summary>
        internal override Row MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()
        {
            return pattern;
        }
    }
}
